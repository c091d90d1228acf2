/*
 * Supplies the on-screen text for sensor warnings, a compass-test hint, connection-loss dialogs
 * and sensor-swap questions, with one string property per message in the language held by
 * SelectedLanguage. Each getter reads SelectedLanguage afresh on every call and switches over
 * AvailableLanguages values, returning a fixed literal. Nothing is cached and no call order
 * applies, so a language change takes effect on the next read. Any value without its own case,
 * including one outside the listed members, lands in the default branch, which returns the English
 * text. The properties share no state besides SelectedLanguage.
 */
using ZalriVia;

namespace TorlaLin.Text
{
	public partial class AllTextStrings
	{

		/// <summary>
		/// Gives the caution that stored calibration values stay correct only when the replacement
		/// sensor is mounted exactly like the old one, in the old sensor's receptacle. The text is
		/// a statement, not a question, so it carries no button names that other strings here have
		/// to match.
		/// </summary>
		public string Sensor_WarningTextUsingOldCalibrationValue
		{
			get
			{
				// SelectedLanguage is read once per get and matched against the AvailableLanguages
				// cases. C# forbids falling through from one case to the next, so exactly one
				// return runs, and nothing is kept between calls.
				switch (SelectedLanguage)
				{
				case AvailableLanguages.English:
					return "The old calibration values will be incorrect unless the new sensor has been mounted exactly in the same way as the old sensor, i.e. in the receptacle of the old sensor.";
				case AvailableLanguages.Czech:
					return "Stará kalibrace nebude pracovat správně, proto doporucujeme překalibrovat.";
				case AvailableLanguages.Danish:
					return "Den gamle kalibreringsværdi vil føre til fejl med mindre at den nye sensor er monteret på præsis samme måde som den gamle sensor, dvs i samme sensorholder.";
				case AvailableLanguages.Deutsch:
					return "Der alte Kalibrierwert führt zu Messfehlern, es sei denn, der neue Sensor ist exakt wie der alte eingebaut,d.h. in der gleichen Halterung.";
				case AvailableLanguages.Dutch:
					return "De oude waarden zullen incorrect zijn tenzij de nieuwe sensor, of de vervanging op precies dezelfde wijze als de oude sensor gemonteerd is.";
				case AvailableLanguages.Espanol:
					return "Los valores de la calibración existentes no serán válidos a no ser que el nuevo sensor se haya montado en la misma ubicación y orientación que el anterior, p.ej. en el mismo soporte.";
				case AvailableLanguages.French:
					return "Les anciennes valeurs d'étalonnage seront incorrects à moins que le nouveau capteur a été monté exactement de la même manière que l'ancien capteur, c'est à dire dans le réceptacle de l'ancien capteur.";
				case AvailableLanguages.Italian:
					return "I valori di calibrazione vecchi non sono corretti a meno che il nuovo sensore sia stato montato esattamente nella stessa posizione del vecchio sensore, vale a dire sullo stesso supporto del vecchio sensore.";
				case AvailableLanguages.Korean:
					return "신규 센서가 이전 센서와 완벽히 동일하게 장착되지 않으면 이전 켈리브레이션 값이 올바르지 않습니다. 이전 브라켓을 이용.";
				case AvailableLanguages.Norwegian:
					return "Den gamle kalibreringsverdien vil føre til feil med mindre den nye sensoren er montert på akkurat samme måte som den gamle sensoren, dvs i samme festebrakett.";
				case AvailableLanguages.Polish:
					return "Wczeœniejsze ustawienia bêd¹ nieporawne chyba ¿e nowy czujnik zamontujesz nowy czujnik dok³adnie w tym samym miejscu co by³ stary.";
				case AvailableLanguages.Russian:
					return "Старые значения калибровки будут неверными, пока новый датчик не будет закреплен точно в том же месте, где располагался старый датчик.";
				case AvailableLanguages.Suomi:
					return "Vanha kalibrointiarvo ei ole oikein, jos anturi ei ole asennettu täysin kuten vanha anturi";
				case AvailableLanguages.Swedish:
					return "Det befintliga kalibreringsvärdet gäller bara om sensorn monteras på exakt samma sätt som tidigare, dvs i samma fäste.";
				case AvailableLanguages.Turkish:
					return "yeni sensor eski sonsurun yerine tam olarak monte edilmedigi takdirde eski kalibrasyon degerleri yanlıs olacaktır,eski sensorun kutusunda,";
				// Any SelectedLanguage value without a case of its own ends here. The branch
				// repeats the English literal word for word, so every value yields a readable,
				// non-null message.
				default:
					return "The old calibration values will be incorrect unless the new sensor has been mounted exactly in the same way as the old sensor, i.e. in the receptacle of the old sensor.";
				}
			}
		}

