// Stand-in for Totally Accurate Battle Simulator (the game, which can't be had here): units, their
// blueprints and data, and a plain battle: targeting, moving, weapons, projectiles, explosions, moves, death.
// Only what the JOJO mod calls and its jobs need; written from the mod's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Landfall.TABS.AI.Components.Modifiers;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace TFBGames
{
    public struct UnitPoolInfo { }
}

namespace Landfall.TABS.AI.Components.Modifiers
{
    public interface IMovementComponent { }
    /// <summary>Stops at the reach of the unit's weapons (what units do unless told otherwise).</summary>
    public class KeepRangedDistance : IMovementComponent { }
    /// <summary>Runs on into the target, whatever the reach of its weapons.</summary>
    public class NeverStopRunning : IMovementComponent { }
}

namespace Landfall.TABS
{
    public enum Team { Red, Blue }

    public struct DatabaseID
    {
        public int modID;
        public uint id;
        public DatabaseID(int modID, uint id) { this.modID = modID; this.id = id; }
    }

    [Serializable]
    public class DatabaseEntity
    {
        public string Name;
        public Sprite SpriteIcon;
        public DatabaseID GUID;
    }

    [Serializable]
    public class PropItemData
    {
        public int[] m_colors;
        public bool[] m_isTeamColor;
        public Vector3 m_positionOffset;
        public Vector3 m_scale = Vector3.one;
    }

    public class UnitBlueprint : ScriptableObject
    {
        public DatabaseEntity Entity = new DatabaseEntity();
        public GameObject UnitBase;
        public float health = 100f;
        public uint forceCost;
        public float movementSpeedMuiltiplier = 1f;
        public GameObject RightWeapon, LeftWeapon;
        public GameObject[] m_props;
        public PropItemData[] m_propData;
        public GameObject[] objectsToSpawnAsChildren;
        public List<IMovementComponent> MovementComponents = new List<IMovementComponent>();

        /// <summary>Spawns the unit: a copy of its base with its weapons in its hands, its props on its torso and its
        /// objects (moves) as children, on the team given.</summary>
        public GameObject[] Spawn(Vector3 position, Quaternion rotation, Team team, float size = 1f, TFBGames.UnitPoolInfo? poolInfo = null)
        {
            var go = Object.Instantiate(UnitBase, position, rotation);
            go.name = Entity.Name;
            go.transform.localScale = go.transform.localScale * size;
            var unit = go.GetComponent<Unit>();
            unit.unitBlueprint = this;
            unit.data.team = team;
            unit.data.maxHealth = unit.data.health = health;
            var rigs = unit.data.allRigs.AllRigs;
            Attach(RightWeapon, rigs[Humanoid.RightArm].transform);
            Attach(LeftWeapon, rigs[Humanoid.LeftArm].transform);
            for (int i = 0; i < (m_props?.Length ?? 0); i++)
            {
                var prop = Attach(m_props[i], unit.data.mainRig.transform);
                if (prop && m_propData != null && i < m_propData.Length)
                {
                    prop.transform.localPosition = m_propData[i].m_positionOffset;
                    prop.transform.localScale = m_propData[i].m_scale;
                }
            }
            foreach (var child in objectsToSpawnAsChildren ?? new GameObject[0]) Attach(child, go.transform);
            go.SetActive(true);
            return new[] { go };
        }

        static GameObject Attach(GameObject original, Transform parent)
        {
            if (!original) return null;
            var copy = Object.Instantiate(original, parent, false);
            copy.name = original.name;
            copy.SetActive(true);
            return copy;
        }
    }

    public class Faction : ScriptableObject
    {
        public DatabaseEntity Entity = new DatabaseEntity();
        public UnitBlueprint[] Units;
        bool m_isSecret;
    }

    public class Unit : MonoBehaviour
    {
        static readonly List<Unit> spawned = new List<Unit>();

        public DataHandler data;
        public DatabaseEntity Entity = new DatabaseEntity();
        public UnitBlueprint unitBlueprint;
        public int level = 1;
        public float attackSpeed = 1f;

        public Team Team => data.team;
        public void AddAttackSpeed(float amount) => attackSpeed += amount;

        /// <summary>The units in the battle that are still alive.</summary>
        public static Unit[] Alive => spawned.Where(u => u && !u.data.Dead && u.gameObject.activeInHierarchy).ToArray();
        /// <summary>Alive and not frozen: a unit whose body is kinematic can't move or strike.</summary>
        internal bool CanAct => this && !data.Dead && !data.mainRig.isKinematic;

