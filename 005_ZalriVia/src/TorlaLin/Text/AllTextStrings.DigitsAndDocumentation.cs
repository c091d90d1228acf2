/*
 * Supplies user-facing label text in each supported language for digging settings, the ten digit
 * keys and documentation records. Every property is an expression-bodied getter that switches on
 * SelectedLanguage each time it is read. Nothing is cached, so a change to SelectedLanguage shows
 * up on the next read of any property. Each switch ends in a discard arm returning English text,
 * so a language with no arm of its own still gets a usable string. Every arm returns a non-empty
 * string literal, so no property here yields null or an empty string.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Has explicit arms for fifteen languages, including one for English whose text matches
        /// the discard arm, so English and any unlisted language read the same. The discard arm
        /// must stay last: placed earlier, it would make the arms after it unreachable and the
        /// switch would not compile. Norwegian and Danish share identical wording here.
        /// </summary>
        public string Digging_ValueOVer100_Unreasonable => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Gravedybde over 100 meter", // NO
            AvailableLanguages.English => "Digging height over 100 meter", // UK
            AvailableLanguages.Deutsch => "Grabhöhe über 100 Meter", // DE
            AvailableLanguages.Swedish => "Grävdjup mer än 100 meter", // SE
            AvailableLanguages.Danish => "Gravedybde over 100 meter", // DK
            AvailableLanguages.Dutch => "Graafhoogte boven 100 meter", // NL
            AvailableLanguages.Suomi => "Kaivuukorkeus yli 100 metriä", // FI
            AvailableLanguages.Czech => "Kopaci výška přes 100m", // CZ
            AvailableLanguages.Espanol => "Altura excavación más de 100m.", // ES
            AvailableLanguages.French => "Creuse a une hauteur supérieure à 100 métres", // FR
            AvailableLanguages.Italian => "altezza dello scavo oltre i 100mt", // IT
            AvailableLanguages.Russian => "Копание на высоте более 100 метров", // RU
            AvailableLanguages.Turkish => "100 mt uzerınde uzunluk harfiyatı", // TR
            AvailableLanguages.Polish => "Wysokoœæ wykopu powy¿ej 100 metrów", // PL
            AvailableLanguages.Korean => "굴착 높이 100m 초과", // KO
            _ => "Digging height over 100 meter", // EN
        };
        /// <summary>
        /// Only Norwegian, Dutch, Suomi and Swedish have their own text. Any other value falls to
        /// the discard arm, so Deutsch or Danish both read "Visible buttons".
        /// </summary>
        public string Digging_VisibleButtons => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Synlige knapper", // NO
            AvailableLanguages.Dutch => "Zichtbare knoppen", // NL
            AvailableLanguages.Suomi => "Näkyvät painikkeet", // FI
            AvailableLanguages.Swedish => "Synliga knappar", // SE
            _ => "Visible buttons", // EN
        };
        /// <summary>
        /// Fourteen languages have their own arm; English has none and is served by the discard
        /// arm. As in the height warning above, Norwegian and Danish return the same string, which
        /// is why adding a Danish-only change means editing only its own arm.
        /// </summary>
        public string Digging_VisibleValues => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Synlige elementer", // NO
            AvailableLanguages.Danish => "Synlige elementer", // DK
            AvailableLanguages.Deutsch => "Sichtbare Elemente", // DE
            AvailableLanguages.Dutch => "Zichtbare scherm-items", // NL
            AvailableLanguages.Czech => "Viditelné položky", // CZ
            AvailableLanguages.Espanol => "Campos visibles", // ES
            AvailableLanguages.French => "Référence visible", // FR
            AvailableLanguages.Italian => "oggetti visibili", // IT
            AvailableLanguages.Polish => "Widoczne opcje", // PL
            AvailableLanguages.Russian => "Видимые позиции", // RU
            AvailableLanguages.Suomi => "Näkyvät asiat", // FI
            AvailableLanguages.Swedish => "Synliga bilder", // SE
            AvailableLanguages.Turkish => "gorunen urunler", // Turkey
            AvailableLanguages.Korean => "표시 아이템", // KOR
            _ => "Visible items", // EN
        };
        /// <summary>
        /// Turkish has no arm here, unlike the visible items label above, so a Turkish user sees
        /// the English fallback "Direction of wall". Adding a Turkish arm anywhere before the
        /// discard arm is enough to change that, since arms with constant patterns are independent
        /// of their order.
        /// </summary>
        public string Digging_WallCompassDirection => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Vollens retning", // NO
            AvailableLanguages.Danish => "voldens retning", // DK
            AvailableLanguages.Deutsch => "Richtung des Walls", // DE
            AvailableLanguages.Dutch => "Kompasrichting vd dijk", // NL
            AvailableLanguages.Czech => "Směr válu", // CZ
            AvailableLanguages.Espanol => "Dirección del muro", // ES
            AvailableLanguages.French => "Direction du mur", // FR
            AvailableLanguages.Italian => "direzione del muro", // IT
            AvailableLanguages.Polish => "Kierunek wa³u", // PL
            AvailableLanguages.Russian => "Направление насыпи", // RU
            AvailableLanguages.Suomi => "Seinämän suunta", // FI
            AvailableLanguages.Swedish => "Vallens riktning", // SE
            AvailableLanguages.Korean => "측벽 방향", // KOR
            _ => "Direction of wall", // EN
        };
        /// <summary>
        /// Four explicit arms; every other language, including Deutsch and Danish, gets "Width"
        /// from the discard arm.
        /// </summary>
        public string Digging_Width => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Bredde", // NO
            AvailableLanguages.Dutch => "Breedte", // NL
            AvailableLanguages.Suomi => "Leveys", // FI
            AvailableLanguages.Swedish => "Bredd", // SE
            _ => "Width", // EN
        };
        /// <summary>
        /// Ten languages have an arm, and several of them word the label as a distance or size
        /// rather than a zoom. Espanol, French, Italian and Polish have no arm, so they fall back
        /// to the English "Zoom", which the Dutch arm also returns.
        /// </summary>
        public string Digging_Zoom => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Avstand gravemaskin", // NO
            AvailableLanguages.Danish => "Afstand gravemaskine", // DK
            AvailableLanguages.Deutsch => "Abstand Bagger", // DE
            AvailableLanguages.Dutch => "Zoom", // NL
            AvailableLanguages.Czech => "Zvětšení", // CZ
            AvailableLanguages.Turkish => "Zum", // TR
            AvailableLanguages.Russian => "Размер экскаватора", // RU
            AvailableLanguages.Suomi => "Lähennä", // FI
            AvailableLanguages.Swedish => "Storlek grävmaskin", // SE
            AvailableLanguages.Korean => "줌", // KOR
            _ => "Zoom", // EN
        };
        /// <summary>
        /// Twelve explicit arms. Danish and Polish are not listed and read "Zoom topview" from the
        /// discard arm, even though Danish has its own text in the plain zoom label above.
        /// </summary>
        public string Digging_ZoomTopView => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Avstand gravemaskin ovenfra", // NO
            AvailableLanguages.Turkish => "yukarıdan gorunume zum", // TR
            AvailableLanguages.Deutsch => "Zoom Draufsicht", // DE
            AvailableLanguages.Dutch => "Zoom bovenaanzicht", // NL
            AvailableLanguages.Espanol => "Zoom proyección vertical", // ES
            AvailableLanguages.French => "Zoom avant", // FR
            AvailableLanguages.Italian => "Zoom vista su", // IT
            AvailableLanguages.Czech => "Zvetšit náhled", // CZ
            AvailableLanguages.Russian => "Вид сверху", // RU
            AvailableLanguages.Suomi => "Zoomaa ylänäyttö", // FI
            AvailableLanguages.Swedish => "Avstånd grävmaskin från ovan", // SE
            AvailableLanguages.Korean => "줌-상부보기", // KOR
            _ => "Zoom topview", // EN
        };

        /// <summary>
        /// Each digit property has only a discard arm, so it returns the same digit for every
        /// language; the switch still reads SelectedLanguage but no value changes the result. A
        /// per-language digit can be added by putting a language arm ahead of the discard arm. The
        /// properties are listed by name, not by numeric value.
        /// </summary>
        public string Digit_Eight => SelectedLanguage switch { _ => "8", };
        public string Digit_Five => SelectedLanguage switch { _ => "5", };
        public string Digit_Four => SelectedLanguage switch { _ => "4", };
        public string Digit_Nine => SelectedLanguage switch { _ => "9", };
        public string Digit_One => SelectedLanguage switch { _ => "1", };
        public string Digit_Seven => SelectedLanguage switch { _ => "7", };
        public string Digit_Six => SelectedLanguage switch { _ => "6", };
        public string Digit_Three => SelectedLanguage switch { _ => "3", };
        public string Digit_Two => SelectedLanguage switch { _ => "2", };
        /// <summary>
        /// Ten digit properties cover 0 through 9, each returning a one-character string.
        /// </summary>
        public string Digit_Zero => SelectedLanguage switch { _ => "0", };

        /// <summary>
        /// Only Norwegian, Suomi and Swedish are translated; every other language reads "As built".
        /// </summary>
        public string Documentation_AsBuilt => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Som bygget", // NO
            AvailableLanguages.Suomi => "Rakennattaessa", // FI
            AvailableLanguages.Swedish => "Som byggt", // SE
            _ => "As built", // EN
        };

        /// <summary>
        /// Norwegian and Swedish arms return identical text. Languages other than the four listed,
        /// for example Deutsch, receive "Automatic storage" from the discard arm.
        /// </summary>
        public string Documentation_AutomaticToUSB => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Automatisk lagring", // NO
            AvailableLanguages.Dutch => "Automatisch opslaan", // NL
            AvailableLanguages.Suomi => "Automaattinen tallennus", // FI
            AvailableLanguages.Swedish => "Automatisk lagring", // SE
            _ => "Automatic storage", // EN
        };
        /// <summary>
        /// Four explicit arms; Norwegian and Swedish share the same spelling, and all others get
        /// "Category".
        /// </summary>
        public string Documentation_Category => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Kategori", // NO
            AvailableLanguages.Dutch => "Categorie", // NL
            AvailableLanguages.Suomi => "Kategoria", // FI
            AvailableLanguages.Swedish => "Kategori", // SE
            _ => "Category", // EN
        };
        /// <summary>
        /// Thirteen languages have their own arm. Danish has none, so it receives "Changed" from
        /// the discard arm rather than the Norwegian form.
        /// </summary>
        public string Documentation_Changed => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Endret", // NO
            AvailableLanguages.Czech => "Změněno", // CZ
            AvailableLanguages.Deutsch => "Geändert", // DE
            AvailableLanguages.Dutch => "Gewijzigd", // NL
            AvailableLanguages.Espanol => "Cambiado", // ES
            AvailableLanguages.French => "Changée", // FR
            AvailableLanguages.Italian => "Cambiato", // IT
            AvailableLanguages.Polish => "Zmienione", // PL
            AvailableLanguages.Russian => "Изменено", // RU
            AvailableLanguages.Suomi => "Vaihdettu", // FI
            AvailableLanguages.Swedish => "Ändrat", // SE
            AvailableLanguages.Turkish => "degisti", // TR
            AvailableLanguages.Korean => "변경 됨", // KOR
            _ => "Changed", // EN
        };
        /// <summary>
        /// Four explicit arms, with Norwegian and Swedish returning the same word; any other
        /// language reads "Comment".
        /// </summary>
        public string Documentation_Comment => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Kommentar", // NO
            AvailableLanguages.Dutch => "Opmerking", // NL
            AvailableLanguages.Suomi => "Kommentti", // FI
            AvailableLanguages.Swedish => "Kommentar", // SE
            _ => "Comment", // EN
        };
        /// <summary>
        /// Twelve explicit arms. Polish and Danish have no arm and show "Coordinate stored" from
        /// the discard arm.
        /// </summary>
        public string Documentation_CoordinateStored => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Koordinat lagret", // NO
            AvailableLanguages.Czech => "Souřadnice uloženy", // CZ
            AvailableLanguages.Deutsch => "Koordinate gespeichert", // DE
            AvailableLanguages.Dutch => "Coördinaat opgeslagen", // NL
            AvailableLanguages.Espanol => "Coord.almacenada", // ES
            AvailableLanguages.French => "Coordonnée sauvegardée", // FR
            AvailableLanguages.Italian => "Coordinate memorizzate", // IT
            AvailableLanguages.Russian => "Сохраненная координата", // RU
            AvailableLanguages.Suomi => "Kordinaatti tallennettu", // FI
            AvailableLanguages.Swedish => "Koordinat sparad", // SE
            AvailableLanguages.Turkish => "saklanan koordinat", // TR
            AvailableLanguages.Korean => "좌표 저장 완료", // KOR
            _ => "Coordinate stored", // EN
        };
        /// <summary>
        /// Twelve explicit arms. Korean has an arm in the date created label below but not here, so
        /// a Korean user sees the English "Date changed" beside a Korean creation-date label;
        /// Danish likewise falls back.
        /// </summary>
        public string Documentation_DateChanged => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Endret dato", // NO
            AvailableLanguages.Czech => "Datum změněn", // CZ
            AvailableLanguages.Deutsch => "Änderungsdatum", // DE
            AvailableLanguages.Dutch => "Datum laatste wijziging", // NL
            AvailableLanguages.Espanol => "Fecha cambiada", // ES
            AvailableLanguages.French => "Date changé", // FR
            AvailableLanguages.Italian => "Data cambiata", // IT
            AvailableLanguages.Polish => "Data zmieniona", // PL
            AvailableLanguages.Russian => "Дата изменена", // RU
            AvailableLanguages.Suomi => "Päivä vaihdettu", // FI
            AvailableLanguages.Swedish => "Ändrat datum", // SE
            AvailableLanguages.Turkish => "degistirilen data", // TR
            _ => "Date changed", // EN
        };
        /// <summary>
        /// Thirteen explicit arms, including Korean; Danish has none and reads "Date created".
        /// </summary>
        public string Documentation_DateCreated => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Opprettet dato", // NO
            AvailableLanguages.Czech => "Datum vytvořen", // CZ
            AvailableLanguages.Deutsch => "Erstellungsdatum", // DE
            AvailableLanguages.Dutch => "Datum aangemaakt", // NL
            AvailableLanguages.Espanol => "Fecha creación", // ES
            AvailableLanguages.French => "Date crée", // FR
            AvailableLanguages.Italian => "Data creata", // IT
            AvailableLanguages.Polish => "Data utworzona", // PL
            AvailableLanguages.Russian => "Дата создана", // RU
            AvailableLanguages.Suomi => "Luomispäivä", // FI
            AvailableLanguages.Swedish => "Skapad datum", // SE
            AvailableLanguages.Turkish => "olusturulan data", // TR
            AvailableLanguages.Korean => "날짜 작성", // KOR
            _ => "Date created", // EN
        };
        /// <summary>
        /// Only four languages are translated; all others, including Deutsch and French, get
        /// "Description".
        /// </summary>
        public string Documentation_Description => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Beskrivelse", // NO
            AvailableLanguages.Dutch => "Omschrijving", // NL
            AvailableLanguages.Suomi => "Kuvaus", // FI
            AvailableLanguages.Swedish => "Beskrivning", // SE
            _ => "Description", // EN
        };
        /// <summary>
        /// Ten explicit arms. French, Polish, Korean and Danish are not listed and fall back to
        /// "Documentation".
        /// </summary>
        public string Documentation_Documentation => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Dokumentasjon", // NO
            AvailableLanguages.Czech => "Dokumentace", // CZ
            AvailableLanguages.Deutsch => "Dokumentation", // DE
            AvailableLanguages.Dutch => "Documentatie", // NL
            AvailableLanguages.Espanol => "Documentación", // ES
            AvailableLanguages.Italian => "Documentazione", // IT
            AvailableLanguages.Russian => "Документация", // RU
            AvailableLanguages.Suomi => "Dokumentointi", // FI
            AvailableLanguages.Swedish => "Dokumentation", // SE
            AvailableLanguages.Turkish => "Dokümantasyon", // TR
            _ => "Documentation", // EN
        };
        /// <summary>
        /// Thirteen explicit arms; Danish is absent and gets the English sentence from the discard
        /// arm.
        /// </summary>
        public string Documentation_DocumentationNAmeAlreadyExists => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Dokumentasjonsnavn eksisterer allerede", // NO
            AvailableLanguages.Czech => "Jméno dokumentace již existuje", // CZ
            AvailableLanguages.Deutsch => "Dokumentationsname existiert bereits", // DE
            AvailableLanguages.Dutch => "Documentatie naam bestaat al", // NL
            AvailableLanguages.Espanol => "Nombre de documento ya existente.", // ES
            AvailableLanguages.French => "Le nom de la documentation existe déjà", // FR
            AvailableLanguages.Italian => "nome documentazione già esistente.", // IT
            AvailableLanguages.Polish => "Dokumentacja", // PL
            AvailableLanguages.Russian => "Имя документации уже есть", // RU
            AvailableLanguages.Suomi => "Dokumentin nimi jo olemassa", // FI
            AvailableLanguages.Swedish => "Dokumentationsnamn finns redan", // SE
            AvailableLanguages.Turkish => "dokuman adı zaten mevcut.", // TR
            AvailableLanguages.Korean => "Documentation", // KOR
            _ => "Documentation name already exists", // EN
        };
        /// <summary>
        /// Twelve explicit arms. Russian and Danish have no arm here, so both read "Calculation
        /// code", while Russian does have its own text in the code label below.
        /// </summary>
        public string Documentation_EnterCalculationCode => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Kalkulasjonskode", // NO
            AvailableLanguages.Czech => "Výpočet kodu", // CZ
            AvailableLanguages.Deutsch => "Berechnungskode", // DE
            AvailableLanguages.Dutch => "Berekening code", // NL
            AvailableLanguages.Espanol => "Calculando código", // ES
            AvailableLanguages.French => "Code calculé", // FR
            AvailableLanguages.Italian => "Calcolo codice", // IT
            AvailableLanguages.Polish => "Obliczanie", // PL
            AvailableLanguages.Suomi => "Laske koodi", // FI
            AvailableLanguages.Swedish => "Beräkningskod", // SE
            AvailableLanguages.Turkish => "hesaplama kodu", // TR
            AvailableLanguages.Korean => "코드 계산", // KOR
            _ => "Calculation code", // EN
        };
        /// <summary>
        /// Ten explicit arms. Dutch, French, Polish and Danish are not listed and return "Code"
        /// from the discard arm.
        /// </summary>
        public string Documentation_EnterCode => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Kode", // NO
            AvailableLanguages.Czech => "Kod", // CZ
            AvailableLanguages.Deutsch => "Kode", // DE
            AvailableLanguages.Espanol => "Código", // ES
            AvailableLanguages.Italian => "Codice", // IT
            AvailableLanguages.Russian => "Код", // RU
            AvailableLanguages.Suomi => "Koodi", // FI
            AvailableLanguages.Swedish => "Kod", // SE
            AvailableLanguages.Turkish => "Kod", // TR
            AvailableLanguages.Korean => "코드", // KOR
            _ => "Code", // EN
        };
        /// <summary>
        /// Twelve explicit arms. Korean and Danish have no arm and read "Remark".
        /// </summary>
        public string Documentation_EnterRemark => SelectedLanguage switch
        {
            AvailableLanguages.Norwegian => "Merknad", // NO
            AvailableLanguages.Czech => "Poznámka", // CZ
            AvailableLanguages.Deutsch => "Bemerkung", // DE
            AvailableLanguages.Dutch => "Opmerking", // NL
            AvailableLanguages.Espanol => "Indicación", // ES
            AvailableLanguages.French => "Remarque", // FR
            AvailableLanguages.Italian => "nota", // IT
            AvailableLanguages.Polish => "Edytuj", // PL
            AvailableLanguages.Russian => "Примечание", // RU
            AvailableLanguages.Suomi => "Uusi merkki", // FI
            AvailableLanguages.Swedish => "Märkning", // SE
            AvailableLanguages.Turkish => "isaret", // TR
            _ => "Remark", // EN
        };
    }
}
