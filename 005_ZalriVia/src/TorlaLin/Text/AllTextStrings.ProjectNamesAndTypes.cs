/*
 * Supplies localized project-related labels and messages as read-only string properties on the
 * partial AllTextStrings class. Every getter in this part works the same way. It switches on
 * SelectedLanguage and returns a fixed literal for each language it lists. Any other value leaves
 * the switch and reaches an English literal, so a language missing from one property shows English
 * for that text only. Nothing is cached: each read checks SelectedLanguage again, so a language
 * change applies on the next access without any reset call, and the properties can be read in any
 * order.
 */
using System;
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Message text saying that no surfaces described by triangles were found. Twelve languages
        /// are mapped and Korean is not, so with SelectedLanguage set to Korean no case matches and
        /// the English sentence at the end is returned.
        /// </summary>
        public string Project_NoTrianglesFoundWhenImporting
        {
            get
            {
                // The switch has no default branch. An unmatched value simply leaves the switch
                // and reaches the English return below, and that is what makes English the
                // fallback for every language absent from the case list.
                switch (SelectedLanguage)
                {
                    // Each case ends in a return, which satisfies C#'s rule against falling
                    // through to the next case, so no break statements are needed.
                    case AvailableLanguages.Norwegian:
                        return "Ingen overflater beskrevet med triangler funnet";
                    case AvailableLanguages.Czech:
                        return "Povrch neni definovaný trojuhelniky";
                    case AvailableLanguages.Deutsch:
                        return "Keine Flächen aus Dreiecken gefunden";
                    // Unlike the other entries, the Dutch text is several sentences of guidance
                    // (check the drawing for duplicate lines and remove them before
                    // triangulating). Any control that shows this property needs room or wrapping
                    // for a much longer string when Dutch is selected.
                    case AvailableLanguages.Dutch:
                        return "Er zit een fout in de aangeleverde tekening bij oppervlakken en triangulaties. Bel uw tekenaar en laat uw tekening checken op dubbele lijnen, eerst ontdubbelen svp en dan pas trianguleren.";
                    case AvailableLanguages.Espanol:
                        return "No se han encontrado superf. definidas por triángulos.";
                    case AvailableLanguages.French:
                        return "Aucune surface trouvée par les triangles décrits";
                    case AvailableLanguages.Italian:
                        return "Ness. sup. con triangoli trovata";
                    case AvailableLanguages.Polish:
                        return "nie znaleziono pliku";
                    case AvailableLanguages.Russian:
                        return "ЦМР не найдены";
                    case AvailableLanguages.Suomi:
                        return "Kuivailtuja pintoja kolmiossa ei löydetty";
                    case AvailableLanguages.Swedish:
                        return "Ingen överbyggnad beskiven med trianglar funnen";
                    case AvailableLanguages.Turkish:
                        return "Ucgen tarafından tanımlanan herhangi bir yuzey bulunamadı.";
                }

                // Reached for any value not listed above, Korean included. Example:
                // SelectedLanguage = Korean matches none of the twelve cases, so the switch exits
                // and this English string is the result.
                return "No surfaces described by triangles found";
            }
        }

        /// <summary>
        /// Label meaning outside the project. It maps the same twelve languages as the message
        /// above, and Korean again falls through to English.
        /// </summary>
        public string Project_OutsideProject
        {
            get
            {
                // Adding a language here means adding one case that returns its literal. The enum
                // value must already exist, and leaving the case out only makes that language get
                // English for this label.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Utenfor prosjekt";
                    case AvailableLanguages.Czech:
                        return "Vnější projekt";
                    case AvailableLanguages.Deutsch:
                        return "Ausserhalb Projekt";
                    case AvailableLanguages.Dutch:
                        return "Buiten project";
                    case AvailableLanguages.Espanol:
                        return "Fuera del proyecto";
                    case AvailableLanguages.French:
                        return "Hors projet";
                    case AvailableLanguages.Italian:
                        return "Fuori progetto";
                    case AvailableLanguages.Polish:
                        return "Poza obszarem projektu";
                    case AvailableLanguages.Russian:
                        return "Вне проекта";
                    case AvailableLanguages.Suomi:
                        return "Projektin ulkopuolella";
                    case AvailableLanguages.Swedish:
                        return "Utanför projekt";
                    case AvailableLanguages.Turkish:
                        return "dıs proje";
                }

                return "Outside project";
            }
        }

        /// <summary>
        /// Label that names coordinate, grade and direction together. All thirteen languages listed
        /// in this part have a case, Korean among them, so English is returned only for enum values
        /// outside that set.
        /// </summary>
        public string Project_PointDirectionAndGrade
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Koordinat, fall og retning";
                    case AvailableLanguages.Czech:
                        return "Souradnice, svah a sklon";
                    case AvailableLanguages.Deutsch:
                        return "Koordinate, Neigung und Richtung";
                    case AvailableLanguages.Dutch:
                        return "Coördinaat, hellingshoek en (kompas)richting";
                    case AvailableLanguages.Espanol:
                        return "Coordenadas, pendiente y dirección.";
                    case AvailableLanguages.French:
                        return "Coordonnées, pente et direction";
                    case AvailableLanguages.Italian:
                        return "Coordinata angolo e direzione";
                    case AvailableLanguages.Polish:
                        return "Wartoœæ pochylenia i jego kierunek";
                    case AvailableLanguages.Russian:
                        return "Координата, уклон и направление";
                    case AvailableLanguages.Suomi:
                        return "Kordinaatti, kaade ja suunta";
                    case AvailableLanguages.Swedish:
                        return "Koordinat, fall och riktning";
                    case AvailableLanguages.Turkish:
                        return "koordinat, tesfiye ve yon";
                    // Case order inside a switch does not change which branch runs. C# rejects
                    // duplicate case labels at compile time, so each language can appear at most
                    // once per property.
                    case AvailableLanguages.Korean:
                        return "좌표, 구배 그리고 방향";
                }

                // Example: SelectedLanguage = Korean now hits the case above and returns its own
                // text, unlike in the two properties before this one, where Korean reaches the
                // English fallback.
                return "Coordinate, grade and direction";
            }
        }

        /// <summary>
        /// Full label for a profile number. Project_ShortProfileNumber further down holds the
        /// abbreviated form. Because the two are separate properties with separate case lists,
        /// adding a language to one does not add it to the other.
        /// </summary>
        public string Project_ProfileNumber
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Profilnummer";
                    case AvailableLanguages.Czech:
                        return "Číslo profilu";
                    case AvailableLanguages.Deutsch:
                        return "Profilnummer";
                    case AvailableLanguages.Dutch:
                        return "Profiel nummer";
                    case AvailableLanguages.Espanol:
                        return "Número perfil";
                    case AvailableLanguages.French:
                        return "Numéro du profil";
                    case AvailableLanguages.Italian:
                        return "Num. profilo";
                    case AvailableLanguages.Polish:
                        return "Numer profilu";
                    case AvailableLanguages.Russian:
                        return "Номер профиля";
                    case AvailableLanguages.Suomi:
                        return "Profiilin numero";
                    case AvailableLanguages.Swedish:
                        return "Profilnummer";
                    case AvailableLanguages.Turkish:
                        return "profil numarası";
                    case AvailableLanguages.Korean:
                        return "프로파일 번호";
                }

                return "Profile number";
            }
        }

        /// <summary>
        /// Singular label for a project. Only ten languages are mapped: Dutch, Polish and Korean
        /// are absent, so each of them gets the English text from the final return, even though
        /// Dutch and Polish have their own text in most neighbouring properties.
        /// </summary>
        public string Project_Project
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Prosjekt";
                    case AvailableLanguages.Czech:
                        return "Projekt";
                    case AvailableLanguages.Deutsch:
                        return "Projekt";
                    case AvailableLanguages.Espanol:
                        return "Proyecto";
                    case AvailableLanguages.French:
                        return "Projet";
                    case AvailableLanguages.Italian:
                        return "Progetto";
                    case AvailableLanguages.Russian:
                        return "Проект";
                    case AvailableLanguages.Suomi:
                        return "Projekti";
                    case AvailableLanguages.Swedish:
                        return "Projekt";
                    case AvailableLanguages.Turkish:
                        return "Proje";
                }

                // Example: SelectedLanguage = Dutch finds no case in this switch and returns this
                // English word, while Project_Projects below returns its own Dutch plural for the
                // same setting.
                return "Project";
            }
        }

        /// <summary>
        /// Label for project data. Each of the thirteen listed languages has a case, so English
        /// appears only for values outside that set.
        /// </summary>
        public string Project_ProjectFiles
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Prosjektdata";
                    case AvailableLanguages.Czech:
                        return "Data projektu";
                    case AvailableLanguages.Deutsch:
                        return "Projektdaten";
                    case AvailableLanguages.Dutch:
                        return "Projectdata";
                    case AvailableLanguages.Espanol:
                        return "Datos proyecto";
                    case AvailableLanguages.French:
                        return "Données du projet";
                    case AvailableLanguages.Italian:
                        return "Dati di progetto";
                    case AvailableLanguages.Polish:
                        return "Projekt";
                    case AvailableLanguages.Russian:
                        return "Данные проекта";
                    case AvailableLanguages.Suomi:
                        return "Projektitiedot";
                    case AvailableLanguages.Swedish:
                        return "Projektdata";
                    case AvailableLanguages.Turkish:
                        return "proje datası";
                    case AvailableLanguages.Korean:
                        return "프로젝트";
                }

                return "Project data";
            }
        }

        /// <summary>
        /// Label for a project name. Eleven languages are mapped, and Polish and Korean reach the
        /// English fallback.
        /// </summary>
        public string Project_ProjectName
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Prosjektnavn";
                    case AvailableLanguages.Czech:
                        return "Jméno projektu";
                    case AvailableLanguages.Deutsch:
                        return "Projektname";
                    case AvailableLanguages.Dutch:
                        return "Projectnaam";
                    case AvailableLanguages.Espanol:
                        return "Nombre proyecto";
                    case AvailableLanguages.French:
                        return "Nom du projet";
                    case AvailableLanguages.Italian:
                        return "Nome progetto";
                    case AvailableLanguages.Russian:
                        return "Имя проекта";
                    case AvailableLanguages.Suomi:
                        return "Projektin nimi";
                    case AvailableLanguages.Swedish:
                        return "Projektnamn";
                    case AvailableLanguages.Turkish:
                        return "Proje ismi";
                }

                // Example: SelectedLanguage = Polish matches no case here and yields this English
                // text, whereas the next property has a Polish case and returns Polish text.
                return "Project name";
            }
        }

        /// <summary>
        /// Text reporting that a name is already in use, with a case for each of the thirteen
        /// listed languages.
        /// </summary>
        public string Project_ProjectNameAlreadyExists
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Navn eksisterer allerede";
                    case AvailableLanguages.Czech:
                        return "Jméno již existuje";
                    case AvailableLanguages.Deutsch:
                        return "Name gibt es bereits";
                    case AvailableLanguages.Dutch:
                        return "Naam bestaat al";
                    case AvailableLanguages.Espanol:
                        return "El ya existe.";
                    case AvailableLanguages.French:
                        return "Le nom existe déjà";
                    case AvailableLanguages.Italian:
                        return "Il esiste già";
                    case AvailableLanguages.Polish:
                        return "PNazwa projektu";
                    case AvailableLanguages.Russian:
                        return "Имя уже есть";
                    case AvailableLanguages.Suomi:
                        return "Nimi jo olemassa";
                    case AvailableLanguages.Swedish:
                        return "Namn används redan";
                    case AvailableLanguages.Turkish:
                        return "Ismi zaten mevcut";
                    case AvailableLanguages.Korean:
                        return "프로젝트 이름";
                }

                return "Name already exists";
            }
        }

        /// <summary>
        /// Short type/entry label. French is the one listed language without a case here, so with
        /// French selected the getter returns the English text at the end.
        /// </summary>
        public string Project_ProjectPunch
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Tast";
                    case AvailableLanguages.Czech:
                        return "Typ";
                    case AvailableLanguages.Deutsch:
                        return "Typ";
                    case AvailableLanguages.Dutch:
                        return "Voer in XYZ";
                    case AvailableLanguages.Espanol:
                        return "Teclear.";
                    case AvailableLanguages.Italian:
                        return "Tipo";
                    case AvailableLanguages.Polish:
                        return "Typ";
                    case AvailableLanguages.Russian:
                        return "Тип";
                    case AvailableLanguages.Suomi:
                        return "Tyyppi";
                    case AvailableLanguages.Swedish:
                        return "Skriv";
                    case AvailableLanguages.Turkish:
                        return "Tip";
                    case AvailableLanguages.Korean:
                        return "타입";
                }

                // Shared English fallback for this label and for Project_ProjectType below. For
                // languages whose cases return the same word in both properties, the two labels
                // read identically.
                return "Type";
            }
        }

        /// <summary>
        /// Plural counterpart of Project_Project. Unlike the singular, it also maps Dutch, Polish
        /// and Korean. For those three languages, the singular therefore comes from the English
        /// fallback and the plural from its own case.
        /// </summary>
        public string Project_Projects
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Prosjekter";
                    case AvailableLanguages.Czech:
                        return "Projekty";
                    case AvailableLanguages.Deutsch:
                        return "Projekte";
                    case AvailableLanguages.Dutch:
                        return "Projecten";
                    case AvailableLanguages.Espanol:
                        return "Proyectos";
                    case AvailableLanguages.French:
                        return "Projets";
                    case AvailableLanguages.Italian:
                        return "Progetti";
                    case AvailableLanguages.Polish:
                        return "Projekt";
                    case AvailableLanguages.Russian:
                        return "Проекты";
                    case AvailableLanguages.Suomi:
                        return "Projektit";
                    case AvailableLanguages.Swedish:
                        return "Projekt";
                    case AvailableLanguages.Turkish:
                        return "Proje";
                    case AvailableLanguages.Korean:
                        return "프로젝트";
                }

                return "Projects";
            }
        }

        /// <summary>
        /// Label for a project type. Norwegian and French have no case, so both get the English
        /// fallback. Polish is placed after Turkish, which has no effect because the switch picks
        /// the matching label wherever it sits.
        /// </summary>
        public string Project_ProjectType
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Typ";
                    case AvailableLanguages.Deutsch:
                        return "Typ";
                    case AvailableLanguages.Dutch:
                        return "Type/soort";
                    case AvailableLanguages.Espanol:
                        return "Tipo,";
                    case AvailableLanguages.Italian:
                        return "Tipo";
                    case AvailableLanguages.Russian:
                        return "Тип";
                    case AvailableLanguages.Suomi:
                        return "Tyyppi";
                    case AvailableLanguages.Swedish:
                        return "Typ";
                    case AvailableLanguages.Turkish:
                        return "Tip";
                    case AvailableLanguages.Polish:
                        return "Typ";
                    case AvailableLanguages.Korean:
                        return "타입";
                }

                // Example: SelectedLanguage = Norwegian skips every case here and returns this
                // English word, although Project_ProjectPunch above has a Norwegian case.
                return "Type";
            }
        }

        /// <summary>
        /// Text for reading a file. Every one of the thirteen listed languages has a case, in an
        /// order that differs from the earlier properties without changing the result.
        /// </summary>
        public string Project_ReadingFile
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Leser fil";
                    case AvailableLanguages.Czech:
                        return "Načtení souboru";
                    case AvailableLanguages.Deutsch:
                        return "Lese Datei";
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
                    case AvailableLanguages.Suomi:
                        return "Lukee tiedostoa";
                    case AvailableLanguages.Swedish:
                        return "Läser fil";
                    case AvailableLanguages.Turkish:
                        return "dosya okuma";
                    case AvailableLanguages.Polish:
                        return "Wczytaj plik";
                    case AvailableLanguages.Korean:
                        return "파일 읽기";
                }

                return "Reading file";
            }
        }

        /// <summary>
        /// Label for a reference project. Only Dutch, Norwegian and Swedish are mapped.
        /// </summary>
        public string Project_ReferenceProject
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Referentieproject";
                    case AvailableLanguages.Norwegian:
                        return "Referanseprosjekt";
                    case AvailableLanguages.Swedish:
                        return "Referensprojekt";
                }

                // Reached for every other language, Deutsch, Czech and Korean included. Example:
                // SelectedLanguage = Deutsch matches none of the three cases, so this English text
                // is returned.
                return "Reference project";
            }
        }

        /// <summary>
        /// Text for a search in progress, mapped for all thirteen listed languages.
        /// </summary>
        public string Project_Searching
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Søker";
                    case AvailableLanguages.Czech:
                        return "Vyhledávání";
                    case AvailableLanguages.Deutsch:
                        return "Suche";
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
                    case AvailableLanguages.Suomi:
                        return "Etsii";
                    case AvailableLanguages.Swedish:
                        return "Söker";
                    case AvailableLanguages.Turkish:
                        return "Arama";
                    case AvailableLanguages.Polish:
                        return "Wyszukaj";
                    case AvailableLanguages.Korean:
                        return "검색";
                }

                return "Searching";
            }
        }

        /// <summary>
        /// Label for a second coordinate. Thirteen languages are mapped, with the Korean case
        /// placed in the middle of the list rather than last.
        /// </summary>
        public string Project_SecondCoordinateProject
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Andre koordinat";
                    case AvailableLanguages.Czech:
                        return "Druhá souřadnice";
                    case AvailableLanguages.Deutsch:
                        return "Zweite Koordinate";
                    case AvailableLanguages.Dutch:
                        return "2e coördinaat";
                    case AvailableLanguages.Espanol:
                        return "2ª coordenada";
                    case AvailableLanguages.French:
                        return "Deuxième coordonnée";
                    case AvailableLanguages.Italian:
                        return "Seconda coord.";
                    case AvailableLanguages.Korean:
                        return "두 번째 좌표";
                    case AvailableLanguages.Russian:
                        return "Вторая координата";
                    case AvailableLanguages.Suomi:
                        return "Toinen kordinaatti";
                    case AvailableLanguages.Swedish:
                        return "Andra koordinat";
                    case AvailableLanguages.Turkish:
                        return "ikinci korrdinat";
                    case AvailableLanguages.Polish:
                        return "Druga wspolrzedna";
                }

                return "Second coordinate";
            }
        }

        /// <summary>
        /// Returns text for project variables, whatever the property name suggests. Twelve
        /// languages are mapped, and Korean falls back to the English string at the end.
        /// </summary>
        public string Project_Settings
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Prosjekt variable";
                    case AvailableLanguages.Czech:
                        return "Proměnné projektu";
                    case AvailableLanguages.Deutsch:
                        return "Projektvariablen";
                    case AvailableLanguages.Dutch:
                        return "Projectvariabelen";
                    case AvailableLanguages.Espanol:
                        return "Variables del proyecto";
                    case AvailableLanguages.French:
                        return "Variables du projet";
                    case AvailableLanguages.Italian:
                        return "Variabili di progetto";
                    case AvailableLanguages.Russian:
                        return "Переменные проекта";
                    case AvailableLanguages.Suomi:
                        return "Projektien vaihtuvuudet";
                    case AvailableLanguages.Swedish:
                        return "Projektvariabler";
                    case AvailableLanguages.Turkish:
                        return "proje degiskenleri";
                    case AvailableLanguages.Polish:
                        return "Ustawienia";
                }

                return "Project variables";
            }
        }

        /// <summary>
        /// Abbreviated form of the profile-number label. Only Czech and Espanol get their own
        /// two-letter forms; every other language, including those with a full translation in
        /// Project_ProfileNumber, gets the English abbreviation.
        /// </summary>
        public string Project_ShortProfileNumber
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "CP";
                    case AvailableLanguages.Espanol:
                        return "NP";
                }

                // Example: SelectedLanguage = Deutsch matches neither case, so this returns PN
                // while Project_ProfileNumber returns Profilnummer for the same setting.
                return "PN";
            }
        }

        /// <summary>
        /// Returns text for a single file. Twelve languages are mapped, and Korean reaches the
        /// English fallback.
        /// </summary>
        public string Project_SingleFiles
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "En fil";
                    case AvailableLanguages.Czech:
                        return "Jeden soubor";
                    case AvailableLanguages.Deutsch:
                        return "Eine Datei";
                    case AvailableLanguages.Dutch:
                        return "Een (1) bestand";
                    case AvailableLanguages.Espanol:
                        return "Un fichero";
                    case AvailableLanguages.French:
                        return "Un fichier";
                    case AvailableLanguages.Italian:
                        return "Un file";
                    case AvailableLanguages.Polish:
                        return "Pojedynczy plik";
                    case AvailableLanguages.Russian:
                        return "Один файл";
                    case AvailableLanguages.Suomi:
                        return "Yksi tiedosto";
                    case AvailableLanguages.Swedish:
                        return "En fil";
                    case AvailableLanguages.Turkish:
                        return "bir dosya";
                }

                return "One file";
            }
        }

        /// <summary>
        /// Label for a site. Only Norwegian, Dutch, Suomi and Swedish are mapped.
        /// </summary>
        public string Project_Site
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Anlegg";
                    case AvailableLanguages.Dutch:
                        return "Site-locatie";
                    case AvailableLanguages.Suomi:
                        return "Työmaa";
                    case AvailableLanguages.Swedish:
                        return "Arbetsplats";
                }

                // Returned for all other languages. Example: SelectedLanguage = Czech matches none
                // of the four cases above, so the getter yields this English word.
                return "Site";
            }
        }

        /// <summary>
        /// Compass direction south, mapped for all thirteen listed languages. The Espanol text adds
        /// an axis marker in brackets, so its length and content differ from the plain one-word
        /// forms the other languages return.
        /// </summary>
        public string Project_South
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sør";
                    case AvailableLanguages.Czech:
                        return "Jih";
                    case AvailableLanguages.Deutsch:
                        return "Süden";
                    case AvailableLanguages.Dutch:
                        return "Zuid";
                    case AvailableLanguages.Espanol:
                        return "Sur(-Y)";
                    case AvailableLanguages.French:
                        return "Sud";
                    case AvailableLanguages.Italian:
                        return "Sud";
                    case AvailableLanguages.Polish:
                        return "Poludnie";
                    case AvailableLanguages.Russian:
                        return "Юг";
                    case AvailableLanguages.Suomi:
                        return "Etelä";
                    case AvailableLanguages.Swedish:
                        return "Syd";
                    case AvailableLanguages.Turkish:
                        return "Güney";
                    case AvailableLanguages.Korean:
                        return "남방향";
                }

                return "South";
            }
        }
    }
}
