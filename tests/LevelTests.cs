/*
 * Tests for level scripts. Each test builds objects with World's Make and Asset helpers and
 * triggers them by SendMessage, by a score change or by how near the player is. It then advances
 * time with Engine.Frame or Engine.Run and asserts on the loaded level, on which objects survive
 * and on the clones spawned. World's constructor resets values such as score.docinho to zero
 * first.
 */
using UnityEngine;
using Xunit;

/// <summary>J5, J24, J26, J28, J29: level pieces; the lifeTime of J21 and J23's shots.</summary>
public class LevelTests : World
{
    [Fact]
    public void MainmenuLoadsTheMainMenu()
    {
        // Registers a builder for the menu scene so that loading it creates the Menu object the
        // last assertion looks for.
        Engine.Scenes["Candyzilla_MainMenu"] = () => new GameObject("Menu");
        GameObject level = Make("LevelComplete", "Untagged", typeof(load_mainMenu));
        level.SendMessage("mainmenu");
        // The assertions expect load_mainMenu to load the scene and remove its own object within
        // this single frame.
        Engine.Frame();
        Assert.Equal("Candyzilla_MainMenu", Application.loadedLevelName);
        // Assert.False on a GameObject uses Unity's bool conversion, which is false once the
        // object is destroyed.
        Assert.False(level);
        Assert.NotNull(GameObject.Find("Menu"));
    }

    [Fact]
    public void ASoulZeroesItsTiltOnWakingAndDeadLeavesTheSoul()
    {
        GameObject ghost = Asset("ghost", "Untagged", typeof(SoulOnDeath));
        Part<SoulOnDeath>(ghost).soul = Asset("soul", "Untagged").transform;
        // Euler(30, 45, 10) is a tilted rotation; the copy is expected to keep only its yaw, so
        // the quaternion's x and z read zero while y does not.
        var copy = (Transform)Object.Instantiate(ghost.transform, V(1, 2, 3), Quaternion.Euler(30, 45, 10));
        Assert.Equal(0f, copy.rotation.x);
        Assert.Equal(0f, copy.rotation.z);
        Assert.NotEqual(0f, copy.rotation.y);
        copy.gameObject.SendMessage("dead");
        Engine.Frame();
        Assert.False(copy);
        // The soul clone should appear where the ghost copy stood, V(1, 2, 3).
        Assert.Equal(V(1, 2, 3), GameObject.Find("soul(Clone)").transform.position);
    }

    [Fact]
    public void TheGateOpensAtExactlyItsCountAndHoldsItsLastFrame()
    {
        GameObject gate = Make("gate", "Untagged", typeof(Animation), typeof(gate));
        Part<gate>(gate).count = 20;
        // 10 is below the count and 30 is above it, and neither may start the animation, so only
        // equality opens the gate.
        foreach (int candies in new[] { 10, 30 })
        {
            score.docinho = candies;
            Engine.Frame();
        }
        Assert.False(gate.animation.IsPlaying("open"));
        score.docinho = 20;
        Engine.Frame();
        Assert.True(gate.animation.IsPlaying("open"));
        Assert.Equal(WrapMode.ClampForever, gate.animation.wrapMode);
    }

    [Fact]
    public void SawsComeEveryBirthRateWhileThePlayerIsNearThenSpinAndSlide()
    {
        GameObject player = Make("candyzilla", "Player");
        GameObject saw = Asset("serra", "Untagged", typeof(serra_rotate), typeof(move_forward));
        GameObject launcher = Make("launcher", "Untagged", typeof(serra_lauch));
        GameObject mouth = Make("mouth", "Untagged");
        mouth.transform.position = V(0, 1, 0);
        Part<serra_lauch>(launcher).serra = saw.transform;
        Part<serra_lauch>(launcher).laucher = mouth.transform;
        // At x 30 no saw comes during a whole second; at x 10 one comes within a quarter second.
        player.transform.position = V(30, 0, 0);
        Engine.Run(1);
        Assert.Equal(0, Count(typeof(serra_rotate)));
        player.transform.position = V(10, 0, 0);
        Engine.Run(0.25f);
        Assert.Equal(1, Count(typeof(serra_rotate)));
        Transform first = GameObject.Find("serra(Clone)").transform;
        // Expects the clone turned about 90 degrees on z and already about half a unit along x
        // from the mouth at V(0, 1, 0), with y kept at 1.
        Assert.InRange(first.eulerAngles.z, 80f, 100f);
        Assert.InRange(first.position.x, 0.4f, 0.6f);
        Assert.Equal(1f, first.position.y);
        // Three more seconds in range should bring exactly one more saw.
        Engine.Run(3);
        Assert.Equal(2, Count(typeof(serra_rotate)));
    }

    [Theory]
    [InlineData(typeof(destruindo_audio))]
    [InlineData(typeof(destruindo_pulo))]
    [InlineData(typeof(ProjectileDamage))]
    [InlineData(typeof(ImpactEffect))]
    public void ShortLivedObjectsGoAfterTheirLifeTime(System.Type part)
    {
        GameObject effect = Make("effect", "Untagged", part);
        // Each type must survive 0.4 s and be gone by 0.6 s, so its lifetime lies between the two.
        Engine.Run(0.4f);
        Assert.True(effect);
        Engine.Run(0.2f);
        Assert.False(effect);
    }
}
