/*
 * Supplies the texts for checking, adding, deleting and replacing sensors, in fourteen named
 * languages plus an English fallback, as one part of the partial AllTextStrings class. Every
 * member here is a get-only string property. Its getter switches on enumAvailableLanguages at the
 * moment it is read, so a change to that value shows up on the next read, with nothing cached or
 * rebuilt. Each getter lists the same fourteen AvailableLanguages cases and sends any other value
 * to a default branch that returns the English text. None of the texts has a format placeholder,
 * so any value or separator shown next to them comes from the caller.
 */
namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
        /// <summary>
        /// Returns the status text for checking the link to the sensors. The getter has no side
        /// effects and rebuilds nothing. Reading it costs one switch over an enum and yields a
        /// string literal, so it can be read as often as needed without storing the result.
        /// </summary>
        internal string Sensor_StartUpVerification
        {
            get
            {
                // Each case block ends in a return, so no break is needed and no case can fall
                // through into the next. Every property in this file repeats the same fourteen
                // cases. A language added to AvailableLanguages without its own case here and in
                // each sibling property gets the English default instead of a compile error.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Kontrola spojení se senzory";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Comprobando conexión con sensores.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Kontrollerer forbindelsen til sensorene.";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Kontrollerar förbindelsen med sensorerna.";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Kontrolere forbindelsen til sensor";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Verbindung zu Sensoren wird kontrolliert.";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Controleren vd sensorcommunicatie.";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Tarkastaa anturiyhteyttä.";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Test de la liaison des capteurs";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Controllo conn. con il sensore.";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Проверка соединения датчика.";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Sensör baglantisi kontrol ediliyor.";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Sprawdzenie czujników OK.";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "센서 연결 체크.";
                        }
                    // Reached for any enumAvailableLanguages value other than the fourteen listed,
                    // including an integer cast to AvailableLanguages that matches no named
                    // member, so every read returns a non-null string. Example: with Deutsch the
                    // switch returns "Verbindung zu Sensoren wird kontrolliert."; with a value
                    // that has no case it returns "Checking sensor connection.". Final punctuation
                    // differs between entries (the Czech and French texts have no period), so
                    // callers cannot count on a trailing period.
                    default:
                        {
                            return "Checking sensor connection.";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the message that connecting to a newly added sensor failed. Like every text in
        /// this file it is a fixed literal with no format placeholders, so it takes no
        /// string.Format arguments and never contains a serial number or sensor name itself.
        /// </summary>
        internal string Sensor_CouldNotConnectNewSensor
        {
            get
            {
                // Example: with Swedish selected the getter returns "Ingen förbindelse med den nya
                // sensorn" exactly as written. Nothing is trimmed, joined or translated at run
                // time. The English default, "Could not connect to new sensor", also has no final
                // period, unlike the Spanish entry.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Nedaří se spojení s novým senzorem";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "No se ha podido conectar con el nuevo sensor.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Fikk ikke forbindelse med ny sensor";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Ingen förbindelse med den nya sensorn";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Fik ikke forbindelse med ny sensor";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Keine Verbindung zu neuem Sensor";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Kan geen verbinding krijgen met nieuwe sensor";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Ei voitu muodostaa yhteyttä uuteen anturiin";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Impossible de se connecter à de nouveau capteur";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Imposs. riconoscere il nuovo sensore";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Невозможно подключиться к новому датчику";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Yeni sensör'e baglanilamiy";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Nie rozpoznano czujnika";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "신규 센서와 연결 불가능";
                        }
                    // Any language outside the fourteen cases, and English itself if it is not one
                    // of them, gets this English sentence.
                    default:
                        {
                            return "Could not connect to new sensor";
                        }
                }
            }
        }

        /// <summary>
        /// Returns a short heading for a list of possible causes. In the English default and most
        /// entries it ends with a colon, so text a caller places after it already has a separator.
        /// The Danish, Finnish, French and Russian entries have no colon, so a caller that relies
        /// on the colon gets different layouts per language.
        /// </summary>
        internal string Sensor_PossibleReasons
        {
            get
            {
                // Example: Norwegian returns "Mulige årsaker:" with its colon, while Danish
                // returns "Mulige årsager" without one. Both come back from this same switch with
                // no change.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Možné příčiny:";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Posibles causas:";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Mulige årsaker:";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Möjliga orsaker:";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Mulige årsager";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Mögliche Ursachen:";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Mogelijke redenen:";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Mahdolliset syyt";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Raison Possible";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Possibile causa:";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Возможные причины";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Olasi sebepler:";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Mo¿liwe przyczyny:";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "확인 사항:";
                        }
                    default:
                        {
                            return "Possible reasons:";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the wrong-serial-number message. The English default starts in lower case and
        /// has no subject ("is not the correct serial number"), as do the Czech, Norwegian,
        /// Swedish, Danish, Dutch, Finnish and Russian entries. On its own it reads as the end of a
        /// sentence whose subject, such as a serial number, comes from elsewhere. The Spanish,
        /// French, Italian and Turkish entries are complete sentences.
        /// </summary>
        internal string Sensor_IsTheWrongSerialNumber
        {
            get
            {
                // Because the English fragment has no leading space, a caller that puts a value in
                // front of it has to add the separating space itself. For example, a value
                // "ABC1234" followed by " " and this text reads "ABC1234 is not the correct serial
                // number".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "není spravné seriové číslo";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "El número de serie(del sensor) no es correcto.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "er feil serienummer";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "är fel serienummer";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "er forkert serienummer";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "fehlerhafte Seriennummer";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "is niet het juiste SN-serienummer";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "ei oikea sarjanumero";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Le numéro de série n'est pas correct";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Numero di serie non corretto";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "неверный серийный номер";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Seri no dogru olmayabilir";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "numer czujnika niepoprawny";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "시리얼 번호 확인";
                        }
                    default:
                        {
                            return "is not the correct serial number";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the message that the newly added sensor needs charging. The value depends only
        /// on enumAvailableLanguages and reads no battery state, so it is the same text whatever
        /// the sensor's actual charge.
        /// </summary>
        internal string Sensor_NewSensorNoBattr
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Senzor není nabitý";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "El nuevo sensor necesita ser cargado.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Den nye sensoren må lades opp.";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Den nya sensorn behöver laddas.";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Den nye sensor må lades op";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Neuer Sensor muss aufgeladen werden.";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "De nieuwe sensor moet opgeladen worden.";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Uusi anturi pitää ladata";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Le nouveau capteur doivent être chargé.";
                        }
                    case AvailableLanguages.Italian:
                        {
                            // This literal ends in a long run of spaces that is returned
                            // unchanged. Nothing here trims it, so its Length and any width
                            // measured from it include those spaces.
                            return "il nuovo sensore deve essere caricato                       ";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "новый датчик необходимо зарядить";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Yeni sensör sarj edilmeli";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Czujnik wymaga na³adowania.";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "센서의 충전 상태 확인.";
                        }
                    default:
                        {
                            // Default English text. It is one of the few in this file that ends
                            // with a period.
                            return "The new sensor needs to be charged.";
                        }
                }
            }
        }
        /// <summary>
        /// Returns the message that the new sensor is not working. Example: with Korean the switch
        /// returns "센서가 작동하지 않습니다". With any value that has no case it returns "The new sensor is
        /// not working", with no trailing period.
        /// </summary>
        internal string Sensor_IsBroken
        {
            get
            {
                // The getter only maps the language to a fixed string. It does not test the
                // sensor, so the text says nothing about which sensor failed or why.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Nový sensor nepracuje";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "El nuevo sensor no esta funcionando.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Den nye sensoren virker ikke";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Den nya sensorn fungerar inte";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Den nye sensor virker ikke";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Neuer Sensor funktioniert nicht";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "De nieuwe sensor werkt niet";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Uusi anturi ei toimi";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Le nouveau capteur ne fonctionne pas";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Il nuovo sensore non sta funzionando";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Новый датчик не работает";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Yeni sensör calismiyor";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Nie wykryto nowego czujnika";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "센서가 작동하지 않습니다";
                        }
                    default:
                        {
                            return "The new sensor is not working";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the message that the sensor is beyond radio range. Like its neighbours it names
        /// no particular sensor and takes no distance or signal value, so the same text serves
        /// every sensor.
        /// </summary>
        internal string Sensor_IsOutOfReach
        {
            get
            {
                // Example: French returns "Le capteur est hors de portée radio". An enum value
                // with no case returns "The sensor is out of radio reach".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Senzor je mimo dosah spojeni";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "El sensor está fuera del alcance de radio.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Sensoren er utenfor radiorekkevidde";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Sensorn är utanför arbetsområdet";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Sensor er udenfor radierækkevidde";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Sensor liegt außerhalb des Funkbereichs";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "De sensor is buiten ontvangstbereik vh beeldscherm";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Anturi kantomatkan ulkopuolella";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Le capteur est hors de portée radio";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "il sensore è fuori portata radio";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Датчик вне зоны досягаемости радио";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Sensör radyo mesafesi disinda";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Czujnik jes poza zasiegiem radia";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "센서 무선 범위가 초과했습니다";
                        }
                    default:
                        {
                            return "The sensor is out of radio reach";
                        }
                }
            }
        }

        /// <summary>
        /// Returns a bare wait prompt. Sensor_Reconfiguring_SensorChain already includes its own
        /// wait request in most of its entries, so this text is a separate, self-contained prompt
        /// and is not folded into any other string here.
        /// </summary>
        internal string Sensor_PleaseWait
        {
            get
            {
                // Example: Deutsch gives "Bitte warten", Turkish gives "Ltf.bekleyiniz", and any
                // unlisted value gives "Please wait". These are short literals with no trailing
                // separator.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Prosím čekejte";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Por favor espere.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Vennligst vent";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Vänligen vänta";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Vent venligst";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Bitte warten";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Even wachten svp";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Odota";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Patienter";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Attendere prego!";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Подождите";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Ltf.bekleyiniz";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Proszê czekaæ";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "잠시 대기하세요";
                        }
                    default:
                        {
                            return "Please wait";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the status text for searching for a sensor by serial number. The English default
        /// ends with "serial number" and has no placeholder or trailing separator, so a serial
        /// shown with it is appended by the caller along with any space or colon between them.
        /// </summary>
        internal string Sensor_AddingSensor
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Vyhledávání nových senzorů a jejich seriových čísel";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Buscando sensor con número de serie";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Søker etter sensor med serienummer";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Söker efter sensor med serienummer";
                        }
                    case AvailableLanguages.Danish:
                        {
                            // The Danish literal ends in a space, unlike the other entries, and it
                            // is returned with that space. A caller that adds its own space before
                            // a serial gets two spaces in Danish only.
                            return "Søger efter sensor med serienummer ";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Suche nach Sensor mit Seriennummer";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Op zoek naar sensor met serienummer";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Etsii anturia sarjanumerolla";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Recherche en cours des capteurs avec numéro de série";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "ricercare il sensore attraverso il numero seriale";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Поиск датчика с серийным номером";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Seri no lu sensör araniyor";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Wyszukanie czujnika o numerze";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "센서의 시리얼 번호 검색 중";
                        }
                    default:
                        {
                            return "Searching for sensor with serial number";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the status text shown while the sensor chain is set up with a new sensor. Most
        /// entries already contain a please-wait request, so pairing it with Sensor_PleaseWait
        /// repeats that request.
        /// </summary>
        internal string Sensor_Reconfiguring_SensorChain
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Nastavovaní senzoru";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Estableciendo cadena de sensores con el nuevo sensor, por favor espere";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Setter opp sensorkjeden med ny sensor, vennligst vent";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Upprättar förbindelse med ny sensor - vänligen vänta";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Sætter op sensorkæden med ny sensor, vent venligst";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Setup der Sensorenkette mit neuem Sensor, bitte warten";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Bezig met toevoegen nieuwe sensor, even wachten svp";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Muodostaa yhteyttä uuteen anturiin, odota...";
                        }
                    case AvailableLanguages.French:
                        {
                            // The French literal begins with a space, which is returned as part of
                            // the text. Left-aligned output in French therefore starts one column
                            // later than in other languages unless the caller trims it.
                            return " Mise à jour des nouveaux capteurs, patientez";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Sto aggiungendo un nuovo sensore, attendere prego";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Регулировка цепи с новым датчиком, подождите";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Yeni sensör zincire ekleniyor,Ltf bekleyiniz";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Zmiana ustawieñ po wymianie czujnika,proszê czekaæ";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "신규 센서와 연결 세팅 중. 잠시 대기 하세요";
                        }
                    default:
                        {
                            return "Setting up sensor chain with new sensor, please wait";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the confirmation that contact was made and the sensor was added. The value is a
        /// fixed literal per language. It does not check that any sensor was added, so a caller
        /// shows it only after its own success check.
        /// </summary>
        internal string Sensor_SensorSuccesfullyAdded
        {
            get
            {
                // Example: with Dutch the switch returns "Verbinding gemaakt - sensor succesvol
                // toegevoegd". An unlisted value returns the English "Contact made - sensor
                // succesfully added".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Konaktní mod - senzor byl přidán";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Contacto establecido - sensor añadido correctamente.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Kontakt oppnådd - sensor installert";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Förbindelsen klar - sensorn installerad";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Kontakt opnået - sensor installeret";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Kontakt hergestellt - Sensor installiert";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Verbinding gemaakt - sensor succesvol toegevoegd";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Yhteys muodostettu - anturi onnistuneesti asennettu";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Contact fait - Nouveau capteur ajouté";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Conness. stabilita, sensore aggiunto correttamente";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Контакт выполнен - датчик успешно добавлен";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Baglanti yapildi - sensör eklendi";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Wyszukuje po³czenie - czujnik dodany";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "연결 완료 - 센서 추가 성공";
                        }
                    default:
                        {
                            return "Contact made - sensor succesfully added";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the status text for removing a sensor. Example: Swedish gives "Raderar sensor",
        /// and any value without a case gives "Deleting sensor". The German entry uses the plural,
        /// so its wording differs from the singular in the other entries.
        /// </summary>
        internal string Sensor_DeletingSensor
        {
            get
            {
                // Reading this property deletes nothing. It only maps the current language to a
                // string, so reading it any number of times has no effect on sensor state.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Mazání senzoru";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Eliminando sensor";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Sletter sensor";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Raderar sensor";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Sletter sensor";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Löscht Sensoren";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Verwijderen vd sensor";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Poistaa anturia";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Capteur efffacé";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Eliminazione del sensore";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Удаление сенсора";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Sensör siliniyor";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Kasowanie czujnika";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "센서 삭제";
                        }
                    default:
                        {
                            return "Deleting sensor";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the status text for restoring the link to the sensors. The property name places
        /// it after a failed attempt to add a sensor, but the getter itself does not look at any
        /// failure state.
        /// </summary>
        internal string Sensor_RestorAfterFailingToAddSensor
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Znovunačtení spojení se senzorem";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Restableciendo conexión con sensores.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Gjennoppretter forbindelse sensorer";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Återupprättar förbindelse med sensorer";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Genopretter forbindelse med sensor";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Stellt Verbindung zu Sensoren wieder her";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Verbinding met de sensoren herstellen";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Palauttaa yhteyttä antureihin";
                        }
                    case AvailableLanguages.French:
                        {
                            // The French literal starts in lower case and ends in a space, and
                            // both are returned as written.
                            return "restauration de la connection des capteurs ";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Ripristino connessione con sensore";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Восстановить соединение с датчиками";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "sensore baglantı yeniden yapılıyor.";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Restart po³¹czenia z czujnikami";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "연결 센서 저장";
                        }
                    default:
                        {
                            return "Restoring connection to sensors";
                        }
                }
            }
        }

        /// <summary>
        /// Returns a yes/no question for switching from an arm sensor to an arm sensor with laser.
        /// SensorReplaceArmlaserWArm asks about the opposite direction. The two are separate
        /// literals, so editing one wording does not change the other.
        /// </summary>
        internal string SensorReplaceArmWArmLaser
        {
            get
            {
                // Example: Deutsch returns "Umstellung von Stielsensor auf Stiel mit
                // Lasersensor?". An unlisted value returns "Switch from arm sensor to arm laser
                // sensor?". The Turkish entry has no question mark.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Přepnout z prostého senzoru na násadě na senzor s detekci laseru?";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "¿Cambiar de sensor/brazo a sensor+láser/brazo?.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Bytte fra stikkesensor til stikke med laser sensor?";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Byta från sticksensor till sticksensor med lasermottagare?";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Byt fra gravearmsensor til lasersensor på arm?";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Umstellung von Stielsensor auf Stiel mit Lasersensor?";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Wisselen van armsensor naar armsensor+laserontvanger?";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Vaihda kaivuupuomianturi kaivuupuomilaseranturiin?";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Sélectionnez le capteur du bras ou le capteur laser du bras?";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "passare da sensore stick a sensore stick con laser?";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Включить от датчика рукояти к лазерному приемнику?";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "kol sensorundan lazer kol sensorune gec";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Prze³¹czyæ na czujnik laserowy?";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "스틱 센서에서 스틱 레이저 센서로 변경 할 까요?";
                        }
                    default:
                        {
                            return "Switch from arm sensor to arm laser sensor?";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the reverse question to SensorReplaceArmWArmLaser: switching from the arm laser
        /// sensor back to the plain arm sensor. Which of the two is shown depends only on which
        /// property the caller reads, since both share the same language switch.
        /// </summary>
        internal string SensorReplaceArmlaserWArm
        {
            get
            {
                // Example: Norwegian returns "Bytte fra stikke med laser sensor til
                // stikkesensor?". An unlisted value returns "Switch from arm laser sensor to arm
                // sensor?".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Přepnout z laserového senzoru na nasadě na prostý senzor?";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "¿Cambiar de sensor+láser/brazo a sensor/brazo?.";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Bytte fra stikke med laser sensor til stikkesensor?";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Byta från sticksensor med lasermottagare till endast sticksensor?";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Byt fra lasersensor på gravearm til gravearmsensor?";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Umstellung von Stiel mit Lasersensor auf Stielsensor?";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Wisselen van armsensor+laserontvanger naar armsensor?";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Vaihda kaivuupuomilaseranturi kaivuupuomianturiin?";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Sélectionnez le capteur laser du bras ou le capteur du bras?";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "passare da sensore stick con laser a sensore stick?";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Включить от лазерного приемника к датчику рукояти?";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "lazer kol sensorunden kol sensorune gecis";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Prze³¹czyæ na czujnik grawitacyjny?";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "스틱 레이저 센서에서 스틱 센서로 변경 할 까요?";
                        }
                    default:
                        {
                            return "Switch from arm laser sensor to arm sensor?";
                        }
                }
            }
        }

        /// <summary>
        /// Returns a yes/no question for switching from a pitch-and-roll sensor to one that also
        /// has a compass. SensorReplacePitchRollCompassWPitchRoll is the reverse question.
        /// </summary>
        internal string SensorReplacePitchRollWPitchRollCompass
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Přepnout z přičného a podelného senzoru vzadu na přičný, podelný a kompas senzor?";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "¿Cambiar de sensor/actitud a sensor/actitud+brújula?";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Bytte fra pitch og rull sensor til pitch og rull sensor med kompass?";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Byta från pitch/roll sensor till pitch/roll med kompass?";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Byt fra pitch og rull sensor til pitch og rull sensor med kompas?";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Umstellung von Pitch-Roll-Sensor auf Pitch-Roll-Sensor mit Kompass?";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Wisselen van helling+kantelsensor naar helling+kantel+kompassensor?";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Vaihda koneanturi koneanturiin kompassilla?";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Sélectionnez le tangage et roulis du capteur ou du compas?";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "passare da sensore pitch & roll a sensore pitch ,roll & bussola?";
                        }
                    case AvailableLanguages.Russian:
                        {
                            // The Russian literal wraps the sensor names in single quotes. A C#
                            // regular string literal holds those without escaping, but a double
                            // quote added inside it would need \" to keep the literal valid.
                            return "Переключиться от датчика 'тангаж и крен' к датчику 'тангаж, крен и компас'?";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "pitch & roll sensorunden pitch, roll & pusula sensorune gecilsin mi?";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Prze³¹czyæ z pitch & roll sensor to pitch, roll & compass sensor?";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "피치 & 롤 센서에서 피치, 롤 & 컴파스 센서로 변경 할 까요?";
                        }
                    default:
                        {
                            return "Switch from pitch & roll sensor to pitch, roll & compass sensor?";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the reverse of SensorReplacePitchRollWPitchRollCompass: switching from pitch,
        /// roll and compass back to pitch and roll only. The two questions name the same pair of
        /// sensor types in opposite order.
        /// </summary>
        internal string SensorReplacePitchRollCompassWPitchRoll
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Přepnout z příčného, podelného a kompas senzoru vzadu na pouhy přičný a podelný senzor?";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            // The Spanish literal ends in a space after the question mark, and
                            // that space is part of the returned text.
                            return "¿Cambiar de sensor/actitud+brújula a sensor/actitud? ";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Bytte fra pitch og rull med kompass til pitch og rull sensor?";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Byta från pitch/roll med kompass till endast pitch/roll sensor?";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Byt fra pitch og rull med kompas til pitch og rull sensor?";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Umstellung von Pitch-Roll-Sensor mit Kompass auf Pitch-Roll-Sensor?";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Wisselen van helling+kantel+kompassensor naar helling+kantelsensor?";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Vaihda koneanturi kompassilla koneanturiin?";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Sélectionnez le tangage et roulis du compas ou du capteur?";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "passare da sensore pitch , roll & bussola a sensore pitch & roll?";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Переключиться от датчика 'тангаж и крен, компас' к датчику 'тангаж и крен'?";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "pitch, roll &pusula sensorunden pitch, roll sensorune gecis.";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Prze³¹czyæ z pitch, roll & compass sensor to pitch & roll sensor?";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "S피치, 롤 & 컴파스 센서에서 피치 & 롤 센서로 변경 할 까요?";
                        }
                    default:
                        {
                            return "Switch from pitch, roll & compass sensor to pitch & roll sensor?";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the first part of a two-part serial-number length message. It holds only the
        /// subject, such as "Serial number", and Sensor_SerialNumberMustBe16CharSecondPart holds
        /// the predicate. The English halves carry no separating spaces, so a caller that joins
        /// them adds one: "Serial number" + " " + "must be at least 7 characters".
        /// </summary>
        internal string Sensor_SerialNumberMustBe16CharFirstPart
        {
            get
            {
                // Example: with Deutsch this returns "Seriennummer" and the second part returns
                // "muss mindestens 7 Zeichen haben". Joined with a space, they give "Seriennummer
                // muss mindestens 7 Zeichen haben". The Italian and Turkish first parts already
                // end in a space.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Seriové čislo";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Número de serie";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Serienummeret";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Serienumret";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Serienummer";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Seriennummer";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Serienummer";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Sarjanumero";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Numéro de série";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Número di serie ";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Серийный номер";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Seri no ";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Serial number";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "시리얼 번호는";
                        }
                    default:
                        {
                            return "Serial number";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the second part of the serial-number length message, the predicate that follows
        /// Sensor_SerialNumberMustBe16CharFirstPart. The number 7 is written into each literal and
        /// is not read from any constant. If the required length changes, every entry here has to
        /// be edited by hand to stay in step with the check it describes.
        /// </summary>
        internal string Sensor_SerialNumberMustBe16CharSecondPart
        {
            get
            {
                // Example: with Russian the getter returns "минимум 7 символов". Any unlisted
                // value returns "must be at least 7 characters". Neither starts with a space.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "musí být alespoň 7 znaků";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "debe constar de al menos 7 caractéres";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "må være minimum 7 tegn";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "ska vara minst 7 siffror";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Skal være minium 7 tegn";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "muss mindestens 7 Zeichen haben";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "moet uit tenminste 7 karakters bestaan";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "vähintään 7 merkkiä";
                        }
                    case AvailableLanguages.French:
                        {
                            return "doit être les 7 derniers caractéres";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Lungh minore di 7 caratteri";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "минимум 7 символов";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "En az 7 haneli olmali";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "musi zawieraæ conajmniej 7 znaków";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "최소 7자리입니다";
                        }
                    default:
                        {
                            return "must be at least 7 characters";
                        }
                }
            }
        }

        /// <summary>
        /// Returns a bare serial-number label. Its wording largely matches
        /// Sensor_SerialNumberMustBe16CharFirstPart, but it is a separate set of literals. Changing
        /// one does not change the other, and the two already differ in places, such as the
        /// Norwegian and Swedish entries and the trailing spaces in the Italian and Turkish first
        /// parts.
        /// </summary>
        internal string Sensor_TypeSensorSerial
        {
            get
            {
                // Example: Suomi returns "Sarjanumero". Korean returns "시리얼 번호", without the
                // trailing particle found in the Korean first-part text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Seriové číslo";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            return "Número de serie";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Serienummer";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Serienummer";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Serienummer";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Seriennummer";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Serienummer";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Sarjanumero";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Numéro de série";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "Número di serie";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Серийный номер";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "Seri no";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Serial number";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "시리얼 번호";
                        }
                    default:
                        {
                            return "Serial number";
                        }
                }
            }
        }

        /// <summary>
        /// Returns the label for the battery-saving mode. Reading it does not enter or leave any
        /// mode; it only maps enumAvailableLanguages to one of fifteen literals.
        /// </summary>
        internal string Sensor_SleepMode
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        {
                            return "Mod nastavení napajení";
                        }
                    case AvailableLanguages.Espanol:
                        {
                            // The Spanish literal ends in two spaces, which are returned with the
                            // text and count toward its Length.
                            return "Modo ahorro de energía  ";
                        }
                    case AvailableLanguages.Norwegian:
                        {
                            return "Spar batteri vindu";
                        }
                    case AvailableLanguages.Swedish:
                        {
                            return "Batterisparläge";
                        }
                    case AvailableLanguages.Danish:
                        {
                            return "Spare batteri vindue";
                        }
                    case AvailableLanguages.Deutsch:
                        {
                            return "Fenster Batterie sparen";
                        }
                    case AvailableLanguages.Dutch:
                        {
                            return "Bespaar batterij (slaapstand)";
                        }
                    case AvailableLanguages.Suomi:
                        {
                            return "Tallenna akkujen säästötila";
                        }
                    case AvailableLanguages.French:
                        {
                            return "Mode d'économie de la batteire";
                        }
                    case AvailableLanguages.Italian:
                        {
                            return "modalità risparmio energia";
                        }
                    case AvailableLanguages.Russian:
                        {
                            return "Сохранить режим питания от батареи";
                        }
                    case AvailableLanguages.Turkish:
                        {
                            return "batarya guc modunu kaydet";
                        }
                    case AvailableLanguages.Polish:
                        {
                            return "Tryb oszczêdzania energii baterii";
                        }
                    case AvailableLanguages.Korean:
                        {
                            return "배터리 전원 절약 모드";
                        }
                    // Default English label, returned for any language value without its own case
                    // above.
                    default:
                        {
                            return "Save battery power mode";
                        }
                }
            }
        }
    }
}
