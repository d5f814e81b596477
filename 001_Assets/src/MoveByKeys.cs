/*
 * Moves the object across the XZ plane with WASD at speed units per second, independent of frame
 * rate. Only the owner's copy runs Update, so movement reaches other clients through the
 * PhotonView rather than through their input.
 */
using UnityEngine;

[RequireComponent(typeof(PhotonView))]
public class MoveByKeys : Photon.MonoBehaviour
{
    public float speed = 10f;


    void Update()
    {
        // press A / D or arrow keys to move this object. no check needed. photon serializes..
        if (Input.GetKey (KeyCode.A))
        {
            transform.position += Vector3.left * (this.speed * Time.deltaTime);
        }
        if (Input.GetKey (KeyCode.D))
        {
            transform.position += Vector3.right * (this.speed * Time.deltaTime);
        }

        if (Input.GetKey (KeyCode.W))
        {
            transform.position += Vector3.forward * (this.speed * Time.deltaTime);
        }
        if (Input.GetKey (KeyCode.S))
        {
            transform.position += Vector3.back * (this.speed * Time.deltaTime);
        }
    }

    void Start()
    {
        // Disables this component on every non-owner.
        this.enabled = photonView.isMine; 
    }

}
