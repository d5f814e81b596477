/*
 * Runs the host program on a scripted stream of commands and checks the text it prints: the
 * connection test, the Boot scene after 30 frames, the Menu after 70 more, the menu's Profile
 * label, the log's end marker and the stop on quit.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class HostTests : GameTest
    {
        [Fact]
        public void HostStartsTheGameWhichLoadsTheMenuPrintsTheScreenAndStopsOnQuit()
        {
            var output = new StringWriter();
            Host.Program.Run(new StringReader("frames 30\nscreen\nframes 70\nscreen\nlog\nquit\nframes 5\n"), output);

            string text = output.ToString();
            // The PC loader measures the connection first, then lets the game load the menu.
            Assert.Contains("Testing internet connection speed...", text);
            Assert.Contains(", scene Boot, frame 30)", text);
            Assert.Contains(", scene Menu, frame 100)", text);
            Assert.Contains(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Profile).ToUpper(), text);
            Assert.Contains("-- end of log", text);
            Assert.True(Engine.QuitRequested);
            // 30 + 70 = 100 frames; the frames 5 after quit leaves the count at 100.
            Assert.Equal(100, Time.frameCount);
            Assert.NotNull(GameObject.Find("PlayerFactory"));
        }

    }
}
