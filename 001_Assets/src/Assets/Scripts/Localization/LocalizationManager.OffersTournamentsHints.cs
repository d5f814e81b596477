/*
 * Fills the shared Dictionary of LocalizationManager with the texts of the purchase screen, the
 * tournament screens and the loading hints, pairing one LocalizationKey with one LocalizedString
 * each. Every LocalizedString here takes nine texts in the same order, which the strings show to
 * be English, Korean, Russian, French, German, Spanish, Chinese, Japanese and Turkish. Five of the
 * ten methods have empty bodies. The other five only call Add, so running one of them a second
 * time on the same Dictionary would try to add the same keys again.
 */
namespace Assets.Scripts.Localization
{
	public static partial class LocalizationManager
	{
		/// <summary>
		/// The top-score texts: the group holds none that a screen reads.
		/// </summary>
		private static void InitializeTopScores()
		{
		}

		/// <summary>
		/// The reward texts: the group holds none that a screen reads.
		/// </summary>
		private static void InitializeRewards()
		{
		}

		/// <summary>
		/// The settings texts: the group holds none that a screen reads.
		/// </summary>
		private static void InitializeSettings()
		{
		}

		/// <summary>
		/// The free-bonus texts: the places and the tournaments, as the screens read them.
		/// </summary>
		private static void InitializeFreeBonuses()
		{
		}

		/// <summary>
		/// The unlock-all offer of the purchase screen.
		/// </summary>
		private static void InitializeUnlockAllContent()
		{
			// Button label of the unlock-all offer. Each text must sit in its language's slot:
			// putting the Russian text second instead of third would show Открыть всё to Korean
			// players and the Korean text to Russian ones.
			Dictionary.Add(LocalizationKey.UnlockAll, new LocalizedString("Unlock all", "모두 잠금 해제", "Открыть всё", "Tout débloquer", "Alles freischalten", "Desbloquear todo", "全部解锁", "すべてアンロック", "Hepsinin kilidini aç"));
			// The bare action label. The Korean, Chinese and Japanese texts equal those of
			// UnlockAll without its word for all (모두, 全部, すべて).
			Dictionary.Add(LocalizationKey.Unlock, new LocalizedString("Unlock", "잠금 해제", "Открыть", "Débloquer", "Freischalten", "Desbloquear", "解锁", "アンロック", "Kilidi aç"));
			// A whole sentence, so every language ends it with a full stop, unlike the two labels
			// above.
			Dictionary.Add(LocalizationKey.UnlockAllDescription, new LocalizedString("Unlock all missions and helicopters at once.", "모든 미션과 헬리콥터를 한 번에 잠금 해제합니다.", "Откройте все миссии и вертолеты сразу.", "Débloquez toutes les missions et tous les hélicoptères d'un coup.", "Schalten Sie alle Missionen und Hubschrauber auf einmal frei.", "Desbloquea todas las misiones y helicópteros de una vez.", "一次解锁所有任务和直升机.", "すべてのミッションとヘリコプターを一度にアンロックします.", "Tüm görevlerin ve helikopterlerin kilidini bir kerede açın."));
		}

		/// <summary>
		/// The shop tabs and the offers of the purchase screen. {0} in
		/// WouldYouLikeToLinkYourFacebookAccountAndGet is the gold amount, in
		/// HelicopterAvailableWithRank the rank.
		/// </summary>
		private static void InitializePromo()
		{
			// One-word action label. The Russian, French and German texts use the polite
			// imperative, so they address the player directly.
			Dictionary.Add(LocalizationKey.Get, new LocalizedString("Get", "받기", "Получите", "Obtenez", "Erhalten Sie", "Obtén", "获得", "獲得", "Kazan"));
			// Each translation puts {0} where its grammar needs it, before 을 in Korean and before
			// kazanmak in Turkish, so the amount has to be formatted into the whole string, not
			// appended. Filled with 50, English reads: Would you like to link your Facebook
			// account and get 50?
			Dictionary.Add(LocalizationKey.WouldYouLikeToLinkYourFacebookAccountAndGet, new LocalizedString("Would you like to link your Facebook account and get {0}?", "페이스북 계정을 연결하고 {0}을 받으시겠습니까?", "Привязать аккаунт Facebook и получить {0}?", "Voulez-vous lier votre compte Facebook et obtenir {0}?", "Möchten Sie Ihr Facebook-Konto verknüpfen und {0} erhalten?", "¿Quieres vincular tu cuenta de Facebook y obtener {0}?", "是否关联你的Facebook账号并获得{0}?", "Facebookアカウントを連携して{0}を獲得しますか？", "Facebook hesabınızı bağlayıp {0} kazanmak ister misiniz?"));
			// This text and the next two are shop tab titles, one to four words long in every
			// language; Russian and Spanish give Promo in the plural.
			Dictionary.Add(LocalizationKey.Promo, new LocalizedString("Promo", "프로모션", "Акции", "Promo", "Angebote", "Ofertas", "促销", "キャンペーン", "Kampanya"));
			Dictionary.Add(LocalizationKey.Bank, new LocalizedString("Bank", "은행", "Банк", "Banque", "Bank", "Banco", "银行", "銀行", "Banka"));
			Dictionary.Add(LocalizationKey.PayByMobile, new LocalizedString("Pay by mobile", "휴대폰 결제", "Оплата с телефона", "Payer par mobile", "Per Handy bezahlen", "Pagar con el móvil", "手机支付", "携帯電話で支払う", "Cep telefonuyla öde"));
			// With {0} set to 5, English ends "from the rank 5". Korean and Japanese put {0}
			// before their word for from (부터, から), which is why the rank is placed by formatting
			// rather than added at the end.
			Dictionary.Add(LocalizationKey.HelicopterAvailableWithRank, new LocalizedString("This helicopter is available from the rank {0}", "이 헬리콥터는 {0} 계급부터 이용할 수 있습니다", "Этот вертолет доступен со звания {0}", "Cet hélicoptère est disponible à partir du rang {0}", "Dieser Hubschrauber ist ab dem Rang {0} verfügbar", "Este helicóptero está disponible desde el rango {0}", "这架直升机从军衔{0}起可用", "このヘリコプターは階級{0}から利用できます", "Bu helikopter {0} rütbesinden itibaren kullanılabilir"));
		}

