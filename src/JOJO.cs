/*
 * Loads an embedded asset bundle and wires its contents into the game: Init appends the bundle's
 * prefabs to the unit database's private lists by reflection, then creates two hidden objects
 * hosting 加载 and SecretUnlockChecker. 加载 reacts to scene loads by placing a secret-unlock prefab
 * in one sandbox map and adding seven blueprints to the unit editor's base list.
 * SecretUnlockChecker polls the save service every frame to evaluate unlock conditions from the
 * same bundle. 替身使者 spawns and steers a companion unit through a small state machine, and 连打 reads
 * that companion to spawn a burst of objects around it.
 */
using BepInEx;
using Landfall.TABS;
using Landfall.TABS.UnitEditor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JOJO;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace JOJO
{
    /// <summary>
    /// Both constructors depend on the bundle: the static one loads it before the instance one
    /// enumerates it.
    /// </summary>
    public class Init
    {
        /// <summary>
        /// Shared bundle handle read later by SecretUnlockChecker.Start and 加载.SceneLoaded, so it
        /// must be loaded before either runs.
        /// </summary>
        public static AssetBundle JOJO包;
        /// <summary>
        /// Runs once, before first use of Init, turning the embedded byte array from Resources.JOJO
        /// into a bundle in memory.
        /// </summary>
        static Init()
        {
            JOJO包 = AssetBundle.LoadFromMemory(Resources.Resources.JOJO);
        }
        /// <summary>
        /// Each construction appends every qualifying prefab again, so building Init twice puts
        /// duplicates in the database lists.
        /// </summary>
        public Init()
        {
            var DataSet = LandfallUnitDatabase.GetDatabase();
            // Each GameObject is filed under the first matching component in the order Unit,
            // WeaponItem, ProjectileEntity, SpecialAbility, PropItem; a prefab with none of these
            // is skipped.
            foreach (var asset in JOJO包.LoadAllAssets<GameObject>())
            {
                if (asset != null)
                {
                    if (asset.GetComponent<Unit>() != null)
                    {
                        // The database keeps these lists in private instance fields, so they are
                        // fetched by name through reflection; a renamed field makes GetField
                        // return null and the chain throw.
                        List<GameObject> Units = (List<GameObject>)typeof(LandfallUnitDatabase).GetField("UnitBases", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(DataSet);
                        Units.Add(asset);
                        // Writes back the same list object that was just mutated in place.
                        typeof(LandfallUnitDatabase).GetField("UnitBases", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DataSet,Units);
                    }
                    else if (asset.GetComponent<WeaponItem>() != null)
                    {
                        List<GameObject> Weapons = (List<GameObject>)typeof(LandfallUnitDatabase).GetField("Weapons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(DataSet);
                        Weapons.Add(asset);
                        typeof(LandfallUnitDatabase).GetField("Weapons", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DataSet,Weapons);
                    }
                    else if (asset.GetComponent<ProjectileEntity>() != null)
                    {
                        List<GameObject> Projectiles = (List<GameObject>)typeof(LandfallUnitDatabase).GetField("Projectiles", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(DataSet);
                        Projectiles.Add(asset);
                        typeof(LandfallUnitDatabase).GetField("Projectiles", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DataSet,Projectiles);
                    }
                    else if (asset.GetComponent<SpecialAbility>() != null)
                    {
                        List<GameObject> CombatMoves = (List<GameObject>)typeof(LandfallUnitDatabase).GetField("CombatMoves", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(DataSet);
                        CombatMoves.Add(asset);
                        typeof(LandfallUnitDatabase).GetField("CombatMoves", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DataSet, CombatMoves);
                    }
                    else if (asset.GetComponent<PropItem>() != null)
                    {
                        List<GameObject> CharacterProps = (List<GameObject>)typeof(LandfallUnitDatabase).GetField("CharacterProps", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(DataSet);
                        CharacterProps.Add(asset);
                        typeof(LandfallUnitDatabase).GetField("CharacterProps", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DataSet, CharacterProps);
                    }
                }
            }
            // Persistent helper objects: 加载 hooks scene loads and 隐藏 carries the unlock checker.
            GameObject 加载 = new GameObject();
            加载.name = "加载";
            // HideAndDontSave keeps the objects out of the hierarchy and out of saved scenes.
            加载.hideFlags = HideFlags.HideAndDontSave;
            加载.AddComponent<global::加载>();
            GameObject 隐藏 = new GameObject();
            隐藏.name = "隐藏";
            隐藏.hideFlags = HideFlags.HideAndDontSave;
            隐藏.AddComponent<SecretUnlockChecker>();

        }
    }
}
/// <summary>
/// Small renderer and vector helpers used by the stand code.
/// </summary>
public static class STool
{
    /// <summary>
    /// 据说是修改材质颜色
    /// </summary>
    public static void RendererColorChanger(Renderer[] renderers, UnityEngine.Color color)
    {
        
        // Reading materials hands back the renderer's own material instances, so every material on
        // every renderer gets the colour without touching the shared assets.
        for (int a = 0; a < renderers.Length; a++)
        {
            foreach (Material item in renderers[a].materials)
            {
                item.color = color;
            }
        }
    }
    /// <summary>
    /// Copies the array element by element into a new list, keeping order; an empty array gives an
    /// empty list.
    /// </summary>
    public static List<T> ToList<T>(T[] ts)
    {
        List<T> list = new List<T>();
        foreach (var item in ts)
        {
            list.Add(item);
        }
        return list;
    }
    public static void RendererColorChanger(MeshRenderer[] renderers, UnityEngine.Color color)
    {
        for (int a = 0; a < renderers.Length; a++)
        {
            foreach (Material item in renderers[a].materials)
            {
                item.color = color;
            }
        }
    }
    public static void RendererColorChanger(SkinnedMeshRenderer[] renderers, UnityEngine.Color color)
    {
        for (int a = 0; a < renderers.Length; a++)
        {
            foreach (Material item in renderers[a].materials)
            {
                item.color = color;
            }
        }
    }
    /// <summary>
    /// Every renderer receives the same array, so they all end up with an identical material set.
    /// </summary>
    public static void RendererColorChanger(Renderer[] renderers, Material[] color)
    {
        for (int a = 0; a < renderers.Length; a++)
        {
            renderers[a].materials = color;
        }
    }
    public static void RendererColorChanger(MeshRenderer[] renderers, Material[] color)
    {
        for (int a = 0; a < renderers.Length; a++)
        {
            renderers[a].materials = color;
        }
    }
    public static void RendererColorChanger(SkinnedMeshRenderer[] renderers, Material[] color)
    {
        for (int a = 0; a < renderers.Length; a++)
        {
            renderers[a].materials = color;
        }
    }
    /// <summary>
    /// 对V3的每个数值进行加法
    /// </summary>
    public static UnityEngine.Vector3 AddV3(this UnityEngine.Vector3 vector3,float x = 0,float y = 0,float z = 0)
    {
        // Offsets each axis independently; omitted arguments default to 0, e.g. (1,2,3).AddV3(y:
        // 0.5f) gives (1,2.5,3).
        return new Vector3(vector3.x + x,vector3.y + y, vector3.z + z);
    }
}
/// <summary>
/// Drives a stand: a second unit spawned beside its owner, whose state is recomputed every frame
/// from distances and which is moved by rewriting rig positions directly.
/// </summary>
public class 替身使者 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Spawned instance, set in Start; 连打 reads it through this field.
    /// </summary>
    public GameObject 替身对象;
    public UnitBlueprint 替身;
    /// <summary>
    /// Recomputed at the top of each Update, so outside writes last one frame at most.
    /// </summary>
    public 替身使者.状态 状态现状;
    /// <summary>
    /// Reach in world units, used both for noticing the owner's target and for recalling a drifting
    /// stand.
    /// </summary>
    public float 射程;
    /// <summary>
    /// Maximum step per Update call with no deltaTime scaling, so at 3 the main rig moves up to 3
    /// units every frame regardless of frame rate.
    /// </summary>
    public float 速度;
    private void Start()
    {
        // Spawns one copy on the owner's team at its pose and keeps the first spawned object.
        this.替身对象 = this.替身.Spawn(base.transform.position, base.transform.rotation, base.GetComponent<Landfall.TABS.Unit>().data.team, 1f, default(TFBGames.UnitPoolInfo?))[0];
        // Parenting under the owner ties the stand's transform hierarchy to the owner.
        this.替身对象.transform.SetParent(base.GetComponent<Landfall.TABS.Unit>().transform);
    }
    private void Update()
    {
        // Owner and stand share one fate: if either is dead, both are killed, health forced to 0,
        // the stand destroyed and this component disabled so later frames do nothing.
        if (base.GetComponent<Landfall.TABS.Unit>().data.Dead || this.替身对象.GetComponent<Landfall.TABS.Unit>().data.Dead)
        {
            base.GetComponent<Landfall.TABS.Unit>().data.healthHandler.Die(null);
            this.替身对象.GetComponent<Landfall.TABS.Unit>().data.healthHandler.Die(null);
            base.GetComponent<Landfall.TABS.Unit>().data.health = 0f;
            this.替身对象.GetComponent<Landfall.TABS.Unit>().data.health = 0f;
            UnityEngine.Object.Destroy(this.替身对象);
            base.enabled = false;
            return;
        }
        // With a target within 射程 of the owner, the stand either fights (already within 2.5 of
        // that target) or closes in; otherwise it returns or idles depending on its distance from
        // the owner.
        if (base.GetComponent<Landfall.TABS.Unit>().data.targetData && Vector3.Distance(base.GetComponent<Landfall.TABS.Unit>().data.mainRig.transform.position, base.GetComponent<Landfall.TABS.Unit>().data.targetData.mainRig.transform.position) <= this.射程)
        {
            // Distance is measured to the owner's target, not the stand's own; the stand only
            // needs some target to qualify for 战斗.
            if (this.替身对象.GetComponent<Landfall.TABS.Unit>().data.targetData && Vector3.Distance(this.替身对象.GetComponent<Landfall.TABS.Unit>().data.mainRig.transform.position, base.GetComponent<Landfall.TABS.Unit>().data.targetData.mainRig.transform.position) <= 2.5f)
            {
                this.状态现状 = 替身使者.状态.战斗;
            }
            else
            {
                this.状态现状 = 替身使者.状态.攻击;
            }
        }
        else
        {
            // Example with 射程 4: a stand 5 units from an owner without a target enters 回归, one 3
            // units away enters 待命.
            if (Vector3.Distance(base.GetComponent<Landfall.TABS.Unit>().data.mainRig.transform.position, this.替身对象.GetComponent<Landfall.TABS.Unit>().data.mainRig.transform.position) >= this.射程)
            {
                this.状态现状 = 替身使者.状态.回归;
            }
            else
            {
                this.状态现状 = 替身使者.状态.待命;
            }
        }
        // 战斗 matches neither branch below, so in that state no position is overwritten and the
        // stand's own AI acts.
        if (this.状态现状 != 替身使者.状态.待命)
        {
            if (this.状态现状 == 替身使者.状态.攻击)
            {
                // MoveTowards never overshoots, so the last step lands exactly on the owner's
                // target's main rig.
                this.替身对象.GetComponent<Landfall.TABS.Unit>().data.mainRig.transform.position = Vector3.MoveTowards(this.替身对象.GetComponent<Landfall.TABS.Unit>().data.mainRig.transform.position, base.GetComponent<Landfall.TABS.Unit>().data.targetData.mainRig.transform.position, this.速度);
            }
            if (this.状态现状 == 替身使者.状态.回归)
            {
                // Pulls only the main rig toward the owner; the rest of the body follows through
                // its physics.
                this.替身对象.GetComponent<Landfall.TABS.Unit>().data.mainRig.transform.position = Vector3.MoveTowards(this.替身对象.GetComponent<Landfall.TABS.Unit>().data.mainRig.transform.position, base.GetComponent<Landfall.TABS.Unit>().data.mainRig.transform.position, this.速度);
                return;
            }
        }
        else
        {
            // Idle stands mirror the owner rig by rig with a shoulder offset; red-team stands sit
            // at x minus 0.6, others at x plus 0.6, both 0.6 higher.
            if (base.GetComponent<Landfall.TABS.Unit>().Team == Team.Red)
            {
                Rigidbody[] allRigs = base.GetComponent<Landfall.TABS.Unit>().data.allRigs.AllRigs;
                Rigidbody[] allRigs2 = this.替身对象.GetComponent<Landfall.TABS.Unit>().data.allRigs.AllRigs;
                for (int j = 0; j < allRigs2.Length; j++)
                {
                    // Rigs are paired by index, so this relies on both units sharing the same rig
                    // layout and the owner having at least as many rigs as the stand.
                    allRigs2[j].transform.position = STool.AddV3(allRigs[j].transform.position, -0.6f, 0.6f, 0f);
                    allRigs2[j].transform.rotation = allRigs[j].transform.rotation;
                    allRigs2[j].transform.localScale = allRigs[j].transform.localScale;
                    // Copying velocity as well keeps the stand moving with the owner instead of
                    // lagging a frame behind.
                    allRigs2[j].velocity = allRigs[j].velocity;
                }
            }
            else
            {
                Rigidbody[] allRigs3 = base.GetComponent<Landfall.TABS.Unit>().data.allRigs.AllRigs;
                Rigidbody[] allRigs4 = this.替身对象.GetComponent<Landfall.TABS.Unit>().data.allRigs.AllRigs;
                for (int k = 0; k < allRigs4.Length; k++)
                {
                    allRigs4[k].transform.position = STool.AddV3(allRigs3[k].transform.position, 0.6f, 0.6f, 0f);
                    allRigs4[k].transform.rotation = allRigs3[k].transform.rotation;
                    allRigs4[k].transform.localScale = allRigs3[k].transform.localScale;
                    allRigs4[k].velocity = allRigs3[k].velocity;
                }
            }
        }
    }
    /// <summary>
    /// Values are not in declaration order: 回归 is 2 and 战斗 is 3.
    /// </summary>
    public enum 状态
    {
        待命 = 0,
        攻击 = 1,
        战斗 = 3,
        回归 = 2
    }


    private IEnumerator 时停()
    {
        yield break;
    }
}
namespace JOJO.Resources
{
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {

        /// <summary>
        /// Created on first access of ResourceManager and reused afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            // Lazily builds a manager for the embedded resource set named
            // JOJO.Properties.Resources in this assembly.
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JOJO.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            // Setting this changes the culture used for every later lookup through this class.
            set
            {
                resourceCulture = value;
            }
        }

        internal static byte[] JOJO
        {
            get
            {
                // Looks up the embedded entry jojo; with a null culture the manager falls back to
                // the current UI culture, and the cast throws if the entry is not a byte array.
                object obj = ResourceManager.GetObject("jojo", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
/// <summary>
/// Re-evaluates unlock conditions every frame against what the save service reports as already
/// unlocked.
/// </summary>
public class SecretUnlockChecker : MonoBehaviour
{
    public SecretUnlockConditions conditions;
    public void Start()
    {
        // Start runs before the first Update, so conditions is set before the loop below reads it;
        // the bundle is already loaded because Init created this object.
        conditions = JOJO.Init.JOJO包.LoadAsset<SecretUnlockConditions>("HX");
    }
    public void Update()
    {
        // Conditions whose result is already unlocked are skipped, so finished ones cost only one
        // lookup per frame.
        foreach (var item in conditions.m_unlockConditions)
        {
            if (!ServiceLocator.GetService<ISaveLoaderService>().HasUnlockedSecret(item.m_unlock))
            {

                // Collects only the prerequisites already unlocked; CheckUnlockCondition decides
                // from this list whether the condition is met.
                List<string> has = new List<string>();
                foreach (var item2 in item.m_conditionUnlocks)
                {
                    if (ServiceLocator.GetService<ISaveLoaderService>().HasUnlockedSecret(item2))
                    {
                        has.Add(item2);
                    }
                }
                conditions.CheckUnlockCondition(has);
            }
        }
    }
}
/// <summary>
/// Adjusts particular scenes as they load: adds a secret-unlock prefab to one sandbox map and
/// extends the unit editor's base list.
/// </summary>
public class 加载 : MonoBehaviour
{
    public Material material;
	/// <summary>
	/// Subscribing in the constructor hooks the handler as soon as AddComponent builds the
	/// component; it is never removed.
	/// </summary>
	public 加载()
	{
		SceneManager.sceneLoaded += this.SceneLoaded;
	}
	public void SceneLoaded(Scene scene, LoadSceneMode loadSceneMode)
	{
        // Scenes are matched by exact name, so any other scene passes through untouched.
        if (scene.name == "04_Sandbox_Viking_VC")
        {
            GameObject
            secret = new GameObject();
            secret.name = "Secrets";
            // Instantiates the bundle prefab under a new Secrets object, keeping its world pose,
            // and sets the m_secret_key field on its SecretUnlock child.
            SLMA.s.SetField<SecretUnlock>(UnityEngine.Object.Instantiate<GameObject>(Init.JOJO包.LoadAsset<GameObject>("承太郎解锁"), secret.transform, true).GetComponentInChildren<SecretUnlock>(), "m_secret_key", "承太郎JOJO");
        }
        if (scene.name == "UnitCreator_GamepadUI")
        {
            // Finds the root object carrying UnitEditorManager; if no root has one, Find returns
            // null and the GetComponent call throws.
            UnitEditorManager manager = scene.GetRootGameObjects().ToList().Find((GameObject x) => x.GetComponent<UnitEditorManager>()).GetComponent<UnitEditorManager>();
            
            Debug.LogWarning(manager);
            Debug.LogWarning((UnitBlueprint)SLMATool.SLMADic["Stand-Star Platinum"]);
            // Builds a new list from the existing bases, appends seven wrappers and stores it as
            // an array, so the original bases come first and keep their order.
            manager.UnitBases = new List<UnitEditorManager.UnitBaseWrapper>(manager.UnitBases)
            {
                new UnitEditorManager.UnitBaseWrapper
                {
                    // Each wrapper takes name, blueprint and icon from the same dictionary entry;
                    // a missing key throws and stops the rest of the handler.
                    BaseDisplayName = ((UnitBlueprint)SLMATool.SLMADic["Stand-Star Platinum"]).Entity.Name,
                    UnitBaseBlueprint = ((UnitBlueprint)SLMATool.SLMADic["Stand-Star Platinum"]),
                    BaseIcon = ((UnitBlueprint)SLMATool.SLMADic["Stand-Star Platinum"]).Entity.SpriteIcon,
                    UnitBaseRestriction = CharacterItem.UnitBaseRestrictions.None
                },
                new UnitEditorManager.UnitBaseWrapper
                {
                    BaseDisplayName = ((UnitBlueprint)SLMATool.SLMADic["Stand-hierophant"]).Entity.Name,
                    UnitBaseBlueprint = ((UnitBlueprint)SLMATool.SLMADic["Stand-hierophant"]),
                    BaseIcon = ((UnitBlueprint)SLMATool.SLMADic["Stand-hierophant"]).Entity.SpriteIcon,
                    UnitBaseRestriction = CharacterItem.UnitBaseRestrictions.None
                },
                new UnitEditorManager.UnitBaseWrapper
                {
                    BaseDisplayName = ((UnitBlueprint)SLMATool.SLMADic["stand-Magician's Red"]).Entity.Name,
                    UnitBaseBlueprint = ((UnitBlueprint)SLMATool.SLMADic["stand-Magician's Red"]),
                    BaseIcon = ((UnitBlueprint)SLMATool.SLMADic["stand-Magician's Red"]).Entity.SpriteIcon,
                    UnitBaseRestriction = CharacterItem.UnitBaseRestrictions.None
                },
                new UnitEditorManager.UnitBaseWrapper
                {
                    BaseDisplayName = ((UnitBlueprint)SLMATool.SLMADic["Stand-Silver Chariot"]).Entity.Name,
                    UnitBaseBlueprint = ((UnitBlueprint)SLMATool.SLMADic["Stand-Silver Chariot"]),
                    BaseIcon = ((UnitBlueprint)SLMATool.SLMADic["Stand-Silver Chariot"]).Entity.SpriteIcon,
                    UnitBaseRestriction = CharacterItem.UnitBaseRestrictions.None
                },
                new UnitEditorManager.UnitBaseWrapper
                {
                    BaseDisplayName = ((UnitBlueprint)SLMATool.SLMADic["Stand-Bad Moon Rising"]).Entity.Name,
                    UnitBaseBlueprint = ((UnitBlueprint)SLMATool.SLMADic["Stand-Bad Moon Rising"]),
                    BaseIcon = ((UnitBlueprint)SLMATool.SLMADic["Stand-Bad Moon Rising"]).Entity.SpriteIcon,
                    UnitBaseRestriction = CharacterItem.UnitBaseRestrictions.None
                },
                new UnitEditorManager.UnitBaseWrapper
                {
                    BaseDisplayName = ((UnitBlueprint)SLMATool.SLMADic["Stand-The world"]).Entity.Name,
                    UnitBaseBlueprint = ((UnitBlueprint)SLMATool.SLMADic["Stand-The world"]),
                    BaseIcon = ((UnitBlueprint)SLMATool.SLMADic["Stand-The world"]).Entity.SpriteIcon,
                    UnitBaseRestriction = CharacterItem.UnitBaseRestrictions.None
                },
                new UnitEditorManager.UnitBaseWrapper
                {
                    BaseDisplayName = ((UnitBlueprint)SLMATool.SLMADic["Stand-loaf away my time"]).Entity.Name,
                    UnitBaseBlueprint = ((UnitBlueprint)SLMATool.SLMADic["Stand-loaf away my time"]),
                    BaseIcon = ((UnitBlueprint)SLMATool.SLMADic["Stand-loaf away my time"]).Entity.SpriteIcon,
                    UnitBaseRestriction = CharacterItem.UnitBaseRestrictions.None
                }
            }.ToArray();
        }
    }
}
/// <summary>
/// Lettered tiers for stand speed and range, highest at A.
/// </summary>
public static class 替身数据库
{
    //速度
    public static float 速A;
    public static float 速B;
    public static float 速C;
    public static float 速D;
    public static float 速E;
    //射程
    public static float 射程A;
    public static float 射程B;
    public static float 射程C;
    public static float 射程D;
    public static float 射程E;
    /// <summary>
    /// Speed values halve from B down (2, 1, 0.5, 0.25); range runs 25, 10, 4, 2, 1.
    /// </summary>
    static 替身数据库()
    {
        //速度
        速A = 3f;
        速B = 2f;
        速C = 1f;
        速D = 0.5f;
        速E = 0.25f;
        //射程
        射程A = 25f;
        射程B = 10f;
        射程C = 4f;
        射程D = 2f;
        射程E = 1f;
    }

}
/// <summary>
/// Combat move that fills the space around the caster's stand with spawned objects, each told which
/// stand unit it belongs to.
/// </summary>
public class 连打 : Move
{
    public override void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData)
    {
        // Plays the first AudioSource found in children, if any, once per move.
        if (base.GetComponentInChildren<AudioSource>())
        {
            base.GetComponentInChildren<AudioSource>().Play();
        }
        // Spawns 100 objects each time the move fires.
        for (int i = 0; i < 100; i++)
        {
            // Each copy appears at the stand's main rig plus a random offset of up to 2.1 on every
            // axis, e.g. a rig at (0,1,0) gives x in [-2.1,2.1] and y in [-1.1,3.1], and gets a 前进
            // whose 替身单位 is the stand's Unit; it needs a 替身使者 under the root's unit.
            Instantiate<GameObject>(this.spawn, STool.AddV3(base.transform.root.GetComponentInChildren<Unit>().GetComponentInChildren<替身使者>().替身对象.GetComponentInChildren<Unit>().data.mainRig.position,UnityEngine.Random.Range(-2.1f,2.1f), UnityEngine.Random.Range(-2.1f, 2.1f), UnityEngine.Random.Range(-2.1f, 2.1f)), base.transform.root.GetComponentInChildren<Unit>().GetComponentInChildren<替身使者>().替身对象.GetComponentInChildren<Unit>().data.mainRig.rotation).AddComponent<前进>().替身单位 = base.transform.root.GetComponentInChildren<Unit>().GetComponentInChildren<替身使者>().替身对象.GetComponentInChildren<Unit>();
        }
    }
    public GameObject spawn;
}
