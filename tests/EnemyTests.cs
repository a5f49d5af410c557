/*
 * Places overlapping bodies with Body and Shot and runs frames, so that Physics.Step delivers
 * OnTriggerEnter and OnCollisionEnter to the game's pickup, hazard, enemy and projectile scripts.
 * The tests then check score.docinho, HealthControl.LIVES, copies found by name and whether
 * objects were destroyed. A destroyed object converts to false, which Assert.False(obj) and !enemy
 * rely on. Cases that take a script Type as data set its effect or bullet field by reflection, so
 * each such script needs that public field.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>J12 to J23, J25, J27: pickups, hazards, enemies and shots.</summary>
public class EnemyTests : World
{
    static GameObject Body(string name, string tag, Vector3 at, bool trigger, params Type[] parts)
    {
        // Each body gets a sphere Collider of the default radius 0.5, so two bodies placed at the
        // same point overlap at once.
        GameObject o = Make(name, tag, parts);
        o.AddComponent(typeof(Collider));
        Part<Collider>(o).isTrigger = trigger;
        o.transform.position = at;
        return o;
    }

    [Theory]
    [InlineData(typeof(CoinPickup), "particula", "Player", 10, 2)]
    [InlineData(typeof(cupcake), "particula", "Player", 0, 3)]
    [InlineData(typeof(DestroyOnPlayerTouch), "particula", "Player", 0, 1)]
    [InlineData(typeof(ParticleBurstTrigger), "particula", "Player", 0, 2)]
    [InlineData(typeof(GhostTrigger), "fantasma", "Player", 0, 2)]
    [InlineData(typeof(DestroyOnShotHit), "particula", "tiro", 0, 2)]
    public void ATouchSpawnsTheEffectThereAndTheTriggerGoes(Type script, string effectField, string toucher, int candies, int lives)
    {
        // LIVES starts at 2 so that a cupcake can raise it to 3 and DestroyOnPlayerTouch can lower
        // it to 1. The other scripts leave it at 2, and only CoinPickup adds candies, 10 of them.
        HealthControl.LIVES = 2;
        GameObject trigger = Body("trigger", "Untagged", V(3, 0, 0), true, script);
        script.GetField(effectField).SetValue(trigger.GetComponent(script), Asset("effect", "Untagged").transform);
        // Physics.Step reports a pair only in the step it begins to overlap, so the untagged
        // passer-by touches the trigger once and must not set it off. The toucher added next
        // carries the tag the script checks.
        Body("passer-by", "Untagged", V(3, 0, 0), false);
        Engine.Frame();
        Assert.True(trigger);
        Body("toucher", toucher, V(3, 0, 0), false);
        Engine.Frame();
        Assert.Equal((candies, lives), (score.docinho, HealthControl.LIVES));
        // The effect copy must appear at the trigger's own position (3,0,0), not at the origin.
        Assert.Equal(V(3, 0, 0), GameObject.Find("effect(Clone)").transform.position);
        Assert.False(trigger);
    }

    [Fact]
    public void ACupcakeStaysWhileLivesAreFull()
    {
        // With LIVES at 3, touching the cupcake changes nothing and the cupcake stays.
        GameObject cake = Body("cupcake", "Untagged", V(0, 0, 0), true, typeof(cupcake));
        Body("candyzilla", "Player", V(0, 0, 0), false);
        Engine.Frame();
        Assert.Equal(3, HealthControl.LIVES);
        Assert.True(cake);
    }

    /// <summary>
    /// Cases: 7 walks, 3 is close enough to halt, 15 walks only with a clear line, and 25 is beyond
    /// range.
    /// </summary>
    [Theory]
    [InlineData(7, false, true)]
    [InlineData(3, false, false)]
    [InlineData(15, false, true)]
    [InlineData(15, true, false)]
    [InlineData(25, false, false)]
    public void TheChaserWalksInsideAttackRangeHaltsCloseAndNeedsASightLineBeyond(float distance, bool blocked, bool walks)
    {
        Body("candyzilla", "Player", V(0, 0, 0), false);
        // On the line from the chaser at z 15 to the player at 0, a cast enters the wall's sphere
        // 4.5 along and the player's 14.5 along, so the wall is met first and printed.
        if (blocked) Body("wall", "Untagged", V(0, 0, 10), false);
        GameObject chaser = Make("chaser", "Untagged", typeof(Animation), typeof(enemy_ai_01));
        Part<enemy_ai_01>(chaser).moveSpeed = 4;
        chaser.transform.position = V(0, 0, distance);
        Assert.True(chaser.animation.IsPlaying("idle"));
        string said = Printed(() => Engine.Run(0.5f));
        // Walking means ending more than 1 closer than the start after 0.5 s at moveSpeed 4.
        Assert.Equal(walks, Vector3.Distance(chaser.transform.position, V(0, 0, 0)) < distance - 1);
        Assert.Equal(blocked, said.Contains("iten no caminho:wall"));
    }

    [Theory]
    [InlineData(typeof(EnemyAttacker), "fly")]
    [InlineData(typeof(GhostShooter), "stand")]
    public void ShootersTurnToThePlayerAndFireOnceInEachOddSecond(Type script, string clip)
    {
        GameObject player = Make("candyzilla", "Player");
        GameObject shooter = Make("ghost", "Untagged", typeof(Animation), script);
        // A child named spawnpointfantasma and a bullet asset with a Rigidbody are added. Each
        // fired copy then raises the Rigidbody count by one, while the asset itself is not
        // counted.
        new GameObject("spawnpointfantasma").transform.parent = shooter.transform;
        script.GetField("bullitPrefab").SetValue(shooter.GetComponent(script), Asset("bala", "Untagged", typeof(Rigidbody)).transform);
        if (script == typeof(EnemyAttacker)) Part<EnemyAttacker>(shooter).movespeed = 1;
        shooter.transform.position = V(0, 0, 9);
        // Expected timing: one shot by 1.5 s, none more by 2.5 s and a second by 3.5 s. The
        // shooter faces -z and the shot flies at 18 to 20 along -z.
        Engine.Run(1.5f);
        Assert.Equal(1, Count(typeof(Rigidbody)));
        Assert.True(shooter.animation.IsPlaying(clip));
        Assert.InRange(shooter.transform.forward.z, -1f, -0.9f);
        Assert.InRange(Part<Rigidbody>(GameObject.Find("bala(Clone)")).velocity.z, -20f, -18f);
        Engine.Run(1);
        Assert.Equal(1, Count(typeof(Rigidbody)));
        Engine.Run(1);
        Assert.Equal(2, Count(typeof(Rigidbody)));
        // With the player 11 away on -z, no shots come in the next 2 s. The EnemyAttacker case
        // also expects it to have flown to z 5 to 6.6 and y near 1, and still no shot within 0.5 s
        // after range is raised to 30.
        player.transform.position = V(0, 0, shooter.transform.position.z - 11);
        Engine.Run(2);
        Assert.Equal(2, Count(typeof(Rigidbody)));
        if (script != typeof(EnemyAttacker)) return;
        Assert.InRange(shooter.transform.position.z, 5f, 6.6f);
        Assert.InRange(shooter.transform.position.y, 0.9f, 1f);
        Part<EnemyAttacker>(shooter).range = 30;
        Engine.Run(0.5f);
        Assert.Equal(2, Count(typeof(Rigidbody)));
    }

    [Theory]
    [InlineData(false, "tiro")]
    [InlineData(true, "tiro", "tiro")]
    [InlineData(true, "Danger")]
    public void EnemyHealthTakesOneAShotAndAllForDanger(bool dies, params string[] hits)
    {
        // One shot leaves the enemy alive; two shots or a single Danger touch kill it and leave a
        // fantasmadead copy.
        GameObject enemy = Body("ghost", "Untagged", V(0, 0, 0), false, typeof(enemyhealt));
        Part<enemyhealt>(enemy).fantasmadead = Asset("fantasmadead", "Untagged").transform;
        foreach (string tag in hits)
        {
            // Each hit is a fresh trigger body tagged with its own name, and a frame per hit makes
            // each one a separate touch.
            Body(tag, tag, V(0, 0, 0), true);
            Engine.Frame();
        }
        Assert.Equal(dies, !enemy);
        Assert.Equal(dies, GameObject.Find("fantasmadead(Clone)") != null);
    }

    static GameObject Shot(Vector3 at, Vector3 velocity, params Type[] parts)
    {
        // A solid body with a Rigidbody, so Physics.Step moves it by velocity each step and
        // reports its touches through OnCollisionEnter, not OnTriggerEnter.
        GameObject shot = Body("shot", "Untagged", at, false, parts);
        ((Rigidbody)shot.AddComponent(typeof(Rigidbody))).velocity = velocity;
        return shot;
    }

    [Fact]
    public void AnEnemyShotCostsThePlayerALifeAndGoes()
    {
        Body("candyzilla", "Player", V(0, 0, 0), false);
        // Moving at 10 from z 2, the centres come under 1 apart after about 0.1 s, well inside the
        // 0.2 s run.
        GameObject shot = Shot(V(0, 0, 2), V(0, 0, -10), typeof(ProjectileDamage));
        Engine.Run(0.2f);
        Assert.Equal(2, HealthControl.LIVES);
        Assert.False(shot);
    }

    [Fact]
    public void AnImpactLeavesTheEffectAtTheContactTurnedToItsNormal()
    {
        Body("wall", "Untagged", V(0, 0, 0), false);
        // From +x the shot first overlaps with its centre near x 1, giving a contact midpoint near
        // 0.5. The normal on the shot's side points from the wall to the shot, +x, which is the
        // way the effect's up axis must turn.
        GameObject shot = Shot(V(2, 0, 0), V(-10, 0, 0), typeof(ImpactEffect));
        Part<ImpactEffect>(shot).particula = Asset("particula", "Untagged").transform;
        Engine.Run(0.2f);
        Transform effect = GameObject.Find("particula(Clone)").transform;
        Assert.InRange(effect.position.x, 0.4f, 0.6f);
        Assert.InRange((effect.rotation * Vector3.up).x, 0.99f, 1.01f);
        Assert.False(shot);
    }

    [Fact]
    public void TouchingTheLastGhostKillsEveryLastGhostSubmitsTheBonusAndCompletesTheLevel()
    {
        // The dead asset carries a Renderer, so a Renderer count of 2 afterwards means one
        // fantasmadead copy for each last ghost.
        Transform dead = Asset("fantasmadead", "Untagged", typeof(Renderer)).transform;
        foreach (float x in new[] { 10f, 20f }) Part<enemyhealtlast>(Body("last", "Untagged", V(x, 0, 0), false, typeof(enemyhealtlast))).fantasmadead = dead;
        GameObject touch = Body("touch", "Untagged", V(0, 0, 0), true, typeof(Destroy_Last_ghost));
        Part<Destroy_Last_ghost>(touch).levelcomplete = Asset("levelcomplete", "Untagged").transform;
        // The expected submit of 72 comes from docinho 12 together with LIFE 2.
        score.docinho = 12;
        HealthControl.LIFE = 2;
        Body("candyzilla", "Player", V(0, 0, 0), false);
        Assert.Contains("kongregate.stats.submit(\"Score\", 72)", Printed(Engine.Frame));
        Assert.Equal(0, Count(typeof(enemyhealtlast)));
        Assert.Equal(2, Count(typeof(Renderer)));
        Assert.NotNull(GameObject.Find("levelcomplete(Clone)"));
    }

    [Fact]
    public void AWallBreaksOnlyOnACollisionAtExactlyItsCount()
    {
        GameObject wall = Body("muro", "Untagged", V(0, 0, 0), false, typeof(destruindo_muro));
        Part<destruindo_muro>(wall).count = 5;
        Part<destruindo_muro>(wall).particula = Asset("particula", "Untagged").transform;
        // Each shot is a new object, so its pair with the wall is new and gets reported. By 0.5 s
        // the earlier shot has passed 3 beyond the wall and is no longer touching it. Docinho 4
        // and 6 leave the wall standing; only 5, equal to count, breaks it.
        foreach (int candies in new[] { 4, 6 })
        {
            score.docinho = candies;
            Shot(V(0, 0, 2), V(0, 0, -10));
            Engine.Run(0.5f);
        }
        Assert.True(wall);
        score.docinho = 5;
        Shot(V(0, 0, 2), V(0, 0, -10));
        Engine.Run(0.5f);
        Assert.False(wall);
        Assert.NotNull(GameObject.Find("particula(Clone)"));
    }
}
