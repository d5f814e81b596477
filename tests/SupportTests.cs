/*
 * Covers three support features: a Facebook login that is refused, parsing of friend ids from a
 * Graph-style answer, and the tournament notification's fade in and out. The log is drained first,
 * so later reads hold only this test's lines.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SupportTests : GameTest
    {
        [Fact]
        public void FacebookLoginIsRefusedThePlayerStaysLoggedOutAndTheGameGoesOn()
        {
            // Draining the log here leaves the later TakeLog with only the login's lines.
            Engine.TakeLog();
            bool calledBack = false;

            FacebookBinding.Login(() => calledBack = true);

            Assert.True(calledBack);
            Assert.False(FacebookBinding.IsLoggedIn);
            Assert.Null(FacebookBinding.UserAvatarTexture);
            List<string> log = Engine.TakeLog();
            Assert.Contains(log, line => line.StartsWith("Log: LoginCallback() Error Response="));
            Assert.Contains("FB My Debug is login = False", string.Join("\n", log));
        }

        [Fact]
        public void FacebookFriendIdsAreReadFromTheDataListAndAnAnswerWithoutItGivesNone()
        {
            // Ids come back as strings whether they are sent as strings or numbers, so 12 becomes
            // "12".
            Assert.Equal(new[] { "11", "12" }, FacebookBinding.DeserializeJSONFriendIds("{\"data\":[{\"id\":\"11\"},{\"id\":12}]}"));
            // An answer without a data list, or text that is not JSON, gives an empty list rather
            // than an exception.
            Assert.Empty(FacebookBinding.DeserializeJSONFriendIds("{\"error\":\"x\"}"));
            Assert.Empty(FacebookBinding.DeserializeJSONFriendIds("not json"));
        }

        [Fact]
        public void TournamentNotificationFadesTheNewsInOnceAndOutWhenItIsCleared()
        {
            // Cleared first so the next value counts as new news, and the log drained after it
            // holds only this test's fades.
            GuiMenuTournamentNotification.AkcijaMessage = string.Empty;
            Engine.TakeLog();

            GuiMenuTournamentNotification.AkcijaMessage = "Gold -50%";
            Assert.True(AnimationManager.IsAkcijaShown);
            // Changing the text while it is shown must not fade in again, since exactly one fade
            // in is expected.
            GuiMenuTournamentNotification.AkcijaMessage = "Gold -60%";
            Assert.Equal("Gold -60%", GuiMenuTournamentNotification.AkcijaMessage);
            GuiMenuTournamentNotification.AkcijaMessage = null;

            Assert.False(AnimationManager.IsAkcijaShown);
            Assert.Equal(new[] { "Log: Akcija fade in", "Log: Akcija fade out" }, Engine.TakeLog().Where(line => line.StartsWith("Log: Akcija")).ToArray());
        }
    }
}
