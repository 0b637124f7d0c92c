// Stand-in for Unity's AssetBundle. It reads a plain text bundle, one asset a line:
//   GameObject NAME [Component ...] [/ CHILD [Component ...]] ...   (components by type name)
//   TYPE NAME [JSON of the asset's fields]                        (Material, AudioClip, a ScriptableObject ...)
// Lines that are blank or start with # are skipped.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// A line naming a type that no loaded assembly defines makes First throw here, where Unity's
    /// LoadFromMemory returns null for data it can't read. LoadAsset, like Unity's, gives null for
    /// a name it lacks.
    /// </summary>
    public class AssetBundle : Object
    {
        readonly List<Object> assets = new List<Object>();

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            var bundle = new AssetBundle();
            foreach (var raw in Encoding.UTF8.GetString(binary).Split('\n'))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                bundle.assets.Add(words[0] == "GameObject" ? ReadGameObject(line.Substring(line.IndexOf(' ') + 1))
                    : ReadAsset(FindType(words[0]), words[1], words.Length > 2 ? words[2] : null));
            }
            return bundle;
        }

        static GameObject ReadGameObject(string text)
        {
            GameObject root = null;
            foreach (var part in text.Split('/'))
            {
                var words = part.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var go = new GameObject(words[0]);
                if (root == null) root = go.AsAsset();
                else go.transform.SetParent(root.transform, false);
                foreach (var component in words.Skip(1)) go.AddComponent(FindType(component));
            }
            return root;
        }

        static Object ReadAsset(Type type, string name, string json)
        {
            var asset = type == typeof(Material) ? new Material(Shader.Find("Standard"))
                : json == null ? (Object)Activator.CreateInstance(type, true)
                : (Object)JsonSerializer.Deserialize(json, type, new JsonSerializerOptions { IncludeFields = true });
            asset.name = name;
            return asset;
        }

        static Type FindType(string name) => AppDomain.CurrentDomain.GetAssemblies()
            .SelectMany(a => a.GetTypes()).First(t => t.Name == name && typeof(Object).IsAssignableFrom(t));

        public T LoadAsset<T>(string name) where T : Object => assets.OfType<T>().FirstOrDefault(a => a.name == name);
        public T[] LoadAllAssets<T>() where T : Object => assets.OfType<T>().ToArray();
    }
}