		/// <summary>
		/// Gives the one-line explanation for the compass check: the test tells the user whether
		/// the compass calibration is good enough or has to be redone. It has fifteen language
		/// cases, the same set as Sensor_WarningTextUsingOldCalibrationValue, so only an unlisted
		/// value falls to the English default.
		/// </summary>
		public string Sensor_WithTestCheckHowGoodCompass
		{
			get
			{
				// For example, with SelectedLanguage set to Deutsch the switch matches that case
				// and returns the German sentence, and neither the English case nor the default is
				// reached.
				switch (SelectedLanguage)
				{
				case AvailableLanguages.English:
					return "This test enables you to check whether the compass has been well calibrated, or whether you need to recalibrate it.";
				case AvailableLanguages.Czech:
					return "Tento test zkontroluje, jak je dobře kalibrován kompas a zda nebude lepší jej znovu překalibrovat.";
				case AvailableLanguages.Danish:
					return "Med denne test kan du kontrollere om kompasset er godt kalibreret, eller om det trænger til at blive kalibreret igen.";
				case AvailableLanguages.Deutsch:
					return "Mit diesem Test können Sie kontrollieren, ob der Kompass gut kalibriert ist oder ob eine Neukalibrierung erforderlich ist.";
				case AvailableLanguages.Dutch:
					return "Deze test laat zien of het kompas goed gekalibreerd is, of dat de kalibratie opnieuw moet gebeuren.";
				case AvailableLanguages.Espanol:
					return "Este test le permite comprobar si la brújula está bien calibrada o necesita ser re-calibrada.";
				case AvailableLanguages.French:
					return "Ce test permet de vérifier si il faut recalibrer le compas ou non?";
				case AvailableLanguages.Italian:
					return "Questo test permette di controllare se la bussola è ben calibrata, o se necessita una nuova calibrazione.";
				case AvailableLanguages.Korean:
					return "이 테스트로 컴파스 켈리브레이션이 잘 되었는지 또는 다시 켈리브레이션을 해야하는지 알 수 있습니다.";
				case AvailableLanguages.Norwegian:
					return "Med denne testen kan du kontrollere om kompasset er godt kalibrert, eller om det trenger å kalibreres på nytt.";
				case AvailableLanguages.Polish:
					return "Ten test pozwala na sprawdzenie, czy kompas jest dobrze skalibrowany, czy te¿ trzeba skalibrowaæ go.";
				case AvailableLanguages.Russian:
					return "Этот тест дает возможность Вам проверить, хорошо ли откалиброван компас, или требуется его калибровать снова.";
				case AvailableLanguages.Suomi:
					return "Tämä testi mahdollistaa testata kuinka hyvin kompassi on kalibroitu, vai pitääkö kompassi kalibroida uudelleen.";
				case AvailableLanguages.Swedish:
					return "Med denna test kan du kontrollera om kompassen är rätt kalibrerad eller om den behöver kalibreras om.";
				case AvailableLanguages.Turkish:
					return "Bu test size pusulamı dogrumu kalibre edildi yoksa yeniden kalibrasyon gerekiyor,onu gosterir.";
				// This is the same English sentence as the English case, so changing the English
				// wording means editing both literals to keep them in step.
				default:
					return "This test enables you to check whether the compass has been well calibrated, or whether you need to recalibrate it.";
				}
			}
		}

