/*
 * Tests for the title and menu buttons. Each button is built with a GUITexture, an AudioSource and
 * its script, then hovered or clicked through Engine. The tests check which Animation clips play
 * on named panel objects, which texture shows, which level loads and which quality level is set.
 * Panels creates the four named objects, and Playing looks one up by name, so a test that checks a
 * panel calls Panels first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J1 to J4: the title and main menu buttons.</summary>
public class MenuTests : World
{
    /// <summary>
    /// Adds the GUITexture and AudioSource read by the hover and sound assertions, then the script
    /// itself, and names the object after the script type.
    /// </summary>
    static GameObject Button(System.Type script)
    {
        return Make(script.Name, "Untagged", typeof(GUITexture), typeof(AudioSource), script);
    }

    /// <summary>
    /// pop_quality gets popoutquality rather than popout, and its clips carry a quality_ prefix, as
    /// the option button's data shows.
    /// </summary>
    static void Panels()
    {
        Make("Menu", "Untagged", typeof(Animation));
        Make("pop_how", "Untagged", typeof(Animation), typeof(popout));
        Make("pop_credit", "Untagged", typeof(Animation), typeof(popout));
        Make("pop_quality", "Untagged", typeof(Animation), typeof(popoutquality));
    }

    /// <summary>
    /// GameObject.Find returns null for an unknown name, so reading animation here then throws.
    /// </summary>
    static bool Playing(string name, string clip) { return GameObject.Find(name).animation.IsPlaying(clip); }

    /// <summary>Hovering shows Over, leaving shows Normal.</summary>
    static void HoverSwaps(GameObject button, System.Type script)
    {
        // Assert.Same compares by reference, so the script must show these exact instances.
        Texture2D over = new Texture2D(), normal = new Texture2D();
        // Reflection lets one helper serve several script types that each declare public Over and
        // Normal fields; GetField returns null for a missing or non-public field, and the call
        // then throws.
        script.GetField("Over").SetValue(button.GetComponent(script), over);
        script.GetField("Normal").SetValue(button.GetComponent(script), normal);
        Engine.Hover(button);
        Assert.Same(over, Part<GUITexture>(button).texture);
        // Hovering null moves the pointer off every button, which should bring back Normal.
        Engine.Hover(null);
        Assert.Same(normal, Part<GUITexture>(button).texture);
    }

    [Fact]
    public void TitleStartSwapsOnHoverThenFadesAndLoadsThreeSecondsLater()
    {
        Make("title", "Untagged", typeof(Animation));
        GameObject start = Button(typeof(TitleStartButton));
        HoverSwaps(start, typeof(TitleStartButton));
        Engine.Click(start);
        Assert.True(Playing("title", "fadeout"));
        Assert.True(Part<AudioSource>(start).isPlaying);
        // No level at 2.9 s and one at 3.1 s puts the load about three seconds after the click;
        // until then loadedLevelName is still null after the reset.
        Engine.Run(2.9f);
        Assert.Null(Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("2D_voodunga", Application.loadedLevelName);
    }

    [Fact]
    public void PlayFadesTheMenuHidesThePanelsAndLoadsTheFirstLevel()
    {
        Panels();
        GameObject play = Button(typeof(button_PLAY));
        HoverSwaps(play, typeof(button_PLAY));
        Engine.Click(play);
        // A single click is expected to fade the menu, hide all three panels with their own clips
        // and play the sound.
        Assert.True(Playing("Menu", "fade_out"));
        Assert.True(Playing("pop_quality", "quality_invisible"));
        Assert.True(Playing("pop_credit", "invisible") && Playing("pop_how", "invisible"));
        Assert.True(Part<AudioSource>(play).isPlaying);
        Engine.Run(3.1f);
        Assert.Equal("Candyzilla_level_01", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(typeof(button_HOWTO), "pop_how", "fadein", "popout")]
    [InlineData(typeof(button_CREDITS), "pop_credit", "fadein", "popout")]
    [InlineData(typeof(button_OPTION), "pop_quality", "quality_fadein", "quality_fadeout")]
    public void EachInfoButtonOpensItsPanelHidesTheOthersAndThePanelCloses(System.Type script, string panel, string open, string close)
    {
        Panels();
        Engine.Click(Button(script));
        Assert.True(Playing(panel, open));
        // Exactly two of the three panels must play a hide clip while the clicked one opens; the
        // option panel's hide clip is named quality_invisible, hence both names.
        Assert.Equal(2, new[] { "pop_how", "pop_credit", "pop_quality" }.Count(p => Playing(p, "invisible") || Playing(p, "quality_invisible")));
        // Clicking the panel object itself should play its close clip.
        Engine.Click(GameObject.Find(panel));
        Assert.True(Playing(panel, close));
    }

    [Fact]
    public void QualityButtonsSetTheLevelAndPlayTheirSound()
    {
        // All three buttons live in one world, and each click must set its own level whatever the
        // previous click left.
        foreach ((System.Type script, QualityLevel level) in new[] { (typeof(button_Q_fantastic), QualityLevel.Fantastic), (typeof(button_Q_good), QualityLevel.Good), (typeof(button_Q_fast), QualityLevel.Fastest) })
        {
            GameObject button = Button(script);
            Engine.Click(button);
            Assert.Equal(level, QualitySettings.currentLevel);
            Assert.True(Part<AudioSource>(button).isPlaying);
        }
    }
}
