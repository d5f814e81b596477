// Stand-in for the Photon PUN plug-in (multiplayer): one client in this process and a server that
// lives in memory. ConnectToBestCloudServer connects to it at once (OnConnectedToPhoton); rooms are kept in a list;
// CreateRoom / JoinRoom / JoinRandomRoom / LeaveRoom / Disconnect answer through the callbacks
// (OnCreatedRoom, OnJoinedRoom, OnPhotonRandomJoinFailed, ...) on every live behaviour; the creator
// of a room is its master; PhotonView.RPC calls the [RPC] methods by reflection on this client (the
// only one in any room), adding a PhotonMessageInfo when the method takes one; the server's time is
// the engine's clock. Only what the game's files call is here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ExitGames.Client.Photon;

public static partial class PhotonNetwork
{
    private static readonly List<Room> Rooms = new List<Room>();
    private static readonly HashSet<int> DisabledGroups = new HashSet<int>();
    private static readonly HashSet<int> AllocatedViewIds = new HashSet<int>();
    private static readonly Queue<Action> WaitingRpcs = new Queue<Action>();
    private static int roomsCreated;
    private static bool messageQueueRunning;

    static PhotonNetwork()
    {
        isMessageQueueRunning = true;
    }

    public static ConnectionState connectionState { get; private set; }

    public static bool connected
    {
        get { return connectionState == ConnectionState.Connected; }
    }

    /// <summary>The room this client is in; null outside one.</summary>
    public static Room room { get; private set; }

    /// <summary>This client as a player; its ID is given when it enters a room.</summary>
    public static PhotonPlayer player { get; private set; } = new PhotonPlayer(0);

    public static bool isMasterClient
    {
        get { return room != null && room.MasterId == player.ID; }
    }

    public static bool isNonMasterClientInRoom
    {
        get { return room != null && !isMasterClient; }
    }

    /// <summary>Server time in seconds: the server runs in this process, on the engine's clock; 0 while not connected.</summary>
    public static double time
    {
        get { return connected ? UnityEngine.Time.time : 0; }
    }

    /// <summary>
    /// While false, arriving RPCs wait (the game loads a level meanwhile); set true again, they run
    /// in the order they came.
    /// </summary>
    public static bool isMessageQueueRunning
    {
        get
        {
            return messageQueueRunning;
        }

        set
        {
            messageQueueRunning = value;
            while (messageQueueRunning && WaitingRpcs.Count > 0)
            {
                WaitingRpcs.Dequeue()();
            }
        }
    }

    internal static void Receive(Action rpc)
    {
        if (messageQueueRunning)
        {
            rpc();
        }
        else
        {
            WaitingRpcs.Enqueue(rpc);
        }
    }

    /// <summary>The round-trip time to the server in ms: the server is in this process.</summary>
    public static int GetPing()
    {
        return 0;
    }

    public static void ConnectToBestCloudServer(string gameVersion)
    {
        if (connectionState == ConnectionState.Disconnected)
        {
            connectionState = ConnectionState.Connected;
            Callback("OnConnectedToPhoton");
        }
    }

    public static void Disconnect()
    {
        if (connectionState == ConnectionState.Disconnected)
        {
            return;
        }

        LeaveCurrentRoom();
        connectionState = ConnectionState.Disconnected;
        Callback("OnDisconnectedFromPhoton");
    }

    public static RoomInfo[] GetRoomList()
    {
        return Rooms.Where(r => r.visible).Cast<RoomInfo>().ToArray();
    }

    public static void CreateRoom(string roomName, bool isVisible, bool isOpen, int maxPlayers, Hashtable customRoomProperties, string[] propsToListInLobby)
    {
        if (!connected || room != null || Rooms.Any(r => r.name == roomName))
        {
            Callback("OnPhotonCreateRoomFailed");
            return;
        }

        string name = string.IsNullOrEmpty(roomName) ? "room" + (++roomsCreated) : roomName;
        var created = new Room(name, isVisible, isOpen, maxPlayers, customRoomProperties);
        Rooms.Add(created);
        Enter(created);
        Callback("OnCreatedRoom");
        Callback("OnJoinedRoom");
    }

    public static void JoinRoom(string roomName)
    {
        Room found = Rooms.FirstOrDefault(r => r.name == roomName);
        if (!connected || room != null || found == null || !found.CanBeJoined)
        {
            Callback("OnPhotonJoinRoomFailed");
            return;
        }

        Enter(found);
        Callback("OnJoinedRoom");
    }

