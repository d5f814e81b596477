/*
 * Creates mission actors in the scene, and runs in the editor too. Start and Update build the
 * actor source from the GameObject named MReference.EXTENSION_NAME whenever it is null. GetActor
 * makes a new MActor from the inspector fields, spawns the marker prefab under the child "Actors"
 * and any model under "Instances", then adds it to the mission of "MEditorController" if that
 * object exists. Instantiate(MActor) rebuilds the marker for an existing actor using its stored
 * rotation.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.MManager;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// With ExecuteInEditMode, Start and Update also run while editing, so the source is built
    /// without entering Play mode.
    /// </summary>
    [ExecuteInEditMode]
    public class MActorConstructor : MonoBehaviour
    {
        public bool _visible;

        public GameObject _actor_prefab;
        public int type;
        public MReference.ActorType TYPE;
        public Team TEAM;
        public MTaskInstance TASK;
        public string task;
        public int _taskpopupindex;
        public int _routepopupindex;
        public bool _holds;
        
        public string _uname;
        public string _holder;
        public List<MActor> _Actors;
        public MActors _actors_source;

        string _result;
        MEditorController _meditor_controller;

        // Use this for initialization
        void Start()
        {
            if (_actors_source == null)
            {
                _actors_source = new MActors(
                    GameObject.Find(MReference.EXTENSION_NAME));
                _actors_source.Init();
            }      
        }

        // Update is called once per frame
        void Update()
        {
            // This repeats Start's lazy creation on every frame, so the source is built as soon as
            // it is found null.
            if (_actors_source == null)
            {
                _actors_source = new MActors(
                    GameObject.Find(MReference.EXTENSION_NAME));
                _actors_source.Init();
            }
        }

        public void Reset() { }
        

        public void GetActor(Vector3 pos)
        {
            // GetActor always builds a fresh source instead of reusing the cached one.
            _actors_source = 
                new MActors(GameObject.Find(MReference.EXTENSION_NAME));

            _actors_source.Init();

            MActor spawn = null;
            GameObject actor;

            // Only Vertibird is raised. A y of 10 becomes 210, and that value is used for the
            // marker, the model and the stored _position.
            switch (TYPE)
            {
                case MReference.ActorType.Vertibird: pos.y += 200; break;
            }

            // The name joins the type name with type + 1. Vertibird with type 0 gives
            // "Vertibird1".
            spawn = new MActor
            {
                _position = pos,
                _fraction = (int)TEAM,
                _task = task,
                _type = TYPE,
                _name = TYPE.ToString() + (type + 1)
            };
            
            // Seacraft skips the assignment, so the model step below uses whatever _prefab the new
            // actor already has.
            if (spawn._type != MReference.ActorType.Seacraft)
                _actors_source.AssignGameObjectByActor(spawn);

            actor = Instantiate(_actor_prefab, pos, Quaternion.identity) as GameObject;
            // If there is no child named "Actors", Find returns null and the marker goes to the
            // scene root.
            actor.transform.parent = this.gameObject.transform.Find("Actors");
            // _actor_prefab must carry an MActorInstance, because the result is used without a
            // check.
            MActorInstance instance = actor.GetComponent<MActorInstance>();
            instance._instance = spawn;
            Debug.Log("lol");

            if (spawn._prefab != null)
            {
                instance._example = Instantiate(
                    spawn._prefab, 
                    spawn._position, 
                    Quaternion.identity) as GameObject;

                instance._example.transform.parent = this.gameObject.transform.Find("Instances");
                spawn._gameobject = instance._example;
            }

            _meditor_controller = GameObject.Find("MEditorController") != null ? 
                GameObject.Find("MEditorController").GetComponent<MEditorController>() : 
                null;

            if (_meditor_controller != null)
            {
                // A value of -1 means no route is chosen. Any other value indexes the mission's
                // BEHAVIORS, and that behavior's _id is stored.
                if (_routepopupindex != -1)
                    spawn._namebehavior = _meditor_controller._mission.BEHAVIORS[_routepopupindex]._id;
                _meditor_controller._mission.ACTORS.Add(spawn);
            }
            // After this step, _gameobject points at the marker object, not at the model.
            spawn._gameobject = instance.gameObject;
        }

        /// <summary>
        /// The inner calls with prefab, position and rotation resolve to Unity's
        /// Object.Instantiate, not to this overload.
        /// </summary>
        public void Instantiate(MActor actor)
        {
            if (_actors_source == null)
            {
                _actors_source = new MActors(
                    GameObject.Find(MReference.EXTENSION_NAME));

                _actors_source.Init();
            }

            // Seacraft takes the "Vehicle1" entry of _RUS as its object instead.
            if (actor._type != MReference.ActorType.Seacraft)
                _actors_source.AssignGameObjectByActor(actor);
            else
                actor._gameobject = _actors_source._RUS["Vehicle1"];

            GameObject actor_actor =
                Instantiate(_actor_prefab, actor._position, actor._rotation) as GameObject;

            actor_actor.transform.parent = this.gameObject.transform.Find("Actors");
            MActorInstance instance = actor_actor.GetComponent<MActorInstance>();
            instance._instance = actor;

            if (actor._prefab != null)
            {
                instance._example = Instantiate(
                    actor._prefab, 
                    actor._position, 
                    actor._rotation) as GameObject;

                instance._example.transform.parent = this.gameObject.transform.Find("Instances");
                actor._gameobject = instance._example;
            }
            
            actor._gameobject = instance.gameObject;
        }

        public void Clear()
        {
            // Clear resets only _result.
            _result = string.Empty;
        }
    }
}
