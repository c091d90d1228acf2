/*
 * Supplies the user-interface texts for the GPS and Helmert transformation screens as read-only
 * string properties on the partial AllTextStrings class. Each getter switches on SelectedLanguage
 * and returns a literal for each AvailableLanguages member that has its own case. Any value
 * without a case leaves the switch and gets the English literal on the getter's last line. The
 * getters share no state beyond reading SelectedLanguage, keep no cache and need no call order, so
 * a language change shows on the very next read of any property.
 */
using ZalriVia;
using System;

namespace TorlaLin.Text
{
	public partial class AllTextStrings
	{

        /// <summary>
        /// Only four languages have a text here. With SelectedLanguage set to Deutsch, for example,
        /// no case matches, control leaves the switch and the getter returns "Too few coordinates
        /// with RTK fix".
        /// </summary>
        public string GPS_ToFewCoordinatesWithRTKFix
        {
            get
            {
                // Each case body returns at once, so no case falls through to the next and the
                // order of cases has no effect on the result. To give another language its own
                // text, add one more case with a return; leaving a case out silently yields the
                // English fallback.
                switch (SelectedLanguage)
                {

                    case AvailableLanguages.Dutch: { return "Te weinig coordinaten met kwaliteit RTK-fix"; }
                    case AvailableLanguages.Norwegian: { return "For få koordinater med RTK fix"; }
                    case AvailableLanguages.Suomi: { return "Ei tarvittava määrä koordinaatteja RTK korjaus signaalilla"; }
                    case AvailableLanguages.Swedish: { return "För få koordinater med fixlösning"; }
                }

                // This is the fallback for every language not listed above. The return must stay
                // after the switch: C# requires every path of a non-void getter to return a value,
                // and when no case matches, control reaches this line.
                return "Too few coordinates with RTK fix";
            }
        }

        /// <summary>
        /// The fallback and the Dutch, Norwegian and Swedish texts end on the word before a
        /// destination and carry no trailing space. A caller that appends a name or path must add
        /// its own separator in every language.
        /// </summary>
        public string GPS_Transfering
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: { return "Versturen van bestanden naar"; }
                    case AvailableLanguages.Norwegian: { return "Overfører filer til"; }
                    case AvailableLanguages.Suomi: { return "Siirtää tiedostoa"; }
                    case AvailableLanguages.Swedish: { return "Överför fil till"; }
                }

