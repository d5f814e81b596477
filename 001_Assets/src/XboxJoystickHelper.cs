/*
 * Static helpers that read gamepad input from the axes named Fire, UpDown and LeftRight and from
 * joystick 1 buttons 4 and 5. A pad direction counts only when the other axis is at rest.
 */
using UnityEngine;

public static class XboxJoystickHelper
{
	public static bool UseJoyStick;

	public static bool Fire
	{
		get
		{
			return Input.GetAxis("Fire") > 0f;	
		}
	}

	public static bool FireLeft
	{
		get
		{
			return Input.GetKey(KeyCode.Joystick1Button4);	
		}
	}

	public static bool FireRight
	{
		get
		{
			return Input.GetKey(KeyCode.Joystick1Button5);	
		}
	}

	public static bool PadUp
	{
		get
		{
			return Input.GetAxis("UpDown") > 0 && Input.GetAxis("LeftRight") == 0;
		}
	}

	public static bool PadDown
	{
		get
		{
			return Input.GetAxis("UpDown") < 0 && Input.GetAxis("LeftRight") == 0;
		}
	}

	private const float Delay = 0.5f;
	private static float lastTimePadLeftPressed = 0;
	static bool padLeftPressed = false;

	public static bool PadLeft
	{
		get
		{
			bool padLeft = Input.GetAxis("LeftRight") < 0;
			bool result = false;

			// padLeftPressed is only ever set, so after the first press a true result needs the
			// pad to have been last seen held more than 0.5 seconds ago. When polled each frame
			// while held, it stays false. Example: last held at 3.0, a press at 3.3 gives false
			// and a press at 3.6 gives true.
			if (!padLeftPressed && padLeft)
				result = true;
			else
				if (padLeft && Input.GetAxis("UpDown") == 0 &&  (lastTimePadLeftPressed + Delay < Time.time || lastTimePadLeftPressed == 0))
					result = true;

			if (padLeft)
			{
				lastTimePadLeftPressed = Time.time;
				padLeftPressed = true;
			}

			return result;
		}
	}

	private static float lastTimePadRightPressed = 0;
	static bool padRightPressed = false;
	
	public static bool PadRight
	{
		get
		{
			bool padRight = Input.GetAxis("LeftRight") > 0;
			bool result = false;

			// Follows the same timing rule as PadLeft, with its own state.
			if (!padRightPressed && padRight)
				result = true;
			else
				if (padRight && Input.GetAxis("UpDown") == 0 && (lastTimePadRightPressed + Delay < Time.time || lastTimePadRightPressed == 0))
					result = true;

			if (padRight)
			{
				lastTimePadRightPressed = Time.time;
				padRightPressed = true;
			} 

			return result;
		}
	}

}
