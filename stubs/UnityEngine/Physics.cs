// A plain stand-in for the engine (Unity), not the engine: colliders, rigidbodies, the raycast,
// the camera and the screen, as far as the scripts in src/ and the example use them.
using System;
using System.Linq;

namespace UnityEngine
{
    // Tested by the raycast as a sphere of this radius around its transform's position.
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public float radius { get; } = 0.5f;
    }

    public class CapsuleCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 1 << 1,
        FreezePositionY = 1 << 2,
        FreezePositionZ = 1 << 3,
        FreezeRotationX = 1 << 4,
        FreezeRotationY = 1 << 5,
        FreezeRotationZ = 1 << 6,
        FreezeAll = FreezePositionX | FreezePositionY | FreezePositionZ | FreezeRotationX | FreezeRotationY | FreezeRotationZ
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public RigidbodyConstraints constraints { get; set; }

        public void AddForce(Vector3 force) => EngineHost.Say("force: " + name + " " + force);
    }

    public static class Physics
    {
        // The nearest enabled collider on an active object along the ray, skipping layer 2 ("Ignore
        // Raycast") and any collider the ray starts inside.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.MaxValue;
            foreach (var collider in EngineHost.objects.Where(o => o.activeInHierarchy && o.layer != 2).SelectMany(o => o.components).OfType<Collider>())
            {
                var toCentre = collider.transform.position - ray.origin;
                float radius2 = collider.radius * collider.radius, along = Vector3.Dot(toCentre, ray.direction);
                float miss2 = toCentre.sqrMagnitude - along * along;
                if (!collider.enabled || toCentre.sqrMagnitude <= radius2 || along < 0 || miss2 > radius2)
                    continue;
                float distance = along - (float)Math.Sqrt(radius2 - miss2);
                if (distance < nearest)
                {
                    nearest = distance;
                    hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, collider = collider };
                }
            }
            return hitInfo.collider != null;
        }
    }

    public static class LayerMask
    {
        public static int NameToLayer(string layerName) => layerName == "Default" ? 0 : layerName == "Ignore Raycast" ? 2 : -1;
    }

    public class Camera : Behaviour
    {
        float fov = 60;

        public float fieldOfView
        {
            get => fov;
            set
            {
                if (fov == value)
                    return;
                fov = value;
                EngineHost.Say("fov: " + value);
            }
        }

        // The enabled camera on an active object tagged "MainCamera".
        public static Camera main => EngineHost.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        // From the camera through the point of the view (0 to 1 across, 0 to 1 up).
        public Ray ViewportPointToRay(Vector3 position)
        {
            float up = (float)Math.Tan(fov * Math.PI / 360), across = up * Screen.width / Screen.height;
            var local = new Vector3((position.x * 2 - 1) * across, (position.y * 2 - 1) * up, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public static class Screen
    {
        public static int width { get; internal set; }
        public static int height { get; internal set; }
    }
}
