using UnityEngine;
using Xunit;

/// <summary>J30, J32, J33: the HUD and the cameras.</summary>
public class CameraTests : World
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
        Assert.Equal(" 30", Part<GUIText>(hud).text);
        Assert.Equal(" 2", Part<GUIText>(tries).text);
    }

    [Fact]
    public void SmoothFollowStaysBehindAndAboveTurningWithTheTarget()
    {
        GameObject player = Make("candyzilla", "Player");
        player.transform.Rotate(0, 90, 0);
        GameObject camera = Make("Main Camera", "MainCamera", typeof(SmoothFollow));
        Part<SmoothFollow>(camera).target = player.transform;
        Engine.Run(3);
        Vector3 p = camera.transform.position;
        Assert.InRange(p.x, -10.1f, -9.9f);
        Assert.InRange(p.y, 4.9f, 5f);
        Assert.InRange(p.z, -0.1f, 0.1f);
        Assert.InRange(camera.transform.forward.x, 0.8f, 1f);
    }

    [Fact]
    public void TheFollowCameraTrailsThePlayerAboveAndLooksAtIt()
    {
        GameObject player = Make("candyzilla", "Player");
        player.transform.Rotate(0, 90, 0);
        GameObject camera = Make("Main Camera", "MainCamera");
        camera.transform.position = V(0, 0, -10);
        camera.AddComponent(typeof(FollowCameraWithLifeLoss));
        Engine.Run(3);
        Vector3 p = camera.transform.position;
        Assert.True(p.x < -1f);
        Assert.InRange(p.y, 4.9f, 5f);
        Assert.InRange(p.z, -0.1f, 0.1f);
        Assert.InRange(camera.transform.forward.x, 0.5f, 1f);
    }
}
