/*
 * Tracks capture of an area by the units inside its trigger and reports the result to a task. The
 * trigger callbacks walk each entering collider up to its root object. They keep roots on the
 * Vehicle or Actor layer whose MInstance has a _fraction value other than 2, and add them to
 * Instances. While the player is more than 200 units away, Update raises CUR by the unit count per
 * second; otherwise it lowers CUR. Update also slows units until capture completes and drops units
 * whose actor state becomes "died".
 */
using System.Collections;
using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    [ExecuteInEditMode]
    public class MZone : MonoBehaviour
    {
        private void Start()
        {
            // Update skips all work on Instances while this is still null.
            Instances = new ArrayList();
        }

        public MTask task;

        float timetrigger = 2;

        /// <summary>
        /// CUR runs from 0 to MAX, and at MAX the zone counts as captured.
        /// </summary>
        public float MAX = 100;

        public float CUR = 0;

        public bool CAPTURED = false;

        public ArrayList Instances;

        private void Update()
        {
            if (MMissionManager.Pause)
            {
                return;
            }

            if (task == null)
            {
                return;
            }

            curtime += Time.deltaTime;
            // DistanceToPlayer returns 301 when there is no player, so a missing player counts as
            // far away and capture can progress. Example: three units add 3 per second and reach
            // MAX 100 in about 33 seconds.
            if (DistanceToPlayer() > 200)
            {
                if (Instances != null) {
                    CUR += Instances.Count * Time.deltaTime;
                }
                
                if (CUR > MAX)
                    CUR = MAX;

                if (CUR >= MAX)
                {
                    // CAPTURED guards the increment, so a zone counts once toward task._captured
                    // however many frames it stays full. The Fail check uses the same guard, so it
                    // runs only on the frame of capture.
                    if (!CAPTURED) 
                    {
                        task._captured += 1;
                    }

                    if (task._captured >= task._targets.Count && !CAPTURED )
                    {
                        task.Fail();
                    }

                    CAPTURED = true;
                }
            }
            else
            {
                // Decay of 10 per second empties a full zone in about 10 seconds. The capture is
                // released, and the task count decremented, only when CUR reaches 0.
                CUR -= 10 * Time.deltaTime;

                if (CUR < 0)
                {
                    CUR = 0;

                    if (CAPTURED)
                    {
                        task._captured -= 1;
                    }

                    CAPTURED = false;
                }
            }

            if (Instances != null)
            {
                // Iterating backwards lets entries be removed inside the loop without skipping the
                // next one. mov is a field because CalculateZoneSpeed reads it.
                for (i = Instances.Count - 1; i >= 0; i--)
                {
                    mov = ((MInstance)Instances[i]).mov;

                    if (!CAPTURED && mov)
                    {
                        CalculateZoneSpeed(mov._link._gameobject);
                    }

                    if (CAPTURED && mov)
                    {
                        mov.speedLimit = mov.startSpeedLimit;
                    }

                    // Units marked "died", for example by MViewer.Kill, leave the list here
                    // instead of through OnTriggerExit.
                    if (((MInstance)Instances[i])._link._state == "died")
                    {
                        Instances.Remove(((MInstance)Instances[i]));
                    }
                }
            }
        }

        void CalculateZoneSpeed(GameObject other)
        {
            // Units within 20 units of the zone centre brake toward a limit of 0, and units
            // further out drift toward 10. A Lerp scaled by deltaTime eases the value over several
            // frames instead of setting it at once.
            if ((transform.position - other.transform.position).magnitude < 20)
            {
                mov.speedLimit = Mathf.Lerp(mov.speedLimit, 0, 2 * Time.deltaTime);
            }
            else
            {
                mov.speedLimit = Mathf.Lerp(mov.speedLimit, 10, 0.5f * Time.deltaTime);
            }
        }

        float DistanceToPlayer()
        {
            // Returning 301 keeps the result above the 200 threshold used in Update.
            if (GameContent.Player != true) return 301;

            // Heights are zeroed so that only horizontal distance on the X and Z plane counts.
            temporaryAV.x = GameContent.Player.transform.position.x;
            temporaryAV.y = 0;
            temporaryAV.z = GameContent.Player.transform.position.z;

            temporaryBV.x = transform.position.x;
            temporaryBV.y = 0;
            temporaryBV.z = transform.position.z;

            return (temporaryBV - temporaryAV).magnitude;
        }

        public GameObject RaycastDown()
        {
            RaycastHit _temporary_raycasthit;

            // Snaps the zone onto the first collider straight below it along its local down
            // direction; with no hit, the position stays unchanged.
            if (Physics.Raycast(transform.position, transform.up * -1, out _temporary_raycasthit, Mathf.Infinity))
            {
                transform.position = _temporary_raycasthit.point;
            }

            return gameObject;
        }

        private Vector3 temporaryBV;

        private Vector3 temporaryAV;

        private int i;
        private float curtime;

        #region OCEAN HANDLING

        /// <summary>
        /// The root object, not the collider's own object, decides the layer and the MInstance, so
        /// child colliders of a vehicle count for the whole vehicle.
        /// </summary>
        void OnTriggerEnter(Collider other)
        {
            FindParentToTemp(other.transform);

            if (temp.gameObject.layer == LayerMask.NameToLayer("Vehicle") || temp.gameObject.layer == LayerMask.NameToLayer("Actor"))
            {
                if (FindActorComponentToCom() && com._link._fraction != 2)
                {
                    OnEnter();
                }
            }
        }

        void OnTriggerExit(Collider other)
        {
            FindParentToTemp(other.transform);

            if (temp.gameObject.layer == LayerMask.NameToLayer("Vehicle") || temp.gameObject.layer == LayerMask.NameToLayer("Actor"))
            {
                if (FindActorComponentToCom() && com._link._fraction != 2)
                {
                    OnExit();

                    // Restores the unit's start speed limit on leaving, undoing the braking
                    // applied by CalculateZoneSpeed.
                    if (com.mov != null)
                    {
                        com.mov.speedLimit = com.mov.startSpeedLimit;
                    }
                }
            }
        }

        private void OnEnter()
        {
            // Each enter adds one entry and each exit removes one matching entry, so a root with
            // several colliders in the trigger is listed once per collider.
            Instances.Add(com);
        }

        private void OnExit()
        {
            Instances.Remove(com);
        }
        #endregion

        /// <summary>
        /// These are shared scratch fields: temp, com and act are overwritten by every trigger
        /// callback and read straight after.
        /// </summary>
        private Transform temp;

        /// <summary>
        /// Walks up to the topmost parent; a collider without a parent is its own root.
        /// </summary>
        private void FindParentToTemp(Transform inner)
        {
            temp = inner;
            while (temp.parent != null)
            {
                temp = temp.transform.parent;
            }
        }

        private MInstance com;
        private MActor act;
        private MMover mov;

        private bool FindActorComponentToCom()
        {
            com = temp.gameObject.GetComponent<MInstance>();
            if (com)
            {
                act = com._link;
                return true;
            }
            return false;
        }

    }
}
