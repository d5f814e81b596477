// Stand-in for the engine's camera lookup and audio shortcut that the sound code calls: Camera.mainCamera
// (the first enabled camera tagged "MainCamera") and GameObject.audio (the object's AudioSource).
using System.Linq;

namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public static Camera mainCamera
        {
            get
            {
                return FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.activeInHierarchy && c.tag == "MainCamera");
            }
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
