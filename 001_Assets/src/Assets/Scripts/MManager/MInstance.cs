/*
 * Ties a scene object to a mission actor record (_link). Each frame it advances the actor's clock
 * while the mission is unpaused, and once the actor's _die time passes it kills the first
 * MissionObject or HelicopterAI found under the actor's game object and marks the record "died". A
 * died actor's object is destroyed at once if it has no children, otherwise after about two
 * seconds. Unit actors get extra downward force, and on destruction the record is removed from the
 * mission and holder lists. MMission is the serializable container a mission file is parsed into.
 */
using Assets.Scripts.MActions;
using UnityEngine;
namespace Assets.Scripts.MManager
{
    public class MInstance : MonoBehaviour
    {
        /// <summary>
        /// Seconds counted since the actor was seen as "died"; once it passes cleanafter (2 s) the
        /// object is destroyed, about 120 frames at 60 fps.
        /// </summary>
        private float cleaner;
        private float cleanafter = 2f;
        public MActor _link;
        public MissionObject mo;
        public MHolder holder;
        public MMover mov;
        public MMoverExtended move;

        public int _id;
        public float _health;
        public Team _fraction;

        private MissionObject cal;
        private HelicopterAI hel;

        // Update is called once per frame
        void Update()
        { 
            if (_link == null)
                return;
            if (transform.childCount <= 0 && _link._state == "died")
                Destroy(gameObject);
            if (_link._state == "died")
            {
                cleaner+=Time.deltaTime;
                if (cleaner>cleanafter)
                    Destroy(gameObject);
            }

            if (!MMissionManager.Pause)
                _link._time += Time.deltaTime;
            // A _die of 0 means no scheduled death; with _die 30 the kill runs on the first frame
            // the actor's clock passes 30 s, and the clock does not advance while paused.
            if (_link._die != 0 && _link._die < _link._time)
            {
                cal = _link._gameobject.GetComponentsInChildren<MissionObject>().Length>0?_link._gameobject.GetComponentsInChildren<MissionObject>()[0]:null;
                if (cal)
                {
                    // The object is hit through HitTeam with the opposite team and 10000; an
                    // object on neither team gets no hit but is still marked died.
                    if (cal.PlayerTeam == Team.Team1)
                        cal.HitTeam(Team.Team2, 10000);
                    if (cal.PlayerTeam == Team.Team2)
                        cal.HitTeam(Team.Team1, 10000);
                    _link._state = "died";
                }
                else
                {
                    // Searched only when no MissionObject exists; if neither component is found
                    // the state stays unchanged, so this check repeats every frame.
                    hel = _link._gameobject.GetComponentsInChildren<HelicopterAI>().Length>0?_link._gameobject.GetComponentsInChildren<HelicopterAI>()[0]:null;
                    if (hel)
                    {
                        hel.HitByGod(10000);
                        _link._state = "died";
                    }
                }
            }
        }

        void FixedUpdate()
        {
            if(_link!=null && _link._gameobject != null && _link._gameobject.rigidbody != null && _link._type == MReference.ActorType.UNIT)
            {
                // With the default force mode, -100 times mass gives the same extra downward
                // acceleration of 100 units/s² to every unit, whatever its mass.
                _link._gameobject.rigidbody.AddForce(0f, -100f * _link._gameobject.rigidbody.mass, 0f);
            }
        }

        void OnDestroy()
        {
            if (_link != null)
            {
                _link._state = "died";
            }
            // Also runs when _link is null, in which case List.Remove looks for a null entry.
            if (MMissionManager._mission != null)
                MMissionManager._mission.ACTORS.Remove(_link);
            if (holder != null)
            {
                holder._actors.Remove(_link);
            }
        }
    }

    [System.Serializable]
    public class MMission
    {
        public string NAME;
        public string VERSION;
        public string L_FNAME;
        public string L_SNAME;
        public string L_DESCRIPTION;
        public string L_ICON;
        public string L_PICTURE;

        public MPlayer PLAYER;
        public System.Collections.Generic.List<MTask> TASKS;
        public System.Collections.Generic.List<MTrigger> TRIGGERS;
        public System.Collections.Generic.List<MActorBehavior> BEHAVIORS;
        public System.Collections.Generic.List<MRule> RULES;
        public System.Collections.Generic.List<MActor> ACTORS;
        public System.Collections.Generic.List<Assets.Scripts.MActions.MRouteData> ROUTES;
        public System.Collections.Generic.List<MSpeech> DIALOGES;

        public MSettings SETTINGS;
        public string LANDSCAPE;

        public bool _LOADED;

        public void Init()
        { 

        }

        public void Dispose()
        {

        }
    }
}
