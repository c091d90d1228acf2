/*
 * Supplies the on-screen wording for the digging, store-point and dredging screens, with one
 * read-only string property per label. Each property picks its text by switching on the shared
 * enumAvailableLanguages value at the moment it is read. Nothing is cached or precomputed, so
 * after enumAvailableLanguages changes, the next read of any property here returns the new
 * language with no refresh call. A language that has no case in a given property falls to that
 * property's default branch, which returns the English wording. The set of languages with their
 * own case is not the same in every property, so a language can show its own text on one label and
 * English on the next.
 */
namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Returns the fault text naming Priderio. Every branch, the default included, says
        /// Priderio even though the property name says Zaltetro, so when tracing a message seen on
        /// screen, match it by the returned text rather than by the property name. Fourteen
        /// languages have their own case. English and any other enum value get the default "Problem
        /// in Priderio".
        /// </summary>
        internal string Digging_ProblemZaltetro
        {
            get
            {
                // The switch runs on each read, so the result always follows the current
                // enumAvailableLanguages. For example, a read with Deutsch gives "Störung
                // Priderio", and a read after switching to Swedish gives "Fel med Priderio".
                // Because C# interns string literals, repeated reads for the same language hand
                // back the same string instance, so reading often allocates nothing new.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Problém s Priderio"; break;

                    case AvailableLanguages.Norwegian:
                        return "Problem i Priderio"; break;

                    case AvailableLanguages.Danish:
                        return "Problem med Priderio"; break;

                    case AvailableLanguages.Swedish:
                        return "Fel med Priderio"; break;

                    case AvailableLanguages.Deutsch:
                        return "Störung Priderio"; break;

                    case AvailableLanguages.Suomi:
                        return "Löytämään Priderio"; break;

                    case AvailableLanguages.Dutch:
                        return "Probleem in Priderio"; break;

                    case AvailableLanguages.Espanol:
                        return "Problema en Priderio."; break;

                    case AvailableLanguages.French:
                        return "Problem dans Priderio"; break;

                    case AvailableLanguages.Italian:
                        return " problema in priderio"; break;

                    case AvailableLanguages.Russian:
                        return "";break;

                    case AvailableLanguages.Turkish:
                        return "anfeltte problem"; break;

                    case AvailableLanguages.Polish:
                        return "Problem in Priderio"; break;

                    case AvailableLanguages.Korean:
                        // A return already leaves the switch, so this case behaves exactly like
                        // the ones that also carry a break.
                        return "Priderio 문제";

                    // The default branch also catches any integer cast to AvailableLanguages that
                    // matches no named member, so the getter never throws for an unknown language.
                    // It returns the English text instead.
                    default: return "Problem in Priderio"; break;
                }
            }
        }
        /// <summary>
        /// Status text for when the display has no contact with Belrobex. This is kept separate from
        /// Digging_ProblemBelrobex, which is the text for a fault reported while contact exists.
        /// </summary>
        internal string Digging_NoContactBelrobex
        {
            get
            {
                // This property has the same fourteen explicit languages and the same English
                // default as the Priderio fault text. Norwegian, Danish and Swedish each hold
                // their own copy of "Ingen kontakt med Belrobex", so editing one of those branches
                // leaves the other two unchanged.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Bez odezvy z Belrobex"; break;

                    case AvailableLanguages.Norwegian:
                        return "Ingen kontakt med Belrobex"; break;

                    case AvailableLanguages.Danish:
                        return "Ingen kontakt med Belrobex"; break;

                    case AvailableLanguages.Swedish:
                        return "Ingen kontakt med Belrobex"; break;

                    case AvailableLanguages.Deutsch:
                        return "Kein Kontakt zu Belrobex"; break;

                    case AvailableLanguages.Suomi:
                        return "Ei yhteyttä Belrobex"; break;

                    case AvailableLanguages.Dutch:
                        return "Geen contact met Belrobex"; break;

                    case AvailableLanguages.Espanol:
                        return "No hay contacto con Belrobex."; break;

                    case AvailableLanguages.French:
                        return "Pas de contact Belrobex"; break;

                    case AvailableLanguages.Italian:
                        return "  nessun contatto belrobex"; break;

                    case AvailableLanguages.Russian:
                        return "";break;

                    case AvailableLanguages.Turkish:
                        return "belrobex baglantı yok"; break;

                    case AvailableLanguages.Polish:
                        return "No contact Belrobex"; break;

                    case AvailableLanguages.Korean:
                        return "Belrobex 연결 안됨";

                    default: return "No contact Belrobex"; break;
                }
            }
        }
        /// <summary>
        /// Fault text for Belrobex, worded like Digging_ProblemZaltetro so the two warnings read
        /// alike on screen.
        /// </summary>
        internal string Digging_ProblemBelrobex
        {
            // Each branch is a separate literal with no shared template or device-name parameter.
            // Keeping this text in step with Digging_ProblemZaltetro is therefore done by hand,
            // per language, in both properties. The Turkish branch, for instance, uses a different
            // word order here than in the Priderio text.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Problem s Belrobex"; break;

                    case AvailableLanguages.Norwegian:
                        return "Problem i Belrobex"; break;

                    case AvailableLanguages.Danish:
                        return "Problem med Belrobex"; break;

                    case AvailableLanguages.Swedish:
                        return "Fel med Belrobex"; break;

                    case AvailableLanguages.Deutsch:
                        return "Störung Belrobex"; break;

                    case AvailableLanguages.Suomi:
                        return "Löytämään Belrobex"; break;

                    case AvailableLanguages.Dutch:
                        return "Probleem in Belrobex"; break;

                    case AvailableLanguages.Espanol:
                        return "Problema en Belrobex."; break;

                    case AvailableLanguages.French:
                        return "Probleme dans Belrobex"; break;

                    case AvailableLanguages.Italian:
                        return " problema in belrobex"; break;

                    case AvailableLanguages.Russian:
                        return "";break;

                    case AvailableLanguages.Turkish:
                        return "belrobex da problem"; break;

                    case AvailableLanguages.Polish:
                        return "Problem in Belrobex"; break;

                    case AvailableLanguages.Korean:
                        return "Belrobex 문제";

                    default: return "Problem in Belrobex"; break;
                }
            }
        }
        /// <summary>
        /// Side label that pairs with Digging_Right, which has the same fourteen explicit
        /// languages. English and any language without a case read "Left". Each of the two sides is
        /// read separately, so a screen that shows both reads enumAvailableLanguages twice. If the
        /// language changes between the two reads, the two labels can come out in different
        /// languages.
        /// </summary>
        internal string Digging_Left
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vlevo"; break;

                    case AvailableLanguages.Norwegian:
                        return "Venstre"; break;

                    case AvailableLanguages.Swedish:
                        return "Vänster"; break;

                    case AvailableLanguages.Suomi:
                        return "Vasen"; break;

                    case AvailableLanguages.Danish:
                        return "Venstre"; break;

                    case AvailableLanguages.Deutsch:
                        return "Links"; break;

                    case AvailableLanguages.Dutch:
                        return "Links"; break;

                    case AvailableLanguages.Espanol:
                        return "Izquierdo"; break;

                    case AvailableLanguages.French:
                        return "Gauche"; break;

                    case AvailableLanguages.Italian:
                        return "  sinistra"; break;

                    case AvailableLanguages.Russian:
                        return "Левый"; break;

                    case AvailableLanguages.Turkish:
                        return "sol"; break;

                    case AvailableLanguages.Polish:
                        return "Lewa"; break;

                    case AvailableLanguages.Korean:
                        return "좌측";

                    default: return "Left"; break;
                }
            }
        }

        /// <summary>
        /// Combined side label. Only seven languages have their own wording: Norwegian, German,
        /// Swedish, Dutch, Finnish, Polish and the explicit English case. Danish and every language
        /// without a case get "Left and right". So Czech, Spanish, French, Italian, Russian,
        /// Turkish and Korean show English here, even though Digging_Left and Digging_Right give
        /// them their own words.
        /// </summary>
        internal string Digging_Left_And_Right
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Venstre og høyre"; break;

                    case AvailableLanguages.English:
                        return "Left and right"; break;

                    case AvailableLanguages.Deutsch:
                        return "Links und rechts"; break;

                    case AvailableLanguages.Swedish:
                        return "Vänster och höger"; break;

                    case AvailableLanguages.Danish:
                        return "Left and right"; break;

                    case AvailableLanguages.Dutch:
                        return "Links en rechts"; break;

                    case AvailableLanguages.Suomi:
                        return "Vasen ja oikea"; break;

                    case AvailableLanguages.Polish:
                        return "Lewa i Prawa"; break;

                    default: return "Left and right"; break;
                }
            }
        }
        /// <summary>
        /// Counterpart of Digging_Left, with the same language list and case layout. Adding a
        /// language to one side without the other leaves that language showing one translated side
        /// and one English side.
        /// </summary>
        internal string Digging_Right
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vpravo"; break;

                    case AvailableLanguages.Norwegian:
                        return "Høyre"; break;

                    case AvailableLanguages.Swedish:
                        return "Höger"; break;

                    case AvailableLanguages.Suomi:
                        return "Oikea"; break;

                    case AvailableLanguages.Danish:
                        return "Højre"; break;

                    case AvailableLanguages.Deutsch:
                        return "Rechts"; break;

                    case AvailableLanguages.Dutch:
                        return "Rechts"; break;

                    case AvailableLanguages.Espanol:
                        return "Derecho"; break;

                    case AvailableLanguages.French:
                        return "Droite"; break;

                    case AvailableLanguages.Italian:
                        return "destra"; break;

                    case AvailableLanguages.Russian:
                        return "Правый"; break;

                    case AvailableLanguages.Turkish:
                        return "sag"; break;

                    case AvailableLanguages.Polish:
                        return "Prawa"; break;

                    case AvailableLanguages.Korean:
                        return "우측";

                    default: return "Right"; break;
                }
            }
        }

        /// <summary>
        /// Action label for storing a point, with fourteen explicit languages and "Store point" as
        /// the default. It returns the same text as Digging_StorePointMenu for every language
        /// except Norwegian and Swedish, which use the short verb "Lagre" or "Lagra" here and the
        /// longer menu wording in the other property.
        /// </summary>
        internal string Digging_StorePoint
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Uložení bodu"; break;

                    case AvailableLanguages.Norwegian:
                        return "Lagre"; break;

                    case AvailableLanguages.Suomi:
                        return "Tallenna piste"; break;

                    case AvailableLanguages.Swedish:
                        return "Lagra"; break;

                    case AvailableLanguages.Danish:
                        return "Gemme punktet"; break;

                    case AvailableLanguages.Deutsch:
                        return "Speicher Punkt"; break;

                    case AvailableLanguages.Dutch:
                        return "punt opslaan"; break;

                    case AvailableLanguages.Espanol:
                        return "Guard.punto"; break;

                    case AvailableLanguages.French:
                        return "Point store"; break;

                    case AvailableLanguages.Italian:
                        return " punto"; break;

                    case AvailableLanguages.Russian:
                        return "Место хранения"; break;

                    case AvailableLanguages.Turkish:
                        return "store noktası"; break;

                    case AvailableLanguages.Polish:
                        return "Zapisz punkt"; break;

                    case AvailableLanguages.Korean:
                        return "포인트 저장";

                    default: return "Store point"; break;
                }
            }
        }
        /// <summary>
        /// Menu title for the store-point feature. Apart from Norwegian ("Lagre punktmeny") and
        /// Swedish ("Lagra punktmeny"), each branch is a separate copy of the matching
        /// Digging_StorePoint literal. A wording change for any other language has to be made in
        /// both properties to keep the menu and the action alike.
        /// </summary>
        internal string Digging_StorePointMenu
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Uložení bodu"; break;

                    case AvailableLanguages.Norwegian:
                        return "Lagre punktmeny"; break;

                    case AvailableLanguages.Suomi:
                        return "Tallenna piste"; break;

                    case AvailableLanguages.Swedish:
                        return "Lagra punktmeny"; break;

                    case AvailableLanguages.Danish:
                        return "Gemme punktet"; break;

                    case AvailableLanguages.Deutsch:
                        return "Speicher Punkt"; break;

                    case AvailableLanguages.Dutch:
                        return "punt opslaan"; break;

                    case AvailableLanguages.Espanol:
                        return "Guard.punto"; break;

                    case AvailableLanguages.French:
                        return "Point store"; break;

                    case AvailableLanguages.Italian:
                        return " punto"; break;

                    case AvailableLanguages.Russian:
                        return "Место хранения"; break;

                    case AvailableLanguages.Turkish:
                        return "store noktası"; break;

                    case AvailableLanguages.Polish:
                        return "Zapisz punkt"; break;

                    case AvailableLanguages.Korean:
                        return "포인트 저장";

                    default: return "Store point"; break;
                }
            }
        }
        /// <summary>
        /// Only Norwegian and Swedish get their own wording. The English and Deutsch cases return
        /// "Auto store", which is also the default. So every language other than those two,
        /// including Czech, French and Korean, shows "Auto store".
        /// </summary>
        internal string Digging_AutoStorePoint
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Auto lagre"; break;

                    case AvailableLanguages.Swedish:
                        return "Autolagra"; break;

                    case AvailableLanguages.English:
                        return "Auto store"; break;

                    case AvailableLanguages.Deutsch:
                        return "Auto store"; break;

                    default: return "Auto store"; break;
                }
            }
        }

        /// <summary>
        /// One of three time-of-day labels, together with Digging_Evening and Digging_Night. All
        /// three have the same fourteen explicit languages and English defaults. Norwegian,
        /// Swedish, Danish and Dutch all return "Dag", but each through its own literal, so
        /// changing one of them changes only that language.
        /// </summary>
        internal string Digging_Day
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Denní"; break;

                    case AvailableLanguages.Norwegian:
                        return "Dag"; break;

                    case AvailableLanguages.Swedish:
                        return "Dag"; break;

                    case AvailableLanguages.Suomi:
                        return "Päivä"; break;

                    case AvailableLanguages.Danish:
                        return "Dag"; break;

                    case AvailableLanguages.Deutsch:
                        return "Tag"; break;

                    case AvailableLanguages.Dutch:
                        return "Dag"; break;

                    case AvailableLanguages.Espanol:
                        return "Día"; break;

                    case AvailableLanguages.French:
                        return "Jour"; break;

                    case AvailableLanguages.Italian:
                        return "giorno "; break;

                    case AvailableLanguages.Russian:
                        return "День"; break;

                    case AvailableLanguages.Turkish:
                        return "gun"; break;

                    case AvailableLanguages.Polish:
                        return "Dzieñ"; break;

                    case AvailableLanguages.Korean:
                        return "날짜";

                    default: return "Day"; break;
                }
            }
        }
        /// <summary>
        /// Evening label, with the same fourteen-language layout as Digging_Day and Digging_Night.
        /// The default "Evening" covers English and any language without a case. As with the other
        /// two, the text is chosen fresh on each read.
        /// </summary>
        internal string Digging_Evening
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Večerní"; break;

                    case AvailableLanguages.Norwegian:
                        return "Kveld"; break;

                    case AvailableLanguages.Swedish:
                        return "Kväll"; break;

                    case AvailableLanguages.Suomi:
                        return "Ilta"; break;

                    case AvailableLanguages.Danish:
                        return "Aften"; break;

                    case AvailableLanguages.Deutsch:
                        return "Abend"; break;

                    case AvailableLanguages.Dutch:
                        return "Avond"; break;

                    case AvailableLanguages.Espanol:
                        return "Tarde"; break;

                    case AvailableLanguages.French:
                        return "Soirée"; break;

                    case AvailableLanguages.Italian:
                        return " sera "; break;

                    case AvailableLanguages.Russian:
                        return "Вечер"; break;

                    case AvailableLanguages.Turkish:
                        return "aksam"; break;

                    case AvailableLanguages.Polish:
                        return "Zmrok"; break;

                    case AvailableLanguages.Korean:
                        return "오후";

                    default: return "Evening"; break;
                }
            }
        }
        /// <summary>
        /// Night label, completing the set with Digging_Day and Digging_Evening. Fourteen languages
        /// have a case, and every other value, English included, returns "Night".
        /// </summary>
        internal string Digging_Night
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Noční"; break;

                    case AvailableLanguages.Norwegian:
                        return "Natt"; break;

                    case AvailableLanguages.Swedish:
                        return "Natt"; break;

                    case AvailableLanguages.Suomi:
                        return "Yö"; break;

                    case AvailableLanguages.Danish:
                        return "Nat"; break;

                    case AvailableLanguages.Deutsch:
                        return "Nacht"; break;

                    case AvailableLanguages.Dutch:
                        return "Nacht"; break;

                    case AvailableLanguages.Espanol:
                        return "Noche"; break;

                    case AvailableLanguages.French:
                        return "Nuit"; break;

                    case AvailableLanguages.Italian:
                        return " notte "; break;

                    case AvailableLanguages.Russian:
                        return "Ночь"; break;

                    case AvailableLanguages.Turkish:
                        return "gece"; break;

                    case AvailableLanguages.Polish:
                        return "Noc"; break;

                    case AvailableLanguages.Korean:
                        return "밤";

                    default: return "Night"; break;
                }
            }
        }
        /// <summary>
        /// Instruction to swivel the machine, with fourteen explicit languages. The default "Swivel
        /// the excavator" is the longest of the short labels near it. This matters where the text
        /// is fitted into a fixed area, since several translations, such as the Finnish one, are
        /// longer still.
        /// </summary>
        internal string Digging_Turn
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Obracený bagr"; break;

                    case AvailableLanguages.Norwegian:
                        return "Roter gravemaskina"; break;

                    case AvailableLanguages.Danish:
                        return "Roter gravemaskinen"; break;

                    case AvailableLanguages.Swedish:
                        return "Sväng grävmaskinen"; break;

                    case AvailableLanguages.Deutsch:
                        return "Drehe den Bagger"; break;

                    case AvailableLanguages.Suomi:
                        return "Pyöräytä kaivinkonetta"; break;

                    case AvailableLanguages.Dutch:
                        return "Draai de machine"; break;

                    case AvailableLanguages.Espanol:
                        return "Gire la excavadora"; break;

                    case AvailableLanguages.French:
                        return "Pivoter la pelle"; break;

                    case AvailableLanguages.Italian:
                        return "girare l'escavatore "; break;

                    case AvailableLanguages.Russian:
                        return "Поворот экскаватора"; break;

                    case AvailableLanguages.Turkish:
                        return "ekskavatoru dondur"; break;

                    case AvailableLanguages.Polish:
                        return "Obrót koparki"; break;

                    case AvailableLanguages.Korean:
                        return "굴삭기 회전";

                    default: return "Swivel the excavator"; break;
                }
            }
        }
        /// <summary>
        /// Label for the flake number, with fourteen explicit cases. French, Turkish and Polish
        /// return "Flake num", the same text as the default. So for those languages, and for
        /// English, the label is identical. Translating one of them later means changing only its
        /// own branch.
        /// </summary>
        internal string Digging_Flakenumber
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vrstva číslo"; break;

                    case AvailableLanguages.Norwegian:
                        return "Flatenum"; break;

                    case AvailableLanguages.Swedish:
                        return "Ytnr"; break;

                    case AvailableLanguages.Suomi:
                        return "Hiutalenum"; break;

                    case AvailableLanguages.Danish:
                        return "Flagenum"; break;

                    case AvailableLanguages.Deutsch:
                        return "Abschnitts Num"; break;

                    case AvailableLanguages.Dutch:
                        return "Vlak nummer"; break;

                    case AvailableLanguages.Espanol:
                        return "Núm.flanco"; break;

                    case AvailableLanguages.French:
                        return "Flake num"; break;

                    case AvailableLanguages.Italian:
                        return " flake num"; break;

                    case AvailableLanguages.Russian:
                        return "";break;
                    case AvailableLanguages.Turkish:
                        return "flake num"; break;

                    case AvailableLanguages.Polish:
                        return "Flake num"; break;

                    case AvailableLanguages.Korean:
                        return "플레이크 수";

                    default: return "Flake num"; break;
                }
            }
        }
        /// <summary>
        /// Label for the profile number. Thirteen languages have a case; Danish has none. A Danish
        /// user therefore reads "Profile num" from the default while seeing Danish on
        /// Digging_Flakenumber next to it. The Turkish branch returns "nokta", which differs from
        /// the pattern of the other branches.
        /// </summary>
        internal string Digging_Profilenumber
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Profil číslo"; break;

                    case AvailableLanguages.Norwegian:
                        return "Profilnum"; break;

                    case AvailableLanguages.Swedish:
                        return "Profilnr"; break;

                    case AvailableLanguages.Deutsch:
                        return "Profil Nr."; break;

                    case AvailableLanguages.Suomi:
                        return "Profiili numero"; break;

                    case AvailableLanguages.Dutch:
                        return "Profiel nummer"; break;

                    case AvailableLanguages.Espanol:
                        return "Núm.perfil"; break;

                    case AvailableLanguages.French:
                        return "Profile num"; break;

                    case AvailableLanguages.Italian:
                        return " numero profilo "; break;

                    case AvailableLanguages.Russian:
                        return "";break;

                    case AvailableLanguages.Turkish:
                        return "nokta"; break;

                    case AvailableLanguages.Polish:
                        return "Profile num"; break;

                    case AvailableLanguages.Korean:
                        return "프로파일 수";

                    default: return "Profile num"; break;
                }
            }
        }
        /// <summary>
        /// Label for a point, with twelve explicit languages. Danish and Turkish have no case here,
        /// so they, English and any other value read "Point". Norwegian, Swedish, Deutsch and
        /// Polish each return "Punkt" through separate branches.
        /// </summary>
        internal string Digging_Point
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Bod"; break;

                    case AvailableLanguages.Norwegian:
                        return "Punkt"; break;

                    case AvailableLanguages.Swedish:
                        return "Punkt"; break;

                    case AvailableLanguages.Deutsch:
                        return "Punkt"; break;

                    case AvailableLanguages.Suomi:
                        return "Piste"; break;

                    case AvailableLanguages.Dutch:
                        return "Punt"; break;

                    case AvailableLanguages.Espanol:
                        return "Punto"; break;

                    case AvailableLanguages.French:
                        return "Point"; break;

                    case AvailableLanguages.Italian:
                        return "punto"; break;

                    case AvailableLanguages.Russian:
                        return "Точка"; break;

                    case AvailableLanguages.Polish:
                        return "Punkt"; break;

                    case AvailableLanguages.Korean:
                        return "포인트";

                    default: return "Point"; break;
                }
            }
        }
        /// <summary>
        /// Label for the distance to a point. Thirteen languages have a case; Danish is not among
        /// them. A Danish user therefore sees "Distance point" from the default, next to Danish
        /// text on labels that do list Danish.
        /// </summary>
        internal string Digging_DistPoint
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vzdálenost bodu"; break;

                    case AvailableLanguages.Norwegian:
                        return "Avstand punkt"; break;

                    case AvailableLanguages.Swedish:
                        return "Avstånd punkt"; break;

                    case AvailableLanguages.Deutsch:
                        return "Entfernungspunkt"; break;

                    case AvailableLanguages.Suomi:
                        return "Matkapiste"; break;

                    case AvailableLanguages.Dutch:
                        return "Afstand punt"; break;

                    case AvailableLanguages.Espanol:
                        return "Punto distancia"; break;

                    case AvailableLanguages.French:
                        return "distance d'un point"; break;

                    case AvailableLanguages.Italian:
                        return " distanza del punto "; break;

                    case AvailableLanguages.Russian:
                        return "Дистанц. точка"; break;

                    case AvailableLanguages.Turkish:
                        return "uzaklık noktası"; break;

                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ od punktu"; break;

                    case AvailableLanguages.Korean:
                        return "거리 포인트";

                    default: return "Distance point"; break;
                }
            }
        }
        /// <summary>
        /// Label for the reference line, with the same thirteen-language set as the distance labels
        /// around it. Danish has no case here either, so it falls to "Reference line". These line
        /// labels are meant to be read together with Digging_DistStartLine and
        /// Digging_DistEndOfLine.
        /// </summary>
        internal string Digging_Refline
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Referenční linka"; break;

                    case AvailableLanguages.Norwegian:
                        return "Referanselinje"; break;

                    case AvailableLanguages.Swedish:
                        return "Referenslinje"; break;

                    case AvailableLanguages.Deutsch:
                        return "Referenzlinie"; break;

                    case AvailableLanguages.Suomi:
                        return "Referenssilinja"; break;

                    case AvailableLanguages.Dutch:
                        return "Referentie lijn"; break;

                    case AvailableLanguages.Espanol:
                        return "Línea de referencia"; break;

                    case AvailableLanguages.French:
                        return "Ligne de référence"; break;

                    case AvailableLanguages.Italian:
                        return " linea di riferimento "; break;

                    case AvailableLanguages.Russian:
                        return "Опорная линия"; break;

                    case AvailableLanguages.Turkish:
                        return "referans hattı"; break;

                    case AvailableLanguages.Polish:
                        return "Linia referencyjna"; break;

                    case AvailableLanguages.Korean:
                        return "기준 라인";

                    default: return "Reference line"; break;
                }
            }
        }
        /// <summary>
        /// Start-of-line label. Like Digging_Refline and Digging_DistEndOfLine, it has thirteen
        /// explicit languages, no Danish case, and an English default of "Start line". If a Danish
        /// case is added to one of the three, the others still return English for Danish until they
        /// get one too.
        /// </summary>
        internal string Digging_DistStartLine
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Začátek linie"; break;

                    case AvailableLanguages.Norwegian:
                        return "Start linje"; break;

                    case AvailableLanguages.Swedish:
                        return "Startlinje"; break;

                    case AvailableLanguages.Deutsch:
                        return "Startlinie"; break;

                    case AvailableLanguages.Suomi:
                        return "Aloita linja"; break;

                    case AvailableLanguages.Dutch:
                        return "Start lijn"; break;

                    case AvailableLanguages.Espanol:
                        return "Inicio línea"; break;

                    case AvailableLanguages.French:
                        return "Début de ligne"; break;

                    case AvailableLanguages.Italian:
                        return " linea di partenza"; break;

                    case AvailableLanguages.Russian:
                        return "Начало линии"; break;

                    case AvailableLanguages.Turkish:
                        return "hatta basla"; break;

                    case AvailableLanguages.Polish:
                        return "Pocz¹tek lini"; break;

                    case AvailableLanguages.Korean:
                        return "시작 라인";

                    default: return "Start line"; break;
                }
            }
        }
        /// <summary>
        /// End-of-line counterpart to Digging_DistStartLine, with the same language set and the
        /// same English fallback. Danish and any unlisted language read "End of line".
        /// </summary>
        internal string Digging_DistEndOfLine
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Konec linie"; break;

                    case AvailableLanguages.Norwegian:
                        return "Slutt linje"; break;

                    case AvailableLanguages.Swedish:
                        return "Slutlinje"; break;

                    case AvailableLanguages.Deutsch:
                        return "Linienende"; break;

                    case AvailableLanguages.Suomi:
                        return "Linjan loppu"; break;

                    case AvailableLanguages.Dutch:
                        return "Einde van lijn"; break;

                    case AvailableLanguages.Espanol:
                        return "Fin de línea"; break;

                    case AvailableLanguages.French:
                        return "Fin de ligne"; break;

                    case AvailableLanguages.Italian:
                        return " linea di arrivo"; break;

                    case AvailableLanguages.Russian:
                        return "Конец линии"; break;

                    case AvailableLanguages.Turkish:
                        return "hattın sonu"; break;

                    case AvailableLanguages.Polish:
                        return "Koniec lini"; break;

                    case AvailableLanguages.Korean:
                        return "종료 라인";

                    default: return "End of line"; break;
                }
            }
        }
        /// <summary>
        /// Short tag for the inner flake. Most branches return two or three letters, but Deutsch
        /// returns "Innerer Abschnitt" and Suomi "Sisäinen iskos". Any space reserved for this tag
        /// must fit a full phrase as well as a code like "IF". Polish and Korean return "IF", the
        /// same as the default. Danish has no case and also gets "IF". The cases are listed in a
        /// different order from the other properties, which has no effect because each case matches
        /// one value.
        /// </summary>
        internal string Digging_DistInnerFlake
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "VV"; break;

                    case AvailableLanguages.Norwegian:
                        return "IK"; break;

                    case AvailableLanguages.Dutch:
                        return "ALS"; break;

                    case AvailableLanguages.Espanol:
                        return "FI"; break;

                    case AvailableLanguages.French:
                        return "SI"; break;

                    case AvailableLanguages.Italian:
                        return " se"; break;

                    case AvailableLanguages.Russian:
                        return "ЕСЛИ"; break;

                    case AvailableLanguages.Swedish:
                        return "IK"; break;

                    case AvailableLanguages.Turkish:
                        return "eger"; break;

                    case AvailableLanguages.Deutsch:
                        return "Innerer Abschnitt"; break;

                    case AvailableLanguages.Polish:
                        return "IF"; break;

                    case AvailableLanguages.Korean:
                        return "IF"; break;

                    case AvailableLanguages.Suomi:
                        return "Sisäinen iskos"; break;

                    default: return "IF"; break;
                }
            }
        }
        /// <summary>
        /// Outer-flake tag, paired with Digging_DistInnerFlake and covering the same thirteen
        /// languages. It shows the same width spread: Deutsch returns "Äußerer Abschnitt" and Suomi
        /// "Ulkoinen iskos", while most others are two or three letters. Polish and Korean return
        /// "OF", like the default. Keeping the inner and outer tags consistent for a language means
        /// editing both properties.
        /// </summary>
        internal string Digging_DistOuterFlake
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "OV"; break;

                    case AvailableLanguages.Norwegian:
                        return "YK"; break;

                    case AvailableLanguages.Dutch:
                        return "van"; break;

                    case AvailableLanguages.Espanol:
                        return "FE"; break;

                    case AvailableLanguages.French:
                        return "DE"; break;

                    case AvailableLanguages.Italian:
                        return " di"; break;

                    case AvailableLanguages.Russian:
                        return "";break;

                    case AvailableLanguages.Swedish:
                        return "YK"; break;

                    case AvailableLanguages.Turkish:
                        return "nın"; break;

                    case AvailableLanguages.Deutsch:
                        return "Äußerer Abschnitt"; break;

                    case AvailableLanguages.Polish:
                        return "OF"; break;

                    case AvailableLanguages.Korean:
                        return "OF"; break;

                    case AvailableLanguages.Suomi:
                        return "Ulkoinen iskos"; break;

                    default: return "OF"; break;
                }
            }
        }
        /// <summary>
        /// Label for showing flake information, with fourteen explicit languages. French, Turkish
        /// and Polish return "Flake info", the same as the default, and Korean mixes "Flake" with
        /// Korean script. So for several languages this label stays largely in English, whatever
        /// enumAvailableLanguages is.
        /// </summary>
        internal string Digging_ShowFlakeInfo
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Info o vrstvě"; break;

                    case AvailableLanguages.Norwegian:
                        return "Flateinfo"; break;

                    case AvailableLanguages.Swedish:
                        return "Ytinfo"; break;

                    case AvailableLanguages.Suomi:
                        return "Hiutale info"; break;

                    case AvailableLanguages.Danish:
                        return "Flage info"; break;

                    case AvailableLanguages.Deutsch:
                        return "Abschnittsinformation"; break;

                    case AvailableLanguages.Dutch:
                        return "Vlak informatie"; break;

                    case AvailableLanguages.Espanol:
                        return "Información flancos"; break;

                    case AvailableLanguages.French:
                        return "Flake info"; break;

                    case AvailableLanguages.Italian:
                        return " flake info"; break;

                    case AvailableLanguages.Russian:
                        return "Слой инфо"; break;

                    case AvailableLanguages.Turkish:
                        return "flake info"; break;

                    case AvailableLanguages.Polish:
                        return "Flake info"; break;

                    case AvailableLanguages.Korean:
                        return "Flake 정보";

                    default: return "Flake info"; break;
                }
            }
        }
        /// <summary>
        /// Title for measuring a point with the bucket tip, with fourteen explicit languages.
        /// Translations differ in detail: Swedish says only "Mätpunkt", while Czech, German,
        /// Finnish and Spanish name the bucket tip in full. The length of this title therefore
        /// varies widely between languages.
        /// </summary>
        internal string Digging_PartOfPucketTipWindow
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Měření bodu spičkou lžice"; break;

                    case AvailableLanguages.Norwegian:
                        return "Målepunkt skuffe"; break;

                    case AvailableLanguages.Swedish:
                        return "Mätpunkt"; break;

                    case AvailableLanguages.Suomi:
                        return "Mittauspiste kauhankärki"; break;

                    case AvailableLanguages.Danish:
                        return "Målepunkt skovl"; break;

                    case AvailableLanguages.Deutsch:
                        return "Messpunkt der Löffelspitze"; break;

                    case AvailableLanguages.Dutch:
                        return "Meetpunt bak"; break;

                    case AvailableLanguages.Espanol:
                        return "Pto.lectura punta de cazo"; break;

                    case AvailableLanguages.French:
                        return "Mesure du goint de godet"; break;

                    case AvailableLanguages.Italian:
                        return " misura punto con la punta della benna "; break;

                    case AvailableLanguages.Russian:
                        return "Точка измерения ковша"; break;

                    case AvailableLanguages.Turkish:
                        return "kova tipinin olcum noktası"; break;

                    case AvailableLanguages.Polish:
                        return "Pomiar punktu na ³y¿ce"; break;

                    case AvailableLanguages.Korean:
                        return "버켓 팁 관측 포인트";

                    default: return "Measuring point bucket tip"; break;
                }
            }
        }
        /// <summary>
        /// Label for the bucket angle used when dredging, with fourteen explicit languages and
        /// "Angle bucket dredging" as the default. Each branch is a separate literal, so this label
        /// is changed one language at a time, like every other property here.
        /// </summary>
        internal string Digging_BucketAngleDredging
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Bagrování s natočenou lžicí"; break;

                    case AvailableLanguages.Norwegian:
                        return "Vinkel skuffe mudring"; break;

                    case AvailableLanguages.Suomi:
                        return "Kauhakulma - ruoppaus "; break;

                    case AvailableLanguages.Swedish:
                        return "Skopvinkel muddring"; break;

                    case AvailableLanguages.Danish:
                        return "Vinkel skovl vandgravning"; break;

                    case AvailableLanguages.Deutsch:
                        return "Winkel des Grablöffels"; break;

                    case AvailableLanguages.Dutch:
                        return "Gekozen bakhoek bij baggeren"; break;

                    case AvailableLanguages.Espanol:
                        return "Ángulo cazo p/dragado"; break;

                    case AvailableLanguages.French:
                        return "Angle de godet "; break;

                    case AvailableLanguages.Italian:
                        return " angolo della lama"; break;

                    case AvailableLanguages.Russian:
                        return "Ковш угол копания"; break;

                    case AvailableLanguages.Turkish:
                        return "kova tarama acısı"; break;

                    case AvailableLanguages.Polish:
                        return "K¹t pog³êbienia ³y¿ki"; break;

                    case AvailableLanguages.Korean:
                        return "버켓 준설 각도";

                    default: return "Angle bucket dredging"; break;
                }
            }
        }
        /// <summary>
        /// Heading for the Priderio settings, matching the device name used in
        /// Digging_ProblemZaltetro.
        /// </summary>
        internal string Digging_ZaltetroSettingsHeading
        {
            // Swedish and Deutsch return headings without the word Priderio
            // ("Anfeltinställningar", "Anfeld Einstellungen"). A search for that name in the shown
            // text will miss those two languages. Polish returns the English "Priderio settings",
            // the same as the default.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nastavení Priderio"; break;

                    case AvailableLanguages.Norwegian:
                        return "Innstillinger Priderio"; break;

                    case AvailableLanguages.Swedish:
                        return "Anfeltinställningar"; break;

                    case AvailableLanguages.Danish:
                        return "Indstillinger Priderio"; break;

                    case AvailableLanguages.Deutsch:
                        return "Anfeld Einstellungen"; break;

                    case AvailableLanguages.Suomi:
                        return "Priderio asetukset"; break;

                    case AvailableLanguages.Dutch:
                        return "Priderio instellingen"; break;

                    case AvailableLanguages.Espanol:
                        return "Ajustes Priderio"; break;

                    case AvailableLanguages.French:
                        return "Paramètres Priderio"; break;

                    case AvailableLanguages.Italian:
                        return " settaggio priderio"; break;

                    case AvailableLanguages.Russian:
                        return "";break;

                    case AvailableLanguages.Turkish:
                        return "Priderio ayarları"; break;

                    case AvailableLanguages.Polish:
                        return "Priderio settings"; break;

                    case AvailableLanguages.Korean:
                        return "Priderio 세팅";

                    default: return "Priderio settings"; break;
                }
            }
        }
        /// <summary>
        /// Heading for the dredging settings, with fourteen explicit languages. The Russian branch
        /// is the longest phrase among them. The Italian text speaks of digging settings rather
        /// than dredging, and it comes back exactly as written.
        /// </summary>
        internal string Digging_DredgingSettings
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nastavení bagrovaní"; break;

                    case AvailableLanguages.Norwegian:
                        return "Mudringsinnstillinger"; break;

                    case AvailableLanguages.Swedish:
                        return "Muddringsinställningar"; break;

                    case AvailableLanguages.Danish:
                        return "Vandgravningsindstillinger"; break;

                    case AvailableLanguages.Deutsch:
                        return "Nassbaggerei-Einstellungen"; break;

                    case AvailableLanguages.Suomi:
                        return "Ruoppausasetukset"; break;

                    case AvailableLanguages.Dutch:
                        return "Bagger instellingen"; break;

                    case AvailableLanguages.Espanol:
                        return "Ajustes dragado"; break;

                    case AvailableLanguages.French:
                        return "Paramètres de dragage"; break;

                    case AvailableLanguages.Italian:
                        return "settaggi di scavo "; break;

                    case AvailableLanguages.Russian:
                        return "Установки землеройных работ"; break;

                    case AvailableLanguages.Turkish:
                        return "tarama ayarları"; break;

                    case AvailableLanguages.Polish:
                        return "Ustawienia pog³êbienia"; break;

                    case AvailableLanguages.Korean:
                        return "준설 세팅";

                    default: return "Dredging settings"; break;
                }
            }
        }
        /// <summary>
        /// Label for a reference length, with fourteen explicit languages and "Length" as the
        /// default. Like the other labels, it is chosen per read, so a screen built once and never
        /// refreshed keeps the language that was set when it was built.
        /// </summary>
        internal string Digging_ReferenceLength
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Délka"; break;

                    case AvailableLanguages.Norwegian:
                        return "Lengde"; break;

                    case AvailableLanguages.Swedish:
                        return "Längd"; break;

                    case AvailableLanguages.Suomi:
                        return "Pituus"; break;

                    case AvailableLanguages.Danish:
                        return "Længde"; break;

                    case AvailableLanguages.Deutsch:
                        return "Länge"; break;

                    case AvailableLanguages.Dutch:
                        return "Lengte"; break;

                    case AvailableLanguages.Espanol:
                        return "Longitud"; break;

                    case AvailableLanguages.French:
                        return "Longueur"; break;

                    case AvailableLanguages.Italian:
                        return "lunghezza"; break;

                    case AvailableLanguages.Russian:
                        return "Длина"; break;

                    case AvailableLanguages.Turkish:
                        return "uzunluk"; break;

                    case AvailableLanguages.Polish:
                        return "D³ugoœæ"; break;

                    case AvailableLanguages.Korean:
                        return "길이";

                    default: return "Length"; break;
                }
            }
        }

        /// <summary>
        /// Warning text that names a limit of 100 meters. The number is literal text in every
        /// branch, including the default, so showing a different limit means editing each of the
        /// fifteen strings. Norwegian, Danish and Swedish word it as digging depth, while most
        /// other branches word it as digging height.
        /// </summary>
        internal string Digging_ValueOVer100_Unreasonable
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kopaci výška přes 100m"; break;

                    case AvailableLanguages.Norwegian:
                        return "Gravedybde over 100 meter"; break;

                    case AvailableLanguages.Swedish:
                        return "Grävdjup mer än 100 meter"; break;

                    case AvailableLanguages.Suomi:
                        return "Kaivuukorkeus yli 100 metriä"; break;

                    case AvailableLanguages.Danish:
                        return "Gravedybde over 100 meter"; break;

                    case AvailableLanguages.Deutsch:
                        return "Grabhöhe über 100 Meter"; break;

                    case AvailableLanguages.Dutch:
                        return "Graafhoogte boven 100 meter"; break;

                    case AvailableLanguages.Espanol:
                        return "Altura excavación más de 100m."; break;

                    case AvailableLanguages.French:
                        return "Creuse a une hauteur supérieure à 100 métres"; break;

                    case AvailableLanguages.Italian:
                        return " altezza dello scavo oltre i 100mt"; break;

                    case AvailableLanguages.Russian:
                        return "Копание на высоте более 100 метров"; break;

                    case AvailableLanguages.Turkish:
                        return "100 mt uzerınde uzunluk harfiyatı"; break;

                    case AvailableLanguages.Polish:
                        return "Wysokoœæ wykopu powy¿ej 100 metrów"; break;

                    case AvailableLanguages.Korean:
                        return "굴착 높이 100m 초과";

                    default: return "Digging height over 100 meter"; break;
                }
            }
        }
    }
}
