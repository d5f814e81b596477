/*
 * Keeps a networked helicopter in step over Photon. The owning side writes its position,
 * rotations, crosshair point, user id, fire flags and visibility on each serialization; other
 * clients push each received snapshot into a newest-first buffer. Once two snapshots exist, Update
 * moves the local copy toward the newest position with an accelerating velocity. It blends
 * rotations between the two newest snapshots by how overdue the latest is. A jump of 400 units or
 * more, or a hidden-to-visible change, instead teleports the helicopter and empties the buffer.
 */
using System.Collections.Generic;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.Network;
using UnityEngine;

[RequireComponent(typeof(PhotonView))]
public class NetworkRigidbody : Assets.Scripts.Utils.PhotonUnityBehaviour
{
    #region private fields

    private Helicopter h;
    private readonly List<NetworkData> networkDatas = new List<NetworkData>();

    #endregion

    #region private properties

    /// <summary>
    /// Looks up the Helicopter component once and caches it in h.
    /// </summary>
    private Helicopter Helicopter
    {
        get { return h != null ? h : h = GetComponent<Helicopter>(); }
    }

    #endregion

    protected override void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
    {
        if (stream.isWriting)
        {
            if (Helicopter != null)
                SendDataToServer(stream, Helicopter);
        }
        else
        {
            var data = ReadDataFromRemoteClient(stream, info);
            // The newest arrival goes to index 0; Update treats [0] as latest and [1] as the one
            // before.
            networkDatas.Insert(0, data);
            ClearOldDatas();
        }
    }

    #region private methods

    protected override void Update()
    {
        // Do not extrapolate untill we receive more than couple data
        if (networkDatas.Count >= 2)
        {
            NetworkData data = networkDatas[0];
            NetworkData prevData = networkDatas[1];
            NetworkData extrapolatedData = new NetworkData(data);

            double deltaTime = data.Timestamp - prevData.Timestamp;
            // Blend factor: snapshot gaps elapsed since the latest timestamp, minus one, floored
            // at 0. Snapshots 0.1 s apart, 0.15 s after the latest, give 1.5 - 1 = 0.5; gaps under
            // 0.0001 s leave it 0, avoiding division by zero.
            float linearTimeExtrapolation = 0.0f;
            if (deltaTime > 0.0001)
                linearTimeExtrapolation = Mathf.Max(0.0f, (float) ((PhotonNetwork.time - data.Timestamp)/deltaTime - 1.0));

            // Do not linear extrapolate if helicopter was respawned
            if (!IsHelicopterRespawned(data.Position - Helicopter.Transform.position))
            {
                // Used for smooth extrapolation
                Vector3 deltaPosition = data.Position - Helicopter.Transform.position;
                // Solves d = v*0.4 + a*0.4²/2 for a, so velocity ramps to cover the gap in 0.4 s;
                // a 10-unit gap at zero velocity gives 2*10/0.16 = 125.
                float acceleration = 2*(deltaPosition.magnitude - Helicopter.ExtrapolationVelocity*0.4f)/
                                     (0.4f*0.4f);
                Helicopter.ExtrapolationVelocity += acceleration*Time.deltaTime;
                Helicopter.ExtrapolationVelocity = Mathf.Clamp(Helicopter.ExtrapolationVelocity, 0.0f, 1000f);
                deltaPosition = deltaPosition.normalized*Helicopter.ExtrapolationVelocity*Time.deltaTime;

                // Position steps along the gap direction by velocity times frame time rather than
                // jumping to the snapshot.
                extrapolatedData.Position = Helicopter.Transform.position + deltaPosition;
                SetHelicopterData(prevData, extrapolatedData, linearTimeExtrapolation);
            }
            else
            {
                HelicopterRespawn(data.Position);
            }
        }
    }

    /// <summary>
    /// 160000 is 400 squared, so a gap of 400 units or more counts as a respawn.
    /// </summary>
    private static bool IsHelicopterRespawned(Vector3 forward)
    {
        // Helicopter was respawned; do not interpolate it!
        return forward.sqrMagnitude >= 160000f;
    }