		/// <summary>
		/// Short heading for losing the link to the coordinator itself;
		/// SensorException_CoordinatorConnectionLostText holds the longer text on the same subject.
		/// Both depend only on SelectedLanguage, so two reads with no language change in between
		/// come back in the same language.
		/// </summary>
		public string SensorException_CoordinatorConnectionLostHeading
		{
			get
			{
				// None of the literals in this switch contain format placeholders such as braces,
				// so the returned string can be shown as it is, without a string.Format call.
				switch (SelectedLanguage)
				{
				case AvailableLanguages.English:
					return "Coordinator connection lost.";
				case AvailableLanguages.Czech:
					return "Coordinator ztratil spojení.";
				case AvailableLanguages.Danish:
					return "Forbindelsen til kordinatoren er blevet afbrudt";
				case AvailableLanguages.Deutsch:
					return "Verbindung zum Koordinator wurde unterbrochen.";
				case AvailableLanguages.Dutch:
					return "Verbinding met het platte kastje achter op het beeldscherm (de sensorontvanger) verbroken.";
				case AvailableLanguages.Espanol:
					return "Se ha perdido la conexión con el coordinador.";
				case AvailableLanguages.French:
					return "Connection coordinateur perdue";
				case AvailableLanguages.Italian:
					return "modulo wireless disconesso.";
				case AvailableLanguages.Korean:
					return "분배기 연결 실패.";
				case AvailableLanguages.Norwegian:
					return "Forbindelsen til koordinatoren ble brutt.";
				case AvailableLanguages.Polish:
					return "Stracono polaczenie.";
				case AvailableLanguages.Russian:
					return "Связь с координатором потеряна.";
				case AvailableLanguages.Suomi:
					return "Kordinaattorin yhteys hävinnyt";
				case AvailableLanguages.Swedish:
					return "Förbindelsen med koordinatorn avbröts.";
				case AvailableLanguages.Turkish:
					return "koordinator baglantısı kayıp.";
				default:
					return "Coordinator connection lost.";
				}
			}
		}

