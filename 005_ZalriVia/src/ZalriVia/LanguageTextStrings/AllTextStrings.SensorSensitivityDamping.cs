/*
 * Supplies the sensor-related screen texts in several languages, with one read-only string
 * property per message. Each getter switches on the class's enumAvailableLanguages value and
 * returns the literal for the matching language. Any value without its own case gets an English
 * literal instead. Nothing is cached, so the text is chosen again on every read, and a change of
 * enumAvailableLanguages shows on the next access. Some messages come in two halves (FirstPart and
 * SecondPart) whose English defaults read as one sentence side by side. Several settings have both
 * a long description and a shorter ForList label.
 */
using LanguageHandler;

namespace ZalriVia.LanguageTextStrings
{
    /// <summary>
    /// for new text: call property in class; define property in class; find text in classes for mainmenu labels
    /// </summary>
    internal partial class AllTextStrings
    {
        /// <summary>
        /// Instruction for the rotation step: in the default text, OK is pressed before the sensor
        /// is turned at least 360 degrees over the bracket, and stop is pressed after it. Only six
        /// languages have their own case here: Norwegian, Dutch, Deutsch, Polish, Swedish and
        /// Suomi. Any other value, for example Czech, French or Korean, gets the English default.
        /// </summary>
        internal string Sensor_Roate360DeegresTopOfBracket
        {
            get
            {
                // The lookup uses whatever enumAvailableLanguages holds at the moment of the read,
                // and the order of the case labels has no effect on the result. A second case for
                // a language already listed in one switch will not compile, because C# rejects
                // duplicate case labels.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Trykk OK, roter sensoren sakte minst 360 grader over braketten som vist på bildene. Trykk stopp"; ;
                    case AvailableLanguages.Dutch:
                        return "Druk eerst OK. Draai dan de laadcontacten 360grd rond boven de beugel. Contacten buiten > boven > binnen > buiten. Druk daarna Stop";
                    case AvailableLanguages.Deutsch:
                        return "Drücken Sie OK und drehen Sie dann den Sensor langsam mindestens 360 Grad über der Halterung, wie im Bild gezeigt. Drücken Sie dann STOP.";
                    case AvailableLanguages.Polish:
                        // The Polish text is returned with its leading space, so a label that does
                        // not trim its text shows that space.
                        return " Naciœnij OK, a nastêpnie obróæ czujnik powoli co najmniej 360 stopni w uchwycie, jak pokazano na zdjêciach. Naciœnij stop.";
                    case AvailableLanguages.Swedish:
                        return "Håll sensorn över fästet, tryck OK. Rotera sensorn 360° långsamt som bilden visar, tryck Stopp när det är klart.";
                    case AvailableLanguages.Suomi:
                        return "Paina OK, tämän jälkeen käännä sensoria hitaasti 360 astetta kuvan esittämällä tavalla ja paina stop.";
                    // The default branch catches every enum member not named above. It also
                    // catches any number cast to the enum that has no named member, so this getter
                    // always returns a non-null string.
                    default:
                        return "Push OK, then turn sensor slowly at least 360 degrees over the bracket as shown in pictures. Push stop.";
                }
            }
        }

