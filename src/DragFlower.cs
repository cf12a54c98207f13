/// <summary>
/// The shower in the flower garden: watering mound N sets b_FlwNDone.
/// </summary>
public class DragFlower : DragShower
{
    protected override void Water(int pHole)
    {
        if (pHole == 1)
            GameManager.Instance.b_Flw1Done = true;
        else if (pHole == 2)
            GameManager.Instance.b_Flw2Done = true;
        else if (pHole == 3)
            GameManager.Instance.b_Flw3Done = true;
    }
}
