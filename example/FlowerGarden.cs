// Build index 6: the flower garden, three holes. Its first trigger starts at the first hole, since
// the script does not place it.
using UnityEngine;

public static class FlowerGarden
{
    public static void Build()
    {
        Vector2[] holes = { new Vector2(-2.111455f, -1.091341f), new Vector2(-0.13f, -0.57f), new Vector2(1.93f, -1.05f) };
        Garden.Build<FinalSceneTest, DragFlower>(holes, 3, new Vector2(-7f, 0.7385569f));
        GameObject.Find("Dig1Collider").transform.position = holes[0];
    }
}
