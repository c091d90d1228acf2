/*
 * Maps the currently selected language to fixed on-screen text: prompts that name a setup step
 * still to be done before digging can start, plus a set of general labels such as the delete
 * confirmation, result, start, stop, warning and swap. Every property is a read-only getter that
 * switches on SelectedLanguage and returns a string literal. The default branch returns the
 * English text, so any language without its own case, and any enum value outside the listed ones,
 * gets English. Nothing is cached: each read runs the switch again, so a language change shows on
 * the next read, while a string a caller kept earlier stays in the old language.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Returns the prompt to set the length from the tilt axis to the bucket bolt. Polish and
        /// English are listed as case labels but have no return of their own, so they fall to
        /// default and share the English literal. Removing those two labels would not change any
        /// result. To give Polish its own text, it must get a separate case with its own return
        /// instead of staying in that group.
        /// </summary>
        public string StartDiggingErrorMessage_SetLengthBucketTiltToBucketBolt
        {
            get
            {
                // SelectedLanguage is read once per get. C# does not let a non-empty case fall
                // into the next one, so each language maps to exactly one literal, and a value
                // that matches no label goes to default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Nastav vzdélenost osy naklonění čepem lžíce";
                    case AvailableLanguages.Danish:                 return "Sæt længde tiltaksen skovlbolt";
                    case AvailableLanguages.Deutsch:                return "Länge Schwenkachse - Löffelbolzen eingeben";
                    case AvailableLanguages.Dutch:                  return "L Kantel-as ->bakBout invoeren";
                    case AvailableLanguages.Espanol:                return "Establecer longitud ejes oscilante perno/cazo";
                    case AvailableLanguages.French:                 return "Mesurer entre l'axe du tilt et la vis du godet";
                    case AvailableLanguages.Italian:                return "Imposta la lunghezza dal perno di snodo al perno benna";
                    case AvailableLanguages.Korean:                 return "틸트 축 - 버켓 볼트 길이 설정";
                    case AvailableLanguages.Norwegian:              return "Set lengde tiltakse skuffebolt";
                    case AvailableLanguages.Russian:                return "Задать длину от болта ковша по оси наклона";
                    case AvailableLanguages.Suomi:                  return "Aseta pituus tiltakselista kauhanpulttiin";
                    case AvailableLanguages.Swedish:                return "Ange längden skoptapp-tiltaxel";
                    case AvailableLanguages.Turkish:                return "tilt eksen kova da uzunluk ayarla";
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.English:
                    // This branch also catches any enum value not named above, including an
                    // integer cast to the enum that matches no member. For example, Polish arrives
                    // here and gets "Set length tiltaxis bucketbolt".
                    default:                                        return "Set length tiltaxis bucketbolt";
                }
            }
        }

        /// <summary>
        /// Counterpart of the bucket-bolt prompt, with the bucket tip as the far end of the length.
        /// It has the same language coverage and the same grouping: Polish, English and every
        /// unnamed value share the English literal below.
        /// </summary>
        public string StartDiggingErrorMessage_SetLengthBucketTiltToBucketTip
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Nastav vzdálenost osy naklonění špičkou lžíce";
                    case AvailableLanguages.Danish:                 return "Sæt længde tiltaksen skovlspids";
                    case AvailableLanguages.Deutsch:                return "Länge Schwenkachse - Löffelspitze eingeben";
                    case AvailableLanguages.Dutch:                  return "L Kantel-as ->bakPunt invoeren";
                    case AvailableLanguages.Espanol:                return "Establecer longitud ejes oscilante punta/cazo";
                    case AvailableLanguages.French:                 return "Mesurer entre l'axe du tilt et l'extrémité du godet";
                    case AvailableLanguages.Italian:                return "Imposta la lunghezza dal perno di snodo alla Punta benna";
                    case AvailableLanguages.Korean:                 return "틸트 축 - 버켓 팁 길이 설정";
                    case AvailableLanguages.Norwegian:              return "Set lengde tiltakse skuffetipp";
                    case AvailableLanguages.Russian:                return "Задать длину от края ковша по оси наклона";
                    case AvailableLanguages.Suomi:                  return "Aseta pituus tiltakselista kauhakärkeen";
                    case AvailableLanguages.Swedish:                return "Ange längden skopskär-tiltaxel";
                    case AvailableLanguages.Turkish:                return "tilt eksen kova ucunda uzunluk ayarla";
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.English:
                    // The English text differs from the bucket-bolt prompt only in its last word,
                    // so the two messages are told apart by that word alone.
                    default:                                        return "Set length tiltaxis buckettip";
                }
            }
        }

        /// <summary>
        /// Returns the prompt to set the second boom length. Unlike the two tilt-length prompts,
        /// Polish has its own case here, and only English is grouped with default. Adding a
        /// language needs a case above the English label, or it falls to the English text.
        /// </summary>
        public string StartDiggingErrorMessage_SetSecondBoomLengthHeightAlarm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Nastav druhou délku ramene";
                    case AvailableLanguages.Danish:                 return "Sæt anden bomlængde";
                    case AvailableLanguages.Deutsch:                return "Verstellauslegerlänge eingeben";
                    case AvailableLanguages.Dutch:                  return "L knikgiek invoeren";
                    case AvailableLanguages.Espanol:                return "Establecer longitud segunda pluma";
                    case AvailableLanguages.French:                 return "Définir la longueur de la deuxième flèche";
                    case AvailableLanguages.Italian:                return "Imposta la lunghezza del secondo boom";
                    case AvailableLanguages.Korean:                 return "2차 붐 길이 설정";
                    case AvailableLanguages.Norwegian:              return "Sette andre bomlengde";
                    case AvailableLanguages.Polish:                 return "Ustaw d³ugoœæ wysiêgnika";
                    case AvailableLanguages.Russian:                return "Задать длину второй стрелы";
                    case AvailableLanguages.Suomi:                  return "Aseta toisen puomin pituus";
                    case AvailableLanguages.Swedish:                return "Ange andra bomlängd";
                    case AvailableLanguages.Turkish:                return "ikinci bom uzunluğu ayarla";
                    case AvailableLanguages.English:
                    default:                                        return "Set second boom length";
                }
            }
        }

        /// <summary>
        /// Returns the prompt to calibrate the tilt sensor. Every language named in this file has
        /// its own entry. English shares the default branch, so reading it as English or as any
        /// unknown value gives the same literal.
        /// </summary>
        public string StartDiggingErrorMessage_TiltBucketSensorNotCalibrated
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Kalibrace senzoru náklonu";
                    case AvailableLanguages.Danish:                 return "Kalibrer tiltsensor";
                    case AvailableLanguages.Deutsch:                return "Schwenklöffelsensor kalibrieren";
                    case AvailableLanguages.Dutch:                  return "Kalibreer kantelbaksensor";
                    case AvailableLanguages.Espanol:                return "Calibrar sensor inclinación";
                    case AvailableLanguages.French:                 return "Calibrer le capteur de tilt";
                    case AvailableLanguages.Italian:                return "Calibraz sensore del tilt";
                    case AvailableLanguages.Korean:                 return "틸트 센서 켈리브레이션";
                    case AvailableLanguages.Norwegian:              return "Kalibrere tiltsensor";
                    case AvailableLanguages.Polish:                 return "Skalibruj czujnik pochylenia ³y¿ki";
                    case AvailableLanguages.Russian:                return "Калибровать датчик наклона";
                    case AvailableLanguages.Suomi:                  return "Kalibroi kauhan kallistusanturi";
                    case AvailableLanguages.Swedish:                return "Kalibrera tiltsensorn";
                    case AvailableLanguages.Turkish:                return "tilt sensoru kalibre et.";
                    case AvailableLanguages.English:
                    // Reached for English and for every value not named above, giving "Calibrate
                    // tilt sensor".
                    default:                                        return "Calibrate tilt sensor";
                }
            }
        }

        /// <summary>
        /// Returns the prompt to set the tilt sensor orientation. The coverage matches the
        /// calibration prompt: each named language has its own text, and English is grouped with
        /// default.
        /// </summary>
        public string StartDiggingErrorMessage_TiltBucketSensorPlacementNotSet
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Nastav orientací senzoru náklonu";
                    case AvailableLanguages.Danish:                 return "Sæt placering tiltsensor";
                    case AvailableLanguages.Deutsch:                return "Schwenksensor-Ausrichtung eingeben";
                    case AvailableLanguages.Dutch:                  return "Kantelbaksensor oriëntatie invoeren";
                    case AvailableLanguages.Espanol:                return "Establecer orientación sensor oscilante";
                    case AvailableLanguages.French:                 return "Définir l'orientation du capteur de tilt";
                    case AvailableLanguages.Italian:                return "Imposta l'orientamento del sensore del tilt";
                    case AvailableLanguages.Korean:                 return "틸트 센서 방향 설정";
                    case AvailableLanguages.Norwegian:              return "Sette plassering tiltsensor";
                    case AvailableLanguages.Polish:                 return "Ustaw kierunek czujnika pochy³u";
                    case AvailableLanguages.Russian:                return "Установить ориентацию датчика наклона";
                    case AvailableLanguages.Suomi:                  return "Aseta tiltanturin suuntaus";
                    case AvailableLanguages.Swedish:                return "Ange placering tiltsensor";
                    case AvailableLanguages.Turkish:                return "tilt sensor oryantasyon ayarı";
                    case AvailableLanguages.English:
                    default:                                        return "Set tiltsensor orientation";
                }
            }
        }

        /// <summary>
        /// Only Dutch, Norwegian and Swedish have their own text. Every other language, including
        /// those with translations in the neighbouring prompts, gets the English "Tilt sensor
        /// direction". For example, with SelectedLanguage set to French, the orientation prompt
        /// comes back in French but this one comes back in English.
        /// </summary>
        public string StartDiggingErrorMessage_TiltSensorDirection
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:                  return "Kantel-sensor richting";
                    case AvailableLanguages.Norwegian:              return "Tilt sensor retning";
                    case AvailableLanguages.Swedish:                return "Tilt sensor riktning";
                    default:                                        return "Tilt sensor direction";
                }
            }
        }

        /// <summary>
        /// The English text begins with a lowercase "or", and most translations likewise start with
        /// a conjunction, so the string reads as a trailing clause rather than a standalone
        /// sentence. The Deutsch entry is worded as a full instruction with a quoted phrase. Keep
        /// this form in mind when changing any wording.
        /// </summary>
        public string StartDiggingErrorMessage_TurnHeightAlarmOff
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "nebo vypnout výškový alarm";
                    case AvailableLanguages.Danish:                 return "eller sluk for højdealarmen";
                    case AvailableLanguages.Deutsch:                return "Höhenalarm abschalten 'Höhenalarm abgeschaltet'";
                    case AvailableLanguages.Dutch:                  return "of zet hoogte-alarm uit";
                    case AvailableLanguages.Espanol:                return "o desactive alarma de altura";
                    case AvailableLanguages.French:                 return "ou éteindre l'alarme de hauteur";
                    case AvailableLanguages.Italian:                return "o spegni l'allarme di altezza";
                    case AvailableLanguages.Korean:                 return "또는 표고 알람을 끄세요";
                    case AvailableLanguages.Norwegian:              return "eller skru av høydealarm";
                    case AvailableLanguages.Polish:                 return "lub wy³¹cz alarm wysokoœci";
                    case AvailableLanguages.Russian:                return "или выключить аварийную высоту";
                    case AvailableLanguages.Suomi:                  return "tai sammuta korkeusvaroitus";
                    case AvailableLanguages.Swedish:                return "eller stäng av höjdvarningen";
                    case AvailableLanguages.Turkish:                return "yada yukseklik alarmını kapat.";
                    case AvailableLanguages.English:
                    // English and any unlisted value get "or turn off height alarm".
                    default:                                        return "or turn off height alarm";
                }
            }
        }

        /// <summary>
        /// Returns the delete confirmation question. It contains no item name and no placeholder.
        /// Punctuation varies by language: the English text has no trailing mark, the French,
        /// Italian, Swedish and Turkish entries end in "?", and the Espanol entry opens with "¿"
        /// but has no closing mark.
        /// </summary>
        public string String_AreYouSureYouWantToDelete
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Urcite chcete smazat";
                    case AvailableLanguages.Danish:                 return "er du sikker på at du vil slette";
                    case AvailableLanguages.Deutsch:                return "Sind Sie sicher, dass gelöscht werden soll";
                    case AvailableLanguages.Dutch:                  return "Bevestig verwijderen";
                    case AvailableLanguages.Espanol:                return "¿Desea eliminar";
                    case AvailableLanguages.French:                 return "Etes vous sur de vouloir effacer?";
                    case AvailableLanguages.Italian:                return "sicuro di voler cancellare?";
                    case AvailableLanguages.Korean:                 return "정말 삭제 할 까요";
                    case AvailableLanguages.Norwegian:              return "Er du sikker på at du vil slette";
                    case AvailableLanguages.Polish:                 return "Czy chcesz usun¹æ";
                    case AvailableLanguages.Russian:                return "Уверены, что хотите удалить";
                    case AvailableLanguages.Suomi:                  return "Oletko varma että haluat poistaa";
                    case AvailableLanguages.Swedish:                return "Är det säkert att du vill radera?";
                    case AvailableLanguages.Turkish:                return "silecekmisiniz?";
                    case AvailableLanguages.English:
                    default:                                        return "Are you sure you want to delete";
                }
            }
        }

        /// <summary>
        /// Danish has no case here, so Danish reads the English "deviations". The default literal
        /// is lowercase, while the French and Swedish entries start with a capital letter.
        /// </summary>
        public string String_Deviations
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "odchylka";
                    case AvailableLanguages.Deutsch:                return "Abweichungen";
                    case AvailableLanguages.Dutch:                  return "afwijkingen";
                    case AvailableLanguages.Espanol:                return "desviaciones";
                    case AvailableLanguages.French:                 return "Ecart";
                    case AvailableLanguages.Italian:                return "Deviazione";
                    case AvailableLanguages.Korean:                 return "편차";
                    case AvailableLanguages.Norwegian:              return "avvik";
                    case AvailableLanguages.Polish:                 return "odchylenia";
                    case AvailableLanguages.Russian:                return "отклонения";
                    case AvailableLanguages.Suomi:                  return "poikkeavuudet";
                    case AvailableLanguages.Swedish:                return "Avvikelse";
                    case AvailableLanguages.Turkish:                return "sapmalar";
                    case AvailableLanguages.English:
                    default:                                        return "deviations";
                }
            }
        }

        /// <summary>
        /// The English value is "Complete", not the word in the property name, and callers get that
        /// literal for English and for every unlisted value.
        /// </summary>
        public string String_Done
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Dokončit";
                    case AvailableLanguages.Danish:                 return "Færdig";
                    case AvailableLanguages.Deutsch:                return "Abgeschlossen";
                    case AvailableLanguages.Dutch:                  return "Compleet";
                    case AvailableLanguages.Espanol:                return "Completado";
                    case AvailableLanguages.French:                 return "Fini";
                    case AvailableLanguages.Italian:                return "Completato";
                    case AvailableLanguages.Korean:                 return "완료";
                    case AvailableLanguages.Norwegian:              return "Ferdig";
                    case AvailableLanguages.Polish:                 return "Kompletne";
                    case AvailableLanguages.Russian:                return "Завершить";
                    case AvailableLanguages.Suomi:                  return "Valmistunut";
                    case AvailableLanguages.Swedish:                return "Klart";
                    case AvailableLanguages.Turkish:                return "bitti";
                    case AvailableLanguages.English:
                    default:                                        return "Complete";
                }
            }
        }

        /// <summary>
        /// Deutsch is grouped with English and default because the German word is spelled the same.
        /// All three therefore return "Name", and a separate German case would make no difference.
        /// </summary>
        public string String_Name
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Jméno";
                    case AvailableLanguages.Danish:                 return "Navn";
                    case AvailableLanguages.Dutch:                  return "Naam";
                    case AvailableLanguages.Espanol:                return "Nombre";
                    case AvailableLanguages.French:                 return "Nom";
                    case AvailableLanguages.Italian:                return "Nome";
                    case AvailableLanguages.Korean:                 return "이름";
                    case AvailableLanguages.Norwegian:              return "Navn";
                    case AvailableLanguages.Polish:                 return "Nazwa";
                    case AvailableLanguages.Russian:                return "Имя";
                    case AvailableLanguages.Suomi:                  return "Nimi";
                    case AvailableLanguages.Swedish:                return "Namn";
                    case AvailableLanguages.Turkish:                return "isim";
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.English:
                    default:                                        return "Name";
                }
            }
        }

        /// <summary>
        /// Only five languages have entries. The default literal is lowercase "needed", while the
        /// Swedish one is capitalised, so the casing of the result depends on the language.
        /// </summary>
        public string String_Needed
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:                return "notwendig";
                    case AvailableLanguages.Dutch:                  return "nodig";
                    case AvailableLanguages.Norwegian:              return "behøves";
                    case AvailableLanguages.Suomi:                  return "tarvittavat";
                    case AvailableLanguages.Swedish:                return "Behövs";
                    default:                                        return "needed";
                }
            }
        }

        /// <summary>
        /// Seven languages have their own text. All others, among them Deutsch, Danish and Espanol,
        /// get "Not licensed".
        /// </summary>
        public string String_NoLicense
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Není licencováno";
                    case AvailableLanguages.Dutch:                  return "Geen licentie";
                    case AvailableLanguages.French:                 return "Non autorisé";
                    case AvailableLanguages.Italian:                return "Non concesso in licenza";
                    case AvailableLanguages.Norwegian:              return "Ikke lisensiert";
                    case AvailableLanguages.Russian:                return "Не лицензирован";
                    case AvailableLanguages.Swedish:                return "Ej licensierad";
                    default:                                        return "Not licensed";
                }
            }
        }

        /// <summary>
        /// English has no case label and reaches "Result" only through default. Adding an English
        /// case is not needed for it to work.
        /// </summary>
        public string String_Result
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Výsledek";
                    case AvailableLanguages.Danish:                 return "Resultat";
                    case AvailableLanguages.Deutsch:                return "Ergebnis";
                    case AvailableLanguages.Dutch:                  return "Resultaat";
                    case AvailableLanguages.Espanol:                return "Resultado";
                    case AvailableLanguages.French:                 return "Résultat";
                    case AvailableLanguages.Italian:                return "Risultato";
                    case AvailableLanguages.Korean:                 return "결과";
                    case AvailableLanguages.Norwegian:              return "Resultat";
                    case AvailableLanguages.Polish:                 return "Rezultat";
                    case AvailableLanguages.Russian:                return "Результат";
                    case AvailableLanguages.Suomi:                  return "Tulos";
                    case AvailableLanguages.Swedish:                return "Resultat";
                    case AvailableLanguages.Turkish:                return "Sonuc";
                    default:                                        return "Result";
                }
            }
        }

        /// <summary>
        /// Danish, Dutch, Norwegian, Swedish, Polish and English have no case, so all of them get
        /// the literal "Start" from default.
        /// </summary>
        public string String_Start
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Začni";
                    case AvailableLanguages.Deutsch:                return "Starten";
                    case AvailableLanguages.Espanol:                return "Iniciar";
                    case AvailableLanguages.French:                 return "Demarrer";
                    case AvailableLanguages.Italian:                return "Inizio";
                    case AvailableLanguages.Korean:                 return "시작";
                    case AvailableLanguages.Russian:                return "Старт";
                    case AvailableLanguages.Suomi:                  return "Aloita";
                    case AvailableLanguages.Turkish:                return "Basla";
                    default:                                        return "Start";
                }
            }
        }

        /// <summary>
        /// Nine values get their own text or share default. Deutsch, Dutch, Italian, Polish,
        /// Turkish and English all receive "Stop".
        /// </summary>
        public string String_Stop
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Ukončit";
                    case AvailableLanguages.Espanol:                return "Parar";
                    case AvailableLanguages.French:                 return "Arreter";
                    case AvailableLanguages.Korean:                 return "중지";
                    case AvailableLanguages.Norwegian:              return "Stopp";
                    case AvailableLanguages.Russian:                return "Стоп";
                    case AvailableLanguages.Suomi:                  return "Seis";
                    case AvailableLanguages.Swedish:                return "Stopp";
                    // Norwegian and Swedish return the same literal, "Stopp", through two separate
                    // cases.
                    default:                                        return "Stop";
                }
            }
        }

        /// <summary>
        /// Only three languages have cases here, and every other value goes to the default literal.
        /// </summary>
        public string String_Support
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:                  return "Support";
                    case AvailableLanguages.Norwegian:              return "Support";
                    case AvailableLanguages.Swedish:                return "Namn";
                    default:                                        return "Suport";
                }
            }
        }

        /// <summary>
        /// Danish, Dutch, French, Norwegian and English have no case and get "Type". Czech,
        /// Deutsch, Polish and Swedish have separate cases that all return the same literal, "Typ".
        /// </summary>
        public string String_Type
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Typ";
                    case AvailableLanguages.Deutsch:                return "Typ";
                    case AvailableLanguages.Espanol:                return "Teclear";
                    case AvailableLanguages.Italian:                return "Tipo";
                    case AvailableLanguages.Korean:                 return "타입";
                    case AvailableLanguages.Polish:                 return "Typ";
                    case AvailableLanguages.Russian:                return "Тип";
                    case AvailableLanguages.Suomi:                  return "Tyyppi";
                    case AvailableLanguages.Swedish:                return "Typ";
                    case AvailableLanguages.Turkish:                return "Tip";
                    default:                                        return "Type";
                }
            }
        }

        /// <summary>
        /// Every language named in this file except English has a case here, and English reaches
        /// "WARNING" only through default. Casing is not uniform: most entries are uppercase, while
        /// the Czech, Danish, Italian and Turkish ones are not.
        /// </summary>
        public string String_WARNING
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:                  return "Varovaní";
                    case AvailableLanguages.Danish:                 return "Advarsel";
                    case AvailableLanguages.Deutsch:                return "ACHTUNG";
                    case AvailableLanguages.Dutch:                  return "WAARSCHUWING";
                    case AvailableLanguages.Espanol:                return "AVISO";
                    case AvailableLanguages.French:                 return "ATTENTION";
                    case AvailableLanguages.Italian:                return "Avviso";
                    case AvailableLanguages.Korean:                 return "경고";
                    case AvailableLanguages.Norwegian:              return "ADVARSEL";
                    case AvailableLanguages.Polish:                 return "UWAGA";
                    case AvailableLanguages.Russian:                return "СИГНАЛ";
                    case AvailableLanguages.Suomi:                  return "VAROITUS";
                    case AvailableLanguages.Swedish:                return "VARNING";
                    case AvailableLanguages.Turkish:                return "ikaz";
                    default:                                        return "WARNING";
                }
            }
        }

        /// <summary>
        /// Only four languages have entries. Danish and Norwegian return the same literal through
        /// separate cases, and all other values get "Swap".
        /// </summary>
        public string Swap
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:                 return "Bytte";
                    case AvailableLanguages.Deutsch:                return "Tauschen";
                    case AvailableLanguages.Norwegian:              return "Bytte";
                    case AvailableLanguages.Swedish:                return "Byta";
                    default:                                        return "Swap";
                }
            }
        }
    }
}
