using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics.Projections;
using ZalriVia.Enums;
using ZalriVia.ReadWriteClasses;

namespace ZalriVia
{
    /// <summary>
    /// String helpers shared by the whole program: number texts with a fixed count of decimals
    /// (the process runs under nb-NO, so a number's text may carry a comma or a dot), names shown
    /// in lists, texts of the NMEA, radio and NTRIP replies, and the projection names that the
    /// transformation switches on. No state of their own.
    /// </summary>
    public static class UsefulStringMethods
    {
        /// <summary>
        /// The quote character wrapped around the quoted parameters of AT commands, and the
        /// separator of the fields of a LIN file.
        /// </summary>
        public const char stringChar = '"';

        /// <summary>
        /// Split characters for comma separated fields.
        /// </summary>
        public static readonly char[] cToSplit_Comma = new char[] { ',' };

        /// <summary>
        /// The separator written after each column of a point documentation file; the readers split
        /// the lines on ';'.
        /// </summary>
        private const string PointDocSeparator = ";";

        #region Projection names
        // The projection names the transformation switches on are the stored names of the
        // projection lists (ProjectionStrings), so a stored name picks its parameters.
        public const string Australian_ProjectionGDA94MGAzone48 = ProjectionStrings.sAustralian_GDA94MGAZone48;
        public const string Australian_ProjectionGDA94MGAzone49 = ProjectionStrings.sAustralian_GDA94MGAZone49;
        public const string Australian_ProjectionGDA94MGAzone50 = ProjectionStrings.sAustralian_GDA94MGAZone50;
        public const string Australian_ProjectionGDA94MGAzone51 = ProjectionStrings.sAustralian_GDA94MGAZone51;
        public const string Australian_ProjectionGDA94MGAzone52 = ProjectionStrings.sAustralian_GDA94MGAZone52;
        public const string Australian_ProjectionGDA94MGAzone53 = ProjectionStrings.sAustralian_GDA94MGAZone53;
        public const string Australian_ProjectionGDA94MGAzone54 = ProjectionStrings.sAustralian_GDA94MGAZone54;
        public const string Australian_ProjectionGDA94MGAzone55 = ProjectionStrings.sAustralian_GDA94MGAZone55;
        public const string Australian_ProjectionGDA94MGAzone56 = ProjectionStrings.sAustralian_GDA94MGAZone56;
        public const string Australian_ProjectionGDA94MGAzone57 = ProjectionStrings.sAustralian_GDA94MGAZone57;
        public const string Australian_ProjectionGDA94MGAzone58 = ProjectionStrings.sAustralian_GDA94MGAZone58;
        public const string Australian_ProjectionTestTransverseMercator = ProjectionStrings.Test_TransverseMercator;
        public const string Austria_ProjectionMGI_Central_Zone = ProjectionStrings.sAustriaMGICentralZone;
        public const string Austria_ProjectionMGI_East_Zone = ProjectionStrings.sAustriaMGIEastZone;
        public const string Austria_ProjectionMGI_West_Zone = ProjectionStrings.sAustriaMGIWestZone;
        public const string Denmark_ProjectionAlrinorBornholm34 = ProjectionStrings.sDenmarkAlrinorSystem34Bornholm;
        public const string Denmark_ProjectionAlrinorJylland34 = ProjectionStrings.sDenmarkAlrinorSystem34Jylland;
        public const string Denmark_ProjectionAlrinorSjælland34 = ProjectionStrings.sDenmarkAlrinorSystem34Sjelland;
        public const string Denmark_ProjectionDKTM1 = ProjectionStrings.sDenmarkDKTM1;
        public const string Denmark_ProjectionDKTM2 = ProjectionStrings.sDenmarkDKTM2;
        public const string Denmark_ProjectionDKTM3 = ProjectionStrings.sDenmarkDKTM3;
        public const string Denmark_ProjectionDKTM4 = ProjectionStrings.sDenmarkDKTM4;
        public const string Denmark_ProjectionEU89SONE32 = ProjectionStrings.sDenmark_Euref89s32;
        public const string Denmark_ProjectionEU89SONE33 = ProjectionStrings.sDenmark_Euref89s33;
        public const string Denmark_ProjectionEU89SONE34 = ProjectionStrings.sDenmark_Euref89s34;
        public const string Denmark_ProjectionNetByTransKP2000Bornholm = ProjectionStrings.sDenmarkKP2000Bornholm;
        public const string Denmark_ProjectionNetByTransKP2000Jylland = ProjectionStrings.sDenmarkKP2000Jylland;
        public const string Denmark_ProjectionNetByTransKP2000Sjaelland = ProjectionStrings.sDenmarkKP2000Sjelland;
        public const string Denmark_ProjectionSystem34Bornholm = ProjectionStrings.sDenmarkSystem34Bornholm;
        public const string Denmark_ProjectionSystem34Jylland = ProjectionStrings.sDenmarkSystem34Jylland;
        public const string Denmark_ProjectionSystem34Sjælland = ProjectionStrings.sDenmarkSystem34Sjelland;
        public const string FaroeIslands_ProjectionFK89 = ProjectionStrings.sFaroeIslands_FK89;
        public const string FaroeIslands_ProjectionFOTM = ProjectionStrings.sFaroeIslands_FOTM;
        public const string FaroeIslands_ProjectionSTestFK89 = ProjectionStrings.s_TestFK89;
        public const string FaroeIslands_ProjectionUTM29 = ProjectionStrings.sFaroeIslands_UTM29;
        public const string Finland_ProjectionETRS_GK19_ToKKJ = ProjectionStrings.sFi_ETRS_GK19;
        public const string Finland_ProjectionETRS_GK20_ToKKJ = ProjectionStrings.sFi_ETRS_GK20;
        public const string Finland_ProjectionETRS_GK21_ToKKJ = ProjectionStrings.sFi_ETRS_GK21;
        public const string Finland_ProjectionETRS_GK22_ToKKJ = ProjectionStrings.sFi_ETRS_GK22;
        public const string Finland_ProjectionETRS_GK23_ToKKJ = ProjectionStrings.sFi_ETRS_GK23;
        public const string Finland_ProjectionETRS_GK24_ToKKJ = ProjectionStrings.sFi_ETRS_GK24;
        public const string Finland_ProjectionETRS_GK25_ToKKJ = ProjectionStrings.sFi_ETRS_GK25;
        public const string Finland_ProjectionETRS_GK26_ToKKJ = ProjectionStrings.sFi_ETRS_GK26;
        public const string Finland_ProjectionETRS_GK27_ToKKJ = ProjectionStrings.sFi_ETRS_GK27;
        public const string Finland_ProjectionETRS_GK28_ToKKJ = ProjectionStrings.sFi_ETRS_GK28;
        public const string Finland_ProjectionETRS_GK29_ToKKJ = ProjectionStrings.sFi_ETRS_GK29;
        public const string Finland_ProjectionETRS_GK30_ToKKJ = ProjectionStrings.sFi_ETRS_GK30;
        public const string Finland_ProjectionKKJ1ToTM35FIN = ProjectionStrings.sFi_KKJ1;
        public const string Finland_ProjectionKKJ2ToTM35FIN = ProjectionStrings.sFi_KKJ2;
        public const string Finland_ProjectionKKJ3ToTM35FIN = ProjectionStrings.sFi_KKJ3;
        public const string Finland_ProjectionKKJ4ToTM35FIN = ProjectionStrings.sFi_KKJ4;
        public const string Finland_ProjectionTM35FIN_ETRS_89 = ProjectionStrings.sFi_Euref;
        public const string Finland_ProjectionTM35FIN_ETRS_89ToKKJ = ProjectionStrings.sFi_ETRS_GK31;
        public const string France_ProjectionCC43 = ProjectionStrings.sFr_CC43;
        public const string France_ProjectionCC44 = ProjectionStrings.sFr_CC44;
        public const string France_ProjectionCC45 = ProjectionStrings.sFr_CC45;
        public const string France_ProjectionCC46 = ProjectionStrings.sFr_CC46;
        public const string France_ProjectionCC47 = ProjectionStrings.sFr_CC47;
        public const string France_ProjectionCC48 = ProjectionStrings.sFr_CC48;
        public const string France_ProjectionCC49 = ProjectionStrings.sFr_CC49;
        public const string France_ProjectionCC50 = ProjectionStrings.sFr_CC50;
        public const string France_ProjectionLambert93 = ProjectionStrings.sFr_Lambert93;
        public const string Germany_ProjectionAscosGK2 = ProjectionStrings.sGe_AscosGK2;
        public const string Germany_ProjectionAscosGK3 = ProjectionStrings.sGe_AscosGK3;
        public const string Germany_ProjectionAscosGK3Krassowsky = ProjectionStrings.sGe_AscosGK3_Krassowsky;
        public const string Germany_ProjectionAscosGK4 = ProjectionStrings.sGe_AscosGK4;
        public const string Germany_ProjectionAscosGK4Krassowsky = ProjectionStrings.sGe_AscosGK4_Krassowsky;
        public const string Germany_ProjectionAscosGK5 = ProjectionStrings.sGe_AscosGK5;
        public const string Germany_ProjectionAscosGK5Krassowsky = ProjectionStrings.sGe_AscosGK5_Krassowsky;
        public const string Germany_ProjectionEuref89s31 = ProjectionStrings.sGe_Euref89s31;
        public const string Germany_ProjectionEuref89s32 = ProjectionStrings.sGe_Euref89s32;
        public const string Germany_ProjectionEuref89s33 = ProjectionStrings.sGe_Euref89s33;
        public const string Germany_ProjectionSAPOSGK2 = ProjectionStrings.sGe_SaposGK2;
        public const string Germany_ProjectionSAPOSGK3 = ProjectionStrings.sGe_SaposGK3;
        public const string Germany_ProjectionSAPOSGK3Krassowsky = ProjectionStrings.sGe_SaposGK3_Krassowsky;
        public const string Germany_ProjectionSAPOSGK4 = ProjectionStrings.sGe_SaposGK4;
        public const string Germany_ProjectionSAPOSGK4Krassowsky = ProjectionStrings.sGe_SaposGK4_Krassowsky;
        public const string Germany_ProjectionSAPOSGK5 = ProjectionStrings.sGe_SaposGK5;
        public const string Germany_ProjectionSAPOSGK5Krassowsky = ProjectionStrings.sGe_SaposGK5_Krassowsky;
        public const string Germany_ProjectionShortUtm31Axionet = ProjectionStrings.sGe_ShortAscosUtm31;
        public const string Germany_ProjectionShortUtm32Axionet = ProjectionStrings.sGe_ShortAscosUtm32;
        public const string Germany_ProjectionShortUtm33Axionet = ProjectionStrings.sGe_ShortAscosUtm33;
        public const string Germany_ProjectionUtm31Axionet = ProjectionStrings.sGe_AscosUtm31;
        public const string Germany_ProjectionUtm32Axionet = ProjectionStrings.sGe_AscosUtm32;
        public const string Germany_ProjectionUtm33Axionet = ProjectionStrings.sGe_AscosUtm33;
        public const string Italia_ProjectionFusoEst = ProjectionStrings.sIt_ITALIA2;
        public const string Italia_ProjectionFusoOvest = ProjectionStrings.sIt_ITALIA1;
        public const string Norway_ProjectionE89NTM5 = ProjectionStrings.sN_NTM5;
        public const string Norway_ProjectionEuref89NTM10 = ProjectionStrings.sN_NTM10;
        public const string Norway_ProjectionEuref89NTM11 = ProjectionStrings.sN_NTM11;
        public const string Norway_ProjectionEuref89NTM12 = ProjectionStrings.sN_NTM12;
        public const string Norway_ProjectionEuref89NTM13 = ProjectionStrings.sN_NTM13;
        public const string Norway_ProjectionEuref89NTM14 = ProjectionStrings.sN_NTM14;
        public const string Norway_ProjectionEuref89NTM15 = ProjectionStrings.sN_NTM15;
        public const string Norway_ProjectionEuref89NTM16 = ProjectionStrings.sN_NTM16;
        public const string Norway_ProjectionEuref89NTM17 = ProjectionStrings.sN_NTM17;
        public const string Norway_ProjectionEuref89NTM18 = ProjectionStrings.sN_NTM18;
        public const string Norway_ProjectionEuref89NTM19 = ProjectionStrings.sN_NTM19;
        public const string Norway_ProjectionEuref89NTM20 = ProjectionStrings.sN_NTM20;
        public const string Norway_ProjectionEuref89NTM21 = ProjectionStrings.sN_NTM21;
        public const string Norway_ProjectionEuref89NTM22 = ProjectionStrings.sN_NTM22;
        public const string Norway_ProjectionEuref89NTM23 = ProjectionStrings.sN_NTM23;
        public const string Norway_ProjectionEuref89NTM24 = ProjectionStrings.sN_NTM24;
        public const string Norway_ProjectionEuref89NTM25 = ProjectionStrings.sN_NTM25;
        public const string Norway_ProjectionEuref89NTM26 = ProjectionStrings.sN_NTM26;
        public const string Norway_ProjectionEuref89NTM27 = ProjectionStrings.sN_NTM27;
        public const string Norway_ProjectionEuref89NTM28 = ProjectionStrings.sN_NTM28;
        public const string Norway_ProjectionEuref89NTM29 = ProjectionStrings.sN_NTM29;
        public const string Norway_ProjectionEuref89NTM30 = ProjectionStrings.sN_NTM30;
        public const string Norway_ProjectionEuref89NTM6 = ProjectionStrings.sN_NTM6;
        public const string Norway_ProjectionEuref89NTM7 = ProjectionStrings.sN_NTM7;
        public const string Norway_ProjectionEuref89NTM8 = ProjectionStrings.sN_NTM8;
        public const string Norway_ProjectionEuref89NTM9 = ProjectionStrings.sN_NTM9;
        public const string Norway_ProjectionEuref89UTMsone33 = ProjectionStrings.sN_Euref89s33;
        public const string Norway_ProjectionEuref89UTMsone34 = ProjectionStrings.sN_Euref89s34;
        public const string Norway_ProjectionEuref89UTMsone35 = ProjectionStrings.sN_Euref89s35;
        public const string Norway_ProjectionEuref89UTMsone36 = ProjectionStrings.sN_Euref89s36;
        public const string Norway_ProjectionGardermoenLocal = ProjectionStrings.sN_GardermoenLokal;
        public const string Norway_ProjectionNGOaxe3 = ProjectionStrings.sN_NGOAkse3;
        public const string Norway_ProjectionOsloLocal = ProjectionStrings.sN_OsloLokal;
        public const string Poland_Projection2000_5dot15 = ProjectionStrings.sP_2000_5_15;
        public const string Poland_Projection2000_6dot18 = ProjectionStrings.sP_2000_6_18;
        public const string Poland_Projection2000_7dot21 = ProjectionStrings.sP_2000_7_21;
        public const string Poland_Projection2000_8dot24 = ProjectionStrings.sP_2000_8_24;
        public const string Poland_Projection2000_8dot27 = ProjectionStrings.sP_2000_9_27;
        public const string Poland_Projection42_3_15 = ProjectionStrings.sP_42_3_15;
        public const string Poland_Projection42_3_18 = ProjectionStrings.sP_42_3_18;
        public const string Poland_Projection42_3_21 = ProjectionStrings.sP_42_3_21;
        public const string Poland_Projection42_3_24 = ProjectionStrings.sP_42_3_24;
        public const string Poland_Projection42_3_27 = ProjectionStrings.sP_42_3_27;
        public const string Poland_Projection42_6_15 = ProjectionStrings.sP_42_6_15;
        public const string Poland_Projection42_6_21 = ProjectionStrings.sP_42_6_21;
        public const string Poland_Projection42_6_27 = ProjectionStrings.sP_42_6_27;
        public const string Poland_Projection65_1 = ProjectionStrings.sP_65_1;
        public const string Poland_Projection65_2 = ProjectionStrings.sP_65_2;
        public const string Poland_Projection65_3 = ProjectionStrings.sP_65_3;
        public const string Poland_Projection65_4 = ProjectionStrings.sP_65_4;
        public const string Poland_Projection65_5 = ProjectionStrings.sP_65_5;
        public const string Poland_Projection92 = ProjectionStrings.sP_92;
        public const string Poland_ProjectionGUGIK80 = ProjectionStrings.sP_GUGIK80;
        public const string Sweden_ProjectionRT_90TMNoExtraStuff = ProjectionStrings.sSw_RT90;
        public const string Sweden_ProjectionSweref9912Deg = ProjectionStrings.sSw_Sweref991200;
        public const string Sweden_ProjectionSweref9913Deg = ProjectionStrings.sSw_Sweref991330;
        public const string Sweden_ProjectionSweref9914Deg = ProjectionStrings.sSw_Sweref991415;
        public const string Sweden_ProjectionSweref9915Deg = ProjectionStrings.sSw_Sweref991500;
        public const string Sweden_ProjectionSweref9916Deg = ProjectionStrings.sSw_Sweref991545;
        public const string Sweden_ProjectionSweref9917Deg = ProjectionStrings.sSw_Sweref991630;
        public const string Sweden_ProjectionSweref9918Deg = ProjectionStrings.sSw_Sweref991715;
        public const string Sweden_ProjectionSweref9919Deg = ProjectionStrings.sSw_Sweref991800;
        public const string Sweden_ProjectionSweref9920Deg = ProjectionStrings.sSw_Sweref991845;
        public const string Sweden_ProjectionSweref9921Deg = ProjectionStrings.sSw_Sweref992015;
        public const string Sweden_ProjectionSweref9922Deg = ProjectionStrings.sSw_Sweref992145;
        public const string Sweden_ProjectionSweref9923Deg = ProjectionStrings.sSw_Sweref992315;
        public const string Sweden_ProjectionSweref99TM = ProjectionStrings.sSw_Sweref99TM;
        public const string Switzerland_ProjectionCH1903LV03 = ProjectionStrings.sSwiss_HotineObliqueMercator_LV03;
        public const string Switzerland_ProjectionCH1903PlusLV95 = ProjectionStrings.sSwiss_HotineObliqueMercator_LV95Pluss;
        public const string Switzerland_ProjectionChosenEuref89s32 = ProjectionStrings.sSwiss_Euref89s32;
        public const string Switzerland_ProjectionChosenEuref89s33 = ProjectionStrings.sSwiss_Euref89s33;
        public const string USA_ProjectionFlorida_East = ProjectionStrings.sUSANAD83FloridaEast;
        public const string USA_ProjectionFlorida_North = ProjectionStrings.sUSANAD83FloridaNorth;
        public const string USA_ProjectionFlorida_West = ProjectionStrings.sUSANAD83FloridaWest;
        public const string USA_ProjectionTestLambertConicalConformal = ProjectionStrings.Test_LambertConical;
        public const string USA_ProjectionTestTransverseMercator = ProjectionStrings.Test_TransverseMercator;
        #endregion