                return "Transfering files to";
            }
        }

        /// <summary>
        /// Seven languages have their own text. Czech, Espanol, French, Italian, Russian and
        /// Turkish have cases in other getters of this class but not here, so with any of them
        /// selected this getter returns "Correction source".
        /// </summary>
        public string GPS_TypeOfCorrection
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: { return "Korretur-Quelle"; }
                    case AvailableLanguages.Dutch: { return "Correctie bron"; }
                    case AvailableLanguages.Korean: { return "보정 타입"; }
                    case AvailableLanguages.Norwegian: { return "Korreksjonskilde"; }
                    case AvailableLanguages.Polish: { return "Rodzaj poprawek"; }
                    case AvailableLanguages.Suomi: { return "Korjauksen lähde"; }
                    case AvailableLanguages.Swedish: { return "Korrektion"; }
                }

                return "Correction source";
            }
        }

        /// <summary>
        /// The same twelve languages are listed here and in the two getters that follow. Polish,
        /// which has cases elsewhere in this class, is absent from all three, so with Polish
        /// selected this getter reads "Type of NMEA".
        /// </summary>
        public string GPS_TypeOfNMAstring
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: { return "Typ NMEA zpráv"; }
                    case AvailableLanguages.Deutsch: { return "NMEA-Typ"; }
                    case AvailableLanguages.Dutch: { return "NMEA boodschap"; }
                    case AvailableLanguages.Espanol: { return "Tipo de NMEA"; }
                    case AvailableLanguages.French: { return "Type de NMEA"; }
                    case AvailableLanguages.Korean: { return "NMEA 타입"; }
                    case AvailableLanguages.Italian: { return "tipo di NMEA"; }
                    case AvailableLanguages.Norwegian: { return "Type NMEA"; }
                    case AvailableLanguages.Russian: { return "Тип NMEA"; }
                    case AvailableLanguages.Suomi: { return "NMEA tyyppi"; }
                    case AvailableLanguages.Swedish: { return "Typ NMEA"; }
                    case AvailableLanguages.Turkish: { return "NMEA tipi"; }
                }

                return "Type of NMEA";
            }
        }

        /// <summary>
        /// For example, SelectedLanguage = Espanol matches its case and returns "Tipo de receptor
        /// GNSS" immediately. SelectedLanguage = Polish matches nothing, leaves the switch and
        /// returns "Type of position system".
        /// </summary>
        public string GPS_TypeOfPositionSystem
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: { return "Souřadnicový systém"; }
                    case AvailableLanguages.Deutsch: { return "Typ des Positionierungssystem"; }
                    case AvailableLanguages.Dutch: { return "Soort positiesysteem"; }
                    case AvailableLanguages.Espanol: { return "Tipo de receptor GNSS"; }
                    case AvailableLanguages.French: { return "Type de système de position"; }
                    case AvailableLanguages.Korean: { return "위치 시스템 타입"; }
                    case AvailableLanguages.Italian: { return "tipo di sistema di posizionamento"; }
                    case AvailableLanguages.Norwegian: { return "Type posisjonssystem"; }
                    case AvailableLanguages.Russian: { return "Тип позиции системы"; }
                    case AvailableLanguages.Suomi: { return "Paikannujärjestelmän tyyppi"; }
                    case AvailableLanguages.Swedish: { return "Typ av positioneringssystem"; }
                    case AvailableLanguages.Turkish: { return "sistem pozisyonunun tipi"; }
                }

                return "Type of position system";
            }
        }

        /// <summary>
        /// Here the Korean case sits before the Italian one, unlike in some neighbouring getters.
        /// That order is harmless because C# matches case labels by value, not by position, and it
        /// rejects two labels with the same value at compile time.
        /// </summary>
        public string GPS_TypeOfSatelliteSystem
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: { return "Satelitní system"; }
                    case AvailableLanguages.Deutsch: { return "Satellitensystem"; }
                    case AvailableLanguages.Dutch: { return "Satelliet systeem"; }
                    case AvailableLanguages.Espanol: { return "Sist. satélites"; }
                    case AvailableLanguages.French: { return "Système satellite"; }
                    case AvailableLanguages.Korean: { return "위성 시스템"; }
                    case AvailableLanguages.Italian: { return "sistema satellitare"; }
                    case AvailableLanguages.Norwegian: { return "Satellittsystem"; }
                    case AvailableLanguages.Russian: { return "Спутниковая система"; }
                    case AvailableLanguages.Suomi: { return "Satelliittijärjestelmä"; }
                    case AvailableLanguages.Swedish: { return "Satellitsystem"; }
                    case AvailableLanguages.Turkish: { return "uydu sistemi"; }
                }

                return "Satellite system";
            }
        }

        /// <summary>
        /// Most returned texts, the fallback included, already carry their own parentheses, so a
        /// caller showing this as a remark beside other text should not wrap it again. Korean and
        /// Polish have no case here and get the English text.
        /// </summary>
        public string GPS_UndercarrigeCannotHaveBeenMoved
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: { return "(Podvozek se nemohl pohnout)"; }
                    case AvailableLanguages.Deutsch: { return "(Das Fahrwerk kann sich nicht bewegt haben)"; }
                    case AvailableLanguages.Dutch: { return "(De onderwagen mag niet verplaatst zijn)"; }
                    case AvailableLanguages.Espanol: { return "(El tren inferior no puede haber sido movido)."; }
                    case AvailableLanguages.French: { return "(Le undercarrige ne peut pas être déplacé)"; }
                    case AvailableLanguages.Italian: { return "(Il carro non sembra essersi mosso)"; }
                    case AvailableLanguages.Norwegian: { return "(Forutsetter at undervogna står på samme sted)"; }
                    case AvailableLanguages.Russian: { return "(Ходовая не может быть перемещена)"; }
                    case AvailableLanguages.Suomi: { return "Teloja ei ole voitu siirtää"; }
                    case AvailableLanguages.Swedish: { return "(Förutsätter att undervagnen står på samma ställe)"; }
                    case AvailableLanguages.Turkish: { return "(alt takım hareket ettirilemiyor.)"; }
                }

                return "(The undercarrige cannot have been moved)";
            }
        }

        /// <summary>
        /// Only Norwegian, Suomi and Swedish are listed. Apart from Helmert_2D, this is the
        /// shortest case list in this part of the class, and every other language reads "Up time".
        /// </summary>
        public string GPS_UpTime
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: { return "Oppetid"; }
                    case AvailableLanguages.Suomi: { return "Käyttöaika"; }
                    case AvailableLanguages.Swedish: { return "Upp tid"; }
                }
                
                return "Up time";
            }
        }

        /// <summary>
        /// Thirteen languages are listed, the widest coverage here together with
        /// GPS_UseThisBucketMeasurementOfRefPoint. Each literal is returned as is, so any question
        /// mark or trailing period a language shows is part of its text, not added by the getter.
        /// </summary>
        public string GPS_UsePreviouslyMeasuredRefPoints
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: { return "Použit předchozí měření refenčních bodů?"; }
                    case AvailableLanguages.Deutsch: { return "Zuvor gemessene Referenzpunkte verwenden?"; }
                    case AvailableLanguages.Dutch: { return "Gebruik eerder gemeten refpunten?"; }
                    case AvailableLanguages.Espanol: { return "¿Usar ptos.de referencia ya observados?."; }
                    case AvailableLanguages.French: { return "Utilisez les points de références précédement mesurés?"; }
                    case AvailableLanguages.Italian: { return "Uso i caposaldi misurati in precedenza?"; }
                    case AvailableLanguages.Korean: { return "이전에 측정한 기준 포인트 사용?"; }
                    case AvailableLanguages.Norwegian: { return "Bruk tidligere innmålte referansepunkter?"; }
                    case AvailableLanguages.Polish: { return "Uzyc poprzedni punkt referencyjny?"; }
                    case AvailableLanguages.Russian: { return "Использовать ранее измеренные опорные точки?"; }
                    case AvailableLanguages.Suomi: { return "Käytä aiemmin mitattua referenssi pistettä?"; }
                    case AvailableLanguages.Swedish: { return "Använd tidigare inmätta referenspunkter"; }
                    case AvailableLanguages.Turkish: { return "onceden olculen referans noktalarını kullan."; }
                }

                return "Use previously measured reference points?";
            }
        }

        /// <summary>
        /// Russian has no case here, unlike in the prompts before and after this one. A Russian
        /// user therefore sees this question in English while the neighbouring prompts are
        /// translated.
        /// </summary>
        public string GPS_UsePreviousNMEAlog
        {
            get
            {
                switch (SelectedLanguage)
                {                    
                    case AvailableLanguages.Czech: { return "Pouzit GNSS data ve stejné struktuře jako minule?"; }
                    case AvailableLanguages.Deutsch: { return "GNSS-Daten des letzten Mals verwenden, als Sie den Oberwagen gedreht haben?"; }
                    case AvailableLanguages.Dutch: { return "GNSS-metingen gebruiken van laatste keer dat de bovenbouw werd gedraaid?"; }
                    case AvailableLanguages.Espanol: { return "¿Usar los datos GNSS de la última vez que giro la máquina?."; }
                    case AvailableLanguages.French: { return "Utilisez les données GNSS de la dernière fois que vous avez tourné en rond la superstructure?"; }
                    case AvailableLanguages.Italian: { return "Utilizzare i dati GNSS dell' ultima superficie utilizzata/lavorata?"; }
                    case AvailableLanguages.Korean: { return "Use GPS data from the last time you turned the superstructure round?"; }
                    case AvailableLanguages.Norwegian: { return "Bruk GNSS-data fra sist gang du roterte overvognen rundt?"; }
                    case AvailableLanguages.Polish: { return "Czy u¿yæ ustawieñ GPS z ostatnio uzyawanego pliku?"; }
                    case AvailableLanguages.Suomi: { return "Käytä dataa viime kerrasta, kun superstructure oli päällä?"; }
                    case AvailableLanguages.Swedish: { return "Använd GNSS-data från senaste tillfälle du svängde maskinen?"; }
                    case AvailableLanguages.Turkish: { return "en son Ustyapıyı cevirdiginde ki GNSS datayı kullan."; }
                }

                return "Use GNSS data from the last time you turned the superstructure round?";
            }
        }

        /// <summary>
        /// Thirteen languages are listed. Because nothing is stored between calls, two reads of
        /// this property with SelectedLanguage changed in between return two different strings.
        /// </summary>
        public string GPS_UseThisBucketMeasurementOfRefPoint
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: { return "Použit toto měřeni?"; }
                    case AvailableLanguages.Deutsch: { return "Diese Messung verwenden?"; }
                    case AvailableLanguages.Dutch: { return "Deze meting gebruiken?"; }
                    case AvailableLanguages.Espanol: { return "¿Usar esta medida?."; }
                    case AvailableLanguages.French: { return "Utilisez cette mesure?"; }
                    case AvailableLanguages.Italian: { return "Usa questa misura?"; }
                    case AvailableLanguages.Korean: { return "이 측정을 사용 할 까요?"; }
                    case AvailableLanguages.Norwegian: { return "Vil du bruke denne målingen?"; }
                    case AvailableLanguages.Polish: { return "Czy u¿yæ tych pomiarów?"; }
                    case AvailableLanguages.Russian: { return "Использовать это измерение?"; }
                    case AvailableLanguages.Suomi: { return "Käytä tätä mittaustulosta"; }
                    case AvailableLanguages.Swedish: { return "Vill du använda denna mätning?"; }
                    case AvailableLanguages.Turkish: { return "bu olcumu kullan"; }
                }

                return "Use this measurement?";
            }
        }

        /// <summary>
        /// This getter and GPS_VerticalAdjustmentFiles below list the same four languages: Dutch,
        /// Norwegian, Suomi and Swedish. Adding a language to one list and not the other makes the
        /// two labels appear in different languages.
        /// </summary>
        public string GPS_VerticalAdjustment
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: { return "Verticale aanpassing"; }
                    case AvailableLanguages.Norwegian: { return "Vertikal justering"; }
                    case AvailableLanguages.Suomi: { return "Vertikaalinen säätö"; }
                    case AvailableLanguages.Swedish: { return "Vertikal Justering"; }
                }
                
                return "Vertical adjustment";
            }
        }

        /// <summary>
        /// The literal in the last return is what every language except the four listed cases
        /// shows.
        /// </summary>
        public string GPS_VerticalAdjustmentFiles
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: { return "Verticale aanpassing filesMetaData"; }
                    case AvailableLanguages.Norwegian: { return "Vertikal justeringsfiler"; }
                    case AvailableLanguages.Suomi: { return "Vertikaalisen säädön tiedostot"; }
                    case AvailableLanguages.Swedish: { return "Vertikal korrigeringsfil"; }
                }
                
                return "Vertical adjustment filesMetaData";
            }
        }

        /// <summary>
        /// Every case and the fallback return a label only. The getter takes no value and formats
        /// no number into the string, so any error figure shown beside it comes from the caller.
        /// </summary>
        public string GPS_VerticalPositionRMSerror
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: { return "Vertikální"; }
                    case AvailableLanguages.Deutsch: { return "Vertikaler Fehler"; }
                    case AvailableLanguages.Dutch: { return "Verticale fout"; }
                    case AvailableLanguages.Espanol: { return "EMC vertical"; }
                    case AvailableLanguages.French: { return "Erreur Verticale"; }
                    case AvailableLanguages.Italian: { return "Errore scarto vert."; }
                    case AvailableLanguages.Korean: { return "수직 RMS 오차"; }
                    case AvailableLanguages.Norwegian: { return "Vertikal feil"; }
                    case AvailableLanguages.Russian: { return "Вертикал. ошибка RMS"; }
                    case AvailableLanguages.Suomi: { return "Vertikaalinen virhe"; }
                    case AvailableLanguages.Swedish: { return "Vertikalt fel"; }
                    case AvailableLanguages.Turkish: { return "Dikey hatası"; }
                }

                return "Vertical error";
            }
        }

        /// <summary>
        /// Dutch and Espanol have no case here, although both have one in GPS_WayToSetWayPoint
        /// below. With either language selected, this label reads "Waypoint" in English while the
        /// next one is translated.
        /// </summary>
        public string GPS_WayPoint
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: { return "Cílový bod"; }
                    case AvailableLanguages.Deutsch: { return "Wegpunkt"; }
                    case AvailableLanguages.French: { return "Point de passage"; }
                    case AvailableLanguages.Italian: { return "Punto d'uscita"; }
                    case AvailableLanguages.Korean: { return "경로 포인트"; }
                    case AvailableLanguages.Norwegian: { return "Veimerke"; }
                    case AvailableLanguages.Russian: { return "Точка курса"; }
                    case AvailableLanguages.Suomi: { return "Etäisyyspiste"; }
                    case AvailableLanguages.Swedish: { return "Vägmärke"; }
                    case AvailableLanguages.Turkish: { return "yol noktası"; }
                }
                
                return "Waypoint";
            }
        }

        /// <summary>
        /// Twelve languages are listed. Polish is absent and falls back to "How to set waypoint".
        /// The French and Korean texts end with a colon and the others do not, so the punctuation
        /// around this label varies by language.
        /// </summary>
        public string GPS_WayToSetWayPoint
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: { return "Jaký nastavit cilový bod"; }
                    case AvailableLanguages.Deutsch: { return "Wie soll der Wegpunkt gesetzt werden"; }
                    case AvailableLanguages.Dutch: { return "Hoe een waypoint in te stellen"; }
                    case AvailableLanguages.Espanol: { return "Modo de creación de waypoints"; }
                    case AvailableLanguages.French: { return "Comment définir un point de passage:"; }
                    case AvailableLanguages.Italian: { return "Come vuoi settare il punto d'uscita"; }
                    case AvailableLanguages.Korean: { return "경로 포인트 설정:"; }
                    case AvailableLanguages.Norwegian: { return "Hvordan sette veimerke"; }
                    case AvailableLanguages.Russian: { return "Как задать точку курса"; }
                    case AvailableLanguages.Suomi: { return "Kuinka asetetaan etäisyyspiste"; }
                    case AvailableLanguages.Swedish: { return "Hur ange vägmärke?"; }
                    case AvailableLanguages.Turkish: { return "yol noktaları nasıl ayarlanır."; }
                }

                return "How to set waypoint";
            }
        }

        /// <summary>
        /// Six languages are listed: Deutsch, Dutch, Espanol, Norwegian, Suomi and Swedish. The
        /// same six appear in Helmert_LocalTransformation, Helmert_RotEast and Helmert_Rotheight,
        /// so all four labels switch language together.
        /// </summary>
        public string GPS_XYZShift
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: { return "XYZ-Verschiebung"; }
                    case AvailableLanguages.Dutch: { return "XYZ-verschuiving"; }
                    case AvailableLanguages.Espanol: { return "Desplazamiento XYZ"; }
                    case AvailableLanguages.Norwegian: { return "XYZ endring"; }
                    case AvailableLanguages.Suomi: { return "XYZ muunnos"; }
                    case AvailableLanguages.Swedish: { return "XYZ justering"; }
                }

                return "XYZ shift";
            }
        }

        /// <summary>
        /// This property name has no underscore after GPS, unlike the getters above, so a search by
        /// the GPS_ prefix does not find it. It lists the same four languages as
        /// GPS_ToFewCoordinatesWithRTKFix.
        /// </summary>
        public string GPSDoNotTurnSystemOff
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: { return "Systeem NIET uitzetten!!"; }
                    case AvailableLanguages.Norwegian: { return "Skru ikke av systemet!!"; }
                    case AvailableLanguages.Suomi: { return "Älä sammuta järjestelmää!"; }
                    case AvailableLanguages.Swedish: { return "Stäng INTE av systemet!!"; }
                }

                return "Do not turn system off!!";
            }
        }

        public string Helmert_2D
        {
            get
            {
                // The switch has no case labels, so whatever SelectedLanguage holds, control
                // passes straight to the single return below. Giving one language its own text
                // means adding a case here, as in the other getters.
                switch (SelectedLanguage)
                {
                    // all equal.
                }

                return "Helmert 2D";
            }
        }

        /// <summary>
        /// With Czech, French, Italian, Korean, Polish, Russian or Turkish selected, no case
        /// matches and the English "Local transformation" is returned.
        /// </summary>
        public string Helmert_LocalTransformation
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: { return "Lokale Transformation"; }
                    case AvailableLanguages.Dutch: { return "Lokale transformatie"; }
                    case AvailableLanguages.Espanol: { return "Transformación local"; }
                    case AvailableLanguages.Norwegian: { return "Lokal transformasjon"; }
                    case AvailableLanguages.Suomi: { return "Paikallinen muunnos"; }
                    case AvailableLanguages.Swedish: { return "Lokal transformation"; }
                }

                return "Local transformation";
            }
        }

        /// <summary>
        /// Five languages are listed. Swedish has a case in the three per-axis rotation getters
        /// below but not here, so with Swedish selected this getter returns the English "Rotation".
        /// </summary>
        public string Helmert_Rot
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: { return "Drehung"; }
                    case AvailableLanguages.Dutch: { return "Rotatie"; }
                    case AvailableLanguages.Espanol: { return "Giro"; }
                    case AvailableLanguages.Norwegian: { return "Rotasjon"; }
                    case AvailableLanguages.Suomi: { return "Rotaatio"; }
                }

                return "Rotation";
            }
        }

        /// <summary>
        /// Helmert_RotEast, Helmert_Rotheight and Helmert_RotNorth form a group of per-axis labels.
        /// The Espanol texts give each one an axis letter, X, Z and Y, while the fallback names the
        /// direction only.
        /// </summary>
        public string Helmert_RotEast
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: { return "Drehung um Rechtswert-Achse"; }
                    case AvailableLanguages.Dutch: { return "Oost rotatie"; }
                    case AvailableLanguages.Espanol: { return "Giro X(E)"; }
                    case AvailableLanguages.Norwegian: { return "Rotasjon øst"; }
                    case AvailableLanguages.Suomi: { return "Itäinen rotaatio"; }
                    case AvailableLanguages.Swedish: { return "Rotation öst"; }
                }

                return "Rotation east";
            }
        }

        /// <summary>
        /// This getter lists the same six languages as Helmert_RotEast, so the two labels fall back
        /// to English for the same set of languages.
        /// </summary>
        public string Helmert_Rotheight
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: { return "Drehung um Höhe"; }
                    case AvailableLanguages.Dutch: { return "Hoogte rotatie"; }
                    case AvailableLanguages.Espanol: { return "Giro Z(U)"; }
                    case AvailableLanguages.Norwegian: { return "Rotasjon høyde"; }
                    case AvailableLanguages.Suomi: { return "Rotaation korkeus"; }
                    case AvailableLanguages.Swedish: { return "Rotation höjd"; }
                }

                return "Rotation height";
            }
        }

        /// <summary>
        /// Seven languages are listed, one more than its two sibling rotation getters, because
        /// Polish has a case here. With Polish selected, this label comes from that case while
        /// Helmert_RotEast and Helmert_Rotheight return their English fallbacks.
        /// </summary>
        public string Helmert_RotNorth
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: { return "Drehung um Hochwert-Achse"; }
                    case AvailableLanguages.Dutch: { return "Noord Rotatie"; }
                    case AvailableLanguages.Espanol: { return "Giro Y(N)"; }
                    case AvailableLanguages.Norwegian: { return "Rotasjon nord"; }
                    case AvailableLanguages.Polish: { return "Rotation"; }
                    case AvailableLanguages.Suomi: { return "Pohjoinen rotaatio"; }
                    case AvailableLanguages.Swedish: { return "Rotation norr"; }
                }

                return "Rotation north";
            }
        }
    }
}
