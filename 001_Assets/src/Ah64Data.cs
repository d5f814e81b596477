/*
 * Provides the fixed values for one helicopter model by overriding HelicopterModelTypeDataBase:
 * damage per weapon, ammunition limits, hit points, speed, price, reward bonuses, enum identity,
 * and localized names and descriptions. Unlike Ah1WData and As332Data, it also overrides
 * MainRotorAxis and BackRotorAxis with unit vectors. Getters return constants, apart from
 * EngineSound, which reads a clip from the CommonGameObject singleton whenever it is read; no
 * state is kept.
 */
using UnityEngine;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;

/// <summary>
/// Holds no fields; all values come from getters, so instances are interchangeable.
/// </summary>
public class Ah64Data : HelicopterModelTypeDataBase
{
    #region Constructors

    public Ah64Data()
    {
    }

    #endregion

    #region Properties

    public override int AutoAimingRocketDamage
    {
        get
        {
            // Gives 85 per auto-aiming rocket, the highest of the three model classes here (Ah1W
            // gives 75 and As332 gives 65), against 30 for an ordinary rocket.
            return 85;
        }
    }

    public override Vector3 BackRotorAxis
    {
        get
        {
            // Vector3.forward is (0, 0, 1), the local z axis, and is returned for BackRotorAxis;
            // MainRotorAxis below returns Vector3.up, which is (0, 1, 0).
            return Vector3.forward;
        }
    }

    public override int BulletDamage
    {
        get
        {
            return 9;
        }
    }

    public override int CostInSilver
    {
        get
        {
            // Folds to 2436000 at compile time, the largest price of the three model classes here
            // and still within the int range.
            return 2436 * 1000;
        }
    }

    public override AudioClip EngineSound
    {
        get
        {
            // Read from the CommonGameObject instance on every call, so that instance must exist
            // when the sound is requested.
            return CommonGameObject.Instance.EngineAh64;
        }
    }

    public override HelicopterModelType HelicopterModelType
    {
        get
        {
            // Must stay the enum value for this model; HelicopterUtils maps the same value to the
            // heli_apache prefab paths.
            return HelicopterModelType.Ah64;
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
            // Money and experience bonuses are both 20 percent, twice the Ah1W values; each is its
            // own override.
            return 20;
        }
    }

    public override int ExperienceBonusInPercentage
    {
        get
        {
            return 20;
        }
    }

    public override Vector3 MainRotorAxis
    {
        get
        {
            return Vector3.up;
        }
    }

    /// <summary>
    /// Ammunition limits for this model are 7 auto-aiming rockets, 260 bullets and 50 rockets.
    /// </summary>
    public override int MaxAutoAimingRocketCount
    {
        get
        {
            return 7;
        }
    }

    public override int MaxBulletCount
    {
        get
        {
            return 260;
        }
    }

    public override int MaxHitPoints
    {
        get
        {
            // At 250, this is the highest hit point ceiling of the three model classes here; Ah1W
            // has 200 and As332 has 160.
            return 250;
        }
    }

    public override int MaxRocketCount
    {
        get
        {
            return 50;
        }
    }

    public override int MaxSpeed
    {
        get
        {
            return 260;
        }
    }

    public override int RocketDamage
    {
        get
        {
            return 30;
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            // A compile-time constant joined from literals, in which a doubled \r\n separates the
            // two paragraphs.
            const string Description =

                "The Boeing AH-64 Apache is a four-blade, twin-engine attack helicopter with a tailwheel-type landing gear arrangement, and a tandem cockpit for a crew of two. The Apache was developed as Model 77 by Hughes Helicopters for the United States Army's Advanced Attack Helicopter program to replace the AH-1 Cobra. First flown on 30 September 1975, the AH-64 features a nose-mounted sensor suite for target acquisition and night vision systems. The Apache is armed with a 30-millimeter (1.2 in) M230 Chain Gun carried between the main landing gear, under the aircraft's forward fuselage. It has four hardpoints mounted on stub-wing pylons, typically carrying a mixture of AGM-114 Hellfire and Hydra 70 rocket pods. The AH-64 also features double- and triple-redundant aircraft systems to improve survivability for the aircraft and crew in combat, as well as improved crash survivability for the pilots.\r\n\r\n" +
                "The U.S. Army is the primary operator of the AH-64, however it has also become the primary attack helicopter of several nations it has been exported to, including Greece, Japan, Israel, the Netherlands and Singapore; as well as being produced under license in the United Kingdom as the AgustaWestland Apache. U.S. AH-64s have served in conflicts in Panama, Persian Gulf War, Kosovo War, Afghanistan, and Iraq. Israel has made active use of the Apache in its military conflicts in Lebanon and Gaza Strip, while two coalition allies have deployed their AH-64s in Afghanistan and Iraq.";
 
            return Description;
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            // The Russian text gives a different account from the English one, in three paragraphs
            // separated by doubled \r\n; it is also a compile-time constant.
            const string Description =

                "«Боевое крещение» AH-64 состоялось в ходе американского вторжения в Панаму в декабре 1989 года. Полученный боевой опыт был достаточно символическим: в операции приняли участие всего 11 машин. Состоялось несколько успешных пусков ракет AGM-114. Потерь не было, три вертолёта получили лёгкие повреждения.\r\n\r\n" +
                 
                "Более серьёзным испытанием стала операция «Буря в пустыне» в 1991 году. Именно «Апачи» сделали первые выстрелы этой войны, атаковав в ночь на 17 января две иракские радиолокационные станции в районе Багдада, представлявшие угрозу для коалиционной авиации над иракской столицей. Оба радара были уничтожены. В дальнейшем AH-64 приняли участие в ряде пограничных столкновений с иракскими войсками в период воздушной фазы кампании. 24 февраля началось наземное наступление Многонациональных сил; за четыре дня наземной войны AH-64 проявили себя как эффективное противотанковое средство. Также они выполняли непосредственную поддержку войск, иногда взаимодействуя с штурмовиками A-10. Потери оказались очень невысоки для такой масштабной операции — всего три вертолёта (в том числе один потерян от огня противника), причём один из них был потерян в наземном пожаре до начала боевых действий.\r\n\r\n" +
                
                "В ходе военной операции НАТО против Югославии в 1999 году эскадрилья AH-64 была переброшена в Албанию и предназначалась для поддержки возможного сухопутного наступления в Косово. Однако в конце апреля — начале мая два «Апача» были потеряны во время тренировочных полётов над Албанией, экипаж одного из них погиб. В конечном счёте AH-64 не приняли участия в боевых операциях. По утверждениям некоторых неофициальных сербских источников, около десятка «Апачей» были выведены из строя 26 апреля в результате налёта сербской авиации на авиабазу Ринас, однако сам факт проведения этой операции не подтверждается ни командованием НАТО, ни официальными сербскими представителями.";

            return Description;
        }
    }

    protected override string FullNameEng
    {
        get
        {
            // Display names carry a D suffix that the class name and enum value do not have; the
            // short name is identical in both languages.
            return "AH-64D Apache";
        }
    }

    protected override string FullNameRus
    {
        get
        {
            return "AH-64D Апач";
        }
    }

    protected override string ShortNameEng
    {
        get
        {
            return "AH-64D";
        }
    }

    protected override string ShortNameRus
    {
        get
        {
            return "AH-64D";
        }
    }

    #endregion
}
