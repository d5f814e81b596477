/*
 * Runs the game's Photon code inside a room created by JoinRoom. A helicopter owned by the local
 * player and a copy owned by the next player ID, both built by NetworkedHelicopter, show how the
 * copy follows what the owner sends. The last test runs CheckBestServer on objects created
 * inactive. It then checks the region it stores, the load flag and the removal of the check
 * itself.
 */
using System;
using System.Linq;
using Assets.Scripts.Utils.Network;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;
using Xunit;
using Hashtable = ExitGames.Client.Photon.Hashtable;

namespace Tests
{
    public class PhotonTests : GameTest
    {
        [Fact]
        public void ARemoteHelicopterFollowsWhatItsOwnerSends()
        {
            JoinRoom();
            Helicopter own = NetworkedHelicopter("Own", PhotonNetwork.player.ID);
            Helicopter copy = NetworkedHelicopter("Copy", PhotonNetwork.player.ID + 1);
            own.UserId = PhotonNetwork.player.ID;
            own.IsFireRocket = true;
            own.Transform.position = new Vector3(100f, 50f, -20f);
            own.Transform.rotation = Quaternion.Euler(0f, 90f, 0f);

            // After three frames the copy has left the origin but is still more than ten units
            // away, so it approaches the sent position gradually. After ninety more frames it is
            // within one unit, faces the same way, and has the user id and rocket flag copied.
            Engine.Frames(3);
            Vector3 early = copy.Transform.position;
            Engine.Frames(90);

            Assert.True(early.magnitude > 0f && Vector3.Distance(early, own.Transform.position) > 10f);
            Assert.True(Vector3.Distance(copy.Transform.position, own.Transform.position) < 1f);
            Assert.True(Vector3.Distance(copy.Transform.forward, own.Transform.forward) < 0.01f);
            Assert.Equal(own.UserId, copy.UserId);
            Assert.True(copy.IsFireRocket);
            Assert.False(copy.IsFireBullet);
        }

        [Fact]
        public void ARemoteHelicopterThatJumpsFarIsPutThereAtOnceAsARespawn()
        {
            JoinRoom();
            Helicopter own = NetworkedHelicopter("Own", PhotonNetwork.player.ID);
            Helicopter copy = NetworkedHelicopter("Copy", PhotonNetwork.player.ID + 1);
            // A jump of a thousand units is not smoothed. Three frames later the copy sits exactly
            // at the new position with its model hidden, as after a respawn.
            own.Transform.position = new Vector3(1000f, 0f, 0f);

            Engine.Frames(3);

            Assert.Equal(own.Transform.position, copy.Transform.position);
            Assert.False(copy.Model.Visible);
        }

        [Fact]
        public void CheckBestServerKeepsTheRegionItReachedAndLetsTheGameLoad()
        {
            // Starts with loading blocked and Japan stored as the region, so that both changes can
            // be seen.
            PcLoader.CanLoadGame = false;
            Profile.BestRegion = (int)CloudServerRegion.Japan;
            GameObject photon = Inactive("Photon");
            photon.AddComponent<PhotonView>();
            photon.AddComponent<PhotonNetworkManager>();
            GameObject common = Inactive("Common");
            GameObject loader = Inactive("Loader");
            var check = loader.AddComponent<CheckBestServer>();
            check.photonGameObject = photon;
            check.commonGameObject = common;

            loader.SetActive(true);
            // One frame after activation the check has connected and shows its message, while
            // loading stays blocked.
            Engine.Frame();

            Assert.True(PhotonNetwork.connected);
            Assert.Contains(Engine.Screen, e => e.Text == "Testing internet connection speed...");
            Assert.False(PcLoader.CanLoadGame);

            Engine.Frames(100);

            // After a hundred frames the stored region is EU, loading is allowed, the common
            // object is active and the CheckBestServer component is gone.
            Assert.Equal((int)CloudServerRegion.EU, Profile.BestRegion);
            Assert.True(PcLoader.CanLoadGame);
            Assert.True(common.activeSelf);
            Assert.True(loader.GetComponent<CheckBestServer>() == null);
            Assert.DoesNotContain(Engine.Screen, e => e.Text == "Testing internet connection speed...");
        }

        private static void JoinRoom()
        {
            PhotonNetwork.ConnectToBestCloudServer("6.0");
            PhotonNetwork.CreateRoom(string.Empty, true, true, 8, new Hashtable(), null);
        }

        /// <summary>A helicopter's object as its network prefab has it: a view observing its NetworkRigidbody.</summary>
        private static Helicopter NetworkedHelicopter(string name, int ownerId)
        {
            var gameObject = new GameObject(name);
            var view = gameObject.AddComponent<PhotonView>();
            // Every helicopter made here gets view id 1001, so the two views in a test share it
            // and differ only by owner.
            view.viewID = 1001;
            view.ownerId = ownerId;
            view.synchronization = ViewSynchronization.Unreliable;
            var helicopter = gameObject.AddComponent<Helicopter>();
            var body = new GameObject("bodyObject");
            body.transform.parent = gameObject.transform;
            helicopter.Model = new HelicopterModel(HelicopterModelType.Md500) { BodyObject = body.transform };
            // Unreliable synchronization with NetworkRigidbody as the observed component, as on
            // the network prefab.
            view.observed = gameObject.AddComponent<NetworkRigidbody>();
            return helicopter;
        }

        private static GameObject Inactive(string name)
        {
            var gameObject = new GameObject(name);
            // Deactivating the object before components are added keeps them from starting until
            // SetActive(true).
            gameObject.SetActive(false);
            return gameObject;
        }
    }
}
