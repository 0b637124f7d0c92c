/*
 * Holds two unit behaviours. 时停 plays a sound and, for 时间 seconds, makes every rigidbody outside
 * the caster's root kinematic. It then releases only the rigidbodies that were not kinematic
 * before. 前进 steers an object toward 替身单位's target every frame. After 1.55 seconds it spawns an
 * effect assigned to that unit's team and destroys itself.
 */
using Landfall.TABS;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public class 时停 : Move
{
    public float 时间;

    public override void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData)
    {
        GetComponentInChildren<AudioSource>().Play();
        StartCoroutine_Auto(Call());
    }
    private IEnumerator Call()
    {
        // This snapshot is taken before freezing, so rigidbodies that were already kinematic stay
        // kinematic after the release loop.
        var 原本静止 = Resources.FindObjectsOfTypeAll<Rigidbody>().Where(ts => ts.isKinematic).ToHashSet();
        foreach (var ts in Resources.FindObjectsOfTypeAll<Rigidbody>())
        {
            // The caster is excluded both by its rig list and by its root hierarchy, so it keeps
            // moving during the freeze.
            if (!transform.root.GetComponent<Unit>().data.allRigs.AllRigs.Contains(ts) &&
                !transform.root.GetComponentsInChildren<Rigidbody>().Contains(ts))
            {
                ts.isKinematic = true;
            }
        }

        yield return new WaitForSeconds(时间);

        foreach (var ts in Resources.FindObjectsOfTypeAll<Rigidbody>())
        {
            if (!transform.root.GetComponent<Unit>().data.allRigs.AllRigs.Contains(ts) &&
                !transform.root.GetComponentsInChildren<Rigidbody>().Contains(ts) && !原本静止.Contains(ts))
            {
                ts.isKinematic = false;
            }
        }
    }
    public void Start()
    {
        // At start, every loaded rigidbody is made non-kinematic, including ones that were
        // kinematic before.
        foreach (var ts in Resources.FindObjectsOfTypeAll<Rigidbody>())
            ts.isKinematic = false;
    }
}
public class 前进 : MonoBehaviour
{
    public Unit 替身单位;
    public void Start()
    {
        StartCoroutine_Auto(call());
    }
    public void Update()
    {
        // The object removes itself as soon as the unit is destroyed or has no target, so the
        // lines below never read a missing target.
        if (!替身单位 || !替身单位.data.targetData)
        {
            UnityEngine.Object.Destroy(gameObject);
            return;
        }
        // Slerp clamps its factor to 1, and 360 × deltaTime exceeds 1 at normal frame rates (6 at
        // 60 fps), so the object effectively snaps to face the target.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(替身单位.data.targetData.mainRig.position - transform.position), 360 * Time.deltaTime);
        // The step is 0.15 units per frame, so speed depends on frame rate: 60 fps gives 9 units
        // per second.
        transform.position = Vector3.MoveTowards(transform.position, 替身单位.data.targetData.mainRig.position, 0.15f);
    }
    private IEnumerator call()
    {
        yield return new WaitForSeconds(1.55f);

        GameObject effect;
        // A unit whose blueprint has this name gets a chicken explosion with its force cut to 1%.
        // Every other unit gets the pooled effect.
        if (替身单位.transform.root.GetComponent<Unit>().unitBlueprint.Entity.Name == "Jan Pierre Polnareff")
        {
            effect = Instantiate(SLMALoader.SDic["explosions"]["E_ExplosionChicken"] as GameObject, transform.position, transform.rotation);
            effect.GetComponentInChildren<Explosion>().force *= 0.01f;
        }
        else
            effect = Instantiate(SLMA.UPool.MyPool.GetObject("白金效果").gameObject, transform.position, transform.rotation);
        effect.SetActive(true);
        // Setting the team and spawner makes the effect count as 替身单位's own.
        var teamHolder = GameObjectExtensions.FetchComponent<TeamHolder>(effect);
        if (teamHolder && 替身单位)
        {
            teamHolder.team = 替身单位.Team;
            teamHolder.spawner = 替身单位.gameObject;
        }

        Destroy(gameObject);
    }
}
