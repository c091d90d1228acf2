/*
 * Supplies interface text in the selected language. Each instance property of the partial
 * AllTextStrings class switches on SelectedLanguage and returns a fixed translation, or an English
 * string for any language without its own case, so a missing translation never yields null. The
 * value is worked out on every get rather than stored, so text read after SelectedLanguage changes
 * already follows the new language. Some properties return composite format strings with a {0}
 * slot and CRLF breaks. The static AllTextStrings_NotNeedingTranslation class returns the same
 * literal whatever language is selected: language names, receiver and datum labels, units and
 * short tags.
 */
using ZalriVia;

namespace TorlaLin.Text {

	public partial class AllTextStrings {

		/// <summary>
		/// Has twelve cases. Polish and Korean have no case here, so they fall through the switch
		/// and get the English text.
		/// </summary>
		public string Verify_Verify {
			get {
				// Every case returns directly, so no break or default is needed. Any other value
				// of SelectedLanguage leaves the switch and reaches the return below.
				switch (SelectedLanguage) {
					case AvailableLanguages.Czech: return "Ověření";
					case AvailableLanguages.Danish: return "Godkend";
					case AvailableLanguages.Deutsch: return "Kontrollieren";
					case AvailableLanguages.Dutch: return "Controleer";
					case AvailableLanguages.Espanol: return "Verificar";
					case AvailableLanguages.French: return "Vérifié";
					case AvailableLanguages.Italian: return "Verifica";
					case AvailableLanguages.Norwegian: return "Kontrollere";
					case AvailableLanguages.Russian: return "Проверка";
					case AvailableLanguages.Suomi: return "Vahvista";
					case AvailableLanguages.Swedish: return "Kontrollera";
					case AvailableLanguages.Turkish: return "dogrula";
				}
				// Fallback for every language not matched above, including those that have cases
				// in other properties of this class.
				return "Verify";
			}
		}

		/// <summary>
		/// Has a case for all fourteen languages that the switch-based properties here use, Polish
		/// and Korean included, so only languages outside that set see the English fallback.
		/// </summary>
		public string Wizard_PleaseTypeDifferentName {
			get {
				switch (SelectedLanguage) {
					case AvailableLanguages.Czech: return "Prosim, zvolte jiné jméno.";
					case AvailableLanguages.Danish: return "Vælg venligst et andet navn.";
					case AvailableLanguages.Deutsch: return "Bitte anderen Namen wählen.";
					case AvailableLanguages.Dutch: return "Kies een andere naam.";
					case AvailableLanguages.Espanol: return "Por favor introduzca un nombre distinto.";
					case AvailableLanguages.French: return "Taper un nom diffèrent.";
					case AvailableLanguages.Italian: return "Prego inserire un nome diverso.";
					case AvailableLanguages.Norwegian: return "Vennligst velg et annet navn.";
					case AvailableLanguages.Polish: return "Proszê wybierz inn¹ nazwê.";
					case AvailableLanguages.Russian: return "Назовите другой тип.";
					case AvailableLanguages.Suomi: return "Kirjoita eri nimi.";
					case AvailableLanguages.Swedish: return "Välj ett annat namn";
					case AvailableLanguages.Korean: return "다른 이름을 입력하세요.";
					case AvailableLanguages.Turkish: return "Ltf.farkli bir isim ver";
				}
				// Returned for any selected language without a case above.
				return "Please type a different name.";
			}
		}

		/// <summary>
		/// Most entries end in a colon, but the French, Italian, Korean, Suomi, Turkish and Polish
		/// ones do not, so code that appends a value cannot rely on the colon being there.
		/// </summary>
		public string Verify_VerifySequence {
			get {
				switch (SelectedLanguage) {
					case AvailableLanguages.Czech: return "Ověření poradí:";
					case AvailableLanguages.Danish: return "Godkend-sekvens:";
					case AvailableLanguages.Deutsch: return "Kontroll-Sequenz:";
					case AvailableLanguages.Dutch: return "Controleer volgorde:";
					case AvailableLanguages.Espanol: return "Verificar secuencia:";
					case AvailableLanguages.French: return "Séquence vérifiéé";
					case AvailableLanguages.Italian: return "Verifica sequenza";
					case AvailableLanguages.Norwegian: return "Kontrollerings-sekvens:";
					case AvailableLanguages.Korean: return "확인";
					case AvailableLanguages.Russian: return "Проверьте последовательность:";
					case AvailableLanguages.Suomi: return "Vahvista jakso";
					case AvailableLanguages.Swedish: return "Kontrollprocedur:";
					case AvailableLanguages.Turkish: return "sıra dogrulaması";
					case AvailableLanguages.Polish: return "Kontrola";
				}
				return "Verify sequence:";
			}
		}

