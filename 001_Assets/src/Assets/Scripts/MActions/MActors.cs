using System.Collections.Generic;
using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// The mission editor's catalogue of actor models: the children of its root object
    /// (MReference.EXTENSION_NAME), by name ("Vehicle1", ...); an actor placed in the editor is shown
    /// with the model of its name.
    /// </summary>
    public class MActors
    {
        private readonly GameObject _root;

        public Dictionary<string, GameObject> _RUS;

        public MActors(GameObject root)
        {
            _root = root;
        }

        /// <summary>
        /// Reads the models under the root; with no root in the scene the catalogue is empty.
        /// </summary>
        public void Init()
        {
            _RUS = new Dictionary<string, GameObject>();
            if (_root == null)
                return;
            for (int i = 0; i < _root.transform.childCount; i++)
            {
                GameObject model = _root.transform.GetChild(i).gameObject;
                _RUS[model.name] = model;
            }
        }

        /// <summary>
        /// The actor's model (as its prefab and its object) when the catalogue has one of its name.
        /// </summary>
        public void AssignGameObjectByActor(MActor actor)
        {
            GameObject model;
            if (actor._name != null && _RUS.TryGetValue(actor._name, out model))
            {
                actor._prefab = model;
                actor._gameobject = model;
            }
        }
    }
}
