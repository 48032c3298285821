// Part of the engine stand-in (stands in for Unity's value types and maths helpers: Vector2, Vector3,
// Quaternion, Color, Rect, Mathf, Random, ColorUtility).
using System;
using System.Globalization;

namespace UnityEngine
{
    [Serializable]
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero
        {
            get { return new Vector2(0f, 0f); }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
        }

        public static bool operator ==(Vector2 a, Vector2 b)
        {
            // This compares exactly, unlike Unity, whose Vector2 == also treats vectors as equal
            // when their difference is below about 1e-5.
            return a.x == b.x && a.y == b.y;
        }

        public static bool operator !=(Vector2 a, Vector2 b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
        }
    }

    [Serializable]
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0f, 0f, 0f); }
        }

        /// <summary>t is clamped to 0..1.</summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    [Serializable]
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0f, 0f, 0f, 1f); }
        }
    }

    [Serializable]
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b) : this(r, g, b, 1f)
        {
        }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1f, 1f, 1f, 1f); }
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    [Serializable]
    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Mathf
    {
        public const float Rad2Deg = 57.29578f;

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static int Clamp(int value, int min, int max)
        {
            return value < min ? min : value > max ? max : value;
        }

        /// <summary>t is clamped to 0..1, so a lerp toward b only reaches it at t = 1.</summary>
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp(t, 0f, 1f);
        }

        public static float Atan2(float y, float x)
        {
            return (float)Math.Atan2(y, x);
        }
    }

    public static class Random
    {
        internal static System.Random s_Random = new System.Random();

        /// <summary>min inclusive, max exclusive (min when max &lt;= min).</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : s_Random.Next(min, max);
        }

        /// <summary>Both ends inclusive.</summary>
        public static float Range(float min, float max)
        {
            // NextDouble gives values below 1, so this stub never returns max itself, unlike
            // Unity's float Range, which includes max.
            return min + (float)s_Random.NextDouble() * (max - min);
        }
    }

    public static class ColorUtility
    {
        /// <summary>Parses "#RGB", "#RGBA", "#RRGGBB" or "#RRGGBBAA"; on failure the out value is white.</summary>
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = Color.white;
            // Without a leading "#" this stub returns false, unlike Unity, which also accepts
            // color names such as "red".
            if (htmlString == null || !htmlString.StartsWith("#"))
            {
                return false;
            }

            string hex = htmlString.Substring(1);
            if (hex.Length == 3 || hex.Length == 4)
            {
                string doubled = "";
                foreach (char c in hex)
                {
                    doubled += new string(c, 2);
                }

                hex = doubled;
            }

            if (hex.Length != 6 && hex.Length != 8)
            {
                return false;
            }

            uint value;
            if (!uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            {
                return false;
            }

            if (hex.Length == 6)
            {
                value = (value << 8) | 0xFF;
            }

            color = new Color(((value >> 24) & 0xFF) / 255f, ((value >> 16) & 0xFF) / 255f, ((value >> 8) & 0xFF) / 255f, (value & 0xFF) / 255f);
            return true;
        }
    }
}
