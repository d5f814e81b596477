/*
 * Supplies the fixed stats, texts and asset links for the UH-60 to code that reads through
 * HelicopterModelTypeDataBase. Each numeric stat is held in a SecureInt32 created once per
 * instance and read back through its Value on every property get, so callers always see the same
 * number. Names and descriptions come in English and Russian pairs kept protected, so only the
 * base class or subclasses can read them. CostInSilver and IsGold are not overridden here, so
 * their values come from the base class.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data {
	using Assets.Scripts.Utils.Price;
	using UnityEngine;
	using UnityUtils.Secure;
	
	public class Uh60Data : HelicopterModelTypeDataBase {
		/// <summary>
		/// These numbers are set once at construction, and readonly keeps the wrappers from being
		/// replaced, so changing a stat means editing the value passed here.
		/// </summary>
		private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(85);
		private readonly SecureInt32 bulletDamage = new SecureInt32(10);
		private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(25);
		private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(8);
		private readonly SecureInt32 maxBulletCount = new SecureInt32(275);
		private readonly SecureInt32 maxHitPoints = new SecureInt32(250);
		private readonly SecureInt32 maxRocketCount = new SecureInt32(55);
		private readonly SecureInt32 maxSpeed = new SecureInt32(270);
		private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(25);
		private readonly SecureInt32 rocketDamage = new SecureInt32(35);

		public override int AutoAimingRocketDamage {
			get { return this.autoAimingRocketDamage.Value; }
		}

		/// <summary>
		/// Vector3.up is (0, 1, 0); W3AData does not override this property, so its value there
		/// comes from the base class.
		/// </summary>
		public override Vector3 BackRotorAxis {
			get { return Vector3.up; }
		}

		public override int BulletDamage {
			get { return this.bulletDamage.Value; }
		}

		/// <summary>
		/// Reads the clip from the CommonGameObject singleton on each get, so
		/// CommonGameObject.Instance must be set before this property is read.
		/// </summary>
		public override AudioClip EngineSound {
			get { return CommonGameObject.Instance.EngineUh60; }
		}

		public override int ExperienceBonusInPercentage {
			get { return this.experienceBonusInPercentage.Value; }
		}

		public override HelicopterModelType HelicopterModelType {
			get { return HelicopterModelType.Uh60; }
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

		/// <summary>
		/// Links this model to the HelicopterUh60 member of Product from
		/// Assets.Scripts.Utils.Price.
		/// </summary>
		public override Product Product {
			get { return Product.HelicopterUh60; }
		}

		public override int RocketDamage {
			get { return this.rocketDamage.Value; }
		}

		protected override string DescriptionEng {
			get {
				// The verbatim string opens with a line break, because the text starts on the line
				// after @", and each doubled quote "" inside it yields one literal quote
				// character.
				return @"
The UH-60 Black Hawk is a four-bladed, twin-engine, medium-lift utility helicopter manufactured by Sikorsky Aircraft. Sikorsky submitted the S-70 design for the United States Army's Utility Tactical Transport Aircraft System (UTTAS) competition in 1972.

The UH-60 features a four-blade main and tail rotors and is powered by two General Electric T700 turboshaft engines.The main rotor is fully articulated and has elastomeric bearings in the rotor head. The tail rotor is canted and features a rigid crossbeam.The helicopter has a long, low profile shape to meet the Army's requirement for transporting aboard a C-130 Hercules, with some disassembly.It can carry 11 troops with equipment, lift 2,600 lb (1,170 kg) of cargo internally or 9,000 lb (4,050 kg) of cargo (for UH-60L/M) externally by sling.

The Black Hawk helicopter series can perform a wide array of missions, including the tactical transport of troops, electronic warfare, and aeromedical evacuation. A VIP version known as the VH-60N is used to transport important government officials (e.g., Congress, Executive departments) with the helicopter's call sign of ""Marine One"" when transporting the President of the United States.In air assault operations it can move a squad of 11 combat troops or reposition a 105 mm M102 howitzer with thirty rounds ammunition, and a four-man crew in a single lift.The Black Hawk is equipped with advanced avionics and electronics for increased survivability and capability, such as the Global Positioning System.";
			}
		}

		protected override string DescriptionRus {
			get {
				// Same verbatim form as the English text: the leading line break and the blank
				// lines between sections are part of the returned value.
				return
					@"
Описание:

Вертолет UH-60 Black Hawk (Sikorsky S-70) – многоцелевой вертолет, предназначался для замены машин Bell UH-1 и должен был перевозить 11 военнослужащих в ночном снаряжении.

История:

Поступил на вооружение Армии США, заменив вертолёт Bell UH-1.
Лётные испытания опытной модификции UH-60 были завершены в 1974 г., в 1976 г. вертолёт выиграл конкурс на поставку в Армию США.";
			}
		}

		/// <summary>
		/// Only the full names differ between English and Russian; both short names are the same
		/// text.
		/// </summary>
		protected override string FullNameEng {
			get { return "UH-60 Black Hawk"; }
		}

		protected override string FullNameRus {
			get { return "UH-60 Черный ястреб"; }
		}

		protected override string ShortNameEng {
			get { return "UH-60"; }
		}

		protected override string ShortNameRus {
			get { return "UH-60"; }
		}
	}
}
