/*
 * Supplies the sensor-status and sensor-setup labels of AllTextStrings in whichever language
 * enumAvailableLanguages currently holds. Each property getter switches on that value when it is
 * read and returns a fixed string literal. Any language without its own case falls through to a
 * default branch that returns English text. Nothing is computed or cached, so the language
 * selector is the only state these getters share. Changing it changes what the next read returns,
 * and no call order or setup step is needed beyond giving it a value.
 */
namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
        /// <summary>
        /// Status label for the current language. It is looked up on every read, so switching
        /// enumAvailableLanguages affects the very next get with no reset or refresh. Every branch
        /// returns a literal, and the default branch guarantees a non-null string even for an enum
        /// value that no case names, such as an integer cast to AvailableLanguages.
        /// </summary>
        internal string Sensor_Status
        {
            get
            {
                // The cases are constant enum matches, so their order has no effect on which text
                // is chosen; only an exact match counts. Example: with Suomi selected, the Suomi
                // case matches and returns its text without reaching default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Stav";
                    case AvailableLanguages.Espanol:
                        return "Estado";
                    // Norwegian, Swedish, Danish, Deutsch, Dutch and Polish return the same text
                    // as the default branch. Removing one of these cases would leave its result
                    // unchanged only while the default text stays identical.
                    case AvailableLanguages.Norwegian:
                        return "Status";
                    case AvailableLanguages.Swedish:
                        return "Status";
                    case AvailableLanguages.Danish:
                        return "Status";
                    case AvailableLanguages.Deutsch:
                        return "Status";
                    case AvailableLanguages.Dutch:
                        return "Status";
                    case AvailableLanguages.Suomi:
                        return "Tila";
                    case AvailableLanguages.French:
                        return "Etat";
                    case AvailableLanguages.Italian:
                        return "Stato";
                    case AvailableLanguages.Russian:
                        return "Статус";
                    case AvailableLanguages.Turkish:
                        return "Durum";
                    case AvailableLanguages.Polish:
                        return "Status";
                    case AvailableLanguages.Korean:
                        return "상태";
                    // Any language value not named above, including one added to the enum later,
                    // ends here and gets the English label.
                    default:
                        return "Status";
                }
            }
        }
        /// <summary>
        /// Label for the combined pitch, roll and compass sensor. All fourteen named languages have
        /// a case here, Polish and Korean included, so only values outside those fourteen reach the
        /// English default.
        /// </summary>
        internal string Sensor_PitchRollCompass
        {
            get
            {
                // Same lookup pattern as the other getters: one match on enumAvailableLanguages
                // and an immediate return, with no fall-through between cases.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Přičný, podelný a kompas";
                    case AvailableLanguages.Espanol:
                        return "Actitud+brújula";
                    case AvailableLanguages.Norwegian:
                        return "Pitch, rull & kompass";
                    case AvailableLanguages.Swedish:
                        return "Pitch, roll & kompass";
                    case AvailableLanguages.Danish:
                        return "Pitch, rull & kompas";
                    case AvailableLanguages.Deutsch:
                        return "Pitch, Roll u. Kompass";
                    case AvailableLanguages.Dutch:
                        return "Helling+kantel (P&R)";
                    case AvailableLanguages.Suomi:
                        return "Koneen anturi & kompassi";
                    case AvailableLanguages.French:
                        return "Tangage, roulis et compas";
                    case AvailableLanguages.Italian:
                        return "Pitch, roll e bussola";
                    case AvailableLanguages.Russian:
                        return "Тангаж, крен и компас";
                    case AvailableLanguages.Turkish:
                        return "pitch, roll &pusula";
                    case AvailableLanguages.Polish:
                        return "Pitch & roll";
                    case AvailableLanguages.Korean:
                        return "피치 & 롤";
                    // Fallback English text for any unmatched language value.
                    default:
                        return "Pitch, roll & compass";
                }
            }
        }
        /// <summary>
        /// Pitch-and-roll label without the compass part. Polish and Korean have no case in this
        /// switch, so with either one selected the getter returns the English default. Example:
        /// Korean gets "Pitch &amp; roll" here, but Sensor_PitchRollCompass gives it a Korean
        /// string.
        /// </summary>
        internal string Sensor_PitchRoll
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Příčný a podelný";
                    case AvailableLanguages.Espanol:
                        return "Actitud";
                    case AvailableLanguages.Norwegian:
                        // Norwegian, Swedish, Danish, Italian and Turkish all return exactly the
                        // default text, so their results would not change if their cases were
                        // removed while the default keeps that value.
                        return "Pitch & roll";
                    case AvailableLanguages.Swedish:
                        return "Pitch & roll";
                    case AvailableLanguages.Danish:
                        return "Pitch & roll";
                    case AvailableLanguages.Deutsch:
                        return " Pitch u. Roll";
                    case AvailableLanguages.Dutch:
                        return "Helling&kantel";
                    case AvailableLanguages.Suomi:
                        return "Koneen anturi";
                    case AvailableLanguages.French:
                        return "Tangage et roulis";
                    case AvailableLanguages.Italian:
                        return "Pitch & roll";
                    case AvailableLanguages.Russian:
                        return "Тангаж и крен";
                    case AvailableLanguages.Turkish:
                        return "Pitch & roll";
                    // Polish, Korean and any value not listed arrive here.
                    default:
                        return "Pitch & roll";
                }
            }
        }

        /// <summary>
        /// Label for a test or diagnosis in progress, going by its English default "Testing".
        /// Polish and Korean have no case, so both get "Testing". Any language added to the enum
        /// gets the English text in every getter here until a case is written for it.
        /// </summary>
        internal string Sensor_Diagnosing
        {
            get
            {
                // Twelve languages have their own entries; every other value takes the default
                // branch at the end.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Testovaní";
                    case AvailableLanguages.Espanol:
                        return "Comprobando";
                    case AvailableLanguages.Norwegian:
                        return "Tester";
                    case AvailableLanguages.Swedish:
                        return "Testar";
                    case AvailableLanguages.Danish:
                        return "Tester";
                    case AvailableLanguages.Deutsch:
                        return "Tester";
                    case AvailableLanguages.Dutch:
                        return "Testen";
                    case AvailableLanguages.Suomi:
                        return "Testaa";
                    case AvailableLanguages.French:
                        return "En test";
                    case AvailableLanguages.Italian:
                        return "Test...";
                    case AvailableLanguages.Russian:
                        return "Тест";
                    case AvailableLanguages.Turkish:
                        return "test ediliyor";
                    // Reached for Polish, Korean and any unnamed value.
                    default:
                        return "Testing";
                }
            }
        }
        /// <summary>
        /// Label for a sensor that cannot be reached. Each of the fourteen named languages has a
        /// case, so the English default is used only for values outside that set.
        /// </summary>
        internal string Sensor_NoContactSensor
        {
            get
            {
                // The returned string is the literal exactly as written, with no trimming or
                // formatting applied by the getter.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Neni spojení";
                    case AvailableLanguages.Espanol:
                        return "Sin conexión";
                    case AvailableLanguages.Norwegian:
                        return "Ingen forbindelse";
                    case AvailableLanguages.Swedish:
                        return "Ingen förbindelse";
                    case AvailableLanguages.Danish:
                        return "Ingen forbindelse";
                    case AvailableLanguages.Deutsch:
                        return "Keine Verbindung";
                    case AvailableLanguages.Dutch:
                        return "Geen contact";
                    case AvailableLanguages.Suomi:
                        return "Ei yhteyttä";
                    case AvailableLanguages.French:
                        return "Pas de contact";
                    case AvailableLanguages.Italian:
                        return "Nessuna connessione";
                    case AvailableLanguages.Russian:
                        return "Нет контакта";
                    case AvailableLanguages.Turkish:
                        return "Baglanti yok";
                    case AvailableLanguages.Polish:
                        return "Brak po³¹czenie ";
                    case AvailableLanguages.Korean:
                        return "연결 안됨 ";
                    // English fallback for any language value without a case above.
                    default:
                        return "No contact ";
                }
            }
        }
        /// <summary>
        /// Label for the boom sensor position. Polish and Korean have no case here and get "Boom".
        /// Norwegian, Swedish, Danish and Turkish share one literal, and each of them still needs
        /// its own case to avoid the English default.
        /// </summary>
        internal string Sensor_Boom
        {
            get
            {
                // With Deutsch selected, the Deutsch case matches and returns "Ausleger"; with
                // Polish selected, no case matches and the default returns "Boom".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Rameno";
                    case AvailableLanguages.Espanol:
                        return "Pluma";
                    case AvailableLanguages.Norwegian:
                        return "Bom";
                    case AvailableLanguages.Swedish:
                        return "Bom";
                    case AvailableLanguages.Danish:
                        return "Bom";
                    case AvailableLanguages.Deutsch:
                        return "Ausleger";
                    case AvailableLanguages.Dutch:
                        return "Giek";
                    case AvailableLanguages.Suomi:
                        return "Pääpuomi";
                    case AvailableLanguages.French:
                        return "Fléche";
                    case AvailableLanguages.Italian:
                        return "Boom";
                    case AvailableLanguages.Russian:
                        return "Стрела";
                    case AvailableLanguages.Turkish:
                        return "Bom";
                    // Used for Polish, Korean and any unnamed value.
                    default:
                        return "Boom";
                }
            }
        }
        /// <summary>
        /// Label for the articulated boom position, distinct from Sensor_Boom. Polish and Korean
        /// have no case, so they get the English "Artic boom" while Sensor_ArticArm below does give
        /// them their own strings.
        /// </summary>
        internal string Sensor_ArticBoom
        {
            get
            {
                // The cases are independent; changing one language's entry does not affect the
                // others or the default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Pomocné rameno";
                    case AvailableLanguages.Espanol:
                        return "Pluma articulada";
                    case AvailableLanguages.Norwegian:
                        return "Delt bom";
                    case AvailableLanguages.Swedish:
                        return "Delad bom";
                    case AvailableLanguages.Danish:
                        return "Delt bom";
                    case AvailableLanguages.Deutsch:
                        return "Verstellausleger";
                    case AvailableLanguages.Dutch:
                        return "Verstelgiek";
                    case AvailableLanguages.Suomi:
                        return "Taittuva pääpuomi";
                    case AvailableLanguages.French:
                        return "Fléche articulée";
                    case AvailableLanguages.Italian:
                        return "Artic boom";
                    case AvailableLanguages.Russian:
                        return "Сочлененная стрела";
                    case AvailableLanguages.Turkish:
                        return "ilave bom";
                    // English fallback for every language value not matched above.
                    default:
                        return "Artic boom";
                }
            }
        }
        /// <summary>
        /// Label for the articulated arm position. All fourteen named languages have a case. Here
        /// Suomi is listed before Dutch, unlike most getters, which has no effect because each case
        /// matches its constant exactly.
        /// </summary>
        internal string Sensor_ArticArm 
        {
            get
            {
                // Example: with Dutch selected the Dutch case returns "2-delige arm (de 2e)",
                // regardless of where it sits in the list.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Pomocná násada";
                    case AvailableLanguages.Espanol:
                        return "Brazo/articulado";
                    case AvailableLanguages.Norwegian:
                        return "Delt stikke";
                    case AvailableLanguages.Swedish:
                        return "Delad sticka";
                    case AvailableLanguages.Danish:
                        return "Delt gravearm";
                    case AvailableLanguages.Deutsch:
                        return "Geteilter Stiel";
                    case AvailableLanguages.Suomi:
                        return "Taittuva kaivuupuomi ";
                    case AvailableLanguages.Dutch:
                        return "2-delige arm (de 2e)";
                    case AvailableLanguages.French:
                        return "Bras articulé";
                    case AvailableLanguages.Italian:
                        return "Artic stick";
                    case AvailableLanguages.Russian:
                        return "Сочлененная рукоять";
                    case AvailableLanguages.Turkish:
                        return "ilave kol";
                    case AvailableLanguages.Polish:
                        return "Ramiê poziomo";
                    case AvailableLanguages.Korean:
                        return "관절식 스틱";
                    // Reached only by values outside the fourteen named languages.
                    default:
                        return "Artic arm";
                }
            }
        }
        /// <summary>
        /// Label for the arm sensor position. Polish and Korean have no case and receive "Arm".
        /// Sensor_ArmLaser is built as a separate switch, not by appending to this text, so
        /// changing a word here does not change the laser label.
        /// </summary>
        internal string Sensor_Arm
        {
            get
            {
                // Twelve named cases, each returning directly.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Násada";
                    case AvailableLanguages.Espanol:
                        return "Brazo";
                    case AvailableLanguages.Norwegian:
                        return "Stikke";
                    case AvailableLanguages.Swedish:
                        return "Sticka";
                    case AvailableLanguages.Danish:
                        return "Gravearm";
                    case AvailableLanguages.Deutsch:
                        return "Stiel";
                    case AvailableLanguages.Dutch:
                        return "Lepelsteel";
                    case AvailableLanguages.Suomi:
                        return "Kaivuupuomi";
                    case AvailableLanguages.French:
                        return "Bras";
                    case AvailableLanguages.Italian:
                        return "stick";
                    case AvailableLanguages.Russian:
                        return "Рукоять";
                    case AvailableLanguages.Turkish:
                        return "Kol";
                    // Fallback for Polish, Korean and anything unnamed.
                    default:
                        return "Arm";
                }
            }
        }
        /// <summary>
        /// Label for the arm position fitted with a laser. In most languages it reads as the
        /// Sensor_Arm text extended with a laser phrase. Example: Deutsch gives "Stiel" there and
        /// "Stiel mit Laser" here. Both are independent literals, so they must be edited together
        /// to stay consistent.
        /// </summary>
        internal string Sensor_ArmLaser
        {
            get
            {
                // Polish and Korean have no case here, so both get "Arm with laser".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Násada s laserem";
                    case AvailableLanguages.Espanol:
                        return "Brazo+láser";
                    case AvailableLanguages.Norwegian:
                        return "Stikke med laser";
                    case AvailableLanguages.Swedish:
                        return "Sticka med laser";
                    case AvailableLanguages.Danish:
                        return "Gravearm med laser";
                    case AvailableLanguages.Deutsch:
                        return "Stiel mit Laser";
                    case AvailableLanguages.Dutch:
                        return "Lepelsteel+laser";
                    case AvailableLanguages.Suomi:
                        return "Kaivuupuomi laservastaanottimella";
                    case AvailableLanguages.French:
                        return "Bras avec laser";
                    case AvailableLanguages.Italian:
                        return "stick con láser";
                    case AvailableLanguages.Russian:
                        return "Рукоять с лазером";
                    case AvailableLanguages.Turkish:
                        return "lazerli kol";
                    // English fallback text.
                    default:
                        return "Arm with laser";
                }
            }
        }
        /// <summary>
        /// Label for cutter head rotation. Only Norwegian and Swedish have a case here; every other
        /// language, Deutsch or French for example, gets "Rotation cutter head" from the default
        /// branch.
        /// </summary>
        internal string Sensor_CutterHeadRotation
        {
            get
            {
                // Two cases only, so twelve of the fourteen named languages fall through to
                // default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Rotasjon mudrehode";
                    case AvailableLanguages.Swedish:
                        return "Rotation mudderhuvud";
                    // Covers every language except Norwegian and Swedish.
                    default:
                        return "Rotation cutter head";
                }
            }
        }
        /// <summary>
        /// Label for the bucket sensor position. Polish and Korean have no case and get "Bucket".
        /// </summary>
        internal string Sensor_Bucket
        {
            get
            {
                // Example: with Italian selected, the Italian case returns "Benna"; with Korean
                // selected, the switch reaches default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Lžice";
                    case AvailableLanguages.Espanol:
                        return "Cazo";
                    case AvailableLanguages.Norwegian:
                        return "Skuffe";
                    case AvailableLanguages.Swedish:
                        return "Skopa";
                    case AvailableLanguages.Danish:
                        return "Skovl";
                    case AvailableLanguages.Deutsch:
                        return "Löffel";
                    case AvailableLanguages.Dutch:
                        return "Bak";
                    case AvailableLanguages.Suomi:
                        return "Kauha";
                    case AvailableLanguages.French:
                        return "Godet";
                    case AvailableLanguages.Italian:
                        return "Benna";
                    case AvailableLanguages.Russian:
                        return "Ковш";
                    case AvailableLanguages.Turkish:
                        return "Kova";
                    // Fallback for Polish, Korean and any unnamed value. The blank line after the
                    // return is not reached and changes nothing.
                    default:
                        return "Bucket";

                }
            }
        }
        /// <summary>
        /// Temperature label. All fourteen named languages have a case, and several share the same
        /// literal as their neighbours (Norwegian, Swedish, Danish and Deutsch, for example), each
        /// still listed separately.
        /// </summary>
        internal string Sensor_Temperature
        {
            get
            {
                // One exact match per read, then an immediate return.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Teplota";
                    case AvailableLanguages.Espanol:
                        return "Temperatura";
                    case AvailableLanguages.Norwegian:
                        return "Temperatur";
                    case AvailableLanguages.Swedish:
                        return "Temperatur";
                    case AvailableLanguages.Danish:
                        return "Temperatur";
                    case AvailableLanguages.Deutsch:
                        return "Temperatur";
                    case AvailableLanguages.Dutch:
                        return "Temperatuur";
                    case AvailableLanguages.Suomi:
                        return "Lämpötila";
                    case AvailableLanguages.French:
                        return "Temperature";
                    case AvailableLanguages.Italian:
                        return "Temperatura";
                    case AvailableLanguages.Russian:
                        return "Температура";
                    case AvailableLanguages.Turkish:
                        return "Sicaklik";
                    case AvailableLanguages.Polish:
                        return "Temperatura";
                    case AvailableLanguages.Korean:
                        return "온도";
                    // Used only for values outside the fourteen named languages.
                    default:
                        return "Temperature";
                }
            }
        }
        /// <summary>
        /// Battery status label, the longer form next to Sensor_Battery. Here Polish and Korean
        /// have cases, while Sensor_Battery has none for them. For Dutch both getters return the
        /// same word, "Batterij", so the two labels read the same in that language.
        /// </summary>
        internal string Sensor_BatteryStatus
        {
            get
            {
                // Each case returns a distinct literal for its language; there is no shared lookup
                // table behind it.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Stav baterie";
                    case AvailableLanguages.Espanol:
                        return "Estado batería";
                    case AvailableLanguages.Norwegian:
                        return "Batteristatus";
                    case AvailableLanguages.Swedish:
                        return "Batteristatus";
                    case AvailableLanguages.Danish:
                        return "Batteri status";
                    case AvailableLanguages.Deutsch:
                        return "Batteriestatus";
                    case AvailableLanguages.Dutch:
                        return "Batterij";
                    case AvailableLanguages.Suomi:
                        return "Akkujen kunto";
                    case AvailableLanguages.French:
                        return "Etat des batteries";
                    case AvailableLanguages.Italian:
                        return "Stato battería";
                    case AvailableLanguages.Russian:
                        return "Статус батареи";
                    case AvailableLanguages.Turkish:
                        return "Batarya durumu";
                    case AvailableLanguages.Polish:
                        return "Bateria";
                    case AvailableLanguages.Korean:
                        return "배터리";
                    // English fallback for unmatched values.
                    default:
                        return "Battery status";
                }
            }
        }
        /// <summary>
        /// Short battery label. Polish and Korean have no case in this switch and fall through to
        /// "Battery", while Sensor_BatteryStatus gives them their own text.
        /// </summary>
        internal string Sensor_Battery
        {
            get
            {
                // Twelve named cases are listed; any other value reaches default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Baterie";
                    case AvailableLanguages.Espanol:
                        return "Batería";
                    case AvailableLanguages.Norwegian:
                        return "Batteri";
                    case AvailableLanguages.Swedish:
                        return "Batteri";
                    case AvailableLanguages.Danish:
                        return "Batteri";
                    case AvailableLanguages.Deutsch:
                        return "Batterie";
                    case AvailableLanguages.Dutch:
                        return "Batterij";
                    case AvailableLanguages.Suomi:
                        return "Akkujen";
                    case AvailableLanguages.French:
                        return "Batterie";
                    case AvailableLanguages.Italian:
                        return "Battería";
                    case AvailableLanguages.Russian:
                        return "Батарея";
                    case AvailableLanguages.Turkish:
                        return "Batarya";
                    // Reached for Polish, Korean and any unnamed value.
                    default:
                        return "Battery";
                }
            }
        }
        /// <summary>
        /// Signal label, with a case for each of the fourteen named languages. Several languages
        /// return the same literal as the English default.
        /// </summary>
        internal string Sensor_Signal
        {
            get
            {
                // Example: with Turkish selected the getter returns "Sinyal"; with French it
                // returns "Signal", the same text as the default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Signál";
                    case AvailableLanguages.Espanol:
                        return "Señal";
                    case AvailableLanguages.Norwegian:
                        return "Signal";
                    case AvailableLanguages.Swedish:
                        return "Signal";
                    case AvailableLanguages.Danish:
                        return "Signal";
                    case AvailableLanguages.Deutsch:
                        return "Signal";
                    case AvailableLanguages.Dutch:
                        return "Signaal";
                    case AvailableLanguages.Suomi:
                        return "Signaali";
                    case AvailableLanguages.French:
                        return "Signal";
                    case AvailableLanguages.Italian:
                        return "Segnale";
                    case AvailableLanguages.Russian:
                        return "Сигнал";
                    case AvailableLanguages.Turkish:
                        return "Sinyal";
                    case AvailableLanguages.Polish:
                        return "Sygna³";
                    case AvailableLanguages.Korean:
                        return "신호";
                    // Fallback for values outside the named languages.
                    default:
                        return "Signal";
                }
            }
        }
        /// <summary>
        /// Signal strength label. All fourteen named languages have a case, with Suomi listed last
        /// rather than in its usual place; case order does not change the match, so moving it would
        /// have no effect.
        /// </summary>
        internal string Sensor_SignalStrength
        {
            get
            {
                // One constant match and return; no case falls through into another.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Sila signálu";
                    case AvailableLanguages.Espanol:
                        return "Potencia señal";
                    case AvailableLanguages.Norwegian:
                        return "Signalstyrke";
                    case AvailableLanguages.Swedish:
                        return "Signalstyrka";
                    case AvailableLanguages.Danish:
                        return "Signalstyrke";
                    case AvailableLanguages.Deutsch:
                        return "Signalstärke";
                    case AvailableLanguages.Dutch:
                        return "Signaalsterkte";
                    case AvailableLanguages.French:
                        return "Qualité du signal";
                    case AvailableLanguages.Italian:
                        return "Potenza segnale";
                    case AvailableLanguages.Russian:
                        return "Сигнал устойчив";
                    case AvailableLanguages.Turkish:
                        return "Sinyal gücü";
                    case AvailableLanguages.Polish:
                        return "Si³a sygna³u";
                    case AvailableLanguages.Korean:
                        return "신호 강도";
                    case AvailableLanguages.Suomi:
                        return "Signaalin voimakkuus";
                    // English fallback text for unmatched values.
                    default:
                        return "Signal strength";
                }
            }
        }
        /// <summary>
        /// Label for a general sensor offset, alongside the separate pitch and roll offset labels
        /// below. All fourteen named languages have a case.
        /// </summary>
        internal string Sensor_Offset
        {
            get
            {
                // Norwegian, Swedish, Danish and Dutch return the same literal as the default, and
                // Deutsch differs from it only in capitalisation.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Doměrek senzoru";
                    case AvailableLanguages.Espanol:
                        return "Desfase sensor";
                    case AvailableLanguages.Norwegian:
                        return "Sensor offset";
                    case AvailableLanguages.Swedish:
                        return "Sensor offset";
                    case AvailableLanguages.Danish:
                        return "Sensor offset";
                    case AvailableLanguages.Deutsch:
                        return "Sensor Offset";
                    case AvailableLanguages.Dutch:
                        return "Sensor offset";
                    case AvailableLanguages.Suomi:
                        return "Anturien tarkkuus";
                    case AvailableLanguages.French:
                        return "Décalage capteur";
                    case AvailableLanguages.Italian:
                        return "Offset sensore";
                    case AvailableLanguages.Russian:
                        return "Смещение датчика";
                    case AvailableLanguages.Turkish:
                        return "sensor offseti";
                    case AvailableLanguages.Polish:
                        return "Odchylenie czujnika";
                    case AvailableLanguages.Korean:
                        return "센서 옵셋";
                    // Used only when enumAvailableLanguages holds a value outside the named
                    // fourteen.
                    default:
                        return "Sensor offset";
                }
            }
        }
        /// <summary>
        /// Pitch offset label. Every named language has a case. Polish returns exactly the English
        /// default text, so its case changes nothing while the default stays "Pitch offset".
        /// </summary>
        internal string Sensor_PitchOffset
        {
            get
            {
                // Example: with French selected the getter returns "Décalage du tangage"; with
                // Polish it returns "Pitch offset".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Doměrek podelného";
                    case AvailableLanguages.Espanol:
                        return "Desplaz. cabeceo";
                    case AvailableLanguages.Norwegian:
                        return "Pitch offset";
                    case AvailableLanguages.Swedish:
                        return "Pitch offset";
                    case AvailableLanguages.Danish:
                        return "Pitch offset";
                    case AvailableLanguages.Deutsch:
                        return "Pitch Offset";
                    case AvailableLanguages.Dutch:
                        return "Pitch-offset (voorwaarts)";
                    case AvailableLanguages.Suomi:
                        return "Kaltevuustarkkuus";
                    case AvailableLanguages.French:
                        return "Décalage du tangage";
                    case AvailableLanguages.Italian:
                        return "Offset pitch";
                    case AvailableLanguages.Russian:
                        return "Тангаж смещение";
                    case AvailableLanguages.Turkish:
                        return "pitch offseti";
                    case AvailableLanguages.Polish:
                        return "Pitch offset";
                    case AvailableLanguages.Korean:
                        return "피치 옵셋";
                    // English fallback.
                    default:
                        return "Pitch offset";
                }
            }
        }
        /// <summary>
        /// Roll offset label, the counterpart to Sensor_PitchOffset, with a case for each of the
        /// fourteen named languages. Polish again returns the default English text.
        /// </summary>
        internal string Sensor_RollOffset
        {
            get
            {
                // Each read re-evaluates the switch, so the label follows the current language
                // with no stored copy.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Domerek přičného";
                    case AvailableLanguages.Espanol:
                        return "Desplaz. alabeo";
                    case AvailableLanguages.Norwegian:
                        return "Roll offset";
                    case AvailableLanguages.Swedish:
                        return "Roll offset";
                    case AvailableLanguages.Danish:
                        return "Roll offset";
                    case AvailableLanguages.Deutsch:
                        return "Roll Offset";
                    case AvailableLanguages.Dutch:
                        return "Kantel-offset (zijwaarts)";
                    case AvailableLanguages.Suomi:
                        return "Pyörintätarkkuus";
                    case AvailableLanguages.French:
                        return "Décalage du roulis";
                    case AvailableLanguages.Italian:
                        return "Offset roll";
                    case AvailableLanguages.Russian:
                        return "Крен смещение";
                    case AvailableLanguages.Turkish:
                        return "roll ofseti";
                    case AvailableLanguages.Polish:
                        return "Roll offset";
                    case AvailableLanguages.Korean:
                        return "롤 옵셋";
                    // Fallback for values outside the named languages.
                    default:
                        return "Roll offset";
                }
            }
        }
        /// <summary>
        /// Label for the sensor direction setting, the heading over the Normal and Reverse labels
        /// below. All fourteen named languages have a case.
        /// </summary>
        internal string Sensor_Direction
        {
            get
            {
                // Example: with Italian selected the getter returns "Orientamento sensore".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Směr senzoru";
                    case AvailableLanguages.Espanol:
                        return "Dirección sensor";
                    case AvailableLanguages.Norwegian:
                        return "Sensorretning ";
                    case AvailableLanguages.Swedish:
                        return "Sensororientering";
                    case AvailableLanguages.Danish:
                        return "Sensor retning";
                    case AvailableLanguages.Deutsch:
                        return "Sensorrichtung";
                    case AvailableLanguages.Dutch:
                        return "Sensor-richting";
                    case AvailableLanguages.Suomi:
                        return "Anturin suunta";
                    case AvailableLanguages.French:
                        return "Direction du capteur";
                    case AvailableLanguages.Italian:
                        return "Orientamento sensore";
                    case AvailableLanguages.Russian:
                        return "Направление датчика";
                    case AvailableLanguages.Turkish:
                        return "Sensör yönü";
                    case AvailableLanguages.Polish:
                        return "Orientacja czujnika";
                    case AvailableLanguages.Korean:
                        return "센서 방향";
                    // English fallback.
                    default:
                        return "Sensor direction";
                }
            }
        }
        /// <summary>
        /// Label for the normal (non-reversed) option. All fourteen named languages have a case,
        /// and several of them share the default literal "Normal".
        /// </summary>
        internal string Sensor_Normal
        {
            get
            {
                // Espanol, Norwegian, Swedish, Deutsch, French and Turkish return the same text as
                // default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Normalní";
                    case AvailableLanguages.Espanol:
                        return "Normal";
                    case AvailableLanguages.Norwegian:
                        return "Normal";
                    case AvailableLanguages.Swedish:
                        return "Normal";
                    case AvailableLanguages.Danish:
                        return "Normalt";
                    case AvailableLanguages.Deutsch:
                        return "Normal";
                    case AvailableLanguages.Dutch:
                        return "Normaal";
                    case AvailableLanguages.Suomi:
                        return "Normaali";
                    case AvailableLanguages.French:
                        return "Normal";
                    case AvailableLanguages.Italian:
                        return "Normale";
                    case AvailableLanguages.Russian:
                        return "Норм";
                    case AvailableLanguages.Turkish:
                        return "Normal";
                    case AvailableLanguages.Polish:
                        return "Normalnie";
                    case AvailableLanguages.Korean:
                        return "일반";
                    // Used only for values outside the fourteen named languages.
                    default:
                        return "Normal";
                }
            }
        }
        /// <summary>
        /// Turn mode label. Only Norwegian and Swedish have their own text; all other languages get
        /// "Turn mode". Sensor_SingleTurn and Sensor_Multiturn follow the same two-language
        /// pattern, so the three labels stay in one language for everyone else.
        /// </summary>
        internal string Sensor_TurnMode
        {
            get
            {
                // With Danish selected, for example, neither case matches and the default returns
                // "Turn mode".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Rotasjonsmodus";
                    case AvailableLanguages.Swedish:
                        return "Rotationsläge";
                    // Covers every language other than Norwegian and Swedish.
                    default:
                        return "Turn mode";
                }
            }
        }
        /// <summary>
        /// Single-turn option label. It has the same two cases as Sensor_TurnMode, so its language
        /// coverage matches that heading.
        /// </summary>
        internal string Sensor_SingleTurn
        {
            get
            {
                // Only Norwegian and Swedish are matched; everything else reaches default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Enkelt rotasjon";
                    case AvailableLanguages.Swedish:
                        return "Singel rotation";
                    // English fallback for all other languages.
                    default:
                        return "Single turn";
                }
            }
        }
        /// <summary>
        /// Multi-turn option label, paired with Sensor_SingleTurn and covering the same two
        /// languages.
        /// </summary>
        internal string Sensor_Multiturn
        {
            get
            {
                // Two cases, then the English default for all other values.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Flere rotasjoner";
                    case AvailableLanguages.Swedish:
                        return "Multi rotation";
                    // Fallback shared by twelve named languages and any unnamed value.
                    default:
                        return "Multi turn";
                }
            }
        }
        /// <summary>
        /// Label for the reversed option, the counterpart to Sensor_Normal. All fourteen named
        /// languages have a case.
        /// </summary>
        internal string Sensor_Reverse
        {
            get
            {
                // Example: with Deutsch selected the getter returns "Umgekehrt"; with an unnamed
                // value it returns "Reverse".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Obraceny";
                    case AvailableLanguages.Espanol:
                        return "Inversa";
                    case AvailableLanguages.Norwegian:
                        return "Omvendt";
                    case AvailableLanguages.Swedish:
                        return "Omvänd";
                    case AvailableLanguages.Danish:
                        return "Omvendt";
                    case AvailableLanguages.Deutsch:
                        return "Umgekehrt";
                    case AvailableLanguages.Dutch:
                        return "Omgekeerd";
                    case AvailableLanguages.Suomi:
                        return "Takaisinpäin";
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
                    // English fallback.
                    default:
                        return "Reverse";
                }
            }
        }
        /// <summary>
        /// Pitch direction label. Each of the fourteen named languages has a case, and Polish
        /// returns the same text as the English default.
        /// </summary>
        internal string Sensor_PitchDirection
        {
            get
            {
                // One exact match and an immediate return per read; nothing is remembered between
                // reads.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Směr podelného sklonu";
                    case AvailableLanguages.Espanol:
                        return "Dirección cabeceo ";
                    case AvailableLanguages.Norwegian:
                        return "Retning pitch";
                    case AvailableLanguages.Swedish:
                        return "Riktning pitch";
                    case AvailableLanguages.Danish:
                        return "Retning pitch";
                    case AvailableLanguages.Deutsch:
                        return "Richtung Pitch";
                    case AvailableLanguages.Dutch:
                        return "Pitch-richting (voorwaarts)";
                    case AvailableLanguages.Suomi:
                        return "Kaltevuus-suunta";
                    case AvailableLanguages.French:
                        return "Direction du tangage";
                    case AvailableLanguages.Italian:
                        return "Direzione pitch";
                    case AvailableLanguages.Russian:
                        return "Тангаж направление";
                    case AvailableLanguages.Turkish:
                        return "pitch yonu";
                    case AvailableLanguages.Polish:
                        return "Pitch direction";
                    case AvailableLanguages.Korean:
                        return "피치 방향";
                    // Fallback for values outside the named fourteen.
                    default:
                        return "Pitch direction";
                }
            }
        }
        /// <summary>
        /// Roll direction label, the counterpart to Sensor_PitchDirection, with a case for each
        /// named language. Polish again returns the default English text.
        /// </summary>
        internal string Sensor_RollDirection
        {
            get
            {
                // Example: with Swedish selected the getter returns "Riktning roll".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Směr podelného směru";
                    case AvailableLanguages.Espanol:
                        return "Dirección alabeo";
                    case AvailableLanguages.Norwegian:
                        return "Retning roll";
                    case AvailableLanguages.Swedish:
                        return "Riktning roll";
                    case AvailableLanguages.Danish:
                        return "Retning roll";
                    case AvailableLanguages.Deutsch:
                        return "Richtung Roll";
                    case AvailableLanguages.Dutch:
                        return "Roll-richting (zijwaarts)";
                    case AvailableLanguages.Suomi:
                        return "Pyörimis-suunta";
                    case AvailableLanguages.French:
                        return "Direction du roulis";
                    case AvailableLanguages.Italian:
                        return "Direzione roll ";
                    case AvailableLanguages.Russian:
                        return "Крен направление";
                    case AvailableLanguages.Turkish:
                        return "roll yonu ";
                    case AvailableLanguages.Polish:
                        return "Roll direction";
                    case AvailableLanguages.Korean:
                        return "롤 방향";
                    // English fallback for unmatched values.
                    default:
                        return "Roll direction";
                }
            }
        }
        /// <summary>
        /// General calibrated label, next to the compass-specific and pitch-and-roll-specific
        /// versions below. All fourteen named languages have a case.
        /// </summary>
        internal string Sensor_Calibrated
        {
            get
            {
                // Each case returns its own literal, so editing one language's calibrated text
                // does not touch the two more specific labels.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zkalibrovano";
                    case AvailableLanguages.Espanol:
                        return "Calibrado";
                    case AvailableLanguages.Norwegian:
                        return "Kalibrert";
                    case AvailableLanguages.Swedish:
                        return "Kalibrerad";
                    case AvailableLanguages.Danish:
                        return "Kalibreret";
                    case AvailableLanguages.Deutsch:
                        return "Kalibriert";
                    case AvailableLanguages.Dutch:
                        return "Gekalibreerd";
                    case AvailableLanguages.Suomi:
                        return "Kalibroitu";
                    case AvailableLanguages.French:
                        return "Calibré";
                    case AvailableLanguages.Italian:
                        return "Calibrato";
                    case AvailableLanguages.Russian:
                        return "Калиброван";
                    case AvailableLanguages.Turkish:
                        return "Kalibre edildi";
                    case AvailableLanguages.Polish:
                        return "Skalibrowany";
                    case AvailableLanguages.Korean:
                        return "켈리브레이션";
                    // Used only for values outside the fourteen named languages.
                    default:
                        return "Calibrated";
                }
            }
        }
        /// <summary>
        /// Label confirming that the compass is calibrated. Every named language has a case, so
        /// English appears only for values outside that set.
        /// </summary>
        internal string Sensor_CompassCalibrated
        {
            get
            {
                // Example: with Russian selected the getter returns "Компас откалиброван"; with an
                // unnamed value it returns "Compass calibrated".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kompas zkalibrován";
                    case AvailableLanguages.Espanol:
                        return "Brújula calibrado";
                    case AvailableLanguages.Norwegian:
                        return "Kompass kalibrert";
                    case AvailableLanguages.Swedish:
                        return "Kompass kalibrerad";
                    case AvailableLanguages.Danish:
                        return "Kompas kalibreret";
                    case AvailableLanguages.Deutsch:
                        return "Kompass kalibriert";
                    case AvailableLanguages.Dutch:
                        return "Kompas gekalibreerd";
                    case AvailableLanguages.Suomi:
                        return "Kompassi kalibroitu";
                    case AvailableLanguages.French:
                        return "Compas calibré";
                    case AvailableLanguages.Italian:
                        return "Bussola calibrata";
                    case AvailableLanguages.Russian:
                        return "Компас откалиброван";
                    case AvailableLanguages.Turkish:
                        return "Pusula kalibre edildi";
                    case AvailableLanguages.Polish:
                        return "Komapas skalibrowany";
                    case AvailableLanguages.Korean:
                        return "컴파스 켈리브레이션";
                    // English fallback.
                    default:
                        return "Compass calibrated";
                }
            }
        }
        /// <summary>
        /// Label confirming that pitch and roll are calibrated. It covers all fourteen named
        /// languages, like Sensor_CompassCalibrated, so both confirmations appear in the same
        /// language whenever one of those languages is selected.
        /// </summary>
        internal string Sensor_PitchRollCalibrated
        {
            get
            {
                // A constant match on the current language followed by a direct return, like every
                // getter in this class.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Podelný a příčný zkalibrován";
                    case AvailableLanguages.Espanol:
                        return "Actitud calibrado";
                    case AvailableLanguages.Norwegian:
                        return "Pitch&Rull kalibrert";
                    case AvailableLanguages.Swedish:
                        return "Pitch/roll kalibrerad";
                    case AvailableLanguages.Danish:
                        return "Pitch og rull kalibreret";
                    case AvailableLanguages.Deutsch:
                        return "Pitch u. Roll kalibriert";
                    case AvailableLanguages.Dutch:
                        return "Helling+Kantel gekalibreerd";
                    case AvailableLanguages.Suomi:
                        return "Koneen anturi kalibroitu";
                    case AvailableLanguages.French:
                        return "Tangage & roulis calibrés";
                    case AvailableLanguages.Italian:
                        return "Pitch&Roll calibrati";
                    case AvailableLanguages.Russian:
                        return "Тангаж и крен откалиброваны";
                    case AvailableLanguages.Turkish:
                        return "pitch&roll kalibre edildi";
                    case AvailableLanguages.Polish:
                        return "Pitch&Roll skalibrowany";
                    case AvailableLanguages.Korean:
                        return "피치&롤 켈리브레이션";
                    // Fallback for any language value not matched above.
                    default:
                        return "Pitch&Roll calibrated";
                }
            }
        }
    }
}
