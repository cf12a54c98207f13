/*
 * Drives the menu through timed taps, key presses and waits, then checks the recorded lines and
 * the objects' transforms. The waits add up across calls, so each check depends on the total time
 * passed so far. The tests cover the intro playing once, the music object surviving scene loads,
 * the exit dialog and the quit delay, the rate-us route, and the arrow animations.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void IntroPlaysOnceThenPlayCanBeTapped()
    {
        // The tap lands 3 s in, while the intro is still running, so it must not lead to a load of
        // scene 1.
        Do("wait 3", "tap PlayBtn", "wait 2");
        Assert.DoesNotContain("load scene 1", lines);
        Do("wait 3");
        // By 8 s in total, both logo objects have reached full scale.
        Assert.Equal(new[] { 1f, 1f }, new[] { GameObject.Find("Kids").transform.localScale.x, GameObject.Find("Studio").transform.localScale.x });
        Assert.Contains("clip anim_hat on HatAnim", lines);
        Assert.Equal(0f, At("MainMenu").y);
        Assert.Equal(1f, GameObject.Find("PlayBtn").transform.localScale.x);
        Assert.Equal(1, Count("sound WelcomeSound"));

        // The load is delayed: it is absent 0.5 s after the tap and present by 1.5 s.
        Do("tap PlayBtn", "wait 0.5");
        Assert.DoesNotContain("load scene 1", lines);
        Do("wait 1");
        Assert.Contains("load scene 1", lines);

        // A later visit places the menu at once.
        Do("key escape", "wait 1");
        Assert.Equal(0f, At("MainMenu").y);
        // Escape from the yard reloads scene 0, which makes two such loads in all.
        Assert.Equal(2, Count("load scene 0"));
        Do("wait 4");
        // Waiting past the intro's length still leaves one hat clip and one welcome sound, so a
        // return visit does not replay the intro.
        Assert.Equal(1, Count("clip anim_hat on HatAnim"));
        Assert.Equal(1, Count("sound WelcomeSound"));
    }

    [Fact]
    public void MusicIsOneObjectThroughEveryLoad()
    {
        GameObject music = GameObject.Find("BgSound");
        // The route goes menu, yard, then back to the menu, so scene 0 is loaded twice.
        Do("wait 8", "tap PlayBtn", "wait 2", "tap BtnBack", "wait 2", "wait 5");
        Assert.Equal(2, Count("load scene 0"));
        // Find returns the same reference after the reload, so the music object outlives the load
        // and its sound was started only once.
        Assert.Same(music, GameObject.Find("BgSound"));
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1, Count("sound BgSound"));
        // After this destroy, Find returns null for the name, so no second music object exists.
        Object.Destroy(music);
        Assert.Null(GameObject.Find("BgSound"));
    }

    [Fact]
    public void ExitDialogComesGoesAndYesQuits()
    {
        // Waiting 8 s lets the intro finish before escape opens the dialog.
        Do("wait 8", "key escape", "wait 1");
        Assert.Equal(0f, At("ExitDialog").y);
        Do("tap NoBtn", "wait 1.5");
        // No sends the dialog back off screen to y -10 within 1.5 s.
        Assert.Equal(-10f, At("ExitDialog").y);

        // Quit follows the exit sound after a delay: it has not happened at 4.5 s, has by 5.5 s,
        // and is the last recorded line.
        Do("key escape", "tap YesBtn", "wait 4.5");
        Assert.Contains("sound ExitSound", lines);
        Assert.False(Engine.quit);
        Do("wait 1");
        Assert.True(Engine.quit);
        Assert.Equal("quit", lines[lines.Count - 1]);
    }

    [Fact]
    public void PlayIsIgnoredOnceYesWasChosen()
    {
        // After Yes, a Play tap does not load scene 1 even 2 s later.
        Do("wait 8", "key escape", "tap YesBtn", "tap PlayBtn", "wait 2");
        Assert.DoesNotContain("load scene 1", lines);
        // Escape no longer moves the dialog either.
        Do("key escape");
        Assert.Contains("sound ExitSound", lines);
    }

    [Fact]
    public void RateUsOpensTheStorePageButItsButtonIsHidden()
    {
        Do("wait 8", "tap RateUsBtn");
        // Tapping the button opens nothing, while sending RateUs to MainMenu builds the store
        // address from the application identifier.
        Assert.DoesNotContain(lines, l => l.StartsWith("open url"));
        GameObject.Find("MainMenu").SendMessage("RateUs");
        Assert.Contains("open url market://details?id=" + Application.identifier, lines);
    }

    [Fact]
    public void ArrowsBreatheAndBob()
    {
        GameObject arrow = new GameObject("Arrow");
        arrow.AddComponent<ArrowEffect>();
        GameObject help = new GameObject("Help");
        help.transform.position = new Vector3(1f, 1f, 0f);
        help.AddComponent<DownArrowEffect>();
        float least = 1f, most = 0f, lowest = 1f, highest = 0f;
        // Over 45 steps the arrow's scale should swing between 0.98 and 1, and the help object's y
        // should fall from its start of 1 to 0.8.
        for (int frame = 0; frame < 45; frame++)
        {
            Engine.Step();
            least = System.Math.Min(least, arrow.transform.localScale.x);
            most = System.Math.Max(most, arrow.transform.localScale.x);
            lowest = System.Math.Min(lowest, help.transform.position.y);
            highest = System.Math.Max(highest, help.transform.position.y);
        }
        Assert.Equal(new[] { 0.98, 1.0, 0.8, 1.0 }, new double[] { least, most, lowest, highest }, new Near());
    }

    /// <summary>
    /// Treats values within 0.005 as equal, and the constant hash keeps values that are equal
    /// within that tolerance from hashing differently.
    /// </summary>
    class Near : System.Collections.Generic.IEqualityComparer<double>
    {
        public bool Equals(double a, double b) { return System.Math.Abs(a - b) < 0.005; }
        public int GetHashCode(double a) { return 0; }
    }
}
