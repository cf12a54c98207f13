/*
 * Bobs its GameObject up and down by starting one looping iTween move when the object starts.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
        // The target is 0.2 units below the start position, with z forced to 0. pingPong eases
        // there over 0.5 s and back, repeating forever.
        iTween.MoveTo(gameObject, iTween.Hash(
                                              "position", new Vector3(gameObject.transform.position.x, 
                                                                    gameObject.transform.position.y - 0.2f, 
                                                                    0),
                                              "easeType", iTween.EaseType.easeOutSine,
                                              "time", 0.5f,                                                             
                                              "loopType", iTween.LoopType.pingPong));
          
	}
}
