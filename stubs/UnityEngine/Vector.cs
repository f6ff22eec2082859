// A plain stand-in for the Unity engine: vectors, rotation and rays.
#pragma warning disable 660, 661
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

        //Unityと同じく、ごく近い二点は等しいとみなす
        public static bool operator ==(Vector2 lhs, Vector2 rhs)
        {
            float dx = lhs.x - rhs.x;
            float dy = lhs.y - rhs.y;
            return dx * dx + dy * dy < 1e-5f * 1e-5f;
        }

        public static bool operator !=(Vector2 lhs, Vector2 rhs)
        {
            return !(lhs == rhs);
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

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// This Quaternion has no fields, so identity holds no rotation and Instantiate's rotation
        /// argument has no effect.
        /// </summary>
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
    }
}
