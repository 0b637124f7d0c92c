using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Landfall.TABS;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the plug-in once, as the example does, and clears the scene after each test.</summary>
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// Every test's constructor calls LoadPlugin.
    /// </summary>
    protected GameTest() => Host.LoadPlugin();

    public void Dispose()
    {
        // LoadScene takes effect on the next frame, so the step is what clears the scene before
        // the next test.
        SceneManager.LoadScene("MainMenu");
        Engine.Step();
    }

    protected static Unit Spawn(string name, Team team, float x)
        => Host.Blueprint(name).Spawn(new Vector3(x, 0, 0), Quaternion.identity, team)[0].GetComponent<Unit>();

    /// <summary>A unit that won't die in the test: a tribal clubber with a great deal of health.</summary>
    protected static Unit Dummy(Team team, float x)
    {
        var unit = Spawn("UNIT_TRIBAL_CLUB", team, x);
        // The chained assignment sets both maximum and current health to 1e9.
        unit.data.health = unit.data.maxHealth = 1e9f;
        return unit;
    }

    protected static Unit StandOf(Unit user)
        => (user.GetComponent<替身使者>() ? user.GetComponent<替身使者>().替身对象 : user.GetComponent<远程替身使者>().替身对象).GetComponent<Unit>();

    /// <summary>The components of the type in play: active, in the scene, not assets.</summary>
    protected static T[] InScene<T>() where T : Component
        => Resources.FindObjectsOfTypeAll<T>().Where(c => c.gameObject.activeInHierarchy && c.gameObject.scene.IsValid()).ToArray();

    /// <summary>What the game prints while the frames run.</summary>
    protected static string Logged(Action frames)
    {
        var console = Console.Out;
        var log = new System.IO.StringWriter();
        Console.SetOut(log);
        try { frames(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }

    protected static List<GameObject> DatabaseList(string name)
        => (List<GameObject>)typeof(LandfallUnitDatabase).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(LandfallUnitDatabase.GetDatabase());
}
