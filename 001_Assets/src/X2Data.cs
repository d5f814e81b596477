/*
 * Catalog entry for the X2 model: constant stats, pricing, engine sound, rotor axes, and names and
 * descriptions in English and Russian, all from fixed getters. HelicopterModelTypeDataFactory
 * returns a new instance for HelicopterModelType.X2. The base class turns these values into Cost,
 * localized text and the store product. Every upgrade value and MaxEnergy are left at the base
 * defaults. The shown bot model selection never picks X2, so these stats reach play through the
 * player path or direct factory calls.
 */
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;

using UnityEngine;

#region using

#endregion

public class X2Data : HelicopterModelTypeDataBase
{
    #region Overrides of HelicopterModelTypeDataBase

    public override int AutoAimingRocketDamage
    {
        get
        {
            // Bots use 110 as is, since HelicopterInfoHelper adds no random bonus to auto-aiming
            // rocket damage.
            return 110;
        }
    }

    public override Vector3 BackRotorAxis
    {
        get
        {
            // Same vector as the base default, so overriding it changes nothing until the value is
            // edited.
            return Vector3.up;
        }
    }

    public override int BulletDamage
    {
        get
        {
            return 12;
        }
    }

    /// <summary>
    /// IsGold is false, so Cost reports 6500000 unchanged; as a gold model it would report 650.
    /// </summary>
    public override int CostInSilver
    {
        get
        {
            return 6500000;
        }
    }

    public override AudioClip EngineSound
    {
        get
        {
            // Reuses the Ka58 engine clip from the shared CommonGameObject instance instead of a
            // clip of its own.
            return CommonGameObject.Instance.EngineKa58;
        }
    }

    public override HelicopterModelType HelicopterModelType
    {
        get
        {
            // This value also drives the base Product lookup, which parses the name HelicopterX2.
            return HelicopterModelType.X2;
        }
    }

    public override bool IsGold
    {
        get
        {
            return false;
        }
    }

    public override int MoneyBonusInPercentage
    {
        get
        {
            return 0;
        }
    }

    public override int ExperienceBonusInPercentage
    {
        get
        {
            return 0;
        }
    }

    public override Vector3 MainRotorAxis
    {
        get
        {
            return Vector3.forward;
        }
    }

    public override int MaxAutoAimingRocketCount
    {
        get
        {
            // With StartWeaponPercentage at 1, a fresh or reset X2 carries 10 auto-aiming rockets,
            // 60 rockets and 300 bullets, and the ammunition setters clamp at these counts.
            return 10;
        }
    }

    public override int MaxBulletCount
    {
        get
        {
            return 300;
        }
    }

    public override int MaxHitPoints
    {
        get
        {
            // With 290 as the maximum, the low-health warning in HelicopterInfo starts below
            // min(72.5, 50) = 50 hit points. Bots start from 290 plus a bonus scaled by
            // difficulty.
            return 290;
        }
    }

    public override int MaxRocketCount
    {
        get
        {
            return 60;
        }
    }

    public override int MaxSpeed
    {
        get
        {
            // HelicopterInfo scales this by health: about 329.8 at full health and 264 at zero,
            // with vertical speed a third of that.
            return 330;
        }
    }

    public override int RocketDamage
    {
        get
        {
            // Bots add a random bonus to 45, scaled by difficulty, from the rocket helper's Level3
            // value.
            return 45;
        }
    }

    #endregion

    #region Overrides of HelicopterModelTypeDataBase

