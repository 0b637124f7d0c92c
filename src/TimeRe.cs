/*
 * Lets a unit rewind the other physics objects in the scene. While the unit has a target, Update
 * attaches a TimeReBei recorder to each live rigidbody that belongs neither to this unit nor to
 * the unit inside the 替身对象 of the root's 替身使者. DoMove then switches every loaded recorder to
 * playback. Recorders only exist for objects that Update has already tagged.
 */
using Landfall.TABS;
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public class TimeRe : Move
{
    public override void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData)
    {
        // FindObjectsOfTypeAll also returns inactive objects, so recorders on inactive objects are
        // switched as well.
        foreach (var recorder in Resources.FindObjectsOfTypeAll<TimeReBei>())
        {
            recorder.retime = true;
        }
    }
    public void Update()
    {
        if(GetComponentInParent<Unit>().data.targetData != null)
        {
            // This list also holds assets and inactive objects; the activeInHierarchy and
            // scene.IsValid checks below keep only live scene rigidbodies.
            var rigidbodies = Resources.FindObjectsOfTypeAll<UnityEngine.Rigidbody>();
            for (var i = 0; i < rigidbodies.Length; i++)
            {
                // The TimeReBei check stops a second recorder being added on later frames. The
                // other checks exclude both units, by rig list and by hierarchy, and they require
                // the root to hold a 替身使者 whose 替身对象 contains a Unit.
                if (rigidbodies[i].gameObject.activeInHierarchy && rigidbodies[i].gameObject.scene.IsValid() &&
                    !GetComponentInParent<Unit>().data.allRigs.AllRigs.Contains(rigidbodies[i]) && 
                    !rigidbodies[i].gameObject.GetComponentInChildren<TimeReBei>() && 
                    !transform.root.GetComponentInChildren<替身使者>().替身对象.GetComponentInChildren<Unit>().data.allRigs.AllRigs.Contains(rigidbodies[i])&&
                    !GetComponentInParent<Unit>().GetComponentsInChildren<UnityEngine.Rigidbody>().Contains(rigidbodies[i]) &&
                    !transform.root.GetComponentInChildren<替身使者>().替身对象.GetComponentInChildren<Unit>().GetComponentsInChildren<UnityEngine.Rigidbody>().Contains(rigidbodies[i]))
                {
                    rigidbodies[i].gameObject.AddComponent<TimeReBei>().retime = false;
                }
            }
        }
    }
}
