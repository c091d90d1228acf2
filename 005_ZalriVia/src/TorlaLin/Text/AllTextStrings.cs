/*
 * Turns the language chosen at construction into user-facing label text, one get-only property per
 * label. Each language property switches on SelectedLanguage every time it is read and returns a
 * literal. Any language without its own case falls through to the English default, so every
 * property always returns a string. Two properties instead switch on the measuring unit read live
 * from the main menu form, so their text follows a unit change without a new instance. The class
 * is partial, so the label set is spread over several declarations that all share the same two
 * fields.
 */
using ZalriVia;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Assigned only in the constructor and never changed afterwards. Every language property
        /// re-evaluates its switch against this value on each read, so showing another language
        /// means creating a new AllTextStrings.
        /// </summary>
        public AvailableLanguages SelectedLanguage { get; }
        /// <summary>
        /// Read only by Navigation_MeasuringUnit and Digging_Short_For_Length_MeasuringUnit. The
        /// language properties never touch it, so they work even when this field is null.
        /// </summary>
        private readonly MainMenuForm mainMenuForm;

        /// <summary>
        /// Both arguments are stored as given, with no checks. A null form is accepted here and
        /// only throws a NullReferenceException later, when one of the two unit properties
        /// dereferences it.
        /// </summary>
        public AllTextStrings(AvailableLanguages selectedLanguage, MainMenuForm mainMenuForm)
        {
            SelectedLanguage = selectedLanguage;
            this.mainMenuForm = mainMenuForm;
        }

        /// <summary>
        /// Reads mainMenuForm.ex.MeasuringUnit on every access rather than caching it, so a unit
        /// change shows up on the next read. The result is not a literal but the value of another
        /// property of this class, so it depends on both the unit and whatever that property
        /// returns for the current language.
        /// </summary>
        public string Navigation_MeasuringUnit
        {
            get
            {
                // The form must be non-null here, and so must its ex member; neither is checked
                // before MeasuringUnit is read.
                switch (mainMenuForm.ex.MeasuringUnit)
                {
                    // Meters and the default branch both return Navigation_Metre. Removing this
                    // case would not change any result.
                    case MeasuringUnit.Meters:
                        return Navigation_Metre;
                    case MeasuringUnit.Decimalfeet:
                        return Navigation_Feet;
                    // US survey feet gets its own label, unlike in
                    // Digging_Short_For_Length_MeasuringUnit below, where both feet units share
                    // one text.
                    case MeasuringUnit.USSurveyFeet:
                        return Navigation_USSurveyFeet;
                    // Any MeasuringUnit value not listed above falls back to the metre label. A
                    // new enum member would therefore be shown as metres until a case is added for
                    // it.
                    default:
                        return Navigation_Metre;
                }
            }
        }

        /// <summary>
        /// Gives the short length-unit text. Both feet units map to Digging_shortfeet. Every other
        /// unit, Meters included, returns the literal "m" directly, without any language switch.
        /// Example: USSurveyFeet gives Digging_shortfeet, while Meters gives "m" whatever
        /// SelectedLanguage is.
        /// </summary>
        public string Digging_Short_For_Length_MeasuringUnit
        {
            get
            {
                switch (mainMenuForm.ex.MeasuringUnit)
                {
                    // C# does not let one section fall through into another, so the two feet units
                    // are written as separate cases that return the same property.
                    case MeasuringUnit.Decimalfeet:
                        return Digging_shortfeet;
                    case MeasuringUnit.USSurveyFeet:
                        return Digging_shortfeet;
                    // This branch is the only route to "m". Changing the metre abbreviation per
                    // language would mean replacing this literal with a language-aware property.
                    default:
                        return "m";
                }
            }
        }

        /// <summary>
        /// Only Dutch, Deutsch and Norwegian have their own text. Example: Czech has no case,
        /// reaches default and gets "Sensor mode".
        /// </summary>
        public string SensorMode
        {
            get
            {
                // C# rejects duplicate case labels, so each language can appear at most once in
                // this switch and in every switch below.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: // Dutch
                        return "Sensor modus";
                    // Deutsch and Norwegian return the same word through separate cases, so
                    // editing one leaves the other unchanged.
                    case AvailableLanguages.Deutsch: // German
                        return "Sensormodus";
                    case AvailableLanguages.Norwegian: // Norwegian
                        return "Sensormodus";
                    // Reached by English and by every language not listed, including any enum
                    // value outside the declared members.
                    default:
                        return "Sensor mode";
                }
            }
        }

        /// <summary>
        /// Norwegian is the only language with its own text. Every other language, Dutch included,
        /// gets "Legacy".
        /// </summary>
        public string LegacyAlgorithm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: // Norwegian
                        return "Gammel";
                    default:
                        return "Legacy";
                }
            }
        }

        /// <summary>
        /// Unlike LegacyAlgorithm, Dutch also has its own text here. So in Dutch this label is
        /// translated while the Legacy label stays English.
        /// </summary>
        public string PerformanceAlgorithm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: // Dutch
                        return "Prestatie";
                    case AvailableLanguages.Norwegian:
                        return "Ytelse";
                    default:
                        return "Performance";
                }
            }
        }

        /// <summary>
        /// Eight languages have their own text. Deutsch, Czech, Espanol, Polish, Suomi and Korean
        /// have no case and get "Adjust Brightness Level". Swedish capitalises its second word,
        /// matching the English default rather than the other translations.
        /// </summary>
        public string Adjust_Brightness
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Pas helderheidsniveau aan";
                    case AvailableLanguages.French:
                        return "Ajuster le niveau de luminosité";
                    case AvailableLanguages.Italian:
                        return "Regola il livello di luminosità";
                    case AvailableLanguages.Russian:
                        return "Отрегулируйте уровень яркости";
                    case AvailableLanguages.Turkish:
                        return "Parlaklık seviyesini ayarlayın";
                    case AvailableLanguages.Swedish:
                        return "Justera Ljusnivå";
                    case AvailableLanguages.Danish:
                        return "Juster lysstyrkeniveau";
                    case AvailableLanguages.Norwegian:
                        return "Juster lysstyrkenivået";
                    default:
                        return "Adjust Brightness Level";
                }
            }
        }

        /// <summary>
        /// Separate from Adjustments below, with different Dutch text ("Verschuiving" here,
        /// "Aanpassing" there), so the two cannot be swapped for each other. Norwegian and Swedish
        /// return the same word through separate cases.
        /// </summary>
        public string Adjustment
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Verschuiving";
                    case AvailableLanguages.Norwegian:
                        return "Justering";
                    case AvailableLanguages.Swedish:
                        return "Justering";
                    default:
                        return "Adjustment";
                }
            }
        }

        /// <summary>
        /// Every branch ends with "(1D)", whatever the language, so the dimension marker appears in
        /// each result.
        /// </summary>
        public string AdjustmentHeightOnly
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Alleen hoogte (1D)";
                    case AvailableLanguages.Norwegian:
                        return "Kun høyde (1D)";
                    default:
                        return "Height only (1D)";
                }
            }
        }

        /// <summary>
        /// Counterpart of AdjustmentHeightOnly; every branch ends with "(3D)".
        /// </summary>
        public string AdjustmentPosition
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Positie (3D)";
                    case AvailableLanguages.Norwegian:
                        return "Posisjon (3D)";
                    default:
                        return "Position (3D)";
                }
            }
        }

        /// <summary>
        /// The Dutch text is the same word that AdjustmentType begins with, so in Dutch these two
        /// labels start alike.
        /// </summary>
        public string Adjustments
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Aanpassing";
                    case AvailableLanguages.Norwegian:
                        return "Justeringer";
                    default:
                        return "Adjustments";
                }
            }
        }

        /// <summary>
        /// Only Dutch and Norwegian are translated; every other language gets "Adjustment type".
        /// </summary>
        public string AdjustmentType
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Aanpassing soort";
                    case AvailableLanguages.Norwegian:
                        return "Type justering";
                    default:
                        return "Adjustment type";
                }
            }
        }

        /// <summary>
        /// Four languages are translated: Dutch, Norwegian, Polish and Swedish. Deutsch and the
        /// rest get the English text.
        /// </summary>
        public string AlreadyUpdated
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Al geüpdatet";
                    case AvailableLanguages.Norwegian:
                        return "Allerede oppdatert";
                    case AvailableLanguages.Polish:
                        return "Już zaktualizowane";
                    case AvailableLanguages.Swedish:
                        return "Redan uppdaterad";
                    default:
                        return "Already updated";
                }
            }
        }

        /// <summary>
        /// Every branch returns a complete question ending in a question mark. It can be shown as a
        /// prompt without adding punctuation.
        /// </summary>
        public string AreYouSureYouWantToDeleteLastLog
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Weet u zeker dat u de laatste log wilt verwijderen?";
                    case AvailableLanguages.Norwegian:
                        return "Er du sikker på at du vil slette siste punkt?";
                    case AvailableLanguages.Suomi:
                        return "Haluatko poistaa viimeisen kirjauksen?";
                    case AvailableLanguages.Swedish:
                        return "Säkert att du vill radera senaste logg?";
                    default:
                        return "Are you sure you want to delete last log?";
                }
            }
        }

        /// <summary>
        /// Dutch, Norwegian, Suomi and Swedish are translated. The same four languages are covered
        /// by BackGroundMap_BackGroundMap and BackGroundMap_BackGroundMapFiles.
        /// </summary>
        public string BackGroundMap_AddGroundMap
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Voeg achtergrondinfo toe";
                    case AvailableLanguages.Norwegian:
                        return "Legg til bakgrunnsinformasjon";
                    case AvailableLanguages.Suomi:
                        return "Lisää taustatieto";
                    case AvailableLanguages.Swedish:
                        return "Lägg till bakgrundsinfo";
                    default:
                        return "Add background info";
                }
            }
        }

        /// <summary>
        /// The Swedish text is a single word, shorter than the other translations. Layouts sized
        /// for the English text still fit it.
        /// </summary>
        public string BackGroundMap_BackGroundMap
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Achtergrondinfo";
                    case AvailableLanguages.Norwegian:
                        return "Bakgrunnsinformasjon";
                    case AvailableLanguages.Suomi:
                        return "Taustatieto";
                    case AvailableLanguages.Swedish:
                        return "Bakgrund";
                    default:
                        return "Background info";
                }
            }
        }

        /// <summary>
        /// Despite the BackGroundMap prefix, every branch names a new line. Eleven languages have
        /// their own case; Czech, Danish and Espanol get "New line".
        /// </summary>
        public string BackGroundMap_NewBackGroundMap
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // Norwegian and Swedish return identical text through separate cases, so
                    // editing one leaves the other unchanged.
                    case AvailableLanguages.Norwegian:
                        return "Ny linje";
                    case AvailableLanguages.Deutsch:
                        return "Neue linie";
                    case AvailableLanguages.Dutch:
                        return "Nieuwe lijn";
                    case AvailableLanguages.French:
                        return "Nouvelle ligne";
                    case AvailableLanguages.Italian:
                        return "Nuova linea";
                    case AvailableLanguages.Korean:
                        // Korean and Polish end with a colon while the other texts do not. Callers
                        // get the text exactly as returned, so adding a colon themselves would
                        // double it for these two.
                        return "신규 라인:";
                    case AvailableLanguages.Polish:
                        return "Nowa linia:";
                    case AvailableLanguages.Russian:
                        return "Новая линия";
                    case AvailableLanguages.Suomi:
                        return "Uusi linja";
                    case AvailableLanguages.Swedish:
                        return "Ny linje";
                    case AvailableLanguages.Turkish:
                        return "yeni hat";
                    default:
                        return "New line";
                }
            }
        }

        /// <summary>
        /// The texts state that there are no lines. Czech and Espanol are covered here but not in
        /// BackGroundMap_NewBackGroundMap, and Polish is covered there but not here, so in those
        /// languages the two related labels mix translated and English text.
        /// </summary>
        public string BackGroundMap_NoBackGroundMap
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ingen linjer";
                    case AvailableLanguages.Czech:
                        return "Bez linie";
                    case AvailableLanguages.Deutsch:
                        return "Keine linien";
                    case AvailableLanguages.Dutch:
                        return "Geen lijnen";
                    // Only the Espanol text ends with a full stop; the other branches have no
                    // final punctuation.
                    case AvailableLanguages.Espanol:
                        return "Faltan líneas.";
                    case AvailableLanguages.French:
                        return "Pas de lignes";
                    case AvailableLanguages.Italian:
                        return "nessuna linea";
                    case AvailableLanguages.Korean:
                        return "라인 없음";
                    case AvailableLanguages.Russian:
                        return "Нет линий";
                    case AvailableLanguages.Suomi:
                        return "Ei linja";
                    case AvailableLanguages.Swedish:
                        return "Inga linjer";
                    case AvailableLanguages.Turkish:
                        return "hat yok";
                    default:
                        return "No lines";
                }
            }
        }

        /// <summary>
        /// Same four translated languages as the other background-info labels. Any other language
        /// gets the English default.
        /// </summary>
        public string BackGroundMap_BackGroundMapFiles
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Achtergrondinfo filesMetaData";
                    case AvailableLanguages.Norwegian:
                        return "Filer bakgrunnsinformasjon";
                    case AvailableLanguages.Suomi:
                        return "Taustatiedon tiedostot";
                    case AvailableLanguages.Swedish:
                        return "Bakgrundsinformationsfil";
                    default:
                        return "Background info filesMetaData";
                }
            }
        }

        /// <summary>
        /// Twelve languages have their own case; Deutsch and Danish have none and get the English
        /// instruction. The texts tell the user to place the bucket on a point and then press the
        /// next control.
        /// </summary>
        public string BackGroundMap_SetBucketPushNext
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Zet de bak op het punt, kies 'Volgende'";
                    case AvailableLanguages.Norwegian:
                        return "Sett skuffa på punkt, trykk neste";
                    case AvailableLanguages.French:
                        return "Mettez le godet sur un point, appuyez sur suivant";
                    case AvailableLanguages.Italian:
                        return "Metti la benna sul punto e premi avanti";
                    case AvailableLanguages.Espanol:
                        return "Apoye cazo sobre punto, pulse 'Siguiente'.";
                    case AvailableLanguages.Czech:
                        return "Nastav lžici na bod a zmžčkni další";
                    case AvailableLanguages.Russian:
                        return "Установите ковш на точку, нажмите Далее";
                    case AvailableLanguages.Polish:
                        return "Ustaw ³y¿kê na punkcie i wciœnij nastepny";
                    case AvailableLanguages.Swedish:
                        return "Placera skopskäret på punkten, tryck nästa";
                    case AvailableLanguages.Suomi:
                        return "Aseta kauhan pisteeseen ja paina seuraava";
                    case AvailableLanguages.Turkish:
                        return "nokta uzerınde kovayı ayarla,ileri ye bas.";
                    case AvailableLanguages.Korean:
                        return "버켓을 포인트에 위치하고 '다음'을 누르세요";
                    default:
                        return "Set bucket on point, push next";
                }
            }
        }

        /// <summary>
        /// Bucket_Blade and Bucket_Blades both return "Skjær" for Norwegian, so in that language
        /// the singular and plural labels read the same.
        /// </summary>
        public string Bucket_Blade
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Blad";
                    case AvailableLanguages.Norwegian:
                        return "Skjær";
                    case AvailableLanguages.Suomi:
                        return "Lapa";
                    case AvailableLanguages.Swedish:
                        return "Blad";
                    default:
                        return "Blade";
                }
            }
        }

        /// <summary>
        /// Deutsch and Polish are covered here but not in Bucket_Blade, so those languages see a
        /// translated height label next to an English "Blade".
        /// </summary>
        public string Bucket_BladeHeight
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "Schildhöhe";
                    case AvailableLanguages.Dutch:
                        return "Blad hoogte";
                    case AvailableLanguages.Norwegian:
                        return "Høyde skjær";
                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ od swo¿nia do ostrza ³y¿ki";
                    case AvailableLanguages.Suomi:
                        return "Lavan korkeus";
                    case AvailableLanguages.Swedish:
                        return "Höjd skär";
                    default:
                        return "Blade height";
                }
            }
        }

        /// <summary>
        /// Dutch returns a compound text naming two kinds of equipment, unlike the single noun in
        /// the other branches.
        /// </summary>
        public string Bucket_Blades
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "Schilde";
                    case AvailableLanguages.Dutch:
                        return "Bladen/laadschoppen";
                    case AvailableLanguages.Norwegian:
                        return "Skjær";
                    case AvailableLanguages.Polish:
                        return "Ostrze";
                    case AvailableLanguages.Suomi:
                        return "Lavat";
                    case AvailableLanguages.Swedish:
                        return "Skär";
                    default:
                        return "Blades";
                }
            }
        }

        /// <summary>
        /// The text is a leading fragment, such as "Blades of", and does not read as a complete
        /// label on its own.
        /// </summary>
        public string Bucket_BladesOf
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "Schilde aus";
                    case AvailableLanguages.Dutch:
                        return "Bladen van";
                    case AvailableLanguages.Norwegian:
                        return "Skjærene til";
                    case AvailableLanguages.Polish:
                        return "Ostrza";
                    case AvailableLanguages.Suomi:
                        return "Lapojen";
                    case AvailableLanguages.Swedish:
                        // Swedish and Norwegian phrase the fragment with a trailing preposition,
                        // matching the English word order.
                        return "Skär till";
                    default:
                        return "Blades of";
                }
            }
        }

        /// <summary>
        /// Same six translated languages as Bucket_BladeHeight; all others get "Blade width".
        /// </summary>
        public string Bucket_BladeWidth
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "Schildbreite";
                    case AvailableLanguages.Dutch:
                        return "Blad breedte";
                    case AvailableLanguages.Norwegian:
                        return "Bredde skjær";
                    case AvailableLanguages.Polish:
                        return "Szerokoœæ ³yzki";
                    case AvailableLanguages.Suomi:
                        return "Lavan leveys";
                    case AvailableLanguages.Swedish:
                        return "Bredd skär";
                    default:
                        return "Blade width";
                }
            }
        }

        /// <summary>
        /// Thirteen languages have their own case. Danish has none and gets the English text.
        /// </summary>
        public string Bucket_BucketBottomCalibrated
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Kalibrovano dno lžice";
                    case AvailableLanguages.Deutsch:
                        return "Löffelunterseite kalibriert";
                    case AvailableLanguages.Dutch:
                        return "Bakbodem gekalibreed";
                    case AvailableLanguages.Espanol:
                        return "Fondo/cazo calibrado";
                    case AvailableLanguages.French:
                        return "Fond du godet calibré";
                    case AvailableLanguages.Italian:
                        return "piatto benna calibrato";
                    case AvailableLanguages.Korean:
                        return "버켓 바닥면 켈리브레이션";
                    case AvailableLanguages.Norwegian:
                        return "Skuffebunn kalibrert";
                    case AvailableLanguages.Polish:
                        return "Skalibrowane dno ³y¿ki";
                    case AvailableLanguages.Russian:
                        return "Откалиброван низ ковша";
                    case AvailableLanguages.Suomi:
                        return "Kauhan alataso kalibroitu";
                    case AvailableLanguages.Swedish:
                        return "Justera skopbotten";
                    case AvailableLanguages.Turkish:
                        return "kova tabanı kalibre edildi";
                    default:
                        return "Bucket bottom calibrated";
                }
            }
        }

        /// <summary>
        /// Fourteen languages have their own case, Danish included. Polish is not among them and
        /// gets the English text.
        /// </summary>
        public string Bucket_BucketCalibrationOffset
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Kalibrace lžice dorovnaná";
                    case AvailableLanguages.Danish:
                        return "Offset skovlkalibrering";
                    case AvailableLanguages.Deutsch:
                        return "Löffelkalibrierungsoffset";
                    case AvailableLanguages.Dutch:
                        return "Bak kalibratie offset";
                    case AvailableLanguages.Espanol:
                        return "Desplaz. calibración cazo";
                    case AvailableLanguages.French:
                        return "Décalage de la calibration du godet.";
                    case AvailableLanguages.Italian:
                        return "calibrazione offset benna";
                    case AvailableLanguages.Korean:
                        return "버켓 켈리브레이션 옵셋";
                    case AvailableLanguages.Norwegian:
                        return "Offset skuffekalibrering";
                    case AvailableLanguages.Russian:
                        return "Смещение калибровки ковша";
                    case AvailableLanguages.Suomi:
                        return "Kauhan kalibroinnin tarkkuus";
                    case AvailableLanguages.Swedish:
                        return "Offset skopkalibrering";
                    case AvailableLanguages.Turkish:
                        return "Kova kalibrasyon Ofseti";
                    default:
                        return "Bucket calibration offset";
                }
            }
        }

        /// <summary>
        /// Fifteen languages have their own case, the most of any bucket label here. Only some
        /// branches end with a colon, English default included, so final punctuation depends on the
        /// language.
        /// </summary>
        public string Bucket_BucketDetails
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Detaily lžice:";
                    case AvailableLanguages.Danish:
                        return "Detaljer skovl";
                    case AvailableLanguages.Deutsch:
                        return "Einzelheiten Löffel";
                    case AvailableLanguages.Dutch:
                        return "Bak details:";
                    case AvailableLanguages.Espanol:
                        return "Detalles cazo:";
                    case AvailableLanguages.French:
                        return "Détails du godet";
                    case AvailableLanguages.Italian:
                        return "Dettagli benna:";
                    case AvailableLanguages.Korean:
                        return "버켓 상세히:";
                    case AvailableLanguages.Norwegian:
                        return "Detaljer skuffe:";
                    case AvailableLanguages.Polish:
                        return "Szczegó³y ³y¿ki:";
                    case AvailableLanguages.Russian:
                        return "Детали ковша:";
                    case AvailableLanguages.Suomi:
                        return "Kauhan tiedot";
                    case AvailableLanguages.Swedish:
                        return "Skopdetaljer";
                    case AvailableLanguages.Turkish:
                        return "kova detayları";
                    default:
                        return "Bucket details:";
                }
            }
        }

        /// <summary>
        /// Korean and Polish have no case here and get "Buckets".
        /// </summary>
        public string Bucket_Buckets
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Lžice";
                    case AvailableLanguages.Danish:
                        return "Skovl";
                    case AvailableLanguages.Deutsch:
                        return "Löffeln";
                    case AvailableLanguages.Dutch:
                        return "Bakken";
                    case AvailableLanguages.Espanol:
                        return "Cazos";
                    case AvailableLanguages.French:
                        return "Godets";
                    case AvailableLanguages.Italian:
                        return "Benne";
                    case AvailableLanguages.Norwegian:
                        return "Skuffer";
                    case AvailableLanguages.Russian:
                        return "Ковши";
                    case AvailableLanguages.Suomi:
                        return "Kauhat";
                    case AvailableLanguages.Swedish:
                        return "Skopor";
                    case AvailableLanguages.Turkish:
                        return "kovalar";
                    default:
                        return "Buckets";
                }
            }
        }

        /// <summary>
        /// The Czech branch returns the same text as Bucket_Buckets, with no linking word, unlike
        /// most other branches.
        /// </summary>
        public string Bucket_BucketsOf
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Lžice";
                    case AvailableLanguages.Danish:
                        return "Skovl til";
                    case AvailableLanguages.Deutsch:
                        return "Löffeln ein";
                    case AvailableLanguages.Dutch:
                        return "Bakken van";
                    case AvailableLanguages.Espanol:
                        return "Cazos de";
                    case AvailableLanguages.French:
                        return "Godets de";
                    case AvailableLanguages.Italian:
                        return "Benne di";
                    case AvailableLanguages.Korean:
                        return "버켓";
                    case AvailableLanguages.Norwegian:
                        return "Skuffene til";
                    case AvailableLanguages.Polish:
                        return "£y¿ki";
                    case AvailableLanguages.Russian:
                        return "Ковши";
                    case AvailableLanguages.Suomi:
                        return "Kauhoja";
                    case AvailableLanguages.Swedish:
                        return "Skoporna till";
                    // The Turkish text carries a genitive suffix rather than a leading
                    // preposition, so its grammar differs from the other branches.
                    case AvailableLanguages.Turkish:
                        return "nın kovası";
                    default:
                        return "Buckets of";
                }
            }
        }

        /// <summary>
        /// Danish, Deutsch and Norwegian all return "Bor" through separate cases. Russian and
        /// Turkish have no case and get "Drill".
        /// </summary>
        public string Bucket_BucketTypeDrill
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Vrtací";
                    case AvailableLanguages.Danish:
                        return "Bor";
                    case AvailableLanguages.Deutsch:
                        return "Bor";
                    case AvailableLanguages.Dutch:
                        return "Boor";
                    case AvailableLanguages.Espanol:
                        return "Taladro";
                    case AvailableLanguages.French:
                        return "Curage";
                    case AvailableLanguages.Italian:
                        return "Trivella";
                    case AvailableLanguages.Korean:
                        return "해머";
                    case AvailableLanguages.Norwegian:
                        return "Bor";
                    case AvailableLanguages.Polish:
                        return "M³ot";
                    case AvailableLanguages.Suomi:
                        return "Pora";
                    case AvailableLanguages.Swedish:
                        return "Borr";
                    default:
                        return "Drill";
                }
            }
        }
    }
}
