using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;
using Assets.Scripts.MActions;

namespace Assets.Scripts.MManager
{
    /// <summary>
    /// parses game missions from json
    /// </summary>
    /// 

    public class MParser
    {
        public static System.Object _optobject;
        public static Dictionary<string, object> _optimizer;
        public static Dictionary<string, object> _second_optimizer;
        public static Dictionary<string, object> _third_optimizer;
        public static Dictionary<string, object> jsonData;
        public static MMission _mission;
        private static int tempInt;
        private static int current_multiplier;
        private static MActor temp;

        public MParser() { }


        /// <summary>
        /// parse mission from json text
        /// </summary>
        /// <param name="mission">mission to fill</param>
        /// <param name="input">json text</param>
        public static bool Parse(MMission mission, String input)
        {
            _mission = mission;

            if (jsonData != null) { jsonData.Clear(); } else { jsonData = new Dictionary<string, object>(); }
            object jsonObj = fastJSON.JSON.Instance.Parse(input);

            if (jsonObj == null)
            {
                return false;
            }

            jsonData = jsonObj as Dictionary<string, object>;

            foreach (MSpecification.FILE dir in Enum.GetValues(typeof(MSpecification.FILE)))
            {
                object file = string.Empty;
                jsonData.TryGetValue(dir.ToString(), out file);
                switch (dir)
                {
                    case MSpecification.FILE.NAME: ParseName(file); break;
                    case MSpecification.FILE.SETTINGS: ParseSettings(file); break;
                    case MSpecification.FILE.DESCRIPTION: ParseDescription(file); break;
                    case MSpecification.FILE.IMAGE: ParseImage(file); break;
                    case MSpecification.FILE.PLAYER: ParsePlayer(file); break;
                    case MSpecification.FILE.TRIGGERS: ParseTriggers(file); break;
                    case MSpecification.FILE.TASKS: ParseTasks(file); break;
                    case MSpecification.FILE.BEHAVIORS: ParseBehaviors(file); break;
                    case MSpecification.FILE.RULES: ParseRule(file); break;
                    case MSpecification.FILE.ACTORS: ParseActors(file); break;
                    case MSpecification.FILE.LANDSCAPE: ParseLandscape(file); break;
                    case MSpecification.FILE.ROUTES: ParseRoutes(file); break;
                    case MSpecification.FILE.DIALOGES: ParseDialoges(file); break;
                    case MSpecification.FILE.L_FNAME: ParseText(out _mission.L_FNAME, file); break;
                    case MSpecification.FILE.L_SNAME: ParseText(out _mission.L_SNAME, file); break;
                    case MSpecification.FILE.L_DESCRIPTION: ParseText(out _mission.L_DESCRIPTION, file); break;
                    case MSpecification.FILE.L_ICON: ParseText(out _mission.L_ICON, file); break;
                    case MSpecification.FILE.L_PICTURE: ParseText(out _mission.L_PICTURE, file); break;
                }
                
            }

            return true;
        }



        /// <summary>
        /// parse mission name
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParseName(object input) 
        {
            _mission.NAME = ParseTextArray(input);
        }


        public static void ParseText(out String output, object input)
        {
            output = ParseTextArray(input);
        }

        /// <summary>
        /// parse mission settings
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParseSettings(object input)
        {
            _mission.SETTINGS = ParseSettingsObject(input);
        }
        /// <summary>
        /// parse mission rules
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParseRule(object input)
        {
            _mission.RULES = ParseRuleArray(input);
        }


        /// <summary>
        /// mission description is not parsed
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParseDescription(object input)
        {

        }


        /// <summary>
        /// mission image is not parsed
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParseImage(object input)
        {

        }


        /// <summary>
        /// parse mission player
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParsePlayer(object input)
        {
            _mission.PLAYER = ParsePlayerObject(input);
        }


        /// <summary>
        /// parse missions tasks
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParseTasks(object input)
        {
            _mission.TASKS = ParseTasksArray(input);
        }

        /// <summary>
        /// parse missions triggers
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParseTriggers(object input)
        {
            _mission.TRIGGERS = ParseTriggersArray(input);
        }

