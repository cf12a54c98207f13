/*
 * Drives the first selection screen. Start sets the sorting orders of the backdrop and particles.
 * A button press stores its number in GameManager, plays two particle systems and a sound, and
 * after two seconds slices to scene 3. Escape slices back to scene 1.
 */
using UnityEngine;
using System.Collections;


public class SelectionFirst : MonoBehaviour {

	/// <summary>
	/// Set on the first press, so any further press before the scene changes does nothing and only
	/// one transition is started.
	/// </summary>
	private bool BtnFlag;


	// Use this for initialization
	void Start () {
	
        GameObject.Find("FullSceneStart").GetComponent<Renderer>().sortingOrder = 10;
        // Order 11 draws both particle systems in front of the backdrop at 10.
        GameObject.Find("FlowerParticle").GetComponent<Renderer>().sortingOrder = 11;
        GameObject.Find("PinkParticle").GetComponent<Renderer>().sortingOrder = 11;

	}



    public void BtnsSelection(int pNum)
    {
        if (!BtnFlag)
        {
            BtnFlag = true;

            GameManager.Instance.i_UserSelection = pNum;

            GameObject.Find("FlowerParticle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("PinkParticle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("HurraySound").GetComponent<AudioSource>().Play();


            StartCoroutine(LoadNextLevel());
        }
        
    }

    IEnumerator LoadNextLevel()
    {
      
        // The transition starts two seconds after the press, so the effects started in
        // BtnsSelection play first.
        yield return new WaitForSeconds(2f);
        // The int overload of Random.Range excludes the upper bound, so divisions is 3 to 19.
        Prime31.TransitionKit.VerticalSlicesTransition transition = new Prime31.TransitionKit.VerticalSlicesTransition()
        {
            nextScene = 3,
            divisions = Random.Range(3, 20)
        };
        Prime31.TransitionKit.TransitionKit.instance.transitionWithDelegate(transition);
       
    }

    void BackBtn()
    {
        Prime31.TransitionKit.VerticalSlicesTransition transition = new Prime31.TransitionKit.VerticalSlicesTransition()
        {
            nextScene = 1,
            divisions = Random.Range(3, 20)
        };
        Prime31.TransitionKit.TransitionKit.instance.transitionWithDelegate(transition);
    }


    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so a held key builds one
        // transition.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Prime31.TransitionKit.VerticalSlicesTransition transition = new Prime31.TransitionKit.VerticalSlicesTransition()
            {
                nextScene = 1,
                divisions = Random.Range(3, 20)
            };
            Prime31.TransitionKit.TransitionKit.instance.transitionWithDelegate(transition);
        }
    }

}