        /// <summary>
        /// Instruction for laying the sensor upside down and turning it 180 degrees on the bracket
        /// before pressing OK. It has the same six language cases as
        /// Sensor_Roate360DeegresTopOfBracket, so the two steps of the bracket procedure are
        /// translated for the same languages and shown in English for the rest.
        /// </summary>
        internal string Sensor_UpsideDownTopOfBracket
        {
            get
            {
                // Trace: with enumAvailableLanguages set to Danish, none of the six cases match
                // and the English default below is returned, the same as for
                // Sensor_Roate360DeegresTopOfBracket.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Snu sensoren 180 grader og opp ned som vist på bildet. Trykk OK.";
                    case AvailableLanguages.Dutch:
                        return "Leg de sensor dwars op de beugel, logo naar beneden, contactpunten naar buiten gericht. Druk dan OK";
                    case AvailableLanguages.Deutsch:
                        return "Drehen Sie den Sensor auf den Kopf und danach um 180 Grad, wie im Bild gezeigt. Drücken Sie OK.";
                    case AvailableLanguages.Polish:
                        return "Obróæ czujnik spodem do góry i 180 stopni, jak pokazano na rysunku. Naciœnij OK.";
                    case AvailableLanguages.Swedish:
                        // The Swedish text is returned as written, leading space included.
                        return " Placera sensorn upp och ner ovanpå fästet som bilden visar.";
                    case AvailableLanguages.Suomi:
                        return "Käännä sensori ylösalaisin 180 asetta kuvan esittämällä tavalla ja paina OK.";
                    default:
                        return "Turn sensor upside down and 180 degrees as shown in picture. Push OK.";
                }
            }
        }

        /// <summary>
        /// Status text for a sensor chain that is not running. Unlike the two bracket instructions,
        /// Korean has a case here, so seven languages are explicit. Czech, Danish, Espanol, French,
        /// Italian, Russian and Turkish fall back to English.
        /// </summary>
        internal string Sensor_SensorChainNotFuntioning
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sensorkjeden kjører ikke"; ;
                    case AvailableLanguages.Dutch:
                        return "Sensor";
                    case AvailableLanguages.Deutsch:
                        return "Sensorenkette funktioniert nicht";
                    case AvailableLanguages.Polish:
                        return "Czujnik"; ;
                    case AvailableLanguages.Korean:
                        return "센서";
                    case AvailableLanguages.Swedish:
                        return "Sensorkedjan bruten";
                    case AvailableLanguages.Suomi:
                        return "Anturien datalinkki ei toimi";
                    default:
                        // Trace: with enumAvailableLanguages set to Czech, none of the seven cases
                        // match, so this English line is what the caller receives.
                        return "Sensor chain not running";
                }
            }
        }

        /// <summary>
        /// Progress text shown while sensors are being checked. It covers Norwegian, Dutch,
        /// Deutsch, Polish, Swedish and Suomi, and gives English for every other language, Korean
        /// included.
        /// </summary>
        internal string Sensor_SensorCheckingSensors
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sjekker sensorer";
                    case AvailableLanguages.Dutch:
                        return "Sensorcontrole";
                    case AvailableLanguages.Deutsch:
                        return "Sensoren werden überprüft";
                    case AvailableLanguages.Polish:
                        return "SprawdŸ czujniki";
                    case AvailableLanguages.Swedish:
                        return "Kontrollerar sensorer"; ;
                    case AvailableLanguages.Suomi:
                        return "Anturien tarkitus käynnissä";
                    default:
                        return "Checking sensors";
                }
            }
        }

        /// <summary>
        /// Label for the highest of the three levels in the Maximum, Medium and Minimum set. This
        /// group adds an Espanol case, which the bracket texts above lack. Korean has no case here,
        /// so a Korean user sees the English word.
        /// </summary>
        internal string Sensor_Maximum
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Maks";
                    case AvailableLanguages.Espanol:
                        return "Máximo";
                    case AvailableLanguages.Dutch:
                        return "Maximum";
                    case AvailableLanguages.Deutsch:
                        return "Maximum";
                    case AvailableLanguages.Polish:
                        return "Maximum";
                    case AvailableLanguages.Swedish:
                        return "Max";
                    case AvailableLanguages.Suomi:
                        return "Maksimi";
                    // Dutch, Deutsch and Polish return the same word as this default, so removing
                    // any of those three cases would leave the displayed text unchanged.
                    default:
                        return "Maximum";
                }
            }
        }

        /// <summary>
        /// Middle label of the level set, with the same seven language cases as Sensor_Maximum.
        /// Norwegian returns the same word as the English default.
        /// </summary>
        internal string Sensor_Medium
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Medium";
                    case AvailableLanguages.Espanol:
                        return "Medio";
                    case AvailableLanguages.Dutch:
                        return "Middenstand";
                    case AvailableLanguages.Deutsch:
                        return "Mitte";
                    case AvailableLanguages.Polish:
                        return "Œredni";
                    case AvailableLanguages.Swedish:
                        return "Medel";
                    case AvailableLanguages.Suomi:
                        return "Keskisuuri";
                    default:
                        return "Medium";
                }
            }
        }

        /// <summary>
        /// Lowest label of the level set. Norwegian, Dutch, Deutsch and Polish all return the same
        /// text as the default. Swedish uses the short form Min, matching the Max that
        /// Sensor_Maximum returns for Swedish.
        /// </summary>
        internal string Sensor_Minimum
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Minimum";
                    case AvailableLanguages.Espanol:
                        return "Mínimo";
                    case AvailableLanguages.Dutch:
                        return "Minimum";
                    case AvailableLanguages.Deutsch:
                        return "Minimum";
                    case AvailableLanguages.Polish:
                        return "Minimum";
                    case AvailableLanguages.Swedish:
                        return "Min";
                    case AvailableLanguages.Suomi:
                        return "Minimi";
                    default:
                        return "Minimum";
                }
            }
        }

        /// <summary>
        /// Warning shown while calibration runs, telling the operator to keep the excavator still.
        /// This property has thirteen language cases, including Czech, French, Italian, Russian and
        /// Turkish, which the earlier properties lack. Danish has no case here and falls back to
        /// English.
        /// </summary>
        internal string Sensor_Calibrating_StandStill
        {
            get
            {
                // Trace: Danish matches none of the thirteen labels below and ends at the default,
                // while Korean matches its own case, which the level labels above do not have.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Probihá kalibrace, nehýbejte s bagrem!";
                    case AvailableLanguages.Espanol:
                        return "¡Calibrando sensor, mantener excavadora quieta!";
                    case AvailableLanguages.Norwegian:
                        return "Kalibrerer sensor, ikke beveg maskinen!"; ;
                    case AvailableLanguages.Swedish:
                        return "Kalibrerar sensor, rör inte maskinen!"; ;
                    case AvailableLanguages.Deutsch:
                        return "Kalibriere Sensor, Bagger nicht bewegen!";
                    case AvailableLanguages.Suomi:
                        return "Kalibroi antureita, pidä kaivinkone paikoillaan!";
                    case AvailableLanguages.Dutch:
                        return "Kalibratie vd sensor, machine stilhouden svp!";
                    case AvailableLanguages.French:
                        return "Calibration capteur...,garder la pelle immobile,";
                    case AvailableLanguages.Italian:
                        return "Sto calibrando il sensore, Tenere fermo l'escavatore!";
                    case AvailableLanguages.Russian:
                        return "Калибровка датчика, сохраняйте экскаватор неподвижным!";
                    case AvailableLanguages.Turkish:
                        return "sensor kalibre ediliyor,ekskavatore devam edin";
                    case AvailableLanguages.Polish:
                        return "kalibracja czujnika, nie ruszaj koparkil!";
                    case AvailableLanguages.Korean:
                        return "센서 켈리브레이션 중입니다. 현재 상태를 유지하세요!";
                    default:
                        return "Calibrating sensor, keep excavator still!";
                }
            }
        }

        /// <summary>
        /// First half of a two-part message. Its English default, Calibrate before, continues in
        /// the default of Sensor_MustBeCalibratedSecondPart, entering offset. The pair covers
        /// fourteen languages, Danish included, so only values outside that set reach the English
        /// fallback.
        /// </summary>
        internal string Sensor_MustBeCalibratedFirstPart
        {
            get
            {
                // Both halves should be read with the same enumAvailableLanguages value. Reading
                // one before a language change and the other after it would combine texts from two
                // languages into one message.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Předem kalibrujte";
                    case AvailableLanguages.Espanol:
                        return "Calibrar antes";
                    case AvailableLanguages.Norwegian:
                        return "kalibrer før"; ;
                    case AvailableLanguages.Deutsch:
                        return "Kalibrieren vor";
                    case AvailableLanguages.Swedish:
                        return "Kalibrera innan"; ;
                    case AvailableLanguages.Suomi:
                        return "Kalibroi ennen";
                    case AvailableLanguages.Danish:
                        return "Kalibrer før";
                    case AvailableLanguages.Dutch:
                        return "Kalibreer voordat";
                    case AvailableLanguages.French:
                        return "Calibrer avant";
                    case AvailableLanguages.Italian:
                        return "Calibrare prima";
                    case AvailableLanguages.Russian:
                        return "Калибровка перед";
                    case AvailableLanguages.Turkish:
                        return "önce kalibre et";
                    case AvailableLanguages.Polish:
                        return "Skalibruj przed";
                    case AvailableLanguages.Korean:
                        return "켈리브레이션 전에";

                    default:
                        return "Calibrate before";
                }
            }
        }

        /// <summary>
        /// Second half of the must-be-calibrated message. It has exactly the same fourteen language
        /// cases as the first half, so no language ever gets one half translated and the other in
        /// English.
        /// </summary>
        internal string Sensor_MustBeCalibratedSecondPart
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vložit doměrek";
                    case AvailableLanguages.Espanol:
                        return "introduciendo desplaz./desfase";
                    case AvailableLanguages.Norwegian:
                        return "offset skrives"; ;
                    case AvailableLanguages.Deutsch:
                        return "Eingabe des Offsets";
                    case AvailableLanguages.Swedish:
                        return "offset skrivs"; ;
                    case AvailableLanguages.Suomi:
                        return "asettaa tarkkuutta";
                    case AvailableLanguages.Danish:
                        return "Offset skrives";
                    case AvailableLanguages.Dutch:
                        return "u de compensatie (offset) invoert";
                    case AvailableLanguages.French:
                        return "Entrer le décallage";
                    case AvailableLanguages.Italian:
                        return "Inserisci l'offset";
                    case AvailableLanguages.Russian:
                        return "введенное смещение";
                    case AvailableLanguages.Turkish:
                        return "offset girisi";
                    case AvailableLanguages.Polish:
                        return "Wprowadz offset";
                    case AvailableLanguages.Korean:
                        return "옵셋을 입력하세요";
                    // Trace: an enum value outside the fourteen cases reaches this line here and
                    // also reaches the default of the first half, so the message comes out
                    // entirely in English.
                    default:
                        return "entering offset";
                }
            }
        }

        /// <summary>
        /// First half of the message saying the bucket is not a tilt bucket. The English defaults
        /// of this property and Sensor_NoTiltBucketSecondPart read The bucket is not, then a tilt
        /// bucket. It has the same fourteen language cases as the calibration pair.
        /// </summary>
        internal string Sensor_NoTiltBucketFirstPart
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Lžice není";
                    case AvailableLanguages.Espanol:
                        return "El cazo no es";
                    case AvailableLanguages.Norwegian:
                        return "Skuffen er ikke"; ;
                    case AvailableLanguages.Deutsch:
                        return "Der Löffel ist kein";
                    case AvailableLanguages.Swedish:
                        return "Skopan är inte"; ;
                    case AvailableLanguages.Suomi:
                        // The Suomi text ends with a space, and the Espanol second half starts
                        // with one. The gap between the two halves therefore depends on the
                        // language and on how the caller joins them.
                        return "kauha ei ole ";
                    case AvailableLanguages.Danish:
                        return "Skovlen er ikke";
                    case AvailableLanguages.Dutch:
                        return "De bak is geen";
                    case AvailableLanguages.French:
                        return "Le godet n'est pas";
                    case AvailableLanguages.Italian:
                        return "Ness. benna";
                    case AvailableLanguages.Russian:
                        return "Ковш не";
                    case AvailableLanguages.Turkish:
                        return "kova degil.";
                    case AvailableLanguages.Polish:
                        return "£y¿ka nie jest";
                    case AvailableLanguages.Korean:
                        return "버켓이";

                    default:
                        return "The bucket is not";
                }
            }
        }

        /// <summary>
        /// Second half of the no-tilt-bucket message. It is chosen from the same fourteen language
        /// cases as the first half, so both halves always come from the same language branch when
        /// read with the same setting.
        /// </summary>
        internal string Sensor_NoTiltBucketSecondPart
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Náklon lžice";
                    case AvailableLanguages.Espanol:
                        return " un cazo oscilante";
                    case AvailableLanguages.Norwegian:
                        return "en tiltskuffe"; ;
                    case AvailableLanguages.Deutsch:
                        return "Schwenklöffel";
                    case AvailableLanguages.Swedish:
                        return "en tiltskopa"; ;
                    case AvailableLanguages.Suomi:
                        return "Kauhan kallistaja";
                    case AvailableLanguages.Danish:
                        return "En tiltskovl";
                    case AvailableLanguages.Dutch:
                        return "kantelbak";
                    case AvailableLanguages.French:
                        return "Un godet inclinable";
                    case AvailableLanguages.Italian:
                        return "Tilt benna";
                    case AvailableLanguages.Russian:
                        return "наклонный";
                    case AvailableLanguages.Turkish:
                        return "tilt kovası";
                    case AvailableLanguages.Polish:
                        return "³yzk¹ pochyln¹";
                    case AvailableLanguages.Korean:
                        return "틸트 버켓이 아닙니다.";

                    default:
                        return "a tilt bucket";
                }
            }
        }

        /// <summary>
        /// Heading for the tilt sensor orientation. Sensor_Forward and Sensor_Sideways, which
        /// follow, supply the direction labels and use the same fourteen language cases as this
        /// heading.
        /// </summary>
        internal string Sensor_PlacementTiltSensor
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Orientace sensoru";
                    case AvailableLanguages.Espanol:
                        return "Orientacion sensor de inclinación";
                    case AvailableLanguages.Norwegian:
                        return "Plassering tiltsensor"; ;
                    case AvailableLanguages.Deutsch:
                        return "Orientierung Schwenksensor";
                    case AvailableLanguages.Swedish:
                        return "Placering tiltsensor"; ;
                    case AvailableLanguages.Suomi:
                        return "Kauhan kallistajan anturin suunta";
                    case AvailableLanguages.Danish:
                        return "Placer tiltsensoren";
                    case AvailableLanguages.Dutch:
                        return "Oriëntatie kantelbaksensor";
                    case AvailableLanguages.French:
                        return "Orientation du capteur inclinable";
                    case AvailableLanguages.Italian:
                        return "orientamento sens. tilt";
                    case AvailableLanguages.Russian:
                        return "Ориентация датчика наклона";
                    case AvailableLanguages.Turkish:
                        return "tiltsensor oryantasyonu";
                    case AvailableLanguages.Polish:
                        return "Orientacja czujnika pochylenia ³y¿ki";
                    case AvailableLanguages.Korean:
                        return "틸트센서 방향";
                    default:
                        return "Orientation tiltsensor";
                }
            }
        }
        /// <summary>
        /// Direction label for the first orientation choice, with the English word Forward as the
        /// fallback for any language outside its fourteen cases.
        /// </summary>
        internal string Sensor_Forward
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vpřed";
                    case AvailableLanguages.Espanol:
                        return "H.delante";
                    case AvailableLanguages.Norwegian:
                        return "Lengderetning"; ;
                    case AvailableLanguages.Deutsch:
                        return "Längs";
                    case AvailableLanguages.Swedish:
                        return "Längsriktning"; ;
                    case AvailableLanguages.Suomi:
                        return "Eteenpäin";
                    case AvailableLanguages.Danish:
                        return "Længderetningen";
                    case AvailableLanguages.Dutch:
                        return "Voorwaarts";
                    case AvailableLanguages.French:
                        return "Devant";
                    case AvailableLanguages.Italian:
                        return "Avanti";
                    case AvailableLanguages.Russian:
                        return "Вперед";
                    case AvailableLanguages.Turkish:
                        return "ileri";
                    case AvailableLanguages.Polish:
                        return "Przód";
                    case AvailableLanguages.Korean:
                        return "진행 방향";
                    default:
                        return "Forward";
                }
            }
        }
        /// <summary>
        /// Direction label paired with Sensor_Forward. Because both have the same fourteen cases, a
        /// given language gets either two translated labels or two English ones, never one of each.
        /// </summary>
        internal string Sensor_Sideways
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Bokem";
                    case AvailableLanguages.Espanol:
                        return "H.laterales";
                    case AvailableLanguages.Norwegian:
                        return "Sideveis"; ;
                    case AvailableLanguages.Deutsch:
                        return "Quer";
                    case AvailableLanguages.Swedish:
                        return "Sidled"; ;
                    case AvailableLanguages.Suomi:
                        return "Sivuttain";
                    case AvailableLanguages.Danish:
                        return "Sidevejs";
                    case AvailableLanguages.Dutch:
                        return "Zijwaarts";
                    case AvailableLanguages.French:
                        return "Latéral";
                    case AvailableLanguages.Italian:
                        return "Laterale";
                    case AvailableLanguages.Russian:
                        return "Со стороны";
                    case AvailableLanguages.Turkish:
                        return "yanyollar";
                    case AvailableLanguages.Polish:
                        return "Bok";
                    case AvailableLanguages.Korean:
                        return "좌/우 방향";
                    default:
                        return "Sideways";
                }
            }
        }
        /// <summary>
        /// Heading for the sensitivity and damping settings, whose long descriptions and short list
        /// labels come next. Fourteen languages have a case, and anything else gets the English
        /// heading.
        /// </summary>
        internal string Sensor_VariationCalibration
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Citlivost a tlumení";
                    case AvailableLanguages.Espanol:
                        return "Sensibilidad y amortiguación";
                    case AvailableLanguages.Norwegian:
                        return "Sensitivitet og dempning"; ;
                    case AvailableLanguages.Suomi:
                        return "Herkkyys ja liikkeentunnistus";
                    case AvailableLanguages.Swedish:
                        return "Känslighet och dämpning"; ;
                    case AvailableLanguages.Deutsch:
                        return "Sensitivität und Dämpfung";
                    case AvailableLanguages.Danish:
                        return "Juster sensitiviteten og gendkend bevægelsen";
                    case AvailableLanguages.Dutch:
                        return "Gevoeligheid en demping";
                    case AvailableLanguages.French:
                        return "Sensibilité et amortissement";
                    case AvailableLanguages.Italian:
                        return "Sensibilità e attenuazione";
                    case AvailableLanguages.Russian:
                        return "Чувствительность и демпфирование";
                    case AvailableLanguages.Turkish:
                        return "hassasiyet ve damping";
                    case AvailableLanguages.Polish:
                        return "Czu³oœæ i t³umienie";
                    case AvailableLanguages.Korean:
                        return "감도 및 완충";
                    default:
                        return "Sensitivity and damping";
                }
            }
        }
        /// <summary>
        /// Long description for the motion-detection sensitivity setting.
        /// Sensor_CalibrateMaxVariationForList holds the shorter label of the same setting for list
        /// display. Both have fourteen language cases.
        /// </summary>
        internal string Sensor_CalibrateMaxVariation
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Seřizení citlivosti detekce pohybu";
                    case AvailableLanguages.Espanol:
                        return "Ajustar sensibilidad del sensor de movimiento.";
                    case AvailableLanguages.Norwegian:
                        return "Juster sensitivitet på gjenkjenning bevegelse."; ;
                    case AvailableLanguages.Suomi:
                        return "Säädä liikkeen tunnistuksen herkkyyttä";
                    case AvailableLanguages.Swedish:
                        return "Justerar känsligheten för sensorerna"; ;
                    case AvailableLanguages.Deutsch:
                        return "Sensitivität der Bewegungsdetektion einstellen";
                    case AvailableLanguages.Danish:
                        return "Juster sensitiviteten på godkend bevægelsen";
                    case AvailableLanguages.Dutch:
                        return "Kalibreer";
                    case AvailableLanguages.French:
                        return "Ajuster la sensibilité de la dectection de mouvement.";
                    case AvailableLanguages.Italian:
                        return "Tarare la sensibilità del sensore di movimento.";
                    case AvailableLanguages.Russian:
                        return "Отрегулируйте чувствительность обнаружения движения.";
                    case AvailableLanguages.Turkish:
                        return "hassasiyet hareket tespiti ayarı";
                    case AvailableLanguages.Polish:
                        return "Kalibruj";
                    case AvailableLanguages.Korean:
                        return "켈리브레이션";
                    default:
                        return "Adjust sensitivity motion detection.";
                }
            }
        }
        /// <summary>
        /// Long description for the damping applied while the machine stands still. Its short list
        /// form is Sensor_CalibrateFilterConstantVariationForList. Fourteen languages have their
        /// own text.
        /// </summary>
        internal string Sensor_CalibrateFilterConstantVariation
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Seřizení tlumení pokud bagr stojí";
                    case AvailableLanguages.Espanol:
                        return "Ajustar amortiguación cuando la máquina esté quieta";
                    case AvailableLanguages.Norwegian:
                        return "Juster demping når maskinen står i ro."; ;
                    case AvailableLanguages.Suomi:
                        return "Säädä vaimennusta, kun kone seisoo paikallaan";
                    case AvailableLanguages.Swedish:
                        return "Justerar dämpningen för sensorerna när maskinen står still"; ;
                    case AvailableLanguages.Deutsch:
                        return "Dämpfung einstellen, während Maschine stillsteht";
                    case AvailableLanguages.Danish:
                        return "Juster dæmpningen når maskinen står helt stille.";
                    case AvailableLanguages.Dutch:
                        return "Pas demping aan bij machine in stilstand";
                    case AvailableLanguages.French:
                        return "Ajuster l'amortissement lorsque la machine reste immobile";
                    case AvailableLanguages.Italian:
                        return "Calibrare l'attenuazione a macchina ferma";
                    case AvailableLanguages.Russian:
                        return "Настроить демпфирование, когда машина продолжает стоять ";
                    case AvailableLanguages.Turkish:
                        return "makina hazırken dampingi ayarlayın.";
                    case AvailableLanguages.Polish:
                        return "Regulacja t³umienia gdy maszyna stoii";
                    case AvailableLanguages.Korean:
                        return "중기 정지 시 완충 조정";

                    default:
                        return "Adjust damping when machine is standing still";
                }
            }
        }
        /// <summary>
        /// Short list label for the sensitivity setting, the brief counterpart of
        /// Sensor_CalibrateMaxVariation. It has the same fourteen language cases, so a language
        /// that sees a translated description also sees a translated label.
        /// </summary>
        internal string Sensor_CalibrateMaxVariationForList
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Seřizení citlivosti";
                    case AvailableLanguages.Espanol:
                        return "Ajustar sensibilidad";
                    case AvailableLanguages.Norwegian:
                        return "Juster sensitivitet";
                    case AvailableLanguages.Suomi:
                        return "Säädä herkkyyttä";
                    case AvailableLanguages.Swedish:
                        return "Justera känslighet";
                    case AvailableLanguages.Deutsch:
                        return "Sensitivität einstellen";
                    case AvailableLanguages.Danish:
                        return "Juster sensitiviteten";
                    case AvailableLanguages.Dutch:
                        return "Pas gevoeligheid aan";
                    case AvailableLanguages.French:
                        return "Ajuster la sensibilité";
                    case AvailableLanguages.Italian:
                        return "calibrazione sensibilità";
                    case AvailableLanguages.Russian:
                        return "Регулировать чувствительность";
                    case AvailableLanguages.Turkish:
                        return "hassasiyeti ayarlayın";
                    case AvailableLanguages.Polish:
                        return "Regulacja czu³oœci";

                    case AvailableLanguages.Korean:
                        return "감도 조정";
                    default:
                        return "Adjust sensitivity";
                }
            }
        }
        /// <summary>
        /// Short list label for the damping setting, the brief counterpart of
        /// Sensor_CalibrateFilterConstantVariation, with the same fourteen language cases.
        /// </summary>
        internal string Sensor_CalibrateFilterConstantVariationForList
        {

            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Seřizeni tlumení";
                    case AvailableLanguages.Espanol:
                        return "Ajustar amortiguación";
                    case AvailableLanguages.Norwegian:
                        return "Juster demping"; ;
                    case AvailableLanguages.Suomi:
                        return "Säädä vaimennusta";
                    case AvailableLanguages.Swedish:
                        return "Justera dämpning"; ;
                    case AvailableLanguages.Deutsch:
                        return "Dämpfung einstellen";
                    case AvailableLanguages.Danish:
                        return "Juster dæmpning";
                    case AvailableLanguages.Dutch:
                        return "Pas demping aan";
                    case AvailableLanguages.French:
                        return "Ajuster l'amortissement";
                    case AvailableLanguages.Italian:
                        return "calibrare attenuazione";
                    case AvailableLanguages.Russian:
                        return "Настройка демпфирования";
                    case AvailableLanguages.Turkish:
                        return "dampingi ayarlayın";
                    case AvailableLanguages.Polish:
                        return "Regulacja t³umienia";
                    case AvailableLanguages.Korean:
                        return "완충 조정";
                    default:
                        return "Adjust damping";
                }
            }
        }
        /// <summary>
        /// List label for compass sensitivity, the compass version of
        /// Sensor_CalibrateMaxVariationForList.
        /// Sensor_CalibrateFilterConstantVariationCompassForList is its damping counterpart. Both
        /// cover fourteen languages.
        /// </summary>
        internal string Sensor_CalibrateMaxVariationCompassForList
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Citlivost kompasu";
                    case AvailableLanguages.Espanol:
                        return "Sensibilidad brújula";
                    case AvailableLanguages.Norwegian:
                        return "Sensitivitet kompass";
                    case AvailableLanguages.Suomi:
                        return "Säädä kompassin herkkyyttä";
                    case AvailableLanguages.Swedish:
                        return "Kompasskänslighet";
                    case AvailableLanguages.Deutsch:
                        return "Sensitivität Kompass";
                    case AvailableLanguages.Danish:
                        return "Sensitivitet kompass";
                    case AvailableLanguages.Dutch:
                        return "Kompas gevoeligheid";
                    case AvailableLanguages.French:
                        // The French text is returned as written, leading space included.
                        return " Sensibilité du compas";
                    case AvailableLanguages.Italian:
                        return "Sensibiltà bussola";
                    case AvailableLanguages.Russian:
                        return "Чувствительность компаса";
                    case AvailableLanguages.Turkish:
                        return "hasasiyet pusulası";
                    case AvailableLanguages.Polish:
                        return "Sensitivity compass";
                    case AvailableLanguages.Korean:
                        return "컴파스 감도";
                    default:
                        return "Sensitivity compass";
                }
            }
        }

        /// <summary>
        /// Label for the number of measurements that are averaged together. It has thirteen cases:
        /// Danish has none and falls back to English. Suomi is listed after Korean, which has no
        /// effect on the lookup.
        /// </summary>
        internal string Sensor_SetAveraging
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Měřeni průmeru z";
                    case AvailableLanguages.Espanol:
                        return "Lecturas a promediar";
                    case AvailableLanguages.Norwegian:
                        return "Målinger å snitte fra"; ;
                    case AvailableLanguages.Dutch:
                        return "Aantal middelingen";
                    case AvailableLanguages.French:
                        return "Mesure moyenne de";
                    case AvailableLanguages.Italian:
                        return "Misurazione media da";
                    case AvailableLanguages.Russian:
                        return "Измерения для усреднения от";
                    case AvailableLanguages.Swedish:
                        return "Mätningar och medelvärde från";
                    case AvailableLanguages.Turkish:
                        return "dan ortalama olcumler";
                    case AvailableLanguages.Deutsch:
                        return "Messungen zur Berechnung des Mittelwertes";
                    case AvailableLanguages.Polish:
                        return "Pomiary do œredniej z";
                    case AvailableLanguages.Korean:
                        return "평균값으로 측정";

                    case AvailableLanguages.Suomi:
                        return "Mitta arvot keskiarvosta";
                    default:
                        return "Measurements to average from";
                }
            }
        }

        /// <summary>
        /// Short label for the average itself, next to Sensor_SetAveraging. It has the same
        /// thirteen language cases, so Danish again gets English here too.
        /// </summary>
        internal string Sensor_SetAverage
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Průměr";
                    case AvailableLanguages.Espanol:
                        return "Promedio";
                    case AvailableLanguages.Norwegian:
                        return "Gjennomsnitt";
                    case AvailableLanguages.Dutch:
                        return "Gemiddelde";
                    case AvailableLanguages.French:
                        return "Moyenne";
                    case AvailableLanguages.Italian:
                        return "Media";
                    case AvailableLanguages.Russian:
                        return "Усреднение";
                    case AvailableLanguages.Swedish:
                        return "Medelvärde";
                    case AvailableLanguages.Turkish:
                        return "Ortalama";
                    case AvailableLanguages.Deutsch:
                        return "Mittelwert";
                    case AvailableLanguages.Polish:
                        return "Œrednia";
                    case AvailableLanguages.Korean:
                        return "평균";

                    case AvailableLanguages.Suomi:
                        return "Keskiarvo";
                    default:
                        return "Average";
                }
            }
        }
        /// <summary>
        /// List label for compass damping, the compass counterpart of
        /// Sensor_CalibrateFilterConstantVariationForList. It has fourteen language cases, Danish
        /// included.
        /// </summary>
        internal string Sensor_CalibrateFilterConstantVariationCompassForList
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Tlumení kompasu";
                    case AvailableLanguages.Espanol:
                        return "Amortiguar brújula";
                    case AvailableLanguages.Norwegian:
                        return "Demping kompass";
                    case AvailableLanguages.Suomi:
                        return "Säädä kompassin vaimennusta";
                    case AvailableLanguages.Swedish:
                        return "Kompassdämpning";
                    case AvailableLanguages.Deutsch:
                        return "Dämpfung Kompass";
                    case AvailableLanguages.Danish:
                        return "Dæmpning kompas";
                    case AvailableLanguages.Dutch:
                        return "Kompas demping";
                    case AvailableLanguages.French:
                        return "Compas amorti";
                    case AvailableLanguages.Italian:
                        return "Attenuazione bussola";
                    case AvailableLanguages.Russian:
                        return "Демпфирование компаса";
                    case AvailableLanguages.Turkish:
                        return "damping pusulası";
                    case AvailableLanguages.Polish:
                        return "T³umienie drgañ kompasu";
                    case AvailableLanguages.Korean:
                        return "컴파스 완충";
                    default:
                        return "Damping compass";
                }
            }
        }
        /// <summary>
        /// Label for a limit value, with fourteen language cases. Czech, Polish and the default
        /// return the same word. The Turkish text differs from them only by a leading space, which
        /// the caller receives unchanged.
        /// </summary>
        internal string Sensor_Limit
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Limit";
                    case AvailableLanguages.Espanol:
                        return "Límite";
                    case AvailableLanguages.Norwegian:
                        return "Grense"; ;
                    case AvailableLanguages.Suomi:
                        return "Raja";
                    case AvailableLanguages.Swedish:
                        return "Ändläge"; ;
                    case AvailableLanguages.Deutsch:
                        return "Grenzwert";
                    case AvailableLanguages.Danish:
                        return "Grænse";
                    case AvailableLanguages.Dutch:
                        return "Limiet";
                    case AvailableLanguages.French:
                        return "Limite";
                    case AvailableLanguages.Italian:
                        return "Límite";
                    case AvailableLanguages.Russian:
                        return "Предел";
                    case AvailableLanguages.Turkish:
                        return " Limit";
                    case AvailableLanguages.Polish:
                        return "Limit";
                    case AvailableLanguages.Korean:
                        return "제한";
                    default:
                        return "Limit";
                }
            }
        }
    }
}
