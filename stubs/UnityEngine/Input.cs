// Stand-in for the engine's Input: mouse, touches, keys and axes, all set by the host for a frame
// (Engine.Click / Drag / PressKey). A click is down and up within one frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public partial struct Touch
    {
        public int fingerId { get; set; }

        public Vector2 position { get; set; }

        public Vector2 deltaPosition { get; set; }

        public TouchPhase phase { get; set; }
    }

    public enum KeyCode
    {
        Return = 13,
        Escape = 27,
        Space = 32,
        A = 97,
        D = 100,
        E = 101,
        F = 102,
        N = 110,
        R = 114,
        S = 115,
        W = 119,
        X = 120,
        KeypadEnter = 271,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        Joystick1Button4 = 354,
        Joystick1Button5 = 355
    }

    public static partial class Input
    {
        private static readonly Queue<FrameInput> Pending = new Queue<FrameInput>();
        private static FrameInput current = new FrameInput();
        private static float mouseDeltaX;

        public static Vector3 mousePosition { get; private set; }

        public static Vector3 acceleration { get; private set; }

        public static int touchCount
        {
            get { return current.Touches.Count; }
        }

        public static Touch GetTouch(int index)
        {
            return current.Touches[index];
        }

        public static bool GetMouseButton(int button)
        {
            // Only the left button (0) is modelled, so buttons 1 and 2 always read false, unlike
            // Unity.
            return button == 0 && current.MouseHeld;
        }

        public static bool GetKey(KeyCode key)
        {
            return current.Keys.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            // Works the same as GetKey and is true for any frame that holds the key, whereas Unity
            // gives true only in the frame the key goes down.
            return current.Keys.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            // Works the same as GetKey, whereas Unity gives true only in the frame the key is
            // released.
            return current.Keys.Contains(key);
        }

        public static bool GetButton(string name)
        {
            // Always false, whereas Unity reads the named button from its input settings.
            return false;
        }

        public static float GetAxis(string axis)
        {
            // Axes jump straight to -1, 0 or 1 without Unity's smoothing, and an unknown name
            // gives 0 where Unity throws.
            switch (axis)
            {
                case "Horizontal":
                    return (GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow) ? 1f : 0f) - (GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow) ? 1f : 0f);
                case "Vertical":
                    return (GetKey(KeyCode.W) || GetKey(KeyCode.UpArrow) ? 1f : 0f) - (GetKey(KeyCode.S) || GetKey(KeyCode.DownArrow) ? 1f : 0f);
                case "Mouse X":
                    // The engine's default: the mouse's move in this frame, in pixels, times 0.1.
                    return mouseDeltaX * 0.1f;
                default:
                    return 0f;
            }
        }

        public static float GetAxisRaw(string axis)
        {
            return GetAxis(axis);
        }

        /// <summary>The host's click at screen point (x, y), y counted from the top as GUI rects are.</summary>
        internal static void Click(float x, float y)
        {
            Pending.Enqueue(new FrameInput { Point = new Vector2(x, y), MouseDown = true, MouseHeld = true });
        }

        internal static void Drag(float x1, float y1, float x2, float y2)
        {
            Pending.Enqueue(new FrameInput { Point = new Vector2(x1, y1), MouseDown = true, MouseHeld = true, Touches = { Finger(x1, y1, TouchPhase.Began, Vector2.zero) } });
            Pending.Enqueue(new FrameInput { Point = new Vector2(x2, y2), MouseHeld = true, Touches = { Finger(x2, y2, TouchPhase.Moved, new Vector2(x2 - x1, y1 - y2)) } });
            Pending.Enqueue(new FrameInput { Point = new Vector2(x2, y2), Touches = { Finger(x2, y2, TouchPhase.Ended, Vector2.zero) } });
        }

        internal static void Key(KeyCode key)
        {
            Pending.Enqueue(new FrameInput { Keys = { key } });
        }

        /// <summary>The GUI point of this frame's click, or null.</summary>
        internal static Vector2? ClickPoint
        {
            get { return current.MouseDown ? current.Point : (Vector2?)null; }
        }

        internal static void BeginFrame()
        {
            current = Pending.Count > 0 ? Pending.Dequeue() : new FrameInput { Point = current.Point };
            mouseDeltaX = 0f;
            if (current.Point.HasValue)
            {
                mouseDeltaX = current.Point.Value.x - mousePosition.x;
                mousePosition = new Vector3(current.Point.Value.x, Screen.height - current.Point.Value.y, 0f);
            }
        }

        internal static void Reset()
        {
            Pending.Clear();
            current = new FrameInput();
            mousePosition = Vector3.zero;
            mouseDeltaX = 0f;
        }

        private static Touch Finger(float x, float y, TouchPhase phase, Vector2 delta)
        {
            return new Touch { position = new Vector2(x, Screen.height - y), phase = phase, deltaPosition = delta };
        }

        private sealed class FrameInput
        {
            public Vector2? Point;
            public bool MouseDown;
            public bool MouseHeld;
            public List<Touch> Touches = new List<Touch>();
            public HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        }
    }
}
