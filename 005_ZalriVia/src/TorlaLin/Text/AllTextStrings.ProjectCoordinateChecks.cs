/*
 * Supplies the user-facing text for program update, settings overwrite, project details and
 * coordinate checks in the language held in SelectedLanguage. Each member is an expression-bodied
 * property whose switch runs on every read, so nothing is cached and a change to SelectedLanguage
 * shows in the next read without any reset call. Each switch ends with a discard arm that returns
 * the English text, so a language without its own arm still gets a readable string rather than an
 * exception. Properties differ in how many languages they cover, and several cover only a few.
 */
using ZalriVia;

namespace TorlaLin.Text;

public partial class AllTextStrings
{

	/// <summary>
	/// Shown while an update runs. All fifteen languages have an arm, and the English arm returns
	/// the same text as the discard arm. Removing the English arm would not change its output, but
	/// editing only one of the two would make English differ from the fallback that unlisted values
	/// get.
	/// </summary>
	public string ProgramSettings_WaitWhileUpdatingProgramText => SelectedLanguage switch
	{
		AvailableLanguages.Norwegian => "Vennligst vent mens programmet oppdateres...", 
		AvailableLanguages.English => "Please wait while the program is being updated...", 
		AvailableLanguages.Deutsch => "Bitte warten, während das Programm aktualisiert wird…", 
		AvailableLanguages.Swedish => "Vänligen vänta medan programvaran uppdateras...", 
		AvailableLanguages.Danish => "Vent venligst mens programmet opdateres...", 
		AvailableLanguages.Dutch => "Even geduld svp, de ZalriVia-software wordt nu ge-update...", 
		AvailableLanguages.Suomi => "Odota ohjelmistoa päivitetään...", 
		AvailableLanguages.Czech => "Prosím, čekejte dokud program neukončí upgradování...", 
		AvailableLanguages.Espanol => "Por favor espere mientras el programa se actualiza....", 
		AvailableLanguages.French => "Patientez pendant la mise à jour du programme...", 
		AvailableLanguages.Italian => "Attendi l'aggiornamento del programma...", 
		AvailableLanguages.Russian => "Подождите пока программа будет обновлена", 
		AvailableLanguages.Turkish => "program update edilirken lütfen bekleyin.", 
		AvailableLanguages.Polish => "Proszê czekaæ a¿ program zakoñczy aktualizacje...", 
		AvailableLanguages.Korean => "프로그램이 업데이트 중입니다. 잠시 대기하세요...", 
		_ => "Please wait while the program is being updated...", 
	};

	/// <summary>
	/// Warns before settings are replaced. Like the update-wait text, it has an explicit English
	/// arm that duplicates the discard arm, so both must be changed together to keep the English
	/// output consistent.
	/// </summary>
	public string ProgramSettings_WarningCurrentSettingsWillBeOverwrittenText => SelectedLanguage switch
	{
		AvailableLanguages.Norwegian => "ADVARSEL: De nåværende innstillingene vil bli overskrevet", 
		AvailableLanguages.English => "WARNING: The current settings will be overwritten", 
		AvailableLanguages.Deutsch => "ACHTUNG: Die derzeitigen Einstellungen werden überschrieben", 
		AvailableLanguages.Swedish => "VARNING! Samtliga befintliga inställningar kommer att skrivas över.", 
		AvailableLanguages.Danish => "ADVARSEL: De nuværende indstillinger vil blive overskrevet", 
		AvailableLanguages.Dutch => "LET OP: De huidige instellingen zullen worden overschreven", 
		AvailableLanguages.Suomi => "VAROITUS: Kaikki olemassa olevat tiedot ylikirjoitetaan", 
		AvailableLanguages.Czech => "VAROVANI: Současné nastavení bude přepsáno", 
		AvailableLanguages.Espanol => "AVISO: Los parámetros actuales serán sobrescritos.", 
		AvailableLanguages.French => "ATTENTION:Les paramétres courants vont être écrasés", 
		AvailableLanguages.Italian => "ATTENZIONE: I settaggi correnti saranno sovrascritti", 
		AvailableLanguages.Russian => "ВНИМАНИЕ: Текущие настройки будут перезаписаны", 
		AvailableLanguages.Turkish => "UYARI:Var olan butun ayarlar yeniden yazılacaktır.", 
		AvailableLanguages.Polish => "UWAGA: obecne ustawienia zostan¹ nadpisane", 
		AvailableLanguages.Korean => "주의: 현재 세팅에 덮어 쓰기 합니다.", 
		_ => "WARNING: The current settings will be overwritten", 
	};

