// Stand-in for Unity's built-in components and assets: Rigidbody, the renderers, Material, Shader,
// ParticleSystem, audio, Texture2D, Sprite, ImageConversion; and Debug and Resources.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Rigidbody here has no mass, gravity or forces. Its only motion is Simulate adding velocity
    /// times dt to position, leaving rotation alone, unlike Unity's physics engine.
    /// </summary>
    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        public RigidbodyConstraints constraints;

        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

        /// <summary>Moves the body by its velocity, unless it is kinematic or its position is frozen.</summary>
        internal void Simulate(float dt)
        {
            if (!isKinematic && (constraints & RigidbodyConstraints.FreezePosition) == 0) position += velocity * dt;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] sharedMaterials = new Material[0];
        [NonSerialized] readonly HashSet<Material> own = new HashSet<Material>();

        /// <summary>As in Unity: the renderer's materials become its own copies, and a new array of them is handed out.</summary>
        public Material[] materials
        {
            get
            {
                for (int i = 0; i < sharedMaterials.Length; i++)
                    if (sharedMaterials[i] != null && !own.Contains(sharedMaterials[i]))
                        own.Add(sharedMaterials[i] = new Material(sharedMaterials[i]) { name = sharedMaterials[i].name + " (Instance)" });
                return (Material[])sharedMaterials.Clone();
            }
            set => sharedMaterials = (Material[])value.Clone();
        }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class LineRenderer : Renderer { }
    public class TrailRenderer : Renderer { }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        /// <summary>
        /// Any name gets a shader, made on first request and reused after that, where Unity's
        /// Shader.Find returns null for a name it doesn't know.
        /// </summary>
        public static Shader Find(string name)
        {
            if (!shaders.TryGetValue(name, out var shader)) shaders[name] = shader = new Shader { name = name };
            return shader;
        }
    }

    public class Material : Object
    {
        public Shader shader;
        public Color color = new Color(1, 1, 1);
        public int renderQueue = 2000;
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly HashSet<string> keywords = new HashSet<string>();

        public Material(Shader shader) { this.shader = shader; name = shader.name; }
        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            color = source.color;
            renderQueue = source.renderQueue;
            floats = new Dictionary<string, float>(source.floats);
            keywords = new HashSet<string>(source.keywords);
        }

        public void SetFloat(string property, float value) => floats[property] = value;
        public void SetInt(string property, int value) => floats[property] = value;
        public void EnableKeyword(string keyword) => keywords.Add(keyword);
    }

    public class ParticleSystem : Component
    {
        public Color startColor = new Color(1, 1, 1);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool playOnAwake = true;
        [NonSerialized] public bool isPlaying;
        public void Play() => isPlaying = clip != null;
    }

    public class Texture2D : Object
    {
        public int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public static class ImageConversion
    {
        static readonly byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };

        /// <summary>Reads a PNG's size from its header into the texture; false for data that isn't a PNG.</summary>
        public static bool LoadImage(Texture2D tex, byte[] data)
        {
            // Only the width and height are read, from the PNG header's big-endian fields, and no
            // pixels are loaded. JPG data gives false, whereas Unity's LoadImage decodes both PNG
            // and JPG into the texture.
            if (data.Length < 24 || !data.Take(8).SequenceEqual(signature)) return false;
            tex.width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            tex.height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("[Warning] " + message);
        public static void LogError(object message) => Console.WriteLine("[Error] " + message);
    }

    public static class Resources
    {
        /// <summary>Every loaded object of the type: scene objects, inactive ones and assets alike.</summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Object.all.OfType<T>().Where(o => !o.destroyed).ToArray();
    }
}
