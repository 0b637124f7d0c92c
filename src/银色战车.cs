/*
 * One second after start, replaces every material slot on every child renderer with the 银色战车
 * material from JOJO.Init.JOJO包. Each renderer keeps its slot count.
 */
using Landfall.TABS;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
namespace JOJO;

public class 银色战车:MonoBehaviour
{
    private void Start()
    {
        StartCoroutine(Call());
    }

    private IEnumerator Call()
    {
        yield return new WaitForSeconds(1.0f);
        foreach (var renderer in GetComponentsInChildren<Renderer>())
        {
            Material[] mat = renderer.materials;
            for (int i = 0; i < mat.Length; i++)
                mat[i] = JOJO.Init.JOJO包.LoadAsset<Material>("银色战车");
            // Renderer.materials returns a copy, so the change takes effect only when the array is
            // assigned back.
            renderer.materials = mat;
        }
    }
}
