// Stand-in for UnityEngine, the engine: what the plug-in calls, with the keyboard as a state the host sets.
using System;

namespace UnityEngine
{
    public class Object
    {
        public static implicit operator bool(Object o) => o is not null;
    }

    public class MonoBehaviour : Object
    {
        public Transform transform = new();
    }

    public class Transform
    {
        public Quaternion rotation;
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public struct Vector3
    {
        public float y;
    }

    public record struct Vector2Int(int x, int y);

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public enum KeyCode { Q, E }

    public static class Input
    {
        // The keys down this frame, as their letters
        public static string keysDown = "";

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key.ToString());
    }
}
