using UnityEngine;
using Xunit;

/// <summary>J6 to J11: the player's scripts.</summary>
public class PlayerTests : World
{
    [Fact]
    public void EachJumpPressSpawnsTheEffectWhereThePlayerStands()
    {
        GameObject player = Make("candyzilla", "Player", typeof(pulo));
        Part<pulo>(player).JumpEffect = Asset("JumpEffect", "Untagged").transform;
        player.transform.position = V(2, 0, 3);
        Engine.Hold("Jump");
        Engine.Run(0.5f);
        Assert.Equal(V(2, 0, 3), GameObject.Find("JumpEffect(Clone)").transform.position);
        Engine.Release("Jump");
        Engine.Hold("Jump");
        Engine.Frame();
        Assert.Equal(2, Count(typeof(Transform)) - 1);
    }
}
