/*
 * Supplies the display text for the digging screen's settings, color and calculation labels in the
 * language held by SelectedLanguage. Each read-only property switches on that value on every read
 * and returns a fixed string literal. Nothing is cached, so a language change shows up on the very
 * next read and no call order needs to be kept. A language without a case of its own drops to the
 * default branch, which returns English text. The properties keep no state of their own, read
 * nothing but SelectedLanguage, and never return null.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {

        /// <summary>
        /// Caption for the bucket height setting. The getter itself raises no change notification,
        /// so a screen that already holds the old string keeps showing it until it reads this
        /// property again after SelectedLanguage changes.
        /// </summary>
        public string Digging_BucketHeight
        {
            get
            {
                // Each of the fifteen named cases returns at once, so no case falls through into
                // another, and the order in which the cases are written has no effect on the
                // result.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Výška lžice";
                    case AvailableLanguages.Danish:
                        return "Skovl højde";
                    case AvailableLanguages.Deutsch:
                        return "Löffelhöhe";
                    case AvailableLanguages.Dutch:
                        return "Bak hoogte";
                    // The English wording appears twice, here and in the default branch. Editing
                    // only one of them makes English users and users of unlisted languages see
                    // different captions.
                    case AvailableLanguages.English:
                        return "Bucket height";
                    case AvailableLanguages.Espanol:
                        return "Altura cazo";
                    case AvailableLanguages.French:
                        return "Hauteur de godet";
                    case AvailableLanguages.Italian:
                        return "altezza della benna";
                    case AvailableLanguages.Korean:
                        return "버켓 높이";
                    case AvailableLanguages.Norwegian:
                        return "Skuffehøyde";
                    case AvailableLanguages.Polish:
                        return "Wysokoœæ do powierczni";
                    case AvailableLanguages.Russian:
                        return "Высота ковша";
                    case AvailableLanguages.Suomi:
                        return "Kauhan korkeus";
                    case AvailableLanguages.Swedish:
                        return "Skophöjd";
                    case AvailableLanguages.Turkish:
                        return "kova uzunlugu";
                    // Reached by any AvailableLanguages value not named above, for example a
                    // language added to the enum without a matching case here. That language then
                    // shows the English caption rather than failing.
                    default:
                        return "Bucket height";
                }
            }
        }

        /// <summary>
        /// The name says Length, but the English case and the fallback both return "Bucket
        /// distance". Screens that show the bucket distance caption therefore read it from this
        /// property.
        /// </summary>
        public string Digging_BucketLength
        {
            get
            {
                // Works the same way as Digging_BucketHeight, but the two captions are independent
                // properties. Changing one language's wording here leaves the bucket height
                // caption untouched, and the reverse also holds.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Vzdálenost lžice";
                    case AvailableLanguages.Danish:
                        return "Skovl afstand";
                    case AvailableLanguages.Deutsch:
                        return "Löffelabstand";
                    case AvailableLanguages.Dutch:
                        return "Bak (afstand)";
                    case AvailableLanguages.English:
                        return "Bucket distance";
                    case AvailableLanguages.Espanol:
                        return "Distancia cazo";
                    case AvailableLanguages.French:
                        return "Longueur du godet";
                    case AvailableLanguages.Italian:
                        return "distanza della benna";
                    case AvailableLanguages.Korean:
                        return "버켓 거리";
                    case AvailableLanguages.Norwegian:
                        return "Skuffe avstand";
                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ od punktu referencyjnego";
                    case AvailableLanguages.Russian:
                        return "Ковш расстояние";
                    case AvailableLanguages.Suomi:
                        return "Kauhan etäisyys";
                    case AvailableLanguages.Swedish:
                        return "Avstånd skopa";
                    case AvailableLanguages.Turkish:
                        return "kova uzaklıgı";
                    // Fallback for languages with no case above. It matches the English case, so
                    // unlisted languages read "Bucket distance".
                    default:
                        return "Bucket distance";
                }
            }
        }

        /// <summary>
        /// Caption for choosing where the bucket sensor sits. All fifteen listed languages have
        /// their own entry, so the default serves only values outside that list.
        /// </summary>
        public string Digging_BucketSensorPlacement
        {
            get
            {
                // Only the entry matching SelectedLanguage is returned. Adding a new language
                // takes both a new case here and a new enum value; the enum value alone only
                // reaches the default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Umistění sensoru lžice";
                    case AvailableLanguages.Danish:
                        return "Placering skovlsensor";
                    case AvailableLanguages.Deutsch:
                        return "Anordnung Löffelsensor";
                    case AvailableLanguages.Dutch:
                        return "Positie vd baksensor";
                    case AvailableLanguages.English:
                        return "Placement bucket sensor";
                    case AvailableLanguages.Espanol:
                        return "Posic.sensor/cazo";
                    case AvailableLanguages.French:
                        return "Localisation du capteur de godet";
                    case AvailableLanguages.Italian:
                        return "posiz. sensore benna";
                    // Unlike the short noun labels in the other cases, the Korean entry is a full
                    // sentence asking the user to choose the sensor position.
                    case AvailableLanguages.Korean:
                        return "버켓 센서 위치를 선택하세요.";
                    case AvailableLanguages.Norwegian:
                        return "Plassering skuffesensor";
                    case AvailableLanguages.Polish:
                        return "Umiejscowienie czujnika ³y¿ki";
                    case AvailableLanguages.Russian:
                        return "Местоположение датчика ковша";
                    case AvailableLanguages.Suomi:
                        return "Kauhan anturin asento";
                    case AvailableLanguages.Swedish:
                        return "Placering skopsensor";
                    case AvailableLanguages.Turkish:
                        return "kova sensoru yerlesimi";
                    default:
                        return "Placement bucket sensor";
                }
            }
        }

        /// <summary>
        /// Full sentence saying the excavator settings are invalid.
        /// Digging_ContXCalculationsNotValid returns only the trailing "not valid" phrase, so this
        /// property is the one whose text can stand alone.
        /// </summary>
        public string Digging_CalculationsNotValid
        {
            get
            {
                // Each literal holds its language's whole sentence with its own word order. The
                // code that shows it never has to reorder words; Swedish, for example, puts the
                // adjective first.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Hodnoty nastavení bagru nejsou korektní";
                    case AvailableLanguages.Danish:
                        return "Gravemaskinens indstilling er ugyldig";
                    case AvailableLanguages.Deutsch:
                        return "Baggereinstellungen sind ungültig";
                    case AvailableLanguages.Dutch:
                        return "Machine-instellingen zijn niet geldig";
                    case AvailableLanguages.English:
                        return "Excavator settings not valid";
                    case AvailableLanguages.Espanol:
                        return "Ajustes de excavadora no válidos.";
                    case AvailableLanguages.French:
                        return "Paramètre de la pelle invalide";
                    case AvailableLanguages.Italian:
                        return "settaggio escavatore errato";
                    case AvailableLanguages.Korean:
                        return "굴삭기 세팅 무효";
                    case AvailableLanguages.Norwegian:
                        return "Gravemaskininnstillinger ikke gyldige";
                    case AvailableLanguages.Polish:
                        return "Ustawienia koparki nie poprawne";
                    case AvailableLanguages.Russian:
                        return "Установки экскаватора не верны";
                    case AvailableLanguages.Suomi:
                        return "Kaivinkoneen asetukset eivät oikein";
                    case AvailableLanguages.Swedish:
                        return "Felaktiga Grävmaskininställningar";
                    case AvailableLanguages.Turkish:
                        return "ekskavator ayarları gecerli degil";
                    // English sentence used for any language not matched above.
                    default:
                        return "Excavator settings not valid";
                }
            }
        }

        /// <summary>
        /// Caption for the direction of the canal. The Dutch text names a compass direction, which
        /// matches the CompassDirection part of the property name.
        /// </summary>
        public string Digging_CanalCompassDirection
        {
            get
            {
                // The lookup reads SelectedLanguage again on every access, so two reads straddling
                // a language change can return different texts.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Směr průplavu";
                    case AvailableLanguages.Danish:
                        return "Kanalens retning";
                    case AvailableLanguages.Deutsch:
                        return "Richtung des Kanals";
                    case AvailableLanguages.Dutch:
                        return "Kompasrichting vh kanaal";
                    case AvailableLanguages.English:
                        return "Direction of canal";
                    case AvailableLanguages.Espanol:
                        return "Dirección del canal";
                    case AvailableLanguages.French:
                        return "Direction canal";
                    case AvailableLanguages.Italian:
                        return "direzione del canale";
                    case AvailableLanguages.Korean:
                        return "수로 방향";
                    // Norwegian returns the same literal as Danish, but the two are separate
                    // cases. Editing the Danish text leaves Norwegian unchanged.
                    case AvailableLanguages.Norwegian:
                        return "Kanalens retning";
                    case AvailableLanguages.Polish:
                        return "Kierunek kana³u";
                    case AvailableLanguages.Russian:
                        return "Направление канала";
                    case AvailableLanguages.Suomi:
                        return "Kanaalin suunta";
                    case AvailableLanguages.Swedish:
                        return "Dikets riktning";
                    case AvailableLanguages.Turkish:
                        return "kanal yonu";
                    // Fallback equal to the English case.
                    default:
                        return "Direction of canal";
                }
            }
        }

        /// <summary>
        /// Caption for the background colour setting. The English case and the default spell it
        /// "colour", while Digging_ChangeColor spells "color", so a text search for one spelling
        /// finds only one of the two properties.
        /// </summary>
        public string Digging_ChangeBackgroundColor
        {
            get
            {
                // All fifteen listed languages have a case. Only values outside that set reach the
                // British-spelled default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Barvy pozadí";
                    case AvailableLanguages.Danish:
                        return "Baggrunds farve";
                    case AvailableLanguages.Deutsch:
                        return "Hintergrundfarbe";
                    case AvailableLanguages.Dutch:
                        return "Achtergrond kleur";
                    case AvailableLanguages.English:
                        return "Background colour";
                    case AvailableLanguages.Espanol:
                        return "Color de fondo";
                    case AvailableLanguages.French:
                        return "Couleur de fond d'écran";
                    case AvailableLanguages.Italian:
                        return "colore dello schermo";
                    case AvailableLanguages.Korean:
                        return "배경 색상";
                    case AvailableLanguages.Norwegian:
                        return "Bakgrunnsfarge";
                    case AvailableLanguages.Polish:
                        return "Kolor t³a";
                    case AvailableLanguages.Russian:
                        return "Цвет фона";
                    case AvailableLanguages.Suomi:
                        return "Taustaväri";
                    case AvailableLanguages.Swedish:
                        return "Bakgrundsfärg";
                    case AvailableLanguages.Turkish:
                        return "arka plan rengi";
                    default:
                        return "Background colour";
                }
            }
        }

        /// <summary>
        /// Caption for changing colors. This switch has thirteen cases: there is no Korean and no
        /// Polish entry.
        /// </summary>
        public string Digging_ChangeColor
        {
            get
            {
                // Because Korean and Polish are not matched here, both land on the default and
                // read the English "Change color", while most neighbouring properties give those
                // languages their own text.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Změnit barvy";
                    case AvailableLanguages.Danish:
                        return "Farvevarsel";
                    case AvailableLanguages.Deutsch:
                        return "Farbhinweis";
                    case AvailableLanguages.Dutch:
                        return "Verander kleur";
                    case AvailableLanguages.English:
                        return "Change color";
                    case AvailableLanguages.Espanol:
                        return "Cambios de color";
                    case AvailableLanguages.French:
                        return "Changer couleur";
                    case AvailableLanguages.Italian:
                        return "cambia colore";
                    case AvailableLanguages.Norwegian:
                        return "Fargevarsel";
                    case AvailableLanguages.Russian:
                        return "Изменить цвет";
                    case AvailableLanguages.Suomi:
                        return "Vaihda väri";
                    case AvailableLanguages.Swedish:
                        return "Färger";
                    case AvailableLanguages.Turkish:
                        return "renk degistir";
                    // Reached by Korean, Polish and any other unmatched language, all of which get
                    // English.
                    default:
                        return "Change color";
                }
            }
        }

        /// <summary>
        /// One of the color targets: a single short noun for the bucket in each language, returned
        /// unchanged.
        /// </summary>
        public string Digging_ChangeColorBucket
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Lžice";
                    case AvailableLanguages.Danish:
                        return "Skovl";
                    case AvailableLanguages.Deutsch:
                        return "Löffel";
                    case AvailableLanguages.Dutch:
                        return "Bak";
                    // The English text is the bare noun "Bucket". It sits beside "Whole excavator"
                    // from Digging_ChangeColorExcavator as the narrower of the two targets.
                    case AvailableLanguages.English:
                        return "Bucket";
                    case AvailableLanguages.Espanol:
                        return "Cazo";
                    case AvailableLanguages.French:
                        return "Godet";
                    case AvailableLanguages.Italian:
                        return "benna";
                    case AvailableLanguages.Korean:
                        return "버켓";
                    case AvailableLanguages.Norwegian:
                        return "Skuffe";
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
                    default:
                        return "Bucket";
                }
            }
        }

        /// <summary>
        /// Color target covering the whole excavator. The English case and the default read "Whole
        /// excavator", the wider counterpart of the bucket entry.
        /// </summary>
        public string Digging_ChangeColorExcavator
        {
            get
            {
                // Fifteen cases again. A language missing from this list would show "Whole
                // excavator" in English through the default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Celý bagr";
                    case AvailableLanguages.Danish:
                        return "Hele maskinen";
                    case AvailableLanguages.Deutsch:
                        return "Gesamte Maschine";
                    case AvailableLanguages.Dutch:
                        return "Gehele kraan";
                    case AvailableLanguages.English:
                        return "Whole excavator";
                    case AvailableLanguages.Espanol:
                        return "Toda la excavadora";
                    case AvailableLanguages.French:
                        return "Pelle entière";
                    case AvailableLanguages.Italian:
                        return "escavatore completato";
                    case AvailableLanguages.Korean:
                        return "색상 변경";
                    case AvailableLanguages.Norwegian:
                        return "Hele maskina";
                    case AvailableLanguages.Polish:
                        return "Zmiana koloru";
                    case AvailableLanguages.Russian:
                        return "Целый экскаватор";
                    case AvailableLanguages.Suomi:
                        return "Koko kaivinkone";
                    case AvailableLanguages.Swedish:
                        return "Hela maskinen";
                    case AvailableLanguages.Turkish:
                        return "bütün ekskavator";
                    default:
                        return "Whole excavator";
                }
            }
        }

        /// <summary>
        /// Caption for the sound setting. Every language listed in the other full-size switches of
        /// this group has its own case here as well.
        /// </summary>
        public string Digging_ChangeSound
        {
            get
            {
                // Reading this property has no side effect, so it can be read as often as a screen
                // redraws.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Zvuky";
                    case AvailableLanguages.Danish:
                        return "Lyd";
                    case AvailableLanguages.Deutsch:
                        return "Ton";
                    case AvailableLanguages.Dutch:
                        return "-";
                    case AvailableLanguages.English:
                        return "Sound";
                    case AvailableLanguages.Espanol:
                        return "Sonido";
                    case AvailableLanguages.French:
                        return "Son";
                    case AvailableLanguages.Italian:
                        return "Suono";
                    case AvailableLanguages.Korean:
                        return "음향";
                    case AvailableLanguages.Norwegian:
                        return "Lyd";
                    case AvailableLanguages.Polish:
                        return "DŸwiêk";
                    case AvailableLanguages.Russian:
                        return "Звук";
                    case AvailableLanguages.Suomi:
                        return "Ääni";
                    case AvailableLanguages.Swedish:
                        return "Ljud";
                    case AvailableLanguages.Turkish:
                        return "Ses";
                    // English fallback, identical to the English case.
                    default:
                        return "Sound";
                }
            }
        }

        /// <summary>
        /// The name speaks of a changing point, but the English case and the default return
        /// "Track". When tracing where this caption appears, search by the displayed text rather
        /// than by the name.
        /// </summary>
        public string Digging_ChangingPoint
        {
            get
            {
                // Each language supplies its own term. The texts are not word-for-word versions of
                // one another, so a change to the English wording does not reach the other
                // languages.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Pasek";
                    case AvailableLanguages.Danish:
                        return "Bælte";
                    case AvailableLanguages.Deutsch:
                        return "Umziehen";
                    case AvailableLanguages.Dutch:
                        return "Geheugen";
                    case AvailableLanguages.English:
                        return "Track";
                    case AvailableLanguages.Espanol:
                        return "Pto.paso";
                    case AvailableLanguages.French:
                        return "Zone";
                    case AvailableLanguages.Italian:
                        return "cingolo";
                    case AvailableLanguages.Korean:
                        return "연결";
                    case AvailableLanguages.Norwegian:
                        return "Belte";
                    case AvailableLanguages.Polish:
                        return "G¹sienica";
                    case AvailableLanguages.Russian:
                        return "Пояс";
                    case AvailableLanguages.Suomi:
                        return "Tela";
                    case AvailableLanguages.Swedish:
                        return "Flytta maskin";
                    case AvailableLanguages.Turkish:
                        return "kemer";
                    // English "Track" for unmatched languages.
                    default:
                        return "Track";
                }
            }
        }

        /// <summary>
        /// Caption for job selection. Despite the name ChooseWork, the English case and the default
        /// read just "Job", with no verb.
        /// </summary>
        public string Digging_ChooseWork
        {
            get
            {
                // Fifteen languages are matched. As in every switch in this group, a missing
                // language gets the English text rather than an error or an empty string.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Zakázka";
                    case AvailableLanguages.Danish:
                        return "arbejd";
                    case AvailableLanguages.Deutsch:
                        return "Arbeit";
                    case AvailableLanguages.Dutch:
                        return "Werk";
                    case AvailableLanguages.English:
                        return "Job";
                    case AvailableLanguages.Espanol:
                        return "Trabajo";
                    case AvailableLanguages.French:
                        return "Travail";
                    case AvailableLanguages.Italian:
                        return "Lavoro";
                    case AvailableLanguages.Korean:
                        return "작업";
                    case AvailableLanguages.Norwegian:
                        return "Arbeid";
                    case AvailableLanguages.Polish:
                        return "Robota";
                    case AvailableLanguages.Russian:
                        return "Работа";
                    case AvailableLanguages.Suomi:
                        return "Työ";
                    case AvailableLanguages.Swedish:
                        return "Jobb";
                    case AvailableLanguages.Turkish:
                        return "is";
                    default:
                        return "Job";
                }
            }
        }

        /// <summary>
        /// Despite Color in the name, the English case and the default name the brightness of the
        /// digging window, so this is the caption for a brightness setting.
        /// </summary>
        public string Digging_ColorDiggingWindow
        {
            get
            {
                // The entries vary in length from a single word to a full phrase. The property
                // returns them as written, with no trimming or shortening.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Světlost kopacího okna";
                    case AvailableLanguages.Danish:
                        return "Lysstyrke gravevindue";
                    case AvailableLanguages.Deutsch:
                        return "Helligkeit des Grabfensters";
                    case AvailableLanguages.Dutch:
                        return "Helderheid beeldscherm";
                    case AvailableLanguages.English:
                        return "Brightness digging window";
                    case AvailableLanguages.Espanol:
                        return "Brillo pantalla excavación";
                    case AvailableLanguages.French:
                        return "Luminosité de la fenetre";
                    case AvailableLanguages.Italian:
                        return "luminosità della finestra di lavoro";
                    case AvailableLanguages.Korean:
                        return "굴착 화면 밝기";
                    case AvailableLanguages.Norwegian:
                        return "Lysstyrke gravevindu";
                    case AvailableLanguages.Polish:
                        return "Jaœnoœæ okna";
                    case AvailableLanguages.Russian:
                        return "Яркость окна копание";
                    case AvailableLanguages.Suomi:
                        return "Kaivuuikkunan kirkkaus";
                    case AvailableLanguages.Swedish:
                        return "Ljusstyrka display";
                    case AvailableLanguages.Turkish:
                        return "kazı penceresi parlaklıgı";
                    // English fallback, same as the English case.
                    default:
                        return "Brightness digging window";
                }
            }
        }

        /// <summary>
        /// Caption for compensating tilt. Only six languages have their own text, the fewest of any
        /// property here.
        /// </summary>
        public string Digging_CompensateTilt
        {
            get
            {
                // Only Deutsch, Dutch, Norwegian, Polish, Suomi and Swedish are matched. English
                // has no case and, like every other language, reads the default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "Neigung kompensieren";
                    case AvailableLanguages.Dutch:
                        return "Kantel-compensatie";
                    case AvailableLanguages.Norwegian:
                        return "Kompenser tilt";
                    case AvailableLanguages.Polish:
                        return "Spoziomuj przechy³";
                    case AvailableLanguages.Suomi:
                        return "Kompensoi kallistumaa";
                    case AvailableLanguages.Swedish:
                        return "Kompensera tilt";
                    // The only source of the English text for this caption. To change the English
                    // wording, edit this line; no English case exists.
                    default:
                        return "Compensate tilt";
                }
            }
        }

        /// <summary>
        /// Returns only the "not valid" phrase, without naming what is invalid.
        /// Digging_CalculationsNotValid holds the full sentence about the excavator settings.
        /// </summary>
        public string Digging_ContXCalculationsNotValid
        {
            get
            {
                // Fifteen languages are matched. Each entry is a short predicate, some capitalised
                // and some not, returned exactly as written.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "neni korektní";
                    case AvailableLanguages.Danish:
                        return "Ikke gyldige";
                    case AvailableLanguages.Deutsch:
                        return "ungültig";
                    case AvailableLanguages.Dutch:
                        return "niet geldig";
                    case AvailableLanguages.English:
                        return "not valid";
                    case AvailableLanguages.Espanol:
                        return "no válido(s)";
                    case AvailableLanguages.French:
                        return "invalide";
                    case AvailableLanguages.Italian:
                        return "non valido";
                    case AvailableLanguages.Korean:
                        return "무효";
                    case AvailableLanguages.Norwegian:
                        return "ikke gyldige";
                    case AvailableLanguages.Polish:
                        return "Nie poprawny";
                    case AvailableLanguages.Russian:
                        return "не верно";
                    case AvailableLanguages.Suomi:
                        return "ei oikein";
                    case AvailableLanguages.Swedish:
                        return "Felaktiga";
                    case AvailableLanguages.Turkish:
                        return "gecerli degil";
                    // English phrase for unmatched languages, equal to the English case.
                    default:
                        return "not valid";
                }
            }
        }

        /// <summary>
        /// Caption for degrees. Only four languages have a case here.
        /// </summary>
        public string Digging_Deegrees
        {
            get
            {
                // Dutch, Norwegian, Suomi and Swedish are matched; Norwegian and Swedish return
                // the same word in separate cases. English and all other languages read the
                // default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Graden";
                    case AvailableLanguages.Norwegian:
                        return "Grader";
                    case AvailableLanguages.Suomi:
                        return "Asteet";
                    case AvailableLanguages.Swedish:
                        return "Grader";
                    // The only place the English "Degrees" is defined for this property.
                    default:
                        return "Degrees";
                }
            }
        }

        /// <summary>
        /// The name mentions digging depth or reference height, but the English default is the
        /// prompt "Choose setup". The text asks for a choice of setup rather than naming either
        /// value.
        /// </summary>
        public string Digging_DiggingDepthOrRefereneHeight
        {
            get
            {
                // Danish and English have no case here. Both read the default, so a Danish user
                // sees English text on this prompt while seeing Danish on the neighbouring
                // captions.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Zvolte nastavení";
                    case AvailableLanguages.Deutsch:
                        return "Wähle Einstellung";
                    case AvailableLanguages.Dutch:
                        return "Kies instellingen";
                    case AvailableLanguages.Espanol:
                        return "Elegir config.";
                    case AvailableLanguages.French:
                        return "Choissisez paramètres";
                    case AvailableLanguages.Italian:
                        return "cambia settaggio";
                    case AvailableLanguages.Korean:
                        return "셋업 선택";
                    case AvailableLanguages.Norwegian:
                        return "Velg oppsett";
                    case AvailableLanguages.Polish:
                        return "Zatwierdz ustawienia";
                    case AvailableLanguages.Russian:
                        return "Выбор установок";
                    case AvailableLanguages.Suomi:
                        return "Valitse valikko";
                    case AvailableLanguages.Swedish:
                        return "Välj inställning";
                    case AvailableLanguages.Turkish:
                        return "kurulumu sec";
                    // Serves English, Danish and any other unmatched language.
                    default:
                        return "Choose setup";
                }
            }
        }

        /// <summary>
        /// The name says DiggingHeight, but the English case and the default return "Reference
        /// height". This is the reference height caption that screens show.
        /// </summary>
        public string Digging_DiggingHeight
        {
            get
            {
                // Fifteen languages are matched. Like every property here, the result is
                // recomputed from SelectedLanguage on each read and never cached.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Referenční výška";
                    case AvailableLanguages.Danish:
                        return "Referance højde";
                    case AvailableLanguages.Deutsch:
                        return "Bezugshöhe";
                    case AvailableLanguages.Dutch:
                        return "Referentie hoogte";
                    case AvailableLanguages.English:
                        return "Reference height";
                    case AvailableLanguages.Espanol:
                        return "Altura de referencia";
                    case AvailableLanguages.French:
                        return "Hauteur de référence";
                    case AvailableLanguages.Italian:
                        return "altezza di riferimento";
                    case AvailableLanguages.Korean:
                        return "기준 높이";
                    case AvailableLanguages.Norwegian:
                        return "Referansehøyde";
                    case AvailableLanguages.Polish:
                        return "Wysokoœæ referencji";
                    case AvailableLanguages.Russian:
                        return "Опорная высота";
                    case AvailableLanguages.Suomi:
                        return "Referenssikorkeus";
                    case AvailableLanguages.Swedish:
                        return "Referenshöjd";
                    case AvailableLanguages.Turkish:
                        return "referans uzunlugu";
                    // English fallback, identical to the English case. Keep the two in step when
                    // the wording changes.
                    default:
                        return "Reference height";
                }
            }
        }
   }
} 