        /// <summary>
        /// parse missions behaviors
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParseBehaviors(object input)
        {
            _mission.BEHAVIORS = ParseBehaviorsArray(input);
        }


        /// <summary>
        /// parse missions landscape
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParseLandscape(object input)
        {
            _mission.LANDSCAPE = ParseText(input);
        }

        /// <summary>
        /// parse missions actors
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParseActors(object input)
        {
            _mission.ACTORS = ParseActorsArray(input);
        }

        /// <summary>
        /// parse missions routes
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParseRoutes(object input)
        {
            _mission.ROUTES = ParseRoutesArray(input);
        }

        /// <summary>
        /// parse missions dialoges
        /// </summary>
        /// <param name="input">parsing input</param>
        public static void ParseDialoges(object input)
        {
            if (input != null)
            {
                _mission.DIALOGES = ParseDialogesArray(input);
            }
        }



        /// <summary>
        /// parse a text value of missions
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>text</returns>
        public static string ParseTextArray(object input)
        {
            return input as string;
        }


        /// <summary>
        /// parse text 
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>text</returns>
        public static string ParseText(object input)
        {
            Parsed();
            return input as string;
        }

        /// <summary>
        /// parse 3d vector
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>vector3</returns>
        public static Vector3 ParseVector3(object input)
        {
            Vector3 temp;
            temp = new Vector3();

            _third_optimizer = (Dictionary<string, object>)input;
           
            temp.x = float.Parse(_third_optimizer["x"] as string, CultureInfo.InvariantCulture);
            temp.y = float.Parse(_third_optimizer["y"] as string, CultureInfo.InvariantCulture);
            temp.z = float.Parse(_third_optimizer["z"] as string, CultureInfo.InvariantCulture);
            
            Parsed();
            return temp;
        }


        /// <summary>
        /// parse actor
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>actor</returns>
        public static MActor ParseActorText(object input)
        {
            MActor actor = new MActor();

            _optimizer = (Dictionary<string, object>)input;

            _optimizer.TryGetValue("name", out _optobject);
            actor._name = _optobject as string;

            _optimizer.TryGetValue("die", out _optobject);
            if (_optobject != null)
                float.TryParse(_optobject as string, NumberStyles.Float, CultureInfo.InvariantCulture, out actor._die);

            actor._type = (MReference.ActorType)Enum.Parse(typeof(MReference.ActorType), System.Text.RegularExpressions.Regex.Replace(actor._name, @"[\d-]", string.Empty));

            _optimizer.TryGetValue("fraction", out _optobject);
            int.TryParse(_optobject as string, out actor._fraction);


            _optimizer.TryGetValue("task", out _optobject);
            actor._task = _optobject as string;

            _optimizer.TryGetValue("behavior", out _optobject);
            actor._namebehavior = _optobject as string;

            _optimizer.TryGetValue("holds", out _optobject);
            if (_optobject != null)
                actor._holds = bool.Parse(_optobject as string);

            _optimizer.TryGetValue("holdersize", out _optobject);
            if (_optobject != null)
                int.TryParse(_optobject as string, out actor._holdersize);

            _optimizer.TryGetValue("boss", out _optobject);
            if (_optobject != null)
                bool.TryParse(_optobject as string, out actor._boss);


            _optimizer.TryGetValue("cinema", out _optobject);
            if (_optobject != null)
                bool.TryParse(_optobject as string, out actor._cinema);


            _optimizer.TryGetValue("holder", out _optobject);
            actor._holder = _optobject as string;

            _optimizer.TryGetValue("uname", out _optobject);
            actor._uname = _optobject as string;

            _optimizer.TryGetValue("health", out _optobject);
            if (_optobject != null)
                int.TryParse(_optobject as string, out actor._health);

            _optimizer.TryGetValue("skip", out _optobject);
            if (_optobject != null)
                bool.TryParse(_optobject as string, out actor._skip);

            _optimizer.TryGetValue("position", out _optobject);
            if (_optobject != null)
                actor._position = getVector3(_optobject as string);

            _optimizer.TryGetValue("scale", out _optobject);
            if (_optobject != null)
                actor._scale = getVector3(_optobject as string);

            _optimizer.TryGetValue("target", out _optobject);
            if (_optobject != null)
                actor._target = getVector3(_optobject as string);

            _optimizer.TryGetValue("rotation", out _optobject);
            if (_optobject != null)
                actor._rotation = getQuaternion(_optobject as string);


            _optimizer.TryGetValue("multiply", out _optobject);
            if (_optobject != null)
                int.TryParse(_optobject as string, out actor._multiply);

            _optimizer.TryGetValue("offset", out _optobject);
            if (_optobject != null)
                int.TryParse(_optobject as string, out actor._offset);

            return actor;
        }

