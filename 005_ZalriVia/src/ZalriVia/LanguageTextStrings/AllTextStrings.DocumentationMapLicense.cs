/*
 * Supplies the on-screen text for the documentation, background-map, line, bucket-limit and
 * license screens in the language currently chosen. Each property has only a getter, which
 * switches on the shared enumAvailableLanguages field at the moment it is read and returns a
 * literal string. Changing that field therefore changes every string read afterwards, with no
 * cache to clear or rebuild. A language with no case of its own in a property gets that property's
 * fallback text. The properties keep no state of their own, so they can be read in any order and
 * as often as needed.
 */
namespace ZalriVia.LanguageTextStrings
{
    using System.Windows.Forms;
    using ClassDefinitionsCE;
    using ZalriVia.GnssPositioning;
    using CyrerexClientCE;
    using CalriLio;


	internal partial class AllTextStrings
	{
        /// <summary>
        /// Holds the language that every property in this part switches on. It is not readonly, so
        /// it can change while the program runs, and each getter picks it up on its next read.
        /// Until it is assigned, it holds the enum's default value, and the switches select
        /// whichever case matches that value.
        /// </summary>
        AvailableLanguages enumAvailableLanguages;

        /// <summary>
        /// Heading text for documentation. Swedish and Deutsch return the same word through
        /// separate cases. French, English and the default also share one word, so a language with
        /// no case here, such as Polish or Korean, shows the English heading.
        /// </summary>
        internal string Documentation_Documentation
        {
            get{
                // The switch runs on every read, so a caller that stores the returned string keeps
                // the old language after enumAvailableLanguages changes. To follow a language
                // change, the caller has to read the property again.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Dokumentasjon";
                    case AvailableLanguages.Swedish:
                        return "Dokumentation";
					case AvailableLanguages.Deutsch:
						return "Dokumentation";
                    case AvailableLanguages.Espanol:
						return "Documentación";
					case AvailableLanguages.French:
						return "Documentation";
                    case AvailableLanguages.English:
                        return "Documentation";
					case AvailableLanguages.Italian:
						return "Documentazione";
					case AvailableLanguages.Russian:
						return "Документация";
					case AvailableLanguages.Turkish:
						return "Dokümantasyon";
					case AvailableLanguages.Dutch:
						return "Documentatie";
                    case AvailableLanguages.Suomi:
						return "Dokumentointi";
					case AvailableLanguages.Czech:
						return "Dokumentace";

					// Catches every language that has no case above. Adding a translation means
					// adding a case before this label; otherwise the new language gets this text.
					default:
                        return "Documentation";
                }
            }
        }

