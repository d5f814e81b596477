// HelicopterInfo named bare, as the global files name it, is this class.
global using HelicopterInfo = Assets.Resources.Objects.Helicopters.Scripts.Info.HelicopterInfo;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info {
    using UnityEngine;
    using UnityUtils.Secure;

    /// <summary>
    /// Holds one helicopter's combat state (hit points, energy, ammunition with fractional refill
    /// progress) in Secure wrappers, clamps every change to its maximum, and mirrors changes to
    /// GuiManager and AudioManager only for the helicopter flagged IsMine or IsLocal.
    /// </summary>
    public class HelicopterInfo {
        public const float AutoAimingRocketSpeed = 300;
        public const float BulletSpeed = 2000;
        public const float LowHealthLevel = 11.0f;
        public const float MaxAutoAimingRocketsFrequency = 2;
        public const float MaxBulletsFrequency = 0.05f;
        public const float MaxRocketsFrequency = 0.15f;
        public const float RocketSpeed = 1000;

        public readonly SecureInt32 MaxAutoAimingRocketsCount = new SecureInt32(0);
        public readonly SecureInt32 MaxBulletsCount = new SecureInt32(0);
        public readonly SecureSingle MaxHitPoints = new SecureSingle(0);
        public readonly SecureInt32 MaxRocketsCount = new SecureInt32(0);

        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(0);
        private readonly SecureInt32 autoAimingRockets = new SecureInt32(0);

        private readonly SecureInt32 bulletDamage = new SecureInt32(0);
        private readonly SecureInt32 bullets = new SecureInt32(0);

        private readonly Helicopter helicopter;

        private readonly HelicopterModelType helicopterModelType;
        private readonly SecureSingle hitPoints = new SecureSingle(0);

        private readonly SecureSingle maxEnergy = new SecureSingle(0);
        private readonly SecureInt32 maxSpeed = new SecureInt32(0);

        private readonly SecureInt32 rocketDamage = new SecureInt32(0);

        private readonly SecureInt32 rockets = new SecureInt32(0);
        /// <summary>
        /// Fractional refill progress per weapon; the *Update setters move whole units from these
        /// into the ammunition counts.
        /// </summary>
        private float autoAimingRocketsUpdate;
        private float bulletsUpdate;
        private float energy;
        private float rocketsUpdate;

        public HelicopterInfo(
            Helicopter helicopter,
            HelicopterModelType helicopterModelType,
            int maxHitPoints,
            int maxSpeed,
            int bulletDamage,
            int rocketDamage,
            int autoAimingRocketDamage,
            int maxBulletCount,
            int maxRocketCount,
            int maxAutoAimingRocketCount) {
            this.helicopter = helicopter;
            this.helicopterModelType = helicopterModelType;
            // The maximums are stored before ResetHealthAndWeapon runs because the HitPoints and
            // ammunition setters clamp to them; with a maximum still 0 every refill would clamp to
            // 0.
            this.MaxHitPoints.Value = maxHitPoints;
            this.MaxSpeed = maxSpeed;
            this.BulletDamage = bulletDamage;
            this.RocketDamage = rocketDamage;
            this.AutoAimingRocketDamage = autoAimingRocketDamage;
            this.MaxBulletsCount.Value = maxBulletCount;
            this.MaxRocketsCount.Value = maxRocketCount;
            this.MaxAutoAimingRocketsCount.Value = maxAutoAimingRocketCount;
            var hmtDataBase = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(
                this.helicopterModelType);
            // MaxEnergy must be set before Energy, since the Energy setter clamps to MaxEnergy,
            // which would still be 0 here.
            this.MaxEnergy = hmtDataBase.MaxEnergy;
            this.Energy = this.MaxEnergy;
            this.ResetHealthAndWeapon();
            // The setters only touch the GUI when a value changes, so this pushes every counter
            // once even if nothing changed.
            this.UpdateGui();
        }

        public int AutoAimingRocketDamage {
            get { return this.autoAimingRocketDamage.Value; }
            private set { this.autoAimingRocketDamage.Value = value; }
        }

        public int AutoAimingRockets {
            get { return this.autoAimingRockets.Value; }
            set {
                if (this.AutoAimingRockets != value) {
                    // The unclamped value is compared first; an out-of-range value that clamps to
                    // the current count still passes the check and rewrites the same count.
                    value = Mathf.Clamp(value, 0, this.MaxAutoAimingRocketsCount.Value);
                    if (this.helicopter.IsMine) {
                        GuiManager.Instance.AutoAimingRocketsCount = value;
                    }

                    this.autoAimingRockets.Value = value;
                }
            }
        }

        public float AutoAimingRocketsUpdate {
            get { return this.autoAimingRocketsUpdate; }
            set {
                // At full ammunition the progress is dropped rather than kept, so refilling starts
                // from zero after the next shot.
                if (this.AutoAimingRockets == this.MaxAutoAimingRocketsCount.Value) {
                    this.autoAimingRocketsUpdate = 0;
                } else {
                    this.autoAimingRocketsUpdate = value;
                    // Whole rockets move over only once progress exceeds 1 (strictly). For
                    // example, 2.3 with 1 of 5 rockets adds 2, giving 3, and leaves 0.3.
                    if (this.autoAimingRocketsUpdate > 1) {
                        this.AutoAimingRockets += Mathf.FloorToInt(this.autoAimingRocketsUpdate);
                        this.autoAimingRocketsUpdate -= Mathf.Floor(this.autoAimingRocketsUpdate);
                    }
                }
            }
        }

        public int BulletDamage {
            get { return this.bulletDamage.Value; }
            private set {
                // The check runs on the value already stored, before the new one is written, with
                // a cap of 20.
                CheckForMemoryEditing(this.bulletDamage, 20);
                this.bulletDamage.Value = value;
            }
        }

        public int Bullets {
            get { return this.bullets.Value; }
            set {
                if (this.Bullets != value) {
                    value = Mathf.Clamp(value, 0, this.MaxBulletsCount.Value);
                    if (this.helicopter.IsMine) {
                        GuiManager.Instance.BulletsCount = value;
                    }

                    this.bullets.Value = value;
                }
            }
        }

        public float BulletsUpdate {
            get { return this.bulletsUpdate; }
            set {
                if (this.Bullets == this.MaxBulletsCount.Value) {
                    this.bulletsUpdate = 0;
                } else {
                    this.bulletsUpdate = value;
                    // Bullets are moved in batches: progress must pass 20 first. For example, 20.5
                    // adds 20 bullets, clamped to MaxBulletsCount, and keeps 0.5.
                    if (this.bulletsUpdate > 20) {
                        this.Bullets += Mathf.FloorToInt(this.bulletsUpdate);
                        this.bulletsUpdate -= Mathf.Floor(this.bulletsUpdate);
                    }
                }
            }
        }

        public float Energy {
            get { return this.energy; }
            set { this.energy = Mathf.Clamp(value, 0, this.MaxEnergy); }
        }

        public float HitPoints {
            get {
                float hp = this.hitPoints.Value;
                // Any stored amount under 0.5 reads as 0, so callers never see a sliver of health
                // left.
                return hp < 0.5 ? 0 : hp;
            }
            set {
                CheckForMemoryEditing(this.hitPoints, 400);
                // Changes of 0.1 or less are ignored entirely, including the GUI, sound and
                // respawn handling below.
                if (System.Math.Abs(this.hitPoints.Value - value) > 0.1) {
                    if (value < 0.5) {
                        value = 0;
                    }

                    // Below 0.5 the value was already forced to 0, so the stored value is exactly
                    // 0 whenever the respawn check further down fires.
                    this.hitPoints.Value = Mathf.Clamp(value, 0, this.MaxHitPoints.Value);
                    if (this.helicopter.IsLocal)
                    {
                        if (!this.helicopter.IsAi) {
                            // Adding 0.5 before the int cast rounds to the nearest whole point for
                            // non-negative values.
                            GuiManager.Instance.Health = (int)(this.HitPoints + 0.5);
                            // The low-health threshold is the smaller of a quarter of the maximum
                            // and 50. For example, with a maximum of 100 the threshold is 25, and
                            // 20 hit points give an animation value of 1 - 20/40 = 0.5.
                            if (this.hitPoints.Value < Mathf.Min(this.MaxHitPoints.Value * 0.25f, 50f)) {
                                GuiManager.Instance.HealthAnimation =
                                    1 - (value / (this.MaxHitPoints.Value * 0.4f));
                                if (System.Math.Abs(this.hitPoints.Value) > 0.1)
                                {
                                    // The warning loop plays while some health remains and stops
                                    // at exactly 0.
                                    AudioManager.StartPlayLoop(AudioEvent.LowHealth, 1, true, 1);
                                } else {
                                    AudioManager.StopPlayLoop(AudioEvent.LowHealth);
                                }
                            } else {
                                GuiManager.Instance.HealthAnimation = 0;
                                AudioManager.StopPlayLoop(AudioEvent.LowHealth);
                            }
                        }

                        if (this.hitPoints.Value < 0.5) {
                            // Respawn is queued for every local helicopter, AI or not, once health
                            // reaches 0.
                            this.helicopter.QueueRespawn();
                        }
                    }
                }
            }
        }

        public float MaxEnergy {
            get { return this.maxEnergy.Value; }
            private set { this.maxEnergy.Value = value; }
        }

        public int MaxSpeed {
            get {
                // Every read runs the cap check, so a stored speed above 400 is cut to 200 before
                // it is returned.
                CheckForMemoryEditing(this.maxSpeed, 400);
                return this.maxSpeed.Value;
            }
            private set { this.maxSpeed.Value = value; }
        }

        public float MaxVerticalSpeed {
            // Derived from the checked MaxSpeed. For example, 120 gives 40.
            get { return this.MaxSpeed / 3f; }
        }

        public int RocketDamage {
            get {
                // The cap check runs on every read with a cap of 60; a larger stored value becomes
                // 30.
                CheckForMemoryEditing(this.rocketDamage, 60);
                return this.rocketDamage.Value;
            }
            private set { this.rocketDamage.Value = value; }
        }

        public int Rockets {
            get { return this.rockets.Value; }
            set {
                if (this.Rockets != value) {
                    value = Mathf.Clamp(value, 0, this.MaxRocketsCount.Value);
                    if (this.helicopter.IsMine) {
                        GuiManager.Instance.RocketsCount = value;
                    }

                    this.rockets.Value = value;
                }
            }
        }

        public float RocketsUpdate {
            get { return this.rocketsUpdate; }
            set {
                if (this.Rockets == this.MaxRocketsCount.Value) {
                    this.rocketsUpdate = 0;
                } else {
                    this.rocketsUpdate = value;
                    // Rockets are added once progress passes 5. For example, 5.2 adds 5 rockets
                    // and keeps 0.2.
                    if (this.rocketsUpdate > 5) {
                        this.Rockets += Mathf.FloorToInt(this.rocketsUpdate);
                        this.rocketsUpdate -= Mathf.Floor(this.rocketsUpdate);
                    }
                }
            }
        }

        public void ResetHelicopterInfo() {
            // Refills health, ammunition and energy, then pushes the full GUI state, as the
            // constructor does.
            this.ResetHealthAndWeapon();
            this.UpdateGui();
        }

        public void SetDamage(float damage) {
            if (this.helicopter.IsMine) {
                // For the helicopter flagged IsMine, damage is scaled by the boost factor before
                // it is subtracted; the HitPoints setter then clamps the result and handles GUI,
                // sound and respawn.
                this.HitPoints -= damage * HelicopterBoosts.GetShieldPercentage();
            } else {
                this.HitPoints -= damage;
            }
        }

        public void SetHitPoints(float hp) {
            // Updates for the helicopter flagged IsMine are ignored; only other helicopters take
            // the given hit points directly.
            if (this.helicopter.IsMine) {
            } else {
                this.HitPoints = hp;
            }
        }

        private static void CheckForMemoryEditing(SecureInt32 int32, int maxValue) {
            // A value above the cap is logged and replaced with half the cap (integer division, so
            // 20 becomes 10), and the change is written back into the shared wrapper.
            if (int32.Value > maxValue) {
                Debug.Log(string.Format("ME:{0} Max:{1}",  int32.Value, maxValue));
                int32.Value = maxValue / 2;
            }
        }

        private static void CheckForMemoryEditing(SecureSingle single, int maxValue) {
            if (single.Value > maxValue) {
                // Same rule for floats: the value becomes half the cap without truncation, and
                // nothing is logged.
                single.Value = maxValue / 2f;
            }
        }

        private void ResetHealthAndWeapon() {
            // HitPoints is set first; each setter clamps to its maximum, and the ammunition
            // setters do nothing when the count already equals the maximum.
            this.HitPoints = this.MaxHitPoints.Value;
            this.Bullets = this.MaxBulletsCount.Value;
            this.Rockets = this.MaxRocketsCount.Value;
            this.Energy = this.MaxEnergy;
            this.AutoAimingRockets = this.MaxAutoAimingRocketsCount.Value;
        }

        private void UpdateGui() {
            if (this.helicopter.IsMine) {
                // RoundToInt is used here, while the HitPoints setter rounds by adding 0.5 and
                // truncating; the two can differ at exact halves.
                GuiManager.Instance.Health = Mathf.RoundToInt(
                    this.HitPoints);
                GuiManager.Instance.HealthAnimation = 0;
                GuiManager.Instance.BulletsCount = this.Bullets;
                GuiManager.Instance.RocketsCount = this.Rockets;
                GuiManager.Instance.AutoAimingRocketsCount = this.AutoAimingRockets;
            }
        }
    }
}
