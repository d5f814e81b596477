/*
 * Checks that MoveByKeys moves only the object whose PhotonView belongs to the local player,
 * inside a freshly created room. A frame runs before the D key so that both components are
 * running. After the key, only the owned object has a positive x.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class NetworkTests : GameTest
    {
        [Fact]
        public void KeysMoveOnlyTheObjectThisPlayerOwnsInARoom()
        {
            PhotonNetwork.ConnectToBestCloudServer("6.0");
            PhotonNetwork.CreateRoom(string.Empty, true, true, 8, new ExitGames.Client.Photon.Hashtable(), null);
            GameObject own = Networked("Own", PhotonNetwork.player.ID);
            GameObject other = Networked("Other", PhotonNetwork.player.ID + 1);

            Engine.Frame();
            Engine.PressKey("D");
            Engine.Frame();

            Assert.True(own.transform.position.x > 0);
            Assert.Equal(0f, other.transform.position.x);
        }

        private static GameObject Networked(string name, int ownerId)
        {
            var gameObject = new GameObject(name);
            // The view's ownerId is what tells the owned object apart from the other.
            gameObject.AddComponent<PhotonView>().ownerId = ownerId;
            gameObject.AddComponent<MoveByKeys>();
            return gameObject;
        }
    }
}
