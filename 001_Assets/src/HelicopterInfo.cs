/*
 * Holds the live combat state of one helicopter: hit points, ammunition for three weapon kinds,
 * energy, and speed limits derived from current health. The constructor takes the per-instance
 * maxima from its caller and pulls energy capacity from the model's catalog data. It then fills
 * health and ammunition and pushes them to the GUI. The setters clamp each value to its range and
 * mirror it to GuiManager: ammunition only when IsMine is true, health only for a local helicopter
 * that is not AI. Reaching zero hit points on a local helicopter queues a respawn, and
 * ResetHelicopterInfo refills everything.
 */
using Assets.Plugins.Secure;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;

public class HelicopterInfo
{
    #region Constants

    private const float LowHealthLevel = 11f;

    #endregion

    #region Static and Readonly Fileds

    private readonly Helicopter helicopter;
    private readonly HelicopterModelType helicopterModelType;
    private readonly int maxAutoAimingRocketsCount;
    private readonly int maxBulletsCount;
    private readonly float maxHitPoints;
    private readonly int maxRocketsCount;

    #endregion

    #region Fields

    private int autoAimingRockets;
    private int bullets;
    private float energy;
    private float maxSpeed;
    private int rockets;
    private readonly Secure<float> hitPoints = new Secure<float>(0f);

    public float AutoAimingRocketSpeed = 300f;

    public float BulletSpeed = 2000f;

    public float MaxAutoAimingRocketsFrequency = 2f;

    public float MaxBulletsFrequency = 0.05f;

    public float MaxHeight = 1500f;

    public float MaxRocketsFrequency = 0.15f;

    public float RocketSpeed = 1000f;

    #endregion

    public HelicopterInfo(Helicopter helicopter, HelicopterModelType helicopterModelType, int maxHitPoints, int maxSpeed, int bulletDamage, int rocketDamage, int autoAimingRocketDamage, int maxBulletCount, int maxRocketCount, int maxAutoAimingRocketCount)
    {
        this.helicopter = helicopter;
        this.helicopterModelType = helicopterModelType;
        this.maxHitPoints = maxHitPoints;
        // Stores the raw speed. Reading MaxSpeed returns it scaled by current health, not this
        // number as given.
        this.MaxSpeed = maxSpeed;
        this.BulletDamage = bulletDamage;
        this.RocketDamage = rocketDamage;
        this.AutoAimingRocketDamage = autoAimingRocketDamage;
        this.maxBulletsCount = maxBulletCount;
        this.maxRocketsCount = maxRocketCount;
        this.maxAutoAimingRocketsCount = maxAutoAimingRocketCount;

        HelicopterModelTypeDataBase helicopterModelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(this.helicopterModelType);
        // MaxEnergy must be set before Energy because the Energy setter clamps to MaxEnergy. In
        // the other order, a zero MaxEnergy would clamp the starting energy to 0.
        this.MaxEnergy = helicopterModelTypeData.MaxEnergy;
        this.Energy = this.MaxEnergy;

        // Filling health and ammunition writes the backing fields directly, so the setters' GUI
        // updates do not run. UpdateGui pushes all the values once instead.
        this.ResetHealthAndWeapon();
        this.UpdateGui();
    }

    #region Properties

    public virtual int AutoAimingRocketDamage { get; private set; }

    public int AutoAimingRockets
    {
        get
        {
            return this.autoAimingRockets;
        }
        set
        {
            // The change check compares the raw incoming value before clamping. At a cap of 10,
            // setting 12 passes the check, is clamped back to 10, and the GUI receives 10 again.
            if (this.autoAimingRockets != value)
            {
                this.autoAimingRockets = value;

                if (this.autoAimingRockets < 0)
                {
                    this.autoAimingRockets = 0;
                }

                if (this.autoAimingRockets > this.maxAutoAimingRocketsCount)
                {
                    this.autoAimingRockets = this.maxAutoAimingRocketsCount;
                }

                // Only a helicopter with IsMine true updates the shared HUD counter; any other
                // helicopter keeps its count without touching GuiManager.
                if (this.helicopter.IsMine)
                {
                    GuiManager.Instance.AutoAimingRocketsCount = this.autoAimingRockets;
                }
            }
        }
    }

    public int BulletDamage { get; private set; }

    public int Bullets
    {
        get
        {
            return this.bullets;
        }
        set
        {
            if (this.bullets != value)
            {
                this.bullets = value;

                if (this.bullets < 0)
                {
                    // A negative request, such as 3 bullets minus a burst of 5, is stored as 0.
                    this.bullets = 0;
                }

                if (this.bullets > this.maxBulletsCount)
                {
                    this.bullets = this.maxBulletsCount;
                }

                if (this.helicopter.IsMine)
                {
                    GuiManager.Instance.BulletsCount = this.bullets;
                }
            }
        }
    }

    public float Energy
    {
        get
        {
            return this.energy;
        }
        set
        {
            // Unlike the other setters, this one has no change check and no GUI update. With
            // MaxEnergy 3, setting 4.5 stores 3 and setting -1 stores 0.
            this.energy = Mathf.Clamp(value, 0f, this.MaxEnergy);
        }
    }

