/*
 * Keeps a single BgSoundController across scene loads: the first Awake claims the static instance,
 * and any later copy destroys its own GameObject before it persists.
 */
using UnityEngine;


public class BgSoundController : MonoBehaviour 
{

     static BgSoundController instance = null;

     public static BgSoundController Instance
     {
         get
         {
             return instance;
         }
     }

	void Awake () 
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;

        }
		DontDestroyOnLoad (this.gameObject);
        Debug.Log("ON AWAKE SOUND CONTROLER");
	}

 
}
