/*
 * Holds the Mi8 model's constant stats, silver price, rotor axes, engine clip, and bilingual names
 * and descriptions as overrides of HelicopterModelTypeDataBase. Every getter except EngineSound
 * returns a literal, and EngineSound goes through the CommonGameObject.Instance singleton on each
 * read. There are no fields, so nothing changes between calls and the order of reads does not
 * matter. Public overrides carry numbers, vectors and flags. The protected strings are reachable
 * only from HelicopterModelTypeDataBase and its subclasses.
 */
using UnityEngine;

using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;

/// <summary>
/// Overrides both rotor axes, like Mi28Data, but with an upright main rotor axis instead of a
/// forward one.
/// </summary>
public class Mi8Data : HelicopterModelTypeDataBase
{
    /// <summary>
    /// A full load of MaxAutoAimingRocketCount 4 at 70 each sums to 280.
    /// </summary>
    public override int AutoAimingRocketDamage
    {
        get { return 70; }
    }

    /// <summary>
    /// Vector3.right, (1, 0, 0), puts the tail rotor axis on local X, the same value Mi28Data
    /// returns.
    /// </summary>
    public override Vector3 BackRotorAxis
    {
        get { return Vector3.right; }
    }

    public override int BulletDamage
    {
        get { return 6; }
    }

    /// <summary>
    /// At 255,000 silver, this is the second cheapest of the six models here, above Uh1Data's
    /// 99,000.
    /// </summary>
    public override int CostInSilver
    {
        get { return 255000; }
    }

    /// <summary>
    /// Each read fetches the EngineMi8 clip from CommonGameObject.Instance, so that singleton must
    /// be set before this getter runs, or the access on null throws.
    /// </summary>
    public override AudioClip EngineSound
    {
        get { return CommonGameObject.Instance.EngineMi8; }
    }

    public override HelicopterModelType HelicopterModelType
    {
        get { return HelicopterModelType.Mi8; }
    }

    /// <summary>
    /// Not a gold model. Its money and experience bonuses below are both 0, as for every non-gold
    /// class here.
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
    /// Vector3.up is (0, 1, 0), so the main rotor turns about local Y, unlike Mi28Data's
    /// Vector3.forward.
    /// </summary>
    public override Vector3 MainRotorAxis
    {
        get { return Vector3.up; }
    }

    public override int MaxAutoAimingRocketCount
    {
        get { return 4; }
    }

    /// <summary>
    /// 215 bullets at a BulletDamage of 6 each total 1,290.
    /// </summary>
    public override int MaxBulletCount
    {
        get { return 215; }
    }

    public override int MaxHitPoints
    {
        get { return 190; }
    }

    /// <summary>
    /// 45 rockets at a RocketDamage of 20 each total 900.
    /// </summary>
    public override int MaxRocketCount
    {
        get { return 45; }
    }

    public override int MaxSpeed
    {
        get { return 230; }
    }

    public override int RocketDamage
    {
        get { return 20; }
    }

    /// <summary>
    /// One concatenated-free literal. Paragraphs are separated by a doubled \r\n inside the string
    /// rather than by standalone "\r\n" literals, and the text opens with a title line.
    /// </summary>
    protected override string DescriptionEng
    {
        get { return
            "MI-8\r\nThe Mil Mi-8 (Russian Ми-8, NATO reporting name \"Hip\") is a medium twin-turbine transport helicopter that can also act as a gunship. The Mi-8 is the world's most-produced helicopter,and is used by over 50 countries. Russia is the largest operator of the Mi-8/Mi-17 helicopter.\r\n\r\nThe prototype V-8 was designed in 1960 based on the Mil Mi-4 with a larger cabin.Powered by a 2,010 kW (2,700 shp) Soloviev turboshaft engine, the V-8 first flew in July 1961.The second prototype equipped with two 1,120 kW (1,500 shp) Isotev TV2 engines, made its first flight on 17 September 1962.For the production version the rotor was changed from a four blades to five blades in 1964. After a few changes it was introduced into the Soviet Air Force by 1967 as the Mi-8.\r\n\r\nThere are numerous variants, including the Mi-8T which is armed with rockets and anti-tank guided missiles, in addition to carrying 24 troops. The Mil Mi-17 export version is employed by around 20 countries; its equivalent in Russian service in the Mi-8M series. The naval Mil Mi-14 and attack Mil Mi-24 are also derived from the Mi-8. The Mi-8 remains in production in 2009."; }
    }