		/// <summary>
		/// The tournament status, requirement and round texts. {0} in BadPing is the ping in
		/// milliseconds, in LeftTime the minutes, in StartTime the date, in StatusAvailableTournament
		/// the tournament's name, in StatusAvailableTournaments their number, and in StatusCanceled,
		/// StatusRegistered and StatusRegistration the word for tournament.
		/// </summary>
		private static void TournamentInit()
		{
			// Counterpart of the Requirements labels further down, which name the conditions a
			// player can fail: helicopter, rank, flight time and entry fee.
			Dictionary.Add(LocalizationKey.MessageCheckRequirements, new LocalizedString("You do not meet the requirements of this tournament.", "이 토너먼트의 조건을 충족하지 않습니다.", "Вы не подходите под требования этого турнира.", "Vous ne remplissez pas les conditions de ce tournoi.", "Sie erfüllen die Bedingungen dieses Turniers nicht.", "No cumples los requisitos de este torneo.", "你不符合这个锦标赛的要求.", "このトーナメントの条件を満たしていません.", "Bu turnuvanın şartlarını karşılamıyorsunuz."));
			// Worded as a yes or no question, like the unregistration text after it, so it suits
			// an alert with Ok and Cancel, such as AlertHelper.AddAlert with cancelButton true.
			Dictionary.Add(LocalizationKey.MessageRegistrationConfirm, new LocalizedString("Do you want to register for this tournament?", "이 토너먼트에 등록하시겠습니까?", "Зарегистрироваться в этом турнире?", "Voulez-vous vous inscrire à ce tournoi?", "Möchten Sie sich für dieses Turnier anmelden?", "¿Quieres inscribirte en este torneo?", "你要报名参加这个锦标赛吗?", "このトーナメントに登録しますか？", "Bu turnuvaya kaydolmak ister misiniz?"));
			Dictionary.Add(LocalizationKey.MessageUnregistrationConfirm, new LocalizedString("Do you want to cancel your registration?", "등록을 취소하시겠습니까?", "Отменить регистрацию?", "Voulez-vous annuler votre inscription?", "Möchten Sie Ihre Anmeldung zurückziehen?", "¿Quieres cancelar tu inscripción?", "你要取消报名吗?", "登録を取り消しますか？", "Kaydınızı iptal etmek ister misiniz?"));
			// The only status here that ends in three ASCII dots, in every language, marking a
			// wait.
			Dictionary.Add(LocalizationKey.StatusUpdating, new LocalizedString("Updating...", "업데이트 중...", "Обновление...", "Mise à jour...", "Aktualisierung...", "Actualizando...", "更新中...", "更新中...", "Güncelleniyor..."));
			// English puts "the" before {0}, Korean puts {0} first, and the other languages use a
			// "label: {0}" form that fits the noun in any grammatical case. Filled with the
			// Tournament text added further down, English reads "You are registered for the
			// Tournament" and Russian "Вы зарегистрированы: Турнир".
			Dictionary.Add(LocalizationKey.StatusRegistered, new LocalizedString("You are registered for the {0}", "{0}에 등록되었습니다", "Вы зарегистрированы: {0}", "Vous êtes inscrit: {0}", "Sie sind angemeldet: {0}", "Estás inscrito: {0}", "你已报名: {0}", "登録済み: {0}", "Kaydınız yapıldı: {0}"));
			// {0} comes first in every language. Filled with the Tournament text, Russian reads
			// "Турнир отменен", whose ending agrees with the masculine noun Турнир.
			Dictionary.Add(LocalizationKey.StatusCanceled, new LocalizedString("{0} canceled", "{0} 취소됨", "{0} отменен", "{0} annulé", "{0} abgesagt", "{0} cancelado", "{0}已取消", "{0}は中止されました", "{0} iptal edildi"));
			Dictionary.Add(LocalizationKey.StatusWaitStart, new LocalizedString("Waiting for the start", "시작을 기다리는 중", "Ожидание начала", "En attente du début", "Warten auf den Start", "Esperando el inicio", "等待开始", "開始を待っています", "Başlangıç bekleniyor"));
			// A short status. The next key holds the longer text for the same moment, which asks
			// whether to play now and so fits an alert with a Cancel button.
			Dictionary.Add(LocalizationKey.StatusGameStarted, new LocalizedString("Your game has started", "게임이 시작되었습니다", "Ваша игра началась", "Votre partie a commencé", "Ihr Spiel hat begonnen", "Tu partida ha empezado", "你的比赛已经开始", "試合が始まりました", "Oyununuz başladı"));
			Dictionary.Add(LocalizationKey.StatusGameStartedMessage, new LocalizedString("Your tournament game has started. Play now?", "토너먼트 게임이 시작되었습니다. 지금 플레이하시겠습니까?", "Ваша игра турнира началась. Играть сейчас?", "Votre partie de tournoi a commencé. Jouer maintenant?", "Ihr Turnierspiel hat begonnen. Jetzt spielen?", "Tu partida del torneo ha empezado. ¿Jugar ahora?", "你的锦标赛比赛已开始. 现在开始吗?", "トーナメントの試合が始まりました. 今すぐプレイしますか？", "Turnuva oyununuz başladı. Şimdi oynamak ister misiniz?"));
			Dictionary.Add(LocalizationKey.StatusPlayNotAvailable, new LocalizedString("You cannot play now", "지금은 플레이할 수 없습니다", "Сейчас играть нельзя", "Vous ne pouvez pas jouer maintenant", "Sie können jetzt nicht spielen", "No puedes jugar ahora", "现在无法比赛", "今はプレイできません", "Şu anda oynayamazsınız"));
			// Result statuses: a loss, then the end of the player's game, then the announcement of
			// the next one.
			Dictionary.Add(LocalizationKey.StatusLose, new LocalizedString("You lost", "패배했습니다", "Вы проиграли", "Vous avez perdu", "Sie haben verloren", "Has perdido", "你输了", "負けました", "Kaybettiniz"));
			Dictionary.Add(LocalizationKey.StatusGameFinished, new LocalizedString("Your game is over", "게임이 끝났습니다", "Ваша игра окончена", "Votre partie est terminée", "Ihr Spiel ist vorbei", "Tu partida ha terminado", "你的比赛已结束", "試合が終わりました", "Oyununuz bitti"));
			Dictionary.Add(LocalizationKey.StatusGameAnnounced, new LocalizedString("Your next game is announced", "다음 게임이 발표되었습니다", "Объявлена ваша следующая игра", "Votre prochaine partie est annoncée", "Ihr nächstes Spiel ist angekündigt", "Tu próxima partida está anunciada", "你的下一场比赛已公布", "次の試合が発表されました", "Sonraki oyununuz duyuruldu"));
			// Follows the pattern of StatusRegistered: English gives "Registration for the
			// Tournament is open", Korean puts {0} first, and the rest use a colon form, e.g.
			// Russian "Открыта регистрация: Турнир".
			Dictionary.Add(LocalizationKey.StatusRegistration, new LocalizedString("Registration for the {0} is open", "{0} 등록이 열려 있습니다", "Открыта регистрация: {0}", "Inscription ouverte: {0}", "Anmeldung offen: {0}", "Inscripción abierta: {0}", "报名开放: {0}", "登録受付中: {0}", "Kayıt açık: {0}"));
			Dictionary.Add(LocalizationKey.StatusRegistrationNotAvailable, new LocalizedString("Registration is closed", "등록이 마감되었습니다", "Регистрация закрыта", "Les inscriptions sont closes", "Die Anmeldung ist geschlossen", "La inscripción está cerrada", "报名已截止", "登録は締め切られました", "Kayıt kapandı"));
			Dictionary.Add(LocalizationKey.StatusTournamentFinished, new LocalizedString("The tournament is over", "토너먼트가 끝났습니다", "Турнир окончен", "Le tournoi est terminé", "Das Turnier ist vorbei", "El torneo ha terminado", "锦标赛已结束", "トーナメントは終了しました", "Turnuva bitti"));
			// Has no {0}, unlike the two keys that follow, one of which takes a tournament's name
			// and the other a count.
			Dictionary.Add(LocalizationKey.StatusNoAvailableTournaments, new LocalizedString("No tournaments available", "참가할 수 있는 토너먼트가 없습니다", "Нет доступных турниров", "Aucun tournoi disponible", "Keine Turniere verfügbar", "No hay torneos disponibles", "没有可参加的锦标赛", "参加できるトーナメントはありません", "Uygun turnuva yok"));
			Dictionary.Add(LocalizationKey.StatusAvailableTournament, new LocalizedString("Tournament available: {0}", "참가 가능한 토너먼트: {0}", "Доступен турнир: {0}", "Tournoi disponible: {0}", "Turnier verfügbar: {0}", "Torneo disponible: {0}", "可参加的锦标赛: {0}", "参加できるトーナメント: {0}", "Uygun turnuva: {0}"));
			// Korean, Chinese and Japanese add a counter after {0} (개, 个, 件), so the value must be
			// a bare number: with 3, Japanese reads "参加できるトーナメント: 3件".
			Dictionary.Add(LocalizationKey.StatusAvailableTournaments, new LocalizedString("Tournaments available: {0}", "참가 가능한 토너먼트: {0}개", "Доступно турниров: {0}", "Tournois disponibles: {0}", "Verfügbare Turniere: {0}", "Torneos disponibles: {0}", "可参加的锦标赛: {0}个", "参加できるトーナメント: {0}件", "Uygun turnuva sayısı: {0}"));
			// Action labels from here through StatusActionGameInfo, each one to three words long
			// in English and none with {0}.
			Dictionary.Add(LocalizationKey.StatusActionGoToTournament, new LocalizedString("Go to tournament", "토너먼트로 이동", "К турниру", "Aller au tournoi", "Zum Turnier", "Ir al torneo", "前往锦标赛", "トーナメントへ", "Turnuvaya git"));
			Dictionary.Add(LocalizationKey.StatusActionMoneyBack, new LocalizedString("Get money back", "환불 받기", "Вернуть деньги", "Se faire rembourser", "Geld zurück", "Recuperar el dinero", "退款", "返金を受ける", "Parayı geri al"));
			Dictionary.Add(LocalizationKey.StatusActionUnregister, new LocalizedString("Unregister", "등록 취소", "Отменить регистрацию", "Se désinscrire", "Abmelden", "Cancelar inscripción", "取消报名", "登録取り消し", "Kaydı sil"));
			Dictionary.Add(LocalizationKey.StatusActionRegister, new LocalizedString("Register", "등록", "Зарегистрироваться", "S'inscrire", "Anmelden", "Inscribirse", "报名", "登録", "Kaydol"));
			Dictionary.Add(LocalizationKey.StatusActionPlay, new LocalizedString("Play", "플레이", "Играть", "Jouer", "Spielen", "Jugar", "开始", "プレイ", "Oyna"));
			Dictionary.Add(LocalizationKey.StatusActionGameResults, new LocalizedString("Game results", "게임 결과", "Результаты игры", "Résultats de la partie", "Spielergebnisse", "Resultados de la partida", "比赛结果", "試合結果", "Oyun sonuçları"));
			Dictionary.Add(LocalizationKey.StatusActionGameInfo, new LocalizedString("Game info", "게임 정보", "Об игре", "Infos de la partie", "Spielinfo", "Información de la partida", "比赛信息", "試合情報", "Oyun bilgisi"));
			// Section headings of a tournament's page; none of them takes a value.
			Dictionary.Add(LocalizationKey.PlayersList, new LocalizedString("Players", "플레이어", "Игроки", "Joueurs", "Spieler", "Jugadores", "玩家", "プレイヤー", "Oyuncular"));
			Dictionary.Add(LocalizationKey.TournamentTree, new LocalizedString("Tournament tree", "토너먼트 대진표", "Сетка турнира", "Tableau du tournoi", "Turnierbaum", "Cuadro del torneo", "锦标赛对阵表", "トーナメント表", "Turnuva ağacı"));
			Dictionary.Add(LocalizationKey.Description, new LocalizedString("Description", "설명", "Описание", "Description", "Beschreibung", "Descripción", "说明", "説明", "Açıklama"));
			Dictionary.Add(LocalizationKey.Requirements, new LocalizedString("Requirements", "참가 조건", "Требования", "Conditions", "Bedingungen", "Requisitos", "要求", "参加条件", "Şartlar"));
			// If {0} is filled by LanguageHelper.GetDateStringLocalized, English shows "Start: 14
			// December 18:30", with the month name in the profile's language as well.
			Dictionary.Add(LocalizationKey.StartTime, new LocalizedString("Start: {0}", "시작: {0}", "Начало: {0}", "Début: {0}", "Start: {0}", "Inicio: {0}", "开始: {0}", "開始: {0}", "Başlangıç: {0}"));
			// {0} is a number of minutes, and each text writes the unit itself (min, 분, мин, 分,
			// dk); with 12, German reads "Noch: 12 Min".
			Dictionary.Add(LocalizationKey.LeftTime, new LocalizedString("Left: {0} min", "남은 시간: {0}분", "Осталось: {0} мин", "Reste: {0} min", "Noch: {0} Min", "Quedan: {0} min", "剩余: {0}分钟", "残り: {0}分", "Kalan: {0} dk"));
			// The word of LeftTime without a number, for a place that shows the time separately.
			Dictionary.Add(LocalizationKey.Left, new LocalizedString("Left", "남은 시간", "Осталось", "Reste", "Noch", "Quedan", "剩余", "残り", "Kalan"));
			Dictionary.Add(LocalizationKey.InProgress, new LocalizedString("In progress", "진행 중", "Идет", "En cours", "Läuft", "En curso", "进行中", "進行中", "Devam ediyor"));
			// This label and the six after it end in a colon and a space, so a value is simply
			// appended: "Min. rank: " followed by 5 gives "Min. rank: 5".
			Dictionary.Add(LocalizationKey.RequirementsHelicopter, new LocalizedString("Helicopter: ", "헬리콥터: ", "Вертолет: ", "Hélicoptère: ", "Hubschrauber: ", "Helicóptero: ", "直升机: ", "ヘリコプター: ", "Helikopter: "));
			Dictionary.Add(LocalizationKey.RequirementsMinRank, new LocalizedString("Min. rank: ", "최소 계급: ", "Мин. звание: ", "Rang min.: ", "Min. Rang: ", "Rango mín.: ", "最低军衔: ", "最低階級: ", "En düşük rütbe: "));
			Dictionary.Add(LocalizationKey.RequirementsMaxRank, new LocalizedString("Max. rank: ", "최대 계급: ", "Макс. звание: ", "Rang max.: ", "Max. Rang: ", "Rango máx.: ", "最高军衔: ", "最高階級: ", "En yüksek rütbe: "));
			Dictionary.Add(LocalizationKey.RequirementsRank, new LocalizedString("Rank: ", "계급: ", "Звание: ", "Rang: ", "Rang: ", "Rango: ", "军衔: ", "階級: ", "Rütbe: "));
			Dictionary.Add(LocalizationKey.RequirementsMinFlightTime, new LocalizedString("Min. flight time: ", "최소 비행 시간: ", "Мин. время полета: ", "Temps de vol min.: ", "Min. Flugzeit: ", "Tiempo de vuelo mín.: ", "最短飞行时间: ", "最短飛行時間: ", "En az uçuş süresi: "));
			Dictionary.Add(LocalizationKey.RequirementsMaxFlightTime, new LocalizedString("Max. flight time: ", "최대 비행 시간: ", "Макс. время полета: ", "Temps de vol max.: ", "Max. Flugzeit: ", "Tiempo de vuelo máx.: ", "最长飞行时间: ", "最長飛行時間: ", "En çok uçuş süresi: "));
			// French and Spanish use their word for registration as the fee label, the same word
			// their StatusRegistration texts use.
			Dictionary.Add(LocalizationKey.RequirementsCost, new LocalizedString("Entry fee: ", "참가비: ", "Взнос: ", "Inscription: ", "Startgebühr: ", "Inscripción: ", "报名费: ", "参加費: ", "Giriş ücreti: "));
			// Round names. The number in each key is the number of matches in that round:
			// RoundFinal2 has two (semifinal), and RoundFinal8 has eight matches and sixteen
			// players, hence "Round of 16", which Russian writes as 1/8 финала.
			Dictionary.Add(LocalizationKey.RoundFinal, new LocalizedString("Final", "결승", "Финал", "Finale", "Finale", "Final", "决赛", "決勝", "Final"));
			Dictionary.Add(LocalizationKey.RoundFinal2, new LocalizedString("Semifinal", "준결승", "Полуфинал", "Demi-finale", "Halbfinale", "Semifinal", "半决赛", "準決勝", "Yarı final"));
			// Korean calls this round 8강, the last eight, which agrees with the four matches of
			// RoundFinal4.
			Dictionary.Add(LocalizationKey.RoundFinal4, new LocalizedString("Quarterfinal", "8강", "Четвертьфинал", "Quart de finale", "Viertelfinale", "Cuartos de final", "四分之一决赛", "準々決勝", "Çeyrek final"));
			Dictionary.Add(LocalizationKey.RoundFinal8, new LocalizedString("Round of 16", "16강", "1/8 финала", "Huitième de finale", "Achtelfinale", "Octavos de final", "八分之一决赛", "ベスト16", "Son 16"));
			// The qualifying stage that comes before the knockout rounds above.
			Dictionary.Add(LocalizationKey.RoundSelection, new LocalizedString("Qualifying", "예선", "Отборочный тур", "Qualifications", "Qualifikation", "Clasificación", "预选赛", "予選", "Eleme"));
			Dictionary.Add(LocalizationKey.Room, new LocalizedString("Room", "방", "Комната", "Salle", "Raum", "Sala", "房间", "ルーム", "Oda"));
			// Spanish uses Aceptar, Turkish Tamam, Korean 확인 and Chinese 确定; the other languages
			// keep OK.
			Dictionary.Add(LocalizationKey.Ok, new LocalizedString("OK", "확인", "ОК", "OK", "OK", "Aceptar", "确定", "OK", "Tamam"));
			// {0} is the ping in milliseconds; with 350, English reads "Your connection is slow
			// (ping 350 ms). The game may lag." Chinese writes the unit as 毫秒.
			Dictionary.Add(LocalizationKey.BadPing, new LocalizedString("Your connection is slow (ping {0} ms). The game may lag.", "연결이 느립니다(핑 {0} ms). 게임이 끊길 수 있습니다.", "Медленное соединение (пинг {0} мс). Игра может тормозить.", "Votre connexion est lente (ping {0} ms). Le jeu peut ralentir.", "Ihre Verbindung ist langsam (Ping {0} ms). Das Spiel kann ruckeln.", "Tu conexión es lenta (ping {0} ms). El juego puede ir lento.", "你的网络较慢(延迟{0}毫秒). 游戏可能会卡顿.", "接続が遅いです(ping {0} ms). ゲームが遅れることがあります.", "Bağlantınız yavaş (ping {0} ms). Oyun takılabilir."));
		}