    /// <summary>Joins the first open room whose properties hold every expected one (and the player limit, unless 0).</summary>
    public static void JoinRandomRoom(Hashtable expectedCustomRoomProperties, byte expectedMaxPlayers)
    {
        Room found = Rooms.FirstOrDefault(r => r.CanBeJoined && r.visible
            && (expectedMaxPlayers == 0 || r.maxPlayers == expectedMaxPlayers)
            && (expectedCustomRoomProperties == null || expectedCustomRoomProperties.All(p => r.customProperties.ContainsKey(p.Key) && Equals(r.customProperties[p.Key], p.Value))));
        if (!connected || room != null || found == null)
        {
            Callback("OnPhotonRandomJoinFailed");
            return;
        }

        Enter(found);
        Callback("OnJoinedRoom");
    }

    public static void LeaveRoom()
    {
        if (room != null)
        {
            LeaveCurrentRoom();
            Callback("OnLeftRoom");
        }
    }

    /// <summary>No RPC is kept for players who join later: this client is the only one in its room.</summary>
    public static void RemoveRPCs(PhotonPlayer targetPlayer)
    {
    }

    /// <summary>Destroys the objects whose view the player owns.</summary>
    public static void DestroyPlayerObjects(PhotonPlayer targetPlayer)
    {
        foreach (PhotonView view in UnityEngine.Object.FindObjectsOfType(typeof(PhotonView)).Cast<PhotonView>().Where(v => v.ownerId == targetPlayer.ID))
        {
            UnityEngine.Object.Destroy(view.gameObject);
        }
    }

    /// <summary>Destroys a networked object here; no other client holds a copy of it.</summary>
    public static void Destroy(UnityEngine.GameObject target)
    {
        UnityEngine.Object.Destroy(target);
    }

    /// <summary>Gives a free view id for an object set up by hand: this player's ids run from his ID x 1000 + 1.</summary>
    public static int AllocateViewID()
    {
        int id = player.ID * 1000 + 1;
        while (AllocatedViewIds.Contains(id))
        {
            id++;
        }

        AllocatedViewIds.Add(id);
        return id;
    }

    /// <summary>Frees a view id given by hand, so it may be given again.</summary>
    public static void UnAllocateViewID(int viewID)
    {
        AllocatedViewIds.Remove(viewID);
    }

    public static void SetSendingEnabled(int group, bool enabled)
    {
        if (enabled)
        {
            DisabledGroups.Remove(group);
        }
        else
        {
            DisabledGroups.Add(group);
        }
    }

    internal static bool IsSendingEnabled(int group)
    {
        return !DisabledGroups.Contains(group);
    }

    /// <summary>Forgets every room and the connection (a fresh engine).</summary>
    internal static void Reset()
    {
        Rooms.Clear();
        DisabledGroups.Clear();
        WaitingRpcs.Clear();
        AllocatedViewIds.Clear();
        room = null;
        player = new PhotonPlayer(0);
        connectionState = ConnectionState.Disconnected;
        isMessageQueueRunning = true;
    }

    private static void Enter(Room target)
    {
        player = new PhotonPlayer(target.AddPlayer());
        room = target;
    }

    private static void LeaveCurrentRoom()
    {
        if (room != null)
        {
            room.playerCount--;
            if (room.playerCount <= 0)
            {
                Rooms.Remove(room);
            }

            room = null;
            player = new PhotonPlayer(0);
        }
    }

    /// <summary>Calls a Photon callback on every live behaviour that has it.</summary>
    private static void Callback(string name, object argument = null)
    {
        foreach (UnityEngine.MonoBehaviour behaviour in UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.MonoBehaviour)))
        {
            UnityEngine.Messages.Send(behaviour, name, argument);
        }
    }
}

public class RoomInfo
{
    protected RoomInfo(string name, bool visible, int maxPlayers, Hashtable customProperties)
    {
        this.name = name;
        this.visible = visible;
        this.maxPlayers = maxPlayers;
        this.customProperties = new Hashtable();
        if (customProperties != null)
        {
            foreach (var property in customProperties)
            {
                this.customProperties[property.Key] = property.Value;
            }
        }
    }

    public string name { get; private set; }

    public bool visible { get; private set; }

    public int maxPlayers { get; private set; }

    public int playerCount { get; internal set; }

    public Hashtable customProperties { get; private set; }
}

public class Room : RoomInfo
{
    private int lastPlayerId;

    internal Room(string name, bool visible, bool open, int maxPlayers, Hashtable customProperties)
        : base(name, visible, maxPlayers, customProperties)
    {
        this.open = open;
    }

