/*
 * Supplies the localized texts for the settings area that covers backing up program settings to a
 * USB drive, importing them back, the time and date label, update results and the waiting messages
 * shown during these tasks. Each read-only property reads the shared SelectedLanguage value when
 * it is read, switches on it and returns a fixed literal for that language. A language with no
 * case in a given switch leaves the switch and gets the English literal returned after it, so
 * every property returns a non-null string. Nothing is cached, so a change to SelectedLanguage
 * shows on the next read.
 */
using ZalriVia;

namespace TorlaLin.Text
{
	public partial class AllTextStrings
	{
		#region ProgramSettings Text

		/// <summary>
		/// Explains what a system backup does before the user starts one. Czech has no case in this
		/// switch, so a Czech reader gets the English text at the end of the getter.
		/// </summary>
		public string ProgramSettings_SystemBackupInformationText
		{
			get
			{
				// Every case ends in a return, which meets C#'s rule that a switch section may not
				// fall through to the next one. Any value without a case falls out of the switch
				// and reaches the English return below.
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Danish:
						return "System backup giver dig mulighed for at kopier alle programindstillingerne, som f.eks. maskinmål og skovlmål til en UBS Hard Disk. En mappe kaldet 'ZalriVia_Backup' vil blive oprettet på USB Hard Disken hvor alle indstillinger vil blive gemt.";
					case AvailableLanguages.Deutsch:
						return "Systembackup gibt Ihnen die Möglichkeit, alle Programmeinstellungen wie z.B. Maschinen- und Löffelmaße auf eine USB-Festplatte abzuspeichern. Dabei wird ein Ordner 'ZalriVia_Backup' angelegt, in dem alle Einstellungen gespeichert sind.";
					case AvailableLanguages.Dutch:
						return "D.m.v. 'backup' worden alle machine-instellingen etc. opgeslagen op een USB-stick in een mapje genaamd: 'ZalriVia_Backup'.";
					case AvailableLanguages.Espanol:
						return "El sistema de copia de seguridad le permitirá copiar los parámetros del programa como, medidas de excavadoras, cazos, etc., en un dispositivo USB. En él se creará una carpeta llamada 'ZalriVia_Backup' donde serán almacenados todos los datos.";
					case AvailableLanguages.French:
						return "Le système de sauvegarde vous offre la possibilité de copier tous les paramètres du programme tels que les mesures pelle et du godet sur une clef USB. Un dossier nommé 'ZalriVia_Backup' sera créé sur le clef USB sur lequel toutes les données seront stockées.";
					case AvailableLanguages.Italian:
						return "Il backup di sistema vi dà la possibilità di copiare tutte le impostazioni del programma, come le misure degli escavatori e le benne, su un disco rigido USB. Una cartella di nome 'ZalriVia_Backup' sarà creata sul disco rigido USB nella quale tutti i dati saranno memorizzati.";
					case AvailableLanguages.Korean:
						// The Korean text adds a warning that an existing backup folder on the
						// drive is overwritten. The English fallback below carries no such
						// warning.
						return "시스템 백업은 굴삭기 그리고 버켓 측정 등의 모든 프로그램 세팅을 USB 메모리에 복사합니다.USB 메모리에 'ZalriVia_Backup' 폴더가 자동 생성되며 모든 데이터가 저장됩니다. 주의: 만약 USB 메모리에 'ZalriVia_Backup' 폴더가 존재한다면 덮어 쓰기 됩니다.";
					case AvailableLanguages.Norwegian:
						return "System backup gir deg muligheten til å kopiere alle programinnstillinger som f.eks maskinmål og skuffemål til en USB Hard Disk. En mappe kalt 'ZalriVia_Backup' vil bli opprettet på USB Hard Disken hvor alle innstillingene vil bli lagret.";
					case AvailableLanguages.Polish:
						// The Polish case returns an English sentence rather than a Polish one. It
						// matches the fallback text plus one extra warning sentence, so removing
						// the case would change what Polish users see.
						return "System backup provides you with the opportunity to copy all program settings such as excavator and bucket measurements onto a USB Hard Disk. A folder named 'ZalriVia_Backup' will be created on the USB Hard Disk on which all data will be stored. WARNING: If a folder named 'ZalriVia_Backup' already exists on the USB Hard Disk, it will be overwritten.";
					case AvailableLanguages.Russian:
						return "Системный резерв обеспечивает Вас возможностью скопировать все настройки программы, такие как промеры на экскаваторе и ковше, в память съемного диска (флеш-карты). Папка 'ZalriVia_Backup' будет создана на карте памяти, на которой будут хранится все данные.";
					case AvailableLanguages.Suomi:
						return "Järjestelmän varmuuskopiointi antaa mahdollisuuden kopioida kaikki ohjelmiston asetukset, kuten kaivinkoneiden ja kauhojen mittaukset USB muistitikulle.";
					case AvailableLanguages.Swedish:
						return "Systembackup ger dig möjlighet att spara samtliga inställningar såsom maskindata, skopmått etc på en USB-sticka. En mapp 'ZalriVia_Backup' skapas på USB-stickan dit samtlig data sparas.";
					case AvailableLanguages.Turkish:
						return "sistem yedeklemesi size ekskavator ve kova olcumleri gibi butun program ayaralarını usb hard diske kopyalama sansı tanır.USB hard disk uzerinde butun dataların saklandıgı'ZalriVia_Backup'adlı bir klasor olusturulur.";
				}

				// Reached for any language not handled above, for example Czech. The folder name
				// 'ZalriVia_Backup' appears inside several of the literals, so renaming that
				// folder means editing each of those strings, not just one constant.
				return "System backup provides you with the opportunity to copy all program settings such as excavator and bucket measurements onto a USB Hard Disk. A folder named 'ZalriVia_Backup' will be created on the USB Hard Disk on which all data will be stored.";
			}
		}

