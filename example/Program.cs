// The example: dotnet run --project example -- [battle A B [seconds] [distance] | scene NAME]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Landfall.TABS;
using Landfall.TABS.UnitEditor;
using UnityEngine;
using UnityEngine.SceneManagement;

// Boots the game, copies five private lists of the unit database, loads the JOJO plug-in, then
// acts on the first argument. With no argument it prints the JOJO faction's units, their stands
// nested below them, and what the plug-in added to the database. "battle" spawns two named units
// and reports once a simulated second. "scene" loads a scene, finds its secrets and prints its
// contents. Any other argument gets no output of its own past loading. The invariant culture lets
// float.Parse read "2.5" on any locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
TABSGame.Boot();
var lists = new[] { "UnitBases", "Weapons", "Projectiles", "CombatMoves", "CharacterProps" }
    .ToDictionary(n => n, n => (List<GameObject>)typeof(LandfallUnitDatabase).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(LandfallUnitDatabase.GetDatabase()));
// The copies are taken before the plug-in loads, so the Except in the no-argument case lists only
// what the plug-in added. Except is set-based, so an object added twice shows once.
var before = lists.ToDictionary(l => l.Key, l => l.Value.ToList());
Host.LoadPlugin();
// Gives "-" for a null or empty sequence and "none" for an entry that tests false. A unit holding
// only a right weapon named Sword prints "Sword, none".
string Names(IEnumerable<GameObject> objects) => objects == null || !objects.Any() ? "-" : string.Join(", ", objects.Select(o => o ? o.name : "none"));
string Icon(Sprite s) => s ? $"{s.texture.width}x{s.texture.height}" : "none";

switch (args.FirstOrDefault())
{
    case null:
        var faction = (Faction)SLMATool.SLMADic["JOJO"];
        Console.WriteLine($"Faction {faction.Entity.Name}: icon {Icon(faction.Entity.SpriteIcon)}, {faction.Units.Length} units");
        // Prints one blueprint. If its base carries either stand component, it also prints the
        // stand's range and speed, then the stand's own blueprint four spaces deeper. The melee
        // component wins when both are present, and recursion stops at a base with neither.
        void Describe(UnitBlueprint u, string indent)
        {
            Console.WriteLine($"{indent}{u.Entity.Name}: health {u.health}, cost {u.forceCost}, icon {Icon(u.Entity.SpriteIcon)}, speed x{u.movementSpeedMuiltiplier}");
            Console.WriteLine($"{indent}  weapons: {Names(new[] { u.RightWeapon, u.LeftWeapon })}");
            Console.WriteLine($"{indent}  moves: {Names(u.objectsToSpawnAsChildren)}");
            Console.WriteLine($"{indent}  props: {Names(u.m_props)}");
            var melee = u.UnitBase.GetComponent<替身使者>();
            var ranged = u.UnitBase.GetComponent<远程替身使者>();
            if (!melee && !ranged) return;
            Console.WriteLine(melee ? $"{indent}  stand (替身使者): range {melee.射程}, speed {melee.速度}" : $"{indent}  stand (远程替身使者): range {ranged.射程}, speed {ranged.速度}");
            Describe(melee ? melee.替身 : ranged.替身, indent + "    ");
        }
        foreach (var unit in faction.Units) Describe(unit, "");
        Console.WriteLine("The bundle registered:");
        foreach (var (name, list) in lists) Console.WriteLine($"  {name}: {Names(list.Except(before[name]))}");
        break;

    case "battle":
        var red = Host.Blueprint(args[1]);
        var blue = Host.Blueprint(args[2]);
        float seconds = args.Length > 3 ? float.Parse(args[3]) : 10, distance = args.Length > 4 ? float.Parse(args[4]) : 10;
        red.Spawn(new Vector3(-distance / 2, 0, 0), Quaternion.identity, Team.Red);
        blue.Spawn(new Vector3(distance / 2, 0, 0), Quaternion.identity, Team.Blue);
        // Second 0 reports the spawn state without running the engine, and Engine.Run(1) comes
        // before each later report. A seconds value of 2.5 gives reports at 0, 1 and 2.
        for (int second = 0; second <= seconds; second++)
        {
            if (second > 0) Engine.Run(1);
            Console.WriteLine($"-- {second} s: {Host.KinematicCount()} kinematic rigidbodies");
            foreach (var u in Host.Units())
                Console.WriteLine($"   {u.name} {u.Team} {u.data.health:0}/{u.data.maxHealth:0} level {u.level} at {u.data.mainRig.position}{(u.data.Dead ? " dead" : "")}");
        }
        break;

    case "scene":
        SceneManager.LoadScene(args[1]);
        Engine.Run(0.1f);
        foreach (var secret in Resources.FindObjectsOfTypeAll<SecretUnlock>().Where(s => s.gameObject.activeInHierarchy && s.gameObject.scene.IsValid()))
            secret.Find();
        Engine.Run(0.1f);
        var scene = SceneManager.GetActiveScene();
        Console.WriteLine($"Scene {scene.name}:");
        foreach (var root in scene.GetRootGameObjects())
            Console.WriteLine($"  {root.name}" + (root.transform.childCount > 0 ? $": {Names(Enumerable.Range(0, root.transform.childCount).Select(i => root.transform.GetChild(i).gameObject))}" : ""));
        foreach (var editor in scene.GetRootGameObjects().Select(r => r.GetComponent<UnitEditorManager>()).Where(e => e))
            foreach (var b in editor.UnitBases)
                Console.WriteLine($"  base {b.BaseDisplayName}: blueprint {b.UnitBaseBlueprint.Entity.Name}, icon {Icon(b.BaseIcon)}");
        // The cast requires the registered service to be a SaveLoaderService; otherwise it throws
        // InvalidCastException.
        Console.WriteLine($"Unlocked secrets: {string.Join(", ", ((SaveLoaderService)ServiceLocator.GetService<ISaveLoaderService>()).Unlocked)}");
        break;
}
