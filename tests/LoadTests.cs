/*
 * Checks what loading the plug-in leaves behind: the JOJO faction and its stand users, the
 * registered prop and the hidden hook objects, units made by the two CreateUnit helpers, pool
 * copies from MyPool and lookups through SLMALoader.SDic. GameTest loads the plug-in before each
 * test and reloads the main menu after it.
 */
using System.Linq;
using JOJO;
using Landfall.TABS;
using Landfall.TABS.AI.Components.Modifiers;
using UnityEngine;
using Xunit;
using MyPool = SLMA.UPool.MyPool;

public class LoadTests : GameTest
{
    [Fact]
    public void LoadingThePluginBuildsTheSecretJojoFactionWithItsStandUsers()
    {
        // SLMADic holds objects of several kinds by name, so each lookup is cast to the type the
        // test expects.
        var faction = (Faction)SLMATool.SLMADic["JOJO"];
        Assert.Equal(new[] { "Jojotaro", "kakyoin", "Joseph Joestar", "Muhammad Avdol", "Jan Pierre Polnareff", "Dio", "东方", "TheReJOrdist", "虫箭shooter" },
            faction.Units.Select(u => u.Entity.Name));
        // m_isSecret is private, so reflection reads whether the faction is marked secret.
        Assert.True((bool)typeof(Faction).GetField("m_isSecret", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(faction));
        Assert.Equal(128, faction.Entity.SpriteIcon.texture.width);
        var jojotaro = faction.Units[0];
        // One tuple checks health, force cost and icon height together; the literal suffixes give
        // the expected tuple the same element types as the fields, so the two tuples can compare
        // equal.
        Assert.Equal((2000f, 10000u, 64), (jojotaro.health, jojotaro.forceCost, jojotaro.Entity.SpriteIcon.texture.height));
        Assert.Equal(8, jojotaro.m_props.Length);
        var user = jojotaro.UnitBase.GetComponent<替身使者>();
        // The object cast makes Assert.Same compare references: the stand must be the stored 白金之星
        // blueprint itself, not a copy of it.
        Assert.Same((object)SLMATool.SLMADic["白金之星"], user.替身);
        Assert.Equal((4f, 3f), (user.射程, user.速度));
        Assert.Equal(new[] { "白金连打", "白金时停", "白金格挡" }, user.替身.objectsToSpawnAsChildren.Select(o => o.name));
        // The second unit uses 远程替身使者 instead, with a 射程 of 25 against the first unit's 4.
        var ranged = faction.Units[1].UnitBase.GetComponent<远程替身使者>();
        Assert.Equal(("hierophant", 25f, 2f), (ranged.替身.Entity.Name, ranged.射程, ranged.速度));
    }

    [Fact]
    public void InitRegistersTheBundlesPropAndStartsTheSceneHookAndTheSecretChecker()
    {
        Assert.Contains(Init.JOJO包.LoadAsset<GameObject>("承太郎帽子"), DatabaseList("CharacterProps"));
        // FindObjectsOfTypeAll also returns objects hidden by HideFlags, so Assert.Single fails if
        // more than one 加载 exists anywhere.
        var hook = Assert.Single(Resources.FindObjectsOfTypeAll<加载>());
        Assert.Equal(("加载", HideFlags.HideAndDontSave), (hook.name, hook.gameObject.hideFlags));
        var checker = Assert.Single(Resources.FindObjectsOfTypeAll<SecretUnlockChecker>());
        Assert.Same(Init.JOJO包.LoadAsset<SecretUnlockConditions>("HX"), checker.conditions);
    }

    [Fact]
    public void CreateUnitCopiesTheTribalClubberIntoTheFactionAndGetSpriteTakesThePngsSize()
    {
        var faction = SLMATool.CreateFaction("Test faction");
        var sprite = STARTING.GetSprite("Dong.png");
        // With a null base, the test expects a new blueprint that shares the tribal clubber's
        // UnitBase, has its weapon and props cleared and holds one KeepRangedDistance movement
        // component.
        var unit = STARTING.CreateUnit("Test unit", null, faction, sprite);
        var club = (UnitBlueprint)SLMALoader.SDic["blueprints"]["UNIT_TRIBAL_CLUB"];
        Assert.NotSame(club, unit);
        Assert.Same(club.UnitBase, unit.UnitBase);
        Assert.Null(unit.RightWeapon);
        Assert.Null(unit.m_props);
        Assert.IsType<KeepRangedDistance>(Assert.Single(unit.MovementComponents));
        Assert.Equal(("Test unit", sprite), (unit.Entity.Name, unit.Entity.SpriteIcon));
        Assert.Equal((64f, 64f), (sprite.rect.width, sprite.rect.height));
        Assert.Same(unit, Assert.Single(faction.Units));
        // Creating the unit also registers it by name in SLMADic and in the database's private
        // Units list.
        Assert.Same((object)unit, SLMATool.SLMADic["Test unit"]);
        Assert.Contains(unit, (System.Collections.Generic.List<UnitBlueprint>)typeof(LandfallUnitDatabase)
            .GetField("Units", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(LandfallUnitDatabase.GetDatabase()));
    }

    [Fact]
    public void CreateUnitWithoutAFactionOrWithABase()
    {
        // The count is taken first to show that a unit made with no faction leaves the JOJO
        // faction's units unchanged.
        var units = ((Faction)SLMATool.SLMADic["JOJO"]).Units.Length;
        var loose = STARTING.CreateUnit("Loose unit", null, null, null);
        Assert.Same((object)loose, SLMATool.SLMADic["Loose unit"]);
        Assert.Equal(units, ((Faction)SLMATool.SLMADic["JOJO"]).Units.Length);
        var archer = (UnitBlueprint)SLMALoader.SDic["blueprints"]["UNIT_MEDIEVAL_ARCHER"];
        var shooter = Host.Blueprint("虫箭shooter");
        Assert.Same(archer.UnitBase, shooter.UnitBase);
        // 虫箭shooter keeps the archer's base but fires the pooled 虫箭 object, while the archer's own
        // weapon still has a projectile set.
        Assert.Same(MyPool.GetObject("虫箭"), shooter.RightWeapon.GetComponent<RangeWeapon>().ObjectToSpawn);
        Assert.NotNull(archer.RightWeapon.GetComponent<RangeWeapon>().ObjectToSpawn);
        // Unlike STARTING.CreateUnit, the one-argument SLMATool.CreateUnit keeps the clubber's
        // weapon, named Club.
        Assert.Equal("Club", SLMATool.CreateUnit("Plain unit").RightWeapon.name);
    }

    [Fact]
    public void ThePoolKeepsAnInactiveCopySeparateFromItsOriginal()
    {
        var original = (GameObject)SLMALoader.SDic["weapons"]["Leg_Boxer"];
        // The pooled copy is inactive with its renderers off and gains MeleeWeaponSpawn, while the
        // original keeps its renderers on and lacks that component, so changes to the copy leave
        // the game's weapon intact.
        var copy = MyPool.GetObject("替身拳套");
        Assert.NotSame(original, copy);
        Assert.False(copy.activeSelf);
        Assert.All(copy.GetComponentsInChildren<Renderer>(), r => Assert.False(r.enabled));
        Assert.All(original.GetComponentsInChildren<Renderer>(), r => Assert.True(r.enabled));
        Assert.NotNull(copy.GetComponent<MeleeWeaponSpawn>());
        Assert.Null(original.GetComponent<MeleeWeaponSpawn>());
    }

    [Fact]
    public void SDicFindsAGameAssetOfEachKind()
    {
        // SDic is keyed by category and then by asset name; each entry is checked for a component
        // typical of its category.
        Assert.NotNull(((GameObject)SLMALoader.SDic["clothes"]["legacy_shirt001"]).GetComponent<PropItem>());
        Assert.NotNull(((GameObject)SLMALoader.SDic["weapons"]["Throw_Shuriken"]).GetComponent<RangeWeapon>());
        Assert.NotNull(((GameObject)SLMALoader.SDic["moves"]["BallAndChain_Jump"]).GetComponent<ConditionalEvent>());
        Assert.NotNull(((GameObject)SLMALoader.SDic["projectiles"]["P_M14"]).GetComponent<ProjectileHit>());
        Assert.NotNull(((GameObject)SLMALoader.SDic["explosions"]["E_Explosion_MGL"]).GetComponent<Explosion>());
        Assert.NotNull(((GameObject)SLMALoader.SDic["bases"]["Humanoid"]).GetComponent<Unit>());
        Assert.IsType<Material>(SLMALoader.SDic["materials"]["EyeBlack"]);
        Assert.IsType<UnitBlueprint>(SLMALoader.SDic["blueprints"]["UNIT_TRIBAL_CLUB"]);
    }
}
