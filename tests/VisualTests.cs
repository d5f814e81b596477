/*
 * Checks the visual components that run without a renderer by building only the objects each one
 * needs and stepping frames at 1/30 s. The water scrolls its texture offset. Its high-detail
 * variant creates a mirrored reflection camera whose level WaterReflectionHelper switches. The
 * on-screen joystick follows a drag and eases back. HelicopterVideo plays replay frames onto a
 * prefab built here with the named parts it looks for. An unhit rocket removes itself over time.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Utils.GameVideo;
using Assets.Scripts.Utils.Network;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game's visuals that work without a renderer: the water (scrolling, the mirrored
    /// reflection camera and its levels), the on-screen stick, a replay's helicopter, the prototype
    /// rocket and the parking sensor.
    /// </summary>
    public class VisualTests : GameTest
    {
        [Fact]
        public void WaterScrollsItsTextureOffsetWithTime()
        {
            var water = new GameObject("water");
            water.AddComponent<MeshRenderer>();
            water.AddComponent<WaterAnimation>().SpeedY = -0.5f;

            // 30 frames at 1/30 s make one second of scrolling.
            Engine.Frames(30);

            // 30 frames of 1/30 s: x at 0.02 per second, y at -0.5 per second.
            Vector2 offset = water.renderer.material.GetTextureOffset("_MainTex");
            Assert.Equal(0.02f, offset.x, 3);
            Assert.Equal(-0.5f, offset.y, 3);

            // 45 more frames make 2.5 s in all: x = 2.5 × 0.02 = 0.05 and y = 2.5 × -0.5 = -1.25.
            Engine.Frames(45);

            // -1.25 is past one unit, so it wraps to 0.75.
            offset = water.renderer.material.GetTextureOffset("_MainTex");
            Assert.Equal(0.05f, offset.x, 3);
            Assert.Equal(0.75f, offset.y, 3);
        }

        [Fact]
        public void WaterMirrorsTheMainCameraIntoATextureAtTheChosenReflectionLevel()
        {
            new GameObject("Game").AddComponent<GameContent>();
            // The tag is what lets Camera.main find this camera.
            var mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
            mainCamera.AddComponent<Camera>();
            // Height 50 mirrors to -50, then the 18 offset lifts it to -32.
            mainCamera.transform.position = new Vector3(10, 50, 20);
            var water = new GameObject("water");
            water.AddComponent<MeshRenderer>();
            water.AddComponent<WaterHightDetailRenderTexture>();

            Engine.Frame();

            var reflection = GameObject.Find("RenderToTextureWaterCamera");
            Camera reflectionCamera = reflection.GetComponent<Camera>();
            // Mirrored under the water at y 0, lifted by the offset 18.
            Assert.Equal(new Vector3(10, -32, 20), reflection.transform.position);
            // The reflection texture is a quarter of the screen width scaled by the device
            // multiplier: 1024 pixels at multiplier 1 gives 256.
            Assert.Equal((int)(Screen.width / (4f * DeviceMultipliers.SizeMultiplier)), reflectionCamera.targetTexture.width);
            Material material = water.renderer.material;
            // The material holds the camera's own texture instance, not a copy.
            Assert.Same(reflectionCamera.targetTexture, material.GetTexture("_ReflectionRenderTexture"));

            WaterReflectionHelper.ChangeWaterReflectionLevel(WaterReflectionLevel.Off);
            // The level change takes effect on the next frame, so one frame is stepped before
            // checking.
            Engine.Frame();

            Assert.Equal("Shaders/WaterShaderSimple", material.shader.name);
            Assert.False(reflection.activeSelf);

            WaterReflectionHelper.ChangeWaterReflectionLevel(WaterReflectionLevel.Simple);
            Engine.Frame();

            Assert.Equal("Shaders/WaterShaderRT", material.shader.name);
            Assert.True(reflection.activeSelf);
            // 1 << 4 = 16 limits the reflection to layer 4, Unity's built-in Water layer.
            Assert.Equal(1 << 4, reflectionCamera.cullingMask);
        }

        [Fact]
        public void OnScreenStickFollowsTheFingerAndEasesBackWhenReleased()
        {
            var joystick = new GameObject("Joystick").AddComponent<Joystick>();
            Engine.Frame();
            float scale = DeviceMultipliers.SizeMultiplier;
            float half = 105f * scale / 2;
            // The stick's square starts at (108, 100) and is 105 wide, both scaled. At scale 1,
            // half is 52.5 and the centre is (160.5, 152.5).
            var centre = new Vector2(108f * scale + half, 100f * scale + half);

            // A finger on the stick's centre moves one half-size right and lifts.
            Engine.Drag(centre.x, Screen.height - centre.y, centre.x + half, Screen.height - centre.y);
            Engine.Frames(2);

            // A drag of half the size gives full deflection, 1 on x, and the inner button is drawn
            // centred under the finger.
            Assert.Equal(1f, joystick.position.x, 3);
            Assert.Equal(0f, joystick.position.y, 3);
            Assert.Contains(Engine.Screen, e => e.Kind == "Texture" && e.Text.Contains("ggui movie button inner")
                && Mathf.Abs(e.Rect.x + e.Rect.width / 2 - (centre.x + half)) < 0.01f);

            Engine.Frame();
            // One frame after release the stick has eased back to 0.8.
            Assert.Equal(0.8f, joystick.position.x, 3);

            Engine.Frames(30);
            Assert.Equal(Vector2.zero, joystick.position);
        }

        [Fact]
        public void ReplayHelicopterPlaysItsFramesAndFiresWhenTheFrameSaysSo()
        {
            ((IDictionary)typeof(HelicopterVideo).GetField("LoadedResources", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            BuildHelicopterPrefab();
            ((GameObject)Resources.Load("Prefabs/eff heli_smoke")).AddComponent<ParticleSystem>();
            foreach (string effect in new[] { "Prefabs/eff bullet_start", "Prefabs/eff rocket_start" })
            {
                var prefab = (GameObject)Resources.Load(effect);
                var flash = new GameObject("flash");
                flash.AddComponent<ParticleSystem>();
                flash.transform.parent = prefab.transform;
                // Bullet flashes get EffFire and rocket flashes get EffRocketStart, each over a
                // child particle system.
                prefab.AddComponent(effect.EndsWith("bullet_start") ? typeof(EffFire) : typeof(EffRocketStart));
            }
            new GameObject("Game").AddComponent<GameContent>();
            var network = new GameObject("Network");
            network.AddComponent<PhotonView>();
            network.AddComponent<PhotonRpcFunctions>();
            new GameObject("Projectiles").AddComponent<ProjectileFactory>();

            var video = new GameObject("Replay").AddComponent<HelicopterVideo>();
            video.LoadHelicopterModel(7, HelicopterModelType.Md500, Skin.Default);
            var frame1 = new HelicopterFrameData { Visible = true, Position = new Vector3(100, 50, 0), Rotation = Quaternion.identity, BodyRotation = Quaternion.identity, CrossHairPoint = new Vector3(100, 50, 500) };
            var frame2 = new HelicopterFrameData { Visible = true, Position = new Vector3(110, 50, 0), Rotation = Quaternion.identity, BodyRotation = Quaternion.identity, CrossHairPoint = new Vector3(110, 50, 500) };

            // With 0.5 between the frames at x 100 and 110, the expected position is 105.
            video.UpdateVideoData(frame1, frame2, 0.5f);
            Engine.Frames(3);

            // Far from its last place, it jumps to halfway between the two frames; it holds fire.
            Assert.Equal(new Vector3(105, 50, 0), video.transform.position);
            Assert.True(video.IsVisible);
            Assert.DoesNotContain(MuzzleFlashes(video), p => p.isPlaying);

            frame1.IsFireBullet = true;
            frame1.ShowDeathEffect = true;
            video.UpdateVideoData(frame1, frame2, 0.5f);
            Engine.Frames(3);

            // The gun fires from both muzzles in turn, and the helicopter smokes.
            Assert.Equal(2, MuzzleFlashes(video).Length);
            Assert.All(MuzzleFlashes(video), p => Assert.True(p.isPlaying));
            Assert.Contains(video.GetComponentsInChildren<ParticleSystem>(), p => p.gameObject.name.StartsWith("eff heli_smoke") && p.isPlaying);
        }

        private static ParticleSystem[] MuzzleFlashes(HelicopterVideo video)
        {
            // Keeps only the gun flashes by dropping EffRocketStart, and returns their particle
            // systems.
            return video.GetComponentsInChildren<EffFire>().Where(f => !(f is EffRocketStart)).SelectMany(f => f.GetComponentsInChildren<ParticleSystem>()).ToArray();
        }

        [Fact]
        public void RocketThatHitsNothingIsRemovedAfterTenSeconds()
        {
            var rocket = new GameObject("rocket");
            rocket.AddComponent<Rigidbody>();
            rocket.AddComponent<RocketWeapon>();

            // 270 frames make 9 s, short of the ten-second limit.
            Engine.Frames(9 * 30);
            Assert.True(rocket != null);

            Engine.Frames(2 * 30);
            // After 11 s the object is destroyed, and Unity's equality operator then treats it as
            // null.
            Assert.True(rocket == null);
        }

        /// <summary>The model's prefab with the parts the replay helicopter looks for.</summary>
        private static void BuildHelicopterPrefab()
        {
            // The Md500 prefab gets a body under bodyObject, a front camera, rotors, guns at x ±1
            // and rocket launchers at x ±2.
            var prefab = (GameObject)HelicopterUtils.LoadHelicopter(HelicopterModelType.Md500);
            Transform bodyObject = Part("bodyObject", prefab.transform, Vector3.zero);
            Transform body = Part("body", bodyObject, Vector3.zero);
            body.gameObject.AddComponent<MeshRenderer>();
            Part("frontCamera", prefab.transform, new Vector3(0, 0, 4));
            foreach (string name in new[] { "rotor", "rotor_back" })
            {
                Part(name, body, Vector3.zero);
            }
            Part("bullet_left", body, new Vector3(-1, 0, 2));
            Part("bullet_right", body, new Vector3(1, 0, 2));
            Part("rocket_left", body, new Vector3(-2, 0, 1));
            Part("rocket_right", body, new Vector3(2, 0, 1));
        }

        private static Transform Part(string name, Transform parent, Vector3 localPosition)
        {
            var part = new GameObject(name).transform;
            part.parent = parent;
            part.localPosition = localPosition;
            return part;
        }
    }
}
