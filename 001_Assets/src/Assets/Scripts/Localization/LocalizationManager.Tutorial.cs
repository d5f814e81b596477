/*
 * Fills the shared localization table with the tutorial and training prompts. The one method,
 * InitializeTutorial, adds one LocalizedString per LocalizationKey, and each entry carries the
 * same instruction in nine languages. The prompts come in parallel sets for the control schemes
 * the texts describe: mouse and keyboard, joystick or gamepad sticks and bumpers, device tilt,
 * touch gestures and on-screen buttons. A caller can then pick the key that matches the active
 * controls. Nothing here reads the table back, so a lookup of any of these keys can only succeed
 * after this method has run.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Localization
{
	public static partial class LocalizationManager
	{
		#region Tutorial Key
		/// <summary>
		/// Registers every tutorial prompt in one pass by calling Dictionary.Add once per key. Add
		/// is used rather than an indexer assignment, so a key is not silently replaced. If
		/// Dictionary behaves like System.Collections.Generic.Dictionary, a second call against a
		/// table that still holds these keys throws ArgumentException on the first repeated key.
		/// Run it once per table. When adding a new prompt, pick a key that no other initializer
		/// puts in the same table.
		/// </summary>
		private static void InitializeTutorial()
		{
			// The LocalizedString arguments follow a fixed language order, which every entry below
			// repeats: English, Korean, Russian, French, German, Spanish, Chinese, Japanese,
			// Turkish. Swapping two arguments puts one language's text under another language's
			// slot. Trace: for this key the fifth argument is the German sentence, so a reader of
			// the German slot gets "Um sich nach oben zu bewegen…". Keep this order in every new
			// entry.
			Dictionary.Add(LocalizationKey.TutorialKeyboardAltitudeUp, new LocalizedString("To move up, scroll the mouse wheel forward.", "위로 올라가려면 마우스 휠을 앞쪽으로 스크롤 하세요.", "Для движения вверх вращайте колесико мышки от себя.", "Pour monter tournez la roulette de la souris vers l'extérieur.", "Um sich nach oben zu bewegen, scrollen Sie das Mausrad nach vorne.", "Para moverte hacia arriba, gira la rueda del ratón hacia adelante.", "滚动鼠标滚轮向前以向上. ", "上昇にはマウスホイールを前に回します.", "Yukarıya gitmek için farenin tekerini yukarı yuvarlayınız"));

			// Pairs with the altitude-up prompt. Together they make the mouse wheel the altitude
			// control for the keyboard scheme: forward to climb, backward to descend.
			Dictionary.Add(LocalizationKey.TutorialKeyboardAltitudeDown, new LocalizedString("To move down, scroll the mouse wheel backwards.", "아래로 내려가려면 마우스 휠을 뒤로 스크롤 하세요.", "Для движения вниз вращайте колесико мышки к себе.", "Pour descendre, tournez la roulette de la souris vers vous.", "Um sich nach unten zu bewegen, scrollen Sie das Mausrad nach unten", "Para moverte hacia abajo, gira la rueda del ratón hacia atrás.", "滚动鼠标滚轮向后以向下. ", "下降にはマウスホイールを後ろに回します.", "Aşağıya gitmek için farenin tekerini aşağı yuvarlayınız"));

		
			// Keyboard strafing uses A for left and D for right. The English text wraps the letter
			// in typographic quotes, which need no escaping inside a C# string literal. The
			// Russian, French and Turkish texts use straight quotes, which must be written as \"
			// to stay inside the literal.
			Dictionary.Add(LocalizationKey.TutorialKeyboardStrafeLeft, new LocalizedString("To move to the left, press “A”.", "왼쪽으로 움직이려면“A”를 누르세요.", "Для движения влево нажмите кнопку \"A\"", "Pour se déplacer à gauche appuyez le bouton \"A\"", "Um sich nach links zu bewegen, drücken Sie die Taste “A”", "Para moverte a la izquierda, pulsa “A”.", "点击 “A” 按钮以向左动作. ", "左旋回は「A」キーを押します", "Sola gitmek için \"A\" tuşuna basın"));


			// Right-strafe counterpart to the A prompt. The letter named here should match
			// whatever key the input code binds to strafing right.
			Dictionary.Add(LocalizationKey.TutorialKeyboardStrafeRight, new LocalizedString("To move to the right, press “D”.", "오른쪽으로 움직이려면“D”를 누르세요.", "Для движения вправо нажмите кнопку \"D\"", "Pour se déplacer à droite appuyez le bouton \"D\"", "Um sich nach rechts zu bewegen, drücken Sie die Taste “D”", " Para moverte a la derecha, pulsa “D”", "点击 “D” 按钮以向右动作. ", "右旋回には「D」キーを押します", "Sağa gitmek için \"D\" tuşuna basın"));

			// Joystick prompts come in pairs: a generic "joystick" wording and, on the following
			// key, a "right stick" wording for gamepad-style controllers. Keys with Joystick in
			// their name describe a stick without saying which one. Keys with RightStick name the
			// right stick explicitly.
			Dictionary.Add(LocalizationKey.TutorialJoystickAltitudeUp, new LocalizedString("Ascend using joystick.", "조이스틱을 이용하여 상승해보세요.", "Наберите высоту с помощью джойстика.", "Prenez de l'altitude à l'aide du joystick.", "Benutzen Sie den Joystick um Flughöhe zu gewinnen.", "Toma altura usando el joystick.", "用操纵杆以上升. ", "ジョイスティックで高度を上げてください", "Joistik ile irtifa kazanın"));
			
			// Right-stick variant of the climb prompt. It asks for the same action as the joystick
			// text above, addressed to a two-stick controller.
			Dictionary.Add(LocalizationKey.TutorialRightStickAltitudeUp, new LocalizedString("Ascend using the right stick.", "오른쪽 스틱을 사용하여 상승.", "Наберите высоту с помощью правого стика.", "Prenez de l'altitude à l'aide du stick droit.", "Benutzen Sie den rechten Stick um Flughöhe zu gewinnen.", "Toma altura usando el stick derecho.", "提升使用右搖桿。", "右スティックを使って登る。", "Sağ çubuğu kullanarak Ascend."));

			// Descend prompt for the generic joystick wording. Its right-stick twin follows.
			Dictionary.Add(LocalizationKey.TutorialJoystickAltitudeDown, new LocalizedString("Go down using joystick.", "조이스틱을 이용하여 하강해보세요.", "Опуститесь вниз с помощью джойстика.", "Descendez à l'aide du joystick.", "Benutzen Sie den Joystick um an Flughöhe zu verlieren.", "Muévete hacia abajo usando el joystick.", "用操纵杆以坐下. ", "ジョイスティックで高度を下げてください", "Joistik ile aşağıya doğru inin"));
			
			Dictionary.Add(LocalizationKey.TutorialRightStickAltitudeDown, new LocalizedString("Go down using the right stick.", "오른쪽 스틱을 사용하여 아래로 이동합니다.", "Опуститесь вниз с помощью правого стика.", "Aller en bas en utilisant le stick droit.", "Nach unten mit dem rechten Stick.", "Muévete hacia abajo usando el stick derecho.", "下井使用右搖桿。", "右スティックを使用して下る。", "Sağ çubuğu kullanarak aşağı gidin."));
			
			// Strafe prompts for stick controls, again one generic joystick wording and one
			// right-stick wording per direction. The text says these move the helicopter sideways.
			Dictionary.Add(LocalizationKey.TutorialJoystickStrafeLeft, new LocalizedString("Move to the left using joystick.", "조이스틱을 이용하여 왼쪽으로 이동해보세요.", "Двигайтесь влево с помощью джойстика.", "Déplacez-vous à gauche à l'aide du joystick.", "Benutzen Sie den Joystick um sich nach links zu bewegen.", "Muévete a la izquierda usando el joystick. ", "用操纵杆以向左动作. ", "ジョイスティックで左へ旋回してください", "Joistik ile sola gidin"));
			
			Dictionary.Add(LocalizationKey.TutorialRightStickStrafeLeft, new LocalizedString("Move to the left using the right stick.", "오른쪽 스틱을 사용하여 왼쪽으로 이동합니다.", "Двигайтесь влево с помощью правого стика.", "Déplacer vers la gauche en utilisant le stick droit.", "Bewegen Sie auf der linken Seite mit dem rechten Stick.", "Mover a la izquierda utilizando el stick derecho.", "使用右搖桿移動到左邊。", "右スティックを使用して左に移動します。", "Sağ çubuğu kullanarak sola hareket ettirin."));
			
			// Right-strafe pair for stick controls, mirroring the left-strafe pair just above.
			Dictionary.Add(LocalizationKey.TutorialJoystickStrafeRight, new LocalizedString("Move to the right using joystick.", "조이스틱을 이용하여 오른쪽으로 이동해보세요.", "Двигайтесь вправо с помощью джойстика.", "Déplacez-vous à droite à l'aide du joystick.", "Benutzen Sie den Joystick um sich nach rechts zu bewegen.", "Muévete a la derecha usando el joystick.", "用操纵杆以向右动作. ", "ジョイスティックで右へ旋回してください", "Joistik ile sağa gidin"));
			
			Dictionary.Add(LocalizationKey.TutorialRightStickStrafeRight, new LocalizedString("Move to the right using right stick.", "오른쪽 스틱을 사용하여 오른쪽으로 이동합니다.", "Двигайтесь вправо с помощью правого стика.", "Déplacer vers la droite en utilisant le bâton droit.", "Verschieben nach rechts mit rechts-Stick.", "Mover hacia la derecha con stick derecho.", "使用右搖桿向右移動。", "右スティックを使用して右に移動します。", "Sağ çubuğu kullanarak sağa doğru hareket ettirin."));
			


			// Forward and backward flight prompts come in three wordings: device tilt (the
			// Accelerometr keys), left stick, and the W/S keys. The texts describe tilting the
			// device away from or toward the player as the forward and backward control on
			// tilt-controlled devices.
			Dictionary.Add(LocalizationKey.TutorialAccelerometrForward, new LocalizedString("To fly forward, tilt your device forward.", "앞으로 비행하려면 장치를 앞으로 기울이세요.", "Наклоните устройство от себя, чтобы лететь вперед.", "Pour avancer penchez votre appareil en avant.", "Um vorwärts zu fliegen, sollen Sie Ihr Gerät nach vorne kippen.", "Inclina tu dispositivo hacia adelante para volar hacia adelante.", "把你的移动装置倾斜向前以往前飞行. ", "装置を前方へ傾けるとと前方へ飛行します.", "İleri gitmek için cihazınızı öne eğilin"));
			
			// Left-stick wording for flying forward. In the stick scheme the left stick handles
			// forward, backward and turning, while the right stick handles altitude and strafing.
			Dictionary.Add(LocalizationKey.TutorialLeftStickForward, new LocalizedString("To fly forward, use left stick.", "앞으로 비행, 왼쪽 스틱을 사용합니다.", "Летите вперед с помощью левого стика.", "Pour voler vers l'avant, utilisez stick gauche.", "Um vorwärts zu fliegen, nutzen linken Stick.", "Para volar hacia delante, utilice palo izquierdo.", "往前飛，用左搖桿。", "楽しみに飛ぶために、左スティックを使用しています。", "Ileriye uçmak için, sol sopa kullanın."));
			
			// Tilt wording for backward flight: tilting the device toward the player, the reverse
			// of the forward prompt.
			Dictionary.Add(LocalizationKey.TutorialAccelerometrBackward, new LocalizedString("To fly backwards, tilt your device backwards.", "뒤로 비행하려면 장치를 뒤로 기울이세요.", "Наклоните устройство к себе, чтобы лететь назад.", "Pour reculer penchez votre appareil vers vous.", "Um rückwärts zu fliegen, sollen Sie Ihr Gerät nach hinten kippen.", "Inclina tu dispositivo hacia atrás para volar hacia atrás.", "把你的移动装置倾斜向后以往后飞行. ", "装置を手前へ傾けると後方へ飛行します.", "Geri gitmek için cihazınızı geriye eğilin"));
			
			Dictionary.Add(LocalizationKey.TutorialLeftStickBackward, new LocalizedString("To fly backwards, use left stick.", "거꾸로 비행, 왼쪽 스틱을 사용합니다.", "Летите назад с помощью левого стика.", "Pour voler à reculons, utilisez stick gauche.", "Um rückwärts zu fliegen, nutzen linken Stick.", "Para volar hacia atrás, utilice palo izquierdo.", "為了向後飛，用左搖桿。", "後方飛ぶために、左スティックを使用しています。", "Geriye doğru uçmak için, sol sopa kullanın."));
			
			// Keyboard wording for flying forward with W. In this scheme W/S drive forward and
			// backward, A/D strafe, and the mouse wheel changes altitude.
			Dictionary.Add(LocalizationKey.TutorialKeyboardForward, new LocalizedString("To fly forward, use “W” key.", "앞으로 비행하려면 “W”키를 사용하세요.", "Используйте клавишу \"W\", чтобы лететь вперед.", "Pour avancer appuyez sur la touche \"W\".", "Um vorwärts zu fliegen, drücken Sie die Taste “W”.", "Usa la tecla “W” para volar hacia adelante. ", "点击 “W” 按钮以往前飞行", "「W」キーで前方へ飛行します", "İleri gitmek için \"W\" tuşunu kullanın"));
			
			// Keyboard counterpart for backward flight on the S key.
			Dictionary.Add(LocalizationKey.TutorialKeyboardBackward, new LocalizedString("To fly backwards, use “S” key.", "뒤로 비행하려면 “S”키를 사용하세요.", "Используйте клавишу \"S\", чтобы лететь назад.", " Pour reculer appuyez sur la touche \"S\".", "Um rückwärts zu fliegen, drücken Sie die Taste “S”.", "Usa la tecla “S” para volar hacia atrás. ", "点击 “S” 按钮以往后飞行", "「S」キーで後方へ飛行します", "Geri gitmek için \"S\" tuşunu kullanın"));
			

			// Turning prompts. On tilt devices the texts describe turning the device left or
			// right. On sticks the texts name the left stick. On keyboard the texts name the
			// mouse, so in that scheme the mouse steers and the A/D keys only strafe.
			Dictionary.Add(LocalizationKey.TutorialAccelerometrLeft, new LocalizedString("Tilt your device to the left.", "장치를 왼쪽으로 기울이세요.", "Поверните устройство влево.", "Penchez votre appareil à gauche.", "Drehen Sie das Gerät nach links.", "Gira tu dispositivo a la izquierda.", "把你的移动装置往左拐. ", "装置を左へ向けてください", "Cihazınızı sola çevirin"));


			// Left-stick turn prompt. The key is named for the left stick and the text names the
			// left stick.
			Dictionary.Add(LocalizationKey.TutorialLeftStickLeft, new LocalizedString("Turn to the left using the left stick.", "왼쪽 스틱을 사용하여 왼쪽으로 돌립니다.", "Поворачивайте влево при помощи левого стика.", "Tournez à gauche à l'aide du stick analogique gauche.", "Drehen nach links mit dem linken Stick.", "Gire a la izquierda con el stick izquierdo.", "使用左搖桿向左轉。", "左スティックを使用して、左に回します。", "Sol sopa kullanarak sola çevirin."));
			
			// Tilt wording for turning right, the mirror of the tilt-left prompt.
			Dictionary.Add(LocalizationKey.TutorialAccelerometrRight, new LocalizedString("Tilt your device to the right.", "장치를 오른쪽으로 기울이세요.", "Поверните устройство вправо.", "Penchez votre appareil à droite.", "Drehen Sie das Endgerät nach rechts.", "Gira tu dispositivo a la derecha.", "把你的移动装置往右拐. ", "装置を右へ向けてください", "Cihazınızı sağa çevirin"));
			
			// Although this key is named RightStickRight, its text in every language tells the
			// player to use the left stick. The other turn prompts also name the left stick, so go
			// by the text, not the key name, when deciding which prompt to show.
			Dictionary.Add(LocalizationKey.TutorialRightStickRight, new LocalizedString("Turn to the right using the left stick.", "왼쪽 스틱을 사용하여 오른쪽으로 돌립니다.", "Поворачивайте вправо при помощи левого стика.", "Tourner à droite à l'aide du stick analogique gauche.", "Biegen Sie rechts mit dem linken Stick.", "Gire a la derecha con el stick izquierdo.", "使用左搖桿向右轉。", "左スティックを使用して右に回します。", "Sol sopa kullanarak sağa çevirin."));
			

			// Mouse steering prompts for the keyboard scheme, used in place of the tilt and stick
			// turn prompts when playing on a PC.
			Dictionary.Add(LocalizationKey.TutorialKeyboardLeft, new LocalizedString("Use the mouse to move to the left.", "마우스를 사용하여 왼쪽으로 이동하세요.", "Используйте мышку для движения влево", "Utilisez la souris pour vous déplacer à gauche.", "Benutzen Sie die Maus um sich nach links zu bewegen.", "Usa el ratón para moverte a la izquierda. ", "用鼠标以向左动作. ", "左へ動くにはマウスを使ってください", "Sola gitmek için fareyi kullanın"));
			
			// Mouse prompt for turning right, the counterpart of the left-turn mouse prompt.
			Dictionary.Add(LocalizationKey.TutorialKeyboardRight, new LocalizedString(" Use the mouse to move to the right.", " 마우스를 사용하여 오른쪽으로 이동하세요.", "Используйте мышку для движения вправо", " Utilisez la souris pour vous déplacer à droite.", "Benutzen Sie die Maus um sich nach rechts zu bewegen.", " Usa el ratón para moverte a la derecha. ", "用鼠标以向右动作", "右へ動くにはマウスを使ってください", "Sağa gitmek için fareyi kullanın"));
			

			// Pickup prompts for the training stage where the player collects ammunition: first
			// the chain gun pack, then a missile pack holding both unguided and self-guided
			// missiles.
			Dictionary.Add(LocalizationKey.LearningBullets, new LocalizedString("Collect chain gun bullet pack.", "체인건의 총알 팩을 픽업하세요.", "Подберите патроны для пулемета.", "Prenez les munitions pour une mitrailleuse.", "Sammeln Sie die Munitionskiste auf.", "Recoge el paquete de balas.", "选择机枪子弹. ", "機銃を装填せよ", "Makineli tüfek için fişekleri alın"));
			
			// Missile-pack pickup prompt. It precedes the evasion prompts below, which explain how
			// to react when a self-guided missile is fired at the player.
			Dictionary.Add(LocalizationKey.LearningMissiles, new LocalizedString("Collect missile pack with unguided and self-guided missiles.", "비유도 미사일 팩과 자기 유도 미사일을 픽업하세요.", "Подберите комплект ракет, содержащий неуправляемые и самонаводящиеся ракеты.", "Prenez les missiles passives et autoguidés.", "Sammeln Sie die Munitionskiste mit den gelenkten und ungelenkten Raketen auf.", "Recoge el juego de misiles com misiles no guiados y autoguiados.", "选择包括无控火箭与导弹的弹包. ", "非誘導・ホーミングミサイルユニットを装填せよ", "Güdümlü ve güdümsüz füze takımlarını alın"));
			


			// Missile-evasion prompts come in numbered steps. Step 2 explains the warning
			// indicator, alarm and heat traps; step 3 is the short call to act. Each step has a
			// touch wording (activate the on-screen indicator), a Joystick wording (left stick
			// press or Y) and a PC wording (the X key). The embedded \r\n is a carriage-return
			// plus line-feed pair, so the text shows on two lines wherever the display honours
			// line breaks.
			Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocket2, new LocalizedString(" When a self-guided missile is launched at you, you will see a warning indicator and hear the alarm. \r\nUse heat traps for protection, they can be launched by clicking on the indicator.", " 자기 유도 미사일이 당신에게 발사되면, 경고 표시를 보게 되고, 알람을 듣게 됩니다.\r\n열을 차단하는 도구로 보호하세요. 표시를 클릭하면 발사됩니다.", "Когда в Вас выпущена самонаводящаяся ракета, Вы увидите предупреждающий индикатор и услышите сигнал сирены.\r\nДля защиты используйте тепловые ловушки, запускаемые нажатием на индикатор.", "Quand un missile autoguidé est envoyé sur vous, vous verrez s'allumer un indicateur et entendrez une sirène. Pour vous protéger, utilisez les pièges thermiques qui se lancent en appuyant sur l'indicateur.", "Sobald eine gelenkte Rakete auf Sie abgefeuert wurde, erscheint auf dem Bildschirm eine Warnmeldung und ein Wanrton ertönt.\r\nBenutzen Sie Störkörper zur Verteidigung. Die Störkörper können Sie über den Abwurfknopf auslösen.", "Cuando está lanzado a ti un misil autoguiado, se ve un indicador de alerta y se oye la alarma.\r\nPara protegerte, usa las trampas de calor que se activan con el clic en el indicador.", "敌人发射你导弹时,你看到预警指标,并听到警报器.用热陷阱以保卫. ", "ホーミングミサイルが発射された時は,アラームインジケータが表示され,アラームサイレンが鳴ります. 防衛にはインジケータをクリックして熱トラップを使用します", "Güdümlü füze size doğru uçtuğu zaman alarm sinyalini duyarsınız\r\nSavunmak için indikatöre basıp ateş topları atınız"));

			// Controller wording of step 2. Heat traps fire from the left stick press or the Y
			// button instead of the on-screen indicator.
			Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocket2Joystick, new LocalizedString("When a self guided missile is released, you will see a warning light and hear an alarm. \r\nUse heat traps for protection. They are launched by pressing the center or the left stick or 'Y'.", "자기 유도 미사일이 해제 될 때 경고등을보고 경보를들을 수 있습니다. \r\n보호를 위해 열 트랩을 사용합니다. 그들은 중앙 또는 왼쪽 스틱 또는 'Y'를 눌러 시작합니다.", "Когда в Вас выпущена самонаводящаяся ракета, Вы увидите предупреждающий индикатор и услышите сигнал сирены.\r\nДля защиты используйте тепловые ловушки, запускаемые нажатием на центр левого стика или на кнопку 'Y'.", "Quand une auto missile guidé est libéré, vous verrez une lumière d'avertissement et d'entendre une alarme. \r\nUtiliser des pièges à chaleur pour la protection. Ils sont lancés en appuyant sur le centre ou le stick gauche ou 'Y'.", "Wenn ein Selbstlenkflugkörper freigegeben wird, wird eine Warnung Licht zu sehen und zu hören, einen Alarm aus. \r\nVerwenden Wärmefallen zum Schutz. Sie werden durch Drücken auf die Mitte oder den linken Stick oder 'Y' ins Leben gerufen.", "Cuando se dio a conocer un auto guiado de misiles, usted verá una luz de advertencia y oír una alarma. \r\nUse trampas de calor para la protección. Ellos se ponen en marcha pulsando el centro o el stick izquierdo o 'Y'.", "當自我導彈被釋放，你會看到一個警告燈，並聽到警報。使用熱量陷阱的保護。他們是按中心或左搖桿或“Y”推出。", "自己誘導ミサイルが解放されたときは、警告灯が表示され、アラームが鳴ります。 \r\n保護のための熱トラップを使用してください。これらは、中央または左スティックまたは「Y」を押すことで起動されます。", "Kendinden güdümlü füze bırakıldığında, bir uyarı ışığı görmek ve bir alarm duyacaksınız. \r\nKorunması için ısı tuzakları kullanın. Bunlar merkezi veya sol sopa veya 'Y' tuşuna basarak piyasaya sürüldü."));
			
			// Step 3 for touch: a one-line call to trigger the indicator, shown once the situation
			// from step 2 is under way.
			Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocket3, new LocalizedString("Click on the indicator!", "표시를 클릭하세요!", "Нажмите на индикатор!", "Appuyez sur l'indicateur !", "Klicken Sie den Abwurfknopf.", "Haz clic en el indicador!", "请点击指示器! ", "インジケータをクリック", "İndikatöre basın!"));
			
			// Controller wording of step 3. It names all three triggers: the on-screen indicator,
			// the left stick press, and Y.
			Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocket3Joystick, new LocalizedString("Click on the indicator or the center of the left stick or press the 'Y'!", "왼쪽 스틱의 표시 또는 중앙에 클릭하거나 'Y'를 눌러!", "Нажмите на индикатор или  на центр левого стика или на кнопку 'Y'!", "Cliquez sur l'indicateur ou le centre de la manette vers la gauche ou appuyez sur 'Y'!", "Klicken Sie auf die Anzeige oder der Mitte des linken Stick oder drücken Sie die 'Y'!", "Haga clic en el indicador o el centro del stick izquierdo o pulse la 'Y'!", "按一下左搖桿的指示燈或中心或按“Y”！", "左スティックのインジケータまたは中央をクリックするか、「Y」を押してください！", "Sol sopa göstergesi veya ortasına tıklayın veya 'Y' tuşuna basın!"));

			// PC wording of step 2. Besides X for heat traps, it tells the player that N moves to
			// the next training stage. The text spans three lines through two \r\n pairs.
			Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocketPC2, new LocalizedString(" When a self-guided missile is lunched at you, you will see a warning indicator and hear the alarm.\r\nUse heat traps for protection, they can be launched by pressing “X”.\r\nTo pass to the next training stage, press “N”.", " 자기유도 미사일이 당신에세 발사되면, 경고 표시를 보게 되고, 알람을 듣게 됩니다.\r\n열을 차단하는 도구로 보호하세요. “X”를 누르면 발사됩니다.\r\n다음 훈련으로 넘어가려면 “N”을 누르세요.", "Когда в Вас выпущена самонаводящаяся ракета, Вы увидите предупреждающий индикатор и услышите сигнал сирены.\r\nДля защиты используйте тепловые ловушки, запускаемые нажатием клавиши \"X\".\r\nДля перехода к следующему этапу обучения нажмите клавишу \"N\".", " Quand un missile autoguidé est envoyé sur vous, vous verrez s'allumer un indicateur et entendrez une sirène. Pour vous protéger, utilisez les pièges thermiques qui se lancent en appuyant sur la touche \"X\".\r\nPour passer à l'étape suivante appuyez sur la touche \"N\" .", "Sobald eine gelenkte Rakete auf Sie abgefeuert wurde, erscheint auf dem Bildschirm eine Warnmeldung und ein Wanrton ertönt.\r\nBenutzen Sie Störkörper zur Verteidigung. Die Störkörper können Sie mit der Taste “X” auslösen.\r\nDrücken Sie “N” um zur nächsten Trainingseinheit zu wechseln..", " Cuando está lanzado a ti un misil autoguiado, se ve un indicador de alerta y se oye la alarma.\r\nPara protegerte, usa las trampas de calor que se activan con la presión de la tecla “X”.\r\nPara pasar a la siguiente etapa del entrenamiento, pulsa \"N\".", "敌人发射你导弹时,你看到预警指标,并听到警报器.点击 “X” 按钮以用热陷阱保卫. 点击 “N” 按钮以转到下一个训练阶段. ", "ホーミングミサイルが発射された時は,アラームインジケータが表示され,アラームサイレンが鳴ります. 防衛には「X」キーをクリックして熱トラップを使用します. 次のトレーニングへは「N」キーを押してください.", "Güdümlü füze size doğru uçtuğu zaman alarm sinyalini duyarsınız.\r\nSavunmak için \"X\" tuşuna basıp ateş topları atınız.\r\nÖğretimin sonraki aşamasına geçmek için \"N\" tuşuna basın"));
			
			// PC wording of step 3, asking only for the X key.
			Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocketPC3, new LocalizedString("Press “X”!", "“X”를 누르세요!", "Нажмите клавишу \"X\"!", "Appuyez sur la touche \"X\" !", "Drücken Sie “X”!", "Pulsa la tecla “X” !", "请点击 “X” 按钮! ", "「X」キーを押してください", "\"X\" tuşuna basın!"));
			
			// Shared retry prompt with no input-specific variant, so the same text serves every
			// control scheme.
			Dictionary.Add(LocalizationKey.TutorialEvasionTryAgain, new LocalizedString("Try again…", "다시 시도하세요…", "Попробуйте снова...", "Essayez encore…", "Versuchen Sie es noch einmal.", "Inténtalo de nuevo…...", "请再试一次. ", "もう一度トライしてください", "Bir daha deneyin..."));



			// Status prompt explaining that the shield icon shows helicopter condition and that
			// repair kits restore it. The Learning prompt that follows asks the player to pick one
			// up.
			Dictionary.Add(LocalizationKey.TutorialHealth, new LocalizedString("Shield icon displays the status of the helicopter. To restore it, collect the repair kit.", "쉴드 아이콘은 헬리콥터의 상태를 보여줍니다. 이를 복구하려면 수리 키트를 모으세요.", "Иконка в виде щита отображает состояние вертолета. Для его восстановления необходимо подобрать ремкомплект.", "L'icône en forme de bouclier représente l'état de l'hélicoptère. Pour sa remise en état il faut ramasser une trousse de réparation.", "Das Schildicon zeigt den Zustand des Hubschraubers an. Sammeln Sie eine Reparaturkiste ein um den Hubschrauber zu reparieren", " El icono en la forma del escudo muestra el estado del helicóptero. Para repararlo hay que recoger el kit de reparacion. ", "盾牌图标表示直升机.的状况.为了恢复要选择修理包.", " 盾のアイコンはヘリコプターの状態を示します. 修復には修理セットを選択する必要があります", "Shield icon displays the status of the helicopter. To restore it, collect the repair kit."));

			// Pickup prompt paired with the shield explanation, in the same short imperative style
			// as the ammunition pickup prompts.
			Dictionary.Add(LocalizationKey.LearningHealth, new LocalizedString("Collect repair kit.", "수리 키트를 모으세요.", "Подберите ремкомплект", "Prenez la trousse de réparation.", "Sammeln Sie die Reparaturkiste.", "Recoge el kit de reparacion.", "请选择修理包. ", "修理セットを選択してください", "Tamir takımını alın"));

			// Free-flight prompt with no way to skip, for schemes whose texts mention no
			// next-stage key.
			Dictionary.Add(LocalizationKey.TutorialFreeFlight, new LocalizedString("Now practice to control helicopter on your own.", "이제 혼자서 헬리콥터 조종을 연습해보세요.", "Сейчас самостоятельно потренируйтесь в управлении.", "Entrainez-vous à contrôler l'hélicoptère vous-même.", "Versuchen Sie nun den Hubschrauber selbstständig zu steuern.", "Ahora practica el control del helicóptero por tí mismo.", "请试一试自己操纵直升机. ", "操縦の自主訓練をしてください.", "Şimdi kendi başına deneyin"));

			// Keyboard variant of free flight. It adds that N moves on to the next training stage,
			// the same key named in the PC evasion prompt, so both texts must change together if
			// that binding changes.
			Dictionary.Add(LocalizationKey.TutorialKeyboardFreeFlight, new LocalizedString(" Now practice to control helicopter on your own. To pass to the next training stage, press “N”.", " 이제 혼자서 헬리콥터 조종을 연습해보세요. 다음 훈련으로 넘어가려면 “N”을 누르세요.", "Сейчас самостоятельно потренируйтесь в управлении. Для перехода к следующему этапу обучения нажмите клавишу \"N\".", " Entrainez-vous à contrôler l'hélicoptère vous-même. Pour passer à l'étape suivante, appuyez sur la touche \"N\"", "Versuchen Sie nun den Hubschrauber selbstständig zu steuern.Drücken Sie “N” um zur nächsten Trainingseinheit zu wechseln.", " Ahora practica el control del helicóptero por tí mismo. Para pasar a la siguiente etapa del entrenamiento, pulsa \"N\".", "请试一试自己操纵直升机. 点击 “N” 按钮以转到下一个训练阶段. ", "操縦の自主訓練をしてください. 次のトレーニングへは「N」キーを押してください", "Şimdi kendi başına deneyin. Öğretimin sonraki aşamasına geçmek için \"N\" tuşuna basın"));





			// Gesture manoeuvres come as touch/controller pairs. The touch keys (plain
			// MotionGesture…) ask for a swipe gesture. The …Joystick… keys describe pointing the
			// right stick in the matching direction and then pressing it.
			Dictionary.Add(LocalizationKey.TutorialMotionGestureLeft, new LocalizedString("Use gesture for 180-degree turn to the left.", "제스쳐를 사용하여 왼쪽으로 180도 도세요.", "Используйте жест для разворота на 180 градусов налево.", "Utilisez les gestes pour tourner de 180 degrés à gauche.", "Benutzen Sie die Gestensteuerung um eine 180 Grad Linkskurve zu fliegen.", "Usa el gesto para el viraje de 180 grados a la izquierda.", "机动以180度左转弯. ", "このジェスチャーは180度左旋回に使います", "Sola 180 derecelik bir dönüş yapmak için hareket kullanın"));
			
			// Controller wording of the 180-degree left turn: push the right stick left, then
			// press it.
			Dictionary.Add(LocalizationKey.TutorialMotionGestureJoystickLeft, new LocalizedString("To turn 180 degrees to the left send the right stick to the left and click on it.", "왼쪽으로 180도 회전하려면 왼쪽으로 오른쪽 스틱을 보내고 그것을 클릭.", "Для разворота на 180 градусов налево направьте правый стик влево и нажмите на него.", "Pour un virage à 180 degrés vers la gauche envoyer le stick droit vers la gauche et cliquez dessus.", "Um 180 Grad nach links drehen senden den rechten Stick nach links und klicken Sie darauf.", "Para girar 180 grados a la izquierda envía el stick derecho hacia la izquierda y haz clic en él.", "要轉180度向左發送右搖桿向左並單擊它。", "左に180度回転するには、左に右スティックを送信し、それをクリックします。", "Sola 180 derece çevirmek için sola doğru sopa göndermek ve üzerine tıklayın."));
			

			// Touch gesture for the 180-degree right turn, mirroring the left-turn gesture prompt.
			Dictionary.Add(LocalizationKey.TutorialMotionGestureRight, new LocalizedString("Use gesture for 180-degree turn to the right.", "제스쳐를 사용하여 오른쪽으로 180도 도세요.", "Используйте жест для разворота на 180 градусов направо.", " Utilisez les gestes pour tourner de 180 degrés à droite.", "Benutzen Sie die Gestensteuerung um eine 180 Grad Rechtskurve zu fliegen.", " Usa el gesto para el viraje de 180 grados a la derecha.", "机动以180度右转弯. ", "このジェスチャーは180度右旋回に使います", "Sağa 180 derecelik bir dönüş yapmak için hareket kullanın"));
			
			// Controller wording of the 180-degree right turn, pointing the right stick right and
			// pressing it.
			Dictionary.Add(LocalizationKey.TutorialMotionGestureJoystickRight, new LocalizedString("To turn 180 degrees to the right point the right stick to the right and click on it.", "오른쪽 지점 오른쪽에 오른쪽 스틱으로 180도 회전하고 클릭합니다.", "Для разворота на 180 градусов направо направьте правый стик вправо и нажмите на него.", "Pour un virage à 180 degrés vers la droite le point le stick droit vers la droite et cliquez dessus.", "Um 180 Grad nach rechts Punkt mit dem rechten Stick nach rechts zu drehen, und klicken Sie auf sie.", "Para girar 180 grados hasta el punto de el stick derecho hacia la derecha a la derecha y haga clic en él.", "180度轉彎到右側點右搖桿向右，並點擊它。", "右のポイントを右に右スティックを180度回転し、それをクリックします。", "Doğru noktaya sağa doğru sopa için 180 derece dönebilir ve üzerine tıklayın."));
			

			// Gesture pair for losing altitude. The touch text asks for a gesture; the Russian
			// controller text describes pulling the right stick toward the player and pressing it.
			Dictionary.Add(LocalizationKey.TutorialMotionGestureDown, new LocalizedString(" Use gesture for altitude reduction.", " 제스쳐를 사용하여 고도를 줄이세요.", "Используйте жест для уменьшения высоты.", "Utilisez les gestes pour descendre.", "Benutzen Sie die Gestensteuerung um die Flughöhe zu verringern.", " Usa el gesto para reducir la altura.", "机动以坐下. ", "このジェスチャーは降下に使います", "İrtifayı kaybetmek için hareket kullanın"));
			
			// Controller wording of the descend manoeuvre, the stick-and-press counterpart of the
			// touch gesture just above.
			Dictionary.Add(LocalizationKey.TutorialMotionGestureJoystickDown, new LocalizedString("To reduce the height of the right stick to direct yourself and click on it.", "자신을 직접 할 수있는 권리 스틱의 높이를 줄이고 그것을 클릭합니다.", "Для уменьшения высоты направьте правый стик к себе и нажмите на него.", "Afin de réduire la hauteur du stick droit pour vous orienter et cliquez dessus.", "Um die Höhe der dem rechten Stick, um sich leiten zu reduzieren und klicken Sie darauf.", "Para reducir la altura del stick derecho para ti dirigir y haga clic en él.", "為了減少右搖桿指揮自己的高度，然後按一下就可以了。", "自分自身を指示する右スティックの高さを低くし、それをクリックします。", "Kendinizi doğrudan sağ sopa yüksekliğini azaltmak ve üzerine tıklayın."));
			

			// Gesture pair for gaining altitude. The Russian controller text describes pushing the
			// right stick away from the player and pressing it, the opposite of the descend
			// manoeuvre.
			Dictionary.Add(LocalizationKey.TutorialMotionGestureUp, new LocalizedString(" Use gesture to ascend.", " 제스처를 사용하여 상승해보세요.", "Используйте жест для набора высоты.", "Utilisez les gestes pour prendre de l'altitude.", "Benutzen Sie die Gestensteuerung um die Flughöhe zu vergrößern.", "Usa el gesto para tomar la altura.", "机动以上升. ", "このジェスチャーは上昇に使います", "İrtifayı kazanmak için hareket kullanın"));
			
			// Controller wording of the climb manoeuvre, the stick-and-press counterpart of the
			// touch climb gesture.
			Dictionary.Add(LocalizationKey.TutorialMotionGestureJoystickUp, new LocalizedString("Climb send the right stick away from you and click on it.", "당신을 멀리 오른쪽 스틱을 보내 상승하고 클릭합니다.", "Для набора высоты направьте правый стик от себя и нажмите на него.", "Montez envoyer le stick droit loin de vous et cliquez dessus.", "Climb senden den rechten Stick weg von dir, und klicken Sie auf sie.", "Suba enviar el stick derecho lejos de usted y haga clic en él.", "爬上發送右搖桿離你而去，並點擊它。", "あなたから離れて右スティックを送信登るし、それをクリックします。", "Sizden uzağa doğru sopa göndermek tırmanmaya ve üzerine tıklayın."));
			
			// Combined-gesture prompt for touch only. It explains chaining two gestures without
			// lifting the finger, for example up then left. It also says a progress bar under the
			// sight blocks the next gesture while it is visible. The English and French texts
			// split this into two lines with \r\n; the other languages keep it on one line.
			Dictionary.Add(LocalizationKey.TutorialMotionGestureCombine, new LocalizedString("Use combined gestures for maneuvers. To do so, make two gestures one by one without lifting the finger, e.g. up-left.\r\nPay attention to the progress bar under the sight. While it is displayed, you can't make the next gesture.", "제스처를 사용하여 기동훈련을 해보세요. 손가락을 떼지 않고 두 개의 제스처를 차례대로 하세요, 예를 들어 위쪽-왼쪽. 시야 아래에 있는 진행 바에 주의를 기울이세요. 진행 바가 나타나는 동안은 다음 제스텨를 할 수 없습니다.", "Используйте комбинированные жесты для меневров. Для этого выполните два жеста поэтапно, например вверх-влево, не отрывая пальца. Обратите внимание на заполняющуюся полоску под прицелом. Пока вы ее видите - нельзя совершить следующий жест.", "Utilisez la combinaison des gestes pour manœuvrer. Pour faire cela utilisez les deux gestes à la suite. Par exemple en-haut et à gauche, sans lever le doigt.\r\nNotez la barre qui se remplit sous le viseur. Tant que vous la voyez, vous ne pouvez pas effectuer le geste suivant.", "Benutzen Sie die Gestensteuerung für einige Manöver. Benutzen Sie hierfür die Gestensteuerung ohne den Finger vom Display abzunehmen, zum Beispiel nach oben links. Achten Sie auf den Fortschrittsbalken im unteren Bereich, solange eine Aktion aktiviert ist, kann die andere nicht durchgeführt werden.", " Para las maniobras usa los gestos combinados. Para eso hay que hacer gestos uno tras otro sin levantar el dedo, por ejemplo hacia arriba-izquierda. Presta atención a la barra debajo de la alza que esta llenando. Mientras se ve no puedes hacer un gesto.", "用联合机动以策略.比如 向上加往左,并没举起手指. 注意瞄准具下面的进度条,进度条存在的时候你不可举行下一个机动. ", "機動飛行には組み合わせたジェスチャーを使います.例えば上昇－左旋回など,二つの動きを順番に指を離さず続けます,視界下方のラインに注意してください.ラインが表示されている間は,次のジェスチャーはできません. ", "Manevra için kombine hareket kullanın. Onun için birer birer iki hareket yapın, mesela yukarı-sola, parmağınızı ekrandan kaldırmayın. Arpacığın altında dolan çizgiyi gördüğünüz zaman sonraki hareketi yapamazsınız."));
			


			// Calibration prompt for tilt-controlled devices. It asks the player to hold the
			// device comfortably and press calibrate, which sets the neutral position that tilt is
			// measured from. The text also promises that recalibration is possible at any time.
			Dictionary.Add(LocalizationKey.TutorialCalibate, new LocalizedString(" Put your device in a comfortable position, click calibration button to set neutral position of the device.  You can calibrate your device at any time.", " 장치를 편안한 장소에 놓고, 장치의 중립 상태로 설정하기 위해 조정 버튼을 클릭하세요. 당신은 언제든 장치를 조정할 수 있습니다.", "Расположите устройство в удобной для Вас позиции,  нажмите кнопку калибровки для установки нейтрального положения устройства.\r\nВы можете производить калибровку в любое время.", "Placez votre appareil dans une position confortable pour vous afin de définir une position neutre. Vous pouvez recalibrer l'appareil à tout moment.", "Platzieren Sie den Gerät in eine komfortable Position und drücken den Kalibrierungsknopf um das Gerät in eine neutrale Position zu kalibrieren. Sie können das Endgerät jederzeit kalibrieren", "Pon el dispositivo en una posición cómoda, pulsa el botón de calibración para establecer la posición neutra del dispositivo. Se puede calibrar el dispositivo en cualquier momento.", "请把你的移动装置在舒服姿势. 点击校准按钮以制定移动装置的中立的立场.你可以随时进行校准. ", "装置を操作しやすい位置に置いてください. 調整ボタンを押すと装置は中立ポジションに戻ります. ", "Cihazınızı rahat pozisyonunda yerleştirin, cihazı başlangıç durumuna getirmek için ayar düğmesine basın. İstediğiniz zaman ayarlayabilirsiniz"));

			// Camera prompts follow one cycle: third person to first person, then back to third
			// person, then cockpit, plus a hold-to-look-back action. Each step has a touch wording
			// (camera button), a Joystick wording (right bumper) and a PC wording (the C key).
			Dictionary.Add(LocalizationKey.TutorialCameraFirstPerson, new LocalizedString("Click camera button to switch to first person view.", "일인칭 시점으로 변경하려면 카메라 버튼을 클릭하세요.", "Нажмите на кнопку камеры, чтобы переключиться на вид от первого лица.", "Appuyez sur le bouton de la caméra pour avoir une vue de l'intérieur.", "Klicken Sie auf den Kamerataste um die Sicht zu wechseln", "Para cambiar a vista en primera persona pulsa el icono de cámara", "点击电影摄影机图标以替换到第一种视图. ", "カメラボタンを押すと本人からの視界に切り替わります", "Kişinin görüntüsüne geçmek için, kamera düğmesine basın."));


			// Controller wording of the first camera step. The right bumper is the camera cycle
			// button, so the next bumper prompts continue the same sequence.
			Dictionary.Add(LocalizationKey.TutorialCameraFirstJoystickPerson, new LocalizedString("Press the right bumper to switch to first person view.", "첫 번째 사람이보기로 전환하려면 오른쪽 범퍼를 누릅니다.", "Нажмите на правый бампер, чтобы переключиться на вид от первого лица.", "Appuyez sur la gâchette haute droite pour passer en vue à la première personne.", "Drücken Sie die rechte Stoßstange an der ersten Person-Ansicht zu wechseln.", "Presione el botón superior frontal derecho para cambiar a la vista en primera persona.", "按右邊的保險槓切換到第一人稱視角。", "一人称ビューに切り替え、右バンパーを押してください。", "Birinci kişi görünümüne geçmek için sağ tampon basın."));

			// Second camera step for touch: pressing the camera button again returns to third
			// person view.
			Dictionary.Add(LocalizationKey.TutorialCameraThirdPerson, new LocalizedString(" Click camera button once again to switch back to third person view.", " 삼인칭 시점으로 다시 변경하려면 카메라 버튼을 다시 클릭하세요.", "Нажмите на кнопку камеры еще раз, чтобы вернуть вид от третьего лица.", "Appuyez sur le bouton de la caméra encore une fois pour avoir une vue de l'extérieur.", "Klicken Sie nochmals auf den Kamerataste um zur Standardsicht zu wechseln.", "Pulsa el icono de cámara una vez más para devolver la vista en tercera persona.", "请再点击电影摄影机图标以替换到第二种视图. ", "カメラボタンをもう一度押すと第三者の視界に戻ります", "Kişinin görüntüsüne dönmek içini kamera düğmesine tekrardan basın."));



			// Controller wording of the second camera step, again on the right bumper.
			Dictionary.Add(LocalizationKey.TutorialCameraThirdJoystickPerson, new LocalizedString("Press the right bumper again to return a third person view.", "3 인칭 뷰를 돌아 다시 오른쪽 범퍼를 누릅니다.", "Нажмите на правый бампер еще раз, чтобы вернуть вид от третьего лица.", "Appuyez à nouveau sur le pare-chocs droit de retourner une vue à la troisième personne.", "Drücken Sie die rechte Stoßstange wieder um eine dritte Person-Ansicht zurückzukehren.", "Presione el botón superior frontal derecho de nuevo para volver a la vista en tercera persona.", "再次按下右保險槓返回一個第三人稱視角。", "第三者ビューを返すために再び右バンパーを押してください。", "Üçüncü bir kişinin görünümünü geri dönmek için tekrar sağ tampon basın."));
			
			// Third camera step for touch, pressing the camera button once more for the cockpit
			// view. The order of these prompts has to match the order in which the camera button
			// actually cycles views.
			Dictionary.Add(LocalizationKey.TutorialCameraCockpit, new LocalizedString("Click camera button once again to switch to cockpit view", "조종석 뷰로 변경하려면 카메라 버튼을 다시 클릭하세요", "Нажмите на кнопку камеры еще раз, чтобы переключится на вид из кабины", "Appuyez le bouton de la caméra encore une fois pour afficher la vue cockpit.", "Drücken Sie die Taste der Kamera noch einmal, um sich auf Sicht aus der Kabine umzuschalten.", "Haga clic en el botón de la cámara para cambiar a la vista desde la cabina del piloto.", "请再点击电影摄影机图标以替换到第三种视图. ", "カメラボタンをさらにもう一度押すと操縦席からの視界に切り替わります", "Kabin görüntüsüne geçmek için, kamera düğmesine bir daha basın"));
			
			// Controller wording of the cockpit step, completing the right-bumper cycle.
			Dictionary.Add(LocalizationKey.TutorialCameraJoystickCockpit, new LocalizedString("Press the right bumper again to switch to the view from the cockpit.", "조종석에서보기로 전환하려면 다시 오른쪽 범퍼를 누릅니다.", "Нажмите на правый бампер еще раз, чтобы переключится на вид из кабины.", "Appuyez à nouveau sur la gâchette haute droite pour passer à l'affichage du poste de pilotage.", "Drücken Sie die rechte Stoßstange wieder an die Sicht aus dem Cockpit wechseln.", "Presione el botón superior frontal derecho de nuevo para cambiar a la vista desde la cabina de mando.", "再次按下右保險槓，從駕駛艙切換到視圖。", "コックピットからのビューに切り替えるには、もう一度右バンパーを押してください。", "Kokpitten görünümüne geçmek için tekrar sağ tampon basın."));
			
			// Look-back prompt for touch. The view lasts while a finger is held in a marked screen
			// area, rather than toggling like the camera button.
			Dictionary.Add(LocalizationKey.TutorialCameraBack, new LocalizedString("Click and hold your finger in the designated area to look back.", "지정된 지역을 손가락으로 클릭하고 누른 채로 뒤를 돌아 보세요.", "Нажмите и удерживайте палец в обозначенной области, чтобы посмотреть назад.", "Cliquez et maintenez votre doigt dans la zone désignée de regarder en arrière.", "Klicken und halten Sie den Finger in dem bezeichneten Gebiet, um zurück zu blicken.", "Haga clic y mantenga el dedo en el área designada para mirar hacia atrás.", "点击并按住你的手指在指定的区域以往后看. ", "見たい場所で指をクリック,ホールドすると後方を見ることができます", "Arkaya bakmak için, parmağınızı gösterilen alana basıp tutun."));
			
			// Controller wording of look-back. The left bumper must be held, unlike the right
			// bumper, which steps through the camera cycle.
			Dictionary.Add(LocalizationKey.TutorialCameraJoystickBack, new LocalizedString("Press the left bumper and hold to look back.", "왼쪽 범퍼를 누르고 다시보고십시오.", "Нажмите на левый бампер и удерживайте, чтобы посмотреть назад.", "Appuyez sur le pare-chocs gauche et maintenez pour regarder en arrière.", "Drücken Sie die linke Stoßstange und halten, zurück zu blicken.", "Pulse el parachoques izquierdo y mantenga presionado para mirar hacia atrás.", "按下左保險槓不放回頭。", "左バンパーを押して、振り返って保持します。", "Sol tampon basın ve geriye bakmak için basılı tutun."));
			

			// PC wording of the camera cycle. C steps through first person, third person and
			// cockpit in the same order as the touch and controller prompts.
			Dictionary.Add(LocalizationKey.TutorialCameraFirstPersonPC, new LocalizedString("Press “C” to switch to first person view.", "일인칭 시점으로 바꾸려면 “C”를 다시 누르세요.", "Нажмите клавишу \"С\", чтобы переключиться на вид от первого лица.", "Appuyez sur la touche \"С\" pour avoir une vue de l'intérieur.", "Drücken Sie “C” um zur Standardsicht zu wechseln.", "Pulsa la tecla “C” para cambiar a vista en primera persona.", "点击 “C” 按钮以替换到第一种视图. ", "「C」キーを押すと本人からの視界に切り替わります", "1. kişinin görüntüsüne geçmek için \"С\" tuşuna bir daha basın."));
			
			// Second PC camera step: C pressed again returns to third person view.
			Dictionary.Add(LocalizationKey.TutorialCameraThirdPersonPC, new LocalizedString(" Press “C” again to switch back to third person view.", " 3인칭 시점으로 다시 바꾸려면 “C”를 다시 누르세요.", "Нажмите клавишу \"С\" еще раз, чтобы вернуть вид от третьего лица.", "Appuyez sur la touche \"С\" encore une fois pour avoir une vue de l'extérieur.", "Drücken Sie nochmals “C” um zur Außenansicht zu wechseln.", " Pulsa la tecla “C” una vez más para devolver la vista en tercera persona.", "请再点击 “C” 按钮以替换到第二种视图. ", "「C」キーをもう一度押すと第三者からの視界に戻ります", "3. kişinin görüntüsüne geçmek için, \"С\" tuşuna bir daha basın"));
			
			// Third PC camera step: C pressed once more switches to cockpit view.
			Dictionary.Add(LocalizationKey.TutorialCameraCockpitPC, new LocalizedString("Press “C” again to switch to cockpit view", "조종석 뷰로 변경하시려면“C”를 다시 누르세요", "Нажмите клавишу \"С\" еще раз, чтобы переключится на вид из кабины.", "Appuyez la touche « « C » » encore une fois pour afficher la vue cockpit.", "Drücken Sie die Taste \"С\" noch einmal, um sich auf Sicht aus der Kabine umzuschalten.", "Pulse el botón \"C\" de nuevo para cambiar a la vista desde la cabina del piloto.", "请再点击 “C” 按钮以替换到第三种视图. ", "「C」キーをもう一度押すと操縦席からの視界に切り替わります", "Kabinden görüntüye geçmek için \"С\" tuşuna bir daha basın"));
			
			// PC look-back prompt on the Q key, held for as long as the player wants to look back.
			// It is the last entry added, so once this line runs every tutorial key in this region
			// is in the table.
			Dictionary.Add(LocalizationKey.TutorialCameraBackPC, new LocalizedString("Press “Q” and hold it to look back.", "뒤를 돌아보려면“Q”를 누르고 있으세요.", "Нажмите и удерживайте клавишу \"Q\" , чтобы посмотреть назад.", "Appuyez et maintenez la touche \"Q\" pour regarder en arrière.", "Drücken Sie “Q” um nach hinten zu schauen.", "Pulsa la tecla “Q” y manténgala pulsada para mirar hacia atrás.", "点击并按“Q” 按钮以往后看. ", "「Q」キーを押し,ホールドすると後方を見ることができます", "Arkaya bakmak için, \"Q\" tuşuna basılı tutun."));
		}
		#endregion
	}
}