    protected override string DescriptionEng
    {
        get
        {
            // Used when the profile language is English or any language other than Russian; the
            // Russian text below is shown only for Russian.
            return "X2 Ranger\r\nFrom most current models of helicopters X2 differs in realization of by-wire control system, the two rotors (four blades each), rotating in the opposite direction to each other. Screw design is much easier to manage the aircraft, allowing the tail rotor of X2 to overclock to very high velocities. All three screws at the Sikorsky X2 are driven by a turboshaft engine - LHTEC T800-LHT-801, 1300–1800 shp (1000–1340 kW). X2 flies at a speed of 250 knots (290 mph; 460 km/h) in level flight, an unofficial speed record for a helicopter.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return
                "В 2009 году фирма Sikorsky Aircraft доставив в летно-испытательный центр в Уэст-Палм-Биче (шт. Флорида) экспериментальный скоростной вертолет Х2, приступила к выполнению основной программы летных испытаний. До этого вертолет выполнял полеты на заводе фирмы. Первый полет вертолет Х2, оснащенный соосным несущим винтом с жестким креплением лопастей и толкающим пятилопастным воздушным винтом, совершил еще в августе 2008 г. К моменту доставки в Уэст-Палм-Бич вертолет налетал 15 ч, выполняя полеты на режимах висения и горизонтальные полеты с небольшой скоростью. На заключительном этапе заводских испытаний включался толкающий воздушный винт. Однако максимальная скорость не превышала 100 км/ч. \r\nНадо отметить, что попытки создания скоростных вертолетов предпринимались и ранее, однако прирост летных характеристик при этом сводился на нет усложнением и удорожанием конструкции.\r\nДействительно, при всех своих колоссальных достоинствах современные вертолеты значительно уступают по скорости полета самолетам сравнимой мощности, размеров и грузоподъемности. В то время как самолеты давно преодолели звуковой барьер, скорость серийных вертолетов не превышает в лучшем случае 315-320 км/ч. Мировой рекорд скорости для вертолетов, по правилам ФАИ, был установлен 11 августа 1986 г. в полете над Гластонбери, гр. Сомерсет, Великобритания. На используемом для демонстрационных полетов вертолете марки Westland Linx они показали среднюю скорость 400,87 км/ч.\r\nКомпания Sikorsky предложила иное решение проблемы падения подъемной силы - концепцию опережающей лопасти, по-английски она обозначается сокращением АВС.\r\nВертолет с технологией ABC может спокойно продолжить разгон - даже после того как подъемная сила на отступающей стороне исчезнет, на наступающей она будет продолжать расти. Концепция уже доказала свою жизнеспособность на экспериментальном вертолете Sikorsky S-69. С помощью двух реактивных двигателей, создающих горизонтальную тягу, аппарат разогнался до 518 км/ч, опираясь на подъемную силу наступающих лопастей соосного винта.\r\nКогда законцовки лопастей вертолета приближаются к скорости звука, сопротивление вращению резко возрастает. Это может стать следующим скоростным пределом для вертолета. Скорость вращения несущих роторов Sikorsky X2 автоматически снижается, начиная со скорости 390 км/ч. На максимальной скорости, а это 474 км/ч, замедление составит 20%. Тот факт, что скорость горизонтального полета не определяется несущими винтами и подъемная сила используется максимально эффективно, позволяет роторам вращаться очень медленно, а вертолету - лететь очень быстро.\r\nСистема управления Sikorsky X2 - электродистанционная (Fly-by-Wire). Ни один из органов управления не имеет механической связи с исполнительными механизмами - пилот лишь отдает команды компьютеру, управляющему сервоприводами. Электронное управление позволило реализовать систему активного подавления вибраций, интеллектуальное управление шагом и скоростью вращения роторов, единую систему контроля технического состояния машины, простой переход на авторотацию в случае отказа двигателя. Все винты приводятся в движение одним турбовальным мотором LHTEC T800 мощностью свыше 1000 кВт. Общий шаг регулируется электроприводами, встроенными во втулки бесшарнирных несущих винтов. Кстати, сами винты сделаны из композитных материалов и отличаются улучшенным соотношением подъемной силы к сопротивлению за счет инновационной формы и профиля. Втулка соосного винта X2 будет заключена в аэродинамический обтекатель, который значительно снижает аэродинамическое сопротивление машины на скоростях свыше 400 км/ч.";
        }
    }

    protected override string FullNameEng
    {
        get
        {
            // Full and short names are the same in both languages, so the language setting changes
            // only the description.
            return "Sikorsky X2";
        }
    }

    protected override string FullNameRus
    {
        get
        {
            return "Sikorsky X2";
        }
    }

    protected override string ShortNameEng
    {
        get
        {
            return "X2";
        }
    }

    protected override string ShortNameRus
    {
        get
        {
            return "X2";
        }
    }

    #endregion
}
