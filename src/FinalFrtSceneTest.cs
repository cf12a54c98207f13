/*
 * Drives a scripted planting scene: dragging the picker onto a dig or sand spot starts a timed
 * dig, iTween completion callbacks move on to the next spot, a seed button sows five seed rows,
 * and a finale runs once both tree flags are set. State is shared through GameManager.Instance
 * flags and the seed counter, which Start resets, and through scene objects looked up by name on
 * each use. The expected order is Dig1, Dig2, five seed presses, Sand1, Sand2, then the two tree
 * flags. Each step moves the next trigger collider and the help arrow into place.
 */
using UnityEngine;
using System.Collections;

public class FinalFrtSceneTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.Find ("SoilParticle").GetComponent <Renderer>().sortingOrder = 10;
		GameObject.Find ("ShowerDrop").GetComponent <Renderer>().sortingOrder= 60;
	
		// The arrow and the first dig trigger are placed at the first hole, so the scene opens on
		// the Dig1 step.
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (-1.714713f, -0.3343481f);
		GameObject.Find ("Dig1Collider").transform.position = new Vector2 (-1.74f,-0.99f);
		GameObject.Find ("HelpArrow").AddComponent <DownArrowEffect>();
		// The seed button starts off with a count of zero. StopDigSecond turns it on, and SeedBtn
		// counts presses from 1 to 5 starting here.
		GameManager.Instance.b_EnableSeedBtn = false;
		GameManager.Instance.i_SeedCount = 0;

		// Update's finale waits on these flags. b_AllTreeDone must start false, or the finale
		// never runs.
		GameManager.Instance.b_Tree1Done = false;
		GameManager.Instance.b_Tree2Done =false;
		GameManager.Instance.b_AllTreeDone = false;

		// All three firework objects share draw order 10, the same as SoilParticle and below
		// ShowerDrop's 60.
		GameObject.Find ("Fireworks1").GetComponent<Renderer>().sortingOrder = 10;
		GameObject.Find ("Fireworks2").GetComponent<Renderer>().sortingOrder = 10;
		GameObject.Find ("Fireworks3").GetComponent<Renderer>().sortingOrder = 10;
	}
	
	// Update is called once per frame
	void Update () {
	
		// b_AllTreeDone works as a one-shot latch. It is set inside the block, so the finale
		// starts on the first frame both tree flags are true and is skipped on every later frame.
		if (GameManager.Instance.b_AllTreeDone == false) {
			if(GameManager.Instance.b_Tree1Done == true && GameManager.Instance.b_Tree2Done == true)
			{
				GameManager.Instance.b_AllTreeDone = true;
				// DragFrt is destroyed on Shower before Shower is tweened away, so that component
				// no longer acts on it while it moves and its drops stop.
				Destroy(GameObject.Find("Shower").GetComponent <DragFrt>());
				GameObject.Find ("ShowerDrop").GetComponent <ParticleSystem>().Stop();
				
				iTween.MoveTo (GameObject.Find ("Shower"), iTween.Hash ("position", new Vector3 (5.360407f, 0.8025933f, 0f), "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.none, "time", 0.8f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
				
				// Delays stagger the finale. The button tweens in from 1.5 s to 2.3 s, and the
				// character moves at 2.5 s and again at 5.5 s, each over 0.8 s. The fireworks
				// coroutine starts in this same frame.
				iTween.MoveTo (GameObject.Find ("FinalSceneBtn"), iTween.Hash ("position", new Vector3 (0f, 0f, 0f), "easeType", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.none, "time", 0.8f, "delay", 1.5f));
				
				iTween.MoveTo (GameObject.Find ("Character"), iTween.Hash ("position", new Vector3 (-3f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.none, "time", 0.8f, "delay", 2.5f));
				iTween.MoveTo (GameObject.Find ("Character"), iTween.Hash ("position", new Vector3 (-7f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.none, "time", 0.8f, "delay", 5.5f));
				
				ShowFireworks ();
				
				// Only selections 1 and 2 switch animations, and any other value leaves P1 and P2
				// as they are. Every child of both groups needs a tk2dSpriteAnimator for the Play
				// call.
				if (GameManager.Instance.i_UserSelectionSub == 1) {
					for(int i=0;i<GameObject.Find ("P1").transform.childCount;i++)
						GameObject.Find ("P1").transform.GetChild (i).GetComponent<tk2dSpriteAnimator> ().Play ("anim_final_apple");
					for(int i=0;i<GameObject.Find ("P2").transform.childCount;i++)
						GameObject.Find ("P2").transform.GetChild (i).GetComponent<tk2dSpriteAnimator> ().Play ("anim_final_apple");
				} else if (GameManager.Instance.i_UserSelectionSub == 2) {
					for(int i=0;i<GameObject.Find ("P1").transform.childCount;i++)
						GameObject.Find ("P1").transform.GetChild (i).GetComponent<tk2dSpriteAnimator> ().Play ("anim_final_yellow");
					for(int i=0;i<GameObject.Find ("P2").transform.childCount;i++)
						GameObject.Find ("P2").transform.GetChild (i).GetComponent<tk2dSpriteAnimator> ().Play ("anim_final_yellow");
				}
			}
		}
	}
	
	/// <summary>
	/// Runs Fireworks as a coroutine so its waits don't hold up Update.
	/// </summary>
	void ShowFireworks()
	{
		StartCoroutine (Fireworks ());
	}
	
	/// <summary>
	/// Plays three sound-and-burst pairs at 0 s, 1 s and 1.8 s after start. GoodJob and the
	/// Chartboost call come in the same frame as the third pair.
	/// </summary>
	IEnumerator Fireworks()
	{
		GameObject.Find ("StarFirst").GetComponent <AudioSource>().Play ();
		GameObject.Find ("Fireworks1").GetComponent <ParticleEmitter>().Emit ();
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find ("StarSecond").GetComponent <AudioSource>().Play ();
		GameObject.Find ("Fireworks2").GetComponent <ParticleEmitter>().Emit ();
		
		yield return new WaitForSeconds(0.8f);
		
		GameObject.Find ("StarThird").GetComponent <AudioSource>().Play ();
		GameObject.Find ("Fireworks3").GetComponent <ParticleEmitter>().Emit ();
		
		GameObject.Find ("GoodJob").GetComponent <AudioSource>().Play ();
		TsAdsManager.ShowChartboost ();
	}

	/// <summary>
	/// Fires when this object's 2D trigger meets another collider, and that collider's name picks
	/// which of four spots starts digging. Every branch follows the same steps and differs only in
	/// positions, the object it scales and the callback that ends it.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log ("Collision");

		if (other.transform.name == "Dig1Collider") {

			// Drag and BoxCollider are taken off Picker while it digs. Each is checked first,
			// since a component may already have been removed.
			if(GameObject.Find ("Picker").GetComponent <DragFinalScene>() != null)
			{
				Destroy (GameObject.Find ("Picker").GetComponent <DragFinalScene>());
			}

			if(GameObject.Find ("Picker").GetComponent <BoxCollider>() != null)
			{
				Destroy (GameObject.Find ("Picker").GetComponent <BoxCollider>());
			}

			// The check keeps a new entry from restarting the sound mid-clip.
			if (GameObject.Find ("ShovelSound").GetComponent <AudioSource>().isPlaying != true) {
				GameObject.Find ("ShovelSound").GetComponent <AudioSource>().Play ();
			}

			// Picker is snapped to a start point and then tweened toward a nearby point every 0.8
			// s. LoopType.loop jumps back to the start on each cycle, which repeats the motion
			// until the matching Stop method calls iTween.Stop.
			GameObject.Find ("Picker").transform.position =  new Vector2 (-0.7748585f, -0.3060807f);
			iTween.MoveTo(GameObject.Find ("Picker"), iTween.Hash("position",new Vector3 (-1.172005f,-0.6484488f,0f),"easeType",iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "time", 0.8f, "oncomplete",string.Empty, "oncompletetarget", gameObject));

			// The soil burst is moved to the hole being dug before it plays, because one particle
			// object serves all four spots.
			GameObject.Find ("SoilParticle").transform.position = new Vector2 (-1.73f, -1.01f);
			GameObject.Find ("SoilParticle").GetComponent <ParticleSystem>().Play();

			// The 3 s scale of Dig1 to full size sets how long digging lasts. On completion iTween
			// calls StopDigFirst on this object by name, so renaming that method breaks the chain.
			iTween.ScaleTo(GameObject.Find ("Dig1"), iTween.Hash("scale", new Vector3(1f,1f,1f), "easeType", iTween.EaseType.linear, "time", 3f, "oncomplete","StopDigFirst","oncompletetarget",gameObject));

			// Destroying the arrow's iTween halts its current tween. The arrow is then parked at
			// the same side spot in every branch.
			Destroy (GameObject.Find ("HelpArrow").GetComponent <iTween>());
			GameObject.Find("HelpArrow").transform.position = new Vector2 (-4.4f,-0.55f);
			// The used trigger moves to a shared parked position, so this branch can't fire again
			// from its old spot.
			GameObject.Find ("Dig1Collider").transform.position = new Vector2 (0.05f,-2.89f);

		} else if (other.transform.name == "Dig2Collider") {

			// Same sequence as Dig1 at the second hole, using its own Picker and soil positions
			// and ending in StopDigSecond.
			if(GameObject.Find ("Picker").GetComponent <DragFinalScene>() != null)
			{
				Destroy (GameObject.Find ("Picker").GetComponent <DragFinalScene>());
			}

			if(GameObject.Find ("Picker").GetComponent <BoxCollider>() != null)
			{
				Destroy (GameObject.Find ("Picker").GetComponent <BoxCollider>());
			}

			if (GameObject.Find ("ShovelSound").GetComponent <AudioSource>().isPlaying != true) {
				GameObject.Find ("ShovelSound").GetComponent <AudioSource>().Play ();
			}
			
			GameObject.Find ("Picker").transform.position =  new Vector2 (2.484486f, -0.2786912f);
			iTween.MoveTo(GameObject.Find ("Picker"), iTween.Hash("position",new Vector3 (2.03256f,-0.5662804f,0f),"easeType",iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "time", 0.8f, "oncomplete",string.Empty, "oncompletetarget", gameObject));

			GameObject.Find ("SoilParticle").transform.position = new Vector2 (1.45f, -1.04f);
			GameObject.Find ("SoilParticle").GetComponent <ParticleSystem>().Play();

			iTween.ScaleTo(GameObject.Find ("Dig2"), iTween.Hash("scale", new Vector3(1f,1f,1f), "easeType", iTween.EaseType.linear, "time", 3f, "oncomplete","StopDigSecond","oncompletetarget",gameObject));

			Destroy (GameObject.Find ("HelpArrow").GetComponent <iTween>());
			GameObject.Find("HelpArrow").transform.position = new Vector2 (-4.4f,-0.55f);
			GameObject.Find ("Dig2Collider").transform.position = new Vector2 (0.05f,-2.89f);

		} else if (other.transform.name == "Sand1Collider") {

			// Sand1 reuses Dig1's Picker and soil positions. Only the scaled object and the
			// StopSandFirst callback differ.
			if(GameObject.Find ("Picker").GetComponent <DragFinalScene>() != null)
			{
				Destroy (GameObject.Find ("Picker").GetComponent <DragFinalScene>());
			}

			if(GameObject.Find ("Picker").GetComponent <BoxCollider>() != null)
			{
				Destroy (GameObject.Find ("Picker").GetComponent <BoxCollider>());
			}

			if (GameObject.Find ("ShovelSound").GetComponent <AudioSource>().isPlaying != true) {
				GameObject.Find ("ShovelSound").GetComponent <AudioSource>().Play ();
			}
			
			GameObject.Find ("Picker").transform.position =  new Vector2 (-0.7748585f, -0.3060807f);
			iTween.MoveTo(GameObject.Find ("Picker"), iTween.Hash("position",new Vector3 (-1.172005f,-0.6484488f,0f),"easeType",iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "time", 0.8f, "oncomplete",string.Empty, "oncompletetarget", gameObject));
			
			GameObject.Find ("SoilParticle").transform.position = new Vector2 (-1.73f, -1.01f);
			GameObject.Find ("SoilParticle").GetComponent <ParticleSystem>().Play();
			
			iTween.ScaleTo(GameObject.Find ("Sand1"), iTween.Hash("scale", new Vector3(1f,1f,1f), "easeType", iTween.EaseType.linear, "time", 3f, "oncomplete","StopSandFirst","oncompletetarget",gameObject));

			Destroy (GameObject.Find ("HelpArrow").GetComponent <iTween>());
			GameObject.Find("HelpArrow").transform.position = new Vector2 (-4.4f,-0.55f);
			GameObject.Find ("Sand1Collider").transform.position = new Vector2 (0.05f,-2.89f);

		} else if (other.transform.name == "Sand2Collider") {

			// Sand2 reuses Dig2's positions and ends in StopSandSecond.
			if(GameObject.Find ("Picker").GetComponent <DragFinalScene>() != null)
			{
				Destroy (GameObject.Find ("Picker").GetComponent <DragFinalScene>());
			}

			if(GameObject.Find ("Picker").GetComponent <BoxCollider>() != null)
			{
				Destroy (GameObject.Find ("Picker").GetComponent <BoxCollider>());
			}

			if (GameObject.Find ("ShovelSound").GetComponent <AudioSource>().isPlaying != true) {
				GameObject.Find ("ShovelSound").GetComponent <AudioSource>().Play ();
			}
			
			GameObject.Find ("Picker").transform.position =  new Vector2 (2.484486f, -0.2786912f);
			iTween.MoveTo(GameObject.Find ("Picker"), iTween.Hash("position",new Vector3 (2.03256f,-0.5662804f,0f),"easeType",iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "time", 0.8f, "oncomplete",string.Empty, "oncompletetarget", gameObject));
			
			GameObject.Find ("SoilParticle").transform.position = new Vector2 (1.45f, -1.04f);
			GameObject.Find ("SoilParticle").GetComponent <ParticleSystem>().Play();
			
			iTween.ScaleTo(GameObject.Find ("Sand2"), iTween.Hash("scale", new Vector3(1f,1f,1f), "easeType", iTween.EaseType.linear, "time", 3f, "oncomplete","StopSandSecond","oncompletetarget",gameObject));
			
			Destroy (GameObject.Find ("HelpArrow").GetComponent <iTween>());
			GameObject.Find("HelpArrow").transform.position = new Vector2 (-4.4f,-0.55f);
			GameObject.Find ("Sand2Collider").transform.position = new Vector2 (0.05f,-2.89f);
		}
	}
	
	/// <summary>
	/// Called by the Dig1 scale's oncomplete. It halts the looping Picker, stops sound and soil,
	/// gives Picker its drag back at a rest spot, and moves the arrow and Dig2Collider to the
	/// second hole to open the next step.
	/// </summary>
	void StopDigFirst()
	{
		iTween.Stop (GameObject.Find ("Picker"));
		
		if (GameObject.Find ("ShovelSound").GetComponent <AudioSource> ().isPlaying == true) {
			GameObject.Find ("ShovelSound").GetComponent <AudioSource> ().Stop ();
		}
		
		GameObject.Find ("SoilParticle").GetComponent <ParticleSystem> ().Stop ();
		
		GameObject.Find ("Picker").transform.position = new Vector2 (3.173808f, 0.6538638f);
		GameObject.Find ("Picker").AddComponent <DragFinalScene>();

		GameObject.Find("HelpArrow").transform.position = new Vector2 (1.411491f,-0.3891268f);
		GameObject.Find("HelpArrow").AddComponent <DownArrowEffect>();
		GameObject.Find ("Dig2Collider").transform.position = new Vector2 (1.41f,-1.03f);
	}
	
	/// <summary>
	/// Same as StopDigFirst, but it hands off to Sand2Collider and is reached after Sand1 finishes.
	/// </summary>
	void StopSandFirst()
	{
		iTween.Stop (GameObject.Find ("Picker"));
		
		if (GameObject.Find ("ShovelSound").GetComponent <AudioSource> ().isPlaying == true) {
			GameObject.Find ("ShovelSound").GetComponent <AudioSource> ().Stop ();
		}
		
		GameObject.Find ("SoilParticle").GetComponent <ParticleSystem> ().Stop ();
		
		GameObject.Find ("Picker").transform.position = new Vector2 (3.173808f, 0.6538638f);
		GameObject.Find ("Picker").AddComponent <DragFinalScene>();

		GameObject.Find("HelpArrow").transform.position = new Vector2 (1.411491f,-0.3891268f);
		GameObject.Find("HelpArrow").AddComponent <DownArrowEffect>();
		GameObject.Find ("Sand2Collider").transform.position = new Vector2 (1.41f,-1.03f);
	}

	/// <summary>
	/// After the second hole, the picker leaves without drag, Plant1 slides in and the seed button
	/// is turned on, so sowing starts.
	/// </summary>
	void StopDigSecond()
	{
		iTween.Stop (GameObject.Find ("Picker"));

		if (GameObject.Find ("ShovelSound").GetComponent <AudioSource>().isPlaying == true) {
			GameObject.Find ("ShovelSound").GetComponent <AudioSource>().Stop ();
		}

		GameObject.Find ("SoilParticle").GetComponent <ParticleSystem>().Stop ();

		// Picker is parked here without DragFinalScene. StopSeedParticle adds it back after the
		// fifth seed.
		GameObject.Find ("Picker").transform.position = new Vector2 (6.513986f, 1.771974f);

		GameObject.Find ("TreeSound").GetComponent <AudioSource>().Play ();

		iTween.MoveTo (GameObject.Find ("Plant1"), iTween.Hash ("position", new Vector3 (-3.58357f,0.06031834f,0f), "easeType", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.none, "time", 0.8f, "oncomplete",string.Empty, "oncompletetarget", gameObject));
		GameManager.Instance.b_EnableSeedBtn = true;
	}

	/// <summary>
	/// Ends the last sand step. Picker is parked without drag, the water cue plays, and Shower is
	/// tweened in to the spot that Update later tweens it away from.
	/// </summary>
	void StopSandSecond()
	{
		iTween.Stop (GameObject.Find ("Picker"));

		if (GameObject.Find ("ShovelSound").GetComponent <AudioSource>().isPlaying == true) {
			GameObject.Find ("ShovelSound").GetComponent <AudioSource>().Stop ();
		}

		GameObject.Find ("SoilParticle").GetComponent <ParticleSystem>().Stop ();
		
		GameObject.Find ("Picker").transform.position = new Vector2 (6.513986f,1.771974f);

		GameObject.Find ("WaterTimeSound").GetComponent <AudioSource>().Play ();
		
		iTween.MoveTo (GameObject.Find ("Shower"), iTween.Hash ("position", new Vector3 (3.403313f, 0.8025933f, 0f), "easeType", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.none, "time", 0.8f, "oncomplete",string.Empty, "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Does nothing unless the button is enabled, and disables it at once, so presses during the
	/// seed animation are ignored until EnableSeedBtn runs. For example, with the count at 0 a
	/// press makes it 1 and grows S1, and StopSeedParticle later moves the pack to its first row.
	/// </summary>
	void SeedBtn()
	{
		if (GameManager.Instance.b_EnableSeedBtn == true) {
			GameManager.Instance.b_EnableSeedBtn = false;

			GameManager.Instance.i_SeedCount ++;
			// The pack tilts to -90 degrees over 0.8 s while its first child's particles play.
			iTween.RotateTo(GameObject.Find ("SeedPack"), iTween.Hash("z",-90,"loopType",iTween.LoopType.none,"easeType",iTween.EaseType.easeOutQuad,"time",0.8f));

			GameObject.Find ("SeedPack").transform.GetChild (0).GetComponent <ParticleSystem>().Play ();
			ScaleSeeds();
			// The return tilt is delayed 3 s, and its onstart fires StopSeedParticle. The pack
			// therefore moves on only after the seeds finish growing, which takes a 1 s delay plus
			// 2 s.
			iTween.RotateTo(GameObject.Find ("SeedPack"), iTween.Hash("z",0,"loopType",iTween.LoopType.none,"easeType",iTween.EaseType.easeOutQuad,"time",0.8f,"delay", 3f,"onstart","StopSeedParticle","onStartTarget",gameObject));
		}
	}

	/// <summary>
	/// Counts 1 to 4 move the pack to the next row and turn the button back on when it arrives.
	/// Count 5 sends the pack off, returns Picker with drag, and places Sand1Collider and the
	/// arrow, and nothing in this class turns the button on again after that.
	/// </summary>
	void StopSeedParticle()
	{
		GameObject.Find ("SeedParticle").GetComponent <ParticleSystem>().Stop ();
		if (GameManager.Instance.i_SeedCount == 1) {

			iTween.MoveTo(GameObject.Find ("SeedPack"), iTween.Hash("position",new Vector3 (-1.881169f, 0.37f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType",iTween.LoopType.none,"time",0.8f, "oncomplete","EnableSeedBtn","oncompletetarget",gameObject));

		} else if (GameManager.Instance.i_SeedCount == 2) {

			iTween.MoveTo(GameObject.Find ("SeedPack"), iTween.Hash("position",new Vector3 (-0.5713321f,1.47f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType",iTween.LoopType.none,"time",0.8f, "oncomplete","EnableSeedBtn","oncompletetarget",gameObject));
			
		} else if (GameManager.Instance.i_SeedCount == 3) {

			iTween.MoveTo(GameObject.Find ("SeedPack"), iTween.Hash("position",new Vector3 (0.8280666f,0.4f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType",iTween.LoopType.none,"time",0.8f, "oncomplete","EnableSeedBtn","oncompletetarget",gameObject));
			
		} else if (GameManager.Instance.i_SeedCount == 4) {
			iTween.MoveTo(GameObject.Find ("SeedPack"), iTween.Hash("position",new Vector3 (2.26f,1.51f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType",iTween.LoopType.none,"time",0.8f, "oncomplete","EnableSeedBtn","oncompletetarget",gameObject));
			
		} else if (GameManager.Instance.i_SeedCount == 5) {

			// The pack's last tween has no callback, so EnableSeedBtn is not reached after the
			// fifth seed.
			iTween.MoveTo(GameObject.Find ("SeedPack"), iTween.Hash("position",new Vector3 (-5.6f,0.7385569f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType",iTween.LoopType.none,"time",0.8f, "oncomplete",string.Empty,"oncompletetarget",gameObject));
			iTween.MoveTo(GameObject.Find ("Picker"), iTween.Hash("position",new Vector3 (3.032275f,1.036003f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType",iTween.LoopType.none,"time",0.8f, "oncomplete",string.Empty,"oncompletetarget",gameObject));
			GameObject.Find ("Picker").AddComponent <DragFinalScene>();

			GameObject.Find ("Sand1Collider").transform.position = new Vector2 (-2.82f,-0.44f);
			GameObject.Find("HelpArrow").transform.position = new Vector2 (-2.79f,0.08f);
			GameObject.Find("HelpArrow").AddComponent <DownArrowEffect>();

		}
	}

	/// <summary>
	/// The oncomplete target for the pack's moves after seeds 1 to 4.
	/// </summary>
	void EnableSeedBtn()
	{
		GameManager.Instance.b_EnableSeedBtn = true;
	}

	/// <summary>
	/// Grows every child of the S group that matches the current count to (1,1,0) over 2 s, after a
	/// 1 s delay. For example, count 3 grows only S3's children. Counts outside 1 to 5 do nothing.
	/// </summary>
	void ScaleSeeds()
	{
		if (GameManager.Instance.i_SeedCount == 1) {
			for (int i=0; i<GameObject.Find ("S1").transform.childCount; i++) {
				GameObject seed = GameObject.Find("S1").transform.GetChild (i).gameObject;
				
				iTween.ScaleTo(seed, iTween.Hash("scale", new Vector3(1f,1f,0f), "easeType", iTween.EaseType.linear, "time", 2f, "delay", 1f));
			}
			
		} else if (GameManager.Instance.i_SeedCount == 2) {
			for (int i=0; i<GameObject.Find ("S2").transform.childCount; i++) {
				GameObject seed = GameObject.Find("S2").transform.GetChild (i).gameObject;
				
				iTween.ScaleTo(seed, iTween.Hash("scale", new Vector3(1f,1f,0f), "easeType", iTween.EaseType.linear, "time", 2f, "delay", 1f));
			}
		} else if (GameManager.Instance.i_SeedCount == 3) {
			for (int i=0; i<GameObject.Find ("S3").transform.childCount; i++) {
				GameObject seed = GameObject.Find("S3").transform.GetChild (i).gameObject;
				
				iTween.ScaleTo(seed, iTween.Hash("scale", new Vector3(1f,1f,0f), "easeType", iTween.EaseType.linear, "time", 2f, "delay", 1f));
			}
		} else if (GameManager.Instance.i_SeedCount == 4) {
			for (int i=0; i<GameObject.Find ("S4").transform.childCount; i++) {
				GameObject seed = GameObject.Find("S4").transform.GetChild (i).gameObject;
				
				iTween.ScaleTo(seed, iTween.Hash("scale", new Vector3(1f,1f,0f), "easeType", iTween.EaseType.linear, "time", 2f, "delay", 1f));
			}
		} else if (GameManager.Instance.i_SeedCount == 5) {
			for (int i=0; i<GameObject.Find ("S5").transform.childCount; i++) {
				GameObject seed = GameObject.Find("S5").transform.GetChild (i).gameObject;
				
				iTween.ScaleTo(seed, iTween.Hash("scale", new Vector3(1f,1f,0f), "easeType", iTween.EaseType.linear, "time", 2f, "delay", 1f));
			}
		}
	}
}
