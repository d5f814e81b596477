/*
 * Gives the Uh1 model's constant data to HelicopterModelTypeDataBase: combat values, silver price,
 * gold flag, bonuses, names, descriptions and an engine clip from CommonGameObject.Instance. It
 * leaves both rotor axes to the base class. Its price and most of its combat values are the lowest
 * among the six data classes.
 */
using UnityEngine;

using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;

/// <summary>
/// Inherits MainRotorAxis and BackRotorAxis unchanged from the base class, like Pah2Data.
/// </summary>
public class Uh1Data : HelicopterModelTypeDataBase
{
    /// <summary>
    /// 65 is the lowest auto-aiming rocket damage here, and a full load of 3 sums to 195.
    /// </summary>
    public override int AutoAimingRocketDamage
    {
        get { return 65; }
    }

    public override int BulletDamage
    {
        get { return 5; }
    }

    /// <summary>
    /// 99,000 silver is the lowest price of the six models.
    /// </summary>
    public override int CostInSilver
    {
        get { return 99000; }
    }

    /// <summary>
    /// Needs CommonGameObject.Instance to be set when read, because the EngineUh1 clip is fetched
    /// from it on every access.
    /// </summary>
    public override AudioClip EngineSound
    {
        get { return CommonGameObject.Instance.EngineUh1; }
    }

    public override HelicopterModelType HelicopterModelType
    {
        get { return HelicopterModelType.Uh1; }
    }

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
        get { return 3; }
    }

    /// <summary>
    /// 200 bullets at a BulletDamage of 5 each total 1,000, the smallest such product here.
    /// </summary>
    public override int MaxBulletCount
    {
        get { return 200; }
    }

    public override int MaxHitPoints
    {
        get { return 160; }
    }

    public override int MaxRocketCount
    {
        get { return 35; }
    }

    public override int MaxSpeed
    {
        get { return 220; }
    }

    public override int RocketDamage
    {
        get { return 20; }
    }

    protected override string DescriptionEng
    {
        // Two paragraphs, with a standalone "\r\n" literal adding the empty line between them.
        get { return
            "The Bell UH-1 Iroquois is a military helicopter powered by a single, turboshaft engine, with a two-bladed main rotor and tail rotor. The helicopter was developed by Bell Helicopter to meet the United States Army's requirement for a medical evacuation and utility helicopter in 1952, and first flew on 20 October 1956. Ordered into production in March 1960, the UH-1 was the first turbine-powered helicopter to enter production for the United States military, and more than 16,000 have been produced worldwide.\r\n"
            + "\r\n"
            + "The first combat operation of the UH-1 was in the service of the U.S. Army during the Vietnam War."; }
    }

    protected override string DescriptionRus
    {
        get { return
            "Белл UH-1 «Ирокез» (англ. Bell UH-1 Iroquois) — американский многоцелевой вертолёт фирмы Bell Helicopter Textron, также известный как «Хьюи» (Huey). Одна из самых известных и массовых машин в истории вертолётостроения. Текущий вариант вертолёта, используемый в корпусе морской пехоты США — UH-1Y"; }
    }

    protected override string FullNameEng
    {
        // Only the full names add a suffix. The short names return the designation in both
        // languages.
        get { return "UH-1 Iroquous"; }
    }

    protected override string FullNameRus
    {
        get { return "UH-1 Ирокез"; }
    }

    protected override string ShortNameEng
    {
        get { return "UH-1"; }
    }

    protected override string ShortNameRus
    {
        get { return "UH-1"; }
    }
}
