/*
 * Parses position and heading sentences from GNSS receivers into mutable fields such as
 * vGPS_Position, latitude and longitude, fix quality, satellite counts and the two-antenna
 * heading. The sentence type is fixed by an NMEA_Type given at construction, and GetInfo sends
 * each incoming string to the matching Extract_* method. Combined types split the text into two
 * sentences, pass each to a Parse_* helper in whichever order they arrive, and merge the two
 * ParseResultNMEA values into one. Each parser checks element count and checksum before
 * overwriting the shared fields, and several finish with SetRawDGPSPos to snapshot positions.
 * After every dispatch, Set_bInsufficientAccuracys judges the resulting quality figures against
 * limits read from GPS_InformationClass. All parsers write the same sNMEA_Array and flags, so
 * calls on one instance must not overlap.
 */
using System;
using System.Text;
using System.Reflection;

using ClassDefinitions.CommonEnums;
using ZalriVia;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using IxraVo.Vector;


namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
	/// <summary>
	/// Holds only the latest parsed values. A successful parse overwrites just the fields its
	/// sentence carries, so fields belonging to other sentence types keep whatever an earlier parse
	/// left in them.
	/// </summary>
	internal class ExtractGPSInformationClass
	{
		/// <summary>
		/// Heading validity, written by Parse_HDT, Parse_HRP and Parse_PTPSR. It starts as OK, so
		/// the heading counts as valid until a heading sentence says otherwise;
		/// Set_bInsufficientAccuracys reads it for several combined sentence types.
		/// </summary>
		MainMenuForm.HeadingStatusEnum headingStatus = MainMenuForm.HeadingStatusEnum.OK;
		internal MainMenuForm.HeadingStatusEnum HeadingStatus {
			get { return headingStatus; }
			set { headingStatus = value; }
		}
				
		[Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		internal enum fDirectionTwoAntenna_Is {Zero_360_Deg_CCW_NoseLeft, Zero_360_Deg_CW_NoseRight, EXIT_NOT_SET}
		/// <summary>
		/// Remains EXIT_NOT_SET until a heading is read. Parse_HDT, Parse_HRP, Parse_NP and the ORP
		/// control-type-3 branches set it to Zero_360_Deg_CW_NoseRight; no code in this class
		/// assigns the counterclockwise value.
		/// </summary>
		fDirectionTwoAntenna_Is fDirectionTwoAntenna_IsDefinedAs = fDirectionTwoAntenna_Is.EXIT_NOT_SET;
		internal fDirectionTwoAntenna_Is DirectionTwoAntenna_Is()
		{
			return fDirectionTwoAntenna_IsDefinedAs;
		}
		
		
				
		/// <summary>
		/// Snapshots of vGPS_Position and vGPS_PositionAnt2, written by SetRawDGPSPos at the end of
		/// the parsers that call it.
		/// </summary>
		internal dVector3 dRawGPSPos = new dVector3();	
		internal dVector3 dRawGPSPossFiltered = new dVector3();
		internal dVector3 dRawGPSPosAnt2 = new dVector3();	
		
		[Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		internal enum ParseResultNMEA {OK, UnhandeledException, wrongstringLength, UnknownFormat, ChecksumError, OK_ButSomeEmptyElements};
		
		/// <summary>
		/// Raw heading RMS text from the last PTPSR sentence, stored even when the element is
		/// empty.
		/// </summary>
		string sHeadingRMS = string.Empty;
		/// <summary>
		/// Base heading RMS limit, divided by gpsInfoClass.DistanceBetweenAntennas before use in
		/// Parse_PTPSR and HeadingRMSThresshold; a distance of 2 gives an effective limit of 0.3.
		/// </summary>
		const float fHeadingRMSThresholdSelvatro = 0.6f;
		float fHeadingRMS;
		internal float FHeadingRMS {
			get { return fHeadingRMS; }
			set { fHeadingRMS = value; }
		}
		
		internal string HeadingRMS {
			get { return sHeadingRMS; }
			set { sHeadingRMS = value; }
		}
	
		/// <summary>
		/// Source of the height adjustment, GPS brand, position-system type, antenna distance and
		/// accuracy limits; it is read during parsing and only assigned in the constructor.
		/// </summary>
		GPS_InformationClass gpsInfoClass;
		internal dVector3 vGPS_Position = new dVector3();
		internal double dEllipsoidalHeight;

		internal string sUTCtimeOfPosition = "";
		internal string sPositionQuality = "";
		/// <summary>
		/// Position quality from PJK or LLQ sentences; it stays -1 until one of those is parsed,
		/// which passes the strict below-limit tests in Set_bInsufficientAccuracys.
		/// </summary>
		float fPositionQuality = -1;
		internal float PositionQuality {
			get { return fPositionQuality; }
		}
		
		internal string sDate = "";
		internal string sHorizontalDilution = "";
		/// <summary>
		/// HDOP from GGA sentences; -1 until the first GGA parse, which passes the below-limit HDOP
		/// tests.
		/// </summary>
		internal float fHDOP = -1;
		
		/// <summary>
		/// Returns the raw HDOP text times ten, as text: "1.5" gives "15". If the conversion
		/// throws, the result is "0".
		/// </summary>
		internal string HorizontalDilutionMultipliedByTen {
			get {
				float fMultipliedByTen = 0;
				try {
					fMultipliedByTen = ZalriVia_ConvertClass.ToSingle(sHorizontalDilution) * 10;
				} catch {}
				return fMultipliedByTen.ToString();
			}
		}
		
		/// <summary>
		/// Element 13 of a GGA sentence, kept as raw text.
		/// </summary>
		string sTimeInSecondsSinceLastDGPSUpdate = "";
		internal string TimeInSecondsSinceLastDGPSUpdate {
			get { return sTimeInSecondsSinceLastDGPSUpdate; }
			set { sTimeInSecondsSinceLastDGPSUpdate = value; }
		}

		string stationIdNumber = "";
		internal string StationIdNumber {
			get { return stationIdNumber; }
			set { stationIdNumber = value; }
		}

		/// <summary>
		/// Last checksum computed; every parser overwrites it before comparing with the received
		/// value.
		/// </summary>
		string sCalculatedCheckSum;
		internal string sLongitude = "";
		internal string sLatitude = "";
		internal string sAltitude = "";	
		internal string sReferenceGeodeticDatum = "";
		internal string sPositionComputationIndicator = "";
		
		/// <summary>
		/// GetMeasUnit maps every input to Meters, so these three fields stay Meters whatever the
		/// sentences contain.
		/// </summary>
		MeasuringUnit measUnitX = MeasuringUnit.Meters;
		MeasuringUnit measUnitY = MeasuringUnit.Meters;
		MeasuringUnit measUnitZ = MeasuringUnit.Meters;
		
		/// <summary>
		/// Shared split buffer. Each parser replaces it, so after a combined parse it holds the
		/// elements of whichever sentence was parsed last.
		/// </summary>
		string[] sNMEA_Array;
		/// <summary>
		/// For ORP and NP this is the sum of the GPS and GLONASS counts; GGA, PJK and LLQ write it
		/// directly and leave the per-system counts untouched.
		/// </summary>
		internal int iNumberOfSatellites;
		internal int iNumberOfSatellitesGPS;
		internal int iNumberOfSatellitesGLONASS;
		
		//GGA
		internal float fHeightAboveVGS84;
		/// <summary>
		/// Filled from degree-minute text through
		/// ConvertDeegres_Minutstec.rad_deegreminutesdecimal; the GGA parsers negate it for an S or
		/// W hemisphere, while Parse_NP applies no sign.
		/// </summary>
		internal double dLatitude;
		internal double dLongitude;
		/// <summary>
		/// Standard sentences are split at commas and at '*', so the checksum becomes the last
		/// element; SelvaTro sentences use '@' instead of '*'.
		/// </summary>
		char[] CharToSplitNMEA;
		char[] CharToSplitSelvaTroNMEA;
		
		internal FixQuality fixQuality;
		internal NMEA_Type nmea_Type;
		
		/// <summary>
		/// Cleared at the start of each Extract_* method, set by the heading parsers and by the
		/// combined merges when both halves are OK, and read by Set_bInsufficientAccuracys for ORP
		/// and HRP_and_GGA.
		/// </summary>
		bool bDualAntennaNMEAstringWithHeading;
		/// <summary>
		/// Reset at the start of each Parse_* helper and raised by any per-field catch; it turns an
		/// OK result into OK_ButSomeEmptyElements.
		/// </summary>
		bool bOneOrMoreEmptyElementsInNMEA;
		
		/// <summary>
		/// Recomputed by Set_bInsufficientAccuracys after every GetInfo call.
		/// </summary>
		bool bInsufficientAccuracy = false;
		internal bool InsufficientAccuracy
		{
			get {return bInsufficientAccuracy;}
		}
		
		/// <summary>
		/// The sentence type is fixed here and chooses the parser for every later GetInfo call. The
		/// MainMenuForm argument is not stored, and sPositionQuality shows "-" until a PJK or LLQ
		/// parse replaces it.
		/// </summary>
		internal ExtractGPSInformationClass(NMEA_Type nmeaTypeIncoming, GPS_InformationClass gpsInfoClassIncoming, MainMenuForm mainMenuFormIncoming)
		{
			gpsInfoClass = gpsInfoClassIncoming;
			nmea_Type = nmeaTypeIncoming;
			sPositionQuality = "-";
			CharToSplitNMEA = new char[2];
			CharToSplitNMEA[0] = ',';
			CharToSplitNMEA[1] = '*';
			CharToSplitSelvaTroNMEA = new char[2];
			CharToSplitSelvaTroNMEA[0] = ',';
			CharToSplitSelvaTroNMEA[1] = '@';
		}
		
		/// <summary>
		/// Runs the parser for the configured type and then always recalculates the accuracy flag,
		/// even after a failed parse, so on failure the flag is judged from values left by earlier
		/// parses. A type with no case here leaves the result at UnhandeledException.
		/// </summary>
		internal ParseResultNMEA GetInfo(string sIncomingNmeaString)
		{
			ParseResultNMEA parseResult	= ParseResultNMEA.UnhandeledException;
			switch (nmea_Type) {
				case NMEA_Type.GGA:
					parseResult = Extract_GGA_Info(sIncomingNmeaString);
				break;
				
				case NMEA_Type.LLQ:
					parseResult = Extract_LLQ_Info(sIncomingNmeaString);
				break;
				
				case NMEA_Type.PJK:
					parseResult = Extract_PJK_Info(sIncomingNmeaString);
				break;
				
				case NMEA_Type.PJK_and_HDT:
					parseResult = Extract_PJK_and_HDT_Info(sIncomingNmeaString);
				break;
				
				case NMEA_Type.GGA_Local:
					parseResult = Extract_GGA_Local_Info(sIncomingNmeaString);
				break;
				
				case NMEA_Type.ORP:
					parseResult = Extract_ORP_Info(sIncomingNmeaString);
				break;
				
				case NMEA_Type.HRP_and_GGA:
					parseResult = Extract_HRP_and_GGA_Info(sIncomingNmeaString);
				break;
				
				case NMEA_Type.HDT_and_GGA:
					parseResult = Extract_HDT_and_GGA_Info(sIncomingNmeaString);
				break;

				case NMEA_Type.PTPSR_And_GGA:
					parseResult = Extract_PTPSR_And_GGA_Info(sIncomingNmeaString);
				break;
				
				case NMEA_Type.NP_and_MP:
					parseResult = Extract_NP_and_MP_Info(sIncomingNmeaString);
				break;
				
				case NMEA_Type.HRP_and_LLQ:
					parseResult = Extract_HRP_and_LLQ_Info(sIncomingNmeaString);
				break;
			}
			Set_bInsufficientAccuracys(nmea_Type);
			
			return parseResult;
		}
		
		
		/// <summary>
		/// Parses a single GGA sentence; text after the first newline is dropped. A standard GGA
		/// split at commas and '*' gives 16 elements: talker, time, latitude, N/S, longitude, E/W,
		/// quality, satellites, HDOP, altitude, unit, separation, unit, DGPS age, station and
		/// checksum. Any other count, and a checksum mismatch as well, returns wrongstringLength.
		/// Unlike Extract_GGA_Local_Info it does not call SetRawDGPSPos.
		/// </summary>
		private ParseResultNMEA Extract_GGA_Info(string sIncomingGGAString)
		{
			sIncomingGGAString = UsefulStringMethods.GetTextBeforeNewLine(sIncomingGGAString);
			sNMEA_Array = sIncomingGGAString.Split(CharToSplitNMEA);
			bDualAntennaNMEAstringWithHeading = false;

			try {
				if (sNMEA_Array.Length == 16) {
					sCalculatedCheckSum = getChecksum(sIncomingGGAString);
					// Only the first two characters of the element after '*' are compared, so a
					// trailing carriage return does not matter; an element shorter than the
					// checksum makes Substring throw, which the outer catch turns into
					// UnhandeledException.
					if(sCalculatedCheckSum == sNMEA_Array[15].Substring(0, sCalculatedCheckSum.Length))
					{
						this.sUTCtimeOfPosition = sNMEA_Array[1];
						
						this.sLatitude = sNMEA_Array[2];
						// The hemisphere letter decides the sign: "S" (any case) negates, anything
						// else, including an empty element, keeps the value positive.
						if(sNMEA_Array[3].ToUpper() == "S") {
							this.dLatitude = -ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia_ConvertClass.ToDoubleFull(sLatitude));
						} else {
							this.dLatitude = ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia_ConvertClass.ToDoubleFull(sLatitude));
						}
						
						sLongitude = sNMEA_Array[4];
						if(sNMEA_Array[5].ToUpper() == "W") {
							this.dLongitude = -ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia_ConvertClass.ToDoubleFull(sLongitude));
						} else {
							this.dLongitude = ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia_ConvertClass.ToDoubleFull(sLongitude));
						}
						
						// Quality code from element 6, mapped by GetFixQualityGGA;
						// Set_bInsufficientAccuracys requires RealTimeKineMatic, which is code 4.
						fixQuality = GetFixQualityGGA(Con_W_tryca_ret0.ToInt32(sNMEA_Array[6]));

						iNumberOfSatellites = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);

						sHorizontalDilution = sNMEA_Array[8];
						fHDOP = Con_W_tryca_ret0.ToSingle(sHorizontalDilution);
						vGPS_Position.Z = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);  
						// If the separation step throws, the empty catch leaves Z at the bare
						// altitude and dEllipsoidalHeight at its previous value, and the parse
						// still returns OK.
						try 
						{
							// Altitude (element 9) plus geoid separation (element 11) gives the
							// ellipsoidal height; for GPSBrand.DataGrid the separation is
							// subtracted instead. Altitude 100.0 with separation 20.0 gives 120.0,
							// or 80.0 for DataGrid.
							fHeightAboveVGS84 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);
							if (gpsInfoClass.positionSystemStruct.gpsBrand == GPSBrand.DataGrid) 
							{
								vGPS_Position.Z = vGPS_Position.Z - fHeightAboveVGS84;
							} 
							else 
							{
								vGPS_Position.Z = vGPS_Position.Z + fHeightAboveVGS84;
							}
							dEllipsoidalHeight = vGPS_Position.Z;
						} 
						catch 
						{
						}

						// DGPS age and reference station id are kept as raw text, empty when the
						// receiver leaves them blank.
						this.sTimeInSecondsSinceLastDGPSUpdate = sNMEA_Array[13];
						
						this.StationIdNumber = sNMEA_Array[14];

						return ParseResultNMEA.OK;
					} 
					else {
						return ParseResultNMEA.wrongstringLength;
					}
					
				} else {
					return ParseResultNMEA.wrongstringLength;
				}
				
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}
		

		/// <summary>
		/// Reads a GGA-shaped sentence whose latitude and longitude elements hold plain local
		/// coordinates: element 2 goes to Y and element 4 to X, with no degree conversion or
		/// hemisphere sign. The whole string is split, with no newline trimming, and SetRawDGPSPos
		/// records the result.
		/// </summary>
		private ParseResultNMEA Extract_GGA_Local_Info(string sIncomingGGAString)
		{
			sNMEA_Array = sIncomingGGAString.Split(CharToSplitNMEA);
			bDualAntennaNMEAstringWithHeading = false;

			try
			{
				if (sNMEA_Array.Length == 16)
				{
					sCalculatedCheckSum = getChecksum(sIncomingGGAString);
					if(sCalculatedCheckSum == sNMEA_Array[15].Substring(0, sCalculatedCheckSum.Length))
					{
						this.sUTCtimeOfPosition = sNMEA_Array[1];

						// x & y
						this.vGPS_Position.Y = Con_W_tryca_ret0.ToSingle(sNMEA_Array[2]);
						this.vGPS_Position.X = Con_W_tryca_ret0.ToSingle(sNMEA_Array[4]);

						
						fixQuality = GetFixQualityGGA(Con_W_tryca_ret0.ToInt32(sNMEA_Array[6]));

						iNumberOfSatellites = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);

						sHorizontalDilution = sNMEA_Array[8];
						fHDOP = Con_W_tryca_ret0.ToSingle(sHorizontalDilution);
						vGPS_Position.Z = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
						// The height adjustment is added before the separation step: altitude
						// 50.0, adjustment 1.5 and separation 20.0 give 71.5, or 31.5 for
						// DataGrid.
						vGPS_Position.Z = vGPS_Position.Z + gpsInfoClass.fHeightAdjustedDataGrid;
						try 
						{
							fHeightAboveVGS84 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);
							if (gpsInfoClass.positionSystemStruct.gpsBrand == GPSBrand.DataGrid) {								
								vGPS_Position.Z = vGPS_Position.Z - fHeightAboveVGS84;
							} else {
								vGPS_Position.Z = vGPS_Position.Z + fHeightAboveVGS84;
							}
							dEllipsoidalHeight = vGPS_Position.Z;
						} 
						catch 
						{
						}
						
						this.sTimeInSecondsSinceLastDGPSUpdate = sNMEA_Array[13];
						this.StationIdNumber = sNMEA_Array[14];

						SetRawDGPSPos();
						
						return ParseResultNMEA.OK;
					} 
					else 
					{return ParseResultNMEA.wrongstringLength;}
				} 
				else 
				{return ParseResultNMEA.wrongstringLength;}
			} 
			catch (Exception) 
			{
				return ParseResultNMEA.UnhandeledException;
			}
		}
		
		/// <summary>
		/// Copies both antenna positions component by component into the raw vectors. The second
		/// antenna's position is written only by the two-antenna ORP branches, so for other
		/// sentence types its snapshot repeats whatever was stored before.
		/// </summary>
		void SetRawDGPSPos()
		{
            dRawGPSPos.X = vGPS_Position.X;
			dRawGPSPos.Y = vGPS_Position.Y;
			dRawGPSPos.Z = vGPS_Position.Z;
			
			dRawGPSPosAnt2.X = vGPS_PositionAnt2.X;
			dRawGPSPosAnt2.Y = vGPS_PositionAnt2.Y;
			dRawGPSPosAnt2.Z = vGPS_PositionAnt2.Z;
		}		
		
		
		
		
		
		/// <summary>
		/// Parses a single PJK sentence and requires exactly 14 elements, with the checksum last.
		/// Element 2 is time, 3 date, 4 X, 6 Y, 8 fix quality, 9 satellites, 10 position quality,
		/// 11 height and 12 the unit letter, whose unit is copied to Y and Z. A wrong length and a
		/// checksum mismatch both return wrongstringLength.
		/// </summary>
		private ParseResultNMEA Extract_PJK_Info(string sIncomingPJKString) {

			sNMEA_Array = sIncomingPJKString.Split(CharToSplitNMEA);
			bDualAntennaNMEAstringWithHeading = false;

			try {
				if (sNMEA_Array.Length == 14) {
					sCalculatedCheckSum = getChecksum(sIncomingPJKString);
					if(sCalculatedCheckSum == sNMEA_Array[13].Substring(0, sCalculatedCheckSum.Length)) {
					
						this.sUTCtimeOfPosition = sNMEA_Array[2];
						this.sDate = sNMEA_Array[3];
						
						this.vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[4]);
						this.measUnitX = this.GetMeasUnit(sNMEA_Array[12]);
						
						this.vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[6]);
						this.measUnitZ = this.measUnitX;
						
						fixQuality = this.GetFixQualityPJK(Con_W_tryca_ret0.ToInt32(sNMEA_Array[8]));

						this.iNumberOfSatellites = Con_W_tryca_ret0.ToInt32(sNMEA_Array[9]);
						
						sPositionQuality = sNMEA_Array[10];
						fPositionQuality = Con_W_tryca_ret0.ToSingle(sPositionQuality);
						
						// A height marker EHT or GHT is removed anywhere in the element before
						// conversion, and the adjustment is then added: "EHT123.40" with an
						// adjustment of 0.5 gives 123.90.
						this.vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[11].Replace("EHT", "").Replace("GHT", ""));						
						this.vGPS_Position.Z = this.vGPS_Position.Z + gpsInfoClass.fHeightAdjustedDataGrid;
						
						this.measUnitY = this.measUnitX;			
	
						SetRawDGPSPos();

						return ParseResultNMEA.OK;
					} 
					else {
						return ParseResultNMEA.wrongstringLength;
					}
				} 
				else {
					return ParseResultNMEA.wrongstringLength;
				}
			} 
			catch (Exception) 
			{
				return ParseResultNMEA.UnhandeledException;
			}
		}

		
		/// <summary>
		/// Handles a PJK and an HDT sentence arriving together in either order. After removing
		/// carriage returns, newlines and spaces, the text is cut at each '$'; piece 0 is whatever
		/// came before the first '$', so at least three pieces are needed, and pieces after the
		/// second sentence are ignored. Element 1 of the first sentence starting with PJK, or
		/// element 0 starting with $GPHDT, decides which helper gets which piece.
		/// </summary>
		private ParseResultNMEA Extract_PJK_and_HDT_Info(string sIncomingNMEAString)
		{
			try {
				string mySplitString_PJK_or_HDT = "";
				string sStringOmittedFromSplit1 = "";
				
				sIncomingNMEAString = sIncomingNMEAString.Replace("\r", "").Replace("\n", "").Replace(" ", "");
				string[] mySplit1 = sIncomingNMEAString.Split('$');
				if (mySplit1.Length >= 3)
				{
					// The '$' is put back so getChecksum can find where the checksummed text
					// begins.
					sStringOmittedFromSplit1 = "$" + mySplit1[1];
					mySplitString_PJK_or_HDT = "$" + mySplit1[2];
				} else {
					return ParseResultNMEA.UnknownFormat;					
				}
				
				bDualAntennaNMEAstringWithHeading = false;

				ParseResultNMEA parseResultPJK = ParseResultNMEA.OK;
				ParseResultNMEA parseResultHDT = ParseResultNMEA.OK;
				sNMEA_Array = sStringOmittedFromSplit1.Split(CharToSplitNMEA);
				
				if(UsefulStringMethods.StringStartsWith(sNMEA_Array[1], "PJK"))
				{
					parseResultPJK = Parse_PJK(sStringOmittedFromSplit1);
					if(mySplitString_PJK_or_HDT.StartsWith(","))
						mySplitString_PJK_or_HDT = mySplitString_PJK_or_HDT.Remove(0,1);
					parseResultHDT = Parse_HDT(mySplitString_PJK_or_HDT);
					
					// Equal results are returned unchanged, and both OK marks the input as
					// two-antenna with heading. One OK plus one OK_ButSomeEmptyElements gives
					// OK_ButSomeEmptyElements. Otherwise the failing side's result is returned:
					// PJK OK with HDT ChecksumError returns ChecksumError, and two different
					// failures give UnhandeledException.
					if (parseResultPJK == parseResultHDT) {
						if (parseResultPJK == ParseResultNMEA.OK) {
							bDualAntennaNMEAstringWithHeading = true;
						}
						return parseResultPJK;
					} else if (parseResultPJK == ParseResultNMEA.OK_ButSomeEmptyElements && parseResultHDT == ParseResultNMEA.OK || parseResultPJK == ParseResultNMEA.OK && parseResultHDT == ParseResultNMEA.OK_ButSomeEmptyElements) {
						return ParseResultNMEA.OK_ButSomeEmptyElements;
					} else if (parseResultPJK == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultPJK == ParseResultNMEA.OK)
					{return parseResultHDT;}
					else if (parseResultHDT == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultHDT == ParseResultNMEA.OK)
					{return parseResultPJK;}
					else
					{return ParseResultNMEA.UnhandeledException;}
				} else if (UsefulStringMethods.StringStartsWith(sNMEA_Array[0], "$GPHDT")) {
					// Same merge with the sentences in the opposite order; Parse_HDT runs first
					// here, so sNMEA_Array ends up holding the PJK elements.
					parseResultHDT = Parse_HDT(sStringOmittedFromSplit1);
					if(mySplitString_PJK_or_HDT.StartsWith(","))
						mySplitString_PJK_or_HDT = mySplitString_PJK_or_HDT.Remove(0,1);
					parseResultPJK = Parse_PJK(mySplitString_PJK_or_HDT);
					
					if (parseResultPJK == parseResultHDT) {
						if (parseResultPJK == ParseResultNMEA.OK) {
							bDualAntennaNMEAstringWithHeading = true;
						}
						return parseResultPJK;
					} else if (parseResultPJK == ParseResultNMEA.OK_ButSomeEmptyElements && parseResultHDT == ParseResultNMEA.OK || parseResultPJK == ParseResultNMEA.OK && parseResultHDT == ParseResultNMEA.OK_ButSomeEmptyElements) {
						return ParseResultNMEA.OK_ButSomeEmptyElements;
					} else if (parseResultPJK == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultPJK == ParseResultNMEA.OK)
					{return parseResultHDT;}
					else if (parseResultHDT == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultHDT == ParseResultNMEA.OK)
					{return parseResultPJK;}
					else
					{return ParseResultNMEA.UnhandeledException;}
				} else 
				{
					return ParseResultNMEA.UnknownFormat;
				}
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
			
		}

		/// <summary>
		/// Reads the same fixed element positions as Extract_PJK_Info but accepts 14 to 18
		/// elements, takes the checksum from the last element, and reports a mismatch as
		/// ChecksumError; elements beyond index 12 are not read.
		/// </summary>
		private ParseResultNMEA Parse_PJK(string sIncomingNMEAString)
		{
			bOneOrMoreEmptyElementsInNMEA = false;
			try {
				sNMEA_Array = sIncomingNMEAString.Split(CharToSplitNMEA);
				
				bStringLengthAndChecksum_PJK_is_OK = false;
				if(sNMEA_Array.Length >= 14 && sNMEA_Array.Length <= 18) {
					sCalculatedCheckSum = getChecksum(sIncomingNMEAString);
					if(sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length - 1].Substring(0, sCalculatedCheckSum.Length))
					{
						bStringLengthAndChecksum_PJK_is_OK = true;
					} else {						
						return ParseResultNMEA.ChecksumError;
					}
				} else { 
					return ParseResultNMEA.wrongstringLength;
				}
				if(bStringLengthAndChecksum_PJK_is_OK) 
				{
						this.sUTCtimeOfPosition = sNMEA_Array[2];
						this.sDate = sNMEA_Array[3];
						
						this.vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[4]);
						this.measUnitX = this.GetMeasUnit(sNMEA_Array[12]);
						this.vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[6]);
						this.measUnitZ = this.measUnitX;
						
						fixQuality = this.GetFixQualityPJK(Con_W_tryca_ret0.ToInt32(sNMEA_Array[8]));

						this.iNumberOfSatellites = Con_W_tryca_ret0.ToInt32(sNMEA_Array[9]);
						
						sPositionQuality = sNMEA_Array[10];
						fPositionQuality = Con_W_tryca_ret0.ToSingle(sPositionQuality);
						
						this.vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[11].Replace("EHT", "").Replace("GHT", ""));
						this.vGPS_Position.Z = this.vGPS_Position.Z + gpsInfoClass.fHeightAdjustedDataGrid;
						
						this.measUnitY = this.measUnitX;			
	
						SetRawDGPSPos();

						return ParseResultNMEA.OK;
				} else {
					return ParseResultNMEA.wrongstringLength;
				}
			} catch (Exception) 
			{
				return ParseResultNMEA.UnhandeledException;
			}
		}
		/// <summary>
		/// Reads the heading from an HDT sentence. A piece with three or fewer elements, or whose
		/// first element IsHDT rejects, returns OK without touching any field. An empty heading, or
		/// one Convert.ToSingle cannot read in the current culture, sets HeadingStatus to Invalid
		/// and the heading to 0.
		/// </summary>
		private ParseResultNMEA Parse_HDT(string sIncomingNMEAString)
		{
			bOneOrMoreEmptyElementsInNMEA = false;
			try {
				sNMEA_Array = sIncomingNMEAString.Split(CharToSplitNMEA);
				
				if(sNMEA_Array.Length > 3 && UsefulGPSMethods.IsHDT(sNMEA_Array[0]))
				{
					sCalculatedCheckSum = getChecksum(sIncomingNMEAString);
					if(sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length - 1].Substring(0, sCalculatedCheckSum.Length)) {						
						try {
							// The two-antenna flag is set as soon as the checksum matches, even if
							// the heading element then proves empty.
							bDualAntennaNMEAstringWithHeading = true;
							if(sNMEA_Array[1] != "") {
								HeadingStatus = MainMenuForm.HeadingStatusEnum.OK;
								fDirectionTwoAntenna = Convert.ToSingle(sNMEA_Array[1]);
							} else {
								HeadingStatus = MainMenuForm.HeadingStatusEnum.Invalid;
								fDirectionTwoAntenna = 0f;
							}
						} catch {
							HeadingStatus = MainMenuForm.HeadingStatusEnum.Invalid;
							fDirectionTwoAntenna = 0f;
						}
						fDirectionTwoAntenna_IsDefinedAs = fDirectionTwoAntenna_Is.Zero_360_Deg_CW_NoseRight;
						
						return ParseResultNMEA.OK;
					} else {						
						return ParseResultNMEA.ChecksumError;
					}
				} else {
					return ParseResultNMEA.OK;
				}
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}
		
		/// <summary>
		/// Parses an LLQ sentence of exactly 13 elements: 1 time, 2 date, 3 Y, 4 unit for X, 5 X, 6
		/// unit for Z, 7 fix quality, 8 satellites, 9 position quality, 10 height, 11 unit for Y.
		/// Each field sits in its own try, so a failing conversion raises the empty-element flag
		/// while the rest still run, giving OK_ButSomeEmptyElements. A checksum mismatch returns
		/// wrongstringLength.
		/// </summary>
		private ParseResultNMEA Extract_LLQ_Info(string sIncomingLLQString)	{
			sNMEA_Array = sIncomingLLQString.Split(CharToSplitNMEA);
			bDualAntennaNMEAstringWithHeading = false;

			try {
				if (sNMEA_Array.Length == 13) {
				sCalculatedCheckSum = getChecksum(sIncomingLLQString);
					if(sCalculatedCheckSum == sNMEA_Array[12].Substring(0, sCalculatedCheckSum.Length)) {
						try {
							sUTCtimeOfPosition = sNMEA_Array[1];
						} catch { bOneOrMoreEmptyElementsInNMEA = true;}
						try {
							sDate = sNMEA_Array[2];
						} catch { bOneOrMoreEmptyElementsInNMEA = true;}

						try {
							vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[5]);
						} catch { bOneOrMoreEmptyElementsInNMEA = true;}
						try {
							measUnitX = this.GetMeasUnit(sNMEA_Array[4]);
						} catch { bOneOrMoreEmptyElementsInNMEA = true;}
						
						try {
							vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[3]);
						} catch { bOneOrMoreEmptyElementsInNMEA = true;}
						try {
							measUnitZ = this.GetMeasUnit(sNMEA_Array[6]);
						} catch { bOneOrMoreEmptyElementsInNMEA = true;}
						
						try {
							// GetFixQualityLLQ treats code 3 as RTK, unlike the GGA table, where 3
							// is invalid.
							fixQuality = this.GetFixQualityLLQ(Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]));
						} catch { bOneOrMoreEmptyElementsInNMEA = true;}

						try {
							iNumberOfSatellites = Con_W_tryca_ret0.ToInt32(sNMEA_Array[8]);
						} catch { bOneOrMoreEmptyElementsInNMEA = true;}
						
						try {
							sPositionQuality = sNMEA_Array[9];
							fPositionQuality = Con_W_tryca_ret0.ToSingle(sPositionQuality);
						} catch { bOneOrMoreEmptyElementsInNMEA = true;}
						
						try {
							vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[10]);
							vGPS_Position.Z = vGPS_Position.Z + gpsInfoClass.fHeightAdjustedDataGrid;
						} catch { bOneOrMoreEmptyElementsInNMEA = true;}
						
						try {
							measUnitY = this.GetMeasUnit(sNMEA_Array[11]);
						} catch { bOneOrMoreEmptyElementsInNMEA = true;}
						
						SetRawDGPSPos();
						
						if(bOneOrMoreEmptyElementsInNMEA == true) {
							return ParseResultNMEA.OK_ButSomeEmptyElements;
						}
						return ParseResultNMEA.OK;
					} 
					else {return ParseResultNMEA.wrongstringLength;}
				} 
				else {return ParseResultNMEA.wrongstringLength;}
				
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}
		
		/// <summary>
		/// Raw ORP header values kept between calls; -1 means no ORP sentence has been read yet.
		/// </summary>
		int iORPcontrolType = -1;
		int iORPpositionFormat = -1;
		int iORPsolutionTypeFlagAnt1 = -1;
		EnumORPsolutionTypeFlag ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.UNKNOWN;
		EnumORPsolutionTypeFlag ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.UNKNOWN;
		/// <summary>
		/// Maps the numeric solution-type flag to the enum by exact value. Only 0 to 3 and 253 to
		/// 255 have names, so 4 or -1 become UNKNOWN.
		/// </summary>
		void Set_ORPsolutionTypeFlagAnt1(int iSolutionTypeFlagAnt1)
		{
			if(iSolutionTypeFlagAnt1 == 0) {
				ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.ComputedPosNotAvailable_0;
			} else if(iSolutionTypeFlagAnt1 == 1) {
				ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.DiffCodePos_1;
			} else if(iSolutionTypeFlagAnt1 == 2) {
				ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.DiffPhasePos_2;
			} else if(iSolutionTypeFlagAnt1 == 3) {
				ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.NondiffPos_3;
			}
			else if(iSolutionTypeFlagAnt1 == 253) {
				ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.PredDiffCodePos_253;
			} else if(iSolutionTypeFlagAnt1 == 254) {
				ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.PredDiffPhasePos_254;
			} else if(iSolutionTypeFlagAnt1 == 255) {
				ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.PredNondiffPos_255;
			} else {
				ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.UNKNOWN;
			}
		}	
		/// <summary>
		/// Same table as for the first antenna, stored in the second antenna's field.
		/// </summary>
		void Set_ORPsolutionTypeFlagAnt2(int iSolutionTypeFlagAnt2)
		{
			if(iSolutionTypeFlagAnt2 == 0) {
				ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.ComputedPosNotAvailable_0;
			} else if(iSolutionTypeFlagAnt2 == 1) {
				ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.DiffCodePos_1;
			} else if(iSolutionTypeFlagAnt2 == 2) {
				ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.DiffPhasePos_2;
			} else if(iSolutionTypeFlagAnt2 == 3) {
				ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.NondiffPos_3;
			}
			else if(iSolutionTypeFlagAnt2 == 253) {
				ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.PredDiffCodePos_253;
			} else if(iSolutionTypeFlagAnt2 == 254) {
				ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.PredDiffPhasePos_254;
			} else if(iSolutionTypeFlagAnt2 == 255) {
				ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.PredNondiffPos_255;
			} else {
				ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.UNKNOWN;
			}
		}		
		
		

		/// <summary>
		/// Second-antenna values, written only by the ORP branches for control types 3 and 2.
		/// </summary>
		internal string sTimeOfPositionAnt2 = "";
		internal string sDateAnt2 = "";
		internal dVector3 vGPS_PositionAnt2 = new dVector3();
		internal EnumORPsolutionTypeFlag ORPsolTypeFlagAnt1()
		{
			return ORPsolutionTypeFlagAnt1;
		}
		internal EnumORPsolutionTypeFlag ORPsolTypeFlagAnt2()
		{
			return ORPsolutionTypeFlagAnt2;
		}
		
		int iORPsolutionTypeFlagAnt2 = -1;
		int iORPheightTypeAnt1 = -1;
		int iORPheightTypeAnt2 = -1;
		float fDirectionTwoAntenna;
		/// <summary>
		/// For clockwise systems the stored heading is returned as read. For an anticlockwise
		/// system it is mirrored and turned half a turn, -h + 180, and then passed to
		/// GetAngleInDegToBetweenZeroAndTreeSixty: 30 gives 150, and 270 gives -90 before that
		/// call.
		/// </summary>
		internal float GetDirectionTwoAntenna(TransformationClass transclass)
		{
			if(transclass.CoordinateSystemDirection == CoordinateSystemDirectionEnum.AntiClockWise) {			
				return UsefulMathMethods.GetAngleInDegToBetweenZeroAndTreeSixty(-fDirectionTwoAntenna + 180);
			}
			return fDirectionTwoAntenna;
		}
		
		/// <summary>
		/// The limit Parse_PTPSR applies, exposed for callers: a distance of 1.5 gives 0.6 / 1.5 =
		/// 0.4.
		/// </summary>
		internal float HeadingRMSThresshold {
			get { return fHeadingRMSThresholdSelvatro / gpsInfoClass.DistanceBetweenAntennas; }
		}
		
		/// <summary>
		/// Written only by Extract_ORP_Info. fQualityNorthingAnt1 also serves as the position test
		/// for ORP and HRP_and_GGA in Set_bInsufficientAccuracys.
		/// </summary>
		internal int iLatencyAnt1;
		internal int iLatencyAnt2;
		internal float fQualityNorthingAnt1;
		internal float fQualityNorthingAnt2;
		internal float fQualityEastingAnt1;
		internal float fQualityEastingAnt2;
		internal float fQualityHeightAnt1;
		internal float fQualityHeightAnt2;
		internal float fGDOPAnt1;
		internal float fQualityOrientation;
		internal FixQuality fixQualityAnt1;
		internal FixQuality fixQualityAnt2;
		/// <summary>
		/// Parses an ORP sentence whose layout depends on element 2 (control type) and element 3
		/// (position format, which must be 1). Control type 3 carries both antennas plus
		/// orientation in 35 elements, type 2 both antennas without orientation in 30, and type 1
		/// one antenna in 19, each with the checksum last. Type 3 accepts first-antenna flags 1 to
		/// 3 or 253 to 255, types 2 and 1 only 1 to 3; any other combination, count or checksum
		/// returns UnknownFormat.
		/// </summary>
		private ParseResultNMEA Extract_ORP_Info(string sIncomingORPString)
		{
			sNMEA_Array = sIncomingORPString.Split(CharToSplitNMEA);
			bDualAntennaNMEAstringWithHeading = false;

			try {
				// The checksum is computed first and compared only inside a branch, once the
				// expected element count is known.
				sCalculatedCheckSum = getChecksum(sIncomingORPString);
				if(sNMEA_Array.Length > 5) {
					// These header fields, the first antenna's flag and its fix quality are
					// written before any length or checksum test, so they keep the new values even
					// when the method then returns UnknownFormat.
					iORPcontrolType = Con_W_tryca_ret0.ToInt32(sNMEA_Array[2]);
					iORPpositionFormat = Con_W_tryca_ret0.ToInt32(sNMEA_Array[3]);
					iORPsolutionTypeFlagAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[4]);
					Set_ORPsolutionTypeFlagAnt1(iORPsolutionTypeFlagAnt1);
					fixQualityAnt1 = this.GetFixQualityORP(iORPsolutionTypeFlagAnt1);
					// The two type-3 branches have identical bodies and differ only in which
					// first-antenna flags lead into them.
					if(iORPcontrolType == 3 && iORPpositionFormat == 1 && 
					   (iORPsolutionTypeFlagAnt1 == 1 || iORPsolutionTypeFlagAnt1 == 2 || iORPsolutionTypeFlagAnt1 == 3)) {
						if(sNMEA_Array.Length == 35 && sCalculatedCheckSum == sNMEA_Array[34].Substring(0, sCalculatedCheckSum.Length))
						{
							bDualAntennaNMEAstringWithHeading = true;
							sUTCtimeOfPosition = sNMEA_Array[5];
							sDate = sNMEA_Array[6];
							iLatencyAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);
							fQualityNorthingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[8]);
							fQualityEastingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
							fQualityHeightAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[10]);
							fGDOPAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);						
							iNumberOfSatellitesGPS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[12]);						
							iNumberOfSatellitesGLONASS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[13]);
							iNumberOfSatellites = iNumberOfSatellitesGPS + iNumberOfSatellitesGLONASS;
							vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[14]);
							vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[15]);
							vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[16]);
							vGPS_Position.Z = vGPS_Position.Z + gpsInfoClass.fHeightAdjustedDataGrid;
							iORPheightTypeAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[17]);
							iORPsolutionTypeFlagAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[18]);
							Set_ORPsolutionTypeFlagAnt2(iORPsolutionTypeFlagAnt2);
							fixQualityAnt2 = this.GetFixQualityORP(iORPsolutionTypeFlagAnt2);
							sTimeOfPositionAnt2 = sNMEA_Array[19];
							sDateAnt2 = sNMEA_Array[20];
							iLatencyAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[21]);
							fQualityNorthingAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[22]);
							fQualityEastingAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[23]);
							fQualityHeightAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[24]);
							vGPS_PositionAnt2.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[25]);
							vGPS_PositionAnt2.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[26]);
							vGPS_PositionAnt2.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[27]);
							iORPheightTypeAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[28]);
							// Element 32 is the heading between the antennas and 33 its quality;
							// elements 29 to 31 are not read.
							fDirectionTwoAntenna = Con_W_tryca_ret0.ToSingle(sNMEA_Array[32]);
							fDirectionTwoAntenna_IsDefinedAs = fDirectionTwoAntenna_Is.Zero_360_Deg_CW_NoseRight;
							fQualityOrientation = Con_W_tryca_ret0.ToSingle(sNMEA_Array[33]);
							
							// Overall fix quality comes from whichever antenna has the lower flag
							// value; see GetFixQualityORP_DualAntenna.
							fixQuality = GetFixQualityORP_DualAntenna(iORPsolutionTypeFlagAnt1, iORPsolutionTypeFlagAnt2);
							SetRawDGPSPos();							
							return ParseResultNMEA.OK;
						}
					}
					else if(iORPcontrolType == 3 && iORPpositionFormat == 1 && 
					   (iORPsolutionTypeFlagAnt1 == 253 || iORPsolutionTypeFlagAnt1 == 254 || iORPsolutionTypeFlagAnt1 == 255)) {
						if(sNMEA_Array.Length == 35 && sCalculatedCheckSum == sNMEA_Array[34].Substring(0, sCalculatedCheckSum.Length))
						{
							bDualAntennaNMEAstringWithHeading = true;
							sUTCtimeOfPosition = sNMEA_Array[5];
							sDate = sNMEA_Array[6];
							iLatencyAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);
							fQualityNorthingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[8]);
							fQualityEastingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
							fQualityHeightAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[10]);
							fGDOPAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);						
							iNumberOfSatellitesGPS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[12]);						
							iNumberOfSatellitesGLONASS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[13]);
							iNumberOfSatellites = iNumberOfSatellitesGPS + iNumberOfSatellitesGLONASS;
							vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[14]);
							vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[15]);
							vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[16]);
							vGPS_Position.Z = vGPS_Position.Z + gpsInfoClass.fHeightAdjustedDataGrid;
							iORPheightTypeAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[17]);
							iORPsolutionTypeFlagAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[18]);
							Set_ORPsolutionTypeFlagAnt2(iORPsolutionTypeFlagAnt2);
							fixQualityAnt2 = this.GetFixQualityORP(iORPsolutionTypeFlagAnt2);
							sTimeOfPositionAnt2 = sNMEA_Array[19];
							sDateAnt2 = sNMEA_Array[20];
							iLatencyAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[21]);
							fQualityNorthingAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[22]);
							fQualityEastingAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[23]);
							fQualityHeightAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[24]);
							vGPS_PositionAnt2.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[25]);
							vGPS_PositionAnt2.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[26]);
							vGPS_PositionAnt2.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[27]);
							iORPheightTypeAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[28]);
							fDirectionTwoAntenna = Con_W_tryca_ret0.ToSingle(sNMEA_Array[32]);							
							fDirectionTwoAntenna_IsDefinedAs = fDirectionTwoAntenna_Is.Zero_360_Deg_CW_NoseRight;
							fQualityOrientation = Con_W_tryca_ret0.ToSingle(sNMEA_Array[33]);

							fixQuality = GetFixQualityORP_DualAntenna(iORPsolutionTypeFlagAnt1, iORPsolutionTypeFlagAnt2);
							SetRawDGPSPos();							
							return ParseResultNMEA.OK;
						}
					} else if(iORPcontrolType == 2 && iORPpositionFormat == 1 && (iORPsolutionTypeFlagAnt1 == 1 || iORPsolutionTypeFlagAnt1 == 2 || iORPsolutionTypeFlagAnt1 == 3)) {
						if(sNMEA_Array.Length == 30 && sCalculatedCheckSum == sNMEA_Array[29].Substring(0, sCalculatedCheckSum.Length))
						{
							sUTCtimeOfPosition = sNMEA_Array[5];
							sDate = sNMEA_Array[6];
							iLatencyAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);
							fQualityNorthingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[8]);
							fQualityEastingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
							fQualityHeightAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[10]);
							fGDOPAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);						
							iNumberOfSatellitesGPS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[12]);						
							iNumberOfSatellitesGLONASS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[13]);
							iNumberOfSatellites = iNumberOfSatellitesGPS + iNumberOfSatellitesGLONASS;
							vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[14]);
							vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[15]);
							vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[16]);
							vGPS_Position.Z = vGPS_Position.Z + gpsInfoClass.fHeightAdjustedDataGrid;
							iORPheightTypeAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[17]);
							iORPsolutionTypeFlagAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[18]);
							Set_ORPsolutionTypeFlagAnt2(iORPsolutionTypeFlagAnt2);
							fixQualityAnt2 = this.GetFixQualityORP(iORPsolutionTypeFlagAnt2);
							sTimeOfPositionAnt2 = sNMEA_Array[19];
							sDateAnt2 = sNMEA_Array[20];
							iLatencyAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[21]);
							fQualityNorthingAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[22]);
							fQualityEastingAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[23]);
							fQualityHeightAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[24]);
							vGPS_PositionAnt2.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[25]);
							vGPS_PositionAnt2.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[26]);
							vGPS_PositionAnt2.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[27]);
							iORPheightTypeAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[28]);
							fixQuality = GetFixQualityORP_DualAntenna(iORPsolutionTypeFlagAnt1, iORPsolutionTypeFlagAnt2);
							SetRawDGPSPos();
							
							return ParseResultNMEA.OK;
						}
					} else if(iORPcontrolType == 1 && iORPpositionFormat == 1 && (iORPsolutionTypeFlagAnt1 == 1 || iORPsolutionTypeFlagAnt1 == 2 || iORPsolutionTypeFlagAnt1 == 3)) {
						if(sNMEA_Array.Length == 19 && sCalculatedCheckSum == sNMEA_Array[18].Substring(0, sCalculatedCheckSum.Length)) 
						{
							sUTCtimeOfPosition = sNMEA_Array[5];
							sDate = sNMEA_Array[6];
							iLatencyAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);
							fQualityNorthingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[8]);
							fQualityEastingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
							fQualityHeightAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[10]);
							fGDOPAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);						
							iNumberOfSatellitesGPS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[12]);						
							iNumberOfSatellitesGLONASS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[13]);
							iNumberOfSatellites = iNumberOfSatellitesGPS + iNumberOfSatellitesGLONASS;
							vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[14]);
							vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[15]);
							vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[16]);
							vGPS_Position.Z = vGPS_Position.Z + gpsInfoClass.fHeightAdjustedDataGrid;
							iORPheightTypeAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[17]);

							fixQuality = GetFixQualityORP(iORPsolutionTypeFlagAnt1);
							SetRawDGPSPos();							
							return ParseResultNMEA.OK;
						}
					}
					// Reached when a branch matched but its length or checksum test failed, or
					// when no branch matched.
					return ParseResultNMEA.UnknownFormat;
				}
				return ParseResultNMEA.UnknownFormat;
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}
		
		/// <summary>
		/// Computation mode from NP element 5; its first character decides fix quality in
		/// GetFixQualityNP.
		/// </summary>
		string sComputationModeSelvaTroNP = "";
		int iHRPmodeIndicator = 0;
		internal float fRollAngle;
		internal float fPitchAngle;
		internal float fMagneticVariation;
		internal float fQualityRollAngle;
		internal float fQualityPitchAngle;
		
		private bool bStringLengthAndChecksum_PJK_is_OK = false;
		/// <summary>
		/// Parses an HRP sentence of exactly 15 elements (the line the combined methods recognise
		/// by $PSSN): 2 time, 3 date, 4 heading, 5 roll, 6 pitch, 7 orientation quality, 8 and 9
		/// roll and pitch quality, 11 mode indicator, 12 magnetic variation; element 10 is not
		/// read. Fields are read in separate tries, and a checksum mismatch gives ChecksumError.
		/// Positions are not touched and SetRawDGPSPos is not called.
		/// </summary>
		private ParseResultNMEA Parse_HRP(string sIncomingNMEAString)
		{
			bOneOrMoreEmptyElementsInNMEA = false;
			try {
				sNMEA_Array = sIncomingNMEAString.Split(CharToSplitNMEA);
				if(sNMEA_Array.Length == 15)
				{
					sCalculatedCheckSum = getChecksum(sIncomingNMEAString);
					if(sCalculatedCheckSum == sNMEA_Array[14].Substring(0, sCalculatedCheckSum.Length)) {						
							bDualAntennaNMEAstringWithHeading = true;
								try {
									sUTCtimeOfPosition = sNMEA_Array[2];
								} catch { bOneOrMoreEmptyElementsInNMEA = true;}
								try {
									sDate = sNMEA_Array[3];
								} catch { bOneOrMoreEmptyElementsInNMEA = true;}
								
								try {
									fDirectionTwoAntenna = Con_W_tryca_ret0.ToSingle(sNMEA_Array[4]);
								} catch {bOneOrMoreEmptyElementsInNMEA = true;}
								try {
									fDirectionTwoAntenna_IsDefinedAs = fDirectionTwoAntenna_Is.Zero_360_Deg_CW_NoseRight;
								} catch { bOneOrMoreEmptyElementsInNMEA = true;}
								
								try {
									fRollAngle = Con_W_tryca_ret0.ToSingle(sNMEA_Array[5]);
								} catch {bOneOrMoreEmptyElementsInNMEA = true;}
								
								try {
									fPitchAngle = Con_W_tryca_ret0.ToSingle(sNMEA_Array[6]);
								} catch { bOneOrMoreEmptyElementsInNMEA = true;}
								
								try {
									fQualityOrientation = Con_W_tryca_ret0.ToSingle(sNMEA_Array[7]);
									// A quality of exactly 0, or one whose conversion throws,
									// becomes NaN, which Set_bInsufficientAccuracys accepts for
									// ORP and HRP_and_GGA.
									if(fQualityOrientation == 0) {
										fQualityOrientation = Single.NaN;
									}
								} catch { fQualityOrientation = Single.NaN; bOneOrMoreEmptyElementsInNMEA = true;}
								
								try {
									fQualityRollAngle = Con_W_tryca_ret0.ToSingle(sNMEA_Array[8]);
								} catch { bOneOrMoreEmptyElementsInNMEA = true;}
								
								try {
									fQualityPitchAngle = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
								} catch { bOneOrMoreEmptyElementsInNMEA = true;}
								
								try {
									iHRPmodeIndicator = Con_W_tryca_ret0.ToInt32(sNMEA_Array[11]);
									// Only mode values 1 and 2 mark the heading OK; any other
									// number, including 0, marks it Invalid. If the conversion
									// throws, the status keeps its previous value.
									if(iHRPmodeIndicator == 1 || iHRPmodeIndicator == 2) {
										headingStatus = MainMenuForm.HeadingStatusEnum.OK;
									} else {
										headingStatus = MainMenuForm.HeadingStatusEnum.Invalid;
									}
								} catch { bOneOrMoreEmptyElementsInNMEA = true;}
								                                  
								try {
									fMagneticVariation = Con_W_tryca_ret0.ToSingle(sNMEA_Array[12]);
								} catch {bOneOrMoreEmptyElementsInNMEA = true;}
							
							if (bOneOrMoreEmptyElementsInNMEA == true) {
								return ParseResultNMEA.OK_ButSomeEmptyElements;
							} else {
								return ParseResultNMEA.OK;
							}
					} else {
						return ParseResultNMEA.ChecksumError;
					}
				} else {
					return ParseResultNMEA.wrongstringLength;
				}
				
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}
		
		/// <summary>
		/// Parses a PTPSR sentence of exactly 10 elements: 3 date, 4 heading, 5 pitch and 7 heading
		/// RMS; the other elements are not read. An empty heading sets it to 0 and Invalid. A
		/// present RMS then decides the status again: OK only when it is below 0.6 divided by the
		/// antenna distance and the heading element was present.
		/// </summary>
		private ParseResultNMEA Parse_PTPSR(string sIncomingNMEAString)
		{
			bOneOrMoreEmptyElementsInNMEA = false;
			try {
				sNMEA_Array = sIncomingNMEAString.Split(CharToSplitNMEA);
				if(sNMEA_Array.Length == 10)
				{
					sCalculatedCheckSum = getChecksum(sIncomingNMEAString);
					if(sCalculatedCheckSum == sNMEA_Array[9].Substring(0, sCalculatedCheckSum.Length))
					{
						bDualAntennaNMEAstringWithHeading = true;
						sDate = sNMEA_Array[3];
						if(sNMEA_Array[4] == string.Empty) {
							fDirectionTwoAntenna = 0;
							HeadingStatus = MainMenuForm.HeadingStatusEnum.Invalid;
						} else {
							fDirectionTwoAntenna = Con_W_tryca_ret0.ToSingle(sNMEA_Array[4]);
							HeadingStatus = MainMenuForm.HeadingStatusEnum.OK;
						}
						
						if(sNMEA_Array[5] != string.Empty) {
							// An empty pitch element keeps the previous pitch.
							fPitchAngle = Con_W_tryca_ret0.ToSingle(sNMEA_Array[5]);
						}
						
						if(sNMEA_Array[7] != string.Empty) {
							fHeadingRMS = Con_W_tryca_ret0.ToSingle(sNMEA_Array[7]);
							// With distance 2.0 the limit is 0.3: RMS 0.25 with a heading gives
							// OK, RMS 0.4 gives Invalid. An empty RMS element leaves the status
							// from the heading step.
							if(fHeadingRMS < fHeadingRMSThresholdSelvatro / gpsInfoClass.DistanceBetweenAntennas && sNMEA_Array[4] != string.Empty) {
								headingStatus = MainMenuForm.HeadingStatusEnum.OK;
							} else {
								headingStatus = MainMenuForm.HeadingStatusEnum.Invalid;
							}
						}				
						sHeadingRMS = sNMEA_Array[7];
						
						return ParseResultNMEA.OK;
					} else {
						return ParseResultNMEA.ChecksumError;
					}
				} else {
					return ParseResultNMEA.wrongstringLength;
				}
				
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}

		/// <summary>
		/// Same element layout and height rule as Extract_GGA_Info, but each field has its own try,
		/// so a failure gives OK_ButSomeEmptyElements instead of aborting. The input is not cut at
		/// a newline, so callers pass a single line. A checksum mismatch still returns
		/// wrongstringLength.
		/// </summary>
		private ParseResultNMEA Parse_GGA(string sIncomingNMEAString)
		{
			bOneOrMoreEmptyElementsInNMEA = false;
			try {
				sNMEA_Array = sIncomingNMEAString.Split(CharToSplitNMEA);
				if(sNMEA_Array.Length == 16)
				{
					sCalculatedCheckSum = getChecksum(sIncomingNMEAString);
					if(sCalculatedCheckSum == sNMEA_Array[15].Substring(0, sCalculatedCheckSum.Length)) 
					{
							try {
								sUTCtimeOfPosition = sNMEA_Array[1];
							} catch { bOneOrMoreEmptyElementsInNMEA = true;}
							
							try {
								this.sLatitude = sNMEA_Array[2];
								if(sNMEA_Array[3].ToUpper() == "S") {
									this.dLatitude = -ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia_ConvertClass.ToDoubleFull(sLatitude));
								} else {
									this.dLatitude = ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia_ConvertClass.ToDoubleFull(sLatitude));
								}
							} catch { bOneOrMoreEmptyElementsInNMEA = true;}
							
							try {
								sLongitude = sNMEA_Array[4];
								if(sNMEA_Array[5].ToUpper() == "W") {
									this.dLongitude = -ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia_ConvertClass.ToDoubleFull(sLongitude));
								} else {
									this.dLongitude = ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia_ConvertClass.ToDoubleFull(sLongitude));
								}
							} catch { bOneOrMoreEmptyElementsInNMEA = true;}
								
							try {
								fixQuality = GetFixQualityGGA(Con_W_tryca_ret0.ToInt32(sNMEA_Array[6]));
							} catch { bOneOrMoreEmptyElementsInNMEA = true;}

							try {
								iNumberOfSatellites = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);
							} catch { bOneOrMoreEmptyElementsInNMEA = true;}

							try {
								sHorizontalDilution = sNMEA_Array[8];
								fHDOP = Con_W_tryca_ret0.ToSingle(sHorizontalDilution);
							} catch { bOneOrMoreEmptyElementsInNMEA = true;}
							
							try {							
									vGPS_Position.Z = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
							} catch { bOneOrMoreEmptyElementsInNMEA = true;}
							
							try {
								fHeightAboveVGS84 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);
								
								if(gpsInfoClass.positionSystemStruct.gpsBrand == GPSBrand.DataGrid)
								{
									vGPS_Position.Z = vGPS_Position.Z - fHeightAboveVGS84;
								}
								else
								{
									vGPS_Position.Z = vGPS_Position.Z + fHeightAboveVGS84;
								}
								dEllipsoidalHeight = vGPS_Position.Z;
							} catch { bOneOrMoreEmptyElementsInNMEA = true;}
							
							try {
								sTimeInSecondsSinceLastDGPSUpdate = sNMEA_Array[13];
							} catch { bOneOrMoreEmptyElementsInNMEA = true;}
							
							try {
								StationIdNumber = sNMEA_Array[14];
							} catch { bOneOrMoreEmptyElementsInNMEA = true;}
						
						if (bOneOrMoreEmptyElementsInNMEA == true) {
							return ParseResultNMEA.OK_ButSomeEmptyElements;
						} else {
							return ParseResultNMEA.OK;
						}
						
					} else {
						return ParseResultNMEA.wrongstringLength;
					}
					
				} else {
					return ParseResultNMEA.wrongstringLength;
				}
				
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}

		}
		/// <summary>
		/// Expects exactly two lines separated by '\n'; a trailing newline makes three pieces and
		/// returns UnknownFormat. The first line's talker ($GPGGA or $GNGGA versus $PSSN) decides
		/// which line goes to which helper. A carriage return left at the end of the first line
		/// only reaches the checksum element, whose first two characters are compared.
		/// </summary>
		private ParseResultNMEA Extract_HRP_and_GGA_Info(string sIncomingNMEAString)
		{
			try {
				string mySplitString_GGA = "";
				string mySplitString_HRP = "";
				
				string[] mySplit1 = sIncomingNMEAString.Split('\n');
				if (mySplit1.Length == 2)
				{
					mySplitString_GGA = mySplit1[0];
					mySplitString_HRP = mySplit1[1];
				} else {
					return ParseResultNMEA.UnknownFormat;
				}
				bDualAntennaNMEAstringWithHeading = false;

				ParseResultNMEA parseResultGGA = ParseResultNMEA.OK;
				ParseResultNMEA parseResultHRP = ParseResultNMEA.OK;
				sNMEA_Array = mySplitString_GGA.Split(CharToSplitNMEA);
				if(sNMEA_Array[0] == "$GPGGA" || sNMEA_Array[0] == "$GNGGA") 
				{
					parseResultGGA = Parse_GGA(mySplitString_GGA);
					parseResultHRP = Parse_HRP(mySplitString_HRP);
					
					// Equal results pass through, and both OK sets the two-antenna flag. If either
					// side is OK_ButSomeEmptyElements the result is OK_ButSomeEmptyElements, even
					// when the other side failed. Any other mismatch, such as OK with
					// ChecksumError, gives UnhandeledException, while the flag keeps whatever
					// Parse_HRP left in it.
					if (parseResultGGA == parseResultHRP) {
						if (parseResultGGA == ParseResultNMEA.OK) {
							bDualAntennaNMEAstringWithHeading = true;
						}
						return parseResultGGA;
					} else if (parseResultGGA == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultHRP == ParseResultNMEA.OK_ButSomeEmptyElements) {
						return ParseResultNMEA.OK_ButSomeEmptyElements;
					} else {
						return ParseResultNMEA.UnhandeledException;
					}
				} else if (sNMEA_Array[0] == "$PSSN")
				{
					// Reverse order: the HRP line came first, so sNMEA_Array ends up holding the
					// GGA elements.
					parseResultHRP = Parse_HRP(mySplitString_GGA);
					parseResultGGA = Parse_GGA(mySplitString_HRP);
					
					if (parseResultGGA == parseResultHRP) {
						if (parseResultGGA == ParseResultNMEA.OK) {
							bDualAntennaNMEAstringWithHeading = true;
						}
						return parseResultGGA;
					} else if (parseResultGGA == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultHRP == ParseResultNMEA.OK_ButSomeEmptyElements) {
						return ParseResultNMEA.OK_ButSomeEmptyElements;
					} else {
						return ParseResultNMEA.UnhandeledException;
					}
				} else {
					return ParseResultNMEA.UnknownFormat;
				}
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}
		
		/// <summary>
		/// Same shape as the HRP/GGA method, but it accepts two or more lines, ignores those after
		/// the second, and recognises the heading line with IsHDT. Because Parse_HDT returns OK for
		/// a line it does not take as HDT, a GGA line followed by another kind of line can return
		/// OK with only the GGA fields updated.
		/// </summary>
		private ParseResultNMEA Extract_HDT_and_GGA_Info(string sIncomingNMEAString)
		{
			try {
				string mySplitString_GGA = "";
				string mySplitString_HDT = "";
				
				string[] mySplit1 = sIncomingNMEAString.Split('\n');
				if (mySplit1.Length >= 2)
				{
					mySplitString_GGA = mySplit1[0];
					mySplitString_HDT = mySplit1[1];
				} else {
					return ParseResultNMEA.UnknownFormat;					
				}
				bDualAntennaNMEAstringWithHeading = false;

				ParseResultNMEA parseResultGGA = ParseResultNMEA.OK;
				ParseResultNMEA parseResultHDT = ParseResultNMEA.OK;
				sNMEA_Array = mySplitString_GGA.Split(CharToSplitNMEA);
				
				if(sNMEA_Array[0] == "$GPGGA" || sNMEA_Array[0] == "$GNGGA")
				{
					parseResultGGA = Parse_GGA(mySplitString_GGA);
					parseResultHDT = Parse_HDT(mySplitString_HDT);
					
					if (parseResultGGA == parseResultHDT) {
						if (parseResultGGA == ParseResultNMEA.OK) {
							bDualAntennaNMEAstringWithHeading = true;
						}
						return parseResultGGA;
					} else if (parseResultGGA == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultHDT == ParseResultNMEA.OK_ButSomeEmptyElements)
					{return ParseResultNMEA.OK_ButSomeEmptyElements;}
					else
					{return ParseResultNMEA.UnhandeledException;}
				} else if (UsefulGPSMethods.IsHDT(sNMEA_Array[0]))
				{
					parseResultHDT = Parse_HDT(mySplitString_GGA);
					parseResultGGA = Parse_GGA(mySplitString_HDT);
					
					if (parseResultGGA == parseResultHDT) {
						if (parseResultGGA == ParseResultNMEA.OK) {
							bDualAntennaNMEAstringWithHeading = true;
						}
						return parseResultGGA;
					} else if (parseResultGGA == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultHDT == ParseResultNMEA.OK_ButSomeEmptyElements) {
						return ParseResultNMEA.OK_ButSomeEmptyElements;
					} else {
						return ParseResultNMEA.UnhandeledException;
					}
				} else {
					return ParseResultNMEA.UnknownFormat;
				}
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}

		/// <summary>
		/// Exactly two lines; the LLQ line is recognised only by the $GPLLQ talker and the HRP line
		/// by $PSSN. The merge rule is the one used for HRP and GGA.
		/// </summary>
		private ParseResultNMEA Extract_HRP_and_LLQ_Info(string sIncomingNMEAString)
		{
			try {
				string mySplitString_LLQ = "";
				string mySplitString_HRP = "";
				
				string[] mySplit1 = sIncomingNMEAString.Split('\n');
				if (mySplit1.Length == 2)
				{
					mySplitString_LLQ = mySplit1[0];
					mySplitString_HRP = mySplit1[1];
				} else {
					return ParseResultNMEA.UnknownFormat;
				}
				bDualAntennaNMEAstringWithHeading = false;

				ParseResultNMEA parseResultLLQ = ParseResultNMEA.OK;
				ParseResultNMEA parseResultHRP = ParseResultNMEA.OK;
				sNMEA_Array = mySplitString_LLQ.Split(CharToSplitNMEA);
				if(sNMEA_Array[0] == "$GPLLQ") 
				{
					parseResultLLQ = Extract_LLQ_Info(mySplitString_LLQ);
					parseResultHRP = Parse_HRP(mySplitString_HRP);
					
					if (parseResultLLQ == parseResultHRP) {
						if (parseResultLLQ == ParseResultNMEA.OK) {
							bDualAntennaNMEAstringWithHeading = true;
						}
						return parseResultLLQ;
					} else if (parseResultLLQ == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultHRP == ParseResultNMEA.OK_ButSomeEmptyElements) {
						return ParseResultNMEA.OK_ButSomeEmptyElements;
					} else {
						return ParseResultNMEA.UnhandeledException;
					}

				} else if (sNMEA_Array[0] == "$PSSN") {
					// Extract_LLQ_Info clears the two-antenna flag when it starts, so in this
					// order the flag Parse_HRP set is cleared, and only the merge below can set it
					// again.
					parseResultHRP = Parse_HRP(mySplitString_LLQ);
					parseResultLLQ = Extract_LLQ_Info(mySplitString_HRP);
					
					if (parseResultLLQ == parseResultHRP) {
						if (parseResultLLQ == ParseResultNMEA.OK) {
							bDualAntennaNMEAstringWithHeading = true;
						}
						return parseResultLLQ;
					} else if (parseResultLLQ == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultHRP == ParseResultNMEA.OK_ButSomeEmptyElements) {
						return ParseResultNMEA.OK_ButSomeEmptyElements;
					} else {
						return ParseResultNMEA.UnhandeledException;
					}
				} else {
					return ParseResultNMEA.UnknownFormat;
				}
			} catch(Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}
		
		/// <summary>
		/// Exactly two lines, one starting NP and one starting MP, in either order; a leading comma
		/// on the second line is dropped. NP supplies time, satellites, latitude and longitude,
		/// heading and RMS errors, while MP supplies X, Y and Z. The merge rule is the one used for
		/// PJK and HDT.
		/// </summary>
		private ParseResultNMEA Extract_NP_and_MP_Info(string sIncomingNMEAString)
		{
			try {
				string mySplitString_NP_or_MP = "";
				string sStringOmittedFromSplit = "";
				
				string[] mySplit1 = sIncomingNMEAString.Split('\n');
				if (mySplit1.Length == 2)
				{
					sStringOmittedFromSplit = mySplit1[0];
					mySplitString_NP_or_MP = mySplit1[1];
				} else {
					return ParseResultNMEA.UnknownFormat;					
				}
				bDualAntennaNMEAstringWithHeading = false;

				ParseResultNMEA parseResultNP = ParseResultNMEA.OK;
				ParseResultNMEA parseResultMP = ParseResultNMEA.OK;
				sNMEA_Array = sStringOmittedFromSplit.Split(CharToSplitNMEA);
				
				if(UsefulStringMethods.StringStartsWith(sNMEA_Array[0], "NP"))
				{
					parseResultNP = Parse_NP(sStringOmittedFromSplit);
					if(mySplitString_NP_or_MP.StartsWith(","))
						mySplitString_NP_or_MP = mySplitString_NP_or_MP.Remove(0,1);
					parseResultMP = Parse_MP(mySplitString_NP_or_MP);
					
					if (parseResultNP == parseResultMP) {
						if (parseResultNP == ParseResultNMEA.OK) {
							bDualAntennaNMEAstringWithHeading = true;
						}
						return parseResultNP;
					} else if (parseResultNP == ParseResultNMEA.OK_ButSomeEmptyElements && parseResultMP == ParseResultNMEA.OK || parseResultNP == ParseResultNMEA.OK && parseResultMP == ParseResultNMEA.OK_ButSomeEmptyElements) {
						return ParseResultNMEA.OK_ButSomeEmptyElements;
					} else if (parseResultNP == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultNP == ParseResultNMEA.OK)
					{return parseResultMP;}
					else if (parseResultMP == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultMP == ParseResultNMEA.OK)
					{return parseResultNP;}
					else
					{return ParseResultNMEA.UnhandeledException;}
				} else if (UsefulStringMethods.StringStartsWith(sNMEA_Array[0], "MP")) {
					parseResultMP = Parse_MP(sStringOmittedFromSplit);
					if(mySplitString_NP_or_MP.StartsWith(","))
						mySplitString_NP_or_MP = mySplitString_NP_or_MP.Remove(0,1);
					parseResultNP = Parse_NP(mySplitString_NP_or_MP);

					// For TypeOfPositionSystem.SelvaTro_fr_tablet with MP first, only MP's result
					// is returned: NP is still parsed and updates its fields, but its failure does
					// not change the result, and the two-antenna flag stays false.
					if (gpsInfoClass.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.SelvaTro_fr_tablet) {return parseResultMP;}
					
					if (parseResultNP == parseResultMP) {
						if (parseResultNP == ParseResultNMEA.OK) {
							bDualAntennaNMEAstringWithHeading = true;
						}
						return parseResultNP;
					} else if (parseResultNP == ParseResultNMEA.OK_ButSomeEmptyElements && parseResultMP == ParseResultNMEA.OK || parseResultNP == ParseResultNMEA.OK && parseResultMP == ParseResultNMEA.OK_ButSomeEmptyElements) {
						return ParseResultNMEA.OK_ButSomeEmptyElements;
					} else if (parseResultNP == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultNP == ParseResultNMEA.OK)
					{return parseResultMP;}
					else if (parseResultMP == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultMP == ParseResultNMEA.OK)
					{return parseResultNP;}
					else
					{return ParseResultNMEA.UnhandeledException;}
				} else 
				{
					return ParseResultNMEA.UnknownFormat;
				}
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}
		
		/// <summary>
		/// Element count and checksum outcome of the latest NP parse, exposed for inspection.
		/// </summary>
		internal int iDEBUG_NPsplittedStringLength;
		internal bool bDEBUG_NPchecksumOK;
		private bool bStringLengthAndChecksum_NP_is_OK = false;		
		/// <summary>
		/// RMS errors start at 10 and are replaced only by a successful NP parse.
		/// </summary>
		internal float fHorizontalPosRMSerror = 10f;
		internal float fVerticalPosRMSerror = 10f;
		/// <summary>
		/// Parses an NP sentence split at commas and '@', needing 29 or 30 elements. The expected
		/// checksum is the last element, compared with getChecksumSelvatro over the string as
		/// given, then without carriage returns, then also without newlines; only a third failure
		/// returns ChecksumError. The elements are not split again between tries, so the expected
		/// value stays the same.
		/// </summary>
		private ParseResultNMEA Parse_NP(string sIncomingNMEAString)
		{
			bOneOrMoreEmptyElementsInNMEA = false;
			try {
				sNMEA_Array = sIncomingNMEAString.Split(CharToSplitSelvaTroNMEA);
				iDEBUG_NPsplittedStringLength = sNMEA_Array.Length;
				bStringLengthAndChecksum_NP_is_OK = false;
				if(sNMEA_Array.Length == 30 || sNMEA_Array.Length == 29) {
					sCalculatedCheckSum = getChecksumSelvatro(sIncomingNMEAString);
					if(sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length-1].Substring(0, sCalculatedCheckSum.Length))
					{
						bStringLengthAndChecksum_NP_is_OK = true;
						bDEBUG_NPchecksumOK = true;
					}
					else {
						bDEBUG_NPchecksumOK = false;
					}
					if(bDEBUG_NPchecksumOK == false) {

						// getChecksumSelvatro drops the last two characters, so line terminators
						// at the end shift which characters are summed; removing them lets a
						// sentence that still carries a carriage return, or a carriage return and
						// newline, match.
						sIncomingNMEAString = sIncomingNMEAString.Replace("\r", string.Empty);
						sCalculatedCheckSum = getChecksumSelvatro(sIncomingNMEAString);
						if(sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length-1].Substring(0, sCalculatedCheckSum.Length)) {
							bStringLengthAndChecksum_NP_is_OK = true;
							bDEBUG_NPchecksumOK = true;
						} else {
							bDEBUG_NPchecksumOK = false;
						}
						
						if(bDEBUG_NPchecksumOK == false) {
							sIncomingNMEAString = sIncomingNMEAString.Replace("\n", string.Empty);
							sCalculatedCheckSum = getChecksumSelvatro(sIncomingNMEAString);
							if(sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length-1].Substring(0, sCalculatedCheckSum.Length)) {
								bStringLengthAndChecksum_NP_is_OK = true;
								bDEBUG_NPchecksumOK = true;
							} else {
								bDEBUG_NPchecksumOK = false;
								return ParseResultNMEA.ChecksumError;
							}
						}
					}
				} else {
					return ParseResultNMEA.wrongstringLength;
				}
				if(bStringLengthAndChecksum_NP_is_OK == true) {
					try {
						sUTCtimeOfPosition = sNMEA_Array[3];
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					try{
						sPositionComputationIndicator = SetSelvaTroPositionComputationIndicator(sNMEA_Array[4]);
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					try {
						sComputationModeSelvaTroNP = sNMEA_Array[5];
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					try {
						// Characters outside CharactersAllowedInInt are removed first, so stray
						// characters around the digits do not stop the conversion; the total below
						// is summed outside any try and uses the latest values.
						iNumberOfSatellitesGPS = Con_W_tryca_ret0.ToInt32(UsefulStringMethods.RemoveAllCharactersExcept((sNMEA_Array[6]), UsefulStringMethods.CharactersAllowedInInt()));
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					try {
						iNumberOfSatellitesGLONASS = Con_W_tryca_ret0.ToInt32(UsefulStringMethods.RemoveAllCharactersExcept(sNMEA_Array[7], UsefulStringMethods.CharactersAllowedInInt()));
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					iNumberOfSatellites = iNumberOfSatellitesGPS + iNumberOfSatellitesGLONASS;
					
					try {
						sReferenceGeodeticDatum = sNMEA_Array[8];
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					// NP latitude and longitude get no hemisphere sign, unlike the GGA parsers.
					try {
						this.sLatitude = sNMEA_Array[9];
						this.dLatitude = ZalriVia_ConvertClass.ToDoubleFull(this.sLatitude);
						this.dLatitude = ConvertDeegres_Minutstec.rad_deegreminutesdecimal(this.dLatitude);
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					try {
						this.sLongitude = sNMEA_Array[10];
						this.dLongitude = ZalriVia_ConvertClass.ToDoubleFull(this.sLongitude);
						this.dLongitude = ConvertDeegres_Minutstec.rad_deegreminutesdecimal(this.dLongitude);
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					try {
						this.sAltitude = sNMEA_Array[11];
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					
					
					try {
						// Element 20 is the heading; the direction convention below is set even
						// when this conversion fails.
						fDirectionTwoAntenna = Con_W_tryca_ret0.ToSingle(sNMEA_Array[20]);
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					
					
					fDirectionTwoAntenna_IsDefinedAs = fDirectionTwoAntenna_Is.Zero_360_Deg_CW_NoseRight;
					
					try {
						this.fHorizontalPosRMSerror = Con_W_tryca_ret0.ToSingle(sNMEA_Array[16]);
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					
					try {
						this.fVerticalPosRMSerror = Con_W_tryca_ret0.ToSingle(sNMEA_Array[17]);
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					
					// Fix quality follows the first character of the computation mode. NP does not
					// write vGPS_Position, so SetRawDGPSPos here snapshots the position from an MP
					// or earlier parse.
					fixQuality = GetFixQualityNP(sComputationModeSelvaTroNP);
					SetRawDGPSPos();
					
					if(bOneOrMoreEmptyElementsInNMEA == true) {
						return ParseResultNMEA.OK_ButSomeEmptyElements;
					} else {
						return ParseResultNMEA.OK;
					}
				} else {
					return ParseResultNMEA.wrongstringLength;
				}
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}
		
		/// <summary>
		/// Turns the numeric indicator into display text for 0 to 5; any other number becomes
		/// "Unknown".
		/// </summary>
		string SetSelvaTroPositionComputationIndicator(string sPositionComputationIndicator)
		{
			int iPositionComputationIndicator = Con_W_tryca_ret0.ToInt32(sPositionComputationIndicator);
			if(iPositionComputationIndicator == 0)
			{
				return "Valid";
			} else if(iPositionComputationIndicator == 1)
			{
				return "Too many iterations";
			} else if(iPositionComputationIndicator == 2)
			{
				return "Singular matrix";
			} else if(iPositionComputationIndicator == 3)
			{
				return "Not enough data";
			} else if(iPositionComputationIndicator == 4)
			{
				return "Alt or speed exceed threshold";
			} else if(iPositionComputationIndicator == 5)
			{
				return "PDOP exceeds threshold";
			}
			
			return "Unknown";
		}


		internal int iDEBUG_MPsplittedStringLength;
		internal bool bDEBUG_MPchecksumOK;
		private bool bStringLengthAndChecksum_MP_is_OK = false;		
		/// <summary>
		/// Uses the same three-try checksum scheme as Parse_NP, with 12 or 13 elements. Elements 8,
		/// 9 and 10 become X, Y and Z after characters not allowed in a floating-point number are
		/// removed; unlike the other position parsers, no height adjustment is added. SetRawDGPSPos
		/// then snapshots the result.
		/// </summary>
		private ParseResultNMEA Parse_MP(string sIncomingNMEAString)
		{
			bOneOrMoreEmptyElementsInNMEA = false;
			try {
				sNMEA_Array = sIncomingNMEAString.Split(CharToSplitSelvaTroNMEA);
				iDEBUG_MPsplittedStringLength = sNMEA_Array.Length;
				bStringLengthAndChecksum_MP_is_OK = false;
				if(sNMEA_Array.Length == 13 || sNMEA_Array.Length == 12) {
					sCalculatedCheckSum = getChecksumSelvatro(sIncomingNMEAString);
					if(sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length-1].Substring(0, sCalculatedCheckSum.Length))
					{
						bStringLengthAndChecksum_MP_is_OK = true;
						bDEBUG_MPchecksumOK = true;
					}
					else {
						bDEBUG_MPchecksumOK = false;
					}
					if(bDEBUG_MPchecksumOK == false) {
						
						sIncomingNMEAString = sIncomingNMEAString.Replace("\r", string.Empty);
						sCalculatedCheckSum = getChecksumSelvatro(sIncomingNMEAString);
						if(sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length-1].Substring(0, sCalculatedCheckSum.Length)) {
							bStringLengthAndChecksum_MP_is_OK = true;
							bDEBUG_MPchecksumOK = true;
						} else {
							bDEBUG_MPchecksumOK = false;
						}
						
						if(bDEBUG_MPchecksumOK == false) {
							sIncomingNMEAString = sIncomingNMEAString.Replace("\n", string.Empty);
							sCalculatedCheckSum = getChecksumSelvatro(sIncomingNMEAString);
							if(sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length-1].Substring(0, sCalculatedCheckSum.Length)) {
								bStringLengthAndChecksum_MP_is_OK = true;
								bDEBUG_MPchecksumOK = true;
							} else {
								bDEBUG_MPchecksumOK = false;
								return ParseResultNMEA.ChecksumError;
							}
						}
					}
				} else {
					return ParseResultNMEA.wrongstringLength;
				}
				if(bStringLengthAndChecksum_MP_is_OK == true) {						
					try {
						vGPS_Position.X = Con_W_tryca_ret0.ToDouble(UsefulStringMethods.RemoveAllCharactersExcept(sNMEA_Array[8], UsefulStringMethods.CharactersAllowedInFloatAndDouble()));
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					try {
						vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(UsefulStringMethods.RemoveAllCharactersExcept(sNMEA_Array[9], UsefulStringMethods.CharactersAllowedInFloatAndDouble()));
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					try {
						vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(UsefulStringMethods.RemoveAllCharactersExcept(sNMEA_Array[10], UsefulStringMethods.CharactersAllowedInFloatAndDouble()));
					} catch { bOneOrMoreEmptyElementsInNMEA = true;}
					SetRawDGPSPos();
					
					if(bOneOrMoreEmptyElementsInNMEA == true) {
						return ParseResultNMEA.OK_ButSomeEmptyElements;
					} else {
						return ParseResultNMEA.OK;
					}
				} else {
					return ParseResultNMEA.wrongstringLength;
				}
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}
		
		/// <summary>
		/// Exactly two lines, GGA first or $PTPSR first; the heading line, held in the variable
		/// named for HDT, is parsed by Parse_PTPSR. The merge rule is the one used for HRP and GGA.
		/// </summary>
		private ParseResultNMEA Extract_PTPSR_And_GGA_Info(string sIncomingNMEAString)
		{
			try {
				string mySplitString_GGA = "";
				string mySplitString_HDT = "";
				
				string[] mySplit1 = sIncomingNMEAString.Split('\n');
				if (mySplit1.Length == 2)
				{
					mySplitString_GGA = mySplit1[0];
					mySplitString_HDT = mySplit1[1];
				} else {
					return ParseResultNMEA.UnknownFormat;					
				}
				bDualAntennaNMEAstringWithHeading = false;

				ParseResultNMEA parseResultGGA = ParseResultNMEA.OK;
				ParseResultNMEA parseResultHDT = ParseResultNMEA.OK;
				sNMEA_Array = mySplitString_GGA.Split(CharToSplitNMEA);
				
				if(sNMEA_Array[0] == "$GPGGA" || sNMEA_Array[0] == "$GNGGA")
				{
					parseResultGGA = Parse_GGA(mySplitString_GGA);
					parseResultHDT = Parse_PTPSR(mySplitString_HDT);
					
					if (parseResultGGA == parseResultHDT) {
						if (parseResultGGA == ParseResultNMEA.OK) {
							bDualAntennaNMEAstringWithHeading = true;
						}
						return parseResultGGA;
					} else if (parseResultGGA == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultHDT == ParseResultNMEA.OK_ButSomeEmptyElements)
					{return ParseResultNMEA.OK_ButSomeEmptyElements;}
					else
					{return ParseResultNMEA.UnhandeledException;}
				} else if (sNMEA_Array[0] == "$PTPSR")
				{
					parseResultHDT = Parse_PTPSR(mySplitString_GGA);
					parseResultGGA = Parse_GGA(mySplitString_HDT);
					
					if (parseResultGGA == parseResultHDT) {
						if (parseResultGGA == ParseResultNMEA.OK) {
							bDualAntennaNMEAstringWithHeading = true;
						}
						return parseResultGGA;
					} else if (parseResultGGA == ParseResultNMEA.OK_ButSomeEmptyElements || parseResultHDT == ParseResultNMEA.OK_ButSomeEmptyElements) {
						return ParseResultNMEA.OK_ButSomeEmptyElements;
					} else {
						return ParseResultNMEA.UnhandeledException;
					}
				} else {
					return ParseResultNMEA.UnknownFormat;
				}
			} catch (Exception) {
				return ParseResultNMEA.UnhandeledException;
			}
		}
		
		/// <summary>
		/// NMEA checksum: the XOR of every character after '$' up to, but not including, '*',
		/// written as two uppercase hex digits. "$AB*" gives 0x41 XOR 0x42 = 0x03, returned as
		/// "03". Convert.ToByte throws for characters above 255, and the callers' catches turn that
		/// into UnhandeledException.
		/// </summary>
		internal static string getChecksum(string sentence) {		
			char[] tab = sentence.ToCharArray();		
			byte cksum = Convert.ToByte(tab[sentence.IndexOf('$') + 1]);
			
			for (int i = sentence.IndexOf('$') + 2; i < sentence.IndexOf('*'); i++) {
				cksum ^= Convert.ToByte(tab[i]);
			}
			return cksum.ToString("X2");
		}
		
		/// <summary>
		/// Runs csSelvatro over the UTF-8 bytes of all but the last two characters. The count
		/// passed is the character count, which equals the byte count only when every character
		/// encodes to a single byte.
		/// </summary>
		internal static string getChecksumSelvatro(string sentence)
		{
			byte[] tab = new UTF8Encoding().GetBytes(sentence.Substring(0, sentence.Length - 2));			
			return csSelvatro(tab, sentence.Length-2).ToString("X2");
		}
		
		/// <summary>
		/// Rotates the running byte left by two bits, XORs in the next byte, and rotates once more
		/// at the end; bytes are read from index buf.Length - count onward. For the single byte
		/// 0x01, c becomes 0x01 and the final rotation gives 0x04, so "04". Bits shifted past the
		/// eighth are dropped by the byte cast.
		/// </summary>
		private static byte csSelvatro(byte[] buf, int count) {
			byte c = 0;
			while (count-- != 0) {
				c = (byte)((c << 2 | c >> 6) ^ buf[buf.Length - count - 1]);
			}
			return (byte)(c << 2 | c >> 6);
		}
		
		/// <summary>
		/// Any fix quality other than RealTimeKineMatic counts as insufficient. With RTK the test
		/// depends on the sentence type, and types without a case, such as HRP_and_LLQ and
		/// NP_and_MP, count as sufficient.
		/// </summary>
		private void Set_bInsufficientAccuracys(NMEA_Type nmea_TypeIncoming)
		{
			if(fixQuality != FixQuality.RealTimeKineMatic) {
				bInsufficientAccuracy = true;
			} else {
				switch (nmea_TypeIncoming) {
						
					case NMEA_Type.LLQ:
						// Strict test: with a limit of 0.05, position quality 0.03 passes and 0.05
						// fails.
						if(fPositionQuality < gpsInfoClass.positionSystemStruct.fMaxAcceptable_PositionQuality) {
							bInsufficientAccuracy = false;
						} else {
							bInsufficientAccuracy = true;
						}
					break;
					
					case NMEA_Type.HDT_and_GGA:
						// On a Double_GPS system a heading that is not OK fails before HDOP is
						// checked. HDOP equal to the limit passes here, while the GGA case below
						// rejects it.
						if(HeadingStatus != MainMenuForm.HeadingStatusEnum.OK && gpsInfoClass.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS) {
							bInsufficientAccuracy = true;
						} else if(fHDOP > gpsInfoClass.positionSystemStruct.fMaxAcceptable_HDOP) {
							bInsufficientAccuracy = true;
						} else {
							bInsufficientAccuracy = false;
						}
					break;
					
					case NMEA_Type.PJK:
					case NMEA_Type.PJK_and_HDT:
						// PJK uses a fixed limit of 5 rather than a configured one; the default of
						// -1 before any PJK parse passes.
						if(fPositionQuality < 5) {
							bInsufficientAccuracy = false;
						} else {
							bInsufficientAccuracy = true;
						}
					break;

					case NMEA_Type.GGA_Local:
					case NMEA_Type.GGA:
						// Strict test: with a limit of 2.0, HDOP 1.9 passes and 2.0 fails; the
						// default of -1 before any GGA parse passes.
						if(fHDOP < gpsInfoClass.positionSystemStruct.fMaxAcceptable_HDOP) {
							bInsufficientAccuracy = false;
						} else {
							bInsufficientAccuracy = true;
						}
					break;
					
					case NMEA_Type.PTPSR_And_GGA:
						if(HeadingStatus != MainMenuForm.HeadingStatusEnum.OK && gpsInfoClass.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS) {
							bInsufficientAccuracy = true;
						} else if(fHDOP > gpsInfoClass.positionSystemStruct.fMaxAcceptable_HDOP) {
							bInsufficientAccuracy = true;
						} else {
							bInsufficientAccuracy = false;
						}
					break;
					
					case NMEA_Type.ORP:
					case NMEA_Type.HRP_and_GGA:
						// On a Double_GPS system with a heading sentence parsed, only orientation
						// quality is checked, and NaN counts as acceptable. Without that flag, a
						// heading that is not OK fails. Otherwise the first antenna's northing
						// quality is compared with the position limit.
						if(bDualAntennaNMEAstringWithHeading == true && gpsInfoClass.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS) {
							if(Single.IsNaN(fQualityOrientation) || fQualityOrientation < gpsInfoClass.positionSystemStruct.fMaxAcceptable_HeadingQualSec) {
								bInsufficientAccuracy = false;
							} else {
								bInsufficientAccuracy = true;
							}
						} else if(HeadingStatus != MainMenuForm.HeadingStatusEnum.OK && gpsInfoClass.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS) {
							bInsufficientAccuracy = true;
						} else {
							if(fQualityNorthingAnt1 < gpsInfoClass.positionSystemStruct.fMaxAcceptable_PositionQuality) {
								bInsufficientAccuracy = false;
							} else {
								bInsufficientAccuracy = true;
							}
						}
					break;
						
					default:
						bInsufficientAccuracy = false;
					break;
				}
			}
		}
		
		//Quality conversions
		private FixQuality GetFixQualityGGA(int iNumberToCheckIncoming)
		{
			switch (iNumberToCheckIncoming) {
				case 0:
				{
					return FixQuality.Invalid;
				}
				case 1:
				{
					return FixQuality.Standalone;
				}
				case 2:
				{
					return FixQuality.DGPS;
				}
				case 4:
				{
					return FixQuality.RealTimeKineMatic;
				}
				case 5:
				{
					return FixQuality.Float_RTK;
				}
				default:
				{
					return FixQuality.Invalid;
				}
			}
		}
		
		/// <summary>
		/// Here 3 means RTK and there is no float entry, so 4 maps to Invalid.
		/// </summary>
		private FixQuality GetFixQualityLLQ(int iNumberToCheckIncoming)
		{
			switch (iNumberToCheckIncoming) {
				case 0:
				{
					return FixQuality.Invalid;
				}
				case 1:
				{
					return FixQuality.Standalone;
				}
				case 2:
				{
					return FixQuality.DGPS;
				}
				case 3:
				{
					return FixQuality.RealTimeKineMatic;
				}
				default:
				{
					return FixQuality.Invalid;
				}
			}
		}
		
		/// <summary>
		/// Codes are grouped: 1, 6 and 8 standalone; 2 and 4 DGPS; 3, 7 and 9 RTK; 0, 5 and
		/// anything else invalid.
		/// </summary>
		private FixQuality GetFixQualityPJK(int iNumberToCheckIncoming)
		{
			switch(iNumberToCheckIncoming) {
				case 0:
					return FixQuality.Invalid;
				case 1:
				case 6:
				case 8:
					return FixQuality.Standalone;
				case 2:
				case 4:
					return FixQuality.DGPS;
				case 3:
				case 7:
				case 9:
					return FixQuality.RealTimeKineMatic;
				default:
					return FixQuality.Invalid;
			}
		}
		
		/// <summary>
		/// Maps the lower of the two flags with the single-antenna table, and equal flags use that
		/// shared value. 254 and 3 give Float_RTK from 3, and 1 and 254 give DGPS. Because the
		/// comparison is numeric, a flag of 0 to 3 always outranks one of 253 to 255.
		/// </summary>
		private FixQuality GetFixQualityORP_DualAntenna(int iSolutionTypeAnt1, int iSolutionTypeAnt2)
		{			
			if(iSolutionTypeAnt1 == iSolutionTypeAnt2) {
				switch(iSolutionTypeAnt1) {					
					case 0:
						return FixQuality.Invalid;
					case 1:
						return FixQuality.DGPS;
					case 2:
						return FixQuality.DGPS;
					case 3:
						return FixQuality.Float_RTK;
					case 253:
						return FixQuality.DGPS;
					case 254:
						return FixQuality.RealTimeKineMatic;
					case 255:
						return FixQuality.Float_RTK;
					default:
						return FixQuality.Invalid; 
				}					
				
			} else if(iSolutionTypeAnt1 < iSolutionTypeAnt2) {
				switch(iSolutionTypeAnt1) {					
					case 0:
						return FixQuality.Invalid;
					case 1:
						return FixQuality.DGPS;
					case 2:
						return FixQuality.DGPS;
					case 3:
						return FixQuality.Float_RTK;
					case 253:
						return FixQuality.DGPS;
					case 254:
						return FixQuality.RealTimeKineMatic;
					case 255:
						return FixQuality.Float_RTK;
					default:
						return FixQuality.Invalid; 
				}					
			} else {
				switch(iSolutionTypeAnt2) {					
					case 0:
						return FixQuality.Invalid;
					case 1:
						return FixQuality.DGPS;
					case 2:
						return FixQuality.DGPS;
					case 3:
						return FixQuality.Float_RTK;
					case 253:
						return FixQuality.DGPS;
					case 254:
						return FixQuality.RealTimeKineMatic;
					case 255:
						return FixQuality.Float_RTK;
					default:
						return FixQuality.Invalid; 
				}			
			}
		}
		
		/// <summary>
		/// Table: 0 invalid; 1, 2 and 253 DGPS; 3 and 255 float RTK; only 254 counts as RTK fixed;
		/// other values are invalid.
		/// </summary>
		private FixQuality GetFixQualityORP(int iSolutionType)
		{
			switch(iSolutionType) {					
				case 0:
					return FixQuality.Invalid;
				case 1:
					return FixQuality.DGPS;
				case 2:
					return FixQuality.DGPS;
				case 3:
					return FixQuality.Float_RTK;
				case 253:
					return FixQuality.DGPS;
				case 254:
					return FixQuality.RealTimeKineMatic;
				case 255:
					return FixQuality.Float_RTK;
				default:
					return FixQuality.Invalid; 
			}
		}
		
		/// <summary>
		/// Uses the first character of the mode text: A standalone, D DGPS, C, F and R RTK, and P
		/// or anything else Invalid; empty text is also Invalid.
		/// </summary>
		private FixQuality GetFixQualityNP(string sComputationMode)
		{			
			if(sComputationMode.Length > 0)
			{
				if(sComputationMode.Substring(0,1).Length >= 1) {			
					string substring = sComputationMode.Substring(0,1);
					switch(substring) {					
						case "A":
							return FixQuality.Standalone;
						case "D":
							return FixQuality.DGPS;
						case "C":
							return FixQuality.RealTimeKineMatic;
						case "F":
							return FixQuality.RealTimeKineMatic;
						case "R":
							return FixQuality.RealTimeKineMatic;
						case "P":
							return FixQuality.Invalid;
						default:
							return FixQuality.Invalid; 
					}
				}
				return FixQuality.Invalid;
			}
			return FixQuality.Invalid;
		}
		

		/// <summary>
		/// Every input, including "M", maps to Meters.
		/// </summary>
		private MeasuringUnit GetMeasUnit(string sStringIndicatingMeasUnitIncoming)
		{
			switch(sStringIndicatingMeasUnitIncoming) {
				case "M":
				{
					return MeasuringUnit.Meters;
				}
				default:
				{
					return MeasuringUnit.Meters;
				}

			}
		}
	} //end of class
}
