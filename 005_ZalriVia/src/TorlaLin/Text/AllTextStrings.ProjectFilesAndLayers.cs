/*
 * Returns localized interface text for project work (layers, surfaces, coordinates, files,
 * downloads and server updates) as read-only properties of the partial AllTextStrings class. Each
 * getter switches on the instance's SelectedLanguage and returns a fixed literal for that
 * language. A language with no case of its own falls through to the default branch, which gives
 * English text. No state is stored or cached here; SelectedLanguage is read afresh on every
 * access, so a language change takes effect on the next read, and the properties can be read in
 * any order.
 */
using ZalriVia;


namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Label for the active layer. Fifteen languages have a case here, Korean included; any
        /// other AvailableLanguages value reaches the default. The literal is chosen at the moment
        /// of the read, so after the language changes, the next read returns the new wording
        /// without any reload step.
        /// </summary>
        public string Project_CurrentLayer
        {
            // Only a getter is declared, so the text cannot be assigned from outside. Changing a
            // wording means editing the literal in this branch list.
            get
            {
                // The switch compares SelectedLanguage with the case labels. Every branch ends in
                // a return, so no break statements are needed and control never passes from one
                // language into the next. Matching depends on the value alone, so the order of the
                // cases has no effect on which literal comes back.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Lag i bruk";
                        return "Lag i bruk";
                    case AvailableLanguages.English:
                        // "Current layer";
                        return "Current layer";
                    case AvailableLanguages.Deutsch:
                        // "Aktueller Layer";
                        return "Aktueller Layer";
                    // Danish has its own label but returns the same English literal as the English
                    // case and the default. Removing it would leave Danish output unchanged, and
                    // keeping it means an English wording change must be repeated here.
                    case AvailableLanguages.Danish:
                        // "Current layer";
                        return "Current layer";
                    case AvailableLanguages.Dutch:
                        // "Huidige laag";
                        return "Huidige laag";
                    case AvailableLanguages.Suomi:
                        // "Nykyine taso";
                        return "Nykyine taso";
                    case AvailableLanguages.Czech:
                        // "Používaná vrstva";
                        return "Používaná vrstva";
                    case AvailableLanguages.Swedish:
                        // "Aktuellt lager";
                        return "Aktuellt lager";
                    case AvailableLanguages.Italian:
                        // "strato corrente";
                        return "strato corrente";
                    case AvailableLanguages.Russian:
                        // "Текущий слой";
                        return "Текущий слой";
                    case AvailableLanguages.Espanol:
                        // "Capa actual";
                        return "Capa actual";
                    case AvailableLanguages.Turkish:
                        // "var olan tabaka";
                        return "var olan tabaka";
                    case AvailableLanguages.French:
                        // "Calque courant";
                        return "Calque courant";
                    case AvailableLanguages.Polish:
                        // "Aktualna warstwa";
                        return "Aktualna warstwa";
                    // Korean is handled in this property, but several other properties in this
                    // part of the class have no Korean case and give Korean users English text.
                    case AvailableLanguages.Korean:
                        return "현재 레이어";
                    // Reached for any value that matches none of the labels above. Traced: with a
                    // value outside the fifteen listed labels, the switch finds no match, jumps
                    // here and returns the English literal, the same text the English branch
                    // gives.
                    default:
                        return "Current layer";
                }
            }
        }
        /// <summary>
        /// Label for the active surface. Only eight languages are covered: Norwegian, English,
        /// Deutsch, Danish, Dutch, Suomi, Swedish and Polish. Czech, Italian, Russian, Espanol,
        /// Turkish, French and Korean drop to the default. So with Czech selected, one screen can
        /// show the Czech layer label from Project_CurrentLayer next to the English surface label
        /// from this property.
        /// </summary>
        public string Project_CurrentSurface
        {
            // Like the other getters here, this one depends only on SelectedLanguage and has no
            // side effects, so reading it repeatedly changes nothing.
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Aktiv overflate";
                        return "Aktiv overflate";
                    case AvailableLanguages.English:
                        // "Current surface";
                        return "Current surface";
                    case AvailableLanguages.Deutsch:
                        // "Aktuelle Oberfläche";
                        return "Aktuelle Oberfläche";
                    case AvailableLanguages.Danish:
                        // "Current surface";
                        return "Current surface";
                    case AvailableLanguages.Dutch:
                        // "Huidige afwerklaag";
                        return "Huidige afwerklaag";
                    case AvailableLanguages.Suomi:
                        // "Nykyinen pinta";
                        return "Nykyinen pinta";
                    case AvailableLanguages.Swedish:
                        // "Aktivt lager";
                        return "Aktivt lager";
                    case AvailableLanguages.Polish:
                        // "Aktualna powierzchnia";
                        return "Aktualna powierzchnia";
                    // Worked case: SelectedLanguage is French, no label matches, and this branch
                    // returns "Current surface". The English case above returns the same literal,
                    // so the two must stay in step if the English wording changes.
                    default:
                        return "Current surface";
                }

            }
        }
        /// <summary>
        /// Cut-line label with only three translations: Norwegian, Dutch and Swedish. English has
        /// no case of its own; the default serves it, along with German, Danish, Finnish and every
        /// other language not listed.
        /// </summary>
        public string Project_CutLine
        {
            get
            {
                // With so few labels, most selections end in the default branch. Adding a
                // translation needs only a new case label with its return, placed anywhere inside
                // the switch, since label order does not matter.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Kuttlinje";
                        return "Kuttlinje";
                    case AvailableLanguages.Dutch:
                        // "Snijlijn";
                        return "Snijlijn";
                    case AvailableLanguages.Swedish:
                        // "Schaktlinje";
                        return "Schaktlinje";
                    // Traced: English or Deutsch matches no label and returns "Cut-line". Swedish
                    // matches its own case and never reaches this line.
                    default:
                        return "Cut-line";
                }

            }
        }
        /// <summary>
        /// Prompt text for choosing how something is defined. Fourteen languages have cases.
        /// Korean, which has a case in several neighbouring properties, has none here, so Korean
        /// users see the English default.
        /// </summary>
        public string Project_DefineWith
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Definer med";
                        return "Definer med";
                    // The English case, the Danish case and the default all return "Define with",
                    // so all three literals must agree if this wording is revised.
                    case AvailableLanguages.English:
                        // "Define with";
                        return "Define with";
                    case AvailableLanguages.Deutsch:
                        // "Definiere mit";
                        return "Definiere mit";
                    case AvailableLanguages.Danish:
                        // "Define with";
                        return "Define with";
                    case AvailableLanguages.Dutch:
                        // "Definieer met";
                        return "Definieer met";
                    case AvailableLanguages.Suomi:
                        // "Määritä yhdessä";
                        return "Määritä yhdessä";
                    case AvailableLanguages.Czech:
                        // "Definovat s";
                        return "Definovat s";
                    case AvailableLanguages.Swedish:
                        // "Definiera med";
                        return "Definiera med";
                    case AvailableLanguages.Italian:
                        // "Definisci la larghezza";
                        return "Definisci la larghezza";
                    case AvailableLanguages.Russian:
                        // "Определить с";
                        return "Определить с";
                    case AvailableLanguages.Espanol:
                        // "Definir con";
                        return "Definir con";
                    case AvailableLanguages.Turkish:
                        // "ile tanımlanan";
                        return "ile tanımlanan";
                    case AvailableLanguages.French:
                        // "Définir avec";
                        return "Définir avec";
                    case AvailableLanguages.Polish:
                        // "Zdefiniuj";
                        return "Zdefiniuj";
                    // Korean, having no case, ends here and gets the English wording.
                    default:
                        return "Define with";
                }

            }
        }
        /// <summary>
        /// Full error message for a file that cannot be read, returned as one finished string.
        /// Nothing is formatted in: this property adds no file name, path or exception text, so any
        /// such detail must be combined by the caller. Fifteen language cases exist, Korean
        /// included. Message length varies widely, from a short Polish clause to texts of several
        /// sentences.
        /// </summary>
        public string Project_ZalriViaCouldNotReadFile
        {
            get
            {
                // SelectedLanguage is read once per access, so if the language changes between two
                // reads of this message, the two reads return different texts.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Programmet kan ikke lese fila. Noe er galt med fila eller programmet. Kontakt din forhandler for brukerstøtte.";
                        return "Programmet kan ikke lese fila. Noe er galt med fila eller programmet. Kontakt din forhandler for brukerstøtte.";
                    case AvailableLanguages.English:
                        // "The program could not read the file. Something is wrong with the file or the program. Contact your dealer for support.";
                        return "The program could not read the file. Something is wrong with the file or the program. Contact your dealer for support.";
                    case AvailableLanguages.Deutsch:
                        // "Das Programm konnte die Datei nicht lesen. Es liegt ein Fehler in der Datei oder im Programm vor. Bitte kontaktieren Sie Ihren Händler.";
                        return "Das Programm konnte die Datei nicht lesen. Es liegt ein Fehler in der Datei oder im Programm vor. Bitte kontaktieren Sie Ihren Händler.";
                    // Danish returns the English message word for word, the same as the English
                    // branch and the default.
                    case AvailableLanguages.Danish:
                        // "The program could not read the file. Something is wrong with the file or the program. Contact your dealer for support.";
                        return "The program could not read the file. Something is wrong with the file or the program. Contact your dealer for support.";
                    case AvailableLanguages.Dutch:
                        // "ZalriVia kon de tekening niet lezen. Er is bijna zeker iets mis met de tekening. Neem contact op met uw tekenaar voor controle. (ontdubbelen van de lijnen in de tekening)";
                        return "ZalriVia kon de tekening niet lezen. Er is bijna zeker iets mis met de tekening. Neem contact op met uw tekenaar voor controle. (ontdubbelen van de lijnen in de tekening)";
                    case AvailableLanguages.Suomi:
                        // "Ohjelma ei pystynyt avaamaan tiedostoa, tiedostossa tai ohjelmassa on vikaa. Ota yhteyttä jälleenmyyjään";
                        return "Ohjelma ei pystynyt avaamaan tiedostoa, tiedostossa tai ohjelmassa on vikaa. Ota yhteyttä jälleenmyyjään";
                    case AvailableLanguages.Czech:
                        return "Programu nemohl načíst soubor. Neco je špatného v souboru nebo v programu. Kontaktujte Stavmont, s.r.o. - 555 010 200";
                    case AvailableLanguages.Swedish:
                        // "Programet kan inte läsa filen. Fel på filen eller programet. Kontakta din återförsäljare för hjälp.";
                        return "Programet kan inte läsa filen. Fel på filen eller programet. Kontakta din återförsäljare för hjälp.";
                    case AvailableLanguages.Italian:
                        return "ZalriVia non legge il file. Qualcosa non funziona nel file o in ZalriVia. Contattare la Terramec per il Supporto.";
                    case AvailableLanguages.Russian:
                        // "ZalriVia не может прочитать файл. Что-то не в порядке с файлом или ZalriVia.";
                        return "ZalriVia не может прочитать файл. Что-то не в порядке с файлом или ZalriVia.";
                    case AvailableLanguages.Espanol:
                        // "No se pudo leer el fichero. Existen fallos en el programa o fichero. Contacte con soporte técnico.";
                        return "No se pudo leer el fichero. Existen fallos en el programa o fichero. Contacte con soporte técnico.";
                    case AvailableLanguages.Turkish:
                        // "Zalrivia dosyayı okuyamıyor.Zalrivia ya da dosya ile ilgili bir problem var.Destek icin yetkli satıcınızı arayın.";
                        return "Zalrivia dosyayı okuyamıyor.Zalrivia ya da dosya ile ilgili bir problem var.Destek icin yetkli satıcınızı arayın.";
                    case AvailableLanguages.French:
                        // "ZalriVia ne peut pas lire le fichier.Il y a une erreur dans le fichier ou dans ZalriVia.Contactez le support de votre revendeur.";
                        return "ZalriVia ne peut pas lire le fichier.Il y a une erreur dans le fichier ou dans ZalriVia.Contactez le support de votre revendeur.";
                    // The Polish branch returns one short clause rather than the three-part
                    // message most other languages give, so the length of this error text differs
                    // sharply by language.
                    case AvailableLanguages.Polish:
                        // "Nie mozna wczytac pliku";
                        return "Nie mozna wczytac pliku";
                    case AvailableLanguages.Korean:
                        return "ZalriVia에서 파일을 읽을 수 없습니다. 파일이 손상되었거나 ZalriVia에 문제가 있습니다. 구매처에 연락하세요.";
                    // Default copy of the English message. If the English branch is reworded, this
                    // literal and the Danish one must change too, or unlisted languages will keep
                    // showing the old text.
                    default:
                        return "The program could not read the file. Something is wrong with the file or the program. Contact your dealer for support.";
                }

            }
        }
        /// <summary>
        /// Validation message stating a 10000 meter cap on the distance between coordinates. The
        /// number exists only inside these literals; this getter checks no distance and holds no
        /// limit value. If the real limit changes, each of the eight literals here must be edited
        /// by hand to keep the message accurate.
        /// </summary>
        public string Project_DistanceBetweenCoordinatesToLong
        {
            get
            {
                // Seven languages plus the default are covered. Czech, Italian, Russian, Espanol,
                // Turkish, French, Polish and Korean all get the English sentence from the
                // default.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Avstand mellom koordinater kan ikke overstige 10000 meter";
                        return "Avstand mellom koordinater kan ikke overstige 10000 meter";
                    case AvailableLanguages.English:
                        // "Distance between coordinates can not exceed 10000 meters";
                        return "Distance between coordinates can not exceed 10000 meters";
                    // The German text writes the limit as "10.000 m", with a dot as thousands
                    // separator and an abbreviated unit, unlike the plain "10000" elsewhere. A
                    // text search for 10000 will miss this branch when the figure changes.
                    case AvailableLanguages.Deutsch:
                        // "Abstand zwischen Koordinaten kann 10.000 m nicht übersteigen.";
                        return "Abstand zwischen Koordinaten kann 10.000 m nicht übersteigen.";
                    case AvailableLanguages.Danish:
                        // "Distance between coordinates can not exceed 10000 meters";
                        return "Distance between coordinates can not exceed 10000 meters";
                    case AvailableLanguages.Dutch:
                        // "Afstand tussen coördinaatpunten mag niet meer zijn dan 10000 meter";
                        return "Afstand tussen coördinaatpunten mag niet meer zijn dan 10000 meter";
                    case AvailableLanguages.Suomi:
                        // "Koordinaattien pituus ei voi ylittää 10000 metriä";
                        return "Koordinaattien pituus ei voi ylittää 10000 metriä";
                    case AvailableLanguages.Swedish:
                        // "Avstånd mellan koordinater får ej överstiga 10000 meter";
                        return "Avstånd mellan koordinater får ej överstiga 10000 meter";
                    default:
                        return "Distance between coordinates can not exceed 10000 meters";
                }

            }
        }
        /// <summary>
        /// Progress label for a download, with eight cases. Besides English and Danish, the Deutsch
        /// case also returns the English word, so German users see the same text as the default.
        /// </summary>
        public string Project_Downloading
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Laster ned";
                        return "Laster ned";
                    case AvailableLanguages.English:
                        // "Downloading";
                        return "Downloading";
                    case AvailableLanguages.Deutsch:
                        // "Downloading";
                        return "Downloading";
                    case AvailableLanguages.Danish:
                        // "Downloading";
                        return "Downloading";
                    case AvailableLanguages.Dutch:
                        // "Bezig met downloaden";
                        return "Bezig met downloaden";
                    case AvailableLanguages.Suomi:
                        return "Pinta";
                    case AvailableLanguages.Swedish:
                        // "Nerladdning";
                        return "Nerladdning";
                    // Languages without a case, such as Czech or French, get "Downloading" from
                    // here. English, Deutsch and Danish return the same literal, so four places
                    // hold it.
                    default:
                        return "Downloading";
                }

            }
        }
        /// <summary>
        /// Compass label for east, with fifteen cases including Korean. The Dutch and Spanish
        /// literals add an "(X)" marker that ties east to the X axis, while every other language
        /// returns the bare direction word.
        /// </summary>
        public string Project_East
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Øst";
                        return "Øst";
                    case AvailableLanguages.English:
                        // "East";
                        return "East";
                    case AvailableLanguages.Deutsch:
                        // "Ost";
                        return "Ost";
                    case AvailableLanguages.Danish:
                        // "East";
                        return "East";
                    // Dutch puts a space before "(X)", so this label is longer in Dutch than in
                    // the default.
                    case AvailableLanguages.Dutch:
                        // "Oost (X)";
                        return "Oost (X)";
                    case AvailableLanguages.Suomi:
                        // "Itä";
                        return "Itä";
                    case AvailableLanguages.Czech:
                        // "Východ";
                        return "Východ";
                    case AvailableLanguages.Swedish:
                        // "Öst";
                        return "Öst";
                    case AvailableLanguages.Italian:
                        // "Est";
                        return "Est";
                    case AvailableLanguages.Russian:
                        // "Восток";
                        return "Восток";
                    // Spanish attaches "(X)" with no space before the bracket, unlike the Dutch
                    // form. Keep the two together in mind if the axis marker is changed.
                    case AvailableLanguages.Espanol:
                        // "Este(X)";
                        return "Este(X)";
                    case AvailableLanguages.Turkish:
                        // "Doğu";
                        return "Doğu";
                    case AvailableLanguages.French:
                        // "Est";
                        return "Est";
                    case AvailableLanguages.Polish:
                        // "Wschod";
                        return "Wschod";
                    case AvailableLanguages.Korean:
                        return "동방향";
                    // Reached only for values outside the fifteen labels above, and returns the
                    // same English word as the English case.
                    default:
                        return "East";
                }

            }
        }
        /// <summary>
        /// Prompt asking for a documentation name, with fourteen cases. Korean has none here,
        /// although the project-name prompt below has one, so a Korean user gets English for this
        /// prompt and Korean for that one.
        /// </summary>
        public string Project_EnterDocname
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Skriv inn dokumentasjonsnavn";
                        return "Skriv inn dokumentasjonsnavn";
                    // English, Danish and the default share one literal here, so a rewording
                    // touches three branches.
                    case AvailableLanguages.English:
                        // "Enter documentation name";
                        return "Enter documentation name";
                    case AvailableLanguages.Deutsch:
                        // "Eingabe Dokumentations-Name";
                        return "Eingabe Dokumentations-Name";
                    case AvailableLanguages.Danish:
                        // "Enter documentation name";
                        return "Enter documentation name";
                    case AvailableLanguages.Dutch:
                        // "Geef bestandsnaam in";
                        return "Geef bestandsnaam in";
                    case AvailableLanguages.Suomi:
                        // "Anna dokumentille nimi";
                        return "Anna dokumentille nimi";
                    case AvailableLanguages.Czech:
                        // "Vlož jméno dokumentace";
                        return "Vlož jméno dokumentace";
                    case AvailableLanguages.Swedish:
                        // "Skriv in dokumentationsnamn";
                        return "Skriv in dokumentationsnamn";
                    case AvailableLanguages.Italian:
                        // "Inserisci nome documentaz.";
                        return "Inserisci nome documentaz.";
                    case AvailableLanguages.Russian:
                        // "Введите имя документации";
                        return "Введите имя документации";
                    case AvailableLanguages.Espanol:
                        // "Introduzca nombre doc.";
                        return "Introduzca nombre doc.";
                    case AvailableLanguages.Turkish:
                        // "Dokuman adı gir";
                        return "Dokuman adı gir";
                    case AvailableLanguages.French:
                        // "Entrez le nom de la documentation";
                        return "Entrez le nom de la documentation";
                    // Polish returns "Wprowadz nazwe", the same literal as the Polish project-name
                    // prompt, so in Polish the two prompts cannot be told apart by their text.
                    case AvailableLanguages.Polish:
                        // "Wprowadz nazwe";
                        return "Wprowadz nazwe";
                    default:
                        return "Enter documentation name";
                }

            }
        }
        /// <summary>
        /// Prompt asking for a project name, with fifteen cases including Korean; any other value
        /// returns the English prompt.
        /// </summary>
        public string Project_EnterProjectName
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Skriv prosjektnavn";
                        return "Skriv prosjektnavn";
                    case AvailableLanguages.English:
                        // "Enter project name";
                        return "Enter project name";
                    case AvailableLanguages.Deutsch:
                        // "Eingabe Projektname";
                        return "Eingabe Projektname";
                    case AvailableLanguages.Danish:
                        // "Enter project name";
                        return "Enter project name";
                    case AvailableLanguages.Dutch:
                        // "Geef projectnaam in";
                        return "Geef projectnaam in";
                    case AvailableLanguages.Suomi:
                        // "Anna projektille nimi";
                        return "Anna projektille nimi";
                    case AvailableLanguages.Czech:
                        // "Vložit jméno projektu";
                        return "Vložit jméno projektu";
                    case AvailableLanguages.Swedish:
                        // "Skriv projektnamn";
                        return "Skriv projektnamn";
                    case AvailableLanguages.Italian:
                        // "Inser. nome progetto";
                        return "Inser. nome progetto";
                    case AvailableLanguages.Russian:
                        // "Ввести имя проекта";
                        return "Ввести имя проекта";
                    case AvailableLanguages.Espanol:
                        // "Introduzca nombre proyecto";
                        return "Introduzca nombre proyecto";
                    case AvailableLanguages.Turkish:
                        // "Proje ismi girişi";
                        return "Proje ismi girişi";
                    case AvailableLanguages.French:
                        // "Entrez le nom du projet";
                        return "Entrez le nom du projet";
                    // Identical to the Polish documentation-name prompt above. Each property holds
                    // its own copy, so editing one leaves the other as it was.
                    case AvailableLanguages.Polish:
                        // "Wprowadz nazwe";
                        return "Wprowadz nazwe";
                    case AvailableLanguages.Korean:
                        return "프로젝트 이름 입력";
                    default:
                        return "Enter project name";
                }

            }
        }
        /// <summary>
        /// Label for exporting files, with fifteen cases. The English case, the Danish case and the
        /// default return one identical literal, so a wording change must be made in all three
        /// places to keep English, Danish and unlisted languages in step.
        /// </summary>
        public string Project_ExportFiles
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Eksporter filer";
                        return "Eksporter filer";
                    case AvailableLanguages.English:
                        // "Export filesMetaData";
                        return "Export filesMetaData";
                    case AvailableLanguages.Deutsch:
                        // "Exportiere Dateien";
                        return "Exportiere Dateien";
                    case AvailableLanguages.Danish:
                        // "Export filesMetaData";
                        return "Export filesMetaData";
                    case AvailableLanguages.Dutch:
                        // "Bestanden exporteren";
                        return "Bestanden exporteren";
                    case AvailableLanguages.Suomi:
                        // "Tuo tiedostot";
                        return "Tuo tiedostot";
                    case AvailableLanguages.Czech:
                        // "Exportovat soubory";
                        return "Exportovat soubory";
                    case AvailableLanguages.Swedish:
                        // "Exporterar fil";
                        return "Exporterar fil";
                    case AvailableLanguages.Italian:
                        // "Esporta i file";
                        return "Esporta i file";
                    case AvailableLanguages.Russian:
                        // "Экспорт файлов";
                        return "Экспорт файлов";
                    case AvailableLanguages.Espanol:
                        // "Exportar ficheros";
                        return "Exportar ficheros";
                    case AvailableLanguages.Turkish:
                        // "dosya exportu";
                        return "dosya exportu";
                    case AvailableLanguages.French:
                        // "Export fichiers";
                        return "Export fichiers";
                    case AvailableLanguages.Polish:
                        // "Exportuj pliki";
                        return "Exportuj pliki";
                    case AvailableLanguages.Korean:
                        return "파일 내보내기";
                    // Reached only for values outside the fifteen labels, and returns the same
                    // literal as the English branch.
                    default:
                        return "Export filesMetaData";
                }

            }
        }
        /// <summary>
        /// Generic label for a file, with fifteen cases. English, Danish, Italian and the default
        /// all return "File", so four branches carry exactly that text.
        /// </summary>
        public string Project_File
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Fil";
                        return "Fil";
                    case AvailableLanguages.English:
                        // "File";
                        return "File";
                    case AvailableLanguages.Deutsch:
                        // "Datei";
                        return "Datei";
                    case AvailableLanguages.Danish:
                        // "File";
                        return "File";
                    case AvailableLanguages.Dutch:
                        // "Bestand";
                        return "Bestand";
                    case AvailableLanguages.Suomi:
                        // "Tiedosto";
                        return "Tiedosto";
                    case AvailableLanguages.Czech:
                        // "Soubor";
                        return "Soubor";
                    case AvailableLanguages.Swedish:
                        // "Fil";
                        return "Fil";
                    case AvailableLanguages.Italian:
                        // "File";
                        return "File";
                    case AvailableLanguages.Russian:
                        // "Файл";
                        return "Файл";
                    case AvailableLanguages.Espanol:
                        // "Fichero";
                        return "Fichero";
                    case AvailableLanguages.Turkish:
                        // "Dosya";
                        return "Dosya";
                    case AvailableLanguages.French:
                        // "Fichier";
                        return "Fichier";
                    case AvailableLanguages.Polish:
                        // "Plik";
                        return "Plik";
                    case AvailableLanguages.Korean:
                        return "파일";
                    default:
                        return "File";
                }

            }
        }
        /// <summary>
        /// Label for filling a line model. Only Norwegian, Dutch and Swedish have cases, and
        /// Norwegian and Swedish return the same literal. English has no case, so its wording comes
        /// only from the default.
        /// </summary>
        public string Project_FillLineModel
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Fyll linjemodell";
                        return "Fyll linjemodell";
                    case AvailableLanguages.Dutch:
                        // "Vul lijnmodel";
                        return "Vul lijnmodel";
                    case AvailableLanguages.Swedish:
                        // "Fyll linjemodell";
                        return "Fyll linjemodell";
                    // Traced: with English, German or Korean selected, the result is "Fill
                    // linemodel". This default is the only English form of the label in this
                    // property.
                    default:
                        return "Fill linemodel";
                }

            }
        }
        /// <summary>
        /// Label for a project's first coordinate, with fifteen cases including Korean and an
        /// English fallback otherwise. Project_GetFirstcoordinateBy below uses related wording but
        /// holds its own literals, so editing one does not change the other.
        /// </summary>
        public string Project_FirstCoordinateProject
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Første koordinat";
                        return "Første koordinat";
                    case AvailableLanguages.English:
                        // "First coordinate";
                        return "First coordinate";
                    case AvailableLanguages.Deutsch:
                        // "Erste Koordinate";
                        return "Erste Koordinate";
                    case AvailableLanguages.Danish:
                        // "First coordinate";
                        return "First coordinate";
                    // Dutch and Spanish abbreviate the ordinal ("1e", "1ª") instead of writing the
                    // word out. The text is returned as written, with no formatting applied.
                    case AvailableLanguages.Dutch:
                        // "1e coördinaat";
                        return "1e coördinaat";
                    case AvailableLanguages.Suomi:
                        // "Ensimmäinen kordinaatti";
                        return "Ensimmäinen kordinaatti";
                    case AvailableLanguages.Czech:
                        // "První souřadnice";
                        return "První souřadnice";
                    case AvailableLanguages.Swedish:
                        // "Första koordinat";
                        return "Första koordinat";
                    case AvailableLanguages.Italian:
                        // "Prima coordinata";
                        return "Prima coordinata";
                    case AvailableLanguages.Russian:
                        // "Первая координата";
                        return "Первая координата";
                    case AvailableLanguages.Espanol:
                        // "1ª coordenada";
                        return "1ª coordenada";
                    case AvailableLanguages.Turkish:
                        // "ilk koordinat";
                        return "ilk koordinat";
                    case AvailableLanguages.French:
                        // "Première coordonnée";
                        return "Première coordonnée";
                    case AvailableLanguages.Polish:
                        // "Pierwsza wspolrzedna";
                        return "Pierwsza wspolrzedna";
                    case AvailableLanguages.Korean:
                        return "첫 번째 좌표";
                    default:
                        return "First coordinate";
                }

            }
        }
        /// <summary>
        /// Label for a folder, with only Norwegian, Dutch and Swedish cases. The default branch is
        /// written first, which C# allows: the switch checks every case label before taking the
        /// default, so its position changes nothing.
        /// </summary>
        public string Project_Folder
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    // Traced: with Dutch selected, the Dutch label below matches and returns
                    // "Map", and this branch is skipped. English has no label, so it lands here
                    // and gets "Folder". Moving this branch to the end would not change any
                    // result.
                    default:
                        return "Folder";
                    case AvailableLanguages.Norwegian:
                        // "Mappe";
                        return "Mappe";
                    case AvailableLanguages.Dutch:
                        // "Map";
                        return "Map";
                    case AvailableLanguages.Swedish:
                        // "Mapp";
                        return "Mapp";
                }

            }
        }
        /// <summary>
        /// Label for taking input from a file, with fifteen cases and an English fallback. The
        /// Dutch literal is a longer phrase that names a USB stick or the screen as sources, so its
        /// length differs markedly from the one- or two-word texts of the other languages.
        /// </summary>
        public string Project_FromFile
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Fra fil";
                        return "Fra fil";
                    case AvailableLanguages.English:
                        // "From file";
                        return "From file";
                    case AvailableLanguages.Deutsch:
                        // "Von Datei";
                        return "Von Datei";
                    case AvailableLanguages.Danish:
                        // "From file";
                        return "From file";
                    case AvailableLanguages.Dutch:
                        // "Bestaande file gebruiken (USB of beeldscherm)";
                        return "Bestaande file gebruiken (USB of beeldscherm)";
                    case AvailableLanguages.Suomi:
                        // "Tiedostosta";
                        return "Tiedostosta";
                    case AvailableLanguages.Czech:
                        // "Ze souboru";
                        return "Ze souboru";
                    case AvailableLanguages.Swedish:
                        // "Från fil";
                        return "Från fil";
                    case AvailableLanguages.Italian:
                        // "da file";
                        return "da file";
                    case AvailableLanguages.Russian:
                        // "Из файла";
                        return "Из файла";
                    case AvailableLanguages.Espanol:
                        // "Desde archivo";
                        return "Desde archivo";
                    case AvailableLanguages.Turkish:
                        // "Dosyadan";
                        return "Dosyadan";
                    case AvailableLanguages.French:
                        // "Depuis fichier";
                        return "Depuis fichier";
                    case AvailableLanguages.Polish:
                        // "Z pliku";
                        return "Z pliku";
                    case AvailableLanguages.Korean:
                        return "파일에서";
                    default:
                        return "From file";
                }

            }
        }
        /// <summary>
        /// Label for taking input from a USB stick. Eight cases exist, and English, Deutsch, Danish
        /// and Czech all return the English literal; with the default, five places hold that same
        /// text.
        /// </summary>
        public string Project_FromUSBStick
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Fra USB minnepenn";
                        return "Fra USB minnepenn";
                    case AvailableLanguages.English:
                        // "From USB stick";
                        return "From USB stick";
                    case AvailableLanguages.Deutsch:
                        // "From USB stick";
                        return "From USB stick";
                    case AvailableLanguages.Danish:
                        // "From USB stick";
                        return "From USB stick";
                    case AvailableLanguages.Dutch:
                        // "Vanaf USB-stick";
                        return "Vanaf USB-stick";
                    case AvailableLanguages.Suomi:
                        // "USB tikulta";
                        return "USB tikulta";
                    // Czech has a case but returns English, so it behaves exactly as if it had
                    // been left to the default.
                    case AvailableLanguages.Czech:
                        // "From USB stick";
                        return "From USB stick";
                    case AvailableLanguages.Swedish:
                        // "Från USB minne";
                        return "Från USB minne";
                    default:
                        return "From USB stick";
                }

            }
        }
        /// <summary>
        /// Lead-in text for choosing how the first coordinate is set, with fourteen cases; Korean
        /// falls to the default. The text is returned as is, and nothing is appended here, so
        /// whatever names the chosen method must be added by the caller.
        /// </summary>
        public string Project_GetFirstcoordinateBy
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Sett første koordinat med";
                        return "Sett første koordinat med";
                    case AvailableLanguages.English:
                        // "Set first coordinate by";
                        return "Set first coordinate by";
                    case AvailableLanguages.Deutsch:
                        // "Setze erste Koordinate durch";
                        return "Setze erste Koordinate durch";
                    case AvailableLanguages.Danish:
                        // "Set first coordinate by";
                        return "Set first coordinate by";
                    case AvailableLanguages.Dutch:
                        // "Stel 1e coördinaat in";
                        return "Stel 1e coördinaat in";
                    case AvailableLanguages.Suomi:
                        // "Aseta ensimmäinen kordinaatti";
                        return "Aseta ensimmäinen kordinaatti";
                    case AvailableLanguages.Czech:
                        // "Nastav prvni souřadnici";
                        return "Nastav prvni souřadnici";
                    case AvailableLanguages.Swedish:
                        // "Ange första koordinat med";
                        return "Ange första koordinat med";
                    case AvailableLanguages.Italian:
                        // "Setta la prima coordinata da";
                        return "Setta la prima coordinata da";
                    case AvailableLanguages.Russian:
                        // "Задать первую координату";
                        return "Задать первую координату";
                    // Only the Spanish literal ends with a colon; the others end on a word. A
                    // separator appended after this text would therefore follow a colon in Spanish
                    // but a word elsewhere.
                    case AvailableLanguages.Espanol:
                        // "Fijar 1ª coordenada mediante:";
                        return "Fijar 1ª coordenada mediante:";
                    case AvailableLanguages.Turkish:
                        // "ile ilk koordinatı ayarla";
                        return "ile ilk koordinatı ayarla";
                    case AvailableLanguages.French:
                        // "Définir la première coordonnée par";
                        return "Définir la première coordonnée par";
                    case AvailableLanguages.Polish:
                        // "Wybierz pierszy punkt";
                        return "Wybierz pierszy punkt";
                    default:
                        return "Set first coordinate by";
                }

            }
        }
        /// <summary>
        /// Label for a 3D graphics view, with fourteen cases including Korean. French has no case
        /// here, so a French selection returns "Graphics 3D", even though French has cases in most
        /// neighbouring properties.
        /// </summary>
        public string Project_Graphics3D
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Grafikk 3D";
                        return "Grafikk 3D";
                    case AvailableLanguages.English:
                        // "Graphics 3D";
                        return "Graphics 3D";
                    case AvailableLanguages.Deutsch:
                        // "Grafik 3D";
                        return "Grafik 3D";
                    case AvailableLanguages.Danish:
                        // "Graphics 3D";
                        return "Graphics 3D";
                    case AvailableLanguages.Dutch:
                        // "3D-weergave";
                        return "3D-weergave";
                    case AvailableLanguages.Suomi:
                        // "Grafiikat 3D";
                        return "Grafiikat 3D";
                    case AvailableLanguages.Czech:
                        // "3D grafika";
                        return "3D grafika";
                    case AvailableLanguages.Swedish:
                        // "3D grafik";
                        return "3D grafik";
                    case AvailableLanguages.Italian:
                        // "Grafica 3D";
                        return "Grafica 3D";
                    case AvailableLanguages.Russian:
                        // "Графика 3D";
                        return "Графика 3D";
                    case AvailableLanguages.Espanol:
                        // "Gráficos 3D";
                        return "Gráficos 3D";
                    case AvailableLanguages.Turkish:
                        // "Gráfik 3D";
                        return "Gráfik 3D";
                    case AvailableLanguages.Polish:
                        // "Grafika 3D";
                        return "Grafika 3D";
                    case AvailableLanguages.Korean:
                        return "3D 그래픽";
                    // Traced: with French selected, no label matches and this English text is
                    // returned; any other unlisted value gets the same.
                    default:
                        return "Graphics 3D";
                }

            }
        }
        /// <summary>
        /// Sentence tail saying that an item was deleted and offering a new download. The text
        /// starts in lower case with no subject, so whatever it refers to must be placed in front
        /// of it by the caller; nothing is prepended here. Fourteen cases exist, but only
        /// Norwegian, Dutch and Swedish have translated text.
        /// </summary>
        public string Project_HasBeenDeletedGetNew
        {
            get
            {
                // The other eleven explicit cases, English through Polish, all return the English
                // literal, so their output is the same as the default's. Translations can replace
                // them one at a time without touching the rest.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "har blitt slettet. Hent ny?";
                        return "har blitt slettet. Hent ny?";
                    case AvailableLanguages.English:
                        // "has been deleted. Download new plan?";
                        return "has been deleted. Download new plan?";
                    case AvailableLanguages.Deutsch:
                        // "has been deleted. Download new plan?";
                        return "has been deleted. Download new plan?";
                    case AvailableLanguages.Danish:
                        // "has been deleted. Download new plan?";
                        return "has been deleted. Download new plan?";
                    case AvailableLanguages.Dutch:
                        // "is verwijderd. Nieuw bestand downloaden?";
                        return "is verwijderd. Nieuw bestand downloaden?";
                    case AvailableLanguages.Suomi:
                        // "has been deleted. Download new plan?";
                        return "has been deleted. Download new plan?";
                    case AvailableLanguages.Czech:
                        // "has been deleted. Download new plan?";
                        return "has been deleted. Download new plan?";
                    case AvailableLanguages.Swedish:
                        // "har raderats. Ladda ner ny plan?";
                        return "har raderats. Ladda ner ny plan?";
                    case AvailableLanguages.Italian:
                        // "has been deleted. Download new plan?";
                        return "has been deleted. Download new plan?";
                    case AvailableLanguages.Russian:
                        // "has been deleted. Download new plan?";
                        return "has been deleted. Download new plan?";
                    case AvailableLanguages.Espanol:
                        // "has been deleted. Download new plan?";
                        return "has been deleted. Download new plan?";
                    case AvailableLanguages.Turkish:
                        // "has been deleted. Download new plan?";
                        return "has been deleted. Download new plan?";
                    case AvailableLanguages.French:
                        // "has been deleted. Download new plan?";
                        return "has been deleted. Download new plan?";
                    case AvailableLanguages.Polish:
                        // "has been deleted. Download new plan?";
                        return "has been deleted. Download new plan?";
                    // Same text as the English literal; Korean and any other unlisted value arrive
                    // here.
                    default:
                        return "has been deleted. Download new plan?";
                }

            }
        }
        /// <summary>
        /// Sentence tail saying that an item was updated on the server and offering to download it.
        /// Eight cases exist: Norwegian, Dutch, Suomi and Swedish are translated, while English,
        /// Deutsch, Danish and Czech return the English text. All but the Finnish text start in
        /// lower case as a continuation; the Finnish one starts with a capital letter and reads as
        /// a sentence of its own.
        /// </summary>
        public string Project_HasBeenUpdatedDownloadNew
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "har blitt oppdatert på serveren. Oppdater nå?";
                        return "har blitt oppdatert på serveren. Oppdater nå?";
                    case AvailableLanguages.English:
                        // "has been updated on the server. Download new version now?";
                        return "has been updated on the server. Download new version now?";
                    case AvailableLanguages.Deutsch:
                        // "has been updated on the server. Download new version now?";
                        return "has been updated on the server. Download new version now?";
                    case AvailableLanguages.Danish:
                        // "has been updated on the server. Download new version now?";
                        return "has been updated on the server. Download new version now?";
                    case AvailableLanguages.Dutch:
                        // "is vernieuwd op de server. Nieuwe versie nu downloaden?";
                        return "is vernieuwd op de server. Nieuwe versie nu downloaden?";
                    case AvailableLanguages.Suomi:
                        // "Uusi versio serverillä, ladataanko uusi versio nyt?";
                        return "Uusi versio serverillä, ladataanko uusi versio nyt?";
                    case AvailableLanguages.Czech:
                        // "has been updated on the server. Download new version now?";
                        return "has been updated on the server. Download new version now?";
                    case AvailableLanguages.Swedish:
                        // "har uppdaterats på servern. Ladda ner ny version nu?";
                        return "har uppdaterats på servern. Ladda ner ny version nu?";
                    // Italian, Russian, Espanol, Turkish, French, Polish and Korean have no case
                    // here and get this English tail.
                    default:
                        return "has been updated on the server. Download new version now?";
                }

            }
        }
        /// <summary>
        /// Label for a direction or heading, with fourteen cases. Korean is included but Polish is
        /// absent, so Polish users get "Heading" from the default while Korean users get Korean
        /// text.
        /// </summary>
        public string Project_Heading
        {
            get
            {

                // The English and Danish cases below return the same literal as the default, so
                // the English wording sits in three branches.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        // "Retning";
                        return "Retning";
                    case AvailableLanguages.English:
                        // "Heading";
                        return "Heading";
                    case AvailableLanguages.Deutsch:
                        // "Richtung";
                        return "Richtung";
                    case AvailableLanguages.Danish:
                        // "Heading";
                        return "Heading";
                    case AvailableLanguages.Dutch:
                        // "Richting";
                        return "Richting";
                    case AvailableLanguages.Suomi:
                        // "Kulkusuunta";
                        return "Kulkusuunta";
                    case AvailableLanguages.Czech:
                        // "Směr";
                        return "Směr";
                    case AvailableLanguages.Swedish:
                        // "Riktning";
                        return "Riktning";
                    case AvailableLanguages.Italian:
                        // "Testata";
                        return "Testata";
                    case AvailableLanguages.Russian:
                        // "Оглавление";
                        return "Оглавление";
                    case AvailableLanguages.Espanol:
                        // "Cabeceo";
                        return "Cabeceo";
                    case AvailableLanguages.Turkish:
                        // "on";
                        return "on";
                    case AvailableLanguages.French:
                        // "En tete";
                        return "En tete";
                    case AvailableLanguages.Korean:
                        return "방향";
                    // Traced: with Polish selected, no label matches and the result is "Heading".
                    default:
                        return "Heading";
                }

            }
        }

    }
}
