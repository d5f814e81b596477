// Stand-in for the NGUI plug-in (its widgets, panel, button, colour tween and drag script): plain
// components that keep the values the game sets. Nothing is rendered; a label that is visible (its
// object active, no disabled UIPanel above it) writes its text to the frame's screen log as a
// Label, a visible sprite its name as a Sprite, at the rect its position gives (NGUI's units are
// pixels around the screen's centre, y up). A click reaches a button as NGUI's camera (UICamera)
// sends it: the message "OnClick" to the topmost object with a collider whose visible widgets lie
// under the clicked point.
using System.Linq;
using UnityEngine;

/// <summary>NGUI's base of what is drawn: colour, cached transform and the size in local units.</summary>
public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public Transform cachedTransform
	{
		get { return transform; }
	}

	/// <summary>The size before localScale; 1 x 1 for a sprite or a texture.</summary>
	public virtual Vector2 relativeSize
	{
		get { return new Vector2(1f, 1f); }
	}

	/// <summary>Whether the widget would be drawn: enabled, its object active, and no disabled panel above it.</summary>
	public bool IsVisible
	{
		get
		{
			if (!enabled || !gameObject.activeInHierarchy)
			{
				return false;
			}

			for (Transform t = transform; t != null; t = t.parent)
			{
				UIPanel panel = t.GetComponent<UIPanel>();
				if (panel != null && !panel.enabled)
				{
					return false;
				}
			}

			return true;
		}
	}

	/// <summary>The rect on the screen (y from the top) that the widget covers.</summary>
	public Rect ScreenRect
	{
		get
		{
			Vector3 position = transform.position;
			Vector3 scale = transform.localScale;
			float width = scale.x * relativeSize.x;
			float height = scale.y * relativeSize.y;
			return new Rect(Screen.width * 0.5f + position.x - width * 0.5f, Screen.height * 0.5f - position.y - height * 0.5f, width, height);
		}
	}
}

/// <summary>A text; its width is about half a line height per character.</summary>
public class UILabel : UIWidget
{
	public string text = string.Empty;

	public override Vector2 relativeSize
	{
		get { return new Vector2(string.IsNullOrEmpty(text) ? 0f : text.Length * 0.5f, 1f); }
	}

	protected void OnGUI()
	{
		if (!string.IsNullOrEmpty(text) && IsVisible)
		{
			GUI.Label(ScreenRect, text);
		}
	}
}

/// <summary>A sprite of an atlas, named.</summary>
public class UISprite : UIWidget
{
	public string spriteName = string.Empty;

	protected void OnGUI()
	{
		if (IsVisible)
		{
			Engine.Screen.Add(new GuiEntry("Sprite", ScreenRect, spriteName));
		}
	}
}

/// <summary>A sprite drawn in nine slices.</summary>
public class UISlicedSprite : UISprite
{
}

/// <summary>A widget that shows a whole texture.</summary>
public class UITexture : UIWidget
{
	public Texture mainTexture;

	/// <summary>Scales the widget to the texture's size in pixels.</summary>
	public void MakePixelPerfect()
	{
		if (mainTexture != null)
		{
			transform.localScale = new Vector3(mainTexture.width, mainTexture.height, 1f);
		}
	}
}

/// <summary>NGUI's button script: whether it takes clicks.</summary>
public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

/// <summary>The panel its widgets are drawn by: a disabled panel hides them.</summary>
public class UIPanel : MonoBehaviour
{
}

/// <summary>A tween of a widget's colour from one value to another, running while enabled.</summary>
public class TweenColor : MonoBehaviour
{
	public Color from = Color.white;

	public Color to = Color.white;
}

/// <summary>Moves its target when the object is dragged.</summary>
public class UIDragObject : MonoBehaviour
{
	public Transform target;
}

/// <summary>
/// NGUI's event camera (of several, the first live one answers). A click goes, as the message
/// "OnClick", to the object with a collider nearest the camera (lowest z; of equals, the one made
/// last) whose visible widgets, its own and its children's, cover the clicked point: the bounds
/// NGUI sizes a widget's collider to.
/// </summary>
public class UICamera : MonoBehaviour
{
	protected void Update()
	{
		Vector2? point = Input.ClickPoint;
		if (!point.HasValue || Object.FindObjectsOfType(typeof(UICamera)).Cast<UICamera>().First(c => c.enabled && c.gameObject.activeInHierarchy) != this)
		{
			return;
		}

		Collider hit = null;
		foreach (Collider collider in Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>())
		{
			if (collider.gameObject.activeInHierarchy && Covers(collider, point.Value) && (hit == null || collider.transform.position.z <= hit.transform.position.z))
			{
				hit = collider;
			}
		}

		if (hit != null)
		{
			hit.SendMessage("OnClick");
		}
	}

	private static bool Covers(Collider collider, Vector2 point)
	{
		return collider.GetComponentsInChildren<UIWidget>().Any(w => w.IsVisible && w.ScreenRect.Contains(point));
	}
}
