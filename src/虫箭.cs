using Landfall.TABS;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class 虫箭 : ProjectileHitAddEffect
{
    private List<Tuple<Material, Color>> tuplist;
    public override bool DoEffect(HitData hit)
    {
        if (hit.transform.root.GetComponent<Unit>()?.transform.root.GetComponent<Unit>() .GetComponentInChildren<替身使者>()|| 
            hit.transform.root.GetComponent<Unit>()?.transform.root.GetComponent<Unit>().GetComponentInChildren<远程替身使者>()|| 
            hit.transform.root.GetComponent<替身使者>()|| 
            hit.transform.root.GetComponent<远程替身使者>())
        {
            Destroy(hit.transform.root.GetComponentInChildren<TeamColor>());
            foreach (var deb in hit.transform.root.GetComponentsInChildren<Renderer>())
            { 
                foreach(var ss in deb.materials)
                    ss.color = new Color(0, 0, 0);
            }
            Instantiate(SLMA.UPool.MyPool.GetObject("白金效果").gameObject, this.transform.position, transform.rotation).SetActive(true);
            var target = hit.transform.root.gameObject;
            target.GetComponent<Unit>().AddAttackSpeed(10);
            target.GetComponent<Unit>().level = 99999999;
            target.GetComponent<Unit>().data.maxHealth *= 3;
            target.GetComponent<Unit>().data.health *= 3;
            target.GetComponentsInChildren<Unit>()[1].AddAttackSpeed(10);
            target.GetComponentsInChildren<Unit>()[1].level = 99999999;
            target.GetComponentsInChildren<Unit>()[1].data.maxHealth *= 3;
            target.GetComponentsInChildren<Unit>()[1].data.health *= 3;
            foreach (var dqw in target.GetComponentsInChildren<Unit>()[1].GetComponentsInChildren<Renderer>())
            {
                foreach(var sassda in dqw.materials)
                sassda.color = new Color(sassda.color.r - 0.5f, sassda.color.g - 0.5f, sassda.color.b - 0.5f);
            }
        }

        return true;
    }
}
