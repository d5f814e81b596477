/*
 * Supplies the fixed stats, texts and asset links for the PZL W-3A in the same shape as the UH-60
 * data: SecureInt32 fields created once per instance and read through Value by each override.
 * Unlike that class it overrides CostInSilver and IsGold, pricing this model in silver, and it
 * leaves BackRotorAxis to the base class. Its experience and money bonuses are zero and its combat
 * limits are lower than the UH-60's, for example 170 hit points against 250 and 220 speed against
 * 270. English and Russian texts are returned by protected overrides, so only the base class or
 * subclasses can read them.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data {
	using Assets.Scripts.Utils.Price;
	using UnityEngine;
	using UnityUtils.Secure;
	
	public class W3AData : HelicopterModelTypeDataBase {
		/// <summary>
		/// Each weapon figure here is below the UH-60's: auto-aiming rocket damage 65 against 85,
		/// bullet damage 5 against 10, rocket damage 22 against 35, and counts of 3, 230 and 35
		/// against 8, 275 and 55.
		/// </summary>
		private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(65);
		private readonly SecureInt32 bulletDamage = new SecureInt32(5);
		/// <summary>
		/// Bought with silver: Cost gives this number as it is.
		/// </summary>
		private readonly SecureInt32 costInSilver = new SecureInt32(350000);
		/// <summary>
		/// Both bonus percentages are 0, where the UH-60 has 25 for each.
		/// </summary>
		private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(0);
		private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(3);
		private readonly SecureInt32 maxBulletCount = new SecureInt32(230);
		private readonly SecureInt32 maxHitPoints = new SecureInt32(170);
		private readonly SecureInt32 maxRocketCount = new SecureInt32(35);
		private readonly SecureInt32 maxSpeed = new SecureInt32(220);
		private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(0);
		private readonly SecureInt32 rocketDamage = new SecureInt32(22);

		public override int AutoAimingRocketDamage {
			get { return this.autoAimingRocketDamage.Value; }
		}

		public override int BulletDamage {
			get { return this.bulletDamage.Value; }
		}
		
		/// <summary>
		/// Reuses the EngineMd500 clip from CommonGameObject.Instance instead of a clip of its own,
		/// so replacing that clip also changes this helicopter's engine sound; the instance must be
		/// set before this is read.
		/// </summary>
		public override AudioClip EngineSound {
			get { return CommonGameObject.Instance.EngineMd500; }
		}

		public override int CostInSilver {
			get { return this.costInSilver.Value; }
		}

		public override int ExperienceBonusInPercentage {
			get { return this.experienceBonusInPercentage.Value; }
		}

		/// <summary>
		/// Paired with Product.HelicopterW3A below; both name this model in separate types, so a
		/// new model copied from this file needs both changed.
		/// </summary>
		public override HelicopterModelType HelicopterModelType {
			get { return HelicopterModelType.W3A; }
		}

		/// <summary>
		/// Always false here, matching the price given in silver by CostInSilver.
		/// </summary>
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
			get { return Product.HelicopterW3A; }
		}

		public override int RocketDamage {
			get { return this.rocketDamage.Value; }
		}

		protected override string DescriptionEng {
			get {
				// Verbatim string: it begins with a line break, and each "" inside it yields one
				// literal quote, as around Falcon.
				return
					@"
W-3A Sokol - multi-purpose helicopter, developed by Polish company PZL Swidnik-based multi-purpose helicopter Kania. Construction of the five pilot helicopters W-3A Sokol began in 1978., The first of which flew on 16 November 1979., The second - May 6, 1982., And production began in 1985. The first batch of 50 vehicles was built in the mid-1991., Delivered the Polish Air Force (3 cars), Burma (12) and Aeroflot (20). 

The helicopter is a B-3 ""Falcon"" were factory, government, operational and control tests. Factory flight tests took place during the period from November 1983 to April 1988 - in five pilot helicopters and four cars of information of the party. A total of 3386 operations with a common touch of 2434 hours. The total operating time during production tests (including land and bench tests) was 4399 hours.";
			}
		}

		protected override string DescriptionRus {
			get {
				// The Russian text is one long paragraph after its leading line break, with a
				// doubled quote pair producing literal quotes inside it.
				return
					@"
W-3A Sokol - многоцелевой вертолет, разработанный польской фирмой PZL Swidnik на базе многоцелевого вертолета Kania. Вертолет имеет несущий винт (состоящий из четырех лопастей) и трехлопастной хвостовой винт. Лопасти несущего и хвостового винтов выполнены из стеклопластика. Состоят из лонжерона и хвостовой части с сотовым заполнителем. Крепление лопастей к корпусу втулки осуществляется посредством шарниров. Для уменьшения вибрации и улучшения комфортабельности полета на втулке несущего винта установлен маятниковый виброгаситель типа ""Соломон"". Шасси вертолета трехопорное, неубирающееся в полете. Передняя опора самоориентирующаяся, с двумя спаренными колесами размером 400 х 150 мм. На основных опорах шасси установлены тормозные колеса размером 500 х 250 мм. Одновременное торможение обоих колес осуществляется с помощью пневмосистемы. Для обеспечения посадки на снег предусмотрена возможность установки лыж. Управление вертолетом - двойное, осуществляется с правого и левого кресел экипажа с помощью рычагов общего шага, ручек циклического шага и педалей. В системе управления установлен автопилот АП-ВЗ для автоматической стабилизации углового положения вертолета по крену и тангажу. Гидравлическая система вертолета состоит из основной и дублирующей систем. Основная гидросистема осуществляет питание гидроусилителей управления несущим и рулевым винтами, рулевых машинок автопилота, демпфера педалей управления рулевым винтом, фрикциона рычага общего шага. Дублирующая система осуществляет питание только гидроусилителей управления винтами. Топливная система вертолета обеспечивает подачу топлива к каждому двигателю по самостоятельной схеме, а также работу обоих двигателей при отказе одной из этих систем. Топливо размещается в четырех мягких резиновых баках общей емкостью 1700 литров. Резиновые баки размещены под полом центральной части фюзеляжа. Для увеличения дальности полета в транспортной кабине предусмотрена установка дополнительного жесткого бака вместимостью 945 литров. Противопожарная защита служит для тушения пожара в подкапотном пространстве двигателей и главного редуктора. Она состоит из двух огнетушителей, двух исполнительных блоков, датчиков сигнализации пожара и сигнальных табло. Для защиты от обледенения имеется электротепловая ПОС лопастей несущего и рулевого винтов, лобовых стекол кабины экипажа; ПВД и воздушно-тепловая ПОС входов двигателей (лопатки ВНА и обтекатель стартера), сепараторов и трубок эжекции ПЗУ. Входные тоннели двигателей и гриб ПЗУ обогреваются маслом, циркулирующим в маслосистеме. Система кондиционирования, отопления и вентиляции регулирует температуру воздуха и осуществляет вентиляцию, обогрев и охлаждение кабин, обдув изнутри остекления кабины экипажа. Воздух для отопления и вентиляции отбирается от компрессоров двигателей. Для кондиционирования кабин используется устанавливаемый по требованию блок кондиционера, куда входит воздухо-воздушный радиатор и турбохолодильник. Аварийно-спасательное оборудование вертолета включает в себя аварийные выходы, аварийное освещение и маркировку.";
			}
		}

		protected override string FullNameEng {
			// The English full name translates the model name, while both short names keep only
			// the designation and are identical.
			get { return "PZL W-3A Falcon"; }
		}

		protected override string FullNameRus {
			get { return "PZL W-3A Сокол"; }
		}

		protected override string ShortNameEng {
			get { return "PZL W-3A"; }
		}

		protected override string ShortNameRus {
			get { return "PZL W-3A"; }
		}
	}
}
