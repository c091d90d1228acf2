/*
 * Supplies the display text for machine types and machine measurement labels in the current user
 * language. Each read-only property switches on the `enumAvailableLanguages` value of the same
 * instance and returns a string literal for that language. A `default` branch returns the English
 * text for any language the property has no case for. Nothing is cached or stored, so the text
 * always follows the language value at the moment of the read, and a language change shows on the
 * next access. The properties share only that language value and can be read in any order. How
 * many languages are covered differs from property to property: the first group covers a few
 * languages, the second group most of them.
 */
namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
        #region MainScreen strings

        /// <summary>
        /// Label for a dredger height value. Only Norwegian, Swedish, Dutch and Suomi have their
        /// own text. Deutsch, Polish, Danish and every other language fall to the English default,
        /// so with Deutsch selected this getter returns "Height Dredger".
        /// </summary>
        internal string Machine_HeightDredger
        {
            get
            {
                // The switch runs again on every read, so changing `enumAvailableLanguages` needs
                // no rebuild of this object. The extra spaces in labels such as
                // "AvailableLanguages.  Swedish" are legal in C# member access and do not change
                // which enum constant is matched.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Høyde mudrer";
                    case AvailableLanguages.  Swedish:
                        return "Höjd mudderverk";
                    case AvailableLanguages.  Dutch:
                        return "Hoogte Dredger";
                    case AvailableLanguages.  Suomi:
                        return "Ruoppaajan korkeus";

                    // `default` catches every enum member that has no case above, including any
                    // member added to the enum, so English is the fallback text for this label.
                    default:
                        return "Height Dredger";
                }
            }
        }
        /// <summary>
        /// Dredger length label, covering the same four languages as the dredger height label
        /// above. Danish, Deutsch, Polish and the rest get "Length Dredger". A language added to
        /// only one of these two labels would make the height and length labels read in different
        /// languages for that setting.
        /// </summary>
        internal string Machine_LengthDredger
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Lengde mudrer";
                    case AvailableLanguages.  Swedish:
                        return "Längd mudderverk";
                    case AvailableLanguages.  Dutch:
                        return "Lengte Dredger";
                    case AvailableLanguages. Suomi:
                        return "Ruoppaajan pituus";

                    default:
                        return "Length Dredger";
                }
            }
        }
        /// <summary>
        /// Dozer height label. Unlike the dredger labels, it also has Deutsch and Polish cases, so
        /// six languages get their own text and the others, Danish among them, get "Height Dozer".
        /// </summary>
        internal string Machine_HeightDoser
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Høyde doser";
                    case AvailableLanguages.  Swedish:
                        return "Höjd maskin";
                    case AvailableLanguages.Dutch:
                        return "Hoogte Dozer";
                    // The Deutsch and Polish cases in the dozer labels have no counterpart in the
                    // dredger or drain plow labels. A German user therefore sees German dozer
                    // labels but English dredger and drain plow labels.
                    case AvailableLanguages.Deutsch:
                        return "Höhe Raupe";
                    case AvailableLanguages.Polish:
                        return "Wysokoœæ";
                    case AvailableLanguages.  Suomi:
                        return "Puskutraktorin korkeus";

                    default:
                        return "Height Dozer";
                }
            }
        }

        /// <summary>
        /// Drain plow height label with Norwegian, Swedish, Suomi and Dutch cases. Case order
        /// inside a switch has no effect on matching, so Suomi being listed before Dutch here, and
        /// after it in other properties, changes nothing.
        /// </summary>
        internal string Machine_HeightDrainPlow
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Høyde grøfteplog";
                    case AvailableLanguages.  Swedish:
                        return "Höjd plogblad";
                    case AvailableLanguages.Suomi:
                        return "Ojan kyntösyvyys";
                    case AvailableLanguages.Dutch:
                        return "Hoogte draineerploeg";

                    default:
                        return "Height Drain Plow";
                }
            }
        }
        /// <summary>
        /// Drain plow length label with the same four languages as the drain plow height label.
        /// Every other language reads "Length Drain Plow".
        /// </summary>
        internal string Machine_LengthDrainPlow
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Lengde grøfteplog";
                    case AvailableLanguages.Swedish:
                        return "Längd plogblad";
                    case AvailableLanguages.Suomi:
                        return "Ojan pituus";
                    case AvailableLanguages.Dutch:
                        return "Lengte draineerploeg";

                    default:
                        return "Length Drain Plow";
                }
            }
        }
        /// <summary>
        /// Label for the height measured between bolts. It is localized for Norwegian, Swedish,
        /// Suomi and Dutch only; for example, Deutsch returns "Height between bolts".
        /// </summary>
        internal string Machine_HeightBetweenBolts
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Høyde mellom bolter";
                    case AvailableLanguages.  Swedish:
                        return "Höjd mellan bultar";
                    case AvailableLanguages.Suomi:
                        return "Pulttien välinen korkeus";
                    case AvailableLanguages.Dutch:
                        return "Hoogte tussen pennen";

                    default:
                        return "Height between bolts";
                }
            }
        }
        /// <summary>
        /// Dozer length label, covering the same six languages as `Machine_HeightDoser`, so each
        /// language that sees a localized dozer height also sees a localized dozer length.
        /// </summary>
        internal string Machine_LengthDoser
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Lengde doser";
                    case AvailableLanguages.  Swedish:
                        return "Längd maskin";
                    case AvailableLanguages.Dutch:
                        return "Lengte Dozer";
                    case AvailableLanguages.Deutsch:
                        return "Länge Raupe";
                    case AvailableLanguages.Polish:
                        return "D³ugoœæ";
                    case AvailableLanguages.  Suomi:
                        return "Puskutraktorin pituus";

                    default:
                        return "Length Dozer";
                }
            }
        }
        /// <summary>
        /// Name for the machine body. It has only three cases (Norwegian, Swedish, Suomi), so
        /// Dutch, which most neighbouring properties cover, falls back to "Body" here.
        /// </summary>
        internal string Machine_Body
        {
            get
            {
                // With Dutch selected, no case matches and control reaches `default`, which
                // returns "Body".
                switch (enumAvailableLanguages)
                {
                    // norwegian
                    case AvailableLanguages.Norwegian:  return "Maskinkropp";
                    // swedish
                    case AvailableLanguages.  Swedish:  return "Kropp";
                    // suomi
                    case AvailableLanguages.Suomi:  return "Runko";
                    // English
                    default: return "Body";
                }
            }
        }

        /// <summary>
        /// Question text for the machine wizard step that asks where the antennas are mounted. Each
        /// branch returns a complete sentence including the question mark, so callers show it as
        /// is. The Norwegian, Suomi, Dutch and English texts say GNSS, while the Swedish text says
        /// GPS.
        /// </summary>
        internal string MachineWizard_WhereAreGPSFastened
        {
            get
            {
                switch (enumAvailableLanguages)
                { 
                    // norwegian
                    case AvailableLanguages.Norwegian:  return "Hvor sitter GNSS antennene?";

                    // swedish
                    case AvailableLanguages.  Swedish:  return "Var är GPS antennerna monterade?";

                    // suomi
                    case AvailableLanguages.Suomi:  return "Mihin GNSS antennit kiinnitetty?";

                    case AvailableLanguages.Dutch:  return "Waar zijn de GNSS-antennes gemonteerd?";
                    // English
                    default: return "Where are GNSS antennas fastened?";
                }
            }
        }
        /// <summary>
        /// Name for the harvester machine type, with Norwegian, Swedish, Suomi and Dutch cases. Any
        /// other language gets "Harvester".
        /// </summary>
        internal string Machine_Harvester
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    // norwegian
                    case AvailableLanguages.Norwegian:  return "Skogsmaskin";
                    // swedish
                    case AvailableLanguages.Swedish:  return "Skördare";
                    // suomi
                    case AvailableLanguages.Suomi:  return "Leikkuukone";
                    // dutch
                    case AvailableLanguages.Dutch:
                        return "Combine";
                    // English
                    default: return "Harvester";
                }
            }
        }
        /// <summary>
        /// Name for the drain plow machine type. Four languages are localized, and every other
        /// language, Deutsch included, returns "Drain plow".
        /// </summary>
        internal string Machine_DrainPlow
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    // norwegian
                    case AvailableLanguages.Norwegian:  return "Grøfteplog";
                    // swedish
                    case AvailableLanguages. Swedish:  return "Täckdikningsmaskin";
                    // suomi
                    case AvailableLanguages. Suomi:  return "Ojan syvyys";
                    // dutch
                    case AvailableLanguages.Dutch:
                        return "Draineerploeg";

                    // English
                    default:  return "Drain plow";
                }
            }
        }
        /// <summary>
        /// Name for the dozer machine type, localized for six languages. The Dutch case returns the
        /// same text as `default`, so Dutch users read the same word with or without that case.
        /// </summary>
        internal string Machine_Doser
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    // Norwegian
                    case AvailableLanguages.Norwegian:  return "Doser";
                    // swedish
                    case AvailableLanguages.Swedish:  
                        return "Bandschaktare";
                    // suomi
                    case AvailableLanguages.Suomi:  
                        return "Puskutraktori";
                    //dutch
                    case AvailableLanguages.Dutch:
                        return "Dozer";

                    case AvailableLanguages.Deutsch:
                        return "Raupe";

                    case AvailableLanguages.Polish:
                        return "Spycharka";

                    //english
                    default: return "Dozer";
                }
            }
        }
        /// <summary>
        /// Name for the wheel loader machine type, with Norwegian, Swedish, Suomi, Dutch, Deutsch
        /// and Polish cases. Danish and the remaining languages get "Wheelloader".
        /// </summary>
        internal string Machine_WheelLoader
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    // Norwegian
                    case AvailableLanguages.Norwegian:  return "Hjullaster";
                    // swedish
                    case AvailableLanguages.Swedish:  
                        return "Hjullastare";
                    // suomi
                    case AvailableLanguages.Suomi:  return "Kauhakuormaaja";
                    // dutch
                    case AvailableLanguages.Dutch:  return "Wiellader";

                    case AvailableLanguages.Deutsch:
                        return "Radlader";

                    case AvailableLanguages.Polish:
                        return "£adowarka ko³owa";

                    default: return "Wheelloader";
                }
            }
        }
        /// <summary>
        /// Name for the dredger machine type, with Norwegian, Swedish, Suomi and Dutch cases.
        /// </summary>
        internal string Machine_Dredger
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    // Norwegian
                    case AvailableLanguages.Norwegian:  return "Mudrebåt";
                    // swedish
                    case AvailableLanguages.Swedish:  
                        return "Mudderverk";
                    // suomi
                    case AvailableLanguages.Suomi:  return "Ruoppaaja";
                    // The Dutch branch returns the same literal as `default`.
                    case AvailableLanguages.Dutch:
                        return "Dredger";
                    default: return "Dredger";
                }
            }
        }
        /// <summary>
        /// Name for the backhoe machine type. It has the widest coverage in the first group, with
        /// thirteen cases, but no Danish case, so Danish reads "Backhoe". The Dutch and Polish
        /// cases return the same text as `default`.
        /// </summary>
        internal string Machine_Backhoe
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Traktorgraver";
                    case AvailableLanguages.Swedish:  return "Traktorgrävare";
                    case AvailableLanguages.Suomi:  return "Trakorikaivuri";
                    case AvailableLanguages.Dutch:  return "Backhoe";
                    // This case and the following ones add Czech, French, Italian, Espanol,
                    // Russian, Turkish and Korean, which none of the properties above cover.
                    case AvailableLanguages.Czech:  return  "Nakládání";
                    case AvailableLanguages.French: return  "Pelleteuse Rétro";
                    case AvailableLanguages.Italian: return "terna";
                    case AvailableLanguages.Espanol: return "Retroexcavad.";
                    case AvailableLanguages.Russian: return "Обр. лопата";
                    case AvailableLanguages.Turkish: return "Beko";
                    case AvailableLanguages.Deutsch: return "Baggerlader";
                    case AvailableLanguages.Polish:  return "Backhoe";
                    case AvailableLanguages.Korean:  return "백호우";
                    default: return "Backhoe";
                }
            }
        }
        #endregion

        #region Alarm lines
        /// <summary>
        /// Alarm text for height measured from the arm bolt. It has fourteen language cases
        /// (Norwegian, Deutsch, Danish, Suomi, Swedish, Dutch, Czech, French, Italian, Espanol,
        /// Russian, Turkish, Korean, Polish) plus the English default. The properties from here to
        /// the end of the file share this same language set.
        /// </summary>
        internal string Machine_HeightFromArmHeightAlarm
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Høyde fra stikkebolt";
                    case AvailableLanguages.Deutsch:  return "Stielbolzenhöhe";
                    case AvailableLanguages.Danish:  return "Højde fra armbolt";
                    case AvailableLanguages.Suomi:  return "Korkeus kaivuupuomin pultista";
                    case AvailableLanguages.Swedish:  return "Höjd från sticktapp";
                    case AvailableLanguages.Dutch:  return "Armpen";
                    case AvailableLanguages.Czech:  return "Výška z čepu ramene";
                    case AvailableLanguages.French: return "Hauteur depuis l'axe du bras ";
                    case AvailableLanguages.Italian: return "Altezza dal perno dello stick";
                    case AvailableLanguages.Espanol: return "Altura desde perno/brazo";
                    case AvailableLanguages.Russian: return "Высота от болта рукояти";
                    case AvailableLanguages.Turkish: return "Kol dan uzunluk";
                    case AvailableLanguages.Korean: return "스틱 볼트부터 높이";
                    // `default` is written before the Polish case. A C# switch matches every case
                    // label regardless of its position and takes `default` only when none match,
                    // so Polish still gets its own text. Because `default` ends in `return`, no
                    // fall-through rule is broken.
                    default: return "Height from armbolt";
                    case AvailableLanguages.Polish:
                        return "Wysokoœæ od swo¿nia ramienia";

                }
            }
        }
        /// <summary>
        /// Alarm text for height measured from the articulated boom bolt. It uses the same
        /// fourteen-language set and the same layout, with `default` written before the Polish
        /// case, as the arm bolt alarm above.
        /// </summary>
        internal string Machine_HeightFromArticBoomHeightAlarm
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Høyde fra deltbombolt";
                    case AvailableLanguages.Deutsch:  return "Verstellauslegerhöhe";
                    case AvailableLanguages.Danish:  return "Højde fra delt bombolt";
                    case AvailableLanguages.Suomi:   return "Korkeus taittuvan puomin pultista";
                    case AvailableLanguages.Swedish:   return "Höjd från delad bom";
                    case AvailableLanguages.Dutch:  return "knikgiekpen hoogte";
                    case AvailableLanguages.Czech:  return "Výška z čepu násady";
                    case AvailableLanguages.French: return "Hauteur depuis l'axe de la fléche articulée ";
                    case AvailableLanguages.Italian: return "Altezza dal perno dell' artic boom";
                    case AvailableLanguages.Espanol: return "Altura desde perno/pluma articulada";
                    case AvailableLanguages.Russian: return "Высота до болта сочлененной стрелы";
                    case AvailableLanguages.Turkish: return "Bom dan uzunluk";
                    case AvailableLanguages.Korean: return "관절식 붐 볼트부터 높이";
                    default: return "Height from articboombolt";
                    case AvailableLanguages.Polish:
                        return "Wysokoœæ od swo¿nia wysiêgnika";
                }
            }
        }
        /// <summary>
        /// Alarm text for the distance measured from the front of the bucket. All fourteen
        /// languages have a case, and any language outside that set, for example one added to the
        /// enum, gets "Distance from bucket front".
        /// </summary>
        internal string Machine_HeightDistanceFromBucketHeightAlarm
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Avstand fra skufferadie";
                    case AvailableLanguages.Deutsch:  return "Abstand zum Löffelradius";
                    case AvailableLanguages.Danish:  return "Afstand fra skovlradius";
                    case AvailableLanguages.Suomi:  return "Etäisyys kauhan edestä";
                    case AvailableLanguages.Swedish:  return "Avstånd från skopskär";
                    case AvailableLanguages.Dutch:  return "Bakvoorkant";
                    case AvailableLanguages.Czech:  return "Vzdálenost ze špičky lžíce";
                    case AvailableLanguages.French: return "Distance de godet avant";
                    case AvailableLanguages.Italian: return "Distanza dal fronte della benna";
                    case AvailableLanguages.Espanol: return "Distancia desde frente/cazo";
                    case AvailableLanguages.Russian: return "Расстояние от переда ковша";
                    case AvailableLanguages.Turkish: return "öndeki kovadan mesafe";
                    case AvailableLanguages.Korean: return "버켓 팁부터 거리";
                    default: return "Distance from bucket front";
                    case AvailableLanguages.Polish:
                        return "Odleg³oœc od przodu ³y¿ki";
                }
            }
        }
        /// <summary>
        /// Label for the boom length. It has cases for all fourteen languages of this group, so
        /// only languages outside that set read "Boom length".
        /// </summary>
        internal string Machine_LengthBoom
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Lengde bom";
                    case AvailableLanguages.Swedish:  return "Längd bom";
                    case AvailableLanguages.Danish:  return "Længde bom";
                    case AvailableLanguages.Deutsch:  return "Länge Ausleger";
                    case AvailableLanguages.Dutch:  return "Giek";
                    case AvailableLanguages.Suomi:  return "Puomin pituus";
                    case AvailableLanguages.Czech:  return "Délka ramene";
                    case AvailableLanguages.French: return "Longueur du balancier";
                    case AvailableLanguages.Italian: return "Lungh. boom";
                    case AvailableLanguages.Espanol: return "Longitud pluma";
                    case AvailableLanguages.Russian: return "Длина стрелы";
                    case AvailableLanguages.Turkish: return "Bom uzunlugu";
                    case AvailableLanguages.Korean: return "붐 길이";
                    default: return "Boom length";
                    case AvailableLanguages.Polish:
                        return "D³ugoœæ wysiêgnika";
                }
            }
        }
        /// <summary>
        /// Label for the articulated boom length, covering the same fourteen cases.
        /// </summary>
        internal string Machine_LengthArticBoom
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Lengde delt bom";
                    case AvailableLanguages.Swedish:  return "Längd delad bom";
                    case AvailableLanguages.Danish:  return "Længde delt bom";
                    case AvailableLanguages.Deutsch:  return "Länge Verstellausleger";
                    case AvailableLanguages.Dutch:  return "knikgiek";
                    case AvailableLanguages.Suomi:  return "Taittuvan puomin pituus";
                    case AvailableLanguages.Czech:  return "Délka pomocného ramene";
                    case AvailableLanguages.French: return "Longueur de la fléche articulée";
                    case AvailableLanguages.Italian: return "Lungh. artic boom";
                    case AvailableLanguages.Espanol: return "Longitud pluma articulada";
                    case AvailableLanguages.Russian: return "Длина сочлененной стрелы";
                    case AvailableLanguages.Turkish: return "bom uzunlugu";
                    case AvailableLanguages.Korean: return "관절식 붐 길이";
                    default: return "Length artic boom";
                    case AvailableLanguages.Polish:
                        return "Length artic boom";
                }
            }
        }
        /// <summary>
        /// Label for the arm length. Danish has its own case here, unlike most labels in the first
        /// group.
        /// </summary>
        internal string Machine_LengthArm
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Lengde stikke";
                    case AvailableLanguages.Swedish:  return "Längd sticka";
                    case AvailableLanguages.Danish:  return "Længde gravearm";
                    case AvailableLanguages.Deutsch:  return "Länge Stiel";
                    case AvailableLanguages.Dutch:  return "Arm";
                    case AvailableLanguages.Suomi:  return "Kaivuupuomin pituus";
                    case AvailableLanguages.Czech:  return "Délka násady";
                    case AvailableLanguages.French: return "Longueur du bras";
                    case AvailableLanguages.Italian: return "Lungh. stick";
                    case AvailableLanguages.Espanol: return "Longitud brazo";
                    case AvailableLanguages.Russian: return "Длина рукояти";
                    case AvailableLanguages.Turkish: return "kol uzunlugu";
                    case AvailableLanguages.Korean: return "스틱 길이";
                    default: return "Arm length";
                    case AvailableLanguages.Polish:
                        return "D³ugoœc ramienia";
                }
            }
        }

        /// <summary>
        /// Label for the length of the control arm. It has fourteen cases, with `default` again
        /// written before Polish, which by the switch matching rule does not affect the Polish
        /// result.
        /// </summary>
        internal string Machine_LengthCtrl
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Lengde kontrollarm";
                    case AvailableLanguages.Swedish:  return "Längd kontrollänk";
                    case AvailableLanguages.Danish:  return "Længde gravearmsled";
                    case AvailableLanguages.Deutsch:  return "Länge Kontrollarm";
                    case AvailableLanguages.Dutch:  return "Lummelstuk";
                    case AvailableLanguages.Suomi:  return "Välilevyn pituus";
                    case AvailableLanguages.Czech:  return "Délka kosti";
                    case AvailableLanguages.French: return "Longueur du bras de controle";
                    case AvailableLanguages.Italian: return "Lungh. leveraggio";
                    case AvailableLanguages.Espanol: return "Longitud control/brazo";
                    case AvailableLanguages.Russian: return "Длина телескоп. рукояти";
                    case AvailableLanguages.Turkish: return "kol kontrol uzunlugu";
                    case AvailableLanguages.Korean: return "가이드링크 길이";
                    default: return "Length control arm";
                    case AvailableLanguages.Polish:
                        return "Kontrola d³ugoœci ramienia";
                }
            }
        }

        /// <summary>
        /// Label for the link length, with one case per language in the fourteen-language set and
        /// an English default.
        /// </summary>
        internal string Machine_LengthLink
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Lengde kraftøverføringsarm";
                    case AvailableLanguages.Swedish:  return "Längd kraftöverföringslänk";
                    case AvailableLanguages.Danish:  return "Længde H-link arm";
                    case AvailableLanguages.Deutsch:  return "Länge Kraftübertragungsarm";
                    case AvailableLanguages.Dutch:  return "Link";
                    case AvailableLanguages.Suomi:  return "Linkin pituus";
                    case AvailableLanguages.Czech:  return "Délka spojky zdvihu lžice";
                    case AvailableLanguages.French: return "Longueur de la connection";
                    case AvailableLanguages.Italian: return "lungh. leveraggio benna";
                    case AvailableLanguages.Espanol: return "Longitud conexión";
                    case AvailableLanguages.Russian: return "Length link";
                    case AvailableLanguages.Turkish: return "uzunluk linki";
                    case AvailableLanguages.Korean: return "링크 길이";
                    default: return "Length link";
                    case AvailableLanguages.Polish:
                        return "D³ugoœc linki";
                }
            }
        }

        /// <summary>
        /// Label for the X offset of the boom, which reads "Roll length" in English. It has
        /// fourteen cases. `Machine_LengthBoomOff_XGPS` below returns the same texts except in two
        /// languages.
        /// </summary>
        internal string Machine_LengthBoomOff_X
        {
            get
            {
                switch (enumAvailableLanguages)
                {                
                    case AvailableLanguages.Norwegian:  return "Rullengde";
                    case AvailableLanguages.Swedish:  return "Bom roll";
                    case AvailableLanguages.Danish:  return "Rull længden";
                    case AvailableLanguages.Deutsch:  return "Rollenlänge";
                    case AvailableLanguages.Dutch:  return "Roll lengte (zijwaarts)";
                    case AvailableLanguages.Suomi:  return "Puomin etäisyys";
                    case AvailableLanguages.Czech:  return "Příčná vzdálenost od osy otáčení";
                    case AvailableLanguages.French: return "Longueur du roulis";
                    case AvailableLanguages.Italian: return "disassamento braccio";
                    case AvailableLanguages.Espanol: return "Dist. alabeo/pluma";
                    case AvailableLanguages.Russian: return "Длина крена";
                    case AvailableLanguages.Turkish: return "roll uzunlugu";
                    case AvailableLanguages.Korean: return "롤 이격";
                    default: return "Roll length";
                    case AvailableLanguages.Polish:
                        return "D³ugoœc rolek";
                }
            }
        }
        /// <summary>
        /// GPS variant of the X offset label. It returns the same text as `Machine_LengthBoomOff_X`
        /// for all languages except Swedish and Polish. For example, Swedish gets "Antenn roll"
        /// here but "Bom roll" from the plain property. Any code that compares the two labels will
        /// see them as equal only for the other languages.
        /// </summary>
        internal string Machine_LengthBoomOff_XGPS
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Rullengde";
                    case AvailableLanguages.Swedish:  return "Antenn roll";
                    case AvailableLanguages.Danish:  return "Rull længden";
                    case AvailableLanguages.Deutsch:  return "Rollenlänge";
                    case AvailableLanguages.Dutch:  return "Roll lengte (zijwaarts)";
                    case AvailableLanguages.Suomi: return "Puomin etäisyys";
                    case AvailableLanguages.Czech: return "Příčná vzdálenost od osy otáčení";
                    case AvailableLanguages.French: return "Longueur du roulis";
                    case AvailableLanguages.Italian: return "disassamento braccio";
                    case AvailableLanguages.Espanol: return "Dist. alabeo/pluma";
                    case AvailableLanguages.Russian: return "Длина крена";
                    case AvailableLanguages.Turkish: return "roll uzunlugu";
                    case AvailableLanguages.Korean: return "롤 이격";
                    default: return "Roll length";
                    case AvailableLanguages.Polish:
                        return " D³ugoœæ rolek";
                }
            }
        }

        /// <summary>
        /// Label for the Y offset of the boom, which reads "Height to boom pin" in English, with
        /// cases for the fourteen languages.
        /// </summary>
        internal string Machine_LengthBoomOff_Y
        {
            get
            {
                switch (enumAvailableLanguages)
                {                
                    case AvailableLanguages.Norwegian:  return "Høyde bombolt";
                    case AvailableLanguages.Swedish:  return "Höjd bomtapp";
                    case AvailableLanguages.Danish:  return "Højde bom bolt";
                    case AvailableLanguages.Deutsch:  return "Höhe Auslegerbolzen";
                    case AvailableLanguages.Dutch:  return "Hoogte tot giekpen";
                    case AvailableLanguages.Suomi:   return "Korkeus puomin tappiin";
                    case AvailableLanguages.Czech:   return "Výška k čepu ramene od země";
                    case AvailableLanguages.French:  return "Hauteur de l'axe de la fléche";
                    case AvailableLanguages.Italian: return "Altezza perno boom ";
                    case AvailableLanguages.Espanol: return "Altura a punta/pluma";
                    case AvailableLanguages.Russian: return "Высота до пальца стрелы";
                    case AvailableLanguages.Turkish: return "bom pine uzunluk";
                    case AvailableLanguages.Korean: return "붐 피봇 높이";
                    default: return "Height to boom pin";
                    case AvailableLanguages.Polish:
                        return "Wysokoœæ do swo¿nia ramienia";
                }
            }
        }

        /// <summary>
        /// GPS variant of the Y offset label. Its Swedish, Espanol, Italian and Polish strings are
        /// not equal to those of `Machine_LengthBoomOff_Y`; for example, Espanol gets an appended
        /// "(G)", and the Italian literal lacks the trailing space of the plain one. The other ten
        /// languages return identical text.
        /// </summary>
        internal string Machine_LengthBoomOff_YGPS
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Høyde bombolt";
                    case AvailableLanguages.Swedish:  return "Antennhöjd";
                    case AvailableLanguages.Danish:  return "Højde bom bolt";
                    case AvailableLanguages.Deutsch:  return "Höhe Auslegerbolzen";
                    case AvailableLanguages.Dutch:  return "Hoogte tot giekpen";
                    case AvailableLanguages.Suomi:   return "Korkeus puomin tappiin";
                    case AvailableLanguages.Czech:   return "Výška k čepu ramene od země";
                    case AvailableLanguages.French:  return "Hauteur de l'axe de la fléche";
                    case AvailableLanguages.Italian: return "Altezza perno boom";
                    case AvailableLanguages.Espanol: return "Altura a punta/pluma(G)";
                    case AvailableLanguages.Russian: return "Высота до пальца стрелы";
                    case AvailableLanguages.Turkish: return "bom pine uzunluk";
                    case AvailableLanguages.Korean: return "붐 피봇 높이";
                    default: return "Height to boom pin";
                    case AvailableLanguages.Polish:
                        return "Wysokoœc do swo¿nia ramienia";
                }
            }
        }

        /// <summary>
        /// Label for the Z offset of the boom, which reads "Pitch length" in English. Here the
        /// Polish case sits before `default`; this placement, like the reverse placement in the
        /// neighbouring properties, gives the same result.
        /// </summary>
        internal string Machine_LengthBoomOff_Z
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Pitchlengde";
                    case AvailableLanguages.Swedish:  return "Bom pitch";
                    case AvailableLanguages.Danish:  return "Pitch længden";
                    case AvailableLanguages.Deutsch:  return "Pitchlänge";
                    case AvailableLanguages.Dutch:  return "Pitch lengte (voorwaarts)";
                    case AvailableLanguages.Suomi:  return "Kaltevyyden etäisyys";
                    case AvailableLanguages.Polish:  return "Odleg³oœc od swo¿nia do œrodka obrotu";
                    case AvailableLanguages.Czech:  return "Podelná vzdálenost od osy otáčení";
                    case AvailableLanguages.French: return "Longueur du tangage";
                    case AvailableLanguages.Italian: return "dist. centro ralla/perno del boom";
                    case AvailableLanguages.Espanol: return "Dist. cabeceo/pluma";
                    case AvailableLanguages.Russian: return "Длина тангажа";
                    case AvailableLanguages.Turkish: return "pitch uzunlugu";
                    case AvailableLanguages.Korean: return "피치 이격";
                    default: return "Pitch length";
                }
            }
        }
        /// <summary>
        /// GPS variant of the Z offset label. It matches `Machine_LengthBoomOff_Z` in every
        /// language except Swedish ("Antenn pitch" against "Bom pitch"), Espanol (with "(G)"
        /// appended) and Polish.
        /// </summary>
        internal string Machine_LengthBoomOff_ZGPS
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Pitchlengde";
                    case AvailableLanguages.Swedish:  return "Antenn pitch";
                    case AvailableLanguages.Danish:  return "Pitch længden";
                    case AvailableLanguages.Deutsch:  return "Pitchlänge";
                    case AvailableLanguages.Dutch:  return "Pitch lengte (voorwaarts)";
                    case AvailableLanguages.Suomi: return "Kaltevyyden etäisyys";
                    case AvailableLanguages.Czech: return "Podelná vzdálenost od osy otáčení";
                    case AvailableLanguages.French: return "Longueur du tangage";
                    case AvailableLanguages.Italian: return "dist. centro ralla/perno del boom";
                    case AvailableLanguages.Espanol: return "Dist. cabeceo/pluma(G)";
                    case AvailableLanguages.Russian: return "Длина тангажа";
                    case AvailableLanguages.Turkish: return "pitch uzunlugu";
                    case AvailableLanguages.Korean: return "피치 이격";
                    default: return "Pitch length";
                    case AvailableLanguages.Polish:
                        return "œrodka obrotu do swo¿nia wysiêgnika";
                }
            }
        }

        /// <summary>
        /// Label for the length from the bucket bolt to the control arm bolt, localized for the
        /// fourteen languages, with `default` placed before the Polish case as in most properties
        /// of this group.
        /// </summary>
        internal string Machine_LengthLowerArmBoltToCtrlArm
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:  return "Lengde skuffebolt til kontrollarmbolt";
                    case AvailableLanguages.Swedish:  return "Avstånd skoptapp till kontrollänkstapp";
                    case AvailableLanguages.Danish:  return "Længde fra skovlbolt til gravearmsledbolt";
                    case AvailableLanguages.Deutsch:  return "Länge Löffelbolzen zu Kontrollarmbolzen";
                    case AvailableLanguages.Dutch:  return "Bakpen->lummelstukpen";
                    case AvailableLanguages.Suomi:  return "Pituus kauhan pultista välilevyn pulttiin";
                    case AvailableLanguages.Czech:  return "Vzdálenost čepu lžice k čepu kosti";
                    case AvailableLanguages.French: return "Longueur de l'axe du godet a l'axe du balancier";
                    case AvailableLanguages.Italian: return "Dist. perno benna perno leveraggio ";
                    case AvailableLanguages.Espanol: return "Dist. perno/cazo a control/brazo";
                    case AvailableLanguages.Russian: return "Длина между болтами ковша и телескоп. рукояти";
                    case AvailableLanguages.Turkish: return "Kol pimi kontrol icin kova pimi uzunlu";
                    case AvailableLanguages.Korean: return "버켓 볼트에서 가이드링크 볼트까지 길이";
                    default: return "Length bucket bolt to control arm bolt";
                    case AvailableLanguages.Polish:
                        return "Od swo¿nia control Arm do swo¿nia ³y¿ki";
                }
            }
        }

        #endregion
    }
}
