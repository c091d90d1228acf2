/*
 * Supplies the display text for digging and graphics option labels in the user's chosen language.
 * Each read-only property reads the enumAvailableLanguages value held by the partial
 * AllTextStrings class, compares it with AvailableLanguages members in an if/else-if chain, and
 * returns the literal of the first branch that matches. Nothing is cached, so once the language
 * value changes, the next read of any property yields text for the new language. Every chain ends
 * in an else that returns the same text as its English branch, so a language a property has no
 * branch for gets English and never null. The properties share no other state and can be read in
 * any order.
 */
namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Label text for an average error figure. There are branches for English, Norwegian,
        /// Dutch, Deutsch, Swedish, Suomi and Czech; any other language value, such as French or
        /// Korean, reaches the final else.
        /// </summary>
        internal string Digging_AverageError
        {
            // Evaluated on every read: the getter walks the comparisons top to bottom and returns
            // on the first equal value, so at most one branch runs per call.
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Average error";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Snittfeil";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Gemiddelde fout";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    // Deutsch has its own branch but returns the same text as English, so a German
                    // user sees the English label here.
                    return "Average error";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Medelavvikelse";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Virheen keski-arvo";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    // Czech, like Deutsch above, is matched explicitly yet yields the English
                    // wording.
                    return "Average error";
                }
                else
                {
                    // Fallback for every language not tested above. Example: with the value set to
                    // Espanol, all seven comparisons fail and "Average error" is returned.
                    return "Average error";
                }

            }

        }

        /// <summary>
        /// Label for the manual digging mode. Only five languages have their own branch (English,
        /// Norwegian, Dutch, Deutsch, Swedish), so this property falls back to English more often
        /// than most in this class.
        /// </summary>
        internal string Digging_Manual
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Manually";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Manuelt";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Handmatig";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    // Deutsch and Swedish return the identical word, so changing the text for one
                    // language does not change the other; each branch holds its own literal.
                    return "Manuell";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Manuell";
                }
                else
                {
                    // Reached by Suomi, Czech, Danish, Espanol, French, Polish and any other value
                    // without a branch above; each of them receives "Manually".
                    return "Manually";
                }

            }

        }

        /// <summary>
        /// Label for the semi-automatic digging mode, offered next to Digging_Manual. Six languages
        /// have branches here, one more than Digging_Manual because Suomi is included.
        /// </summary>
        internal string Digging_SemiAutomatic
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Semi automatic";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Halvautomatisk";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Semi-automatisch";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Halbautomatisch";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    // The Swedish text is returned exactly as written; the getter applies no
                    // spelling or case changes to any literal.
                    return "Halvatomatik";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Semi automaattinen";
                }
                else
                {
                    // Any language outside the six branches, for example Czech or Polish, receives
                    // the English text from this else.
                    return "Semi automatic";
                }

            }
        }

        /// <summary>
        /// Label for a tilt compensation option. Branches cover English, Norwegian, Dutch, Deutsch,
        /// Swedish, Suomi, Espanol and Polish; other values take the else.
        /// </summary>
        internal string Digging_CompensateTilt
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Compensate tilt";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Kompenser tilt";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Kantel-compensatie";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Neigung kompensieren";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Kompensera tilt";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Kompensoi kallistumaa";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    // Polish has its own branch here, so Polish users do not get the English
                    // fallback for this label.
                    return "Spoziomuj przechy³";
                }
                else
                {
                    // Reached for languages such as Czech, French, Russian or Korean, none of
                    // which has a branch in this getter.
                    return "Compensate tilt";
                }
            }

        }

        /// <summary>
        /// Label for an option to fill rectangles in the view. Eight languages are matched:
        /// English, Norwegian, Dutch, Deutsch, Swedish, Suomi, Espanol and Polish.
        /// </summary>
        internal string Digging_FillRectangles
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Fill rectangles";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Fargelegg rektangler";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    // Each branch returns its own literal independent of the English one, so the
                    // Dutch text does not follow changes to the English branch.
                    return "Vul driehoeken in model";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Konturen ausfüllen";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Färglägg rektanglar";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Täytä suorakulmiot";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Rellenar rectángulos";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Wype³nij";
                }
                else
                {
                    // Fallback for languages not among the eight above; Czech, for instance,
                    // compares unequal to every branch and gets "Fill rectangles".
                    return "Fill rectangles";
                }
            }

        }



        /// <summary>
        /// Label for an option concerning the active triangle. The English text speaks of changing
        /// its colour, whatever the property name says. Seven languages have branches; Espanol is
        /// not among them.
        /// </summary>
        internal string Digging_FillActiveTriangle
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Change color active triangle";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Fargelegg aktivt triangel";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Weergave actieve driehoek (geel)";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Farbe des aktiven Dreiecks ändern";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Färglägg aktiv triangel";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Vaihda aktiivisen kolmion väriä";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    // Polish is matched here, unlike in several smaller getters in this class that
                    // have only three to five branches.
                    return "Zmiana kolory trójkatów siatki";
                }
                else
                {
                    // Espanol, Czech, French and any other unmatched value arrive here and receive
                    // the English wording.
                    return "Change color active triangle";
                }
            }

        }


        /// <summary>
        /// Label for an automatic view-switching option. This getter tests Swedish before Deutsch,
        /// unlike most getters here; because each branch checks equality with a different member,
        /// that order has no effect on the result.
        /// </summary>
        internal string Digging_AutomaticViewChange
        {
            get
            {
            	// This chain is indented partly with tabs; whitespace has no effect on which
            	// branch runs.
            	if (enumAvailableLanguages == AvailableLanguages.English) 
            	{
            		return "Auto view";   
            	}
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Auto skjerm";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    // Dutch has a branch but returns the same text as English, so Dutch and
                    // English users see identical labels.
                    return "Auto view";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Auto bild";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Automatische Ansicht";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Automaattinen kuva";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Auto-vista";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    // The Polish branch returns a single word, shorter than the English label; any
                    // layout sized for this text must allow for label lengths that differ by
                    // language.
                    return "Widok";
                }
            	else
            	{
            		// Czech, Danish, French, Russian and other unmatched values fall through to
            		// the English text.
            		return "Auto view";
            	}
            }

        }



        /// <summary>
        /// Label for showing a line in the bucket view. Only English, Norwegian, Dutch and Swedish
        /// have branches.
        /// </summary>
        internal string Digging_ShowLineBucketView
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Show line bucket view";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Vis linje skuffevindu";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Toon lijn bak-zicht";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Visa linje i skopbild";
                }
                else
                {
                    // Deutsch, Suomi and every other language without a branch above get the
                    // English label; example: value Deutsch fails all four tests and lands here.
                    return "Show line bucket view";
                }
            }

        }

        /// <summary>
        /// Label whose English text refers to drawing outlines of triangles, though the property
        /// name mentions a rectangle; callers get the triangle wording. Branches exist only for
        /// English, Norwegian and Swedish.
        /// </summary>
        internal string Digging_ShowDrawOutLineRectangle
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Draw outline triangles";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Tegn strek rundt triangler";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Visa trianglar";
                }
                else
                {
                    // Every language other than the three above, including Dutch, receives this
                    // English text.
                    return "Draw outline triangles";
                }
            }
        }

        /// <summary>
        /// Label for an option to rotate the map. Three branches only: English, Norwegian, Swedish.
        /// </summary>
        internal string Digging_RotateMap
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Rotate map";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Roter kart";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    // The Swedish text uses a different noun than the English one; only this
                    // branch changes if it is edited, since every branch is an independent
                    // literal.
                    return "Rotera modell";
                }
                else
                {
                    // Fallback shared by Dutch, Deutsch, Suomi and all other unmatched languages.
                    return "Rotate map";
                }
            }


        }

        /// <summary>
        /// Label for rotating text in the view, built on the same three-branch pattern as
        /// Digging_RotateMap.
        /// </summary>
        internal string Digging_RotateText
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Rotate text";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Roter tekst";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Rotera text";
                }
                else
                {
                    // Unmatched languages, for example Polish, get the English label from this
                    // branch.
                    return "Rotate text";
                }
            }

        }
        /// <summary>
        /// Label for showing text from DXF drawing data. DXF stays as written in each language's
        /// literal. Only English, Norwegian and Swedish are matched.
        /// </summary>
        internal string Digging_ShowTextDXF
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Show text DXF";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Vis tekst DXF";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    // Swedish puts the format name before the word for text, so word order differs
                    // between languages and cannot be assembled from shared fragments.
                    return "Visa DXF text";
                }
                else
                {
                    // Languages without a branch above, such as Dutch or Suomi, get this English
                    // label.
                    return "Show text DXF";
                }
            }

        }

        /// <summary>
        /// Label for a 2D line information display. Eight languages have branches: English,
        /// Norwegian, Dutch, Deutsch, Swedish, Suomi, Espanol and Polish.
        /// </summary>
        internal string Digging_LineInfo2D
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Line info 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Linje info 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Lijn informatie 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Linieninfo 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Linje info 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Linja info 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Informacion 2D línea";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    // The Polish branch returns the English text, so for this label Polish behaves
                    // exactly like the fallback.
                    return "Line info 2D";
                }
                else
                {
                    // Czech, French, Italian, Russian, Turkish, Korean and any other unmatched
                    // value receive the English text.
                    return "Line info 2D";
                }
            }


        }



        /// <summary>
        /// Label for the far side of a canal, paired with Digging_ExcavatorSideOfCanal. This getter
        /// has one of the largest chains in the class: fourteen languages from English through
        /// Korean; Danish is not among them.
        /// </summary>
        internal string Digging_OtherSideOfCanal
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Other side";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Andre siden";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Overzijde";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Andere Seite";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Andra sidan";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Toinen puoli";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Další strana";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Otro lado";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "L'autre coté";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    // The Italian literal begins and ends with a space, and the getter returns it
                    // unchanged, so callers that measure or compare the text see those spaces.
                    return " altro tipo ";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Другая сторона";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    // The Turkish text starts in lower case; no branch adjusts capitalisation, so
                    // the label appears exactly as written.
                    return "diger taraf";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Przeciwny bok";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    // Korean is the last explicit check; reaching it means all thirteen earlier
                    // comparisons failed.
                    return "반대 쪽";
                }
                else
                {
                    // Reached mainly by Danish, which has branches in later getters of this class
                    // but not here, so a Danish user sees "Other side".
                    return "Other side";
                }
            }


        }

        /// <summary>
        /// Label for the excavator's own side of a canal, the counterpart of
        /// Digging_OtherSideOfCanal; both test the same fourteen languages in the same order, so
        /// they fall back to English for the same values.
        /// </summary>
        internal string Digging_ExcavatorSideOfCanal
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Excavator side";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Samme side som gravemaskin";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Graafmachine zijde";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Baggerseite";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Samma sida som grävmaskin";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Kaivinkoneen puoli";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Starna bagru";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Lado excavadora";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Coté Pelle";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    // As with the other Italian literals in this class, leading and trailing
                    // spaces are part of the returned value.
                    return " tipo di escavatore ";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Сторона экскаватора";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "ekskavator tarafı";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Bok od strony koparki";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "굴삭기 쪽";
                }
                else
                {
                    // Danish and any other value without a branch above yields the English label.
                    return "Excavator side";
                }
            }


        }

        /// <summary>
        /// Label whose English text asks the user to choose a setup, whatever the property name
        /// suggests about digging depth or reference height. Fourteen languages are matched,
        /// matching the set used by the canal-side labels.
        /// </summary>
        internal string Digging_DiggingDepthOrRefereneHeight
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Choose setup";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Velg oppsett";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Kies instellingen";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Wähle Einstellung";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Välj inställning";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Valitse valikko";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Zvolte nastavení";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    // The Spanish literal is abbreviated; the getter returns it unchanged, since
                    // no branch shortens or pads text.
                    return "Elegir config.";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Choissisez paramètres";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    return " cambia settaggio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Выбор установок";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "kurulumu sec";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Zatwierdz ustawienia";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "셋업 선택";
                }
                else
                {
                    // Danish and any language absent from the fourteen checks above receive
                    // "Choose setup".
                    return "Choose setup";
                }
            }

        }



        /// <summary>
        /// Label for a benchmark elevation value relating to the bucket. Its English text is the
        /// same as Digging_BenchElevation and Digging_UseHeights, though other languages differ
        /// among the three.
        /// </summary>
        internal string Digging_referenceHeightBucket
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Bench elevation";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Kotehøyde fastmerke";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    // This Dutch text is also returned by Digging_BenchElevation and
                    // Digging_UseHeights, so all three labels read the same for Dutch users.
                    return "NAP-hoogte (Z)";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Höhenreferenz Punkt";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Plushöjd fixpunkt";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Korkeuden referenssipiste";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Výška lavičky";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Altitud ref.vertical";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "hauteur de banc";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    return " elevazione del banco ";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Высота стола";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "banket yuksekligi";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    // Polish has a branch but returns the English text, matching the fallback.
                    return "Bench elevation";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "BM 표고";
                }
                else
                {
                    // Danish and other unmatched values fall through here.
                    return "Bench elevation";
                }

            }
        }

        /// <summary>
        /// Label for a list of benchmarks. Only English, Norwegian, Dutch and Swedish are matched.
        /// </summary>
        internal string Digging_Benchmarks
        {
            get
            {

                // The blank line before this check has no effect; evaluation starts here as in
                // every other getter.
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Benchmarks";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Fastmerker";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Meetspijker";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Fixpunkter";
                }
                else
                {
                    // Deutsch, Suomi, Czech and all other languages without a branch get the
                    // English plural.
                    return "Benchmarks";
                }
            }

        }

        /// <summary>
        /// Label for bench elevation. Ten languages are matched; Italian, Russian, Turkish and
        /// Korean have branches in neighbouring getters but not here, so they receive English.
        /// </summary>
        internal string Digging_BenchElevation
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Bench elevation";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Kotehøyde";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "NAP-hoogte (Z)";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Höhenreferenz";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Plushöjd";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    // The Suomi text here differs from the Suomi text in
                    // Digging_referenceHeightBucket, so the two labels are not interchangeable for
                    // Finnish users even though their English text matches.
                    return "Korkeuden";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Výška lavičky";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Altitud ref.vertical";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "hauteur de banc";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    // The Polish branch returns English text, giving the same result as the
                    // fallback below.
                    return "Bench elevation";
                }
                else
                {
                    // Example: with the value set to Korean, none of the ten checks match and
                    // "Bench elevation" is returned.
                    return "Bench elevation";
                }
            }

        }

        /// <summary>
        /// Label for the reference height of a laser. Fourteen languages are matched, the same set
        /// as the canal-side labels.
        /// </summary>
        internal string Digging_referenceHeightlaser
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Reference height laser";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Kotehøyde laser";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "NAP-laserlijnhoogte";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Höhenreferenz Laser";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Plushöjd laser";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Laserin korkeuden referenssipiste";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Referencní výška laseru";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Altura ref.láser";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Hauteur de référence du laser";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    // The Italian literal carries surrounding spaces, returned as-is.
                    return " riferimento altezza del laser ";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Опорная высота лазера";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "referans uzunluk lazeri";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    // Polish is matched but returns the English wording.
                    return "Reference height laser";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "기준 표고 레이저";
                }
                else
                {
                    // Danish, absent from the fourteen checks, reaches this branch along with any
                    // other unlisted value.
                    return "Reference height laser";
                }
            }

        }

        /// <summary>
        /// Label for the reference height of the digging depth. The chain follows the
        /// fourteen-language pattern used throughout this part of the class.
        /// </summary>
        internal string Digging_ReferenceHeightGround
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Reference height digging depth";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Kotehøyde gravedybde";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Referentie";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    // Unlike the Dutch and Polish branches of this getter, which return a single
                    // word, the German text keeps the full meaning of the English label.
                    return "Höhenreferenz Grabtiefe";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Plushöjd färdig botten";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Kaivuusyvyyden referenssipiste";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Referenční výška kopací hloubky";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Profundidad excavación altura ref.";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Hauteur de réference à creuser";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    return " riferimento altezza dello scavo ";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "kazı derinlik referans uzunlugu";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    // Polish and Korean return short texts, so the displayed label length varies a
                    // lot by language.
                    return "Referencja";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "기준";
                }
                else
                {
                    // Danish and any other unmatched language value receive the full English
                    // label.
                    return "Reference height digging depth";
                }
            }

        }


        /// <summary>
        /// Label text for using heights; its English branch and fallback return "Bench elevation",
        /// the same as Digging_referenceHeightBucket, and the two agree for most languages but
        /// differ for Norwegian, Deutsch, Suomi and French.
        /// </summary>
        internal string Digging_UseHeights
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Bench elevation";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Kotehøyder";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "NAP-hoogte (Z)";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    // The Deutsch text here differs from the Deutsch text of
                    // Digging_BenchElevation, so the two labels are distinct for German users.
                    return "Referenzhöhen";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Plushöjder";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Referenssikorkeudet";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Výška lavičky";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Altitud ref.vertical";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Hauteur du banc";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    // Italian text includes leading and trailing spaces, passed to the caller
                    // untouched.
                    return " elevazione del banco ";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Высота стола";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "banket yuksekligi";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Bench elevation";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "BM 표고";
                }
                else
                {
                    // Fallback for Danish and any other language not tested above.
                    return "Bench elevation";
                }
            }

        }

        /// <summary>
        /// Label for the reference height of the bucket. Fourteen languages are matched; Danish is
        /// not.
        /// </summary>
        internal string Digging_HeightsBucket
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Reference height bucket";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Kotehøyde skuffe";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    // The Dutch text is shorter than the English one and differs from the Dutch
                    // text used by the bench elevation labels.
                    return "Hoogte (Z)";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Referenzhöhe Löffel";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Plushöjd skopa";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Kauhan referenssikorkeus";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Referenční výška lžice";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Cazo altura referencia";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Hauteur de référence du godet";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    return " riferimento dell'altezza benna ";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Опорная высота ковша";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "kova referans yüksekligi";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Wysokoœæ";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "높이";
                }
                else
                {
                    // Any value not matched above, including Danish, receives the English text.
                    return "Reference height bucket";
                }
            }

        }


        /// <summary>
        /// Label for a measurement settings section. Same fourteen-language chain as its
        /// neighbours, in the same order.
        /// </summary>
        internal string Digging_MeasureSettings
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Measure settings";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Måleinnstillinger";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Meetinstellingen";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Mass-Einstellungen";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Måttinställningar";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Mittaa asetukset";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Měřící nastavení";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Parámetros de medida";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Paramètres de mesure";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    // The Italian literal starts with a space, which is part of the returned
                    // label.
                    return " settaggio delle misure";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Установки";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "ölcum ayarları";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Pomiary";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "측정";
                }
                else
                {
                    // Danish and any other unlisted language falls through to the English wording.
                    return "Measure settings";
                }
            }


        }

        /// <summary>
        /// Label for the 2D graphics section. Fourteen languages have branches; Danish does not.
        /// </summary>
        internal string Digging_Graphics2d
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Graphics 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Grafikk 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "2D beeld";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Graphik 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Grafik 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Grafiikat 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Grafika 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Gráficos 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    // French is matched but returns the English text, so French users see the same
                    // label as the fallback.
                    return "Graphics 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    return "grafica 2d";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Графика 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "Grafik 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Widok 2D";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "그래픽 2D";
                }
                else
                {
                    // Reached by Danish and any value not compared above.
                    return "Graphics 2D";
                }
            }

        }

        /// <summary>
        /// Label for showing grade information. This is the first getter in the class, reading top
        /// to bottom, that also has a Danish branch, giving fifteen matched languages.
        /// </summary>
        internal string Digging_ShowGradeInfo
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Grade";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Fall";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Helling(shoek)";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Neigung";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Fall";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Kaade";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Danish)
                {
                    // With this branch present, Danish users get their own text here instead of
                    // the English fallback used by earlier getters.
                    return "Fald";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Svah";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Pendiente";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Pente";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    // Italian text is surrounded by spaces; the getter does not trim.
                    return " piano ";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Уклон";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "tesviye";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Pochylenie";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "구배";
                }
                else
                {
                    // Only languages outside the fifteen above reach this English text.
                    return "Grade";
                }
            }

        }

        /// <summary>
        /// Label for sideways grade information. It returns the same text as Digging_ShowGradeInfo
        /// for every branch except Italian, where this literal has only a leading space.
        /// </summary>
        internal string Digging_ShowGradeInfoSideWays
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Grade";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Fall";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Helling(shoek)";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Neigung";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Fall";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Kaade";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Danish)
                {
                    return "Fald";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Svah";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Pendiente";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Pente";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    // This Italian literal differs from the one in Digging_ShowGradeInfo by its
                    // trailing space, so string comparisons between the two labels fail for
                    // Italian.
                    return " piano";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Уклон";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "tesviye";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Pochylenie";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "구배";
                }
                else
                {
                    // Fallback for languages outside the fifteen checked, the same set as
                    // Digging_ShowGradeInfo.
                    return "Grade";
                }
            }

        }

        /// <summary>
        /// Label for showing an arrow pointing to the bucket. Fifteen languages, Danish included,
        /// have branches.
        /// </summary>
        internal string Digging_ShowArrowToBucket
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Arrow to bucket";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Pil til skuffe";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Pijl naar bak";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Pfeil zum Löffel";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Pil till skopa";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Nuoli kauhaan";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Danish)
                {
                    return "Pil til skovlen";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    // The Czech branch returns its own literal, independent of every other branch,
                    // so editing it affects only Czech users.
                    return "Zuby lžice";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Flecha a cazo";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "fléche du godet";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    return "Freccia della benna";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Стрелка к ковшу";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "kovaya ok";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Strza³ka do ³y¿ki";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "버켓 화살표";
                }
                else
                {
                    // Only values outside the fifteen checks reach this English label.
                    return "Arrow to bucket";
                }
            }


        }

        /// <summary>
        /// Label for showing the bucket's grade. Fifteen languages are matched, the same set as
        /// Digging_ShowArrowToBucket.
        /// </summary>
        internal string Digging_ShowGradeBucket
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Grade bucket";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Fall skuffe";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    // The Dutch text is a single word; the getter returns it exactly as written.
                    return "Graafbak";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Neigung Löffel";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Skoplutning";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Kaadekauha";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Danish)
                {
                    return "Fald skovl";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Naklapěcí lžice";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Inclinación de cazo";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Pente du godet";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    return " piano della benna ";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Уклон ковша";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "kova tesviyesi";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Pochylenie ³y¿ki";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "버켓 구배";
                }
                else
                {
                    // Any language without a branch above receives "Grade bucket".
                    return "Grade bucket";
                }
            }

        }

        /// <summary>
        /// Label whose English text is about brightness of the digging window, whatever the
        /// property name says about colour. Fifteen languages have branches.
        /// </summary>
        internal string Digging_ColorDiggingWindow
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Brightness digging window";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Lysstyrke gravevindu";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Helderheid graafscherm";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Helligkeit des Grabfensters";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    // The Swedish literal omits the word for digging that most other branches
                    // include; each branch stands alone, so this does not affect other languages.
                    return "Ljusstyrka display";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Kaivuuikkunan kirkkaus";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Danish)
                {
                    return "Lysstyrke gravevindue";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Světlost kopacího okna";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Brillo pantalla excavación";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Luminosité de la fenetre";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    return " luminosità della finestra di lavoro";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Яркость окна копание";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "kazı penceresi parlaklıgı";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Jaœnoœæ okna";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "굴착 화면 밝기";
                }
                else
                {
                    // Fallback for every language value outside the fifteen branches.
                    return "Brightness digging window";
                }
            }


        }

        /// <summary>
        /// Label for a middle position or option. Fifteen languages, Danish included, are matched.
        /// </summary>
        internal string Digging_Middle
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "Middle";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Midt";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Midden";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Mitte";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Mitt";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Keski";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Danish)
                {
                    return "Midten";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Střední";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "Medio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Milieu";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    // The Italian literal has spaces on both sides, which callers receive as part
                    // of the text.
                    return " centro ";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "Середина";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "orta";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    return "Œrodek";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "중간";
                }
                else
                {
                    // Languages with no branch above receive the English "Middle".
                    return "Middle";
                }
            }

        }

        /// <summary>
        /// Message text shown when there is no contact with a named device. Fifteen languages are
        /// matched.
        /// </summary>
        internal string Digging_NoContactZaltetro
        {
            get
            {
                if (enumAvailableLanguages == AvailableLanguages.English)
                {
                    return "No contact Priderio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                {
                    return "Ingen kontakt med Priderio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Dutch)
                {
                    return "Geen contact met Priderio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                {
                    return "Kein Kontakt zu Priderio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Swedish)
                {
                    return "Ingen kontakt med Priderio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Suomi)
                {
                    return "Ei yhteyttä Priderio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Danish)
                {
                    return "Ingen kontakt med Priderio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Czech)
                {
                    return "Bez odezvy z Priderio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Espanol)
                {
                    return "No hay contacto con Priderio.";
                }
                else if (enumAvailableLanguages == AvailableLanguages.French)
                {
                    return "Pas de contact Priderio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Italian)
                {
                    // The Italian literal begins with a space and is returned without trimming.
                    return " contatto priderio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Russian)
                {
                    return "";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Turkish)
                {
                    return "priderio baglantı yok";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Polish)
                {
                    // Polish is matched but returns the English text, the same as the fallback.
                    return "No contact Priderio";
                }
                else if (enumAvailableLanguages == AvailableLanguages.Korean)
                {
                    return "Priderio 연결 안됨";
                }
                else
                {
                    // Any value outside the fifteen branches yields the English message.
                    return "No contact Priderio";
                }
            }


        }
    }
}
