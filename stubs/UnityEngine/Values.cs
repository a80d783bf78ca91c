// Stands in for the Unity engine, which is not rebuilt here: the values and static services the
// game's scripts call. No physics, rendering or input.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);
    }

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

        public float sqrMagnitude => x * x + y * y + z * z;

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    /// <summary>Carried from object to object; nothing here rotates.</summary>
    public struct Quaternion
    {
    }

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
        public const float Infinity = float.PositiveInfinity;

        /// <summary>Runs t up from 0 to length and back down, over and over.</summary>
        public static float PingPong(float t, float length)
        {
            float along = t - MathF.Floor(t / (length * 2)) * length * 2;
            return length - MathF.Abs(along - length);
        }
    }

    public static class Time
    {
        /// <summary>Seconds since the scene started, advanced by Host.Step.</summary>
        public static float time { get; internal set; }
    }

    public static class Screen
    {
        public static int width = 480;
        public static int height = 800;
    }

    public static class GUI
    {
        internal static Vector2 scale;
        internal static Vector2 pivot;
        public static GUISkin skin;

        /// <summary>Records the label and its rect, as scaled on screen, in Host.Buttons; nothing
        /// clicks here, so it returns false.</summary>
        public static bool Button(Rect position, string text)
        {
            Rect shown = new Rect(pivot.x + (position.x - pivot.x) * scale.x, pivot.y + (position.y - pivot.y) * scale.y,
                position.width * scale.x, position.height * scale.y);
            Host.Buttons.Add((text, shown));
            return false;
        }
    }

    public static class GUIUtility
    {
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
        {
            GUI.scale = scale;
            GUI.pivot = pivotPoint;
        }
    }

    /// <summary>Kept in memory for the run, not on disk.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static float parseFloat(int value)
        {
            return value;
        }
    }
}
