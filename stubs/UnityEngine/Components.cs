// Stand-in for the Unity engine, not the engine: the components, textures and GUI calls that src/
// uses, with no rendering, sound or physics beyond what they keep.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// An orthographic camera looking along +z, its view as high as twice orthographicSize.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>
        /// The first active camera tagged "MainCamera".
        /// </summary>
        public static Camera main { get { return ((Camera[])Object.FindObjectsOfType(typeof(Camera))).FirstOrDefault(c => c.tag == "MainCamera"); } }

        private float PixelsPerUnit { get { return Screen.height / (2 * orthographicSize); } }

        public Ray ScreenPointToRay(Vector3 position)
        {
            var eye = transform.position;
            var point = new Vector3(eye.x + (position.x - Screen.width / 2f) / PixelsPerUnit, eye.y + (position.y - Screen.height / 2f) / PixelsPerUnit, eye.z);
            return new Ray(point, new Vector3(0, 0, 1));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var eye = transform.position;
            return new Vector3((position.x - eye.x) * PixelsPerUnit + Screen.width / 2f, (position.y - eye.y) * PixelsPerUnit + Screen.height / 2f, position.z - eye.z);
        }
    }

    public class GUILayer : Behaviour
    {
    }

    /// <summary>
    /// A texture drawn in its pixel rectangle on screen, origin bottom left.
    /// </summary>
    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition)
        {
            return pixelInset.Contains(screenPosition);
        }
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    /// <summary>
    /// A body of mass 1 whose velocity the player loop applies each frame; no gravity.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            velocity += force * Time.fixedDeltaTime;
        }
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// A blank placeholder with a name.
    /// </summary>
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class GUIStyle
    {
    }

    /// <summary>
    /// Keeps, as text, what was drawn in the current frame.
    /// </summary>
    public static class GUI
    {
        internal static readonly List<string> drawn = new List<string>();
        private static Matrix4x4 _matrix;

        public static Matrix4x4 matrix
        {
            get { return _matrix; }
            set
            {
                _matrix = value;
                drawn.Add("GUI scaled by " + value.scale.x + " x " + value.scale.y);
            }
        }

        public static void Label(Rect position, string text)
        {
            drawn.Add("label at " + position + ": " + text.Replace("\n", " | "));
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            drawn.Add("drawn " + image?.name + " at " + position);
        }
    }
}
