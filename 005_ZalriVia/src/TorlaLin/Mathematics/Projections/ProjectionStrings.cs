/*
 * Defines the coordinate-system names as string constants grouped by country, with one static
 * getter per country that returns that country's names in a fixed order. The getters read only the
 * constants and keep no state, so they can be called in any order. Each call builds a new array,
 * so a caller may sort or edit the result without affecting later calls. Values are compared as
 * plain text, so two constants with the same text cannot be told apart by value. This happens for
 * some Euref zones shared between countries.
 */
namespace TorlaLin.Mathematics.Projections
{
    /// <summary>
    /// Every field is a const string and every method is static, so no instance is needed, although
    /// the default constructor still exists because the class is not static. A const value is
    /// copied into each compiled caller, so changing a value here also means rebuilding any
    /// assembly that uses it.
    /// </summary>
    public class ProjectionStrings
    {
        //None
        public const string sNone                          = "sNone";

        //test
        public const string Test_TransverseMercator        = "Test_TransverseMercator";
        /// <summary>
        /// Neither test constant, nor sNone above, is returned by any getter in this class. They
        /// can only be reached by naming the constant directly.
        /// </summary>
        public const string Test_LambertConical            = "Test_LambertConical";

        //Norway
        public const string sN_NGOAkse3                    = "NGO akse 3";
        /// <summary>
        /// Every Norwegian constant, the three local systems included, appears in
        /// GetNorwegianValues. There the local ones come last, after all the zones.
        /// </summary>
        public const string sN_OsloLokal                   = "Oslo lokal";
        /// <summary>
        /// The texts of sN_Euref89s32, s33 and s34 are identical to sDenmark_Euref89s32, s33 and
        /// s34. String equality cannot tell a Norwegian zone from the Danish one with the same
        /// text. A switch statement that used both constants of a pair as case labels would not
        /// compile, because the labels have the same value.
        /// </summary>
        public const string sN_Euref89s32                  = "Euref 89 UTM sone 32";
        public const string sN_Euref89s33                  = "Euref 89 UTM sone 33";
        public const string sN_Euref89s34                  = "Euref 89 UTM sone 34";
        public const string sN_Euref89s35                  = "Euref 89 UTM sone 35";
        public const string sN_Euref89s36                  = "Euref 89 UTM sone 36";
        public const string sN_GardermoenLokal             = "Gardermoen lokal";
        /// <summary>
        /// The NTM texts differ only in the trailing zone number, which runs without gaps from 5 to
        /// 30, giving 26 constants. A prefix test for "Euref 89 NTM sone 1" would also hit zones 10
        /// to 19, so only whole-string comparison picks out one zone.
        /// </summary>
        public const string sN_NTM5                        = "Euref 89 NTM sone 5";
        public const string sN_NTM6                        = "Euref 89 NTM sone 6";
        public const string sN_NTM7                        = "Euref 89 NTM sone 7";
        public const string sN_NTM8                        = "Euref 89 NTM sone 8";
        public const string sN_NTM9                        = "Euref 89 NTM sone 9";
        public const string sN_NTM10                       = "Euref 89 NTM sone 10";
        public const string sN_NTM11                       = "Euref 89 NTM sone 11";
        public const string sN_NTM12                       = "Euref 89 NTM sone 12";
        public const string sN_NTM13                       = "Euref 89 NTM sone 13";
        public const string sN_NTM14                       = "Euref 89 NTM sone 14";
        public const string sN_NTM15                       = "Euref 89 NTM sone 15";
        public const string sN_NTM16                       = "Euref 89 NTM sone 16";
        public const string sN_NTM17                       = "Euref 89 NTM sone 17";
        public const string sN_NTM18                       = "Euref 89 NTM sone 18";
        public const string sN_NTM19                       = "Euref 89 NTM sone 19";
        public const string sN_NTM20                       = "Euref 89 NTM sone 20";
        public const string sN_NTM21                       = "Euref 89 NTM sone 21";
        public const string sN_NTM22                       = "Euref 89 NTM sone 22";
        public const string sN_NTM23                       = "Euref 89 NTM sone 23";
        public const string sN_NTM24                       = "Euref 89 NTM sone 24";
        public const string sN_NTM25                       = "Euref 89 NTM sone 25";
        public const string sN_NTM26                       = "Euref 89 NTM sone 26";
        public const string sN_NTM27                       = "Euref 89 NTM sone 27";
        public const string sN_NTM28                       = "Euref 89 NTM sone 28";
        public const string sN_NTM29                       = "Euref 89 NTM sone 29";
        public const string sN_NTM30                       = "Euref 89 NTM sone 30";

