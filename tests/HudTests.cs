/*
 * Builds small scenes for the HUD texts, the two follow cameras, pausing, the portal object and
 * the scenery check. After running frames it asserts on GUIText text, transforms, shared statics,
 * Engine.Drawn and standard output. Camera placement goes through BehindAndAbove against a player
 * turned 90 degrees about y to face +x. The portal test types and clicks through Engine and reads
 * the page calls that Application.ExternalCall prints as lines.
 */
using UnityEngine;
using Xunit;

/// <summary>J30 to J35: the HUD, pause, the cameras and the portal.</summary>
public class HudTests : World
{
    [Fact]
    public void TheHudShowsScoreAndTries()
    {
        GameObject hud = Make("HUD", "Untagged", typeof(GUIText), typeof(score));
        GameObject tries = Make("tries", "Untagged", typeof(GUIText), typeof(vidas));
        Part<score>(hud).scoreGui = Part<GUIText>(hud);
        Part<vidas>(tries).vidasGui = Part<GUIText>(tries);
        score.docinho = 30;
        HealthControl.LIFE = 2;
        Engine.Frame();
        // Both texts carry a leading space: docinho 30 shows as " 30" and LIFE 2 as " 2".
        Assert.Equal(" 30", Part<GUIText>(hud).text);
        Assert.Equal(" 2", Part<GUIText>(tries).text);
    }

    [Fact]
    public void SmoothFollowStaysBehindAndAboveTurningWithTheTarget()
    {
        GameObject player = Make("candyzilla", "Player");
        // With the player turned to face +x, behind means negative x while z stays near 0.
        player.transform.Rotate(0, 90, 0);
        GameObject camera = Make("Main Camera", "MainCamera", typeof(SmoothFollow));
        Part<SmoothFollow>(camera).target = player.transform;
        // 3 s lets the camera settle; SmoothFollow must end 10 behind with forward.x of at least
        // 0.8.
        Engine.Run(3);
        BehindAndAbove(camera, 10, 0.8f);
    }

    /// <summary>The camera stands distance behind the player turned to +x and 5 above, facing it.</summary>
    static void BehindAndAbove(GameObject camera, float distance, float facing)
    {
        Vector3 p = camera.transform.position;
        Assert.InRange(p.x, -distance - 0.1f, -distance + 0.1f);
        Assert.InRange(p.y, 4.9f, 5f);
        Assert.InRange(p.z, -0.1f, 0.1f);
        Assert.InRange(camera.transform.forward.x, facing, 1f);
    }

    [Fact]
    public void TheFollowCameraTrailsThePlayerAboveAndLooksAtIt()
    {
        GameObject player = Make("candyzilla", "Player");
        player.transform.Rotate(0, 90, 0);
        GameObject camera = Make("Main Camera", "MainCamera");
        // Starting 10 along -z, away from the settled spot, the camera has to swing round to -x, 6
        // behind, within 3 s.
        camera.transform.position = V(0, 0, -10);
        ((FollowCameraWithLifeLoss)camera.AddComponent(typeof(FollowCameraWithLifeLoss))).distance = 6;
        Engine.Run(3);
        BehindAndAbove(camera, 6, 0.5f);
    }

    [Fact]
    public void EscapePausesAndEscapeAgainResumes()
    {
        GameObject camera = Make("Main Camera", "MainCamera", typeof(Camera), typeof(pause));
        Part<pause>(camera).pausegui = Asset("pause", "Untagged").transform;
        // Frame up, frame held, then release, so the key goes down freshly in the second frame of
        // each call.
        void Escape()
        {
            Engine.Frame();
            Engine.Hold("escape");
            Engine.Frame();
            Engine.Release("escape");
        }
        Escape();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.NotNull(GameObject.Find("pause(Clone)"));
        Escape();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.Null(GameObject.Find("pause(Clone)"));
    }

