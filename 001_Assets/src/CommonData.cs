/// <summary>
/// Supplies fixed per-model data for six helicopter models. Each model is a subclass of
/// HelicopterModelTypeDataBase, and each overrides the same set of getters with constants. The
/// public getters give combat numbers (damage per weapon type, ammunition capacities, hit points,
/// speed), a price in silver, a gold flag and two bonus percentages. The protected getters give
/// full names, short names and descriptions in English and Russian. None of the classes declares a
/// field, so repeated reads return the same values, except EngineSound, which reads an audio clip
/// from the CommonGameObject singleton at call time. Prices run from 95000 (Md500Data) to 8000000
/// (At99Data), and only the two gold models, At99Data and Ka50Data, have non-zero bonuses.
/// </summary>
public class At99Data : HelicopterModelTypeDataBase
{
    /// <summary>
    /// Empty constructor. The class declares no fields, so an instance holds no data of its own and
    /// every value below comes from a constant getter. Construction adds nothing beyond what the
    /// base constructor does.
    /// </summary>
    public At99Data()
    {
    }

    /// <summary>
    /// Damage of one auto-aiming rocket; 120 is the highest in this file. In every class here this
    /// value exceeds RocketDamage, which in turn exceeds BulletDamage (here 120 &gt; 45 &gt; 12). A
    /// full auto-aiming load is 12 × 120 = 1440 damage.
    /// </summary>
    public override int AutoAimingRocketDamage
    {
        get
        {
            return 120;
        }
    }

    /// <summary>
    /// Damage per bullet. With MaxBulletCount at 300, a full belt amounts to 300 × 12 = 3600
    /// damage. That compares with 3000 for Ka58Data (300 × 10) and 950 for Md500Data (190 × 5).
    /// </summary>
    public override int BulletDamage
    {
        get
        {
            return 12;
        }
    }

    /// <summary>
    /// Price in silver. 8000000 is the top of the range in this file: 1.6 times Ka58Data's 5000000
    /// and about 84 times Md500Data's 95000.
    /// </summary>
    public override int CostInSilver
    {
        get
        {
            return 8000000;
        }
    }

    /// <summary>
    /// Reads the clip from the CommonGameObject singleton on every call rather than keeping it, so
    /// the singleton must exist by the time this is read; member access on a null Instance would
    /// throw NullReferenceException. It returns EngineKa58, the same member Ka58Data returns, so
    /// both models sound alike.
    /// </summary>
    public override UnityEngine.AudioClip EngineSound
    {
        get
        {
            return CommonGameObject.Instance.EngineKa58;
        }
    }

    /// <summary>
    /// Ties this data class to its enum member. Each of the six classes returns a different member
    /// (At99, Ka50, Ka52, Ka58, Md500, Mi24), so the value tells which class an instance is.
    /// </summary>
    public override Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType HelicopterModelType
    {
        get
        {
            return Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType.At99;
        }
    }

    /// <summary>
    /// Gold flag. In this file it is true only for At99Data and Ka50Data, and those are the only
    /// two classes with non-zero money and experience bonuses. Keeping that pairing means changing
    /// this flag and both bonus getters together.
    /// </summary>
    public override bool IsGold
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Money bonus as a whole-number percentage. Both gold classes return the same number for money
    /// and experience (35 here, 15 in Ka50Data), and every non-gold class returns 0 for both.
    /// </summary>
    public override int MoneyBonusInPercentage
    {
        get
        {
            return 35;
        }
    }

    public override int ExperienceBonusInPercentage
    {
        get
        {
            return 35;
        }
    }

    /// <summary>
    /// Only At99Data overrides the rotor axis in this file; the other five classes keep whatever
    /// MainRotorAxis the base class supplies. Vector3.up is the unit vector (0, 1, 0).
    /// </summary>
    public override UnityEngine.Vector3 MainRotorAxis
    {
        get
        {
            return UnityEngine.Vector3.up;
        }
    }

    /// <summary>
    /// Auto-aiming rocket capacity; 12 is the largest here. Across the file the counts climb 3, 5,
    /// 6, 7, 10, 12, going from Md500Data through Mi24Data, Ka50Data, Ka52Data and Ka58Data to this
    /// class.
    /// </summary>
    public override int MaxAutoAimingRocketCount
    {
        get
        {
            return 12;
        }
    }

    public override int MaxBulletCount
    {
        get
        {
            return 300;
        }
    }

    /// <summary>
    /// Hit points. 320 is the highest in this file, 20 above Ka58Data's 300 and 100 above the 220
    /// shared by Ka50Data and Ka52Data.
    /// </summary>
    public override int MaxHitPoints
    {
        get
        {
            return 320;
        }
    }

    /// <summary>
    /// Rocket capacity of 65, equal to Ka58Data. At 45 damage each, a full load is 65 × 45 = 2925.
    /// </summary>
    public override int MaxRocketCount
    {
        get
        {
            return 65;
        }
    }

    /// <summary>
    /// Speed value 280 sits below Ka58Data's 290. Speed is the only combat getter where At99Data is
    /// neither highest nor tied for highest.
    /// </summary>
    public override int MaxSpeed
    {
        get
        {
            return 280;
        }
    }