        #region Numbers
        /// <summary>
        /// A dot in the text becomes the current culture's decimal separator when that is a comma,
        /// so a number written with a dot converts under nb-NO.
        /// </summary>
        public static string ReplaceDotWithCommaIfNecessary(string sIncoming)
        {
            if (sIncoming == null)
            {
                return null;
            }
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return separator == "." ? sIncoming : sIncoming.Replace(".", separator);
        }

        /// <summary>
        /// The number in the text (comma or dot as decimal separator) rounded to the given count of
        /// decimals and written with exactly that many, in the current culture. A text that is not
        /// a number comes back unchanged.
        /// </summary>
        public static string ReturnStringWithRightAmountOfDesimals(this string sIncoming, int iNumberOfDecimals)
        {
            double dValue;
            if (!TryParseNumber(sIncoming, out dValue))
            {
                return sIncoming;
            }
            return Math.Round(dValue, iNumberOfDecimals, MidpointRounding.AwayFromZero).ToString("F" + iNumberOfDecimals, CultureInfo.CurrentCulture);
        }

        public static string ReturnStringWithOneDecimal(this string sIncoming)
        {
            return ReturnStringWithRightAmountOfDesimals(sIncoming, 1);
        }

        public static string ReturnStringWithTwoDecimals(this string sIncoming)
        {
            return ReturnStringWithRightAmountOfDesimals(sIncoming, 2);
        }

