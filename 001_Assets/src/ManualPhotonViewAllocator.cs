using UnityEngine;

[RequireComponent(typeof(PhotonView))]
public class ManualPhotonViewAllocator : MonoBehaviour
{
    public GameObject Prefab;

    public void AllocateManualPhotonView()
    {
        var view = this.gameObject.GetPhotonView();
        if (view == null)
        {
            Debug.LogError("Can't do manual instantiation without PhotonView component.");
            return;
        }

        // every client will instantiate the object. no owner, no ownership request.
        int viewID = PhotonNetwork.AllocateViewID();   // we get a viewID (which must be known on all clients)

        // AllBuffered, so clients that join later also run this RPC and create the object with the
        // same viewID.
        view.RPC("InstantiateRpc", PhotonTargets.AllBuffered, viewID);   // every client instantiates the object now!
    }

    [RPC]
    public void InstantiateRpc(int viewID)
    {
        GameObject instGo = Instantiate(this.Prefab, (InputToEvent.inputHitPos + new Vector3(0,5,0)), Quaternion.identity) as GameObject;

        var instPv = instGo.GetPhotonView();
        // All clients use the same viewID, so RPCs on this view reach every copy.
        instPv.viewID = viewID;                 // set the pre-defined viewID

        OnClickDestroy ocd = instGo.GetComponent<OnClickDestroy>();
        // The prefab must have OnClickDestroy. With DestroyByRpc set, removal also goes out to
        // every client as a buffered RPC.
        ocd.DestroyByRpc = true;
    }
}