		/// <summary>
		/// Covers all fourteen languages that have cases in this class. The English fallback and
		/// most translations end in a question, but the Czech entry is a statement with no
		/// question.
		/// </summary>
		public string Verify_VerifyYesNo {
			get {
				switch (SelectedLanguage) {
					case AvailableLanguages.Czech: return "Nasledujicí instalace vám může pomoci zkontrolovat nastavení kvality měření.";
					case AvailableLanguages.Danish: return "Efter en ny installation skal du kontrollere at systemet måler nøjagtig. Vil du gøre det nu?";
					case AvailableLanguages.Deutsch: return "Nach einer Neuinstallation sollten Sie kontrollieren, ob das System korrekt mist. Möchten Sie dies jetzt tun?";
					case AvailableLanguages.Dutch: return "Na installatie dient u te controleren of de metingen vh systeem correct zijn. Wilt u dat nu doen?";
					case AvailableLanguages.Espanol: return "Después de finalizar la instalación debería comprobar que el sistema mide correctamente. ¿Desea hacerlo ahora?.";
					case AvailableLanguages.French: return "Après l'installation, vous devriez vérifier pour s'assurer que le système est des mesures précises. Voulez-vous le faire maintenant?";
					case AvailableLanguages.Italian: return "Seguendo l'installazione ti accorgerai se il sistema misura correttamente. Vuoi farlo ora?";
					case AvailableLanguages.Norwegian: return "Etter ny innstallsjon bør du kontrollere at systemet måler nøyaktig. Vil du gjøre dette nå?";
					case AvailableLanguages.Korean: return "다음의 인스톨로 시스템 측정의 정확도를 확인합니다. 지금 실행 할 까요?";
					case AvailableLanguages.Russian: return "После установки Вам следует сделать проверку, чтобы убедиться, что система делает точные измерения. Вы хотите сделать это сейчас?";
					case AvailableLanguages.Suomi: return "Seuraamalla asennusta pitäisi sinun tarkastaa ja varmistaa, että järjestelmä mittaa oikein.Haluatko tehdä tämän nyt?";
					case AvailableLanguages.Swedish: return "Efter en ny installation bör du kontrollera att systemet mäter rätt. Vill du göra det nu?";
					case AvailableLanguages.Turkish: return "kurulumu takip icin sistemin dogru olcum yaptıgını kontrol etmen gerek,bunu simdi yapmak istiyormusun?";
					case AvailableLanguages.Polish: return "Po zakoñczeniu instalacji nale¿y sprawdziæ, czy system dokonywania dok³adnych pomiarów. Czy chcesz to zrobiæ teraz?";
				}
				// Returned for any selected language without a case above.
				return "Following installation you should check to ensure that the system is making accurate measurements. Do you want to do this now?";
			}
		}

