/*
 * Supplies the fixed combat stats, price, rotor axes, engine clip and English and Russian texts
 * for the Mi28 model by overriding HelicopterModelTypeDataBase. Every getter returns a constant
 * except EngineSound, which reads a clip off the CommonGameObject.Instance singleton. The class
 * holds no fields, so repeated reads give the same value and instances are interchangeable. The
 * public overrides expose numbers and vectors. The protected string overrides can only be reached
 * from HelicopterModelTypeDataBase and its subclasses.
 */
using UnityEngine;

using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;

/// <summary>
/// Overrides both rotor axes. Pah2Data and Uh1Data override neither axis, and Rah66Data and
/// Uh60Data override only BackRotorAxis.
/// </summary>
public class Mi28Data : HelicopterModelTypeDataBase
{
    /// <summary>
    /// With MaxAutoAimingRocketCount at 8, a full load at 85 each sums to 8 × 85 = 680. This value
    /// is tied with Uh60Data's for the second highest after Rah66Data's 95.
    /// </summary>
    public override int AutoAimingRocketDamage
    {
        get { return 85; }
    }

    /// <summary>
    /// Vector3.right is (1, 0, 0), so the tail rotor axis is local X. Mi8Data uses the same value,
    /// while Rah66Data and Uh60Data return Vector3.up instead.
    /// </summary>
    public override Vector3 BackRotorAxis
    {
        get { return Vector3.right; }
    }

    public override int BulletDamage
    {
        get { return 10; }
    }

    /// <summary>
    /// The price of 2,800,000 is in silver. IsGold is false, and the zero bonuses further down go
    /// with that.
    /// </summary>
    public override int CostInSilver
    {
        get { return 2800000; }
    }

    /// <summary>
    /// This is not a constant. Each read fetches the EngineMi24 clip from the
    /// CommonGameObject.Instance singleton, so that instance must exist when the getter runs, or
    /// the member access on null throws.
    /// </summary>
    public override AudioClip EngineSound
    {
        get { return CommonGameObject.Instance.EngineMi24; }
    }

    /// <summary>
    /// Ties this data object to the Mi28 member of the HelicopterModelType enum.
    /// </summary>
    public override HelicopterModelType HelicopterModelType
    {
        get { return HelicopterModelType.Mi28; }
    }

    /// <summary>
    /// Among these six data classes, only the two that return true, Rah66Data and Uh60Data, have
    /// nonzero money and experience bonuses.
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

    /// <summary>
    /// Vector3.forward is (0, 0, 1), so the main rotor axis here is local Z. Mi8Data returns
    /// Vector3.up, (0, 1, 0), for the same property.
    /// </summary>
    public override Vector3 MainRotorAxis
    {
        get { return Vector3.forward; }
    }

    public override int MaxAutoAimingRocketCount
    {
        get { return 8; }
    }

    /// <summary>
    /// 260 bullets at a BulletDamage of 10 each total 2,600.
    /// </summary>
    public override int MaxBulletCount
    {
        get { return 260; }
    }

    public override int MaxHitPoints
    {
        get { return 240; }
    }

    /// <summary>
    /// 50 rockets at a RocketDamage of 35 each total 1,750.
    /// </summary>
    public override int MaxRocketCount
    {
        get { return 50; }
    }

    public override int MaxSpeed
    {
        get { return 270; }
    }

    public override int RocketDamage
    {
        get { return 35; }
    }

