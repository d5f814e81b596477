/*
 * Destroys its networked object when it is clicked. When DestroyByRpc is set, it sends a buffered
 * RPC instead, and each client destroys its own copy and frees the view ID.
 */
using UnityEngine;

[RequireComponent(typeof(PhotonView))]
public class OnClickDestroy : Photon.MonoBehaviour {

    public bool DestroyByRpc;


    void OnClick()
    {
        if (!this.DestroyByRpc)
        {
            PhotonNetwork.Destroy(this.gameObject);    // destroy will do the same as in else-statement below..
        }
        else
        {
            photonView.RPC("DestroyRpc", PhotonTargets.AllBuffered);
        }
    }


    [RPC]
    public void DestroyRpc()
    {
        Destroy(this.gameObject);
        PhotonNetwork.UnAllocateViewID(photonView.viewID);
    }

}
