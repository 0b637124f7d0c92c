// Stand-in for SLMA, the TABS modding library (which can't be had here): the game's assets by kind and name
// (SLMALoader.SDic), making units and factions (SLMATool), an object pool (SLMA.UPool.MyPool) and a field setter
// (SLMA.s). Only what the JOJO mod calls; written from its calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Landfall.TABS;
using UnityEngine;
using Object = UnityEngine.Object;

public static class SLMALoader
{
    static Dictionary<string, Dictionary<string, dynamic>> sdic;

    /// <summary>The game's assets by kind and name, read from its database and its loaded objects on first use.</summary>
    public static Dictionary<string, Dictionary<string, dynamic>> SDic => sdic ??= Read();

    static Dictionary<string, Dictionary<string, dynamic>> Read()
    {
        var db = LandfallUnitDatabase.GetDatabase();
        IEnumerable<T> Field<T>(string name) => (List<T>)typeof(LandfallUnitDatabase).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(db);
        Dictionary<string, dynamic> ByName(IEnumerable<Object> objects)
        {
            var byName = new Dictionary<string, dynamic>();
            foreach (var o in objects) byName.TryAdd(o.name, o);
            return byName;
        }
        return new Dictionary<string, Dictionary<string, dynamic>>
        {
            ["clothes"] = ByName(Field<GameObject>("CharacterProps")),
            ["weapons"] = ByName(Field<GameObject>("Weapons")),
            ["moves"] = ByName(Field<GameObject>("CombatMoves")),
            ["projectiles"] = ByName(Field<GameObject>("Projectiles")),
            ["bases"] = ByName(Field<GameObject>("UnitBases")),
            ["blueprints"] = ByName(Field<UnitBlueprint>("Units")),
            ["explosions"] = ByName(Resources.FindObjectsOfTypeAll<Explosion>().Where(e => e.transform.parent == null).Select(e => e.gameObject)),
            ["materials"] = ByName(Resources.FindObjectsOfTypeAll<Material>()),
        };
    }
}

public static class SLMATool
{
    /// <summary>Every unit and faction made here, by name.</summary>
    public static Dictionary<string, dynamic> SLMADic = new Dictionary<string, dynamic>();

    /// <summary>A unit copied from the one given (else the game's UNIT_TRIBAL_CLUB), registered in the game's database and in the faction.</summary>
    public static UnitBlueprint CreateUnit(string name, UnitBlueprint unit = null, Faction faction = null, Sprite sprite = null)
    {
        var copy = Object.Instantiate(unit ? unit : (UnitBlueprint)SLMALoader.SDic["blueprints"]["UNIT_TRIBAL_CLUB"]);
        copy.name = name;
        copy.Entity.Name = name;
        if (sprite) copy.Entity.SpriteIcon = sprite;
        LandfallUnitDatabase.GetDatabase().AddUnitWithID(copy);
        if (faction) faction.Units = (faction.Units ?? new UnitBlueprint[0]).Append(copy).ToArray();
        SLMADic[name] = copy;
        return copy;
    }

    /// <summary>A faction registered in the game's database.</summary>
    public static Faction CreateFaction(string name, UnitBlueprint[] units = null, Sprite icon = null, int id = 0)
    {
        var faction = ScriptableObject.CreateInstance<Faction>();
        faction.name = name;
        faction.Entity = new DatabaseEntity { Name = name, SpriteIcon = icon, GUID = new DatabaseID(0, (uint)id) };
        faction.Units = units;
        LandfallUnitDatabase.GetDatabase().AddFactionWithID(faction);
        SLMADic[name] = faction;
        return faction;
    }
}

namespace SLMA
{
    public static class s
    {
        /// <summary>Sets a field of the object, private ones too.</summary>
        public static void SetField<T>(T obj, string field, object value)
            => typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(obj, value);
    }
}

namespace SLMA.UPool
{
    public static class MyPool
    {
        static readonly Dictionary<string, GameObject> pool = new Dictionary<string, GameObject>();

        /// <summary>Keeps a hidden copy of the object under the name, inactive unless told otherwise, and hands it back.
        /// The copy, when it is an item, takes the icon and id given. (The last flag has no part in this stand-in.)</summary>
        public static GameObject AddObject(string name, Object obj, bool hide = true, HideFlags hideFlags = HideFlags.HideAndDontSave, Sprite icon = null, int id = 0, bool flag = false)
        {
            var original = obj as GameObject ?? ((Component)obj).gameObject;
            bool wasActive = original.activeSelf;
            original.SetActive(!hide && wasActive);
            var copy = Object.Instantiate(original);
            original.SetActive(wasActive);
            copy.name = name;
            copy.hideFlags = hideFlags;
            var item = copy.GetComponent<CharacterItem>();
            if (item && icon) item.Entity.SpriteIcon = icon;
            if (item && id != 0) item.Entity.GUID = new DatabaseID(0, (uint)id);
            pool[name] = copy;
            return copy;
        }

        public static GameObject GetObject(string name) => pool[name];
    }
}
