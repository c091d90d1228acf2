/*
 * Reads and writes user and machine settings as named keys through ReadSingleSetting and
 * StoreSingleSetting. Display, joystick, coordinator and log values go to ZalriVia_Settings.dat,
 * while per-machine values go to the file that GetExcavatorFileNameAndIDnumber resolves from a
 * machine name. Joysticks, system logs and radius-check logs use a stored list of names, and each
 * entry's data sits under keys built from a prefix plus that name. Most methods pass the shared
 * field bOperationSuccessful to each call, so it holds only the result of the most recent call.
 * When a read fails, it returns a fixed default, and the default differs from one setting to the
 * next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Management;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectInput;
using Microsoft.DirectX.Direct3D;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using TorlaLin.Forms.MainMenu;
using TorlaLin.GPS_Classes;
using TorlaLin.Enums;
using ZalriVia.Enums;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;

namespace ZalriVia.ReadWriteClasses
{
	public partial class ExcavatorSettingsIO
	{

		/// <summary>
		/// Appends a navigation setup name, then stores its correction source, then makes it the
		/// current setup. The name list is written before the per-name value. Existing names are
		/// not checked, so adding a name twice gives two list entries.
		/// </summary>
		public void CreateNewNavigationSetup(string sNameIncoming, CorrectionSignalSource cposIrBaseIncoming, MainMenuForm mainMenuForm)
		{
			//First read current excavatorNames
			string[] saCurrExcavatorNames = GetAllNavigationSetupNames();

			//Now expand
			string[] saNewExcavatorNames = new string[saCurrExcavatorNames.Length + 1];

			for (int num = 0; num < saCurrExcavatorNames.Length; num++)
			{
				saNewExcavatorNames[num] = saCurrExcavatorNames[num];
			}
			saNewExcavatorNames[saCurrExcavatorNames.Length] = sNameIncoming;

			//Store it
			WriteAllNavigationSetupNames(saNewExcavatorNames);
			WriteCposOrBase(sNameIncoming, cposIrBaseIncoming);
			StoreCurrentNavigationSetup(sNameIncoming, mainMenuForm);
		}

		/// <summary>
		/// Returns the stored joystick name list, or an empty array if the key is missing. The
		/// catch also turns a stored value that is not a string[] into an empty array instead of an
		/// exception.
		/// </summary>
		public string[] GetAllJoyStickNames()
		{
			object o = new object();
			try
			{
				ReadSingleSetting("sJoySticknames", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
				if (bOperationSuccessful)
				{
					return (string[])o;
				}
				else
				{
					return new string[0];
				}
			}
			catch
			{

				return new string[0];
			}
		}

		/// <summary>
		/// Replaces the stored joystick list with the helper's result. The per-joystick sJoyStickID
		/// and sJoyStickLeft keys are not touched here.
		/// </summary>
		public void DeleteJoyStick(string sJoyStickName)
		{
			//Create new array with joystick names that we shouldnt delete
			string[] saNew = UsefulArrayMethods.DeleteItemsThatsEqual(sJoyStickName, GetAllJoyStickNames());
			StoreSingleSetting("sJoySticknames", saNew, "ZalriVia_Settings.dat", ref bOperationSuccessful);
		}
		/// <summary>
		/// Adds the name to the list, then writes the joystick's own keys. The returned flag comes
		/// from the last write inside StoreJoyStick, so a failed list write is not reported.
		/// </summary>
		public bool CreateNewJoyStick(ZalriVia.JoystickStruct infoToStoreCoordinateIncoming)
		{
			string[] saNew = GetAllJoyStickNames();
			saNew = UsefulArrayMethods.ExpandArray(saNew, infoToStoreCoordinateIncoming.sName);
			StoreSingleSetting("sJoySticknames", saNew, "ZalriVia_Settings.dat", ref bOperationSuccessful);

			StoreJoyStick(infoToStoreCoordinateIncoming);
			return bOperationSuccessful;
		}
		/// <summary>
		/// The keys are the prefix plus the joystick name: for a name "J1", the ID goes under
		/// "sJoyStickIDJ1". The return value reflects only the second write.
		/// </summary>
		public bool StoreJoyStick(ZalriVia.JoystickStruct joystructIncoming)
		{
			StoreSingleSetting("sJoyStickID" + joystructIncoming.sName, joystructIncoming.sId, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sJoyStickLeft" + joystructIncoming.sName, joystructIncoming.bLeft, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			return bOperationSuccessful;
		}
		/// <summary>
		/// Rebuilds a joystick from its name-suffixed keys. A missing key leaves that field as the
		/// new JoystickStruct holds it.
		/// </summary>
		public ZalriVia.JoystickStruct ReadJoyStick(string sJoyStickNameIncoming)
		{
			object o = new object();
			ZalriVia.JoystickStruct sJoystickTemp;
			sJoystickTemp = new ZalriVia.JoystickStruct();
			sJoystickTemp.sName = sJoyStickNameIncoming;

			ReadSingleSetting("sJoyStickID" + sJoyStickNameIncoming, "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			if (bOperationSuccessful == true)
			{
				sJoystickTemp.sId = (string)o;
			}

			ReadSingleSetting("sJoyStickLeft" + sJoyStickNameIncoming, "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			if (bOperationSuccessful == true)
			{
				try
				{
					sJoystickTemp.bLeft = GetBooleanFromObject(o);
				}
				catch
				{
					sJoystickTemp.bLeft = true;
				}
			}

			return sJoystickTemp;
		}
		/// <summary>
		/// Returns the flag from this single write.
		/// </summary>
		public bool StoreShowPoints(bool bIncoming)
		{
			StoreSingleSetting("sshowpoints", bIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			return bOperationSuccessful;
		}
		/// <summary>
		/// Defaults to true when the key is missing or the value cannot be converted.
		/// </summary>
		public bool ReadShowPoints()
		{
			object o = new object();

			try
			{
				ReadSingleSetting("sshowpoints", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
				if (bOperationSuccessful == true)
				{
					return GetBooleanFromObject(o);
				}
				else
				{
					return true;
				}
			}
			catch
			{

				return true;
			}
		}
		public bool StoreRotateMap(bool bIncoming)
		{
			StoreSingleSetting("sRotateMap", bIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			return bOperationSuccessful;
		}
		/// <summary>
		/// Defaults to false on a missing key or a conversion failure, unlike most display flags
		/// here.
		/// </summary>
		public bool ReadRotateMap()
		{
			object o = new object();

			try
			{
				ReadSingleSetting("sRotateMap", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
				if (bOperationSuccessful == true)
				{
					return GetBooleanFromObject(o);
				}
				else
				{
					return false;
				}
			}
			catch
			{

				return false;
			}
		}
		public bool StoreRotateTextDXF(bool bIncoming)
		{
			StoreSingleSetting("sRotateTextDXF", bIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			return bOperationSuccessful;
		}
		/// <summary>
		/// Defaults to true on a missing key or a conversion failure.
		/// </summary>
		public bool ReadRotateTextDXF()
		{
			object o = new object();

			try
			{
				ReadSingleSetting("sRotateTextDXF", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
				if (bOperationSuccessful == true)
				{
					return GetBooleanFromObject(o);
				}
				else
				{
					return true;
				}
			}
			catch
			{

				return true;
			}
		}
		public bool StoreDrawGrades(bool bIncoming)
		{
			StoreSingleSetting("sDrawGrades", bIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			return bOperationSuccessful;
		}
		/// <summary>
		/// Defaults to true on a missing key or a conversion failure.
		/// </summary>
		public bool ReadDrawGrades()
		{
			object o = new object();

			try
			{
				ReadSingleSetting("sDrawGrades", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
				if (bOperationSuccessful == true)
				{
					return GetBooleanFromObject(o);
				}
				else
				{
					return true;
				}
			}
			catch
			{

				return true;
			}
		}
		public bool StoreShowLineBucketView(bool bIncoming)
		{
			StoreSingleSetting("sShowLineBucketView", bIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			return bOperationSuccessful;
		}
		/// <summary>
		/// Defaults to true on a missing key or a conversion failure.
		/// </summary>
		public bool ReadShowLineBucketView()
		{
			object o = new object();

			try
			{
				ReadSingleSetting("sShowLineBucketView", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
				if (bOperationSuccessful == true)
				{
					return GetBooleanFromObject(o);
				}
				else
				{
					return true;
				}
			}
			catch
			{

				return true;
			}
		}
		public bool StoreShowTextDXF(bool bIncoming)
		{
			StoreSingleSetting("sShowTextDXF", bIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			return bOperationSuccessful;
		}
		/// <summary>
		/// Defaults to true on a missing key or a conversion failure.
		/// </summary>
		public bool ReadShowTextDXF()
		{
			object o = new object();

			try
			{
				ReadSingleSetting("sShowTextDXF", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
				if (bOperationSuccessful == true)
				{
					return GetBooleanFromObject(o);
				}
				else
				{
					return true;
				}
			}
			catch
			{

				return true;
			}
		}
		public bool StoreAutomaticDocumentationToUSB(bool bIncoming)
		{
			StoreSingleSetting("sAutomaticDocumentationToUSB", bIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			return bOperationSuccessful;
		}
		/// <summary>
		/// Defaults to false on a missing key or a conversion failure.
		/// </summary>
		public bool ReadAutomaticDocumentationToUSB()
		{
			object o = new object();

			try
			{
				ReadSingleSetting("sAutomaticDocumentationToUSB", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
				if (bOperationSuccessful == true)
				{
					return GetBooleanFromObject(o);
				}
				else
				{
					return false;
				}
			}
			catch
			{

				return false;
			}
		}

		/// <summary>
		/// Returns false when the excavator name cannot be resolved, the key is missing or the
		/// value cannot be converted. The value lives in the excavator's own file, not in
		/// ZalriVia_Settings.dat.
		/// </summary>
		public bool ReadAngleDifferenceSet(string sExcavatorNameIncoming)
		{
			object o = new object();
			string VALUE_DPS_CurrentExcavatorFileName = "";

			// Besides the file name, this call overwrites the shared iExcavatorIDnumber field.
			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (!bOperationSuccessful)
			{
				return false;
			}

			bool bValue;
			if (bOperationSuccessful == true)
			{
				ReadSingleSetting("Sensors\\sAngleDifferenceSetFileNameNew", VALUE_DPS_CurrentExcavatorFileName, ref o, ref bOperationSuccessful);
				if (bOperationSuccessful == true)
				{
					try
					{
						bValue = GetBooleanFromObject(o);
					}
					catch (Exception ex)
					{
						// The exception text is discarded, and an unconvertible value reads as
						// false.
						ex.ToString();
						bValue = false;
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
			return bValue;
		}

		/// <summary>
		/// Writes nothing and reports nothing when the machine name cannot be resolved. The key,
		/// including its "Sensors\\" prefix, must match the one ReadAngleDifferenceSet reads.
		/// </summary>
		public void WriteAngleDifferenceSet(string sExcavatorNameIncoming, bool differenceSet)
		{
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);

			if (bOperationSuccessful)
			{
				if (bOperationSuccessful == true)
				{
					StoreSingleSetting("Sensors\\sAngleDifferenceSetFileNameNew", differenceSet, VALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);
				}
			}
		}
		/// <summary>
		/// Adds the log name to the system log list first, then writes each sensor array under
		/// "sLog" + name + suffix. For a name "A", the first key is "sLogAfloatArrayXSensorOne".
		/// Names are not checked for duplicates, so reusing one adds a second list entry and
		/// overwrites the earlier arrays.
		/// </summary>
		public void StoreSystemState(MainMenuForm mainMenuForm, string name)
		{
			List<string> list = new List<string>();
			list.AddRange(GetAllSystemLogs());
			list.Add(name);
			StoreSystemLogs(list.ToArray());

			StoreSingleSetting("sLog" + name + "floatArrayXSensorOne", mainMenuForm.serialPortSupervisor.Acc_XSensorOne.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayYSensorOne", mainMenuForm.serialPortSupervisor.Acc_YSensorOne.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayXSensorTwo", mainMenuForm.serialPortSupervisor.Acc_XSensorTwo.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayYSensorTwo", mainMenuForm.serialPortSupervisor.Acc_YSensorTwo.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayXSensorThree", mainMenuForm.serialPortSupervisor.Acc_XSensorThree.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayYSensorThree", mainMenuForm.serialPortSupervisor.Acc_YSensorThree.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayXSensorFour", mainMenuForm.serialPortSupervisor.Acc_XSensorFour.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayYSensorFour", mainMenuForm.serialPortSupervisor.Acc_YSensorFour.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayXSensorFive", mainMenuForm.serialPortSupervisor.Acc_XSensorFive.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayYSensorFive", mainMenuForm.serialPortSupervisor.Acc_YSensorFive.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayXSensorSix", mainMenuForm.serialPortSupervisor.Acc_XSensorSix.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayYSensorSix", mainMenuForm.serialPortSupervisor.Acc_YSensorSix.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			// NMEA lines are stored only in GPS mode. ReadSystemState checks the mode again at
			// read time, so the mode when reading decides whether they are looked up.
			if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
				StoreSingleSetting("sLog" + name + "lastTwentyNMEAS", mainMenuForm.gpsInformation.LastTwentyNMEAs, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayXCompass", mainMenuForm.serialPortSupervisor.CompassXStruct.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayYCompass", mainMenuForm.serialPortSupervisor.CompassYStruct.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("sLog" + name + "floatArrayZCompass", mainMenuForm.serialPortSupervisor.CompassZStruct.AllValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);

		}
		/// <summary>
		/// Returns twelve accelerometer arrays in pairs (X then Y, sensors one to six) and three
		/// compass arrays in X, Y, Z order. The success flag is checked only for the NMEA read, so
		/// a missing sensor or compass key leaves o as the previous read's value, or the initial
		/// plain object, which the cast rejects.
		/// </summary>
		public void ReadSystemState(string name, out ZalriVia.floatArrayStruct[] sensorAccelrometerValues, out ZalriVia.floatArrayStruct[] compassValues, out string[] lastTwentyNMEAs, MainMenuForm mainMenuForm)
		{
			// Collects the twelve accelerometer arrays in store order. Their positions in the list
			// are what give the output pairs their meaning.
			List<float[]> list = new List<float[]>();
			object o = new object();
			ReadSingleSetting("sLog" + name + "floatArrayXSensorOne", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayYSensorOne", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayXSensorTwo", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayYSensorTwo", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayXSensorThree", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayYSensorThree", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayXSensorFour", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayYSensorFour", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayXSensorFive", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayYSensorFive", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayXSensorSix", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayYSensorSix", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list.Add((float[])o);
			// Each raw float[] is wrapped in a new floatArrayStruct in the same order as the list.
			sensorAccelrometerValues = new ZalriVia.floatArrayStruct[list.Count];
			float[][] flt1 = list.ToArray();
			for (int i = 0; i < list.Count; i++)
			{
				sensorAccelrometerValues[i] = new ZalriVia.floatArrayStruct();
				sensorAccelrometerValues[i].AllValues = flt1[i];
			}
			if(UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
			{
				ReadSingleSetting("sLog" + name + "lastTwentyNMEAS", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
				// Gives an empty array when the key is missing or the current mode is not GPS, so
				// callers always get a non-null array.
				lastTwentyNMEAs = bOperationSuccessful ? (string[])o : new string[0];
			}else
				lastTwentyNMEAs = new string[0];

			// The compass arrays go into their own list, so their indexes start at 0 in
			// compassValues.
			List<float[]> list2 = new List<float[]>();
			ReadSingleSetting("sLog" + name + "floatArrayXCompass", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list2.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayYCompass", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list2.Add((float[])o);
			ReadSingleSetting("sLog" + name + "floatArrayZCompass", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			list2.Add((float[])o);
			compassValues = new ZalriVia.floatArrayStruct[list2.Count];
			float[][] flt2 = list2.ToArray();
			for (int i = 0; i < list2.Count; i++)
			{
				compassValues[i] = new ZalriVia.floatArrayStruct();
				compassValues[i].AllValues = flt2[i];
			}

		}
		/// <summary>
		/// Overwrites the whole list. Callers pass the complete updated array.
		/// </summary>
		void StoreSystemLogs(string[] p)
		{
			StoreSingleSetting("SystemLogs", p, "ZalriVia_Settings.dat", ref bOperationSuccessful);
		}
		/// <summary>
		/// Returns an empty array when the key is missing. There is no catch here, so a stored
		/// value that is not a string[] throws InvalidCastException.
		/// </summary>
		public string[] GetAllSystemLogs()
		{
			object o = new object();
			ReadSingleSetting("SystemLogs", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			if (bOperationSuccessful)
			{
				return (string[])o;
			}
			else
			{
				return new string[0];
			}
		}
		/// <summary>
		/// Uses exact, case-sensitive string equality against every stored log name.
		/// </summary>
		public bool DoesSystemLogExist(string p)
		{
			foreach (string s in GetAllSystemLogs())
			{
				if (s == p)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Adds an entry to the radius-check list, then stores the position and fix-quality arrays
		/// under keys suffixed with the new list length.
		/// </summary>
		public void StoreRadiusCheckLog(GNSSInitializationParameters.LogForRadiusCheckStruct[] structArray)
		{
			string[] stringArray = GetAllRadiusCheckLogs();
			// The new entry is the list length before expansion, written as text.
			stringArray = UsefulArrayMethods.ExpandArray(stringArray, stringArray.Length.ToString());
			StoreRadiusCheckLogs(stringArray);

			double[] xArray = new double[structArray.Length];
			double[] yArray = new double[structArray.Length];
			double[] zArray = new double[structArray.Length];
			int[] fixQualityArray = new int[structArray.Length];

			// Splits the structs into parallel arrays with the same index order. Fix quality is
			// stored as its int value.
			for (int i = 0; i < structArray.Length; i++)
			{
				xArray[i] = structArray[i].Position.X;
				yArray[i] = structArray[i].Position.Y;
				zArray[i] = structArray[i].Position.Z;
				fixQualityArray[i] = (int)structArray[i].FixQuality;
			}

			// The suffix is the length after expansion. With an empty list, the entry added is "0"
			// and the arrays go to "radiusCheckLogX1" and the others with suffix 1. In general,
			// entry n-1 goes with suffix n.
			StoreSingleSetting("radiusCheckLogX" + stringArray.Length.ToString(), xArray, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("radiusCheckLogY" + stringArray.Length.ToString(), yArray, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("radiusCheckLogZ" + stringArray.Length.ToString(), zArray, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			StoreSingleSetting("radiusCheckLogFixQuality" + stringArray.Length.ToString(), fixQualityArray, "ZalriVia_Settings.dat", ref bOperationSuccessful);



		}
		void StoreRadiusCheckLogs(string[] p)
		{
			StoreSingleSetting("RadiusCheckLogs", p, "ZalriVia_Settings.dat", ref bOperationSuccessful);
		}
		public string[] GetAllRadiusCheckLogs()
		{
			object o = new object();
			ReadSingleSetting("RadiusCheckLogs", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			if (bOperationSuccessful)
			{
				return (string[])o;
			}
			else
			{
				return new string[0];
			}
		}
		/// <summary>
		/// Reads the four arrays stored under the given numeric suffix. Each cast requires the
		/// stored value to have exactly that array type.
		/// </summary>
		public void GetRadiusCheckLog(int name, out double[] xArray, out double[] yArray, out double[] zArray, out FixQuality[] fixQualityArray)
		{
			object o = new object();
			ReadSingleSetting("radiusCheckLogX" + name.ToString(), "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			xArray = (double[])o;
			ReadSingleSetting("radiusCheckLogY" + name.ToString(), "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			yArray = (double[])o;
			ReadSingleSetting("radiusCheckLogZ" + name.ToString(), "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			zArray = (double[])o;
			int[] intArray = new int[zArray.Length];
			// The output array is sized from the Z array's length. The int values read next are
			// converted back to FixQuality one index at a time.
			fixQualityArray = new FixQuality[intArray.Length];
			ReadSingleSetting("radiusCheckLogFixQuality" + name.ToString(), "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			intArray = (int[])o;

			for (int i = 0; i < intArray.Length; i++)
			{
				fixQualityArray[i] = (FixQuality)intArray[i];
			}



		}
		/// <summary>
		/// Only this write's result is kept in the shared flag.
		/// </summary>
		public void StoreOldCoordinatorSerial(int coordinatorId)
		{
			StoreSingleSetting("sOldCoordinatorSerial", coordinatorId, "ZalriVia_Settings.dat", ref bOperationSuccessful);
		}
		public void StoreNewCoordinatorSerial(int coordinatorId)
		{
			StoreSingleSetting("sNewCoordinatorSerial", coordinatorId, "ZalriVia_Settings.dat", ref bOperationSuccessful);
		}
		/// <summary>
		/// Uses a local success flag, so the shared bOperationSuccessful is left unchanged. A
		/// missing key reads as false.
		/// </summary>
		public bool ReadCoordinatorRecentlyChanged()
		{
			object o = new object();
			bool ok=false;
			ReadSingleSetting("sCoordinatorRecentlyChanged", "ZalriVia_Settings.dat", ref o, ref ok);
			if (!ok)
				return false;
			else
				return GetBooleanFromObject(o);
		}
		/// <summary>
		/// Returns 0 when the key is missing. The unboxing cast requires the stored object to be an
		/// int.
		/// </summary>
		public int ReadOldCoordinatorSerial()
		{
			object o = new object();
			bool ok = false;
			ReadSingleSetting("sOldCoordinatorSerial", "ZalriVia_Settings.dat", ref o, ref ok);
			if (ok)
			{

				return (int)o;
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// Returns 0 when the key is missing. A stored serial of 0 looks the same as a missing one.
		/// </summary>
		public int ReadNewCoordinatorSerial()
		{
			object o = new object();
			bool ok= false;
			ReadSingleSetting("sNewCoordinatorSerial", "ZalriVia_Settings.dat", ref o, ref ok);
			if (ok)
			{

				return (int)o;
			}
			else
			{
				return 0;
			}
		}
		public void StoreCoordinatorRecentlyChanged(bool recentlyChanged)
		{
			StoreSingleSetting("sCoordinatorRecentlyChanged", recentlyChanged, "ZalriVia_Settings.dat", ref bOperationSuccessful);
		}
		public void WriteShowStoreButton(bool show)
		{
			StoreSingleSetting("ShowStoreButton", show, "ZalriVia_Settings.dat", ref bOperationSuccessful);
		}
		/// <summary>
		/// The local flag hides the field, so this read does not change bOperationSuccessful.
		/// Because &amp;&amp; short-circuits, the cast runs only after a successful read, and a
		/// missing key gives false.
		/// </summary>
		public bool ReadShowStoreButton()
		{
			bool bOperationSuccessful = false;
			object o = new object();

			ReadSingleSetting("ShowStoreButton", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			return bOperationSuccessful && (bool)o;
		}
		public void WriteShowAutoStoreButton(bool show)
		{
			StoreSingleSetting("ShowAutoStoreButton", show, "ZalriVia_Settings.dat", ref bOperationSuccessful);
		}
		/// <summary>
		/// Same pattern as ReadShowStoreButton: a missing key gives false, and the shared flag is
		/// left unchanged.
		/// </summary>
		public bool ReadShowAutoStoreButton()
		{
			bool bOperationSuccessful = false;
			object o = new object();

			ReadSingleSetting("ShowAutoStoreButton", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			return bOperationSuccessful && (bool)o;
		}
		public void WriteShowAlignButton(bool show)
		{
			StoreSingleSetting("ShowAlignButton", show, "ZalriVia_Settings.dat", ref bOperationSuccessful);
		}
		/// <summary>
		/// A missing key gives false. The cast to bool needs the stored value to be a boxed bool.
		/// </summary>
		public bool ReadShowAlignButton()
		{
			bool bOperationSuccessful = false;
			object o = new object();

			ReadSingleSetting("ShowAlignButton", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			return bOperationSuccessful && (bool)o;
		}
		public void WriteShowZoomButton(bool show)
		{
			StoreSingleSetting("ShowZoomButton", show, "ZalriVia_Settings.dat", ref bOperationSuccessful);
		}
		/// <summary>
		/// A missing key gives false. The shared success field is not changed by this read.
		/// </summary>
		public bool ReadShowZoomButton()
		{
			bool bOperationSuccessful = false;
			object o = new object();

			ReadSingleSetting("ShowZoomButton", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			return bOperationSuccessful && (bool)o;
		}
		public void WriteShowLastInfoButton(bool show)
		{
			StoreSingleSetting("ShowLastInfoButton", show, "ZalriVia_Settings.dat", ref bOperationSuccessful);
		}
		/// <summary>
		/// A missing key gives false. The shared success field is not changed by this read.
		/// </summary>
		public bool ReadShowLastInfoButton()
		{
			bool bOperationSuccessful = false;
			object o = new object();

			ReadSingleSetting("ShowLastInfoButton", "ZalriVia_Settings.dat", ref o, ref bOperationSuccessful);
			return bOperationSuccessful && (bool)o;
		}

		/// <summary>
		/// Reads from the machine's own file. It returns false both when the name cannot be
		/// resolved and when the key is missing.
		/// </summary>
		public bool ReadCoordinateControlledMachine(string machineName)
		{
			object o = new object();
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (!bOperationSuccessful)
				return false;

			ReadSingleSetting("sCoordinateControlledMachine", VALUE_DPS_CurrentExcavatorFileName, ref o, ref bOperationSuccessful);
			if (bOperationSuccessful)
				return GetBooleanFromObject(o);

			return false;
		}
		/// <summary>
		/// Writes nothing when the machine name cannot be resolved, and the caller is not told.
		/// </summary>
		public void StoreCoordinateControlledMachine(string machineName, bool controlled)
		{
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (bOperationSuccessful)
				StoreSingleSetting("sCoordinateControlledMachine", controlled, VALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);
		}

		/// <summary>
		/// Resolving the bucket overwrites the shared sKEY_BucketName and iBucketIDnumber fields.
		/// The read uses the current machine file held in sVALUE_DPS_CurrentExcavatorFileName, not
		/// a file chosen by argument. For a bucket key "B1", the setting key is
		/// "Buckets\\B1sCoordinateControlledBucket".
		/// </summary>
		public bool ReadCoordinateControlledBucket(string bucketName)
		{
			object o = new object();

			bOperationSuccessful = GetBucketKeyAndIDnumber(bucketName, ref sKEY_BucketName, ref iBucketIDnumber);
			if (!bOperationSuccessful)
				return false;

			ReadSingleSetting("Buckets\\" + sKEY_BucketName + "sCoordinateControlledBucket", this.sVALUE_DPS_CurrentExcavatorFileName, ref o, ref bOperationSuccessful);
			if (bOperationSuccessful)
				return GetBooleanFromObject(o);

			return false;
		}
		/// <summary>
		/// Writes to the current machine file held in the field, using the same key layout as
		/// ReadCoordinateControlledBucket.
		/// </summary>
		public void StoreCoordinateControlledBucket(string bucketName, bool iD)
		{
			bOperationSuccessful = GetBucketKeyAndIDnumber(bucketName, ref sKEY_BucketName, ref iBucketIDnumber);
			if (bOperationSuccessful)
				StoreSingleSetting("Buckets\\" + sKEY_BucketName + "sCoordinateControlledBucket", iD, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);
		}

		/// <summary>
		/// Returns 0 when the machine cannot be resolved or the key is missing. The unboxing cast
		/// needs a stored long; an int would throw.
		/// </summary>
		public long ReadNavigationSystemIDOnDPOffice(string machineName)
		{
			object o = new object();
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (!bOperationSuccessful)
				return 0;

			ReadSingleSetting("sNavigationSystemIDOnDPOffice", VALUE_DPS_CurrentExcavatorFileName, ref o, ref bOperationSuccessful);
			if (bOperationSuccessful)
				return (long)o;

			return 0;
		}

		/// <summary>
		/// The value is written to the machine's own file only when the name resolves.
		/// </summary>
		public void StoreNavigationSystemIDOnDPOffice(string machineName, long machineSystemID)
		{
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (bOperationSuccessful)
				StoreSingleSetting("sNavigationSystemIDOnDPOffice", machineSystemID, VALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);
		}

		/// <summary>
		/// Returns 0 on failure, which looks the same as a stored 0. The stored object must be a
		/// boxed ushort.
		/// </summary>
		public ushort ReadHarvesterMaxAdc(string machineName)
		{
			object o = new object();
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (!bOperationSuccessful)
				return 0;

			ReadSingleSetting("sHarvesterMaxAdc", VALUE_DPS_CurrentExcavatorFileName, ref o, ref bOperationSuccessful);
			if (bOperationSuccessful)
				return (ushort)o;

			return 0;
		}

		/// <summary>
		/// Returns 0 on failure. The unboxing cast needs a stored float; a double would throw.
		/// </summary>
		public float ReadHarvesterArmLengthWhenCalibrating(string machineName)
		{
			object o = new object();
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (!bOperationSuccessful)
				return 0;

			ReadSingleSetting("sHarvesterArmLengthWhenCalibrating", VALUE_DPS_CurrentExcavatorFileName, ref o, ref bOperationSuccessful);
			if (bOperationSuccessful)
				return (float)o;

			return 0;
		}

		/// <summary>
		/// Stores the float passed in machineSystemID under the arm-length key in the machine's
		/// file.
		/// </summary>
		public void StoreHarvesterArmLengthWhenCalibrating(string machineName, float machineSystemID)
		{
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (bOperationSuccessful)
				StoreSingleSetting("sHarvesterArmLengthWhenCalibrating", machineSystemID, VALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);
		}

		/// <summary>
		/// Stores the ushort passed in machineSystemID. Its type must stay ushort to match the cast
		/// in ReadHarvesterMaxAdc.
		/// </summary>
		public void StoreHarvesterMaxAdc(string machineName, ushort machineSystemID)
		{
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (bOperationSuccessful)
				StoreSingleSetting("sHarvesterMaxAdc", machineSystemID, VALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);
		}

		/// <summary>
		/// Returns 0 when the name cannot be resolved or the key is missing. The stored object must
		/// be a ushort.
		/// </summary>
		public ushort ReadHarvesterForwardAdc(string machineName)
		{
			object o = new object();
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (!bOperationSuccessful)
				return 0;

			ReadSingleSetting("sHarvesterForwardAdc", VALUE_DPS_CurrentExcavatorFileName, ref o, ref bOperationSuccessful);
			if (bOperationSuccessful)
				return (ushort)o;

			return 0;
		}

		/// <summary>
		/// Writes nothing when the machine name cannot be resolved.
		/// </summary>
		public void StoreHarvesterForwardAdc(string machineName, ushort machineSystemID)
		{
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (bOperationSuccessful)
				StoreSingleSetting("sHarvesterForwardAdc", machineSystemID, VALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);
		}

		/// <summary>
		/// Returns 0 when the name cannot be resolved or the key is missing. The stored object must
		/// be a ushort.
		/// </summary>
		public ushort ReadHarvesterSidewaysAdc(string machineName)
		{
			object o = new object();
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (!bOperationSuccessful)
				return 0;

			ReadSingleSetting("sHarvesterSidewaysAdc", VALUE_DPS_CurrentExcavatorFileName, ref o, ref bOperationSuccessful);
			if (bOperationSuccessful)
				return (ushort)o;

			return 0;
		}

		/// <summary>
		/// Writes nothing when the machine name cannot be resolved.
		/// </summary>
		public void StoreHarvesterSidewaysAdc(string machineName, ushort machineSystemID)
		{
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (bOperationSuccessful)
				StoreSingleSetting("sHarvesterSidewaysAdc", machineSystemID, VALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);
		}

		/// <summary>
		/// Returns 0 when the name cannot be resolved or the key is missing, so a stored minimum of
		/// 0 looks the same as a missing one.
		/// </summary>
		public ushort ReadHarvesterMinAdc(string machineName)
		{
			object o = new object();
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (!bOperationSuccessful)
				return 0;

			ReadSingleSetting("sHarvesterMinAdc", VALUE_DPS_CurrentExcavatorFileName, ref o, ref bOperationSuccessful);
			if (bOperationSuccessful)
				return (ushort)o;

			return 0;
		}

		/// <summary>
		/// Writes nothing when the machine name cannot be resolved.
		/// </summary>
		public void StoreHarvesterMinAdc(string machineName, ushort machineSystemID)
		{
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (bOperationSuccessful)
				StoreSingleSetting("sHarvesterMinAdc", machineSystemID, VALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);
		}

		/// <summary>
		/// Returns 0 on failure. The stored object must be a boxed float to match
		/// StoreHarvesterAngleArmOut.
		/// </summary>
		public float ReadHarvesterAngleArmOut(string machineName)
		{
			object o = new object();
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (!bOperationSuccessful)
				return 0;

			ReadSingleSetting("sHarvesterAngleArmOut", VALUE_DPS_CurrentExcavatorFileName, ref o, ref bOperationSuccessful);
			if (bOperationSuccessful)
				return (float)o;

			return 0;
		}

		/// <summary>
		/// Writes the float to the machine's own file only when the name resolves.
		/// </summary>
		public void StoreHarvesterAngleArmOut(string machineName, float machineSystemID)
		{
			string VALUE_DPS_CurrentExcavatorFileName = "";

			bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
			if (bOperationSuccessful)
				StoreSingleSetting("sHarvesterAngleArmOut", machineSystemID, VALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);
		}

	}
}
