// Stand-in for the Unity engine's components and assets that the game's scripts use (Animator,
// audio, rendering, meshes, colliders, particles, UI Text and ScrollRect). Unity renders, plays
// sound and runs physics; here each only holds the values the scripts set and read.
namespace UnityEngine
{
    /// <summary>
    /// Nothing is animated here: the triggers change nothing.
    /// </summary>
    public class Animator : Component
    {
        public void SetTrigger(string name)
        {
        }

        public void ResetTrigger(string name)
        {
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// There is no sound device: Play plays nothing.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play()
        {
        }
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Mesh : Object
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Collider : Component
    {
    }

    public class ParticleSystem : Component
    {
        float emissionRate;

        public EmissionModule emission { get { return new EmissionModule(this); } }

        /// <summary>
        /// A view of its system: setting rateOverTime sets the system's own emission rate.
        /// </summary>
        public struct EmissionModule
        {
            readonly ParticleSystem system;

            internal EmissionModule(ParticleSystem system)
            {
                this.system = system;
            }

            public float rateOverTime
            {
                get { return system.emissionRate; }
                set { system.emissionRate = value; }
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class ScrollRect : Component
    {
        public bool inertia;
        public Vector2 velocity;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Component
    {
    }
}
