/*
 * Supplies the navigation and validation labels of a multilingual user interface as read-only
 * string properties. Each getter switches on SelectedLanguage and returns the text for that
 * language. The language is read on every access and nothing is cached, so the text always follows
 * the language selected at the moment of reading. Every switch ends in a default branch that
 * returns English, so any language without its own case gets the English text. Two pairs of
 * properties return sentence fragments rather than whole sentences, and each pair is read together
 * to build one message.
 */
using ZalriVia;


namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Only Norwegian, Swedish and Dutch have their own text here. Every other language,
        /// including Deutsch and French, which have cases in neighbouring properties, falls through
        /// to the English default "From".
        /// </summary>
        public string Navigation_From
        {
            get
            {
                // The switch runs again on every get, so a change of language shows up at the next
                // read of this property. A label that copied the string once keeps the old text
                // until it reads the property again.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Fra";
                    case AvailableLanguages.Swedish:
                        return "Från";
                    case AvailableLanguages.Dutch:
                        return "Van";
                    // A C# switch may name each enum member only once, so a new translation needs
                    // one new case; a second case for the same language would not compile. The
                    // order of the case labels has no effect on which text is returned.
                    default:
                        return "From";
                }
            }
        }

        /// <summary>
        /// Nine languages have their own case. Danish, Deutsch, Dutch, Espanol, Italian and any
        /// other value get the English "Hardware". Each string comes back exactly as written,
        /// casing included: the Turkish entry starts with a lowercase letter and the others start
        /// with a capital.
        /// </summary>
        public string Navigation_Hardware
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Hardweare";
                    case AvailableLanguages.Norwegian:
                        return "Maskinvare";
                    case AvailableLanguages.Russian:
                        return "Оборудование";
                    case AvailableLanguages.Swedish:
                        return "Hårdvara";
                    case AvailableLanguages.Suomi:
                        return "Ohjelmisto";
                    case AvailableLanguages.French:
                        return "Materiel";
                    case AvailableLanguages.Turkish:
                        return "donanım";
                    case AvailableLanguages.Polish:
                        return "Sprzêt";
                    case AvailableLanguages.Korean:
                        return "하드웨어";
                    default:
                        return "Hardware";
                }
            }
        }

        /// <summary>
        /// Danish, French and Norwegian all return the same string, "Importer", so the returned
        /// text alone does not show which language is selected. Czech, Polish and Turkish have no
        /// case and get the English "Import".
        /// </summary>
        public string Navigation_Import
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Importer";
                    case AvailableLanguages.Deutsch:
                        return "Importieren";
                    case AvailableLanguages.Dutch:
                        return "Importeren";
                    case AvailableLanguages.Espanol:
                        return "Importar";
                    case AvailableLanguages.French:
                        return "Importer";
                    case AvailableLanguages.Italian:
                        return "Importa";
                    case AvailableLanguages.Korean:
                        return "불러오기";
                    case AvailableLanguages.Norwegian:
                        return "Importer";
                    case AvailableLanguages.Russian:
                        return "Импорт";
                    case AvailableLanguages.Suomi:
                        return "Tuo";
                    case AvailableLanguages.Swedish:
                        return "Importera";
                    default:
                        return "Import";
                }
            }
        }

        /// <summary>
        /// Casing varies by case: the Danish, Russian and Suomi entries start with a capital, and
        /// the others, including the English default, start lowercase. A caller that places this
        /// word at the start of a sentence gets a lowercase start for most languages. Turkish has
        /// no case and gets "imported".
        /// </summary>
        public string Navigation_Imported
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "importovano";
                    case AvailableLanguages.Danish:
                        return "Importeret";
                    case AvailableLanguages.Deutsch:
                        return "importiert";
                    case AvailableLanguages.Dutch:
                        return "geïmporteerd";
                    case AvailableLanguages.Espanol:
                        return "importado";
                    case AvailableLanguages.French:
                        return "importè";
                    case AvailableLanguages.Italian:
                        return "importato";
                    case AvailableLanguages.Korean:
                        return "불러옴";
                    case AvailableLanguages.Norwegian:
                        return "importert";
                    case AvailableLanguages.Polish:
                        return "importowany";
                    case AvailableLanguages.Russian:
                        return "Импортировано";
                    case AvailableLanguages.Suomi:
                        return "Tuotu";
                    case AvailableLanguages.Swedish:
                        return "importerad";
                    default:
                        return "imported";
                }
            }
        }

        /// <summary>
        /// Norwegian is the only translated case. For example, with Swedish selected the switch
        /// finds no match and returns "In use".
        /// </summary>
        public string Navigation_InUse
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "I bruk";
                    default:
                        return "In use";
                }
            }
        }

        /// <summary>
        /// Every language named anywhere in these properties has its own case here, fourteen in
        /// all. The default "Language" is reached only by a value that none of these cases names.
        /// Norwegian and Swedish return the same string, "Språk".
        /// </summary>
        public string Navigation_Language
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Jazyk";
                    case AvailableLanguages.Danish:
                        return "Sprog";
                    case AvailableLanguages.Deutsch:
                        return "Sprache";
                    case AvailableLanguages.Dutch:
                        return "Taal";
                    case AvailableLanguages.Espanol:
                        return "Idioma";
                    case AvailableLanguages.French:
                        return "Langue";
                    case AvailableLanguages.Italian:
                        return "Lingua";
                    case AvailableLanguages.Korean:
                        return "표시 언어";
                    case AvailableLanguages.Norwegian:
                        return "Språk";
                    case AvailableLanguages.Polish:
                        return "Jêzyk";
                    case AvailableLanguages.Russian:
                        return "Язык";
                    case AvailableLanguages.Suomi:
                        return "Kieli";
                    case AvailableLanguages.Swedish:
                        return "Språk";
                    case AvailableLanguages.Turkish:
                        return "Dil";
                    default:
                        return "Language";
                }
            }
        }

        /// <summary>
        /// Four languages have their own text. Danish, Deutsch, Czech and the rest get "Log
        /// possibility".
        /// </summary>
        public string Navigation_LogPossibility
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Log-mogelijkheid";
                    case AvailableLanguages.Norwegian:
                        return "Logge muligheter";
                    case AvailableLanguages.Suomi:
                        return "Kirjauksen mahdollisuus";
                    case AvailableLanguages.Swedish:
                        return "Loggning";
                    default:
                        return "Log possibility";
                }
            }
        }

        /// <summary>
        /// The same three languages that Navigation_NewMessages translates (Dutch, Norwegian,
        /// Swedish) are translated here, so the two labels switch between English and a translation
        /// together.
        /// </summary>
        public string Navigation_Messages
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Berichten";
                    case AvailableLanguages.Norwegian:
                        return "Meldinger";
                    case AvailableLanguages.Swedish:
                        return "Meddelanden";
                    default:
                        return "Messages";
                }
            }
        }

        /// <summary>
        /// Six cases return the identical "Meter": Danish, Deutsch, Dutch, Korean, Norwegian and
        /// Swedish. The Korean entry uses Latin letters, unlike the other Korean strings in this
        /// class. The English default is spelled "Metre", and Turkish, which has no case, gets that
        /// default.
        /// </summary>
        public string Navigation_Metre
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Metr";
                    case AvailableLanguages.Danish:
                        return "Meter";
                    case AvailableLanguages.Deutsch:
                        return "Meter";
                    case AvailableLanguages.Dutch:
                        return "Meter";
                    case AvailableLanguages.Espanol:
                        return "Metro";
                    case AvailableLanguages.French:
                        return "Mètre";
                    case AvailableLanguages.Italian:
                        return "Metro";
                    case AvailableLanguages.Korean:
                        return "Meter";
                    case AvailableLanguages.Norwegian:
                        return "Meter";
                    case AvailableLanguages.Polish:
                        return "Metry";
                    case AvailableLanguages.Russian:
                        return "Метр";
                    case AvailableLanguages.Suomi:
                        return "Metri";
                    case AvailableLanguages.Swedish:
                        return "Meter";
                    default:
                        return "Metre";
                }
            }
        }

        /// <summary>
        /// Several languages share a string: Czech and Turkish return "Mod", while Deutsch, Dutch
        /// and Norwegian return "Modus". The Swedish entry, "2D/3D Körläge", is much longer than
        /// the rest, so whatever displays this label must allow for that width. French has no case
        /// and gets "Mode".
        /// </summary>
        public string Navigation_Mode
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Mod";
                    case AvailableLanguages.Deutsch:
                        return "Modus";
                    case AvailableLanguages.Dutch:
                        return "Modus";
                    case AvailableLanguages.Espanol:
                        return "Modo";
                    case AvailableLanguages.Italian:
                        return "Modo";
                    case AvailableLanguages.Korean:
                        return "모드";
                    case AvailableLanguages.Norwegian:
                        return "Modus";
                    case AvailableLanguages.Polish:
                        return "Tryb";
                    case AvailableLanguages.Russian:
                        return "Режим";
                    case AvailableLanguages.Suomi:
                        return "Kaivuutapa";
                    case AvailableLanguages.Swedish:
                        return "2D/3D Körläge";
                    case AvailableLanguages.Turkish:
                        return "Mod";
                    default:
                        return "Mode";
                }
            }
        }

        /// <summary>
        /// The Deutsch entry is only "Joystick" and the Swedish entry does not mention a side,
        /// while the Dutch, Norwegian, Polish, Suomi and default texts name the left joystick. Any
        /// change of wording has to be made per case, because no text is shared between them.
        /// </summary>
        public string Navigation_MoveJoystick
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "Joystick";
                    case AvailableLanguages.Dutch:
                        return "Beweeg linker joystick";
                    case AvailableLanguages.Norwegian:
                        return "Beveg venstre joystick";
                    case AvailableLanguages.Polish:
                        return "Porusz lewym Joystick'iem";
                    case AvailableLanguages.Suomi:
                        return "Liikuta vasenta ohjainta";
                    case AvailableLanguages.Swedish:
                        return "Rör joystick";
                    default:
                        return "Move left joystick";
                }
            }
        }

        /// <summary>
        /// Returns the opening fragment of a message whose closing fragment comes from
        /// Navigation_MustBePosSecondPart. Neither fragment carries a leading or trailing space, so
        /// the code that joins them must add one. For Deutsch, "Die Nummer muss" plus a space plus
        /// "positiv sein" gives "Die Nummer muss positiv sein". Both halves read SelectedLanguage
        /// separately, so a language change between the two reads mixes two languages in one
        /// message.
        /// </summary>
        public string Navigation_MustBePosFirstPart
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Musí být čislo";
                    case AvailableLanguages.Danish:
                        return "Tallet må";
                    case AvailableLanguages.Deutsch:
                        return "Die Nummer muss";
                    case AvailableLanguages.Dutch:
                        return "Getal moet";
                    case AvailableLanguages.Espanol:
                        return "Debe ser numérico";
                    case AvailableLanguages.French:
                        return "Nombre doit";
                    case AvailableLanguages.Italian:
                        return "Deve essere un numero";
                    case AvailableLanguages.Korean:
                        return "숫자는 반드시";
                    case AvailableLanguages.Norwegian:
                        return "Tallet må";
                    case AvailableLanguages.Polish:
                        return "Numer musi";
                    case AvailableLanguages.Russian:
                        return "Число должно";
                    case AvailableLanguages.Suomi:
                        return "Numeron pitää";
                    case AvailableLanguages.Swedish:
                        return "Värdet ska";
                    case AvailableLanguages.Turkish:
                        return "mutlaka numara";
                    default:
                        return "Number must";
                }
            }
        }

        /// <summary>
        /// The pairing with Navigation_MustBePosFirstPart is by language, so changing one
        /// language's wording here means checking that language's first part too. Trailing
        /// punctuation is not uniform. The Norwegian, Dutch, Korean, Polish and default entries end
        /// with a period and the rest do not, so a caller that appends its own period gets two for
        /// those languages. Swedish is listed out of the usual order, which has no effect on the
        /// result.
        /// </summary>
        public string Navigation_MustBePosSecondPart
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "kladné císlo";
                    case AvailableLanguages.Swedish:
                        return "måste vara positivt";
                    case AvailableLanguages.Danish:
                        return "må være positivt";
                    case AvailableLanguages.Norwegian:
                        return "må være positivt.";
                    case AvailableLanguages.Deutsch:
                        return "positiv sein";
                    case AvailableLanguages.Dutch:
                        return "positief zijn.";
                    case AvailableLanguages.Espanol:
                        return "ser positivo";
                    case AvailableLanguages.French:
                        return "etre positif";
                    case AvailableLanguages.Italian:
                        return "Positivo";
                    case AvailableLanguages.Korean:
                        return "양수여야 합니다.";
                    case AvailableLanguages.Polish:
                        return "byæ dodatni.";
                    case AvailableLanguages.Russian:
                        return "быть положительным";
                    case AvailableLanguages.Suomi:
                        return "olla positiivinen";
                    case AvailableLanguages.Turkish:
                        return "artı deger";
                    default:
                        return "be positiv.";
                }
            }
        }

        /// <summary>
        /// Most languages get their own word. Danish, Norwegian and Swedish share one return
        /// through stacked case labels.
        /// </summary>
        public string Navigation_New
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Nový";
                    // These case labels have no statements of their own, so each one falls into
                    // the next, and Danish, Norwegian and Swedish all return "Ny". C# allows this
                    // fall-through only for empty labels; putting a statement under one of them
                    // would need its own return.
                    case AvailableLanguages.Danish:
                    case AvailableLanguages.Norwegian:
                    case AvailableLanguages.Swedish:
                        return "Ny";
                    case AvailableLanguages.Deutsch:
                        return "Neu";
                    case AvailableLanguages.Dutch:
                        return "Nieuw";
                    case AvailableLanguages.Espanol:
                        return "Nuevo/a";
                    case AvailableLanguages.French:
                        return "Nouveau";
                    case AvailableLanguages.Italian:
                        return "Nuovo";
                    case AvailableLanguages.Korean:
                        return "신규";
                    case AvailableLanguages.Polish:
                        return "Nowy";
                    case AvailableLanguages.Russian:
                        return "Новый";
                    case AvailableLanguages.Suomi:
                        return "Uusi";
                    case AvailableLanguages.Turkish:
                        return "yeni";
                    default:
                        return "New";
                }
            }
        }

        /// <summary>
        /// Dutch, Norwegian and Swedish are translated, matching Navigation_Messages. Every other
        /// language gets "New messages", so the two message labels stay in the same language as
        /// each other.
        /// </summary>
        public string Navigation_NewMessages
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Nieuwe berichten";
                    case AvailableLanguages.Norwegian:
                        return "Nye meldinger";
                    case AvailableLanguages.Swedish:
                        return "Nytt meddelande";
                    default:
                        return "New messages";
                }
            }
        }

        /// <summary>
        /// Fourteen languages have a case, and the Deutsch text is "Weiter". Only a value that none
        /// of these cases names reaches the English "Next".
        /// </summary>
        public string Navigation_Next
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Další";
                    case AvailableLanguages.Danish:
                        return "Næste";
                    case AvailableLanguages.Deutsch:
                        return "Weiter";
                    case AvailableLanguages.Dutch:
                        return "Volgende";
                    case AvailableLanguages.Espanol:
                        return "Siguiente";
                    case AvailableLanguages.French:
                        return "Suivant";
                    case AvailableLanguages.Italian:
                        return "Seguente";
                    case AvailableLanguages.Korean:
                        return "다음";
                    case AvailableLanguages.Norwegian:
                        return "Neste";
                    case AvailableLanguages.Polish:
                        return "Nastêpny";
                    case AvailableLanguages.Russian:
                        return "Далее";
                    case AvailableLanguages.Suomi:
                        return "Seuraava";
                    case AvailableLanguages.Swedish:
                        return "Nästa";
                    case AvailableLanguages.Turkish:
                        return "Sonraki";
                    default:
                        return "Next";
                }
            }
        }

        /// <summary>
        /// Eleven languages have a case. Espanol, Italian and Polish have none and get the English
        /// "No".
        /// </summary>
        public string Navigation_No
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Ne";
                    case AvailableLanguages.Danish:
                        return "Nej";
                    case AvailableLanguages.Deutsch:
                        return "Nein";
                    case AvailableLanguages.Dutch:
                        return "Nee";
                    case AvailableLanguages.French:
                        return "Non";
                    case AvailableLanguages.Korean:
                        return "아니";
                    case AvailableLanguages.Norwegian:
                        return "Nei";
                    case AvailableLanguages.Russian:
                        return "Нет";
                    case AvailableLanguages.Suomi:
                        return "Ei";
                    case AvailableLanguages.Swedish:
                        return "Nej";
                    case AvailableLanguages.Turkish:
                        return "Hayir";
                    default:
                        return "No";
                }
            }
        }

        /// <summary>
        /// The Dutch entry "Nee" and the Suomi entry "Ei" are the same strings that Navigation_No
        /// returns for those languages. Code that compares displayed text therefore cannot tell
        /// "None" from "No" in Dutch or Suomi and should compare something other than these
        /// strings.
        /// </summary>
        public string Navigation_None
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Nee";
                    case AvailableLanguages.Norwegian:
                        return "Ingen";
                    case AvailableLanguages.Suomi:
                        return "Ei";
                    case AvailableLanguages.Swedish:
                        return "Saknas";
                        
                    default:
                        return "None";
                }
            }
        }

        /// <summary>
        /// Returns the opening fragment paired with Navigation_NotAValidSecondPart. For the
        /// default, "Not a" plus a space plus "valid number" gives "Not a valid number"; for
        /// Deutsch, "keine" and "gültige Zahl" give "keine gültige Zahl". Casing differs between
        /// languages: the Danish, Deutsch, Espanol, Italian and Russian entries start lowercase and
        /// the rest start with a capital. The Polish "Nie" is also the Polish text of
        /// Navigation_NotChoosen.
        /// </summary>
        public string Navigation_NotAValidFirstPart
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Neni";
                    case AvailableLanguages.Danish:
                        return "ikke et";
                    case AvailableLanguages.Deutsch:
                        return "keine";
                    case AvailableLanguages.Dutch:
                        return "Geen";
                    case AvailableLanguages.Espanol:
                        return "no es";
                    case AvailableLanguages.French:
                        return "Pas un";
                    case AvailableLanguages.Italian:
                        return "non è";
                    case AvailableLanguages.Korean:
                        return "사용 할 수";
                    case AvailableLanguages.Norwegian:
                        return "Ikke et";
                    case AvailableLanguages.Polish:
                        return "Nie";
                    case AvailableLanguages.Russian:
                        return "не";
                    case AvailableLanguages.Suomi:
                        return "Ei ole";
                    case AvailableLanguages.Swedish:
                        return "Inte ett";
                    case AvailableLanguages.Turkish:
                        return "Degil";
                    default:
                        return "Not a";
                }
            }
        }

        /// <summary>
        /// All fifteen branches, the default included, end without punctuation, so the caller
        /// decides how the sentence ends. This differs from Navigation_MustBePosSecondPart, where
        /// some entries carry their own period.
        /// </summary>
        public string Navigation_NotAValidSecondPart
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "platné číslo";
                    case AvailableLanguages.Danish:
                        return "gyldigt tal";
                    case AvailableLanguages.Deutsch:
                        return "gültige Zahl";
                    case AvailableLanguages.Dutch:
                        return "geldig getal";
                    case AvailableLanguages.Espanol:
                        return "número válido";
                    case AvailableLanguages.French:
                        return "nombre valide";
                    case AvailableLanguages.Italian:
                        return "número valido";
                    case AvailableLanguages.Korean:
                        return "없는 값";
                    case AvailableLanguages.Norwegian:
                        return "gyldig tall";
                    case AvailableLanguages.Polish:
                        return "b³êdny numer";
                    case AvailableLanguages.Russian:
                        return "верный номер";
                    case AvailableLanguages.Suomi:
                        return "valittu numero";
                    case AvailableLanguages.Swedish:
                        return "giltigt värde";
                    case AvailableLanguages.Turkish:
                        return "gecerli numara";
                    default:
                        return "valid number";
                }
            }
        }

        /// <summary>
        /// Danish has no case here, although it has one in many other properties, so a Danish
        /// selection shows the English "not choosen". The French, Polish, Suomi and Swedish entries
        /// start with a capital and the others start lowercase.
        /// </summary>
        public string Navigation_NotChoosen
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "neni vybráno";
                    case AvailableLanguages.Deutsch:
                        return "nicht ausgewählt";
                    case AvailableLanguages.Dutch:
                        return "niet gekozen";
                    case AvailableLanguages.Espanol:
                        return "no seleccionado";
                    case AvailableLanguages.French:
                        return "Non choisi";
                    case AvailableLanguages.Italian:
                        return "non selezionato";
                    case AvailableLanguages.Korean:
                        return "아니요";
                    case AvailableLanguages.Norwegian:
                        return "ikke valgt";
                    case AvailableLanguages.Polish:
                        return "Nie";
                    case AvailableLanguages.Russian:
                        return "не выбран";
                    case AvailableLanguages.Suomi:
                        return "Ei valittu";
                    case AvailableLanguages.Swedish:
                        return "Ej vald";
                    case AvailableLanguages.Turkish:
                        return "secim yapilmadi";
                    default:
                        return "not choosen";
                }
            }
        }

        /// <summary>
        /// Russian is the only language with its own branch. Every other language, including ones
        /// translated elsewhere in this class, gets the Latin "OK".
        /// </summary>
        public string Navigation_OK
        { 
            get {
                switch (SelectedLanguage)
                {
                    // The letters in this string are Cyrillic. It looks the same as the Latin "OK"
                    // in the default branch but is a different string, so an ordinal comparison of
                    // this label against "OK" is false when Russian is selected.
                    case AvailableLanguages.Russian:
                        return "ОК";
                    default:
                        return "OK";
                }
            }
        }

        /// <summary>
        /// Korean has a case here but none in Navigation_OneTouchRef. With Korean selected, this
        /// label shows Korean text while the shorter reference label shows the English "One touch
        /// ref". Danish, Polish and Russian have no case and get the English default. Entry length
        /// varies widely; the Suomi text is several times longer than the English one, so the
        /// displaying control has to fit the longest entry.
        /// </summary>
        public string Navigation_OneTouchLengthRef
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Stlačit pro délku referencování";
                    case AvailableLanguages.Deutsch:
                        return "Länge Sofortreferenz";
                    case AvailableLanguages.Dutch:
                        return "Snel-ref-lengte";
                    case AvailableLanguages.Espanol:
                        return "Longitud ref.un toque";
                    case AvailableLanguages.French:
                        return "une touche de référence longueur";
                    case AvailableLanguages.Italian:
                        return "rifer. lunghezza";
                    case AvailableLanguages.Korean:
                        return "원터치 계획면 길이";
                    case AvailableLanguages.Norwegian:
                        return "Ett-trykk ref lengde";
                    case AvailableLanguages.Suomi:
                        return "Yhden kosketuksen referenssin pituus";
                    case AvailableLanguages.Swedish:
                        return "En trycks referens längd";
                    case AvailableLanguages.Turkish:
                        return "Tek Dokunus Ref. Uzunlugu";
                    default:
                        return "One touch ref length";
                }
            }
        }

        /// <summary>
        /// Ten languages have their own case, and Korean, Danish, Polish and Russian get the
        /// English "One touch ref". Changes to this wording usually need a matching change in
        /// Navigation_OneTouchLengthRef, whose entries repeat this text with a length term added in
        /// most languages.
        /// </summary>
        public string Navigation_OneTouchRef
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Stlačit pro referencování";
                    case AvailableLanguages.Deutsch:
                        return "Sofortreferenz";
                    case AvailableLanguages.Dutch:
                        return "Snel-ref";
                    case AvailableLanguages.Espanol:
                        return "Ref.un toque";
                    case AvailableLanguages.French:
                        return "une touche réf";
                    case AvailableLanguages.Italian:
                        return "Rifer.quota";
                    case AvailableLanguages.Norwegian:
                        return "Ett-trykk ref";
                    case AvailableLanguages.Suomi:
                        return "Yhden kosketuksen referenssi";
                    case AvailableLanguages.Swedish:
                        return "En trycks referens";
                    case AvailableLanguages.Turkish:
                        return "Tek dokunus ref.";
                    default:
                        return "One touch ref";
                }
            }
        }
    }
}
