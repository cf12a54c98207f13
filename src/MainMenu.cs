/*
 * Runs the main menu's entry. Start clears the exit-dialog flag and, on the first visit, sets
 * b_IsFirstTime and plays the logo intro, which later calls StartMenuObjects; on later visits it
 * puts the menu at the origin and calls StartMenuObjects directly. StartMenuObjects starts the
 * music, then chains iTween callbacks by name that bring in Title, FruitBasket, Guy and the Play
 * button, ending in AddBtn, which makes Play clickable. BtnPlay then runs a ripple transition to
 * scene 1 unless the exit dialog is active.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameManager.Instance.b_ExitDialogEnabled = false;
        // The flag is set on the first pass, so later calls of Start skip the logo for as long as
        // it stays set.
        if (!GameManager.Instance.b_IsFirstTime)
        {
            GameManager.Instance.b_IsFirstTime = true;
            GameObject.Find("LogoObject").GetComponent<Logo>().StartLogo();
        }
        else
        {

            GameObject.Find("MainMenu").transform.position = new Vector2(0f, 0f);
            StartMenuObjects();
        }


        //hide Rate button
        GameObject.Find("RateUsBtn").transform.localScale = new Vector2(0f, 0.0f);
	}
    public void StartMenuObjects()
    {
        // Checking isPlaying keeps a return to the menu from restarting the music and the welcome
        // clip.
        if (!GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("BgSound").GetComponent<AudioSource>().Play();
            GameObject.Find("WelcomeSound").GetComponent<AudioSource>().Play();
        }
        
        iTween.MoveTo(GameObject.Find("Title"), iTween.Hash("position", new Vector3(0.1472895f,1.448174f, 0f), "easeType", iTween.EaseType.easeOutElastic, "time", 1.0f, "oncomplete", "MoveFruitIn", "oncompletetarget", gameObject));
    }
    void MoveFruitIn()
    {
        iTween.MoveTo(GameObject.Find("FruitBasket"), iTween.Hash("position", new Vector3(3.213571f, -0.5593994f, 0f), "easeType", iTween.EaseType.easeInOutQuad, "time", .8f, "oncomplete", "MoveGuyIn", "oncompletetarget", gameObject));
    }
    void MoveGuyIn()
    {
        iTween.MoveTo(GameObject.Find("Guy"), iTween.Hash("position", new Vector3(-2.627122f, -0.3382562f, 0f), "easeType", iTween.EaseType.easeInOutQuad, "time", .8f, "oncomplete", "PlayScale", "oncompletetarget", gameObject));
    }
    void PlayScale()
    {
        iTween.ScaleTo(GameObject.Find("PlayBtn"), iTween.Hash("scale", new Vector3(1f,1f,0f), "easeType", iTween.EaseType.easeOutElastic, "time", 1.0f, "oncomplete", "AddBtn", "oncompletetarget", gameObject));
    }
    void AddBtn()
    {
        //Add Bubble Particle
        GameObject.Find("ParWater").GetComponent<Renderer>().sortingOrder = 10;
        GameObject.Find("ParWater").GetComponent<ParticleSystem>().Play();
        //Init Play Btn
        GameObject.Find("PlayBtn").AddComponent<tk2dButton>();
        GameObject.Find("PlayBtn").GetComponent<tk2dButton>().viewCamera = tk2dCamera.Instance.GetComponent<Camera>();
        GameObject.Find("PlayBtn").GetComponent<tk2dButton>().targetObject = GameObject.Find("MainMenu");
        // On release the button calls BtnPlay on MainMenu by this name, and it is only added once
        // the intro chain reaches AddBtn.
        GameObject.Find("PlayBtn").GetComponent<tk2dButton>().ActionUp = "BtnPlay";

    }
    void BtnPlay()
    {
        if(!GameManager.Instance.b_ExitDialogEnabled)
        {
            // nextScene 1 is the build index loaded after the ripple.
            Prime31.TransitionKit.RippleTransition transition = new Prime31.TransitionKit.RippleTransition
                {
                    nextScene = 1,
                    duration = 1f,
                    amplitude = 1500f,
                    speed = 20f
                };
            Prime31.TransitionKit.TransitionKit.instance.transitionWithDelegate( transition );
        }
        
    }
    void BtnFun()
    {
        if (!GameManager.Instance.b_ExitDialogEnabled)
        {
        }
    }

    void RateUs()
    {
        TsAdsManager.RateUs();
        
    }
    
}
