/*
 * Supplies the localized labels and messages for the GNSS positioning setup screens as read-only
 * string properties on the partial AllTextStrings class. Each getter switches on the shared
 * enumAvailableLanguages value at the moment it is read and returns the literal for that language.
 * Any language without a case falls through to the English literal after the switch. No property
 * caches its result, so a change to enumAvailableLanguages shows up on the next read without any
 * refresh step. The set of languages covered differs from property to property, so an uncovered
 * language quietly gets English rather than an error.
 */
using System;

namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Label for the correction source choice. Norwegian, English, Dutch, Deutsch, Polish,
        /// Korean, Swedish and Suomi have cases here. Czech, Espanol, French, Italian, Russian,
        /// Turkish and Danish have none, so they show the English fallback.
        /// </summary>
        internal string GPS_TypeOfCorrection
        {
            get
            {
                // The switch reads enumAvailableLanguages each time the getter runs. Every case
                // returns, so control reaches the line after the switch only when the current
                // language has no case in this property. C# rejects two case labels for the same
                // enum member, so each language can hold at most one entry per property.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kilde korreksjon"; break;
                    case AvailableLanguages.English:
                        return "Correction source"; break;
                    case AvailableLanguages.Dutch:
                        return "Correctie bron"; break;
                    case AvailableLanguages.Deutsch:
                        return "Korretur-Quelle"; break;
                    case AvailableLanguages.Polish:
                        return "Rodzaj poprawek"; break;
                    case AvailableLanguages.Korean:
                        return "보정 타입"; break;
                    case AvailableLanguages.Swedish:
                        return "Korrektion"; break;
                    case AvailableLanguages.Suomi:
                        return "Korjauksen lähde"; break;
                }
                // Fallback for any language not listed above. With enumAvailableLanguages set to
                // Czech, no case matches and the getter returns this English text. It repeats the
                // English case's literal, so both have to be edited together for English users and
                // uncovered languages to keep seeing the same words.
                return "Correction source";
            }
        }
        /// <summary>
        /// Base station label, used under the name as it stands. It has cases for fourteen
        /// languages: every language that appears anywhere in this class except Danish.
        /// </summary>
        internal string GPS_BaszenlaLor
        {
            get
            {
                // Same pattern as every getter here: one return per language case, with no shared
                // table. Adding a language means adding a case to each property where it should
                // not fall back to English.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Basestasjon"; break;
                    case AvailableLanguages.English:
                        return "Base station"; break;
                    case AvailableLanguages.Czech:
                        return "Základnová stanice"; break;
                    case AvailableLanguages.Dutch:
                        return "Basisstation"; break;
                    case AvailableLanguages.Espanol:
                        return "Base ref. GNSS"; break;
                    case AvailableLanguages.French:
                        return "Station de base"; break;
                    case AvailableLanguages.Italian:
                        return "Staz. Base"; break;
                    case AvailableLanguages.Russian:
                        return "Базовая станция"; break;
                    case AvailableLanguages.Swedish:
                        return "Basstation"; break;
                    case AvailableLanguages.Turkish:
                        return "baz istasyonu"; break;
                    case AvailableLanguages.Deutsch:
                        return "Basisstation"; break;
                    case AvailableLanguages.Polish:
                        return "Stacja bazowa"; break;
                    case AvailableLanguages.Korean:
                        return "기준국"; break;
                    case AvailableLanguages.Suomi:
                        return "Tuki-asema"; break;
                }
                // Danish, or any other language with no case above, ends up here. For example,
                // Danish reads "Base station".
                return "Base station";
            }
        }
        /// <summary>
        /// NTRIP client label, with cases only for Norwegian, English, Dutch, Deutsch, Swedish and
        /// Suomi. Every other language falls back to English.
        /// </summary>
        internal string GPS_NTRIP
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    // Norwegian and Swedish return identical text through separate cases, so
                    // editing one leaves the other unchanged.
                    case AvailableLanguages.Norwegian:
                        return "NTRIP klient"; break;
                    case AvailableLanguages.English:
                        return "NTRIP client"; break;
                    case AvailableLanguages.Dutch:
                        return "NTRIP Client"; break;
                    case AvailableLanguages.Deutsch:
                        return "Ntrip Client"; break;
                    case AvailableLanguages.Swedish:
                        return "NTRIP klient"; break;
                    case AvailableLanguages.Suomi:
                        return "NTRIP asiakas"; break;
                }
                // Reached by Czech, Espanol, French, Italian, Russian, Turkish, Polish, Korean and
                // Danish, which all read "NTRIP client".
                return "NTRIP client";
            }
        }
        /// <summary>
        /// Power supply label. It covers the same six languages as GPS_NTRIP: Norwegian, English,
        /// Dutch, Deutsch, Swedish and Suomi.
        /// </summary>
        internal string GPS_PowerSupply
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Strømkilde"; break;
                    case AvailableLanguages.English:
                        return "Power supply"; break;
                    case AvailableLanguages.Dutch:
                        return "Voeding"; break;
                    case AvailableLanguages.Deutsch:
                        return "Stromversorgung"; break;
                    case AvailableLanguages.Swedish:
                        return "Strömförsörjning"; break;
                    case AvailableLanguages.Suomi:
                        return "Voimanlähde"; break;
                }
                // Any language outside those six, for example French, gets this English text.
                return "Power supply";
            }
        }
        /// <summary>
        /// Label for the cellular network connection. It has cases for fourteen languages, with
        /// Danish left to the fallback.
        /// </summary>
        internal string GPS_Cellular_Network
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Mobilnett"; break;
                    case AvailableLanguages.English:
                        return "Cellular network"; break;
                    case AvailableLanguages.Czech:
                        return "GSM sit"; break;
                    case AvailableLanguages.Dutch:
                        return "GSM netwerk"; break;
                    case AvailableLanguages.Espanol:
                        return "Red tlf.móv. /NTRIP"; break;
                    case AvailableLanguages.French:
                        return "Réseau céllulaire"; break;
                    case AvailableLanguages.Italian:
                        return "rete cellulare"; break;
                    case AvailableLanguages.Russian:
                        return "Сотовая сеть"; break;
                    case AvailableLanguages.Swedish:
                        return "Nätverk"; break;
                    case AvailableLanguages.Turkish:
                        return "hucresel ag"; break;
                    case AvailableLanguages.Deutsch:
                        return "Mobilfunk"; break;
                    // The Polish case returns the same English words as the fallback, so Polish
                    // users see English here whether this case exists or not.
                    case AvailableLanguages.Polish:
                        return "Cellular network"; break;
                    case AvailableLanguages.Korean:
                        return "CDMA 통신"; break;
                    case AvailableLanguages.Suomi:
                        return "Tietoverkko"; break;
                }
                // Danish and any language without a case read "Cellular network".
                return "Cellular network";
            }
        }
        /// <summary>
        /// Label naming both satellite systems, with cases for fourteen languages; Danish has none.
        /// </summary>
        internal string GPS_GlonassAndGPS
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "GPS og Glonass"; break;
                    case AvailableLanguages.English:
                        return "GPS and Glonass"; break;
                    case AvailableLanguages.Czech:
                        return "GPS a GLONASS"; break;
                    case AvailableLanguages.Dutch:
                        return "Glonass"; break;
                    case AvailableLanguages.Espanol:
                        return "GPS y GLONASS"; break;
                    case AvailableLanguages.French:
                        return "GPS et Glonass"; break;
                    case AvailableLanguages.Italian:
                        return "GPS e Glonass"; break;
                    case AvailableLanguages.Russian:
                        return "GPS и Глонасс"; break;
                    case AvailableLanguages.Swedish:
                        return "GPS och Glonass"; break;
                    case AvailableLanguages.Turkish:
                        return "GPS ve Glonass"; break;
                    case AvailableLanguages.Deutsch:
                        return "GPS und Glonass"; break;
                    case AvailableLanguages.Polish:
                        return "Glonass"; break;
                    case AvailableLanguages.Korean:
                        return "Glonass"; break;
                    case AvailableLanguages.Suomi:
                        return "GPS ja Glonass"; break;
                }
                // Danish falls back to this English pair of names.
                return "GPS and Glonass";
            }
        }
        /// <summary>
        /// Label for GLONASS alone. It has cases for twelve languages; Polish, Korean and Danish
        /// are absent and fall back to English. Most cases return the same spelling as the fallback
        /// and differ only in capitalization, while the Russian case uses Cyrillic.
        /// </summary>
        internal string GPS_Glonass
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Glonass"; break;
                    case AvailableLanguages.English:
                        return "Glonass"; break;
                    case AvailableLanguages.Czech:
                        return "GLONASS"; break;
                    case AvailableLanguages.Dutch:
                        return "Glonass"; break;
                    case AvailableLanguages.Espanol:
                        return "GLONASS"; break;
                    case AvailableLanguages.French:
                        return "Glonass"; break;
                    case AvailableLanguages.Italian:
                        return "Glonass"; break;
                    case AvailableLanguages.Russian:
                        return "Глонасс"; break;
                    case AvailableLanguages.Swedish:
                        return "Glonass"; break;
                    case AvailableLanguages.Turkish:
                        return "Glonass"; break;
                    case AvailableLanguages.Deutsch:
                        return "Glonass"; break;
                    case AvailableLanguages.Suomi:
                        return "Glonass"; break;
                }
                // Polish and Korean reach this line and get "Glonass", the same text the English
                // case returns.
                return "Glonass";
            }
        }
        /// <summary>
        /// Heading for the serial port settings. It has cases for fourteen languages, with Danish
        /// falling back. The Polish case returns the English literal unchanged.
        /// </summary>
        internal string GPS_ComPortSettings
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Comport innstillinger"; break;
                    case AvailableLanguages.English:
                        return "Comport settings"; break;
                    case AvailableLanguages.Czech:
                        return "Nastavení COM portu"; break;
                    case AvailableLanguages.Dutch:
                        return "COM poort instellingen"; break;
                    case AvailableLanguages.Espanol:
                        return "Ajustes puertos COM"; break;
                    case AvailableLanguages.French:
                        return "Paramètres port COM "; break;
                    case AvailableLanguages.Italian:
                        return "settaggi COM"; break;
                    case AvailableLanguages.Russian:
                        return "Настройки COM порта"; break;
                    case AvailableLanguages.Swedish:
                        return "comport inställningar"; break;
                    case AvailableLanguages.Turkish:
                        return "ayarlamalar"; break;
                    case AvailableLanguages.Deutsch:
                        return "ComPort - Einstellungen"; break;
                    case AvailableLanguages.Polish:
                        return "Comport settings"; break;
                    case AvailableLanguages.Korean:
                        return "통신포트 세팅"; break;
                    case AvailableLanguages.Suomi:
                        return "COM portin asetukset"; break;
                }
                // Danish, and any language not listed above, gets "Comport settings".
                return "Comport settings";
            }
        }
        /// <summary>
        /// Message shown when an incoming NMEA sentence is not recognized. It has cases for
        /// fourteen languages; Polish returns the English text. In most languages its wording ends
        /// with the same words as GPS_NotRecognized, but the two properties are separate literals
        /// and must be kept in step by hand.
        /// </summary>
        internal string GPS_CouldNotParse
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "NMEA streng ikke gjenkjent"; break;
                    case AvailableLanguages.English:
                        return "NMEA string not recognized"; break;
                    case AvailableLanguages.Czech:
                        return "NMEA zpravy nejsou rozpoznány"; break;
                    case AvailableLanguages.Dutch:
                        return "NMEA bericht niet herkend"; break;
                    case AvailableLanguages.Espanol:
                        return "Cadena NMEA no reconocida"; break;
                    case AvailableLanguages.French:
                        return "Chaine NMEA non reconnu"; break;
                    case AvailableLanguages.Italian:
                        return "NMEA stringa non riconosciuta"; break;
                    case AvailableLanguages.Russian:
                        return "NMEA строка не распознана"; break;
                    case AvailableLanguages.Swedish:
                        return "NMEA sträng känns inte igen"; break;
                    case AvailableLanguages.Turkish:
                        return "NMEA tanımlanamadı."; break;
                    case AvailableLanguages.Deutsch:
                        return "NMEA String nicht erkannt"; break;
                    case AvailableLanguages.Polish:
                        return "NMEA string not recognized"; break;
                    case AvailableLanguages.Korean:
                        return "NMEA 스트링 인식 불가능"; break;
                    case AvailableLanguages.Suomi:
                        return "NMEA merkkijonoa ei tunnisteta"; break;
                }
                // Danish falls back to this English message.
                return "NMEA string not recognized";
            }
        }
        /// <summary>
        /// The "not recognized" phrase on its own, with no subject and starting lowercase in most
        /// languages. Polish, Korean and Danish have no case and get "not recognized" from the
        /// fallback.
        /// </summary>
        internal string GPS_NotRecognized
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "ikke gjenkjent"; break;
                    case AvailableLanguages.English:
                        return "not recognized"; break;
                    case AvailableLanguages.Czech:
                        return "nejsou rozpoznány"; break;
                    case AvailableLanguages.Dutch:
                        return "niet herkend"; break;
                    case AvailableLanguages.Espanol:
                        return "no reconocida"; break;
                    case AvailableLanguages.French:
                        return "non reconnu"; break;
                    case AvailableLanguages.Italian:
                        return "non riconosciuta"; break;
                    case AvailableLanguages.Russian:
                        return "не распознана"; break;
                    case AvailableLanguages.Swedish:
                        return "känns inte igen"; break;
                    case AvailableLanguages.Turkish:
                        return "tanımlanamadı."; break;
                    case AvailableLanguages.Deutsch:
                        return "nicht erkannt"; break;
                    // The Suomi wording here is not the tail of the Suomi text in
                    // GPS_CouldNotParse, unlike most of the other languages.
                    case AvailableLanguages.Suomi:
                        return "Ei tunnettu"; break;
                }
                // Polish and Korean land here and read "not recognized", which matches the end of
                // the English text they get from GPS_CouldNotParse.
                return "not recognized";
            }
        }
        /// <summary>
        /// Warning for poor GNSS accuracy, with cases for fourteen languages. The English case
        /// comes first here, but the order of case labels has no effect on which literal is
        /// returned.
        /// </summary>
        internal string GPS_InsufficientAccuracy
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Poor accuracy of GNSS"; break;
                    case AvailableLanguages.Norwegian:
                        return "For dårlig nøyaktighet på GNSS."; break;
                    case AvailableLanguages.Czech:
                        return "Slabá přesnost z GNSS"; break;
                    case AvailableLanguages.Dutch:
                        return "Slechte GNSS nauwkeurigheid"; break;
                    case AvailableLanguages.Espanol:
                        return "Precisión GNSS baja"; break;
                    case AvailableLanguages.French:
                        return "Faible précision GNSS"; break;
                    case AvailableLanguages.Italian:
                        return "Precisione bassa dei GNSS"; break;
                    case AvailableLanguages.Russian:
                        return "Плохая точность GNSS"; break;
                    case AvailableLanguages.Swedish:
                        return "För dålig GNSS-noggrannhet"; break;
                    case AvailableLanguages.Turkish:
                        return "Zayıf GNSS hassasiyeti"; break;
                    case AvailableLanguages.Deutsch:
                        return "Schlechte GNSS-Genauigkeit"; break;
                    case AvailableLanguages.Polish:
                        return "Niska dokladnosc GPs"; break;
                    case AvailableLanguages.Korean:
                        return "GPS 신호 불량"; break;
                    case AvailableLanguages.Suomi:
                        return "GNSS:n heikko tarkkuus"; break;
                }
                // Danish and any uncovered language get the English warning.
                return "Poor accuracy of GNSS";
            }
        }
        /// <summary>
        /// Message for when no GNSS contact exists, with cases for fourteen languages in a
        /// different order from the properties around it. Danish falls back to English.
        /// </summary>
        internal string GPS_NoContact
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ingen kontakt med GNSS"; break;
                    case AvailableLanguages.English:
                        return "No contact with GNSS"; break;
                    case AvailableLanguages.Czech:
                        return "Bez spojení s GNSS"; break;
                    case AvailableLanguages.Swedish:
                        return "Ingen kontakt med GNSS"; break;
                    case AvailableLanguages.Deutsch:
                        return "Kein Kontakt mit GNSS"; break;
                    case AvailableLanguages.Suomi:
                        return "Ei yhteyttä GNSS"; break;
                    case AvailableLanguages.Dutch:
                        return "Geen contact met GPS/GNSS-ontvanger"; break;
                    case AvailableLanguages.Espanol:
                        return "Fallo comunicación c/GNSS"; break;
                    case AvailableLanguages.French:
                        return "Pas de connection avec GNSS"; break;
                    case AvailableLanguages.Italian:
                        return "Nessuna conn. GNSS"; break;
                    case AvailableLanguages.Russian:
                        return "Нет связи с GNSS"; break;
                    case AvailableLanguages.Turkish:
                        return "GNSS ile baglantı yok"; break;
                    case AvailableLanguages.Polish:
                        return "Brak sygnalu GPS"; break;
                    case AvailableLanguages.Korean:
                        return "GPS 감지 실패"; break;
                }
                // Danish reads "No contact with GNSS".
                return "No contact with GNSS";
            }
        }
        /// <summary>
        /// Advice to check the link between the computer and the GNSS receiver. Only Norwegian,
        /// English, Dutch, Deutsch, Swedish and Suomi have cases.
        /// </summary>
        internal string GPS_CheckCableConnection
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sjekk forbindelsen mellom computer og GNSS"; break;
                    case AvailableLanguages.English:
                        return "Check connection between computer and GNSS"; break;
                    case AvailableLanguages.Dutch:
                        return "Check kabels tussen box en scherm"; break;
                    // The Deutsch case returns the English sentence, so Deutsch users see the same
                    // text as the fallback.
                    case AvailableLanguages.Deutsch:
                        return "Check connection between computer and GNSS"; break;
                    case AvailableLanguages.Swedish:
                        return "Kontrollera kontakt mellan display och GNSS"; break;
                    case AvailableLanguages.Suomi:
                        return "Tarkista GNSS vastaanottimen ja tietokoneen välinen yhteys"; break;
                }
                // Czech, Espanol, French, Italian, Russian, Turkish, Polish, Korean and Danish all
                // reach this English fallback.
                return "Check connection between computer and GNSS";
            }
        }
        /// <summary>
        /// Text under the name as it stands. It is one of the few properties with a Danish case,
        /// giving fifteen cases in all. Twelve of them return exactly the fallback literal; Czech,
        /// Danish and Russian have literals of their own.
        /// </summary>
        internal string GPS_Zaltetro
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Zaltetro"; break;
                    case AvailableLanguages.English:
                        return "Zaltetro"; break;
                    case AvailableLanguages.Czech:
                        return "Města"; break;
                    case AvailableLanguages.Danish:
                        return "Mester"; break;
                    case AvailableLanguages.Dutch:
                        return "Zaltetro"; break;
                    case AvailableLanguages.Espanol:
                        return "Zaltetro"; break;
                    case AvailableLanguages.French:
                        return "Zaltetro"; break;
                    case AvailableLanguages.Italian:
                        return "Zaltetro"; break;
                    case AvailableLanguages.Russian:
                        return ""; break;
                    case AvailableLanguages.Swedish:
                        return "Zaltetro"; break;
                    case AvailableLanguages.Turkish:
                        return "Zaltetro"; break;
                    case AvailableLanguages.Deutsch:
                        return "Zaltetro"; break;
                    case AvailableLanguages.Polish:
                        return "Zaltetro"; break;
                    case AvailableLanguages.Korean:
                        return "Zaltetro"; break;
                    case AvailableLanguages.Suomi:
                        return "Zaltetro"; break;
                }
                // Removing any of the twelve cases that match this literal would leave their
                // output unchanged; only the Czech, Danish and Russian cases change what is shown.
                return "Zaltetro";
            }
        }
        /// <summary>
        /// Short name for the satellite positioning system, with fifteen cases including Danish.
        /// Polish and Korean return "GPS"; every other case returns "GNSS", the same as the
        /// fallback.
        /// </summary>
        internal string GPS_GPS
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "GNSS"; break;
                    case AvailableLanguages.English:
                        return "GNSS"; break;
                    case AvailableLanguages.Czech:
                        return "GNSS"; break;
                    case AvailableLanguages.Danish:
                        return "GNSS"; break;
                    case AvailableLanguages.Dutch:
                        return "GNSS"; break;
                    case AvailableLanguages.Espanol:
                        return "GNSS"; break;
                    case AvailableLanguages.French:
                        return "GNSS"; break;
                    case AvailableLanguages.Italian:
                        return "GNSS"; break;
                    case AvailableLanguages.Russian:
                        return "GNSS"; break;
                    case AvailableLanguages.Swedish:
                        return "GNSS"; break;
                    case AvailableLanguages.Turkish:
                        return "GNSS"; break;
                    case AvailableLanguages.Deutsch:
                        return "GNSS"; break;
                    case AvailableLanguages.Polish:
                        // Polish and Korean are the only cases whose result differs from the
                        // fallback, so they are the only ones whose removal would change the text
                        // shown.
                        return "GPS"; break;
                    case AvailableLanguages.Korean:
                        return "GPS"; break;
                    case AvailableLanguages.Suomi:
                        return "GNSS"; break;
                }
                // Any language without a case gets "GNSS", the same as thirteen of the fifteen
                // cases.
                return "GNSS";
            }
        }
        /// <summary>
        /// Antenna label, with cases for fourteen languages. Danish has none and reads "Antenna".
        /// The Polish case also returns the English spelling.
        /// </summary>
        internal string GPS_Antenna
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Antenne"; break;
                    case AvailableLanguages.English:
                        return "Antenna"; break;
                    case AvailableLanguages.Czech:
                        return "Anténa"; break;
                    case AvailableLanguages.Dutch:
                        return "Antenne"; break;
                    case AvailableLanguages.Espanol:
                        return "Antena"; break;
                    case AvailableLanguages.French:
                        return "Antenne"; break;
                    case AvailableLanguages.Italian:
                        return "Antenna"; break;
                    case AvailableLanguages.Russian:
                        return "Антенна"; break;
                    case AvailableLanguages.Swedish:
                        return "Antenn"; break;
                    case AvailableLanguages.Turkish:
                        return "Anten"; break;
                    case AvailableLanguages.Deutsch:
                        return "Antenne"; break;
                    case AvailableLanguages.Polish:
                        return "Antenna"; break;
                    case AvailableLanguages.Korean:
                        return "안테나"; break;
                    case AvailableLanguages.Suomi:
                        return "Antenni"; break;
                }
                // Danish and any uncovered language read the English word.
                return "Antenna";
            }
        }
        /// <summary>
        /// Heading for the GNSS measurements, despite the property name referring to lengths. It
        /// has fifteen cases, including Danish, whose literal matches the Norwegian one.
        /// </summary>
        internal string GPS_GPS_Lengths
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "GNSS mål"; break;
                    case AvailableLanguages.English:
                        return "GNSS measurements"; break;
                    case AvailableLanguages.Czech:
                        return "GNSS měření"; break;
                    case AvailableLanguages.Danish:
                        return "GNSS mål"; break;
                    case AvailableLanguages.Dutch:
                        return "GNSS metingen"; break;
                    case AvailableLanguages.Espanol:
                        return "Lecturas GNSS"; break;
                    case AvailableLanguages.French:
                        return "Mesures GNSS"; break;
                    case AvailableLanguages.Italian:
                        return "Misure GNSS"; break;
                    case AvailableLanguages.Russian:
                        return "GNSS измерения"; break;
                    case AvailableLanguages.Swedish:
                        return "GNSS mått"; break;
                    case AvailableLanguages.Turkish:
                        return "GNSS olcumu"; break;
                    case AvailableLanguages.Deutsch:
                        return "GNSS-Messungen"; break;
                    case AvailableLanguages.Polish:
                        return "GPS pomiary"; break;
                    case AvailableLanguages.Korean:
                        return "GPS 측정"; break;
                    case AvailableLanguages.Suomi:
                        return "GNSS mittaukset"; break;
                }
                // Reached only by languages with no case above, which among those used in this
                // class means none, since all fifteen have cases here.
                return "GNSS measurements";
            }
        }
        /// <summary>
        /// Title for the GNSS setup screen, with fifteen cases including Danish. The Italian case
        /// returns the English words.
        /// </summary>
        internal string GPS_GPSSetup
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "GNSS oppsett"; break;
                    case AvailableLanguages.English:
                        return "GNSS setup"; break;
                    case AvailableLanguages.Czech:
                        return "Nastaveni GNSS"; break;
                    case AvailableLanguages.Danish:
                        return "GNSS opsætning"; break;
                    case AvailableLanguages.Dutch:
                        return "GNSS instellingen"; break;
                    case AvailableLanguages.Espanol:
                        return "Config.GNSS"; break;
                    case AvailableLanguages.French:
                        return "Paramètre GNSS"; break;
                    case AvailableLanguages.Italian:
                        return "GNSS setup"; break;
                    case AvailableLanguages.Russian:
                        return "GNSS установка"; break;
                    case AvailableLanguages.Swedish:
                        return "GNSS Inställningar"; break;
                    case AvailableLanguages.Turkish:
                        return "Conf. GNSS"; break;
                    case AvailableLanguages.Deutsch:
                        return "GNSS-Setup"; break;
                    case AvailableLanguages.Polish:
                        return "GPS ustawienia"; break;
                    case AvailableLanguages.Korean:
                        return "GPS 셋업"; break;
                    case AvailableLanguages.Suomi:
                        return "GNSS asetukset"; break;
                }
                // No language used anywhere in this class reaches this line, because each one has
                // a case above. It still guards any other value of enumAvailableLanguages.
                return "GNSS setup";
            }
        }
        /// <summary>
        /// Label for importing a project, with fifteen cases in an order that starts with the
        /// Nordic languages. Each language maps to its own literal.
        /// </summary>
        internal string GPS_ImportProject
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Importer prosjekt"; break;
                    case AvailableLanguages.English:
                        return "Import project"; break;
                    case AvailableLanguages.Czech:
                        return "Importuj projekt"; break;
                    case AvailableLanguages.Suomi:
                        return "Tuo projekti"; break;
                    case AvailableLanguages.Swedish:
                        return "Importerar projekt"; break;
                    case AvailableLanguages.Danish:
                        return "Importer projekt"; break;
                    case AvailableLanguages.Deutsch:
                        return "Importiere Projekt"; break;
                    case AvailableLanguages.Dutch:
                        return "Importeer project"; break;
                    case AvailableLanguages.Espanol:
                        return "Importar proyecto"; break;
                    case AvailableLanguages.French:
                        return "Importer projet"; break;
                    case AvailableLanguages.Italian:
                        return "Importa Progetto"; break;
                    case AvailableLanguages.Russian:
                        return "Импорт проекта"; break;
                    case AvailableLanguages.Turkish:
                        return "proje girisi"; break;
                    case AvailableLanguages.Polish:
                        return "Import projektu"; break;
                    case AvailableLanguages.Korean:
                        return "프로젝트 불러오기"; break;
                }
                // As with the other fifteen-case properties, this English text is shown only for a
                // language value that has no case above.
                return "Import project";
            }
        }
        /// <summary>
        /// Heading for the list of project files found on USB storage. It has fifteen cases, and in
        /// several of them the text ends with a colon, presumably to introduce a list. The Polish
        /// case returns the English text.
        /// </summary>
        internal string GPS_ProjectFilesOnUSB
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Prosjektfiler på USB:"; break;
                    case AvailableLanguages.English:
                        return "Project files on USB:"; break;
                    case AvailableLanguages.Czech:
                        return "Soubory projektu na USB:"; break;
                    case AvailableLanguages.Suomi:
                        return "Projekti tiedostot USB muistilla"; break;
                    case AvailableLanguages.Swedish:
                        return "Projektfiler på USB"; break;
                    case AvailableLanguages.Danish:
                        return "Projektfil på UBS:"; break;
                    case AvailableLanguages.Deutsch:
                        return "Projektdateien auf USB"; break;
                    case AvailableLanguages.Dutch:
                        return "Projectfiles op USB-stick"; break;
                    case AvailableLanguages.Espanol:
                        return "Ficheros proyecto unidad USB:"; break;
                    case AvailableLanguages.French:
                        return "Fichier projet sur USB:"; break;
                    case AvailableLanguages.Italian:
                        return "Progetto nell'USB"; break;
                    case AvailableLanguages.Russian:
                        return "Файлы проекта на USB"; break;
                    case AvailableLanguages.Turkish:
                        return "USB de proje dosyaları"; break;
                    case AvailableLanguages.Polish:
                        return "Project files on USB:"; break;
                    case AvailableLanguages.Korean:
                        return "USB 프로젝트 파일:"; break;
                }
                // Languages without a case get the English heading, colon included.
                return "Project files on USB:";
            }
        }
        /// <summary>
        /// The "on USB" phrase on its own, with fourteen cases. Korean has no case here, although
        /// GPS_ProjectFilesOnUSB has a Korean entry.
        /// </summary>
        internal string GPS_OnUSB
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "på USB"; break;
                    case AvailableLanguages.English:
                        return "on USB"; break;
                    case AvailableLanguages.Czech:
                        return "na USB"; break;
                    case AvailableLanguages.Suomi:
                        return "USB muistilla"; break;
                    case AvailableLanguages.Swedish:
                        return "på USB"; break;
                    case AvailableLanguages.Danish:
                        return "på UBS"; break;
                    case AvailableLanguages.Deutsch:
                        return "auf USB"; break;
                    case AvailableLanguages.Dutch:
                        return "op USB-stick"; break;
                    case AvailableLanguages.Espanol:
                        return "unidad USB"; break;
                    case AvailableLanguages.French:
                        return "sur USB"; break;
                    case AvailableLanguages.Italian:
                        return "nell'USB"; break;
                    case AvailableLanguages.Russian:
                        return "на USB"; break;
                    case AvailableLanguages.Turkish:
                        return "USB dosyaları"; break;
                    case AvailableLanguages.Polish:
                        return "on USB"; break;
                }
                // Korean reaches this line and reads "on USB". The Polish case above returns the
                // same text.
                return "on USB";
            }
        }
        /// <summary>
        /// NMEA label, with fourteen cases; Danish has none. Every case except Dutch returns
        /// "NMEA", the same as the fallback, while the Dutch case returns different wording.
        /// </summary>
        internal string GPS_NMEA
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "NMEA"; break;
                    case AvailableLanguages.English:
                        return "NMEA"; break;
                    case AvailableLanguages.Czech:
                        return "NMEA"; break;
                    case AvailableLanguages.Suomi:
                        return "NMEA"; break;
                    case AvailableLanguages.Swedish:
                        return "NMEA"; break;
                    case AvailableLanguages.Deutsch:
                        return "NMEA"; break;
                    // The only case whose result differs from the fallback, so it is the only one
                    // that changes anything for its language.
                    case AvailableLanguages.Dutch:
                        return "GPS Contact"; break;
                    case AvailableLanguages.Espanol:
                        return "NMEA"; break;
                    case AvailableLanguages.French:
                        return "NMEA"; break;
                    case AvailableLanguages.Italian:
                        return "NMEA"; break;
                    case AvailableLanguages.Russian:
                        return "NMEA"; break;
                    case AvailableLanguages.Turkish:
                        return "NMEA"; break;
                    case AvailableLanguages.Polish:
                        return "NMEA"; break;
                    case AvailableLanguages.Korean:
                        return "NMEA"; break;
                }
                // Danish falls back to "NMEA", the same text most cases return.
                return "NMEA";
            }
        }
        /// <summary>
        /// Serial parity label, with fourteen cases. Czech, Deutsch, Polish and Korean return the
        /// English word "Parity", as the fallback does.
        /// </summary>
        internal string GPS_Parity
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Paritet"; break;
                    case AvailableLanguages.English:
                        return "Parity"; break;
                    case AvailableLanguages.Czech:
                        return "Parity"; break;
                    case AvailableLanguages.Swedish:
                        return "Paritet"; break;
                    case AvailableLanguages.Deutsch:
                        return "Parity"; break;
                    case AvailableLanguages.Suomi:
                        return "Pariteetti"; break;
                    case AvailableLanguages.Dutch:
                        return "Pariteit"; break;
                    case AvailableLanguages.Espanol:
                        return "Paridad"; break;
                    case AvailableLanguages.French:
                        return "Parité"; break;
                    case AvailableLanguages.Italian:
                        return "Parità"; break;
                    case AvailableLanguages.Russian:
                        return "Равенство"; break;
                    case AvailableLanguages.Turkish:
                        return "Parite"; break;
                    case AvailableLanguages.Polish:
                        return "Parity"; break;
                    case AvailableLanguages.Korean:
                        return "Parity"; break;
                }
                // Danish, the only language used in this class with no case here, reads "Parity".
                return "Parity";
            }
        }
        /// <summary>
        /// Option label for a single-antenna setup. It covers Norwegian, English, Dutch, Deutsch,
        /// Polish, Korean, Swedish and Suomi, the same eight languages as GPS_DoubleGPS.
        /// </summary>
        internal string GPS_SingleGPS
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "En antenne"; break;
                    case AvailableLanguages.English:
                        return "One antenna"; break;
                    case AvailableLanguages.Dutch:
                        return "Eén antenne"; break;
                    case AvailableLanguages.Deutsch:
                        return "Eine Antenne"; break;
                    case AvailableLanguages.Polish:
                        return "Single GPS"; break;
                    case AvailableLanguages.Korean:
                        return "싱글 GPS"; break;
                    case AvailableLanguages.Swedish:
                        return "En antenn"; break;
                    case AvailableLanguages.Suomi:
                        return "Yksi antenni"; break;
                }
                // Czech, Espanol, French, Italian, Russian, Turkish and Danish reach this line and
                // show "One antenna".
                return "One antenna";
            }
        }
        /// <summary>
        /// Option label for a two-antenna setup, with the same eight language cases as
        /// GPS_SingleGPS. Keeping the two sets equal means both options appear in the same language
        /// on screen.
        /// </summary>
        internal string GPS_DoubleGPS
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "To antenne"; break;
                    case AvailableLanguages.English:
                        return "Two antenna"; break;
                    case AvailableLanguages.Dutch:
                        return "Twee antenne"; break;
                    case AvailableLanguages.Deutsch:
                        return "Zwei Antennen"; break;
                    case AvailableLanguages.Polish:
                        return "Double GPS"; break;
                    case AvailableLanguages.Korean:
                        return "듀얼 GPS"; break;
                    case AvailableLanguages.Swedish:
                        return "Två antenner"; break;
                    case AvailableLanguages.Suomi:
                        return "Kaksi antennia"; break;
                }
                // Languages outside those eight show "Two antenna" here and "One antenna" in
                // GPS_SingleGPS, so both options switch to English together.
                return "Two antenna";
            }
        }
        /// <summary>
        /// Label asking for the kind of positioning system. It has fourteen cases; Danish has none,
        /// and the Polish case returns the English text.
        /// </summary>
        internal string GPS_TypeOfPositionSystem
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Type posisjonssystem"; break;
                    case AvailableLanguages.English:
                        return "Type of position system"; break;
                    case AvailableLanguages.Czech:
                        return "Souřadnicový systém"; break;
                    case AvailableLanguages.Swedish:
                        return "Typ av positioneringssystem"; break;
                    case AvailableLanguages.Deutsch:
                        return "Typ des Positionierungssystem"; break;
                    case AvailableLanguages.Suomi:
                        return "Paikannujärjestelmän tyyppi"; break;
                    case AvailableLanguages.Dutch:
                        return "Type positiesysteem"; break;
                    case AvailableLanguages.Espanol:
                        return "Tipo de receptor GNSS"; break;
                    case AvailableLanguages.French:
                        return "Type de système de position"; break;
                    case AvailableLanguages.Italian:
                        return "tipo di sistema di posizionamento"; break;
                    case AvailableLanguages.Russian:
                        return "Тип позиции системы"; break;
                    case AvailableLanguages.Turkish:
                        return "sistem pozisyonunun tipi"; break;
                    case AvailableLanguages.Polish:
                        return "Type of position system"; break;
                    case AvailableLanguages.Korean:
                        return "위치 시스템 타입"; break;
                }
                // Danish falls back to this English label.
                return "Type of position system";
            }
        }
        /// <summary>
        /// Label for the positioning system's name. It covers the same fourteen languages as
        /// GPS_TypeOfPositionSystem, so the two labels always switch to English for the same set of
        /// languages.
        /// </summary>
        internal string GPS_EnterPosSysName
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Navn posisjonssystem"; break;
                    case AvailableLanguages.English:
                        return "Name position system"; break;
                    case AvailableLanguages.Czech:
                        return "Jméno souřadnicového systému"; break;
                    case AvailableLanguages.Swedish:
                        return "Namn positioneringssystem"; break;
                    case AvailableLanguages.Deutsch:
                        return "Name des Positionierungssystem"; break;
                    case AvailableLanguages.Suomi:
                        return "Paikannusjärjestelmän nimi"; break;
                    case AvailableLanguages.Dutch:
                        return "Naam positiesysteem"; break;
                    case AvailableLanguages.Espanol:
                        return "Nombre de receptor GNSS"; break;
                    case AvailableLanguages.French:
                        return "Nom du sytème de position"; break;
                    case AvailableLanguages.Italian:
                        return "nome sistema di posizionamento"; break;
                    case AvailableLanguages.Russian:
                        return "Имя позиции системы"; break;
                    case AvailableLanguages.Turkish:
                        return "pozisyon sisteminin adı"; break;
                    case AvailableLanguages.Polish:
                        return "Name position system"; break;
                    case AvailableLanguages.Korean:
                        return "위치 시스템 이름"; break;
                }
                // Danish and any uncovered language get "Name position system".
                return "Name position system";
            }
        }
        /// <summary>
        /// Label for the receiver's brand, with fourteen cases. The Korean case returns the English
        /// word, so Korean and Danish users both see "Brand".
        /// </summary>
        internal string GPS_Brand
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Merke"; break;
                    case AvailableLanguages.English:
                        return "Brand"; break;
                    case AvailableLanguages.Czech:
                        return "GNSS značka"; break;
                    case AvailableLanguages.Swedish:
                        return "Märke"; break;
                    case AvailableLanguages.Deutsch:
                        return "Hersteller"; break;
                    case AvailableLanguages.Suomi:
                        return "Merkki"; break;
                    case AvailableLanguages.Dutch:
                        return "Merk"; break;
                    case AvailableLanguages.Espanol:
                        return "Marca"; break;
                    case AvailableLanguages.French:
                        return "Marque"; break;
                    case AvailableLanguages.Italian:
                        return "Marca"; break;
                    case AvailableLanguages.Russian:
                        return "Бренд"; break;
                    case AvailableLanguages.Turkish:
                        return "Marka"; break;
                    case AvailableLanguages.Polish:
                        return "Marka"; break;
                    case AvailableLanguages.Korean:
                        return "Brand"; break;
                }
                // Danish reaches this line because it has no case above.
                return "Brand";
            }
        }
        /// <summary>
        /// Label for the serial ports in use, with fourteen cases. The Polish and Korean cases
        /// return the English text word for word. It is worded separately from GPS_ComPortSettings,
        /// so each of the two needs its own edit.
        /// </summary>
        internal string GPS_ComPortsUsed
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Comporter brukt"; break;
                    case AvailableLanguages.English:
                        return "Comports used"; break;
                    case AvailableLanguages.Czech:
                        return "Použité COM porty"; break;
                    case AvailableLanguages.Swedish:
                        return "Använd comport"; break;
                    case AvailableLanguages.Deutsch:
                        return "Benutzte ComPorts"; break;
                    case AvailableLanguages.Suomi:
                        return "Käytetyt COM portit"; break;
                    case AvailableLanguages.Dutch:
                        return "COM-poort gebruikt"; break;
                    case AvailableLanguages.Espanol:
                        return "Puertos COM usados"; break;
                    case AvailableLanguages.French:
                        return "Port Com utilisé"; break;
                    case AvailableLanguages.Italian:
                        return "COM usate"; break;
                    case AvailableLanguages.Russian:
                        return "Используемые COM порты"; break;
                    case AvailableLanguages.Turkish:
                        return "kullanılan komportlar"; break;
                    case AvailableLanguages.Polish:
                        return "Comports used"; break;
                    case AvailableLanguages.Korean:
                        return "Comports used"; break;
                }
                // Danish, the only language used in this class without a case here, reads
                // "Comports used".
                return "Comports used";
            }
        }
    }
}