    protected override string DescriptionRus
    {
        // Built from many literals. It opens with a "Описание:" heading line followed by an empty
        // line. The modification list puts one item per \r\n-terminated line, and three standalone
        // "\r\n" literals leave a wider gap before the "История:" section.
        get { return "Описание:\r\n"
            + "\r\n"
            + "Ми-8 Предназначен для перевозки личного состава и грузов (колесной техники, инженерных средств и Др.), десантирования подразделений морской пехоты с вооружением, огневой поддержки морского десанта, эвакуации раненых и больных, а также проведения различных работ в условиях труднодоступной для других видов транспорта местности с посадкой на неподготовленные площадки ограниченных размеров и авианесущие корабли.\r\n"
            + "Ми-8 Разработка началась в мае 1960г. для замены поршневого Ми-4. Первый опытный вертолет с одним турбовальным газотурбинным двигателем с четырехлопастным несущим винтом совершил первый полет в июне 1961 г. Второй опытный вертолет с двумя двигателями и пятилопастным несущим винтом поднялся впервые в воздух в августе 1962 г. К 1991 г. построено примерно 2400 вертолетов для стран СНГ и около 2800 на экспорт.\r\n"
            + "Разработаны модификации:\r\n"
            + "Ми-8П - пассажирский вертолет на 28 мест;\r\n"
            + "Ми-8 \"Салон\" - вертолет повышенной комфортности на 9-11 чел.;\r\n"
            + "Ми-8Т - десантно-транспортный вертолет на 24 десантника с вооружением (в санитарном варианте 12 раненых на носилках с одним сопровождающим);\r\n"
            + "Ми-8МТ, АМТ и МТБ - десантно-транспортные вертолеты с более мощными двигателями;\r\n"
            + "Ми-81111А - постановщик активных помех;\r\n"
            + "Ми-8ТГ - вертолет с двигателем на авиационном сконденсированном топливе (1987);\r\n"
            + "Ми-9 - вариант для обеспечения связи.\r\n"
            + "Ми-8 Кроме того, на основе Ми-8 построено большое число вертолетов для ведения радиоэлектронной борьбы, ретрансляции и т. д., а также усовершенствованная серийная модель Ми-17 (близкая к Ми-8МТ).\r\n"
            + "Ми-8 Ми-8 одновинтовой схемы, с пятилопастным трехшарнирным несущим и трехлопастным рулевым винтами. Шасси трехопорное, неубирающееся, с самоориентирующейся фиксируемой в полете передней стойкой. Кабина экипажа бронирована. При необходимости может устанавливаться система внешней подвески грузов и лебедка грузоподъемностью 150 кг.\r\n"
            + "Ми-8 Оборудование включает: командные УКВ радиостанции Р-860 и Р-828, связные КВ радиостанции Р-842 и \"Карат\", самолетное переговорное устройство СПУ-7, четырехканальный автопилот АП-34Б для автоматической стабилизации вертолета по тангажу, крену, курсу и высоте полета, комплект приборов для обеспечения полетов в СМУ днем и ночью (два авиагоризонта АГБ-ЗК, два указателя частоты вращения несущего винта, комбинированная курсовая система ГМК-1А, автоматический радиокомпас АРК-9 или АРК-У2, радиовысотомер РВ-3).\r\n"
            + "Ми-8 На военных вариантах Ми-8МТ установлены станция инфракрасных помех \"Липа\", экраны выхлопных устройств для подавления теплового излучения двигателей, контейнеры с ложными целями, пулемет (калибр 12,7 или 7,62 мм) в носовой подвижной установке, держатели по бокам фюзеляжа для установки до шести блоков НАР с размещением сверху на направляющих рельсах до шести ПТУР. На пилонах подвешиваются также пулеметные контейнеры, в блистерах и боковых проемах десантного отделения могут устанавливаться пулеметы и гранатометы.\r\n"
            + "Ми-8 эксплуатируется примерно в 40 странах мира.\r\n"
            + "\r\n"
            + "\r\n"
            + "\r\n"
            + "История:\r\n"
            + "\r\n"
            + "50 лет первого полета Ми-8\r\n"
            + "\r\n"
            + "Однодвигательный В-8 первый раз оторвался от земли 24 июня 1961 г. под управлением летчика-испытателя Б. В. Земскова. Сразу стало ясно, что машина удалась. Ми-8 превзошел вертолет Ми-4: по грузоподъемности – в 2,5 раза, по скорости – в 1,5 раза, по транспортной эффективности – более чем в 3 раза и составил весомую конкуренцию вертолётам подобного класса на мировом авиационном рынке"; }
    }

    /// <summary>
    /// Both full names add a suffix after the designation, while the short names return the
    /// designation alone.
    /// </summary>
    protected override string FullNameEng
    {
        get { return "Мi-8 Hip"; }
    }

    protected override string FullNameRus
    {
        // Unlike FullNameRus in Mi28Data, this Russian full name carries a suffix, so it differs
        // from ShortNameRus.
        get { return "Ми-8 Стакан"; }
    }

    protected override string ShortNameEng
    {
        get { return "Мi-8"; }
    }

    protected override string ShortNameRus
    {
        get { return "Ми-8"; }
    }
}
