/*
 * Supplies the on-screen text for the GNSS and GPS antenna, base-station, cellular and COM-port
 * screens, in whichever language SelectedLanguage holds. Each read-only property switches on that
 * value every time it is read. It returns a hard-coded translation when the language has a case,
 * and otherwise leaves the switch and returns the English text that follows it. Nothing is cached,
 * so a change to SelectedLanguage shows on the next read of any property here. The properties
 * share no state beyond that one value, and can be read in any order.
 */
namespace TorlaLin.Text
{
	using ZalriVia;

	public partial class AllTextStrings
	{
		/// <summary>
		/// Only Dutch and Norwegian have their own text here. For any other value, for example
		/// Swedish, no case matches and the getter returns "Down".
		/// </summary>
		public string GNSS_Down
		{
			get
			{
				// Each case ends in return, which meets C#'s rule that a case may not fall
				// through, so no break is needed. A language can appear at most once per switch,
				// so the order of the cases does not change the result.
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Dutch:
						return "Omlaag";
					case AvailableLanguages.Norwegian:
						return "Nedover";
				}
				// The English return must stay after the switch. Every unlisted language reaches
				// it, and without it the getter would not return a value on all paths.
				return "Down";
			}
		}

		/// <summary>
		/// Covers the same two languages as GNSS_Down and GNSS_Up. These direction words therefore
		/// switch language together, and all three stay English for anyone else.
		/// </summary>
		public string GNSS_Forward
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Dutch:
						return "Voorwaarts";
					case AvailableLanguages.Norwegian:
						return "Framover";
				}
				return "Forward";
			}
		}

		/// <summary>
		/// This is the short label, and GNSS_GreenLidDirectionQuestion is the full question form.
		/// Both list Dutch and Norwegian only, so the two stay in the same language for every
		/// setting.
		/// </summary>
		public string GNSS_GreenLidDirection
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Dutch:
						return "Groene logo-zijde box wijst naar";
					case AvailableLanguages.Norwegian:
						return "GNSS grønt lokk retning";
				}
				return "Green lid facing";
			}
		}

		/// <summary>
		/// Ends in a question mark in all three texts, so it reads as a prompt rather than as a
		/// field label.
		/// </summary>
		public string GNSS_GreenLidDirectionQuestion
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Dutch:
						return "In welke richting wijst de groene dekselzijde van de groene box?";
					case AvailableLanguages.Norwegian:
						return "I hvilken retning står det grønne lokket?";
				}
				return "In what direction is the green lid facing?";
			}
		}

		/// <summary>
		/// In English, Dutch and Norwegian the text ends by asking whether to continue, so it works
		/// as a confirmation prompt. Swedish is the only language besides Dutch and Norwegian that
		/// has its own text here. Any other setting, for example Deutsch, gets the English
		/// sentence.
		/// </summary>
		public string GNSS_SupportLogYesOrNo
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Dutch:
						return "Als u problemen ondervindt met de nauwkeurigheid van de GPS dan kunt u hier data loggen. Een rapport zal automatisch naar ZalriVia Office gestuurd worden (en USB indien ingestoken). Wilt u doorgaan?";
					case AvailableLanguages.Norwegian:
						return "Har du problemer med nøyaktigheten på GNSSen kan du logge data her. En rapport vil etterpå automatisk bli sendt til ZalriVia Office og USB hvis det er forbindelse. Fortsett?";
					case AvailableLanguages.Swedish:
						return "Har du problem med noggrannheten för GNSS kan du logga data här. En rapport skickas automatiskt till ZalriViaOffice eller kan sparas på USB.";
				}
				return "If you have problems with GNSS accuracy you will log data here. A report will be automatically sent to ZalriVia Office and USB if connected. Continue?";
			}
		}

		/// <summary>
		/// Pairs with GNSS_Down through the same Dutch and Norwegian cases. Norwegian, for example,
		/// returns "Opp", while Polish returns "Up".
		/// </summary>
		public string GNSS_Up
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Dutch:
						return "Omhoog";
					case AvailableLanguages.Norwegian:
						return "Opp";
				}
				return "Up";
			}
		}

		/// <summary>
		/// Dutch, Norwegian and Swedish are translated. All other languages see the English
		/// sentence, including languages that have their own texts for many of the GPS_ properties
		/// below.
		/// </summary>
		public string GNSS_UpgradeZalriViaSoftwareNeeded
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Dutch:
						return "De ZalriVia beeldscherm-software moet ge-update worden om met de groene box te kunnen samenwerken. Bel met Northfield Service";
					case AvailableLanguages.Norwegian:
						return "ZalriVia software må oppdateres for å kjøre rover";
					case AvailableLanguages.Swedish:
						return "ZalriVia programvara måste uppdateras för rover.";
				}
				return "ZalriVia software needs to be updated to run rover";
			}
		}

		/// <summary>
		/// Seven languages have a case here. Korean, Czech, French and the other unlisted values
		/// fall back to "Adjust".
		/// </summary>
		public string GPS_Adjust
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Deutsch:
						return "Anpassen";
					case AvailableLanguages.Dutch:
						return "Pas aan";
					case AvailableLanguages.Espanol:
						return "Ajustar";
					case AvailableLanguages.Norwegian:
						return "Juster";
					case AvailableLanguages.Polish:
						return "Dostosuj";
					case AvailableLanguages.Suomi:
						return "Säädä";
					case AvailableLanguages.Swedish:
						return "Justera";
				}
				return "Adjust";
			}
		}

		/// <summary>
		/// Norwegian and Swedish return the same words as GPS_Adjust ("Juster" and "Justera"). In
		/// those two languages the two labels therefore read alike, and only their context tells
		/// them apart.
		/// </summary>
		public string GPS_Align
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Deutsch:
						return "Ausrichten";
					case AvailableLanguages.Dutch:
						return "Lijn uit";
					case AvailableLanguages.Norwegian:
						return "Juster";
					case AvailableLanguages.Suomi:
						return "Linjaa";
					case AvailableLanguages.Swedish:
						return "Justera";
				}
				return "Align";
			}
		}

		/// <summary>
		/// The switch has no cases, so every value of SelectedLanguage reaches the English return
		/// and gets "Altitude". A translation takes effect once a case with its own return is added
		/// inside the braces.
		/// </summary>
		public string GPS_Altitude
		{
			get
			{
				switch (this.SelectedLanguage)
				{}
				return "Altitude";
			}
		}

		/// <summary>
		/// Deutsch, Dutch, French and Norwegian each have a separate case that returns the same
		/// "Antenne". Stacking these labels would give the same result. Korean, for example,
		/// returns "안테나", and Italian, which has no case, returns "Antenna".
		/// </summary>
		public string GPS_Antenna
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Anténa";
					case AvailableLanguages.Deutsch:
						return "Antenne";
					case AvailableLanguages.Dutch:
						return "Antenne";
					case AvailableLanguages.Espanol:
						return "Antena";
					case AvailableLanguages.French:
						return "Antenne";
					case AvailableLanguages.Korean:
						return "안테나";
					case AvailableLanguages.Norwegian:
						return "Antenne";
					case AvailableLanguages.Russian:
						return "Антенна";
					case AvailableLanguages.Suomi:
						return "Antenni";
					case AvailableLanguages.Swedish:
						return "Antenn";
					case AvailableLanguages.Turkish:
						return "Anten";
				}
				return "Antenna";
			}
		}

		/// <summary>
		/// Thirteen languages have a case here, Italian among them, although GPS_Antenna has no
		/// Italian case. An Italian user therefore sees an Italian error-radius label beside an
		/// English antenna label.
		/// </summary>
		public string GPS_Antenna_ErrorRadius
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Chyba poloměru";
					case AvailableLanguages.Deutsch:
						return "Fehler Radius";
					case AvailableLanguages.Dutch:
						return "Fout radius";
					case AvailableLanguages.Espanol:
						return "Radio erróneo";
					case AvailableLanguages.French:
						return "Erreur de rayon";
					case AvailableLanguages.Italian:
						return "Errore raggio";
					case AvailableLanguages.Korean:
						return "오류 반경";
					case AvailableLanguages.Norwegian:
						return "Feil radius";
					case AvailableLanguages.Polish:
						return "B³edny promien";
					case AvailableLanguages.Russian:
						return "Ошибка радиуса";
					case AvailableLanguages.Suomi:
						return "Virhe halkaisijassa";
					case AvailableLanguages.Swedish:
						return "Fel radie";
					case AvailableLanguages.Turkish:
						return "yarıcap hatası";
				}
				return "Error radius";
			}
		}

		/// <summary>
		/// Returns a phrase that begins with "in" in each language, for placing after a value or
		/// label. GPS_ArcSeconds returns the bare unit; for Deutsch these are "in Winkelsekunden"
		/// and "Winkelsekunden".
		/// </summary>
		public string GPS_ArcSecond
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Deutsch:
						return "in Winkelsekunden";
					case AvailableLanguages.Dutch:
						return "in arc seconden";
					case AvailableLanguages.Espanol:
						return "en arcosegundos";
					case AvailableLanguages.Norwegian:
						return "i buesekunder";
					case AvailableLanguages.Swedish:
						return "i arcsekunder";
				}
				return "in arcseconds";
			}
		}

		/// <summary>
		/// Suomi has a case here but not in GPS_ArcSecond. A Finnish user therefore gets
		/// "kulmasekunnissa" from this property and the English "in arcseconds" from that one.
		/// </summary>
		public string GPS_ArcSeconds
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Deutsch:
						return "Winkelsekunden";
					case AvailableLanguages.Dutch:
						return "Arc seconden";
					case AvailableLanguages.Espanol:
						return "Arcosegundos";
					case AvailableLanguages.Norwegian:
						return "Buesekunder";
					case AvailableLanguages.Swedish:
						return "i arcsekunder";
					case AvailableLanguages.Suomi:
						return "kulmasekunnissa";
				}
				return "Arcseconds";
			}
		}

		/// <summary>
		/// Six languages have a case. Deutsch and Dutch return the identical "Automatisch
		/// verbinden" through separate cases. All others get "Auto connect".
		/// </summary>
		public string GPS_AutoDial
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Deutsch:
						return "Automatisch verbinden";
					case AvailableLanguages.Dutch:
						return "Automatisch verbinden";
					case AvailableLanguages.Espanol:
						return "Auto-conectar";
					case AvailableLanguages.Norwegian:
						return "Automatisk tilkobling";
					case AvailableLanguages.Suomi:
						return "Yhdistyy automaattisesti";
					case AvailableLanguages.Swedish:
						return "Automatisk uppkoppling";
				}
				return "Auto connect";
			}
		}

		/// <summary>
		/// Thirteen languages have a case, the same set as GPS_Antenna_ErrorRadius. Any value
		/// outside that set returns "Base station".
		/// </summary>
		public string GPS_BaszenlaLor
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Základnová stanice";
					case AvailableLanguages.Deutsch:
						return "Basisstation";
					case AvailableLanguages.Dutch:
						return "Basisstation";
					case AvailableLanguages.Espanol:
						return "Base ref. GNSS";
					case AvailableLanguages.French:
						return "Station de base";
					case AvailableLanguages.Italian:
						return "Staz. Base";
					case AvailableLanguages.Korean:
						return "기준국";
					case AvailableLanguages.Norwegian:
						return "Basestasjon";
					case AvailableLanguages.Polish:
						return "Stacja bazowa";
					case AvailableLanguages.Russian:
						return "Базовая станция";
					case AvailableLanguages.Suomi:
						return "Tuki-asema";
					case AvailableLanguages.Swedish:
						return "Basstation";
					case AvailableLanguages.Turkish:
						return "baz istasyonu";
				}
				return "Base station";
			}
		}

		/// <summary>
		/// Only Czech, Espanol, French, Russian, Suomi and Turkish are translated. Deutsch, Dutch,
		/// Norwegian, Swedish and any other value return the English "Baudrate".
		/// </summary>
		public string GPS_BaudRate
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Rychlost přenosu";
					case AvailableLanguages.Espanol:
						return "Veloc.baudios";
					case AvailableLanguages.French:
						return "Vitesse";
					case AvailableLanguages.Russian:
						return "Скорость";
					case AvailableLanguages.Suomi:
						return "Siirtonopeus";
					case AvailableLanguages.Turkish:
						return "baud hızı";
				}
				return "Baudrate";
			}
		}

		/// <summary>
		/// Twelve languages have a case, Korean not among them. With SelectedLanguage set to Korean
		/// this getter returns "Brand", although GPS_Antenna returns Korean text.
		/// </summary>
		public string GPS_Brand
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "GNSS značka";
					case AvailableLanguages.Deutsch:
						return "Hersteller";
					case AvailableLanguages.Dutch:
						return "Merk";
					case AvailableLanguages.Espanol:
						return "Marca";
					case AvailableLanguages.French:
						return "Marque";
					case AvailableLanguages.Italian:
						return "Marca";
					case AvailableLanguages.Norwegian:
						return "Merke";
					case AvailableLanguages.Polish:
						return "Marka";
					case AvailableLanguages.Russian:
						return "Бренд";
					case AvailableLanguages.Suomi:
						return "Merkki";
					case AvailableLanguages.Swedish:
						return "Märke";
					case AvailableLanguages.Turkish:
						return "Marka";
				}
				return "Brand";
			}
		}

		/// <summary>
		/// Twelve languages have a case, Polish not among them. Polish therefore gets "Cellular
		/// network", while Korean gets its own text here.
		/// </summary>
		public string GPS_Cellular_Network
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "GSM sit";
					case AvailableLanguages.Deutsch:
						return "Mobilfunk";
					case AvailableLanguages.Dutch:
						return "GSM netwerk";
					case AvailableLanguages.Espanol:
						return "Red tlf.móv. /NTRIP";
					case AvailableLanguages.French:
						return "Réseau céllulaire";
					case AvailableLanguages.Italian:
						return "rete cellulare";
					case AvailableLanguages.Korean:
						return "CDMA 통신";
					case AvailableLanguages.Norwegian:
						return "Mobilnett";
					case AvailableLanguages.Russian:
						return "Сотовая сеть";
					case AvailableLanguages.Suomi:
						return "Tietoverkko";
					case AvailableLanguages.Swedish:
						return "Nätverk";
					case AvailableLanguages.Turkish:
						return "hucresel ag";
				}
				return "Cellular network";
			}
		}

		/// <summary>
		/// Six languages have a case. Czech, French, Russian and the other unlisted values return
		/// "Cellular settings", even though several of them have a case in GPS_Cellular_Network.
		/// </summary>
		public string GPS_CellularSettings
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Deutsch:
						return "Mobilfunkeinstellungen";
					case AvailableLanguages.Dutch:
						return "Mobiele instellingen";
					case AvailableLanguages.Espanol:
						return "Ajustes teléf.móvil";
					case AvailableLanguages.Norwegian:
						return "Mobilinnstillinger";
					case AvailableLanguages.Suomi:
						return "Asetukset";
					case AvailableLanguages.Swedish:
						return "Mobilinställningar";
				}
				return "Cellular settings";
			}
		}

		/// <summary>
		/// Dutch, Norwegian, Suomi and Swedish are translated. Every other value returns the
		/// English hint about the connection between computer and GNSS.
		/// </summary>
		public string GPS_CheckCableConnection
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Dutch:
						return "Check kabels tussen box en scherm";
					case AvailableLanguages.Norwegian:
						return "Sjekk forbindelsen mellom computer og GNSS";
					case AvailableLanguages.Suomi:
						return "Tarkista GNSS vastaanottimen ja tietokoneen välinen yhteys";
					case AvailableLanguages.Swedish:
						return "Kontrollera kontakt mellan display och GNSS";
				}
				return "Check connection between computer and GNSS";
			}
		}

		/// <summary>
		/// Thirteen languages have a case, matching the set in GPS_CheckRadiusToSlewCenter and
		/// GPS_CircleCentreNotFound. Texts shown together from these three therefore change
		/// language together.
		/// </summary>
		public string GPS_CheckCoordinatesWithAntenna
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Zkontroluj souřadnice";
					case AvailableLanguages.Deutsch:
						return "Koordinaten überprüfen";
					case AvailableLanguages.Dutch:
						return "Controleer coördinaten";
					case AvailableLanguages.Espanol:
						return "Comprobar coordenadas";
					case AvailableLanguages.French:
						return "Verifiez coordonnées";
					case AvailableLanguages.Italian:
						return "Controlla coord.";
					case AvailableLanguages.Korean:
						return "좌표 확인";
					case AvailableLanguages.Norwegian:
						return "Kontroller koordinater";
					case AvailableLanguages.Polish:
						return "Sprawdz wspolrzedne";
					case AvailableLanguages.Russian:
						return "Проверить координаты";
					case AvailableLanguages.Suomi:
						return "Tarkista koordinaatit";
					case AvailableLanguages.Swedish:
						return "Kontrollera koordinater";
					case AvailableLanguages.Turkish:
						return "koordinat kontrolu";
				}
				return "Check coordinates";
			}
		}

		/// <summary>
		/// Shares its thirteen-language set with GPS_CheckCoordinatesWithAntenna. Espanol, for
		/// example, returns "Comprob.radio --&gt; antena GNSS", and an unlisted value returns
		/// "Check antenna radius".
		/// </summary>
		public string GPS_CheckRadiusToSlewCenter
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Zkontroluj poloměr antény";
					case AvailableLanguages.Deutsch:
						return "Antennenradius überprüfen";
					case AvailableLanguages.Dutch:
						return "Controleer antenne radius";
					case AvailableLanguages.Espanol:
						return "Comprob.radio --> antena GNSS";
					case AvailableLanguages.French:
						return "Vérifiez le rayon de l'antenne";
					case AvailableLanguages.Italian:
						return "Controllo antenna radio";
					case AvailableLanguages.Korean:
						return "안테나 반경 확인";
					case AvailableLanguages.Norwegian:
						return "Kontroller radius antenne";
					case AvailableLanguages.Polish:
						return "Sprawdz promien anteny";
					case AvailableLanguages.Russian:
						return "Проверить радиус антенны";
					case AvailableLanguages.Suomi:
						return "Tarkista antennin säde";
					case AvailableLanguages.Swedish:
						return "Kontrollera antennradie";
					case AvailableLanguages.Turkish:
						return "anten yarıcap kontrolu";
				}
				return "Check antenna radius";
			}
		}

		/// <summary>
		/// Thirteen languages have a case. Any value outside them, for example one added to the
		/// enum later without a case here, returns "Circlecentre not found".
		/// </summary>
		public string GPS_CircleCentreNotFound
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Střed kruhu nebyl nalezen";
					case AvailableLanguages.Deutsch:
						return "Drehpunkt nicht gefunden";
					case AvailableLanguages.Dutch:
						return "Middelpunt cirkel niet gevonden";
					case AvailableLanguages.Espanol:
						return "Centro del círculo no encontrado.";
					case AvailableLanguages.French:
						return "Centre du cercle non trouvé";
					case AvailableLanguages.Italian:
						return "Centro del cerchio non trovato";
					case AvailableLanguages.Korean:
						return "원 중심 없음";
					case AvailableLanguages.Norwegian:
						return "Sirkelsenter ikke funnet";
					case AvailableLanguages.Polish:
						return "Nie znaleziono srodka";
					case AvailableLanguages.Russian:
						return "Не найден центр круга";
					case AvailableLanguages.Suomi:
						return "Ympyrän keskusta ei löydetty";
					case AvailableLanguages.Swedish:
						return "Cirkelcentrum ej funnet";
					case AvailableLanguages.Turkish:
						return "dairemerkezi bulunamadı.";
				}
				return "Circlecentre not found";
			}
		}

		/// <summary>
		/// Dutch, Norwegian and Swedish are translated, and Norwegian and Swedish share the same
		/// text. All other languages return the English label.
		/// </summary>
		public string GPS_Compability
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Dutch:
						return "Kan samenwerken met";
					case AvailableLanguages.Norwegian:
						return "Kompabilitet";
					case AvailableLanguages.Swedish:
						return "Kompabilitet";
				}
				return "Compability";
			}
		}

		/// <summary>
		/// Seven languages have a case, Polish among them. Czech, French, Italian, Korean, Russian
		/// and Turkish fall through to "Compare coordinates".
		/// </summary>
		public string GPS_Compare_coordinates
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Deutsch:
						return "Koordinaten vergleichen";
					case AvailableLanguages.Dutch:
						return "Vergelijk coordinaten";
					case AvailableLanguages.Espanol:
						return "Comparar coordenadas";
					case AvailableLanguages.Norwegian:
						return "Sammenlign koordinater";
					case AvailableLanguages.Polish:
						return "Porównaj wspó³rzêdne";
					case AvailableLanguages.Suomi:
						return "Vertaile koordinaatteja";
					case AvailableLanguages.Swedish:
						return "Jämför";
				}
				return "Compare coordinates";
			}
		}

		/// <summary>
		/// Twelve languages have a case, Polish not among them. Polish, and any value without a
		/// case, returns "Comport settings".
		/// </summary>
		public string GPS_ComPortSettings
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Nastavení COM portu";
					case AvailableLanguages.Deutsch:
						return "ComPort - Einstellungen";
					case AvailableLanguages.Dutch:
						return "COM-poort instellingen";
					case AvailableLanguages.Espanol:
						return "Ajustes puertos COM";
					case AvailableLanguages.French:
						return "Paramètres port COM";
					case AvailableLanguages.Italian:
						return "settaggi COM";
					case AvailableLanguages.Korean:
						return "통신포트 세팅";
					case AvailableLanguages.Norwegian:
						return "Comport innstillinger";
					case AvailableLanguages.Russian:
						return "Настройки COM порта";
					case AvailableLanguages.Suomi:
						return "COM portin asetukset";
					case AvailableLanguages.Swedish:
						return "comport inställningar";
					case AvailableLanguages.Turkish:
						return "ayarlamalar";
				}
				return "Comport settings";
			}
		}

		/// <summary>
		/// Eleven languages have a case. Korean and Polish have none here, so with either setting
		/// this getter returns "Comports used". GPS_ComPortSettings returns Korean text for a
		/// Korean setting.
		/// </summary>
		public string GPS_ComPortsUsed
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Použité COM porty";
					case AvailableLanguages.Deutsch:
						return "Benutzte ComPorts";
					case AvailableLanguages.Dutch:
						return "COM-poort gebruikt";
					case AvailableLanguages.Espanol:
						return "Puertos COM usados";
					case AvailableLanguages.French:
						return "Port Com utilisé";
					case AvailableLanguages.Italian:
						return "COM usate";
					case AvailableLanguages.Norwegian:
						return "Comporter brukt";
					case AvailableLanguages.Russian:
						return "Используемые COM порты";
					case AvailableLanguages.Suomi:
						return "Käytetyt COM portit";
					case AvailableLanguages.Swedish:
						return "Använd comport";
					case AvailableLanguages.Turkish:
						return "kullanılan komportlar";
				}
				return "Comports used";
			}
		}
	}
}
