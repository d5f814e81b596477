using UnityEngine;

/// <summary>
/// A scrolled area of a menu: BeginSlider opens a scroll view over content laid out in 960x640
/// units, EndSlider closes it. The scroll position is kept in those units; a vertical slider is
/// dragged with the mouse or a finger in Update, a horizontal one is moved by its screen through
/// MoveToHorizontalPosition.
/// </summary>
public class GuiMenuSlider
{
    private GuiMenuSliderType type = GuiMenuSliderType.Vertical;
    private Rect visibleRect;
    private int visibleWidth;
    private int visibleHeight;
    private int contentWidth;
    private int contentHeight;
    private float scrollPositionX;
    private float scrollPositionY;
    private float lastPointerY;
    private float speedY;

    public int ScrollPositionXNotScaled
    {
        get { return (int)scrollPositionX; }
    }

    public int ScrollPositionY
    {
        get { return (int)scrollPositionY; }
        set { scrollPositionY = Mathf.Clamp(value, 0, MaxScrollPositionY); }
    }

    public int MaxScrollPositionY
    {
        get { return Mathf.Max(0, contentHeight - visibleHeight); }
    }

    /// <summary>The mouse button or a finger is down on the slider.</summary>
    public bool IsTouched { get; private set; }

    /// <summary>The content still glides after it was let go.</summary>
    public bool IsMoving
    {
        get { return !IsTouched && Mathf.Abs(speedY) > 0.5f; }
    }

    public void BeginSlider(int left, int top, int visibleWidth, int visibleHeight, int leftNotScaleFrom, int topNotScaleFrom, int contentLeft, int contentTop, int contentWidth, int contentHeight)
    {
        BeginSlider(left, top, visibleWidth, visibleHeight, leftNotScaleFrom, topNotScaleFrom, contentLeft, contentTop, contentWidth, contentHeight, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);
    }

    public void BeginSlider(int left, int top, int visibleWidth, int visibleHeight, int leftNotScaleFrom, int topNotScaleFrom, int contentLeft, int contentTop, int contentWidth, int contentHeight, GuiMenuSliderType sliderType, ScaleType visibleScaleType, ScaleType contentScaleType)
    {
        type = sliderType;
        this.visibleWidth = visibleWidth;
        this.visibleHeight = visibleHeight;
        this.contentWidth = contentWidth;
        this.contentHeight = contentHeight;
        scrollPositionX = Mathf.Clamp(scrollPositionX, 0, Mathf.Max(0, contentWidth - visibleWidth));
        scrollPositionY = Mathf.Clamp(scrollPositionY, 0, MaxScrollPositionY);
        visibleRect = RectHelper.CreateScaledRect(visibleScaleType, left, top, visibleWidth, visibleHeight, leftNotScaleFrom, topNotScaleFrom);
        Rect contentRect = RectHelper.CreateScaledRect(contentScaleType, contentLeft, contentTop, contentWidth, contentHeight, -1, -1);
        float size = DeviceMultipliers.SizeMultiplier;
        GUI.BeginScrollView(visibleRect, new Vector2(scrollPositionX * size, scrollPositionY * size), contentRect);
    }

    public void EndSlider()
    {
        GUI.EndScrollView();
    }

    public void MoveToHorizontalPosition(int position)
    {
        scrollPositionX = Mathf.Clamp(position, 0, Mathf.Max(0, contentWidth - visibleWidth));
    }

    public void Reset()
    {
        scrollPositionX = scrollPositionY = speedY = 0f;
        IsTouched = false;
    }

    /// <summary>
    /// Drags a vertical slider by the pointer held down over it; let go, it glides and slows down.
    /// </summary>
    public void Update()
    {
        if (type == GuiMenuSliderType.Horizontal)
        {
            return;
        }

        Vector2 pointer = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        bool isDown = Input.GetMouseButton(0);
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            pointer = new Vector2(touch.position.x, Screen.height - touch.position.y);
            isDown = touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled;
        }

        float size = DeviceMultipliers.SizeMultiplier;
        if (isDown && (IsTouched || visibleRect.Contains(pointer)))
        {
            if (IsTouched)
            {
                speedY = (lastPointerY - pointer.y) / size;
                ScrollPositionY = (int)(scrollPositionY + speedY);
            }
            IsTouched = true;
            lastPointerY = pointer.y;
            return;
        }

        IsTouched = false;
        if (IsMoving)
        {
            speedY *= 0.9f;
            ScrollPositionY = (int)(scrollPositionY + speedY);
        }
        else
        {
            speedY = 0f;
        }
    }

    /// <summary>
    /// A bar beside the area whose thumb shows the part of the content in sight.
    /// </summary>
    public void DrawVerticalScrollBar(int left, int top, int height, int leftNotScaleFrom, int topNotScaleFrom)
    {
        if (MaxScrollPositionY <= 0)
        {
            return;
        }

        int thumbHeight = Mathf.Max(20, height * visibleHeight / Mathf.Max(1, contentHeight));
        int thumbTop = top + (height - thumbHeight) * ScrollPositionY / MaxScrollPositionY;
        GUI.Box(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, thumbTop, 6, thumbHeight, leftNotScaleFrom, topNotScaleFrom), string.Empty);
    }
}
