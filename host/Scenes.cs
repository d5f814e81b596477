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

        /// <summary>A map: the camera with the AudioListener, the AudioSources, the HUD (GuiManager), the
        /// game's driver (GameContent), which starts the game PlayerFactory asked for, the respawn points
        /// (RespawnManager: three, 300 m apart) and the bonus packs (BonusObjectManager: one bullet pack).</summary>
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
            var respawn = new GameObject("RespawnManager").AddComponent<RespawnManager>();
            respawn.RespawnPoints = new[] { RespawnPoint(0f), RespawnPoint(300f), RespawnPoint(-300f) };
            BuildBonusObjects();
        }

        /// <summary>A place of the map where a helicopter starts, above the ground.</summary>
        private static Transform RespawnPoint(float z)
        {
            var point = new GameObject("RespawnPoint");
            point.transform.position = new Vector3(0f, 50f, z);
            return point.transform;
        }

        /// <summary>The bonus packs' manager with its one bullet pack; the pack's prefab, as the game's
        /// assets hold it, spins and bobs its "active" part.</summary>
        private static void BuildBonusObjects()
        {
            var bullets = (GameObject)Resources.Load(BonusObjectManager.BulletObject);
            if (bullets.GetComponent<BulletBonusObject>() == null)
            {
                bullets.AddComponent<BulletBonusObject>();
                new GameObject("active").transform.parent = bullets.transform;
            }

            var place = new GameObject("Bonus bullets");
            place.transform.position = new Vector3(0, 5, 50);
            var bonusObjects = new GameObject("BonusObjectManager").AddComponent<BonusObjectManager>();
            bonusObjects.BulletBonusObjectPositions = new System.Collections.Generic.List<GameObject> { place };
            bonusObjects.RocketBonusObjectPositions = new System.Collections.Generic.List<GameObject>();
        }
    }
}
