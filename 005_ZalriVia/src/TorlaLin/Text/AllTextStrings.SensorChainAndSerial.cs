/*
 * Supplies the localized texts for the sensor chain, sensor mounting direction, roll values, the
 * compass test and serial-number messages, as one part of the partial AllTextStrings class. Every
 * property getter switches on SelectedLanguage each time it is read and returns a string literal,
 * so nothing is cached and a change of language shows up on the next read. The default branch
 * returns English text for any language value without its own case, which is how properties with
 * only a few cases still give every language a result. Two properties return the halves of one
 * serial-number message, and one returns a composite format string that needs an argument.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {

        /// <summary>
        /// Text saying that the connection to the sensors is being restored. All fifteen listed
        /// languages have their own case. The English case and the default branch return the same
        /// literal, so removing the English case would not change any output. The default branch
        /// must stay, because it is the only one that answers a language value with no case. The
        /// Espanol and Turkish texts end with a full stop and the others do not, so any punctuation
        /// the caller appends shows up doubled only for those two.
        /// </summary>
        public string Sensor_RestorAfterFailingToAddSensor
        {
            get
            {
                // SelectedLanguage is read again on every get. A caller that keeps the returned
                // string holds the old language after the language changes, and has to read the
                // property again to pick up the new text.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Gjennoppretter forbindelse sensorer";
                    case AvailableLanguages.English:
                        return "Restoring connection to sensors";
                    case AvailableLanguages.Deutsch:
                        return "Stellt Verbindung zu Sensoren wieder her";
                    case AvailableLanguages.Swedish:
                        return "Återupprättar förbindelse med sensorer";
                    case AvailableLanguages.Danish:
                        return "Genopretter forbindelse med sensor";
                    case AvailableLanguages.Dutch:
                        return "Verbinding met de sensoren herstellen";
                    case AvailableLanguages.Suomi:
                        return "Palauttaa yhteyttä antureihin";
                    case AvailableLanguages.Czech:
                        return "Znovunačtení spojení se senzorem";
                    case AvailableLanguages.Espanol:
                        return "Restableciendo conexión con sensores.";
                    case AvailableLanguages.French:
                        return "restauration de la connection des capteurs";
                    case AvailableLanguages.Italian:
                        return "Ripristino connessione con sensore";
                    case AvailableLanguages.Russian:
                        return "Восстановить соединение с датчиками";
                    case AvailableLanguages.Turkish:
                        return "sensore baglantı yeniden yapılıyor.";
                    case AvailableLanguages.Polish:
                        return "Restart po³¹czenia z czujnikami";
                    case AvailableLanguages.Korean:
                        return "연결 센서 저장";
                    // Reached by any language value not listed above, so a newly added language
                    // shows English here until it gets a case of its own.
                    default:
                        return "Restoring connection to sensors";
                }
            }
        }

        /// <summary>
        /// Text saying that the sensor chain is being set up again. It follows the same pattern as
        /// the restore message above: one literal per listed language, and the English wording
        /// repeated in the default branch. If the English text is reworded, change the English case
        /// and the default together, or unlisted languages will show the old wording while English
        /// shows the new.
        /// </summary>
        public string Sensor_Restoring_SensorChain
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Setter opp sensorkjeden igjen";
                    case AvailableLanguages.English:
                        return "Resetting sensor chain";
                    case AvailableLanguages.Deutsch:
                        return "Führt neues Setup der Sensorenkette durch";
                    case AvailableLanguages.Swedish:
                        return "Upprättar kontakten med sensorerna";
                    case AvailableLanguages.Danish:
                        return "Sæt op sensor kæden igen";
                    case AvailableLanguages.Dutch:
                        return "Re-setten sensorketting";
                    case AvailableLanguages.Suomi:
                        return "Resetoi anturiyhteyttä";
                    case AvailableLanguages.Czech:
                        return "Resetace spojeného senzoru";
                    case AvailableLanguages.Espanol:
                        return "Reiniciando cadena de sensores";
                    case AvailableLanguages.French:
                        return "Initialisation des capteurs";
                    case AvailableLanguages.Italian:
                        return "ripristino di tutti i sensori";
                    case AvailableLanguages.Russian:
                        return "Сброс цепи датчиков";
                    case AvailableLanguages.Turkish:
                        return "sensor ölçünün yeniden ayarlanması";
                    case AvailableLanguages.Polish:
                        return "Restart po³¹czenia czujników";
                    case AvailableLanguages.Korean:
                        return "센서 연결 초기화";
                    default:
                        return "Resetting sensor chain";
                }
            }
        }

        /// <summary>
        /// Heading for the compass test result. The Deutsch, Swedish and Danish texts end with a
        /// colon and the other texts do not. A caller that appends its own separator therefore gets
        /// it doubled for those three. For example, appending ": " to the Deutsch text gives
        /// "Ergebnis von kompass-test:: ", while English gives "Result of compass test: ".
        /// </summary>
        public string Sensor_ResultCompassTest
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Resultat av kompass-test";
                    case AvailableLanguages.English:
                        return "Result of compass test";
                    case AvailableLanguages.Deutsch:
                        return "Ergebnis von kompass-test:";
                    case AvailableLanguages.Swedish:
                        return "Resultat av kompass-test:";
                    case AvailableLanguages.Danish:
                        return "Resultat af kompass-test:";
                    case AvailableLanguages.Dutch:
                        return "Resultaat kompas test";
                    case AvailableLanguages.Suomi:
                        return "Kompassitestin tulos";
                    case AvailableLanguages.Czech:
                        return "Výsledek testu kompasu";
                    case AvailableLanguages.Espanol:
                        return "Resultados comprobación de brújula";
                    case AvailableLanguages.French:
                        return "Resultat du test du compas";
                    case AvailableLanguages.Italian:
                        return "Risultato test bussola";
                    case AvailableLanguages.Russian:
                        return "Результат теста компаса";
                    case AvailableLanguages.Turkish:
                        return "pusula testinin sonucları";
                    case AvailableLanguages.Polish:
                        return "Wyniki testu kompasa";
                    case AvailableLanguages.Korean:
                        return "컴파스 테스트 결과";
                    default:
                        return "Result of compass test";
                }
            }
        }

        /// <summary>
        /// One-word label for the reverse option, with a case for each of the fifteen listed
        /// languages. The Norwegian and Danish cases return the same literal, "Omvendt". A shared
        /// word here is a plain match, not a fallback, so changing one of them does not change the
        /// other.
        /// </summary>
        public string Sensor_Reverse
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Omvendt";
                    case AvailableLanguages.English:
                        return "Reverse";
                    case AvailableLanguages.Deutsch:
                        return "Umgekehrt";
                    case AvailableLanguages.Swedish:
                        return "Omvänd";
                    case AvailableLanguages.Danish:
                        return "Omvendt";
                    case AvailableLanguages.Dutch:
                        return "Omgekeerd";
                    case AvailableLanguages.Suomi:
                        return "Takaisinpäin";
                    case AvailableLanguages.Czech:
                        return "Obraceny";
                    case AvailableLanguages.Espanol:
                        return "Inversa";
                    case AvailableLanguages.French:
                        return "Inversé";
                    case AvailableLanguages.Italian:
                        return "Inverso";
                    case AvailableLanguages.Russian:
                        return "Реверс";
                    case AvailableLanguages.Turkish:
                        return "ters";
                    case AvailableLanguages.Polish:
                        return "Odwrotnie";
                    case AvailableLanguages.Korean:
                        return "반대";
                    default:
                        return "Reverse";
                }
            }
        }

        /// <summary>
        /// Instruction text that gives the user a fixed order of steps: press OK, turn the sensor
        /// slowly at least 360 degrees over the bracket, then press stop. Only seven languages have
        /// cases: Norwegian, English, Deutsch, Swedish, Dutch, Suomi and Polish. Danish, Czech,
        /// Espanol, French, Italian, Russian, Turkish and Korean fall through to the English
        /// default. The Swedish text asks the user to hold the sensor over the bracket before
        /// pressing OK, and the Dutch text spells out the path of the rotation.
        /// </summary>
        public string Sensor_Roate360DeegresTopOfBracket
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Trykk OK, roter sensoren sakte minst 360 grader over braketten som vist på bildene. Trykk stopp.";
                    case AvailableLanguages.English:
                        return
                            "Push OK, then turn sensor slowly at least 360 degrees over the bracket as shown in pictures. Push stop.";
                    case AvailableLanguages.Deutsch:
                        return
                            "Drücken Sie OK und drehen Sie dann den Sensor langsam mindestens 360 Grad über der Halterung, wie im Bild gezeigt. Drücken Sie dann STOP.";
                    case AvailableLanguages.Swedish:
                        return
                            "Håll sensorn över fästet, tryck OK. Rotera sensorn 360° långsamt som bilden visar, tryck Stopp när det är klart.";
                    case AvailableLanguages.Dutch:
                        return "Druk eerst OK. Draai dan de laadcontacten 360grd rond boven de beugel. Contacten buiten > boven > binnen > buiten. Druk daarna 'Stop'.";
                    case AvailableLanguages.Suomi:
                        return
                            "Paina OK, tämän jälkeen käännä sensoria hitaasti 360 astetta kuvan esittämällä tavalla ja paina stop.";
                    case AvailableLanguages.Polish:
                        return
                            "Naciœnij OK, a nastêpnie obróæ czujnik powoli co najmniej 360 stopni w uchwycie, jak pokazano na zdjêciach. Naciœnij stop.";
                    // Repeats the English literal word for word, so any rewording of the English
                    // instruction has to be made in both places.
                    default:
                        return
                            "Push OK, then turn sensor slowly at least 360 degrees over the bracket as shown in pictures. Push stop.";
                }
            }
        }

        /// <summary>
        /// Label for the roll angle value, with a case for all fifteen listed languages. The Dutch
        /// text adds a bracketed qualifier after the term, so it is longer than the other labels,
        /// which matters wherever the label's width is limited.
        /// </summary>
        public string Sensor_RollAngle
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Rullvinkel";
                    case AvailableLanguages.English:
                        return "Roll angle";
                    case AvailableLanguages.Deutsch:
                        return "Rollenwinkel";
                    case AvailableLanguages.Swedish:
                        return "Rollvinkel";
                    case AvailableLanguages.Danish:
                        return "Rull vinkel";
                    case AvailableLanguages.Dutch:
                        return "Roll-hoek (zijwaarts)";
                    case AvailableLanguages.Suomi:
                        return "Pyörimiskulma";
                    case AvailableLanguages.Czech:
                        return "Uhel příčného náklonu";
                    case AvailableLanguages.Espanol:
                        return "Ángulo alabeo";
                    case AvailableLanguages.French:
                        return "Angle de Roulis";
                    case AvailableLanguages.Italian:
                        return "Ángolo roll";
                    case AvailableLanguages.Russian:
                        return "Угол крена";
                    case AvailableLanguages.Turkish:
                        return "acıyı roll";
                    case AvailableLanguages.Polish:
                        return "K¹t obrotu";
                    case AvailableLanguages.Korean:
                        return "롤 각도";
                    default:
                        return "Roll angle";
                }
            }
        }

        /// <summary>
        /// Only Norwegian and Dutch have their own text. English and every other language get "Roll
        /// axis" from the default branch. To give another language its own label, add a case before
        /// the default; until then that language shows the English text.
        /// </summary>
        public string Sensor_RollAxis
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Rull akse";
                    case AvailableLanguages.Dutch:
                        return "Roll as";
                    default:
                        return "Roll axis";
                }
            }
        }

        /// <summary>
        /// Nine cases: Dutch, Suomi, Czech, Espanol, French, Italian, Korean, Russian and Turkish.
        /// Norwegian, English, Deutsch, Swedish, Danish and Polish have no case here, so they get
        /// the English default "Roll offset". This differs from the roll angle and roll axis
        /// labels, where Norwegian has its own text.
        /// </summary>
        public string Sensor_RollOffset
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Roll-offset (zijwaarts)";
                    case AvailableLanguages.Suomi:
                        return "Pyörintätarkkuus";
                    case AvailableLanguages.Czech:
                        return "Domerek přičného";
                    case AvailableLanguages.Espanol:
                        return "Desplaz. alabeo";
                    case AvailableLanguages.French:
                        return "Décalage du roulis";
                    case AvailableLanguages.Italian:
                        return "Offset roll";
                    case AvailableLanguages.Korean:
                        return "롤 옵셋";
                    case AvailableLanguages.Russian:
                        return "Крен смещение";
                    case AvailableLanguages.Turkish:
                        return "roll ofseti";
                    default:
                        return "Roll offset";
                }
            }
        }

        /// <summary>
        /// Returns a composite format string whose {0} placeholder takes a value that is inserted
        /// before the word for sensor. It must go through string.Format or a similar call with at
        /// least one argument. For example, string.Format(text, "A") gives "Change A sensor to:" in
        /// English and "Endre A-sensor til:" in Norwegian. Used without formatting, the braces show
        /// up as literal text. string.Format with no arguments throws a FormatException. Only
        /// Norwegian has its own case; every other language gets the English form.
        /// </summary>
        public string Sensor_SelectNewSensorPosition
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Endre {0}-sensor til:";
                    default:
                        return "Change {0} sensor to:";
                }
            }
        }

        /// <summary>
        /// Prompt asking the user to choose the direction in which the sensor is mounted, with a
        /// case for all fifteen listed languages. The Espanol text ends with a full stop and the
        /// others do not. The prompt takes no placeholder, so it reads the same whichever sensor is
        /// being set up.
        /// </summary>
        public string Sensor_SelectSensorDirectionText
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Velg hvilken retning sensoren er montert";
                    case AvailableLanguages.English:
                        return "Select in which direction the sensor is mounted";
                    case AvailableLanguages.Deutsch:
                        return "Wählen, in welcher Richtung der Sensor montiert ist";
                    case AvailableLanguages.Swedish:
                        return "Välj hur sensorerna är monterade";
                    case AvailableLanguages.Danish:
                        return "Vælg hvilket retning sensor er monteret";
                    case AvailableLanguages.Dutch:
                        return "Geef aan in welke richting de sensor is gemonteerd";
                    case AvailableLanguages.Suomi:
                        return "Valitse mihin suuntaan anturi on asennettu";
                    case AvailableLanguages.Czech:
                        return "Výber jakým směrem je senzor upevněn";
                    case AvailableLanguages.Espanol:
                        return "Seleccionar la dirección en que está montado el sensor.";
                    case AvailableLanguages.French:
                        return "Séclectionnez la direction dans laquelle le capteur est monté";
                    case AvailableLanguages.Italian:
                        return "Selezioanre l'orientamento del sensore";
                    case AvailableLanguages.Russian:
                        return "Выбрать, в каком направлении датчик закреплен";
                    case AvailableLanguages.Turkish:
                        return "Sensörün hangi yönde monte edildigini secin";
                    case AvailableLanguages.Polish:
                        return "Wybierz kierunek orientacji zamontowanego czujnika";
                    case AvailableLanguages.Korean:
                        return "장착된 센서의 방향 선택";
                    default:
                        return "Select in which direction the sensor is mounted";
                }
            }
        }

        /// <summary>
        /// Six cases: Czech, Espanol, French, Italian, Russian and Suomi. The Espanol case returns
        /// the same literal as the default, so removing it would not change the result. Norwegian,
        /// English, Deutsch, Swedish, Danish, Dutch, Turkish, Polish and Korean all get "Sensor"
        /// from the default branch.
        /// </summary>
        public string Sensor_Sensor
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Senzor";
                    case AvailableLanguages.Espanol:
                        return "Sensor";
                    case AvailableLanguages.French:
                        return "Capteur";
                    case AvailableLanguages.Italian:
                        return "Sensore";
                    case AvailableLanguages.Russian:
                        return "Датчик";
                    case AvailableLanguages.Suomi:
                        return "Anturi";
                    default:
                        return "Sensor";
                }
            }
        }

        /// <summary>
        /// Text saying that the sensor chain is not running. The Danish, Czech, Espanol, French,
        /// Italian, Russian and Turkish cases return the same English literal as the English case
        /// and the default branch. As a result, only Norwegian, Deutsch, Swedish, Dutch, Suomi,
        /// Polish and Korean show a different string. Changing the English wording means editing
        /// all of those identical literals to keep them the same.
        /// </summary>
        public string Sensor_SensorChainNotFuntioning
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sensorkjeden kjører ikke";
                    case AvailableLanguages.English:
                        return "Sensor chain not running";
                    case AvailableLanguages.Deutsch:
                        return "Sensorenkette funktioniert nicht";
                    case AvailableLanguages.Swedish:
                        return "Sensorkedjan bruten";
                    case AvailableLanguages.Danish:
                        return "Sensor chain not running";
                    case AvailableLanguages.Dutch:
                        return "Sensorketting niet actief";
                    case AvailableLanguages.Suomi:
                        return "Anturien datalinkki ei toimi";
                    case AvailableLanguages.Czech:
                        return "Sensor chain not running";
                    case AvailableLanguages.Espanol:
                        return "Sensor chain not running";
                    case AvailableLanguages.French:
                        return "Sensor chain not running";
                    case AvailableLanguages.Italian:
                        return "Sensor chain not running";
                    case AvailableLanguages.Russian:
                        return "Sensor chain not running";
                    case AvailableLanguages.Turkish:
                        return "Sensor chain not running";
                    case AvailableLanguages.Polish:
                        return "Czujnik";
                    case AvailableLanguages.Korean:
                        return "센서";
                    default:
                        return "Sensor chain not running";
                }
            }
        }

        /// <summary>
        /// Text saying that the sensors are being checked. Eight cases are listed, and the Danish
        /// case returns the same literal as the default. Czech, Espanol, French, Italian, Russian,
        /// Turkish and Korean have no case, so they also show "Checking sensors".
        /// </summary>
        public string Sensor_SensorCheckingSensors
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sjekker sensorer";
                    case AvailableLanguages.English:
                        return "Checking sensors";
                    case AvailableLanguages.Deutsch:
                        return "Sensoren werden überprüft";
                    case AvailableLanguages.Swedish:
                        return "Kontrollerar sensorer";
                    case AvailableLanguages.Danish:
                        return "Checking sensors";
                    case AvailableLanguages.Dutch:
                        return "Controle van de sensoren";
                    case AvailableLanguages.Polish:
                        return "SprawdŸ czujniki";
                    case AvailableLanguages.Suomi:
                        return "Anturien tarkitus käynnissä";
                    default:
                        return "Checking sensors";
                }
            }
        }

        /// <summary>
        /// Plural label for sensors, with a case for all fifteen listed languages. Norwegian,
        /// Swedish and Danish share "Sensorer", and Deutsch and Dutch share "Sensoren". Each of
        /// these is its own literal in its own case, so editing one leaves the others unchanged.
        /// </summary>
        public string Sensor_Sensors
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sensorer";
                    case AvailableLanguages.English:
                        return "Sensors";
                    case AvailableLanguages.Deutsch:
                        return "Sensoren";
                    case AvailableLanguages.Swedish:
                        return "Sensorer";
                    case AvailableLanguages.Danish:
                        return "Sensorer";
                    case AvailableLanguages.Dutch:
                        return "Sensoren";
                    case AvailableLanguages.Suomi:
                        return "Anturit";
                    case AvailableLanguages.Czech:
                        return "Senzory";
                    case AvailableLanguages.Espanol:
                        return "Sensores";
                    case AvailableLanguages.French:
                        return "Capteurs";
                    case AvailableLanguages.Italian:
                        return "Sensori";
                    case AvailableLanguages.Russian:
                        return "Датчики";
                    case AvailableLanguages.Turkish:
                        return "Sensörler";
                    case AvailableLanguages.Polish:
                        return "Czujniki";
                    case AvailableLanguages.Korean:
                        return "센서";
                    default:
                        return "Sensors";
                }
            }
        }

        /// <summary>
        /// Message that joins two facts: contact has been made, and the sensor has been added.
        /// Every case except Italian separates the two parts with " - ". The English case and the
        /// default return the same literal, with the same spelling, so they should be changed
        /// together.
        /// </summary>
        public string Sensor_SensorSuccesfullyAdded
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kontakt oppnådd - sensor installert";
                    case AvailableLanguages.English:
                        return "Contact made - sensor succesfully added";
                    case AvailableLanguages.Deutsch:
                        return "Kontakt hergestellt - Sensor installiert";
                    case AvailableLanguages.Swedish:
                        return "Förbindelsen klar - sensorn installerad";
                    case AvailableLanguages.Danish:
                        return "Kontakt opnået - sensor installeret";
                    case AvailableLanguages.Dutch:
                        return "Verbinding gemaakt - sensor succesvol toegevoegd";
                    case AvailableLanguages.Suomi:
                        return "Yhteys muodostettu - anturi onnistuneesti asennettu";
                    case AvailableLanguages.Czech:
                        return "Konaktní mod - senzor byl přidán";
                    case AvailableLanguages.Espanol:
                        return "Contacto establecido - sensor añadido correctamente.";
                    case AvailableLanguages.French:
                        return "Contact fait - Nouveau capteur ajouté";
                    case AvailableLanguages.Italian:
                        return "Conness. stabilita, sensore aggiunto correttamente";
                    case AvailableLanguages.Russian:
                        return "Контакт выполнен - датчик успешно добавлен";
                    case AvailableLanguages.Turkish:
                        return "Baglanti yapildi - sensör eklendi";
                    case AvailableLanguages.Polish:
                        return "Wyszukuje po³czenie - czujnik dodany";
                    case AvailableLanguages.Korean:
                        return "연결 완료 - 센서 추가 성공";
                    default:
                        return "Contact made - sensor succesfully added";
                }
            }
        }

        /// <summary>
        /// Message saying that one or more sensors cannot be reached. It has no placeholder, so it
        /// cannot name the sensor involved. A caller that wants to show which sensor failed has to
        /// add that detail itself. All fifteen listed languages have a case, and the default
        /// repeats the English text.
        /// </summary>
        public string Sensor_SensorWithoutConnection
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ingen kontakt en eller flere sensorer";
                    case AvailableLanguages.English:
                        return "No contact one or more sensors";
                    case AvailableLanguages.Deutsch:
                        return "Kein Kontakt zu einem oder mehreren Sensoren";
                    case AvailableLanguages.Swedish:
                        return "Ingen förbindelse med en eller flera sensorer";
                    case AvailableLanguages.Danish:
                        return "Ingen kontakt med en eller flere sensore";
                    case AvailableLanguages.Dutch:
                        return "Geen contact met één of meerdere sensoren";
                    case AvailableLanguages.Suomi:
                        return "Ei yhteyttä yhteen tai useampaan anturiin";
                    case AvailableLanguages.Czech:
                        return "Nepovedlo se spojit s jednim nebo vice senzory";
                    case AvailableLanguages.Espanol:
                        return "No hay contacto con uno o más sensores.";
                    case AvailableLanguages.French:
                        return "Pas de liaisons avec un ou plusieurs capteurs";
                    case AvailableLanguages.Italian:
                        return "Non installato uno o più sensori";
                    case AvailableLanguages.Russian:
                        return "Нет связи с одним или более датчиками";
                    case AvailableLanguages.Turkish:
                        return "Bir veya fazla sensör ile baglanti yok";
                    case AvailableLanguages.Polish:
                        return "Nie pod³¹czony czujnik";
                    case AvailableLanguages.Korean:
                        return "센서 연결 실패";
                    default:
                        return "No contact one or more sensors";
                }
            }
        }

        /// <summary>
        /// First half of the message that a serial number is already in use; the second half comes
        /// from Sensor_SerialAlreadyInUseSecondPart. The text has no trailing space, so whoever
        /// joins the halves must add the separator. For example, the English first part + " " + the
        /// English second part gives "Serial number already in use on another sensor". In some
        /// languages, such as Swedish and Danish, the first half already holds the verb and reads
        /// as a full clause on its own.
        /// </summary>
        public string Sensor_SerialAlreadyInUseFirstPart
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Serienummer allerede i";
                    case AvailableLanguages.English:
                        return "Serial number already";
                    case AvailableLanguages.Deutsch:
                        return "Seriennummer schon in";
                    case AvailableLanguages.Swedish:
                        return "Serienumret används redan";
                    case AvailableLanguages.Danish:
                        return "Serienummer er allerede brugt";
                    case AvailableLanguages.Dutch:
                        return "Serienummer is al";
                    case AvailableLanguages.Suomi:
                        return "Sarjanumero jo";
                    case AvailableLanguages.Czech:
                        return "Seriové čislo již existuje";
                    case AvailableLanguages.Espanol:
                        return "Número de serie ya";
                    case AvailableLanguages.French:
                        return "Numéro de série déjà";
                    case AvailableLanguages.Italian:
                        return "Número di serie già";
                    case AvailableLanguages.Russian:
                        return "Серийный номер уже";
                    case AvailableLanguages.Turkish:
                        return "seri numarası";
                    case AvailableLanguages.Polish:
                        return "Serial number poprawny";
                    case AvailableLanguages.Korean:
                        return "시리얼 번호가 이미";
                    default:
                        return "Serial number already";
                }
            }
        }

        /// <summary>
        /// Second half of the serial-number-in-use message. It has no leading space and no
        /// placeholder, so the serial number itself is not part of either half. Both halves should
        /// be read while SelectedLanguage stays the same; a language change between the two reads
        /// would join halves from two different languages. For example, the Norwegian halves joined
        /// with a space give "Serienummer allerede i bruk på annen sensor".
        /// </summary>
        public string Sensor_SerialAlreadyInUseSecondPart
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "bruk på annen sensor";
                    case AvailableLanguages.English:
                        return "in use on another sensor";
                    case AvailableLanguages.Deutsch:
                        return "Verwendung anderer Sensor";
                    case AvailableLanguages.Swedish:
                        return "för annan sensor";
                    case AvailableLanguages.Danish:
                        return "brugt til anden sensor";
                    case AvailableLanguages.Dutch:
                        return "in gebruik bij een andere sensor";
                    case AvailableLanguages.Suomi:
                        return "käytössä toisessa anturissa";
                    case AvailableLanguages.Czech:
                        return "použijte jiný senzor";
                    case AvailableLanguages.Espanol:
                        return "usado en otro sensor";
                    case AvailableLanguages.French:
                        return "utilisé par un autre capteur";
                    case AvailableLanguages.Italian:
                        return "è in uso un altro sensore";
                    case AvailableLanguages.Russian:
                        return "используется на другом датчике";
                    case AvailableLanguages.Turkish:
                        return "baska bir sensorde kullanımda";
                    case AvailableLanguages.Polish:
                        return "numer u¿ywany przez inny czujnik";
                    case AvailableLanguages.Korean:
                        return "다른 센서에 사용 중입니다";
                    default:
                        return "in use on another sensor";
                }
            }
        }

        /// <summary>
        /// Label for a serial number, with a case for all fifteen listed languages. The Dutch text
        /// adds "(SN)" after the word. The Polish case returns the same literal as the English case
        /// and the default, so Polish and English show the same text for this label.
        /// </summary>
        public string Sensor_SerialNumber
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Serienummer";
                    case AvailableLanguages.English:
                        return "Serial number";
                    case AvailableLanguages.Deutsch:
                        return "Seriennummer";
                    case AvailableLanguages.Swedish:
                        return "Serienummer";
                    case AvailableLanguages.Danish:
                        return "Serienummer";
                    case AvailableLanguages.Dutch:
                        return "Serienummer (SN)";
                    case AvailableLanguages.Suomi:
                        return "Sarjanumero";
                    case AvailableLanguages.Czech:
                        return "Seriové číslo";
                    case AvailableLanguages.Espanol:
                        return "Número de serie";
                    case AvailableLanguages.French:
                        return "Numéro de série";
                    case AvailableLanguages.Italian:
                        return "Número di serie";
                    case AvailableLanguages.Russian:
                        return "Серийный номер";
                    case AvailableLanguages.Turkish:
                        return "Seri no";
                    case AvailableLanguages.Polish:
                        return "Serial number";
                    case AvailableLanguages.Korean:
                        return "시리얼 번호";
                    default:
                        return "Serial number";
                }
            }
        }
    }
}
