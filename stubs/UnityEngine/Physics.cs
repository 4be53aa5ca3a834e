// Stand-in for the game engine's camera and physics (UnityEngine): a simple perspective camera
// looking along +z, and rays against axis-aligned box colliders. Bodies are not simulated.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main
        {
            get { return EngineLoop.Objects.Find(p => p.active && p.GetComponent<Camera>() != null)?.GetComponent<Camera>(); }
        }

        // Pixels per unit of depth: half the screen's height over the tangent of half the view.
        float Focal
        {
            get { return Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360.0); }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return new Vector3(Screen.width / 2f + d.x / d.z * Focal, Screen.height / 2f + d.y / d.z * Focal, d.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position, new Vector3((position.x - Screen.width / 2f) / Focal, (position.y - Screen.height / 2f) / Focal, 1f));
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;

        public Transform transform
        {
            get { return collider.transform; }
        }

        public Rigidbody rigidbody
        {
            get { return collider.GetComponent<Rigidbody>(); }
        }
    }

    public static class Physics
    {
        /// <summary>
        /// Hits the nearest enabled box collider of an active object whose layer is in the mask.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit { distance = maxDistance };
            foreach (GameObject gameObject in EngineLoop.Objects)
            {
                BoxCollider box = gameObject.GetComponent<BoxCollider>();
                float distance;
                if (box != null && box.enabled && gameObject.active && (layerMask & 1 << gameObject.layer) != 0
                    && box.Intersect(ray, out distance) && distance <= hitInfo.distance)
                    hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, distance = distance, collider = box };
            }
            return hitInfo.collider != null;
        }
    }

    public class Collider : Behaviour
    {
    }

    /// <summary>
    /// A box of the given size around its object's position.
    /// </summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);

        internal bool Intersect(Ray ray, out float distance)
        {
            float near = 0f, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float low = transform.position[i] - size[i] / 2f, high = transform.position[i] + size[i] / 2f;
                float origin = ray.origin[i], direction = ray.direction[i];
                if (direction == 0f)
                {
                    if (origin < low || origin > high)
                        far = -1f;
                    continue;
                }
                float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public bool isKinematic;
    }

    public class SpringJoint : Component
    {
        public Rigidbody connectedBody;
    }
}