        //Faroe islands
        public const string sFaroeIslands_UTM29            = "UTM29";
        /// <summary>
        /// These three Faroe texts are bare codes with no country word. They are told apart from
        /// the rest only because no other constant uses the same text.
        /// </summary>
        public const string sFaroeIslands_FOTM             = "FOTM";
        public const string sFaroeIslands_FK89             = "FK89";

        //test faroe islands
        public const string s_TestFK89                     = "s_TestFK89";

        //Denmark
        public const string sDenmark_Euref89s32            = "Euref 89 UTM sone 32";
        public const string sDenmark_Euref89s33            = "Euref 89 UTM sone 33";
        public const string sDenmark_Euref89s34            = "Euref 89 UTM sone 34";
        /// <summary>
        /// The constant names spell the region Sjelland, while the texts use the letter æ. Matching
        /// needs the exact text, so an ASCII spelling would not equal the constant.
        /// </summary>
        public const string sDenmarkSystem34Sjelland       = "System 34 Sjælland";
        public const string sDenmarkSystem34Jylland        = "System 34 Jylland";
        public const string sDenmarkSystem34Bornholm       = "System 34 Bornholm";
        /// <summary>
        /// System 34 and KP2000 each have one entry per region. GetDanishValues lists each group as
        /// Jylland, Sjælland, Bornholm, not in the declaration order used here.
        /// </summary>
        public const string sDenmarkKP2000Sjelland         = "KP2000 Sjælland";
        public const string sDenmarkKP2000Jylland          = "KP2000 Jylland";
        public const string sDenmarkKP2000Bornholm         = "KP2000 Bornholm";
        /// <summary>
        /// The Alrinor variants have their own display text, so they are separate choices from the
        /// plain System 34 entries.
        /// </summary>
        public const string sDenmarkAlrinorSystem34Sjelland  = "Alrinor Sjælland 34";
        public const string sDenmarkAlrinorSystem34Jylland   = "Alrinor Jylland 34";
        public const string sDenmarkAlrinorSystem34Bornholm  = "Alrinor Bornholm 34";

        /// <summary>
        /// The DKTM texts are the bare codes, so they are the only Danish texts without a space.
        /// </summary>
        public const string sDenmarkDKTM1                  = "DKTM1";
        public const string sDenmarkDKTM2                  = "DKTM2";
        public const string sDenmarkDKTM3                  = "DKTM3";
        public const string sDenmarkDKTM4                  = "DKTM4";

        //Australian
        public const string sAustralian_GDA94MGAZone48     = "GDA94 / MGA zone 48";
        /// <summary>
        /// These are eleven consecutive zones, 48 to 58, all in the form "GDA94 / MGA zone N". Only
        /// the final number separates them.
        /// </summary>
        public const string sAustralian_GDA94MGAZone49     = "GDA94 / MGA zone 49";
        public const string sAustralian_GDA94MGAZone50     = "GDA94 / MGA zone 50";
        public const string sAustralian_GDA94MGAZone51     = "GDA94 / MGA zone 51";
        public const string sAustralian_GDA94MGAZone52     = "GDA94 / MGA zone 52";
        public const string sAustralian_GDA94MGAZone53     = "GDA94 / MGA zone 53";
        public const string sAustralian_GDA94MGAZone54     = "GDA94 / MGA zone 54";
        public const string sAustralian_GDA94MGAZone55     = "GDA94 / MGA zone 55";
        public const string sAustralian_GDA94MGAZone56     = "GDA94 / MGA zone 56";
        public const string sAustralian_GDA94MGAZone57     = "GDA94 / MGA zone 57";
        public const string sAustralian_GDA94MGAZone58     = "GDA94 / MGA zone 58";

