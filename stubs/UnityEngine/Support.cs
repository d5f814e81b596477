// Stand-in for the engine members the web services' files call beside the rest of the stand-in:
// Application.isWebPlayer (the game never runs in a browser's web player here), Texture2D.ReadPixels
// (nothing is rendered, so the screen read back is black) and WWWForm.AddBinaryData (this form is
// sent url-encoded, so a file goes as a field holding its bytes in Base64).
using System;

namespace UnityEngine
{
    public static partial class Application
    {
        public static bool isWebPlayer
        {
            get { return false; }
        }
    }

    public partial class Texture2D
    {
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            for (int y = 0; y < (int)source.height; y++)
            {
                for (int x = 0; x < (int)source.width; x++)
                {
                    SetPixel(destX + x, destY + y, Color.black);
                }
            }
        }
    }

    public sealed partial class WWWForm
    {
        public void AddBinaryData(string fieldName, byte[] contents, string fileName)
        {
            AddField(fieldName, Convert.ToBase64String(contents ?? new byte[0]));
        }
    }
}