    public override int RocketDamage
    {
        get
        {
            return 45;
        }
    }

    /// <summary>
    /// Protected, so code outside the class hierarchy cannot read it directly. Line breaks inside
    /// the text are written as \r\n pairs, which is the convention every description in this file
    /// uses wherever it breaks lines.
    /// </summary>
    protected override string DescriptionEng
    {
        get
        {
            return "AT-99 “Scorpion” Gunship \r\nAT-99 “Scorpion” Gunship is a VTOLducted fan rotor helicopter. AT-99 has two forward-mounted stub pylons that are armed with four gimbal-mounted 50-caliber guns with 700 rounds per minute cyclic rate of fire. It carries two gun-type weapons, two dual 50 cal. machine guns and two triple 20 mm Gatling Guns. The Scorpion has two pairs of huge stub-wing pylons to carry its armament of 150 TK-411 WAFAR (Wrap-Around Fin Aerial Rocket) in ten 15-tube rocket launchers. The top speed of the Scorpion is 200 knots, an effective combat range of 800 kilometers at 100 mp/h cruise.";
        }
    }

    /// <summary>
    /// Built only from string literals joined with +, so each read yields one fixed string. Some
    /// fragments begin with a space or end with \r\n because a sentence runs across the join; the
    /// spacing and breaks at each seam must be kept when editing.
    /// </summary>
    protected override string DescriptionRus
    {
        get
        {
            return "Официальное название AT-99 Gunship \r\n" +
                    "Общепринятое Scorpion \r\n" +
                    "Габариты 11,17 метров в длину, 8,72 метра ширины, 3,51 метра в высоту \r\n" +
                    "Крейсерская скорость 190 узлов, 140 узлов в атмосфере Пандоры. \r\n" +
                    "Дальность полета 800 км с полным запасом топлива и боевой нагрузкой. \r\n" +
                    "Силовая установка Две независимые системы соосного типа, в общей сложности четыре 3-лопастных винта. Два турбогенератора кольцевых керамических двигателей реверсивного расположения Магнуссен KE-76. \r\n" +
                    "Навигация и наблюдение Тепловизор, радиолокатор, система радио – электронной идентификации(IFF(ответчик «свой – чужой»), пассивные системы экранирования. \r\n" +
                    "Вооружение Четыре «пушки Гаусса» калибра .50, темп стрельбы 700 выстрелов в минуту. Скорпион имеет две пары крыльев- пилонов для монтажа дополнительного вооружения. Кроме того, несет 150 ракет ТК-411 WAFAR (Wrap-Around Fin Aerial Rocket) в десяти 15-зарядных пусковых трубах. Назначение ракет изменяется в соответствии с \r\n" +
                    " типом боеголовки, которая может варьироваться в зависимости от тактической обстановки. Восемь ракет Hawkeye Hellfire (Helicopter Launched Fire-and-forget) класса «воздух – воздух» с датчиком самонаведения, используются для поражения воздушных целей. \r\n\r\n" +
                        "Общие положения \r\n\r\n" +
                        "AT-99 'Скорпион' Gunship является образчиком двухтурбинного транспортного средства вертикального взлета и посадки (VTOL). Он защищен легкой композитной броней в обшивке кабины и навесом из многослойного пуленепробиваемого материала, состоящего из оксинитрида алюминия и поликарбоната. Оружие находятся под контролем штатного бортового компьютера. Есть возможностью ручного управления пилотом в условиях высокой ЭМП. Дисплей пилота прозрачный, кругового погружения. \r\n" +
                    "Огонь контролируется IFF (Identification Friend/Foe)»свой – чужой» системой блокировки, которая предотвращает дружественный огонь в сложных сражениях со многими участниками с обеих сторон. По существу, орудие отказывается вести огонь, если прогнозируемый конус траектории полета дружественного объекта будет накладываться на траекторию максимальной дальности полета снаряда. Все воздушные транспортные средства на Пандоре могут отслеживать друг друга в границах театра боевых действий в режиме реального времени, используя IFF маяки, данные о которых будут интегрированы в системы вооружения через IFF ответчик. \r\n" +
                    "Кресла–катапульты нет, так что при угасании движка единственный выход–авторотация (поясняю, если, при отказе двигателя вертолета развернуть лопасти максимально круто к ветру (почти горизонтально), винт будет вращатся за счет встречного потока, создаваемая сила позволит вертолету планировать). Скорпион, как и все вертолеты конца 21 века, имеет один серьезный недостаток. Если лопастная система повреждена достаточно, чтобы вызвать расцентровку на концентраторе винта или выброс лезвия, вертолет получит серьезные повреждения, в результате центробежной силы мусора, отлетевшего в сторону корпуса. Затем немедленно следует асимметричный снос, который вызывает неконтролируемую бочку, а затем полную гибель транспортного средства \r\n" +
                        " Этот дефект компенсируется за счет ударопрочной керамики и углеродных нанотрубок в круговых ободах, которые защищают винт. Эти обода являются достаточно надежными и могут выдержать значительные удары. Они также не позволяют лопастям контактировать с препятствиями, когда вертолет эксплуатируется в сложных условиях. Это делает вертолеты идеально подходящими для воздушных операций в небе Пандоры, среди тропических лесов и парящих гор. Специальные 'противо-лианные' резаки (упоминаются Труди) были добавлены на передние кромки корпуса и защитные обода. Они направляют любые опасные ветви и лианы на режущие кромки, очень похожие на устройства для разрезания проводов ЛЭП, которые использовались на вертолетах Земли в течение двух столетий. \r\n" +
                    "Тактико – технические характеристики \r\n" +
                        "Сдвоенные двигатели Скорпиона действуют так же, как любые стандартные вертолеты с середины 21-го века по настоящее время. Максимальная скорость составляет 190 узлов на Земле. Его винтовая система выдерживает до 3G положительной и до 2G отрицательной перегрузки, с 2% - ным инженерным фактором (ошибки при сборке). Максимальная скорость набора высоты 545 метров в минуту, с полным запасом топлива и боевой нагрузкой. \r\n" +
                        "Как и Bell AH-1 Аэрокобра Gunship 'Скорпион' представляет собой легкую, маневренную и адаптируемую летающую платформу. Стандартная конфигурация включает в себя: два передних орудия, ракетные стойки на основном крыле, нижние пилоны в середине фюзеляжа, а также ракетные контейнеры на нижнем пилоне спереди. Скорпион, как правило, загружен восемью ракетами «воздух-воздух» Соколиный Глаз и десятью ракетами класса «воздух-земля» ТК-411. \r\n" +
                        "Композитные трехлопастные винты составляют 5,49 метра в диаметре, и накладываются друг на друга в коаксиальной (т.е. опять - таки просто соосной) конфигурации. Есть две соосные системы, по одной с каждой стороны, представляющие собой пилоны, в которых монтируются винты. Пилоны закрепляются под углом восемь градусов вверх (стандартный диэдр (угол, образуемый двумя плоскостями) для стабильной работы сдвоенной канально-винтовой системы.) \r\n" +
                        "Подъемная сила может увеличиваться или уменьшаться общим шагом (углом наклона вообще и лопастей в частности) системы винтов, которая приводится в действие сервоприводами, установленные в основании каждой из шести лопастей. Общий шаг контролируется стандартного типа регулятором, расположенным под левой рукой пилота, нажатием вверх или вниз. Винты в свою очередь, при постоянных об /мин(RPM), с общим шагом, суммарно создают подъемные воздушные колонны. Постоянная частота об /мин поддерживается бортовым компьютером. Дросселя (то бишь ручная регулировка об /мин) используются пилотом только при ручном управлении, и, как правило, стопорятся в походном режиме. В условиях боевых действий или аварийном состоянии, дросселя могут в полностью открытом положении дать 120% от стандартной мощности, но это приближает скорость лопастей к скорости звука, что в атмосфере сокращает жизнь винтовой системы из-за вибрации. \r\n" +
                        "При зависании и на малых скоростях полета, общий шаг корпуса соотноситься с шагом винтов. Угол тангажа (наклон носа вверх – вниз и соответственно взлет – снижение) управляется джойстиком в правой руке пилота, установленного на правом подлокотнике. \r\n" +
                        "Крен регулируется за счет разницы общего шага в левой и правой винтовых системах. Регулируется все той же системой сервоприводов. Управляется наклоном джойстика влево – вправо. \r\n" +
                        "Рыскание (поворот) совершается посредством разворота винтов правого и левого борта на противоположные углы, относительно друг друга (например винты правого пилона вниз – назад, левого вниз – вперед). Рысканье контролируется педалями, традиционными еще со времен первых моделей вертолетов (и в малой авиации вообще). \r\n" +
                        "Перемещение вперед - назад осуществляется посредством одинакового наклона винтов правого и левого борта. Это осуществляется сервоприводами, находящимися в основании обоих пилонов. Для ускорения вперед, левый и правый пилоны направляют свои воздушные колонны в корму. И разворачиваются наоборот для замедления. Любая система соосных, противоположно вращающихся винтов имеет нейтральный крутящий момент (поэтому и не нужен хвостовой винт), следовательно пилоны не имеют углового сноса при рыскания, или ускорении\\торможении. Управление осуществляется наклоном джойстика вперед - назад. \r\n" +
                            " Существует незначительный маятниковый момент в подъемной системе, который обеспечивает стабильность в режиме зависания, что приводит к характерному «зарыванию носом», при ускорении из положения зависания, но эта особенность не видна на высоких скоростях, благодаря стабилизирующей роли хвостового оперения. \r\n" +
                            " Силовая установка состоит из двух турбогенераторов мощностью 1970 л.с., 1469 кВт, питание по общей распред. линии. От главной силовой линии отходят две побочные, которые питают два независимых движка, расположенные на соответствующих бортах, а не в центре. Существует резервный ультраконденсатор (мега – батарейка), которая может поддерживать частоту об / мин в течение двух минут, в случае полного отказа двигателя.";
        }
    }

