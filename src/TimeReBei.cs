using System.Collections.Generic;
using UnityEngine;

public class TimeReBei : MonoBehaviour
{
    public List<Vector3> vector3 = new List<Vector3>();
    public List<Quaternion> quaternions = new List<Quaternion>();
    public List<Vector3> local = new List<Vector3>();
    public bool retime = false;
    public void Update()
    {
        if (retime == false)
        {
            vector3.Add(gameObject.transform.position);
            quaternions.Add(transform.rotation);
            local.Add(transform.localScale);
        }
        else
        {
            if (vector3.Count >= 1 && quaternions.Count >= 1 && local.Count >= 1)
            {
                transform.position = vector3[vector3.Count - 1];
                vector3.RemoveAt(vector3.Count - 1);
                transform.rotation = quaternions[quaternions.Count - 1];
                quaternions.RemoveAt(quaternions.Count - 1);
                transform.localScale = local[local.Count - 1];
                local.RemoveAt(local.Count - 1);
            }
            else
            {
                vector3.Clear();
                quaternions.Clear();
                local.Clear();
                retime = false;
            }
        }
    }
}
