/*
 * Provides the on-screen wording for machine measurement fields and related headings as read-only
 * string properties on AllTextStrings, one property per label. Each getter switches on
 * SelectedLanguage and returns a fixed literal for that language. Any value without a case of its
 * own falls to the default branch, which returns the English wording. Nothing is cached or stored,
 * so every read evaluates the switch again and a change to SelectedLanguage shows up on the next
 * read with no refresh call. The properties share no state besides SelectedLanguage, so they can
 * be read in any order. Several properties list only some languages, and for the others the
 * default English text is what a caller gets.
 */
namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Label for the boom length. This getter has a case for all fifteen language values used
        /// in this file. The default branch is therefore reached only for a SelectedLanguage value
        /// that none of the cases names, and it returns the same text as the English case.
        /// </summary>
        public string Machine_LengthBoom {
            get {
                // SelectedLanguage is read once per get, and the result is a constant literal. A
                // caller that stores the returned string keeps the old wording after the language
                // changes, and must read the property again to get the new one.
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Délka ramene";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Længde bom";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Länge Ausleger";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Giek";
                    case ZalriVia.AvailableLanguages.English:
                        return "Boom length";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Longitud pluma";
                    case ZalriVia.AvailableLanguages.French:
                        return "Longueur du balancier";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Lungh. boom";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "붐 길이";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lengde bom";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "D³ugoœæ wysiêgnika";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Длина стрелы";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Puomin pituus";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Längd bom";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "Bom uzunlugu";
                    // Repeats the English text so that an unlisted language value still gets a
                    // readable label. Keep it the same as the English case when the wording is
                    // edited.
                    default:
                        return "Boom length";
                }
            }
        }

        /// <summary>
        /// Label for the sideways offset of the boom, given in English as roll length. It forms a
        /// set with Machine_LengthBoomOff_Y (height to boom pin) and Machine_LengthBoomOff_Z (pitch
        /// length), one label for each offset direction. Every one of the fifteen languages has a
        /// case.
        /// </summary>
        public string Machine_LengthBoomOff_X {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Příčná vzdálenost od osy otáčení";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Rull længden";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Rollenlänge";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Roll lengte (zijwaarts)";
                    case ZalriVia.AvailableLanguages.English:
                        return "Roll length";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Dist. alabeo/pluma";
                    case ZalriVia.AvailableLanguages.French:
                        return "Longueur du roulis";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "disassamento braccio";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "롤 이격";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Rullengde";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "D³ugoœc rolek";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Длина крена";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Puomin etäisyys";
                    // The Swedish text here names the boom, while Machine_LengthBoomOff_XGPS gives
                    // the Swedish wording for an antenna. Most other entries are identical between
                    // the two properties.
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Bom roll";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "roll uzunlugu";
                    // Same literal as the English case above, used for any value not listed.
                    default:
                        return "Roll length";
                }
            }
        }

        /// <summary>
        /// GPS counterpart of Machine_LengthBoomOff_X. For most languages it returns exactly the
        /// same text, so in those languages the two fields cannot be told apart by their labels
        /// alone. With SelectedLanguage set to Swedish, the X property returns "Bom roll" and this
        /// one returns "Antenn roll".
        /// </summary>
        public string Machine_LengthBoomOff_XGPS {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Příčná vzdálenost od osy otáčení";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Rull længden";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Rollenlänge";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Roll lengte (zijwaarts)";
                    case ZalriVia.AvailableLanguages.English:
                        return "Roll length";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Dist. alabeo/pluma";
                    case ZalriVia.AvailableLanguages.French:
                        return "Longueur du roulis";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "disassamento braccio";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "롤 이격";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Rullengde";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "D³ugoœæ rolek";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Длина крена";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Puomin etäisyys";
                    case ZalriVia.AvailableLanguages.Swedish:
                        // This is the entry that separates the GPS roll label from the boom roll
                        // label in Swedish.
                        return "Antenn roll";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "roll uzunlugu";
                    // Falls back to the English roll label, the same as Machine_LengthBoomOff_X
                    // does.
                    default:
                        return "Roll length";
                }
            }
        }

        /// <summary>
        /// Label for the height to the boom pin, the vertical member of the X/Y/Z offset set. All
        /// fifteen languages have a case, and the default returns the English wording again.
        /// </summary>
        public string Machine_LengthBoomOff_Y {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Výška k čepu ramene od země";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Højde bom bolt";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Höhe Auslegerbolzen";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Hoogte tot giekpen";
                    case ZalriVia.AvailableLanguages.English:
                        return "Height to boom pin";
                    case ZalriVia.AvailableLanguages.Espanol:
                        // The Spanish text here has no suffix. The GPS variant below appends "(G)"
                        // to the same words.
                        return "Altura a punta/pluma";
                    case ZalriVia.AvailableLanguages.French:
                        return "Hauteur de l'axe de la fléche";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Altezza perno boom";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "붐 피봇 높이";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Høyde bombolt";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Wysokoœæ do swo¿nia ramienia";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Высота до пальца стрелы";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Korkeus puomin tappiin";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Höjd bomtapp";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "bom pine uzunluk";
                    default:
                        return "Height to boom pin";
                }
            }
        }

        /// <summary>
        /// GPS counterpart of Machine_LengthBoomOff_Y. Most entries match the Y property word for
        /// word. With SelectedLanguage set to Espanol this returns "Altura a punta/pluma(G)", and
        /// the Y property returns the same text without the suffix.
        /// </summary>
        public string Machine_LengthBoomOff_YGPS {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Výška k čepu ramene od země";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Højde bom bolt";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Höhe Auslegerbolzen";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Hoogte tot giekpen";
                    case ZalriVia.AvailableLanguages.English:
                        return "Height to boom pin";
                    case ZalriVia.AvailableLanguages.Espanol:
                        // The "(G)" suffix is the only thing that separates this Spanish label
                        // from the non-GPS height label.
                        return "Altura a punta/pluma(G)";
                    case ZalriVia.AvailableLanguages.French:
                        return "Hauteur de l'axe de la fléche";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Altezza perno boom";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "붐 피봇 높이";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Høyde bombolt";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Wysokoœc do swo¿nia ramienia";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Высота до пальца стрелы";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Korkeus puomin tappiin";
                    case ZalriVia.AvailableLanguages.Swedish:
                        // In Swedish the GPS height is labelled as antenna height rather than boom
                        // pin height. This matches the Swedish wording of the X and Z GPS labels.
                        return "Antennhöjd";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "bom pine uzunluk";
                    default:
                        // Same English fallback as Machine_LengthBoomOff_Y.
                        return "Height to boom pin";
                }
            }
        }

        /// <summary>
        /// Label for the fore-and-aft offset, given in English as pitch length. Like the other two
        /// offset labels, it has a case for all fifteen languages.
        /// </summary>
        public string Machine_LengthBoomOff_Z {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Podelná vzdálenost od osy otáčení";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Pitch længden";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Pitchlänge";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Pitch lengte (voorwaarts)";
                    case ZalriVia.AvailableLanguages.English:
                        return "Pitch length";
                    case ZalriVia.AvailableLanguages.Espanol:
                        // The Spanish GPS variant further down appends "(G)" to this same text.
                        return "Dist. cabeceo/pluma";
                    case ZalriVia.AvailableLanguages.French:
                        return "Longueur du tangage";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "dist. centro ralla/perno del boom";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "피치 이격";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Pitchlengde";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Odleg³oœc od swo¿nia do œrodka obrotu";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Длина тангажа";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kaltevyyden etäisyys";
                    case ZalriVia.AvailableLanguages.Swedish:
                        // Swedish uses "Bom pitch" here and "Antenn pitch" in
                        // Machine_LengthBoomOff_ZGPS, in the same way as the roll labels.
                        return "Bom pitch";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "pitch uzunlugu";
                    default:
                        return "Pitch length";
                }
            }
        }

        /// <summary>
        /// GPS counterpart of Machine_LengthBoomOff_Z. For Espanol it adds the "(G)" suffix, and
        /// for Swedish it names the antenna. Most of the remaining entries match the Z property.
        /// </summary>
        public string Machine_LengthBoomOff_ZGPS {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Podelná vzdálenost od osy otáčení";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Pitch længden";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Pitchlänge";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Pitch lengte (voorwaarts)";
                    case ZalriVia.AvailableLanguages.English:
                        return "Pitch length";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Dist. cabeceo/pluma(G)";
                    case ZalriVia.AvailableLanguages.French:
                        return "Longueur du tangage";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "dist. centro ralla/perno del boom";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "피치 이격";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Pitchlengde";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "œrodka obrotu do swo¿nia wysiêgnika";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Длина тангажа";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kaltevyyden etäisyys";
                    case ZalriVia.AvailableLanguages.Swedish:
                        // Swedish antenna wording, matching "Antenn roll" and "Antennhöjd" in the
                        // other two GPS labels.
                        return "Antenn pitch";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "pitch uzunlugu";
                    default:
                        // English fallback, shared word for word with Machine_LengthBoomOff_Z.
                        return "Pitch length";
                }
            }
        }

        /// <summary>
        /// Label for the control arm length. All fifteen languages have a case, so the default
        /// branch repeats the English text only for unlisted values.
        /// </summary>
        public string Machine_LengthCtrl {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Délka kosti";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Længde gravearmsled";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Länge Kontrollarm";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Lengte tuimelstuk";
                    case ZalriVia.AvailableLanguages.English:
                        return "Length control arm";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Longitud control/brazo";
                    case ZalriVia.AvailableLanguages.French:
                        return "Longueur du bras de controle";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Lungh. leveraggio";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "가이드링크 길이";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lengde kontrollarm";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Kontrola d³ugoœci ramienia";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Длина телескоп. рукояти";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Välilevyn pituus";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Längd kontrollänk";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "kol kontrol uzunlugu";
                    default:
                        // Matches the English case. Edit both together.
                        return "Length control arm";
                }
            }
        }

        /// <summary>
        /// Label for the dozer length. Only six languages have their own text: Deutsch, Dutch,
        /// Norwegian, Polish, Suomi and Swedish. Every other value, English included, goes through
        /// the default branch. For example, with SelectedLanguage set to French this getter returns
        /// "Length Dozer".
        /// </summary>
        public string Machine_LengthDoser {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Länge Raupe";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Lengte Bulldozer";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lengde doser";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "D³ugoœæ";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Puskutraktorin pituus";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Längd maskin";
                    default:
                        // There is no English case, so this branch is the only place the English
                        // wording of this label lives.
                        return "Length Dozer";
                }
            }
        }

        /// <summary>
        /// Label for the drain plow length. Only Dutch, Norwegian, Suomi and Swedish have their own
        /// text. All other languages, English among them, get the default.
        /// </summary>
        public string Machine_LengthDrainPlow {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Lengte draineerploeg";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lengde grøfteplog";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Ojan pituus";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Längd plogblad";
                    default:
                        // The English wording for this property exists only here, because no
                        // English case is listed.
                        return "Length Drain Plow";
                }
            }
        }

        /// <summary>
        /// Label for the dredger length. It has the same four translated languages as
        /// Machine_LengthDrainPlow: Dutch, Norwegian, Suomi and Swedish.
        /// </summary>
        public string Machine_LengthDredger {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Lengte Dredger";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lengde mudrer";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Ruoppaajan pituus";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Längd mudderverk";
                    default:
                        // Also serves as the English text, since English has no case of its own.
                        return "Length Dredger";
                }
            }
        }

        /// <summary>
        /// Label for the link length. Fourteen languages are listed, and Russian is not among them.
        /// With SelectedLanguage set to Russian the switch reaches the default and returns "Length
        /// link", although Machine_Link below does have a Russian entry.
        /// </summary>
        public string Machine_LengthLink {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Délka spojky zdvihu lžice";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Længde H-link arm";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Länge Kraftübertragungsarm";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Lengte drukstuk (link)";
                    case ZalriVia.AvailableLanguages.English:
                        return "Length link";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Longitud conexión";
                    case ZalriVia.AvailableLanguages.French:
                        return "Longueur de la connection";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "lungh. leveraggio benna";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "링크 길이";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lengde kraftøverføringsarm";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "D³ugoœc linki";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Linkin pituus";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Längd kraftöverföringslänk";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "uzunluk linki";
                    default:
                        // Same text as the English case, and also what Russian gets.
                        return "Length link";
                }
            }
        }

        /// <summary>
        /// Long form of the distance from the bucket bolt to the control arm bolt.
        /// Machine_LowerArmBoltToCtrlArm gives the short form of the same measure. For Dutch both
        /// properties return the identical "Bakpen-&gt;tuimelstukpen", so the short and long labels
        /// read the same in that language.
        /// </summary>
        public string Machine_LengthLowerArmBoltToCtrlArm {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Vzdálenost čepu lžice k čepu kosti";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Længde fra skovlbolt til gravearmsledbolt";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Länge Löffelbolzen zu Kontrollarmbolzen";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Bakpen->tuimelstukpen";
                    case ZalriVia.AvailableLanguages.English:
                        return "Length bucket bolt to control arm bolt";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Dist. perno/cazo a control/brazo";
                    case ZalriVia.AvailableLanguages.French:
                        return "Longueur de l'axe du godet a l'axe du balancier";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Dist. perno benna perno leveraggio";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "버켓 볼트에서 가이드링크 볼트까지 길이";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lengde skuffebolt til kontrollarmbolt";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Od swo¿nia control Arm do swo¿nia ³y¿ki";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Длина между болтами ковша и телескоп. рукояти";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Pituus kauhan pultista välilevyn pulttiin";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Avstånd skoptapp till kontrollänkstapp";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "Kol pimi kontrol icin kova pimi uzunlu";
                    default:
                        // English fallback, identical to the English case.
                        return "Length bucket bolt to control arm bolt";
                }
            }
        }

        /// <summary>
        /// Long form of the distance from the arm axis to the control arm bolt. All fifteen
        /// languages have a case. The strings are noticeably longer than most labels in this class,
        /// which matters if they are shown in a fixed-width field.
        /// </summary>
        public string Machine_LengthUpperArmBoltToCtrlArm {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Vzdálenost čepu kosti od osy násady";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Længde fra graveakse til gravearmsledbolt";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Länge Stielachse zu Kontrollarmbolzen";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Lijn pen-pen->tuimelstukpen";
                    case ZalriVia.AvailableLanguages.English:
                        return "Length arm axis to control arm bolt";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Dist. eje/brazo a perno/control/brazo";
                    case ZalriVia.AvailableLanguages.French:
                        return "Longueur de l'axe du bras à l'axe du balancier";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Dist. asse stick perno leveraggio";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "스틱 축에서 가이드링크 볼트까지 길이";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lengde stikkeakse til kontrollarmbolt";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Odleg³oœæ swo¿nia control Arm od osi swo¿ni ramienia";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Длина от оси рукояти до болта телескоп. рукояти";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Pituus kaivuupuimin akseli välilevyn pulttiin";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Avstånd sticktaxel till kontrollänkstapp";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "Kol pim kontrolu icin kol eksen uzunlu";
                    default:
                        // Repeats the English case.
                        return "Length arm axis to control arm bolt";
                }
            }
        }

        /// <summary>
        /// Short label for the link itself, as opposed to its length. Thirteen languages are
        /// listed, and neither Polish nor Turkish is among them. With SelectedLanguage set to
        /// Turkish the getter returns "Link" from the default branch.
        /// </summary>
        public string Machine_Link {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Zvedak";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "H-link arm";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Kraftübertragungsarm";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Drukstuk (link)";
                    case ZalriVia.AvailableLanguages.English:
                        return "Link";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Conexión";
                    case ZalriVia.AvailableLanguages.French:
                        return "Lien";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "leveraggio benna";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "링크";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Kraftoverføringsarm";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Звено";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Linkki";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Kraftöverföringslänk";
                    default:
                        // English text, also returned for Polish and Turkish.
                        return "Link";
                }
            }
        }

        /// <summary>
        /// Abbreviated label for the bucket-bolt-to-control-arm-bolt distance, the short partner of
        /// Machine_LengthLowerArmBoltToCtrlArm. Fourteen languages are listed. Polish has no case
        /// here, so it receives "BucketB-CtrlB" from the default, even though the long-form
        /// property has a Polish entry.
        /// </summary>
        public string Machine_LowerArmBoltToCtrlArm {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Čepy N-L";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "SkovlB-GraveB";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "LöffelB-KontB";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Bakpen->tuimelstukpen";
                    case ZalriVia.AvailableLanguages.English:
                        return "BucketB-CtrlB";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Cazo-CtrlC";
                    case ZalriVia.AvailableLanguages.French:
                        return "GodetB-CtrlB";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "perno benna/perno lever.";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "버켓 B-가이드링크 B";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "SkuffeB-KontB";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "КовшВ-CtrlB";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "KauhanP-Välil.P.";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "SkopaB-KontB";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "KovaB-CtrlB";
                    default:
                        // Same as the English case, and the result for Polish.
                        return "BucketB-CtrlB";
                }
            }
        }

        /// <summary>
        /// Label for the word machine. Only Deutsch, Norwegian, Polish and Swedish are translated.
        /// Norwegian and Swedish reach the same literal "Maskin" through separate cases, so
        /// changing one does not change the other.
        /// </summary>
        public string Machine_Machine {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Maschine";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Maskin";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Maszyna";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Maskin";
                    default:
                        // English wording, which every language without a case receives.
                        return "Machine";
                }
            }
        }

        /// <summary>
        /// Heading for the machine details section. Thirteen languages are listed, and neither
        /// English nor Dutch is among them, so both get "Machine details:" from the default. Most
        /// entries include a trailing colon, but the Danish, French, Russian, Suomi and Swedish
        /// ones do not. A caller that places the heading next to other text gets whichever form the
        /// selected language supplies.
        /// </summary>
        public string Machine_MachineDetails {
            get {
                switch (SelectedLanguage) {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Detaily stroje:";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Detaljer maskine";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Einzelheiten Maschine:";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Detalles máquina:";
                    case ZalriVia.AvailableLanguages.French:
                        return "Détails de la machine";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Dettagli macchina:";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "중기 상세히:";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Detaljer maskin:";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Szczegó³y maszyny:";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Детали машины";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Koneen tiedot";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Maskindetaljer";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "Makine bilgileri:";
                    default:
                        // Only source of the English heading, and also the text shown for Dutch.
                        return "Machine details:";
                }
            }
        }
    }
}
