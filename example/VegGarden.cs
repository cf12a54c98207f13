// Build index 4: the vegetable garden, five holes, and five plants that grow the chosen vegetable.
using UnityEngine;

public static class VegGarden
{
    public static void Build()
    {
        Vector2[] holes = { new Vector2(-2.82f, -0.44f), new Vector2(-1.53f, -1.45f), new Vector2(-0.16f, -0.35f), new Vector2(1.21f, -1.41f), new Vector2(2.64f, -0.55f) };
        Garden.Build<FinalVegSceneTest, DragVeg>(holes, 5, new Vector2(-7f, 1.33f));
        for (int i = 1; i <= 5; i++)
            Scene.Make("Plant" + i, holes[i - 1].x, holes[i - 1].y + 0.4f).Animator(1f, "anim_r_carrot", "anim_l_carrot", "anim_r_sljm", "anim_l_sljm", "anim_gb");
    }
}
