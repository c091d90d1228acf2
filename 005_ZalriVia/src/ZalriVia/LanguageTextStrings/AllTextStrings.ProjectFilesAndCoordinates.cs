/*
 * Supplies the user-facing wording for project, file, coordinate and direction texts in whichever
 * language enumAvailableLanguages currently holds. Each read-only property runs a switch over that
 * value on every get, so nothing is cached and a change of language shows up at the next read.
 * Every switch ends in a default arm that returns the English text, and that arm serves any
 * language a property has no case for. No arm returns null and none takes arguments, so callers
 * get a fixed literal they can show or concatenate as is. The class is partial, so these members
 * join any other declaration of AllTextStrings in this namespace.
 */
namespace ZalriVia.LanguageTextStrings {
    internal partial class AllTextStrings {

        #region Project

        /// <summary>
        /// Error text shown when a file cannot be read. There are fifteen cases, one for each
        /// language named anywhere in this file. Because switch arms match by value, their order
        /// has no effect, and the same holds for every getter below. Only the default arm handles
        /// enum values with no case here, such as a member added to AvailableLanguages later or an
        /// integer cast to the enum outside its defined members.
        /// </summary>
        internal string Project_ZalriViaCouldNotReadFile {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Programu nemohl načíst soubor. Neco je špatného v souboru nebo v programu. Kontaktujte Vzorový prodejce, s.r.o. - 000 000 000";
                case AvailableLanguages.English:
                    return "The program could not read the file. Something is wrong with the file or the program. Contact your dealer for support.";
                case AvailableLanguages.Norwegian:
                    return "Programmet kan ikke lese fila. Noe er galt med fila eller programmet. Kontakt din forhandler for brukerstøtte.";
                case AvailableLanguages.Dutch:
                    return "ZalriVia kon het bestand niet lezen. Er is iets mis met het bestand of ZalriVia. Neem contact op met uw dealer voor ondersteuning.";
                case AvailableLanguages.Espanol:
                    return "No se pudo leer el fichero. Existen fallos en el programa o fichero. Contacte con soporte técnico.";
                case AvailableLanguages.French:
                    return "ZalriVia ne peut pas lire le fichier.Il y a une erreur dans le fichier ou dans ZalriVia.Contactez le support de votre revendeur.";
                case AvailableLanguages.Italian:
                    return "ZalriVia non legge il file. Qualcosa non funziona nel file o in ZalriVia. Contattare la Ditta Esempio per il Supporto.";
                case AvailableLanguages.Russian:
                    return "ZalriVia не может прочитать файл. Что-то не в порядке с файлом или ZalriVia.";
                case AvailableLanguages.Swedish:
                    return "Programet kan inte läsa filen. Fel på filen eller programet. Kontakta din återförsäljare för hjälp.";
                case AvailableLanguages.Turkish:
                    return "Zalrivia dosyayı okuyamıyor.Zalrivia ya da dosya ile ilgili bir problem var.Destek icin yetkli satıcınızı arayın.";
                case AvailableLanguages.Deutsch:
                    return "Das Programm konnte die Datei nicht lesen. Es liegt ein Fehler in der Datei oder im Programm vor. Bitte kontaktieren Sie Ihren Händler.";
                case AvailableLanguages.Polish:
                    // The Polish entry is one short phrase, while most other entries run to two or
                    // three sentences, so the space a caller gives this message varies a lot by
                    // language.
                    return "Nie mozna wczytac pliku";
                case AvailableLanguages.Danish:
                    // The Danish arm returns exactly the English sentence, the same text as the
                    // English arm and the default. Removing this case would change no output,
                    // because Danish would then reach the default and get the same words.
                    return "The program could not read the file. Something is wrong with the file or the program. Contact your dealer for support.";
                case AvailableLanguages.Korean:
                    return "ZalriVia에서 파일을 읽을 수 없습니다. 파일이 손상되었거나 ZalriVia에 문제가 있습니다. 구매처에 연락하세요.";
                case AvailableLanguages.Suomi:
                    return "Ohjelma ei pystynyt avaamaan tiedostoa, tiedostossa tai ohjelmassa on vikaa. Ota yhteyttä jälleenmyyjään";
                // Reached only by values with no case above. It returns the English sentence, so
                // an unknown language still gets a readable message and never null.
                default:
                    return "The program could not read the file. Something is wrong with the file or the program. Contact your dealer for support.";
                }
            }
        }
        /// <summary>
        /// Label for a profile. Several languages spell it the same way, but each still has its own
        /// arm. The Danish arm returns the English word, which is also the default, so Danish
        /// output here is English.
        /// </summary>
        internal string Project_Profile {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Profil";
                case AvailableLanguages.English:
                    return "Profile";
                case AvailableLanguages.Norwegian:
                    return "Profil";
                case AvailableLanguages.Dutch:
                    return "Talud";
                case AvailableLanguages.Espanol:
                    return "Perfil";
                case AvailableLanguages.French:
                    return "Talus";
                case AvailableLanguages.Italian:
                    return "Profilo";
                case AvailableLanguages.Russian:
                    return "Профиль";
                case AvailableLanguages.Swedish:
                    return "Profil";
                case AvailableLanguages.Turkish:
                    return "Profil";
                case AvailableLanguages.Deutsch:
                    return "Profil";
                case AvailableLanguages.Polish:
                    return "Profil";
                case AvailableLanguages.Danish:
                    return "Profile";
                case AvailableLanguages.Korean:
                    return "프로파일";
                case AvailableLanguages.Suomi:
                    return "Profiili";
                default:
                    return "Profile";
                }
            }
        }
        /// <summary>
        /// Message stating the distance limit between two coordinates. There are only seven cases:
        /// English, Norwegian, Dutch, Deutsch, Swedish, Danish and Suomi. Czech, Espanol, French,
        /// Italian, Russian, Turkish, Polish and Korean all reach the default and show English. The
        /// getter only supplies the text and checks no distance. The 10000 figure is written into
        /// each literal rather than formatted in, so a different limit means editing every string
        /// by hand.
        /// </summary>
        internal string Project_DistanceBetweenCoordinatesToLong {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.English:
                    return "Distance between coordinates can not exceed 10000 meters";
                case AvailableLanguages.Norwegian:
                    return "Avstand mellom koordinater kan ikke overstige 10000 meter";
                case AvailableLanguages.Dutch:
                    return "Afstand tussen coordinaatpunten mag 10000 meter niet overschrijden";
                case AvailableLanguages.Deutsch:
                    // The German literal writes the same limit with a thousands separator and the
                    // unit shortened to m. A change to the number has to be made here in that form
                    // as well.
                    return "Abstand zwischen Koordinaten kann 10.000 m nicht übersteigen.";
                case AvailableLanguages.Swedish:
                    return "Avstånd mellan koordinater får ej överstiga 10000 meter";
                case AvailableLanguages.Danish:
                    // The Danish arm returns the English sentence word for word, the same text the
                    // default gives.
                    return "Distance between coordinates can not exceed 10000 meters";
                case AvailableLanguages.Suomi:
                    return "Koordinaattien pituus ei voi ylittää 10000 metriä";
                // Serves the eight languages named in this file that have no case in this getter,
                // and gives them the English sentence.
                default:
                    return "Distance between coordinates can not exceed 10000 meters";
                }
            }
        }
        /// <summary>
        /// Message saying the first and second coordinates may not be equal. Danish has no case
        /// here and gets the English default. The literals hold no placeholder, so the coordinate
        /// values themselves cannot be put into the message with string formatting. A caller that
        /// wants them shown has to place them next to this text.
        /// </summary>
        internal string Project_CoordinateCanNotBeTheSameASOther {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "První nebo druhá souřadnice nemuže být srovnaná";
                case AvailableLanguages.English:
                    return "First and second coordinate can not be equal";
                case AvailableLanguages.Norwegian:
                    return "Første og andre koordinat kan ikke være lik";
                case AvailableLanguages.Swedish:
                    return "Första och andra koordinat kan inte vara lika";
                case AvailableLanguages.Deutsch:
                    return "Erste und zweite Koordinate dürfen nicht gleich sein";
                case AvailableLanguages.Suomi:
                    return "Ensimmäinen ja toinen kordinaatti eivät voi olla samoja";
                case AvailableLanguages.Dutch:
                    return "coördinaat";
                case AvailableLanguages.Espanol:
                    return "Las coordenadas no pueden ser iguales.";
                case AvailableLanguages.French:
                    return "La premiére et deuxième coordonnées ne peuvent être égales";
                case AvailableLanguages.Italian:
                    return "Le prime e seconde coordinate non sono uguali";
                case AvailableLanguages.Russian:
                    return "Первая и вторая координата не могут быть одинаковыми";
                case AvailableLanguages.Turkish:
                    return "birinci ve ikinci koordinat esiy olamaz.";
                case AvailableLanguages.Polish:
                    return "Wspolrzedne";
                case AvailableLanguages.Korean:
                    return "좌표";
                default:
                    return "First and second coordinate can not be equal";
                }
            }
        }
        /// <summary>
        /// Plural label for coordinates. Danish has no case and falls back to English. The Czech
        /// entry is the same word Project_Coordinate returns, so Czech shows no difference between
        /// singular and plural. Korean gets a Korean word here but English from Project_Coordinate,
        /// because that getter has no Korean case.
        /// </summary>
        internal string Project_Coordinates {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Souřadnice";
                case AvailableLanguages.English:
                    return "Coordinates";
                case AvailableLanguages.Norwegian:
                    return "Koordinater";
                case AvailableLanguages.Swedish:
                    return "Koordinater";
                case AvailableLanguages.Deutsch:
                    return "Koordinaten";
                case AvailableLanguages.Suomi:
                    return "Kordinaatit";
                case AvailableLanguages.Dutch:
                    return "Coördinaten";
                case AvailableLanguages.Espanol:
                    return "Coordenadas";
                case AvailableLanguages.French:
                    return "Coordonnées";
                case AvailableLanguages.Italian:
                    return "Coordinate";
                case AvailableLanguages.Russian:
                    return "Координаты";
                case AvailableLanguages.Turkish:
                    return "Koordinatlar";
                case AvailableLanguages.Polish:
                    return "Wspolrzedne";
                case AvailableLanguages.Korean:
                    return "좌표";
                default:
                    return "Coordinates";
                }
            }
        }
        /// <summary>
        /// Heading for the project variables. The Korean arm returns the same English text as the
        /// default. Danish has no case, so it reaches that same English text through the default.
        /// Turkish is the only entry that starts with a lowercase letter.
        /// </summary>
        internal string Project_Settings {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Proměnné projektu";
                case AvailableLanguages.English:
                    return "Project variables";
                case AvailableLanguages.Norwegian:
                    return "Prosjekt variable";
                case AvailableLanguages.Swedish:
                    return "Projektvariabler";
                case AvailableLanguages.Deutsch:
                    return "Projektvariablen";
                case AvailableLanguages.Suomi:
                    return "Projektien vaihtuvuudet";
                case AvailableLanguages.Dutch:
                    return "Project variabelen";
                case AvailableLanguages.Espanol:
                    return "Variables del proyecto";
                case AvailableLanguages.French:
                    return "Variables du projet";
                case AvailableLanguages.Italian:
                    return "Variabili di progetto";
                case AvailableLanguages.Russian:
                    return "Переменные проекта";
                case AvailableLanguages.Turkish:
                    return "proje degiskenleri";
                case AvailableLanguages.Polish:
                    return "Ustawienia";
                case AvailableLanguages.Korean:
                    return "Project variables";
                default:
                    return "Project variables";
                }
            }
        }
        /// <summary>
        /// Progress text shown while a project loads. No literal carries an ellipsis, a count or a
        /// percentage, so any progress detail has to be appended by the caller. Danish has no case
        /// and shows English.
        /// </summary>
        internal string Project_LoadingProject {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Načítání projektu";
                case AvailableLanguages.English:
                    return "Loading project";
                case AvailableLanguages.Norwegian:
                    return "Laster prosjekt";
                case AvailableLanguages.Swedish:
                    return "Laddar projekt";
                case AvailableLanguages.Deutsch:
                    return "Lade Projekt";
                case AvailableLanguages.Suomi:
                    return "Lataa projektia";
                case AvailableLanguages.Dutch:
                    return "Laden project";
                case AvailableLanguages.Espanol:
                    return "Cargando proyecto";
                case AvailableLanguages.French:
                    return "Chargement du projet";
                case AvailableLanguages.Italian:
                    return "Carica il progetto";
                case AvailableLanguages.Russian:
                    return "Загрузка проекта";
                case AvailableLanguages.Turkish:
                    return "proje yukleme";
                case AvailableLanguages.Polish:
                    return "Wczytywanie projektu";
                case AvailableLanguages.Korean:
                    return "프로젝트 가져오기";
                default:
                    return "Loading project";
                }
            }
        }
        /// <summary>
        /// Message for an import that finds no surface made of triangles. All fifteen languages
        /// have a case, but the Danish and Korean arms return the English sentence unchanged. For
        /// those two languages the output therefore matches the default.
        /// </summary>
        internal string Project_NoTrianglesFoundWhenImporting {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Povrch neni definovaný trojuhelniky";
                case AvailableLanguages.English:
                    return "No surfaces described by triangles found";
                case AvailableLanguages.Norwegian:
                    return "Ingen overflater beskrevet med triangler funnet";
                case AvailableLanguages.Swedish:
                    return "Ingen överbyggnad beskiven med trianglar funnen";
                case AvailableLanguages.Deutsch:
                    return "Keine Flächen aus Dreiecken gefunden";
                case AvailableLanguages.Suomi:
                    return "Kuivailtuja pintoja kolmiossa ei löydetty";
                case AvailableLanguages.Dutch:
                    return "Geen vlakken gevonden voor trianguleren";
                case AvailableLanguages.Espanol:
                    return "No se han encontrado superf. definidas por triángulos.";
                case AvailableLanguages.French:
                    return "Aucune surface trouvée par les triangles décrits";
                case AvailableLanguages.Italian:
                    return "Ness. sup. con triangoli trovata";
                case AvailableLanguages.Russian:
                    return "ЦМР не найдены";
                case AvailableLanguages.Turkish:
                    return "Ucgen tarafından tanımlanan herhangi bir yuzey bulunamadı.";
                case AvailableLanguages.Polish:
                    return "nie znaleziono pliku";
                case AvailableLanguages.Danish:
                    return "No surfaces described by triangles found";
                case AvailableLanguages.Korean:
                    return "No surfaces described by triangles found";
                default:
                    return "No surfaces described by triangles found";
                }
            }
        }
        /// <summary>
        /// Label marking something as being in the project. The Dutch, Polish, Danish and Korean
        /// arms all return the English phrase, as does the default. For those four languages the
        /// user sees English even though each has its own case.
        /// </summary>
        internal string Project_InProject {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "V projektu";
                case AvailableLanguages.English:
                    return "In project";
                case AvailableLanguages.Norwegian:
                    return "Til prosjekt";
                case AvailableLanguages.Swedish:
                    return "Till projekt";
                case AvailableLanguages.Deutsch:
                    return "Im Projekt";
                case AvailableLanguages.Suomi:
                    return "Projektissa";
                case AvailableLanguages.Dutch:
                    return "In project";
                case AvailableLanguages.Espanol:
                    return "En proyecto";
                case AvailableLanguages.French:
                    return "Dans le projet";
                case AvailableLanguages.Italian:
                    return "Nel progetto";
                case AvailableLanguages.Russian:
                    return "В проекте";
                case AvailableLanguages.Turkish:
                    return "projede";
                case AvailableLanguages.Polish:
                    return "In project";
                case AvailableLanguages.Danish:
                    return "In project";
                case AvailableLanguages.Korean:
                    return "In project";
                default:
                    return "In project";
                }
            }
        }
        /// <summary>
        /// Compass label for east. The four direction getters each have the same fourteen cases,
        /// and Danish falls back to English in all of them. Adding a language to only one getter
        /// would mix languages within a set of compass labels.
        /// </summary>
        internal string Project_East {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Východ";
                case AvailableLanguages.English:
                    return "East";
                case AvailableLanguages.Norwegian:
                    return "Øst";
                case AvailableLanguages.Swedish:
                    return "Öst";
                case AvailableLanguages.Deutsch:
                    return "Ost";
                case AvailableLanguages.Suomi:
                    return "Itä";
                case AvailableLanguages.Dutch:
                    // Dutch and Espanol add an axis tag in parentheses that links east to X. Their
                    // labels are therefore longer than the bare word in the other languages, and
                    // any space sized for the label must allow for that.
                    return "Oost (X)";
                case AvailableLanguages.Espanol:
                    return "Este(X)";
                case AvailableLanguages.French:
                    return "Est";
                case AvailableLanguages.Italian:
                    return "Est";
                case AvailableLanguages.Russian:
                    return "Восток";
                case AvailableLanguages.Turkish:
                    return "Doğu";
                case AvailableLanguages.Polish:
                    return "Wschod";
                case AvailableLanguages.Korean:
                    return "동방향";
                default:
                    return "East";
                }
            }
        }
        /// <summary>
        /// Compass label for west. Espanol marks west as the negative X axis, while the Dutch entry
        /// is the bare word without a tag, unlike Dutch east and north. Deutsch and Dutch both
        /// return the same spelling as English.
        /// </summary>
        internal string Project_West {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Západ";
                case AvailableLanguages.English:
                    return "West";
                case AvailableLanguages.Norwegian:
                    return "Vest";
                case AvailableLanguages.Swedish:
                    return "Väst";
                case AvailableLanguages.Deutsch:
                    return "West";
                case AvailableLanguages.Suomi:
                    return "Länsi";
                case AvailableLanguages.Dutch:
                    return "West";
                case AvailableLanguages.Espanol:
                    // The minus sign inside the parentheses is part of the visible text. It is
                    // shown to Spanish users as written.
                    return "Oeste(-X)";
                case AvailableLanguages.French:
                    return "Ouest";
                case AvailableLanguages.Italian:
                    return "Ovest";
                case AvailableLanguages.Russian:
                    return "Запад";
                case AvailableLanguages.Turkish:
                    return "Batı";
                case AvailableLanguages.Polish:
                    return "Zachod";
                case AvailableLanguages.Korean:
                    return "서방향";
                default:
                    return "West";
                }
            }
        }
        /// <summary>
        /// Compass label for north. Dutch and Espanol link north to Y with a parenthesized tag,
        /// matching how their east entries name X. All other entries are the plain word.
        /// </summary>
        internal string Project_North {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Sever";
                case AvailableLanguages.English:
                    return "North";
                case AvailableLanguages.Norwegian:
                    return "Nord";
                case AvailableLanguages.Swedish:
                    return "Nord";
                case AvailableLanguages.Deutsch:
                    return "Norden";
                case AvailableLanguages.Suomi:
                    return "Pohjoinen";
                case AvailableLanguages.Dutch:
                    return "Noord (Y)";
                case AvailableLanguages.Espanol:
                    return "Norte(Y)";
                case AvailableLanguages.French:
                    return "Nord";
                case AvailableLanguages.Italian:
                    return "Nord";
                case AvailableLanguages.Russian:
                    return "Север";
                case AvailableLanguages.Turkish:
                    return "Kuzey";
                case AvailableLanguages.Polish:
                    return "Polnoc";
                case AvailableLanguages.Korean:
                    return "북방향";
                default:
                    return "North";
                }
            }
        }
        /// <summary>
        /// Compass label for south. Only Espanol tags it, as the negative Y axis. Dutch south is
        /// the bare word even though Dutch north carries a tag, so the Dutch set tags only east and
        /// north.
        /// </summary>
        internal string Project_South {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Jih";
                case AvailableLanguages.English:
                    return "South";
                case AvailableLanguages.Norwegian:
                    return "Sør";
                case AvailableLanguages.Swedish:
                    return "Syd";
                case AvailableLanguages.Deutsch:
                    return "Süden";
                case AvailableLanguages.Suomi:
                    return "Etelä";
                case AvailableLanguages.Dutch:
                    return "Zuid";
                case AvailableLanguages.Espanol:
                    return "Sur(-Y)";
                case AvailableLanguages.French:
                    return "Sud";
                case AvailableLanguages.Italian:
                    return "Sud";
                case AvailableLanguages.Russian:
                    return "Юг";
                case AvailableLanguages.Turkish:
                    return "Güney";
                case AvailableLanguages.Polish:
                    return "Poludnie";
                case AvailableLanguages.Korean:
                    return "남방향";
                default:
                    return "South";
                }
            }
        }
        /// <summary>
        /// Label for a site. There are only six cases: English, Norwegian, Swedish, Deutsch, Suomi
        /// and Dutch. Deutsch and Dutch return the English word, which the default also gives. As a
        /// result, only Norwegian, Swedish and Suomi show a non-English word, and every other
        /// language sees English.
        /// </summary>
        internal string Project_Site {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.English:
                    return "Site";
                case AvailableLanguages.Norwegian:
                    return "Anlegg";
                case AvailableLanguages.Swedish:
                    return "Arbetsplats";
                case AvailableLanguages.Deutsch:
                    return "Site";
                case AvailableLanguages.Suomi:
                    return "Työmaa";
                case AvailableLanguages.Dutch:
                    return "Site";
                default:
                    return "Site";
                }
            }
        }
        /// <summary>
        /// Label for a folder. There are five cases: English, Norwegian, Swedish, Deutsch and
        /// Dutch. The Deutsch arm returns the English word, the same as the default. Only
        /// Norwegian, Swedish and Dutch get a translated word, and all other languages, Suomi
        /// included, fall back to English.
        /// </summary>
        internal string Project_Folder {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.English:
                    return "Folder";
                case AvailableLanguages.Norwegian:
                    return "Mappe";
                case AvailableLanguages.Swedish:
                    return "Mapp";
                case AvailableLanguages.Deutsch:
                    return "Folder";
                case AvailableLanguages.Dutch:
                    return "Map";
                default:
                    return "Folder";
                }
            }
        }
        /// <summary>
        /// Label for the project's data. Fourteen languages have a case. Danish does not, so it
        /// receives the English default.
        /// </summary>
        internal string Project_ProjectFiles {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Data projektu";
                case AvailableLanguages.English:
                    return "Project data";
                case AvailableLanguages.Norwegian:
                    return "Prosjektdata";
                case AvailableLanguages.Swedish:
                    return "Projektdata";
                case AvailableLanguages.Deutsch:
                    return "Projektdaten";
                case AvailableLanguages.Suomi:
                    return "Projektitiedot";
                case AvailableLanguages.Dutch:
                    return "Project";
                case AvailableLanguages.Espanol:
                    return "Datos proyecto";
                case AvailableLanguages.French:
                    return "Données du projet";
                case AvailableLanguages.Italian:
                    return "Dati di progetto";
                case AvailableLanguages.Russian:
                    return "Данные проекта";
                case AvailableLanguages.Turkish:
                    return "proje datası";
                case AvailableLanguages.Polish:
                    return "Projekt";
                case AvailableLanguages.Korean:
                    return "프로젝트";
                default:
                    return "Project data";
                }
            }
        }
        /// <summary>
        /// Message shown when no files or project are found. The Korean arm returns English text
        /// that differs from the default: Korean users see one English wording and Danish users,
        /// through the default, see another. Espanol is the only entry ending in a full stop.
        /// </summary>
        internal string Project_NoProjectFound {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Soubor nenalezen";
                case AvailableLanguages.English:
                    return "No files found";
                case AvailableLanguages.Norwegian:
                    return "Ingen filer funnet";
                case AvailableLanguages.Swedish:
                    return "Inga filer funna";
                case AvailableLanguages.Deutsch:
                    return "Keine Dateien gefunden";
                case AvailableLanguages.Suomi:
                    return "Tiedostoa ei löydetty";
                case AvailableLanguages.Dutch:
                    return "Geen project";
                case AvailableLanguages.Espanol:
                    return "No se han encontrado los ficheros.";
                case AvailableLanguages.French:
                    return "Pas de fichier trouvé";
                case AvailableLanguages.Italian:
                    return "File non trovato";
                case AvailableLanguages.Russian:
                    return "Файлы не найдены";
                case AvailableLanguages.Turkish:
                    return "dosya bulunamadı";
                case AvailableLanguages.Polish:
                    return "Brak projektu";
                case AvailableLanguages.Korean:
                    return "No project";
                default:
                    return "No files found";
                }
            }
        }
        /// <summary>
        /// Message for a project name that already exists. The literals hold no placeholder, so the
        /// clashing name cannot be formatted into the message and has to be shown beside it. Danish
        /// has no case and receives the English default.
        /// </summary>
        internal string Project_ProjectNameAlreadyExists {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Jméno již existuje";
                case AvailableLanguages.English:
                    return "Name already exists";
                case AvailableLanguages.Norwegian:
                    return "Navn eksisterer allerede";
                case AvailableLanguages.Swedish:
                    return "Namn används redan";
                case AvailableLanguages.Deutsch:
                    return "Name gibt es bereits";
                case AvailableLanguages.Suomi:
                    return "Nimi jo olemassa";
                case AvailableLanguages.Dutch:
                    return "Projectnaam";
                case AvailableLanguages.Espanol:
                    return "El ya existe.";
                case AvailableLanguages.French:
                    return "Le nom existe déjà";
                case AvailableLanguages.Italian:
                    return "Il esiste già";
                case AvailableLanguages.Russian:
                    return "Имя уже есть";
                case AvailableLanguages.Turkish:
                    return "Ismi zaten mevcut";
                case AvailableLanguages.Polish:
                    return "PNazwa projektu";
                case AvailableLanguages.Korean:
                    return "프로젝트 이름";
                default:
                    return "Name already exists";
                }
            }
        }
        /// <summary>
        /// Label for the layer currently in use. Fourteen languages have a case. Danish reaches the
        /// default and shows English.
        /// </summary>
        internal string Project_CurrentLayer {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Používaná vrstva";
                case AvailableLanguages.English:
                    return "Current layer";
                case AvailableLanguages.Norwegian:
                    return "Lag i bruk";
                case AvailableLanguages.Swedish:
                    return "Aktuellt lager";
                case AvailableLanguages.Deutsch:
                    return "Aktueller Layer";
                case AvailableLanguages.Suomi:
                    return "Nykyine taso";
                case AvailableLanguages.Dutch:
                    return "Huidige laag";
                case AvailableLanguages.Espanol:
                    return "Capa actual";
                case AvailableLanguages.French:
                    return "Calque courant";
                case AvailableLanguages.Italian:
                    return "strato corrente";
                case AvailableLanguages.Russian:
                    return "Текущий слой";
                case AvailableLanguages.Turkish:
                    return "var olan tabaka";
                case AvailableLanguages.Polish:
                    return "Aktualna warstwa";
                case AvailableLanguages.Korean:
                    return "현재 레이어";
                default:
                    return "Current layer";
                }
            }
        }
        /// <summary>
        /// Status text for a search in progress. Casing and punctuation differ by language: the
        /// French entry starts lowercase, and the Espanol entry already ends with a full stop. A
        /// caller that adds its own full stop would produce a doubled one in Spanish only. Danish
        /// falls back to English.
        /// </summary>
        internal string Project_Searching {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Vyhledávání";
                case AvailableLanguages.English:
                    return "Searching";
                case AvailableLanguages.Norwegian:
                    return "Søker";
                case AvailableLanguages.Swedish:
                    return "Söker";
                case AvailableLanguages.Deutsch:
                    return "Suche";
                case AvailableLanguages.Suomi:
                    return "Etsii";
                case AvailableLanguages.Dutch:
                    return "Zoeken";
                case AvailableLanguages.Espanol:
                    return "Buscando.";
                case AvailableLanguages.French:
                    return "recherche";
                case AvailableLanguages.Italian:
                    return "Ricerca";
                case AvailableLanguages.Russian:
                    return "Поиск";
                case AvailableLanguages.Turkish:
                    return "Arama";
                case AvailableLanguages.Polish:
                    return "Wyszukaj";
                case AvailableLanguages.Korean:
                    return "검색";
                default:
                    return "Searching";
                }
            }
        }
        /// <summary>
        /// Status text while a file is read. It has the same fourteen cases as Project_StoringFile.
        /// As in the search text, only the Espanol entry ends with a full stop. Danish has no case
        /// and gets English.
        /// </summary>
        internal string Project_ReadingFile {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Načtení souboru";
                case AvailableLanguages.English:
                    return "Reading file";
                case AvailableLanguages.Norwegian:
                    return "Leser fil";
                case AvailableLanguages.Swedish:
                    return "Läser fil";
                case AvailableLanguages.Deutsch:
                    return "Lese Datei";
                case AvailableLanguages.Suomi:
                    return "Lukee tiedostoa";
                case AvailableLanguages.Dutch:
                    return "Bestand laden";
                case AvailableLanguages.Espanol:
                    return "Leyendo fichero.";
                case AvailableLanguages.French:
                    return "Fichier lu";
                case AvailableLanguages.Italian:
                    return "Leggi il file";
                case AvailableLanguages.Russian:
                    return "Чтение файла";
                case AvailableLanguages.Turkish:
                    return "dosya okuma";
                case AvailableLanguages.Polish:
                    return "Wczytaj plik";
                case AvailableLanguages.Korean:
                    return "파일 읽기";
                default:
                    return "Reading file";
                }
            }
        }
        /// <summary>
        /// Status text while a file is written, the counterpart of Project_ReadingFile. The two
        /// getters list the same fourteen languages, so a language gets both messages translated or
        /// neither. Danish shows English for both.
        /// </summary>
        internal string Project_StoringFile {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Ukládání souboru";
                case AvailableLanguages.English:
                    return "Storing file";
                case AvailableLanguages.Norwegian:
                    return "Lagrer fil";
                case AvailableLanguages.Swedish:
                    return "Sparar fil";
                case AvailableLanguages.Deutsch:
                    return "Speichere Datei";
                case AvailableLanguages.Suomi:
                    return "Tallentaa tiedostoa";
                case AvailableLanguages.Dutch:
                    return "Bestand opslaan";
                case AvailableLanguages.Espanol:
                    return "Guardando fichero.";
                case AvailableLanguages.French:
                    return "Fichier sauvegardé";
                case AvailableLanguages.Italian:
                    return "Salva il file";
                case AvailableLanguages.Russian:
                    return "Хранение файла";
                case AvailableLanguages.Turkish:
                    return "dosya saklama";
                case AvailableLanguages.Polish:
                    return "Zapisz plik";
                case AvailableLanguages.Korean:
                    return "파일 저장";
                default:
                    return "Storing file";
                }
            }
        }
        /// <summary>
        /// Full label for a profile number, the long form of Project_ShortProfileNumber. The Czech
        /// entry ends with a trailing space that no other entry has, so it is one character longer
        /// than its visible text when measured or concatenated. Danish falls back to English.
        /// </summary>
        internal string Project_ProfileNumber {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Číslo profilu ";
                case AvailableLanguages.English:
                    return "Profile number";
                case AvailableLanguages.Norwegian:
                    return "Profilnummer";
                case AvailableLanguages.Swedish:
                    return "Profilnummer";
                case AvailableLanguages.Deutsch:
                    return "Profilnummer";
                case AvailableLanguages.Suomi:
                    return "Profiilin numero";
                case AvailableLanguages.Dutch:
                    return "Profielnummer";
                case AvailableLanguages.Espanol:
                    return "Número perfil";
                case AvailableLanguages.French:
                    return "Numéro du profil";
                case AvailableLanguages.Italian:
                    return "Num. profilo";
                case AvailableLanguages.Russian:
                    return "Номер профиля";
                case AvailableLanguages.Turkish:
                    return "profil numarası";
                case AvailableLanguages.Polish:
                    return "Numer profilu";
                case AvailableLanguages.Korean:
                    return "프로파일 번호";
                default:
                    return "Profile number";
                }
            }
        }
        /// <summary>
        /// Two-letter abbreviation for the profile number. There are fifteen cases, and every one
        /// except Czech and Espanol returns the same two letters as the default. Only those two
        /// arms change the output. Every possible result is exactly two characters, so a column
        /// sized for one language fits all of them.
        /// </summary>
        internal string Project_ShortProfileNumber {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "CP";
                case AvailableLanguages.English:
                    return "PN";
                case AvailableLanguages.Norwegian:
                    return "PN";
                case AvailableLanguages.Swedish:
                    return "PN";
                case AvailableLanguages.Dutch:
                    return "PN";
                case AvailableLanguages.Espanol:
                    return "NP";
                case AvailableLanguages.French:
                    return "PN";
                case AvailableLanguages.Italian:
                    return "PN";
                case AvailableLanguages.Russian:
                    return "PN";
                case AvailableLanguages.Turkish:
                    return "PN";
                case AvailableLanguages.Deutsch:
                    return "PN";
                case AvailableLanguages.Polish:
                    return "PN";
                case AvailableLanguages.Danish:
                    return "PN";
                case AvailableLanguages.Korean:
                    return "PN";
                case AvailableLanguages.Suomi:
                    return "PN";
                default:
                    return "PN";
                }
            }
        }
        /// <summary>
        /// Label for the heading or direction. The Polish arm returns the English word, the same as
        /// the default, and Danish reaches the default with no case of its own. Turkish is the
        /// shortest entry, at two lowercase letters.
        /// </summary>
        internal string Project_Heading {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Směr";
                case AvailableLanguages.English:
                    return "Heading";
                case AvailableLanguages.Norwegian:
                    return "Retning";
                case AvailableLanguages.Swedish:
                    return "Riktning";
                case AvailableLanguages.Deutsch:
                    return "Richtung";
                case AvailableLanguages.Suomi:
                    return "Kulkusuunta";
                case AvailableLanguages.Dutch:
                    return "richting";
                case AvailableLanguages.Espanol:
                    return "Cabeceo";
                case AvailableLanguages.French:
                    return "En tete";
                case AvailableLanguages.Italian:
                    return "Testata";
                case AvailableLanguages.Russian:
                    return "Оглавление";
                case AvailableLanguages.Turkish:
                    return "on";
                case AvailableLanguages.Polish:
                    return "Heading";
                case AvailableLanguages.Korean:
                    return "방향";
                default:
                    return "Heading";
                }
            }
        }
        /// <summary>
        /// Label for the first of two coordinates, paired with Project_SecondCoordinateProject.
        /// Both getters list the same fourteen languages, and Danish falls back to English in each.
        /// Dutch and Espanol write the ordinal as a numeral with a suffix rather than as a word.
        /// </summary>
        internal string Project_FirstCoordinateProject {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "První souřadnice";
                case AvailableLanguages.English:
                    return "First coordinate";
                case AvailableLanguages.Norwegian:
                    return "Første koordinat";
                case AvailableLanguages.Swedish:
                    return "Första koordinat";
                case AvailableLanguages.Deutsch:
                    return "Erste Koordinate";
                case AvailableLanguages.Suomi:
                    return "Ensimmäinen kordinaatti";
                case AvailableLanguages.Dutch:
                    return "1e coördinaat";
                case AvailableLanguages.Espanol:
                    return "1ª coordenada";
                case AvailableLanguages.French:
                    return "Première coordonnée";
                case AvailableLanguages.Italian:
                    return "Prima coordinata";
                case AvailableLanguages.Russian:
                    return "Первая координата";
                case AvailableLanguages.Turkish:
                    return "ilk koordinat";
                case AvailableLanguages.Polish:
                    return "Pierwsza wspolrzedna";
                case AvailableLanguages.Korean:
                    return "첫 번째 좌표";
                default:
                    return "First coordinate";
                }
            }
        }
        /// <summary>
        /// Singular label for one coordinate. There are only twelve cases. Polish, Korean and
        /// Danish fall to the default and show the English word, even though the plural in
        /// Project_Coordinates is translated for Polish and Korean. The Dutch entry begins with a
        /// lowercase letter, while the other entries are capitalized.
        /// </summary>
        internal string Project_Coordinate {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Souřadnice";
                case AvailableLanguages.English:
                    return "Coordinate";
                case AvailableLanguages.Norwegian:
                    return "Koordinat";
                case AvailableLanguages.Swedish:
                    return "Koordinat";
                case AvailableLanguages.Deutsch:
                    return "Koordinate";
                case AvailableLanguages.Suomi:
                    return "Kordinaatti";
                case AvailableLanguages.Dutch:
                    return "coördinaat";
                case AvailableLanguages.Espanol:
                    return "Coordenada";
                case AvailableLanguages.French:
                    return "Coordonnée";
                case AvailableLanguages.Italian:
                    return "Coordinata";
                case AvailableLanguages.Russian:
                    return "Координата";
                case AvailableLanguages.Turkish:
                    return "Koordinat";
                default:
                    return "Coordinate";
                }
            }
        }
        /// <summary>
        /// Label for the second coordinate, the counterpart of Project_FirstCoordinateProject. The
        /// Italian entry shortens the noun with a full stop, so it is not worded in parallel with
        /// the Italian first-coordinate label.
        /// </summary>
        internal string Project_SecondCoordinateProject {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Druhá souřadnice";
                case AvailableLanguages.English:
                    return "Second coordinate";
                case AvailableLanguages.Norwegian:
                    return "Andre koordinat";
                case AvailableLanguages.Swedish:
                    return "Andra koordinat";
                case AvailableLanguages.Deutsch:
                    return "Zweite Koordinate";
                case AvailableLanguages.Suomi:
                    return "Toinen kordinaatti";
                case AvailableLanguages.Dutch:
                    return "2e coördinaat";
                case AvailableLanguages.Espanol:
                    return "2ª coordenada";
                case AvailableLanguages.French:
                    return "Deuxième coordonnée";
                case AvailableLanguages.Italian:
                    return "Seconda coord.";
                case AvailableLanguages.Russian:
                    return "Вторая координата";
                case AvailableLanguages.Turkish:
                    return "ikinci korrdinat";
                case AvailableLanguages.Polish:
                    return "Druga wspolrzedna";
                case AvailableLanguages.Korean:
                    return "두 번째 좌표";
                default:
                    return "Second coordinate";
                }
            }
        }
        /// <summary>
        /// Label introducing how something is defined. There are thirteen cases. Korean and Danish
        /// have none, so both fall back to the English phrase. The Polish entry is a single word,
        /// while the other entries are two or three words.
        /// </summary>
        internal string Project_DefineWith {
            get {
                switch (enumAvailableLanguages) {
                case AvailableLanguages.Czech:
                    return "Definovat s";
                case AvailableLanguages.English:
                    return "Define with";
                case AvailableLanguages.Norwegian:
                    return "Definer med";
                case AvailableLanguages.Swedish:
                    return "Definiera med";
                case AvailableLanguages.Deutsch:
                    return "Definiere mit";
                case AvailableLanguages.Suomi:
                    return "Määritä yhdessä";
                case AvailableLanguages.Dutch:
                    return "Definieer met";
                case AvailableLanguages.Espanol:
                    return "Definir con";
                case AvailableLanguages.French:
                    return "Définir avec";
                case AvailableLanguages.Italian:
                    return "Definisci la larghezza";
                case AvailableLanguages.Russian:
                    return "Определить с";
                case AvailableLanguages.Turkish:
                    return "ile tanımlanan";
                case AvailableLanguages.Polish:
                    return "Zdefiniuj";
                // Serves Korean and Danish here, along with any value not listed above, and
                // returns the English phrase.
                default:
                    return "Define with";
                }
            }
        }

        #endregion
    }
}
