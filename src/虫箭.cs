/*
 * Acts when a projectile hits a unit whose root carries a 替身使者 or 远程替身使者. It blackens every
 * renderer under that root and spawns the pooled effect at the projectile. It then boosts both the
 * root Unit and the second Unit in the hierarchy: attack speed up by 10, a fixed high level, and
 * tripled health. DoEffect returns true whether or not a unit was boosted.
 */
using Landfall.TABS;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class 虫箭 : ProjectileHitAddEffect
{
    public override bool DoEffect(HitData hit)
    {
        if (hit.transform.root.GetComponent<Unit>()?.GetComponentInChildren<替身使者>()|| 
            hit.transform.root.GetComponent<Unit>()?.GetComponentInChildren<远程替身使者>()|| 
            hit.transform.root.GetComponent<替身使者>()|| 
            hit.transform.root.GetComponent<远程替身使者>())
        {
            Destroy(hit.transform.root.GetComponentInChildren<TeamColor>());
            foreach (var renderer in hit.transform.root.GetComponentsInChildren<Renderer>())
            { 
                foreach(var material in renderer.materials)
                    material.color = new Color(0, 0, 0);
            }
            Instantiate(SLMA.UPool.MyPool.GetObject("白金效果").gameObject, this.transform.position, transform.rotation).SetActive(true);
            var target = hit.transform.root.gameObject;
            target.GetComponent<Unit>().AddAttackSpeed(10);
            target.GetComponent<Unit>().level = 99999999;
            target.GetComponent<Unit>().data.maxHealth *= 3;
            // Tripling health together with maxHealth keeps the same fraction: 40/100 becomes
            // 120/300.
            target.GetComponent<Unit>().data.health *= 3;
            // Index 1 skips the root's own Unit, which GetComponentsInChildren lists first. The
            // hierarchy must hold at least two Units.
            target.GetComponentsInChildren<Unit>()[1].AddAttackSpeed(10);
            target.GetComponentsInChildren<Unit>()[1].level = 99999999;
            target.GetComponentsInChildren<Unit>()[1].data.maxHealth *= 3;
            target.GetComponentsInChildren<Unit>()[1].data.health *= 3;
            foreach (var renderer in target.GetComponentsInChildren<Unit>()[1].GetComponentsInChildren<Renderer>())
            {
                foreach(var material in renderer.materials)
                material.color = new Color(material.color.r - 0.5f, material.color.g - 0.5f, material.color.b - 0.5f);
            }
        }

        return true;
    }
}
