/*
 * Supplies the user-visible text for GNSS and rover faults, SIM and cellular status, and
 * correction and radio settings, in the language held in enumAvailableLanguages. Each member is a
 * read-only string property. Its getter switches on that value on every read and caches nothing,
 * so a change of language shows up on the next read. Languages that share wording are stacked on
 * one case label, and a language with no case leaves the switch and reaches a closing return. In
 * every property that closing text matches the English case, which makes English the fallback.
 */
namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
      /// <summary>
      /// Returns the notice that the GNSS failed during operation, with a request to restart the
      /// whole system. Danish has no wording of its own and is stacked on the English label.
      /// Polish, Espanol and any other language without a label fall through to the return after
      /// the switch. For example, with Espanol selected, no case matches, control leaves the
      /// switch, and the English sentence below is returned.
      /// </summary>
      internal string GPS_DPGNSSShutDownUnderOperation
        {
            get
            {
               // Each case returns directly, so no break statements are needed. The order of the
               // labels does not affect which text is chosen.
               switch (enumAvailableLanguages)
                  {
                     case AvailableLanguages.Norwegian:
                        return "GNSS feilet uventet. Vennligst forsøk å restarte systemet for å få i gang GNSSen. Hvis problemet er gjentar seg vennligst kontakt forhandler.";
                     case AvailableLanguages.English:
                     case AvailableLanguages.Danish:
                        return "The GNSS unexpectedly crashed under operation. Please try to restart the entire system to get GNSS going. If the GNSS is repeatedly crashing please contact your dealer.";
                     case AvailableLanguages.Dutch:
                        return "De GNSS is onverwachts vastgelopen tijdens gebruik. Start svp beeldscherm en ontvanger opnieuw op. Als dit vaker achter elkaar gebeurt bel dan uw dealer. ";
                     case AvailableLanguages.Deutsch:
                        return "Das GNSS hatte einen unerwarteten Fehler. Bitte starten Sie das gesamte System neu, damit der GNSS-Empfang wieder funktioniert. Tritt dieser Fehler wiederholt auf, kontaktieren Sie bitte Ihren Händler.";
                    case AvailableLanguages.Swedish:
                        return "GNSS har slutat fungera. Starta om systemet. Om felet kvarstår, kontakta din återförsäljare.";
                    case AvailableLanguages.Suomi:
                        return "GNSS vastaanotin yllättäen kaatui. Ole hyvä ja käynnistä GNSS vastaanotin uudelleen. Ota yhteyttä jälleenmyyjään jos ongelma jatkuu.";
                  }
               // The switch has no default label, so C# needs this return for any enum value
               // without a case. That includes an integer cast to AvailableLanguages that matches
               // no named member, so the getter never ends without a string.
               return "The GNSS unexpectedly crashed under operation. Please try to restart the entire system to get GNSS going. If the GNSS is repeatedly crashing please contact your dealer.";
            }
        }
        /// <summary>
        /// Returns the notice that an error report was stored. It covers the same six languages as
        /// the GNSS message above, with Danish sharing the English text. Polish or Espanol fall
        /// through to the English sentence at the end. Each translation is a separate literal, so
        /// rewording the English case does not change the others.
        /// </summary>
        internal string ProgramSettings_AnErrorLogHasBeenWrittenToDisk
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "En feilrapport har blitt skrevet til minnet.";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "An error report has been written to disk.";
                    case AvailableLanguages.Dutch:
                        return "Een foutrapport is opgeslagen.";
                    case AvailableLanguages.Deutsch:
                        return "Auf der Festplatte wurde ein Fehlerbericht gespeichert.";
                    case AvailableLanguages.Swedish:
                        return "En felrapport har lagrats i minnet.";
                    case AvailableLanguages.Suomi:
                        return "Virhe raportti on tallenttu muistiin";
                }
                return "An error report has been written to disk.";
            }
        }

        /// <summary>
        /// Returns the prompt to restart the GNSS. Unlike most properties in this file, Deutsch is
        /// stacked with English and Danish here, so a German reader sees the English text. The
        /// Dutch label comes last. Because every case returns at once, its position makes no
        /// difference, and Dutch still gets its own string.
        /// </summary>
        internal string GPS_RestartGNSS
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Start ZalriVia GNSSen på nytt.";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Danish:
                        return "Restart ZalriVia GNSS.";
                    case AvailableLanguages.Swedish:
                        return "Starta om ZalriVia GNSS";
                    case AvailableLanguages.Suomi:
                        return "Käynnistä GNSS vastaanotin uudelleen";
                    case AvailableLanguages.Dutch:
                        return "Slecht contact USB-connector onderin scherm";
                }
                return "Restart ZalriVia GNSS.";
            }
        }

        /// <summary>
        /// Returns the message that the program itself crashed, kept separate from the GNSS crash
        /// text in GPS_DPGNSSShutDownUnderOperation. The space before the colon in the Swedish
        /// label has no effect in C#. Languages with no label, such as Polish, fall through to the
        /// English sentence after the switch.
        /// </summary>
        internal string GPS_ZalriViaShutDownUnderOperation
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Programmet krasjet uventet. Vennligst forsøk å restarte systemet. Hvis feilen gjentar seg vennligst kontakt forhandler.";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "The program crashed under operation. Please try to restart the system. If the program is repeatedly crashing please contact your dealer.";
                    case AvailableLanguages.Dutch:
                        return "De schermsoftware is onverwachts vastgelopen tijdens gebruik. Start svp het scherm opnieuw op. Als dit vaker achter elkaar gebeurt bel dan uw dealer.";
                    case AvailableLanguages.Deutsch:
                        return "Das Programm hatte einen unerwarteten Fehler. Bitte starten Sie das System neu. Tritt der Fehler des Programms wiederholt auf, kontaktieren Sie bitte Ihren Händler.";
                    case AvailableLanguages.Swedish :
                        return "Programmet har kraschat. Starta om systemet. Om felet kvarstår, kontakta din återförsäljare.";
                    case AvailableLanguages.Suomi:
                        return "GNSS vastaanotin kaatui. Ole hyvä ja käynnistä GNSS vastaanotin uudelleen. Ota yhteyttä jälleenmyyjään jos ongelma jatkuu.";
                }
                return "The program crashed under operation. Please try to restart the system. If the program is repeatedly crashing please contact your dealer.";
            }
        }

        /// <summary>
        /// Returns the heading text for correction setup. It covers Norwegian, English with Danish,
        /// Dutch, Deutsch, Swedish and Suomi. A language missing from this list, for example
        /// Espanol, takes the closing return and gets "Correction setup", the same as English.
        /// </summary>
        internal string Navigation_CorrectionSetup
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Korreksjonsoppsett";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Correction setup";
                    case AvailableLanguages.Dutch:
                        return "Correctie setup";
                    case AvailableLanguages.Deutsch:
                        return "Korretur-Setup";
                    case AvailableLanguages.Swedish:
                        return "Korrektionsinställning";
                    case AvailableLanguages.Suomi:
                        return "Korjauksen asennus";
                }
                return "Correction setup";
            }
        }

        /// <summary>
        /// Returns the notice about logging to disk while a window is open. The six usual languages
        /// each have a label, with Danish stacked on English. Any other value of
        /// enumAvailableLanguages falls through to the English line below. Since nothing is cached,
        /// the same instance gives a different language as soon as that value changes.
        /// </summary>
        internal string GPS_LoggingToDiskWhileHere
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Lagrer til disk i dette vinduet";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Logging to disk while in this window";
                    case AvailableLanguages.Dutch:
                        return "Er wordt data gelogd zolang dit scherm is geopend.";
                    case AvailableLanguages.Deutsch:
                        return "Speicherung auf Festplatte während dieser Ansicht";
                    case AvailableLanguages.Swedish :
                        return "Lagrar till disc.";
                    case AvailableLanguages.Suomi:
                        return "Kirjaus muistiin tässä tilassa";
                }
                return "Logging to disk while in this window";
            }
        }
        /// <summary>
        /// Returns a single message that covers both a missing SIM card and an unlocked holder.
        /// GPS_SimMissing and GPS_SimReaderNotLocked further down carry each half on its own. Their
        /// translations are independent literals, so editing this text does not update those two,
        /// and the reverse also holds.
        /// </summary>
        internal string GPS_SimMissingOrNotLocked
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Simkort mangler eller er ikke låst";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Sim card missing or not locked";
                    case AvailableLanguages.Dutch:
                        return "SIM-kaart niet aanwezig of niet vergrendeld";
                    case AvailableLanguages.Deutsch:
                        return "SIM-Karte fehlt oder Halter nicht eingerastet";
                    case AvailableLanguages.Swedish:
                        return "Simkort saknas eller är fel isatt.";
                    case AvailableLanguages.Suomi:
                        return "SIM kortti puuttuu tai sitä ei ole lukittu paikalleen";
                }
                return "Sim card missing or not locked";
            }
        }


        /// <summary>
        /// Has the narrowest table in the file: only Norwegian and the stacked English and Danish
        /// labels have cases. Every other language falls through. For example, with Swedish
        /// selected, no label matches, the switch ends, and the return below gives "Sim card
        /// malfunction", the English wording.
        /// </summary>
        internal string GPS_SimMalfuction
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Simkort feilet";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Sim card malfunction";
                }
                return "Sim card malfunction";
            }
        }
        /// <summary>
        /// Returns the short notice that the SIM card is missing. All six usual languages have
        /// their own case, with Danish sharing English. Polish and Espanol get the English text
        /// from the closing return.
        /// </summary>
        internal string GPS_SimMissing
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Simkort mangler";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Sim card missing";
                    case AvailableLanguages.Dutch:
                        return "SIM-kaart niet aanwezig";
                    case AvailableLanguages.Deutsch:
                        return "SIM-Karte fehlt";
                    case AvailableLanguages.Swedish:
                        return "Simkort saknas";
                    case AvailableLanguages.Suomi:
                        return "SIM kortti puuttuu";
                }
                return "Sim card missing";
            }
        }

        /// <summary>
        /// Returns the notice that the SIM card holder is not locked. There is no Deutsch label
        /// here, unlike GPS_SimMissing, so a German reader gets the English fallback "Sim card
        /// reader not locked". The Dutch label follows Suomi. Because each case returns
        /// immediately, that order does not change any result.
        /// </summary>
        internal string GPS_SimReaderNotLocked
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Simkort holder er ikke låst";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Sim card reader not locked";
                    case AvailableLanguages.Swedish:
                        return "Simkorthållaren är inte låst";
                    case AvailableLanguages.Suomi:
                        return "SIM kortin lukijaa ei ole lukittu";
                    case AvailableLanguages.Dutch:
                        return "Schuifje SIM-kaart niet gesloten";
                }
                return "Sim card reader not locked";
            }
        }

        /// <summary>
        /// Returns the message that the rover did not start as expected, with a request to restart
        /// and contact the dealer if it keeps failing. Six languages have labels and Danish shares
        /// English. Polish, Espanol or any other language fall through to the English sentence,
        /// which matches the English case word for word.
        /// </summary>
        internal string GPS_DPGNSS_HardwareFailure
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Roveren startet ikke som forventet.Forsøk å restarte systemet. Hvis det feiler gjentatte ganger vennligst kontakt forhandler.";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Rover did not start as expected. Please try to restart. If failing repeatedly please contact dealer.";
                    case AvailableLanguages.Dutch:
                        return "De GNSS ontvanger is niet goed opgestart. Start deze svp opnieuw op. Als dit vaker achter elkaar gebeurt bel dan uw dealer";
                    case AvailableLanguages.Deutsch:
                        return "Rover startet nicht wie erwartet. Bitte starten Sie ihn neu. Tritt der Fehler wiederholt auf, kontaktieren Sie bitte Ihren Händler.";
                    case AvailableLanguages.Swedish:
                        return "Rovern startar inte. Starta om systemet. Om felet kvarstår, kontakta din återförsäljare.";
                    case AvailableLanguages.Suomi:
                        return "Vastaantoin ei käynnistynyt oikein, ole hyvä ja käynnistä uudelleen. Jos ongelma jatkuu ota yhteyttä jälleenmyyjään.";
                }
                return "Rover did not start as expected. Please try to restart. If failing repeatedly please contact dealer.";
            }
        }

        /// <summary>
        /// Returns the message that drivers are missing from the operating system. It covers
        /// Norwegian, English with Danish, Dutch, Deutsch, Swedish and Suomi. Anything else falls
        /// through to the English line. The strings are returned exactly as written, so any
        /// punctuation change must be made in each literal separately.
        /// </summary>
        internal string GPS_DriversMissing
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Drivere mangler i computeren. Vennligst kontakt forhandler";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Drivers missing from computer operating system, it needs to be updated. Please contact your dealer.";
                    case AvailableLanguages.Dutch:
                        return "Drivers mist in het computer operating system. Sofware-update nodig. Bel svp uw dealer.";
                    case AvailableLanguages.Deutsch:
                        return "Treiber auf Betriebssystem fehlen. Es muss aktualisiert werden. Bitte kontaktieren Sie Ihren Händler.";
                    case AvailableLanguages.Swedish:
                        return "Drivrutin saknas. Kontakta din återförsäljare.";
                    case AvailableLanguages.Suomi:
                        return "Ajurit puuttuvat käyttöjärjestelmästä ja käyttöjärjestelmä tarvitsee päivityksen. Ota yhteyttä jälleenmyyjään.";
                }
                return "Drivers missing from computer operating system, it needs to be updated. Please contact your dealer.";
            }
        }


        /// <summary>
        /// Returns the label for using any ID. Unlike the message properties above, Polish has its
        /// own case here, and its text alone starts with a digit. Espanol has no label, so it falls
        /// through to "Use any", the English text.
        /// </summary>
        internal string GPS_IdZeroIsAll
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Bruk alle";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Use any";
                    case AvailableLanguages.Dutch:
                        return "Gebruik willekeurig";
                    case AvailableLanguages.Deutsch:
                        return "Beliebige verwenden";
                    case AvailableLanguages.Polish:
                        return "0  Use any base ID";
                    case AvailableLanguages.Swedish:
                        return "Alla";
                    case AvailableLanguages.Suomi:
                        return "Käytä mitä tahansa";
                }
                return "Use any";
            }
        }

        /// <summary>
        /// Returns a short ID label for nine labelled languages. Most cases return the same two
        /// letters as the fallback. Deutsch returns it in capitals, and Suomi returns a longer
        /// phrase. Espanol has its own label here, so it is answered by that case and does not
        /// reach the closing return.
        /// </summary>
        internal string GPS_ID
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Id";
                    case AvailableLanguages.Espanol:
                        return "";
                    case AvailableLanguages.Dutch:
                        return "Id";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Id";
                    case AvailableLanguages.Deutsch:
                        return "ID";
                    case AvailableLanguages.Polish:
                        return "Id";
                    case AvailableLanguages.Swedish:
                        return "Id";
                    case AvailableLanguages.Suomi:
                        return "GPS tunnus";
                }
                return "Id";
            }
        }
        /// <summary>
        /// Returns the radio label. Several cases, for example Polish, return exactly the fallback
        /// text. Removing such a case would not change the result: with Polish selected, the switch
        /// would find no label and the closing return would still give "Radio". Only cases with
        /// different text, such as Deutsch, change the output.
        /// </summary>
        internal string GPS_Radio
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Radio";
                    case AvailableLanguages.Espanol:
                        return "";
                    case AvailableLanguages.Dutch:
                        return "Radio";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Radio";
                    case AvailableLanguages.Deutsch:
                        return "Funk";
                    case AvailableLanguages.Polish:
                        return "Radio";
                    case AvailableLanguages.Swedish:
                        return "Radio";
                    case AvailableLanguages.Suomi:
                        return "RAdio";
                }
                return "Radio";

            }
        }

        /// <summary>
        /// Returns the compatibility label. Deutsch is stacked with English and Danish, so all
        /// three get the English spelling. There are no Polish or Suomi labels, so both reach the
        /// closing return and get the same text. Norwegian and Swedish return identical strings
        /// through separate labels.
        /// </summary>
        internal string GPS_Compability
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kompabilitet";
                    case AvailableLanguages.Espanol:
                        return "";
                    case AvailableLanguages.Dutch:
                        return "Kan samenwerken met";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                    case AvailableLanguages.Deutsch:
                        return "Compability";
                    case AvailableLanguages.Swedish:
                        return "Kompabilitet";
                }
                return "Compability";

            }
        }

        /// <summary>
        /// Returns the protocol label. This is one of the tables with labels for all nine languages
        /// used in this file, with Danish stacked on English. Dutch and Polish return the English
        /// word through their own cases. That gives the same result as the fallback, so only the
        /// Norwegian, Deutsch, Swedish and Suomi cases change the text.
        /// </summary>
        internal string GPS_Protokoll
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Protokoll";
                    case AvailableLanguages.Espanol:
                        return "";
                    case AvailableLanguages.Dutch:
                        return "Protocol";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Protocol";
                    case AvailableLanguages.Deutsch:
                        return "Protokoll";
                    case AvailableLanguages.Polish:
                        return "Protocol";
                    case AvailableLanguages.Swedish:
                        return "Protokoll";
                    case AvailableLanguages.Suomi:
                        return "Protokolla";
                }
                return "Protocol";
            }

        }
        /// <summary>
        /// Returns the frequency spacing label. All nine languages have labels, and Danish shares
        /// English. Each non-English case returns its own wording. Only a value outside these
        /// labels would reach the closing English return.
        /// </summary>
        internal string GPS_FrequencySpacing
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Frekvens område";
                    case AvailableLanguages.Espanol:
                        return "";
                    case AvailableLanguages.Dutch:
                        return "Frequentie";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Frequency spacing";
                    case AvailableLanguages.Deutsch:
                        return "Frequenzunterschied";
                    case AvailableLanguages.Polish:
                        return "Czestotliwosc";
                    case AvailableLanguages.Swedish:
                        return "Kanalseparation";
                    case AvailableLanguages.Suomi:
                        return "Taajuus välistys";
                }
                return "Frequency spacing";
            }		
        }

        /// <summary>
        /// Returns the elevation mask label. The Polish case returns the English wording, so Polish
        /// behaves the same as a language with no case. Espanol has its own label. Deutsch, Dutch,
        /// Norwegian, Swedish and Suomi each return their own word.
        /// </summary>
        internal string GPS_ElevationMask
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Elevasjonsmaskering";
                    case AvailableLanguages.Espanol:
                        return "";
                    case AvailableLanguages.Dutch:
                        return "Elevatie masker";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Elevation mask";
                    case AvailableLanguages.Deutsch:
                        return "Elevationsmaske";
                    case AvailableLanguages.Polish:
                        return "Elevation mask";
                    case AvailableLanguages.Swedish:
                        return "Elevationsmask";
                    case AvailableLanguages.Suomi:
                        return "Korkeusmaski";
                }
                return "Elevation mask";
            }         
        }

        /// <summary>
        /// Returns the correction format label. It has nine labels in total. Every language except
        /// Danish returns its own literal, and Danish is stacked on English. Editing the English
        /// case does not change the closing return, so to keep them equal, both literals have to be
        /// edited.
        /// </summary>
        internal string GPS_CorrectionFormat
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Korreksjonsformat";
                    case AvailableLanguages.Espanol:
                        return "";
                    case AvailableLanguages.Dutch:
                        return "Correctieformaat";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Correction format";
                    case AvailableLanguages.Deutsch:
                        return "Korrekturformat";
                    case AvailableLanguages.Polish:
                        return "Format poprawek";
                    case AvailableLanguages.Swedish:
                        return "Korrektionsformat";
                    case AvailableLanguages.Suomi:
                        return "Korjausformaatti";
                }
                return "Correction format";
            }		
        }

        /// <summary>
        /// Returns the frequency label. Unlike GPS_FrequencySpacing, there is no Polish label here.
        /// For example, with Polish selected, the switch finds no match and the closing return
        /// gives "Frequency". Every other language used in this file has its own case.
        /// </summary>
        internal string GPS_Frequency
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Frekvens";
                    case AvailableLanguages.Espanol:
                        return "";
                    case AvailableLanguages.Dutch:
                        return "Frequentie";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Frequency";
                    case AvailableLanguages.Deutsch:
                        return "Frequenz";
                    case AvailableLanguages.Swedish:
                        return "Frekvens";
                    case AvailableLanguages.Suomi:
                        return "Taajuus";
                }
                return "Frequency";
            }		
        }

        /// <summary>
        /// Returns the send label. All nine languages have a label. Norwegian returns the same word
        /// as English and Danish, but through its own case, so changing the English text would not
        /// change the Norwegian result.
        /// </summary>
        internal string GPS_Send
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Send";
                    case AvailableLanguages.Espanol:
                        return "Enviar";
                    case AvailableLanguages.Dutch:
                        return "Verzend(en)";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Send";
                    case AvailableLanguages.Deutsch:
                        return "Senden";
                    case AvailableLanguages.Polish:
                        return "Wyslij";
                    case AvailableLanguages.Swedish:
                        return "Sänd";
                    case AvailableLanguages.Suomi:
                        return "Lähetä";
                }
                return "Send";
            }		
        }

        /// <summary>
        /// Returns the adjust label. All nine labelled languages have their own word except Danish,
        /// which is stacked on English. Only an enum value missing from this switch reaches the
        /// English fallback below.
        /// </summary>
        internal string GPS_Adjust
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Juster";
                    case AvailableLanguages.Espanol:
                        return "Ajustar";
                    case AvailableLanguages.Dutch:
                        return "Pas aan";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Adjust";
                    case AvailableLanguages.Deutsch:
                        return "Anpassen";
                    case AvailableLanguages.Polish:
                        return "Dostosuj";
                    case AvailableLanguages.Swedish:
                        return "Justera";
                    case AvailableLanguages.Suomi:
                        return "Säädä";
                }
                return "Adjust";
            }
        }

        /// <summary>
        /// Returns the step length label. Polish has a case, but it returns the English wording, so
        /// the result is the same as falling through. Espanol, Dutch, Deutsch, Norwegian, Swedish
        /// and Suomi each return their own phrase.
        /// </summary>
        internal string GPS_StepLength
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Endring lengde";
                    case AvailableLanguages.Espanol:
                        return "Longitud paso";
                    case AvailableLanguages.Dutch:
                        return "Stapgrootte";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Step length";
                    case AvailableLanguages.Deutsch:
                        return "Schrittintervall";
                    case AvailableLanguages.Polish:
                        return "Step length";
                    case AvailableLanguages.Swedish:
                        return "Ändra längd";
                    case AvailableLanguages.Suomi:
                        return "Porrastuksen pituus";
                }
                return "Step length";
            }
        }

        /// <summary>
        /// Returns the cellular settings label. There are nine labels, and Polish again returns the
        /// English text through its own case. The strings differ a lot in length between languages,
        /// for example the short Suomi word against the longer Deutsch compound, so any layout that
        /// shows this text must fit the longest one.
        /// </summary>
        internal string GPS_CellularSettings
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Mobilinnstillinger";
                    case AvailableLanguages.Espanol:
                        return "Ajustes teléf.móvil";
                    case AvailableLanguages.Dutch:
                        return "Mobiele instellingen";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Cellular settings";
                    case AvailableLanguages.Deutsch:
                        return "Mobilfunkeinstellungen";
                    case AvailableLanguages.Polish:
                        return "Cellular settings";
                    case AvailableLanguages.Swedish:
                        return "Mobilinställningar";
                    case AvailableLanguages.Suomi:
                        return "Asetukset";
                }
                return "Cellular settings";
            }
        }

        /// <summary>
        /// Returns the attempts label. Deutsch is stacked with English and Danish, so all three get
        /// the English word. Dutch returns its word in lower case, and the getter returns it
        /// exactly as written. Polish and Espanol have no labels and fall through to "Attempts".
        /// </summary>
        internal string Cellular_Attempts
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Forsøk";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Danish:
                        return "Attempts";
                    case AvailableLanguages.Dutch:
                        return "pogingen";
                    case AvailableLanguages.Swedish:
                        return "Försök";
                    case AvailableLanguages.Suomi:
                        return "Yritykset";
                }
                return "Attempts";
            }
        }


        /// <summary>
        /// Returns the remaining attempts label. Deutsch has its own label but returns the English
        /// wording, so the result matches what Deutsch would get with no case at all. Polish and
        /// Espanol fall through to the closing English return.
        /// </summary>
        internal string Cellular_RemainingAttempts
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Gjenværende forsøk";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Remaining attempts";
                    case AvailableLanguages.Dutch:
                        return "Resterende pogingen";
                    case AvailableLanguages.Deutsch:
                        return "Remaining attempts";
                    case AvailableLanguages.Swedish:
                        return "Återstående försök";
                    case AvailableLanguages.Suomi:
                        return "Jäljellä olevat yritykset";
                }
                return "Remaining attempts";
            }
        }

        /// <summary>
        /// Returns the phone signal label. It covers Norwegian, English with Danish, Dutch,
        /// Deutsch, Swedish and Suomi, each with its own word apart from Danish. Any other language
        /// gets "Phone signal" after the switch.
        /// </summary>
        internal string Cellular_PhoneSignal
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Telefonsignal";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Phone signal";
                    case AvailableLanguages.Dutch:
                        return "GSM signaal";
                    case AvailableLanguages.Deutsch:
                        return "Telefonempfang";
                    case AvailableLanguages.Swedish:
                        return "Mobilsignal";
                    case AvailableLanguages.Suomi:
                        return "Signaalin voimakkuus";
                }
                return "Phone signal";
            }
        }
        /// <summary>
        /// Returns the auto select label. As in Cellular_Attempts, Deutsch is stacked with English
        /// and Danish rather than having its own text. Dutch, Norwegian, Swedish and Suomi return
        /// their own words, and Polish or Espanol reach the English fallback.
        /// </summary>
        internal string Cellular_AutoSelect
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Automatisk";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Danish:
                        return "Auto select";
                    case AvailableLanguages.Dutch:
                        return "Selecteer automatisch";
                    case AvailableLanguages.Swedish:
                        return "Auto val";
                    case AvailableLanguages.Suomi:
                        return "Valise automaattisesti";
                }
                return "Auto select";
            }
        }

        /// <summary>
        /// Returns the network operator label. There are six labelled languages, with Danish
        /// sharing English. With Polish selected, no case matches and the closing return gives
        /// "Network operator".
        /// </summary>
        internal string Cellular_NetworkOperator
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Nettverksoperatør";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Network operator";
                    case AvailableLanguages.Dutch:
                        return "Netwerk";
                    case AvailableLanguages.Deutsch:
                        return "Netzbetreiber";
                    case AvailableLanguages.Swedish:
                        return "Nätverksoperatör";
                    case AvailableLanguages.Suomi:
                        return "Palvelun tarjoaja";
                }
                return "Network operator";
            }
        }

        /// <summary>
        /// Returns the notice that the internet connection is being closed. Polish has a label here
        /// but returns the English sentence, so it behaves the same as the fallback. Espanol has no
        /// label and also gets the English text from the return after the switch.
        /// </summary>
        internal string Cellular_DisConnecting
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kobler ned internet";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Disconnecting internet";
                    case AvailableLanguages.Dutch:
                        return "Loskoppelen van internet";
                    case AvailableLanguages.Deutsch:
                        return "Internetverbindung wird getrennt";
                    case AvailableLanguages.Polish:
                        return "Disconnecting internet";
                    case AvailableLanguages.Swedish:
                        return "Kopplar från internet";
                    case AvailableLanguages.Suomi:
                        return "Katkaisee internet yhteyttä";
                }
                return "Disconnecting internet";
            }
        }

        /// <summary>
        /// Returns the label for full. Norwegian and Swedish each have their own label, but both
        /// return the same word as English, so only the Dutch, Deutsch and Suomi cases change the
        /// text. Polish and Espanol fall through to "Full".
        /// </summary>
        internal string GPS_Full
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Full";
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "Full";
                    case AvailableLanguages.Dutch:
                        return "Vol";
                    case AvailableLanguages.Deutsch:
                        return "Voll";
                    case AvailableLanguages.Swedish:
                        return "Full";
                    case AvailableLanguages.Suomi:
                        return "Täysi";
                }
                return "Full";
            }
        }
    }
}