    /// <summary>
    /// For this model the Eng and Rus getters of the full name return identical strings, and so do
    /// the short-name getters. Ka50Data, Ka52Data, Ka58Data and Mi24Data instead return a different
    /// Russian full name.
    /// </summary>
    protected override string FullNameEng
    {
        get
        {
            return "AT-99 Scorpion";
        }
    }

    protected override string FullNameRus
    {
        get
        {
            return "AT-99 Scorpion";
        }
    }

    protected override string ShortNameEng
    {
        get
        {
            return "AT-99";
        }
    }

    protected override string ShortNameRus
    {
        get
        {
            return "AT-99";
        }
    }
}

/// <summary>
/// Ka-50 model data: a gold model with 15 percent bonuses, priced at 1776000, which lies between
/// Mi24Data and Ka52Data.
/// </summary>
public class Ka50Data : HelicopterModelTypeDataBase
{
    /// <summary>
    /// Empty, as in every class here. There is no field to set, and all data comes from the
    /// getters.
    /// </summary>
    public Ka50Data() 
    {
    }

    /// <summary>
    /// 80 per auto-aiming rocket. Ka50Data and Ka52Data are the only classes that share this value;
    /// the others return 120, 100, 70 and 50.
    /// </summary>
    public override int AutoAimingRocketDamage
    {
        get
        {
            return 80;
        }
    }

