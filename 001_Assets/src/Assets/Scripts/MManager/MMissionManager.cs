/*
 * Runs one mission. Init builds the creator, assigner, viewer and physics helpers into static
 * fields, loads a mission text asset from Resources and parses it into the static _mission. It
 * then links actors, tasks, triggers and routes and spreads a health budget across tasks. Each
 * frame Update syncs the pause flag, draws tasks, updates open triggers and tasks with the mission
 * clock, and then calls Complete to decide win or fail. Static lookups let other code find tasks,
 * routes and teams by name or id, and destroying the component clears the static mission state
 * through Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.MActions;
using Assets.Scripts.UI._2D.Hud;
using Irrelevant.Assets.Scripts.Menu;

namespace Assets.Scripts.MManager
{
	public class MMissionManager : MonoBehaviour
	{
		public MissionManagerMain	_link;
        public MissionManager _chaosmanager;
		public static Camera		_camera;
		public static MMoverExtended _camera_mover;
		
		public static bool 		Intro;
        public static bool      Pause;

		public static MViewer		_viewer;
		public static MAssigner		_assigner;
		public static MMission		_mission;
		public static MCreator  	_creator;
        public static MPhysics      _physics;
        public static ComplexityDegree difficulty;
		
		private int i;
		public static float		_time;
		private MTask	_task;
		private MTrigger _trigger;
		private bool camera_enabled;

		private int a,s,c;
		private float current;

        void Start()
        {
        }

		/// <summary>
		/// Linear search over actors that have a game object; returns the team of the first
		/// MissionObject whose UserId matches, else Team.Undefined.
		/// </summary>
		public static Team GetTeamActorById(int Id)
		{
			MissionObject mo;
			for	(int i=0;i<_mission.ACTORS.Count;i++)
				if (_mission.ACTORS[i]._gameobject != null)
				{
					mo = _mission.ACTORS[i]._gameobject.GetComponent<MissionObject>();
					if (mo != null && mo.UserId == Id)
						return mo.PlayerTeam;
				}
			return Team.Undefined;
		}

		/// <summary>
		/// The name is a path under Resources/Missions, loaded as a TextAsset. Linking runs even if
		/// parsing reports failure; afterwards the clock is bumped to 1 and Update is called once,
		/// so triggers and tasks get a tick before the first frame.
		/// </summary>
		private void LoadLocalMissionFile(string name)
		{
			if (ParseMissionFile((UnityEngine.Resources.Load ("Missions/" + name) as TextAsset).text))
			{
				_mission._LOADED = true;
			}
			ParseMissionData();
            GameContent.Instance._Mission = _mission;
            ActivateTime();

            _time++;
            Update();
		}
		/// <summary>
		/// An existing _mission object is reused and filled by the parser; a new one is made only
		/// when none is set.
		/// </summary>
		private bool ParseMissionFile(string data)
		{
			if (_mission == null)
				_mission = new MMission();
			return MParser.Parse(_mission, data);
		}
        /// <summary>
        /// Every task gets its actors, rules and zones in the first loop before any task is linked
        /// to other tasks in the second. Health is split after all links, and trigger objects are
        /// created last.
        /// </summary>
        private bool ParseMissionData()
        {
            //dialog 
            _viewer._dialog = new MDialog();
			_viewer._dialog._speeches = _mission.DIALOGES.ToArray();

            // ACTORS
            foreach (MActor a in _mission.ACTORS)
            {
                _assigner.AssignGameObjectByActor(a);
                _assigner.AssignBehaviorByActor(a, _mission.BEHAVIORS);               

            }
            
            // TASKS
            foreach (MTask t in _mission.TASKS)
            {
                _assigner.AssignActorsByTask(t, _mission.ACTORS);
                _assigner.AssignRulesByTask(t, _mission.RULES);
                _assigner.AssignTaskToZones(t);
            }
            foreach (MTask t in _mission.TASKS)
            {
                _assigner.AssignTasksByTask(t, _mission.TASKS);
            }
            // ACTORS BY ACTOR
            foreach (MActor a in _mission.ACTORS)
            {
                _assigner.AssignActorsByActor(a, _mission.ACTORS);
            }
            // TRIGGER
            foreach (MTrigger t in _mission.TRIGGERS)
            {
                _assigner.AssignTaskByTrigger(t, _mission.TASKS);
                _assigner.AssignActorsByTrigger(t, _mission.ACTORS);
            }
            //ROUTES
            foreach (MRouteData rd in _mission.ROUTES)
            {
                _assigner.AssignRouteByTask(rd, _mission.TASKS);
            }

            CalculateMaxHealth();


            // CREATOR
            foreach (MTrigger t in _mission.TRIGGERS)
            {
                _creator.CreateTriggerObject(t);
            }
            return true;
        }
		
		/// <summary>
		/// Skipped tasks get no share. MCalculator.MAX is divided evenly among the rest, so with
		/// MAX 100 and 4 unskipped tasks each requests 25 through TakeHP. If every task is skipped
		/// the loop never runs and no division happens.
		/// </summary>
		private void CalculateMaxHealth ()
		{

			MCalculator.INIT ();
			ArrayList filtered_tasks = new ArrayList();
			foreach (MTask task in _mission.TASKS)
			{
				if (!task._skip)
					filtered_tasks.Add(task);
			}
			foreach (MTask task in filtered_tasks)
			{
				task._max_health = MCalculator.TakeHP(MCalculator.MAX / filtered_tasks.Count);
			}
		}

		/// <summary>
		/// Returns the first route whose name matches exactly, or null.
		/// </summary>
		public static MRouteData GetRoute (string Name)
		{
			foreach (MRouteData r in _mission.ROUTES)
				if (string.Equals (r._name, Name))
					return r;
			return null;
		}
		public static MTask GetTask (string Name)
		{
			if (_mission != null && _mission.TASKS != null)
				foreach (MTask t in _mission.TASKS)
					if (string.Equals (t._name, Name))
						return t;
			return null;
		}

		/// <summary>
		/// The helpers are created before loading because parsing and linking use _assigner,
		/// _viewer and _creator.
		/// </summary>
		public void Init (MissionManagerMain link, string mission_name, ComplexityDegree diff)
        {
            _link = link;
			_creator = new MCreator (_link, _chaosmanager);
			_assigner = new MAssigner ();
			_viewer = gameObject.AddComponent<MViewer> ();
			_viewer.Init ();
            _physics = new MPhysics();

            difficulty = diff;


			_time = 0f;
			LoadLocalMissionFile(mission_name);
        }

        /// <summary>
        /// Triggers run with the clock before it advances and tasks after, so tasks see a time one
        /// deltaTime later in the same frame.
        /// </summary>
        public void Update()
        {
            if (GameContent.Instance != null)
                Pause = GameContent.Instance.IsPaused;
            if (MissionManagerMain.END)
                return;
			if (_mission == null)
				return;
			if (Pause)
				return;
			if (_viewer != null && _mission != null && _mission.TASKS != null)
				_viewer.DrawTasks(_mission.TASKS);

			for (i=0;i<_mission.TRIGGERS.Count;i++) 
			{
				_trigger = _mission.TRIGGERS[i];
				// Only triggers that have not completed, failed or fired are updated.
				if (_trigger._status != MReference.TriggerStatus.COMPLETE 
				    && _trigger._status != MReference.TriggerStatus.FAIL 
				    && _trigger._status != MReference.TriggerStatus.TRIGGERED)
					_trigger.Update(_time);
			}

			_time+=Time.deltaTime;
			if (_mission.TASKS != null)
				for (i=0;i<_mission.TASKS.Count;i++) 
				{
					_task = _mission.TASKS[i];
					// Likewise, finished tasks no longer receive Update.
					if (_task._status != MReference.TaskStatus.COMPLETE 
					    && _task._status != MReference.TaskStatus.FAIL)
						_task.Update(_time);
					if (_task._status == MReference.TaskStatus.ACTIVE)
						camera_enabled = true;
				}
			Complete();
        }

        /// <summary>
        /// a counts finished unskipped tasks, s counts skipped ones, and c is completes minus fails
        /// among unskipped tasks. An important failed task ends the mission in failure before an
        /// important completed task can win it. Otherwise the result waits until every unskipped
        /// task is finished: with 3 completes and 1 fail, c is 2 and 4/2 is not above 2, so the
        /// mission is won; with 2 and 2, c is 0 and it fails.
        /// </summary>
        private void Complete()
        {
			if (_mission.TASKS != null) 
			{
				a=0;s=0;c=0;
				for (i=0;i<_mission.TASKS.Count;i++) 
				{
					_task = _mission.TASKS[i];
                        if (!_task._skip)
                        {
                            if (_task._status == MReference.TaskStatus.COMPLETE
                            || _task._status == MReference.TaskStatus.FAIL)
                                a++;
                        }
                        if (_task._skip)
                            s++;
                        if (!_task._skip)
                        {
                            if (_task._status == MReference.TaskStatus.COMPLETE)
                                c++;
                            if (_task._status == MReference.TaskStatus.FAIL)
                                c--;
                        }
				}
				for (i=0;i<_mission.TASKS.Count;i++) 
					if (_mission.TASKS[i]._important && _mission.TASKS[i]._status == MReference.TaskStatus.FAIL)
					{
						Fail ();
						return;
					}
				for (i=0;i<_mission.TASKS.Count;i++) 
					if (_mission.TASKS[i]._important && _mission.TASKS[i]._status == MReference.TaskStatus.COMPLETE)
					{
						WIN ();
						return;
					}
				if (a != _mission.TASKS.Count-s)
					return;
				if (a/2f > c)
					Fail();
				else
					WIN();
            }
        }

        /// <summary>
        /// Destroy(this) removes only this component; its OnDestroy then runs Dispose, which clears
        /// the static mission.
        /// </summary>
        void Fail()
        {
            Debug.Log("FAIL");
            _link.FAIL ();
            Destroy(this);
        }
        void WIN()
        {
            Debug.Log("WIN");
			_link.WIN ();
			Destroy(this);
        }

        public void Dispose()
        {
			_mission = null;
			if (GameContent.Instance != null)
				GameContent.Instance._gameCamera = null;
			GameContent.Player = null;
        }

        public void ActivateTime()
        {
            current = Time.deltaTime;
        }

		/// <summary>
		/// Closes every task with the given name, not just the first, using the given status and 0.
		/// </summary>
		public static void ChangeTask (string input, MReference.TaskStatus status)
		{
			if (_mission != null && _mission.TASKS != null)
                for (int i = 0; i < _mission.TASKS.Count; i++)
                {
                    if (string.Equals(_mission.TASKS[i]._name, input))
                        _mission.TASKS[i].Close(status, 0);
                }
		}

		public static void SetTaskType (MTask task, Assets.Scripts.MManager.MReference.TaskType type)
		{
			if (task != null)
				task._type = type;
		}

		/// <summary>
		/// The lives display is shown only when there is more than one life; otherwise nothing
		/// changes.
		/// </summary>
		public static void Settings (int lives)
		{
			if (lives > 1)
			{
				GuiManager.Instance.ShowLives (true, false);
				GuiManager.Instance.SetLivesText (lives.ToString ());
			}
        }

        void OnDestroy()
        {
            Dispose();
        }

        /// <summary>
        /// Results follow the order of routeNames. Each route matching a name is added, so repeated
        /// names give repeated entries, and unknown names add nothing.
        /// </summary>
        public static List<MRouteData> GetRoutes(string[] routeNames)
        {
            List<MRouteData> routes = new List<MRouteData>();

            for (int i = 0; i < routeNames.Length; i++)
            {
                foreach (MRouteData route in _mission.ROUTES)
                {
                    if(string.Equals(route._name, routeNames[i]))
                        routes.Add(route);
                }
            }
            return routes;
        }
	}
}
