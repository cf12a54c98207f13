/*
 * Checks the category and item screens. A category tap stores the choice, plays the cheer and
 * loads level 3 after a pause. Item buttons show that category's sprites, fly in one after
 * another, pulse and lead to level 4. Back or escape steps back exactly one level, even when the
 * key is held.
 */
using UnityEngine;
using Xunit;

public class PickerTests : Play
{
    [Fact]
    public void CategoryIsStoredCheeredAndLeadsToTheItems()
    {
        ClearYard();
        // Two quick taps give a single cheer and the stored value 2, so the second tap does not
        // start another choice.
        Do("tap VegetableBtn", "tap FruitBtn", "wait 1.5");
        Assert.Equal(2, GameManager.Instance.i_UserSelection);
        Assert.Equal(1, Count("sound HurraySound"));
        Assert.Equal(1, Count("particles FlowerParticle"));
        Assert.Equal(1, Count("particles PinkParticle"));
        // The game is still on level 2 at 1.5 s, and level 3 is loaded within the next second.
        Assert.Equal(2, Application.loadedLevel);
        Do("wait 1");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void CategoryBackOrEscapeGoesToTheYard()
    {
        ClearYard();
        Do("tap BackBtn", "wait 1");
        Assert.Equal(1, Application.loadedLevel);
        ClearYard(false);
        Do("key escape", "wait 1");
        Assert.Equal(1, Application.loadedLevel);
        // Leaving by escape resets the stored category to 0.
        Assert.Equal(0, GameManager.Instance.i_UserSelection);
        // A held key goes back once: the yard does not take it on to the menu.
        ClearYard(false);
        // Escape held for 1 s still ends on level 1, so the yard does not pass the key on to the
        // menu.
        HoldEscape("1");
        Do("wait 1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void ItemsShowTheCategoryFlyInPulseAndLeadToTheGarden()
    {
        ClearYard();
        Do("tap VegetableBtn", "wait 2.6");
        tk2dSprite third = GameObject.Find("ThirdBtn").GetComponent<tk2dSprite>();
        // With vegetables chosen, the third button shows the Vegetable3 sprite.
        Assert.Equal("Vegetable3", third.Collection.spriteNames[third.spriteId]);
        Do("wait 0.8");
        // At 3.4 s the first button has arrived while the second is still moving.
        Assert.Equal(-2.539746f, At("FirstBtn").x, 3);
        Assert.NotEqual(2.689306f, At("SecondBtn").x, 3);
        Do("wait 1.3");
        // PickVeg plays between 4.7 and 5.0 s, when the third button lands at y of about -0.93.
        Assert.DoesNotContain("sound PickVeg", lines);
        Do("wait 0.3");
        Assert.Contains("sound PickVeg", lines);
        Assert.Equal(-0.9276919f, At("ThirdBtn").y, 3);
        Do("wait 0.3");
        // The pulse effect is added after landing, and a scale above 1 shows that it is running.
        Assert.NotNull(GameObject.Find("ThirdBtn").GetComponent<ScaleBtnEffect>());
        Assert.True(GameObject.Find("ThirdBtn").transform.localScale.x > 1f);

        Do("tap ThirdBtn", "wait 1.1");
        // Tapping the third button stores 3 and loads level 4 within 1.1 s.
        Assert.Equal(3, GameManager.Instance.i_UserSelectionSub);
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void ItemBackOrEscapeGoesToTheCategories()
    {
        ClearYard();
        Do("tap FlowerBtn", "wait 3", "tap BackBtn", "wait 1.1");
        Assert.Equal(2, Application.loadedLevel);
        Do("tap FlowerBtn", "wait 3", "key escape", "wait 1.1");
        Assert.Equal(2, Application.loadedLevel);
        Do("tap FlowerBtn", "wait 3");
        // Escape held on the item screen returns one level, to 2, and no further.
        HoldEscape("1.5");
        Do("wait 1");
        Assert.Equal(2, Application.loadedLevel);
    }
}