		/// <summary>
		/// Body text for a lost coordinator link: it asks the user to check that the coordinator is
		/// attached and to press 'Reconnect'. The quoted button label is written into each literal
		/// in its own language and is not read from any other property, so it changes only when the
		/// literal itself is edited.
		/// </summary>
		public string SensorException_CoordinatorConnectionLostText
		{
			get
			{
				// With SelectedLanguage set to Swedish, the match lands on the Swedish case and
				// returns its literal, whose quoted button name is Swedish, not 'Reconnect'.
				switch (SelectedLanguage)
				{
				case AvailableLanguages.English:
					return "Please ensure that the Coordinator is properly attached. Press 'Reconnect' to try to re-establish the connection.";
				case AvailableLanguages.Czech:
					return "Prosím, ujistěte se že Coordinator je připojen a stlačte 'Znovu spojit' pro vyzkoušení navázání spojení.";
				case AvailableLanguages.Danish:
					return "Venligst sikre dig at kordinatoren er ordenligt tilsluttet. Tryk 'kobbel til' for at prøve at genoprette forbindelsen";
				case AvailableLanguages.Deutsch:
					return "Versichern Sie sich, dass der Koordinator korrekt angeschlossen ist. Auf 'Anschließen' drücken, um zu versuchen, die Verbindung wiederherzustellen.";
				case AvailableLanguages.Dutch:
					return "Controleer of dat het platte kastje achter op het beeldscherm, de USB daarvan, is ingestoken. Druk 'Opnieuw verbinden' om te proberen de verbinding opnieuw tot stand te brengen. Bij twijfel bel Voorbeeld Service.";
				case AvailableLanguages.Espanol:
					return "Por favor asegúrese de que el coordinador está encajado correctamente. Pulse 'Re-conectar' para intentar restablecer la conexión.";
				case AvailableLanguages.French:
					return "S'il vous plaît s'assurer que le coordonnateur est correctement attaché.Pressez 'Reconnecter' pour rétablir la connection.";
				case AvailableLanguages.Italian:
					return "Assicurati che il modulo wireless sia connesso. Premi 'riconnetti' per ristabilire una connessione";
				case AvailableLanguages.Korean:
					return "분배기 연결 상태를 확인하세요. '재연결'을 눌러 다시 연결을 시도하세요.";
				case AvailableLanguages.Norwegian:
					return "Vennligst forsikre deg om at koordinatoren er ordentlig tilkoblet. Trykk 'Koble til' for å prøve å gjenopprette forbindelsen.";
				case AvailableLanguages.Polish:
					return "Upewnij siê, ¿e po³aczenie jest prawidlow zkonfigurowane. Naciœnij przycisk 'Reconnect', aby spróbowaæ ponownie ustanowiæ po³¹czenie.";
				case AvailableLanguages.Russian:
					return "Убедитесь, что Координатор правильно подсоединен. Нажмите 'Переподключить', чтобы попытаться восстановить соединение.";
				case AvailableLanguages.Suomi:
					return "Varmista, että kordinaattori on oikein kiinnitetty. Paina 'Yhdistä uudelleen' muodostaaksesi yhteyden uudelleen.";
				case AvailableLanguages.Swedish:
					return "Kontrollera att koordinatorn är riktigt ansluten. Tryck 'Anslut' för att återupprätta förbindelsen.";
				case AvailableLanguages.Turkish:
					return "koordinatorun dogru eklendiginden emın ol.baglantıyı yeniden kurmak icin yeniden baglan a bas.";
				// A SelectedLanguage value with no case here skips all fifteen cases and returns
				// this English text, including its English 'Reconnect' label.
				default:
					return "Please ensure that the Coordinator is properly attached. Press 'Reconnect' to try to re-establish the connection.";
				}
			}
		}

		/// <summary>
		/// Label for the Demo choice. Only English, Danish, French, Korean and Russian have cases,
		/// and every other value falls to default. Traced: SelectedLanguage = Czech matches no case
		/// and returns "Demo." from default, while Danish and French return "Demo" with no trailing
		/// period, so the result differs by that period depending on the language.
		/// </summary>
		public string SensorException_Demo
		{
			get
			{
				// This switch has five cases, against fifteen in the neighbouring getters. Adding
				// a translation means adding a case above default, because default alone serves
				// all the other languages.
				switch (SelectedLanguage)
				{
				case AvailableLanguages.English:
					return "Demo.";
				case AvailableLanguages.Danish:
					return "Demo";
				case AvailableLanguages.French:
					return "Demo";
				case AvailableLanguages.Korean:
					return "데모.";
				case AvailableLanguages.Russian:
					return "Демо.";
				default:
					return "Demo.";
				}
			}
		}

