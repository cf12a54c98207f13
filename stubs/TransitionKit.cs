// Stand-in for Prime31's TransitionKit: nothing is drawn; the next scene loads when the
// transition's time has run, and new requests are ignored while one runs.
using System.Collections;
using UnityEngine;

namespace Prime31.TransitionKit
{
    public abstract class TransitionKitDelegate
    {
        public int nextScene;
        public float duration = 0.5f;
    }

    public class RippleTransition : TransitionKitDelegate
    {
        public float amplitude;
        public float speed;
    }

    public class TriangleSlicesTransition : TransitionKitDelegate
    {
        public int divisions;
    }

    public class VerticalSlicesTransition : TransitionKitDelegate
    {
        public int divisions;
    }

    public class TransitionKit : MonoBehaviour
    {
        static TransitionKit kit;
        bool running;

        public static TransitionKit instance
        {
            get
            {
                if (kit == null)
                {
                    GameObject go = new GameObject("TransitionKit");
                    DontDestroyOnLoad(go);
                    kit = go.AddComponent<TransitionKit>();
                }
                return kit;
            }
        }

        public void transitionWithDelegate(TransitionKitDelegate transition)
        {
            if (running) return;
            running = true;
            StartCoroutine(Run(transition));
        }

        IEnumerator Run(TransitionKitDelegate transition)
        {
            yield return new WaitForSeconds(transition.duration);
            Application.LoadLevel(transition.nextScene);
            running = false;
        }
    }
}