        /// <summary>
        /// parse route data
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>MRouteData</returns>
        public static MRouteData ParseRouteText(object input)
        {
            MRouteData route = new MRouteData();

            _optimizer = (Dictionary<string, object>)input;

            _optimizer.TryGetValue("name", out _optobject);
            route._name = _optobject as string;

            _optimizer.TryGetValue("waypoints", out _optobject);
            if (_optobject != null)
            {
                route._waypoints = ParseWaypoints(_optobject as Dictionary<string, object>);
            }

            _optimizer.TryGetValue("bezierp", out _optobject);
            if (_optobject != null)
            {
                route._bezierp = ParseRouteBezierArray(_optobject);
            }


            _optimizer.TryGetValue("bezierr", out _optobject);
            if (_optobject != null)
            {
                route._bezierr = ParseRouteBezierArray(_optobject);
            }
            
            route.CalculateBezier();
            
            _optimizer.TryGetValue("target", out _optobject);
            if (_optobject != null)
                route._target = getVector3(_optobject as string);

            _optimizer.TryGetValue("task", out _optobject);
            if (_optobject != null)
                route._task_name = _optobject as string;

            _optimizer.TryGetValue("rotations", out _optobject);
            if (_optobject != null)
                route._waypoints = ParseRotations(_optobject as Dictionary<string, object>, route._waypoints);

            _optimizer.TryGetValue("events", out _optobject);
            if (_optobject != null)
                ParseEvents(route, _optobject as IList);

            return route;
        }

        /// <summary>
        /// parse route bezier
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>MBezierWaypoint</returns>
        public static MBezierWaypoint ParseRouteBezierWaypoint(object input)
        {
            MBezierWaypoint waypoint = new MBezierWaypoint();

            _second_optimizer = (Dictionary<string, object>)input;

            _second_optimizer.TryGetValue("LEFT", out _optobject);
            if (_optobject != null)
                waypoint.left = getVector3(_optobject as string);

            _second_optimizer.TryGetValue("RIGHT", out _optobject);
            if (_optobject != null)
                waypoint.right = getVector3(_optobject as string);

            _second_optimizer.TryGetValue("CURRENT", out _optobject);
            if (_optobject != null)
                waypoint.current = getVector3(_optobject as string);

            return waypoint;
        }



        /// <summary>
        /// parse dialog speech
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>speech</returns>
        public static MSpeech ParseDialogText(object input)
        {
            MSpeech speech = new MSpeech();

            _second_optimizer = (Dictionary<string, object>)input;

            _second_optimizer.TryGetValue("name", out _optobject);
            if (_optobject != null)
                speech._speaker = _optobject as string;

            _second_optimizer.TryGetValue("speech", out _optobject);
            if (_optobject != null)
                speech._speech = _optobject as string;

            _second_optimizer.TryGetValue("group", out _optobject);
            if (_optobject != null)
                speech._group = int.Parse(_optobject as string);

            return speech;
        }