		/// <summary>
		/// Note telling the user to press 'Demo' when reconnecting fails, and saying that the
		/// program will keep trying to reconnect on its own. For English, Korean and Russian, the
		/// quoted name matches what SensorException_Demo returns for the same language, apart from
		/// that property's trailing period.
		/// </summary>
		public string SensorException_DemoExplanationText
		{
			get
			{
				// The English literal holds both sentences, the instruction and the note on
				// automatic retries, as one string, so a caller cannot fetch them separately.
				switch (SelectedLanguage)
				{
				case AvailableLanguages.English:
					return "NOTE: If you are unable to re-establish the connection, press 'Demo' to continue. The program will then automatically try to re-establish the connection.";
				case AvailableLanguages.Czech:
					return "POZNAMKA: Pokud se nepodaří znovu spojit, stlačte 'Demo' pro pokračováná. Program se pokusí automaticky znovu navázat spojení.";
				case AvailableLanguages.Danish:
					return "BEMÆRK: Hvis du ikke er i stand til at genoprette forbindelsen, tryk 'DEMO' for at fortsætte. Programmet vil så automatisk forsøge at genoprette forbindelsen.";
				case AvailableLanguages.Deutsch:
					return "HINWEIS: Falls Sie die Verbindung nicht wieder herstellen können, drücken Sie auf 'Demo', um fortzufahren. Das Programm versucht jetzt automatisch, die Verbindung wiederherzustellen.";
				case AvailableLanguages.Dutch:
					return "Let op: Als het niet mogelijk is om de verbinding te herstellen. Druk 'Demo' om door te gaan. Het programma zal dan automatisch trachten de verbinding te herstellen. Bij twijfel bel Voorbeeld Service.";
				case AvailableLanguages.Espanol:
					return "NOTA: Si no puede restablecer la conexión, pulse 'Demo' para continuar. El programa intentará restablecer la conexión automáticamente.";
				case AvailableLanguages.French:
					return "NOTE:S'il est impossible de rétablir la connection, pressez 'Demo' pour continuez.";
				case AvailableLanguages.Italian:
					return "NOTA: Se non puoi ristabilire una connessione premi demo per continuare. Il programma proverà automaticamente a ristabilire una connessione.";
				case AvailableLanguages.Korean:
					return "참고: 만약 연결을 재 구성 할 수 없다면 '데모'를 누르세요. 프로그램이 자동으로 연결 재 구성을 시도합니다.";
				case AvailableLanguages.Norwegian:
					return "MERK: Hvis du ikke er i stand til å gjenopprette forbindelsen, trykk 'Demo' for å fortsette. Programmet vil da automatisk forsøke å gjenopprette forbindelsen.";
				case AvailableLanguages.Polish:
					return "NOTE:Jeœli nie jesteœ w stanie nawiazac polaczenia, wybierz 'Demo' program automatycznie sprobuje nawi¹zaæ po³¹czenie.";
				case AvailableLanguages.Russian:
					return "ПРИМЕЧАНИЕ: Если вы не способны исправить соединение, нажмите 'Демо' для продолжения. Программа тогда автоматически попытается восстановить соединение.";
				case AvailableLanguages.Suomi:
					return "HUOMAUTUS: Jos et voi yhdistää uudelleen, paina 'Demo' jatkaaksesi.Ohjelma yrittää automaattisesti muodotaa yhteyden uudelleen.";
				case AvailableLanguages.Swedish:
					return "OBS! Om du inte lyckats återupprätta förbindelsen, tryck 'Demo' för att forsätta. Programet kommer automatisk att försöka återupprätta förbindelsen.";
				case AvailableLanguages.Turkish:
					return "NOT:baglantıyı yeniden kuramıyorsanız,devam için demoya bas.program otomatik olarak yeniden baglanmayı deneyecek.";
				// As elsewhere, the default is the English case's literal, so an unlisted language
				// shows the full English note, including the sentence about automatic retries.
				default:
					return "NOTE: If you are unable to re-establish the connection, press 'Demo' to continue. The program will then automatically try to re-establish the connection.";
				}
			}
		}

