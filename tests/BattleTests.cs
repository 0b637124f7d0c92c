using System.Linq;
using JOJO;
using Landfall.TABS;
using UnityEngine;
using Xunit;
using MyPool = SLMA.UPool.MyPool;

public class StandTests : GameTest
{
    [Fact]
    public void AStandUserSpawnsItsStandOnItsTeamBesideIt()
    {
        var user = Spawn("Jojotaro", Team.Red, 0);
        Engine.Step();
        Engine.Step();
        var stand = StandOf(user);
        Assert.Equal(("白金之星", Team.Red), (stand.name, stand.Team));
        Assert.Same(user.transform, stand.transform.parent);
        // A red user's stand is expected 0.6 to the −x side and 0.6 up from the user's main rig,
        // and the blue case below mirrors this to +0.6 on x.
        Assert.Equal(user.data.mainRig.position + new Vector3(-0.6f, 0.6f, 0), stand.data.mainRig.position);
    }

    [Fact]
    public void ABlueStandStandsOnTheOtherSide()
    {
        var user = Spawn("Dio", Team.Blue, 0);
        Engine.Run(0.1f);
        Assert.Equal(user.data.mainRig.position + new Vector3(0.6f, 0.6f, 0), StandOf(user).data.mainRig.position);
    }

    [Fact]
    public void AStandGoesAtATargetWithinRangeAndComesBackFromAfar()
    {
        var user = Spawn("Jojotaro", Team.Red, 0);
        Engine.Run(0.1f);
        var stand = StandOf(user);
        stand.data.mainRig.position = new Vector3(20, 1, 0);
        Engine.Step();
        // The expected distance of 20 − 3 = 17, compared to two decimal places, means a single
        // frame brings a far-off stand exactly 3 units back towards its user.
        Assert.Equal(20 - 3f, Vector3.Distance(stand.data.mainRig.position, user.data.mainRig.position), 2);
        Engine.Run(0.2f);
        var enemy = Dummy(Team.Blue, 3.5f);
        Engine.Step();
        Engine.Step();
        // Two frames must be enough for the stand to close within 2.5 of an enemy placed within
        // its range.
        Assert.True(Vector3.Distance(stand.data.mainRig.position, enemy.data.mainRig.position) <= 2.5f);
    }

    [Fact]
    public void TheLoafAwayStandWearsSilver()
    {
        var user = Spawn("东方", Team.Blue, 0);
        Engine.Run(0.1f);
        var silver = SLMALoader.SDic["materials"]["silver"];
        // Exactly one TeamColor must lie outside any PropItem, so that single one is taken as the
        // stand's body, and its first shared material must be the very silver instance from SDic.
        var body = Assert.Single(StandOf(user).GetComponentsInChildren<TeamColor>(), c => !c.GetComponentInParent<PropItem>());
        Assert.Same(silver, body.GetComponent<Renderer>().sharedMaterials[0]);
    }

    [Theory]
    [InlineData("Jojotaro")]
    [InlineData("kakyoin")]
    public void WhenTheStandDiesItsUserDiesToo(string name)
    {
        var user = Spawn(name, Team.Red, 0);
        Engine.Run(0.1f);
        var stand = StandOf(user);
        stand.data.healthHandler.Die();
        Engine.Step();
        Assert.True(user.data.Dead);
        Assert.Equal(0, user.data.health);
        // This uses the stub's bool conversion, which is false once the object is destroyed, so
        // the stand must be gone within that one frame.
        Assert.False(stand);
        // Running a further 0.1 seconds must log no text containing "[Error]", so nothing left
        // behind keeps touching the dead user or stand.
        Assert.DoesNotContain("[Error]", Logged(() => Engine.Run(0.1f)));
    }

    [Fact]
    public void RangedStandsFireWhatTheModGaveThem()
    {
        var kakyoin = Spawn("kakyoin", Team.Red, 0);
        var avdol = Spawn("Muhammad Avdol", Team.Red, 0);
        var rejordist = Spawn("TheReJOrdist", Team.Red, 0);
        Dummy(Team.Blue, 3);
        Engine.Step();
        Engine.Step();
        // A projectile counts only if it is a clone of the named prefab and its TeamHolder spawner
        // is this user's stand, so each stand's shots are told apart from the others'.
        int Fired(Unit user, string projectile) => InScene<ProjectileHit>().Count(p => p.name == projectile + "(Clone)" && p.GetComponent<TeamHolder>().spawner == StandOf(user).gameObject);
        // The expected totals 10, 20 and 2 are written as twice 5 emeralds, 10 fireballs and 1
        // rock.
        Assert.Equal(2 * 5, Fired(kakyoin, "绿宝石子弹"));
        Assert.Equal(2 * 10, Fired(avdol, "P_FireBall"));
        Assert.Equal(2 * 1, Fired(rejordist, "石头"));
    }

