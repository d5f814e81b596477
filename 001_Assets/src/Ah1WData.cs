/*
 * Supplies the fixed gameplay and display values for one helicopter model by overriding members of
 * HelicopterModelTypeDataBase: weapon damage, ammunition limits, hit points, speed, price, reward
 * bonuses, the enum value naming the model, and English and Russian names and descriptions. Every
 * getter returns a constant except EngineSound, which reads a clip from the CommonGameObject
 * singleton on each call. The class holds no fields, so any two instances return the same values,
 * and nothing depends on the order in which members are read.
 */
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;

/// <summary>
/// Values live only in getters, so editing a returned number is the whole change for this model;
/// there is no field or constructor argument to update alongside it.
/// </summary>
public class Ah1WData : HelicopterModelTypeDataBase
{
    #region Constructors

    /// <summary>
    /// Has an empty body because no setup is needed; every value is produced by a getter.
    /// </summary>
    public Ah1WData()
    {
    }

    #endregion

    #region Properties

    public override int AutoAimingRocketDamage
    {
        get
        {
            // Damage for one auto-aiming rocket; 75 is 2.5 times the 30 that RocketDamage returns
            // for an ordinary rocket.
            return 75;
        }
    }

    public override int MoneyBonusInPercentage
    {
        get
        {
            // Money and experience bonuses are both 10 percent for this model, but they are
            // separate overrides, so changing one leaves the other as it is.
            return 10;
        }
    }

    public override int ExperienceBonusInPercentage
    {
        get
        {
            return 10;
        }
    }

    public override int BulletDamage
    {
        get
        {
            // Damage per bullet; with MaxBulletCount at 230, a full load carries 230 × 7 = 1610
            // points of bullet damage if every round hits.
            return 7;
        }
    }

    public override int CostInSilver
    {
        get
        {
            // Folded at compile time to 912000, well inside the int range.
            return 912 * 1000;
        }
    }

    public override UnityEngine.AudioClip EngineSound
    {
        get
        {
            // Fetched from the shared CommonGameObject instance each time, so reading this
            // property needs that instance to exist; the clip itself is not stored here.
            return CommonGameObject.Instance.EngineAh1W;
        }
    }

    public override HelicopterModelType HelicopterModelType
    {
        get
        {
            // Identifies which model this data describes and must match the class, since a wrong
            // value would tie these stats to another model.
            return HelicopterModelType.Ah1W;
        }
    }

    public override bool IsGold
    {
        get
        {
            // Marks this model as gold; Ah64Data and As332Data also return true here.
            return true;
        }
    }

    public override int MaxAutoAimingRocketCount
    {
        get
        {
            // Capacity of 5 auto-aiming rockets, against 45 ordinary rockets further down.
            return 5;
        }
    }

    public override int MaxBulletCount
    {
        get
        {
            return 230;
        }
    }

    public override int MaxHitPoints
    {
        get
        {
            return 200;
        }
    }

    public override int MaxRocketCount
    {
        get
        {
            return 45;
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
            // A const built from string literals joined with +, so the whole text is concatenated
            // at compile time and the getter returns the same string on each call; \r\n gives a
            // line break, and a doubled \r\n gives a blank line between paragraphs.
            const string Description =

                "AH-1 SUPER COBRA\r\n" +
                "The Bell AH-1 SuperCobra is a twin-engine attack helicopter based on the US Army's AH-1 Cobra.The AH-1 Cobra was developed in the mid-1960s as an interim gunship for the U.S. Army for use in Vietnam. The Cobra shared the proven transmission, rotor system, and the T53 turboshaft engine of the UH-1 \"Huey\". By June 1967, the first AH-1G HueyCobras had been delivered. Bell built 1,116 AH-1Gs for the U.S. Army between 1967 and 1973, and the Cobras chalked up over a million operational hours in Vietnam.\r\n\r\n" +
                "The U.S. Marine Corps was very interested in the AH-1G Cobra, but preferred a twin-engined version for improved safety in over-water operations, and also wanted a more potent turret-mounted weapon. At first, the Department of Defense had balked at providing the Marines with a twin-engined version of the Cobra, in the belief that commonality with Army AH-1Gs outweighed the advantages of a different engine fit. However, the Marines won out and awarded Bell a contract for 49 twin-engined AH-1J SeaCobras in May 1968. As an interim measure, the U.S. Army passed on 38 AH-1Gs to the Marines in 1969. The AH-1J also received a more powerful gun turret. It featured a three barrel 20 mm XM197 cannon that was based on the six barrel M61 Vulcan cannon.";

            return Description;
        }
    }