    /// <summary>
    /// Fields must be read in exactly the order SendDataToServer writes them, so any change must be
    /// made in both methods.
    /// </summary>
    private static NetworkData ReadDataFromRemoteClient(PhotonStream stream, PhotonMessageInfo info)
    {
        Vector3 position = Vector3.zero;
        Vector3 crossHairPoint = Vector3.zero;
        Quaternion rotation = Quaternion.identity;
        Quaternion bodyRotation = Quaternion.identity;
        bool visible = false;
        short userOrder = 0;
        bool isFireBullet = false;
        bool isFireRocket = false;

        stream.Serialize(ref position);
        stream.Serialize(ref crossHairPoint);
        stream.Serialize(ref rotation);
        stream.Serialize(ref bodyRotation);
        stream.Serialize(ref userOrder);
        stream.Serialize(ref isFireBullet);
        stream.Serialize(ref isFireRocket);
        stream.Serialize(ref visible);

        return new NetworkData
        {
            Timestamp = info.timestamp,
            Position = position,
            Rotation = rotation,
            BodyRotation = bodyRotation,
            UserOrder = userOrder,
            IsFireBullet = isFireBullet,
            IsFireRocket = isFireRocket,
            CrossHairPoint = crossHairPoint,
            Visible = visible
        };
    }

    private static void SendDataToServer(PhotonStream stream, Helicopter helicopter)
    {
        var position = helicopter.Transform.position;
        var crossHairPoint = helicopter.Model != null ? helicopter.Model.CrossHairPoint : Vector3.zero;
        var rotation = helicopter.Transform.rotation;
        var bodyRotation = helicopter.Model != null ? helicopter.Model.BodyObject.localRotation : Quaternion.identity;
        var visible = helicopter.Model != null && helicopter.Model.Visible;
        // UserId is sent as a 16-bit short.
        var userOrder = (short)helicopter.UserId;
        bool isFireBullet = helicopter.IsFireBullet;
        bool isFireRocket = helicopter.IsFireRocket;

        stream.Serialize(ref position);
        stream.Serialize(ref crossHairPoint);
        stream.Serialize(ref rotation);
        stream.Serialize(ref bodyRotation);
        stream.Serialize(ref userOrder);
        stream.Serialize(ref isFireBullet);
        stream.Serialize(ref isFireRocket);
        stream.Serialize(ref visible);
    }

    /// <summary>
    /// Keeps at most ten snapshots by dropping the oldest after each insert.
    /// </summary>
    private void ClearOldDatas()
    {
        // Remove old datas
        if (networkDatas.Count > 10)
            networkDatas.RemoveAt(10);
    }

    private void HelicopterRespawn(Vector3 position)
    {
        if (Helicopter.Model != null)
        {
            Helicopter.Model.Respawn();
            Helicopter.Model.Visible = false;
        }
        Helicopter.Transform.position = position;
        // Clearing the buffer makes Update wait for two fresh snapshots before moving the
        // helicopter again.
        networkDatas.Clear();
    }

    private void SetHelicopterData(NetworkData from, NetworkData to, float t)
    {
        // A snapshot that turns visible after a hidden one is treated as a respawn, teleporting
        // instead of blending.
        if (!from.Visible && to.Visible)
        {
            HelicopterRespawn(to.Position);
            return;
        }

        Helicopter.UserId = to.UserOrder;
        Helicopter.IsFireBullet = to.IsFireBullet;
        Helicopter.IsFireRocket = to.IsFireRocket;

        Helicopter.Transform.position = to.Position;
        // Quaternion.Slerp clamps t to 0..1, so the rotation reaches the latest snapshot once two
        // gaps have passed since its timestamp.
        Helicopter.Transform.rotation = Quaternion.Slerp(from.Rotation, to.Rotation, t);

        if (Helicopter.Model != null)
        {
            Helicopter.Model.BodyObject.localRotation = Quaternion.Slerp(from.BodyRotation, to.BodyRotation, t);
            Helicopter.Model.CrossHairPoint = Vector3.Lerp(from.CrossHairPoint, to.CrossHairPoint, t);
            Helicopter.Model.Visible = to.Visible;
        }
    }

    #endregion
}
