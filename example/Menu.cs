// Build index 0: the logo, the main menu, the exit dialog and the music.
using UnityEngine;

public static class Menu
{
    public static void Build()
    {
        Scene.Camera();
        GameObject logo = Scene.Make("LogoObject", 0f, 0f);
        logo.AddComponent<Logo>();
        Scene.Make("Kids", -2f, 1f, logo).Scaled(0f);
        Scene.Make("Fun", 0f, 1f, logo).Scaled(0f);
        Scene.Make("Studio", 2f, 1f, logo).Scaled(0f);
        Scene.Make("HatAnim", 0f, -1f, logo).Animator(1f).DefaultClip = new tk2dSpriteAnimationClip { name = "anim_hat", duration = 1f };

        // The menu waits above the view; its parts wait beyond its edges.
        GameObject menu = Scene.Make("MainMenu", 0f, 10f);
        menu.AddComponent<MainMenu>();
        Scene.Make("Title", 0.15f, 5f, menu);
        Scene.Make("FruitBasket", 8f, -0.56f, menu);
        Scene.Make("Guy", -8f, -0.34f, menu);
        Scene.Make("PlayBtn", 0f, -1.8f, menu).Scaled(0f).Box(1f);
        Scene.Particles("ParWater", 0f, -2f, menu);
        Scene.Button("RateUsBtn", 4.6f, -2.4f, menu, "RateUs", null, menu);

        GameObject music = Scene.Sound("BgSound");
        music.AddComponent<BgSoundController>();
        Scene.Sound("WelcomeSound");
        Scene.Sound("ExitSound");

        GameObject dialog = Scene.Make("ExitDialog", 0f, -10f);
        dialog.AddComponent<ExitDialog>();
        Scene.Button("YesBtn", -1f, -0.5f, dialog, "YesBtnUp", null, dialog);
        Scene.Button("NoBtn", 1f, -0.5f, dialog, "NoBtnUp", null, dialog);
    }
}
