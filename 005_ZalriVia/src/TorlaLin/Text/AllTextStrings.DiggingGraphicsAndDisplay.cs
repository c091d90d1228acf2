/*
 * Supplies the localized display text for digging-profile design: the graphics settings (2D view,
 * settings heading, focus target, fill options) and the in-machine display fields (trench width,
 * excavator side, grade direction and slopes, heights, height alarm). Each read-only property
 * switches on SelectedLanguage at the moment it is read and returns a string literal, so nothing
 * is cached and a language change shows on the next read. A language with no case in a property,
 * or any enum value no label names, reaches that property's default branch and gets the English
 * text. The properties share no state beyond SelectedLanguage and can be read in any order.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        #region Digging Profile Design
        #region Graphics
        /// <summary>
        /// Text for the 2D graphics option. Danish and French have no case here, so with either one
        /// selected the getter reaches default and returns the English "Graphics 2D". Every other
        /// language named in this file gets its own literal.
        /// </summary>
        public string Digging_Graphics2d
        {
            // There is no setter, so the text can change only when SelectedLanguage changes. Every
            // path ends in a return of a non-null literal, so callers never receive null from this
            // or any other property here.
            get
            {
                // SelectedLanguage is read once per call and matched against the case labels. An
                // enum switch matches exact values only, so no language borrows the text of a
                // related one unless it is stacked under the same section.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Grafikk 2D";
                    case AvailableLanguages.Deutsch:
                        return "Graphik 2D";
                    case AvailableLanguages.Dutch:
                        return "2D-weergave";
                    case AvailableLanguages.Espanol:
                        return "Gráficos 2D";
                    case AvailableLanguages.Italian:
                        return "grafica 2d";
                    case AvailableLanguages.Russian:
                        return "Графика 2D";
                    case AvailableLanguages.Suomi:
                        return "Grafiikat 2D";
                    // Swedish and Turkish return identical text through separate labels, so
                    // editing one leaves the other unchanged.
                    case AvailableLanguages.Swedish:
                        return "Grafik 2D";
                    case AvailableLanguages.Turkish:
                        return "Grafik 2D";
                    case AvailableLanguages.Polish:
                        return "Widok 2D";
                    case AvailableLanguages.Korean:
                        return "그래픽 2D";
                    case AvailableLanguages.Czech:
                        return "Grafika 2D";
                    // Catches Danish, French and any AvailableLanguages value that no label names,
                    // including an integer cast to the enum that matches no member.
                    default:
                        return "Graphics 2D";
                }
            }
        }
        /// <summary>
        /// Heading text for the graphic settings group. Unlike Digging_Graphics2d, this switch has
        /// a case for each of the fourteen languages named in this file, so the English default is
        /// reached only by a value that none of those labels match.
        /// </summary>
        public string Digging_GraphicSettingsHeading
        {
            get
            {
                // The labels here are in a different order from the property above. Order does not
                // change the result, because each enum value can match at most one label in a
                // switch.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Grafiske innstillinger";
                    case AvailableLanguages.Danish:
                        return "Grafiske indstillinger";
                    case AvailableLanguages.Deutsch:
                        return "Grafikeinstellungen";
                    case AvailableLanguages.Dutch:
                        return "Grafische instellingen";
                    case AvailableLanguages.Espanol:
                        return "Ajustes gráficos";
                    case AvailableLanguages.French:
                        return "Parmètres graphiques";
                    case AvailableLanguages.Italian:
                        return "settaggi grafica";
                    case AvailableLanguages.Korean:
                        return "그래픽 세팅";
                    case AvailableLanguages.Polish:
                        return "Ustawienia grafiki";
                    case AvailableLanguages.Russian:
                        return "Настройки графики";
                    case AvailableLanguages.Suomi:
                        return "Grafiikka asetukset";
                    case AvailableLanguages.Swedish:
                        return "Grafikinställningar";
                    case AvailableLanguages.Turkish:
                        return "grafik ayarları";
                    case AvailableLanguages.Czech:
                        return "Graficke nastavení";
                    default:
                        return "Graphic settings";
                }
            }
        }
        /// <summary>
        /// Text for the focus setting. The two properties after it give text naming the excavator
        /// and the bucket. Dutch, Korean and Polish have no case here, so they fall to the English
        /// "Focus".
        /// </summary>
        public string Digging_Focus
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // Norwegian, Danish, Deutsch and Swedish each return the same literal through
                    // their own labels, so a wording change for that text must be made in each
                    // case separately.
                    case AvailableLanguages.Norwegian:
                        return "Fokus";
                    case AvailableLanguages.Danish:
                        return "Fokus";
                    case AvailableLanguages.Deutsch:
                        return "Fokus";
                    case AvailableLanguages.Espanol:
                        return "Objetivo(Pto.vista)";
                    case AvailableLanguages.French:
                        return "Zoom";
                    case AvailableLanguages.Italian:
                        return "focatura";
                    case AvailableLanguages.Russian:
                        return "Фокус";
                    case AvailableLanguages.Suomi:
                        return "Tarkkuus";
                    case AvailableLanguages.Swedish:
                        return "Fokus";
                    case AvailableLanguages.Turkish:
                        return "odaklan";
                    case AvailableLanguages.Czech:
                        return "Zvětšení";
                    default:
                        return "Focus";
                }
            }
        }
        /// <summary>
        /// Text naming the excavator as the focus target, going by the property name. All fourteen
        /// languages named in the file have a case, so default is reached only by unnamed enum
        /// values.
        /// </summary>
        public string Digging_FocusExcavator
        {
            get
            {
                // A string literal is interned, so every read for the same language returns the
                // same string instance and allocates nothing.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Gravemaskin";
                    case AvailableLanguages.Danish:
                        return "Gravemaskinen";
                    case AvailableLanguages.Deutsch:
                        return "Bagger";
                    case AvailableLanguages.Dutch:
                        return "Graafmachine";
                    case AvailableLanguages.Espanol:
                        return "Excavadora";
                    case AvailableLanguages.French:
                        return "Pelle";
                    case AvailableLanguages.Italian:
                        return "escavatore";
                    case AvailableLanguages.Korean:
                        return "포커스";
                    case AvailableLanguages.Polish:
                        return "Focus";
                    case AvailableLanguages.Russian:
                        return "Экскаватор";
                    case AvailableLanguages.Suomi:
                        return "Kaivinkone";
                    case AvailableLanguages.Swedish:
                        return "Grävmaskin";
                    case AvailableLanguages.Turkish:
                        return "Ekskavator";
                    case AvailableLanguages.Czech:
                        return "Bagr";
                    default:
                        return "Excavator";
                }
            }
        }
        /// <summary>
        /// Text naming the bucket as the focus target, paired with Digging_FocusExcavator. Like
        /// that property, it covers all fourteen named languages, so its English default serves
        /// only unmatched values.
        /// </summary>
        public string Digging_FocusBucket
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Skuffe";
                    case AvailableLanguages.Danish:
                        return "Skovl";
                    case AvailableLanguages.Deutsch:
                        return "Löffel";
                    case AvailableLanguages.Dutch:
                        return "Bak";
                    case AvailableLanguages.Espanol:
                        return "Cazo";
                    case AvailableLanguages.French:
                        return "Godet";
                    case AvailableLanguages.Italian:
                        return "benna";
                    case AvailableLanguages.Korean:
                        return "버켓";
                    case AvailableLanguages.Polish:
                        return "£y¿ka";
                    case AvailableLanguages.Russian:
                        return "Ковш";
                    case AvailableLanguages.Suomi:
                        return "Kauha";
                    case AvailableLanguages.Swedish:
                        return "Skopa";
                    case AvailableLanguages.Turkish:
                        return "kova";
                    case AvailableLanguages.Czech:
                        return "Lžice";
                    default:
                        return "Bucket";
                }
            }
        }
        /// <summary>
        /// Text for the fill-rectangles graphics option. Seven languages get their own literal:
        /// Norwegian, Espanol, Deutsch, Dutch, Suomi, Polish and Swedish. French, Italian, Korean,
        /// Russian and Turkish have no label and fall to the English text.
        /// </summary>
        public string Digging_FillRectangles
        {
            get
            {
                // The same SelectedLanguage value can yield translated text here and English text
                // in a neighbouring property, because each switch lists its own set of languages.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Fargelegg rektangler";
                    case AvailableLanguages.Espanol:
                        return "Rellenar rectángulos";
                    case AvailableLanguages.Deutsch:
                        return "Konturen ausfüllen";
                    case AvailableLanguages.Dutch:
                        return "Vul driehoeken in model";
                    case AvailableLanguages.Suomi:
                        return "Täytä suorakulmiot";
                    case AvailableLanguages.Polish:
                        return "Wype³nij";
                    case AvailableLanguages.Swedish:
                        return "Färglägg rektanglar";
                    // Default stacked with the Czech and Danish labels forms one switch section.
                    // C# allows default anywhere among a section's labels, and the result is the
                    // same as if those two labels were absent. To give Czech or Danish its own
                    // text, take its label out of this section first, because a label may appear
                    // only once per switch.
                    default:
                    case AvailableLanguages.Czech:
                    case AvailableLanguages.Danish:
                        return "Fill rectangles";
                }
            }
        }
        /// <summary>
        /// Text for the option that colors the active triangle. Six languages get their own
        /// literal: Norwegian, Deutsch, Dutch, Polish, Suomi and Swedish. Every other language,
        /// including Danish, returns the English text.
        /// </summary>
        public string Digging_FillActiveTriangle
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Fargelegg aktivt triangel";
                    case AvailableLanguages.Deutsch:
                        return "Farbe des aktiven Dreiecks ändern";
                    case AvailableLanguages.Dutch:
                        return "Maak actieve driehoek geel";
                    case AvailableLanguages.Polish:
                        return "Zmiana kolory trójkatów siatki";
                    case AvailableLanguages.Suomi:
                        return "Vaihda aktiivisen kolmion väriä";
                    case AvailableLanguages.Swedish:
                        return "Färglägg aktiv triangel";
                    // Danish shares this section with default, so it returns "Color active
                    // triangle" exactly as an unmatched value would. Move the label before adding
                    // a Danish translation.
                    default:
                    case AvailableLanguages.Danish:
                        return "Color active triangle";
                }
            }
        }
        #endregion Graphics
        #region In machine display
        /// <summary>
        /// Prompt text for the trench width. Every language named in the file appears, but Turkish
        /// is stacked on the default section, so Turkish readers get the same English "Trench
        /// Width" as an unmatched value.
        /// </summary>
        public string Digging_EnterTrenchWidth
        {
            get
            {
                // Compared with the graphics properties above, this switch lists Czech second,
                // right after Norwegian. As before, this ordering has no effect on which literal
                // is returned.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Bredde på grøfta";
                    case AvailableLanguages.Czech:
                        return "Šířka výkopu";
                    case AvailableLanguages.Danish:
                        return "Bredde på grøft";
                    case AvailableLanguages.Deutsch:
                        return "Breite des Grabens";
                    case AvailableLanguages.Dutch:
                        return "Sleuf breedte";
                    case AvailableLanguages.Espanol:
                        return "Ancho zanja";
                    case AvailableLanguages.French:
                        return "Largeur de tranchée";
                    case AvailableLanguages.Italian:
                        return "larghezza di scavo";
                    case AvailableLanguages.Korean:
                        return "트렌치 폭";
                    case AvailableLanguages.Polish:
                        return "Szerokoœæ wykopu";
                    case AvailableLanguages.Russian:
                        return "Ширина траншеи";
                    case AvailableLanguages.Suomi:
                        return "Ojan leveys";
                    case AvailableLanguages.Swedish:
                        return "Bredd på rörschakten";
                    // Turkish is the only named language sharing this English section. Giving it
                    // its own text means taking its label out of this section and adding a
                    // separate one.
                    default:
                    case AvailableLanguages.Turkish:
                        return "Trench Width";
                }
            }
        }
        /// <summary>
        /// Text for the side of the canal the excavator is on, going by the property name. Danish
        /// is the only named language without a case here, so Danish readers get "Excavator side".
        /// </summary>
        public string Digging_ExcavatorSideOfCanal
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Samme side som gravemaskin";
                    case AvailableLanguages.Czech:
                        return "Starna bagru";
                    case AvailableLanguages.Deutsch:
                        return "Baggerseite";
                    case AvailableLanguages.Dutch:
                        return "Graafmachine zijde";
                    case AvailableLanguages.Espanol:
                        return "Lado excavadora";
                    case AvailableLanguages.French:
                        return "Coté Pelle";
                    case AvailableLanguages.Italian:
                        return "tipo di escavatore";
                    case AvailableLanguages.Korean:
                        return "굴삭기 쪽";
                    case AvailableLanguages.Polish:
                        return "Bok od strony koparki";
                    case AvailableLanguages.Russian:
                        return "Сторона экскаватора";
                    case AvailableLanguages.Suomi:
                        return "Kaivinkoneen puoli";
                    case AvailableLanguages.Swedish:
                        return "Samma sida som grävmaskin";
                    case AvailableLanguages.Turkish:
                        return "ekskavator tarafı";
                    default:
                        return "Excavator side";
                }
            }
        }
        /// <summary>
        /// Text for the compass direction of the grade. Each of the fourteen named languages has
        /// its own case, so the English "Grade direction" is returned only for unmatched values.
        /// </summary>
        public string Digging_GradeCompassDirection
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Retning fall";
                    case AvailableLanguages.Czech:
                        return "Směr sklonu";
                    case AvailableLanguages.Danish:
                        return "Retning fald";
                    case AvailableLanguages.Deutsch:
                        return "Richtung Gefälle";
                    case AvailableLanguages.Dutch:
                        return "Helling richting";
                    case AvailableLanguages.Espanol:
                        return "Dirección pendiente";
                    case AvailableLanguages.French:
                        return "Direction de la pente";
                    case AvailableLanguages.Italian:
                        return "direzione  di livello";
                    case AvailableLanguages.Korean:
                        return "구배 방향";
                    case AvailableLanguages.Polish:
                        return "Kierunek pochylenia";
                    case AvailableLanguages.Russian:
                        return "Направление уклона";
                    case AvailableLanguages.Suomi:
                        return "Kaateen suunta";
                    case AvailableLanguages.Swedish:
                        return "Riktning fall";
                    case AvailableLanguages.Turkish:
                        return "tesviye yonu";
                    default:
                        return "Grade direction";
                }
            }
        }
        /// <summary>
        /// Text for the grade along the forward direction. The Z in the name goes with the default
        /// text "Grade forward", and Digging_GradeXValue holds the sideways counterpart. All
        /// fourteen named languages have a case.
        /// </summary>
        public string Digging_GradeZValue
        {
            get
            {
                // This switch and the one in Digging_GradeXValue list the same languages in the
                // same order. A language added to one with no case in the other would show a
                // translated forward grade next to an English sideways grade.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Fall i lengderetning";
                    case AvailableLanguages.Czech:
                        return "Přední svah";
                    case AvailableLanguages.Danish:
                        return "fald i længderetningen";
                    case AvailableLanguages.Deutsch:
                        return "Längsgefälle";
                    case AvailableLanguages.Dutch:
                        return "Helling voorwaarts";
                    case AvailableLanguages.Espanol:
                        return "Pendiente frontal";
                    case AvailableLanguages.French:
                        return "Talus";
                    case AvailableLanguages.Italian:
                        return "piano avanti";
                    case AvailableLanguages.Korean:
                        return "진행 구배";
                    case AvailableLanguages.Polish:
                        return "Spadek pod³u¿ny";
                    case AvailableLanguages.Russian:
                        return "Перед уклона";
                    case AvailableLanguages.Suomi:
                        return "Kallistus eteepäin";
                    case AvailableLanguages.Swedish:
                        return "Längsfall";
                    case AvailableLanguages.Turkish:
                        return "ileri tesfiye";
                    default:
                        return "Grade forward";
                }
            }
        }
        /// <summary>
        /// Sideways counterpart of Digging_GradeZValue. The X in its name goes with the default
        /// text "Sideways grade". It covers the same fourteen languages, so the pair stays
        /// consistent for every named language.
        /// </summary>
        public string Digging_GradeXValue
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Fall sideveis";
                    case AvailableLanguages.Czech:
                        return "Příčný sklon";
                    case AvailableLanguages.Danish:
                        return "Fald sidevejs";
                    case AvailableLanguages.Deutsch:
                        return "Quergefälle";
                    case AvailableLanguages.Dutch:
                        return "Zijwaartse helling";
                    case AvailableLanguages.Espanol:
                        return "Pendiente lateral";
                    case AvailableLanguages.French:
                        return "Pente latérale";
                    case AvailableLanguages.Italian:
                        return "grado laterale";
                    case AvailableLanguages.Korean:
                        return "좌/우 구배";
                    case AvailableLanguages.Polish:
                        return "Spadek poprzeczny";
                    case AvailableLanguages.Russian:
                        return "Сбоку уклона";
                    case AvailableLanguages.Suomi:
                        return "Sivuttaiskallistus";
                    case AvailableLanguages.Swedish:
                        return "Tvärfall";
                    case AvailableLanguages.Turkish:
                        return "yan yol tesviye";
                    default:
                        return "Sideways grade";
                }
            }
        }
        /// <summary>
        /// General height text. Korean and Polish have no case, so with either selected this
        /// returns the English "Height".
        /// </summary>
        public string Digging_Height
        {
            get
            {
                // Of the three properties that return a bare height word, this and
                // Digging_HeightAboveSeaLevel share the same language set.
                // Digging_HeightHeightAlarm adds Korean and Polish.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Høyde";
                    case AvailableLanguages.Czech:
                        return "Výška";
                    case AvailableLanguages.Danish:
                        return "Højde";
                    case AvailableLanguages.Deutsch:
                        return "Höhe";
                    case AvailableLanguages.Dutch:
                        return "Hoogte";
                    case AvailableLanguages.Espanol:
                        return "Altura";
                    case AvailableLanguages.French:
                        return "hauteur";
                    case AvailableLanguages.Italian:
                        return "Altezza";
                    case AvailableLanguages.Russian:
                        return "Высота";
                    case AvailableLanguages.Suomi:
                        return "Korkeus";
                    case AvailableLanguages.Swedish:
                        return "Höjd";
                    case AvailableLanguages.Turkish:
                        return "yukseklik";
                    default:
                        return "Height";
                }
            }
        }
        /// <summary>
        /// Returns the same literal as Digging_Height for every case except Deutsch, which gives
        /// "Meereshöhe" instead of "Höhe". The two are separate switches, so editing one never
        /// changes the other. Korean and Polish again fall to default.
        /// </summary>
        public string Digging_HeightAboveSeaLevel
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Høyde";
                    case AvailableLanguages.Czech:
                        return "Výška";
                    case AvailableLanguages.Danish:
                        return "Højde";
                    // This is the only case whose text differs from the matching case in
                    // Digging_Height.
                    case AvailableLanguages.Deutsch:
                        return "Meereshöhe";
                    case AvailableLanguages.Dutch:
                        return "Hoogte";
                    case AvailableLanguages.Espanol:
                        return "Altura";
                    case AvailableLanguages.French:
                        return "hauteur";
                    case AvailableLanguages.Italian:
                        return "Altezza";
                    case AvailableLanguages.Russian:
                        return "Высота";
                    case AvailableLanguages.Suomi:
                        return "Korkeus";
                    case AvailableLanguages.Swedish:
                        return "Höjd";
                    case AvailableLanguages.Turkish:
                        return "yukseklik";
                    default:
                        return "Height";
                }
            }
        }
        /// <summary>
        /// Height text tied by its name to the height alarm. Unlike Digging_Height, it has Korean
        /// and Polish cases, so all fourteen named languages get their own literal. Its Turkish and
        /// French literals also differ from Digging_Height's, so the height properties are not
        /// interchangeable.
        /// </summary>
        public string Digging_HeightHeightAlarm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Høyde";
                    case AvailableLanguages.Czech:
                        return "Výska";
                    case AvailableLanguages.Danish:
                        return "Højde";
                    case AvailableLanguages.Deutsch:
                        return "Höhe";
                    case AvailableLanguages.Dutch:
                        return "Hoogte";
                    case AvailableLanguages.Espanol:
                        return "Altura";
                    case AvailableLanguages.French:
                        return "Hauteur";
                    case AvailableLanguages.Italian:
                        return "altezza";
                    case AvailableLanguages.Korean:
                        return "높이";
                    case AvailableLanguages.Polish:
                        return "Wysokoœæ";
                    case AvailableLanguages.Russian:
                        return "Высота";
                    case AvailableLanguages.Suomi:
                        return "Korkeus";
                    case AvailableLanguages.Swedish:
                        return "Höjd";
                    case AvailableLanguages.Turkish:
                        return "uzunluk";
                    default:
                        return "Height";
                }
            }
        }
        /// <summary>
        /// Text for the height alarm itself. It covers all fourteen named languages, so the English
        /// "Height alarm" is returned only for values that no label matches.
        /// </summary>
        public string Digging_HeightAlarm
        {
            get
            {
                // Same label order as Digging_HeightHeightAlarm above. Keep the two in step when
                // adding a language, so the alarm heading and its height field show in the same
                // language.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Høydealarm";
                    case AvailableLanguages.Czech:
                        return "Alarm pro výšku";
                    case AvailableLanguages.Danish:
                        return "Højdealarm";
                    case AvailableLanguages.Deutsch:
                        return "Höhenalarm";
                    case AvailableLanguages.Dutch:
                        return "Hoogte-alarm";
                    case AvailableLanguages.Espanol:
                        return "Alarma de altura";
                    case AvailableLanguages.French:
                        return "Alarme hauteur";
                    case AvailableLanguages.Italian:
                        return "allarme di altezza";
                    case AvailableLanguages.Korean:
                        return "높이 알람";
                    case AvailableLanguages.Polish:
                        return "Alarm wysokoœci";
                    case AvailableLanguages.Russian:
                        return "Опасная высота";
                    case AvailableLanguages.Suomi:
                        return "Korkeusvaroitus";
                    case AvailableLanguages.Swedish:
                        return "Höjdvarning";
                    case AvailableLanguages.Turkish:
                        return "uzunluk alarmı";
                    default:
                        return "Height alarm";
                }
            }
        }
        /// <summary>
        /// Text for the bucket's reference height. Danish has no case, so it falls to the English
        /// "Reference height bucket". The Korean and Polish cases return the same literals as their
        /// cases in Digging_HeightHeightAlarm.
        /// </summary>
        public string Digging_HeightsBucket
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kotehøyde skuffe";
                    case AvailableLanguages.Czech:
                        return "Referenční výška lžice";
                    case AvailableLanguages.Deutsch:
                        return "Referenzhöhe Löffel";
                    case AvailableLanguages.Dutch:
                        return "Hoogte (Z)";
                    case AvailableLanguages.Espanol:
                        return "Cazo altura referencia";
                    case AvailableLanguages.French:
                        return "Hauteur de référence du godet";
                    case AvailableLanguages.Italian:
                        return "riferimento dell'altezza benna";
                    case AvailableLanguages.Korean:
                        return "높이";
                    case AvailableLanguages.Polish:
                        return "Wysokoœæ";
                    case AvailableLanguages.Russian:
                        return "Опорная высота ковша";
                    case AvailableLanguages.Suomi:
                        return "Kauhan referenssikorkeus";
                    case AvailableLanguages.Swedish:
                        return "Plushöjd skopa";
                    case AvailableLanguages.Turkish:
                        return "kova referans yüksekligi";
                    default:
                        return "Reference height bucket";
                }
            }
        }
        /// <summary>
        /// Text for the vertical distance to the profile floor, going by the property name and the
        /// default text "Vertical distance". All fourteen named languages have a case.
        /// </summary>
        public string Digging_HeightToProfileFloor
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Profilhøyde";
                    case AvailableLanguages.Czech:
                        return "Svislá vzdálenost";
                    case AvailableLanguages.Danish:
                        return "Profilhøjden";
                    case AvailableLanguages.Deutsch:
                        return "Profilhöhe";
                    case AvailableLanguages.Dutch:
                        return "Verticale afstand";
                    case AvailableLanguages.Espanol:
                        return "Distancia vertical";
                    case AvailableLanguages.French:
                        return "Distance verticale";
                    case AvailableLanguages.Italian:
                        return "distanza veritcale";
                    case AvailableLanguages.Korean:
                        return "연직 높이";
                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ pionowa";
                    case AvailableLanguages.Russian:
                        return "Вертикальное расстояние";
                    case AvailableLanguages.Suomi:
                        // The Suomi literal here matches the one returned by the other height
                        // properties for Suomi.
                        return "Korkeus";
                    case AvailableLanguages.Swedish:
                        return "Profilhöjd";
                    case AvailableLanguages.Turkish:
                        return "dikey uzaklık";
                    default:
                        return "Vertical distance";
                }
            }
        }
        #endregion In machine display
        #endregion Digging Profile Design
    }
}
