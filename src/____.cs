using ItemTool;
using Landfall.Modding;
using Landfall.TABS;
using Logic;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static Pathfinding.FunnelModifier2D;
using static SLMA.SLMA;
using Object = UnityEngine.Object;

public class 银色战车:MonoBehaviour
{
    private void Start()
    {

    }

    private IEnumerator Call()
    {
        yield return new WaitForSeconds(1.0f);
        foreach (var renderer in GetComponentsInChildren<Renderer>())
        {
            Material[] mat = renderer.materials;
            for (int i = 0; i < mat.Length; i++)
                renderer.materials[i] = JOJO.Init.JOJO包.LoadAsset<Material>("银色战车");
        }
    }
}
