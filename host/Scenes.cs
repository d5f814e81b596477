using UnityEngine;

namespace Host
{
    /// <summary>
    /// The scenes the engine would load from its files: each builder makes the objects the scene holds.
    /// </summary>
    public static class Scenes
    {
        public const string Boot = "Boot";

        public const string Menu = "Menu";

        public static void Register()
        {
            Engine.RegisterScene(Boot, BuildBoot);
            Engine.RegisterScene(Menu, BuildMenu);
        }

        /// <summary>The game's first objects; until the game's starter compiles, those that do.</summary>
        private static void BuildBoot()
        {
            new GameObject("Level").AddComponent<LevelController>();
            new GameObject("Keeper").AddComponent<TestDontDestroyOnLoad>();

            var mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
            mainCamera.AddComponent<Camera>();
            mainCamera.AddComponent<AudioListener>();
            new GameObject("AudioSources").AddComponent<AudioSources>();
        }

        /// <summary>The menu: its driver, and the object that the menu camera turns with.</summary>
        private static void BuildMenu()
        {
            var menuCamera = new GameObject("MenuCamera");
            var menu = new GameObject("GuiMenuManager").AddComponent<GuiMenuManager>();
            menu.CameraObject = menuCamera;
        }
    }
}
