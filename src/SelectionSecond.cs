/*
 * Sets up the second selection screen from the first choice in GameManager.i_UserSelection. Start
 * swaps the three button sprites to the fruit, vegetable or flower set. The buttons then fly in
 * one after another through chained iTween oncomplete callbacks. When the last one lands, a
 * matching sound plays and each button gets a ScaleBtnEffect. A press stores its number in
 * i_UserSelectionSub and ripples to scene 5, 4 or 6 by category. Escape ripples back to scene 2.
 */
using UnityEngine;

public class SelectionSecond : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // A value other than 1, 2 or 3 leaves the buttons with the sprites set in the scene, but
        // the fly-in still runs.
        if (GameManager.Instance.i_UserSelection == 1)
        {
            // Each name is looked up in the button's own sprite collection, so the three names in
            // each branch have to be in that collection.
            GameObject.Find("FirstBtn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("FirstBtn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Fruit1"));
            GameObject.Find("SecondBtn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("SecondBtn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Fruit2"));
            GameObject.Find("ThirdBtn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ThirdBtn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Fruit3"));
        }

        else if (GameManager.Instance.i_UserSelection == 2)
        {
            GameObject.Find("FirstBtn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("FirstBtn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Vegetable1"));
            GameObject.Find("SecondBtn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("SecondBtn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Vegetable2"));
            GameObject.Find("ThirdBtn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ThirdBtn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Vegetable3"));
        }

        else if (GameManager.Instance.i_UserSelection == 3)
        {
            GameObject.Find("FirstBtn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("FirstBtn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("flowers1"));
            GameObject.Find("SecondBtn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("SecondBtn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("flowers2"));
            GameObject.Find("ThirdBtn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ThirdBtn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("flowers3"));
        }

        // Starts the chain. Each MoveTo's oncomplete calls the next Show method on this object, so
        // the buttons arrive in turn, 0.8 s apart.
        ShowFirstBtns();

	}

    public void ShowFirstBtns()
    {
        // oncompletetarget is this GameObject because the callback methods are defined here, not
        // on the moving button.
        iTween.MoveTo(GameObject.Find("FirstBtn"), iTween.Hash("position", new Vector3(-2.539746f, 0.6995714f, 0), "easeType", iTween.EaseType.easeInOutQuad, "time", 0.8f, "oncomplete", "ShowSecondBtns", "oncompletetarget", gameObject));
        // 1440 degrees is four full turns. It uses the same 0.8 s and easing as the move, so the
        // spin ends as the button lands.
        iTween.RotateTo(GameObject.Find("FirstBtn"), iTween.Hash("z", 1440, "loopType", iTween.LoopType.none, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.8f));
    }

    public void ShowSecondBtns()
    {
        iTween.MoveTo(GameObject.Find("SecondBtn"), iTween.Hash("position", new Vector3(2.689306f, 0.6368909f, 0), "easeType", iTween.EaseType.easeInOutQuad, "time", 0.8f, "oncomplete", "ShowThirdBtns", "oncompletetarget", gameObject));
        iTween.RotateTo(GameObject.Find("SecondBtn"), iTween.Hash("z", 1440, "loopType", iTween.LoopType.none, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.8f));
    }
    
    public void ShowThirdBtns()
    {
        // The third button's oncomplete calls AddBtnEffect instead of another Show method. This
        // ends the chain about 2.4 s after Start.
        iTween.MoveTo(GameObject.Find("ThirdBtn"), iTween.Hash("position", new Vector3(0.2737444f, -0.9276919f, 0), "easeType", iTween.EaseType.easeInOutQuad, "time", 0.8f, "oncomplete", "AddBtnEffect", "oncompletetarget", gameObject));
        iTween.RotateTo(GameObject.Find("ThirdBtn"), iTween.Hash("z", 1440, "loopType", iTween.LoopType.none, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.8f));

    }

    public void AddBtnEffect()
    {

        // Plays the sound for the category; any other value plays nothing but still adds the
        // effects below.
        switch (GameManager.Instance.i_UserSelection)
        {

            case 1:
                GameObject.Find("PickFruits").GetComponent<AudioSource>().Play();
                break;
            case 2:
                GameObject.Find("PickVeg").GetComponent<AudioSource>().Play();
                break;
            case 3:
                GameObject.Find("PickFlower").GetComponent<AudioSource>().Play();
                break;

        }


        // These are added only after the third move completes, so no button gets one while it is
        // still flying in.
        GameObject.Find("FirstBtn").AddComponent<ScaleBtnEffect>();
        GameObject.Find("SecondBtn").AddComponent<ScaleBtnEffect>();
        GameObject.Find("ThirdBtn").AddComponent<ScaleBtnEffect>();

        
    }
    /// <summary>
    /// The pressed number is stored only when i_UserSelection is 1, 2 or 3; for any other value the
    /// press is ignored. The categories map to scenes as 1 to 5, 2 to 4 and 3 to 6.
    /// </summary>
    public void BtnsSelection(int pNum)
    {
        switch (GameManager.Instance.i_UserSelection)
        {
            case 1:
                GameManager.Instance.i_UserSelectionSub = pNum;

                // All three ripples share duration 1 s, amplitude 1500 and speed 20; only
                // nextScene differs.
                Prime31.TransitionKit.RippleTransition transition1 = new Prime31.TransitionKit.RippleTransition()
                {
                    nextScene = 5,
                    duration = 1f,
                    amplitude = 1500f,
                    speed = 20f
                };
                Prime31.TransitionKit.TransitionKit.instance.transitionWithDelegate(transition1);    


                break;

            case 2:
                GameManager.Instance.i_UserSelectionSub = pNum;

                Prime31.TransitionKit.RippleTransition transition2 = new Prime31.TransitionKit.RippleTransition()
                {
                    nextScene = 4,
                    duration = 1f,
                    amplitude = 1500f,
                    speed = 20f
                };
                Prime31.TransitionKit.TransitionKit.instance.transitionWithDelegate(transition2);    


                break;

            case 3:
                GameManager.Instance.i_UserSelectionSub = pNum;

                Prime31.TransitionKit.RippleTransition transition3 = new Prime31.TransitionKit.RippleTransition()
                {
                    nextScene = 6,
                    duration = 1f,
                    amplitude = 1500f,
                    speed = 20f
                };
                Prime31.TransitionKit.TransitionKit.instance.transitionWithDelegate(transition3);    


                break;
        }
    }

    void BackBtn()
    {
        Prime31.TransitionKit.RippleTransition transition = new Prime31.TransitionKit.RippleTransition()
        {
            nextScene = 2,
            duration = 1f,
            amplitude = 1500f,
            speed = 20f
        };
        Prime31.TransitionKit.TransitionKit.instance.transitionWithDelegate(transition);    

    }

    void Update()
    {

        // The Escape key builds the same ripple back to scene 2 as BackBtn.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Prime31.TransitionKit.RippleTransition transition = new Prime31.TransitionKit.RippleTransition()
            {
                nextScene = 2,
                duration = 1f,
                amplitude = 1500f,
                speed = 20f
            };
            Prime31.TransitionKit.TransitionKit.instance.transitionWithDelegate(transition);    

        }

    }

}
