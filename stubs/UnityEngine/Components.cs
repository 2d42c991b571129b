// Stand-in for the Unity engine's built-in components and assets. Nothing is drawn or played: they keep
// the state the game sets (sprites are blank; a texture knows the size of the PNG it was given).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// Takes the size from a PNG header; other data gives Unity's 8x8 "missing image" texture.
        public bool LoadImage(byte[] data)
        {
            bool png = data != null && data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
            width = png ? (data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19]) : 8;
            height = png ? (data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23]) : 8;
            return png;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, name = texture?.name };
        }
    }

    public class AudioClip : Object { }

    /// A blank placeholder bundle: every load gives blank sprites, one per asset name it was built with.
    public class AssetBundle : Object
    {
        readonly string[] assetNames;
        AssetBundle(string[] names) { assetNames = names; }

        /// The bytes are read as UTF-8 text, one asset name a line; like Unity, no data or data that
        /// can't be read gives null.
        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            string text;
            try { text = new System.Text.UTF8Encoding(false, true).GetString(binary ?? new byte[0]); }
            catch (System.ArgumentException) { return null; }
            if (text.Length == 0) return null;
            return new AssetBundle(text.Split('\n').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray());
        }

        public AssetBundleRequest LoadAllAssetsAsync<T>() where T : Object
        {
            return new AssetBundleRequest { allAssets = assetNames.Select(n => (Object)new Sprite { name = n }).ToArray() };
        }

        public T LoadAsset<T>(string name) where T : Object => assetNames.Contains(name) ? new Sprite { name = name } as T : null;
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public class AssetBundleRequest : YieldInstruction
    {
        public Object[] allAssets;
        public Object asset => allAssets.FirstOrDefault();
        public bool isDone => true;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed = 1;
        /// The last state or trigger asked for.
        public string LastPlayed;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetTrigger(string name) => LastPlayed = name;
        public void Play(string stateName) => LastPlayed = stateName;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute, loop;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        /// How many times the source was played.
        public int PlayCount;
        public void Play() { isPlaying = true; PlayCount++; }
        public void PlayOneShot(AudioClip c) { PlayCount++; }
        public void Stop() => isPlaying = false;
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        /// Orthographic stand-in: world units are screen pixels around the screen's centre.
        public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3(position.x + Screen.width / 2f, position.y + Screen.height / 2f, position.z);
    }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;
        public int sortingOrder;
        public Rect pixelRect => new Rect(0, 0, Screen.width, Screen.height);
    }

    public class CanvasRenderer : Component { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class ParticleSystemRenderer : Renderer { }

    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { }
    public class BoxCollider2D : Collider { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;

        /// Unity's physics step: a dynamic body moves by its velocity over one fixed step.
        internal void Step()
        {
            if (!isKinematic) transform.position += (Vector3)velocity * Time.fixedDeltaTime;
        }
    }
}