    [Fact]
    public void BadMoonRisingsMovesRainItsRocks()
    {
        var rejordist = Spawn("TheReJOrdist", Team.Red, 0);
        var enemy = Dummy(Team.Blue, 20);
        Engine.Run(4.1f);
        var rocks = InScene<ProjectileHit>().Where(p => p.name == "石头(Clone)" && Vector3.Distance(p.transform.position, enemy.data.mainRig.position) < 16).ToArray();
        // At least 5 + 15 + 5 = 25 rocks must land within 16 of an enemy 20 away after 4.1
        // seconds.
        Assert.True(rocks.Length >= 5 + 15 + 5, $"{rocks.Length} rocks");
    }
}

public class MoveTests : GameTest
{
    /// <summary>The user's stand rushes an enemy six metres away; gives the enemy.</summary>
    static Unit Rush(Unit user)
    {
        var enemy = Dummy(Team.Blue, 6);
        Engine.Run(0.1f);
        // The rush is started by hand with a null first argument, aimed at the enemy's main rig
        // and data, after 0.1 seconds to let the stand appear.
        StandOf(user).GetComponentInChildren<连打>().DoMove(null, enemy.data.mainRig, enemy.data);
        return enemy;
    }

    [Fact]
    public void ARushSendsAHundredFistsThatExplodeOnTheStandsTeam()
    {
        var user = Spawn("Jojotaro", Team.Red, 0);
        Rush(user);
        var stand = StandOf(user);
        foreach (var gauntlet in stand.GetComponentsInChildren<MeleeWeapon>()) gauntlet.enabled = false; // their hits spawn the same blast
        var fists = InScene<前进>();
        Assert.Equal(100, fists.Length);
        // Every one of the 100 fists must record the stand that threw it.
        Assert.All(fists, f => Assert.Same(stand, f.替身单位));
        Engine.Run(1.6f);
        Assert.Empty(InScene<前进>());
        var blasts = InScene<Explosion>().Where(e => e.name == "白金效果(Clone)").ToArray();
        Assert.Equal(100, blasts.Length);
        // After 1.6 seconds no fist remains, and each of the 100 blasts belongs to the red team
        // and spares its teammates.
        Assert.All(blasts, b => Assert.Equal((Team.Red, true), (b.GetComponent<TeamHolder>().team, b.ignoreTeamMates)));
    }

    [Fact]
    public void PolnareffsRushEndsInWeakChickenExplosions()
    {
        Rush(Spawn("Jan Pierre Polnareff", Team.Red, 0));
        Engine.Run(1.6f);
        var blasts = InScene<Explosion>().Where(e => e.name == "E_ExplosionChicken(Clone)").ToArray();
        Assert.Equal(100, blasts.Length);
        // Each chicken explosion's force must equal 1 to three decimal places.
        Assert.All(blasts, b => Assert.Equal(1f, b.force, 3));
    }

    [Fact]
    public void FistsWhoseTargetIsGoneAreDestroyed()
    {
        var enemy = Rush(Spawn("Jojotaro", Team.Red, 0));
        enemy.data.healthHandler.Die();
        Engine.Step();
        Engine.Step();
        // Two frames after the target dies no fist remains, and the later check shows they
        // vanished without leaving any blast.
        Assert.Empty(InScene<前进>());
        Engine.Run(1.6f);
        Assert.DoesNotContain(InScene<Explosion>(), e => e.name == "白金效果(Clone)");
    }

    [Fact]
    public void TheWorldStopsTimeForTwelveSecondsForAllButDioAndItself()
    {
        var dio = Spawn("Dio", Team.Red, 0);
        var bystander = Spawn("UNIT_TRIBAL_CLUB", Team.Red, 5);
        Engine.Run(0.1f);
        var stand = StandOf(dio);
        stand.GetComponentInChildren<时停>().DoMove(null, null, null);
        Assert.All(bystander.data.allRigs.AllRigs, r => Assert.True(r.isKinematic));
        Assert.All(dio.GetComponentsInChildren<Rigidbody>(), r => Assert.False(r.isKinematic));
        Engine.Run(11.8f);
        Assert.All(bystander.data.allRigs.AllRigs, r => Assert.True(r.isKinematic));
        Engine.Run(0.4f);
        // Time stop starts near 0.1 seconds; at 11.9 seconds the bystander is still frozen and at
        // 12.3 it is free, bracketing the twelve seconds, while Dio's own rigidbodies never turn
        // kinematic.
        Assert.All(bystander.data.allRigs.AllRigs, r => Assert.False(r.isKinematic));
    }

    [Fact]
    public void RewindRunsEveryOtherBodyBackAlongItsPath()
    {
        var user = Spawn("东方", Team.Red, 0);
        var enemy = Dummy(Team.Blue, 30);
        Engine.Run(1f);
        var walked = enemy.data.mainRig.position.x;
        // The enemy starts at 30 and must have walked below 27 in one second, so there is a path
        // to rewind.
        Assert.True(walked < 27);
        Assert.NotNull(enemy.data.mainRig.GetComponent<TimeReBei>());
        // The enemy's rig carries a TimeReBei recorder, but the stand's rig has none.
        Assert.Null(StandOf(user).data.mainRig.GetComponent<TimeReBei>());
        user.GetComponentInChildren<TimeRe>().DoMove(null, enemy.data.mainRig, enemy.data);
        Engine.Run(0.5f);
        // After half a second of rewind the enemy must be more than 1 unit further along x than
        // where it had walked to, so it runs back along its path.
        Assert.True(enemy.data.mainRig.position.x > walked + 1);
        Engine.Run(1f);
        var rewind = enemy.data.mainRig.GetComponent<TimeReBei>();
        Assert.False(rewind.retime);
        // Once the rewind ends, retime is off and recording has started again.
        Assert.NotEmpty(rewind.positions);
    }

