// Stand-in for the Unity engine's built-in components: renderer and material, animator, audio,
// camera, canvas, sprite, text meshes and sphere colliders with Physics.Raycast. Nothing is drawn
// or heard; each keeps the state that the scripts set.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Material
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Color color = new Color(1, 1, 1);

        public void SetFloat(string propertyName, float value) => floats[propertyName] = value;
        public float GetFloat(string propertyName) => floats.TryGetValue(propertyName, out float v) ? v : 0f;
    }

    public class Renderer : Component
    {
        Material own;
        public Material material => own ?? (own = new Material());
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) => name == state;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, float> weights = new Dictionary<int, float>();
        AnimatorStateInfo current;

        /// <summary>
        /// Any name becomes the current state at once, even one with no such state. Unity switches
        /// state only on the next update and warns on an unknown name.
        /// </summary>
        public void Play(string stateName) => current.state = stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => current;
        public void SetLayerWeight(int layerIndex, float weight) => weights[layerIndex] = weight;
        public float GetLayerWeight(int layerIndex) => weights.TryGetValue(layerIndex, out float w) ? w : 0f;
    }

    public class AudioSource : Behaviour
    {
        bool paused;
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            paused = false;
        }

        public void Stop()
        {
            isPlaying = false;
            paused = false;
        }

        public void Pause()
        {
            paused = isPlaying;
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying |= paused;
            paused = false;
        }
    }

    public class Camera : Behaviour { }

    public class Canvas : Behaviour { }

    /// <summary>A blank placeholder: the art is not here.</summary>
    public class Sprite : Object { }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    /// <summary>A sphere of the given radius round its object's position.</summary>
    public class Collider : Component
    {
        /// <summary>
        /// Every collider here is a sphere of this radius around the object's position, ignoring
        /// scale and rotation. In Unity the base Collider has no shape or radius of its own.
        /// </summary>
        public float radius = 0.5f;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>The nearest active collider that the ray enters within maxDistance.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction * (1 / direction.magnitude);
            foreach (Collider c in GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Collider>()))
            {
                Vector3 toCentre = c.transform.position - origin;
                float along = Vector3.Dot(toCentre, d);
                float miss = Vector3.Dot(toCentre, toCentre) - along * along;
                if (miss > c.radius * c.radius) continue;
                float enter = along - (float)Math.Sqrt(c.radius * c.radius - miss);
                if (enter >= 0 && enter <= maxDistance && (hitInfo.collider == null || enter < hitInfo.distance))
                {
                    hitInfo = new RaycastHit { collider = c, distance = enter };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