        //USA
        public const string sUSANAD83FloridaNorth          = "NAD83 / Florida North";
        /// <summary>
        /// GetUSAValues returns the three Florida zones in declaration order: North, West, East.
        /// </summary>
        public const string sUSANAD83FloridaWest           = "NAD83 / Florida West";
        public const string sUSANAD83FloridaEast           = "NAD83 / Florida East";

        //Italian
        public const string sIt_ITALIA1 = "ITALIA-Fuso Ovest";
        /// <summary>
        /// The constant names use a numeric suffix, while the texts say Ovest and Est.
        /// GetItalianValues keeps ITALIA1 before ITALIA2.
        /// </summary>
        public const string sIt_ITALIA2 = "ITALIA-Fuso Est";

        //Swedish
        public const string sSw_Sweref99TM                 = "Sweref 99 TM";
        /// <summary>
        /// The first six Swedish texts (TM, then 12 00 to 18 00) and the seven below (14 15 to 23
        /// 15) form two runs. GetSwedishValues keeps them in declaration order, so the list is not
        /// sorted by the numbers in the text.
        /// </summary>
        public const string sSw_Sweref991200               = "Sweref 99 12 00";
        public const string sSw_Sweref991330               = "Sweref 99 13 30";
        public const string sSw_Sweref991500               = "Sweref 99 15 00";
        public const string sSw_Sweref991630               = "Sweref 99 16 30";
        public const string sSw_Sweref991800               = "Sweref 99 18 00";
        
        public const string sSw_Sweref991415               = "Sweref 99 14 15";
        public const string sSw_Sweref991545               = "Sweref 99 15 45";
        public const string sSw_Sweref991715               = "Sweref 99 17 15";
        public const string sSw_Sweref991845               = "Sweref 99 18 45";
        public const string sSw_Sweref992015               = "Sweref 99 20 15";
        public const string sSw_Sweref992145               = "Sweref 99 21 45";
        public const string sSw_Sweref992315               = "Sweref 99 23 15";
        /// <summary>
        /// RT90 is the only Swedish text without the "Sweref 99" prefix. It contains underscores
        /// and a dot that any exact match must reproduce.
        /// </summary>
        public const string sSw_RT90                       = "RT_90_5.0";


        //Lithuanian
        public const string sLt_LKS94                      = "LKS94";

        //Finland
        public const string sFi_KKJ1                       = "KKJ1";
        /// <summary>
        /// Finland has KKJ zones 1 to 4 here and ETRS-GK zones 19 to 31 below, 13 of them.
        /// GetFinlandValues moves sFi_Euref, declared after the KKJ zones, to the front.
        /// </summary>
        public const string sFi_KKJ2                       = "KKJ2";
        public const string sFi_KKJ3                       = "KKJ3";
        public const string sFi_KKJ4                       = "KKJ4";
        /// <summary>
        /// The bare text "Euref" is also the start of the Norwegian, Danish, German and Swiss Euref
        /// texts. Only whole-string comparison keeps it from matching those.
        /// </summary>
        public const string sFi_Euref                      = "Euref";
        public const string sFi_ETRS_GK19                  = "ETRS-GK19";
        public const string sFi_ETRS_GK20                  = "ETRS-GK20";
        public const string sFi_ETRS_GK21                  = "ETRS-GK21";
        public const string sFi_ETRS_GK22                  = "ETRS-GK22";
        public const string sFi_ETRS_GK23                  = "ETRS-GK23";
        public const string sFi_ETRS_GK24                  = "ETRS-GK24";
        public const string sFi_ETRS_GK25                  = "ETRS-GK25";
        public const string sFi_ETRS_GK26                  = "ETRS-GK26";
        public const string sFi_ETRS_GK27                  = "ETRS-GK27";
        public const string sFi_ETRS_GK28                  = "ETRS-GK28";
        public const string sFi_ETRS_GK29                  = "ETRS-GK29";
        public const string sFi_ETRS_GK30                  = "ETRS-GK30";
        public const string sFi_ETRS_GK31                  = "ETRS-GK31";

