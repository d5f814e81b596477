/*
 * Builds small scenes by hand to exercise ships, a main target, a turret, an artillery shell,
 * barrels, a parachute, a wreck decal and the mission editor's constructor. Most tests call
 * StartMission, then Init each object with the manager's NextMissionObjectIndex and register it
 * with AddMissionObject, so a hit can be traced to its shooter's side. Collisions and triggers are
 * sent with SendMessage instead of physics, and Engine.Frame lets destruction and per-frame
 * movement happen before the checks.
 */
using System;
using System.Linq;
using Assets.Scripts.MActions;
using Assets.Scripts.MManager;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MissionObjectTests : GameTest
    {
        /// <summary>
        /// Set by StartPlayer and left null in the tests that start no mission; Dispose checks it
        /// before unregistering.
        /// </summary>
        private Helicopter player;

        [Fact]
        public void ShipHitUntilDestroyedTellsItsMissionAndSinksWithAnExplosion()
        {
            MissionManager manager = StartMission();
            // The explosion source is set on GameContent before any hit; the single
            // SeacraftExplosion(Clone) checked at the end is a copy of it.
            GameContent.Instance.SeacraftExplosion = new GameObject("SeacraftExplosion");
            var ship = new GameObject("Ship").AddComponent<ShipObject>();
            // The launcher is built under the ship before Init, and the test then finds it
            // registered at the ship's id + 1.
            Turret(ship.transform, "PVO");
            ship.NeedShowHealth = true;
            ship.Init(manager.NextMissionObjectIndex, Team.Team2, 500, manager);
            manager.AddMissionObject(ship.UserId, ship);
            bool destroyed = false;
            ship.MissionObjectDestroyed += (o, e) => destroyed = true;

            // The launcher on board is a target of its own: the next id, 300 points.
            MissionObject launcher = manager.GetMissionObjectById(ship.UserId + 1);
            Assert.Equal(300, launcher.Health);
            Assert.Equal("500/500", GuiManager.Instance.MissionObjectHealths[ship]);

            ship.Hit(1, 200);
            // 500 − 200 leaves 300 of 500, and the HUD's text for the ship already shows it
            // without a frame.
            Assert.Equal("300/500", GuiManager.Instance.MissionObjectHealths[ship]);
            Assert.False(destroyed);

            ship.Hit(1, 300);
            // The last 300 brings the health to 0; Unity's Destroy takes effect after the frame,
            // so the removal checks need this frame.
            Engine.Frame();

            Assert.True(destroyed);
            Assert.Null(manager.GetMissionObjectById(ship.UserId));
            Assert.False(GuiManager.Instance.MissionObjectHealths.ContainsKey(ship));
            // Unity's bool conversion is false for a destroyed object, which is how the ship's
            // removal is checked.
            Assert.False(ship);
            Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(GameObject)), o => o.name == "SeacraftExplosion(Clone)");
            Assert.Contains("Audio: Play AudioSources/Blow1", Engine.TakeLog());
        }

        [Fact]
        public void ShipSailsAlongItsLeftInASlowCurve()
        {
            var ship = new GameObject("Ship").AddComponent<ShipObject>();

            // With 30 frames making one second here, x near -19 is one second of travel; this ship
            // has no Init and no manager at all.
            Engine.Frames(30);

            // About 19 units a second to its left, turning slowly.
            Assert.InRange(ship.transform.position.x, -19.1f, -18.9f);
            Assert.NotEqual(Quaternion.identity, ship.transform.rotation);
        }

        [Fact]
        public void SimpleShipIgnoresItsOwnSideAndIsSunkByThePlayersRammingSoItsUnitDies()
        {
            MissionManager manager = StartMission();
            var unit = new GameObject("Unit");
            var link = new MActor();
            unit.AddComponent<MInstance>()._link = link;
            var ship = new GameObject("Ship").AddComponent<SimpleShipObject>();
            ship.transform.parent = unit.transform;
            new GameObject("collider").transform.parent = ship.transform;
            ship.Init(manager.NextMissionObjectIndex, Team.Team2, 1000, manager);
            manager.AddMissionObject(ship.UserId, ship);
            var escort = new GameObject("Escort").AddComponent<MissionObject>();
            escort.Init(manager.NextMissionObjectIndex, Team.Team2, 100, manager);
            manager.AddMissionObject(escort.UserId, escort);

            // The escort is on the ship's own side, Team2, so its 500 takes nothing off.
            ship.Hit(escort.UserId, 500);
            Assert.Equal(1000, ship.Health);
            Assert.Equal("1000/1000", GuiManager.Instance.MissionObjectHealths[ship]);

            // The player's object is put on the Helicopter layer and made GameContent.Player
            // before it touches the ship; Dispose clears GameContent.Player again.
            player.gameObject.layer = LayerMask.NameToLayer("Helicopter");
            GameContent.Player = player.gameObject;
            // OnCollisionEnter is called directly through SendMessage with a Collision made from
            // the player's object; no physics runs.
            ship.gameObject.SendMessage("OnCollisionEnter", new Collision(player.gameObject));
            Engine.Frame();

            // The sinking reaches the unit: the MActor linked from the parent's MInstance is
            // marked died.
            Assert.Equal("died", link._state);
            Assert.Null(manager.GetMissionObjectById(ship.UserId));
            Assert.False(GuiManager.Instance.MissionObjectHealths.ContainsKey(ship));
            Assert.False(ship);
        }

        [Fact]
        public void MainTargetTakesTheOtherSidesHitsAndIsDestroyedAtNoHealthLeft()
        {
            MissionManager manager = StartMission();
            var target = new GameObject("Base").AddComponent<CustomMainTargetObject>();
            target.NeedShowHealth = true;
            target.Init(manager.NextMissionObjectIndex, Team.Team1, 400, manager);
            manager.AddMissionObject(target.UserId, target);
            bool destroyed = false;
            target.MissionObjectDestroyed += (o, e) => destroyed = true;
            Assert.Equal("Textures/ggui house marker", target.IndicatorTexturePath);

            // The player flies for the first side: his shots do nothing to his own base.
            target.Hit(player.UserId, 100);
            Assert.Equal(400, target.Health);

            var enemy = new GameObject("Enemy").AddComponent<MissionObject>();
            enemy.Init(manager.NextMissionObjectIndex, Team.Team2, 100, manager);
            manager.AddMissionObject(enemy.UserId, enemy);
            // The enemy is on Team2: 400 − 150 = 250, shown as 250/400, and the next 250 brings it
            // to 0.
            target.Hit(enemy.UserId, 150);
            Assert.Equal("250/400", GuiManager.Instance.MissionObjectHealths[target]);
            target.Hit(enemy.UserId, 250);
            Engine.Frame();

            Assert.True(destroyed);
            Assert.False(GuiManager.Instance.MissionObjectHealths.ContainsKey(target));
            Assert.Null(manager.GetMissionObjectById(target.UserId));
            Assert.False(target);
        }

        [Fact]
        public void TurretWithNoTargetInSightKeepsSweepingAndReachesFartherOnHarderMissions()
        {
            MissionManager manager = StartMission();
            // Difficulty is static; Easy here goes with the 500 radius checked below, and the last
            // line puts Normal back for the tests that follow.
            MMissionManager.difficulty = Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy;
            CustomPvoRocketObject turret = Turret(null, "Turret");
            turret.Init(manager.NextMissionObjectIndex, Team.Team2, 300, manager);
            Engine.Frame();
            turret.SetPvoType(false, false);
            Assert.Equal(500f, turret.VisibilityRadius);
            // The base is found by the body/base path Turret built; its right axis is the
            // direction the sweep is measured by.
            Transform turretBase = turret.transform.Find("body").Find("base");
            Vector3 start = turretBase.right;

            // 30 frames are one second, so a sweep of 20 degrees a second leaves about 20 degrees
            // between the start and end directions.
            Engine.Frames(30);

            // No ray finds the player here, so the turret never turns to attack: it sweeps at
            // 20 degrees a second.
            Assert.InRange(Vector3.Angle(start, turretBase.right), 19f, 21f);
            MMissionManager.difficulty = Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal;
        }

        [Fact]
        public void ArtilleryShellLandingHitsTheUnitsWithinItsBlastAndExplodes()
        {
            new GameObject("Game").AddComponent<GameContent>();
            // No HUD and no player here: only the game, the sounds and a mission manager for the
            // mission named convoy, whose actors are read after one frame.
            Listener();
            var main = new GameObject("Mission").AddComponent<MissionManagerMain>();
            main.MissionName = "convoy";
            Engine.Frame();
            MissionObject near = MMissionManager._mission.ACTORS[0]._gameobject.GetComponent<MissionObject>();
            MissionObject far = MMissionManager._mission.ACTORS[1]._gameobject.GetComponent<MissionObject>();
            Vector3 landing = near.transform.position + new Vector3(45, 0, 0);
            var shell = new GameObject("Shell");
            shell.transform.position = landing;
            shell.AddComponent<Rigidbody>();
            new GameObject("tail").AddComponent<ParticleSystem>().transform.parent = shell.transform;
            var artillery = shell.AddComponent<MArtillery>();
            artillery._link = new MActor();
            Engine.Frame();
            Assert.True(shell.transform.Find("tail").particleSystem.isPlaying);

            // The shell comes down 45 from one truck and 60 from the other: only the first is in the
            // blast (55).
            far.transform.position = near.transform.position + new Vector3(-15, 0, 0);
            // A frame has passed since the shell was placed, so it is put back on the landing
            // point before the trigger.
            shell.transform.position = landing;
            shell.SendMessage("OnTriggerEnter", new Collider());

            Assert.Equal(100, near.Health);
            Assert.Equal(200, far.Health);
            Assert.Equal("died", artillery._link._state);
            Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(GameObject)), o => o.name == "eff rocket_kill(Clone)");
        }

        [Fact]
        public void BarrelsArePlacedFromTheLayoutAndOneSetOffExplodesWhereItStood()
        {
            var layout = new GameObject("Layout");
            // The layout holds one BarrelPrefab marker at (10, 0, 0), a barrelsPak4 group whose
            // four barrels lie at z 0, 5, 10 and 15, and a tree.
            Child(layout, "BarrelPrefab", new Vector3(10, 0, 0));
            GameObject pack = Child(layout, "barrelsPak4", Vector3.zero);
            for (int i = 0; i < 4; i++)
            {
                Child(pack, "barrel", new Vector3(0, 0, 5 * i));
            }
            Child(layout, "tree", Vector3.zero);
            var barrelPrefab = new GameObject("Barrel");
            barrelPrefab.AddComponent<Barrel>().explosionPrefab = new GameObject("BarrelExplosion");
            var manager = new GameObject("Barrels").AddComponent<BarrelManager>();
            manager.barrelsPositionPrefab = layout;
            manager.barrelPrefab = barrelPrefab;
            Engine.Frame();

            Barrel[] barrels = GameObject.Find("BarrelsParent").GetComponentsInChildren<Barrel>();
            // Five barrels: the one marker plus the pack's four.
            Assert.Equal(5, barrels.Length);
            Barrel barrel = barrels.Single(b => b.transform.position == new Vector3(10, 0, 0));

            // Explode(7) is checked below as the explosion's x rotation of 7 degrees, at the
            // barrel's own position, with four barrels left after the frame.
            barrel.Explode(7);
            Engine.Frame();

            GameObject explosion = UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Single(o => o.name == "BarrelExplosion(Clone)");
            Assert.Equal(new Vector3(10, 0, 0), explosion.transform.position);
            Assert.Equal(7f, explosion.transform.rotation.eulerAngles.x, 3);
            Assert.False(barrel);
            Assert.Equal(4, GameObject.Find("BarrelsParent").GetComponentsInChildren<Barrel>().Length);
        }

        [Fact]
        public void ParachutedPayloadLandsAtItsFirstTouch()
        {
            var parachute = new GameObject("Parachute").AddComponent<ParachuteLogic>();
            var payload = new GameObject("Payload").AddComponent<ParachutePayloadLogic>();
            // The payload reports to the parachute set in coreParachuteLogic; one collision, here
            // with a bare Ground object, marks it landed.
            payload.coreParachuteLogic = parachute;
            Assert.False(parachute.IsLanded);

            payload.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Ground")));

            Assert.True(parachute.IsLanded);
        }

        [Fact]
        public void WreckDecalDentsUnderAVehicleStandingOnIt()
        {
            var wreck = new GameObject("Wreck");
            new GameObject("damageddecal").transform.parent = wreck.transform;
            var decalObject = new GameObject("Decal");
            decalObject.transform.parent = wreck.transform;
            decalObject.transform.position = new Vector3(0, 10, 0);
            var mesh = new Mesh { vertices = new[] { new Vector3(0, 1, 0), new Vector3(0, 1, 40) } };
            decalObject.AddComponent<MeshFilter>().mesh = mesh;
            decalObject.AddComponent<MDecal>();
            // After one frame the decal has a trigger BoxCollider and the damageddecal sibling a
            // convex MeshCollider.
            Engine.Frame();
            Assert.True(decalObject.GetComponent<BoxCollider>().isTrigger);
            Assert.True(wreck.transform.Find("damageddecal").GetComponent<MeshCollider>().convex);

            // The vehicle stands at the decal's origin on the Vehicle layer; OnTriggerStay is sent
            // once, and the mesh is read after one frame.
            var vehicle = new GameObject("Vehicle") { layer = LayerMask.NameToLayer("Vehicle") };
            vehicle.transform.position = new Vector3(0, 10, 0);
            decalObject.SendMessage("OnTriggerStay", vehicle.AddComponent<BoxCollider>());
            Engine.Frame();

            // The vertex behind the point 18 ahead of the vehicle sinks at 50 a second; the one
            // beyond it stays.
            Assert.InRange(mesh.vertices[0].y, 1 - 50 * Engine.FrameTime - 0.01f, 1 - 50 * Engine.FrameTime + 0.01f);
            Assert.Equal(1f, mesh.vertices[1].y);
        }

        [Fact]
        public void EditorConstructorPlacesAnActorMarkerAndAddsItToTheEditedMission()
        {
            // The models root named by EXTENSION_NAME holds one model, Vehicle1, whose name the
            // placed actor takes.
            var models = new GameObject(MReference.EXTENSION_NAME);
            new GameObject("Vehicle1").transform.parent = models.transform;
            var editor = new GameObject("MEditorController").AddComponent<MEditorController>();
            editor._mission = new MMission { ACTORS = new System.Collections.Generic.List<MActor>() };
            var constructor = new GameObject("Constructor").AddComponent<MActorConstructor>();
            new GameObject("Actors").transform.parent = constructor.transform;
            new GameObject("Instances").transform.parent = constructor.transform;
            var marker = new GameObject("Marker");
            marker.AddComponent<MActorInstance>();
            constructor._actor_prefab = marker;
            constructor.TYPE = MReference.ActorType.Vehicle;
            constructor.TEAM = Team.Team2;
            constructor._routepopupindex = -1;

            // One call places the marker at (5, 0, 5), links it to a new MActor of the
            // constructor's type and team, and adds that actor to the editor's mission.
            constructor.GetActor(new Vector3(5, 0, 5));

            MActor actor = editor._mission.ACTORS.Single();
            Assert.Equal("Vehicle1", actor._name);
            Assert.Equal((int)Team.Team2, actor._fraction);
            Assert.Same(actor, actor._gameobject.GetComponent<MActorInstance>()._instance);
            Assert.Same(constructor.transform.Find("Actors"), actor._gameobject.transform.parent);
            Assert.Equal(new Vector3(5, 0, 5), actor._gameobject.transform.position);
            Assert.Single(constructor.transform.Find("Instances").GetComponentsInChildren<Transform>(), t => t.name == "Vehicle1(Clone)");
        }

        public override void Dispose()
        {
            // Only tests that ran StartMission have a player to unregister; MineHelicopter and
            // GameContent.Player are static and would otherwise carry into the next test.
            if (player != null)
            {
                PlayerFactory.HelicopterDestroyed(player);
                Helicopter.MineHelicopter = null;
            }
            GameContent.Player = null;
            base.Dispose();
        }

        /// <summary>A game scene with a mission under way: the HUD, the game, the mission's manager, the
        /// camera with the sounds, the player's helicopter (the first side, id 1).</summary>
        private MissionManager StartMission()
        {
            new GameObject("Hud").AddComponent<GuiManager>();
            new GameObject("Game").AddComponent<GameContent>();
            Listener();
            StartPlayer();
            return new GameObject("Mission").AddComponent<MissionManager>();
        }

        private static void Listener()
        {
            // The MainCamera tag makes this Camera.main; it carries the AudioListener, beside an
            // AudioSources object for the sounds the ship test finds in the log.
            var camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            camera.AddComponent<AudioListener>();
            new GameObject("AudioSources").AddComponent<AudioSources>();
        }

        private void StartPlayer()
        {
            // Id 1 on Team1 with an Md500 model; HelicopterCreated registers it and MineHelicopter
            // marks it as the own helicopter, both undone by Dispose.
            player = new GameObject("Player").AddComponent<Helicopter>();
            player.UserId = 1;
            player.PlayerTeam = Team.Team1;
            player.Model = new HelicopterModel(HelicopterModelType.Md500);
            PlayerFactory.HelicopterCreated(player);
            Helicopter.MineHelicopter = player;
        }

        /// <summary>An anti-air turret's model: body/base with the radar and the weapon's two ends.</summary>
        private static CustomPvoRocketObject Turret(Transform parent, string name)
        {
            var turret = new GameObject(name);
            turret.transform.parent = parent;
            GameObject body = Child(turret, "body", Vector3.zero);
            GameObject turretBase = Child(body, "base", Vector3.zero);
            Child(turretBase, "radar", Vector3.zero);
            GameObject weapon = Child(turretBase, "weapon", Vector3.zero);
            Child(weapon, "left", Vector3.zero);
            Child(weapon, "right", Vector3.zero);
            // The component is added last, after the whole hierarchy exists, since AddComponent
            // runs its Awake at once.
            return turret.AddComponent<CustomPvoRocketObject>();
        }

        private static GameObject Child(GameObject parent, string name, Vector3 position)
        {
            var child = new GameObject(name);
            child.transform.parent = parent.transform;
            child.transform.position = position;
            return child;
        }
    }
}
