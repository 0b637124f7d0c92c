using Landfall.TABS;
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public class TimeRe : Move
{
    public override void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData)
    {
        foreach (var dekb in Resources.FindObjectsOfTypeAll<TimeReBei>())
        {
            dekb.retime = true;
        }
    }
    public void Update()
    {
        if(GetComponentInParent<Unit>().data.targetData != null)
        {
            var andy = Resources.FindObjectsOfTypeAll<UnityEngine.Rigidbody>();
            for (var kkkk = 0; kkkk < andy.Length; kkkk++)
            {
                if (andy[kkkk].gameObject.activeInHierarchy && andy[kkkk].gameObject.scene.IsValid() &&
                    !GetComponentInParent<Unit>().data.allRigs.AllRigs.Contains(andy[kkkk]) && 
                    !andy[kkkk].gameObject.GetComponentInChildren<TimeReBei>() && 
                    !transform.root.GetComponentInChildren<替身使者>().gameObject.GetComponentInChildren<Unit>().data.allRigs.AllRigs.Contains(andy[kkkk])&&
                    !GetComponentInParent<Unit>().GetComponentsInChildren<UnityEngine.Rigidbody>().Contains(andy[kkkk]) &&
                    !transform.root.GetComponentInChildren<替身使者>().gameObject.GetComponentInChildren<Unit>().GetComponentsInChildren<UnityEngine.Rigidbody>().Contains(andy[kkkk]))
                {
                    andy[kkkk].gameObject.AddComponent<TimeReBei>().retime = false;
                }
            }
        }
    }
}
