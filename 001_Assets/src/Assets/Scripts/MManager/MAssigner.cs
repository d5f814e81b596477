using System.Collections.Generic;
using Assets.Scripts.MActions;
using UnityEngine;

namespace Assets.Scripts.MManager
{
    /// <summary>
    /// Links a parsed mission: puts its actors into the scene, and joins actors, behaviours,
    /// tasks, rules, triggers and routes by the names the mission text gives them.
    /// </summary>
    public class MAssigner
    {
        private int _next_id;

        /// <summary>
        /// The actor's object: at its position, with an MInstance that keeps it in step with the
        /// actor, and the target that takes its hits (a HelicopterAI for a Vertibird, otherwise a
        /// MissionObject of its side with its health).
        /// </summary>
        public void AssignGameObjectByActor(MActor actor)
        {
            GameObject go = new GameObject(actor._uname ?? actor._name);
            go.layer = LayerMask.NameToLayer(actor._type == MReference.ActorType.Vehicle ? "Vehicle" : "Actor");
            go.transform.position = actor._position;
            go.transform.rotation = actor._rotation;
            actor._gameobject = go;

            MInstance instance = go.AddComponent<MInstance>();
            instance._link = actor;
            instance._id = _next_id++;
            instance._health = actor._health;
            instance._fraction = (Team)actor._fraction;

            if (actor._type == MReference.ActorType.Vertibird)
            {
                HelicopterAI helicopter = go.AddComponent<HelicopterAI>();
                helicopter.Health = actor._health;
            }
            else
            {
                instance.mo = go.AddComponent<MissionObject>();
                instance.mo.UserId = instance._id;
                instance.mo.PlayerTeam = (Team)actor._fraction;
                instance.mo.Health = actor._health;
            }
        }

        /// <summary>
        /// The actor's behaviour, and a mover along its routes when it has any.
        /// </summary>
        public void AssignBehaviorByActor(MActor actor, List<MActorBehavior> behaviors)
        {
            if (behaviors == null)
                return;
            actor._behavior = behaviors.Find(b => string.Equals(b._id, actor._namebehavior));
            if (actor._behavior == null || actor._behavior._way._route_names == null || actor._gameobject == null)
                return;
            MInstance instance = actor._gameobject.GetComponent<MInstance>();
            MMover mover = actor._behavior._way._movement == MReference.MoveType.BEZIER
                ? actor._gameobject.AddComponent<MMoverExtended>()
                : actor._gameobject.AddComponent<MMover>();
            mover.Init(actor, MMissionManager.GetRoutes(actor._behavior._way._route_names));
            instance.mov = mover;
            instance.move = mover as MMoverExtended;
        }

        public void AssignActorsByTask(MTask task, List<MActor> actors)
        {
            task._actors = actors.FindAll(a => string.Equals(a._task, task._name));
        }

        public void AssignRulesByTask(MTask task, List<MRule> rules)
        {
            task._rule = rules.Find(r => string.Equals(r._name, task._rule_name));
        }

        /// <summary>
        /// A SEAHOLDERS task gets a zone at each of its targets ("(x, y, z)").
        /// </summary>
        public void AssignTaskToZones(MTask task)
        {
            if (task._type != MReference.TaskType.SEAHOLDERS || task._targets == null)
                return;
            foreach (object target in task._targets)
            {
                GameObject go = new GameObject("Zone " + task._name);
                go.transform.position = MParser.getVector3(target as string);
                go.AddComponent<MZone>().task = task;
            }
        }

        /// <summary>
        /// The task a task follows ("task"): it starts only once that one is done.
        /// </summary>
        public void AssignTasksByTask(MTask task, List<MTask> tasks)
        {
            if (task._task_name != null)
                task._task = tasks.Find(t => string.Equals(t._name, task._task_name));
        }

        /// <summary>
        /// An actor that holds others gets an MHolder with the actors whose holder it is.
        /// </summary>
        public void AssignActorsByActor(MActor actor, List<MActor> actors)
        {
            if (!actor._holds || actor._gameobject == null)
                return;
            MHolder holder = actor._gameobject.AddComponent<MHolder>();
            foreach (MActor held in actors)
            {
                if (held == actor || !string.Equals(held._holder, actor._uname))
                    continue;
                holder._actors.Add(held);
                if (held._gameobject != null)
                    held._gameobject.GetComponent<MInstance>().holder = holder;
            }
        }

        /// <summary>
        /// The tasks a trigger enables, and the trigger each task waits for.
        /// </summary>
        public void AssignTaskByTrigger(MTrigger trigger, List<MTask> tasks)
        {
            foreach (MTask task in tasks)
            {
                if (trigger._task_names != null && System.Array.IndexOf(trigger._task_names, task._name) >= 0)
                    trigger._tasks.Add(task);
                if (string.Equals(task._trigger_name, trigger._name))
                    task._trigger = trigger;
            }
        }

        public void AssignActorsByTrigger(MTrigger trigger, List<MActor> actors)
        {
            trigger._data._actors = actors.FindAll(a => System.Array.IndexOf(trigger._data._actors_names, a._name) >= 0
                || System.Array.IndexOf(trigger._data._actors_names, a._uname) >= 0);
        }

        public void AssignRouteByTask(MRouteData route, List<MTask> tasks)
        {
            route._task = tasks.Find(t => string.Equals(t._name, route._task_name));
        }
    }
}
