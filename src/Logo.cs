/*
 * Plays the intro as a chain. StartLogo scales Kids, Fun and Studio to full size one after
 * another, and each iTween oncomplete names the next method on this object; the chain then plays
 * the HatAnim sprite animation. When that animation completes, MainMenu slides to the origin and
 * its StartMenuObjects begins the menu sequence. The oncomplete strings must match these method
 * names.
 */
using UnityEngine;

public class Logo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
    public void StartLogo()
    {
        iTween.ScaleTo(GameObject.Find("Kids"), iTween.Hash("x", 1f, "y", 1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "ScaleFun", "oncompletetarget", gameObject));
    }
    void ScaleFun()
    {
        iTween.ScaleTo(GameObject.Find("Fun"), iTween.Hash("x", 1f, "y", 1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "ScaleStudio", "oncompletetarget", gameObject)); 
    }
    void ScaleStudio()
    {
        iTween.ScaleTo(GameObject.Find("Studio"), iTween.Hash("x", 1f, "y", 1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "AnimHat", "oncompletetarget", gameObject)); 
    }
    void AnimHat()
    {
        GameObject.Find("HatAnim").GetComponent<tk2dSpriteAnimator>().Play();
        // Assignment replaces any handler already set on this animator rather than adding to it.
        GameObject.Find("HatAnim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = LoadNextObject;
    }
    void LoadNextObject(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        iTween.MoveTo(GameObject.Find("MainMenu"), iTween.Hash("position",new Vector3(0.0f,0f,0f), "easeType", iTween.EaseType.linear, "time",1.0f, "oncomplete","StartMenu" ,"oncompletetarget", gameObject));
    }
    void StartMenu()
    {
        GameObject.Find("MainMenu").GetComponent<MainMenu>().StartMenuObjects();

    }
}
