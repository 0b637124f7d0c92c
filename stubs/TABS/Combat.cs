// Stand-in for the game's weapons, projectiles, explosions and moves (see Units.cs).
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace Landfall.TABS
{
    public class CharacterItem : MonoBehaviour
    {
        public enum UnitBaseRestrictions { None }
        public DatabaseEntity Entity = new DatabaseEntity();
    }
    public class WeaponItem : CharacterItem { }
    public class PropItem : CharacterItem { }
    public class SpecialAbility : CharacterItem { }
    public class ProjectileEntity : MonoBehaviour { }
    /// <summary>Shows the projectile in the thrower's hand.</summary>
    public class ShowProjectile : MonoBehaviour { }

    public class MeleeWeapon : MonoBehaviour
    {
        public float damage = 50f, range = 2f, cooldown = 1f;
        float counter;

        /// <summary>Strikes the unit's target within reach, once a cooldown; a MeleeWeaponSpawn spawns its object there.</summary>
        void Update()
        {
            var unit = GetComponentInParent<Unit>();
            if (!unit || !unit.CanAct) return;
            counter += Time.deltaTime * unit.attackSpeed;
            var target = unit.data.targetData;
            if (counter < cooldown || !target || Vector3.Distance(unit.data.mainRig.position, target.mainRig.position) > range) return;
            counter = 0;
            target.healthHandler.TakeDamage(damage);
            var spawn = GetComponent<MeleeWeaponSpawn>();
            if (spawn && spawn.objectToSpawn) GameObjectExtensions.SpawnOnTeam(spawn.objectToSpawn, target.mainRig.position, Quaternion.identity, unit);
        }
    }

    public class MeleeWeaponSpawn : MonoBehaviour
    {
        public GameObject objectToSpawn;
    }

    public class RangeWeapon : MonoBehaviour
    {
        public GameObject ObjectToSpawn;
        public Vector3 positionOffset;
        public float internalCooldown = 1f, internalCounter, maxRange = 30f, spread, force = 40f;
        public int numberOfObjects = 1;

        /// <summary>Fires once the counter reaches the cooldown and the target is within range.</summary>
        void Update()
        {
            var unit = GetComponentInParent<Unit>();
            if (!unit || !unit.CanAct || !ObjectToSpawn) return;
            internalCounter += Time.deltaTime * unit.attackSpeed;
            var target = unit.data.targetData;
            if (internalCounter < internalCooldown || !target || Vector3.Distance(transform.position, target.mainRig.position) > maxRange) return;
            internalCounter = 0;
            var from = transform.position + positionOffset;
            for (int i = 0; i < numberOfObjects; i++)
            {
                var direction = Quaternion.AngleAxis(Random.Range(-spread, spread), Vector3.up) * (target.mainRig.position - from).normalized;
                var projectile = GameObjectExtensions.SpawnOnTeam(ObjectToSpawn, from, Quaternion.LookRotation(direction), unit);
                var body = projectile.GetComponent<Rigidbody>();
                if (body) body.velocity = direction * force;
            }
        }
    }

    public class HitData
    {
        public Transform transform;
    }

    public abstract class ProjectileHitAddEffect : MonoBehaviour
    {
        public abstract bool DoEffect(HitData hit);
    }

    public class CollisionWeapon : MonoBehaviour
    {
        public float damage = 100f;
    }

    public class ProjectileHit : MonoBehaviour
    {
        public float damage = 50f;
        public float blockPoweredNeeded = 1f;

        void Start() => Object.Destroy(gameObject, 10f);

        /// <summary>Hits the first enemy body part within a metre.</summary>
        void Update()
        {
            // Hits are found each frame by measuring the distance to body parts rather than by
            // physics collisions, which is how the game's projectiles hit.
            var holder = GetComponent<TeamHolder>();
            foreach (var unit in Unit.Alive)
                if (!holder || unit.Team != holder.team)
                    foreach (var rig in unit.data.allRigs.AllRigs)
                        if (Vector3.Distance(rig.position, transform.position) <= 1f)
                        {
                            Hit(unit, rig, holder);
                            return;
                        }
        }

        /// <summary>Damages the unit, hands the hit to the projectile's effects, sets off its explosions, and is gone.</summary>
        void Hit(Unit unit, Rigidbody rig, TeamHolder holder)
        {
            Debug.Log($"[hit] {name} hit {unit.name} ({unit.Team})");
            var collision = GetComponent<CollisionWeapon>();
            unit.data.healthHandler.TakeDamage(damage + (collision ? collision.damage : 0));
            foreach (var effect in GetComponentsInChildren<ProjectileHitAddEffect>())
                effect.DoEffect(new HitData { transform = rig.transform });
            foreach (var explosion in GetComponentsInChildren<Explosion>())
            {
                explosion.transform.SetParent(null);
                if (holder) explosion.gameObject.FetchComponent<TeamHolder>().team = holder.team;
                explosion.gameObject.SetActive(true);
            }
            Object.Destroy(gameObject);
        }
    }

    public class Explosion : MonoBehaviour
    {
        public float radius = 3f, damage = 100f, force = 100f;
        public bool ignoreTeamMates;

        /// <summary>Damages and pushes back every living unit within its radius, sparing its own team when told to.</summary>
        void Start()
        {
            var holder = GetComponentInParent<TeamHolder>();
            Debug.Log($"[explosion] {name} at {transform.position}" + (holder ? $" ({holder.team})" : ""));
            foreach (var unit in Unit.Alive)
            {
                var away = unit.data.mainRig.position - transform.position;
                if (away.magnitude > radius || (ignoreTeamMates && holder && unit.Team == holder.team)) continue;
                unit.data.healthHandler.TakeDamage(damage);
                // Knockback here shifts each non-kinematic rig's position by force/100 metres away
                // from the blast (1 metre for the default force of 100) instead of applying a
                // physics force as the game's explosions do.
                foreach (var rig in unit.data.allRigs.AllRigs)
                    if (!rig.isKinematic) rig.position += away.normalized * (force / 100f);
            }
            Object.Destroy(gameObject, 1f);
        }
    }

    [Serializable]
    public class EventCondition
    {
        public enum ConditionType { Counter, SecondsWaited, Val }
        public ConditionType conditionType;
        public float value;
        public float counter;
    }

    [Serializable]
    public class ConditionalEventInstance
    {
        public EventCondition[] conditions;
    }

    public class ConditionalEvent : MonoBehaviour
    {
        public ConditionalEventInstance[] events;

        /// <summary>Each condition counts seconds; once all have reached their value and the unit has a target,
        /// the object's moves and SpawnObjects fire and the counts start again.</summary>
        void Update()
        {
            var unit = GetComponentInParent<Unit>();
            if (!unit || !unit.CanAct) return;
            foreach (var e in events)
            {
                foreach (var c in e.conditions) c.counter += Time.deltaTime;
                var target = unit.data.targetData;
                if (!target || e.conditions.Any(c => c.counter < c.value)) continue;
                foreach (var c in e.conditions) c.counter = 0;
                Debug.Log($"[move] {unit.name} ({unit.Team}): {name}");
                foreach (var move in GetComponentsInChildren<Move>()) move.DoMove(null, target.mainRig, target);
                foreach (var spawn in GetComponentsInChildren<SpawnObject>())
                    for (int i = 0; i < spawn.numberToSpawn; i++)
                        GameObjectExtensions.SpawnOnTeam(spawn.objectToSpawn, target.mainRig.position
                            + new Vector3(Random.Range(-spawn.spread, spawn.spread), 0, Random.Range(-spawn.spread, spawn.spread)), Quaternion.identity, unit);
            }
        }
    }

    public abstract class Move : MonoBehaviour
    {
        public abstract void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData);
    }

    /// <summary>Steps the unit two metres aside.</summary>
    public class DodgeMove : Move
    {
        public override void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData)
        {
            var unit = GetComponentInParent<Unit>();
            var aside = Vector3.Cross(enemyTorso.position - unit.data.mainRig.position, Vector3.up).normalized * 2f;
            foreach (var rig in unit.data.allRigs.AllRigs) rig.position += aside;
        }
    }

    public class BlockMove : MonoBehaviour
    {
        public float blockPower = 1f, blockAngle = 90f, timeBetweenMeleeBlocks = 0.5f;
        public int projectilesPerBlock = 1;
        public GameObject sliceEffect;
        public bool destoryProjectile;
    }

    public class SpawnObject : MonoBehaviour
    {
        public GameObject objectToSpawn;
        public int numberToSpawn = 1;
        public float spread = 3f;
    }
}
