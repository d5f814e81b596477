/*
 * Drives the menu camera rig through static state. AnimateCameraRotation and its overloads store a
 * start rotation, a target rotation, a delay and a duration. Update, which needs calling once per
 * frame, first counts down the delay and then slerps the rig toward the target. When no animation
 * is pending, Update turns the rig continuously at rotationSpeed. The other methods zoom, tilt and
 * turn the camera directly and map each GameDialog to a target yaw and a spin speed.
 */
using UnityEngine;

public static class GuiMenuCameraHelper
{
    static float animationProgress = 0;
    static float animationTime = 0;
    static float delay = 0;
    static float delayProgress = 0;
    /// <summary>
    /// Set by AnimateCameraRotation and cleared by UpdateTime after the delay and the animation
    /// have both run out. While it is set, continuous rotation is suspended.
    /// </summary>
    static bool needToRotateAnimation = false;
    static Quaternion quaternionFrom;
    static Quaternion quaternionTo;
    static float rotationSpeed;
    
    public static bool IsCompleted {
        // Both values start at zero, so this is true until an animation with a positive duration
        // starts.
        get { return animationProgress >= animationTime; }
    }

    static float AnimationPercentage {
        get {
            // A zero duration yields 1, so the rig jumps straight to the target. Otherwise, e.g.
            // 0.5 seconds of a 2 second animation gives 0.25.
            return animationTime == 0 ? 1 : animationProgress / animationTime;
        }
    }

    static bool IsDelayCompleted {
        get {
            return delayProgress >= delay;
        }
    }

    public static void AnimateCameraRotation(Quaternion quaternionFromParameter, Quaternion quaternionToParameter,
        float delayParameter, float animationTimeParameter)
    {
        quaternionFrom = quaternionFromParameter;
        quaternionTo = quaternionToParameter;
        delay = delayParameter;
        animationTime = animationTimeParameter;
        // Resetting both counters lets a new call replace an animation already in progress.
        delayProgress = 0;
        animationProgress = 0;
        needToRotateAnimation = true;
    }

    public static void AnimateCameraRotation(float angleInDegreesFromParameter, Quaternion quaternionToParameter,
        float delayParameter, float animationTimeParameter)
    {
        // The angle overloads build a pure turn about the Y axis, with no pitch or roll.
        var quaternionFromParameter = Quaternion.Euler(0, angleInDegreesFromParameter, 0);
        AnimateCameraRotation(quaternionFromParameter, quaternionToParameter, delayParameter, animationTimeParameter);
    }

    public static void AnimateCameraRotation (float angleInDegreesFromParameter, float angleInDegreesToParameter,
        float delayParameter, float animationTimeParameter)
    {
        var quaternionFromParameter = Quaternion.Euler(0, angleInDegreesFromParameter, 0);
        var quaternionToParameter = Quaternion.Euler(0, angleInDegreesToParameter, 0);
        AnimateCameraRotation(quaternionFromParameter, quaternionToParameter, delayParameter, animationTimeParameter);
    }

    public static void AnimateCameraRotationTo(float angleInDegreesToParameter, float duration, float delayParameter = 0)
    {
        // Starting from the rig's current rotation lets the animation continue from wherever the
        // camera is.
        var quaternionFromParameter = GuiMenuManager.Instance.CameraObject.transform.rotation;
        var quaternionToParameter = Quaternion.Euler(0, angleInDegreesToParameter, 0);
        AnimateCameraRotation(quaternionFromParameter, quaternionToParameter, delayParameter, duration);
    }

    public static void AnimateCameraRotationTo(GameDialog nextDialog, float duration, float delayParameter = 0)
    {
        if (GuiMenuManager.Instance != null &&
            GuiMenuManager.Instance.CameraObject != null)
        {
            var quaternionFromParameter = GuiMenuManager.Instance.CameraObject.transform.rotation;
            var quaternionToParameter = Quaternion.Euler(0, GetInitialCameraRotationInDegreesForMenu(nextDialog), 0);
            AnimateCameraRotation(quaternionFromParameter, quaternionToParameter, delayParameter, duration);
        }
    }

    public static float GetInitialCameraRotationInDegreesForMenu(GameDialog gameDialog)
    {
        float initialCameraRotationInDegreesForMenu = -30;

        switch (gameDialog)
        {
            case GameDialog.MainMenu:
                initialCameraRotationInDegreesForMenu = 0.0f;
                break;
            case GameDialog.Helicopter:
                initialCameraRotationInDegreesForMenu = -50.0f;
                break;
            case GameDialog.Shop:
                initialCameraRotationInDegreesForMenu = -20.0f;
                break;
            case GameDialog.Profile:
                initialCameraRotationInDegreesForMenu = -20.0f;
                break;
            case GameDialog.Multiplayer:
                initialCameraRotationInDegreesForMenu = -50.0f;
                break;
        }

        return initialCameraRotationInDegreesForMenu;
    }

