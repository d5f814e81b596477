/*
 * Checks the mission scripting: a mission file loaded from the Resources folder is parsed into its
 * actors, tasks, triggers, routes and dialogs, then played in a bare scene. Play builds that scene
 * (a GameContent object, then a MissionManagerMain given the mission's name) and runs one frame so
 * the mission is loaded. Run then advances game time in whole frames. Each play test's checks add
 * up its calls' time, so a task's status is read at a known elapsed time, and the log's WIN or
 * FAIL line confirms the outcome.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.MActions;
using Assets.Scripts.MManager;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MissionTests : GameTest
    {
        [Fact]
        public void ParserGivesTheActorsTasksTriggersAndRoutesOfAMissionFile()
        {
            var mission = new MMission();

            // The cast needs a file; with none, Load with typeof(TextAsset) returns null and the
            // cast and text read throw rather than fail the assert.
            Assert.True(MParser.Parse(mission, ((TextAsset)Resources.Load("Missions/convoy", typeof(TextAsset))).text));

            Assert.Equal("Convoy", mission.L_FNAME);
            Assert.Equal(3, mission.SETTINGS.lives);
            Assert.Equal(2, mission.ACTORS.Count);
            Assert.All(mission.ACTORS, a => Assert.Equal(MReference.ActorType.Vehicle, a._type));
            Assert.Equal(new Vector3(100, 0, 200), mission.ACTORS[1]._position);
            MTask task = mission.TASKS.Single();
            Assert.True(task._important && task._enabled);
            Assert.Equal("go", task._trigger_name);
            MTrigger trigger = mission.TRIGGERS.Single();
            Assert.Equal(MReference.TriggerType.TIME, trigger._type);
            Assert.Equal(5f, trigger._time);
            Assert.Equal(new[] { "kill_convoy" }, trigger._task_names);
            Assert.Equal(new Vector3(300, 0, 200), mission.ROUTES.Single()._waypoints[1]._position);
            Assert.Equal(new[] { 1, 2 }, mission.DIALOGES.Select(s => s._group));

            // Waypoints 0 and 1 lie closer than 5 m and are merged: rotations and events still go by the file's ids.
            MRouteData route = MParser.ParseRouteText(new Dictionary<string, object>
            {
                { "waypoints", new Dictionary<string, object> { { "0", "(0, 0, 0)" }, { "1", "(1, 0, 0)" }, { "2", "(100, 0, 0)" } } },
                { "rotations", new Dictionary<string, object> { { "0", "(0, 0, 0, 1)" }, { "1", "(0, 0, 0, 1)" }, { "2", "(0, 1, 0, 0)" } } },
                { "events", new List<object> { new Dictionary<string, object> { { "id", "2" }, { "event", "drop" } } } }
            });
            // After the merge, the file's waypoint 2 sits at index 1, yet it keeps its own
            // rotation and event.
            Assert.Equal(new Quaternion(0, 1, 0, 0), route._waypoints[1]._rotation);
            Assert.Equal("drop", route._waypoints[1]._event);
        }

        [Fact]
        public void TaskStartsWhenItsTriggerFiresAndCompletesWhenItsActorsDieSoTheMissionIsWon()
        {
            var description = new MissionDescriptionTrainingFreeFly();
            bool won = false;
            description.MissionWin += (o, e) => won = true;
            MMission mission = Play("convoy", description);
            MTask task = mission.TASKS.Single();
            GameObject truck = mission.ACTORS[0]._gameobject;

            // The convoy's trigger fires at 5 s, so at 4 s the task is still pending.
            Run(4f);
            Assert.Equal(MReference.TaskStatus.Pending, task._status);

            // At 6 s in total, the task has started, the HQ line shows, and the first actor has
            // moved past its start.
            Run(2f);
            Assert.Equal(MReference.TaskStatus.ACTIVE, task._status);
            Assert.Contains(Engine.Screen, e => e.Text == "HQ : Stop the convoy.");
            Assert.True(truck.transform.position.x > 100);

            Run(3f);
            Assert.Equal(MReference.TaskStatus.COMPLETE, task._status);
            Assert.True(MissionManagerMain.END);
            Assert.Contains("Log: WIN", Engine.TakeLog());
            Assert.True(won);
            // A destroyed engine object reads as false, so the truck is gone.
            Assert.False(truck);
        }

        [Fact]
        public void ImportantDefendTaskFailsWhenWhatItDefendsDiesSoTheMissionIsLost()
        {
            MMission mission = Play("defend");

            Run(4f);

            Assert.Equal(MReference.TaskStatus.FAIL, mission.TASKS.Single()._status);
            Assert.Contains("Log: FAIL", Engine.TakeLog());
        }

        [Fact]
        public void WithoutImportantTasksTheMissionWaitsForAllAndOneDoneOfTwoIsLost()
        {
            MMission mission = Play("patrol");

            // The first task is done, but with no important task the mission waits for the second.
            Run(3f);
            Assert.Equal(MReference.TaskStatus.COMPLETE, mission.TASKS[0]._status);
            Assert.False(MissionManagerMain.END);

            Run(2f);
            Assert.Equal(MReference.TaskStatus.FAIL, mission.TASKS[1]._status);
            Assert.Contains("Log: FAIL", Engine.TakeLog());
        }

        /// <summary>
        /// The description may be null; only the convoy test passes one, to see its MissionWin
        /// event.
        /// </summary>
        private static MMission Play(string name, MissionDescriptionBase description = null)
        {
            new GameObject("Game").AddComponent<GameContent>();
            var main = new GameObject("Mission").AddComponent<MissionManagerMain>();
            main.MissionName = name;
            main.Description = description;
            Engine.Frame();
            return GameContent.Instance._Mission;
        }

        private static void Run(float seconds)
        {
            // Truncates to whole frames, so a time that is not a whole number of frames runs a
            // little short.
            Engine.Frames((int)(seconds / Engine.FrameTime));
        }
    }
}
