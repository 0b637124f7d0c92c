/*
 * Spawns a companion unit from the 替身 blueprint on the owner's team and parents it to the owner.
 * Each frame it first checks for death; if either unit has died, it kills both and disables
 * itself. Otherwise it picks a state from distances: 战斗 or 攻击 when the owner's target is within
 * 射程, 回归 when the companion has drifted 射程 or more away, and 待命 otherwise. Only 待命 reaches the
 * code that mirrors the owner's rig onto the companion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BepInEx;
using Landfall.TABS;
using UnityEngine;

public class 远程替身使者 : MonoBehaviour
{
    public GameObject 替身对象;
    public UnitBlueprint 替身;
    public 状态 状态现状;
    public float 射程;
    public float 速度;
    public Action 攻击;
    /// <summary>
    /// The numeric values do not follow declaration order, and this class compares states only by
    /// name.
    /// </summary>
    public enum 状态
    {
        待命 = 0,
        攻击 = 1,
        战斗 = 3,
        回归 = 2
    }
    private void Start()
    {
        // Spawn returns a collection, and only its first object is kept as the companion.
        替身对象 = 替身.Spawn(base.transform.position, base.transform.rotation, GetComponent<Unit>().data.team, 1f)[0];
        替身对象.transform.SetParent(GetComponent<Unit>().transform);
    }
    private void Update()
    {
        if (GetComponent<Unit>().data.Dead || 替身对象.GetComponent<Unit>().data.Dead)
        {
            GetComponent<Unit>().data.healthHandler.Die();
            替身对象.GetComponent<Unit>().data.healthHandler.Die();
            GetComponent<Unit>().data.health = 0;
            替身对象.GetComponent<Unit>().data.health = 0;
            Destroy(替身对象);
            // Disabling the component stops Update, so the death handling runs only once.
            enabled = false;
            return;
        }
        else if (GetComponent<Unit>().data.targetData && Vector3.Distance(GetComponent<Unit>().data.mainRig.transform.position, GetComponent<Unit>().data.targetData.mainRig.transform.position) <= 射程)
        {
            // This measures the companion's distance to the owner's target, not to its own. Within
            // 2.5 the state is 战斗, which does nothing this frame.
            if (替身对象.GetComponent<Unit>().data.targetData && Vector3.Distance(替身对象.GetComponent<Unit>().data.mainRig.transform.position, GetComponent<Unit>().data.targetData.mainRig.transform.position) <= 2.5f)
            {
                状态现状 = 状态.战斗;
            }
            else
            {
                状态现状 = 状态.攻击;
            }
        }
        else if (Vector3.Distance(GetComponent<Unit>().data.mainRig.transform.position, 替身对象.GetComponent<Unit>().data.mainRig.transform.position) >= 射程)
        {
            状态现状 = 状态.回归;
        }
        else
        {
            状态现状 = 状态.待命;
        }
        switch (状态现状)
        {
            case 状态.攻击:
                // 攻击 is an optional delegate; when it is null, the attack state just skips the
                // frame.
                if (攻击 != null)
                    攻击();
                return;
            case 状态.战斗:
                return;
            case 状态.回归:
                // Each frame pulls only the companion's main rig, at most 速度 units, toward the
                // owner's main rig.
                替身对象.GetComponent<Unit>().data.mainRig.transform.position = Vector3.MoveTowards(替身对象.GetComponent<Unit>().data.mainRig.transform.position, GetComponent<Unit>().data.mainRig.transform.position, 速度);
                return;
            default:
                break;
        }

        if (GetComponent<Unit>().Team == Team.Red)
        {
            var rigidbodies = GetComponent<Unit>().data.allRigs.AllRigs;
            var rigidbodies2 = 替身对象.GetComponent<Unit>().data.allRigs.AllRigs;
            // Rigs are matched by index, so the owner's rig array must be at least as long as the
            // companion's.
            for (var s = 0; s < rigidbodies2.Length; s++)
            {
                // Red places the companion 0.6 to the left and 0.3 up; other teams place it 0.6 to
                // the right. For example, an owner rig at (1, 2, 0) puts the Red companion at
                // (0.4, 2.3, 0).
                rigidbodies2[s].transform.position = rigidbodies[s].transform.position.AddV3(-.6f, .3f, 0);
                rigidbodies2[s].transform.rotation = rigidbodies[s].transform.rotation;
                rigidbodies2[s].transform.localScale = rigidbodies[s].transform.localScale;
                rigidbodies2[s].velocity = rigidbodies[s].velocity;
            }
        }
        else
        {
            var rigidbodies = GetComponent<Unit>().data.allRigs.AllRigs;
            var rigidbodies2 = 替身对象.GetComponent<Unit>().data.allRigs.AllRigs;
            for (var s = 0; s < rigidbodies2.Length; s++)
            {
                rigidbodies2[s].transform.position = rigidbodies[s].transform.position.AddV3(.6f, .3f, 0);
                rigidbodies2[s].transform.rotation = rigidbodies[s].transform.rotation;
                rigidbodies2[s].transform.localScale = rigidbodies[s].transform.localScale;
                rigidbodies2[s].velocity = rigidbodies[s].velocity;
            }
        }
    }
    private IEnumerator 时停()
    {
        yield break;
    }
}
