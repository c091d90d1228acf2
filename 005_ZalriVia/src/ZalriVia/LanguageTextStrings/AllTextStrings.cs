/*
 * Supplies user-interface text in the language chosen when the object is built, with one read-only
 * property per phrase or letter. Each property getter switches on the stored language value and
 * returns a fixed literal. A language with no case in that switch, or any enum value outside the
 * listed cases, falls through to an English default returned after the switch. No getter caches or
 * changes state, so properties can be read any number of times and in any order once the
 * constructor has run. The language cannot be changed later; a caller needing another language
 * must create a new instance.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;

using System.Windows.Forms;

namespace ZalriVia.LanguageTextStrings
{
    /// <summary>
    /// Holds the selected language and a form reference. The text properties read only the language
    /// field, so two instances built with the same language return identical strings for every
    /// property.
    /// </summary>
    internal class AllTextStrings
    {
        /// <summary>
        /// Language chosen at construction. Only the constructor assigns it, and every getter's
        /// switch reads it, so this one value fixes the output of the whole object.
        /// </summary>
        private AvailableLanguages enumAvailableLanguages;
        /// <summary>
        /// Form reference handed in by the caller and kept for the lifetime of this object.
        /// </summary>
        private MainMenuForm mainMenuForm;

        /// <summary>
        /// Stores both arguments without validation. A language value that has no case in some
        /// property is accepted here and only shows up later, as that property's English fallback
        /// text.
        /// </summary>
        internal AllTextStrings(AvailableLanguages selectedLanguage, MainMenuForm mainMenuFormIncoming)
        {
            enumAvailableLanguages = selectedLanguage;
            // Stored as passed; no null check is made on the form reference.
            this.mainMenuForm = mainMenuFormIncoming;
        }

        /// <summary>
        /// Read-only view of the language given to the constructor. Callers can use it to see which
        /// language the strings come from, for example to decide whether a new instance is needed
        /// after the user picks another language.
        /// </summary>
        internal AvailableLanguages CurrentlySelectedLanguage
        {
            get { return enumAvailableLanguages; }
        }



        /// <summary>
        /// Has cases for Norwegian, English, Deutsch, Dutch, Swedish and Danish only. Deutsch and
        /// Danish hit their own cases but get the same English text as the fallback. Suomi, which
        /// has no case here, reaches the return after the switch and so gets that same result.
        /// </summary>
        internal string StandardMachineControl
        {
            get
            {
                // The switch has no default label, so an unmatched language leaves the switch
                // instead of returning, and the return after it supplies the text. Without that
                // final return the getter would not compile, because a code path would end without
                // a value.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Standard maskinstyring";
                    case AvailableLanguages.English:
                        return "Standard machine control";
                    case AvailableLanguages.Deutsch:
                        return "Standard machine control";
                    case AvailableLanguages.Dutch:
                        return "Standaard graafindicatie";
                    case AvailableLanguages.Swedish:
                        return "Standard Maskinkontroll";
                    case AvailableLanguages.Danish:
                        return "Standard machine control";
                }
                // Fallback shared by every language without a case in this property, including
                // Espanol, French, Italian, Russian, Turkish, Czech, Polish and Korean.
                return "Standard machine control";
            }
        }

        /// <summary>
        /// Four cases (Norwegian, English, Deutsch and Swedish) and the fallback all return the
        /// same word, so the result does not depend on the selected language. A translation added
        /// later for any other language needs its own case, or that language keeps using the
        /// fallback.
        /// </summary>
        internal string String_Support
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Support";
                    case AvailableLanguages.English:
                        return "Support";
                    case AvailableLanguages.Deutsch:
                        return "Support"; ;
                    case AvailableLanguages.Swedish:
                        return "Support";
                }
                // Dutch, Danish, Suomi and every other language without a case above arrive here.
                return "Support";
            }
        }


        /// <summary>
        /// Has a case for all fifteen languages referenced in this class: Norwegian, English,
        /// Deutsch, Dutch, Swedish, Danish, Suomi, Espanol, French, Italian, Russian, Turkish,
        /// Czech, Polish and Korean. The fallback is therefore reached only by an enum value
        /// outside these fifteen, such as an integer cast to the enum type.
        /// </summary>
        internal string String_Name
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Navn";
                    case AvailableLanguages.English:
                        return "Name";
                    case AvailableLanguages.Deutsch:
                        return "Name"; ;
                    case AvailableLanguages.Dutch:
                        return "Naam"; ;
                    case AvailableLanguages.Swedish:
                        return "Namn"; ;
                    case AvailableLanguages.Danish:
                        return "Navn"; ;
                    case AvailableLanguages.Suomi:
                        return "Nimi"; ;
                    case AvailableLanguages.Espanol:
                        return "Nombre";
                    case AvailableLanguages.French:
                        return "Nom";
                    case AvailableLanguages.Italian:
                        return "Nome";
                    case AvailableLanguages.Russian:
                        return "Имя";
                    // The Turkish entry starts with a lower-case letter, unlike the other entries
                    // here. A caller that needs a capitalised label would have to adjust it
                    // itself.
                    case AvailableLanguages.Turkish:
                        return "isim";
                    case AvailableLanguages.Czech:
                        return "Jméno";
                    case AvailableLanguages.Polish:
                        return "Nazwa";
                    case AvailableLanguages.Korean:
                        return "이름";
                }
                // Reached only when the stored value matches none of the fifteen cases above.
                return "Name";
            }
        }


        /// <summary>
        /// Covers all fifteen languages. Capitalisation is not uniform: most entries are upper
        /// case, but Danish, Italian and Turkish are mixed or lower case. A caller that needs all
        /// capitals, for example in a dialog caption, must convert the returned text itself.
        /// </summary>
        internal string String_WARNING
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "ADVARSEL";
                    case AvailableLanguages.English:
                        return "WARNING";
                    case AvailableLanguages.Deutsch:
                        return "ACHTUNG"; ;
                    case AvailableLanguages.Dutch:
                        return "WAARSCHUWING"; ;
                    case AvailableLanguages.Swedish:
                        return "VARNING"; ;
                    case AvailableLanguages.Danish:
                        return "Advarsel"; ;
                    case AvailableLanguages.Suomi:
                        return "VAROITUS"; ;
                    case AvailableLanguages.Espanol:
                        return "AVISO";
                    case AvailableLanguages.French:
                        return "ATTENTION";
                    case AvailableLanguages.Italian:
                        return "Avviso";
                    case AvailableLanguages.Russian:
                        return "СИГНАЛ";
                    case AvailableLanguages.Turkish:
                        return "ikaz";
                    case AvailableLanguages.Czech:
                        return "Varovaní";
                    case AvailableLanguages.Polish:
                        return "UWAGA";
                    case AvailableLanguages.Korean:
                        return "경고";
                }
                // English fallback, reached only by a value outside the fifteen cases.
                return "WARNING";
            }
        }


        /// <summary>
        /// Prompt text for a delete confirmation, with a case for each of the fifteen languages.
        /// Punctuation differs by entry: Swedish, French, Italian and Turkish already end with a
        /// question mark, Espanol opens with an inverted one, French begins with a space, and the
        /// rest end without punctuation. A caller that appends an item name and a question mark
        /// gets different results per language. For example, English plus " X?" gives "Are you sure
        /// you want to delete X?".
        /// </summary>
        internal string String_AreYouSureYouWantToDelete
        {
            get
            {
                // Danish and Italian entries begin in lower case, so the text as returned is not
                // always sentence-cased.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Er du sikker på at du vil slette";
                    case AvailableLanguages.English:
                        return "Are you sure you want to delete";
                    case AvailableLanguages.Deutsch:
                        return "Sind Sie sicher, dass gelöscht werden soll"; ;
                    case AvailableLanguages.Dutch:
                        return "Bevestig verwijderen"; ;
                    case AvailableLanguages.Swedish:
                        return "Är det säkert att du vill radera?"; ;
                    case AvailableLanguages.Danish:
                        return "er du sikker på at du vil slette"; ;
                    case AvailableLanguages.Suomi:
                        return "Oletko varma että haluat poistaa"; ;
                    case AvailableLanguages.Espanol:
                        return "¿Desea eliminar";
                    case AvailableLanguages.French:
                        return " Etes vous sur de vouloir effacer?";
                    case AvailableLanguages.Italian:
                        return "sicuro di voler cancellare?";
                    case AvailableLanguages.Russian:
                        return "Уверены, что хотите удалить";
                    case AvailableLanguages.Turkish:
                        return "silecekmisiniz?";
                    case AvailableLanguages.Czech:
                        return "Urcite chcete smazat";
                    case AvailableLanguages.Polish:
                        return "Czy chcesz usun¹æ";
                    case AvailableLanguages.Korean:
                        return "정말 삭제 할 까요";
                }
                // Same English text as the English case, used for any value outside the fifteen.
                return "Are you sure you want to delete"; ;
            }
        }





        /// <summary>
        /// Has all fifteen cases. English, Norwegian, Dutch, Swedish, Danish and Polish return the
        /// same word as the fallback through their own cases. Because each of these has its own
        /// case, editing only the fallback would not change what they show.
        /// </summary>
        internal string String_Start
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Start";
                    case AvailableLanguages.English:
                        return "Start";
                    case AvailableLanguages.Deutsch:
                        return "Starten"; ;
                    case AvailableLanguages.Dutch:
                        return "Start"; ;
                    case AvailableLanguages.Swedish:
                        return "Start"; ;
                    case AvailableLanguages.Danish:
                        return "Start"; ;
                    case AvailableLanguages.Suomi:
                        return "Aloita"; ;
                    case AvailableLanguages.Espanol:
                        return "Iniciar";
                    case AvailableLanguages.French:
                        return "Demarrer";
                    case AvailableLanguages.Italian:
                        return "Inizio";
                    case AvailableLanguages.Russian:
                        return "Старт";
                    case AvailableLanguages.Turkish:
                        return "Basla";
                    case AvailableLanguages.Czech:
                        return "Začni";
                    case AvailableLanguages.Polish:
                        return "Start";
                    case AvailableLanguages.Korean:
                        return "시작";
                }
                // English fallback, reached only by values outside the fifteen cases.
                return "Start"; ;
            }
        }

        /// <summary>
        /// Has fourteen cases; Danish has none and so receives the fallback. Deutsch, Dutch,
        /// Italian, Turkish and Polish return the same spelling as the fallback, but through their
        /// own cases.
        /// </summary>
        internal string String_Stop
        {
            get
            {
                // Cases are listed in a different order from the neighbouring properties. Order
                // does not affect matching, because each case label is a distinct constant; a
                // second case for a language already listed would be a compile error.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Stopp";
                    case AvailableLanguages.English:
                        return "Stop";
                    case AvailableLanguages.Deutsch:
                        return "Stop"; ;
                    case AvailableLanguages.Swedish:
                        return "Stopp"; ;
                    case AvailableLanguages.Suomi:
                        return "Seis"; ;
                    case AvailableLanguages.Dutch:
                        return "Stop"; ;
                    case AvailableLanguages.French:
                        return "Arreter";
                    case AvailableLanguages.Italian:
                        return "Stop";
                    case AvailableLanguages.Russian:
                        return "Стоп";
                    case AvailableLanguages.Turkish:
                        return "Stop";
                    case AvailableLanguages.Czech:
                        return "Ukončit";
                    case AvailableLanguages.Espanol:
                        return "Parar";
                    case AvailableLanguages.Polish:
                        return "Stop";
                    case AvailableLanguages.Korean:
                        return "중지";
                }
                // Value used by Danish and by any enum value outside the listed cases.
                return "Stop"; ;
            }
        }



        /// <summary>
        /// Has all fifteen cases. The English case and the fallback both return the same word.
        /// Changing only one of them would make English users see different text from a language
        /// that reaches the fallback.
        /// </summary>
        internal string String_Done
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ferdig";
                    // English uses the same word as the fallback after the switch; keep the two in
                    // step if either changes.
                    case AvailableLanguages.English:
                        return "Complete";
                    case AvailableLanguages.Deutsch:
                        return "Abgeschlossen"; ;
                    case AvailableLanguages.Dutch:
                        return "Compleet"; ;
                    case AvailableLanguages.Swedish:
                        return "Klart"; ;
                    case AvailableLanguages.Danish:
                        return "Færdig"; ;
                    case AvailableLanguages.Suomi:
                        return "Valmistunut"; ;
                    case AvailableLanguages.Espanol:
                        return "Completado";
                    case AvailableLanguages.French:
                        return "Fini";
                    case AvailableLanguages.Italian:
                        return "Completato";
                    case AvailableLanguages.Russian:
                        return "Завершить";
                    case AvailableLanguages.Turkish:
                        return "bitti";
                    case AvailableLanguages.Czech:
                        return "Dokončit";
                    case AvailableLanguages.Polish:
                        return "Kompletne";
                    case AvailableLanguages.Korean:
                        return "완료";
                }
                // English fallback, reached only by a value outside the fifteen cases.
                return "Complete"; ;
            }
        }



        /// <summary>
        /// Has all fifteen cases, listed in yet another order. Norwegian, English, Danish, Dutch
        /// and French share one spelling, and Deutsch, Swedish, Czech and Polish share another,
        /// each through its own case.
        /// </summary>
        internal string String_Type
        {
            get
            {
                // Each language needs its own label here, so adding a language to the enum without
                // a case in this switch silently gives it the fallback.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Type";
                    case AvailableLanguages.English:
                        return "Type";
                    case AvailableLanguages.Deutsch:
                        return "Typ"; ;
                    case AvailableLanguages.Swedish:
                        return "Typ"; ;
                    case AvailableLanguages.Suomi:
                        return "Tyyppi"; ;
                    case AvailableLanguages.Danish:
                        return "Type"; ;
                    case AvailableLanguages.Dutch:
                        return "Type"; ;
                    case AvailableLanguages.Espanol:
                        return "Teclear";
                    case AvailableLanguages.French:
                        return "Type";
                    case AvailableLanguages.Italian:
                        return "Tipo";
                    case AvailableLanguages.Russian:
                        return "Тип";
                    case AvailableLanguages.Turkish:
                        return "Tip";
                    case AvailableLanguages.Czech:
                        return "Typ";
                    case AvailableLanguages.Polish:
                        return "Typ";
                    case AvailableLanguages.Korean:
                        return "타입";
                }
                // English fallback, reached only by values outside the fifteen cases.
                return "Type"; ;
            }
        }


        /// <summary>
        /// Has all fifteen cases. Norwegian, Swedish and Danish share one spelling, each through a
        /// separate case.
        /// </summary>
        internal string String_Result
        {
            get
            {
                // Switching on the stored language is the only input; the getter never reads the
                // form reference.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Resultat";
                    case AvailableLanguages.English:
                        return "Result";
                    case AvailableLanguages.Deutsch:
                        return "Ergebnis"; ;
                    case AvailableLanguages.Dutch:
                        return "Resultaat"; ;
                    case AvailableLanguages.Swedish:
                        return "Resultat"; ;
                    case AvailableLanguages.Danish:
                        return "Resultat"; ;
                    case AvailableLanguages.Suomi:
                        return "Tulos"; ;
                    case AvailableLanguages.Espanol:
                        return "Resultado";
                    case AvailableLanguages.French:
                        return "Résultat";
                    case AvailableLanguages.Italian:
                        return "Risultato";
                    case AvailableLanguages.Russian:
                        return "Результат";
                    case AvailableLanguages.Turkish:
                        return "Sonuc";
                    case AvailableLanguages.Czech:
                        return "Výsledek";
                    case AvailableLanguages.Polish:
                        return "Rezultat";
                    case AvailableLanguages.Korean:
                        return "결과";
                }
                // English fallback, reached only by a value outside the fifteen cases.
                return "Result"; ;
            }
        }


        /// <summary>
        /// Has fourteen cases; Danish is absent and so gets the English fallback. Most entries are
        /// lower case, which suits joining with other text, for example a count and a space giving
        /// "3 deviations" in English. French, Italian and Swedish start with capitals, so such
        /// joined text varies in case by language.
        /// </summary>
        internal string String_Deviations
        {
            get
            {
                // Case order here differs again from the other properties; only the label values
                // matter for matching.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "avvik";
                    case AvailableLanguages.English:
                        return "deviations";
                    case AvailableLanguages.Dutch:
                        return "afwijkingen";
                    case AvailableLanguages.French:
                        return "Ecart";
                    case AvailableLanguages.Italian:
                        return "Deviazione";
                    case AvailableLanguages.Russian:
                        return "отклонения";
                    case AvailableLanguages.Swedish:
                        return "Avvikelse";
                    case AvailableLanguages.Turkish:
                        return "sapmalar";
                    case AvailableLanguages.Deutsch:
                        return "Abweichungen";
                    case AvailableLanguages.Czech:
                        return "odchylka";
                    case AvailableLanguages.Espanol:
                        return "desviaciones";
                    case AvailableLanguages.Polish:
                        return "odchylenia";
                    case AvailableLanguages.Korean:
                        return "편차";
                    case AvailableLanguages.Suomi:
                        return "poikkeavuudet";
                }
                // Returned for Danish and for any value outside the listed cases.
                return "deviations"; ;
            }
        }


        /// <summary>
        /// Has only six cases: Norwegian, English, Dutch, Deutsch, Swedish and Suomi. Danish,
        /// Espanol, French, Italian, Russian, Turkish, Czech, Polish and Korean have no case and
        /// get the English fallback. For example, with French selected the English word is
        /// returned.
        /// </summary>
        internal string String_Needed
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "behøves";
                    case AvailableLanguages.English:
                        return "needed";
                    case AvailableLanguages.Dutch:
                        return "nodig";
                    case AvailableLanguages.Deutsch:
                        return "notwendig";
                    // Swedish is the only entry in this property that starts with a capital
                    // letter.
                    case AvailableLanguages.Swedish:
                        return "Behövs";
                    case AvailableLanguages.Suomi:
                        return "tarvittavat";
                }
                // English fallback shared by the nine languages without a case here.
                return "needed";
            }
        }


        /// <summary>
        /// Starts the single-letter properties. Like the phrases above, each switches over all
        /// fifteen languages and returns a one-character string, with a one-character fallback
        /// after the switch for any other value.
        /// </summary>
        internal string Letter_A
        {
            get
            {
                // Each language is listed explicitly even where the text matches the fallback.
                // Removing a case would not change that language's result only if its text equals
                // the fallback.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "A";
                    case AvailableLanguages.English:
                        return "A";
                    case AvailableLanguages.Espanol:
                        return "A";
                    case AvailableLanguages.French:
                        return "A";
                    case AvailableLanguages.Italian:
                        return "A";
                    case AvailableLanguages.Russian:
                        return "А";
                    case AvailableLanguages.Turkish:
                        return "A";
                    case AvailableLanguages.Czech:
                        return "A";
                    case AvailableLanguages.Deutsch:
                        return "A";
                    case AvailableLanguages.Swedish:
                        return "A";
                    case AvailableLanguages.Dutch:
                        return "A";
                    case AvailableLanguages.Danish:
                        return "A";
                    case AvailableLanguages.Suomi:
                        return "A";
                    case AvailableLanguages.Polish:
                        return "A";
                    case AvailableLanguages.Korean:
                        return "A";
                }
                // Returned for any enum value outside the fifteen cases.
                return "A";
            }
        }

        /// <summary>
        /// Fifteen cases, each returning a one-character string, plus a one-character fallback.
        /// </summary>
        internal string Letter_B
        {
            get
            {
                // In this property and the ones before it, Dutch is listed before Danish; from the
                // next letter on the two swap places. Neither order changes which case matches.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "B";
                    case AvailableLanguages.English:
                        return "B";
                    case AvailableLanguages.Espanol:
                        return "B";
                    case AvailableLanguages.French:
                        return "B";
                    case AvailableLanguages.Italian:
                        return "B";
                    case AvailableLanguages.Russian:
                        return "B";
                    case AvailableLanguages.Turkish:
                        return "B";
                    case AvailableLanguages.Czech:
                        return "B";
                    case AvailableLanguages.Deutsch:
                        return "B";
                    case AvailableLanguages.Swedish:
                        return "B";
                    case AvailableLanguages.Dutch:
                        return "B";
                    case AvailableLanguages.Danish:
                        return "B";
                    case AvailableLanguages.Suomi:
                        return "B";
                    case AvailableLanguages.Polish:
                        return "B";
                    case AvailableLanguages.Korean:
                        return "B";
                }
                // Fallback for a language value that has no case above.
                return "B";
            }
        }

        /// <summary>
        /// Fifteen cases and a fallback, each a one-character string; the switch reads only the
        /// language fixed at construction.
        /// </summary>
        internal string Letter_C
        {
            get
            {
                // An integer cast to the enum that matches no label here skips every case and
                // reaches the return below.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "C";
                    case AvailableLanguages.English:
                        return "C";
                    case AvailableLanguages.Espanol:
                        return "C";
                    case AvailableLanguages.French:
                        return "C";
                    case AvailableLanguages.Italian:
                        return "C";
                    case AvailableLanguages.Russian:
                        return "C";
                    case AvailableLanguages.Turkish:
                        return "C";
                    case AvailableLanguages.Czech:
                        return "C";
                    case AvailableLanguages.Deutsch:
                        return "C";
                    case AvailableLanguages.Swedish:
                        return "C";
                    case AvailableLanguages.Dutch:
                        return "C";
                    case AvailableLanguages.Danish:
                        return "C";
                    case AvailableLanguages.Suomi:
                        return "C";
                    case AvailableLanguages.Polish:
                        return "C";
                    case AvailableLanguages.Korean:
                        return "C";
                }
                // Fallback letter used when no case matched.
                return "C";
            }
        }

        /// <summary>
        /// From this property on, Danish is listed before Dutch; the fifteen languages covered are
        /// the same as in the earlier letters.
        /// </summary>
        internal string Letter_D
        {
            get
            {
                // Fifteen explicit cases; a new enum member without a case here falls through to
                // the value below.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "D";
                    case AvailableLanguages.English:
                        return "D";
                    case AvailableLanguages.Espanol:
                        return "D";
                    case AvailableLanguages.French:
                        return "D";
                    case AvailableLanguages.Italian:
                        return "D";
                    case AvailableLanguages.Russian:
                        return "D";
                    case AvailableLanguages.Turkish:
                        return "D";
                    case AvailableLanguages.Czech:
                        return "D";
                    case AvailableLanguages.Deutsch:
                        return "D";
                    case AvailableLanguages.Swedish:
                        return "D";
                    case AvailableLanguages.Danish:
                        return "D";
                    case AvailableLanguages.Dutch:
                        return "D";
                    case AvailableLanguages.Suomi:
                        return "D";
                    case AvailableLanguages.Polish:
                        return "D";
                    case AvailableLanguages.Korean:
                        return "D";
                }
                // Fallback for any value outside the fifteen cases.
                return "D";
            }
        }


        /// <summary>
        /// Fifteen cases plus a fallback, all one-character strings, chosen by the language stored
        /// at construction.
        /// </summary>
        internal string Letter_E
        {
            get
            {
                // The getter has no side effects, so it can be called during form layout as often
                // as needed.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "E";
                    case AvailableLanguages.English:
                        return "E";
                    case AvailableLanguages.Espanol:
                        return "E";
                    case AvailableLanguages.French:
                        return "E";
                    case AvailableLanguages.Italian:
                        return "E";
                    case AvailableLanguages.Russian:
                        return "E";
                    case AvailableLanguages.Turkish:
                        return "E";
                    case AvailableLanguages.Czech:
                        return "E";
                    case AvailableLanguages.Deutsch:
                        return "E";
                    case AvailableLanguages.Swedish:
                        return "E";
                    case AvailableLanguages.Danish:
                        return "E";
                    case AvailableLanguages.Dutch:
                        return "E";
                    case AvailableLanguages.Suomi:
                        return "E";
                    case AvailableLanguages.Polish:
                        return "E";
                    case AvailableLanguages.Korean:
                        return "E";
                }
                // Reached only when the stored language matches none of the cases.
                return "E";
            }
        }


        /// <summary>
        /// Fifteen cases plus a fallback, each returning a one-character string.
        /// </summary>
        internal string Letter_F
        {
            get
            {
                // Same language list and order as the neighbouring letters; adding a language
                // means adding a case here as well as in every other property.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "F";
                    case AvailableLanguages.English:
                        return "F";
                    case AvailableLanguages.Espanol:
                        return "F";
                    case AvailableLanguages.French:
                        return "F";
                    case AvailableLanguages.Italian:
                        return "F";
                    case AvailableLanguages.Russian:
                        return "F";
                    case AvailableLanguages.Turkish:
                        return "F";
                    case AvailableLanguages.Czech:
                        return "F";
                    case AvailableLanguages.Deutsch:
                        return "F";
                    case AvailableLanguages.Swedish:
                        return "F";
                    case AvailableLanguages.Danish:
                        return "F";
                    case AvailableLanguages.Dutch:
                        return "F";
                    case AvailableLanguages.Suomi:
                        return "F";
                    case AvailableLanguages.Polish:
                        return "F";
                    case AvailableLanguages.Korean:
                        return "F";
                }
                // Fallback for values outside the fifteen cases.
                return "F";
            }
        }

        /// <summary>
        /// Fifteen cases plus a fallback, each a one-character string.
        /// </summary>
        internal string Letter_G
        {
            get
            {
                // A missing case for some language would not raise an error; that language would
                // quietly receive the fallback letter.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "G";
                    case AvailableLanguages.English:
                        return "G";
                    case AvailableLanguages.Espanol:
                        return "G";
                    case AvailableLanguages.French:
                        return "G";
                    case AvailableLanguages.Italian:
                        return "G";
                    case AvailableLanguages.Russian:
                        return "G";
                    case AvailableLanguages.Turkish:
                        return "G";
                    case AvailableLanguages.Czech:
                        return "G";
                    case AvailableLanguages.Deutsch:
                        return "G";
                    case AvailableLanguages.Swedish:
                        return "G";
                    case AvailableLanguages.Danish:
                        return "G";
                    case AvailableLanguages.Dutch:
                        return "G";
                    case AvailableLanguages.Suomi:
                        return "G";
                    case AvailableLanguages.Polish:
                        return "G";
                    case AvailableLanguages.Korean:
                        return "G";
                }
                // Fallback for any unmatched language value.
                return "G";
            }
        }

        /// <summary>
        /// Fifteen cases plus a fallback, each returning a one-character string.
        /// </summary>
        internal string Letter_H
        {
            get
            {
                // Only the stored language is read; the form reference kept by the constructor
                // plays no part in choosing the text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "H";
                    case AvailableLanguages.English:
                        return "H";
                    case AvailableLanguages.Espanol:
                        return "H";
                    case AvailableLanguages.French:
                        return "H";
                    case AvailableLanguages.Italian:
                        return "H";
                    case AvailableLanguages.Russian:
                        return "H";
                    case AvailableLanguages.Turkish:
                        return "H";
                    case AvailableLanguages.Czech:
                        return "H";
                    case AvailableLanguages.Deutsch:
                        return "H";
                    case AvailableLanguages.Swedish:
                        return "H";
                    case AvailableLanguages.Danish:
                        return "H";
                    case AvailableLanguages.Dutch:
                        return "H";
                    case AvailableLanguages.Suomi:
                        return "H";
                    case AvailableLanguages.Polish:
                        return "H";
                    case AvailableLanguages.Korean:
                        return "H";
                }
                // Returned when the stored value matches none of the fifteen cases.
                return "H";
            }
        }


        /// <summary>
        /// Fifteen cases plus a fallback, all one-character strings.
        /// </summary>
        internal string Letter_I
        {
            get
            {
                // Case labels must be unique constants, so listing a language twice here would
                // stop the class from compiling.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "I";
                    case AvailableLanguages.English:
                        return "I";
                    case AvailableLanguages.Espanol:
                        return "I";
                    case AvailableLanguages.French:
                        return "I";
                    case AvailableLanguages.Italian:
                        return "I";
                    case AvailableLanguages.Russian:
                        return "I";
                    case AvailableLanguages.Turkish:
                        return "I";
                    case AvailableLanguages.Czech:
                        return "I";
                    case AvailableLanguages.Deutsch:
                        return "I";
                    case AvailableLanguages.Swedish:
                        return "I";
                    case AvailableLanguages.Danish:
                        return "I";
                    case AvailableLanguages.Dutch:
                        return "I";
                    case AvailableLanguages.Suomi:
                        return "I";
                    case AvailableLanguages.Polish:
                        return "I";
                    case AvailableLanguages.Korean:
                        return "I";
                }
                // Fallback letter for values outside the listed cases.
                return "I";
            }
        }


        /// <summary>
        /// Fifteen cases plus a fallback, each a one-character string.
        /// </summary>
        internal string Letter_J
        {
            get
            {
                // The switch has no default label; the return after it plays that role for every
                // unmatched value.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "J";
                    case AvailableLanguages.English:
                        return "J";
                    case AvailableLanguages.Espanol:
                        return "J";
                    case AvailableLanguages.French:
                        return "J";
                    case AvailableLanguages.Italian:
                        return "J";
                    case AvailableLanguages.Russian:
                        return "J";
                    case AvailableLanguages.Turkish:
                        return "J";
                    case AvailableLanguages.Czech:
                        return "J";
                    case AvailableLanguages.Deutsch:
                        return "J";
                    case AvailableLanguages.Swedish:
                        return "J";
                    case AvailableLanguages.Danish:
                        return "J";
                    case AvailableLanguages.Dutch:
                        return "J";
                    case AvailableLanguages.Suomi:
                        return "J";
                    case AvailableLanguages.Polish:
                        return "J";
                    case AvailableLanguages.Korean:
                        return "J";
                }
                // Reached only by a value that none of the fifteen cases match.
                return "J";
            }
        }


        /// <summary>
        /// Fifteen cases plus a fallback, each returning a one-character string.
        /// </summary>
        internal string Letter_K
        {
            get
            {
                // Results depend only on the constructor's language argument, so repeated reads on
                // one instance always agree.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "K";
                    case AvailableLanguages.English:
                        return "K";
                    case AvailableLanguages.Espanol:
                        return "K";
                    case AvailableLanguages.French:
                        return "K";
                    case AvailableLanguages.Italian:
                        return "K";
                    case AvailableLanguages.Russian:
                        return "K";
                    case AvailableLanguages.Turkish:
                        return "K";
                    case AvailableLanguages.Czech:
                        return "K";
                    case AvailableLanguages.Deutsch:
                        return "K";
                    case AvailableLanguages.Swedish:
                        return "K";
                    case AvailableLanguages.Danish:
                        return "K";
                    case AvailableLanguages.Dutch:
                        return "K";
                    case AvailableLanguages.Suomi:
                        return "K";
                    case AvailableLanguages.Polish:
                        return "K";
                    case AvailableLanguages.Korean:
                        return "K";
                }
                // Fallback for any language value without a case above.
                return "K";
            }
        }


        /// <summary>
        /// Fifteen cases plus a fallback, all one-character strings.
        /// </summary>
        internal string Letter_L
        {
            get
            {
                // Same fifteen languages as the other letters; case order does not affect the
                // match.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "L";
                    case AvailableLanguages.English:
                        return "L";
                    case AvailableLanguages.Espanol:
                        return "L";
                    case AvailableLanguages.French:
                        return "L";
                    case AvailableLanguages.Italian:
                        return "L";
                    case AvailableLanguages.Russian:
                        return "L";
                    case AvailableLanguages.Turkish:
                        return "L";
                    case AvailableLanguages.Czech:
                        return "L";
                    case AvailableLanguages.Deutsch:
                        return "L";
                    case AvailableLanguages.Swedish:
                        return "L";
                    case AvailableLanguages.Danish:
                        return "L";
                    case AvailableLanguages.Dutch:
                        return "L";
                    case AvailableLanguages.Suomi:
                        return "L";
                    case AvailableLanguages.Polish:
                        return "L";
                    case AvailableLanguages.Korean:
                        return "L";
                }
                // Returned when no case matched.
                return "L";
            }
        }

        /// <summary>
        /// Fifteen cases plus a fallback, each a one-character string.
        /// </summary>
        internal string Letter_M
        {
            get
            {
                // A language added to the enum but not listed here gets the fallback below instead
                // of a compile error.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "M";
                    case AvailableLanguages.English:
                        return "M";
                    case AvailableLanguages.Espanol:
                        return "M";
                    case AvailableLanguages.French:
                        return "M";
                    case AvailableLanguages.Italian:
                        return "M";
                    case AvailableLanguages.Russian:
                        return "M";
                    case AvailableLanguages.Turkish:
                        return "M";
                    case AvailableLanguages.Czech:
                        return "M";
                    case AvailableLanguages.Deutsch:
                        return "M";
                    case AvailableLanguages.Swedish:
                        return "M";
                    case AvailableLanguages.Danish:
                        return "M";
                    case AvailableLanguages.Dutch:
                        return "M";
                    case AvailableLanguages.Suomi:
                        return "M";
                    case AvailableLanguages.Polish:
                        return "M";
                    case AvailableLanguages.Korean:
                        return "M";
                }
                // Fallback for values outside the fifteen cases.
                return "M";
            }
        }


        /// <summary>
        /// Every language returns the Latin capital N.
        /// </summary>
        internal string Letter_N
        {
            // Fifteen explicit cases precede the fallback; each case returns a one-character
            // string.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "N";
                    case AvailableLanguages.English:
                        return "N";
                    case AvailableLanguages.Espanol:
                        return "N";
                    case AvailableLanguages.French:
                        return "N";
                    case AvailableLanguages.Italian:
                        return "N";
                    case AvailableLanguages.Russian:
                        return "N";
                    case AvailableLanguages.Turkish:
                        return "N";
                    case AvailableLanguages.Czech:
                        return "N";
                    case AvailableLanguages.Deutsch:
                        return "N";
                    case AvailableLanguages.Swedish:
                        return "N";
                    case AvailableLanguages.Danish:
                        return "N";
                    case AvailableLanguages.Dutch:
                        return "N";
                    case AvailableLanguages.Suomi:
                        return "N";
                    case AvailableLanguages.Polish:
                        return "N";
                    case AvailableLanguages.Korean:
                        return "N";
                }
                // Fallback is the plain N.
                return "N";
            }
        }


        /// <summary>
        /// Fifteen cases plus a fallback, each returning a one-character string.
        /// </summary>
        internal string Letter_O
        {
            get
            {
                // Only the stored language drives the choice; the getter neither reads nor writes
                // any other state.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "O";
                    case AvailableLanguages.English:
                        return "O";
                    case AvailableLanguages.Espanol:
                        return "O";
                    case AvailableLanguages.French:
                        return "O";
                    case AvailableLanguages.Italian:
                        return "O";
                    case AvailableLanguages.Russian:
                        return "O";
                    case AvailableLanguages.Turkish:
                        return "O";
                    case AvailableLanguages.Czech:
                        return "O";
                    case AvailableLanguages.Deutsch:
                        return "O";
                    case AvailableLanguages.Swedish:
                        return "O";
                    case AvailableLanguages.Danish:
                        return "O";
                    case AvailableLanguages.Dutch:
                        return "O";
                    case AvailableLanguages.Suomi:
                        return "O";
                    case AvailableLanguages.Polish:
                        return "O";
                    case AvailableLanguages.Korean:
                        return "O";
                }
                // Fallback for a language value with no case above.
                return "O";
            }
        }


        /// <summary>
        /// Fifteen cases plus a fallback, all one-character strings.
        /// </summary>
        internal string Letter_P
        {
            get
            {
                // As in the other letters, every listed language has its own case, so changing the
                // fallback alone would not change their output.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "P";
                    case AvailableLanguages.English:
                        return "P";
                    case AvailableLanguages.Espanol:
                        return "P";
                    case AvailableLanguages.French:
                        return "P";
                    case AvailableLanguages.Italian:
                        return "P";
                    case AvailableLanguages.Russian:
                        return "P";
                    case AvailableLanguages.Turkish:
                        return "P";
                    case AvailableLanguages.Czech:
                        return "P";
                    case AvailableLanguages.Deutsch:
                        return "P";
                    case AvailableLanguages.Swedish:
                        return "P";
                    case AvailableLanguages.Danish:
                        return "P";
                    case AvailableLanguages.Dutch:
                        return "P";
                    case AvailableLanguages.Suomi:
                        return "P";
                    case AvailableLanguages.Polish:
                        return "P";
                    case AvailableLanguages.Korean:
                        return "P";
                }
                // Reached only by a value outside the fifteen cases.
                return "P";
            }
        }

        /// <summary>
        /// Fifteen cases plus a fallback, each a one-character string.
        /// </summary>
        internal string Letter_Q
        {
            get
            {
                // An out-of-range enum value skips every case here and uses the return below.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Q";
                    case AvailableLanguages.English:
                        return "Q";
                    case AvailableLanguages.Espanol:
                        return "Q";
                    case AvailableLanguages.French:
                        return "Q";
                    case AvailableLanguages.Italian:
                        return "Q";
                    case AvailableLanguages.Russian:
                        return "Q";
                    case AvailableLanguages.Turkish:
                        return "Q";
                    case AvailableLanguages.Czech:
                        return "Q";
                    case AvailableLanguages.Deutsch:
                        return "Q";
                    case AvailableLanguages.Swedish:
                        return "Q";
                    case AvailableLanguages.Danish:
                        return "Q";
                    case AvailableLanguages.Dutch:
                        return "Q";
                    case AvailableLanguages.Suomi:
                        return "Q";
                    case AvailableLanguages.Polish:
                        return "Q";
                    case AvailableLanguages.Korean:
                        return "Q";
                }
                // Fallback letter for unmatched values.
                return "Q";
            }
        }

        /// <summary>
        /// Fifteen cases plus a fallback, each returning a one-character string.
        /// </summary>
        internal string Letter_R
        {
            get
            {
                // Case order matches the surrounding letters; swapping entries would not change
                // which one matches.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "R";
                    case AvailableLanguages.English:
                        return "R";
                    case AvailableLanguages.Espanol:
                        return "R";
                    case AvailableLanguages.French:
                        return "R";
                    case AvailableLanguages.Italian:
                        return "R";
                    case AvailableLanguages.Russian:
                        return "R";
                    case AvailableLanguages.Turkish:
                        return "R";
                    case AvailableLanguages.Czech:
                        return "R";
                    case AvailableLanguages.Deutsch:
                        return "R";
                    case AvailableLanguages.Swedish:
                        return "R";
                    case AvailableLanguages.Danish:
                        return "R";
                    case AvailableLanguages.Dutch:
                        return "R";
                    case AvailableLanguages.Suomi:
                        return "R";
                    case AvailableLanguages.Polish:
                        return "R";
                    case AvailableLanguages.Korean:
                        return "R";
                }
                // Fallback for any value outside the listed cases.
                return "R";
            }
        }

        /// <summary>
        /// Fifteen cases plus a fallback, all one-character strings.
        /// </summary>
        internal string Letter_S
        {
            get
            {
                // The getter is a pure lookup on the stored language, so it can be read in any
                // order relative to the other properties.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "S";
                    case AvailableLanguages.English:
                        return "S";
                    case AvailableLanguages.Espanol:
                        return "S";
                    case AvailableLanguages.French:
                        return "S";
                    case AvailableLanguages.Italian:
                        return "S";
                    case AvailableLanguages.Russian:
                        return "S";
                    case AvailableLanguages.Turkish:
                        return "S";
                    case AvailableLanguages.Czech:
                        return "S";
                    case AvailableLanguages.Deutsch:
                        return "S";
                    case AvailableLanguages.Swedish:
                        return "S";
                    case AvailableLanguages.Danish:
                        return "S";
                    case AvailableLanguages.Dutch:
                        return "S";
                    case AvailableLanguages.Suomi:
                        return "S";
                    case AvailableLanguages.Polish:
                        return "S";
                    case AvailableLanguages.Korean:
                        return "S";
                }
                // Returned when no case matched.
                return "S";
            }
        }


        /// <summary>
        /// Fifteen cases plus a fallback, each a one-character string.
        /// </summary>
        internal string Letter_T
        {
            get
            {
                // A new language must be added here as well, or it receives the fallback below.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "T";
                    case AvailableLanguages.English:
                        return "T";
                    case AvailableLanguages.Espanol:
                        return "T";
                    case AvailableLanguages.French:
                        return "T";
                    case AvailableLanguages.Italian:
                        return "T";
                    case AvailableLanguages.Russian:
                        return "T";
                    case AvailableLanguages.Turkish:
                        return "T";
                    case AvailableLanguages.Czech:
                        return "T";
                    case AvailableLanguages.Deutsch:
                        return "T";
                    case AvailableLanguages.Swedish:
                        return "T";
                    case AvailableLanguages.Danish:
                        return "T";
                    case AvailableLanguages.Dutch:
                        return "T";
                    case AvailableLanguages.Suomi:
                        return "T";
                    case AvailableLanguages.Polish:
                        return "T";
                    case AvailableLanguages.Korean:
                        return "T";
                }
                // Fallback for values outside the fifteen cases.
                return "T";
            }
        }


        /// <summary>
        /// Fifteen cases plus a fallback, each returning a one-character string.
        /// </summary>
        internal string Letter_U
        {
            get
            {
                // Labels are distinct enum constants; a duplicate case would be a compile error
                // rather than a runtime choice.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "U";
                    case AvailableLanguages.English:
                        return "U";
                    case AvailableLanguages.Espanol:
                        return "U";
                    case AvailableLanguages.French:
                        return "U";
                    case AvailableLanguages.Italian:
                        return "U";
                    case AvailableLanguages.Russian:
                        return "U";
                    case AvailableLanguages.Turkish:
                        return "U";
                    case AvailableLanguages.Czech:
                        return "U";
                    case AvailableLanguages.Deutsch:
                        return "U";
                    case AvailableLanguages.Swedish:
                        return "U";
                    case AvailableLanguages.Danish:
                        return "U";
                    case AvailableLanguages.Dutch:
                        return "U";
                    case AvailableLanguages.Suomi:
                        return "U";
                    case AvailableLanguages.Polish:
                        return "U";
                    case AvailableLanguages.Korean:
                        return "U";
                }
                // Fallback for a language value with no case above.
                return "U";
            }
        }

        /// <summary>
        /// Fifteen cases plus a fallback, all one-character strings, selected by the language fixed
        /// at construction.
        /// </summary>
        internal string Letter_V
        {
            get
            {
                // Without the return after this switch the getter would not compile, because an
                // unmatched value would leave it without a result.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "V";
                    case AvailableLanguages.English:
                        return "V";
                    case AvailableLanguages.Espanol:
                        return "V";
                    case AvailableLanguages.French:
                        return "V";
                    case AvailableLanguages.Italian:
                        return "V";
                    case AvailableLanguages.Russian:
                        return "V";
                    case AvailableLanguages.Turkish:
                        return "V";
                    case AvailableLanguages.Czech:
                        return "V";
                    case AvailableLanguages.Deutsch:
                        return "V";
                    case AvailableLanguages.Swedish:
                        return "V";
                    case AvailableLanguages.Danish:
                        return "V";
                    case AvailableLanguages.Dutch:
                        return "V";
                    case AvailableLanguages.Suomi:
                        return "V";
                    case AvailableLanguages.Polish:
                        return "V";
                    case AvailableLanguages.Korean:
                        return "V";
                }
                // Fallback for any language value outside the fifteen cases.
                return "V";
            }
        }
    }
}
