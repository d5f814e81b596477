using UnityEngine;

/// <summary>
/// A bot's flight by its state. Find: it flies towards the nearest helicopter of the other team and
/// attacks it once within AttackDistance. Attack: it turns to it and fires while facing it (not when
/// its fire is locked), and finds again when the target is out of reach or shot down. Death: shot
/// down, it waits for its respawn and then finds again. Wait: it stays where it is.
/// </summary>
public partial class HelicopterAI
{
    private const float AttackDistance = 500f;

    /// <summary>
    /// Degrees off its nose within which it fires.
    /// </summary>
    private const float FireAngle = 5f;

    private Helicopter target;

    private void Update()
    {
        // A mission's actor (it has no HelicopterInfo) is moved by its mission.
        if (HelicopterInfo == null || (GameContent.Instance != null && GameContent.Instance.IsPaused))
        {
            return;
        }
        if (!IsActive)
        {
            if (BotState != HelicopterBotState.Wait)
            {
                BotState = HelicopterBotState.Death;
            }
            return;
        }

        switch (BotState)
        {
            case HelicopterBotState.Death:
                BotState = HelicopterBotState.Find;
                break;
            case HelicopterBotState.Find:
                target = FindNearestOpponent();
                if (target != null)
                {
                    FlyTowards(target, 1f);
                    if (Vector3.Distance(target.transform.position, transform.position) <= AttackDistance)
                    {
                        BotState = HelicopterBotState.Attack;
                    }
                }
                break;
            case HelicopterBotState.Attack:
                if (target == null || !target.IsActive || !target.Model.Visible
                    || Vector3.Distance(target.transform.position, transform.position) > AttackDistance)
                {
                    BotState = HelicopterBotState.Find;
                    break;
                }
                Model.SetCrossHairPoint(target.transform.position);
                if (FlyTowards(target, 0f) <= FireAngle)
                {
                    FireBulletShot();
                    FireRocketShot();
                }
                break;
        }
    }

    /// <summary>
    /// Turns and climbs towards the target, flying ahead at the speed given; the degrees it is off
    /// the nose.
    /// </summary>
    private float FlyTowards(Helicopter helicopter, float forward)
    {
        var direction = helicopter.transform.position - transform.position;
        var flat = new Vector3(direction.x, 0f, direction.z);
        float angle = Vector3.Angle(transform.forward, flat);
        float side = Vector3.Dot(transform.right, flat) < 0f ? -1f : 1f;
        Fly(forward, 0f, Mathf.Clamp(direction.y / 50f, -1f, 1f), Mathf.Clamp(side * angle / 30f, -1f, 1f));
        return Vector3.Angle(transform.forward, direction);
    }
}
