using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Base of the tests: a fresh engine and an empty data folder for each test.</summary>
    public abstract class GameTest : IDisposable
    {
        protected GameTest()
        {
            DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataPath);
            Environment.SetEnvironmentVariable("GAME_DATA_PATH", DataPath);
            Engine.Reset();
        }

        protected string DataPath { get; }

        public virtual void Dispose()
        {
            Engine.Reset();
            Environment.SetEnvironmentVariable("GAME_DATA_PATH", null);
            try
            {
                Directory.Delete(DataPath, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
