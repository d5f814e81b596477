/*
 * Gives the Ah64 model its fixed numbers, engine clip, identities and bilingual texts by
 * overriding HelicopterModelTypeDataBase members. Every number sits in a readonly SecureInt32
 * field and is read through Value on each property access. Unlike Ah1WData and As332Data, it also
 * overrides both rotor axes. This pins the main rotor axis to local up and the back rotor axis to
 * local forward.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    using Assets.Scripts.Utils.Price;

    using UnityEngine;

    using UnityUtils.Secure;

    /// <summary>
    /// The strongest of the three shown models: it has the highest value for every number except
    /// maxSpeed and rocketDamage, which it shares with Ah1WData.
    /// </summary>
    public class Ah64Data : HelicopterModelTypeDataBase
    {
        #region Static and Constant Fields
        /// <summary>
        /// Instance fields, readonly, so each value is set only here. At 85, the auto-aiming figure
        /// is 55 above this model's rocketDamage of 30.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(85);

        private readonly SecureInt32 bulletDamage = new SecureInt32(9);

        /// <summary>
        /// Both bonuses are 20, double Ah1WData's 10 and four times As332Data's 5.
        /// </summary>
        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(20);

        /// <summary>
        /// 7 auto-aiming rockets against 50 plain ones. Ah1WData has 5 and 45, and As332Data has 4
        /// and 35.
        /// </summary>
        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(7);

        private readonly SecureInt32 maxBulletCount = new SecureInt32(260);

        /// <summary>
        /// 250 is 50 above Ah1WData and 90 above As332Data.
        /// </summary>
        private readonly SecureInt32 maxHitPoints = new SecureInt32(250);

        private readonly SecureInt32 maxRocketCount = new SecureInt32(50);

        private readonly SecureInt32 maxSpeed = new SecureInt32(260);

        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(20);

        private readonly SecureInt32 rocketDamage = new SecureInt32(30);
        #endregion

        #region Properties
        public override int AutoAimingRocketDamage => this.autoAimingRocketDamage.Value;

        /// <summary>
        /// Vector3.forward is (0, 0, 1) and Vector3.up is (0, 1, 0) in the model's local space.
        /// These two overrides are what set this model's rotor axes apart from the other two.
        /// </summary>
        public override Vector3 BackRotorAxis => Vector3.forward;

        public override int BulletDamage => this.bulletDamage.Value;

        /// <summary>
        /// Read from the shared CommonGameObject.Instance on every access, so that instance must
        /// exist first.
        /// </summary>
        public override AudioClip EngineSound => CommonGameObject.Instance.EngineAh64;

        public override int ExperienceBonusInPercentage => this.experienceBonusInPercentage.Value;

        /// <summary>
        /// The enum identity of this record, fixed and not wrapped.
        /// </summary>
        public override HelicopterModelType HelicopterModelType => HelicopterModelType.Ah64;

        public override Vector3 MainRotorAxis => Vector3.up;

        public override int MaxAutoAimingRocketCount => this.maxAutoAimingRocketCount.Value;

        public override int MaxBulletCount => this.maxBulletCount.Value;

        public override int MaxHitPoints => this.maxHitPoints.Value;

        public override int MaxRocketCount => this.maxRocketCount.Value;

        public override int MaxSpeed => this.maxSpeed.Value;

        public override int MoneyBonusInPercentage => this.moneyBonusInPercentage.Value;

        /// <summary>
        /// The Product enum entry that ties the model to the price utilities.
        /// </summary>
        public override Product Product => Product.HelicopterAh64;

        public override int RocketDamage => this.rocketDamage.Value;

        /// <summary>
        /// Like the other models' texts, the string starts with a line break and uses \r\n pairs,
        /// doubled between paragraphs. The pieces are joined with + into one string.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return
                    "\r\nThe Boeing AH-64 Apache is a four-blade, twin-engine attack helicopter with a tailwheel-type landing gear arrangement, " +
                    "and a tandem cockpit for a crew of two. The Apache was developed as Model 77 by Hughes Helicopters for the United States Army's Advanced Attack Helicopter program to " +
                    "replace the AH-1 Cobra. First flown on 30 September 1975, the AH-64 features a nose-mounted sensor suite for target acquisition and night vision systems. " +
                    "The Apache is armed with a 30-millimeter (1.2 in) M230 Chain Gun carried between the main landing gear, under the aircraft's forward fuselage. It has four hardpoints " +
                    "mounted on stub-wing pylons, typically carrying a mixture of AGM-114 Hellfire and Hydra 70 rocket pods. The AH-64 also features double- and triple-redundant aircraft systems " +
                    "to improve survivability for the aircraft and crew in combat, as well as improved crash survivability for the pilots.\r\n\r\n" +
                    "The U.S. Army is the primary operator of the AH-64, however it has also become the primary attack helicopter of several nations it has been exported to, " +
                    "including Greece, Japan, Israel, the Netherlands and Singapore; as well as being produced under license in the United Kingdom as the AgustaWestland Apache. " +
                    "U.S. AH-64s have served in conflicts in Panama, Persian Gulf War, Kosovo War, Afghanistan, and Iraq. Israel has made active use of the Apache in its military conflicts" +
                    " in Lebanon and Gaza Strip, while two coalition allies have deployed their AH-64s in Afghanistan and Iraq.";
            }
        }

        /// <summary>
        /// Covers different ground from DescriptionEng, so the two languages are not translations
        /// of each other. Changing one needs a separate edit to the other.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return
                    "\r\n«Боевое крещение» AH-64 состоялось в ходе американского вторжения в Панаму в декабре 1989 года. Полученный боевой опыт был достаточно символическим: в операции приняли участие всего 11 машин. Состоялось несколько успешных пусков ракет AGM-114. Потерь не было, три вертолёта получили лёгкие повреждения.\r\n\r\n" +
                    "Более серьёзным испытанием стала операция «Буря в пустыне» в 1991 году. Именно «Апачи» сделали первые выстрелы этой войны, атаковав в ночь на 17 января две иракские радиолокационные станции в районе Багдада, представлявшие угрозу для коалиционной авиации над иракской столицей. Оба радара были уничтожены. В дальнейшем AH-64 приняли участие в ряде пограничных столкновений с иракскими войсками в период воздушной фазы кампании. 24 февраля началось наземное наступление Многонациональных сил; за четыре дня наземной войны AH-64 проявили себя как эффективное противотанковое средство. Также они выполняли непосредственную поддержку войск, иногда взаимодействуя с штурмовиками A-10. Потери оказались очень невысоки для такой масштабной операции — всего три вертолёта (в том числе один потерян от огня противника), причём один из них был потерян в наземном пожаре до начала боевых действий.\r\n\r\n" +
                    "В ходе военной операции НАТО против Югославии в 1999 году эскадрилья AH-64 была переброшена в Албанию и предназначалась для поддержки возможного сухопутного наступления в Косово. Однако в конце апреля — начале мая два «Апача» были потеряны во время тренировочных полётов над Албанией, экипаж одного из них погиб. В конечном счёте AH-64 не приняли участия в боевых операциях. По утверждениям некоторых неофициальных сербских источников, около десятка «Апачей» были выведены из строя 26 апреля в результате налёта сербской авиации на авиабазу Ринас, однако сам факт проведения этой операции не подтверждается ни командованием НАТО, ни официальными сербскими представителями.";
            }
        }

        /// <summary>
        /// The full and short names carry a D suffix that the class and enum names lack. The short
        /// names are identical in both languages.
        /// </summary>
        protected override string FullNameEng => "AH-64D Apache";

        protected override string FullNameRus => "AH-64D Апач";

        protected override string ShortNameEng => "AH-64D";

        protected override string ShortNameRus => "AH-64D";
        #endregion
    }
}
