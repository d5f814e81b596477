/*
 * Places bullet and rocket bonus objects from Resources at positions set in the inspector, and
 * runs their respawn cycle. Each object gets an id and is stored in a static dictionary. A pick-up
 * on the master, or outside a room, is reported through PhotonRpcFunctions together with the
 * network time. OnBonusObjectPickedUp turns that id and time into a remaining delay and queues the
 * object. Update then ticks the queued objects until their Respawn event reactivates and dequeues
 * them, and the static collections are cleared in OnDestroy.
 */
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Manager responsible for handling bonus objects on the maps 
/// </summary>
public class BonusObjectManager : UnityBehaviour
{
    public const string BulletObject = "Objects/BonusObjects/Prefabs/bonus bullets";
    /// <summary>
    /// In seconds; BonusObjectBase also uses it as the starting TimeToRespawn.
    /// </summary>
    public const float RespawnInterval = 30;
    public const string RingObject = "Objects/BonusObjects/Prefabs/bonus ring";
    public const string RocketObject = "Objects/BonusObjects/Prefabs/bonus rocket";
    public List<GameObject> BulletBonusObjectPositions;
    public List<GameObject> RocketBonusObjectPositions;
    private readonly Dictionary<string, List<GameObject>> bonusObjects = new Dictionary<string, List<GameObject>>();
    /// <summary>
    /// Only objects in this list are ticked, and they get into it only through
    /// OnBonusObjectPickedUp.
    /// </summary>
    private static readonly List<BonusObjectBase> ObjectsToRespawn = new List<BonusObjectBase>();
    private static Dictionary<int, BonusObjectBase> allBonusObjects = new Dictionary<int, BonusObjectBase>();
    private static int nextBonusObjectId = 1;
    public static BonusObjectManager Instance { get; private set; }

    /// <summary>
    /// Destroy all the bonus objects
    /// </summary>
    public static void DestroyAllObjects()
    {
        var objects = FindObjectsOfType(typeof(BonusObjectBase));
        foreach (var obj in objects)
        {
            var bonusObject = (BonusObjectBase)obj;
            Destroy(bonusObject.gameObject);
        }
    }

    public static void OnBonusObjectPickedUp(int bonusObjectId, double time)
    {
        BonusObjectBase pickedUpBonusObject;
        if (allBonusObjects.TryGetValue(bonusObjectId, out pickedUpBonusObject))
        {
            // Subtracts the time since the pick-up was stamped. For example, with 30, a network
            // time of 105.0 and a stamp of 100.5, the result is 30 - 4.5 = 25.5 seconds left.
            pickedUpBonusObject.TimeToRespawn = (float)(RespawnInterval - (PhotonNetwork.time - time));
            if (!ObjectsToRespawn.Contains(pickedUpBonusObject))
            {
                ObjectsToRespawn.Add(pickedUpBonusObject);
            }
        }
    }

    public BonusObjectBase CreateBulletBonusObject(Vector3 position, Action<BonusObjectBase> pickedUp)
    {
        return InstantiateBonusObject(BulletObject, position, pickedUp);
    }

    public void CreateRingBonusObject(Vector3 position, Action<BonusObjectBase> pickedUp, float rotation)
    {
        InstantiateBonusObject(RingObject, position, pickedUp, rotation);
    }

    public BonusObjectBase CreateRocketBonusObject(Vector3 position, Action<BonusObjectBase> pickedUp)
    {
        return InstantiateBonusObject(RocketObject, position, pickedUp);
    }

    protected void OnDestroy()
    {
        ObjectsToRespawn.Clear();
        allBonusObjects.Clear();
    }

    protected override void Awake()
    {
        Instance = this;
    }

    protected override void Start()
    {
        InitBonusObjects();
        InstantiateBonusObjects();
    }

    protected override void Update()
    {
        // An indexed loop is used because Tick can fire Respawn, which removes the current entry;
        // changing the list inside a foreach would throw.
        for (int index = 0; index < ObjectsToRespawn.Count; index++)
        {
            BonusObjectBase bonusObject = ObjectsToRespawn[index];
            bonusObject.Tick(Time.deltaTime);
        }
    }

    private static BonusObjectBase InstantiateBonusObject(string bonusObject, Vector3 position, Action<BonusObjectBase> pickedUp,
        float rotation = 0)
    {
        var bonus = InstantiateComponent<BonusObjectBase>(Resources.Load(bonusObject), position, Quaternion.identity);
        // Degrees about the up axis; only ring objects pass a value other than 0.
        bonus.Transform.Rotate(Vector3.up, rotation);
        bonus.PickedUp += pickedUp;
        bonus.Respawn += PickedUpBonusObjectRespawn;
        bonus.Id = nextBonusObjectId++;
        // Ids are reset to 1 after the inspector objects are placed, so a later Create call can
        // reuse an id; this check then keeps the earlier object in that dictionary slot.
        if (!allBonusObjects.ContainsKey(bonus.Id))
        {
            allBonusObjects.Add(bonus.Id, bonus);
        }
        return bonus;
    }

    private static void PickedUpBonusObjectRespawn(BonusObjectBase pickedUpBonusObject)
    {
        if (pickedUpBonusObject != null && pickedUpBonusObject.gameObject != null)
        {
            pickedUpBonusObject.gameObject.SetActive(true);
        }
        ObjectsToRespawn.Remove(pickedUpBonusObject);
    }

    private static void BonusObjectPickedUp(BonusObjectBase bonusObject)
    {
        // Only the master, or a client outside a room, reports pick-ups, so each pick-up is
        // announced once.
        if (!PhotonNetwork.isNonMasterClientInRoom)
        {
            PhotonRpcFunctions.BonusObjectPickedUp(bonusObject.Id, PhotonNetwork.time);
        }
    }

    private void InitBonusObjects()
    {
        bonusObjects.Add(BulletObject, BulletBonusObjectPositions);
        bonusObjects.Add(RocketObject, RocketBonusObjectPositions);
    }

    private void InstantiateBonusObjects()
    {
        foreach (KeyValuePair<string, List<GameObject>> objects in bonusObjects)
        {
            var obj = objects.Key;
            var positions = objects.Value;
            foreach (GameObject position in positions)
            {
                InstantiateBonusObject(obj, position.transform.position, BonusObjectPickedUp);
            }
        }
        // Objects created afterwards through the Create methods number again from 1.
        nextBonusObjectId = 1;
    }
}
