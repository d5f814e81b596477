using UnityEngine;

/// <summary>
/// A helicopter flown by the game (a mission's enemy or a lesson's bot). HitByGod is damage the
/// mission deals itself; at no health left the helicopter is destroyed, unless IsGod (a teaching
/// bot that cannot be destroyed). Its bot state is set by the mission; it fires when told
/// (HelicopterAI.Fire.cs).
/// </summary>
public partial class HelicopterAI : Helicopter
{
    public float Health { get; set; }

    public bool IsGod { get; set; }

    public HelicopterBotState BotState { get; private set; }

    public void SetBotState(HelicopterBotState botState)
    {
        BotState = botState;
    }

    public void HitByGod(int damage)
    {
        if (IsGod)
        {
            return;
        }

        Health -= damage;
        if (Health <= 0)
            Destroy(gameObject);
    }
}
