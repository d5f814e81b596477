/*
 * Hands HelicopterModelTypeDataBase the figures, engine clip and English and Russian texts of one
 * gold-priced model through overrides. Each number in its readonly SecureInt32 fields comes second
 * of the five helicopter data classes in this set, behind the Ka-85 data, and it ties the CSH-2 at
 * 4 auto-aiming rockets. Every numeric getter returns a field's Value, so the figures stay as
 * built.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data {
	using Assets.Scripts.Utils.Price;
	using UnityEngine;
	using UnityUtils.Secure;
	
	/// <summary>
	/// Stat sheet for the RAH-66 Shambi, a special version of the RAH-66 that the store does not sell, so it has no Product.
	/// </summary>
	public class Rah66ShambiData : HelicopterModelTypeDataBase {
		/// <summary>
		/// 95 per auto-aiming rocket against 34 per rocket and 10 per bullet: one guided hit equals
		/// about 2.8 rockets.
		/// </summary>
		private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(95);
		private readonly SecureInt32 bulletDamage = new SecureInt32(10);
		/// <summary>
		/// Bought with gold: Cost gives this number / 10000.
		/// </summary>
		private readonly SecureInt32 costInSilver = new SecureInt32(6000000);
		/// <summary>
		/// 15 for experience, with 15 for money below, between the CSH-2's 10 and the Ka-85's 20.
		/// </summary>
		private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(15);
		private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(4);
		private readonly SecureInt32 maxBulletCount = new SecureInt32(320);
		private readonly SecureInt32 maxHitPoints = new SecureInt32(300);
		private readonly SecureInt32 maxRocketCount = new SecureInt32(50);
		private readonly SecureInt32 maxSpeed = new SecureInt32(280);
		private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(15);
		private readonly SecureInt32 rocketDamage = new SecureInt32(34);

		public override int AutoAimingRocketDamage {
			get { return this.autoAimingRocketDamage.Value; }
		}

		public override int BulletDamage {
			get { return this.bulletDamage.Value; }
		}
		
		/// <summary>
		/// Fetched from CommonGameObject.Instance on each call; the clip used is the one stored as
		/// EngineRah66.
		/// </summary>
		public override AudioClip EngineSound {
			get { return CommonGameObject.Instance.EngineRah66; }
		}

		public override int CostInSilver {
			get { return this.costInSilver.Value; }
		}

		public override int ExperienceBonusInPercentage {
			get { return this.experienceBonusInPercentage.Value; }
		}

		public override HelicopterModelType HelicopterModelType {
			get { return HelicopterModelType.Rah66Shambi; }
		}

		public override bool IsGold {
			get { return true; }
		}

		public override int MaxAutoAimingRocketCount {
			get { return this.maxAutoAimingRocketCount.Value; }
		}

		public override int MaxBulletCount {
			get { return this.maxBulletCount.Value; }
		}

		public override int MaxHitPoints {
			get { return this.maxHitPoints.Value; }
		}

		public override int MaxRocketCount {
			get { return this.maxRocketCount.Value; }
		}

		public override int MaxSpeed {
			get { return this.maxSpeed.Value; }
		}

		public override int MoneyBonusInPercentage {
			get { return this.moneyBonusInPercentage.Value; }
		}

		public override int RocketDamage {
			get { return this.rocketDamage.Value; }
		}

		protected override string DescriptionEng {
			get {
				// Starts with a line break, as the verbatim literal begins on the line above the
				// text.
				return
					@"
RAH-66 Shambi - a special version of the stealth reconnaissance and attack helicopter.";
			}
		}

		protected override string DescriptionRus {
			get {
				return
					@"
RAH-66 Шамби - особая версия малозаметного разведывательно-ударного вертолета.";
			}
		}

		protected override string FullNameEng {
			get { return "RAH-66 Comanche Shambi"; }
		}

		protected override string FullNameRus {
			get { return "RAH-66 Команч Шамби"; }
		}

		/// <summary>
		/// The short names are the same in English and Russian while the full names differ, so a
		/// short label shows the Latin-letter name to Russian players too.
		/// </summary>
		protected override string ShortNameEng {
			get { return "RAH-66 Shambi"; }
		}

		protected override string ShortNameRus {
			get { return "RAH-66 Shambi"; }
		}
	}
}
