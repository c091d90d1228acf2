/*
 * Supplies the display text for sensor-related labels, covering arm, boom, bucket, battery,
 * averaging and calibration wording, in whichever language is selected. Each property is a
 * read-only getter that switches on SelectedLanguage and returns a string literal for the matching
 * language, with an English literal in the default branch for any value not listed. Nothing here
 * stores or changes state, and SelectedLanguage is read afresh on every get, so a language change
 * is seen on the next read with no refresh step. Some properties list fewer languages than others,
 * and those languages receive the English text for that label.
 */
using ZalriVia;
using TorlaLin.Text;
using System;

namespace TorlaLin.Text
{
    /// <summary>
    /// A collection of ALL text strings used in the application. The English text is the default, and the
    /// translations are in-line in each property.
    /// </summary>
    public partial class AllTextStrings
    {


        /// <summary>
        /// Gets the "Artic arm" text in the currently selected language. 
        /// </summary>
        public String Sensor_ArticArm
        {
            // Evaluated on every read with no caching. Callers get the current language's text
            // each time they read it, but a string they have already stored will not follow a
            // later language change.
            get
            {
                // Each case section ends in return, which meets the C# rule that a non-empty
                // section may not fall through to the next. Adding a case without a return or
                // break will not compile. The returned values are string literals, which the
                // runtime interns, so repeated reads for one language return the same instance.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Delt stikke";
                    case AvailableLanguages.Danish: return "Delt gravearm";
                    case AvailableLanguages.Swedish: return "Delad sticka";
                    case AvailableLanguages.Suomi: return "Taittuva kaivuupuomi";
                    case AvailableLanguages.Deutsch: return "Geteilter Stiel";
                    case AvailableLanguages.Russian: return "Сочлененная рукоять";
                    case AvailableLanguages.Dutch: return "2-delige lepelsteel (de 2e)";
                    case AvailableLanguages.Turkish: return "ilave kol";
                    case AvailableLanguages.French: return "Bras articulé";
                    case AvailableLanguages.Espanol: return "Brazo/articulado";
                    case AvailableLanguages.Italian: return "Artic stick";
                    case AvailableLanguages.Czech: return "Pomocná násada";
                    case AvailableLanguages.Korean: return "관절식 스틱";
                    case AvailableLanguages.Polish: return "Ramiê poziomo";
                    // Reached only for enum values with no case of their own. Every one of the
                    // fourteen languages named in this file has a case above, so no named language
                    // lands here. A language added to AvailableLanguages later would get this
                    // English text from every getter that lacks a case for it.
                    default: return "Artic arm";
                }
            }
        }

