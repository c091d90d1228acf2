/*
 * Supplies the translated user-interface texts for GPS status, drill geometry, a port label and
 * project and model handling, each as a read-only string property of AllTextStrings. Every getter
 * switches on the shared selector enumAvailableLanguages and returns the literal for that
 * language. A language with no case in a given switch gets the English text from its default
 * branch. Nothing is cached, so each read reflects the selector's current value and a language
 * change shows up on the next read. The getters share no other state and need no call order.
 */
namespace ZalriVia.LanguageTextStrings
{
    /// <summary>
    /// All text strings in application.
    /// To add a new string, add text strings to all language texts, and add new property.
    /// </summary>
    partial class AllTextStrings
    {
        /// <summary>
        /// Lead-in text for a GPS measurement-error message. C# checks every case label before
        /// using default, so the default branch placed second still catches only languages with no
        /// label of their own here. Danish is one of them and therefore gets the English text.
        /// </summary>
        internal string GPS_MeasurementErrorsWith
        {
            get
            {
                // The selector is read anew on each access. A language switch therefore changes
                // the next value returned without rebuilding or resetting anything.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Meřicí chyba s";
                    // Reached by Danish and by any enum value, including an undefined numeric one,
                    // that has no label here. Every path returns a string, so callers never get
                    // null.
                    default:
                        return "Measurement errors with";
                    case AvailableLanguages.Norwegian:
                        return "Målefeil med";
                    case AvailableLanguages.Dutch:
                        return "Meetfout met";
                    case AvailableLanguages.Espanol:
                        return "Error en las medidas";
                    case AvailableLanguages.French:
                        return "Erreur de mesure avec";
                    case AvailableLanguages.Italian:
                        return "Errore di misura con";
                    case AvailableLanguages.Russian:
                        return "Ошибки измерения с";
                    case AvailableLanguages.Swedish:
                        return "Mätfel med";
                    case AvailableLanguages.Turkish:
                        return "olcum hatası";
                    case AvailableLanguages.Deutsch:
                        return "Messfehler mit";
                    case AvailableLanguages.Polish:
                        return "B³¹d pomiaru";
                    // Korean has its own label but returns the same English text as default, so
                    // for this property its output matches an unlabelled language.
                    case AvailableLanguages.Korean:
                        return "Measurement errors with";
                    case AvailableLanguages.Suomi:
                        return "Mittausvirheitä";
                }
            }
        }

