/*
 * Gives HelicopterModelTypeDataBase the stats, engine clip, store product and English and Russian
 * texts of one gold-priced model through overrides. Every number lives in a readonly SecureInt32
 * field made with the instance and is returned through its Value, so none of them changes while
 * the object exists. Only the name and description getters depend on language.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data {
	using Assets.Scripts.Utils.Price;
	using UnityEngine;
	using UnityUtils.Secure;
	
	/// <summary>
	/// Stat sheet for the CSH-2 attack helicopter, read through the overrides of HelicopterModelTypeDataBase.
	/// </summary>
	public class Csh2Data : HelicopterModelTypeDataBase {
		/// <summary>
		/// 85 per auto-aiming rocket against 30 per rocket and 9 per bullet, so one guided hit is
		/// worth about 2.8 rockets.
		/// </summary>
		private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(85);
		private readonly SecureInt32 bulletDamage = new SecureInt32(9);
		/// <summary>
		/// Bought with gold: Cost gives this number / 10000.
		/// </summary>
		private readonly SecureInt32 costInSilver = new SecureInt32(2900000);
		/// <summary>
		/// Both bonuses are 10 here, twice the CH-14 data's money bonus of 5, and above its
		/// experience bonus of 0.
		/// </summary>
		private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(10);
		private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(4);
		/// <summary>
		/// Ammunition ceilings of 300 bullets, 45 rockets and 4 auto-aiming rockets, each one step
		/// above the CH-14 figures of 260, 40 and 3.
		/// </summary>
		private readonly SecureInt32 maxBulletCount = new SecureInt32(300);
		private readonly SecureInt32 maxHitPoints = new SecureInt32(280);
		private readonly SecureInt32 maxRocketCount = new SecureInt32(45);
		private readonly SecureInt32 maxSpeed = new SecureInt32(250);
		private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(10);
		private readonly SecureInt32 rocketDamage = new SecureInt32(30);

		public override int AutoAimingRocketDamage {
			get { return this.autoAimingRocketDamage.Value; }
		}

		public override int BulletDamage {
			get { return this.bulletDamage.Value; }
		}
		
		/// <summary>
		/// Fetched from CommonGameObject.Instance on each call; the clip used is the one held there
		/// as EngineAh64.
		/// </summary>
		public override AudioClip EngineSound {
			get { return CommonGameObject.Instance.EngineAh64; }
		}

		public override int CostInSilver {
			get { return this.costInSilver.Value; }
		}

		public override int ExperienceBonusInPercentage {
			get { return this.experienceBonusInPercentage.Value; }
		}

		public override HelicopterModelType HelicopterModelType {
			get { return HelicopterModelType.Csh2; }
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

		public override Product Product {
			get { return Product.HelicopterCsh2; }
		}

		public override int RocketDamage {
			get { return this.rocketDamage.Value; }
		}

		protected override string DescriptionEng {
			get {
				// Starts with a line break, because the verbatim literal opens on the line above
				// the text.
				return
					@"
CSH-2 - an attack helicopter with a cannon, guided and unguided rockets.";
			}
		}

		protected override string DescriptionRus {
			get {
				return
					@"
CSH-2 - ударный вертолет с пушкой, управляемыми и неуправляемыми ракетами.";
			}
		}

		protected override string FullNameEng {
			get { return "CSH-2 Rooivalk"; }
		}

		/// <summary>
		/// The Russian full name spells the English one in Cyrillic, while both short names stay
		/// CSH-2.
		/// </summary>
		protected override string FullNameRus {
			get { return "CSH-2 Руйвалк"; }
		}

		protected override string ShortNameEng {
			get { return "CSH-2"; }
		}

		protected override string ShortNameRus {
			get { return "CSH-2"; }
		}
	}
}