    /// <summary>
    /// 8 damage per bullet. With 240 bullets, a full belt gives 240 × 8 = 1920.
    /// </summary>
    public override int BulletDamage
    {
        get
        {
            return 8;
        }
    }

    /// <summary>
    /// 1776000 is 194000 below Ka52Data's 1970000, even though this gold model pays bonuses that
    /// Ka52Data does not.
    /// </summary>
    public override int CostInSilver
    {
        get
        {
            return 1776000;
        }
    }

    /// <summary>
    /// Returns this model's own clip, EngineKa50. Like every EngineSound override here, the result
    /// depends on CommonGameObject.Instance at the moment of the read.
    /// </summary>
    public override UnityEngine.AudioClip EngineSound
    {
        get
        {
            return CommonGameObject.Instance.EngineKa50;
        }
    }

    public override Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType HelicopterModelType
    {
        get
        {
            return Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType.Ka50;
        }
    }

    /// <summary>
    /// One of the two gold models. MoneyBonusInPercentage and ExperienceBonusInPercentage are
    /// non-zero only where this flag is true.
    /// </summary>
    public override bool IsGold
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// 15 percent, less than half of At99Data's 35. The experience bonus below matches it.
    /// </summary>
    public override int MoneyBonusInPercentage
    {
        get
        {
            return 15;
        }
    }

    public override int ExperienceBonusInPercentage
    {
        get
        {
            return 15;
        }
    }

    /// <summary>
    /// Six auto-aiming rockets at 80 each: 6 × 80 = 480. That is one rocket short of Ka52Data's 7 ×
    /// 80 = 560.
    /// </summary>
    public override int MaxAutoAimingRocketCount
    {
        get
        {
            return 6;
        }
    }

    public override int MaxBulletCount
    {
        get
        {
            return 240;
        }
    }

    public override int MaxHitPoints
    {
        get
        {
            return 220;
        }
    }

    /// <summary>
    /// 50 rockets × 35 damage = 1750, against Ka52Data's 60 × 30 = 1800. This model has fewer
    /// rockets, but each one hits harder.
    /// </summary>
    public override int MaxRocketCount
    {
        get
        {
            return 50;
        }
    }

    /// <summary>
    /// 250, which is 20 below Ka52Data's 270 and 10 above Mi24Data's 240.
    /// </summary>
    public override int MaxSpeed
    {
        get
        {
            return 250;
        }
    }

    public override int RocketDamage
    {
        get
        {
            return 35;
        }
    }

