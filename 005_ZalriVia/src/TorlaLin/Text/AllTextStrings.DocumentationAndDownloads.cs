/*
 * Supplies localized labels and messages for export, documentation points, downloads, drill setup,
 * excavator import, reconnecting, file deletion, bucket-teeth limits and GNSS setup, as one part
 * of the partial AllTextStrings class. Every property here is a read-only string getter that
 * chooses its text from SelectedLanguage, mostly through a switch with one case per translated
 * language. Any language without a case leaves the switch and gets the English text from the
 * return statement that follows it. Nothing is cached, so a change to SelectedLanguage shows up on
 * the next read of any property. A few texts carry {0} and {1} composite-format placeholders that
 * the caller must fill in.
 */
namespace TorlaLin.Text
{
    using ZalriVia;

    public partial class AllTextStrings
    {
        /// <summary>
        /// Export label with eight translated languages: Czech, Dutch, Espanol, Italian, Norwegian,
        /// Russian, Suomi and Swedish. Languages with no case here, such as Deutsch, French,
        /// Polish, Turkish, Korean and Danish, get "Export". For example, with SelectedLanguage set
        /// to Deutsch no case matches, control leaves the switch, and the getter returns "Export".
        /// </summary>
        public string Documentation_Export
        {
            get
            {
                // The switch has no default label, so a language that matches no case simply exits
                // the switch and reaches the English return below it. To add a translation, add
                // one case that returns its string; no other change is needed. Each case returns
                // directly, so no break statements are required and no case can fall into the
                // next.
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Exportovat";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Exporteer";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Exportar";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "esportare";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Eksporter";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Экспорт";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Tuo";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Exportera";
                }
                // English fallback for every language without a case above. It also keeps the
                // getter from ever returning null.
                return "Export";
            }
        }

        /// <summary>
        /// Twelve languages have a case here, which is more than the plain Export label has, so
        /// Deutsch, French, Polish and Turkish get a translated text here but English for
        /// Documentation_Export. Korean and Danish have no case and receive "Export as type".
        /// </summary>
        public string Documentation_ExportASType
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Exportovat jako typ";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Exportiere als Typ";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Opslaan als bestandstype";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Expotar como tipo";

