/*
 * Supplies the sensor screens' on-screen text in the selected language. Each read-only property
 * reads SelectedLanguage on every get, switches over AvailableLanguages members, and returns a
 * fixed literal for that language. Any value with no matching case reaches the default branch,
 * which returns English text. Each property covers a different set of languages, and any language
 * it does not list shows English. Nothing is cached or stored here; the only shared state is
 * SelectedLanguage from the other parts of the partial class, so a language change takes effect on
 * the next read of any property, and no call order is needed.
 */
using ZalriVia;

namespace TorlaLin.Text {
    /// <summary>
    /// This class contains all strings of text used in the application
    /// </summary>
    public partial class AllTextStrings {

        /// -- Sensor modul ---
        public string Sensor_TellToCalibrateTiltBucketText
        { 
            // Getter for the prompt to level the tilt bucket. It has no setter and builds no
            // state; every read evaluates the switch again, so the text always follows the current
            // SelectedLanguage without any refresh step in this class.
            get
            {
                // C# rejects duplicate case labels at compile time, so each language maps to
                // exactly one literal. The order of the cases has no effect on which one is
                // chosen.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Sæt tiltskovlen i vater som vist på billedet nedenfor.";
                    case AvailableLanguages.Norwegian:
                        return "Sett tiltskuffa i vater";
                    case AvailableLanguages.Czech:
                        return "Nastav lžici do vodorovné polohy";
                    case AvailableLanguages.Dutch:
                        return "Zet mes kantelbak horizontaal (+kantelas horiz.)";
                    case AvailableLanguages.Deutsch:
                        return "Schwenklöffel horizontal stellen";
                    // The English case returns the same literal as default, so English and any
                    // unmatched value give identical output. Removing this case alone would not
                    // change what the property returns.
                    case AvailableLanguages.English:
                        return "Set tilt bucket horizontal";
                    case AvailableLanguages.Korean:
                        return "틸트 버켓을 수평으로 유지";
                    case AvailableLanguages.Italian:
                        return "Setta il tilt benna orizzontale";
                    case AvailableLanguages.French:
                        return "Validez le tilt horizontal du godet";
                    case AvailableLanguages.Espanol:
                        return "Poner horizontal el cazo oscilante.";
                    case AvailableLanguages.Polish:
                        return "Ustaw poziomo czujnik pochylenia ³y¿ki";
                    case AvailableLanguages.Suomi:
                        return "Aseta kauhankallistaja vaakasuoraan";
                    case AvailableLanguages.Russian:
                        return "Задать горизонт наклонного ковша";
                    case AvailableLanguages.Swedish:
                        return "Sätt tiltskopan i våg";
                    case AvailableLanguages.Turkish:
                        return "yatay tilt kovayı ayarla";
                    // Reached for every value not listed above, including a value that matches no
                    // named member, so the result is English text rather than an empty string or
                    // an exception.
                    default:
                        return "Set tilt bucket horizontal";
                }
            } 
        }

