/*
 * Plays whole rounds from the boot scene as pilot Ace. Each test joins or creates a room through
 * the public calls the menu uses, then runs frames and reads the scene, the round results and the
 * pilot. The quick game test lets the timer run out and checks the pay against a formula fed by
 * the hit count in the rating string, then buys a boost from the results screen and returns to the
 * menu. The personal server test checks that a won round there is not counted, and the HUD test
 * reads the ranking lines and the radar mark. AddOpponent registers a second helicopter with user
 * id 2 and a mesh renderer.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Network;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Multiplayer rounds from the menu's public calls: the quick game, a personal server, the chat.
    /// </summary>
    public class RoundTests : GameTest
    {
        private const int OpponentId = 2;

        private readonly PilotData pilot;

        public RoundTests()
        {
            pilot = UsePilot(new PilotData("Ace"));
            StartFromBoot();
        }

        [Fact]
        public void AQuickGameIsARatedRoundOnAMapThatEndsOnItsTimerAndPaysByTheRating()
        {
            NetworkManager.JoinGame(ServerType.General, null);
            // Sixty frames give the room time to open and the map time to load.
            Engine.Frames(60);

            Assert.NotNull(PhotonNetwork.room);
            // Any level above Menu is a map.
            Assert.True(Options.SelectedLevel > Level.Menu);
            Assert.Equal(Options.SelectedLevel.ToString(), Engine.LoadedScene);
            GameContent content = GameContent.Instance;
            // The quick game's round runs about 180 seconds, of which loading has already used a
            // little.
            Assert.InRange(GuiManager.Instance.Timer, 170, 180);
            Assert.DoesNotContain(Engine.TakeLog(), line => line.StartsWith("Exception"));
            Helicopter mine = Helicopter.MineHelicopter;
            // The room's bot (the player is alone in it) waits: the round is the opponent's and the player's.
            PlayerFactory.HelicoptersInScene.OfType<HelicopterAI>().Single().SetBotState(HelicopterBotState.Wait);
            AddOpponent(mine);
            // With the opponent's hit and the player's score, the player leads at 1 and the
            // opponent is last at -0.5; the pay formula below uses that gap of 1.5.
            PhotonRpcFunctions.HitHelicopter(OpponentId, mine.UserId, 100, ProjectileType.Bullet);
            PhotonRpcFunctions.AddScore(mine.UserId, OpponentId, 1);
            // The money is read before the round ends, so that the payment can be checked on its
            // own.
            int money = pilot.Money;

            // Frames run until 178 seconds after the start, just before the round ends, and the
            // results must still be absent there.
            while (PhotonNetwork.time - Options.StartTime < 178)
            {
                Engine.Frame();
            }
            Assert.Null(content.RoundResults);
            // Ninety more frames carry the round past its end, after which results exist.
            Engine.Frames(90);

            var own = content.RoundResults[mine.UserId];
            string wire = content.PlayersRating.GetRatingString();
            // The field after the last '|' of the rating string is the round's hit count.
            long allHits = long.Parse(wire.Substring(wire.LastIndexOf('|') + 1));
            Assert.True(allHits > 0);
            // The round's pay grows with the damage done against the stake; the leader (1 above the
            // last, -0.5) takes the most of it.
            float round = 26000 - 25000 * Mathf.Pow(1 + 1f / 10000, -allHits);
            // 1.4^-1.5 ≈ 0.604 shrinks the part above 1000, and the result is scaled by the
            // helicopter's multiplier; with round 1002.5 this gives about 1001.0 before that
            // multiplier.
            float expected = (round - (round - 1000) * Mathf.Pow(1.4f, -1.5f)) * RankHelper.GetHelicopterExperienceMultiplier(mine.HelicopterModelType.GetValueOrDefault());
            // A tolerance of 1 absorbs float rounding.
            Assert.Equal(expected, own.Experience, 1f);
            Assert.Equal(money + own.Money, pilot.Money);
            Assert.Equal(1, pilot.DeathMatchWonNotOnlyBot);
            Assert.DoesNotContain(Engine.TakeLog(), line => line.StartsWith("Exception"));

            // The results show what was paid; the offer under the silver line buys that boost for a day
            // and adds what it would have given this round.
            Assert.Contains(Engine.Screen, e => e.Text == MoneyHelper.GetFormattedMoneyString(own.Money));
            pilot.Gold = 100;
            // The offer's label begins with the Get word, ends with the Silver word, and its
            // second word is the signed amount.
            GuiEntry offer = Engine.Screen.First(e => e.Text.EndsWith(Text(LocalizationKey.Silver)) && e.Text.StartsWith(Text(LocalizationKey.Get)));
            ClickLabelledButton(offer.Text);
            ClickLabelledButton(Text(LocalizationKey.Ok));
            Assert.True(UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Silver));
            // For example, "Get +500 Silver" splits into three words, and the second, without its
            // '+', gives 500 more silver.
            Assert.Equal(money + own.Money + int.Parse(offer.Text.Split(' ')[1].TrimStart('+')), pilot.Money);

            // The button's label is the upper-case form of the localized text.
            ClickLabelledButton(Text(LocalizationKey.MainMenu).ToUpper());
            Assert.Equal(Host.Scenes.Menu, Engine.LoadedScene);
        }

        [Fact]
        public void APersonalServersRoundIsNotCountedAsARatedWin()
        {
            Options.GameType = GameType.Standart;
            Options.GameTime = 60;
            // Menu + 1 is the first map level.
            Options.SelectedLevel = Level.Menu + 1;
            Options.NewServerName = "Mine";
            GuiMenuCommon.CreateNewServer();
            Engine.Frames(60);
            Assert.True(PhotonNetworkManager.IsUserCustomServer);
            AddOpponent(Helicopter.MineHelicopter);
            PhotonRpcFunctions.AddScore(Helicopter.MineHelicopter.UserId, OpponentId, 1);

            // 1800 frames are enough for the 60-second round to end and its results to exist.
            Engine.Frames(30 * 60);

            Assert.NotNull(GameContent.Instance.RoundResults);
            // The player led the round, yet the win count stays at 0 on the player's own server.
            Assert.Equal(0, pilot.DeathMatchWonNotOnlyBot);
        }

        [Fact]
        public void TheHudRanksThePilotsAsTheRoundGoesAndItsRadarMarksTheBotWhereItIs()
        {
            NetworkManager.JoinGame(ServerType.General, null);
            Engine.Frames(60);
            Helicopter mine = Helicopter.MineHelicopter;
            HelicopterAI bot = PlayerFactory.HelicoptersInScene.OfType<HelicopterAI>().Single();
            bot.SetBotState(HelicopterBotState.Wait);
            // The bot is put 500 m straight ahead and held in Wait so that it stays there.
            bot.transform.position = mine.transform.position + mine.transform.forward * 500;
            Engine.Frames(10);
            // Each HUD line reads rank, name, rating, frags and deaths.
            Assert.Contains(Engine.Screen, e => e.Text == "1. Ace: 0, Frags: 0, Deaths: 0");

            PhotonRpcFunctions.AddScore(mine.UserId, bot.UserId, 1);
            Engine.Frames(10);

            Assert.Contains(Engine.Screen, e => e.Text == "1. Ace: 1, Frags: 1, Deaths: 0");
            Assert.Contains(Engine.Screen, e => e.Text == "2. Bot: -0.5, Frags: 0, Deaths: 1");
            // The own helicopter at the radar's centre, ahead up: the bot 500 m ahead half way to the rim.
            Rect radar = Engine.Screen.Single(e => e.Kind == "Box" && e.Rect.width == e.Rect.height && e.Rect.width > 100).Rect;
            Rect mark = Engine.Screen.Single(e => e.Kind == "Box" && e.Rect.width < 10).Rect;
            Assert.Equal(radar.x + radar.width / 2, mark.x + mark.width / 2, 1f);
            // A quarter of the height down from the top is half way from the centre to the top
            // rim, which places 500 m at half the radar's reach.
            Assert.Equal(radar.y + radar.height / 4, mark.y + mark.height / 2, 1f);
        }

        /// <summary>A player of another device, as his helicopter stands in this scene.</summary>
        private static void AddOpponent(Helicopter mine)
        {
            var opponent = new GameObject("Opponent").AddComponent<Helicopter>();
            opponent.UserId = OpponentId;
            opponent.UserName = "Red";
            opponent.HelicopterModelType = mine.HelicopterModelType;
            // A MeshRenderer is added to the opponent's object and set as the model's body
            // renderer.
            opponent.Model = new HelicopterModel(mine.Model.Type) { BodyRenderer = opponent.gameObject.AddComponent<MeshRenderer>() };
            PlayerFactory.HelicopterCreated(opponent);
            // One frame lets the scene take in the new helicopter.
            Engine.Frame();
        }
    }
}
