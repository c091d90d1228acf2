/*
 * Returns fixed UI text in the language selected by the enumAvailableLanguages field. Each
 * internal read-only property runs a switch on that one field and returns a string literal for the
 * matching language, or English text from its default branch when no case matches. The properties
 * do not call one another and store nothing. The field's value at the moment of a read alone
 * decides the text, so changing it changes every later read with no refresh step. The properties
 * fall into three groups: license status labels, country names, and labels for coordinate
 * transformation parameters. Each property lists its own set of languages, so which languages fall
 * back to English differs from property to property.
 */
using System;

namespace ZalriVia.LanguageTextStrings
{
    /// <summary>
    /// Every getter shown here builds no state and recomputes its answer on each access, so reading
    /// a property twice with the same field value gives the same text. Every branch returns a
    /// literal, so none of these getters returns null.
    /// </summary>
    class AllTextStrings
    {
        /// <summary>
        /// The language that every getter switches on. Until something assigns it, it holds the
        /// enum's zero value, whichever member that is. A value that matches no case label, such as
        /// an integer cast to the enum outside its named members, lands in each switch's default
        /// branch and yields the English text.
        /// </summary>
        AvailableLanguages enumAvailableLanguages;
        #region FormImportLocalisationfromXMLRun
        /// <summary>
        /// License_Valid
        /// </summary>
        internal String License_Valid
        {
            // Label for a valid license state. For example, with the field set to Swedish the
            // switch returns the Swedish word, while any language without its own case returns the
            // English default.
            get
            {
                // Case order carries no meaning, because a C# switch matches by value. Cases can
                // be reordered or added without changing other results, but two identical case
                // labels in one switch will not compile.
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Lisensiert";
                    case AvailableLanguages.English:
                        return "Licensed";
                    case AvailableLanguages.Deutsch:
                        return "Lizenziert";
                    case AvailableLanguages.Russian:
                        return "Лицензионный";
                    case AvailableLanguages.Swedish:
                        return "Licensierad";
                    case AvailableLanguages.Dutch:
                        return "Licentie verleend";
                    case AvailableLanguages.French:
                        return "Sous licence";
                    case AvailableLanguages.Italian:
                        return "Licenziato";
                    case AvailableLanguages.Polish:
                        return "Prawid³owy";
                    case AvailableLanguages.Turkish:
                        return "Lisans";
                    case AvailableLanguages.Espanol:
                        return "Activado";
                    // Korean returns the same text as the default branch, so removing this case
                    // would not change what a Korean selection shows.
                    case AvailableLanguages.Korean:
                        return "Licensed";
                    case AvailableLanguages.Suomi:
                        return "Lisensoitu";
                    // Reached for any language not listed above and for any unnamed enum value. It
                    // keeps the getter total, so every read yields text instead of failing to
                    // return.
                    default:
                        return "Licensed";
                }
            }
        }
        /// <summary>
        /// License_NotValid
        /// </summary>
        internal String License_NotValid
        {
            // Counterpart of License_Valid. It lists the same thirteen languages, so a language
            // added to one of the pair needs a case in the other, or that language falls back to
            // English for only one of the two labels.
            get
            {
                // The same lookup shape as License_Valid. The switch is evaluated fresh on every
                // read, so the label follows the current field value immediately.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "ikke gyldig";
                    case AvailableLanguages.English:
                        return "not Valid";
                    case AvailableLanguages.Deutsch:
                        return "nicht gültig";
                    case AvailableLanguages.Russian:
                        return "не верно";
                    case AvailableLanguages.Swedish:
                        return "ej giltig";
                    case AvailableLanguages.Dutch:
                        return "ongeldig";
                    case AvailableLanguages.French:
                        return "Non valide";
                    case AvailableLanguages.Italian:
                        return "Non valido";
                    case AvailableLanguages.Polish:
                        return "Nie prawid³owy";
                    case AvailableLanguages.Turkish:
                        return "geçersiz";
                    case AvailableLanguages.Espanol:
                        return "no-válido";
                    // As with License_Valid, the Korean case returns the same text as the default
                    // branch.
                    case AvailableLanguages.Korean:
                        return "not Valid";
                    case AvailableLanguages.Suomi:
                        return "Ei validi ";
                    default:
                        return "not Valid";
                }
            }
        }

        #endregion
        #region FormSelectCountry
        /// <summary>
        /// Country Country
        /// </summary>
        internal String Country_Country
        {
            // Heading label for the country selection group. It covers the same thirteen languages
            // as the license labels, so only values outside those reach the default.
            get
            {
                // Espanol is listed third here rather than in the position it holds elsewhere.
                // This has no effect, because matching is by value, not by position.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Land";
                    case AvailableLanguages.English:
                        return "Country";
                    case AvailableLanguages.Espanol:
                        return "País";
                    case AvailableLanguages.Deutsch:
                        return "Land";
                    case AvailableLanguages.Russian:
                        return "Страна";
                    case AvailableLanguages.Swedish:
                        return "Land";
                    case AvailableLanguages.Dutch:
                        return "Land";
                    case AvailableLanguages.Turkish:
                        return "Ülke";
                    case AvailableLanguages.French:
                        return "Pays";
                    case AvailableLanguages.Italian:
                        return "Nazione";
                    case AvailableLanguages.Polish:
                        return "Kraj";
                    case AvailableLanguages.Korean:
                        return "Country";
                    case AvailableLanguages.Suomi:
                        return "Maa";
                    default:
                        return "Country";
                }
            }
        }

        /// <summary>
        /// Name of Norway in the selected language. All thirteen languages used in this class have
        /// a case. Korean returns the same text as English and the default.
        /// </summary>
        internal String Country_Norway
        {
            get
            {
                // With the field set to Norwegian this returns the native name. With Swedish it
                // returns the same spelling, because both cases hold identical literals.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Norge";
                    case AvailableLanguages.English:
                        return "Norway";
                    case AvailableLanguages.Deutsch:
                        return "Norwegen";
                    case AvailableLanguages.Espanol:
                        return "Noruega";
                    case AvailableLanguages.Russian:
                        return "Норвегия";
                    case AvailableLanguages.Swedish:
                        return "Norge";
                    case AvailableLanguages.Dutch:
                        return "Noorwegen";
                    case AvailableLanguages.Turkish:
                        return "Norveç";
                    case AvailableLanguages.French:
                        return "Norvége";
                    case AvailableLanguages.Italian:
                        return "Norvegese";
                    case AvailableLanguages.Polish:
                        return "Norwegia";
                    case AvailableLanguages.Korean:
                        return "Norway";
                    case AvailableLanguages.Suomi:
                        return "Norja";
                    default:
                        return "Norway";
                }
            }
        }

        /// <summary>
        /// Name of Spain. Only eight languages have a case here: Norwegian, English, Deutsch,
        /// Espanol, Swedish, Dutch, Polish and Suomi. Russian, Turkish, French, Italian and Korean
        /// are not listed, so a French selection, for example, passes every case and gets the
        /// English name from the default.
        /// </summary>
        internal String Country_Spain
        {
            get
            {
                // This switch covers fewer languages than Country_Norway. The country properties
                // do not share one language list, so each switch must be checked on its own when a
                // language is added.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Spania";
                    case AvailableLanguages.English:
                        return "Spain";
                    case AvailableLanguages.Deutsch:
                        return "Spanien";
                    case AvailableLanguages.Espanol:
                        return "";
                    case AvailableLanguages.Swedish:
                        return "Spanien";
                    case AvailableLanguages.Dutch:
                        return "Spanje";
                    case AvailableLanguages.Polish:
                        return "Hiszpania";
                    case AvailableLanguages.Suomi:
                        return "Espanja";
                    // Used by every language missing above, including Russian, Turkish, French,
                    // Italian and Korean.
                    default:
                        return "Spain";
                }
            }
        }

        /// <summary>
        /// Name of the Netherlands. It covers the same eight languages as Country_Spain. The
        /// English, Swedish and Dutch cases return the same literal as the default, so those three
        /// selections show identical text.
        /// </summary>
        internal String Country_Holland
        {
            get
            {
                // A Russian or Korean selection matches no case here and receives the default
                // text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Nederland";
                    case AvailableLanguages.English:
                        return "Holland";
                    case AvailableLanguages.Deutsch:
                        return "Niederlande";
                    case AvailableLanguages.Espanol:
                        return "Holanda";
                    case AvailableLanguages.Swedish:
                        return "Holland";
                    case AvailableLanguages.Dutch:
                        return "Holland";
                    case AvailableLanguages.Polish:
                        return "Holandia";
                    case AvailableLanguages.Suomi:
                        return "Alankomaat";
                    default:
                        return "Holland";
                }
            }
        }

        /// <summary>
        /// Name of Germany, with the same eight-language coverage as Country_Spain and
        /// Country_Holland. Languages outside that set, such as Italian, get the English name.
        /// </summary>
        internal String Country_Germany
        {
            get
            {
                // The Norwegian and Swedish cases hold the same spelling, so both selections show
                // identical text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Tyskland";
                    case AvailableLanguages.English:
                        return "Germany";
                    case AvailableLanguages.Deutsch:
                        return "Deutschland";
                    case AvailableLanguages.Espanol:
                        return "Alemania";
                    case AvailableLanguages.Swedish:
                        return "Tyskland";
                    case AvailableLanguages.Dutch:
                        return "Duitsland";
                    case AvailableLanguages.Polish:
                        return "Niemcy";
                    case AvailableLanguages.Suomi:
                        return "Saksa";
                    default:
                        return "Germany";
                }
            }
        }

        /// <summary>
        /// Name of Sweden. Like Country_Norway, it has a case for all thirteen languages. Only
        /// values outside those reach the default, and Korean returns the same text as the default.
        /// </summary>
        internal String Country_Sweden
        {
            get
            {
                // Because every language of the class is listed, the default here acts only as a
                // guard for unnamed enum values.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sverige";
                    case AvailableLanguages.English:
                        return "Sweden";
                    case AvailableLanguages.Deutsch:
                        return "Schweden";
                    case AvailableLanguages.Espanol:
                        return "Suecia";
                    case AvailableLanguages.Russian:
                        return "Швеция";
                    case AvailableLanguages.Swedish:
                        return "Sverige";
                    case AvailableLanguages.Dutch:
                        return "Zweden";
                    case AvailableLanguages.Turkish:
                        return "İsveç";
                    case AvailableLanguages.French:
                        return "suède";
                    case AvailableLanguages.Italian:
                        return "Svedese";
                    case AvailableLanguages.Polish:
                        return "Szwecja";
                    case AvailableLanguages.Korean:
                        return "Sweden";
                    case AvailableLanguages.Suomi:
                        return "Ruotsi";
                    default:
                        return "Sweden";
                }
            }
        }

        /// <summary>
        /// Name of Belgium. Seven languages have a case: Norwegian, English, Deutsch, Swedish,
        /// Dutch, Polish and Suomi. Espanol is not among them, so a Spanish selection, for example,
        /// falls through to the default and gets the English name.
        /// </summary>
        internal String Country_Belgium
        {
            get
            {
                // The Norwegian, Polish and Suomi cases return the same literal, so those three
                // selections share one text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Belgia";
                    case AvailableLanguages.English:
                        return "Belgium";
                    case AvailableLanguages.Deutsch:
                        return "Belgien";
                    case AvailableLanguages.Swedish:
                        return "Belgien";
                    case AvailableLanguages.Dutch:
                        return "Belgie";
                    case AvailableLanguages.Polish:
                        return "Belgia";
                    case AvailableLanguages.Suomi:
                        return "Belgia";
                    default:
                        return "Belgium";
                }
            }
        }
        /// <summary>
        /// Name of Poland, with the same seven-language coverage as Country_Belgium. An Espanol,
        /// Russian, Turkish, French, Italian or Korean selection therefore gets the English
        /// default.
        /// </summary>
        internal String Country_Poland
        {
            get
            {
                // The Norwegian, Deutsch, Swedish and Dutch cases share one spelling. The Polish
                // case returns a different spelling.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Polen";
                    case AvailableLanguages.English:
                        return "Poland";
                    case AvailableLanguages.Deutsch:
                        return "Polen";
                    case AvailableLanguages.Swedish:
                        return "Polen";
                    case AvailableLanguages.Dutch:
                        return "Polen";
                    case AvailableLanguages.Polish:
                        return "Polska";
                    case AvailableLanguages.Suomi:
                        return "Puola";
                    default:
                        return "Poland";
                }
            }
        }

        /// <summary>
        /// Name of the United Kingdom. It covers the same seven languages as Country_Belgium and
        /// Country_Poland, and any other language gets the English default.
        /// </summary>
        internal String Country_UnitedKingdom
        {
            get
            {
                // Each listed language has its own literal here, so none of the cases could be
                // dropped without changing that language's output.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Storbritannia";
                    case AvailableLanguages.English:
                        return "United Kingdom";
                    case AvailableLanguages.Deutsch:
                        return "Großbritannien";
                    case AvailableLanguages.Swedish:
                        return "Storbritannien";
                    case AvailableLanguages.Dutch:
                        return "Engeland";
                    case AvailableLanguages.Polish:
                        return "Wielka Brytania";
                    case AvailableLanguages.Suomi:
                        return "Iso-Britannia";
                    default:
                        return "United Kingdom";
                }
            }
        }

        /// <summary>
        /// Name of France, with the same seven-language coverage. Of the languages in this class,
        /// the French selection is one of those that reach the default, so it gets the English
        /// name.
        /// </summary>
        internal String Country_France
        {
            get
            {
                // Norwegian and Swedish share one spelling here; the other listed languages each
                // have their own.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Frankrike";
                    case AvailableLanguages.English:
                        return "France";
                    case AvailableLanguages.Deutsch:
                        return "Frankreich";
                    case AvailableLanguages.Swedish:
                        return "Frankrike";
                    case AvailableLanguages.Dutch:
                        return "Frankrijk";
                    case AvailableLanguages.Polish:
                        return "Francja";
                    case AvailableLanguages.Suomi:
                        return "Ranska";
                    default:
                        return "France";
                }
            }
        }

        /// <summary>
        /// Name of Italy, seven languages covered. An Italian selection has no case here and
        /// receives the English default.
        /// </summary>
        internal String Country_Italy
        {
            get
            {
                // The Norwegian and Suomi cases return the same literal, as do Deutsch and
                // Swedish.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Italia";
                    case AvailableLanguages.English:
                        return "Italy";
                    case AvailableLanguages.Deutsch:
                        return "Italien";
                    case AvailableLanguages.Swedish:
                        return "Italien";
                    case AvailableLanguages.Dutch:
                        return "Ital";
                    case AvailableLanguages.Polish:
                        return "Wlochy";
                    case AvailableLanguages.Suomi:
                        return "Italia";
                    default:
                        return "Italy";
                }

            }
        }
        /// <summary>
        /// Name of Switzerland. Six languages have a case: Norwegian, English, Deutsch, Swedish,
        /// Dutch and Suomi. Polish is not listed here, unlike in the neighbouring country
        /// properties, so a Polish selection gets the English name from the default.
        /// </summary>
        internal String Country_Switzerland
        {
            get
            {
                // Deutsch and Swedish return the same literal in this switch.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sveits";
                    case AvailableLanguages.English:
                        return "Switzerland";
                    case AvailableLanguages.Deutsch:
                        return "Schweiz";
                    case AvailableLanguages.Swedish:
                        return "Schweiz";
                    case AvailableLanguages.Dutch:
                        return "Zwitserland";
                    case AvailableLanguages.Suomi:
                        return "Sveitsi";
                    default:
                        return "Switzerland";
                }
            }
        }

        /// <summary>
        /// Name of Austria. Five languages have a case: Norwegian, English, Swedish, Dutch and
        /// Suomi. Deutsch has no case here, so a Deutsch selection, for example, goes through every
        /// label and returns the English default.
        /// </summary>
        internal String Country_Austria
        {
            get
            {
                // With so few cases, most languages of the class end in the default branch of this
                // switch.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Østerrike";
                    case AvailableLanguages.English:
                        return "Austria";
                    case AvailableLanguages.Swedish:
                        return "Österrike";
                    case AvailableLanguages.Dutch:
                        return "Österreich";
                    case AvailableLanguages.Suomi:
                        return "Itävalta";
                    default:
                        return "Austria";
                }
            }
        }
        /// <summary>
        /// Name of Lithuania, with the same five-language coverage as Country_Austria. Deutsch,
        /// Espanol, Polish and the others fall back to the English name.
        /// </summary>
        internal String Country_Lithuania
        {
            get
            {
                // Norwegian and Swedish return the same spelling here.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Litauen";
                    case AvailableLanguages.English:
                        return "Lithuania";
                    case AvailableLanguages.Swedish:
                        return "Litauen";
                    case AvailableLanguages.Dutch:
                        return "Lithouwen";
                    case AvailableLanguages.Suomi:
                        return "Liettua";
                    default:
                        return "Lithuania";
                }
            }
        }
        /// <summary>
        /// Name of Finland. Six languages are listed, but every case except Suomi returns the same
        /// literal as the default. Removing those five cases would not change any result; only the
        /// Suomi case alters the output.
        /// </summary>
        internal String Country_Finland
        {
            get
            {
                // A trace for a Dutch selection: the Dutch case matches and returns exactly what
                // the default would have returned.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Finland";
                    case AvailableLanguages.English:
                        return "Finland";
                    case AvailableLanguages.Deutsch:
                        return "Finland";
                    case AvailableLanguages.Swedish:
                        return "Finland";
                    case AvailableLanguages.Dutch:
                        return "Finland";
                    case AvailableLanguages.Suomi:
                        return "Suomi";
                    default:
                        return "Finland";
                }

            }
        }
        /// <summary>
        /// Name of the Faroe Islands. Five languages have a case: Norwegian, English, Deutsch,
        /// Swedish and Dutch. Suomi is not listed, unlike in most country properties, so a Finnish
        /// selection gets the English default. The Deutsch case returns the same text as English.
        /// </summary>
        internal String Country_FaroeIslands
        {
            get
            {
                // Only the Norwegian, Swedish and Dutch cases differ from the default result.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Færøyene";
                    case AvailableLanguages.English:
                        return "Faroe Islands";
                    case AvailableLanguages.Deutsch:
                        return "Faroe Islands";
                    case AvailableLanguages.Swedish:
                        return "Färöarna";
                    case AvailableLanguages.Dutch:
                        return "Farao Eilanden";
                    default:
                        return "Faroe Islands";
                }
            }
        }
        /// <summary>
        /// Name of Denmark. Six languages are listed. The English and Deutsch cases return the same
        /// literal as the default, and Norwegian and Swedish share one spelling.
        /// </summary>
        internal String Country_Denmark
        {
            get
            {
                // Any selection other than the six listed, such as Polish, reaches the default and
                // gets the English name.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Danmark";
                    case AvailableLanguages.English:
                        return "Denmark";
                    case AvailableLanguages.Deutsch:
                        return "Denmark";
                    case AvailableLanguages.Swedish:
                        return "Danmark";
                    case AvailableLanguages.Dutch:
                        return "Denemarken";
                    case AvailableLanguages.Suomi:
                        return "Tanska";
                    default:
                        return "Denmark";
                }
            }
        }
        /// <summary>
        /// Name of Australia. Six languages are listed, but only Swedish and Dutch return text that
        /// differs from the default. The other four cases could be removed with no change in
        /// output.
        /// </summary>
        internal String Country_Australia
        {
            get
            {
                // For example, a Suomi selection matches its own case yet receives the same
                // literal as an unlisted language would.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Australia";
                    case AvailableLanguages.English:
                        return "Australia";
                    case AvailableLanguages.Deutsch:
                        return "Australia";
                    case AvailableLanguages.Swedish:
                        return "Australien";
                    case AvailableLanguages.Dutch:
                        return "Australië";
                    case AvailableLanguages.Suomi:
                        return "Australia";
                    default:
                        return "Australia";
                }

            }

        }

        /// <summary>
        /// Name of the United States. Six languages are listed, and only Suomi returns text other
        /// than the default literal, so every other selection shows the same abbreviation.
        /// </summary>
        internal String Country_USA
        {
            get
            {
                // This switch has the same shape as the other country getters, so a new language
                // is added the same way: with one case per property.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "USA";
                    case AvailableLanguages.English:
                        return "USA";
                    case AvailableLanguages.Deutsch:
                        return "USA";
                    case AvailableLanguages.Swedish:
                        return "USA";
                    case AvailableLanguages.Dutch:
                        return "USA";
                    case AvailableLanguages.Suomi:
                        return "Yhdysvallat";
                    default:
                        return "USA";
                }
            }
        }
        #endregion
        #region FormCoordinateSystems
        #region Transformation Method
        /// <summary>
        /// Label for the two-dimensional Helmert transformation method. Eight languages are listed,
        /// and every case, including the default, returns the same literal. The result therefore
        /// never depends on the selected language, and the switch exists only to match the layout
        /// of the other getters.
        /// </summary>
        internal string Helmert_2D
        {
            get
            {
                // Because all branches are equal, changing enumAvailableLanguages never changes
                // this label.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Helmert 2D";
                    case AvailableLanguages.English:
                        return "Helmert 2D";
                    case AvailableLanguages.Deutsch:
                        return "Helmert 2D";
                    case AvailableLanguages.Swedish:
                        return "Helmert 2D";
                    case AvailableLanguages.Dutch:
                        return "Helmert 2D";
                    case AvailableLanguages.Espanol:
                        return "Helmert 2D";
                    case AvailableLanguages.Polish:
                        return "Helmert 2D";
                    case AvailableLanguages.Suomi:
                        return "Helmert 2D";
                    default:
                        return "Helmert 2D";
                }
            }
        }
        /// <summary>
        /// Label for the seven-parameter Helmert transformation method. The eight listed languages
        /// are the same set used by every property in this region. The Polish case returns the same
        /// English text as the default.
        /// </summary>
        internal string Helmert_SevenPointParameters
        {
            get
            {
                // Russian, Turkish, French, Italian and Korean are absent from every switch in
                // this region, so those selections always get the English labels for the
                // coordinate transformation fields.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sju punkts parameter";
                    case AvailableLanguages.English:
                        return "Seven point parameter";
                    case AvailableLanguages.Deutsch:
                        return "Sieben-Punkt-Parameter";
                    case AvailableLanguages.Swedish:
                        return "Sjupunkts parameter";
                    case AvailableLanguages.Dutch:
                        return "Zeven Parameter";
                    case AvailableLanguages.Espanol:
                        return "7 parámetros";
                    case AvailableLanguages.Polish:
                        return "Seven point parameter";
                    case AvailableLanguages.Suomi:
                        return "Seitsemän pisteen parametrit";
                    default:
                        return "Seven point parameter";
                }
            }
        }
        /// <summary>
        /// Label for the translation along the north axis. It is one of three translation labels
        /// (north, east, height) that use the same eight-language switch. The Polish case returns
        /// the English default text.
        /// </summary>
        internal string Helmert_TransNorth
        {
            get
            {
                // With the field set to Espanol, this returns a label that names the axis by
                // letter as well as direction.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Forflytning nord";
                    case AvailableLanguages.English:
                        return "Translation northing";
                    case AvailableLanguages.Deutsch:
                        return "Übersetzung Hochwert";
                    case AvailableLanguages.Swedish:
                        return "Förflyttning norr";
                    case AvailableLanguages.Dutch:
                        return "False Northing";
                    case AvailableLanguages.Espanol:
                        return "Desplazamiento Y(N)";
                    case AvailableLanguages.Polish:
                        return "Translation northing";

                    case AvailableLanguages.Suomi:
                        return "Y käännös";
                    default:
                        return "Translation northing";
                }
            }
        }
        /// <summary>
        /// Label for the translation along the east axis, the counterpart of Helmert_TransNorth.
        /// The language coverage is the same, and Polish again returns the English text.
        /// </summary>
        internal string Helmert_TransEast
        {
            get
            {
                // An unlisted language such as French ends at the default and gets the English
                // label.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Forflytning øst";
                    case AvailableLanguages.English:
                        return "Translation east";
                    case AvailableLanguages.Deutsch:
                        return "Übersetzung Rechtswert";
                    case AvailableLanguages.Swedish:
                        return "Förflyttning Öst";
                    case AvailableLanguages.Dutch:
                        return "False Easting";
                    case AvailableLanguages.Espanol:
                        return "Desplazamiento X(E)";
                    case AvailableLanguages.Polish:
                        return "Translation east";
                    case AvailableLanguages.Suomi:
                        return "X käännös";
                    default:
                        return "Translation east";
                }
            }
        }
        /// <summary>
        /// Label for the translation in height, the third translation label. It has the same eight
        /// languages, and Polish returns the same text as the default.
        /// </summary>
        internal string Helmert_Transheight
        {
            get
            {
                // Each listed case except Polish has its own literal, so removing any of the
                // others would change that language's text to English.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Forflytning høyde";
                    case AvailableLanguages.English:
                        return "Translation height";
                    case AvailableLanguages.Deutsch:
                        return "Übersetzung Höhe";
                    case AvailableLanguages.Swedish:
                        return "Förflyttning höjd";
                    case AvailableLanguages.Dutch:
                        return "Hoogte";
                    case AvailableLanguages.Espanol:
                        return "Desplazamiento Z(U)";
                    case AvailableLanguages.Polish:
                        return "Translation height";
                    case AvailableLanguages.Suomi:
                        return "Korkeus käännös";
                    default:
                        return "Translation height";
                }
            }
        }

        /// <summary>
        /// Label for the rotation about the north axis, the first of three per-axis rotation labels
        /// alongside Helmert_RotEast and Helmert_Rotheight. The coverage is the same eight-language
        /// set used throughout this region.
        /// </summary>
        internal string Helmert_RotNorth
        {
            get
            {
                // The Dutch case returns the same literal as the Dutch case of Helmert_Rot, so in
                // Dutch the two labels read the same.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Rotasjon nord";
                    case AvailableLanguages.English:
                        return "Rotation north";
                    case AvailableLanguages.Deutsch:
                        return "Drehung um Hochwert-Achse";

                    case AvailableLanguages.Swedish:
                        return "Rotation norr";

                    case AvailableLanguages.Dutch:
                        return "Rotatie";

                    case AvailableLanguages.Espanol:
                        return "Giro Y(N)";;
                    case AvailableLanguages.Polish:
                        return "Rotation";
                    case AvailableLanguages.Suomi:
                        return "Pohjoinen rotaatio";
                    default:
                        return "Rotation north";
                }
            }
        }
        /// <summary>
        /// Label for the rotation about the east axis. It has the same eight languages, and Polish
        /// returns the same text as the default.
        /// </summary>
        internal string Helmert_RotEast
        {
            get
            {
                // With the field set to Deutsch, this returns the label naming rotation about the
                // easting axis, matching the wording of the Deutsch case in Helmert_RotNorth.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Rotasjon øst";
                    case AvailableLanguages.English:
                        return "Rotation east";
                    case AvailableLanguages.Deutsch:
                        return "Drehung um Rechtswert-Achse";
                    case AvailableLanguages.Swedish:
                        return "Rotation öst";
                    case AvailableLanguages.Dutch:
                        return "East rotatie";
                    case AvailableLanguages.Espanol:
                        return "Giro X(E)";
                    case AvailableLanguages.Polish:
                        return "Rotation east";
                    case AvailableLanguages.Suomi:
                        return "Itäinen rotaatio";
                    default:
                        return "Rotation east";
                }
            }
        }

        /// <summary>
        /// Label for the rotation in height, the third per-axis rotation label, with the same
        /// language coverage as the other two.
        /// </summary>
        internal string Helmert_Rotheight
        {
            get
            {
                // An unlisted language such as Italian ends at the default and receives the
                // English label.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Rotasjon høyde";
                    case AvailableLanguages.English:
                        return "Rotation height";
                    case AvailableLanguages.Deutsch:
                        return "Drehung um Höhe";
                    case AvailableLanguages.Swedish:
                        return "Rotation höjd";
                    case AvailableLanguages.Dutch:
                        return "Hoogte rotatie";
                    case AvailableLanguages.Espanol:
                        return "Giro Z(U)";
                    case AvailableLanguages.Polish:
                        return "Rotation height";
                    case AvailableLanguages.Suomi:
                        return "Rotaation korkeus";
                    default:
                        return "Rotation height";
                }
            }
        }
        /// <summary>
        /// Generic rotation label without an axis. It covers the same eight languages as the other
        /// labels in this region. The English, Swedish and Polish cases return the same literal as
        /// the default.
        /// </summary>
        internal string Helmert_Rot
        {
            get
            {
                // For a Suomi selection, this returns the Finnish word. For a Korean selection, no
                // case matches and the English default is returned.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Rotasjon";
                    case AvailableLanguages.English:
                        return "Rotation";
                    case AvailableLanguages.Deutsch:
                        return "Drehung";
                    case AvailableLanguages.Swedish:
                        return "Rotation";
                    case AvailableLanguages.Dutch:
                        return "Rotatie";
                    case AvailableLanguages.Espanol:
                        return "Giro";
                    case AvailableLanguages.Polish:
                        return "Rotation";
                    case AvailableLanguages.Suomi:
                        return "Rotaatio";
                    default:
                        return "Rotation";
                }
            }
        }
        #endregion
        #endregion

    }
}
