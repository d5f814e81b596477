// Stand-in for the engine's Camera and the audio shortcut of GameObject: Camera.main (the older name
// mainCamera too) is the first enabled live camera tagged "MainCamera", or null; GameObject.audio is
// the object's AudioSource. Nothing is rendered.
using System.Linq;

namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                return FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.activeInHierarchy && c.tag == "MainCamera");
            }
        }

        public static Camera mainCamera
        {
            get { return main; }
        }
    }

    public partial class GameObject
    {
        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }
    }
}