        public static string ReturnStringWithThreeDecimals(this string sIncoming)
        {
            return ReturnStringWithRightAmountOfDesimals(sIncoming, 3);
        }

        /// <summary>
        /// Three decimals with the unit written right after the number.
        /// </summary>
        public static string ReturnStringWithThreeDecimals(this string sIncoming, string sUnit)
        {
            return ReturnStringWithRightAmountOfDesimals(sIncoming, 3) + sUnit;
        }

        /// <summary>
        /// The whole part of the number, padded with zeros in front to two digits ("7" gives
        /// "07"), as the minutes of an NMEA position.
        /// </summary>
        public static string GetWithTwoBeforeCommaAndNoneAfter(string sIncoming)
        {
            return WholePartPadded(sIncoming, 2);
        }

        /// <summary>
        /// The whole part of the number, padded with zeros in front to three digits ("12" gives
        /// "012"), as the degrees of an NMEA longitude.
        /// </summary>
        public static string GetWithThreeBeforeCommaAndNoneAfter(string sIncoming)
        {
            return WholePartPadded(sIncoming, 3);
        }

        /// <summary>
        /// Everything from the first decimal separator on is cut off, so "12,7" gives "12".
        /// </summary>
        public static string REmoveAfterCOmma(string sIncoming)
        {
            int index = sIncoming.IndexOfAny(new char[] { ',', '.' });
            return index < 0 ? sIncoming : sIncoming.Substring(0, index);
        }

