/*
 * Supplies the user-facing sensor texts (empty sensor list, contact and coordinator faults,
 * new-sensor problems, calibration and compass prompts, and range labels) as read-only string
 * properties on the partial AllTextStrings class. Each getter switches on SelectedLanguage, which
 * this code reads but does not declare, and returns the literal for the matching
 * ZalriVia.AvailableLanguages member, with an English default for any value that has no case.
 * Nothing is stored or cached, so each read runs a fresh lookup, a change of SelectedLanguage
 * shows on the next access, and no call order is needed. Languages covered differ from property to
 * property, so a language missing from one switch silently gets English there.
 */
namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {


        /// <summary>
        /// Has a case for each language that appears anywhere in this file, so only a
        /// SelectedLanguage value outside that set reaches default and gets the English
        /// instruction.
        /// </summary>
        public string Sensor_NoSensorsText
        {
            get
            {
            // Every case section ends in return, which meets C#'s rule that control may not fall
            // from one section into the next. No break statements are needed, and the order of the
            // cases has no effect on which string comes back.
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Deutsch:
                    // Each translation puts the name of the button in single quotes inside the
                    // sentence, so changing that quoted word changes the label the instruction
                    // tells the user to press.
                    return "'Neu' drücken, um neuen Sensor zu installieren";
                case ZalriVia.AvailableLanguages.Dutch:
                    return "Druk op 'Nieuw' om een sensor toe te voegen";
                case ZalriVia.AvailableLanguages.Espanol:
                    return "Pulse 'Nuevo' para añadir un sensor";
                case ZalriVia.AvailableLanguages.French:
                    return "Pressez 'Nouveau' pour ajouter un capteur";
                case ZalriVia.AvailableLanguages.Italian:
                    return "Premi 'Nuovo' per aggiungere un sensore";
                case ZalriVia.AvailableLanguages.Korean:
                    return "센서 추가는 '신규'를 누르세요";
                case ZalriVia.AvailableLanguages.Norwegian:
                    return "Trykk 'Ny' for å installere en ny sensor";
                case ZalriVia.AvailableLanguages.Polish:
                    return "Wciœnij 'Nowy' aby dodaæ czujnik";
                case ZalriVia.AvailableLanguages.Russian:
                    return "Нажмите 'Новый', чтобы добавить датчик";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "Paina 'Uusi' lisätäksesi uuden anturin";
                case ZalriVia.AvailableLanguages.Swedish:
                    return "Tryck 'Ny' för att installera ny sensor";
                case ZalriVia.AvailableLanguages.Turkish:
                    return "Sensör eklemek icin 'Yeni' tusuna basin";
                case ZalriVia.AvailableLanguages.Czech:
                    return "Stlac 'Novy' pro přidání senzoru";
                case ZalriVia.AvailableLanguages.Danish:
                    return "Tryk 'NY' for at installere en ny sensor";
                // Every path through this switch returns a non-empty literal, so the getter never
                // yields null or an empty string, whatever SelectedLanguage holds.
                default:
                    return "Press 'New' to add a sensor";
            }
            }
        }

        /// <summary>
        /// Covers the same full set of language cases as the property above. For a value with no
        /// case, control reaches default and returns "No contact".
        /// </summary>
        public string Sensor_NoContactSensor
        {
            get
            {
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Deutsch:
                    return "Keine Verbindung";
                case ZalriVia.AvailableLanguages.Dutch:
                    return "Geen contact";
                case ZalriVia.AvailableLanguages.Espanol:
                    return "Sin conexión";
                case ZalriVia.AvailableLanguages.French:
                    return "Pas de contact";
                case ZalriVia.AvailableLanguages.Italian:
                    return "Nessuna connessione";
                case ZalriVia.AvailableLanguages.Korean:
                    return "연결 안됨";
                case ZalriVia.AvailableLanguages.Norwegian:
                    return "Ingen forbindelse";
                case ZalriVia.AvailableLanguages.Polish:
                    return "Brak po³¹czenie";
                case ZalriVia.AvailableLanguages.Russian:
                    return "Нет контакта";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "Ei yhteyttä";
                case ZalriVia.AvailableLanguages.Swedish:
                    return "Ingen förbindelse";
                case ZalriVia.AvailableLanguages.Turkish:
                    return "Baglanti yok";
                case ZalriVia.AvailableLanguages.Czech:
                    return "Neni spojení";
                // Danish returns the same literal as Norwegian, but the two stay separate case
                // sections, so editing one translation leaves the other unchanged.
                case ZalriVia.AvailableLanguages.Danish:
                    return "Ingen forbindelse";
                default:
                    return "No contact";
            }
            }
        }

        /// <summary>
        /// Eight languages have their own text here, and the rest share the English word. For
        /// example, with SelectedLanguage set to Deutsch, Swedish, French or Turkish, no case
        /// matches, control reaches default and the getter returns "Normal".
        /// </summary>
        public string Sensor_Normal
        {
            get
            {
            // The Russian case returns a shortened word rather than a full adjective, so the text
            // length differs between languages even for a single-word label.
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Dutch:
                    return "Normaal";
                case ZalriVia.AvailableLanguages.Italian:
                    return "Normale";
                case ZalriVia.AvailableLanguages.Korean:
                    return "일반";
                case ZalriVia.AvailableLanguages.Polish:
                    return "Normalnie";
                case ZalriVia.AvailableLanguages.Russian:
                    return "Норм";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "Normaali";
                case ZalriVia.AvailableLanguages.Czech:
                    return "Normalní";
                case ZalriVia.AvailableLanguages.Danish:
                    return "Normalt";
                default:
                    return "Normal";
            }
            }
        }

        /// <summary>
        /// No Danish case exists in this switch, although Danish has one in most properties nearby.
        /// A Danish selection therefore falls to default and reads "Installed sensors".
        /// </summary>
        public string Sensor_InstalledSensors
        {
            get
            {
                // The Italian and Turkish literals begin in lower case while the others are
                // capitalised. Each string is returned exactly as written, with no case adjustment
                // applied here.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Installierten Sensoren";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Geinstalleerde sensoren";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Sensores instalados";
                    case ZalriVia.AvailableLanguages.French:
                        return "Capteurs disponibles";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "sensori installati";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "장착 센서";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Installerte sensorer";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Monta¿ czujnika";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Установленные датчики";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Asennetut anturit";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Installerade sensorer";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "sensor yuklemesi";
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Senzor instalovan";
                    default:
                        return "Installed sensors";
                }
            }
        }

        /// <summary>
        /// Every language in the file has a case. Returned lengths vary widely: the Dutch literal
        /// adds a parenthetical description and runs to about fourteen words, while the English
        /// default has five.
        /// </summary>
        public string Sensor_NoCoordinatorConnection
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Kein Kontakt mit Koordinator";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Geen contact met het platte kastje achter op het beeldscherm (de coordinator)";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "No hay contacto con el coordinador.";
                    case ZalriVia.AvailableLanguages.French:
                        return "Aucun contact avec le coordinateur";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Ness contatto con il sistema";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "분배기 연결 실패";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Ingen kontakt med koordinator";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Brak kontaktu z czujnikem";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Нет связи с координатором";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Ei yhteyttä kordinaattoriin";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Ingen kontakt med koordinatorn";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "koordinatorlerle baglantı yok.";
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Neni spojeni s panelem";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Ingen kontakt med kordinator";
                    // Reached for any SelectedLanguage value not listed above, giving the English
                    // coordinator message.
                    default:
                        return "No contact with coordinator";
                }
            }
        }

        /// <summary>
        /// The returned phrase stops before its complement: the default yields "The bucket is not",
        /// so a full sentence needs more text appended after this value. Each language ends its
        /// phrase where its own word order allows, and the Korean literal is a single word.
        /// </summary>
        public string Sensor_NoTiltBucketFirstPart
        {
            get
            {
                // Looked up on every read like the other getters, so a fragment fetched before a
                // language change and a second part fetched after it can come from different
                // languages.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Der Löffel ist kein";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "De bak is geen";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "El cazo no es";
                    case ZalriVia.AvailableLanguages.French:
                        return "Le godet n'est pas";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Ness. benna";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "버켓이";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Skuffen er ikke";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "£y¿ka nie jest";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Ковш не";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "kauha ei ole";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Skopan är inte";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "kova degil.";
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Lžice není";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Skovlen er ikke";
                    default:
                        return "The bucket is not";
                }
            }
        }

        /// <summary>
        /// Every language in the file has a case. The string reports that a newly added sensor must
        /// be charged. Most literals end in a full stop and some do not, and each is returned
        /// exactly as written.
        /// </summary>
        public string Sensor_NewSensorNoBattr
        {
            get
            {
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Deutsch:
                    return "Neuer Sensor muss aufgeladen werden.";
                case ZalriVia.AvailableLanguages.Dutch:
                    return "De nieuwe sensor moet opgeladen worden.";
                case ZalriVia.AvailableLanguages.Espanol:
                    return "El nuevo sensor necesita ser cargado.";
                case ZalriVia.AvailableLanguages.French:
                    return "Le nouveau capteur doivent être chargé.";
                case ZalriVia.AvailableLanguages.Italian:
                    return "il nuovo sensore deve essere caricato";
                case ZalriVia.AvailableLanguages.Korean:
                    return "센서의 충전 상태 확인.";
                case ZalriVia.AvailableLanguages.Norwegian:
                    return "Den nye sensoren må lades opp.";
                case ZalriVia.AvailableLanguages.Polish:
                    return "Czujnik wymaga na³adowania.";
                case ZalriVia.AvailableLanguages.Russian:
                    return "новый датчик необходимо зарядить";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "Uusi anturi pitää ladata";
                case ZalriVia.AvailableLanguages.Swedish:
                    return "Den nya sensorn behöver laddas.";
                case ZalriVia.AvailableLanguages.Turkish:
                    return "Yeni sensör sarj edilmeli";
                case ZalriVia.AvailableLanguages.Czech:
                    return "Senzor není nabitý";
                case ZalriVia.AvailableLanguages.Danish:
                    return "Den nye sensor må lades op";
                default:
                    return "The new sensor needs to be charged.";
            }
        }
        }

        /// <summary>
        /// Worded for a sensor that has just been added and is not working. Every language in the
        /// file has a case, so only values outside that set get the English default.
        /// </summary>
        public string Sensor_IsBroken
        {
            get
            {
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Deutsch:
                    return "Neuer Sensor funktioniert nicht";
                case ZalriVia.AvailableLanguages.Dutch:
                    return "De nieuwe sensor werkt niet naar behoren";
                case ZalriVia.AvailableLanguages.Espanol:
                    return "El nuevo sensor no esta funcionando.";
                case ZalriVia.AvailableLanguages.French:
                    return "Le nouveau capteur ne fonctionne pas";
                case ZalriVia.AvailableLanguages.Italian:
                    return "Il nuovo sensore non sta funzionando";
                case ZalriVia.AvailableLanguages.Korean:
                    return "센서가 작동하지 않습니다";
                case ZalriVia.AvailableLanguages.Norwegian:
                    return "Den nye sensoren virker ikke";
                case ZalriVia.AvailableLanguages.Polish:
                    return "Nie wykryto nowego czujnika";
                case ZalriVia.AvailableLanguages.Russian:
                    return "Новый датчик не работает";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "Uusi anturi ei toimi";
                case ZalriVia.AvailableLanguages.Swedish:
                    return "Den nya sensorn fungerar inte";
                case ZalriVia.AvailableLanguages.Turkish:
                    return "Yeni sensör calismiyor";
                case ZalriVia.AvailableLanguages.Czech:
                    return "Nový sensor nepracuje";
                case ZalriVia.AvailableLanguages.Danish:
                    return "Den nye sensor virker ikke";
                default:
                    return "The new sensor is not working";
            }
        }
        }

        /// <summary>
        /// Reports a sensor outside radio range. Every language in the file has a case here, and
        /// the English default is used only for a value without one.
        /// </summary>
        public string Sensor_IsOutOfReach
        {
            get
            {
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Deutsch:
                    return "Sensor liegt außerhalb des Funkbereichs";
                case ZalriVia.AvailableLanguages.Dutch:
                    return "De sensor is buiten bereik, of niet opgeladen";
                case ZalriVia.AvailableLanguages.Espanol:
                    return "El sensor está fuera del alcance de radio.";
                case ZalriVia.AvailableLanguages.French:
                    return "Le capteur est hors de portée radio";
                case ZalriVia.AvailableLanguages.Italian:
                    return "il sensore è fuori portata radio";
                case ZalriVia.AvailableLanguages.Korean:
                    return "센서 무선 범위가 초과했습니다";
                case ZalriVia.AvailableLanguages.Norwegian:
                    return "Sensoren er utenfor radiorekkevidde";
                case ZalriVia.AvailableLanguages.Polish:
                    return "Czujnik jes poza zasiegiem radia";
                case ZalriVia.AvailableLanguages.Russian:
                    return "Датчик вне зоны досягаемости радио";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "Anturi kantomatkan ulkopuolella";
                case ZalriVia.AvailableLanguages.Swedish:
                    return "Sensorn är utanför arbetsområdet";
                case ZalriVia.AvailableLanguages.Turkish:
                    return "Sensör radyo mesafesi disinda";
                case ZalriVia.AvailableLanguages.Czech:
                    return "Senzor je mimo dosah spojeni";
                case ZalriVia.AvailableLanguages.Danish:
                    return "Sensor er udenfor radierækkevidde";
                default:
                    return "The sensor is out of radio reach";
            }
        }
        }

        /// <summary>
        /// The default and several translations (Dutch, Norwegian, Swedish, Danish, Suomi) start
        /// with a verb and have no subject, as in "is not the correct serial number". The text
        /// therefore reads as the end of a sentence, and the serial number or sensor name has to
        /// come before it. The Spanish and German literals are complete on their own.
        /// </summary>
        public string Sensor_IsTheWrongSerialNumber
        {
            get
            {
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Deutsch:
                    return "fehlerhafte Seriennummer";
                case ZalriVia.AvailableLanguages.Dutch:
                    return "is niet het juiste SN-serienummer";
                case ZalriVia.AvailableLanguages.Espanol:
                    return "El número de serie(del sensor) no es correcto.";
                case ZalriVia.AvailableLanguages.French:
                    return "Le numéro de série n'est pas correct";
                case ZalriVia.AvailableLanguages.Italian:
                    return "Numero di serie non corretto";
                case ZalriVia.AvailableLanguages.Korean:
                    return "시리얼 번호 확인";
                case ZalriVia.AvailableLanguages.Norwegian:
                    return "er feil serienummer";
                case ZalriVia.AvailableLanguages.Polish:
                    return "numer czujnika niepoprawny";
                case ZalriVia.AvailableLanguages.Russian:
                    return "неверный серийный номер";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "ei oikea sarjanumero";
                case ZalriVia.AvailableLanguages.Swedish:
                    return "är fel serienummer";
                case ZalriVia.AvailableLanguages.Turkish:
                    return "Seri no dogru olmayabilir";
                case ZalriVia.AvailableLanguages.Czech:
                    return "není spravné seriové číslo";
                case ZalriVia.AvailableLanguages.Danish:
                    return "er forkert serienummer";
                default:
                    return "is not the correct serial number";
            }
            }
        }

        /// <summary>
        /// Only Dutch, Norwegian, Suomi and Swedish have cases. For example, Deutsch or Korean
        /// matches nothing, reaches default and returns "Not calibrated".
        /// </summary>
        public string Sensor_NotCalibrated
        {
            get
            {
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Dutch:
                    return "Niet gekalibreerd";
                case ZalriVia.AvailableLanguages.Norwegian:
                    return "Ikke kalibrert";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "Ei kalibroitu";
                case ZalriVia.AvailableLanguages.Swedish:
                    return "Ej kalibrerad";
                default:
                    return "Not calibrated";
            }
            }
        }

        /// <summary>
        /// Six languages have their own instruction: Deutsch, Dutch, Norwegian, Polish, Suomi and
        /// Swedish. Every other value gets the English sentence from default.
        /// </summary>
        public string Sensor_LayOnTopOfBracket
        {
            get
            {
            // Each instruction points to a picture and ends by asking the user to push OK. The
            // string only carries that wording; the picture and the OK control are not part of
            // this getter.
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Deutsch:
                    return "Platzieren Sie den Pitch-and-Roll Sensor oben auf den Mast, wie im Bild dargestellt. Drücken Sie OK.";
                case ZalriVia.AvailableLanguages.Dutch:
                    return "Zet de kompas-sensor dwars op de beugel, met de 2 laadcontacten naar binnen gericht. Druk dan OK.";
                case ZalriVia.AvailableLanguages.Norwegian:
                    return "Sett P&R sensoren på toppen av masta som vist på bildet. Trykk OK.";
                case ZalriVia.AvailableLanguages.Polish:
                    return "Umieœæ Compas na szczycie masztu jak pokazano na rysunku. Naciœnik OK.";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "Koneen anturi kuvan esittämällä tavalla maston päälle ja paina OK.";
                case ZalriVia.AvailableLanguages.Swedish:
                    return "Placera sensorn på toppen av mastfästet som bilden visar. Tryck OK.";
                // The English default and some translations use the abbreviation P&R unexpanded,
                // while others name the sensor differently. Each literal is returned exactly as
                // written.
                default:
                    return "Put P&R sensor on top of mast as shown in picture. Push OK.";
            }
        }
        }

        /// <summary>
        /// Every language in the file has a case. The returned text is a question, and most
        /// literals end in a question mark.
        /// </summary>
        public string Sensor_HowGoodDoesTheCompassMeasure
        {
            get
            {
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Deutsch:
                    return "Wie genau misst der Kompass?";
                case ZalriVia.AvailableLanguages.Dutch:
                    return "Hoe correct meet het kompas?";
                case ZalriVia.AvailableLanguages.Espanol:
                    return "Fiabilidad lecturas de brújula.";
                case ZalriVia.AvailableLanguages.French:
                    return "Comment est la qualité de la mesure du compas?";
                case ZalriVia.AvailableLanguages.Italian:
                    return "il valore della bussola è corretto?";
                case ZalriVia.AvailableLanguages.Korean:
                    return "컴파스 측정 결과가 만족합니까?";
                case ZalriVia.AvailableLanguages.Norwegian:
                    return "Hvor bra måler kompasset?";
                case ZalriVia.AvailableLanguages.Polish:
                    return "Czy wymiarowanie kompasu jest poprawne?";
                case ZalriVia.AvailableLanguages.Russian:
                    return "Как хорошо измеряет компас?";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "Kuinka hyvin kompassi mittaa?";
                case ZalriVia.AvailableLanguages.Swedish:
                    return "Hur bra mäter kompassen?";
                case ZalriVia.AvailableLanguages.Turkish:
                    return "pusula olcumu ne kadar iyi?";
                case ZalriVia.AvailableLanguages.Czech:
                    return "Jak dobře meří kompas?";
                case ZalriVia.AvailableLanguages.Danish:
                    return "Hvor godt måler kompasset?";
                default:
                    return "How well is the compass measuring?";
            }
        }
        }

        /// <summary>
        /// Only Espanol, Suomi and Swedish have cases; every other language, Norwegian included,
        /// gets "Minimum" from default.
        /// </summary>
        public string Sensor_Minimum
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Mínimo";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Minimi";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Min";
                    default:
                        return "Minimum";
                }
            }
        }

        /// <summary>
        /// Has Norwegian, Suomi, Swedish and Espanol cases. The Norwegian case here has no
        /// counterpart in Sensor_Minimum, so a Norwegian screen showing both labels reads "Minimum"
        /// next to "Maks".
        /// </summary>
        public string Sensor_Maximum
        {
            get
            {
            // The Espanol case is listed last here but first in Sensor_Minimum. For constant enum
            // cases in C#, that order does not change the result.
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Norwegian:
                    return "Maks";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "Maksimi";
                case ZalriVia.AvailableLanguages.Swedish:
                    return "Max";
                case ZalriVia.AvailableLanguages.Espanol:
                    return "Máximo";
                default:
                    return "Maximum";
            }
            }
        }

        /// <summary>
        /// Six languages have their own word (Deutsch, Dutch, Espanol, Polish, Suomi, Swedish), and
        /// the rest fall to "Medium". With Sensor_Minimum and Sensor_Maximum this gives three
        /// labels whose language coverage differs, so a single screen can mix languages.
        /// </summary>
        public string Sensor_Medium
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Mitte";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Middenstand";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Medio";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Œredni";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Keskisuuri";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Medel";
                    default:
                        return "Medium";
                }
            }
        }

        /// <summary>
        /// Eleven languages have a case, and Polish, Turkish and Czech fall through to "Limit". The
        /// Espanol and Italian cases return the same literal, each in its own case section.
        /// </summary>
        public string Sensor_Limit
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Grenzwert";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Limiet";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Límite";
                    case ZalriVia.AvailableLanguages.French:
                        return "Limite";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Límite";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "제한";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Grense";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Предел";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Raja";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Ändläge";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Grænse";
                    default:
                        return "Limit";
                }
            }
        }

        /// <summary>
        /// Only Dutch, Norwegian and Swedish have cases. For example, Suomi, which has a case in
        /// the neighbouring Min, Max and Medium labels, gets "Multi turn" here.
        /// </summary>
        public string Sensor_Multiturn
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Multi draai";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Flere rotasjoner";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Multi rotation";
                    default:
                        return "Multi turn";
                }
            }
        }

        /// <summary>
        /// Every language in the file has a case. Norwegian and Danish return the same literal from
        /// separate case sections.
        /// </summary>
        public string Sensor_Measurements
        {
            get
            {
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Deutsch:
                    return "Messungen";
                case ZalriVia.AvailableLanguages.Dutch:
                    return "Maten/(af)metingen";
                case ZalriVia.AvailableLanguages.Espanol:
                    return "Medidas";
                case ZalriVia.AvailableLanguages.French:
                    return "Mesure";
                case ZalriVia.AvailableLanguages.Italian:
                    return "Misure";
                case ZalriVia.AvailableLanguages.Korean:
                    return "측정";
                case ZalriVia.AvailableLanguages.Norwegian:
                    return "Målinger";
                case ZalriVia.AvailableLanguages.Polish:
                    return "Wymiary";
                case ZalriVia.AvailableLanguages.Russian:
                    return "Измерения";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "Mittaukset";
                case ZalriVia.AvailableLanguages.Swedish:
                    return "Mätninger";
                case ZalriVia.AvailableLanguages.Turkish:
                    return "Ölcüler";
                case ZalriVia.AvailableLanguages.Czech:
                    return "Měření";
                case ZalriVia.AvailableLanguages.Danish:
                    return "Målinger";
                default:
                    return "Measurements";
            }
        }
        }

        /// <summary>
        /// Five languages have cases: Deutsch, Norwegian, Polish, Suomi and Swedish. Any other
        /// value, Dutch included, returns "Log sensor data" from default, as in every other getter
        /// of this class.
        /// </summary>
        public string Sensor_LogSensorData
        {
            get
            {
            switch (SelectedLanguage)
            {
                case ZalriVia.AvailableLanguages.Deutsch:
                    return "Sensordaten aufnehmen";
                case ZalriVia.AvailableLanguages.Norwegian:
                    return "Logg sensordata";
                case ZalriVia.AvailableLanguages.Polish:
                    return "Sczytywanie danych z czujników";
                case ZalriVia.AvailableLanguages.Suomi:
                    return "Anturien data";
                case ZalriVia.AvailableLanguages.Swedish:
                    return "Logga sensordata";
                default:
                    return "Log sensor data";
            }
            }
        }
    }
}
