// Stand-in for the engine's Rect: an axis-aligned rectangle given by its corner (x, y) and its width and height, as used for GUI layout.
using System;

namespace UnityEngine
{
    public partial struct Rect : IEquatable<Rect>
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        // Setting xMin moves the left edge and keeps the right edge (xMax) where it was.
        public float xMin
        {
            get { return x; }
            set
            {
                float oldXMax = x + width;
                x = value;
                width = oldXMax - value;
            }
        }

        // Setting xMax moves the right edge and keeps the left edge (xMin) where it was.
        public float xMax
        {
            get { return x + width; }
            set { width = value - x; }
        }

        // Setting yMin moves the top edge and keeps the bottom edge (yMax) where it was.
        public float yMin
        {
            get { return y; }
            set
            {
                float oldYMax = y + height;
                y = value;
                height = oldYMax - value;
            }
        }

        // Setting yMax moves the bottom edge and keeps the top edge (yMin) where it was.
        public float yMax
        {
            get { return y + height; }
            set { height = value - y; }
        }

        // True when the point lies inside, counting the left and top edges (xMin, yMin) but not
        // the right and bottom ones (xMax, yMax).
        public bool Contains(Vector2 point)
        {
            return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
        }

        // Exact comparison of position and size.
        public static bool operator ==(Rect a, Rect b)
        {
            return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
        }

        public static bool operator !=(Rect a, Rect b)
        {
            return !(a == b);
        }

        public bool Equals(Rect other)
        {
            return x.Equals(other.x) && y.Equals(other.y) && width.Equals(other.width) && height.Equals(other.height);
        }

        public override bool Equals(object obj)
        {
            return obj is Rect other && Equals(other);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y, width, height);
        }
    }
}
