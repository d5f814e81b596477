/*
 * Gives HelicopterModelTypeDataBase the figures, engine clip, store product and English and
 * Russian texts of one silver-priced model through overrides. Its readonly SecureInt32 fields hold
 * the lowest numbers of the five helicopter data classes in this set, tied with the CH-14 at 0
 * experience bonus and 3 auto-aiming rockets, in every figure except speed. There its 240 beats
 * the CH-14's 200. Each numeric getter returns a field's Value, so nothing changes after
 * construction.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data {
	using Assets.Scripts.Utils.Price;
	using UnityEngine;
	using UnityUtils.Secure;
	
	/// <summary>
	/// Stat sheet for the Lynx light multi-purpose helicopter, read through the overrides of HelicopterModelTypeDataBase.
	/// </summary>
	public class LynxData : HelicopterModelTypeDataBase {
		/// <summary>
		/// 60 per auto-aiming rocket against 21 per rocket and 5 per bullet, a guided hit worth
		/// almost three rockets (60 / 21 ≈ 2.9).
		/// </summary>
		private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(60);
		private readonly SecureInt32 bulletDamage = new SecureInt32(5);
		/// <summary>
		/// Bought with silver: Cost gives this number as it is.
		/// </summary>
		private readonly SecureInt32 costInSilver = new SecureInt32(640000);
		/// <summary>
		/// Together with the money bonus below, also 0, this model gives no bonus of either kind.
		/// </summary>
		private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(0);
		private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(3);
		private readonly SecureInt32 maxBulletCount = new SecureInt32(220);
		/// <summary>
		/// 160 hit points, the fewest of the five models, paired with speed 240, the second lowest.
		/// </summary>
		private readonly SecureInt32 maxHitPoints = new SecureInt32(160);
		private readonly SecureInt32 maxRocketCount = new SecureInt32(35);
		private readonly SecureInt32 maxSpeed = new SecureInt32(240);
		private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(0);
		private readonly SecureInt32 rocketDamage = new SecureInt32(21);

		public override int AutoAimingRocketDamage {
			get { return this.autoAimingRocketDamage.Value; }
		}

		public override int BulletDamage {
			get { return this.bulletDamage.Value; }
		}
		
		/// <summary>
		/// Taken from CommonGameObject.Instance on every call; this model plays the clip held there
		/// as EngineUh1.
		/// </summary>
		public override AudioClip EngineSound {
			get { return CommonGameObject.Instance.EngineUh1; }
		}

		public override int CostInSilver {
			get { return this.costInSilver.Value; }
		}

		public override int ExperienceBonusInPercentage {
			get { return this.experienceBonusInPercentage.Value; }
		}

		public override HelicopterModelType HelicopterModelType {
			get { return HelicopterModelType.Lynx; }
		}

		public override bool IsGold {
			get { return false; }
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
			get { return Product.HelicopterLynx; }
		}

		public override int RocketDamage {
			get { return this.rocketDamage.Value; }
		}

		protected override string DescriptionEng {
			get {
				// Begins with a line break, because the verbatim literal opens on the line above
				// the text.
				return
					@"
Lynx - a light multi-purpose helicopter, fast and agile for its class.";
			}
		}

		protected override string DescriptionRus {
			get {
				return
					@"
Lynx - легкий многоцелевой вертолет, быстрый и маневренный для своего класса.";
			}
		}

		protected override string FullNameEng {
			get { return "Westland Lynx"; }
		}

		protected override string FullNameRus {
			get { return "Вестленд Линкс"; }
		}

		protected override string ShortNameEng {
			get { return "Lynx"; }
		}

		protected override string ShortNameRus {
			get { return "Lynx"; }
		}
	}
}
