/*
 * When an enemy torso exists, spawns the spawn prefab at the torso's pose under a new empty parent
 * and adds 绿宝石水花 to it.
 */
using Landfall.TABS;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class 绿宝石水花召唤 : Move
{
    public GameObject spawn;
    public override void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData)
    {
        if (enemyTorso)
            Instantiate(spawn, enemyTorso.position, enemyTorso.rotation, new GameObject().transform).AddComponent<绿宝石水花>();
    }
}
