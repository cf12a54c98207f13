// Stand-in for 2D Toolkit: sprites, buttons, the camera and the sprite animator, with only the
// members the game's scripts call and the fields a scene sets.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>The sprite names a scene gives; an id is a name's place in the list.</summary>
public class tk2dSpriteCollectionData
{
    public List<string> spriteNames = new List<string>();
    public int GetSpriteIdByName(string name) { return spriteNames.IndexOf(name); }
}

[RequireComponent(typeof(Renderer))]
public class tk2dSprite : MonoBehaviour
{
    public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
    public int spriteId;

    /// <summary>The order of its object's renderer.</summary>
    public int SortingOrder
    {
        get { return GetComponent<Renderer>().sortingOrder; }
        set { GetComponent<Renderer>().sortingOrder = value; }
    }

    public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
}

/// <summary>A tap sends ActionUp to targetObject, with the scene's argument where it gives one.</summary>
public class tk2dButton : MonoBehaviour
{
    public Camera viewCamera;
    public GameObject targetObject;
    public string ActionUp;
    public object argument;

    void OnMouseUp()
    {
        if (targetObject != null) targetObject.SendMessage(ActionUp, argument);
    }
}

public class tk2dCamera : MonoBehaviour
{
    public static tk2dCamera Instance { get; private set; }
    void Awake() { Instance = this; }
}

public class tk2dSpriteAnimationClip
{
    public string name;
    public float duration;
}

/// <summary>Plays a clip for its duration, then calls AnimationCompleted.</summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
    public List<tk2dSpriteAnimationClip> Library = new List<tk2dSpriteAnimationClip>();
    public tk2dSpriteAnimationClip DefaultClip;
    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
    public tk2dSpriteAnimationClip CurrentClip { get; private set; }
    float left;

    public void Play() { Play(DefaultClip); }

    public void Play(string name)
    {
        tk2dSpriteAnimationClip clip = Library.Find(c => c.name == name);
        if (clip == null) Debug.Log("no clip " + name + " on " + this.name);
        else Play(clip);
    }

    void Play(tk2dSpriteAnimationClip clip)
    {
        CurrentClip = clip;
        left = clip.duration;
        Engine.Print("clip " + clip.name + " on " + name);
    }

    void Update()
    {
        if (CurrentClip == null) return;
        left -= Time.deltaTime;
        if (left > 0f) return;
        tk2dSpriteAnimationClip done = CurrentClip;
        CurrentClip = null;
        if (AnimationCompleted != null) AnimationCompleted(this, done);
    }
}
