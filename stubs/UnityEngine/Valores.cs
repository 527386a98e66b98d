// Stand-in for the Unity engine, not the engine: vectors, rotation, colour, random numbers, the
// clock, the log and the Range attribute.
using System;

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

        public static Vector2 up => new Vector2(0, 1);

        public static Vector2 operator *(Vector2 v, float d)
        {
            return new Vector2(v.x * d, v.y * d);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y)
        {
            this.x = x;
            this.y = y;
            z = 0;
        }

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x;
            float dy = target.y - current.y;
            float dz = target.z - current.z;
            float distancia = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distancia <= maxDistanceDelta || distancia == 0)
            {
                return target;
            }
            float parte = maxDistanceDelta / distancia;
            return new Vector3(current.x + dx * parte, current.y + dy * parte, current.z + dz * parte);
        }

        public static bool operator ==(Vector3 a, Vector3 b)
        {
            // Components are compared exactly here, while Unity's Vector3 == treats vectors a tiny
            // distance apart as equal.
            return a.x == b.x && a.y == b.y && a.z == b.z;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public override bool Equals(object outro)
        {
            return outro is Vector3 v && this == v;
        }

        public override int GetHashCode()
        {
            return (x, y, z).GetHashCode();
        }
    }

    // The stand-in keeps a rotation as the Euler angles it was made from.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            // The angles are kept as given, so Euler(0, 0, -90).eulerAngles reads z -90 here,
            // where Unity returns 270.
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
    }

    public static class Random
    {
        static readonly System.Random gerador = new System.Random();

        // The upper bound is excluded.
        public static int Range(int minInclusive, int maxExclusive)
        {
            return gerador.Next(minInclusive, maxExclusive);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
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
