// What the scenes are made of: the host's shorthand for the objects each scene builder places.
using UnityEngine;

public static class Scene
{
    public static GameObject Make(string name, float x, float y, GameObject parent = null, float z = 0f)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    public static GameObject Scaled(this GameObject go, float scale)
    {
        go.transform.localScale = new Vector3(scale, scale, scale);
        return go;
    }

    public static void Camera()
    {
        GameObject camera = Make("Main Camera", 0f, 0f, null, -10f);
        camera.AddComponent<Camera>();
        camera.AddComponent<tk2dCamera>();
    }

    public static GameObject Sound(string name)
    {
        GameObject go = Make(name, 0f, 0f);
        go.AddComponent<AudioSource>();
        return go;
    }

    public static GameObject Particles(string name, float x = 0f, float y = 0f, GameObject parent = null)
    {
        GameObject go = Make(name, x, y, parent);
        go.AddComponent<Renderer>();
        go.AddComponent<ParticleSystem>();
        return go;
    }

    public static GameObject Fireworks(string name)
    {
        GameObject go = Make(name, 0f, 1.5f);
        go.AddComponent<Renderer>();
        go.AddComponent<ParticleEmitter>();
        return go;
    }

    /// <summary>A pressable box about 0.5 wide, so neighbours do not overlap.</summary>
    public static GameObject Box(this GameObject go, float size = 0.5f)
    {
        go.AddComponent<BoxCollider>().size = new Vector3(size, size, 0f);
        return go;
    }

    public static GameObject Trigger(this GameObject go, float size = 0.5f)
    {
        go.AddComponent<Collider2D>().size = new Vector2(size, size);
        return go;
    }

    public static GameObject Button(string name, float x, float y, GameObject target, string action, object argument = null, GameObject parent = null, float z = -1f)
    {
        GameObject go = Make(name, x, y, parent, z).Box();
        tk2dButton button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.ActionUp = action;
        button.argument = argument;
        return go;
    }

    public static tk2dSpriteAnimator Animator(this GameObject go, float seconds, params string[] clips)
    {
        tk2dSpriteAnimator animator = go.AddComponent<tk2dSpriteAnimator>();
        foreach (string clip in clips) animator.Library.Add(new tk2dSpriteAnimationClip { name = clip, duration = seconds });
        return animator;
    }
}
