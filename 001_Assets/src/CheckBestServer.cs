/*
 * Measures the Photon ping to each region queued in toCheck, one connection at a time, and stores
 * the fastest as the profile's best region. Each successful connect records a ping. A coroutine
 * reads the ping again three seconds later, keeps the lower value and disconnects. The disconnect,
 * or a failed connect, calls nextServer, which starts the next region or, once the queue is empty,
 * picks the result and enables loading.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Utils;
using ExitGames.Client.Photon;

public class CheckBestServer : PhotonUnityBehaviour
{
    public GameObject photonGameObject;
    public GameObject commonGameObject;

    CloudServerRegion currentRegion;
    /// <summary>
    /// Holds the lowest ping seen for each region; a region that failed to connect gets no entry,
    /// so it cannot be chosen.
    /// </summary>
    Dictionary<CloudServerRegion, int> regions = new Dictionary<CloudServerRegion, int>();
    List<CloudServerRegion> toCheck = new List<CloudServerRegion>();
    bool autoJoin;

    void Awake()
    {
        photonGameObject.SetActive(true);
    }

    void Update()
    {
       
    }

	void OnGUI()
	{
        var skin = GUI.skin;
        var style = skin.GetStyle("Label");
        style.alignment = TextAnchor.UpperCenter;
        GUI.Label(new Rect(0,0,Screen.width,Screen.height), "Testing internet connection speed...", style);
	}

    void nextServer() {
        if (toCheck.Count > 0)
        {
            currentRegion = toCheck[0];
            Debug.Log("check start of " + currentRegion);
            var address = ServerSettings.FindServerAddressForRegion(currentRegion);
            var serverSettings = (ServerSettings)Resources.Load("PhotonServerSettings", typeof(ServerSettings));
            PhotonNetwork.ConnectToMaster(address, serverSettings.ServerPort, serverSettings.AppID, Options.Version);

            // The head is removed only after currentRegion is set, so the connection callbacks
            // credit their ping to the region just started.
            toCheck.RemoveAt(0);
        }
        else
        {
            // calc best
            var min = 1000;
            // With pings of EU 80 and US 120, EU wins; if no region was measured, or every ping is
            // 1000 or more, US stays the result.
            var best = CloudServerRegion.US;
            foreach (var item in regions)
            {
                if (item.Value < min) {
                    min = item.Value;
                    best = item.Key;
                }
            }
            Debug.Log("best=" + best);
            PhotonNetwork.autoJoinLobby = autoJoin;
            Profile.BestRegion = (int)best;

            commonGameObject.SetActive(true);
            photonGameObject.SetActive(true);
            PcLoader.CanLoadGame = true;
            Destroy(this);
        }
    }
    
    protected override void OnConnectedToPhoton()
    {
        Debug.Log("This client has connected to a server LA");
        Debug.Log(PhotonNetwork.GetPing());
        regions[currentRegion] = PhotonNetwork.GetPing();

        StartCoroutine(DisconnectLater());
    }

    IEnumerator DisconnectLater()
    {
        yield return new WaitForSeconds(3);
        var ping = PhotonNetwork.GetPing();
        Debug.Log(ping);
        // The entry exists here because OnConnectedToPhoton wrote it before starting this
        // coroutine.
        if (regions[currentRegion] > ping)
        {
            regions[currentRegion] = ping;
        }
        Debug.Log("DisconnectLater");
        PhotonNetwork.Disconnect();
    }

    protected override void OnDisconnectedFromPhoton()
    {
        Debug.Log("This client has disconnected from the server LA");
        nextServer();
    }

    protected override void OnFailedToConnectToPhoton(StatusCode status)
    {
        Debug.Log(string.Format("Failed to connect to Photon: {0} LA", status));
        nextServer();
    }
}
