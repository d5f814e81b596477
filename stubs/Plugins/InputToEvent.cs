// Stand-in for InputToEvent, a helper script of Photon's demos: each frame it finds the object under
// the mouse pointer (Physics.Raycast from the main camera through the pointer; with no physics world
// here it finds nothing) and keeps it (goPointedAt) and the point hit (inputHitPos).
using UnityEngine;

public class InputToEvent : MonoBehaviour
{
    public static Vector3 inputHitPos;

    public static GameObject goPointedAt { get; private set; }

    private void Update()
    {
        goPointedAt = RaycastObject(Input.mousePosition);
    }

    private static GameObject RaycastObject(Vector3 screenPos)
    {
        RaycastHit info;
        Camera camera = Camera.main;
        if (camera != null && Physics.Raycast(camera.ScreenPointToRay(screenPos), out info, 200))
        {
            inputHitPos = info.point;
            return info.collider.gameObject;
        }

        return null;
    }
}
