/*
 * Supplies localized interface text for a program update screen and a measurement verification
 * sequence, as read-only string properties on a partial class whose other parts hold the language
 * selection. Every getter switches on enumAvailableLanguages at the moment it is read and returns
 * a string literal for that language. Nothing is cached, so a change of language shows up on the
 * next read of any property. Languages without a case of their own, English among them, get
 * English wording, either from a default branch or from a return placed after the switch. The
 * properties share no state besides that language value, call nothing else, and can be read in any
 * order.
 */
namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
        /// <summary>
        /// Prompt telling the user to press the search button to look for a newer program version
        /// on the USB device. The English default quotes the label 'Search', which is exactly the
        /// English value of ProgramSettings_Search. Rewording that button label therefore means
        /// rechecking this sentence, or the prompt will name a button text that is not on screen.
        /// The result is never null or empty, because every branch returns a non-empty literal.
        /// </summary>
        internal string ProgramSettings_SearchForProgramUpdatesText
        {
            get
            {
                // Each case ends in its own return, so control never passes from one case into the
                // next, and the order of the cases has no bearing on the result. For example, with
                // Swedish selected the getter returns the sentence about the USB-stickan. Once the
                // language is switched to Danish, the same property returns the Danish sentence,
                // with no other call needed in between.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Stlač 'Hledej' pro vyhledání novější verze programu.";
                    case AvailableLanguages.Norwegian:
                        return "Trykk 'Søk' for å søke etter en ny programversjon på USB Hard Disken.";
                    case AvailableLanguages.Swedish:
                        return "Tryck 'Sök' för att söka efter ny programversion på USB-stickan.";
                    case AvailableLanguages.Danish:
                        return "Tryk 'Søg' for at søge efter en ny programversion på USB Hard Disken.";
                    case AvailableLanguages.Deutsch:
                        return "'Suchen' drücken, um auf der USB-Festplatte nach einer neuen Programmversion zu suchen.";
                    case AvailableLanguages.Dutch:
                        return "Zoeken";
                    case AvailableLanguages.Suomi:
                        return "Paina 'Etsi' etsiäksesi USB muistilta uuden ohjelmistoversion";
                    case AvailableLanguages.Espanol:
                        return "Pulse 'Buscar' para localizar un dispositvo USB con una nueva versión de software.";
                    case AvailableLanguages.French:
                        return "Pressez 'rechercher' pour trouver la clef USB pour une nouvelle version.";
                    case AvailableLanguages.Italian:
                        return "Premi 'cerca' per trovare una nuova versione nella chiavetta USB";
                    case AvailableLanguages.Russian:
                        return "Нажмите 'Поиск' для загрузки новой версии программы.";
                    case AvailableLanguages.Turkish:
                        return "USB cihazda yeni yazılım versiyonu aramak icin ara ya basın.";
                    case AvailableLanguages.Polish:
                        return "Wyszukuje";
                    case AvailableLanguages.Korean:
                        return "검색";
                    // Taken by English and by any enum value with no case above. A language added
                    // to the enum but not to this switch therefore shows this English sentence
                    // instead of failing or returning null.
                    default:
                        return "Press 'Search' to search the USB device for a new software version.";

                }
            }
        }

        /// <summary>
        /// Short heading for the program update area, built the same way as the prompt above: one
        /// return per listed language and an English default. The Dutch case returns the same text
        /// as the default, "Update software", so Dutch and English users see identical headings.
        /// Deleting the Dutch case would leave the Dutch result unchanged, while editing only the
        /// default would make the two differ.
        /// </summary>
        internal string ProgramSettings_ProgramUpdatesHeading
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Upgrade programu";
                    case AvailableLanguages.Norwegian:
                        return "Oppdater programmet";
                    case AvailableLanguages.Swedish:
                        return "Uppdatera programvaran";
                    case AvailableLanguages.Danish:
                        return "Opdater programmet";
                    case AvailableLanguages.Deutsch:
                        return "Programm aktualisieren";
                    case AvailableLanguages.Dutch:
                        return "Update software";
                    case AvailableLanguages.Suomi:
                        return "Päivitä ohjelmisto";
                    case AvailableLanguages.Espanol:
                        return "Actualizar software";
                    case AvailableLanguages.French:
                        return "Mise à jour du logiciel";
                    case AvailableLanguages.Italian:
                        return "Aggiorna il software";
                    case AvailableLanguages.Russian:
                        return "Обновить ПО";
                    case AvailableLanguages.Turkish:
                        return "yazılım guncelleme";
                    case AvailableLanguages.Polish:
                        return "Aktualizacja oprogramowania";
                    case AvailableLanguages.Korean:
                        return "소프트웨어 업데이트";
                    default:
                        return "Update software";

                }
            }
        }

        /// <summary>
        /// Label for the search action itself. This switch has twelve cases, and none of them is
        /// Polish or Korean, so both of those languages reach the default. Tracing Korean: no case
        /// matches and the getter returns "Search". Tracing Turkish: its own case matches and the
        /// getter returns "ara". Adding a case for either language changes only that language's
        /// output.
        /// </summary>
        internal string ProgramSettings_Search
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vyhledání";
                    case AvailableLanguages.Norwegian:
                        return "Søk";
                    case AvailableLanguages.Swedish:
                        return "Sök";
                    case AvailableLanguages.Danish:
                        return "Søg";
                    case AvailableLanguages.Deutsch:
                        return "Suchen";
                    case AvailableLanguages.Dutch:
                        return "Zoeken";
                    case AvailableLanguages.Suomi:
                        return "Etsi";
                    case AvailableLanguages.Espanol:
                        return "Buscar";
                    case AvailableLanguages.French:
                        return "Recherche";
                    case AvailableLanguages.Italian:
                        return "Cerca";
                    case AvailableLanguages.Russian:
                        return "Поиск";
                    case AvailableLanguages.Turkish:
                        return "ara";
                    // Reached by English, Polish, Korean and any other value not listed above.
                    default:
                        return "Search";

                }
            }
        }

        /// <summary>
        /// Progress message for the time while the program is being updated. The Deutsch case ends
        /// with the single ellipsis character, while the default and most other cases end with
        /// three full stops. Any code that trims or matches a trailing "..." on this text would
        /// treat Deutsch differently from the rest.
        /// </summary>
        internal string ProgramSettings_WaitWhileUpdatingProgramText
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Prosím, čekejte dokud program neukončí upgradování...";
                    case AvailableLanguages.Norwegian:
                        return "Vennligst vent mens programmet oppdateres...";
                    case AvailableLanguages.Swedish:
                        return "Vänligen vänta medan programvaran uppdateras...";
                    case AvailableLanguages.Danish:
                        return "Vent venligst mens programmet opdateres...";
                    case AvailableLanguages.Deutsch:
                        return "Bitte warten, während das Programm aktualisiert wird…";
                    case AvailableLanguages.Dutch:
                        return "Het programma wordt nu geupdated...";
                    case AvailableLanguages.Suomi:
                        return "Odota ohjelmistoa päivitetään...";
                    case AvailableLanguages.Espanol:
                        return "Por favor espere mientras el programa se actualiza....";
                    case AvailableLanguages.French:
                        return "Patientez pendant la mise à jour du programme...";
                    case AvailableLanguages.Italian:
                        return "Attendi l'aggiornamento del programma...";
                    case AvailableLanguages.Russian:
                        return "Подождите пока программа будет обновлена";
                    case AvailableLanguages.Turkish:
                        return "program update edilirken lütfen bekleyin.";
                    case AvailableLanguages.Polish:
                        return "Proszê czekaæ a¿ program zakoñczy aktualizacje...";
                    case AvailableLanguages.Korean:
                        return "프로그램이 업데이트 중입니다. 잠시 대기하세요...";
                    default:
                        return "Please wait while the program is being updated...";

                }
            }
        }

        /// <summary>
        /// Completion notice that links two events in order, as the English default words it: the
        /// main menu appears once the update succeeds, and only then is the USB device safe to
        /// remove. Any change to what the program shows after an update has to stay in line with
        /// this wording, since the text tells the user to wait for the main menu specifically.
        /// </summary>
        internal string ProgramSettings_WhenProgramUpdateSuccessfulText
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Jakmile bude dokonceno, bude to zobrazeno na displeji a následně můžete odpojit USB Flash disk.";
                    case AvailableLanguages.Norwegian:
                        return "Når oppdateringen av programmet er gjennomført, vil hovedmenyen vises. Det er da trygt å fjerne USB minnepennen.";
                    case AvailableLanguages.Swedish:
                        return "När programuppdateringen är klar visas huvudmenyn. USB-stickan kan då tas bort.";
                    case AvailableLanguages.Danish:
                        return "Når opdateringen af programmet er gennemført, vil hovedmenuen vises. Så kan USB Hard Disken fjernes.";
                    case AvailableLanguages.Deutsch:
                        return "Sobald das Programm aktualisiert wurde, wird das Hauptmenü angezeigt. Anschließend kann der USB-Stecker entfernt werden.";
                    case AvailableLanguages.Dutch:
                        return "Wanneer het updaten is gelukt dan ziet u het hoofdmenu in beeld verschijnen. U kunt de USB-stick op dat moment veilig verwijderen.";
                    case AvailableLanguages.Suomi:
                        return "Ohjelmisto on onnistuneesti päivitetty, kun päävalikko ilmestyy näytölle. Voit poistaa USB muistin turvallisesti sen jälkeen.";
                    case AvailableLanguages.Espanol:
                        return "Cuando se complete correctamente, se mostrará el menú principal y entonces podrá extraer el dispositivo USB de modo seguro.";
                    case AvailableLanguages.French:
                        return "Lorsqu'il est fini avec succès, le menu principal s'affiche. Il est alors prudent d'enlever le périphérique USB";
                    case AvailableLanguages.Italian:
                        return "Quando il procedimento sarà completato il programma tornerà al menù principale. A questo punto puoi rimuovere la chiavetta USB";
                    case AvailableLanguages.Russian:
                        return "После успешного завершения будет показано главное окно. После этого можете безопасно извлечь флеш карту.";
                    case AvailableLanguages.Turkish:
                        return "Tamamlandıgında,ana menu ekrana gelecek. Sonra USB cihazını cıkarabilirsiniz.";
                    case AvailableLanguages.Polish:
                        return "Po pomyœlnym zakoñczeniu, w menu g³ównym zostanie wyœwietlony komunikat. Mo¿na bêdzie bezpiecznie usun¹æ urz¹dzenie USB. ";
                    case AvailableLanguages.Korean:
                        return "업데이트가 완료되면 메인 메뉴가 표시됩니다. 확인 후 USB 메모리를 제거하세요.";
                    default:
                        return "When successfully completed, the main menu will be displayed. It is then safe to remove the USB device.";

                }
            }
        }

        /// <summary>
        /// Status text reporting that an older version was found. It forms a pair of outcome labels
        /// with ProgramSettings_NewVersionFound. Each of the two has a matching confirmation
        /// question in this class, ProgramSettings_ReplaceWithOlderVersionText and
        /// ProgramSettings_ReplaceWithNewVersionText. A language given a case in one of these four
        /// and not the others will mix its own wording with English in the same exchange.
        /// </summary>
        internal string ProgramSettings_OlderVersionFound
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nalezená starši verze";
                    case AvailableLanguages.Norwegian:
                        return "Eldre versjon funnet";
                    case AvailableLanguages.Swedish:
                        return "Äldre version hittades";
                    case AvailableLanguages.Danish:
                        return "Ældre version er fundet";
                    case AvailableLanguages.Deutsch:
                        return "Ältere Version gefunden";
                    case AvailableLanguages.Dutch:
                        return "Oudere versie gevonden";
                    case AvailableLanguages.Suomi:
                        return "Vanhempi versio löydetty";
                    case AvailableLanguages.Espanol:
                        return "Encontrada versión más antigua.";
                    case AvailableLanguages.French:
                        return "Ancienne version trouvé";
                    case AvailableLanguages.Italian:
                        return "Trovata vecchia versione";
                    case AvailableLanguages.Russian:
                        return "Более старая версия найдена";
                    case AvailableLanguages.Turkish:
                        return "eski versiyon bulundu.";
                    case AvailableLanguages.Polish:
                        return "Znaleziono starsz¹ wersje";
                    case AvailableLanguages.Korean:
                        return "이전 버전 발견";

                    // English has no case in this switch, so it always lands here, together with
                    // any language not listed.
                    default:
                        return "Older version found";

                }
            }
        }

        /// <summary>
        /// Status text reporting that a newer version was found, laid out like the older-version
        /// label above, with one return per language and an English default. Unlike
        /// ProgramSettings_NewVersion further down, the English text here includes the word
        /// "found". The two properties therefore give different strings even though they begin
        /// alike.
        /// </summary>
        internal string ProgramSettings_NewVersionFound
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nalezená nová verze";
                    case AvailableLanguages.Norwegian:
                        return "Ny versjon funnet";
                    case AvailableLanguages.Swedish:
                        return "Ny version hittades";
                    case AvailableLanguages.Danish:
                        return "Ny version er fundet";
                    case AvailableLanguages.Deutsch:
                        return "Neue Version gefunden";
                    case AvailableLanguages.Dutch:
                        return "Nieuwe versie";
                    case AvailableLanguages.Suomi:
                        return "Uusi versio löydetty";
                    case AvailableLanguages.Espanol:
                        return "Encontrada versión nueva.";
                    case AvailableLanguages.French:
                        return "Nouvelle version trouvé";
                    case AvailableLanguages.Italian:
                        return "Trovata nuova versione";
                    case AvailableLanguages.Russian:
                        return "Новая версия найдена";
                    case AvailableLanguages.Turkish:
                        return "yeni versiyon bulundu.";
                    case AvailableLanguages.Polish:
                        return "Nowa wersja";
                    case AvailableLanguages.Korean:
                        return "신규 버전";

                    // Reached by English and by every language that has no case in this switch.
                    default:
                        return "New version found";

                }
            }
        }

        /// <summary>
        /// Plain "new version" label. This getter has no default branch. The Czech and English
        /// cases only break out of the switch, and Polish and Korean have no case at all. All four
        /// therefore reach the return after the switch and get "New version", while each remaining
        /// listed language returns its own text directly.
        /// </summary>
        internal string ProgramSettings_NewVersion
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        // Czech breaks out instead of returning, so it receives the English text
                        // from the statement after the switch.
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Ny versjon";
                    case AvailableLanguages.English:
                        // English is listed only to break out. Removing this case would not change
                        // the result, because an unmatched value also leaves the switch and
                        // reaches the same return.
                        break;
                    case AvailableLanguages.Swedish:
                        return "Ny version";
                    case AvailableLanguages.Danish:
                        return "Ny version";
                    case AvailableLanguages.Deutsch:
                        return "Neue Version";
                    case AvailableLanguages.Dutch:
                        return "Nieuwe versie";
                    case AvailableLanguages.Suomi:
                        return "Uusi versio";
                    case AvailableLanguages.Espanol:
                        return "Versión nueva";
                    case AvailableLanguages.French:
                        return "Nouvelle version";
                    case AvailableLanguages.Italian:
                        return "Nuova versione";
                    case AvailableLanguages.Russian:
                        return "Новая версия";
                    case AvailableLanguages.Turkish:
                        return "yeni versiyon";
                }
                // Shared fallback for every case that breaks and every unmatched value. With no
                // default in the switch, this statement is the only thing that gives those paths a
                // value, and C# does not allow a getter path that ends without returning.
                return "New version";

            }
        }

        /// <summary>
        /// Current-version label, using the same break-and-fall-through layout as
        /// ProgramSettings_NewVersion, but with a different set of languages reaching the fallback.
        /// Here Polish and Korean have their own cases, while Czech, English and Danish break out.
        /// Tracing Danish: its case matches, breaks, and the return after the switch yields
        /// "Current version".
        /// </summary>
        internal string ProgramSettings_CurrentVersion
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        // Czech leaves the switch here and takes the English label from the final
                        // return.
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Nåværende versjon";
                    case AvailableLanguages.English:
                        break;
                    case AvailableLanguages.Swedish:
                        return "Aktuell version";
                    case AvailableLanguages.Danish:
                        // Danish also breaks out, so a Danish user sees this English label next to
                        // Danish text from the other properties.
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Aktuelle Version";
                    case AvailableLanguages.Dutch:
                        return "Huidige versie";
                    case AvailableLanguages.Suomi:
                        return "Nykyinen versio";
                    case AvailableLanguages.Espanol:
                        return "Versión actual";
                    case AvailableLanguages.French:
                        return "Version courante";
                    case AvailableLanguages.Italian:
                        return "Versione corrente";
                    case AvailableLanguages.Russian:
                        return "Текущая версия";
                    case AvailableLanguages.Turkish:
                        return "simdiki versiyon";
                    case AvailableLanguages.Polish:
                        return "Aktualna wersja";
                    case AvailableLanguages.Korean:
                        return "현재 버전";
                }

                // Returned for Czech, English, Danish and any enum value not matched above. This
                // is the only return on those paths, since the switch has no default.
                return "Current version";
            }
        }

        /// <summary>
        /// Confirmation question used before the current program is replaced with an older one.
        /// Every branch, the default included, contains a question mark, so the text can serve as a
        /// yes/no prompt in any language. Its counterpart for a newer version is the next property,
        /// and the two should keep the same set of language cases.
        /// </summary>
        internal string ProgramSettings_ReplaceWithOlderVersionText
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Jste si jisti, že chcete nahradit stávající program starší verzi?";
                    case AvailableLanguages.Norwegian:
                        return "Er du sikker på at du vil erstatte det nåværende programmet med en eldre versjon?";
                    case AvailableLanguages.Swedish:
                        return "Är det säkert att du vill ersätta nuvarande program med en äldre version?";
                    case AvailableLanguages.Danish:
                        return "Er du sikker på at du vil erstatte det nuværende program med en ældre version?";
                    case AvailableLanguages.Deutsch:
                        return "Sind Sie sicher, dass Sie das jetzige Programm durch eine ältere Version ersetzen möchten?";
                    case AvailableLanguages.Dutch:
                        return "Weet u zeker dat u het huidige programma wilt vervangen door een oudere versie?";
                    case AvailableLanguages.Suomi:
                        return "Oletko varma että haluat vaihtaa ohjelman vanhempaan versioon?";
                    case AvailableLanguages.Espanol:
                        return "¿Desea reemplazar el programa con una versión anterior?.";
                    case AvailableLanguages.French:
                        return "ETes vous sur de remplacer le programme existant par une ancienne version?";
                    case AvailableLanguages.Italian:
                        return "Sei sicuro di vole sovrascrivere il programma con una versione precedente?";
                    case AvailableLanguages.Russian:
                        return "Вы уверены, что хотите поменять текущую версию программы на более старую?";
                    case AvailableLanguages.Turkish:
                        return "var olan programı eski versiyonla degistirmek istediginden eminmisin?";
                    case AvailableLanguages.Polish:
                        return "Czy chcesz zastapiæ aktualn¹ wersje oprogramowania starsz¹ wersj¹?";
                    case AvailableLanguages.Korean:
                        return "기존 프로그램을 이전 버전으로 교체 할 까요?";

                    default:
                        return "Are you sure you want to replace the existing program with an older version?";

                }
            }
        }

        /// <summary>
        /// Confirmation question for replacing the current program with the new version. It mirrors
        /// the older-version question above, case for case, with the same fourteen listed languages
        /// and an English default. A language added to one of the two should be added to the other
        /// as well, so that both outcomes are asked in that language.
        /// </summary>
        internal string ProgramSettings_ReplaceWithNewVersionText
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Jste si jisti, že chcete nahradit stvajicí program novější verzi?";
                    case AvailableLanguages.Norwegian:
                        return "Vil du erstatte nåværende programversjon med den nye programversjonen?";
                    case AvailableLanguages.Swedish:
                        return "Är det säkert att du vill ersätta nuvarande program med en ny version?";
                    case AvailableLanguages.Danish:
                        return "Er du sikker på at du vil erstatte det nuværende program med en ny version?.";
                    case AvailableLanguages.Deutsch:
                        return "Sind Sie sicher, dass Sie das jetzige Programm durch eine neue Version ersetzen möchten?";
                    case AvailableLanguages.Dutch:
                        return "Wilt u het huidige programma gaan vervangen door de nieuwere versie?";
                    case AvailableLanguages.Suomi:
                        return "Oletko varma että haluat vaihtaa ohjelman uudempaan versioon?";
                    case AvailableLanguages.Espanol:
                        return "¿Desea reemplazar la versión actual con una versión nueva?.";
                    case AvailableLanguages.French:
                        return "Voulez vous remplacer le programme courant par une nouvelle version?";
                    case AvailableLanguages.Italian:
                        return "Sei sicuro di vole sovrascrivere il programma con una nuova versione?";
                    case AvailableLanguages.Russian:
                        return "Вы уверены, что хотите поменять текущую версию программы на новую?";
                    case AvailableLanguages.Turkish:
                        return "var olan programı yeni versiyonla degistirmek istermisin?";
                    case AvailableLanguages.Polish:
                        return "Czy chcesz zastapiæ aktualn¹ wersje oprogramowania nowsz¹?";
                    case AvailableLanguages.Korean:
                        return "현재 프로그램을 신규 프로그램 버전으로 교체 할 까요?";
                    default:
                        return "Do you want to replace the current program with the new program version?";

                }
            }
        }

        /// <summary>
        /// Label for excavators stored on the USB device. The English default ends with a colon, so
        /// the text reads as the lead-in to whatever is shown after it. Like the other getters, it
        /// depends only on the current language and returns a new literal choice on each read.
        /// </summary>
        internal string ProgramSettings_ExcavatorsOnUSBHardDisk
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Bagry na USB Flash disku:";
                    case AvailableLanguages.Norwegian:
                        return "Gravemaskiner på USB Hard Disk:";
                    case AvailableLanguages.Swedish:
                        return "Grävmaskiner på USB-sticka:";
                    case AvailableLanguages.Danish:
                        return "Gravemaskine på USB Hard Disk:";
                    case AvailableLanguages.Deutsch:
                        return "Bagger auf USB-Festplatte:";
                    case AvailableLanguages.Suomi:
                        return "Kaivinkoneet USB muistilla";
                    case AvailableLanguages.Dutch:
                        return "Kranen op USB-stick";
                    case AvailableLanguages.Espanol:
                        return " Excavadoras en dispositivo USB:";
                    case AvailableLanguages.French:
                        return "Pelle sur clef USB";
                    case AvailableLanguages.Italian:
                        return "Escavatori su USB";
                    case AvailableLanguages.Russian:
                        return "Экскаваторы на флеш-карте";
                    case AvailableLanguages.Turkish:
                        return " USB hard disk üzerinde ekskavator";
                    case AvailableLanguages.Polish:
                        return "Koparka on USB Hard Disk:";
                    case AvailableLanguages.Korean:
                        return "USB 메모리 굴삭기:";

                    default:
                        return "Excavators on USB Hard Disk:";
                }
            }
        }

        /// <summary>
        /// Heading for the verification sequence. The English default ends with a colon, as do
        /// several other cases, so it reads as a label placed before further content rather than as
        /// a sentence.
        /// </summary>
        internal string Verify_VerifySequence
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Ověření poradí:";
                    case AvailableLanguages.Norwegian:
                        return "Kontrollerings-sekvens:";
                    case AvailableLanguages.Swedish:
                        return "Kontrollprocedur:";
                    case AvailableLanguages.Danish:
                        return "Godkend-sekvens:";
                    case AvailableLanguages.Deutsch:
                        return "Kontroll-Sequenz:";
                    case AvailableLanguages.Dutch:
                        return "Controleer";
                    case AvailableLanguages.Suomi:
                        return "Vahvista jakso";
                    case AvailableLanguages.Espanol:
                        return "Verificar secuencia:";
                    case AvailableLanguages.French:
                        return "Séquence vérifiéé";
                    case AvailableLanguages.Italian:
                        return "Verifica sequenza";
                    case AvailableLanguages.Russian:
                        return "Проверьте последовательность:";
                    case AvailableLanguages.Turkish:
                        return "sıra dogrulaması";
                    case AvailableLanguages.Polish:
                        return "Kontrola";
                    case AvailableLanguages.Korean:
                        return "확인";

                    default:
                        return "Verify sequence:";

                }
            }
        }

        /// <summary>
        /// Longer description of the troubleshooting tests. The English default says the tests find
        /// which measurements or calibration values cause inaccurate readings, and that those
        /// values can be changed. Every branch returns a full literal, so this text is never built
        /// from shorter pieces, and each language's wording has to be edited in place.
        /// </summary>
        internal string Verify_ExplainTroubleShoot
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Contains tests designed to find out which measurements or calibration values are causing the system to make inaccurate measurements. Also provides you with the opportunity to change these values.";
                    case AvailableLanguages.Norwegian:
                        return "Inneholder tester som vil finne ut hvilke mål eller kalibreringsverdier det er som gjør at systemet ikke måler riktig. Gir også muligheten til å endre på disse verdiene.";
                    case AvailableLanguages.Swedish:
                        return "Innehåller tester som kommer att ge svar på vilka mått eller kalibreringsvärden som gör att systemet inte mäter rätt. Möjlighet ges även att ändra dessa värden.";
                    case AvailableLanguages.Danish:
                        return "Indholder test som vil finde ud af hvilket mål eller kalibreringsværdier der gør at systemet ikke måler rigtigt. Giver også muligheder for at ændre på de værdier.";
                    case AvailableLanguages.Deutsch:
                        return "Enthält Tester, der herausfindet, welche Maße oder Kalibrierwerte dafür verantwortlich sind, dass das System falsche Messwerte ermittelt. Bietet ebenfalls die Möglichkeit, diese Werte zu ändern.";
                    case AvailableLanguages.Dutch:
                        return "Bevat testen om te zien welke maatvoeringen of kalibratiewaardes incorrecte metingen veroorzaken. U kunt waardes wijzigen.";
                    case AvailableLanguages.Suomi:
                        return "Seuraavat testit on suunniteltu löytämään syyt mitkä kalibrointimittaukset aiheuttavat järjestelmän epätarkat mittaukset.";
                    case AvailableLanguages.Espanol:
                        return "Contiene tests diseñados para encontrar las medidas/valores de calibración que causen que el sistema mida incorrectamente. También permite modificar esos valores erróneos.";
                    case AvailableLanguages.French:
                        return "Contient des tests visant à déterminer laquelle des mesures ou des valeurs d'étalonnage sont à l'origine des mesures inexactes. Vous donne également la possibilité de modifier ces valeurs .";
                    case AvailableLanguages.Italian:
                        return "Contiene i test per scoprire se le misure o i valori di calibratura rendono il sistema inaffidabile. Inoltre è possibilie cambiare questi valori.";
                    case AvailableLanguages.Russian:
                        return "Содержит тесты, предназначенные для того, чтобы узнать, какие измерения или значения калибровки нужны системе, чтобы обеспечить точность измерений. Также предоставляют вам возможность изменить эти значения.";
                    case AvailableLanguages.Turkish:
                        return "sistemin hatalı olcumune neden olan olcum yada kalibrasyon degerlerini bulmak icin dizayn edilmis testleri icerir.Bu degerleri degistirmenize de imkan tanır.";
                    case AvailableLanguages.Polish:
                        return "Zawiera testy maj¹ce na celu sprawdzenie jakie pomiary lub wartoœci kalibracji s¹ przyczyn¹ niedok³adnoœci systemu. Równie¿ oferuje mo¿liwoœæ zmiany tych wartoœci. ";
                    case AvailableLanguages.Korean:
                        return "시스템의 부정확한 측정을 유발하는 측정 또는 켈리브레이션 값을 확인하는 테스트를 포함합니다. 이 값들을 변경 할 수 있습니다.";
                    default:
                        return "Contains tests designed to find out which measurements or calibration values are causing the system to make inaccurate measurements. Also provides you with the opportunity to change these values.";
                }
            }
        }

        /// <summary>
        /// Description of the verification option. Per the English default, it is a sequence that
        /// checks whether the system measures correctly, which sets it apart from the
        /// troubleshooting description above, where values can also be changed.
        /// </summary>
        internal string Verify_ExplainVerify
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Contains a sequence that will verify whether or not the system is measuring correctly.";
                    case AvailableLanguages.Norwegian:
                        return "Inneholder en sekvens som vil vise om systemet måler rett eller ei.";
                    case AvailableLanguages.Swedish:
                        return "Innehåller en test som visar om systemet mäter rätt.";
                    case AvailableLanguages.Danish:
                        return "Indholder en sekvens som vil vise om systemet måler rigtigt eller forkert.";
                    case AvailableLanguages.Deutsch:
                        return "Enthält eine Sequenz, die zeigt, ob das System richtig oder verkehrt misst.";
                    case AvailableLanguages.Dutch:
                        return "Bevat een string die controleert of het systeem wel of niet correct meet.";
                    case AvailableLanguages.Suomi:
                        return "Seuraavat jaksot vahvistavat mittaako järjestelmä oikein.";
                    case AvailableLanguages.Espanol:
                        return "Contine una secuencia para verificar que el sistema mide correctamente.";
                    case AvailableLanguages.French:
                        return "Contient une séquence qui permettra de vérifier si oui ou non le système mesure correctement.";
                    case AvailableLanguages.Italian:
                        return "Contiene una sequenza che verificherà indipendentemente dal fatto che il sistema stia misurando correttamente";
                    case AvailableLanguages.Russian:
                        return "Включает последовательность, проверяющая, точно ли измеряет система.";
                    case AvailableLanguages.Turkish:
                        return "sistemin dogru olcup olcmedigini dogrulayan duzeni icerir.";
                    case AvailableLanguages.Polish:
                        return "Zawiera sekwencjê, która sprawdzi, czy system dokonuje pomiaru poprawnie. ";
                    case AvailableLanguages.Korean:
                        return "시스템의 측정이 정확한 것인지 아닌지 확인하는 절차를 포함합니다.";
                    default:
                        return "Contains a sequence that will verify whether or not the system is measuring correctly.";
                }
            }
        }


        /// <summary>
        /// Explanatory sentence defining what the verification is, worded close to the description
        /// above but written as a statement about "this" sequence. The two properties are separate
        /// literals, so changing one does not change the other.
        /// </summary>
        internal string Verify_TellWhatVerificationIs
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "This is a sequence that will verify if the system is measuring accurately.";
                    case AvailableLanguages.Norwegian:
                        return "En test som kontrollerer om systemet måler nøyaktig";
                    case AvailableLanguages.Swedish:
                        return "En test som kontrollerar systemet om det mäter rätt.";
                    case AvailableLanguages.Danish:
                        return "En test som vil godkende systemet hvis det måler nøjaktig";
                    case AvailableLanguages.Deutsch:
                        return "Ein Test, der kontrolliert, ob das System exakt misst";
                    case AvailableLanguages.Dutch:
                        return "Dit is een string die controleert of het systeem correct meet.";
                    case AvailableLanguages.Suomi:
                        return "Tämä on jakso, joka vahvistaa mittaako järjestelmä tarkasti";
                    case AvailableLanguages.Espanol:
                        return "Esta secuencia verificará que el sistema mide correctamente.";
                    case AvailableLanguages.French:
                        return "Contient une séquence qui permettra de vérifier si le système est censé mesurer avec précision.";
                    case AvailableLanguages.Italian:
                        return "Questo comando verificherà se il sistema misura correttamente.";
                    case AvailableLanguages.Russian:
                        return "Это последовательность, которая будет проверять, если система измеряет точно.";
                    case AvailableLanguages.Turkish:
                        return "sistemin dogru calıstıgını dogrulayan bir duzendir.";
                    case AvailableLanguages.Polish:
                        return "Sprawdzenie czy system wykonuje pomiary poprawnie.";
                    case AvailableLanguages.Korean:
                        return "시스템의 측정이 정확한 것인지 확인하는 절차를 포함합니다.";
                    default:
                        return "This is a sequence that will verify if the system is measuring accurately.";
                }
            }
        }
        /// <summary>
        /// Short verify label. Like ProgramSettings_Search, this switch has no Polish or Korean
        /// case. Tracing Polish: no case matches and the default returns "Verify", while Italian
        /// matches its own case and returns "Verifica".
        /// </summary>
        internal string Verify_Verify
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Ověření";
                    case AvailableLanguages.Norwegian:
                        return "Kontrollere";
                    case AvailableLanguages.Swedish:
                        return "Kontrollera";
                    case AvailableLanguages.Danish:
                        return "Godkend";
                    case AvailableLanguages.Deutsch:
                        return "Kontrollieren";
                    case AvailableLanguages.Dutch:
                        return "Controleer";
                    case AvailableLanguages.Suomi:
                        return "Vahvista";
                    case AvailableLanguages.Espanol:
                        return "Verificar";
                    case AvailableLanguages.French:
                        return "Vérifié";
                    case AvailableLanguages.Italian:
                        return "Verifica";
                    case AvailableLanguages.Russian:
                        return "Проверка";
                    case AvailableLanguages.Turkish:
                        return "dogrula";
                    // Reached by English, Polish, Korean and any language not listed.
                    default:
                        return "Verify";
                }
            }
        }

        /// <summary>
        /// Instruction step from the verification sequence. Per the English default, the user rests
        /// the bucket tip on the ground at the angle shown in a picture, marks the touch point as
        /// A, and then presses Next. The text therefore relies on an accompanying picture, a point
        /// named A and a Next button, all of which must stay consistent with any change to this
        /// wording.
        /// </summary>
        internal string Verify_SetBucketOnGroundAndMark
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nastav spicku lzice na zem se sklonem podobnym na obrazku a oznac flek. Kduz se lzice dotkne zeme. Stlac 'Dalsi'";
                    case AvailableLanguages.Norwegian:
                        return "Sett skuffetippen på et punkt A med en vinkel lik den på bildet Merk punktet A hvor skuffetippen treffer bakken. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Placera skopspetsen på marken som bilden visar. Markera punkt A där spetsen vidrör marken. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "Sæt skovlforkant i jorden med en vinkel som på billedet. Mærk punktet A hvor skovlforkant træffer jorden. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Löffelspitze in einem Winkel wie auf der Abb. in das Becken stellen. Punkt A merken, an dem die Löffelspitze auf das Becken trifft. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Zet de bakpunt in de stand zoals getoond op de grond op punt A. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Aseta kauhan kärki maahan samassa kulmassa kuten kuvassa ja merkitse paikka A, missä kauhan kärki koskettaa maahan. Paina 'Seuraava'.";
                    case AvailableLanguages.Espanol:
                        return "Ponga la punta del cazo sobre el terreno en un ángulo similar al del dibujo, marque un punto 'A' donde la punta del cazo toque el suelo y pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Définir la pointe du godet au sol à un angle similaire à celui de l'image et marquer l'endroit, A, où l'extrémité du godet touche le sol. Appuyez sur Suivant";
                    case AvailableLanguages.Italian:
                        return "Metti la punta della benna a terra con un angolo simile a quello in figura e segna il punto A dove la punta tocca terra. Premi avanti.";
                    case AvailableLanguages.Russian:
                        return "Установите край ковша на землю под углом, подобным тому, как показано на рисунке, и пометьте точку, А, где край ковша касается земли. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return "resimdekine benzer bir acı ile kova ucunu yere ayarla,kova ucunun yere degdigi yeri A ile isaretle,İleri ye bas.";
                    case AvailableLanguages.Polish:
                        return "Ustaw zêby ³y¿ki na ziemi pod k¹tem zbli¿onym do tego z rysunku i oznaczy miejsce, A, gdzie ³y¿ka dotknie ziemi. NAciœnij Dalej.";
                    case AvailableLanguages.Korean:
                        return "버켓 팁을 그림과 같은 각도로 지면에 위치시키고 마크를 표시하세요. '다음'을 누르세요.";
                    // English and any language without a case above receive this instruction.
                    default:
                        return "Set the bucket tip on the ground at an angle similar to the one in the picture and mark the spot, A, where the bucket tip touches the ground. Press Next.";

                }
            }
        }


    }
}
