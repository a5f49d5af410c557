/*
 * Tests for the player scripts pulo, moveA, PlayerController, candyzilla_stats and pointmouse, and
 * for contact with checkpoint, Enemy, fallout and cogumelo objects. The Player helper builds a
 * shared rig: a ReSpawnPoint kept in the respawn field, a Main Camera, the player with an
 * Animation and a spawnpoint child, and a tiro prefab with a Rigidbody. Tests hold and release
 * inputs through Engine, then read positions, clip states, Time.timeScale and the static
 * HealthControl.LIVES, which World resets to 3.
 */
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
        // Holding Jump for half a second should spawn one effect at the player's position; a
        // release followed by a new hold counts as a second press.
        Engine.Hold("Jump");
        Engine.Run(0.5f);
        Assert.Equal(V(2, 0, 3), GameObject.Find("JumpEffect(Clone)").transform.position);
        Engine.Release("Jump");
        Engine.Hold("Jump");
        Engine.Frame();
        // Expects two jump effects after two presses and none extra for a key held across frames.
        Assert.Equal(2, Count(typeof(Transform)) - 1);
    }

    /// <summary>
    /// Player sets this so tests can see where a checkpoint moved the respawn point.
    /// </summary>
    GameObject respawn;

    /// <summary>The Player with its script (candyzilla_stats walks by moveA), a spawnpoint child and a shot.</summary>
    GameObject Player(System.Type script)
    {
        respawn = Make("ReSpawnPoint", "Untagged");
        Make("Main Camera", "MainCamera");
        GameObject player = Make("candyzilla", "Player", typeof(Animation), script);
        var spawnpoint = new GameObject("spawnpoint");
        // Parenting first and then setting the world position leaves the child one unit ahead of a
        // player at the origin, which is where shots start.
        spawnpoint.transform.parent = player.transform;
        spawnpoint.transform.position = V(0, 0, 1);
        Transform shot = Asset("tiro", "tiro", typeof(Rigidbody)).transform;
        // PlayerController takes only respawn and the shot; candyzilla_stats also walks through
        // moveA and takes a cuspe prefab.
        if (script == typeof(PlayerController))
        {
            Part<PlayerController>(player).respawn = respawn.transform;
            Part<PlayerController>(player).bulliprefab = shot;
            return player;
        }
        player.AddComponent(typeof(moveA));
        Part<candyzilla_stats>(player).respawn = respawn.transform;
        Part<candyzilla_stats>(player).bulliprefab = shot;
        Part<candyzilla_stats>(player).cuspe = Asset("cuspe", "Untagged").transform;
        return player;
    }

    static GameObject Solid(string tag, Vector3 at)
    {
        // The tag doubles as the name so tests can later Find the object, as they do with fallout.
        GameObject o = Make(tag, tag, typeof(Collider));
        o.transform.position = at;
        return o;
    }

    [Fact]
    public void MoveAWalksAlongItsOwnAxesJumpsAndFalls()
    {
        GameObject player = Make("candyzilla", "Player", typeof(CharacterController), typeof(moveA));
        // A yaw of 90 turns local forward onto world +x, so holding Vertical for one second should
        // move x by 5.8 to 6.
        player.transform.Rotate(0, 90, 0);
        Engine.Hold("Vertical");
        Engine.Run(1);
        Assert.InRange(player.transform.position.x, 5.8f, 6f);
        Engine.Release("Vertical");
        Engine.Hold("Jump");
        Engine.Run(0.2f);
        Engine.Release("Jump");
        // The brief jump should lift the player to between 1 and 1.5, and one more second should
        // bring it back to exactly 0.
        Assert.InRange(player.transform.position.y, 1f, 1.5f);
        Engine.Run(1);
        Assert.Equal(0f, player.transform.position.y);
    }

    [Fact]
    public void TheControllerTurnsMovesRisesFiresAndRespawnsAtExactlyZeroLives()
    {
        GameObject player = Player(typeof(PlayerController));
        // Half of Horizontal for one frame should turn the player about 10 degrees.
        Engine.Hold("Horizontal", 0.5f);
        Engine.Frame();
        Engine.Release("Horizontal");
        Assert.InRange(player.transform.eulerAngles.y, 9.9f, 10.1f);
        Engine.Hold("Vertical");
        Engine.Hold("Jump");
        Engine.Run(0.5f);
        Vector3 p = player.transform.position;
        // After a 10 degree turn, forward is (sin 10, 0, cos 10), about (0.174, 0, 0.985); about
        // 10 units along it gives z near 9.85 and x near 1.74 in half a second, while Jump lifts y
        // above 2.
        Assert.InRange(p.z, 9.7f, 9.9f);
        Assert.InRange(p.x, 1.7f, 1.8f);
        Assert.True(p.y > 2f);
        Engine.Hold("Fire1");
        Engine.Frame();
        Rigidbody shot = Part<Rigidbody>(GameObject.Find("tiro(Clone)"));
        // The shot should move forward at close to 40 and start at the spawnpoint child.
        Assert.InRange(shot.velocity.z, 39f, 40f);
        Assert.Equal(GameObject.Find("spawnpoint").transform.position, shot.transform.position);
        // -1 leaves LIVES alone, while 0 resets it to 3 and returns the player and camera to their
        // start, so respawning happens only at exactly zero.
        HealthControl.LIVES = -1;
        Engine.Frame();
        Assert.Equal(-1, HealthControl.LIVES);
        HealthControl.LIVES = 0;
        Engine.Frame();
        Assert.Equal(3, HealthControl.LIVES);
        Assert.Equal(V(0, 0, 0), player.transform.position);
        Assert.Equal(V(0, 4, -10), GameObject.Find("Main Camera").transform.position);
    }

    [Theory]
    [InlineData(typeof(PlayerController), 1, 1, true)]
    [InlineData(typeof(candyzilla_stats), 2, 2, false)]
    public void CheckpointEnemyFalloutAndMushroomHits(System.Type script, int livesAfterEnemy, int livesAfterFallout, bool falloutRespawns)
    {
        GameObject player = Player(script);
        GameObject checkpoint = Make("checkpoint", "checkpoint", typeof(Collider));
        Part<Collider>(checkpoint).isTrigger = true;
        // Player and checkpoint share V(4, 0, 0), so the trigger fires on the next frame, moves
        // the respawn point there and removes the checkpoint.
        checkpoint.transform.position = player.transform.position = V(4, 0, 0);
        Engine.Frame();
        Assert.Equal(V(4, 0, 0), respawn.transform.position);
        Assert.False(checkpoint);
        GameObject enemy = Solid("Enemy", V(4, 0, 0));
        Engine.Run(0.2f);
        Assert.Equal(livesAfterEnemy, HealthControl.LIVES);
        Object.Destroy(enemy);
        // LIVES goes back to 3 so the fallout loss is measured from the same start.
        HealthControl.LIVES = 3;
        Solid("fallout", player.transform.position = V(9, 0, 0));
        Engine.Frame();
        Assert.Equal(livesAfterFallout, HealthControl.LIVES);
        // A respawn puts the player back at the checkpoint's x of 4.
        Assert.Equal(falloutRespawns ? 4f : 9f, player.transform.position.x);
        Object.Destroy(GameObject.Find("fallout"));
        // The cogumelo object is destroyed 0.01 s after it is made, so only the contact on the
        // next frame counts; the checks at 9.8 s and 10.2 s bound how long timeScale stays at 0.5.
        Object.Destroy(Solid("cogumelo", player.transform.position), 0.01f);
        Engine.Frame();
        Assert.Equal(0.5f, Time.timeScale);
        Engine.Run(9.8f);
        Assert.Equal(0.5f, Time.timeScale);
        Engine.Run(0.4f);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void StatsFireSpitAndAPushedShotAndPlayDeadWhileOutOfLives()
    {
        GameObject player = Player(typeof(candyzilla_stats));
        // After a 90 degree turn the pushed shot should move along world +x at about 40.
        player.transform.Rotate(0, 90, 0);
        Engine.Hold("Fire1");
        Engine.Frame();
        Assert.NotNull(GameObject.Find("cuspe(Clone)"));
        Assert.InRange(Part<Rigidbody>(GameObject.Find("tiro(Clone)")).velocity.x, 39.9f, 40.1f);
        // With LIVES at 0, candyzilla_stats should play its dead clip.
        HealthControl.LIVES = 0;
        Engine.Frame();
        Assert.True(player.animation.IsPlaying("dead"));
    }

    [Fact]
    public void TheAimMarkerHidesTheCursorAndEasesToFaceThePointUnderTheMouse()
    {
        Make("candyzilla", "Player").transform.position = V(0, 0, 50);
        GameObject camera = Make("Main Camera", "MainCamera", typeof(Camera));
        camera.transform.position = V(0, 10, 0);
        // The camera sits 10 up looking straight down; the floor's radius of 100, centred 100
        // below, puts its top at y 0.
        camera.transform.Rotate(90, 0, 0);
        GameObject floor = Make("floor", "Untagged", typeof(Collider));
        floor.transform.position = V(0, -100, 0);
        Part<Collider>(floor).radius = 100;
        GameObject marker = Make("marker", "Untagged", typeof(pointmouse));
        Part<pointmouse>(marker).smooth = 5;
        // With smooth at 5, two seconds should bring the marker to x near 3.8 with its forward
        // along +x.
        Engine.mousePosition = V(480, 240, 0);
        Engine.Run(2);
        Assert.False(Screen.showCursor);
        Assert.InRange(marker.transform.position.x, 3.7f, 3.9f);
        Assert.InRange(marker.transform.forward.x, 0.9f, 1f);
        // Once the floor is on layer 10, the marker is expected to stay where it was.
        floor.layer = 10;
        Engine.Run(1);
        Assert.InRange(marker.transform.position.x, 3.7f, 3.9f);
    }
}
