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
            Engine.RegisterScene(Level.Loading.ToString(), BuildLoading);
            foreach (Level map in System.Enum.GetValues(typeof(Level)))
            {
                if (map > Level.Menu && map != Level.NotImplemented)
                {
                    Engine.RegisterScene(map.ToString(), BuildMap);
                }
            }
        }

        /// <summary>
        /// The game's first objects: its starter (PlayerFactory, whose Start loads the menu) and the
        /// managers it keeps through the scenes (web, Photon, the store).
        /// </summary>
        private static void BuildBoot()
        {
            new GameObject("Level").AddComponent<LevelController>();
            new GameObject("Keeper").AddComponent<TestDontDestroyOnLoad>();
            new GameObject("PlayerFactory").AddComponent<PlayerFactory>();
            new GameObject("NetworkManager").AddComponent<NetworkManager>();
            new GameObject("PhotonNetworkManager").AddComponent<Assets.Scripts.Utils.Network.PhotonNetworkManager>();
            var rpc = new GameObject("PhotonRpcFunctions");
            rpc.AddComponent<PhotonView>();
            rpc.AddComponent<Assets.Scripts.Utils.Network.PhotonRpcFunctions>();
            new GameObject("StoreKitManager").AddComponent<StoreKitManager>();
        }

        /// <summary>The menu: its driver, the object that the menu camera turns with, the camera with the
        /// AudioListener, and the AudioSources.</summary>
        private static void BuildMenu()
        {
            var mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
            mainCamera.AddComponent<Camera>();
            mainCamera.AddComponent<AudioListener>();
            new GameObject("AudioSources").AddComponent<AudioSources>();
            var menuCamera = new GameObject("MenuCamera");
            var menu = new GameObject("GuiMenuManager").AddComponent<GuiMenuManager>();
            menu.CameraObject = menuCamera;
        }

        /// <summary>The loading screen between two levels: the camera only (the game draws the rest).</summary>
        private static void BuildLoading()
        {
            new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        }

        /// <summary>A map: the camera with the AudioListener, the AudioSources, the HUD (GuiManager) and the
        /// game's driver (GameContent), which starts the game PlayerFactory asked for.</summary>
        private static void BuildMap()
        {
            var mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
            mainCamera.AddComponent<Camera>();
            mainCamera.AddComponent<AudioListener>();
            // The shots in flight and the flares.
            new GameObject("ProjectileFactory").AddComponent<ProjectileFactory>();
            new GameObject("IRCMManager").AddComponent<IRCMManager>();
            new GameObject("AudioSources").AddComponent<AudioSources>();
            new GameObject("Gui").AddComponent<GuiManager>();
            new GameObject("Game").AddComponent<GameContent>();
        }
    }
}
