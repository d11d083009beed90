// Stand-in for the Unity engine (UnityEngine): the camera, sound, animation, texture and renderer
// components and assets that the game's scripts name. Nothing is drawn or played.
namespace UnityEngine
{
    /// <summary>Always orthographic: orthographicSize is half the view's height in world units.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>The camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                GameObject tagged = GameObject.FindWithTag("MainCamera");
                return tagged ? tagged.GetComponent<Camera>() : null;
            }
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 centre = transform.position;
            float halfHeight = orthographicSize, halfWidth = halfHeight * Screen.width / Screen.height;
            return new Vector3(centre.x + (position.x * 2 - 1) * halfWidth, centre.y + (position.y * 2 - 1) * halfHeight, centre.z + position.z);
        }

        /// <summary>Pixels, y up.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
    }

    public class AudioSource : Behaviour { }

    /// <summary>Stands in for an animation clip that ends with an event: once the object wakes and
    /// clipLength seconds of game time have passed, endEvent is sent to the object's scripts.</summary>
    public class Animation : Behaviour
    {
        public float clipLength;
        public string endEvent;
    }

    /// <summary>After each frame's OnGUI, a live one that holds a texture is recorded as drawn.</summary>
    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class MeshRenderer : Component
    {
        public Material material = new Material();
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        public int width { get; }
        public int height { get; }
    }

    public class GUISkin : Object { }

    public class GUIStyle
    {
        public string name = "";
    }
}
