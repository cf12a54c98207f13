// Build index 1: the yard, with five bugs on their paths, seven pieces of litter, the bin and
// the mower.
using UnityEngine;

public static class Yard
{
    static readonly string[] Paths = { "BeePath", "SnailPath", "SnakePath", "FlyPath", "SpiderPath" };
    static readonly string[] Litter = { "GarbageOne", "GarbageTwo", "GarbageThree", "GarbageFour", "GarbageFive", "GarbageSix", "GarbageSeven" };

    public static void Build()
    {
        Scene.Camera();
        GameObject yard = Scene.Make("CleanUpScene", 0f, 0f);
        yard.AddComponent<CleanupScene>();

        // Each bug starts at its path's first node, above the litter.
        float[] rows = { 2f, 1.3f, 0.6f, -0.1f, -0.8f };
        GameObject bugs = Scene.Make("BugObj", 0f, 0f);
        for (int i = 0; i < 5; i++)
        {
            iTweenPath path = Scene.Make(Paths[i], 0f, 0f).AddComponent<iTweenPath>();
            path.pathName = Paths[i];
            path.nodes.AddRange(new[] { new Vector3(-4.5f + i, rows[i], -0.5f), new Vector3(0f, rows[i] + 0.3f, -0.5f), new Vector3(4.5f - i, rows[i], -0.5f) });
            Scene.Button("Bug" + (i + 1), -4.5f + i, rows[i], yard, "DestroyInsects", i + 1, bugs, -0.5f);
        }

        GameObject garbage = Scene.Make("Garbage", 0f, 0f);
        for (int i = 0; i < 7; i++)
            Scene.Make(Litter[i], -1.5f + i, i % 2 == 0 ? -2.2f : -1.2f, garbage).Box().AddComponent<tk2dSprite>();

        Scene.Make("Dustbin", -7.23f, -1.75f);
        Scene.Make("Machine", 8f, -0.06f);
        Scene.Button("BtnNext", 7f, 1.31f, yard, "BtnNext");
        Scene.Button("BtnBack", -4.8f, 2.6f, yard, "BtnBack");
        foreach (string sound in new[] { "BugSound", "DragBinSound", "YeSound", "DustbinSound", "MowerSound", "MachineSound", "GoodSound" })
            Scene.Sound(sound);
        Scene.Particles("StarParticle");
        Scene.Particles("GlassParticle");
    }
}
