/*
 * Describes the Pah2 model for the helicopter data layer. It overrides HelicopterModelTypeDataBase
 * with constant stats, price, flags and texts, plus an engine clip looked up on
 * CommonGameObject.Instance. It overrides neither MainRotorAxis nor BackRotorAxis, so both come
 * from the base class. Nothing is stored, and every getter except EngineSound returns a literal.
 */
using UnityEngine;

using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;

/// <summary>
/// Because no rotor axis property is overridden, a change to the base class's axis values also
/// changes this model.
/// </summary>
public class Pah2Data : HelicopterModelTypeDataBase
{
    /// <summary>
    /// A full load of MaxAutoAimingRocketCount 6 at 80 each sums to 480.
    /// </summary>
    public override int AutoAimingRocketDamage
    {
        get { return 80; }
    }

    public override int BulletDamage
    {
        get { return 8; }
    }

    public override int CostInSilver
    {
        // 1,525,000 silver places this model between Mi8Data's 255,000 and Mi28Data's 2,800,000.
        get { return 1525000; }
    }

    public override AudioClip EngineSound
    {
        // Reads the EnginePah2 clip from the CommonGameObject.Instance singleton on every access,
        // so that instance must exist first.
        get { return CommonGameObject.Instance.EnginePah2; }
    }

    public override HelicopterModelType HelicopterModelType
    {
        get { return HelicopterModelType.Pah2; }
    }

    /// <summary>
    /// Not gold, and both bonus percentages are 0.
    /// </summary>
    public override bool IsGold
    {
        get { return false; }
    }

    public override int MoneyBonusInPercentage
    {
        get { return 0; }
    }

    public override int ExperienceBonusInPercentage
    {
        get { return 0; }
    }

    public override int MaxAutoAimingRocketCount
    {
        get { return 6; }
    }

    public override int MaxBulletCount
    {
        get { return 245; }
    }

    public override int MaxHitPoints
    {
        get { return 200; }
    }

    /// <summary>
    /// 55 rockets, the same as Uh60Data, at 25 damage each total 1,375.
    /// </summary>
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
        get { return 25; }
    }

    /// <summary>
    /// Two paragraphs joined by a single \r\n, with no blank line between them.
    /// </summary>
    protected override string DescriptionEng
    {
        get { return
            "Feature of the new combat helicopter PAH-2 are: the ability to adopt a satisfied combat missions round the clock and in adverse weather conditions, high maneuverability and combat survivability and maintainability, a qualitatively new level of automation control onboard systems and armament, and the widespread use of composite materials.\r\n"
            + "All versions of the helicopter PAH-2 are based on a common basic structure (fuselage, engines, hydraulic, fuel and electrical systems, etc.), as well as the modular design of special equipment. The basis of the basic design scheme put single-rotor helicopter with tail rotor, two gas turbine engines and tricycle landing gear with tail wheel."; }
    }

    /// <summary>
    /// Mirrors DescriptionEng's layout: two paragraphs joined by one \r\n.
    /// </summary>
    protected override string DescriptionRus
    {
        get { return "Особенностью нового боевого вертолета PAH-2 являются: способность выпол-нять боевые задачи круглосуточно и в сложных метеорологических условиях, высокие маневренность, боевая живучесть и эксплуатационная технологичность, качественно новый уровень автоматизации управления бортовыми системами и вооружением, а также широкое применение композиционных материалов.\r\n"
            + "Все варианты вертолета PAH-2 основываются на единой базовой конструкции (фюзеляж, двигатели, гидравлические, топливные и электрические системы и т.д.), а также на модульной конструкции специального оборудования. В основу базовой конструкции положена схема одновинтового вертолета с рулевым винтом, двумя газотурбинными двигателями и трехстоечным шасси с хвостовым колесом."; }
    }

    protected override string FullNameEng
    {
        get { return "PAH-2 Tiger"; }
    }

    protected override string FullNameRus
    {
        // Only the full names differ by language. Both short names are the Latin designation.
        get { return "PAH-2 Тигр"; }
    }

    protected override string ShortNameEng
    {
        get { return "PAH-2"; }
    }

    protected override string ShortNameRus
    {
        get { return "PAH-2"; }
    }
}
