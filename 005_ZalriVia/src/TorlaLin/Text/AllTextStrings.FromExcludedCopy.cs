using System;
using ZalriVia;

namespace TorlaLin.Text
{
    /// <summary>
    /// Texts the callers read that stood only in the other copy of this class
    /// (ZalriVia.LanguageTextStrings.AllTextStrings, left out of the build).
    /// </summary>
    public partial class AllTextStrings
    {
        public string Cellular_APN
        {
            get
            {
                // Most cases return the same text as the default. Only the Polish case actually
                // changes what the user sees.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Polish: return "NAzwa serwera APN";
                    case AvailableLanguages.Norwegian: return "APN";
                    case AvailableLanguages.Dutch: return "APN";
                    case AvailableLanguages.Espanol: return "APN";
                    case AvailableLanguages.Suomi: return "APN";
                    case AvailableLanguages.Swedish: return "APN";
                    case AvailableLanguages.Deutsch: return "APN";
                    default: return "APN";
                }
            }
        }

        public string GPS_Localization
        {
            get
            {
                // The default text uses the spelling "Localisation". Any code that compares
                // against this property's result gets the text for the current language, never a
                // fixed English word.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Lokalisering";
                    case AvailableLanguages.Dutch:
                        return "Lokalisatie";
                    case AvailableLanguages.Deutsch:
                        return "Lokalisierung";
                    case AvailableLanguages.Polish:
                        return "Lokalizacja";
                    case AvailableLanguages.Swedish:
                        return "Lokalisering";
                    case AvailableLanguages.Suomi:
                        return "Paikannus";
                    default:
                        return "Localisation";
                }
            }
        }

        /// <summary>
        /// This is the full explanation shown before touch screen calibration. Each text names the
        /// calibrate button by its word in quotes, so if that button label is renamed in a
        /// language, the quoted word here should be changed to match.
        /// </summary>
        public string Navigation_TellToCalibrateTouchScreenText
        {
            get
            {
                // The strings are long. Where they are displayed, the control needs to wrap text,
                // or the sentence is cut off.
                switch (SelectedLanguage)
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
                            // The English fallback tells the user to press 'Calibrate'. That is
                            // the button wording for every language without its own case here.
                            return "The touch screen can be calibrated. This should only be done if it is difficult to hit the buttons on the screen. Press 'Calibrate' to start touch screen calibration";
                        }
                }
            }
        }

        /// <summary>
        /// Receiver make name. It returns the same literal for every language and for the default.
        /// </summary>
        public string GPS_Trimble
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Espanol:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "Trimble";

                }
            }
        }

        /// <summary>
        /// Receiver make name. Only Italian has a different literal. Every other language and the
        /// default return the same text.
        /// </summary>
        public string GPS_Septentrio
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Espanol:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "Septentrio";

                    // This is the only case that leaves the shared group. Removing it would make
                    // Italian return the shared literal.
                    case AvailableLanguages.Italian:
                        return "Settentrionale";

                }
            }
        }

        /// <summary>
        /// Receiver make name. The languages are split into two groups that differ only in letter
        /// case. Moving a case label between the groups changes only the capitalisation shown to
        /// that language.
        /// </summary>
        public string GPS_SelvaTro
        {
            get
            {
                // Czech and the default belong to the first group, so unknown languages get this
                // capitalisation.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "SelvaTro";


                    // Second group of this receiver name, differing only in letter case.
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Espanol:
                    case AvailableLanguages.French:
                        return "Selvatro";

                }
            }
        }

        /// <summary>
        /// Receiver make name. Every listed language, and the default, returns the same literal, so
        /// the result does not depend on the selected language.
        /// </summary>
        public string GPS_Alrinor
        {
            get
            {
                // Czech is stacked above default in the same group. Czech therefore takes this
                // text by its own case, not through the fallback.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Espanol:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "Alrinor";

                }
            }
        }

        /// <summary>
        /// Every language except Italian returns the bare "%" sign. Italian returns a whole word,
        /// so a layout sized for one character will overflow.
        /// </summary>
        public string Digging_Percent
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "%";
                    case AvailableLanguages.Norwegian:
                        return "%";
                    case AvailableLanguages.Swedish:
                        return "%";
                    case AvailableLanguages.Danish:
                        return "%";
                    case AvailableLanguages.Deutsch:
                        return "%";
                    case AvailableLanguages.Dutch:
                        return "%";
                    case AvailableLanguages.Suomi:
                        return "%";
                    case AvailableLanguages.Espanol:
                        return "%";
                    case AvailableLanguages.French:
                        return "%";
                    case AvailableLanguages.Italian:
                        return "percentuale";
                    case AvailableLanguages.Russian:
                        return "%";
                    case AvailableLanguages.Turkish:
                        return "%";
                    case AvailableLanguages.Polish:
                        return "%";
                    case AvailableLanguages.Korean:
                        return "%";
                    default:
                        return "%";
                }

            }
        }
    }
}