    protected override string DescriptionRus
    { 
        get
        {
            // The Russian text is laid out as two headed sections; like the English text, it is a
            // compile-time constant with \r\n line breaks.
            const string Description =

                "Описание:\r\n\r\n" +
                "Предназначен для эскортирования десантно-транспортных вертолетов, подавления сил противника в зоне высадки, противотанковых операций, огневой поддержки, поиска и целеуказания, огневой разведки, а также борьбы с вертолетами и малоскоростными самолетами.\r\n" +
                "Вертолет одновинтовой схемы, с рулевым винтом, цельнометаллическим фюзеляжем типа полумонокок, со среднерасположенным крылом (на каждом по четыре узла подвески вооружения), двумя газотурбинными двигателями и лыжным шасси. Кабина экипажа, как и на предыдущих вертолетах серии АН-1, двухместная (стрелок сидит спереди, летчик - сзади). Сиденья, боковые панели и наиболее ответственные элементы конструкции бронированы. Электронное оборудование управления вооружением размещено в отсеке под носовой частью. Горизонтальное оперение находится на хвостовой балке впереди вертикального стреловидного оперения, на котором расположен двухлопастной рулевой винт. Возможна установка колес для рулежки по земле.\r\n" +
                "Силовая установка состоит из двух газотурбинных двигателей мощностью по 1625 л. с., установленных сверху фюзеляжа в горизонтальном положении и имеющих боковые воздухозаборники. Сопла имеют эжекторные устройства, снижающие температуру отработанного воздуха, что уменьшает ИК заметность вертолета. Топливная система состоит из двух баков (общая емкость около 1150 л), расположенных в фюзеляже. Возможна подвеска двух дополнительных топливных баков различной емкости.\r\n" +
                "Радиоэлектронное оборудование включает средства связи, навигационное оборудование (без РЛС) и системы опознавания.\r\n" +
                "Вертолет оснащен электрической универсальной турельной системой с трехствольной пушкой М-197 (калибр 20 мм, скорострельность 675 выстр./мин). Управление турелью осуществляется первым или вторым летчиком посредством нашлемного прицела или прицельного устройства в комплекте ракетного вооружения.\r\n" +
                "В противотанковом варианте вертолет может быть вооружен 8 ПТУР \"Тоу\" или \"Хеллфайр\", в варианте для ведения воздушного боя - УР АIМ-9Ь \"Сайдуиндер\" или \"Стингер\". Предусматривается также подвеска двух контейнеров с пушками калибра 20 мм, НУР FFAR калибра 70 мм или НУР \"Зуни\" калибра 127 мм. Комплект вооружения вертолета дополняется автоматами рассеивания дипольных отражателей АLЕ 39 и трассеров SU 44, а также дымовых шашек.\r\n\r\n" +
 
                "История:\r\n\r\n" +
                "Разработан на базе вертолета АН-1Т \"СиКобра\" и является наиболее совершенной машиной из серии двухдвигательных вертолетов АН-1, в которую вошли также вертолеты АН-1J и вышеназванный АН-1Т. Первый полет совершил 16 ноября 1983 г. Первый серийный вертолет АН-1W поставлен в марте 1986 г. для корпуса морской пехоты США. Для продления срока службы возможна модернизация вертолета в следующие модификации:\r\n" +
                "АН-1W IWS - модификация вертолета с новой кабиной экипажа, усовершенствованной ЭВМ, цифровой картой и цветными многоцелевыми дисплеями для уменьшения загрузки летчика\r\n" +
                "АН-1ВW - модификация АН-1W с четырехлопастным несущим винтом, причем две лопасти могут складываться, и новой втулкой от вертолета Белл 412. Первый полет совершил 24 января 1989 г. Взлетная масса увеличена до 7620 кг, непревышаемая скорость - до 370 км/ч, максимальная скорость - до 315 км/ч, максимальная крейсерская скорость - до 297 км/ч.\r\n" +
                "АН-1W \"Веном\" - развитие вертолета АН-1ВW в соответствии с требованиями к боевому вертолету для вооруженных сил Великобритании. Снабжен вооружением для эксплуатации в условиях плохой видимости, ночью и для автономной навигации.";

            return Description;
        }
    }

    protected override string FullNameEng
    { 
        get
        {
            // Full display names differ between the two languages, while the short names below are
            // the same string in both.
            return "AH 1W Super Cobra";
        }
    }

    protected override string FullNameRus
    { 
        get
        {
            return "AH 1W Супер Кобра";
        }
    }

    protected override string ShortNameEng
    { 
        get
        {
            return "AH 1W";
        }
    }

    protected override string ShortNameRus
    { 
        get
        {
            return "AH 1W";
        }
    }

    #endregion
}