    public static float GetRotationSpeed(GameDialog gameDialog)
    {
        float rotationSpeed = 0.5f;

        switch (gameDialog)
        {
            case GameDialog.MainMenu:
                rotationSpeed = 0.5f;
                break;
            case GameDialog.Helicopter:
                rotationSpeed = 2.0f;
                break;
            case GameDialog.Shop:
                rotationSpeed = 5.0f;
                break;
        }

        return rotationSpeed;
    }

    public static void MoveCameraCloser(float delta)
    {
        float speedMultiplier = 0.02f;

        // This is the vector from the main camera to the rig. Each step moves 2% of it per unit of
        // delta, so at distance 40 a delta of 1 moves 0.8 units closer, and a negative delta moves
        // away.
        var rayToWorldAltar = GuiMenuManager.Instance.CameraObject.transform.position
            - Camera.main.gameObject.transform.position;
        var cameraSpeed = 1;

        var minDistance = Profile.ProfileData.EffectiveVersionType == Assets.Scripts.Device.VersionType.Hd ? 20 : 30;
        var maxDistance = 60;

        // A step is allowed inside the range, or outside it only when delta heads back toward it.
        // The distance is checked before moving, so one step may end slightly past a limit.
        if (Vector3.Distance(GuiMenuManager.Instance.CameraObject.transform.position, Camera.main.gameObject.transform.position) <= maxDistance
            && Vector3.Distance(GuiMenuManager.Instance.CameraObject.transform.position, Camera.main.gameObject.transform.position) >= minDistance
            || (Vector3.Distance(GuiMenuManager.Instance.CameraObject.transform.position, Camera.main.gameObject.transform.position) > maxDistance && delta > 0.0f)
            || (Vector3.Distance(GuiMenuManager.Instance.CameraObject.transform.position, Camera.main.gameObject.transform.position) < minDistance && delta < 0.0f))
        {
            Camera.main.gameObject.transform.position += rayToWorldAltar * delta * cameraSpeed * speedMultiplier;
        }
    }

    public static void MoveCameraHigher(float delta)
    {
        var angleX = GuiMenuManager.Instance.CameraObject.transform.localRotation.eulerAngles.x;

        // eulerAngles.x lies in [0, 360). Mapping values above 180 makes 350 read as -10, so pitch
        // can be compared with the range -30 to 0.
        if (angleX > 180.0f)
            angleX -= 360.0f;

        if (delta > 0.0f && angleX < 0 || delta < 0.0f && angleX > -30.0f)
        {
            // Delta is clamped so the result stays within -30 to 0. For example, angleX -10 with
            // delta 15 is cut to 10 and ends at exactly 0.
            if (angleX + delta > 0)
                delta = 0.0f - angleX;
            if (angleX + delta < -30)
                delta = -30.0f - angleX;

            GuiMenuManager.Instance.CameraObject.transform.Rotate(new Vector3(delta, 0, 0));
        }
    }

    public static void RotateCamera(float angleInDegreesDeltaParameter)
    {
        // World space keeps the turn about the vertical axis even when the rig is pitched.
        GuiMenuManager.Instance.CameraObject.transform.Rotate(new Vector3(0, angleInDegreesDeltaParameter, 0),
            Space.World);
    }

    public static void StartRotation(float speed)
    {
        rotationSpeed = speed;
    }

    public static void StartRotation(GameDialog dialog)
    {
        StartRotation(GetRotationSpeed(dialog));
    }

    public static void StopRotation()
    {
        rotationSpeed = 0;
    }

    public static void Update()
    {
        // A pending animation takes priority over continuous rotation. The spin resumes only after
        // UpdateTime clears the flag.
        if (needToRotateAnimation)
        {
            UpdateTime();
            UpdateCamera();
        } else if (GuiMenuManager.Instance != null &&
                   rotationSpeed != 0 &&
                   GuiMenuManager.Instance.CameraObject != null)
        {
            RotateCamera(rotationSpeed * Time.deltaTime);
        }
    }

    static void UpdateCamera()
    {
        // During the delay the rig is left as it is. It moves to the start rotation only on the
        // first frame after the delay ends, when the percentage is 0.
        if (IsDelayCompleted &&
            GuiMenuManager.Instance.CameraObject != null)
        {
            GuiMenuManager.Instance.CameraObject.transform.rotation = 
                  Quaternion.Slerp(quaternionFrom, quaternionTo, AnimationPercentage);
        }
    }

    static void UpdateTime()
    {
        if (!IsCompleted || !IsDelayCompleted)
        {
            // Delay time is used up first. The frame that completes the delay adds nothing to
            // animationProgress, and any time beyond the delay is not carried over.
            if (IsDelayCompleted)
            {
                animationProgress += Time.deltaTime;
                if (animationProgress > animationTime)
                {
                    animationProgress = animationTime;
                }
            }
            else
            {
                delayProgress += Time.deltaTime;
            }
        }
        else
        {
            // This runs on the first call after both phases end. UpdateCamera still applies the
            // final rotation during that same call.
            needToRotateAnimation = false;
        }
    }
}
