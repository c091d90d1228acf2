/*
 * Supplies localized user-interface text for GNSS connection status, correction data, measurement
 * warnings and failure messages, as read-only string properties on the partial AllTextStrings
 * class. Each getter switches on SelectedLanguage at the moment it is read and returns a string
 * literal. A language change therefore shows up on the next read, with no cached text to reset. A
 * language without its own case in a property, or any enum value not listed, falls through to that
 * property's default branch, which returns English or acronym-only text. The properties share no
 * state besides SelectedLanguage, so they can be read in any order and any number of times.
 */
using System;
using System.Linq;
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Status text for an established GNSS connection. This property has a case for each of the
        /// fourteen languages named anywhere in this file, so only enum values not listed here
        /// reach the default. For English, the explicit case and the default return the same
        /// literal, so either path gives "Contact with GNSS".
        /// </summary>
        public string GPS_ContactWithGPS
        {
            get
            {
                // SelectedLanguage is read once per get, and the matching case returns at once. C#
                // rejects two cases with the same constant, so each language can have only one
                // entry per property, and the order of the cases has no effect on the result.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Kontakt med GNSS";
                    case AvailableLanguages.English: return "Contact with GNSS";                    
                    case AvailableLanguages.Deutsch: return "Kontakt mit GNSS";
                    case AvailableLanguages.Dutch: return "Verbinding met GNSS-ontvanger";
                    case AvailableLanguages.Espanol: return "Contactado recept.GNSS.";
                    case AvailableLanguages.French: return "Contact avec GNSS";
                    case AvailableLanguages.Italian: return "Connesso con GNSS";
                    case AvailableLanguages.Korean: return "GPS 연결";
                    case AvailableLanguages.Russian: return "Связь с GNSS";
                    case AvailableLanguages.Suomi: return "Yhteydessä GNSS";
                    case AvailableLanguages.Swedish: return "Kontakt med GNSS";                    
                    case AvailableLanguages.Turkish: return "GNSS ile baglantı";
                    case AvailableLanguages.Czech: return "Spojeno s GNSS";
                    case AvailableLanguages.Polish: return "Polaczenie GPS";
                    // The default catches any AvailableLanguages value without its own case,
                    // including one added to the enum later. Such a language shows this English
                    // text until a case is written for it here.
                    default: return "Contact with GNSS";
                }
            }
        }
        /// <summary>
        /// Label for going on to the next step. Only six languages have cases. For example, with
        /// SelectedLanguage set to French, no case matches and the default returns "Continue".
        /// </summary>
        public string GPS_Continue
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Fortsett";
                    case AvailableLanguages.English: return "Continue";
                    case AvailableLanguages.Deutsch: return "Continue";
                    case AvailableLanguages.Dutch: return "Doorgaan";
                    case AvailableLanguages.Suomi: return "Jatka";
                    case AvailableLanguages.Swedish: return "Fortsätt";
                    default: return "Continue";
                }
            }
        }
        /// <summary>
        /// Heading for correction data. Only six languages have their own entry. Any other, such as
        /// Italian or Korean, receives the default "Correction data".
        /// </summary>
        public string GPS_CorrectionData
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Korreksjonsdata";
                    case AvailableLanguages.English: return "Correction data";
                    case AvailableLanguages.Deutsch: return "Correction data";
                    case AvailableLanguages.Dutch: return "Correctie data";
                    case AvailableLanguages.Suomi: return "Korjauksen data";
                    case AvailableLanguages.Swedish: return "Korrektionsdata";
                    default: return "Correction data";
                }
            }
        }
        /// <summary>
        /// Label for the correction-format setting. It has seven cases, including Polish, which
        /// several neighbouring properties leave out. Any language not listed gets "Correction
        /// format".
        /// </summary>
        public string GPS_CorrectionFormat
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Korreksjonsformat";
                    case AvailableLanguages.English: return "Correction format";
                    case AvailableLanguages.Deutsch: return "Korrekturformat";
                    case AvailableLanguages.Suomi: return "Korjausformaatti";
                    case AvailableLanguages.Swedish: return "Korrektionsformat";
                    case AvailableLanguages.Dutch: return "Correctieformaat";
                    case AvailableLanguages.Polish: return "Format poprawek";
                    default: return "Correction format";
                }
            }
        }
        /// <summary>
        /// Message for an NMEA string that was not recognized. All fourteen languages used in this
        /// file have a case, so the default is reached only by enum values not named here.
        /// </summary>
        public string GPS_CouldNotParse
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "NMEA streng ikke gjenkjent";
                    case AvailableLanguages.English: return "NMEA string not recognized";
                    case AvailableLanguages.Deutsch: return "NMEA String nicht erkannt";
                    case AvailableLanguages.Dutch: return "NMEA bericht niet herkend";
                    case AvailableLanguages.Espanol: return "Cadena NMEA no reconocida";
                    case AvailableLanguages.French: return "Chaine NMEA non reconnu";
                    case AvailableLanguages.Italian: return "NMEA stringa non riconosciuta";
                    case AvailableLanguages.Korean: return "NMEA 스트링 인식 불가능";
                    case AvailableLanguages.Russian: return "NMEA строка не распознана";
                    case AvailableLanguages.Suomi: return "NMEA merkkijonoa ei tunnisteta";
                    case AvailableLanguages.Swedish: return "NMEA sträng känns inte igen";
                    case AvailableLanguages.Turkish: return "NMEA tanımlanamadı.";
                    case AvailableLanguages.Czech: return "NMEA zpravy nejsou rozpoznány";
                    case AvailableLanguages.Polish: return "NMEA string not recognized";
                    default: return "NMEA string not recognized";
                }
            }
        }
        /// <summary>
        /// Label introducing a list of current changes. The English and default entries end with a
        /// colon. The cases are in a different order from other properties, which is harmless
        /// because each case tests a distinct constant, so a new language may be inserted anywhere
        /// above the default.
        /// </summary>
        public string GPS_currentChanges
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "nåværende endringer:";
                    case AvailableLanguages.Swedish: return "nuvarande ändringar:";
                    case AvailableLanguages.Deutsch: return "Aktuelle Änderungen:";
                    case AvailableLanguages.Dutch: return "huidige wijzigingen:";
                    case AvailableLanguages.Espanol: return "cambios actuales:";
                    case AvailableLanguages.French: return "Changement courant";
                    case AvailableLanguages.Italian: return "Cambiamento corrente";
                    case AvailableLanguages.Korean: return "현재 변경:";
                    case AvailableLanguages.Russian: return "текущие изменения:";
                    case AvailableLanguages.Suomi: return "nykyiset muutokset";
                    case AvailableLanguages.Polish: return "Aktualne zmiany:";
                    case AvailableLanguages.English: return "current changes:";
                    case AvailableLanguages.Turkish: return "var olan degisimler";
                    case AvailableLanguages.Czech: return "současných změnách:";
                    default: return "current changes:";
                }
            }
        }
        /// <summary>
        /// Label for the data-bits setting. There is no English case, so English reaches the
        /// default and gets "Databits". Norwegian and Swedish return the same literal, "Databit".
        /// </summary>
        public string GPS_DataBits
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Databity";
                    case AvailableLanguages.Espanol: return "Bits datos";
                    case AvailableLanguages.French: return "Bits de données";
                    case AvailableLanguages.Italian: return "bit di dati";
                    case AvailableLanguages.Norwegian: return "Databit";
                    case AvailableLanguages.Russian: return "Данные биты";
                    case AvailableLanguages.Swedish: return "Databit";
                    case AvailableLanguages.Turkish: return "data bid";
                    default: return "Databits";
                }
            }
        }
        /// <summary>
        /// Label for the data grid view. Only Czech, Espanol, French, Italian, Russian and Turkish
        /// have cases. Espanol returns the same literal as the default, and every other language,
        /// English included, reaches the default "DataGrid".
        /// </summary>
        public string GPS_DataGrid
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Datová mřížka";
                    case AvailableLanguages.Espanol: return "DataGrid";
                    case AvailableLanguages.French: return "Grille de données";
                    case AvailableLanguages.Italian: return "Griglia";
                    case AvailableLanguages.Russian: return "Сеть данных";
                    case AvailableLanguages.Turkish: return "data grid";
                    default: return "DataGrid";
                }
            }
        }
        /// <summary>
        /// Text prompting the user to set date and time. All fourteen languages have a case, and
        /// the English literal equals the default.
        /// </summary>
        public string GPS_DateTimeNotSet
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Sett tid og dato";
                    case AvailableLanguages.English: return "Set date and time";
                    case AvailableLanguages.Deutsch: return "Datum und Uhrzeit setzen";
                    case AvailableLanguages.Dutch: return "Stel datum en tijd in";
                    case AvailableLanguages.Espanol: return "Fijar fecha y hora";
                    case AvailableLanguages.French: return "Définir heure et date";
                    case AvailableLanguages.Italian: return "Setta data e ora";
                    case AvailableLanguages.Korean: return "날자/시간 설정";
                    case AvailableLanguages.Russian: return "Задать дату и время";
                    case AvailableLanguages.Suomi: return "Aseta päivä ja aika";
                    case AvailableLanguages.Swedish: return "Ange tid och datum";
                    case AvailableLanguages.Polish: return "Ustaw date i czas";
                    case AvailableLanguages.Turkish: return "gun ve saat ayarla.";
                    case AvailableLanguages.Czech: return "Nastavení datumu a času";
                    default: return "Set date and time";
                }
            }
        }
        /// <summary>
        /// Label for the differential GNSS fix type. Only Dutch, Korean and Polish have cases. With
        /// SelectedLanguage set to English, no case matches and the default returns "DGNSS".
        /// </summary>
        public string GPS_DGPSFIX
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "DGNSS (Niet OK)";
                    case AvailableLanguages.Korean: return "DGPS Fix";
                    case AvailableLanguages.Polish: return "DGPS Fix";
                    // The default returns the acronym alone, so every language without a case
                    // shows "DGNSS" rather than a translated phrase.
                    default: return "DGNSS";
                }
            }
        }

        /// <summary>
        /// Zalrivia shutdown
        /// </summary>
        public string GPS_ZalriViaShutDownUnderOperation
        {
            // Message for the program failing during operation. Only six languages have cases;
            // Czech, for instance, falls through to the English default. Some translations add
            // steps the English text lacks, such as the Dutch entry's restart count, so the
            // entries differ in content, not only in wording.
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Programmet krasjet uventet. Vennligst forsøk å restarte systemet. Hvis feilen gjentar seg vennligst kontakt forhandler.";
                    case AvailableLanguages.English: return "The program crashed under operation. Please try to restart the system. If the program is repeatedly crashing please contact your dealer.";
                    case AvailableLanguages.Deutsch: return "Das Programm hatte einen unerwarteten Fehler. Bitte starten Sie das System neu. Tritt der Fehler des Programms wiederholt auf, kontaktieren Sie bitte Ihren Händler.";
                    case AvailableLanguages.Dutch: return "Het beeldscherm is onverwachts vastgelopen tijdens gebruik. Start svp de groene box opnieuw op. Als het na 5x opnieuw starten nog niet goed is bel dan met Voorbeeld Dealer.";
                    case AvailableLanguages.Suomi: return "GNSS vastaanotin kaatui. Ole hyvä ja käynnistä GNSS vastaanotin uudelleen. Ota yhteyttä jälleenmyyjään jos ongelma jatkuu.";
                    case AvailableLanguages.Swedish: return "Programmet har kraschat. Starta om systemet. Om felet kvarstår, kontakta din återförsäljare.";
                    default: return "The program crashed under operation. Please try to restart the system. If the program is repeatedly crashing please contact your dealer.";
                }
            }
        }
        /// <summary>
        /// Warning to keep the GNSS antenna still while a measurement runs. All fourteen languages
        /// have a case. Each return is a fixed literal with no placeholders, so any extra detail
        /// such as a measured value has to be added by the caller.
        /// </summary>
        public string GPS_DoNotMoveGPSantennaWhileMeasuring
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Ikke beveg GNSS antennen!";
                    case AvailableLanguages.English: return "Do not move GNSS antenna while measuring!";
                    case AvailableLanguages.Deutsch: return "Bitte wegen Sie während der Messung die GNSS-Antenne nicht!";
                    case AvailableLanguages.Dutch: return "GNSS-antenne niet bewegen tijdens meting!";
                    case AvailableLanguages.Espanol: return "¡No mueva la antena GNSS mientras se mide!";
                    case AvailableLanguages.French: return "Ne pas bouger les antennes GNSS durant la mesure!";
                    case AvailableLanguages.Italian: return "Non muovere l'antenna mentre sto misurando!";
                    case AvailableLanguages.Korean: return "측정 중 GPS 안테나를 움직이지 마세요!";
                    case AvailableLanguages.Russian: return "Не двигайте GNSS антенну во время измерений!";
                    case AvailableLanguages.Suomi: return "Älä liikuta GNSS antennia sillä välin kun mittauksia suoritetaan!";
                    case AvailableLanguages.Swedish: return "Rör inte GNSS-antennen";
                    case AvailableLanguages.Polish: return "Nie poruszaj anteny GPS podczas pomiarow!";
                    case AvailableLanguages.Turkish: return "olcum yaparken GNSS i hareket ettirme!";
                    case AvailableLanguages.Czech: return "Nepohybujte s GNSS anténou dokud se měři!";
                    default: return "Do not move GNSS antenna while measuring!";
                }
            }
        }
        /// <summary>
        /// Companion warning to keep the machine still during measurement. It covers the same
        /// fourteen languages as the antenna warning above it, so the two warnings are available in
        /// the same set of languages.
        /// </summary>
        public string GPS_DoNotMoveMachineWhileMeasuring
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Ikke beveg maskinen!";
                    case AvailableLanguages.English: return "Do not move machine while measuring!";
                    case AvailableLanguages.Deutsch: return "Bitte bewegen Sie während der Messung die Maschine nicht!";
                    case AvailableLanguages.Dutch: return "Machine niet bewegen tijdens meting!";
                    case AvailableLanguages.Espanol: return "¡No mueva la máquina mientras se mide!";
                    case AvailableLanguages.French: return "Ne pas bougez la machine durant la mesure!";
                    case AvailableLanguages.Italian: return "Non muovere la macchina mentre sto misurando!";
                    case AvailableLanguages.Korean: return "측정 중 중기를 움직이지 마세요!";
                    case AvailableLanguages.Russian: return "Не перемещайте машину во время измерений!";
                    case AvailableLanguages.Suomi: return "Älä liikuta konetta sillä välin kun mittauksia suoritetaan!";
                    case AvailableLanguages.Swedish: return "Rör inte maskinen";
                    case AvailableLanguages.Polish: return "Nie poruszaj maszyny podczas pomiarow!";
                    case AvailableLanguages.Turkish: return "olcum yaparken makinayı hareket ettirme!";
                    case AvailableLanguages.Czech: return "Nepohybujte s bagrem dokud se meří!";
                    default: return "Do not move machine while measuring!";
                }
            }
        }
        /// <summary>
        /// Label for the dilution-of-precision value. "DOP" stays an untranslated acronym in every
        /// entry, so only the surrounding word changes per language, and the English literal equals
        /// the default.
        /// </summary>
        public string GPS_DOPValue
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "DOP verdi";
                    case AvailableLanguages.English: return "DOP value";
                    case AvailableLanguages.Deutsch: return "DOP-Wert";
                    case AvailableLanguages.Dutch: return "DOP waarde";
                    case AvailableLanguages.Espanol: return "Valor DOP";
                    case AvailableLanguages.French: return "Valeur DOP";
                    case AvailableLanguages.Italian: return "Valore DOP";
                    case AvailableLanguages.Korean: return "DOP 수치";
                    case AvailableLanguages.Russian: return "DOP значение";
                    case AvailableLanguages.Suomi: return "DOP arvo";
                    case AvailableLanguages.Swedish: return "DOP värde";
                    case AvailableLanguages.Turkish: return "DOP degeri";
                    case AvailableLanguages.Czech: return "Hodnota DOP";
                    default: return "DOP value";
                }
            }
        }
        /// <summary>
        /// Label for a two-antenna setup. Six languages have cases; the rest, for example Polish,
        /// get "Two antenna" from the default.
        /// </summary>
        public string GPS_DoubleGPS
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "To antenne";
                    case AvailableLanguages.English: return "Two antenna";
                    case AvailableLanguages.Deutsch: return "Zwei Antennen";
                    case AvailableLanguages.Dutch: return "Twee antenne";
                    case AvailableLanguages.Suomi: return "Kaksi antennia";
                    case AvailableLanguages.Swedish: return "Två antenner";
                    default: return "Two antenna";
                }
            }
        }
        /// <summary>
        /// Several translations embed the product name ZalriVia literally. A rename therefore has
        /// to be made in those strings by hand, since nothing substitutes it.
        /// </summary>
        public string GPS_DoYouWantZalriViaToAutomaticallyDetectGPS
        {
            // Question asking whether the GNSS receiver should be found automatically. The English
            // and default entries do not name the program, while the Espanol, French, Italian,
            // Korean, Russian and Turkish entries do. The Turkish entry spells it "Zalriviaun", so
            // a case-sensitive search for "ZalriVia" will not find that entry.
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Gjennkjenne GPSen automatisk?";
                    case AvailableLanguages.English: return "Automatically detect GNSS?";
                    case AvailableLanguages.Deutsch: return "Soll das Programm das GNSS automatisch finden?";
                    case AvailableLanguages.Dutch: return "Wilt u de GNSS automatisch detecteren?";
                    case AvailableLanguages.Espanol: return "¿Desea que ZalriVia encuentre automáticamente el recept.GNSS?.";
                    case AvailableLanguages.French: return "Voulez vous que ZalriVia trouve automatiquement les GNSS?";
                    case AvailableLanguages.Italian: return "Vuoi che ZalriVia trovi automaticamente il GNSS?";
                    case AvailableLanguages.Korean: return "ZalriVia에서 자동으로 GPS를 탐색 할 까요?";
                    case AvailableLanguages.Russian: return "Хотите, чтобы ZalriVia автоматически искал GNSS?";
                    case AvailableLanguages.Suomi: return "Haluatko ohjelmisto etsivän GNSS:n automaattisesti?";
                    case AvailableLanguages.Swedish: return "Vill du att programet ska känna av GNSS:en automatiskt?";
                    case AvailableLanguages.Polish: return "Automatycznie wykryc GPS?";
                    case AvailableLanguages.Turkish: return "Zalriviaun otomatik olarak GNSS i bulmasını istermisin?";
                    case AvailableLanguages.Czech: return "Chcete aby programu automaticky vyhledal GNSS?";
                    default: return "Automatically detect GNSS?";
                }
            }
        }
        /// <summary>
        /// Message shown when the rover did not start as expected. Six languages have cases, and
        /// the others reach the English default. The Dutch entry carries extra instructions, such
        /// as a number of attempts, that the default does not contain.
        /// </summary>
        public string GPS_DPGNSS_HardwareFailure
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Roveren startet ikke som forventet.Forsøk å restarte systemet. Hvis det feiler gjentatte ganger vennligst kontakt forhandler.";
                    case AvailableLanguages.English: return "Rover did not start as expected. Please try to restart. If failing repeatedly please contact dealer.";
                    case AvailableLanguages.Deutsch: return "Rover startet nicht wie erwartet. Bitte starten Sie ihn neu. Tritt der Fehler wiederholt auf, kontaktieren Sie bitte Ihren Händler.";
                    case AvailableLanguages.Dutch: return "De groene box is niet goed opgestart. Zet de box uit en start deze opnieuw op. Na maximaal 5 pogingen zou het goed moeten zijn. Zo niet, bel dan met Voorbeeld Dealer +31(0)600000000.";
                    case AvailableLanguages.Suomi: return "Vastaantoin ei käynnistynyt oikein, ole hyvä ja käynnistä uudelleen. Jos ongelma jatkuu ota yhteyttä jälleenmyyjään.";
                    case AvailableLanguages.Swedish: return "Rovern startar inte. Starta om systemet. Om felet kvarstår, kontakta din återförsäljare.";
                    default: return "Rover did not start as expected. Please try to restart. If failing repeatedly please contact dealer.";
                }
            }
        }
        /// <summary>
        /// Message for the GNSS failing during operation, separate from the program-failure text in
        /// GPS_ZalriViaShutDownUnderOperation. Both cover the same six languages and fall back to
        /// English for the rest, so a caller picks whichever failure it detected.
        /// </summary>
        public string GPS_DPGNSSShutDownUnderOperation
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "GNSS feilet uventet. Vennligst forsøk å restarte systemet for å få i gang GNSSen. Hvis problemet er gjentar seg vennligst kontakt forhandler.";
                    case AvailableLanguages.English: return "The GNSS unexpectedly crashed under operation. Please try to restart the entire system to get GNSS going. If the GNSS is repeatedly crashing please contact your dealer.";
                    case AvailableLanguages.Deutsch: return "Das GNSS hatte einen unerwarteten Fehler. Bitte starten Sie das gesamte System neu, damit der GNSS-Empfang wieder funktioniert. Tritt dieser Fehler wiederholt auf, kontaktieren Sie bitte Ihren Händler.";
                    case AvailableLanguages.Dutch: return "De GNSS is onverwachts vastgelopen tijdens gebruik. Start svp de groene box opnieuw op. Als het na 5x opnieuw starten nog niet goed is bel dan met Voorbeeld Dealer.";
                    case AvailableLanguages.Suomi: return "GNSS vastaanotin yllättäen kaatui. Ole hyvä ja käynnistä GNSS vastaanotin uudelleen. Ota yhteyttä jälleenmyyjään jos ongelma jatkuu.";
                    case AvailableLanguages.Swedish: return "GNSS har slutat fungera. Starta om systemet. Om felet kvarstår, kontakta din återförsäljare.";
                    default: return "The GNSS unexpectedly crashed under operation. Please try to restart the entire system to get GNSS going. If the GNSS is repeatedly crashing please contact your dealer.";
                }
            }
        }

        /// <summary>
        /// Message saying that operating-system drivers are missing. It covers the same six
        /// languages as the other failure messages. The Swedish entry is shorter and leaves out the
        /// need for an update, so the translations are not word-for-word.
        /// </summary>
        public string GPS_DriversMissing
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Drivere mangler i datamaskinen. Vennligst kontakt forhandler.";
                    case AvailableLanguages.English: return "Drivers missing from computer operating system, it needs to be updated. Please contact your dealer.";
                    case AvailableLanguages.Deutsch: return "Treiber auf Betriebssystem fehlen. Es muss aktualisiert werden. Bitte kontaktieren Sie Ihren Händler.";
                    case AvailableLanguages.Dutch: return "Er ontbreken stuurprogramma's in het computer operating system. Sofware-update nodig. Bel svp Voorbeeld Dealer";
                    case AvailableLanguages.Suomi: return "Ajurit puuttuvat käyttöjärjestelmästä ja käyttöjärjestelmä tarvitsee päivityksen. Ota yhteyttä jälleenmyyjään.";
                    case AvailableLanguages.Swedish: return "Drivrutin saknas. Kontakta din återförsäljare.";
                    default: return "Drivers missing from computer operating system, it needs to be updated. Please contact your dealer.";
                }
            }
        }
        /// <summary>
        /// Label for the elevation-mask setting. Six languages have cases, and any other, such as
        /// Italian, reads "Elevation mask".
        /// </summary>
        public string GPS_ElevationMask
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Elevasjonsmaskering";
                    case AvailableLanguages.English: return "Elevation mask";
                    case AvailableLanguages.Deutsch: return "Elevationsmaske";
                    case AvailableLanguages.Dutch: return "Elevatie masker";
                    case AvailableLanguages.Suomi: return "Korkeusmaski";
                    case AvailableLanguages.Swedish: return "Elevationsmask";
                    default: return "Elevation mask";
                }
            }
        }
        /// <summary>
        /// Label for an embedded SIM. Only Dutch and Swedish have cases, so English, Norwegian and
        /// every other language get "Embedded SIM" from the default.
        /// </summary>
        public string GPS_EmbeddedSim
        {
            get
            {
                switch (SelectedLanguage)
                {                    
                    case AvailableLanguages.Dutch: return "Ingebouwde E-SIM";
                    case AvailableLanguages.Swedish: return "Inbyggt SIM";                
                    default: return "Embedded SIM";
                }
            }
        }
        /// <summary>
        /// Label for entering the name of a position system. All fourteen languages have a case, so
        /// the default is hit only by enum values not named here, and the English literal equals
        /// the default.
        /// </summary>
        public string GPS_EnterPosSysName
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Navn posisjonssystem";
                    case AvailableLanguages.English: return "Name position system";
                    case AvailableLanguages.Deutsch: return "Name des Positionierungssystem";
                    case AvailableLanguages.Dutch: return "Naam positiesysteem";
                    case AvailableLanguages.Espanol: return "Nombre de receptor GNSS";
                    case AvailableLanguages.French: return "Nom du sytème de position";
                    case AvailableLanguages.Italian: return "nome sistema di posizionamento";
                    case AvailableLanguages.Korean: return "위치 시스템 이름";
                    case AvailableLanguages.Russian: return "Имя позиции системы";
                    case AvailableLanguages.Suomi: return "Paikannusjärjestelmän nimi";
                    case AvailableLanguages.Swedish: return "Namn positioneringssystem";
                    case AvailableLanguages.Turkish: return "pozisyon sisteminin adı";
                    case AvailableLanguages.Czech: return "Jméno souřadnicového systému";
                    default: return "Name position system";
                }
            }
        }
    }
}
