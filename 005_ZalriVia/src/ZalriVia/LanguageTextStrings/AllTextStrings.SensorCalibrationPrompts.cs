/*
 * Supplies the user-facing text for sensor setup and calibration screens, as read-only string
 * properties on one part of the AllTextStrings class, in the language held by the
 * enumAvailableLanguages value. Every property follows the same pattern. Its getter switches on
 * enumAvailableLanguages, returns the literal for the matching case, and falls back to English
 * through the default branch. Nothing is cached or written here, so each read reflects the
 * language value at that moment. The properties share no state other than that one selector, and
 * they need no call order beyond that value having been set.
 */
#region Using directives

using System;
using System.Resources;

#endregion

namespace ZalriVia.LanguageTextStrings
{
	/// <summary>
	/// Language strings having to do with sensor setup and calibration.
	/// </summary>
	internal partial class AllTextStrings
	{
		/// <summary>
		/// Short label for the calibrate action. Only twelve languages have a case here. Polish and
		/// Korean, which most other properties in this file list, reach the default branch and get
		/// the English word "Calibrate".
		/// </summary>
		internal string Sensor_Calibrate
		{
			get
			{
				// The switch runs on every get, so a change of the selected language shows up on
				// the next read with nothing to refresh in this class. Case order carries no
				// meaning. C# case labels must be distinct constants and only the matching one
				// runs, so a language may sit anywhere in the list but may appear only once; a
				// second label for the same language does not compile.
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						// Each case returns a fixed literal passed through Convert.ToString. For a
						// string argument that call hands back the same text, so the result is
						// exactly the characters written here, spaces and punctuation included.
						return Convert.ToString("Kalibrace");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Calibrar");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Kalibrer");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Kalibrera");
					case AvailableLanguages.Danish:
						return Convert.ToString("Kalibrer");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Kalibrieren");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Kalibreer");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Kalibroi");
					case AvailableLanguages.French:
						return Convert.ToString("Calibration");
					case AvailableLanguages.Italian:
						return Convert.ToString("Calibrare");
					case AvailableLanguages.Russian:
						return Convert.ToString("Калибровать");
					case AvailableLanguages.Turkish:
						return Convert.ToString("Kalibre et");
					// Reached for English and for any language value that has no case above,
					// including any member later added to the enumeration. An unmatched language
					// therefore gets English text rather than an empty or missing string.
					default:
						return Convert.ToString("Calibrate");
				}
			}
		}

		/// <summary>
		/// Placeholder shown where a sensor has no value to display. Every case returns the same
		/// text, so a caller that compares the result with a fixed string gets the same answer
		/// whichever language is selected.
		/// </summary>
		internal string Sensor_NoValueToDisplay
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("-");
					case AvailableLanguages.Espanol:
						return Convert.ToString("-");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("-");
					case AvailableLanguages.Swedish:
						return Convert.ToString("-");
					case AvailableLanguages.Danish:
						return Convert.ToString("-");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("-");
					case AvailableLanguages.Dutch:
						return Convert.ToString("-");
					case AvailableLanguages.Suomi:
						return Convert.ToString("-");
					case AvailableLanguages.French:
						return Convert.ToString("-");
					case AvailableLanguages.Italian:
						return Convert.ToString("-");
					case AvailableLanguages.Russian:
						return Convert.ToString("-");
					case AvailableLanguages.Turkish:
						return Convert.ToString("-");
					// Polish returns the same text as the others.
					case AvailableLanguages.Polish:
						return Convert.ToString("-");
					case AvailableLanguages.Korean:
						return Convert.ToString("-");
					// An unlisted language must also yield the dash. Otherwise the equality
					// described in the summary above would depend on which language is selected.
					default:
						return Convert.ToString("-");
				}
			}
		}

		/// <summary>
		/// Prompt for entering an angle offset. Literals keep their own trailing punctuation:
		/// Espanol ends with a colon, and the English default and most others do not. A screen that
		/// places an input field or separator after this text shows whichever form the selected
		/// language returns.
		/// </summary>
		internal string Sensor_TypeSensorOffset
		{
			get
			{
				// Unlike the first property in this file, this switch lists Polish and Korean.
				// Those two languages get translated text here instead of the English default.
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Vloz uhel doměrku");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Introducir desfase angular:");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Offset i vinkel");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Offset i vinkel");
					case AvailableLanguages.Danish:
						return Convert.ToString("Offset i vinkel");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Offset im Winkel");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Voer hoek-offset in");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Aseta kulman tarkkuus");
					case AvailableLanguages.French:
						return Convert.ToString("Entrer un décalage d'angle");
					case AvailableLanguages.Italian:
						return Convert.ToString("Introduci l'angolo di offset");
					case AvailableLanguages.Russian:
						return Convert.ToString("Ввести смещение угла");
					case AvailableLanguages.Turkish:
						return Convert.ToString("Aci ofset'ini girin");
					case AvailableLanguages.Polish:
						return Convert.ToString("WprowadŸ k¹t odchylenia");
					case AvailableLanguages.Korean:
						return Convert.ToString("각도 옵셋 입력");
					default:
						return Convert.ToString("Enter angle offset");
				}
			}
		}

		/// <summary>
		/// Instruction for choosing which way a sensor is mounted. All fourteen listed languages
		/// have a case, so only a language outside that list falls through to English.
		/// </summary>
		internal string Sensor_SelectSensorDirectionText
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Výber jakým směrem je senzor upevněn");
					case AvailableLanguages.Espanol:
						// The Espanol literal ends with a period and the English default does not.
						// Any layout or comparison built on the exact text sees that difference
						// when the language changes.
						return Convert.ToString("Seleccionar la dirección en que está montado el sensor.");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Velg hvilken retning sensoren er montert");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Välj hur sensorerna är monterade");
					case AvailableLanguages.Danish:
						return Convert.ToString("Vælg hvilket retning sensor er monteret");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Wählen, in welcher Richtung der Sensor montiert ist");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Selecteer in welke richting de sensor is gemonteerd");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Valitse mihin suuntaan anturi on asennettu");
					case AvailableLanguages.French:
						return Convert.ToString("Séclectionnez la direction dans laquelle le capteur est monté");
					case AvailableLanguages.Italian:
						return Convert.ToString("Selezioanre l'orientamento del sensore");
					case AvailableLanguages.Russian:
						return Convert.ToString("Выбрать, в каком направлении датчик закреплен");
					case AvailableLanguages.Turkish:
						return Convert.ToString("Sensörün hangi yönde monte edildigini secin");
					case AvailableLanguages.Polish:
						return Convert.ToString("Wybierz kierunek orientacji zamontowanego czujnika");
					case AvailableLanguages.Korean:
						return Convert.ToString("장착된 센서의 방향 선택");
					default:
						return Convert.ToString("Select in which direction the sensor is mounted");
				}
			}
		}

		/// <summary>
		/// Heading over the choice of sensor type. Czech, Espanol, Norwegian, Deutsch, Italian,
		/// Turkish, Polish, Korean and the English default end with a colon. Swedish, Danish,
		/// Dutch, Suomi, French and Russian do not, so a caller that appends its own colon would
		/// double it for the first group.
		/// </summary>
		internal string Sensor_TellToEnterSensorTypeText
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Vyber typ senzoru:");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Seleccionar tipo de sensor:");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Velg type sensor:");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Välj sensortyp");
					case AvailableLanguages.Danish:
						return Convert.ToString("Vælge sensor type");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Sensorentyp auswählen:");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Selecteer type sensor");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Valitse anturin tyyppi");
					case AvailableLanguages.French:
						return Convert.ToString("Selectionnez le type de capteur");
					case AvailableLanguages.Italian:
						return Convert.ToString("Selezionare il tipo di sensore:");
					case AvailableLanguages.Russian:
						return Convert.ToString("Выбрать тип датчика");
					case AvailableLanguages.Turkish:
						return Convert.ToString("Sensör tipini secin:");
					case AvailableLanguages.Polish:
						return Convert.ToString("Wybierz rodzaj czujnika:");
					case AvailableLanguages.Korean:
						return Convert.ToString("센서 타입 선택:");
					default:
						return Convert.ToString("Select type of sensor:");
				}
			}
		}

		/// <summary>
		/// Hint that tells the user to press a button whose name appears in quotes inside each
		/// literal, such as 'Nuevo' for Espanol or 'Neu' for Deutsch. If the label of that button
		/// changes for a language, the quoted word in the matching literal here needs the same
		/// change for the hint to point at the right control.
		/// </summary>
		internal string Sensor_NoSensorsText
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Stlac 'Novy' pro přidání senzoru");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Pulse 'Nuevo' para añadir un sensor");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Trykk 'Ny' for å installere en ny sensor");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Tryck 'Ny' för att installera ny sensor");
					case AvailableLanguages.Danish:
						// The Danish literal quotes the button as 'NY' in capitals, while
						// Norwegian and Swedish use 'Ny'. Each case carries its own spelling of
						// the quoted name.
						return Convert.ToString("Tryk 'NY' for at installere en ny sensor");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("'Neu' drücken, um neuen Sensor zu installieren");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Druk op 'Nieuw' om een sensor toe te voegen");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Paina 'Uusi' lisätäksesi uuden anturin");
					case AvailableLanguages.French:
						return Convert.ToString("Pressez 'Nouveau' pour ajouter un capteur");
					case AvailableLanguages.Italian:
						return Convert.ToString("Premi 'Nuovo' per aggiungere un sensore");
					case AvailableLanguages.Russian:
						return Convert.ToString("Нажмите 'Новый', чтобы добавить датчик");
					case AvailableLanguages.Turkish:
						return Convert.ToString("Sensör eklemek icin 'Yeni' tusuna basin");
					case AvailableLanguages.Polish:
						return Convert.ToString("Wciœnij 'Nowy' aby dodaæ czujnik");
					case AvailableLanguages.Korean:
						return Convert.ToString("센서 추가는 '신규'를 누르세요");
					default:
						return Convert.ToString("Press 'New' to add a sensor");
				}
			}
		}

		/// <summary>
		/// Two-sentence question saying that the sensor cannot measure correctly until calibrated,
		/// then asking whether to calibrate now. The wording expects the caller to pair it with a
		/// yes/no choice. This property lists Norwegian first and Czech last; as with every switch
		/// here, that order changes nothing about which text is returned.
		/// </summary>
		internal string Sensor_CalibrateYesNoText
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Sensoren kan ikke måle riktig før den har blitt kalibrert. Kalibrere sensoren nå?");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Sensorn kan inte mäta rätt förrän den kalibrerats. Kalibrera nu?");
					case AvailableLanguages.Danish:
						return Convert.ToString("Sensor kan ikke måle rigtigt før den er blevet kalibreret. Kalibrer sensor nu?");
					case AvailableLanguages.Deutsch:
						// The Deutsch literal begins with a space. Convert.ToString returns it
						// unchanged, so that space is part of the text the caller receives.
						return Convert.ToString(" Der Sensor kann erst richtig messen, wenn er kalibriert ist. Jetzt kalibrieren?");
					case AvailableLanguages.Dutch:
						return Convert.ToString("De sensor kan niet correct meten als deze niet is gekalibreerd is. Wilt u de sensor nu kalibreren?");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Anturi ei voi mitata oikein, ennen kuin se on kalibroitu.Haluatko kalibroida anturin nyt?");
					case AvailableLanguages.Espanol:
						return Convert.ToString("El sensor no puede medir correctamente hasta que no se calibre. ¿Desea calibrarlo ahora?.");
					case AvailableLanguages.French:
						return Convert.ToString("Le capteur ne peut mesuré correctement avnt d'etre étaloné.Voulez vous calibré le capteur?");
					case AvailableLanguages.Italian:
						return Convert.ToString("Il sensore non misura correttamente, ancora non è stato calibrato. VUoi farlo ora?");
					case AvailableLanguages.Russian:
						return Convert.ToString("Датчик не может измерять верно до тех пор, пока не откалиброван. Хотите откалибровать новый датчик сейчас?");
					case AvailableLanguages.Turkish:
						return Convert.ToString("sensor kalibre edilene kadar dogru ölçemez.Simdi kalibre edecekmisiniz?");
					case AvailableLanguages.Polish:
						return Convert.ToString("Czujnik nie bêdziê dzia³a³ poprawnie bez kalibracji.Czy chcesz go skalibrowaæ?");
					case AvailableLanguages.Korean:
						return Convert.ToString("켈리브레이션 전에는 정확한 측정이 불가능 합니다. 지금 센서 켈리브레이션을 실행 할 까요?");
					case AvailableLanguages.Czech:
						return Convert.ToString("Senzor neměří korektně před zkalibrovaním. Chcete ho nyni kalibrovat?");
					default:
						return Convert.ToString("The sensor cannot measure correctly until it has been calibrated. Do you want to calibrate the sensor now?");
				}
			}
		}

		/// <summary>
		/// Label for the option of keeping an existing calibration value. Its wording matches the
		/// "keep the old value" choice offered by the text of the next property, so the two are
		/// meant to appear together when a sensor already has a calibration.
		/// </summary>
		internal string Sensor_UseOldValue
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Použit staré hodnoty");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Bruk gammel verdi");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Använd tidigare värde");
					case AvailableLanguages.Danish:
						return Convert.ToString("Brug gamle værdier");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Alten Wert verwenden");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Gebruik oude waarde");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Käytä vanhaa arvoa");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Usar valor antiguo");
					case AvailableLanguages.French:
						return Convert.ToString("Utilise l'ancienne valeur");
					case AvailableLanguages.Italian:
						return Convert.ToString("Usa i vecchi valori");
					case AvailableLanguages.Russian:
						return Convert.ToString("Использовать старое значение");
					case AvailableLanguages.Turkish:
						return Convert.ToString("Eski degeri kullan");
					case AvailableLanguages.Polish:
						return Convert.ToString("U¿yj wczeœniejszych parametrów");
					case AvailableLanguages.Korean:
						return Convert.ToString("이전 값 사용");
					default:
						return Convert.ToString("Use old value");
				}
			}
		}

		/// <summary>
		/// Explanation shown when a sensor already has a calibration value. It offers two choices:
		/// keep the old value or recalibrate. Several literals are long sentences, so the caller's
		/// display area has to fit the longest language in use, not just the English default.
		/// </summary>
		internal string Sensor_CalibrationValueExistsText
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return Convert.ToString("En kalibreringsverdi for denne sensoren eksisterer allerede. Du kan derfor velge å bruke den gamle verdien eller å kalibrere sensoren på nytt.");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Denna sensorn har redan ett kalibreringsvärde. Du kan använda befintligt värde eller kalibrera sensorn på nytt.");
					case AvailableLanguages.Danish:
						// The Danish literal ends with a trailing space, as does the Turkish one
						// below. The space is returned as part of the text.
						return Convert.ToString("En kalibreringsværdi for denne sensor eksistere allerede. Du kan derfor vælge at bruge den gamle værdi eller at kalibrere sensoren igen. ");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Für diesen Sensor gibt es bereits einen Kalibrierwert. Sie können den alten Wert benutzen oder den Sensor neu kalibrieren.");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Een kalibratiewaarde voor deze sensor bestaat al. U kunt de oude waarde handhaven of de sensor her-kalibreren.");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Kalibrointiarvo on jo olemassa tälle anturille. Voit käyttää vanhaa arvoa, tai kalibroida anturin uudelleen.");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Ya existe una calibración. ¿Desea recuperar su valor o calibrar de nuevo?.");
					case AvailableLanguages.French:
						return Convert.ToString("Une valeur de calibration existe déjà pour ce capteur.Vous pouvez donc choisir de conserver l'ancienne valeur ou de recalibrer le capteur?");
					case AvailableLanguages.Italian:
						return Convert.ToString("I valori di calibrazione esistono. Devi scegliere i vecchi valori o ricalibrare il sensore");
					case AvailableLanguages.Russian:
						return Convert.ToString("Значение калибровки для этого датчика уже существует. Вы можете выбрать: сохранить старое значение или откалибровать датчик.");
					case AvailableLanguages.Turkish:
						return Convert.ToString("Bu sensörün kalibrasyon degeri mevcut. Eski degeri secebilir veya yeniden kalibre edebilirsiniz? ");
					case AvailableLanguages.Polish:
						return Convert.ToString("Ten czujnik ju¿ jest skalibrowany.Mo¿esz zachowaæ wczeœniejsze parametry lub skalibrowaæ go ponownie");
					case AvailableLanguages.Korean:
						return Convert.ToString("센서의 켈리브레이션 값이 존재합니다. 이전 값을 유지 또는 재 켈리브레이션 할 수 있습니다.");
					case AvailableLanguages.Czech:
						return Convert.ToString("Kalibrace tohoto senzoru již existuje. Mužete vybrat staré hodnoty nebo znovu kalibrovat senzor.");
					default:
						return Convert.ToString("A calibration value for this sensor already exists. You may therefore choose to keep the old value or recalibrate the sensor.");
				}
			}
		}

		/// <summary>
		/// Warning that reused calibration values hold only when the new sensor is mounted exactly
		/// as the old one, in the same receptacle. The length varies widely between languages, from
		/// a single short Czech sentence to multi-clause Espanol, French and Italian texts. This
		/// matters for any fixed-size control that displays it.
		/// </summary>
		internal string Sensor_WarningTextUsingOldCalibrationValue
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Stará kalibrace nebude pracovat správně, proto doporucujeme překalibrovat.");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Den gamle kalibreringsverdien vil føre til feil med mindre den nye sensoren er montert på akkurat samme måte som den gamle sensoren, dvs i samme festebrakett.");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Det befintliga kalibreringsvärdet gäller bara om sensorn monteras på exakt samma sätt som tidigare, dvs i samma fäste.");
					case AvailableLanguages.Danish:
						return Convert.ToString("Den gamle kalibreringsværdi vil føre til fejl med mindre at den nye sensor er monteret på præsis samme måde som den gamle sensor, dvs i samme sensorholder.");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Der alte Kalibrierwert führt zu Messfehlern, es sei denn, der neue Sensor ist exakt wie der alte eingebaut,d.h. in der gleichen Halterung.");
					case AvailableLanguages.Dutch:
						return Convert.ToString("De oude waarden zullen incorrect zijn tenzij de nieuwe sensor, of de vervanging op precies dezelfde wijze als de oude sensor gemonteerd is.");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Vanha kalibrointiarvo ei ole oikein, jos anturi ei ole asennettu täysin kuten vanha anturi");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Los valores de la calibración existentes no serán válidos a no ser que el nuevo sensor se haya montado en la misma ubicación y orientación que el anterior, p.ej. en el mismo soporte.");
					case AvailableLanguages.French:
						return Convert.ToString("Les anciennes valeurs d'étalonnage seront incorrects à moins que le nouveau capteur a été monté exactement de la même manière que l'ancien capteur, c'est à dire dans le réceptacle de l'ancien capteur.");
					case AvailableLanguages.Italian:
						return Convert.ToString("I valori di calibrazione vecchi non sono corretti a meno che il nuovo sensore sia stato montato esattamente nella stessa posizione del vecchio sensore, vale a dire sullo stesso supporto del vecchio sensore.");
					case AvailableLanguages.Russian:
						return Convert.ToString("Старые значения калибровки будут неверными, пока новый датчик не будет закреплен точно в том же месте, где располагался старый датчик.");
					case AvailableLanguages.Turkish:
						return Convert.ToString("yeni sensor eski sonsurun yerine tam olarak monte edilmedigi takdirde eski kalibrasyon degerleri yanlıs olacaktır,eski sensorun kutusunda,");
					case AvailableLanguages.Polish:
						return Convert.ToString("Wczeœniejsze ustawienia bêd¹ nieporawne chyba ¿e nowy czujnik zamontujesz nowy czujnik dok³adnie w tym samym miejscu co by³ stary.");
					case AvailableLanguages.Korean:
						return Convert.ToString("신규 센서가 이전 센서와 완벽히 동일하게 장착되지 않으면 이전 켈리브레이션 값이 올바르지 않습니다. 이전 브라켓을 이용.");
					default:
						return Convert.ToString("The old calibration values will be incorrect unless the new sensor has been mounted exactly in the same way as the old sensor, i.e. in the receptacle of the old sensor.");
				}
			}
		}

		/// <summary>
		/// Instruction for the boom calibration step: the boom must be set horizontal. This
		/// property and the arm, control arm, artic boom and tilt bucket properties below each name
		/// one machine part and the position that part must be placed in. Each of them covers all
		/// fourteen listed languages plus the English default.
		/// </summary>
		internal string Sensor_TellToCalibrateBoomText
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Nastav rameno do vodorovné polohy");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Legg bommen i vater");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Placera bomen i våg");
					case AvailableLanguages.Danish:
						return Convert.ToString("sæt bommen i vater");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Ausleger waagerecht stellen");
					case AvailableLanguages.Dutch:
						// The Dutch literal adds a bracketed note, "(pen-pen)", that the English
						// default does not have. The arm, control arm and artic boom texts carry
						// the same note, so these literals are longer than the other languages.
						return Convert.ToString("Zet giek horiz. waterpas (pen-pen)");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Aseta pääpuomi vaakasuoraan");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Poner horizontal la pluma.");
					case AvailableLanguages.French:
						return Convert.ToString("Validez la fléche horizontale");
					case AvailableLanguages.Italian:
						return Convert.ToString("Setta il boom orizzontale");
					case AvailableLanguages.Russian:
						return Convert.ToString("Задать горизонт стрелы");
					case AvailableLanguages.Turkish:
						return Convert.ToString("yatay bomu ayarlayın");
					case AvailableLanguages.Polish:
						return Convert.ToString("Ustaw wysiêgnik poziomo");
					case AvailableLanguages.Korean:
						return Convert.ToString("붐을 수평으로 유지");
					default:
						return Convert.ToString("Set the boom horizontal");
				}
			}
		}

		/// <summary>
		/// Instruction for the arm step. It is the only one of the part-position instructions in
		/// this file whose English default asks for a vertical position; the boom, control arm,
		/// artic boom and tilt bucket texts all ask for horizontal.
		/// </summary>
		internal string Sensor_TellToCalibrateArmText
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Nastav nasadu do svislé polohy");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Sett stikka i lodd");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Placera stickan i lod");
					case AvailableLanguages.Danish:
						return Convert.ToString("Sæt gravearmen i lod");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Stiel senkrecht stellen");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Zet arm vertic. waterpas (pen-pen)");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Aseta kaivuupuomi pystysuoraan");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Poner vertical el brazo.");
					case AvailableLanguages.French:
						return Convert.ToString("Validez le bras vertical");
					case AvailableLanguages.Italian:
						return Convert.ToString("Setta lo stick verticale");
					case AvailableLanguages.Russian:
						return Convert.ToString("Задать вертикаль рукояти");
					case AvailableLanguages.Turkish:
						return Convert.ToString("dikey kolu ayarla");
					case AvailableLanguages.Polish:
						return Convert.ToString("Ustaw ramiê pionowo");
					case AvailableLanguages.Korean:
						return Convert.ToString("스틱을 연직으로 유지");
					default:
						return Convert.ToString("Set the arm vertical");
				}
			}
		}

		/// <summary>
		/// Instruction whose English default asks for the control arm, not a bucket, to be set
		/// horizontal. The returned text, not the property name, decides what the user is told. A
		/// separate property below covers the tilt bucket.
		/// </summary>
		internal string Sensor_TellToCalibrateBucketText
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Nastav kost do vodorovné polohy");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Sett kontrollarmen i vater.");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Placera kontrollänken i våg");
					case AvailableLanguages.Danish:
						return Convert.ToString("Sæt gravearmsled i vater.");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Kontrollarm waagerecht stellen.");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Zet lummelstuk horiz. waterpas (pen-pen)");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Aseta välilevy vaakasuoraan");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Poner horizontal el control/brazo.");
					case AvailableLanguages.French:
						return Convert.ToString("Validez le bras de controle horizontal");
					case AvailableLanguages.Italian:
						return Convert.ToString("Setta il leveraggio orizzontale");
					case AvailableLanguages.Russian:
						return Convert.ToString("Задать горизонт телескоп. рукояти");
					case AvailableLanguages.Turkish:
						return Convert.ToString("yatay kontrol kolu ayarı");
					case AvailableLanguages.Polish:
						return Convert.ToString("Ustaw control arm poziomo");
					case AvailableLanguages.Korean:
						return Convert.ToString("관절식 스틱을 수평으로 유지");
					default:
						return Convert.ToString("Set the control arm horizontal");
				}
			}
		}

		/// <summary>
		/// Instruction for the artic boom step. The English default ends with a period, while some
		/// translations do not. The exact characters returned differ per language beyond the words
		/// themselves.
		/// </summary>
		internal string Sensor_TellToCalibrateArticBoomText
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Nastav pomocné rameno do vodorovné polohy");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Legg den delte bommen i vater.");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Placera den delade bomen i våg");
					case AvailableLanguages.Danish:
						return Convert.ToString("sæt den delte bom i vater.");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Verstellausleger waagerecht stellen.");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Zet knikgiek horiz. waterpas (pen-pen)");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Aseta taipuva pääpuomi vaakasuoraan");
					case AvailableLanguages.Espanol:
						// The Espanol literal begins with a space, and so does the Turkish one
						// below. The Italian literal contains a double space. All of these are
						// returned as written.
						return Convert.ToString(" Poner horizontal la pluma articulada.");
					case AvailableLanguages.French:
						return Convert.ToString("Validez la fléche articulée horizontale");
					case AvailableLanguages.Italian:
						return Convert.ToString("Setta  l' artic boom orizzontale");
					case AvailableLanguages.Russian:
						return Convert.ToString("Задать горизонт сочлененной стрелы.");
					case AvailableLanguages.Turkish:
						return Convert.ToString(" yatay ilave bomu ayarlayın");
					case AvailableLanguages.Polish:
						return Convert.ToString("Ustaw dodatkowy wysiêgnik poziomo.");
					case AvailableLanguages.Korean:
						return Convert.ToString("관절식 붐을 수평으로 유지.");
					default:
						return Convert.ToString("Set the artic boom horizontal.");
				}
			}
		}

		/// <summary>
		/// Message shown during a radio channel change. The property only returns text; it does not
		/// wait, track the change or know when it ends. Any waiting and removal of the message is
		/// up to the caller that shows it.
		/// </summary>
		internal string Sensor_WaitWhileChangingRadioChannel
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Prosím počkejte až se změní radiový kanal");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Vennligst vent mens radiokanal byttes");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Radiokanal ändras - vänligen vänta");
					case AvailableLanguages.Danish:
						return Convert.ToString("Vent venligst mens radiokanalerne byttes");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Bitte warten, während Funkkanal gewechselt wird");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Wachten op wijzigen radiokanaal svp");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Odota, kanavaa vaihdetaan...");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Por favor espere mientras se cambia el canal de radio.");
					case AvailableLanguages.French:
						return Convert.ToString("S'il vous plaît patienter pendant que le canal radio est en cours de modification");
					case AvailableLanguages.Italian:
						return Convert.ToString("attendere che il canale radio sia modificato");
					case AvailableLanguages.Russian:
						return Convert.ToString("Подождите, пока меняется радио канал");
					case AvailableLanguages.Turkish:
						return Convert.ToString("radyo kanalı degistirilirken lütfen bekleyi");
					case AvailableLanguages.Polish:
						return Convert.ToString("Proszê czekaæ a¿ kana³ radia zostanie zmieniony");
					case AvailableLanguages.Korean:
						return Convert.ToString("무선 채널이 변경될 때까지 잠시 대기하세요");
					default:
						return Convert.ToString("Please wait while the radio channel is being changed");
				}
			}
		}

		/// <summary>
		/// Label that, like the first property in this file, has cases for only twelve languages.
		/// Polish and Korean fall to the default and get "Control". The Espanol case returns the
		/// same text as the default, so Espanol, Polish, Korean and English all read "Control".
		/// </summary>
		internal string Sensor_Control
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Kontrola");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Kontroller");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Kontroll");
					case AvailableLanguages.Danish:
						// The Danish literal starts with a lower-case letter, unlike the Norwegian
						// one above. The casing is returned as written.
						return Convert.ToString("kontroller");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Kontrollieren");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Regeling");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Ohjaus");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Control");
					case AvailableLanguages.French:
						return Convert.ToString("Controle");
					case AvailableLanguages.Italian:
						return Convert.ToString("Controllo");
					case AvailableLanguages.Russian:
						return Convert.ToString("Контроль");
					case AvailableLanguages.Turkish:
						return Convert.ToString("Kontrol");
					default:
						return Convert.ToString("Control");
				}
			}
		}

		/// <summary>
		/// Label with the same twelve cases as the previous property. Polish and Korean again reach
		/// the default branch and get the English "Compass".
		/// </summary>
		internal string Sensor_Compass
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Kompas");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Kompass");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Kompass");
					case AvailableLanguages.Danish:
						return Convert.ToString("Kompas");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Kompass");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Kompas");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Kompassi");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Brújula");
					case AvailableLanguages.French:
						return Convert.ToString("Compas");
					case AvailableLanguages.Italian:
						return Convert.ToString("Bussola");
					case AvailableLanguages.Russian:
						return Convert.ToString("Компас");
					case AvailableLanguages.Turkish:
						return Convert.ToString("Pusula");
					default:
						return Convert.ToString("Compass");
				}
			}
		}

		/// <summary>
		/// Label covering all fourteen listed languages. The Dutch literal holds two alternative
		/// words joined by a slash. It is therefore longer than the single word most other
		/// languages return.
		/// </summary>
		internal string Sensor_Measurements
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Měření");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Målinger");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Mätninger");
					case AvailableLanguages.Danish:
						return Convert.ToString("Målinger");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Messungen");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Maten/(af)metingen");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Mittaukset");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Medidas");
					case AvailableLanguages.French:
						return Convert.ToString("Mesure");
					case AvailableLanguages.Italian:
						return Convert.ToString("Misure");
					case AvailableLanguages.Russian:
						return Convert.ToString("Измерения");
					case AvailableLanguages.Turkish:
						return Convert.ToString("Ölcüler");
					case AvailableLanguages.Polish:
						return Convert.ToString("Wymiary");
					case AvailableLanguages.Korean:
						return Convert.ToString("측정");
					default:
						return Convert.ToString("Measurements");
				}
			}
		}

		/// <summary>
		/// Label covering all fourteen listed languages. The Polish case returns the same English
		/// text as the default branch, so the Polish case and the default give identical output for
		/// this property.
		/// </summary>
		internal string Sensor_ReferenceCircle
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Hlavní kruh");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Referanse-sirkel");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Referenscirkel");
					case AvailableLanguages.Danish:
						return Convert.ToString("Referance-cirkel");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Bezugskreis");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Referentie cirkel");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Referenssiympyrä");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Círculo de referencia");
					case AvailableLanguages.French:
						return Convert.ToString("Cercle de réference");
					case AvailableLanguages.Italian:
						return Convert.ToString("cerchio di riferimento");
					case AvailableLanguages.Russian:
						return Convert.ToString("Делительная окружность");
					case AvailableLanguages.Turkish:
						return Convert.ToString("Referans dairesi");
					case AvailableLanguages.Polish:
						return Convert.ToString("Reference circle");
					case AvailableLanguages.Korean:
						return Convert.ToString("기준 원");
					default:
						return Convert.ToString("Reference circle");
				}
			}
		}

		/// <summary>
		/// Label for a sensitivity setting. The Suomi literal ends with a trailing space, which
		/// callers receive with the text. This property lists Suomi before Deutsch and Danish; as
		/// elsewhere, case position has no effect.
		/// </summary>
		internal string Sensor_Sensitivity
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Citlivost");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Sensitivitet");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Dämpning");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Herkkyys ");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Sensitivität");
					case AvailableLanguages.Danish:
						return Convert.ToString("Sensitivitet");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Gevoeligheid");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Sensibilidad");
					case AvailableLanguages.French:
						return Convert.ToString("Sensibilité");
					case AvailableLanguages.Italian:
						return Convert.ToString("Sensibilità");
					case AvailableLanguages.Russian:
						return Convert.ToString("Чувствительность");
					case AvailableLanguages.Turkish:
						return Convert.ToString("Hassasiyet");
					case AvailableLanguages.Polish:
						return Convert.ToString("Czu³oœæ");
					case AvailableLanguages.Korean:
						return Convert.ToString("감도");
					default:
						return Convert.ToString("Sensitivity");
				}
			}
		}

		/// <summary>
		/// Instruction for the tilt bucket step, asking for the bucket to be set horizontal. All
		/// fourteen listed languages have a case, and the default supplies English for any other
		/// value.
		/// </summary>
		internal string Sensor_TellToCalibrateTiltBucketText
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return Convert.ToString("Nastav lžici do vodorovné polohy");
					case AvailableLanguages.Norwegian:
						return Convert.ToString("Sett tiltskuffa i vater");
					case AvailableLanguages.Suomi:
						return Convert.ToString("Aseta kauhankallistaja vaakasuoraan");
					case AvailableLanguages.Swedish:
						return Convert.ToString("Sätt tiltskopan i våg");
					case AvailableLanguages.Deutsch:
						return Convert.ToString("Schwenklöffel horizontal stellen");
					case AvailableLanguages.Danish:
						// The Danish literal is a full sentence that also refers to an image
						// placed below the text. It is noticeably longer than the other languages,
						// so the space a caller gives this text must allow for it.
						return Convert.ToString("Sæt tiltskovlen i vater som vist på billedet nedenfor.");
					case AvailableLanguages.Dutch:
						return Convert.ToString("Zet kantelbak horizontaal");
					case AvailableLanguages.Espanol:
						return Convert.ToString("Poner horizontal el cazo oscilante.");
					case AvailableLanguages.French:
						return Convert.ToString("Validez le tilt horizontal du godet");
					case AvailableLanguages.Italian:
						return Convert.ToString("Setta il tilt benna orizzontale");
					case AvailableLanguages.Russian:
						return Convert.ToString("Задать горизонт наклонного ковша");
					case AvailableLanguages.Turkish:
						return Convert.ToString("yatay tilt kovayı ayarla");
					case AvailableLanguages.Polish:
						return Convert.ToString("Ustaw poziomo czujnik pochylenia ³y¿ki");
					case AvailableLanguages.Korean:
						return Convert.ToString("틸트 버켓을 수평으로 유지");
					default:
						return Convert.ToString("Set tilt bucket horizontal");
				}
			}
		}
	}
}
