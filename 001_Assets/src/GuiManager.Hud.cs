using System.Collections.Generic;
using Assets.Scripts.Localization;
using Assets.Scripts.MManager;
using Assets.Scripts.World.Players;
using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The HUD as drawn: the own helicopter's health and ammunition and its radar, the enemies in
/// sight named where they are on screen, the timer, the lives and the rescue count while shown,
/// the round's rating table, the mission objects' health, the parking sensor, the lesson's message
/// in the mission's message box, and the latest game messages (a timed one until its time is up).
/// What is hidden is not drawn.
/// </summary>
public partial class GuiManager
{
    /// <summary>
    /// The radar's square on the HUD, and the metres from the own helicopter to its rim: a mark
    /// farther off stays on the rim, in its direction.
    /// </summary>
    private const float RadarLeft = 830;

    private const float RadarTop = 510;

    private const float RadarSize = 120;

    private const float RadarRange = 1000;

    /// <summary>
    /// How many of the latest messages are drawn.
    /// </summary>
    private const int MessagesShown = 5;

    /// <summary>
    /// The texts of the lesson messages, as the keyboard names the controls.
    /// </summary>
    private static readonly Dictionary<LearningMessageType, LocalizationKey[]> LearningTexts = new Dictionary<LearningMessageType, LocalizationKey[]>
    {
        { LearningMessageType.Moving, new[] { LocalizationKey.LearningKeyboardMoving } },
        { LearningMessageType.Altitude, new[] { LocalizationKey.LearningKeyboardAltitude } },
        { LearningMessageType.Bullets, new[] { LocalizationKey.LearningBullets } },
        { LearningMessageType.Missiles, new[] { LocalizationKey.LearningMissiles } },
        { LearningMessageType.FireButton, new[] { LocalizationKey.LearningFireButton } },
        { LearningMessageType.FreeFlight, new[] { LocalizationKey.TutorialKeyboardFreeFlight } },
        { LearningMessageType.BulletEnemy, new[] { LocalizationKey.LearningBulletEnemy } },
        { LearningMessageType.MissileEnemy, new[] { LocalizationKey.LearningMissileEnemy } },
        { LearningMessageType.AutoAimEnemy, new[] { LocalizationKey.LearningAutoAimEnemy } },
        { LearningMessageType.Health, new[] { LocalizationKey.LearningHealth } },
        { LearningMessageType.Calibrate, new[] { LocalizationKey.TutorialCalibate } },
        { LearningMessageType.TutorialStrafe, new[] { LocalizationKey.TutorialKeyboardStrafeLeft, LocalizationKey.TutorialKeyboardStrafeRight } },
        { LearningMessageType.EvasionTryAgain, new[] { LocalizationKey.TutorialEvasionTryAgain } },
        { LearningMessageType.EvasionAutoRocket, new[] { LocalizationKey.TutorialEvasionAutoRocketPC2 } },
        { LearningMessageType.EvasionAutoRocket2, new[] { LocalizationKey.TutorialEvasionAutoRocketPC3 } }
    };

    /// <summary>
    /// When each timed message (by its index in Messages) is hidden.
    /// </summary>
    private readonly Dictionary<int, float> messageHideTimes = new Dictionary<int, float>();

    /// <summary>
    /// The text of the lesson message shown, empty for a message with no text (its box alone), null
    /// while none is shown.
    /// </summary>
    public string LearningMessageText
    {
        get
        {
            if (LearningMessage == null || LearningMessage == LearningMessageType.Empty)
            {
                return null;
            }

            LocalizationKey[] keys;
            if (!LearningTexts.TryGetValue(LearningMessage.Value, out keys))
            {
                return string.Empty;
            }

            var lines = new List<string>();
            foreach (LocalizationKey key in keys)
            {
                lines.Add(LocalizationManager.ToLocalizedString(key).Trim());
            }

            return string.Join("\n", lines.ToArray());
        }
    }