    /// <summary>
    /// One literal with \r\n pairs for paragraph breaks. The escaped \" quotes are part of the text
    /// and must stay escaped if the string is edited.
    /// </summary>
    protected override string DescriptionEng
    {
        get
        {
            return "Ka-50\r\nThe Kamov Ka-50 \"Black Shark\" (Russian: Чёрная акула; Chornaya Akula Black Shark, NATO reporting name: Hokum A) is a single-seat Russian attack helicopter with the distinctive coaxial rotor system of the Kamov design bureau. It was designed in the 1980s and adopted for service in the Russian army in 1995. It is currently manufactured by the Progress company in Arsenyev.\r\n\r\nThe Ka-50 was designed to be small, fast and agile to improve survivability and lethality. For minimal weight and size (thus maximum speed and agility) it was—uniquely among gunships–to be operated by a single pilot only. Kamov concluded after thorough research of helicopter combat in Afghanistan and other war zones that the typical attack mission phases of low-level approach, pop-up target acquisition and weapon launch do not simultaneously demand navigation, maneuvering and weapons operation of the pilot; and thus with well-designed support automation a single pilot can carry out the entire mission alone.\r\n\r\nLike other Kamov helicopters, it features Kamov's characteristic contra-rotating co-axial rotor system, which removes the need for the entire tail rotor assembly and improves the aircraft's aerobatic qualities—it can perform loops, rolls and “the funnel” (circle-strafing), where the aircraft maintains a line-of-sight to the target while flying circles of varying altitude, elevation and airspeed around it. Using two rotors means that a smaller rotor with slower-moving rotor tips can be used compared to a single-rotor design.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Описание:\r\n\r\nРабота по созданию боевого вертолета Ка-50 началась на Вертолетном научно-техническом комплексе им. Н.И. Камова в 1977 г. Основу парка боевых вертолетов Советской армии в то время составляли Ми-24, которые по своим характеристикам не могли противостоять новому американскому боевому вертолету огневой поддержки AH-64 \"Апач\", разработка которого шла полным ходом.\r\nИспользуя соосную схему (при этой схеме несущие винты расположены на одной оси и вращаются в противоположном направлении), конструкторам удалось создать вертолет простой в управлении, как в ручном, так и в автоматическом режиме, имеющий отличную маневренность и высокую боевую живучесть. Его скороподъемность достигает 30 м/с.\r\nКа-50 способен перемещаться боком, т.е. скользить со скоростью 80 км/ч, и летать назад со скоростью 90 км/ч. Перемена направления движения на противоположное происходит за несколько секунд. Ка-50 единственный в мире вертолет способный в течении 12 часов висеть на одном месте.\r\nОснову боевой мощи Ка-50 составляют противотанковое управляемое вооружение, неуправляемые ракеты и пушка. Сверхзвуковые противотанковые ракеты \"Вихрь\" способны поражать как наземные, так и перемещающиеся, со скоростью 800 км/ч, воздушные цели. Мощна япушечная установка калибра 30 мм имеет переменный темп стрельбы и выбор типа снаряда из двух патронных ящиков, снаряженных бронебойными и осколочно-фугасными снарядами, что позволило на 30% повысить эффективность поражения бронированных и воздушных целей. Пушка имеет возможность перемещаться в вертикальной и горизонтальной плоскостях, выдерживая направления стрельбы.\r\nОсобенно тщательно разработаны элементы защиты пилота и топливной системы. Пилот Ка-50 размещен в полностью бронированной кабине и имеет возможность катапультироваться при любой скорости и высоте. Особенности размещения топливной системы исключают возможность возникновения пожара при аварийной жесткой посадке. Вернолет способен продолжать полет на одном двигателе при пожаре другого.\r\nКа-50, выполнивший свой первый полет летом 1982 г., по мнению специалистов ВВС, а так же зарубежных экспертов - не просто хорошая машина, это новое направление в вертолетостроении и тактике армейской авиации. И не случайно он был принят на вооружение армии России, как вертолет XXI века.\r\n\r\nИстория:\r\n\r\nКа-50 (Hokum A по классификации НАТО, известен под именем «Чёрная акула») — советский/российский боевой одноместный ударный вертолёт, предназначенный для поражения бронетанковой и механизированной техники, воздушных целей и живой силы на поле боя.\r\n\r\nВертолёт, разработанный ОКБ Камова под руководством главного конструктора Сергея Викторовича Михеева, принят на вооружение в 1995 году.\r\n\r\nСерийное производство прекращено с января 2009 года[1], в дальнейшем планируется производство только его обновлённой двухместной модификации — Ка-52 ";
        }
    }

    protected override string FullNameEng
    {
        get
        {
            return "KA-50 Black Shark";
        }
    }

    /// <summary>
    /// Differs from FullNameEng, while ShortNameEng and ShortNameRus return the same string.
    /// </summary>
    protected override string FullNameRus
    {
        get
        {
            return "KA-50 Черная Акула";
        }
    }

    protected override string ShortNameEng
    {
        get
        {
            return "KA-50";
        }
    }

    protected override string ShortNameRus
    {
        get
        {
            return "KA-50";
        }
    }
}

/// <summary>
/// Ka-52 model data: a non-gold model priced at 1970000, just above Ka50Data and well below
/// Ka58Data.
/// </summary>
public class Ka52Data : HelicopterModelTypeDataBase
{
    public Ka52Data()
    {
    }

    public override int AutoAimingRocketDamage
    {
        get
        {
            return 80;
        }
    }

    /// <summary>
    /// 9 damage × 250 bullets = 2250 per full belt, above Ka50Data's 1920.
    /// </summary>
    public override int BulletDamage
    {
        get
        {
            return 9;
        }
    }

    public override int CostInSilver
    {
        get
        {
            return 1970000;
        }
    }

    /// <summary>
    /// Reads EngineKa52 from the singleton. Each Ka class reads the member matching its own name,
    /// and At99Data reuses EngineKa58.
    /// </summary>
    public override UnityEngine.AudioClip EngineSound
    {
        get
        {
            return CommonGameObject.Instance.EngineKa52;
        }
    }

    public override Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType HelicopterModelType
    {
        get
        {
            return Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType.Ka52;
        }
    }

    /// <summary>
    /// Not gold, so both bonus getters below return 0, as they do in every non-gold class here.
    /// </summary>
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

    public override int MaxAutoAimingRocketCount
    {
        get
        {
            return 7;
        }
    }

    public override int MaxBulletCount
    {
        get
        {
            return 250;
        }
    }

    /// <summary>
    /// 220 hit points, the same as Ka50Data despite the higher price.
    /// </summary>
    public override int MaxHitPoints
    {
        get
        {
            return 220;
        }
    }

    public override int MaxRocketCount
    {
        get
        {
            return 60;
        }
    }

    /// <summary>
    /// 270, below Ka58Data's 290 and At99Data's 280.
    /// </summary>
    public override int MaxSpeed
    {
        get
        {
            return 270;
        }
    }

