/*
 * When this trigger touches a Water-layer collider and EnterEvent has a listener, it raises "exit"
 * and destroys the topmost ancestor of its hierarchy.
 */
using UnityEngine;
using Assets.Scripts.MManager;

namespace Assets.Scripts.MActions
{
    class MCrate : MonoBehaviour
    {
        public delegate void waypointEvent(string type);
        public waypointEvent EnterEvent;

        Transform temp;

        private void OnTriggerEnter(Collider hit)
        {
            if (hit.gameObject.layer.Equals(LayerMask.NameToLayer("Water")))
                if (EnterEvent != null)
                {
                    EnterEvent("exit");
                    temp = transform.parent;
                    // Only the ancestor whose parent is null is destroyed. A crate with no parent
                    // destroys nothing.
                    while (temp != null)
                    {
                        if (temp.parent == null)
                            Destroy(temp.gameObject);
                        temp = temp.parent;
                    }
                }
        }
    }
}
