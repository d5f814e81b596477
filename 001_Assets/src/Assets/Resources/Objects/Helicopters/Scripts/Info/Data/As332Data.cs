/*
 * Holds the As332 model's numbers and texts for HelicopterModelTypeDataBase, with every number
 * kept in a readonly SecureInt32 and read through Value. It is the weakest of the three shown
 * models on every number. It ties Ah1WData only on maxBulletCount, at 230. It overrides no rotor
 * axis, so both come from the base class.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    using Assets.Scripts.Utils.Price;

    using UnityEngine;

    using UnityUtils.Secure;

    public class As332Data : HelicopterModelTypeDataBase
    {
        #region Static and Constant Fields
        /// <summary>
        /// Instance fields, readonly, so a value can change only by editing it here. The
        /// auto-aiming figure of 65 is 2.6 times this model's rocketDamage of 25.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(65);

        private readonly SecureInt32 bulletDamage = new SecureInt32(6);

        /// <summary>
        /// Both bonuses are 5, half of Ah1WData's 10 and a quarter of Ah64Data's 20.
        /// </summary>
        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(5);

        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(4);

        private readonly SecureInt32 maxBulletCount = new SecureInt32(230);

        /// <summary>
        /// 160 is the lowest of the three models, 40 below Ah1WData.
        /// </summary>
        private readonly SecureInt32 maxHitPoints = new SecureInt32(160);

        private readonly SecureInt32 maxRocketCount = new SecureInt32(35);

        /// <summary>
        /// 240 is 20 below the other two models' 260.
        /// </summary>
        private readonly SecureInt32 maxSpeed = new SecureInt32(240);

        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(5);

        private readonly SecureInt32 rocketDamage = new SecureInt32(25);
        #endregion

        #region Properties
        public override int AutoAimingRocketDamage => this.autoAimingRocketDamage.Value;

        public override int BulletDamage => this.bulletDamage.Value;

        /// <summary>
        /// Fetched from CommonGameObject.Instance on each read, not cached in this class.
        /// </summary>
        public override AudioClip EngineSound => CommonGameObject.Instance.EngineAs332;

        public override int ExperienceBonusInPercentage => this.experienceBonusInPercentage.Value;

        public override HelicopterModelType HelicopterModelType => HelicopterModelType.As332;

        public override int MaxAutoAimingRocketCount => this.maxAutoAimingRocketCount.Value;

        public override int MaxBulletCount => this.maxBulletCount.Value;

        public override int MaxHitPoints => this.maxHitPoints.Value;

        public override int MaxRocketCount => this.maxRocketCount.Value;

        public override int MaxSpeed => this.maxSpeed.Value;

        public override int MoneyBonusInPercentage => this.moneyBonusInPercentage.Value;

        public override Product Product => Product.HelicopterAs332;

        public override int RocketDamage => this.rocketDamage.Value;

        /// <summary>
        /// Both descriptions for this model are short. Like the others, each starts with a line
        /// break and marks line ends with \r\n.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return
                    "\r\nThe Eurocopter AS332 Super Puma is a four-bladed, twin-engine, medium-size utility helicopter marketed for both civil and military use. " +
                    "Originally designed and built by Aérospatiale, it is an enlarged and re-engined version of the original Aérospatiale Puma. The Super Puma first flew on 13 September 1978.";
            }
        }

        protected override string DescriptionRus
        {
            get
            {
                return
                    "\r\nAS 332 Super Puma — многоцелевой вертолёт.\r\n" +
                    "Первый полёт состоялся 13 сентября 1978 г., серийное производство было начато в 1980 году.\r\n" +
                    "AS.332 \"Super Puma\" выпускался в различных модификациях.";
            }
        }

        /// <summary>
        /// Short names match across languages; only the full names are localized.
        /// </summary>
        protected override string FullNameEng => "AS 332 Super Puma";

        protected override string FullNameRus => "AS 332 Супер Пума";

        protected override string ShortNameEng => "AS 332";

        protected override string ShortNameRus => "AS 332";
        #endregion
    }
}
