// Stand-in for the Unity engine's components (see Engine.cs): each holds only the state that the
// scripts switch, and sounds and particles print when they play or stop.
namespace UnityEngine
{
    public class Renderer : Behaviour { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    public class Collider2D : Behaviour { }

    public class Rigidbody2D : Component
    {
        public bool freezeRotation { get; set; }
    }

    public class Animator : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Say($"sound {name} plays");
        }

        public void Stop()
        {
            isPlaying = false;
            Engine.Say($"sound {name} stops");
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public Color startColor { get; set; } = Color.white;

        public void Play()
        {
            isPlaying = true;
            Engine.Say($"particle {name} plays");
        }

        public void Stop()
        {
            isPlaying = false;
            Engine.Say($"particle {name} stops");
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    /// <summary>
    /// This Button has an empty body, with no onClick list or interactable flag as Unity's has;
    /// only enabled counts, and the player sends taps itself.
    /// </summary>
    public class Button : Behaviour { }
}
