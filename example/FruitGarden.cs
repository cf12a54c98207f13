// Build index 5: the fruit garden, two holes for two trees. The seed pack waits in view, since
// nothing in the script brings it in.
using UnityEngine;

public static class FruitGarden
{
    public static void Build()
    {
        Vector2[] holes = { new Vector2(-1.74f, -0.99f), new Vector2(1.41f, -1.03f) };
        Garden.Build<FinalFrtSceneTest, DragFrt>(holes, 5, new Vector2(-3.235787f, 1.33f));
        Scene.Make("Plant1", -8f, 0.06f);
        for (int tree = 1; tree <= 2; tree++)
        {
            GameObject fruits = Scene.Make("P" + tree, holes[tree - 1].x, holes[tree - 1].y + 1.2f);
            for (int i = 0; i < 2; i++)
                Scene.Make("P" + tree + "Fruit" + (i + 1), -0.3f + 0.6f * i, 0f, fruits).Animator(1f, "anim_final_apple", "anim_final_yellow");
        }
    }
}
