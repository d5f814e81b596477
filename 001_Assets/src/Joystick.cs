/*
 * Draws an on-screen touch joystick and turns one finger's drag into a two-axis value in the
 * public position field. Start sizes everything by DeviceMultipliers.SizeMultiplier and creates
 * two GuiTexture objects: a knob and a background. Each Update claims the first touch near the
 * centre, follows that finger by fingerId, clamps the knob to a box and writes the offset into
 * position. When no finger is tracked, Reset eases position back to zero and moves the knob with
 * it.
 */
using UnityEngine;

public class Joystick : MonoBehaviour 
{
	/// <summary>
	/// Offset from the centre in units of JoystickSize, each axis clamped to -2..2 while a finger
	/// is tracked and decaying toward 0 otherwise.
	/// </summary>
	public Vector2 position;
	
    private GuiTexture gui;
    private GuiTexture guiBg;

    private Vector2 JoyInitialPosition;
    private Vector2 JoystickSize;
    private Rect JoystickBounds;

    private float scale;

    private const float DELTA = 0.01f;
    private const float EXP = 0.2f;

    private int touchIndex;

    /// <summary>
    /// The setter touches gui and guiBg, so changing the value needs Start to have run; the
    /// equality check skips a toggle that would change nothing.
    /// </summary>
    public bool Visible
    {
        get
        {
            return gameObject.active;
        }
        set
        {
            if (gameObject.active != value)
            {
                gameObject.active = value;
                gui.IsEnabled = value;
                guiBg.IsEnabled = value;
            }
        }
    }

    /// <summary>
    /// Squared claim radius; Start replaces this initial value with (shorter screen side / 4)^2, so
    /// an 800x480 screen gives 120^2 = 14400.
    /// </summary>
    private float touchSqrRadius = 40000;

    /// <summary>
    /// Each call removes 20% of each axis and snaps an axis to 0 once it is under DELTA, so x = 1
    /// becomes 0.8, then 0.64; at rest the knob is not moved.
    /// </summary>
    private void Reset(){

        if (position.x != 0 || position.y != 0){

		    if (Mathf.Abs(position.x) < DELTA){
		    	position.x = 0;
		    } else {
		    	position.x -= position.x * EXP;
		    }
		    
		    if (Mathf.Abs(position.y) < DELTA){
		    	position.y = 0;
		    } else {
		    	position.y -= position.y * EXP;
		    }

            Vector2 pos;
            pos.x = JoyInitialPosition.x + position.x * JoystickSize.x;
            pos.y = JoyInitialPosition.y + position.y * JoystickSize.y;

            gui.Position = pos;
        }
    }

    void Start()
    {
        // Squared so that Update can compare against sqrMagnitude without taking a square root.
        touchSqrRadius = Mathf.Min(Screen.width, Screen.height) / 4.0f;
        touchSqrRadius *= touchSqrRadius;

        scale = DeviceMultipliers.SizeMultiplier;

        // JoystickSize is half of the 105-unit knob; at scale 1 it is 52.5, which puts the centre
        // at (160.5, 152.5).
        JoystickSize = new Vector2((105.0f * scale) / 2, (105.0f * scale) / 2);
        JoyInitialPosition = new Vector2((108.0f * scale) + JoystickSize.x,(100.0f * scale) + JoystickSize.y);

        // Bounds allow 1.5 half-sizes around the centre; at scale 1 that is x 81.75..239.25 and y
        // 73.75..231.25 after the swaps below.
        JoystickBounds.xMin = JoyInitialPosition.x - JoystickSize.x * 1.5f;
        JoystickBounds.xMax = JoyInitialPosition.x + JoystickSize.x * 1.5f;
        JoystickBounds.yMin = JoyInitialPosition.y + JoystickSize.y * 1.5f;
        JoystickBounds.yMax = JoyInitialPosition.y - JoystickSize.y * 1.5f;

        // The swaps keep each min below its max; the y bounds above are filled the other way
        // round, so the y swap runs whenever JoystickSize.y is positive.
        if (JoystickBounds.xMin > JoystickBounds.xMax)
        {
            float tmp = JoystickBounds.xMin;
            JoystickBounds.xMin = JoystickBounds.xMax;
            JoystickBounds.xMax = tmp;
        }

        if (JoystickBounds.yMin > JoystickBounds.yMax)
        {
            float tmp = JoystickBounds.yMin;
            JoystickBounds.yMin = JoystickBounds.yMax;
            JoystickBounds.yMax = tmp;
        }

        // The knob starts at the centre; the background sits at (76 + 83.5, 68 + 83.5) times
        // scale, which is (159.5, 151.5) at scale 1.
        gui = GuiTexture.Instantiate();
        gui.Init(JoyInitialPosition, new Color(0.5f, 0.5f, 0.5f, 0.5f), (Texture2D)Resources.Load("Textures/ggui movie button inner"), new Vector2(scale, scale));

        guiBg = GuiTexture.Instantiate();
        guiBg.Init(new Vector2(76.0f * scale + (167.0f * scale) / 2, 68.0f * scale + (167.0f * scale) / 2), new Color(0.5f, 0.5f, 0.5f, 0.5f), (Texture2D)Resources.Load("Textures/ggui movie button outer"), new Vector2(scale, scale));

        // -1 means no finger is tracked.
        touchIndex = -1;
    }

    void Update ()
	{
		int touchCount = Input.touchCount;
        bool Touched = false;
        Vector2 touchPosition;
        for (int i = 0; i < touchCount; ++i)
		{
            Touch touch = Input.GetTouch(i);
            touchPosition = touch.position;

            // With no tracked finger, the first touch inside the radius is claimed, and break ends
            // the scan so later touches are ignored this frame.
            if (touchIndex == -1)
            {
                if ((touchPosition - JoyInitialPosition).sqrMagnitude <= touchSqrRadius)
                {
                    touchIndex = touch.fingerId;
                    gui.Position = new Vector2(Mathf.Clamp(touchPosition.x, JoystickBounds.xMin, JoystickBounds.xMax), Mathf.Clamp(touchPosition.y, JoystickBounds.yMin, JoystickBounds.yMax));
					position.x = Mathf.Clamp((touchPosition.x - JoyInitialPosition.x) / JoystickSize.x, -2.0f, 2.0f);
					position.y = Mathf.Clamp((touchPosition.y - JoyInitialPosition.y) / JoystickSize.y, -2.0f, 2.0f);
                    Touched = true;
                    break;
                }
            }
            else if (touch.fingerId == touchIndex)
            {
				position.x = Mathf.Clamp((touchPosition.x - JoyInitialPosition.x) / JoystickSize.x, -2.0f, 2.0f);
				position.y = Mathf.Clamp((touchPosition.y - JoyInitialPosition.y) / JoystickSize.y, -2.0f, 2.0f);
                Touched = true;

                gui.Position = new Vector2(Mathf.Clamp(touchPosition.x, JoystickBounds.xMin, JoystickBounds.xMax), Mathf.Clamp(touchPosition.y, JoystickBounds.yMin, JoystickBounds.yMax));

                // Ended or Canceled releases the finger, and clearing Touched sends this frame to
                // Reset.
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    touchIndex = -1;
                    Touched = false;
                }
                
            }
        }

        // This also runs when the tracked finger lifted or was not listed this frame, so the stick
        // springs back toward the centre.
        if (touchCount == 0 || !Touched)
        {
            touchIndex = -1;
            Reset();
        }
	}
}
