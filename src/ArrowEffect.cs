using UnityEngine;

/// <summary>
/// Pulses the x scale toward 0.98 and back forever, so the arrow seems to breathe.
/// </summary>
public class ArrowEffect : MonoBehaviour 
{
    // Use this for initialization
	void Start () {

        iTween.ScaleTo(gameObject, iTween.Hash(
                                                "x", 0.98,             
                                                "loopType", iTween.LoopType.pingPong,
                                                "speed", 0.10f,
                                                "easeType", iTween.EaseType.linear));
     
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
