// Part of the engine stand-in (stands in for Sprite, Texture2D, WWW and Resources): blank placeholder
// images with a name, local file reads, and data assets read from Resources/<path>.json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>A blank image of a given size.</summary>
    public class Texture2D : Object
    {
        private readonly int m_Width;
        private readonly int m_Height;

        /// <summary>
        /// Only the given size is held. No pixel storage exists, so this stub's texture has nothing
        /// to read or draw, unlike Unity's Texture2D.
        /// </summary>
        public Texture2D(int width, int height)
        {
            m_Width = width;
            m_Height = height;
        }

        public int width
        {
            get { return m_Width; }
        }

        public int height
        {
            get { return m_Height; }
        }
    }

    /// <summary>A blank placeholder image with a name.</summary>
    public class Sprite : Object
    {
        private Sprite()
        {
        }

        public Texture2D texture { get; private set; }

        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            // The pivot argument is dropped and no pivot is kept on the sprite, whereas Unity's
            // Sprite.Create stores it.
            return new Sprite { texture = texture, rect = rect };
        }
    }

    /// <summary>Reads a local file ("file://" + path) at once.</summary>
    public class WWW : IDisposable
    {
        private readonly Texture2D m_Texture;

        public WWW(string url)
        {
            string path = url.StartsWith("file://") ? url.Substring("file://".Length) : url;
            int width = 1;
            int height = 1;
            // A missing file gives empty bytes and so a 1x1 texture, with no error reported, where
            // Unity's WWW would set its error text.
            byte[] bytes = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];

            // PNG: 8-byte signature, then the IHDR chunk whose data starts with big-endian width and height.
            if (bytes.Length >= 24 && bytes[1] == (byte)'P' && bytes[2] == (byte)'N' && bytes[3] == (byte)'G')
            {
                width = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
                height = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
            }

            m_Texture = new Texture2D(width, height);
            m_Texture.name = Path.GetFileNameWithoutExtension(path);
        }

        public bool isDone
        {
            // Always true here because the file is read in the constructor. Unity's WWW reports
            // false until its download has ended.
            get { return true; }
        }

        public Texture2D texture
        {
            get { return m_Texture; }
        }

        public Texture2D textureNonReadable
        {
            get { return m_Texture; }
        }

        /// <summary>The file was read at once, so nothing is held to release.</summary>
        public void Dispose()
        {
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        /// <summary>
        /// Reads Resources/&lt;path&gt;.json beside the running assembly, {"type": "Full.Type.Name", "fields": {...}},
        /// creates that asset type and sets its serialized fields. One instance per path; a missing file gives null.
        /// </summary>
        public static Object Load(string path)
        {
            Object asset;
            if (s_Cache.TryGetValue(path, out asset))
            {
                return asset;
            }

            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            if (!File.Exists(file))
            {
                return null;
            }

            using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(file)))
            {
                JsonElement root = document.RootElement;
                string typeName = root.GetProperty("type").GetString();
                Type type = FindType(typeName);
                if (type == null || !typeof(Object).IsAssignableFrom(type))
                {
                    throw new InvalidOperationException("Resources.Load(\"" + path + "\"): unknown asset type " + typeName);
                }

                asset = (Object)Activator.CreateInstance(type, true);
                asset.name = Path.GetFileName(path);
                JsonElement fields;
                if (root.TryGetProperty("fields", out fields))
                {
                    SetFields(asset, type, fields, file);
                }
            }

            s_Cache[path] = asset;
            EngineHost.Send(asset, "Awake");
            EngineHost.Send(asset, "OnEnable");
            return asset;
        }

        /// <summary>The asset at <paramref name="path"/> when it is a T, else null.</summary>
        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }

        /// <summary>Nothing is held that could be freed.</summary>
        public static void UnloadUnusedAssets()
        {
        }

        private static Type FindType(string fullName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName);
                if (type != null)
                {
                    return type;
                }
            }

            return null;
        }

        private static void SetFields(object target, Type type, JsonElement fields, string file)
        {
            foreach (JsonProperty property in fields.EnumerateObject())
            {
                FieldInfo field = EngineHost.FindField(type, property.Name);
                if (field == null || !EngineHost.IsSerialized(field))
                {
                    Debug.LogWarning(file + ": " + type.FullName + " has no serialized field " + property.Name);
                    continue;
                }

                field.SetValue(target, Read(property.Value, field.FieldType, file));
            }
        }

        private static object Read(JsonElement value, Type type, string file)
        {
            if (value.ValueKind == JsonValueKind.Null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }

            if (type == typeof(string))
            {
                return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
            }

            if (type == typeof(bool))
            {
                return value.GetBoolean();
            }

            if (type.IsEnum)
            {
                return value.ValueKind == JsonValueKind.String
                    ? Enum.Parse(type, value.GetString(), true)
                    : Enum.ToObject(type, value.GetInt64());
            }

            if (type.IsPrimitive || type == typeof(decimal))
            {
                return Convert.ChangeType(value.GetDouble(), type, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (type.IsArray)
            {
                Type elementType = type.GetElementType();
                Array array = Array.CreateInstance(elementType, value.GetArrayLength());
                int i = 0;
                foreach (JsonElement item in value.EnumerateArray())
                {
                    array.SetValue(Read(item, elementType, file), i++);
                }

                return array;
            }

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (JsonElement item in value.EnumerateArray())
                {
                    list.Add(Read(item, type.GetGenericArguments()[0], file));
                }

                return list;
            }

            if (typeof(Object).IsAssignableFrom(type))
            {
                // A reference to another asset is written as its Resources path.
                return Load(value.GetString());
            }

            object instance = type == typeof(Color) ? new Color(0f, 0f, 0f, 1f) : Activator.CreateInstance(type, true);
            SetFields(instance, type, value, file);
            return instance;
        }
    }
}
