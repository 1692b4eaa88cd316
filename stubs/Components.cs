// Stand-in for the game engine's built-in components and assets: sound, lights, cameras,
// animators, renderers and materials, physics bodies, and the renderer's Graphics.Blit.
using System;

namespace UnityEngine
{
    /// <summary>A sound plays for its clip time (length, 1 s unless the host sets another), then stops.</summary>
    public class AudioSource : Behaviour
    {
        public float length = 1f;
        internal float left;

        public bool isPlaying { get { return left > 0.0001f; } }

        public void Play()
        {
            left = length;
        }

        public void Stop()
        {
            left = 0;
        }
    }

    public class AudioListener : Behaviour
    {
        /// <summary>While true, every sound holds where it is.</summary>
        public static bool pause;
    }

    public class Light : Behaviour
    {
        public float range = 10f;
    }

    public class Camera : Behaviour
    {
        /// <summary>What this camera sees each frame, in this stand-in a plain colour.</summary>
        public Color backgroundColor;
        /// <summary>Where the frame ends up after the camera's image effects.</summary>
        public RenderTexture targetTexture;
    }

    public class Animator : Behaviour
    {
        public float speed = 1f;
        public int playing = -1;

        public void Play(int stateNameHash)
        {
            playing = stateNameHash;
        }
    }

    public class Renderer : Behaviour
    {
        public Material[] materials = { new Material() };

        public Material material
        {
            get { return materials[0]; }
            set { materials[0] = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class Material
    {
        public Color color;
    }

    public class Sprite
    {
        public string name;
    }

    public class RenderTexture
    {
        public readonly Color[] pixels;

        public RenderTexture(int width, int height)
        {
            pixels = new Color[width * height];
        }
    }

    public static class Graphics
    {
        /// <summary>Copies source into destination; no shader runs here.</summary>
        public static void Blit(RenderTexture source, RenderTexture destination, Material mat)
        {
            Array.Copy(source.pixels, destination.pixels, Math.Min(source.pixels.Length, destination.pixels.Length));
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
    }

    public class WheelCollider : Collider
    {
        public float motorTorque;
        public float brakeTorque;
    }
}
