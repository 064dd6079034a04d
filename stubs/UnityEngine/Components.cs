// Stand-in for the Unity engine: the GUI, animation, physics and rendering components that the
// scripts use, holding the state that the engine would show or simulate.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width;

        public int height;
    }

    public class Texture2D : Texture
    {
        /// <summary>A blank texture, for art that can't be had.</summary>
        public Texture2D()
        {
        }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Font : Object
    {
    }

    public class GUIElement : Behaviour
    {
        public virtual bool HitTest(Vector3 screenPosition) => false;
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;

        public Rect pixelInset;

        /// <summary>Where the element sits on the screen, in pixels from the bottom left.</summary>
        internal Rect ScreenRect => new Rect(transform.position.x * Screen.width + pixelInset.x,
            transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);

        public override bool HitTest(Vector3 screenPosition)
        {
            var r = ScreenRect;
            return screenPosition.x >= r.x && screenPosition.x < r.x + r.width
                && screenPosition.y >= r.y && screenPosition.y < r.y + r.height;
        }
    }

    public class GUIText : GUIElement
    {
        public string text = "";

        public Font font;

        public Vector2 pixelOffset;
    }

    public enum AnimationBlendMode
    {
        Blend,
        Additive
    }

    public class AnimationState
    {
        public int layer;

        public AnimationBlendMode blendMode;

        public float speed = 1;
    }

    public class Animation : Behaviour
    {
        [NonSerialized]
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        /// <summary>The clip that the last CrossFade started on each layer.</summary>
        [NonSerialized]
        readonly SortedDictionary<int, string> layers = new SortedDictionary<int, string>();

        /// <summary>Those clips in layer order.</summary>
        internal string playing => layers.Count == 0 ? null : string.Join(", ", layers.Values);

        public AnimationState this[string clip]
        {
            get
            {
                if (!states.TryGetValue(clip, out var state))
                    states[clip] = state = new AnimationState();
                return state;
            }
        }

        public void CrossFade(string clip) => CrossFade(clip, 0.3f);

        public void CrossFade(string clip, float fadeLength)
        {
            layers[this[clip].layer] = clip;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
    }

    /// <summary>The collider that the host gives its objects: a sphere about the object's position.</summary>
    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class Material : Object
    {
        internal readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        internal readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string property, Vector2 offset) => offsets[property] = offset;

        public void SetTextureScale(string property, Vector2 scale) => scales[property] = scale;
    }

    public class Renderer : Component
    {
        [NonSerialized]
        Material own;

        /// <summary>This renderer's own material.</summary>
        public Material material => own ??= new Material { name = name };
    }

    public static class GUI
    {
        public static Color color = new Color(1, 1, 1, 1);

        /// <summary>Drawn by OnGUI this frame, for the screen print.</summary>
        internal static readonly List<(Rect rect, Texture texture, Color color)> drawn = new List<(Rect, Texture, Color)>();

        public static void DrawTexture(Rect position, Texture image) => drawn.Add((position, image, color));
    }
}
