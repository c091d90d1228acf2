/*
 * Supplies the display texts for the digging, measuring and line screens, each read through its
 * own getter. Every getter switches on the current SelectedLanguage and returns a literal for that
 * language, or the default branch's text when the language has no case of its own. Nothing is
 * cached: each read checks SelectedLanguage again, so a caller that keeps a returned string keeps
 * the old language after a switch. The getters share no state apart from SelectedLanguage, so they
 * can be read in any order.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Only four languages have their own text here; every other language gets the default.
        /// </summary>
        public string Digging_HighContrast
        {
            get
            {
                // The text is chosen on every read from SelectedLanguage's value at that moment.
                // For example, with Korean selected there is no matching case, so the default
                // branch returns "High contrast".
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Hoog contrast";
                    case AvailableLanguages.Norwegian: return "Høy kontrast";
                    case AvailableLanguages.Suomi: return "Lisää kontrastia";
                    case AvailableLanguages.Swedish: return "Höjd kontrast";
                    // The default branch covers every AvailableLanguages value without a case,
                    // including one added to the enum later, so a new language needs no change
                    // here before it works. Until a case is added it shows this text.
                    default: return "High contrast";
                }
            }
        }

        /// <summary>
        /// Three languages have their own text; the rest get the default.
        /// </summary>
        public string Digging_ModeBaugrube
        {
            get
            {
                // Deutsch keeps the German word that also appears in the property name, so
                // renaming the property does not change what users see.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Baugrube";
                    case AvailableLanguages.Dutch: return "Bouwput";
                    case AvailableLanguages.Norwegian: return "Byggegrop";
                    // Reached by every language other than Deutsch, Dutch and Norwegian, for
                    // example Swedish or Suomi.
                    default: return "Building pit";
                }
            }
        }

        /// <summary>
        /// Fourteen languages have their own text; any other value falls through to the default.
        /// </summary>
        public string Digging_ModeBucketDefined
        {
            get
            {
                // C# rejects two case labels with the same constant, so each language can have at
                // most one text per property and a duplicate entry fails to compile.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Lžice v pozici nastavená";
                    case AvailableLanguages.Danish: return "Skovldifineret";
                    case AvailableLanguages.Deutsch: return "Löffel ausgewählt";
                    case AvailableLanguages.Dutch: return "Bak-gedefinieerd";
                    case AvailableLanguages.Espanol: return "Definir c/cazo";
                    case AvailableLanguages.French: return "Godet défini";
                    case AvailableLanguages.Italian: return "definito da benna";
                    case AvailableLanguages.Korean: return "작업 타입 선택:";
                    case AvailableLanguages.Norwegian: return "Skuffedefinert";
                    case AvailableLanguages.Polish: return "Wybierz rodzaj pracy:";
                    case AvailableLanguages.Russian: return "Определяемый ковшом";
                    case AvailableLanguages.Suomi: return "Mittaus kauhalla";
                    case AvailableLanguages.Swedish: return "Befintligt fall.";
                    case AvailableLanguages.Turkish: return "kova tanımlandı.";
                    // The default text is returned for any language not listed above, with no
                    // lookup or logging when that happens.
                    default: return "Bucket defined";
                }
            }
        }

        /// <summary>
        /// One of the side labels in this file; Digging_Middle and Digging_Left_And_Right read the
        /// same way.
        /// </summary>
        public string Digging_Left
        {
            get
            {
                // Deutsch and Dutch return the same word under separate labels, so editing one of
                // them leaves the other unchanged.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Vlevo";
                    case AvailableLanguages.Danish: return "Venstre";
                    case AvailableLanguages.Deutsch: return "Links";
                    case AvailableLanguages.Dutch: return "Links";
                    case AvailableLanguages.Espanol: return "Izquierdo";
                    case AvailableLanguages.French: return "Gauche";
                    case AvailableLanguages.Italian: return "sinistra";
                    case AvailableLanguages.Korean: return "좌측";
                    case AvailableLanguages.Norwegian: return "Venstre";
                    case AvailableLanguages.Polish: return "Lewa";
                    case AvailableLanguages.Russian: return "Левый";
                    case AvailableLanguages.Suomi: return "Vasen";
                    case AvailableLanguages.Swedish: return "Vänster";
                    case AvailableLanguages.Turkish: return "sol";
                    // Fourteen languages have their own label; any other value gets this one.
                    default: return "Left";
                }
            }
        }

        /// <summary>
        /// Four languages have their own text.
        /// </summary>
        public string Digging_Manual
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // Deutsch and Swedish return the same spelling, each from its own case.
                    case AvailableLanguages.Deutsch: return "Manuell";
                    case AvailableLanguages.Dutch: return "Handmatig";
                    case AvailableLanguages.Norwegian: return "Manuelt";
                    case AvailableLanguages.Swedish: return "Manuell";
                    // Languages without a case, for example French or Czech, get this text.
                    default: return "Manually";
                }
            }
        }

        /// <summary>
        /// Translated only for Dutch, Norwegian, Suomi and Swedish. Every other language falls
        /// through to the English text.
        /// </summary>
        public string Digging_LargestError
        {
            get
            {
                // With Norwegian selected, the second case matches and "Største feil" is returned
                // without any further checks.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Grootste fout";
                    case AvailableLanguages.Norwegian: return "Største feil";
                    case AvailableLanguages.Suomi: return "Suurin virhe";
                    case AvailableLanguages.Swedish: return "Största fel";
                    default: return "Largest error";
                }
            }
        }


        /// <summary>
        /// Only two languages have their own text, so this property falls back to the default more
        /// often than any other getter here.
        /// </summary>
        public string Digging_Margin
        {
            get
            {
                // The German and Norwegian words are kept separately; the property name and the
                // default text do not set either one.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Arbeitsraum";
                    case AvailableLanguages.Norwegian: return "Utlegg";
                    // Every language apart from Deutsch and Norwegian, for example Dutch, Swedish
                    // or Suomi, reaches this branch.
                    default: return "Hor offset";
                }
            }
        }


        /// <summary>
        /// Fourteen languages have their own text; any other value falls to the default.
        /// </summary>
        public string Digging_HeightToWallFloor
        {
            get
            {
                // Each case returns at once, so the first and only matching label decides the
                // result and the order of the cases has no effect.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Vzdálenost k vrchu válu";
                    case AvailableLanguages.Danish: return "Afstand til toppen af vold";
                    case AvailableLanguages.Deutsch: return "Abstand zur Spitze des Walls";
                    case AvailableLanguages.Dutch: return "Hoogte vd dijk";
                    case AvailableLanguages.Espanol: return "Dist. a coronación muro";
                    case AvailableLanguages.French: return "Distance du haut du mur";
                    case AvailableLanguages.Italian: return "distanza dalla cima del muro";
                    case AvailableLanguages.Korean: return "측벽 상단까지 높이";
                    case AvailableLanguages.Norwegian: return "Avstand til topp av voll";
                    case AvailableLanguages.Polish: return "Wysokoœæ wa³u";
                    case AvailableLanguages.Russian: return "Расстояние до верха насыпи";
                    case AvailableLanguages.Suomi: return "Seinämän korkeus";
                    case AvailableLanguages.Swedish: return "Längd till vallkrön";
                    case AvailableLanguages.Turkish: return "duvarın ustune uzaklık";
                    // Used for any AvailableLanguages value without its own case above.
                    default: return "Distance to top of wall";
                }
            }
        }


        /// <summary>
        /// Twelve languages have their own text; Korean and Polish have no case and so get the
        /// default.
        /// </summary>
        public string Digging_Length
        {
            get
            {
                // With Polish selected, none of these labels match, so the getter returns
                // "Length".
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Vzdalenost";
                    case AvailableLanguages.Danish: return "længde";
                    case AvailableLanguages.Deutsch: return "Länge";
                    case AvailableLanguages.Dutch: return "Lengte";
                    case AvailableLanguages.Espanol: return "Longitud";
                    case AvailableLanguages.French: return "Longueur";
                    case AvailableLanguages.Italian: return "Lunghezza";
                    case AvailableLanguages.Norwegian: return "Lengde";
                    case AvailableLanguages.Russian: return "Длина";
                    case AvailableLanguages.Suomi: return "Pituus";
                    case AvailableLanguages.Swedish: return "Längd";
                    case AvailableLanguages.Turkish: return "uzunluk";
                    default: return "Length";
                }
            }
        }

        /// <summary>
        /// Fourteen languages have their own text, Korean and Polish among them, unlike
        /// Digging_Length above.
        /// </summary>
        public string Digging_LengthCanalFloor
        {
            get
            {
                // The texts are plain literals with no format placeholders, so callers show them
                // as they are or add their own values next to them.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Délka dna příkopu";
                    case AvailableLanguages.Danish: return "Længde kanalbund";
                    case AvailableLanguages.Deutsch: return "Länge Kanalboden";
                    case AvailableLanguages.Dutch: return "Breedte kanaal bodem";
                    case AvailableLanguages.Espanol: return "Longitud fondo canal";
                    case AvailableLanguages.French: return "Longueur du bas du canal";
                    case AvailableLanguages.Italian: return "lunghezza del fondo del canale";
                    case AvailableLanguages.Korean: return "길이";
                    case AvailableLanguages.Norwegian: return "Lengde kanalbunn";
                    case AvailableLanguages.Polish: return "D³ugoœæ";
                    case AvailableLanguages.Russian: return "Длина дна канала";
                    case AvailableLanguages.Suomi: return "Kanaalin pohjan leveys";
                    case AvailableLanguages.Swedish: return "Längd dikesbotten";
                    case AvailableLanguages.Turkish: return "kanal altı uzunlugu";
                    // Used for any language not listed above.
                    default: return "Length canal bottom";
                }
            }
        }




        /// <summary>
        /// Fourteen languages have their own text; any other value gets the default.
        /// </summary>
        public string Digging_LengthWallFloor
        {
            get
            {
                // Reads SelectedLanguage each time, like every getter here, so two reads on either
                // side of a language change can give different texts.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Délka stropu válu";
                    case AvailableLanguages.Danish: return "Længde vold top";
                    case AvailableLanguages.Deutsch: return "Länge Wallspitze";
                    case AvailableLanguages.Dutch: return "Breedte kruin Dijk bovenzijde";
                    case AvailableLanguages.Espanol: return "Longitud coronación muro";
                    case AvailableLanguages.French: return "Longeur du haut du mur";
                    case AvailableLanguages.Italian: return "lunghezza della parete";
                    case AvailableLanguages.Korean: return "측벽 상단 길이";
                    case AvailableLanguages.Norwegian: return "Lengde voll topp";
                    case AvailableLanguages.Polish: return "Szerokoœæ wa³u";
                    case AvailableLanguages.Russian: return "Длина верха насыпи";
                    case AvailableLanguages.Suomi: return "Seinämän pituus";
                    case AvailableLanguages.Swedish: return "Längd vallens överdel";
                    case AvailableLanguages.Turkish: return "ust duvar uzunlugu";
                    // Returned for any language without a case.
                    default: return "Length wall top";
                }
            }
        }


        /// <summary>
        /// Six languages have their own text; French, Italian and the others fall through.
        /// </summary>
        public string Digging_LineInfo2D
        {
            get
            {
                // The "2D" part stays the same in every translation, so only the words before it
                // change between languages.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Linieninfo 2D";
                    case AvailableLanguages.Dutch: return "Lijn informatie 2D";
                    case AvailableLanguages.Espanol: return "Informacion 2D línea";
                    case AvailableLanguages.Norwegian: return "Linje info 2D";
                    case AvailableLanguages.Suomi: return "Linja info 2D";
                    case AvailableLanguages.Swedish: return "Linje info 2D";
                    // Returned, for example, when French or Italian is selected.
                    default: return "Line info 2D";
                }
            }
        }

        /// <summary>
        /// Four languages have their own text.
        /// </summary>
        public string Digging_LineThickness
        {
            get
            {
                // Swedish has a separate case here, whereas Deutsch has none and gets the default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Lijndikte";
                    case AvailableLanguages.Norwegian: return "Linjetykkelse";
                    case AvailableLanguages.Suomi: return "Linjan paksuus";
                    case AvailableLanguages.Swedish: return "Linjebredd";
                    // Returned for any language other than Dutch, Norwegian, Suomi and Swedish.
                    default: return "Line thickness";
                }
            }
        }

        /// <summary>
        /// Twelve languages have their own text; Korean and Polish get the default.
        /// </summary>
        public string Digging_Measure
        {
            get
            {
                // Danish and Norwegian return the same word, each from its own label.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Měření";
                    case AvailableLanguages.Danish: return "Mål";
                    case AvailableLanguages.Deutsch: return "Maß";
                    case AvailableLanguages.Dutch: return "Meet";
                    case AvailableLanguages.Espanol: return "Lecturas";
                    case AvailableLanguages.French: return "Mesure";
                    case AvailableLanguages.Italian: return "misure";
                    case AvailableLanguages.Norwegian: return "Mål";
                    case AvailableLanguages.Russian: return "Измерить";
                    case AvailableLanguages.Suomi: return "Mittaa";
                    case AvailableLanguages.Swedish: return "Mått";
                    case AvailableLanguages.Turkish: return "olc";
                    // Returned when no label above matches, for example for Korean.
                    default: return "Measure";
                }
            }
        }


        /// <summary>
        /// Fourteen languages have their own text; any other value gets the default.
        /// </summary>
        public string Digging_Middle
        {
            get
            {
                // With Suomi selected the getter returns "Keski"; a value without a case returns
                // "Middle".
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Střední";
                    case AvailableLanguages.Danish: return "Midten";
                    case AvailableLanguages.Deutsch: return "Mitte";
                    case AvailableLanguages.Dutch: return "Midden";
                    case AvailableLanguages.Espanol: return "Medio";
                    case AvailableLanguages.French: return "Milieu";
                    case AvailableLanguages.Italian: return "centro";
                    case AvailableLanguages.Korean: return "중간";
                    case AvailableLanguages.Norwegian: return "Midt";
                    case AvailableLanguages.Polish: return "Œrodek";
                    case AvailableLanguages.Russian: return "Середина";
                    case AvailableLanguages.Suomi: return "Keski";
                    case AvailableLanguages.Swedish: return "Mitt";
                    case AvailableLanguages.Turkish: return "orta";
                    default: return "Middle";
                }
            }
        }

        /// <summary>
        /// Seven languages have their own text; Dutch, French, Czech and the rest fall through.
        /// </summary>
        public string Digging_Menu
        {
            get
            {
                // Norwegian and Swedish both return "Meny" from separate cases, so editing one
                // leaves the other unchanged.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Menü";
                    case AvailableLanguages.Espanol: return "Menú";
                    case AvailableLanguages.Korean: return "메뉴";
                    case AvailableLanguages.Norwegian: return "Meny";
                    case AvailableLanguages.Russian: return "Меню";
                    case AvailableLanguages.Suomi: return "Valikko";
                    case AvailableLanguages.Swedish: return "Meny";
                    // Returned for any language not listed, for example Dutch.
                    default: return "Menu";
                }
            }
        }

        /// <summary>
        /// Twelve languages have their own text; Korean and Polish fall through. The default is a
        /// full prompt ending in a colon, unlike the shorter label in Digging_JustMode.
        /// </summary>
        public string Digging_Mode
        {
            get
            {
                // With Korean selected there is no case, so the English prompt "Select type of
                // job:" is shown.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Vyberte typ práce:";
                    case AvailableLanguages.Danish: return "Vælge type arbejde";
                    case AvailableLanguages.Deutsch: return "Typ der Arbeit wählen";
                    case AvailableLanguages.Dutch: return "Selecteer type werk:";
                    case AvailableLanguages.Espanol: return "Seleccione tipo de trabajo:";
                    case AvailableLanguages.French: return "Selectionnez le type de travail:";
                    case AvailableLanguages.Italian: return "seleziona tipo di lavoro";
                    case AvailableLanguages.Norwegian: return "Velg type arbeid:";
                    case AvailableLanguages.Russian: return "Выберите тип работы";
                    case AvailableLanguages.Suomi: return "Valitse työtyyppi";
                    case AvailableLanguages.Swedish: return "Välj typ av jobb";
                    case AvailableLanguages.Turkish: return "Is tipi secimi";
                    // Returned for any language without a case, Korean and Polish included.
                    default: return "Select type of job:";
                }
            }
        }

        /// <summary>
        /// Fourteen languages have their own text, so Korean and Polish get their own label here
        /// even though Digging_Mode has no case for them.
        /// </summary>
        public string Digging_JustMode
        {
            get
            {
                // Some translations end with a colon and some do not, so callers that add their
                // own separator may show it doubled for some languages.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Mod hrabání:";
                    case AvailableLanguages.Danish: return "Type arbejde";
                    case AvailableLanguages.Deutsch: return "Typ der Arbeit:";
                    case AvailableLanguages.Dutch: return "Graafmodus:";
                    case AvailableLanguages.Espanol: return "Modo excavación:";
                    case AvailableLanguages.French: return "Mode travail:";
                    case AvailableLanguages.Italian: return "modalità di scavo";
                    case AvailableLanguages.Korean: return "굴착 모드:";
                    case AvailableLanguages.Norwegian: return "Type arbeid:";
                    case AvailableLanguages.Polish: return "Tryb kopania:";
                    case AvailableLanguages.Russian: return "Режим копания";
                    case AvailableLanguages.Suomi: return "Kaivuutapa";
                    case AvailableLanguages.Swedish: return "Typ av jobb";
                    case AvailableLanguages.Turkish: return "kazı modu";
                    // Returned for any language not listed above.
                    default: return "Digging mode:";
                }
            }
        }

        /// <summary>
        /// Fourteen languages have their own text; any other value gets the default.
        /// </summary>
        public string Digging_MeasureFromBucketTip
        {
            get
            {
                // Each case returns its text directly, so reading this property does not touch any
                // other property.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Ze spičky lžice";
                    case AvailableLanguages.Danish: return "Fra skovl forkant";
                    case AvailableLanguages.Deutsch: return "Von der Löffelspitze";
                    case AvailableLanguages.Dutch: return "Van de bakpunt";
                    case AvailableLanguages.Espanol: return "Desde punta de cazo";
                    case AvailableLanguages.French: return "Depuis la pointe du godet";
                    case AvailableLanguages.Italian: return "dal dente benna";
                    case AvailableLanguages.Korean: return "버켓 팁에서";
                    case AvailableLanguages.Norwegian: return "Fra skuffetippen";
                    case AvailableLanguages.Polish: return "Pomiar od ostrza ³y¿ki";
                    case AvailableLanguages.Russian: return "От края ковша";
                    case AvailableLanguages.Suomi: return "Kauhan kärjestä";
                    case AvailableLanguages.Swedish: return "Från skopskäret";
                    case AvailableLanguages.Turkish: return "kova ucundan";
                    // Returned for any language without a case.
                    default: return "From bucket tip";
                }
            }
        }
        /// <summary>
        /// Thirteen languages have their own text; Danish has no case and gets the default.
        /// </summary>
        public string Digging_MeasureSettings
        {
            get
            {
                // With Danish selected none of these labels match, so "Measure settings" is
                // returned.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Měřící nastavení";
                    case AvailableLanguages.Deutsch: return "Mass-Einstellungen";
                    case AvailableLanguages.Dutch: return "Meetinstellingen";
                    case AvailableLanguages.Espanol: return "Parámetros de medida";
                    case AvailableLanguages.French: return "Paramètres de mesure";
                    case AvailableLanguages.Italian: return "settaggio delle misure";
                    case AvailableLanguages.Korean: return "측정";
                    case AvailableLanguages.Norwegian: return "Måleinnstillinger";
                    case AvailableLanguages.Polish: return "Pomiary";
                    case AvailableLanguages.Russian: return "Установки";
                    case AvailableLanguages.Suomi: return "Mittaa asetukset";
                    case AvailableLanguages.Swedish: return "Måttinställningar";
                    case AvailableLanguages.Turkish: return "ölcum ayarları";
                    // Returned for Danish and any other language not listed.
                    default: return "Measure settings";
                }
            }
        }
        /// <summary>
        /// The property name says Zaltetro, but every text shown uses "Priderio" (Deutsch uses
        /// "Anfeld"). Renaming either one does not affect the other.
        /// </summary>
        public string Digging_ZaltetroSettingsHeading
        {
            get
            {
                // Polish and Russian have no case, so either of them returns the default "Priderio
                // settings".
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Nastavení Priderio";
                    case AvailableLanguages.Danish: return "Indstillinger Priderio";
                    case AvailableLanguages.Deutsch: return "Anfeld Einstellungen";
                    case AvailableLanguages.Dutch: return "Priderio instellingen";
                    case AvailableLanguages.Espanol: return "Ajustes Priderio";
                    case AvailableLanguages.French: return "Paramètres Priderio";
                    case AvailableLanguages.Italian: return "settaggio priderio";
                    case AvailableLanguages.Korean: return "Priderio 세팅";
                    case AvailableLanguages.Norwegian: return "Innstillinger Priderio";
                    case AvailableLanguages.Suomi: return "Priderio asetukset";
                    case AvailableLanguages.Swedish: return "Anfeltinställningar";
                    case AvailableLanguages.Turkish: return "Priderio ayarları";
                    // Returned for Polish, Russian and any other language without a case above.
                    default: return "Priderio settings";
                }
            }
        }

        /// <summary>
        /// Six languages have their own text; the others fall through.
        /// </summary>
        public string Digging_Left_And_Right
        {
            get
            {
                // Joins the left and right labels into one text per language instead of putting
                // Digging_Left together with a separate right-side label, so word order and the
                // joining word can differ between languages.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Links und rechts";
                    case AvailableLanguages.Dutch: return "Links en rechts";
                    case AvailableLanguages.Norwegian: return "Venstre og høyre";
                    case AvailableLanguages.Polish: return "Lewa i Prawa";
                    case AvailableLanguages.Suomi: return "Vasen ja oikea";
                    case AvailableLanguages.Swedish: return "Vänster och höger";
                    // Returned for any language not listed, for example French or Czech.
                    default: return "Left and right";
                }
            }
        }
    }
}
