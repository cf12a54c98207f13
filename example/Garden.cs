// What the three gardens share: the picker with the garden's script, the holes and mounds with
// their triggers, the seed pack, the seed groups, the shower, the finale and the sounds.
using UnityEngine;

public static class Garden
{
    /// <summary>The picker rests at the spot the garden scripts give back to it.</summary>
    public static void Build<TGarden, TShower>(Vector2[] holes, int seedGroups, Vector2 seedPack)
        where TGarden : MonoBehaviour where TShower : DragShower
    {
        Scene.Camera();
        GameObject picker = Scene.Make("Picker", 3.173808f, 0.6538638f).Box().Trigger();
        picker.AddComponent<TGarden>();
        picker.AddComponent<DragFinalScene>();

        // Holes and mounds start at scale 0; each step's trigger waits below the view until the
        // script places it.
        for (int i = 1; i <= holes.Length; i++)
        {
            Vector2 hole = holes[i - 1];
            Scene.Make("Dig" + i, hole.x, hole.y).Scaled(0f);
            Scene.Make("Sand" + i, hole.x, hole.y).Scaled(0f).Trigger();
            Scene.Make("Dig" + i + "Collider", 0f, -6f).Trigger();
            Scene.Make("Sand" + i + "Collider", 0f, -6f).Trigger();
        }
        Scene.Make("HelpArrow", -4.4f, -0.55f);

        GameObject pack = Scene.Button("SeedPack", seedPack.x, seedPack.y, picker, "SeedBtn");
        Scene.Particles("SeedParticle", 0f, -0.3f, pack);
        for (int i = 1; i <= seedGroups; i++)
        {
            GameObject seeds = Scene.Make("S" + i, holes[(i - 1) % holes.Length].x, holes[(i - 1) % holes.Length].y);
            for (int j = 0; j < 3; j++) Scene.Make("Seed", -0.1f + 0.1f * j, 0f, seeds).Scaled(0f);
        }

        GameObject shower = Scene.Make("Shower", 7f, 0.8025933f).Box().Trigger();
        shower.AddComponent<TShower>();
        Scene.Particles("ShowerDrop", -0.3f, -0.3f, shower);

        Scene.Make("FinalSceneBtn", 0f, -6f);
        Scene.Make("Character", -8f, 0f);
        Scene.Fireworks("Fireworks1");
        Scene.Fireworks("Fireworks2");
        Scene.Fireworks("Fireworks3");
        Scene.Particles("SoilParticle");
        foreach (string sound in new[] { "ShovelSound", "TapToSeed", "TreeSound", "FillSound", "WaterTimeSound", "StarFirst", "StarSecond", "StarThird", "GoodJob" })
            Scene.Sound(sound);
    }
}
