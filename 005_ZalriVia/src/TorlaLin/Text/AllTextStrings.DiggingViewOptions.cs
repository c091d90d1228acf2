/*
 * Supplies the display text for the option labels of a digging view, in the language held by
 * SelectedLanguage. Each read-only property switches on SelectedLanguage against
 * AvailableLanguages values and returns a string literal from the first matching case. Any value
 * without a case, including English where no English case is written, reaches the English text
 * after the switch. No result is stored, so a change to SelectedLanguage shows on the next read of
 * any property. The properties do not call each other and can be read in any order.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {

        /// <summary>
        /// Label for the right side. All fifteen languages used in this file have their own case:
        /// Czech, Danish, Deutsch, Dutch, English, Espanol, French, Italian, Korean, Norwegian,
        /// Polish, Russian, Suomi, Swedish and Turkish. The Deutsch and Dutch cases both return
        /// "Rechts", so a caller cannot tell those two selections apart from this value alone.
        /// </summary>
        public string Digging_Right
        {
            get
            {
                // Every case returns straight away. C# forbids falling from one non-empty case
                // into the next, so a case added without its return would not compile rather than
                // run into its neighbour.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Vpravo";
                    case AvailableLanguages.Danish:
                        return "Højre";
                    case AvailableLanguages.Deutsch:
                        return "Rechts";
                    case AvailableLanguages.Dutch:
                        return "Rechts";
                    case AvailableLanguages.English:
                        return "Right";
                    case AvailableLanguages.Espanol:
                        return "Derecho";
                    case AvailableLanguages.French:
                        return "Droite";
                    case AvailableLanguages.Italian:
                        return "destra";
                    case AvailableLanguages.Korean:
                        return "우측";
                    case AvailableLanguages.Norwegian:
                        return "Høyre";
                    case AvailableLanguages.Polish:
                        return "Prawa";
                    case AvailableLanguages.Russian:
                        return "Правый";
                    case AvailableLanguages.Suomi:
                        return "Oikea";
                    case AvailableLanguages.Swedish:
                        return "Höger";
                    case AvailableLanguages.Turkish:
                        return "sag";
                }

                // Reached only when SelectedLanguage matches none of the cases above, for example
                // a value cast from an integer outside the listed members. It gives the same text
                // as the English case, so the getter still returns a non-empty string.
                return "Right";
            }
        }

        /// <summary>
        /// Only Dutch, Norwegian and Swedish have their own text here. Every other language,
        /// English included, takes the fallback. For example, with SelectedLanguage set to Swedish
        /// the getter returns "Rotera modell", while with Czech no case matches and it returns
        /// "Rotate map".
        /// </summary>
        public string Digging_RotateMap
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Roteer tekening";
                    case AvailableLanguages.Norwegian:
                        return "Roter kart";
                    case AvailableLanguages.Swedish:
                        return "Rotera modell";
                }

                // This is the English text and also the text for the twelve languages that have no
                // case in this switch.
                return "Rotate map";
            }
        }

        /// <summary>
        /// Follows the same three-language pattern as Digging_RotateMap: Dutch, Norwegian and
        /// Swedish are translated and all others fall back to English. A language added to
        /// AvailableLanguages shows the English text here until a case is written for it, and no
        /// error or warning is raised.
        /// </summary>
        public string Digging_RotateText
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Roteer tekst";
                    case AvailableLanguages.Norwegian:
                        return "Roter tekst";
                    case AvailableLanguages.Swedish:
                        return "Rotera text";
                }

                return "Rotate text";
            }
        }

        /// <summary>
        /// Label for the excavator appearance option, covering all fifteen languages. The English
        /// case returns the same literal as the fallback, so removing that case would not change
        /// what an English selection sees. It would only change which return statement produces the
        /// text.
        /// </summary>
        public string Digging_SelectMachine
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Vzhled bagru";
                    case AvailableLanguages.Danish:
                        return "Udseende gravemaskinen";
                    case AvailableLanguages.Deutsch:
                        return "Aussehen Bagger";
                    case AvailableLanguages.Dutch:
                        return "Kraan zijkant zichtbaar";
                    case AvailableLanguages.English:
                        return "Excavator look";
                    case AvailableLanguages.Espanol:
                        return "Aspecto excavadora";
                    case AvailableLanguages.French:
                        return "Comparer pelle";
                    case AvailableLanguages.Italian:
                        return "vista escavatore";
                    case AvailableLanguages.Korean:
                        return "굴삭기 시야";
                    case AvailableLanguages.Norwegian:
                        return "Utseende gravemaskin";
                    case AvailableLanguages.Polish:
                        return "Widok koparki";
                    case AvailableLanguages.Russian:
                        return "Вид экскаватора";
                    case AvailableLanguages.Suomi:
                        return "Kaivinkoneen muoto";
                    case AvailableLanguages.Swedish:
                        return "Utseende grävmaskin";
                    case AvailableLanguages.Turkish:
                        return "ekskavator bakısı";
                }

                return "Excavator look";
            }
        }

        /// <summary>
        /// Five languages get their own text: Deutsch, Dutch, Norwegian, Suomi and Swedish. Czech,
        /// Danish, English, Espanol, French, Italian, Korean, Polish, Russian and Turkish all fall
        /// through to the English text. For example, a French selection skips every case and
        /// returns "Semi automatic".
        /// </summary>
        public string Digging_SemiAutomatic
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "Halbautomatisch";
                    case AvailableLanguages.Dutch:
                        return "Semi-automatisch";
                    case AvailableLanguages.Norwegian:
                        return "Halvautomatisk";
                    case AvailableLanguages.Suomi:
                        return "Semi automaattinen";
                    case AvailableLanguages.Swedish:
                        return "Halvatomatik";
                }

                // Shared fallback for the ten languages without a case above.
                return "Semi automatic";
            }
        }

        /// <summary>
        /// Returns a single letter rather than a word. Espanol and Turkish get "p", and every other
        /// language gets "f" through the fallback. Whatever the selection, the result is exactly
        /// one character long, so a caller that appends or places it can rely on that fixed length.
        /// </summary>
        public string Digging_shortfeet
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Espanol:
                        return "p";
                    case AvailableLanguages.Turkish:
                        return "p";
                }

                // Covers thirteen languages at once, English among them, because only Espanol and
                // Turkish have cases.
                return "f";
            }
        }

        /// <summary>
        /// Label for the arrow-to-bucket option. Each of the fifteen languages has a case, so the
        /// fallback runs only for values outside them. Because each result is a literal, repeated
        /// reads for the same language return the same interned string instance.
        /// </summary>
        public string Digging_ShowArrowToBucket
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Zuby lžice";
                    case AvailableLanguages.Danish:
                        return "Pil til skovlen";
                    case AvailableLanguages.Deutsch:
                        return "Pfeil zum Löffel";
                    case AvailableLanguages.Dutch:
                        return "Pijl naar bak";
                    case AvailableLanguages.English:
                        return "Arrow to bucket";
                    case AvailableLanguages.Espanol:
                        return "Flecha a cazo";
                    case AvailableLanguages.French:
                        return "fléche du godet";
                    case AvailableLanguages.Italian:
                        return "Freccia della benna";
                    case AvailableLanguages.Korean:
                        return "버켓 화살표";
                    case AvailableLanguages.Norwegian:
                        return "Pil til skuffe";
                    case AvailableLanguages.Polish:
                        return "Strza³ka do ³y¿ki";
                    case AvailableLanguages.Russian:
                        return "Стрелка к ковшу";
                    case AvailableLanguages.Suomi:
                        return "Nuoli kauhaan";
                    case AvailableLanguages.Swedish:
                        return "Pil till skopa";
                    case AvailableLanguages.Turkish:
                        return "kovaya ok";
                }

                return "Arrow to bucket";
            }
        }

        /// <summary>
        /// Label for the bucket view option, covering all fifteen languages. Several texts are the
        /// bucket noun that also appears inside the matching Digging_ShowArrowToBucket text, for
        /// example Dutch "Bak" and "Pijl naar bak". A change to one of these may call for a look at
        /// the other, because neither property reads the other.
        /// </summary>
        public string Digging_ShowBucketView
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Lžice";
                    case AvailableLanguages.Danish:
                        return "Skovl";
                    case AvailableLanguages.Deutsch:
                        return "Löffel";
                    case AvailableLanguages.Dutch:
                        return "Bak";
                    case AvailableLanguages.English:
                        return "Bucket";
                    case AvailableLanguages.Espanol:
                        return "Cazo";
                    case AvailableLanguages.French:
                        return "Godet";
                    case AvailableLanguages.Italian:
                        return "benna";
                    case AvailableLanguages.Korean:
                        return "버켓";
                    case AvailableLanguages.Norwegian:
                        return "Skuffe";
                    case AvailableLanguages.Polish:
                        return "³y¿ka";
                    case AvailableLanguages.Russian:
                        return "Ковш";
                    case AvailableLanguages.Suomi:
                        return "Kauha";
                    case AvailableLanguages.Swedish:
                        return "Skopa";
                    case AvailableLanguages.Turkish:
                        return "kova";
                }

                return "Bucket";
            }
        }

        /// <summary>
        /// Only Dutch, Norwegian and Swedish are translated; all other languages get "Draw outline
        /// triangles". Every text here, translated or not, names triangles, and that is what is
        /// displayed whatever the property is called.
        /// </summary>
        public string Digging_ShowDrawOutLineRectangle
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Omtrek driehoeken zichtbaar";
                    case AvailableLanguages.Norwegian:
                        return "Tegn strek rundt triangler";
                    case AvailableLanguages.Swedish:
                        return "Visa trianglar";
                }

                return "Draw outline triangles";
            }
        }

        /// <summary>
        /// Eleven languages have cases: Czech, Danish, Deutsch, Dutch, English, Espanol, Korean,
        /// Norwegian, Russian, Suomi and Swedish. French, Italian, Polish and Turkish have none and
        /// so receive the English text. For example, with SelectedLanguage set to Italian every
        /// case is skipped and the final return gives "Flake info". The Korean text keeps the
        /// English word "Flake" and adds a Korean word after it.
        /// </summary>
        public string Digging_ShowFlakeInfo
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Info o vrstvě";
                    case AvailableLanguages.Danish:
                        return "Flage info";
                    case AvailableLanguages.Deutsch:
                        return "Abschnittsinformation";
                    case AvailableLanguages.Dutch:
                        return "Vlak informatie";
                    case AvailableLanguages.English:
                        return "Flake info";
                    case AvailableLanguages.Espanol:
                        return "Información flancos";
                    case AvailableLanguages.Korean:
                        return "Flake 정보";
                    case AvailableLanguages.Norwegian:
                        return "Flateinfo";
                    case AvailableLanguages.Russian:
                        return "Слой инфо";
                    case AvailableLanguages.Suomi:
                        return "Hiutale info";
                    case AvailableLanguages.Swedish:
                        return "Ytinfo";
                }

                // Reached for French, Italian, Polish and Turkish, as well as any value outside
                // the listed members.
                return "Flake info";
            }
        }

        /// <summary>
        /// Label for the grade bucket option, covering all fifteen languages. Its texts pair with
        /// those of Digging_ShowGradeInfo: in several languages the bucket label builds on the same
        /// word. Deutsch, for example, has "Neigung Löffel" here next to "Neigung" there, and
        /// Russian has "Уклон ковша" next to "Уклон". Edits to the grade wording may need to be
        /// made in both properties.
        /// </summary>
        public string Digging_ShowGradeBucket
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Naklapěcí lžice";
                    case AvailableLanguages.Danish:
                        return "Fald skovl";
                    case AvailableLanguages.Deutsch:
                        return "Neigung Löffel";
                    case AvailableLanguages.Dutch:
                        return "Graafbak";
                    case AvailableLanguages.English:
                        return "Grade bucket";
                    case AvailableLanguages.Espanol:
                        return "Inclinación de cazo";
                    case AvailableLanguages.French:
                        return "Pente du godet";
                    case AvailableLanguages.Italian:
                        return "piano della benna";
                    case AvailableLanguages.Korean:
                        return "버켓 구배";
                    case AvailableLanguages.Norwegian:
                        return "Fall skuffe";
                    case AvailableLanguages.Polish:
                        return "Pochylenie ³y¿ki";
                    case AvailableLanguages.Russian:
                        return "Уклон ковша";
                    case AvailableLanguages.Suomi:
                        return "Kaadekauha";
                    case AvailableLanguages.Swedish:
                        return "Skoplutning";
                    case AvailableLanguages.Turkish:
                        return "kova tesviyesi";
                }

                return "Grade bucket";
            }
        }

        /// <summary>
        /// Label for grade information, covering all fifteen languages. The Norwegian and Swedish
        /// cases both return "Fall", so those two selections cannot be told apart from this value.
        /// The Dutch text puts part of its word in parentheses, and the parentheses appear on
        /// screen exactly as written.
        /// </summary>
        public string Digging_ShowGradeInfo
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Svah";
                    case AvailableLanguages.Danish:
                        return "Fald";
                    case AvailableLanguages.Deutsch:
                        return "Neigung";
                    case AvailableLanguages.Dutch:
                        return "Helling(shoek)";
                    case AvailableLanguages.English:
                        return "Grade";
                    case AvailableLanguages.Espanol:
                        return "Pendiente";
                    case AvailableLanguages.French:
                        return "Pente";
                    case AvailableLanguages.Italian:
                        return "piano";
                    case AvailableLanguages.Korean:
                        return "구배";
                    case AvailableLanguages.Norwegian:
                        return "Fall";
                    case AvailableLanguages.Polish:
                        return "Pochylenie";
                    case AvailableLanguages.Russian:
                        return "Уклон";
                    case AvailableLanguages.Suomi:
                        return "Kaade";
                    case AvailableLanguages.Swedish:
                        return "Fall";
                    case AvailableLanguages.Turkish:
                        return "tesviye";
                }

                return "Grade";
            }
        }

        /// <summary>
        /// Dutch, Norwegian and Swedish only; all other languages, English included, get "Show line
        /// bucket view" from the fallback.
        /// </summary>
        public string Digging_ShowLineBucketView
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Toon lijn bak-zicht";
                    case AvailableLanguages.Norwegian:
                        return "Vis linje skuffevindu";
                    case AvailableLanguages.Swedish:
                        return "Visa linje i skopbild";
                }

                return "Show line bucket view";
            }
        }

        /// <summary>
        /// Label for the target indicator option. Fourteen languages have a case, but Polish has
        /// none, unlike the other full lists in this file. A Polish selection therefore skips every
        /// case and shows the English "Target ball". The Deutsch text names an arrow while English
        /// names a ball; the literal for the selected language is returned as written.
        /// </summary>
        public string Digging_ShowTargetArrow
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Kulový terč";
                    case AvailableLanguages.Danish:
                        return "Målbold";
                    case AvailableLanguages.Deutsch:
                        return "Zielpfeil";
                    case AvailableLanguages.Dutch:
                        return "Scherm-libelle";
                    case AvailableLanguages.English:
                        return "Target ball";
                    case AvailableLanguages.Espanol:
                        return "Bola objetivo";
                    case AvailableLanguages.French:
                        return "Cible Boule";
                    case AvailableLanguages.Italian:
                        return "riferimento";
                    case AvailableLanguages.Korean:
                        return "타겟 볼";
                    case AvailableLanguages.Norwegian:
                        return "Målball";
                    case AvailableLanguages.Russian:
                        return "Индикат. шар";
                    case AvailableLanguages.Suomi:
                        return "Tavoite pallo";
                    case AvailableLanguages.Swedish:
                        return "Mätprick";
                    case AvailableLanguages.Turkish:
                        return "hedef top";
                }

                // Serves English and Polish, the two languages without their own text above.
                return "Target ball";
            }
        }

        /// <summary>
        /// Dutch, Norwegian and Swedish are translated and all others fall back to English. The
        /// token "DXF" appears unchanged in all four texts, so any search of the displayed text for
        /// that token matches in every language.
        /// </summary>
        public string Digging_ShowTextDXF
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Laat tekst zien van DXF";
                    case AvailableLanguages.Norwegian:
                        return "Vis tekst DXF";
                    case AvailableLanguages.Swedish:
                        return "Visa DXF text";
                }

                return "Show text DXF";
            }
        }

        /// <summary>
        /// Label for the top view option, covering all fifteen languages. Some texts name the
        /// machine, such as Danish "Maskinen ovenfra" and Swedish "Maskin från ovan", while others
        /// name only the view. The returned text is taken exactly as listed.
        /// </summary>
        public string Digging_ShowTopView
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Zobrazeni";
                    case AvailableLanguages.Danish:
                        return "Maskinen ovenfra";
                    case AvailableLanguages.Deutsch:
                        return "Draufsicht Maschine";
                    case AvailableLanguages.Dutch:
                        return "Bovenaanzicht";
                    case AvailableLanguages.English:
                        return "Top view";
                    case AvailableLanguages.Espanol:
                        return "Proy.vertical";
                    case AvailableLanguages.French:
                        return "Vue de dessus";
                    case AvailableLanguages.Italian:
                        return "vista dall'alto";
                    case AvailableLanguages.Korean:
                        return "상단 보기";
                    case AvailableLanguages.Norwegian:
                        return "Maskin ovenfra";
                    case AvailableLanguages.Polish:
                        return "Widok z góry";
                    case AvailableLanguages.Russian:
                        return "Вид сверху";
                    case AvailableLanguages.Suomi:
                        return "Ylänäyttö";
                    case AvailableLanguages.Swedish:
                        return "Maskin från ovan";
                    case AvailableLanguages.Turkish:
                        return "yukarıdan gorunum";
                }

                return "Top view";
            }
        }

        /// <summary>
        /// Holds the longest texts in this file and translates only Dutch, Norwegian, Suomi and
        /// Swedish. For example, the English fallback is 58 characters, and the Suomi text is 68
        /// characters. Any layout that shows this label must allow for that length in every
        /// language, since no text is shortened here.
        /// </summary>
        public string Digging_SidewaysOffsetFromReferencePoint
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Zijwaartse offset van midden machine tot midden vd sleuf";
                    case AvailableLanguages.Norwegian:
                        return "Sideveis avstand til midten av maskina fra midt grøft";
                    case AvailableLanguages.Suomi:
                        return "Päälinjalta sivuttainen poikkeava oja, koneen keskeltä ojan keskelle";
                    case AvailableLanguages.Swedish:
                        return "Sidooffset från maskincenter till dikesmitt";
                }

                // Used for the eleven languages without a case above, English among them.
                return "Sideways offset from middle of machine to middle of trench";
            }
        }

        /// <summary>
        /// Label for the below-target sound option, covering all fifteen languages. It is one of a
        /// pair with Digging_SoundOnTarget: Deutsch gives "Unter Arbeitsbereich" here and "Im
        /// Arbeitsbereich" there, and Norwegian and Swedish follow the same pattern. Keeping the
        /// two wordings in step has to be done by hand.
        /// </summary>
        public string Digging_SoundBelowTarget
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Pod cilem";
                    case AvailableLanguages.Danish:
                        return "Under arbejdsområde";
                    case AvailableLanguages.Deutsch:
                        return "Unter Arbeitsbereich";
                    case AvailableLanguages.Dutch:
                        return "Onder niveau";
                    case AvailableLanguages.English:
                        return "Below target";
                    case AvailableLanguages.Espanol:
                        return "Por debajo de objetivo";
                    case AvailableLanguages.French:
                        return "Dessous de la cible";
                    case AvailableLanguages.Italian:
                        return "sotto il riferimento";
                    case AvailableLanguages.Korean:
                        return "타겟 하부";
                    case AvailableLanguages.Norwegian:
                        return "Under arbeidsområde";
                    case AvailableLanguages.Polish:
                        return "W pobli¿u celu";
                    case AvailableLanguages.Russian:
                        return "Ниже цели";
                    case AvailableLanguages.Suomi:
                        return "Kohteen alapuolella";
                    case AvailableLanguages.Swedish:
                        return "Under arbetsområdet";
                    case AvailableLanguages.Turkish:
                        return "asagı hedef";
                }

                return "Below target";
            }
        }

        /// <summary>
        /// Label for the on-target sound option, covering all fifteen languages. For each language
        /// it returns the matching partner text to Digging_SoundBelowTarget; for example, Russian
        /// gives "На цели" here against "Ниже цели" there.
        /// </summary>
        public string Digging_SoundOnTarget
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Přesné";
                    case AvailableLanguages.Danish:
                        return "l arbejdsområde";
                    case AvailableLanguages.Deutsch:
                        return "Im Arbeitsbereich";
                    case AvailableLanguages.Dutch:
                        return "Op niveau";
                    case AvailableLanguages.English:
                        return "On target";
                    case AvailableLanguages.Espanol:
                        return "En objetivo";
                    case AvailableLanguages.French:
                        return "Sur la sible";
                    case AvailableLanguages.Italian:
                        return "Sul riferimento";
                    case AvailableLanguages.Korean:
                        return "타겟 중앙";
                    case AvailableLanguages.Norwegian:
                        return "I arbeidsområde";
                    case AvailableLanguages.Polish:
                        return "w celu";
                    case AvailableLanguages.Russian:
                        return "На цели";
                    case AvailableLanguages.Suomi:
                        return "Kohteessa";
                    case AvailableLanguages.Swedish:
                        return "I arbetsområdet";
                    case AvailableLanguages.Turkish:
                        return "hedef uzerinde";
                }

                return "On target";
            }
        }

        /// <summary>
        /// Heading for the sound settings, covering all fifteen languages. The Dutch case returns
        /// the one-character text "-", while every other case returns words. Any layout that sizes
        /// to the text gets a much shorter heading for Dutch.
        /// </summary>
        public string Digging_SoundSettingsHeading
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Nastavení zvuku";
                    case AvailableLanguages.Danish:
                        return "Lyd indstillinger";
                    case AvailableLanguages.Deutsch:
                        return "Audio-Einstellungen";
                    case AvailableLanguages.Dutch:
                        return "-";
                    case AvailableLanguages.English:
                        return "Sound settings";
                    case AvailableLanguages.Espanol:
                        return "Ajustes sonidos";
                    case AvailableLanguages.French:
                        return "Paramètres de son";
                    case AvailableLanguages.Italian:
                        return "settaggio del suono";
                    case AvailableLanguages.Korean:
                        return "음향 세팅";
                    case AvailableLanguages.Norwegian:
                        return "Lyd innstillinger";
                    case AvailableLanguages.Polish:
                        return "Ustawienia dzwieków";
                    case AvailableLanguages.Russian:
                        return "Настройки звука";
                    case AvailableLanguages.Suomi:
                        return "Ääniasetukset";
                    case AvailableLanguages.Swedish:
                        return "Ljudinställningar";
                    case AvailableLanguages.Turkish:
                        return "ses ayarları";
                }

                return "Sound settings";
            }
        }

        /// <summary>
        /// Label for the split screen option, covering all fifteen languages. It returns the same
        /// text as the fallback when SelectedLanguage is English.
        /// </summary>
        public string Digging_Split
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Rozpětí obrazovky";
                    case AvailableLanguages.Danish:
                        return "Delt skærm";
                    case AvailableLanguages.Deutsch:
                        return "Geteilter Bildschirm";
                    case AvailableLanguages.Dutch:
                        return "Scherm splitsen";
                    case AvailableLanguages.English:
                        return "Split screen";
                    case AvailableLanguages.Espanol:
                        return "Dividir Pantalla";
                    case AvailableLanguages.French:
                        return "Ecran partagée";
                    case AvailableLanguages.Italian:
                        return "divisione schermo";
                    case AvailableLanguages.Korean:
                        return "화면 분할";
                    case AvailableLanguages.Norwegian:
                        return "Delt skjerm";
                    case AvailableLanguages.Polish:
                        return "Podzia³ ekranu";
                    case AvailableLanguages.Russian:
                        return "Разделенный экран";
                    case AvailableLanguages.Suomi:
                        return "Jaa näyttö";
                    case AvailableLanguages.Swedish:
                        return "Delad bild";
                    case AvailableLanguages.Turkish:
                        return "bolme ekranı";
                }

                return "Split screen";
            }
        }

        /// <summary>
        /// Label for storing a point, covering all fifteen languages. Norwegian and Swedish return
        /// a single verb, "Lagre" and "Lagra", where most other languages name the point too.
        /// </summary>
        public string Digging_StorePoint
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Uložení bodu";
                    case AvailableLanguages.Danish:
                        return "Gemme punktet";
                    case AvailableLanguages.Deutsch:
                        return "Speicher Punkt";
                    case AvailableLanguages.Dutch:
                        return "Punt opslaan";
                    case AvailableLanguages.English:
                        return "Store point";
                    case AvailableLanguages.Espanol:
                        return "Guard.punto";
                    case AvailableLanguages.French:
                        return "Point store";
                    case AvailableLanguages.Italian:
                        return "punto";
                    case AvailableLanguages.Korean:
                        return "포인트 저장";
                    case AvailableLanguages.Norwegian:
                        return "Lagre";
                    case AvailableLanguages.Polish:
                        return "Zapisz punkt";
                    case AvailableLanguages.Russian:
                        return "Место хранения";
                    case AvailableLanguages.Suomi:
                        return "Tallenna piste";
                    case AvailableLanguages.Swedish:
                        return "Lagra";
                    case AvailableLanguages.Turkish:
                        return "store noktası";
                }

                return "Store point";
            }
        }

        /// <summary>
        /// Returns the same text as Digging_StorePoint for thirteen of the fifteen languages. Only
        /// Norwegian and Swedish differ, with "Lagre punktmeny" and "Lagra punktmeny". Neither
        /// property reads the other, so changing a shared translation means editing both switches,
        /// or the two labels will drift apart.
        /// </summary>
        public string Digging_StorePointMenu
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Uložení bodu";
                    case AvailableLanguages.Danish:
                        return "Gemme punktet";
                    case AvailableLanguages.Deutsch:
                        return "Speicher Punkt";
                    case AvailableLanguages.Dutch:
                        return "Punt opslaan";
                    case AvailableLanguages.English:
                        return "Store point";
                    case AvailableLanguages.Espanol:
                        return "Guard.punto";
                    case AvailableLanguages.French:
                        return "Point store";
                    case AvailableLanguages.Italian:
                        return "punto";
                    case AvailableLanguages.Korean:
                        return "포인트 저장";
                    case AvailableLanguages.Norwegian:
                        return "Lagre punktmeny";
                    case AvailableLanguages.Polish:
                        return "Zapisz punkt";
                    case AvailableLanguages.Russian:
                        return "Место хранения";
                    case AvailableLanguages.Suomi:
                        return "Tallenna piste";
                    case AvailableLanguages.Swedish:
                        return "Lagra punktmeny";
                    case AvailableLanguages.Turkish:
                        return "store noktası";
                }

                // Matches the Digging_StorePoint fallback, so a language without a case shows
                // identical text for both properties.
                return "Store point";
            }
        }
    }
}
