/*
 * Supplies the display text for sensor labels, prompts and messages in the user's chosen language.
 * Each property is a read-only getter that switches on the SelectedLanguage value held by the rest
 * of this partial class and returns a literal for that language. When the current language has no
 * case in a property's switch, control leaves the switch and the getter returns its English
 * literal, so every property yields a non-null string for any language value. Nothing is cached:
 * each read runs the switch again, so a change to SelectedLanguage shows on the next read without
 * any refresh call.
 */
using ZalriVia;
using System.Linq;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Returns a phrase naming a tilt bucket in the selected language. Several translations
        /// begin with an article or in lower case, and the English default is "a tilt bucket", so
        /// the text reads as a fragment rather than a full sentence.
        /// </summary>
        public string Sensor_NoTiltBucketSecondPart
        {
            get
            {
                // Each case returns directly, so no break statements are needed and no case can
                // fall into the next one.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Náklon lžice";
                    case AvailableLanguages.Danish: return "En tiltskovl";
                    case AvailableLanguages.Deutsch: return "Schwenklöffel";
                    case AvailableLanguages.Dutch: return "kantelbak";
                    case AvailableLanguages.Espanol: return "un cazo oscilante";
                    case AvailableLanguages.French: return "Un godet inclinable";
                    case AvailableLanguages.Italian: return "Tilt benna";
                    case AvailableLanguages.Korean: return "틸트 버켓이 아닙니다.";
                    case AvailableLanguages.Norwegian: return "en tiltskuffe";
                    case AvailableLanguages.Polish: return "³yzk¹ pochyln¹";
                    case AvailableLanguages.Russian: return "наклонный";
                    case AvailableLanguages.Suomi: return "Kauhan kallistaja";
                    case AvailableLanguages.Swedish: return "en tiltskopa";
                    case AvailableLanguages.Turkish: return "tilt kovası";
                }

                // Reached for any AvailableLanguages value that is not named in the fourteen cases
                // above.
                return "a tilt bucket";
            }
        }

        /// <summary>
        /// Placeholder shown in place of a sensor value: "-" in every language.
        /// </summary>
        public string Sensor_NoValueToDisplay => "-";

        /// <summary>
        /// Label for a sensor offset value. Only nine languages have their own text here. With
        /// SelectedLanguage set to Danish, for example, no case matches, control leaves the switch,
        /// and the getter returns "Sensor offset".
        /// </summary>
        public string Sensor_Offset
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Doměrek senzoru";
                    case AvailableLanguages.Espanol: return "Desfase sensor";
                    case AvailableLanguages.French: return "Décalage capteur";
                    case AvailableLanguages.Italian: return "Offset sensore";
                    case AvailableLanguages.Korean: return "센서 옵셋";
                    case AvailableLanguages.Polish: return "Odchylenie czujnika";
                    case AvailableLanguages.Russian: return "Смещение датчика";
                    case AvailableLanguages.Suomi: return "Anturien tarkkuus";
                    case AvailableLanguages.Turkish: return "sensor offseti";
                }
                return "Sensor offset";
            }
        }

        /// <summary>
        /// Confirmation question about applying factory settings. Every literal here, including the
        /// English default, ends with a question mark, so a caller can show the text as a complete
        /// prompt without adding punctuation.
        /// </summary>
        public string Sensor_OverwriteWithFactorySettings
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Chcete použít nastavení výrobcem?";
                    case AvailableLanguages.Danish: return "Vil du bruge fabriksindstillingerne?";
                    case AvailableLanguages.Deutsch: return "Auf Fabrikeinstellungen zurücksetzen?";
                    case AvailableLanguages.Dutch: return "Fabrieksinstellingen gebruiken?";
                    case AvailableLanguages.Espanol: return "¿Desea utilizar los ajustes de fábrica?";
                    case AvailableLanguages.French: return "Voulez vous utilisez les paramètres usine?";
                    case AvailableLanguages.Italian: return "Vuoi utilizzare i valori di fabbrica?";
                    case AvailableLanguages.Korean: return "공장 초기 세팅으로 설정 할 까요?";
                    case AvailableLanguages.Norwegian: return "Vil du bruke fabrikkinstillingene?";
                    case AvailableLanguages.Polish: return "Czy chcesz u¿yæ ustawieñ fabrycznych?";
                    case AvailableLanguages.Russian: return "Хотите использовать заводские настройки?";
                    case AvailableLanguages.Suomi: return "Halutko käyttää tehdasasetuksia?";
                    case AvailableLanguages.Swedish: return "Vill du använda fabriksinställningarna?";
                    case AvailableLanguages.Turkish: return "Fabrika ayarlarina mi döneceksiniz?";
                }
                return "Do you want to use the factory settings?";
            }
        }

        /// <summary>
        /// Label text for a sensor data figure. The percent sign is part of the string only in the
        /// English default and in the Dutch case. German, Polish and Finnish return the word alone,
        /// so a caller that needs the sign cannot rely on this text to supply it in every language.
        /// </summary>
        public string Sensor_PercentagePacketLoss10Sec
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Sensordaten";
                    case AvailableLanguages.Dutch: return "% Sensorda";
                    case AvailableLanguages.Polish: return "Sensordata";
                    case AvailableLanguages.Suomi: return "Anturidata";
                }
                return "% Sensordata";
            }
        }

        /// <summary>
        /// Pitch angle label. Norwegian and Swedish each have their own case but return the same
        /// literal "Pitchvinkel"; changing one case does not change the other.
        /// </summary>
        public string Sensor_PitchAngle
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Uhel podelného náklonu";
                    case AvailableLanguages.Danish: return "Pitch vinkel";
                    case AvailableLanguages.Deutsch: return "Pitchwinkel";
                    case AvailableLanguages.Dutch: return "Pitch-hoek (voorwaarts)";
                    case AvailableLanguages.Espanol: return "Ángulo cabeceo";
                    case AvailableLanguages.French: return "Angle de tangage";
                    case AvailableLanguages.Italian: return "Ángolo Pitch";
                    case AvailableLanguages.Korean: return "피치 각도";
                    case AvailableLanguages.Norwegian: return "Pitchvinkel";
                    case AvailableLanguages.Polish: return "K¹t pochylenia";
                    case AvailableLanguages.Russian: return "Угол тангажа";
                    case AvailableLanguages.Suomi: return "Kaltevuuskulma";
                    case AvailableLanguages.Swedish: return "Pitchvinkel";
                    case AvailableLanguages.Turkish: return "acıyı pitch";
                }
                return "Pitch angle";
            }
        }
        /// <summary>
        /// Only Dutch and Norwegian have their own text. Any other language, German for example,
        /// matches no case and gets "Pitch axis".
        /// </summary>
        public string Sensor_PitchAxis
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Pitch as";
                    case AvailableLanguages.Norwegian: return "Pitch akse";
                }
                return "Pitch axis";
            }
        }

        /// <summary>
        /// Pitch offset label. Its cases follow a pattern similar to Sensor_Offset, so languages
        /// without a case here, such as Danish, German, Norwegian, Polish and Swedish, fall back to
        /// "Pitch offset".
        /// </summary>
        public string Sensor_PitchOffset
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Doměrek podelného";
                    case AvailableLanguages.Dutch: return "Pitch-offset (voorwaarts)";
                    case AvailableLanguages.Espanol: return "Desplaz. cabeceo";
                    case AvailableLanguages.French: return "Décalage du tangage";
                    case AvailableLanguages.Italian: return "Offset pitch";
                    case AvailableLanguages.Korean: return "피치 옵셋";
                    case AvailableLanguages.Russian: return "Тангаж смещение";
                    case AvailableLanguages.Suomi: return "Kaltevuustarkkuus";
                    case AvailableLanguages.Turkish: return "pitch offseti";
                }
                return "Pitch offset";
            }
        }

        /// <summary>
        /// Combined pitch-and-roll label. Only six languages have a case, so Italian, for example,
        /// returns the English "Pitch &amp; roll". German uses an abbreviated "u." for "and".
        /// </summary>
        public string Sensor_PitchRoll
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Příčný a podelný";
                    case AvailableLanguages.Deutsch: return "Pitch u. Roll";
                    case AvailableLanguages.Espanol: return "Actitud";
                    case AvailableLanguages.French: return "Tangage et roulis";
                    case AvailableLanguages.Russian: return "Тангаж и крен";
                    case AvailableLanguages.Suomi: return "Koneen anturi";
                }
                return "Pitch & roll";
            }
        }
        /// <summary>
        /// Status text shown once pitch and roll are calibrated. All fourteen languages used in the
        /// other switches in this file have a case here, so the English default is reached only for
        /// a language value outside those fourteen.
        /// </summary>
        public string Sensor_PitchRollCalibrated
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Podelný a příčný zkalibrován";
                    case AvailableLanguages.Danish: return "Pitch og rull kalibreret";
                    case AvailableLanguages.Deutsch: return "Pitch u. Roll kalibriert";
                    case AvailableLanguages.Dutch: return "Pitch & Roll gekalibreerd";
                    case AvailableLanguages.Espanol: return "Actitud calibrado";
                    case AvailableLanguages.French: return "Tangage & roulis calibrés";
                    case AvailableLanguages.Italian: return "Pitch&Roll calibrati";
                    case AvailableLanguages.Korean: return "피치&롤 켈리브레이션";
                    case AvailableLanguages.Norwegian: return "Pitch&Rull kalibrert";
                    case AvailableLanguages.Polish: return "Pitch&Roll skalibrowany";
                    case AvailableLanguages.Russian: return "Тангаж и крен откалиброваны";
                    case AvailableLanguages.Suomi: return "Koneen anturi kalibroitu";
                    case AvailableLanguages.Swedish: return "Pitch/roll kalibrerad";
                    case AvailableLanguages.Turkish: return "pitch&roll kalibre edildi";
                }
                return "Pitch&Roll calibrated";
            }
        }
        /// <summary>
        /// Label for pitch, roll and compass together. The Dutch, Korean and Polish literals name
        /// only pitch and roll, while the others also name the compass.
        /// </summary>
        public string Sensor_PitchRollCompass
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Přičný, podelný a kompas";
                    case AvailableLanguages.Danish: return "Pitch, rull & kompas";
                    case AvailableLanguages.Deutsch: return "Pitch, Roll u. Kompass";
                    case AvailableLanguages.Dutch: return "Pitch & Roll (P&R)";
                    case AvailableLanguages.Espanol: return "Actitud+brújula";
                    case AvailableLanguages.French: return "Tangage, roulis et compas";
                    case AvailableLanguages.Italian: return "Pitch, roll e bussola";
                    case AvailableLanguages.Korean: return "피치 & 롤";
                    case AvailableLanguages.Norwegian: return "Pitch, rull & kompass";
                    case AvailableLanguages.Polish: return "Pitch & roll";
                    case AvailableLanguages.Russian: return "Тангаж, крен и компас";
                    case AvailableLanguages.Suomi: return "Koneen anturi & kompassi";
                    case AvailableLanguages.Swedish: return "Pitch, roll & kompass";
                    case AvailableLanguages.Turkish: return "pitch, roll &pusula";
                }
                return "Pitch, roll & compass";
            }
        }

        /// <summary>
        /// Label for the orientation or placement setting of the tilt sensor. Like
        /// Sensor_PitchRollCalibrated, it has a case for every language listed in the other
        /// switches in this file.
        /// </summary>
        public string Sensor_PlacementTiltSensor
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Orientace sensoru";
                    case AvailableLanguages.Danish: return "Placer tiltsensoren";
                    case AvailableLanguages.Deutsch: return "Orientierung Schwenksensor";
                    case AvailableLanguages.Dutch: return "Oriëntatie kantelbaksensor";
                    case AvailableLanguages.Espanol: return "Orientacion sensor de inclinación";
                    case AvailableLanguages.French: return "Orientation du capteur inclinable";
                    case AvailableLanguages.Italian: return "orientamento sens. tilt";
                    case AvailableLanguages.Korean: return "틸트센서 방향";
                    case AvailableLanguages.Norwegian: return "Plassering tiltsensor";
                    case AvailableLanguages.Polish: return "Orientacja czujnika pochylenia ³y¿ki";
                    case AvailableLanguages.Russian: return "Ориентация датчика наклона";
                    case AvailableLanguages.Suomi: return "Kauhan kallistajan anturin suunta";
                    case AvailableLanguages.Swedish: return "Placering tiltsensor";
                    case AvailableLanguages.Turkish: return "tiltsensor oryantasyonu";
                }
                return "Orientation tiltsensor";
            }
        }

        /// <summary>
        /// Short wait message. Several languages use the same wording at the end of
        /// Sensor_Reconfiguring_SensorChain, but the two properties hold separate literals, so
        /// editing one leaves the other unchanged.
        /// </summary>
        public string Sensor_PleaseWait
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Prosím čekejte";
                    case AvailableLanguages.Danish: return "Vent venligst";
                    case AvailableLanguages.Deutsch: return "Bitte warten";
                    case AvailableLanguages.Dutch: return "Even geduld svp";
                    case AvailableLanguages.Espanol: return "Por favor espere.";
                    case AvailableLanguages.French: return "Patienter";
                    case AvailableLanguages.Italian: return "Attendere prego!";
                    case AvailableLanguages.Korean: return "잠시 대기하세요";
                    case AvailableLanguages.Norwegian: return "Vennligst vent";
                    case AvailableLanguages.Polish: return "Proszê czekaæ";
                    case AvailableLanguages.Russian: return "Подождите";
                    case AvailableLanguages.Suomi: return "Odota";
                    case AvailableLanguages.Swedish: return "Vänligen vänta";
                    case AvailableLanguages.Turkish: return "Ltf.bekleyiniz";
                }
                return "Please wait";
            }
        }

        /// <summary>
        /// Heading placed before a list of possible causes. Most literals end with a colon, but the
        /// Danish, French, Russian and Finnish ones do not. Text appended directly after this
        /// heading therefore lines up differently depending on the language.
        /// </summary>
        public string Sensor_PossibleReasons
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Možné příčiny:";
                    case AvailableLanguages.Danish: return "Mulige årsager";
                    case AvailableLanguages.Deutsch: return "Mögliche Ursachen:";
                    case AvailableLanguages.Dutch: return "Mogelijke redenen:";
                    case AvailableLanguages.Espanol: return "Posibles causas:";
                    case AvailableLanguages.French: return "Raison Possible";
                    case AvailableLanguages.Italian: return "Possibile causa:";
                    case AvailableLanguages.Korean: return "확인 사항:";
                    case AvailableLanguages.Norwegian: return "Mulige årsaker:";
                    case AvailableLanguages.Polish: return "Mo¿liwe przyczyny:";
                    case AvailableLanguages.Russian: return "Возможные причины";
                    case AvailableLanguages.Suomi: return "Mahdolliset syyt";
                    case AvailableLanguages.Swedish: return "Möjliga orsaker:";
                    case AvailableLanguages.Turkish: return "Olasi sebepler:";
                }
                return "Possible reasons:";
            }
        }

        /// <summary>
        /// Radio channel label. Danish has no case, so with Danish selected the getter returns
        /// "Radio channel".
        /// </summary>
        public string Sensor_RadioChannel
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Radiový kanál";
                    case AvailableLanguages.Deutsch: return "Funkkanal";
                    case AvailableLanguages.Dutch: return "Sensor radio-kanaal";
                    case AvailableLanguages.Espanol: return "Canal de radio";
                    case AvailableLanguages.French: return "Canal radio";
                    case AvailableLanguages.Italian: return "canale radio";
                    case AvailableLanguages.Korean: return "무선 채널";
                    case AvailableLanguages.Norwegian: return "Radiokanal";
                    case AvailableLanguages.Polish: return "Kana³ radia";
                    case AvailableLanguages.Russian: return "Радио канал";
                    case AvailableLanguages.Suomi: return "Radio kanava";
                    case AvailableLanguages.Swedish: return "Radiokanal";
                    case AvailableLanguages.Turkish: return "radyo kanalı";
                }
                return "Radio channel";
            }
        }

        /// <summary>
        /// Single word reporting that something has been reached. The English default is lower
        /// case, as are most translations, so the word reads as the end of a phrase rather than a
        /// sentence on its own. Czech, Danish, Italian and Swedish begin with a capital.
        /// </summary>
        public string Sensor_Reached
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Dosazeno";
                    case AvailableLanguages.Danish: return "Nået";
                    case AvailableLanguages.Deutsch: return "erreicht";
                    case AvailableLanguages.Dutch: return "bereikt";
                    case AvailableLanguages.Espanol: return "alcanzado";
                    case AvailableLanguages.French: return "atteint";
                    case AvailableLanguages.Italian: return "Raggiunto";
                    case AvailableLanguages.Korean: return "초과";
                    case AvailableLanguages.Norwegian: return "nådd";
                    case AvailableLanguages.Polish: return "osi¹gniêty";
                    case AvailableLanguages.Russian: return "ограничено";
                    case AvailableLanguages.Suomi: return "saavutettu";
                    case AvailableLanguages.Swedish: return "Uppnådd";
                    case AvailableLanguages.Turkish: return "ulasıldı";
                }
                return "reached";
            }
        }

        /// <summary>
        /// Long notice asking the user to recalibrate the compass and then reset project direction.
        /// Only six languages have a case. Every other language, French for example, gets the
        /// English text that follows the switch.
        /// </summary>
        public string Sensor_ReasonNewCompass
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // The German text is four literals joined with +. Each of the first three
                    // pieces ends with a space, so the sentences join with single spaces.
                    case AvailableLanguages.Deutsch: return "Sehr geehrter Kunde, " +
                            "wir arbeiten stets an der Weiterentwicklung unserer Steuerung und konnten jetzt den Kompass deutlich verbessern. " +
                            "Um davon zu profitieren, muss der Kompass mit einem neuen Verfahren kalibriert werden. " +
                            "BITTE BEACHTEN: Nach der Kalibrierung muss die Richtungsangabe/Peilung Ihrer Projekte zurückgesetzt werden!";
                    // The + operator inserts nothing between the pieces, so the spacing between
                    // sentences comes only from the literals themselves.
                    case AvailableLanguages.Dutch: return "Geachte klant " +
                             "Het kompas is sterk verbeterd. Kalibreer de Pitch & Roll + Kompas-sensor daarom nu volgens de nieuwe procedure. " +
                             "Let op! Stel bij 2D-modus de richting van uw projecten opnieuw in na kalibratie!";
                    case AvailableLanguages.Norwegian: return "Kjære kunde" +
                                   "Vi jobber hardt med å forbedre produktet vårt og har nå forbedret kompasset. " +
                                   "For å kunne utnytte forbedringene må du kalibrere kompasset på nytt." +
                                   "PS! Etter kalibering må du sette retningen på prosjektene dine på nytt!";
                    case AvailableLanguages.Polish: return "Szanowny kliencie " +
                        "Zawsze ciê¿ko pracujemy, aby poprawiæ nasz produkt i teraz znacznie poprawiliœmy kompas. " +
                        "W celu skorzystania z tego trzeba skalibrowaæ kompas z now¹ procedur¹." +
                        "Uwaga! Po kalibracji upewniæ siê, by zresetowaæ kierunek projektów, nad którymi pracujesz!";
                    // The Finnish and Swedish texts are each a single literal and shorter than the
                    // others. The Swedish text has no sentence about resetting project direction
                    // after calibration.
                    case AvailableLanguages.Suomi: return "Hyvä asiakas, kompassin tarkkuus on parantunut. Ole hyvä ja palauta suunnan oletusarvo kalibroinnin jälkeen.";
                    case AvailableLanguages.Swedish: return "Bäste kund! Vi arbetar ständigt med att förbättra Zalrivia och vi har nu gjort omfattande förbättringar för kompassen. För att utnyttja förbättringarna måste kompassen kalibreras på nytt.";
                }
                // English fallback built from four pieces. As in the cases above, any spacing
                // between the pieces must be part of the literals, because concatenation adds
                // none.
                return "Dear customer" +
               "We always work hard to improve our product and have now greatly improved the compass. " +
               "In order to benefit from this you need to calibrate the compass with the new procedure." +
               "NOTE! After calibrating make sure to reset direction of projects you are working on!";
            }
        }

        /// <summary>
        /// Progress message shown while the sensor chain is set up with a new sensor. The Czech
        /// text is a short phrase, while the other languages give a full sentence that includes a
        /// request to wait.
        /// </summary>
        public string Sensor_Reconfiguring_SensorChain
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Nastavovaní senzoru";
                    case AvailableLanguages.Danish: return "Sætter op sensorkæden med ny sensor, vent venligst";
                    case AvailableLanguages.Deutsch: return "Setup der Sensorenkette mit neuem Sensor, bitte warten";
                    case AvailableLanguages.Dutch: return "Bezig met toevoegen nieuwe sensor aan ketting, even geduld svp";
                    case AvailableLanguages.Espanol: return "Estableciendo cadena de sensores con el nuevo sensor, por favor espere";
                    case AvailableLanguages.French: return "Mise à jour des nouveaux capteurs, patientez";
                    case AvailableLanguages.Italian: return "Sto aggiungendo un nuovo sensore, attendere prego";
                    case AvailableLanguages.Korean: return "신규 센서와 연결 세팅 중. 잠시 대기 하세요";
                    case AvailableLanguages.Norwegian: return "Setter opp sensorkjeden med ny sensor, vennligst vent";
                    case AvailableLanguages.Polish: return "Zmiana ustawieñ po wymianie czujnika,proszê czekaæ";
                    case AvailableLanguages.Russian: return "Регулировка цепи с новым датчиком, подождите";
                    case AvailableLanguages.Suomi: return "Muodostaa yhteyttä uuteen anturiin, odota...";
                    case AvailableLanguages.Swedish: return "Upprättar förbindelse med ny sensor - vänligen vänta";
                    case AvailableLanguages.Turkish: return "Yeni sensör zincire ekleniyor,Ltf bekleyiniz";
                }
                return "Setting up sensor chain with new sensor, please wait";
            }
        }
        /// <summary>
        /// Label for a reference circle. Polish has no case in this switch, unlike most other
        /// properties in this file, so with Polish selected the getter returns "Reference circle".
        /// </summary>
        public string Sensor_ReferenceCircle
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Hlavní kruh";
                    case AvailableLanguages.Danish: return "Referance-cirkel";
                    case AvailableLanguages.Deutsch: return "Bezugskreis";
                    case AvailableLanguages.Dutch: return "Referentie cirkel";
                    case AvailableLanguages.Espanol: return "Círculo de referencia";
                    case AvailableLanguages.French: return "Cercle de réference";
                    case AvailableLanguages.Italian: return "cerchio di riferimento";
                    case AvailableLanguages.Korean: return "기준 원";
                    case AvailableLanguages.Norwegian: return "Referanse-sirkel";
                    case AvailableLanguages.Russian: return "Делительная окружность";
                    case AvailableLanguages.Suomi: return "Referenssiympyrä";
                    case AvailableLanguages.Swedish: return "Referenscirkel";
                    case AvailableLanguages.Turkish: return "Referans dairesi";
                }
                return "Reference circle";
            }
        }



    }
}
