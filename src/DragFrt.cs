/// <summary>
/// The shower in the fruit garden: watering mound N sets b_TreeNDone.
/// </summary>
public class DragFrt : DragShower
{
    protected override void Water(int pHole)
    {
        if (pHole == 1)
            GameManager.Instance.b_Tree1Done = true;
        else if (pHole == 2)
            GameManager.Instance.b_Tree2Done = true;
    }
}
