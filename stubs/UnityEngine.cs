// Stand-in for the Unity engine: only the members that the platform layer uses.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1.0f;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        public readonly float min;
        public readonly float max;

        public RangeAttribute(float min, float max)
        {
            this.min = min;
            this.max = max;
        }
    }
}
