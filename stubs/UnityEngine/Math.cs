// Stands in for Unity: vectors, rotations about z, and the maths and random numbers that the scripts call.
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

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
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
    }

    // Holds its Euler angles in degrees; the scripts turn only about z.
    public struct Quaternion
    {
        Vector3 angles;

        /// <summary>
        /// This stub's identity is the default struct with all angles zero, while Unity's identity
        /// is not its default value but a quaternion with w set to 1.
        /// </summary>
        public static Quaternion identity => new Quaternion();

        public Vector3 eulerAngles
        {
            get => new Vector3(Degrees(angles.x), Degrees(angles.y), Degrees(angles.z));
            set => angles = value;
        }

        static float Degrees(float a)
        {
            float d = a % 360;
            if (d < 0)
            {
                d += 360;
            }
            return d >= 360 ? 0 : d;
        }
    }

    public static class Mathf
    {
        public const float PI = (float)System.Math.PI;

        public static float Sin(float f) => (float)System.Math.Sin(f);

        public static float Cos(float f) => (float)System.Math.Cos(f);

        public static float Atan2(float y, float x) => (float)System.Math.Atan2(y, x);
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }
    }
}
