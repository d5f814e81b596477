/*
 * Describes one gold-priced model to HelicopterModelTypeDataBase through overrides: its stats,
 * engine clip, store product and English and Russian texts. Each number of the eleven readonly
 * SecureInt32 fields is the highest of the five helicopter data classes in this set, and the cost
 * is 9000000 against the next 6000000. Every numeric getter returns a field's Value, so the
 * figures are fixed once the instance exists.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data {
	using Assets.Scripts.Utils.Price;
	using UnityEngine;
	using UnityUtils.Secure;
	
	/// <summary>
	/// Stat sheet for the Ka-85 coaxial attack helicopter, read through the overrides of HelicopterModelTypeDataBase.
	/// </summary>
	public class Ka85Data : HelicopterModelTypeDataBase {
		/// <summary>
		/// A guided hit of 100 equals almost three rockets of 36 (about 2.8), close to the ratio in
		/// the CSH-2 data.
		/// </summary>
		private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(100);
		private readonly SecureInt32 bulletDamage = new SecureInt32(11);
		/// <summary>
		/// Bought with gold: Cost gives this number / 10000.
		/// </summary>
		private readonly SecureInt32 costInSilver = new SecureInt32(9000000);
		/// <summary>
		/// 20 each for experience and money, twice the CSH-2's 10 and above the RAH-66 Shambi's 15.
		/// </summary>
		private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(20);
		private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(5);
		private readonly SecureInt32 maxBulletCount = new SecureInt32(340);
		/// <summary>
		/// 320 hit points at speed 300 give more of both than any other model here, unlike the
		/// CH-14 and Lynx, which trade 240 hit points at speed 200 against 160 at 240.
		/// </summary>
		private readonly SecureInt32 maxHitPoints = new SecureInt32(320);
		private readonly SecureInt32 maxRocketCount = new SecureInt32(55);
		private readonly SecureInt32 maxSpeed = new SecureInt32(300);
		private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(20);
		private readonly SecureInt32 rocketDamage = new SecureInt32(36);

		public override int AutoAimingRocketDamage {
			get { return this.autoAimingRocketDamage.Value; }
		}

		public override int BulletDamage {
			get { return this.bulletDamage.Value; }
		}
		
		/// <summary>
		/// Read anew from CommonGameObject.Instance on each call; this model uses the clip stored
		/// there as EngineKa52.
		/// </summary>
		public override AudioClip EngineSound {
			get { return CommonGameObject.Instance.EngineKa52; }
		}

		public override int CostInSilver {
			get { return this.costInSilver.Value; }
		}

		public override int ExperienceBonusInPercentage {
			get { return this.experienceBonusInPercentage.Value; }
		}

		public override HelicopterModelType HelicopterModelType {
			get { return HelicopterModelType.Ka85; }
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
			get { return Product.HelicopterKa85; }
		}

		public override int RocketDamage {
			get { return this.rocketDamage.Value; }
		}

		protected override string DescriptionEng {
			get {
				// The returned text begins with a line break, since the verbatim literal starts on
				// the line before the text.
				return
					@"
Ka-85 - a coaxial-rotor attack helicopter of the newest generation.";
			}
		}

		protected override string DescriptionRus {
			get {
				return
					@"
Ка-85 - ударный вертолет соосной схемы новейшего поколения.";
			}
		}

		protected override string FullNameEng {
			get { return "Ka-85 Coaxial Striker"; }
		}

		protected override string FullNameRus {
			get { return "Ка-85 Соосный ударный"; }
		}

		protected override string ShortNameEng {
			get { return "Ka-85"; }
		}

		protected override string ShortNameRus {
			get { return "Ka-85"; }
		}
	}
}
