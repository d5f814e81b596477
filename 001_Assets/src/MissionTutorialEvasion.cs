/*
 * Runs an evasion lesson against an invulnerable enemy helicopter whose own fire axes are locked,
 * so it shoots only when this class tells it to. The lesson steps through the stages held in
 * _state, and each stage counts down on a shared timer before firing bullets, plain rockets or a
 * homing rocket at the player. Hit events on the player's helicopter mark the bullet or rocket
 * stage as failed, or send the lesson back to the homing-rocket stage. A stage that ends without a
 * mark advances; a failed one restarts its countdown. The last stage stops the bot, hides the
 * timer and raises the state-ended event.
 */
using System;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.GUI;
using UnityEngine;
using ProjectileType = Irrelevant.Assets.Scripts.World.Projectile.ProjectileType;

public class MissionTutorialEvasion : MissionStateBase
{
    /// <summary>
    /// Countdown lengths in seconds for the bullet, rocket and homing-rocket stages. The rocket
    /// value also times stage 3.
    /// </summary>
    readonly float _bTimeOut = 15.0f;
    readonly float _rTimeOut = 15.0f;
    readonly float _aTimeOut = 30.0f;

    /// <summary>
    /// How long a bullet or rocket volley lasts after its countdown, followed by the minimum gap
    /// between shots within a volley.
    /// </summary>
    readonly float _bFireTime = 2.8f;
    readonly float _rFireTime = 2.0f;

    readonly float _bFireTimeDelay = 0.1f;
    readonly float _rFireTimeDelay = 0.4f;

    private HelicopterAI _bot;
    /// <summary>
    /// Stage values: 0 bullets, 1 rockets, 2 homing rocket, 3 final wait, 4 finish.
    /// </summary>
    private int _state = 0;
    private float _aTimer;
    private float _delayTimer;
    /// <summary>
    /// Set by a matching hit during stage 0 or 1. Cleared when that stage restarts.
    /// </summary>
    private bool _bFail;

    private bool _isCurrentMission;

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        _state = 0;

        GuiManager.Instance.ShowLearningMessage(LearningMessageType.EvasionBullet);
        GuiManager.Instance.ShowTimer(true);

        InitEnemyHelicopter();

        _isCurrentMission = true;

        PlayerFactory.GetMineHelicopter().HelicopterHit += MineHelicopterHit;

