// Stand-in for the game's database, its own assets (built from assets.txt), its save and secrets, and its
// scenes (see Units.cs). TABSGame.Boot starts it as the game would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Landfall.TABS.UnitEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace Landfall.TABS
{
    public class LandfallUnitDatabase : ScriptableObject
    {
        static LandfallUnitDatabase database;

        List<GameObject> UnitBases = new List<GameObject>();
        List<GameObject> Weapons = new List<GameObject>();
        List<GameObject> Projectiles = new List<GameObject>();
        List<GameObject> CombatMoves = new List<GameObject>();
        List<GameObject> CharacterProps = new List<GameObject>();
        List<UnitBlueprint> Units = new List<UnitBlueprint>();
        List<Faction> Factions = new List<Faction>();

        public static LandfallUnitDatabase GetDatabase() => database ??= GameAssets.Build();

        public void AddUnitWithID(UnitBlueprint unit)
        {
            if (!Units.Contains(unit)) Units.Add(unit);
        }

        public void AddFactionWithID(Faction faction)
        {
            if (!Factions.Contains(faction)) Factions.Add(faction);
        }

        /// <summary>Builds the game's own assets from the list in assets.txt and registers each by its kind.</summary>
        static class GameAssets
        {
            internal static LandfallUnitDatabase Build()
            {
                var db = CreateInstance<LandfallUnitDatabase>();
                var lines = new StreamReader(typeof(GameAssets).Assembly.GetManifestResourceStream("assets.txt")).ReadToEnd()
                    .Split('\n').Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Trim().Split(' ', 2)).ToArray();
                var bundle = AssetBundle.LoadFromMemory(System.Text.Encoding.UTF8.GetBytes(string.Join("\n", lines.Select(l => l[1]))));
                T Get<T>(string name) where T : Object => bundle.LoadAsset<T>(name);
                var kinds = new Dictionary<string, List<GameObject>>
                {
                    ["clothes"] = db.CharacterProps, ["weapons"] = db.Weapons, ["projectiles"] = db.Projectiles, ["moves"] = db.CombatMoves, ["bases"] = db.UnitBases,
                };
                foreach (var line in lines)
                    if (kinds.TryGetValue(line[0], out var list)) list.Add(Get<GameObject>(line[1].Split(' ')[1]));

                Get<Material>("TeamRed").color = new Color(0.8f, 0.1f, 0.1f);
                Get<Material>("TeamBlue").color = new Color(0.1f, 0.2f, 0.8f);
                foreach (var asset in bundle.LoadAllAssets<GameObject>())
                {
                    foreach (var renderer in asset.GetComponentsInChildren<Renderer>()) renderer.sharedMaterials = new[] { Get<Material>("Default") };
                    foreach (var teamColor in asset.GetComponentsInChildren<TeamColor>())
                        (teamColor.redMaterial, teamColor.blueMaterial) = (Get<Material>("TeamRed"), Get<Material>("TeamBlue"));
                }

                void Melee(string name, float damage, float range, float cooldown)
                {
                    var w = Get<GameObject>(name).GetComponent<MeleeWeapon>();
                    (w.damage, w.range, w.cooldown) = (damage, range, cooldown);
                }
                Melee("Leg_Boxer", 30, 1.5f, 0.5f);
                Melee("Zorro_rapier", 60, 2.5f, 0.6f);
                Melee("Club", 70, 2f, 1.5f);
                void Ranged(string name, string projectile, float range, float cooldown, float force)
                {
                    var w = Get<GameObject>(name).GetComponent<RangeWeapon>();
                    (w.ObjectToSpawn, w.maxRange, w.internalCooldown, w.force) = (Get<GameObject>(projectile), range, cooldown, force);
                }
                Ranged("Glock18", "P_M14", 30, 0.5f, 60);
                Ranged("HarpoonGun", "P_Harpoon", 25, 4, 40);
                Ranged("Throw_FireBall", "P_FireBall", 20, 3, 20);
                Ranged("Throw_Shuriken", "P_M14", 30, 1, 40);
                Ranged("Bow", "P_Arrow", 40, 2, 40);
                Get<GameObject>("B_CatapultRock").transform.GetChild(0).gameObject.SetActive(false);

                foreach (var move in db.CombatMoves)
                {
                    var e = move.GetComponent<ConditionalEvent>();
                    if (e) e.events = new[] { new ConditionalEventInstance { conditions = new[] {
                        new EventCondition { conditionType = EventCondition.ConditionType.Counter, value = 2 },
                        new EventCondition { conditionType = EventCondition.ConditionType.SecondsWaited, value = 4 },
                        new EventCondition { conditionType = EventCondition.ConditionType.Val, value = 2 } } } };
                    var spawn = move.GetComponent<SpawnObject>();
                    if (spawn) (spawn.objectToSpawn, spawn.numberToSpawn) = (Get<GameObject>("B_CatapultRock"), 3);
                }

                Humanoid.Build(Get<GameObject>("Humanoid"), Get<GameObject>("Eye"), Get<Material>("TeamRed"), Get<Material>("TeamBlue"), Get<Material>("Default"));
                foreach (var (name, weapon) in new[] { ("UNIT_TRIBAL_CLUB", "Club"), ("UNIT_MEDIEVAL_ARCHER", "Bow") })
                {
                    var blueprint = Get<UnitBlueprint>(name);
                    blueprint.Entity.Name = name;
                    blueprint.Entity.SpriteIcon = Sprite.Create(new Texture2D(64, 64), new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f));
                    blueprint.UnitBase = Get<GameObject>("Humanoid");
                    blueprint.RightWeapon = Get<GameObject>(weapon);
                    blueprint.m_props = new[] { Get<GameObject>("legacy_shirt001"), Get<GameObject>("wilnyl_pants001") };
                    db.AddUnitWithID(blueprint);
                }
                return db;
            }
        }
    }

    /// <summary>The body every unit base shares: its parts, in the order the game's code and mods rely on.</summary>
    static class Humanoid
    {
        internal const int Torso = 0, LeftArm = 2, RightArm = 3;
        /// <summary>
        /// The game's humanoid has many more rigidbodies than these six, with separate hips, upper
        /// and lower limbs, hands and feet. Here the torso comes first and serves as the main rig.
        /// </summary>
        static readonly (string name, Vector3 at)[] parts =
        {
            ("Torso", new Vector3(0, 1.2f, 0)), ("Head", new Vector3(0, 1.8f, 0)), ("LeftArm", new Vector3(-0.4f, 1.2f, 0)),
            ("RightArm", new Vector3(0.4f, 1.2f, 0)), ("LeftLeg", new Vector3(-0.2f, 0.5f, 0)), ("RightLeg", new Vector3(0.2f, 0.5f, 0)),
        };

        /// <summary>Children: 0 the rigidbodies, 1 the eyes, 2 the team-coloured body, 3 the hands' particle effects.</summary>
        internal static void Build(GameObject root, GameObject eye, Material red, Material blue, Material skin)
        {
            GameObject Child(string name, Transform parent)
            {
                var go = new GameObject(name);
                go.transform.SetParent(parent, false);
                return go;
            }
            var rigs = Child("Rigidbodies", root.transform);
            var bodies = parts.Select(p =>
            {
                var go = Child(p.name, rigs.transform);
                go.transform.localPosition = p.at;
                return go.AddComponent<Rigidbody>();
            }).ToArray();
            Child("Eyes", root.transform).AddComponent<EyeSpawner>().eyeObject = eye;
            var body = Child("Body", root.transform);
            body.AddComponent<SkinnedMeshRenderer>().sharedMaterials = new[] { skin };
            var colour = body.AddComponent<TeamColor>();
            (colour.redMaterial, colour.blueMaterial) = (red, blue);
            var effects = Child("Effects", root.transform);
            foreach (var hand in new[] { "LeftHandEffect", "RightHandEffect" })
            {
                var fx = Child(hand, effects.transform);
                fx.AddComponent<ParticleSystem>();
                var particles = fx.AddComponent<ParticleTeamColor>();
                (particles.redMat, particles.blueMat) = (red, blue);
            }
            var data = root.GetComponent<DataHandler>();
            root.GetComponent<Unit>().data = data;
            root.GetComponent<HealthHandler>().data = data;
            root.GetComponent<RigidbodyHolder>().AllRigs = bodies;
            (data.mainRig, data.allRigs, data.healthHandler) = (bodies[Torso], root.GetComponent<RigidbodyHolder>(), root.GetComponent<HealthHandler>());
        }
    }

    public interface ISaveLoaderService
    {
        bool HasUnlockedSecret(string key);
        void UnlockSecret(string key);
    }

    /// <summary>The game's save: it records the secrets the player has unlocked.</summary>
    public class SaveLoaderService : ISaveLoaderService
    {
        /// <summary>
        /// Unlocked secrets are kept in memory only and are lost when the process ends, whereas the
        /// game writes them to its save.
        /// </summary>
        readonly HashSet<string> secrets = new HashSet<string>();
        public IEnumerable<string> Unlocked => secrets;
        public bool HasUnlockedSecret(string key) => secrets.Contains(key);
        public void UnlockSecret(string key)
        {
            if (secrets.Add(key)) Debug.Log($"[secret] unlocked {key}");
        }
    }

    public static class ServiceLocator
    {
        static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        public static void AddService<T>(T service) => services[typeof(T)] = service;
        public static T GetService<T>() => (T)services[typeof(T)];
    }

    /// <summary>A secret in a scene, which the player finds.</summary>
    public class SecretUnlock : MonoBehaviour
    {
        string m_secret_key;
        public void Find() => ServiceLocator.GetService<ISaveLoaderService>().UnlockSecret(m_secret_key);
    }

    public class SecretUnlockConditions : ScriptableObject
    {
        [Serializable]
        public class UnlockCondition
        {
            public string m_unlock;
            public List<string> m_conditionUnlocks = new List<string>();
        }

        public List<UnlockCondition> m_unlockConditions = new List<UnlockCondition>();

        /// <summary>Unlocks each secret whose conditions are all among the unlocked secrets given.</summary>
        public void CheckUnlockCondition(List<string> unlocked)
        {
            var save = ServiceLocator.GetService<ISaveLoaderService>();
            foreach (var condition in m_unlockConditions)
                if (!save.HasUnlockedSecret(condition.m_unlock) && condition.m_conditionUnlocks.All(unlocked.Contains))
                    save.UnlockSecret(condition.m_unlock);
        }
    }

    /// <summary>Starts the game stand-in: its database, its save, its scenes, and the main menu.</summary>
    public static class TABSGame
    {
        public static void Boot()
        {
            if (SceneManager.scenesInBuild.Count > 0) return;
            LandfallUnitDatabase.GetDatabase();
            ServiceLocator.AddService<ISaveLoaderService>(new SaveLoaderService());
            SceneManager.scenesInBuild["MainMenu"] = () => new GameObject("MainMenu");
            SceneManager.scenesInBuild["04_Sandbox_Viking_VC"] = () => new GameObject("Map_Viking");
            SceneManager.scenesInBuild["UnitCreator_GamepadUI"] = () =>
            {
                var club = Resources.FindObjectsOfTypeAll<UnitBlueprint>().First(u => u.name == "UNIT_TRIBAL_CLUB");
                new GameObject("UnitEditorManager").AddComponent<UnitEditorManager>().UnitBases = new[]
                {
                    new UnitEditorManager.UnitBaseWrapper { BaseDisplayName = "Humanoid", UnitBaseBlueprint = club, BaseIcon = club.Entity.SpriteIcon },
                };
            };
            SceneManager.LoadScene("MainMenu");
        }
    }
}

namespace Landfall.TABS.UnitEditor
{
    public class UnitEditorManager : MonoBehaviour
    {
        [Serializable]
        public class UnitBaseWrapper
        {
            public string BaseDisplayName;
            public UnitBlueprint UnitBaseBlueprint;
            public Sprite BaseIcon;
            public CharacterItem.UnitBaseRestrictions UnitBaseRestriction;
        }

        public UnitBaseWrapper[] UnitBases;
    }
}
