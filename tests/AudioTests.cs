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

        [Fact]
        public void TheStoredVolumeAndLanguageTakeEffectAtStart()
        {
            PlayerPrefs.SetFloat("SoundVolume", 0f);
            PlayerPrefs.SetInt("Language", (int)Language.Russian);
            Restart();
            StartFromBoot();
            Engine.TakeLog();
            Engine.Click(119, 649);
            Engine.Frames(5);

            Assert.DoesNotContain(Engine.TakeLog(), line => line.StartsWith("Audio:"));
            Assert.Contains(Engine.Screen, e => e.Text == "НАЗАД");
            Player.Settings.SoundVolume = 0.5f;
        }
    }
}