        /// <summary>
        /// clears duplicated waypoints
        /// </summary>
        /// <param name="route_waypoints">array of the waypoints</param>
        /// <param name="accuracy">min distance to spot waypoint as duplicate</param>
        private static void ClearWaypoints(List<MWaypointData> route_waypoints, float accuracy)
        {
            List<MWaypointData> new_list = new List<MWaypointData>();

            for (int b = route_waypoints.Count - 1; b >= 0; b--)
            {
                for (int a = route_waypoints.Count - 1; a >= 0; a--)
                {
                    if (route_waypoints[a] != route_waypoints[b])
                    {
                        if ((route_waypoints[a]._position - route_waypoints[b]._position).magnitude < accuracy)
                        {
                            route_waypoints[b]._position = (route_waypoints[a]._position + route_waypoints[b]._position) * 0.5f;
                            route_waypoints.Remove(route_waypoints[a]);
                            break;
                        }
                    }

                }
            }

        }

        private static List<MWaypointData> ParseWaypoints(Dictionary<string, object> input)
        {
            List<MWaypointData> waypoints = new List<MWaypointData>();
            int temp = 0;
            //collect them
            foreach (KeyValuePair<string, object> tempouple in input)
            {
                MWaypointData waypoint = new MWaypointData(getVector3(tempouple.Value as string), temp++);
                waypoints.Add(waypoint);
            }

            //clear duplicates
            ClearWaypoints(waypoints, 5f);

            //bind them
            for (int b = 0; b < waypoints.Count; b++)
            {
                if (b < waypoints.Count - 1)
                    waypoints[b].Next = waypoints[b + 1];

            }

            return waypoints;
        }

        private static List<MWaypointData> ParseRotations(Dictionary<string, object> input, List<MWaypointData> output)
        {
            int temp = 0;
            //collect them
            foreach (KeyValuePair<string, object> tempouple in input)
            {
                 MWaypointData waypoint = output.Find(w => w._id == temp);
                 if (waypoint != null)
                     waypoint._rotation = getQuaternion(tempouple.Value as string);
                 temp++;
            }
           

            return output;
        }

        private static void ParseEvents(MRouteData route, IList input)
        {
            List<string> t = new List<string>();
            int temp = 0;
            //collect them
            foreach (object event_item in input)
            {
                _third_optimizer = event_item as Dictionary<string, object>;
                for (int b = 0; b < route._waypoints.Count; b++)
                {
                    _third_optimizer.TryGetValue("id", out _optobject);
                    if (route._waypoints[b]._id == System.Int32.Parse(_optobject as string))
                    {                                    
                        _third_optimizer.TryGetValue("event", out _optobject);
                        route._waypoints[b]._event = _optobject as string;
                    }
                }
            }

            for (int a = 0; a < t.Count; a++)
            {
                Debug.Log(t);
            }
        }

        /// <summary>
        /// parse actors array
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>actor list</returns>
        public static List<MActor> ParseActorsArray(object input)
        {
            current_multiplier = -1;
            List<MActor> result = new List<MActor>();
            if (input is IList)
            {
                for (int i = 0; i < ((IList)input).Count; i++)
                {
                    temp = ParseActorText(((IList)input)[i]);
                    result.Add(temp);
                    for (int b = 1; b < temp._multiply; b++)
                    {
                        result.Add(temp.Copy());
                    }
                }

                Parsed();
                return result;
            }

            result.Add(ParseActorText(input));

            Parsed();
            return result;
        }

        /// <summary>
        /// parse routes array
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>route list</returns>
        public static List<MRouteData> ParseRoutesArray(object input)
        {
            List<MRouteData> result = new List<MRouteData>();
            if (input is IList)
            {
                for (int i = 0; i < ((IList)input).Count; i++)
                {
                    result.Add(ParseRouteText(((IList)input)[i]));
                }
                Parsed();
                return result;
            }

            result.Add(ParseRouteText(input));

            Parsed();
            return result;
        }

        /// <summary>
        /// parse dialoges array
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>speech list</returns>
        public static List<MSpeech> ParseDialogesArray(object input)
        {
            List<MSpeech> result = new List<MSpeech>();
            if (input is IList)
            {
                for (int i = 0; i < ((IList)input).Count; i++)
                {
                    result.Add(ParseDialogText(((IList)input)[i]));
                }
                Parsed();
                return result;
            }

            result.Add(ParseDialogText(input));

            Parsed();
            return result;
        }


        





