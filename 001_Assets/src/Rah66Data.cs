/*
 * Defines the Rah66 model's data as overrides of HelicopterModelTypeDataBase: constant combat
 * values, price, gold status and bonuses, a tail rotor axis, and an engine clip from
 * CommonGameObject.Instance. It is the only class among these six that returns the highest value
 * for every numeric combat property and price, and one of the two marked gold. MainRotorAxis is
 * not overridden, so it comes from the base class.
 */
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;

/// <summary>
/// Declared without an access modifier, so the class is internal to its assembly, unlike the other
/// public data classes here.
/// </summary>
class Rah66Data : HelicopterModelTypeDataBase
{
    /// <summary>
    /// 95 is the highest auto-aiming rocket damage here, and a full load of 9 sums to 855.
    /// </summary>
    public override int AutoAimingRocketDamage
    {
        get { return 95; }
    }

    /// <summary>
    /// Vector3.up, (0, 1, 0), makes the tail rotor axis local Y, the same value Uh60Data uses.
    /// </summary>
    public override Vector3 BackRotorAxis
    {
        get { return Vector3.up; }
    }

    public override int BulletDamage
    {
        get { return 10; }
    }

    public override int CostInSilver
    {
        // 5,004,000 silver is the highest price among the six models.
        get { return 5004000; }
    }

    public override AudioClip EngineSound
    {
        // Each read pulls the EngineRah66 clip from the CommonGameObject.Instance singleton, which
        // must be set before access.
        get { return CommonGameObject.Instance.EngineRah66; }
    }

    public override HelicopterModelType HelicopterModelType
    {
        get { return HelicopterModelType.Rah66; }
    }

    /// <summary>
    /// Gold model: together with this flag, the money and experience bonuses below are both 30, the
    /// largest here.
    /// </summary>
    public override bool IsGold
    {
        get { return true; }
    }

    public override int MoneyBonusInPercentage
    {
        get { return 30; }
    }

    public override int ExperienceBonusInPercentage
    {
        get { return 30; }
    }

    public override int MaxAutoAimingRocketCount
    {
        get { return 9; }
    }

    /// <summary>
    /// 290 bullets at 10 damage each total 2,900.
    /// </summary>
    public override int MaxBulletCount
    {
        get { return 290; }
    }

    public override int MaxHitPoints
    {
        get { return 280; }
    }

    public override int MaxRocketCount
    {
        get { return 60; }
    }

    public override int MaxSpeed
    {
        get { return 280; }
    }

    public override int RocketDamage
    {
        get { return 35; }
    }

    protected override string DescriptionEng
    {
        // A single paragraph with no line breaks.
        get { return 
            "The Boeing/Sikorsky RAH-66 Comanche was an advanced U.S. Army military helicopter intended for the armed reconnaissance role, incorporating stealth technologies. It was also intended to designate targets for the AH-64 Apache. The RAH-66 program was canceled in 2004 before it was fielded."; }
    }

    protected override string DescriptionRus
    {
        // A single paragraph with no \r\n, so it shows as one block if displayed as-is.
        get { return "В 1991 году объединённая команда фирм Boeing и Sikorsky, представившая проект разведывательно-боевого вертолёта RAH-66, была признана победителем конкурса LHX (Light Helicopter Experimental, Вертолёты LHX предназначались для замены боевых вертолётов Bell AH-1, многоцелевых вертолётов Bell UH-1 и разведывательных вертолётов Bell OH-58 и Hughes OH-6. Предполагалось построить в 1990—1994 годах 4000-6000 вертолётов в разведывательном LHX-SCAT и многоцелевом LHX-UTIL вариантах. Общая стоимость разработки вертолётов оценивалась в 2.8 млрд долларов, а стоимость производства 24-36 млрд долларов, что делало программу LHX самой масштабной из всех вертолётных программ). Первый полёт опытного вертолёта RAH-66 «Comanche» состоялся 4 января 1996 года, лётные испытания второго опытного вертолёта планировалось начать в 1998 году, на 2001 год планировались лётные испытания для оценки тактических возможностей вертолётов, предназначенных для войсковых испытаний. Всего предполагалось построить шесть вертолётов для таких испытаний. Начало серийного производства планировалось на 2006 год, предполагалось, что Армии США будет поставлено 1292 вертолёта общей стоимостью более 34 млрд долларов."; }
    }

    protected override string FullNameEng
    {
        get { return "RAH-66 Comanche"; }
    }

    protected override string FullNameRus
    {
        get { return "RAH-66 Команч"; }
    }

    protected override string ShortNameEng
    {
        get { return "RAH-66"; }
    }

    protected override string ShortNameRus
    {
        get { return "RAH-66"; }
    }
}