    public bool open { get; private set; }

    internal int MasterId { get; private set; }

    internal bool CanBeJoined
    {
        get { return open && (maxPlayers == 0 || playerCount < maxPlayers); }
    }

    public void SetCustomProperties(Hashtable propertiesToSet)
    {
        foreach (var property in propertiesToSet)
        {
            customProperties[property.Key] = property.Value;
        }
    }

    /// <summary>Counts a player in and gives his ID; the first one is the master.</summary>
    internal int AddPlayer()
    {
        playerCount++;
        lastPlayerId++;
        if (MasterId == 0)
        {
            MasterId = lastPlayerId;
        }

        return lastPlayerId;
    }
}

public class PhotonPlayer
{
    public PhotonPlayer(int id)
    {
        ID = id;
    }

    public int ID { get; private set; }
}

public class PhotonMessageInfo
{
    public PhotonMessageInfo(PhotonPlayer sender, double timestamp)
    {
        this.sender = sender;
        this.timestamp = timestamp;
    }

    public PhotonPlayer sender { get; private set; }

    public double timestamp { get; private set; }
}

[AttributeUsage(AttributeTargets.Method)]
public class RPCAttribute : Attribute
{
}

/// <summary>
/// A networked object's view: RPC calls the [RPC] method of that name on the object's components.
/// </summary>
public partial class PhotonView : UnityEngine.MonoBehaviour
{
    public int group;

    public int ownerId;

    public int viewID;

    /// <summary>
    /// Whether this client controls the object: it owns the view, or the view belongs to the scene
    /// (owner 0) and this client is the room's master or in no room.
    /// </summary>
    public bool isMine
    {
        get
        {
            return (ownerId == 0) ? (PhotonNetwork.room == null || PhotonNetwork.isMasterClient) : ownerId == PhotonNetwork.player.ID;
        }
    }

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        // This client is the only one in its room: the targets that include it run the call here.
        if (target != PhotonTargets.Others && target != PhotonTargets.OthersBuffered
            && (target != PhotonTargets.MasterClient || PhotonNetwork.isMasterClient || PhotonNetwork.room == null))
        {
            Execute(methodName, parameters);
        }
    }

    public void RPC(string methodName, PhotonPlayer targetPlayer, params object[] parameters)
    {
        if (targetPlayer.ID == PhotonNetwork.player.ID)
        {
            Execute(methodName, parameters);
        }
    }

    private void Execute(string methodName, object[] parameters)
    {
        if (PhotonNetwork.IsSendingEnabled(group))
        {
            PhotonNetwork.Receive(() => Dispatch(methodName, parameters));
        }
    }

    private void Dispatch(string methodName, object[] parameters)
    {
        // An RPC for an object destroyed while it waited is dropped.
        if (this == null)
        {
            return;
        }

        bool found = false;
        foreach (UnityEngine.MonoBehaviour component in gameObject.GetComponents<UnityEngine.MonoBehaviour>())
        {
            MethodInfo method = FindRpc(component.GetType(), methodName, parameters.Length);
            if (method == null)
            {
                continue;
            }

            found = true;
            object[] args = parameters;
            if (method.GetParameters().Length == parameters.Length + 1)
            {
                args = parameters.Concat(new object[] { new PhotonMessageInfo(PhotonNetwork.player, PhotonNetwork.time) }).ToArray();
            }

            method.Invoke(component, args);
        }

        if (!found)
        {
            UnityEngine.Debug.LogError("PhotonView of " + gameObject.name + " has no RPC method " + methodName);
        }
    }

    private static MethodInfo FindRpc(Type type, string name, int argumentCount)
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (Type t = type; t != null; t = t.BaseType)
        {
            MethodInfo method = t.GetMethods(Flags).FirstOrDefault(
                m => m.Name == name && m.IsDefined(typeof(RPCAttribute), true)
                     && (m.GetParameters().Length == argumentCount
                         || (m.GetParameters().Length == argumentCount + 1 && m.GetParameters().Last().ParameterType == typeof(PhotonMessageInfo))));
            if (method != null)
            {
                return method;
            }
        }

        return null;
    }
}

namespace Photon
{
    /// <summary>A behaviour with a networked view.</summary>
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView
        {
            get { return GetComponent<PhotonView>(); }
        }
    }
}

namespace ExitGames.Client.Photon
{
    /// <summary>Photon's property table: keys and values of any kind.</summary>
    public class Hashtable : Dictionary<object, object>
    {
    }
}
