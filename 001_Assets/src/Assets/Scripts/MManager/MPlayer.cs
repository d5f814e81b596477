/*
 * Stores the player's start pose and respawn flag, plus an edit-mode component that keeps its
 * object upright and writes the object's pose into the mission data held by a scene object named
 * MEditorController.
 */
using Assets.Scripts.MActions;
using System;
using UnityEngine;

namespace Assets.Scripts.MManager
{
    [Serializable]
    public class MPlayer
    {
        public Vector3 _position;
        public Quaternion _rotation;
        public Boolean _respawn;

        public MPlayer() { }
    }

    [Serializable]
    [ExecuteInEditMode]
    public class MPlayerInstance : MonoBehaviour
    {
        public MPlayer _instance;
        public int _id;
        public GameObject _gameobject;
        public GameObject _prefab;
        private MEditorController _controller;

        private Quaternion lockrotation = new Quaternion();


        void OnDestroy()
        {
        }

        void Update()
        {
            lockrotation.x = transform.rotation.x;
            lockrotation.y = transform.rotation.y;
            lockrotation.z = transform.rotation.z;
            lockrotation.w = transform.rotation.w;

            // Zeroing the x and z quaternion parts keeps only the turn about the vertical axis.
            lockrotation.x = 0;
            lockrotation.z = 0;
            transform.rotation = lockrotation;

            // The controller is searched by name only while it is still unknown; later frames
            // reuse the cached reference.
            if (_controller == null) _controller = GameObject.Find("MEditorController") != null ? GameObject.Find("MEditorController").GetComponent<MEditorController>() : null;
            if (_controller != null)
            {
                _instance = _controller._mission.PLAYER;
            }
            if (_controller == null) return;
            // The mission's player record follows the object whenever it is moved.
            if (_controller._mission.PLAYER._position != transform.position)
            {
                _controller._mission.PLAYER._position = transform.position;
            }
            if (_controller._mission.PLAYER._rotation != transform.rotation)
            {
                _controller._mission.PLAYER._rotation = transform.rotation;
            }
        }
    }
}
