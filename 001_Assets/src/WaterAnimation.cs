/*
 * Scrolls the main texture offset of this renderer's material at SpeedX and SpeedY per second,
 * wrapping each axis so the offset stays small.
 */
using UnityEngine;

public class WaterAnimation : MonoBehaviour 
{
	public float SpeedX = 0.02f;
	public float SpeedY = 0.02f;

    public Vector2 Offset;
    void Start ()
	{
	    this.Offset = Vector2.zero;
	    // Reading renderer.material makes a copy of the material for this renderer, so other
	    // objects that share it do not scroll.
	    this.material = renderer.material;
	}

	void Update () 
	{
		this.Offset.x += Time.deltaTime * this.SpeedX;
        Offset.y += Time.deltaTime * SpeedY;
        // Subtracting Floor wraps a value into 0..1, so 1.3 becomes 0.3 and -1.2 becomes 0.8.
        if (Mathf.Abs(this.Offset.x) > 1.0f)
        {
            this.Offset.x -= Mathf.Floor(this.Offset.x);
        }
        if (Mathf.Abs(this.Offset.y) > 1.0f)
        {
            this.Offset.y -= Mathf.Floor(this.Offset.y);
        }

        material.SetTextureOffset("_MainTex", this.Offset);
    }

	private Material material = null;
}
