/*
 * Supplies the user-facing messages for backing up, importing and updating program settings over a
 * USB drive, with one read-only string property per message. Every getter switches on
 * this.enumAvailableLanguages and returns a literal for that language. Nothing is cached, so a
 * change to that value shows on the very next read. Values with no case of their own, such as
 * English in most of the properties, take the default branch and get the English text. Every
 * branch returns a non-empty literal, so callers never receive null or an empty string from these
 * getters.
 */
namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
        /// <summary>
        /// Returns the long explanation of system import: every setting, for instance machine and
        /// bucket measurements, is read from the USB drive and the current settings are replaced.
        /// Czech, Polish and any value without its own case all return the same English sentence,
        /// held as three separate literals, so editing that sentence means editing all three by
        /// hand.
        /// </summary>
        internal string ProgramSettings_SystemImportInformationText
        {
            // There is no setter beside this getter, so the returned text can change only when the
            // language value read by the switch below changes.
            get
            {
                // C# takes the default section only when no case label matches, whatever its
                // position. Placing default second therefore does not hide the cases after it; for
                // example, Norwegian still reaches its own return further down.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "System import provides you with the opportunity to import (i.e. download and use) all program settings such as excavator and bucket measurements from a USB Hard Disk. WARNING: All current settings will be overwritten.";
                    // Reached by any value that has no case here, including English and any
                    // integer cast to the enum that names no member, since the switch matches by
                    // equality alone.
                    default:
                        return "System import provides you with the opportunity to import (i.e. download and use) all program settings such as excavator and bucket measurements from a USB Hard Disk. WARNING: All current settings will be overwritten.";
                    case AvailableLanguages.Norwegian:
                        return "System import gir deg muligheten til å importere (dvs laste inn og ta i bruk) alle programinnstillinger som f.eks gravemaskiner med tilhørende maskinmål og skuffemål fra en USB Hard Disk. ADVARSEL: Alle nåværende innstillinger vil bli overskrevet.";
                    case AvailableLanguages.Swedish:
                        return "System import ger dig möjlighet att läsa in samtliga inställningar såsom maskindata, skopmått etc från en USB-sticka. VARNING: Samtliga befintliga inställningar kommer att skrivas över.";
                    case AvailableLanguages.Danish:
                        // The Danish literal ends in a space that the others lack. The getter
                        // returns it untrimmed, so any layout or string comparison using this text
                        // sees that extra character.
                        return "System import giver dig mulighed for at impotere ( dvs lægge ind og tage i brug) alle programindstillinger som f.eks gravemaskiner med tilhørende maskinmål og skovlmål fra en USB Hard Disk. ADVARSEL: alle nuværende indstillinger vil blive overskrevet. ";
                    case AvailableLanguages.Deutsch:
                        return "Unter Systemimport ist es möglich, alle Programmeinstellungen zu importieren (d.h. herunterzuladen und anzuwenden), z.B. Bagger mit zugehörigen Maschinen- und Löffelmaßen von einer USB-Festplatte. ACHTUNG: Alle derzeitigen Einstellungen werden überschrieben.";
                    case AvailableLanguages.Dutch:
                        return "Systeem importeren is enkel te gebruiken als NOODoplossing. U importeert hiermee 1 op 1 alles vanaf USB-stick. LET OP: Alle huidige instellingen van machines en scherm zullen worden overschreven door dat wat er als backup op de USB-stick staat!";
                    case AvailableLanguages.Suomi:
                        return "Järjestelmän palautus mahdollistaa palauttaa aikaisemmat asetukset, kuten kaivinkoneiden ja kauhojen mittaukset. VAROITUS: Kaikki järjestelmässä olevat tiedot ylikirjoitetaan.";
                    case AvailableLanguages.Espanol:
                        return "El sistema de importación le permitirá importar los ajustes del programa como, medidas de excavadora, cazos, etc., desde un dispositivo USB (p.ej.: importar para usar ahora). AVISO: Todos los ajustes actuales de la computadora serán sobrescritos.";
                    case AvailableLanguages.French:
                        // Apostrophes inside these double-quoted literals need no escape in C#;
                        // only a double quote or a backslash would.
                        return "L'importation du système vous fournit l'occasion d' importer (c.-à-téléchargement et l'utilisation) tous les paramètres du programme tels que les mesures pelle et du godet à partir d'un clef USB. AVERTISSEMENT: Tous les paramètres actuels seront remplacés .";
                    case AvailableLanguages.Italian:
                        return "Importazione di sistema offre la possibilità di importare tutte le impostazioni del programma come escavatori e le benne da un disco rigido USB. ATTENZIONE: tutte le impostazioni correnti verranno sovrascritte.";
                    case AvailableLanguages.Russian:
                        return "Импорт системы обеспечивает Вас возможностью импортировать (т.е. загружать и использовать) все установки программы, такие как измерения на экскаваторе и ковше, из флеш карты. ВНИМАНИЕ: Все текущие настройки будут перезаписаны.";
                    case AvailableLanguages.Turkish:
                        return "Sistem importu ekskavator ve kova olcumleri gibi butun program ayarlarının USB hard diskten import edilmesini saglar.UYARI:Var olan butun ayarlar yeniden yazılır.";
                    case AvailableLanguages.Polish:
                        return "System import provides you with the opportunity to import (i.e. download and use) all program settings such as excavator and bucket measurements from a USB Hard Disk. WARNING: All current settings will be overwritten.";
                    // Hangul, Cyrillic and accented Latin letters appear directly in these
                    // literals, so the source must be saved and read in an encoding that holds
                    // them, such as UTF-8. At run time C# stores them as UTF-16 like any other
                    // string.
                    case AvailableLanguages.Korean:
                        return "시스템 불러오기는 굴삭기 그리고 버켓 측정 등의 모든 프로그램 세팅을 USB 메모리에서 가져옵니다. 주의: 모든 현재 세팅에 덮어 쓰기 합니다.";
                }
            }
        }
        /// <summary>
        /// Returns the confirmation question asked before settings are imported from the connected
        /// USB drive. Unlike the explanation above, Czech and Polish have their own wording here,
        /// so only English and unlisted values take the default branch.
        /// </summary>
        internal string ProgramSettings_ImportYesNoText
        {
            get
            {
                // Each section ends in a return, so no break is needed and no section can fall
                // into the next. The compiler also sees that every path returns, which is why the
                // getter has no trailing return after the switch.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Jste si jisti, ze chcete importovat nastaveni programu z pripojene USB Flash?";
                    // An English setting lands here because AvailableLanguages.English has no case
                    // label in this switch.
                    default:
                        return "Are you sure that you want to import the program settings of the connected USB Hard Disk?";
                    case AvailableLanguages.Norwegian:
                        return "Er du sikker på at du vil importere programinnstillingene fra den tilkoblede USB Hard Disken?";
                    case AvailableLanguages.Swedish:
                        return "Är det säkert att du vill importera data från USB-stickan?";
                    case AvailableLanguages.Danish:
                        return "Er du sikker på at du vil importere programindstillingeren fra den tilkoblede USB Hard Disk?";
                    case AvailableLanguages.Deutsch:
                        return "Sind Sie sicher, dass Sie die Programmeinstellungen von der angeschlossenen USB-Festplatte importieren möchten?";
                    case AvailableLanguages.Dutch:
                        return "Weet u echt heel zeker dat u ALLE gegevens vd USB-stick wilt importeren?";
                    case AvailableLanguages.Suomi:
                        return "Oletko varma että haluat tuoda ohjelman asetukset kytketyltä USB muistilta?";
                    case AvailableLanguages.Espanol:
                        return "¿Desea importar los parámetros del programa desde el dispositivo USB conectado?.";
                    case AvailableLanguages.French:
                        return "Etes vous sur de vouloir importer les paramétres d'une clef USB?";
                    case AvailableLanguages.Italian:
                        return "Sei sicuro di voler importare i settaggi del programma dalla chiavetta USB?";
                    case AvailableLanguages.Russian:
                        return "Вы уверены, что хотите импортировать настройки программы на подсоединенную флеш карту?";
                    case AvailableLanguages.Turkish:
                        return "Baglanılan USB harddiskin program ayaralarını import etmek istediginizden eminmisin?";
                    case AvailableLanguages.Polish:
                        return "Czy jesteœ pewny ¿e chcesz zaimportowaæ dane zawart na USB Hard Disk?";
                    case AvailableLanguages.Korean:
                        return "연결된 USB 메모리에서 프로그램 세팅을 불러오기 할 까요?";
                }
            }
        }
        /// <summary>
        /// Returns only the overwrite warning as a short line. It is close in wording to the
        /// sentence that ends the import explanation, but it is kept as a separate literal, so
        /// changing one does not change the other.
        /// </summary>
        internal string ProgramSettings_WarningCurrentSettingsWillBeOverwrittenText
        {
            get
            {
                // Fourteen languages have a case label here, from Czech through Korean, and each
                // returns its own literal; the default section covers every other value.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "VAROVANI: Současné nastavení bude přepsáno";
                    default:
                        return "WARNING: The current settings will be overwritten";
                    case AvailableLanguages.Norwegian:
                        return "ADVARSEL: De nåværende innstillingene vil bli overskrevet";
                    case AvailableLanguages.Swedish:
                        return "VARNING! Samtliga befintliga inställningar kommer att skrivas över.";
                    case AvailableLanguages.Danish:
                        return "ADVARSEL: De nuværende indstillinger vil blive overskrevet";
                    case AvailableLanguages.Deutsch:
                        return "ACHTUNG: Die derzeitigen Einstellungen werden überschrieben";
                    case AvailableLanguages.Dutch:
                        return "LET OP: De huidige instellingen zullen worden overschreven";
                    case AvailableLanguages.Suomi:
                        return "VAROITUS: Kaikki olemassa olevat tiedot ylikirjoitetaan";
                    case AvailableLanguages.Espanol:
                        return "AVISO: Los parámetros actuales serán sobrescritos.";
                    case AvailableLanguages.French:
                        return "ATTENTION:Les paramétres courants vont être écrasés";
                    case AvailableLanguages.Italian:
                        return "ATTENZIONE: I settaggi correnti saranno sovrascritti";
                    case AvailableLanguages.Russian:
                        return "ВНИМАНИЕ: Текущие настройки будут перезаписаны";
                    case AvailableLanguages.Turkish:
                        return "UYARI:Var olan butun ayarlar yeniden yazılacaktır.";
                    case AvailableLanguages.Polish:
                        return "UWAGA: obecne ustawienia zostan¹ nadpisane";
                    case AvailableLanguages.Korean:
                        return "주의: 현재 세팅에 덮어 쓰기 합니다.";
                }
            }
        }
        /// <summary>
        /// Returns the message for a USB drive whose files are judged invalid for import. It adds
        /// the hint that, for a program update, the version of the files in the named update folder
        /// must be identical. Czech and default share one English literal, and the Polish text
        /// switches to English for its last sentence, so a change to the English hint touches three
        /// places.
        /// </summary>
        internal string ProgramSettings_NoValidImportFileDetectedText
        {
            get
            {
                // The folder name inside these literals is plain text, not a value read from code.
                // Renaming the folder elsewhere leaves every message here unchanged until each
                // literal is edited by hand.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "File import cannot be performed. The files on the USB device are not valid. If you are trying to update the program, please ensure that the version of the files in the 'ZalriVia_Update' folder is identical.";
                    default:
                        return "File import cannot be performed. The files on the USB device are not valid. If you are trying to update the program, please ensure that the version of the files in the 'ZalriVia_Update' folder is identical.";
                    case AvailableLanguages.Norwegian:
                        return "Import av filer kan ikke utføres. Filene på USB minnepennen er ikke gyldige. Hvis du prøver å oppdatere programmet, så forsikre deg om at versjonen av filene i 'ZalriVia_Update' mappa er identisk.";
                    case AvailableLanguages.Swedish:
                        return "Import av filer kan inte genomföras. Filerna på USB-stickan inte giltliga. Om du försöker uppdatera programvaran, försäkra dig om att versionen av filerna i mappen 'ZalriVia_Update' är identiska.";
                    case AvailableLanguages.Danish:
                        return "Import af filer kan ikke udføres. Fileren på USB Hard Disk er ikke gyldige. Hvis du prøver at opdatere programmet, så forsikre dig at versionen af filerne i 'ZalriVia_Update' mappen er identiske.";
                    case AvailableLanguages.Deutsch:
                        return "Dateiimport kann nicht ausgeführt werden, da die Dateien auf dem USB-Stecker ungültig sind. Falls Sie versuchen, das Programm zu aktualisieren, stellen Sie sicher, dass die Dateiversionen im Ordner 'ZalriVia_Update' identisch sind.";
                    case AvailableLanguages.Dutch:
                        return "Importeren lukt helaas niet. De files op de USB-stick zijn niet geldig. Check of de versies vd files in de het mapje  ZalriVia_Update hetzelfde zijn.";
                    case AvailableLanguages.Suomi:
                        return "Tiedostoa ei voitu tuoda. Tiedostot USB muistilla eivät ole oikein. Jos yrität päivittää ohjelmistoa varmista, että tiedostoversio 'ZalriVia_Update' tiedosto on identtinen.";
                    // The Spanish text names the folder 'ZalriVia_Actualización' rather than
                    // 'ZalriVia_Update' as every other language does. A Spanish user following
                    // this message word for word would look for a differently named folder.
                    case AvailableLanguages.Espanol:
                        return "No se pudieron importar ficheros. Los ficheros en el dispositivo USB no son válidos. Si intenta actualizar el programa, por favor asegúrese de que la versión de los ficheros en la carpeta 'ZalriVia_Actualización' sea idéntica.";
                    case AvailableLanguages.French:
                        return "Fichier d'importation ne peut être effectuée. Les fichiers sur le périphérique USB ne sont pas valides. Si vous essayez de mettre à jour le programme, s'il vous plaît assurer vous que la version des fichiers dans le dossier 'ZalriVia_Update' 'est identique";
                    case AvailableLanguages.Italian:
                        return "Impossibile importare il file. Il file di origine non è corretto. Se stai provando ad aggiornare il programma assicurati che la versione nella cartella 'ZalriVia_Update' sia giusta.";
                    case AvailableLanguages.Russian:
                        return "Импорт файла не может быть осуществлен. Файлы на флеш-карте не верны. Если Вы пытаетесь обновить программу, убедитесь, что версия файлов в папке 'ZalriVia_Update' та же самая.";
                    case AvailableLanguages.Turkish:
                        return "Dosya importu yapılamıyor.USB cihazı uzerindeki dosyalar gecerli degil.programı update etmeye calısırsanız,'ZalriVia_Update'klasoru icindeki dosya versiyonunun benzer oldugundan emin olun.";
                    case AvailableLanguages.Polish:
                        return "Import nie mo¿e byæ dokonany. Dane na dysku USB s¹ nie poprawne. If you are trying to update the program, please ensure that the version of the files in the 'ZalriVia_Update' folder is identical.";
                    case AvailableLanguages.Korean:
                        return "파일 불러오기 불가능. USB 메모리의 파일이 무효합니다. 만약 프로그램 업데이트의 경우라면 'ZalriVia_Update'의 파일 버전을 확인하세요.";
                }
            }
        }
        /// <summary>
        /// Returns the refusal shown when an update belongs to another product line, asking the
        /// user to get a matching version from the dealer. Unlike the other properties, this one
        /// names English explicitly and puts the default branch last.
        /// </summary>
        internal string ProgramSettings_IllegalProgramUpdate
        {
            get
            {
                // Only this switch stacks English, Danish and Czech onto default. C# lets empty
                // case labels share one section, so all three, and every unlisted value, return
                // the single English literal at the end. Removing the English label would change
                // nothing, because default would still catch it.
                switch (this.enumAvailableLanguages)
                {
                    // The cases start with Norwegian rather than Czech. Order has no effect on
                    // which literal is picked, because each label is a distinct constant matched
                    // exactly.
                    case AvailableLanguages.Norwegian:
                        return "Programmet kan ikke oppdateres til den nye versjonen.Den nye versjonen hører til en annen produktlinje.Ta kontakt med forhandleren din for å få en ny versjon for denne produktlinjen.";
                    case AvailableLanguages.Deutsch:
                        return "Das Programm kann nicht auf die neue Version aktualisiert werden. Die neue Version gehört zu einer anderen Produktlinie. Bitte kontaktieren Sie Ihren Händler, um eine neue Version für diese Produktlinie zu erhalten.";
                    case AvailableLanguages.Swedish:
                        return "Programet kan inte uppdateras. Den nya versionen tillhör en annan produktgrupp. Kontakta din återförsäljare för rätt version.";
                    case AvailableLanguages.Dutch:
                        return "Updaten near de nieuwe verse lukt nu niet. De nieuwe versie behoort tot een andere produktlijn. Bel uw dealer svp.";
                    case AvailableLanguages.Suomi:
                        return "Ohjelmiston päivitys ei onnistunut, koska uusi versio kuuluu eri tuoteperheeseen. Ota yhteyttä jälleenmyyjääsi.";
                    case AvailableLanguages.Espanol:
                        return "El programa no puede actualizarse a la nueva versión. La nueva versión pertenece a una línea de producto diferente. Contacte con su proveedor/comercial para obtener la versión adecuada para esta línea de producto.";
                    case AvailableLanguages.French:
                        return "Le programme ne peut pas être mis à jour par une nouvelle version nouvelle version.Contactez votre revendeur pour obtenir une nouvelle version de ce produit.";
                    case AvailableLanguages.Italian:
                        return "Impossibile aggiornare la versione. La nuova versione non è compatibile. Contattare la Talbelio per un aggiornamento compatibile.";
                    case AvailableLanguages.Russian:
                        return "Программа не может быть обновлена до новой версии. Новая версия принадлежит другой линии продукции. Свяжитесь с Вашим дилером, чтобы получить новую версию для этой линии продукции.";
                    case AvailableLanguages.Turkish:
                        return "program yeni versiyona update edilemiyor.yeni versiyon baska bir urun hattına ait.bu urun hattının yeni versiyonu icin yetkili satıcınız arayın.";
                    case AvailableLanguages.Polish:
                        return "System nie mo¿e zostac updatowany do nowszej wersji.Ta wersja przeznaczona jest dla innego urz¹dzenia.";
                    case AvailableLanguages.Korean:
                        return "신규 버전으로 업데이트 할 수 없습니다. 신규 버전에는 새로운 제품이 포함되어 있습니다. 구입처에 연락하여 이 제품의 신규 버전을 문의하세요.";
                    // Danish and Czech are grouped with English here, so they get the English
                    // sentence even though most other properties give them their own text. Giving
                    // either language its own wording means moving its label into a section of its
                    // own.
                    case AvailableLanguages.English:
                    case AvailableLanguages.Danish:
                    case AvailableLanguages.Czech:
                    default:
                        return "The program cannot be updated to the new version.The new version belongs to a different product line.Contact your dealer to get a new version for this product line.";
                }
            }
        }
        /// <summary>
        /// Returns the confirmation that the settings import finished, telling the user the USB
        /// drive may now be removed. The getter only chooses text and checks the state of no
        /// import, so the caller alone decides when it is shown.
        /// </summary>
        internal string ProgramSettings_SystemSuccessfullyImportedText
        {
            get
            {
                // With the language set to Turkish, the Turkish case matches and its literal is
                // returned. With English, no label matches, so control goes to default and the
                // English sentence is returned.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nastaveni programu bylo kompletne vyimprotovano na USB Flash. Nyni muzete Flash vyjmout.";
                    default:
                        return "The program settings were successfully imported. It is now safe to remove the USB Hard Disk.";
                    case AvailableLanguages.Norwegian:
                        return "Import av programinnstillingene var vellykket. Det er nå trygt å fjerne USB Hard Disken.";
                    case AvailableLanguages.Swedish:
                        return "Import av data klar. USB-stickan kan nu tas bort.";
                    case AvailableLanguages.Danish:
                        return "Import af programindstillingerne er vellykket. Du kan nu fjerne USB Hard Disken.";
                    case AvailableLanguages.Deutsch:
                        return "Import der Programmeinstellungen erfolgreich abgeschlossen. Die USB-Festplatte kann jetzt entfernt werden.";
                    case AvailableLanguages.Dutch:
                        return "De programma instellingen zijn succesvol geimporteerd. U kunt de USB-stick nu veilig verwijderen.";
                    case AvailableLanguages.Suomi:
                        return "Ohjelman asetukset tuotiin oikein. Nyt voit poistaa USB muistin turvallisesti.";
                    case AvailableLanguages.Espanol:
                        return "Los ajustes del programa se han importado correctamente. Ahora es seguro extraer el dispositivo USB.";
                    case AvailableLanguages.French:
                        return "Les paramétres sont importés avec succès.Vous pouvez la retirez sans risque.";
                    case AvailableLanguages.Italian:
                        return "I settaggi sono stati importati. Ora puoi rimuovere la chiavetta USB";
                    case AvailableLanguages.Russian:
                        return "Установки программы были успешно импортированы. Сейчас можно безопасно извлечь съемный диск.";
                    case AvailableLanguages.Turkish:
                        return "Program ayarları basarılı bir sekilde import edildi.simdi guvenli bir sekilde usb harddiski çıkarın.";
                    case AvailableLanguages.Polish:
                        return "Import The program settings were successfully imported. It is now safe to remove the USB Hard Disk.";
                    case AvailableLanguages.Korean:
                        return "프로그램 세팅을 불러오기 하였습니다. USB 메모리를 제거하세요.";
                }
            }
        }
        /// <summary>
        /// Returns the message that a backup of the settings to the USB drive has completed and the
        /// drive may be removed. Polish and default both hold the same English sentence as separate
        /// literals.
        /// </summary>
        internal string ProgramSettings_SystemBackupSuccessfulText
        {
            get
            {
                // Each read evaluates the switch again. A string stored by a caller keeps the
                // language that was active when it was read, even if the language changes later.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Záloha nastavení programu je uložena. Mužete odpojit USB Flash.";
                    default:
                        return "A backup of the program settings has been successfully performed. It is now safe to remove the USB Hard Disk.";
                    case AvailableLanguages.Norwegian:
                        return "Backup av programinnstillingene var vellykket. Det er nå trygt å fjerne USB Hard Disken.";
                    case AvailableLanguages.Swedish:
                        return "Backup av data klar. USB-stickan kan nu tas bort.";
                    case AvailableLanguages.Danish:
                        return "Import af programindstillingerne er vellykket. Du kan nu fjerne USB Hard Disken.";
                    case AvailableLanguages.Deutsch:
                        return "Backup der Programmeinstellungen erfolgreich abgeschlossen. Die USB-Festplatte kann jetzt entfernt werden.";
                    case AvailableLanguages.Dutch:
                        return "Een backup vd programma instellingen is succesvol uitgevoerd. U kunt de USB stick nu veilig verwijderen.";
                    case AvailableLanguages.Suomi:
                        return "Varmuuskopio ohjelmasta suoritettu oikein. Nyt voit poistaa USB muistin turvallisesti.";
                    case AvailableLanguages.Espanol:
                        return "Se ha realizado correctamente la copia de seguridad de los ajustes. Ahora es seguro extraer el dispositivo USB.";
                    case AvailableLanguages.French:
                        return "Une sauvegarde est réussie. Vous pouvez retirer votre clef USB en toute sécurité.";
                    case AvailableLanguages.Italian:
                        return "Il backup dei settaggi è stato salvato. Ora puoi rimuovere la chiavetta USB";
                    case AvailableLanguages.Russian:
                        return "Резерв программных установок был успешно выполнен. Сейчас можно безопасно извлечь съемный диск.";
                    case AvailableLanguages.Turkish:
                        return "program ayarlarının backup importu yapıldı.Guvenli bir sekilde USB hard diski cıkarın.";
                    case AvailableLanguages.Polish:
                        return "A backup of the program settings has been successfully performed. It is now safe to remove the USB Hard Disk.";
                    case AvailableLanguages.Korean:
                        return "프로그램 세팅 백업이 완료되었습니다. USB 메모리를 제거하세요.";
                }
            }
        }
        /// <summary>
        /// Returns the message that the system backup failed, asking the user to check that the USB
        /// drive is connected properly. The wording points to the connection only; the getter knows
        /// nothing of why a backup failed and returns the same text for any cause.
        /// </summary>
        internal string ProgramSettings_SystemBackupFailedText
        {
            get
            {
                // Polish and default return the same English literal, so edits to the English
                // sentence belong in both sections.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Záloha systému se nezdařila, zajistit znovu zapojení USB Flash disku.";
                    default:
                        return "System backup failed. Please ensure that the USB Hard Disk is properly connected.";
                    case AvailableLanguages.Norwegian:
                        return "System backup ble avbrutt. Vennligst forsikre deg om at en USB Hard Disk er ordentlig tilkoblet.";
                    case AvailableLanguages.Swedish:
                        return "Systembackupen avbröts. Kontrollera att USB-stickan är riktigt ansluten.";
                    case AvailableLanguages.Danish:
                        return "System backup blev afbrudt. Kontroler venligst at USB Hard Disken er rigtigt tilsluttet.";
                    case AvailableLanguages.Deutsch:
                        return "Systembackup wurde unterbrochen. Bitte vergewissern Sie sich, dass die USB-Festplatte richtig angeschlossen ist.";
                    case AvailableLanguages.Dutch:
                        return "Systeem backup is mislukt. Check of de USB-stick goed is ingestoken.";
                    case AvailableLanguages.Suomi:
                        return "Järjestelmän varmuuskopionti epäonnistui. Varmista että USB muisti on kytketty oikein. ";
                    case AvailableLanguages.Espanol:
                        return "Fallo realizando copia de seguridad. Por favor, asegúrese de que el dispositivo USB está conectado correctamente.";
                    case AvailableLanguages.French:
                        return "La sauvegarde a échoué. Vérifié que la clef USB soit bien connéctée.";
                    case AvailableLanguages.Italian:
                        return "Backup fallito. Assicurati che la chiavetta USB sia inserita e riconosciuta.";
                    case AvailableLanguages.Russian:
                        return "Ошибка резерва системы. Убедитесь, что флеш карта правильно подключена.";
                    case AvailableLanguages.Turkish:
                        return "Sistem back up yapılamadı. USB hard diskin dogru baglandıgından emin olun.";
                    case AvailableLanguages.Polish:
                        return "System backup failed. Please ensure that the USB Hard Disk is properly connected.";
                    case AvailableLanguages.Korean:
                        return "시스템 백업 실패. USB 메모리 연결을 확인하세요.";
                }
            }
        }
        /// <summary>
        /// Returns the failure message for system import, built on the same pattern as the backup
        /// failure text, with the user told to check the USB connection. Polish and default again
        /// hold the same English sentence.
        /// </summary>
        internal string ProgramSettings_SystemImportFailedText
        {
            get
            {
                // As in every getter here, the switch value is read through
                // this.enumAvailableLanguages on each call, with no lock or copy taken. A language
                // change made between two reads therefore yields text in two different languages.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Importování systému se nezdařilo, zajistit znovu zapojení USB Flash disku.";
                    default:
                        return "System import failed. Please ensure that the USB Hard Disk is properly connected.";
                    case AvailableLanguages.Norwegian:
                        return "System import ble avbrutt. Vennligst forsikre deg om at en USB Hard Disk er ordentlig tilkoblet.";
                    case AvailableLanguages.Swedish:
                        return "Systemimporten avbröts. Kontrollera att USB-stickan är riktigt ansluten.";
                    case AvailableLanguages.Danish:
                        return "System backup blev afbrudt. Kontroler venligst at USB Hard Disken er rigtigt tilsluttet.";
                    case AvailableLanguages.Deutsch:
                        return "Systemimport wurde unterbrochen. Bitte vergewissern Sie sich, dass die USB-Festplatte richtig angeschlossen ist.";
                    case AvailableLanguages.Dutch:
                        return "Systeem import is mislukt. Check of de USB-stick goed is ingestoken.";
                    case AvailableLanguages.Suomi:
                        return "Järjestelmän tuonti epäonnistui. Varmista että USB muisti on kytketty oikein. ";
                    case AvailableLanguages.Espanol:
                        return "Fallo realizando importación. Por favor, asegúrese de que el dispositivo USB está conectado correctamente.";
                    case AvailableLanguages.French:
                        return "L'import a échoué. Vérifié que la clef USB soit bien connectée.";
                    case AvailableLanguages.Italian:
                        return "Importazione fallita. Assicurati che la chiavetta USB sia inserita e riconosciuta.";
                    case AvailableLanguages.Russian:
                        return "Ошибка резерва системы. Убедитесь, что флеш карта правильно подключена.";
                    case AvailableLanguages.Turkish:
                        return "Sistem import edilemedi. USB hard diskin dogru baglandıgından emin olun.";
                    case AvailableLanguages.Polish:
                        return "System import failed. Please ensure that the USB Hard Disk is properly connected.";
                    case AvailableLanguages.Korean:
                        return "시스템 불러오기 실패. USB 메모리 연결을 확인하세요.";
                }
            }
        }
        /// <summary>
        /// Returns the progress notice shown while settings are copied to the USB drive. Its
        /// English text, unlike the import notice below, says nothing about how long the copy may
        /// take, though the Finnish literal adds such a sentence.
        /// </summary>
        internal string ProgramSettings_WaitWhileBackupText
        {
            get
            {
                // Setting the language to Polish returns the English sentence from the Polish
                // case. That literal is character for character the default one, so the user sees
                // the same text as with English.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Prosím, čekejte dokud nastavení programu nebude zkopírováno na USB Flash disk. ";
                    default:
                        return "Please wait while the program settings are being copied to the USB Hard Disk.";
                    case AvailableLanguages.Norwegian:
                        return "Vennligst vent mens programinnstillingene blir kopiert til USB Hard Disken.";
                    case AvailableLanguages.Swedish:
                        return "Vänligen vänta medan data sparas till USB-stickan.";
                    case AvailableLanguages.Danish:
                        return "Vent venligst mens programindstillingerne bliver kopieret til USB Hard Disken.";
                    case AvailableLanguages.Deutsch:
                        return "Bitte warten, während die Programmeinstellungen auf die USB-Festplatte kopiert werden.";
                    case AvailableLanguages.Dutch:
                        return "De programma-instellingen worden nu naar de USB-stick gekopieerd.";
                    case AvailableLanguages.Suomi:
                        return "Odota ohjelman asetukset kopioidaan USB muistille. Tämä saattaa kestää muutamia minuutteja.";
                    case AvailableLanguages.Espanol:
                        return "Por favor espere mientras los ajustes del programa se copian al dispositivo USB.";
                    case AvailableLanguages.French:
                        return "Patientez pendant que les paramètres du programme soit copié sur la clef USB.";
                    case AvailableLanguages.Italian:
                        return "Attendi che le impostazioni vengano copiate sulla chiavetta USB";
                    case AvailableLanguages.Russian:
                        return "Подождите пока настройки программы будут скопированы на флеш карту.";
                    case AvailableLanguages.Turkish:
                        return "program ayarları USB harddiske kopyalanırken lutfen bekleyin.";
                    case AvailableLanguages.Polish:
                        return "Please wait while the program settings are being copied to the USB Hard Disk.";
                    case AvailableLanguages.Korean:
                        return "프로그램 세팅이 USB 메모리로 복사되는 동안 잠시 대기하세요.";
                }
            }
        }
        /// <summary>
        /// Returns the progress notice for copying settings from the USB drive, with a note that
        /// this can take a few minutes. Polish holds the same English sentence as default.
        /// </summary>
        internal string ProgramSettings_WaitWhileImportText
        {
            get
            {
                // This switch mirrors the one for the backup notice, but most literals here add
                // the few-minutes sentence. For most languages, the import notice is therefore
                // longer than the backup notice.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Prosím, čekejte dokud nastavení programu nebude zkopírováno z USB Flash disku.";
                    default:
                        return "Please wait while the program settings are being copied from the USB Hard Disk. This may take a few minutes.";
                    case AvailableLanguages.Norwegian:
                        return "Vennligst vent mens programinnstillingene blir kopiert fra USB Hard Disken. Dette kan ta noen minutter.";
                    case AvailableLanguages.Swedish:
                        return "Vänligen vänta medan data sparas från USB-stickan. Detta kan ta några minuter.";
                    case AvailableLanguages.Danish:
                        return "Vent venligst mens programindstillingerne bliver kopieret til USB Hard Disken. dette kan tage nogle minutter.";
                    case AvailableLanguages.Deutsch:
                        return "Bitte warten, während die Programmeinstellungen von der USB-Festplatte kopiert werden. Dies kann einige Minuten dauern.";
                    case AvailableLanguages.Dutch:
                        return "De programma-instellingen worden nu vanuit de USB-stick gekopieerd. Dit kan enige minuten duren.";
                    case AvailableLanguages.Suomi:
                        return "Odota ohjelman asetukset kopioidaan USB muistilta. Tämä saattaa kestää muutamia minuutteja.";
                    case AvailableLanguages.Espanol:
                        return "Por favor espere mientras los ajustes del programa se copian desde el dispositivo USB. Esto puede tardar algunos minutos.";
                    case AvailableLanguages.French:
                        return "Patientez pendant que les paramètres du programme soit copié sur la clef USB.Cela peut prendre quelque minutes.";
                    case AvailableLanguages.Italian:
                        return "Attendi che le impostazioni vengano copiate dalla chiavetta USB. Questo può richiedere alcuni minuti.";
                    case AvailableLanguages.Russian:
                        return "Подождите пока настройки программы будут скопированы на флеш карту. Это займет несколько минут.";
                    case AvailableLanguages.Turkish:
                        return "program ayarları USB harddiskten kopyalanırken lutfen bekleyin. Bu islem birkac dakika surebilir.";
                    case AvailableLanguages.Polish:
                        return "Please wait while the program settings are being copied from the USB Hard Disk. This may take a few minutes.";
                    case AvailableLanguages.Korean:
                        return "프로그램 세팅이 USB 메모리에서 복사되는 동안 잠시 대기하세요. 몇분 정도 걸립니다.";
                }
            }
        }
        /// <summary>
        /// Returns the notice shown while the program searches for updates. Most literals end in an
        /// ellipsis written as full stops, while the German one uses the single ellipsis character,
        /// so a text search for three dots will not find it.
        /// </summary>
        internal string ProgramSettings_WaitWhileSearchingForProgramUpdatesText
        {
            get
            {
                // Polish and default share the English literal; English itself has no label and
                // reaches default.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Prosím, čekejte dokud program vyhledává upgrade ...";
                    default:
                        return "Please wait while the program searches for updates...";
                    case AvailableLanguages.Norwegian:
                        return "Vennligst vent mens programmet søker etter oppdateringer...";
                    case AvailableLanguages.Swedish:
                        return "Vänligen vänta medan programet söker efter uppdateringar...";
                    case AvailableLanguages.Danish:
                        return "Vent venligst mens programmet søger efter opdateringer... ";
                    case AvailableLanguages.Deutsch:
                        return "Bitte warten, während das Programm nach Aktualisierungen sucht…";
                    case AvailableLanguages.Dutch:
                        return "Het programma zoekt nu naar updates... ";
                    case AvailableLanguages.Suomi:
                        return "Odota ohjelmisto etsii päivityksiä...";
                    case AvailableLanguages.Espanol:
                        return "Por favor espere mientras el programa busca las actualizaciones....";
                    case AvailableLanguages.French:
                        return "Patientez pendant que le preogramme recherche des mises à jour...";
                    case AvailableLanguages.Italian:
                        return "Attendi la ricerca degli aggiornamenti";
                    case AvailableLanguages.Russian:
                        return "Подождите пока программа ищет обновления...";
                    case AvailableLanguages.Turkish:
                        return "program guncelleme ararken lutfen bekleyin.";
                    case AvailableLanguages.Polish:
                        return "Please wait while the program searches for updates...";
                    case AvailableLanguages.Korean:
                        return "프로그램 업데이트 검색 중입니다. 잠시 대기하세요...";
                }
            }
        }
    }
}
