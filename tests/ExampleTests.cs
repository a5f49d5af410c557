/*
 * Feeds the example play input to Program.Main, then checks the printed score and pause lines, the
 * objects left in the scene and that timeScale ends at 1.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>J36: the README's input plays from the main menu into the first level.</summary>
public class ExampleTests : World
{
    [Fact]
    public void TheReadmeInputPlaysFromTheMenuIntoTheFirstLevel()
    {
        // Climbs four folders up from the build output to reach example/play.txt, so the test
        // depends on that folder layout.
        Console.SetIn(new StringReader(File.ReadAllText(AppContext.BaseDirectory + "../../../../example/play.txt")));
        string output = Printed(Program.Main);
        Assert.Contains("[Candyzilla_level_01] score=\" 10\"", output);
        Assert.Contains("pause(Clone)=\"PAUSED\"", output);
        Assert.NotNull(GameObject.Find("fantasmadead(Clone)"));
        Assert.Null(GameObject.Find("pause(Clone)"));
        Assert.Equal(1f, Time.timeScale);
    }
}
