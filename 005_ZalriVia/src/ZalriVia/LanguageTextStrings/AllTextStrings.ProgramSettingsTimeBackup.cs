/*
 * Supplies the on-screen text for sensor setup prompts, software update results, date and time
 * field labels, degrees, measuring unit, system backup and system import, each in the language
 * held by enumAvailableLanguages. Every member is a read-only internal string property. Its getter
 * switches on that value at the moment it is read and returns a literal, so a language change
 * shows up on the next read without any refresh call. Each switch ends in a default branch that
 * returns English, and that branch also serves any language a property does not list. Which
 * languages are listed differs from one property to the next. Nothing is cached and no state is
 * written.
 */
namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Returns the instruction to install the boom sensor. It has a case for each of the
        /// fourteen named languages, and any other enum value gets the English default. For
        /// example, with enumAvailableLanguages set to Deutsch the getter returns "Auslegersensor
        /// installieren", and with Korean it returns the Korean literal.
        /// </summary>
        internal string StartDiggingErrorMessage_NoBoomSensorInSystem
        {
            get
            {
                // The switch runs on every read, so the result always follows the current
                // enumAvailableLanguages. There is no fallback between related languages. A
                // language with no case here goes straight to English, not to a neighbouring
                // translation.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Instalace senzoru ramene";
                    case AvailableLanguages.Norwegian:
                        return "Installere bomsensor";
                    case AvailableLanguages.Swedish:
                        return "Installera bomsensor";
                    case AvailableLanguages.Danish:
                        return "Instaler bomsensor";
                    case AvailableLanguages.Deutsch:
                        return "Auslegersensor installieren";
                    case AvailableLanguages.Dutch:
                        return "Installeer gieksensor";
                    case AvailableLanguages.Suomi:
                        return "Asenna pääpuomin anturi";
                    case AvailableLanguages.Espanol:
                        return "Instalar sensor de pluma";
                    case AvailableLanguages.French:
                        return "Installer le capteur fléche";
                    case AvailableLanguages.Italian:
                        return "Installaz. sensore boom";
                    case AvailableLanguages.Russian:
                        return "Установить датчик стрелы";
                    case AvailableLanguages.Turkish:
                        return "bom sensorunu yukle";
                    case AvailableLanguages.Polish:
                        return "Zamontuj czujnik na wysiêgniku";
                    case AvailableLanguages.Korean:
                        return "붐 센서 장착";
                    // Reached by every enum value not named above. The property never returns null
                    // or an empty string.
                    default:
                        return "Install boom sensor";
                }
            }
        }
        /// <summary>
        /// Same lookup as the boom sensor text, for the articulated boom sensor, with the same
        /// fourteen languages. Suomi comes before Dutch here, unlike the property above. Case order
        /// has no effect, because C# matches a switch label by value and rejects two labels with
        /// the same value at compile time.
        /// </summary>
        internal string StartDiggingErrorMessage_NoArticBoomSensorInSystem
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Instalace senzoru pomocného ramene";
                    case AvailableLanguages.Norwegian:
                        return "Installere sensor delt bom";
                    case AvailableLanguages.Swedish:
                        return "Installera sensor för delad bom";
                    case AvailableLanguages.Danish:
                        return "Instaler sensor til delt bom";
                    case AvailableLanguages.Deutsch:
                        return "Sensor Verstellausleger installieren";
                    case AvailableLanguages.Suomi:
                        return "Asenna taittuvan pääpuomin anturi";
                    case AvailableLanguages.Dutch:
                        return "Installeer knikgieksensor";
                    case AvailableLanguages.Espanol:
                        return "Instalar sensor de pluma articulada";
                    case AvailableLanguages.French:
                        return "Installer le capteur fléche articulée";
                    case AvailableLanguages.Italian:
                        return "Installaz. sensore artic boom";
                    case AvailableLanguages.Russian:
                        return "Установить датчик сочлененной стрелы";
                    case AvailableLanguages.Turkish:
                        return "ilave bom sensorunu yukle";
                    case AvailableLanguages.Polish:
                        return "Zamontuj czujnik na wysiêgniku poziomym";
                    case AvailableLanguages.Korean:
                        return "관절식 붐 센서 장착";
                    // A blank line before the closing brace changes nothing. The default still
                    // ends the switch and returns English.
                    default:
                        return "Install artic boom sensor";

                }
            }
        }
        /// <summary>
        /// Returns the instruction to install the arm sensor. All fourteen named languages have a
        /// case, and any other value falls through to English. Danish, for example, gets "Instaler
        /// gravearmsensor" and an unlisted value gets "Install arm sensor".
        /// </summary>
        internal string StartDiggingErrorMessage_NoArmSensorInSystem
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Insttalace senzoru násady";
                    case AvailableLanguages.Norwegian:
                        return "Installere stikkesensor";
                    case AvailableLanguages.Swedish:
                        return "Installera sticksensor";
                    case AvailableLanguages.Danish:
                        return "Instaler gravearmsensor";
                    case AvailableLanguages.Deutsch:
                        return "Stielsensor installieren";
                    case AvailableLanguages.Dutch:
                        return "Installeer armsensor";
                    case AvailableLanguages.Suomi:
                        return "Asenna kaivuupuomin anturi";
                    case AvailableLanguages.Espanol:
                        return "Instalar sensor de brazo";
                    case AvailableLanguages.French:
                        return "Installer le capteur bras";
                    case AvailableLanguages.Italian:
                        return "Installaz sensore stick";
                    case AvailableLanguages.Russian:
                        return "Установить датчик рукояти";
                    case AvailableLanguages.Turkish:
                        return "kol sensorunu yukle";
                    case AvailableLanguages.Polish:
                        return "Zamontuj czujnik na ramieniu";
                    case AvailableLanguages.Korean:
                        return "스틱 센서 장착";
                    default:
                        return "Install arm sensor";
                }
            }
        }
        /// <summary>
        /// Returns the instruction to install the articulated arm sensor. It uses the same switch
        /// layout as the articulated boom text, so the two properties change the same way when a
        /// language is added.
        /// </summary>
        internal string StartDiggingErrorMessage_NoArticArmSensorInSystem
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Instalace senzoru pomocné násady";
                    case AvailableLanguages.Norwegian:
                        return "Installere sensor delt stikke";
                    case AvailableLanguages.Swedish:
                        return "Installera sensor för delad sticka";
                    case AvailableLanguages.Danish:
                        return "Instaler sensor til delt gravearm";
                    case AvailableLanguages.Deutsch:
                        return "Sensor geteilter Stiel installieren";
                    case AvailableLanguages.Suomi:
                        return "Asenna taittuvan kaivuupuomin anturi";
                    case AvailableLanguages.Dutch:
                        return "Installeer verstelbare-armsensor";
                    case AvailableLanguages.Espanol:
                        return "Instalar sensor de brazo articulado";
                    case AvailableLanguages.French:
                        return "Installer le capteur bras articulé";
                    case AvailableLanguages.Italian:
                        return "Installaz sensore artic stick";
                    case AvailableLanguages.Russian:
                        return "Установить датчик сочлененной рукояти";
                    // The Turkish literal starts with a space, and the getter returns it as
                    // written. Layout or comparison code that uses this text sees that extra
                    // leading character.
                    case AvailableLanguages.Turkish:
                        return " ilave kol sensorunu yukle";
                    case AvailableLanguages.Polish:
                        return "Install artic arm sensor";
                    case AvailableLanguages.Korean:
                        return "관절식 스틱 센서 장착";
                    default:
                        return "Install artic arm sensor";
                }
            }
        }
        /// <summary>
        /// Returns the instruction to install the bucket sensor, with the same fourteen languages
        /// and an English default as the other sensor prompts above.
        /// </summary>
        internal string StartDiggingErrorMessage_NoBucketSensorInSystem
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Instalace senzoru lžíce";
                    case AvailableLanguages.Norwegian:
                        return "Installere skuffesensor";
                    case AvailableLanguages.Swedish:
                        return "Installera skopsensor";
                    case AvailableLanguages.Danish:
                        return "Instaler skovlsensor";
                    case AvailableLanguages.Deutsch:
                        return "Löffelsensor installieren";
                    case AvailableLanguages.Dutch:
                        return "Installeer baksensor";
                    case AvailableLanguages.Suomi:
                        return "Asenna kauhan anturi";
                    case AvailableLanguages.Espanol:
                        return "Instalar sensor de cazo";
                    case AvailableLanguages.French:
                        return "Installer le capteur godet";
                    case AvailableLanguages.Italian:
                        return "Installaz sensore benna";
                    case AvailableLanguages.Russian:
                        return "Установить датчик ковша";
                    // As with the articulated arm text, the Turkish literal starts with a space
                    // that is returned untrimmed.
                    case AvailableLanguages.Turkish:
                        return " kova sensorunu yukle";
                    case AvailableLanguages.Polish:
                        return "Zamontuj czujnik na ³y¿ce";
                    case AvailableLanguages.Korean:
                        return "버켓 센서 장착";
                    default:
                        return "Install bucket sensor";
                }
            }
        }
        /// <summary>
        /// Returns the instruction to calibrate the combined pitch, roll and compass sensor.
        /// Wording differs in scope between languages. The Swedish, Danish and Deutsch texts name
        /// only pitch and roll, while most others also name the compass. The getter returns
        /// whichever literal matches the current language, with no attempt to align them.
        /// </summary>
        internal string StartDiggingErrorMessage_PitchRollCompassSensorNotCalibrated
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Calibrace senzoru pro příčný, podelný sklon a kompas";
                    case AvailableLanguages.Norwegian:
                        return "Kalibrere PitchRullKompass-sensor";
                    case AvailableLanguages.Swedish:
                        return "Kalibrera pitch/roll sensor";
                    case AvailableLanguages.Danish:
                        return "Kalibrer pitch og rull sensoren";
                    case AvailableLanguages.Deutsch:
                        return "Pitch u. Roll-Sensor kalibrieren";
                    case AvailableLanguages.Dutch:
                        return "Kalibreer helling+kantel+kompassensor";
                    case AvailableLanguages.Suomi:
                        return "Kalibroi koneen anturi";
                    case AvailableLanguages.Espanol:
                        return "Calibrar sensor actitud+brújula";
                    case AvailableLanguages.French:
                        return "Calibrer le tangage et le roulis du compas";
                    case AvailableLanguages.Italian:
                        return "Calibrazione pitch, roll e bussola";
                    case AvailableLanguages.Russian:
                        return "Калибровать датчик 'Тангаж, крен и компас'";
                    case AvailableLanguages.Turkish:
                        return "pitch roll pusula sensorunu kalibre et";
                    case AvailableLanguages.Polish:
                        return "Kalibracja pochylenia ramy/ Kompas";
                    case AvailableLanguages.Korean:
                        return "피치/롤/컴파스 센서 켈리브레이션";
                    default:
                        return "Calibrate PitchRollCompass sensor";
                }
            }
        }
        /// <summary>
        /// Returns the prompt to press 'OK' to restart the computer. Only Norwegian has its own
        /// text. Every other language, including Swedish, Deutsch and Korean, gets the English
        /// default. The single quotes around OK are part of the literal.
        /// </summary>
        internal string ProgramSettings_RestartSystem
        {
            get
            {
                // With one case plus default, the switch acts as an if: Norwegian or not.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Trykk 'OK' for å starte datamaskina på nytt";
                    default:
                        return "Push 'OK' to restart computer";
                }
            }
        }
        /// <summary>
        /// Returns the message that the software version did not change after an update. Only
        /// Norwegian, Swedish, Suomi and Dutch have their own texts. Czech, Danish, Deutsch,
        /// Espanol and the other named languages get the English default.
        /// </summary>
        internal string ProgramSettings_NewVersionStillTheSame
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Programversjon den samme som før oppdatering";
                    case AvailableLanguages.Swedish:
                        return "Mjukvaruversion är samma som före uppdatering";
                    case AvailableLanguages.Suomi:
                        return "Ohjelmiston versio sama kuin ennen päivittämistä";
                    case AvailableLanguages.Dutch:
                        return "Softwareversie ongewijzigd t.o.v. voor de update";
                    default:
                        return "Software version still the same as before update";
                }
            }
        }
        /// <summary>
        /// Returns the message that an update succeeded. It lists the same four languages as the
        /// version-unchanged message, so on these two screens a Danish or Deutsch user sees English
        /// text while other labels may be translated.
        /// </summary>
        internal string ProgramSettings_UpdateSuccesful
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Oppdatering suksessfull";
                    case AvailableLanguages.Swedish:
                        return "Uppdateringen lyckades";
                    case AvailableLanguages.Suomi:
                        return "Päivitys onnistui";
                    case AvailableLanguages.Dutch:
                        return "Update geslaagd";
                    default:
                        return "Update succesful";
                }
            }
        }
        /// <summary>
        /// Returns the first of two separate text pieces about excavators during an import, with
        /// ProgramSettings_NoExcavatorImportText2 as the second. Each piece does its own lookup on
        /// enumAvailableLanguages. Two pieces read at different times therefore match in language
        /// only if the language does not change between the reads.
        /// </summary>
        internal string ProgramSettings_NoExcavatorImportText1
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nejsou bagry";
                    // Norwegian and Danish return the same literal through separate cases.
                    // Stacking the two case labels would give the same output.
                    case AvailableLanguages.Norwegian:
                        return "Ingen gravemaskiner";
                    case AvailableLanguages.Deutsch:
                        return "Kein Bagger";
                    case AvailableLanguages.Suomi:
                        return "Ei kaivinkoneita";
                    case AvailableLanguages.Swedish:
                        return "Inga grävmaskiner";
                    case AvailableLanguages.Danish:
                        return "Ingen gravemaskiner";
                    case AvailableLanguages.Dutch:
                        return "Geen graafmachine(s)";
                    case AvailableLanguages.Espanol:
                        return "Faltan excavadoras.";
                    case AvailableLanguages.French:
                        return "Pas de pelle";
                    case AvailableLanguages.Italian:
                        return "Nessun escavatore";
                    case AvailableLanguages.Russian:
                        return "нет экскаваторов";
                    case AvailableLanguages.Turkish:
                        return "ekskavator yok";
                    case AvailableLanguages.Polish:
                        return "Brak ustawieñ koparki";
                    case AvailableLanguages.Korean:
                        return "굴삭기가";
                    default:
                        return "No excavators";
                }
            }
        }
        /// <summary>
        /// Returns the second piece of the excavator import message. It covers the same fourteen
        /// languages as the first piece. Adding a language to one piece without the other would mix
        /// two languages in the combined text.
        /// </summary>
        internal string ProgramSettings_NoExcavatorImportText2
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vyhledal";
                    case AvailableLanguages.Norwegian:
                        return "funnet";
                    case AvailableLanguages.Deutsch:
                        return "gefunden";
                    case AvailableLanguages.Suomi:
                        return "Löytyi";
                    case AvailableLanguages.Swedish:
                        return "hittade";
                    case AvailableLanguages.Danish:
                        return "fundet";
                    case AvailableLanguages.Dutch:
                        return "gevonden";
                    case AvailableLanguages.Espanol:
                        return "encontrado";
                    case AvailableLanguages.French:
                        return "Trouvé";
                    case AvailableLanguages.Italian:
                        return "trovato";
                    case AvailableLanguages.Russian:
                        return "найден";
                    case AvailableLanguages.Turkish:
                        return "bulundu";
                    case AvailableLanguages.Polish:
                        return "znalezione";
                    case AvailableLanguages.Korean:
                        return "없습니다.";
                    default:
                        return "found";
                }
            }
        }
        /// <summary>
        /// Returns the label for the year field of the date and time setting. Danish has no case
        /// here and gets "Year". Norwegian and Swedish return the same text through separate cases.
        /// </summary>
        internal string ProgramSettings_Year
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Rok";
                    case AvailableLanguages.Norwegian:
                        return "År";
                    case AvailableLanguages.Swedish:
                        return "År";
                    case AvailableLanguages.Deutsch:
                        return "Jahr";
                    case AvailableLanguages.Suomi:
                        return "Vuosi";
                    case AvailableLanguages.Dutch:
                        return "Jaar";
                    // Only the Espanol label ends with a colon, and the same holds for the month,
                    // day, hour and minute labels below. Code that appends its own punctuation
                    // after these labels gets a doubled colon for Espanol only.
                    case AvailableLanguages.Espanol:
                        return "Año:";
                    case AvailableLanguages.French:
                        return "Année";
                    case AvailableLanguages.Italian:
                        return "Anno";
                    case AvailableLanguages.Russian:
                        return "Год";
                    case AvailableLanguages.Turkish:
                        return "sene";
                    case AvailableLanguages.Polish:
                        return "Rok";
                    case AvailableLanguages.Korean:
                        return "년";
                    default:
                        return "Year";
                }
            }
        }
        /// <summary>
        /// Returns the label for the month field. The language set matches the year label: Danish
        /// is absent and gets English, and Espanol keeps its trailing colon.
        /// </summary>
        internal string ProgramSettings_Month
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Měsíc";
                    case AvailableLanguages.Norwegian:
                        return "Måned";
                    case AvailableLanguages.Swedish:
                        return "Månad";
                    case AvailableLanguages.Deutsch:
                        return "Monat";
                    case AvailableLanguages.Suomi:
                        return "Kuukausi";
                    case AvailableLanguages.Dutch:
                        return "Maand";
                    case AvailableLanguages.Espanol:
                        return "Mes:";
                    case AvailableLanguages.French:
                        return "Mois";
                    case AvailableLanguages.Italian:
                        return "Mese";
                    case AvailableLanguages.Russian:
                        return "Месяц";
                    case AvailableLanguages.Turkish:
                        return "ay";
                    case AvailableLanguages.Polish:
                        return "Miesi¹c";
                    case AvailableLanguages.Korean:
                        return "월";
                    default:
                        return "Month";
                }
            }
        }
        /// <summary>
        /// Returns the label for the day field, with the same languages as the year and month
        /// labels. Norwegian, Swedish and Dutch share one spelling through three separate cases.
        /// </summary>
        internal string ProgramSettings_Day
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Den";
                    case AvailableLanguages.Norwegian:
                        return "Dag";
                    case AvailableLanguages.Swedish:
                        return "Dag";
                    case AvailableLanguages.Deutsch:
                        return "Tag";
                    case AvailableLanguages.Suomi:
                        return "Päivä";
                    case AvailableLanguages.Dutch:
                        return "Dag";
                    case AvailableLanguages.Espanol:
                        return "Día:";
                    case AvailableLanguages.French:
                        return "Jour";
                    case AvailableLanguages.Italian:
                        return "giorno";
                    case AvailableLanguages.Russian:
                        return "День";
                    case AvailableLanguages.Turkish:
                        return "gun";
                    case AvailableLanguages.Polish:
                        return "Dzieñ";
                    case AvailableLanguages.Korean:
                        return "일";
                    default:
                        return "Day";
                }
            }
        }
        /// <summary>
        /// Returns the label for the hour field. Danish gets English here too. The Norwegian
        /// literal happens to match the English word "Time", but it is the Norwegian case that
        /// returns it.
        /// </summary>
        internal string ProgramSettings_Hour
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Hodina";
                    case AvailableLanguages.Norwegian:
                        return "Time";
                    case AvailableLanguages.Swedish:
                        return "Timme";
                    case AvailableLanguages.Deutsch:
                        return "Stunde";
                    case AvailableLanguages.Suomi:
                        return "Tunti";
                    case AvailableLanguages.Dutch:
                        return "Uur";
                    case AvailableLanguages.Espanol:
                        return "Horas:";
                    case AvailableLanguages.French:
                        return "Heure";
                    case AvailableLanguages.Italian:
                        return "Ora";
                    case AvailableLanguages.Russian:
                        return "Час";
                    case AvailableLanguages.Turkish:
                        return "saat";
                    case AvailableLanguages.Polish:
                        return "Godzina";
                    case AvailableLanguages.Korean:
                        return "시";
                    default:
                        return "Hour";
                }
            }
        }
        /// <summary>
        /// Returns a plural minutes label, separate from ProgramSettings_Minute further down. Only
        /// Norwegian, Swedish, Suomi and Dutch have their own text, so for example Deutsch or
        /// Korean get "Minutes". The singular property covers fourteen languages.
        /// </summary>
        internal string ProgramSettings_Minutes
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Minutter";
                    case AvailableLanguages.Swedish:
                        return "Minuter";
                    case AvailableLanguages.Suomi:
                        return "Minuutit";
                    case AvailableLanguages.Dutch:
                        return "Minuten";
                    default:
                        return "Minutes";
                }
            }
        }
        /// <summary>
        /// Returns the word for degrees. It uses the same four languages as the plural minutes
        /// label, so every other named language gets "Degrees". Norwegian and Swedish share one
        /// literal through separate cases.
        /// </summary>
        internal string Digging_Deegrees
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Grader";
                    case AvailableLanguages.Swedish:
                        return "Grader";
                    case AvailableLanguages.Suomi:
                        return "Asteet";
                    case AvailableLanguages.Dutch:
                        return "Graden";
                    default:
                        return "Degrees";
                }
            }
        }
        /// <summary>
        /// Returns the singular minute label for the time setting. Deutsch, French and Polish each
        /// return a literal with the same spelling as the English default. Danish has no case and
        /// also ends up with that spelling. Espanol keeps the trailing colon used by the other date
        /// and time labels.
        /// </summary>
        internal string ProgramSettings_Minute
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Minuta";
                    case AvailableLanguages.Norwegian:
                        return "Minutt";
                    case AvailableLanguages.Swedish:
                        return "Minut";
                    case AvailableLanguages.Deutsch:
                        return "Minute";
                    case AvailableLanguages.Suomi:
                        return "Minuutti";
                    case AvailableLanguages.Dutch:
                        return "Minuut";
                    case AvailableLanguages.Espanol:
                        return "Minutos:";
                    case AvailableLanguages.French:
                        return "Minute";
                    case AvailableLanguages.Italian:
                        return "Minuti";
                    case AvailableLanguages.Russian:
                        return "Минута";
                    case AvailableLanguages.Turkish:
                        return "dakika";
                    case AvailableLanguages.Polish:
                        return "Minute";
                    case AvailableLanguages.Korean:
                        return "분";
                    default:
                        return "Minute";
                }
            }
        }
        /// <summary>
        /// Returns the heading for the time and date setting. All fourteen named languages have a
        /// case. Word order differs between languages (Swedish, Espanol, Italian and Polish put the
        /// date first), and the getter returns each literal as written.
        /// </summary>
        internal string ProgramSettings_SystemTime
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Cas a datum";
                    case AvailableLanguages.Norwegian:
                        return "Tid og dato";
                    case AvailableLanguages.Swedish:
                        return "Datum och tid";
                    case AvailableLanguages.Danish:
                        return "Tid og dato";
                    case AvailableLanguages.Deutsch:
                        return "Uhrzeit und Datum";
                    case AvailableLanguages.Dutch:
                        return "Tijd en datum";
                    case AvailableLanguages.Suomi:
                        return "Aika ja päivä";
                    case AvailableLanguages.Espanol:
                        return "Fecha y hora";
                    case AvailableLanguages.French:
                        return "Heure et jour";
                    case AvailableLanguages.Italian:
                        return "data e ora";
                    case AvailableLanguages.Russian:
                        return "Время и дата";
                    case AvailableLanguages.Turkish:
                        return "saat ve gun";
                    case AvailableLanguages.Polish:
                        return "Data i czas";
                    case AvailableLanguages.Korean:
                        return "시간/날짜";

                    // The blank line above the default has no effect on matching.
                    default:
                        return "Time and date";
                }
            }
        }
        /// <summary>
        /// Returns the label for the measuring unit setting. It has the full set of fourteen
        /// languages and an English default. As elsewhere in this class, each language's text is a
        /// fixed literal with no formatting or substitution.
        /// </summary>
        internal string ProgramSettings_MeasuringUnit
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Merící jednotky";
                    case AvailableLanguages.Norwegian:
                        return "Måleenhet";
                    case AvailableLanguages.Swedish:
                        return "Måttenhet";
                    case AvailableLanguages.Danish:
                        return "Måleenhed";
                    case AvailableLanguages.Deutsch:
                        return "Maßeinheit";
                    case AvailableLanguages.Dutch:
                        return "Maatvoering";
                    case AvailableLanguages.Suomi:
                        return "Mittayksikkö";
                    case AvailableLanguages.Espanol:
                        return "Unidades de medida";
                    case AvailableLanguages.French:
                        return "Unité de mesure";
                    case AvailableLanguages.Italian:
                        return "Unità di misura";
                    case AvailableLanguages.Russian:
                        return "Единица измерения";
                    case AvailableLanguages.Turkish:
                        return "olcum unitesini";
                    case AvailableLanguages.Polish:
                        return "Jednostki pomiarowe";
                    case AvailableLanguages.Korean:
                        return "측정 단위";

                    default:
                        return "Measuring unit";
                }
            }
        }
        /// <summary>
        /// Returns the heading for the system backup function. Norwegian, Danish and Polish return
        /// literals with the same spelling as the default.
        /// </summary>
        internal string ProgramSettings_SystemBackup
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zálohování systému";
                    case AvailableLanguages.Norwegian:
                        return "System backup";
                    case AvailableLanguages.Swedish:
                        return "Systembackup";
                    case AvailableLanguages.Danish:
                        return "System backup";
                    case AvailableLanguages.Deutsch:
                        return "Systembackup";
                    case AvailableLanguages.Dutch:
                        return "Systeem backup";
                    case AvailableLanguages.Suomi:
                        return "Järjestelmän varmuuskopio";
                    case AvailableLanguages.Espanol:
                        return "Copia seguridad del sistema";
                    case AvailableLanguages.French:
                        return "Sauvegarde du système";
                    // The Italian literal ends with a run of spaces, and the getter returns them
                    // untrimmed. Width or centering code sees a longer string for Italian than the
                    // visible text suggests.
                    case AvailableLanguages.Italian:
                        return "Backup di sistema               ";
                    case AvailableLanguages.Russian:
                        return "Системный резерв";
                    case AvailableLanguages.Turkish:
                        return "Sist.yedegi";
                    case AvailableLanguages.Polish:
                        return "System Backup";
                    case AvailableLanguages.Korean:
                        return "시스템 백업";
                    default:
                        return "System backup";
                }
            }
        }

        /// <summary>
        /// The folder name 'ZalriVia_Backup' is written literally inside each translation. Renaming
        /// it means editing every case here.
        /// </summary>
        internal string ProgramSettings_SystemBackupInformationText
        {
            get
            {
                // Each case returns a whole paragraph in a single literal, not assembled from
                // parts. Changing one sentence means editing each language's text separately.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "System backup provides you with the opportunity to copy all program settings such as excavator and bucket measurements onto a USB Hard Disk. A folder named 'ZalriVia_Backup' will be created on the USB Hard Disk on which all data will be stored.";
                    case AvailableLanguages.Norwegian:
                        return "System backup gir deg muligheten til å kopiere alle programinnstillinger som f.eks maskinmål og skuffemål til en USB Hard Disk. En mappe kalt 'ZalriVia_Backup' vil bli opprettet på USB Hard Disken hvor alle innstillingene vil bli lagret.";
                    case AvailableLanguages.Swedish:
                        return "Systembackup ger dig möjlighet att spara samtliga inställningar såsom maskindata, skopmått etc på en USB-sticka. En mapp 'ZalriVia_Backup' skapas på USB-stickan dit samtlig data sparas.";
                    case AvailableLanguages.Danish:
                        return "System backup giver dig mulighed for at kopier alle programindstillingerne, som f.eks. maskinmål og skovlmål til en UBS Hard Disk. En mappe kaldet 'ZalriVia_Backup' vil blive oprettet på USB Hard Disken hvor alle indstillinger vil blive gemt. ";
                    case AvailableLanguages.Deutsch:
                        return "Systembackup gibt Ihnen die Möglichkeit, alle Programmeinstellungen wie z.B. Maschinen- und Löffelmaße auf eine USB-Festplatte abzuspeichern. Dabei wird ein Ordner 'ZalriVia_Backup' angelegt, in dem alle Einstellungen gespeichert sind.";
                    case AvailableLanguages.Dutch:
                        return "D.m.v. 'backup' worden alle machine-instellingen etc. opgeslagen op een USB stick. Dit in een mapje genaamd: 'ZalriVia_Backup'";
                    // The Suomi text does not contain the folder name at all, so a folder rename
                    // would leave this case unchanged. It also ends with a trailing space.
                    case AvailableLanguages.Suomi:
                        return "Järjestelmän varmuuskopiointi antaa mahdollisuuden kopioida kaikki ohjelmiston asetukset, kuten kaivinkoneiden ja kauhojen mittaukset USB muistitikulle. ";
                    case AvailableLanguages.Espanol:
                        return "El sistema de copia de seguridad le permitirá copiar los parámetros del programa como, medidas de excavadoras, cazos, etc., en un dispositivo USB. En él se creará una carpeta llamada 'ZalriVia_Backup' donde serán almacenados todos los datos.";
                    case AvailableLanguages.French:
                        return "Le système de sauvegarde vous offre la possibilité de copier tous les paramètres du programme tels que les mesures pelle et du godet sur une clef USB. Un dossier nommé 'ZalriVia_Backup' sera créé sur le clef USB sur lequel toutes les données seront stockées.";
                    // The Italian paragraph starts with a space, and the getter returns it
                    // untrimmed.
                    case AvailableLanguages.Italian:
                        return " Il backup di sistema vi dà la possibilità di copiare tutte le impostazioni del programma, come le misure degli escavatori e le benne, su un disco rigido USB. Una cartella di nome 'ZalriVia_Backup' sarà creata sul disco rigido USB nella quale tutti i dati saranno memorizzati.";
                    case AvailableLanguages.Russian:
                        return "Системный резерв обеспечивает Вас возможностью скопировать все настройки программы, такие как промеры на экскаваторе и ковше, в память съемного диска (флеш-карты). Папка 'ZalriVia_Backup' будет создана на карте памяти, на которой будут хранится все данные.";
                    case AvailableLanguages.Turkish:
                        return "sistem yedeklemesi size ekskavator ve kova olcumleri gibi butun program ayaralarını usb hard diske kopyalama sansı tanır.USB hard disk uzerinde butun dataların saklandıgı'ZalriVia_Backup'adlı bir klasor olusturulur.";
                    case AvailableLanguages.Polish:
                        // The Polish and Korean texts add a warning that an existing
                        // 'ZalriVia_Backup' folder is overwritten. The English default and the
                        // other languages do not include that warning.
                        return "System backup provides you with the opportunity to copy all program settings such as excavator and bucket measurements onto a USB Hard Disk. A folder named 'ZalriVia_Backup' will be created on the USB Hard Disk on which all data will be stored. WARNING: If a folder named 'ZalriVia_Backup' already exists on the USB Hard Disk, it will be overwritten.";
                    case AvailableLanguages.Korean:
                        return "시스템 백업은 굴삭기 그리고 버켓 측정 등의 모든 프로그램 세팅을 USB 메모리에 복사합니다.USB 메모리에 'ZalriVia_Backup' 폴더가 자동 생성되며 모든 데이터가 저장됩니다. 주의: 만약 USB 메모리에 'ZalriVia_Backup' 폴더가 존재한다면 덮어 쓰기 됩니다.";

                    // The English default states where the data goes but carries no overwrite
                    // warning. A language without its own case therefore shows no warning either.
                    default:
                        return "System backup provides you with the opportunity to copy all program settings such as excavator and bucket measurements onto a USB Hard Disk. A folder named 'ZalriVia_Backup' will be created on the USB Hard Disk on which all data will be stored.";
                }
            }
        }
        /// <summary>
        /// Returns the message shown when no USB storage device is detected. All fourteen named
        /// languages have a case. The wording varies between "USB Hard Disk", a USB stick and a
        /// flash card depending on the language, and the getter returns each literal unchanged.
        /// </summary>
        internal string ProgramSettings_USBHardDiskNotDetectedText
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "USB Flash nebyl detekovan. Prosim ujistete se, ze je pripojen.";
                    case AvailableLanguages.Norwegian:
                        return "En USB Hard Disk ble ikke funnet. Vennligst forsikre deg om at en USB Hard Disk er ordentlig tilkoblet.";
                    case AvailableLanguages.Swedish:
                        return "Ingen USB-sticka hittades. Kontrollera att USB-stickan är rätt ansluten.";
                    case AvailableLanguages.Danish:
                        return "En USB Hard Disk blev  ikke fundet. Kontroler venligst om USB Hard Disken er rigtigt tilsluttet";
                    case AvailableLanguages.Deutsch:
                        return "Keine USB-Festplatte gefunden. Stellen Sie sicher, dass eine USB-Festplatte korrekt angeschlossen ist.";
                    case AvailableLanguages.Dutch:
                        return "Er is geen USB-stick gevonden. Check of deze goed is ingestoken.";
                    case AvailableLanguages.Suomi:
                        return "USB muistitikkua ei huomattu. Varmista, että se on kytketty oikein.";
                    case AvailableLanguages.Espanol:
                        return "Dispositivo USB no detectado. Por favor asegúrese de que el dispositivo USB está conectado adecuadamente.";
                    case AvailableLanguages.French:
                        return "Une clef USB ne peut être détecté.Vérifié quelle soit bien connecté.";
                    case AvailableLanguages.Italian:
                        return "Chiave USB non trovata. Assicurati di averla inserita correttamente.";
                    case AvailableLanguages.Russian:
                        return "Флеш карта не может быть определена. Убедитесь, что флеш карта была правильно подсоединена.";
                    case AvailableLanguages.Turkish:
                        return "USB hard disk kontrol edilemez bu yuzden dogru takıldıgından emin olun.";
                    case AvailableLanguages.Polish:
                        return "Nie wykryto USB Hard Disk. Sprawdz czu urzadenie USB jest poprawnie pod³aczone.";
                    case AvailableLanguages.Korean:
                        return "USB 메모리가 검색되지 않았습니다. USB 메모리의 연결을 확인하세요.";

                    default:
                        return "A USB Hard Disk could not be detected. Please make sure that a USB Hard Disk has been properly connected.";
                }
            }
        }
        /// <summary>
        /// Returns the heading for the system import function, the counterpart of the system backup
        /// heading. It has the full fourteen-language set and an English default. Norwegian,
        /// Swedish, Danish and Polish return literals spelled the same as the default.
        /// </summary>
        internal string ProgramSettings_SystemImport
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Importovat systém";
                    case AvailableLanguages.Norwegian:
                        return "System import";
                    case AvailableLanguages.Swedish:
                        return "System import";
                    case AvailableLanguages.Danish:
                        return "System import";
                    case AvailableLanguages.Deutsch:
                        return "Systemimport";
                    case AvailableLanguages.Dutch:
                        return "Systeem importeren";
                    case AvailableLanguages.Suomi:
                        return "Järjestelmän palautus";
                    case AvailableLanguages.Espanol:
                        return "Import. sistema";
                    case AvailableLanguages.French:
                        return "Importer system";
                    case AvailableLanguages.Italian:
                        return "Importa";
                    case AvailableLanguages.Russian:
                        return "Импорт системы";
                    case AvailableLanguages.Turkish:
                        return "sistem girisi";
                    case AvailableLanguages.Polish:
                        return "System import";
                    case AvailableLanguages.Korean:
                        return "시스템 불러오기";
                    default:
                        return "System import";
                }
            }
        }
    }
}
