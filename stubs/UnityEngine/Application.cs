// Stand-in for the engine's Application: the platform, the data folder (setting GAME_DATA_PATH, else
// ./data), scene loading through the frame loop's scene builders, quitting and opened URLs (logged).
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public static partial class Application
    {
        public static RuntimePlatform platform
        {
            // Always WindowsPlayer here, unlike Unity, which reports the platform actually
            // running.
            get { return RuntimePlatform.WindowsPlayer; }
        }

        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Directory.GetCurrentDirectory(), "data");
                }

                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string loadedLevelName
        {
            get { return Engine.LoadedScene; }
        }

        public static void LoadLevel(string name)
        {
            Engine.RequestScene(name);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            return Engine.RequestScene(name);
        }

        public static void Quit()
        {
            Engine.SendAll("OnApplicationQuit");
            Engine.QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            // Only logged; Unity opens the URL in the default browser.
            Engine.Log("OpenURL: " + url);
        }

        public static void ExternalCall(string functionName, params object[] args)
        {
            Engine.Log("ExternalCall: " + functionName);
        }
    }
}