        Debug.Log("MissionTutorialEvasion");
    }

    private void InitEnemyHelicopter()
    {
        _bot = LoadBot(HelicopterModelType.Rah66, new Vector3(-340, 150, -500), Team.Team2);
        _bot.SetBotState(HelicopterBotState.Find);

        _bot.Transform.LookAt(PlayerFactory.GetMineHelicopter().Transform);

        _bot.ControlAxis.LockAxis(HelicopterControlAxis.AxisLock.FireBulletAxis);
        _bot.ControlAxis.LockAxis(HelicopterControlAxis.AxisLock.FireRocketAxis);

        _bot.IsGod = true;
    }

    private void MineHelicopterHit(object sender, HitEventArgs e)
    {
        if (e.ProjectileType == ProjectileType.Bullet)
        {
            if (_state == 0)
            {
                _bFail = true;
                GuiManager.Instance.ShowLearningMessage(LearningMessageType.EvasionTryAgain);
            }
        }

        if (e.ProjectileType == ProjectileType.Rocket)
        {
            if (_state == 1)
            {
                _bFail = true;
                GuiManager.Instance.ShowLearningMessage(LearningMessageType.EvasionTryAgain);
            }
        }

        // Reads as (homing-rocket hit in stage 2) or (any hit in stage 3), so in stage 3 even a
        // bullet hit returns the lesson to stage 2. _aTimer is not reset here.
        if ((e.ProjectileType == ProjectileType.RocketWithAutoAiming && _state == 2) || _state == 3)
        {
            _state = 2;
            GuiManager.Instance.ShowLearningMessage(LearningMessageType.EvasionAutoRocket);
        }

    }

    public override void OnUpdate()
    {
        if (!_isCurrentMission)
        {
            return;
        }

        // "N" passes to the next training stage, as the lesson's text tells.
        if (Input.GetKeyDown(KeyCode.N))
        {
            // The stage 4 branch below runs in this same frame, so the skip takes effect at once.
            _state = 4;
        }

        _bot.Model.SetCrossHairPoint(PlayerFactory.GetMineHelicopter().Transform.position);

        // Time spent in the current stage. Stages 0 to 2 reset it when a round ends.
        _aTimer += Time.deltaTime;

        if (_state == 0)
        {
            // The shown value goes negative once the countdown is over. For example, at _aTimer
            // 16.5 it shows (int)(-1.5) = -1.
            GuiManager.Instance.SetTimer((int)(_bTimeOut - _aTimer));

            if (_aTimer > _bTimeOut)
            {
                // Fire window: while _aTimer is between 15 and 17.8 s, a bullet is fired each time
                // _delayTimer passes 0.1 s.
                if ((_aTimer - _bTimeOut) < _bFireTime)
                {
                    if (_delayTimer > _bFireTimeDelay)
                    {
                        _bot.FireBullet();
                        _delayTimer = 0;
                    }

                    _delayTimer += Time.deltaTime;
                }
                else
                {
                    // After the window, a round with no bullet hit moves on to rockets. A hit
                    // restarts the bullet countdown.
                    if (!_bFail)
                    {
                        _aTimer = 0f;
                        _state++;

                        GuiManager.Instance.ShowLearningMessage(LearningMessageType.EvasionRocket);
                    }
                    else
                    {
                        _aTimer = 0f;
                        _bFail = false;
                    }
                }
            }
        }
        else if (_state == 1)
        {
            GuiManager.Instance.SetTimer((int)(_rTimeOut - _aTimer));

            if (_aTimer > _rTimeOut)
            {
                // Rockets fire while _aTimer is between 15 and 17 s, with more than 0.4 s between
                // shots.
                if ((_aTimer - _rTimeOut) < _rFireTime)
                {
                    if (_delayTimer > _rFireTimeDelay)
                    {
                        _bot.FireRocket();
                        _delayTimer = 0;
                    }

                    _delayTimer += Time.deltaTime;
                }
                else
                {
                    // Same outcome rule as the bullet stage: no rocket hit advances to the homing
                    // stage.
                    if (!_bFail)
                    {
                        _aTimer = 0f;
                        _state++;

                        GuiManager.Instance.ShowLearningMessage(LearningMessageType.EvasionAutoRocket);
                    }
                    else
                    {
                        _aTimer = 0f;
                        _bFail = false;
                    }
                }
            }
        }
        else if (_state == 2)
        {
            GuiManager.Instance.SetTimer((int)(_aTimeOut - _aTimer));

            // Trace: once _aTimer passes 30, one homing rocket is fired. Because _aTimer - 15 is
            // then above 15, the comparison with 2.8 fails, so the same frame resets the clock and
            // enters stage 3. Each pass through stage 2 therefore fires exactly one rocket.
            if (_aTimer > _aTimeOut)
            {
                _bot.FireAutoAimingRocket(PlayerFactory.GetMineHelicopter());

                if ((_aTimer - _bTimeOut) < _bFireTime)
                {
                    _bot.FireAutoAimingRocket(PlayerFactory.GetMineHelicopter());
                }
                else
                {
                    _aTimer = 0f;
                    _state++;

                    GuiManager.Instance.ShowLearningMessage(LearningMessageType.EvasionAutoRocket2);
                }
            }
        }
        else if (_state == 3)
        {
            GuiManager.Instance.SetTimer((int)(_rTimeOut - _aTimer));

            // Stage 3 waits 15 s. When that time runs out, projectiles still in flight are removed
            // and the next frame finishes the lesson.
            if ((_rTimeOut - _aTimer) < 0)
            {
                ProjectileFactory.RemoveProjectiles();
                _state++;
            }
        }
        else if (_state == 4)
        {
            // Clearing the flag first makes every later OnUpdate return early, so the ended event
            // is raised only once from here.
            _isCurrentMission = false;
            _bot.SetBotState(HelicopterBotState.Wait);
            GuiManager.Instance.ShowTimer(false);

            OnMissionStateEnded(new EventArgs());
        }
    }
}
