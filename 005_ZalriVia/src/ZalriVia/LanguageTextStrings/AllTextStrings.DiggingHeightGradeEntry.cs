/*
 * Returns the text for the digging grade, height and display-option labels, prompts and units in
 * the language held by enumAvailableLanguages. Every property is a read-only getter that switches
 * on that value each time it is read and returns a string literal, with an English literal in the
 * default branch. Nothing is cached or written, so changing enumAvailableLanguages changes what
 * the next read of any property returns, with no refresh step needed. Some properties name
 * fourteen languages and others name only four to six, so under one language some labels come back
 * translated and others in English.
 */
using DataBaseOperationsCE;

namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Text for the direction of the grade. A getter body is used rather than a stored field,
        /// so the language is looked up again on every read and a language change shows up on the
        /// next call.
        /// </summary>
        internal string Digging_GradeCompassDirection
        {
            // Each case ends in a return, so no break statements are needed and no case can fall
            // through into the next. Every branch returns a literal, including default, so the
            // getter cannot return null.
            get
            {
                // The switch compares against named members of AvailableLanguages. Any value that
                // is not listed, including an integer cast to the enum that matches no member,
                // reaches the default branch and gets the English text.
                switch (enumAvailableLanguages)
                {
                    // This property names fourteen languages: Czech, Norwegian, Swedish, Danish,
                    // Deutsch, Dutch, Suomi, Espanol, French, Italian, Russian, Turkish, Polish
                    // and Korean. The later properties that name the same fourteen follow the same
                    // mapping from language to branch.
                    case AvailableLanguages.Czech:
                        return "Směr sklonu";
                    case AvailableLanguages.Norwegian:
                        return "Retning fall";
                    case AvailableLanguages.Swedish:
                        return "Riktning fall";
                    case AvailableLanguages.Danish:
                        return "Retning fald";
                    case AvailableLanguages.Deutsch:
                        return "Richtung Gefälle";
                    case AvailableLanguages.Dutch:
                        return "Helling richting";
                    case AvailableLanguages.Suomi:
                        return "Kaateen suunta";
                    case AvailableLanguages.Espanol:
                        return "Dirección pendiente";
                    case AvailableLanguages.French:
                        return "Direction de la pente";
                    case AvailableLanguages.Italian:
                        // The Italian literal has leading and trailing spaces and a double space
                        // inside it. These are returned exactly as written, so any caller that
                        // measures, compares or aligns the text sees them.
                        return " direzione  di livello ";
                    case AvailableLanguages.Russian:
                        return "Направление уклона";
                    case AvailableLanguages.Turkish:
                        return "tesviye yonu";
                    case AvailableLanguages.Polish:
                        return "Kierunek pochylenia";
                    case AvailableLanguages.Korean:
                        return "구배 방향";
                    // Default covers English and every language with no case of its own. For
                    // example, if a language with no case here were selected, this getter would
                    // return "Grade direction".
                    default:
                        return "Grade direction";
                }
            }
        }
        /// <summary>
        /// Text for the direction of the profile. It uses the same fourteen-language switch as the
        /// grade-direction getter above, so the two labels change language together.
        /// </summary>
        internal string Digging_ProfileCompassDirection
        {
            get
            {
                // Case labels in a C# switch must be distinct constants, so each language can map
                // to only one literal. Two languages can still share a literal: Danish and
                // Norwegian each return their own case, and here both read "profil" after the word
                // for direction.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Směr profilu";
                    case AvailableLanguages.Norwegian:
                        return "Retning profil";
                    case AvailableLanguages.Swedish:
                        return "Riktning profil";
                    case AvailableLanguages.Danish:
                        return "Retning profil";
                    case AvailableLanguages.Deutsch:
                        return "Richtung Profil";
                    case AvailableLanguages.Dutch:
                        return "Talud richting";
                    case AvailableLanguages.Suomi:
                        return "Profiilin suunta";
                    case AvailableLanguages.Espanol:
                        return "Dirección perfil";
                    case AvailableLanguages.French:
                        return "Direction du talus";
                    case AvailableLanguages.Italian:
                        return "direzione del profilo ";
                    case AvailableLanguages.Russian:
                        return "Направление профиля";
                    case AvailableLanguages.Turkish:
                        return "profil yonu";
                    case AvailableLanguages.Polish:
                        return "Profile direction";
                    case AvailableLanguages.Korean:
                        return "프로파일 방향";
                    default:
                        return "Profile direction";
                }
            }
        }
        /// <summary>
        /// Text for the vertical distance to the profile floor. Several languages return a word for
        /// profile height and others return a phrase for vertical distance. A caller gets whichever
        /// literal its language's case holds and cannot tell which wording it received.
        /// </summary>
        internal string Digging_HeightToProfileFloor
        {
            get
            {
                // Same fourteen languages plus default as the direction getters. The Russian and
                // Italian literals end with a space, which is returned as part of the value.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Svislá vzdálenost";
                    case AvailableLanguages.Norwegian:
                        return "Profilhøyde";
                    case AvailableLanguages.Swedish:
                        return "Profilhöjd";
                    case AvailableLanguages.Danish:
                        return "Profilhøjden";
                    case AvailableLanguages.Deutsch:
                        return "Profilhöhe";
                    case AvailableLanguages.Dutch:
                        return "Verticale afstand";
                    case AvailableLanguages.Suomi:
                        return "Korkeus";
                    case AvailableLanguages.Espanol:
                        return "Distancia vertical";
                    case AvailableLanguages.French:
                        return "Distance verticale";
                    case AvailableLanguages.Italian:
                        return "distanza veritcale ";
                    case AvailableLanguages.Russian:
                        return "Вертикальное расстояние ";
                    case AvailableLanguages.Turkish:
                        return "dikey uzaklık";
                    case AvailableLanguages.Polish:
                        return "Odległość pionowa";
                    case AvailableLanguages.Korean:
                        return "연직 높이";
                    default:
                        return "Vertical distance";
                }
                
            }
        }
        /// <summary>
        /// Text naming the bucket. It is a single word in every branch, which keeps the value short
        /// next to other labels. It is looked up on each read like the rest of the class.
        /// </summary>
        internal string Digging_BucketName
        {
            get
            {
                // Fourteen named languages plus default. For example, Deutsch returns "Löffel" and
                // Korean returns "버켓". Any unlisted value returns "Bucket".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Lžice";
                    case AvailableLanguages.Norwegian:
                        return "Skuffe";
                    case AvailableLanguages.Swedish:
                        return "Skopa";
                    case AvailableLanguages.Danish:
                        return "Skovl";
                    case AvailableLanguages.Deutsch:
                        return "Löffel";
                    case AvailableLanguages.Dutch:
                        return "Bak";
                    case AvailableLanguages.Suomi:
                        return "Kauha";
                    case AvailableLanguages.Espanol:
                        return "Cazo";
                    case AvailableLanguages.French:
                        return "Godet";
                    case AvailableLanguages.Italian:
                        return "benna";
                    case AvailableLanguages.Russian:
                        return "Ковш";
                    case AvailableLanguages.Turkish:
                        return "kova";
                    case AvailableLanguages.Polish:
                        return "Łyżka";
                    case AvailableLanguages.Korean:
                        return "버켓";
                    default:
                        return "Bucket";
                }
            }
        }
        /// <summary>
        /// Prompt text for the vertical distance to the bottom of the profile. It pairs with
        /// Digging_EnterHeightProfileTop below: both name the same fourteen languages, so the two
        /// prompts always come back in the same language.
        /// </summary>
        internal string Digging_EnterHeightProfileBottom
        {
            get
            {
                // The Espanol literal abbreviates "Dist." and ends with a period, while most other
                // branches have no final punctuation. The text is returned as written, so callers
                // should not expect a uniform ending.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Svislá vzdálenost k patru profilu";
                    case AvailableLanguages.Norwegian:
                        return "Høyde fra start profil til profilbunn";
                    case AvailableLanguages.Swedish:
                        return "Höjd profilkrön till profilbotten";
                    case AvailableLanguages.Danish:
                        return "Højden fra profil start til profil bund";
                    case AvailableLanguages.Deutsch:
                        return "Höhe von Profilanfang bis Profilboden";
                    case AvailableLanguages.Dutch:
                        return "Tot taludbodem (hoogte)";
                    case AvailableLanguages.Suomi:
                        return "Korkeus profiilin pohjalle";
                    case AvailableLanguages.Espanol:
                        return "Dist.vertical al fondo del perfil.";
                    case AvailableLanguages.French:
                        return "Distance verticale du talus au sol";
                    case AvailableLanguages.Italian:
                        return "distanza averticale dal profilo del piano ";
                    case AvailableLanguages.Russian:
                        return "Вертикальное расстояние до низа профиля";
                    case AvailableLanguages.Turkish:
                        return "profil tabanına dikey uzaklık";
                    case AvailableLanguages.Polish:
                        return "Odległość pionowa do dna profilu";
                    case AvailableLanguages.Korean:
                        return "프로파일 바닥까지 깊이";
                    default:
                        return "Vertical distance to profile floor";
                }
 
            }
        }
        /// <summary>
        /// Prompt text for the vertical distance to the top of the profile, the counterpart of the
        /// profile-bottom prompt above. The branch order matches that getter, so a language added
        /// to one can be placed in the same position in the other.
        /// </summary>
        internal string Digging_EnterHeightProfileTop
        {
            get
            {
                // The Italian literal begins and ends with a space. As with the other Italian
                // entries, the padding is part of the returned string.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Svislá vzdálenost na vrch profilu";
                    case AvailableLanguages.Norwegian:
                        return "Høyde fra start profil til profiltopp";
                    case AvailableLanguages.Swedish:
                        return "Höjd profilbotten till profilkrön";
                    case AvailableLanguages.Danish:
                        return "Højden fra profil start til profil top";
                    case AvailableLanguages.Deutsch:
                        return "Höhe von Profilanfang bis Profilspitze";
                    case AvailableLanguages.Dutch:
                        return "Tot taludtop (hoogte)";
                    case AvailableLanguages.Suomi:
                        return "Korkeus profiilin yläosaan";
                    case AvailableLanguages.Espanol:
                        return "Dist.vertical al inicio del perfil.";
                    case AvailableLanguages.French:
                        return "Distance verticale au haut du talus";
                    case AvailableLanguages.Italian:
                        return " distanza verticale dal profilo superiore ";
                    case AvailableLanguages.Russian:
                        return "Вертикальное расстояние до верха профиля";
                    case AvailableLanguages.Turkish:
                        return "profil tavanına dikey uzaklık";
                    case AvailableLanguages.Polish:
                        return "Odległość pionowa do góry profilu";
                    case AvailableLanguages.Korean:
                        return "프로파일 상단까지 높이";
                    default:
                        return "Vertical distance to profile top";
                }
                
            }
        }
        /// <summary>
        /// Text for the sideways offset between the middle of the machine and the middle of the
        /// trench. Only four languages have their own case here, so many more languages fall back
        /// to the English sentence than in the fourteen-language getters.
        /// </summary>
        internal string Digging_SidewaysOffsetFromReferencePoint
        {
            get
            {
                // Named cases are Norwegian, Dutch, Swedish and Suomi. For example, with Danish
                // selected, the height prompts above return Danish text, but this getter finds no
                // Danish case and returns the English default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sideveis avstand til midten av maskina fra midt grøft";
                    case AvailableLanguages.Dutch:
                        return "Zijwaartse offset tov midden sleuf";
                    case AvailableLanguages.Swedish:
                        return "Sidooffset från maskincenter till dikesmitt";
                    case AvailableLanguages.Suomi:
                        return "Päälinjalta sivuttainen poikkeava oja, koneen keskeltä ojan keskelle";
                    // This default sentence is longer than most labels in the class. The Suomi
                    // branch is longer still, so any fixed-width place that shows this text must
                    // allow for the longest branch.
                    default:
                        return "Sideways offset from middle of machine to middle of trench";
                }

            }
        }
        /// <summary>
        /// Prompt text for the vertical distance to the canal floor. It names the same fourteen
        /// languages as the profile prompts, so all of these height prompts switch language
        /// together.
        /// </summary>
        internal string Digging_EnterHeightCanalFloor
        {
            get
            {
                // French returns a shorter phrase than the other branches, and Italian keeps a
                // leading space. Both are returned unchanged.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Svislá vzdálenost k patru svahu";
                    case AvailableLanguages.Norwegian:
                        return "Høyde til kanalbunn";
                    case AvailableLanguages.Swedish:
                        return "Höjd till dikesbotten";
                    case AvailableLanguages.Danish:
                        return "Højden til kanal bund";
                    case AvailableLanguages.Deutsch:
                        return "Höhe bis Kanalboden";
                    case AvailableLanguages.Dutch:
                        return "Tot kanaalbodem (hoogte)";
                    case AvailableLanguages.Suomi:
                        return "Korkeus kanaalin pohjalle";
                    case AvailableLanguages.Espanol:
                        return "Dist.vertical al fondo del canal.";
                    case AvailableLanguages.French:
                        return "Distance vertical au canal";
                    case AvailableLanguages.Italian:
                        return " distanza verticale dal piano del canale";
                    case AvailableLanguages.Russian:
                        return "Вертикальное расстояние до низа канала";
                    case AvailableLanguages.Turkish:
                        return "kanal tabanına dikey uzaklık";
                    case AvailableLanguages.Polish:
                        return "Odległość pionowa do dna kanału";
                    case AvailableLanguages.Korean:
                        return "수로 바닥까지 깊이";
                    default:
                        return "Vertical distance to canal floor";
                }
 
            }
        }
        /// <summary>
        /// Text for adding length on each side. It has six named cases, so languages such as Czech,
        /// Danish, Espanol, French, Italian, Russian, Turkish and Korean get the English default.
        /// </summary>
        internal string Digging_AddLengthEachSide
        {
            get
            {
                // Named cases are Norwegian, Dutch, Deutsch, Polish, Swedish and Suomi. Because
                // the switch matches on the value and not on position, listing Deutsch and Polish
                // after Dutch has no effect on which branch is chosen.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Legg til lengde hver side";
                    case AvailableLanguages.Dutch:
                        return "Voeg lengte toe aan iedere kant";
                    case AvailableLanguages.Deutsch:
                        return "Länge jeder Seite hinzufügen";
                    case AvailableLanguages.Polish:
                        return "Dodaj długość z każdej strony";
                    case AvailableLanguages.Swedish:
                        return "Lägg till längd på båda sidor";
                    case AvailableLanguages.Suomi:
                        return "Lisää pituutta molempiin sivuihin";
                    default:
                        return "Add length each side";
                }

            }
        }
        /// <summary>
        /// Prompt text for the vertical distance to the top of the wall. It uses the same
        /// fourteen-language set as the canal-floor prompt, so the two can be shown side by side in
        /// one language.
        /// </summary>
        internal string Digging_EnterHeightWallFloor
        {
            get
            {
                // Italian has a space at both ends, and Turkish and several others return
                // lower-case or unaccented text. Each literal is returned exactly as stored.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Svislá vzdálenost k vrchu válu";
                    case AvailableLanguages.Norwegian:
                        return "Høyde til toppen av vollen";
                    case AvailableLanguages.Swedish:
                        return "Höjd till vallkrön";
                    case AvailableLanguages.Danish:
                        return "Højden til toppen af vold";
                    case AvailableLanguages.Deutsch:
                        return "Höhe bis Wallspitze";
                    case AvailableLanguages.Dutch:
                        return "Tot dijktop (hoogte)";
                    case AvailableLanguages.Suomi:
                        return "Korkeus seinämän yläosaan";
                    case AvailableLanguages.Espanol:
                        return "Dist.vertical a coronación muro.";
                    case AvailableLanguages.French:
                        return "Distance verticale au haut du mur";
                    case AvailableLanguages.Italian:
                        return " distanza verticale dalla cima del muro ";
                    case AvailableLanguages.Russian:
                        return "Вертикальное расстояние до верха насыпи";
                    case AvailableLanguages.Turkish:
                        return "duvar ustune dikey uzaklık";
                    case AvailableLanguages.Polish:
                        return "Odległość pionowa do góry wału";
                    case AvailableLanguages.Korean:
                        return "측벽 상단까지 높이";
                    default:
                        return "Vertical distance to wall top";
                }
 
            }
        }
        /// <summary>
        /// Heading text for the setting that chooses which values are visible. It covers all
        /// fourteen named languages plus the default.
        /// </summary>
        internal string Digging_VisibleValues
        {
            get
            {
                // Italian starts with a space. Apart from that, each branch is a short phrase with
                // no final punctuation.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Viditelné položky";
                    case AvailableLanguages.Norwegian:
                        return "Synlige elementer";
                    case AvailableLanguages.Swedish:
                        return "Synliga bilder";
                    case AvailableLanguages.Danish:
                        return "Synlige elementer";
                    case AvailableLanguages.Deutsch:
                        return "Sichtbare Elemente";
                    case AvailableLanguages.Dutch:
                        return "Zichtbare scherm-items";
                    case AvailableLanguages.Suomi:
                        return "Näkyvät asiat";
                    case AvailableLanguages.Espanol:
                        return "Campos visibles";
                    case AvailableLanguages.French:
                        return "Référence visible";
                    case AvailableLanguages.Italian:
                        return " oggetti visibili";
                    case AvailableLanguages.Russian:
                        return "Видимые позиции";
                    case AvailableLanguages.Turkish:
                        return "gorunen urunler";
                    case AvailableLanguages.Polish:
                        return "Widoczne opcje";
                    case AvailableLanguages.Korean:
                        return "표시 아이템";
                    default:
                        return "Visible items";
                }
 
            }
        }
        /// <summary>
        /// Heading text for the visible-buttons setting. Only four languages have cases here,
        /// unlike the fourteen in the visible-items heading above, so under other languages the two
        /// headings can appear in different languages.
        /// </summary>
        internal string Digging_VisibleButtons
        {
            get
            {
                // Named cases are Norwegian, Swedish, Suomi and Dutch. For example, Deutsch
                // returns "Sichtbare Elemente" from the visible-items getter but "Visible buttons"
                // from this one.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Synlige knapper";
                    case AvailableLanguages.Swedish:
                        return "Synliga knappar";
                    case AvailableLanguages.Suomi:
                        return "Näkyvät painikkeet";
                    case AvailableLanguages.Dutch:
                        return "Zichtbare knoppen";
                    default:
                        return "Visible buttons";
                }
            }
        }
        /// <summary>
        /// Text for the line-thickness setting. It names the same four languages as the
        /// visible-buttons getter, and every other language gets the English default.
        /// </summary>
        internal string Digging_LineThickness
        {
            get
            {
                // Named cases are Norwegian, Swedish, Dutch and Suomi. Each returns one or two
                // words, so the label stays short in every branch.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Linjetykkelse";
                    case AvailableLanguages.Swedish:
                        return "Linjebredd";
                    case AvailableLanguages.Dutch:
                        return "Lijn dikte";
                    case AvailableLanguages.Suomi:
                        return "Linjan paksuus";
                    default:
                        return "Line thickness";
                }
 
            }
        }
        /// <summary>
        /// Text for the high-contrast option. It has four named cases, the same set as line
        /// thickness, and English for all other languages.
        /// </summary>
        internal string Digging_HighContrast
        {
            get
            {
                // The Swedish literal is returned as written for that language. The switch does no
                // checking of content and only maps a language to a stored literal.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Høy kontrast";
                    case AvailableLanguages.Swedish:
                        return "Höjd kontrast";
                    case AvailableLanguages.Dutch:
                        return "Hoog contrast";
                    case AvailableLanguages.Suomi:
                        return "Lisää kontrastia";
                    default:
                        return "High contrast";
                }
 
            }
        }
        /// <summary>
        /// Prompt text for the grade in the forward direction. It is the lengthwise counterpart of
        /// Digging_EnterDiggingGradeX below, and both name the same fourteen languages.
        /// </summary>
        internal string Digging_EnterDiggingGradeZ
        {
            get
            {
                // French and Italian start with a space, and Italian also ends with one. The other
                // branches are unpadded phrases.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Svah směrem vpřed";
                    case AvailableLanguages.Norwegian:
                        return "Fall i lengderetning";
                    case AvailableLanguages.Swedish:
                        return "Längsfall";
                    case AvailableLanguages.Danish:
                        return "Fald i længderetningen";
                    case AvailableLanguages.Deutsch:
                        return "Längsgefälle";
                    case AvailableLanguages.Dutch:
                        return "Helling in voorwaartse richting";
                    case AvailableLanguages.Suomi:
                        return "Kaade etusuuntaan";
                    case AvailableLanguages.Espanol:
                        return "Pendiente en dirección frontal";
                    case AvailableLanguages.French:
                        return " Pente montante";
                    case AvailableLanguages.Italian:
                        return " piano in direzione di marcia ";
                    case AvailableLanguages.Russian:
                        return "Уклон в направлении вперед";
                    case AvailableLanguages.Turkish:
                        return "ileri yondeki tesviye";
                    case AvailableLanguages.Polish:
                        return "Spadek podłużny";
                    case AvailableLanguages.Korean:
                        return "진행 방향 구배";
                    default:
                        return "Grade in forward direction";
                }
 
            }
        }
        /// <summary>
        /// Prompt text for the length of the canal floor. Trailing colons differ by branch: Czech,
        /// Norwegian, Deutsch, Espanol, Polish, Korean and default end with ":" and the other seven
        /// do not.
        /// </summary>
        internal string Digging_EnterLengthCanalFloor
        {
            get
            {
                // Because some branches already include a colon, a caller that adds its own
                // separator would show two colons for those languages and one for the rest. The
                // text should therefore be used as returned.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Délka patra průplavu:";
                    case AvailableLanguages.Norwegian:
                        return "Lengde av kanalbunn:";
                    case AvailableLanguages.Swedish:
                        return "Längd dikesbotten";
                    case AvailableLanguages.Danish:
                        return "Længden af kanalbund";
                    case AvailableLanguages.Deutsch:
                        return "Länge des Kanalbodens:";
                    case AvailableLanguages.Dutch:
                        return "Kanaal bodem breedte";
                    case AvailableLanguages.Suomi:
                        return "Kanaalin pohjan leveys";
                    case AvailableLanguages.Espanol:
                        return "Longitud fondo canal:";
                    case AvailableLanguages.French:
                        return "Longueur de la canal au sol";
                    case AvailableLanguages.Italian:
                        return " lunghezza del piano del canale ";
                    case AvailableLanguages.Russian:
                        return "Длина низа канала";
                    case AvailableLanguages.Turkish:
                        return "kanal tabanı uzunlugu";
                    case AvailableLanguages.Polish:
                        return "Długość kanału:";
                    case AvailableLanguages.Korean:
                        return "수로 바닥 길이:";
                    default:
                        // For example, an unlisted language returns "Length canal floor:", which
                        // is 19 characters including the colon, while Swedish returns "Längd
                        // dikesbotten" with no colon.
                        return "Length canal floor:";
                }
 
            }
        }
        /// <summary>
        /// Prompt text for the length of the wall top. It uses the same fourteen-language set as
        /// the canal-floor length and the same pattern of colons: Czech, Norwegian, Deutsch,
        /// Espanol, Polish, Korean and default end with ":".
        /// </summary>
        internal string Digging_EnterLengthWallFloor
        {
            get
            {
                // Italian is padded with spaces at both ends and abbreviates "sup.". Swedish,
                // Danish, Dutch, Suomi, French, Russian and Turkish have no colon. All are
                // returned unchanged.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Délka vrchu válu:";
                    case AvailableLanguages.Norwegian:
                        return "Lengde topp av voll:";
                    case AvailableLanguages.Swedish:
                        return "Längd valltopp";
                    case AvailableLanguages.Danish:
                        return "Længden på toppen af vold";
                    case AvailableLanguages.Deutsch:
                        return "Länge Wallspitze:";
                    case AvailableLanguages.Dutch:
                        return "Top vd dijk breedte";
                    case AvailableLanguages.Suomi:
                        return "Seinämän yläosan pituus";
                    case AvailableLanguages.Espanol:
                        return "Longitud coronación muro:";
                    case AvailableLanguages.French:
                        return "Longueur du haut du mur";
                    case AvailableLanguages.Italian:
                        return " lunghezza parte sup. del muro ";
                    case AvailableLanguages.Russian:
                        return "Длина верха насыпи";
                    case AvailableLanguages.Turkish:
                        return "duvar ustu uzunlugu";
                    case AvailableLanguages.Polish:
                        return "Długość wału:";
                    case AvailableLanguages.Korean:
                        return "측벽 상단 길이:";
                    default:
                        return "Length wall top:";
                }
 
            }
        }
        /// <summary>
        /// Prompt text for the grade in the sideways direction, the counterpart of the
        /// forward-grade prompt. Here most branches end with a colon, but Swedish, Dutch, Suomi,
        /// Espanol, French, Italian, Russian and Turkish do not.
        /// </summary>
        internal string Digging_EnterDiggingGradeX
        {
            get
            {
                // The Russian literal puts single quotes around one word. Inside a double-quoted
                // C# string a single quote needs no escaping, so the quotes are returned as part
                // of the text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Svah v bočním směru:";
                    case AvailableLanguages.Norwegian:
                        return "Fall sideveis:";
                    case AvailableLanguages.Swedish:
                        return "Tvärfall";
                    case AvailableLanguages.Danish:
                        return "Fald sidevejs";
                    case AvailableLanguages.Deutsch:
                        return "Quergefälle:";
                    case AvailableLanguages.Dutch:
                        return "Helling in zijwaartse richting";
                    case AvailableLanguages.Suomi:
                        return "Sivukallistus";
                    case AvailableLanguages.Espanol:
                        return "Pendiente en dirección lateral";
                    case AvailableLanguages.French:
                        return "Pente dans le sens latéral";
                    case AvailableLanguages.Italian:
                        return " piano laterale alla direzione di marcia";
                    case AvailableLanguages.Russian:
                        return "Уклон в направлении 'сбоку'";
                    case AvailableLanguages.Turkish:
                        return "yan yol yonunde tesviye";
                    case AvailableLanguages.Polish:
                        return "Spadek poprzeczny:";
                    case AvailableLanguages.Korean:
                        return "좌/우 방향 구배:";
                    default:
                        return "Grade in sideways direction:";
                }
 
            }
        }
        /// <summary>
        /// Text for the digging tolerance setting. It covers fourteen named languages plus default.
        /// Several branches share a spelling with the default, for example Czech returns the same
        /// word as English.
        /// </summary>
        internal string Digging_EnterDiggingTolerance
        {
            get
            {
                // Italian starts with a space. Every other branch is a single unpadded word or
                // phrase, apart from the Dutch case, which adds a note in parentheses.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Tolerance";
                    case AvailableLanguages.Norwegian:
                        return "Arbeidsområde";
                    case AvailableLanguages.Swedish:
                        return "Arbetsområde";
                    case AvailableLanguages.Danish:
                        return "Arbejdsområde";
                    case AvailableLanguages.Deutsch:
                        return "Arbeitsbereich";
                    case AvailableLanguages.Dutch:
                        return "Graaftolerantie (Hulplijnen libelle)";
                    case AvailableLanguages.Suomi:
                        return "Tolerenassi";
                    case AvailableLanguages.Espanol:
                        return "Tolerancia";
                    case AvailableLanguages.French:
                        return "Tolérance";
                    case AvailableLanguages.Italian:
                        return " tolleranze";
                    case AvailableLanguages.Russian:
                        return "Рабочая зона";
                    case AvailableLanguages.Turkish:
                        return "Tolerans";
                    case AvailableLanguages.Polish:
                        return "Tolerancja";
                    case AvailableLanguages.Korean:
                        return "제한값";
                    default:
                        return "Tolerance";
                }
 
            }
        }
        /// <summary>
        /// Text for the angle difference allowed before a warning. Most branches end with "+/-",
        /// Suomi uses the single "±" character, and Dutch, Italian and Russian have no sign at all.
        /// </summary>
        internal string Digging_EnterDiggingGradeTolerance
        {
            get
            {
                // The case order here lists Suomi second, unlike the other getters. Switch
                // matching does not depend on order, so this has no effect on which literal is
                // returned.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Rozdilový uhel před varováním +/-";
                    case AvailableLanguages.Suomi:
                        return "Kulman eroavaisuus ennen varoitusta ±";
                    case AvailableLanguages.Norwegian:
                        return "Vinkelforskjell før varsel +/-";
                    case AvailableLanguages.Swedish:
                        return "Vinkelavvikelse för varning +/-";
                    case AvailableLanguages.Danish:
                        return "Vinkelforskel før varsel +/-";
                    case AvailableLanguages.Deutsch:
                        // The Deutsch literal ends with a trailing space after "+/-". That space
                        // is part of the returned value.
                        return "Neigungstoleranz vor Warung +/- ";
                    case AvailableLanguages.Dutch:
                        return "Kantelbak kleur %-hoek";
                    case AvailableLanguages.Espanol:
                        return "Dif. angular antes de aviso +/-";
                    case AvailableLanguages.French:
                        return "Différence d'angle avant alerte +/-";
                    case AvailableLanguages.Italian:
                        return " differnza angolare dopo la lavorazione";
                    case AvailableLanguages.Russian:
                        return "Предупрежд. об отклонен. угла ковша";
                    case AvailableLanguages.Turkish:
                        return "+/- uyarıdan once acı farkı";
                    case AvailableLanguages.Polish:
                        return "Różnica kątowa +/-";
                    case AvailableLanguages.Korean:
                        return "경고 전 각도 차이 +/-";
                    default:
                        return "Angle difference before warning +/-";
                }
 
            }
        }
        /// <summary>
        /// Text for the move-line action. It has five named cases, Norwegian, Dutch, Deutsch,
        /// Swedish and Suomi, and every other language gets "Move line".
        /// </summary>
        internal string Digging_MoveLine
        {
            get
            {
                // Compared with the four-language getters, Deutsch has a case here, so under
                // Deutsch this label is translated while line thickness and high contrast stay in
                // English.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Flytt linje";
                    case AvailableLanguages.Dutch:
                        return "Verplaats lijn";
                    case AvailableLanguages.Deutsch:
                        return "Linie versetzen";
                    case AvailableLanguages.Swedish:
                        return "Flytta linje";
                    case AvailableLanguages.Suomi:
                        return "Siirrä linjaa";
                    default:
                        return "Move line";
                }
            }
        }
        /// <summary>
        /// Text for the degrees unit, kept under the name it has. Norwegian, Swedish, Danish and
        /// Deutsch share "gr". French, Turkish, Polish, Korean and default share "deg". The other
        /// branches return their own unit text.
        /// </summary>
        internal string Digging_ShortForDeegres_TempOutOfUSe
        {
            get
            {
                // The returned unit varies in length by language, from the single "º" character
                // for Suomi to a full word for Dutch, Espanol and Italian. Any layout that places
                // it after a number must allow for the longest branch.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "stupeň";
                    case AvailableLanguages.Norwegian:
                        return "gr";
                    case AvailableLanguages.Swedish:
                        return "gr";
                    case AvailableLanguages.Danish:
                        return "gr";
                    case AvailableLanguages.Deutsch:
                        return "gr";
                    case AvailableLanguages.Dutch:
                        return "graden";
                    case AvailableLanguages.Suomi:
                        return "º";
                    case AvailableLanguages.Espanol:
                        return "grados";
                    case AvailableLanguages.French:
                        return "deg";
                    case AvailableLanguages.Italian:
                        return "grado ";
                    case AvailableLanguages.Russian:
                        return "";
                    case AvailableLanguages.Turkish:
                        return "deg";
                    case AvailableLanguages.Polish:
                        return "deg";
                    case AvailableLanguages.Korean:
                        return "deg";
                    default:
                        return "deg";
                }

            }
        }
        /// <summary>
        /// Text for the percent unit. Thirteen named languages and default return the single
        /// character "%"; only Italian differs.
        /// </summary>
        internal string Digging_Percent
        {
            get
            {
                // Each named case is listed even where it returns the same "%" as default, so
                // removing any of them except Italian would not change the result.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "%";
                    case AvailableLanguages.Norwegian:
                        return "%";
                    case AvailableLanguages.Swedish:
                        return "%";
                    case AvailableLanguages.Danish:
                        return "%";
                    case AvailableLanguages.Deutsch:
                        return "%";
                    case AvailableLanguages.Dutch:
                        return "%";
                    case AvailableLanguages.Suomi:
                        return "%";
                    case AvailableLanguages.Espanol:
                        return "%";
                    case AvailableLanguages.French:
                        return "%";
                    // Italian returns a word instead of the symbol. For example, the returned
                    // length is 1 for every other language and 11 for "percentuale".
                    case AvailableLanguages.Italian:
                        return "percentuale";
                    case AvailableLanguages.Russian:
                        return "%";
                    case AvailableLanguages.Turkish:
                        return "%";
                    case AvailableLanguages.Polish:
                        return "%";
                    case AvailableLanguages.Korean:
                        return "%";
                    default:
                        return "%";
                }

            }
        }
        /// <summary>
        /// Question text asking whether to use the previous settings. Every one of the fifteen
        /// branches ends with "?". The Espanol branch also opens with "¿", so the first character
        /// is not a letter there.
        /// </summary>
        internal string Digging_QuestionUseOldDiggingSetFirstPart
        {
            get
            {
                // Fourteen named languages plus default, the same set as the main prompts, so this
                // question appears in the same language as the height and grade prompts.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Použit předchazející nastavení?";
                    case AvailableLanguages.Norwegian:
                        return "Bruk tidligere innstillinger?";
                    case AvailableLanguages.Swedish:
                        return "Använd föregående inställningar?";
                    case AvailableLanguages.Danish:
                        return "Brug tidligere indstillinger?";
                    case AvailableLanguages.Deutsch:
                        return "Frühere Einstellungen verwenden?";
                    case AvailableLanguages.Dutch:
                        return "Vorige instellingen gebruiken?";
                    case AvailableLanguages.Suomi:
                        return "Käytä aikaisempia asetuksia?";
                    case AvailableLanguages.Espanol:
                        return "¿Usar ajustes anteriores?";
                    case AvailableLanguages.French:
                        return "Utilisez paramètres précédents?";
                    case AvailableLanguages.Italian:
                        return "Uso i settaggi precedenti?";
                    case AvailableLanguages.Russian:
                        return "Использовать предыдущие настройки?";
                    case AvailableLanguages.Turkish:
                        return "oncekı ayarlar kullanılsınmı?";
                    case AvailableLanguages.Polish:
                        return "Czy użyć wcześniejszych ustawień?";
                    case AvailableLanguages.Korean:
                        return "이전 세팅을 사용 할 까요?";
                    default:
                        return "Use previous settings?";
                }

            }
        }
        /// <summary>
        /// Instruction text for referencing with the laser: move the arm until the sensor detects
        /// the beam, then press OK when the beam hits the centre. It is the longest text in the
        /// class and runs to several sentences in most branches.
        /// </summary>
        internal string Digging_TellToReferenceWithLaser
        {
            get
            {
                // Literals quote the button name with single quotes, except Russian, which uses «
                // » and a Cyrillic spelling, and Italian, which writes it in lower case without
                // quotes. Any caller matching on the button text inside this message would find it
                // spelled differently by language.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Pohni s násadou do úrovně laseru. Když bude laser indikován ve středu stlac 'OK' pro nastavení referenční výšky laseru.";
                    case AvailableLanguages.Norwegian:
                        return "Beveg stikka for å detekter laserstrålen. Når strålen detekteres av sensoren vil en animasjon vises. Trykk 'OK' for å referere når laserstrålen treffer midt på.";
                    case AvailableLanguages.Swedish:
                        return "Rör stickan för att fånga upp laserstrålen. I displayn visas när lasermottagaren träffas av laserstrålen. Tryck 'OK' för att nolla systemet när laserstrålen träffar mitt på lasermottagaren.";
                    case AvailableLanguages.Danish:
                        return "Bevæg gravearm for at fange laserstrålen.Når laserstrålen er fanget af sensoren vil en animation vises. Tryk 'OK' for referancen når laserstrålen rammer midt på sensoren.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel bewegen, um den Laserstrahl zu erfassen. Wenn der Strahl durch den Sensor erfasst wurde, wird eine Animation gezeigt. 'OK' drücken, um den Bezug herzustellen, wenn der Laserstrahl genau auf die Mitte trifft.";
                    case AvailableLanguages.Dutch:
                        return "Beweeg de armsensor door de laserstraal. Detectie is zichtbaar op het beeldscherm. Druk 'OK' als de laserstraal in het midden staat.";
                    case AvailableLanguages.Suomi:
                        return "Liikuta puomia havaitaksesi lasersäteen. Kun ilmaisin huomaa säteen, huomaat sen näytöltä. Paina 'OK' kun säde on ilmaisimen keskellä.";
                    case AvailableLanguages.Espanol:
                        return "Mueva el brazo para detectar el láser. Cuando sea detectado aparecerá una animación. Pulse 'OK' para referenciar cuando el haz láser de en el centro.";
                    case AvailableLanguages.French:
                        return "Déplacer le bras pour détecter faisceau laser. Lorsqu'il est détecté par le capteur l'animation apparaît. Appuyez sur 'OK' pour référence lorsque le faisceau laser frappe le centre.";
                    case AvailableLanguages.Italian:
                        return "Muovi il braccio per trovare il laser. Quando l'avrai trovato apparirà una schermata sul display. premi ok quando il laser è al centro.";
                    case AvailableLanguages.Russian:
                        return "Перемещайте рукоять для обнаружения лазерного луча. При обнаружении луча датчиком появится соответствующее изображение. Когда лазерный луч попадет в центр, нажмите «ОК» для установки точки отсчета.";
                    case AvailableLanguages.Turkish:
                        return "Lazer ısıgını yakalamak icin kolu hareket ettir.Sensor yakalayınca,bir goruntu gelecektir.Lazer ısıgı merkeze degdigınde referansa OK deyin.";
                    case AvailableLanguages.Polish:
                        return "Przemieść ramię tak aby wykryć wiąske lasera.Kiedy wiązka zostanie wykryta pojawi się animacja. Wciśnij 'OK' aby ustawić referencje gdy wiązka lasera będzię pośrodku.";
                    case AvailableLanguages.Korean:
                        return "레이저 빔이 감지되도록 스틱을 움직이세요.센서가 감지되면 애니메이션이 보입니다. 레이저 빔이 중앙에 오면 'OK'를 누르세요.";
                    // The default English text has three sentences and returns for any language
                    // without a case. With all fourteen languages named, that applies to values
                    // outside the listed members.
                    default:
                        return "Move arm to detect laser beam. When detected by the sensor an animation will appear. Press 'OK' to reference when the laser beam hits the centre.";
                }
            }
        }
    }
}
