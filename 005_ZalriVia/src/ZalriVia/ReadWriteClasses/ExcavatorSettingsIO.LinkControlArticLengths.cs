/*
 * Stores and reads per-excavator geometry settings: link, control, boom offset and articulation
 * lengths, antenna distance, and several set or calibrated flags. Each setting is keyed by a
 * setting name such as "LinkLength.txt" together with the excavator's file name. Apart from two
 * early returns for doser mode, each method first resolves a name to a file name or bucket key,
 * then calls StoreSingleSetting or ReadSingleSetting, carrying success through the shared
 * bOperationSuccessful field. Length writes pass values through
 * Return_Meter_From_All_MeasUnit_Before_Storage and length reads through Return_Right_MeasUnit, so
 * each Write/Read pair must keep these helpers matched.
 */
using System;
using TorlaLin.Forms.MainMenu;
using TorlaLin.ReadWriteClasses;

namespace ZalriVia.ReadWriteClasses
{
	public partial class ExcavatorSettingsIO
	{
		/// <summary>
		/// Reads the bucket height alarm distance for a named bucket from the current excavator
		/// file (sVALUE_DPS_CurrentExcavatorFileName), unlike the other reads here, which take an
		/// excavator name. It returns true with the converted value in fBucketHeightIncoming.
		/// Otherwise it returns false with the value set to 0.0F. The out parameter is assigned on
		/// each of the three failure paths because C# requires that before any return.
		/// </summary>
		public bool ReadDistanceFromBucketHeightAlarmLength(string sBucketNameIncoming, out float fBucketHeightIncoming)
		{
			object o = new object();

			// The lookup fills the shared fields sKEY_BucketName and iBucketIDnumber by ref. The
			// setting name below is built from sKEY_BucketName, so this call must come first.
			bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

			if (bOperationSuccessful)
			{
				// The key is joined to the suffix with no separator. For example, a key "K7" gives
				// "Buckets\K7DistanceFromBucketHeightAlarmLength.txt". ReadSingleSetting reports
				// through bOperationSuccessful, which overwrites the lookup result.
				ReadSingleSetting("Buckets\\" + sKEY_BucketName +
									"DistanceFromBucketHeightAlarmLength.txt",
									sVALUE_DPS_CurrentExcavatorFileName,
									ref o, ref bOperationSuccessful);
				// A failed read returns before conversion, so the placeholder object o is never
				// passed to ToSingle.
				if (bOperationSuccessful)
				{
					try
					{
						// Any exception from ToSingle or Return_Right_MeasUnit is caught below and
						// becomes a false return rather than reaching the caller.
						fBucketHeightIncoming = Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(o));
						return true;
					}
					catch (Exception eException)
					{
						eException.ToString();
						fBucketHeightIncoming = 0.0F;
						return false;
					}
				}
				else
				{
					fBucketHeightIncoming = 0.0F;
					return false;
				}
			}
			else
			{
				fBucketHeightIncoming = 0.0F;
				return false;
			}
		}

