/*
 * Abstract catalog entry for one helicopter model. Subclasses supply base stats, prices, engine
 * sound and texts, and the base class adds shared behaviour on top. The name and description
 * getters pick English or Russian text by the profile language on every read. Cost converts the
 * silver price for gold models, and Product maps the model enum to a store product by name.
 * Overridable defaults cover rotor axes, per-level upgrade values and energy capacity. Instances
 * come from HelicopterModelTypeDataFactory and are read by HelicopterInfo and
 * HelicopterInfoHelper.
 */
using System;
using Assets.Scripts.Utils.Price;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;


public abstract class HelicopterModelTypeDataBase
{
    #region Properties

    public abstract int AutoAimingRocketDamage { get; }

    public abstract int BulletDamage { get; }

    public abstract int CostInSilver { get; }

    public abstract int MoneyBonusInPercentage { get; }

    public abstract int ExperienceBonusInPercentage { get; }

    public virtual Vector3 BackRotorAxis
    {
        get
        {
            return Vector3.up;
        }
    }

    public abstract AudioClip EngineSound { get; }

    public int Cost
    {
        get
        {
            int cost = this.CostInSilver;
            // Gold models report the silver figure divided by 10000 with integer truncation:
            // 6500000 becomes 650 and 15000 becomes 1. Non-gold models return it unchanged.
            return this.IsGold ? cost / 10000 : cost;
        }
    }

    public string Description
    {
        get
        {
            // The language is read on each access, so a change takes effect on the next read. Any
            // language other than English or Russian falls back to English below.
            switch (Profile.ProfileData.Language)
            {
                case Language.English:
                    return this.DescriptionEng;
                case Language.Russian:
                    return this.DescriptionRus;
            }

            return this.DescriptionEng;
        }
    }

    public abstract HelicopterModelType HelicopterModelType { get; }

    public string FullName
    {
        get
        {
            // Same selection as Description, including the English fallback.
            switch (Profile.ProfileData.Language)
            {
                case Language.English:
                    return this.FullNameEng;
                case Language.Russian:
                    return this.FullNameRus;
            }

            return this.FullNameEng;
        }
    }

    public abstract bool IsGold { get; }

    /// <summary>
    /// Overridable default; X2Data returns this same vector, as it does for BackRotorAxis.
    /// </summary>
    public virtual Vector3 MainRotorAxis
    {
        get
        {
            return Vector3.forward;
        }
    }

    public abstract int MaxAutoAimingRocketCount { get; }

    public abstract int MaxBulletCount { get; }

    public abstract int MaxHitPoints { get; }

    public abstract int MaxRocketCount { get; }

    public abstract int MaxSpeed { get; }

    /// <summary>
    /// The store product that sells this model: Helicopter followed by the model's name. A model
    /// the store does not sell has none, and reading it throws.
    /// </summary>
    public virtual Product Product
    {
        get
        {
            return (Product)Enum.Parse(typeof(Product), "Helicopter" + this.HelicopterModelType);
        }
    }

    public string ShortName
    {
        get
        {
            switch (Profile.ProfileData.Language)
            {
                case Language.English:
                    return this.ShortNameEng;
                case Language.Russian:
                    return this.ShortNameRus;
            }

            return this.ShortNameEng;
        }
    }

    /// <summary>
    /// Overridable per-level upgrade values. A model that overrides none of them gets 5, 5, 10 for
    /// auto-aiming rocket damage, hit points and speed; 1, 1, 2 for bullet damage; and 2, 3, 5 for
    /// rocket damage.
    /// </summary>
    public virtual int UpgradeAutoAimingRocketDamageLevel1
    {
        get
        {
            return 5;
        }
    }

    public virtual int UpgradeAutoAimingRocketDamageLevel2
    {
        get
        {
            return 5;
        }
    }

    public virtual int UpgradeAutoAimingRocketDamageLevel3
    {
        get
        {
            return 10;
        }
    }

    public virtual int UpgradeBulletDamageLevel1
    {
        get
        {
            return 1;
        }
    }

    public virtual int UpgradeBulletDamageLevel2
    {
        get
        {
            return 1;
        }
    }

    public virtual int UpgradeBulletDamageLevel3
    {
        get
        {
            return 2;
        }
    }

    public virtual int UpgradeHitPointsLevel1
    {
        get
        {
            return 5;
        }
    }

    public virtual int UpgradeHitPointsLevel2
    {
        get
        {
            return 5;
        }
    }

    public virtual int UpgradeHitPointsLevel3
    {
        get
        {
            return 10;
        }
    }

    public virtual int UpgradeRocketDamageLevel1
    {
        get
        {
            return 2;
        }
    }

    public virtual int UpgradeRocketDamageLevel2
    {
        get
        {
            return 3;
        }
    }

    public virtual int UpgradeRocketDamageLevel3
    {
        get
        {
            return 5;
        }
    }

    public virtual int UpgradeSpeedLevel1
    {
        get
        {
            return 5;
        }
    }

    public virtual int UpgradeSpeedLevel2
    {
        get
        {
            return 5;
        }
    }

    public virtual int UpgradeSpeedLevel3
    {
        get
        {
            return 10;
        }
    }

    #endregion

    #region Virtual or abstract properties

    public abstract int RocketDamage { get; }

    protected abstract string DescriptionEng
    {
        get;
    }

    protected abstract string DescriptionRus
    {
        get;
    }

    protected abstract string FullNameEng
    {
        get;
    }

    protected abstract string FullNameRus
    {
        get;
    }

    protected abstract string ShortNameEng
    {
        get;
    }

    protected abstract string ShortNameRus
    {
        get;
    }

    /// <summary>
    /// HelicopterInfo copies this into its MaxEnergy and starts at full energy. Unless a model
    /// overrides it, Energy stays within 0..3.
    /// </summary>
    public virtual float MaxEnergy
    {
        get
        {
            return 3f;
        }
    }

    #endregion
}
