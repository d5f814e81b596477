/*
 * Mutable pair of an integer id and a Transform, used for targets.
 */
using UnityEngine;

namespace Assets.Resources.Objects.Missions.Scripts
{
	public class IDGameObject
	{
		public IDGameObject(int id, Transform obj)
		{
			_id = id;
			_obj = obj;
		}

		public int _id;
		public Transform _obj;
	}

}
