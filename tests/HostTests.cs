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
            Host.Program.Run(new StringReader("frames 3\nscreen\nlog\nquit\nframes 5\n"), output);

            string text = output.ToString();
            Assert.Contains("-- end of screen (", text);
            Assert.Contains(", scene Menu, frame 3)", text);
            Assert.Contains(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Profile).ToUpper(), text);
            Assert.Contains("-- end of log", text);
            Assert.True(Engine.QuitRequested);
            Assert.Equal(3, Time.frameCount);
            Assert.NotNull(GameObject.Find("PlayerFactory"));
        }

        [Fact]
        public void HostAnswersBadAndUnknownCommands()
        {
            var output = new StringWriter();
            Host.Program.Run(new StringReader("frames x\nfly\nkey NoSuchKey\nquit\n"), output);

            Assert.Contains("bad command: frames x", output.ToString());
            Assert.Contains("unknown command: fly", output.ToString());
            Assert.Contains("no key: NoSuchKey", output.ToString());
        }
    }
}