	/// <summary>
	/// Tells the user what marks the end of an update and when the USB device may be removed. Every
	/// language is listed, and the English arm again matches the discard arm word for word.
	/// </summary>
	public string ProgramSettings_WhenProgramUpdateSuccessfulText => SelectedLanguage switch
	{
		AvailableLanguages.Norwegian => "Når oppdateringen av programmet er gjennomført, vil hovedmenyen vises. Det er da trygt å fjerne USB minnepennen.", 
		AvailableLanguages.English => "When successfully completed, the main menu will be displayed. It is then safe to remove the USB device.", 
		AvailableLanguages.Deutsch => "Sobald das Programm aktualisiert wurde, wird das Hauptmenü angezeigt. Anschließend kann der USB-Stecker entfernt werden.", 
		AvailableLanguages.Swedish => "När programuppdateringen är klar visas huvudmenyn. USB-stickan kan då tas bort.", 
		AvailableLanguages.Danish => "Når opdateringen af programmet er gennemført, vil hovedmenuen vises. Så kan USB Hard Disken fjernes.", 
		AvailableLanguages.Dutch => "Wanneer e.e.a. succesvol is afgerond dan ziet u het hoofdmenu (begin graven-setup-modus) in beeld verschijnen. U kunt de USB-stick daarna veilig verwijderen.", 
		AvailableLanguages.Suomi => "Ohjelmisto on onnistuneesti päivitetty, kun päävalikko ilmestyy näytölle. Voit poistaa USB muistin turvallisesti sen jälkeen.", 
		AvailableLanguages.Czech => "Jakmile bude dokonceno, bude to zobrazeno na displeji a následně můžete odpojit USB Flash disk.", 
		AvailableLanguages.Espanol => "Cuando se complete correctamente, se mostrará el menú principal y entonces podrá extraer el dispositivo USB de modo seguro.", 
		AvailableLanguages.French => "Lorsqu'il est fini avec succès, le menu principal s'affiche. Il est alors prudent d'enlever le périphérique USB", 
		AvailableLanguages.Italian => "Quando il procedimento sarà completato il programma tornerà al menù principale. A questo punto puoi rimuovere la chiavetta USB", 
		AvailableLanguages.Russian => "После успешного завершения будет показано главное окно. После этого можете безопасно извлечь флеш карту.", 
		AvailableLanguages.Turkish => "Tamamlandıgında,ana menu ekrana gelecek. Sonra USB cihazını cıkarabilirsiniz.", 
		AvailableLanguages.Polish => "Po pomyœlnym zakoñczeniu, w menu g³ównym zostanie wyœwietlony komunikat. Mo¿na bêdzie bezpiecznie usun¹æ urz¹dzenie USB.", 
		AvailableLanguages.Korean => "업데이트가 완료되면 메인 메뉴가 표시됩니다. 확인 후 USB 메모리를 제거하세요.", 
		_ => "When successfully completed, the main menu will be displayed. It is then safe to remove the USB device.", 
	};

	/// <summary>
	/// Label for a year field. There is no English arm, so English reaches the discard arm and gets
	/// "Year". The thirteen other languages each have their own arm, and Norwegian and Swedish
	/// return the same word.
	/// </summary>
	public string ProgramSettings_Year => SelectedLanguage switch
	{
		AvailableLanguages.Deutsch => "Jahr", 
		AvailableLanguages.Czech => "Rok", 
		AvailableLanguages.Espanol => "Año:", 
		AvailableLanguages.French => "Année", 
		AvailableLanguages.Italian => "Anno", 
		AvailableLanguages.Korean => "년", 
		AvailableLanguages.Dutch => "Jaar", 
		AvailableLanguages.Norwegian => "År", 
		AvailableLanguages.Russian => "Год", 
		AvailableLanguages.Suomi => "Vuosi", 
		AvailableLanguages.Swedish => "År", 
		AvailableLanguages.Polish => "Rok", 
		AvailableLanguages.Turkish => "sene", 
		_ => "Year", 
	};