		/// <summary>
		/// Has twelve cases. Polish and Korean are absent and fall back to the English text.
		/// </summary>
		public string Verify_TellToGoToTroubleShoot {
			get {
				switch (SelectedLanguage) {
					case AvailableLanguages.Czech: return "Systemu se zdá, že použivá nekorektní měření na tomto bagru. To proto, že hodnoty měření nebo kalibrace jsou chybné. Jděte do okna řešení problému a systemu vám pomůže vyřešit běžné chyby.";
					case AvailableLanguages.Danish: return "Det virker som om at systemet ikke måler nøjagtig på denne maskine. Det kan være fordi at et af målene eller en af kalibreringsværdierne har en fejl. Gå til fejlsøgningsvinduet så vil systemet hjælpe dig med at finde problemet.";
					case AvailableLanguages.Deutsch: return "Es sieht so aus, als ob das System an dieser Maschine noch nicht genau mist. Dies kann auf fehlerhafte Maße oder Kalibrierwerte zurückzuführen sein. Schalten Sie ins Fenster Fehlersuche. Dort hilft Ihnen das System bei der Lokalisierung der Störung.";
					case AvailableLanguages.Dutch: return "Het systeem lijkt nog steeds onjuiste metingen te doen voor deze machine. De oorzaak kan zijn dat één vd ingevoerde maten of kalibratie-waardes niet juist is. Ga naar het probleemoplossing-scherm en ZalriVia helpt u het probleem te localiseren.";
					case AvailableLanguages.Espanol: return "El sistema parece estar realizando medidas no precisas en esta máquina. Puede estar causado porque exista alguna medida o valor de calibración erróneos. Vaya a la ventana 'Solución de problemas' y ZalriVia le ayudará a localizar el problema.";
					case AvailableLanguages.French: return "Le système semble encore faire des erreurs de mesure sur cette machine. C'est peut-être parce que l'une des mesures ou valeurs d'étalonnage est erroné. Allez dans la fenêtre de dépannage et ZalriVia vous aidera à localiser le problème";
					case AvailableLanguages.Italian: return "Sembra che il sistema non misuri ancora correttamente. Probabilmente questo è causato da una misura o una calibrazione sbagliata. Vai alla finestra di analisi guasti e zalrivia ti aiuterà a trovare il problema.";
					case AvailableLanguages.Norwegian: return "Det virker som om systemet ikke måler nøyaktig på denne maskinen enda. Dette kan være fordi et av målene eller en av kalibreringsverdiene er feil. Gå til feilsøkingsvinduet så vil systemet hjelpe deg å lokalisere problemet.";
					case AvailableLanguages.Russian: return "Системе по-прежнему кажется, что на этой машине неточные измерения. Это может быть потому, что одно из измерений или значений калибровки не верно. Перейдите в окно 'Поиск неисправностей' и ZalriVia поможет вам найти проблему.";
					case AvailableLanguages.Suomi: return "Järjestelmä näyttää mittavan edelleen väärin. Tämä voi johtua jos yksi mittaus- tai kalibrointiarvo on väärin. Mene ongelmatilantieden ratkaisuikkunaan ja järjestelmä auttaa sinua löytämään ongelman.";
					case AvailableLanguages.Swedish: return "Det verkar som om systemet inte mäter rätt. Ett mått eller kalibreringsvärde kan vara felaktigt. Gå till felsökningavsnittet så kommer systemet att hjälpa dig lokalisera felet.";
					case AvailableLanguages.Turkish: return "Sistem bu makina uzerınde yanlıs olcum yapıyor. olcum yada kalibrasyon degerlerinin yanlıs olmasının nedeni bu olabilir.sorun giderme peneceresine git,zalrivia problemi bulmana yardım edecek.";
				}
				// The English text refers to "the system", while several translations name
				// ZalriVia in that place.
				return "The system still seems to be making inaccurate measurements on this machine. This may be because one of the measurements or calibration values is wrong. Go to the troubleshooting window and the system will help you to locate the problem.";
			}
		}

