/*
 * Supplies the display text for receiver, serial-port and NMEA-related labels, each as a read-only
 * string property of this partial class. Every getter switches on the enumAvailableLanguages value
 * held elsewhere in the class and returns a literal for that language. Nothing is cached, so a
 * string a caller keeps does not follow later language changes. Each switch has one section
 * carrying the default label, and that section's literal is returned for any value no other label
 * names. Several properties return one literal for every language, so for them the selected
 * language has no effect.
 */
namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Reads enumAvailableLanguages on every access and returns that language's literal. A
        /// caller that stores the result has to read the property again after the language changes
        /// to pick up the new text.
        /// </summary>
        internal string GPS_TypeOfNMAstring
        {
            get
            {
                // C# requires every path through a getter to return a value. This switch meets
                // that rule only because it has a default label and every section ends in return.
                // Removing default without adding a return after the switch would stop the class
                // compiling.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Typ NMEA zpráv";

                    // default shares a section with English, so any AvailableLanguages value that
                    // no label here names gets the English literal. That includes a value cast
                    // from an out-of-range integer. Where default sits among the labels has no
                    // effect on which section matches.
                    default:
                    case AvailableLanguages.English:
                        return "Type of NMEA";

                    case AvailableLanguages.Norwegian:
                        return "Type NMEA";

                    case AvailableLanguages.Swedish:
                        return "Typ NMEA";

                    case AvailableLanguages.Deutsch:
                        return "NMEA-Typ";

                    case AvailableLanguages.Suomi:
                        return "NMEA tyyppi";

                    case AvailableLanguages.Dutch:
                        return "NMEA boodschap";

                    case AvailableLanguages.Espanol:
                        return "Tipo de NMEA";

                    case AvailableLanguages.French:
                        return "Type de NMEA";

                    case AvailableLanguages.Italian:
                        return "tipo di NMEA";

                    case AvailableLanguages.Russian:
                        return "Тип NMEA";

                    case AvailableLanguages.Turkish:
                        return "NMEA tipi";

                    // Polish returns the same text as English, but from its own section. Editing
                    // the English literal therefore leaves the Polish one unchanged.
                    case AvailableLanguages.Polish:
                        return "Type of NMEA";

                    case AvailableLanguages.Korean:
                        return "NMEA 타입";
                }
            }
        }
        /// <summary>
        /// The same literal is returned by three independent sections: the default group, Dutch
        /// with Italian, and Polish with Korean. Changing the default group's text does not change
        /// what Dutch, Italian, Polish or Korean show.
        /// </summary>
        internal string GPS_BaudRate
        {
            get
            {
                // C# matches a switch by the value's label, not by section order. Korean therefore
                // runs its own section even though the default group above gives the identical
                // result.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Rychlost přenosu";

                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                        return "Baudrate";

                    // Suomi, Espanol, French, Russian and Turkish each have their own section.
                    // These are the only languages here whose text differs from the shared
                    // literal, apart from Czech.
                    case AvailableLanguages.Suomi:
                        return "Siirtonopeus";

                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Italian:
                        return "Baudrate";

                    case AvailableLanguages.Espanol:
                        return "Veloc.baudios";

                    case AvailableLanguages.French:
                        return "Vitesse";

                    case AvailableLanguages.Russian:
                        return "Скорость";

                    case AvailableLanguages.Turkish:
                        return "baud hızı";

                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "Baudrate";
                }
            }
        }
        /// <summary>
        /// Languages fall into seven literals. Norwegian and Swedish share one section, the default
        /// group holds English, Deutsch, Suomi and Dutch, and Polish with Korean repeat the default
        /// text from a separate section.
        /// </summary>
        internal string GPS_StopBits
        {
            get
            {
                // A label may appear only once in a switch, so moving a language to another
                // section means deleting its old label. Leaving both in place is a compile error.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Stpbity";

                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                        return "Stopbits";

                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                        return "Stoppbit";

                    case AvailableLanguages.Espanol:
                        return "Bits parada";

                    case AvailableLanguages.French:
                        return "Bits de stop";

                    case AvailableLanguages.Italian:
                        return "bit di stop";

                    case AvailableLanguages.Russian:
                        return "Стоп биты";

                    case AvailableLanguages.Turkish:
                        return "stopbit";

                    // This section's result equals the default group's, so merging the two would
                    // not change any output. They are maintained as separate literals.
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "Stopbits";
                }
            }
        }
        /// <summary>
        /// Uses the same language grouping as GPS_StopBits, section for section. Norwegian and
        /// Swedish are paired, and Polish with Korean repeat the default group's literal.
        /// </summary>
        internal string GPS_DataBits
        {
            get
            {
                // With Italian selected, the Italian label matches and its own literal is
                // returned. The default section is used only for values no label here names.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Databity";

                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                        return "Databits";

                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                        return "Databit";

                    case AvailableLanguages.Espanol:
                        return "Bits datos";

                    case AvailableLanguages.French:
                        return "Bits de données";

                    case AvailableLanguages.Italian:
                        return "bit di dati";

                    case AvailableLanguages.Russian:
                        return "Данные биты";

                    case AvailableLanguages.Turkish:
                        return "data bid";

                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "Databits";
                }
            }
        }

        /// <summary>
        /// Every named language, Czech included, sits in the single section that also carries
        /// default, so the getter returns one literal whatever enumAvailableLanguages holds. Adding
        /// a per-language literal means splitting that language's label into a new section.
        /// </summary>
        internal string GPS_Alrinor
        {
            get
            {
                // Even with a single section, the switch still reads enumAvailableLanguages on
                // every access, but no value of it changes the result.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Espanol:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "Alrinor";

                }
            }
        }
        /// <summary>
        /// The result depends only on whether the language is Italian. Italian has its own section
        /// and literal, and every other value, named or not, reaches the default group. For
        /// example, Suomi matches a label in the default group and gets the shared literal.
        /// </summary>
        internal string GPS_Septentrio
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Espanol:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "Septentrio";

                    // Italian is the only language with a separate literal here, so removing this
                    // section would make Italian return the shared text.
                    case AvailableLanguages.Italian:
                        return "Settentrionale";

                }
            }
        }
        /// <summary>
        /// Czech, French, Italian, Russian and Turkish each have their own literal. Polish and
        /// Korean return the default group's text from a separate section, so editing one of those
        /// two literals does not change the other.
        /// </summary>
        internal string GPS_DataGrid
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Datová mřížka";

                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Espanol:
                        return "DataGrid";


                    case AvailableLanguages.French:
                        return "Grille de données";

                    case AvailableLanguages.Italian:
                        return "Griglia";

                    case AvailableLanguages.Russian:
                        return "Сеть данных";

                    case AvailableLanguages.Turkish:
                        return "data grid";

                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "DataGrid";
                }
            }
        }
        /// <summary>
        /// Each named language has its own section. Polish returns the English text independently,
        /// so the English and Polish literals must be edited separately to stay equal.
        /// </summary>
        internal string GPS_PositionSystems
        {
            get
            {
                // A value that names no language here, such as an out-of-range cast, gets the
                // English literal through default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Souřadnicový systém";

                    default:
                    case AvailableLanguages.English:
                        return "Position systems";

                    case AvailableLanguages.Norwegian:
                        return "Posisjonssystemer";

                    case AvailableLanguages.Swedish:
                        return "Positionsystem";

                    case AvailableLanguages.Deutsch:
                        return "Positionssysteme";

                    case AvailableLanguages.Suomi:
                        return "Paikannusjärjestelmät";

                    case AvailableLanguages.Dutch:
                        return "Positiesystemen";

                    case AvailableLanguages.Espanol:
                        return "Receptores GNSS";

                    case AvailableLanguages.French:
                        return "Systéme de position";

                    case AvailableLanguages.Italian:
                        return "sitema di posizionamento";

                    case AvailableLanguages.Russian:
                        return "Положение систем";

                    case AvailableLanguages.Turkish:
                        return "Sistem pozisyonu";

                    case AvailableLanguages.Polish:
                        return "Position systems";

                    case AvailableLanguages.Korean:
                        return "위치 시스템";

                }
            }
        }
        /// <summary>
        /// All fourteen named languages have their own section. Korean repeats the English literal
        /// from its own section rather than sharing the default group.
        /// </summary>
        internal string GPS_Other
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Další";

                    default:
                    case AvailableLanguages.English:
                        return "Other";

                    case AvailableLanguages.Norwegian:
                        return "Andre";

                    case AvailableLanguages.Swedish:
                        return "Övriga";

                    case AvailableLanguages.Deutsch:
                        return "Andere";

                    case AvailableLanguages.Suomi:
                        return "Toinen";

                    case AvailableLanguages.Dutch:
                        return "Overige";

                    case AvailableLanguages.Espanol:
                        return "Otros";

                    case AvailableLanguages.French:
                        return "Autre";

                    case AvailableLanguages.Italian:
                        return "Altro";

                    case AvailableLanguages.Russian:
                        return "Другой";

                    case AvailableLanguages.Turkish:
                        return "diger";

                    case AvailableLanguages.Polish:
                        return "Inny";

                    case AvailableLanguages.Korean:
                        return "Other";
                }
            }
        }
        /// <summary>
        /// Each language has its own literal. Polish repeats English from a separate section, so
        /// the two change independently.
        /// </summary>
        internal string GPS_FixQuality
        {
            get
            {
                // The switch is re-evaluated on each get, so the label follows
                // enumAvailableLanguages immediately after it is changed elsewhere in the class.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Fixovano";

                    default:
                    case AvailableLanguages.English:
                        return "Fix quality";

                    case AvailableLanguages.Norwegian:
                        return "Kvalitet fix";

                    case AvailableLanguages.Swedish:
                        return "Kvalitet";

                    case AvailableLanguages.Deutsch:
                        return "Fix-Qualität";

                    case AvailableLanguages.Suomi:
                        return "Korjaa laatu";

                    case AvailableLanguages.Dutch:
                        return "Kwaliteit";

                    case AvailableLanguages.Espanol:
                        return "Calidad fijo";

                    case AvailableLanguages.French:
                        return "Qualité fixe";

                    case AvailableLanguages.Italian:
                        return "qualita del FIX";

                    case AvailableLanguages.Russian:
                        return "Фикс. качество";

                    case AvailableLanguages.Turkish:
                        return "Fix kalitesi";

                    case AvailableLanguages.Polish:
                        return "Fix quality";

                    case AvailableLanguages.Korean:
                        return "파일 품질";

                }
            }
        }
        /// <summary>
        /// Every named language has its own section, with Polish returning the English text from
        /// its own case. Unnamed values fall to the default group with English.
        /// </summary>
        internal string GPS_TypeOfSatelliteSystem
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Satelitní system";

                    default:
                    case AvailableLanguages.English:
                        return "Satellite system";

                    case AvailableLanguages.Norwegian:
                        return "Satellittsystem";

                    case AvailableLanguages.Swedish:
                        return "Satellitsystem";

                    case AvailableLanguages.Deutsch:
                        return "Satellitensystem";

                    case AvailableLanguages.Suomi:
                        return "Satelliittijärjestelmä";

                    case AvailableLanguages.Dutch:
                        return "Satelliet systeem";

                    case AvailableLanguages.Espanol:
                        return "Sist. satélites";

                    case AvailableLanguages.French:
                        return "Système satellite";

                    case AvailableLanguages.Italian:
                        return "sistema satellitare";

                    case AvailableLanguages.Russian:
                        return "Спутниковая система";

                    case AvailableLanguages.Turkish:
                        return "uydu sistemi";

                    case AvailableLanguages.Polish:
                        return "Satellite system";

                    case AvailableLanguages.Korean:
                        return "위성 시스템";

                }
            }
        }
        /// <summary>
        /// None of the named languages share a section, and each returns a distinct literal. Only
        /// values no label names reuse the English text through default.
        /// </summary>
        internal string GPS_NumberOfSatellites
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Satelitů";

                    default:
                    case AvailableLanguages.English:
                        return "Satellites";

                    case AvailableLanguages.Norwegian:
                        return "Satellitter";

                    case AvailableLanguages.Swedish:
                        return "Satelliter";

                    case AvailableLanguages.Deutsch:
                        return "Satelliten";

                    case AvailableLanguages.Suomi:
                        return "Satelliittien";

                    case AvailableLanguages.Dutch:
                        return "Satellieten";

                    case AvailableLanguages.Espanol:
                        return "Satélites";

                    case AvailableLanguages.French:
                        return "Sattelites";

                    case AvailableLanguages.Italian:
                        return "Num. Satelliti";

                    case AvailableLanguages.Russian:
                        return "Число спутников";

                    case AvailableLanguages.Turkish:
                        return "uyduları";

                    case AvailableLanguages.Polish:
                        return "Satelity";

                    case AvailableLanguages.Korean:
                        return "위성 수";

                }
            }
        }
        /// <summary>
        /// Norwegian and Swedish return identical text from two separate sections, and some
        /// literals are much longer than the English one. Callers that lay out this label get
        /// varying widths per language.
        /// </summary>
        internal string GPS_ContactWithGPS
        {
            get
            {
                // English shares the default section, so any unnamed value gets the English
                // literal.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Spojeno s GNSS";

                    default:
                    case AvailableLanguages.English:
                        return "Contact with GNSS";

                    case AvailableLanguages.Norwegian:
                        return "Kontakt med GNSS";

                    case AvailableLanguages.Swedish:
                        return "Kontakt med GNSS";

                    case AvailableLanguages.Deutsch:
                        return "Kontakt mit GNSS";

                    case AvailableLanguages.Suomi:
                        return "Yhteydessä GNSS";

                    case AvailableLanguages.Dutch:
                        return "Verbinding met GNSS-ontvanger";

                    case AvailableLanguages.Espanol:
                        return "Contactado recept.GNSS.";

                    case AvailableLanguages.French:
                        return "Contact avec GNSS";

                    case AvailableLanguages.Italian:
                        return "Connesso con GNSS";

                    case AvailableLanguages.Russian:
                        return "Связь с GNSS";

                    case AvailableLanguages.Turkish:
                        return "GNSS ile baglantı";

                    case AvailableLanguages.Polish:
                        return "Polaczenie GPS";

                    case AvailableLanguages.Korean:
                        return "GPS 연결";

                }
            }
        }
        /// <summary>
        /// Two sections split the languages into groups whose literals differ only in letter case.
        /// The default group holds Czech, English, Norwegian, Dutch, Italian, Russian, Turkish,
        /// Polish and Korean. The other group holds Swedish, Deutsch, Suomi, Espanol and French.
        /// The result depends only on which group the current language is in.
        /// </summary>
        internal string GPS_SelvaTro
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "SelvaTro";


                    // Any value that no label names goes to the default group, not to this one.
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Espanol:
                    case AvailableLanguages.French:
                        return "Selvatro";

                }
            }
        }
        /// <summary>
        /// Returns a full question instead of a short label, so its length varies widely by
        /// language. The Swedish literal, for example, is several times longer than the English
        /// one. Each language has its own section.
        /// </summary>
        internal string GPS_DoYouWantZalriViaToAutomaticallyDetectGPS
        {
            get
            {
                // English shares the default section, so unnamed values get the short English
                // question.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Chcete aby programu automaticky vyhledal GNSS?";
                        
                    default:
                    case AvailableLanguages.English:
                        return "Automatically detect GNSS?";

                    case AvailableLanguages.Norwegian:
                        return "Gjennkjenne GPSen automatisk?";

                    case AvailableLanguages.Swedish:
                        return "Vill du att programet ska känna av GNSS:en automatiskt?";

                    case AvailableLanguages.Deutsch:
                        return "Soll das Programm das GNSS automatisch finden?";

                    case AvailableLanguages.Suomi:
                        return "Haluatko ohjelmisto etsivän GNSS:n automaattisesti?";

                    case AvailableLanguages.Dutch:
                        return "Wilt u de GNSS automatisch detecteren?";

                    case AvailableLanguages.Espanol:
                        return "¿Desea que ZalriVia encuentre automáticamente el recept.GNSS?.";

                    case AvailableLanguages.French:
                        return "Voulez vous que ZalriVia trouve automatiquement les GNSS?";

                    case AvailableLanguages.Italian:
                        return "Vuoi che ZalriVia trovi automaticamente il GNSS?";

                    case AvailableLanguages.Russian:
                        return "Хотите, чтобы ZalriVia автоматически искал GNSS?";

                    case AvailableLanguages.Turkish:
                        return "Zalriviaun otomatik olarak GNSS i bulmasını istermisin?";

                    case AvailableLanguages.Polish:
                        return "Automatycznie wykryc GPS?";

                    case AvailableLanguages.Korean:
                        return "ZalriVia에서 자동으로 GPS를 탐색 할 까요?";
                        
                }
            }
        }
        /// <summary>
        /// Every named language shares the default section, so the getter returns one fixed literal
        /// regardless of enumAvailableLanguages.
        /// </summary>
        internal string GPS_Trimble
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Espanol:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "Trimble";

                }
            }
        }
        /// <summary>
        /// Like the neighbouring single-section properties, all languages and default meet in one
        /// section. The returned text is the same for every value.
        /// </summary>
        internal string GPS_LLQ
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Espanol:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "LLQ";

                }
            }
        }
        /// <summary>
        /// One section serves every language and default, so the result never varies with the
        /// selected language.
        /// </summary>
        internal string GPS_PJK
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Espanol:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "PJK";

                }
            }
        }
        /// <summary>
        /// Only two sections exist. Espanol gets its own literal, and every other value falls to
        /// the default section, including English and the other languages that have no label here.
        /// Czech is named in the default section and gets the same text. For example, with Deutsch
        /// selected no label matches, so default runs.
        /// </summary>
        internal string GPS_PJK_and_HDT
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                    default:
                        return "PJK && HDT";
                    // Espanol joins the two names with a word instead of the doubled ampersand
                    // used in the default literal.
                    case AvailableLanguages.Espanol:
                        return "PJK y HDT";
                }
            }
        }
        /// <summary>
        /// One section covers every language and default, so the literal is constant.
        /// </summary>
        internal string GPS_ORP
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Espanol:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "ORP";

                }
            }
        }
        /// <summary>
        /// Three sections: Czech and Espanol each join the names with their own conjunction, and
        /// every other named or unnamed value gets the default group's doubled-ampersand literal.
        /// </summary>
        internal string GPS_HRP_and_GGA
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "HRP a GGA";

                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "HRP && GGA";

                    case AvailableLanguages.Espanol:
                        return "HRP y GGA";

                }
            }
        }
        /// <summary>
        /// Has the same three-way grouping as GPS_HRP_and_GGA, with Czech and Espanol separated and
        /// all else in the default group.
        /// </summary>
        internal string GPS_HRP_and_LLQ
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "HRP a LLQ";

                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "HRP && LLQ";

                    case AvailableLanguages.Espanol:
                        return "HRP y LLQ";

                }
            }
        }
        /// <summary>
        /// The default group returns a literal with one ampersand, while Italian and Korean share a
        /// section whose literal has two. Because these texts differ, merging Italian and Korean
        /// into the default group would change what they return. Czech and Espanol use their own
        /// conjunctions.
        /// </summary>
        internal string GPS_NP_and_MP
        {
            get
            {
                // For example, with Russian selected, its label in the default group matches and
                // the single-ampersand literal is returned.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "NP a MP";

                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                        return "NP & MP";

                    case AvailableLanguages.Espanol:
                        return "NP y MP";

                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Korean:
                        return "NP && MP";

                }
            }
        }
        /// <summary>
        /// The default section names no language, so English, which has no label of its own,
        /// returns the default literal. Norwegian, Swedish and Deutsch return identical text from
        /// three separate sections. Polish and Korean repeat the default literal from their own
        /// sections.
        /// </summary>
        internal string GPS_GGA_DataGRID
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Lokalní souradnicový systém";

                    // This section runs for English and for any value no label names.
                    default:
                        return "Datagrid local";

                    case AvailableLanguages.Norwegian:
                        return "Datagrid lokal";

                    case AvailableLanguages.Swedish:
                        return "Datagrid lokal";

                    case AvailableLanguages.Deutsch:
                        return "Datagrid lokal";

                    case AvailableLanguages.Suomi:
                        return "Datagrid paikallisella";

                    case AvailableLanguages.Dutch:
                        return "DataGrid lokaal";

                    case AvailableLanguages.Espanol:
                        return "Local DataGrid";

                    case AvailableLanguages.French:
                        return "grille de donnée local";

                    case AvailableLanguages.Italian:
                        return "Griglia locale";

                    case AvailableLanguages.Russian:
                        return "Локальная сеть";

                    case AvailableLanguages.Turkish:
                        return "lokal datagrid";

                    case AvailableLanguages.Polish:
                        return "Datagrid local";

                    case AvailableLanguages.Korean:
                        return "Datagrid local";

                }
            }
        }
        /// <summary>
        /// Only six languages are named. Czech, Espanol, French, Italian, Russian, Turkish, Polish
        /// and Korean have no label and therefore receive the literal of the default section shared
        /// with English. For example, with French selected no label matches, so default returns the
        /// English text.
        /// </summary>
        internal string GPS_Align
        {
            get
            {
                // Labels here are not in enum order, which is harmless because a C# switch matches
                // by value, not by position.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Juster";

                    case AvailableLanguages.English:
                    default:
                        return "Align";

                    case AvailableLanguages.Dutch:
                        return "Lijn uit";

                    case AvailableLanguages.Deutsch:
                        return "Ausrichten";

                    case AvailableLanguages.Swedish:
                        return "Justera";

                    case AvailableLanguages.Suomi:
                        return "Linjaa";
                }
            }
        }
        /// <summary>
        /// Dutch, Espanol and Polish each return the English literal from their own section.
        /// Editing the English text leaves those three unchanged.
        /// </summary>
        internal string GPS_WayPoint
        {
            get
            {
                // Each of the fourteen named languages has a section. Only values outside those
                // reach the default section shared with English.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Cílový bod";

                    default:
                    case AvailableLanguages.English:
                        return "Waypoint";

                    case AvailableLanguages.Norwegian:
                        return "Veimerke";

                    case AvailableLanguages.Swedish:
                        return "Vägmärke";

                    case AvailableLanguages.Deutsch:
                        return "Wegpunkt";

                    case AvailableLanguages.Suomi:
                        return "Etäisyyspiste";

                    case AvailableLanguages.Dutch:
                        return "Waypoint";

                    case AvailableLanguages.Espanol:
                        return "Waypoint";

                    case AvailableLanguages.French:
                        return "Point de passage";

                    case AvailableLanguages.Italian:
                        return "Punto d'uscita";

                    case AvailableLanguages.Russian:
                        return "Точка курса";

                    case AvailableLanguages.Turkish:
                        return "yol noktası";

                    case AvailableLanguages.Polish:
                        return "Waypoint";

                    case AvailableLanguages.Korean:
                        return "경로 포인트";

                }
            }
        }
        /// <summary>
        /// Every language and default share one section, so the literal is the same in all
        /// languages.
        /// </summary>
        internal string GPS_Com1
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Suomi:
                    case AvailableLanguages.Dutch:
                    case AvailableLanguages.Espanol:
                    case AvailableLanguages.French:
                    case AvailableLanguages.Italian:
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Turkish:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "COM1";

                }
            }
        }
        /// <summary>
        /// English, Polish and Korean share the default section. The other languages each get their
        /// own conjunction. Turkish returns the same literal as Espanol but from a separate
        /// section, so the two are edited independently.
        /// </summary>
        internal string GPS_Com1AndCom2
        {
            get
            {
                // A value that matches no label, for example an integer cast to AvailableLanguages
                // outside its members, gets the English text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "COM1 a COM2";

                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Polish:
                    case AvailableLanguages.Korean:
                        return "COM1 and COM2";

                    case AvailableLanguages.Norwegian:
                        return "COM1 og COM2";

                    case AvailableLanguages.Swedish:
                        return "COM1 och COM2";

                    case AvailableLanguages.Deutsch:
                        return "COM1 und COM2";

                    case AvailableLanguages.Suomi:
                        return "COM1 ja COM2";

                    case AvailableLanguages.Dutch:
                        return "COM1 en COM2";

                    case AvailableLanguages.Espanol:
                        return "COM1 y COM2";

                    case AvailableLanguages.French:
                        return "COM1 et COM2";

                    case AvailableLanguages.Italian:
                        return "COM1 e COM2";

                    case AvailableLanguages.Russian:
                        return "COM1 и COM2";

                    case AvailableLanguages.Turkish:
                        return "COM1 y COM2";

                }
            }
        }
        /// <summary>
        /// Each named language has its own section. Polish returns the English literal from a
        /// separate case, so the two do not share edits.
        /// </summary>
        internal string GPS_DOPValue
        {
            get
            {
                // English and default share a section, so unnamed values fall back to the English
                // label.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Hodnota DOP";

                    default:
                    case AvailableLanguages.English:
                        return "DOP value";

                    case AvailableLanguages.Norwegian:
                        return "DOP verdi";

                    case AvailableLanguages.Swedish:
                        return "DOP värde";

                    case AvailableLanguages.Deutsch:
                        return "DOP-Wert";

                    case AvailableLanguages.Suomi:
                        return "DOP arvo";

                    case AvailableLanguages.Dutch:
                        return "DOP waarde";

                    case AvailableLanguages.Espanol:
                        return "Valor DOP";

                    case AvailableLanguages.French:
                        return "Valeur DOP";

                    case AvailableLanguages.Italian:
                        return "Valore DOP";

                    case AvailableLanguages.Russian:
                        return "DOP значение";

                    case AvailableLanguages.Turkish:
                        return "DOP degeri";

                    case AvailableLanguages.Polish:
                        return "DOP value";

                    case AvailableLanguages.Korean:
                        return "DOP 수치";
                }
            }
        }
        /// <summary>
        /// English and Polish share the default section. Every other language has its own literal,
        /// and the Russian and Korean ones mention RMS while the default one does not. The sections
        /// are not in enum order, which has no effect because matching is by value.
        /// </summary>
        internal string GPS_VerticalPositionRMSerror
        {
            get
            {
                // Each getter here ends inside the switch. Every section returns, and default
                // catches the rest, so no code after the switch is needed for the property to
                // compile.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vertikální";

                    default:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Polish:
                        return "Vertical error";


                    case AvailableLanguages.Norwegian:
                        return "Vertikal feil";

                    case AvailableLanguages.Dutch:
                        return "Verticale fout";

                    case AvailableLanguages.Espanol:
                        return "EMC vertical";

                    case AvailableLanguages.French:
                        return "Erreur Verticale";

                    case AvailableLanguages.Italian:
                        return "Errore scarto vert.";

                    case AvailableLanguages.Russian:
                        return "Вертикал. ошибка RMS";

                    case AvailableLanguages.Swedish:
                        return "Vertikalt fel";

                    case AvailableLanguages.Turkish:
                            return "Dikey hatası";

                    case AvailableLanguages.Deutsch:
                        return "Vertikaler Fehler";

                    case AvailableLanguages.Korean:
                        return "수직 RMS 오차";

                    case AvailableLanguages.Suomi:
                        return "Vertikaalinen virhe";

                }
            }
        }

    }
}
