/*
 * Records and replays an object's transform history. While retime is false, each frame appends
 * position, rotation and local scale to three parallel lists. While retime is true, each frame
 * pops the newest entry from each list and applies it, so the object retraces its path. When the
 * lists run out, they are cleared and recording resumes.
 */
using System.Collections.Generic;
using UnityEngine;

public class TimeReBei : MonoBehaviour
{
    public List<Vector3> positions = new List<Vector3>();
    public List<Quaternion> quaternions = new List<Quaternion>();
    public List<Vector3> scales = new List<Vector3>();
    public bool retime = false;
    public void Update()
    {
        if (retime == false)
        {
            positions.Add(gameObject.transform.position);
            quaternions.Add(transform.rotation);
            scales.Add(transform.localScale);
        }
        else
        {
            // With 120 recorded frames, 120 playback frames restore the starting pose and the
            // 121st frame switches back to recording.
            if (positions.Count >= 1 && quaternions.Count >= 1 && scales.Count >= 1)
            {
                transform.position = positions[positions.Count - 1];
                positions.RemoveAt(positions.Count - 1);
                transform.rotation = quaternions[quaternions.Count - 1];
                quaternions.RemoveAt(quaternions.Count - 1);
                transform.localScale = scales[scales.Count - 1];
                scales.RemoveAt(scales.Count - 1);
            }
            else
            {
                positions.Clear();
                quaternions.Clear();
                scales.Clear();
                retime = false;
            }
        }
    }
}