        //Austrian
        public const string sAustriaMGIWestZone            = "MGI West Zone";
        /// <summary>
        /// GetAustrianValues returns these three zones in the order West, Central, East.
        /// </summary>
        public const string sAustriaMGICentralZone         = "MGI Central Zone";
        public const string sAustriaMGIEastZone            = "MGI East Zone";

        //German
        public const string sGe_SaposGK2                   = "Sapos GK2";
        /// <summary>
        /// Sapos and Ascos each have plain GK entries for zones 2 to 5, while their Krassowsky
        /// variants below start at zone 3. All 23 German constants appear in GetGermanValues.
        /// </summary>
        public const string sGe_SaposGK3                   = "Sapos GK3";
        public const string sGe_SaposGK4                   = "Sapos GK4";
        public const string sGe_SaposGK5                   = "Sapos GK5";
        public const string sGe_AscosGK2                   = "Ascos GK2";
        public const string sGe_AscosGK3                   = "Ascos GK3";
        public const string sGe_AscosGK4                   = "Ascos GK4";
        public const string sGe_AscosGK5                   = "Ascos GK5";
        /// <summary>
        /// "Euref 89 s32" and "Euref 89 s33" are identical to sSwiss_Euref89s32 and
        /// sSwiss_Euref89s33, so a German and a Swiss entry for the same zone cannot be told apart
        /// by value. sGe_Euref89s31 has no Swiss twin.
        /// </summary>
        public const string sGe_Euref89s31                 = "Euref 89 s31";
        public const string sGe_Euref89s32                 = "Euref 89 s32";
        public const string sGe_Euref89s33                 = "Euref 89 s33";

        public const string sGe_SaposGK3_Krassowsky        = "Sapos GK3 Krassowsky";
        public const string sGe_SaposGK4_Krassowsky        = "Sapos GK4 Krassowsky";
        public const string sGe_SaposGK5_Krassowsky        = "Sapos GK5 Krassowsky";

        public const string sGe_AscosGK3_Krassowsky        = "Ascos GK3 Krassowsky";
        public const string sGe_AscosGK4_Krassowsky        = "Ascos GK4 Krassowsky";
        public const string sGe_AscosGK5_Krassowsky        = "Ascos GK5 Krassowsky";

        /// <summary>
        /// Each Axio-Net UTM text has a "Kurz" counterpart below. GetGermanValues interleaves them,
        /// so each long entry is followed by its short one: Utm 31, Kurz Utm 31, Utm 32, and so on.
        /// </summary>
        public const string sGe_AscosUtm31                 = "Utm 31 Axio-Net";
        public const string sGe_AscosUtm32                 = "Utm 32 Axio-Net";
        public const string sGe_AscosUtm33                 = "Utm 33 Axio-Net";
        public const string sGe_ShortAscosUtm31            = "Kurz Utm 31 Axio-Net";
        public const string sGe_ShortAscosUtm32            = "Kurz Utm 32 Axio-Net";
        public const string sGe_ShortAscosUtm33            = "Kurz Utm 33 Axio-Net";

        //Belgian
        public const string sBeLambert72                   = "Lambert72";
        public const string sBeLambert2008                 = "Lambert2008";