        void Awake() => spawned.Add(this);

        /// <summary>Targets the nearest living enemy and walks to the reach of its weapons.</summary>
        void Update()
        {
            if (data.Dead) return;
            var me = data.mainRig.position;
            // Targeting and moving begin on a unit's first frame, with no wait for the player to
            // start the battle as the game has.
            var target = Alive.Where(u => u.Team != Team).OrderBy(u => Vector3.Distance(me, u.data.mainRig.position)).FirstOrDefault();
            data.targetData = target ? target.data : null;
            if (!CanAct) return;
            var to = target ? target.data.mainRig.position - me : Vector3.zero;
            bool runOn = unitBlueprint && unitBlueprint.MovementComponents.OfType<NeverStopRunning>().Any();
            float speed = 4f * (unitBlueprint ? unitBlueprint.movementSpeedMuiltiplier : 1f);
            var velocity = target && to.magnitude > (runOn ? 0.5f : Reach()) ? to.normalized * speed : Vector3.zero;
            // Giving every rig the same velocity makes the body slide as one piece, unlike the
            // game's units, which keep their balance and walk as physics-driven ragdolls.
            foreach (var rig in data.allRigs.AllRigs) rig.velocity = velocity;
        }

        float Reach() => GetComponentsInChildren<RangeWeapon>().Where(w => w.GetComponentInParent<Unit>() == this).Select(w => w.maxRange * 0.8f)
            .Concat(GetComponentsInChildren<MeleeWeapon>().Where(w => w.GetComponentInParent<Unit>() == this).Select(w => w.range * 0.8f))
            .DefaultIfEmpty(1f).Max();
    }

    public class DataHandler : MonoBehaviour
    {
        public DataHandler targetData;
        public Rigidbody mainRig;
        public RigidbodyHolder allRigs;
        public HealthHandler healthHandler;
        public Team team;
        public bool Dead;
        public float health = 100f, maxHealth = 100f;
    }

    public class RigidbodyHolder : MonoBehaviour
    {
        public Rigidbody[] AllRigs;
    }

    public class HealthHandler : MonoBehaviour
    {
        public DataHandler data;

        public void TakeDamage(float damage)
        {
            if (data.Dead) return;
            data.health -= damage;
            if (data.health <= 0) Die();
        }

        public void Die(Unit damager = null)
        {
            if (data.Dead) return;
            data.Dead = true;
            data.health = 0;
            foreach (var rig in data.allRigs.AllRigs) rig.velocity = Vector3.zero;
            Debug.Log($"[death] {name} ({data.team})");
        }
    }

    public class TeamHolder : MonoBehaviour
    {
        public Team team;
        public GameObject spawner;
    }

    public static class GameObjectExtensions
    {
        public static T FetchComponent<T>(this GameObject go) where T : Component => go.GetComponent<T>() ?? go.AddComponent<T>();

        /// <summary>Puts a copy of the prefab into play on a team.</summary>
        internal static GameObject SpawnOnTeam(GameObject prefab, Vector3 position, Quaternion rotation, Unit by)
        {
            var go = Object.Instantiate(prefab, position, rotation);
            go.SetActive(true);
            var holder = go.FetchComponent<TeamHolder>();
            holder.team = by.Team;
            holder.spawner = by.gameObject;
            return go;
        }
    }

    public class TeamColor : MonoBehaviour
    {
        public Material redMaterial, blueMaterial;

        void Start()
        {
            var unit = GetComponentInParent<Unit>();
            var renderer = GetComponent<Renderer>();
            var material = unit && unit.Team == Team.Blue ? blueMaterial : redMaterial;
            if (unit && renderer && material) renderer.materials = new[] { material };
        }
    }

    public class ParticleTeamColor : MonoBehaviour
    {
        public Material redMat, blueMat;

        void Start()
        {
            var unit = GetComponentInParent<Unit>();
            var material = unit && unit.Team == Team.Blue ? blueMat : redMat;
            if (unit && material) GetComponent<ParticleSystem>().startColor = material.color;
        }
    }

    public class EyeSpawner : MonoBehaviour
    {
        public GameObject eyeObject;

        void Start()
        {
            if (eyeObject) Object.Instantiate(eyeObject, transform, false).SetActive(true);
        }
    }
}