        /// <summary>
        /// parse rules array
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>rules array</returns>
        public static List<MRule> ParseRuleArray(object input)
        {
            List<MRule> result = new List<MRule>();
            if (input is IList)
            {
                for (int i = 0; i < ((IList)input).Count; i++)
                {
                    result.Add(ParseRuleText(((IList)input)[i]));
                }
                Parsed();
                return result;
            }

            result.Add(ParseRuleText(input));

            Parsed();
            return result;
        }

        /// <summary>
        /// parse triggers array
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>trigger array</returns>
        public static List<MTrigger> ParseTriggersArray(object input)
        {
            List<MTrigger> result = new List<MTrigger>();

            if (input is IList)
            {
                for (int i = 0; i < ((IList)input).Count; i++)
                {
                    result.Add(ParseTriggersString(((IList)input)[i], i));
                }
                Parsed();
                return result;
            }

            result.Add(ParseTriggersString(input, 1));

            Parsed();
            return result;
        }

        /// <summary>
        /// parse trigger groups
        /// </summary>
        /// <param name="input">input trigger group</param>
        /// <returns>group data</returns>
        public static MTriggerData ParseTriggerGroupString(object input)
        {
            MTriggerData group = new MTriggerData();

            _second_optimizer = (Dictionary<string, object>)input;
                      
            _second_optimizer.TryGetValue("actors", out _optobject);
            if (_optobject != null)
                group._actors_names = (_optobject as string).Split(',');

            _second_optimizer.TryGetValue("fraction", out _optobject);
            if (_optobject != null)
                group._depends_on_task_name = _optobject as string;
            
            return group;
        }
        
        private static MTrigger ParseTriggersString(object input, int i)
        {
            MTrigger trigger = new MTrigger();

            _optimizer = (Dictionary<string, object>)input;

            if (_optimizer != null)
            {
                _optimizer.TryGetValue("name", out _optobject);
                if (_optobject != null)
                    trigger._name = _optobject as string;

                _optimizer.TryGetValue("type", out _optobject);
                if (_optobject != null)
                    trigger._type = (MReference.TriggerType)Enum.Parse(typeof(MReference.TriggerType), _optobject as string);

                _optimizer.TryGetValue("time", out _optobject);
                if (_optobject != null)
                    float.TryParse(_optobject as string, NumberStyles.Float, CultureInfo.InvariantCulture, out trigger._time);

                _optimizer.TryGetValue("position", out _optobject);
                if (_optobject != null)
                    trigger._position = getVector3(_optobject as string);

                _optimizer.TryGetValue("radius", out _optobject);
                if (_optobject != null)
                    trigger._radius = float.Parse(_optobject as string, CultureInfo.InvariantCulture);

                _optimizer.TryGetValue("task", out _optobject);
                if (_optobject != null)
                    trigger._task_names = (_optobject as string).Split(',');

                if (trigger._task_names != null)
                    trigger._tasks = new List<MTask>();

                _optimizer.TryGetValue("who", out _optobject);            
                trigger._data = new MTriggerData();
                trigger._data._actors_names = new string[0];
                if (_optobject != null)
                {
                    trigger._data = ParseTriggerGroupString(_optobject);
                }
            }

            return trigger;
        }

        /// <summary>
        /// parse task array
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>task array</returns>
        public static List<MTask> ParseTasksArray(object input)
        {
            List<MTask> result = new List<MTask>();
            
            if (input is IList)
            {
                for (int i = 0; i < ((IList)input).Count; i++)
                {
                    result.Add(ParseTaskString(((IList)input)[i], i));
                }
                Parsed();
                return result;
            }

            result.Add(ParseTaskString(input, 1));

            Parsed();
            return result;
        }