    /// <summary>
    /// 30 per rocket: lower than Ka50Data's 35 and equal to Mi24Data's.
    /// </summary>
    public override int RocketDamage
    {
        get
        {
            return 30;
        }
    }

    /// <summary>
    /// This text and DescriptionRus cover the same points in two languages, so keeping them in step
    /// means editing both.
    /// </summary>
    protected override string DescriptionEng
    {
        get
        {
            return "Multi-purpose all-weather combat helicopter Ka-52 \"Alligator\" - a double modification of the assaulting Ka-50. Designed for a wide range of combat missions day and night at any time of year with all the means of destruction Ka-50\r\nA large number of options for weapons is achieved placement on the right side of the mobile rapid-guns, as well as six hard points under the wing in various combinations ATGM rockets, missiles, air-to-air missiles, small arms and cannon, container type, and bombs of various caliber. On the combat power of weapons, \"Alligator\" is not inferior to the Ka-50 and exceeds all other existing combat helicopters. The total mass weapons of destruction on the underwing holders is 2000 kg.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Многоцелевой всепогодный боевой вертолет Ка-52 \"Аллигатор\" - двухместная модификация ударного Ка-50. Предназначен для решения широкого круга боевых задач днем и ночью в любое время года с применением всех средств поражения Ка-50\r\nБольшое число вариантов вооружения достигается размещением на правом борту скорострельной подвижной пушки, а также на шести точках подвески под крылом в различных сочетаниях ПТУР, НАР, ракет \"воздух-воздух\", стрелково-пушечного оружия контейнерного типа и бомб различного калибра. По боевой мощи оружия \"Аллигатор\" не уступает Ка-50 и превосходит все остальные существующие боевые вертолеты. Общая масса средств поражения на подкрыльевых держателях составляет 2000 кг.";
        }
    }

    protected override string FullNameEng
    {
        get
        {
            return "KA-52 Alligator";
        }
    }

    protected override string FullNameRus
    {
        get
        {
            return "KA-52 Аллигатор";
        }
    }

    protected override string ShortNameEng
    {
        get
        {
            return "KA-52";
        }
    }

    protected override string ShortNameRus
    {
        get
        {
            return "KA-52";
        }
    }
}

/// <summary>
/// Ka-58 model data: the most expensive non-gold model and the fastest of the six.
/// </summary>
public class Ka58Data : HelicopterModelTypeDataBase
{
    public Ka58Data()
    {
    }

    /// <summary>
    /// 100 per auto-aiming rocket, between the 80 of Ka50Data and Ka52Data and the 120 of At99Data.
    /// </summary>
    public override int AutoAimingRocketDamage
    {
        get
        {
            return 100;
        }
    }

    /// <summary>
    /// 10 damage × 300 bullets = 3000 per full belt, 600 short of At99Data.
    /// </summary>
    public override int BulletDamage
    {
        get
        {
            return 10;
        }
    }

    /// <summary>
    /// 5000000 silver. This is the highest price among classes whose IsGold is false.
    /// </summary>
    public override int CostInSilver
    {
        get
        {
            return 5000000;
        }
    }

    /// <summary>
    /// Same EngineKa58 member that At99Data returns, so changing that clip on CommonGameObject
    /// changes the sound of both models.
    /// </summary>
    public override UnityEngine.AudioClip EngineSound
    {
        get
        {
            return CommonGameObject.Instance.EngineKa58;
        }
    }

    public override Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType HelicopterModelType
    {
        get
        {
            return Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType.Ka58;
        }
    }

    /// <summary>
    /// Not gold, so MoneyBonusInPercentage and ExperienceBonusInPercentage return 0.
    /// </summary>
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