	/// <summary>
	/// The English text and most others begin in lower case with no subject, so they read as the
	/// tail of a sentence whose subject comes before it. Czech, French, Italian, Polish and Swedish
	/// start with a capital, so joined output can differ in case between languages. English comes
	/// from the discard arm.
	/// </summary>
	public string Project_AlreadyExistOverWrite => SelectedLanguage switch
	{
		AvailableLanguages.Deutsch => "existiert bereits. Soll es überschrieben werden?", 
		AvailableLanguages.Czech => "Již existuje. Chcete jej přepsat?", 
		AvailableLanguages.Dutch => "bestaat al. Wilt u dit gaan overschrijven?", 
		AvailableLanguages.Espanol => "ya existe. ¿Desea sobrescribirlo?", 
		AvailableLanguages.French => "Existe déjà. Voulez vous l'écraser?", 
		AvailableLanguages.Italian => "Esiste già. vuoi sovrascriverlo?", 
		AvailableLanguages.Korean => "이미 존재합니다. 덮어 쓸 까요?", 
		AvailableLanguages.Norwegian => "eksisterer allerede. Vil du skrive over det?", 
		AvailableLanguages.Polish => "Dany plik juz istnieje.Czy chcesz go nadpisac?", 
		AvailableLanguages.Russian => "уже существует. Хотите переписать?", 
		AvailableLanguages.Suomi => "jo olemassa. Haluatko ylikirjoittaa sen?", 
		AvailableLanguages.Swedish => "Finns redan, vill du skriva över?", 
		AvailableLanguages.Turkish => "zaten mevcut,üzerine yazdırmak istermisin?", 
		_ => "exists already. Do you want to overwrite it?", 
	};

	/// <summary>
	/// Label for an application name, with arms for all thirteen non-English languages. English
	/// gets "Application name" from the discard arm.
	/// </summary>
	public string Project_ApplicationName => SelectedLanguage switch
	{
		AvailableLanguages.Deutsch => "Anwendungsname", 
		AvailableLanguages.Czech => "Jméno aplikace", 
		AvailableLanguages.Dutch => "Programmanaam", 
		AvailableLanguages.Espanol => "Nombre aplicación", 
		AvailableLanguages.French => "Nom de l'aplication", 
		AvailableLanguages.Italian => "Nome applicazione", 
		AvailableLanguages.Korean => "어플리케이션 이름", 
		AvailableLanguages.Norwegian => "Applikasjonsnavn", 
		AvailableLanguages.Polish => "Nazwa", 
		AvailableLanguages.Russian => "Имя приложения", 
		AvailableLanguages.Suomi => "Sovelluksen nimi", 
		AvailableLanguages.Swedish => "Applikationsnamn", 
		AvailableLanguages.Turkish => "aplikasyon adı", 
		_ => "Application name", 
	};

	/// <summary>
	/// Author label. The Korean arm returns the same English word the discard arm gives, so
	/// removing the Korean arm would not change Korean output. Deutsch, Czech, Espanol and Polish
	/// all return "Autor".
	/// </summary>
	public string Project_Author => SelectedLanguage switch
	{
		AvailableLanguages.Deutsch => "Autor", 
		AvailableLanguages.Czech => "Autor", 
		AvailableLanguages.Espanol => "Autor", 
		AvailableLanguages.French => "Auteur", 
		AvailableLanguages.Italian => "Autore", 
		AvailableLanguages.Korean => "Author", 
		AvailableLanguages.Dutch => "Auteur", 
		AvailableLanguages.Norwegian => "Forfatter", 
		AvailableLanguages.Polish => "Autor", 
		AvailableLanguages.Russian => "Автор", 
		AvailableLanguages.Suomi => "Luoja", 
		AvailableLanguages.Swedish => "Författare", 
		AvailableLanguages.Turkish => "yazar", 
		_ => "Author", 
	};

