/*
 * Slides this dialog to the origin when Escape is pressed, and back down to y = -10 when No is
 * pressed, each time with an iTween move guarded by GameManager's b_ExitDialogEnabled flag. Yes
 * sets that flag, plays the ExitSound source and quits after five seconds, so once Yes is pressed
 * neither Escape nor No moves the dialog again.
 */
using UnityEngine;
using System.Collections;

public class ExitDialog : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}

    //Hide the dialog
    void NoBtnUp()
    {
        if (!GameManager.Instance.b_ExitDialogEnabled)
        {
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0.0f,-10f,0f), "easeType", iTween.EaseType.easeInOutElastic, "time", 1.0f , "oncomplete", "ShowTitle", "oncompletetarget", gameObject));
        }
    }

    //Yes Active
    void YesBtnUp()
    {
        GameManager.Instance.b_ExitDialogEnabled = true;
        GameObject.Find("ExitSound").GetComponent<AudioSource>().Play();
        StartCoroutine(ExitGame());
    }
 
    
    
    // Update is called once per frame
    void Update () 
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {   
            if(!GameManager.Instance.b_ExitDialogEnabled)
            {
                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0.0f, 0f, 0f), "easeType", iTween.EaseType.easeInOutElastic, "time", 1.0f, "oncomplete", "ShowTitle", "oncompletetarget", gameObject));
            }
              
        }
		
	}
    
    IEnumerator ExitGame()
    {
        yield return new WaitForSeconds(5f);
        Application.Quit();
    }
}
