/*
 * Draws a label next to the mouse with the PhotonView details of the object InputToEvent reports.
 * It shows whether that object belongs to the scene, the local player or another owner.
 */
using UnityEngine;

[RequireComponent(typeof(InputToEvent))]
public class PointedAtGameObjectInfo : MonoBehaviour
{
    void OnGUI()
    {
        if (InputToEvent.goPointedAt != null)
        {
            PhotonView pv = InputToEvent.goPointedAt.GetPhotonView();
            if (pv != null)
            {
                // Mouse y counts from the bottom but GUI y counts from the top, so it is flipped
                // with Screen.height.
                GUI.Label(new Rect(Input.mousePosition.x + 5, Screen.height - Input.mousePosition.y - 15, 300, 30), string.Format("ViewID {0} InstID {1} Lvl {2} {3}", pv.viewID, pv.instantiationId, pv.prefix, pv.isSceneView ? "scene" : pv.isMine ? "mine" : "owner: " + pv.ownerId));
            }
        }
    }
}
