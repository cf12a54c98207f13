// Build index 2: the category picker: fruit, vegetable or flower.
using UnityEngine;

public static class Category
{
    public static void Build()
    {
        Scene.Camera();
        GameObject picker = Scene.Make("SelectionFirst", 0f, 0f);
        picker.AddComponent<SelectionFirst>();
        Scene.Make("FullSceneStart", 0f, 0f).AddComponent<Renderer>();
        Scene.Particles("FlowerParticle");
        Scene.Particles("PinkParticle");
        Scene.Sound("HurraySound");
        Scene.Button("FruitBtn", -3f, 0f, picker, "BtnsSelection", 1);
        Scene.Button("VegetableBtn", 0f, 0f, picker, "BtnsSelection", 2);
        Scene.Button("FlowerBtn", 3f, 0f, picker, "BtnsSelection", 3);
        Scene.Button("BackBtn", -4.8f, 2.6f, picker, "BackBtn");
    }
}
