// Stand-in for the Unity engine: ray casts against sphere colliders and the plain values they use. No physics
// simulation: triggers are entered by the host's SendMessage.
using System;

namespace UnityEngine
{
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) =>
            Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

        /// <summary>
        /// Finds the nearest collider of an active object that the ray meets ahead of its origin, within maxDistance.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            var unit = direction * (1 / (float)Math.Sqrt(Vector3.Dot(direction, direction)));
            foreach (var collider in Engine.Active<Collider>())
            {
                var toCentre = collider.transform.position - origin;
                var along = Vector3.Dot(toCentre, unit);
                var apartSquared = Vector3.Dot(toCentre, toCentre) - along * along;
                // NaN where the ray passes the sphere by, and every comparison with NaN is false.
                var distance = along - (float)Math.Sqrt(collider.radius * collider.radius - apartSquared);
                if (distance >= 0 && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
                {
                    hitInfo.collider = collider;
                    hitInfo.distance = distance;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;

        public float distance;
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    /// <summary>
    /// Nothing is drawn, so a colour holds no value.
    /// </summary>
    public struct Color
    {
        public static Color red => new Color();
    }

    public enum KeyCode
    {
        None = 0,
        Return = 13,
        Space = 32,
        E = 101,
        S = 115,
    }
}
