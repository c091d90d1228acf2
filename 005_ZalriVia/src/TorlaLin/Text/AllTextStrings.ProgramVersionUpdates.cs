/*
 * Supplies the display text for the update, search and system-backup settings messages, one
 * read-only string property per message, in each language of the AvailableLanguages enum. Every
 * getter reads SelectedLanguage on each call, switches on it and returns a fixed literal. A
 * language without a case leaves the switch and gets an English default, so no getter here returns
 * null or an empty string. Nothing is cached and no field is written, so a change to
 * SelectedLanguage shows on the next read of any property. Letters outside ASCII are written
 * either directly or as \x escapes, and some literals are joined with + around those escapes.
 */
using System;
using System.Linq;
using ZalriVia;

namespace TorlaLin.Text
{
    /// <summary>
    /// This class is to hold all text strings that may differ from language to language.
    /// Instead of scattering these around, which makes detecting all text and extracting it for translation to different languages
    /// difficult, we put them here. Also, any strings change when language is changed (ProgramSettings) can be found here in one place.
    /// This class is using properties to handle all text strings.
    /// </summary>
    public partial class AllTextStrings
    {
        #region Language specific text and strings
        /// <summary>
        /// Label for a month value. Danish has no case in this switch, so a Danish selection
        /// reaches the English default after the switch, as does any other enum value not named
        /// here.
        /// </summary>
        public string ProgramSettings_Month
        {
            get
            {
                // Each case returns at once, so no case can run on into the next. Anything
                // unmatched drops to the return after the switch.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Month";
                    // These escapes use the four-digit form, so the 's' after the first escape
                    // can't be read as part of it. A \x escape takes up to four hex digits.
                    case AvailableLanguages.Czech: return "M\x011Bs\x00ed\x010D";
                    case AvailableLanguages.Dutch: return "Maand";
                    case AvailableLanguages.Espanol: return "Mes:";                         // Checked
                    case AvailableLanguages.Suomi: return "Kuukausi";
                    case AvailableLanguages.French: return "Mois";
                    case AvailableLanguages.Deutsch: return "Monat";
                    case AvailableLanguages.Italian: return "Mese";
                    case AvailableLanguages.Korean: return "월"; // Googled
                    case AvailableLanguages.Norwegian: return "M\xe5ned";
                    case AvailableLanguages.Polish: return "Miesi\x00b9c";                          // Checked
                    case AvailableLanguages.Russian: return "\x041c\x0435\x0441\x044f\x0446";     // Checked
                    case AvailableLanguages.Swedish: return "Månad";
                    case AvailableLanguages.Turkish: return "ay";                           // Checked
                }
                
                // This default repeats the English case word for word. Changing the English
                // wording means editing both lines, or English and unlisted languages will show
                // different text.
                return "Month";
            }
        }
        /// <summary>
        /// Short label for a new version. Czech, Korean and Polish have no case here, unlike most
        /// other properties in this file, so those selections show the English text from the
        /// default.
        /// </summary>
        public string ProgramSettings_NewVersion
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "New version";
                    case AvailableLanguages.Dutch: return "Nieuwe versie";
                    case AvailableLanguages.Danish: return "Ny version";
                    // The \xf3 escape stops after two digits because the 'n' that follows is not a
                    // hex digit. A letter a to f in that spot would be taken into the escape.
                    case AvailableLanguages.Espanol: return "Versi\xf3n nueva";             // Checked
                    case AvailableLanguages.Suomi: return "Uusi versio";
                    case AvailableLanguages.French: return "Nouvelle version";
                    case AvailableLanguages.Deutsch: return "Neue Version";
                    case AvailableLanguages.Italian: return "Nuova versione";
                    case AvailableLanguages.Norwegian: return "Ny versjon";
                    case AvailableLanguages.Russian: return "Новая версия";               // Checked
                    case AvailableLanguages.Swedish: return "Ny version";
                    case AvailableLanguages.Turkish: return "yeni versiyon";                       // Checked
                }
                
                // Same text as the English case above; keep the two in step when rewording.
                return "New version";
            }
        }
        /// <summary>
        /// Message for a newer version found. All fifteen languages that appear anywhere in this
        /// file have a case here, so the default serves only enum values that none of these
        /// switches names.
        /// </summary>
        public string ProgramSettings_NewVersionFound
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "New version found";
                    // Each two-digit \xe1 is followed by a space, so neither escape absorbs a
                    // following letter.
                    case AvailableLanguages.Czech: return "Nalezen\xe1 nov\xe1 verze"; // Googled
                    case AvailableLanguages.Dutch: return "Nieuwe versie gevonden";
                    case AvailableLanguages.Danish: return "Ny version er fundet";
                    case AvailableLanguages.Espanol: return "Encontrada versi\xf3n nueva."; // Checked
                    case AvailableLanguages.Suomi: return "Uusi versio l\xf6ydetty";
                    case AvailableLanguages.French: return "Nouvelle version trouv\x00E9";
                    case AvailableLanguages.Deutsch: return "Neue Version gefunden";
                    case AvailableLanguages.Italian: return "Trovata nuova versione";
                    case AvailableLanguages.Korean: return "신규 버전"; // Googled
                    case AvailableLanguages.Norwegian: return "Ny versjon funnet";
                    case AvailableLanguages.Polish: return "Nowa wersja";
                    case AvailableLanguages.Russian: return "Новая версия найдена";
                    case AvailableLanguages.Swedish: return "Ny version hittades";
                    case AvailableLanguages.Turkish: return "yeni versiyon bulundu.";                       // Checked
                }

                // Copy of the English case text; both lines must change together.
                return "New version found";
            }
        }
        /// <summary>
        /// Message for an update that left the version unchanged. Czech, Espanol, French, Italian,
        /// Korean, Polish, Russian and Turkish have no case, so they get the same English sentence
        /// as the stacked labels below, through the default.
        /// </summary>
        public string ProgramSettings_NewVersionStillTheSame
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // Empty case labels stacked in C# share the next statement. English, Deutsch
                    // and Danish therefore all return the one English sentence, and Deutsch and
                    // Danish get no translation of their own.
                    case AvailableLanguages.English:
                    case AvailableLanguages.Deutsch:
                    case AvailableLanguages.Danish:
                        return "Software version still the same as before update";
                    case AvailableLanguages.Dutch:
                        return "Softwareversie ongewijzigd t.o.v. voor de update";
                    case AvailableLanguages.Norwegian:
                        return "Programversjon den samme som f\xf8r oppdatering";
                    case AvailableLanguages.Suomi:
                        // Every \xe4 here is followed by 'i', 'm' or the end of the literal, so
                        // each escape ends after its two digits.
                        return "Ohjelmiston versio sama kuin ennen p\xe4ivitt\xe4mist\xe4";
                    case AvailableLanguages.Swedish:
                        return "Mjukvaruversion är samma som före uppdatering";
                }

                // Identical to the stacked English return above; a rewording must be made in both
                // places.
                return "Software version still the same as before update";
            }
        }
        /// <summary>
        /// Error text for an import from the USB device whose files were not accepted. Every
        /// translation names the update folder 'ZalriVia_Update' literally. If that folder name
        /// ever changes in the import code, each language string must be edited by hand, since none
        /// of them builds the name from a shared constant.
        /// </summary>
        public string ProgramSettings_NoValidImportFileDetectedText
        {
            // English and Czech share one return through stacked labels. Any enum value without a
            // case gets that same English message from the default at the end of the getter.
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                    case AvailableLanguages.Czech:
                        return "File import cannot be performed. The filesMetaData on the USB device are not valid. If you are trying to update the program, please ensure that the version of the filesMetaData in the 'ZalriVia_Update' folder is identical.";
                    case AvailableLanguages.Dutch:
                        return "Importeren lukt helaas niet. De files op de USB-stick zijn niet geldig. Check of de versies vd filesMetaData in de het mapje 'ZalriVia_Update' hetzelfde zijn.";
                    case AvailableLanguages.Danish:
                        return "Import af filer kan ikke udføres. Fileren på USB Hard Disk er ikke gyldige. Hvis du prøver at opdatere programmet, så forsikre dig at versionen af filerne i 'ZalriVia_Update' mappen er identiske.";
                    case AvailableLanguages.Espanol:
                        return "No se pudieron importar ficheros. Los ficheros en el dispositivo USB no son válidos. Si intenta actualizar el programa, por favor asegúrese de que la versión de los ficheros en la carpeta 'ZalriVia_Actualización' sea idéntica.";
                    case AvailableLanguages.Suomi:
                        return "Tiedostoa ei voitu tuoda. Tiedostot USB muistilla eiv\xe4t ole oikein. Jos yrit\xe4t p\xe4ivitt\xe4\xe4 ohjelmistoa varmista, ett\xe4 tiedostoversio 'ZalriVia_Update' tiedosto on identtinen.";
                    case AvailableLanguages.French:
                        return "Fichier d'importation ne peut être effectuée. Les fichiers sur le périphérique USB ne sont pas valides. Si vous essayez de mettre à jour le programme, s'il vous plaît assurer vous que la version des fichiers dans le dossier 'ZalriVia_Update' 'est identique";
                    case AvailableLanguages.Deutsch:
                        return "Dateiimport kann nicht ausgeführt werden, da die Dateien auf dem USB-Stecker ungültig sind. Falls Sie versuchen, das Programm zu aktualisieren, stellen Sie sicher, dass die Dateiversionen im Ordner 'ZalriVia_Update' identisch sind.";
                    case AvailableLanguages.Italian:
                        return "Impossibile importare il file. Il file di origine non è corretto. Se stai provando ad aggiornare il programma assicurati che la versione nella cartella 'ZalriVia_Update' sia giusta.";
                    case AvailableLanguages.Korean:
                        return "파일 불러오기 불가능. USB 메모리의 파일이 무효합니다. 만약 프로그램 업데이트의 경우라면 'ZalriVia_Update'의 파일 버전을 확인하세요."; // Googled
                    case AvailableLanguages.Norwegian:
                        return "Import av filer kan ikke utføres. Filene på USB minnepennen er ikke gyldige. Hvis du prøver å oppdatere programmet, så forsikre deg om at versjonen av filene i 'ZalriVia_Update' mappa er identisk.";
                    case AvailableLanguages.Polish:
                        // The literal is split right after \xbf because the next letter, 'e', is a
                        // hex digit. As one literal, the escape would take 'e' as a third digit
                        // and yield one different character instead of two. Joining the two
                        // constants with + keeps the returned text as intended.
                        return "Import nie mo\xbf" + "e by\xe6 dokonany. Dane na dysku USB s\xb9 nie poprawne. If you are trying to update the program, please ensure that the version of the filesMetaData in the 'ZalriVia_Update' folder is identical.";
                    case AvailableLanguages.Russian:
                        return "Импорт файла не может быть осуществлен. Файлы на флеш-карте не верны. Если Вы пытаетесь обновить программу, убедитесь, что версия файлов в папке 'ZalriVia_Update' та же самая.";
                    case AvailableLanguages.Swedish:
                        return "Import av filer kan inte genomföras. Filerna på USB-stickan inte giltliga. Om du försöker uppdatera programvaran, försäkra dig om att versionen av filerna i mappen 'ZalriVia_Update' är identiska.";
                    case AvailableLanguages.Turkish:
                        return "Dosya importu yapılamıyor.USB cihazı uzerindeki dosyalar gecerli degil.programı update etmeye calısırsanız,'ZalriVia_Update'klasoru icindeki dosya versiyonunun benzer oldugundan emin olun.";
                }

                // Same message as the English and Czech case; an edit to one must be copied to the
                // other.
                return "File import cannot be performed. The filesMetaData on the USB device are not valid. If you are trying to update the program, please ensure that the version of the filesMetaData in the 'ZalriVia_Update' folder is identical.";
            }
        }
        /// <summary>
        /// Message for an older version found. Like the newer-version message, it has a case for
        /// every one of the fifteen languages named in this file, so only unnamed enum values reach
        /// the default.
        /// </summary>
        public string ProgramSettings_OlderVersionFound
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Older version found";
                    // The \x0161 escape is already four digits long, so the 'i' after it stays a
                    // separate letter.
                    case AvailableLanguages.Czech: return "Nalezen\xe1 star\x0161i verze";
                    case AvailableLanguages.Dutch: return "Oudere versie gevonden";
                    case AvailableLanguages.Danish: return "Ældre version er fundet";
                    case AvailableLanguages.Espanol: return "Encontrada versi\xf3n m\xe1s antigua.";    // Checked
                    case AvailableLanguages.Suomi: return "Vanhempi versio l\xf6ydetty";
                    case AvailableLanguages.French: return "Ancienne version trouvé";
                    case AvailableLanguages.Deutsch: return "Ältere Version gefunden";
                    case AvailableLanguages.Italian: return "Trovata vecchia versione";
                    case AvailableLanguages.Korean: return "이전 버전 발견"; // Googled
                    case AvailableLanguages.Norwegian: return "Eldre versjon funnet";
                    // The two-digit \xb9 is followed by a space, so the escape ends where
                    // intended.
                    case AvailableLanguages.Polish: return "Znaleziono starsz\xb9 wersje";      // Checked
                    case AvailableLanguages.Russian: return "Более старая версия найдена";
                    case AvailableLanguages.Swedish: return "Äldre version hittades";
                    case AvailableLanguages.Turkish: return "eski versiyon bulundu.";                   // Checked
                }

                // English default, worded the same as the English case above.
                return "Older version found";
            }
        }
        /// <summary>
        /// Heading for the update section. English and Dutch share the English phrase through
        /// stacked labels, and the default returns that same phrase. Rewording it for English also
        /// changes what Dutch users see.
        /// </summary>
        public string ProgramSettings_ProgramUpdatesHeading
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                    case AvailableLanguages.Dutch:    // Checked
                        return "Update software";
                    case AvailableLanguages.Czech: return "Upgrade programu";
                    case AvailableLanguages.Danish: return "Opdater programmet";
                    case AvailableLanguages.Espanol: return "Actualizar software";    // Checked
                    // The four-digit \x00e4 escapes stop at their fourth digit, so the 'v' and the
                    // space after them are read as ordinary characters.
                    case AvailableLanguages.Suomi: return "P\x00e4ivit\x00e4 ohjelmisto";
                    case AvailableLanguages.French: return "Mise à jour du logiciel";
                    case AvailableLanguages.Deutsch: return "Programm aktualisieren";
                    case AvailableLanguages.Italian: return "Aggiorna il software";
                    case AvailableLanguages.Korean: return "소프트웨어 업데이트"; // Googled
                    case AvailableLanguages.Norwegian: return "Oppdater programmet";
                    case AvailableLanguages.Polish: return "Aktualizacja oprogramowania";   // Checked
                    case AvailableLanguages.Russian: return "Обновить ПО";                   // Checked
                    case AvailableLanguages.Swedish: return "Uppdatera programvaran";
                    case AvailableLanguages.Turkish: return "yazılım guncelleme";              // Checked
                }
                return "Update software";
            }
        }

        /// <summary>
        /// Question asking whether to replace the program with a newer version. Every one of the
        /// fifteen languages in this file has its own case, so the default is reached only by enum
        /// values none of these switches name.
        /// </summary>
        public string ProgramSettings_ReplaceWithNewVersionText
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Do you want to replace the current program with the new program version?";
                    // Two-digit escapes such as \xed end here because a space follows them. The
                    // four-digit ones end after their fourth digit whatever letter comes next.
                    case AvailableLanguages.Czech: return "Jste si jisti, \x017ee chcete nahradit stvajic\xed program nov\x011Bj\x0161\x00ed verzi?";
                    case AvailableLanguages.Dutch: return "Wilt u het huidige programma gaan vervangen door de nieuwere versie?";
                    case AvailableLanguages.Danish: return "Er du sikker p\xe5 at du vil erstatte det nuv\xe6rende program med en ny version?.";
                    case AvailableLanguages.Espanol: return "¿Desea reemplazar la versión actual con una versión nueva?.";                                        // Checked
                    // \xe4 is followed by a space, so it ends after two digits.
                    case AvailableLanguages.Suomi: return "Oletko varma ett\xe4 haluat vaihtaa ohjelman uudempaan versioon?";
                    case AvailableLanguages.French: return "Voulez vous remplacer le programme courant par une nouvelle version?";
                    case AvailableLanguages.Deutsch: return "Sind Sie sicher, dass Sie das jetzige Programm durch eine neue Version ersetzen möchten?";
                    case AvailableLanguages.Italian: return "Sei sicuro di vole sovrascrivere il programma con una nuova versione?";
                    case AvailableLanguages.Korean: return "현재 프로그램을 신규 프로그램 버전으로 교체 할 까요?";                                               // Googled
                    case AvailableLanguages.Norwegian: return "Vil du erstatte nåværende programversjon med den nye programversjonen?";
                    case AvailableLanguages.Polish: return "Czy chcesz zastapi\xe6 aktualn\xb9 wersje oprogramowania nowsz\xb9?";                            // Checked
                    case AvailableLanguages.Russian: return "Вы уверены, что хотите поменять текущую версию программы на новую?";                              // Checked
                    case AvailableLanguages.Swedish: return "Är det säkert att du vill ersätta nuvarande program med en ny version?";
                    case AvailableLanguages.Turkish: return "var olan programı yeni versiyonla degistirmek istermisin?";                // Checked
                }

                // Default text, equal to the English case; keep both in step.
                return "Do you want to replace the current program with the new program version?";
            }
        }
        /// <summary>
        /// Downgrade counterpart of the newer-version question, with a case for all fifteen
        /// languages. The two questions are separate properties, so a wording change to one is not
        /// carried over to the other.
        /// </summary>
        public string ProgramSettings_ReplaceWithOlderVersionText
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Are you sure you want to replace the existing program with an older version?";
                    // Mixed escapes: each \x00e1, \x00ed and \x0161 is four digits long, so the
                    // letters after them are never taken into the escape.
                    case AvailableLanguages.Czech: return "Jste si jisti, \x017ee chcete nahradit st\x00e1vaj\x00edc\x00ed program star\x0161\x00ed verzi?";
                    case AvailableLanguages.Dutch: return "Weet u zeker dat u het huidige programma wilt vervangen door een oudere versie?";
                    case AvailableLanguages.Danish: return "Er du sikker på at du vil erstatte det nuværende program med en ældre version?";
                    case AvailableLanguages.Espanol: return "¿Desea reemplazar el programa con una versión anterior?.";               // Checked
                    case AvailableLanguages.Suomi: return "Oletko varma ett\xe4 haluat vaihtaa ohjelman vanhempaan versioon?";
                    case AvailableLanguages.French: return "ETes vous sur de remplacer le programme existant par une ancienne version?";
                    case AvailableLanguages.Deutsch: return "Sind Sie sicher, dass Sie das jetzige Programm durch eine ältere Version ersetzen möchten?";
                    case AvailableLanguages.Italian: return "Sei sicuro di vole sovrascrivere il programma con una versione precedente?";
                    case AvailableLanguages.Korean: return "기존 프로그램을 이전 버전으로 교체 할 까요?"; // Googled
                    case AvailableLanguages.Norwegian: return "Er du sikker på at du vil erstatte det nåværende programmet med en eldre versjon?";
                    // Each \xe6 and \xb9 here is followed by a space, 'w' or '?', none of them hex
                    // digits, so every escape ends after two digits.
                    case AvailableLanguages.Polish: return "Czy chcesz zastapi\xe6 aktualn\xb9 wersje oprogramowania starsz\xb9 wersj\xb9?"; // Checked
                    case AvailableLanguages.Russian: return "Вы уверены, что хотите поменять текущую версию программы на более старую?";                  // Checked
                    case AvailableLanguages.Swedish: return "Är det säkert att du vill ersätta nuvarande program med en äldre version?";
                    case AvailableLanguages.Turkish: return "var olan programı eski versiyonla degistirmek istediginden eminmisin?";          // Checked
                }
                // English default matching the English case word for word.
                return "Are you sure you want to replace the existing program with an older version?";
            }
        }
        /// <summary>
        /// Restart prompt. Only Dutch and Norwegian have cases. English and every other language,
        /// including those translated in the other properties, show the English text after the
        /// switch.
        /// </summary>
        public string ProgramSettings_RestartSystem
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: return "Druk op 'OK' om het beeldscherm opnieuw te starten";
                    case AvailableLanguages.Norwegian: return "Trykk 'OK' for å starte datamaskina på nytt";
                }
                // The only English wording of this prompt. There is no English case above, so
                // English edits go on this line alone.
                return "Push 'OK' to restart computer";
            }
        }
        /// <summary>
        /// Word for the search action. Korean and Polish have no case here and show the English
        /// word from the default.
        /// </summary>
        public string ProgramSettings_Search
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Search";
                    case AvailableLanguages.Czech: return "Vyhled\xe1n\xed";
                    case AvailableLanguages.Dutch: return "Zoeken";
                    case AvailableLanguages.Danish: return "Søg";
                    case AvailableLanguages.Espanol: return "Buscar";         // Checked
                    case AvailableLanguages.Suomi: return "Etsi";
                    case AvailableLanguages.French: return "Recherche";
                    case AvailableLanguages.Deutsch: return "Suchen";
                    case AvailableLanguages.Italian: return "Cerca";
                    // \xf8 ends before 'k', which is not a hex digit, so the result is two
                    // characters.
                    case AvailableLanguages.Norwegian: return "S\xf8k";
                    case AvailableLanguages.Russian: return "Поиск";          // Checked
                    case AvailableLanguages.Swedish: return "Sök";
                    case AvailableLanguages.Turkish: return "ara";
                }

                return "Search";
            }
        }
        /// <summary>
        /// Instruction text that quotes the search action's name inside each string. The quoted
        /// word is typed into each literal and not read from ProgramSettings_Search, so renaming
        /// that label needs a matching edit in every language here.
        /// </summary>
        public string ProgramSettings_SearchForProgramUpdatesText
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Press 'Search' to search the USB device for a new software version.";
                    case AvailableLanguages.Czech: return "Stla\x010D 'Hledej' pro vyhled\xe1n\xed nov\x011Bj\x0161\x00ed verze programu.";
                    case AvailableLanguages.Dutch: return "Druk 'Zoeken' om op de USB naar nieuwe software-updates te zoeken.";
                    case AvailableLanguages.Danish: return "Tryk 'Søg' for at søge efter en ny programversion på USB Hard Disken.";
                    case AvailableLanguages.Espanol: return "Pulse 'Buscar' para localizar un dispositvo USB con una nueva versión de software.";       // Checked
                    // Splitting after \xe4 makes no difference in this case, since 'k' is not a
                    // hex digit. The split matters only where a hex digit follows an escape.
                    case AvailableLanguages.Suomi: return "Paina 'Etsi' etsi\xe4" +"ksesi USB muistilta uuden ohjelmistoversion";
                    case AvailableLanguages.French: return "Pressez 'rechercher' pour trouver la clef USB pour une nouvelle version.";
                    case AvailableLanguages.Deutsch: return "'Suchen' drücken, um auf der USB-Festplatte nach einer neuen Programmversion zu suchen.";
                    case AvailableLanguages.Italian: return "Premi 'cerca' per trovare una nuova versione nella chiavetta USB";
                    case AvailableLanguages.Korean: return "검색"; // Googled
                    case AvailableLanguages.Norwegian: return "Trykk 'Søk' for å søke etter en ny programversjon på USB Hard Disken.";
                    case AvailableLanguages.Polish: return "Wyszukuje";                     // Checked
                    case AvailableLanguages.Russian: return "Нажмите 'Поиск' для загрузки новой версии программы.";      // Checked
                    case AvailableLanguages.Swedish: return "Tryck 'Sök' för att söka efter ny programversion på USB-stickan.";
                    case AvailableLanguages.Turkish: return "USB cihazda yeni yazılım versiyonu aramak icin ara ya basın.";                   // Checked
                }
                // Default text, the same as the English case.
                return "Press 'Search' to search the USB device for a new software version.";
            }
        }
        /// <summary>
        /// Label for system backup. English and Danish share one return. Norwegian and Polish
        /// return the same English words from their own cases, so rewording the English label means
        /// editing those two lines and the default as well.
        /// </summary>
        public string ProgramSettings_SystemBackup
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                        return "System backup";
                    case AvailableLanguages.Czech: return "Z\xe1lohov\xe1n\xed syst\xe9mu";
                    case AvailableLanguages.Dutch: return "Systeem backup";
                    case AvailableLanguages.Espanol: return "Copia seguridad del sistema";   // Checked
                    // The + join here doesn't change the result, since 'n' is not a hex digit.
                    // Both pieces are constants and return as one fixed string.
                    case AvailableLanguages.Suomi: return "J\xe4rjestelm\xe4" +"n varmuuskopio";
                    case AvailableLanguages.French: return "Sauvegarde du syst\xe8me";
                    case AvailableLanguages.Deutsch: return "Systembackup";
                    case AvailableLanguages.Italian: return "Backup di sistema";
                    case AvailableLanguages.Korean: return "시스템 백업";
                    case AvailableLanguages.Norwegian: return "System backup";
                    case AvailableLanguages.Polish: return "System backup";
                    case AvailableLanguages.Russian: return "Системный резерв";   // Checked
                    case AvailableLanguages.Swedish: return "Systembackup";
                    case AvailableLanguages.Turkish: return "Sist.yedegi";                   // Checked
                }

                // Default text, equal to the shared English and Danish return above.
                return "System backup";
            }
        }
        /// <summary>
        /// Error text after a failed backup. Polish has no case in this switch, so a Polish
        /// selection gets the English text from the default, even though the backup label above has
        /// a Polish case.
        /// </summary>
        public string ProgramSettings_SystemBackupFailedText
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "System backup failed. Please ensure that the USB Hard Disk is properly connected.";
                    case AvailableLanguages.Czech: return "Z\xe1loha syst\xe9mu se nezda\x0159ila, zajistit znovu zapojen\xed USB Flash disku.";
                    case AvailableLanguages.Dutch: return "Systeem backup is mislukt. Check of de USB-stick goed is ingestoken.";
                    case AvailableLanguages.Danish: return "System backup blev afbrudt. Kontroler venligst at USB Hard Disken er rigtigt tilsluttet.";
                    case AvailableLanguages.Espanol: return "Fallo realizando copia de seguridad. Por favor, asegúrese de que el dispositivo USB está conectado correctamente.";  //Checked
                    // Three constant pieces joined with +. Each \xe4 is followed by a space, 'n',
                    // 'o' or the end of a piece, none of them hex digits, so the text reads the
                    // same as one unbroken literal.
                    case AvailableLanguages.Suomi: return "J\xe4rjestelm\xe4n varmuuskopionti ep\xe4" + "onnistui. Varmista ett\xe4" +" USB muisti on kytketty oikein.";
                    case AvailableLanguages.French: return "La sauvegarde a échoué. Vérifié que la clef USB soit bien connéctée.";
                    case AvailableLanguages.Deutsch: return "Systembackup wurde unterbrochen. Bitte vergewissern Sie sich, dass die USB-Festplatte richtig angeschlossen ist.";
                    case AvailableLanguages.Italian: return "Backup fallito. Assicurati che la chiavetta USB sia inserita e riconosciuta.";
                    case AvailableLanguages.Korean: return "시스템 백업 실패. USB 메모리 연결을 확인하세요."; // Googled
                    case AvailableLanguages.Norwegian: return "System backup ble avbrutt. Vennligst forsikre deg om at en USB Hard Disk er ordentlig tilkoblet.";
                    case AvailableLanguages.Russian: return "Ошибка резерва системы. Убедитесь, что флеш карта правильно подключена.";         // Checked
                    case AvailableLanguages.Swedish: return "Systembackupen avbröts. Kontrollera att USB-stickan är riktigt ansluten.";
                    case AvailableLanguages.Turkish: return "Sistem back up yapılamadı. USB hard diskin dogru baglandıgından emin olun.";                      //Checked
                }

                // Default text, worded exactly as the English case above.
                return "System backup failed. Please ensure that the USB Hard Disk is properly connected.";
            }
        }
        #endregion
    }
}