        private static MTask ParseTaskString(object input, int i)
        {
            MTask task = new MTask();

            _optimizer = (Dictionary<string, object>)input;

            _optimizer.TryGetValue("name", out _optobject);
            task._name = _optobject as string;

            _optimizer.TryGetValue("time", out _optobject);
            float.TryParse(_optobject as string, NumberStyles.Float, CultureInfo.InvariantCulture, out task._time);

            _optimizer.TryGetValue("rules", out _optobject);
            task._rule_name = _optobject as string;

            _optimizer.TryGetValue("trigger", out _optobject);
            if (_optobject != null)
                task._trigger_name = _optobject as string;

            _optimizer.TryGetValue("sound", out _optobject);
            if (_optobject != null)
                task._sound = _optobject as string;

            _optimizer.TryGetValue("show", out _optobject);
            if (_optobject != null)
                task._show = bool.Parse(_optobject as string);

            _optimizer.TryGetValue("important", out _optobject);
            if (_optobject != null)
                task._important = bool.Parse(_optobject as string);

            _optimizer.TryGetValue("skip", out _optobject);
            if (_optobject != null)
                task._skip = bool.Parse(_optobject as string);
            
            _optimizer.TryGetValue("enabled", out _optobject);
            if (_optobject != null)
                task._enabled = bool.Parse(_optobject as string);
            else task._enabled = true;

            _optimizer.TryGetValue("type", out _optobject);
            if (_optobject != null)
                task._type = (MReference.TaskType)Enum.Parse(typeof(MReference.TaskType), _optobject as string);
            else task._type = MReference.TaskType.ACTIVE;

            _optimizer.TryGetValue("targets", out _optobject);
            if (_optobject != null)
                task._targets = _optobject as ArrayList;
            



            _optimizer.TryGetValue("sdialog", out _optobject);
            if (_optobject != null)
                int.TryParse(_optobject as string, out task._sdialog);

            _optimizer.TryGetValue("edialog", out _optobject);
            if (_optobject != null)
                int.TryParse(_optobject as string, out task._edialog);

            _optimizer.TryGetValue("task", out _optobject);
            if (_optobject != null)
                task._task_name = _optobject as string;

            return task;
        }

        /// <summary>
        /// parse player data
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>player data</returns>
        private static MPlayer ParsePlayerObject(object input)
        {
            MPlayer player = new MPlayer();

            _optimizer = (Dictionary<string, object>)input;

            _optimizer.TryGetValue("position", out _optobject);
            if (_optobject != null)
                player._position = getVector3(_optobject as string);

            _optimizer.TryGetValue("rotation", out _optobject);
            if (_optobject != null)
                player._rotation = getQuaternion(_optobject as string);

            _optimizer.TryGetValue("respawn", out _optobject);
            if (_optobject != null)
                player._respawn = bool.Parse(_optobject as string);

            return player;
        }
        /// <summary>
        /// parse settings data
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>settings data</returns>
        private static MSettings ParseSettingsObject(object input)
        {
            MSettings settings = new MSettings();

            _optimizer = (Dictionary<string, object>)input;

            if (_optimizer != null)
            {
                _optimizer.TryGetValue("lives", out _optobject);
                if (_optobject != null)
                    int.TryParse(_optobject as string, out settings.lives);
            }

            return settings;
        }

        /// <summary>
        /// parse rule data
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>rule data</returns>
        private static MRule ParseRuleText(object input)
        {
            MRule rule = new MRule();

            _optimizer = (Dictionary<string, object>)input;

            _optimizer.TryGetValue("name", out _optobject);
            rule._name = _optobject as string;

            _optimizer.TryGetValue("type", out _optobject);
            rule._type = (MReference.RuleType)Enum.Parse(typeof(MReference.RuleType), _optobject as string);

            _optimizer.TryGetValue("value", out _optobject);
            float.TryParse(_optobject as string, NumberStyles.Float, CultureInfo.InvariantCulture, out rule._value);

            return rule;
        }

        /// <summary>
        /// parse behavior list
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>behavior list</returns>
        private static List<MActorBehavior> ParseBehaviorsArray(object input)
        {
            List<MActorBehavior> result = new List<MActorBehavior>();

            if (input is IList)
            {
                for (int i = 0; i < ((IList)input).Count; i++)
                {
                    result.Add(ParseBehaviorString(((IList)input)[i]));
                }

                Parsed();
                return result;
            }

            result.Add(ParseBehaviorString(input));

            Parsed();
            return result;
        }


