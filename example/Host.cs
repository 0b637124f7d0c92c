// The host's part: starts the game stand-in and loads the JOJO plug-in as BepInEx's chainloader does.
using System;
using System.Linq;
using BepInEx;
using Landfall.TABS;
using UnityEngine;

public static class Host
{
    static GameObject manager;

    /// <summary>Boots the game, adds each BepInPlugin of the JOJO assembly to a hidden manager object,
    /// and runs frames until Unity's Start has run and the frame's destroys are done.</summary>
    public static GameObject LoadPlugin()
    {
        if (manager) return manager;
        TABSGame.Boot();
        manager = new GameObject("BepInEx_Manager") { hideFlags = HideFlags.HideAndDontSave };
        foreach (var type in typeof(JOJO.STARTING).Assembly.GetTypes().Where(t => t.IsDefined(typeof(BepInPlugin), false)))
            manager.AddComponent(type);
        Engine.Step();
        Engine.Step();
        return manager;
    }

    /// <summary>A unit by name: one the mod made, else one of the game's blueprints.</summary>
    public static UnitBlueprint Blueprint(string name)
        => (UnitBlueprint)(SLMATool.SLMADic.TryGetValue(name, out var b) ? b : SLMALoader.SDic["blueprints"][name]);

    /// <summary>The units in play, stands included, as spawned by blueprints.</summary>
    public static Unit[] Units() => Resources.FindObjectsOfTypeAll<Unit>().Where(u => u.unitBlueprint && u.gameObject.activeInHierarchy).ToArray();

    /// <summary>The rigidbodies in play that are kinematic (frozen).</summary>
    public static int KinematicCount() => Resources.FindObjectsOfTypeAll<Rigidbody>()
        .Count(r => r.isKinematic && r.gameObject.activeInHierarchy && r.gameObject.scene.IsValid());
}
