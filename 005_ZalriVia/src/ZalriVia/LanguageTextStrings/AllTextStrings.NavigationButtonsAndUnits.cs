/*
 * Supplies the on-screen captions for navigation buttons, length units, backup and import actions,
 * touch-screen calibration, and a few wizard and machine labels, each in the language held by
 * enumAvailableLanguages. Every property is a read-only getter built around one switch on that
 * language value, and its default branch returns English text. A language without its own case
 * therefore falls back to English rather than failing or returning null. Nothing is cached, so
 * each read runs the switch again and reflects the language selected at that moment.
 * Navigation_MeasuringUnit is the only property that chains lookups: it first switches on the
 * measuring unit reached through mainMenuForm.ex, then reads one of the unit-name properties,
 * which switch on the language.
 */
namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Caption for moving forward one step. It has cases for fourteen languages: Czech,
        /// Espanol, Norwegian, Swedish, Danish, Deutsch, Dutch, Suomi, French, Italian, Russian,
        /// Turkish, Polish and Korean. Any other AvailableLanguages value reaches default and gets
        /// "Next". Each case ends in a return, so the order of the cases does not change which text
        /// comes back, and the compiler rejects a duplicate label.
        /// </summary>
        internal string Navigation_Next
        {
            get
            {
                // enumAvailableLanguages is read fresh on every get, so after the language is
                // changed the next read returns the new text. Text that a caller has already
                // copied elsewhere keeps the old wording until it is read again.
                switch (enumAvailableLanguages)
                {
                    // Each case body is a braced block holding a single return. The braces only
                    // scope the block, and the return makes a break unnecessary, because C# does
                    // not allow control to fall through from one non-empty case into the next.
                    case AvailableLanguages.Czech:
                        {
                            return "Další";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Siguiente";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Neste";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Nästa";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Næste";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Weiter";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Volgende";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Seuraava";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Suivant";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Seguente";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Далее";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Sonraki";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Nastêpny";
                        }
					// Korean is the last named case before default. A language that should show
					// its own text in a given property needs a case like this in that property;
					// otherwise that property returns the English default for it.
					case AvailableLanguages.Korean:
					{
						return "다음";
					}
                    // Fallback for any value not matched above, such as a language missing from
                    // the fourteen cases or an integer cast into the enum. It returns the English
                    // word, so this getter never yields null.
                    default:
                        {
                            return "Next";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for returning one step. It has twelve language cases; unlike Navigation_Next,
        /// there is no Polish or Korean case. With either of those languages selected, the switch
        /// reaches default and returns "Back", while Navigation_Next on the same screen returns
        /// that language's own word.
        /// </summary>
        internal string Navigation_Back
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            // The Czech text here matches the Czech text of Navigation_Undo. The
                            // Turkish entries of the two properties also match, so in those two
                            // languages the Back and Undo captions read the same.
                            return "Zpět";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Atrás";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Tilbake";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Tillbaka";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Tilbage";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Zurück";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Terug";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Takaisin";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Retour";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Indietro";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Назад";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Geri";
                        }
                    // Reached by Polish, Korean and any other unlisted value. For example, with
                    // Polish selected this returns "Back", while Navigation_Next returns its
                    // Polish case.
                    default:
                        {
                            return "Back";
                        }
                }
            }
        }

        /// <summary>
        /// Name of the metric length unit. Callers can read it directly, and
        /// Navigation_MeasuringUnit reads it for the Meters setting and for any unit it does not
        /// recognize. Norwegian, Swedish, Danish, Deutsch, Dutch and Korean all return the same
        /// Latin-script word "Meter", while the default uses the "Metre" spelling. Each case holds
        /// its own literal, so editing one language leaves the others unchanged.
        /// </summary>
        internal string Navigation_Metre
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Metr";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Metro";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Meter";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Meter";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Meter";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Meter";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Meter";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Metri";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Mètre";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Metro";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Метр";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            // Turkish returns the same text as the default branch below. Changing
                            // the default alone would leave Turkish on the old spelling.
                            return "Metre";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Metry";
                        }
					case AvailableLanguages.Korean:
					{
						return "Meter";
					}
                    // Any language without a case here, for example one added to
                    // AvailableLanguages with no matching case, reads "Metre".
                    default:
                        {
                            return "Metre";
                        }
                }
            }
        }

        /// <summary>
        /// Name of the international foot unit; Navigation_MeasuringUnit reads it when the unit
        /// setting is Decimalfeet. Only Norwegian, Swedish, Dutch and Suomi have cases. The Dutch
        /// case returns exactly the default text, so Dutch and every unlisted language show the
        /// same caption.
        /// </summary>
        internal string Navigation_Feet
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        {
                            return "Internasjonale fot";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Int fot";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "International feet";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Kansainvälinen jalka (mittayksikkö)";
                        }
                    // Reached by ten of the fourteen languages handled in Navigation_Next: Czech,
                    // Espanol, Danish, Deutsch, French, Italian, Russian, Turkish, Polish and
                    // Korean. All of them show the English "International feet".
                    default:
                        {
                            return "International feet";
                        }
                }
            }
        }

        /// <summary>
        /// Name of the US survey foot unit; Navigation_MeasuringUnit reads it when the unit setting
        /// is USSurveyFeet. It covers the same four languages as Navigation_Feet. Norwegian and
        /// Dutch return the default text, so Norwegian and Deutsch both display "US Survey Feet".
        /// Swedish has a short form of its own, and Suomi gets the English words followed by a
        /// parenthesized addition.
        /// </summary>
        internal string Navigation_USSurveyFeet
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        {
                            return "US Survey Feet";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "US fot";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "US Survey Feet";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "US Survey Feet (mittayksikkö)";
                        }
                    // Every language without one of the four cases above lands here, so the
                    // caption for this unit is English for most of the languages used elsewhere in
                    // the class.
                    default:
                        {
                            return "US Survey Feet";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for the unit currently in use, chosen in two stages. First the switch picks a
        /// unit-name property from mainMenuForm.ex.GetMeasuringUnit; that property then picks text
        /// by language. For example, Decimalfeet with Swedish selected returns Navigation_Feet,
        /// which yields "Int fot". USSurveyFeet with Deutsch returns "US Survey Feet". Both
        /// settings are read on every access, so the caption follows either one as soon as it
        /// changes.
        /// </summary>
        internal string Navigation_MeasuringUnit
        {
            get
            {
                // This is the only getter here that reads anything besides enumAvailableLanguages.
                // It depends on the chain through mainMenuForm being reachable when it runs,
                // whereas every other property only evaluates a switch on the language.
                switch (mainMenuForm.ex.GetMeasuringUnit)
                {
                    // Meters maps to the metre caption, and so does the default below. The caption
                    // alone therefore cannot tell the Meters setting apart from an unrecognized
                    // unit value.
                    case MeasuringUnit.Meters:
                        {
                            return Navigation_Metre;
                        }
                    // The enum value is named Decimalfeet, but the caption it selects is the
                    // international-foot text from Navigation_Feet. The unit value's name and the
                    // wording shown to the user differ.
                    case MeasuringUnit.Decimalfeet:
                        {
                            return Navigation_Feet;
                        }
                    case MeasuringUnit.USSurveyFeet:
                        {
                            return Navigation_USSurveyFeet;
                        }
                    // Any MeasuringUnit value outside the three named ones gets the metre caption.
                    // Examples are a value added to the enum with no case here, or an integer cast
                    // into the enum.
                    default:
                        {
                            return Navigation_Metre;
                        }
                }
            }
        }

        /// <summary>
        /// Caption for the save action. Like Navigation_Next it has all fourteen language cases,
        /// and its default is "Save". The question asking whether to save edits is the separate
        /// Navigation_SaveChanges property, whose literals are independent, so changing one
        /// property does not change the other.
        /// </summary>
        internal string Navigation_Save
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Ulož";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Guardar";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Lagre";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Spara";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Gem";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Speichern";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Opslaan";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Tallenna";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Sauvegarder";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Salva";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Сохранить";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Hafizaya al";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Zapisz";
                        }
					case AvailableLanguages.Korean:
					{
						return "저장";
					}
                    // Fallback for any language without a case; it returns the English "Save".
                    default:
                        {
                            return "Save";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for applying or choosing the current item. All fourteen languages have cases,
        /// and any other value reads "Use". As in every property here, each result is a string
        /// literal, so repeated reads in one language return the same interned string instance.
        /// </summary>
        internal string Navigation_Use
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Použij";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Usar";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Bruk";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Använd";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Brug";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Anwenden";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Gebruik";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Käytä";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Utiliser";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Usa";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Использовать";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Kullan";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "U¿yj";
                        }
					case AvailableLanguages.Korean:
					{
						return "사용";
					}
                    default:
                        {
                            return "Use";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for deleting the selected item. It has the same fourteen language cases as
        /// Navigation_Next, and any other value falls to the English "Delete". Nothing here asks
        /// for confirmation; the property only supplies text.
        /// </summary>
        internal string Navigation_Delete
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Smaž";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Borrar";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Slett";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Radera";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Slet";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Löschen";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Verwijder";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Poista";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Effacer";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Cancella";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Удалить";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Sil";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Usuñ";
                        }
					case AvailableLanguages.Korean:
					{
						return "삭제";
					}
                    default:
                        {
                            return "Delete";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for the language setting itself. It follows enumAvailableLanguages like the
        /// other properties here, so once a new language is selected this label changes along with
        /// the rest of the text. Norwegian and Swedish share one spelling, Korean's entry contains
        /// a space, and any unlisted value reads "Language".
        /// </summary>
        internal string Navigation_Language
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Jazyk";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Idioma";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Språk";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Språk";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Sprog";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Sprache";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Taal";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Kieli";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Langue";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Lingua";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Язык";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Dil";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Jêzyk";
                        }
					case AvailableLanguages.Korean:
					{
						return "표시 언어";
					}
                    default:
                        {
                            return "Language";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for the backup function. It has twelve language cases: Polish and Korean have
        /// none, so both reach default. Norwegian, Swedish, Danish, Deutsch, Dutch and Italian
        /// return the same word "Backup" from their own cases. Together that makes eight of the
        /// fourteen languages of Navigation_Next display identical text here.
        /// </summary>
        internal string Navigation_Backup
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Zálohovat";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Copia seguridad";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Backup";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Backup";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Backup";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Backup";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Backup";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Varmuuskopio";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Sauvegarde";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Backup";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Резерв";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Yedekleme";
                        }
                    // Reached by Polish, Korean and any other unlisted value. The word is the same
                    // as the six identical cases above, so a change made only here would leave
                    // those six unchanged.
                    default:
                        {
                            return "Backup";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for the button that begins a backup; the word for the function itself comes from
        /// Navigation_Backup. Unlike that property, this one has Polish and Korean cases.
        /// Norwegian, Danish, Dutch and Polish return exactly the default text "Start backup".
        /// </summary>
        internal string Navigation_StartBackup
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Začni zálohovat";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Iniciar copia seg.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Start backup";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Starta backup";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Start backup";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Backup beginnen ";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Start backup";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Aloita varmuuskopionti";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Demarrer sauvegarde";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Inizio backup";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Начать резерв";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Yedeklemeye basla.";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Start backup";
                        }
					case AvailableLanguages.Korean:
					{
						return "백업 시작";
					}
                    default:
                        {
                            return "Start backup";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for the import function. Czech, Turkish and Polish return the same "Import" as
        /// default, and Danish shares its text with French. Only the remaining languages differ
        /// from the English word.
        /// </summary>
        internal string Navigation_Import
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Import";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Importar";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Importere";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Importera";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Importer";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Importieren";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Importeren";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Tuo ";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Importer";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Importa";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Импорт";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Import";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Import";
                        }
					case AvailableLanguages.Korean:
					{
						return "불러오기";
					}
                    default:
                        {
                            return "Import";
                        }
                }
            }
        }

        /// <summary>
        /// Word describing the state after an import. Most entries begin in lower case, including
        /// the default "imported". The Suomi, Danish and Russian entries start with a capital, so
        /// the capitalization of the result depends on the language selected. Turkish returns the
        /// default text.
        /// </summary>
        internal string Navigation_Imported
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "importovano";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "importado";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "importert";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "importerad";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "importiert";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Tuotu";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Importeret";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "geïmporteerd";
                        }
                    case AvailableLanguages.French:
                        {
                            return "importè";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "importato";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Импортировано";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "imported";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "importowany";
                        }
					case AvailableLanguages.Korean:
					{
						return "불러옴";
					}
                    default:
                        {
                            return "imported";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for the button that starts an import. The related noun is Navigation_Import and
        /// the past form is Navigation_Imported. It has fourteen language cases, with the English
        /// default "Start import".
        /// </summary>
        internal string Navigation_StartImport
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Začni importovat";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Iniciar importación";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Start importering";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Starta import";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Start importering";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Importieren beginnen";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Start importeren";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Aloita tuonti";
                        }
                    case AvailableLanguages.French:
                        {
                            return " Démarrer l'import";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Inizio importazione";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Начать импорт";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "import basla";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Rozpocznij import";
                        }
					case AvailableLanguages.Korean:
					{
						return "불러오기 시작";
					}
                    default:
                        {
                            return "Start import";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for editing the selected item. It has fourteen language cases and the default
        /// "Edit". Each return is a literal, so the getter has no side effects and can be read as
        /// often as a screen is redrawn.
        /// </summary>
        internal string Navigation_Edit
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Edituj";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Editar";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Endre";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Ändra";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Ændre";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Ändern";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Wijzig";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Muokkaa";
                        }
                    case AvailableLanguages.French:
                        {
                            return " Editer";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Edita";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Правка";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Düzeltme";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Edytuj";
                        }
					case AvailableLanguages.Korean:
					{
						return "편집";
					}
                    default:
                        {
                            return "Edit";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for showing more information about an item. Norwegian, Swedish and Danish share
        /// "Detaljer", and Dutch returns the same text as default. A Dutch user therefore sees the
        /// English word "Details", just as any unlisted language does.
        /// </summary>
        internal string Navigation_Details
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Detaily";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Detalles";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Detaljer";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Detaljer";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Detaljer";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Einzelheiten";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Details";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Lisätiedot";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Détails";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Dettagli";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Детали";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Detaylar";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Szczegó³y";
                        }
					case AvailableLanguages.Korean:
					{
						return "상세히";
					}
                    default:
                        {
                            return "Details";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for the button that starts the digging work. All fourteen languages have cases,
        /// and any other value reads "Start digging".
        /// </summary>
        internal string Navigation_StartDigging
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Začni hrabání";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "A excavar...";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Start graving";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Påbörja grävning";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Start gravning";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Graben beginnen";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Begin graven";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Aloita kaivaminen";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Démarrer travail";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Inizia scavo";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Начать копание";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Kaziya basla";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Zacznij kopaæ";
                        }
					case AvailableLanguages.Korean:
					{
						return "굴착 개시";
					}
                    default:
                        {
                            return "Start digging";
                        }
                }
            }
        }

        /// <summary>
        /// Short caption for the calibration entry. The longer explanatory message is the separate
        /// property Navigation_TellToCalibrateTouchScreenText, and its wording is not derived from
        /// this caption. Fourteen languages have cases, and the default is "Calibrate screen".
        /// </summary>
        internal string Navigation_CalibrateTouchScreen
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Kalibrovat obrazovku";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Calibrar pantalla";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Kalibrer skjerm";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Kalibrera skärm";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Kalibrer skærm";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Stellt Bildschirm ein";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Kalibreer scherm";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Kalibroi näyttö";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Calibrer écran";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Calibrazione schermo";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Калибровать экран";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Ekrani kalibre et";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Kalibruj ekran";
                        }
					case AvailableLanguages.Korean:
					{
						return "화면 켈리브레이션";
					}
                    default:
                        {
                            return "Calibrate screen";
                        }
                }
            }
        }

        /// <summary>
        /// Explanatory message about touch-screen calibration, one paragraph per language, with
        /// English as the default. Each message names a button in single quotes inside the literal.
        /// That quoted word is plain text, not a read of Navigation_CalibrateTouchScreen, so
        /// changing the button caption leaves these messages as they are.
        /// </summary>
        internal string Navigation_TellToCalibrateTouchScreenText
        {
            get
            {
                // Fourteen languages have cases here. The single quotes inside these literals need
                // no escaping in a C# regular string; a double quote would need a backslash before
                // it.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Stiskni obrazovku pro kalibraci. Tento proces by se mel vykonat pokud je tezke stalcit jakekoli tlacitko na obrazovce. Stlacte 'Kalibrace' pro zacatek kalibrace obrazovky.";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "La pantalla táctil puede ser calibrada. Esta operación debe realizarse SÓLO si se vuelve difícil pulsar correctamente los botones de la pantalla. Pulse 'Calibrar' para iniciar el proceso. ";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Den trykkfølsomme skjermen kan kalibreres. Dette bør kun gjøres dersom det er vanskelig å treffe det du ønsker på skjermen. Trykk 'Kalibrer' for å starte skjermkalibrering";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Den tryckkänsliga skärmen kan kalibreras. Detta bör endast göras vid problem med skärmens noggrannhet. Tryck 'kalibrera' för att påbörja kalibreringen.";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Den trykfølsomme skærm kan kalibreres. Dette bør kun gøres hvis det er vanskeligt at ramme det du ønsker på skærmen. Tryk 'kalibrer' for at starte skærmkalibrering.";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Der druckempfindliche Bildschirm kann eingestellt werden. Dies sollte nur erfolgen, wenn die Tasteingabe am Bildschirm schwierig ist. 'Kalibrieren' drücken, um Einstellung des Bildschirms zu starten.";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Het scherm kan worden gekalibreerd. Doe dit enkel als het moeilijk is de om de knoppen te bedienen. Druk 'Kalibreer' om de kalibratie te starten.";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Kosketusnäyttö voidaan kalibroida, jos näppäimet eivät toimi kunnolla. Paina 'Kalibroi' aloittaaksesi kosketusnäytön kalibroinnin.";
                        }
                    case AvailableLanguages.French:
                        {
                            return "L'écran tactile doit être calibré. Cela doit être fait que si il est difficile de cliquer sur les touches à l'écran. Presser 'calibrer' pour démarrer la calibration de l'écran.";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Lo schermo puo essere calibrato.Questa operazione deve essere fatta SOLO se risulta difficile premere i bottoni sullo schermo.Premi 'Calibrare' per avviare il processo. ";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "'Touch screen' может быть откалиброван. Это должно быть сделано, если тяжело нажимать кнопки на экране. Нажмите 'Калибровка' для запуска процесса калибровки.";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Dokunmatik ekran kalibre edilir.Eğer ekran üzerinde butona basmak mümkün değil ise,bunu deneyin.Dokunmatik ekran kalibrasyonunu başlatmak icin 'kalibrasyon'a basın. ";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Ekran dotykowy mo¿e byæ skalibrowany. To powinna byæ wykonywane tylko wtedy, gdy trudno jest trafiæ przyciski na ekranie. Naciœnij przycisk 'Kalibracja', aby rozpocz¹æ kalibracjê ekranu dotykowego";
                        }
					case AvailableLanguages.Korean:
					{
						return "터치 스크린이 보정됩니다. 화면의 버튼 선택이 어려울 경우 실행합니다. 시작하려면 '켈리브레이션'을 누르세요";
					}
                    default:
                        {
                            return "The touch screen can be calibrated. This should only be done if it is difficult to hit the buttons on the screen. Press 'Calibrate' to start touch screen calibration";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for updating the program. Fourteen languages have cases, and the default is
        /// "Update program". Like the other captions, it only returns text; the update itself
        /// happens wherever the caption's button is handled.
        /// </summary>
        internal string Navigation_UpdateProgram
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Update programu";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Actualizar programa";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Oppdater program";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Uppdatera programvaran";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Opdater program";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Programm aktualisieren";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Update programma";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Päivitä ohjelmisto";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Mise à jour du programme";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Aggiorna il programma";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Обновить программу";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Guncelleme programi";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Aktualizuj oprogramowanie";
                        }
					case AvailableLanguages.Korean:
					{
						return "프로그램 업데이트";
					}
                    default:
                        {
                            return "Update program";
                        }
                }
            }
        }
        
        /// <summary>
        /// Caption for the channel setting. Norwegian, Swedish, Danish and Deutsch share one
        /// spelling, and Espanol and French share another. Each language still has its own case, so
        /// changing one leaves the others alone. Any unlisted value reads "Channel".
        /// </summary>
        internal string Navigation_Channel
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Kanál";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Canal";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Kanal";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Kanal";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Kanal";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Kanal";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Kanaal";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Kanava";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Canal";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Canale";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Канал";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Kan";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Kana³";
                        }
					case AvailableLanguages.Korean:
					{
						return "채널";
					}
                    default:
                        {
                            return "Channel";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for restoring factory settings. Here the cases appear in a different order than
        /// in earlier properties: Deutsch comes before Danish and Suomi before Swedish. The order
        /// has no effect, because a switch on constant labels matches by value, not by position.
        /// All fourteen languages have cases, and the default is written as one word,
        /// "Factorysettings".
        /// </summary>
        internal string Navigation_Factory
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Výrobní nastavení";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Aj.fábrica";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Fabrikkinstillinger";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Fabrikeinstellung";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Firmaindstillinger";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Tehdasasetukset";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Fabriksinställningar";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Fabrieksinstellingen";
                        }
                    case AvailableLanguages.French:
                        {
                            return " Paramétres usine";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Settaggi di fabbrica";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Завод";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Fabrika ayarla";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Ustawienia fabryczne";
                        }
					case AvailableLanguages.Korean:
					{
						return "공장 초기 세팅";
					}
                    default:
                        {
                            return "Factorysettings";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for reverting the last change. This switch has thirteen language cases and no
        /// Danish case, so Danish reaches default and reads "Undo". The cases again follow their
        /// own order, ending with Suomi, and that order changes no result.
        /// </summary>
        internal string Navigation_Undo
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Zpět";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Deshacer";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Angre";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Herstel";
                        }
                    case AvailableLanguages.French:
                        {
                            return " Défaire";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "cancella                                                                        ";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Возврат";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Ångra";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Geri";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Rückgängig";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Cofnij";
                        }
					case AvailableLanguages.Korean:
					{
						return "취소";
					}
                    case AvailableLanguages.Suomi:
                        {
                            return "Kumoa";
                        }
                    default:
                        {
                            return "Undo";
                        }
                }
            }
        }

        /// <summary>
        /// Question text asking whether to keep edits, separate from the plain Navigation_Save
        /// caption. Like Navigation_Undo it has thirteen cases and no Danish case, so a Danish user
        /// sees the English default "Save changes?". The cases follow the same order as
        /// Navigation_Undo.
        /// </summary>
        internal string Navigation_SaveChanges
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Uložit nastavení?";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "¿Guardar cambios?";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Lagre endringer?";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Wijzigingen opslaan?";
                        }
                    case AvailableLanguages.French:
                        {
                            return " SAuvegarder les changements?";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "salvare le modifiche?";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Сохр. изменения?";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Spara ändringar";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "degisiklikler hafızaya alinsinmi?";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Änderungen speichern?";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Zapisaæ zmiany?";
                        }
					case AvailableLanguages.Korean:
					{
						return "변경 저장?";
					}
                    case AvailableLanguages.Suomi:
                        {
                            return "Tallenna muutokset";
                        }
                    default:
                        {
                            return "Save changes?";
                        }
                }
            }
        }

        /// <summary>
        /// Message asking for another name, as a full sentence in most languages. It carries a
        /// Wizard_ prefix rather than Navigation_, but like the other properties here it depends
        /// only on enumAvailableLanguages. Fourteen languages have cases, and the default is
        /// "Please type a different name.".
        /// </summary>
        internal string Wizard_PleaseTypeDifferentName
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return " Prosim, zvolte jiné jméno.";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Por favor introduzca un nombre distinto.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Vennligst velg et annet navn.";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Välj ett annat namn";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Vælg venligst et andet navn.";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Bitte anderen Namen wählen.";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Kies een andere naam.";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Kirjoita eri nimi.";
                        }
                    case AvailableLanguages.French:
                        {
                            return " Taper un nom diffèrent. ";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Prego inserire un nome diverso.";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Назовите другой тип.";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Ltf.farkli bir isim ver";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Proszê wybierz inn¹ nazwê.";
                        }
					case AvailableLanguages.Korean:
					{
						return "다른 이름을 입력하세요.";
					}
                    default:
                        {
                            return "Please type a different name.";
                        }
                }
            }
        }

        /// <summary>
        /// Caption for the history item. Only Norwegian and Swedish have their own text. Every
        /// other language, including Danish, Deutsch and Suomi, gets the English "History".
        /// </summary>
        internal string Machine_History
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        {
                            return "Historie";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Historik";
                        }
                    // Reached by twelve of the fourteen languages used in Navigation_Next, as well
                    // as any value not named in the enum cases above.
                    default:
                        {
                            return "History";
                        }
                }
            }
        }

        /// <summary>
        /// Label for the distance from one boom to another. Norwegian, Swedish, Dutch and Suomi
        /// have cases, and everything else reads "Boom to boom". For example, with Deutsch selected
        /// the English default is returned.
        /// </summary>
        internal string Machine_DistanceBetweenBooms
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        {
                            return "Bom til bom";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Bom till bom";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Giek naar giek";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Puomista puomiin";
                        }
                    default:
                        {
                            return "Boom to boom";
                        }
                }
            }
        }

        /// <summary>
        /// Label for the extendable arm. Cases exist for Norwegian, Swedish, Dutch and Suomi, and
        /// all other languages get "Extendable arm".
        /// </summary>
        internal string Machine_ExtendableArm
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        {
                            return "Forlengbar stikke";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Maskin";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Uitschuifbare arm";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Kone";
                        }
                    default:
                        {
                            return "Extendable arm";
                        }
                }
            }
        }

        /// <summary>
        /// Label for the machine itself. Norwegian, Swedish, Dutch, Polish and Deutsch have cases.
        /// Norwegian and Swedish share one word, and Dutch returns the same text as default, so
        /// Dutch and any unlisted language both read "Machine".
        /// </summary>
        internal string Machine_Machine
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        {
                            return "Maskin";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Maskin";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Machine";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Maszyna";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Maschine";
                        }
                    // Reached by every language not named above, such as Czech, Danish, Suomi or
                    // Korean. All of them show the English "Machine".
                    default:
                        {
                            return "Machine";
                        }
                }
            }
        }
    }
}
