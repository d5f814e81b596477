using System;
using Assets.Scripts.World.Players.PilotData;
using Irrelevant.Assets.Scripts.GUI;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class TutorialTests : GameTest
    {
        [Fact]
        public void MovingLessonEndsOnceForwardAndTurningHaveEachBeenHeldHalfASecond()
        {
            new GameObject("Hud").AddComponent<GuiManager>();
            var lesson = new MissionLearningAccel();
            bool ended = false;
            lesson.MissionStateEnded += (o, e) => ended = true;
            lesson.Init(new GameObject("Mission").AddComponent<MissionManager>());
            Assert.Equal(LearningMessageType.Moving, GuiManager.Instance.LearningMessage);

            // W held for 16 frames of 1/30 s: forward is done, but nothing has turned yet.
            for (int i = 0; i < 16; i++)
            {
                Engine.PressKey("W");
                Step(lesson);
            }
            Assert.False(ended);

            // The mouse moved right 10 pixels a frame (a turn of 1), in drags of two moving frames:
            // 14 frames are short of half a second, 16 are not.
            for (int i = 0; i < 8; i++)
            {
                Assert.False(ended);
                Engine.Drag(100 + 20 * i, 300, 110 + 20 * i, 300);
                Step(lesson);
                Step(lesson);
                Step(lesson);
            }

            Assert.True(ended);
        }

        [Fact]
        public void FlaresDrawTheBotsGuidedMissileOffAndNEndsTheEvasionLesson()
        {
            UsePilot(new PilotData("Ace"));
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Boot);
            Engine.Frames(100);
            PlayerFactory.LoadTraining(new MissionDescriptionTutorial());
            foreach (string key in new[] { "A", "D" })
            {
                for (int i = 0; i < 80; i++)
                {
                    Engine.PressKey(key);
                    Engine.Frame();
                }
            }

            // The evasion lesson: its bot's guided missile, met by the own helicopter's flares.
            var bot = (HelicopterAI)PlayerFactory.HelicoptersInScene.Find(h => h is HelicopterAI);
            var health = Helicopter.MineHelicopter.HelicopterInfo.HitPoints;
            bot.FireAutoAimingRocket(Helicopter.MineHelicopter);
            Engine.PressKey("X");
            Engine.Frames(60);
            Assert.Equal(health, Helicopter.MineHelicopter.HelicopterInfo.HitPoints);

            Engine.PressKey("N");
            Engine.Frame();
            Assert.True(Player.CurrentPilot.IsMissionCompleted(new MissionDescriptionTutorial().Key, Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal));
        }

        private static void Step(MissionStateBase lesson)
        {
            Engine.Frame();
            lesson.OnUpdate();
        }
    }
}
