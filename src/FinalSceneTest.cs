/*
 * Runs a scripted garden sequence as a chain of callbacks, using scene objects found by name and
 * flags on GameManager.Instance. The chain runs: dig three holes, plant three seeds, fill the
 * three holes, then water. Each hole is armed by moving its collider into place; OnTriggerEnter2D
 * starts the dig or fill animation, and a 3-second iTween ScaleTo calls a Stop* method by name.
 * That Stop* method arms the next hole or moves on to the next stage. Seeding is driven by
 * SeedBtn, gated by b_EnableSeedBtn and counted by i_SeedCount. Update watches three flower flags
 * and plays a one-time finale with fireworks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FinalSceneTest : MonoBehaviour 
{
	/// <summary>
	/// Resets the shared GameManager state so the sequence starts from its first step on every
	/// load, and sets draw order for the particle and firework renderers.
	/// </summary>
	void Start () 
	{
		// Within one sorting layer, a higher sortingOrder draws on top. ShowerDrop (55) therefore
		// covers the soil and fireworks (10), which in turn cover the seed particles (2).
		GameObject.Find("SoilParticle").GetComponent<Renderer>().sortingOrder=10;
		GameObject.Find("ShowerDrop").GetComponent<Renderer> ().sortingOrder = 55;
		GameObject.Find("SeedParticle").GetComponent<Renderer>().sortingOrder=2;
		// Places the guide arrow for the first hole and gives it the DownArrowEffect. Later steps
		// remove its iTween and add the effect again at each new position.
		GameObject.Find("HelpArrow").transform.position = new Vector2 (-2.118306f, -0.4367735f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect> ();
		// Update only runs its finale while b_AllFlwDone is false. Clearing all four flags here
		// means a reloaded scene can reach the finale again.
		GameManager.Instance.b_EnableSeedBtn = false;
		GameManager.Instance.i_SeedCount = 0;
		GameManager.Instance.b_Flw1Done = false;
		GameManager.Instance.b_Flw2Done = false;
		GameManager.Instance.b_Flw3Done = false;
		GameManager.Instance.b_AllFlwDone = false;
		GameObject.Find("Fireworks1").GetComponent<Renderer>().sortingOrder=10;
		GameObject.Find("Fireworks2").GetComponent<Renderer>().sortingOrder=10;
		GameObject.Find("Fireworks3").GetComponent<Renderer>().sortingOrder=10;
	}
	void Update()
	{
		// Polled every frame. Setting b_AllFlwDone first makes this block run exactly once, on the
		// first frame after all three flower flags are true.
		if (!GameManager.Instance.b_AllFlwDone && GameManager.Instance.b_Flw1Done && GameManager.Instance.b_Flw2Done && GameManager.Instance.b_Flw3Done) 
		{
			GameManager.Instance.b_AllFlwDone = true;
			// Removing DragFlower from Shower means the shower no longer has that component once
			// the finale starts, and its drop particles stop.
			Destroy(GameObject.Find ("Shower").GetComponent<DragFlower>());
			GameObject.Find("ShowerDrop").GetComponent<ParticleSystem>().Stop();
			iTween.MoveTo(GameObject.Find("Shower"),iTween.Hash("position",new Vector3(5.360407f,0.8025933f,0.0f),"easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.none,"time",0.8f,"oncomplete","","oncompletetarget",this.gameObject));

			// Finale timeline: Shower leaves over 0–0.8 s, the button arrives over 1.5–2.3 s, and
			// Character moves to x=-3 over 2.5–3.3 s, then to x=-7 over 5.5–6.3 s.
			iTween.MoveTo(GameObject.Find("FinalSceneBtn"),iTween.Hash("position",new Vector3(0.0f,0.0f,0.0f),"easeType", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.none,"time",0.8f,"delay",1.5f));

			iTween.MoveTo(GameObject.Find("Character"),iTween.Hash("position",new Vector3(-3.0f,0.0f,0.0f),"easeType", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.none,"time",0.8f,"delay",2.5f));
			iTween.MoveTo(GameObject.Find("Character"),iTween.Hash("position",new Vector3(-7.0f,0.0f,0.0f),"easeType", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.none,"time",0.8f,"delay",5.5f));

			// The fireworks coroutine starts in the same frame as these tweens.
			ShowFireworks ();
		}
	}

	void ShowFireworks()
	{
		StartCoroutine (Fireworks ());
	}

	/// <summary>
	/// Staggers three bursts, each with a sound: the first at 0 s, the second at 1.0 s, and the
	/// third together with GoodJob at 1.8 s.
	/// </summary>
	IEnumerator Fireworks()
	{
		GameObject.Find("StarFirst").GetComponent<AudioSource>().Play();
		GameObject.Find ("Fireworks1").GetComponent<ParticleEmitter> ().Emit ();
		yield return new WaitForSeconds (1.0f);
		GameObject.Find("StarSecond").GetComponent<AudioSource>().Play();
		GameObject.Find ("Fireworks2").GetComponent<ParticleEmitter> ().Emit ();
		yield return new WaitForSeconds (0.8f);
		GameObject.Find("StarThird").GetComponent<AudioSource>().Play();
		GameObject.Find ("Fireworks3").GetComponent<ParticleEmitter> ().Emit ();
		GameObject.Find("GoodJob").GetComponent<AudioSource>().Play();
		// Called once, right after the last burst and sound have been triggered.
		TsAdsManager.ShowChartboost ();

	}

	/// <summary>
	/// Reacts to a 2D collider entering this object's trigger. The collider's name selects one of
	/// six holes. The Dig and Sand checks are two separate if-chains, but any single name matches
	/// at most one branch.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log ("Collision");
		if (other.transform.name == "Dig1Collider") {
			// Takes the drag component and BoxCollider off Picker while the animation plays. The
			// null checks let this branch run even if those components are already gone.
			if (GameObject.Find ("Picker").GetComponent<DragFinalScene> () != null) {
				Destroy (GameObject.Find ("Picker").GetComponent<DragFinalScene> ());
			}

			if (GameObject.Find ("Picker").GetComponent<BoxCollider> () != null) {
				Destroy (GameObject.Find ("Picker").GetComponent<BoxCollider> ());
			}

			// The isPlaying check avoids restarting the shovel clip from the beginning while it is
			// already sounding.
			if (!GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().Play ();
			}
			GameObject.Find ("Picker").transform.position = new Vector2 (-1.638314f, -0.7897725f);
			// Snaps Picker to a start point and repeats a 0.8 s move to the end point with
			// LoopType.loop. This continues until the matching Stop* callback calls iTween.Stop on
			// Picker.
			iTween.MoveTo (GameObject.Find ("Picker"), iTween.Hash ("position", new Vector3 (-1.242021f, -0.5350131f, 0.0f), "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "time", 0.8f, "oncomplete", "", "oncompletetarget", this.gameObject));

			GameObject.Find ("SoilParticle").transform.position = new Vector2 (-2.12f, -1.04f);
			GameObject.Find ("SoilParticle").GetComponent<ParticleSystem> ().Play ();

			// This 3 s scale sets the timing of the whole dig. When it finishes, iTween calls
			// StopDigFirst by name on this gameObject. Renaming that method would break the chain
			// silently.
			iTween.ScaleTo (GameObject.Find ("Dig1"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0.0f), "easeType", iTween.EaseType.linear, "time", 3f, "oncomplete", "StopDigFirst", "oncompletetarget", this.gameObject));


			// Destroying the arrow's iTween component halts its current tween. The arrow then
			// waits at (-4.4, -0.55) until a Stop* callback moves it.
			Destroy (GameObject.Find ("HelpArrow").GetComponent<iTween> ());
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (-4.4f, -0.55f);


			// Moves this collider to the shared parking spot (0.05, -2.89), away from its hole.
			// Only the next Stop* callback moves another collider into position.
			GameObject.Find ("Dig1Collider").transform.position = new Vector2 (0.05f, -2.89f);
		} else if (other.transform.name == "Dig2Collider") {
			if (GameObject.Find ("Picker").GetComponent<DragFinalScene> () != null) {
				Destroy (GameObject.Find ("Picker").GetComponent<DragFinalScene> ());
			}

			if (GameObject.Find ("Picker").GetComponent<BoxCollider> () != null) {
				Destroy (GameObject.Find ("Picker").GetComponent<BoxCollider> ());
			}

			if (!GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().Play ();
			}
			GameObject.Find ("Picker").transform.position = new Vector2 (0.9234333f,  0.1868051f);
			iTween.MoveTo (GameObject.Find ("Picker"), iTween.Hash ("position", new Vector3 (0.4705275f, -0.138721f, 0.0f), "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "time", 0.8f, "oncomplete", "", "oncompletetarget", this.gameObject));

			GameObject.Find ("SoilParticle").transform.position = new Vector2 (-0.11f, -0.47f);
			GameObject.Find ("SoilParticle").GetComponent<ParticleSystem> ().Play ();

			iTween.ScaleTo (GameObject.Find ("Dig2"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0.0f), "easeType", iTween.EaseType.linear, "time", 3f, "oncomplete", "StopDigSecond", "oncompletetarget", this.gameObject));

			Destroy (GameObject.Find ("HelpArrow").GetComponent<iTween> ());
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (-4.4f, -0.55f);


			GameObject.Find ("Dig2Collider").transform.position = new Vector2 (0.05f, -2.89f);
		} else if (other.transform.name == "Dig3Collider") {
			if (GameObject.Find ("Picker").GetComponent<DragFinalScene> () != null) {
				Destroy (GameObject.Find ("Picker").GetComponent<DragFinalScene> ());
			}

			if (GameObject.Find ("Picker").GetComponent<BoxCollider> () != null) {
				Destroy (GameObject.Find ("Picker").GetComponent<BoxCollider> ());
			}
			if (!GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().Play ();
			}
			GameObject.Find ("Picker").transform.position = new Vector2 (2.975661f,-0.3368673f);
			iTween.MoveTo (GameObject.Find ("Picker"), iTween.Hash ("position", new Vector3 (2.565216f, -0.6482399f, 0.0f), "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "time", 0.8f, "oncomplete", "", "oncompletetarget", this.gameObject));
			GameObject.Find ("SoilParticle").transform.position = new Vector2 (1.94f, -1.06f);
			GameObject.Find ("SoilParticle").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("Dig3"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0.0f), "easeType", iTween.EaseType.linear, "time", 3f, "oncomplete", "StopDigThird", "oncompletetarget", this.gameObject));
			Destroy (GameObject.Find ("HelpArrow").GetComponent<iTween> ());

			GameObject.Find ("Dig3Collider").transform.position = new Vector2 (0.05f, -2.89f);
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (5.227256f, -0.7541937f);
		}
		// The fill chain reuses the Picker, soil and arrow positions of the dig chain hole by
		// hole. Only the scaled object and the callback name differ.
		if (other.transform.name == "Sand1Collider") {
			if (GameObject.Find ("Picker").GetComponent<DragFinalScene> () != null) {
				Destroy (GameObject.Find ("Picker").GetComponent<DragFinalScene> ());
			}

			if (GameObject.Find ("Picker").GetComponent<BoxCollider> () != null) {
				Destroy (GameObject.Find ("Picker").GetComponent<BoxCollider> ());
			}

			if (!GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().Play ();
			}
			GameObject.Find ("Picker").transform.position = new Vector2 (-1.638314f, -0.7897725f);
			iTween.MoveTo (GameObject.Find ("Picker"), iTween.Hash ("position", new Vector3 (-1.242021f, -0.5350131f, 0.0f), "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "time", 0.8f, "oncomplete", "", "oncompletetarget", this.gameObject));
			GameObject.Find ("SoilParticle").transform.position = new Vector2 (-2.12f, -1.04f);
			GameObject.Find ("SoilParticle").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("Sand1"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0.0f), "easeType", iTween.EaseType.linear, "time", 3f, "oncomplete", "StopSandFirst", "oncompletetarget", this.gameObject));
			Destroy (GameObject.Find ("HelpArrow").GetComponent<iTween> ());
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (-4.4f, -0.55f);


			GameObject.Find ("Sand1Collider").transform.position = new Vector2 (0.05f, -2.89f);
		} else if (other.transform.name == "Sand2Collider") {
			if (GameObject.Find ("Picker").GetComponent<DragFinalScene> () != null) {
				Destroy (GameObject.Find ("Picker").GetComponent<DragFinalScene> ());
			}

			if (GameObject.Find ("Picker").GetComponent<BoxCollider> () != null) {
				Destroy (GameObject.Find ("Picker").GetComponent<BoxCollider> ());
			}

			if (!GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().Play ();
			}
			GameObject.Find ("Picker").transform.position = new Vector2 (0.9234333f,  0.1868051f);
			iTween.MoveTo (GameObject.Find ("Picker"), iTween.Hash ("position", new Vector3 (0.4705275f, -0.138721f, 0.0f), "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "time", 0.8f, "oncomplete", "", "oncompletetarget", this.gameObject));

			GameObject.Find ("SoilParticle").transform.position = new Vector2 (-0.11f, -0.47f);
			GameObject.Find ("SoilParticle").GetComponent<ParticleSystem> ().Play ();

			iTween.ScaleTo (GameObject.Find ("Sand2"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0.0f), "easeType", iTween.EaseType.linear, "time", 3f, "oncomplete", "StopSandSecond", "oncompletetarget", this.gameObject));
			Destroy (GameObject.Find ("HelpArrow").GetComponent<iTween> ());
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (-4.4f, -0.55f);


			GameObject.Find ("Sand2Collider").transform.position = new Vector2 (0.05f, -2.89f);
		} else if (other.transform.name == "Sand3Collider") {
			if (GameObject.Find ("Picker").GetComponent<DragFinalScene> () != null) {
				Destroy (GameObject.Find ("Picker").GetComponent<DragFinalScene> ());
			}

			if (GameObject.Find ("Picker").GetComponent<BoxCollider> () != null) {
				Destroy (GameObject.Find ("Picker").GetComponent<BoxCollider> ());
			}

			if (!GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().Play ();
			}
			GameObject.Find ("Picker").transform.position = new Vector2 (2.975661f,-0.3368673f);
			iTween.MoveTo (GameObject.Find ("Picker"), iTween.Hash ("position", new Vector3 (2.565216f, -0.6482399f, 0.0f), "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "time", 0.8f, "oncomplete", "", "oncompletetarget", this.gameObject));
			GameObject.Find ("SoilParticle").transform.position = new Vector2 (1.94f, -1.06f);
			GameObject.Find ("SoilParticle").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("Sand3"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0.0f), "easeType", iTween.EaseType.linear, "time", 3f, "oncomplete", "StopSandThird", "oncompletetarget", this.gameObject));
			Destroy (GameObject.Find ("HelpArrow").GetComponent<iTween> ());
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (5.227256f, -0.7541937f);
			GameObject.Find ("Sand3Collider").transform.position = new Vector2 (0.05f, -2.89f);
		}
	}

	/// <summary>
	/// Invoked by iTween after Dig1 finishes scaling. It stops Picker's looping tween, silences the
	/// shovel and soil, and arms the second hole.
	/// </summary>
	void StopDigFirst()
	{
		iTween.Stop (GameObject.Find ("Picker"));
		if (GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().Stop ();
		}
		GameObject.Find ("SoilParticle").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("Picker").transform.position = new Vector2 (3.173808f, 0.6538638f);
		// Returns Picker to its rest point (3.17, 0.65) and adds DragFinalScene again, so the
		// player can drag it to the next hole.
		GameObject.Find ("Picker").AddComponent<DragFinalScene> ();
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (-0.1085379f, 0.01613176f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect> ();
		// Moving Dig2Collider from the parking spot to (-0.13, -0.57) is what makes the second
		// hole able to trigger.
		GameObject.Find ("Dig2Collider").transform.position = new Vector2 (-0.13f, -0.57f);
	}

	/// <summary>
	/// Same as StopDigFirst, but arms Sand2Collider, so the fill chain advances instead.
	/// </summary>
	void StopSandFirst()
	{
		iTween.Stop (GameObject.Find ("Picker"));
		if (GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().Stop ();
		}
		GameObject.Find ("SoilParticle").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("Picker").transform.position = new Vector2 (3.173808f, 0.6538638f);
		GameObject.Find ("Picker").AddComponent<DragFinalScene> ();
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (-0.1085379f, 0.01613176f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Sand2Collider").transform.position = new Vector2 (-0.13f, -0.57f);
	}

	/// <summary>
	/// Arms Dig3Collider at (1.93, -1.05) and points the arrow at it.
	/// </summary>
	void StopDigSecond()
	{
		iTween.Stop (GameObject.Find ("Picker"));
		GameObject.Find ("SoilParticle").GetComponent<ParticleSystem> ().Stop ();
		if (GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().Stop ();
		}
		GameObject.Find ("Picker").transform.position = new Vector2 (3.173808f, 0.6538638f);
		GameObject.Find ("Picker").AddComponent<DragFinalScene> ();
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (1.929537f, -0.4792335f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Dig3Collider").transform.position = new Vector2 (1.93f, -1.05f);
	}

	/// <summary>
	/// Arms Sand3Collider at (1.93, -1.05), the same spot as Dig3Collider.
	/// </summary>
	void StopSandSecond()
	{
		iTween.Stop (GameObject.Find ("Picker"));
		if (GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().Stop ();
		}
		GameObject.Find ("SoilParticle").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("Picker").transform.position = new Vector2 (3.173808f, 0.6538638f);
		GameObject.Find ("Picker").AddComponent<DragFinalScene> ();
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (1.929537f, -0.4792335f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Sand3Collider").transform.position = new Vector2 (1.93f, -1.05f);
	}

	/// <summary>
	/// Ends the dig chain. No collider is armed and no drag component is added; Picker is parked at
	/// (6.51, 1.77). The seed pack slides in, and b_EnableSeedBtn lets SeedBtn accept its first
	/// tap.
	/// </summary>
	void StopDigThird()
	{
		iTween.Stop (GameObject.Find ("Picker"));
		if (GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().Stop ();
		}
		GameObject.Find ("SoilParticle").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("Picker").transform.position = new Vector2 (6.513986f,  1.771974f);
		GameObject.Find("TapToSeed").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find ("SeedPack"), iTween.Hash ("position", new Vector3 (-2.545588f, 0.7385569f, 0.0f), "easeType", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.none, "time", 0.8f, "oncomplete", "", "oncompletetarget", this.gameObject));
		GameManager.Instance.b_EnableSeedBtn = true;
	}

	/// <summary>
	/// Ends the fill chain. It plays the water cue and slides Shower to (3.40, 0.80); the finale in
	/// Update later moves it on to x=5.36.
	/// </summary>
	void StopSandThird()
	{
		iTween.Stop (GameObject.Find ("Picker"));
		if (GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("ShovelSound").GetComponent<AudioSource> ().Stop ();
		}
		GameObject.Find ("SoilParticle").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("WaterTimeSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Picker").transform.position = new Vector2 (6.513986f,  1.771974f);
		iTween.MoveTo (GameObject.Find ("Shower"), iTween.Hash ("position", new Vector3 (3.403313f, 0.8025933f, 0.0f), "easeType", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.none, "time", 0.8f, "oncomplete", "", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Has no caller in this class. When enabled, each call plants one seed.
	/// </summary>
	void SeedBtn()
	{
		if (GameManager.Instance.b_EnableSeedBtn) 
		{
			// Clearing the flag first ignores further taps until EnableSeedBtn runs, once the pack
			// reaches the next hole. After the third seed nothing enables it again.
			GameManager.Instance.b_EnableSeedBtn = false;
			// The count (1 to 3) decides which seed group ScaleSeeds grows and where
			// StopSeedParticle sends the pack.
			GameManager.Instance.i_SeedCount++;
			iTween.RotateTo(GameObject.Find ("SeedPack"),iTween.Hash("z", -90, "loopType", iTween.LoopType.none,"easeType",iTween.EaseType.easeOutQuad,"time",0.8f));
			GameObject.Find("SeedPack").transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			ScaleSeeds();
			// Timeline for a tap at t=0: the pack tilts over 0–0.8 s, and the seeds grow over 1–3
			// s. At 3 s the delayed return rotation starts, and its onstart runs StopSeedParticle,
			// so pouring lasts about three seconds.
			iTween.RotateTo(GameObject.Find ("SeedPack"),iTween.Hash("z", 0, "loopType", iTween.LoopType.none,"easeType",iTween.EaseType.easeOutQuad,"time",0.8f,"delay",3.0f,"onstart","StopSeedParticle","onStartTarget",this.gameObject));
		}
	}

	/// <summary>
	/// Stops the pour and moves the pack according to how many seeds have been planted.
	/// </summary>
	void StopSeedParticle()
	{
		GameObject.Find ("SeedParticle").GetComponent<ParticleSystem>().Stop();
		if (GameManager.Instance.i_SeedCount == 1) 
		{
			// After the 0.8 s move to the next hole, the oncomplete EnableSeedBtn reopens the
			// button. The second seed follows the same path.
			iTween.MoveTo (GameObject.Find ("SeedPack"), iTween.Hash ("position", new Vector3 (-0.79f, 1.23f, 0.0f), "easeType", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.none, "time", 0.8f, "oncomplete", "EnableSeedBtn", "oncompletetarget", this.gameObject));
		} 
		else if (GameManager.Instance.i_SeedCount == 2) 
		{
			iTween.MoveTo (GameObject.Find ("SeedPack"), iTween.Hash ("position", new Vector3 (1.33f, 0.7385569f, 0.0f), "easeType", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.none, "time", 0.8f, "oncomplete", "EnableSeedBtn", "oncompletetarget", this.gameObject));
		}
		else if(GameManager.Instance.i_SeedCount == 3)
		{
			// Third seed. The pack exits to x=-5.6, and Picker comes back draggable. The arrow and
			// Sand1Collider arm the first hole, which starts the fill chain.
			iTween.MoveTo (GameObject.Find ("SeedPack"), iTween.Hash ("position", new Vector3 (-5.6f, 0.7385569f, 0.0f), "easeType", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.none, "time", 0.8f, "oncomplete", "", "oncompletetarget", this.gameObject));
			iTween.MoveTo (GameObject.Find ("Picker"), iTween.Hash ("position", new Vector3 (3.032275f, 1.036003f, 0.0f), "easeType", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.none, "time", 0.8f, "oncomplete", "", "oncompletetarget", this.gameObject));
			GameObject.Find("FillSound").GetComponent<AudioSource>().Play();
			GameObject.Find ("Picker").AddComponent<DragFinalScene> ();
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (-2.089689f, -0.4734475f);
			GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect> ();
			GameObject.Find ("Sand1Collider").transform.position = new Vector2 (-2.111455f, -1.091341f);
		}
	}

	/// <summary>
	/// Called by iTween by name when the pack arrives, ending the lockout set in SeedBtn.
	/// </summary>
	void EnableSeedBtn()
	{
		GameManager.Instance.b_EnableSeedBtn = true;
	}


	/// <summary>
	/// Grows the seeds of the current hole. Counts outside 1 to 3 do nothing.
	/// </summary>
	void ScaleSeeds()
	{
		if (GameManager.Instance.i_SeedCount == 1) 
		{
			// Each child scales to (1, 1, 0) over 2 s after a 1 s delay. The growth therefore ends
			// at 3 s, together with the pour.
			for (int i = 0; i < GameObject.Find("S1").transform.childCount; i++) 
			{
				GameObject seed = GameObject.Find ("S1").transform.GetChild(i).gameObject;
				iTween.ScaleTo(seed,iTween.Hash("scale",new Vector3 (1f,1f,0f),"easeType",iTween.EaseType.linear,"time",2.0f,"delay",1.0f));
			}
		}
		else if (GameManager.Instance.i_SeedCount == 2) 
		{
			for (int i = 0; i < GameObject.Find("S2").transform.childCount; i++) 
			{
				GameObject seed = GameObject.Find ("S2").transform.GetChild(i).gameObject;
				iTween.ScaleTo(seed,iTween.Hash("scale",new Vector3 (1f,1f,0f),"easeType",iTween.EaseType.linear,"time",2.0f,"delay",1.0f));
			}
		}
		else if (GameManager.Instance.i_SeedCount == 3) 
		{
			for (int i = 0; i < GameObject.Find("S3").transform.childCount; i++) 
			{
				GameObject seed = GameObject.Find ("S3").transform.GetChild(i).gameObject;
				iTween.ScaleTo(seed,iTween.Hash("scale",new Vector3 (1f,1f,0f),"easeType",iTween.EaseType.linear,"time",2.0f,"delay",1.0f));
			}
		}
	}
}