		/// <summary>
		/// Stores the link length for a named excavator. The incoming text is parsed to float,
		/// passed through Return_Meter_From_All_MeasUnit_Before_Storage and turned back into a
		/// string. The stored text is therefore the converted number, not what the caller typed.
		/// Returns false if the excavator name cannot be resolved or the store fails.
		/// </summary>
		public bool WriteLinkLength(string sExcavatorNameIncoming, string sLinkLengthIncoming)
		{
			string sExcavatorFileNameTemp = "";

			// Parsing and conversion run before the lookup and outside any try, so an exception
			// here reaches the caller instead of becoming false. The float's ToString formats with
			// the current culture, and that text is what gets stored.
			sLinkLengthIncoming = (Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sLinkLengthIncoming))).ToString();

			// Resolves the excavator name to its settings file name. iExcavatorIDnumber is a
			// shared field that is overwritten as a side effect of every lookup.
			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				// The bool this method returns simply mirrors bOperationSuccessful as
				// StoreSingleSetting leaves it.
				StoreSingleSetting("LinkLength.txt", sLinkLengthIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}

		}

		/// <summary>
		/// Reads the value written by WriteLinkLength and passes it through Return_Right_MeasUnit,
		/// the counterpart of the storage conversion. Any failure returns fErrorEventTriggered: an
		/// unknown excavator, a failed read, or a value that will not convert. Callers should
		/// compare the result against that field before treating it as a length.
		/// </summary>
		public float ReadLinkLength(string sExcavatorNameIncoming)
		{
			// ReadSingleSetting fills this placeholder by ref. Its initial value is never
			// converted, because a failed read returns before the try.
			object oLinkLength = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				// ReadSingleSetting overwrites bOperationSuccessful, so the test below reflects
				// the read, not the earlier lookup.
				ReadSingleSetting("LinkLength.txt", sExcavatorFileNameTemp, ref oLinkLength, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						// Exceptions from conversion are caught and turned into the same
						// fErrorEventTriggered result as the other failure branches.
						return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oLinkLength));
					}
					catch (Exception eException)
					{
						eException.ToString();
						return fErrorEventTriggered;
					}
				}
				else
				{
					return fErrorEventTriggered;
				}
			}
			else
			{
				return fErrorEventTriggered;
			}
		}

		/// <summary>
		/// Unlike the other length writes, this takes a float directly, so no text parsing happens
		/// here. The converted float is handed to StoreSingleSetting as it is.
		/// </summary>
		public bool WriteDistanceAntennas(string sExcavatorNameIncoming, float sDistanceAntennasIncoming)
		{
			string sExcavatorFileNameTemp = "";

			sDistanceAntennasIncoming = Return_Meter_From_All_MeasUnit_Before_Storage(sDistanceAntennasIncoming);

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				// The setting name "sDistanceAntennasFileName" must be spelled identically in
				// ReadDistanceAntennas, or the read will not find this value.
				StoreSingleSetting("sDistanceAntennasFileName", sDistanceAntennasIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}

		}

		/// <summary>
		/// Failure at any stage yields 0.0F here, not fErrorEventTriggered as in the other float
		/// reads. A stored zero and a failed read therefore return the same value.
		/// </summary>
		public float ReadDistanceAntennas(string sExcavatorNameIncoming)
		{
			object oDistanceAntennas = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				// Uses the same setting name as WriteDistanceAntennas.
				ReadSingleSetting("sDistanceAntennasFileName", sExcavatorFileNameTemp, ref oDistanceAntennas, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oDistanceAntennas));
					}
					catch (Exception eException)
					{
						eException.ToString();
						return 0.0F;
					}
				}
				else
				{
					return 0.0F;
				}
			}
			else
			{
				return 0.0F;
			}
		}

		/// <summary>
		/// Uses the same parse, convert and store sequence as WriteLinkLength, for the
		/// "CtrlLength.txt" setting. A parse exception is not caught here.
		/// </summary>
		public bool WriteCtrlLength(string sExcavatorNameIncoming, string sCtrlLengthIncoming)
		{
			string sExcavatorFileNameTemp = "";

			sCtrlLengthIncoming =
				(Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sCtrlLengthIncoming))).ToString();

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				StoreSingleSetting("CtrlLength.txt", sCtrlLengthIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Counterpart of WriteCtrlLength. When DebuggingToggler.bDEBUG_ExOnly is set, a conversion
		/// exception is also printed to the console before fErrorEventTriggered is returned.
		/// Otherwise all failures are silent.
		/// </summary>
		public float ReadCtrlLength(string sExcavatorNameIncoming)
		{
			object oCtrlLength = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("CtrlLength.txt", sExcavatorFileNameTemp, ref oCtrlLength, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oCtrlLength));
					}
					catch (Exception eException)
					{
						eException.ToString();
						// Logging is gated by the debug toggle only, so it does not change the
						// returned value.
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return fErrorEventTriggered;
					}
				}
				else
				{
					return fErrorEventTriggered;
				}
			}
			else
			{
				return fErrorEventTriggered;
			}
		}

		//bNotToBeUsedOtherThanRecalc:
		public float ReadUpperArmBoltToCtrlArm_Length_NotToBeUsedOtherThanReCalc(string sExcavatorNameIncoming)
		{
			// Follows the same lookup, Return_Right_MeasUnit conversion and fErrorEventTriggered
			// fallbacks as ReadCtrlLength, for the "UpperArmBoltToCtrlArm_Length.txt" setting.
			object oUpperArmBoltToCtrlArm_Length = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("UpperArmBoltToCtrlArm_Length.txt", sExcavatorFileNameTemp, ref oUpperArmBoltToCtrlArm_Length, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oUpperArmBoltToCtrlArm_Length));
					}
					catch (Exception eException)
					{
						eException.ToString();
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return fErrorEventTriggered;
					}
				}
				else
				{
					return fErrorEventTriggered;
				}
			}
			else
			{
				return fErrorEventTriggered;
			}
		}


		/// <summary>
		/// Parses, converts and stores the lower arm bolt to control arm length. As in the other
		/// text-taking writes, a parse exception propagates to the caller.
		/// </summary>
		public bool WriteLowerArmBoltToCtrlArm_Length(string sExcavatorNameIncoming, string sLowerArmBoltToCtrlArm_LengthIncoming)
		{
			string sExcavatorFileNameTemp = "";

			sLowerArmBoltToCtrlArm_LengthIncoming =
				(Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sLowerArmBoltToCtrlArm_LengthIncoming))).ToString();

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				// The setting name must match the one in ReadLowerArmBoltToCtrlArm_Length.
				StoreSingleSetting("LowerArmBoltToCtrlArm_Length.txt", sLowerArmBoltToCtrlArm_LengthIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Counterpart of WriteLowerArmBoltToCtrlArm_Length. It returns fErrorEventTriggered on any
		/// failure and logs conversion errors only in debug mode.
		/// </summary>
		public float ReadLowerArmBoltToCtrlArm_Length(string sExcavatorNameIncoming)
		{
			object oLowerArmBoltToCtrlArm_Length = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("LowerArmBoltToCtrlArm_Length.txt", sExcavatorFileNameTemp, ref oLowerArmBoltToCtrlArm_Length, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oLowerArmBoltToCtrlArm_Length));
					}
					catch (Exception eException)
					{
						eException.ToString();
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return fErrorEventTriggered;
					}
				}
				else
				{
					return fErrorEventTriggered;
				}
			}
			else
			{
				return fErrorEventTriggered;
			}
		}

		/// <summary>
		/// Control_X is converted like a length before storage. ReadControl_X applies
		/// Return_Right_MeasUnit on the way back, so the two stay paired.
		/// </summary>
		public bool WriteControl_X(string sExcavatorNameIncoming, string sControl_XIncoming)
		{
			string sExcavatorFileNameTemp = "";

			sControl_XIncoming =
				(Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sControl_XIncoming))).ToString();

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				StoreSingleSetting("Control_X.txt", sControl_XIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reads Control_X with the same three-stage failure handling: a failed lookup, a failed
		/// read or a conversion exception each return fErrorEventTriggered.
		/// </summary>
		public float ReadControl_X(string sExcavatorNameIncoming)
		{
			object oControl_X = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("Control_X.txt", sExcavatorFileNameTemp, ref oControl_X, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oControl_X));
					}
					catch (Exception eException)
					{
						eException.ToString();
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return fErrorEventTriggered;
					}
				}
				else
				{
					return fErrorEventTriggered;
				}
			}
			else
			{
				return fErrorEventTriggered;
			}
		}

		/// <summary>
		/// Boolean flags skip unit conversion. The bool goes straight to StoreSingleSetting under
		/// "Control_X_Set.txt", so nothing can throw before the lookup.
		/// </summary>
		public bool WriteControl_X_Set(string sExcavatorNameIncoming, bool bControl_X_SetIncoming)
		{
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				StoreSingleSetting("Control_X_Set.txt", bControl_X_SetIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the flag through GetBooleanFromObject. False is returned for an unresolved
		/// excavator, a failed read and a conversion exception alike, so false does not prove the
		/// flag was stored as false.
		/// </summary>
		public bool ReadControl_X_Set(string sExcavatorNameIncoming)
		{
			object oControl_X_Set = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("Control_X_Set.txt", sExcavatorFileNameTemp, ref oControl_X_Set, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						// Exceptions from GetBooleanFromObject are caught below and reported as
						// false.
						return GetBooleanFromObject(oControl_X_Set);
					}
					catch (Exception eException)
					{
						eException.ToString();
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// The setting name "ReadBucketSensorPlacementAndDirection_Set.txt" is used as it stands
		/// for writing. It must stay identical in ReadBucketSensorPlacementAndDirection_Set.
		/// </summary>
		public bool WriteBucketSensorPlacementAndDirection_Set(string sExcavatorNameIncoming, bool bReadBucketSensorPlacementAndDirection_SetIncoming)
		{
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				StoreSingleSetting("ReadBucketSensorPlacementAndDirection_Set.txt", bReadBucketSensorPlacementAndDirection_SetIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Follows the same false-on-any-failure rule as ReadControl_X_Set, reading the flag stored
		/// by WriteBucketSensorPlacementAndDirection_Set.
		/// </summary>
		public bool ReadBucketSensorPlacementAndDirection_Set(string sExcavatorNameIncoming)
		{
			object oReadBucketSensorPlacementAndDirection_Set = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("ReadBucketSensorPlacementAndDirection_Set.txt", sExcavatorFileNameTemp, ref oReadBucketSensorPlacementAndDirection_Set, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return GetBooleanFromObject(oReadBucketSensorPlacementAndDirection_Set);
					}
					catch (Exception eException)
					{
						eException.ToString();
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Boom offset along X. It is parsed, converted and stored like the other lengths, and a
		/// parse exception reaches the caller.
		/// </summary>
		public bool WriteBoomOff_XLength(string sExcavatorNameIncoming, string sBoomOff_XLengthIncoming)
		{
			string sExcavatorFileNameTemp = "";

			sBoomOff_XLengthIncoming =
				(Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sBoomOff_XLengthIncoming))).ToString();

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				StoreSingleSetting("BoomOff_XLength.txt", sBoomOff_XLengthIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Unlike ReadBoomOff_YLength and ReadBoomOff_ZLength, a conversion exception here is not
		/// logged even in debug mode. The result is fErrorEventTriggered either way.
		/// </summary>
		public float ReadBoomOff_XLength(string sExcavatorNameIncoming)
		{
			object oBoomOff_XLength = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("BoomOff_XLength.txt", sExcavatorFileNameTemp, ref oBoomOff_XLength, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oBoomOff_XLength));
					}
					catch (Exception eException)
					{
						eException.ToString();
						return fErrorEventTriggered;
					}
				}
				else
				{
					return fErrorEventTriggered;
				}
			}
			else
			{
				return fErrorEventTriggered;
			}
		}



		/// <summary>
		/// Boom offset along Y, stored under "BoomOff_YLength.txt" after the usual parse and
		/// conversion.
		/// </summary>
		public bool WriteBoomOff_YLength(string sExcavatorNameIncoming, string sBoomOff_YLengthIncoming)
		{
			string sExcavatorFileNameTemp = "";

			sBoomOff_YLengthIncoming =
				(Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sBoomOff_YLengthIncoming))).ToString();

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				StoreSingleSetting("BoomOff_YLength.txt", sBoomOff_YLengthIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Counterpart of WriteBoomOff_YLength, with debug-gated logging and fErrorEventTriggered
		/// on failure.
		/// </summary>
		public float ReadBoomOff_YLength(string sExcavatorNameIncoming)
		{
			object oBoomOff_YLength = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("BoomOff_YLength.txt", sExcavatorFileNameTemp, ref oBoomOff_YLength, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oBoomOff_YLength));
					}
					catch (Exception eException)
					{
						eException.ToString();
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return fErrorEventTriggered;
					}
				}
				else
				{
					return fErrorEventTriggered;
				}
			}
			else
			{
				return fErrorEventTriggered;
			}
		}

		/// <summary>
		/// Boom offset along Z, stored under "BoomOff_ZLength.txt" after the usual parse and
		/// conversion.
		/// </summary>
		public bool WriteBoomOff_ZLength(string sExcavatorNameIncoming, string sBoomOff_ZLengthIncoming)
		{
			string sExcavatorFileNameTemp = "";

			sBoomOff_ZLengthIncoming =
				(Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sBoomOff_ZLengthIncoming))).ToString();

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				StoreSingleSetting("BoomOff_ZLength.txt", sBoomOff_ZLengthIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Counterpart of WriteBoomOff_ZLength, with the same failure handling as the Y read.
		/// </summary>
		public float ReadBoomOff_ZLength(string sExcavatorNameIncoming)
		{
			object oBoomOff_ZLength = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("BoomOff_ZLength.txt", sExcavatorFileNameTemp, ref oBoomOff_ZLength, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oBoomOff_ZLength));
					}
					catch (Exception eException)
					{
						eException.ToString();
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return fErrorEventTriggered;
					}
				}
				else
				{
					return fErrorEventTriggered;
				}
			}
			else
			{
				return fErrorEventTriggered;
			}
		}

		/// <summary>
		/// Stores the articulated boom length after parsing and conversion. Success means both the
		/// lookup and the store succeeded.
		/// </summary>
		public bool WriteArticBoomLength(string sExcavatorNameIncoming, string sArticBoomLengthIncoming)
		{
			string sExcavatorFileNameTemp = "";

			sArticBoomLengthIncoming =
				(Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sArticBoomLengthIncoming))).ToString();

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				StoreSingleSetting("ArticBoomLength.txt", sArticBoomLengthIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Needs the main menu form only to read SelectedMode. When
		/// UsefulBoolMethods.IsDoserWithAntennaOnRoof holds for that mode, it returns 0.0F at once.
		/// It then does no lookup and leaves bOperationSuccessful and iExcavatorIDnumber holding
		/// values from an earlier call.
		/// </summary>
		public float ReadArticBoomLength(string sExcavatorNameIncoming, MainMenuForm mainMenuForm)
		{
			// mainMenuForm is dereferenced before anything else, so it must not be null.
			if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
			{
				return 0.0F;
			}

			object oArticBoomLength = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				// Outside doser mode, the read follows the usual path and returns
				// fErrorEventTriggered on any failure.
				ReadSingleSetting("ArticBoomLength.txt", sExcavatorFileNameTemp, ref oArticBoomLength, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oArticBoomLength));
					}
					catch (Exception eException)
					{
						eException.ToString();
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return fErrorEventTriggered;
					}
				}
				else
				{
					return fErrorEventTriggered;
				}
			}
			else
			{
				return fErrorEventTriggered;
			}
		}

		/// <summary>
		/// Stores the articulated arm length after parsing and conversion.
		/// </summary>
		public bool WriteArticArmLength(string sExcavatorNameIncoming, string sArticArmLengthIncoming)
		{
			string sExcavatorFileNameTemp = "";

			sArticArmLengthIncoming =
				(Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sArticArmLengthIncoming))).ToString();

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				StoreSingleSetting("ArticArmLength.txt", sArticArmLengthIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Counterpart of WriteArticArmLength. Unlike ReadArticBoomLength, it has no mode check, so
		/// it always consults storage.
		/// </summary>
		public float ReadArticArmLength(string sExcavatorNameIncoming)
		{
			object oArticArmLength = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("ArticArmLength.txt", sExcavatorFileNameTemp, ref oArticArmLength, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oArticArmLength));
					}
					catch (Exception eException)
					{
						eException.ToString();
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return fErrorEventTriggered;
					}
				}
				else
				{
					return fErrorEventTriggered;
				}
			}
			else
			{
				return fErrorEventTriggered;
			}
		}

		/// <summary>
		/// Stores the articulated boom flag as a bool, with no conversion.
		/// </summary>
		public bool WriteArticBoomBool(string sExcavatorNameIncoming, bool bArticBoomBoolIncoming)
		{
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				StoreSingleSetting("ArticBoomBool.txt", bArticBoomBoolIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// In doser-with-antenna-on-roof mode this returns true without reading storage, while
		/// ReadArticBoomLength returns 0.0F in the same mode. Otherwise the stored flag is read,
		/// and any failure yields false.
		/// </summary>
		public bool ReadArticBoomBool(string sExcavatorNameIncoming, MainMenuForm mainMenuForm)
		{
			if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
			{
				return true;
			}

			object oArticBoomBool = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("ArticBoomBool.txt", sExcavatorFileNameTemp, ref oArticBoomBool, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return GetBooleanFromObject(oArticBoomBool);
					}
					catch (Exception eException)
					{
						eException.ToString();
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Stores the articulated arm flag as a bool, with no conversion.
		/// </summary>
		public bool WriteArticArmBool(string sExcavatorNameIncoming, bool bArticArmBoolIncoming)
		{
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				StoreSingleSetting("ArticArmBool.txt", bArticArmBoolIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the articulated arm flag. Unlike ReadArticBoomBool, it has no mode shortcut, and
		/// any failure yields false.
		/// </summary>
		public bool ReadArticArmBool(string sExcavatorNameIncoming)
		{
			object oArticArmBool = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("ArticArmBool.txt", sExcavatorFileNameTemp, ref oArticArmBool, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return GetBooleanFromObject(oArticArmBool);
					}
					catch (Exception eException)
					{
						eException.ToString();
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Stores whether Control X and Y have been calibrated, as a bool under
		/// "ContXContYCalibratedBool.txt".
		/// </summary>
		public bool WriteContXContYCalibratedBool(string sExcavatorNameIncoming, bool bContXContYCalibratedBoolIncoming)
		{
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				StoreSingleSetting("ContXContYCalibratedBool.txt", bContXContYCalibratedBoolIncoming, sExcavatorFileNameTemp, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the calibration flag. False covers both an uncalibrated state and any lookup, read
		/// or conversion failure, so callers cannot tell them apart from the result alone.
		/// </summary>
		public bool ReadContXContYCalibratedBool(string sExcavatorNameIncoming)
		{
			object oContXContYCalibratedBool = new object();
			string sExcavatorFileNameTemp = "";

			bOperationSuccessful =
				GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileNameTemp, ref iExcavatorIDnumber);

			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("ContXContYCalibratedBool.txt", sExcavatorFileNameTemp, ref oContXContYCalibratedBool, ref bOperationSuccessful);

				if (bOperationSuccessful == true)
				{
					try
					{
						return GetBooleanFromObject(oContXContYCalibratedBool);
					}
					catch (Exception eException)
					{
						eException.ToString();
						if (DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(eException.ToString());
						}
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
	}
}
