/*
 * Supplies user-facing messages for conditions that block the start of digging, with one read-only
 * string property per condition. Every getter takes the same path: it reads SelectedLanguage,
 * switches over the fifteen AvailableLanguages members it lists, and returns the matching literal.
 * If no case matches, it returns the English literal placed after the switch. Nothing is stored or
 * written here, and SelectedLanguage, the only shared input, is read fresh on each access, so a
 * language change shows on the next read and no call order is needed. The getters test nothing
 * about the machine; the property name only tells which condition a caller is reporting.
 */
using System.Linq;
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        #region StartDigging Localization:

         /// <summary>
         /// Message for a missing boom sensor. Example: with SelectedLanguage set to Swedish, the
         /// switch matches that case and yields "Installera bomsensor". With Deutsch it yields
         /// "Auslegersensor installieren". With any value outside the fifteen listed cases, control
         /// leaves the switch and the English line after it is returned instead.
         /// </summary>
         public string StartDiggingErrorMessage_NoBoomSensorInSystem
        {
             // Nothing is cached between reads, so two reads separated by a language change return
             // different strings from the same property.
             get {
                         // Each case ends in return, so C# needs no break and no case can fall
                         // into the next. The statement after the switch is reached only when no
                         // case matched.
                         switch (SelectedLanguage)
                         {
                             // English is matched explicitly here and also reached through the
                             // fallback below. Both paths give the same literal as long as the two
                             // stay equal.
                             case AvailableLanguages.English:
                                 return "Install boom sensor";
                             case AvailableLanguages.Espanol:
                                 return "Instalar sensor de pluma";
                             case AvailableLanguages.French:
                                 return "Installer le capteur fléche";
                             case AvailableLanguages.Deutsch:
                                 return "Auslegersensor installieren";
                             case AvailableLanguages.Italian:
                                 return "Installaz. sensore boom";
                             case AvailableLanguages.Norwegian:
                                 return "Installere bomsensor";
                             case AvailableLanguages.Danish:
                                 return "Instaler bomsensor";
                             case AvailableLanguages.Swedish:
                                 return "Installera bomsensor";
                             case AvailableLanguages.Suomi:
                                 return "Asenna pääpuomin anturi";
                             case AvailableLanguages.Russian:
                                 return "Установить датчик стрелы";
                             case AvailableLanguages.Polish:
                                 return "Zamontuj czujnik na wysiêgniku";
                             case AvailableLanguages.Dutch:
                                 return "Installeer gieksensor";
                             case AvailableLanguages.Czech:
                                 return "Instalace senzoru ramene";
                             case AvailableLanguages.Turkish:
                                 return "bom sensorunu yukle";
                             case AvailableLanguages.Korean:
                                 return "붐 센서 장착";
                         }
                         // Fallback for unmatched language values. It repeats the English case
                         // word for word, so any change to the English wording must be made in
                         // both places, or English output would depend on which path was taken.
                         return "Install boom sensor";
                  }
        }

        /// <summary>
        /// Message for when no bucket measurements exist at all, as opposed to a missing bucket,
        /// which has its own property below. Example: Deutsch returns "Alle Löffelmaße fehlen" and
        /// Swedish returns "Samtliga skopmått saknas". Any other unlisted language value gets the
        /// English text.
        /// </summary>
        public string StartDiggingErrorMessage_NoBucketDataExists
         {
             get
             {
                 // The lookup runs on every get, so callers that show this text in a screen that
                 // stays open see the old language until they read the property again.
                 switch (SelectedLanguage)
                 {
                     case AvailableLanguages.English:
                         return "All bucket measurements missing";
                     case AvailableLanguages.Espanol:
                         return "Perdida todas las medidas de cazo";
                     case AvailableLanguages.French:
                         return "Pas de mesure du godet";
                     case AvailableLanguages.Deutsch:
                         return "Alle Löffelmaße fehlen";
                     case AvailableLanguages.Italian:
                         return "Misure delle benne mancanti";
                     case AvailableLanguages.Norwegian:
                         return "Alle skuffemål mangler";
                     case AvailableLanguages.Danish:
                         return "Alle skovlmål mangler";
                     case AvailableLanguages.Swedish:
                         return "Samtliga skopmått saknas";
                     case AvailableLanguages.Suomi:
                         return "Kaikki kauhan mitat hävinneet";
                     case AvailableLanguages.Russian:
                         return "Все измерения ковша пропущены";
                     case AvailableLanguages.Polish:
                         return "£y¿ka niezwymiarowana";
                     case AvailableLanguages.Dutch:
                         return "Er zijn geen bakmaten ingevoerd";
                     case AvailableLanguages.Czech:
                         return "Schazejí všechny měřeni lžice";
                     case AvailableLanguages.Turkish:
                         return "butun kova olcumleri kayıp";
                     case AvailableLanguages.Korean:
                         return "모든 버켓 측정 손실";
                 }
                 // Reached only when SelectedLanguage matched none of the fifteen cases. It
                 // returns the same text as the English case.
                 return "All bucket measurements missing";
             }
         }

        /// <summary>
        /// Prompt to add a bucket, one of the shortest messages in this region. Italian shortens it
        /// to "Agg. benna" and Turkish gives "kova ekle". Lengths across this region range from
        /// such short strings to calibration texts of about fifty characters, so a layout showing
        /// any of these must fit both.
        /// </summary>
        public string StartDiggingErrorMessage_NoBucketExists
         {
             get
             {
                 // Same lookup shape as the other getters: one case per listed language, each
                 // returning a literal directly.
                 switch (SelectedLanguage)
                 {
                     case AvailableLanguages.English:
                         return "Add bucket";
                     case AvailableLanguages.Espanol:
                         return "Añadir cazo";
                     case AvailableLanguages.French:
                         return "Ajoutez godet";
                     case AvailableLanguages.Deutsch:
                         return "Löffel hinzufügen";
                     case AvailableLanguages.Italian:
                         return "Agg. benna";
                     case AvailableLanguages.Norwegian:
                         return "Legge til skuffe";
                     case AvailableLanguages.Danish:
                         return "Læg skovlen til";
                     case AvailableLanguages.Swedish:
                         return "Lägg till skopa";
                     case AvailableLanguages.Suomi:
                         return "Lisää kauha";
                     case AvailableLanguages.Russian:
                         return "Добавить ковш";
                     case AvailableLanguages.Polish:
                         return "Dodaj ³y¿kê";
                     case AvailableLanguages.Dutch:
                         return "Voeg bak toe";
                     case AvailableLanguages.Czech:
                         return "Pridat lzici";
                     case AvailableLanguages.Turkish:
                         return "kova ekle";
                     case AvailableLanguages.Korean:
                         return "버켓 추가";
                 }
                 // English fallback, identical to the English case above.
                 return "Add bucket";
             }
         }

           /// <summary>
           /// Message for a missing bucket sensor, the bucket counterpart of the boom sensor
           /// message. Example: Norwegian returns "Installere skuffesensor" and Dutch returns
           /// "Installeer baksensor". Unlisted values fall through to "Install bucket sensor".
           /// </summary>
           public string StartDiggingErrorMessage_NoBucketSensorInSystem
        {
            get
            {
                // The switch lists the same fifteen languages in the same order as every other
                // getter here. A language with no case in a given getter silently gets English
                // from that getter only.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Install bucket sensor";
                    case AvailableLanguages.Espanol:
                        return "Instalar sensor de cazo";
                    case AvailableLanguages.French:
                        return "Installer le capteur godet";
                    case AvailableLanguages.Deutsch:
                        return "Löffelsensor installieren";
                    case AvailableLanguages.Italian:
                        return "Installaz sensore benna";
                    case AvailableLanguages.Norwegian:
                        return "Installere skuffesensor";
                    case AvailableLanguages.Danish:
                        return "Instaler skovlsensor";
                    case AvailableLanguages.Swedish:
                        return "Installera skopsensor";
                    case AvailableLanguages.Suomi:
                        return "Asenna kauhan anturi";
                    case AvailableLanguages.Russian:
                        return "Установить датчик ковша";
                    case AvailableLanguages.Polish:
                        return "Zamontuj czujnik na ³y¿ce";
                    case AvailableLanguages.Dutch:
                        return "Installeer baksensor";
                    case AvailableLanguages.Czech:
                        return "Instalace senzoru lžíce";
                    case AvailableLanguages.Turkish:
                        return "kova sensorunu yukle";
                    case AvailableLanguages.Korean:
                        return "버켓 센서 장착";
               }
            // Returned only when no case above matched. Its text must track the English case to
            // keep English output consistent.
            return "Install bucket sensor";
             }
        }

           /// <summary>
           /// Message for missing excavator measurements, parallel to the bucket-measurement
           /// message. The Norwegian and Danish cases return the same literal, "Alle maskinmål
           /// mangler", through two separate cases. Editing one does not change the other.
           /// </summary>
           public string StartDiggingErrorMessage_NoExcavatorDataExists
         {
             get
             {
                 // Each case returns at once, so only the first matching case can ever supply the
                 // text.
                 switch (SelectedLanguage)
                 {
                     case AvailableLanguages.English:
                         return "All excavator measurements missing";
                     case AvailableLanguages.Espanol:
                         return "Perdida todas las medidas de excavadora";
                     case AvailableLanguages.French:
                         return "Aucune mesure de la pelle";
                     case AvailableLanguages.Deutsch:
                         return "Alle Maschinenmaße fehlen";
                     case AvailableLanguages.Italian:
                         return "Misure dell'escavatore mancanti";
                     case AvailableLanguages.Norwegian:
                         return "Alle maskinmål mangler";
                     case AvailableLanguages.Danish:
                         return "Alle maskinmål mangler";
                     case AvailableLanguages.Swedish:
                         return "Samtliga maskinmått saknas";
                     case AvailableLanguages.Suomi:
                         return "Kaikki kaivinkoneen mitat hävinneet";
                     case AvailableLanguages.Russian:
                         return "Все измерения экскаватора пропущены";
                     case AvailableLanguages.Polish:
                         return "Kopark niezwymiarowana";
                     case AvailableLanguages.Dutch:
                         return "Er zijn geen graafmachine maten ingevoerd";
                     case AvailableLanguages.Czech:
                         return "Schazeji vsechny měřeni bagru";
                     case AvailableLanguages.Turkish:
                         return "butun ekskavator olcumleri kayıp";
                     case AvailableLanguages.Korean:
                         return "모든 굴삭기 측정 손실";
                 }
                 // English text for any SelectedLanguage value outside the listed cases.
                 return "All excavator measurements missing";
             }
         }

           /// <summary>
           /// Prompt to add an excavator. Example: French returns "Ajouter Pelle" and Finnish
           /// (Suomi) returns "Lisää kaivinkone". An unlisted value returns "Add excavator" from
           /// the line after the switch.
           /// </summary>
           public string StartDiggingErrorMessage_NoExcavatorInstalled
         {
             get
             {
                 // Same pattern again: read SelectedLanguage, match, return. No other member is
                 // read or changed.
                 switch (SelectedLanguage)
                 {
                     case AvailableLanguages.English:
                         return "Add excavator";
                     case AvailableLanguages.Espanol:
                         return "Añadir excavadora";
                     case AvailableLanguages.French:
                         return "Ajouter Pelle";
                     case AvailableLanguages.Deutsch:
                         return "Bagger hinzufügen";
                     case AvailableLanguages.Italian:
                         return "Agg. escavatore";
                     case AvailableLanguages.Norwegian:
                         return "Legge til gravemaskin";
                     case AvailableLanguages.Danish:
                         return "Læg gravemaskinen til";
                     case AvailableLanguages.Swedish:
                         return "Lägg till grävmaskin";
                     case AvailableLanguages.Suomi:
                         return "Lisää kaivinkone";
                     case AvailableLanguages.Russian:
                         return "Добавить экскаватор";
                     case AvailableLanguages.Polish:
                         return "Dodaj koparkê";
                     case AvailableLanguages.Dutch:
                         return "Voeg graafmachine toe";
                     case AvailableLanguages.Czech:
                         return "Vložit bagr";
                     case AvailableLanguages.Turkish:
                         return "ekskavator ekle";
                     case AvailableLanguages.Korean:
                         return "굴삭기 추가";
                 }
                 // Fallback that duplicates the English case.
                 return "Add excavator";
             }
         }

           /// <summary>
           /// Calibration message for the pitch, roll and compass sensor; the English literal keeps
           /// the joined word "PitchRollCompass" as written. The Deutsch, Danish and Suomi cases
           /// return exactly the same literals as the pitch-and-roll property below, so under those
           /// three languages the two conditions show the same text.
           /// </summary>
           public string StartDiggingErrorMessage_PitchRollCompassSensorNotCalibrated
           {
               get
               {
                   // Example: with Norwegian the match yields "Kalibrere PitchRullKompass-sensor",
                   // while the next property yields "Kalibrer pitch og rull sensor" for the same
                   // language.
                   switch (SelectedLanguage)
                   {
                       case AvailableLanguages.English:
                           return "Calibrate PitchRollCompass sensor";
                       case AvailableLanguages.Espanol:
                           return "Calibrar sensor actitud+brújula";
                       case AvailableLanguages.French:
                           return "Calibrer le tangage et le roulis du compas";
                       case AvailableLanguages.Deutsch:
                           return "Pitch u. Roll-Sensor kalibrieren";
                       case AvailableLanguages.Italian:
                           return "Calibrazione pitch, roll e bussola";
                       case AvailableLanguages.Norwegian:
                           return "Kalibrere PitchRullKompass-sensor";
                       case AvailableLanguages.Danish:
                           return "Kalibrer pitch og rull sensoren";
                       case AvailableLanguages.Swedish:
                           return "Kalibrera pitch/roll sensor";
                       case AvailableLanguages.Suomi:
                           return "Kalibroi koneen anturi";
                       case AvailableLanguages.Russian:
                           return "Калибровать датчик 'Тангаж, крен и компас'";
                       case AvailableLanguages.Polish:
                           return "Kalibracja pochylenia ramy/ Kompas";
                       case AvailableLanguages.Dutch:
                           return "Kalibreer Pict & Roll + Kompas sensor";
                       case AvailableLanguages.Czech:
                           return "Calibrace senzoru pro příčný, podelný sklon a kompas";
                       case AvailableLanguages.Turkish:
                           return "pitch roll pusula sensorunu kalibre et";
                       case AvailableLanguages.Korean:
                           return "피치/롤/컴파스 센서 켈리브레이션";
                   }
                   // Used when SelectedLanguage is none of the fifteen listed values.
                   return "Calibrate PitchRollCompass sensor";
               }
         }

           /// <summary>
           /// Calibration message for the pitch and roll sensor alone. Example: Spanish (Espanol)
           /// returns "Calibrar sensores cabeceo y alabeo" and Swedish returns "Kalibrera
           /// pitch/roll sensorn". As noted above, three languages share their literal with the
           /// compass variant.
           /// </summary>
           public string StartDiggingErrorMessage_PitchRollSensorNotCalibrated
         {
             get
             {
                 // The lookup is independent of the previous property. Both read SelectedLanguage
                 // separately, so each returns text for the language current at its own read.
                 switch (SelectedLanguage)
                 {
                     case AvailableLanguages.English:
                         return "Calibrate pitch and roll sensor";
                     case AvailableLanguages.Espanol:
                         return "Calibrar sensores cabeceo y alabeo";
                     case AvailableLanguages.French:
                         return "Calibrer le tangage et le roulis du capteur";
                     case AvailableLanguages.Deutsch:
                         return "Pitch u. Roll-Sensor kalibrieren";
                     case AvailableLanguages.Italian:
                         return "Calibraz sensore pitch e roll";
                     case AvailableLanguages.Norwegian:
                         return "Kalibrer pitch og rull sensor";
                     case AvailableLanguages.Danish:
                         return "Kalibrer pitch og rull sensoren";
                     case AvailableLanguages.Swedish:
                         return "Kalibrera pitch/roll sensorn";
                     case AvailableLanguages.Suomi:
                         return "Kalibroi koneen anturi";
                     case AvailableLanguages.Russian:
                         return "Калибровать датчик Тангаж и Крен";
                     case AvailableLanguages.Polish:
                         return "Skalibruj pitch and roll sensor";
                     case AvailableLanguages.Dutch:
                         return "Kalibreer Pitch & Roll sensor";
                     case AvailableLanguages.Czech:
                         return "Kalibrace pričného a podelného senzoru";
                     case AvailableLanguages.Turkish:
                         return "pitch ve roll sensorlerini kalibre et";
                     case AvailableLanguages.Korean:
                         return "피치 & 롤 센서 켈리브레이션";
                 }
                 // English fallback, matching the English case.
                 return "Calibrate pitch and roll sensor";
             }
         }

           /// <summary>
           /// Message asking for bucket calibration. Example: Russian returns "Калибровать ковш"
           /// and the Turkish literal ends in a period, unlike most others. The text is returned
           /// exactly as written, punctuation included.
           /// </summary>
           public string StartDiggingErrorMessage_sBucketNotCalibrated
         {
             get
             {
                 // Cases return plain literals without format placeholders, so callers can display
                 // the result directly without string.Format.
                 switch (SelectedLanguage)
                 {
                     case AvailableLanguages.English:
                         return "Calibrate bucket";
                     case AvailableLanguages.Espanol:
                         return "Calibrar cazo";
                     case AvailableLanguages.French:
                         return "Calibrer Godet";
                     case AvailableLanguages.Deutsch:
                         return "Löffel kalibrieren";
                     case AvailableLanguages.Italian:
                         return "Calibra la benna";
                     case AvailableLanguages.Norwegian:
                         return "Kalibrere skuffe";
                     case AvailableLanguages.Danish:
                         return "Kalibrer skovl";
                     case AvailableLanguages.Swedish:
                         return "Kalibrera skopa";
                     case AvailableLanguages.Suomi:
                         return "Kalibroi kauha";
                     case AvailableLanguages.Russian:
                         return "Калибровать ковш";
                     case AvailableLanguages.Polish:
                         return "Skalibruj ³y¿kê";
                     case AvailableLanguages.Dutch:
                         return "Kalibreer bak";
                     case AvailableLanguages.Czech:
                         return "Kalibrace lžíce";
                     case AvailableLanguages.Turkish:
                         return "kovayı kalibre et.";
                     case AvailableLanguages.Korean:
                         return "버켓 켈리브레이션";
                 }
                 // Returned for any SelectedLanguage value not matched above.
                 return "Calibrate bucket";
             }
         }

           /// <summary>
           /// Message asking for the second laser sensor length to be set. Example: Dutch returns
           /// "2e lengte lasersensor invoeren" and Swedish returns "Ange andra längd lasersensor".
           /// Unlisted values get "Set second laser sensor length".
           /// </summary>
           public string StartDiggingErrorMessage_SecondArmLaserLengthNotSet
         {
             get
             {
                 // Fifteen explicit cases plus the fallback mean every possible enum value,
                 // including an integer cast that names no member, yields a non-null string.
                 switch (SelectedLanguage)
                 {
                     case AvailableLanguages.English:
                         return "Set second laser sensor length";
                     case AvailableLanguages.Espanol:
                         return "Establecer longitud 2º sensor láser";
                     case AvailableLanguages.French:
                         return "Définir la longueur du second capteur laser";
                     case AvailableLanguages.Deutsch:
                         return "Zweiten Abstand Lasersensor einstellen";
                     case AvailableLanguages.Italian:
                         return "Imposta la lungh del secondo sensore laser";
                     case AvailableLanguages.Norwegian:
                         return "Sette andre avstand lasersensor";
                     case AvailableLanguages.Danish:
                         return "Sæt andre afstand lasersensor";
                     case AvailableLanguages.Swedish:
                         return "Ange andra längd lasersensor";
                     case AvailableLanguages.Suomi:
                         return "Aseta toinen laseranturin pituus";
                     case AvailableLanguages.Russian:
                         return "Задать длину второго лазера";
                     case AvailableLanguages.Polish:
                         return "Ustaw drug¹ d³ugoœæ do czujnika laserowego";
                     case AvailableLanguages.Dutch:
                         return "2e lengte lasersensor invoeren";
                     case AvailableLanguages.Czech:
                         return "Nastav druhou vzdálenost laserového senzoru";
                     case AvailableLanguages.Turkish:
                         return "ikinci lazer sensor uzunlugunu ayarla";
                     case AvailableLanguages.Korean:
                         return "두 번째 레이저 센서 길이 설정";
                 }
                 // Fallback duplicating the English case text.
                 return "Set second laser sensor length";
             }
         }

           /// <summary>
           /// Message for setting a distance on the bucket. The English literal, used by both the
           /// English case and the fallback, reads "Set distance from bucket front". Example:
           /// Italian returns "Imposta la distanza dal fronte benna" and Danish returns "Sæt
           /// distanse bagkant skovl".
           /// </summary>
           public string StartDiggingErrorMessage_SetDistanceFromBucketBack
         {
             get
             {
                 // Each language's wording comes only from its own literal here. The property name
                 // plays no part in what is returned.
                 switch (SelectedLanguage)
                 {
                     case AvailableLanguages.English:
                         return "Set distance from bucket front";
                     case AvailableLanguages.Espanol:
                         return "Establecer distancia desde frente/cazo";
                     case AvailableLanguages.French:
                         return "Définir la distance depuis le godet";
                     case AvailableLanguages.Deutsch:
                         return "Distanz zum Löffelradius eingeben";
                     case AvailableLanguages.Italian:
                         return "Imposta la distanza dal fronte benna";
                     case AvailableLanguages.Norwegian:
                         return "Sette distanse skufferadie";
                     case AvailableLanguages.Danish:
                         return "Sæt distanse bagkant skovl";
                     case AvailableLanguages.Swedish:
                         return "Ange avstånd skopradie";
                     case AvailableLanguages.Suomi:
                         return "Aseta etäisyys kauhan edestä";
                     case AvailableLanguages.Russian:
                         return "Задать расстояние от переда ковша";
                     case AvailableLanguages.Polish:
                         return "Ustaw d³ugoœæ ³y¿ki";
                     case AvailableLanguages.Dutch:
                         return "L tov bak-voorzijde invoeren";
                     case AvailableLanguages.Czech:
                         return "Nastav délku z lžice dopředu";
                     case AvailableLanguages.Turkish:
                         return "kova onunden uzaklık ayarla.";
                     case AvailableLanguages.Korean:
                         return "버켓 팁에서 거리 설정";
                 }
                 // English text for unmatched languages.
                 return "Set distance from bucket front";
             }
         }

           /// <summary>
           /// Message asking for the first boom length. Example: Finnish (Suomi) returns "Aseta
           /// ensimmäinen puomin pituus" and Korean returns "1차 붐 길이 설정". Any unlisted value gets
           /// "Set first boom length".
           /// </summary>
           public string StartDiggingErrorMessage_SetFirstBoomLengthHeightAlarm
         {
             get
             {
                 // As elsewhere, the switch reads SelectedLanguage once per get. The chosen string
                 // depends on nothing else.
                 switch (SelectedLanguage)
                 {
                     case AvailableLanguages.English:
                         return "Set first boom length";
                     case AvailableLanguages.Espanol:
                         return "Establecer longitud primera pluma";
                     case AvailableLanguages.French:
                         return "Définir la longueur de la premiére fléche";
                     case AvailableLanguages.Deutsch:
                         return "Auslegerlänge eingeben";
                     case AvailableLanguages.Italian:
                         return "Imposta la lunghezza del primo boom";
                     case AvailableLanguages.Norwegian:
                         return "Sette første bomlengde";
                     case AvailableLanguages.Danish:
                         return "Sæt første bomlængde";
                     case AvailableLanguages.Swedish:
                         return "Ange första bomlängd";
                     case AvailableLanguages.Suomi:
                         return "Aseta ensimmäinen puomin pituus";
                     case AvailableLanguages.Russian:
                         return "Задать длину первой стрелы";
                     case AvailableLanguages.Polish:
                         return "Ustaw d³ugoœæ wysiêgnika";
                     case AvailableLanguages.Dutch:
                         return "L giek invoeren";
                     case AvailableLanguages.Czech:
                         return "Nastav prvni délku ramene";
                     case AvailableLanguages.Turkish:
                         return "ilk bom uzunluğu ayarla";
                     case AvailableLanguages.Korean:
                         return "1차 붐 길이 설정";
                 }
                 // Returned only when the switch found no matching case.
                 return "Set first boom length";
             }
         }

           /// <summary>
           /// Message asking for the height measured from the arm bolt. Example: Deutsch returns
           /// "Höhe des Stielbolzen eingeben" and Dutch returns "H tov lepelsteelbout invoeren".
           /// Unlisted values return "Set height from armbolt".
           /// </summary>
           public string StartDiggingErrorMessage_SetHeightFromArmHeightAlarm
         {
             get
             {
                 // No case writes state or calls out, so reading this property has no side effects
                 // and can be repeated freely.
                 switch (SelectedLanguage)
                 {
                     case AvailableLanguages.English:
                         return "Set height from armbolt";
                     case AvailableLanguages.Espanol:
                         return "Establecer altura desde perno/brazo";
                     case AvailableLanguages.French:
                         return "Définir la heuteur depuis la vis du bras";
                     case AvailableLanguages.Deutsch:
                         return "Höhe des Stielbolzen eingeben";
                     case AvailableLanguages.Italian:
                         return "Imposta l'altezza del perno dello stick";
                     case AvailableLanguages.Norwegian:
                         return "Sette høyde fra stikkebolt";
                     case AvailableLanguages.Danish:
                         return "Sæt højden fra armbolten";
                     case AvailableLanguages.Swedish:
                         return "Ange höjd över sticktapp";
                     case AvailableLanguages.Suomi:
                         return "Aseta korkeus kaivuupuomin pultista";
                     case AvailableLanguages.Russian:
                         return "Задать высоту от болта рукояти";
                     case AvailableLanguages.Polish:
                         return "Ustaw wysokoœæ od swo¿nia";
                     case AvailableLanguages.Dutch:
                         return "H tov lepelsteelbout invoeren";
                     case AvailableLanguages.Czech:
                         return "Nastav výšku z pomocné násady";
                     case AvailableLanguages.Turkish:
                         return "kol dan yukseklık ayarla";
                     case AvailableLanguages.Korean:
                         return "스틱 볼트에서 높이 설정";
                 }
                 // English fallback, equal to the English case literal.
                 return "Set height from armbolt";
             }
         }

           /// <summary>
           /// Message asking for the height measured from the articulated boom bolt, with the
           /// English literal keeping the joined word "articboombolt". Example: Swedish returns
           /// "Ange höjd delad bomtapp" and Russian returns "Задать высоту от болта сочлененной
           /// стрелы".
           /// </summary>
           public string StartDiggingErrorMessage_SetHeightFromArticBoomHeightAlarm
         {
             get
             {
                 // The matched case supplies the whole message. Nothing is appended or combined
                 // from other properties.
                 switch (SelectedLanguage)
                 {
                     case AvailableLanguages.English:
                         return "Set height from articboombolt";
                     case AvailableLanguages.Espanol:
                         return "Establecer altura desde perno/pluma articulada";
                     case AvailableLanguages.French:
                         return "Définir la hauteur de la vis du bras articulé";
                     case AvailableLanguages.Deutsch:
                         return "Höhe des Verstellauslegerbolzens";
                     case AvailableLanguages.Italian:
                         return "Imposta l'altezza dal perno dell'artic boom";
                     case AvailableLanguages.Norwegian:
                         return "Sette høyde fra bolt delt bom";
                     case AvailableLanguages.Danish:
                         return "Sæt højden fra bolt delt bom";
                     case AvailableLanguages.Swedish:
                         return "Ange höjd delad bomtapp";
                     case AvailableLanguages.Suomi:
                         return "Aseta korkeus taittuvan puomin pultista";
                     case AvailableLanguages.Russian:
                         return "Задать высоту от болта сочлененной стрелы";
                     case AvailableLanguages.Polish:
                         return "Ustaw odleg³oœæ od swo¿nia";
                     case AvailableLanguages.Dutch:
                         return "H tov knikgiek invoeren";
                     case AvailableLanguages.Czech:
                         return "Nastav výsku z čepu pomocného ramene";
                     case AvailableLanguages.Turkish:
                         return "bom dan yukseklik ayarla";
                     case AvailableLanguages.Korean:
                         return "관절식 붐 볼트에서 높이 설정";
                 }
                 // Returned for any language value outside the listed cases.
                 return "Set height from articboombolt";
             }
         }

           /// <summary>
           /// Message asking for the height of the height alarm. Example: Swedish returns "Ange
           /// maxhöjdvarning" and Turkish returns "yukseklik alarmını ayarla". An unlisted value
           /// returns the English literal after the switch, "Set height height alarm".
           /// </summary>
           public string StartDiggingErrorMessage_SetHeightHeightAlarm
         {
             get
             {
                 // Same fifteen cases in the same order as the other getters in this region.
                 switch (SelectedLanguage)
                 {
                     case AvailableLanguages.English:
                         return "Set height height alarm";
                     case AvailableLanguages.Espanol:
                         return "Establecer alturas de alarma";
                     case AvailableLanguages.French:
                         return "Définir la hauteur de l'alarme";
                     case AvailableLanguages.Deutsch:
                         return "Höhe für Höhenalarm";
                     case AvailableLanguages.Italian:
                         return "Imposta l'altezza dell'allarme altezza";
                     case AvailableLanguages.Norwegian:
                         return "Sette høyde høydealarm";
                     case AvailableLanguages.Danish:
                         return "Sæt højde højdealarm";
                     case AvailableLanguages.Swedish:
                         return "Ange maxhöjdvarning";
                     case AvailableLanguages.Suomi:
                         return "Aseta korkeus korkeusvaroitukselle";
                     case AvailableLanguages.Russian:
                         return "Установить аварийную высоту";
                     case AvailableLanguages.Polish:
                         return "Ustaw alarm wysokoœci";
                     case AvailableLanguages.Dutch:
                         return "H van hoogte-alarm invoeren";
                     case AvailableLanguages.Czech:
                         return "Nastav výsku alarmu";
                     case AvailableLanguages.Turkish:
                         return "yukseklik alarmını ayarla";
                     case AvailableLanguages.Korean:
                         return "표고 알람 높이 설정";
                 }
                 // Fallback text, kept identical to the English case so English output does not
                 // depend on which path produced it.
                 return "Set height height alarm";
             }
         }
        #endregion
    }
}
