// Stand-in for the engine's Camera, as far as the economy calls it (Player.Settings.MusicVolume):
// Camera.main is the first live camera whose object is tagged "MainCamera", or null. Nothing is
// rendered.
using System.Linq;

namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                return FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(camera => camera.gameObject.tag == "MainCamera");
            }
        }
    }
}
