/*
 * Supplies localized display labels for GNSS receiver, fix quality, geoid, grid and coordinate
 * transformation settings, one read-only string property per label. Each property is an
 * expression-bodied switch on SelectedLanguage, so it is recomputed on every read and nothing is
 * cached; a change of language shows up the next time a label is fetched. Every switch ends in a
 * discard arm holding the English text, so a language without its own arm, or any enum value
 * outside the named cases, gets English rather than an exception. The properties share no state
 * beyond SelectedLanguage and can be read in any order.
 */
using ZalriVia;

namespace TorlaLin.Text;

public partial class AllTextStrings
{
    /// <summary>
    /// Only Dutch, Norwegian and Swedish have their own wording; for example Deutsch matches no arm
    /// and falls through to "Removable SIM".
    /// </summary>
    public string GPS_ExternalSim => SelectedLanguage switch
    {
        AvailableLanguages.Dutch => "Verwijderbare SIM-kaart",
        AvailableLanguages.Norwegian => "Uttakbar SIM",
        AvailableLanguages.Swedish => "Eget SIM",
        _ => "Removable SIM"
    };

    /// <summary>
    /// Suomi is the single translated case; every other language, English included, reads
    /// "Firmware".
    /// </summary>
    public string GPS_Firmware => SelectedLanguage switch
    {
        AvailableLanguages.Suomi => "Laiteohjelma",
        _ => "Firmware"
    };

