/*
 * Provides the Uh60 model's constants to HelicopterModelTypeDataBase: combat values, price, gold
 * status with bonuses, a tail rotor axis, names and descriptions. EngineSound is the one
 * non-constant getter; it fetches a clip from the CommonGameObject.Instance singleton.
 * MainRotorAxis is not overridden and comes from the base class. No state is kept, so the getters
 * can be read in any order.
 */
using UnityEngine;

using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;

/// <summary>
/// Second of the two gold models here, with smaller bonuses than Rah66Data.
/// </summary>
public class Uh60Data : HelicopterModelTypeDataBase
{
    /// <summary>
    /// A full load of MaxAutoAimingRocketCount 8 at 85 each sums to 680, the same figures as
    /// Mi28Data.
    /// </summary>
    public override int AutoAimingRocketDamage
    {
        get { return 85; }
    }

    /// <summary>
    /// Vector3.up, (0, 1, 0), puts the tail rotor axis on local Y, as in Rah66Data, rather than the
    /// Vector3.right used by Mi28Data and Mi8Data.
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
        // 3,720,000 silver is second only to Rah66Data's 5,004,000.
        get { return 3720000; }
    }

    public override AudioClip EngineSound
    {
        // Fetches the EngineUh60 clip from CommonGameObject.Instance on each read, so the
        // singleton must be set first.
        get { return CommonGameObject.Instance.EngineUh60; }
    }

    public override HelicopterModelType HelicopterModelType
    {
        get { return HelicopterModelType.Uh60; }
    }

    /// <summary>
    /// Gold model: money and experience bonuses are both 25, where Rah66Data gives 30 and every
    /// non-gold model gives 0.
    /// </summary>
    public override bool IsGold
    {
        get { return true; }
    }

    public override int MoneyBonusInPercentage
    {
        get { return 25; }
    }

    public override int ExperienceBonusInPercentage
    {
        get { return 25; }
    }

    public override int MaxAutoAimingRocketCount
    {
        get { return 8; }
    }

    /// <summary>
    /// 275 bullets at 10 damage each total 2,750.
    /// </summary>
    public override int MaxBulletCount
    {
        get { return 275; }
    }

    public override int MaxHitPoints
    {
        get { return 250; }
    }

    public override int MaxRocketCount
    {
        get { return 55; }
    }

    public override int MaxSpeed
    {
        get { return 270; }
    }

    public override int RocketDamage
    {
        get { return 35; }
    }

    protected override string DescriptionEng
    {
        // Starts with a title line, then paragraphs separated by blank lines from standalone
        // "\r\n" literals.
        get { return "UH-60\r\n"
            + "The UH-60 Black Hawk is a four-bladed, twin-engine, medium-lift utility helicopter manufactured by Sikorsky Aircraft. Sikorsky submitted the S-70 design for the United States Army's Utility Tactical Transport Aircraft System (UTTAS) competition in 1972.\r\n"
            + "\r\n"
            + "The UH-60 features a four-blade main and tail rotors and is powered by two General Electric T700 turboshaft engines.The main rotor is fully articulated and has elastomeric bearings in the rotor head. The tail rotor is canted and features a rigid crossbeam.The helicopter has a long, low profile shape to meet the Army's requirement for transporting aboard a C-130 Hercules, with some disassembly.It can carry 11 troops with equipment, lift 2,600 lb (1,170 kg) of cargo internally or 9,000 lb (4,050 kg) of cargo (for UH-60L/M) externally by sling.\r\n"
            + "\r\n"
            + "The Black Hawk helicopter series can perform a wide array of missions, including the tactical transport of troops, electronic warfare, and aeromedical evacuation. A VIP version known as the VH-60N is used to transport important government officials (e.g., Congress, Executive departments) with the helicopter's call sign of \"Marine One\" when transporting the President of the United States.In air assault operations it can move a squad of 11 combat troops or reposition a 105 mm M102 howitzer with thirty rounds ammunition, and a four-man crew in a single lift.The Black Hawk is equipped with advanced avionics and electronics for increased survivability and capability, such as the Global Positioning System."; }
    }

    protected override string DescriptionRus
    {
        // Laid out with a "Описание:" heading, a blank line, the description, then a "История:"
        // heading and its lines, each ended by \r\n.
        get { return "Описание:\r\n"
+ "\r\n"
+ "Вертолет UH-60 Black Hawk (Sikorsky S-70) – многоцелевой вертолет, предназначался для замены машин Bell UH-1 и должен был перевозить 11 военнослужащих в ночном снаряжении.\r\n"
+ "\r\n"
+ "История:\r\n"
+ "\r\n"
+ "Поступил на вооружение Армии США, заменив вертолёт Bell UH-1.\r\n"
+ "Лётные испытания опытной модификции UH-60 были завершены в 1974 г., в 1976 г. вертолёт выиграл конкурс на поставку в Армию США."; }
    }

    protected override string FullNameEng
    {
        get { return "UH-60 Black Hawk"; }
    }

    protected override string FullNameRus
    {
        // The Russian full name is the designation plus a Russian suffix, while ShortNameRus keeps
        // the Latin designation alone.
        get { return "UH-60 Черный ястреб"; }
    }

    protected override string ShortNameEng
    {
        get { return "UH-60"; }
    }

    protected override string ShortNameRus
    {
        get { return "UH-60"; }
    }
}
