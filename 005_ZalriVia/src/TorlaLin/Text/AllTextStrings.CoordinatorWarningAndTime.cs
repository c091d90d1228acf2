/*
 * Turns the current SelectedLanguage into the text for a handful of dialog, status and
 * program-settings labels. Each read-only property is a switch over AvailableLanguages that
 * returns a string literal for its listed languages, and the English text from its default branch
 * for every other value, English included. The only state involved is SelectedLanguage, which
 * lives elsewhere in the partial AllTextStrings class. Nothing is cached, so every read reflects
 * the language set at that moment and no call order is needed. Properties here list different sets
 * of languages, so one language can get translated text from one property and English from the
 * next.
 */
using ZalriVia;
using System;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {

        /// <summary>
        /// Returns the word for an affirmative answer. All fourteen named languages have a case
        /// here, so only English and any AvailableLanguages value not listed reach the default.
        /// Several languages return the same literal ("Ja" for German, Danish, Dutch, Norwegian and
        /// Swedish), but each keeps its own case. Merging them into shared case labels would not
        /// change what callers get.
        /// </summary>
        public string Navigation_Yes
        {
            // The switch runs on each read. If the language changes between two reads of this
            // property, the two reads give two different words, with no refresh step needed.
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[German]
                    case AvailableLanguages.Deutsch: return "Ja";
                    //[Czech]
                    case AvailableLanguages.Czech: return "Ano";
                    //[Danish]
                    case AvailableLanguages.Danish: return "Ja";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Ja";
                    //[Spanish]
                    case AvailableLanguages.Espanol: return "Si";
                    //[French]
                    case AvailableLanguages.French: return "Oui";
                    //[Italian]
                    case AvailableLanguages.Italian: return "Si";
                    //[Korean]
                    case AvailableLanguages.Korean: return "예";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Ja";
                    //[Polish]
                    case AvailableLanguages.Polish: return "Tak";
                    //[Russian]
                    case AvailableLanguages.Russian: return "Да";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Kyllä";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Ja";
                    //[Turkish]
                    case AvailableLanguages.Turkish: return "Evet";

                    // Reached for English and for every enum value without a case above. A
                    // language added to AvailableLanguages later gets this English word until a
                    // case is written for it.
                    default: return "Yes";
                }
            }
        }
        /// <summary>
        /// Returns the question that offers a choice between using the newly found coordinator and
        /// searching again for the previous one. Together with NewCoordinatorWarning_Heading and
        /// NewCoordinatorWarning_InfoNote it forms a set sharing one name prefix. All three list
        /// the same fourteen languages, so for a given SelectedLanguage they come back in one
        /// language rather than a mix.
        /// </summary>
        public string NewCoordinatorWarning_AskWhatToDo
        {
            // Like every getter in this file, this is one switch with one return per case and no
            // intermediate state. Reading it has no side effects and can be repeated freely.
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[German]
                    case AvailableLanguages.Deutsch: return "Neuen XXX verwenden oder erneut nach vorhandenem suchen?";
                    //[Czech]
                    case AvailableLanguages.Czech: return "Použít novou řídící jednotku nebo najít znovu starou?";
                    //[Danish]
                    case AvailableLanguages.Danish: return "Brug ny koordinat, eller søg efter nyt eller det gamle?";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "De nieuwe sensorontvanger gebruiken of opnieuw zoeken naar oude?";
                    //[Spanish]
                    case AvailableLanguages.Espanol: return "¿Usar el nuevo coodinador o buscar el antiguo?.";
                    //[French]
                    case AvailableLanguages.French: return "Utilisé un nouveau coordinateur ou recherchez l'ancien?";
                    //[Italian]
                    case AvailableLanguages.Italian: return "Usa nuovo modulo wireless o cerca l'ultimo usato?";
                    //[Korean]
                    case AvailableLanguages.Korean: return "신규 분배기 사용 또는 이전 분배기 다시 검색?";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Bruk ny koordinator, eller søk på nytt etter den gamle?";
                    //[Polish]
                    case AvailableLanguages.Polish: return "Uzyj nowych ustawien lub poszukaj starych?";
                    //[Russian]
                    case AvailableLanguages.Russian: return "Использовать новый Координатор или вновь искать старый?";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Käytä uutta kordinaattoria tai etsi uudelleen vanhaa?";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Använd ny koordinator, eller fortsätt sök efter den tidigare?";
                    //[Turkish]
                    case AvailableLanguages.Turkish: return "yeni koordinator kullan ve eskisi icin yeniden ara?";

                    default: return "Use new Coordinator or search again for the old one?";
                }
            }
        }
        /// <summary>
        /// Returns the short title of the same warning set. For Danish it gives "Ny koordinat
        /// fundet", while an AvailableLanguages value with no case here gets "New Coordinator
        /// detected" from the default.
        /// </summary>
        public string NewCoordinatorWarning_Heading
        {
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[German]
                    case AvailableLanguages.Deutsch: return "Neuer koordinator gefunden";
                    //[Czech]
                    case AvailableLanguages.Czech: return "Detekovana nová řídící jednotka";
                    //[Danish]
                    case AvailableLanguages.Danish: return "Ny koordinat fundet";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Nieuwe sensorontvanger gedetecteerd";
                    //[Spanish]
                    case AvailableLanguages.Espanol: return "Detectado coordinador nuevo.";
                    //[French]
                    case AvailableLanguages.French: return "Nouveau coordinateur détecté";
                    //[Italian]
                    case AvailableLanguages.Italian: return "Nuovo modulo wireless trovato";
                    //[Korean]
                    case AvailableLanguages.Korean: return "신규 분배기 감지";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Ny koordinator funnet";
                    //[Polish]
                    case AvailableLanguages.Polish: return "Wykryto nowe ustawienia";
                    //[Russian]
                    case AvailableLanguages.Russian: return "Обнаружен Новый Координатор";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Uusi kordinaattori havaittu";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Ny koordinator hittad";
                    //[Turkish]
                    case AvailableLanguages.Turkish: return "yeni koordinator bulundu.";

                    default: return "New Coordinator detected";
                }
            }
        }
        /// <summary>
        /// Returns the longest string of the warning set. It says that choosing the new coordinator
        /// means every installed sensor is re-programmed, says how long that may take, and tells
        /// the user to reconnect the old one and press the search action to avoid it. The action's
        /// label is quoted inside the text ('Search' in English, 'Suchen' in German, 'Søk' in
        /// Norwegian). If the label of that search action changes, these quoted words need the same
        /// change in each language.
        /// </summary>
        public string NewCoordinatorWarning_InfoNote
        {
            // No line breaks are embedded in these literals, so wrapping the long note is left to
            // whatever displays it.
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[German]
                    case AvailableLanguages.Deutsch: return "Wenn ein neuer XXX gewählt ist, werden alle Sensoren umprogrammiert. Dies dauert einige Minuten. Wollen Sie das nicht, wählen Sie den vorhandenen oder drücken Sie 'Suchen'";
                    //[Czech]
                    case AvailableLanguages.Czech: return "POZNAMKA: Pokud jste vybrali použití nové řídící jednotky a všech instalovaných senzorů musíte vše přeprogramovat! To bude trvat zhruba 2 minuty. Můžete vyhledat staré nastavení stalcenim 'Hledej'.";
                    //[Danish]
                    case AvailableLanguages.Danish: return "Bemærk: Hvis du vælger at bruge det nye koordinat skal alle installerede sensore omprogrammeres: Dette kan tage intil 2 minutter. Hvis du ikke ønsker at gøre dette, så koble den gamle til igen og tryk `søg`";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Als u ervoor kiest om de nieuwe sensorontvanger te gebruiken moeten alle sensoren opnieuw worden toegevoegd. Dit kan even duren. Sluit de oude sensorontvanger aan en Druk 'Zoeken' als u niet wenst te doen.";
                    //[Spanish]
                    case AvailableLanguages.Espanol: return "NOTA: Si elige utilizar el coordinador nuevo deberá re-programar todos los sensores intalados. Esto puede tardar dos minutos. Si no desea proceder así, conecte el coordinador antiguo y pulse 'Buscar'.";
                    //[French]
                    case AvailableLanguages.French: return "NOTE: Si vous choisissez d'utiliser le nouveau coordonnateur, tous les capteurs installés doivent être re-programmé. Cela peut prendre jusqu'à 2 minutes. Rebranchez l'ancien coordonnateur, puis pressez 'Rechercher'  si vous ne souhaitez pas le faire.";
                    //[Italian]
                    case AvailableLanguages.Italian: return "NOTA: Se si sceglie di utilizzare il nuovo modulo wireless tutti i sensori installati devono essere riprogrammati. Questo può richiedere alcuni minuti. Ricollegare il modulo wireless vecchio e poi 'Cerca' se non si desidera farlo.";
                    //[Korean]
                    case AvailableLanguages.Korean: return "참고: 만약 신규 분배기 사용을 선택하면 장착된 모든 센서가 다시 프로그램 되며 약 2분정도 소요됩니다. 만약 사용하지 않으려면 이전 분배기를 연결하고 '검색'을 누르세요.";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "MERK: Hvis du velger å bruke den nye koordinatoren må alle installerte sensorer omprogrammeres. Dette kan ta inntil 2 minutt. Hvis du ikke ønsker å gjøre dette, så koble til den gamle igjen og trykk 'Søk'.";
                    //[Polish]
                    case AvailableLanguages.Polish: return "NOTE: Jeœli zdecydujesz siê korzystaæ z nowych ustawien wszystkie zainstalowane czujniki musz¹ byæ ponownie zaprogramowany. To mo¿e potrwaæ do 2 minut. Pod³¹cz stary Koordynatora i naciœnij 'Szukaj', jeœli nie chcesz, aby to zrobiæ.";
                    //[Russian]
                    case AvailableLanguages.Russian: return "ПРИМЕЧАНИЕ: Если Вы выбрали для использования новый Координатор, все установленные датчики должны быть перепрограммированы. Это займет 2 минуты. Переподключите старый Координатор и нажмите 'Поиск', если не желаете так делать.";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "HUOMIO: Jos haluat käyttää uutta kordinaattoria, kaikki anturit pitää ohjelmoida uudelleen. Tämä saattaa kestää useita minuutteja. Kytke vanha kordinaattori uudelleen ja paina 'Etsi', jos et halua käyttää uutta kordinaattoria .";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "OBS! Om du väljer att använda ny koordinator måsta samtliga sensorer omprogrameras. Det kan ta flera minuter. Om du inte vill göra det, koppla åter in den tidigare och tryck 'sök'.";
                    //[Turkish]
                    case AvailableLanguages.Turkish: return "NOT:yeni koordinatoru kullanmayı secersen,butun kurulu sensorler yeniden programlanacak.Bu iki dakika sürecek.eski koordinatore yeniden baglan ve sonra eger yapmak istemiyorsan 'ara'ya bas.";

                    // In this English default, the quoted 'Search' is the word to keep aligned
                    // with the English search label.
                    default: return "NOTE: If you choose to use the new Coordinator all installed sensors must be re-programmed. This may take up to 2 minutes. Reconnect the old Coordinator and then press 'Search' if you do not wish to do so.";
                }
            }
        }
        /// <summary>
        /// Returns a status text for something not yet begun. Only Dutch, Norwegian, Polish and
        /// Swedish have cases. With SelectedLanguage set to German, for example, the switch finds
        /// no match and "Not started" is returned.
        /// </summary>
        public string NotStarted
        {
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Niet begonnen";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Ikke begynt";
                    //[Polish]
                    case AvailableLanguages.Polish: return "Nie rozpoczął";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Ej påbörjad";

                    // Serves English and the ten languages named elsewhere in this file that have
                    // no case here, among them Czech, French and Turkish.
                    default: return "Not started";
                }
            }
        }
        /// <summary>
        /// Returns the notice that an error report has been saved. Cases exist only for German,
        /// Dutch, Norwegian, Suomi and Swedish. Czech, Danish, Spanish, French, Italian, Korean,
        /// Polish, Russian and Turkish all receive the English sentence from the default. This
        /// property only produces text; writing the report is not part of it.
        /// </summary>
        public string ProgramSettings_AnErrorLogHasBeenWrittenToDisk
        {
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[German]
                    case AvailableLanguages.Deutsch: return "Auf der Festplatte wurde ein Fehlerbericht gespeichert.";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Een foutrapport is opgeslagen.";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "En feilrapport har blitt skrevet til minnet.";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Virhe raportti on tallenttu muistiin";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "En felrapport har lagrats i minnet.";

                    // Editing this English text changes nothing for the five listed languages,
                    // which each return their own literal. Only English and the unlisted values
                    // are affected.
                    default: return "An error report has been written to disk.";
                }
            }
        }
        /// <summary>
        /// Returns the label for the current version. Czech and Danish have no case here, so for
        /// either of them this label comes back in English. The neighbouring ProgramSettings_Day,
        /// by contrast, returns "Den" for Czech.
        /// </summary>
        public string ProgramSettings_CurrentVersion
        {
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[German]
                    case AvailableLanguages.Deutsch: return "Aktuelle Version";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Huidige versie";
                    //[Spanish]
                    case AvailableLanguages.Espanol: return "Versión actual";
                    //[French]
                    case AvailableLanguages.French: return "Version courante";
                    //[Italian]
                    case AvailableLanguages.Italian: return "Versione corrente";
                    //[Korean]
                    case AvailableLanguages.Korean: return "현재 버전";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Nåværende versjon";
                    //[Polish]
                    case AvailableLanguages.Polish: return "Aktualna wersja";
                    //[Russian]
                    case AvailableLanguages.Russian: return "Текущая версия";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Nykyinen versio";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Aktuell version";
                    //[Turkish]
                    case AvailableLanguages.Turkish: return "simdiki versiyon";

                    // The label carries no version number itself; combining it with one is left to
                    // the caller.
                    default: return "Current version";
                }
            }
        }
        /// <summary>
        /// Returns the label for the day field. Thirteen languages have cases; Danish is the one of
        /// the fourteen named in this file that is missing, so SelectedLanguage Danish falls
        /// through to "Day". Spanish returns "Día:" with a trailing colon, while the English "Day"
        /// has none.
        /// </summary>
        public string ProgramSettings_Day
        {
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[German]
                    case AvailableLanguages.Deutsch: return "Tag";
                    //[Czech]
                    case AvailableLanguages.Czech: return "Den";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Dag";
                    //[Spanish]
                    case AvailableLanguages.Espanol: return "Día:";
                    //[French]
                    case AvailableLanguages.French: return "Jour";
                    //[Italian]
                    case AvailableLanguages.Italian: return "giorno";
                    //[Korean]
                    case AvailableLanguages.Korean: return "일";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Dag";
                    //[Polish]
                    case AvailableLanguages.Polish: return "Dzieñ";
                    //[Russian]
                    case AvailableLanguages.Russian: return "День";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Päivä";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Dag";
                    //[Turkish]
                    case AvailableLanguages.Turkish: return "gun";

                    default: return "Day";
                }
            }
        }
        /// <summary>
        /// Returns the heading for excavators on a USB disk, with a case for all fourteen
        /// languages. The English text ends with a colon, as do German, Czech, Danish, Dutch,
        /// Spanish, Korean, Norwegian, Polish and Swedish. French, Italian, Russian, Suomi and
        /// Turkish return theirs without one.
        /// </summary>
        public string ProgramSettings_ExcavatorsOnUSBHardDisk
        {
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[German]
                    case AvailableLanguages.Deutsch: return "Bagger auf USB-Festplatte:";
                    //[Czech]
                    case AvailableLanguages.Czech: return "Bagry na USB Flash disku:";
                    //[Danish]
                    case AvailableLanguages.Danish: return "Gravemaskine på USB Hard Disk:";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Graafmachines op USB-stick:";
                    //[Spanish]
                    case AvailableLanguages.Espanol: return "Excavadoras en dispositivo USB:";
                    //[French]
                    case AvailableLanguages.French: return "Pelle sur clef USB";
                    //[Italian]
                    case AvailableLanguages.Italian: return "Escavatori su USB";
                    //[Korean]
                    case AvailableLanguages.Korean: return "USB 메모리 굴삭기:";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Gravemaskiner på USB Hard Disk:";
                    //[Polish]
                    case AvailableLanguages.Polish: return "Koparka on USB Hard Disk:";
                    //[Russian]
                    case AvailableLanguages.Russian: return "Экскаваторы на флеш-карте";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Kaivinkoneet USB muistilla";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Grävmaskiner på USB-sticka:";
                    //[Turkish]
                    case AvailableLanguages.Turkish: return "USB hard disk üzerinde ekskavator";

                    default: return "Excavators on USB Hard Disk:";
                }
            }
        }
        /// <summary>
        /// Returns the label for the hour field, covering the same thirteen languages as
        /// ProgramSettings_Day, with Danish again falling to the English default. Norwegian returns
        /// "Time", which is the Norwegian word for hour and not a fallback to English, so a check
        /// that compares results against English text must not treat it as one.
        /// </summary>
        public string ProgramSettings_Hour
        {
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[German]
                    case AvailableLanguages.Deutsch: return "Stunde";
                    //[Czech]
                    case AvailableLanguages.Czech: return "Hodina";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Uur";
                    //[Spanish]
                    case AvailableLanguages.Espanol: return "Horas:";
                    //[French]
                    case AvailableLanguages.French: return "Heure";
                    //[Italian]
                    case AvailableLanguages.Italian: return "Ora";
                    //[Korean]
                    case AvailableLanguages.Korean: return "시";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Time";
                    //[Polish]
                    case AvailableLanguages.Polish: return "Godzina";
                    //[Russian]
                    case AvailableLanguages.Russian: return "Час";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Tunti";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Timme";
                    //[Turkish]
                    case AvailableLanguages.Turkish: return "saat";

                    default: return "Hour";
                }
            }
        }
        /// <summary>
        /// Returns the message that the program cannot be updated because the new version belongs
        /// to a different product line. It has cases for twelve languages, and Czech and Danish get
        /// the English sentence. The text only reports the refusal; deciding that an update is of
        /// another product line is not done here.
        /// </summary>
        public string ProgramSettings_IllegalProgramUpdate
        {
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[German]
                    case AvailableLanguages.Deutsch: return "Das Programm kann nicht auf die neue Version aktualisiert werden. Die neue Version gehört zu einer anderen Produktlinie. Bitte kontaktieren Sie Ihren Händler, um eine neue Version für diese Produktlinie zu erhalten.";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Updaten near de nieuwe verse lukt nu niet. De nieuwe versie behoort tot een andere produktlijn. Bel uw dealer svp.";
                    //[Spanish]
                    case AvailableLanguages.Espanol: return "El programa no puede actualizarse a la nueva versión. La nueva versión pertenece a una línea de producto diferente. Contacte con su proveedor/comercial para obtener la versión adecuada para esta línea de producto.";
                    //[French]
                    case AvailableLanguages.French: return "Le programme ne peut pas être mis à jour par une nouvelle version nouvelle version.Contactez votre revendeur pour obtenir une nouvelle version de ce produit.";
                    //[Italian]
                    case AvailableLanguages.Italian: return "Impossibile aggiornare la versione. La nuova versione non è compatibile. Contattare la Vantelo per un aggiornamento compatibile.";
                    //[Korean]
                    case AvailableLanguages.Korean: return "신규 버전으로 업데이트 할 수 없습니다. 신규 버전에는 새로운 제품이 포함되어 있습니다. 구입처에 연락하여 이 제품의 신규 버전을 문의하세요.";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Programmet kan ikke oppdateres til den nye versjonen.Den nye versjonen hører til en annen produktlinje.Ta kontakt med forhandleren din for å få en ny versjon for denne produktlinjen.";
                    //[Polish]
                    case AvailableLanguages.Polish: return "System nie mo¿e zostac updatowany do nowszej wersji.Ta wersja przeznaczona jest dla innego urz¹dzenia.";
                    //[Russian]
                    case AvailableLanguages.Russian: return "Программа не может быть обновлена до новой версии. Новая версия принадлежит другой линии продукции. Свяжитесь с Вашим дилером, чтобы получить новую версию для этой линии продукции.";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Ohjelmiston päivitys ei onnistunut, koska uusi versio kuuluu eri tuoteperheeseen. Ota yhteyttä jälleenmyyjääsi.";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Programet kan inte uppdateras. Den nya versionen tillhör en annan produktgrupp. Kontakta din återförsäljare för rätt version.";
                    //[Turkish]
                    case AvailableLanguages.Turkish: return "program yeni versiyona update edilemiyor.yeni versiyon baska bir urun hattına ait.bu urun hattının yeni versiyonu icin yetkili satıcınız arayın.";

                    // Reached for English, Czech, Danish and any enum value without a case above.
                    default: return "The program cannot be updated to the new version.The new version belongs to a different product line.Contact your dealer to get a new version for this product line.";
                }
            }
        }
        /// <summary>
        /// Returns the confirmation question asked before importing program settings from a
        /// connected USB disk, with a case for all fourteen languages. Navigation_Yes in this file
        /// supplies an affirmative word for the same fourteen languages. A yes/no prompt built from
        /// both therefore stays in one language for any of them.
        /// </summary>
        public string ProgramSettings_ImportYesNoText
        {
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[German]
                    case AvailableLanguages.Deutsch: return "Sind Sie sicher, dass Sie die Programmeinstellungen von der angeschlossenen USB-Festplatte importieren möchten?";
                    //[Czech]
                    case AvailableLanguages.Czech: return "Jste si jisti, ze chcete importovat nastaveni programu z pripojene USB Flash?";
                    //[Danish]
                    case AvailableLanguages.Danish: return "Er du sikker på at du vil importere programindstillingeren fra den tilkoblede USB Hard Disk?";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Weet u echt heel zeker dat u ALLE gegevens vd USB-stick wilt importeren?";
                    //[Spanish]
                    case AvailableLanguages.Espanol: return "¿Desea importar los parámetros del programa desde el dispositivo USB conectado?.";
                    //[French]
                    case AvailableLanguages.French: return "Etes vous sur de vouloir importer les paramétres d'une clef USB?";
                    //[Italian]
                    case AvailableLanguages.Italian: return "Sei sicuro di voler importare i settaggi del programma dalla chiavetta USB?";
                    //[Korean]
                    case AvailableLanguages.Korean: return "연결된 USB 메모리에서 프로그램 세팅을 불러오기 할 까요?";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Er du sikker på at du vil importere programinnstillingene fra den tilkoblede USB Hard Disken?";
                    //[Polish]
                    case AvailableLanguages.Polish: return "Czy jesteœ pewny ¿e chcesz zaimportowaæ dane zawart na USB Hard Disk?";
                    //[Russian]
                    case AvailableLanguages.Russian: return "Вы уверены, что хотите импортировать настройки программы на подсоединенную флеш карту?";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Oletko varma että haluat tuoda ohjelman asetukset kytketyltä USB muistilta?";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Är det säkert att du vill importera data från USB-stickan?";
                    //[Turkish]
                    case AvailableLanguages.Turkish: return "Baglanılan USB harddiskin program ayaralarını import etmek istediginizden eminmisin?";

                    // Only English and unlisted enum values see this question; each of the
                    // fourteen listed languages returns its own literal regardless of edits here.
                    default: return "Are you sure that you want to import the program settings of the connected USB Hard Disk?";
                }
            }
        }
        /// <summary>
        /// Returns the label for the measuring-unit setting, with a case for every one of the
        /// fourteen languages, so only English and unlisted values reach the default. No unit names
        /// are provided by this property.
        /// </summary>
        public string ProgramSettings_MeasuringUnit
        {
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[German]
                    case AvailableLanguages.Deutsch: return "Maßeinheit";
                    //[Czech]
                    case AvailableLanguages.Czech: return "Merící jednotky";
                    //[Danish]
                    case AvailableLanguages.Danish: return "Måleenhed";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Maatvoering";
                    //[Spanish]
                    case AvailableLanguages.Espanol: return "Unidades de medida";
                    //[French]
                    case AvailableLanguages.French: return "Unité de mesure";
                    //[Italian]
                    case AvailableLanguages.Italian: return "Unità di misura";
                    //[Korean]
                    case AvailableLanguages.Korean: return "측정 단위";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Måleenhet";
                    //[Polish]
                    case AvailableLanguages.Polish: return "Jednostki pomiarowe";
                    //[Russian]
                    case AvailableLanguages.Russian: return "Единица измерения";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Mittayksikkö";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Måttenhet";
                    //[Turkish]
                    case AvailableLanguages.Turkish: return "olcum unitesini";

                    default: return "Measuring unit";
                }
            }
        }
        /// <summary>
        /// Returns the singular label for a minute. Ten languages have cases; German, Danish,
        /// French and Polish do not, so for those values this returns "Minute".
        /// ProgramSettings_Hour and ProgramSettings_Day, by contrast, give German "Stunde" and
        /// "Tag". Choosing between this and ProgramSettings_Minutes is up to the caller, since
        /// neither property looks at a count.
        /// </summary>
        public string ProgramSettings_Minute
        {
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[Czech]
                    case AvailableLanguages.Czech: return "Minuta";
                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Minuut";
                    //[Spanish]
                    case AvailableLanguages.Espanol: return "Minutos:";
                    //[Italian]
                    case AvailableLanguages.Italian: return "Minuti";
                    //[Korean]
                    case AvailableLanguages.Korean: return "분";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Minutt";
                    //[Russian]
                    case AvailableLanguages.Russian: return "Минута";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Minuutti";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Minut";
                    //[Turkish]
                    case AvailableLanguages.Turkish: return "dakika";

                    default: return "Minute";
                }
            }
        }
        /// <summary>
        /// Returns the plural form, with cases only for Dutch, Norwegian, Suomi and Swedish. With
        /// Czech selected, ProgramSettings_Minute gives "Minuta" but this property gives "Minutes".
        /// A caller that picks between the two by count can therefore show one Czech word and one
        /// English word on the same screen.
        /// </summary>
        public string ProgramSettings_Minutes
        {
            get
            {
                //English
                switch (this.SelectedLanguage)
                {

                    //[Dutch]
                    case AvailableLanguages.Dutch: return "Minuten";
                    //[Norwegian]
                    case AvailableLanguages.Norwegian: return "Minutter";
                    //[Suomi (FinLand)]
                    case AvailableLanguages.Suomi: return "Minuutit";
                    //[Swedish (Sweden)]
                    case AvailableLanguages.Swedish: return "Minuter";

                    // English, and the ten languages named in this file that have no case above,
                    // all get this plural.
                    default: return "Minutes";
                }
            }
        }
    }
}
