/*
 * On start, freezes its own rigidbody and scatters 75 explosions at random points within a 10 × 10
 * square around itself. It destroys itself after 5 seconds.
 */
using Landfall.TABS;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class 绿宝石水花 : MonoBehaviour
{
    public void Start()
    {
        GetComponentInChildren<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

        for (int i = 0; i < 75; i++)
            Instantiate(SLMALoader.SDic["explosions"]["E_Explosion_MGL"] as GameObject, transform.position.AddV3(UnityEngine.Random.Range(-5f, 5f), 0, UnityEngine.Random.Range(-5f, 5f)), UnityEngine.Random.rotation, new GameObject("sdfdf").transform);
        Destroy(gameObject, 5);
    }
}