		/// <summary>
		/// The tournament menu texts: the place won and the prize.
		/// </summary>
		private static void TournamentMenuInit()
		{
			// Padded with a space on each side so it can join two texts without extra spacing: "3"
			// + this + "100" gives "3 for 100". The Chinese and Japanese texts keep the padding
			// too.
			Dictionary.Add(LocalizationKey.TournamentGain, new LocalizedString(" for ", " 보상 ", " за ", " pour ", " für ", " por ", " 奖励 ", " で ", " için "));
			// Ends in ": " like the Requirements labels, so the prize is appended after it.
			Dictionary.Add(LocalizationKey.TournamentGainHeader, new LocalizedString("Prize for the round: ", "라운드 상금: ", "Приз за этап: ", "Prix du tour: ", "Preis der Runde: ", "Premio de la ronda: ", "本轮奖金: ", "ラウンドの賞金: ", "Tur ödülü: "));
			// Lower case, since it follows an ordinal; Korean 위 and Japanese 位 are counters that
			// follow the digit their First to Third texts give.
			Dictionary.Add(LocalizationKey.Place, new LocalizedString("place", "위", "место", "place", "Platz", "puesto", "名", "位", "sıra"));
			// Opening of the place sentence. Joined with spaces to First and Place, English gives
			// "You took first place", Russian "Вы заняли первое место" and Korean "당신의 순위: 1 위".
			Dictionary.Add(LocalizationKey.YouHave, new LocalizedString("You took", "당신의 순위:", "Вы заняли", "Vous avez pris la", "Sie haben den", "Has quedado en", "你获得了", "あなたは", "Kazandığınız"));
			// Korean and Japanese give digits here, not words, because their Place texts are
			// counters; German ersten is inflected to follow den in YouHave.
			Dictionary.Add(LocalizationKey.First, new LocalizedString("first", "1", "первое", "première", "ersten", "primer", "第一", "1", "birinci"));
			Dictionary.Add(LocalizationKey.Second, new LocalizedString("second", "2", "второе", "deuxième", "zweiten", "segundo", "第二", "2", "ikinci"));
			Dictionary.Add(LocalizationKey.Third, new LocalizedString("third", "3", "третье", "troisième", "dritten", "tercer", "第三", "3", "üçüncü"));
			// Singular; the next key is the plural. Korean, Chinese and Japanese use the same word
			// for both because they don't mark the plural.
			Dictionary.Add(LocalizationKey.Tournament, new LocalizedString("Tournament", "토너먼트", "Турнир", "Tournoi", "Turnier", "Torneo", "锦标赛", "トーナメント", "Turnuva"));
			Dictionary.Add(LocalizationKey.Tournaments, new LocalizedString("Tournaments", "토너먼트", "Турниры", "Tournois", "Turniere", "Torneos", "锦标赛", "トーナメント", "Turnuvalar"));
		}

