// Stand-in for the engine's assets: textures, text, audio clips, shaders and materials are plain
// named objects (nothing is rendered or heard); art with no file is a blank placeholder.
using System.Text;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4
    }

    public enum FilterMode
    {
        Point,
        Bilinear,
        Trilinear
    }

    public partial class Texture : Object
    {
        public virtual int width { get; set; }

        public virtual int height { get; set; }

        public FilterMode filterMode { get; set; }

    }

    public partial class Texture2D : Texture
    {
        private Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
        {
            this.format = format;
        }

        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height)
            {
                pixels[y * width + x] = color;
            }
        }

        public void SetPixels(Color[] colors)
        {
            pixels = (Color[])colors.Clone();
        }

        public Color[] GetPixels()
        {
            return (Color[])pixels.Clone();
        }

        public void Apply()
        {
        }

        /// <summary>
        /// Only checks that the data is non-empty and leaves the pixels and size unchanged, whereas
        /// Unity decodes the PNG or JPG bytes and resizes the texture to the image.
        /// </summary>
        public bool LoadImage(byte[] data)
        {
            return data != null && data.Length > 0;
        }

        /// <summary>
        /// Always gives an empty array, unlike Unity, which encodes the pixels as PNG.
        /// </summary>
        public byte[] EncodeToPNG()
        {
            return new byte[0];
        }
    }

    public partial class TextAsset : Object
    {
        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            this.bytes = bytes;
        }

        public byte[] bytes { get; }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public partial class AudioClip : Object
    {
        public float length { get; set; }
    }

    public partial class Shader : Object
    {
    }

    public partial class Material : Object
    {
        public Shader shader { get; set; }

        public Texture mainTexture { get; set; }
    }
}
