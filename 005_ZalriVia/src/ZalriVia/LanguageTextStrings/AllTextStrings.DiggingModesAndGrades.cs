/*
 * Supplies the on-screen wording for setting up digging work: the names of the digging modes,
 * prompts that ask the operator to line the excavator up and press OK, questions about reusing or
 * entering settings, and labels for reference, bucket, grade, length, height, direction and trench
 * inputs. Each item is a get-only string property whose getter switches on enumAvailableLanguages
 * each time it is read and returns a fixed literal for that language. The properties share no
 * state besides that language value, and none reads another, so they can be read in any order. Any
 * language that a switch does not list ends in its default branch, which returns English text.
 */
namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Name of the trench mode. Turkish has no case here, so a Turkish setting gets the English
        /// word from the default branch, while the profile, canal and wall mode names below each
        /// have a Turkish entry. The same gap appears in every property of this file whose name
        /// contains Trench, so under Turkish all trench wording is English.
        /// </summary>
        internal string Digging_ModeTrench
        {
            // Only a getter is defined, so the wording cannot be assigned from outside. It changes
            // only when the language value changes, and because nothing is cached, the next read
            // already gives the new language; a string a caller stored earlier keeps the old
            // language.
            get
            {
                // Cases are matched by value. A language value with no case below is not an error
                // and lands in default, whether it is a named member such as Turkish or a number
                // cast to AvailableLanguages.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Výkop";
                    case AvailableLanguages.Norwegian: return "Grøft";
                    case AvailableLanguages.Swedish: return "Rörschakt";
                    case AvailableLanguages.Danish: return "Grøft";
                    case AvailableLanguages.Deutsch: return "Graben";
                    case AvailableLanguages.Dutch: return "Sleuf";
                    case AvailableLanguages.Suomi: return "Oja";
                    case AvailableLanguages.Espanol: return "Zanja";
                    case AvailableLanguages.French: return "Tranchée";
                    case AvailableLanguages.Italian: return " scavo ";
                    case AvailableLanguages.Russian: return "Траншея";
                    case AvailableLanguages.Polish: return "Rów";
                    case AvailableLanguages.Korean : return "트렌치";
                    // Every path in these getters ends in a return of a string literal, so callers
                    // never get null and need no fallback of their own. A member added to
                    // AvailableLanguages later shows this English word until a case is written for
                    // it.
                    default:
                        return "Trench";
                }
            }
        }

        /// <summary>
        /// Label for the profile mode, with a case for each of the fourteen languages used in this
        /// file. Czech, Norwegian, Swedish, Danish, Deutsch, Turkish and Polish all return the same
        /// spelling through separate cases, so changing one of them leaves the others as they are.
        /// </summary>
        internal string Digging_ModeProfile
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Profil";
                    case AvailableLanguages.Norwegian: return "Profil";
                    case AvailableLanguages.Swedish: return "Profil";
                    case AvailableLanguages.Danish: return "Profil";
                    case AvailableLanguages.Deutsch: return "Profil";
                    case AvailableLanguages.Dutch: return "Talud";
                    case AvailableLanguages.Suomi: return "Profiili";
                    case AvailableLanguages.Espanol: return "Perfil";
                    // The French word here is the same literal that Digging_GradeZValue returns
                    // for French, so on a French screen the profile mode name and the
                    // forward-grade label read alike.
                    case AvailableLanguages.French: return "Talus";
                    case AvailableLanguages.Italian: return " profilo ";
                    case AvailableLanguages.Russian: return "Профиль";
                    case AvailableLanguages.Turkish: return "Profil";
                    case AvailableLanguages.Polish: return "Profil";
                    case AvailableLanguages.Korean: return "프로파일";
                    default:
                        return "Profile";
                }
            }
        }

        /// <summary>
        /// Label for the canal mode. Like the profile and wall names, it covers all fourteen
        /// languages, Turkish included, so only a language value outside those fourteen reaches the
        /// English default.
        /// </summary>
        internal string Digging_ModeCanal
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Průplav";
                    case AvailableLanguages.Norwegian: return "Kanal";
                    case AvailableLanguages.Swedish: return "Dike";
                    case AvailableLanguages.Danish: return "Kanal";
                    case AvailableLanguages.Deutsch: return "Kanal";
                    case AvailableLanguages.Dutch: return "Kanaal";
                    case AvailableLanguages.Suomi: return "Kanaali";
                    case AvailableLanguages.Espanol: return "Canal";
                    case AvailableLanguages.French: return "Canal";
                    case AvailableLanguages.Italian: return " canale";
                    case AvailableLanguages.Russian: return "Канал";
                    case AvailableLanguages.Turkish: return "kanal";
                    case AvailableLanguages.Polish: return "Kana³";
                    case AvailableLanguages.Korean : return "수로";
                    default:
                        return "Canal";
                }
            }
        }

        /// <summary>
        /// Text for the trench-with-offset choice. Only Norwegian, Dutch, Swedish and Suomi have
        /// their own text. Every other language, including Czech, Deutsch, French and Korean, gets
        /// the English phrase, even though those languages have translated mode names above.
        /// </summary>
        internal string Digging_TrenchWithOffset
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    // C# rejects two case labels with the same constant in one switch, so each
                    // language can appear at most once. These four cases are listed in a different
                    // order from the other properties, and that has no effect on which text is
                    // returned.
                    case AvailableLanguages.Norwegian: return "Grøft med offset";
                    case AvailableLanguages.Dutch: return "Sleuf met offset";
                    case AvailableLanguages.Swedish: return "Dike med offset";
                    case AvailableLanguages.Suomi: return "Päälinjalta poikkeava oja";
                    // This branch is reached by ten of the fourteen languages in this file: Czech,
                    // Danish, Deutsch, Espanol, French, Italian, Russian, Turkish, Polish and
                    // Korean, as well as any value not among them.
                    default:
                        return "Trench with offset";
                }
            }
        }

        /// <summary>
        /// Covers the same four translated languages as Digging_TrenchWithOffset. Under Deutsch or
        /// French, for example, a list of modes would therefore mix translated names for trench,
        /// profile, canal and wall with this English text.
        /// </summary>
        internal string Digging_ModeMultiplePoints
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Flere punkter";
                    case AvailableLanguages.Dutch: return "Meerdere punten";
                    case AvailableLanguages.Swedish: return "Punkter";
                    case AvailableLanguages.Suomi: return "Useita pisteitä";
                    default:
                        return "Multiple points";
                }
            }
        }

        /// <summary>
        /// Name of the wall mode, with a case for each of the fourteen languages. The Russian entry
        /// is the same word that the Russian wall-direction, wall-top and wall-height labels below
        /// are built on, so the wall texts stay consistent within that language.
        /// </summary>
        internal string Digging_ModeWall
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Vál";
                    case AvailableLanguages.Norwegian: return "Voll";
                    case AvailableLanguages.Swedish: return "Vall";
                    case AvailableLanguages.Danish: return "Vold";
                    case AvailableLanguages.Deutsch: return "Wall";
                    case AvailableLanguages.Dutch: return "Dijklichaam";
                    case AvailableLanguages.Suomi: return "Seinämä";
                    case AvailableLanguages.Espanol: return "Muro";
                    case AvailableLanguages.French: return "Mur";
                    case AvailableLanguages.Italian: return " muro ";
                    case AvailableLanguages.Russian: return "Насыпь";
                    case AvailableLanguages.Turkish: return "duvar";
                    case AvailableLanguages.Polish: return "Wa³";
                    case AvailableLanguages.Korean: return "측벽";
                    default:
                        return "Wall";
                }
            }
        }

        /// <summary>
        /// Prompt that asks the operator to point the machine along the forward grade and confirm
        /// with OK. The English default names the forward grade, while the single-slope and profile
        /// prompts below speak of the grade alone. French and Dutch return exactly the same
        /// sentence as Digging_TellToSetExcavatorInRightSingleSlopeDirection, so in those two
        /// languages the two prompts cannot be told apart on screen.
        /// </summary>
        internal string Digging_TellToSetExcavatorInRightDirection
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Nastav bagr do směru vpřed a stlač 'OK'";
                    case AvailableLanguages.Norwegian: return "Sett maskina i retning av fallet i lengderetning og trykk 'OK'";
                    case AvailableLanguages.Swedish: return "Placera maskinen i längsfallets riktning och tryck 'OK'";
                    case AvailableLanguages.Danish: return "Sæt maskinen i retning af faldet i længde retningen og tryk'OK'";
                    case AvailableLanguages.Deutsch: return "Maschine auf Gefällerichtung in Längsrichtung einstellen und 'OK' drücken";
                    case AvailableLanguages.Dutch: return "Zet de graafmachine in de richting vh afschot. Druk 'OK'";
                    case AvailableLanguages.Suomi: return "Aseta kaivinkone pituuskallistuksen suuntaisesti ja paina 'OK'";
                    case AvailableLanguages.Espanol: return "Oriente la excavadora en la dirección de la pendiente frontal y pulse 'OK'.";
                    case AvailableLanguages.French: return "Définissez la pelle dans le sens de la pente et pressez 'ok'";
                    case AvailableLanguages.Italian: return " posiziona l'escavatore in senzo di marcia e premi ok";
                    case AvailableLanguages.Russian: return "Установите экскаватор в направлении переда уклона и нажмите ОК";
                    case AvailableLanguages.Turkish: return "Ileri tesfiye yonunde ekskavatoru ayarla ve OK bas";
                    case AvailableLanguages.Polish: return "Ustaw koparkê zgodnie z kierunkiem spadku i naciœnij 'OK'";
                    case AvailableLanguages.Korean: return "굴삭기를 진행 구배 방향으로 위치시키고 'OK'를 누르세요";
                    default:
                        return "Set excavator in the direction of the forward grade and press 'OK'";
                }
            }
        }

        /// <summary>
        /// Prompt for lining the machine up with a single grade. It returns the same text as
        /// Digging_TellToSetExcavatorInRightProfileDirection for Czech, Norwegian, Swedish, Danish,
        /// Deutsch, Suomi, Espanol, French, Russian, Turkish, Polish and Korean, and both English
        /// defaults are identical too. Only Dutch and Italian word the two prompts differently.
        /// </summary>
        internal string Digging_TellToSetExcavatorInRightSingleSlopeDirection
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Nastav bagr do směru sklonu a stlač 'OK'";
                    case AvailableLanguages.Norwegian: return "Sett maskina i retning av fallet og trykk 'OK'";
                    case AvailableLanguages.Swedish: return "Placera maskinen i fallets riktning och tryck 'OK'";
                    case AvailableLanguages.Danish: return "Sæt maskinen i retningen af faldet og tryk 'OK'";
                    case AvailableLanguages.Deutsch: return "Maschine auf Gefällerichtung einstellen und 'OK' drücken";
                    // This Dutch sentence differs from the Dutch profile prompt. It matches, word
                    // for word, the Dutch sentence in the forward-grade prompt above.
                    case AvailableLanguages.Dutch: return "Zet de graafmachine in de richting vh afschot. Druk 'OK'";
                    case AvailableLanguages.Suomi: return "Aseta kaivinkone kaltevuuden suuntaisesti ja paina 'OK'";
                    case AvailableLanguages.Espanol: return "Oriente la excavadora en la dirección de la pendiente y pulse 'OK'.";
                    case AvailableLanguages.French: return "Définissez la pelle dans le sens de la pente et pressez 'ok'";
                    case AvailableLanguages.Italian: return " posizione l'escavatore in direzione del piano e premi ok";
                    case AvailableLanguages.Russian: return "Установите экскаватор в направлении уклона и нажмите ОК";
                    case AvailableLanguages.Turkish: return "tesfiye yonunde ekskavatoru ayarla ve OK bas";
                    case AvailableLanguages.Polish: return "Ustaw koparkê zgodnie z kierunkiem spadku i naciœnij 'OK'";
                    case AvailableLanguages.Korean: return "굴삭기를 구배 방향으로 위치시키고 'OK'를 누르세요";
                    default:
                        return "Set excavator in the direction of the grade and press 'OK'";
                }
            }
        }

        /// <summary>
        /// Profile counterpart of the single-slope prompt. Because the two share their literals in
        /// twelve languages and in the default, a change meant for both must be made in both
        /// properties; editing only one makes the shared languages diverge.
        /// </summary>
        internal string Digging_TellToSetExcavatorInRightProfileDirection
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Nastav bagr do směru sklonu a stlač 'OK'";
                    case AvailableLanguages.Norwegian: return "Sett maskina i retning av fallet og trykk 'OK'";
                    case AvailableLanguages.Swedish: return "Placera maskinen i fallets riktning och tryck 'OK'";
                    case AvailableLanguages.Danish: return "Sæt maskinen i retningen af faldet og tryk 'OK'";
                    case AvailableLanguages.Deutsch: return "Maschine auf Gefällerichtung einstellen und 'OK' drücken";
                    // One of the two entries that differ from the single-slope prompt; the other
                    // is the Italian one below.
                    case AvailableLanguages.Dutch: return "Zet de graafmachine in de richting vd helling. Druk 'OK'";
                    case AvailableLanguages.Suomi: return "Aseta kaivinkone kaltevuuden suuntaisesti ja paina 'OK'";
                    case AvailableLanguages.Espanol: return "Oriente la excavadora en la dirección de la pendiente y pulse 'OK'.";
                    case AvailableLanguages.French: return "Définissez la pelle dans le sens de la pente et pressez 'ok'";
                    case AvailableLanguages.Italian: return " posiziona l'escavatore in posizione del piano e premi ok ";
                    case AvailableLanguages.Russian: return "Установите экскаватор в направлении уклона и нажмите ОК";
                    case AvailableLanguages.Turkish: return "tesfiye yonunde ekskavatoru ayarla ve OK bas";
                    case AvailableLanguages.Polish: return "Ustaw koparkê zgodnie z kierunkiem spadku i naciœnij 'OK'";
                    case AvailableLanguages.Korean: return "굴삭기를 구배 방향으로 위치시키고 'OK'를 누르세요";
                    default:
                        return "Set excavator in the direction of the grade and press 'OK'";
                }
            }
        }

        /// <summary>
        /// Prompt for aligning the machine with the trench before pressing OK. Turkish has no case
        /// here, so Turkish users see the English sentence, whereas the three other alignment
        /// prompts above each have Turkish text.
        /// </summary>
        internal string Digging_TellToSetExcavatorInRightTrenchDirection
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Nastav bagr do směru příkopu a stlač 'OK'";
                    case AvailableLanguages.Norwegian: return "Sett maskina i retning av grøfta og trykk 'OK'";
                    case AvailableLanguages.Swedish: return "Placera maskinen i rörschaktens längsriktning och tryck 'OK'";
                    case AvailableLanguages.Danish: return "Sæt maskinen i retningen af grøften og tryk 'OK'";
                    case AvailableLanguages.Deutsch: return "Maschine auf Grabenrichtung einstellen und 'OK' drücken";
                    case AvailableLanguages.Dutch: return "Zet de graafmachine in de richting vd sleuf. Druk 'OK'  ";
                    case AvailableLanguages.Suomi: return "Aseta kaivinkone ojan linjauksen suuntaisesti ja paina 'OK'";
                    case AvailableLanguages.Espanol: return "Oriente la excavadora en la dirección de la zanja y pulse 'OK'.";
                    case AvailableLanguages.French: return "Définissez la pelle dans le sens de la tranchée et pressez 'ok'";
                    case AvailableLanguages.Italian: return " posiziona l'escavatore in direzione dello scavo e premi ok";
                    case AvailableLanguages.Russian: return "Установите экскаватор в направлении траншеи и нажмите ОК";
                    case AvailableLanguages.Polish: return "Ustaw koparkê zgodnie z kierunkiem rowu i naciœnij 'OK'";
                    case AvailableLanguages.Korean: return "굴삭기를 트렌치 방향으로 위치시키고 'OK'를 누르세요";
                    default:
                        return "Set excavator in the direction of the trench and press 'OK'";
                }
            }
        }

        /// <summary>
        /// Question offering to reuse the earlier settings. Each entry is one sentence with no
        /// embedded line break. The switch does no formatting of its own, so whatever punctuation
        /// and spacing the literal holds is what the caller receives.
        /// </summary>
        internal string Digging_QuestionUseOldDiggingSettings
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Použit předchazející nastavení?";
                    case AvailableLanguages.Norwegian: return "Bruk innstillinger fra forrige jobb?";
                    case AvailableLanguages.Swedish: return "Använd inställningarna från föregående jobb?";
                    case AvailableLanguages.Danish: return "Brug indstillingen fra forrige job?";
                    case AvailableLanguages.Deutsch: return "Einstellungen von letztem Job verwenden?";
                    case AvailableLanguages.Dutch: return "Vorige instellingen gebruiken?";
                    case AvailableLanguages.Suomi: return "Käytä aikaisempia asetuksia?";
                    case AvailableLanguages.Espanol: return "¿Usar ajustes anteriores?";
                    case AvailableLanguages.French: return "Utilisez les paramètres précédents";
                    case AvailableLanguages.Italian: return "usa precedenti settaggi ?";
                    case AvailableLanguages.Russian: return "Использовать предыдущие установки?";
                    case AvailableLanguages.Turkish: return "onceki ayarlar kullanılsınmı?";
                    case AvailableLanguages.Polish: return "Czy u¿yæ poprzednich ustawieñ?";
                    case AvailableLanguages.Korean: return "이전 세팅을 사용 할 까요?";
                    default:
                        return "Use previous settings?";
                }
            }
        }

        /// <summary>
        /// Question asking whether to enter new digging settings, the counterpart of
        /// Digging_QuestionUseOldDiggingSettings. Both cover all fourteen languages, so the two
        /// questions are always shown in the same language as each other.
        /// </summary>
        internal string Digging_QuestionSetNewDiggingSettings
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Nastavit kopací nastavení?";
                    case AvailableLanguages.Norwegian: return "Ønsker du å spesifisere type arbeid?";
                    case AvailableLanguages.Swedish: return "Vill du specificera typ av jobb?";
                    case AvailableLanguages.Danish: return "Ønsker du at specificere type arbejde?";
                    case AvailableLanguages.Deutsch: return "Möchten Sie den Typ der Arbeit beschreiben?";
                    case AvailableLanguages.Dutch: return "Graafinstelling invoeren?";
                    case AvailableLanguages.Suomi: return "Aseta kaivuuasetukset?";
                    case AvailableLanguages.Espanol: return "¿Establecer ajustes de excavación?";
                    case AvailableLanguages.French: return "Définissez paramètres de travail?";
                    case AvailableLanguages.Italian: return " seleziona settaggi di scavo ";
                    case AvailableLanguages.Russian: return "Установить настройки копания?";
                    case AvailableLanguages.Turkish: return "kazı ayarları ayarlansınmı?";
                    case AvailableLanguages.Polish: return "U¿yæ ustawieñ kopania?";
                    case AvailableLanguages.Korean: return "굴착 세팅을 설정 할 까요";
                    default:
                        return "Set digging settings?";
                }
            }
        }

        /// <summary>
        /// Label for the reference setting. The nearby Digging_ReferenceLaser and
        /// Digging_ReferenceBucket supply the English texts "Laser" and "Point of reference". All
        /// three read the same language value, so they change language together.
        /// </summary>
        internal string Digging_ReferenceMode
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Referenční";
                    case AvailableLanguages.Norwegian: return "Referanse";
                    case AvailableLanguages.Swedish: return "Referens";
                    case AvailableLanguages.Danish: return "Referance ";
                    case AvailableLanguages.Deutsch: return "Bezug";
                    case AvailableLanguages.Dutch: return "Referentie";
                    case AvailableLanguages.Suomi: return "Referenssi";
                    case AvailableLanguages.Espanol: return "Referencia,";
                    case AvailableLanguages.French: return "Référence";
                    case AvailableLanguages.Italian: return " riferimento ";
                    case AvailableLanguages.Russian: return "Репер";
                    case AvailableLanguages.Turkish: return "Referans";
                    case AvailableLanguages.Polish: return "Referencja";
                    case AvailableLanguages.Korean: return "기준";
                    default:
                        return "Reference";
                }
            }
        }

        /// <summary>
        /// The English default is the instruction "Select bucket", not a plain noun, despite the
        /// plural property name. When matching this property to a screen, go by the returned text.
        /// </summary>
        internal string Digging_Buckets
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Výběr lžicí";
                    case AvailableLanguages.Norwegian: return "Velg skuffe";
                    case AvailableLanguages.Swedish: return "Välj skopa";
                    case AvailableLanguages.Danish: return "Vælge skovl";
                    case AvailableLanguages.Deutsch: return "Löffel wählen";
                    case AvailableLanguages.Dutch: return "Kies bak";
                    case AvailableLanguages.Suomi: return "Valitse kauha";
                    case AvailableLanguages.Espanol: return "Seleccione cazo";
                    case AvailableLanguages.French: return "Selectionnez godet";
                    case AvailableLanguages.Italian: return " seleziona benna ";
                    case AvailableLanguages.Russian: return "Выбрать ковш";
                    case AvailableLanguages.Turkish: return "kova sec";
                    case AvailableLanguages.Polish: return "Wybierz ³y¿ke";
                    case AvailableLanguages.Korean: return "버켓 선택";
                    default:
                        return "Select bucket";
                }
            }
        }

        /// <summary>
        /// Czech, Norwegian, Swedish, Danish, Deutsch, Dutch, Suomi, French and Polish return
        /// exactly the default literal. For those nine languages, the explicit case and the default
        /// branch give identical output. Espanol, Italian, Russian, Turkish and Korean return
        /// different text.
        /// </summary>
        internal string Digging_ReferenceLaser
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Laser";
                    case AvailableLanguages.Norwegian: return "Laser";
                    case AvailableLanguages.Swedish: return "Laser";
                    case AvailableLanguages.Danish: return "Laser";
                    case AvailableLanguages.Deutsch: return "Laser";
                    case AvailableLanguages.Dutch: return "Laser";
                    case AvailableLanguages.Suomi: return "Laser";
                    case AvailableLanguages.Espanol: return "Láser";
                    case AvailableLanguages.French: return "Laser";
                    case AvailableLanguages.Italian: return "laser ";
                    case AvailableLanguages.Russian: return "Лазер";
                    case AvailableLanguages.Turkish: return "Lazer";
                    case AvailableLanguages.Polish: return "Laser";
                    case AvailableLanguages.Korean: return "레이저";
                    default:
                        return "Laser";
                }
            }
        }
        /// <summary>
        /// Go by the returned text, not the name, when tracing this property to a screen: its
        /// English default is "Point of reference". It covers all fourteen languages, like the
        /// other two reference texts.
        /// </summary>
        internal string Digging_ReferenceBucket
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Referenční bod";
                    case AvailableLanguages.Norwegian: return "Fastmerke";
                    case AvailableLanguages.Swedish: return "Fixpunkt";
                    case AvailableLanguages.Danish: return "Fastmærke";
                    case AvailableLanguages.Deutsch: return "Vermessungspunkt";
                    case AvailableLanguages.Dutch: return "refpunt";
                    case AvailableLanguages.Suomi: return "Referenssipiste";
                    case AvailableLanguages.Espanol: return "Pto. de referencia";
                    case AvailableLanguages.French: return "Point de référence";
                    case AvailableLanguages.Italian: return " punto di riferimento ";
                    case AvailableLanguages.Russian: return "Точка опоры";
                    case AvailableLanguages.Turkish: return "referans noktası";
                    case AvailableLanguages.Polish: return "Punkt referencyjny";
                    case AvailableLanguages.Korean: return "기준 포인트";
                    default:
                        return "Point of reference";
                }
            }
        }
        /// <summary>
        /// Label for the forward grade. Its sideways partner is Digging_GradeXValue, so in these
        /// names Z goes with the forward direction and X with the sideways one. The French entry
        /// repeats the French profile mode name.
        /// </summary>
        internal string Digging_GradeZValue
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Přední svah";
                    case AvailableLanguages.Norwegian: return "Fall i lengderetning";
                    case AvailableLanguages.Swedish: return "Längsfall";
                    case AvailableLanguages.Danish: return "fald i længderetningen";
                    case AvailableLanguages.Deutsch: return "Längsgefälle";
                    case AvailableLanguages.Dutch: return "Helling voorwaarts";
                    case AvailableLanguages.Suomi: return "Kallistus eteepäin";
                    case AvailableLanguages.Espanol: return "Pendiente frontal";
                    case AvailableLanguages.French: return "Talus";
                    case AvailableLanguages.Italian: return "piano avanti  ";
                    case AvailableLanguages.Russian: return "Перед уклона";
                    case AvailableLanguages.Turkish: return "ileri tesfiye";
                    case AvailableLanguages.Polish: return "Spadek pod³u¿ny";
                    case AvailableLanguages.Korean: return "진행 구배";
                    default:
                        return "Grade forward";
                }
            }
        }
        /// <summary>
        /// Label for the length of the canal bottom, in English "Length canal bottom". The entries
        /// vary widely in length, from the single Dutch word "Lengte" to the Italian phrase of more
        /// than thirty characters. The getter applies no truncation or padding, so the caller
        /// receives the full literal.
        /// </summary>
        internal string Digging_LengthCanalFloor
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Délka dna příkopu";
                    case AvailableLanguages.Norwegian: return "Lengde kanalbunn";
                    case AvailableLanguages.Swedish: return "Längd dikesbotten";
                    case AvailableLanguages.Danish: return "Længde kanalbund";
                    case AvailableLanguages.Deutsch: return "Länge Kanalboden";
                    case AvailableLanguages.Dutch: return "Lengte";
                    case AvailableLanguages.Suomi: return "Kanaalin pohjan leveys";
                    case AvailableLanguages.Espanol: return "Longitud fondo canal";
                    case AvailableLanguages.French: return "Longueur du bas du canal";
                    case AvailableLanguages.Italian: return " lunghezza del fondo del canale ";
                    case AvailableLanguages.Russian: return "Длина дна канала";
                    case AvailableLanguages.Turkish: return "kanal altı uzunlugu";
                    case AvailableLanguages.Polish: return "D³ugoœæ";
                    case AvailableLanguages.Korean: return "길이";
                    default:
                        return "Length canal bottom";
                }
            }
        }
        /// <summary>
        /// Despite "Floor" in the name, the English default labels the length of the wall top. The
        /// name follows the pattern of Digging_LengthCanalFloor, but the text describes the top,
        /// not a floor.
        /// </summary>
        internal string Digging_LengthWallFloor
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Délka stropu válu";
                    case AvailableLanguages.Norwegian: return "Lengde voll topp";
                    case AvailableLanguages.Swedish: return "Längd vallens överdel";
                    case AvailableLanguages.Danish: return "Længde vold top";
                    case AvailableLanguages.Deutsch: return "Länge Wallspitze";
                    case AvailableLanguages.Dutch: return "Wand bovenzijde";
                    case AvailableLanguages.Suomi: return "Seinämän pituus";
                    case AvailableLanguages.Espanol: return "Longitud coronación muro";
                    case AvailableLanguages.French: return "Longeur du haut du mur";
                    case AvailableLanguages.Italian: return " lunghezza della parete ";
                    case AvailableLanguages.Russian: return "Длина верха насыпи";
                    case AvailableLanguages.Turkish: return "ust duvar uzunlugu";
                    case AvailableLanguages.Polish: return "Szerokoœæ wa³u";
                    case AvailableLanguages.Korean: return "측벽 상단 길이";
                    default:
                        return "Length wall top";
                }
            }
        }
        /// <summary>
        /// The English default is "Distance to top of wall", a distance to the top rather than to a
        /// floor. Together with Digging_LengthWallFloor it forms the pair of wall dimensions in
        /// this file, and both cover all fourteen languages.
        /// </summary>
        internal string Digging_HeightToWallFloor
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Vzdálenost k vrchu válu";
                    case AvailableLanguages.Norwegian: return "Avstand til topp av voll";
                    case AvailableLanguages.Swedish: return "Längd till vallkrön";
                    case AvailableLanguages.Danish: return "Afstand til toppen af vold ";
                    case AvailableLanguages.Deutsch: return "Abstand zur Spitze des Walls";
                    case AvailableLanguages.Dutch: return "H tot top vd dijk";
                    case AvailableLanguages.Suomi: return "Seinämän korkeus";
                    case AvailableLanguages.Espanol: return "Dist. a coronación muro";
                    case AvailableLanguages.French: return "Distance du haut du mur";
                    case AvailableLanguages.Italian: return " distanza dalla cima del muro ";
                    case AvailableLanguages.Russian: return "Расстояние до верха насыпи";
                    case AvailableLanguages.Turkish: return "duvarın ustune uzaklık";
                    case AvailableLanguages.Polish: return "Wysokoœæ wa³u";
                    case AvailableLanguages.Korean: return "측벽 상단까지 높이";
                    default:
                        return "Distance to top of wall";
                }
            }
        }
        /// <summary>
        /// Label for the direction of the canal. Every language used in this file has its own text
        /// here, Turkish included, unlike Digging_WallCompassDirection just below.
        /// </summary>
        internal string Digging_CanalCompassDirection
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Směr průplavu";
                    case AvailableLanguages.Norwegian: return "Kanalens retning";
                    case AvailableLanguages.Swedish: return "Dikets riktning";
                    case AvailableLanguages.Danish: return "Kanalens retning";
                    case AvailableLanguages.Deutsch: return "Richtung des Kanals";
                    case AvailableLanguages.Dutch: return "Richting vh kanaal";
                    case AvailableLanguages.Suomi: return "Kanaalin suunta";
                    case AvailableLanguages.Espanol: return "Dirección del canal";
                    case AvailableLanguages.French: return "Direction canal";
                    case AvailableLanguages.Italian: return " direzione del canale";
                    case AvailableLanguages.Russian: return "Направление канала";
                    case AvailableLanguages.Turkish: return "kanal yonu";
                    case AvailableLanguages.Polish: return "Kierunek kana³u";
                    case AvailableLanguages.Korean: return "수로 방향";
                    default:
                        return "Direction of canal";
                }
            }
        }
        /// <summary>
        /// Turkish has no case, so a Turkish setting pairs a translated canal-direction label with
        /// this English wall-direction label. The other thirteen languages get their own text.
        /// </summary>
        internal string Digging_WallCompassDirection
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Směr válu";
                    case AvailableLanguages.Norwegian: return "Vollens retning";
                    case AvailableLanguages.Swedish: return "Vallens riktning";
                    case AvailableLanguages.Danish: return "voldens retning";
                    case AvailableLanguages.Deutsch: return "Richtung des Walls";
                    case AvailableLanguages.Dutch: return "Richting vd dijk";
                    case AvailableLanguages.Suomi: return "Seinämän suunta";
                    case AvailableLanguages.Espanol: return "Dirección del muro";
                    case AvailableLanguages.French: return "Direction du mur";
                    case AvailableLanguages.Italian: return " direzione del muro ";
                    case AvailableLanguages.Russian: return "Направление насыпи";
                    case AvailableLanguages.Polish: return "Kierunek wa³u";
                    case AvailableLanguages.Korean: return "측벽 방향";
                    default:
                        return "Direction of wall";
                }
            }
        }
        /// <summary>
        /// Sideways grade label, the partner of Digging_GradeZValue. Both cover all fourteen
        /// languages, so for any of those languages neither label of the pair falls back to English
        /// while the other is translated.
        /// </summary>
        internal string Digging_GradeXValue
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Příčný sklon";
                    case AvailableLanguages.Norwegian: return "Fall sideveis";
                    case AvailableLanguages.Swedish: return "Tvärfall";
                    case AvailableLanguages.Danish: return "Fald sidevejs";
                    case AvailableLanguages.Deutsch: return "Quergefälle";
                    case AvailableLanguages.Dutch: return "Zijwaartse helling";
                    case AvailableLanguages.Suomi: return "Sivuttaiskallistus";
                    case AvailableLanguages.Espanol: return "Pendiente lateral";
                    case AvailableLanguages.French: return "Pente latérale";
                    case AvailableLanguages.Italian: return " grado laterale ";
                    case AvailableLanguages.Russian: return "Сбоку уклона";
                    case AvailableLanguages.Turkish: return "yan yol tesviye";
                    case AvailableLanguages.Polish: return "Spadek poprzeczny";
                    case AvailableLanguages.Korean: return "좌/우 구배";
                    default:
                        return "Sideways grade";
                }
            }
        }
        /// <summary>
        /// This property and the two after it have no Turkish case, as with the trench mode name at
        /// the top. Under Turkish, each of them returns its English default from the default
        /// branch.
        /// </summary>
        internal string Digging_TrenchWidth
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "šíře výkopu";
                    case AvailableLanguages.Norwegian: return "Bredde grøft";
                    case AvailableLanguages.Swedish: return "Bredd rörschakt";
                    case AvailableLanguages.Danish: return "Bredde grøft";
                    case AvailableLanguages.Deutsch: return "Breite Graben";
                    case AvailableLanguages.Dutch: return "Sleuf breedte";
                    case AvailableLanguages.Suomi: return "Ojan leveys";
                    case AvailableLanguages.Espanol: return "Ancho zanja";
                    case AvailableLanguages.French: return "Largeur de tranchée";
                    case AvailableLanguages.Italian: return " larghezza dello scavo ";
                    case AvailableLanguages.Russian: return "Ширина траншеи";
                    case AvailableLanguages.Polish: return "Szerokoœæ rowu";
                    case AvailableLanguages.Korean: return "트렌치 폭";
                    default:
                        return "Trench width";
                }
            }
        }
        /// <summary>
        /// Label for the slope of the trench walls. It covers thirteen languages; Turkish, like any
        /// value not listed, gets the English default.
        /// </summary>
        internal string Digging_TrenchWallGrade
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Sklon svahu výkopu";
                    case AvailableLanguages.Norwegian: return "Fall grøftevegger";
                    case AvailableLanguages.Swedish: return "Fall rörschaktskanter";
                    case AvailableLanguages.Danish: return "Fald grøftvæggene";
                    case AvailableLanguages.Deutsch: return "Gefälle Grabenwände";
                    case AvailableLanguages.Dutch: return "Sleufwand helling";
                    case AvailableLanguages.Suomi: return "Ojan seinämän kaltevuus";
                    case AvailableLanguages.Espanol: return "Pendiente pared zanja";
                    case AvailableLanguages.French: return "Pente de la paroi";
                    case AvailableLanguages.Italian: return " piano dello scavo                ";
                    case AvailableLanguages.Russian: return "Уклон стены траншеи";
                    case AvailableLanguages.Polish: return "Pochylenie œciany rowu";
                    case AvailableLanguages.Korean: return "트렌치 측벽 구배";
                    default:
                        return "Trench wall grade";
                }
            }
        }
        /// <summary>
        /// Last of the trench labels. As with the others, the default branch covers Turkish and any
        /// language added later without its own case, returning the English text.
        /// </summary>
        internal string Digging_TrenchCompassDirection
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Směr výkopu";
                    case AvailableLanguages.Norwegian: return "Retning grøft";
                    case AvailableLanguages.Swedish: return "Riktning rörschakt";
                    case AvailableLanguages.Danish: return "Retning grøft";
                    case AvailableLanguages.Deutsch: return "Richtung Graben";
                    case AvailableLanguages.Dutch: return "Sleuf richting";
                    case AvailableLanguages.Suomi: return "Ojan suunta";
                    case AvailableLanguages.Espanol: return "Dirección zanja";
                    case AvailableLanguages.French: return "Direction de la tranchée";
                    case AvailableLanguages.Italian: return "direzione di scavo ";
                    case AvailableLanguages.Russian: return "Направление траншеи";
                    case AvailableLanguages.Polish: return "Kierunek rowu";
                    case AvailableLanguages.Korean: return "트렌치 방향";
                    default:
                        return "Trench direction";
                }
            }
        }
    }
}