        private static ArrayList ParseBehaviorRoutesArray(object input)
        {
            ArrayList result = new ArrayList();
            if (input is IList)
            {
                for (int i = 0; i < ((IList)input).Count; i++)
                {
                    result.Add(((IList)input)[i]);
                }
                
                Parsed();
                return result;
            }

            result.Add(input as string);

            Parsed();
            return result;
        }


        /// <summary>
        /// parse behavior item
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>behavior string</returns>
        private static MActorBehavior ParseBehaviorString(object input)
        {
            MActorBehavior behavior = new MActorBehavior();

            _optimizer = (Dictionary<string, object>)input;
            //let's get behavior type first

            _optimizer.TryGetValue("type", out _optobject);
            if (_optobject != null)
                behavior._ai = (MReference.AIType)Enum.Parse(typeof(MReference.AIType), _optobject as string);


            _optimizer.TryGetValue("way", out _optobject);
            if (_optobject != null)
            {
                string[] route_names = (_optobject as string).Split(',');
                behavior._way._route_names = route_names;
            }

            _optimizer.TryGetValue("direction", out _optobject);
            if (_optobject != null)
                behavior._way._direction = (MReference.MoveDirection)Enum.Parse(typeof(MReference.MoveDirection), _optobject as string);

            _optimizer.TryGetValue("times", out _optobject);
            if (_optobject != null)
            {
                string[] str_array = (_optobject as string).Split(',');
                behavior._way._times = StringToFloat(str_array);
            }
            
            _optimizer.TryGetValue("movement", out _optobject);
            if (_optobject != null)
                behavior._way._movement = (MReference.MoveType)Enum.Parse(typeof(MReference.MoveType), _optobject as string);

            _optimizer.TryGetValue("name", out _optobject);
            behavior._id = _optobject as string;


            return behavior;
        }

        /// <summary>
        /// parse array of floats from string array
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>floats list</returns>
        private static float[] StringToFloat(string[] input)
        {
            float[] result = new float[input.Length];
            for (int i = 0; i < result.Length; i++)
            {
                float.TryParse(input[i], NumberStyles.Float, CultureInfo.InvariantCulture, out result[i]);
            }

            return result;
        }

        /// <summary>
        /// parse array of bezier waypoints
        /// </summary>
        /// <param name="input">parsing input</param>
        /// <returns>waypoints list</returns>
        private static List<MBezierWaypoint> ParseRouteBezierArray(object input)
        {
            List<MBezierWaypoint> result = new List<MBezierWaypoint>();

            if (input is IList)
            {
                for (int i = 0; i < ((IList)input).Count; i++)
                {
                    result.Add(ParseRouteBezierWaypoint(((IList)input)[i]));
                }
                Parsed();
                return result;
            }

            result.Add(ParseRouteBezierWaypoint(input));

            Parsed();
            return result;
        }
        /// <summary>
        /// parse "(x, y, z)" strings into vectors
        /// </summary>
        /// <param name="rString">parsing input</param>
        /// <returns>vector3</returns>
        public static Vector3 getVector3(string rString)
        {
            string[] temp = rString.Substring(1, rString.Length - 2).Split(',');
            float x = float.Parse(temp[0], CultureInfo.InvariantCulture);
            float y = float.Parse(temp[1], CultureInfo.InvariantCulture);
            float z = float.Parse(temp[2], CultureInfo.InvariantCulture);
            return new Vector3(x, y, z);
        }

        /// <summary>
        /// parse "(x, y, z, w)" strings into quaternions
        /// </summary>
        /// <param name="rString">parsing input</param>
        /// <returns>quaternion</returns>
        public static Quaternion getQuaternion(string rString)
        {
            string[] temp = rString.Substring(1, rString.Length - 2).Split(',');
            float x = float.Parse(temp[0], CultureInfo.InvariantCulture);
            float y = float.Parse(temp[1], CultureInfo.InvariantCulture);
            float z = float.Parse(temp[2], CultureInfo.InvariantCulture);
            float w = float.Parse(temp[3], CultureInfo.InvariantCulture);
            return new Quaternion(x, y, z, w);
        }
        
        private static void Parsed()
        {
           
        }
    }
}
