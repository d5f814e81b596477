/*
 * Overrides HelicopterModelTypeDataBase with constant values for one helicopter model: weapon
 * damage, ammunition limits, hit points, speed, price, reward bonuses, enum identity, and English
 * and Russian names and descriptions. EngineSound alone reaches outside the class, reading a clip
 * from the CommonGameObject singleton on each call. Most of its numbers are the lowest of the
 * three model classes here.
 */
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;

public class As332Data : HelicopterModelTypeDataBase
{
    #region Constructors

    public As332Data()
    {
    }

    #endregion

    #region Properties

    public override int AutoAimingRocketDamage
    {
        get
        {
            return 65;
        }
    }

    public override int BulletDamage
    {
        get
        {
            return 6;
        }
    }

    public override int CostInSilver
    {
        get
        {
            // Folds to 288000 at compile time, under a third of the Ah1W price of 912000.
            return 288 * 1000;
        }
    }

    public override UnityEngine.AudioClip EngineSound
    {
        get
        {
            // Needs the CommonGameObject instance to exist when read; the clip is fetched each
            // time rather than stored.
            return CommonGameObject.Instance.EngineAs332;
        }
    }

    public override HelicopterModelType HelicopterModelType
    {
        get
        {
            return HelicopterModelType.As332;
        }
    }

    public override bool IsGold
    {
        get
        {
            return true;
        }
    }

    public override int MoneyBonusInPercentage
    {
        get
        {
            // Gives 5 percent for both money and experience, half the Ah1W bonus.
            return 5;
        }
    }

    public override int ExperienceBonusInPercentage
    {
        get
        {
            return 5;
        }
    }

    public override int MaxAutoAimingRocketCount
    {
        get
        {
            return 4;
        }
    }

    public override int MaxBulletCount
    {
        get
        {
            // The 230 bullets match Ah1W; each of the other ammunition limits here is below both
            // other models.
            return 230;
        }
    }

    public override int MaxHitPoints
    {
        get
        {
            return 160;
        }
    }

    public override int MaxRocketCount
    {
        get
        {
            return 35;
        }
    }

    public override int MaxSpeed
    {
        get
        {
            return 240;
        }
    }

    public override int RocketDamage
    {
        get
        {
            return 25;
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            // A single-paragraph constant with no line breaks, unlike the Russian text below,
            // which uses \r\n after each line.
            const string Description =

                "The Eurocopter AS332 Super Puma is a four-bladed, twin-engine, medium-size utility helicopter marketed for both civil and military use. Originally designed and built by Aérospatiale, it is an enlarged and re-engined version of the original Aérospatiale Puma. The Super Puma first flew on 13 September 1978.";

            return Description;
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            const string Description =

                "AS 332 Super Puma — многоцелевой вертолёт.\r\n" +
                "Первый полёт состоялся 13 сентября 1978 г., серийное производство было начато в 1980 году.\r\n" +
                "AS.332 \"Super Puma\" выпускался в различных модификациях.";

            return Description;
        }
    }

    protected override string FullNameEng
    {
        get
        {
            return "AS 332 Super Puma";
        }
    }
    
    protected override string FullNameRus
    {
        get
        {
            return "AS 332 Супер Пума";
        }
    }

    protected override string ShortNameEng
    {
        get
        {
            // Short names keep the space used in the full names and are the same in both
            // languages.
            return "AS 332";
        }
    }

    protected override string ShortNameRus
    {
        get
        {
            return "AS 332";
        }
    }

    #endregion
}
