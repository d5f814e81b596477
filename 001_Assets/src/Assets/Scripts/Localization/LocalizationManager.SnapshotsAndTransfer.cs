/*
 * Fills a shared lookup table that maps each LocalizationKey to a LocalizedString holding one text
 * per supported language. Two private static initializers each register a fixed batch of entries
 * through Dictionary.Add. One adds four entries for progress, gold and HD effects. The other adds
 * the texts for profile transfer, e-mail and Facebook login, registration and logout. Both write
 * into the same static Dictionary field, and Add throws on a key that is already present, so each
 * initializer may run only once per process and no key added here may also be added elsewhere in
 * this class.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Localization
{
    public static partial class LocalizationManager
    {
        /// <summary>
        /// Every part of this partial class can see this field. Readonly fixes only the reference,
        /// so entries can still be added after type initialization. The table starts empty and
        /// holds only what the initializers add: for a key that has not been registered, the
        /// indexer throws KeyNotFoundException and TryGetValue returns false.
        /// </summary>
        private static readonly Dictionary<LocalizationKey, LocalizedString> Dictionary= new Dictionary<LocalizationKey, LocalizedString>();
		/// <summary>
		/// Adds four entries. A second call throws ArgumentException on its first Add, for
		/// Progress, before inserting anything, so the table is left as it was.
		/// </summary>
		private static void InitializeTopScoresSnapshots()
        {
			// Each LocalizedString gets nine texts in a fixed order, which the entries here read
			// as English, Korean, Russian, French, German, Spanish, Chinese, Japanese and Turkish.
			// A new entry must keep that order, or the texts show under the wrong language.
			Dictionary.Add(LocalizationKey.Progress, 
                new LocalizedString("Progress", "진행", "Прогресс", "Progrès", "Fortschritt", "Progreso", "进步", "進捗状況", "İlerleme"));

			// BuyGold and GetGold below are separate keys with their own texts. Add checks only
			// keys for duplicates, so similar wording under two keys is allowed.
			Dictionary.Add(LocalizationKey.BuyGold, 
                new LocalizedString("Buy gold", "금을 구매", "Купить золото", "Acheter de l'or", "Kaufen Sie Gold", "Comprar oro", "买黄金", "金貨を購入する", "Altını satın almak"));

			// GetGold is kept apart from BuyGold so each label can be reworded or removed without
			// touching the other.
			Dictionary.Add(LocalizationKey.GetGold, 
                new LocalizedString("Get gold", "금을 가져 오기", "Получить золото", "Obtenir de l'or", "Holen gold", "Obtener oro", "拿黄金", "金貨を獲得する", "Ücretsiz altın almak"));

			// The abbreviation HD stays untranslated in every slot, and only the word around it
			// changes per language.
			Dictionary.Add(LocalizationKey.HdEffects, 
                new LocalizedString("HD effects", "HD 효과", "HD эффекты", "Effets HD", "HD-Effekte", "HD efectos", "高清效果", "HD効果", "HD efektleri"));
        }

	    /// <summary>
	    /// Registers the transfer, account, login and registration texts. Like the other
	    /// initializer, it throws on a second call. If an Add fails partway, the entries added
	    /// before it stay in the table, so calling the method again fails at once on Transfer.
	    /// </summary>
	    private static void InitializeTransfer()
	    {
		    // Short label, added first. A repeated call to this method therefore fails on this
		    // key.
		    Dictionary.Add(LocalizationKey.Transfer, 
                new LocalizedString("Transfer", "이동", "Трансфер", "Transfert", "Transfer", "Transferencia", "换接", "移行", "Aktarma"));

			// Unlike the short button labels around it, this entry is a full sentence in every
			// slot, so it needs room for longer text where it is shown.
			Dictionary.Add(LocalizationKey.TransferedSuccessfully, 
                new LocalizedString("The transfer has been completed successfully", "성공적으로 이동이 완료되었습니다", "Перенос успешно завершен", "Le transfert s'est terminé avec succès", "Übertragung wurde erfolgreich beendet", "La transferencia se ha completado con éxito", "换接成功", "移行できました", "Aktarma başarıyla tamamlandı"));

			// GetCode and GetNewCode below are distinct keys. Their texts differ only by the word
			// for "new", which lets the two labels be told apart in each language.
			Dictionary.Add(LocalizationKey.GetCode, 
                new LocalizedString("Get the code", "코드 받기", "Получить код", "Obtenir le code", "Code erhalten", "Obtener un código", "受到代码", "暗号を得る", "Şifreyi almak"));

            // Paired with GetCode above. Keep both keys if either label is still shown.
            Dictionary.Add(LocalizationKey.GetNewCode,
                new LocalizedString("Get a new code", "새로운 코드 받기", "Получить новый код", "Obtenir un nouveau code", "Einen neuen Code erhalten", "Obtener un nuevo código", "受到新代码", "新しい暗号を得る", "Yeni şifreyi almak"));

            // Single-line label in all nine slots.
            Dictionary.Add(LocalizationKey.StartNewGame,
                new LocalizedString("Start new game", "새 게임 시작", "Начать новую игру", "Démarrer un nouveau jeu", "Neues Spiel anfangen", "Comenzar un nuevo juego", "开始新款游戏", "新しいゲームを開始する", "Yeni oyuna başla"));

	        // YourCode and PreviousCode are separate entries, so the current code and the earlier
	        // one can each carry their own caption.
	        Dictionary.Add(LocalizationKey.YourCode,
	            new LocalizedString("Your code", "당신의 코드", "Ваш код", "Votre code", "Ihren Code", "Tu código", "你的代码是", "あなたのコード", "Şifreniz"));

	        // Label for the earlier code, kept apart from YourCode.
	        Dictionary.Add(LocalizationKey.PreviousCode,
                new LocalizedString("Previous code", "이전 코드", "Предыдущий код", "Code précédent", "Der vorherigen Code", "Código anterior", "以前的代码", "前回のコード", "Önceki şifre"));

			// Each of the nine texts is a multi-line list joined by \r\n, with five numbered steps
			// and a support link in brackets. Slots that hold English wording are separate
			// literals and differ slightly in spacing, so a change to the English text has to be
			// copied into each of them by hand.
			Dictionary.Add(LocalizationKey.TransferOnCreateDescription,
                new LocalizedString("To transfer your old profile you need: \r\n1. Open C.H.A.O.S. or C.H.A.O.S. HD with your old profile\r\n2. Open PROFILE => TRANSFER then read the instructions\r\n3. Get transfer code in old game  \r\n4. Enter transfer code from your old game into CHAOS: Tournament \r\n5. Enjoy. \r\n(If something went wrong, contact the support via our web site http://www.helpdesk.example/en/support/ask_question/. We’re ready to help you!)",
					"To transfer your old profile you need: \r\n1. Open C.H.A.O.S. or C.H.A.O.S. HD with your old profile\r\n2. Open PROFILE => TRANSFER then read the instructions\r\n3. Get  transfer code in old game  \r\n4. Enter transfer code from your old game into CHAOS: Tournament \r\n5. Enjoy. \r\n(If something went wrong, contact the support via our web site http://www.helpdesk.example/en/support/ask_question/. We’re ready to help you!)",
					"Внимание! \r\nДля того, чтобы осуществить трансфер вашего предыдущего профиля вам нужно: \r\n1.Открыть C.H.A.O.S. или C.H.A.O.S. HD с вашим предыдущим профилем. \r\n2.Открыть ПРОФИЛЬ => ТРАНСФЕР и ознакомиться с инструкцией \r\n3.Получите трансфер код в предыдущей версии игры. \r\n4.Введите трансфер код из предыдущей версии игры в CHAOS Турниры \r\n5.Отправляйтесь в бой! \r\n(Если что-то пошло не так, обратитесь в службу поддержки с помощью нашего сайта http://www.helpdesk.example/en/support/ask_question/. Мы всегда готовы Вам помочь!)",
					"To transfer your old profile you need: \r\n1. Open C.H.A.O.S. or C.H.A.O.S. HD with your old profile\r\n2. Open PROFILE => TRANSFER then read the instructions\r\n3. Get  transfer code in old game  \r\n4. Enter transfer code from your old game into CHAOS: Tournament \r\n5. Enjoy. \r\n(If something went wrong, contact the support via our web site http://www.helpdesk.example/en/support/ask_question/. We’re ready to help you!)",
					"ACHTUNG!\r\nUm Ihr altes Profil zu übertragen sollen Sie das Folgendes machen:\r\n1. Offenen Sie C.H.A.O.S. oder C.H.A.O.S. HD mit Ihrem alten Profil\r\n2. Öffnen Sie Profil => clicken Sie TRANSFER, dann lesen Sie die Anweisungen\r\n3. Nachdem Sie Transfer Code aus dem alten Spiel bekommen haben\r\n4. Geben Sie den übertragen Code von Ihrem alten Spiel in CHAOS: Turnier\r\n5. Dann genießen Sie einfach\r\n(Wenn etwas schief geht, kontaktieren Sie den Support über unsere Website: http://www.helpdesk.example/en/support/ask_question/. Wir sind bereit Ihnen zu helfen!)",
					"To transfer your old profile you need: \r\n1. Open C.H.A.O.S. or C.H.A.O.S. HD with your old profile\r\n2. Open PROFILE => TRANSFER then read the instructions\r\n3. Get  transfer code in old game  \r\n4. Enter transfer code from your old game into CHAOS: Tournament \r\n5. Enjoy. \r\n(If something went wrong, contact the support via our web site http://www.helpdesk.example/en/support/ask_question/. We’re ready to help you!)",
					"To transfer your old profile you need: \r\n1. Open C.H.A.O.S. or C.H.A.O.S. HD with your old profile\r\n2. Open PROFILE => TRANSFER then read the instructions\r\n3. Get  transfer code in old game  \r\n4. Enter transfer code from your old game into CHAOS: Tournament \r\n5. Enjoy. \r\n(If something went wrong, contact the support via our web site http://www.helpdesk.example/en/support/ask_question/. We’re ready to help you!)",
                    "古いプロフィールの移行は以下の手順で行ってください: \r\n1. CHAOSまたはCHAOS HDを古いプロフィールで開きます\r\n2. 「プロフィール」メニューから「移行」を選択し，説明を読みます\r\n3. 古いゲームで移行コードを得ます\r\n4. 古いゲームからCHAOS: トーナメントに移行コードを入力します\r\n5. ゲームをお楽しみください\r\n（移行がうまくいかない場合にはhttp://www.helpdesk.example/en/support/ask_question/からサポートセンターにご連絡ください.）",
                    "Dikkat!\r\nÖnceki profilinizin aktarması için şunu yapmanız gerekiyor:\r\n1. C.H.A.O.S. ya da C.H.A.O.S. HD eski profilinizle açınız\r\n2. ‘PROFİL’ => ‘AKTARMA açıp talimatı okuyunuz\r\n3. Önceki oyun versiyonu için aktarma şifresini alınız\r\n4. CHAOS Turnuvalar önceki versiyonundaki aktarma şifresini girin\r\n5. Şimdi savaşa başlama zamanı!\r\n(herhangi bir problemle karşılaşmanız halinde, sitemizdeki servise baş vurunuz: ://www.helpdesk.example/en/support/ask_question/. Her zaman size yardım etmekten memnunuz!)"));

			Dictionary.Add(LocalizationKey.TransferDescription,
                new LocalizedString("Here you can transfer your game profiles to another device. This service is paid.\r\n    To begin with, you will need to pay for the service. In case of confirmation of successful payment, your current profile will be saved on the server, and unique code will be sent to you.\r\n    To complete the transfer process you must enter the code on your new device, and all created pilots on that device will be replaced.\r\n    WARNING! After the transfer you can not continue to play on this device with the old profile. It will be locked until you create a new pilot.",
					"이곳에서 당신의 게임 프로필을 다른 장치에 옮길 수 있습니다. 이 서비스는 유료 입니다.\r\n    시작하려면 당신은 이 서비스에 대해 지불해야힙니다. 성공적인 구매 확인의 경우, 당신의 현재 프로필은 서버에 저장되고 고유한 코드가 전송됩니다. \r\n    이동 과정을 완료하기 위해 당신은 새 장치에 코드를 입력해야 하고 장치에 생성된 모든 조종사들은 대체됩니다.\r\n    경고! 프로필 이동 후에는 이전 프로필로는 이 장치에서 계속 플레이할 수 없스니다. 새로운 조종사를 생성할 때까지 잠겨있을 것이빈다.",
					"Здесь Вы можете перенести свои игровые профили на другое устройство. Данная услуга платная.\r\n    Для начала Вам необходимо будет оплатить услугу. В случае подтверждения успешной оплаты ваш текущий профиль будет сохранен на сервере и Вам будет выслан уникальный код.\r\n    Для завершения процедуры переноса Вы должны ввести полученный код на Вашем новом устройстве. При этом все уже созданные на этом устройстве пилоты будут заменены.\r\n    ВНИМАНИЕ!!! После трансфера Вы не сможете продолжить играть на данном устройстве со старым профилем. Он будет заблокирован, пока Вы не создатите нового пилота.",
					"Ici vous pouvez transférer vos profils du jeu sur un autre appareil. Ce service est payant.\r\n    Pour commencer, vous devez payer le service. Quand le paiement est confirmé, votre profil sera sauvegardé sur le serveur et un code unique vous sera envoyé.\r\n    Pour terminer la procédure de transfert vous devez saisir le code reçu sur votre nouvel appareil. Tous les pilotes créés seront remplacés.\r\n    ATTENTION !!! Après le transfert vous ne pouvez pas utiliser cet appareil avec l'ancien profil. Il sera vérouillé tant que vous ne créez pas un nouveau pilote.",
					"Hier können Sie Ihre Spielprofile auf einen anderen Gerät übertragen. Diese Service ist kostenpflichtig.\r\n    Erst sollen Sie diese Service bezahlen. Nach Bestätigung des erfolgreichen Abschlusses Ihrer Zahlung, wird Ihr Profil auf dem Server gespeichert. Und Sie bekommen den einzigartigen Code. \r\n    Um die Profilübertragung zu vollenden, sollen Sie den erhaltenen Code auf Ihrem neuen Gerat eintasten. Hiermit alle früher geschaffenen Piloten werden ersetz.\r\n    ACHTUNG!!! Nach dem Profilübertragung können Sie nicht auf diesem Gerat mit Ihrem alten Profil zu spielen. Es wird gesperrt bis zur Schaffung des neuen Pilotes.",
					"Aquí puedes transferir tus perfiles de juego a otro dispositivo. Este servicio es de pago.\r\n    Primero hay que pagar por el servicio. Si tu pago está confirmado, tu perfil actual será guardado en el servidor y te enviaremos un código único. \r\n    Para completar el proceso de transferencia hay que introducir el código en el nuevo dispositivo. Todos los pilotos ya existentes en este dispositivo serán sustituidos.\r\n    ¡ADVERTENCIA! Después de la transferencia no se puede seguir con el perfil anterior en este dispositivo. El perfil será bloqueado hasta que crees un nuevo piloto.",
					"你可以换接你的设定档到另外一个移动装置.此服务是支付的.\r\n    首先,你需要支付服务.如果支付成功,你的当前设定档将被保存在服务器上,然后我们发给你唯一的代码.\r\n    以完成换接程序,你需要输入唯一的代码在你的新移动装置, 同时这个新移动装置已经创建的飞行员被失去.\r\n     注意!!!换接后你不会用以前的设定档在这一个移动装置.将你需要创建新飞行员以玩在这一个移动装置. ",
					"現在のプレイヤー情報を別の装置に移行できます.このサービスは有料です.\u3000まずサービス料をお支払いください.支払いが確認されますと現在のプロフィールはサーバーに保存され,新しいコードが届けられます.\r\n\t 移行手続き完了には,新しい装置に受け取ったコードを入力します.この際,新しい装置で既につくられていたパイロットは上書きされます.\r\n\t 注意！移行後は新しい装置で以前のプロフィールでのゲームはできません.新しいパイロットを登録するまでブロックされます. ",
					"Buradan oyun profillerinizi diğer cihazınıza aktarabilirsiniz. Bu hizmet ücretlidir.\r\n\tİlk önce hizmeti ödemelisiniz. Ödemeniz onaylandığı zaman şimdiki profil serverde kaydedilecek. Size şifreyi göndereceğiz.\r\n\tAktarmayı bitirmek için, aldığınız şefreyi yeni cihazınıza girmelisiniz.\r\n\tDİKKAT!!! Profilinizi aktardıktan sonra bu cihazda eski profilinizle oynayamazsınız. Eski profiliniz kilitlenecek, açtırmak için yeni pilotu kurmanız gerekecek."));

			// Prompt text for the code field. The Spanish slot alone ends with a period.
			Dictionary.Add(LocalizationKey.EnterCode,
                new LocalizedString("Enter the code", "코드를 입력하세요", "Введите код", "Entrez le code", "Tippen Sie den Code ein", "Introduce el código.", "请输入代码", "コードを入力", "Şifreyi girin"));

			// Dialog title. Every slot is a short noun phrase, apart from the Turkish one, which
			// is a full sentence.
			Dictionary.Add(LocalizationKey.TransferConfirmation,
                new LocalizedString("Confirmation of profile transfer", "프로필 이동 확인", "Подтверждение переноса профиля", "Confirmation du transfert de profil", "Bestätigung der Profilübertragung", "Confirmación de la transferencia de perfil", "换接设定档证实礼", "プロフィール移行を確認", "Profilin aktarması onaylandı."));

			// All nine texts contain the placeholder {0}, but its position varies by language (for
			// example at the start in Korean, Japanese and Turkish). Whatever fills it must supply
			// exactly one argument. Reordering it within a text is safe, while adding a {1} would
			// need a second value.
			Dictionary.Add(LocalizationKey.DoYouWantToPay,
                new LocalizedString("Are you ready to pay {0}?", "{0}를 지불할 준비가 되었습니까?", "Вы готовы заплатить {0}?", "Êtes-vous prêt à payer {0}?", "Sind Sie bereit die Zahlung {0} zu leisten?", "¿Estás dispuesto a pagar {0}?", "你是否想花 {0} ? ", "{0} を支払いますか?", "{0} ödemek istediğinizden emin misiniz?"));

            // The texts are identical to those under LogIn below. Both keys are needed as separate
            // entries, because each key has to be registered to be found.
            Dictionary.Add(LocalizationKey.SignIn, 
                new LocalizedString("Login", "로그인", "Войти", "Login", "Login", "Login", "登录", "ログイン", "Giriş"));

            // A yes/no question. Several slots carry the English text unchanged, so every slot
            // still yields readable wording for that language setting.
            Dictionary.Add(LocalizationKey.YouProfileOnOtherDevice, 
                new LocalizedString("Your Facebook profile is online on another device now. Continue to play with existing profile on this computer?", "Your Facebook profile is online on another device now. Continue to play with existing profile on this computer?", "Ваш Facebook профиль сейчас онлайн на другом устройстве. Продолжить играть существующим профилем на этом компьютере?", "Your Facebook profile is online on another device now. Continue to play with existing profile on this computer?", "Ihr Facebook-Profil ist derzeit online auf einem anderen Gerät. Spielen mit vorhandenen Profil auf diesem Computer weiter?", "Su perfil en Facebook está en línea en otro dispositivo ahora. Seguir jugando con perfil existente en este ordenador?", "其他移动设备用你的Facebook设定档. 继续玩用本设定档吗?", "Your Facebook profile is online on another device now. Continue to play with existing profile on this computer?", "Your Facebook profile is online on another device now. Continue to play with existing profile on this computer?"));

            // The message itself tells the player what each answer does: yes loads the other
            // device's profile and removes the current data, and NO deletes the profile on the
            // other device. The dialog's button handling has to match this wording in every slot.
            Dictionary.Add(LocalizationKey.YouFBProfileIsExistWeb,
                new LocalizedString("Attention! Only one C.H.A.O.S. profile can be registered with your Facebook account! Upload the profile from your other device and remove the current profile data? (by pressing NO, you will delete the profile already registered on your other device).", "Attention! Only one C.H.A.O.S. profile can be registered with your Facebook account! Upload the profile from your other device and remove the current profile data? (by pressing NO, you will delete the profile already registered on your other device).", "Внимание! На ваш Facebook аккаунт может быть зарегистрирован только один профиль C.H.A.O.S.! Загрузить профиль с другого устройства и удалить данные текущего профиля? (нажав НЕТ, вы удалите профиль, зарегистрированный ранее на вашем другом устройстве).", "Attention! Only one C.H.A.O.S. profile can be registered with your Facebook account! Upload the profile from your other device and remove the current profile data? (by pressing NO, you will delete the profile already registered on your other device).", "Achtung! Nur ein C.H.A.O.S. Profil kann mit Ihrem Facebook-Account angemeldet sein! Laden das Profil von Ihrem anderen Gerät und löschen die aktuellen Profildaten? (durch NEIN drücken, werden Sie das Profil, das früher auf Ihrem anderen Gerät registriert war, löschen)", "¡Atención! Sólo un perfil C.H.A.O.S. puede ser registrado con su cuenta de Facebook! Cargar el perfil de su dispositivo móvil y eliminar los datos del perfil actual? (pulsando NO, se quitará el perfil que ya está registrado en su dispositivo móvil)", "请注意! 你只可以用一个设定档与你的Facebook 帐号.用已登记的在其他设备设定档在本电脑，并抹去电脑既有设定档？（否就要抹去你已登记的在移动设备设定档）", "Attention! Only one C.H.A.O.S. profile can be registered with your Facebook account! Upload the profile from your other device and remove the current profile data? (by pressing NO, you will delete the profile already registered on your other device)", "Attention! Only one C.H.A.O.S.profile can be registered with your Facebook account! Upload the profile from your other device and remove the current profile data? (by pressing NO, you will delete the profile already registered on your other device)"));

            // Guest reminder. Each slot is two short sentences.
            Dictionary.Add(LocalizationKey.PleaseRegister, 
                new LocalizedString("You are playing as a Guest. Please register!", "당신은 게스트로 연주된다. 등록 해주세요!", "Вы играете как гость.Пожалуйста зарегистрируйтесь.", "Vous jouez en tant qu'invité. S'il vous plaît inscrivez-vous!", "Sie spielen als Gast. Bitte, registrieren Sie sich!", "Usted está jugando como invitado. Por favor, registrate!", "你是一个游客。请注册！", "あなたがゲストとしてプレーしている。登録してください！", "Bir Konuk olarak oynuyor. Kayıt olun!"));

		    // Registration failure asks the player to try again, whereas LoginFailed below asks
		    // them to try later. The two keys carry different advice.
		    Dictionary.Add(LocalizationKey.RegisterFailed,
                new LocalizedString("Profile registration failed. Please try again.", "등록에 실패했습니다.다시 시도하십시오.", "Не удалось зарегистрировать профиль. Попробуйте еще раз.", "Echec de l'enregistrement.S'il vous plaît essayer à nouveau.", "Profil-Registrierung ist fehlgeschlagen. Versuchen Sie bitte noch einmal.", "Registro falló.Por favor, inténtalo de nuevo.", "注册失败。请再试一次", "登録に失敗しました。もう一度やり直してください", "Kayıt başarısız oldu. Lütfen tekrar deneyin."));

			// Login failure text, with a "later" wording in each slot.
			Dictionary.Add(LocalizationKey.LoginFailed,
                new LocalizedString("Login failed. Please try again later.", "로그인이 실패했습니다.나중에 다시 시도해주세요.", "Не удалось войти. Попробуйте позже.", "Échec de la connexion.S'il vous plaît réessayer plus tard", "Login ist fehlgeschlagen. Bitte versuchen Sie später.", "La conexión falló.Por favor, inténtelo de nuevo más tarde.", "登录失败。请稍后再试。", "ログインに失敗しました。後でもう一度お試しください", "Giriş başarısız.Lütfen sonra tekrar deneyin."));

			// Shown when the profile lookup fails. It is separate from LoginFailed so the cause
			// can be told apart.
			Dictionary.Add(LocalizationKey.UserNotFound,
                new LocalizedString("Profile not found. Please try again.", "프로필을 찾을 수 없습니다. 다시 시도하십시오.", "Профиль не найден.Попробуйте еще раз.", "Profil introuvable.S'il vous plaît essayer à nouveau.", "Benutzer ist nicht gefunden. Versuchen Sie noch einmal.", "Perfil no encontrado.Por favor, inténtalo de nuevo.", "找不到个人设定档。请再试一次", "プロフィールが見つかりません。もう一度やり直してください", "Profil bulunamadı.Lütfen tekrar deneyin."));

			// Logout label. The German slot keeps the English word.
			Dictionary.Add(LocalizationKey.SignOut, 
                new LocalizedString("Logout", "로그아웃", "Выйти", "Se déconnecter", "Logout", "Finalizar la sesión", "退出", "ログアウト", "Log Out"));

            // The brand word stays the same in every slot, and only the word for profile is
            // translated.
            Dictionary.Add(LocalizationKey.CHAOSAccount, 
                new LocalizedString("CHAOS profile", "CHAOS 프로필", "CHAOS профиль", "CHAOS profil", "CHAOS Profil", "CHAOS perfil", "CHAOS 设定档", "CHAOS プロフィール", "CHAOS profil"));

            // Although the key says login, every slot asks for an e-mail address.
            Dictionary.Add(LocalizationKey.EnterLogin, 
                new LocalizedString("Enter e-mail", "이메일을 입력", "Введите e-mail", "Entrez une adresse", "E-mail eingeben", "Escribe su email", "输入电子邮件", "メールアドレスを入力して", "e-posta girin"));

            // The English, Russian and German slots are four-line texts broken with \r\n. The
            // other slots are shorter and may still hold \r\n, so the space needed to show this
            // text varies widely by language.
            Dictionary.Add(LocalizationKey.RegisterAsGuestNot,
                new LocalizedString("You logged in as a Guest. You can register your profile \r\nin 'Profile' menu. This will allow you playing on different \r\ndevices and ensure the security of your profile. Otherwise, \r\nyour profile information may be lost", "당신은 게스트로 로그인. 프로필 정보가 손실 될 수 있습니다.", "Вы вошли как Гость. Вы можете зарегистрировать Ваш профиль \r\nв меню 'Профиль'.Это позволит вам играть на разных устройствах\r\nи обеспечит безопасность вашего профиля. В противном случае \r\nданные вашего профиля могут быть утеряны.", "Vous vous êtes connecté en tant qu'invité. \r\nLes informations de votre profil peut être perdu.", "Sie sind als Gast angemeldet. Sie können Ihr Profil \r\nim Menü 'Profil' registrieren. Damit können Sie auf \r\nverschiedenen Geräten spielen und die Sicherheit \r\nIhres Profils gewährleisten. Andernfalls kann Ihre \r\nProfildaten verloren gehen.", "Has iniciado sesión como Invitado. La información \r\nde su perfil se puede perder.", "你是一个游客。您的个人资料可能会遗失。", "あなたはユーザーとしてログイン。\r\nあなたのプロフィール情報が失われる可能性があります。", "Bir Konuk olarak kaydedilir. \r\nProfil bilgileriniz kaybolabilir."));

            // Prompt for the password field.
            Dictionary.Add(LocalizationKey.EnterPassword, 
                new LocalizedString("Enter password", "암호를 입력", "Введите пароль", "Entrez le mot de passe", "Passwort eingeben", "Escribe su contraseña", "输入密码", "パスワードを入力する", "şifrenizi girin"));

            // Message for an e-mail address that is already taken.
            Dictionary.Add(LocalizationKey.EmailAlreadyExists, 
                new LocalizedString("This e-mail address is already registered", "이 이메일은 이미 등록", "Такой электронный адрес уже зарегистрирован", "Cet e-mail est déjà enregistré", "Diese E-mail Adresse ist bereits registriert", "Este correo electrónico ya está registrado", "此电子邮件已被注册", "このメールはすでに登録されています", "Bu e-posta zaten kayıtlı"));

            // Counterpart of EmailAlreadyExists for Facebook accounts.
            Dictionary.Add(LocalizationKey.FacebookUserAlreadyRegistered, 
                new LocalizedString("This facebook account is already registered.", "이 페이스 북 계정이 이미 등록되어", "Этот facebook аккаунт уже зарегистрирован.", "Ce compte Facebook est déjà enregistré.", "Dieses Facebook-Konto ist bereits registriert.", "Esta cuenta de Facebook ya está registrado.", "此Facebook帐号已被注册", "このFacebookアカウントは既に登録されています", "Bu facebook hesabı zaten kayıtlı."));

            // Message for an invalid e-mail, kept apart from the password messages that follow.
            Dictionary.Add(LocalizationKey.EnterCorrectEmail,
                new LocalizedString("Please enter a valid email.", "유효한 이메일 주소를 입력 해주십시오.", "Введите корректный email.", "S'il vous plaît entrer une adresse email valide.", "Geben Sie eine gültige E-Mail.", "Por favor, introduzca un email válido.", "请输入一个有效的电子邮件。", "有効なメールアドレスを入力してください。", "Geçerli bir e-posta girin."));

            // Password message distinct from PasswordIsEmpty and PasswordIsSmall, so each check
            // can show its own text.
            Dictionary.Add(LocalizationKey.EnterCorrectPassword,
                new LocalizedString("Please enter a valid password.", "정확한 암호를 입력합니다.", "Введите корректный пароль.", "Entrez le mot de passe correct.", "Geben Sie das richtige Passwort ein.", "Introduzca la contraseña correcta.", "请输入正确的密码。", "正しいパスワードを入力してください。", "Doğru şifreyi girin."));

            // Message for an empty password field.
            Dictionary.Add(LocalizationKey.PasswordIsEmpty,
                new LocalizedString("No password", "암호가 비어 있습니다", "Пароль отсутствует", "mot de passe est vide", "Kein Passwort", "No contraseña", "查验密码", "パスワードが空である", "parola boştur"));

            Dictionary.Add(LocalizationKey.PasswordIsSmall,
                new LocalizedString("Please choose a password between 6-20 characters\uFEFF.", "6-20 자 사이의 암호를 선택", "Пароль должен  содержать от 6 до 20 знаков.", "choisir un mot de passe entre 6-20 caractères.", "Passwort muss 6 - 20 Zeichen lang sein", "La contraseña debe tener 6 - 20 símbolos", "请选择6-20个字符的密码", "6〜20の文字の間でパスワードを選択する", "6-20 karakter arasında bir şifre seçin"));

            // Registration and Register below are separate keys whose texts differ in most slots,
            // such as "Регистрация" versus "Зарегистрировать".
            Dictionary.Add(LocalizationKey.Registration, 
                new LocalizedString("Register", "레지스터", "Регистрация", "Enregistrer", "Registrierung", "Registrar", "注册", "登録", "Kaydetmek"));

            // SaveProfile and SaveWithFacebook below are distinct keys, so either can be reworded
            // alone.
            Dictionary.Add(LocalizationKey.SaveProfile, 
                new LocalizedString("Save profile", "프로필을 저장합니다", "Сохранить профиль", "sauver le profil", "Save Profil ", "Guardar el perfil", "保存设定档", "プロファイルを保存", "Profilini kaydet"));

	        // Separate key from SaveProfile. Changing one entry's texts never affects the other.
	        Dictionary.Add(LocalizationKey.SaveWithFacebook,
	            new LocalizedString("Save with Facebook", "프로필을 저장합니다", "Сохранить через Facebook", "sauver le profil", "Save Profil ", "Guardar el perfil", "保存设定档", "プロファイルを保存", "Profilini kaydet"));

            // Action label. Its texts differ from those under Registration in most slots.
            Dictionary.Add(LocalizationKey.Register, 
                new LocalizedString("Register", "등록", "Зарегистрировать", "enregistrer", "Registrieren", "Registrar", "登记", "レジ", "kaydetmek"));

            // Same nine texts as SignIn. Editing one entry does not change the other, so both must
            // be updated together to stay alike.
            Dictionary.Add(LocalizationKey.LogIn, 
                new LocalizedString("Login", "로그인", "Войти", "Login", "Login", "Login", "登录", "ログイン", "Giriş"));

	        // Link label for password recovery. The Russian and Spanish slots word it as "remind
	        // the password".
	        Dictionary.Add(LocalizationKey.ForgotPassword,
	            new LocalizedString("Forgot password", "비밀번호를 잊어 버렸", "Напомнить пароль", "Mot de passe oublié", "Passwort vergessen", "Recordar la contraseña", "忘记密码", "パスワードを忘れた", "Şifremi unuttum"));

            // Option for playing without an account.
            Dictionary.Add(LocalizationKey.AsGuest, 
                new LocalizedString("Play as a Guest", "게스트로 플레이", "Войти как гость", "Jouer en tant qu'invité", "Spielen als Gast", "Jugar como invitado", "作为一个游客", "ゲストとしてプレイ", "Misafir oyuncu olarak oynamak"));

            // Confirmation question shown before logging out.
            Dictionary.Add(LocalizationKey.WouldYouLikeToLogOut, 
                new LocalizedString("Would you like to logout?", "로그 아웃 하시겠습니까?", "Вы уверены, что хотите выйти?", "Voulez-vous vous déconnecter?", "Möchten Sie logout?", "¿Queréis cerrar la sesión?", "你确定要退出吗？", "ログアウトしますか？", "Oturumu ister misiniz?"));

            // Message for a failed logout, separate from SignOut's button label.
            Dictionary.Add(LocalizationKey.SignOutFailed,
                new LocalizedString("Logout failed", "실패한 로그 아웃", "Не удалось выйти из профиля", "Déconnectez-vous échoué", "Logout ist erfolglos", "Error en la finalizar la sesión", "退出不成功", "失敗したログアウト", "Başarısız Çıkış yap"));

	        // Facebook login label. Facebook stays untranslated in every slot except Korean, which
	        // spells it phonetically.
	        Dictionary.Add(LocalizationKey.LoginWithFacebook,
	            new LocalizedString("Login with Facebook", "페이스 북으로 로그인", "Войти через Facebook", "Connectez-vous avec Facebook", "Login mit Facebook", "Login con el Facebook", "通过Facebook登录", "Facebookのログイン", "Facebook ile giriş yap"));

	        // Last entry of this initializer. A key added after it must again be new to the table,
	        // or Add throws and the rest of the batch is skipped.
	        Dictionary.Add(LocalizationKey.RegisterWithFacebook, 
                new LocalizedString("Register with Facebook", "페이스 북에 등록", "Регистрация через Facebook", "Enregistrez-vous avec Facebook", "Registrieren mit Facebook", "Regístrate con Facebook", "通过Facebook登记", "Facebookの登録", "Facebook ile Kayıt Ol"));
			
        }
}
}
