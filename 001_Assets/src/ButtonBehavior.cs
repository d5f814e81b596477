using System;
using UnityEngine;

/// <summary>
/// A clickable NGUI object: raises ButtonClickEvent when NGUI sends it OnClick.
/// </summary>
public class ButtonBehavior : MonoBehaviour
{
	public event EventHandler ButtonClickEvent;

	protected void OnClick()
	{
		EventHandler handler = ButtonClickEvent;
		if (handler != null)
		{
			handler(this, EventArgs.Empty);
		}
	}
}
