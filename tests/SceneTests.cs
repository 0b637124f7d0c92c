/*
 * Loads game scenes with the plug-in in place and checks what it adds: a findable secret in the
 * Viking sandbox that unlocks JOJO, no secret elsewhere, and the stand bases in the unit creator
 * after the game's own Humanoid base.
 */
using System.Linq;
using Landfall.TABS;
using Landfall.TABS.UnitEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests : GameTest
{
    static ISaveLoaderService Save => ServiceLocator.GetService<ISaveLoaderService>();

    [Fact]
    public void TheVikingSandboxHidesJotarosSecretWhichUnlocksJojoOnceFound()
    {
        SceneManager.LoadScene("04_Sandbox_Viking_VC");
        // Runs a tenth of a second of frames so the loaded scene is in place before its roots are
        // searched.
        Engine.Run(0.1f);
        var secrets = SceneManager.GetActiveScene().GetRootGameObjects().Single(g => g.name == "Secrets");
        var secret = Assert.Single(secrets.GetComponentsInChildren<SecretUnlock>());
        Assert.False(Save.HasUnlockedSecret("JOJO"));
        // Finding the secret saves 承太郎JOJO at once, but JOJO is unlocked only after another frame,
        // so the last check must follow Engine.Step.
        secret.Find();
        Assert.True(Save.HasUnlockedSecret("承太郎JOJO"));
        Engine.Step();
        Assert.True(Save.HasUnlockedSecret("JOJO"));
    }

    [Fact]
    public void OtherScenesGetNoSecret()
    {
        SceneManager.LoadScene("MainMenu");
        Engine.Step();
        Assert.Empty(InScene<SecretUnlock>());
    }

    [Fact]
    public void TheUnitCreatorKeepsTheGamesBasesAndGainsTheSevenStandBases()
    {
        SceneManager.LoadScene("UnitCreator_GamepadUI");
        // Single(e => e) relies on Unity's object-to-bool conversion to skip roots that lack a
        // UnitEditorManager.
        var editor = SceneManager.GetActiveScene().GetRootGameObjects().Select(g => g.GetComponent<UnitEditorManager>()).Single(e => e);
        Assert.Equal(new[] { "Humanoid", "Stand-Star Platinum", "Stand-hierophant", "stand-Magician's Red", "Stand-Silver Chariot", "Stand-Bad Moon Rising", "Stand-The world", "Stand-loaf away my time" },
            editor.UnitBases.Select(b => b.BaseDisplayName));
        // Skip(1) passes over the game's Humanoid base, so only the stand bases must match their
        // registered blueprints.
        Assert.All(editor.UnitBases.Skip(1), b =>
        {
            Assert.Same((object)SLMATool.SLMADic[b.BaseDisplayName], b.UnitBaseBlueprint);
            Assert.Same(b.UnitBaseBlueprint.Entity.SpriteIcon, b.BaseIcon);
            Assert.True(b.UnitBaseBlueprint.UnitBase.GetComponent<替身使者>() || b.UnitBaseBlueprint.UnitBase.GetComponent<远程替身使者>());
        });
    }
}
