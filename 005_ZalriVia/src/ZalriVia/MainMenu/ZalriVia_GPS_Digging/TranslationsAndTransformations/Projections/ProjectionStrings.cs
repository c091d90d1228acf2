/*
 * Holds the names of coordinate systems as string constants and returns them as ordered arrays,
 * one getter per country group. Each getter builds a new array from the constants above on every
 * call, so a caller can change or sort its copy without affecting later calls. Array order is set
 * by each initializer, not by declaration order. A few constants are declared but returned by no
 * getter, and some constants in different groups carry identical text, so matching on the string
 * alone does not show which group a value came from.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections
{
	/// <summary>
	/// Only constants and static methods are declared, so the class holds no state; the constants
	/// are compile-time values, and editing any text changes every comparison and use of that
	/// constant across the assembly.
	/// </summary>
	internal class ProjectionStrings
	{
		// Define the config strings
		internal const string sNone                                     = "sNone";
		/// <summary>
		/// These two test names, like s_TestFK89 further down, appear in no getter's array.
		/// </summary>
		internal const string Test_TransverseMercator                   = "Test_TransverseMercator";
		internal const string Test_LambertConical                       = "Test_LambertConical";
		/// <summary>
		/// GetNorwegianValues returns the Norwegian constants in a different order from their
		/// declaration and places the three local systems last.
		/// </summary>
		internal const string sN_NGOAkse3                               = "NGO akse 3";
		internal const string sN_OsloLokal                              = "Oslo lokal";
		internal const string sN_Euref89s32                             = "Euref 89 UTM sone 32";
		internal const string sN_Euref89s33                             = "Euref 89 UTM sone 33";
		internal const string sN_Euref89s34                             = "Euref 89 UTM sone 34";
		internal const string sN_Euref89s35                             = "Euref 89 UTM sone 35";
		internal const string sN_Euref89s36                             = "Euref 89 UTM sone 36";
		internal const string sN_GardermoenLokal                        = "Gardermoen lokal";
		/// <summary>
		/// The NTM constants run without gaps from 5 to 30, 26 entries, and each text ends with the
		/// same number as the constant's suffix.
		/// </summary>
		internal const string sN_NTM5                                   = "Euref 89 NTM sone 5";
		internal const string sN_NTM6                                   = "Euref 89 NTM sone 6";
		internal const string sN_NTM7                                   = "Euref 89 NTM sone 7";
		internal const string sN_NTM8                                   = "Euref 89 NTM sone 8";
		internal const string sN_NTM9                                   = "Euref 89 NTM sone 9";
		internal const string sN_NTM10                                  = "Euref 89 NTM sone 10";
		internal const string sN_NTM11                                  = "Euref 89 NTM sone 11";
		internal const string sN_NTM12                                  = "Euref 89 NTM sone 12";
		internal const string sN_NTM13                                  = "Euref 89 NTM sone 13";
		internal const string sN_NTM14                                  = "Euref 89 NTM sone 14";
		internal const string sN_NTM15                                  = "Euref 89 NTM sone 15";
		internal const string sN_NTM16                                  = "Euref 89 NTM sone 16";
		internal const string sN_NTM17                                  = "Euref 89 NTM sone 17";
		internal const string sN_NTM18                                  = "Euref 89 NTM sone 18";
		internal const string sN_NTM19                                  = "Euref 89 NTM sone 19";
		internal const string sN_NTM20                                  = "Euref 89 NTM sone 20";
		internal const string sN_NTM21                                  = "Euref 89 NTM sone 21";
		internal const string sN_NTM22                                  = "Euref 89 NTM sone 22";
		internal const string sN_NTM23                                  = "Euref 89 NTM sone 23";
		internal const string sN_NTM24                                  = "Euref 89 NTM sone 24";
		internal const string sN_NTM25                                  = "Euref 89 NTM sone 25";
		internal const string sN_NTM26                                  = "Euref 89 NTM sone 26";
		internal const string sN_NTM27                                  = "Euref 89 NTM sone 27";
		internal const string sN_NTM28                                  = "Euref 89 NTM sone 28";
		internal const string sN_NTM29                                  = "Euref 89 NTM sone 29";
		internal const string sN_NTM30                                  = "Euref 89 NTM sone 30";

		/// <summary>
		/// The three Faroe Islands values are short codes and are returned in declaration order.
		/// </summary>
		internal const string sFaroeIslands_UTM29 = "UTM29" ;
		internal const string sFaroeIslands_FOTM  = "FOTM" ;	
		internal const string sFaroeIslands_FK89  = "FK89";


		internal const string s_TestFK89 = "s_TestFK89";
		/// <summary>
		/// These three hold the same text as sN_Euref89s32 to sN_Euref89s34, so one stored string
		/// matches both the Danish and the Norwegian constant.
		/// </summary>
		internal const string sDenmark_Euref89s32                               = "Euref 89 UTM sone 32"; 
		internal const string sDenmark_Euref89s33                               = "Euref 89 UTM sone 33"; 
		internal const string sDenmark_Euref89s34                               = "Euref 89 UTM sone 34"; 


		/// <summary>
		/// Sjælland is declared first in each three-region group below, but GetDanishValues lists
		/// Jylland first.
		/// </summary>
		internal const string sDenmarkSystem34Sjelland                               = "System 34 Sjælland"; 
		internal const string sDenmarkSystem34Jylland                                = "System 34 Jylland"; 
		internal const string sDenmarkSystem34Bornholm                               = "System 34 Bornholm";
  
		internal const string sDenmarkKP2000Sjelland                                 = "KP2000 Sjælland"; 
		internal const string sDenmarkKP2000Jylland                                  = "KP2000 Jylland"; 
		internal const string sDenmarkKP2000Bornholm                                 = "KP2000 Bornholm";
  
		/// <summary>
		/// The Alrinor texts differ in wording from the System 34 texts, so the two groups never
		/// compare equal.
		/// </summary>
		internal const string sDenmarkAlrinorSystem34Sjelland                          = "Alrinor Sjælland 34"; 
		internal const string sDenmarkAlrinorSystem34Jylland                           = "Alrinor Jylland 34"; 
		internal const string sDenmarkAlrinorSystem34Bornholm                          = "Alrinor Bornholm 34"; 
 
		/// <summary>
		/// The DKTM constants come first in the Danish array.
		/// </summary>
		internal const string sDenmarkDKTM1                                          = "DKTM1"; 
		internal const string sDenmarkDKTM2                                          = "DKTM2"; 
		internal const string sDenmarkDKTM3                                          = "DKTM3"; 
		internal const string sDenmarkDKTM4                                          = "DKTM4";

		/// <summary>
		/// The Australian zones run from 48 to 58 without gaps, eleven entries, and
		/// GetAustralianValues returns them in that order.
		/// </summary>
		internal const string sAustralian_GDA94MGAZone48                             = "GDA94 / MGA zone 48";
		internal const string sAustralian_GDA94MGAZone49                             = "GDA94 / MGA zone 49";
		internal const string sAustralian_GDA94MGAZone50                             = "GDA94 / MGA zone 50";
		internal const string sAustralian_GDA94MGAZone51                             = "GDA94 / MGA zone 51";
		internal const string sAustralian_GDA94MGAZone52                             = "GDA94 / MGA zone 52";
		internal const string sAustralian_GDA94MGAZone53                             = "GDA94 / MGA zone 53";
		internal const string sAustralian_GDA94MGAZone54                             = "GDA94 / MGA zone 54";
		internal const string sAustralian_GDA94MGAZone55                             = "GDA94 / MGA zone 55";
		internal const string sAustralian_GDA94MGAZone56                             = "GDA94 / MGA zone 56";
		internal const string sAustralian_GDA94MGAZone57                             = "GDA94 / MGA zone 57";
		internal const string sAustralian_GDA94MGAZone58                             = "GDA94 / MGA zone 58";
																			      
        //USA                                                               
		internal const string sUSANAD83FloridaNorth                     = "NAD83 / Florida North";
		internal const string sUSANAD83FloridaWest                      = "NAD83 / Florida West";
		internal const string sUSANAD83FloridaEast                      = "NAD83 / Florida East";

		//Italy
		internal const string sIt_ITALIA1 = "ITALIA-Fuso Ovest";
		internal const string sIt_ITALIA2 = "ITALIA-Fuso Est";	

		//Sweden
		internal const string  sSw_Sweref99TM = "Sweref 99 TM";
		/// <summary>
		/// The declaration and the array both put 12 00, 13 30, 15 00, 16 30 and 18 00 before 14 15
		/// and the rest, so the Swedish list is not sorted by the number in the text.
		/// </summary>
		internal const string  sSw_Sweref991200 = "Sweref 99 12 00";
		internal const string  sSw_Sweref991330 = "Sweref 99 13 30";
		internal const string  sSw_Sweref991500 = "Sweref 99 15 00";
		internal const string  sSw_Sweref991630 = "Sweref 99 16 30";
		internal const string  sSw_Sweref991800 = "Sweref 99 18 00";
		internal const string  sSw_Sweref991415 = "Sweref 99 14 15";
		internal const string  sSw_Sweref991545 = "Sweref 99 15 45";
		internal const string  sSw_Sweref991715 = "Sweref 99 17 15";
		internal const string  sSw_Sweref991845 = "Sweref 99 18 45";
		internal const string  sSw_Sweref992015 = "Sweref 99 20 15";
		internal const string  sSw_Sweref992145 = "Sweref 99 21 45";
		internal const string  sSw_Sweref992315 = "Sweref 99 23 15";
		/// <summary>
		/// sSw_RT90 is the only Swedish entry that is not a Sweref name, and it is placed last in
		/// the array.
		/// </summary>
		internal const string  sSw_RT90 = "RT_90_5.0";	

		//Lithuania
		internal const string sLt_LKS94 = "LKS94";

		//Finland
		internal const string sFi_KKJ1 = "KKJ1";
		/// <summary>
		/// The Finnish array puts sFi_Euref before the KKJ constants even though it is declared
		/// after them.
		/// </summary>
		internal const string sFi_KKJ2 = "KKJ2";
		internal const string sFi_KKJ3 = "KKJ3";
		internal const string sFi_KKJ4 = "KKJ4";
		internal const string sFi_Euref = "Euref";
		/// <summary>
		/// The ETRS-GK constants run from 19 to 31 without gaps, thirteen entries.
		/// </summary>
		internal const string sFi_ETRS_GK19 = "ETRS-GK19" ;	
		internal const string sFi_ETRS_GK20 =  "ETRS-GK20" ;	
		internal const string sFi_ETRS_GK21 =  "ETRS-GK21" ;	
		internal const string sFi_ETRS_GK22 =  "ETRS-GK22" ;	
		internal const string sFi_ETRS_GK23 =  "ETRS-GK23" ;	
		internal const string sFi_ETRS_GK24 =  "ETRS-GK24" ;	
		internal const string sFi_ETRS_GK25 =  "ETRS-GK25" ;	
		internal const string sFi_ETRS_GK26 =  "ETRS-GK26" ;	
		internal const string sFi_ETRS_GK27 =  "ETRS-GK27" ;	
		internal const string sFi_ETRS_GK28 =  "ETRS-GK28" ;	
		internal const string sFi_ETRS_GK29 =  "ETRS-GK29" ;	
		internal const string sFi_ETRS_GK30 =  "ETRS-GK30" ;	
		internal const string sFi_ETRS_GK31 =  "ETRS-GK31" ;	

		//Austria
		internal const string sAustriaMGIWestZone =  "MGI West Zone";
		internal const string sAustriaMGICentralZone =  "MGI Central Zone";
		internal const string  sAustriaMGIEastZone =  "MGI East Zone";	

		//Germany	
		internal const string sGe_SaposGK2            = "Sapos GK2";			
		internal const string sGe_SaposGK3            = "Sapos GK3";			
		internal const string sGe_SaposGK4            = "Sapos GK4";			
		internal const string sGe_SaposGK5            = "Sapos GK5"; 
		internal const string sGe_AscosGK2			  = "Ascos GK2";			
		internal const string sGe_AscosGK3			  = "Ascos GK3";			
		internal const string sGe_AscosGK4			  = "Ascos GK4";			
		internal const string sGe_AscosGK5			  = "Ascos GK5";		  
		/// <summary>
		/// sGe_Euref89s32 and sGe_Euref89s33 carry the same text as sSwiss_Euref89s32 and
		/// sSwiss_Euref89s33.
		/// </summary>
		internal const string sGe_Euref89s31          = "Euref 89 s31";				
		internal const string sGe_Euref89s32          = "Euref 89 s32";				
		internal const string sGe_Euref89s33          = "Euref 89 s33";	
		/// <summary>
		/// The Krassowsky variants exist only for GK3 to GK5, with no GK2 entry.
		/// </summary>
		internal const string sGe_SaposGK3_Krassowsky = "Sapos GK3 Krassowsky";			
		internal const string sGe_SaposGK4_Krassowsky = "Sapos GK4 Krassowsky";			
		internal const string sGe_SaposGK5_Krassowsky = "Sapos GK5 Krassowsky"; 
		internal const string sGe_AscosGK3_Krassowsky = "Ascos GK3 Krassowsky";			
		internal const string sGe_AscosGK4_Krassowsky = "Ascos GK4 Krassowsky";			
		internal const string sGe_AscosGK5_Krassowsky = "Ascos GK5 Krassowsky";		
		/// <summary>
		/// GetGermanValues interleaves these with the Kurz variants, in the order 31, Kurz 31, 32,
		/// Kurz 32, 33, Kurz 33.
		/// </summary>
		internal const string sGe_AscosUtm31          = "Utm 31 Axio-Net";
		internal const string sGe_AscosUtm32          = "Utm 32 Axio-Net";
		internal const string sGe_AscosUtm33          = "Utm 33 Axio-Net";
		internal const string sGe_ShortAscosUtm31     = "Kurz Utm 31 Axio-Net";
		internal const string sGe_ShortAscosUtm32     = "Kurz Utm 32 Axio-Net";
		internal const string sGe_ShortAscosUtm33     = "Kurz Utm 33 Axio-Net";
  
		//Belgium  
		internal const string sBeLambert72						       = "Lambert72";			
		internal const string sBeLambert2008					       = "Lambert2008";			

        //Poland
		internal const string sP_2000_5_15 = "2000-5.15";
		internal const string sP_2000_6_18 = "2000-6.18";
		internal const string sP_2000_7_21 = "2000-7.21";
		internal const string sP_2000_8_24 = "2000-8.24";
		internal const string sP_2000_9_27 = "2000-8.27";
		internal const string sP_42_3_15   = "42_3-15";
		internal const string sP_42_3_18   = "42_3-18";
		internal const string sP_42_3_21   = "42_3-21";
		internal const string sP_42_3_24   = "42_3-24";
		internal const string sP_42_3_27   = "42_3-27";
		/// <summary>
		/// The 42_6 group has four entries (15, 18, 21 and 27), while the 42_3 group has five.
		/// </summary>
		internal const string sP_42_6_15   = "42_6-15";
		internal const string sP_42_6_18   = "42_6-18";
		internal const string sP_42_6_21   = "42_6-21";
		internal const string sP_42_6_27   = "42_6-27";
		internal const string sP_65_1      = "65-1";
		internal const string sP_65_2      = "65-2";
		internal const string sP_65_3      = "65-3";
		internal const string sP_65_4      = "65-4";
		internal const string sP_65_5      = "65-5";
		internal const string sP_92        = "92";
		internal const string sP_GUGIK80   = "GUGIK80";

        // UK																	   
		internal const string sUK_NationalGrid =          "National Grid";				
		internal const string sUK_ITM = "ITM"; 

        // France																	   
		internal const string sFr_CC42        = "CC42";				
		internal const string sFr_CC43        = "CC43";				
		internal const string sFr_CC44        = "CC44";				
		internal const string sFr_CC45        = "CC45";
		internal const string sFr_CC46        = "CC46";				
		internal const string sFr_CC47        = "CC47";				
		internal const string sFr_CC48        = "CC48";				
		internal const string sFr_CC49        = "CC49";				
		internal const string sFr_CC50        = "CC50";
		internal const string sFr_Lambert93   = "Lambert - 93";

		// Swiss																		   

		internal const string sSwiss_Euref89s33                 = "Euref 89 s33";				
		internal const string sSwiss_Euref89s32                 = "Euref 89 s32";	

		internal const string sSwiss_HotineObliqueMercator_LV95Pluss   = "CH1903+ LV95";				
 
		internal const string sSwiss_HotineObliqueMercator_LV03 = "CH1903/LV03";				


		#region Get descriptions using Language
		/// <summary>
		/// Returns 34 names: five Euref UTM zones from 32 to 36, the 26 NTM zones in ascending
		/// order, then Oslo lokal, NGO akse 3 and Gardermoen lokal.
		/// </summary>
		internal static string[] GetNorwegianValues()
		{
			// The initializer order is the order callers receive, so inserting a name in the
			// middle shifts the index of every later entry for any caller that keeps positions.
			string[] texts =
				{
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
			return texts;
		}		

		
		/// <summary>
		/// Returns the three Faroe Islands codes in declaration order.
		/// </summary>
		internal static string[] GetFaroeIslandsValues()
		{
			string[] texts =
				{
					sFaroeIslands_UTM29,
					sFaroeIslands_FOTM,
					sFaroeIslands_FK89
				};
			return texts;
		}

		/// <summary>
		/// Returns 16 names: four DKTM, three Euref, then Alrinor, System 34 and KP2000, each in
		/// the order Jylland, Sjælland, Bornholm.
		/// </summary>
		internal static string[] GetDanishValues()
		{
			string[] texts =
				{
					sDenmarkDKTM1,
					sDenmarkDKTM2,
					sDenmarkDKTM3,
					sDenmarkDKTM4,
					sDenmark_Euref89s32,
					sDenmark_Euref89s33,
					sDenmark_Euref89s34,
					sDenmarkAlrinorSystem34Jylland,
					sDenmarkAlrinorSystem34Sjelland,
					sDenmarkAlrinorSystem34Bornholm,
					sDenmarkSystem34Jylland,
					sDenmarkSystem34Sjelland,
					sDenmarkSystem34Bornholm,
					sDenmarkKP2000Jylland,
					sDenmarkKP2000Sjelland,
					sDenmarkKP2000Bornholm
				};
			return texts;
		}
		

		internal static string[] GetAustralianValues()
		{
			string[] texts =
				{
					sAustralian_GDA94MGAZone48,
					sAustralian_GDA94MGAZone49,
					sAustralian_GDA94MGAZone50,
					sAustralian_GDA94MGAZone51,
					sAustralian_GDA94MGAZone52,
					sAustralian_GDA94MGAZone53,
					sAustralian_GDA94MGAZone54,
					sAustralian_GDA94MGAZone55,
					sAustralian_GDA94MGAZone56,
					sAustralian_GDA94MGAZone57,
					sAustralian_GDA94MGAZone58
				};
			return texts;
		}		
		/// <summary>
		/// Returns only the three Florida NAD83 entries, in the order North, West, East.
		/// </summary>
		internal static string[] GetUSAValues()
		{
			string[] texts =
				{
					sUSANAD83FloridaNorth,
					sUSANAD83FloridaWest,
					sUSANAD83FloridaEast
				};
			return texts;
		}		

		internal static string[] GetItalianValues()
		{
			string[] texts =
				{
					sIt_ITALIA1,
					sIt_ITALIA2
				};
			return texts;
		}		
		/// <summary>
		/// Returns 14 names: the 13 Sweref entries, then RT90.
		/// </summary>
		internal static string[] GetSwedishValues()
		{
			string[] texts =
				{
					sSw_Sweref99TM,
					sSw_Sweref991200,
					sSw_Sweref991330,
					sSw_Sweref991500,
					sSw_Sweref991630,
					sSw_Sweref991800,
					sSw_Sweref991415,
					sSw_Sweref991545,
					sSw_Sweref991715,
					sSw_Sweref991845,
					sSw_Sweref992015,
					sSw_Sweref992145,
					sSw_Sweref992315,
					sSw_RT90
				};
			return texts;
		}		

		/// <summary>
		/// Returns a one-element array, so position 0 holding LKS94 is the only valid index.
		/// </summary>
		internal static string[] GetLithuanianValues()
		{
			string[] texts =
				{
					sLt_LKS94
				};
			return texts;
		}		

		/// <summary>
		/// Returns 18 names: Euref, KKJ1 to KKJ4, then ETRS-GK19 to ETRS-GK31.
		/// </summary>
		internal static string[] GetFinlandValues()
		{
			string[] texts =
				{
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
					sFi_ETRS_GK31
				};
			return texts;
		}		

		/// <summary>
		/// Returns the three Austrian zones in the order West, Central, East.
		/// </summary>
		internal static string[] GetAustrianValues()
		{
			string[] texts =
				{
					sAustriaMGIWestZone,
					sAustriaMGICentralZone,
					sAustriaMGIEastZone
				};
			return texts;
		}
		/// <summary>
		/// Returns 23 names: Sapos GK2 to GK5, Ascos GK2 to GK5, the three Euref zones, the six
		/// Krassowsky variants and the six UTM entries.
		/// </summary>
		internal static string[] GetGermanValues()
		{
			string[] texts =
				{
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
					sGe_ShortAscosUtm33
				};
			return texts;		
		}		

		/// <summary>
		/// Returns two names, Lambert72 before Lambert2008.
		/// </summary>
		internal static string[] GetBelgianValues()
		{
			string[] texts =
				{
					sBeLambert72,
					sBeLambert2008
				};
			return texts;
		}		

		/// <summary>
		/// Returns 21 names in declaration order: five 2000 entries, five 42_3, four 42_6 and five
		/// 65 entries, then 92 and GUGIK80.
		/// </summary>
		internal static string[] GetPolishValues()
		{
			string[] texts =
				{
					sP_2000_5_15,
					sP_2000_6_18,
					sP_2000_7_21,
					sP_2000_8_24,
					sP_2000_9_27,
					sP_42_3_15,
					sP_42_3_18,
					sP_42_3_21,
					sP_42_3_24,
					sP_42_3_27,
					sP_42_6_15,
					sP_42_6_18,
					sP_42_6_21,
					sP_42_6_27,
					sP_65_1,
					sP_65_2,
					sP_65_3,
					sP_65_4,
					sP_65_5,
					sP_92,
					sP_GUGIK80
				}; 
			return texts;
		}
		
		/// <summary>
		/// Returns National Grid followed by ITM.
		/// </summary>
		internal static string[] GetUKValues()
		{
			string[] texts =
				{
					sUK_NationalGrid,
					sUK_ITM
				};
			return texts;
		}		
		
		/// <summary>
		/// Returns ten names: the nine CC zones from 42 to 50 in ascending order, then Lambert -
		/// 93.
		/// </summary>
		internal static string[] GetFranceValues()
		{
			string[] texts =
				{
					sFr_CC42,
					sFr_CC43,
					sFr_CC44,
					sFr_CC45,
					sFr_CC46,
					sFr_CC47,
					sFr_CC48,
					sFr_CC49,
					sFr_CC50,
					sFr_Lambert93
				}; return texts;
		}		
	
		/// <summary>
		/// Returns four names, with the two CH1903 systems first and s33 ahead of s32; since the
		/// Euref texts equal the German ones, the same string is found in this array and in
		/// GetGermanValues.
		/// </summary>
		internal static string[] GetSwissValues()
		{
			string[] texts =
				{sSwiss_HotineObliqueMercator_LV95Pluss,
					 sSwiss_HotineObliqueMercator_LV03,
					 sSwiss_Euref89s33,
					 sSwiss_Euref89s32
				 };
			return texts;
		}		
		#endregion
	}
}
