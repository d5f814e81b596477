// Stand-in for the engine's Color32: an RGBA colour with byte channels r, g, b, a in 0..255.
namespace UnityEngine
{
    public partial struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        // Each channel is scaled from 0..255 to 0..1, so 255 becomes exactly 1.
        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }
}