		/// <summary>
		/// Label for clearing the points currently shown. Only seven languages have their own text
		/// here, which is fewer than in most neighbouring properties.
		/// </summary>
		internal string Documentation_ResetPointsDiggingWindow
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Slett punkter vist";
					case AvailableLanguages.Swedish:
						return "Radera punkt";
					case AvailableLanguages.Deutsch:
						return "Angezeigte Punkte zurücksetzen";
					case AvailableLanguages.Dutch:
						return "reset aangegeven punten";
					case AvailableLanguages.English:
						return "Reset points shown";
					case AvailableLanguages.Polish:
						return "Wyczyœæ widoczne punkty";
                    case AvailableLanguages.Suomi:
                        return "Näytä oletusarvo pisteet";
					default:
						// Debug.Assert is compiled only when DEBUG is defined. In a debug build, a
						// language without a case here, for example Italian, first raises an
						// assertion failure and then returns the English text. A release build
						// skips the assertion and goes straight to the English text.
						System.Diagnostics.Debug.Assert(false);
						return "Reset points shown";
				}
			}
		}

        /// <summary>
        /// Only Norwegian, Swedish, Finnish and Dutch have their own wording. All other languages,
        /// including any added to the enum later, get the English word.
        /// </summary>
        internal string Documentation_Last
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Siste";
                    case AvailableLanguages.Swedish:
                        return "Lagra direkt";
                    case AvailableLanguages.Suomi:
                        return "Viimeinen";
                    case AvailableLanguages.Dutch:
                        return "Laatste";
                    case AvailableLanguages.English:
                    // English and Deutsch are stacked onto the default label, so they share its
                    // text. Removing these two labels would not change any result; for example,
                    // Deutsch would still get "Last".
                    case AvailableLanguages.Deutsch:
                    default:
                        return "Last";
                }
            }
        }

        /// <summary>
        /// Label for automatic storing. Norwegian and Swedish have separate cases that return
        /// identical text, so either one can be edited without affecting the other.
        /// </summary>
        internal string Documentation_AutomaticToUSB
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Automatisk lagring";
                    case AvailableLanguages.Swedish:
                        return "Automatisk lagring";
                    case AvailableLanguages.Suomi:
                        return "Automaattinen tallennus";
                    case AvailableLanguages.Dutch:
                        return "Automatisch opslaan";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Deutsch:
                    default:
                        return "Automatic storage";
                }
            }
        }

		/// <summary>
		/// Label for showing stored coordinates in 3D. Only Norwegian, Swedish and Dutch are
		/// translated. Deutsch is stacked with English and the default, so a German user sees the
		/// English text, and so does any language not listed.
		/// </summary>
		internal string Documentation_ShowPointsDiggingWindow
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Vis lagrede koordinater 3D";
					case AvailableLanguages.Swedish:
						return "Visa sparade koordinater i 3D";
					case AvailableLanguages.Dutch:
						return "Toon opgeslagen coordinaten in 3D";
					case AvailableLanguages.English:
					case AvailableLanguages.Deutsch:
					default:
						return "Show stored coordinates in 3D";
				}
			}
		}

        /// <summary>
        /// Prompt label for entering a remark. Most languages have their own case here. The Polish
        /// and Turkish texts differ in meaning from "Remark" in the shown strings, so changing one
        /// translation does not require touching the others.
        /// </summary>
        internal string Documentation_EnterRemark
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Merknad";
                    case AvailableLanguages.Swedish:
                        return "Märkning";
					case AvailableLanguages.Deutsch:
						return "Bemerkung";
					case AvailableLanguages.Suomi:
						return "Uusi merkki";
					case AvailableLanguages.Dutch:
						return "Opmerking";
					case AvailableLanguages.Italian:
						return "nota";
					case AvailableLanguages.Russian:
						return "Примечание";
					case AvailableLanguages.Turkish:
						return "isaret";
					case AvailableLanguages.Polish:
						return "Edytuj";
					case AvailableLanguages.Czech:
						return "Poznámka";
					case AvailableLanguages.Espanol:
						return "Indicación";
					case AvailableLanguages.French:
						return "Remarque";
                    // Korean has its own case but returns the same English word as the default.
                    // Placing a Korean translation here changes only Korean output.
                    case AvailableLanguages.Korean:
                        return "Remark";
                    case AvailableLanguages.English:
                    default:
                        return "Remark";
                }
            }
        }

        /// <summary>
        /// Prompt label for a code. Several languages return the same spelling through separate
        /// cases. Dutch, Polish and French all return the English word, and Swedish, Turkish and
        /// Czech share one spelling, so each can be changed independently.
        /// </summary>
        internal string Documentation_EnterCode
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kode";
                    case AvailableLanguages.Swedish:
                        return "Kod";
					case AvailableLanguages.Deutsch:
						return "Kode";
					case AvailableLanguages.Suomi:
						return "Koodi";
					case AvailableLanguages.Dutch:
						return "Code";
					case AvailableLanguages.Italian:
						return "Codice";
					case AvailableLanguages.Russian:
						return "Код";
					case AvailableLanguages.Turkish:
						return "Kod";
					case AvailableLanguages.Polish:
						return "Code";
					case AvailableLanguages.Czech:
						return "Kod";
					case AvailableLanguages.Espanol:
						return "Código";
					case AvailableLanguages.French:
						return "Code";
                    case AvailableLanguages.Korean:
                        return "코드";
                    case AvailableLanguages.English:
                    default:
                        return "Code";
                }
            }
        }

        /// <summary>
        /// Prompt label for a calculation code. The Russian case returns the English text
        /// unchanged, so a Russian user sees the same wording as the default until that case is
        /// edited.
        /// </summary>
        internal string Documentation_EnterCalculationCode
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kalkulasjonskode";
                    case AvailableLanguages.Swedish:
                        return "Beräkningskod";
					case AvailableLanguages.Deutsch:
						return "Berechnungskode";
					case AvailableLanguages.Suomi:
						return "Laske koodi";
					case AvailableLanguages.Dutch:
						return "Berekening code";
					case AvailableLanguages.Italian:
						return "Calcolo codice";
					case AvailableLanguages.Russian:
						return "Calculation code";
					case AvailableLanguages.Turkish:
						return "hesaplama kodu";
					case AvailableLanguages.Polish:
						return "Obliczanie";
					case AvailableLanguages.Czech:
						return "Výpočet kodu";
					case AvailableLanguages.Espanol:
						return "Calculando código";
					case AvailableLanguages.French:
						return "Code calculé";
                    case AvailableLanguages.Korean:
                        return "코드 계산";
                    case AvailableLanguages.English:
                    default:
                        return "Calculation code";
                }
            }
        }

        /// <summary>
        /// Message shown when there is no documentation. Only the Spanish text ends with a full
        /// stop. Code that appends punctuation or concatenates this message with other text gets a
        /// doubled stop for Spanish alone.
        /// </summary>
        internal string Documentation_NoDocumenation
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ingen dokumentasjon";
                    case AvailableLanguages.Swedish:
                        return "Ingen dokumentation";
					case AvailableLanguages.Deutsch:
						return "Keine Dokumentation";
					case AvailableLanguages.Suomi:
						return "Ei dokumenttia";
					case AvailableLanguages.Dutch:
						return "Geen documentatie";
					case AvailableLanguages.Italian:
						return "nessuna documentazione";
					case AvailableLanguages.Russian:
						return "Нет документации";
					case AvailableLanguages.Turkish:
						return "dokumantasyon yok";
					case AvailableLanguages.Polish:
						return "Brak dokumentacji";
					case AvailableLanguages.Czech:
						return "Bez dokumentace";
					case AvailableLanguages.Espanol:
						return "Falta documentación.";
					case AvailableLanguages.French:
						return "Pas de documentation";
                    case AvailableLanguages.Korean:
                        return "No documentation";
                    case AvailableLanguages.English:
                    default:
                        return "No documentation";
                }
            }
        }

        /// <summary>
        /// Label in front of an export file-type choice. Korean and English share the default
        /// wording. The Dutch text is phrased as saving under a file type rather than a literal
        /// "export as type".
        /// </summary>
        internal string Documentation_ExportASType
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Eksporter som";
                    case AvailableLanguages.Swedish:
                        return "Exportera som";
					case AvailableLanguages.Deutsch:
						return "Exportiere als Typ";
					case AvailableLanguages.Suomi:
						return "Tuo muodossa";
					case AvailableLanguages.Dutch:
						return "Opslaan als bestandstype";
					case AvailableLanguages.Italian:
						return "Esporta per tipo";
					case AvailableLanguages.Russian:
						return "Экспорт как тип";
					case AvailableLanguages.Turkish:
						return "tip olarak export";
					case AvailableLanguages.Polish:
						return "Export jako typ";
					case AvailableLanguages.Czech:
						return "Exportovat jako typ";
					case AvailableLanguages.Espanol:
						return "Expotar como tipo";
					case AvailableLanguages.French:
						return "Export de type";
                    case AvailableLanguages.Korean:
                        return "Export as type";
                    case AvailableLanguages.English:
                    default:
                        return "Export as type";
                }
            }
        }

        /// <summary>
        /// Only Italian gets a spaced form. Every other language, including ones translated
        /// elsewhere in this class, falls to the default, so the text is "Kof" everywhere except
        /// Italian.
        /// </summary>
        internal string Documentation_Kof
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Italian:
                        return "K of";
                    default:
                        return "Kof";
                }
            }
        }

        /// <summary>
        /// Confirmation text after a coordinate has been stored. The Polish case returns the
        /// English sentence, and the Spanish text is abbreviated, which keeps it short where space
        /// is tight.
        /// </summary>
        internal string Documentation_CoordinateStored
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Koordinat lagret";
                    case AvailableLanguages.Swedish:
                        return "Koordinat sparad";
					case AvailableLanguages.Deutsch:
						return "Koordinate gespeichert";
					case AvailableLanguages.Suomi:
						return "Kordinaatti tallennettu";
					case AvailableLanguages.Dutch:
						return "Coördinaat opgeslagen";
					case AvailableLanguages.Italian:
						return "Coordinate memorizzate";
					case AvailableLanguages.Russian:
						return "Сохраненная координата";
					case AvailableLanguages.Turkish:
						return "saklanan koordinat";
					case AvailableLanguages.Polish:
						return "Coordinate stored";
					case AvailableLanguages.Czech:
						return "Souřadnice uloženy";
					case AvailableLanguages.Espanol:
						return "Coord.almacenada";
					case AvailableLanguages.French:
						return "Coordonnée sauvegardée";
                    case AvailableLanguages.Korean:
                        return "좌표 저장 완료";
                    case AvailableLanguages.English:
                    default:
                        return "Coordinate stored";
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, this switch has no default label. Languages without a case
        /// leave the switch and reach the return that follows it.
        /// </summary>
        internal string Documentation_Export
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Eksporter";
                    case AvailableLanguages.Swedish:
                        return "Exportera";
					case AvailableLanguages.Deutsch:
						return "Export";
					case AvailableLanguages.Suomi:
						return "Tuo";
					case AvailableLanguages.Dutch:
						return "Exporteer";
					case AvailableLanguages.Italian:
						return "esportare";
					case AvailableLanguages.Russian:
						return "Экспорт";
					case AvailableLanguages.Turkish:
						return "Export";
					case AvailableLanguages.Czech:
						return "Exportovat";
					case AvailableLanguages.Espanol:
						return "Exportar";
					case AvailableLanguages.French:
						return "Export";
				}
				// Reached by English, Polish, Korean and any enum value not listed above. For
				// example, Korean matches no case, exits the switch and gets "Export". This return
				// also makes the getter compile: without it, the path past the switch would have
				// no return value.
				return "Export";
            }
        }

        /// <summary>
        /// Status word marking an item as changed. Every language listed in the enum cases has its
        /// own word, and English shares the default text.
        /// </summary>
        internal string Documentation_Changed
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Endret";
                    case AvailableLanguages.Swedish:
                        return "Ändrat";
					case AvailableLanguages.Deutsch:
						return "Geändert";
					case AvailableLanguages.Suomi:
						return "Vaihdettu";
					case AvailableLanguages.Dutch:
						return "Gewijzigd";
					case AvailableLanguages.Italian:
						return "Cambiato";
					case AvailableLanguages.Russian:
						return "Изменено";
					case AvailableLanguages.Turkish:
						return "degisti";
					case AvailableLanguages.Polish:
						return "Zmienione";
					case AvailableLanguages.Czech:
						return "Změněno";
					case AvailableLanguages.Espanol:
						return "Cambiado";
					case AvailableLanguages.French:
						return "Changée";
                    case AvailableLanguages.Korean:
                        return "변경 됨";
                    case AvailableLanguages.English:
                    default:
                        return "Changed";
                }
            }
        }

		/// <summary>
		/// Completion text for the background-map steps. All thirteen languages handled here have
		/// their own word, so only an unlisted enum value reaches the English default.
		/// </summary>
		internal string BackGroundMap_Done
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Ferdig";
					case AvailableLanguages.Swedish:
						return "Klar";
					case AvailableLanguages.Deutsch:
						return "Erledigt";
					case AvailableLanguages.Suomi:
						return "Tehty";
					case AvailableLanguages.Dutch:
						return "Klaar";
					case AvailableLanguages.Italian:
						return "Fatto";
					case AvailableLanguages.Russian:
						return "Сделано";
					case AvailableLanguages.Turkish:
						return "yapıldı";
					case AvailableLanguages.Polish:
						return "Gotowe";
					case AvailableLanguages.Czech:
						return "Hotovo";
					case AvailableLanguages.Espanol:
						return "Hecho";
					case AvailableLanguages.French:
						return "Fait";
					case AvailableLanguages.Korean:
						return "완료";
					case AvailableLanguages.English:
					default:
						return "Done";
				}
			}
		}

		/// <summary>
		/// Instruction telling the operator to place the bucket on a point and then press the next
		/// button. The Dutch, Spanish and Korean texts put the button name in quotes, while the
		/// others do not.
		/// </summary>
		internal string BackGroundMap_SetBucketPushNext
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Sett skuffa på punkt, trykk neste";
					case AvailableLanguages.Swedish:
						return "Placera skopskäret på punkten, tryck nästa";
					case AvailableLanguages.Suomi:
						return "Aseta kauhan pisteeseen ja paina seuraava";
					case AvailableLanguages.Dutch:
						return "Zet de bak op het punt, kies 'Volgende'";
					case AvailableLanguages.Italian:
						return "Metti la benna sul punto e premi avanti";
					case AvailableLanguages.Russian:
						return "Установите ковш на точку, нажмите Далее";
					case AvailableLanguages.Turkish:
						return "nokta uzerınde kovayı ayarla,ileri ye bas.";
					case AvailableLanguages.Polish:
						return "Ustaw ³y¿kê na punkcie i wciœnij nastepny";
					case AvailableLanguages.Czech:
						return "Nastav lžici na bod a zmžčkni další";
					case AvailableLanguages.Espanol:
						return "Apoye cazo sobre punto, pulse 'Siguiente'.";
					case AvailableLanguages.French:
						return "Mettez le godet sur un point, appuyez sur suivant";
					case AvailableLanguages.Korean:
						return "버켓을 포인트에 위치하고 '다음'을 누르세요";
					// Deutsch is stacked with English and the default, so a German user gets the
					// English instruction. A German translation needs its own case above these
					// labels.
					case AvailableLanguages.Deutsch:
					case AvailableLanguages.English:
					default:
						return "Set bucket on point, push next";
				}
			}
		}

		/// <summary>
		/// Message for when there is no background data. In every language the text says there are
		/// no lines. The Polish case returns the English text.
		/// </summary>
		internal string BackGroundMap_NoBackGroundMap
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Ingen linjer";
					case AvailableLanguages.Swedish:
						return "Inga linjer";
					case AvailableLanguages.Deutsch:
						return "Keine linien";
					case AvailableLanguages.Suomi:
						return "Ei linja";
					case AvailableLanguages.Dutch:
						return "Geen lijnen";
					case AvailableLanguages.Italian:
						return "nessuna linea";
					case AvailableLanguages.Russian:
						return "Нет линий";
					case AvailableLanguages.Turkish:
						return "hat yok";
					case AvailableLanguages.Polish:
						return "No lines";
					case AvailableLanguages.Czech:
						return "Bez linie";
					case AvailableLanguages.Espanol:
						return "Faltan líneas.";
					case AvailableLanguages.French:
						return "Pas de lignes";
					case AvailableLanguages.Korean:
						return "라인 없음";
					case AvailableLanguages.English:
					default:
						return "No lines";
				}
			}
		}

		/// <summary>
		/// Heading for the list of background information files. Deutsch shares the English text
		/// through the stacked labels, and any language not listed also falls to that text.
		/// </summary>
		internal string BackGroundMap_BackGroundMapFiles
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Filer bakgrunnsinformasjon";
					case AvailableLanguages.Swedish:
						return "Bakgrundsinformationsfil";
					case AvailableLanguages.Suomi:
						return "Taustatiedon tiedostot";
					case AvailableLanguages.Dutch:
						return "Achtergrondinfo";
					case AvailableLanguages.English:
					case AvailableLanguages.Deutsch:
					default:
						return "Background info files";
				}
			}
		}

		/// <summary>
		/// Heading for background information. Dutch has no case here, although it has one in the
		/// neighbouring file and add properties, so a Dutch user sees English on this one heading.
		/// </summary>
		internal string BackGroundMap_BackGroundMap
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Bakgrunnsinformasjon";
					case AvailableLanguages.Swedish:
						return "Bakgrund";
					case AvailableLanguages.Suomi:
						return "Taustatieto";
					case AvailableLanguages.English:
					case AvailableLanguages.Deutsch:
					default:
						return "Background info";
				}
			}
		}

		/// <summary>
		/// Label for adding background information. It is translated for the same four languages as
		/// the file heading, and the rest get the English default.
		/// </summary>
		internal string BackGroundMap_AddGroundMap
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Legg til bakgrunnsinformasjon";
					case AvailableLanguages.Swedish:
						return "Lägg till bakgrundsinfo";
					case AvailableLanguages.Suomi:
						return "Lisää taustatieto";
					case AvailableLanguages.Dutch:
						return "Voeg achtergrondinfo toe";
					case AvailableLanguages.English:
					case AvailableLanguages.Deutsch:
					default:
						return "Add background info";
				}
			}
		}

		/// <summary>
		/// Label for a new line. The Polish and Korean texts end with a colon while the others do
		/// not. Spanish and Czech have no case and show the English text.
		/// </summary>
		internal string BackGroundMap_NewBackGroundMap
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Ny linje";
					case AvailableLanguages.Swedish:
						return "Ny linje";
					case AvailableLanguages.Deutsch:
						return "Neue linie";
					case AvailableLanguages.Suomi:
						return "Uusi linja";
					case AvailableLanguages.Dutch:
						return "Nieuwe lijn";
					case AvailableLanguages.Italian:
						return "Nuova linea";
					case AvailableLanguages.Russian:
						return "Новая линия";
					case AvailableLanguages.Turkish:
						return "yeni hat";
					case AvailableLanguages.Polish:
						return "Nowa linia:";
					case AvailableLanguages.French:
						return "Nouvelle ligne";
					case AvailableLanguages.Korean:
						return "신규 라인:";
					case AvailableLanguages.English:
					default:
						return "New line";
				}
			}
		}

		/// <summary>
		/// Name of the cut-line element. Only Norwegian, Swedish and Dutch are translated. English
		/// is stacked with the default, so every other language gets the hyphenated English form.
		/// </summary>
		internal string Project_CutLine
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Kuttlinje";
					case AvailableLanguages.Swedish:
						return "Schaktlinje";
					case AvailableLanguages.Dutch:
						return "Snijlijn";
					case AvailableLanguages.English:
					default:
						return "Cut-line";
				}
			}
		}

		/// <summary>
		/// Name of the fill line model. Norwegian and Swedish return identical text through
		/// separate cases, and Dutch has its own wording.
		/// </summary>
		internal string Project_FillLineModel
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Fyll linjemodell";
					case AvailableLanguages.Swedish:
						return "Fyll linjemodell";
					case AvailableLanguages.Dutch:
						return "Vul lijnmodel";
					case AvailableLanguages.English:
					default:
						return "Fill linemodel";
				}
			}
		}

		/// <summary>
		/// Word for a line. As in the new-line label, the Polish and Korean texts carry a trailing
		/// colon, so a caller that adds its own colon shows two for those languages.
		/// </summary>
		internal string Project_Line
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Linje";
					case AvailableLanguages.Swedish:
						return "Linje";
					case AvailableLanguages.Deutsch:
						return "Linie";
					case AvailableLanguages.Suomi:
						return "Linja";
					case AvailableLanguages.Dutch:
						return "Lijn";
					case AvailableLanguages.Italian:
						return "Linea";
					case AvailableLanguages.Russian:
						return "линия";
					case AvailableLanguages.Turkish:
						return "Hat";
					case AvailableLanguages.Polish:
						return "Linia:";
					case AvailableLanguages.French:
						return "Ligne";
					case AvailableLanguages.Korean:
						return "라인:";
					case AvailableLanguages.English:
					default:
						return "Line";
				}
			}
		}

		/// <summary>
		/// Label for the left edge of the bucket teeth. English has an explicit case that returns
		/// the same text as the default. Polish has no case, so it gets "Left limit", and Spanish
		/// uses an abbreviation.
		/// </summary>
		internal string Belrobex_BucketTeethLeftLimit
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Venstre kant";
					case AvailableLanguages.English:
						return "Left limit";
					case AvailableLanguages.Swedish:
						return "Vänster kant";
					case AvailableLanguages.Deutsch:
						return "Linke Grenze";
                    case AvailableLanguages.Suomi:
                        return "Vasen raja";
                    case AvailableLanguages.Dutch:
                        return "Linkse limiet";
					case AvailableLanguages.French:
						return "Limite gauche";
					case AvailableLanguages.Italian:
						return "Limite sinistro";
					case AvailableLanguages.Russian:
						return "Левый предел";
					case AvailableLanguages.Turkish:
						return "Sol limit";
					case AvailableLanguages.Korean:
						return "좌측 한계";
					case AvailableLanguages.Espanol:
						return "Lím.Izqda";
					case AvailableLanguages.Czech:
						return "Levá mez";
					default:
						return "Left limit";
				}
			}
		}

		/// <summary>
		/// Mirror of the left-limit label. It covers the same set of languages, so the two labels
		/// always appear in the same language as each other. A language added to one property
		/// should be added to the other as well.
		/// </summary>
		internal string Belrobex_BucketTeethRightLimit
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Høyre kant";
					case AvailableLanguages.English:
						return "Right limit";
					case AvailableLanguages.Swedish:
						return "Höger kant";
					case AvailableLanguages.Deutsch:
						return "Rechte Grenze";
                    case AvailableLanguages.Suomi:
                        return "Oikea raja";
                    case AvailableLanguages.Dutch:
                        return "Rechtse limiet";
					case AvailableLanguages.French:
						return "Limite droite";
					case AvailableLanguages.Italian:
						return "Limite destro";
					case AvailableLanguages.Russian:
						return "Правый предел";
					case AvailableLanguages.Turkish:
						return "Sağ sınır";
					case AvailableLanguages.Korean:
						return "우측 한계";
					case AvailableLanguages.Espanol:
						return "Lím.Drcha";
					case AvailableLanguages.Czech:
						return "Pravá mez";
					default:
						return "Right limit";
				}
			}
		}

		/// <summary>
		/// First license prompt, asking the user to insert the coordinator. The Dutch text is a
		/// full sentence, much longer than the others, so a control that shows this text needs room
		/// for it.
		/// </summary>
		internal string License_InsertCoordinator
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Sett inn koordinator";
					case AvailableLanguages.English:
						return "Insert coordinator";
					case AvailableLanguages.Swedish:
						return "Sätt i koordinatorn";
					case AvailableLanguages.Deutsch:
						return "Koordinator eingeben";
					case AvailableLanguages.Suomi:
						return "Asenna koordinaatit";
					case AvailableLanguages.Dutch:
						return "Sluit de groene sensorontvanger achter op het beeldscherm aan";
					case AvailableLanguages.Italian:
						return "Inser. modulo wireless";
					case AvailableLanguages.Russian:
						return "Вставить координатор";
					case AvailableLanguages.Turkish:
						return "koordinator girisi";
					case AvailableLanguages.Korean:
						return "분배기 장착";
					case AvailableLanguages.Espanol:
						return "Insertar coordinador.";
					case AvailableLanguages.French:
						return "Insérez coordinateur";
					case AvailableLanguages.Polish:
						return "WprowadŸ wspó³rzêdne";
					default:
						return "Insert coordinator";
				}
			}
		}

		/// <summary>
		/// License prompt asking the user to contact the dealer and pass on the code. English has
		/// its own case with the same text as the default, so both must be edited together to
		/// change the English wording everywhere.
		/// </summary>
		internal string License_Contact_Dealer
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Kontakt forhandler og gi ham kode";
					case AvailableLanguages.English:
						return "Contact your dealer and give him code";
					case AvailableLanguages.Swedish:
						return "Kontakta din återförsäljare och ange koden";
					case AvailableLanguages.Suomi:
						return "Ota yhteyttä jälleenmyyjään ja anna koodi";
					case AvailableLanguages.Deutsch:
						return "Kontaktieren Sie Ihren Händler und geben Sie ihm den Code";
					case AvailableLanguages.Dutch:
						return "Neem contact op met uw dealer en geef hem deze code";
					case AvailableLanguages.Italian:
						return "Contatta la Talbelio con questo codice";
					case AvailableLanguages.Russian:
						return "Свяжитесь с дилером и дайте ему код";
					case AvailableLanguages.Turkish:
						return "yetkili satıcınıza danısın ve ona kodu verin.";
					case AvailableLanguages.Korean:
						return "구매처에 연락하세요";
					case AvailableLanguages.Espanol:
						return "Contacte con su proveedor/comercial y envíele el código.";
					case AvailableLanguages.French:
						return "Contactez votre revendeur et donnez lui le code";
					case AvailableLanguages.Polish:
						return "Skontaktuj siê z sprzedawc¹";
					default:
						return "Contact your dealer and give him code";
				}
			}
		}

		/// <summary>
		/// Prompt for the license code the dealer sends back. Its wording follows on from the
		/// contact prompt above. Every language listed there also has a case here, so the two
		/// messages appear in the same language.
		/// </summary>
		internal string License_EnterLicenseCode
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Skriv inn lisenskode du får tilbake";
					case AvailableLanguages.English:
						return "Enter license code he returns to you";
					case AvailableLanguages.Swedish:
						return "Skriv in svarskoden";
					case AvailableLanguages.Deutsch:
						return "Geben Sie den Lizenzcode ein, den er Ihnen zurückgibt";
					case AvailableLanguages.Suomi:
						return "Kirjoita lisenssikoodi minkä jälleenmyyjäsi ilmoittaa";
					case AvailableLanguages.Dutch:
						return "Voer de code in die u van uw dealer krijgt";
					case AvailableLanguages.Italian:
						return "Inserisci il codice licenza";
					case AvailableLanguages.Russian:
						return "Введите код лицензии, он вернется к Вам";
					case AvailableLanguages.Turkish:
						return "size verdigi lisans kodunu girin.";
					case AvailableLanguages.Korean:
						return "발행된 라이센스 코드를 입력하세요";
					case AvailableLanguages.Espanol:
						return "Introduzca el código de licencia que le haya proporcionado.";
					case AvailableLanguages.French:
						return "Entrez votre code";
					case AvailableLanguages.Polish:
						return "WprowadŸ kod licencji";
					default:
						return "Enter license code he returns to you";
				}
			}
		}

		/// <summary>
		/// Field label for the license code. It covers the same thirteen languages as the other
		/// license texts, and any other enum value gets the English default.
		/// </summary>
		internal string License_LicenseCode
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Lisenskode";
					case AvailableLanguages.English:
						return "License code";
					case AvailableLanguages.Swedish:
						return "Licenskod";
					case AvailableLanguages.Deutsch:
						return "Lizenzcode";
					case AvailableLanguages.Suomi:
						return "Lisenssikoodi";
					case AvailableLanguages.Dutch:
						return "Licentie code";
					case AvailableLanguages.Italian:
						return "codice licenza";
					case AvailableLanguages.Russian:
						return "Код лицензии";
					case AvailableLanguages.Turkish:
						return "Lisans kodu";
					case AvailableLanguages.Korean:
						return "라이센스 코드";
					case AvailableLanguages.Espanol:
						return "Código de licencia";
					case AvailableLanguages.French:
						return "Code de la licence";
					case AvailableLanguages.Polish:
						return "Kod licencji";
					default:
						return "License code";
				}
			}
		}
	}
}
