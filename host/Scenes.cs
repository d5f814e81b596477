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
        /// managers it keeps through the scenes (web, Photon, the store). The PC loader's
        /// CheckBestServer wakes the Photon object (which connects), keeps the region it reached and
        /// only then wakes the starter (PcLoader.CanLoadGame).
        /// </summary>
        private static void BuildBoot()
        {
            var starter = Inactive("PlayerFactory");
            starter.AddComponent<PlayerFactory>();
            new GameObject("NetworkManager").AddComponent<NetworkManager>();
            var photon = Inactive("PhotonNetworkManager");
            photon.AddComponent<Assets.Scripts.Utils.Network.PhotonNetworkManager>();
            var rpc = new GameObject("PhotonRpcFunctions");
            rpc.AddComponent<PhotonView>();
            rpc.AddComponent<Assets.Scripts.Utils.Network.PhotonRpcFunctions>();
            new GameObject("StoreKitManager").AddComponent<StoreKitManager>();
            var loader = Inactive("PcLoader");
            var check = loader.AddComponent<CheckBestServer>();
            check.photonGameObject = photon;
            check.commonGameObject = starter;
            loader.SetActive(true);
        }

        /// <summary>An object of the scene that stays asleep until the loader wakes it.</summary>
        private static GameObject Inactive(string name)
        {
            var gameObject = new GameObject(name);
            gameObject.SetActive(false);
            return gameObject;
        }

        /// <summary>The menu: its driver, the object that the menu camera turns with, the camera with the
        /// AudioListener, the AudioSources, and the tournament objects (TournamentScene).</summary>
        private static void BuildMenu()
        {
            var mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
            mainCamera.AddComponent<Camera>();
            mainCamera.AddComponent<AudioListener>();
            new GameObject("AudioSources").AddComponent<AudioSources>();
            var menuCamera = new GameObject("MenuCamera");
            var menu = new GameObject("GuiMenuManager").AddComponent<GuiMenuManager>();
            menu.CameraObject = menuCamera;
            TournamentScene.Build();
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
            new GameObject("AudioSources").AddComponent<AudioSources>();
            new GameObject("Gui").AddComponent<GuiManager>();
            new GameObject("Game").AddComponent<GameContent>();
        }
    }
}