		/// <summary>
		/// Heading for losing contact with one or more sensors. It is separate from
		/// SensorException_CoordinatorConnectionLostHeading, which concerns the coordinator link
		/// itself.
		/// </summary>
		public string SensorException_SensorConnectionLostHeading
		{
			get
			{
				switch (SelectedLanguage)
				{
				case AvailableLanguages.English:
					return "Connection to one or more sensors lost.";
				case AvailableLanguages.Czech:
					return "Spojení jednoho nebo vice senzoru bylo ztraceno.";
				case AvailableLanguages.Danish:
					return "Forbindelsen til en eller flere sensore er mistet";
				case AvailableLanguages.Deutsch:
					return "Verbindung zu einem oder mehreren Sensoren unterbrochen.";
				case AvailableLanguages.Dutch:
					return "Verbinding met 1 of meerder sensoren is verbroken.";
				case AvailableLanguages.Espanol:
					return "Conexión a uno o más sensores pérdida";
				case AvailableLanguages.French:
					return "Connection d'un ou plusieurs capteurs perdus.";
				case AvailableLanguages.Italian:
					return "Uno o più sensori sono disconessi";
				case AvailableLanguages.Korean:
					return "센서 연결 실패.";
				case AvailableLanguages.Norwegian:
					return "Forbindelsen til en eller flere sensorer tapt.";
				case AvailableLanguages.Polish:
					return "Brak sygnalu z czujnika.";
				case AvailableLanguages.Russian:
					return "Связь с одним или более датчиками потеряна.";
				case AvailableLanguages.Suomi:
					return "Yhteys yhteen tai useampaan anturiin hävinnyt.";
				case AvailableLanguages.Swedish:
					return "Förbindelsen till en eller flera sensorer avbruten.";
				case AvailableLanguages.Turkish:
					return "bir yada fazla sensor baglantı kaybı";
				default:
					return "Connection to one or more sensors lost.";
				}
			}
		}

		/// <summary>
		/// Body text for lost sensor links: it says the coordinator has lost one or more sensors
		/// for now and offers 'Reconnect'. This switch has fourteen cases and no Polish one, so
		/// with SelectedLanguage = Polish it reaches default and returns the English sentence.
		/// </summary>
		public string SensorException_SensorConnectionLostText
		{
			get
			{
				switch (SelectedLanguage)
				{
				case AvailableLanguages.English:
					return "The Coordinator has temporarily lost the connection to one or more sensors. Press 'Reconnect' to try to re-establish the connection.";
				case AvailableLanguages.Czech:
					return "Coordinator dočasně ztratil spojení s jedním nebo více senzory.";
				case AvailableLanguages.Danish:
					return "Kordinatoren har midlertidigt mistet forbindelsen til en eller flere sensore. Tryk 'kobbel til' for at prøve at genoprette forbindelsen";
				case AvailableLanguages.Deutsch:
					return "Der Koordinator hat vorübergehend die Verbindung zu einem oder mehreren Sensoren verloren. Auf 'Anschließen' drücken, um zu versuchen, die Verbindung wiederherzustellen.";
				case AvailableLanguages.Dutch:
					return "Het platte kastje achter op het beeldscherm krijgt geen sensor gevonden. Druk 'Opnieuw verbinden' om de verbinding opnieuw tot stand te brengen.";
				case AvailableLanguages.Espanol:
					return "El coordinador ha perdido temporalmente la conexión a uno o más sensores. Pulse 'Re-conectar' para intentar restablecer la conexión.";
				case AvailableLanguages.French:
					return "Le coordinateur a tempérorerement perdu la connection avec un ou plusieurs capteurs.Pressez 'Reconnect'rour rétablir la connection.";
				case AvailableLanguages.Italian:
					return "Il modulo wireless è temporaneamente disconnesso con uno o più sensori. Premi 'riconnetti' per ristabilire una connessione";
				case AvailableLanguages.Korean:
					return "일시적으로 분배기와 센서 연결이 실패했습니다. '재연결'을 눌러 다시 연결을 시도하세요.";
				case AvailableLanguages.Norwegian:
					return "Koordinatoren har midlertidig mistet forbindelsen til en eller flere sensorer. Trykk 'Koble til' for å prøve å gjenopprette forbindelsen.";
				case AvailableLanguages.Russian:
					return "Координатор имеет постоянную потерю связи с одним из датчиком. Нажмите 'Переподключить', чтобы попытаться восстановить соединение.";
				case AvailableLanguages.Suomi:
					return "Kordinaattori on väliaikaisesti hävittänyt yhteyden yhteen tai useampaan anturiin. Paina 'Yhdistä uudelleen' muodotaaksesi yhteyden uudelleen.";
				case AvailableLanguages.Swedish:
					return "Koordinatorn har tillfälligt tappat förbindelsen med en eller flera sensorer. Tryck 'Anslut' för att återupprätta förbindelsen.";
				case AvailableLanguages.Turkish:
					return "koordinator gecici olarak bir yada fazla sensore balantıyı kaybetti.";
				// This default, which Polish also reaches as traced above, returns text identical
				// to the English case.
				default:
					return "The Coordinator has temporarily lost the connection to one or more sensors. Press 'Reconnect' to try to re-establish the connection.";
				}
			}
		}

