/*
 * Supplies the sensor-setup wording of the user interface in each supported language, as read-only
 * string properties on a partial class. Each getter reads enumAvailableLanguages when it is
 * called, switches on it, and returns the string literal for the matching language. Nothing is
 * cached, so a change of language shows up at the next read. When no case matches, every getter
 * here falls through to a final return that repeats its own English text. The properties share no
 * state except that language value, and they need no particular call order.
 */
namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
        /// <summary>
        /// Prompt telling the user to press back to return to the digging form. A read only picks
        /// one of the literals below and changes nothing, so it can be read as often as needed at
        /// the cost of one switch. Example: with enumAvailableLanguages at
        /// AvailableLanguages.Czech, the switch jumps straight to that case and the property yields
        /// "Stlač Zpět pro návrat".
        /// </summary>
        internal string Sensor_ExitSleepMode
        {
            get
            {
                // The case labels are constant values of AvailableLanguages, and C# rejects two
                // labels with the same value in one switch, so each language can carry only one
                // text per property. Matching is by value, not by position, so the order of the
                // cases has no effect on the result.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Press back to return to diggingform";
                    case AvailableLanguages.Czech:
                        return "Stlač Zpět pro návrat";
                    case AvailableLanguages.Espanol:
                        return "Pulse atrás para volver a pantalla de excavación";
                    case AvailableLanguages.Norwegian:
                        return "Trykk tilbake for å gå tilbake til gravevinduet";
                    case AvailableLanguages.Swedish:
                        return "Tryck tillbaka för att återgå till arbetsbilden";
                    case AvailableLanguages.Danish:
                        return "Tryk tilbage for at komme tilbage til gravemenuen";
                    case AvailableLanguages.Deutsch:
                        return "Auf Zurück drücken, um in das Fenster Graben zurückzukehren";
                    case AvailableLanguages.Dutch:
                        return "Druk 'Terug' om terug naar graafmodus te gaan";
                    // This Suomi literal ends with a space, as do the Italian and Russian ones
                    // below. The getter returns them unchanged, so code that compares, trims or
                    // measures the text sees that trailing character.
                    case AvailableLanguages.Suomi:
                        return "Paina takaisin palataksesi kaivuumuotoon ";
                    case AvailableLanguages.French:
                        return "Appuyer sur retour pour revenir à la forme travail";
                    case AvailableLanguages.Italian:
                        return "Premi indietro per tornare allo scavo precedente  ";
                    case AvailableLanguages.Russian:
                        return "Нажмите назад для возврата к окну Копание ";
                    // The Turkish and Korean texts contain the English form name (diggingform,
                    // Diggingform) rather than a translated word. A change to that name in the
                    // English text therefore does not reach these two by itself.
                    case AvailableLanguages.Turkish:
                        return "diggingform a donmek icin geri ye bası";
                    case AvailableLanguages.Polish:
                        return "Wciœnij cofnij aby powróciæ do menu kopania";
                    case AvailableLanguages.Korean:
                        return "'뒤로'를 눌러 Diggingform으로 돌아가세요";
                }
                // Reached only when the language value matches none of the fifteen cases, for
                // example an AvailableLanguages member that has no case in this switch. C# does
                // not require a switch statement to cover every enum member, so such a language
                // compiles and shows the English prompt instead of failing.
                return ("Press back to return to diggingform");
            }

        }


        /// <summary>
        /// Label naming the direction setting of the boom sensor. The Norwegian and Danish cases
        /// hold the same literal, "Retning bomsensor", but as separate returns, so editing one
        /// leaves the other as it is. Example: for AvailableLanguages.Russian the getter returns
        /// "Направление датчика стрелы".
        /// </summary>
        internal string Sensor_BoomDirectionChosen
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Boom sensor direction";
                    case AvailableLanguages.Czech:
                        return "Směr senzoru hlavního ramene";
                    case AvailableLanguages.Espanol:
                        return "Dirección sensor/pluma";
                    case AvailableLanguages.Norwegian:
                        return "Retning bomsensor";
                    case AvailableLanguages.Swedish:
                        return "Orientering bomsensor";
                    case AvailableLanguages.Danish:
                        return "Retning bomsensor";
                    case AvailableLanguages.Deutsch:
                        return "Richtung Auslegersensor";
                    case AvailableLanguages.Dutch:
                        // The Dutch literal here is far shorter than the English phrase. So are
                        // the Dutch, Polish and Korean ones in the arm and bucket labels below, so
                        // the width of these labels swings with the language.
                        return "Giek (hoofdgiek)";
                    case AvailableLanguages.Suomi:
                        return "Pääpuomin anturin suunta";
                    case AvailableLanguages.French:
                        return "Direction capteur de fléche";
                    case AvailableLanguages.Italian:
                        return "Orientamento sensore boom";
                    case AvailableLanguages.Russian:
                        return "Направление датчика стрелы";
                    case AvailableLanguages.Turkish:
                        return "bom sensor yonu";
                    case AvailableLanguages.Polish:
                        return "Wysiêgnik";
                    case AvailableLanguages.Korean:
                        return "붐";
                }
                // Same wording as the English case, so an unmatched language and English cannot be
                // told apart by this label.
                return ("Boom sensor direction");
            }

        }


        /// <summary>
        /// Label for the direction of the artic boom sensor. It is built like the boom label above
        /// but has its own literals. Norwegian and Danish again share one text, "Retning delt bom
        /// sensor". Example: AvailableLanguages.Deutsch leads to "Richtung Sensor
        /// Verstellausleger".
        /// </summary>
        internal string Sensor_ArticBoomDirectionChosen
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Artic boom sensor direction";
                    case AvailableLanguages.Czech:
                        return "Směr senzoru pomocného ramene";
                    case AvailableLanguages.Espanol:
                        return "Dirección sensor/pluma articulada";
                    case AvailableLanguages.Norwegian:
                        return "Retning delt bom sensor";
                    case AvailableLanguages.Swedish:
                        return "Orientering deladbomsensor";
                    case AvailableLanguages.Danish:
                        return "Retning delt bom sensor";
                    case AvailableLanguages.Deutsch:
                        return "Richtung Sensor Verstellausleger";
                    case AvailableLanguages.Dutch:
                        return "Verstelgiek";
                    case AvailableLanguages.Suomi:
                        return "Taipuvan pääpuomin anturin suunta";
                    case AvailableLanguages.French:
                        return "Direction du capteur de fléche articulée";
                    case AvailableLanguages.Italian:
                        return "Orientamento sensore boom articolato";
                    case AvailableLanguages.Russian:
                        return "Направление датчика поворотной стрелы";
                    case AvailableLanguages.Turkish:
                        return "ilave bom sensor yonu";
                    case AvailableLanguages.Polish:
                        return "Wysiegnik poziomo";
                    case AvailableLanguages.Korean:
                        return "관절식 붐";
                }
                // Unmatched languages fall back to "Artic boom sensor direction", the English
                // text, so the label has a value for any language value.
                return ("Artic boom sensor direction");
            }
        }


        /// <summary>
        /// Label for the arm sensor direction. Unlike the two boom labels, Norwegian and Danish get
        /// different texts here ("Retning stikkesensor" and "Retning gravearmsensor"). The pairing
        /// seen above does not hold for every property, so each case has to be edited on its own.
        /// </summary>
        internal string Sensor_ArmDirectionChosen
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Arm sensor direction";
                    case AvailableLanguages.Czech:
                        return "Směr senzoru násady";
                    case AvailableLanguages.Espanol:
                        return "Dirección sensor/brazo";
                    case AvailableLanguages.Norwegian:
                        return "Retning stikkesensor";
                    case AvailableLanguages.Swedish:
                        return "Orientering sticksensor";
                    case AvailableLanguages.Danish:
                        return "Retning gravearmsensor";
                    case AvailableLanguages.Deutsch:
                        return "Richtung Stielsensor";
                    case AvailableLanguages.Dutch:
                        return "Arm";
                    case AvailableLanguages.Suomi:
                        return "Kaivuupuomin anturin suunta";
                    case AvailableLanguages.French:
                        return "Direction du capteur de bras";
                    case AvailableLanguages.Italian:
                        return "orientamento sensore stick";
                    case AvailableLanguages.Russian:
                        return "Направление датчика рукояти";
                    case AvailableLanguages.Turkish:
                        return "kol sensoru yonu";
                    case AvailableLanguages.Polish:
                        return "Ramiê";
                    case AvailableLanguages.Korean:
                        return "스틱";
                }
                // English fallback, identical to the English case above, used for any value with
                // no case.
                return ("Arm sensor direction");
            }
        }


        /// <summary>
        /// Label for the bucket sensor direction, the last of the four direction labels (boom,
        /// artic boom, arm, bucket), which share the same case layout. A language added to only
        /// some of the four shows the English fallback in the ones left out. Example:
        /// AvailableLanguages.French returns "Direction du capteur godet".
        /// </summary>
        internal string Sensor_BucketDirectionChosen
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Bucket sensor direction";
                    case AvailableLanguages.Czech:
                        return "Směr senzoru lžíce";
                    case AvailableLanguages.Espanol:
                        return "Dirección sensor/cazo";
                    case AvailableLanguages.Norwegian:
                        return "Retning skuffesensor";
                    case AvailableLanguages.Swedish:
                        return "Orientering skopsensor";
                    case AvailableLanguages.Danish:
                        return "Retning skovlsensor";
                    case AvailableLanguages.Deutsch:
                        return "Richtung Löffelsensor";
                    case AvailableLanguages.Dutch:
                        return "Bak";
                    case AvailableLanguages.Suomi:
                        return "Kauhan anturin suunta";
                    case AvailableLanguages.French:
                        return "Direction du capteur godet";
                    case AvailableLanguages.Italian:
                        return "orientamento sensore benna";
                    case AvailableLanguages.Russian:
                        return "Направление датчика ковша";
                    case AvailableLanguages.Turkish:
                        return "kova sensor yonu";
                    case AvailableLanguages.Polish:
                        return "£y¿ka";
                    case AvailableLanguages.Korean:
                        return "버켓";
                }
                return ("Bucket sensor direction");
            }
        }


        /// <summary>
        /// Message stating that an excavator has to be installed. The Polish case returns the same
        /// English sentence as the English case and the fallback, so Polish, English and any
        /// unmatched language all get identical text. Example: AvailableLanguages.Swedish yields
        /// "En grävmaskin måste först installeras".
        /// </summary>
        internal string Sensor_ExcavatorMustBeInstalled
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "An excavator must be installed";
                    case AvailableLanguages.Czech:
                        return "Bagr musí být instalován";
                    case AvailableLanguages.Espanol:
                        return "Debe haber al menos una excavadora instalada.";
                    case AvailableLanguages.Norwegian:
                        return "En gravemaskin må installeres først";
                    case AvailableLanguages.Swedish:
                        return "En grävmaskin måste först installeras";
                    case AvailableLanguages.Danish:
                        return "En gravemaskine skal installeres først";
                    case AvailableLanguages.Deutsch:
                        return "Zuerst muss ein Bagger installiert werden";
                    case AvailableLanguages.Dutch:
                        return "Voer een graafmachine in";
                    case AvailableLanguages.Suomi:
                        return "Kaivinkone pitää olla asennettuna";
                    case AvailableLanguages.French:
                        return "Une pelle doit etre installée";
                    case AvailableLanguages.Italian:
                        return "è necessario avere un escavatore installato";
                    case AvailableLanguages.Russian:
                        return "Экскаватор должен быть установлен";
                    // The Turkish literal ends with a period, as does the Spanish one above, while
                    // the English text has none. Code that adds its own punctuation after this
                    // text would produce two marks for these two languages.
                    case AvailableLanguages.Turkish:
                        return "ekskavator kurulmalıdır.";
                    case AvailableLanguages.Polish:
                        return "An excavator must be installed";
                    case AvailableLanguages.Korean:
                        return "굴삭기에 설치되어 있어야 합니다";
                }
                // Each exit of this getter returns a literal, so callers get a non-null string
                // whatever the language value is.
                return ("An excavator must be installed");
            }
        }


        /// <summary>
        /// Text for the position with the boom vertical, read through Sensor_ArticBoomVertical. Its
        /// English case and fallback both return "Boom vertical". Example:
        /// AvailableLanguages.Danish returns "Bom lodret", and AvailableLanguages.Suomi returns
        /// "Pääpuomi pystyssä".
        /// </summary>
        internal string Sensor_ArticBoomVertical
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Boom vertical";
                    case AvailableLanguages.Czech:
                        return "Rameno svislé";
                    case AvailableLanguages.Espanol:
                        return "Vertical pluma";
                    case AvailableLanguages.Norwegian:
                        return "Bom loddrett";
                    case AvailableLanguages.Swedish:
                        return "Bomen lodrätt";
                    case AvailableLanguages.Danish:
                        return "Bom lodret";
                    case AvailableLanguages.Deutsch:
                        return "Ausleger senkrecht";
                    case AvailableLanguages.Dutch:
                        return "Giek verticaal";
                    case AvailableLanguages.Suomi:
                        return "Pääpuomi pystyssä";
                    case AvailableLanguages.French:
                        return "Fléche verticale";
                    case AvailableLanguages.Italian:
                        return "Boom verticale";
                    case AvailableLanguages.Russian:
                        return "Стрела вертикаль";
                    case AvailableLanguages.Turkish:
                        return "dikey bom";
                    case AvailableLanguages.Polish:
                        return "Wysiêgnik pionowo";
                    case AvailableLanguages.Korean:
                        return "붐을 연직으로 유지";
                }
                return ("Boom vertical");
            }
        }


        /// <summary>
        /// Text for the boom horizontal position. Norwegian and Danish both return "Bom i vater",
        /// again as two separate literals. Example: AvailableLanguages.Dutch returns "Giek
        /// horizontaal", and any language without a case gets "Boom horizontal".
        /// </summary>
        internal string Sensor_BoomHorizontal
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Boom horizontal";
                    case AvailableLanguages.Czech:
                        return "Rameno vodorovné";
                    case AvailableLanguages.Espanol:
                        return "Horizontal pluma";
                    case AvailableLanguages.Norwegian:
                        return "Bom i vater";
                    case AvailableLanguages.Swedish:
                        return "Bomen i våg";
                    case AvailableLanguages.Danish:
                        return "Bom i vater";
                    case AvailableLanguages.Deutsch:
                        return "Ausleger waagerecht";
                    case AvailableLanguages.Dutch:
                        return "Giek horizontaal";
                    case AvailableLanguages.Suomi:
                        return "Pääpuomi vaakatasossa";
                    case AvailableLanguages.French:
                        return "Fléche horizontale";
                    case AvailableLanguages.Italian:
                        return "Boom orrizzontale";
                    case AvailableLanguages.Russian:
                        return "Стрела горизонталь";
                    case AvailableLanguages.Turkish:
                        return "yatay bom";
                    case AvailableLanguages.Polish:
                        return "Wysiêgnik poziomo";
                    case AvailableLanguages.Korean:
                        return "붐을 수평으로 유지";
                }
                return ("Boom horizontal");
            }
        }


        /// <summary>
        /// Text for the arm vertical position. Example: with AvailableLanguages.Suomi the getter
        /// returns "Kaivuupuomi pystysasennossa", which is much longer than the English "Arm
        /// vertical". The length of the result therefore depends heavily on the chosen language.
        /// </summary>
        internal string Sensor_ArmVertical
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Arm vertical";
                    case AvailableLanguages.Czech:
                        return "Násada svislá";
                    case AvailableLanguages.Espanol:
                        return "Vertical brazo";
                    case AvailableLanguages.Norwegian:
                        return "Stikka i lodd";
                    case AvailableLanguages.Swedish:
                        return "Stickan i lod";
                    case AvailableLanguages.Danish:
                        return "Gravearm i lod";
                    case AvailableLanguages.Deutsch:
                        return "Stiel senkrecht";
                    case AvailableLanguages.Dutch:
                        return "Arm verticaal";
                    case AvailableLanguages.Suomi:
                        return "Kaivuupuomi pystysasennossa";
                    case AvailableLanguages.French:
                        return "Bras vertical";
                    case AvailableLanguages.Italian:
                        return "stick verticale";
                    case AvailableLanguages.Russian:
                        return "Вертикаль рукояти";
                    case AvailableLanguages.Turkish:
                        return "dikey kol";
                    case AvailableLanguages.Polish:
                        return "Ramiê pionowo";
                    case AvailableLanguages.Korean:
                        return "스틱을 연직으로 유지";
                }
                return ("Arm vertical");
            }
        }


        /// <summary>
        /// Text for the articulated boom horizontal position, whose English wording "Articulated
        /// boom horizontal" spells out the part name in full. The Polish case returns that same
        /// English literal. Example: AvailableLanguages.Russian returns "Горизонт сочлененной
        /// стрелы".
        /// </summary>
        internal string Sensor_ArticBoomHorizontal
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Articulated boom horizontal";
                    case AvailableLanguages.Czech:
                        return "pomocné rameno vodorovně";
                    case AvailableLanguages.Espanol:
                        return "Horizontal pluma articulada";
                    case AvailableLanguages.Norwegian:
                        return "Delt bom i vater";
                    case AvailableLanguages.Swedish:
                        return "Delade bomen i våg";
                    case AvailableLanguages.Danish:
                        return "Delt bom i vater";
                    case AvailableLanguages.Deutsch:
                        return "Verstellausleger waagerecht";
                    case AvailableLanguages.Dutch:
                        return "Verstelgiek horizontaal";
                    case AvailableLanguages.Suomi:
                        return "Taipuva pääpuomi vaakatasossa";
                    case AvailableLanguages.French:
                        return "Fléche articulée horizontale";
                    case AvailableLanguages.Italian:
                        return "Boom articolato orizzontale";
                    case AvailableLanguages.Russian:
                        return "Горизонт сочлененной стрелы";
                    case AvailableLanguages.Turkish:
                        return "yatay ilave bom";
                    case AvailableLanguages.Polish:
                        return "Articulated boom horizontal";
                    case AvailableLanguages.Korean:
                        return "관절식 붐을 수평으로 유지";
                }
                return ("Articulated boom horizontal");
            }
        }


        /// <summary>
        /// Text for the control arm horizontal position. Example: AvailableLanguages.Norwegian
        /// returns "Kontrollarm i vater". The Turkish literal ends with a period that the English
        /// one lacks.
        /// </summary>
        internal string Sensor_ControlArmHorizontal
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Control arm horizontal";
                    case AvailableLanguages.Czech:
                        return "Kontrolni násada vodorovně";
                    case AvailableLanguages.Espanol:
                        return "Horizontal control/brazo";
                    case AvailableLanguages.Norwegian:
                        return "Kontrollarm i vater";
                    case AvailableLanguages.Swedish:
                        return "Kontrollänken i våg";
                    case AvailableLanguages.Danish:
                        return "Gravearmsled i vater";
                    case AvailableLanguages.Deutsch:
                        return "Kontrollarm waagerecht";
                    case AvailableLanguages.Dutch:
                        // The Dutch, Polish and Korean cases return single words. For Polish this
                        // is "Control", an English word, but not the full English text that the
                        // fallback gives.
                        return "Regeling";
                    case AvailableLanguages.Suomi:
                        return "Välilevy vaakatasossa";
                    case AvailableLanguages.French:
                        return "Controle du bras horizontal";
                    case AvailableLanguages.Italian:
                        return "leveraggio orizzontale";
                    case AvailableLanguages.Russian:
                        return "Горизонт телескоп. рукояти";
                    case AvailableLanguages.Turkish:
                        return "yatay kontrol kolu.";
                    case AvailableLanguages.Polish:
                        return "Control";
                    case AvailableLanguages.Korean:
                        return "콘트롤";
                }
                return ("Control arm horizontal");
            }
        }


        /// <summary>
        /// Label for the bucket tip. The Polish case returns the English "Bucket tip". Example:
        /// AvailableLanguages.Italian returns "Punta benna", while a language with no case falls
        /// through to the English text.
        /// </summary>
        internal string Sensor_TipOfBucket
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Bucket tip";
                    case AvailableLanguages.Czech:
                        return "Zuby lžice";
                    case AvailableLanguages.Espanol:
                        return "Punta/cazo";
                    case AvailableLanguages.Norwegian:
                        return "Skuffetipp";
                    case AvailableLanguages.Swedish:
                        return "Skopskär";
                    case AvailableLanguages.Danish:
                        return "skovl forkant";
                    case AvailableLanguages.Deutsch:
                        return "Löffelspitze";
                    case AvailableLanguages.Dutch:
                        return "Bakpunt";
                    case AvailableLanguages.Suomi:
                        return "Kauhan kärki";
                    case AvailableLanguages.French:
                        return "modéle de godet";
                    case AvailableLanguages.Italian:
                        return "Punta benna";
                    case AvailableLanguages.Russian:
                        return "Край ковша";
                    case AvailableLanguages.Turkish:
                        return "kova ucu";
                    case AvailableLanguages.Polish:
                        return "Bucket tip";
                    case AvailableLanguages.Korean:
                        return "버켓 팁";
                }
                return ("Bucket tip");
            }
        }


        /// <summary>
        /// Text for the position with the bucket front vertical. Example:
        /// AvailableLanguages.Turkish returns "dikey on kova", and AvailableLanguages.Deutsch
        /// returns "Löffelfront gerade nach unten".
        /// </summary>
        internal string Sensor_BucketVertical
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Bucket front vertical";
                    case AvailableLanguages.Czech:
                        return "Lžice svisle";
                    case AvailableLanguages.Espanol:
                        // The Spanish literal starts with a space, and the getter passes it
                        // through as is. The returned text is one character longer than its
                        // visible words and does not compare equal to a trimmed copy.
                        return " Vertical frente/cazo";
                    case AvailableLanguages.Norwegian:
                        return "Skuffe front rett ned";
                    case AvailableLanguages.Swedish:
                        return "Skopskäret rakt ner";
                    case AvailableLanguages.Danish:
                        return "Skovl front lige ned";
                    case AvailableLanguages.Deutsch:
                        return "Löffelfront gerade nach unten";
                    case AvailableLanguages.Dutch:
                        return "Voorzijde bak verticaal";
                    case AvailableLanguages.Suomi:
                        return "Kauha edestä vaakatasossa";
                    case AvailableLanguages.French:
                        return "godet avant vertical";
                    case AvailableLanguages.Italian:
                        return "fronte benna verticale";
                    case AvailableLanguages.Russian:
                        // Russian returns the English wording here.
                        return "Bucket front vertical";
                    case AvailableLanguages.Turkish:
                        return "dikey on kova";
                    case AvailableLanguages.Polish:
                        return "Czujnik na ³y¿ce pionowo";
                    case AvailableLanguages.Korean:
                        return "버켓 팁 연직";
                }
                return ("Bucket front vertical");
            }
        }


        /// <summary>
        /// Status text announcing an attempt to reconnect to the sensors, under the property name
        /// as spelled. Example: AvailableLanguages.Korean returns "센서 연결 재 시도". The Italian literal
        /// ends with a space that stays in the result.
        /// </summary>
        internal string Sensor_TryingToReconectSensors
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Trying to reconnect to sensors";
                    case AvailableLanguages.Czech:
                        return "Zkusit znovupřipojit senzory";
                    case AvailableLanguages.Espanol:
                        return "Intentando re-conexión con sensor(es).";
                    case AvailableLanguages.Norwegian:
                        return "Prøver å få kontakt med sensorer";
                    case AvailableLanguages.Swedish:
                        return "Försöker upprätta förbindelse med sensorerna";
                    case AvailableLanguages.Danish:
                        return "Prøver at få kontakt med sensor";
                    case AvailableLanguages.Deutsch:
                        return "Versucht, Kontakt mit Sensoren herzustellen";
                    case AvailableLanguages.Dutch:
                        return "Opnieuw verbinding maken met de sensoren";
                    case AvailableLanguages.Suomi:
                        return "Yrittää saada yhteyttä antureihin";
                    case AvailableLanguages.French:
                        return "Essai de reconnecter les capteurs";
                    case AvailableLanguages.Italian:
                        return "prova riconnessione del sensore ";
                    case AvailableLanguages.Russian:
                        return "Попытка переподключения к датчикам";
                    case AvailableLanguages.Turkish:
                        return "sensorlere yeniden baglanmayı deniyor";
                    case AvailableLanguages.Polish:
                        return "Próba nawi¹zania po³¹czenia z czujnikiem";
                    case AvailableLanguages.Korean:
                        return "센서 연결 재 시도";
                }
                return ("Trying to reconnect to sensors");
            }
        }


        /// <summary>
        /// Text reporting no contact with the coordinator. Example: AvailableLanguages.Suomi
        /// returns "Ei yhteyttä kordinaattoriin". The Dutch literal is far longer than the rest, so
        /// the length of this label varies widely with the language.
        /// </summary>
        internal string Sensor_NoCoordinatorConnection
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "No contact with coordinator";
                    case AvailableLanguages.Czech:
                        return "Neni spojeni s panelem";
                    case AvailableLanguages.Espanol:
                        return "No hay contacto con el coordinador.";
                    case AvailableLanguages.Norwegian:
                        return "Ingen kontakt med koordinator";
                    case AvailableLanguages.Swedish:
                        return "Ingen kontakt med koordinatorn";
                    case AvailableLanguages.Danish:
                        return "Ingen kontakt med kordinator";
                    case AvailableLanguages.Deutsch:
                        return "Kein Kontakt mit Koordinator";
                    case AvailableLanguages.Dutch:
                        return "Geen contact met de groene sensorontvanger achter op het beeldscherm";
                    case AvailableLanguages.Suomi:
                        return "Ei yhteyttä kordinaattoriin";
                    case AvailableLanguages.French:
                        return "Aucun contact avec le coordinateur";
                    case AvailableLanguages.Italian:
                        return "Ness contatto con il sistema";
                    case AvailableLanguages.Russian:
                        return "Нет связи с координатором";
                    case AvailableLanguages.Turkish:
                        return "koordinatorlerle baglantı yok.";
                    case AvailableLanguages.Polish:
                        return "Brak kontaktu z czujnikem";
                    case AvailableLanguages.Korean:
                        return "분배기 연결 실패";
                }
                return ("No contact with coordinator");
            }
        }


        /// <summary>
        /// Text reporting that a test has finished. Example: AvailableLanguages.Czech returns
        /// "Testovaní ukončeno". The Turkish literal "Test tamamlandı." is the only one in this
        /// switch that ends with a period.
        /// </summary>
        internal string Sensor_DiagnosingComplete
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Test complete";
                    case AvailableLanguages.Czech:
                        return "Testovaní ukončeno";
                    case AvailableLanguages.Espanol:
                        return "Test completado";
                    case AvailableLanguages.Norwegian:
                        return "Testing ferdig";
                    case AvailableLanguages.Swedish:
                        return "Test klart";
                    case AvailableLanguages.Danish:
                        return "Testning er færdig";
                    case AvailableLanguages.Deutsch:
                        return "Test abgeschlossen";
                    case AvailableLanguages.Dutch:
                        return "Testen";
                    case AvailableLanguages.Suomi:
                        return "Testi valmistunut";
                    case AvailableLanguages.French:
                        return "Test fini";
                    case AvailableLanguages.Italian:
                        return "Test completato";
                    case AvailableLanguages.Russian:
                        return "Тест завершен";
                    case AvailableLanguages.Turkish:
                        return "Test tamamlandı.";
                    case AvailableLanguages.Polish:
                        return "Sprawdzanie";
                    case AvailableLanguages.Korean:
                        return "테스트";
                }
                return ("Test complete");
            }
        }


        /// <summary>
        /// Label for the center of a pin. Example: AvailableLanguages.Deutsch returns
        /// "Bolzenmitte", and any language missing from the switch receives "Center of pin".
        /// </summary>
        internal string Sensor_CenterPin
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Center of pin";
                    case AvailableLanguages.Czech:
                        return "Střed čepu";
                    case AvailableLanguages.Espanol:
                        return "Centro/punta";
                    case AvailableLanguages.Norwegian:
                        return "Midten av bolten";
                    case AvailableLanguages.Swedish:
                        return "Centrum av tappen";
                    case AvailableLanguages.Danish:
                        return "Midten af bolten";
                    case AvailableLanguages.Deutsch:
                        return "Bolzenmitte";
                    case AvailableLanguages.Dutch:
                        return "Hart vd pen";
                    case AvailableLanguages.Suomi:
                        return "Tapin keskeltä";
                    case AvailableLanguages.French:
                        return "Centre de la broche";
                    case AvailableLanguages.Italian:
                        return "centro della punta";
                    case AvailableLanguages.Russian:
                        return "Центр пальца";
                    case AvailableLanguages.Turkish:
                        return "pin merkezi";
                    case AvailableLanguages.Polish:
                        return "Œrodek swo¿nia";
                    case AvailableLanguages.Korean:
                        return "핀 중심";
                }
                return ("Center of pin");
            }
        }


        /// <summary>
        /// Label for the bottom left corner. It and Sensor_RightCornerBracket below share the same
        /// layout, and in both the Polish case returns the English literal. Example:
        /// AvailableLanguages.Espanol returns "Esquina/fondo/izquierda".
        /// </summary>
        internal string Sensor_LeftCornerBracket
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Bottom left corner";
                    case AvailableLanguages.Czech:
                        return "Spodní levý roh";
                    case AvailableLanguages.Espanol:
                        return "Esquina/fondo/izquierda";
                    case AvailableLanguages.Norwegian:
                        return "Nedre venstre hjørne";
                    case AvailableLanguages.Swedish:
                        return "Nedre vänstra hörnet";
                    case AvailableLanguages.Danish:
                        return "Nederste venstre hjørne";
                    case AvailableLanguages.Deutsch:
                        return "Ecke unten links";
                    case AvailableLanguages.Dutch:
                        return "Hoek Linksonder";
                    case AvailableLanguages.Suomi:
                        return "Vasen alakulma";
                    case AvailableLanguages.French:
                        return "Coin inférieur gauche";
                    case AvailableLanguages.Italian:
                        return "Spigolo basso sinistra";
                    case AvailableLanguages.Russian:
                        return "Нижний левый угол";
                    case AvailableLanguages.Turkish:
                        return "dip sol kose";
                    case AvailableLanguages.Polish:
                        return "Bottom left corner";
                    case AvailableLanguages.Korean:
                        return "좌측 코너 하단";
                }
                return ("Bottom left corner");
            }
        }


        /// <summary>
        /// Label for the bottom right corner, mirroring the left-corner property case for case.
        /// Example: AvailableLanguages.Swedish returns "Nedre högra hörnet". Unmatched languages
        /// get "Bottom right corner".
        /// </summary>
        internal string Sensor_RightCornerBracket
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Bottom right corner";
                    case AvailableLanguages.Czech:
                        return "Spodni pravý roh";
                    case AvailableLanguages.Espanol:
                        return "Esquina/fondo/derecha";
                    case AvailableLanguages.Norwegian:
                        return "Nedre høyre hjørne";
                    case AvailableLanguages.Swedish:
                        return "Nedre högra hörnet";
                    case AvailableLanguages.Danish:
                        return "Nederste højre hjørne";
                    case AvailableLanguages.Deutsch:
                        return "Ecke unten rechts";
                    case AvailableLanguages.Dutch:
                        return "Hoek Rechtsonder";
                    case AvailableLanguages.Suomi:
                        return "Oikea alakulma";
                    case AvailableLanguages.French:
                        return "Coin inférieurdroit";
                    case AvailableLanguages.Italian:
                        return "Spigolo basso destra";
                    case AvailableLanguages.Russian:
                        return "Нижний правый угол";
                    case AvailableLanguages.Turkish:
                        return "dip sag kose";
                    case AvailableLanguages.Polish:
                        return "Bottom right corner";
                    case AvailableLanguages.Korean:
                        return "우측 코너 하단";
                }
                return ("Bottom right corner");
            }
        }


        /// <summary>
        /// Label for the first laser-sensor length, described in English as running from the bucket
        /// bolt to the middle of the laser sensor. Sensor_ArmLaserSensorPostito__FirstLength_Short
        /// below names the same two points in reverse order with fewer words. Example:
        /// AvailableLanguages.Norwegian returns "Skuffebolt til midt på lasersensor".
        /// </summary>
        internal string Sensor_ArmLaserSensorPostito__FirstLength
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Bucket bolt to middle of laser sensor";
                    case AvailableLanguages.Czech:
                        return "Šroub lŽice je ve stŘedu laserovÉho senzoru";
                    case AvailableLanguages.Espanol:
                        return "Perno/cazo a centro sensor+láser";
                    case AvailableLanguages.Norwegian:
                        return "Skuffebolt til midt på lasersensor";
                    case AvailableLanguages.Swedish:
                        return "Skoptapp till centrum på lasermottagaren";
                    case AvailableLanguages.Danish:
                        return "Fra skovlbolt til midt på lasersensor";
                    case AvailableLanguages.Deutsch:
                        return "Löffelbolzen bis Mitte Lasersensor";
                    case AvailableLanguages.Dutch:
                        return "Arm (+laser)";
                    case AvailableLanguages.Suomi:
                        return "Kauhan pultista lasersensorin keskelle";
                    case AvailableLanguages.French:
                        return "axe du godet au milieu du capteur laser";
                    case AvailableLanguages.Italian:
                        return "Perno benna a metà del sensore laser";
                    case AvailableLanguages.Russian:
                        return "Болт ковша к середине лазерного приемника";
                    case AvailableLanguages.Turkish:
                        return "lazer sensorun ortasına kova pimi";
                    case AvailableLanguages.Polish:
                        return "Ramiê z czujnikiem laserowym";
                    case AvailableLanguages.Korean:
                        return "레이저 스틱";
                }
                return ("Bucket bolt to middle of laser sensor");
            }
        }


        /// <summary>
        /// Label for the second length, from the arm axis to the middle of the laser sensor. It is
        /// paired with Sensor_ArmLaserSensorPostito__SecondLength_Short. Example:
        /// AvailableLanguages.French returns "L'axe du bras au milieu du capteur laser".
        /// </summary>
        internal string Sensor_ArmLaserSensorPostito__SecondLength
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Arm axis to middle of laser sensor";
                    case AvailableLanguages.Czech:
                        return "Osa násady je ve středu laserového senzoru";
                    case AvailableLanguages.Espanol:
                        return "Eje/brazo a centro sensor+láser";
                    case AvailableLanguages.Norwegian:
                        return "Stikkeakse til midt på lasersensor";
                    case AvailableLanguages.Swedish:
                        return "Sticktaxel till centrum på lasermottagaren";
                    case AvailableLanguages.Danish:
                        return "Fra graveakse til midt på lasersensor";
                    case AvailableLanguages.Deutsch:
                        return "Stielachse bis Mitte Lasersensor";
                    // Suomi is listed before Dutch here, the reverse of the other properties.
                    // Because the switch matches by value, this order changes nothing in the
                    // result.
                    case AvailableLanguages.Suomi:
                        return "Pituus kaivuupuimin akseli keskeltä laseranturin keskelle";
                    case AvailableLanguages.Dutch:
                        return "Lijn pen-pen->Lasermidden";
                    case AvailableLanguages.French:
                        return "L'axe du bras au milieu du capteur laser";
                    case AvailableLanguages.Italian:
                        return "asse dello stick a metà del sensore laser";
                    case AvailableLanguages.Russian:
                        return "Ось рукояти к середине лазерного приемника";
                    case AvailableLanguages.Turkish:
                        return "lazer sensorun ortasına kol ekseni";
                    case AvailableLanguages.Polish:
                        return "ODleg³oœæ œrodka czujnika laserowego do osi pomiêdzy œrodkami swo¿ni";
                    case AvailableLanguages.Korean:
                        return "스틱 축에서 레이저 센서 중앙";
                }
                return ("Arm axis to middle of laser sensor");
            }
        }


        /// <summary>
        /// Shorter wording of the first length, naming the laser first and the bucket bolt second.
        /// Example: AvailableLanguages.Danish returns "Fra laser til skovlbolt", and an unmatched
        /// language gets "Laser to bucket bolt".
        /// </summary>
        internal string Sensor_ArmLaserSensorPostito__FirstLength_Short
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Laser to bucket bolt";
                    case AvailableLanguages.Czech:
                        return "Laser pro sroub lžice";
                    case AvailableLanguages.Espanol:
                        return "Láser a perno/cazo";
                    case AvailableLanguages.Norwegian:
                        return "Laser til skuffebolt";
                    case AvailableLanguages.Swedish:
                        return "Laser till skoptapp";
                    case AvailableLanguages.Danish:
                        return "Fra laser til skovlbolt";
                    case AvailableLanguages.Deutsch:
                        return "Laser für Löffelbolzen";
                    case AvailableLanguages.Dutch:
                        return "Lasermidden->Bakpen";
                    case AvailableLanguages.Suomi:
                        // The Suomi literal, like the Polish one below, begins with a space, and
                        // that space stays in the returned text.
                        return " Laseranturista kauhan pulttiin";
                    case AvailableLanguages.French:
                        return "Laser à l'axe du godet";
                    case AvailableLanguages.Italian:
                        return "Laser al perno della benna";
                    case AvailableLanguages.Russian:
                        return "Лазер к болту ковша";
                    case AvailableLanguages.Turkish:
                        return "kova pimine lazer";
                    case AvailableLanguages.Polish:
                        return " Odleg³oœæ od sworznia do œrodka czujnika";
                    case AvailableLanguages.Korean:
                        return "레이저에서 버켓 볼트";
                }
                return ("Laser to bucket bolt");
            }
        }


        /// <summary>
        /// Shorter wording of the second length, from the laser to the arm axis. The Polish case
        /// returns the English text. Example: AvailableLanguages.Russian returns "Лазер к оси
        /// рукояти".
        /// </summary>
        internal string Sensor_ArmLaserSensorPostito__SecondLength_Short
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Laser to arm axis";
                    case AvailableLanguages.Czech:
                        return "Laser pro osu násady";
                    case AvailableLanguages.Espanol:
                        return "Láser a eje/brazo";
                    case AvailableLanguages.Norwegian:
                        return "Laser til stikkeakse";
                    case AvailableLanguages.Swedish:
                        return "Laser till sticktaxel";
                    case AvailableLanguages.Danish:
                        return "Fra laser til graveakse";
                    case AvailableLanguages.Deutsch:
                        return "Laser für Stielachse";
                    case AvailableLanguages.Dutch:
                        return "Lasermidden->lijn pen-pen";
                    case AvailableLanguages.Suomi:
                        return "Laseranturista pituus kaivuupuimin akseli";
                    case AvailableLanguages.French:
                        return "Laser à l'axe du bras";
                    case AvailableLanguages.Italian:
                        return "laser all'asse dello stick";
                    case AvailableLanguages.Russian:
                        return "Лазер к оси рукояти";
                    case AvailableLanguages.Turkish:
                        return "kol eksenine lazer";
                    case AvailableLanguages.Polish:
                        return "Laser to arm axis";
                    case AvailableLanguages.Korean:
                        return "레이저에서 스틱 축";
                }
                return ("Laser to arm axis");
            }
        }


        /// <summary>
        /// Singular word for a sensor. Only thirteen languages have a case here, and Polish and
        /// Korean have none, so for them the switch matches nothing and the getter returns the
        /// fallback "Sensor". Espanol, Norwegian, Swedish, Danish, Deutsch, Dutch and Turkish also
        /// return "Sensor", so the English word is the result for most languages.
        /// </summary>
        internal string Sensor_Sensor
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Sensor";
                    case AvailableLanguages.Czech:
                        return "Senzor";
                    case AvailableLanguages.Espanol:
                        return "Sensor";
                    case AvailableLanguages.Norwegian:
                        return "Sensor";
                    case AvailableLanguages.Swedish:
                        return "Sensor";
                    case AvailableLanguages.Danish:
                        return "Sensor";
                    case AvailableLanguages.Deutsch:
                        return "Sensor";
                    case AvailableLanguages.Dutch:
                        return "Sensor";
                    case AvailableLanguages.Suomi:
                        return "Anturi";
                    case AvailableLanguages.French:
                        return "Capteur";
                    case AvailableLanguages.Italian:
                        return "Sensore";
                    case AvailableLanguages.Russian:
                        return "Датчик";
                    case AvailableLanguages.Turkish:
                        return "Sensor";
                }
                // Reached for AvailableLanguages.Polish and AvailableLanguages.Korean, as well as
                // any other value with no case, and all of them get "Sensor".
                return ("Sensor");
            }
        }


        /// <summary>
        /// Plural word for sensors, with a case for each of the fifteen languages, including Polish
        /// and Korean. Example: with AvailableLanguages.Korean this returns "센서", while
        /// Sensor_Sensor above returns the English "Sensor" for the same language. For Korean, the
        /// singular and plural therefore come out in different languages.
        /// </summary>
        internal string Sensor_Sensors
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Sensors";
                    case AvailableLanguages.Czech:
                        return "Senzory";
                    case AvailableLanguages.Espanol:
                        return "Sensores";

                    case AvailableLanguages.Norwegian:
                        return "Sensorer";
                    case AvailableLanguages.Swedish:
                        return "Sensorer";
                    case AvailableLanguages.Danish:
                        return "Sensorer";
                    case AvailableLanguages.Deutsch:
                        return "Sensoren";
                    case AvailableLanguages.Dutch:
                        return "Sensoren";
                    case AvailableLanguages.Suomi:
                        return "Anturit";
                    case AvailableLanguages.French:
                        return "Capteurs";
                    case AvailableLanguages.Italian:
                        return "Sensori";
                    case AvailableLanguages.Russian:
                        return "Датчики";
                    case AvailableLanguages.Turkish:
                        // The Turkish plural "Sensörler" carries an ö, while the Turkish singular
                        // above is the plain "Sensor".
                        return "Sensörler";
                    case AvailableLanguages.Polish:
                        return "Czujniki";
                    case AvailableLanguages.Korean:
                        return "센서";
                }
                // English fallback for any value with no case. With all fifteen languages listed
                // above, it is reached only by values outside those cases.
                return ("Sensors");
            }
        }
    }


}
