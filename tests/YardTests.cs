/*
 * Plays the yard level from start to finish: tapping the bugs, dropping the litter in the dustbin,
 * the mower, then Next with an interstitial ad. Also checks escape and back to the menu, and that
 * litter stays put until every bug is gone.
 */
using UnityEngine;
using Xunit;

public class YardTests : Play
{
    [Fact]
    public void BugsLitterMowerThenNext()
    {
        Do("wait 8", "tap PlayBtn", "wait 2");
        // Each bug is tapped twice, but only five bug sounds play, so a repeat tap on a bug does
        // nothing.
        for (int i = 1; i <= 5; i++) Do("tap Bug" + i, "tap Bug" + i);
        Assert.Equal(5, Count("sound BugSound"));
        Do("wait 1");
        // A second later the last bug has shrunk to zero and the dustbin has slid in to x of about
        // -3.23.
        Assert.Equal(0f, GameObject.Find("Bug5").transform.localScale.x);
        Assert.Equal(-3.232661f, At("Dustbin").x, 3);

        foreach (string piece in new[] { "GarbageOne", "GarbageTwo", "GarbageThree", "GarbageFour", "GarbageFive", "GarbageSix", "GarbageSeven" })
            Do("drag " + piece + " Dustbin");
        Assert.Equal(7, Count("sound DustbinSound"));
        Assert.False(GameManager.Instance.b_IsGarbageSeven);
        Do("wait 1");
        // The mower starts a second after the last piece is dropped, and the Garbage object is
        // gone.
        Assert.Contains("sound MowerSound", lines);
        Assert.Null(GameObject.Find("Garbage"));

        Do("wait 2");
        // GoodSound plays between 3 and 4.5 s after the mower, with the machine at x of about
        // 1.86.
        Assert.DoesNotContain("sound GoodSound", lines);
        Do("wait 1.5");
        Assert.Contains("sound GoodSound", lines);
        Assert.Equal(1.864045f, At("Machine").x, 3);

        Do("tap BtnNext", "wait 1");
        // Next records an AdMob interstitial and loads level 2.
        Assert.Contains("ad AdMob interstitial ca-app-pub-3940256099942544/1033173712", lines);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void EscapeOrBackGoesToTheMenuWithAnAd()
    {
        Do("wait 8", "tap PlayBtn", "wait 2", "key escape", "wait 1");
        Assert.Equal(0, Application.loadedLevel);
        Do("wait 7", "tap PlayBtn", "wait 2", "tap BtnBack", "wait 1");
        Assert.Equal(0, Application.loadedLevel);
        // Each route back records one ad, so two in all.
        Assert.Equal(2, lines.FindAll(l => l.StartsWith("ad AdMob")).Count);
    }

    [Fact]
    public void LitterWaitsForTheBugsAndGoesBackWhenDroppedOutside()
    {
        // While bugs remain, Next stays on level 1, and a dragged piece returns to its start at
        // (-1.5, -2.2) with no sound.
        Do("wait 8", "tap PlayBtn", "wait 2", "tap BtnNext", "drag GarbageOne Dustbin", "wait 1");
        Assert.Equal(new Vector3(-1.5f, -2.2f, 0f), At("GarbageOne"));
        Assert.DoesNotContain("sound DustbinSound", lines);
        Assert.Equal(1, Application.loadedLevel);

        for (int i = 1; i <= 5; i++) Do("tap Bug" + i);
        // With the bugs gone, a drop onto another piece instead of the dustbin still sends it back
        // and leaves b_IsGarbageOne false.
        Do("wait 1", "drag GarbageOne GarbageSeven", "wait 1");
        Assert.Equal(new Vector3(-1.5f, -2.2f, 0f), At("GarbageOne"));
        Assert.DoesNotContain("sound DustbinSound", lines);
        Assert.False(GameManager.Instance.b_IsGarbageOne);
    }
}