		/// <summary>
		/// Message shown once a backup has finished, telling the user the drive can be removed.
		/// Polish has no case here, so Polish users get the English fallback.
		/// </summary>
		public string ProgramSettings_SystemBackupSuccessfulText
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Záloha nastavení programu je uložena. Mužete odpojit USB Flash.";
					case AvailableLanguages.Danish:
						return "Import af programindstillingerne er vellykket. Du kan nu fjerne USB Hard Disken.";
					case AvailableLanguages.Deutsch:
						return "Backup der Programmeinstellungen erfolgreich abgeschlossen. Die USB-Festplatte kann jetzt entfernt werden.";
					case AvailableLanguages.Dutch:
						return "Backup succesvol uitgevoerd. U kunt de USB-stick nu veilig verwijderen.";
					case AvailableLanguages.Espanol:
						return "Se ha realizado correctamente la copia de seguridad de los ajustes. Ahora es seguro extraer el dispositivo USB.";
					case AvailableLanguages.French:
						return "Une sauvegarde est réussie. Vous pouvez retirer votre clef USB en toute sécurité.";
					case AvailableLanguages.Italian:
						return "Il backup dei settaggi è stato salvato. Ora puoi rimuovere la chiavetta USB";
					case AvailableLanguages.Korean:
						return "프로그램 세팅 백업이 완료되었습니다. USB 메모리를 제거하세요.";
					case AvailableLanguages.Norwegian:
						return "Backup av programinnstillingene var vellykket. Det er nå trygt å fjerne USB Hard Disken.";
					case AvailableLanguages.Russian:
						return "Резерв программных установок был успешно выполнен. Сейчас можно безопасно извлечь съемный диск.";
					case AvailableLanguages.Suomi:
						return "Varmuuskopio ohjelmasta suoritettu oikein. Nyt voit poistaa USB muistin turvallisesti.";
					case AvailableLanguages.Swedish:
						return "Backup av data klar. USB-stickan kan nu tas bort.";
					case AvailableLanguages.Turkish:
						return "program ayarlarının backup importu yapıldı.Guvenli bir sekilde USB hard diski cıkarın.";
				}

				// English fallback for the backup success message. Polish and any other language
				// without a case above reach this line.
				return "A backup of the program settings has been successfully performed. It is now safe to remove the USB Hard Disk.";
			}
		}

		/// <summary>
		/// Short label for the import action, likely used as a button or heading since it is a few
		/// words with no sentence punctuation. Danish, Norwegian, Polish and Swedish have no case
		/// here.
		/// </summary>
		public string ProgramSettings_SystemImport
		{
			get
			{
				// Example: with SelectedLanguage set to Swedish, no case matches, control leaves
				// the switch and the getter returns "System import". With Russian it returns the
				// Russian label at once.
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Importovat systém";
					case AvailableLanguages.Deutsch:
						return "Systemimport";
					case AvailableLanguages.Dutch:
						return "Systeem importeren";
					case AvailableLanguages.Espanol:
						return "Import. sistema";
					case AvailableLanguages.French:
						return "Importer system";
					case AvailableLanguages.Italian:
						return "Importa";
					case AvailableLanguages.Korean:
						return "시스템 불러오기";
					case AvailableLanguages.Russian:
						return "Импорт системы";
					case AvailableLanguages.Suomi:
						return "Järjestelmän palautus";
					case AvailableLanguages.Turkish:
						return "sistem girisi";
				}

				// Shared by every language missing from the switch above, which in this property
				// is four of the languages handled elsewhere in the file.
				return "System import";
			}
		}

		/// <summary>
		/// Message shown when an import does not complete, asking the user to check the USB
		/// connection. Polish is the one language used elsewhere in this file that has no case
		/// here.
		/// </summary>
		public string ProgramSettings_SystemImportFailedText
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Importování systému se nezdařilo, zajistit znovu zapojení USB Flash disku.";
					case AvailableLanguages.Danish:
						// The Danish wording speaks of a backup being interrupted, while this
						// property is the import failure text. The literal is returned as it
						// stands whichever operation triggered the message.
						return "System backup blev afbrudt. Kontroler venligst at USB Hard Disken er rigtigt tilsluttet.";
					case AvailableLanguages.Deutsch:
						return "Systemimport wurde unterbrochen. Bitte vergewissern Sie sich, dass die USB-Festplatte richtig angeschlossen ist.";
					case AvailableLanguages.Dutch:
						return "Systeem importeren is mislukt. Check of de USB-stick goed is ingestoken.";
					case AvailableLanguages.Espanol:
						return "Fallo realizando importación. Por favor, asegúrese de que el dispositivo USB está conectado correctamente.";
					case AvailableLanguages.French:
						return "L'import a échoué. Vérifié que la clef USB soit bien connectée.";
					case AvailableLanguages.Italian:
						return "Importazione fallita. Assicurati che la chiavetta USB sia inserita e riconosciuta.";
					case AvailableLanguages.Korean:
						return "시스템 불러오기 실패. USB 메모리 연결을 확인하세요.";
					case AvailableLanguages.Norwegian:
						return "System import ble avbrutt. Vennligst forsikre deg om at en USB Hard Disk er ordentlig tilkoblet.";
					case AvailableLanguages.Russian:
						return "Ошибка резерва системы. Убедитесь, что флеш карта правильно подключена.";
					case AvailableLanguages.Suomi:
						return "Järjestelmän tuonti epäonnistui. Varmista että USB muisti on kytketty oikein.";
					case AvailableLanguages.Swedish:
						return "Systemimporten avbröts. Kontrollera att USB-stickan är riktigt ansluten.";
					case AvailableLanguages.Turkish:
						return "Sistem import edilemedi. USB hard diskin dogru baglandıgından emin olun.";
				}

				// English fallback for a failed import, returned for Polish and for any language
				// value that has no case above.
				return "System import failed. Please ensure that the USB Hard Disk is properly connected.";
			}
		}

		/// <summary>
		/// Warns before an import that current settings will be replaced by those on the drive.
		/// Czech and Polish have no case here and get the English text.
		/// </summary>
		public string ProgramSettings_SystemImportInformationText
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Danish:
						return "System import giver dig mulighed for at impotere ( dvs lægge ind og tage i brug) alle programindstillinger som f.eks gravemaskiner med tilhørende maskinmål og skovlmål fra en USB Hard Disk. ADVARSEL: alle nuværende indstillinger vil blive overskrevet.";
					case AvailableLanguages.Deutsch:
						return "Unter Systemimport ist es möglich, alle Programmeinstellungen zu importieren (d.h. herunterzuladen und anzuwenden), z.B. Bagger mit zugehörigen Maschinen- und Löffelmaßen von einer USB-Festplatte. ACHTUNG: Alle derzeitigen Einstellungen werden überschrieben.";
					case AvailableLanguages.Dutch:
						// The Dutch text differs in content from the others, since it advises
						// using import only as a last resort. Callers get whatever literal matches
						// the language, so its length and content can differ a lot from the
						// English fallback.
						return "Systeem importeren is enkel te gebruiken als NOODoplossing. U importeert hiermee 1 op 1 alles vanaf USB-stick. LET OP: Alle huidige instellingen van machines en scherm zullen worden overschreven door dat wat er als backup op de USB-stick staat! Bel beter even met Voorbeeld Techniek.";
					case AvailableLanguages.Espanol:
						return "El sistema de importación le permitirá importar los ajustes del programa como, medidas de excavadora, cazos, etc., desde un dispositivo USB (p.ej.: importar para usar ahora). AVISO: Todos los ajustes actuales de la computadora serán sobrescritos.";
					case AvailableLanguages.French:
						return "L'importation du système vous fournit l'occasion d' importer (c.-à-téléchargement et l'utilisation) tous les paramètres du programme tels que les mesures pelle et du godet à partir d'un clef USB. AVERTISSEMENT: Tous les paramètres actuels seront remplacés .";
					case AvailableLanguages.Italian:
						return "Importazione di sistema offre la possibilità di importare tutte le impostazioni del programma come escavatori e le benne da un disco rigido USB. ATTENZIONE: tutte le impostazioni correnti verranno sovrascritte.";
					case AvailableLanguages.Korean:
						return "시스템 불러오기는 굴삭기 그리고 버켓 측정 등의 모든 프로그램 세팅을 USB 메모리에서 가져옵니다. 주의: 모든 현재 세팅에 덮어 쓰기 합니다.";
					case AvailableLanguages.Norwegian:
						return "System import gir deg muligheten til å importere (dvs laste inn og ta i bruk) alle programinnstillinger som f.eks gravemaskiner med tilhørende maskinmål og skuffemål fra en USB Hard Disk. ADVARSEL: Alle nåværende innstillinger vil bli overskrevet.";
					case AvailableLanguages.Russian:
						return "Импорт системы обеспечивает Вас возможностью импортировать (т.е. загружать и использовать) все установки программы, такие как измерения на экскаваторе и ковше, из флеш карты. ВНИМАНИЕ: Все текущие настройки будут перезаписаны.";
					case AvailableLanguages.Suomi:
						return "Järjestelmän palautus mahdollistaa palauttaa aikaisemmat asetukset, kuten kaivinkoneiden ja kauhojen mittaukset. VAROITUS: Kaikki järjestelmässä olevat tiedot ylikirjoitetaan.";
					case AvailableLanguages.Swedish:
						return "System import ger dig möjlighet att läsa in samtliga inställningar såsom maskindata, skopmått etc från en USB-sticka. VARNING: Samtliga befintliga inställningar kommer att skrivas över.";
					case AvailableLanguages.Turkish:
						return "Sistem importu ekskavator ve kova olcumleri gibi butun program ayarlarının USB hard diskten import edilmesini saglar.UYARI:Var olan butun ayarlar yeniden yazılır.";
				}

				// English fallback for the import explanation, including the overwrite warning.
				// Czech and Polish reach this line.
				return "System import provides you with the opportunity to import (i.e. download and use) all program settings such as excavator and bucket measurements from a USB Hard Disk. WARNING: All current settings will be overwritten.";
			}
		}

		/// <summary>
		/// Message shown after a successful import, telling the user the drive can be removed.
		/// Czech, Polish and every other language used in this file have a case here, so the
		/// fallback is reached only by values outside that set.
		/// </summary>
		public string ProgramSettings_SystemSuccessfullyImportedText
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Nastaveni programu bylo kompletne vyimprotovano na USB Flash. Nyni muzete Flash vyjmout.";
					case AvailableLanguages.Danish:
						return "Import af programindstillingerne er vellykket. Du kan nu fjerne USB Hard Disken.";
					case AvailableLanguages.Deutsch:
						return "Import der Programmeinstellungen erfolgreich abgeschlossen. Die USB-Festplatte kann jetzt entfernt werden.";
					case AvailableLanguages.Dutch:
						return "De programma instellingen zijn succesvol geimporteerd. U kunt de USB-stick nu veilig verwijderen.";
					case AvailableLanguages.Espanol:
						return "Los ajustes del programa se han importado correctamente. Ahora es seguro extraer el dispositivo USB.";
					case AvailableLanguages.French:
						return "Les paramétres sont importés avec succès.Vous pouvez la retirez sans risque.";
					case AvailableLanguages.Italian:
						return "I settaggi sono stati importati. Ora puoi rimuovere la chiavetta USB";
					case AvailableLanguages.Korean:
						return "프로그램 세팅을 불러오기 하였습니다. USB 메모리를 제거하세요.";
					case AvailableLanguages.Norwegian:
						return "Import av programinnstillingene var vellykket. Det er nå trygt å fjerne USB Hard Disken.";
					// The Polish case returns English text that begins with the extra word
					// "Import". It is returned verbatim, so it is what Polish users see.
					case AvailableLanguages.Polish:
						return "Import The program settings were successfully imported. It is now safe to remove the USB Hard Disk.";
					case AvailableLanguages.Russian:
						return "Установки программы были успешно импортированы. Сейчас можно безопасно извлечь съемный диск.";
					case AvailableLanguages.Suomi:
						return "Ohjelman asetukset tuotiin oikein. Nyt voit poistaa USB muistin turvallisesti.";
					case AvailableLanguages.Swedish:
						return "Import av data klar. USB-stickan kan nu tas bort.";
					case AvailableLanguages.Turkish:
						return "Program ayarları basarılı bir sekilde import edildi.simdi guvenli bir sekilde usb harddiski çıkarın.";
				}

				// English fallback for the import success message. It is not reached by any of the
				// languages listed in the switch above.
				return "The program settings were successfully imported. It is now safe to remove the USB Hard Disk.";
			}
		}

		/// <summary>
		/// Label for the time and date setting. The order of the two words varies by language; for
		/// example the Spanish and Swedish texts put the date first, so layouts should not assume a
		/// fixed word order.
		/// </summary>
		public string ProgramSettings_SystemTime
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Cas a datum";
					case AvailableLanguages.Danish:
						return "Tid og dato";
					case AvailableLanguages.Deutsch:
						return "Uhrzeit und Datum";
					case AvailableLanguages.Dutch:
						return "Tijd en datum";
					case AvailableLanguages.Espanol:
						return "Fecha y hora";
					case AvailableLanguages.French:
						return "Heure et jour";
					case AvailableLanguages.Italian:
						return "data e ora";
					case AvailableLanguages.Korean:
						return "시간/날짜";
					case AvailableLanguages.Norwegian:
						return "Tid og dato";
					case AvailableLanguages.Polish:
						return "Data i czas";
					case AvailableLanguages.Russian:
						return "Время и дата";
					case AvailableLanguages.Suomi:
						return "Aika ja päivä";
					case AvailableLanguages.Swedish:
						return "Datum och tid";
					case AvailableLanguages.Turkish:
						return "saat ve gun";
				}

				// English fallback label, reached only by language values that have no case above.
				return "Time and date";
			}
		}

		/// <summary>
		/// Result text after a program update. Only Dutch, Norwegian, Suomi and Swedish have their
		/// own text; every other language, including German and French, gets the English sentence.
		/// </summary>
		public string ProgramSettings_UpdateSuccesful
		{
			get
			{
				// Example: SelectedLanguage set to Deutsch matches no case here, so the getter
				// returns "Update successful." even though most other properties in this file do
				// return German text.
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Dutch:
						return "Update geslaagd.";
					case AvailableLanguages.Norwegian:
						return "Oppdatering suksessfull.";
					case AvailableLanguages.Suomi:
						return "Päivitys onnistui";
					case AvailableLanguages.Swedish:
						return "Uppdateringen lyckades";
				}
				// Shared result for all languages outside the four handled above.
				return "Update successful.";
			}
		}

		/// <summary>
		/// Shown when no USB drive is found, asking the user to check the connection. Every
		/// language used elsewhere in this file has a case here.
		/// </summary>
		public string ProgramSettings_USBHardDiskNotDetectedText
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "USB Flash nebyl detekovan. Prosim ujistete se, ze je pripojen.";
					case AvailableLanguages.Danish:
						return "En USB Hard Disk blev  ikke fundet. Kontroler venligst om USB Hard Disken er rigtigt tilsluttet";
					case AvailableLanguages.Deutsch:
						return "Keine USB-Festplatte gefunden. Stellen Sie sicher, dass eine USB-Festplatte korrekt angeschlossen ist.";
					case AvailableLanguages.Dutch:
						// The Dutch text gives extra hints about trying another port, so it is
						// noticeably longer than the others. Any text area showing this message
						// has to fit the longest literal.
						return "Er is geen USB-stick gevonden. Check of deze goed is ingestoken. (of probeer een andere poort, of knijp de USB iets samen)";
					case AvailableLanguages.Espanol:
						return "Dispositivo USB no detectado. Por favor asegúrese de que el dispositivo USB está conectado adecuadamente.";
					case AvailableLanguages.French:
						return "Une clef USB ne peut être détecté.Vérifié quelle soit bien connecté.";
					case AvailableLanguages.Italian:
						return "Chiave USB non trovata. Assicurati di averla inserita correttamente.";
					case AvailableLanguages.Korean:
						return "USB 메모리가 검색되지 않았습니다. USB 메모리의 연결을 확인하세요.";
					case AvailableLanguages.Norwegian:
						return "En USB Hard Disk ble ikke funnet. Vennligst forsikre deg om at en USB Hard Disk er ordentlig tilkoblet.";
					case AvailableLanguages.Polish:
						return "Nie wykryto USB Hard Disk. Sprawdz czu urzadenie USB jest poprawnie pod³aczone.";
					case AvailableLanguages.Russian:
						return "Флеш карта не может быть определена. Убедитесь, что флеш карта была правильно подсоединена.";
					case AvailableLanguages.Suomi:
						return "USB muistitikkua ei huomattu. Varmista, että se on kytketty oikein.";
					case AvailableLanguages.Swedish:
						return "Ingen USB-sticka hittades. Kontrollera att USB-stickan är rätt ansluten.";
					case AvailableLanguages.Turkish:
						return "USB hard disk kontrol edilemez bu yuzden dogru takıldıgından emin olun.";
				}
				// English fallback for the missing-drive message, reached only by language values
				// not listed above.
				return "A USB Hard Disk could not be detected. Please make sure that a USB Hard Disk has been properly connected.";
			}
		}

		/// <summary>
		/// Progress message shown while settings are copied to the drive. Polish has no case here,
		/// so Polish users get the English text.
		/// </summary>
		public string ProgramSettings_WaitWhileBackupText
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Prosím, čekejte dokud nastavení programu nebude zkopírováno na USB Flash disk.";
					case AvailableLanguages.Danish:
						return "Vent venligst mens programindstillingerne bliver kopieret til USB Hard Disken.";
					case AvailableLanguages.Deutsch:
						return "Bitte warten, während die Programmeinstellungen auf die USB-Festplatte kopiert werden.";
					case AvailableLanguages.Dutch:
						return "Even geduld svp, de programma-instellingen worden nu naar de USB-stick gekopieerd.";
					case AvailableLanguages.Espanol:
						return "Por favor espere mientras los ajustes del programa se copian al dispositivo USB.";
					case AvailableLanguages.French:
						return "Patientez pendant que les paramètres du programme soit copié sur la clef USB.";
					case AvailableLanguages.Italian:
						return "Attendi che le impostazioni vengano copiate sulla chiavetta USB";
					case AvailableLanguages.Korean:
						return "프로그램 세팅이 USB 메모리로 복사되는 동안 잠시 대기하세요.";
					case AvailableLanguages.Norwegian:
						return "Vennligst vent mens programinnstillingene blir kopiert til USB Hard Disken.";
					case AvailableLanguages.Russian:
						return "Подождите пока настройки программы будут скопированы на флеш карту.";
					case AvailableLanguages.Suomi:
						// The Suomi text adds a note that copying may take a few minutes. The
						// other languages and the fallback do not give a time estimate.
						return "Odota ohjelman asetukset kopioidaan USB muistille. Tämä saattaa kestää muutamia minuutteja.";
					case AvailableLanguages.Swedish:
						return "Vänligen vänta medan data sparas till USB-stickan.";
					case AvailableLanguages.Turkish:
						return "program ayarları USB harddiske kopyalanırken lutfen bekleyin.";
				}
				// English fallback for the backup progress message, returned for Polish and any
				// other language without a case.
				return "Please wait while the program settings are being copied to the USB Hard Disk.";
			}
		}

		/// <summary>
		/// Progress message shown while the program searches for updates. Polish has no case here
		/// and gets the English text.
		/// </summary>
		public string ProgramSettings_WaitWhileSearchingForProgramUpdatesText
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech:
						return "Prosím, čekejte dokud program vyhledává upgrade ...";
					case AvailableLanguages.Danish:
						return "Vent venligst mens programmet søger efter opdateringer...";
					case AvailableLanguages.Deutsch:
						return "Bitte warten, während das Programm nach Aktualisierungen sucht…";
					case AvailableLanguages.Dutch:
						// The Dutch text names the program directly, while the other languages
						// refer to "the program".
						return "Even geduld svp, ZalriVia zoekt nu naar updates...";
					case AvailableLanguages.Espanol:
						return "Por favor espere mientras el programa busca las actualizaciones....";
					case AvailableLanguages.French:
						return "Patientez pendant que le preogramme recherche des mises à jour...";
					case AvailableLanguages.Italian:
						return "Attendi la ricerca degli aggiornamenti";
					case AvailableLanguages.Korean:
						return "프로그램 업데이트 검색 중입니다. 잠시 대기하세요...";
					case AvailableLanguages.Norwegian:
						return "Vennligst vent mens programmet søker etter oppdateringer...";
					case AvailableLanguages.Russian:
						return "Подождите пока программа ищет обновления...";
					case AvailableLanguages.Suomi:
						return "Odota ohjelmisto etsii päivityksiä...";
					case AvailableLanguages.Swedish:
						return "Vänligen vänta medan programet söker efter uppdateringar...";
					case AvailableLanguages.Turkish:
						return "program guncelleme ararken lutfen bekleyin.";
				}
				// English fallback for the update search message, reached by Polish and any
				// language value without a case above.
				return "Please wait while the program searches for updates...";
			}
		}
		#endregion

	}
}
