/*
 * Sets up a multiplayer round without the menu. Player data is cleared, the options are fixed to a
 * standard game with a stake of 10 and 60 seconds, and the GUI, respawn and network objects are
 * added. A room is created, the start time is recorded and the network level is loaded, then a
 * second helicopter with user id 2 is registered as the opponent. The tests call the RPC functions
 * directly and read the GUI's rating table, the pilot's experience, the round timer and the
 * rewards.
 */
using System.Globalization;
using Assets.Scripts.Utils.Network;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.Rewards;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The multiplayer round in a room of the Photon stand-in: ratings, the round's timer and its
    /// results, the round's medals.
    /// </summary>
    public class RatingTests : GameTest
    {
        /// <summary>
        /// The opponent's user id, used by the RPC calls as attacker or victim.
        /// </summary>
        private const int OpponentId = 2;

        private readonly PilotData pilot;
        private readonly GameContent content;
        private readonly Helicopter mine;

        public RatingTests()
        {
            pilot = UsePilot(new PilotData("Ace"));
            PlayerFactory.ClearGameData();
            Options.GameType = GameType.Standart;
            Options.RoundStake = 10;
            Options.GameTime = 60;
            new GameObject("Gui").AddComponent<GuiManager>();
            new GameObject("RespawnManager").AddComponent<RespawnManager>();
            var network = new GameObject("Network");
            network.AddComponent<PhotonView>();
            network.AddComponent<PhotonRpcFunctions>();
            content = new GameObject("Game").AddComponent<GameContent>();

            PhotonNetwork.ConnectToBestCloudServer("6.0");
            PhotonNetwork.CreateRoom(string.Empty, true, true, 8, new ExitGames.Client.Photon.Hashtable(), null);
            // The start time is taken from network time, and the round timer counts from it.
            Options.StartTime = PhotonNetwork.time;
            content.LoadNetworkLevel();
            mine = Helicopter.MineHelicopter;

            // A player of another device, as his helicopter stands in this scene.
            var opponent = new GameObject("Opponent").AddComponent<Helicopter>();
            opponent.UserId = OpponentId;
            opponent.UserName = "Red";
            opponent.HelicopterModelType = mine.HelicopterModelType;
            // The model type is copied from the own helicopter, which gives the equal models that
            // the 2.51 reward factor below depends on.
            opponent.Model = new HelicopterModel(mine.Model.Type);
            // Registering the helicopter puts the opponent into the rating table.
            PlayerFactory.HelicopterCreated(opponent);
            Engine.Frame();
        }

        [Fact]
        public void AHitOnAnOpponentMovesTheRatingsAndTheRatingStringRoundTrips()
        {
            int experience = pilot.Experience;

            // One score from attacker to victim: the asserts show +1 rating and one hit for the
            // attacker, and -0.5 rating and one death for the victim.
            PhotonRpcFunctions.AddScore(mine.UserId, OpponentId, 1);

            var table = GuiManager.Instance.RatingTable;
            // The table is ordered by rating, leader first.
            Assert.Equal(mine.UserId, table[0].Key);
            Assert.Equal(1f, table[0].Value.Rating);
            Assert.Equal(1, table[0].Value.HitCount);
            Assert.Equal(-0.5f, table[1].Value.Rating);
            Assert.Equal(1, table[1].Value.DeathCount);
            // The attacker's reward: rating 1 x 500 x 2.51 for equal models.
            Assert.Equal(experience + 1255, pilot.Experience);

            // Also on a device whose numbers take a decimal comma, as a Russian player's do.
            var culture = CultureInfo.CurrentCulture;
            // Under ru-RU, -0.5 is written as -0,5, so the rating string must read back the same
            // whichever culture formats its numbers.
            CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                string wire = content.PlayersRating.GetRatingString();
                // The same call that brings ratings from another device also sets the timer, here
                // to 30.5 seconds.
                content.RpcSynkRating(wire, 30.5f);
                Assert.Equal(wire, content.PlayersRating.GetRatingString());
                Assert.Equal(-0.5f, GuiManager.Instance.RatingTable[1].Value.Rating);
            }
            finally
            {
                // The culture is restored in finally so that later tests run under the original
                // one even if an assert fails.
                CultureInfo.CurrentCulture = culture;
            }
            // The 30.5 seconds sent with the ratings reads back as 30.
            Assert.Equal(30, GuiManager.Instance.Timer);
        }

        [Fact]
        public void ADeathInTheRoundTurnsImmortalIntoBulletproof()
        {
            // Three times the maximum hit points, so the single hit surely destroys the
            // helicopter.
            int damage = (int)(mine.HelicopterInfo.MaxHitPoints.Value * 3);
            PhotonRpcFunctions.HitHelicopter(OpponentId, mine.UserId, damage, ProjectileType.Bullet);
            PhotonRpcFunctions.AddScore(OpponentId, mine.UserId, 1);

            // FinishRound hands out the round's medals; the player died once, which rules out the
            // immortal medal.
            content.PlayersRating.FinishRound();

            Assert.True(RewardHelper.HasCurrentPilotGotReward(Reward.RewardBulletproof));
            Assert.False(RewardHelper.HasCurrentPilotGotReward(Reward.RewardImmortal));
        }
    }
}
