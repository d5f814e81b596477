/*
 * Deforms a damaged-object mesh when vehicles or actors press into it. Start adds a large trigger
 * box and a convex collider on the sibling "damageddecal". The first Update aligns that decal with
 * the ground. OnTriggerStay records the intruder and sets check. The next Update then pushes
 * qualifying vertices of this object's mesh downward and clears check, so deformation continues
 * only while stay callbacks keep arriving.
 */
using UnityEngine;
using Assets.Scripts.MController;
using Assets.Scripts.MManager;
using Assets.Scripts.MGUI;

public class MDecal : MonoBehaviour {

	MeshCollider _mcollider;
	BoxCollider _collider;
	/// <summary>
	/// This field hides Behaviour.enabled and only marks that RotateDecal has already run once.
	/// </summary>
	bool enabled = false;
	bool destroyed = false;
	float limittime = 20;
	float limitprojector = 5;
	float time = 0;
	bool changed = false;
	float maxsize = 1;

	Vector3[] newVertices;
	Vector2[] newUV;
	int[] newTriangles;
	Mesh remesh;
	Transform anotherGameObject;
	Vector3[] vertices;
	Vector3[] normals;
	Mesh mesh;
	Quaternion rot;
	Vector3 forwardvector;
	Vector3 direction;
	Vector3 toA;
	float mag;
	float buff;
	Vector3 buff3;
	Vector3 deformer;
	Vector3 ground;
	Vector3 upper;
	float dot;
	int i;
	Projector p;
	bool check = false;

	// Use this for initialization
	void Start () {
		_collider = gameObject.AddComponent<BoxCollider>();
		if (_collider != null)
		{
			_collider.isTrigger = true;
		}
		// The size is in local units, so the object's scale stretches this 20 by 10 by 30 trigger.
		Vector3 v = new Vector3(20, 10, 30);
		_collider.size = v;
		Transform damagedDecal = transform.parent.Find("damageddecal");
		damagedDecal.gameObject.AddComponent<MeshCollider>().convex = true;
	}

	// Update is called once per frame
	void Update () {
		if(check && anotherGameObject!=null) {
			IfBehindVertices(anotherGameObject.gameObject.transform.position, transform.forward, this.gameObject);
		}

		if (!enabled)
		{
			enabled = true;
			RotateDecal();
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == LayerMask.NameToLayer("Actor") || other.gameObject.layer == LayerMask.NameToLayer("Vehicle"))
		{
			OnPvoDestroyed();
		}

	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.layer == LayerMask.NameToLayer("Actor") || other.gameObject.layer == LayerMask.NameToLayer("Helicopter") || other.gameObject.layer == LayerMask.NameToLayer("Vehicle"))
		{
			anotherGameObject = other.transform;
			check = true;
		}
	}
	/// <summary>
	/// closest starts as the intruder's position and is pushed 18 units along f. Vertices lying in
	/// front of that point along f are skipped. Of the rest, those above a ground plane raised 0.5
	/// along its normal sink by 50 local units per second. At 60 fps that is about 0.83 units per
	/// pass.
	/// </summary>
	void IfBehindVertices( Vector3 closest, Vector3 f,GameObject go) {

		rot = go.transform.rotation;
		// World down is converted into local space so that vertices, which are stored locally,
		// move straight down in the world.
		deformer = transform.InverseTransformDirection(Vector3.down);

		upper = MCalculator.RaycastToGroundNormal(transform.position);
		ground = MCalculator.RaycastToGround(transform.position) + (upper * 0.5f);
		closest = closest + (f * 18);
		


		// Reading MeshFilter.mesh gives this object its own mesh instance, so the shared asset is
		// left untouched.
		mesh = go.GetComponent<MeshFilter>().mesh;
		vertices = mesh.vertices;
		for (i = 0; i < vertices.Length; i++)
		{
			direction = (transform.TransformPoint(vertices[i]) - closest).normalized;
			dot = Vector3.Dot(direction, f);
			if (dot > 0)
			{
				continue;
			}

			direction = (transform.TransformPoint(vertices[i]) - ground).normalized;
			dot = Vector3.Dot(direction, upper);
			if (dot > 0)
			{
				vertices[i] += deformer * Time.deltaTime * 50;
				changed = true;
			}
		}
		// mesh.vertices returns a copy, so the edited array must be assigned back for the changes
		// to show.
		mesh.vertices = vertices;
		check = false;
	}
	/// <summary>
	/// Stops the legacy emitter on the sibling "smoke"; a missing object or component is ignored.
	/// </summary>
	void DisableEmitter() {
		Transform t = transform.parent.Find("smoke");
		ParticleEmitter e = null;
		if (t != null) {
			e = t.gameObject.GetComponent<ParticleEmitter>();
		}
		if(e != null) {
			e.emit = false;
		}
	}

	void RotateDecal() {
		Transform t = transform.parent.Find("damageddecal");
		if (t != null)
			MCalculator.AlignRotationWithGround(t);

	}

	/// <summary>
	/// destroyed is set only after a Projector is actually removed, so calls keep retrying until
	/// one is found.
	/// </summary>
	void DestroyProjector()
	{
		if (destroyed)
			return;
		Transform t = transform.parent.Find("projector");
		Projector c = null ;
		if (t != null) {
			c = t.gameObject.GetComponent<Projector>();
		}
		if (c != null) {
			Destroy(c);
			destroyed = true;
		}
	}

	void OnPvoDestroyed() {
	}
}
