// Stand-in for the Unity engine (UnityEngine.dll), which no registry serves: the built-in components and
// assets the scripts use, each holding only the state the scripts read and write.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    /// <summary>No ground here, so no gravity: SimpleMove moves by the horizontal speed over the frame.</summary>
    public class CharacterController : Collider
    {
        public void SimpleMove(Vector3 speed)
        {
            transform.position = transform.position + new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
        }
    }

    /// <summary>Mass 1: a force adds its size times the 0.02 s physics step to the velocity; the loop moves it.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            velocity = velocity + force * 0.02f;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color blue { get { return new Color(0, 0, 1, 1); } }
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
    }

    /// <summary>Plays named clips; playing holds the clip now playing, or null once stopped.</summary>
    public class Animation : Behaviour
    {
        public string clip = "";
        public string playing;

        public void Play()
        {
            playing = clip;
        }

        public void Play(string animation)
        {
            playing = animation;
        }

        public void CrossFade(string animation, float fadeLength)
        {
            playing = animation;
        }

        public void Stop()
        {
            playing = null;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class Camera : Behaviour
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class ScriptableObject : Object
    {
    }
}