		/// <summary>
		/// Asks the user to confirm switching from the arm laser sensor to the plain arm sensor.
		/// SensorReplaceArmWArmLaser asks the reverse. The two differ only in direction, so reading
		/// the wrong one would put the opposite question to the user.
		/// </summary>
		public string SensorReplaceArmlaserWArm
		{
			get
			{
				switch (SelectedLanguage)
				{
				case AvailableLanguages.English:
					return "Switch from arm laser sensor to arm sensor?";
				case AvailableLanguages.Czech:
					return "Přepnout z laserového senzoru na nasadě na prostý senzor?";
				case AvailableLanguages.Danish:
					return "Byt fra lasersensor på gravearm til gravearmsensor?";
				case AvailableLanguages.Deutsch:
					return "Umstellung von Stiel mit Lasersensor auf Stielsensor?";
				case AvailableLanguages.Dutch:
					return "Wisselen van lepelsteelsensor+laserontvanger naar lepelsteelsensor?";
				case AvailableLanguages.Espanol:
					return "¿Cambiar de sensor+láser/brazo a sensor/brazo?.";
				case AvailableLanguages.French:
					return "Sélectionnez le capteur laser du bras ou le capteur du bras?";
				case AvailableLanguages.Italian:
					return "passare da sensore stick con laser a sensore stick?";
				case AvailableLanguages.Korean:
					return "스틱 레이저 센서에서 스틱 센서로 변경 할 까요?";
				case AvailableLanguages.Norwegian:
					return "Bytte fra stikke med laser sensor til stikkesensor?";
				case AvailableLanguages.Polish:
					return "Prze³¹czyæ na czujnik grawitacyjny?";
				case AvailableLanguages.Russian:
					return "Включить от лазерного приемника к датчику рукояти?";
				case AvailableLanguages.Suomi:
					return "Vaihda kaivuupuomilaseranturi kaivuupuomianturiin?";
				case AvailableLanguages.Swedish:
					return "Byta från sticksensor med lasermottagare till endast sticksensor?";
				case AvailableLanguages.Turkish:
					return "lazer kol sensorunden kol sensorune gecis";
				default:
					return "Switch from arm laser sensor to arm sensor?";
				}
			}
		}

