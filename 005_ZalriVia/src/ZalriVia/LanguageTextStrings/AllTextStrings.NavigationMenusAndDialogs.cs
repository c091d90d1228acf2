/*
 * Returns fixed interface text in the language held in enumAvailableLanguages. Each read-only
 * property switches on that value and gives back one literal per language, and its default branch
 * gives the English text. Nothing is stored or changed here, and every read runs the switch again,
 * so the result follows enumAvailableLanguages as it is at the moment of the call. Several
 * properties hold phrase fragments, such as the FirstPart/SecondPart pairs and single connecting
 * words, so the sentence a user finally sees depends on how callers join them. A few properties
 * have cases for only some languages, and the rest fall through to the English default.
 */
using ZalriVia.ClassDefinitions;
using DataBaseOperations;

namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
        #region locatisation strings

        /// <summary>
        /// Returns the closing fragment of a "cannot be changed" style message. The English value
        /// "be changed" reads as the end of a sentence, so it only makes sense after other text
        /// placed before it by the caller. No spacing or punctuation is added here: the caller must
        /// supply any separator, and the French and Italian values already carry their own leading
        /// space.
        /// </summary>
        internal string Navigation_CannotBeChangedSecondPart
        {
            get
            {
                // The switch runs on every read and nothing is cached, so changing
                // enumAvailableLanguages between two reads gives two different results. Each case
                // label matches exactly one enum value, so the order of the cases has no effect on
                // which branch runs.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "změněno";
                    case AvailableLanguages.English:
                        return "be changed";
                    case AvailableLanguages.Norwegian:
                        return "endres";
                    case AvailableLanguages.Espanol:
                        return "cambiar";
                    case AvailableLanguages.Swedish:
                        return "ändra";
                    case AvailableLanguages.Danish:
                        return "ændres";
                    case AvailableLanguages.Deutsch:
                        return "ändern";
                    case AvailableLanguages.Suomi:
                        return "vaihtaa";
                    case AvailableLanguages.Dutch:
                        return "worden gewijzigd";
                    case AvailableLanguages.French:
                        // Unlike most of the other values in this switch, the French and Italian
                        // strings begin with a space. A caller that puts its own space before this
                        // fragment therefore shows two spaces for those two languages only.
                        return " Etre modifié";
                    case AvailableLanguages.Italian:
                        return " cambiato";
                    case AvailableLanguages.Russian:
                        return "быть изменен";               // modified
                    case AvailableLanguages.Turkish:
                        return "Degistir";               // changed
                    case AvailableLanguages.Polish:
                        return "zmieniæ";               // changed
                    case AvailableLanguages.Korean:
                        return "없습니다";
                    // Reached for any value of enumAvailableLanguages without its own case above.
                    // It returns the same text as the English case, so English is the fallback
                    // language for this fragment.
                    default:
                        return "be changed";
                }
            }
        }

        /// <summary>
        /// Returns a single connecting word ("to" in English) meant to sit between two other pieces
        /// of text; on its own it carries no meaning. Casing is not uniform: the Danish and Swedish
        /// values start with a capital letter while the others are lower case, so where the word
        /// lands in a sentence changes how it reads for those two languages.
        /// </summary>
        internal string Navigation_To 
        {
            get
            {
                // The value is looked up fresh on each read; there is no per-language cache to
                // refresh after the language changes.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "k";
                    case AvailableLanguages.English:
                        return "to";
                    case AvailableLanguages.Norwegian:
                        return "til";
                    case AvailableLanguages.Espanol:
                        return "a";
                    case AvailableLanguages.Danish:
                        return "Til";
                    case AvailableLanguages.Swedish:
                        return "Till";
                    case AvailableLanguages.Deutsch:
                        return "zu";
                    case AvailableLanguages.Suomi:
                        return "jonnekkin";
                    case AvailableLanguages.Dutch:
                        return "in";
                    case AvailableLanguages.French:
                        return "à";
                    case AvailableLanguages.Italian:
                        return "a";
                    case AvailableLanguages.Russian:
                        return "в";               // В
                    case AvailableLanguages.Turkish:
                        return "a";
                    case AvailableLanguages.Polish:
                        return "do";
                    // Korean has its own case, but it returns the same English word as the English
                    // case and the default, so for this property Korean users see English text.
                    case AvailableLanguages.Korean:
                        return "to";
                    // Any language without a case above gets the English word here.
                    default:
                        return "to";
                }
            }
        }

        /// <summary>
        /// Opening fragment of the message for a number that is not positive; the matching tail is
        /// Navigation_MustBePosSecondPart. Joined with one space, English gives "Number must" + "be
        /// positiv." = "Number must be positiv.", and German gives "Die Nummer muss" + "positiv
        /// sein" = "Die Nummer muss positiv sein". The Czech, Espanol and Italian values here
        /// already read as a complete phrase, so the joined result for them depends on the tail
        /// they are paired with.
        /// </summary>
        internal string Navigation_MustBePosFirstPart
        {
            get
            {
                // The two halves are chosen by separate reads. If enumAvailableLanguages changes
                // between the read of the first part and the read of the second, the joined
                // message mixes two languages.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Musí být čislo";
                    case AvailableLanguages.English:
                        return "Number must";
                    case AvailableLanguages.Norwegian:
                        return "Tallet må";
                    case AvailableLanguages.Espanol:
                        return "Debe ser numérico";
                    case AvailableLanguages.Danish:
                        return "Tallet må";
                    case AvailableLanguages.Swedish:
                        return "Värdet ska";
                    case AvailableLanguages.Deutsch:
                        return "Die Nummer muss";
                    case AvailableLanguages.Suomi:
                        return "Numeron pitää";
                    case AvailableLanguages.Dutch:
                        return "Getal moet";
                    case AvailableLanguages.French:
                        return "Nombre doit";
                    case AvailableLanguages.Italian:
                        return "Deve essere un numero";
                    case AvailableLanguages.Russian:
                        return "Число должно";
                    case AvailableLanguages.Turkish:
                        return "mutlaka numara";   // zorunlu rakamlar
                    case AvailableLanguages.Polish:
                        return "Numer musi";
                    case AvailableLanguages.Korean:
                        return "숫자는 반드시";
                    // Languages without a case get the English opening, which joins with the
                    // English default of the second part to give the full English message.
                    default:
                        return "Number must";
                }
            }
        }
        /// <summary>
        /// Tail paired with Navigation_MustBePosFirstPart. Trailing punctuation is not uniform: the
        /// English, Norwegian, Dutch, Polish and Korean values end with a full stop, while Czech,
        /// Espanol, Danish, Swedish, Deutsch, Suomi, French, Italian, Russian and Turkish do not. A
        /// caller cannot count on this fragment to close a sentence the same way in every language.
        /// </summary>
        internal string Navigation_MustBePosSecondPart
        {
            get
            {
                // As with the first part, this switch reads enumAvailableLanguages on its own.
                // Both halves match only when the language stays the same between the two reads.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "kladné císlo";
                    case AvailableLanguages.English:
                        return "be positiv.";
                    case AvailableLanguages.Norwegian:
                        return "må være positivt.";
                    case AvailableLanguages.Espanol:
                        return "ser positivo";
                    case AvailableLanguages.Danish:
                        return "må være positivt";
                    case AvailableLanguages.Swedish:
                        return "måste vara positivt";
                    case AvailableLanguages.Deutsch:
                        return "positiv sein";
                    case AvailableLanguages.Suomi:
                        return "olla positiivinen";
                    case AvailableLanguages.Dutch:
                        return "positief zijn.";
                    // The French and Italian tails begin with a space, so a caller that joins the
                    // halves with its own space shows a double space for these two languages.
                    case AvailableLanguages.French:
                        return " etre positif";
                    case AvailableLanguages.Italian:
                        return " Positivo";
                    case AvailableLanguages.Russian:
                        return "быть положительным";
                    case AvailableLanguages.Turkish:
                        return "artı deger";      // poziztif deger
                    case AvailableLanguages.Polish:
                        return "byæ dodatni.";      // być pozytywne
                    case AvailableLanguages.Korean:
                        return "양수여야 합니다.";
                    // Falls back to the English tail, matching the English default of the first
                    // part.
                    default:
                        return "be positiv.";
                }
            }
        }
        /// <summary>
        /// Opening fragment of the message for a number that is too large, paired with
        /// Navigation_TooBigSecondPart. Joined with one space, English gives "The number is" + "too
        /// big" = "The number is too big", and German gives "Die Nummer ist" + "zu groß" = "Die
        /// Nummer ist zu groß". The Korean value already holds the word for "too", with the verb
        /// coming from the tail.
        /// </summary>
        internal string Navigation_TooBigFirstPart
        {
            get
            {
                // Read fresh each time; a message built from both halves is consistent only if the
                // language does not change between the two reads.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Čislo je";
                    case AvailableLanguages.English:
                        return "The number is";
                    case AvailableLanguages.Norwegian:
                        return "Tallet er";
                    case AvailableLanguages.Espanol:
                        return "El número es";
                    case AvailableLanguages.Danish:
                        return "Tallet er";
                    case AvailableLanguages.Swedish:
                        return "Värdet är";
                    case AvailableLanguages.Deutsch:
                        return "Die Nummer ist";
                    case AvailableLanguages.Suomi:
                        return "Numero on";
                    case AvailableLanguages.Dutch:
                        return "Het getal is";
                    // Only the French opening has a leading space in this pair, so a joined French
                    // message with a caller-supplied separator starts with a space and has a
                    // single gap between the halves.
                    case AvailableLanguages.French:
                        return " Le nombre est";
                    case AvailableLanguages.Italian:
                        return "Il numero è";
                    case AvailableLanguages.Russian:
                        return "Номер";
                    case AvailableLanguages.Turkish:
                        return "Numara";        // numaraniz
                    case AvailableLanguages.Polish:
                        return "Numer jest";   // numer jest
                    case AvailableLanguages.Korean:
                        return "숫자가 너무";
                    // Unlisted languages get the English opening, which pairs with the English
                    // default of the tail.
                    default:
                        return "The number is";
                }
            }
        }
        /// <summary>
        /// Tail paired with Navigation_TooBigFirstPart. Unlike the positive-number tail, none of
        /// these values ends with a full stop, so any closing punctuation has to come from the
        /// caller.
        /// </summary>
        internal string Navigation_TooBigSecondPart
        {
            get
            {
                // Chosen independently of the first part by reading enumAvailableLanguages again.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "príliš velké";
                    case AvailableLanguages.English:
                        return "too big";
                    case AvailableLanguages.Norwegian:
                        return "for stort";
                    case AvailableLanguages.Espanol:
                        return "demasiado grande";
                    case AvailableLanguages.Danish:
                        return "for stort";
                    case AvailableLanguages.Swedish:
                        return "för stort";
                    case AvailableLanguages.Deutsch:
                        return "zu groß";
                    case AvailableLanguages.Suomi:
                        return "liian suuri";
                    case AvailableLanguages.Dutch:
                        return "te groot";
                    case AvailableLanguages.French:
                        return "trop gros";
                    case AvailableLanguages.Italian:
                        return "Troppo grande";
                    case AvailableLanguages.Russian:
                        return "слишком большой";
                    case AvailableLanguages.Turkish:
                        return "cok büyük";        // cok büyüktür
                    case AvailableLanguages.Polish:
                        return "za du¿y";        // za duzy
                    case AvailableLanguages.Korean:
                        return "큽니다";
                    // Fallback to the English tail for any language without its own case.
                    default:
                        return "too big";
                }
            }
        }
        /// <summary>
        /// Opening fragment of the invalid-number message, paired with
        /// Navigation_NotAValidSecondPart. Joined with one space, English gives "Not a" + "valid
        /// number" = "Not a valid number", and Swedish gives "Inte ett" + "giltigt värde" = "Inte
        /// ett giltigt värde". No value here ends in a space, so the caller must add the separator
        /// between the halves.
        /// </summary>
        internal string Navigation_NotAValidFirstPart
        {
            get
            {
                // Evaluated on each read; there is no stored copy of the chosen text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Neni";
                    case AvailableLanguages.English:
                        return "Not a";
                    case AvailableLanguages.Norwegian:
                        return "Ikke et";
                    case AvailableLanguages.Espanol:
                        return "no es";
                    case AvailableLanguages.Danish:
                        return "ikke et";
                    case AvailableLanguages.Swedish:
                        return "Inte ett";
                    case AvailableLanguages.Deutsch:
                        return "keine";
                    case AvailableLanguages.Suomi:
                        return "Ei ole";
                    case AvailableLanguages.Dutch:
                        return "Geen";
                    case AvailableLanguages.French:
                        return "Pas un";
                    case AvailableLanguages.Italian:
                        return "non è";
                    case AvailableLanguages.Russian:
                        return "не";
                    case AvailableLanguages.Turkish:
                        return "Degil";        // degil
                    case AvailableLanguages.Polish:
                        return "Nie";
                    case AvailableLanguages.Korean:
                        return "사용 할 수";
                    // Unlisted languages get "Not a", which joins with the English default of the
                    // second part.
                    default:
                        return "Not a";
                }
            }
        }
        /// <summary>
        /// Tail paired with Navigation_NotAValidFirstPart. The French, Italian and Turkish values
        /// begin with a space while the rest do not, so a caller that adds its own space shows a
        /// double gap for those three languages.
        /// </summary>
        internal string Navigation_NotAValidSecondPart
        {
            get
            {
                // Looked up separately from the first part, so both halves need the same language
                // value at the moment they are read.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "platné číslo";
                    case AvailableLanguages.English:
                        return "valid number";
                    case AvailableLanguages.Norwegian:
                        return "gyldig tall";
                    case AvailableLanguages.Espanol:
                        return "número válido";
                    case AvailableLanguages.Danish:
                        return "gyldigt tal";
                    case AvailableLanguages.Swedish:
                        return "giltigt värde";
                    case AvailableLanguages.Deutsch:
                        return "gültige Zahl";
                    case AvailableLanguages.Suomi:
                        return "valittu numero";
                    case AvailableLanguages.Dutch:
                        return "geldig getal";
                    case AvailableLanguages.French:
                        return " nombre valide";
                    case AvailableLanguages.Italian:
                        return " número valido";
                    case AvailableLanguages.Russian:
                        return "верный номер";
                    case AvailableLanguages.Turkish:
                        return " gecerli numara";   // gecerli numaradir.
                    case AvailableLanguages.Polish:
                        return "b³êdny numer";   // nieprawidlowy nr.
                    case AvailableLanguages.Korean:
                        return "없는 값";
                    // Fallback English tail for languages without a case.
                    default:
                        return "valid number";
                }
            }
        }

        /// <summary>
        /// Returns the label text for the calculator entry, one plain word per language. The Dutch
        /// case returns the same word as English, so Dutch and English users see identical text.
        /// </summary>
        internal string Navigation_Calculator
        {
            get
            {
                // There is no state here: the switch picks the literal that matches
                // enumAvailableLanguages at the moment of the read.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kalkulačka";
                    case AvailableLanguages.English:
                        return "Calculator";
                    case AvailableLanguages.Norwegian:
                        return "Kalkulator";
                    case AvailableLanguages.Espanol:
                        return "Calculadora";
                    case AvailableLanguages.Danish:
                        return "beregner";
                    case AvailableLanguages.Swedish:
                        return "Kalkylator";
                    case AvailableLanguages.Deutsch:
                        return "Rechner";
                    case AvailableLanguages.Suomi:
                        return "Laskin";
                    case AvailableLanguages.Dutch:
                        return "Calculator";
                    case AvailableLanguages.French:
                        return "Calculatrice";
                    case AvailableLanguages.Italian:
                        return "Calcolatrice";
                    case AvailableLanguages.Russian:
                        return "Калькулятор";
                    case AvailableLanguages.Turkish:
                        return "hesaplayici";   // kalculatör
                    case AvailableLanguages.Polish:
                        return "Kalkulator";   // kalkulator, kalkulacje, kalkulacja, kalkulacji, kalkulację, kalkulatorze, kalkulator, kalkulatoru, kalkulatory, kalkulatorów
                    case AvailableLanguages.Korean:
                        return "계산기";
                    // Any language not listed above gets the English "Calculator".
                    default:
                        return "Calculator";
                }
            }
        }
        /// <summary>
        /// Only English, Norwegian, Deutsch, Swedish, Danish, Dutch and Suomi have cases in this
        /// switch. Czech, Espanol, French, Italian, Russian, Turkish, Polish and Korean all reach
        /// the default and get "Breaker". English, Deutsch and Danish also return "Breaker"
        /// explicitly, so for them the case gives the same result as the default.
        /// </summary>
        internal string Navigation_Breaker
        {
            get
            {
                // Adding a language-specific value for any of the unlisted languages needs a new
                // case here; until then the default decides what they see.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Breaker";
                    case AvailableLanguages.Norwegian:
                        return "Pigghammer";
                    case AvailableLanguages.Deutsch:
                        return "Breaker";
                    case AvailableLanguages.Swedish:
                        return "";
                    case AvailableLanguages.Danish:
                        return "Breaker";
                    case AvailableLanguages.Dutch:
                        return "Schakelaar";
                    case AvailableLanguages.Suomi:
                        return "Murskain";
                    // Covers the eight languages with no case in this switch, as well as any other
                    // enum value.
                    default:
                        return "Breaker";
                }
            }
        }
        /// <summary>
        /// Returns the label for the dredge entry. The French, Italian, Turkish and Korean values
        /// embed the same name that appears in this code's namespace, while the others use only a
        /// common word. Renaming that name in the interface therefore means editing these literals
        /// as well. The French value begins with a space.
        /// </summary>
        internal string Navigation_Dredge
        {
            get
            {
                // Every listed language has its own case; the default is reached only by an enum
                // value not named here.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Bagruje";
                    case AvailableLanguages.English:
                        return "Dredge";
                    case AvailableLanguages.Espanol:
                        return "Dragado";
                    case AvailableLanguages.Norwegian:
                        return "Mudring";
                    case AvailableLanguages.Swedish:
                        return "Muddring";
                    case AvailableLanguages.Suomi:
                        return "Ruoppaus";
                    case AvailableLanguages.Danish:
                        return "Vandgravning";
                    case AvailableLanguages.Deutsch:
                        return "Nassbaggerei";
                    case AvailableLanguages.Dutch:
                        return "Baggeren";
                    case AvailableLanguages.French:
                        return " Pelle ZalriVia";
                    case AvailableLanguages.Italian:
                        return "piattaforma ZalriVia";
                    case AvailableLanguages.Russian:
                        return "Землеройные работы";
                    case AvailableLanguages.Turkish:
                        return "ZalriVia dredge";         // ZalriVia tarak
                    case AvailableLanguages.Polish:
                        return "Czerpak";
                    case AvailableLanguages.Korean:
                        return "ZalriVia 준설";
                    // English text for any value without a case.
                    default:
                        return "Dredge";
                }
            }
        }
        /// <summary>
        /// Returns the label for the hardware entry. Espanol, Deutsch, Danish, Dutch and Italian
        /// each have a case but return the English word "Hardware", the same as the default. Only
        /// the Czech, Norwegian, Swedish, Suomi, French, Russian, Turkish, Polish and Korean cases
        /// change the visible text.
        /// </summary>
        internal string Navigation_Hardware
        {
            get
            {
                // The result depends only on enumAvailableLanguages as read at this moment.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Hardweare";
                    case AvailableLanguages.English:
                        return "Hardware";
                    case AvailableLanguages.Norwegian:
                        return "Maskinvare";
                    case AvailableLanguages.Espanol:
                        return "Hardware";
                    case AvailableLanguages.Swedish:
                        return "Hårdvara";          // maskinvara = programvara och hardvara
                    case AvailableLanguages.Deutsch:
                        return "Hardware";
                    case AvailableLanguages.Suomi:
                        return "Ohjelmisto";
                    case AvailableLanguages.Danish:
                        return "Hardware";
                    case AvailableLanguages.Dutch:
                        return "Hardware";
                    case AvailableLanguages.French:
                        return "Materiel";
                    case AvailableLanguages.Italian:
                        return "Hardware";
                    case AvailableLanguages.Russian:
                        return "Оборудование";
                    case AvailableLanguages.Turkish:
                        return "donanım";   // donanim
                    case AvailableLanguages.Polish:
                        return "Sprzêt";   // sprzet
                    case AvailableLanguages.Korean:
                        return "하드웨어";
                    // Fallback for unlisted enum values.
                    default:
                        return "Hardware";
                }
            }
        }
        /// <summary>
        /// Returns the label for a mode selector. Danish and French return the English "Mode", and
        /// Norwegian, Deutsch and Dutch share "Modus". The Swedish value is longer than the rest
        /// because it names 2D/3D in the label itself, which should be kept in mind wherever the
        /// label has limited room.
        /// </summary>
        internal string Navigation_Mode
        {
            get
            {
                // Evaluated again on each read, so the label follows a language change without
                // further work.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Mod";
                    case AvailableLanguages.English:
                        return "Mode";
                    case AvailableLanguages.Norwegian:
                        return "Modus";
                    case AvailableLanguages.Espanol:
                        return "Modo";
                    case AvailableLanguages.Swedish:
                        return "2D/3D Körläge";
                    case AvailableLanguages.Deutsch:
                        return "Modus";
                    case AvailableLanguages.Suomi:
                        return "Kaivuutapa";
                    case AvailableLanguages.Danish:
                        return "Mode";
                    case AvailableLanguages.Dutch:
                        return "Modus";
                    case AvailableLanguages.French:
                        return "Mode";
                    case AvailableLanguages.Italian:
                        return "Modo";
                    case AvailableLanguages.Russian:
                        return "Режим";
                    case AvailableLanguages.Turkish:
                        return "Mod";
                    case AvailableLanguages.Polish:
                        return "Tryb";
                    case AvailableLanguages.Korean:
                        return "모드";
                    // English label for any language without its own case.
                    default:
                        return "Mode";
                }
            }
        }
        /// <summary>
        /// Returns the label for the regular mode choice, the counterpart of the Navigation_Mode
        /// label. The Swedish value carries a bracketed qualifier that no other language has, so
        /// its text is longer than the others.
        /// </summary>
        internal string Navigation_RegularMode
        {
            get
            {
                // Picks one literal by the current language; nothing is remembered between calls.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Normalní mod";
                    case AvailableLanguages.English:
                        return "Regular mode";
                    case AvailableLanguages.Norwegian:
                        return "Vanlig modus";
                    case AvailableLanguages.Espanol:
                        return "Modo normal";
                    case AvailableLanguages.Swedish:
                        return "Normal (ej GNSS)";
                    case AvailableLanguages.Deutsch:
                        return "Standardmodus";
                    case AvailableLanguages.Suomi:
                        return "Tavallinen";
                    case AvailableLanguages.Danish:
                        return "Normal mode";
                    case AvailableLanguages.Dutch:
                        return "Standaard modus";
                    case AvailableLanguages.French:
                        return "Mode standard";
                    case AvailableLanguages.Italian:
                        return "Modo normale";
                    case AvailableLanguages.Russian:
                        return "регуляр. режим";
                    case AvailableLanguages.Turkish:
                        return "Normal mod";  // normal mod
                    case AvailableLanguages.Polish:
                        return "Regularny tryb"; // normalny tryb
                    case AvailableLanguages.Korean:
                        return "일반 모드";
                    // Unlisted languages get "Regular mode".
                    default:
                        return "Regular mode";
                }
            }
        }
        /// <summary>
        /// Returns the label for the backup and import entry. Most values name both actions
        /// separated by a slash, but the Dutch, Polish and Korean values contain no slash and give
        /// a single term. Norwegian, Swedish, Danish and Deutsch return the same text as English.
        /// </summary>
        internal string Navigation_BackupImport
        {
            get
            {
                // The choice is made fresh on each read.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Záloha/Import";
                    case AvailableLanguages.English:
                        return "Backup/Import";
                    case AvailableLanguages.Norwegian:
                        return "Backup/Import";
                    case AvailableLanguages.Espanol:
                        return "Copia seg./importar";
                    case AvailableLanguages.Swedish:
                        return "Backup/Import";
                    case AvailableLanguages.Danish:
                        return "Backup/Import";
                    case AvailableLanguages.Deutsch:
                        return "Backup/Import";
                    case AvailableLanguages.Dutch:
                        return "Backup";
                    case AvailableLanguages.Suomi:
                        return "Varmuuskopio/Tuo tiedot";
                    case AvailableLanguages.French:
                        return "Sauvegarde/Importer";
                    case AvailableLanguages.Italian:
                        return "Backup/import";
                    case AvailableLanguages.Russian:
                        return "Резерв/Импорт";
                    case AvailableLanguages.Turkish:
                        return "Yedekleme/import";
                    case AvailableLanguages.Polish:
                        return "Kopia zapasowa";
                    case AvailableLanguages.Korean:
                        return "백업";
                    // English label for any other enum value.
                    default:
                        return "Backup/Import";
                }
            }
        }
        /// <summary>
        /// Returns one conjunction ("or" in English) meant to be placed between two alternatives in
        /// text built by the caller. Every value is lower case, so it reads naturally only in the
        /// middle of a sentence; a caller that starts a sentence with it must capitalise it itself.
        /// </summary>
        internal string Navigation_Or
        {
            get
            {
                // Read at call time; no spaces are included in any value, so the caller supplies
                // the spacing on both sides.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "nebo";
                    case AvailableLanguages.English:
                        return "or";
                    case AvailableLanguages.Norwegian:
                        return "eller";
                    case AvailableLanguages.Espanol:
                        return "o";
                    case AvailableLanguages.Swedish:
                        return "eller";
                    case AvailableLanguages.Danish:
                        return "eller";
                    case AvailableLanguages.Deutsch:
                        return "oder";
                    case AvailableLanguages.Dutch:
                        return "of";
                    case AvailableLanguages.Suomi:
                        return "tai";
                    case AvailableLanguages.French:
                        return "ou";
                    case AvailableLanguages.Italian:
                        return "o";
                    case AvailableLanguages.Russian:
                        return "или";
                    case AvailableLanguages.Turkish:
                        return "yada";
                    case AvailableLanguages.Polish:
                        return "lub";
                    case AvailableLanguages.Korean:
                        return "또는";
                    // English "or" for languages without a case.
                    default:
                        return "or";
                }
            }
        }
        /// <summary>
        /// Returns a single word for setting a value. Casing is mixed: the Deutsch, Dutch, Suomi,
        /// French, Italian and Turkish values start with a capital letter, while the Czech,
        /// English, Norwegian, Espanol, Swedish, Danish, Russian and Polish values are lower case.
        /// Where the word appears inside a longer text, this difference shows up for those
        /// languages.
        /// </summary>
        internal string Navigation_Set
        {
            get
            {
                // Each read returns the literal for the language current at that moment.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "nastav";
                    case AvailableLanguages.English:
                        return "set";
                    case AvailableLanguages.Norwegian:
                        return "satt";
                    case AvailableLanguages.Espanol:
                        return "establecer";
                    case AvailableLanguages.Swedish:
                        return "ange";
                    case AvailableLanguages.Danish:
                        return "sæt";
                    case AvailableLanguages.Deutsch:
                        return "Eingestellt";
                    case AvailableLanguages.Dutch:
                        return "Stel";
                    case AvailableLanguages.Suomi:
                        return "Aseta";
                    case AvailableLanguages.French:
                        return "Definir";
                    case AvailableLanguages.Italian:
                        return "Set";
                    case AvailableLanguages.Russian:
                        return "задать";                    // устанавливать
                    case AvailableLanguages.Turkish:
                        return "Ayar";  // ayarla
                    case AvailableLanguages.Polish:
                        return "ustaw";
                    case AvailableLanguages.Korean:
                        return "설정";
                    // Fallback to the lower-case English word.
                    default:
                        return "set";
                }
            }
        }
        /// <summary>
        /// Returns a word meaning that something has been chosen ("chosen" in English), meant to
        /// follow or precede other text. The Suomi and Italian values begin with a capital letter
        /// and the rest are lower case, so as with Navigation_Set the case of the result depends on
        /// the language.
        /// </summary>
        internal string Navigation_Choose 
        {
            get
            {
                // No caching: the switch picks a literal on every call.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "vybrán";
                    case AvailableLanguages.English:
                        return "chosen";
                    case AvailableLanguages.Norwegian:
                        return "valgt";
                    case AvailableLanguages.Espanol:
                        return "seleccionado";
                    case AvailableLanguages.Swedish:
                        return "vald";
                    case AvailableLanguages.Danish:
                        return "valg";
                    case AvailableLanguages.Deutsch:
                        return "gewählt";
                    case AvailableLanguages.Dutch:
                        return "gekozen";
                    case AvailableLanguages.Suomi:
                        return "Valittu";
                    case AvailableLanguages.French:
                        return "choisi";
                    case AvailableLanguages.Italian:
                        return "Selezionato";
                    case AvailableLanguages.Russian:
                        return "выбран";                    // выбрал
                    case AvailableLanguages.Turkish:
                        return "secilmis";
                    case AvailableLanguages.Polish:
                        return "wybierz";                   // wybrano
                    case AvailableLanguages.Korean:
                        return "선택";
                    // English "chosen" for any language without a case.
                    default:
                        return "chosen";
                }
            }
        }
        /// <summary>
        /// Returns the label for regional settings. Here the Espanol case is written before the
        /// English one, unlike in some other properties. That does not change the result, because
        /// each case label matches exactly one enum value.
        /// </summary>
        internal string Navigation_RegionalSettings
        {
            get
            {
                // The label follows enumAvailableLanguages as it stands when read.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Regionální nastavení";
                    case AvailableLanguages.Espanol:
                        return "Ajustes regionales";
                    case AvailableLanguages.English:
                        return "Regional settings";
                    case AvailableLanguages.Norwegian:
                        return "Regionale innstillinger";
                    case AvailableLanguages.Swedish:
                        return "Lokala inställningar";
                    case AvailableLanguages.Danish:
                        return "Regional indstilling";
                    case AvailableLanguages.Deutsch:
                        return "Regionale Einstellungen";
                    case AvailableLanguages.Dutch:
                        return "Lokale instellingen";
                    case AvailableLanguages.Suomi:
                        return "Maa-asetukset";
                    case AvailableLanguages.French:
                        return "Paramétres regionnaux";
                    case AvailableLanguages.Italian:
                        return "Settaggi locali";
                    case AvailableLanguages.Russian:
                        return "Региональные установки";
                    case AvailableLanguages.Turkish:
                        return "Bolgesel ayarlar";
                    case AvailableLanguages.Polish:
                        return "Ustawienia regionalne";
                    case AvailableLanguages.Korean:
                        return "사용자 세팅";
                    // Unlisted languages get "Regional settings".
                    default:
                        return "Regional settings";
                }
            }
    }
        /// <summary>
        /// Returns label text that introduces a list of languages. It is a string, not the
        /// AvailableLanguages enum it shares part of its name with. The Espanol, English,
        /// Norwegian, Polish and Korean values end with a colon while the others do not, so a
        /// caller that adds its own colon shows two for those languages.
        /// </summary>
        internal string Navigation_AvailableLanguages
        {
            get
            {
                // Evaluated per read, so after the language is changed the heading shows in the
                // new language the next time it is read.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Dostupné jazyky";
                    case AvailableLanguages.Espanol:
                        return "Idiomas disponibles:";
                    case AvailableLanguages.English:
                        return "Available languages:";
                    case AvailableLanguages.Norwegian:
                        return "Tilgjengelige språk:";
                    case AvailableLanguages.Swedish:
                        return "Tillgängliga språk";
                    case AvailableLanguages.Danish:
                        return "Tilgængeligt sprog";
                    case AvailableLanguages.Deutsch:
                        return "Verfügbare Sprachen";
                    case AvailableLanguages.Dutch:
                        return "Beschikbare talen";
                    case AvailableLanguages.Suomi:
                        return "Saatavilla olevat kielet";
                    case AvailableLanguages.French:
                        return "Languages disponibles";
                    case AvailableLanguages.Italian:
                        return "Lingue disponibili";
                    case AvailableLanguages.Russian:
                        return "Доступные языки";
                    case AvailableLanguages.Turkish:
                        return "mevcut diller";
                    case AvailableLanguages.Polish:
                        return "Dostêpne jêzyki:";
                    case AvailableLanguages.Korean:
                        return "사용 언어:";
                    // The English fallback ends with a colon, like the English case.
                    default:
                        return "Available languages:";
                }
            }
    }
        /// <summary>
        /// Returns the label for settings. The Czech and Swedish values here are identical to their
        /// values in Navigation_Setup, so in those two languages the Settings and Setup labels
        /// cannot be told apart by their text.
        /// </summary>
        internal string Navigation_Settings
        {
            get
            {
                // Picks the literal for the current language each time the property is read.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nastavení";
                    case AvailableLanguages.Espanol:
                        return "Ajustes";
                    case AvailableLanguages.English:
                        return "Settings";
                    case AvailableLanguages.Norwegian:
                        return "Innstillinger";
                    case AvailableLanguages.Swedish:
                        return "Inställningar";
                    case AvailableLanguages.Danish:
                        return "Indstillinger";
                    case AvailableLanguages.Deutsch:
                        return "Einstellungen";
                    case AvailableLanguages.Dutch:
                        return "Instellingen";
                    case AvailableLanguages.Suomi:
                        return "Asetukset";
                    case AvailableLanguages.French:
                        return "Paramètres";
                    case AvailableLanguages.Italian:
                        return "Settaggi";
                    case AvailableLanguages.Russian:
                        return "Настройки";
                    case AvailableLanguages.Turkish:
                        return "Ayarlar";       // ayarlar
                    case AvailableLanguages.Polish:
                        return "Ustawienia";      // ustawien
                    case AvailableLanguages.Korean:
                        return "세팅";
                    // English "Settings" for unlisted languages.
                    default:
                        return "Settings";
                }
            }
    }
        /// <summary>
        /// Returns the label for setup, a separate entry from Navigation_Settings. Deutsch and
        /// Dutch return the English word "Setup". As noted for Navigation_Settings, Czech and
        /// Swedish give the same text in both properties.
        /// </summary>
        internal string Navigation_Setup
        {
            get
            {
                // No state is kept; each read runs the switch again.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nastavení";
                    case AvailableLanguages.English:
                        return "Setup";
                    case AvailableLanguages.Norwegian:
                        return "Oppsett";
                    case AvailableLanguages.Espanol:
                        return "Configuración";
                    case AvailableLanguages.Swedish:
                        return "Inställningar";
                    case AvailableLanguages.Danish:
                        return "Opsætning";
                    case AvailableLanguages.Deutsch:
                        return "Setup";
                    case AvailableLanguages.Dutch:
                        return "Setup";
                    case AvailableLanguages.Suomi:
                        return "Laitteisto";
                    case AvailableLanguages.French:
                        return "Paramétrer";
                    case AvailableLanguages.Italian:
                        return "Configurazione";
                    case AvailableLanguages.Russian:
                        return "Установка";
                    case AvailableLanguages.Turkish:
                        return "Konfigurasyon";     // konfigurasyonu
                    case AvailableLanguages.Polish:
                        return "konfiguracja";
                    case AvailableLanguages.Korean:
                        return "셋업";
                    // Fallback to the English "Setup".
                    default:
                        return "Setup";
                }
            }
    }
        /// <summary>
        /// Returns the label for the admin entry. Only English, Norwegian, Deutsch, Swedish,
        /// Danish, Dutch and Suomi have cases, and every one of them except Suomi returns "Admin",
        /// the same as the default. For every other language, and for all listed ones but Suomi,
        /// the visible text is therefore the same.
        /// </summary>
        internal string Navigation_Admin
        {
            get
            {
                // Any language needing its own word has to be given a case here; without one the
                // default applies.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Admin";
                    case AvailableLanguages.Norwegian:
                        return "Admin";
                    case AvailableLanguages.Deutsch:
                        return "Admin";
                    case AvailableLanguages.Swedish:
                        return "Admin";
                    case AvailableLanguages.Danish:
                        return "Admin";
                    case AvailableLanguages.Dutch:
                        return "Admin";
                    case AvailableLanguages.Suomi:
                        return "Ylläpitäjä";
                    // Covers Czech, Espanol, French, Italian, Russian, Turkish, Polish, Korean and
                    // any other enum value.
                    default:
                        return "Admin";
                }
            }
    }
        /// <summary>
        /// Returns the label for logging. Only English, Norwegian, Deutsch, Swedish, Danish, Dutch
        /// and Suomi have cases. Deutsch and Danish return the English text, so only the Norwegian,
        /// Swedish, Dutch and Suomi cases change what is shown.
        /// </summary>
        internal string Navigation_LogPossibility
        {
            get
            {
                // Languages without a case reach the default and show the English text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Log possibility";
                    case AvailableLanguages.Norwegian:
                        return "Logge muligheter";
                    case AvailableLanguages.Deutsch:
                        return "Log possibility";
                    case AvailableLanguages.Swedish:
                        return "Loggning";
                    case AvailableLanguages.Danish:
                        return "Log possibility";
                    case AvailableLanguages.Dutch:
                        return "Log-mogelijkheid";
                    case AvailableLanguages.Suomi:
                        return "Kirjauksen mahdollisuus";
                    // English fallback shared by the eight languages with no case here.
                    default:
                        return "Log possibility";
                }
            }
    }
        /// <summary>
        /// Returns the label for the computer entry. Deutsch, Dutch and Italian return the English
        /// word "Computer", the same as the default.
        /// </summary>
        internal string Navigation_Computer
        {
            get
            {
                // The literal is chosen by the language value current at the time of the call.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Počitač";
                    case AvailableLanguages.Espanol:
                        return "Computadora";
                    case AvailableLanguages.English:
                        return "Computer";
                    case AvailableLanguages.Norwegian:
                        return "Datamaskin";
                    case AvailableLanguages.Swedish:
                        return "Dator";
                    case AvailableLanguages.Danish:
                        return "Datamaskine";
                    case AvailableLanguages.Deutsch:
                        return "Computer";
                    case AvailableLanguages.Dutch:
                        return "Computer";
                    case AvailableLanguages.Suomi:
                        return "Tietokone";
                    case AvailableLanguages.French:
                        return "Ordinateur";
                    case AvailableLanguages.Italian:
                        return "Computer";
                    case AvailableLanguages.Russian:
                        return "Компьютер";
                    case AvailableLanguages.Turkish:
                        return "Bilgisayar";     // bilgisayar
                    case AvailableLanguages.Polish:
                        return "Komputer";      // komputer
                    case AvailableLanguages.Korean:
                        return "컴퓨터";
                    // Fallback for enum values without a case.
                    default:
                        return "Computer";
                }
            }
        }
        /// <summary>
        /// Returns the word for creating something new. The Espanol value covers both grammatical
        /// genders with a slash, so it can stand before either kind of noun; every other language
        /// gives a single form.
        /// </summary>
        internal string Navigation_New
        {
            get
            {
                // Re-evaluated on each read; nothing is stored.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nový";
                    case AvailableLanguages.Espanol:
                        return "Nuevo/a";
                    case AvailableLanguages.English:
                        return "New";
                    case AvailableLanguages.Norwegian:
                        return "Ny";
                    case AvailableLanguages.Swedish:
                        return "Ny";
                    case AvailableLanguages.Danish:
                        return "Ny";
                    case AvailableLanguages.Deutsch:
                        return "Neu";
                    case AvailableLanguages.Dutch:
                        return "Nieuw";
                    case AvailableLanguages.Suomi:
                        return "Uusi";
                    case AvailableLanguages.French:
                        return "Nouveau";
                    case AvailableLanguages.Italian:
                        return "Nuovo";
                    case AvailableLanguages.Russian:
                        return "Новый";
                    case AvailableLanguages.Turkish:
                        return "yeni";
                    case AvailableLanguages.Polish:
                        return "Nowy";
                    case AvailableLanguages.Korean:
                        return "신규";
                    // English "New" for unlisted languages.
                    default:
                        return "New";
                }
            }
        }
        /// <summary>
        /// Returns the text for an affirmative answer, such as a Yes button. Norwegian, Swedish,
        /// Danish, Deutsch and Dutch share "Ja", and Espanol and Italian share "Si". The Turkish
        /// and Polish values start with a capital letter, as their button text requires.
        /// </summary>
        internal string Navigation_Yes
        {
            get
            {
                // Read on every call, so a dialog built after a language change uses the new word.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Ano";
                    case AvailableLanguages.Espanol:
                        return "Si";
                    case AvailableLanguages.English:
                        return "Yes";
                    case AvailableLanguages.Norwegian:
                        return "Ja";
                    case AvailableLanguages.Swedish:
                        return "Ja";
                    case AvailableLanguages.Danish:
                        return "Ja";
                    case AvailableLanguages.Deutsch:
                        return "Ja";
                    case AvailableLanguages.Dutch:
                        return "Ja";
                    case AvailableLanguages.Suomi:
                        return "Kyllä";
                    case AvailableLanguages.French:
                        return "Oui";
                    case AvailableLanguages.Italian:
                        return "Si";
                    case AvailableLanguages.Russian:
                        return "Да";
                    case AvailableLanguages.Turkish:
                        return "Evet";  // evet
                    case AvailableLanguages.Polish:
                        return "Tak";  // tak
                    case AvailableLanguages.Korean:
                        return "예";
                    // Fallback to the English "Yes".
                    default:
                        return "Yes";
                }
            }
    }
        /// <summary>
        /// Returns the text for a confirm button. Every case displays the same two letters "OK", so
        /// this label does not vary visibly between languages.
        /// </summary>
        internal string Navigation_OK
        {
            get
            {
                // The switch still runs on every read, like the other properties, and picks a
                // literal by enumAvailableLanguages.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "OK";
                    case AvailableLanguages.Espanol:
                        return "OK";
                    case AvailableLanguages.English:
                        return "OK";
                    case AvailableLanguages.Norwegian:
                        return "OK";
                    case AvailableLanguages.Swedish:
                        return "OK";
                    case AvailableLanguages.Danish:
                        return "OK";
                    case AvailableLanguages.Deutsch:
                        return "OK";
                    case AvailableLanguages.Dutch:
                        return "OK";
                    case AvailableLanguages.Suomi:
                        return "OK";
                    case AvailableLanguages.French:
                        return "OK";
                    case AvailableLanguages.Italian:
                        return "OK";
                    case AvailableLanguages.Russian:
                        return "ОК";
                    case AvailableLanguages.Turkish:
                        return "OK";
                    case AvailableLanguages.Polish:
                        return "OK";
                    case AvailableLanguages.Korean:
                        return "OK";
                    // Fallback giving the same text as the listed cases.
                    default:
                        return "OK";
                }
            }
        }
        /// <summary>
        /// Returns the text for a negative answer, such as a No button. Polish has no case here, so
        /// it reaches the default and gets the English "No". Espanol, English and Italian also
        /// return "No" explicitly. Swedish and Danish share "Nej".
        /// </summary>
        internal string Navigation_No
        {
            get
            {
                // Each read selects one literal; the Polish result comes only from the default
                // branch below.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Ne";
                    case AvailableLanguages.Espanol:
                        return "No";
                    case AvailableLanguages.English:
                        return "No";
                    case AvailableLanguages.Norwegian:
                        return "Nei";
                    case AvailableLanguages.Swedish:
                        return "Nej";
                    case AvailableLanguages.Danish:
                        return "Nej";
                    case AvailableLanguages.Deutsch:
                        return "Nein";
                    case AvailableLanguages.Dutch:
                        return "Nee";
                    case AvailableLanguages.Suomi:
                        return "Ei";
                    case AvailableLanguages.French:
                        return "Non";
                    case AvailableLanguages.Italian:
                        return "No";
                    case AvailableLanguages.Russian:
                        return "Нет";
                    case AvailableLanguages.Turkish:
                        return "Hayir";      // hayir
                    case AvailableLanguages.Korean:
                        return "아니";
                    // Reached by Polish and by any other enum value without a case, giving "No".
                    default:
                        return "No";
                }
            }
        }
        /// <summary>
        /// Returns the text for "none". Only English, Norwegian, Deutsch, Swedish, Danish, Dutch
        /// and Suomi have cases. English, Deutsch and Danish return "No", the same as the default
        /// and as the English Navigation_No. Dutch and Suomi also match their Navigation_No values,
        /// so in those languages the two properties cannot be told apart by their text.
        /// </summary>
        internal string Navigation_None
        {
            get
            {
                // Unlisted languages, including Czech, Espanol, French, Italian, Russian, Turkish,
                // Polish and Korean, fall to the default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "No";
                    case AvailableLanguages.Norwegian:
                        return "Ingen";
                    case AvailableLanguages.Deutsch:
                        return "No";
                    case AvailableLanguages.Swedish:
                        return "Saknas";
                    case AvailableLanguages.Danish:
                        return "No";
                    case AvailableLanguages.Dutch:
                        return "Nee";
                    case AvailableLanguages.Suomi:
                        return "Ei";
                    // English fallback, identical to the English case.
                    default:
                        return "No";
                }
            }
    }
        /// <summary>
        /// Returns the text for a cancel button. Norwegian and Swedish share "Avbryt", and the
        /// Turkish value is lower case while the other Latin-script values start with a capital
        /// letter.
        /// </summary>
        internal string Navigation_Cancel
        {
            get
            {
                // Picks the literal for the current language on every read; a dialog opened after
                // a language change shows the new word.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zrušit";
                    case AvailableLanguages.Espanol:
                        return "Cancelar";
                    case AvailableLanguages.English:
                        return "Cancel";
                    case AvailableLanguages.Norwegian:
                        return "Avbryt";
                    case AvailableLanguages.Swedish:
                        return "Avbryt";
                    case AvailableLanguages.Danish:
                        return "Afbryd";
                    case AvailableLanguages.Deutsch:
                        return "Abbrechen";
                    case AvailableLanguages.Dutch:
                        return "Annuleren";
                    case AvailableLanguages.Suomi:
                        return "Peruuta";
                    case AvailableLanguages.French:
                        return "Abandonner";
                    case AvailableLanguages.Italian:
                        return "Cancella";
                    case AvailableLanguages.Russian:
                        return "Отмена";
                    case AvailableLanguages.Turkish:
                        return "iptal";     // iptal
                    case AvailableLanguages.Polish:
                        return "Przerwij";
                    case AvailableLanguages.Korean:
                        return "취소";
                    // Fallback to the English "Cancel" for any language without its own case.
                    default:
                        return "Cancel";
                }
            }
        }

        #endregion
    }
}
