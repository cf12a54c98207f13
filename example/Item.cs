// Build index 3: the item picker: three buttons that wait off screen for the chosen category.
using UnityEngine;

public static class Item
{
    public static void Build()
    {
        Scene.Camera();
        GameObject picker = Scene.Make("SelectionSecond", 0f, 0f);
        picker.AddComponent<SelectionSecond>();
        string[] names = { "FirstBtn", "SecondBtn", "ThirdBtn" };
        float[] x = { -8f, 8f, 0.27f }, y = { 0.7f, 0.64f, -5f };
        for (int i = 0; i < 3; i++)
        {
            tk2dSprite sprite = Scene.Button(names[i], x[i], y[i], picker, "BtnsSelection", i + 1).AddComponent<tk2dSprite>();
            sprite.Collection.spriteNames.AddRange(new[] { "Fruit1", "Fruit2", "Fruit3", "Vegetable1", "Vegetable2", "Vegetable3", "flowers1", "flowers2", "flowers3" });
        }
        Scene.Sound("PickFruits");
        Scene.Sound("PickVeg");
        Scene.Sound("PickFlower");
        Scene.Button("BackBtn", -4.8f, 2.6f, picker, "BackBtn");
    }
}
