using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class AudioTests : GameTest
    {
        [Fact]
        public void SoundPlayedOnceAndLoopedSoundStoppedShowInTheLogInOrder()
        {
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Menu);
            Engine.TakeLog();

            AudioManager.Play(AudioEvent.MenuClick);
            AudioManager.StartPlayLoop(AudioEvent.MoneyCounter, 0.5f);
            Engine.Frame();
            Assert.True(AudioManager.IsPlayingLoopedClip(AudioEvent.MoneyCounter));
            AudioManager.StopPlayLoop(AudioEvent.MoneyCounter);
            Engine.Frame();

            Assert.Equal(new[]
            {
                "Audio: Play AudioSources/Click1",
                "Audio: Play loop AudioSources/CounterXP",
                "Audio: Stop AudioSources/CounterXP"
            }, Engine.TakeLog().Where(line => line.StartsWith("Audio:")).ToArray());
            Assert.False(AudioManager.IsPlayingLoopedClip(AudioEvent.MoneyCounter));
        }

    }
}