	/// <summary>
	/// Only Dutch has its own text. Every other value, English included, falls to the discard arm
	/// and gets "Autosync". To translate it for another language, add an arm above the discard,
	/// because a discard arm must come last in a switch expression.
	/// </summary>
	public string Project_AutoSync => SelectedLanguage switch
	{
		AvailableLanguages.Dutch => "Automatische synchronisatie", 
		_ => "Autosync", 
	};

	/// <summary>
	/// Camera angle label, translated for all thirteen non-English languages. English comes from
	/// the discard arm.
	/// </summary>
	public string Project_CameraAngle => SelectedLanguage switch
	{
		AvailableLanguages.Deutsch => "Kamerawinkel", 
		AvailableLanguages.Czech => "úhel pohledu", 
		AvailableLanguages.Dutch => "Camerahoek/kijkhoek", 
		AvailableLanguages.Espanol => "Ángulo/Pto.vista cámara", 
		AvailableLanguages.French => "Angle de vue", 
		AvailableLanguages.Italian => "punto di vista", 
		AvailableLanguages.Korean => "카메라 각도", 
		AvailableLanguages.Norwegian => "Kameravinkel", 
		AvailableLanguages.Polish => "Kat kamery", 
		AvailableLanguages.Russian => "Угол камеры", 
		AvailableLanguages.Suomi => "Kameran kulma", 
		AvailableLanguages.Swedish => "Kameravinkel", 
		AvailableLanguages.Turkish => "Kamera açısı", 
		_ => "Camera angle", 
	};

	/// <summary>
	/// The returned texts, including the English fallback, say "changed this week" even though the
	/// property name says last week. There is no Korean arm, so a Korean selection returns "Changed
	/// this week". For example, with SelectedLanguage = Korean no constant arm matches, so the
	/// discard arm's English string is returned.
	/// </summary>
	public string Project_ChangedLastWeek => SelectedLanguage switch
	{
		AvailableLanguages.Deutsch => "Diese Woche geändert", 
		AvailableLanguages.Czech => "Změněno tento víkend", 
		AvailableLanguages.Dutch => "Deze week gewijzigd", 
		AvailableLanguages.Espanol => "Cambiado esta semana", 
		AvailableLanguages.French => "Changé cette semaine", 
		AvailableLanguages.Italian => "Cambiato questa settimana", 
		AvailableLanguages.Norwegian => "Endret denne uken", 
		AvailableLanguages.Polish => "Zmiany w najbli¿szym tygodniu", 
		AvailableLanguages.Russian => "Изменен на этой неделе", 
		AvailableLanguages.Suomi => "Vaihdettu tällä viikolla", 
		AvailableLanguages.Swedish => "Ändrat denna veckan", 
		AvailableLanguages.Turkish => "bu hafta degisti.", 
		_ => "Changed this week", 
	};

	/// <summary>
	/// The "..." inside each text is literal characters, not a format placeholder such as {0}. A
	/// string.Format call would leave it as is, and no day count is put in here. Korean and Polish
	/// have no arm and get the English text.
	/// </summary>
	public string Project_ChangedSelectedDays => SelectedLanguage switch
	{
		AvailableLanguages.Deutsch => "Geändert in den letzten ... Tagen", 
		AvailableLanguages.Czech => "Změněno posledních ... dnů", 
		AvailableLanguages.Dutch => "Laatst gewijzigd sinds ... dagen", 
		AvailableLanguages.Espanol => "Cambiado últimos ... días", 
		AvailableLanguages.French => "Changé il y a ... jours", 
		AvailableLanguages.Italian => "Cambiato l'ultimo.....giorno", 
		AvailableLanguages.Norwegian => "Endret de siste ... dager", 
		AvailableLanguages.Russian => "Изменено последние ... дней", 
		AvailableLanguages.Suomi => "Vaihda viime ... päivät", 
		AvailableLanguages.Swedish => "Ändrat de senaste ... dagarna", 
		AvailableLanguages.Turkish => "son...... gunde degistirildi.", 
		_ => "Changed last ... days", 
	};