    /// <summary>
    /// 10 auto-aiming rockets × 100 damage = 1000, second only to At99Data's 1440.
    /// </summary>
    public override int MaxAutoAimingRocketCount
    {
        get
        {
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

    /// <summary>
    /// 300 hit points, second to At99Data's 320.
    /// </summary>
    public override int MaxHitPoints
    {
        get
        {
            return 300;
        }
    }

    public override int MaxRocketCount
    {
        get
        {
            return 65;
        }
    }

    /// <summary>
    /// 290, the highest MaxSpeed in this file.
    /// </summary>
    public override int MaxSpeed
    {
        get
        {
            return 290;
        }
    }

    public override int RocketDamage
    {
        get
        {
            return 40;
        }
    }

    /// <summary>
    /// Unlike four of the six English descriptions, this one contains no \r\n breaks and is a
    /// single unbroken literal.
    /// </summary>
    protected override string DescriptionEng
    {
        get
        {
            return "The newest ``invisible`` Russian helicopter, manufactured using stealth technology. At the same time, the use of composed materials and a concealed weapons mount improves the helicopter`s responsiveness, and the use of an internal mount and shortened external pylons makes it possible to carry on board about two metric tons of weapons, including a guided ground missile system, air-to-ground rocket launcher, and anti-aircraft missile systems.The helicopter differs from previous models by its higher maximum speed, its precision aiming equipment for its on-board artillery system, and its increased maneuverability and responsiveness. Maximum speed is achieved when the external pylons for hung equipment are removed. BR BR Weaponry (6 mounts, 2 of them internal): BR - built-in 30mm 2A42M cannon BR - Vikhr guided anti-tank rocket BR - Igla-V rocket launcher BR - Kh-29T rocket launcher BR - S-8 unguided folding-fin rocket BR BR";
        }
    }

    /// <summary>
    /// The Russian version does use \r\n breaks, so the two languages are laid out differently.
    /// </summary>
    protected override string DescriptionRus
    {
        get
        {
            return "Новейший  из Российских`` вертолетов -невидимок``, изготовленный с использованием технологии \"стелс\". \r\nВ то же время, использование композиционных материалов и скрытого оружия  серьезно  улучшает характеристики управления вертолета и использование внутреннего монтажа и сокращения  внешних пилонов позволяет иметь на борту около двух тонн оружия, в том числе  РК, класса \"воздух-земля\" ракетная установка, и зенитно-ракетные системы воздух-воздух.\r\nВертолет отличается от предыдущих моделей более высокой максимальной скоростью, точности прицельного оборудование для своей системы бортовой системы вооружения, и его повышенную маневренность и оперативность. Максимальная скорость достигается приубранных  внешних пилонах, \r\nВооружение (6 монтирует, из них 2 внутренних): BR - встроенная 30-мм пушки 2A42M BR - Вихрь руководствоваться ракеты противотанковых BR - Игла-V ракетная установка БР - Х-29Т ракетная установка БР - С-8 для запуска неуправляемых крылатых  ракет";
        }
    }

    protected override string FullNameEng
    {
        get
        {
            return "KA-58 Black Ghost";
        }
    }

    protected override string FullNameRus
    {
        get
        {
            return "KA-58 Черный призрак";
        }
    }

    protected override string ShortNameEng
    {
        get
        {
            return "KA-58";
        }
    }

    protected override string ShortNameRus
    {
        get
        {
            return "KA-58";
        }
    }
}

/// <summary>
/// MD500 model data: the entry model, with the lowest or tied-lowest value in every numeric getter
/// of this file and the lowest price.
/// </summary>
public class Md500Data : HelicopterModelTypeDataBase
{
    public Md500Data()
    {
    }

    /// <summary>
    /// 50, the lowest auto-aiming damage here. Three rockets give 3 × 50 = 150 in total.
    /// </summary>
    public override int AutoAimingRocketDamage
    {
        get
        {
            return 50;
        }
    }

    /// <summary>
    /// 5 damage per bullet × 190 bullets = 950 per full belt, roughly a quarter of At99Data's 3600.
    /// </summary>
    public override int BulletDamage
    {
        get
        {
            return 5;
        }
    }

    /// <summary>
    /// 95000 silver. The next price up is Mi24Data's 740000, nearly eight times as much.
    /// </summary>
    public override int CostInSilver
    {
        get
        {
            return 95000;
        }
    }

    /// <summary>
    /// Reads this model's own clip, EngineMd500, from the singleton on each call.
    /// </summary>
    public override UnityEngine.AudioClip EngineSound
    {
        get
        {
            return CommonGameObject.Instance.EngineMd500;
        }
    }

    public override Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType HelicopterModelType
    {
        get
        {
            return Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType.Md500;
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

    public override int MaxAutoAimingRocketCount
    {
        get
        {
            return 3;
        }
    }

    public override int MaxBulletCount
    {
        get
        {
            return 190;
        }
    }

    public override int MaxHitPoints
    {
        get
        {
            return 150;
        }
    }

    /// <summary>
    /// 40 rockets, tied with Mi24Data for the smallest rocket capacity. At 20 damage each, a full
    /// load is 800.
    /// </summary>
    public override int MaxRocketCount
    {
        get
        {
            return 40;
        }
    }

    /// <summary>
    /// 230, the lowest speed here, 10 below Mi24Data.
    /// </summary>
    public override int MaxSpeed
    {
        get
        {
            return 230;
        }
    }

    public override int RocketDamage
    {
        get
        {
            return 20;
        }
    }

    /// <summary>
    /// The figures in this text are prose only; the stat getters above return their own constants
    /// and are not derived from it.
    /// </summary>
    protected override string DescriptionEng
    {
        get
        {
            return "The successful Hughes 500/MD 500 series began life in response to a US Army requirement for a light observation helicopter. Prior to the OH-6's first flight, Hughes announced it was developing a civil version, to be marketed as the Hughes 500, available in basic five and seven seat configurations. A utility version with a more powerful engine was offered as the 500U (later called the 500C).\r\n\r\nThe improved Hughes 500D became the primary model in 1976, with a more powerful engine, a T-tail, and new five-blade main rotor; a four-blade tail rotor was optional. The 500D was replaced by the 500E from 1982 with a pointed nose and various interior improvements such as greater head and leg room. The 530F was a more powerful version of the 500E optimized for hot and high work.\r\n\r\nMcDonnell Douglas acquired Hughes Helicopters in January 1984, and from August 1985 the 500E and 530F were built as the MD 500E and MD 530F Lifter. Following the 1997 Boeing/McDonnell Douglas merger, Boeing sold the former MD civil helicopter lines to MD Helicopters in early 1999.\r\n\r\nMilitary variants are marketed under the MD 500 Defender name.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Хьюз 500 (англ. Hughes 500; в настоящее время — MD 500) — обозначение семейства лёгких многоцелевых вертолётов гражданского и военного назначения, разработанных компанией Хьюз Геликоптерс. В настоящее (2010) время вертолеты выпускаются предприятием MD Helicopters.\r\n\r\nХьюз 500 является гражданской версией OH-6 «Кейюз», победившего в конкурсе Армии США на новый вертолёт наблюдения. Был разработан ряд модификаций машины, включая MD 520N, в котором реализована концепция NOTAR, и удлинённый MD 600. Военные варианты MD 500 носят название «Дефендер» (Defender).";
        }
    }

    /// <summary>
    /// All four name getters in this class return the same string, so the model shows one name in
    /// both languages and in both full and short form.
    /// </summary>
    protected override string FullNameEng
    {
        get
        {
            return "MD500";
        }
    }

    protected override string FullNameRus
    {
        get
        {
            return "MD500";
        }
    }

    protected override string ShortNameEng
    {
        get
        {
            return "MD500";
        }
    }

    protected override string ShortNameRus
    {
        get
        {
            return "MD500";
        }
    }
}

/// <summary>
/// Mi-24 model data: a non-gold model priced at 740000, between Md500Data and Ka50Data.
/// </summary>
public class Mi24Data : HelicopterModelTypeDataBase
{
    public Mi24Data()
    {
    }

    /// <summary>
    /// 70 per auto-aiming rocket. Its five rockets give 5 × 70 = 350.
    /// </summary>
    public override int AutoAimingRocketDamage
    {
        get
        {
            return 70;
        }
    }

    /// <summary>
    /// 7 damage × 220 bullets = 1540 per full belt.
    /// </summary>
    public override int BulletDamage
    {
        get
        {
            return 7;
        }
    }

    public override int CostInSilver
    {
        get
        {
            return 740000;
        }
    }

    /// <summary>
    /// Reads this model's own clip, EngineMi24, from the singleton.
    /// </summary>
    public override UnityEngine.AudioClip EngineSound
    {
        get
        {
            return CommonGameObject.Instance.EngineMi24;
        }
    }

    public override Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType HelicopterModelType
    {
        get
        {
            return Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType.Mi24;
        }
    }

    public override bool IsGold
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// 5 auto-aiming rockets, between Md500Data's 3 and Ka50Data's 6. Member order differs from the
    /// other classes, but each getter is looked up by name, so the order has no effect.
    /// </summary>
    public override int MaxAutoAimingRocketCount
    {
        get
        {
            return 5;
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

    public override int MaxBulletCount
    {
        get
        {
            return 220;
        }
    }

    /// <summary>
    /// 210 hit points: 60 more than Md500Data and 10 fewer than Ka50Data.
    /// </summary>
    public override int MaxHitPoints
    {
        get
        {
            return 210;
        }
    }

    /// <summary>
    /// 40 rockets × 30 damage = 1200. That ties Md500Data on count but adds 10 damage per rocket.
    /// </summary>
    public override int MaxRocketCount
    {
        get
        {
            return 40;
        }
    }

    /// <summary>
    /// 240, which is 10 above Md500Data and 10 below Ka50Data.
    /// </summary>
    public override int MaxSpeed
    {
        get
        {
            return 240;
        }
    }

    public override int RocketDamage
    {
        get
        {
            return 30;
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "After a brutal learning curve in the face of Afghan rebels, Mi-24 pilots learned to be dangerous themselves, and the rebels called the Mi-24 \"Shaitan-Arba\" (Satan's Chariot)\" In one case, a Mi-24 pilot who was out of ammunition managed to rescue a company of infantry by maneuvering aggressively towards Mujahideen guerrillas and scaring them off. The Mi-24 was popular with ground troops, since it could stay on the battlefield and provide fire as needed, while \"fast mover\" strike jets could only stay for a short time before heading back to base to refuel.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Ми-24 (по классификации НАТО англ. Hind — «Батрак») — советский транспортно-боевой вертолёт разработки ОКБ М. Л. Миля. Стал первым советским и вторым в мире (после AH-1 «Кобра») специализированным боевым вертолётом. Серийный выпуск начался в 1971 году. Имеет множество модификаций, экспортировался во многие страны мира. Активно использовался в годы Афганской войны, в период боевых действий в Чечне, а также во многих региональных конфликтах. Производится на ОАО «Роствертол» (Ранее — РВПО).\r\n\r\nНеофициальное название — «Крокодил», вертолёты ранних выпусков называли также «Стакан» — из-за плоских стёкол кабин пилотов, вызывающих ассоциации с гранями граненого стакана.";
        }
    }

    protected override string FullNameEng
    {
        get
        {
            return "Мi-24 Hind";
        }
    }

    /// <summary>
    /// Here the English and Russian getters return different strings for both the full and the
    /// short name. In At99Data and Md500Data, each name getter returns the same string in both
    /// languages.
    /// </summary>
    protected override string FullNameRus
    {
        get
        {
            return "Ми-24 Крокодил";
        }
    }

    protected override string ShortNameEng
    {
        get
        {
            return "Мi-24";
        }
    }

    protected override string ShortNameRus
    {
        get
        {
            return "Ми-24";
        }
    }
}
