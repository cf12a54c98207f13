/*
 * Runs a two-stage cleanup mini-game scene, with all progress kept in flags on the shared
 * GameManager singleton. Start clears those flags and sends five bugs along named iTween paths.
 * DestroyInsects marks each tapped bug as gone, and Update polls the flags every frame: once all
 * five bugs are gone it brings in the dustbin and makes seven garbage pieces draggable.
 * DustbinObject animates a piece into the bin, and on completion calls EnableGarbageBool to set
 * that piece's flag. When all seven flags are set, Update swaps the dustbin for the machine and
 * then reveals the Next button after a delay.
 */
using UnityEngine;
using Prime31.TransitionKit;

public class CleanupScene : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		//reset
		GameManager.Instance.b_IsFirstBug = false;
		GameManager.Instance.b_IsSecondBug = false;
		GameManager.Instance.b_IsThirdBug = false;
		GameManager.Instance.b_IsFourthBug = false;
		GameManager.Instance.b_IsFifthBug = false;
		GameManager.Instance.f_MachineValue = 0;
		GameManager.Instance.b_AllBugs = false;
		
		GameManager.Instance.b_IsGarbageOne = false;
		GameManager.Instance.b_IsGarbageTwo = false;
		GameManager.Instance.b_IsGarbageThree = false;
		GameManager.Instance.b_IsGarbageFour = false;
		GameManager.Instance.b_IsGarbageFive = false;
		GameManager.Instance.b_IsGarbageSix = false;
		GameManager.Instance.b_IsGarbageSeven = false;
		GameManager.Instance.b_AllGarbage = false;
		
		GameManager.Instance.b_EnableFwdBtn = false;
		
		// Each bug moves back and forth along its named path; at 30 seconds Bug5 covers its path
		// more than twice as fast as the others at 70.
		iTween.MoveTo(GameObject.Find("Bug1"),iTween.Hash("path",iTweenPath.GetPath("BeePath"),"time",70f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("Bug2"),iTween.Hash("path",iTweenPath.GetPath("SnailPath"),"time",70f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("Bug3"),iTween.Hash("path",iTweenPath.GetPath("SnakePath"),"time",70f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("Bug4"),iTween.Hash("path",iTweenPath.GetPath("FlyPath"),"time",70f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("Bug5"),iTween.Hash("path",iTweenPath.GetPath("SpiderPath"),"time",30f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		
		// Sorting orders 10 and 11 keep both particle effects drawn above the dropped garbage,
		// which DustbinObject sets to order 8.
		GameObject.Find("StarParticle").GetComponent<Renderer>().sortingOrder = 10;
		GameObject.Find("GlassParticle").GetComponent<Renderer>().sortingOrder = 11;
	}
	
	/// <summary>
	/// pID picks Bug1 to Bug5, and any other value does nothing. Removing the iTween stops the path
	/// loop and removing the tk2dButton stops further taps, while scaling to zero over 1 second
	/// hides the bug without destroying it.
	/// </summary>
	void DestroyInsects(int pID)
	{
		if(pID == 1)
		{
			GameManager.Instance.b_IsFirstBug = true;
			GameObject.Find("BugSound").GetComponent<AudioSource>().Play();
			Destroy(GameObject.Find("Bug1").GetComponent<iTween>());
			Destroy(GameObject.Find("Bug1").GetComponent<tk2dButton>());
			iTween.ScaleTo(GameObject.Find("Bug1"),new Vector3(0,0,0),1);
			
			
		}
		else if(pID == 2)
		{
			GameManager.Instance.b_IsSecondBug = true;
			GameObject.Find("BugSound").GetComponent<AudioSource>().Play();
			Destroy(GameObject.Find("Bug2").GetComponent<iTween>());
			Destroy(GameObject.Find("Bug2").GetComponent<tk2dButton>());
			iTween.ScaleTo(GameObject.Find("Bug2"),new Vector3(0,0,0),1);
		}
		else if(pID == 3)
		{
			GameManager.Instance.b_IsThirdBug = true;
			GameObject.Find("BugSound").GetComponent<AudioSource>().Play();
			Destroy(GameObject.Find("Bug3").GetComponent<iTween>());
			Destroy(GameObject.Find("Bug3").GetComponent<tk2dButton>());
			iTween.ScaleTo(GameObject.Find("Bug3"),new Vector3(0,0,0),1);
		}
		else if(pID == 4)
		{
			GameManager.Instance.b_IsFourthBug = true;
			GameObject.Find("BugSound").GetComponent<AudioSource>().Play();
			Destroy(GameObject.Find("Bug4").GetComponent<iTween>());
			Destroy(GameObject.Find("Bug4").GetComponent<tk2dButton>());
			iTween.ScaleTo(GameObject.Find("Bug4"),new Vector3(0,0,0),1);
		}
		else if(pID == 5)
		{
			GameManager.Instance.b_IsFifthBug = true;
			GameObject.Find("BugSound").GetComponent<AudioSource>().Play();
			Destroy(GameObject.Find("Bug5").GetComponent<iTween>());
			Destroy(GameObject.Find("Bug5").GetComponent<tk2dButton>());
			iTween.ScaleTo(GameObject.Find("Bug5"),new Vector3(0,0,0),1);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Setting b_AllBugs first inside the block means this celebration runs on a single frame;
		// without the latch, the sounds and AddComponent<Drag> calls would repeat every frame.
		if(!GameManager.Instance.b_AllBugs)
		{
			if(GameManager.Instance.b_IsFirstBug==true && GameManager.Instance.b_IsSecondBug == true && GameManager.Instance.b_IsThirdBug == true && GameManager.Instance.b_IsFourthBug == true && GameManager.Instance.b_IsFifthBug == true)
			{
				GameManager.Instance.b_AllBugs = true;
				GameObject.Find("DragBinSound").GetComponent<AudioSource>().Play();
				GameObject.Find("YeSound").GetComponent<AudioSource>().Play();
				GameObject.Find("StarParticle").GetComponent<ParticleSystem>().Play();
				GameObject.Find("GlassParticle").GetComponent<ParticleSystem>().Play();
				// The dustbin slides into view at x -3.23, and the garbage stage later slides it
				// back out to x -7.23.
				iTween.MoveTo(GameObject.Find("Dustbin"),new Vector2(-3.232661f,-1.745541f),0.5f);
				
				// Garbage becomes draggable only once all bugs are gone, and DustbinObject removes
				// each Drag again as its piece is dropped.
				GameObject.Find("GarbageOne").AddComponent<Drag>();
				GameObject.Find("GarbageTwo").AddComponent<Drag>();
				GameObject.Find("GarbageThree").AddComponent<Drag>();
				GameObject.Find("GarbageFour").AddComponent<Drag>();
				GameObject.Find("GarbageFive").AddComponent<Drag>();
				GameObject.Find("GarbageSix").AddComponent<Drag>();
				GameObject.Find("GarbageSeven").AddComponent<Drag>();
			}
		}
		if(!GameManager.Instance.b_AllGarbage)
		{
			// The seven flags are set by EnableGarbageBool, so this passes only after the last
			// drop animation has finished.
			if(GameManager.Instance.b_IsGarbageOne == true && GameManager.Instance.b_IsGarbageTwo == true && GameManager.Instance.b_IsGarbageThree == true && GameManager.Instance.b_IsGarbageFour == true && GameManager.Instance.b_IsGarbageFive == true && GameManager.Instance.b_IsGarbageSix == true && GameManager.Instance.b_IsGarbageSeven== true)
			{
				GameManager.Instance.b_AllGarbage = true;
				
				iTween.MoveTo(GameObject.Find("Dustbin"),new Vector2(-7.232661f,-1.745541f),0.5f);
				Destroy(GameObject.Find("Garbage"));
				Destroy(GameObject.Find("BugObj"));
				GameObject.Find("YeSound").GetComponent<AudioSource>().Play();
				GameObject.Find("StarParticle").GetComponent<ParticleSystem>().Play();
				GameObject.Find("GlassParticle").GetComponent<ParticleSystem>().Play();
				
				GameObject.Find("MowerSound").GetComponent<AudioSource>().Play();
				// Calling Play on a source that is already playing restarts it, so the check lets
				// an ongoing machine sound continue uninterrupted.
				if(!GameObject.Find("MachineSound").GetComponent<AudioSource>().isPlaying)
					GameObject.Find("MachineSound").GetComponent<AudioSource>().Play();
				
				iTween.MoveTo(GameObject.Find("Machine"),new Vector2(1.864045f,-0.06172341f),0.5f);
			}	
		}
		
		// Runs once: b_EnableFwdBtn latches, so the sound and button slide happen a single time.
		// f_MachineValue is reset to 0 in Start and climbs by the frame time while the machine
		// runs, so Next comes after 3 seconds of mowing.
		if(GameManager.Instance.b_AllGarbage)
			GameManager.Instance.f_MachineValue += Time.deltaTime;
		if(GameManager.Instance.f_MachineValue > 3.0f && !GameManager.Instance.b_EnableFwdBtn)
		{
			GameManager.Instance.b_EnableFwdBtn = true;
			GameObject.Find("GoodSound").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("BtnNext"),new Vector3(3.56f,1.31f,-1),0.5f);
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{

				Prime31.TransitionKit.TriangleSlicesTransition t = new Prime31.TransitionKit.TriangleSlicesTransition();
				// Escape steps back: scene 1 goes to scene 0, and any other scene goes to 1; for
				// example, loaded level 3 goes to 1.
				t.nextScene = Application.loadedLevel == 1 ? 0 : 1;
				// The integer Random.Range excludes its upper bound, so the transition uses 2 to 9
				// slices.
				t.divisions = Random.Range (2,10);
				TransitionKit.instance.transitionWithDelegate(t);
				TsAdsManager.InitializeAdmobInterstitial();
		}
	}
	
	/// <summary>
	/// The iTween oncomplete callback runs EnableGarbageBool on this object with pName after the
	/// 0.8 second drop. The piece therefore counts only once it reaches the point near the dustbin,
	/// not at the moment it is released.
	/// </summary>
	public void DustbinObject(string pName)
	{
		GameObject.Find(pName).GetComponent<Renderer>().sortingOrder = 8;
		iTween.MoveTo(GameObject.Find(pName),iTween.Hash("position",new Vector3(-3.082824f,-2.566179f,0),"easeType",iTween.EaseType.easeInQuad,
															"time",0.8f,"oncomplete","EnableGarbageBool","oncompleteparams",pName,"oncompletetarget",gameObject));
		GameObject.Find("DustbinSound").GetComponent<AudioSource>().Play();
		
		// Removing Drag keeps the piece from being grabbed again while it falls or once it lies in
		// the bin.
		Destroy(GameObject.Find(pName).GetComponent<Drag>());
	}
	
	/// <summary>
	/// The match is exact and case-sensitive, so a name outside GarbageOne to GarbageSeven sets no
	/// flag and the garbage stage can never finish.
	/// </summary>
	public void EnableGarbageBool(string pName)
	{
		if(pName == "GarbageOne")
			GameManager.Instance.b_IsGarbageOne = true;
		else if(pName == "GarbageTwo")
			GameManager.Instance.b_IsGarbageTwo = true;
		else if(pName == "GarbageThree")
			GameManager.Instance.b_IsGarbageThree = true;
		else if(pName == "GarbageFour")
			GameManager.Instance.b_IsGarbageFour = true;
		else if(pName == "GarbageFive")
			GameManager.Instance.b_IsGarbageFive = true;
		else if(pName == "GarbageSix")
			GameManager.Instance.b_IsGarbageSix = true;
		else if(pName == "GarbageSeven")
			GameManager.Instance.b_IsGarbageSeven = true;
	}
	/// <summary>
	/// BtnNext's tap calls it; always moves on to scene 2.
	/// </summary>
	void BtnNext()
	{
		Prime31.TransitionKit.TriangleSlicesTransition t = new Prime31.TransitionKit.TriangleSlicesTransition();
		t.nextScene = 2;
		t.divisions = Random.Range (2,10);
		TransitionKit.instance.transitionWithDelegate(t);
		TsAdsManager.InitializeAdmobInterstitial();
	}
	
	void BtnBack()
	{
		Prime31.TransitionKit.TriangleSlicesTransition t = new Prime31.TransitionKit.TriangleSlicesTransition();
		// Uses the same back rule as Escape: scene 1 goes to 0, and any other scene goes to 1.
		t.nextScene = Application.loadedLevel == 1 ? 0 : 1;
		t.divisions = Random.Range (2,10);
		TransitionKit.instance.transitionWithDelegate(t);
		TsAdsManager.InitializeAdmobInterstitial();
	}
}
