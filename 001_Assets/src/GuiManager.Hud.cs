using System.Collections.Generic;
using Assets.Scripts.Localization;
using Assets.Scripts.MManager;
using Irrelevant.Assets.Scripts.GUI;
using UnityEngine;

/// <summary>
/// The HUD as drawn: the own helicopter's health and ammunition, the timer, the lives and the
/// rescue count while shown, the lesson's message in the mission's message box, and the latest
/// game messages (a timed one until its time is up). What is hidden is not drawn.
/// </summary>
public partial class GuiManager
{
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

    private static string Label(LocalizationKey key, string value)
    {
        return LocalizationManager.ToLocalizedString(key) + ": " + value;
    }

    private static void DrawLabel(float left, float top, string text)
    {
        GUI.Label(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 200, 25), text);
    }
}