    private void OnGUI()
    {
        if (Helicopter.MineHelicopter != null)
        {
            DrawLabel(10, 10, Label(LocalizationKey.Strength, Health.ToString()));
            DrawLabel(10, 40, Label(LocalizationKey.Bullet, BulletsCount.ToString()));
            DrawLabel(10, 70, Label(LocalizationKey.Rocket, RocketsCount.ToString()));
            DrawLabel(10, 100, Label(LocalizationKey.AutoLock, AutoAimingRocketsCount.ToString()));
            DrawRadar(Helicopter.MineHelicopter.transform);
        }

        foreach (Helicopter helicopter in EnemyIndicators)
        {
            Vector3 point = Camera.main.WorldToScreenPoint(helicopter.transform.position);
            GUI.Label(new Rect(point.x, Screen.height - point.y, 200, 25), helicopter.UserName);
        }

        if (IsTimerShown)
        {
            DrawLabel(430, 10, Label(LocalizationKey.Time, Timer.ToString()));
        }

        if (IsLivesShown && LivesText != null)
        {
            DrawLabel(750, 10, LivesText);
        }

        if (SaveStatistics != null)
        {
            DrawLabel(750, 40, Label(LocalizationKey.Saved, SaveStatistics));
        }

        if (RatingTable.Count > 0)
        {
            GUI.Box(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 750, 70, 200, 25 * RatingTable.Count), string.Empty);
            for (int i = 0; i < RatingTable.Count; i++)
            {
                RatingRecord record = RatingTable[i].Value;
                DrawLabel(750, 70 + 25 * i, string.Format("{0}. {1}: {2:0.##}, {3}, {4}", i + 1, PlayerFactory.GetLastUserName(RatingTable[i].Key), record.Rating,
                    Label(LocalizationKey.Frags, record.HitCount.ToString()), Label(LocalizationKey.Deaths, record.DeathCount.ToString())));
            }
        }

        int healthLine = 0;
        foreach (string health in MissionObjectHealths.Values)
        {
            DrawLabel(430, 40 + 25 * healthLine++, health);
        }

        if (IsParktronicShown)
        {
            GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 430, 540, 100, 50), (Texture2D)Resources.Load(GuiMenuTexture.TextureParctronicPic, typeof(Texture2D)));
            GUI.Box(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 430, 590, 100 * ParktronicDistance, 10), string.Empty);
        }

        string learningText = LearningMessageText;
        if (learningText != null)
        {
            var box = new Rect(MViewer.MessageLeft, MViewer.MessageTop, MViewer.MessageWidth, MViewer.MessageHeight);
            GUI.DrawTexture(box, (Texture2D)Resources.Load("Textures/learningBox", typeof(Texture2D)));
            GUI.Label(box, learningText);
        }

        int line = 0;
        for (int i = Messages.Count - 1; i >= 0 && line < MessagesShown; i--)
        {
            float hideTime;
            if (!messageHideTimes.TryGetValue(i, out hideTime) || Time.time < hideTime)
            {
                DrawLabel(10, 600 - 25 * line++, Messages[i]);
            }
        }
    }

    /// <summary>
    /// The radar around the own helicopter, ahead up: a mark for each other helicopter and each of
    /// the mission's units on the field.
    /// </summary>
    private void DrawRadar(Transform own)
    {
        GUI.Box(RectHelper.CreateScaledRect(ScaleType.ScalePosition, RadarLeft, RadarTop, RadarSize, RadarSize), string.Empty);
        foreach (Helicopter helicopter in RadarHelicopters)
        {
            DrawRadarMark(own, helicopter.transform.position);
        }

        foreach (MActor actor in RadarActors)
        {
            if (actor._gameobject != null)
            {
                DrawRadarMark(own, actor._gameobject.transform.position);
            }
        }
    }

    private static void DrawRadarMark(Transform own, Vector3 position)
    {
        Vector3 local = own.InverseTransformPoint(position);
        var mark = new Vector3(local.x, 0, local.z);
        if (mark.magnitude > RadarRange)
        {
            mark = mark.normalized * RadarRange;
        }

        float scale = RadarSize / 2 / RadarRange;
        GUI.Box(RectHelper.CreateScaledRect(ScaleType.ScalePosition, RadarLeft + RadarSize / 2 + mark.x * scale - 3, RadarTop + RadarSize / 2 - mark.z * scale - 3, 6, 6), string.Empty);
    }

    private static string Label(LocalizationKey key, string value)
    {
        return LocalizationManager.ToLocalizedString(key) + ": " + value;
    }

    private static void DrawLabel(float left, float top, string text)
    {
        GUI.Label(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 200, 25), text);
    }
}
