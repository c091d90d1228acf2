/*
 * Supplies the user-facing text for the digging screens. This covers operator prompts for placing
 * the bucket tip on reference and change points, labels for sound, zoom, height, grade, length and
 * distance, unit abbreviations, and messages asking for a missing setup value. Every property is a
 * read-only getter that switches on the shared enumAvailableLanguages field each time it is read.
 * Nothing is cached, so a change to that field shows on the next read. Any language without its
 * own case falls to an English default branch, and several properties list only a few languages.
 * The length-unit property also reads the main menu form's measuring unit, then defers to the
 * meter or feet property, so its result depends on both language and unit.
 */
namespace ZalriVia.LanguageTextStrings
{
    /// <summary>
    /// This class includes all different strings that needs to be translated 
    /// </summary>
    class AllTextStrings
    {
        #region GeneralDiggingStrings

        /// <summary>
        /// Sets the actives language
        /// </summary>
        AvailableLanguages enumAvailableLanguages;

        #endregion


        /// <summary>
        /// Read only by Digging_Short_For_Length_MeasuringUnit, which reaches the current measuring
        /// unit through its ex member; every other property here ignores it. If it is null when
        /// that property is read, the member access throws a NullReferenceException, so it must be
        /// set before unit text is requested.
        /// </summary>
        MainMenuForm mainMenuForm;

        /// <summary>
        /// Machine language
        /// </summary>
        internal string Digging_TellToReferenceWithBucket
        {
            // Evaluated on every access, so the prompt always follows the language currently
            // stored in enumAvailableLanguages. There are fifteen possible results: fourteen named
            // languages plus the English default.
            get
            {
                // The switch is on the enum value itself, so any AvailableLanguages value without
                // a case, including an integer cast to the enum that names no member, returns the
                // English default instead of throwing.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Presun špičku lžíce na referencní bod a stiskni 'OK'";
                    
                    case AvailableLanguages.Norwegian:
                        return "Plasser skuffetippen på fastmerket og trykk ok.";
                    
                    case AvailableLanguages.Swedish:
                        return "Placera skopskäret på fixpunkten och tryck OK.";
                    
                    case AvailableLanguages.Danish:
                        return "Sæt skovlfronten på fastmærket og tryk ok";
                    
                    case AvailableLanguages.Deutsch:
                        return "Löffelspitze am Vermessungspunkt anordnen und ok drücken.";
                    
                    case AvailableLanguages.Dutch:
                        return "Plaats meetpunt bak op het referentiepunt. Druk op ‘Volgende’";
                    
                    case AvailableLanguages.Suomi:
                        return "Aseta kauhan kärki referenssipisteeseen ja paina 'OK'";
                    
                    case AvailableLanguages.Espanol:
                        return "Apoye punta del cazo sobre pto.ref. y pulse OK.";
                    
                    case AvailableLanguages.French:
                        return "Placez l'extrémité du godet sur le point de référence et pressez 'ok'.";
                    
                    case AvailableLanguages.Italian:
                        return "Metti la punta della benna sul punto di riferimento e premi ok";
                    
                    case AvailableLanguages.Russian:
                        return "Расположите край ковша на опорной точке и нажмите ОК";
                    
                    case AvailableLanguages.Turkish:
                        return "referans noktasına kova ucunu yerlestir ve ok e bas.";
                    
                    case AvailableLanguages.Polish:
                        return "Umieœæ ³y¿ke na punkcie referencji i wciœnij OK.";
                    
                    case AvailableLanguages.Korean:
                        return "기준 포인트에 버켓 팁을 위치시키고 'OK'를 누르세요.";
                    
                    // English is the fallback for every language not listed above, so adding an
                    // enum member without a case here shows this sentence rather than failing.
                    default:
                        return "Place the bucket tip on the reference point and press OK.";
                }
            }
        }

