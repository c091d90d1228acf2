/*
 * Supplies the on-screen words for digging modes, line and machine positioning, sound, on and off
 * settings, and grade entry, each as a read-only string property of the partial AllTextStrings
 * class. Every getter switches on SelectedLanguage when it is read and returns a fixed literal for
 * that language, so a language change shows on the next read with no cache to clear. A language
 * with no case in a given switch, or whose case only breaks, leaves the switch and reaches the
 * English text returned after it. Nothing here is stored or changed, and the getters may be read
 * in any order.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        // Shortcut for selected language

        public string Digging_ModeCanal
        {
            // Espanol and French have no case in this switch. With SelectedLanguage set to
            // Espanol, no label matches, control leaves the switch, and the getter returns the
            // English "Canal" below.
            get
            {
                // Case order has no meaning here. Each label is a distinct enum constant and C#
                // rejects duplicate labels, so a case can be added or moved anywhere in the switch
                // without changing which string is chosen.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kanal";
                    case AvailableLanguages.English:
                        return "Canal";
                    case AvailableLanguages.Deutsch:
                        return "Kanal";
                    case AvailableLanguages.Czech:
                        return "Průplav";
                    case AvailableLanguages.Dutch:
                        return "Kanaal";
                    case AvailableLanguages.Italian:
                        // Italian and Turkish literals in this file often start with a lower-case
                        // letter. The getters return every literal exactly as written and change
                        // no capitalization.
                        return "canale";
                    case AvailableLanguages.Russian:
                        return "Канал";
                    case AvailableLanguages.Polish:
                        return "Kana³";
                    case AvailableLanguages.Korean:
                        return "수로";
                    case AvailableLanguages.Danish:
                        return "Kanal";
                    case AvailableLanguages.Swedish:
                        return "Dike";
                    case AvailableLanguages.Suomi:
                        return "Kanaali";
                    case AvailableLanguages.Turkish:
                        return "kanal";
                }
                // This fallback repeats the English case text. If the English wording changes,
                // both literals need the same edit, or English users and languages without a case
                // will see different words.
                return "Canal";
            }
        }

        /// <summary>
        /// Every language named anywhere in this file has its own case in this switch, so the
        /// trailing English return is reached only for an AvailableLanguages value that is not
        /// listed.
        /// </summary>
        public string Digging_ModeDualGrade
        {
            get
            {
                // Each return hands back a string literal, so a read allocates nothing and costs
                // only the switch.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Tofall";
                    case AvailableLanguages.English:
                        return "Dual grade";
                    case AvailableLanguages.Deutsch:
                        return "Knickgefälle";
                    case AvailableLanguages.Czech:
                        return "Dvojte nakloněná rovina";
                    case AvailableLanguages.Dutch:
                        return "Dubbel-afschot";
                    case AvailableLanguages.Espanol:
                        return "Pendiente doble";
                    case AvailableLanguages.French:
                        return "double pentes";
                    case AvailableLanguages.Italian:
                        return "doppio piano";
                    case AvailableLanguages.Russian:
                        return "Двойной уклон";
                    case AvailableLanguages.Polish:
                        return "Pochylenie dwustronne";
                    case AvailableLanguages.Korean:
                        return "이중 구배";
                    case AvailableLanguages.Danish:
                        return "Tofald";
                    case AvailableLanguages.Swedish:
                        return "Tvåfall";
                    case AvailableLanguages.Suomi:
                        return "Kaksoiskaade";
                    case AvailableLanguages.Turkish:
                        return "cift tesviye";
                }
                return "Dual grade";
            }
        }
        /// <summary>
        /// All fifteen languages used in this file have a case here. The English fallback below
        /// therefore serves only enum values that are not listed.
        /// </summary>
        public string Digging_ModeLevel
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Plan";
                    case AvailableLanguages.English:
                        return "Level";
                    case AvailableLanguages.Deutsch:
                        return "Ebene";
                    case AvailableLanguages.Czech:
                        return "Rovina";
                    case AvailableLanguages.Dutch:
                        return "Niveau";
                    case AvailableLanguages.Espanol:
                        return "Nivelado";
                    case AvailableLanguages.French:
                        return "Niveau";
                    case AvailableLanguages.Italian:
                        return "livello";
                    case AvailableLanguages.Russian:
                        return "Ровная местность";
                    case AvailableLanguages.Polish:
                        return "P³aszczyzna";
                    case AvailableLanguages.Korean:
                        return "레벨링";
                    case AvailableLanguages.Danish:
                        return "Lige";
                    case AvailableLanguages.Swedish:
                        return "Plan";
                    case AvailableLanguages.Suomi:
                        return "Taso";
                    case AvailableLanguages.Turkish:
                        return "seviye";
                }
                return "Level";
            }
        }
        /// <summary>
        /// Only Norwegian, English, Dutch, Suomi and Swedish return their own text. Deutsch and
        /// Danish have cases that only break, which sends them to the fallback as if they had no
        /// case. Czech, Espanol, French, Italian, Russian, Polish, Korean and Turkish have no case
        /// at all. For example, Deutsch and Korean both end up with "Multiple points".
        /// </summary>
        public string Digging_ModeMultiplePoints
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Flere punkter";
                    case AvailableLanguages.English:
                        return "Multiple points";
                    case AvailableLanguages.Deutsch:
                        // A break leaves the switch without a value, so Deutsch gets the English
                        // fallback. A return in place of the break would give Deutsch its own
                        // text.
                        break;
                    case AvailableLanguages.Dutch:
                        return "Meerdere punten";
                    case AvailableLanguages.Danish:
                        // Danish breaks in the same way as Deutsch and also ends at the English
                        // return below.
                        break;
                    case AvailableLanguages.Suomi:
                        return "Useita pisteitä";
                    case AvailableLanguages.Swedish:
                        return "Punkter";
                }
                // This line is reached by the two break cases and by every language without a
                // case. Czech, Deutsch and Turkish, for example, all get this one English string.
                return "Multiple points";
            }
        }
        /// <summary>
        /// Covers all fifteen languages used in this file. Seven cases return the same literal
        /// "Profil". They stay as separate labels because a language must match its own case, or it
        /// falls through to the English "Profile".
        /// </summary>
        public string Digging_ModeProfile
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Profil";
                    case AvailableLanguages.English:
                        return "Profile";
                    case AvailableLanguages.Deutsch:
                        return "Profil";
                    case AvailableLanguages.Czech:
                        return "Profil";
                    case AvailableLanguages.Dutch:
                        return "Talud";
                    case AvailableLanguages.Espanol:
                        return "Perfil";
                    case AvailableLanguages.French:
                        return "Talus";
                    case AvailableLanguages.Italian:
                        return "profilo";
                    case AvailableLanguages.Russian:
                        return "Профиль";
                    case AvailableLanguages.Polish:
                        return "Profil";
                    case AvailableLanguages.Korean:
                        return "프로파일";
                    case AvailableLanguages.Danish:
                        return "Profil";
                    case AvailableLanguages.Swedish:
                        return "Profil";
                    case AvailableLanguages.Suomi:
                        return "Profiili";
                    case AvailableLanguages.Turkish:
                        return "Profil";
                }
                return "Profile";
            }
        }
        /// <summary>
        /// Has a case for every language that Digging_ModeDualGrade covers. For any selection, the
        /// two grade labels are therefore either both translated or both English.
        /// </summary>
        public string Digging_ModeSingleGrade
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Enfall";
                    case AvailableLanguages.English:
                        return "Single grade";
                    case AvailableLanguages.Deutsch:
                        return "Einfachgefälle";
                    case AvailableLanguages.Czech:
                        return "Nakloněná rovina";
                    case AvailableLanguages.Dutch:
                        return "Enkel-afschot";
                    case AvailableLanguages.Espanol:
                        return "Pendiente simple";
                    case AvailableLanguages.French:
                        return "Simple pente";
                    case AvailableLanguages.Italian:
                        return "singolo piano";
                    case AvailableLanguages.Russian:
                        return "Одиночный уклон";
                    case AvailableLanguages.Polish:
                        return "Pojedyñczy Spadek";
                    case AvailableLanguages.Korean:
                        return "단일 구배";
                    case AvailableLanguages.Danish:
                        return "Etfald";
                    case AvailableLanguages.Swedish:
                        return "Enfall";
                    case AvailableLanguages.Suomi:
                        return "Yksi kaade";
                    case AvailableLanguages.Turkish:
                        return "tek tesviye";
                }
                return "Single grade";
            }
        }
        /// <summary>
        /// Turkish has no case here, so a Turkish user sees the English "Trench", while
        /// Digging_ModeWall returns Turkish text.
        /// </summary>
        public string Digging_ModeTrench
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Grøft";
                    case AvailableLanguages.English:
                        return "Trench";
                    case AvailableLanguages.Deutsch:
                        return "Graben";
                    case AvailableLanguages.Czech:
                        return "Výkop";
                    case AvailableLanguages.Dutch:
                        return "Sleuf";
                    case AvailableLanguages.Espanol:
                        return "Zanja";
                    case AvailableLanguages.French:
                        return "Tranchée";
                    case AvailableLanguages.Italian:
                        return "scavo";
                    case AvailableLanguages.Russian:
                        return "Траншея";
                    case AvailableLanguages.Polish:
                        return "Rów";
                    case AvailableLanguages.Korean:
                        return "트렌치";
                    case AvailableLanguages.Danish:
                        return "Grøft";
                    case AvailableLanguages.Swedish:
                        return "Rörschakt";
                    case AvailableLanguages.Suomi:
                        return "Oja";
                }
                return "Trench";
            }
        }
        /// <summary>
        /// Has the same coverage as Digging_ModeMultiplePoints: five languages with their own text,
        /// Deutsch and Danish breaking to the fallback, and all other languages absent. With Suomi
        /// selected the result is the Finnish phrase. With French it is "Trench with offset".
        /// </summary>
        public string Digging_ModeTrenchWithOffset
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Grøft med offset";
                    case AvailableLanguages.English:
                        return "Trench with offset";
                    case AvailableLanguages.Deutsch:
                        break;
                    case AvailableLanguages.Dutch:
                        return "Sleuf met offset";
                    case AvailableLanguages.Danish:
                        break;
                    case AvailableLanguages.Suomi:
                        return "Päälinjalta poikkeava oja";
                    case AvailableLanguages.Swedish:
                        return "Dike med offset";
                }
                // Reached through the Deutsch and Danish breaks and by every language not listed
                // above.
                return "Trench with offset";
            }
        }
        /// <summary>
        /// Deutsch is the only case in this switch that breaks instead of returning. Every other
        /// language used in this file returns its own word, so only Deutsch and unlisted enum
        /// values reach "Wall".
        /// </summary>
        public string Digging_ModeWall
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Voll";
                    case AvailableLanguages.English:
                        return "Wall";
                    case AvailableLanguages.Deutsch:
                        break;
                    case AvailableLanguages.Dutch:
                        return "Dijklichaam";
                    case AvailableLanguages.Danish:
                        return "Vold";
                    case AvailableLanguages.Suomi:
                        return "Seinämä";
                    case AvailableLanguages.Swedish:
                        return "Vall";
                    case AvailableLanguages.Czech:
                        return "Vál";
                    case AvailableLanguages.Espanol:
                        return "Muro";
                    case AvailableLanguages.French:
                        return "Mur";
                    case AvailableLanguages.Italian:
                        return "muro";
                    case AvailableLanguages.Korean:
                        return "측벽";
                    case AvailableLanguages.Polish:
                        return "Wa³";
                    case AvailableLanguages.Russian:
                        return "Насыпь";
                    case AvailableLanguages.Turkish:
                        return "duvar";
                }
                return "Wall";
            }
        }
        /// <summary>
        /// Norwegian, English, Deutsch, Dutch, Suomi and Swedish return text. Danish breaks and the
        /// remaining languages have no case, so Czech and Danish, for example, both get "Move
        /// line".
        /// </summary>
        public string Digging_MoveLine
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Flytt linje";
                    case AvailableLanguages.English:
                        return "Move line";
                    case AvailableLanguages.Deutsch:
                        return "Linie versetzen";
                    case AvailableLanguages.Dutch:
                        return "Verplaats lijn";
                    case AvailableLanguages.Danish:
                        // This Danish break has the same effect as leaving Danish out: control
                        // continues to the English return after the switch.
                        break;
                    case AvailableLanguages.Suomi:
                        return "Siirrä linjaa";
                    case AvailableLanguages.Swedish:
                        return "Flytta linje";
                }
                return "Move line";
            }
        }
        /// <summary>
        /// Returns the excavator-position label. All fifteen languages used in this file have their
        /// own case, so the English fallback serves only enum values that are not listed.
        /// </summary>
        public string Digging_MoveMachine
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Posisjon gravemaskin";
                    case AvailableLanguages.English:
                        return "Position excavator";
                    case AvailableLanguages.Deutsch:
                        return "Position Bagger";
                    case AvailableLanguages.Czech:
                        return "Pozice bagru";
                    case AvailableLanguages.Dutch:
                        return "Positie van de graafmachine";
                    case AvailableLanguages.Espanol:
                        return "Posición excavadora";
                    case AvailableLanguages.French:
                        return "Position pelle";
                    case AvailableLanguages.Italian:
                        return "posizione escavatore";
                    case AvailableLanguages.Korean:
                        return "굴삭기 위치";
                    case AvailableLanguages.Russian:
                        return "Положение экскаватора";
                    case AvailableLanguages.Turkish:
                        return "ekskavatoru yerlestir";
                    case AvailableLanguages.Polish:
                        return "Pozycja Koparki";
                    case AvailableLanguages.Danish:
                        return "Position gravemaskinen";
                    case AvailableLanguages.Swedish:
                        return "Placering grävmaskin";
                    case AvailableLanguages.Suomi:
                        return "Kaivinkoneen sijainti";
                }
                return "Position excavator";
            }
        }
        /// <summary>
        /// Nine of these literals end with a colon. Czech, Italian, Russian, Danish, Suomi and
        /// Turkish do not, so code that shows text after this heading cannot assume a colon is
        /// present.
        /// </summary>
        public string Digging_NeedsToBeDoneBeforeDigging
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Dette må gjøres:";
                    case AvailableLanguages.English:
                        return "This needs to be done:";
                    case AvailableLanguages.Deutsch:
                        return "Folgendermaßen vorgehen:";
                    case AvailableLanguages.Czech:
                        return "Musí být dokončeno";
                    case AvailableLanguages.Dutch:
                        return "Werk svp onderstaande af:";
                    case AvailableLanguages.Espanol:
                        return "Debe realizar lo siguiente:";
                    case AvailableLanguages.French:
                        return "Ce qu'il faut faire:";
                    case AvailableLanguages.Italian:
                        return "deve essere rifatto";
                    case AvailableLanguages.Korean:
                        return "요청 완료:";
                    case AvailableLanguages.Russian:
                        return "Это должно быть сделано";
                    case AvailableLanguages.Polish:
                        return "To musi byæ zrobione:";
                    case AvailableLanguages.Danish:
                        return "Dette skal gøres";
                    case AvailableLanguages.Swedish:
                        return "Följande måste göras:";
                    case AvailableLanguages.Suomi:
                        return "Tämä täytyy tehdä";
                    case AvailableLanguages.Turkish:
                        return "bu yapılmalı";
                }
                return "This needs to be done:";
            }
        }
        /// <summary>
        /// Russian and Polish are not listed and show the English text. The product name Belrobex
        /// stays the same in every language.
        /// </summary>
        public string Digging_NoContactBelrobex
        {
            // The product name is written inside each literal, not inserted at run time. Changing
            // it means editing all fourteen literals, including the fallback, and two of them
            // spell it in lower case.
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ingen kontakt med Belrobex";
                    case AvailableLanguages.English:
                        return "No contact Belrobex";
                    case AvailableLanguages.Deutsch:
                        return "Kein Kontakt zu Belrobex";
                    case AvailableLanguages.Czech:
                        return "Bez odezvy z Belrobex";
                    case AvailableLanguages.Dutch:
                        return "Geen contact met Belrobex";
                    case AvailableLanguages.Espanol:
                        return "No hay contacto con Belrobex.";
                    case AvailableLanguages.French:
                        return "Pas de contact Belrobex";
                    case AvailableLanguages.Italian:
                        return "nessun contatto belrobex";
                    case AvailableLanguages.Korean:
                        return "Belrobex 연결 안됨";
                    case AvailableLanguages.Danish:
                        return "Ingen kontakt med Belrobex";
                    case AvailableLanguages.Swedish:
                        return "Ingen kontakt med Belrobex";
                    case AvailableLanguages.Suomi:
                        return "Ei yhteyttä Belrobex";
                    case AvailableLanguages.Turkish:
                        return "belrobex baglantı yok";
                }
                return "No contact Belrobex";
            }
        }
        /// <summary>
        /// Unlike every other getter here, this switch has a default label, and it returns the same
        /// "Normal" as the line after the switch. Seven languages return their own word. The eight
        /// break cases and any unlisted value all end at "Normal": the break cases through the
        /// trailing return, the unlisted values through default.
        /// </summary>
        public string Digging_Normal
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Vanlig";
                    // English has no literal of its own in this switch. Its break reaches the
                    // trailing return, so the English text and the fallback are a single string
                    // here.
                    case AvailableLanguages.English:
                        break;
                    case AvailableLanguages.Deutsch:
                        break;
                    case AvailableLanguages.Czech:
                        return "Normalní";
                    case AvailableLanguages.Dutch:
                        return "Normaal";
                    case AvailableLanguages.Espanol:
                        break;
                    case AvailableLanguages.French:
                        break;
                    case AvailableLanguages.Italian:
                        return "normale";
                    case AvailableLanguages.Korean:
                        return "일반";
                    case AvailableLanguages.Russian:
                        return "Норм";
                    case AvailableLanguages.Turkish:
                        break;
                    case AvailableLanguages.Polish:
                        break;
                    case AvailableLanguages.Danish:
                        break;
                    case AvailableLanguages.Swedish:
                        break;
                    case AvailableLanguages.Suomi:
                        return "Normaali";
                    // Catches enum values that have no case. Because this label returns, the line
                    // after the switch is reached only through the break cases.
                    default:
                        return "Normal";
                }
                // This is the target of every break above. For Swedish, the case matches, the
                // break leaves the switch, and this line returns "Normal".
                return "Normal";
            }
        }
        /// <summary>
        /// Every language used in this file has its own case here, so only enum values outside that
        /// set reach the English fallback.
        /// </summary>
        public string Digging_NoSound
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ingen lyd";
                    case AvailableLanguages.English:
                        return "No sound";
                    case AvailableLanguages.Deutsch:
                        return "Kein Ton";
                    case AvailableLanguages.Czech:
                        return "Bez zvuku";
                    case AvailableLanguages.Dutch:
                        return "Geen geluid";
                    case AvailableLanguages.Espanol:
                        return "Sin sonidos";
                    case AvailableLanguages.French:
                        return "Pas de son";
                    case AvailableLanguages.Italian:
                        return "No suono";
                    case AvailableLanguages.Korean:
                        return "소리 없음";
                    case AvailableLanguages.Russian:
                        return "Без звука";
                    case AvailableLanguages.Turkish:
                        return "Ses yok";
                    case AvailableLanguages.Polish:
                        return "Brak dŸwiêku";
                    case AvailableLanguages.Danish:
                        return "Ingen lyd";
                    case AvailableLanguages.Swedish:
                        return "Inget ljud";
                    case AvailableLanguages.Suomi:
                        return "Ei ääntä";
                }
                return "No sound";
            }
        }
        /// <summary>
        /// Korean and Polish have no case and get "Off" from the fallback. French and Turkish have
        /// cases that return the same "Off", so four languages show the identical word by two
        /// different routes.
        /// </summary>
        public string Digging_Off
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Av";
                    case AvailableLanguages.English:
                        return "Off";
                    case AvailableLanguages.Deutsch:
                        return "Aus";
                    case AvailableLanguages.Czech:
                        return "Vypnutí";
                    case AvailableLanguages.Danish:
                        return "Af";
                    case AvailableLanguages.Dutch:
                        return "Uit";
                    case AvailableLanguages.Espanol:
                        return "Desact.";
                    case AvailableLanguages.French:
                        return "Off";
                    case AvailableLanguages.Italian:
                        return "spento";
                    case AvailableLanguages.Russian:
                        return "Выкл";
                    case AvailableLanguages.Suomi:
                        return "Pois";
                    case AvailableLanguages.Swedish:
                        return "Av";
                    case AvailableLanguages.Turkish:
                        return "Off";
                }
                return "Off";
            }
        }
        /// <summary>
        /// Matches Digging_Off language by language: the same thirteen languages have cases and
        /// Korean and Polish fall back. For any selection, the on and off labels are therefore in
        /// the same language.
        /// </summary>
        public string Digging_On
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "På";
                    case AvailableLanguages.English:
                        return "On";
                    case AvailableLanguages.Deutsch:
                        return "An";
                    case AvailableLanguages.Czech:
                        return "Zapínání";
                    case AvailableLanguages.Danish:
                        return "Til";
                    case AvailableLanguages.Dutch:
                        return "Aan";
                    case AvailableLanguages.Espanol:
                        return "Act.";
                    case AvailableLanguages.French:
                        return "On";
                    case AvailableLanguages.Italian:
                        return "acceso";
                    case AvailableLanguages.Russian:
                        return "Вкл";
                    case AvailableLanguages.Suomi:
                        return "Päällä";
                    case AvailableLanguages.Swedish:
                        return "På";
                    case AvailableLanguages.Turkish:
                        return "uzerınde";
                }
                return "On";
            }
        }

        /// <summary>
        /// Danish is the only language used elsewhere in this file that has no case here. Selecting
        /// Danish gives the English "Other side".
        /// </summary>
        public string Digging_OtherSideOfCanal
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Andre siden";
                    case AvailableLanguages.English:
                        return "Other side";
                    case AvailableLanguages.Deutsch:
                        return "Andere Seite";
                    case AvailableLanguages.Czech:
                        return "Další strana";
                    case AvailableLanguages.Dutch:
                        return "Overzijde";
                    case AvailableLanguages.Espanol:
                        return "Otro lado";
                    case AvailableLanguages.French:
                        return "L'autre coté";
                    case AvailableLanguages.Italian:
                        return "altro tipo";
                    case AvailableLanguages.Korean:
                        return "반대 쪽";
                    case AvailableLanguages.Polish:
                        return "Przeciwny bok";
                    case AvailableLanguages.Russian:
                        return "Другая сторона";
                    case AvailableLanguages.Suomi:
                        return "Toinen puoli";
                    case AvailableLanguages.Swedish:
                        return "Andra sidan";
                    case AvailableLanguages.Turkish:
                        return "diger taraf";
                }
                return "Other side";
            }
        }

        /// <summary>
        /// All fifteen languages have a case. Danish is placed last, unlike in the other getters,
        /// which makes no difference because a case matches by value, not by position.
        /// </summary>
        public string Digging_PartOfPucketTipWindow
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Målepunkt skuffe";
                    case AvailableLanguages.English:
                        return "Measuring point bucket tip";
                    case AvailableLanguages.Deutsch:
                        return "Messpunkt der Löffelspitze";
                    case AvailableLanguages.Czech:
                        return "Měření bodu spičkou lžice";
                    case AvailableLanguages.Dutch:
                        return "Meetpunt bak";
                    case AvailableLanguages.Espanol:
                        return "Pto.lectura punta de cazo";
                    case AvailableLanguages.French:
                        return "Mesure du goint de godet";
                    case AvailableLanguages.Italian:
                        return "misura punto con la punta della benna";
                    case AvailableLanguages.Korean:
                        return "버켓 팁 관측 포인트";
                    case AvailableLanguages.Polish:
                        return "Pomiar punktu na ³y¿ce";
                    case AvailableLanguages.Russian:
                        return "Точка измерения ковша";
                    case AvailableLanguages.Swedish:
                        return "Mätpunkt";
                    case AvailableLanguages.Suomi:
                        return "Mittauspiste kauhankärki";
                    case AvailableLanguages.Turkish:
                        return "kova tipinin olcum noktası";
                    case AvailableLanguages.Danish:
                        return "Målepunkt skovl";
                }
                return "Measuring point bucket tip";
            }
        }

        /// <summary>
        /// Czech, Dutch, Espanol, Italian and Turkish include a percent sign in the literal, while
        /// the other languages spell the word out. The label may or may not carry the symbol,
        /// depending on the selected language.
        /// </summary>
        public string Digging_PercentWord
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Fall prosent";
                    case AvailableLanguages.English:
                        return "Grade per cent";
                    case AvailableLanguages.Deutsch:
                        return "Gefälle Prozent";
                    case AvailableLanguages.Czech:
                        return "Sklon v %";
                    case AvailableLanguages.Dutch:
                        return "Helling in %";
                    case AvailableLanguages.Espanol:
                        return "Pendiente (%)";
                    case AvailableLanguages.French:
                        return "Pente en pourcent";
                    case AvailableLanguages.Italian:
                        return "Pend. in %";
                    case AvailableLanguages.Korean:
                        return "퍼센트 구배";
                    case AvailableLanguages.Russian:
                        return "Уклон (проценты)";
                    case AvailableLanguages.Swedish:
                        return "Fall procent";
                    case AvailableLanguages.Polish:
                        return "Pochylenie per cent";
                    case AvailableLanguages.Danish:
                        return "Fald procent";
                    case AvailableLanguages.Suomi:
                        return "Kallistus";
                    case AvailableLanguages.Turkish:
                        return "tesviye %";
                }
                return "Grade per cent";
            }
        }
    }
}
