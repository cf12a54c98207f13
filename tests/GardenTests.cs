/*
 * Plays each garden from the start menu with typed taps, drags and waits, then checks positions,
 * scales, printed lines and the game manager's state. Enter clears the yard and picks a category
 * and item. Grow then digs each hole, sows, fills the holes and waters them, with a wait after
 * each step. AssertFinale checks the closing scene. The printed lines build up across all of a
 * test's steps, and the vegetable and fruit tests reload their scene through Revisit to grow and
 * finish a second time in one run.
 */
using UnityEngine;
using Xunit;

public class GardenTests : Play
{
    /// <summary>From the start to the garden of the category and item picked.</summary>
    void Enter(string category, string item)
    {
        ClearYard();
        Do("tap " + category, "wait 6", "tap " + item, "wait 2");
    }

    /// <summary>Digs, sows, fills and waters, as the arrow shows.</summary>
    void Grow(int holes, int sows)
    {
        for (int i = 1; i <= holes; i++) Do("drag Picker Dig" + i + "Collider", "wait 3.5");
        for (int i = 1; i <= sows; i++) Do("tap SeedPack", "wait 4");
        for (int i = 1; i <= holes; i++) Do("drag Picker Sand" + i + "Collider", "wait 3.5");
        Do("wait 1");
        for (int i = 1; i <= holes; i++) Do("drag Shower Sand" + i);
    }

    /// <summary>Enters the same garden again in the same run.</summary>
    void Revisit(int level)
    {
        // Without this clear, AssertFinale's IndexOf would find the first pass's "sound
        // StarThird", and the four lines it checks would come from the earlier finale.
        lines.Clear();
        Application.LoadLevel(level);
        Do("wait 2");
    }

    void AssertFinale()
    {
        Assert.Null(GameObject.Find("Shower").GetComponent<DragShower>());
        Do("wait 7");
        Assert.Equal(5.360407f, At("Shower").x, 3);
        Assert.Equal(0f, At("FinalSceneBtn").y, 3);
        Assert.Equal(-7f, At("Character").x, 3);
        // Taking four lines from the first "sound StarThird" checks their exact order, and that
        // nothing else was printed between them.
        Assert.Equal(new[] { "sound StarThird", "emit Fireworks3", "sound GoodJob", "ad Chartboost interstitial Default" }, lines.GetRange(lines.IndexOf("sound StarThird"), 4));
        Assert.Contains("emit Fireworks1", lines);
        Assert.Contains("emit Fireworks2", lines);
    }

    [Fact]
    public void VegetableGardenGrowsCarrots()
    {
        Enter("VegetableBtn", "SecondBtn");
        Assert.Equal(4, Application.loadedLevel);
        Grow(5, 5);
        // Five digs plus five fills make ten picker drags, so this count expects one shovel sound
        // for each drag.
        Assert.Equal(10, Count("sound ShovelSound"));
        Assert.Equal(5, Count("particles SeedParticle"));
        for (int i = 1; i <= 5; i++)
        {
            Assert.Equal(0.5f, GameObject.Find("Dig" + i).transform.localScale.x);
            Assert.Equal(0.5f, GameObject.Find("Sand" + i).transform.localScale.x);
            // Every hole is dug, filled and watered at half scale, and each seed child is at full
            // size.
            Assert.Equal(1f, GameObject.Find("S" + i).transform.GetChild(0).localScale.x);
        }
        Assert.Contains("clip anim_r_carrot on Plant3", lines);
        Assert.Contains("clip anim_l_carrot on Plant4", lines);
        Assert.Contains("clip anim_l_carrot on Plant5", lines);
        AssertFinale();
        Revisit(4);
        Grow(5, 5);
        AssertFinale();
    }

    [Fact]
    public void FruitGardenGrowsApples()
    {
        Enter("FruitBtn", "FirstBtn");
        Assert.Equal(5, Application.loadedLevel);
        Grow(2, 5);
        // With two holes in the fruit garden, Sand2 is at full scale here, unlike the half scale
        // of the vegetable garden's holes.
        Assert.Equal(1f, GameObject.Find("Sand2").transform.localScale.x);
        Assert.Equal(-3.58357f, At("Plant1").x, 3);
        Assert.Contains("clip anim_final_apple on P1Fruit2", lines);
        Assert.Contains("clip anim_final_apple on P2Fruit1", lines);
        AssertFinale();
        Revisit(5);
        Grow(2, 5);
        AssertFinale();
    }

    [Fact]
    public void FlowerGardenBlooms()
    {
        Enter("FlowerBtn", "ThirdBtn");
        Assert.Equal(6, Application.loadedLevel);
        Grow(3, 3);
        Assert.True(GameManager.Instance.b_AllFlwDone);
        AssertFinale();
    }

    [Fact]
    public void SeedPackWaitsForTheHolesAndForEachSowing()
    {
        Enter("FruitBtn", "SecondBtn");
        // A tap before any hole is dug must give no seed particles.
        Do("tap SeedPack", "wait 1");
        Assert.DoesNotContain("particles SeedParticle", lines);
        Do("drag Picker Dig1Collider", "wait 3.5", "drag Picker Dig2Collider", "wait 3.5");
        // Two taps one second apart after both holes are dug count as one sowing. A further tap
        // two seconds later adds a second sowing, so a sowing blocks taps for a while.
        Do("tap SeedPack", "wait 1", "tap SeedPack", "wait 1");
        Assert.Equal(1, Count("particles SeedParticle"));
        Assert.Equal(1, GameManager.Instance.i_SeedCount);
        Do("wait 2", "tap SeedPack");
        Assert.Equal(2, GameManager.Instance.i_SeedCount);
    }

    [Fact]
    public void PickerOnAHoleTheArrowIsNotOnDoesNothing()
    {
        Enter("VegetableBtn", "FirstBtn");
        // Dragging to Dig2 while the arrow points elsewhere must play no sound, leave the hole
        // unscaled and keep the picker's drag component.
        Do("drag Picker Dig2", "wait 3.5");
        Assert.DoesNotContain("sound ShovelSound", lines);
        Assert.Equal(0f, GameObject.Find("Dig2").transform.localScale.x);
        Assert.NotNull(GameObject.Find("Picker").GetComponent<DragFinalScene>());
    }
}