    public float HitPoints
    {
        get
        {
            return this.hitPoints.Value;
        }
        set
        {
            if (this.hitPoints.Value != value)
            {
                this.hitPoints.Value = value;

                if (this.hitPoints.Value < 0f)
                {
                    this.hitPoints.Value = 0f;
                }

                if (this.hitPoints.Value > maxHitPoints)
                {
                    this.hitPoints.Value = maxHitPoints;
                }

                // GUI and audio respond only for a local helicopter that is not AI. The respawn
                // below is queued for any local helicopter, AI included.
                if (this.helicopter.IsLocal)
                {
                    if (!this.helicopter.IsAi)
                    {
                        // Displayed health is rounded up, so 0.3 remaining hit points shows as 1
                        // rather than 0.
                        GuiManager.Instance.Health = (int)Mathf.Ceil(this.hitPoints.Value);
                        // The low-health threshold is a quarter of the maximum, capped at 50. With
                        // a maximum of 290 it is min(72.5, 50) = 50; with a maximum of 100 it is
                        // 25.
                        if (this.hitPoints.Value < Mathf.Min(this.maxHitPoints * 0.25f, 50))
                        {
                            // The animation strength grows as health falls: with a maximum of 290
                            // and 29 hit points it is 1 - 29 / 116 = 0.75.
                            GuiManager.Instance.HealthAnimation = 1f - (this.hitPoints.Value / (this.maxHitPoints * 0.4f));
                            // The warning loop plays while health is low but not zero. At zero it
                            // stops, just as it does once health rises above the threshold.
                            if (this.hitPoints.Value != 0f)
                            {
                                AudioManager.StartPlayLoop(AudioEvent.LowHealth, 1f, true);
                            }
                            else
                            {
                                AudioManager.StopPlayLoop(AudioEvent.LowHealth);
                            }
                        }
                        else
                        {
                            GuiManager.Instance.HealthAnimation = 0f;
                            AudioManager.StopPlayLoop(AudioEvent.LowHealth);
                        }
                    }

                    // The test runs after clamping, so damage that overshoots below 0 still
                    // arrives here as exactly 0 and queues the respawn.
                    if (this.hitPoints.Value == 0f)
                    {
                        this.helicopter.QueueRespawn();
                    }
                }
            }
        }
    }

    public float MaxEnergy { get; private set; }

    public float MaxSpeed
    {
        get
        {
            // The factor 1 - 0.2 * 1.06^-(health percent) runs from 0.8 at zero health to just
            // under 1 at full health. With a base of 330, full health gives about 329.8, 50% gives
            // about 326.4, and zero gives 264.
            float speed = this.maxSpeed * (1 - (0.2f * Mathf.Pow(1.06f, -(this.hitPoints.Value * 100f / this.maxHitPoints))));
            // The Xp upgrade bonus raises the result by a fifth, so 329.8 becomes about 395.8.
            if (UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Xp))
            {
                speed *= 1.2f;
            }

            return speed;
        }
        private set
        {
            this.maxSpeed = value;
        }
    }

    public float MaxVerticalSpeed
    {
        get
        {
            // Derived on every read, so vertical speed follows health and the Xp bonus the same
            // way; 329.8 horizontal gives about 109.9 vertical.
            return this.MaxSpeed / 3f;
        }
    }

    public virtual int RocketDamage { get; private set; }

    public int Rockets
    {
        get
        {
            return this.rockets;
        }
        set
        {
            if (this.rockets != value)
            {
                this.rockets = value;

                if (this.rockets < 0)
                {
                    this.rockets = 0;
                }

                if (this.rockets > this.maxRocketsCount)
                {
                    this.rockets = this.maxRocketsCount;
                }

                if (this.helicopter.IsMine)
                {
                    GuiManager.Instance.RocketsCount = this.rockets;
                }
            }
        }
    }

    public float StartWeaponPercentage
    {
        // At reset, each ammunition count is this fraction of its maximum; at 1, a 300-bullet
        // maximum refills to 300.
        get
        {
            return 1f;
        }
    }

    #endregion

    public void ResetHelicopterInfo()
    {
        // Repeats the last two steps of the constructor. Energy is not touched and keeps its
        // current value.
        this.ResetHealthAndWeapon();
        this.UpdateGui();
    }

    private void ResetHealthAndWeapon()
    {
        this.hitPoints.Value = this.maxHitPoints;
        this.bullets = Mathf.RoundToInt(this.maxBulletsCount * this.StartWeaponPercentage);
        this.rockets = Mathf.RoundToInt(this.maxRocketsCount * this.StartWeaponPercentage);
        this.autoAimingRockets = Mathf.RoundToInt(this.maxAutoAimingRocketsCount * this.StartWeaponPercentage);
    }

    private void UpdateGui()
    {
        if (this.helicopter.IsMine)
        {
            // Here health is rounded to the nearest integer while the HitPoints setter rounds up.
            // After a reset, health equals the integer maximum passed to the constructor, so both
            // give the same number.
            GuiManager.Instance.Health = Mathf.RoundToInt(this.hitPoints.Value);
            GuiManager.Instance.HealthAnimation = 0f;
            GuiManager.Instance.BulletsCount = this.bullets;
            GuiManager.Instance.RocketsCount = this.rockets;
            GuiManager.Instance.AutoAimingRocketsCount = this.autoAimingRockets;
        }
    }
}
