using Assets.Scripts.Utils.Network;
using UnityEngine;

/// <summary>
/// The player's controls of his own helicopter, as the help lists them. Keyboard: arrows ahead,
/// back and the turn; W / S up and down; A / D aside; Space the chain gun; E / R a missile; F a
/// guided missile; X the flares. Phone: the device's tilt (from its calibration) flies ahead, back
/// and turns, the on-screen stick up, down and aside. Pad: its sticks and XboxJoystickHelper's fire
/// buttons.
/// </summary>
public class HelicopterPlayerControl : MonoBehaviour
{
    private Helicopter helicopter;

    private Joystick joystick;

    private void Start()
    {
        helicopter = GetComponent<Helicopter>();
        if (Version.IsMobileOs)
        {
            joystick = new GameObject("Joystick").AddComponent<Joystick>();
            if (!CommonGameObject.Instance.IsCalibrated)
            {
                Player.Settings.Calibration = Input.acceleration;
                CommonGameObject.Instance.IsCalibrated = true;
            }
        }
    }

    private void OnDestroy()
    {
        if (joystick != null)
        {
            Destroy(joystick.gameObject);
        }
    }

    private void Update()
    {
        if (helicopter == null || !helicopter.IsMine || (GameContent.Instance != null && GameContent.Instance.IsPaused))
        {
            return;
        }

        bool pad = XboxJoystickHelper.UseJoyStick || JoystickGameController.IsHasKnowPads;
        float forward = Axis(KeyCode.UpArrow, KeyCode.DownArrow);
        float turn = Axis(KeyCode.RightArrow, KeyCode.LeftArrow);
        float vertical = Axis(KeyCode.W, KeyCode.S);
        float strafe = Axis(KeyCode.D, KeyCode.A);
        if (joystick != null)
        {
            Vector3 tilt = Input.acceleration - Player.Settings.Calibration;
            forward += -tilt.y * Player.Settings.AccelerometerVerticalSensitivity;
            turn += tilt.x * Player.Settings.AccelerometerHorizontalSensitivity;
            vertical += joystick.position.y;
            strafe += joystick.position.x;
        }
        if (pad)
        {
            forward += Input.GetAxis("Vertical");
            turn += Input.GetAxis("Horizontal");
            vertical += Input.GetAxis("UpDown");
            strafe += Input.GetAxis("LeftRight");
        }
        helicopter.Fly(forward, strafe, vertical, turn);

        helicopter.IsFireBullet = Input.GetKey(KeyCode.Space) || (pad && XboxJoystickHelper.Fire);
        helicopter.IsFireRocket = Input.GetKey(KeyCode.E) || Input.GetKey(KeyCode.R) || (pad && XboxJoystickHelper.FireLeft);
        if (helicopter.IsFireBullet)
        {
            helicopter.FireBulletShot();
        }
        if (helicopter.IsFireRocket)
        {
            helicopter.FireRocketShot();
        }
        if (Input.GetKey(KeyCode.F) || (pad && XboxJoystickHelper.FireRight))
        {
            helicopter.FireAutoAimingRocketShot();
        }
        if (Input.GetKeyDown(KeyCode.X))
        {
            PhotonRpcFunctions.InstantiateIrcm(helicopter.UserId, transform.position, transform.up, transform.forward,
                                               forward * helicopter.HelicopterInfo.MaxSpeed * Helicopter.KilometresPerHour);
        }
    }

    private static float Axis(KeyCode positive, KeyCode negative)
    {
        return (Input.GetKey(positive) ? 1f : 0f) - (Input.GetKey(negative) ? 1f : 0f);
    }
}
