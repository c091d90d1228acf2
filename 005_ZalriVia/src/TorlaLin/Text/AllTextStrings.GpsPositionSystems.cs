/*
 * Supplies localized labels, prompts and status messages for the GPS/GNSS screens as read-only
 * string properties of the partial AllTextStrings class. Each getter switches on the shared
 * SelectedLanguage member every time it is read and returns a literal for that language. A
 * language change therefore shows up on the next read, with no cache to clear or event to raise.
 * Any language without a case of its own gets the English text, either from the return after the
 * switch or, in the two properties that have one, from a default branch. No property calls another
 * or changes any state, so they can be read in any order.
 */
namespace TorlaLin.Text
{
    /// <summary>
    /// Contains the text strings used in the ZalriVia application, translated for the selected language.
    /// </summary>
    public partial class AllTextStrings
    {
		/// <summary>
		/// Heading text for the position-system list. With twelve language cases, it lacks only
		/// Polish and any language not listed, and those fall back to the English wording below.
		/// </summary>
		public string GPS_PositionSystems
        {
            get
            {
                // When no case label matches, control leaves the switch without returning and
                // reaches the English return below. For example, with SelectedLanguage set to
                // Polish the result is "Position systems".
                switch (this.SelectedLanguage)
                {
                    // Each case section ends in a return, so no section falls into the next. C#
                    // rejects a non-empty section that could fall through, and it also rejects a
                    // repeated case label. A translation can be added by inserting a new label
                    // anywhere in the switch.
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Posisjonssystemer";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Positionssysteme";

                    case ZalriVia.AvailableLanguages.Czech:
                        return "Souřadnicový systém";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Positiesystemen";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Receptores GNSS";

                    case ZalriVia.AvailableLanguages.French:
                        return "Systéme de position";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "sitema di posizionamento";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Положение систем";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Paikannusjärjestelmät";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Positionsystem";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "Sistem pozisyonu";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "위치 시스템";
                }

                // This single return serves every language left out of the switch. Editing it
                // changes the text for all of them at once, not just English.
                return "Position systems";
            }
        }

        /// <summary>
        /// Label for the satellite count. Unlike the property above, this one has a Polish case, so
        /// each property's set of languages has to be checked on its own.
        /// </summary>
        public string GPS_NumberOfSatellites
        {
            get
            {
                // Thirteen language values have their own text here. Any other value reaches the
                // English return after the switch.
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Satellitter";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Satelliten";

                    case ZalriVia.AvailableLanguages.Czech:
                        return "Satelitů";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Satellieten";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Satélites";

                    case ZalriVia.AvailableLanguages.French:
                        return "Sattelites";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Num. Satelliti";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Satelity";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Число спутников";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Satelliittien";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Satelliter";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "uyduları";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "위성 수";
                }

                // English fallback for every value not matched above.
                return "Satellites";
            }
        }