    /// <summary>
    /// Built from concatenated literals. Each \r\n pair ends a line, and a standalone "\r\n"
    /// literal adds an empty line between paragraphs, so the text keeps its layout if it is
    /// displayed as-is.
    /// </summary>
    protected override string DescriptionEng
    {
        get {
            return
                "Design work began on the Mi-28 began under Marat Tishchenko in 1980. In 1981, a design and a mock-up were accepted. The prototype (no. 012) was first flown on 10 November 1982.[3] The second prototype (no. 022) was completed in 1983. In 1984, the Mi-28 completed the first stage of state trials, but in October 1984 the Soviet Air Force chose the more advanced Kamov Ka-50 as the new anti-tank helicopter. The Mi-28 development was continued, but given lower priority. In December 1987 Mi-28 production in Rosvertol in Rostov on Don was approved.\r\n"
                + "A Mil Mi-28N on display\r\n"
                + "\r\n"
                + "In January 1988 the first Mi-28A prototype (no. 032) flew. It was fitted with more powerful engines and an \"X\" type tail rotor instead of the three-blade version. The Mi-28A debuted at the Paris Air Show in June 1989. In 1991 the second Mi-28A (no. 042) was completed. The Mi-28A program was cancelled in 1993 because it was deemed uncompetitive with the Ka-50, and in particular, it was not all-weather capable.\r\n"
                + "Mil Mi-28 nose sensors\r\n"
                + "\r\n"
                + "Then the Mi-28N, was unveiled in 1995, the N designation meaning \"night\". The prototype (no. 014) first flew on 14 November 1996. The most significant feature is a radar in a round cover above the main rotor, similar to that of the American AH-64D Longbow Apache. Mi-28N also has improved Tor vision and an aiming device under the nose, including a TV camera and FLIR. Due to funding problems, development was interrupted. A second prototype with an improved rotor design was unveiled in March 2004 at Rosvertol.\r\n"
                + "\r\n"
                + "Changes in the military situation after the Cold War made specialized anti-tank helicopters, like Ka-50, less useful. On the other hand, its all-weather, two-seat variant Ka-52 had worse performance due to increased weight. The advantages of the Mi-28N, like all-weather action ability, lower cost, and similarity to the Mi-24, have become important. In 2003, the head of Russian Air Forces stated that the Mi-28N will become the standard Russian attack helicopter.\r\n"
                + "Mil Mi-28 gun mounting\r\n"
                + "\r\n"
                + "The first serial Mi-28N was delivered to the Army in 2006. By 2015 a total of 67 Mi-28Ns is planned to be purchased, when the Mi-24 is to be completely replaced.";
        }
    }

    /// <summary>
    /// Russian text in three paragraphs. Each paragraph ends with \r\n, and a standalone "\r\n"
    /// literal puts a blank line between paragraphs, as in DescriptionEng.
    /// </summary>
    protected override string DescriptionRus
    {
        get { return
            "Постройку третьего летного экземпляра Ми-28, в конструкции которого были учтены все замечания заказчика и измененения, вносимые в опытно-экспериментальные образцы по мере их доводки, опытное производство МВЗ им. М.Л. Миля начало в 1985 г. Модернизированный вертолет получил в 1987 г. название Ми-28А. Он отличался от первых опытно-экспериментальных образцов модернизированными высотными двигателями ТВ3-117ВМА мощностью 2225 л.с. каждый, улучшенным приборным оборудованием, измененной конструкцией эжекторных выхлопных устройств и модифицированным главным редуктором. На концах крыльев появились контейнеры с кассетами инфракрасных и радиолокационных пассивных помех (на первых двух Ми-28 не устанавливались).\r\n"
            + "\r\n"
            + "Испытания модернизированного Ми-28А начались в январе 1988 г. Они прошли благополучно, и в следующем году вертолет впервые был продемонстрирован на авиасалоне Ле-Бурже в Париже и на выставке в Ред-Хилл под Лондоном, где пользовался огромным успехом у посетителей. В том же году первый опытно-экспериментальный вертолет Ми-28 впервые был официально представлен и у себя на родине во время авиационного праздника в Тушино. В январе 1991 г. к программе испытаний присоединился второй Ми-28А, собранный опытным производством МВЗ. В сентябре 1993 г. в ходе общевойсковых учений под Гороховцом вертолеты блестяще продемонстрировали свои летные качества и боевое превосходство над конкурентами. Целесообразность выбора двухместной компоновки стала очевидной для всех.\r\n"
            + "\r\n"
            + "Вертолет Ми-28А получил высокую оценку как отечественных, так и зарубежных специалистов. Он полностью соответствовал своему назначению и превосходил по многим показателям все вертолеты аналогичного класса. Пилотажные и маневренные характеристики гарантировали высокую степень выживаемости в воздушном бою. За исключением своего \"младшего брата\" ≈ легкого учебно-спортивного Ми-34, боевой Ми-28 является единственным вертолетом в России, способным выполнять фигуры высшего пилотажа. 6 мая 1993 г. летчик-испытатель Г.Р.Карапетян впервые выполнил на Ми-28 \"петлю Нестерова\", а спустя несколько дней ≈ \"бочку\". Ростовское вертолетостроительное производственное объединение начало подготовку серийного производства \"летающего танка\", и в 1994 г. приступило к постройке первого серийного образца за счет собственных средств."; }
    }

    /// <summary>
    /// The English full name adds a suffix after the designation. ShortNameEng returns the
    /// designation alone.
    /// </summary>
    protected override string FullNameEng
    {
        get { return "Мi-28 Havoc"; }
    }

    protected override string FullNameRus
    {
        get { return "Ми-28"; }
    }

    protected override string ShortNameEng
    {
        get { return "Мi-28"; }
    }

    /// <summary>
    /// Returns the same string as FullNameRus, because the Russian full name carries no suffix.
    /// </summary>
    protected override string ShortNameRus
    {
        get { return "Ми-28"; }
    }
}