        //Polish
        public const string sP_2000_5_15                   = "2000-5.15";
        /// <summary>
        /// Polish texts fall into groups: five "2000-" zones, five "42_3-", four "42_6-", five
        /// "65-", then "92" and "GUGIK80". GetPolishValues returns all 21 in declaration order.
        /// </summary>
        public const string sP_2000_6_18                   = "2000-6.18";
        public const string sP_2000_7_21                   = "2000-7.21";
        public const string sP_2000_8_24                   = "2000-8.24";
        public const string sP_2000_9_27                   = "2000-8.27";
        public const string sP_42_3_15                     = "42_3-15";
        public const string sP_42_3_18                     = "42_3-18";
        public const string sP_42_3_21                     = "42_3-21";
        public const string sP_42_3_24                     = "42_3-24";
        public const string sP_42_3_27                     = "42_3-27";
        public const string sP_42_6_15                     = "42_6-15";
        public const string sP_42_6_18                     = "42_6-18";
        public const string sP_42_6_21                     = "42_6-21";
        public const string sP_42_6_27                     = "42_6-27";
        public const string sP_65_1                        = "65-1";
        public const string sP_65_2                        = "65-2";
        public const string sP_65_3                        = "65-3";
        public const string sP_65_4                        = "65-4";
        public const string sP_65_5                        = "65-5";
        /// <summary>
        /// This text is digits only, so it shares no prefix with the other Polish entries and is
        /// found only by exact comparison.
        /// </summary>
        public const string sP_92                          = "92";
        public const string sP_GUGIK80                     = "GUGIK80";

        //UK & Ireland
        public const string sUK_NationalGrid               = "National Grid";
        /// <summary>
        /// National Grid and ITM are both returned by the single getter GetUKValues.
        /// </summary>
        public const string sUK_ITM                        = "ITM";

        //France
        public const string sFr_CC42                       = "CC42";
        /// <summary>
        /// Nine CC zones are numbered 42 to 50, then comes Lambert - 93. Its text has spaces around
        /// the hyphen, and an exact match must reproduce them.
        /// </summary>
        public const string sFr_CC43                       = "CC43";
        public const string sFr_CC44                       = "CC44";
        public const string sFr_CC45                       = "CC45";
        public const string sFr_CC46                       = "CC46";
        public const string sFr_CC47                       = "CC47";
        public const string sFr_CC48                       = "CC48";
        public const string sFr_CC49                       = "CC49";
        public const string sFr_CC50                       = "CC50";
        public const string sFr_Lambert93                  = "Lambert - 93";

        //Switzerland
        public const string sSwiss_Euref89s33              = "Euref 89 s33";
        /// <summary>
        /// sSwiss_Euref89s33 is declared before s32, and GetSwissValues keeps that order after the
        /// two CH1903 entries.
        /// </summary>
        public const string sSwiss_Euref89s32              = "Euref 89 s32";
        public const string sSwiss_HotineObliqueMercator_LV95Pluss           = "CH1903+ LV95";
        public const string sSwiss_HotineObliqueMercator_LV03                = "CH1903/LV03";


        /// <summary>
        /// Returns all 34 Norwegian constants: UTM zones 32 to 36, NTM zones 5 to 30, then the
        /// three local systems.
        /// </summary>
        public static string[] GetNorwegianValues()
        {
            return new string[] {
                sN_Euref89s32,
                sN_Euref89s33,
                sN_Euref89s34,
                sN_Euref89s35,
                sN_Euref89s36,
                sN_NTM5,
                sN_NTM6,
                sN_NTM7,
                sN_NTM8,
                sN_NTM9,
                sN_NTM10,
                sN_NTM11,
                sN_NTM12,
                sN_NTM13,
                sN_NTM14,
                sN_NTM15,
                sN_NTM16,
                sN_NTM17,
                sN_NTM18,
                sN_NTM19,
                sN_NTM20,
                sN_NTM21,
                sN_NTM22,
                sN_NTM23,
                sN_NTM24,
                sN_NTM25,
                sN_NTM26,
                sN_NTM27,
                sN_NTM28,
                sN_NTM29,
                sN_NTM30,
                sN_OsloLokal,         
                sN_NGOAkse3,       
                sN_GardermoenLokal

            };
        }