		/// <summary>
		/// Label for the position-quality reading. Russian and Polish have no case here and get the
		/// English text. The Korean case comes before the Turkish one, but case order does not
		/// affect which string is chosen.
		/// </summary>
		public string GPS_PositionQuality
        {
            get
            {
                // Case labels are distinct constants, so their order in the switch has no effect
                // on the result.
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Posisjonskvalitet";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Lagequalität";

                    case ZalriVia.AvailableLanguages.Czech:
                        return "Kvalitní pozice";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Positie kwaliteit";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Calidad posición";

                    case ZalriVia.AvailableLanguages.French:
                        return "Qualité de position";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "quealità della posizione";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Korjauksen laatu";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Positionskvalitet";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "위치 정확도";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "pozisyon kalitesi";
                }

                // Returned for Russian, Polish, Czech and any other language without a case above.
                return "Position quality";
            }
        }

		/// <summary>
		/// Label for the serial parity setting. Only nine languages are covered, so Deutsch, Czech,
		/// Polish and Korean all get the English word.
		/// </summary>
		public string GPS_Parity
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    // The Norwegian label has no statements of its own, so C# lets it share the
                    // Swedish section. Both languages get the same string. Splitting them only
                    // needs a return under the Norwegian label.
                    case ZalriVia.AvailableLanguages.Norwegian:
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Paritet";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Pariteit";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Paridad";

                    case ZalriVia.AvailableLanguages.French:
                        return "Parité";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Parità";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Равенство";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Pariteetti";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "Parite";
                }

                // English fallback, reached by every language not matched in the switch.
                return "Parity";
            }
        }

		/// <summary>
		/// Label for the NMEA data source. Only Dutch gets a different text. The three listed
		/// Nordic cases return the same string as the default branch.
		/// </summary>
		public string GPS_NMEA
        {
            get
            {
                // The default branch means every path returns inside the switch, so nothing
                // follows it. Removing the default without adding a return after the switch would
                // fail to compile with "not all code paths return a value".
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Suomi:
                    case ZalriVia.AvailableLanguages.Norwegian:
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "NMEA";

                    case ZalriVia.AvailableLanguages.Dutch:
                        // Dutch is the only case whose text differs from the shared default.
                        return "NMEA (GPS-contact)";

                    default:
                        return "NMEA";
                }
            }
        }

		/// <summary>
		/// Label for the NTRIP correction client. Three Nordic languages have their own wording,
		/// and the default branch gives the English text to all others, including Deutsch and
		/// Dutch.
		/// </summary>
		public string GPS_NTRIP
        {
            get
            {
                // As in the NMEA property, a default branch ends the switch, so no return is
                // needed after it.
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "NTRIP asiakas";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "NTRIP-klient";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "NTRIP klient";

                    default:
                        return "NTRIP client";
                }
            }
        }

		/// <summary>
		/// Prompt label for the GNSS rod length. Most entries end in a colon but the Italian,
		/// Russian, Suomi, Swedish and Turkish ones do not. Code that places a value after this
		/// label cannot count on a colon being there.
		/// </summary>
		public string GPS_LengthOfRod
        {
            get
            {
                // Thirteen language cases; any other value falls through to the English return
                // below.
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lengde på GNSS målestav:";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Länge des GNSS-Stabs:";

                    case ZalriVia.AvailableLanguages.Czech:
                        return "Délka GNSS základny:";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Lengte GPS-stok:";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Longitud bastón GNSS:";

                    case ZalriVia.AvailableLanguages.French:
                        return "Longueur du GNSS rod:";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Lungh. asta GNSS";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Wysokoc anteny:";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Длина штанги GNSS";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Maston pituus";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Längd på GNSS-stång";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "GNSS rod uzunlugu";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "GPS 폴 높이:";
                }

                // English fallback, which ends in a colon.
                return "Length of GNSS rod:";
            }
        }

		/// <summary>
		/// Label for the longitude value. Only four language cases are listed, with Espanol and
		/// Swedish sharing one, and all other languages get the English word.
		/// </summary>
		public string GPS_Longitude
        {
            get
            {
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lengdegrad";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Länge";

                    // Stacked labels: the empty Espanol section shares the Swedish return, so both
                    // get "Longitud".
                    case ZalriVia.AvailableLanguages.Espanol:
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Longitud";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Pituusaste";
                }

                // Reached by every language except the four listed above.
                return "Longitude";
            }
        }

		/// <summary>
		/// Leading fragment of a measurement-error message. Most entries end in a preposition and
		/// so are not complete sentences on their own. The Espanol, Polish, Suomi and Turkish
		/// entries end without one.
		/// </summary>
		public string GPS_MeasurementErrorsWith
		{
			get
			{
				// Twelve language cases; Korean is not among them and gets the English text.
				switch (this.SelectedLanguage)
				{
					case ZalriVia.AvailableLanguages.Norwegian:
						return "Målefeil med";

					case ZalriVia.AvailableLanguages.Deutsch:
						return "Messfehler mit";

					case ZalriVia.AvailableLanguages.Czech:
						return "Meřicí chyba s";

					case ZalriVia.AvailableLanguages.Dutch:
						return "Meetfout met";

					case ZalriVia.AvailableLanguages.Espanol:
						return "Error en las medidas";

					case ZalriVia.AvailableLanguages.French:
						return "Erreur de mesure avec";

					case ZalriVia.AvailableLanguages.Italian:
						return "Errore di misura con";

					case ZalriVia.AvailableLanguages.Polish:
						return "B³¹d pomiaru";

					case ZalriVia.AvailableLanguages.Russian:
						return "Ошибки измерения с";

					case ZalriVia.AvailableLanguages.Suomi:
						return "Mittausvirheitä";

					case ZalriVia.AvailableLanguages.Swedish:
						return "Mätfel med";

					case ZalriVia.AvailableLanguages.Turkish:
						return "olcum hatası";
				}

				// English fallback, which ends in the preposition "with".
				return "Measurement errors with";
			}
		}

		/// <summary>
		/// Leading fragment of a message about new estimates. The Turkish entry begins with a
		/// suffix and the Polish one has no trailing preposition. So if a caller joins this with
		/// other text, the word order will not match across languages.
		/// </summary>
		public string GPS_NewEstimatesBasedOn
        {
            get
            {
                // Twelve language cases; Korean and any unlisted language reach the English
                // return.
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Nye estimat basert på";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Neue Schätzungen basieren auf";

                    case ZalriVia.AvailableLanguages.Czech:
                        return "Nové odhady založena na";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Nieuwe inschatting gebaseerd op";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Nuevas estimaciones basadas en";

                    case ZalriVia.AvailableLanguages.French:
                        return "Nouvelle estimation basé sur";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "nuove stime basate su";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Nowe obliczenia";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Новые оценки основаны на";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Uusien arvojen perusteena";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Ny uppskattning baserad på";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "a dayanan yeni hesaplamalar";
                }

                // English fallback, which ends in the preposition "on".
                return "New estimates based on";
            }
        }

		/// <summary>
		/// Status message shown when the GNSS receiver cannot be reached. All thirteen non-English
		/// language cases listed in this file's fuller properties are covered here.
		/// </summary>
		public string GPS_NoContact
        {
            get
            {
                // A matched case returns at once; any unmatched value leaves the switch and gets
                // the English message.
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Ingen kontakt med GNSS rover";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Kein Kontakt mit GNSS";

                    case ZalriVia.AvailableLanguages.Czech:
                        return "Bez spojení s GNSS";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Geen contact met GNSS-ontvanger";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Fallo comunicación c/GNSS";

                    case ZalriVia.AvailableLanguages.French:
                        return "Pas de connection avec GNSS";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Nessuna conn. GNSS";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Brak sygnalu GNSS";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Нет связи с GNSS";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Ei yhteyttä GNSS";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Ingen kontakt med GNSS";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "GNSS ile baglantı yok";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "GPS 감지 실패";
                }

                // English fallback for any language without a case above.
                return "No contact with GNSS rover";
            }
        }

		/// <summary>
		/// The returned text is an instruction to set up corrections, not a statement that none is
		/// set. Five languages have their own wording and the rest get the English prompt.
		/// </summary>
		public string GPS_NoCorrectionSetupSet
        {
            get
            {
                // Norwegian, Deutsch, Dutch, Suomi and Swedish are matched; every other value
                // falls through.
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Sett korreksjonsoppsett";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Korrektur-Setup einstellen";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Stel correctie setup in";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Asenna korjaus signaali";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Ange Korrektion";
                }

                return "Set correction setup";
            }
        }

		/// <summary>
		/// Result message for a firmware search. Only four languages are translated, so Deutsch and
		/// the other languages without a case get the English sentence.
		/// </summary>
		public string GPS_NoNewFirmware
        {
            get
            {
                // Unmatched values leave the switch and reach the English return.
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Ingen ny firmware funnet";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Geen nieuwe firmware gevonden";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Laiteohjelmistoa ei löytynyt";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Ingen ny firmware hittades";
                }

                return "No new firmware found";
            }
        }

		/// <summary>
		/// The returned text is a prompt to install a position system. It covers thirteen language
		/// cases, the same set as the GNSS no-contact message.
		/// </summary>
		public string GPS_NoPositionSystemInstalled
        {
            get
            {
                // Each case returns directly; values not listed reach the English fallback.
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Installer posisjonssystem";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Installiere Positionssystem";

                    case ZalriVia.AvailableLanguages.Czech:
                        return "Instalace souřadnicového systemu";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Installeer positiesysteem";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Instalar receptor GNSS";

                    case ZalriVia.AvailableLanguages.French:
                        return "Systéme de position installé";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Installa sistema di posizionamento";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Miejsce montazu";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Задать положение системы";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Asenna paikannusjärjestelmä";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Installera positionssystem";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "pozisyon sistemini yukle.";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "위치 시스템 인스톨";
                }

                // English fallback for every value not matched above.
                return "Install position system";
            }
        }

		/// <summary>
		/// Label placed before the count of stored reference points. The French, Suomi and Turkish
		/// entries have no trailing colon, unlike the English one and most others.
		/// </summary>
		public string GPS_NrOfRefPointsStored
        {
            get
            {
                // Thirteen language cases; any other value falls through to the English label.
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Antall lagrede referansepunkter:";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Anzahl der gespeicherten Referenzpunkte:";

                    case ZalriVia.AvailableLanguages.Czech:
                        return "Počet ulozených referencních bodů:";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Aantal opgeslagen referentiepunten:";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Número de puntos de referencia guardados:";

                    case ZalriVia.AvailableLanguages.French:
                        return "Nombre de points de référence stockés";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Punto di riferimento salvato";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Numer punktu referencyjnego:";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Число хранимых опорных точек:";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Tallennettujen referenssipisteiden määrä";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Antal lagrade referenspunkter:";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "saklanan referans noktalarının sayısı";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "저장된 기준 포인트 수:";
                }

                return "Number of reference points stored:";
            }
        }

		/// <summary>
		/// Suffix-style status text. Every entry except Suomi starts in lower case, unlike the
		/// other labels in this class. Polish and Korean have no case and get the English text.
		/// </summary>
		public string GPS_NotRecognized
        {
            get
            {
                // Unmatched values, Polish and Korean among them, leave the switch and reach the
                // English return below.
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "ikke gjenkjent";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "nicht erkannt";

                    case ZalriVia.AvailableLanguages.Czech:
                        return "nejsou rozpoznány";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "niet herkend";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "no reconocida";

                    case ZalriVia.AvailableLanguages.French:
                        return "non reconnu";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "non riconosciuta";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "не распознана";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Ei tunnettu";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "känns inte igen";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "tanımlanamadı.";
                }

                return "not recognized";
            }
        }

        /// <summary>
        /// Notice that data is being logged to disk while the screen is open. Five languages have
        /// their own wording and the rest get the English sentence.
        /// </summary>
        public string GPS_LoggingToDiskWhileHere
        {
            get
            {
                // Norwegian, Deutsch, Dutch, Suomi and Swedish are matched here.
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lagrer til disk i dette vinduet";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Speicherung auf Festplatte während dieser Ansicht";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Er wordt data gelogd zolang dit scherm is geopend";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kirjaus muistiin tässä tilassa";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Lagrar till disc.";
                }

                return "Logging to disk while in this window";
            }
        }

		/// <summary>
		/// Location suffix for files on USB storage. This is the only property in this file with a
		/// Danish case. Norwegian and Swedish share one section through stacked labels.
		/// </summary>
		public string GPS_OnUSB
        {
            get
            {
                // An empty Norwegian section shares the Swedish return, giving both languages the
                // same string.
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "på USB";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "auf USB";

                    case ZalriVia.AvailableLanguages.Czech:
                        return "na USB";

                    case ZalriVia.AvailableLanguages.Danish:
                        return "på UBS";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "op USB-stick";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "unidad USB";

                    case ZalriVia.AvailableLanguages.French:
                        return "sur USB";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "nell'USB";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "на USB";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "USB muistilla";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "USB dosyaları";
                }

                // Returned for Polish, Korean and any other language without a case above.
                return "on USB";
            }
        }

		/// <summary>
		/// Label for the east coordinate of the origin. Only the Dutch entry tags it with an axis
		/// letter, X, matching Y in the north counterpart below.
		/// </summary>
		public string GPS_OriginEast
        {
            get
            {
                // Four language cases; all others get "Origin east".
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Nullpunkt øst";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Oorsprong Oost (X)";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Itäinen alkupiste";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Ursprunglig Öst";
                }

                return "Origin east";
            }
        }

		/// <summary>
		/// Label for the north coordinate of the origin; it follows the same four-language pattern
		/// as the east property above.
		/// </summary>
		public string GPS_OriginNorth
        {
            get
            {
                // Unmatched values leave the switch and reach the English return.
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Nullpunkt nord";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Oorsprong Noord (Y)";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Pohjoinen alkupiste";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Ursprunglig Norr";
                }

                return "Origin north";
            }
        }

		/// <summary>
		/// Catch-all label for an "other" choice. It covers twelve language cases; Korean has none
		/// and gets the English word.
		/// </summary>
		public string GPS_Other
        {
            get
            {
                // Each matched case returns immediately; anything else falls through.
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Andre";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Andere";

                    case ZalriVia.AvailableLanguages.Czech:
                        return "Další";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Overige";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Otros";

                    case ZalriVia.AvailableLanguages.French:
                        return "Autre";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Altro";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Inny";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Другой";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Toinen";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Övriga";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "diger";
                }

                return "Other";
            }
        }

		/// <summary>
		/// Instruction to put the bucket tip on a numbered reference point. The endings differ:
		/// some entries stop at a number marker, one ends in a colon, and the Turkish and Korean
		/// entries have neither. If a caller appends a point number, it will not read the same way
		/// in every language.
		/// </summary>
		public string GPS_PlaceBucketTipOnRefPointNr
		{
			get
			{
				// Thirteen language cases; any other value reaches the English instruction after
				// the switch.
				switch (this.SelectedLanguage)
				{
					case ZalriVia.AvailableLanguages.Norwegian:
						return "Plasser skuffetippen på referansepunkt nr";

					case ZalriVia.AvailableLanguages.Deutsch:
						return "Bitte platzieren Sie die Löffelspitze auf den Referenzpunkt Nr.";

					case ZalriVia.AvailableLanguages.Czech:
						return "Přesuňte spičku lžice na referenční bod číslo:";

					case ZalriVia.AvailableLanguages.Dutch:
						return "Plaats bakpunt op ref.puntnummer";

					case ZalriVia.AvailableLanguages.Espanol:
						return "Apoyar punta de cazo sobre pto.de ref. núm.";

					case ZalriVia.AvailableLanguages.French:
						return "Placez l'extrémité du godet sur le pointe de référence nr";

					case ZalriVia.AvailableLanguages.Italian:
						return "Appoggia la punta della benna sul caposaldo nr";

					case ZalriVia.AvailableLanguages.Polish:
						return "Polóz ³yzke na punkcie o nr";

					case ZalriVia.AvailableLanguages.Russian:
						return "Поставьте край ковша на опорную точку №";

					case ZalriVia.AvailableLanguages.Suomi:
						return "Asenna kauhan kärki referenssipisteeseen nro.";

					case ZalriVia.AvailableLanguages.Swedish:
						return "Placera skopskäret på referenspunkt nr";

					case ZalriVia.AvailableLanguages.Turkish:
						return "referans noktasına kova ucunu yerlestir";

					case ZalriVia.AvailableLanguages.Korean:
						return "버켓 팁을 기준 포인트에 위치하세요";
				}

				// English fallback, which ends with "nr" so that a number can follow.
				return "Place bucket tip on reference point nr";
			}
		}

		/// <summary>
		/// Label for the power-supply setting. Five languages have their own word and all others
		/// get the English label.
		/// </summary>
		public string GPS_PowerSupply
        {
            get
            {
                // Norwegian, Deutsch, Dutch, Suomi and Swedish are matched; any other value falls
                // through to the return below.
                switch(this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Strømkilde";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Stromversorgung";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Voeding";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Voimanlähde";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Strömförsörjning";
                }

                return "Power supply";
            }
        }
    }
}
