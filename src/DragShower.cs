using UnityEngine;

/// <summary>
/// The shower's drag in a garden: it sprays ShowerDrop while held, and each mound SandN it enters
/// is watered through Water(N).
/// </summary>
public abstract class DragShower : DragFinalScene
{
    protected override void Hold(bool b_Held)
    {
        if (b_Held)
            GameObject.Find("ShowerDrop").GetComponent<ParticleSystem>().Play();
        else
            GameObject.Find("ShowerDrop").GetComponent<ParticleSystem>().Stop();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        int i_Hole;
        if (other.transform.name.StartsWith("Sand") && int.TryParse(other.transform.name.Substring(4), out i_Hole))
            Water(i_Hole);
    }

    protected abstract void Water(int pHole);
}
