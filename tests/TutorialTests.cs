using System;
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

        private static void Step(MissionStateBase lesson)
        {
            Engine.Frame();
            lesson.OnUpdate();
        }
    }
}
