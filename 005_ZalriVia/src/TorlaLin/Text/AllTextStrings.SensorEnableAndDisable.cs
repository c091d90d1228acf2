/*
 * Supplies user-facing texts for sensor setup in each language the AvailableLanguages enum offers.
 * Each read-only property switches on SelectedLanguage every time it is read, so a language change
 * shows up on the next read with no cached text to refresh. Every switch ends with a discard arm
 * that returns the English text, so a language without its own arm, or any other enum value, still
 * yields a non-null string. Several properties give their own text for only some languages and
 * leave the rest to that English default. The properties share no state besides SelectedLanguage
 * and can be read in any order.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {

        /// <summary>
        /// Returns the message for a finished diagnostic test in the selected language. Fifteen
        /// languages have their own arm. Any other SelectedLanguage value falls to the discard arm
        /// and gets the same text as the English arm, so the result is never null. For example,
        /// with SelectedLanguage set to Suomi the getter returns "Testi valmistunut", and with a
        /// value that has no arm it returns "Test complete".
        /// </summary>
        public string Sensor_DiagnosingComplete => SelectedLanguage switch
        {
            AvailableLanguages.Deutsch => "Test abgeschlossen",
            AvailableLanguages.Dutch => "Test compleet",
            AvailableLanguages.Norwegian => "Testing ferdig",
            AvailableLanguages.Danish => "Testning er færdig",
            AvailableLanguages.English => "Test complete",
            AvailableLanguages.Espanol => "Test completado",
            AvailableLanguages.French => "Test fini",
            AvailableLanguages.Italian => "Test completato",
            AvailableLanguages.Korean => "테스트",
            AvailableLanguages.Czech => "Testovaní ukončeno",
            AvailableLanguages.Polish => "Sprawdzanie",
            AvailableLanguages.Russian => "Тест завершен",
            AvailableLanguages.Suomi => "Testi valmistunut",
            AvailableLanguages.Swedish => "Test klart",
            AvailableLanguages.Turkish => "Test tamamlandı.",
            _ => "Test complete",
        };

        /// <summary>
        /// Label text for the sensor direction setting, chosen by the same per-language switch. The
        /// English arm and the discard arm return identical text, so English and any unlisted value
        /// read the same. Editing one without the other would make English differ from the
        /// fallback.
        /// </summary>
        public string Sensor_Direction => SelectedLanguage switch
        {
            AvailableLanguages.Deutsch => "Sensorrichtung",
            AvailableLanguages.Dutch => "Sensor richting",
            AvailableLanguages.Norwegian => "Sensorretning",
            AvailableLanguages.Danish => "Sensor retning",
            AvailableLanguages.English => "Sensor direction",
            AvailableLanguages.Espanol => "Dirección sensor",
            AvailableLanguages.French => "Direction du capteur",
            AvailableLanguages.Italian => "Orientamento sensore",
            AvailableLanguages.Korean => "센서 방향",
            AvailableLanguages.Czech => "Směr senzoru",
            AvailableLanguages.Polish => "Orientacja czujnika",
            AvailableLanguages.Russian => "Направление датчика",
            AvailableLanguages.Suomi => "Anturin suunta",
            AvailableLanguages.Swedish => "Sensororientering",
            AvailableLanguages.Turkish => "Sensör yönü",
            _ => "Sensor direction",
        };

        /// <summary>
        /// Status word for a sensor that is switched off. It is a single word rather than a
        /// sentence. The Sensor_Disabling and Sensor_Enabling properties below return full
        /// sentences that describe a change to the sensor chain, so the two kinds of text are not
        /// interchangeable.
        /// </summary>
        public string Sensor_Disabled => SelectedLanguage switch
        {
            AvailableLanguages.Deutsch => "Abgeschaltet",
            AvailableLanguages.Dutch => "Uitgeschakeld",
            AvailableLanguages.Norwegian => "Deaktivert",
            AvailableLanguages.Danish => "Deaktiveret",
            AvailableLanguages.English => "Disabled",
            AvailableLanguages.Espanol => "Deshabilitado",
            AvailableLanguages.French => "Indisponible",
            AvailableLanguages.Italian => "disabilitato",
            AvailableLanguages.Korean => "사용 불가능",
            AvailableLanguages.Czech => "Zakázaný",
            AvailableLanguages.Polish => "Wy³¹czone",
            AvailableLanguages.Russian => "Отключен",
            AvailableLanguages.Suomi => "Poistettu",
            AvailableLanguages.Swedish => "Inaktiverad",
            AvailableLanguages.Turkish => "yapılamıyor",
            _ => "Disabled",
        };

        /// <summary>
        /// Progress message for taking out the sensor that the English text calls ArticBoomSensor,
        /// which is the one the property names number 3. Like the other chain messages here, it
        /// comes in removing, adding and combined variants, and this one covers only that sensor
        /// leaving the chain. For example, SelectedLanguage = Swedish returns "Tar bort
        /// deladbomsensor från sensorkedjan.".
        /// </summary>
        public string Sensor_DisablingSensor3 => SelectedLanguage switch
        {
            AvailableLanguages.Deutsch => "Entfernen des Auslegersensors",
            AvailableLanguages.Dutch => "Verwijderen van knikgieksensor (artic) uit sensorketting.",
            AvailableLanguages.Norwegian => "Fjerner DeltBomSensor fra sensorkjeden.",
            AvailableLanguages.Danish => "Fjern DeltBom sensoren fra sensorkæden.",
            AvailableLanguages.English => "Removing ArticBoomSensor from sensor chain.",
            AvailableLanguages.Espanol => "Eliminando sensor/pluma articulada de cadena de sensores.",
            AvailableLanguages.French => "Retrait du capteur de la flèche articulée de la chaine.",
            AvailableLanguages.Italian => "rimuovi il sensore artic boom dall'elenco.",
            AvailableLanguages.Korean => "센서 구성에서 관절식 붐 센서 제거.",
            AvailableLanguages.Czech => "Odstranění senzoru z pomocného ramene z držáku",
            AvailableLanguages.Polish => "Kasowanie czujnika poziomego wysiêgnika z ³añcucha pomiarowego.",
            AvailableLanguages.Russian => "Удаление датчика сочлененной стрелы из цепи сенсоров.",
            AvailableLanguages.Suomi => "Poistaa taittuvan puomin anturia",
            AvailableLanguages.Swedish => "Tar bort deladbomsensor från sensorkedjan.",
            AvailableLanguages.Turkish => "sensor zinzirinden ilave bomu ayırma",
            _ => "Removing ArticBoomSensor from sensor chain.",
        };

        /// <summary>
        /// Combined message for removing sensor 3 and adding sensor 6, which the English text calls
        /// TiltBucketSensor, in one step. Polish has no arm in this switch. With SelectedLanguage
        /// set to Polish, the discard arm returns the English sentence "Removing ArticBoomSensor
        /// and adding TiltBucketSensor.". The same holds for the other combined messages and for
        /// Sensor_EnablingSensor6, which each list fourteen languages.
        /// </summary>
        public string Sensor_DisablingSensor3andEnablingSensor6 => SelectedLanguage switch
        {
            AvailableLanguages.Deutsch => "Entfernen des Auslegersensors und hinzufügen des Löffelsensors",
            AvailableLanguages.Dutch => "Verwijderen van knikgieksensor (artic) en toevoegen kantelbaksensor (tilt).",
            AvailableLanguages.Norwegian => "Fjerner DeltBomSensor og legger til TiltSkuffeSensor.",
            AvailableLanguages.Danish => "Fjern DeltBom sensoren og tilføj Tiltskovl Sensoren.",
            AvailableLanguages.English => "Removing ArticBoomSensor and adding TiltBucketSensor.",
            AvailableLanguages.Espanol => "Eliminando sensor/pluma articulada y añadiendo sensor/cazo/oscilante a cadena de sensores.",
            AvailableLanguages.French => "Retrait du capteur de la flèche articulée et ajout du capteur de godet tilt.",
            AvailableLanguages.Italian => "rimuovi il sensore artic boom e aggiungi il sensore del tilt.",
            AvailableLanguages.Korean => "관절식 붐 센서 제거 / 틸트 버켓 센서 추가.",
            AvailableLanguages.Czech => "Odstranění senzoru z pomocného ramene a přidání senzoru náklonu lžice",
            AvailableLanguages.Russian => "Удаление датчика сочлененной стрелы и добавление датчика поворота ковша.",
            AvailableLanguages.Suomi => "Poistaa taittuvan puomin anturia ja lisää kauhan kallistajan anturin",
            AvailableLanguages.Swedish => "Tar bort deladbomsensor och lägger till tiltskopsensor.",
            AvailableLanguages.Turkish => "ilave bom sensorunu ayırma ve tilt kova sensoru ekleme",
            _ => "Removing ArticBoomSensor and adding TiltBucketSensor.",
        };

        /// <summary>
        /// Message for removing both sensor 3 and sensor 6 from the chain at once. One sentence
        /// names both sensors, so this pair case reads as a single line instead of two separate
        /// messages. As with the other combined texts, Polish gets the English default.
        /// </summary>
        public string Sensor_DisablingSensor3andSensor6 => SelectedLanguage switch
        {
            AvailableLanguages.Deutsch => "Entfernen der Sensoren Ausleger und Löffelsensor",
            AvailableLanguages.Dutch => "Verwijderen van knikgieksensor (artic) en kantelbaksensor (tilt) uit sensorketting.",
            AvailableLanguages.Norwegian => "Fjerner DeltBomSensor og TiltSkuffeSensor fra sensorkjeden.",
            AvailableLanguages.Danish => "Fjern DeltBom sensoren og Tiltskovl Sensoren fra sensorkæden.",
            AvailableLanguages.English => "Removing ArticBoomSensor and TiltBucketSensor from sensor chain.",
            AvailableLanguages.Espanol => "Eliminando sensor/pluma articulada y sensor/cazo/oscilante a cadena de sensores.",
            AvailableLanguages.French => "Retrait Du capteur du bras articulé et du capteur du godet tilt de la chaine.",
            AvailableLanguages.Italian => "rimuovi il sensore artic boom e tilt dall'elenco .",
            AvailableLanguages.Korean => "센서 구성에서 관절식 붐 센서와 틸트 버켓 센서 제거.",
            AvailableLanguages.Czech => "Odstranení senzoru z pomocného ramene a senzoru náklonu lžice z držáku",
            AvailableLanguages.Russian => "Удаление датчиков сочлененной стрелы и поворота ковша из цепи сенсоров.",
            AvailableLanguages.Suomi => "Poistaa taittuvan puomin anturia ja kauhan kallistajan anturia",
            AvailableLanguages.Swedish => "Tar bort deladbomsensor och tiltskopsensor från sensorkedjan.",
            AvailableLanguages.Turkish => "sensor zincirinden ilave bom sensoru ve ve tilt kova sensorunu ayırma",
            _ => "Removing ArticBoomSensor and TiltBucketSensor from sensor chain.",
        };

        /// <summary>
        /// Message for adding sensor 3 to the chain, the counterpart of Sensor_DisablingSensor3. It
        /// is written with an explicit get accessor instead of the expression-bodied form its
        /// neighbours use. It is still read-only and behaves the same way.
        /// </summary>
        public string Sensor_EnablingSensor3
        {
            // The getter evaluates the switch each time and stores nothing, so a change of
            // SelectedLanguage between two reads gives two different strings. Unlike the combined
            // messages, Polish has its own arm here.
            get => SelectedLanguage switch
            {
                AvailableLanguages.Deutsch => "Hinzufügen des Auslegersensors",
                AvailableLanguages.Dutch => "Toevoegen van knikgieksensor (artic) aan sensorketting.",
                AvailableLanguages.Norwegian => "Legger DeltBomSensor til sensorkjeden.",
                AvailableLanguages.Danish => "tilføj DeltBom Sensoren til sensorkæden.",
                AvailableLanguages.English => "Adding ArticBoomSensor to sensor chain.",
                AvailableLanguages.Espanol => "Añadiendo sensor/pluma articulada a cadena de sensores.",
                AvailableLanguages.French => "Ajout Du capteur flèche articulée",
                AvailableLanguages.Italian => "aggiungi il sensore artic boom all'elenco .",
                AvailableLanguages.Korean => "센서 구성에 관절식 붐 센서 추가.",
                AvailableLanguages.Czech => "Přidání senzoru pomocneho ramene do držáku",
                AvailableLanguages.Polish => "Dodanie czujnika wysiegniak pozimego do ³añcucha pomiarowego.",
                AvailableLanguages.Russian => "Добавление датчика сочлененной стрелы в цепь сенсоров.",
                AvailableLanguages.Suomi => "Lisää taittuvan puomin anturia",
                AvailableLanguages.Swedish => "Lägger till deladbomsensor i sensorkedjan.",
                AvailableLanguages.Turkish => "sensor zincirine ilave bom sensoru ekleme",
                _ => "Adding ArticBoomSensor to sensor chain.",
            };
        }

        /// <summary>
        /// Message for the reverse of Sensor_DisablingSensor3andEnablingSensor6: here sensor 3 is
        /// added and sensor 6 removed. The two properties differ only in which sensor goes with
        /// which verb. When a translation is edited, the add and remove words have to stay with the
        /// right sensor in each.
        /// </summary>
        public string Sensor_EnablingSensor3andDisablingSensor6 => SelectedLanguage switch
        {
            AvailableLanguages.Deutsch => "Hinzufügen des Auslegersensors und entfernen des Löffelsensors",
            AvailableLanguages.Dutch => "Toevoegen van knikgieksensor (artic) en verwijderen van kantelbaksensor (tilt).",
            AvailableLanguages.Norwegian => "Legger til DeltBomSensor og fjerner TiltSkuffeSensor.",
            AvailableLanguages.Danish => "Tilføj DeltBom Sensoren og fjern Tiltskovl Sensoren.",
            AvailableLanguages.English => "Adding ArticBoomSensor and removing TiltBucketSensor.",
            AvailableLanguages.Espanol => "Añadiendo sensor/pluma articulada y eliminando sensor/cazo/oscilante.",
            AvailableLanguages.French => "Ajout du capteur de la fléche articulée et retrait du capteur godet tilt.",
            AvailableLanguages.Italian => "aggiungi il sensore artic boom e rimuovi quello del tilt.",
            AvailableLanguages.Korean => "관절식 붐 센서 추가 / 틸트 버켓 센서 제거.",
            AvailableLanguages.Czech => "Přidání senzoru pomocného ramene a odstranění senzoru náklonu lžice",
            AvailableLanguages.Russian => "Добавление датчика сочлененной стрелы и удаление датчика поворота ковша.",
            AvailableLanguages.Suomi => "Lisää taittuvan puomin anturia ja poistaa kauhan kallistajan anturia",
            AvailableLanguages.Swedish => "Lägger till deladbomsensor och tar bort tiltskopsensor.",
            AvailableLanguages.Turkish => "ilave bom sensoru ekleme ve tilt kova sensorunu ayırma",
            _ => "Adding ArticBoomSensor and removing TiltBucketSensor.",
        };

        /// <summary>
        /// Message for adding both sensors in one step, the opposite of
        /// Sensor_DisablingSensor3andSensor6. With SelectedLanguage set to Norwegian the result is
        /// "Legger DeltBomSensor og TiltSkuffeSensor til sensorkjeden.". With Polish, which has no
        /// arm, it is the English default.
        /// </summary>
        public string Sensor_EnablingSensor3andSensor6 => SelectedLanguage switch
        {
            AvailableLanguages.Deutsch => "Hinzufügen der Sensoren Ausleger- und Löffelsensoren",
            AvailableLanguages.Dutch => "Toevoegen van knikgieksensor (artic) en kantelbaksensor (tilt) aan sensorketting.",
            AvailableLanguages.Norwegian => "Legger DeltBomSensor og TiltSkuffeSensor til sensorkjeden.",
            AvailableLanguages.Danish => "Tilføj DeltBom Sensoren og TiltSkovl Sensoren til sensorkæden.",
            AvailableLanguages.English => "Adding ArticBoomSensor and TiltBucketSensor to sensor chain.",
            AvailableLanguages.Espanol => "Añadiendo sensor/pluma articulada y sensor/cazo/oscilante a cadena de sensores.",
            AvailableLanguages.French => "Ajout du capteur de la fléche articulée et du capteur de godet tilt.",
            AvailableLanguages.Italian => "aggiungi il sensore artic boom e del tilt all'elenco .",
            AvailableLanguages.Korean => "센서 구성에서 관절식 붐 센서와 틸트 버켓 센서 추가.",
            AvailableLanguages.Czech => "Přidání senzoru pomocného ramene a senzoru náklonu lžice do držáku",
            AvailableLanguages.Russian => "Добавление датчика сочлененной стрелы и датчика поворота ковша в цепь сенсоров.",
            AvailableLanguages.Suomi => "Lisää taittuvan puomin anturia ja kauhan kallistajan anturia",
            AvailableLanguages.Swedish => "Lägger till deladbom och tiltskopsensor i sensorkedjan.",
            AvailableLanguages.Turkish => "ilave bom sensoru ve til kova sensorunu sensor zincirine ekleme.",
            _ => "Adding ArticBoomSensor and TiltBucketSensor to sensor chain.",
        };

        /// <summary>
        /// Message for adding only sensor 6 to the chain. With Swedish the result is "Lägger till
        /// tiltskopsensor", with no mention of the chain and no full stop, while English ends with
        /// "to sensor chain.". The wording and punctuation therefore differ by language, and the
        /// text is display text, not a fixed key.
        /// </summary>
        public string Sensor_EnablingSensor6 => SelectedLanguage switch
        {
            AvailableLanguages.Deutsch => "Hinzufügen des Löffelsensors",
            AvailableLanguages.Dutch => "Toevoegen van kantelbaksensor (tilt) aan sensorketting",
            AvailableLanguages.Norwegian => "Legger TiltSkuffeSensor til sensorkjeden.",
            AvailableLanguages.Danish => "Læg TiltskovlSensoren til sensorkæden.",
            AvailableLanguages.English => "Adding TiltBucketSensor to sensor chain.",
            AvailableLanguages.Espanol => "Añadiendo sensor/cazo/oscilante a cadena de sensores.",
            AvailableLanguages.French => "Ajout du capteur du godet tilt.",
            AvailableLanguages.Italian => "aggiungi il sensore del tilt all'elenco",
            AvailableLanguages.Korean => "센서 구성에 틸트 버켓 센서 추가.",
            AvailableLanguages.Czech => "Přidání senzoru náklonu lžice do držáku",
            AvailableLanguages.Russian => "Добавление датчика поворотного ковша в цепь.",
            AvailableLanguages.Suomi => "Lisää kauhakallistajan anturia",
            AvailableLanguages.Swedish => "Lägger till tiltskopsensor",
            AvailableLanguages.Turkish => "sensor zincirine tilt kova sensorunu ekleme",
            _ => "Adding TiltBucketSensor to sensor chain.",
        };

        /// <summary>
        /// Message saying an excavator has to be installed. The property holds no condition of its
        /// own and returns this text whatever the machine state, only varying by SelectedLanguage.
        /// Polish again falls to the English default.
        /// </summary>
        public string Sensor_ExcavatorMustBeInstalled => SelectedLanguage switch
        {
            AvailableLanguages.Deutsch => "Zuerst muss ein Bagger installiert werden",
            AvailableLanguages.Dutch => "Voer een graafmachine in",
            AvailableLanguages.Norwegian => "En gravemaskin må installeres først",
            AvailableLanguages.Danish => "En gravemaskine skal installeres først",
            AvailableLanguages.English => "An excavator must be installed",
            AvailableLanguages.Espanol => "Debe haber al menos una excavadora instalada.",
            AvailableLanguages.French => "Une pelle doit etre installée",
            AvailableLanguages.Italian => "è necessario avere un escavatore installato",
            AvailableLanguages.Korean => "굴삭기에 설치되어 있어야 합니다",
            AvailableLanguages.Czech => "Bagr musí být instalován",
            AvailableLanguages.Russian => "Экскаватор должен быть установлен",
            AvailableLanguages.Suomi => "Kaivinkone pitää olla asennettuna",
            AvailableLanguages.Swedish => "En grävmaskin måste först installeras",
            AvailableLanguages.Turkish => "ekskavator kurulmalıdır.",
            _ => "An excavator must be installed",
        };

        /// <summary>
        /// Whatever the property name suggests, each arm asks the user to press back to return, and
        /// most arms name the digging view. The fifteen listed languages have their own text, and
        /// the English sentence is the default for any other value.
        /// </summary>
        public string Sensor_ExitSleepMode => SelectedLanguage switch
        {
            AvailableLanguages.Deutsch => "Auf Zurück drücken, um in das Fenster Graben zurückzukehren",
            AvailableLanguages.Dutch => "Druk 'Terug' om terug naar graafmodus te gaan",
            AvailableLanguages.Norwegian => "Trykk tilbake for å gå tilbake til gravevinduet",
            AvailableLanguages.Danish => "Tryk tilbage for at komme tilbage til gravemenuen",
            AvailableLanguages.English => "Press back to return to diggingform",
            AvailableLanguages.Espanol => "Pulse atrás para volver a pantalla de excavación",
            AvailableLanguages.French => "Appuyer sur retour pour revenir à la forme travail",
            AvailableLanguages.Italian => "Premi indietro per tornare allo scavo precedente",
            AvailableLanguages.Korean => "'뒤로'를 눌러 Diggingform으로 돌아가세요",
            AvailableLanguages.Czech => "Stlač Zpět pro návrat",
            AvailableLanguages.Polish => "Wciœnij cofnij aby powróciæ do menu kopania",
            AvailableLanguages.Russian => "Нажмите назад для возврата к окну Копание",
            AvailableLanguages.Suomi => "Paina takaisin palataksesi kaivuumuotoon",
            AvailableLanguages.Swedish => "Tryck tillbaka för att återgå till arbetsbilden",
            AvailableLanguages.Turkish => "diggingform a donmek icin geri ye bası",
            _ => "Press back to return to diggingform",
        };

        /// <summary>
        /// Label for a fixed GNSS mounting. Only Dutch and Norwegian have their own text. Every
        /// other language, English included, gets "Fixed mount" from the discard arm.
        /// </summary>
        public string Sensor_Fixed => SelectedLanguage switch
        {
            AvailableLanguages.Dutch => "Niet-Uitneembaar gemonteerd",
            AvailableLanguages.Norwegian => "Fastmontert",
            _ => "Fixed mount",
        };

        /// <summary>
        /// Question asking whether the GNSS unit is fixed, worded to go with the Sensor_Fixed
        /// label. The Dutch arm asks about the green box rather than naming GNSS. All languages
        /// other than Dutch and Norwegian get "Is the GNSS fixed?".
        /// </summary>
        public string Sensor_FixedQuestion => SelectedLanguage switch
        {
            AvailableLanguages.Dutch => "Is de groene box Niet-Uitneembaar gemonteerd?",
            AvailableLanguages.Norwegian => "Er GNSS fastmontert?",
            _ => "Is the GNSS fixed?",
        };

        /// <summary>
        /// Direction word for forward, covering the same fifteen languages as Sensor_Direction, so
        /// both texts cover the same set of languages. Some arms use a word for the lengthwise
        /// direction instead of a literal "forward", so the translations are not word-for-word.
        /// </summary>
        public string Sensor_Forward => SelectedLanguage switch
        {
            AvailableLanguages.Deutsch => "Längs",
            AvailableLanguages.Dutch => "Voorwaarts",
            AvailableLanguages.Norwegian => "Lengderetning",
            AvailableLanguages.Danish => "Længderetningen",
            AvailableLanguages.English => "Forward",
            AvailableLanguages.Espanol => "H.delante",
            AvailableLanguages.French => "Devant",
            AvailableLanguages.Italian => "Avanti",
            AvailableLanguages.Korean => "진행 방향",
            AvailableLanguages.Czech => "Vpřed",
            AvailableLanguages.Polish => "Przód",
            AvailableLanguages.Russian => "Вперед",
            AvailableLanguages.Suomi => "Eteenpäin",
            AvailableLanguages.Swedish => "Längsriktning",
            AvailableLanguages.Turkish => "ileri",
            _ => "Forward",
        };

        /// <summary>
        /// Prompt asking whether to recalibrate P&amp;R after the GNSS box has been moved, ending
        /// with a question so it reads as a yes or no choice. Only Dutch and Norwegian have arms,
        /// and every other language gets the English sentence. The Dutch text is much longer than
        /// the others because it also tells the user to press Yes or No and adds support text.
        /// </summary>
        public string Sensor_HasGNSSBeenMovedCalibrate => SelectedLanguage switch
        {
            AvailableLanguages.Dutch => "LET OP! Heeft groene box zojuist geplaatst dan dient u voor een juiste werking de waterpas-sensor voor de bovenbouw (sensor P&R GNSS) nu te kalibreren! Wilt u dit nu doen?  Druk op Ja of Nee hieronder.  <<voor ZalriVia-support, bel tijdens kantooruren Jan  +31(0)600000001 of b.g.g. Piet +31(0)600000002 van Voorbeeld BV>>",
            AvailableLanguages.Norwegian => "Hvis GNSS boksen er blitt flyttet burde du rekalibrere P&R. Kalibrere?",
            _ => "If the GNSS box has been moved you should calibrate P&R. Calibrate?",
        };
    }
}