		/// <summary>
		/// Its English text speaks of invalid measurements, where Verify_TellToGoToTroubleShoot
		/// speaks of inaccurate ones. Unlike that property, this one has Korean and Polish cases,
		/// so all fourteen languages are covered.
		/// </summary>
		public string Verify_TellToGoToTroubleShootBecauseNAN {
			get {
				switch (SelectedLanguage) {
					case AvailableLanguages.Czech: return "Jedno nebo více měřeni nebo kalibraci vykazuji chybné hodnoty. Jděte do okna řešení problemu a systemu vám pomůže vyřešit běžné chyby.";
					case AvailableLanguages.Danish: return "Systemet har mål og kalibreringsværdier som gør at beregningerne er ugyldig. Gå til fejlsøgningsvinduet så vil systemet hjælpe dig med at løse problemet.";
					case AvailableLanguages.Deutsch: return "Das System hat Maße und Kalibrierwerte, die zu ungültigen Berechnungen führen. Schalten Sie ins Fenster Fehlersuche. Dort hilft Ihnen das System bei der Lokalisierung der Störung.";
					case AvailableLanguages.Dutch: return "Iets veroorzaakt nog steeds onjuiste metingen voor deze machine. Mogelijk dat één vd ingevoerde maten of kalibratie-waardes niet juist is. Ga naar het probleemoplossing-scherm om het probleem te localiseren.";
					case AvailableLanguages.Espanol: return "Una o más medidas, o los valores de calibración, están produciendo medidas no válidas. Vaya a la ventana 'Solución de problemas' y ZalriVia le ayudará a localizar el problema.";
					case AvailableLanguages.French: return "Un ou plusieurs mesures ou valeurs d'étalonnage  produisent des mesures invalides. Allez dans la fenêtre de dépannage et ZalriVia vous aidera à localiser le problème .";
					case AvailableLanguages.Italian: return "Una o piu misure o calibrazioni errate non consentono di misurare in maniera corretta. Vai alla finestra di analisi guasti e zalrivia ti aiuterà a trovare il problema.";
					case AvailableLanguages.Korean: return "시스템의 측정이 여전히 정확하지 않습니다. 측정 또는 켈리브레이션 값이 정확하지 않습니다. 문제해결 화면으로 가서 문제 위치를 확인하세요.";
					case AvailableLanguages.Norwegian: return "Systemet har mål og kalibreringsverdier som gjør at beregningene er ugyldige. Gå til feilsøkingsvinduet så vil systemet hjelpe deg å lokalisere problemet.";
					case AvailableLanguages.Polish: return "System wci¹¿ podaje niedok³adne pomiary na tym komputerze. Powodem mo¿e byæ b³¹d pomiarów lub jest z³a kalibracja. PrzejdŸ do rozwi¹zywania problemów z okna i system pomo¿e Ci zlokalizowaæ problem.";
					case AvailableLanguages.Russian: return "Одно или более измерений или калибровочных значений делают измерения неверными. Нажмите на окно 'Поиск неисправностей' и ZalriVia поможет Вам обнаружить проблему.";
					case AvailableLanguages.Suomi: return "Yksi tai useampi mittaus tai kalibrointi tuottaa vääriä mittaustuloksia. Mene ongelmatilantieden ratkaisuikkunaan ja Järjestelmä auttaa sinua löytämään ongelman.";
					case AvailableLanguages.Swedish: return "Systemet har mått eller kalibreringsvärden som gör beräkningarna orimliga. Gå till felsökningavsnittet så kommer systemet att hjälpa dig lokalisera felet.";
					case AvailableLanguages.Turkish: return "bir yada birkac olcum yada kalibrasyon degeri yanlıs olcum yapıyor.sorun giderme peneceresine git,zalrivia problemi bulmana yardım edecek.";
				}
				// Reached only for languages outside the fourteen handled above.
				return "One or more measurements or calibration values are producing invalid measurements. Go to the troubleshooting window and the system will help you to locate the problem.";
			}
		}
		/// <summary>
		/// Polish has no case here and receives the English instruction. The blank lines before the
		/// end of the switch do not affect matching.
		/// </summary>
		public string Verify_TakeFullyInDetailWindow {
			get {
				switch (SelectedLanguage) {
					case AvailableLanguages.Czech: return "Zatáhni lžici co nejblíže.";
					case AvailableLanguages.Danish: return "Træk skovlen helt ind";
					case AvailableLanguages.Deutsch: return "Löffel ganz einfahren";
					case AvailableLanguages.Dutch: return "Doe de bak helemaal dicht";
					case AvailableLanguages.Espanol: return "Retraer el cazo completamente.";
					case AvailableLanguages.French: return "Refermer le godet";
					case AvailableLanguages.Italian: return "Chiudi la benna completamente";
					case AvailableLanguages.Norwegian: return "Trekk skuffa helt inn";
					case AvailableLanguages.Korean: return "버켓을 완전히 접으세요";
					case AvailableLanguages.Russian: return "Задвиньте цилиндр ковша полностью";
					case AvailableLanguages.Suomi: return "Vedä kauha sisään kokonaan";
					case AvailableLanguages.Swedish: return "Vik in skopan helt";
					case AvailableLanguages.Turkish: return "kovayı tamamen geri al";


				}
				// Returned for Polish and any other language without a case above.
				return "Retract bucket fully";
			}
		}