	/// <summary>
	/// Prompt to pick a line in the project. Polish has no arm and falls back to English. The
	/// Swedish and Norwegian texts are shorter than the English one and drop "in project" wording.
	/// </summary>
	public string Project_ChooseLine => SelectedLanguage switch
	{
		AvailableLanguages.Deutsch => "Linie im Projekt wählen", 
		AvailableLanguages.Czech => "Vyber linii v projektu", 
		AvailableLanguages.Dutch => "Kies lijn in project", 
		AvailableLanguages.Espanol => "Seleccionar línea en el proyecto", 
		AvailableLanguages.French => "Choisissez une ligne dans le projet", 
		AvailableLanguages.Italian => "Scegli una linea nel progetto", 
		AvailableLanguages.Korean => "프로젝트에서 라인 선택", 
		AvailableLanguages.Norwegian => "Velg linje prosjekt", 
		AvailableLanguages.Russian => "Выберите линию в проекте", 
		AvailableLanguages.Suomi => "Valitse linja projektissa", 
		AvailableLanguages.Swedish => "Välj linje", 
		AvailableLanguages.Turkish => "projedeki hattı sec", 
		_ => "Choose line in project", 
	};

	/// <summary>
	/// Prompt to pick a point. Only five languages are translated: Deutsch, Dutch, Norwegian, Suomi
	/// and Swedish. Czech, Espanol, French, Italian, Korean, Polish, Russian and Turkish all get
	/// the English discard text, unlike the sister property for choosing a line, which covers most
	/// languages.
	/// </summary>
	public string Project_ChoosePoint => SelectedLanguage switch
	{
		AvailableLanguages.Deutsch => "Punkt im Projekt wählen", 
		AvailableLanguages.Dutch => "Kies punt in project", 
		AvailableLanguages.Norwegian => "Velg punkt prosjekt", 
		AvailableLanguages.Suomi => "Valitse piste projektissa", 
		AvailableLanguages.Swedish => "Välj punkt", 
		_ => "Choose point in project", 
	};

	/// <summary>
	/// Singular coordinate label. Korean and Polish have no arm, so both get "Coordinate". The
	/// plural property below does cover them, so the two labels can appear in different languages
	/// on one screen.
	/// </summary>
	public string Project_Coordinate => SelectedLanguage switch
	{
		AvailableLanguages.Deutsch => "Koordinate", 
		AvailableLanguages.Czech => "Souřadnice", 
		AvailableLanguages.Dutch => "Coördinaat", 
		AvailableLanguages.Espanol => "Coordenada", 
		AvailableLanguages.French => "Coordonnée", 
		AvailableLanguages.Italian => "Coordinata", 
		AvailableLanguages.Norwegian => "Koordinat", 
		AvailableLanguages.Russian => "Координата", 
		AvailableLanguages.Suomi => "Kordinaatti", 
		AvailableLanguages.Swedish => "Koordinat", 
		AvailableLanguages.Turkish => "Koordinat", 
		_ => "Coordinate", 
	};

	/// <summary>
	/// Message for when two coordinates are equal. The Korean and Polish arms return the same words
	/// as their plural coordinate labels, not a sentence about equality. Every other listed
	/// language returns a full sentence, and the English comes only from the discard arm.
	/// </summary>
	public string Project_CoordinateCanNotBeTheSameASOther => SelectedLanguage switch
	{
		AvailableLanguages.Deutsch => "Erste und zweite Koordinate dürfen nicht gleich sein", 
		AvailableLanguages.Czech => "První nebo druhá souřadnice nemuže být srovnaná", 
		AvailableLanguages.Dutch => "Eerste en tweede coördinaat kunnen niet gelijk zijn", 
		AvailableLanguages.Espanol => "Las coordenadas no pueden ser iguales.", 
		AvailableLanguages.French => "La premiére et deuxième coordonnées ne peuvent être égales", 
		AvailableLanguages.Italian => "Le prime e seconde coordinate non sono uguali", 
		AvailableLanguages.Korean => "좌표", 
		AvailableLanguages.Norwegian => "Første og andre koordinat kan ikke være lik", 
		AvailableLanguages.Polish => "Wspolrzedne", 
		AvailableLanguages.Russian => "Первая и вторая координата не могут быть одинаковыми", 
		AvailableLanguages.Suomi => "Ensimmäinen ja toinen kordinaatti eivät voi olla samoja", 
		AvailableLanguages.Swedish => "Första och andra koordinat kan inte vara lika", 
		AvailableLanguages.Turkish => "birinci ve ikinci koordinat esiy olamaz.", 
		_ => "First and second coordinate can not be equal", 
	};

