/*
 * Opens FacebookUrl through NetworkManager when ButtonLink is clicked, doing nothing while the URL
 * is null or empty; Start must run first.
 */
using UnityEngine;

public class GuiToutnamentFacebookLink : MonoBehaviour
{
	public ButtonBehavior ButtonLink = null;
	public UITexture FacebookAvatar = null;
	public string FacebookUrl = null;

	protected void Start()
	{
		ButtonLink.ButtonClickEvent += OnButtonLinkClick;
	}

	private void OnButtonLinkClick(object sender, System.EventArgs eventargs)
	{
		if (!string.IsNullOrEmpty(FacebookUrl))
		{
			NetworkManager.OpenUrl(FacebookUrl);
		}
	}

	protected void OnDestroy()
	{
		this.FacebookAvatar = null;
	}
}
