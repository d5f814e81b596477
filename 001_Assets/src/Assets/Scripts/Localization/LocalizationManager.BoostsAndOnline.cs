/*
 * Fills the static Dictionary shared across LocalizationManager's partial declarations with
 * LocalizedString entries for four groups of text: shop and boost texts, posting and sharing
 * texts, friends and messaging texts, and game-region names. Each of the four private static
 * methods only calls Dictionary.Add, once per LocalizationKey, and none of them reads or removes
 * an entry. Every LocalizedString receives nine strings by position, in the same language order
 * throughout. Some texts carry numbered {0} or {1} slots for a boost name, price, rank or player
 * name. Because the methods are private, only code inside LocalizationManager can run them.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Localization
{
    public static partial class LocalizationManager
    {
        /// <summary>
        /// Registers the shop and boost texts: tab titles, four time-unit words, a name and
        /// description pair for each of six boosts, and the auto-renew and purchase prompts.
        /// Judging by the texts, the nine positional arguments run English, Korean, Russian,
        /// French, German, Spanish, Chinese, Japanese, Turkish. Nothing checks this order, so a
        /// translation put in the wrong slot is silently shown for the wrong language. Each key
        /// here is added exactly once, in the order written.
        /// </summary>
        private static void InitializeBoosts()
        {
            // Lookups go by key alone, so the English wording can change without touching the
            // HeliShop key that callers use. The key name and its text also need not agree.
            Dictionary.Add(LocalizationKey.HeliShop, new LocalizedString(
                "Shop",
                "상점",
                "Магазин",
                "Halle",
                "Laden",
                "Tienda",
                "商店",
                "ショップ",
                "Market"
            ));
            // A plain label with no slot. Each of the nine strings is independent, so editing one
            // language leaves the other eight as they are.
            Dictionary.Add(LocalizationKey.Armament, new LocalizedString(
                "Armament",
                "무기",
                "Вооружение",
                "Armement",
                "Rüstung",
                "Armamento",
                "武器",
                "武装",
                "Silah"
            ));
            Dictionary.Add(LocalizationKey.Boosts, new LocalizedString(
                "Boosts",
                "부스트",
                "Улучшения",
                "Améliorations",
                "Boosts",
                "Aumentos",
                "升级",
                "改良",
                "Geliştirmek"
            ));
            // Boosts and Boost are separate keys for plural and singular. The Korean, Chinese,
            // Japanese and Turkish values are identical for both. This is allowed because entries
            // are told apart only by key, never by value.
            Dictionary.Add(LocalizationKey.Boost, new LocalizedString(
                "Boost",
                "부스트",
                "Улучшение",
                "Amélioration",
                "Boost",
                "Aumento",
                "升级",
                "改良",
                "Geliştirmek"
            ));


            // Hour, Day, Week and Month each hold one form per language. No plural variant is
            // registered, so the same word is stored for every count.
            Dictionary.Add(LocalizationKey.Hour, new LocalizedString(
                "Hour",
                "시간",
                "Час",
                "Heure",
                "Stunde",
                "Hora",
                "小时.",
                "時間",
                "Saat"
            ));
            Dictionary.Add(LocalizationKey.Day, new LocalizedString(
                "Day",
                "일",
                "День",
                "Jour",
                "Tag",
                "Dia",
                "天.",
                "日",
                "Gün"
            ));
            Dictionary.Add(LocalizationKey.Week, new LocalizedString(
                "Week",
                "주",
                "Неделя",
                "Semaine",
                "Woche",
                "Semana",
                "星期.",
                "週",
                "Hafta"
            ));
            Dictionary.Add(LocalizationKey.Month, new LocalizedString(
                "Month",
                "월",
                "Месяц",
                "Mois",
                "Monat",
                "Mes",
                "月.",
                "月",
                "Ay"
            ));


            // Each boost is registered as a Name key followed by its Description key, in the order
            // experience, silver, shield, repair kit, radar and energy. Nothing here derives one
            // key from the other, so adding a boost means adding both entries.
            Dictionary.Add(LocalizationKey.BoostXpName, new LocalizedString(
                "Experience",
                "경험치",
                "Опыт",
                "Expérience",
                "Erfahrung",
                "Experiencia",
                "经验.",
                "経験値",
                "Tecrübe"
            ));
            // The 30% is literal text inside all nine strings, not a value taken from code.
            // Changing the bonus to, say, 40% would mean editing every slot by hand.
            Dictionary.Add(LocalizationKey.BoostXpDescription, new LocalizedString(
                "Increases the resulting experience by 30%",
                "경험치 결과를 30%까지 상승시킵니다",
                "Увеличивает получаемый в бою опыт на 30%",
                "Augmente l'expérience résultant de 30%",
                "Erhöht die daraus resultierende Erfahrung um 30%",
                "Aumenta la experiencia en 30%",
                "百分之30提高空战中可获得经验.",
                "戦闘で得られる経験値を30％増加させます",
                "Savaşta aldığınız tecrübeyi %30 için artırıyor"
            ));


            // Short name for the money boost. Its description in the next entry carries the same
            // fixed 30% text as the experience boost.
            Dictionary.Add(LocalizationKey.BoostSilverName, new LocalizedString(
                "Silver",
                "실버",
                "Серебро",
                "Argent",
                "Silver",
                "Plata",
                "银币.",
                "銀貨",
                "Gümüş"
            ));
            // As with the experience entry, 30% is written into each translation separately and is
            // tied to no number in this code.
            Dictionary.Add(LocalizationKey.BoostSilverDescription, new LocalizedString(
                "Increases the gained money by 30%",
                "돈을 30%까지 상승시킵니다",
                "Увеличивает получаемое в бою денежное вознаграждение на 30%",
                "Augmente l'argent gagné par les 30%",
                "Erhöht den gewonnenen Geld um 30%",
                "Aumenta el dinero ganado en la batalla en 30%",
                "百分之30提高空战中可获得奖金.",
                "戦闘で得られる報奨金が30％増加します.",
                "Savaşta aldığınız ödülü %30 için artırıyor"
            ));


            // Name for the damage-reduction boost. The key says Shield, while some translations
            // use a word for armour; callers only ever see the value stored for the active slot.
            Dictionary.Add(LocalizationKey.BoostShieldName, new LocalizedString(
                "Shield",
                "쉴드",
                "Броня",
                "Bouclier",
                "Panzer",
                "Escudo",
                "装甲.",
                "装甲",
                "Zırh"
            ));
            // This is a reduction rather than an increase. The 30% is again fixed text repeated in
            // all nine slots, so it must be kept in step by hand if the figure changes.
            Dictionary.Add(LocalizationKey.BoostShieldDescription, new LocalizedString(
                "Reduces the damage from all weapons by 30%",
                "모든 무기의 데미지를 30%까지 줄입니다",
                "Снижает на 30% урон от всех типов оружия",
                "Réduit les dégâts de toutes les armes de 30%",
                "Reduziert den Schaden aus allen Waffen um 30%",
                "Reduce el daño de todas las armas en 30%",
                "百分之30减少任何武器的损失.",
                "すべての武器から受ける損害が30％減少します ",
                "Her tip silahtan aldığınız zaiyatı %30 için azaltıyor"
            ));


            // Name half of the repair pair. The wording differs widely between languages, but all
            // nine strings belong to the one RepairName key.
            Dictionary.Add(LocalizationKey.BoostRepairName, new LocalizedString(
                "Repair kit",
                "수리 키트",
                "Ремкомплект",
                "Trousse de réparation",
                "Flickzeug",
                "Kit de reparacion",
                "修理包.",
                "修理セット",
                "Tamir çantası"
            ));
            // Unlike the three 30% descriptions, this one names no amount. There is no figure here
            // to keep consistent across the nine slots.
            Dictionary.Add(LocalizationKey.BoostRepairDescription, new LocalizedString(
                "Automatically restore helicopter HP during the flight",
                "비행 중에 자동적으로 헬리콥터 HP를 복구시킵니다",
                "Автоматически восстанавливает вертолет во время полета",
                "Permet de reparer l'hélicoptère directement dans le vol, sans l'atterrir",
                "Direkt im Flug ohne Landung der Hubschrauber automatisch zu beheben",
                "Permite restaurar automáticamente el helicóptero directamente en el vuelo, sin aterrizar",
                "在飞行中自动修理直升机.",
                "飛行中に自動的に乗機の修理をします",
                "Uçuş süresinde helikopteri otomatik olarak düzeltiyor"
            ));


            // The spelling Radar fills five of the nine slots. Each slot still has to be written
            // out, because LocalizedString takes all nine strings by position.
            Dictionary.Add(LocalizationKey.BoostRadarName, new LocalizedString(
                "Radar",
                "레이더",
                "Радар",
                "Radar",
                "Radar",
                "Radar",
                "雷达.",
                "レーダー",
                "Radar"
            ));
            // Description half of the radar pair. It is plain text with no slot, so no argument is
            // expected when it is shown.
            Dictionary.Add(LocalizationKey.BoostRadarDescription, new LocalizedString(
                "Shows the relative position of competitors",
                "경쟁자들의 상대적인 위치를 보여줍니다",
                "Показывает относительное расположение соперников",
                "Affiche la position relative des adversaires",
                "Zeigt die relative Stellung der Gegner",
                "Muestra la posición relativa de los competidores",
                "表示敌人的驻地.",
                "敵との相対位置を表示します",
                "Rakiplerin nerede bulunduklarını gösterir"
            ));


            // The key says Gesture, while every slot says Energy. The description below links the
            // two: the boost speeds energy recovery, which shortens the wait between special
            // gestures. Since lookup uses the key, the naming difference has no effect on what is
            // shown.
            Dictionary.Add(LocalizationKey.BoostGestureName, new LocalizedString(
                "Energy",
                "에너지",
                "Энергия",
                "Énergie",
                "Energie",
                "Energía",
                "精力.",
                "エネルギー",
                "Enerji"
            ));
            // The Turkish slot states only the faster energy recovery. The other eight also
            // mention the shorter time between gestures, so meaning can differ by language within
            // one entry.
            Dictionary.Add(LocalizationKey.BoostGestureDescription, new LocalizedString(
                "Accelerates energy recovery which reduces time between special gestures",
                "특별 제스처 간의 시간을 줄여 에너지 복구를 가속화시킵니다",
                "Ускоряет восстановление энергии, что уменьшает время между использованием специальных жестов",
                "Accélère la récupération d'énergie qui réduit le temps entre les gestes spéciaux",
                "Beschleunigt der energetischen Verwertung, reduziert Zeit zwischen speziellen Gesten",
                "Acelera la recuperación de energía, lo que reduce el tiempo entre el uso de gestos especiales",
                "加速精力恢复,并减少特殊机动之间的时间.",
                "エネルギー回復を早め,特別のジェスチャーを利用する間の時間が減ります.",
                "Enerjinizin düzeltmesini hızlandırıyor"
            ));


            // Label for the auto-renew option. The two entries after it are the prompts tied to
            // that option, each with the boost name in slot {0}.
            Dictionary.Add(LocalizationKey.AutoRenew, new LocalizedString(
                "Auto-Renew",
                "자동 갱신",
                "Автоматическое продление",
                "Auto-renouvellement",
                "Auto-Renew",
                "Renovación automática",
                "自动 延长",
                "自動更新",
                "Otomatik yenilemeyi"
            ));
            // {0} takes the boost name, placed where each grammar needs it: after "for" in English
            // and before 의 in Korean. Every slot uses index 0, so a single argument serves all
            // nine languages. If these slots are filled by .NET composite formatting
            // (string.Format), an index with no supplied argument throws FormatException, and a
            // literal brace would need doubling. No text in this document contains a literal
            // brace.
            Dictionary.Add(LocalizationKey.NotEnoughGoldForBoostAutoRenew, new LocalizedString(
                "You have not enough gold for {0} boost Auto-Renew. Go to the Bank?",
                "당신은 부스트{0}의 자동 갱신에 대한 충분한 금을 가지고. 당신은 은행에 가고 싶어?",
                "Для автоматического продления улучшения {0} недостаточно золота. Перейти в банк?",
                "Vous n'avez pas assez d'or pour le renouvellement automatique de amélioration {0}. Voulez-vous aller à la Banque?",
                "Es nicht genug Gold für {0} Boost Auto-Renew. Gehe in den Bank?",
                "No tienes suficiente oro para la renovación automática de aumento {0}. ¿Quieres ir al banco?",
                "自动 延长 {0} 金布不够. 走到银行吗？",
                "あなたは改良{0} の自動更新のための十分ではない金を持っている. あなたは銀行に行きたいですか？",
                "Sen boost {0} otomatik yenilemek için yeterli altın var. Eğer Bankası'na gitmek istiyorsun?"
            ));
            // The confirmation question for switching auto-renew off. Like the entry above, it has
            // one slot, {0}, for the boost name in every language.
            Dictionary.Add(LocalizationKey.DoYouReallyWantToTurnOffBoostAutoRenew, new LocalizedString(
                "Do you really want to turn off {0} boost Auto-Renew?",
                "당신은 정말 자동 갱신{0} 부스트 해제 할 수 있습니까?",
                "Вы действительно хотите выключить автоматическое продление улучшения {0}?",
                "Voulez-vous vraiment désactiver amélioration {0} de renouvellement automatique?",
                "Möchten Sie {0} Boost Auto-Renew ausschalten?",
                "¿Realmente desea desactivar aumentorenovación {0} automática?",
                "你确定要使自动 延长 {0} 切断吗？",
                "あなたは本当に自動更新改良{0} をオフにしますか？",
                "Eğer gerçekten Otomatik yenileme geliştirmek {0} kapatmak istiyor musunuz?"
            ));


            // {0} is the boost and {1} the price. Numbered slots let a translation reorder them:
            // the Japanese and Turkish texts put {1} first. With Radar and 10 gold, English reads
            // "buy boost Radar for 1 day for 10 gold", while Turkish begins "10 gold için 1 gün
            // boyunca destek Radar". The one-day length is fixed text, not an argument.
            Dictionary.Add(LocalizationKey.DoYouReallyWantToBuyBoostOnOneDayFor, new LocalizedString(
                "Would you like to buy boost {0} for 1 day for {1}?",
                "부스트 {0}를 구매하시겠습니까1 일 동안을{1}？",
                "Вы хотите купить улучшение {0} на 1 день за {1}?",
                "Voulez-vous acheter amélioration {0} pour un jour pour {1}?",
                "Moechten Sie den Boost {0} fuer 1 Tag um {1} kaufen?",
                "¿Quieres comprar el aumento {0} por 1 día por {1}?",
                "你是否想购买升级{0} 延续时间 1天 花 {1}?",
                "あなたは{1}のために1日のブースト{0}を購入したいと思います？",
                "{1} için 1 gün boyunca destek {0} satın almak ister misiniz?"
            ));
            // A single {0} slot holds the boost name. The hour length is written into each
            // translation rather than passed in as a value.
            Dictionary.Add(LocalizationKey.BoostForAnHour, new LocalizedString(
                "Boost {0} for an hour",
                "시간 {0} 향상",
                "Улучшение {0} на час",
                "Boost {0} pour une heure",
                "Boost {0} für eine Stunde",
                "Boost {0} por una hora",
                "延长{0}一小时",
                "時間{0}をブースト",
                "Bir saat {0} artırmak"
            ));
        }

        /// <summary>
        /// Registers the texts for posting and sharing: two post messages, the game's name and
        /// tagline, a rank post with a {0} slot, and the Share label. It writes into the same
        /// Dictionary as the other three initializers. Across all four methods, each key is added
        /// only once.
        /// </summary>
        private static void InitializeFacebook()
        {
            // A fixed post text with no slot. The game title appears in Latin letters in most
            // slots but in Hangul in the Korean one, so the title is not a shared token.
            Dictionary.Add(LocalizationKey.InGameScreenPosting, new LocalizedString(
                              "That's how I play CHAOS",
                              "이것이 내가 카오스를 플레이하는 법",
                              "Так я играю в CHAOS",
                              "Ainsi je joue à CHAOS",
                              "Weil ich CHAOS spiele",
                              "Así que estoy en el CHAOS",
                              "这就是我玩CHAOS.",
                              "このようにCHAOSでプレーしています",
                              "İşte CHAOS oynuyorum"
                          ));


            // Another fixed post message, separate from InGameScreenPosting. Each key's text is
            // looked up independently, so changing one message does not change the other.
            Dictionary.Add(LocalizationKey.FacebookJoinPostMessage, new LocalizedString(
                              "I am playing CHAOS",
                              "난 카오스 플레이 중",
                              "Я играю в CHAOS",
                              "Je joue à CHAOS",
                              "Ich spiele CHAOS",
                              "Puedo jugar CHAOS",
                              "我正在玩CHAOS.",
                              " CHAOSでゲーム中です",
                              "CHAOS oynuyorum"
                          ));



            // All nine slots hold the same text, so the name and its expansion read the same
            // whatever language is active. The entry still passes nine strings because the
            // constructor takes them by position.
            Dictionary.Add(LocalizationKey.ChaosName, new LocalizedString(
                              "CHAOS (Combat helicopter assault operational simulator)",
                              "CHAOS (Combat helicopter assault operational simulator)",
                              "CHAOS (Combat helicopter assault operational simulator)",
                              "CHAOS (Combat helicopter assault operational simulator)",
                              "CHAOS (Combat helicopter assault operational simulator)",
                              "CHAOS (Combat helicopter assault operational simulator)",
                              "CHAOS (Combat helicopter assault operational simulator)",
                              "CHAOS (Combat helicopter assault operational simulator)",
                              "CHAOS (Combat helicopter assault operational simulator)"
                          ));
            // Tagline paired with ChaosName. This one is translated in every slot, unlike the name
            // above it.
            Dictionary.Add(LocalizationKey.ChaosDescription, new LocalizedString(
                              "Feel like a combat helicopter pilot and see the real dogfight.",
                              "전투 헬리콥터 조종사가 된 기분을 느끼고 실제 공중전을 경험하세요.",
                              "Почувствуйте себя пилотом боевого вертолета и узнайте, что такое настоящий воздушный бой.",
                              "Mettez-vous à la place d'un pilote d'un hélicoptère de combat et découvrez de vraies batailles aériennes.",
                              "Fühlen Sie sich wie ein echter Kampfhubschrauber-Pilot und erfahren Sie was der richtige Luftkampf ist.",
                              "Siéntete como un piloto de helicóptero de combate y ver lo que una pelea de perros reales.",
                              "感受自己是战斗直升机飞行员,了解空战是什么.",
                              "戦闘ヘリコプターのパイロットを体験し,本当のドッグファイトを味わってください",
                              "Kendinizi savaş helikopterin pilotu hissettiniz ve gerçek hava savaşını öğrenin!"
                          ));
            // {0} is the only slot and takes the rank. Each language places it where its grammar
            // needs: before 달성 in Korean, after "schon" in German, before 位 in Japanese.
            Dictionary.Add(LocalizationKey.FacebookNewRankPost, new LocalizedString(
                              "I'm already {0} in LorroBex!",
                              "카오스 게임에서 {0} 달성!",
                              "Я уже {0} в игре CHAOS!",
                              "Je suis déjà {0} au CHAOS!",
                              "Ich bin schon {0} im CHAOS Spiel!",
                              "Ya estoy {0} en el juego del CHAOS!",
                              "我已经是{0}在CHAOS游戏! ",
                              "私はCHAOSのゲームで既に {0} 位です",
                              "Artık {0} CHAOS oynuyorum!"
                          ));
            // English and most other slots say just "Share". The Korean, Chinese and Japanese
            // slots say "share with friends", so the label's length varies noticeably by language.
            Dictionary.Add(LocalizationKey.Share, new LocalizedString(
                              "Share",
                              "친구들과 공유",
                              "Поделиться",
                              "Partager",
                              "Anteil",
                              "Compartir",
                              "与朋友分享",
                              "友人と共有",
                              "Paylaşın"
                          ));
        }

        /// <summary>
        /// Registers the friends-network texts: profile creation and renaming, friend lists and
        /// requests, invitations, chat, player search, private servers, and a connecting notice.
        /// Seven of its entries have a {0} slot, filled with a rank or a player name. The rest are
        /// plain labels or yes/no questions with no argument.
        /// </summary>
        private static void InitializeGameCenter()
        {
            // {0} takes the minimum rank. The text only states the threshold; no rank value or
            // comparison is held here.
            Dictionary.Add(LocalizationKey.YetFriendsNetworkAvailableForRanksHigherThan, new LocalizedString(
                               "Friends network is available from rank over {0} so far",
                               "친구 네트워크는 {0} 등급 이상이면 가능합니다",
                               "Пока сеть друзей доступна только со звания {0}",
                               "Le réseau d'amis est accessible à partir du niveau {0}",
                               "Zurzeit ist das Netzwerk der Freunde nur ab Rang {0} zugänglich.",
                               "Mientras que una red de amigos sólo está disponible con el título sobre {0}",
                               "现在好友网从{0}军衔可以进入.",
                               "現在,友人ネットワークには {0} 以上の階級しか受け付けません.",
                               "Şimdilik arkadaş listeniz sadece {0} rütbesinde uygun"
                           ));


            Dictionary.Add(LocalizationKey.Friends, new LocalizedString(
                               "Friends",
                               "친구",
                               "Друзья",
                               "Amis",
                               "Freunde",
                               "Amigos",
                               "好友",
                               "友人",
                               "Arkadaş"
                           ));

            // First of the profile texts. The renaming label, the name prompt and the
            // duplicate-name message follow, and the rename confirmation comes further down.
            Dictionary.Add(LocalizationKey.CreatingAProfile, new LocalizedString(
                               "Creating new profile",
                               "프로필 생성하기",
                               "Создание профиля",
                               "Création du profil",
                               "Die Schaffung eines neuen Profils",
                               "Crear un perfil de",
                               "创造新设定档",
                               "新規プロフィールを作成",
                               "Profil kur"
                           ));

            Dictionary.Add(LocalizationKey.ChangingName, new LocalizedString(
                               "Rename",
                               "이름 변경",
                               "Переименовать",
                               "Changer de nom",
                               "Umbenennen",
                               "Cambiar",
                               "修改名字",
                               "名前を変更",
                               "İsim değiştir"
                           ));

            // Prompt only. Nothing here checks whether a name is unique;
            // UserWithTheNameAlreadyExists is the matching message, with the taken name in {0}.
            Dictionary.Add(LocalizationKey.EnterAUniqueName, new LocalizedString(
                               "Enter unique name",
                               "고유한 이름을 입력하세요",
                               "Введите уникальное имя",
                               "Introduisez un nom unique",
                               "Fügen Sie den einzigartigen Name ein",
                               "Escriba un nombre único",
                               "请输入无双的名字",
                               "使われていない名前を入力してください",
                               "İsminizi girin"
                           ));

            // {0} takes the name that was already in use. For the name Pilot, the English value
            // reads "User with the name Pilot already exists".
            Dictionary.Add(LocalizationKey.UserWithTheNameAlreadyExists, new LocalizedString(
                               "User with the name {0} already exists",
                               "{0}이름의 유저는 이미 존재합니다",
                               "Пользователь с именем {0} уже существует",
                               "L'utilisateur avec le nom {0} existe déjà",
                               "Der Benutzer mit dem Namen {0} bereits existiert",
                               "El usuario con el nombre {0} ya existe",
                               "{0} 玩家已经存在",
                               "{0} という名のユーザーはすでに存在します",
                               "Bu isimde kullanıcı vardır. Lütfen başka isim deneyiniz."
                           ));

            // InviteToAGame and Invite are two keys: a longer caption and a short action label.
            // They are registered separately, so they can be worded independently per language.
            Dictionary.Add(LocalizationKey.InviteToAGame, new LocalizedString(
                               "Invite to a game",
                               "게임에 초대하기",
                               "Пригласить в игру",
                               "Inviter dans le jeu",
                               "Zum Spiel einladen",
                               "Invite a jugar",
                               "邀请来到游戏",
                               "ゲームに誘う",
                               "Oyuna davet et"
                           ));

            Dictionary.Add(LocalizationKey.Invite, new LocalizedString(
                               "Invite",
                               "초대",
                               "Пригласить",
                               "Inviter",
                               "Einladen",
                               "Invitar",
                               "邀请",
                               "招待",
                               "Davet etmek"
                           ));

            Dictionary.Add(LocalizationKey.RemoveFromFriends, new LocalizedString(
                               "Remove from friends",
                               "친구목록에서 제거하기",
                               "Удалить из друзей",
                               "Supprimer de la liste d'amis",
                               "Aus dem Freundeskreis entfernen",
                               "Eliminar de Amigos",
                               "删除好友",
                               "友人から除外します",
                               "Arkadaş listesinden sil"
                           ));


            // Confirmation for the rename action labelled by ChangingName. It has no slot, so the
            // new name does not appear in the question.
            Dictionary.Add(LocalizationKey.DoYouReallyWantToChangeName, new LocalizedString(
                               "Are you sure you want to change the name?",
                               "정말 이름을 변경하시겠습니까?",
                               "Вы действительно хотите поменять имя?",
                               "Vous voulez réellement changer de nom ?",
                               "Wollen Sie wirklich den Namen ändern?",
                               "¿Estás seguro de que desea cambiar el nombre?",
                               "你确定你想修改名字? ",
                               "名前を変えますか？",
                               "İsminizi değiştirmek istediğinizden emin misiniz?"
                           ));

            Dictionary.Add(LocalizationKey.LastIncomingMessages, new LocalizedString(
                               "Last incoming messages",
                               "마지막으로 받은 메시지",
                               "Последние входящие сообщения",
                               "Les derniers messages entrants",
                               "Die letzten eingehenden Mitteilungen",
                               "Los últimos mensajes entrantes",
                               "最后传入短信",
                               "最新メッセージです",
                               "Son gelen mesajlar"
                           ));

            // {0} takes the player's name. The question is phrased in the negative, so answering
            // yes confirms that the player is not added.
            Dictionary.Add(LocalizationKey.DoYouReallyWantNotToAdd, new LocalizedString(
                               "Are you sure you don't want to add {0}?",
                               "정말 {0}를 추가하지 않으시겠습니까?",
                               "Вы действительно хотите не добавлять {0}?",
                               "Vous êtes certain de ne pas ajouter {0}?",
                               "Wollen Sie wirklich den {0} nicht hinzufügen?",
                               "Usted realmente no desea agregar {0}?",
                               "你确定你不想加 {0} 为好友? ",
                               "{0} を加えなくてよいですか？",
                               "{0} eklemek istemediğinizden emin misiniz?"
                           ));

            // {0} is the friend to remove. RemoveFromFriends above is the matching action label
            // without the name.
            Dictionary.Add(LocalizationKey.DoYouWantToRemoveFromFriends, new LocalizedString(
                               "Do you want to remove {0} of your friends?",
                               "{0}를 친구 목록에서 제거하시겠습니까?",
                               "Вы хотите удалить {0} из друзей?",
                               "Vous voulez supprimer {0} de la liste d'amis?",
                               "Wollen Sie {0} aus dem Freundeskreis entfernen?",
                               "¿Quieres eliminar {0} de tus amigos? ",
                               "你是否想删除 {0} 好友? ",
                               "友人から {0} を除外しますか？",
                               "{0} arkadaş listesinden silmek ister misiniz?"
                           ));

            // {0} is the player whose invitation is concerned. As with the other prompts, the same
            // index serves every language.
            Dictionary.Add(LocalizationKey.DoYouWantToRejectInivation, new LocalizedString(
                               "Do you want to reject the invitation to {0}?",
                               "{0}의 초대를 거절하시겠습니까?",
                               "Вы хотите отозвать приглашение для {0}?",
                               "Vous voulez réellement annuler l'invitation de {0}?",
                               "Wollen Sie die Einladung für {0} zurückrufen?",
                               "¿Quieres retirar la invitación a {0}?",
                               "你是否想撤回 {0} 好友邀请? ",
                               "{0} への招待を取り消しますか？",
                               "{0} davetinizi geri almak ister misiniz?"
                           ));


            // {0} takes the other player's name. The Korean and Japanese slots put it first, while
            // the other slots put it after the preposition.
            Dictionary.Add(LocalizationKey.ChatHistoryWith, new LocalizedString(
                               "Chat history with {0}",
                               "{0}과의 채팅 내역",
                               "История переписки с {0}",
                               "Historique des échanges avec {0}",
                               "Korrespondenzgeschichte mit {0}",
                               "La historia de la correspondencia con {0}",
                               "与 {0} 聊天记录",
                               "{0} との交信記録",
                               "{0} ile sohbet tarihi"
                           ));

            // Message and Messages are separate keys. The Korean and Japanese values are identical
            // for both, which is allowed because only keys must be unique.
            Dictionary.Add(LocalizationKey.Message, new LocalizedString(
                               "Message",
                               "메시지",
                               "Сообщение",
                               "Message",
                               "Mitteilung",
                               "Mensaje",
                               "短信",
                               "メッセージ",
                               "Mesaj"
                           ));

            // {0} is the recipient. Each language places it where its grammar needs: after "for"
            // in English, before 를 위한 in Korean.
            Dictionary.Add(LocalizationKey.MessageFor, new LocalizedString(
                               "Message for {0}",
                               "{0}를 위한 메시지",
                               "Сообщение для {0}",
                               "Message pour {0}",
                               "Mitteilung für {0}",
                               "Publicar en {0}",
                               "短信给 {0}",
                               "{0} へのメッセージ",
                               "{0} için mesaj"
                           ));

            Dictionary.Add(LocalizationKey.EnterAMessage, new LocalizedString(
                               "Enter a message",
                               "내용을 입력하세요",
                               "Введите сообщение",
                               "Entrez le message",
                               "Tasten Sie die Mitteilung ein",
                               "Escriba un mensaje",
                               "输入短信",
                               "メッセージを入力してください",
                               "Mesajınızı girin"
                           ));

            // Plural counterpart of Message. The Chinese slot adds a word meaning "all", so the
            // two values are not simple number forms of one word.
            Dictionary.Add(LocalizationKey.Messages, new LocalizedString(
                               "Messages",
                               "메시지",
                               "Сообщения",
                               "Messages",
                               "Mitteilungen",
                               "Mensajes",
                               "全部短信",
                               "メッセージ",
                               "Mesajlar"
                           ));

            Dictionary.Add(LocalizationKey.Games, new LocalizedString(
                               "Games",
                               "게임",
                               "Игры",
                               "Jeux",
                               "Spiele",
                               "Juegos",
                               "游戏",
                               "ゲーム",
                               "Oyunlar"
                           ));

            // The key reads ToFriends, while the English text is the full "Add to friends".
            // Callers need only the key.
            Dictionary.Add(LocalizationKey.ToFriends, new LocalizedString(
                               "Add to friends",
                               "친구목록에 추가",
                               "В друзья",
                               "Ajouter dans la liste d'amis",
                               "Zum Freundeskreis",
                               "Añadir como amigo",
                               "家为好友",
                               "友人に加える",
                               "Arkadaş listesine"
                           ));

            Dictionary.Add(LocalizationKey.IWantToPlayWithYou, new LocalizedString(
                               "I want to challenge you",
                               "당신에게 도전하고 싶습니다",
                               "Я хочу играть с тобой",
                               "Je t'invite à jouer avec moi",
                               "Ich will mit dir spielen",
                               "Yo quiero jugar contigo",
                               "我挑战你",
                               "あなたと対戦したい",
                               "Seninle oynamak istiyorum"
                           ));

            // Refuse and Reject, further down, are distinct keys. Their Korean, French, German,
            // Chinese, Japanese and Turkish values are identical.
            Dictionary.Add(LocalizationKey.Refuse, new LocalizedString(
                               "Refuse",
                               "거절",
                               "Отказаться",
                               "Refuser",
                               "Ablehnen",
                               "Darse de baja",
                               "拒绝",
                               "拒否",
                               "Reddet"
                           ));

            // Action label paired with RefuseAllConfirm below. That entry holds the question asked
            // about the same action.
            Dictionary.Add(LocalizationKey.RefuseAll, new LocalizedString(
                               "Refuse all",
                               "모두 거절",
                               "Отказать всем",
                               "Refuser tout",
                               "Alle ablehnen",
                               "Denegar todo",
                               "全部拒绝",
                               "全員を拒否",
                               "Herkesi reddet"
                           ));

            // Confirmation text for RefuseAll. No slot is present, so the number of invitations
            // refused does not appear in it.
            Dictionary.Add(LocalizationKey.RefuseAllConfirm, new LocalizedString(
                               "Reject all?",
                               "모두 거절하시겠습니까",
                               "Отказать всем?",
                               "Vous voulez tout refuser?",
                               "Alle ablehnen?",
                               "Denegar todo?",
                               "你是否想拒绝全部挑战? ",
                               "全員拒否しますか？",
                               "Herkesi reddetmek istiyor musunuz?"
                           ));

            // Bulk-add label, separate from SelectAll further down. Each has its own key and text.
            Dictionary.Add(LocalizationKey.AddAll, new LocalizedString(
                               "Add all",
                               "모두 추가하기",
                               "Добавить всех",
                               "Ajouter tous",
                               "Alle hinzufügen",
                               "Agregar todos",
                               "加全部",
                               "全て加える",
                               "Herkesi ekle"
                           ));

            Dictionary.Add(LocalizationKey.FriendsRequests, new LocalizedString(
                               "Friends requests",
                               "친구 요청",
                               "Приглашения в друзья",
                               "Invitations",
                               "Einladung zum Freundeskreis",
                               "Invitaciones a tus amigos",
                               "好友邀请",
                               "友人に誘う",
                               "Arkadaşlık isteği"
                           ));

            // An invitation message with no slot. The sender's name is not part of this value.
            Dictionary.Add(LocalizationKey.IWantToBeYourFriend, new LocalizedString(
                              "I want to be your friend",
                              "난 당신의 친구가 되고 싶습니다",
                              "Я хочу быть твоим другом",
                              "Je veux t'ajouter à mes amis",
                              "Ich möchte dein Freund sein",
                              "Quiero ser tu amigo",
                              "我想加你为好友",
                              "あなたの友人になりたいです",
                              "Seninle arkadaş olmak istiyorum"
                          ));

            Dictionary.Add(LocalizationKey.NameOfPlayerToSearch, new LocalizedString(
                               "Player's name to search for",
                               "검색할 플레이어 이름",
                               "Имя игрока для поиска",
                               "Nom du joueur recherché",
                               "Namen des Spielers für die Suche",
                               "El nombre del jugador para buscar",
                               "寻找玩家的名字",
                               "検索するプレーヤー名",
                               "Aradığım oyuncunun ismi"
                           ));

            Dictionary.Add(LocalizationKey.FindAPlayer, new LocalizedString(
                               "Find player",
                               "플레이어 찾기",
                               "Найти игрока",
                               "Trouver un joueur",
                               "Den Spieler finden",
                               "Encuentra a un jugador",
                               "寻找玩家",
                               "プレーヤーを探す",
                               "Oyuncuyu bul"
                           ));

            // This text ends in a colon and has no slot, so the value itself never holds a count
            // or a list of players.
            Dictionary.Add(LocalizationKey.FoundNewPlayers, new LocalizedString(
                               "New players found:",
                               "발견한 새 플레이어:",
                               "Найдено новых игроков:",
                               "Nouveaux joueurs trouvés :",
                               "Es wurde: neuen Spieler gefunden.",
                               "Encontrados nuevos jugadores:",
                               "找到了这些新玩家: ",
                               "新しいプレーヤーが見つかりました",
                               "Yeni oyuncu bulundu:"
                           ));

            Dictionary.Add(LocalizationKey.Add, new LocalizedString(
                               "Add",
                               "추가",
                               "Добавить",
                               "Ajouter",
                               "Hinzufügen",
                               "Añadir",
                               "加",
                               "加える",
                               "Ekle"
                           ));

            Dictionary.Add(LocalizationKey.Reject, new LocalizedString(
                               "Reject",
                               "거절",
                               "Отклонить",
                               "Refuser",
                               "Ablehnen",
                               "Rechazar",
                               "拒绝",
                               "拒否",
                               "Reddet"
                           ));

            Dictionary.Add(LocalizationKey.SelectAll, new LocalizedString(
                               "Select all",
                               "모두 선택하기",
                               "Выбрать всех",
                               "Sélectionner tous",
                               "Alle auswählen",
                               "Seleccionar todo",
                               "选择全部",
                               "全て選択する",
                               "Herkesi seç"
                           ));

            // CreateServer and StartServer are two separate labels. Each language gives them
            // different verbs, so neither can be derived from the other.
            Dictionary.Add(LocalizationKey.CreateServer, new LocalizedString(
                               "Create server",
                               "서버 생성",
                               "Создать сервер",
                               "Créer un serveur",
                               "Den Server schaffen",
                               "Nuevo servidor",
                               "创造服务器",
                               "サーバーをつくる",
                               "Serveri kur"
                           ));

            Dictionary.Add(LocalizationKey.StartServer, new LocalizedString(
                               "Start server",
                               "서버 시작",
                               "Стартовать сервер",
                               "Démarrer un serveur",
                               "Den Server starten",
                               "Inicie el servidor",
                               "开始服务器",
                               "サーバーを開始する",
                               "Serveri başlat"
                           ));

            // Plain notice with no slot. Its wording assumes friends are invited before anything
            // else in this group.
            Dictionary.Add(LocalizationKey.InviteFriendsFirst, new LocalizedString(
                               "First, invite your friends to the game",
                               "먼저, 친구를 게임에 초대하세요",
                               "Сперва пригласите друзей в игру",
                               "Invitez d'abord les amis dans le jeu",
                               "Zuerst laden Sie Freunden zum Spiel",
                               "En primer lugar, invitar a tus amigos con el juego",
                               "先邀请你的好友进入游戏",
                               "まずゲームに友人を招待してください",
                               "Önce arkadaşlarınızı oyuna davet ediniz"
                           ));

            // A heading for a list of inviting users. It holds no name slot, unlike the per-player
            // prompts above.
            Dictionary.Add(LocalizationKey.FriendsInitedYouToAGame, new LocalizedString(
                               "Users who invited you into the game",
                               "게임에 당신을 초대한 유저",
                               "Пользователи, приглашающие Вас в игру",
                               "Joueurs qui vous invitent dans le jeu",
                               "Benutzer, die Sie zum Spiel einladen",
                               "Los miembros que invite al juego",
                               "邀请你进入游戏的用户",
                               "あなたをゲームに招待しているユーザー",
                               "Sizi oyuna davet eden kullanıcılar"
                           ));


            Dictionary.Add(LocalizationKey.SearchOfNewFriends, new LocalizedString(
                               "Find new friends",
                               "새 친구 찾기",
                               "Поиск новых друзей",
                               "Recherche des nouveaux amis",
                               "Eine Suche der neuen Freunde",
                               "Encuentra nuevos amigos",
                               "寻找新好友",
                               "新しい友人を探す",
                               "Yeni arkadaş arayışı"
                           ));

            Dictionary.Add(LocalizationKey.Edit, new LocalizedString(
                               "Edit",
                               "편집",
                               "Редактировать",
                               "Éditer",
                               "Redigieren",
                               "Redactar",
                               "修改",
                               "編集",
                               "Değiştir"
                           ));

            // Only the German slot differs from the English sentence. Every other slot repeats the
            // English text, so all languages except German show it in English.
            Dictionary.Add(LocalizationKey.CheckOutThisGame, new LocalizedString(
                               "Check out this awesome helicopter game!",
                               "Check out this awesome helicopter game!",
                               "Check out this awesome helicopter game!",
                               "Check out this awesome helicopter game!",
                               "Schauen Sie sich dieses tolle Hubschrauber-Spiel!",
                               "Check out this awesome helicopter game!",
                               "Check out this awesome helicopter game!",
                               "Check out this awesome helicopter game!",
                               "Check out this awesome helicopter game!"
                           ));

            // "Gaming area" here matches the GameRegion label in InitializeRegionalServer in
            // English, French and German. The two are separate entries, so editing one leaves the
            // other unchanged.
            Dictionary.Add(LocalizationKey.ConnectingToGamingArea, new LocalizedString(
                              "Please wait. Connecting to gaming area...",
                              "기다려주십시오. 게임 영역에 연결.",
                              "Подождите, пожалуйста. Идет подключение к игровой зоне...",
                              "S'il vous plaît attendre. Connexion à la aire de jeux...",
                              "Bitte warten Sie. Anschluss an Spielfläche...",
                              "Por favor, espere. Conexión al área de juego....",
                              "請稍候 連接到遊戲區",
                              "しばらくお待ちください ゲームの領域に接続する",
                              "Lütfen bekleyin. Oyun alanına bağlayan..."
                          ));
        }
        /// <summary>
        /// Registers the label for region choice, an Auto option and four region names. These are
        /// plain labels; nothing here ties a key to a server or address.
        /// </summary>
        private static void InitializeRegionalServer()
        {
            Dictionary.Add(LocalizationKey.GameRegion, new LocalizedString(
                               "Gaming area",
                               "게임 지역",
                               "Игровой регион",
                               "Aire de jeux",
                               "Spielfläche",
                               "Área de juego",
                               "游戏区",
                               "ゲームエリア",
                               "Oyun bölgesi"
                           ));

            // An Auto choice added among the region entries. The English, French, German and
            // Spanish slots hold the same word.
            Dictionary.Add(LocalizationKey.Auto, new LocalizedString(
                               "Auto",
                               "자동",
                               "Автоматически",
                               "Auto",
                               "Auto",
                               "Auto",
                               "自动",
                               "自動",
                               "Otomatik"
                           ));

            // First of four region names, each a plain label with no slot. Their order here is
            // only the order in which the keys are added.
            Dictionary.Add(LocalizationKey.American, new LocalizedString(
                               "American",
                               "미국인",
                               "Американский",
                               "Américain",
                               "Amerikanisch",
                               "Americano",
                               "美国",
                               "アメリカ",
                               "ABD"
                           ));

            Dictionary.Add(LocalizationKey.European, new LocalizedString(
                               "European",
                               "유럽인",
                               "Европейский",
                               "Européen",
                               "Europäisch",
                               "Europeo",
                               "欧洲",
                               "欧州",
                               "Avrupa"
                           ));

            Dictionary.Add(LocalizationKey.Asian, new LocalizedString(
                               "Asian",
                               "아시아의",
                               "Азиатский",
                               "Asiatique",
                               "Asiatisch",
                               "Asiático",
                               "亚洲",
                               "アジアの",
                               "Asya"
                           ));

            // The Chinese and Japanese slots hold the same characters. This is allowed because
            // only keys, not values, must differ.
            Dictionary.Add(LocalizationKey.Japan, new LocalizedString(
                               "Japan",
                               "일본",
                               "Японский",
                               "Japon",
                               "Japan",
                               "Japón",
                               "日本",
                               "日本",
                               "Japonya"
                           ));

            // Region is the bare word, while GameRegion above adds the game context. The two are
            // separate keys with separate texts.
            Dictionary.Add(LocalizationKey.Region, new LocalizedString(
                               "Region",
                               "지역",
                               "Регион",
                               "Région",
                               "Region",
                               "Región",
                               "区域",
                               "エリア",
                               "Bölge"
                           ));
        }
    }
}