    [Fact]
    public void EmeraldSplashFreezesAtTheTorsoAndRainsExplosions()
    {
        var user = Spawn("kakyoin", Team.Red, -30);
        var enemy = Dummy(Team.Blue, 0);
        Engine.Run(0.1f);
        var summon = StandOf(user).GetComponentInChildren<绿宝石水花召唤>();
        summon.DoMove(null, null, enemy.data);
        Engine.Step();
        // Without a target rig the summon spawns no splash.
        Assert.Empty(InScene<绿宝石水花>());
        var torso = enemy.data.mainRig.position;
        summon.DoMove(null, enemy.data.mainRig, enemy.data);
        Engine.Step();
        var splash = Assert.Single(InScene<绿宝石水花>());
        Assert.Equal(torso, splash.transform.position);
        Assert.Equal(RigidbodyConstraints.FreezeAll, splash.GetComponent<Rigidbody>().constraints);
        var blasts = InScene<Explosion>().Where(e => e.name == "E_Explosion_MGL(Clone)").ToArray();
        Assert.Equal(75, blasts.Length);
        // The splash sits exactly at the torso position read before the cast, is frozen in place,
        // and all 75 explosions fall within 5 × 1.42 = 7.1 of it.
        Assert.All(blasts, b => Assert.True(Vector3.Distance(b.transform.position, splash.transform.position) <= 5 * 1.42f));
        Engine.Run(5.1f);
        // After 5.1 more seconds the splash has been destroyed.
        Assert.False(splash);
    }

    [Fact]
    public void TheStandArrowAwakensAStandUserAndItsStand()
    {
        Spawn("虫箭shooter", Team.Red, -10);
        var user = Spawn("Jojotaro", Team.Blue, 10);
        Engine.Run(1f);
        var stand = StandOf(user);
        Assert.Equal((99999999, 99999999), (user.level, stand.level));
        Assert.Equal((6000f, 24000f), (user.data.maxHealth, stand.data.maxHealth));
        Assert.Equal((11f, 11f), (user.attackSpeed, stand.attackSpeed));
        // After one second of the arrow shooter's fire both user and stand are boosted, and every
        // material on the user has red, green and blue at or below 0, that is black.
        Assert.All(user.GetComponentsInChildren<Renderer>().SelectMany(r => r.materials), m => Assert.True(m.color.r <= 0 && m.color.g <= 0 && m.color.b <= 0));
    }

    [Fact]
    public void TheStandArrowLeavesAUnitWithoutAStandAsItWas()
    {
        var unit = Spawn("Joseph Joestar", Team.Blue, 0);
        Engine.Step();
        var arrow = MyPool.GetObject("虫箭").GetComponent<虫箭>();
        arrow.DoEffect(new HitData { transform = unit.data.mainRig.transform });
        // A unit without a stand keeps level 1, 1500 max health and attack speed 1 after the arrow
        // hits it.
        Assert.Equal((1, 1500f, 1f), (unit.level, unit.data.maxHealth, unit.attackSpeed));
        // A hit on a plain ground object must make DoEffect return true.
        Assert.True(arrow.DoEffect(new HitData { transform = new GameObject("Ground").transform }));
    }

    [Fact]
    public void SilverChariotWearsTheBundlesSkinASecondAfterItSpawns()
    {
        var user = Spawn("Jan Pierre Polnareff", Team.Red, 0);
        Engine.Run(0.5f);
        var skin = Init.JOJO包.LoadAsset<Material>("银色战车");
        var renderers = StandOf(user).GetComponentsInChildren<Renderer>();
        Assert.DoesNotContain(renderers, r => r.sharedMaterials.All(m => m == skin));
        Engine.Run(0.6f);
        // At 0.5 seconds no renderer is fully skinned yet, and by 1.1 seconds every shared
        // material is the bundle's skin, bracketing the one-second delay.
        Assert.All(renderers, r => Assert.All(r.sharedMaterials, m => Assert.Same(skin, m)));
    }

    [Fact]
    public void FrozenInTimeHoldsAUnitStillForItsTime()
    {
        var unit = Spawn("UNIT_TRIBAL_CLUB", Team.Red, 0);
        unit.gameObject.AddComponent<被时停>().时间 = 2;
        Engine.Step();
        Assert.All(unit.data.allRigs.AllRigs, r => Assert.True(r.isKinematic));
        Engine.Run(1.9f);
        Assert.All(unit.data.allRigs.AllRigs, r => Assert.True(r.isKinematic));
        Engine.Run(0.2f);
        // With 时间 set to 2 the unit stays frozen past 1.9 seconds and is free again by about 2.1.
        Assert.All(unit.data.allRigs.AllRigs, r => Assert.False(r.isKinematic));
    }
}
