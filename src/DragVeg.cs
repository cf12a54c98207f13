/// <summary>
/// The shower in the vegetable garden: watering mound N sets b_VegNDone.
/// </summary>
public class DragVeg : DragShower
{
    protected override void Water(int pHole)
    {
        if (pHole == 1)
            GameManager.Instance.b_Veg1Done = true;
        else if (pHole == 2)
            GameManager.Instance.b_Veg2Done = true;
        else if (pHole == 3)
            GameManager.Instance.b_Veg3Done = true;
        else if (pHole == 4)
            GameManager.Instance.b_Veg4Done = true;
        else if (pHole == 5)
            GameManager.Instance.b_Veg5Done = true;
    }
}