        /// <summary>
        /// A frequency in Hz as MHz, e.g. "419437500" gives "419.4375" and "441000000" gives "441".
        /// A text that is not a whole number comes back unchanged.
        /// </summary>
        public static string GetMhz(this string sIncoming)
        {
            long lHz;
            if (!long.TryParse(sIncoming, NumberStyles.Integer, CultureInfo.InvariantCulture, out lHz))
            {
                return sIncoming;
            }
            return (lHz / 1000000m).ToString("0.######", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The characters a floating point number may hold in a received NMEA field.
        /// </summary>
        public static char[] CharactersAllowedInFloatAndDouble()
        {
            return "0123456789-+.,".ToCharArray();
        }

        /// <summary>
        /// The characters a whole number may hold in a received NMEA field.
        /// </summary>
        public static char[] CharactersAllowedInInt()
        {
            return "0123456789-+".ToCharArray();
        }

        /// <summary>
        /// Keeps only the allowed characters, e.g. "1.5\r" gives "1.5".
        /// </summary>
        public static string RemoveAllCharactersExcept(string sIncoming, char[] allowedCharacters)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(sIncoming.Length);
            foreach (char c in sIncoming)
            {
                if (Array.IndexOf(allowedCharacters, c) >= 0)
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
        #endregion

        #region Searching and splitting
        /// <summary>
        /// True when sToFind occurs in sIncoming (ordinal comparison). A null text contains nothing.
        /// </summary>
        public static bool Contains(string sIncoming, string sToFind)
        {
            return sIncoming != null && sToFind != null && sIncoming.IndexOf(sToFind, StringComparison.Ordinal) >= 0;
        }

        /// <summary>
        /// True when one of the items equals sToFind.
        /// </summary>
        public static bool Contains(string[] sArrayIncoming, string sToFind)
        {
            int iIndex = 0;
            return Contains(sArrayIncoming, sToFind, ref iIndex);
        }

        /// <summary>
        /// True when one of the items equals sToFind; iIndex is then set to the first such item and
        /// is left as it was otherwise.
        /// </summary>
        public static bool Contains(string[] sArrayIncoming, string sToFind, ref int iIndex)
        {
            if (sArrayIncoming == null)
            {
                return false;
            }
            for (int i = 0; i < sArrayIncoming.Length; i++)
            {
                if (sArrayIncoming[i] == sToFind)
                {
                    iIndex = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when one of the list's rows is named sToFind; iIndex is then set to that row.
        /// </summary>
        public static bool Contains(TwoColumnListBox listBox, string sToFind, ref int iIndex)
        {
            for (int i = 0; i < listBox.NumberOfItems; i++)
            {
                if (listBox.ItemName(i) == sToFind)
                {
                    iIndex = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// How many times sToFind occurs in sIncoming, counting no further than two.
        /// </summary>
        public static int NumberOfTimesContainedMaxTwo(string sIncoming, string sToFind)
        {
            int iCount = 0;
            int iIndex = sIncoming.IndexOf(sToFind, StringComparison.Ordinal);
            while (iIndex >= 0 && iCount < 2)
            {
                iCount++;
                iIndex = sIncoming.IndexOf(sToFind, iIndex + sToFind.Length, StringComparison.Ordinal);
            }
            return iCount;
        }

        /// <summary>
        /// Ordinal StartsWith; a null text starts with nothing.
        /// </summary>
        public static bool StringStartsWith(string sIncoming, string sStart)
        {
            return sIncoming != null && sIncoming.StartsWith(sStart, StringComparison.Ordinal);
        }

        /// <summary>
        /// The text up to the first line break.
        /// </summary>
        public static string GetTextBeforeNewLine(string sIncoming)
        {
            int index = sIncoming.IndexOfAny(new char[] { '\r', '\n' });
            return index < 0 ? sIncoming : sIncoming.Substring(0, index);
        }

        /// <summary>
        /// The fields of a line separated by spaces or tabs, without empty fields.
        /// </summary>
        public static string[] SplitWithWhiteSpace(string sIncoming)
        {
            return sIncoming.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The fields of a line separated by any run of white space, leading and trailing white
        /// space ignored.
        /// </summary>
        public static string[] SplitStringOnWhiteSpaceAndRemoveRestOfWhiteSpace(string sIncoming)
        {
            return sIncoming.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Line breaks and tabs in the text of an XML element become spaces, so the numbers of a
        /// point or face list split on spaces whatever the file's line layout.
        /// </summary>
        public static string RemoveUnwantedCharsFromXML(string sIncoming)
        {
            return sIncoming.Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
        }

        /// <summary>
        /// Cuts sIncoming at sToRemove and drops the rest, e.g. "A33Pippen2" with "33Pippen" gives
        /// "A". A text without it comes back unchanged.
        /// </summary>
        public static string TrimEndFromRemove(this string sIncoming, string sToRemove)
        {
            int index = sIncoming.IndexOf(sToRemove, StringComparison.Ordinal);
            return index < 0 ? sIncoming : sIncoming.Substring(0, index);
        }

        /// <summary>
        /// The text without the blanks at its end, e.g. "KUM  " gives "KUM".
        /// </summary>
        public static string TrimBlanksFromEnd(this string sIncoming)
        {
            return sIncoming.TrimEnd(' ');
        }
        #endregion

        #region Lengths and layout
        /// <summary>
        /// The text cut to at most iMaxLength characters.
        /// </summary>
        public static string ReturnMaxLengthString(string sIncoming, int iMaxLength)
        {
            return sIncoming.Length > iMaxLength ? sIncoming.Substring(0, iMaxLength) : sIncoming;
        }

        /// <summary>
        /// The text padded with spaces to at least iMinLength characters, so columns line up.
        /// </summary>
        public static string ReturnMinLengthString(string sIncoming, int iMinLength)
        {
            return sIncoming.PadRight(iMinLength);
        }

        /// <summary>
        /// The number of lines the text takes when drawn with the font into the rectangle's width,
        /// wrapped lines included.
        /// </summary>
        public static int GetNumberOfLineChanges(Graphics graphics, string sText, RectangleF rectangle, Font font)
        {
            float fLineHeight = graphics.MeasureString("f", font).Height;
            SizeF size = graphics.MeasureString(sText, font, new SizeF(rectangle.Width, float.MaxValue));
            return fLineHeight <= 0 ? 0 : (int)Math.Ceiling(size.Height / fLineHeight - 0.01f);
        }

        /// <summary>
        /// The text followed by the column separator of a point documentation file.
        /// </summary>
        public static string sAddTextToPointDoc(string sIncoming)
        {
            return sIncoming + PointDocSeparator;
        }

        /// <summary>
        /// One star per character, so a password is shown only masked.
        /// </summary>
        public static string GetPasswordCharacters(string sPassword)
        {
            return new string('*', string.IsNullOrEmpty(sPassword) ? 0 : sPassword.Length);
        }

        /// <summary>
        /// The name of the folder a path points to (the last part of the path).
        /// </summary>
        public static string GetDirectory(string sPath)
        {
            return Path.GetFileName(sPath.TrimEnd('\\', '/'));
        }
        #endregion

        #region Names
        /// <summary>
        /// The text as the operator sees it: a stored machine name starts with the marker of its
        /// machine type (FileInputOutputConstants.sDoserString and the others), and the internal
        /// name of the temporary machine (stored before any machine is made) stands in for none;
        /// both are left out, e.g. "sDoser#@¤StringD6" gives "D6".
        /// </summary>
        public static string GetOnlyMachineNames(this string sIncoming)
        {
            if (sIncoming == null)
            {
                return string.Empty;
            }
            foreach (string sMarker in new string[] { FileInputOutputConstants.sBackHoeString, FileInputOutputConstants.sWheelLoaderString,
                                                      FileInputOutputConstants.sDredgerString, FileInputOutputConstants.sHarvesterString,
                                                      FileInputOutputConstants.sDoserString, FileInputOutputConstants.sDrainPlowString,
                                                      ExcavatorSettingsIO.sTemporaryExcavatorNameString })
            {
                sIncoming = sIncoming.Replace(sMarker, string.Empty);
            }
            return sIncoming;
        }

        /// <summary>
        /// The plural name of the machine's tools: buckets, blades for a doser, cutter heads for a
        /// dredger.
        /// </summary>
        public static string GetBucketText(MainMenuForm mainMenuForm)
        {
            if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
            {
                return mainMenuForm.allTextStrings.Bucket_CutterHeads;
            }
            if (IsDoser(mainMenuForm))
            {
                return mainMenuForm.allTextStrings.Bucket_Blades;
            }
            return mainMenuForm.allTextStrings.Bucket_Buckets;
        }

        /// <summary>
        /// The heading in front of a machine's name in the tool lists ("Buckets of").
        /// </summary>
        public static string GetBucketOfText(MainMenuForm mainMenuForm)
        {
            if (IsDoser(mainMenuForm))
            {
                return mainMenuForm.allTextStrings.Bucket_BladesOf;
            }
            return mainMenuForm.allTextStrings.Bucket_BucketsOf;
        }

        /// <summary>
        /// The singular name of the machine's tool: bucket, blade or cutter head.
        /// </summary>
        public static string GetSingleBucketText(MainMenuForm mainMenuForm)
        {
            if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
            {
                return mainMenuForm.allTextStrings.Bucket_CutterHead;
            }
            if (IsDoser(mainMenuForm))
            {
                return mainMenuForm.allTextStrings.Bucket_Blade;
            }
            return mainMenuForm.allTextStrings.Sensor_Bucket;
        }

        /// <summary>
        /// The label of the dilution of precision row: formats that send GGA carry the HDOP, the
        /// others a DOP value of their own.
        /// </summary>
        public static string GetDopValue(NMEAFormat nmeaFormat, MainMenuForm mainMenuForm)
        {
            switch (nmeaFormat)
            {
                case NMEAFormat.GGA:
                case NMEAFormat.GGA_Local:
                case NMEAFormat.HRP_and_GGA:
                case NMEAFormat.HDT_and_GGA:
                case NMEAFormat.PTPSR_And_GGA:
                    return "HDOP";
                default:
                    return mainMenuForm.allTextStrings.GPS_DOPValue;
            }
        }

        /// <summary>
        /// The warning shown when the receiver sends no NMEA data.
        /// </summary>
        public static string GetNoNMEAString(MainMenuForm mainMenuForm)
        {
            return mainMenuForm.allTextStrings.GPS_NoContact + " (" + mainMenuForm.allTextStrings.GPS_NMEA + ")";
        }

        /// <summary>
        /// The number of the sensors' radio channel ("1" to "16"); "..." when the sensors disagree
        /// or no channel is known.
        /// </summary>
        public static string GetSensorRadioChannel(ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber radioChannel, MainMenuForm mainMenuForm)
        {
            string sName = radioChannel.ToString();
            if (sName.StartsWith("CH", StringComparison.Ordinal) && sName.IndexOf('_') > 2)
            {
                return sName.Substring(2, sName.IndexOf('_') - 2);
            }
            return "...";
        }

        /// <summary>
        /// The state of the Cyrerex client as a short text.
        /// </summary>
        public static string GetCyrerexStatus(Cyrerex.CyrerexClient.errorcodes errorcode, MainMenuForm mainMenuForm)
        {
            switch (errorcode)
            {
                case Cyrerex.CyrerexClient.errorcodes.LOOP_OK:
                    return mainMenuForm.allTextStrings.Navigation_OK;
                case Cyrerex.CyrerexClient.errorcodes.CLIENT_OFF:
                    return mainMenuForm.allTextStrings.Digging_Off;
                case Cyrerex.CyrerexClient.errorcodes.STARTING_UP:
                    return mainMenuForm.allTextStrings.Cellular_Connecting;
                default:
                    return errorcode.ToString();
            }
        }

        /// <summary>
        /// The project names of models downloaded by Cyrerex (kept as ModelsFolder\project\file):
        /// "project - file" without the file ending, one name per path in the same order.
        /// </summary>
        public static string[] GetNamesInCyrerexFormat(string[] sPaths)
        {
            string[] sNames = new string[sPaths.Length];
            for (int i = 0; i < sPaths.Length; i++)
            {
                string sFolder = Path.GetFileName(Path.GetDirectoryName(sPaths[i]) ?? string.Empty);
                string sFile = Path.GetFileNameWithoutExtension(sPaths[i]);
                sNames[i] = sFolder.Length > 0 ? sFolder + CyrerexNameSeparator + sFile : sFile;
            }
            return sNames;
        }

        /// <summary>
        /// The model's name within its Cyrerex project, given the project name made by
        /// GetNamesInCyrerexFormat; other names come back unchanged.
        /// </summary>
        public static string GetProjectNameCyrerexLogPoint(string sProjectName)
        {
            int index = sProjectName.IndexOf(CyrerexNameSeparator, StringComparison.Ordinal);
            return index < 0 ? sProjectName : sProjectName.Substring(index + CyrerexNameSeparator.Length);
        }

        private const string CyrerexNameSeparator = " - ";
        #endregion

        #region Replies of the receiver's modem and radio
        /// <summary>
        /// The mountpoints of an NTRIP source table ("STR;mountpoint;identifier;...") and, at the
        /// same index, the description shown for each (the identifier, or the mountpoint when the
        /// identifier is empty).
        /// </summary>
        public static void GetMountpoints(string sSourceTable, out string[] sMountPoints, out string[] sMountPointDescriptions)
        {
            List<string> mountPoints = new List<string>();
            List<string> descriptions = new List<string>();
            foreach (string sLine in sSourceTable.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string sTrimmed = sLine.Trim();
                if (!sTrimmed.StartsWith("STR;", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                string[] fields = sTrimmed.Split(';');
                if (fields.Length < 2 || fields[1].Length == 0)
                {
                    continue;
                }
                mountPoints.Add(fields[1]);
                descriptions.Add(fields.Length > 2 && fields[2].Trim().Length > 0 ? fields[2].Trim() : fields[1]);
            }
            sMountPoints = mountPoints.ToArray();
            sMountPointDescriptions = descriptions.ToArray();
        }

        /// <summary>
        /// The channel map of the radio (one "channel frequency" pair a line, the frequency in the
        /// radio's digits, e.g. "1 4350000"): the frequencies and, at the same index, the channel
        /// numbers. Lines that hold no such pair, like the closing "@00", are skipped.
        /// </summary>
        public static void GetRadioChannelsAndFrequency(string sChannelMap, out string[] sFrequencies, out int[] iChannels)
        {
            List<string> frequencies = new List<string>();
            List<int> channels = new List<int>();
            foreach (string sLine in sChannelMap.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = sLine.Split(new char[] { ' ', '\t', ':', ',', ';', '=' }, StringSplitOptions.RemoveEmptyEntries);
                int iChannel;
                if (fields.Length < 2 || !int.TryParse(fields[0], NumberStyles.None, CultureInfo.InvariantCulture, out iChannel))
                {
                    continue;
                }
                string sFrequency = fields[1].Replace(".", string.Empty);
                long lFrequency;
                if (!long.TryParse(sFrequency, NumberStyles.None, CultureInfo.InvariantCulture, out lFrequency))
                {
                    continue;
                }
                channels.Add(iChannel);
                frequencies.Add(sFrequency);
            }
            sFrequencies = frequencies.ToArray();
            iChannels = channels.ToArray();
        }
        #endregion

        private static bool IsDoser(MainMenuForm mainMenuForm)
        {
            return UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum) ||
                   UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum) ||
                   UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum) ||
                   UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum);
        }

        /// <summary>
        /// Reads a number written with a comma or a dot as decimal separator.
        /// </summary>
        private static bool TryParseNumber(string sIncoming, out double dValue)
        {
            dValue = 0;
            if (string.IsNullOrEmpty(sIncoming))
            {
                return false;
            }
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string sNormalized = sIncoming.Trim().Replace(",", ".").Replace(".", separator);
            return double.TryParse(sNormalized, NumberStyles.Float, CultureInfo.CurrentCulture, out dValue);
        }

        private static string WholePartPadded(string sIncoming, int iDigits)
        {
            string sWhole = REmoveAfterCOmma(sIncoming.Trim());
            bool bNegative = sWhole.StartsWith("-", StringComparison.Ordinal);
            if (bNegative)
            {
                sWhole = sWhole.Substring(1);
            }
            return (bNegative ? "-" : string.Empty) + sWhole.PadLeft(iDigits, '0');
        }

        /// <summary>
        /// Fills the SIM's APN, user name and password from the APN table shipped beside the
        /// program (ApnSettings.csv: country;service provider;APN;user name;password), for the
        /// row of the given country whose provider name the SIM's provider name contains, case
        /// ignored. False when the table holds no such row; the APN is then entered by hand.
        /// </summary>
        public static bool GetAPNFromServiceProvider(ref TorlaLin.Structs.SIMInfo sim, AvailableCountrys country, string serviceProviderName)
        {
            string table = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ApnSettings.csv");
            if (string.IsNullOrEmpty(serviceProviderName) || !System.IO.File.Exists(table))
                return false;
            foreach (string line in System.IO.File.ReadAllLines(table))
            {
                string[] columns = line.Split(';');
                if (columns.Length < 5 || columns[0].Trim() != country.ToString() || columns[1].Trim().Length == 0)
                    continue;
                if (serviceProviderName.IndexOf(columns[1].Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    sim.Apn = columns[2].Trim();
                    sim.ApnUserName = columns[3].Trim();
                    sim.ApnPassword = columns[4].Trim();
                    return true;
                }
            }
            return false;
        }
    }
}
