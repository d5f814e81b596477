/*
 * Runs the web clients against the HTTP test server from ServicesTest, advancing frames with short
 * sleeps because the replies arrive over real HTTP. The tests cover a refused friend request,
 * every client with the server disposed, leaderboard reads and weekly snapshots, and a new account
 * on a server started from the seed file. Run loops frames until the game center is idle and an
 * optional condition holds, or fails the test. SetPilot swaps in the pilot, sets the profile id
 * and clears the leaderboard cache, so each read starts a fresh load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Assets.Scripts.World.Players.PilotData;
using Plugins.GameCenter;
using Plugins.GameCenter.Web;
using Services;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The web-service clients over real HTTP to the stand-in server (stubs/Services).</summary>
    public class ServicesTests : ServicesTest
    {
        public ServicesTests()
        {
            // Each test gets a NetworkManager object before it runs.
            new GameObject("Network").AddComponent<NetworkManager>();
        }

        [Fact]
        public void ARefusedRequestReachesLastError()
        {
            SwitchTo("Ace");
            // An id 100 above the user's own, from which no request exists, so the server refuses.
            LorroBexCenterManager.AcceptFrend(LorroBexCenterManager.MineUser.Id + 100);
            Run();

            Assert.StartsWith("No friend request from user", LorroBexCenterManager.LastError);
        }

        [Fact]
        public void WithNoServerTheClientsTakeTheirErrorPathsAndTheGameRuns()
        {
            // The server is disposed first, so every request below fails.
            services.Dispose();
            WwwRequest failed = null;
            // The callback keeps the request that answered, so that Run can stop once it arrives
            // and its error can be checked.
            WebRequestManager.AddWebRequest("http://api.example/UserService.svc/User/InitializeUser", 60, (sender, result) => failed = sender);
            LorroBexCenterManager.Initialize("Ace", string.Empty);
            Run(() => failed != null);

            Assert.True(failed.HasError);
            Assert.StartsWith("User parse error:", LorroBexCenterManager.LastError);

            SetPilot("Ace", 7);
            TopScores top = TopScoresManager.GetBy(OrderBy.FlightTime);
            TopScoresManager.GetMineScoreBy(OrderBy.FlightTime);
            // Earlier log lines are dropped, so the log read below holds only what this loading
            // writes.
            Engine.TakeLog();
            Pump(() => !top.IsLoading && !TopScoresManager.IsLoadingMineScore);
            Assert.Empty(top.ScoresTable);
            Assert.True(top.IsObsolete);
            string[] log = Engine.TakeLog().ToArray();
            Assert.Contains(log, line => line.Contains("TopScoresLoadingError"));
            Assert.Contains(log, line => line.Contains("MineScoreLoadingError"));
            // After a failed load the cache holds an entry with id 0.
            Assert.Equal(0, TopScoresManager.MineScoresCache[OrderBy.FlightTime].ProfileUserId);
            int frame = Time.frameCount;
            Engine.Frames(3);
            // Three frames still advance the frame count exactly three times.
            Assert.Equal(frame + 3, Time.frameCount);
        }

        [Fact]
        public void LeaderboardReadsTheTopScoresAndThePlayersOwnScore()
        {
            services.Leaderboard.SetScore(5, "Bee", (int)OrderBy.FragsOnPlayers, 12);
            services.Leaderboard.SetScore(7, "Ace", (int)OrderBy.FragsOnPlayers, 30.5);
            // Cat's score is under FlightTime, so it must stay out of the FragsOnPlayers table.
            services.Leaderboard.SetScore(9, "Cat", (int)OrderBy.FlightTime, 99);
            SetPilot("Ace", 7);

            TopScores top = TopScoresManager.GetBy(OrderBy.FragsOnPlayers);
            // The first call finds nothing cached yet, returns null and starts the load.
            Assert.Null(TopScoresManager.GetMineScoreBy(OrderBy.FragsOnPlayers));
            Pump(() => !top.IsLoading && !TopScoresManager.IsLoadingMineScore);

            // Highest first: Ace's 30.5 comes before Bee's 12.
            Assert.Equal(new[] { "Ace", "Bee" }, top.ScoresTable.Select(s => s.PilotName));
            Assert.Equal(30.5, top.ScoresTable[0].Value);
            PilotScore mine = TopScoresManager.GetMineScoreBy(OrderBy.FragsOnPlayers);
            Assert.Equal(7, mine.ProfileUserId);
            Assert.Equal(30.5, mine.Value);

            services.Leaderboard.AddSnapshot(7, new Dictionary<string, object> { { "ProfileUserId", 5 }, { "PilotName", "Bee" }, { "Delta", 4.5 } });
            // As with the scores, the first call returns an empty list and starts the load.
            Assert.Empty(TopScoresManager.GetSnapshots(SnaphotPeriod.Week));
            Pump(() => !TopScoresManager.IsLoadingSnapshots);
            UnityUtils.SnapshotItem item = TopScoresManager.GetSnapshots(SnaphotPeriod.Week).Single();
            Assert.Equal("Bee", item.PilotName);
            Assert.Equal(4.5, item.Delta);
        }

        [Fact]
        public void ANewAccountsOwnScoreIsNoSeededPlayers()
        {
            // A second server started from the seed file, disposed at the end of the block.
            using (GameServices seeded = GameServices.Start(GameServices.SeedFile))
            {
                // The environment variable points the clients to the seeded server.
                Environment.SetEnvironmentVariable("GAME_SERVICES_URL", seeded.BaseUrl);
                SetPilot("Ace", 0);
                PlayerProfileHelper.RegisterProfile("ace@x.org", "secret1", null);
                // Registration is done once the profile has an id above 0.
                Pump(() => Profile.UserId > 0);
                TopScores top = TopScoresManager.GetBy(OrderBy.FragsOnPlayers);
                TopScoresManager.GetMineScoreBy(OrderBy.FragsOnPlayers);
                Pump(() => !top.IsLoading && !TopScoresManager.IsLoadingMineScore);

                Assert.Equal(new[] { "Hawk", "Viper", "Ghost" }, top.ScoresTable.Select(s => s.PilotName));
                // The new account's own score is none of the three seeded ones: its entry has id
                // 0.
                Assert.Equal(0, TopScoresManager.MineScoresCache[OrderBy.FragsOnPlayers].ProfileUserId);
            }
        }

        /// <summary>Plays as another player: the user is initialized and his friends and requests loaded.</summary>
        private static void SwitchTo(string name)
        {
            LorroBexCenterManager.Initialize(name, string.Empty);
            Run();
            LorroBexCenterManager.LoadFrends();
            Run();
        }

        /// <summary>Runs frames until the game center's requests have all been answered.</summary>
        private static void Run(Func<bool> alsoDone = null)
        {
            // At most 500 passes with 10 ms sleeps, about five seconds plus frame time.
            for (int i = 0; i < 500; i++)
            {
                Engine.Frame();
                if (!LorroBexCenterManager.IsLoading && (alsoDone == null || alsoDone()))
                {
                    return;
                }

                Thread.Sleep(10);
            }

            Assert.Fail("no reply from the game center");
        }

        /// <summary>The player plays as a pilot of that name under that profile id; no leaderboard is loaded yet.</summary>
        private static void SetPilot(string name, int userId)
        {
            UsePilot(new PilotData(name));
            Profile.UserId = userId;
            // Clearing the cache makes the next leaderboard read load again rather than reuse an
            // earlier result.
            TopScoresManager.ClearCashe();
        }
    }
}