		/// <summary>
		/// The texts of version 6.0: the group holds none that a screen reads.
		/// </summary>
		private static void InitializeVersion6()
		{
		}

		/// <summary>
		/// The loading-screen hints. PlayerFactory.GetHint builds the key name from a number from 1
		/// to 47 and reads it through Enum.Parse, so every one of these keys is read.
		/// </summary>
		private static void InitializeDecember2012()
		{
			// The keys run Hint1 to Hint47 with no gaps. The summary's lookup builds the name from
			// a number, so renaming one, say to Hint01, would still compile here but leave number
			// 1 without a match.
			Dictionary.Add(LocalizationKey.Hint1, new LocalizedString("Pick up repair kits to restore your helicopter.", "수리 키트를 주워 헬리콥터를 복구하세요.", "Подбирайте ремкомплекты, чтобы восстановить вертолет.", "Ramassez les trousses de réparation pour réparer votre hélicoptère.", "Sammeln Sie Reparaturkits, um Ihren Hubschrauber zu reparieren.", "Recoge kits de reparación para restaurar tu helicóptero.", "拾取修理包可以修复直升机.", "修理セットを拾うとヘリコプターが回復します.", "Helikopterinizi onarmak için tamir çantalarını toplayın."));
			// The data classes cap rockets per model from 35 for the Lynx to 55 for the Ka-85.
			Dictionary.Add(LocalizationKey.Hint2, new LocalizedString("Pick up ammo boxes to get more rockets.", "탄약 상자를 주워 로켓을 보충하세요.", "Подбирайте ящики с боеприпасами, чтобы пополнить ракеты.", "Ramassez les caisses de munitions pour avoir plus de roquettes.", "Sammeln Sie Munitionskisten für mehr Raketen.", "Recoge cajas de munición para tener más cohetes.", "拾取弹药箱可以补充火箭弹.", "弾薬箱を拾うとロケットが補充されます.", "Daha fazla roket için cephane kutularını toplayın."));
			Dictionary.Add(LocalizationKey.Hint3, new LocalizedString("Keep moving: a still target is easy to hit.", "계속 움직이세요. 멈춘 목표는 맞히기 쉽습니다.", "Не стойте на месте: неподвижная цель легкая добыча.", "Restez en mouvement: une cible immobile est facile à toucher.", "Bleiben Sie in Bewegung: ein stehendes Ziel ist leicht zu treffen.", "No te quedes quieto: un blanco inmóvil es fácil de alcanzar.", "保持移动: 静止的目标很容易被击中.", "動き続けましょう. 止まった標的は狙われやすいです.", "Hareket edin: duran hedefi vurmak kolaydır."));
			// The data classes bear this out: a rocket does 21 to 36 damage and a bullet 5 to 11,
			// e.g. 24 against 6 on the CH-14.
			Dictionary.Add(LocalizationKey.Hint4, new LocalizedString("Rockets hit harder than bullets.", "로켓은 총알보다 강합니다.", "Ракеты наносят больше урона, чем пули.", "Les roquettes font plus de dégâts que les balles.", "Raketen richten mehr Schaden an als Kugeln.", "Los cohetes hacen más daño que las balas.", "火箭弹比子弹威力更大.", "ロケットは弾丸より強力です.", "Roketler mermilerden daha fazla hasar verir."));
			Dictionary.Add(LocalizationKey.Hint5, new LocalizedString("Upgrade your helicopter in the hangar.", "격납고에서 헬리콥터를 업그레이드하세요.", "Улучшайте вертолет в ангаре.", "Améliorez votre hélicoptère dans le hangar.", "Verbessern Sie Ihren Hubschrauber im Hangar.", "Mejora tu helicóptero en el hangar.", "在机库里改善你的直升机.", "格納庫でヘリコプターを改良しましょう.", "Helikopterinizi hangarda geliştirin."));
			// Chinese and Japanese render boost as 升级 and 改良, words for upgrade, the same wording
			// as in Hint39.
			Dictionary.Add(LocalizationKey.Hint6, new LocalizedString("Boosts make your helicopter stronger for a while.", "부스트는 한동안 헬리콥터를 강하게 만듭니다.", "Улучшения на время делают вертолет сильнее.", "Les améliorations rendent votre hélicoptère plus fort pour un temps.", "Boosts machen Ihren Hubschrauber für eine Weile stärker.", "Los aumentos hacen tu helicóptero más fuerte por un tiempo.", "升级能让直升机在一段时间内更强.", "改良はしばらくの間ヘリコプターを強くします.", "Güçlendirmeler helikopterinizi bir süre daha güçlü yapar."));
			Dictionary.Add(LocalizationKey.Hint7, new LocalizedString("Finish missions to earn silver and experience.", "미션을 완료해 실버와 경험치를 얻으세요.", "Выполняйте миссии, чтобы получать серебро и опыт.", "Terminez des missions pour gagner de l'argent et de l'expérience.", "Schließen Sie Missionen ab, um Silber und Erfahrung zu verdienen.", "Completa misiones para ganar plata y experiencia.", "完成任务可以获得银币和经验.", "ミッションを完了して銀貨と経験値を獲得しましょう.", "Gümüş ve tecrübe kazanmak için görevleri bitirin."));
			Dictionary.Add(LocalizationKey.Hint8, new LocalizedString("Gain experience to reach a higher rank.", "경험치를 쌓아 더 높은 계급에 오르세요.", "Набирайте опыт, чтобы получить новое звание.", "Gagnez de l'expérience pour monter en grade.", "Sammeln Sie Erfahrung für einen höheren Rang.", "Gana experiencia para subir de rango.", "积累经验可以提升军衔.", "経験値を貯めて階級を上げましょう.", "Daha yüksek rütbe için tecrübe kazanın."));
			// Ties in with HelicopterAvailableWithRank in the promo group, whose {0} names the
			// rank required.
			Dictionary.Add(LocalizationKey.Hint9, new LocalizedString("A higher rank opens new helicopters.", "계급이 오르면 새 헬리콥터가 열립니다.", "Новое звание открывает новые вертолеты.", "Un grade plus élevé débloque de nouveaux hélicoptères.", "Ein höherer Rang schaltet neue Hubschrauber frei.", "Un rango más alto desbloquea nuevos helicópteros.", "更高的军衔会解锁新的直升机.", "階級が上がると新しいヘリコプターが使えます.", "Yüksek rütbe yeni helikopterlerin kilidini açar."));
			Dictionary.Add(LocalizationKey.Hint10, new LocalizedString("Hard missions give bigger rewards.", "어려운 미션은 더 큰 보상을 줍니다.", "Сложные миссии дают большую награду.", "Les missions difficiles rapportent plus.", "Schwere Missionen bringen größere Belohnungen.", "Las misiones difíciles dan más recompensas.", "困难任务奖励更多.", "難しいミッションほど報酬が大きくなります.", "Zor görevler daha büyük ödül verir."));
			// This hint and the next are about online play with friends; Hint40 adds frags and
			// rating.
			Dictionary.Add(LocalizationKey.Hint11, new LocalizedString("Play online with your friends.", "친구들과 온라인으로 플레이하세요.", "Играйте онлайн с друзьями.", "Jouez en ligne avec vos amis.", "Spielen Sie online mit Ihren Freunden.", "Juega en línea con tus amigos.", "和朋友一起在线游戏.", "友達とオンラインでプレイしましょう.", "Arkadaşlarınızla çevrimiçi oynayın."));
			Dictionary.Add(LocalizationKey.Hint12, new LocalizedString("Add friends to invite them to a game.", "친구를 추가하고 게임에 초대하세요.", "Добавляйте друзей, чтобы приглашать их в игру.", "Ajoutez des amis pour les inviter à jouer.", "Fügen Sie Freunde hinzu, um sie zu einem Spiel einzuladen.", "Añade amigos para invitarlos a una partida.", "添加好友后可以邀请他们比赛.", "友達を追加するとゲームに招待できます.", "Arkadaş ekleyip onları oyuna davet edin."));
			Dictionary.Add(LocalizationKey.Hint13, new LocalizedString("Watch your health bar during the fight.", "전투 중에는 체력 바를 확인하세요.", "Следите за здоровьем во время боя.", "Surveillez votre santé pendant le combat.", "Behalten Sie im Kampf Ihre Gesundheit im Auge.", "Vigila tu barra de salud durante el combate.", "战斗中注意你的生命值.", "戦闘中は体力バーに注意しましょう.", "Savaşta sağlık çubuğunuza dikkat edin."));
			Dictionary.Add(LocalizationKey.Hint14, new LocalizedString("Turn away when the missile alarm sounds.", "미사일 경보가 울리면 방향을 트세요.", "Уходите в сторону, когда звучит ракетная тревога.", "Changez de cap quand l'alarme missile sonne.", "Drehen Sie ab, wenn der Raketenalarm ertönt.", "Gira cuando suene la alarma de misiles.", "导弹警报响起时立即转向.", "ミサイル警報が鳴ったら進路を変えましょう.", "Füze alarmı çaldığında yön değiştirin."));
			Dictionary.Add(LocalizationKey.Hint15, new LocalizedString("Use the radar to find your enemies.", "레이더로 적을 찾으세요.", "Ищите врагов с помощью радара.", "Utilisez le radar pour trouver vos ennemis.", "Finden Sie Ihre Gegner mit dem Radar.", "Usa el radar para encontrar a tus enemigos.", "用雷达寻找敌人.", "レーダーで敵を見つけましょう.", "Düşmanlarınızı bulmak için radarı kullanın."));
			Dictionary.Add(LocalizationKey.Hint16, new LocalizedString("Protect your base in defense missions.", "방어 미션에서는 기지를 지키세요.", "В миссиях обороны защищайте базу.", "Protégez votre base dans les missions de défense.", "Schützen Sie in Verteidigungsmissionen Ihre Basis.", "Protege tu base en las misiones de defensa.", "在防御任务中保护你的基地.", "防衛ミッションでは基地を守りましょう.", "Savunma görevlerinde üssünüzü koruyun."));
			// The two training hints: rings in flight training, targets in firing training.
			Dictionary.Add(LocalizationKey.Hint17, new LocalizedString("Fly through every ring in the flight training.", "비행 훈련에서는 모든 링을 통과하세요.", "На тренировке полета пролетайте через все кольца.", "Passez dans tous les anneaux pendant l'entraînement au vol.", "Fliegen Sie im Flugtraining durch alle Ringe.", "Pasa por todos los anillos en el entrenamiento de vuelo.", "飞行训练中要穿过所有圆环.", "飛行訓練ではすべてのリングを通過しましょう.", "Uçuş antremanında bütün halkalardan geçin."));
			Dictionary.Add(LocalizationKey.Hint18, new LocalizedString("Hit every target to finish the firing training.", "모든 목표를 맞혀 사격 훈련을 끝내세요.", "Поразите все мишени, чтобы закончить тренировку стрельбы.", "Touchez toutes les cibles pour finir l'entraînement au tir.", "Treffen Sie alle Ziele, um das Schusstraining abzuschließen.", "Acierta todos los blancos para terminar el entrenamiento de tiro.", "击中所有目标才能完成射击训练.", "すべての標的を撃って射撃訓練を終えましょう.", "Atış antremanını bitirmek için bütün hedefleri vurun."));
			Dictionary.Add(LocalizationKey.Hint19, new LocalizedString("Hide behind buildings to escape enemy fire.", "건물 뒤에 숨어 적의 사격을 피하세요.", "Прячьтесь за зданиями от огня противника.", "Cachez-vous derrière les bâtiments pour éviter les tirs.", "Verstecken Sie sich hinter Gebäuden vor feindlichem Feuer.", "Escóndete tras los edificios para evitar el fuego enemigo.", "躲在建筑物后面躲避敌人火力.", "建物の陰に隠れて敵の攻撃を避けましょう.", "Düşman ateşinden kaçmak için binaların arkasına saklanın."));
			Dictionary.Add(LocalizationKey.Hint20, new LocalizedString("Attack enemies from behind.", "적의 뒤에서 공격하세요.", "Атакуйте врага со спины.", "Attaquez les ennemis par derrière.", "Greifen Sie Gegner von hinten an.", "Ataca a los enemigos por detrás.", "从背后攻击敌人.", "敵の背後から攻撃しましょう.", "Düşmanlara arkadan saldırın."));
			// Profile and login hints, paired with Hint22 on the next line.
			Dictionary.Add(LocalizationKey.Hint21, new LocalizedString("Save your profile to play on other devices.", "프로필을 저장하면 다른 기기에서도 플레이할 수 있습니다.", "Сохраните профиль, чтобы играть на других устройствах.", "Sauvegardez votre profil pour jouer sur d'autres appareils.", "Speichern Sie Ihr Profil, um auf anderen Geräten zu spielen.", "Guarda tu perfil para jugar en otros dispositivos.", "保存设定档就能在其他设备上游戏.", "プロフィールを保存すると他の端末でもプレイできます.", "Diğer cihazlarda oynamak için profilinizi kaydedin."));
			Dictionary.Add(LocalizationKey.Hint22, new LocalizedString("Log in to keep your progress safe.", "로그인하면 진행 상황이 안전하게 보관됩니다.", "Войдите, чтобы не потерять прогресс.", "Connectez-vous pour garder votre progression.", "Melden Sie sich an, um Ihren Fortschritt zu sichern.", "Inicia sesión para guardar tu progreso.", "登录可以保护你的进度.", "ログインすると進行状況が守られます.", "İlerlemenizi korumak için giriş yapın."));
			// Tournament prizes are what the TournamentGainHeader and TournamentGain texts above
			// label.
			Dictionary.Add(LocalizationKey.Hint23, new LocalizedString("Join a tournament to win gold.", "토너먼트에 참가해 금을 얻으세요.", "Участвуйте в турнирах, чтобы выиграть золото.", "Participez à un tournoi pour gagner de l'or.", "Nehmen Sie an einem Turnier teil, um Gold zu gewinnen.", "Participa en un torneo para ganar oro.", "参加锦标赛赢取金币.", "トーナメントに参加して金貨を獲得しましょう.", "Altın kazanmak için bir turnuvaya katılın."));
			// The rounds a player can go through are named by the RoundSelection to RoundFinal
			// texts.
			Dictionary.Add(LocalizationKey.Hint24, new LocalizedString("The further you go in a tournament, the bigger the prize.", "토너먼트에서 더 멀리 갈수록 상금이 커집니다.", "Чем дальше вы пройдете в турнире, тем больше приз.", "Plus vous avancez dans un tournoi, plus le prix est grand.", "Je weiter Sie im Turnier kommen, desto größer der Preis.", "Cuanto más avances en un torneo, mayor será el premio.", "锦标赛中走得越远, 奖金越多.", "トーナメントで勝ち進むほど賞金が増えます.", "Turnuvada ne kadar ilerlerseniz ödül o kadar büyür."));
			Dictionary.Add(LocalizationKey.Hint25, new LocalizedString("Change the controls in the settings.", "설정에서 조작 방법을 바꿀 수 있습니다.", "Управление можно изменить в настройках.", "Modifiez les commandes dans les réglages.", "Ändern Sie die Steuerung in den Einstellungen.", "Cambia los controles en los ajustes.", "在设置中可以更改操纵方式.", "操作方法は設定で変更できます.", "Kontrolleri ayarlardan değiştirin."));
			// The only hint about device speed; BadPing covers a slow connection instead.
			Dictionary.Add(LocalizationKey.Hint26, new LocalizedString("Lower the graphics quality if the game is slow.", "게임이 느리면 그래픽 품질을 낮추세요.", "Если игра тормозит, снизьте качество графики.", "Baissez la qualité graphique si le jeu est lent.", "Verringern Sie die Grafikqualität, wenn das Spiel langsam ist.", "Baja la calidad gráfica si el juego va lento.", "游戏卡顿时请降低画质.", "ゲームが重いときは画質を下げましょう.", "Oyun yavaşsa grafik kalitesini düşürün."));
			Dictionary.Add(LocalizationKey.Hint27, new LocalizedString("Switch the camera to see more of the battle.", "카메라를 바꿔 전장을 더 넓게 보세요.", "Переключите камеру, чтобы лучше видеть бой.", "Changez de caméra pour mieux voir la bataille.", "Wechseln Sie die Kamera, um mehr vom Kampf zu sehen.", "Cambia la cámara para ver mejor la batalla.", "切换视角可以看到更多战场.", "カメラを切り替えて戦場を広く見ましょう.", "Savaşı daha iyi görmek için kamerayı değiştirin."));
			Dictionary.Add(LocalizationKey.Hint28, new LocalizedString("Try a new helicopter in a test flight.", "시험 비행으로 새 헬리콥터를 타 보세요.", "Опробуйте новый вертолет в испытательном полете.", "Essayez un nouvel hélicoptère en vol d'essai.", "Testen Sie einen neuen Hubschrauber im Probeflug.", "Prueba un helicóptero nuevo en un vuelo de prueba.", "在试飞中体验新直升机.", "試験飛行で新しいヘリコプターを試しましょう.", "Yeni bir helikopteri deneme uçuşunda deneyin."));
			// Borne out by the data classes: MaxSpeed runs from 200 to 300 and MaxHitPoints from
			// 160 to 320.
			Dictionary.Add(LocalizationKey.Hint29, new LocalizedString("Each helicopter has its own speed and armor.", "헬리콥터마다 속도와 장갑이 다릅니다.", "У каждого вертолета своя скорость и броня.", "Chaque hélicoptère a sa vitesse et son blindage.", "Jeder Hubschrauber hat eigene Geschwindigkeit und Panzerung.", "Cada helicóptero tiene su velocidad y su blindaje.", "每架直升机的速度和装甲都不同.", "ヘリコプターごとに速度と装甲が違います.", "Her helikopterin kendi hızı ve zırhı vardır."));
			// The CH-14 data fit this: speed 200, the lowest of the five, with 240 hit points,
			// more than the Lynx's 160.
			Dictionary.Add(LocalizationKey.Hint30, new LocalizedString("Heavy helicopters are slow but strong.", "무거운 헬리콥터는 느리지만 튼튼합니다.", "Тяжелые вертолеты медленные, но прочные.", "Les hélicoptères lourds sont lents mais solides.", "Schwere Hubschrauber sind langsam, aber stark.", "Los helicópteros pesados son lentos pero resistentes.", "重型直升机速度慢但很坚固.", "重いヘリコプターは遅いですが頑丈です.", "Ağır helikopterler yavaş ama dayanıklıdır."));
			// The Lynx data fit this: speed 240, faster than the CH-14's 200, with the fewest hit
			// points, 160.
			Dictionary.Add(LocalizationKey.Hint31, new LocalizedString("Light helicopters are fast but fragile.", "가벼운 헬리콥터는 빠르지만 약합니다.", "Легкие вертолеты быстрые, но хрупкие.", "Les hélicoptères légers sont rapides mais fragiles.", "Leichte Hubschrauber sind schnell, aber empfindlich.", "Los helicópteros ligeros son rápidos pero frágiles.", "轻型直升机速度快但很脆弱.", "軽いヘリコプターは速いですが壊れやすいです.", "Hafif helikopterler hızlı ama kırılgandır."));
			Dictionary.Add(LocalizationKey.Hint32, new LocalizedString("Read the mission goal before you start.", "시작하기 전에 미션 목표를 읽으세요.", "Перед стартом прочитайте цель миссии.", "Lisez l'objectif de la mission avant de commencer.", "Lesen Sie vor dem Start das Missionsziel.", "Lee el objetivo de la misión antes de empezar.", "开始前先阅读任务目标.", "開始前にミッションの目標を読みましょう.", "Başlamadan önce görev hedefini okuyun."));
			Dictionary.Add(LocalizationKey.Hint33, new LocalizedString("Do not fly too far from the mission area.", "미션 지역에서 너무 멀리 벗어나지 마세요.", "Не улетайте далеко от района миссии.", "Ne vous éloignez pas trop de la zone de mission.", "Fliegen Sie nicht zu weit vom Einsatzgebiet weg.", "No te alejes demasiado de la zona de la misión.", "不要飞离任务区域太远.", "ミッションエリアから離れすぎないようにしましょう.", "Görev bölgesinden fazla uzaklaşmayın."));
			Dictionary.Add(LocalizationKey.Hint34, new LocalizedString("Destroy the enemy air defense first.", "적의 방공망을 먼저 파괴하세요.", "Сначала уничтожьте ПВО противника.", "Détruisez d'abord la défense antiaérienne ennemie.", "Zerstören Sie zuerst die feindliche Flugabwehr.", "Destruye primero la defensa antiaérea enemiga.", "先摧毁敌人的防空系统.", "まず敵の対空兵器を破壊しましょう.", "Önce düşmanın hava savunmasını yok edin."));
			Dictionary.Add(LocalizationKey.Hint35, new LocalizedString("Stay close to the convoy you escort.", "호위하는 수송대 가까이에 있으세요.", "Держитесь рядом с колонной, которую сопровождаете.", "Restez près du convoi que vous escortez.", "Bleiben Sie nahe beim Konvoi, den Sie begleiten.", "Mantente cerca del convoy que escoltas.", "护送时要靠近车队.", "護衛する車列の近くにいましょう.", "Eşlik ettiğiniz konvoya yakın durun."));
			// This hint and the next are the daily-bonus pair.
			Dictionary.Add(LocalizationKey.Hint36, new LocalizedString("A daily bonus waits for you every day.", "매일 일일 보너스가 기다리고 있습니다.", "Каждый день вас ждет ежедневный бонус.", "Un bonus quotidien vous attend chaque jour.", "Jeden Tag wartet ein Tagesbonus auf Sie.", "Cada día te espera un bono diario.", "每天都有每日奖励等着你.", "毎日デイリーボーナスがもらえます.", "Her gün sizi günlük bir bonus bekliyor."));
			Dictionary.Add(LocalizationKey.Hint37, new LocalizedString("Come back tomorrow for a new bonus.", "내일 다시 와서 새 보너스를 받으세요.", "Возвращайтесь завтра за новым бонусом.", "Revenez demain pour un nouveau bonus.", "Kommen Sie morgen für einen neuen Bonus wieder.", "Vuelve mañana para un nuevo bono.", "明天再来领取新奖励.", "明日また来て新しいボーナスを受け取りましょう.", "Yeni bir bonus için yarın tekrar gelin."));
			// Gold is the price unit of ActionItem offers and of models whose IsGold is true.
			Dictionary.Add(LocalizationKey.Hint38, new LocalizedString("You can exchange gold for silver in the shop.", "상점에서 금을 실버로 바꿀 수 있습니다.", "В магазине золото можно обменять на серебро.", "Vous pouvez échanger de l'or contre de l'argent dans la boutique.", "Im Laden können Sie Gold in Silber tauschen.", "En la tienda puedes cambiar oro por plata.", "在商店里可以用金币兑换银币.", "ショップで金貨を銀貨に交換できます.", "Markette altını gümüşe çevirebilirsiniz."));
			// Matches ActionItem, whose offers can carry up to three upgrade types along with the
			// helicopter.
			Dictionary.Add(LocalizationKey.Hint39, new LocalizedString("Buy boosts before a hard mission.", "어려운 미션 전에 부스트를 구매하세요.", "Покупайте улучшения перед сложной миссией.", "Achetez des améliorations avant une mission difficile.", "Kaufen Sie Boosts vor einer schweren Mission.", "Compra aumentos antes de una misión difícil.", "困难任务前先购买升级.", "難しいミッションの前に改良を購入しましょう.", "Zor bir görevden önce güçlendirme alın."));
			Dictionary.Add(LocalizationKey.Hint40, new LocalizedString("Frags in online games raise your rating.", "온라인 게임에서의 처치는 랭킹을 올려 줍니다.", "Фраги в онлайн-играх поднимают ваш рейтинг.", "Les frags en ligne font monter votre classement.", "Frags in Online-Spielen verbessern Ihre Wertung.", "Los frags en línea suben tu clasificación.", "在线比赛中的击杀会提高你的排名.", "オンラインでの撃墜はランキングを上げます.", "Çevrimiçi oyunlardaki fraglar sıralamanızı yükseltir."));
			Dictionary.Add(LocalizationKey.Hint41, new LocalizedString("Do not crash into the ground.", "땅에 부딪히지 마세요.", "Не разбейтесь о землю.", "Ne vous écrasez pas au sol.", "Stürzen Sie nicht ab.", "No te estrelles contra el suelo.", "不要撞向地面.", "地面に墜落しないようにしましょう.", "Yere çakılmayın."));
			Dictionary.Add(LocalizationKey.Hint42, new LocalizedString("Keep an eye on the map.", "지도를 자주 확인하세요.", "Следите за картой.", "Gardez un oeil sur la carte.", "Behalten Sie die Karte im Blick.", "No pierdas de vista el mapa.", "注意查看地图.", "マップをよく見ましょう.", "Haritaya göz kulak olun."));
			Dictionary.Add(LocalizationKey.Hint43, new LocalizedString("Share your victories with your friends.", "승리를 친구들과 공유하세요.", "Делитесь победами с друзьями.", "Partagez vos victoires avec vos amis.", "Teilen Sie Ihre Siege mit Ihren Freunden.", "Comparte tus victorias con tus amigos.", "和朋友分享你的胜利.", "勝利を友達とシェアしましょう.", "Zaferlerinizi arkadaşlarınızla paylaşın."));
			// The only hint that asks something of the player outside the game.
			Dictionary.Add(LocalizationKey.Hint44, new LocalizedString("If you like the game, please rate it.", "게임이 마음에 드시면 평가해 주세요.", "Если вам нравится игра, оцените ее.", "Si le jeu vous plaît, notez-le.", "Wenn Ihnen das Spiel gefällt, bewerten Sie es bitte.", "Si te gusta el juego, valóralo.", "如果喜欢这款游戏, 请给它评分.", "ゲームが気に入ったら評価してください.", "Oyunu beğendiyseniz lütfen puan verin."));
			Dictionary.Add(LocalizationKey.Hint45, new LocalizedString("A good pilot never stops learning.", "좋은 조종사는 배움을 멈추지 않습니다.", "Хороший пилот учится всегда.", "Un bon pilote apprend toujours.", "Ein guter Pilot lernt nie aus.", "Un buen piloto nunca deja de aprender.", "好的飞行员永远在学习.", "優れたパイロットは学び続けます.", "İyi bir pilot öğrenmeyi asla bırakmaz."));
			Dictionary.Add(LocalizationKey.Hint46, new LocalizedString("Finish the tutorial to learn the controls.", "튜토리얼을 마쳐 조작법을 익히세요.", "Пройдите обучение, чтобы освоить управление.", "Terminez le didacticiel pour apprendre les commandes.", "Schließen Sie die Schulung ab, um die Steuerung zu lernen.", "Termina el tutorial para aprender los controles.", "完成教程来学习操纵.", "チュートリアルを終えて操作を覚えましょう.", "Kontrolleri öğrenmek için öğretimi bitirin."));
			// Last key of the run; the range 1 to 47 given in the summary ends here, so a Hint48
			// added here would not be read unless that range were widened as well.
			Dictionary.Add(LocalizationKey.Hint47, new LocalizedString("Good luck, pilot!", "행운을 빕니다, 조종사님!", "Удачи, пилот!", "Bonne chance, pilote!", "Viel Glück, Pilot!", "¡Buena suerte, piloto!", "祝你好运, 飞行员!", "幸運を祈ります, パイロット!", "Bol şans, pilot!"));
		}
	}
}
