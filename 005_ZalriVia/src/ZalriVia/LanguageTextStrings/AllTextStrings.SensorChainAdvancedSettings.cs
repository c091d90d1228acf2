/*
 * Supplies the localized user-interface text for sensor-chain changes, advanced sensor settings,
 * the angle-algorithm choices and compass calibration prompts. Each member is a read-only string
 * property whose getter switches on the enumAvailableLanguages value held by this partial class
 * and returns one fixed literal for that language. Nothing is cached, so a change to that value is
 * reflected on the very next read, and the properties can be read in any order. A language with no
 * case of its own in a given property gets that property's default text, which is English in every
 * property here.
 */
namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
        /// <summary>
        /// Prompt asking the user to set the drill bucket vertical. Like every property below, the
        /// getter does no formatting or lookup beyond the switch: it only maps the current language
        /// to a literal.
        /// </summary>
        internal string Sensor_TellToCalibrateTiltDrillText
        {
            get
            {
                // C# forbids fall-through between switch sections, so each section ends in return.
                // Because a default section exists, the getter needs no return after the switch.
                // Deleting the default would leave a path without a return value, and the getter
                // would stop compiling.
                switch (enumAvailableLanguages)
                {
                    // The English label and the default label share one empty-stacked section.
                    // English and any value without its own case therefore return the same string,
                    // for example a language value added to AvailableLanguages without a case
                    // here.
                    case AvailableLanguages.English:
                    default: return "Set drill bucket vertical"; 
                    case AvailableLanguages.Norwegian: return "Sett boret i lodd";
                    case AvailableLanguages.Czech: return "Nastav lžici do svislé polohy";
                    case AvailableLanguages.Deutsch: return "Stellt Bor senkrecht";
                    case AvailableLanguages.Swedish: return "Sätt borr i lod";
                    case AvailableLanguages.Danish: return "Sæt bor i lod";
                    case AvailableLanguages.Suomi: return "Aseta porakauha pystyasentoon";
                    case AvailableLanguages.Dutch: return "Zet boor verticaal";
                    case AvailableLanguages.Espanol: return "Poner vertical el taladro del cazo.";
                    case AvailableLanguages.French: return "Validez godet de travail vertical";
                    case AvailableLanguages.Italian: return "Setta la trivella verticale";
                    case AvailableLanguages.Russian: return "";
                    case AvailableLanguages.Turkish: return "dikey drill kovayı ayarla.";
                    case AvailableLanguages.Polish: return "Ustaw m³ot, ³y¿kê pionowo";
                    case AvailableLanguages.Korean: return "해머 버켓을 연직으로 유지";
                }
            }
        }
        /// <summary>
        /// Short label for the tilt bucket. Several languages (Norwegian, Swedish, French, Turkish,
        /// Polish) return the same word as English from their own cases. Identical output across
        /// languages therefore does not mean a case fell through to default.
        /// </summary>
        internal string Sensor_TiltBucket
        {
            get
            {
                // The default label sits inside the English section rather than at the end. In C#
                // the position of default does not affect matching, because default is taken only
                // when no case label equals the switch value.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        default: return "Tilt";
                    case AvailableLanguages.Czech: return "Náklon";
                    case AvailableLanguages.Norwegian: return "Tilt";
                    case AvailableLanguages.Suomi:    return "Kauhankallistaja";
                    case AvailableLanguages.Swedish: return "Tilt";
                    case AvailableLanguages.Deutsch: return "Schwenk";
                    case AvailableLanguages.Danish: return "Tiltskovl";
                    case AvailableLanguages.Dutch: return "Kantel";
                    case AvailableLanguages.Espanol: return "Oscilante";
                    case AvailableLanguages.French: return "Tilt";
                    case AvailableLanguages.Italian: return "Tilt.";
                    case AvailableLanguages.Russian: return "Наклон";
                    case AvailableLanguages.Turkish: return "tilt";
                    case AvailableLanguages.Polish: return "Tilt"; 
                    case AvailableLanguages.Korean: return "틸트"; 
                }
            }
        }
        /// <summary>
        /// Notice shown alongside a lengthy operation. This switch has no English case at all:
        /// English reaches the default section like any other unlisted value.
        /// </summary>
        internal string Sensor_MayTakeAFewMinutes
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "To muže trvat několik minut";
                    case AvailableLanguages.Espanol: return "Esto tardará algunos minutos."; 
                    // Default is placed between cases here. Czech and Espanol above it and every
                    // language below it still match their own labels first, because section order
                    // never changes which section a C# switch selects.
                    default: return "This may take a few minutes.";
                    case AvailableLanguages.Norwegian: return "Dette kan ta noen minutter.";
                    case AvailableLanguages.Swedish: return "Detta kan ta några minuter.";
                    case AvailableLanguages.Danish: return "Dette kan tage nogle minutter.";
                    case AvailableLanguages.Deutsch: return "Dies kann einige Minuten dauern.";
                    case AvailableLanguages.Dutch: return "Dit kan enige minuten duren.";
                    case AvailableLanguages.Suomi: return "Tämä saattaa kestää muutamia minuutteja.";
                    case AvailableLanguages.French: return "Cela peux prendre quelques minutes";
                    case AvailableLanguages.Italian: return "Questo richiederà alcuni minuti.";
                    case AvailableLanguages.Russian: return "Это может занять несколько минут."; 
                    case AvailableLanguages.Turkish: return "Bu birkac dakika sürebilir.";
                    case AvailableLanguages.Polish: return "To mo¿e potrwaæ kilka minut."; 
                    case AvailableLanguages.Korean: return "몇 분정도 소요됩니다."; 
                }
            }
        }
        /// <summary>
        /// Status text for taking one sensor out of the chain. The English default names it
        /// ArticBoomSensor, and the sibling properties below use the suffix 3 for that sensor and 6
        /// for TiltBucketSensor in their English text. This and the next six properties, seven in
        /// all, differ only in which add/remove combination of those two sensors they describe. The
        /// right one is chosen by reading the matching property, not by composing two messages.
        /// </summary>
        internal string Sensor_DisablingSensor3
        {
            get
            {
                // Every language from Norwegian through Korean has its own case in this switch, so
                // only a value outside those labels reaches the English default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Fjerner DeltBomSensor fra sensorkjeden.";
                    case AvailableLanguages.Czech: return "Odstranění senzoru z pomocného ramene z držáku";
                    case AvailableLanguages.Espanol: return "Eliminando sensor/pluma articulada de cadena de sensores."; 
                    default: return "Removing ArticBoomSensor from sensor chain.";
                    case AvailableLanguages.Suomi: return "Poistaa taittuvan puomin anturia";
                    case AvailableLanguages.Swedish: return " Tar bort deladbomsensor från sensorkedjan."; 
                    case AvailableLanguages.Danish: return "Fjern DeltBom sensoren fra sensorkæden."; 
                    case AvailableLanguages.Deutsch: return "Entfernen des Auslegersensors"; 
                    case AvailableLanguages.Dutch: return "Verwijderen van knikgieksensor uit sensorketting"; 
                    case AvailableLanguages.French: return "Retrait du capteur de la flèche articulée de la chaine.";
                    case AvailableLanguages.Italian: return "rimuovi il sensore artic boom dall'elenco.";
                    case AvailableLanguages.Russian: return "Удаление датчика сочлененной стрелы из цепи сенсоров.";
                    case AvailableLanguages.Turkish: return "sensor zinzirinden ilave bomu ayırma";
                    case AvailableLanguages.Polish: return "Kasowanie czujnika poziomego wysiêgnika z ³añcucha pomiarowego."; 
                    case AvailableLanguages.Korean: return "센서 구성에서 관절식 붐 센서 제거.";
                }
            }
        }
        /// <summary>
        /// Single message describing a combined step that removes ArticBoomSensor and adds
        /// TiltBucketSensor, according to the English default. It is a separate literal rather than
        /// a concatenation of Sensor_DisablingSensor3 and Sensor_EnablingSensor6. Changing one of
        /// those properties does not change this text, so edits to wording must be repeated here.
        /// </summary>
        internal string Sensor_DisablingSensor3andEnablingSensor6
        {
            get
            {
                // Each case returns its literal exactly as written, including any leading or
                // trailing spaces. Callers receive the spacing unchanged.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Fjerner DeltBomSensor og legger til TiltSkuffeSensor.";
                    case AvailableLanguages.Czech: return "Odstranění senzoru z pomocného ramene a přidání senzoru náklonu lžice";
                    case AvailableLanguages.Espanol: return "Eliminando sensor/pluma articulada y añadiendo sensor/cazo/oscilante a cadena de sensores.";
                    default: return "Removing ArticBoomSensor and adding TiltBucketSensor.";
                    case AvailableLanguages.Suomi: return "Poistaa taittuvan puomin anturia ja lisää kauhan kallistajan anturin";
                    case AvailableLanguages.Swedish: return "Tar bort deladbomsensor och lägger till tiltskopsensor."; 
                    case AvailableLanguages.Danish: return "Fjern DeltBom sensoren og tilføj Tiltskovl Sensoren."; 
                    case AvailableLanguages.Deutsch: return "Entfernen des Auslegersensors und hinzufügen des Löffelsensors "; 
                    case AvailableLanguages.Dutch: return " Verwijderen van knikgieksensor en toevoegen kantelbaksensor"; 
                    case AvailableLanguages.French: return "Retrait du capteur de la flèche articulée et ajout du capteur de godet tilt.";
                    case AvailableLanguages.Italian: return "rimuovi il sensore artic boom e aggiungi il sensore del tilt."; 
                    case AvailableLanguages.Russian: return "Удаление датчика сочлененной стрелы и добавление датчика поворота ковша."; 
                    case AvailableLanguages.Turkish: return "ilave bom sensorunu ayırma ve tilt kova sensoru ekleme"; 
                    case AvailableLanguages.Polish: return "Removing ArticBoomSensor and adding TiltBucketSensor."; 
                    case AvailableLanguages.Korean: return "관절식 붐 센서 제거 / 틸트 버켓 센서 추가.";
                }
            }
        }
        /// <summary>
        /// Removal of both sensors in one message. The leading verb in the name covers both
        /// numbers, as the English default shows by removing ArticBoomSensor and TiltBucketSensor
        /// together from the sensor chain.
        /// </summary>
        internal string Sensor_DisablingSensor3andSensor6
        {
            get
            {
                // Same set of language cases as the previous two properties; only the wording
                // differs.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Fjerner DeltBomSensor og TiltSkuffeSensor fra sensorkjeden."; 
                    case AvailableLanguages.Czech: return "Odstranení senzoru z pomocného ramene a senzoru náklonu lžice z držáku";
                    case AvailableLanguages.Espanol: return "Eliminando sensor/pluma articulada y sensor/cazo/oscilante a cadena de sensores.";
                    default: return "Removing ArticBoomSensor and TiltBucketSensor from sensor chain.";
                    case AvailableLanguages.Suomi: return "Poistaa taittuvan puomin anturia ja kauhan kallistajan anturia";
                    case AvailableLanguages.Swedish: return "Tar bort deladbomsensor och tiltskopsensor från sensorkedjan."; 
                    case AvailableLanguages.Danish: return "Fjern DeltBom sensoren og Tiltskovl Sensoren fra sensorkæden."; 
                    case AvailableLanguages.Deutsch: return "Entfernen der Sensoren Ausleger und Löffelsensor"; 
                    case AvailableLanguages.Dutch: return "Verwijderen van knikgieksensor en kantelbaksensor uit sensorketting"; 
                    case AvailableLanguages.French: return "Retrait Du capteur du bras articulé et du capteur du godet tilt de la chaine.";
                    case AvailableLanguages.Italian: return "rimuovi il sensore artic boom e tilt dall'elenco .";
                    case AvailableLanguages.Russian: return "Удаление датчиков сочлененной стрелы и поворота ковша из цепи сенсоров.";
                    case AvailableLanguages.Turkish: return "sensor zincirinden ilave bom sensoru ve ve tilt kova sensorunu ayırma";
                    case AvailableLanguages.Polish: return "Removing ArticBoomSensor and TiltBucketSensor from sensor chain."; 
                    case AvailableLanguages.Korean: return "센서 구성에서 관절식 붐 센서와 틸트 버켓 센서 제거.";
                }
            }
        }
        /// <summary>
        /// Counterpart of Sensor_DisablingSensor3 for adding the articulated boom sensor back into
        /// the chain. The English default names ArticBoomSensor, matching the suffix 3 used
        /// throughout this group.
        /// </summary>
        internal string Sensor_EnablingSensor3
        {
            get
            {
                // Norwegian, Czech and Espanol precede default and the remaining languages follow
                // it. The result is the same as if default were last.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Legger DeltBomSensor til sensorkjeden.";
                    case AvailableLanguages.Czech: return "Přidání senzoru pomocneho ramene do držáku";
                    case AvailableLanguages.Espanol: return "Añadiendo sensor/pluma articulada a cadena de sensores.";
                    default: return "Adding ArticBoomSensor to sensor chain.";
                    case AvailableLanguages.Suomi: return "Lisää taittuvan puomin anturia";
                    case AvailableLanguages.Swedish: return "Lägger till deladbomsensor i sensorkedjan."; 
                    case AvailableLanguages.Danish: return "tilføj DeltBom Sensoren til sensorkæden."; 
                    case AvailableLanguages.Deutsch: return "Hinzufügen des Auslegersensors"; 
                    case AvailableLanguages.Dutch: return "Toevoegen van knikgieksensor aan sensorketting"; 
                    case AvailableLanguages.French: return "Ajout Du capteur flèche articulée";
                    case AvailableLanguages.Italian: return "aggiungi il sensore artic boom all'elenco .";
                    case AvailableLanguages.Russian: return "Добавление датчика сочлененной стрелы в цепь сенсоров.";
                    case AvailableLanguages.Turkish: return "sensor zincirine ilave bom sensoru ekleme";
                    case AvailableLanguages.Polish: return "Dodanie czujnika wysiegniak pozimego do ³añcucha pomiarowego."; 
                    case AvailableLanguages.Korean: return "센서 구성에 관절식 붐 센서 추가.";
                }
            }
        }
        /// <summary>
        /// Combined step that adds ArticBoomSensor and removes TiltBucketSensor, the reverse of
        /// Sensor_DisablingSensor3andEnablingSensor6. Each is a full sentence of its own, so the
        /// two must be kept in step by hand when wording changes.
        /// </summary>
        internal string Sensor_EnablingSensor3andDisablingSensor6
        {
            get
            {
                // As in the other chain messages, each listed language returns a complete
                // sentence; no part is built from other properties.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Legger til DeltBomSensor og fjerner TiltSkuffeSensor.";
                    case AvailableLanguages.Czech: return "Přidání senzoru pomocného ramene a odstranění senzoru náklonu lžice";
                    case AvailableLanguages.Espanol: return "Añadiendo sensor/pluma articulada y eliminando sensor/cazo/oscilante.";
                    default: return "Adding ArticBoomSensor and removing TiltBucketSensor.";
                    case AvailableLanguages.Suomi: return "Lisää taittuvan puomin anturia ja poistaa kauhan kallistajan anturia";
                    case AvailableLanguages.Swedish: return "Lägger till deladbomsensor och tar bort tiltskopsensor."; 
                    case AvailableLanguages.Danish: return "Tilføj DeltBom Sensoren og fjern Tiltskovl Sensoren."; 
                    case AvailableLanguages.Deutsch: return "Hinzufügen des Auslegersensors und entfernen des Löffelsensors"; 
                    case AvailableLanguages.Dutch: return "Toevoegen van knikgieksensor en verwijderen van kantelbaksensor"; 
                    case AvailableLanguages.French: return "Ajout du capteur de la fléche articulée et retrait du capteur godet tilt.";
                    case AvailableLanguages.Italian: return "aggiungi il sensore artic boom e rimuovi quello del tilt.";
                    case AvailableLanguages.Russian: return "Добавление датчика сочлененной стрелы и удаление датчика поворота ковша.";
                    case AvailableLanguages.Turkish: return "ilave bom sensoru ekleme ve tilt kova sensorunu ayırma";
                    case AvailableLanguages.Polish: return "Adding ArticBoomSensor and removing TiltBucketSensor."; 
                    case AvailableLanguages.Korean: return "관절식 붐 센서 추가 / 틸트 버켓 센서 제거.";
                }
            }
        }
        /// <summary>
        /// Adds both sensors in one message. The English default names ArticBoomSensor and
        /// TiltBucketSensor together going into the sensor chain, mirroring
        /// Sensor_DisablingSensor3andSensor6.
        /// </summary>
        internal string Sensor_EnablingSensor3andSensor6
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Legger DeltBomSensor og TiltSkuffeSensor til sensorkjeden.";
                    case AvailableLanguages.Czech: return "Přidání senzoru pomocného ramene a senzoru náklonu lžice do držáku";
                    case AvailableLanguages.Espanol: return "Añadiendo sensor/pluma articulada y sensor/cazo/oscilante a cadena de sensores.";
                    default: return "Adding ArticBoomSensor and TiltBucketSensor to sensor chain.";
                    case AvailableLanguages.Suomi: return "Lisää taittuvan puomin anturia ja kauhan kallistajan anturia";
                    case AvailableLanguages.Swedish: return "Lägger till deladbom och tiltskopsensor i sensorkedjan."; 
                    case AvailableLanguages.Danish: return "Tilføj DeltBom Sensoren og TiltSkovl Sensoren til sensorkæden."; 
                    case AvailableLanguages.Deutsch: return "Hinzufügen der Sensoren Ausleger- und Löffelsensoren"; 
                    case AvailableLanguages.Dutch: return "Toevoegen van knikgieksensor en kantelbaksensor aan sensorketting"; 
                    case AvailableLanguages.French: return "Ajout du capteur de la fléche articulée et du capteur de godet tilt.";
                    case AvailableLanguages.Italian: return "aggiungi il sensore artic boom e del tilt all'elenco .";
                    case AvailableLanguages.Russian: return "Добавление датчика сочлененной стрелы и датчика поворота ковша в цепь сенсоров.";
                    case AvailableLanguages.Turkish: return "ilave bom sensoru ve til kova sensorunu sensor zincirine ekleme.";
                    case AvailableLanguages.Polish: return "Adding ArticBoomSensor and TiltBucketSensor to sensor chain."; 
                    case AvailableLanguages.Korean: return "센서 구성에서 관절식 붐 센서와 틸트 버켓 센서 추가.";
                }
            }
        }
        /// <summary>
        /// Adds only TiltBucketSensor, the last property of the chain-change group. Its cases
        /// appear in a different order from the other members of the group, with Danish and Swedish
        /// right after default and Suomi moved down. Order has no effect on which text a language
        /// gets.
        /// </summary>
        internal string Sensor_EnablingSensor6
        {
            get
            {
                // All languages from Norwegian to Korean are listed, so only an unlisted value
                // reaches the English default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Legger TiltSkuffeSensor til sensorkjeden.";
                    case AvailableLanguages.Czech: return "Přidání senzoru náklonu lžice do držáku";
                    case AvailableLanguages.Espanol: return "Añadiendo sensor/cazo/oscilante a cadena de sensores.";
                    default: return "Adding TiltBucketSensor to sensor chain.";
                    case AvailableLanguages.Danish: return "Læg TiltskovlSensoren til sensorkæden.";
                    case AvailableLanguages.Swedish: return "Lägger till tiltskopsensor";
                    case AvailableLanguages.Deutsch: return "Hinzufügen des Löffelsensors";
                    case AvailableLanguages.Suomi: return "Lisää kauhakallistajan anturia";
                    case AvailableLanguages.Dutch: return "Toevoegen van kantelbaksensor aan sensorketting";
                    case AvailableLanguages.French: return "Ajout du capteur du godet tilt.";
                    case AvailableLanguages.Italian: return "aggiungi il sensore del tilt all'elenco ";
                    case AvailableLanguages.Russian: return "Добавление датчика поворотного ковша в цепь.";
                    case AvailableLanguages.Turkish: return "sensor zincirine tilt kova sensorunu ekleme";
                    case AvailableLanguages.Polish: return "Adding TiltBucketSensor to sensor chain.";
                    case AvailableLanguages.Korean: return "센서 구성에 틸트 버켓 센서 추가.";
                }
            }
        }
        /// <summary>
        /// One-word state label. Every language case returns a literal and default covers anything
        /// else, so the getter never returns null.
        /// </summary>
        internal string Sensor_Disabled
        {
            get
            {
                // Some entries carry a leading space, as Italian does. Each literal is returned as
                // written, with no trimming by the getter.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Deaktivert";
                    case AvailableLanguages.Czech: return "Zakázaný";
                    default: return "Disabled";
                    case AvailableLanguages.Danish: return "Deaktiveret";
                    case AvailableLanguages.Swedish: return "Inaktiverad";
                    case AvailableLanguages.Deutsch: return "Abgeschaltet";
                    case AvailableLanguages.Suomi: return "Poistettu";
                    case AvailableLanguages.Dutch: return "Uitgeschakeld";
                    case AvailableLanguages.Espanol: return "Deshabilitado"; 
                    case AvailableLanguages.French: return "Indisponible";
                    case AvailableLanguages.Italian: return " disabilitato";
                    case AvailableLanguages.Russian: return "Отключен";
                    case AvailableLanguages.Turkish: return "yapılamıyor"; 
                    case AvailableLanguages.Polish: return "Wy³¹czone"; 
                    case AvailableLanguages.Korean: return "사용 불가능";
                }
            }
        }
        /// <summary>
        /// Heading for the installed-sensor list. This switch has no Danish case, so Danish reaches
        /// default and reads the English text. The same holds for Sensor_Advanced,
        /// Sensor_AdvancedSettings, Sensor_RadioChannel and Sensor_SoftwareConfiguration below.
        /// Adding a Danish translation to any of them means adding a new case label, since the
        /// default cannot tell Danish from other unlisted values.
        /// </summary>
        internal string Sensor_InstalledSensors
        {
            get
            {
                // Suomi is listed last and English has no case; English reaches the default
                // section placed third.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Installerte sensorer";
                    case AvailableLanguages.Czech: return "Senzor instalovan";
                    default: return "Installed sensors";
                    case AvailableLanguages.Deutsch: return "Installierten Sensoren"; 
                    case AvailableLanguages.Dutch: return "Geinstalleerde sensoren"; 
                    case AvailableLanguages.Espanol: return "Sensores instalados"; 
                    case AvailableLanguages.French: return "Capteurs disponibles";
                    case AvailableLanguages.Italian: return "sensori installati";
                    case AvailableLanguages.Russian: return "Установленные датчики";
                    case AvailableLanguages.Swedish: return "Installerade sensorer"; 
                    case AvailableLanguages.Turkish: return "sensor yuklemesi";
                    case AvailableLanguages.Polish: return "Monta¿ czujnika";
                    case AvailableLanguages.Korean: return "장착 센서";
                    case AvailableLanguages.Suomi: return "Asennetut anturit";
                }
            }
        }
        /// <summary>
        /// Short label for an advanced section. As in Sensor_InstalledSensors, Danish has no case
        /// and falls to the English default.
        /// </summary>
        internal string Sensor_Advanced
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Avansert";
                    case AvailableLanguages.Czech: return "Pokrocily";
                    default: return "Advanced";
                    case AvailableLanguages.Dutch: return "Geavanceerd";
                    case AvailableLanguages.Espanol: return "Avanzado";
                    case AvailableLanguages.French: return "Avancé";
                    case AvailableLanguages.Italian: return "avanzata";
                    case AvailableLanguages.Russian: return "Расширенный";
                    case AvailableLanguages.Swedish: return "Avancerad"; 
                    case AvailableLanguages.Turkish: return "ileri"; 
                    case AvailableLanguages.Deutsch: return "Erweitert"; 
                    case AvailableLanguages.Polish: return "Zawansowany"; 
                    case AvailableLanguages.Korean: return "고급";
                    case AvailableLanguages.Suomi: return "Lisäasetukset";
                }
            }
        }
        /// <summary>
        /// Longer title for the advanced sensor settings. It shares the language set of
        /// Sensor_Advanced, including the missing Danish case.
        /// </summary>
        internal string Sensor_AdvancedSettings
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Avanserte sensorinnstillinger";
                    case AvailableLanguages.Czech: return "Pokrocilé nastavení senzoru";
                    default: return "Advanced sensor settings";
                    case AvailableLanguages.Dutch: return "Geavanceerde sensor-instellingen";
                    case AvailableLanguages.Espanol: return "Ajuste avanzado de sensores";
                    case AvailableLanguages.French: return "Paramètres avancés des capteurs";
                    case AvailableLanguages.Italian: return "settaggio avanzato dei sensori ";
                    case AvailableLanguages.Russian: return "Расширенные настройки датчика";
                    case AvailableLanguages.Swedish: return "Avancerade sensorinställningar"; 
                    case AvailableLanguages.Turkish: return "ileri sensor ayarları"; 
                    case AvailableLanguages.Deutsch: return "Erweiterte Sensoreneinstellungen"; 
                    case AvailableLanguages.Polish: return "Zawansowane ustawienia czujnika"; 
                    case AvailableLanguages.Korean: return "고급 센서 세팅";
                    case AvailableLanguages.Suomi: return "Anturin lisäasetukset";
                }
            }
        }
        /// <summary>
        /// Label for the radio channel setting. Only the label text comes from here; the getter
        /// neither reads nor formats a channel value.
        /// </summary>
        internal string Sensor_RadioChannel
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Radiokanal";
                    case AvailableLanguages.Czech: return "Radiový kanál";
                    default: return "Radio channel";
                    case AvailableLanguages.Dutch: return "Radio kanaal";
                    case AvailableLanguages.Espanol: return "Canal de radio";
                    case AvailableLanguages.French: return "Canal radio";
                    case AvailableLanguages.Italian: return " canale radio ";
                    case AvailableLanguages.Russian: return "Радио канал";
                    case AvailableLanguages.Swedish: return "Radiokanal"; 
                    case AvailableLanguages.Turkish: return "radyo kanalı"; 
                    case AvailableLanguages.Deutsch: return "Funkkanal"; 
                    case AvailableLanguages.Polish: return "Kana³ radia"; 
                    case AvailableLanguages.Korean: return "무선 채널";
                    case AvailableLanguages.Suomi: return "Radio kanava";
                }
            }
        }
        /// <summary>
        /// Label for the software configuration entry. The Norwegian case returns the same literal
        /// as default, so Norwegian output would not change if that case were removed. Danish has
        /// no case and also gets that text.
        /// </summary>
        internal string Sensor_SoftwareConfiguration
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Software config";
                    case AvailableLanguages.Czech: return "Konfigurece programu";
                    default: return "Software config";
                    case AvailableLanguages.Dutch: return "Software configuratie";
                    case AvailableLanguages.Espanol: return "Config.software";
                    case AvailableLanguages.French: return "Configuration logiciel";
                    case AvailableLanguages.Italian: return " configurazione software";
                    case AvailableLanguages.Russian: return "Конфигурация ПО";
                    case AvailableLanguages.Swedish: return "Mjukvarukonfigurering"; 
                    case AvailableLanguages.Turkish: return "yazılım konfig"; 
                    case AvailableLanguages.Deutsch: return "Softwarekonfiguration";
                    case AvailableLanguages.Polish: return "Ustawienia software"; 
                    case AvailableLanguages.Korean: return "소프트웨어 설정";
                    case AvailableLanguages.Suomi: return "Ohjelmiston konfigurointi";
                }
            }
        }
        /// <summary>
        /// Heading for the angle-algorithm choice. This property and the three after it cover a
        /// narrower set of languages: Norwegian, Swedish, Espanol, Dutch, Deutsch, Polish and
        /// Suomi. Sensor_SmartAtt also omits Polish. Any other language, including Czech, Danish,
        /// French, Italian, Russian, Turkish and Korean, reads the English default.
        /// </summary>
        internal string Sensor_TypeOfAveraging
        {
            get
            {
                // Default is the last section here. Because no other section follows it, a
                // language added above it is matched exactly as in the switches where default sits
                // in the middle.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Vinkelalgoritme";
                    case AvailableLanguages.Swedish: return "Vinkel algoritm";
                    case AvailableLanguages.Espanol: return "Algoritmo ángulos";
                    case AvailableLanguages.Dutch: return "Hoek algorithme";
                    case AvailableLanguages.Deutsch: return "Winkelalgorithmus";
                    case AvailableLanguages.Polish: return "Algorytm k¹ta";
                    case AvailableLanguages.Suomi: return "Kulman algoritmi";
                    default: return "Angle algorithm";
                }
            }
        }
        /// <summary>
        /// Option name for plain averaging, in the same style and language set as
        /// Sensor_TypeOfAveraging. Languages outside the seven listed cases read "Averaging".
        /// </summary>
        internal string Sensor_Averaging
        {
            get
            {
                // The Deutsch literal is a longer descriptive phrase than the other entries. A
                // fixed-width layout would need room for it.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Snitt";
                    case AvailableLanguages.Swedish: return "Medelvärde";
                    case AvailableLanguages.Espanol: return "Promedio";
                    case AvailableLanguages.Dutch: return "Uitmiddelen";
                    case AvailableLanguages.Deutsch: return "Winkelberechnung durch Mittelung";
                    case AvailableLanguages.Polish: return "Uœrednianie";
                    case AvailableLanguages.Suomi: return "Keskiarvo";
                    default: return "Averaging";
                }
            }
        }
        /// <summary>
        /// Option name for the smart algorithm that includes an impact filter. It is a sibling of
        /// Sensor_SmartAtt, and each is a separate literal with no shared prefix.
        /// </summary>
        internal string Sensor_SmartAttWithImpact
        {
            get
            {
                // Same seven language cases as Sensor_TypeOfAveraging; every other language gets
                // the English default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Smart algoritme med filter";
                    case AvailableLanguages.Swedish: return "Smart algoritm med filter";
                    case AvailableLanguages.Espanol: return "Algoritmo inteligente+filtro impactos";
                    case AvailableLanguages.Dutch: return "Slim algorithme met schokfilter";
                    case AvailableLanguages.Deutsch: return "Intelligenter Algorithmus mit Stoßkompensation";
                    case AvailableLanguages.Polish: return "Inteligentny algorytm";
                    case AvailableLanguages.Suomi: return "Iskun suodatettu algoritmi";
                    default: return "Smart algorithm with impact filter";
                }
            }
        }
        /// <summary>
        /// Option name for the smart algorithm without the impact filter. This switch has no Polish
        /// case, so Polish shows the English "Smart algorithm" here while it has its own text in
        /// the three properties above.
        /// </summary>
        internal string Sensor_SmartAtt
        {
            get
            {
                // Six language cases before default: Norwegian, Swedish, Espanol, Dutch, Deutsch
                // and Suomi.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Smart algoritme";
                    case AvailableLanguages.Swedish: return "Smart algoritm";
                    case AvailableLanguages.Espanol: return "Algoritmo inteligente";
                    case AvailableLanguages.Dutch: return "Slim algorithme";
                    case AvailableLanguages.Deutsch: return "Intelligenter Algorithmus";
                    case AvailableLanguages.Suomi: return "Algoritmi";
                    default: return "Smart algorithm";
                }
            }
        }
        /// <summary>
        /// First compass-calibration prompt: press Start, then rotate the machine a full turn.
        /// CalibrateSensor_Compass_Step234Text below returns the rotation instruction without the
        /// Start part. The figure 360 is part of each literal and is not computed. The single
        /// quotes around Start are ordinary characters in a regular string literal and need no
        /// escaping.
        /// </summary>
        internal string CalibrateSensor_Compass_Step1Text
        {
            get
            {
                // English has no case and is served by default; Czech follows default yet still
                // matches its own label.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Trykk 'Start' og roter så overvogna sakte 360 grader rundt:";
                    case AvailableLanguages.Swedish: return "Tryck 'start' och sväng därefter maskinen långsamt 360°:";
                    case AvailableLanguages.Danish: return "Tryk 'Start' og roter overdelen af maskinen langsomt 360 grader rundt"; 
                    case AvailableLanguages.Deutsch: return "'Start' drücken und Oberwagen langsam 360 Grad drehen:";
                    case AvailableLanguages.Dutch: return "Druk 'Start' en draai de bovenbouw 360 graden rond: Langzaam!";
                    case AvailableLanguages.Suomi: return "Paina 'Aloita' ja käännä konetta hitaasti 360 astetta";
                    case AvailableLanguages.Espanol: return "Pulse 'Iniciar' y gire lentamente la máquina 360º.";
                    case AvailableLanguages.French: return "Pressez 'démarrer' et faite une rotation lente de 360 degrèes:";
                    case AvailableLanguages.Italian: return "premi start e ruota lentamente la macchina di 360°:";
                    case AvailableLanguages.Russian: return "Нажмите 'Старт' и затем медленно поверните машину на 360 градусов:";
                    case AvailableLanguages.Turkish: return "başlat a bas ve makinayı yavasca 360 derece cevir.";
                    case AvailableLanguages.Polish: return "NAciœnij 'Start' i wtedy powoli obracaj maszynê o 360 stopnibucket :"; 
                    case AvailableLanguages.Korean: return "'시작'을 누르고 천천히 중기를 360도 회전하세요:";
                    // Default is placed before the final Czech case. A C# switch tries every case
                    // label before taking default, so Czech is unaffected by its position.
                    default: return "Press 'Start' and then slowly rotate the machine 360 degrees:";
                    case AvailableLanguages.Czech: return "Stlac 'Start' a pomalu otáčej bagrem o 360 stupnů";
                }
            }
        }
        /// <summary>
        /// Follow-up compass prompt that repeats only the slow full-turn rotation, without the
        /// Start instruction of CalibrateSensor_Compass_Step1Text. It lists the same fourteen
        /// language cases as that property, with English again reaching default.
        /// </summary>
        internal string CalibrateSensor_Compass_Step234Text
        {
            get
            {
                // Most literals end with a colon, as in Step1. The getter returns them unchanged,
                // so any text shown after the prompt must be added by the caller.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Roter overvogna sakte 360 grader rundt:";
                    case AvailableLanguages.Swedish: return "Sväng långsamt runt 360°:";
                    case AvailableLanguages.Danish: return "Roter overdelen af maskinen langsomt 360 grader rundt"; 
                    case AvailableLanguages.Deutsch: return "Oberwagen langsam 360 Grad drehen:";
                    case AvailableLanguages.Dutch: return "Draai de machine 360 graden rond: Langzaam!";
                    case AvailableLanguages.Suomi: return "Hitaasti käännä konetta 360 astetta";
                    case AvailableLanguages.Espanol: return "Gire lentamente la máquina 360º.";
                    case AvailableLanguages.French: return "Faite lentement une rotaion de 360 degrèes:";
                    case AvailableLanguages.Italian: return " ruota lentamente di 360° la macchina:";
                    case AvailableLanguages.Russian: return "Медленно поверните машину на 360 градусов:";
                    case AvailableLanguages.Turkish: return "makinayı yavasca 360 derece cevir."; 
                    case AvailableLanguages.Polish: return "Powoli obracaj maszynê o 360 stopni:"; 
                    case AvailableLanguages.Korean: return "천천히 중기를 360도 회전하세요:";
                    // Czech, listed after this default, is still matched by its own case, exactly
                    // as in the Step1 prompt.
                    default: return "Slowly rotate the machine 360 degrees:";
                    case AvailableLanguages.Czech: return "Pomalu otáčej bagrem o 360 stupnů";
                }
            }
        }
    }
}