		/// <summary>
		/// Composite format string. Callers must supply one argument for {0}, because String.Format
		/// with no argument throws FormatException. For example, formatting with "S1" gives the
		/// header line, a blank line, "S1", a line break, then the request to check the cables.
		/// </summary>
		public string WS17_No_Contact_With_Sensors {
			get {
				// Only Norwegian is translated, and every other language gets the English text.
				// Both versions keep the {0} slot and the same CRLF layout, so one format call
				// works for either.
				if(SelectedLanguage == AvailableLanguages.Norwegian) return "Ingen kontakt med disse sensorene:\r\n\r\n{0}\r\nKontroller sensorkablene.";
				return "No contact with these sensors:\r\n\r\n{0}\r\nPlease check the sensor cables.";
			}
		}

		/// <summary>
		/// Plain text, not a format string. The doubled CRLF puts a blank line between the two
		/// sentences, and only Norwegian differs from English.
		/// </summary>
		public string WS17_No_Contact {
			get {
				if(SelectedLanguage == AvailableLanguages.Norwegian)
					return "Ingen kontakt med basesensor.\r\n\r\nKontroller tilkobling av strøm- og datakabler.";

				return "No contact with base sensor.\r\n\r\nPlease check power and data cable connections.";
			}
		}

		/// <summary>
		/// Uses if statements checked in order instead of a switch. Dutch and Norwegian are the
		/// only translations, and any other value falls to the last return.
		/// </summary>
		public string WS17_Arrow_Facing {
			get {
				if(SelectedLanguage == AvailableLanguages.Dutch) return "Richting van de pijl";
				if(SelectedLanguage == AvailableLanguages.Norwegian) return "Retning pil";
				return "Arrow facing";
			}
		}
	}

	/// <summary>
	/// Static class with no state. Each getter returns the same literal whatever SelectedLanguage
	/// is. The language names are written in their own language and script, for example Korean
	/// returns Hangul text.
	/// </summary>
	public static class AllTextStrings_NotNeedingTranslation {
		public static string English { get { return "English"; } }
		public static string CaptialD { get { return "D"; } }
		public static string Russian { get { return "Pусский"; } }
		public static string Turkish { get { return "Türk"; } }
		public static string Polish { get { return "Polski"; } }
		public static string Lithuanian { get { return "Lietvos"; } }
		public static string Korean { get { return "한국어"; } }
		public static string Norsk { get { return "Norsk"; } }
		public static string Svenska { get { return "Svenska"; } }
		public static string Dansk { get { return "Dansk"; } }
		public static string Deutsch { get { return "Deutsch"; } }
		public static string Nederlands { get { return "Nederlands"; } }
		public static string Suomi { get { return "Suomi"; } }
		/// <summary>
		/// Česky is a valid C# identifier because identifiers may contain Unicode letters.
		/// </summary>
		public static string Česky { get { return "Česky"; } }
		public static string Español { get { return "Español"; } }
		public static string Français { get { return "Français"; } }
		public static string Italiano { get { return "Italiano"; } }


