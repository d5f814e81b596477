using UnityEngine;

/// <summary>
/// A texture drawn on screen each frame, centred at Position in screen pixels counted from the
/// bottom left (as touches are), tinted by its colour and scaled; hidden while not IsEnabled. The
/// on-screen stick (Joystick) is made of two.
/// </summary>
public class GuiTexture : MonoBehaviour
{
	public Vector2 Position;

	public bool IsEnabled = true;

	private Color color;
	private Texture2D texture;
	private Vector2 scale;

	public static GuiTexture Instantiate()
	{
		return new GameObject("GuiTexture").AddComponent<GuiTexture>();
	}

	public void Init(Vector2 position, Color color, Texture2D texture, Vector2 scale)
	{
		Position = position;
		this.color = color;
		this.texture = texture;
		this.scale = scale;
	}

	private void OnGUI()
	{
		if (!IsEnabled || texture == null)
		{
			return;
		}

		float width = texture.width * scale.x;
		float height = texture.height * scale.y;
		Color previous = GUI.color;
		GUI.color = color;
		GUI.DrawTexture(new Rect(Position.x - width / 2, Screen.height - Position.y - height / 2, width, height), texture);
		GUI.color = previous;
	}
}
