// Stand-in for the engine's rendering pieces that the water, the on-screen stick, the replay
// helicopter and the rocket use: renderers (and a component's renderer, rigidbody and particle
// emitter shortcuts), materials (a texture or offset set is kept, for reading back), render
// textures, cameras' render settings, skyboxes, meshes and particles. Nothing is drawn and no
// particle flies; the casts these callers use find nothing, as the other casts do. An untyped
// Resources.Load of a texture or shader folder gives that kind of placeholder.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum HideFlags
    {
        DontSave = 4
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        Nothing = 4
    }

    public partial class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }

        public HideFlags hideFlags { get; set; }
    }

    public partial class Material
    {
        private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        private readonly Dictionary<string, Vector2> textureOffsets = new Dictionary<string, Vector2>();

        public void SetTexture(string propertyName, Texture texture)
        {
            textures[propertyName] = texture;
        }

        public Texture GetTexture(string propertyName)
        {
            return textures.TryGetValue(propertyName, out Texture texture) ? texture : null;
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            textureOffsets[propertyName] = offset;
        }

        public Vector2 GetTextureOffset(string propertyName)
        {
            return textureOffsets.TryGetValue(propertyName, out Vector2 offset) ? offset : Vector2.zero;
        }
    }

    public partial class Renderer
    {
        private Material ownMaterial;

        public bool enabled { get; set; } = true;

        /// <summary>The renderer's own material: made on first use, as the engine copies the shared one.</summary>
        public Material material
        {
            get { return ownMaterial ?? (ownMaterial = new Material { name = name }); }
            set { ownMaterial = value; }
        }
    }

    public partial class MeshRenderer : Renderer
    {
    }

    public partial class Mesh : Object
    {
        public Vector2[] uv { get; set; } = new Vector2[0];

        public Vector2[] uv1 { get; set; } = new Vector2[0];
    }

    public partial class Skybox : Behaviour
    {
        public Material material { get; set; }
    }

    public static partial class RenderSettings
    {
        public static Material skybox { get; set; }
    }

    public partial class Camera
    {
        public RenderTexture targetTexture { get; set; }

        public float far { get; set; } = 1000f;

        public float near { get; set; } = 0.3f;

        public float nearClipPlane { get; set; } = 0.3f;

        public float fieldOfView { get; set; } = 60f;

        public int cullingMask { get; set; } = -1;

        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
    }

    public partial class ParticleSystem : Component
    {
        public bool enableEmission { get; set; } = true;

        public void Play(bool withChildren)
        {
            Play();
        }
    }

    public partial class Component
    {
        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public ParticleEmitter particleEmitter
        {
            get { return GetComponent<ParticleEmitter>(); }
        }
    }

    public partial class GameObject
    {
        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }
    }

    public static partial class Resources
    {
        /// <summary>
        /// What an untyped load with no file gives, by the asset's folder as the game keeps them: a
        /// texture under Textures or Skins, a shader under Shaders, else a prefab.
        /// </summary>
        private static System.Type UntypedAsset(string path)
        {
            string[] folders = path.Replace('\\', '/').Split('/');
            if (folders.Contains("Textures") || folders.Contains("Skins"))
            {
                return typeof(Texture2D);
            }

            return folders.Contains("Shaders") ? typeof(Shader) : typeof(GameObject);
        }
    }

    public static partial class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            return false;
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance, int layerMask)
        {
            return new RaycastHit[0];
        }

        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }
}