        /// <summary>
        /// Machine language
        /// </summary>
        internal string Digging_TellToSetFirstChangePoint
        {
            // First of a two-step prompt: the operator puts the bucket tip on an arbitrary point
            // and confirms. Digging_TellToSetSecondChangePoint then asks for the same point after
            // the machine has moved, so the two must be shown in that order.
            get
            {
                // Same fourteen-language layout as the reference point prompt; a missing case here
                // would quietly give English for that language while the neighbouring prompts stay
                // translated.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Presun levou spičku lžice na bod a stiskni 'OK'";
                    
                    case AvailableLanguages.Norwegian:
                        return "Plasser skuffetippen på et punkt og trykk så 'OK'";
                    
                    case AvailableLanguages.Swedish:
                        return "Placera skopsskäret på en valfri punkt och tryck 'OK'";
                    
                    case AvailableLanguages.Danish:
                        return "Sæt skovlfronten på et punkt og tryk 'OK'";
                    
                    case AvailableLanguages.Deutsch:
                        return "Löffelspitze an einem Punkt anordnen und 'OK' drücken";
                    
                    case AvailableLanguages.Dutch:
                        return "Plaats de linker-bakpunt op een punt. Druk 'OK'";
                    
                    case AvailableLanguages.Suomi:
                        return "Aseta vasen kauhan kärki pisteeseen ja paina 'OK'";
                    
                    case AvailableLanguages.Espanol:
                        return "Apoye punta izquierda del cazo sobre un pto. y pulse OK.";
                    
                    case AvailableLanguages.French:
                        return "Placez L'extrémité gauche du godet sur un point et pressez 'ok'";
                    
                    case AvailableLanguages.Italian:
                        return "Metti la punta di sinistra della benna sul punto e premi ok";
                    
                    case AvailableLanguages.Russian:
                        return "Расположите левый край ковша на точке и нажмите ОК";
                    
                    case AvailableLanguages.Turkish:
                        return "bir nokta uzerinde sol kova ucunu yerlestir ve ok e bas.";
                    
                    case AvailableLanguages.Polish:
                        return "Umieœæ lewy koniec ³y¿ki na punkcie i wciœnij OK";
                    
                    case AvailableLanguages.Korean:
                        return "포인트에 버켓 좌측 팁을 위치시키고 'OK'를 누르세요.";
                    
                    default:
                        // English default; it names the left bucket tip, the same tip that the
                        // second step refers back to.
                        return "Place the left bucket tip on a point and then press 'OK'";
                }
            }
        }
        /// <summary>
        /// Machine language
        /// </summary>
        internal string Digging_TellToSetSecondChangePoint
        {
            // Second half of the change-point sequence. Its wording only makes sense after
            // Digging_TellToSetFirstChangePoint has been answered, since it asks for the point
            // already touched.
            get
            {
                // Switches on the same shared language field as the first step, so both prompts of
                // one sequence always appear in the same language.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Pohni s bagrem aby byla levá špička lžice na stejném bode a stiskni 'OK'";
                    
                    case AvailableLanguages.Norwegian:
                        return "Flytt maskina. Plasser så skuffetippen på samme punkt og trykk 'OK'";
                    
                    case AvailableLanguages.Swedish:
                        return "Flytta maskinen. Placera återigen skopskäret på samma punkt och tryck 'OK'";
                    
                    case AvailableLanguages.Danish:
                        return "Flyt maskinen. Sæt skovlfronten på samme punkt og tryk 'OK'";
                    
                    case AvailableLanguages.Deutsch:
                        return "Maschine bewegen. Löffelspitze dann am gleichen Punkt anordnen und 'OK' drücken";
                    
                    case AvailableLanguages.Dutch:
                        return "Verplaats de graafmachine. Plaats dan de linker-bakpunt op hetzelfde punt. Druk 'OK'";
                    
                    case AvailableLanguages.Suomi:
                        return "Liikuta kaivinkonetta ja aseta vasen kauhan kärki samaan pisteeseen ja paina 'OK'";
                    
                    case AvailableLanguages.Espanol:
                        return "Mover/desplaz. la excavadora. Luego apoye punta izquierda del cazo sobre el mismo pto. y pulse OK.";
                    
                    case AvailableLanguages.French:
                        return "Bougez la pelle.Placez l'extrémité gauche du godet sur le même point et pressez 'ok'.";
                    
                    case AvailableLanguages.Italian:
                        return "Muovi l'escavatore.metti la punta sinistra della benna sullo stesso punto e premi ok";
                    
                    case AvailableLanguages.Russian:
                        return "Переместите экскаватор. Затем расположите левый край ковша на той же точке и нажмите ОК.";
                    
                    case AvailableLanguages.Turkish:
                        return "ekskavatoru hareket ettir.Sonra aynı nota uzerınde sol kova ucunu yerlestir ve ok e bas.";
                    
                    case AvailableLanguages.Polish:
                        return "Przemieœæ koparkê. Umieœæ lewy koniec ³y¿ki na tym samym punkcie i wciœnij OK";
                    
                    case AvailableLanguages.Korean:
                        return "굴삭기를 이동하고, 동일한 포인트에 버켓 좌측 팁을 위치시키고 'OK'를 누르세요.";
                    
                    default:
                        // English default: move the excavator, then return the left bucket tip to
                        // the same point and press OK.
                        return "Move excavator. Then place the left bucket tip on the same point and press 'OK'";
                }
            }
        }

        /// <summary>
        /// Abbreviation for meters, used on its own or through
        /// Digging_Short_For_Length_MeasuringUnit. Every case returns a single letter; all return
        /// lowercase m except Italian.
        /// </summary>
        internal string Digging_shortmeter
        {
            get
            {
                // Each language has an explicit case even where it returns the same text as the
                // default, so the result would not change if those cases were removed.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "m";
                    
                    case AvailableLanguages.Norwegian:
                        return "m";
                    
                    case AvailableLanguages.Swedish:
                        return "m";
                    
                    case AvailableLanguages.Danish:
                        return "m";;
                    
                    case AvailableLanguages.Deutsch:
                        return "m";
                    
                    case AvailableLanguages.Dutch:
                        return "m";
                    
                    case AvailableLanguages.Suomi:
                        return "m";
                    
                    case AvailableLanguages.Espanol:
                        return "m";
                    
                    case AvailableLanguages.French:
                        return "m";
                    
                    case AvailableLanguages.Italian:
                        // Italian is the only case that returns an uppercase M, so code that
                        // compares the abbreviation by value sees a different string for Italian.
                        return "M";
                    
                    case AvailableLanguages.Russian:
                        return "m";
                    
                    case AvailableLanguages.Turkish:
                        return "m";
                    
                    case AvailableLanguages.Polish:
                        return "m";
                    
                    case AvailableLanguages.Korean:
                        return "m";
                    
                    default:
                        // Default returns lowercase m, matching most named languages.
                        return "m";
                }
            }
        }

        /// <summary>
        /// Abbreviation for feet, chosen by Digging_Short_For_Length_MeasuringUnit for both feet
        /// units. Results are f for most languages, uppercase F for Italian, and p for Spanish and
        /// Turkish.
        /// </summary>
        internal string Digging_shortfeet
        {
            get
            {
                // As with the meter abbreviation, most cases duplicate the default and exist only
                // to keep the layout the same across properties.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "f";
                    
                    case AvailableLanguages.Norwegian:
                        return "f";
                    
                    case AvailableLanguages.Swedish:
                        return "f";
                    
                    case AvailableLanguages.Danish:
                        return "f";
                    
                    case AvailableLanguages.Deutsch:
                        return "f";
                    
                    case AvailableLanguages.Dutch:
                        return "f";
                    
                    case AvailableLanguages.Suomi:
                        return "f";
                    
                    case AvailableLanguages.Espanol:
                        // Spanish returns p rather than f, so a Spanish screen in feet shows p
                        // after its numbers.
                        return "p";
                    
                    case AvailableLanguages.French:
                        return "f";
                    
                    case AvailableLanguages.Italian:
                        // Italian uses uppercase F, matching its uppercase M for meters, so
                        // Italian unit text is uppercase in both unit systems.
                        return "F";
                    
                    case AvailableLanguages.Russian:
                        return "f";
                    
                    case AvailableLanguages.Turkish:
                        // Turkish also returns p, the same as Spanish.
                        return "p";
                    
                    case AvailableLanguages.Polish:
                        return "f";
                    
                    case AvailableLanguages.Korean:
                        return "f";
                    
                    default:
                        // Default feet abbreviation is lowercase f.
                        return "f";
                }
            }
        }

        /// <summary>
        /// Combines two inputs, the measuring unit from the main menu form and the active language,
        /// and returns the matching one-letter abbreviation. For example, Spanish with USSurveyFeet
        /// goes through the feet branch into Digging_shortfeet and returns p. Italian with Meters
        /// goes through Digging_shortmeter and returns M.
        /// </summary>
        internal string Digging_Short_For_Length_MeasuringUnit
        {
            get
            {
                // The unit is fetched on every read, so a unit change is reflected on the next
                // access without resetting anything here; the language is resolved afterwards
                // inside the called property.
                switch (mainMenuForm.ex.GetMeasuringUnit)
                {
                    case MeasuringUnit.Meters:
                        return Digging_shortmeter;

                    // Decimalfeet and USSurveyFeet share one branch, so the abbreviation cannot
                    // tell the two feet units apart.
                    case MeasuringUnit.Decimalfeet:
                    case MeasuringUnit.USSurveyFeet:
                        return Digging_shortfeet;

                    // Any other MeasuringUnit value falls back to the meter abbreviation instead
                    // of throwing, so an added unit without a case is labelled as meters.
                    default:
                        return Digging_shortmeter;
                }
            }
        }

        /// <summary>
        /// Label for the slope of the trench walls. All fourteen languages have a case.
        /// </summary>
        internal string Digging_EnterTrenchWallGrade
        {

            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Uhel svahu vykopu";
                    
                    case AvailableLanguages.Norwegian:
                        return "Fall på grøftevegger";
                    
                    case AvailableLanguages.Swedish:
                        return "Fall på rörschaktskanter";
                    
                    case AvailableLanguages.Danish:
                        return "Fald på grøftevæggene";
                    
                    case AvailableLanguages.Deutsch:
                        return "Gefälle an Grabenwänden";
                    
                    case AvailableLanguages.Dutch:
                        return "Helling sleufwand";
                    
                    case AvailableLanguages.Suomi:
                        return "Ojan seinämän kaade";
                    
                    case AvailableLanguages.Espanol:
                        return "Pendiente muro de zanja";
                    
                    case AvailableLanguages.French:
                        return "pente de la paroi";
                    
                    case AvailableLanguages.Italian:
                        return "pendenza parete trincea";
                    
                    case AvailableLanguages.Russian:
                        return "Уклон стены траншеи";
                    
                    case AvailableLanguages.Turkish:
                        // Turkish returns the English text, the same string as the default branch.
                        return "Trench wall grade";
                    
                    case AvailableLanguages.Polish:
                        return "Pochylenie œciany rowu";
                    
                    case AvailableLanguages.Korean:
                        return "트렌치 측벽 구배";
                    
                    default:
                        return "Trench wall grade";
                }
            }
        }

        /// <summary>
        /// Short action label whose English default is Verify. Every listed language has its own
        /// case, so only unlisted enum values reach the default.
        /// </summary>
        internal string Digging_TroubleShoot
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Ověření";
                    
                    case AvailableLanguages.Norwegian:
                        return "Kontrollere";
                    
                    case AvailableLanguages.Swedish:
                        return "Kontrollera";
                    
                    case AvailableLanguages.Danish:
                        return "Kontroler";
                    
                    case AvailableLanguages.Deutsch:
                        return "Kontrollieren";
                    
                    case AvailableLanguages.Dutch:
                        return "Controleer";
                    
                    case AvailableLanguages.Suomi:
                        return "Vahvista";
                    
                    case AvailableLanguages.Espanol:
                        return "Verificar";
                    
                    case AvailableLanguages.French:
                        return "Verifié";
                    
                    case AvailableLanguages.Italian:
                        return "Verifica";
                    
                    case AvailableLanguages.Russian:
                        return "Проверка";
                    
                    case AvailableLanguages.Turkish:
                        return "dogrula";
                    
                    case AvailableLanguages.Polish:
                        return "Weryfikacja";
                    
                    case AvailableLanguages.Korean:
                        return "확인";
                    
                    default:
                        return "Verify";
                }
            }
        }


        /// <summary>
        /// Label whose English default is Job; the fourteen named languages each return a single
        /// word.
        /// </summary>
        internal string Digging_ChooseWork
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zakázka";
                    
                    case AvailableLanguages.Norwegian:
                        return "Arbeid";
                    
                    case AvailableLanguages.Swedish:
                        return "Jobb";
                    
                    case AvailableLanguages.Danish:
                        return "arbejd";
                    
                    case AvailableLanguages.Deutsch:
                        return "Arbeit";
                    
                    case AvailableLanguages.Dutch:
                        return "Werk";
                    
                    case AvailableLanguages.Suomi:
                        return "Työ";
                    
                    case AvailableLanguages.Espanol:
                        return "Trabajo";
                    
                    case AvailableLanguages.French:
                        return "Travail";
                    
                    case AvailableLanguages.Italian:
                        return "Lavoro";
                    
                    case AvailableLanguages.Russian:
                        // The Russian text ends with a space, so its length and equality checks
                        // differ from a bare word, and the space is drawn wherever the label is
                        // shown.
                        return "Работа ";
                    
                    case AvailableLanguages.Turkish:
                        return "is";
                    
                    case AvailableLanguages.Polish:
                        return "Robota";
                    
                    case AvailableLanguages.Korean:
                        return "작업";
                    
                    default:
                        return "Job";
                }
            }
        }


        /// <summary>
        /// Heading label for sound; the English default is Sound. Digging_SoundBelowTarget,
        /// Digging_SoundOnTarget and Digging_NoSound are the other sound-related labels in this
        /// class.
        /// </summary>
        internal string Digging_ChangeSound
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zvuky";

                    case AvailableLanguages.Norwegian:
                        return "Lyd";

                    case AvailableLanguages.Swedish:
                        return "Ljud";

                    case AvailableLanguages.Danish:
                        return "Lyd";

                    case AvailableLanguages.Deutsch:
                        return "Ton";

                    case AvailableLanguages.Dutch:
                        return "Geluid";

                    case AvailableLanguages.Suomi:
                        return "Ääni";

                    case AvailableLanguages.Espanol:
                        return "Sonido";

                    case AvailableLanguages.French:
                        return "Son";

                    case AvailableLanguages.Italian:
                        return "Suono";

                    case AvailableLanguages.Russian:
                        return "Звук";

                    case AvailableLanguages.Turkish:
                        return "Ses";

                    case AvailableLanguages.Polish:
                        return "DŸwiêk";

                    case AvailableLanguages.Korean:
                        return "음향";

                    default:
                        return "Sound";
                }
            }
        }

        /// <summary>
        /// One of three sound labels alongside Digging_SoundOnTarget and Digging_NoSound; its
        /// English default is Below target. All fourteen named languages have a case.
        /// </summary>
        internal string Digging_SoundBelowTarget
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Pod cilem";

                    case AvailableLanguages.Norwegian:
                        return "Under arbeidsområde";

                    case AvailableLanguages.Swedish:
                        return "Under arbetsområdet";

                    case AvailableLanguages.Danish:
                        return "Under arbejdsområde";

                    case AvailableLanguages.Deutsch:
                        return "Unter Arbeitsbereich";

                    case AvailableLanguages.Dutch:
                        return "Onder niveau";

                    case AvailableLanguages.Suomi:
                        return "Kohteen alapuolella";

                    case AvailableLanguages.Espanol:
                        return "Por debajo de objetivo";

                    case AvailableLanguages.French:
                        return "Dessous de la cible";

                    case AvailableLanguages.Italian:
                        return "sotto il riferimento";

                    case AvailableLanguages.Russian:
                        return "Ниже цели";

                    case AvailableLanguages.Turkish:
                        return "asagı hedef";

                    case AvailableLanguages.Polish:
                        return "W pobli¿u celu";

                    case AvailableLanguages.Korean:
                        return "타겟 하부";

                    default:
                        return "Below target";
                }
            }
        }

        /// <summary>
        /// Companion to Digging_SoundBelowTarget with the English default On target; the same
        /// fourteen languages are covered, so both labels always switch language together.
        /// </summary>
        internal string Digging_SoundOnTarget
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Přesné";

                    case AvailableLanguages.Norwegian:
                        return "I arbeidsområde";

                    case AvailableLanguages.Swedish:
                        return "I arbetsområdet";

                    case AvailableLanguages.Danish:
                        return "l arbejdsområde";

                    case AvailableLanguages.Deutsch:
                        return "Im Arbeitsbereich";

                    case AvailableLanguages.Dutch:
                        return "Op niveau";

                    case AvailableLanguages.Suomi:
                        return "Kohteessa";

                    case AvailableLanguages.Espanol:
                        return "En objetivo";

                    case AvailableLanguages.French:
                        return "Sur la sible";

                    case AvailableLanguages.Italian:
                        return "Sul riferimento";

                    case AvailableLanguages.Russian:
                        return "На цели";

                    case AvailableLanguages.Turkish:
                        return "hedef uzerinde";

                    case AvailableLanguages.Polish:
                        return "w celu";

                    case AvailableLanguages.Korean:
                        return "타겟 중앙";

                    default:
                        return "On target";
                }
            }
        }

        /// <summary>
        /// Third sound label, English default No sound. It covers the same fourteen languages as
        /// the other two, so a set of these three options never mixes languages.
        /// </summary>
        internal string Digging_NoSound
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Bez zvuku";

                    case AvailableLanguages.Norwegian:
                        return "Ingen lyd";

                    case AvailableLanguages.Swedish:
                        return "Inget ljud";

                    case AvailableLanguages.Danish:
                        return "Ingen lyd";

                    case AvailableLanguages.Deutsch:
                        return "Kein Ton";

                    case AvailableLanguages.Dutch:
                        return "Geen geluid";

                    case AvailableLanguages.Suomi:
                        return "Ei ääntä";

                    case AvailableLanguages.Espanol:
                        return "Sin sonidos";

                    case AvailableLanguages.French:
                        return "Pas de son";

                    case AvailableLanguages.Italian:
                        return "No suono";

                    case AvailableLanguages.Russian:
                        return "Без звука";

                    case AvailableLanguages.Turkish:
                        return "Ses yok";

                    case AvailableLanguages.Polish:
                        // The Polish case returns this whole literal, including the leading
                        // English words, so Polish screens show the combined text.
                        return "No soundBrak dŸwiêku";

                    case AvailableLanguages.Korean:
                        return "소리 없음";

                    default:
                        return "No sound";
                }
            }
        }

        /// <summary>
        /// Zoom label. Dutch, Spanish, French, Italian and Polish return the same text as the
        /// English default, Zoom; the other named languages have their own wording.
        /// </summary>
        internal string Digging_Zoom
        {
            get
            {
                // Resolved on every read like the other labels, so a language change takes effect
                // on the next screen redraw that reads this property.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zvětšení";
                    
                    case AvailableLanguages.Norwegian:
                        return "Avstand gravemaskin";
                    
                    case AvailableLanguages.Swedish:
                        return "Storlek grävmaskin";
                    
                    case AvailableLanguages.Danish:
                        return "Afstand gravemaskine";
                    
                    case AvailableLanguages.Deutsch:
                        return "Abstand Bagger";
                    
                    case AvailableLanguages.Dutch:
                        return "Zoom";
                    
                    case AvailableLanguages.Suomi:
                        return "Lähennä";
                    
                    case AvailableLanguages.Espanol:
                        return "Zoom";
                    
                    case AvailableLanguages.French:
                        return "Zoom";
                    
                    case AvailableLanguages.Italian:
                        return "Zoom";
                    
                    case AvailableLanguages.Russian:
                        return "Размер экскаватора";
                    
                    case AvailableLanguages.Turkish:
                        return "Zum";
                    
                    case AvailableLanguages.Polish:
                        return "Zoom";
                    
                    case AvailableLanguages.Korean:
                        return "줌";
                    
                    default:
                        return "Zoom";
                }
            }
        }

        /// <summary>
        /// Zoom label for the top view. It has no Danish case, so Danish gets the English default,
        /// and the Polish case returns the same text as the default.
        /// </summary>
        internal string Digging_ZoomTopView
        {
            get
            {
                // The case order here differs from the other properties, with Suomi before Dutch.
                // The order of case labels in a C# switch has no effect on which one matches.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zvetšit náhled";


                    case AvailableLanguages.Norwegian:
                        return "Avstand gravemaskin ovenfra";


                    case AvailableLanguages.Swedish:
                        return "Avstånd grävmaskin från ovan";


                    case AvailableLanguages.Deutsch:
                        return "Zoom Draufsicht";

                    case AvailableLanguages.Suomi:
                        return "Zoomaa ylänäyttö";

                    case AvailableLanguages.Dutch:
                        return "Zoom bovenaanzicht";


                    case AvailableLanguages.Espanol:
                        return "Zoom proyección vertical";


                    case AvailableLanguages.French:
                        return "Zoom avant";


                    case AvailableLanguages.Italian:
                        return "Zoom vista su";


                    case AvailableLanguages.Russian:
                        return "Вид сверху";


                    case AvailableLanguages.Turkish:
                        return "yukarıdan gorunume zum";


                    case AvailableLanguages.Polish:
                        return "Zoom topview";

                    case AvailableLanguages.Korean:
                        return "줌-상부보기";

                    default:
                        // English default, also reached by Danish because no Danish case exists.
                        return "Zoom topview";
                }

            }
        }

        /// <summary>
        /// Only Norwegian and German have their own text; every other language, including all those
        /// translated elsewhere in this class, returns the English Hor offset.
        /// </summary>
        internal string Digging_Margin
        {
            get
            {
                // Because most languages reach the default, adding a translation means adding a
                // case here; nothing else needs to change.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Utlegg";

                    case AvailableLanguages.Deutsch:
                        return "Arbeitsraum";

                    default:
                        return "Hor offset";

                }
            }
        }

        /// <summary>
        /// Height label that matches Digging_Height for every case except German, which returns its
        /// own word. Polish and Korean have no case, so they return the English Height.
        /// </summary>
        internal string Digging_HeightAboveSeaLevel
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Výška";

                    case AvailableLanguages.Norwegian:
                        return "Høyde";

                    case AvailableLanguages.Swedish:
                        return "Höjd";

                    case AvailableLanguages.Danish:
                        return "Højde";

                    case AvailableLanguages.Deutsch:
                        // German is the only case where this property differs from Digging_Height,
                        // so German screens can tell the two labels apart while the other
                        // languages show identical text.
                        return "Meereshöhe";
                    
                    case AvailableLanguages.Dutch:
                        return "Hoogte";
                    
                    case AvailableLanguages.Suomi:
                        return "Korkeus";
                    
                    case AvailableLanguages.Espanol:
                        return "Altura";
                    
                    case AvailableLanguages.French:
                        return "hauteur";

                    case AvailableLanguages.Italian:
                        return "Altezza";

                    case AvailableLanguages.Russian:
                        return "Высота";

                    case AvailableLanguages.Turkish:
                        return "yukseklik";
                    
                    default:
                        // Default English Height, also returned for Polish and Korean.
                        return "Height";

                }
            }
        }

        /// <summary>
        /// General height label. Its cases are the same as Digging_HeightAboveSeaLevel apart from
        /// German, and it also lacks Polish and Korean, which therefore return English.
        /// </summary>
        internal string Digging_Height
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Výška";

                    case AvailableLanguages.Norwegian:
                        return "Høyde";

                    case AvailableLanguages.Swedish:
                        return "Höjd";

                    case AvailableLanguages.Danish:
                        return "Højde";

                    case AvailableLanguages.Deutsch:
                        return "Höhe";
                    
                    case AvailableLanguages.Dutch:
                        return "Hoogte";
                    
                    case AvailableLanguages.Suomi:
                        return "Korkeus";
                    
                    case AvailableLanguages.Espanol:
                        return "Altura";
                    
                    case AvailableLanguages.French:
                        return "hauteur";

                    case AvailableLanguages.Italian:
                        return "Altezza";

                    case AvailableLanguages.Russian:
                        return "Высота";

                    case AvailableLanguages.Turkish:
                        return "yukseklik";
                    
                    default:
                        // English fallback, shared with Polish and Korean.
                        return "Height";

                }
            }
        }

        /// <summary>
        /// Label for grade given as a percentage; Digging_AngleWord gives the matching label for
        /// grade as an angle. All fourteen languages have a case.
        /// </summary>
        internal string Digging_PercentWord
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Sklon v %";

                    case AvailableLanguages.Norwegian:
                        return "Fall prosent";

                    case AvailableLanguages.Swedish:
                        return "Fall procent";

                    case AvailableLanguages.Danish:
                        return "Fald procent";

                    case AvailableLanguages.Deutsch:
                        return "Gefälle Prozent";

                    case AvailableLanguages.Dutch:
                        return "Helling in %";

                    case AvailableLanguages.Suomi:
                        return "Kallistus";

                    case AvailableLanguages.Espanol:
                        return "Pendiente (%)";

                    case AvailableLanguages.French:
                        return "Pente en pourcent";

                    case AvailableLanguages.Italian:
                        return "Pend. in %";

                    case AvailableLanguages.Russian:
                        return "Уклон (проценты)";

                    case AvailableLanguages.Turkish:
                        return "tesviye %";

                    case AvailableLanguages.Polish:
                        return "Pochylenie per cent";

                    case AvailableLanguages.Korean:
                        return "퍼센트 구배";

                    default:
                        // English default Grade per cent, the counterpart of Grade angle in
                        // Digging_AngleWord.
                        return "Grade per cent";
                }
            }
        }

        /// <summary>
        /// Label for grade given as an angle, the counterpart of Digging_PercentWord. It covers the
        /// same fourteen languages, so a screen offering both forms shows them in one language.
        /// </summary>
        internal string Digging_AngleWord
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Uhel sklonu";
                    
                    case AvailableLanguages.Norwegian:
                        return "Vinkel fall";
                    
                    case AvailableLanguages.Swedish:
                        return "Vinkel fall";
                    
                    case AvailableLanguages.Danish:
                        return "Vinkel fald";
                    
                    case AvailableLanguages.Deutsch:
                        return "Winkel Gefälle";
                    
                    case AvailableLanguages.Dutch:
                        return "Hellingshoek";
                    
                    case AvailableLanguages.Suomi:
                        return "Kallistuskulma";
                    
                    case AvailableLanguages.Espanol:
                        return "Pendiente (º)";
                    
                    case AvailableLanguages.French:
                        return "Pente en degré";
                    
                    case AvailableLanguages.Italian:
                        return "Pend in angolo";
                    
                    case AvailableLanguages.Russian:
                        return "Угол уклона";
                    
                    
                    case AvailableLanguages.Turkish:
                        return "tesviye acısı";
                    
                    case AvailableLanguages.Polish:
                        return "K¹t pochylenia";

                    case AvailableLanguages.Korean:
                        return "각도 구배";

                    default:
                        // English default, reached only by enum values without a case above.
                        return "Grade angle";
                }
            }
        }

        /// <summary>
        /// Length label. There are no Polish or Korean cases, so those languages get the English
        /// Length while Digging_Distance is translated for them.
        /// </summary>
        internal string Digging_Length
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vzdalenost";
                    
                    case AvailableLanguages.Norwegian:
                        return "Lengde";
                    
                    case AvailableLanguages.Swedish:
                        return "Längd";
                    
                    case AvailableLanguages.Danish:
                        return "længde";
                    
                    case AvailableLanguages.Deutsch:
                        return "Länge";
                    
                    case AvailableLanguages.Dutch:
                        return "Lengte";
                    
                    case AvailableLanguages.Suomi:
                        return "Pituus";
                    
                    case AvailableLanguages.Espanol:
                        return "Longitud";
                    
                    case AvailableLanguages.French:
                        return "Longueur";
                    
                    case AvailableLanguages.Italian:
                        return "Lunghezza";
                    
                    case AvailableLanguages.Russian:
                        return "Длина";
                    
                    case AvailableLanguages.Turkish:
                        return "uzunluk";
                    
                    default:
                        // English default Length, also shown for Polish and Korean.
                        return "Length";
                }
            }
        }

        /// <summary>
        /// Distance label with all fourteen named languages covered.
        /// </summary>
        internal string Digging_Distance
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Délka";
                    
                    case AvailableLanguages.Norwegian:
                        return "Distanse";
                    
                    case AvailableLanguages.Swedish:
                        return "Avstånd";
                    
                    case AvailableLanguages.Danish:
                        return "Afstand";
                    
                    case AvailableLanguages.Deutsch:
                        return "Entfernung";
                    
                    case AvailableLanguages.Dutch:
                        return "Afstand";
                    
                    case AvailableLanguages.Suomi:
                        return "Matka";
                    
                    case AvailableLanguages.Espanol:
                        return "Distancia";
                    
                    case AvailableLanguages.French:
                        return "Distance";
                    
                    case AvailableLanguages.Italian:
                        return "Distanza";
                    
                    case AvailableLanguages.Russian:
                        // The Russian text carries a trailing space, as the Russian Job label
                        // does, which affects string length and comparisons.
                        return "Расстояние ";
                    
                    case AvailableLanguages.Turkish:
                        return "uzaklık";
                    
                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ";
                    case AvailableLanguages.Korean:
                        return "거리";

                    default:
                        // English default, reached only by values without a case.
                        return "Distance";
                }
            }
        }

        /// <summary>
        /// Message asking for the length between the tilt axis and the bucket bolt. Each of the
        /// fourteen languages has a case, but the Polish case returns the same English text as the
        /// default.
        /// </summary>
        internal string StartDiggingErrorMessage_SetLengthBucketTiltToBucketBolt
        {
            get
            {
                // Cases here are in a different order from most properties (Deutsch and Suomi
                // before Danish); this does not change the result because each value matches at
                // most one label.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nastav vzdélenost osy naklonění čepem lžíce";

                    case AvailableLanguages.Norwegian:
                        return "Set lengde tiltakse skuffebolt";

                    case AvailableLanguages.Swedish:
                        return "Ange längden skoptapp-tiltaxel";

                    case AvailableLanguages.Deutsch:
                        return "Länge Schwenkachse - Löffelbolzen eingeben";


                    case AvailableLanguages.Suomi:
                        return "Aseta pituus tiltakselista kauhanpulttiin";

                    case AvailableLanguages.Danish:
                        return "Sæt længde tiltaksen skovlbolt";
                    
                    case AvailableLanguages.Dutch:
                        return "L Kantel-as ->bakbout invoeren";

                    case AvailableLanguages.Espanol:
                        return "Establecer longitud ejes oscilante perno/cazo";

                    case AvailableLanguages.French:
                        return "Mesurer entre l'axe du tilt et la vis du godet";

                    case AvailableLanguages.Italian:
                        return "Imposta la lunghezza dal perno di snodo al perno benna";

                    case AvailableLanguages.Russian:
                        return "Задать длину от болта ковша по оси наклона";

                    case AvailableLanguages.Turkish:
                        return "tilt eksen kova da uzunluk ayarla";

                    case AvailableLanguages.Polish:
                        // The Polish case returns the English default text word for word.
                        return "Set length tiltaxis bucketbolt";

                    case AvailableLanguages.Korean:
                        return "틸트 축 - 버켓 볼트 길이 설정";

                    default:
                        // English default, identical to the Polish result.
                        return "Set length tiltaxis bucketbolt";
                }
            }
        }

        /// <summary>
        /// Message naming the tilt sensor direction. Only Norwegian, Dutch and Swedish have their
        /// own text; every other language returns the English Tilt sensor direction.
        /// </summary>
        internal string StartDiggingErrorMessage_TiltSensorDirection
        {
            get
            {
                // With only three cases, this is the property most likely to show English on a
                // translated screen; a new translation is added as another case here.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Tilt sensor retning";



                    case AvailableLanguages.Dutch:
                        return "Kantel-sensor richtung";


                    case AvailableLanguages.Swedish:
                        return "Tilt sensor riktning";
                    
                    default:
                        return "Tilt sensor direction";
                }
            }

        }

        /// <summary>
        /// Bucket-tip counterpart of the tilt-axis-to-bucket-bolt message. It covers the same
        /// fourteen languages in the same order, and again Polish returns the English default text.
        /// </summary>
        internal string StartDiggingErrorMessage_SetLengthBucketTiltToBucketTip
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nastav vzdálenost osy naklonění špičkou lžíce";
                    
                    case AvailableLanguages.Norwegian:
                        return "Set lengde tiltakse skuffetipp";
                    
                    case AvailableLanguages.Swedish:
                        return "Ange längden skopskär-tiltaxel";
                    
                    case AvailableLanguages.Deutsch:
                        return "Länge Schwenkachse - Löffelspitze eingeben";


                    case AvailableLanguages.Suomi:
                        return "Aseta pituus tiltakselista kauhakärkeen";
                    
                    case AvailableLanguages.Danish:
                        return "Sæt længde tiltaksen skovlspids";
                    
                    case AvailableLanguages.Dutch:
                        return "L Kantel-as ->bakpunt invoeren";


                    case AvailableLanguages.Espanol:
                        return "Establecer longitud ejes oscilante punta/cazo";
                    
                    case AvailableLanguages.French:
                        return "Mesurer entre l'axe du tilt et l'extrémité du godet";
                    
                    
                    case AvailableLanguages.Italian:
                        return "Imposta la lunghezza dal perno di snodo alla Punta benna";
                    
                    case AvailableLanguages.Russian:
                        return "Задать длину от края ковша по оси наклона";
                    
                    case AvailableLanguages.Turkish:
                        return "tilt eksen kova ucunda uzunluk ayarla";
                    
                    case AvailableLanguages.Polish:
                        // Polish returns the English default text unchanged.
                        return "Set length tiltaxis buckettip";
                    
                    case AvailableLanguages.Korean:
                        return "틸트 축 - 버켓 팁 길이 설정";
                    
                    default:
                        // English default for the tilt axis to bucket tip length.
                        return "Set length tiltaxis buckettip";
                }
            }
        }

        /// <summary>
        /// Message asking for the tilt axis to be calibrated. Every named language has a case, so
        /// only values without a case get the English Calibrate tiltaxis.
        /// </summary>
        internal string StartDiggingErrorMessage_BucketSensorAngleBucketTilt
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kalibrace osy naklonění";
                    
                    case AvailableLanguages.Norwegian:
                        return "Kalibrere tiltaksen";
                    
                    case AvailableLanguages.Swedish:
                        return "Kalibrera tiltaxeln";
                    
                    case AvailableLanguages.Deutsch:
                        return "Schwenkachse kalibrieren";
                    
                    case AvailableLanguages.Suomi:
                        return "Kalibroi tiltakseli";
                    
                    case AvailableLanguages.Danish:
                        return "Kalibrer tiltaksen";
                    
                    case AvailableLanguages.Dutch:
                        return "Kalibreer kantel-as";
                    
                    case AvailableLanguages.Espanol:
                        return "Calibrar ejes oscilante";
                    
                    case AvailableLanguages.French:
                        return "Calibrer l'axe du tilt";
                    
                    case AvailableLanguages.Italian:
                        return "Calibra il tilt benna";
                    
                    case AvailableLanguages.Russian:
                        return "Калибровать ось наклона";
                    
                    case AvailableLanguages.Turkish:
                        return "tilt ekseni kalibre et";
                    
                    case AvailableLanguages.Polish:
                        return "kalibracja czujnika pochy³u ³y¿ki";

                    case AvailableLanguages.Korean:
                        return "틸트 축 켈리브레이션";

                    default:
                        return "Calibrate tiltaxis";
                }
            }
        }

        /// <summary>
        /// Message asking for the first laser sensor length to be set. All fourteen named languages
        /// have a case.
        /// </summary>
        internal string StartDiggingErrorMessage_FirstArmLaserLengthNotSet
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nastav první vdálenost laserového senzoru";
                    
                    case AvailableLanguages.Norwegian:
                        return "Sette første avstand lasersensor";
                    
                    case AvailableLanguages.Swedish:
                        return "Ange första längd lasersensor";
                    
                    case AvailableLanguages.Danish:
                        return "Sæt først afstand lasersensor";
                    
                    case AvailableLanguages.Deutsch:
                        return "Ersten Abstand Lasersensor einstellen";
                    
                    case AvailableLanguages.Dutch:
                        return "1e L lasersensor invoeren";
                    
                    case AvailableLanguages.Suomi:
                        return "Aseta ensimmäinen laseranturin pituus";
                    
                    case AvailableLanguages.Espanol:
                        return "Establecer longitud 1er.sensor láser";
                    
                    case AvailableLanguages.French:
                        return "Définir la longueur du premier capteur laser";
                    
                    case AvailableLanguages.Italian:
                        return "Imposta la lungh del primo sensore laser";
                    
                    case AvailableLanguages.Russian:
                        return "Задать длину первого лазера";
                    
                    case AvailableLanguages.Turkish:
                        return "ilk lazer sensor uzunlugunu ayarla";
                    
                    case AvailableLanguages.Polish:
                        return "Ustaw pierwsz¹ d³ugoœæ do czujnika laserowego";
                    
                    case AvailableLanguages.Korean:
                        return "첫 번째 레이저 센서 길이 설정";
                    
                    default:
                        // The English default ends with a space, so its length and equality checks
                        // differ from the translated messages, none of which end with one.
                        return "Set first laser sensor length ";
                }
            }
        }
    }
}