    [Fact]
    public void ThePortalKeepsOnePrimaryAnswersThePageAndSubmitsTheEditedStat()
    {
        // The factory makes a new KongregateAPI on each load of menu. Loading twice checks that
        // initAPI is printed once and that only the first object remains.
        Engine.Scenes["menu"] = () => Make("KongregateAPI", "Untagged", typeof(KongregateAPI));
        Application.LoadLevel("menu");
        string page = Printed(() => Engine.Run(0.05f));
        Assert.Contains("Not Connected", Engine.Drawn);
        Object first = Object.FindObjectsOfType(typeof(KongregateAPI))[0];
        Application.LoadLevel("menu");
        page += Printed(() => Engine.Run(0.05f));
        Assert.Single(page.Split('\n'), line => line.Contains("kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');"));
        Assert.Same(first, Assert.Single(Object.FindObjectsOfType(typeof(KongregateAPI))));
        // The page's answer string is expected to come back as the user id, name and token lines
        // in Drawn.
        GameObject.Find("KongregateAPI").SendMessage("OnKongregateAPILoaded", "42|guest2|abc");
        // Score is typed into the text field and each click gets its own frame; the last Drawn
        // line ends at 1, and the submit sends that same 1.
        Engine.Type("Score");
        foreach (string button in new[] { "-", "+", "+", "-" })
        {
            Engine.ClickGui(button);
            Engine.Frame();
        }
        Assert.Equal(new[] { "Connected!", "UserID: 42", "UserName: guest2", "gameAuthToken: abc", "1" }, Engine.Drawn);
        // GUILayout.Button matches the clicked text exactly, so the label must be given with this
        // spelling.
        Engine.ClickGui("sumbit stat!");
        Assert.Contains("kongregate.stats.submit(\"Score\", 1)", Printed(Engine.Frame));
    }

    [Fact]
    public void TheFollowCameraCostsALifeWhenItRunsIntoThePlayer()
    {
        // The player's CharacterController and the camera's Collider both sit at the origin.
        // Neither is a trigger and the camera has a Rigidbody, so the first step reports a
        // collision that leaves LIVES at 2.
        Make("candyzilla", "Player", typeof(CharacterController));
        Make("Main Camera", "MainCamera", typeof(Collider), typeof(Rigidbody), typeof(FollowCameraWithLifeLoss));
        Engine.Frame();
        Assert.Equal(2, HealthControl.LIVES);
    }

    [Fact]
    public void SceneryBetweenCameraAndPlayerTurnsSeeThroughForThreeSecondsAndStoneIsOnlyPrinted()
    {
        // On the line from the camera at z -10 to the player, the tree at z -5 is met first; it is
        // printed and switched to Transparente.
        Make("candyzilla", "Player", typeof(Collider));
        Make("Main Camera", "MainCamera", typeof(OnFrontOFCAM)).transform.position = V(0, 0, -10);
        GameObject tree = Make("tree", "cenario", typeof(Collider), typeof(Renderer), typeof(Makevisible));
        tree.transform.position = V(0, 0, -5);
        var look = Part<Makevisible>(tree);
        look.Original = new Material();
        look.Transparente = new Material();
        Assert.Contains("iten no caminho:tree", Printed(() => Engine.Run(0.1f)));
        Assert.Same(look.Transparente, Part<Renderer>(tree).material);
        // Off the line, the tree stays Transparente at about 2.9 s and is Original by 3.1 s, while
        // the Stone-tagged rock in its place is only printed.
        tree.transform.position = V(5, 0, -5);
        Make("rock", "Stone", typeof(Collider)).transform.position = V(0, 0, -5);
        Assert.Contains("iten no caminho:rock", Printed(() => Engine.Run(2.8f)));
        Assert.Same(look.Transparente, Part<Renderer>(tree).material);
        Engine.Run(0.2f);
        Assert.Same(look.Original, Part<Renderer>(tree).material);
    }
}