        /// <summary>
        /// Gets the "Vertical arm" text in the currently selected language. 
        /// </summary>
        public String Sensor_ArmVertical
        {
            // Uses the same fourteen languages as Sensor_ArticArm, so only unlisted enum values
            // reach the English fallback.
            get
            {
                // The lookup is by value, not by position: with SelectedLanguage set to Czech, the
                // Czech section is chosen and its literal is returned straight away.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Stikka i lodd";
                    case AvailableLanguages.Danish: return "Gravearm i lod";
                    case AvailableLanguages.Swedish: return "Stickan i lod";
                    case AvailableLanguages.Suomi: return "Kaivuupuomi pystysasennossa";
                    case AvailableLanguages.Deutsch: return "Stiel senkrecht";
                    case AvailableLanguages.Russian: return "Вертикаль рукояти";
                    case AvailableLanguages.Dutch: return "Lepelsteel verticaal";
                    case AvailableLanguages.Turkish: return "dikey kol";
                    case AvailableLanguages.French: return "Bras vertical";
                    case AvailableLanguages.Espanol: return "Vertical brazo";
                    case AvailableLanguages.Italian: return "stick verticale";
                    case AvailableLanguages.Czech: return "Násada svislá";
                    case AvailableLanguages.Korean: return "스틱을 연직으로 유지";
                    case AvailableLanguages.Polish: return "Ramiê pionowo";
                    default: return "Arm vertical";
                }
            }
        }

        /// <summary>
        /// Gets the "Articulated boom" text in the currently selected language. 
        /// </summary>
        public String Sensor_ArticBoom
        {
            // Only eleven languages have cases here. Italian, Korean and Polish are not listed, so
            // they reach the default and get "Artic boom". For example, with Italian selected no
            // label matches, and the getter returns the English text, while Sensor_ArticArm above
            // returns an Italian literal for the same language.
            get
            {
                switch (SelectedLanguage)
                {
                    // Norwegian and Danish return identical text but sit in separate case
                    // sections, so editing one leaves the other unchanged.
                    case AvailableLanguages.Norwegian: return "Delt bom";
                    case AvailableLanguages.Danish: return "Delt bom";
                    case AvailableLanguages.Swedish: return "Delad bom";
                    case AvailableLanguages.Suomi: return "Taittuva pääpuomi";
                    case AvailableLanguages.Deutsch: return "Verstellausleger";
                    case AvailableLanguages.Russian: return "Сочлененная стрела";
                    case AvailableLanguages.Dutch: return "Verstelgiek";
                    case AvailableLanguages.Turkish: return "ilave bom";
                    case AvailableLanguages.French: return "Fléche articulée";
                    case AvailableLanguages.Espanol: return "Pluma articulada";
                    case AvailableLanguages.Czech: return "Pomocné rameno";
                    default: return "Artic boom";
                }
            }
        }


        /// <summary>
        /// Gets the "Articulated boom" sensor direction chosen text in the currently selected language. 
        /// </summary>
        public String Sensor_ArticBoomDirectionChosen
        {
            // Every one of the fourteen languages named in this file has a case, so the English
            // fallback is returned only for other enum values.
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Retning delt bom sensor";
                    case AvailableLanguages.Danish: return "Retning delt bom sensor";
                    case AvailableLanguages.Swedish: return "Orientering deladbomsensor";
                    case AvailableLanguages.Suomi: return "Taipuvan pääpuomin anturin suunta";
                    case AvailableLanguages.Deutsch: return "Richtung Sensor Verstellausleger";
                    case AvailableLanguages.Russian: return "Направление датчика поворотной стрелы";
                    case AvailableLanguages.Dutch: return "Verstelgiek sensor richting";
                    case AvailableLanguages.Turkish: return "ilave bom sensor yonu";
                    case AvailableLanguages.French: return "Direction du capteur de fléche articulée";
                    case AvailableLanguages.Espanol: return "Dirección sensor/pluma articulada";
                    case AvailableLanguages.Italian: return "Orientamento sensore boom articolato";
                    case AvailableLanguages.Czech: return "Směr senzoru pomocného ramene";
                    case AvailableLanguages.Korean: return "관절식 붐";
                    case AvailableLanguages.Polish: return "Wysiegnik poziomo";
                    default: return "Artic boom sensor direction";
                }
            }
        }

        /// <summary>
        /// Gets the "Articulated boom horizontal" text in the currently selected language. 
        /// </summary>
        public String Sensor_ArticBoomHorizontal
        {
            // Thirteen languages have cases, and Polish is the one not listed. With Polish
            // selected, this getter returns the English "Articulated boom horizontal", while
            // Sensor_ArticBoomVertical and Sensor_BoomHorizontal both return Polish literals.
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Delt bom i vater";
                    case AvailableLanguages.Danish: return "Delt bom i vater";
                    case AvailableLanguages.Swedish: return "Delade bomen i våg";
                    case AvailableLanguages.Suomi: return "Taipuva pääpuomi vaakatasossa";
                    case AvailableLanguages.Deutsch: return "Verstellausleger waagerecht";
                    case AvailableLanguages.Russian: return "Горизонт сочлененной стрелы";
                    case AvailableLanguages.Dutch: return "Verstelgiek horizontaal";
                    case AvailableLanguages.Turkish: return "yatay ilave bom"; ;
                    case AvailableLanguages.French: return "Fléche articulée horizontale";
                    case AvailableLanguages.Espanol: return "Horizontal pluma articulada";
                    case AvailableLanguages.Italian: return "Boom articolato orizzontale";
                    case AvailableLanguages.Czech: return "pomocné rameno vodorovně";
                    case AvailableLanguages.Korean: return "관절식 붐을 수평으로 유지";
                    default: return "Articulated boom horizontal";
                }
            }
        }

        /// <summary>
        /// Gets the "Articulated boom vertical" text in the currently selected language. 
        /// </summary>
        public String Sensor_ArticBoomVertical
        {
            // All fourteen languages have cases here, so every named language gets its own literal
            // rather than the English "Boom vertical".
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Bom loddrett";
                    case AvailableLanguages.Danish: return "Bom lodret";
                    case AvailableLanguages.Swedish: return "Bomen lodrätt";
                    case AvailableLanguages.Suomi: return "Pääpuomi pystyssä";
                    case AvailableLanguages.Deutsch: return "Ausleger senkrecht";
                    case AvailableLanguages.Russian: return "Стрела вертикаль";
                    case AvailableLanguages.Dutch: return "Giek verticaal";
                    case AvailableLanguages.Turkish: return "dikey bom";
                    case AvailableLanguages.French: return "Fléche verticale";
                    case AvailableLanguages.Espanol: return "Vertical pluma";
                    case AvailableLanguages.Italian: return "Boom verticale";
                    case AvailableLanguages.Czech: return "Rameno svislé";
                    case AvailableLanguages.Korean: return "붐을 연직으로 유지";
                    case AvailableLanguages.Polish: return "Wysiêgnik pionowo";
                    default: return "Boom vertical";
                }
            }
        }


        /// <summary>
        /// Gets the translated "Averaging" text in the currently selected language
        /// </summary>
        public String Sensor_Averaging
        {
            // Ten languages are listed. Turkish, French, Italian and Korean have no case, so they
            // take the default, which returns the same "Averaging" literal as the shared section
            // below.
            get
            {
                switch (SelectedLanguage)
                {
                    // Case order has no effect on matching. The switch selects a section by value,
                    // so listing Deutsch first here, where the other properties start with
                    // Norwegian, changes nothing.
                    case AvailableLanguages.Deutsch: return "Winkelberechnung durch Mittelung";
                    case AvailableLanguages.Norwegian: return "Snitt";
                    case AvailableLanguages.Swedish: return "Medelvärde";
                    case AvailableLanguages.Suomi: return "Keskiarvo";
                    // Russian, Czech and Danish are stacked labels sharing one section. C# allows
                    // this because the first two labels have no statements between them. All three
                    // return the English word, which is the same result the default branch would
                    // give.
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.Czech:
                    case AvailableLanguages.Danish: return "Averaging";
                    case AvailableLanguages.Dutch: return "Uitmiddelen";
                    case AvailableLanguages.Espanol: return "Promedio";
                    case AvailableLanguages.Polish: return "Uœrednianie";
                    default: return "Averaging";
                }
            }
        }


        /// <summary>
        /// Gets the translated "Battery" text in the currently selected language
        /// </summary>
        public String Sensor_Battery
        {
            // Twelve languages are listed, and Korean and Polish get "Battery" from the default.
            // As a worked case, SelectedLanguage = Suomi matches the Suomi label and returns
            // "Akkujen" at once. Sensor_BatteryStatus below does list Korean and Polish, so for
            // those two languages the two battery labels come back in different languages.
            get
            {
                switch (SelectedLanguage)
                {
                    // Norwegian, Swedish and Danish all return "Batteri", and Deutsch and French
                    // both return "Batterie". Each of these is written in its own section.
                    case AvailableLanguages.Norwegian: return "Batteri";
                    case AvailableLanguages.Swedish: return "Batteri";
                    case AvailableLanguages.Suomi: return "Akkujen";
                    case AvailableLanguages.Deutsch: return "Batterie";
                    case AvailableLanguages.Russian: return "Батарея";
                    case AvailableLanguages.Dutch: return "Batterij";
                    case AvailableLanguages.Turkish: return "Batarya";
                    case AvailableLanguages.French: return "Batterie";
                    case AvailableLanguages.Espanol: return "Batería";
                    case AvailableLanguages.Italian: return "Battería";
                    case AvailableLanguages.Czech: return "Baterie";
                    case AvailableLanguages.Danish: return "Batteri";
                    default: return "Battery";
                }
            }
        }


        /// <summary>
        /// Follows the same getter pattern as the properties around it. Eleven languages have
        /// cases, and Italian, Korean and Polish reach the default and read "Boom".
        /// Sensor_BoomDirectionChosen and Sensor_BoomHorizontal list those three languages, so for
        /// them only this label falls back to English.
        /// </summary>
        public String Sensor_Boom
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // Norwegian, Danish, Swedish and Turkish all return the same literal, each in
                    // a separate section.
                    case AvailableLanguages.Norwegian: return "Bom";
                    case AvailableLanguages.Danish: return "Bom";
                    case AvailableLanguages.Swedish: return "Bom";
                    case AvailableLanguages.Suomi: return "Pääpuomi";
                    case AvailableLanguages.Deutsch: return "Ausleger";
                    case AvailableLanguages.Russian: return "Стрела";
                    case AvailableLanguages.Dutch: return "Giek";
                    case AvailableLanguages.Turkish: return "Bom";
                    case AvailableLanguages.French: return "Fléche";
                    case AvailableLanguages.Espanol: return "Pluma";
                    case AvailableLanguages.Czech: return "Rameno";
                    default: return "Boom";
                }
            }
        }


        /// <summary>
        /// Gets the "Boom sensor direction" text in the currently selected language. 
        /// </summary>
        public String Sensor_BoomDirectionChosen
        {
            // All fourteen languages have cases. Here Polish comes before Korean, the reverse of
            // the other properties, and this does not affect which case is chosen.
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Retning bomsensor";
                    case AvailableLanguages.Danish: return "Retning bomsensor";
                    case AvailableLanguages.Swedish: return "Orientering bomsensor";
                    case AvailableLanguages.Suomi: return "Pääpuomin anturin suunta";
                    case AvailableLanguages.Deutsch: return "Richtung Auslegersensor";
                    case AvailableLanguages.Russian: return "Направление датчика стрелы";
                    case AvailableLanguages.Dutch: return "Giek sensor richting";
                    case AvailableLanguages.Turkish: return "bom sensor yonu";
                    case AvailableLanguages.French: return "Direction capteur de fléche";
                    case AvailableLanguages.Espanol: return "Dirección sensor/pluma";
                    case AvailableLanguages.Italian: return "Orientamento sensore boom";
                    case AvailableLanguages.Czech: return "Směr senzoru hlavního ramene";
                    case AvailableLanguages.Polish: return "Wysiêgnik";
                    case AvailableLanguages.Korean: return "붐";
                    default: return "Boom sensor direction";
                }
            }
        }

        /// <summary>
        /// Gets the "Boom horizontal" text in the currently selected language. 
        /// </summary>
        public String Sensor_BoomHorizontal
        {
            // All fourteen languages have cases. With Polish selected this returns Polish text,
            // whereas Sensor_Boom for the same language returns the English "Boom".
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Bom i vater";
                    case AvailableLanguages.Danish: return "Bom i vater";
                    case AvailableLanguages.Swedish: return "Bomen i våg";
                    case AvailableLanguages.Suomi: return "Pääpuomi vaakatasossa";
                    case AvailableLanguages.Deutsch: return "Ausleger waagerecht";
                    case AvailableLanguages.Russian: return "Стрела горизонталь";
                    case AvailableLanguages.Dutch: return "Giek horizontaal";
                    case AvailableLanguages.Turkish: return "yatay bom"; ;
                    case AvailableLanguages.French: return "Fléche horizontale";
                    case AvailableLanguages.Espanol: return "Horizontal pluma";
                    case AvailableLanguages.Italian: return "Boom orrizzontale";
                    case AvailableLanguages.Czech: return "Rameno vodorovné";
                    case AvailableLanguages.Korean: return "붐을 수평으로 유지";
                    case AvailableLanguages.Polish: return "Wysiêgnik poziomo";
                    default: return "Boom horizontal";
                }
            }
        }


        /// <summary>
        /// Gets the "Bucket" text in the currently selected language. 
        /// </summary>
        public String Sensor_Bucket
        {
            // Twelve languages are listed, and Korean and Polish get "Bucket" from the default.
            // Sensor_BucketDirectionChosen below covers both, so with Korean or Polish selected
            // this label is English while the direction label is translated.
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Skuffe";
                    case AvailableLanguages.Danish: return "Skovl";
                    case AvailableLanguages.Swedish: return "Skopa";
                    case AvailableLanguages.Suomi: return "Kauha";
                    case AvailableLanguages.Deutsch: return "Löffel";
                    case AvailableLanguages.Russian: return "Ковш";
                    case AvailableLanguages.Dutch: return "Bak";
                    case AvailableLanguages.Turkish: return "Kova";
                    case AvailableLanguages.French: return "Godet";
                    case AvailableLanguages.Espanol: return "Cazo";
                    case AvailableLanguages.Italian: return "Benna";
                    case AvailableLanguages.Czech: return "Lžice";
                    default: return "Bucket";
                }
            }
        }


        /// <summary>
        /// Gets the "Bucket sensor direction" text in the currently selected language. 
        /// </summary>
        public String Sensor_BucketDirectionChosen
        {
            // Every one of the fourteen languages named in this file has a case, so the English
            // fallback applies only to other enum values.
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Retning skuffesensor";
                    case AvailableLanguages.Danish: return "Retning skovlsensor";
                    case AvailableLanguages.Swedish: return "Orientering skopsensor";
                    case AvailableLanguages.Suomi: return "Kauhan anturin suunta";
                    case AvailableLanguages.Deutsch: return "Richtung Löffelsensor";
                    case AvailableLanguages.Russian: return "Направление датчика ковша";
                    case AvailableLanguages.Dutch: return "Bak sensor richting";
                    case AvailableLanguages.Turkish: return "kova sensor yonu";
                    case AvailableLanguages.French: return "Direction du capteur godet";
                    case AvailableLanguages.Espanol: return "Dirección sensor/cazo";
                    case AvailableLanguages.Italian: return "orientamento sensore benna";
                    case AvailableLanguages.Czech: return "Směr senzoru lžíce";
                    case AvailableLanguages.Korean: return "버켓";
                    case AvailableLanguages.Polish: return "£y¿ka";
                    default: return "Bucket sensor direction";
                }
            }
        }


        /// <summary>
        /// Gets the "Bucket vertical" text in the currently selected language. 
        /// </summary>
        public String Sensor_BucketVertical
        {
            // Russian is the only one of the fourteen languages with no case here. With Russian
            // selected this returns "Bucket front vertical", even though the bucket direction
            // label above returns Russian text.
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Skuffe front rett ned";
                    case AvailableLanguages.Danish: return "Skovl front lige ned";
                    case AvailableLanguages.Swedish: return "Skopskäret rakt ner";
                    case AvailableLanguages.Suomi: return "Kauha edestä vaakatasossa";
                    case AvailableLanguages.Deutsch: return "Löffelfront gerade nach unten";
                    case AvailableLanguages.Dutch: return "Voorzijde bak verticaal";
                    case AvailableLanguages.Turkish: return "dikey on kova";
                    case AvailableLanguages.French: return "godet avant vertical";
                    case AvailableLanguages.Espanol: return "Vertical frente/cazo";
                    case AvailableLanguages.Italian: return "fronte benna verticale";
                    case AvailableLanguages.Czech: return "Lžice svisle";
                    case AvailableLanguages.Korean: return "버켓 팁 연직";
                    case AvailableLanguages.Polish: return "Czujnik na ³y¿ce pionowo";
                    default: return "Bucket front vertical";
                }
            }
        }

        /// <summary>
        /// Gets the "Calibrate" text in the currently selected language. 
        /// </summary>
        public String Sensor_Calibrate
        {
            // Twelve languages are listed, and Korean and Polish fall to "Calibrate".
            // Sensor_Calibrated below covers both, so with Korean selected this getter returns
            // English while that one returns Korean text.
            get
            {
                switch (SelectedLanguage)
                {
                    // Norwegian and Danish return the same literal from separate sections.
                    case AvailableLanguages.Norwegian: return "Kalibrer";
                    case AvailableLanguages.Danish: return "Kalibrer";
                    case AvailableLanguages.Swedish: return "Kalibrera";
                    case AvailableLanguages.Suomi: return "Kalibroi";
                    case AvailableLanguages.Deutsch: return "Kalibrieren";
                    case AvailableLanguages.Russian: return "Калибровать";
                    case AvailableLanguages.Dutch: return "Kalibreer";
                    case AvailableLanguages.Turkish: return "Kalibre et";
                    case AvailableLanguages.French: return "Calibration";
                    case AvailableLanguages.Espanol: return "Calibrar";
                    case AvailableLanguages.Italian: return "Calibrare";
                    case AvailableLanguages.Czech: return "Kalibrace";
                    default: return "Calibrate";
                }
            }
        }


        /// <summary>
        /// Gets the "Calibrated" text in the currently selected language. 
        /// </summary>
        public String Sensor_Calibrated
        {
            // All fourteen languages have cases, so the English "Calibrated" appears only for enum
            // values not named in this file.
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Kalibrert";
                    case AvailableLanguages.Danish: return "Kalibreret";
                    case AvailableLanguages.Swedish: return "Kalibrerad";
                    case AvailableLanguages.Suomi: return "Kalibroitu";
                    case AvailableLanguages.Deutsch: return "Kalibriert";
                    case AvailableLanguages.Russian: return "Калиброван";
                    case AvailableLanguages.Dutch: return "Gekalibreerd";
                    case AvailableLanguages.Turkish: return "Kalibre edildi";
                    case AvailableLanguages.French: return "Calibré";
                    case AvailableLanguages.Espanol: return "Calibrado";
                    case AvailableLanguages.Italian: return "Calibrato";
                    case AvailableLanguages.Czech: return "Zkalibrovano";
                    case AvailableLanguages.Korean: return "켈리브레이션";
                    case AvailableLanguages.Polish: return "Skalibrowany";
                    default: return "Calibrated";
                }
            }
        }


        /// <summary>
        /// Label for the battery status. Unlike Sensor_Battery, it has a case for all fourteen
        /// languages. Norwegian and Swedish return the identical literal "Batteristatus" from
        /// separate sections.
        /// </summary>
        public String Sensor_BatteryStatus
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Batteristatus";
                    case AvailableLanguages.Danish: return "Batteri status";
                    case AvailableLanguages.Swedish: return "Batteristatus";
                    case AvailableLanguages.Suomi: return "Akkujen kunto";
                    case AvailableLanguages.Deutsch: return "Batteriestatus";
                    case AvailableLanguages.Russian: return "Статус батареи";
                    case AvailableLanguages.Dutch: return "Batterij status";
                    case AvailableLanguages.Turkish: return "Batarya durumu";
                    case AvailableLanguages.French: return "Etat des batteries";
                    case AvailableLanguages.Espanol: return "Estado batería";
                    case AvailableLanguages.Italian: return "Stato battería";
                    case AvailableLanguages.Czech: return "Stav baterie";
                    case AvailableLanguages.Korean: return "배터리";
                    case AvailableLanguages.Polish: return "Bateria";
                    default: return "Battery status";
                }
            }
        }



        /// <summary>
        /// Only two languages have cases here. Every other language, including those that are
        /// translated elsewhere in this file, receives the English text from the default branch.
        /// </summary>
        public String Sensor_CalibrateDirectionPR
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // The ampersand is part of the returned literal, and this getter applies no
                    // escaping to it. Any handling the display layer needs happens wherever the
                    // string is shown.
                    case AvailableLanguages.Norwegian: return "Kalibrer retning P&R";
                    case AvailableLanguages.Dutch: return "Kalibreer P&R sensor richting";
                    // Reached for every language except Norwegian and Dutch. For example, Swedish,
                    // which has a case in every other property here, gets the English text from
                    // this getter.
                    default: return "Calibrate direction P&R";
                }
            }
        }



    }

}
