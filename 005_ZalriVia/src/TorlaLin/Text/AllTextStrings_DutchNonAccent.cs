/*
 * Supplies the display text for project-related labels and prompts. Each read-only property
 * switches on SelectedLanguage, which is declared in another part of the partial AllTextStrings
 * class, and returns the literal for the matching language or an English fallback. Nothing is
 * cached, so every read evaluates the switch again, and a change to SelectedLanguage shows on the
 * next read without any reset. The language names used as patterns come in through the using
 * static directive on AvailableLanguages, and they must be constants for the switch arms to
 * compile.
 */
using ZalriVia;
using static ZalriVia.AvailableLanguages;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Arms are tested against SelectedLanguage. The discard arm catches every language without
        /// its own arm, so a lookup never throws for an unlisted language. The discard must stay
        /// last: an arm placed after it would be unreachable, and the compiler rejects it. Example:
        /// with SelectedLanguage set to Turkish, which has no arm here, the getter returns "Height
        /// adjusted".
        /// </summary>
        public string Project_HeightAdjusted =>
            SelectedLanguage switch
            {
                Czech => "Seřizení výšky",
                Deutsch => "Höhe angepasst",
                Dutch => "Hoogte-offset geven aan tekening",
                Espanol => "Altura ajustada",
                French => "Hauteur ajusté",
                Italian => "Correggi altezza",
                Korean => "HeightAdjusted",
                Norwegian => "Høydejustert",
                Polish => "Kalibracja wysokosci",
                Russian => "Высота отрегулирована",
                Suomi => "Korkeus säädetty",
                Swedish => "Höjdjusterat",
                _ => "Height adjusted"
            };

        /// <summary>
        /// The set of languages with an arm differs from property to property. Here Turkish has one
        /// while Korean and Russian do not, so Korean and Russian readers get the English text.
        /// </summary>
        public string Project_HeightPlane =>
            SelectedLanguage switch
            {
                Czech => "Výška roviny",
                Deutsch => "Höhenfläche",
                Dutch => "Hoogte (Z) vlak",
                Espanol => "Plano ref. vertical",
                French => "Hauteur plane",
                Italian => "Quota del piano",
                Norwegian => "Høyde plan",
                Polish => "Wysokoœæ powierzchni",
                Suomi => "Tason korkeus",
                Swedish => "Höjd plan",
                Turkish => "duzlem yuksekligi",
                _ => "Height plane"
            };

        /// <summary>
        /// Only five languages have their own arm. For Dutch, Deutsch, French or any other, the
        /// getter falls to the discard and returns the English word, and callers receive it exactly
        /// as they would a translation.
        /// </summary>
        public string Project_Info =>
            SelectedLanguage switch
            {
                Espanol => "Información",
                Korean => "정보",
                Russian => "Инфо",
                Suomi => "Tiedot",
                Turkish => "Bilgi",
                _ => "Info"
            };

        /// <summary>
        /// The getter builds no state; it only selects one of the string literals. Repeated reads
        /// therefore return the same text until SelectedLanguage changes.
        /// </summary>
        public string Project_InProject =>
            SelectedLanguage switch
            {
                Czech => "V projektu",
                Deutsch => "Im Projekt",
                Espanol => "En proyecto",
                French => "Dans le projet",
                Italian => "Nel progetto",
                Norwegian => "Til prosjekt",
                Russian => "В проекте",
                Suomi => "Projektissa",
                Swedish => "Till projekt",
                Turkish => "projede",
                _ => "In project"
            };

        /// <summary>
        /// There is a single arm: Suomi yields the spaced form, and every other value of
        /// SelectedLanguage yields the unspaced one.
        /// </summary>
        public string Project_LandXML =>
            SelectedLanguage switch
            {
                Suomi => "Land XML",
                _ => "LandXML"
            };

        /// <summary>
        /// Adding a language means adding an arm here. If none is added, the new language falls
        /// through to the English fallback rather than failing.
        /// </summary>
        public string Project_Layer =>
            SelectedLanguage switch
            {
                Czech => "Vrstva",
                Dutch => "Laag",
                Espanol => "Capa",
                French => "Calque",
                Italian => "strato",
                Korean => "레이어",
                Norwegian => "Lag",
                Polish => "Warstwa",
                Russian => "Слой",
                Suomi => "Taso",
                Swedish => "Lager",
                Turkish => "Tabaka",
                _ => "Layer"
            };

        /// <summary>
        /// The returned text carries its own punctuation, and it varies by arm. The Korean and
        /// Polish arms end with a colon and the others do not, so a caller that appends a separator
        /// gets two colons for those two languages only.
        /// </summary>
        public string Project_Line =>
            SelectedLanguage switch
            {
                Deutsch => "Linie",
                Dutch => "Lijn",
                French => "Ligne",
                Italian => "Linea",
                Korean => "라인:",
                Norwegian => "Linje",
                Polish => "Linia:",
                Russian => "линия",
                Suomi => "Linja",
                Swedish => "Linje",
                Turkish => "Hat",
                _ => "Line"
            };

        /// <summary>
        /// Only Dutch, Norwegian and Swedish have arms. Norwegian and Swedish are written as
        /// separate arms that return the same literal, so changing one leaves the other as it is.
        /// </summary>
        public string Project_LineModel =>
            SelectedLanguage switch
            {
                Dutch => "Lijnmodel",
                Norwegian => "Linjemodell",
                Swedish => "Linjemodell",
                _ => "Line model"
            };

        /// <summary>
        /// Going by the literals rather than the name, every arm returns a message saying that
        /// lines are not listed in sequence.
        /// </summary>
        public string Project_LineSorted =>
            SelectedLanguage switch
            {
                Deutsch => "Linien nicht der Reihe nach gelistet",
                Dutch => "Lijnen niet weergegeven in volgorde",
                Espanol => "Líneas no listadas en secuencia",
                Norwegian => "Linjer ikke sortert i rekkefølge",
                Suomi => "Linjat eivät ole järjestyksessä",
                Swedish => "Linjer inte sorterade i ordningsföljd",
                _ => "Lines not listed in sequence"
            };

        /// <summary>
        /// There are nine language arms plus the fallback. A language not among them, such as
        /// Korean, Polish, Russian or Turkish, reads "Lock flake".
        /// </summary>
        public string Project_LockFlake =>
            SelectedLanguage switch
            {
                Czech => "Uzamknout vrstvu",
                Deutsch => "Abschnitt schließen",
                Dutch => "Beveilig vlak",
                Espanol => "Bloquear flancos",
                French => "Vérouillage flocon",
                Italian => "Chiudi",
                Norwegian => "Lås flate",
                Suomi => "Lukitse iskos",
                Swedish => "Lås yta",
                _ => "Lock flake"
            };

        /// <summary>
        /// Several arms embed a name inside the literal while the fallback does not. The English
        /// text and those translations therefore differ in wording, not only in language.
        /// </summary>
        public string Project_MakeInZalriVia =>
            SelectedLanguage switch
            {
                Czech => "Udělat v programu",
                Deutsch => "Erstelle im Programm",
                Dutch => "Zelf iets maken (m.b.v. ZalriVia-sjabloon)",
                Espanol => "Crear con ZalriVia",
                French => "Fait dans ZalriVia",
                Italian => "fare in ZalriVia",
                Korean => "Make in ZalriVia",
                Norwegian => "Lag i maskin",
                Polish => "Make in program",
                Russian => "Сделать в ZalriVia",
                Suomi => "Tehdä ohjelman",
                Swedish => "Gjord i maskin",
                Turkish => "ZalriVia ta yapma",
                _ => "Make in machine"
            };

        /// <summary>
        /// All thirteen languages used in this part of the class have an arm here. The fallback is
        /// reached only when SelectedLanguage holds some other value.
        /// </summary>
        public string Project_Manufacturer =>
            SelectedLanguage switch
            {
                Czech => "Výrobce",
                Deutsch => "Hersteller",
                Dutch => "Producent",
                Espanol => "Fabricante",
                French => "Fabriquant",
                Italian => "Costruttore",
                Korean => "제조사",
                Norwegian => "Produsent",
                Polish => "Producent",
                Russian => "Производитель",
                Suomi => "Valmistaja",
                Swedish => "Tillverkare",
                Turkish => "uretici",
                _ => "Manufacturer"
            };

        /// <summary>
        /// Like Project_Manufacturer, this covers all thirteen languages. The arms differ in
        /// length, from a single word such as "Versión" to a phrase of several words.
        /// </summary>
        public string Project_ManufacturerVersion =>
            SelectedLanguage switch
            {
                Czech => "Verze firmware",
                Deutsch => "Herstellerversion",
                Dutch => "Producentversie",
                Espanol => "Versión",
                French => "Version du fabriquant",
                Italian => "Versione",
                Korean => "제조 버전",
                Norwegian => "Versjon applikasjonsprogram",
                Polish => "Wersja",
                Russian => "Версия производителя",
                Suomi => "Valmistajan versio",
                Swedish => "Version applikationsnummer",
                Turkish => "uretici versiyonu",
                _ => "Manufacturer version"
            };

        /// <summary>
        /// There are three arms only, so Deutsch, Suomi and every other unlisted language get "Map
        /// visibility".
        /// </summary>
        public string Project_MapVisibility =>
            SelectedLanguage switch
            {
                Dutch => "Map zichtbaarheid",
                Norwegian => "Synlighet kart",
                Swedish => "Synbarhet karta",
                _ => "Map visibility"
            };

        /// <summary>
        /// The default ends in a colon, but the Czech, French, Italian, Russian and Swedish arms do
        /// not. Layouts that rely on the colon will show it for some languages only.
        /// </summary>
        public string Project_NewProject =>
            SelectedLanguage switch
            {
                Czech => "Nový projekt",
                Deutsch => "Neues Projekt:",
                Dutch => "Nieuw project:",
                Espanol => "Proyecto nuevo:",
                French => "Nouveau projet",
                Italian => "Nuovo progetto",
                Korean => "신규 프로젝트:",
                Norwegian => "Nytt prosjekt:",
                Polish => "Nowy projekt:",
                Russian => "Новый проект",
                Suomi => "Uusi projekti:",
                Swedish => "Nytt projekt",
                Turkish => "Yeni Proje:",
                _ => "New project:"
            };

        /// <summary>
        /// The Swedish and Norwegian literals differ only in their final letters. Each is matched
        /// by its own arm, so editing one leaves the other untouched.
        /// </summary>
        public string Project_NoCoordinateControls =>
            SelectedLanguage switch
            {
                Dutch => "Geen coördinaatcontroles",
                Norwegian => "Ingen koordinatkontroller",
                Swedish => "Ingen koordinatkontroll",
                _ => "No coordinate controls"
            };

        /// <summary>
        /// All thirteen languages have arms, so only an unlisted SelectedLanguage value reaches the
        /// English fallback.
        /// </summary>
        public string Project_NoLayers =>
            SelectedLanguage switch
            {
                Czech => "Bez vrstev",
                Deutsch => "Keine Layer",
                Dutch => "Geen lagen",
                Espanol => "Faltan capas.",
                French => "Pas de calque",
                Italian => "NO strati",
                Korean => "레이어 없음",
                Norwegian => "Ingen lag",
                Polish => "Brak warstwy",
                Russian => "Нет слоев",
                Suomi => "Ei tasoja",
                Swedish => "Inget lager",
                Turkish => "tabaka yok",
                _ => "No layers"
            };

        /// <summary>
        /// Only Dutch and Norwegian have arms. Swedish has arms in most neighbouring properties,
        /// but this getter returns the English text for it.
        /// </summary>
        public string Project_NoMessages =>
            SelectedLanguage switch
            {
                Dutch => "Geen berichten",
                Norwegian => "Ingen meldinger",
                _ => "No messages"
            };

        /// <summary>
        /// Russian has no arm here, so this getter returns "None" when Russian is selected.
        /// Project_NoProject below does have a Russian arm.
        /// </summary>
        public string Project_None =>
            SelectedLanguage switch
            {
                Czech => "žadný",
                Deutsch => "Kein",
                Dutch => "Geen",
                Espanol => "Ninguno",
                French => "Sans",
                Italian => "Niente",
                Korean => "없음",
                Norwegian => "Ingen",
                Polish => "¯aden",
                Suomi => "Ei projektia",
                Swedish => "Ingen",
                Turkish => "hicbiri",
                _ => "None"
            };

        /// <summary>
        /// Korean and Polish have no arm, so for either of them the getter returns "No project".
        /// </summary>
        public string Project_NoProject =>
            SelectedLanguage switch
            {
                Czech => "Bez projektu",
                Deutsch => "Kein Projekt",
                Dutch => "Geen project",
                Espanol => "Falta proyecto.",
                French => "Pas de projet",
                Italian => "Ness. progetto",
                Norwegian => "Ingen prosjekt",
                Russian => "Нет проекта",
                Suomi => "Ei projekteja",
                Swedish => "Inget projekt",
                Turkish => "proje yok",
                _ => "No project"
            };

        /// <summary>
        /// Every arm, including the fallback, returns a complete question ending in a question
        /// mark. None contains a format placeholder, so no arguments are needed to use the text.
        /// </summary>
        public string Project_NoProjectAdded =>
            SelectedLanguage switch
            {
                Czech => "Projekt neexistuje. Chcete ho nyní vložit?",
                Deutsch => "Es existiert kein Projekt. Soll eins hinzugefügt werden?",
                Dutch => "Geen project voorhanden. Nieuw project toevoegen nu?",
                Espanol => "No hay proyectos. ¿Desea añadir uno ahora?",
                French => "Pas de projet existant. Voulez vous en ajouter un maintenant?",
                Italian => "Ness. progetto. vuoi crearne uno?",
                Korean => "투영이 없습니다. 지금 추가 할 까요?",
                Norwegian => "Ingen prosjekter eksisterer. Vil du legge til et nå?",
                Polish => "Brak projektu.Czy utworzyæ nowy?",
                Russian => "Проекты не существуют. Хотите добавить новый?",
                Suomi => "Ei projekteja olemassa. Haluatko lisätä projektin?",
                Swedish => "Inga projekt existerar, vill du lägga till nu?",
                Turkish => "var olan bir proje yok. Bira tane eklemek istermisin?",
                _ => "No projects exist. Do you want to add one now?"
            };

        /// <summary>
        /// All thirteen languages have arms. The English fallback, used for any other value,
        /// reports that no files were found.
        /// </summary>
        public string Project_NoProjectFound =>
            SelectedLanguage switch
            {
                Czech => "Soubor nenalezen",
                Deutsch => "Keine Dateien gefunden",
                Dutch => "Geen bestanden gevonden",
                Espanol => "No se han encontrado los ficheros.",
                French => "Pas de fichier trouvé",
                Italian => "File non trovato",
                Korean => "No project",
                Norwegian => "Ingen filer funnet",
                Polish => "Brak projektu",
                Russian => "Файлы не найдены",
                Suomi => "Tiedostoa ei löydetty",
                Swedish => "Inga filer funna",
                Turkish => "dosya bulunamadı",
                _ => "No files found"
            };

        /// <summary>
        /// The Dutch and Espanol arms append the axis letter Y in parentheses, while the others
        /// return the bare word. Text width and content therefore differ by language, for example
        /// "Noord (Y)" against "North".
        /// </summary>
        public string Project_North =>
            SelectedLanguage switch
            {
                Czech => "Sever",
                Deutsch => "Norden",
                Dutch => "Noord (Y)",
                Espanol => "Norte(Y)",
                French => "Nord",
                Italian => "Nord",
                Korean => "북방향",
                Norwegian => "Nord",
                Polish => "Polnoc",
                Russian => "Север",
                Suomi => "Pohjoinen",
                Swedish => "Nord",
                Turkish => "Kuzey",
                _ => "North"
            };
    }
}