        /// <summary>
        /// Returns the three Faroe Islands entries; s_TestFK89 is not among them.
        /// </summary>
        public static string[] GetFaroeIslandsValues()
        {
            return new string[] {
                sFaroeIslands_UTM29,
                sFaroeIslands_FOTM,
                sFaroeIslands_FK89
            };
        }

        /// <summary>
        /// The DKTM zones come first, then the UTM zones, then the Alrinor, System 34 and KP2000
        /// groups.
        /// </summary>
        public static string[] GetDanishValues()
        {
            // Holds 16 entries: four DKTM, three UTM, and three each for Alrinor, System 34 and
            // KP2000.
            return new string[] {
                sDenmarkDKTM1   ,
                sDenmarkDKTM2   ,
                sDenmarkDKTM3   ,
                sDenmarkDKTM4   ,
                sDenmark_Euref89s32,
                sDenmark_Euref89s33,
                sDenmark_Euref89s34,
                sDenmarkAlrinorSystem34Jylland   ,
                sDenmarkAlrinorSystem34Sjelland  ,
                sDenmarkAlrinorSystem34Bornholm  ,
                sDenmarkSystem34Jylland   ,
                sDenmarkSystem34Sjelland   ,
                sDenmarkSystem34Bornholm   ,
                sDenmarkKP2000Jylland  ,
                sDenmarkKP2000Sjelland  ,
                sDenmarkKP2000Bornholm  };
        }

        public static string[] GetAustralianValues()
        {
            // Returns the eleven MGA zones in ascending order, so index 0 is zone 48 and index 10
            // is zone 58.
            return new string[] {
                sAustralian_GDA94MGAZone48 ,
                sAustralian_GDA94MGAZone49 ,
                sAustralian_GDA94MGAZone50 ,
                sAustralian_GDA94MGAZone51 ,
                sAustralian_GDA94MGAZone52 ,
                sAustralian_GDA94MGAZone53 ,
                sAustralian_GDA94MGAZone54 ,
                sAustralian_GDA94MGAZone55 ,
                sAustralian_GDA94MGAZone56 ,
                sAustralian_GDA94MGAZone57 ,
                sAustralian_GDA94MGAZone58 };
        }

        public static string[] GetUSAValues()
        {
            return new string[] {
                sUSANAD83FloridaNorth ,
                sUSANAD83FloridaWest  ,
                sUSANAD83FloridaEast  };
        }

        public static string[] GetItalianValues()
        {
            // Holds two entries, Ovest at index 0 and Est at index 1.
            return new string[] {
            sIt_ITALIA1,
            sIt_ITALIA2 };
        }

        public static string[] GetSwedishValues()
        {
            // Holds 14 entries. Index 0 is Sweref 99 TM and the last index, 13, is RT90.
            return new string[] {
             sSw_Sweref99TM       ,
            sSw_Sweref991200     ,
            sSw_Sweref991330     ,
            sSw_Sweref991500     ,
            sSw_Sweref991630     ,
            sSw_Sweref991800     ,
            sSw_Sweref991415     ,
            sSw_Sweref991545     ,
            sSw_Sweref991715      ,
            sSw_Sweref991845      ,
            sSw_Sweref992015     ,
            sSw_Sweref992145     ,
            sSw_Sweref992315     ,
            sSw_RT90               };
        }

        public static string[] GetLithuanianValues()
        {
            // Returns a one-element array holding sLt_LKS94.
            return new string[] {
                sLt_LKS94 };
        }