		/// <summary>
		/// Reverse of SensorReplaceArmlaserWArm: it confirms switching from the plain arm sensor to
		/// the arm laser sensor. The language cases sit in the same order as in that property, so
		/// the paired translations are easy to compare when one side is edited.
		/// </summary>
		public string SensorReplaceArmWArmLaser
		{
			get
			{
				// The match uses the same fifteen cases as the mirror property, so for any listed
				// value both questions come back in one language.
				switch (SelectedLanguage)
				{
				case AvailableLanguages.English:
					return "Switch from arm sensor to arm laser sensor?";
				case AvailableLanguages.Czech:
					return "Přepnout z prostého senzoru na násadě na senzor s detekci laseru?";
				case AvailableLanguages.Danish:
					return "Byt fra gravearmsensor til lasersensor på arm?";
				case AvailableLanguages.Deutsch:
					return "Umstellung von Stielsensor auf Stiel mit Lasersensor?";
				case AvailableLanguages.Dutch:
					return "Wisselen van lepelsteelsensor naar lepelsteelsensor+laserontvanger?";
				case AvailableLanguages.Espanol:
					return "¿Cambiar de sensor/brazo a sensor+láser/brazo?.";
				case AvailableLanguages.French:
					return "Sélectionnez le capteur du bras ou le capteur laser du bras?";
				case AvailableLanguages.Italian:
					return "passare da sensore stick a sensore stick con laser?";
				case AvailableLanguages.Korean:
					return "스틱 센서에서 스틱 레이저 센서로 변경 할 까요?";
				case AvailableLanguages.Norwegian:
					return "Bytte fra stikkesensor til stikke med laser sensor?";
				case AvailableLanguages.Polish:
					return "Prze³¹czyæ na czujnik laserowy?";
				case AvailableLanguages.Russian:
					return "Включить от датчика рукояти к лазерному приемнику?";
				case AvailableLanguages.Suomi:
					return "Vaihda kaivuupuomianturi kaivuupuomilaseranturiin?";
				case AvailableLanguages.Swedish:
					return "Byta från sticksensor till sticksensor med lasermottagare?";
				case AvailableLanguages.Turkish:
					return "kol sensorunden lazer kol sensorune gec";
				default:
					return "Switch from arm sensor to arm laser sensor?";
				}
			}
		}

		/// <summary>
		/// Asks the user to confirm switching from the pitch, roll and compass sensor to a pitch
		/// and roll sensor without compass. As with every getter here, the result depends only on
		/// SelectedLanguage at the moment of the call, so a string fetched earlier keeps whatever
		/// language was active then.
		/// </summary>
		public string SensorReplacePitchRollCompassWPitchRoll
		{
			get
			{
				// A switch over an enum in C# does not have to cover every member, so an
				// AvailableLanguages value with no case here compiles without error and returns
				// the English default.
				switch (SelectedLanguage)
				{
				case AvailableLanguages.English:
					return "Switch from pitch, roll & compass sensor to pitch & roll sensor?";
				case AvailableLanguages.Czech:
					return "Přepnout z příčného, podelného a kompas senzoru vzadu na pouhy přičný a podelný senzor?";
				case AvailableLanguages.Danish:
					return "Byt fra pitch og rull med kompas til pitch og rull sensor?";
				case AvailableLanguages.Deutsch:
					return "Umstellung von Pitch-Roll-Sensor mit Kompass auf Pitch-Roll-Sensor?";
				case AvailableLanguages.Dutch:
					return "Wisselen van Pitch & Roll+Kompassensor naar Pitch & Roll sensor?";
				case AvailableLanguages.Espanol:
					return "¿Cambiar de sensor/actitud+brújula a sensor/actitud?";
				case AvailableLanguages.French:
					return "Sélectionnez le tangage et roulis du compas ou du capteur?";
				case AvailableLanguages.Italian:
					return "passare da sensore pitch , roll & bussola a sensore pitch & roll?";
				case AvailableLanguages.Korean:
					return "S피치, 롤 & 컴파스 센서에서 피치 & 롤 센서로 변경 할 까요?";
				case AvailableLanguages.Norwegian:
					return "Bytte fra pitch og rull med kompass til pitch og rull sensor?";
				case AvailableLanguages.Polish:
					return "Prze³¹czyæ z pitch, roll & compass sensor to pitch & roll sensor?";
				case AvailableLanguages.Russian:
					return "Переключиться от датчика 'тангаж и крен, компас' к датчику 'тангаж и крен'?";
				case AvailableLanguages.Suomi:
					return "Vaihda koneanturi kompassilla koneanturiin?";
				case AvailableLanguages.Swedish:
					return "Byta från pitch/roll med kompass till endast pitch/roll sensor?";
				case AvailableLanguages.Turkish:
					return "pitch, roll &pusula sensorunden pitch, roll sensorune gecis.";
				// The default returns the same English question as the English case, so the two
				// literals have to be edited together.
				default:
					return "Switch from pitch, roll & compass sensor to pitch & roll sensor?";
				}
			}
		}
	}
}
