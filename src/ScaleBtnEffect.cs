using UnityEngine;

/// <summary>
/// Like ArrowEffect: pulses the button's scale gently up and back forever.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour
{
	void Start () {

        iTween.ScaleTo(gameObject, iTween.Hash(
                                                "scale", new Vector3(1.05f, 1.05f, 1f),
                                                "loopType", iTween.LoopType.pingPong,
                                                "time", 0.6f,
                                                "easeType", iTween.EaseType.linear));
	}
}
