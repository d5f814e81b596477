/*
 * Supplies the fixed profile of the Ah1W helicopter model to HelicopterModelTypeDataBase: its
 * combat and reward numbers, its engine clip, its model and product identities, and English and
 * Russian names and descriptions. Each number is stored once in a readonly SecureInt32 field when
 * an instance is built. An override property reads it back through the wrapper's Value, so callers
 * never reach the fields themselves. The text members are protected overrides, visible only to the
 * base class and its subclasses. Members left out here, such as the two rotor axes that Ah64Data
 * overrides, keep whatever the base class defines.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    using Assets.Scripts.Utils.Price;

    using UnityEngine;

    using UnityUtils.Secure;

    /// <summary>
    /// One concrete model record. On hit points, bullet damage, auto-aiming rocket damage and both
    /// bonuses, its numbers sit between As332Data, which is lower, and Ah64Data, which is higher.
    /// </summary>
    public class Ah1WData : HelicopterModelTypeDataBase
    {
        #region Static and Constant Fields
        /// <summary>
        /// These are instance fields, each readonly, so a value is fixed for the object's whole
        /// life. Rebalancing the model means editing the literal here. At 75, the auto-aiming
        /// figure is two and a half times the rocketDamage value of 30.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(75);

        private readonly SecureInt32 bulletDamage = new SecureInt32(7);

        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(10);

        /// <summary>
        /// The rocket stock of 45 is nine times this auto-aiming stock of 5.
        /// </summary>
        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(5);

        /// <summary>
        /// 230 equals As332Data's stock and is 30 below Ah64Data's 260.
        /// </summary>
        private readonly SecureInt32 maxBulletCount = new SecureInt32(230);

        /// <summary>
        /// 200 is 40 above As332Data's 160 and 50 below Ah64Data's 250.
        /// </summary>
        private readonly SecureInt32 maxHitPoints = new SecureInt32(200);

        private readonly SecureInt32 maxRocketCount = new SecureInt32(45);

        /// <summary>
        /// 260 is the same top speed as Ah64Data and 20 above As332Data.
        /// </summary>
        private readonly SecureInt32 maxSpeed = new SecureInt32(260);

        /// <summary>
        /// The two bonuses share the value 10 but are separate fields, so changing one leaves the
        /// other as it is.
        /// </summary>
        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(10);

        private readonly SecureInt32 rocketDamage = new SecureInt32(30);
        #endregion

        #region Properties

        public override int AutoAimingRocketDamage => this.autoAimingRocketDamage.Value;

        public override int BulletDamage => this.bulletDamage.Value;

        /// <summary>
        /// The clip is fetched from the shared CommonGameObject.Instance on every read and not
        /// stored here. That instance must therefore exist before anything asks for the sound.
        /// </summary>
        public override AudioClip EngineSound => CommonGameObject.Instance.EngineAh1W;

        public override int ExperienceBonusInPercentage => this.experienceBonusInPercentage.Value;

        /// <summary>
        /// A fixed enum value, not wrapped like the numbers, that names which model this record
        /// describes.
        /// </summary>
        public override HelicopterModelType HelicopterModelType => HelicopterModelType.Ah1W;

        public override int MaxAutoAimingRocketCount => this.maxAutoAimingRocketCount.Value;

        public override int MaxBulletCount => this.maxBulletCount.Value;

        public override int MaxHitPoints => this.maxHitPoints.Value;

        public override int MaxRocketCount => this.maxRocketCount.Value;

        public override int MaxSpeed => this.maxSpeed.Value;

        public override int MoneyBonusInPercentage => this.moneyBonusInPercentage.Value;

        /// <summary>
        /// Links the model to its entry in the Product enum from the price utilities, kept apart
        /// from HelicopterModelType.
        /// </summary>
        public override Product Product => Product.HelicopterAh1W;

        public override int RocketDamage => this.rocketDamage.Value;

        /// <summary>
        /// The returned text starts with a line break and uses \r\n pairs for line ends, doubled
        /// where a paragraph ends. The + operators join the pieces into one string, and the same
        /// text comes back on every call.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return
                    "\r\nThe Bell AH-1 SuperCobra is a twin-engine attack helicopter based on the US Army's AH-1 Cobra." +
                    "The AH-1 Cobra was developed in the mid-1960s as an interim gunship for the U.S. Army for use in Vietnam. " +
                    "The Cobra shared the proven transmission, rotor system, and the T53 turboshaft engine of the UH-1 \"Huey\". " +
                    "By June 1967, the first AH-1G HueyCobras had been delivered. Bell built 1,116 AH-1Gs for the U.S. Army between 1967 and 1973, and the Cobras chalked up over a million operational hours in Vietnam.\r\n\r\n" +
                    "The U.S. Marine Corps was very interested in the AH-1G Cobra, but preferred a twin-engined version for improved safety in over-water operations, and also wanted a more potent turret-mounted weapon. At first, the Department of Defense had balked at providing the Marines with a twin-engined version of the Cobra, in the belief that commonality with Army AH-1Gs outweighed the advantages of a different engine fit. However, the Marines won out and awarded Bell a contract for 49 twin-engined AH-1J SeaCobras in May 1968. As an interim measure, the U.S. Army passed on 38 AH-1Gs to the Marines in 1969. The AH-1J also received a more powerful gun turret. It featured a three barrel 20 mm XM197 cannon that was based on the six barrel M61 Vulcan cannon.";
            }
        }

        /// <summary>
        /// Its content differs from DescriptionEng: it is laid out as a headed description section
        /// followed by a headed history section. An edit to one language is not reflected in the
        /// other.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return
                    "\r\nОписание:\r\n\r\n" +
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
            }
        }

        /// <summary>
        /// The full names carry the model's longer title, while the short names below are plain
        /// identifiers.
        /// </summary>
        protected override string FullNameEng => "AH 1W Super Cobra";

        protected override string FullNameRus => "AH 1W Супер Кобра";

        /// <summary>
        /// The short name is the same string in both languages. Only the full names differ by
        /// language.
        /// </summary>
        protected override string ShortNameEng => "AH 1W";

        protected override string ShortNameRus => "AH 1W";
        #endregion
    }
}