        /// <summary>
        /// Returns 18 entries: sFi_Euref, then KKJ1 to KKJ4, then ETRS-GK19 to GK31 in ascending
        /// order.
        /// </summary>
        public static string[] GetFinlandValues()
        {
            return new string[] {
                sFi_Euref,
                sFi_KKJ1,
                sFi_KKJ2,
                sFi_KKJ3,
                sFi_KKJ4,
                sFi_ETRS_GK19,
                sFi_ETRS_GK20,
                sFi_ETRS_GK21,
                sFi_ETRS_GK22,
                sFi_ETRS_GK23,
                sFi_ETRS_GK24,
                sFi_ETRS_GK25,
                sFi_ETRS_GK26,
                sFi_ETRS_GK27,
                sFi_ETRS_GK28,
                sFi_ETRS_GK29,
                sFi_ETRS_GK30,
                sFi_ETRS_GK31};
        }

        public static string[] GetAustrianValues()
        {
            return new string[] {
                sAustriaMGIWestZone,
                sAustriaMGICentralZone,
                sAustriaMGIEastZone};
        }

        /// <summary>
        /// Returns Sapos GK2–5, Ascos GK2–5, Euref 89 s31–s33, the six Krassowsky entries, then the
        /// six Axio-Net UTM entries.
        /// </summary>
        public static string[] GetGermanValues()
        {
            return new string[] {
            sGe_SaposGK2,
            sGe_SaposGK3,
            sGe_SaposGK4,
            sGe_SaposGK5,
            sGe_AscosGK2,
            sGe_AscosGK3,
            sGe_AscosGK4,
            sGe_AscosGK5,
            sGe_Euref89s31,
            sGe_Euref89s32,
            sGe_Euref89s33,
            sGe_SaposGK3_Krassowsky,
            sGe_SaposGK4_Krassowsky,
            sGe_SaposGK5_Krassowsky,
            sGe_AscosGK3_Krassowsky,
            sGe_AscosGK4_Krassowsky,
            sGe_AscosGK5_Krassowsky,
            sGe_AscosUtm31,
            sGe_ShortAscosUtm31,
            sGe_AscosUtm32,
            sGe_ShortAscosUtm32,
            sGe_AscosUtm33,
            sGe_ShortAscosUtm33};
        }

        public static string[] GetBelgianValues()
        {
            // Lambert72 is at index 0 and Lambert2008 at index 1.
            return new string[] {
                sBeLambert72,
                sBeLambert2008 };
        }

        public static string[] GetPolishValues()
        {
            return new string[] {
            sP_2000_5_15 ,
            sP_2000_6_18 ,
            sP_2000_7_21 ,
            sP_2000_8_24 ,
            sP_2000_9_27 ,
            sP_42_3_15   ,
            sP_42_3_18   ,
            sP_42_3_21   ,
            sP_42_3_24   ,
            sP_42_3_27   ,
            sP_42_6_15   ,
            sP_42_6_18   ,
            sP_42_6_21   ,
            sP_42_6_27   ,
            sP_65_1      ,
            sP_65_2      ,
            sP_65_3      ,
            sP_65_4      ,
            sP_65_5      ,
            sP_92        ,
            sP_GUGIK80    };

        }

        public static string[] GetUKValues()
        {
            // National Grid is at index 0 and ITM at index 1.
            return new string[] {
                sUK_NationalGrid,
                sUK_ITM }; 
        }

        public static string[] GetFranceValues()
        {
            // Holds 10 entries, CC42 to CC50 first and Lambert - 93 last.
            return new string[] {
            sFr_CC42     ,
            sFr_CC43     ,
            sFr_CC44     ,
            sFr_CC45     ,
            sFr_CC46     ,
            sFr_CC47     ,
            sFr_CC48     ,
            sFr_CC49     ,
            sFr_CC50     ,
            sFr_Lambert93 };
        }

        public static string[] GetSwissValues()
        {
            // Holds four Swiss entries with the two CH1903 systems first. The two Euref texts also
            // occur in the German list, so joining both lists would contain them twice.
            return new string[] {
            sSwiss_HotineObliqueMercator_LV95Pluss ,
            sSwiss_HotineObliqueMercator_LV03      ,
            sSwiss_Euref89s33, 
            sSwiss_Euref89s32 };
        }
    }
}
