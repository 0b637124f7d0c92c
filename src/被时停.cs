/*
 * On Start, makes every child Rigidbody kinematic, waits 时间 seconds, then sets them all
 * non-kinematic again, whatever their earlier state.
 */
using BepInEx;
using Landfall.TABS;
using UnityEngine;

public class 被时停 : MonoBehaviour
{ public float 时间;
    void Start() => StartCoroutine(Call());

    private System.Collections.IEnumerator Call()
    {
        foreach (var item in GetComponentsInChildren<Rigidbody>())
        {
            item.isKinematic = true;
        }
        yield return new WaitForSeconds(时间);
        // Children are fetched again here, so bodies added during the wait are also set
        // non-kinematic.
        foreach (var item in GetComponentsInChildren<Rigidbody>())
        {
            item.isKinematic = false;
        }
    }
}