        /// <summary>
        /// Label for a slew center radius that was estimated. In every language it uses the same
        /// prefix before the colon as GPS_SlewCenterRadiusMeasured and differs only in the word
        /// after it, so the two read as alternative states of one field.
        /// </summary>
        internal string GPS_SlewCenterRadiusEstimated
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Poloměr centra otáčení: Odhadnuty";
                    // Danish falls back to this English text. The Polish and Korean labels below
                    // also keep the English prefix, and Korean keeps the English word after the
                    // colon as well.
                    default:
                        return "slew center radius: Estimated";
                    case AvailableLanguages.Norwegian:
                        return "radius svingsenter: Estimert";
                    case AvailableLanguages.Dutch:
                        return "Radius tov draaipunt: Geschat";
                    case AvailableLanguages.Espanol:
                        return "Centro de radio: Estimado";
                    case AvailableLanguages.French:
                        return "Rayon du centre de balayage:Estimé";
                    case AvailableLanguages.Italian:
                        return "centro radio: Stimato";
                    case AvailableLanguages.Russian:
                        return "центр радиуса поворота: Оценено";
                    case AvailableLanguages.Swedish:
                        return "Radie svängcenter: Uppskattat";
                    case AvailableLanguages.Turkish:
                        return "slew merkez yarıcapı:hesaplandı";
                    case AvailableLanguages.Deutsch:
                        return "Radius des Drehkranzes: Geschätzt";
                    case AvailableLanguages.Polish:
                        return "slew center radius: Szacunkowy";
                    case AvailableLanguages.Korean:
                        return "slew center radius: Estimated";
                    case AvailableLanguages.Suomi:
                        return "Ei tarkkaa keskisädettä: Arvio";
                }
            }
        }

        /// <summary>
        /// Measured counterpart of GPS_SlewCenterRadiusEstimated. Both switches label exactly the
        /// same languages, so for any language both texts come either from its own translations or
        /// from the English default, never one of each.
        /// </summary>
        internal string GPS_SlewCenterRadiusMeasured
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Poloměr centra otáčení: Měřeny";
                    default:
                        return "slew center radius: Measured";
                    case AvailableLanguages.Norwegian:
                        return "radius svingsenter: Målt";
                    case AvailableLanguages.Dutch:
                        return "Radius tov draaipunt: Gemeten";
                    case AvailableLanguages.Espanol:
                        return "Centro de radio: Medido";
                    case AvailableLanguages.French:
                        return "Rayon du centre de balayage:Mesuré";
                    case AvailableLanguages.Italian:
                        return "centro radio: Misurato";
                    case AvailableLanguages.Russian:
                        return "центр радиуса поворота: Измерено";
                    case AvailableLanguages.Swedish:
                        return "Radie svängcenter: Uppmätt";
                    case AvailableLanguages.Turkish:
                        return "slew merkez yarıcapı:olculdu";
                    case AvailableLanguages.Deutsch:
                        return "Radius des Drehkranzes: Gemessen";
                    case AvailableLanguages.Polish:
                        return "slew center radius: Pomierzony";
                    case AvailableLanguages.Korean:
                        return "slew center radius: Measured";
                    case AvailableLanguages.Suomi:
                        return "Ei tarkkaa keskisädettä: Mitattu";
                }
            }
        }

        /// <summary>
        /// Opening phrase of a message about new estimates. Most translations end on a preposition
        /// such as "based on", "basert på" or "basieren auf", so they read as complete only once
        /// the caller adds text after them.
        /// </summary>
        internal string GPS_NewEstimatesBasedOn
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nové odhady založena na";
                    default:
                        return "New estimates based on";
                    case AvailableLanguages.Norwegian:
                        return "Nye estimat basert på";
                    case AvailableLanguages.Dutch:
                        return "Nieuwe inschatting gebaseerd op";
                    case AvailableLanguages.Espanol:
                        return "Nuevas estimaciones basadas en";
                    case AvailableLanguages.French:
                        return "Nouvelle estimation basé sur";
                    case AvailableLanguages.Italian:
                        return "nuove stime basate su";
                    case AvailableLanguages.Russian:
                        return "Новые оценки основаны на";
                    case AvailableLanguages.Swedish:
                        return "Ny uppskattning baserad på";
                    case AvailableLanguages.Turkish:
                        return "a dayanan yeni hesaplamalar";
                    case AvailableLanguages.Deutsch:
                        return "Neue Schätzungen basieren auf";
                    case AvailableLanguages.Polish:
                        return "Nowe obliczenia ";
                    case AvailableLanguages.Korean:
                        return "New estimates based on";
                    case AvailableLanguages.Suomi:
                        return "Uusien arvojen perusteena";
                }
            }
        }

        /// <summary>
        /// Label for the current changes. Most translations end with a colon, but the Dutch,
        /// French, Italian, Turkish and Finnish ones do not, so in those languages nothing
        /// separates this label from text placed right after it unless the caller adds a separator.
        /// </summary>
        internal string GPS_currentChanges
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "současných změnách:";
                    default:
                        return "current changes:";
                    case AvailableLanguages.Norwegian:
                        return "nåværende endringer:";
                    case AvailableLanguages.Dutch:
                        return "huidige wijzigingen";
                    case AvailableLanguages.Espanol:
                        return "cambios actuales:";
                    case AvailableLanguages.French:
                        return "Changement courant";
                    case AvailableLanguages.Italian:
                        return "Cambiamento corrente";
                    case AvailableLanguages.Russian:
                        return "текущие изменения:";
                    case AvailableLanguages.Swedish:
                        return "nuvarande ändringar:";
                    case AvailableLanguages.Turkish:
                        return "var olan degisimler";
                    case AvailableLanguages.Deutsch:
                        return "Aktuelle Änderungen:";
                    case AvailableLanguages.Polish:
                        return "Aktualne zmiany:";
                    case AvailableLanguages.Korean:
                        return "현재 변경:";
                    case AvailableLanguages.Suomi:
                        return "nykyiset muutokset";
                }
            }
        }

        /// <summary>
        /// Text shown when there is no usable position. Only seven languages have labels:
        /// Norwegian, Dutch, Swedish, Spanish, German, Polish and Finnish. Czech, French, Italian,
        /// Russian, Turkish, Korean and Danish fall through to "No position".
        /// </summary>
        internal string GPS_Invalid
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ingen posisjon";
                    case AvailableLanguages.Dutch:
                        return "Ongeldig";
                    case AvailableLanguages.Swedish:
                        return "Ingen position";
                    case AvailableLanguages.Espanol:
                        return "No válido/a";
                    case AvailableLanguages.Deutsch:
                        return "Ungültig";
                    case AvailableLanguages.Polish:
                        return "Nie prawid³owy";
                    case AvailableLanguages.Suomi:
                        return "Ei positiota";
                    // Default sits last here, unlike in the getters above. Its position has no
                    // effect on which branch is chosen, only on readability.
                    default:
                        return "No position";
                }
            }
        }

        /// <summary>
        /// Name of the XYZ shift setting. The Polish label returns exactly the default English
        /// text, so Polish output would be the same without that label.
        /// </summary>
        internal string GPS_XYZShift
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "XYZ endring";
                    case AvailableLanguages.Dutch:
                        return "XYZ-verschuiving";
                    case AvailableLanguages.Espanol:
                        return "Desplazamiento XYZ";
                    case AvailableLanguages.Deutsch:
                        return "XYZ-Verschiebung";
                    case AvailableLanguages.Polish:
                        return "XYZ shift";
                    case AvailableLanguages.Swedish:
                        return "XYZ justering";
                    case AvailableLanguages.Suomi:
                        return "XYZ muunnos";
                    default:
                        return "XYZ shift";
                }
            }
        }

        /// <summary>
        /// Label for localisation, translated for six languages. Norwegian and Swedish share the
        /// same word. Spanish, French and the other unlabelled languages get the default, spelled
        /// "Localisation".
        /// </summary>
        internal string GPS_Localization
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Lokalisering";
                    case AvailableLanguages.Dutch:
                        return "Lokalisatie";
                    case AvailableLanguages.Deutsch:
                        return "Lokalisierung";
                    case AvailableLanguages.Polish:
                        return "Lokalizacja";
                    case AvailableLanguages.Swedish:
                        return "Lokalisering";
                    case AvailableLanguages.Suomi:
                        return "Paikannus";
                    default:
                        return "Localisation";
                }
            }
        }

        /// <summary>
        /// Only Finnish yields a different word. The Norwegian and Swedish labels return the same
        /// text as default, so every language except Finnish gets "Firmware".
        /// </summary>
        internal string GPS_Firmware
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Firmware";
                    case AvailableLanguages.Swedish:
                        return "Firmware";
                    case AvailableLanguages.Suomi:
                        return "Laiteohjelma";
                    default:
                        return "Firmware";
                }
            }
        }

        /// <summary>
        /// Label for the length from the bucket bolt to the drill tip. This getter and the two
        /// drill getters after it are the only ones here with a Danish label. Danish users
        /// therefore see translated drill texts but English GPS and project texts. The Russian and
        /// Polish labels return the English default text.
        /// </summary>
        internal string Drill_LengthBBToDrillTip
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Čep lžice ke špičce vrtáku.";
                    default:
                        return "Bucketbolt to drill tip";
                    case AvailableLanguages.Norwegian:
                        return "Skuffebolt til bortipp";
                    case AvailableLanguages.Deutsch:
                        return "Löffelbolzen bis Borspitze";
                    case AvailableLanguages.Swedish:
                        return "Skoptapp till borrspets";
                    case AvailableLanguages.Danish:
                        return "Skovlbolt til borforkant";
                    case AvailableLanguages.Suomi:
                        return "Kauhan pultista poran päähän";
                    case AvailableLanguages.Dutch:
                        return "L(m) Bakbout <> boorpunt";
                    case AvailableLanguages.Espanol:
                        return "Perno/cazo a punta taladro";
                    case AvailableLanguages.French:
                        return "Boulon du godet à l'extrémité de la pelle";
                    case AvailableLanguages.Italian:
                        return "Perno benna - punta perforatore";
                    case AvailableLanguages.Russian:
                        return "Bucketbolt to drill tip";
                    case AvailableLanguages.Turkish:
                        return "delmek icin kova pimi";
                    case AvailableLanguages.Polish:
                        return "Bucketbolt to drill tip";
                    case AvailableLanguages.Korean:
                        return "버켓 볼트에서 해머 팁";
                }
            }
        }

        /// <summary>
        /// Instruction to set the drill vertical. It labels the same fifteen branches as
        /// Drill_LengthBBToDrillTip, Danish included, and again the Russian and Polish labels
        /// return the English default.
        /// </summary>
        internal string Drill_SetDrillStraightPitch
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vrták vertikálně.";
                    default:
                        return "Drill vertical";
                    case AvailableLanguages.Norwegian:
                        return "Bor i lodd";
                    case AvailableLanguages.Deutsch:
                        return "Bor senkrecht";
                    case AvailableLanguages.Swedish:
                        return "Borr i lod";
                    case AvailableLanguages.Danish:
                        return "Bor i lod";
                    case AvailableLanguages.Suomi:
                        return "Poraa pystysuoraan";
                    case AvailableLanguages.Dutch:
                        return "Boor verticaal";
                    case AvailableLanguages.Espanol:
                        return "Vertical taladro";
                    case AvailableLanguages.French:
                        return "travail verticale";
                    case AvailableLanguages.Italian:
                        return "Perforatore verticale";
                    case AvailableLanguages.Russian:
                        return "Drill vertical";
                    case AvailableLanguages.Turkish:
                        return "dikey del";
                    case AvailableLanguages.Polish:
                        return "Drill vertical";
                    case AvailableLanguages.Korean:
                        return "해머 연직";
                }
            }
        }

        /// <summary>
        /// Longer vertical-drill instruction that names the line from the bucket bolt to the drill
        /// tip. Most translations are the wording of Drill_LengthBBToDrillTip plus a word for
        /// vertical, so editing one of the two texts without the other makes them read
        /// inconsistently.
        /// </summary>
        internal string Drill_SetDrillStraightDown
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Čep lŽice a ŠpiČku vrtÁku vertikálně";
                    default:
                        return "Bucketbolt to drilltip vertical";
                    case AvailableLanguages.Norwegian:
                        return "Skuffebolt til bortipp vertikalt";
                    case AvailableLanguages.Deutsch:
                        return "Löffelbolzen bis Borspitze senkrecht";
                    case AvailableLanguages.Swedish:
                        return "Skoptapp till borrspets vertikalt";
                    case AvailableLanguages.Danish:
                        return "Skovlbolt til borforkant lodret";
                    case AvailableLanguages.Suomi:
                        return "Kauhan pultista poran päähän pystysuoraan";
                    case AvailableLanguages.Dutch:
                        return "Bakbout naar boorpunt verticaal";
                    case AvailableLanguages.Espanol:
                        return "Perno/cazo a vertical punta taladro";
                    case AvailableLanguages.French:
                        return "Boulon du godet à l'extrémité de la pelle verticale";
                    case AvailableLanguages.Italian:
                        return "Perno benna punta perforatore verticale";
                    case AvailableLanguages.Russian:
                        return "Bucketbolt to drilltip vertical";
                    case AvailableLanguages.Turkish:
                        return "dikey delmek icin kova pimi";
                    case AvailableLanguages.Polish:
                        return "Bucketbolt to drilltip vertical";
                    case AvailableLanguages.Korean:
                        return "버켓 볼트에서 해머 팁 연직";
                }
            }
        }

        /// <summary>
        /// Label for a port. Czech, Norwegian, French, Swedish, Turkish, German, Polish and Korean
        /// return "Port", the same as default. Only Dutch, Spanish, Italian, Russian and Finnish
        /// produce a different word.
        /// </summary>
        internal string Zaltetro_Port
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Port";
                    default:
                        return "Port";
                    case AvailableLanguages.Norwegian:
                        return "Port";
                    case AvailableLanguages.Dutch:
                        return "Poort";
                    case AvailableLanguages.Espanol:
                        return "Puerto";
                    case AvailableLanguages.French:
                        return "Port";
                    case AvailableLanguages.Italian:
                        return "Porta";
                    case AvailableLanguages.Russian:
                        return "Порт";
                    case AvailableLanguages.Swedish:
                        return "Port";
                    case AvailableLanguages.Turkish:
                        return "Port";
                    case AvailableLanguages.Deutsch:
                        return "Port";
                    case AvailableLanguages.Polish:
                        return "Port";
                    case AvailableLanguages.Korean:
                        return "Port";
                    case AvailableLanguages.Suomi:
                        return "Portti";
                }
            }
        }

        /// <summary>
        /// Only Norwegian and Swedish are translated. Every other language gets "Reference
        /// project", even languages that have full translations in the GPS and drill getters.
        /// </summary>
        internal string Project_ReferenceProject
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Referanseprosjekt";
                    case AvailableLanguages.Swedish:
                        return "Referensprojekt";
                    default:
                        return "Reference project";
                }
            }
        }

        /// <summary>
        /// Returns "Autosync" for every language, because the single Norwegian label yields the
        /// same string as default.
        /// </summary>
        internal string Project_AutoSync
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Autosync";
                    default:
                        return "Autosync";
                }
            }
        }

        /// <summary>
        /// Name for the terrain model, with the parenthesised word naming the triangles it is built
        /// from. Translated for Norwegian, Swedish and Dutch only; every other language gets the
        /// English text.
        /// </summary>
        internal string Project_TerrainModel
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Terrengmodell(triangler)";
                    case AvailableLanguages.Swedish:
                        return "Terrängmodell (trianglar)";
                    case AvailableLanguages.Dutch:
                        return "Terreinmodel(driehoeken)";
                    default:
                        return "Terrain model(triangles)";
                }
            }
        }

        /// <summary>
        /// Line-model counterpart of Project_TerrainModel, labelled for the same three languages.
        /// Norwegian and Swedish both return "Linjemodell".
        /// </summary>
        internal string Project_LineModel
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Linjemodell";
                    case AvailableLanguages.Swedish:
                        return "Linjemodell";
                    case AvailableLanguages.Dutch:
                        return "Lijnmodel";
                    default:
                        return "Line model";
                }
            }
        }

        /// <summary>
        /// One of three coordinate-check outcome texts, with Project_CoordinateCheckFailed and
        /// Project_CoordinateCheckQuestionable. The three Dutch texts share the prefix
        /// "Coordinaatcontrole:" followed by the outcome, while the other languages phrase each
        /// outcome as a whole sentence.
        /// </summary>
        internal string Project_CoordinateCheckApproved
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Koordinatsjekk godkjent";
                    case AvailableLanguages.Dutch:
                        return "Coordinaatcontrole: Goedgekeurd";
                    case AvailableLanguages.Swedish:
                        return "Koordintakontroll godkänd";
                    default:
                        return "Coordinate check approved";
                }
            }
        }

        /// <summary>
        /// Unlike the approved and questionable texts, this one has no Swedish label. A Swedish
        /// user therefore sees the English "Coordinate check failed" next to Swedish texts for the
        /// other two outcomes.
        /// </summary>
        internal string Project_CoordinateCheckFailed
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Koordinatsjekk ikke godkjent";
                    case AvailableLanguages.Dutch:
                        return "Coordinaatcontrole: Niet goedgekeurd";
                    default:
                        return "Coordinate check failed";
                }
            }
        }

        /// <summary>
        /// Text for a coordinate check whose accuracy is in doubt. Norwegian, Dutch and Swedish
        /// have labels; all other languages get the English sentence.
        /// </summary>
        internal string Project_CoordinateCheckQuestionable
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Nøyaktighet koordinatsjekk tvilsom";
                    case AvailableLanguages.Dutch:
                        return "Coordinaatcontrole: Dubieus";
                    case AvailableLanguages.Swedish:
                        return "Koordintakontroll tveksam noggrannhet";
                    default:
                        return "Coordinate check accuracy questionable";
                }
            }
        }

        /// <summary>
        /// Label for map visibility, translated for Norwegian and Swedish only.
        /// </summary>
        internal string Project_MapVisibility
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Synlighet kart";
                    case AvailableLanguages.Swedish:
                        return "Synbarhet karta";
                    default:
                        return "Map visibility";
                }
            }
        }

        /// <summary>
        /// Each translation first states that the coordinate control has not been performed and
        /// then asks whether to perform it now, so the text ends in a question that expects a yes
        /// or no answer.
        /// </summary>
        internal string Project_CoordinateControlNotPerformed_DoItNow
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Koordinatkontroll ikke gjennomført. Gjennomfør nå?";
                    case AvailableLanguages.Dutch:
                        return "Coordinaatcontrole: Niet uitgevoerd. Nu uitvoeren?";
                    case AvailableLanguages.Swedish:
                        return "Koordinatkontroll ej gjord. Kontrollera nu?";
                    default:
                        return "Coordinate control not performed. Perform now?";
                }
            }
        }

        /// <summary>
        /// The English, Norwegian, Dutch and Swedish texts start mid-sentence with a lowercase verb
        /// and name no subject, so they read as a sentence only after text the caller puts in front
        /// of them. The Finnish text is a complete sentence on its own.
        /// </summary>
        internal string Project_HasBeenUpdatedDownloadNew
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "har blitt oppdatert på serveren. Oppdater nå?";
                    case AvailableLanguages.Dutch:
                        return "is vernieuwd op de server. Deze nieuwe versie downloaden?";
                    case AvailableLanguages.Swedish:
                        return "har uppdaterats på servern. Ladda ner ny version nu?";
                    case AvailableLanguages.Suomi:
                        return "Uusi versio serverillä, ladataanko uusi versio nyt?";
                    default:
                        return "has been updated on the server. Download new version now?";
                }
            }
        }

        /// <summary>
        /// Same mid-sentence shape as Project_HasBeenUpdatedDownloadNew. Dutch and Finnish have no
        /// label here, so both get the English text even though each has a label in the
        /// updated-on-server getter.
        /// </summary>
        internal string Project_HasBeenDeletedGetNew
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "har blitt slettet. Hent ny?";
                    case AvailableLanguages.Swedish:
                        return "har tagits bort. Ladda ner ny plan?";
                    default:
                        return "has been deleted. Download new plan?";
                }
            }
        }

        /// <summary>
        /// Progress text for a download. Norwegian, Dutch, Swedish and Finnish have labels; every
        /// other language gets "Downloading".
        /// </summary>
        internal string Project_Downloading
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Laster ned";
                    case AvailableLanguages.Dutch:
                        return "is vernieuwd op de server. Deze nieuwe versie downloaden?";
                    case AvailableLanguages.Swedish:
                        return "Nerladdning";
                    case AvailableLanguages.Suomi:
                        return "Pinta";
                    default:
                        return "Downloading";
                }
            }
        }

        /// <summary>
        /// Name for a surface. Finnish has no label here and gets "Surface", although
        /// Project_CurrentSurface has a Finnish label.
        /// </summary>
        internal string Project_Surface
        {
            get
            {
                // Project_CurrentSurface uses a related Swedish word. Check the Swedish surface
                // texts together.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Overflate";
                    case AvailableLanguages.Dutch:
                        return "oppervlakte/afwerkla";
                    case AvailableLanguages.Deutsch:
                        return "Oberfläche";
                    case AvailableLanguages.Polish:
                        return "Powierzchnia";
                    case AvailableLanguages.Swedish:
                        return "Lager";
                    default:
                        return "Surface";
                }
            }
        }

        /// <summary>
        /// Current-surface counterpart of Project_Surface. Norwegian and Swedish prefix their
        /// surface word with a word for active, German with one for current, and Dutch reuses the
        /// second word of its surface text.
        /// </summary>
        internal string Project_CurrentSurface
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Aktiv overflate";
                    case AvailableLanguages.Dutch:
                        return "Huidige afwerkla";
                    case AvailableLanguages.Deutsch:
                        return "Aktuelle Oberfläche";
                    case AvailableLanguages.Polish:
                        return "Aktualna powierzchnia";
                    case AvailableLanguages.Swedish:
                        return "Aktivt lager";
                    case AvailableLanguages.Suomi:
                        return "Nykyinen pinta";
                    default:
                        return "Current surface";
                }
            }
        }

        /// <summary>
        /// Label for locking a flake. The Russian, Turkish, Polish and Korean labels return the
        /// English default text, and Danish reaches that default through having no label.
        /// </summary>
        internal string Project_LockFlake
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Uzamknout vrstvu";
                    default:
                        return "Lock flake";
                    case AvailableLanguages.Norwegian:
                        return "Lås flate";
                    case AvailableLanguages.Dutch:
                        return "Beveilig vlak";
                    case AvailableLanguages.Espanol:
                        return "Bloquear flancos";
                    case AvailableLanguages.French:
                        return "Vérouillage flocon";
                    case AvailableLanguages.Italian:
                        return "Chiudi";
                    case AvailableLanguages.Russian:
                        return "Lock flake";
                    case AvailableLanguages.Swedish:
                        return "Lås yta";
                    case AvailableLanguages.Turkish:
                        return "Lock flake";
                    case AvailableLanguages.Deutsch:
                        return "Abschnitt schließen";
                    case AvailableLanguages.Polish:
                        return "Lock flake";
                    case AvailableLanguages.Korean:
                        return "Lock flake";
                    case AvailableLanguages.Suomi:
                        return "Lukitse iskos";
                }
            }
        }

        /// <summary>
        /// Text shown when there are no coordinate controls. Translated for Norwegian, Dutch and
        /// Swedish, the same three languages that have labels for the questionable-check and
        /// not-performed texts.
        /// </summary>
        internal string Project_NoCoordinateControls
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ingen koordinatkontroller";
                    case AvailableLanguages.Dutch:
                        return "Geen coordinaatcontroles";
                    case AvailableLanguages.Swedish:
                        return "Ingen koordinatkontroll";
                    default:
                        return "No coordinate controls";
                }
            }
        }

        /// <summary>
        /// Word for none. The Russian label returns the English default. The Finnish text mentions
        /// a project rather than being a plain word for none, so it fits only where no project is
        /// meant.
        /// </summary>
        internal string Project_None
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "žadný";
                    default:
                        return "None";
                    case AvailableLanguages.Norwegian:
                        return "Ingen";
                    case AvailableLanguages.Dutch:
                        return "Geen";
                    case AvailableLanguages.Espanol:
                        return "Ninguno";
                    case AvailableLanguages.French:
                        return "Sans";
                    case AvailableLanguages.Italian:
                        return "Niente";
                    case AvailableLanguages.Russian:
                        return "None";
                    case AvailableLanguages.Swedish:
                        return "Ingen";
                    case AvailableLanguages.Turkish:
                        return "hicbiri";
                    case AvailableLanguages.Deutsch:
                        return "Kein";
                    case AvailableLanguages.Polish:
                        return "¯aden";
                    case AvailableLanguages.Korean:
                        return "없음";
                    case AvailableLanguages.Suomi:
                        return "Ei projektia";
                }
            }
        }

        /// <summary>
        /// Prompt to pick a line in the project. The Polish label returns the English default. The
        /// Swedish text asks only to choose a line, without mentioning the project.
        /// </summary>
        internal string Project_ChooseLine
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vyber linii v projektu";
                    default:
                        return "Choose line in project";
                    case AvailableLanguages.Norwegian:
                        return "Velg linje prosjekt";
                    case AvailableLanguages.Dutch:
                        return "Selecteer lijn in het project";
                    case AvailableLanguages.Espanol:
                        return "Seleccionar línea en el proyecto";
                    case AvailableLanguages.French:
                        return "Choisissez une ligne dans le projet";
                    case AvailableLanguages.Italian:
                        return "Scegli una linea nel progetto";
                    case AvailableLanguages.Russian:
                        return "Выберите линию в проекте";
                    case AvailableLanguages.Swedish:
                        return "Välj linje";
                    case AvailableLanguages.Turkish:
                        return "projedeki hattı sec";
                    case AvailableLanguages.Deutsch:
                        return "Linie im Projekt wählen";
                    case AvailableLanguages.Polish:
                        return "Choose line in project";
                    case AvailableLanguages.Korean:
                        return "프로젝트에서 라인 선택";
                    case AvailableLanguages.Suomi:
                        return "Valitse linja projektissa";
                }
            }
        }

        /// <summary>
        /// Point counterpart of Project_ChooseLine, but labelled for six languages only. Czech,
        /// Spanish, French, Italian, Russian, Turkish and Korean have their own line prompt but get
        /// the English point prompt here.
        /// </summary>
        internal string Project_ChoosePoint
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Velg punkt prosjekt";
                    case AvailableLanguages.Dutch:
                        return "Kies punt in project";
                    case AvailableLanguages.Deutsch:
                        return "Punkt im Projekt wählen";
                    case AvailableLanguages.Polish:
                        return "Choose point in project";
                    case AvailableLanguages.Swedish:
                        return "Välj punkt";
                    case AvailableLanguages.Suomi:
                        return "Valitse piste projektissa";
                    default:
                        return "Choose point in project";
                }
            }
        }

        /// <summary>
        /// Every branch states that the lines are not listed in sequence. The Spanish and German
        /// translations keep "listed" from the English, while the Norwegian and Swedish ones say
        /// the lines are not sorted.
        /// </summary>
        internal string Project_LineSorted
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Linjer ikke sortert i rekkefølge";
                    case AvailableLanguages.Dutch:
                        return "Lijnen staan niet in volgorde";
                    case AvailableLanguages.Espanol:
                        return "Líneas no listadas en secuencia";
                    case AvailableLanguages.Deutsch:
                        return "Linien nicht der Reihe nach gelistet";
                    case AvailableLanguages.Swedish:
                        return "Linjer inte sorterade i ordningsföljd";
                    case AvailableLanguages.Suomi:
                        return "Linjat eivät ole järjestyksessä";
                    default:
                        return "Lines not listed in sequence";
                }
            }
        }
    }
}
