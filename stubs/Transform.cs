// Stand-in for the Unity engine's Transform, RectTransform, Vector3 and Quaternion: positions and
// rotations in a parent's space, as the scripts in src/ use them. Angles are in degrees.
using System.Collections.Generic;

namespace UnityEngine
{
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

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

        internal static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

        internal Quaternion normalized
        {
            get
            {
                float length = (float)System.Math.Sqrt(x * x + y * y + z * z + w * w);
                return length < 1e-6f ? identity : new Quaternion(x / length, y / length, z / length, w / length);
            }
        }

        internal Quaternion inverse => new Quaternion(-x, -y, -z, w);

        /// <summary>Unity's order: about z, then x, then y.</summary>
        internal static Quaternion Euler(Vector3 degrees) => Axis(0, 1, 0, degrees.y) * Axis(1, 0, 0, degrees.x) * Axis(0, 0, 1, degrees.z);

        static Quaternion Axis(float x, float y, float z, float degrees)
        {
            double half = degrees * System.Math.PI / 360;
            float s = (float)System.Math.Sin(half);
            return new Quaternion(x * s, y * s, z * s, (float)System.Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var axis = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(axis, v) * 2;
            return v + t * q.w + Vector3.Cross(axis, t);
        }
    }

    public class Transform : Component
    {
        Quaternion localRotation_ = Quaternion.identity;
        internal Transform parent_;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 localPosition { get; set; }

        public Quaternion localRotation
        {
            get => localRotation_;
            set => localRotation_ = value.normalized;
        }

        public Vector3 position
        {
            // World position here ignores every parent's localScale, and the setter below also
            // undoes only rotation and position. In Unity, a scaled parent also scales the child's
            // offset.
            get => parent_ == null ? localPosition : parent_.position + parent_.rotation * localPosition;
            set => localPosition = parent_ == null ? value : parent_.rotation.inverse * (value - parent_.position);
        }

        public Quaternion rotation
        {
            get => parent_ == null ? localRotation_ : parent_.rotation * localRotation_;
            set => localRotation = parent_ == null ? value : parent_.rotation.inverse * value.normalized;
        }

        /// <summary>Setting it keeps the world position and rotation.</summary>
        public Transform parent
        {
            get => parent_;
            set
            {
                var worldPosition = position;
                var worldRotation = rotation;
                parent_?.children.Remove(this);
                parent_ = value;
                parent_?.children.Add(this);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        /// <summary>Moves along its own axes.</summary>
        public void Translate(float x, float y, float z)
        {
            position = position + rotation * new Vector3(x, y, z);
        }

        /// <summary>Turns by Euler angles about its own axes.</summary>
        public void Rotate(Vector3 eulers)
        {
            localRotation = localRotation_ * Quaternion.Euler(eulers);
        }

        /// <summary>Takes another transform's place: its values, parent and children.</summary>
        internal void Take(Transform other)
        {
            localPosition = other.localPosition;
            localRotation_ = other.localRotation_;
            localScale = other.localScale;
            parent_ = other.parent_;
            if (parent_ != null)
                parent_.children[parent_.children.IndexOf(other)] = this;
            children = other.children;
            foreach (var child in children)
                child.parent_ = this;
        }
    }

    /// <summary>
    /// Empty in this stub: none of Unity's RectTransform members, such as anchors, size or pivot,
    /// exist, so it acts as a plain Transform.
    /// </summary>
    public class RectTransform : Transform
    {
    }
}
