// Stand-in for more of the Photon PUN plug-in (beside Photon.cs): connecting to a region's master
// server (ConnectToMaster, ServerSettings; every region is the one server in this process), the
// server's time in milliseconds (networkingPeer, from the same clock as PhotonNetwork.time),
// StatusCode, GameObject.GetPhotonView, a view's details, and the state synchronization of views:
// each frame, in a room, a view this client controls that is set to synchronize writes the state of
// the component it observes into a PhotonStream (its OnPhotonSerializeView with isWriting); the
// values are read back, in the order written, by the copies of that view (same viewID) that this
// client does not control, each through its own observed component's OnPhotonSerializeView.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ExitGames.Client.Photon;
using UnityEngine;

public static partial class PhotonNetwork
{
    /// <summary>Kept for the next connection; the server here has no lobby to join.</summary>
    public static bool autoJoinLobby = true;

    public static NetworkingPeer networkingPeer { get; } = new NetworkingPeer();

    /// <summary>Connects to the master server of the address given (the one server here) and says so (OnConnectedToPhoton).</summary>
    public static void ConnectToMaster(string serverAddress, int port, string appID, string gameVersion)
    {
        if (connectionState != ConnectionState.Disconnected)
        {
            Debug.LogWarning("ConnectToMaster: this client is connected already");
            return;
        }

        connectionState = ConnectionState.Connected;
        Callback("OnConnectedToPhoton");
    }

    /// <summary>The server's clock is this process's: the server time is always fresh, there is nothing to fetch.</summary>
    public static void FetchServerTimestamp()
    {
    }
}

/// <summary>The client's connection to the server.</summary>
public class NetworkingPeer
{
    /// <summary>The server's time in ms (PhotonNetwork.time), 0 while not connected.</summary>
    public int ServerTimeInMilliSeconds
    {
        get { return (int)(PhotonNetwork.time * 1000); }
    }
}

/// <summary>The settings of the Photon server to use (an asset, PhotonServerSettings).</summary>
public class ServerSettings : ScriptableObject
{
    public string AppID = string.Empty;

    public int ServerPort = 5055;

    /// <summary>The master server of a cloud region: each is the one server of this process.</summary>
    public static string FindServerAddressForRegion(CloudServerRegion region)
    {
        return "127.0.0.1:5055";
    }
}

public enum ViewSynchronization
{
    Off,
    ReliableDeltaCompressed,
    Unreliable,
    UnreliableOnChange
}

/// <summary>
/// The values of one synchronization of a view: written by the controlling client, read in the same
/// order by the others.
/// </summary>
public class PhotonStream
{
    private readonly List<object> data;
    private int currentItem;

    internal PhotonStream(bool write, object[] incomingData)
    {
        isWriting = write;
        data = incomingData == null ? new List<object>() : new List<object>(incomingData);
    }

    public bool isWriting { get; private set; }

    public void Serialize(ref bool value)
    {
        Serialize<bool>(ref value);
    }

    public void Serialize(ref short value)
    {
        Serialize<short>(ref value);
    }

    public void Serialize(ref Vector3 value)
    {
        Serialize<Vector3>(ref value);
    }

    public void Serialize(ref Quaternion value)
    {
        Serialize<Quaternion>(ref value);
    }

    internal object[] ToArray()
    {
        return data.ToArray();
    }

    private void Serialize<T>(ref T value)
    {
        if (isWriting)
        {
            data.Add(value);
        }
        else if (currentItem < data.Count)
        {
            value = (T)data[currentItem++];
        }
    }
}

public partial class PhotonView
{
    /// <summary>The component whose OnPhotonSerializeView writes and reads the view's state.</summary>
    public Component observed;

    public ViewSynchronization synchronization;

    /// <summary>The viewID of the networked instantiation that made this view; 0 for a scene or hand-made view.</summary>
    public int instantiationId;

    /// <summary>The level prefix of the view's messages; no level prefix is set here.</summary>
    public int prefix { get; set; }

    public bool isSceneView
    {
        get { return ownerId == 0; }
    }

    private void LateUpdate()
    {
        if (PhotonNetwork.room == null || synchronization == ViewSynchronization.Off || observed == null || !isMine || !PhotonNetwork.IsSendingEnabled(group))
        {
            return;
        }

        var stream = new PhotonStream(true, null);
        var info = new PhotonMessageInfo(PhotonNetwork.player, PhotonNetwork.time);
        SerializeView(observed, stream, info);
        object[] sent = stream.ToArray();
        foreach (PhotonView copy in FindObjectsOfType(typeof(PhotonView)).Cast<PhotonView>().Where(v => v != this && v.viewID == viewID && !v.isMine).ToList())
        {
            PhotonNetwork.Receive(() =>
            {
                if (copy != null && copy.observed != null)
                {
                    SerializeView(copy.observed, new PhotonStream(false, sent), info);
                }
            });
        }
    }

    private static void SerializeView(Component component, PhotonStream stream, PhotonMessageInfo info)
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        MethodInfo method = component.GetType().GetMethod("OnPhotonSerializeView", Flags, null, new[] { typeof(PhotonStream), typeof(PhotonMessageInfo) }, null);
        if (method != null)
        {
            method.Invoke(component, new object[] { stream, info });
        }
    }
}

public static class PhotonGameObjectExtensions
{
    public static PhotonView GetPhotonView(this GameObject go)
    {
        return go.GetComponent<PhotonView>();
    }
}

namespace ExitGames.Client.Photon
{
    /// <summary>Why a connection ended or failed.</summary>
    public enum StatusCode
    {
        Disconnect = 1025
    }
}
