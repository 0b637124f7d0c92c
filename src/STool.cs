using Landfall.TABS;
using Landfall.TABS.AI.Components;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Helpers that recolor or re-material whole sets of renderers; a null array throws, an empty one
/// does nothing.
/// </summary>
public static class STools
{
    /// <summary>
    /// 颜色组装
    /// </summary>
    /// <param name="renderers">包含Material的组件,如MeshRenderer 或 SkinnedMeshRenderer</param>
    /// <param name="color">赋值的颜色</param>
    public static void RendererColorChanger(Renderer[] renderers, Color color)
    {
        // Reading materials gives each renderer its own material instances, so every slot on it is
        // tinted without touching the shared asset.
        for (int g = 0; g < renderers.Length; g++)
            foreach (Material mat in renderers[g].materials)
                mat.color = color;
    }
    /// <summary>
    /// Copies the array into a new list in the same order; a null array throws.
    /// </summary>
    public static List<T> ToList<T>(T[] ts)
    {
        var tss = new List<T>();
        foreach (var ats in ts)
        {
            tss.Add(ats);
        }
        return tss;
    }
    /// <summary>
    /// 颜色组装
    /// </summary>
    /// <param name="renderers">包含Material的组件,如MeshRenderer 或 SkinnedMeshRenderer</param>
    /// <param name="color">赋值的颜色</param>
    public static void RendererColorChanger(MeshRenderer[] renderers, Color color)
    {
        for (int g = 0; g < renderers.Length; g++)
            foreach (Material mat in renderers[g].materials)
                mat.color = color;
    }
    /// <summary>
    /// 颜色组装
    /// </summary>
    /// <param name="renderers">包含Material的组件,如MeshRenderer 或 SkinnedMeshRenderer</param>
    /// <param name="color">赋值的颜色</param>
    public static void RendererColorChanger(SkinnedMeshRenderer[] renderers, Color color)
    {
        for (int g = 0; g < renderers.Length; g++)
            foreach (Material mat in renderers[g].materials)
                mat.color = color;
    }
    /// <summary>
    /// 材料替换
    /// </summary>
    /// <param name="renderers">包含Material的组件,如MeshRenderer 或 SkinnedMeshRenderer</param>
    /// <param name="color">赋值的材料</param>
    public static void RendererColorChanger(Renderer[] renderers, Material[] color)
    {
        // Every renderer receives the same material array, replacing all its slots; the slot count
        // follows the array length.
        for (int g = 0; g < renderers.Length; g++)
            renderers[g].materials = color;
    }
    /// <summary>
    /// 材料替换
    /// </summary>
    /// <param name="renderers">包含Material的组件,如MeshRenderer 或 SkinnedMeshRenderer</param>
    /// <param name="color">赋值的材料</param>
    public static void RendererColorChanger(MeshRenderer[] renderers, Material[] color)
    {
        for (int g = 0; g < renderers.Length; g++)
            renderers[g].materials = color;
    }
    /// <summary>
    /// 材料替换
    /// </summary>
    /// <param name="renderers">包含Material的组件,如MeshRenderer 或 SkinnedMeshRenderer</param>
    /// <param name="color">赋值的材料</param>
    public static void RendererColorChanger(SkinnedMeshRenderer[] renderers, Material[] color)
    {
        for (int g = 0; g < renderers.Length; g++)
            renderers[g].materials = color;
    }
}