                    case ZalriVia.AvailableLanguages.French:
                        return "Export de type";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Esporta per tipo";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Eksporter som";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Export jako typ";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Экспорт как тип";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Tuo muodossa";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Exportera som";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "tip olarak export";
                }
                return "Export as type";
            }
        }

        /// <summary>
        /// Thirteen languages are translated here, and Korean is among them. Danish has no case and
        /// gets "Exporting". The Polish and Turkish cases return "Export", not the English fallback
        /// "Exporting". Removing those two cases would therefore change what Polish and Turkish
        /// users see.
        /// </summary>
        public string Documentation_Exporting
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Exportování";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Exportiere";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Exporteer";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Exportando";

                    case ZalriVia.AvailableLanguages.French:
                        return "Export...";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "esportazione";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "내보내기";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Eksporterer";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Export";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Экспорт";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Tuo";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Exporterar";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "Export";
                }
                return "Exporting";
            }
        }

        /// <summary>
        /// Thirteen cases, the same set as Documentation_Exporting, with Korean included. Danish is
        /// the listed language that gets the English "File to export".
        /// </summary>
        public string Documentation_FileToExport
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Soubor pro exportování";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Datei zum Export";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Bestand om te exporteren";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Fichero a exportar";

                    case ZalriVia.AvailableLanguages.French:
                        return "Fichier à exporter";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "File da esportare";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "파일 내보내기";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Fil å eksportere";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Pliki do exportu";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Файл в экспорт";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Tiedoston tuonti";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Fil att exportera";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "export edilecek dosya";
                }
                return "File to export";
            }
        }

        /// <summary>
        /// Uses a single comparison instead of a switch. Italian gets "K of", with a space, and
        /// every other value of SelectedLanguage gets "Kof". This works exactly like a switch with
        /// one case followed by the fallback return. To translate it for another language, turn it
        /// into a switch or add further comparisons before the final return.
        /// </summary>
        public string Documentation_Kof
        {
            get
            {
                if (this.SelectedLanguage == ZalriVia.AvailableLanguages.Italian)
                {
                    return "K of";
                }
                return "Kof";
            }
        }

        /// <summary>
        /// Only Dutch, Norwegian, Suomi and Swedish have a case here. Every other language,
        /// including Deutsch and French, gets "Last".
        /// </summary>
        public string Documentation_Last
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Laatste";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Siste";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Viimeinen";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Lagra direkt";
                }
                return "Last";
            }
        }

        /// <summary>
        /// Twelve languages are translated, and Korean and Danish fall back to "No documentation".
        /// The property name must be used exactly as declared, because callers bind to it by that
        /// spelling.
        /// </summary>
        public string Documentation_NoDocumenation
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Bez dokumentace";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Keine Dokumentation";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Geen documentatie";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Falta documentación.";

                    case ZalriVia.AvailableLanguages.French:
                        return "Pas de documentation";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "nessuna documentazione";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Ingen dokumentasjon";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Brak dokumentacji";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Нет документации";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Ei dokumenttia";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Ingen dokumentation";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "dokumantasyon yok";
                }
                return "No documentation";
            }
        }

        /// <summary>
        /// Twelve cases, the same set as Documentation_NoDocumenation. Korean and Danish fall back
        /// to "Number of coordinates".
        /// </summary>
        public string Documentation_NumberOfCoordinates
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Počet souřadnic";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Anzahl der Koordinaten";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Aantal coördinaten";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Número de coordenadas";

                    case ZalriVia.AvailableLanguages.French:
                        return "Nombre de coordonnées";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Numero di coordinate";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Antall koordinater";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Numer punktu";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Число координат";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kordinaattien lukumäärä";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Antal koordinater";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "koordinat sayısı";
                }
                return "Number of coordinates";
            }
        }

        /// <summary>
        /// The getter only returns a message and makes no decision about deleting anything. Dutch,
        /// Norwegian, Suomi and Swedish are translated. All others get "Not allowed to delete
        /// this".
        /// </summary>
        public string Documentation_OnlyOneCanBeDeleted
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "U kunt dit niet verwijderen";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Ikke lov å slette denne";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Tätä ei voi poistaa";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Kan ej raderas";
                }
                return "Not allowed to delete this";
            }
        }

        /// <summary>
        /// Six languages have a case: Dutch, Norwegian, Polish, Suomi, Swedish and Deutsch. The
        /// Deutsch case is listed last, but that has no effect on matching, because case labels are
        /// distinct constants and their order does not decide which case runs.
        /// </summary>
        public string Documentation_ResetPointsDiggingWindow
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Reset weergegeven punten";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Slett punkter vist";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Wyczyœæ widoczne punkty";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Näytä oletusarvo pisteet";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Radera punkt";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Angezeigte Punkte zurücksetzen";
                }
                return "Reset points shown";
            }
        }

        /// <summary>
        /// Only Dutch, Norwegian and Swedish are translated. Every other language, including ones
        /// translated in Documentation_ResetPointsDiggingWindow such as Deutsch, Polish and Suomi,
        /// gets the English text. That means the show and reset labels can appear in different
        /// languages side by side.
        /// </summary>
        public string Documentation_ShowPointsDiggingWindow
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Toon opgeslagen coordinaten in 3D";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Vis lagrede koordinater 3D";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Visa sparade koordinater i 3D";
                }
                return "Show stored coordinates in 3D";
            }
        }

        /// <summary>
        /// Eleven languages are translated here. Polish, Korean and Danish have no case and get
        /// "Store coordinate in".
        /// </summary>
        public string Documentation_StorePointIn
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Uložit souřadnice v";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Speichere Koordinate in";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Sla coördinaat op in";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Guardar coordenadas en";

                    case ZalriVia.AvailableLanguages.French:
                        return "Enregistrez coordonnées dans";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Memorizza le coordinate in";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lagre koordinat i";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Хранить координаты в";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Tallenna kordinaatti";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Spara koordinat i";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "saklama koordinatı";
                }
                return "Store coordinate in";
            }
        }

        /// <summary>
        /// Only Dutch and Norwegian are translated. The text mentions the following files but
        /// contains no placeholder, so no file names are inserted into this string. Any list of
        /// names has to be shown separately by the caller.
        /// </summary>
        public string DownloadFailedMessage
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Downloaden is mislukt voor de volgende bestanden. Verwijder deze bestanden svp en probeer opnieuw.";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Nedlastingen feilet for følgende filer. Vennligst slett dem og prøv på nytt.";
                }
                return "Download failed for the following files. Please delete them and try again.";
            }
        }

        /// <summary>
        /// Composite format string with two placeholders: {0} for a name shown in quotes and {1}
        /// for an amount of data. For example, string.Format(DownloadQuestion, "Nordic", "12 MB")
        /// in English gives "The localization 'Nordic' needs to download 12 MB of data. Do you want
        /// to continue?". The Dutch and Norwegian texts use both placeholders in the same order, so
        /// the same arguments work for all three languages. string.Format throws FormatException if
        /// it is given fewer than two arguments.
        /// </summary>
        public string DownloadQuestion
        {
            get
            {
                // Only Dutch and Norwegian have a case. All other languages get the English format
                // string, which has the same placeholders.
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "De localisatie '{0}' moet worden gedownload met {1} aan data. Wilt u doorgaan?";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Lokaliseringen '{0}' må laste ned {1} data. Vil du fortsette?";
                }
                return "The localization '{0}' needs to download {1} of data. Do you want to continue?";
            }
        }

        /// <summary>
        /// Twelve languages are translated, Danish and Korean among them. Polish and Russian have
        /// no case here and get "Bucketbolt to drill tip".
        /// </summary>
        public string Drill_LengthBBToDrillTip
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Čep lžice ke špičce vrtáku.";

                    case ZalriVia.AvailableLanguages.Danish:
                        return "Skovlbolt til borforkant";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Löffelbolzen bis Borspitze";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "L(m) Bakbout <> boorpunt";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Perno/cazo a punta taladro";

                    case ZalriVia.AvailableLanguages.French:
                        return "Boulon du godet à l'extrémité de la pelle";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Perno benna - punta perforatore";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "버켓 볼트에서 해머 팁";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Skuffebolt til bortipp";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kauhan pultista poran päähän";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Skoptapp till borrspets";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "delmek icin kova pimi";
                }
                return "Bucketbolt to drill tip";
            }
        }

        /// <summary>
        /// Uses the same twelve cases as Drill_LengthBBToDrillTip and Drill_SetDrillStraightPitch.
        /// For any of those languages all three drill labels come out translated, and for Polish or
        /// Russian all three come out in English.
        /// </summary>
        public string Drill_SetDrillStraightDown
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Čep lŽice a ŠpiČku vrtÁku vertikálně";

                    case ZalriVia.AvailableLanguages.Danish:
                        return "Skovlbolt til borforkant lodret";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Löffelbolzen bis Borspitze senkrecht";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Bakbout naar boorpunt verticaal";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Perno/cazo a vertical punta taladro";

                    case ZalriVia.AvailableLanguages.French:
                        return "Boulon du godet à l'extrémité de la pelle verticale";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Perno benna punta perforatore verticale";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "버켓 볼트에서 해머 팁 연직";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Skuffebolt til bortipp vertikalt";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kauhan pultista poran päähän pystysuoraan";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Skoptapp till borrspets vertikalt";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "dikey delmek icin kova pimi";
                }
                return "Bucketbolt to drilltip vertical";
            }
        }

        /// <summary>
        /// Same twelve cases as the other two Drill_ properties. Polish and Russian get "Drill
        /// vertical".
        /// </summary>
        public string Drill_SetDrillStraightPitch
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Vrták vertikálně.";

                    case ZalriVia.AvailableLanguages.Danish:
                        return "Bor i lod";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Bor senkrecht";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Boor verticaal";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Vertical taladro";

                    case ZalriVia.AvailableLanguages.French:
                        return "travail verticale";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Perforatore verticale";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "해머 연직";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Bor i lodd";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Poraa pystysuoraan";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Borr i lod";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "dikey del";
                }
                return "Drill vertical";
            }
        }

        /// <summary>
        /// Fourteen cases: Czech, Danish, Deutsch, Dutch, Espanol, French, Italian, Korean,
        /// Norwegian, Polish, Russian, Suomi, Swedish and Turkish. Each returns a complete
        /// sentence, and most name the USB stick as the source of the bad file. The text has no
        /// placeholders, so callers pass no arguments to it.
        /// </summary>
        public string ExcavatorImport_Failed
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Chyba při importovaní bagru. Soubor na USB Flash je chybný.";

                    case ZalriVia.AvailableLanguages.Danish:
                        return "Import af gravemaskinen fejlede. Filen på USB pennen er defekt.";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Import der Maschinendaten war nicht erfolgreich. Datei auf USB-Stick defekt.";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Importeren graafmachine mislukt. Bestanden op USB-stick zijn niet geldig/niet aanwezig. (Heeft u de juiste stick? Let ook op dat u de nieuwste backup van de machine gebruikt)";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Ha fallado la importación de excavadora. Ficheros en unidad USB no válidos.";

                    case ZalriVia.AvailableLanguages.French:
                        return "Erreur Import de la pelle. Fichier sur la clef USB non valide.";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Importazione fallita. Il file nell'USB non è valido";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "굴삭기 가져오기 실패. USB 메모리의 파일이 무효합니다.";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Import av gravemaskin feilet. Filen på minnepennen er korrupt";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Import pliku nieudany";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Ошибка импорта экскаватора. Файлы на USB-флешке не правильны.";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kaivinkoneen tietojen tuonti epäonnistui. Tiedostot USB muistilla eivät ole oikein";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Import av grävmaskin felaktig. Filen på minnesstickan är defekt.";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "ekskavator importu basarısız. USB pen uzerındeki dosya gecersiz.";
                }
                return "Import of excavator failed. FilesMetaData on USB pen not valid";
            }
        }

        /// <summary>
        /// Uses the same fourteen cases as ExcavatorImport_Failed. Any other language gets
        /// "Reconnect".
        /// </summary>
        public string Exception_Reconnect
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Znovu spojit";

                    case ZalriVia.AvailableLanguages.Danish:
                        return "Slut til";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Anschließen";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Opnieuw verbinden";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Re-conectar";

                    case ZalriVia.AvailableLanguages.French:
                        return "Reconnecter";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Riconnessione";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "재연결";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Koble til";

                    case ZalriVia.AvailableLanguages.Polish:
                        return "Odswiez";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Переподключение";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Yhdistä uudelleen";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Anslut";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "yeniden baglan";
                }
                return "Reconnect";
            }
        }

        /// <summary>
        /// One placeholder, {0}, shown in quotes. For example, string.Format(FileDeleteQuestion,
        /// "site.xml") in English gives "Do you want to delete 'site.xml'?". Dutch and Norwegian
        /// also use only {0}, so one argument is enough for every language. Passing none makes
        /// string.Format throw FormatException.
        /// </summary>
        public string FileDeleteQuestion
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Wilt u '{0}' verwijderen?";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Vil du slette '{0}'?";
                }
                return "Do you want to delete '{0}'?";
            }
        }

        /// <summary>
        /// Works like FileDeleteQuestion: {0} is the item's name and is the only placeholder, in
        /// English, Dutch and Norwegian alike. Only Dutch and Norwegian have their own text, and
        /// every other language gets the English question.
        /// </summary>
        public string FileInUseDeleteQuestion
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "'{0}' is nu in gebruik! Wilt u zeker dat u dit wilt verwijderen?";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "'{0}' er i bruk! Vil du virkelig slette den?";
                }
                return "'{0}' is currently in use! Do you really want to delete it?";
            }
        }

        /// <summary>
        /// Twelve languages are translated, Korean included. Polish and Danish have no case and get
        /// "Left limit".
        /// </summary>
        public string Belrobex_BucketTeethLeftLimit
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Levá mez";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Linke Grenze";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Linkse limiet";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Lím.Izqda";

                    case ZalriVia.AvailableLanguages.French:
                        return "Limite gauche";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Limite sinistro";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "좌측 한계";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Venstre kant";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Левый предел";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Vasen raja";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Vänster kant";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "Sol limit";
                }
                return "Left limit";
            }
        }

        /// <summary>
        /// Uses the same twelve cases as Belrobex_BucketTeethLeftLimit, so Polish and Danish get
        /// "Right limit".
        /// </summary>
        public string Belrobex_BucketTeethRightLimit
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Pravá mez";

                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Rechte Grenze";

                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Rechtse limiet";

                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Lím.Drcha";

                    case ZalriVia.AvailableLanguages.French:
                        return "Limite droite";

                    case ZalriVia.AvailableLanguages.Italian:
                        return "Limite destro";

                    case ZalriVia.AvailableLanguages.Korean:
                        return "우측 한계";

                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Høyre kant";

                    case ZalriVia.AvailableLanguages.Russian:
                        return "Правый предел";

                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Oikea raja";

                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Höger kant";

                    case ZalriVia.AvailableLanguages.Turkish:
                        return "Sağ sınır";
                }
                // Paired with Belrobex_BucketTeethLeftLimit. Both cover the same languages, so the
                // two limit labels always appear in the same language.
                return "Right limit";
            }
        }

        /// <summary>
        /// Same pattern as the other getters, written with the short SelectedLanguage and
        /// AvailableLanguages names that the using directive allows. Only Dutch and Norwegian are
        /// translated, and every other language gets "Backward".
        /// </summary>
        public string GNSS_Backward
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Achterwaarts";

                    case AvailableLanguages.Norwegian:
                        return "Bakover";
                }

                return "Backward";
            }
        }

        /// <summary>
        /// The switch has only a default label, so every value of SelectedLanguage returns "P&amp;R
        /// GNSS". The ampersand is part of the returned text. Because the default case returns,
        /// every path returns a value and no return is needed after the switch. To give a language
        /// its own text, add a case above the default.
        /// </summary>
        public string GNSS_BuiltInSensor
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    default:
                        return "P&R GNSS";
                }
            }
        }

        /// <summary>
        /// Only Dutch and Norwegian have a case, and all others get "GNSS connectors facing".
        /// </summary>
        public string GNSS_ConnectorsDirection
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Connectorzijde box wijst naar";

                    case AvailableLanguages.Norwegian:
                        return "GNSS retning konnektorer";
                }

                return "GNSS connectors facing";
            }
        }

        /// <summary>
        /// The English and Norwegian texts are identical to those of GNSS_ConnectorsDirection. Only
        /// the Dutch text differs between the two properties. Any language other than Dutch and
        /// Norwegian gets "GNSS connectors facing".
        /// </summary>
        public string GNSS_ConnectorsDirectionQuestion
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "De connectoren van de groene box steken richting";

                    case AvailableLanguages.Norwegian:
                        return "GNSS retning konnektorer";
                }

                return "GNSS connectors facing";
            }
        }
    }
}
