/*
 * Drives the player's death and continue flow through whole engine frames and checks the shared
 * static counters HealthControl.LIFE and LIVES, candyzilla_stats.continues and score.docinho,
 * along with Time.timeScale. Level builds a respawn point, a player whose stats point at the
 * gameover and Continue assets, and a HUD holding HealthControl. Prompt builds a Continue
 * countdown on its own. Outcomes are read back by finding objects by name, with copies of an asset
 * looked for under its name plus "(Clone)".
 */
using UnityEngine;
using Xunit;

/// <summary>J9: hits, tries, the Continue prompt and gameover.</summary>
public class DeathTests : World
{
    GameObject player;

    void Level()
    {
        GameObject respawn = Make("ReSpawnPoint", "Untagged");
        // The respawn point sits at (5,0,0), so a respawn shows up as the player jumping there
        // from wherever it was.
        respawn.transform.position = V(5, 0, 0);
        player = Make("candyzilla", "Player", typeof(Animation), typeof(candyzilla_stats));
        var stats = Part<candyzilla_stats>(player);
        stats.respawn = respawn.transform;
        stats.gameover = Asset("gameover", "Untagged").transform;
        stats.Continue = Asset("Continue", "Untagged").transform;
        Make("HUD", "Untagged", typeof(HealthControl));
    }

    [Fact]
    public void RunningOutOfLivesSpendsATryAndRespawns()
    {
        // LIVES at 0 is expected to spend one try in a single frame: LIFE drops to 2 and LIVES
        // refills to 3. The player goes back to (5,0,0), and no Continue prompt appears while
        // tries remain.
        Level();
        player.transform.position = V(0, 0, 9);
        HealthControl.LIVES = 0;
        Engine.Frame();
        Assert.Equal(2, HealthControl.LIFE);
        Assert.Equal(3, HealthControl.LIVES);
        Assert.Equal(V(5, 0, 0), player.transform.position);
        Assert.Null(GameObject.Find("Continue(Clone)"));
    }

    [Theory]
    [InlineData(1, "Continue(Clone)", "gameover(Clone)")]
    [InlineData(0, "gameover(Clone)", "Continue(Clone)")]
    public void TheLastTryShowsContinueWhileContinuesRemainElseGameover(int continues, string shown, string notShown)
    {
        Level();
        // With LIFE at 1 the frame spends the last try and leaves LIFE at 0. The two cases show
        // that 1 continue brings up the Continue copy and 0 brings up gameover instead.
        candyzilla_stats.continues = continues;
        HealthControl.LIFE = 1;
        HealthControl.LIVES = 0;
        Engine.Frame();
        Assert.Equal(0, HealthControl.LIFE);
        Assert.NotNull(GameObject.Find(shown));
        Assert.Null(GameObject.Find(notShown));
    }

    [Fact]
    public void GameoverSubmitsTheScoreThenZeroesItAndLoadsTheMenu()
    {
        // The menu scene is a factory, so loading it by name creates an object named Menu that the
        // test can find.
        Engine.Scenes["Candyzilla_MainMenu"] = () => new GameObject("Menu");
        score.docinho = 40;
        string page = Printed(() =>
        {
            Make("gameover", "Untagged", typeof(gameover));
            Engine.Run(0.4f);
        });
        Assert.Contains("kongregate.stats.submit(\"Score\", 40)", page);
        Assert.Equal(40, score.docinho);
        // After 0.4 s the submit has been printed while docinho still holds 40; the further 0.2 s
        // zeroes it, loads the menu and removes the gameover object.
        Engine.Run(0.2f);
        Assert.Equal(0, score.docinho);
        Assert.Equal("Candyzilla_MainMenu", Application.loadedLevelName);
        Assert.NotNull(GameObject.Find("Menu"));
        Assert.Null(GameObject.Find("gameover"));
    }

    GameObject Prompt()
    {
        GameObject prompt = Make("Continue", "Untagged", typeof(GUIText), typeof(continue_countDown));
        // numberGui is the prompt's own GUIText, so the text read back belongs to the object that
        // is gone once the prompt ends.
        Part<continue_countDown>(prompt).numberGui = Part<GUIText>(prompt);
        Part<continue_countDown>(prompt).gameover = Asset("gameover", "Untagged").transform;
        return prompt;
    }

    [Fact]
    public void ThePromptCountsDownAtATenthOfTheSpeedAndYTakesAContinue()
    {
        GameObject prompt = Prompt();
        Engine.Frame();
        Assert.Equal(" 9", Part<GUIText>(prompt).text);
        // The text goes from " 9" after one frame to " 8" within 30 Run units. Together with the
        // next test, this puts one count at about 30 units while timeScale reads 0.1.
        Engine.Run(29);
        Assert.Equal(" 8", Part<GUIText>(prompt).text);
        Assert.Equal(0.1f, Time.timeScale);
        // Holding y takes a continue: LIVES and LIFE both become 6, continues reads 2, timeScale
        // is back at 1 and the prompt destroys itself.
        Engine.Hold("y");
        Engine.Frame();
        Assert.Equal((6, 6, 2, 1f), (HealthControl.LIVES, HealthControl.LIFE, candyzilla_stats.continues, Time.timeScale));
        Assert.False(prompt);
    }

    [Fact]
    public void ThePromptReachingZeroSpawnsGameover()
    {
        GameObject prompt = Prompt();
        // Checks either side of 8 * 30, so gameover must appear within 5 units of the eighth
        // count.
        Engine.Run(8 * 30 - 5);
        Assert.Null(GameObject.Find("gameover(Clone)"));
        Engine.Run(10);
        Assert.NotNull(GameObject.Find("gameover(Clone)"));
        Assert.False(prompt);
        Assert.Equal(1f, Time.timeScale);
    }
}
