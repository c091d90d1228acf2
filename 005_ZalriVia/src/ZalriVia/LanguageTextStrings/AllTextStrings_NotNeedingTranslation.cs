/*
 * Fixed display strings that are the same in every interface language: units, signs,
 * position-format names, reference-ellipsoid names, product names and the names of the selectable
 * languages. Each property returns the same literal on every call, so these values never pass
 * through the translated string tables.
 */
namespace ZalriVia.LanguageTextStrings
{
    static class AllTextStrings_NotNeedingTranslation
    {
        /// <summary>
        /// The leading space lets this marker be appended straight after another string.
        /// </summary>
        static internal string ApprovedCoordinateControl { get { return " (A)"; } }
        #region Regular words, units, signs, etc
        internal static string MegaHertz { get { return "MHz"; } }
        internal static string SIM { get { return "SIM"; } }
        internal static string KiloHertz { get { return "kHz"; } }
        internal static string ZalriViaOffice { get { return "ZalriVia Office"; } }
        /// <summary>
        /// Degree and percent signs are single characters, so they can follow a number with no
        /// space.
        /// </summary>
        internal static string Digging_ShortForDeegres { get { return "°"; } }
        internal static string GPS_Ntrip { get { return "NTRIP"; } }
        internal static string Digging_ShortForPercent { get { return "%"; } }
        /// <summary>
        /// The property name and the text it returns differ. Callers get the returned text, not
        /// anything the name suggests.
        /// </summary>
        internal static string Navigation_ZaltetroGPS { get { return "Fjell Guidance"; } }
        internal static string Belrobex { get { return "Belrobex"; } }
        internal static string Navigation_ZalriVia { get { return "ZalriVia"; } }
        internal static string OneDTwoD { get { return "1D/2D"; } }
        internal static string Files_CSV { get { return "Excel(CSV)"; } }
        internal static string GGA { get { return "GGA"; } }
        internal static string RDNap { get { return "RDNap"; } }
        /// <summary>
        /// The exact text, including underscores and spaces such as "Mod_Bessel" and "Airy 1830",
        /// is what callers receive. Changing any literal changes every place where the value is
        /// shown or compared.
        /// </summary>
        internal static string GRS1980 { get { return "GRS1980"; } }
        internal static string Airy1830 { get { return "Airy 1830"; } }
        internal static string Veltebex { get { return "Veltebex APS v2"; } }
        internal static string Veltebex_v1 { get { return "Veltebex APS v1"; } }
        internal static string ZalriVia_GNSS { get { return "ZalriVia GNSS"; } }
        internal static string RTK { get { return "RTK"; } }
        internal static string GPS_HDT_and_GGA { get { return "HDT & GGA"; } }
        internal static string PTPSR_And_GGA { get { return "TPSR & GGA"; } }
        internal static string WGS84 { get { return "WGS84"; } }
        internal static string Bessel { get { return "Bessel"; } }
        internal static string Mod_Bessel { get { return "Mod_Bessel"; } }
        internal static string Clarke1866 { get { return "Clarke1866"; } }
        internal static string International_1924 { get { return "International_1924"; } }
        internal static string Krassowsky { get { return "Krassowsky"; } }
        
        #endregion
        /// <summary>
        /// Most of the language names are written in their own language. English and Korean are
        /// given in English.
        /// </summary>
        internal static string English { get { return "English"; } }
        internal static string Russian { get { return "Pусский"; } }
        internal static string Turkish { get { return "Türk"; } }
        internal static string Polish { get { return "Polski"; } }
        internal static string Lithuanian { get { return "Lietvos"; } }
        internal static string Korean { get { return "Korean"; } }
        internal static string Norsk { get { return "Norsk"; } }
        internal static string Svenska { get { return "Svenska"; } }
        internal static string Dansk { get { return "Dansk"; } }
        internal static string Deutsch { get { return "Deutsch"; } }
        internal static string Nederlands { get { return "Nederlands"; } }
        internal static string Suomi { get { return "Suomi"; } }
        internal static string Česky { get { return "Česky"; } }
        internal static string Español { get { return "Español"; } }
        internal static string Français { get { return "Français"; } }
        internal static string Italiano { get { return "Italiano"; } }
    }
}
