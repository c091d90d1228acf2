/*
 * Supplies the localized text for the digging, dredging and grade-entry prompts. Each read-only
 * property switches on SelectedLanguage, which this part of the partial class reads but never
 * sets, and returns a fixed string literal for that language. Nothing is cached, so a read made
 * after the language changes returns the new language's text at once. Every switch has a default
 * branch that shares its return with English, so a language value without its own case gets the
 * English text rather than an exception or null. The getters are independent of one another, and
 * no call order is needed.
 */
using System;
using System.Linq;
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Label for the digging mode choice. Every AvailableLanguages value named in this file has
        /// its own case here, so only a value not listed anywhere in this file reaches the default.
        /// </summary>
        public string Digging_DiggingMode
        {
            // There is no setter, so the shown text can only be changed by editing the literal for
            // that language.
            get
            {
                // The switch runs on every get and reads SelectedLanguage at that moment. Each
                // case returns directly, so no case runs on into the next and no break is needed.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Kopací mod";
                    case AvailableLanguages.Danish:
                        return "Type arbejde";
                    case AvailableLanguages.Deutsch:
                        return "Typ Arbeit";
                    case AvailableLanguages.Dutch:
                        return "Graaf modus";
                    case AvailableLanguages.Espanol:
                        return "Modo excavación";
                    case AvailableLanguages.French:
                        return "Mode travail";
                    case AvailableLanguages.Italian:
                        return "modalità di scavo";
                    case AvailableLanguages.Korean:
                        return "굴착 모드";
                    case AvailableLanguages.Norwegian:
                        return "Type arbeid";
                    case AvailableLanguages.Polish:
                        return "Tryb kopania";
                    case AvailableLanguages.Russian:
                        return "Режим копания";
                    case AvailableLanguages.Suomi:
                        return "Kaivuutapa";
                    case AvailableLanguages.Swedish:
                        return "Typ av jobb";
                    case AvailableLanguages.Turkish:
                        return "kazı modu";

                    // English shares its return with default, so English and any value without a
                    // case get the same text. Removing the English label alone would not change
                    // what English gets, because default would still catch it.
                    case AvailableLanguages.English:
                    default:
                        return "Digging mode";
                }
            }
        }

        /// <summary>
        /// Message text for missing digging settings. It only returns text for the selected
        /// language and does not check whether any settings exist.
        /// </summary>
        public string Digging_DiggingSettingsNotSet
        {
            get
            {
                // As in the other getters, each return leaves at once, so the order of the cases
                // only matters for which labels share a body.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Nastavení hrabání neuloženo";
                    case AvailableLanguages.Danish:
                        return "Graveindstillingen er ikke indstillet";
                    case AvailableLanguages.Deutsch:
                        return "Grabeinstellungen nicht eingestellt";
                    case AvailableLanguages.Dutch:
                        return "Graafinstellingen niet ingevoerd";
                    case AvailableLanguages.Espanol:
                        return "Ajustes de excavación no establecidos.";
                    case AvailableLanguages.French:
                        return "travail non paramétré";
                    case AvailableLanguages.Italian:
                        return "modalità di scavo non settata";
                    case AvailableLanguages.Korean:
                        return "굴착 세팅이 설정되지 않았습니다";
                    case AvailableLanguages.Norwegian:
                        return "Graveinnstillinger ikke satt";
                    case AvailableLanguages.Polish:
                        return "Brak ustawieñ trybu kopania";
                    case AvailableLanguages.Russian:
                        return "Установки копания не установлены";
                    case AvailableLanguages.Suomi:
                        return "Kaivuu asetuksia ei asetettu";
                    case AvailableLanguages.Swedish:
                        return "Grävinställningar inte angivna";
                    case AvailableLanguages.Turkish:
                        return "Kazı ayarları ayarlı degil";

                    case AvailableLanguages.English:
                    default:
                        return "Digging settings not set";
                }
            }
        }

        /// <summary>
        /// Label for the sound-while-digging option. Every named language, Dutch included, has its
        /// own case, so none of them shows the English text. Removing a language's case would send
        /// it to the default.
        /// </summary>
        public string Digging_DiggingSound
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Zvuky při kopaní";
                    case AvailableLanguages.Danish:
                        return "Lyd ved gravning";
                    case AvailableLanguages.Deutsch:
                        return "Audiosignal eingeschaltet";
                    case AvailableLanguages.Dutch:
                        return "-";
                    case AvailableLanguages.Espanol:
                        return "Sonidos al excavar";
                    case AvailableLanguages.French:
                        return "Son pendant travail";
                    case AvailableLanguages.Italian:
                        return "suono attivo mentre scavo";
                    case AvailableLanguages.Korean:
                        return "굴착 음향 지시";
                    case AvailableLanguages.Norwegian:
                        return "Lyd ved graving";
                    case AvailableLanguages.Polish:
                        return "D¿wiêk podczas kopania";
                    case AvailableLanguages.Russian:
                        return "Звук при копании";
                    case AvailableLanguages.Suomi:
                        return "Ääni kun kaivetaan";
                    case AvailableLanguages.Swedish:
                        return "Ljud vid grävning";
                    case AvailableLanguages.Turkish:
                        return "harfiyat sırasında ses";

                    case AvailableLanguages.English:
                    default:
                        return "Sound when digging";
                }
            }
        }

        /// <summary>
        /// Distance label. Unlike most properties here, default is not the last label, and French
        /// has no text of its own.
        /// </summary>
        public string Digging_Distance
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Délka";
                    case AvailableLanguages.Danish:
                        return "Afstand";
                    case AvailableLanguages.Deutsch:
                        return "Entfernung";
                    case AvailableLanguages.Dutch:
                        return "Afstand";
                    case AvailableLanguages.Espanol:
                        return "Distancia";
                    case AvailableLanguages.French:
                    // French, English and default share one return. For example, with
                    // SelectedLanguage set to French no other label matches, so the getter returns
                    // "Distance", the same as English.
                    case AvailableLanguages.English:
                    default:
                        return "Distance";
                    // C# picks a case by value, not by position. Default sitting in the middle of
                    // the list is still taken only when no other label matches, so Italian through
                    // Turkish below keep their own texts.
                    case AvailableLanguages.Italian:
                        return "Distanza";
                    case AvailableLanguages.Korean:
                        return "거리";
                    case AvailableLanguages.Norwegian:
                        return "Distanse";
                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ";
                    case AvailableLanguages.Russian:
                        return "Расстояние";
                    case AvailableLanguages.Suomi:
                        return "Matka";
                    case AvailableLanguages.Swedish:
                        return "Avstånd";
                    case AvailableLanguages.Turkish:
                        return "uzaklık";
                }
            }
        }

        /// <summary>
        /// Short code for the inner flake distance. Korean and Polish have no case here. With
        /// either one selected the switch lands on default and returns "IF", the same as English
        /// and Danish.
        /// </summary>
        public string Digging_DistInnerFlake
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "VV";
                    case AvailableLanguages.Danish:
                    // Danish is stacked with English and default, so it has no separate text in
                    // this property.
                    case AvailableLanguages.English:
                    default:
                        return "IF";
                    case AvailableLanguages.Deutsch:
                        return "Innerer Abschnitt";
                    case AvailableLanguages.Dutch:
                        return "ALS";
                    case AvailableLanguages.Espanol:
                        return "FI";
                    case AvailableLanguages.French:
                        return "SI";
                    case AvailableLanguages.Italian:
                        return "se";
                    // Norwegian and Swedish return the same code through separate case labels, so
                    // either one can be changed without affecting the other.
                    case AvailableLanguages.Norwegian:
                        return "IK";
                    case AvailableLanguages.Russian:
                        return "ЕСЛИ";
                    case AvailableLanguages.Suomi:
                        // Deutsch and Suomi return whole phrases, while most other languages
                        // return short codes, so the length of the text depends on the selected
                        // language.
                        return "Sisäinen iskos";
                    case AvailableLanguages.Swedish:
                        return "IK";
                    case AvailableLanguages.Turkish:
                        return "eger";
                }
            }
        }

        /// <summary>
        /// Counterpart of Digging_DistInnerFlake, with the same layout. Korean and Polish again
        /// have no case. For example, with Polish selected no label matches, default is taken, and
        /// "OF" is returned.
        /// </summary>
        public string Digging_DistOuterFlake
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "OV";
                    case AvailableLanguages.Danish:
                    // Here Russian is grouped with English and gets "OF". In
                    // Digging_DistInnerFlake, Russian has its own case, so the two properties
                    // differ in which languages fall back.
                    case AvailableLanguages.Russian:
                    case AvailableLanguages.English:
                    default:
                        return "OF";
                    case AvailableLanguages.Deutsch:
                        return "Äußerer Abschnitt";
                    case AvailableLanguages.Dutch:
                        return "Van";
                    case AvailableLanguages.Espanol:
                        return "FE";
                    case AvailableLanguages.French:
                        return "DE";
                    case AvailableLanguages.Italian:
                        return "di";
                    // Norwegian and Swedish again share a code through separate labels, mirroring
                    // the inner flake property.
                    case AvailableLanguages.Norwegian:
                        return "YK";
                    case AvailableLanguages.Suomi:
                        return "Ulkoinen iskos";
                    case AvailableLanguages.Swedish:
                        return "YK";
                    case AvailableLanguages.Turkish:
                        return "nın";
                }
            }
        }

        /// <summary>
        /// Option text for leaving the colour unchanged. All fifteen named languages have a case,
        /// so English is reached only by English itself or by an unlisted value.
        /// </summary>
        public string Digging_DoNotChangeColor
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Nic";
                    case AvailableLanguages.Danish:
                        return "Ingen";
                    case AvailableLanguages.Deutsch:
                        return "Keine";
                    case AvailableLanguages.Dutch:
                        return "Geen";
                    case AvailableLanguages.Espanol:
                        return "Nada";
                    case AvailableLanguages.French:
                        return "Sans";
                    case AvailableLanguages.Italian:
                        return "nessuno";
                    case AvailableLanguages.Korean:
                        return "없음";
                    case AvailableLanguages.Norwegian:
                        return "Ingen";
                    case AvailableLanguages.Polish:
                        return "Anuluj";
                    case AvailableLanguages.Russian:
                        return "Нет";
                    case AvailableLanguages.Suomi:
                        return "Ei mitään";
                    case AvailableLanguages.Swedish:
                        return "Ingen";
                    case AvailableLanguages.Turkish:
                        return "hicbiri";

                    case AvailableLanguages.English:
                    default:
                        return "None";
                }
            }
        }

        /// <summary>
        /// Only Dutch, Norwegian and Swedish have their own text. The other eleven named languages
        /// (Czech, Danish, Deutsch, Espanol, French, Italian, Korean, Polish, Russian, Suomi and
        /// Turkish) reach the default. For example, with Deutsch selected no label matches and the
        /// English sentence is returned.
        /// </summary>
        public string Digging_DoYouWantALineFromFirstToLastPoint
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Voeg een lijn toe van eerste naar laatste punt";
                    case AvailableLanguages.Norwegian:
                        return "Legg til linje fra første til siste koordinat";
                    case AvailableLanguages.Swedish:
                        // The Swedish text ends with a full stop, while the Dutch, Norwegian and
                        // English texts do not, so the ending depends on the language.
                        return "Lägg till linje från första till sista koordinat.";

                    // To give another language its own text, add a new case above this group.
                    // Adding its label to this group would give it the English sentence.
                    case AvailableLanguages.English:
                    default:
                        return "Add a line from first to last coordinate";
                }
            }
        }

        /// <summary>
        /// Heading for the dredging settings, with a case for each of the fifteen named languages.
        /// </summary>
        public string Digging_DredgingSettings
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Nastavení bagrovaní";
                    case AvailableLanguages.Danish:
                        return "Vandgravningsindstillinger";
                    case AvailableLanguages.Deutsch:
                        return "Nassbaggerei-Einstellungen";
                    case AvailableLanguages.Dutch:
                        return "Bagger instellingen";
                    case AvailableLanguages.Espanol:
                        return "Ajustes dragado";
                    case AvailableLanguages.French:
                        return "Paramètres de dragage";
                    case AvailableLanguages.Italian:
                        return "settaggi di scavo";
                    case AvailableLanguages.Korean:
                        return "준설 세팅";
                    case AvailableLanguages.Norwegian:
                        return "Mudringsinnstillinger";
                    case AvailableLanguages.Polish:
                        return "Ustawienia pog³êbienia";
                    case AvailableLanguages.Russian:
                        return "Установки землеройных работ";
                    case AvailableLanguages.Suomi:
                        return "Ruoppausasetukset";
                    case AvailableLanguages.Swedish:
                        return "Muddringsinställningar";
                    case AvailableLanguages.Turkish:
                        return "tarama ayarları";

                    case AvailableLanguages.English:
                    default:
                        return "Dredging settings";
                }
            }
        }

        /// <summary>
        /// Prompt for the angle tolerance before a warning. Most texts contain the three characters
        /// "+/-", while the Suomi text uses the single character ±. Any code that looks for one
        /// form in the returned text will not find it in every language.
        /// </summary>
        public string Digging_EnterDiggingGradeTolerance
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Rozdilový uhel před varováním +/-";
                    case AvailableLanguages.Danish:
                        return "Vinkelforskel før varsel +/-";
                    case AvailableLanguages.Deutsch:
                        return "Neigungstoleranz vor Warung +/-";
                    case AvailableLanguages.Dutch:
                        return "Kantelbak kleur %-hoek";
                    case AvailableLanguages.Espanol:
                        return "Dif. angular antes de aviso +/-";
                    case AvailableLanguages.French:
                        return "Différence d'angle avant alerte +/-";
                    case AvailableLanguages.Italian:
                        return "differnza angolare dopo la lavorazione";
                    case AvailableLanguages.Korean:
                        return "경고 전 각도 차이 +/-";
                    case AvailableLanguages.Norwegian:
                        return "Vinkelforskjell før varsel +/-";
                    case AvailableLanguages.Polish:
                        return "Ró¿nica k¹towa +/-";
                    case AvailableLanguages.Russian:
                        return "Предупрежд. об отклонен. угла ковша";
                    case AvailableLanguages.Suomi:
                        // Suomi is the only case here that writes the sign as one character.
                        return "Kulman eroavaisuus ennen varoitusta ±";
                    case AvailableLanguages.Swedish:
                        return "Vinkelavvikelse för varning +/-";
                    case AvailableLanguages.Turkish:
                        return "+/- uyarıdan once acı farkı";

                    case AvailableLanguages.English:
                    default:
                        return "Angle difference before warning +/-";
                }
            }
        }

        /// <summary>
        /// Sideways grade prompt. According to the English texts, this property gives the sideways
        /// prompt and Digging_EnterDiggingGradeZ gives the forward one. Each named language has a
        /// case.
        /// </summary>
        public string Digging_EnterDiggingGradeX
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Svah v bočním směru:";
                    case AvailableLanguages.Danish:
                        return "Fald sidevejs";
                    case AvailableLanguages.Deutsch:
                        return "Quergefälle:";
                    case AvailableLanguages.Dutch:
                        return "Hellingshoek in zijwaartse richting:";
                    case AvailableLanguages.Espanol:
                        return "Pendiente en dirección lateral";
                    case AvailableLanguages.French:
                        return "Pente dans le sens latéral";
                    case AvailableLanguages.Italian:
                        return "piano laterale alla direzione di marcia";
                    case AvailableLanguages.Korean:
                        return "좌/우 방향 구배:";
                    case AvailableLanguages.Norwegian:
                        return "Fall sideveis:";
                    case AvailableLanguages.Polish:
                        return "Spadek poprzeczny:";
                    case AvailableLanguages.Russian:
                        return "Уклон в направлении 'сбоку'";
                    case AvailableLanguages.Suomi:
                        return "Sivukallistus";
                    case AvailableLanguages.Swedish:
                        return "Tvärfall";
                    case AvailableLanguages.Turkish:
                        return "yan yol yonunde tesviye";

                    // Punctuation belongs to each literal. The English text and several others end
                    // with a colon, while some languages do not, so the ending depends on the
                    // selected language.
                    case AvailableLanguages.English:
                    default:
                        return "Grade in sideways direction:";
                }
            }
        }

        /// <summary>
        /// Forward grade prompt, the counterpart of Digging_EnterDiggingGradeX. Its English text
        /// has no trailing colon, unlike the sideways prompt, so the two prompts can end
        /// differently even within one language.
        /// </summary>
        public string Digging_EnterDiggingGradeZ
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Svah směrem vpřed";
                    case AvailableLanguages.Danish:
                        return "Fald i længderetningen";
                    case AvailableLanguages.Deutsch:
                        return "Längsgefälle";
                    case AvailableLanguages.Dutch:
                        return "Hellingshoek in voorwaartse richting";
                    case AvailableLanguages.Espanol:
                        return "Pendiente en dirección frontal";
                    case AvailableLanguages.French:
                        return "Pente montante";
                    case AvailableLanguages.Italian:
                        return "piano in direzione di marcia";
                    case AvailableLanguages.Korean:
                        return "진행 방향 구배";
                    case AvailableLanguages.Norwegian:
                        return "Fall i lengderetning";
                    case AvailableLanguages.Polish:
                        return "Spadek pod³u¿ny";
                    case AvailableLanguages.Russian:
                        return "Уклон в направлении вперед";
                    case AvailableLanguages.Suomi:
                        return "Kaade etusuuntaan";
                    case AvailableLanguages.Swedish:
                        return "Längsfall";
                    case AvailableLanguages.Turkish:
                        return "ileri yondeki tesviye";

                    case AvailableLanguages.English:
                    default:
                        // Reached by English and by any value without a case. Every named language
                        // has a case here, so only an unlisted value falls back.
                        return "Grade in forward direction";
                }
            }
        }

        /// <summary>
        /// First of four height prompts. According to their English texts, they differ in the start
        /// point (a reference point for the Bucket pair, the laser plane for the Laser pair) and in
        /// the end point (the canal bottom for the Canal pair, the target line for the Plane pair).
        /// This one measures from a reference point to the canal bottom, and every named language
        /// has a case.
        /// </summary>
        public string Digging_EnterDiggingHeight_Canal_Bucket
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Svislá vzdálenost z referenčního bodu do dna průplavu";
                    case AvailableLanguages.Danish:
                        return "Højde fra fastmærke til kanal start";
                    case AvailableLanguages.Deutsch:
                        return "Höhe von Vermessungspunkt bis Kanalanfang";
                    case AvailableLanguages.Dutch:
                        return "Afstand refpunt tot bodem kanaal";
                    case AvailableLanguages.Espanol:
                        return "Dist.vertical desde punto de ref. a fondo de canal";
                    case AvailableLanguages.French:
                        return "Distance verticale du point de référence au canal bas";
                    case AvailableLanguages.Italian:
                        return "distanza verticale dal punto di riferimento al fondo del canale";
                    case AvailableLanguages.Korean:
                        return "기준 포인트에서 수로 바닥까지 연직 높이";
                    case AvailableLanguages.Norwegian:
                        return "Høyde fra fastmerke til start kanal";
                    case AvailableLanguages.Polish:
                        return "Pionowa odleg³oœæ od punktu odniesienia do dna kana³u";
                    case AvailableLanguages.Russian:
                        return "Вертикальное расстояние от опорной точки до дна канала";
                    case AvailableLanguages.Suomi:
                        return "Korkeus referenssipisteestä kanaalin reunalle";
                    case AvailableLanguages.Swedish:
                        return "Höjd fixpunkt till dikeskant";
                    case AvailableLanguages.Turkish:
                        return "referans noktasından kanal altına dikey uzaklık";

                    case AvailableLanguages.English:
                    default:
                        // Reached by English and by any value without its own case. This property
                        // lists all fifteen named languages.
                        return "Vertical distance from reference point to canal bottom";
                }
            }
        }

        /// <summary>
        /// Laser-plane counterpart of Digging_EnterDiggingHeight_Canal_Bucket. Italian has no case
        /// here, although the other three height prompts have one. With Italian selected, control
        /// passes every label and returns the English default.
        /// </summary>
        public string Digging_EnterDiggingHeight_Canal_Laser
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Svisla vzdálenost z laserové výšky do dna průplavu";
                    case AvailableLanguages.Danish:
                        return "højde fra rotationslaser til kanal start";
                    case AvailableLanguages.Deutsch:
                        return "Höhe von Laserebene bis Kanalanfang";
                    case AvailableLanguages.Dutch:
                        return "Afstand laserlijn tot bodem kanaal";
                    case AvailableLanguages.Espanol:
                        return "Dist.vertical desde plano láser a fondo de canal";
                    case AvailableLanguages.French:
                        return "Distance verticale du laser au canal bas";
                    // Korean follows French directly, and no Italian label appears between them.
                    // This gap is why Italian reaches the default below.
                    case AvailableLanguages.Korean:
                        return "레이저 평면부터 추로 바닥까지 연직 높이";
                    case AvailableLanguages.Norwegian:
                        return "Høyde fra laserplan til start kanal";
                    case AvailableLanguages.Polish:
                        return "Pionowa odleg³oœæ od lasera odniesienia do dna kana³u";
                    case AvailableLanguages.Russian:
                        return "Вертикальное расстояние от лазерной плоскости до дна канала";
                    case AvailableLanguages.Suomi:
                        return "Korkeus lasertasosta kanaalin reunalle";
                    case AvailableLanguages.Swedish:
                        return "Laserhöjd över dikeskant";
                    case AvailableLanguages.Turkish:
                        return "lazer duzlemden kanal altına dikey uzaklık";

                    // Besides English, control reaches this return for Italian and for any value
                    // not listed in this switch.
                    case AvailableLanguages.English:
                    default:
                        return "Vertical distance from laser plane to canal bottom";
                }
            }
        }

        /// <summary>
        /// Height prompt measured from a reference point to the target line. It has a case for
        /// every named language, including Italian.
        /// </summary>
        public string Digging_EnterDiggingHeight_Plane_Bucket
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Svislá vzdálenost z referenčniho bodu do cílové linie";
                    case AvailableLanguages.Danish:
                        return "Højde fra fastmærke til gravebybden";
                    case AvailableLanguages.Deutsch:
                        return "Höhe von Vermessungspunkt bis Grabtiefe";
                    case AvailableLanguages.Dutch:
                        return "Afstand refpunt tot graafdiepte";
                    case AvailableLanguages.Espanol:
                        return "Dist.vertical desde punto ref. a línea obj.";
                    case AvailableLanguages.French:
                        return "Distance verticale du point de référence à la ligne";
                    case AvailableLanguages.Italian:
                        return "distanza verticale dal punto di riferimento al targhet";
                    case AvailableLanguages.Korean:
                        return "기준 포인트에서 타겟 라인까지의 수직 높이";
                    case AvailableLanguages.Norwegian:
                        return "Høyde fra fastmerke til gravedybde";
                    case AvailableLanguages.Polish:
                        return "Pionowa odleg³oœæ od punktu odniesienia do powierzcni";
                    case AvailableLanguages.Russian:
                        return "Вертикальное расстояние от опорной точки до линии профиля";
                    case AvailableLanguages.Suomi:
                        return "Korkeus referenssipisteestä kohteeseen";
                    case AvailableLanguages.Swedish:
                        return "Höjd fixpunkt till färdig yta";
                    case AvailableLanguages.Turkish:
                        return "referans noktasından hedef hatta dikey uzaklık.";

                    // Reached by English and by unlisted values only, since every named language
                    // has its own case above.
                    case AvailableLanguages.English:
                    default:
                        return "Vertical distance from reference point to targetline";
                }
            }
        }

        /// <summary>
        /// Last of the four height prompts, combining the laser plane as start point with the
        /// target line as end point. The getter only returns text, and it does nothing to choose
        /// which of the four prompts is shown.
        /// </summary>
        public string Digging_EnterDiggingHeight_Plane_Laser
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Svislá vzdálenost z laserové výšky do cilové linie";
                    case AvailableLanguages.Danish:
                        return "Højde fra rotationslaser til gravedybden";
                    case AvailableLanguages.Deutsch:
                        return "Höhe von Laserebene bis Grabtiefe";
                    case AvailableLanguages.Dutch:
                        return "Afstand laserlijn tot graafdiepte";
                    case AvailableLanguages.Espanol:
                        return "Dist.vertical desde plano láser a línea obj.";
                    case AvailableLanguages.French:
                        return "Distance verticale du laser à la ligne";
                    case AvailableLanguages.Italian:
                        return "distanza verticale dal laser al targhet";
                    case AvailableLanguages.Korean:
                        return "레이저에서 타겟 라인까지의 수직 높이";
                    case AvailableLanguages.Norwegian:
                        return "Høyde fra laserplan til gravedybde";
                    case AvailableLanguages.Polish:
                        return "Pionowa odleg³oœæ od lasera do powierzcni";
                    case AvailableLanguages.Russian:
                        return "Вертикальное расстояние от лазерной плоскости до линии профиля";
                    case AvailableLanguages.Suomi:
                        return "Korkeus lasertasosta kohteeseen";
                    case AvailableLanguages.Swedish:
                        return "Laserhöjd över färdig yta";
                    case AvailableLanguages.Turkish:
                        return "lazer duzlemden hedef hatta dikey uzaklık";

                    // Reached by English and by unlisted values. Italian has a case in this
                    // property, so unlike the canal laser prompt it does not fall back.
                    case AvailableLanguages.English:
                    default:
                        return "Vertical distance from laser plane to targetline";
                }
            }
        }
    }
}
