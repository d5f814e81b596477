using System;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class AudioTests : GameTest
    {
        [Fact]
        public void EveryClipPathTheSoundsUseGivesItsClipThroughResources()
        {
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Boot);

            Type paths = typeof(AudioSources).Assembly.GetType("Assets.Scripts.AudioManager.AudioSrc");
            FieldInfo[] fields = paths.GetFields(BindingFlags.Public | BindingFlags.Static);
            Assert.Equal(41, fields.Length);
            foreach (FieldInfo field in fields)
            {
                var path = (string)field.GetValue(null);
                AudioClip clip = AudioSources.Instance.Sources[path];
                Assert.True(clip, field.Name);
                Assert.Equal(path, clip.name);
            }
        }
    }
}
