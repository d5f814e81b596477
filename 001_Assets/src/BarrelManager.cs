/*
 * Spawns barrels at the children of a layout prefab and keeps them matched across Photon clients.
 * The master, or a client that is not in a room, places them in Start and gives each one an id
 * from a static counter. When a player joins, the master replays PlaceBarrel to that player with
 * the same ids. A barrel's Exploded event spawns the explosion locally, drops the barrel from the
 * list and sends Explode to the other clients. Those clients find the barrel by id and do the
 * same, and placedBarrels is locked whenever it is read or changed.
 */
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(PhotonView))]
public class BarrelManager : Assets.Scripts.Utils.PhotonUnityBehaviour
{
    public GameObject barrelsPositionPrefab;
    public GameObject barrelPrefab;
    /// <summary>
    /// Static, so every BarrelManager shares it; it is created once in Awake, and each placed
    /// barrel is parented under it.
    /// </summary>
    private static GameObject BarrelsParent;
    private List<Barrel> placedBarrels = new List<Barrel>();

    private static int idGenerator = 0;
    public static int NewBarrelId
    {
        // The counter is pre-incremented, so ids start at 1 and are always positive, which lets
        // PlaceBarrel treat a value of 0 or less as "no id given".
        get { return ++idGenerator; }
    }

    protected override void Awake()
    {
        if (NetworkView == null)
        {
            // Synchronization is off because this view only carries RPCs, not state.
            gameObject.AddComponent<PhotonView>().synchronization = ViewSynchronization.Off;
        }
        if(BarrelsParent == null)
        {
            BarrelsParent = new GameObject("BarrelsParent");
        }
    }
    protected override void Start()
    {
        InitBarrels();
        // True on the master and also when not in a room, so offline play still places barrels;
        // other clients get theirs from the master's PlaceBarrel RPCs.
        if (!PhotonNetwork.isNonMasterClientInRoom)
        {
            InstantiateBarrels();
        }
    }

    private void InitBarrels()
    {
        if (barrelsPositionPrefab == null)
        {
            barrelsPositionPrefab = new GameObject();
            Debug.LogWarning("Barrels position prefab wasn't initialized from editor, empty set");
        }
        if (barrelPrefab == null)
        {
            barrelPrefab = new GameObject();
            Debug.LogWarning("Barrel prefab wasn't initialized from editor, empty set");
        }
    }

    private void InstantiateBarrels()
    {
        try
        {
            // An exception stops this loop, so barrels placed before it remain and the later
            // children are skipped.
            for (int i = 0; i < barrelsPositionPrefab.transform.childCount; i++)
            {
                var child = barrelsPositionPrefab.transform.GetChild(i).gameObject;
                if (child.name == "BarrelPrefab")
                {
                    PlaceBarrel(child.transform.position, child.transform.localScale, child.transform.rotation);
                }
                else if (child.name == "barrelsPak4" || child.name == "barrelsPak6")
                {
                    // Each member of a pack is placed with its own world position, rotation and
                    // local scale; the pack object itself gets no barrel.
                    for (int barrel = 0; barrel < child.transform.childCount; barrel++)
                    {
                        var innerChild = child.transform.GetChild(barrel).gameObject;
                        PlaceBarrel(innerChild.transform.position, innerChild.transform.localScale, innerChild.transform.rotation);
                    }
                }
                else
                {
                    Debug.Log("Wrong object(name) attached to barrels position prefab. loc = " + child.transform.position);
                    continue;
                }
            }
        }
        catch (Exception ex)
        {
            Debug.LogError("unknown error during barrel instantiation. details:" + Environment.NewLine + ex.Message);
        }
    }

    [RPC]
    public void PlaceBarrel(Vector3 position, Vector3 localScale, Quaternion rotation, int barrelId = -1)
    {
        var newObject = (GameObject)Instantiate(barrelPrefab, position, rotation);
        newObject.transform.localScale = localScale;
        newObject.transform.parent = BarrelsParent.transform;

        var barrel = newObject.GetComponent<Barrel>();
        barrel.Exploded += OnBarrelExplode;

        // A positive id comes from the master's RPC and is adopted. With the default -1, only the
        // master assigns a fresh id; a barrel placed this way on another client stays out of the
        // list, so Explode can never match it.
        if (barrelId > 0)
        {
            barrel.Id = barrelId;
            placedBarrels.Add(barrel);
        }
        else if (PhotonNetwork.isMasterClient)
        {
            barrel.Id = NewBarrelId;
            placedBarrels.Add(barrel);
        }
    }

    protected override void OnPhotonPlayerConnected(PhotonPlayer player)
    {
        if(!PhotonNetwork.isMasterClient)
        {
            return;
        }
        lock (placedBarrels)
        {
            foreach (var barrel in placedBarrels)
            {
                // Destroyed Unity objects compare equal to null, so barrels that are already gone
                // are not sent.
                if (barrel == null || NetworkView == null) 
                { 
                }
                else
                {
                    NetworkView.RPC("PlaceBarrel", player, barrel.gameObject.transform.position, barrel.gameObject.transform.localScale, barrel.gameObject.transform.rotation, barrel.Id);
                }
            }
        }
    }

    private void OnBarrelExplode(Barrel sender, int playerId)
    {
        lock (placedBarrels)
        {
            InstantiateExplosion(playerId, sender);

            placedBarrels.Remove(sender);
        }

        if (NetworkView != null)
        {
            // Receivers that find no barrel with this id return early, so a repeated Explode for
            // the same barrel does nothing.
            NetworkView.RPC("Explode", PhotonTargets.Others, sender.Id, playerId);
        }
    }

    [RPC]
    public void Explode(int barrelId, int playerId)
    {
        Barrel barrel = null;
        lock (placedBarrels)
        {
            foreach (var placedBarrel in placedBarrels)
            {
                if (placedBarrel.Id == barrelId)
                {
                    barrel = placedBarrel;
                    break;
                }
            }
            if (barrel == null)
            {
                return;
            }
            placedBarrels.Remove(barrel);
        }
        InstantiateExplosion(playerId, barrel);
    }

    private void InstantiateExplosion(int playerId, Barrel barrel)
    {
        var rotation = new Quaternion();
        // The playerId is carried as the x Euler angle of the explosion's rotation.
        rotation.eulerAngles = new Vector3(playerId, 0, 0);
        Instantiate(barrel.explosionPrefab, barrel.gameObject.transform.position, rotation);
        PhotonNetwork.RemoveRPCsInGroup(ExplosionNew.NetworkGroupId);
    }
}