	/// <summary>
	/// One of three result messages for a coordinate check: approved, failed, and accuracy
	/// questionable. This one has arms for Dutch, Norwegian and Swedish, and all other languages
	/// get the English text.
	/// </summary>
	public string Project_CoordinateCheckApproved => SelectedLanguage switch
	{
		AvailableLanguages.Dutch => "Coördinaatcontrole: Goedgekeurd", 
		AvailableLanguages.Norwegian => "Koordinatsjekk godkjent", 
		AvailableLanguages.Swedish => "Koordintakontroll godkänd", 
		_ => "Coordinate check approved", 
	};

	/// <summary>
	/// Unlike the approved and questionable messages, this has no Swedish arm. A Swedish user
	/// therefore sees the failed result in English while the other two results appear in Swedish.
	/// </summary>
	public string Project_CoordinateCheckFailed => SelectedLanguage switch
	{
		AvailableLanguages.Dutch => "Coördinaatcontrole: Afgekeurd", 
		AvailableLanguages.Norwegian => "Koordinatsjekk ikke godkjent", 
		_ => "Coordinate check failed", 
	};

	/// <summary>
	/// The questionable result has the same three translations as the approved result. The English
	/// fallback mentions accuracy, and so do the Norwegian and Swedish texts.
	/// </summary>
	public string Project_CoordinateCheckQuestionable => SelectedLanguage switch
	{
		AvailableLanguages.Dutch => "Coördinaatcontrole: Dubieus", 
		AvailableLanguages.Norwegian => "Nøyaktighet koordinatsjekk tvilsom", 
		AvailableLanguages.Swedish => "Koordintakontroll tveksam noggrannhet", 
		_ => "Coordinate check accuracy questionable", 
	};

	/// <summary>
	/// Phrased as a question, so the caller is expected to offer a yes/no choice. The text itself
	/// only reports that the control was not performed and asks whether to do it now. Dutch,
	/// Norwegian and Swedish are translated, and the rest use English.
	/// </summary>
	public string Project_CoordinateControlNotPerformed_DoItNow => SelectedLanguage switch
	{
		AvailableLanguages.Dutch => "Coördinaatcontrole: Niet uitgevoerd. Nu uitvoeren?", 
		AvailableLanguages.Norwegian => "Koordinatkontroll ikke gjennomført. Gjennomfør nå?", 
		AvailableLanguages.Swedish => "Koordinatkontroll ej gjord. Kontrollera nu?", 
		_ => "Coordinate control not performed. Perform now?", 
	};

	/// <summary>
	/// Plural coordinates label, with arms for all thirteen non-English languages. The Korean and
	/// Polish arms return the same strings as those two languages' arms in the equal-coordinates
	/// message above. English gets "Coordinates" from the discard arm.
	/// </summary>
	public string Project_Coordinates => SelectedLanguage switch
	{
		AvailableLanguages.Deutsch => "Koordinaten", 
		AvailableLanguages.Czech => "Souřadnice", 
		AvailableLanguages.Dutch => "Coördinaten", 
		AvailableLanguages.Espanol => "Coordenadas", 
		AvailableLanguages.French => "Coordonnées", 
		AvailableLanguages.Italian => "Coordinate", 
		AvailableLanguages.Korean => "좌표", 
		AvailableLanguages.Norwegian => "Koordinater", 
		AvailableLanguages.Polish => "Wspolrzedne", 
		AvailableLanguages.Russian => "Координаты", 
		AvailableLanguages.Suomi => "Kordinaatit", 
		AvailableLanguages.Swedish => "Koordinater", 
		AvailableLanguages.Turkish => "Koordinatlar", 
		_ => "Coordinates", 
	};
}
