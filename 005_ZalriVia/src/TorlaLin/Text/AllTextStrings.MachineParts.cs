/*
 * Supplies localized display labels for machine parts and their measurements, as one part of the
 * AllTextStrings partial class. Each read-only property switches on the class's SelectedLanguage
 * value and returns a fixed string literal for that language. A language with no case of its own
 * falls to the default branch, which returns the English text. Nothing is cached or stored here,
 * and every read re-evaluates the switch, so a change to SelectedLanguage shows up on the next
 * read of any property. The properties never call one another, and the regions only group them
 * under tab and section names in the editor.
 */
using System;
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {

        #region Overview Tab

        #region Site
        #endregion  // End of Site

        #region Machine

        /// <summary>
        /// Body label with cases for only three languages. For example, with Swedish selected the
        /// getter matches its case and returns "Kropp". Czech or Deutsch have no case here, so they
        /// fall through to default and return "Body".
        /// </summary>
        public string Machine_Body
        {
            // There is no setter, so callers cannot assign this text; the result changes only when
            // SelectedLanguage changes.
            get
            {
                // Case labels in a C# switch must be distinct constants, so each language can
                // appear at most once per property. Every other AvailableLanguages value,
                // including any value added to the enum later, takes the default branch. That
                // means this getter always returns one of the literals shown and never null.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Maskinkropp";
                    case AvailableLanguages.Suomi: return "Runko";
                    case AvailableLanguages.Swedish: return "Kropp";
                    // English fallback text. Every language without a case also sees this string,
                    // so editing it changes the label for all of those languages at once.
                    default: return "Body";
                }
            }
        }

        #endregion // End of Machine

        #region Boom

        /// <summary>
        /// Boom label with a case for each of the fourteen languages listed.
        /// </summary>
        public string Machine_Boom
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Rameno";
                    // Danish, Norwegian, Swedish and Turkish all return the same literal "Bom", so
                    // they show identical text.
                    case AvailableLanguages.Danish: return "Bom";
                    case AvailableLanguages.Deutsch: return "Ausleger";
                    case AvailableLanguages.Dutch: return "Giek";
                    case AvailableLanguages.Espanol: return "Pluma";
                    case AvailableLanguages.French: return "Flèche";
                    case AvailableLanguages.Korean: return "붐";
                    // Italian returns "Boom", the same text as default, so removing this case
                    // would leave the Italian output unchanged.
                    case AvailableLanguages.Italian: return "Boom";
                    case AvailableLanguages.Norwegian: return "Bom";
                    case AvailableLanguages.Polish: return "Wysiêgnik";
                    case AvailableLanguages.Russian: return "Стрела";
                    case AvailableLanguages.Suomi: return "Pääpuomi";
                    case AvailableLanguages.Swedish: return "Bom";
                    case AvailableLanguages.Turkish: return "Bom";
                    default: return "Boom";
                }
            }
        }

        #endregion  // End of Boom

        #region Control Arm

        /// <summary>
        /// Control arm label. Unlike Machine_Boom, this switch has no Polish case. With Polish
        /// selected, this getter therefore returns the default "Control arm" while Machine_Boom
        /// still uses its Polish case.
        /// </summary>
        public string Machine_ControlArm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Kost";
                    case AvailableLanguages.Danish: return "Gravearmsled";
                    case AvailableLanguages.Deutsch: return "Kontrollarm";
                    case AvailableLanguages.Dutch: return "Tuimelstuk";
                    case AvailableLanguages.Espanol: return "Control/brazo";
                    case AvailableLanguages.French: return "Bras de control";
                    case AvailableLanguages.Korean: return "가이드링크";
                    case AvailableLanguages.Italian: return "leveraggio";
                    case AvailableLanguages.Norwegian: return "Kontrollarm";
                    case AvailableLanguages.Russian: return "Телескопическая рукоять";
                    case AvailableLanguages.Suomi: return "Kauha kallistaja";
                    case AvailableLanguages.Swedish: return "Kontrollänk";
                    case AvailableLanguages.Turkish: return "Kontrol kolu";
                    default: return "Control arm";
                }
            }
        }

        #endregion  // End of Control Arm

        #region Lepelsteel

        /// <summary>
        /// Arm label, covering the same fourteen languages as Machine_Boom. Machine_LengthArm and
        /// Machine_HeightFromArmHeightAlarm hold their own complete literals and do not read this
        /// property, so editing a word here does not change them.
        /// </summary>
        public string Machine_Arm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Násada";
                    case AvailableLanguages.Danish: return "Gravearm";
                    case AvailableLanguages.Deutsch: return "Stiel";
                    case AvailableLanguages.Dutch: return "Lepelsteel";
                    case AvailableLanguages.Espanol: return "Brazo";
                    case AvailableLanguages.French: return "Bras";
                    case AvailableLanguages.Korean: return "스틱";
                    case AvailableLanguages.Italian: return "stick";
                    case AvailableLanguages.Norwegian: return "Stikke";
                    case AvailableLanguages.Polish: return "Ramiê";
                    case AvailableLanguages.Russian: return "Рукоять";
                    case AvailableLanguages.Suomi: return "Kaivuupuomi";
                    case AvailableLanguages.Swedish: return "Sticka";
                    case AvailableLanguages.Turkish: return "Kol";
                    default: return "Arm";
                }
            }
        }

        #endregion  // End of Lepelsteel

        #region Articboom

        /// <summary>
        /// Artic boom label with one case for each of the fourteen listed languages.
        /// Machine_LengthArticBoom and Machine_HeightFromArticBoomHeightAlarm repeat their own text
        /// and do not read this property, so they must be edited separately.
        /// </summary>
        public string Machine_ArticBoom
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Pomocné rameno";
                    case AvailableLanguages.Danish: return "delt bom";
                    case AvailableLanguages.Deutsch: return "Verstellausleger";
                    case AvailableLanguages.Dutch: return "Knikgiek/verstelgiek";
                    case AvailableLanguages.Espanol: return "Pluma articulada";
                    case AvailableLanguages.French: return "fléche articulée";
                    case AvailableLanguages.Korean: return "관절식 붐";
                    case AvailableLanguages.Italian: return "Boom articolato";
                    case AvailableLanguages.Norwegian: return "Delt bom";
                    case AvailableLanguages.Polish: return "Dzielony wysiêgnik";
                    case AvailableLanguages.Russian: return "Сочлененная стрела";
                    case AvailableLanguages.Suomi: return "Taittuva puomi";
                    case AvailableLanguages.Swedish: return "Delad bom";
                    case AvailableLanguages.Turkish: return "ilave bom";
                    default: return "Artic boom";
                }
            }
        }

        #endregion  //End of Articboom

        #region Backhoe

        /// <summary>
        /// Backhoe label. Danish, Dutch and Polish have no case here, so all three read the default
        /// "Backhoe".
        /// </summary>
        public string Machine_Backhoe
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Nakládání";
                    case AvailableLanguages.Deutsch: return "Baggerlader";
                    // This literal ends in a period and is returned exactly as written, period
                    // included.
                    case AvailableLanguages.Espanol: return "Retroexcavad.";
                    case AvailableLanguages.French: return "Pelleteuse Rétro";
                    case AvailableLanguages.Italian: return "terna";
                    case AvailableLanguages.Korean: return "백호우";
                    case AvailableLanguages.Norwegian: return "Traktorgraver";
                    case AvailableLanguages.Russian: return "Обр. лопата";
                    case AvailableLanguages.Suomi: return "Trakorikaivuri";
                    case AvailableLanguages.Swedish: return "Traktorgrävare";
                    case AvailableLanguages.Turkish: return "Beko";
                    default: return "Backhoe";
                }
            }
        }

        #endregion // End of Backhoe

        #region Dozer
        /// <summary>
        /// Dozer label, exposed under the name Machine_Doser, which is the spelling callers must
        /// use. Six languages have cases. For example, Dutch returns "Bulldozer", while French has
        /// no case and gets "Dozer".
        /// </summary>
        public string Machine_Doser
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Raupe";
                    case AvailableLanguages.Dutch: return "Bulldozer";
                    case AvailableLanguages.Norwegian: return "Doser";
                    case AvailableLanguages.Polish: return "Spycharka";
                    case AvailableLanguages.Suomi: return "Puskutraktori";
                    case AvailableLanguages.Swedish: return "Bandschaktare";
                    default: return "Dozer";
                }
            }
        }
        #endregion // End of Dozer

        #region Drain plow
        /// <summary>
        /// Drain plow label with cases only for Dutch, Norwegian, Suomi and Swedish; all other
        /// languages read "Drain plow".
        /// </summary>
        public string Machine_DrainPlow
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Draineerploeg";
                    case AvailableLanguages.Norwegian: return "Grøfteplog";
                    case AvailableLanguages.Suomi: return "Ojan syvyys";
                    case AvailableLanguages.Swedish: return "Täckdikningsmaskin";
                    default: return "Drain plow";
                }
            }
        }
        #endregion // End of Drain plow

        #region Dredger
        /// <summary>
        /// Dredger label with only Norwegian, Suomi and Swedish listed. Dutch has a case in
        /// Machine_HeightDredger but none here, so with Dutch selected this property returns the
        /// English "Dredger".
        /// </summary>
        public string Machine_Dredger
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Mudrebåt";
                    case AvailableLanguages.Suomi: return "Ruoppaaja";
                    case AvailableLanguages.Swedish: return "Mudderverk";
                    default: return "Dredger";
                }
            }
        }
        #endregion // End of Dredger

        #region Excavator
        /// <summary>
        /// Singular excavator label, separate from the plural Machine_Excavators. The two
        /// properties do not share text; each holds its own literal for every language.
        /// </summary>
        public string Machine_Excavator
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // Korean and Polish have no case in this switch, so with either selected the
                    // singular label reads "Excavator" even though Machine_Excavators has a case
                    // for both.
                    case AvailableLanguages.Czech: return "Bagr";
                    case AvailableLanguages.Danish: return "Gravemaskin";
                    case AvailableLanguages.Deutsch: return "Bagger";
                    case AvailableLanguages.Dutch: return "Graafmachine";
                    case AvailableLanguages.Espanol: return "Excavadora";
                    case AvailableLanguages.French: return "Pelle";
                    case AvailableLanguages.Italian: return "Escavatore";
                    case AvailableLanguages.Norwegian: return "Gravemaskin";
                    case AvailableLanguages.Russian: return "Экскаватор";
                    case AvailableLanguages.Suomi: return "Kaivinkone";
                    case AvailableLanguages.Swedish: return "Grävmaskin";
                    case AvailableLanguages.Turkish: return "Ekskavator";
                    default: return "Excavator";
                }
            }
        }
        /// <summary>
        /// Plural excavator label. It is a full literal per language, not a rule applied to the
        /// singular, so a new language needs a case in both getters.
        /// </summary>
        public string Machine_Excavators
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Bagry";
                    case AvailableLanguages.Danish: return "Gravemaskine";
                    // Deutsch returns "Bagger" here and in the singular getter, so the German
                    // singular and plural labels are identical.
                    case AvailableLanguages.Deutsch: return "Bagger";
                    case AvailableLanguages.Dutch: return "Graafmachines";
                    case AvailableLanguages.Espanol: return "Excavadoras";
                    case AvailableLanguages.French: return "Pelles";
                    case AvailableLanguages.Italian: return "Escavatori";
                    case AvailableLanguages.Korean: return "굴삭기";
                    case AvailableLanguages.Norwegian: return "Gravemaskiner";
                    case AvailableLanguages.Polish: return "Koparka";
                    case AvailableLanguages.Russian: return "Экскаваторы";
                    case AvailableLanguages.Suomi: return "Kaivinkoneet";
                    case AvailableLanguages.Swedish: return "Grävmaskiner";
                    case AvailableLanguages.Turkish: return "Ekskavatorler";
                    default: return "Excavators";
                }
            }
        }
        #endregion // End of Excavator

        #region Forest harvester
        /// <summary>
        /// Forest harvester label with only Dutch and Norwegian listed. Every other language,
        /// Swedish included, gets "Forest harvester".
        /// </summary>
        public string Machine_Harvester
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Bomenrooimachine";
                    case AvailableLanguages.Norwegian: return "Skogsmaskin";
                    default: return "Forest harvester";
                }
            }
        }
        #endregion // End of Forest harvester

        #region Extendable arm
        /// <summary>
        /// Extendable arm label with cases for four languages. All others read "Extendable arm".
        /// </summary>
        public string Machine_ExtendableArm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Uitschuifbare lepelsteel";
                    case AvailableLanguages.Norwegian: return "Forlengbar stikke";
                    case AvailableLanguages.Suomi: return "Kone";
                    case AvailableLanguages.Swedish: return "Maskin";
                    default: return "Extendable arm";
                }
            }
        }
        #endregion // End of Extendable arm

        #endregion // End of Overview



        #region History Tab

        #region Site
        #endregion // End of Site

        #region Machine

        /// <summary>
        /// History label with cases for three languages.
        /// </summary>
        public string Machine_History
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // Dutch and Norwegian share the literal "Historie", so both show the same
                    // text. Swedish returns "Historik" and every other language reads "History".
                    case AvailableLanguages.Dutch: return "Historie";
                    case AvailableLanguages.Norwegian: return "Historie";
                    case AvailableLanguages.Swedish: return "Historik";
                    default: return "History";
                }
            }
        }
        #endregion // End of Machine

        #region Body


        #endregion // End of Body

        #endregion // End of History


        #region Service

        #region Service/Machine

        #region Body

        /// <summary>
        /// Label for the height between bolts, with cases for Dutch, Norwegian, Suomi and Swedish.
        /// Every other language reads the English default.
        /// </summary>
        public string Machine_HeightBetweenBolts
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Hoogte tussen pennen";
                    case AvailableLanguages.Norwegian: return "Høyde mellom bolter";
                    case AvailableLanguages.Suomi: return "Pulttien välinen korkeus";
                    case AvailableLanguages.Swedish: return "Höjd mellan bultar";
                    default: return "Height between bolts";
                }
            }
        }

        #endregion // End of Body


        #region Boom

        /// <summary>
        /// Boom-to-boom distance label with cases for eight languages.
        /// </summary>
        public string Machine_DistanceBetweenBooms
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // The Danish, Deutsch, Italian and Korean cases return "Boom to boom", the
                    // same text as default. Deleting those four cases would leave their output
                    // unchanged; only Dutch, Norwegian, Suomi and Swedish differ from English.
                    case AvailableLanguages.Danish: return "Boom to boom";
                    case AvailableLanguages.Deutsch: return "Boom to boom";
                    case AvailableLanguages.Dutch: return "Giek naar giek";
                    case AvailableLanguages.Italian: return "Boom to boom";
                    case AvailableLanguages.Korean: return "Boom to boom";
                    case AvailableLanguages.Norwegian: return "Bom til bom";
                    case AvailableLanguages.Suomi: return "Puomista puomiin";
                    case AvailableLanguages.Swedish: return "Bom till bom";
                    default: return "Boom to boom";
                }
            }
        }

        /// <summary>
        /// Label for height from the artic boom bolt, with cases for fourteen languages. Despite
        /// the HeightAlarm in its name, the getter only returns text and holds no threshold or
        /// other state.
        /// </summary>
        public string Machine_HeightFromArticBoomHeightAlarm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Výška z čepu násady";
                    case AvailableLanguages.Danish: return "Højde fra delt bombolt";
                    case AvailableLanguages.Deutsch: return "Verstellauslegerhöhe";
                    case AvailableLanguages.Dutch: return "Hoogte vanaf knikgiekpen";
                    case AvailableLanguages.Espanol: return "Altura desde perno/pluma articulada";
                    case AvailableLanguages.French: return "Hauteur depuis l'axe de la fléche articulée";
                    case AvailableLanguages.Korean: return "관절식 붐 볼트부터 높이";
                    case AvailableLanguages.Italian: return "Altezza dal perno dell' artic boom";
                    case AvailableLanguages.Norwegian: return "Høyde fra deltbombolt";
                    case AvailableLanguages.Polish: return "Wysokoœæ od swo¿nia wysiêgnika";
                    case AvailableLanguages.Russian: return "Высота до болта сочлененной стрелы";
                    case AvailableLanguages.Suomi: return "Korkeus taittuvan puomin pultista";
                    case AvailableLanguages.Swedish: return "Höjd från delad bom";
                    case AvailableLanguages.Turkish: return "Bom dan uzunluk";
                    // The default literal writes articboombolt as a single word, and the getter
                    // returns it as written.
                    default: return "Height from articboombolt";
                }
            }
        }

        /// <summary>
        /// Artic boom length label. As in Machine_ControlArm, there is no Polish case, so with
        /// Polish selected this reads "Length artic boom" while
        /// Machine_HeightFromArticBoomHeightAlarm uses its Polish case.
        /// </summary>
        public string Machine_LengthArticBoom
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Délka pomocného ramene";
                    case AvailableLanguages.Danish: return "Længde delt bom";
                    case AvailableLanguages.Deutsch: return "Länge Verstellausleger";
                    case AvailableLanguages.Dutch: return "Lengte knikgiek";
                    case AvailableLanguages.Espanol: return "Longitud pluma articulada";
                    case AvailableLanguages.French: return "Longueur de la fléche articulée";
                    case AvailableLanguages.Korean: return "관절식 붐 길이";
                    case AvailableLanguages.Italian: return "Lungh. artic boom";
                    case AvailableLanguages.Norwegian: return "Lengde delt bom";
                    case AvailableLanguages.Russian: return "Длина сочлененной стрелы";
                    case AvailableLanguages.Suomi: return "Taittuvan puomin pituus";
                    case AvailableLanguages.Swedish: return "Längd delad bom";
                    case AvailableLanguages.Turkish: return "bom uzunlugu";
                    default: return "Length artic boom";
                }
            }
        }

        #endregion // End of Boom

        #region Control arm

        #endregion // End of Control Arm

        #region Lepelsteel

        /// <summary>
        /// Label for height from the arm bolt, with one case for each of the fourteen languages
        /// listed. Like the other HeightAlarm-named getters, it only selects text.
        /// </summary>
        public string Machine_HeightFromArmHeightAlarm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Výška z čepu ramene";
                    case AvailableLanguages.Danish: return "Højde fra armbolt";
                    case AvailableLanguages.Deutsch: return "Stielbolzenhöhe";
                    case AvailableLanguages.Dutch: return "Hoogte vanaf lepelsteelpen";
                    case AvailableLanguages.Espanol: return "Altura desde perno/brazo";
                    case AvailableLanguages.French: return "Hauteur depuis l'axe du bras";
                    case AvailableLanguages.Korean: return "스틱 볼트부터 높이";
                    case AvailableLanguages.Italian: return "Altezza dal perno dello stick";
                    case AvailableLanguages.Norwegian: return "Høyde fra stikkebolt";
                    case AvailableLanguages.Polish: return "Wysokoœæ od swo¿nia ramienia";
                    case AvailableLanguages.Russian: return "Высота от болта рукояти";
                    case AvailableLanguages.Suomi: return "Korkeus kaivuupuomin pultista";
                    case AvailableLanguages.Swedish: return "Höjd från sticktapp";
                    case AvailableLanguages.Turkish: return "Kol dan uzunluk";
                    default: return "Height from armbolt";
                }
            }
        }

        /// <summary>
        /// Arm length label with fourteen language cases. The default puts the part first, as "Arm
        /// length", while Machine_LengthArticBoom puts it last, as "Length artic boom". Both are
        /// returned exactly as written.
        /// </summary>
        public string Machine_LengthArm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Délka násady";
                    case AvailableLanguages.Danish: return "Længde gravearm";
                    case AvailableLanguages.Deutsch: return "Länge Stiel";
                    case AvailableLanguages.Dutch: return "Lengte lepelsteel";
                    case AvailableLanguages.Espanol: return "Longitud brazo";
                    case AvailableLanguages.French: return "Longueur du bras";
                    case AvailableLanguages.Korean: return "스틱 길이";
                    case AvailableLanguages.Italian: return "Lungh. stick";
                    case AvailableLanguages.Norwegian: return "Lengde stikke";
                    case AvailableLanguages.Polish: return "D³ugoœc ramienia";
                    case AvailableLanguages.Russian: return "Длина рукояти";
                    case AvailableLanguages.Suomi: return "Kaivuupuomin pituus";
                    case AvailableLanguages.Swedish: return "Längd sticka";
                    case AvailableLanguages.Turkish: return "kol uzunlugu";
                    default: return "Arm length";
                }
            }
        }

        #endregion // End of Lepelsteel

        #region Bucket

        /// <summary>
        /// Label for the distance from the bucket front, with fourteen language cases. It is the
        /// only bucket text in this part of the class.
        /// </summary>
        public string Machine_HeightDistanceFromBucketHeightAlarm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Vzdálenost ze špičky lžíce";
                    case AvailableLanguages.Danish: return "Afstand fra skovlradius";
                    case AvailableLanguages.Deutsch: return "Abstand zum Löffelradius";
                    case AvailableLanguages.Dutch: return "Afstand voorkant bak";
                    case AvailableLanguages.Espanol: return "Distancia desde frente/cazo";
                    case AvailableLanguages.French: return "Distance de godet avant";
                    case AvailableLanguages.Korean: return "버켓 팁부터 거리";
                    case AvailableLanguages.Italian: return "Distanza dal fronte della benna";
                    case AvailableLanguages.Norwegian: return "Avstand fra skufferadie";
                    case AvailableLanguages.Polish: return "Odleg³oœc od przodu ³y¿ki";
                    case AvailableLanguages.Russian: return "Расстояние от переда ковша";
                    case AvailableLanguages.Suomi: return "Etäisyys kauhan edestä";
                    case AvailableLanguages.Swedish: return "Avstånd från skopskär";
                    case AvailableLanguages.Turkish: return "öndeki kovadan mesafe";
                    default: return "Distance from bucket front";
                }
            }
        }

        #endregion // End of Bucket

        #region Articboom

        #endregion // End of Articboom

        #region Backhoe
        #endregion // End of Backhoe

        #region Dozer

        /// <summary>
        /// Dozer height label, covering the same six languages as Machine_Doser. French, for
        /// example, has no case and falls to "Height Dozer".
        /// </summary>
        public string Machine_HeightDoser
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Höhe Raupe";
                    case AvailableLanguages.Dutch: return "Hoogte bulldozer";
                    case AvailableLanguages.Norwegian: return "Høyde doser";
                    case AvailableLanguages.Polish: return "Wysokoœæ";
                    case AvailableLanguages.Suomi: return "Puskutraktorin korkeus";
                    // Swedish returns "Höjd maskin" here, a different literal from the one in
                    // Machine_Doser, so the two Swedish labels do not share a word.
                    case AvailableLanguages.Swedish: return "Höjd maskin";
                    default: return "Height Dozer";
                }
            }
        }

        #endregion // End of Dozer

        #region Draineerploeg

        /// <summary>
        /// Drain plow height label with the same four languages as Machine_DrainPlow. Every other
        /// language reads "Height Drain Plow".
        /// </summary>
        public string Machine_HeightDrainPlow
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Hoogte draineerploeg";
                    case AvailableLanguages.Norwegian: return "Høyde grøfteplog";
                    case AvailableLanguages.Suomi: return "Ojan kyntösyvyys";
                    case AvailableLanguages.Swedish: return "Höjd plogblad";
                    default: return "Height Drain Plow";
                }
            }
        }

        #endregion // End of Draineerploeg

        #region Dredger
        /// <summary>
        /// Dredger height label with cases for Dutch, Norwegian, Suomi and Swedish.
        /// </summary>
        public string Machine_HeightDredger
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // The Dutch literal contains the English word Dredger, and Machine_Dredger has
                    // no Dutch case. Dutch users therefore see "Hoogte Dredger" next to the
                    // English part label "Dredger".
                    case AvailableLanguages.Dutch: return "Hoogte Dredger";
                    case AvailableLanguages.Norwegian: return "Høyde mudrer";
                    case AvailableLanguages.Suomi: return "Ruoppaajan korkeus";
                    case AvailableLanguages.Swedish: return "Höjd mudderverk";
                    default: return "Height Dredger";
                }
            }
        }
        #endregion // End of Dredger

        #region Site

        #endregion // End of Site

        #region Machine


        #endregion // End of Machine

        #endregion // End of Service/Machine

        #region Other

        #region Geo Fencing
        #endregion // End of Geo Fencing

        #region GNSS Configuration
        #endregion // End of GNSS Configuration

        #region Site Cross
        #endregion // End of Site Cross 
        #endregion // End of Other

        #endregion // End of Service

        #region Machine/Attachments

        #region Vactank

        #endregion  // End of Vactank

        #region RockBucket

        #endregion  // End of RockBucket

        #region Thumb

        #endregion  // End of Thumb

        #endregion // End of Machine/Attachments


        #region Design Tab

        #region Site

        #endregion // End of Site

        #region Project

        #endregion // End of Project

        #region Job

        #endregion // End of Job

        #region Layer

        #endregion // End of Layer

        #region Lineworks

        #endregion // End of Lineworks

        #region Graphic Preview

        #endregion // End of Graphic Preview

        #region Grading Details

        #endregion // End of Grading Details

        #endregion // End of Design Tab


        #region Toolbox Tab

        #region Stake Out

        #region Stake Out Tab

        #endregion // End of Stake Out Tab

        #region Data View

        #endregion // End of Data View

        #region Graphical View

        #endregion // End of Graphical View

        #region Advanced

        #endregion // End of Advanced

        #endregion // End of Stake Out

        #region Coordinate Converter

        #region Update Position dialog

        #endregion // End of Update Position dialog
        #region Convert Coordinates dialog

        #endregion // End of Convert Coordinates dialog

        #endregion // End of Coordinate Converter

        #region C3D Design

        #endregion // End of C3D Design

        #endregion // End of Toolbox Tab

        #region Documents Tab

        #region Project Manager

        #endregion // End of Project Manager

        #region Select File

        #endregion // End of Select File

        #region Create Folder

        #endregion // End of Create Folder

        #region Delete item dialog

        #endregion // End of Delete item dialog

        #region Delete Item

        #endregion // End of Delete Item

        #region Rename dialog

        #endregion // End of Rename dialog

        #region Rename folderitem from

        #endregion // End of Rename folderitem from

        #region IFrame

        #endregion // End of IFrame

        #endregion // End of Documents Tab

        #region Status Bar

        #region Machine Controller

        #endregion // End of Machine Controller

        #region GNSS

        #endregion // End of GNSS

        #endregion // End of Status Bar

        #region Sensors

        #endregion // End of Sensors

    }
}
