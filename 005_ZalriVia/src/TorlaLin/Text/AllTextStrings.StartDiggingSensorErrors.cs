/*
 * Supplies the on-screen text for sensor setup, sensor firmware updates and the messages shown
 * when digging cannot start, each as a read-only string property of the shared AllTextStrings
 * partial class. Every getter reads SelectedLanguage at the moment it is called and switches on
 * it, so the text follows the current language and nothing is cached between reads. English shares
 * its branch with default in every switch, so any language value without its own case gets English
 * text and no getter returns null. The properties are independent of one another and can be read
 * in any order.
 */
using System.Linq;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {

        /// <summary>
        /// Returns a yes/no question about moving from a pitch-and-roll sensor setup to one that
        /// also has a compass. The getter only chooses text and changes no sensor setting, so
        /// whatever acts on the answer belongs to the code that shows the question. Every language
        /// string here ends in a question mark, which keeps the prompt a question in each
        /// translation.
        /// </summary>
        public string SensorReplacePitchRollWPitchRollCompass
        {
            get
            {
                // The switch runs again on every read of the property, so a language change made
                // between two reads gives different text from the same property. Each case returns
                // at once, and only the English label stacked on default shares a branch.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Přepnout z přičného a podelného senzoru vzadu na přičný, podelný a kompas senzor?";


                    case ZalriVia.AvailableLanguages.Danish:
                        return "Byt fra pitch og rull sensor til pitch og rull sensor med kompas?";


                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Umstellung von Pitch-Roll-Sensor auf Pitch-Roll-Sensor mit Kompass?";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Wisselen van Pitch & Roll sensor naar Pitch & Roll + Kompas sensor?";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "¿Cambiar de sensor/actitud a sensor/actitud+brújula?";

                    case ZalriVia.AvailableLanguages.French:
                        return "Sélectionnez le tangage et roulis du capteur ou du compas?";


                    case ZalriVia.AvailableLanguages.Italian:
                        return "passare da sensore pitch & roll a sensore pitch ,roll & bussola?";


                    case ZalriVia.AvailableLanguages.Korean:
                        return "피치 & 롤 센서에서 피치, 롤 & 컴파스 센서로 변경 할 까요?";


                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Bytte fra pitch og rull sensor til pitch og rull sensor med kompass?";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Prze³¹czyæ z pitch & roll sensor to pitch, roll & compass sensor?";
                        

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Переключиться от датчика 'тангаж и крен' к датчику 'тангаж, крен и компас'?";
                        

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Vaihda koneanturi koneanturiin kompassilla?";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Byta från pitch/roll sensor till pitch/roll med kompass?";


                    case ZalriVia.AvailableLanguages.Turkish:
                        return "pitch & roll sensorunden pitch, roll & pusula sensorune gecilsin mi?";

                    // English shares its branch with default, so an AvailableLanguages value with
                    // no case in a switch still gets readable English text instead of null; Czech
                    // in the shorter properties below is one example. Adding a language means
                    // adding a case above this pair, and a language left out simply shows English.
                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Switch from pitch & roll sensor to pitch, roll & compass sensor?";
                }
            }
        }

        /// <summary>
        /// Returns a short label for an angle, in degrees, that has been turned. Only Dutch,
        /// Norwegian and Swedish have their own words; every other selection, such as Czech or
        /// Korean, falls to the English default through the shared branch below.
        /// </summary>
        public string Sensors_DeegresRotated
        {
            get
            {
                // With so few cases this switch mostly takes the default path. For example, a
                // Deutsch selection matches none of the three cases and the getter returns
                // "Degrees rotated".
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Graden gedraaid";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Grader rotert";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Grader roterat";
                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Degrees rotated";
                }
            }
        }

        /// <summary>
        /// Returns the operator instruction for a rotation calibration: push calibrate, turn the
        /// cutterhead sideways by an angle the operator knows, then push stop. The order of the
        /// three steps is part of the message, so any new translation has to keep calibrate first
        /// and stop last for the text to match the procedure.
        /// </summary>
        public string Sensors_PushCalibrateThenRotateCutterHeadKnownNumber
        {
            get
            {
                // Dutch, Norwegian and Swedish are the only languages with their own wording here.
                // A Korean selection, for example, matches no case and gets the English sentence
                // from the default branch.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Druk 'kalibreer'en draai de snijkop dan bekend aantal graden zijwaarts en druk 'stop'.";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Trykk kalibrer, roter mudrehodet et kjent antall grader sideveis og trykk stopp";
                                              
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Tryck Kalibrera, rotera huvudet en känd vinkel och tryck Stopp.";

                    // A Czech or Deutsch selection lands here and gets this English literal
                    // unchanged, including the quotes around calibrate and stop.
                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Push 'calibrate', then rotate cutterhead known number of degrees sideways and push 'stop'";
                }
            }
        }

        /// <summary>
        /// Returns the message shown after a sensor update succeeds. Every variant pairs the
        /// success note with a request to restart.
        /// </summary>
        public string SensorsUpdatedSuccessfully
        {
            get
            {
                // Polish has a case here alongside Dutch, Norwegian and Swedish, so this property
                // covers four languages besides English. Others, such as Danish, fall to the
                // default.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Sensoren succesvol ge-update. Start het beeldscherm opnieuw op.";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Sensorene ble oppdatert. Vennligst start systemet på nytt.";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Czujniki pomyślnie zaktualizowane. Uruchom ponownie system.";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Sensorerna har uppdaterats. Starta om systemet.";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Sensors updated successfully. Please restart the system.";
                }
            }
        }

        /// <summary>
        /// Returns the text for a failed sensor update. Each variant contains an embedded \n, so
        /// the result is two lines: first a retry hint to disconnect the sensors that have already
        /// finished and try again, then what to do if the retry also fails. The two parts appear on
        /// separate lines only where the display renders line breaks.
        /// </summary>
        public string SensorUpdateError
        {
            get
            {
                // The same four languages as the success message above have cases here, so the
                // success and error texts for one update come out in the same language. For
                // example, a Polish selection gets both in Polish, while a Danish one gets both in
                // English.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Probeer het opnieuw door voltooide sensoren los te koppelen\nBel bij aanhoudende problemen met +31(0)600000000.";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Prøv igjen ved å koble fra fullførte sensorer.\nHvis det fortsatt ikke er mulig å oppdatere sensor. vennligst kontakt forhandler.";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Spróbuj ponownie, odłączając ukończone czujniki\nJeśli nadal nie można zaktualizować czujnika. skontaktuj się z dealerem.";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Försök igen genom att koppla bort färdiga sensorer\nOm det fortfarande inte går att uppdatera sensorn. vänligen kontakta återförsäljaren.";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Try again by disconnecting completed sensors.\nIf still unable to Update Sensor. please contact dealer.";
                }
            }
        }

        /// <summary>
        /// Despite the Status in the name, the English result is the heading "Sensor firmware
        /// update"; go by the returned text when placing it. Only Dutch and Norwegian have their
        /// own cases, so a Swedish or Polish selection gets the English heading here even though
        /// both have their own text in the two update messages above.
        /// </summary>
        public string SensorUpdateStatus
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Status sensorupdate";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Sensor firmwareoppdatering";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Sensor firmware update";
                }
            }
        }

        /// <summary>
        /// Returns the label for standard machine control. Dutch, Norwegian and Swedish have their
        /// own text, and every other selection gets the English default.
        /// </summary>
        public string StandardMachineControl
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Standaard graafindicatie";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Standard maskinstyring";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Standard Maskinkontroll";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Standard machine control";
                }
            }
        }

        /// <summary>
        /// Starts the StartDigging group below. Each of its messages is a short instruction naming
        /// what the operator must do before digging can start, rather than a description of the
        /// failed check. Despite LengthsNotSet in the name, this one asks for the laser position.
        /// Most StartDigging properties have a case for every language used in this file, so most
        /// selections get text in their own language.
        /// </summary>
        public string StartDiggingErrorMessage_ArmLaserLengthsNotSet
        {
            get
            {
                // Every case returns a fixed literal, so the getter cannot fail for any language
                // value. An unlisted value reaches the English default, "Set laser position".
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Nastav laserovou pozici";


                    case ZalriVia.AvailableLanguages.Danish:
                        return "Sæt position laser";


                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Laserposition einstellen";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Positie laser invoeren";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Establecer posic. sensor láser";

                    case ZalriVia.AvailableLanguages.French:
                        return "Définir la position du laser";


                    case ZalriVia.AvailableLanguages.Italian:
                        return "Imposta la posiz del laser";


                    case ZalriVia.AvailableLanguages.Korean:
                        return "레이저 위치 설정";


                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Sette posisjon laser";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Ustaw pozycje lasera";                        


                    case ZalriVia.AvailableLanguages.Russian:
                        return "Задать положение лазера";



                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Aseta laserin asento";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Ange laserposition";


                    case ZalriVia.AvailableLanguages.Turkish:
                        return "lazer pozisyonunu ayarla";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Set laser position";
                }
            }
        }

        /// <summary>
        /// Returns the instruction to calibrate the arm sensor. It is one of six calibrate
        /// instructions in this group, for arm, artic arm, artic boom, boom, tilt axis and bucket.
        /// </summary>
        public string StartDiggingErrorMessage_ArmSensorNotCalibrated
        {
            get
            {
                // For the same part, this property asks for calibration while
                // StartDiggingErrorMessage_NoArmSensorInSystem asks for installation. Each
                // language keeps the same part name in both texts; Deutsch, for example, uses
                // Stielsensor in both.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Kalibrace senzoru násady";


                    case ZalriVia.AvailableLanguages.Danish:
                        return "Kalibrer gravearmsensor";


                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Stielsensor kalibrieren";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Kalibreer lepelsteelsensor";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Calibrar sensor brazo";

                    case ZalriVia.AvailableLanguages.French:
                        return "Calibrer le capteur de bras";


                    case ZalriVia.AvailableLanguages.Italian:
                        return "Calibraz. sensore stick";


                    case ZalriVia.AvailableLanguages.Korean:
                        return "스틱 센서 켈리브레이션";


                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Kalibrere stikkesensor";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Skalibruj czujnik na ramieniu";
                        

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Калибровать датчик рукояти";
                        


                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kalibroi kaivuupuomin anturi";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Kalibrera sticksensorn";


                    case ZalriVia.AvailableLanguages.Turkish:
                        return "kol sensorunu kalibre et.";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Calibrate arm sensor";
                }
            }
        }

        /// <summary>
        /// Returns the calibrate instruction for the artic arm sensor, the artic counterpart of the
        /// plain arm message above. In several languages the two part names differ only by added
        /// words; Swedish, for example, adds "för delad sticka". Translations need care to keep the
        /// two parts distinct.
        /// </summary>
        public string StartDiggingErrorMessage_ArticArmSensorNotCalibrated
        {
            get
            {
                // A Turkish selection, for example, gets "ilave kol sensorunu kalibre et.", which
                // is the plain arm text with "ilave" put in front.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Kalibrace senzoru pomocné násady";


                    case ZalriVia.AvailableLanguages.Danish:
                        return "Kalibrer sensor til delt gravearm";


                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Sensor für geteilten Stiel kalibrieren";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Kalibreer de verstelbare-lepelsteelsensor";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Calibrar sensor brazo articulado";

                    case ZalriVia.AvailableLanguages.French:
                        return "Calirer le capteur de bras articulé";


                    case ZalriVia.AvailableLanguages.Italian:
                        return "Calibraz. sensore artic stick";


                    case ZalriVia.AvailableLanguages.Korean:
                        return "관절식 스틱 센서 켈리브레이션";


                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Kalibrere sensor for delt stikke";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Skalibruj czujnik wysiêgnika pionowego";
                        

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Калибровать датчик сочлененной рукояти";


                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kalibroi taittuvan kaivuupuomin anturi";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Kalibrera sensorn för delad sticka";


                    case ZalriVia.AvailableLanguages.Turkish:
                        return "ilave kol sensorunu kalibre et.";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Calibrate artic arm sensor";
                }
            }
        }

        /// <summary>
        /// Returns the calibrate instruction for the artic boom sensor. It relates to the plain
        /// boom message below in the same way the artic arm message relates to the arm one.
        /// </summary>
        public string StartDiggingErrorMessage_ArticBoomSensorNotCalibrated
        {
            get
            {
                // Every language value used elsewhere in this file has a case here, so only a
                // value outside that set reaches the English default.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Kalibrace senzoru pomocného ramene";


                    case ZalriVia.AvailableLanguages.Danish:
                        return "Kalibrer sensor for delt bom";


                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Sensor für Verstellausleger kalibrieren";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Kalibreer knikgieksensor (artic)";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Calibrar sensor pluma articulada";

                    case ZalriVia.AvailableLanguages.French:
                        return "Calibrer le capteur de fléche articulée";


                    case ZalriVia.AvailableLanguages.Italian:
                        return "Calibraz. sensore artic boom";


                    case ZalriVia.AvailableLanguages.Korean:
                        return "관절식 붐 센서 켈리브레이션";


                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Kalibrere sensor for delt bom";
                                              
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Skalibruj czujnik wysiêgnika poziomego";
                        

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Калибровать датчик сочлененной стрелы";



                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kalibroi taittuvan pääpuomin anturi";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Kalibrera sensorn för delad bom";


                    case ZalriVia.AvailableLanguages.Turkish:
                        return "ilave bom sensorunu kalibre et.";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Calibrate artic boom sensor";
                }
            }
        }

        /// <summary>
        /// Returns the calibrate instruction for the boom sensor, the plain message whose artic
        /// version is the property above.
        /// </summary>
        public string StartDiggingErrorMessage_BoomSensorNotCalibrated
        {
            get
            {
                // A Deutsch selection, for example, returns "Auslegersensor kalibrieren", while
                // the artic version above returns "Sensor für Verstellausleger kalibrieren" for
                // the same language.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Kalibrace senzoru ramene";


                    case ZalriVia.AvailableLanguages.Danish:
                        return "Kalibrer bomsensor";


                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Auslegersensor kalibrieren";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Kalibreer gieksensor";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Calibrar sensor pluma";

                    case ZalriVia.AvailableLanguages.French:
                        return "Calibrer le capteur de fléche";


                    case ZalriVia.AvailableLanguages.Italian:
                        return "Calibraz sensore boom";


                    case ZalriVia.AvailableLanguages.Korean:
                        return "붐 센서 켈리브레이션";


                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Kalibrere bomsensor";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Skalibruj czujnik na wysiêgniku";                        

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Калибровать датчик стрелы";                        

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kalibroi pääpuomin anturi";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Kalibrera bomsensorn";


                    case ZalriVia.AvailableLanguages.Turkish:
                        return "bom sensoru kalibre et.";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Calibrate boom sensor";
                }
            }
        }

        /// <summary>
        /// Despite BucketSensorAngleBucketTilt in the name, the text asks for calibration of the
        /// tilt axis, not the bucket sensor; the bucket sensor message is the next property. The
        /// English text writes "tiltaxis" as one word.
        /// </summary>
        public string StartDiggingErrorMessage_BucketSensorAngleBucketTilt
        {
            get
            {
                // Each language has its own tilt-axis wording; a Suomi selection, for example,
                // returns "Kalibroi tiltakseli".
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Kalibrace osy naklonění";


                    case ZalriVia.AvailableLanguages.Danish:
                        return "Kalibrer tiltaksen";


                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Schwenkachse kalibrieren";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Kalibreer kantel-as";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Calibrar ejes oscilante";

                    case ZalriVia.AvailableLanguages.French:
                        return "Calibrer l'axe du tilt";


                    case ZalriVia.AvailableLanguages.Italian:
                        return "Calibra il tilt benna";


                    case ZalriVia.AvailableLanguages.Korean:
                        return "틸트 축 켈리브레이션";


                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Kalibrere tiltaksen";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "kalibracja czujnika pochy³u ³y¿ki";                        

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Калибровать ось наклона";                        

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kalibroi tiltakseli";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Kalibrera tiltaxeln";


                    case ZalriVia.AvailableLanguages.Turkish:
                        return "tilt ekseni kalibre et";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Calibrate tiltaxis";
                }
            }
        }

        /// <summary>
        /// Returns the calibrate instruction for the bucket sensor itself. It is kept apart from
        /// the tilt-axis message above so that the two calibrations are named separately.
        /// </summary>
        public string StartDiggingErrorMessage_BucketSensorNotCalibrated
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Kalibrace senzoru lžíce";


                    case ZalriVia.AvailableLanguages.Danish:
                        return "Kalibrer skovlsensor";


                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Löffelsensor kalibrieren";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Kalibreer baksensor";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Calibrar sensor cazo";

                    case ZalriVia.AvailableLanguages.French:
                        return "Calibrer le capteur godet";


                    case ZalriVia.AvailableLanguages.Italian:
                        return "Calibraz sensore benna";


                    case ZalriVia.AvailableLanguages.Korean:
                        return "버켓 센서 켈리브레이션";


                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Kalibrere skuffesensor";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Skalibruj czujnik na ³y¿ce";                        


                    case ZalriVia.AvailableLanguages.Russian:
                        return "Калибровать датчик ковша";


                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kalibroi kauhan anturi";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Kalibrera skopsensorn";


                    case ZalriVia.AvailableLanguages.Turkish:
                        return "kova sensorunu kalibre et.";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Calibrate bucket sensor";
                }
            }
        }

        /// <summary>
        /// Returns the instruction to set the first laser sensor length. It names the first length
        /// specifically, while ArmLaserLengthsNotSet asks only for the laser position.
        /// </summary>
        public string StartDiggingErrorMessage_FirstArmLaserLengthNotSet
        {
            get
            {
                // A Korean selection returns "첫 번째 레이저 센서 길이 설정", and English and unlisted values
                // return "Set first laser sensor length".
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Nastav první vdálenost laserového senzoru";


                    case ZalriVia.AvailableLanguages.Danish:
                        return "Sæt først afstand lasersensor";


                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Ersten Abstand Lasersensor einstellen";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "1e lengte lasersensor invoeren";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Establecer longitud 1er.sensor láser";

                    case ZalriVia.AvailableLanguages.French:
                        return "Définir la longueur du premier capteur laser";


                    case ZalriVia.AvailableLanguages.Italian:
                        return "Imposta la lungh del primo sensore laser";


                    case ZalriVia.AvailableLanguages.Korean:
                        return "첫 번째 레이저 센서 길이 설정";


                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Sette første avstand lasersensor";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Ustaw pierwsz¹ d³ugoœæ do czujnika laserowego";                        


                    case ZalriVia.AvailableLanguages.Russian:
                        return "Задать длину первого лазера";                        


                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Aseta ensimmäinen laseranturin pituus";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Ange första längd lasersensor";


                    case ZalriVia.AvailableLanguages.Turkish:
                        return "ilk lazer sensor uzunlugunu ayarla";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Set first laser sensor length";
                }
            }
        }

        /// <summary>
        /// Returns the instruction to install the arm sensor, the install counterpart of the arm
        /// calibrate message. For each language the part name matches between the two; Dutch, for
        /// example, uses "lepelsteelsensor" in both.
        /// </summary>
        public string StartDiggingErrorMessage_NoArmSensorInSystem
        {
            get
            {
                // Each case is a plain literal with no formatting, so the text never includes a
                // sensor name, count or value taken at run time.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Insttalace senzoru násady";


                    case ZalriVia.AvailableLanguages.Danish:
                        return "Instaler gravearmsensor";


                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Stielsensor installieren";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Installeer lepelsteelsensor";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Instalar sensor de brazo";

                    case ZalriVia.AvailableLanguages.French:
                        return "Installer le capteur bras";


                    case ZalriVia.AvailableLanguages.Italian:
                        return "Installaz sensore stick";


                    case ZalriVia.AvailableLanguages.Korean:
                        return "스틱 센서 장착";


                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Installere stikkesensor";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Zamontuj czujnik na ramieniu";                        


                    case ZalriVia.AvailableLanguages.Russian:
                        return "Установить датчик рукояти";                        


                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Asenna kaivuupuomin anturi";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Installera sticksensor";


                    case ZalriVia.AvailableLanguages.Turkish:
                        return "kol sensorunu yukle";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Install arm sensor";
                }
            }
        }

        /// <summary>
        /// Returns the install instruction for the artic arm sensor. Polish has no case in this
        /// switch, so a Polish selection reaches the English default and shows "Install artic arm
        /// sensor", while the Polish calibrate text for the same part is in Polish.
        /// </summary>
        public string StartDiggingErrorMessage_NoArticArmSensorInSystem
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Instalace senzoru pomocné násady";


                    case ZalriVia.AvailableLanguages.Danish:
                        return "Instaler sensor til delt gravearm";


                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Sensor geteilter Stiel installieren";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Installeer verstelbare-lepelsteelsensor (artic arm)";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Instalar sensor de brazo articulado";

                    case ZalriVia.AvailableLanguages.French:
                        return "Installer le capteur bras articulé";


                    case ZalriVia.AvailableLanguages.Italian:
                        return "Installaz sensore artic stick";


                    case ZalriVia.AvailableLanguages.Korean:
                        return "관절식 스틱 센서 장착";


                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Installere sensor delt stikke";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Установить датчик сочлененной рукояти";


                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Asenna taittuvan kaivuupuomin anturi";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Installera sensor för delad sticka";


                    case ZalriVia.AvailableLanguages.Turkish:
                        return "ilave kol sensorunu yukle";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Install artic arm sensor";
                }
            }
        }

        /// <summary>
        /// Returns the install instruction for the artic boom sensor and closes the group. Unlike
        /// the artic arm install text above, it has a Polish case, so a Polish selection gets
        /// Polish text here.
        /// </summary>
        public string StartDiggingErrorMessage_NoArticBoomSensorInSystem
        {
            get
            {
                // For a French selection the switch returns "Installer le capteur fléche
                // articulée", which reuses "fléche articulée" from the French artic boom calibrate
                // text.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Instalace senzoru pomocného ramene";


                    case ZalriVia.AvailableLanguages.Danish:
                        return "Instaler sensor til delt bom";


                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Sensor Verstellausleger installieren";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Installeer knikgieksensor";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Instalar sensor de pluma articulada";

                    case ZalriVia.AvailableLanguages.French:
                        return "Installer le capteur fléche articulée";


                    case ZalriVia.AvailableLanguages.Italian:
                        return "Installaz. sensore artic boom";


                    case ZalriVia.AvailableLanguages.Korean:
                        return "관절식 붐 센서 장착";


                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Installere sensor delt bom";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Zamontuj czujnik na wysiêgniku poziomym";
                        

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Установить датчик сочлененной стрелы";


                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Asenna taittuvan pääpuomin anturi";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Installera sensor för delad bom";


                    case ZalriVia.AvailableLanguages.Turkish:
                        return "ilave bom sensorunu yukle";

                    case ZalriVia.AvailableLanguages.English:
                    default:
                        return "Install artic boom sensor";
                }
            }
        }
    }
}