    /// <summary>
    /// The text ends with no trailing space or punctuation, so anything placed after it has to
    /// bring its own separator.
    /// </summary>
    public string GPS_FirmwareUpgradeWillTakeAbout => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Firmwareoppdateringen vil ta omtrent",
        AvailableLanguages.Dutch => "De firmware updaten duurt ongeveer",
        AvailableLanguages.Suomi => "Laiteohjelman päivitykseen kuluu noin",
        AvailableLanguages.Swedish => "Firmwareuppdateringen tar cirka",
        _ => "The firmware update will take about",
    };

    /// <summary>
    /// Twelve languages have their own arm; Polish is not among them, so a Polish selection shows
    /// "Fix quality".
    /// </summary>
    public string GPS_FixQuality => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Kvalitet fix",
        AvailableLanguages.Czech => "Fixovano",
        AvailableLanguages.Deutsch => "Fix-Qualität",
        AvailableLanguages.Dutch => "Fix-kwaliteit",
        AvailableLanguages.Espanol => "Calidad fijo",
        AvailableLanguages.French => "Qualité fixe",
        AvailableLanguages.Italian => "qualita del FIX",
        AvailableLanguages.Korean => "파일 품질",
        AvailableLanguages.Russian => "Фикс. качество",
        AvailableLanguages.Suomi => "Korjaa laatu",
        AvailableLanguages.Swedish => "Kvalitet",
        AvailableLanguages.Turkish => "Fix kalitesi",
        _ => "Fix quality"
    };

    /// <summary>
    /// Korean and Polish both return "Float RTK", while the default arm puts the words the other
    /// way round as "RTK float".
    /// </summary>
    public string GPS_FloatRTK => SelectedLanguage switch
    {
        AvailableLanguages.Czech => "RTK plovoucí",
        AvailableLanguages.Dutch => "RTK float (bijna OK)",
        AvailableLanguages.Espanol => "RTK flotante",
        AvailableLanguages.Korean => "Float RTK",
        AvailableLanguages.Polish => "Float RTK",
        AvailableLanguages.Suomi => "RTK kuljeta",
        AvailableLanguages.Turkish => "RTK flot",
        _ => "RTK float",
    };

    /// <summary>
    /// The Norwegian and Swedish arms hold the same word, but each is matched on its own enum
    /// value, so editing one leaves the other unchanged.
    /// </summary>
    public string GPS_Frequency => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Frekvens",
        AvailableLanguages.Deutsch => "Frequenz",
        AvailableLanguages.Dutch => "Frequentie",
        AvailableLanguages.Suomi => "Taajuus",
        AvailableLanguages.Swedish => "Frekvens",
        _ => "Frequency"
    };

    /// <summary>
    /// Five languages are translated; any other, such as Dutch or Italian, reads "Frequency
    /// spacing".
    /// </summary>
    public string GPS_FrequencySpacing => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Frekvens område",
        AvailableLanguages.Deutsch => "Frequenzunterschied",
        AvailableLanguages.Polish => "Czestotliwosc",
        AvailableLanguages.Suomi => "Taajuus välistys",
        AvailableLanguages.Swedish => "Kanalseparation",
        _ => "Frequency spacing"
    };

    /// <summary>
    /// Only Deutsch, Dutch and Suomi are translated; all other languages get "Full".
    /// </summary>
    public string GPS_Full => SelectedLanguage switch
    {
        AvailableLanguages.Deutsch => "Voll",
        AvailableLanguages.Dutch => "Vol",
        AvailableLanguages.Suomi => "Täysi",
        _ => "Full"
    };

    /// <summary>
    /// Norwegian, Espanol, French and Italian share the spelling "Geoide", while Deutsch and
    /// Swedish have no arm here and show the default "Geoid".
    /// </summary>
    public string GPS_Geoide => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Geoide",
        AvailableLanguages.Dutch => "Geoïde",
        AvailableLanguages.Espanol => "Geoide",
        AvailableLanguages.French => "Geoide",
        AvailableLanguages.Italian => "Geoide",
        AvailableLanguages.Korean => "지오이드",
        AvailableLanguages.Russian => "Геоид",
        AvailableLanguages.Suomi => "Geoidi",
        _ => "Geoid"
    };

    /// <summary>
    /// Twelve languages have an arm; Czech and any other unlisted language fall back to "Geoid
    /// files".
    /// </summary>
    public string GPS_GeoideFiles => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Geoide filer",
        AvailableLanguages.Deutsch => "Geoid-Datei",
        AvailableLanguages.Dutch => "Geoïde bestanden",
        AvailableLanguages.Espanol => "Ficheros geoide",
        AvailableLanguages.French => "Fichier Geoides",
        AvailableLanguages.Italian => "file geoide",
        AvailableLanguages.Korean => "지오이드 파일",
        AvailableLanguages.Russian => "Файлы геоида",
        AvailableLanguages.Suomi => "Geoidi tiedostot",
        AvailableLanguages.Swedish => "Geoidfiler",
        AvailableLanguages.Polish => "Geoid files",
        AvailableLanguages.Turkish => "geoid dosyası",
        _ => "Geoid files"
    };

    /// <summary>
    /// Seven languages have an arm; Norwegian, Deutsch and Swedish all map to the same text,
    /// "DataGrid lokal".
    /// </summary>
    public string GPS_GGA_DataGRID => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "DataGrid lokal",
        AvailableLanguages.Deutsch => "DataGrid lokal",
        AvailableLanguages.Dutch => "DataGrid lokaal",
        AvailableLanguages.Espanol => "Local DataGrid",
        AvailableLanguages.Suomi => "DataGrid paikallisella",
        AvailableLanguages.Swedish => "DataGrid lokal",
        AvailableLanguages.Turkish => "lokal DataGrid",
        _ => "DataGrid local"
    };

    /// <summary>
    /// Only Russian differs, writing the system name in Cyrillic; every other language gets the
    /// Latin "GLONASS".
    /// </summary>
    public string GPS_Glonass => SelectedLanguage switch
    {
        AvailableLanguages.Russian => "ГЛОНАСС",
        _ => "GLONASS"
    };

    /// <summary>
    /// Apart from Russian, which writes GLONASS in Cyrillic, the arms differ only in the joining
    /// word; for example Swedish yields "GPS och GLONASS" and Czech "GPS a GLONASS".
    /// </summary>
    public string GPS_GlonassAndGPS => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "GPS og GLONASS",
        AvailableLanguages.Deutsch => "GPS und GLONASS",
        AvailableLanguages.Dutch => "GPS en GLONASS",
        AvailableLanguages.Espanol => "GPS y GLONASS",
        AvailableLanguages.French => "GPS et GLONASS",
        AvailableLanguages.Italian => "GPS e GLONASS",
        AvailableLanguages.Russian => "GPS и ГЛОНАСС",
        AvailableLanguages.Suomi => "GPS ja GLONASS",
        AvailableLanguages.Swedish => "GPS och GLONASS",
        AvailableLanguages.Czech => "GPS a GLONASS",
        AvailableLanguages.Turkish => "GPS ve GLONASS",
        _ => "GPS and GLONASS"
    };

    /// <summary>
    /// Holds only the discard arm, so every value of SelectedLanguage yields "GNSS".
    /// </summary>
    public string GPS_GPS => SelectedLanguage switch
    {
        _ => "GNSS"
    };

    /// <summary>
    /// Thirteen languages have their own arm, more than any other label here, and Danish appears in
    /// this switch only.
    /// </summary>
    public string GPS_GPSSetup => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "GNSS oppsett",
        AvailableLanguages.Czech => "Nastaveni GNSS",
        AvailableLanguages.Danish => "GNSS opsætning",
        AvailableLanguages.Deutsch => "GNSS-Setup",
        AvailableLanguages.Dutch => "GNSS instellingen",
        AvailableLanguages.Espanol => "Config.GNSS",
        AvailableLanguages.French => "Paramètre GNSS",
        AvailableLanguages.Korean => "GPS 셋업",
        AvailableLanguages.Polish => "GPS ustawienia",
        AvailableLanguages.Russian => "GNSS установка",
        AvailableLanguages.Suomi => "GNSS asetukset",
        AvailableLanguages.Swedish => "GNSS Inställningar",
        AvailableLanguages.Turkish => "Conf. GNSS",
        _ => "GNSS setup"
    };

    /// <summary>
    /// Suomi reduces the label to the bare letter "X". The arms mirror GPS_GridY language by
    /// language, so the two stay consistent only if they are edited together.
    /// </summary>
    public string GPS_GridX => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Rutenett X",
        AvailableLanguages.Dutch => "X Coördinaat (oost)",
        AvailableLanguages.Espanol => "X Cuadrícula",
        AvailableLanguages.Suomi => "X",
        AvailableLanguages.Swedish => "Rutnät X",
        _ => "Grid X"
    };

    /// <summary>
    /// Same language set as GPS_GridX; for example Espanol yields "Y Cuadrícula" beside "X
    /// Cuadrícula" there.
    /// </summary>
    public string GPS_GridY => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Rutenett Y",
        AvailableLanguages.Dutch => "Y Coördinaat (noord)",
        AvailableLanguages.Espanol => "Y Cuadrícula",
        AvailableLanguages.Suomi => "Y",
        AvailableLanguages.Swedish => "Rutnät Y",
        _ => "Grid Y"
    };

    /// <summary>
    /// Five languages are translated; Swedish has no arm here and shows "Ground".
    /// </summary>
    public string GPS_Ground => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Grunnriss",
        AvailableLanguages.Deutsch => "Boden",
        AvailableLanguages.Dutch => "Grond",
        AvailableLanguages.Espanol => "Terreno",
        AvailableLanguages.Suomi => "Pohja",
        _ => "Ground"
    };

    /// <summary>
    /// Nine languages have an arm; for example Czech yields "Kurz", while an unlisted language such
    /// as Korean yields "Heading".
    /// </summary>
    public string GPS_Heading => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Retning",
        AvailableLanguages.Czech => "Kurz",
        AvailableLanguages.Deutsch => "Peilung",
        AvailableLanguages.Dutch => "Richting",
        AvailableLanguages.Espanol => "Rumbo",
        AvailableLanguages.French => "Position",
        AvailableLanguages.Italian => "Titolo qualità",
        AvailableLanguages.Suomi => "Suunta",
        AvailableLanguages.Swedish => "Riktning",
        _ => "Heading"
    };

    /// <summary>
    /// Covers more languages than GPS_Heading: Korean, Polish and Turkish have arms here but not
    /// there, so those users see this label's own text beside the default "Heading".
    /// </summary>
    public string GPS_HeadingQuality => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Retningskvalitet",
        AvailableLanguages.Czech => "Kvalitní kurz",
        AvailableLanguages.Deutsch => "Peilungsgenauigkeit",
        AvailableLanguages.Dutch => "Richting kwaliteit",
        AvailableLanguages.Espanol => "Calidad rumbo",
        AvailableLanguages.French => "position de la qualité",
        AvailableLanguages.Italian => "titolo qualità",
        AvailableLanguages.Korean => "방향 정확도",
        AvailableLanguages.Polish => "Heading",
        AvailableLanguages.Suomi => "Suunnan tarkkuus",
        AvailableLanguages.Swedish => "Riktningskvalitet",
        AvailableLanguages.Turkish => "on kalite",
        _ => "Heading quality"
    };

    /// <summary>
    /// Only Norwegian, Dutch, Suomi and Swedish are translated; all others read "Height constant".
    /// </summary>
    public string GPS_HeightConstant => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Konstant høyde",
        AvailableLanguages.Dutch => "Hoogte constante",
        AvailableLanguages.Suomi => "Vakio korkeus",
        AvailableLanguages.Swedish => "Höjd konstant",
        _ => "Height constant"
    };

    /// <summary>
    /// Swedish has an arm in GPS_HelmertFiles but not here, so a Swedish selection shows "Helmert
    /// transformation" next to "Helmertfiler".
    /// </summary>
    public string GPS_Helmert => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Helmert transformasjon",
        AvailableLanguages.Deutsch => "Helmert-Transformation",
        AvailableLanguages.Dutch => "Helmert transformatie",
        AvailableLanguages.Espanol => "Transformación Helmert",
        AvailableLanguages.Suomi => "Helmert muunnos",
        _ => "Helmert transformation"
    };

    /// <summary>
    /// Six languages are translated, one more than GPS_Helmert because of the Swedish arm.
    /// </summary>
    public string GPS_HelmertFiles => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Helmert filer",
        AvailableLanguages.Deutsch => "Helmert-Dateien",
        AvailableLanguages.Dutch => "Helmert bestanden",
        AvailableLanguages.Espanol => "Archivos Helmert",
        AvailableLanguages.Suomi => "Helmert tiedostot",
        AvailableLanguages.Swedish => "Helmertfiler",
        _ => "Helmert files"
    };

    /// <summary>
    /// Translated for Norwegian, Dutch, Suomi and Swedish, the same four languages as
    /// GPS_HorizontalAdjustmentFiles.
    /// </summary>
    public string GPS_HorizontalAdjustment => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Horisontal justering",
        AvailableLanguages.Dutch => "Horizontale aanpassing",
        AvailableLanguages.Suomi => "Horisontaalinen säätö",
        AvailableLanguages.Swedish => "Horisontell justering",
        _ => "Horizontal adjustment"
    };

    /// <summary>
    /// Uses the same four-language set as GPS_HorizontalAdjustment; any other selection reads
    /// "Horizontal adjustment files".
    /// </summary>
    public string GPS_HorizontalAdjustmentFiles => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Horisontale justeringsfiler",
        AvailableLanguages.Dutch => "Horizontale aanpassing files",
        AvailableLanguages.Suomi => "Horisontaalisen säädön tiedostot",
        AvailableLanguages.Swedish => "Horisontell korrigeringsfil",
        _ => "Horizontal adjustment files"
    };

    /// <summary>
    /// The property name mentions RMS but the default text is "Horizontal error"; the Korean and
    /// Russian arms keep "RMS" in their text.
    /// </summary>
    public string GPS_HorizontalPositionRMSerror => SelectedLanguage switch
    {
        AvailableLanguages.Czech => "Horizontální",
        AvailableLanguages.Deutsch => "Horizontaler Fehler",
        AvailableLanguages.Dutch => "Horizontale fout",
        AvailableLanguages.Espanol => "EMC horizontal",
        AvailableLanguages.French => "Erreur horizontale",
        AvailableLanguages.Italian => "Errore scarto orizz.",
        AvailableLanguages.Korean => "수평 RMS 오차",
        AvailableLanguages.Norwegian => "Horisontal feil",
        AvailableLanguages.Russian => "Горизонт. ошибка RMS",
        AvailableLanguages.Suomi => "Horisontaalinen virhe",
        AvailableLanguages.Swedish => "Horisontellt fel",
        AvailableLanguages.Turkish => "yatay hatası",
        _ => "Horizontal error",
    };

    /// <summary>
    /// Only the discard arm exists, so the result is "Id" for every language.
    /// </summary>
    public string GPS_ID => SelectedLanguage switch
    {
        _ => "Id"
    };

    /// <summary>
    /// Six languages have an arm; any other, for example French, reads "Use any".
    /// </summary>
    public string GPS_IdZeroIsAll => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Bruk alle",
        AvailableLanguages.Deutsch => "Beliebige verwenden",
        AvailableLanguages.Dutch => "Gebruik willekeurig",
        AvailableLanguages.Polish => "0  Use any base ID",
        AvailableLanguages.Suomi => "Käytä mitä tahansa",
        AvailableLanguages.Swedish => "Alla",
        _ => "Use any"
    };

    /// <summary>
    /// Six languages have an arm; Dutch is not among them and reads "In GNSS".
    /// </summary>
    public string GPS_InGPS => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "I GNSSen",
        AvailableLanguages.Deutsch => "Im GNSS",
        AvailableLanguages.Espanol => "En GNSS",
        AvailableLanguages.Polish => "In GPS",
        AvailableLanguages.Suomi => "GNSS:ssä",
        AvailableLanguages.Swedish => "I GNSS:n",
        _ => "In GNSS"
    };

    /// <summary>
    /// Despite the property name, the default text is "No position". Seven languages have their own
    /// arm.
    /// </summary>
    public string GPS_Invalid => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Ingen posisjon",
        AvailableLanguages.Deutsch => "Ungültig",
        AvailableLanguages.Dutch => "Ongeldig",
        AvailableLanguages.Espanol => "No válido/a",
        AvailableLanguages.Polish => "Nie prawid³owy",
        AvailableLanguages.Suomi => "Ei positiota",
        AvailableLanguages.Swedish => "Ingen position",
        _ => "No position"
    };

    /// <summary>
    /// Six languages are translated; Espanol and Swedish share the text "Latitud".
    /// </summary>
    public string GPS_Latitude => SelectedLanguage switch
    {
        AvailableLanguages.Norwegian => "Breddegrad",
        AvailableLanguages.Deutsch => "Breite",
        AvailableLanguages.Espanol => "Latitud",
        AvailableLanguages.Suomi => "Leveysaste",
        AvailableLanguages.Swedish => "Latitud",
        _ => "Latitude"
    };
}
