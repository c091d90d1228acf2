/*
 * Supplies the display text for single letters, digits and navigation labels, choosing each value
 * from the current language in enumAvailableLanguages. Each member is a read-only property whose
 * getter switches on that language and returns a string literal. Nothing is cached, so a change of
 * language shows up on the next read of any property. A language with no case of its own in a
 * switch falls to the default branch, which holds the English or Latin text. Adding a language
 * means adding a case to each property that should differ from the default.
 */
using System.Collections.Generic;

namespace ZalriVia.LanguageTextStrings
{
    ///<summary>
    /// List of all text strings in all languages.
    ///</summary>
    internal partial class AllTextStrings
    {
        /// <summary>
        /// Every case and the default return "W", so the result is the same for every language. The
        /// switch still lets one language get its own form by changing a single case, without
        /// touching the callers.
        /// </summary>
        internal string Letter_W
        {
            // The getter reads enumAvailableLanguages on each access rather than storing a result,
            // so the value always follows the language set at the moment of the read.
            get
            {
                // The default label sits among the cases, but C# checks every case label first and
                // takes default only when none matches. For example, Norwegian below still reaches
                // its own case even though it is listed after default. Order of the labels
                // therefore does not change any result here.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "W"; }
                    case AvailableLanguages.Espanol: { return "W"; }
                    default: { return "W"; }
                    case AvailableLanguages.Norwegian: { return "W"; }
                    case AvailableLanguages.Swedish: { return "W"; }
                    case AvailableLanguages.Danish: { return "W"; }
                    case AvailableLanguages.Deutsch: { return "W"; }
                    case AvailableLanguages.Dutch: { return "W"; }
                    case AvailableLanguages.Suomi: { return "W"; }
                    case AvailableLanguages.French: { return "W"; }
                    case AvailableLanguages.Italian: { return "W"; }
                    case AvailableLanguages.Russian: { return "W"; }
                    case AvailableLanguages.Turkish: { return "W"; }
                    case AvailableLanguages.Polish: { return "W"; }
                    case AvailableLanguages.Korean: { return "W"; }
                }
            }
        }
        /// <summary>
        /// Same pattern as Letter_W. Czech, Espanol and the twelve further listed languages and the
        /// default all return "X", so the text does not vary by language.
        /// </summary>
        internal string Letter_X
        {
            get
            {
                // Because each branch returns directly, no branch falls through and no break is
                // needed. The compiler also sees that the getter always returns a value, since
                // default covers anything not listed.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "X"; }
                    case AvailableLanguages.Espanol: { return "X"; }
                    default: { return "X"; }
                    case AvailableLanguages.Norwegian: { return "X"; }
                    case AvailableLanguages.Swedish: { return "X"; }
                    case AvailableLanguages.Danish: { return "X"; }
                    case AvailableLanguages.Deutsch: { return "X"; }
                    case AvailableLanguages.Dutch: { return "X"; }
                    case AvailableLanguages.Suomi: { return "X"; }
                    case AvailableLanguages.French: { return "X"; }
                    case AvailableLanguages.Italian: { return "X"; }
                    case AvailableLanguages.Russian: { return "X"; }
                    case AvailableLanguages.Turkish: { return "X"; }
                    case AvailableLanguages.Polish: { return "X"; }
                    case AvailableLanguages.Korean: { return "X"; }
                }
            }
        }
        /// <summary>
        /// Returns "Y" in every branch, including the default. A language added later without a
        /// case here still gets "Y" through the default.
        /// </summary>
        internal string Letter_Y
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "Y"; }
                    case AvailableLanguages.Espanol: { return "Y"; }
                    default: { return "Y"; }
                    case AvailableLanguages.Norwegian: { return "Y"; }
                    case AvailableLanguages.Swedish: { return "Y"; }
                    case AvailableLanguages.Danish: { return "Y"; }
                    case AvailableLanguages.Deutsch: { return "Y"; }
                    case AvailableLanguages.Dutch: { return "Y"; }
                    case AvailableLanguages.Suomi: { return "Y"; }
                    case AvailableLanguages.French: { return "Y"; }
                    case AvailableLanguages.Italian: { return "Y"; }
                    case AvailableLanguages.Russian: { return "Y"; }
                    case AvailableLanguages.Turkish: { return "Y"; }
                    case AvailableLanguages.Polish: { return "Y"; }
                    case AvailableLanguages.Korean: { return "Y"; }
                }
            }
        }
        /// <summary>
        /// Returns "Z" in every branch and for the default. It is the last of the plain Latin
        /// letters in this group; the three letters that follow differ by language.
        /// </summary>
        internal string Letter_Z
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "Z"; }
                    case AvailableLanguages.Espanol: { return "Z"; }
                    default: { return "Z"; }
                    case AvailableLanguages.Norwegian: { return "Z"; }
                    case AvailableLanguages.Swedish: { return "Z"; }
                    case AvailableLanguages.Danish: { return "Z"; }
                    case AvailableLanguages.Deutsch: { return "Z"; }
                    case AvailableLanguages.Dutch: { return "Z"; }
                    case AvailableLanguages.Suomi: { return "Z"; }
                    case AvailableLanguages.French: { return "Z"; }
                    case AvailableLanguages.Italian: { return "Z"; }
                    case AvailableLanguages.Russian: { return "Z"; }
                    case AvailableLanguages.Turkish: { return "Z"; }
                    case AvailableLanguages.Polish: { return "Z"; }
                    case AvailableLanguages.Korean: { return "Z"; }
                }
            }
        }

        /// <summary>
        /// Unlike the plain letters, this one changes with the language. Swedish, Deutsch, Dutch
        /// and Suomi return "Ä", while Espanol, Norwegian, Danish, French, Italian, Russian,
        /// Turkish and Korean return "Æ". Czech and Polish have no case here, so they reach the
        /// default and also get "Æ". The same key can therefore show two different characters
        /// depending on the language setting.
        /// </summary>
        internal string Letter_Æ
        {
            get
            {
                // Worked example: with enumAvailableLanguages set to Danish the Danish case
                // returns "Æ"; set to Deutsch the Deutsch case returns "Ä"; set to Czech no case
                // matches and the default returns "Æ".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Espanol: { return "Æ"; }
                    default: { return "Æ"; }
                    case AvailableLanguages.Norwegian: { return "Æ"; }
                    // Swedish is one of the four languages that return "Ä" in place of "Æ". The
                    // next three properties follow the same split for their own characters.
                    case AvailableLanguages.Swedish: { return "Ä"; }
                    case AvailableLanguages.Danish: { return "Æ"; }
                    case AvailableLanguages.Deutsch: { return "Ä"; }
                    case AvailableLanguages.Dutch: { return "Ä"; }
                    case AvailableLanguages.Suomi: { return "Ä"; }
                    case AvailableLanguages.French: { return "Æ"; }
                    case AvailableLanguages.Italian: { return "Æ"; }
                    case AvailableLanguages.Russian: { return "Æ"; }
                    case AvailableLanguages.Turkish: { return "Æ"; }
                    case AvailableLanguages.Korean: { return "Æ"; }
                }
            }
        }
        /// <summary>
        /// Mirrors Letter_Æ with a second character pair. Swedish, Deutsch, Dutch and Suomi return
        /// "Ö"; every other listed language, and Czech and Polish through the default, return "Ø".
        /// </summary>
        internal string Letter_Ø
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Espanol: { return "Ø"; }
                    default: { return "Ø"; }
                    case AvailableLanguages.Norwegian: { return "Ø"; }
                    // Example: Swedish returns "Ö" here, while Norwegian two lines above returns
                    // "Ø", so switching between these two languages changes what this key shows.
                    case AvailableLanguages.Swedish: { return "Ö"; }
                    case AvailableLanguages.Danish: { return "Ø"; }
                    case AvailableLanguages.Deutsch: { return "Ö"; }
                    case AvailableLanguages.Dutch: { return "Ö"; }
                    case AvailableLanguages.Suomi: { return "Ö"; }
                    case AvailableLanguages.French: { return "Ø"; }
                    case AvailableLanguages.Italian: { return "Ø"; }
                    case AvailableLanguages.Russian: { return "Ø"; }
                    case AvailableLanguages.Turkish: { return "Ø"; }
                    case AvailableLanguages.Korean: { return "Ø"; }
                }
            }
        }
        /// <summary>
        /// Only Deutsch differs here, returning "Ü"; every other listed language and the default
        /// return "Å". So in Deutsch the three special letters read "Ä", "Ö", "Ü", while in
        /// Norwegian or Danish they read "Æ", "Ø", "Å".
        /// </summary>
        internal string Letter_Å
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Espanol: {return "Å";}
                    default: { return "Å"; }
                    case AvailableLanguages.Norwegian: {return "Å"; }
                    case AvailableLanguages.Swedish: {return "Å"; }
                    case AvailableLanguages.Danish: {return "Å"; }
                    // The single exception in this property. Removing this case would send Deutsch
                    // to the default and show "Å" instead of "Ü".
                    case AvailableLanguages.Deutsch: { return "Ü"; }
                    case AvailableLanguages.Dutch: {return "Å"; }
                    case AvailableLanguages.Suomi: { return "Å"; }
                    case AvailableLanguages.French: {return "Å"; }
                    case AvailableLanguages.Italian: { return "Å"; }
                    case AvailableLanguages.Russian: { return "Å"; }
                    case AvailableLanguages.Turkish: { return "Å"; }
                    case AvailableLanguages.Korean: { return "Å"; }
                }
            }
        }

        /// <summary>
        /// The digit properties return the same string in every branch. The value is a string
        /// rather than a char, so it can be joined directly with other text from this class.
        /// </summary>
        internal string Digit_Zero
        {
            get
            {
                // Every listed language and the default return "0"; no case changes the digit
                // form, so the result does not depend on enumAvailableLanguages.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "0"; }
                    case AvailableLanguages.Espanol: { return "0"; }
                    default: { return "0"; }
                    case AvailableLanguages.Norwegian: { return "0"; }
                    case AvailableLanguages.Swedish: { return "0"; }
                    case AvailableLanguages.Danish: { return "0"; }
                    case AvailableLanguages.Deutsch: { return "0"; }
                    case AvailableLanguages.Dutch: { return "0"; }
                    case AvailableLanguages.Suomi: { return "0"; }
                    case AvailableLanguages.French: { return "0"; }
                    case AvailableLanguages.Italian: { return "0"; }
                    case AvailableLanguages.Russian: { return "0"; }
                    case AvailableLanguages.Turkish: { return "0"; }
                    case AvailableLanguages.Polish: { return "0"; }
                    case AvailableLanguages.Korean: { return "0"; }
                }
            }
        }
        /// <summary>
        /// Returns "1" for every language. Same layout as Digit_Zero, with fifteen explicit cases
        /// plus the default.
        /// </summary>
        internal string Digit_One
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "1"; }
                    case AvailableLanguages.Espanol: { return "1"; }
                    default: { return "1"; }
                    case AvailableLanguages.Norwegian: { return "1"; }
                    case AvailableLanguages.Swedish: { return "1"; }
                    case AvailableLanguages.Danish: { return "1"; }
                    case AvailableLanguages.Deutsch: { return "1"; }
                    case AvailableLanguages.Dutch: { return "1"; }
                    case AvailableLanguages.Suomi: { return "1"; }
                    case AvailableLanguages.French: { return "1"; }
                    case AvailableLanguages.Italian: { return "1"; }
                    case AvailableLanguages.Russian: { return "1"; }
                    case AvailableLanguages.Turkish: { return "1"; }
                    case AvailableLanguages.Polish: { return "1"; }
                    case AvailableLanguages.Korean: { return "1"; }
                }
            }
        }
        /// <summary>
        /// Returns "2" for every language through the same switch layout; the default covers any
        /// language not listed.
        /// </summary>
        internal string Digit_Two
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "2"; }
                    case AvailableLanguages.Espanol: { return "2"; }
                    default: { return "2"; }
                    case AvailableLanguages.Norwegian: { return "2"; }
                    case AvailableLanguages.Swedish: { return "2"; }
                    case AvailableLanguages.Danish: { return "2"; }
                    case AvailableLanguages.Deutsch: { return "2"; }
                    case AvailableLanguages.Dutch: { return "2"; }
                    case AvailableLanguages.Suomi: { return "2"; }
                    case AvailableLanguages.French: { return "2"; }
                    case AvailableLanguages.Italian: { return "2"; }
                    case AvailableLanguages.Russian: { return "2"; }
                    case AvailableLanguages.Turkish: { return "2"; }
                    case AvailableLanguages.Polish: { return "2"; }
                    case AvailableLanguages.Korean: { return "2"; }
                }
            }
        }
        /// <summary>
        /// Returns "3" in all branches, so callers get identical text whatever the language
        /// setting.
        /// </summary>
        internal string Digit_Three
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "3"; }
                    case AvailableLanguages.Espanol: { return "3"; }
                    default: { return "3"; }
                    case AvailableLanguages.Norwegian: { return "3"; }
                    case AvailableLanguages.Swedish: { return "3"; }
                    case AvailableLanguages.Danish: { return "3"; }
                    case AvailableLanguages.Deutsch: { return "3"; }
                    case AvailableLanguages.Dutch: { return "3"; }
                    case AvailableLanguages.Suomi: { return "3"; }
                    case AvailableLanguages.French: { return "3"; }
                    case AvailableLanguages.Italian: { return "3"; }
                    case AvailableLanguages.Russian: { return "3"; }
                    case AvailableLanguages.Turkish: { return "3"; }
                    case AvailableLanguages.Polish: { return "3"; }
                    case AvailableLanguages.Korean: { return "3"; }
                }
            }
        }
        /// <summary>
        /// Returns "4" in all branches, following the same pattern as the other digit properties.
        /// </summary>
        internal string Digit_Four
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "4"; }
                    case AvailableLanguages.Espanol: { return "4"; }
                    default: { return "4"; }
                    case AvailableLanguages.Norwegian: { return "4"; }
                    case AvailableLanguages.Swedish: { return "4"; }
                    case AvailableLanguages.Danish: { return "4"; }
                    case AvailableLanguages.Deutsch: { return "4"; }
                    case AvailableLanguages.Dutch: { return "4"; }
                    case AvailableLanguages.Suomi: { return "4"; }
                    case AvailableLanguages.French: { return "4"; }
                    case AvailableLanguages.Italian: { return "4"; }
                    case AvailableLanguages.Russian: { return "4"; }
                    case AvailableLanguages.Turkish: { return "4"; }
                    case AvailableLanguages.Polish: { return "4"; }
                    case AvailableLanguages.Korean: { return "4"; }
                }
            }
        }
        /// <summary>
        /// Returns "5" in all branches; a language-specific digit form would only need this one
        /// case edited.
        /// </summary>
        internal string Digit_Five
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "5"; }
                    case AvailableLanguages.Espanol: { return "5"; }
                    default: { return "5"; }
                    case AvailableLanguages.Norwegian: { return "5"; }
                    case AvailableLanguages.Swedish: { return "5"; }
                    case AvailableLanguages.Danish: { return "5"; }
                    case AvailableLanguages.Deutsch: { return "5"; }
                    case AvailableLanguages.Dutch: { return "5"; }
                    case AvailableLanguages.Suomi: { return "5"; }
                    case AvailableLanguages.French: { return "5"; }
                    case AvailableLanguages.Italian: { return "5"; }
                    case AvailableLanguages.Russian: { return "5"; }
                    case AvailableLanguages.Turkish: { return "5"; }
                    case AvailableLanguages.Polish: { return "5"; }
                    case AvailableLanguages.Korean: { return "5"; }
                }
            }
        }
        /// <summary>
        /// Returns "6" in all branches, including the default reached by any language without its
        /// own case.
        /// </summary>
        internal string Digit_Six
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "6"; }
                    case AvailableLanguages.Espanol: { return "6"; }
                    default: { return "6"; }
                    case AvailableLanguages.Norwegian: { return "6"; }
                    case AvailableLanguages.Swedish: { return "6"; }
                    case AvailableLanguages.Danish: { return "6"; }
                    case AvailableLanguages.Deutsch: { return "6"; }
                    case AvailableLanguages.Dutch: { return "6"; }
                    case AvailableLanguages.Suomi: { return "6"; }
                    case AvailableLanguages.French: { return "6"; }
                    case AvailableLanguages.Italian: { return "6"; }
                    case AvailableLanguages.Russian: { return "6"; }
                    case AvailableLanguages.Turkish: { return "6"; }
                    case AvailableLanguages.Polish: { return "6"; }
                    case AvailableLanguages.Korean: { return "6"; }
                }
            }
        }
        /// <summary>
        /// Returns "7" in all branches, with no language producing a different digit.
        /// </summary>
        internal string Digit_Seven
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "7"; }
                    case AvailableLanguages.Espanol: { return "7"; }
                    default: { return "7"; }
                    case AvailableLanguages.Norwegian: { return "7"; }
                    case AvailableLanguages.Swedish: { return "7"; }
                    case AvailableLanguages.Danish: { return "7"; }
                    case AvailableLanguages.Deutsch: { return "7"; }
                    case AvailableLanguages.Dutch: { return "7"; }
                    case AvailableLanguages.Suomi: { return "7"; }
                    case AvailableLanguages.French: { return "7"; }
                    case AvailableLanguages.Italian: { return "7"; }
                    case AvailableLanguages.Russian: { return "7"; }
                    case AvailableLanguages.Turkish: { return "7"; }
                    case AvailableLanguages.Polish: { return "7"; }
                    case AvailableLanguages.Korean: { return "7"; }
                }
            }
        }
        /// <summary>
        /// Returns "8" in all branches; as with the other digits the switch has no effect on the
        /// result.
        /// </summary>
        internal string Digit_Eight
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "8"; }
                    case AvailableLanguages.Espanol: { return "8"; }
                    default: { return "8"; }
                    case AvailableLanguages.Norwegian: { return "8"; }
                    case AvailableLanguages.Swedish: { return "8"; }
                    case AvailableLanguages.Danish: { return "8"; }
                    case AvailableLanguages.Deutsch: { return "8"; }
                    case AvailableLanguages.Dutch: { return "8"; }
                    case AvailableLanguages.Suomi: { return "8"; }
                    case AvailableLanguages.French: { return "8"; }
                    case AvailableLanguages.Italian: { return "8"; }
                    case AvailableLanguages.Russian: { return "8"; }
                    case AvailableLanguages.Turkish: { return "8"; }
                    case AvailableLanguages.Polish: { return "8"; }
                    case AvailableLanguages.Korean: { return "8"; }
                }
            }
        }
        /// <summary>
        /// Returns "9" in all branches. This closes the run of digits from Digit_Zero to
        /// Digit_Nine.
        /// </summary>
        internal string Digit_Nine
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "9"; }
                    case AvailableLanguages.Espanol: { return "9"; }
                    default: { return "9"; }
                    case AvailableLanguages.Norwegian: { return "9"; }
                    case AvailableLanguages.Swedish: { return "9"; }
                    case AvailableLanguages.Danish: { return "9"; }
                    case AvailableLanguages.Deutsch: { return "9"; }
                    case AvailableLanguages.Dutch: { return "9"; }
                    case AvailableLanguages.Suomi: { return "9"; }
                    case AvailableLanguages.French: { return "9"; }
                    case AvailableLanguages.Italian: { return "9"; }
                    case AvailableLanguages.Russian: { return "9"; }
                    case AvailableLanguages.Turkish: { return "9"; }
                    case AvailableLanguages.Polish: { return "9"; }
                    case AvailableLanguages.Korean: { return "9"; }
                }
            }
        }

        /// <summary>
        /// Only Norwegian, Dutch and Swedish have their own text; every other language, including
        /// Danish, Deutsch and Suomi, reaches the default and gets "Erase".
        /// </summary>
        internal string Erase
        {
            get
            {
                // Example: Swedish gives "Radera", Dutch gives "verwijder" in lower case as
                // written, and Czech, having no case, gives the default "Erase".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: {return "Visk ut"; }
                    default: { return "Erase"; }
                    case AvailableLanguages.Dutch: { return "verwijder"; }
                    case AvailableLanguages.Swedish: { return "Radera"; }
                }
            }
        }

        /// <summary>
        /// Only Norwegian ("Gjem") and Swedish ("Dölj") are translated; every other language gets
        /// the default "Hide".
        /// </summary>
        internal string Hide
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: {return "Gjem"; }
                    default: { return "Hide"; }
                    case AvailableLanguages.Swedish: { return "Dölj"; }
                }
            }
        }


        ///<summary>
        /// Files
        ///</summary>
        internal string Navigation_Files
        {
            // Norwegian, Dutch and Swedish have cases; all other languages fall to "Files".
            // Norwegian and Swedish return the same word, "Filer".
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: { return "Filer"; }
                    default: { return "Files"; }
                    case AvailableLanguages.Dutch: { return "Bestanden"; }
                    case AvailableLanguages.Swedish: { return "Filer"; }
                }
            }
        }
        /// <summary>
        /// Translated for Norwegian, Dutch and Swedish only. Every other language, for example
        /// Deutsch, gets the default "From".
        /// </summary>
        internal string Navigation_From
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: { return "Fra"; }
                    default: { return "From"; }
                    case AvailableLanguages.Dutch: { return "Van"; }
                    case AvailableLanguages.Swedish: { return "Från"; }
                }
            }
        }
        /// <summary>
        /// Same three translated languages as the other message labels here; the default gives
        /// "Write message" for all others.
        /// </summary>
        internal string Navigation_WriteMessage
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: { return "Skriv melding"; }
                    default: { return "Write message"; }
                    case AvailableLanguages.Dutch: { return "Schrijf bericht"; }
                    case AvailableLanguages.Swedish: { return "Skriv meddelande"; }
                }
            }
        }
        /// <summary>
        /// Returns "Messages" by default, with Norwegian, Dutch and Swedish cases. The same
        /// Norwegian and Swedish words also appear in Navigation_Subject below, so those two labels
        /// read alike in those languages.
        /// </summary>
        internal string Navigation_Messages
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: { return "Meldinger"; }
                    default: { return "Messages"; }
                    case AvailableLanguages.Dutch: { return "Berichten"; }
                    case AvailableLanguages.Swedish: { return "Meddelanden"; }
                }
            }
        }
        /// <summary>
        /// Norwegian, Dutch and Swedish have cases; every other language gets "New messages".
        /// </summary>
        internal string Navigation_NewMessages
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: { return "Nye meldinger"; }
                    default: { return "New messages"; }
                    case AvailableLanguages.Dutch: { return "Nieuwe berichten"; }
                    case AvailableLanguages.Swedish: { return "Nytt meddelande"; }
                }
            }
        }
        /// <summary>
        /// The default text is plural, "Subjects", and Dutch gives "Onderwerpen". Norwegian and
        /// Swedish return the same words as Navigation_Messages.
        /// </summary>
        internal string Navigation_Subject
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: { return "Meldinger"; }
                    default: { return "Subjects"; }
                    case AvailableLanguages.Dutch: { return "Onderwerpen"; }
                    case AvailableLanguages.Swedish: { return "Meddelanden"; }
                }
            }
        }
        /// <summary>
        /// Adds a Suomi case to the Norwegian, Dutch and Swedish set, so four languages are
        /// translated here. Norwegian and Swedish share "Aktiv"; all others get "Active".
        /// </summary>
        internal string Navigation_Active
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: {return "Aktiv"; }
                    default: { return "Active"; }
                    case AvailableLanguages.Dutch: { return "Actief"; }
                    case AvailableLanguages.Suomi:{return "Aktiivinen"; }
                    case AvailableLanguages.Swedish: { return "Aktiv"; }                    
                }
            }
        }


        ///<summary>
        /// Navigation
        ///</summary>
        internal string Navigation_MoveJoystick
        {
            // Norwegian, Dutch, Deutsch, Polish, Swedish and Suomi have cases; the default is
            // "Move left joystick". The Deutsch and Swedish texts do not include the word for
            // "left", so the label is shorter in those languages.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: { return "Beveg venstre joystick"; }
                    default: { return "Move left joystick"; }
                    case AvailableLanguages.Dutch: { return "Beweeg linker joystick"; }
                    case AvailableLanguages.Deutsch: { return "Joystick"; }
                    case AvailableLanguages.Polish: { return "Porusz lewym Joystick'iem"; }
                    case AvailableLanguages.Swedish: { return "Rör joystick"; }
                    case AvailableLanguages.Suomi: { return "Liikuta vasenta ohjainta"; }
                }
            }
        }
        /// <summary>
        /// Thirteen languages have their own case here. Danish is the only language named elsewhere
        /// in this class without one, so Danish gets the default "One touch referencing".
        /// </summary>
        internal string Navigation_OneTouchReferencing
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: { return "Hurtigreferering"; }
                    default: { return "One touch referencing"; }
                    // Czech returns the same text here as in Navigation_OneTouchRef, so the long
                    // and short forms of this label look alike in Czech.
                    case AvailableLanguages.Czech: { return "Stlačit pro referencování"; }
                    case AvailableLanguages.Espanol: { return "Referencia un toque"; }
                    case AvailableLanguages.Dutch: { return "Snel-ref"; }
                    case AvailableLanguages.French: { return "Une touche de référence"; }
                    case AvailableLanguages.Italian: { return "pulsanti Riferimento rapidi"; }
                    case AvailableLanguages.Russian: { return ""; }
                    case AvailableLanguages.Swedish: { return "Snabb referens"; }
                    case AvailableLanguages.Turkish: { return "Tek dokunus referans"; }
                    case AvailableLanguages.Deutsch: { return "Sofortreferenz"; }
                    case AvailableLanguages.Polish: { return "One touch ref"; }
                    case AvailableLanguages.Korean: { return "원터치 계획면"; }
                    case AvailableLanguages.Suomi: { return "Yhden kosketuksen referenssi"; }
                }
            }
        }
        /// <summary>
        /// A shorter form of the label above. Polish, Korean and Danish have no case here and reach
        /// the default "One touch ref". Deutsch and Suomi return the same text as in
        /// Navigation_OneTouchReferencing.
        /// </summary>
        internal string Navigation_OneTouchRef
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: { return "Ett-trykk ref"; }
                    default: { return "One touch ref"; }
                    case AvailableLanguages.Czech: { return "Stlačit pro referencování"; }
                    case AvailableLanguages.Espanol: { return "Ref.un toque"; }
                    case AvailableLanguages.Dutch: { return "Snel-ref"; }
                    case AvailableLanguages.French: { return " une touche réf"; }
                    case AvailableLanguages.Italian: { return "Rifer.quota"; }
                    case AvailableLanguages.Russian: { return ""; }
                    case AvailableLanguages.Swedish: { return "En trycks referens"; }
                    case AvailableLanguages.Turkish: { return "Tek dokunus ref."; }
                    case AvailableLanguages.Deutsch: { return "Sofortreferenz"; }
                    case AvailableLanguages.Suomi: { return "Yhden kosketuksen referenssi"; }
                }
            }
        }
        /// <summary>
        /// Length variant of the one-touch label. Polish has its own case but returns the same
        /// English text as the default, so Polish and Danish both show "One touch ref length".
        /// </summary>
        internal string Navigation_OneTouchLengthRef
        {
            get
            {
                // Example: Deutsch returns "Länge Sofortreferenz", which starts with the word from
                // Navigation_OneTouchRef; Dutch returns "Snel-ref-lengte", built the same way from
                // "Snel-ref".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: { return "Ett-trykk ref lengde"; }
                    default: { return "One touch ref length"; }
                    case AvailableLanguages.Czech: { return "Stlačit pro délku referencování"; }
                    case AvailableLanguages.Espanol: { return "Longitud ref.un toque"; }
                    case AvailableLanguages.Dutch: { return "Snel-ref-lengte"; }
                    case AvailableLanguages.French: { return "une touche de référence longueur"; }
                    case AvailableLanguages.Italian: { return "rifer. lunghezza"; }
                    case AvailableLanguages.Russian: { return ""; }
                    case AvailableLanguages.Swedish: { return " En trycks referens längd"; }
                    case AvailableLanguages.Turkish: { return "Tek Dokunus Ref. Uzunlugu"; }
                    case AvailableLanguages.Deutsch: { return "Länge Sofortreferenz"; }
                    case AvailableLanguages.Polish: { return "One touch ref length"; }
                    case AvailableLanguages.Korean: { return "원터치 계획면 길이"; }
                    case AvailableLanguages.Suomi: { return "Yhden kosketuksen referenssin pituus"; }
                }
            }
        }

        /// <summary>
        /// Thirteen languages have cases; Danish reaches the default "Password". Italian has its
        /// own case but returns the same text as the default.
        /// </summary>
        internal string Navigation_Password
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "Heslo"; }
                    case AvailableLanguages.Espanol: { return "Clave/Contraseña"; }
                    default: { return "Password"; }
                    case AvailableLanguages.Norwegian: { return "Passord"; }
                    case AvailableLanguages.Swedish: { return "Lösen"; }
                    case AvailableLanguages.Deutsch: { return "Passwort"; }
                    case AvailableLanguages.Suomi: { return "Salasana"; }
                    case AvailableLanguages.Dutch: { return "Wachtwoord"; }
                    case AvailableLanguages.French: { return "mot de passe"; }
                    case AvailableLanguages.Italian: { return "Password"; }
                    case AvailableLanguages.Russian: { return "Пароль"; }
                    case AvailableLanguages.Turkish: { return "Sifre"; }
                    case AvailableLanguages.Polish: { return "Has³o"; }
                    case AvailableLanguages.Korean: { return "비밀번호"; }
                }
            }
        }
        /// <summary>
        /// Despite the name, every branch returns a prompt to enter a password, with the default
        /// "Write password". Danish has no case and gets the default.
        /// </summary>
        internal string Navigation_WriteActivationCode
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "Napiš heslo"; }
                    case AvailableLanguages.Espanol: { return "Escriba clave/contraseña"; }
                    default: { return "Write password"; }
                    case AvailableLanguages.Norwegian: { return "Skriv passord"; }
                    case AvailableLanguages.Swedish: { return "Ange lösen"; }
                    case AvailableLanguages.Deutsch: { return "Passwort eingeben"; }
                    case AvailableLanguages.Suomi: { return "Kirjoita salasana"; }
                    // Dutch returns its own wording here, which differs from the Dutch password
                    // label in Navigation_Password.
                    case AvailableLanguages.Dutch: { return "Bevestig wachtwoord"; }
                    case AvailableLanguages.French: { return "Ecrire mot de passe"; }
                    case AvailableLanguages.Italian: { return "Scrivi la password"; }
                    case AvailableLanguages.Russian: { return "Напишите пароль"; }
                    case AvailableLanguages.Turkish: { return "Sifre girin"; }
                    case AvailableLanguages.Polish: { return "Wpisz has³o"; }
                    case AvailableLanguages.Korean: { return "비밀번호 입력"; }
                }
            }
        }
        /// <summary>
        /// Default text is "Not use"; thirteen languages have their own case and Danish falls to
        /// the default.
        /// </summary>
        internal string Navigation_DoNotUSe
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "Nepoužito"; }
                    case AvailableLanguages.Espanol: { return "No usar"; }
                    default: { return "Not use"; }
                    case AvailableLanguages.Norwegian: { return "Ikke bruk"; }
                    case AvailableLanguages.Swedish: { return "Använd inte"; }
                    case AvailableLanguages.Deutsch: { return "Nicht benutzen"; }
                    case AvailableLanguages.Suomi: { return "Ei käytä"; }
                    case AvailableLanguages.Dutch: { return "Niet gebruiken"; }
                    case AvailableLanguages.French: { return " Non utilisé"; }
                    case AvailableLanguages.Italian: { return "Non usato"; }
                    case AvailableLanguages.Russian: { return "Не использован"; }
                    case AvailableLanguages.Turkish: { return "kullanma"; }
                    case AvailableLanguages.Polish: { return "Nie u¿ywaj"; }
                    case AvailableLanguages.Korean: { return "사용 안됨"; }
                }
            }
        }
        /// <summary>
        /// Default text is "not choosen" in lower case. Dutch and Polish return single short words,
        /// so the label length varies a lot between languages. Danish has no case and gets the
        /// default.
        /// </summary>
        internal string Navigation_NotChoosen
        {
            get
            {
                // Example: with Swedish selected the getter returns "Ej vald", with Danish it
                // returns the default "not choosen".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "neni vybráno"; }
                    case AvailableLanguages.Espanol: { return "no seleccionado"; }
                    default: { return "not choosen"; }
                    case AvailableLanguages.Norwegian: { return "Ikke valgt"; }
                    case AvailableLanguages.Swedish: { return "Ej vald"; }
                    case AvailableLanguages.Deutsch: { return "nicht ausgewählt"; }
                    case AvailableLanguages.Suomi: { return "Ei valittu"; }
                    case AvailableLanguages.Dutch: { return "Nee"; }
                    case AvailableLanguages.French: { return "Non choisi"; }
                    case AvailableLanguages.Italian: { return "non selezionato"; }
                    case AvailableLanguages.Russian: { return "не выбран"; }
                    case AvailableLanguages.Turkish: { return "secim yapilmadi"; }
                    case AvailableLanguages.Polish: { return "Nie"; }
                    case AvailableLanguages.Korean: { return "아니요"; }
                }
            }
        }
        /// <summary>
        /// Returns only the opening words of a message, such as "Can not" by default or "Kan inte"
        /// in Swedish; the rest of the sentence is not produced by this property.
        /// </summary>
        internal string Navigation_CannotBeChangedFirstPart
        {
            get
            {
                // This is the only navigation label in this group with a Danish case, so Danish
                // gets "Kan ikke", the same text as Norwegian, rather than the English default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: { return "Nemožné"; }
                    case AvailableLanguages.Espanol: { return "No se puede"; }
                    default: { return "Can not"; }
                    case AvailableLanguages.Norwegian: { return "Kan ikke"; }
                    case AvailableLanguages.Deutsch: { return "Kann nicht"; }
                    case AvailableLanguages.Swedish: { return "Kan inte"; }
                    case AvailableLanguages.Danish: { return "Kan ikke"; }
                    case AvailableLanguages.Suomi: { return "Ei voi"; }
                    case AvailableLanguages.Dutch: { return "Kan niet"; }
                    case AvailableLanguages.French: { return "ne peut pas"; }
                    case AvailableLanguages.Italian: { return "non possibile"; }
                    case AvailableLanguages.Russian: { return "Не может"; }
                    case AvailableLanguages.Turkish: { return "yapilamaz"; }
                    case AvailableLanguages.Polish: { return "Nie mo¿na"; }
                    case AvailableLanguages.Korean: { return "변경 할 수"; }
                }
            }
        }


    }
}
