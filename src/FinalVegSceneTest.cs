/*
 * Runs a planting minigame in one scene: the player digs five holes, sows seeds into them, fills
 * them back in, and then waters before a finale plays. There is no state variable for progress;
 * each step is chained to the next by callbacks. A trigger hit on the current hole's collider
 * starts a 3 s iTween scale, and that scale's oncomplete method ends the step and moves the next
 * hole's collider into place. The fifth dig and the fifth fill each hand off differently. Sowing
 * is counted in GameManager.i_SeedCount and gated by GameManager.b_EnableSeedBtn, while watering
 * progress arrives through GameManager's five veg flags, which Update polls. Every scene object is
 * reached with GameObject.Find by name, so each named object must exist when its step runs.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The trigger handler reacts to colliders that enter this object's own 2D collider. Every iTween
/// oncomplete and onstart below names a method of this class with this object as the target, so
/// those methods must keep their exact names.
/// </summary>
public class FinalVegSceneTest : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// Soil, shower drops and the three fireworks get sorting order 10 and seeds get 2, so the
		// effects draw above sprites that use lower orders.
		GameObject.Find ("SoilParticle").GetComponent<Renderer>().sortingOrder = 10 ;
		GameObject.Find ("ShowerDrop").GetComponent<Renderer>().sortingOrder = 10 ;
		GameObject.Find ("SeedParticle").GetComponent<Renderer>().sortingOrder = 2 ;
		// The arrow and the first dig collider start at hole 1. Only the Stop callbacks move them
		// on to each next hole, so holes are visited in the fixed order 1 to 5.
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (-2.79f,0.08f);
		GameObject.Find ("Dig1Collider").transform.position = new Vector2 (-2.82f,-0.44f);
		// This adds the arrow effect for hole 1; later steps add another instance each time the
		// arrow is moved to a new hole.
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect>();
		// Seeding stays locked until StopDigFifth opens it. The count starts at 0 so that the
		// first tap in SeedBtn raises it to 1, which selects S1 and the first pack move.
		GameManager.Instance.b_EnableSeedBtn = false ;
		GameManager.Instance.i_SeedCount = 0 ;
		// The veg flags are cleared on entry because GameManager keeps them across scenes. The
		// shower's DragVeg sets them true as each plant gets watered. b_AllVegDone is
		// cleared too, or a second visit would never reach the finale.
		GameManager.Instance.b_Veg1Done = false;
		GameManager.Instance.b_Veg2Done = false;
		GameManager.Instance.b_Veg3Done = false;
		GameManager.Instance.b_Veg4Done = false;
		GameManager.Instance.b_Veg5Done = false;
		GameManager.Instance.b_AllVegDone = false ;
		// The fireworks objects must be ordered here, before Fireworks emits from them at the
		// finale.
		GameObject.Find ("Fireworks1").GetComponent<Renderer>().sortingOrder = 10 ;
		GameObject.Find ("Fireworks2").GetComponent<Renderer>().sortingOrder = 10 ;
		GameObject.Find ("Fireworks3").GetComponent<Renderer>().sortingOrder = 10 ;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The b_AllVegDone test comes first and the flag is set as the branch's first step, so the
		// finale runs once per visit even though Update polls every frame.
		if (GameManager.Instance.b_AllVegDone == false && GameManager.Instance.b_Veg1Done == true && GameManager.Instance.b_Veg2Done == true && GameManager.Instance.b_Veg3Done == true && GameManager.Instance.b_Veg4Done == true && GameManager.Instance.b_Veg5Done == true ) 
		{
			GameManager.Instance.b_AllVegDone = true ;
			// Taking DragVeg off the shower ends watering input before the shower slides off to x
			// 5.36 over 0.8 s.
			Destroy(GameObject.Find("Shower").GetComponent<DragVeg>());
			GameObject.Find ("ShowerDrop").GetComponent<ParticleSystem>().Stop ();
			iTween.MoveTo(GameObject.Find("Shower"),iTween.Hash("position",new Vector3(5.360407f,0.8025933f,0f),"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.none,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			// Timeline from this frame: the shower leaves over 0 to 0.8 s, the final button
			// springs to the origin over 1.5 to 2.3 s, the character moves to x -3 over 2.5 to 3.3
			// s and then to x -7 over 5.5 to 6.3 s, and the fireworks run from 0 to 1.8 s.
			iTween.MoveTo(GameObject.Find("FinalSceneBtn"),iTween.Hash("position",new Vector3(0f,0f,0f),"easeType",iTween.EaseType.easeOutElastic,"loopType", iTween.LoopType.none,"time",0.8f ,"delay",1.5f));
			iTween.MoveTo(GameObject.Find("Character"),iTween.Hash("position",new Vector3(-3f,0f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType", iTween.LoopType.none,"time",0.8f ,"delay",2.5f));
			iTween.MoveTo(GameObject.Find("Character"),iTween.Hash("position",new Vector3(-7f,0f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType", iTween.LoopType.none,"time",0.8f ,"delay",5.5f));
			ShowFireworks();
			// i_UserSelectionSub picks the plant animation. A value of 2 plays anim_r_carrot on
			// plants 1 to 3 and anim_l_carrot on plants 4 and 5. A value of 3 does the same with
			// the sljm clips, and 1 plays anim_gb on all five. Any other value leaves the plants
			// unchanged.
			if(GameManager.Instance.i_UserSelectionSub == 2)
			{
			GameObject.Find ("Plant1").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_r_carrot");
			GameObject.Find ("Plant2").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_r_carrot");
			GameObject.Find ("Plant3").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_r_carrot");
			GameObject.Find ("Plant4").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_l_carrot");
			GameObject.Find ("Plant5").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_l_carrot");
			}
			else if(GameManager.Instance.i_UserSelectionSub == 3)
			{
				GameObject.Find ("Plant1").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_r_sljm");
				GameObject.Find ("Plant2").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_r_sljm");
				GameObject.Find ("Plant3").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_r_sljm");
				GameObject.Find ("Plant4").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_l_sljm");
				GameObject.Find ("Plant5").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_l_sljm");
			}
			else if(GameManager.Instance.i_UserSelectionSub == 1)
			{
				// Case 1 uses one clip name for all five plants, with no r or l split.
				GameObject.Find ("Plant1").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_gb");
				GameObject.Find ("Plant2").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_gb");
				GameObject.Find ("Plant3").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_gb");
				GameObject.Find ("Plant4").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_gb");
				GameObject.Find ("Plant5").transform.GetComponent<tk2dSpriteAnimator>().Play("anim_gb");
			}
		}
	}

	/// <summary>
	/// Lets Update start the timed firework sequence with a single call. StartCoroutine ties the
	/// coroutine to this component, so the sequence runs only while this object is active.
	/// </summary>
	private void ShowFireworks()
	{
		StartCoroutine (Fireworks());
	}

	/// <summary>
	/// Plays three bursts, each with its own star sound, at 0 s, 1 s and 1.8 s after the finale
	/// begins. At 1.8 s it also plays GoodJob and calls TsAdsManager.ShowChartboost, which happens
	/// once per finale because Update starts this only once.
	/// </summary>
	IEnumerator Fireworks()
	{
		GameObject.Find ("StarFirst").GetComponent<AudioSource>().Play();
		GameObject.Find ("Fireworks1").GetComponent<ParticleEmitter>().Emit();
		yield return new WaitForSeconds(1f);
		GameObject.Find ("StarSecond").GetComponent<AudioSource>().Play();
		GameObject.Find ("Fireworks2").GetComponent<ParticleEmitter>().Emit();
		// The second wait is 0.8 s rather than 1 s, so the third burst and the closing calls land
		// at 1.8 s.
		yield return new WaitForSeconds(0.8f);
		GameObject.Find ("StarThird").GetComponent<AudioSource>().Play();
		GameObject.Find ("Fireworks3").GetComponent<ParticleEmitter>().Emit();
		GameObject.Find ("GoodJob").GetComponent<AudioSource>().Play();
		TsAdsManager.ShowChartboost ();
	}
	
	/// <summary>
	/// Every entry logs "Collision". Names are compared exactly, and any collider other than the
	/// ten hole colliders does nothing further. All ten branches follow one pattern: stop dragging,
	/// animate the dig or fill in place, start the 3 s timer, and move the arrow and the used
	/// collider aside.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log("Collision");
		if(other.transform.name == "Dig1Collider")
		{
			// Removing DragFinalScene from Picker ends dragging for the length of the dig. The
			// null checks let a branch run even when the components are already gone.
			if(GameObject.Find("Picker").GetComponent<DragFinalScene>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<DragFinalScene>());			
			}
			
			// The 3D BoxCollider is destroyed too; it comes back with DragFinalScene, which
			// requires it.
			if(GameObject.Find("Picker").GetComponent<BoxCollider>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<BoxCollider>());			
			}
			// AudioSource.Play restarts a clip that is already playing, so this check keeps an
			// overlapping hit from cutting the shovel sound back to its start.
			if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == false)
			{
				GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Play();
			}
			// Picker is snapped near hole 1 and then looped toward a point about 0.39 left and
			// 0.32 lower every 0.8 s, which gives the digging motion. The loop runs until
			// iTween.Stop is called in StopDigFirst.
			GameObject.Find("Picker").transform.position = new Vector2 (-1.898323f,0.2807054f);
			iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("position",new Vector3 (-2.28392f,-0.04179341f,0f),"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.loop,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameObject.Find("SoilParticle").transform.position = new Vector2 (-2.835f,-0.451f);
			GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Play();
			// This 3 s scale of Dig1 to half size acts as the step's timer. When it completes it
			// calls StopDigFirst, so the dig always lasts 3 s no matter what the player does.
			iTween.ScaleTo(GameObject.Find("Dig1"),iTween.Hash("scale",new Vector3(0.5f,0.5f,0f),"easeType",iTween.EaseType.linear,"time",3f,"oncomplete","StopDigFirst","oncompletetarget",this.gameObject));
			// Removes the bouncing tween that DownArrowEffect added, so the
			// arrow can be parked off to the side. Each Stop callback adds DownArrowEffect again.
			Destroy (GameObject.Find("HelpArrow").GetComponent<iTween>());
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (-4.4f,-0.55f);
			// Each used collider goes to the same parking spot at (0.05, -2.89), away from the
			// holes. The next hole's collider is placed later, by the Stop callback.
			GameObject.Find ("Dig1Collider").transform.position = new Vector2 (0.05f,-2.89f);
		}

		else if(other.transform.name == "Dig2Collider")
		{
			// This repeats the Dig1 steps with hole 2 coordinates and ends in StopDigSecond; the
			// arrow is parked at the same spot as for hole 1.
			if(GameObject.Find("Picker").GetComponent<DragFinalScene>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<DragFinalScene>());			
			}
			if(GameObject.Find("Picker").GetComponent<BoxCollider>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<BoxCollider>());			
			}
			if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == false)
			{
				GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Play();
			}
			// The loop offset here is about 0.30 left and 0.21 lower, smaller than at hole 1.
			GameObject.Find("Picker").transform.position = new Vector2 (-0.6522711f,-0.7670732f);
			iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("position",new Vector3 (-0.9527836f,-0.9761255f,0f),"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.loop,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameObject.Find("SoilParticle").transform.position = new Vector2 (-1.55f,-1.41f);
			GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("Dig2"),iTween.Hash("scale",new Vector3(0.5f,0.5f,0f),"easeType",iTween.EaseType.linear,"time",3f,"oncomplete","StopDigSecond","oncompletetarget",this.gameObject));
			Destroy (GameObject.Find("HelpArrow").GetComponent<iTween>());
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (-4.4f,-0.55f);
			GameObject.Find ("Dig2Collider").transform.position = new Vector2 (0.05f,-2.89f);
		}
		else if(other.transform.name == "Dig3Collider")
		{
			// From hole 3 on, the arrow is parked at (5.23, -0.75) instead of (-4.4, -0.55).
			// Otherwise this follows the Dig1 pattern, with StopDigThird as the callback.
			if(GameObject.Find("Picker").GetComponent<DragFinalScene>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<DragFinalScene>());			
			}
			if(GameObject.Find("Picker").GetComponent<BoxCollider>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<BoxCollider>());			
			}
			if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == false)
			{
				GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Play();
			}
			GameObject.Find("Picker").transform.position = new Vector2 (0.7849633f,0.3435166f);
			iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("position",new Vector3 (0.4583191f,0.08220142f,0f),"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.loop,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameObject.Find("SoilParticle").transform.position = new Vector2 (-0.17f,-0.34f);
			GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("Dig3"),iTween.Hash("scale",new Vector3(0.5f,0.5f,0f),"easeType",iTween.EaseType.linear,"time",3f,"oncomplete","StopDigThird","oncompletetarget",this.gameObject));
			Destroy (GameObject.Find("HelpArrow").GetComponent<iTween>());
			GameObject.Find ("Dig3Collider").transform.position = new Vector2 (0.05f,-2.89f);
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (5.227256f,-0.7541937f);
		}
		else if(other.transform.name == "Dig4Collider")
		{
			// Same pattern with hole 4 coordinates, ending in StopDigFourth.
			if(GameObject.Find("Picker").GetComponent<DragFinalScene>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<DragFinalScene>());			
			}
			if(GameObject.Find("Picker").GetComponent<BoxCollider>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<BoxCollider>());			
			}
			if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == false)
			{
				GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Play();
			}
			GameObject.Find("Picker").transform.position = new Vector2 (2.169935f,-0.7017447f);
			iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("position",new Vector3 (1.81716f,-0.9499941f,0f),"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.loop,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameObject.Find("SoilParticle").transform.position = new Vector2 (1.21f,-1.41f);
			GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("Dig4"),iTween.Hash("scale",new Vector3(0.5f,0.5f,0f),"easeType",iTween.EaseType.linear,"time",3f,"oncomplete","StopDigFourth","oncompletetarget",this.gameObject));
			Destroy (GameObject.Find("HelpArrow").GetComponent<iTween>());
			GameObject.Find ("Dig4Collider").transform.position = new Vector2 (0.05f,-2.89f);
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (5.227256f,-0.7541937f);
		}
		else if(other.transform.name == "Dig5Collider")
		{
			// The callback for this branch, StopDigFifth, does not give Picker its DragFinalScene
			// back. Picker therefore stays undraggable through sowing until the fifth seed step
			// adds it again.
			if(GameObject.Find("Picker").GetComponent<DragFinalScene>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<DragFinalScene>());			
			}
			if(GameObject.Find("Picker").GetComponent<BoxCollider>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<BoxCollider>());			
			}
			if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == false)
			{
				GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Play();
			}
			GameObject.Find("Picker").transform.position = new Vector2 (3.541841f,0.1344644f);
			iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("position",new Vector3 (3.241328f,-0.08765352f,0f),"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.loop,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameObject.Find("SoilParticle").transform.position = new Vector2 (2.63f,-0.5f);
			GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("Dig5"),iTween.Hash("scale",new Vector3(0.5f,0.5f,0f),"easeType",iTween.EaseType.linear,"time",3f,"oncomplete","StopDigFifth","oncompletetarget",this.gameObject));
			Destroy (GameObject.Find("HelpArrow").GetComponent<iTween>());
			GameObject.Find ("Dig5Collider").transform.position = new Vector2 (0.05f,-2.89f);
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (5.227256f,-0.7541937f);
		}
		else if(other.transform.name == "Sand1Collider")
		{
			// The fill pass reuses the dig pass coordinates: the Picker, soil and arrow positions
			// for Sand N match those for Dig N. StopSeedParticle places Sand1Collider where
			// Dig1Collider started.
			if(GameObject.Find("Picker").GetComponent<DragFinalScene>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<DragFinalScene>());			
			}
			if(GameObject.Find("Picker").GetComponent<BoxCollider>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<BoxCollider>());			
			}
			if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == false)
			{
				GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Play();
			}
			GameObject.Find("Picker").transform.position = new Vector2 (-1.898323f,0.2807054f);
			iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("position",new Vector3 (-2.28392f,-0.04179341f,0f),"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.loop,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameObject.Find("SoilParticle").transform.position = new Vector2 (-2.835f,-0.451f);
			GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("Sand1"),iTween.Hash("scale",new Vector3(0.5f,0.5f,0f),"easeType",iTween.EaseType.linear,"time",3f,"oncomplete","StopSandFirst","oncompletetarget",this.gameObject));
			Destroy (GameObject.Find("HelpArrow").GetComponent<iTween>());
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (-4.4f,-0.55f);
			GameObject.Find ("Sand1Collider").transform.position = new Vector2 (0.05f,-2.89f);
		}
		else if(other.transform.name == "Sand2Collider")
		{
			// Same pattern as Dig2, scaling Sand2 and ending in StopSandSecond.
			if(GameObject.Find("Picker").GetComponent<DragFinalScene>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<DragFinalScene>());			
			}
			if(GameObject.Find("Picker").GetComponent<BoxCollider>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<BoxCollider>());			
			}
			if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == false)
			{
				GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Play();
			}
			GameObject.Find("Picker").transform.position = new Vector2 (-0.6522711f,-0.7670732f);
			iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("position",new Vector3 (-0.9527836f,-0.9761255f,0f),"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.loop,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameObject.Find("SoilParticle").transform.position = new Vector2 (-1.55f,-1.41f);
			GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("Sand2"),iTween.Hash("scale",new Vector3(0.5f,0.5f,0f),"easeType",iTween.EaseType.linear,"time",3f,"oncomplete","StopSandSecond","oncompletetarget",this.gameObject));
			Destroy (GameObject.Find("HelpArrow").GetComponent<iTween>());
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (-4.4f,-0.55f);
			GameObject.Find ("Sand2Collider").transform.position = new Vector2 (0.05f,-2.89f);
		}
		else if(other.transform.name == "Sand3Collider")
		{
			// Same pattern as Dig3, scaling Sand3 and ending in StopSandThird.
			if(GameObject.Find("Picker").GetComponent<DragFinalScene>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<DragFinalScene>());			
			}
			if(GameObject.Find("Picker").GetComponent<BoxCollider>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<BoxCollider>());			
			}
			if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == false)
			{
				GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Play();
			}
			GameObject.Find("Picker").transform.position = new Vector2 (0.7849633f,0.3435166f);
			iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("position",new Vector3 (0.4583191f,0.08220142f,0f),"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.loop,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameObject.Find("SoilParticle").transform.position = new Vector2 (-0.17f,-0.34f);
			GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("Sand3"),iTween.Hash("scale",new Vector3(0.5f,0.5f,0f),"easeType",iTween.EaseType.linear,"time",3f,"oncomplete","StopSandThird","oncompletetarget",this.gameObject));
			Destroy (GameObject.Find("HelpArrow").GetComponent<iTween>());
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (5.227256f,-0.7541937f);
			GameObject.Find ("Sand3Collider").transform.position = new Vector2 (0.05f,-2.89f);
		}
		else if(other.transform.name == "Sand4Collider")
		{
			// Same pattern as Dig4, scaling Sand4 and ending in StopSandFourth.
			if(GameObject.Find("Picker").GetComponent<DragFinalScene>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<DragFinalScene>());			
			}
			if(GameObject.Find("Picker").GetComponent<BoxCollider>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<BoxCollider>());			
			}
			if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == false)
			{
				GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Play();
			}
			GameObject.Find("Picker").transform.position = new Vector2 (2.169935f,-0.7017447f);
			iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("position",new Vector3 (1.81716f,-0.9499941f,0f),"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.loop,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameObject.Find("SoilParticle").transform.position = new Vector2 (1.21f,-1.41f);
			GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("Sand4"),iTween.Hash("scale",new Vector3(0.5f,0.5f,0f),"easeType",iTween.EaseType.linear,"time",3f,"oncomplete","StopSandFourth","oncompletetarget",this.gameObject));
			Destroy (GameObject.Find("HelpArrow").GetComponent<iTween>());
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (5.227256f,-0.7541937f);
			GameObject.Find ("Sand4Collider").transform.position = new Vector2 (0.05f,-2.89f);
		}
		else if(other.transform.name == "Sand5Collider")
		{
			// This is the last fill. Its callback, StopSandFifth, moves the game on to watering
			// instead of to another hole.
			if(GameObject.Find("Picker").GetComponent<DragFinalScene>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<DragFinalScene>());			
			}
			if(GameObject.Find("Picker").GetComponent<BoxCollider>() != null)
			{
				Destroy(GameObject.Find("Picker").GetComponent<BoxCollider>());			
			}
			if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == false)
			{
				GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Play();
			}
			GameObject.Find("Picker").transform.position = new Vector2 (3.541841f,0.1344644f);
			iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("position",new Vector3 (3.241328f,-0.08765352f,0f),"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.loop,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameObject.Find("SoilParticle").transform.position = new Vector2 (2.63f,-0.5f);
			GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("Sand5"),iTween.Hash("scale",new Vector3(0.5f,0.5f,0f),"easeType",iTween.EaseType.linear,"time",3f,"oncomplete","StopSandFifth","oncompletetarget",this.gameObject));
			Destroy (GameObject.Find("HelpArrow").GetComponent<iTween>());
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (5.227256f,-0.7541937f);
			GameObject.Find ("Sand5Collider").transform.position = new Vector2 (0.05f,-2.89f);
		}
	}
	/// <summary>
	/// Ends hole 1's dig and opens hole 2. The shared steps for every Stop callback are: stop the
	/// Picker tweens, silence the shovel, stop the soil, and return Picker to its rest point at
	/// (3.17, 0.65).
	/// </summary>
	void StopDigFirst()
	{
		// iTween.Stop on Picker ends every tween on that object, including the looping dig motion,
		// which would otherwise run forever.
		iTween.Stop(GameObject.Find("Picker"));
		if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == true)
		{
			GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Stop();
		}
		// The soil effect is only stopped here. The next trigger branch moves it to its own hole
		// before playing it again.
		GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Picker").transform.position = new Vector2 (3.173808f,0.6538638f);
		// AddComponent puts a new DragFinalScene instance on Picker, so dragging resumes only once
		// the timed dig is over.
		GameObject.Find ("Picker").AddComponent<DragFinalScene>();
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (-1.52f,-0.92f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect>();
		// Dig2Collider is put on hole 2 only here, after hole 1's 3 s dig, and the arrow above
		// sits about 0.5 higher than it.
		GameObject.Find ("Dig2Collider").transform.position =new Vector2 (-1.53f,-1.45f);
	}
	/// <summary>
	/// The fill counterpart of StopDigFirst: identical except that Sand2Collider, not Dig2Collider,
	/// is placed on hole 2.
	/// </summary>
	void StopSandFirst()
	{
		iTween.Stop(GameObject.Find("Picker"));
		if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == true)
		{
			GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Stop();
		}
		GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Picker").transform.position = new Vector2 (3.173808f,0.6538638f);
		GameObject.Find ("Picker").AddComponent<DragFinalScene>();
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (-1.52f,-0.92f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect>();
		GameObject.Find ("Sand2Collider").transform.position =new Vector2 (-1.53f,-1.45f);
	}

	/// <summary>
	/// Advances the dig to hole 3, with the arrow at (-0.12, 0.15) and Dig3Collider at (-0.16,
	/// -0.35).
	/// </summary>
	void StopDigSecond()
	{
		iTween.Stop(GameObject.Find("Picker"));
		if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == true)
		{
			GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Stop();
		}
		GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Picker").transform.position = new Vector2 (3.173808f,0.6538638f);
		GameObject.Find ("Picker").AddComponent<DragFinalScene>();
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (-0.121963f,0.151393f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect>();
		GameObject.Find ("Dig3Collider").transform.position =new Vector2 (-0.16f,-0.35f);
	}

	/// <summary>
	/// The fill counterpart of StopDigSecond, placing Sand3Collider on hole 3.
	/// </summary>
	void StopSandSecond()
	{
		iTween.Stop(GameObject.Find("Picker"));
		if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == true)
		{
			GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Stop();
		}
		GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Picker").transform.position = new Vector2 (3.173808f,0.6538638f);
		GameObject.Find ("Picker").AddComponent<DragFinalScene>();
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (-0.121963f,0.151393f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect>();
		GameObject.Find ("Sand3Collider").transform.position =new Vector2 (-0.16f,-0.35f);
	}

	/// <summary>
	/// Advances the dig to hole 4, with the arrow at (1.22, -0.92) and Dig4Collider at (1.21,
	/// -1.41).
	/// </summary>
	void StopDigThird()
	{
		iTween.Stop(GameObject.Find("Picker"));
		if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == true)
		{
			GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Stop();
		}
		GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Picker").transform.position = new Vector2 (3.173808f,0.6538638f);
		GameObject.Find ("Picker").AddComponent<DragFinalScene>();
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (1.223811f,-0.9199998f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect>();
		GameObject.Find ("Dig4Collider").transform.position =new Vector2 (1.21f,-1.41f);
	}

	/// <summary>
	/// The fill counterpart of StopDigThird, placing Sand4Collider on hole 4.
	/// </summary>
	void StopSandThird()
	{
		iTween.Stop(GameObject.Find("Picker"));
		if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == true)
		{
			GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Stop();
		}
		GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Picker").transform.position = new Vector2 (3.173808f,0.6538638f);
		GameObject.Find ("Picker").AddComponent<DragFinalScene>();
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (1.223811f,-0.9199998f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect>();
		GameObject.Find ("Sand4Collider").transform.position =new Vector2 (1.21f,-1.41f);
	}

	/// <summary>
	/// Advances the dig to hole 5, with the arrow at (2.67, -0.11) and Dig5Collider at (2.64,
	/// -0.55).
	/// </summary>
	void StopDigFourth()
	{
		iTween.Stop(GameObject.Find("Picker"));
		if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == true)
		{
			GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Stop();
		}
		GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Picker").transform.position = new Vector2 (3.173808f,0.6538638f);
		GameObject.Find ("Picker").AddComponent<DragFinalScene>();
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (2.674111f,-0.1099222f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect>();
		GameObject.Find ("Dig5Collider").transform.position =new Vector2 (2.64f,-0.55f);
	}

	/// <summary>
	/// The fill counterpart of StopDigFourth, placing Sand5Collider on hole 5.
	/// </summary>
	void StopSandFourth()
	{
		iTween.Stop(GameObject.Find("Picker"));
		if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == true)
		{
			GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Stop();
		}
		GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Picker").transform.position = new Vector2 (3.173808f,0.6538638f);
		GameObject.Find ("Picker").AddComponent<DragFinalScene>();
		GameObject.Find ("HelpArrow").transform.position = new Vector2 (2.674111f,-0.1099222f);
		GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect>();
		GameObject.Find ("Sand5Collider").transform.position =new Vector2 (2.64f,-0.55f);
	}

	/// <summary>
	/// Ends the dig pass. Picker is parked at (6.51, 1.77) without DragFinalScene, and no new arrow
	/// effect is added. SeedPack slides over 0.8 s to its first sowing position.
	/// </summary>
	void StopDigFifth()
	{
		iTween.Stop(GameObject.Find("Picker"));
		if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == true)
		{
			GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Stop();
		}
		GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Picker").transform.position = new Vector2 (6.513986f,1.771974f);
		iTween.MoveTo(GameObject.Find("SeedPack"),iTween.Hash("position",new Vector3 (-3.235787f,1.33f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType", iTween.LoopType.none,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
		GameObject.Find ("TapToSeed").GetComponent<AudioSource>().Play();
		// This is the first point at which SeedBtn's guard passes in this scene.
		GameManager.Instance.b_EnableSeedBtn = true ;
	}

	/// <summary>
	/// After the fifth fill, watering starts. The shower slides in, and the plant flags checked in
	/// Update are set by its DragVeg.
	/// </summary>
	void StopSandFifth()
	{
		iTween.Stop(GameObject.Find("Picker"));
		if(GameObject.Find ("ShovelSound").GetComponent<AudioSource>().isPlaying == true)
		{
			GameObject.Find ("ShovelSound").GetComponent<AudioSource>().Stop();
		}
		GameObject.Find("SoilParticle").GetComponent<ParticleSystem>().Stop();
		// Picker is parked at the same spot as after the fifth dig and gets no DragFinalScene, so
		// it stays out of play during watering.
		GameObject.Find("Picker").transform.position = new Vector2 (6.513986f,1.771974f);
		GameObject.Find ("WaterTimeSound").GetComponent<AudioSource>().Play();
		// The shower stops at x 3.40 here; Update later moves it on to x 5.36 once all five plants
		// are done.
		iTween.MoveTo(GameObject.Find("Shower"),iTween.Hash("position",new Vector3(3.403313f,0.8025933f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType", iTween.LoopType.none,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Called by name from the seed button. The flag is cleared at once so extra
	/// taps do nothing while a sow runs. It is set again by EnableSeedBtn when the pack has moved
	/// to the next hole, after the 3 s delay and the 0.8 s move.
	/// </summary>
	void SeedBtn()
	{
		if(GameManager.Instance.b_EnableSeedBtn == true)
		{
			GameManager.Instance.b_EnableSeedBtn = false ;
			// The count is raised before ScaleSeeds and StopSeedParticle read it, so the first tap
			// gives 1 and selects S1 and the first pack move.
			GameManager.Instance.i_SeedCount ++;
			iTween.RotateTo(GameObject.Find("SeedPack"),iTween.Hash("z",-90,"loopType",iTween.LoopType.none,"easeType",iTween.EaseType.easeOutQuad,"time",0.8f));
			GameObject.Find ("SeedPack").transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			ScaleSeeds();
			// Worked timing for one tap at t = 0: the pack tilts to z -90 over 0.8 s and the seeds
			// grow from t = 1 to t = 3. At t = 3 the return tilt starts and its onstart calls
			// StopSeedParticle. The pack then moves for 0.8 s, and the button reopens at about t =
			// 3.8.
			iTween.RotateTo(GameObject.Find("SeedPack"),iTween.Hash("z",0,"loopType",iTween.LoopType.none,"easeType",iTween.EaseType.easeOutQuad,"time",0.8f,"delay",3f,"onstart","StopSeedParticle","onStartTarget",this.gameObject));
		}
	}
	
	void StopSeedParticle()
	{
		// This stops the object named "SeedParticle", while SeedBtn plays the pack's first child.
		// These are the same object.
		GameObject.Find ("SeedParticle").GetComponent<ParticleSystem>().Stop();
		// Each count selects the next position for the pack. Counts 1 to 4 chain to EnableSeedBtn
		// when their move completes, so only one sow can be in progress at a time.
		if(GameManager.Instance.i_SeedCount == 1)
		{
			iTween.MoveTo(GameObject.Find("SeedPack"),iTween.Hash("position",new Vector3 (-1.881169f,0.37f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType", iTween.LoopType.none,"time",0.8f,"oncomplete","EnableSeedBtn","oncompletetarget",this.gameObject));
		}
		if(GameManager.Instance.i_SeedCount == 2)
		{
			iTween.MoveTo(GameObject.Find("SeedPack"),iTween.Hash("position",new Vector3 (-0.5713321f,1.47f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType", iTween.LoopType.none,"time",0.8f,"oncomplete","EnableSeedBtn","oncompletetarget",this.gameObject));
		}
		if(GameManager.Instance.i_SeedCount == 3)
		{
			iTween.MoveTo(GameObject.Find("SeedPack"),iTween.Hash("position",new Vector3 (0.8280666f,0.4f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType", iTween.LoopType.none,"time",0.8f,"oncomplete","EnableSeedBtn","oncompletetarget",this.gameObject));
		}
		if(GameManager.Instance.i_SeedCount == 4)
		{
			iTween.MoveTo(GameObject.Find("SeedPack"),iTween.Hash("position",new Vector3 (2.26f,1.51f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType", iTween.LoopType.none,"time",0.8f,"oncomplete","EnableSeedBtn","oncompletetarget",this.gameObject));
		}
		if(GameManager.Instance.i_SeedCount == 5)
		{
			// At count 5 no EnableSeedBtn callback is attached, so through this class's paths the
			// button stays locked and the count stops at 5. The pack leaves to x -5.6 and Picker
			// returns to (3.03, 1.04).
			iTween.MoveTo(GameObject.Find("SeedPack"),iTween.Hash("position",new Vector3 (-5.6f,0.7385569f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType", iTween.LoopType.none,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("position",new Vector3 (3.032275f,1.036003f,0f),"easeType",iTween.EaseType.easeOutQuad,"loopType", iTween.LoopType.none,"time",0.8f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameObject.Find ("FillSound").GetComponent<AudioSource>().Play();
			// Picker becomes draggable again, and placing Sand1Collider and the arrow at hole 1
			// starts the fill pass.
			GameObject.Find ("Picker").AddComponent<DragFinalScene>();
			GameObject.Find ("Sand1Collider").transform.position = new Vector2 (-2.82f,-0.44f);
			GameObject.Find ("HelpArrow").transform.position = new Vector2 (-2.79f,0.08f);
			GameObject.Find ("HelpArrow").AddComponent<DownArrowEffect>();
		}
	}

	/// <summary>
	/// This is reached only as the oncomplete of the pack moves for counts 1 to 4.
	/// </summary>
	void EnableSeedBtn()
	{
		GameManager.Instance.b_EnableSeedBtn = true ;
	}

	/// <summary>
	/// Grows the seed group for the count that was just raised: count 1 uses S1, up to count 5
	/// using S5. Any count outside 1 to 5 grows nothing.
	/// </summary>
	void ScaleSeeds()
	{
		if(GameManager.Instance.i_SeedCount == 1)
		{
			for(int i = 0 ; i < GameObject.Find("S1").transform.childCount ; i ++)
			{
				GameObject seed = GameObject.Find("S1").transform.GetChild(i).gameObject ;
				// Every child gets its own ScaleTo with the same 1 s delay and 2 s time, so all
				// seeds in the group grow together from t = 1 to t = 3 after the tap.
				iTween.ScaleTo(seed,iTween.Hash("scale",new Vector3(1f,1f,0f),"easeType",iTween.EaseType.linear,"time",2f,"delay",1f));
			}
		}
		else if(GameManager.Instance.i_SeedCount == 2)
		{
			for(int i = 0 ; i < GameObject.Find("S2").transform.childCount ; i ++)
			{
				GameObject seed = GameObject.Find("S2").transform.GetChild(i).gameObject ;
				iTween.ScaleTo(seed,iTween.Hash("scale",new Vector3(1f,1f,0f),"easeType",iTween.EaseType.linear,"time",2f,"delay",1f));
			}
		}
		else if(GameManager.Instance.i_SeedCount == 3)
		{
			for(int i = 0 ; i < GameObject.Find("S3").transform.childCount ; i ++)
			{
				GameObject seed = GameObject.Find("S3").transform.GetChild(i).gameObject ;
				iTween.ScaleTo(seed,iTween.Hash("scale",new Vector3(1f,1f,0f),"easeType",iTween.EaseType.linear,"time",2f,"delay",1f));
			}
		}
		else if(GameManager.Instance.i_SeedCount == 4)
		{
			for(int i = 0 ; i < GameObject.Find("S4").transform.childCount ; i ++)
			{
				GameObject seed = GameObject.Find("S4").transform.GetChild(i).gameObject ;
				iTween.ScaleTo(seed,iTween.Hash("scale",new Vector3(1f,1f,0f),"easeType",iTween.EaseType.linear,"time",2f,"delay",1f));
			}
		}
		else if(GameManager.Instance.i_SeedCount == 5)
		{
			for(int i = 0 ; i < GameObject.Find("S5").transform.childCount ; i ++)
			{
				GameObject seed = GameObject.Find("S5").transform.GetChild(i).gameObject ;
				iTween.ScaleTo(seed,iTween.Hash("scale",new Vector3(1f,1f,0f),"easeType",iTween.EaseType.linear,"time",2f,"delay",1f));
			}
		}
	}
}
