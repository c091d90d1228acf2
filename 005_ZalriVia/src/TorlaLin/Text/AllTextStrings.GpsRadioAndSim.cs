/*
 * Supplies the on-screen text for GNSS positioning, radio, SIM card and measurement screens as
 * part of the partial AllTextStrings class. Each property is a read-only getter that switches on
 * SelectedLanguage, which is declared elsewhere in the class, and returns a fixed literal for the
 * languages that have a case. Any language without its own case drops to the default branch, which
 * returns the English text. Nothing is cached or stored, so each read reflects whatever
 * SelectedLanguage holds at that moment, and the properties can be read in any order.
 */
using ZalriVia;
using System;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Prompt shown before storing a new reference point measured with the first GNSS antenna.
        /// Thirteen languages have their own case. Any other enum value, such as Danish (which
        /// exists, as the project-files property shows), gets the English default. Most variants
        /// end with a colon, but the Italian, Suomi and Turkish texts do not, so layout code that
        /// relies on the trailing colon will not find it in every language.
        /// </summary>
        public string GPS_PressMeasureRefPointButton
        {
            // Only a getter is defined, so callers can read the text but never assign it; the
            // value comes entirely from the switch below.
            get
            {
                // SelectedLanguage is read again on every get, so switching the language takes
                // effect on the next read of this property without recreating the AllTextStrings
                // object.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Stlacte 'Měření' pro ulození souřadnice nového referenčního bodu s použitím GNSS Antény 1.:";
                    case AvailableLanguages.Deutsch: return "Drücken Sie 'Messen', um die Koordinaten des neuen Referenzpunkts unter Verwendung von GNSS/GNSS-Antenne 1 zu speichern:";
                    case AvailableLanguages.Dutch: return "Druk 'Meten' om de XYZ van een nieuw punt, gemeten met de main-antenne aan een kabel op het driepootje, op te slaan:";
                    case AvailableLanguages.Espanol: return "Pulse 'Medir' para guardar coordenadas de nuevos puntos ref. usando Antena1 GNSS/GNSS:";
                    case AvailableLanguages.French: return "Pressez 'Mesure' pour stocker les coordonnées du nouveau point de référence Utilisé GNSS/GNSS Antenna1:";
                    case AvailableLanguages.Italian: return "Premi 'misura' per memorizzare le coordinate del nuovo punto di rif usando il GNSS";
                    case AvailableLanguages.Korean: return "GPS/GNSS 안테나1을 사용하여 신규 기준 포인트 좌표를 저장 하려면 '측정'을 누르세요:";
                    case AvailableLanguages.Norwegian: return "Trykk 'Mål' for å lagre koordinatene til et nytt referansepunkt med GNSS-Antenne1:";
                    case AvailableLanguages.Polish: return "Wcisnij pomierz aby zapisac jako punkt referencyjny:";
                    case AvailableLanguages.Russian: return "Нажмите 'Измерить' для сохранения координат новой опорной точки, используя GNSS/GNSS Антенну1:";
                    case AvailableLanguages.Suomi: return "Ole hyvä ja paina 'Mittaa' talleentaaksesi uuden referenssipisteen käyttäen GNSS antennia nro. 1";
                    case AvailableLanguages.Swedish: return "Tryck 'mät' för att lagra koordinaterna till en ny referenspunkt med GNSS-antennen:";
                    case AvailableLanguages.Turkish: return "GNSS/GNSS Anten1 kullanan yeni referans noktasının koordinatlarını saklamak icin 'olcum'e bas.";
                    // Fallback for every language without a case above. For example, with
                    // SelectedLanguage set to Danish, the switch finds no Danish case and returns
                    // this English sentence.
                    default: return "Press 'Measure' to store coordinates of new reference point using GNSS/GNSS Antenna1:";
                }
            }
        }

        /// <summary>
        /// Label for processor load. Only Dutch, Norwegian, Suomi and Swedish have translations.
        /// Deutsch, French or any other value returns "Processor load" from the default branch.
        /// </summary>
        public string GPS_ProcessorLoad
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Processor belasting";
                    case AvailableLanguages.Norwegian: return "Prosessorlast";
                    case AvailableLanguages.Suomi: return "Prosessorin käyttöaste";
                    case AvailableLanguages.Swedish: return "Processorbelastning";
                    default: return "Processor load";
                }
            }
        }

        /// <summary>
        /// Status word for a programming step, using the same four-language pattern as the
        /// processor-load label. For example, Swedish returns "Programering", while Czech falls
        /// through to "Programming".
        /// </summary>
        public string GPS_Programming
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Programmeren";
                    case AvailableLanguages.Norwegian: return "Programmerer";
                    case AvailableLanguages.Suomi: return "Ohjelmoi";
                    case AvailableLanguages.Swedish: return "Programering";
                    default: return "Programming";
                }
            }
        }


        /// <summary>
        /// Heading for the list of project files found on a USB drive. This is one of the few
        /// properties with a Danish case, so Danish gets a translation here rather than the English
        /// default. Trailing punctuation differs by language: some texts end in a colon and others
        /// do not.
        /// </summary>
        public string GPS_ProjectFilesOnUSB
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    // The @ prefix makes this a verbatim literal. Because the text contains no
                    // backslashes or double quotes, its value is identical to that of an ordinary
                    // literal.
                    case AvailableLanguages.Czech: return @"Soubory projektu na USB:";
                    case AvailableLanguages.Danish: return "Projektfil på UBS:";
                    case AvailableLanguages.Deutsch: return "Projektdateien auf USB";
                    case AvailableLanguages.Dutch: return "Projectfiles op USB-stick:";
                    case AvailableLanguages.Espanol: return "Ficheros proyecto unidad USB:";
                    case AvailableLanguages.French: return "Fichier projet sur USB:";
                    case AvailableLanguages.Italian: return "Progetto nell'USB";
                    case AvailableLanguages.Korean: return "USB 프로젝트 파일:";
                    case AvailableLanguages.Norwegian: return "Prosjektfiler på USB:";
                    case AvailableLanguages.Russian: return "Файлы проекта на USB";
                    case AvailableLanguages.Suomi: return "Projekti tiedostot USB muistilla";
                    case AvailableLanguages.Swedish: return "Projektfiler på USB";
                    case AvailableLanguages.Turkish: return "USB de proje dosyaları";
                    default: return "Project filesMetaData on USB:";
                }
            }
        }

        /// <summary>
        /// Label for the coordinate projection setting. Ten languages have their own case; Czech,
        /// French and Polish get "Projection". The Italian text starts with a lower-case letter,
        /// unlike the others.
        /// </summary>
        public string GPS_Projection
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Projektion";
                    case AvailableLanguages.Dutch: return "Projectie";
                    case AvailableLanguages.Espanol: return "Proyección";
                    case AvailableLanguages.Italian: return "proiezione";
                    case AvailableLanguages.Korean: return "투영";
                    case AvailableLanguages.Norwegian: return "Projeksjon";
                    case AvailableLanguages.Russian: return "Проекция";
                    case AvailableLanguages.Suomi: return "Projektio";
                    case AvailableLanguages.Swedish: return "Projektion";
                    case AvailableLanguages.Turkish: return "Projeksiyon";
                    default: return "Projection";
                }
            }
        }

        /// <summary>
        /// The smallest switch in this group. If SelectedLanguage is Deutsch, the getter returns
        /// "Funk"; any other value, including Dutch or Swedish, reaches the default branch and
        /// returns "Radio".
        /// </summary>
        public string GPS_Radio
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Funk";
                    default: return "Radio";
                }
            }
        }

        /// <summary>
        /// Label for reach, with six translated languages. For example, Norwegian returns
        /// "Rekkevidde" and Italian falls through to the English "Reach".
        /// </summary>
        public string GPS_Reach
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Reichweite";
                    case AvailableLanguages.Dutch: return "Bereik";
                    case AvailableLanguages.Espanol: return "Serie";
                    case AvailableLanguages.Norwegian: return "Rekkevidde";
                    case AvailableLanguages.Suomi: return "Kantautua";
                    case AvailableLanguages.Swedish: return "Räckvidd";
                    default: return "Reach";
                }
            }
        }

        /// <summary>
        /// Status text shown while a restart is in progress. Dutch, Norwegian, Suomi and Swedish
        /// have their own text; every other language gets the default literal.
        /// </summary>
        public string GPS_Rebooting
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Herstarten bezig";
                    case AvailableLanguages.Norwegian: return "Starter på nytt";
                    case AvailableLanguages.Suomi: return "Käynnistää uudelleen";
                    case AvailableLanguages.Swedish: return "Återstartar";
                    default: return "Reebooting";
                }
            }
        }

        /// <summary>
        /// Label for the radio correction signal. Translated only for Dutch, Norwegian, Suomi and
        /// Swedish; other languages receive the English phrase.
        /// </summary>
        public string GPS_ReceiveErrorCorrection
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Fout correctiesignaal van basisstation";
                    case AvailableLanguages.Norwegian: return "Feilrettende radiosignal";
                    case AvailableLanguages.Suomi: return "Virhe tuki-aseman signaalin vastaanotossa";
                    case AvailableLanguages.Swedish: return "Felkorrigering i radiobas";
                    default: return "Error correcting radio signal";
                }
            }
        }

        /// <summary>
        /// Instruction about restarting the receiver. Four languages have their own case. Because
        /// the switch has no Deutsch case, German users see the English default.
        /// </summary>
        public string GPS_RestartGNSS
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Check de gele USB-datakabel van box naar scherm.";
                    case AvailableLanguages.Norwegian: return "Start ZalriVia GNSSen på nytt.";
                    case AvailableLanguages.Suomi: return "Käynnistä GNSS vastaanotin uudelleen";
                    case AvailableLanguages.Swedish: return "Starta om ZalriVia GNSS";
                    default: return "Restart ZalriVia GNSS.";
                }
            }
        }

        /// <summary>
        /// Label for the measuring rod. Eight languages have their own case. French, Korean,
        /// Polish, Russian, Turkish and Danish fall through to "Rod".
        /// </summary>
        public string GPS_Rod
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Základny";
                    case AvailableLanguages.Deutsch: return "Stab";
                    case AvailableLanguages.Dutch: return "Stok";
                    case AvailableLanguages.Espanol: return "Bastón";
                    case AvailableLanguages.Italian: return "Asta";
                    case AvailableLanguages.Norwegian: return "Målestav";
                    case AvailableLanguages.Suomi: return "Masto";
                    case AvailableLanguages.Swedish: return "Stång";
                    default: return "Rod";
                }
            }
        }

        /// <summary>
        /// Label for a rotation around the origin, translated for Dutch, Norwegian, Suomi and
        /// Swedish only.
        /// </summary>
        public string GPS_RotationAboutOrigin
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Rotatie rond oorsprong";
                    case AvailableLanguages.Norwegian: return "Rotasjon rundt nullpunkt";
                    case AvailableLanguages.Suomi: return "Rotaatio alkupisteen ympäri";
                    case AvailableLanguages.Swedish: return "Rotation kring urspunglig";
                    default: return "Rotation around origin";
                }
            }
        }

        /// <summary>
        /// Fix-quality label for an RTK fix. Only Czech, Dutch, Espanol and French have cases. The
        /// Dutch text adds a parenthetical note after the label, so it is longer than the others.
        /// </summary>
        public string GPS_RTKFIX
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "RTK fixovano";
                    case AvailableLanguages.Dutch: return "RTK fix (OK, cm-nauwk)";
                    case AvailableLanguages.Espanol: return "RTK fijo";
                    case AvailableLanguages.French: return "RTK fixe";
                    default: return "RTK fix";
                }
            }
        }

        /// <summary>
        /// Question asked before saving a measurement as a reference point. Several variants end
        /// with the word for number and no digits, while others (Czech, Espanol, Korean, Polish,
        /// Russian, Turkish) end with a question mark. The string contains no format placeholder
        /// such as {0}, so this getter substitutes nothing into it.
        /// </summary>
        public string GPS_SaveThisRefPointMeasurementAs
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return @"Chcete tento bod uložit jako referenční bod číslo?";
                    case AvailableLanguages.Deutsch: return "Wollen Sie diese Messung speichern als Referenzpunkt Nr.";
                    case AvailableLanguages.Dutch: return "Wilt u deze meting opslaan als referentiepunt nr";
                    case AvailableLanguages.Espanol: return "¿Desea guardar esta observación como punto de referencia?.";
                    case AvailableLanguages.French: return "Voulez vous sauvegarder cette mesure comme point de réference nr";
                    case AvailableLanguages.Italian: return "Vuoi salvare questa misura come punto di rif. num";
                    case AvailableLanguages.Korean: return "이 측정을 기준 포인트로 저장 할 까요?";
                    case AvailableLanguages.Norwegian: return "Vil du lagre denne målingen som referansepunkt nr";
                    case AvailableLanguages.Polish: return "Czy chcesz zapisac jako punkt referencyjny?";
                    case AvailableLanguages.Russian: return "Хотите сохранить это измерение как опорную точку №?";
                    case AvailableLanguages.Suomi: return "Tallenetaanko tämä mitattu pistereferenssi pisteenä nro.";
                    case AvailableLanguages.Swedish: return "Vill du lagra denna mätning som referenspunkt nr";
                    case AvailableLanguages.Turkish: return "bu olcumu referans noktası nr olarak kaydetmek istermisin?";
                    default: return "Do you want to save this measurement as reference point nr";
                }
            }
        }

        /// <summary>
        /// SIM card fault message. Only Dutch and Norwegian are translated; all other languages,
        /// including Swedish, get "Sim card malfunction".
        /// </summary>
        public string GPS_SimMalfuction
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "SIM-kaart storing";
                    case AvailableLanguages.Norwegian: return "Simkort feilet";
                    default: return "Sim card malfunction";
                }
            }
        }

        /// <summary>
        /// SIM card missing message. Five languages have their own case. For example, Deutsch
        /// returns "SIM-Karte fehlt" while French returns the English default.
        /// </summary>
        public string GPS_SimMissing
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "SIM-Karte fehlt";
                    case AvailableLanguages.Dutch: return "SIM-kaart niet aanwezig";
                    case AvailableLanguages.Norwegian: return "Simkort mangler";
                    case AvailableLanguages.Suomi: return "SIM kortti puuttuu";
                    case AvailableLanguages.Swedish: return "Simkort saknas";
                    default: return "Sim card missing";
                }
            }
        }

        /// <summary>
        /// Message for an unlocked SIM card holder, translated for Dutch, Norwegian, Suomi and
        /// Swedish.
        /// </summary>
        public string GPS_SimReaderNotLocked
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Schuifje SIM-kaart niet gesloten";
                    case AvailableLanguages.Norwegian: return "Simkort holder er ikke låst";
                    case AvailableLanguages.Suomi: return "SIM kortin lukijaa ei ole lukittu";
                    case AvailableLanguages.Swedish: return "Simkorthållaren är inte låst";
                    default: return "Sim card reader not locked";
                }
            }
        }

        /// <summary>
        /// Label for single-antenna mode. The Polish case returns "Single GPS" rather than the
        /// default "One antenna", so Polish and English users see different English-language
        /// wording.
        /// </summary>
        public string GPS_SingleGPS
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Eine Antenne";
                    case AvailableLanguages.Dutch: return "Eén antenne";
                    case AvailableLanguages.Korean: return "싱글 GPS";
                    case AvailableLanguages.Norwegian: return "En antenne";
                    case AvailableLanguages.Polish: return "Single GPS";
                    case AvailableLanguages.Suomi: return "Yksi antenni";
                    case AvailableLanguages.Swedish: return "En antenn";
                    default: return "One antenna";
                }
            }
        }

        /// <summary>
        /// Paired with the measured variant below. In each language both strings share the same
        /// prefix up to the colon and differ only in the final word. For example, French gives
        /// "Rayon du centre de balayage:Estimé" here and "...:Mesuré" there. Polish and Turkish
        /// keep the English prefix "slew center radius" or a partial form of it.
        /// </summary>
        public string GPS_SlewCenterRadiusEstimated
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Poloměr centra otáčení: Odhadnuty";
                    case AvailableLanguages.Deutsch: return "Radius des Drehkranzes: Geschätzt";
                    case AvailableLanguages.Dutch: return "radius t.o.v. centrale doorvoer: Geschat";
                    case AvailableLanguages.Espanol: return "Centro de radio: Estimado";
                    case AvailableLanguages.French: return "Rayon du centre de balayage:Estimé";
                    case AvailableLanguages.Italian: return "centro radio: Stimato";
                    case AvailableLanguages.Norwegian: return "radius svingsenter: Estimert";
                    case AvailableLanguages.Polish: return @"slew center radius: Szacunkowy";
                    case AvailableLanguages.Russian: return "центр радиуса поворота: Оценено";
                    case AvailableLanguages.Suomi: return "Ei tarkkaa keskisädettä: Arvio";
                    case AvailableLanguages.Swedish: return "Radie svängcenter: Uppskattat";
                    case AvailableLanguages.Turkish: return "slew merkez yarıcapı:hesaplandı";
                    default: return "slew center radius: Estimated";
                }
            }
        }

        /// <summary>
        /// Counterpart of the estimated label above, with the same set of thirteen cases plus
        /// default. Adding a language to one of the two properties without adding it to the other
        /// would show one translated and one English label side by side.
        /// </summary>
        public string GPS_SlewCenterRadiusMeasured
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Poloměr centra otáčení: Měřeny";
                    case AvailableLanguages.Deutsch: return "Radius des Drehkranzes: Gemessen";
                    case AvailableLanguages.Dutch: return "radius t.o.v. centrale doorvoer: Gemeten";
                    case AvailableLanguages.Espanol: return "Centro de radio: Medido";
                    case AvailableLanguages.French: return "Rayon du centre de balayage:Mesuré";
                    case AvailableLanguages.Italian: return "centro radio: Misurato";
                    case AvailableLanguages.Norwegian: return "radius svingsenter: Målt";
                    case AvailableLanguages.Polish: return @"slew center radius: Pomierzony";
                    case AvailableLanguages.Russian: return "центр радиуса поворота: Измерено";
                    case AvailableLanguages.Suomi: return "Ei tarkkaa keskisädettä: Mitattu";
                    case AvailableLanguages.Swedish: return "Radie svängcenter: Uppmätt";
                    case AvailableLanguages.Turkish: return "slew merkez yarıcapı:olculdu";
                    default: return "slew center radius: Measured";
                }
            }
        }

        /// <summary>
        /// Slope label for the east direction. The Dutch text appends the axis letter (X); the
        /// Norwegian, Suomi and Swedish texts have no axis letter.
        /// </summary>
        public string GPS_SlopeEast
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Hellingshoek Oost (X)";
                    case AvailableLanguages.Norwegian: return "Fall øst";
                    case AvailableLanguages.Suomi: return "Itäinen kaltevuus";
                    case AvailableLanguages.Swedish: return "Fall Öst";
                    default: return "Slope east";
                }
            }
        }

        /// <summary>
        /// North counterpart of the east slope label, with the same four translated languages. The
        /// Dutch text appends (Y) in the same way the east label appends (X).
        /// </summary>
        public string GPS_SlopeNorth
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Hellingshoek Noord (Y)";
                    case AvailableLanguages.Norwegian: return "Fall nord";
                    case AvailableLanguages.Suomi: return "Pohjoinen kaltevuus";
                    case AvailableLanguages.Swedish: return "Fall Norr";
                    default: return "Slope north";
                }
            }
        }

        /// <summary>
        /// Fix-quality label for an uncorrected position. Six languages have cases. The Polish case
        /// returns English words ("Stand alone") with a space, which differs from the default
        /// "Standalone".
        /// </summary>
        public string GPS_StandALone
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Standalone (Slecht)";
                    case AvailableLanguages.Espanol: return "GNSS autónomo";
                    case AvailableLanguages.Norwegian: return "Ukorrigert";
                    case AvailableLanguages.Polish: return "Stand alone";
                    case AvailableLanguages.Suomi: return "Erillinen";
                    case AvailableLanguages.Swedish: return "Ingen korrigering";
                    default: return "Standalone";
                }
            }
        }

        /// <summary>
        /// Label for a step length setting. Six translated languages; others, such as French, get
        /// "Step length".
        /// </summary>
        public string GPS_StepLength
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Schrittintervall";
                    case AvailableLanguages.Dutch: return "Stapgrootte";
                    case AvailableLanguages.Espanol: return "Longitud paso";
                    case AvailableLanguages.Norwegian: return "Endring lengde";
                    case AvailableLanguages.Suomi: return "Porrastuksen pituus";
                    case AvailableLanguages.Swedish: return "Ändra längd";
                    default: return "Step length";
                }
            }
        }

        /// <summary>
        /// Serial-port stop-bit label. There is no Deutsch, Dutch or Suomi case, so those languages
        /// show "Stopbits" from the default branch.
        /// </summary>
        public string GPS_StopBits
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Czech: return "Stpbity";
                    case AvailableLanguages.Espanol: return "Bits parada";
                    case AvailableLanguages.French: return "Bits de stop";
                    case AvailableLanguages.Italian: return "bit di stop";
                    case AvailableLanguages.Norwegian: return "Stoppbit";
                    case AvailableLanguages.Russian: return "Стоп биты";
                    case AvailableLanguages.Swedish: return "Stoppbit";
                    case AvailableLanguages.Turkish: return "stopbit";
                    default: return "Stopbits";
                }
            }
        }

        /// <summary>
        /// Full-sentence notice that an NMEA sentence providing latitude and longitude must be
        /// selected first. Six languages have a case. Only the Espanol text ends with a period, so
        /// callers that add punctuation should not assume the text has none.
        /// </summary>
        public string GPS_THEGPSMustGiveLatLong
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch: return "Sie müssen einen NMEA string auswählen, der Breite und Länge ausgibt, bevor Sie das einstellen können";
                    case AvailableLanguages.Dutch: return "U moet een NMEA-boodschap selecteren met latitude- en longitude-informatie voor u dit kunt instellen";
                    case AvailableLanguages.Espanol: return "Antes de establecer esto, debe seleccionar una cadena NMEA que proporcione Latitud y Longitud.";
                    case AvailableLanguages.Norwegian: return "Du må velge en NMEA streng som gir lengde og breddegrad før du kan sette denne";
                    case AvailableLanguages.Suomi: return "Valitse NMEA merkkijono, joka antaa pituus- ja leveysasteen, ennenkuin voit asentaa tämän";
                    case AvailableLanguages.Swedish: return "Du måste välja en NMEA sträng som anger longitud och latitud innan du kan ange denna";
                    default: return "You must choose a NMEA string that gives latitude and longitude before you can set this";
                }
            }
        }
    }
}