        /// <summary>
        /// Prompt to set the drill attachment plumb. Unlike the tilt-bucket prompt above, this
        /// switch has no Russian case, so with Russian selected the getter falls to default and
        /// returns "Set drill bucket vertical".
        /// </summary>
        public string Sensor_TellToCalibrateTiltDrillText
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Sæt bor i lod";
                    case AvailableLanguages.Norwegian:
                        return "Sett boret i lodd";
                    case AvailableLanguages.Czech:
                        return "Nastav lžici do svislé polohy";
                    case AvailableLanguages.Dutch:
                        return "Zet boor verticaal";
                    case AvailableLanguages.Deutsch:
                        return "Stellt Bor senkrecht";
                    case AvailableLanguages.English:
                        return "Set drill bucket vertical";
                    case AvailableLanguages.Korean:
                        return "해머 버켓을 연직으로 유지";
                    case AvailableLanguages.Italian:
                        return "Setta la trivella verticale";
                    case AvailableLanguages.French:
                        return "Validez godet de travail vertical";
                    case AvailableLanguages.Espanol:
                        return "Poner vertical el taladro del cazo.";
                    case AvailableLanguages.Polish:
                        return "Ustaw m³ot, ³y¿kê pionowo";
                    case AvailableLanguages.Suomi:
                        return "Aseta porakauha pystyasentoon";
                    case AvailableLanguages.Swedish:
                        return "Sätt borr i lod";
                    case AvailableLanguages.Turkish:
                        return "dikey drill kovayı ayarla.";
                    // Same text as the English case, so English and unlisted languages (Russian
                    // among them here) read identically.
                    default:
                        return "Set drill bucket vertical";
                }
            }
        }

        /// <summary>
        /// Label shown before choosing a sensor type. Most literals end with a colon, but the
        /// Danish, French, Suomi, Russian and Swedish ones do not, so code that places a value
        /// after this label cannot count on a trailing colon.
        /// </summary>
        public string Sensor_TellToEnterSensorTypeText
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Vælge sensor type";
                    case AvailableLanguages.Norwegian:
                        return "Velg type sensor:";
                    case AvailableLanguages.Czech:
                        return "Vyber typ senzoru:";
                    case AvailableLanguages.Dutch:
                        return "Selecteer het type sensor:";
                    case AvailableLanguages.Deutsch:
                        return "Sensorentyp auswählen:";
                    case AvailableLanguages.English:
                        return "Select type of sensor:";
                    case AvailableLanguages.Korean:
                        return "센서 타입 선택:";
                    case AvailableLanguages.Italian:
                        return "Selezionare il tipo di sensore:";
                    case AvailableLanguages.French:
                        return "Selectionnez le type de capteur";
                    case AvailableLanguages.Espanol:
                        return "Seleccionar tipo de sensor:";
                    case AvailableLanguages.Polish:
                        return "Wybierz rodzaj czujnika:";
                    case AvailableLanguages.Suomi:
                        return "Valitse anturin tyyppi";
                    case AvailableLanguages.Russian:
                        return "Выбрать тип датчика";
                    case AvailableLanguages.Swedish:
                        return "Välj sensortyp";
                    case AvailableLanguages.Turkish:
                        return "Sensör tipini secin:";
                        // The default keeps the colon, matching the English case's text exactly.
                        default:
                        return "Select type of sensor:";
                }

            }
        }

        /// <summary>
        /// Caption for temperature. There is no English or French case, so both of those, like any
        /// other unlisted value, reach default and get "Temperature". Several languages share
        /// identical spellings, but each keeps its own case.
        /// </summary>
        public string Sensor_Temperature
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Temperatur";
                    case AvailableLanguages.Norwegian:
                        return "Temperatur";
                    case AvailableLanguages.Czech:
                        return "Teplota";
                    case AvailableLanguages.Dutch:
                        return "Temperatuur";
                    case AvailableLanguages.Deutsch:
                        return "Temperatur";
                    case AvailableLanguages.Korean:
                        return "온도";
                    case AvailableLanguages.Italian:
                        return "Temperatura";
                    case AvailableLanguages.Espanol:
                        return "Temperatura";
                    case AvailableLanguages.Russian:
                        return "Температура";
                    case AvailableLanguages.Polish:
                        return "Temperatura";
                    case AvailableLanguages.Suomi:
                        return "Lämpötila";
                    case AvailableLanguages.Swedish:
                        return "Temperatur";
                    case AvailableLanguages.Turkish:
                        return "Sicaklik";
                    default:
                        return "Temperature";
                }
            }
        }
        /// <summary>
        /// Short caption for the tilt sensor. Only nine languages have their own text: Danish,
        /// Czech, Dutch, Deutsch, Korean, Italian, Espanol, Russian and Suomi. Norwegian, English,
        /// French, Polish, Swedish and Turkish all receive the default "Tilt".
        /// </summary>
        public string Sensor_TiltBucket
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Tiltskovl";
                    case AvailableLanguages.Czech:
                        return "Náklon";
                    case AvailableLanguages.Dutch:
                        return "Kantel";
                    case AvailableLanguages.Deutsch:
                        return "Schwenk";
                    case AvailableLanguages.Korean:
                        return "틸트";
                    case AvailableLanguages.Italian:
                        return "Tilt.";
                    case AvailableLanguages.Espanol:
                        return "Oscilante";
                    case AvailableLanguages.Russian:
                        return "Наклон";
                    case AvailableLanguages.Suomi:
                        return "Kauhankallistaja";
                    default:
                        return "Tilt";
                }
            }
        }

        /// <summary>
        /// Caption for the bucket tip point. English and Polish have no case of their own and are
        /// both served by the default "Bucket tip".
        /// </summary>
        public string Sensor_TipOfBucket
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "skovl forkant";
                    case AvailableLanguages.Norwegian:
                        return "Skuffetipp";
                    case AvailableLanguages.Czech:
                        return "Zuby lžice";
                    case AvailableLanguages.Dutch:
                        return "Bakpunt";
                    case AvailableLanguages.Deutsch:
                        return "Löffelspitze";
                    case AvailableLanguages.Korean:
                        return "버켓 팁";
                    case AvailableLanguages.Italian:
                        return "Punta benna";
                    case AvailableLanguages.French:
                        return "modéle de godet";
                    case AvailableLanguages.Espanol:
                        return "Punta/cazo";
                    case AvailableLanguages.Russian:
                        return "Край ковша";
                    case AvailableLanguages.Suomi:
                        return "Kauhan kärki";
                    case AvailableLanguages.Swedish:
                        return "Skopskär";
                    case AvailableLanguages.Turkish:
                        return "kova ucu";
                    default:
                        return "Bucket tip";
                }
            }
        }

        /// <summary>
        /// Status text shown while reconnecting. All fifteen languages named anywhere in this file
        /// have a case here, and the English case repeats the default, so only a value outside
        /// those fifteen relies on default.
        /// </summary>
        public string Sensor_TryingToReconectSensors
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Prøver at få kontakt med sensor";
                    case AvailableLanguages.Norwegian:
                        return "Prøver å få kontakt med sensorer";
                    case AvailableLanguages.Czech:
                        return "Zkusit znovupřipojit senzory";
                    case AvailableLanguages.Dutch:
                        return "Poging om de sensorverbinding te herstellen";
                    case AvailableLanguages.Deutsch:
                        return "Versucht, Kontakt mit Sensoren herzustellen";
                    case AvailableLanguages.English:
                        return "Trying to reconnect to sensors";
                    case AvailableLanguages.Korean:
                        return "센서 연결 재 시도";
                    case AvailableLanguages.Italian:
                        return "prova riconnessione del sensore";
                    case AvailableLanguages.French:
                        return "Essai de reconnecter les capteurs";
                    case AvailableLanguages.Espanol:
                        return "Intentando re-conexión con sensor(es).";
                    case AvailableLanguages.Polish:
                        return "Próba nawi¹zania po³¹czenia z czujnikiem";
                    case AvailableLanguages.Suomi:
                        return "Yrittää saada yhteyttä antureihin";
                    case AvailableLanguages.Russian:
                        return "Попытка переподключения к датчикам";
                    case AvailableLanguages.Swedish:
                        return "Försöker upprätta förbindelse med sensorerna";
                    case AvailableLanguages.Turkish:
                        return "sensorlere yeniden baglanmayı deniyor";
                    default:
                        return "Trying to reconnect to sensors";
                }
            }
        }

        /// <summary>
        /// Instruction for placing the sensor upside down on its bracket. Swedish is listed first,
        /// which has no effect because the switch matches by value, not by position. Languages
        /// without a case here, such as Danish, English, French, Italian, Korean, Espanol, Russian
        /// and Turkish, get the English default.
        /// </summary>
        public string Sensor_UpsideDownTopOfBracket
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Swedish:
                        return "Placera sensorn upp och ner ovanpå fästet som bilden visar.";
                    case AvailableLanguages.Norwegian:
                        return "Snu sensoren 180 grader og opp ned som vist på bildet. Trykk OK.";
                    case AvailableLanguages.Czech:
                        return "Turn sensor upside down and 180 degrees as shown in picture. Push OK.";
                    case AvailableLanguages.Dutch:
                        return "Leg de sensor dwars op de beugel, logo naar beneden, contactpunten naar buiten gericht. Druk dan OK.";
                    case AvailableLanguages.Deutsch:
                        return "Drehen Sie den Sensor auf den Kopf und danach um 180 Grad, wie im Bild gezeigt. Drücken Sie OK.";
                    case AvailableLanguages.Polish:
                        // The @ prefix makes this a verbatim literal. The text holds no
                        // backslashes or double quotes, so it produces the same string a regular
                        // literal would.
                        return @"Obróæ czujnik spodem do góry i 180 stopni, jak pokazano na rysunku. Naciœnij OK.";
                    case AvailableLanguages.Suomi:
                        return "Käännä sensori ylösalaisin 180 asetta kuvan esittämällä tavalla ja paina OK.";
                    default:
                        return "Turn sensor upside down and 180 degrees as shown in picture. Push OK.";
                }
            }
        }

        /// <summary>
        /// Caption for the turn mode. Only Dutch, Norwegian and Swedish have their own text; every
        /// other selection, English included, returns "Turn mode".
        /// </summary>
        public string Sensor_TurnMode
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Draaimodus";
                    case AvailableLanguages.Norwegian:
                        return "Rotasjonsmodus";
                    case AvailableLanguages.Swedish:
                        return "Rotationsläge";
                    default:
                        return "Turn mode";
                }
            }
        }

        /// <summary>
        /// Every literal here is a caption for an angle algorithm, with default "Angle algorithm".
        /// Seven languages have their own text (Deutsch, Norwegian, Dutch, Espanol, Polish, Suomi
        /// and Swedish); all others use the default.
        /// </summary>
        public string Sensor_TypeOfAveraging
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "Winkelalgorithmus";
                    case AvailableLanguages.Norwegian:
                        return "Vinkelalgoritme";
                    case AvailableLanguages.Dutch:
                        return "Hoek berekening";
                    case AvailableLanguages.Espanol:
                        return "Algoritmo ángulos";
                    case AvailableLanguages.Polish:
                        return "Algorytm k¹ta";
                    case AvailableLanguages.Suomi:
                        return "Kulman algoritmi";
                    case AvailableLanguages.Swedish:
                        return "Vinkel algoritm";
                    default:
                        return "Angle algorithm";
                }
            }
        }

        /// <summary>
        /// Prompt for entering an angle offset. The Espanol text ends with a colon while the
        /// default and the other literals do not, so punctuation after this label varies with the
        /// language.
        /// </summary>
        public string Sensor_TypeSensorOffset
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Offset i vinkel";
                    case AvailableLanguages.Norwegian:
                        return "Offset i vinkel";
                    case AvailableLanguages.Czech:
                        return "Vloz uhel doměrku";
                    case AvailableLanguages.Dutch:
                        return "Voer hoek-offset in";
                    case AvailableLanguages.Deutsch:
                        return "Offset im Winkel";
                    case AvailableLanguages.Korean:
                        return "각도 옵셋 입력";
                    case AvailableLanguages.Italian:
                        return "Introduci l'angolo di offset";
                    case AvailableLanguages.French:
                        return "Entrer un décalage d'angle";
                    case AvailableLanguages.Espanol:
                        return "Introducir desfase angular:";
                    case AvailableLanguages.Russian:
                        return "Ввести смещение угла";
                    case AvailableLanguages.Polish:
                        return "WprowadŸ k¹t odchylenia";
                    case AvailableLanguages.Suomi:
                        return "Aseta kulman tarkkuus";
                    case AvailableLanguages.Swedish:
                        return "Offset i vinkel";
                    case AvailableLanguages.Turkish:
                        return "Aci ofset'ini girin";
                    default:
                        return "Enter angle offset";
                }
            }
        }

        /// <summary>
        /// Caption for the sensor serial number. English and Polish have no case and use the
        /// default "Serial number". Danish, Norwegian and Swedish return the same word through
        /// separate cases.
        /// </summary>
        public string Sensor_TypeSensorSerial
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Serienummer";
                    case AvailableLanguages.Norwegian:
                        return "Serienummer";
                    case AvailableLanguages.Czech:
                        return "Seriové číslo";
                    case AvailableLanguages.Dutch:
                        return "Serienummer (SN)";
                    case AvailableLanguages.Deutsch:
                        return "Seriennummer";
                    case AvailableLanguages.Korean:
                        return "시리얼 번호";
                    case AvailableLanguages.Italian:
                        return "Número di serie";
                    case AvailableLanguages.French:
                        return "Numéro de série";
                    case AvailableLanguages.Espanol:
                        return "Número de serie";
                    case AvailableLanguages.Russian:
                        return "Серийный номер";
                    case AvailableLanguages.Suomi:
                        return "Sarjanumero";
                    case AvailableLanguages.Swedish:
                        return "Serienummer";
                    case AvailableLanguages.Turkish:
                        return "Seri no";
                    default:
                        return "Serial number";
                }
            }
        }

        /// <summary>
        /// Only Norwegian has its own text; every other selection, English included, gets the
        /// default. Both literals contain the escape \n, so the message splits into two lines
        /// wherever line breaks are honored: first a cable check, then a restart suggestion.
        /// </summary>
        public string Sensor_VerifyConnection
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Vennligst verifiser at kabelen er intakt og koblet til.\nStart om datamaskinen hvis problemet vedvarer.";
                    default:
                        return "Please verify that the cable is intact and connected to the sensor.\nRestart the computer if necessary.";
                }
            }
        }

        /// <summary>
        /// Text offering to keep the previous value. Of the fifteen languages used in this file,
        /// English is the only one without a case, and the default supplies it.
        /// </summary>
        public string Sensor_UseOldValue
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Brug gamle værdier";
                    case AvailableLanguages.Norwegian:
                        return "Bruk gammel verdi";
                    case AvailableLanguages.Czech:
                        return "Použit staré hodnoty";
                    case AvailableLanguages.Dutch:
                        return "Gebruik oude waarde";
                    case AvailableLanguages.Deutsch:
                        return "Alten Wert verwenden";
                    case AvailableLanguages.Korean:
                        return "이전 값 사용";
                    case AvailableLanguages.Italian:
                        return "Usa i vecchi valori";
                    case AvailableLanguages.French:
                        return "Utilise l'ancienne valeur";
                    case AvailableLanguages.Espanol:
                        return "Usar valor antiguo";
                    case AvailableLanguages.Russian:
                        return "Использовать старое значение";
                    case AvailableLanguages.Polish:
                        return "U¿yj wczeœniejszych parametrów";
                    case AvailableLanguages.Suomi:
                        return "Käytä vanhaa arvoa";
                    case AvailableLanguages.Swedish:
                        return "Använd tidigare värde";
                    case AvailableLanguages.Turkish:
                        return "Eski degeri kullan";
                    default:
                        return "Use old value";
                }
            }
        }

        /// <summary>
        /// Caption for sensitivity and damping. Fourteen languages have their own text; English has
        /// no case and falls to the default "Sensitivity and damping".
        /// </summary>
        public string Sensor_VariationCalibration
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Juster sensitiviteten og gendkend bevægelsen";
                    case AvailableLanguages.Norwegian:
                        return "Sensitivitet og dempning";
                    case AvailableLanguages.Czech:
                        return "Citlivost a tlumení";
                    case AvailableLanguages.Dutch:
                        return "Gevoeligheid en demping";
                    case AvailableLanguages.Deutsch:
                        return "Sensitivität und Dämpfung";
                    case AvailableLanguages.Korean:
                        return "감도 및 완충";
                    case AvailableLanguages.Italian:
                        return "Sensibilità e attenuazione";
                    case AvailableLanguages.Espanol:
                        return "Sensibilidad y amortiguación";
                    case AvailableLanguages.French:
                        return "Sensibilité et amortissement";
                    case AvailableLanguages.Polish:
                        return "Czu³oœæ i t³umienie";
                    case AvailableLanguages.Russian:
                        return "Чувствительность и демпфирование";
                    case AvailableLanguages.Suomi:
                        return "Herkkyys ja liikkeentunnistus";
                    case AvailableLanguages.Swedish:
                        return "Känslighet och dämpning";
                    case AvailableLanguages.Turkish:
                        return "hassasiyet ve damping";
                    default:
                        return "Sensitivity and damping";
                }
            }
        }

        /// <summary>
        /// Caption for updating. Only Czech, French, Italian, Norwegian, Russian, Swedish and
        /// Turkish have cases, so Danish, Deutsch, Dutch, Korean, Espanol, Polish and Suomi, among
        /// others, show "Update".
        /// </summary>
        public string Sensor_Update
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Aktualizace";
                    case AvailableLanguages.French:
                        return "Mettre à jour";
                    case AvailableLanguages.Italian:
                        return "Aggiornare";
                    case AvailableLanguages.Norwegian:
                        return "Oppdater";
                    case AvailableLanguages.Russian:
                        return "Обновить";
                    case AvailableLanguages.Swedish:
                        return "Uppdatering";
                    case AvailableLanguages.Turkish:
                        return "Güncelleştirme";
                    default:
                        return "Update";
                }
            }
        }

        /// <summary>
        /// The switch holds only a default branch, so every language, whatever SelectedLanguage
        /// holds, gets the same English text.
        /// </summary>
        public string Sensor_UpdateFailedRetrying
        {
            get
            {
                switch (SelectedLanguage)
                {
                    default:
                        // {0} is a composite-format placeholder: string.Format(text, 2) yields
                        // "Update failed. Retrying 2". Shown without formatting, the braces appear
                        // literally, and string.Format given no argument throws a FormatException.
                        return "Update failed. Retrying {0}";
                }
            }
        }

        /// <summary>
        /// Caption for choosing the built-in sensor. Only Dutch and Norwegian have their own
        /// wording; all other selections return "Use built-in sensor".
        /// </summary>
        public string Sensor_UseBuiltInSensor
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Gebruik interne P&R GNSS-sensor";
                    case AvailableLanguages.Norwegian:
                        return "Bruk innebygd sensor";
                    default:
                        return "Use built-in sensor";
                }
            }
        }

        /// <summary>
        /// Message shown while the radio channel changes. Here the cases are listed alphabetically
        /// by member name rather than in the order used above. Because duplicate labels cannot
        /// compile and order does not affect matching, the listing order is cosmetic.
        /// </summary>
        public string Sensor_WaitWhileChangingRadioChannel
        {
            get
            {
                // English has no case in this switch and is served by default, the same as any
                // value outside the fourteen languages listed.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Prosím počkejte až se změní radiový kanal";
                    case AvailableLanguages.Danish:
                        return "Vent venligst mens radiokanalerne byttes";
                    case AvailableLanguages.Deutsch:
                        return "Bitte warten, während Funkkanal gewechselt wird";
                    case AvailableLanguages.Dutch:
                        return "Even geduld svp terwijl het sensor-radiokanaal wordt gewijzigd nu";
                    case AvailableLanguages.Espanol:
                        return "Por favor espere mientras se cambia el canal de radio.";
                    case AvailableLanguages.French:
                        return "S'il vous plaît patienter pendant que le canal radio est en cours de modification";
                    case AvailableLanguages.Italian:
                        return "attendere che il canale radio sia modificato";
                    case AvailableLanguages.Korean:
                        return "무선 채널이 변경될 때까지 잠시 대기하세요";
                    case AvailableLanguages.Norwegian:
                        return "Vennligst vent mens radiokanal byttes";
                    case AvailableLanguages.Polish:
                        return "Proszê czekaæ a¿ kana³ radia zostanie zmieniony";
                    case AvailableLanguages.Russian:
                        return "Подождите, пока меняется радио канал";
                    case AvailableLanguages.Suomi:
                        return "Odota, kanavaa vaihdetaan...";
                    case AvailableLanguages.Swedish:
                        return "Radiokanal ändras - vänligen vänta";
                    case AvailableLanguages.Turkish:
                        return "radyo kanalı degistirilirken lütfen bekleyi";
                    default:
                        return "Please wait while the radio channel is being changed";
                }
            }
        }
    }
}
