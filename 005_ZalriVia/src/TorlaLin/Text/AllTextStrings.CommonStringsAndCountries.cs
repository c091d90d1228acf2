/*
 * Supplies user-interface text in the selected language through read-only string properties. Each
 * getter switches on SelectedLanguage every time it is read and returns a literal. Nothing is
 * cached, so a read made after SelectedLanguage changes already returns text for the new language,
 * with no refresh step. Every switch ends in a default branch that returns the English text, so a
 * language with no case of its own, or any value that matches no label, still gets a non-null
 * string. The properties form three groups: digging feature labels, country names with the word
 * for country itself, and short messages about completion, mode changes, corrupt files, failures
 * and a username field.
 */
using ZalriVia;
using static ZalriVia.AvailableLanguages;
namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        #region Common strings
        /// <summary>
        /// Label text in seven languages; each case returns a fixed literal and the getter does
        /// nothing else. Example: with Swedish selected, the Swedish case returns its own wording.
        /// Danish has no case here, so it reaches default and gets the English wording. The English
        /// case and the default return the same literal, so editing one without the other would
        /// make English and unlisted languages show different text.
        /// </summary>
        public string Digging_AddLengthEachSide
        {
            // Getter only, with no setter, so this text changes only by editing the literals
            // below.
            get
            {
                // SelectedLanguage is read anew on each access, so the result follows the language
                // selected at the moment of the read, not at construction.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                    return "Add length each side";
                    case AvailableLanguages.Norwegian:
                    return "Legg til lengde hver side";
                    case AvailableLanguages.Swedish:
                    return "Lägg till längd på båda sidor";
                    case AvailableLanguages.Deutsch:
                    return "Länge jeder Seite hinzufügen";
                    case AvailableLanguages.Dutch:
                    return "Voeg lengte toe aan iedere kant";
                    case AvailableLanguages.Polish:
                        return "Dodaj d³ugoœæ z ka¿dej strony";
                    case AvailableLanguages.Suomi:
                        return "Lisää pituutta molempiin sivuihin";
                    // Reached by every language without a case above, including Danish, Espanol,
                    // Czech, French, Italian, Russian, Korean and Turkish, all of which get the
                    // English wording.
                    default:
                        return "Add length each side";
                }
            }
        }
        /// <summary>
        /// Covers only English, Norwegian, Swedish and Dutch. Deutsch, Polish and Suomi are not
        /// listed, so with Deutsch selected this returns the English word through default. The
        /// Dutch literal holds two terms joined by a slash, which makes it longer than the others.
        /// </summary>
        public string Digging_Benchmarks
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Benchmarks";
                    case AvailableLanguages.Norwegian:
                        return "Fastmerker";
                    case AvailableLanguages.Swedish:
                        return "Fixpunkter";
                    case AvailableLanguages.Dutch:
                        return "Meetspijker/piket";
                    default:
                        return "Benchmarks";
                }
            }
        }
        /// <summary>
        /// Four cases, the same language set as Digging_Benchmarks; any other selection, such as
        /// Polish or Suomi, gets the English default.
        /// </summary>
        public string Digging_AutoStorePoint
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Auto store";
                    case AvailableLanguages.Norwegian:
                        return "Auto lagre";
                    case AvailableLanguages.Swedish:
                        return "Autolagra";
                    case AvailableLanguages.Dutch:
                        return "Automatisch opslaan";
                    default:
                        return "Auto store";
                }
            }
        }
        /// <summary>
        /// Seven explicit cases. Dutch has no case here, so a Dutch selection gets the English
        /// default, although Dutch is handled in most neighbouring properties.
        /// </summary>
        public string Digging_AutomaticViewChange
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Auto view";
                    case AvailableLanguages.Norwegian:
                        return "Auto skjerm";
                    case AvailableLanguages.Swedish:
                        return "Auto bild";
                    case AvailableLanguages.Deutsch:
                        return "Automatische Ansicht";
                    case AvailableLanguages.Espanol:
                        return "Auto-vista";
                    case AvailableLanguages.Polish:
                        return "Widok";
                    case AvailableLanguages.Suomi:
                        return "Automaattinen kuva";
                    default:
                        return "Auto view";
                }
            }
        }
        /// <summary>
        /// Five cases: English, Norwegian, Swedish, Dutch and Suomi. Trace for Deutsch: no label
        /// matches, so default runs and returns the English text, the same as the English case.
        /// </summary>
        public string Digging_AverageError
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Average error";
                    case AvailableLanguages.Norwegian:
                        return "Snittfeil";
                    case AvailableLanguages.Swedish:
                        return "Medelavvikelse";
                    case AvailableLanguages.Dutch:
                        return "Gemiddelde fout";
                    case AvailableLanguages.Suomi:
                        return "Virheen keski-arvo";
                    default:
                        return "Average error";
                }
            }
        }
        /// <summary>
        /// Nine cases. Apart from the two angle labels below, this is the only digging label with
        /// Czech and French cases; Polish, Danish and others still reach the English default.
        /// </summary>
        public string Digging_BenchElevation
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Bench elevation";
                    case AvailableLanguages.Norwegian:
                        return "Kotehøyde";
                    case AvailableLanguages.Swedish:
                        return "Plushöjd";
                    case AvailableLanguages.Deutsch:
                        return "Höhenreferenz";
                    case AvailableLanguages.Dutch:
                        return "Hoogte (Z)";
                    case AvailableLanguages.Espanol:
                        return "Altitud ref.vertical";
                    case AvailableLanguages.Czech:
                        return "Výška lavičky";
                    case AvailableLanguages.French:
                        return "hauteur de banc";
                    case AvailableLanguages.Suomi:
                        return "Korkeuden";
                    default:
                        return "Bench elevation";
                }
            }
        }
        /// <summary>
        /// Fifteen explicit cases, the most in the file, and they include Korean and Russian in
        /// non-Latin scripts. The returned text can therefore contain Hangul or Cyrillic
        /// characters, and any font or encoding that shows it must cover those scripts. Norwegian
        /// and Swedish return the same literal, but as separate returns, so editing one case leaves
        /// the other unchanged.
        /// </summary>
        public string Digging_AngleWord
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Grade angle";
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
                    case AvailableLanguages.Czech:
                        return "Uhel sklonu";
                    case AvailableLanguages.Espanol:
                        return "Pendiente";
                    case AvailableLanguages.French:
                        return "Pente en degré";
                    case AvailableLanguages.Italian:
                        return "Pend in angolo";
                    case AvailableLanguages.Suomi:
                        return "Kallistuskulma";
                    case AvailableLanguages.Russian:
                        return "Угол уклона";
                    case AvailableLanguages.Polish:
                        return "K¹t pochylenia";
                    case AvailableLanguages.Korean:
                        return "각도 구배";
                    case AvailableLanguages.Turkish:
                        return "tesviye acısı";

                    default:
                        return "Grade angle";
                }
            }
        }
        /// <summary>
        /// Same fifteen languages, in the same order, as Digging_AngleWord, so both angle labels
        /// change together when the language switches. A language added to one property and not the
        /// other would leave that other property on the English default.
        /// </summary>
        public string Digging_BucketAngleDredging
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Angle bucket dredging";
                    case AvailableLanguages.Norwegian:
                        return "Vinkel skuffe mudring";
                    case AvailableLanguages.Swedish:
                        return "Skopvinkel muddring";
                    case AvailableLanguages.Danish:
                        return "Vinkel skovl vandgravning";
                    case AvailableLanguages.Deutsch:
                        return "Winkel des Grablöffels";
                    case AvailableLanguages.Dutch:
                        return "Gekozen bakhoek bij baggeren";
                    case AvailableLanguages.Czech:
                        return "Bagrování s natočenou lžicí";
                    case AvailableLanguages.Espanol:
                        return "Ángulo cazo p/dragado";
                    case AvailableLanguages.French:
                        return "Angle de godet";
                    case AvailableLanguages.Italian:
                        return "angolo della lama";
                    case AvailableLanguages.Suomi:
                        return "Kauhakulma - ruoppaus";
                    case AvailableLanguages.Russian:
                        return "Ковш угол копания";
                    case AvailableLanguages.Polish:
                        return "K¹t pog³êbienia ³y¿ki";
                    case AvailableLanguages.Korean:
                        return "버켓 준설 각도";
                    case AvailableLanguages.Turkish:
                        return "kova tarama acısı";

                    default:
                        return "Angle bucket dredging";
                }
            }
        }
        #endregion Common strings
        #region Not sorted

        #region Not sorted
        #region Country
        /// <summary>
        /// Only Dutch and Swedish have cases. English has no label of its own and reaches default,
        /// so the English text lives only in the default branch. Example: with Norwegian selected,
        /// the result is the English spelling, because no Norwegian case exists.
        /// </summary>
        public string Country_Australia
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Australië";
                    case AvailableLanguages.Swedish:
                        return "Australien";
                    // Serves English as well as every unlisted language; changing this literal
                    // changes the result for all of them at once.
                    default:
                        return "Australia";
                }
            }
        }
        /// <summary>
        /// Seven cases. The English, Deutsch and default branches all return the same literal, so a
        /// Deutsch selection gives the same result as an unlisted language.
        /// </summary>
        public string Country_Austria
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Austria";
                    case AvailableLanguages.Norwegian:
                        return "Østerrike";
                    case AvailableLanguages.Deutsch:
                        return "Austria";
                    case AvailableLanguages.Dutch:
                        return "Oostenrijk";
                    case AvailableLanguages.Swedish:
                        return "Österrike";
                    case AvailableLanguages.Suomi:
                        return "Itävalta";
                    default:
                        return "Austria";
                }
            }
        }
        /// <summary>
        /// Seven cases. Norwegian, Suomi and Polish return one shared literal, and Deutsch and
        /// Swedish return another, each written out separately rather than grouped under one label.
        /// </summary>
        public string Country_Belgium
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Belgium";
                    case AvailableLanguages.Norwegian:
                        return "Belgia";
                    case AvailableLanguages.Deutsch:
                        return "Belgien";
                    case AvailableLanguages.Dutch:
                        return "Belgie";
                    case AvailableLanguages.Swedish:
                        return "Belgien";
                    case AvailableLanguages.Suomi:
                        return "Belgia";
                    case AvailableLanguages.Polish:
                        return "Belgia";
                    default:
                        return "Belgium";
                }
            }
        }
        /// <summary>
        /// Generic label for a country field, with twelve cases, matching the language set of
        /// Country_Norway and Country_Sweden and more than any other country name. Norwegian,
        /// Deutsch, Dutch and Swedish all return the same four-letter word.
        /// </summary>
        public string Country_Country
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Country";
                    case AvailableLanguages.Norwegian:
                        return "Land";
                    case AvailableLanguages.Deutsch:
                        return "Land";
                    case AvailableLanguages.Dutch:
                        return "Land";
                    case AvailableLanguages.Swedish:
                        return "Land";
                    case AvailableLanguages.Suomi:
                        return "Maa";
                    case AvailableLanguages.Espanol:
                        return "País";
                    case AvailableLanguages.French:
                        return "Pays";
                    case AvailableLanguages.Italian:
                        return "Nazione";
                    case AvailableLanguages.Polish:
                        return "Kraj";
                    case AvailableLanguages.Turkish:
                        return "Ülke";
                    case AvailableLanguages.Russian:
                        return "Страна";
                    default:
                        return "Country";
                }
            }
        }
        /// <summary>
        /// Six cases. The English, Deutsch and default branches return the same text, and the
        /// Norwegian and Swedish cases return the same literal as each other.
        /// </summary>
        public string Country_Denmark
        {
            get
            {
                switch (SelectedLanguage)
                {

                    case AvailableLanguages.English:
                        return "Denmark";
                    case AvailableLanguages.Norwegian:
                        return "Danmark";
                    case AvailableLanguages.Deutsch:
                        return "Denmark";
                    case AvailableLanguages.Dutch:
                        return "Denemarken";
                    case AvailableLanguages.Swedish:
                        return "Danmark";
                    case AvailableLanguages.Suomi:
                        return "Tanska";
                    default:
                        return "Denmark";
                }
            }
        }
        /// <summary>
        /// Five cases with no Suomi entry, so a Suomi selection reaches the English default, which
        /// matches the English and Deutsch cases.
        /// </summary>
        public string Country_FaroeIslands
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Faroe Islands";
                    case AvailableLanguages.Norwegian:
                        return "Færøyene";
                    case AvailableLanguages.Deutsch:
                        return "Faroe Islands";
                    case AvailableLanguages.Dutch:
                        return "Farao Eilanden";
                    case AvailableLanguages.Swedish:
                        return "Färöarna";
                    default:
                        return "Faroe Islands";
                }
            }
        }
        /// <summary>
        /// Six cases. Five of them return the same literal as the default, so only Suomi gets a
        /// different string. Removing those five would not change any result, because each would
        /// then reach default with the same text.
        /// </summary>
        public string Country_Finland
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Finland";
                    case AvailableLanguages.Norwegian:
                        return "Finland";
                    case AvailableLanguages.Deutsch:
                        return "Finland";
                    case AvailableLanguages.Dutch:
                        return "Finland";
                    case AvailableLanguages.Swedish:
                        return "Finland";
                    case AvailableLanguages.Suomi:
                        return "Suomi";
                    default:
                        return "Finland";
                }
            }
        }
        /// <summary>
        /// Seven cases; Norwegian and Swedish share one literal. An unlisted language such as
        /// Espanol or French gets the English default.
        /// </summary>
        public string Country_France
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "France";
                    case AvailableLanguages.Norwegian:
                        return "Frankrike";
                    case AvailableLanguages.Deutsch:
                        return "Frankreich";
                    case AvailableLanguages.Dutch:
                        return "Frankrijk";
                    case AvailableLanguages.Swedish:
                        return "Frankrike";
                    case AvailableLanguages.Suomi:
                        return "Ranska";
                    case AvailableLanguages.Polish:
                        return "Francja";
                    default:
                        return "France";
                }
            }
        }
        /// <summary>
        /// Eight cases, one more than Country_France because Espanol is listed here. Norwegian and
        /// Swedish again return the same literal.
        /// </summary>
        public string Country_Germany
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Germany";
                    case AvailableLanguages.Norwegian:
                        return "Tyskland";
                    case AvailableLanguages.Deutsch:
                        return "Deutschland";
                    case AvailableLanguages.Dutch:
                        return "Duitsland";
                    case AvailableLanguages.Swedish:
                        return "Tyskland";
                    case AvailableLanguages.Suomi:
                        return "Saksa";
                    case AvailableLanguages.Espanol:
                        return "Alemania";
                    case AvailableLanguages.Polish:
                        return "Niemcy";
                    default:
                        return "Germany";
                }
            }
        }
        /// <summary>
        /// Seven cases, but Swedish is not among them, so a Swedish selection gets the English
        /// default. Norwegian and Dutch return the same literal.
        /// </summary>
        public string Country_Holland
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Holland";
                    case AvailableLanguages.Norwegian:
                        return "Nederland";
                    case AvailableLanguages.Deutsch:
                        return "Niederlande";
                    case AvailableLanguages.Dutch:
                        return "Nederland";
                    case AvailableLanguages.Suomi:
                        return "Alankomaat";
                    case AvailableLanguages.Espanol:
                        return "Holanda";
                    case AvailableLanguages.Polish:
                        return "Holandia";
                    default:
                        return "Holland";
                }
            }
        }
        /// <summary>
        /// Seven cases. Norwegian and Suomi share one literal and Deutsch and Swedish share
        /// another, with the text repeated in each case rather than held in a shared constant.
        /// </summary>
        public string Country_Italy
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Italy";
                    case AvailableLanguages.Norwegian:
                        return "Italia";
                    case AvailableLanguages.Deutsch:
                        return "Italien";
                    case AvailableLanguages.Dutch:
                        return "Italie";
                    case AvailableLanguages.Swedish:
                        return "Italien";
                    case AvailableLanguages.Suomi:
                        return "Italia";
                    case AvailableLanguages.Polish:
                        return "Wlochy";
                    default:
                        return "Italy";
                }
            }
        }
        /// <summary>
        /// Five cases with no Deutsch or Polish entry. For Deutsch the trace ends at default, which
        /// returns the English name.
        /// </summary>
        public string Country_Lithuania
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Lithuania";
                    case AvailableLanguages.Norwegian:
                        return "Litauen";
                    case AvailableLanguages.Dutch:
                        return "Lithouwen";
                    case AvailableLanguages.Swedish:
                        return "Litauen";
                    case AvailableLanguages.Suomi:
                        return "Liettua";
                    default:
                        return "Lithuania";
                }
            }
        }
        /// <summary>
        /// Twelve cases, the same language set as Country_Country. The Cyrillic Russian text and
        /// the accented Turkish and French strings mean the result is not limited to ASCII.
        /// </summary>
        public string Country_Norway
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Norway";
                    case AvailableLanguages.Norwegian:
                        return "Norge";
                    case AvailableLanguages.Deutsch:
                        return "Norwegen";
                    case AvailableLanguages.Dutch:
                        return "Noorwegen";
                    case AvailableLanguages.Swedish:
                        return "Norge";
                    case AvailableLanguages.Suomi:
                        return "Norja";
                    case AvailableLanguages.Espanol:
                        return "Noruega";
                    case AvailableLanguages.French:
                        return "Norvége";
                    case AvailableLanguages.Italian:
                        return "Norvegese";
                    case AvailableLanguages.Polish:
                        return "Norwegia";
                    case AvailableLanguages.Turkish:
                        return "Norveç";
                    case AvailableLanguages.Russian:
                        return "Норвегия";
                    default:
                        return "Norway";
                }
            }
        }
        /// <summary>
        /// Seven cases. Norwegian, Deutsch, Dutch and Swedish all return the same literal, while
        /// Suomi and Polish each return their own.
        /// </summary>
        public string Country_Poland
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Poland";
                    case AvailableLanguages.Norwegian:
                        return "Polen";
                    case AvailableLanguages.Deutsch:
                        return "Polen";
                    case AvailableLanguages.Dutch:
                        return "Polen";
                    case AvailableLanguages.Swedish:
                        return "Polen";
                    case AvailableLanguages.Suomi:
                        return "Puola";
                    case AvailableLanguages.Polish:
                        return "Polska";
                    default:
                        return "Poland";
                }
            }
        }

        /// <summary>
        /// Seven cases, the same language set as Country_Poland; Deutsch and Swedish share a
        /// literal. An unlisted language such as Espanol reaches the English default.
        /// </summary>
        public string Country_Spain
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Spain";
                    case AvailableLanguages.Norwegian:
                        return "Spania";
                    case AvailableLanguages.Deutsch:
                        return "Spanien";
                    case AvailableLanguages.Dutch:
                        return "Spanje";
                    case AvailableLanguages.Swedish:
                        return "Spanien";
                    case AvailableLanguages.Suomi:
                        return "Espanja";
                    case AvailableLanguages.Polish:
                        return "Hiszpania";
                    default:
                        return "Spain";
                }
            }
        }
        /// <summary>
        /// Twelve cases, the same set as Country_Norway; here too Norwegian and Swedish return the
        /// same literal.
        /// </summary>
        public string Country_Sweden
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Sweden";
                    case AvailableLanguages.Norwegian:
                        return "Sverige";
                    case AvailableLanguages.Deutsch:
                        return "Schweden";
                    case AvailableLanguages.Dutch:
                        return "Zweden";
                    case AvailableLanguages.Swedish:
                        return "Sverige";
                    case AvailableLanguages.Suomi:
                        return "Ruotsi";
                    case AvailableLanguages.Espanol:
                        return "Suecia";
                    case AvailableLanguages.French:
                        return "suède";
                    case AvailableLanguages.Italian:
                        return "Svedese";
                    case AvailableLanguages.Polish:
                        return "Szwecja";
                    case AvailableLanguages.Turkish:
                        return "İsveç";
                    case AvailableLanguages.Russian:
                        return "Швеция";
                    default:
                        return "Sweden";
                }
            }
        }
        /// <summary>
        /// Six cases; Deutsch and Swedish share a literal, and a selection such as Polish or
        /// Espanol gets the English default.
        /// </summary>
        public string Country_Switzerland
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Switzerland";
                    case AvailableLanguages.Norwegian:
                        return "Sveits";
                    case AvailableLanguages.Deutsch:
                        return "Schweiz";
                    case AvailableLanguages.Dutch:
                        return "Zwitserland";
                    case AvailableLanguages.Swedish:
                        return "Schweiz";
                    case AvailableLanguages.Suomi:
                        return "Sveitsi";
                    default:
                        return "Switzerland";
                }
            }
        }
        /// <summary>
        /// Seven cases, the same language set as Country_Poland. Each returns a distinct literal,
        /// and the English case repeats the default text.
        /// </summary>
        public string Country_UnitedKingdom
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "United Kingdom";
                    case AvailableLanguages.Norwegian:
                        return "Storbritannia";
                    case AvailableLanguages.Deutsch:
                        return "Großbritannien";
                    case AvailableLanguages.Dutch:
                        return "Engeland";
                    case AvailableLanguages.Swedish:
                        return "Storbritannien";
                    case AvailableLanguages.Suomi:
                        return "Iso-Britannia";
                    case AvailableLanguages.Polish:
                        return "Wielka Brytania";
                    default:
                        return "United Kingdom";
                }
            }
        }
        /// <summary>
        /// Only Dutch and Suomi have cases. English, like every other selection, is served by
        /// default, so the English text exists only there and applies to all unlisted languages
        /// together.
        /// </summary>
        public string Country_USA
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Amerika/USA";
                    case AvailableLanguages.Suomi:
                        return "Yhdysvallat";
                    default:
                        return "USA";
                }
            }
        }

        #endregion Country
        #region Completed
        /// <summary>
        /// Five cases: English, Norwegian, Swedish, Dutch and Polish. Deutsch and Suomi selections
        /// get the English default.
        /// </summary>
        public string Completed
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Completed";
                    case AvailableLanguages.Norwegian:
                        return "Fullført";
                    case AvailableLanguages.Swedish:
                        return "Avslutad";
                    case AvailableLanguages.Dutch:
                        return "Voltooid";
                    case AvailableLanguages.Polish:
                        return "Zakończony";
                    default:
                        return "Completed";
                }
            }
        }
        #endregion Completed
        #region ChangeMode
        /// <summary>
        /// Returns a yes/no question rather than a label. Each literal already ends in a question
        /// mark, so a caller adds no punctuation. There are five cases, the same language set as
        /// Completed.
        /// </summary>
        public string ChangeMode
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Do you want to change the mode?";
                    case AvailableLanguages.Norwegian:
                        return "Vil du endre modusen?";
                    case AvailableLanguages.Swedish:
                        return "Vill du ändra läget?";
                    case AvailableLanguages.Dutch:
                        return "Wilt u de modus wijzigen?";
                    case AvailableLanguages.Polish:
                        return "Czy chcesz zmienić tryb?";
                    default:
                        return "Do you want to change the mode?";
                }
            }
        }
        #endregion #region ChangeMode
        #region CorruptFilesMessage
        /// <summary>
        /// Three cases: English, Norwegian and Dutch. The property returns only the sentence, which
        /// ends with a full stop and holds no file names, so any list of files shown with it comes
        /// from the caller.
        /// </summary>
        public string CorruptFilesMessage
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "The following files are corrupt. Please delete them and try again.";
                    case AvailableLanguages.Norwegian:
                        return "Følgende filer er skadde. Vennligst slett dem og prøv på nytt.";
                    case AvailableLanguages.Dutch:
                        return "De volgende bestanden zijn beschadigd. verwijder ze svp en probeer opnieuw.";
                    default:
                        return "The following files are corrupt. Please delete them and try again.";
                }
            }
        }
        #endregion #region CorruptFilesMessage

        #region Cellular_ThisFailed
        /// <summary>
        /// Eight cases. Each returns a short phrase with no trailing punctuation, and Korean,
        /// Russian or Turkish selections get the English default.
        /// </summary>
        public string Cellular_ThisFailed
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "This failed";
                    case AvailableLanguages.Norwegian:
                        return "Dette feilet";
                    case AvailableLanguages.Deutsch:
                        return "Nicht erfolgreich";
                    case AvailableLanguages.Dutch:
                        return "Dit mislukte";
                    case AvailableLanguages.Swedish:
                        return "Följande är fel";
                    case AvailableLanguages.Suomi:
                        return "Epäonnisunut";
                    case AvailableLanguages.Espanol:
                        return "Ha fallado";
                    case AvailableLanguages.Polish:
                        return "Operacja nieudana";
                    default:
                        return "This failed";
                }
            }
        }
        #endregion Cellular_ThisFailed
        #region Cellular_UnknownError
        /// <summary>
        /// Six cases. Espanol and Polish have cases in Cellular_ThisFailed just above, but here
        /// they reach the English default.
        /// </summary>
        public string Cellular_UnknownError
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Unknown error";
                    case AvailableLanguages.Norwegian:
                        return "Ukjent feil";
                    case AvailableLanguages.Deutsch:
                        return "Unbekannter Fehler";
                    case AvailableLanguages.Dutch:
                        return "Onbekende fout";
                    case AvailableLanguages.Swedish:
                        return "Okänt fel";
                    case AvailableLanguages.Suomi:
                        return "Tuntematon virhe";
                    default:
                        return "Unknown error";
                }
            }
        }
        #endregion Cellular_UnknownError
        #region Cellular_UserName
        /// <summary>
        /// Eight cases, the same language set as Cellular_ThisFailed, so of the three Cellular
        /// strings only Cellular_UnknownError sends Espanol and Polish to English.
        /// </summary>
        public string Cellular_UserName
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Username";
                    case AvailableLanguages.Norwegian:
                        return "Brukernavn";
                    case AvailableLanguages.Deutsch:
                        return "Benutzername";
                    case AvailableLanguages.Dutch:
                        return "Gebruikersnaam";
                    case AvailableLanguages.Swedish:
                        return "Användarnamn";
                    case AvailableLanguages.Suomi:
                        return "Käyttäjänimi";
                    case AvailableLanguages.Espanol:
                        return "Nombre usuario";
                    case AvailableLanguages.Polish:
                        return "Nazwa u¿ytkownika";
                    default:
                        return "Username";
                }
            }
        }
        #endregion Cellular_UserName
        #endregion #not sorted
        #endregion Not sorted
    }

}