		/// <summary>
		/// Labels that join two names use an ampersand with a space on each side, such as "HRP
		/// &amp; GGA". They are returned unchanged in every language.
		/// </summary>
		public static string GPS_HRP_and_GGA { get { return "HRP & GGA"; } }
		public static string GPS_HRP_and_LLQ { get { return "HRP & LLQ"; } }
		/// <summary>
		/// Single names such as Alrinor and Zaltetro are returned exactly as spelled in the
		/// property name.
		/// </summary>
		public static string GPS_Alrinor { get { return "Alrinor"; } }
		public static string GPS_LLQ { get { return "LLQ"; } }
		public static string GPS_Zaltetro { get { return "Zaltetro"; } }
		public static string GPS_Ntrip { get { return "NTRIP"; } }
		public static string GPS_NP_and_MP { get { return "NP & MP"; } }
		public static string GPS_ORP { get { return "ORP"; } }
		public static string GPS_PJK { get { return "PJK"; } }
		public static string GPS_PJK_and_HDT { get { return "PJK & HDT"; } }
		public static string GPS_Septentrio { get { return "Septentrio"; } }
		public static string GPS_Selvatro { get { return "Selvatro"; } }
		public static string GPS_Trimble { get { return "Trimble"; } }
		public static string GPS_HDT_and_GGA { get { return "HDT & GGA"; } }

		/// <summary>
		/// Same text as the second half of GPS_HRP_and_GGA and GPS_HDT_and_GGA, but kept as a
		/// separate property without the GPS_ prefix.
		/// </summary>
		public static string GGA { get { return "GGA"; } }



		/// <summary>
		/// Most of these are names of well-known reference ellipsoids. The returned text matches
		/// the property name, except that Airy1830 gains a space and ZalriVia_GNSS has a space
		/// instead of an underscore.
		/// </summary>
		public static string Airy1830 { get { return "Airy 1830"; } }
		public static string Bessel { get { return "Bessel"; } }
		public static string Mod_Bessel { get { return "Mod_Bessel"; } }
		public static string Clarke1866 { get { return "Clarke1866"; } }
		public static string ZalriVia_GNSS { get { return "ZalriVia GNSS"; } }
		public static string International_1924 { get { return "International_1924"; } }
		public static string Krassowsky { get { return "Krassowsky"; } }
		public static string RDNap { get { return "RDNap"; } }
		public static string WGS84 { get { return "WGS84"; } }


		public static string GRS1980 { get { return "GRS1980"; } }

		/// <summary>
		/// Acronym labels such as CSV, APN and SIM are identical in every language.
		/// </summary>
		public static string Files_CSV { get { return "CSV"; } }

		public static string OneDTwoD { get { return "1D/2D"; } }

		/// <summary>
		/// The unsuffixed Veltebex property returns the v2 label, while Veltebex_v1 returns the v1
		/// label.
		/// </summary>
		public static string Veltebex { get { return "Veltebex APS v2"; } }
		public static string Veltebex_v1 { get { return "Veltebex APS v1"; } }
		public static string Navigation_ZalriVia { get { return "ZalriVia"; } }
		/// <summary>
		/// Navigation_ZaltetroGPS returns "Zaltetro Priderio", which does not contain the text GPS.
		/// </summary>
		public static string Navigation_ZaltetroGPS { get { return "Zaltetro Priderio"; } }

		public static string Cellular_APN { get { return "APN"; } }


		public static string Belrobex { get { return "Belrobex"; } }
		/// <summary>
		/// Digging_Percent and Digging_ShortForPercent both return "%", and Digging_ShortForDeegres
		/// returns the degree sign.
		/// </summary>
		public static string Digging_Percent { get { return "%"; } }
		public static string Digging_ShortForDeegres { get { return "°"; } }
		public static string Digging_ShortForPercent { get { return "%"; } }

		/// <summary>
		/// Unit labels use SI capitalisation: capital M for mega, lower-case k for kilo.
		/// </summary>
		public static string MegaHertz { get { return "MHz"; } }
		public static string KiloHertz { get { return "kHz"; } }

		public static string ZalriViaOffice { get { return "ZalriVia Office"; } }

		public static string SIM { get { return "SIM"; } }

		/// <summary>
		/// Starts with a space so it can be appended straight after another label. For example,
		/// "Site" becomes "Site (A)".
		/// </summary>
		public static string ApprovedCoordinateControl { get { return " (A)"; } }
		/// <summary>
		/// Follows the same ampersand pattern as the GPS_ labels, though without the GPS_ prefix.
		/// </summary>
		public static string PTPSR_And_GGA { get { return "PTPSR & GGA"; } }


	}
}
