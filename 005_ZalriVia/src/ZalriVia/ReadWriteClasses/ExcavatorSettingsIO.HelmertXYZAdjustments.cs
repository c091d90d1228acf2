/*
 * Saves and loads named coordinate-adjustment setups in one settings file, ZalriVia_Settings.dat,
 * as separate keyed entries: Helmert transforms (2D or seven-parameter), XYZ shifts, horizontal
 * and vertical adjustments, plus per-geoid row counts and geoid file paths. Each kind keeps a
 * names list, a "current" entry and per-name parameter keys built by joining the name with fixed
 * text. Creating an entry appends its name to the list, writes its parameters and then makes it
 * current. Making an entry current also copies its name into the caller's position-system struct
 * and passes that struct on to CreateNewPositionSystemOrStoreExisting. Every call reports through
 * the shared static bOperationSuccessful flag, which each settings call overwrites, and failed
 * reads fall back to defaults such as "sNone", an empty array or a new parameter struct.
 */
using System;

using System.Xml.Serialization;
using System.Data;
using OpenNETCF;

using TorlaLin.ReadWriteClasses;

using TorlaLin.Mathematics;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace ZalriVia.ReadWriteClasses
{
	public partial class ExcavatorSettingsIO
	{

		/// <summary>
		/// Stores the row count under a key made from the geoid name, so each geoid keeps its own
		/// count. For the name "N1" the key is "sNumberOfRowsGeoidFileNameN1". The result is the
		/// shared flag as left by this single write.
		/// </summary>
		public bool WriteNumberOfRowsGeoid(string sGeoidNameIncoming, int sNumberOfRowsGeoidIncoming)
		{
			StoreSingleSetting("sNumberOfRowsGeoidFileName" + sGeoidNameIncoming, sNumberOfRowsGeoidIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
			if (bOperationSuccessful)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Looks up the count under the per-geoid key first and falls back to the bare key without
		/// a name suffix if that read fails. If neither key can be read, the result is 0.
		/// </summary>
		public int ReadNumberOfRowsGeoid(string sGeoidNameIncoming)
		{
			object number = new object();
			ReadSingleSetting("sNumberOfRowsGeoidFileName" + sGeoidNameIncoming, "ZalriVia_Settings.dat", ref number, ref ExcavatorSettingsIO.bOperationSuccessful);
			if (bOperationSuccessful)
			{
				try
				{
					// The unbox succeeds only if the stored value comes back as a boxed int. Any
					// other type throws, and the catch turns that into 0.
					return (int)number;
				}
				catch (Exception exc)
				{
					exc.ToString();
					return 0;
				}
			}
			else
			{
				// Fallback read. For the name "N1", the key "sNumberOfRowsGeoidFileNameN1" is
				// tried first and "sNumberOfRowsGeoidFileName" second, so a count stored without a
				// name can serve every geoid that lacks its own count.
				ReadSingleSetting("sNumberOfRowsGeoidFileName", "ZalriVia_Settings.dat", ref number, ref ExcavatorSettingsIO.bOperationSuccessful);
				if (bOperationSuccessful)
				{
					try
					{
						return (int)number;
					}
					catch (Exception exc)
					{
						exc.ToString();
						return 0;
					}
				}
				else
				{
					return 0;
				}

			}
		}

		/// <summary>
		/// Builds a per-column key by appending the column number to fixed text, so column 3 gives
		/// "sLatitudesColumns3". The longitude and height builders below follow the same pattern.
		/// </summary>
		string CreateKeysGeoidLatitude(int iColumnNumber)
		{
			return "sLatitudesColumns" + iColumnNumber.ToString();
		}
		string CreateKeysGeoidLongitude(int iColumnNumber)
		{
			return "sLongitudesColumns" + iColumnNumber.ToString();
		}
		string CreateKeysGeoidHeight(int iColumnNumber)
		{
			return "sHeightsColumns" + iColumnNumber.ToString();
		}

		/// <summary>
		/// Joins the geoid directory, the name and the ".geoid" extension, so the name "N1" gives
		/// ...\Geoids\N1.geoid. The name is used as it stands, with no check for separators or
		/// invalid characters.
		/// </summary>
		public string GetGeoidFilePath(string sGeoidNameIncoming)
		{
			return GetGeoidDirectoryPath() + sGeoidNameIncoming + ".geoid";
		}
		public string GetGeoidDirectoryPath()
		{
			// Assumes ZalriViaFolderPath ends with a separator, since the folder name is joined by
			// plain concatenation.
			return HashTableHandler.ZalriViaFolderPath + "Geoids\\";
		}


		#region Geoid

		/// <summary>
		/// Makes the named Helmert current. The struct and form are updated only after the
		/// "sCurrentHelmert" write succeeds. On failure the struct keeps its old sHelmert value and
		/// false is returned.
		/// </summary>
		public bool StoreCurrentHelmert(string sHelmertNameIncoming, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			StoreSingleSetting("sCurrentHelmert", sHelmertNameIncoming, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			if (bOperationSuccessful)
			{
				// posStructIncoming is passed by ref, so the caller's struct also ends up holding
				// the new Helmert name.
				posStructIncoming.sHelmert = sHelmertNameIncoming;
				mainMenuFormIncoming.ex.CreateNewPositionSystemOrStoreExisting(posStructIncoming, mainMenuFormIncoming, false);

				// The returned value is the shared flag, which the
				// CreateNewPositionSystemOrStoreExisting call above is free to change.
				return bOperationSuccessful;
			}

			if (DebuggingToggler.bDEBUG_SCE)
				Console.WriteLine("\nStoreCurrentGeoid(): StoreSingleSetting() failed.");
			return false;
		}


		/// <summary>
		/// Returns the stored current name, or "sNone" if the read fails. The catch also covers a
		/// stored value that is not a string, because the cast then throws.
		/// </summary>
		public string ReadCurrentHelmert()
		{
			object oGeoidName = new object();
			try
			{
				ReadSingleSetting("sCurrentHelmert", "ZalriVia_Settings.dat", ref oGeoidName, ref ExcavatorSettingsIO.bOperationSuccessful);
				if (bOperationSuccessful)
					return (string)oGeoidName;
				else
					return "sNone";
			}
			catch
			{
				return "sNone";
			}
		}

		/// <summary>
		/// Returns the stored list of Helmert names. When the key cannot be read or does not hold a
		/// string array, an empty array comes back instead, so callers can index and loop without a
		/// null check.
		/// </summary>
		public string[] GetAllHelmertNames()
		{
			object oHelmertNames = new object();
			try
			{
				ReadSingleSetting("sHelmertnames", "ZalriVia_Settings.dat", ref oHelmertNames, ref ExcavatorSettingsIO.bOperationSuccessful);
				if (bOperationSuccessful)
					return (string[])oHelmertNames;
				else
					return (new string[0]);
			}
			catch
			{
				return (new string[0]);
			}
		}

		/// <summary>
		/// Deletes a previously defined helmert
		/// </summary>
		/// <param name="sHelmertName"></param>
		public void DeleteHelmert(string sHelmertName, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			// Removes the name from the list and writes the shortened list back before checking
			// whether the deleted entry was current. The replacement chosen below therefore comes
			// from the list that no longer holds it.
			string[] sNewHelmertList = UsefulArrayMethods.DeleteItemsThatsEqual(sHelmertName, GetAllHelmertNames());
			StoreSingleSetting("sHelmertnames", sNewHelmertList, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			// The current Helmert moves only when the deleted entry was the current one. For the
			// list [A, B, C] with A current, deleting A leaves [B, C] and makes B current.
			// Deleting the only entry sets "sNone".
			if (sHelmertName == ReadCurrentHelmert())
			{
				if (sNewHelmertList.Length > 0)
				{
					StoreCurrentHelmert(sNewHelmertList[0], ref posStructIncoming, mainMenuFormIncoming);
				}
				else
				{
					StoreCurrentHelmert("sNone", ref posStructIncoming, mainMenuFormIncoming);
				}
			}
		}

        /// <summary>
        /// Creates a 2D Helmert. The steps run in a fixed order: append the name to the list, store
        /// the type, store the four parameters, and then make the new entry current through
        /// StoreCurrentHelmert.
        /// </summary>
        public bool CreateNewHelmert(string sHelmertNameIncoming, ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert typeOfHelmertIncoming, TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation.Helmert2DParameters helmert2DIncoming, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            string[] sNewHelmertList = GetAllHelmertNames();
            sNewHelmertList = UsefulArrayMethods.ExpandArray(sNewHelmertList, sHelmertNameIncoming);
			StoreSingleSetting("sHelmertnames", sNewHelmertList, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			// The type is keyed as name + "sTypeOfHelmert". ReadTypeOfHelmert uses that entry to
			// decide whether the 2D or the seven-parameter keys apply to a given name.
			StoreSingleSetting(sHelmertNameIncoming + "sTypeOfHelmert", typeOfHelmertIncoming, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			StoreHelmert2D(sHelmertNameIncoming,helmert2DIncoming);
			
			StoreCurrentHelmert(sHelmertNameIncoming, ref posStructIncoming, mainMenuFormIncoming);

            // Only the last call's outcome is returned here, because each store overwrites the
            // shared flag. A failed list write earlier in this method is not reported separately.
            return bOperationSuccessful;
        }

		/// <summary>
		/// Seven-parameter overload of CreateNewHelmert. It follows the same order as the 2D
		/// version but writes the parameters through StoreHelmertSevenPoint, which also stores the
		/// OnLocalCoordinates flag.
		/// </summary>
		public bool CreateNewHelmert(string sHelmertNameIncoming, ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert typeOfHelmertIncoming, TorlaLin.Mathematics.LocalTransformations.HelmertTransformation.Helmert3DParameters helmert3DIncoming, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			string[] sNewHelmertList = GetAllHelmertNames();
			sNewHelmertList = UsefulArrayMethods.ExpandArray(sNewHelmertList, sHelmertNameIncoming);
			StoreSingleSetting("sHelmertnames", sNewHelmertList, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			StoreSingleSetting(sHelmertNameIncoming + "sTypeOfHelmert", typeOfHelmertIncoming, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			StoreHelmertSevenPoint(sHelmertNameIncoming, helmert3DIncoming);

			StoreCurrentHelmert(sHelmertNameIncoming, ref posStructIncoming, mainMenuFormIncoming);

			return bOperationSuccessful;
		}

		/// <summary>
		/// If the type entry is missing, unreadable or of the wrong type, this returns
		/// SevenParameters, so such a name is treated as a seven-parameter Helmert.
		/// </summary>
		public ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert ReadTypeOfHelmert(string sHelmertNameIncoming)
		{
			object typeOfHelmert = new object();
			try
			{
				ReadSingleSetting(sHelmertNameIncoming + "sTypeOfHelmert", "ZalriVia_Settings.dat", ref typeOfHelmert, ref ExcavatorSettingsIO.bOperationSuccessful);
				if (bOperationSuccessful)
					return (ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert)typeOfHelmert;
				else
					return ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert.SevenParameters;
			}
			catch
			{
				return ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert.SevenParameters;
			}
		}

        /// <summary>
        /// Writes the four 2D parameters in one StoreMultipleSettings call. The value indices must
        /// line up with the key order from GetKeysHelmert2D.
        /// </summary>
        public bool StoreHelmert2D(string sHelmertNameIncoming, TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation.Helmert2DParameters helmert2DIncoming)
        {
            string[] keys = GetKeysHelmert2D(sHelmertNameIncoming);
            // Index order is northing, easting, rotation, scale. ReadHelmert2D reads back by the
            // same indices, so reordering either side swaps fields.
            object[] values = new object[4];
            values.SetValue(helmert2DIncoming.dNorthing, 0);
            values.SetValue(helmert2DIncoming.dEasting, 1);
            values.SetValue(helmert2DIncoming.dRotation, 2);
            values.SetValue(helmert2DIncoming.scaleFactor, 3);
            StoreMultipleSettings(keys, values, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
            if (bOperationSuccessful)
                return bOperationSuccessful;
            else
            {
                if (DebuggingToggler.bDEBUG_SCE)
                    Console.WriteLine("\nStoreCurrentGeoid(): StoreSingleSetting() failed.");
                return false;
            }
        }


        /// <summary>
        /// Reads the four entries and unboxes each one as a double by position. This holds only
        /// when each entry comes back as a boxed double. A failed read returns a
        /// default-constructed struct rather than throwing.
        /// </summary>
        public TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation.Helmert2DParameters ReadHelmert2D(string sHelmertNameIncoming)
        {
            object[] values = new object[0];
            string[] keys = GetKeysHelmert2D(sHelmertNameIncoming);
            ReadMultipleSettings(keys, "ZalriVia_Settings.dat", ref values, ref ExcavatorSettingsIO.bOperationSuccessful);
            if (bOperationSuccessful)
            {
                TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation.Helmert2DParameters helmert2d = new TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation.Helmert2DParameters();
                helmert2d.dNorthing = (double)values.GetValue(0);
                helmert2d.dEasting = (double)values.GetValue(1);
                helmert2d.dRotation = (double)values.GetValue(2);
                helmert2d.scaleFactor = (double)values.GetValue(3);
                return helmert2d;
            }
            else
            {
                return new TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation.Helmert2DParameters();
            }
        }

        /// <summary>
        /// Keys have the form name + "helmert2D_" + field, so the name "H1" gives
        /// "H1helmert2D_northing" and so on. The same name therefore cannot collide with the
        /// seven-point keys, which use a different suffix.
        /// </summary>
        static string[] GetKeysHelmert2D(string sNameIncoming)
        {
			string[] keys = new string[]
				{
					sNameIncoming + "helmert2D_northing",
					sNameIncoming + "helmert2D_easting",
					sNameIncoming + "helmert2D_rotation",
					sNameIncoming + "helmert2D_scale"
				};
			return keys;
        }

		/// <summary>
		/// Writes the seven values with StoreMultipleSettings and then writes OnLocalCoordinates as
		/// its own entry. The returned flag reflects only that second write.
		/// </summary>
		public bool StoreHelmertSevenPoint(string sHelmertNameIncoming, TorlaLin.Mathematics.LocalTransformations.HelmertTransformation.Helmert3DParameters HelmertSevenPointIncoming)
		{
			string[] keys = GetKeysHelmertSevenPoint(sHelmertNameIncoming);
			object[] values = new object[7];
			values.SetValue(HelmertSevenPointIncoming.dX,                0);
			values.SetValue(HelmertSevenPointIncoming.dY,                1);
			values.SetValue(HelmertSevenPointIncoming.dZ,                2);
			values.SetValue(HelmertSevenPointIncoming.rX,                3);
			values.SetValue(HelmertSevenPointIncoming.rY,                4);
			values.SetValue(HelmertSevenPointIncoming.rZ,                5);
			values.SetValue(HelmertSevenPointIncoming.scaleFactor,       6);
			StoreMultipleSettings(keys, values,
				 "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);

			// This key puts the name after the fixed text ("sHelmertOnLocalCoordinates" + name),
			// unlike the parameter keys, which put the name first. The read side must build it the
			// same way.
			StoreSingleSetting("sHelmertOnLocalCoordinates"+ sHelmertNameIncoming,HelmertSevenPointIncoming.OnLocalCoordinates, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			if (bOperationSuccessful)
				return bOperationSuccessful;
			else
			{
				if (DebuggingToggler.bDEBUG_SCE)
					Console.WriteLine("\nStoreCurrentGeoid(): StoreSingleSetting() failed.");
				return false;
			}
		}

		/// <summary>
		/// Stores the ellipsoid under name + "helmertEllipsoid". Exceptions are caught and
		/// discarded, so the caller can learn the outcome only from the shared flag.
		/// </summary>
		public void WriteHelmertEllipsoide(string sHelmertName, Ellipsoid ellipsoidIncoming)
		{
			try
			{
				StoreSingleSetting(sHelmertName + "helmertEllipsoid", ellipsoidIncoming, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			}
			catch (Exception exc)
			{
				exc.ToString();
			}
		}

		/// <summary>
		/// The flag is not checked here. If the read leaves EllipsoidToUse as the plain object it
		/// starts as, or the stored value is another type, the cast throws and GRS1980 is returned.
		/// </summary>
		public Ellipsoid ReadHelmertEllipsoide(string sHelmertName)
		{
			object EllipsoidToUse = new object();
			try
			{
				ReadSingleSetting(sHelmertName + "helmertEllipsoid", "ZalriVia_Settings.dat", ref EllipsoidToUse, ref ExcavatorSettingsIO.bOperationSuccessful);
				return (Ellipsoid)EllipsoidToUse;
			}
			catch (Exception exc)
			{
				exc.ToString();
				return Ellipsoid.GRS1980;
			}
		}

		/// <summary>
		/// Reads the seven values by position, in the same index order StoreHelmertSevenPoint used,
		/// and unboxes each one as a double. OnLocalCoordinates is read from its own key only after
		/// those reads succeed.
		/// </summary>
		public TorlaLin.Mathematics.LocalTransformations.HelmertTransformation.Helmert3DParameters ReadHelmertSevenPointHelmert(string sHelmertNameIncoming)
		{
			object[] values = new object[0];
			string[] keys = GetKeysHelmertSevenPoint(sHelmertNameIncoming);
			ReadMultipleSettings(keys, "ZalriVia_Settings.dat", ref values, ref ExcavatorSettingsIO.bOperationSuccessful);
			if (bOperationSuccessful)
			{
				TorlaLin.Mathematics.LocalTransformations.HelmertTransformation.Helmert3DParameters helmertSevenPoint = new TorlaLin.Mathematics.LocalTransformations.HelmertTransformation.Helmert3DParameters(false, false);
				helmertSevenPoint.dX										= (double)values.GetValue(0);
				helmertSevenPoint.dY										= (double)values.GetValue(1);
				helmertSevenPoint.dZ										= (double)values.GetValue(2);
				helmertSevenPoint.rX										= (double)values.GetValue(3);
				helmertSevenPoint.rY										= (double)values.GetValue(4);
				helmertSevenPoint.rZ										= (double)values.GetValue(5);
				helmertSevenPoint.scaleFactor								= (double)values.GetValue(6);

				// A missing OnLocalCoordinates entry is not an error. The parameters are still
				// returned, with OnLocalCoordinates set to false.
				object setting = new object();
				ReadSingleSetting("sHelmertOnLocalCoordinates" + sHelmertNameIncoming, "ZalriVia_Settings.dat", ref setting, ref ExcavatorSettingsIO.bOperationSuccessful);
				if (bOperationSuccessful)
					helmertSevenPoint.OnLocalCoordinates = GetBooleanFromObject(setting);
				else
					helmertSevenPoint.OnLocalCoordinates = false;
				
				return helmertSevenPoint;
			}
			else
			{
				// If the seven values cannot be read, the result is a freshly constructed
				// Helmert3DParameters with the same constructor arguments as the success path.
				return new TorlaLin.Mathematics.LocalTransformations.HelmertTransformation.Helmert3DParameters(false, false);
			}
		}

		/// <summary>
		/// Seven keys of the form name + "HelmertSevenPoint_" + field. They run in the order of the
		/// dX, dY, dZ, rX, rY, rZ, scaleFactor indices used on both the store and the read side.
		/// </summary>
		static string[] GetKeysHelmertSevenPoint(string sNameIncoming)
		{
			string[] keys = new string[]
					{
						sNameIncoming + "HelmertSevenPoint_northing",
						sNameIncoming + "HelmertSevenPoint_easting",
						sNameIncoming + "HelmertSevenPoint_height",
						sNameIncoming + "HelmertSevenPoint_rot_northing",
						sNameIncoming + "HelmertSevenPoint_rot_easting",
						sNameIncoming + "HelmertSevenPoint_rot_height",
						sNameIncoming + "HelmertSevenPoint_scale"
					};
			return keys;
		}

		#endregion

		#region XYZ

		/// <summary>
		/// Makes the named XYZ shift current. This follows the same sequence as
		/// StoreCurrentHelmert, except that the name is copied into sXYZ on the caller's struct.
		/// </summary>
		public bool StoreCurrentXYZ(string sXYZNameIncoming, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			StoreSingleSetting("sCurrentXYZ", sXYZNameIncoming, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			if (bOperationSuccessful)
			{
				posStructIncoming.sXYZ = sXYZNameIncoming;
				mainMenuFormIncoming.ex.CreateNewPositionSystemOrStoreExisting(posStructIncoming, mainMenuFormIncoming, false);

				return bOperationSuccessful;
			}

			if (DebuggingToggler.bDEBUG_SCE)
				Console.WriteLine("\nStoreCurrentGeoid(): StoreSingleSetting() failed.");
			return false;

		}

		/// <summary>
		/// Returns the current XYZ name, or "sNone" when the entry is missing or not a string.
		/// </summary>
		public string ReadCurrentXYZ()
		{
			object oGeoidName = new object();
			try
			{
				ReadSingleSetting("sCurrentXYZ", "ZalriVia_Settings.dat", ref oGeoidName, ref ExcavatorSettingsIO.bOperationSuccessful);
				if (bOperationSuccessful)
					return (string)oGeoidName;
				else
					return "sNone";
			}
			catch
			{
				return "sNone";
			}
		}

		/// <summary>
		/// Returns the stored XYZ names, or an empty array when the key is missing or holds
		/// something other than a string array.
		/// </summary>
		public string[] GetAllXYZNames()
		{
			object oXYZNames = new object();
			try
			{
				ReadSingleSetting("sXYZnames", "ZalriVia_Settings.dat", ref oXYZNames, ref ExcavatorSettingsIO.bOperationSuccessful);
				if (bOperationSuccessful)
					return (string[])oXYZNames;
				else
					return (new string[0]);
			}
			catch
			{
				return (new string[0]);
			}
		}

		/// <summary>
		/// Deletes a previously defined XYZ
		/// </summary>
		/// <param name="sXYZName"></param>
		public void DeleteXYZ(string sXYZName, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			// The shortened list is saved first. If the deleted name was current, the first
			// remaining name becomes current, or "sNone" when the list is now empty.
			string[] sNewXYZList = UsefulArrayMethods.DeleteItemsThatsEqual(sXYZName, GetAllXYZNames());
			StoreSingleSetting("sXYZnames", sNewXYZList, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			if (sXYZName == ReadCurrentXYZ())
			{
				if (sNewXYZList.Length > 0)
				{
					StoreCurrentXYZ(sNewXYZList[0], ref posStructIncoming, mainMenuFormIncoming);
				}
				else
				{
					StoreCurrentXYZ("sNone", ref posStructIncoming, mainMenuFormIncoming);
				}
			}
		}

		/// <summary>
		/// Creates an XYZ shift: append the name, store the three coordinates, then make the entry
		/// current. The returned flag comes only from the final settings call made along that path.
		/// </summary>
		public bool CreateNewXYZ(string sXYZNameIncoming, TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters XYZIncoming, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			string[] sNewXYZList = GetAllXYZNames();
			sNewXYZList = UsefulArrayMethods.ExpandArray(sNewXYZList, sXYZNameIncoming);
			StoreSingleSetting("sXYZnames", sNewXYZList, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			StoreXYZ(sXYZNameIncoming, XYZIncoming);

			StoreCurrentXYZ(sXYZNameIncoming, ref posStructIncoming, mainMenuFormIncoming);

			return bOperationSuccessful;
		}

		/// <summary>
		/// Stores the X, Y and Z components of dCoordinates at indices 0 to 2. GetKeysXYZ pairs
		/// these with the northing, easting and height keys.
		/// </summary>
		public bool StoreXYZ(string sXYZNameIncoming, TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters XYZIncoming)
		{
			string[] keys = GetKeysXYZ(sXYZNameIncoming);
			object[] values = new object[3];
			values.SetValue(XYZIncoming.dCoordinates.X, 0);
			values.SetValue(XYZIncoming.dCoordinates.Y, 1);
			values.SetValue(XYZIncoming.dCoordinates.Z, 2);
			StoreMultipleSettings(keys, values, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			if (bOperationSuccessful)
				return bOperationSuccessful;
			else
			{
				if (DebuggingToggler.bDEBUG_SCE)
					Console.WriteLine("\nStoreCurrentGeoid(): StoreSingleSetting() failed.");
				return false;
			}
		}


		/// <summary>
		/// Reads the three coordinates back by index and unboxes each one as a double. If the read
		/// fails, a default XYZParameters is returned.
		/// </summary>
		public TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters ReadXYZ(string sXYZNameIncoming)
		{
			object[] values = new object[0];
			string[] keys = GetKeysXYZ(sXYZNameIncoming);
			ReadMultipleSettings(keys, "ZalriVia_Settings.dat", ref values, ref ExcavatorSettingsIO.bOperationSuccessful);
			if (bOperationSuccessful)
			{
				TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters xyz = new TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters();
				xyz.dCoordinates.X = (double)values.GetValue(0);
				xyz.dCoordinates.Y = (double)values.GetValue(1);
				xyz.dCoordinates.Z = (double)values.GetValue(2);
				return xyz;
			}
			else
			{
				return new TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters();
			}
		}

		/// <summary>
		/// X is stored under "XYZ_northing", Y under "XYZ_easting" and Z under "XYZ_height". Both
		/// StoreXYZ and ReadXYZ depend on this fixed pairing.
		/// </summary>
		static string[] GetKeysXYZ(string sNameIncoming)
		{
			string[] keys = new string[]
					{
						sNameIncoming + "XYZ_northing",
						sNameIncoming + "XYZ_easting",
						sNameIncoming + "XYZ_height"
					};
			return keys;
		}
		#endregion

		#region HorizontalAdjustment

		/// <summary>
		/// Makes the named horizontal adjustment current. The name is copied into
		/// HorizontalAdjustmentName on the caller's struct, and that struct is passed on only if
		/// the "sCurrentHorizontalAdjustment" write succeeds.
		/// </summary>
		public bool StoreCurrentHorizontalAdjustment(string sHorizontalAdjustmentNameIncoming, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			StoreSingleSetting("sCurrentHorizontalAdjustment", sHorizontalAdjustmentNameIncoming, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			if (bOperationSuccessful)
			{
				posStructIncoming.HorizontalAdjustmentName = sHorizontalAdjustmentNameIncoming;
				mainMenuFormIncoming.ex.CreateNewPositionSystemOrStoreExisting(posStructIncoming, mainMenuFormIncoming, false);

				return bOperationSuccessful;
			}

			if (DebuggingToggler.bDEBUG_SCE)
				Console.WriteLine("\nStoreCurrentGeoid(): StoreSingleSetting() failed.");
			return false;

		}

		/// <summary>
		/// Returns the current horizontal adjustment name, or "sNone" when the entry cannot be read
		/// or is not a string.
		/// </summary>
		public string ReadCurrentHorizontalAdjustment()
		{
			object oGeoidName = new object();
			try
			{
				ReadSingleSetting("sCurrentHorizontalAdjustment", "ZalriVia_Settings.dat", ref oGeoidName, ref ExcavatorSettingsIO.bOperationSuccessful);
				if (bOperationSuccessful)
					return (string)oGeoidName;
				else
					return "sNone";
			}
			catch
			{
				return "sNone";
			}
		}

		/// <summary>
		/// Returns the stored horizontal adjustment names, falling back to an empty array on a
		/// failed read or a wrong stored type.
		/// </summary>
		public string[] GetAllHorizontalAdjustmentNames()
		{
			object oHorizontalAdjustmentNames = new object();
			try
			{
				ReadSingleSetting("sHorizontalAdjustmentnames", "ZalriVia_Settings.dat", ref oHorizontalAdjustmentNames, ref ExcavatorSettingsIO.bOperationSuccessful);
				if (bOperationSuccessful)
					return (string[])oHorizontalAdjustmentNames;
				else
					return (new string[0]);
			}
			catch
			{
				return (new string[0]);
			}
		}

		/// <summary>
		/// Deletes a previously defined horizontal adjustment
		/// </summary>
		/// <param name="sHorizontalAdjustmentName"></param>
		public void DeleteHorizontalAdjustment(string sHorizontalAdjustmentName, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			// Same delete rule as for Helmerts: the list is rewritten without the name, and if
			// that name was current, the first remaining entry or "sNone" takes its place.
			string[] sNewHorizontalAdjustmentList = UsefulArrayMethods.DeleteItemsThatsEqual(sHorizontalAdjustmentName, GetAllHorizontalAdjustmentNames());
			StoreSingleSetting("sHorizontalAdjustmentnames", sNewHorizontalAdjustmentList, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			if (sHorizontalAdjustmentName == ReadCurrentHorizontalAdjustment())
			{
				if (sNewHorizontalAdjustmentList.Length > 0)
				{
					StoreCurrentHorizontalAdjustment(sNewHorizontalAdjustmentList[0], ref posStructIncoming, mainMenuFormIncoming);
				}
				else
				{
					StoreCurrentHorizontalAdjustment("sNone", ref posStructIncoming, mainMenuFormIncoming);
				}
			}
		}

		/// <summary>
		/// Appends the name, stores the six parameters, then makes the entry current. Only the last
		/// settings call decides the returned flag.
		/// </summary>
		public bool CreateNewHorizontalAdjustment(string sHorizontalAdjustmentNameIncoming, TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings.NewHorizontalAdjustment.HorizontalAdjustmentParameters horizontalAdjustmentParameters, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			string[] sNewHorizontalAdjustmentList = GetAllHorizontalAdjustmentNames();
			sNewHorizontalAdjustmentList = UsefulArrayMethods.ExpandArray(sNewHorizontalAdjustmentList, sHorizontalAdjustmentNameIncoming);
			StoreSingleSetting("sHorizontalAdjustmentnames", sNewHorizontalAdjustmentList, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			StoreHorizontalAdjustment(sHorizontalAdjustmentNameIncoming, horizontalAdjustmentParameters);

			StoreCurrentHorizontalAdjustment(sHorizontalAdjustmentNameIncoming, ref posStructIncoming, mainMenuFormIncoming);

			return bOperationSuccessful;
		}

		/// <summary>
		/// Stores origin north and east, translation north and east, rotation and scale at indices
		/// 0 to 5. ReadHorizontalAdjustment reads these back by the same indices.
		/// </summary>
		public bool StoreHorizontalAdjustment(string sHorizontalAdjustmentNameIncoming, TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings.NewHorizontalAdjustment.HorizontalAdjustmentParameters HorizontalAdjustmentIncoming)
		{
			string[] keys = GetKeysHorizontalAdjustment(sHorizontalAdjustmentNameIncoming);
			object[] values = new object[6];
			values.SetValue(HorizontalAdjustmentIncoming.OriginNorth, 0);
			values.SetValue(HorizontalAdjustmentIncoming.OriginEast, 1);
			values.SetValue(HorizontalAdjustmentIncoming.TranslationNorth, 2);
			values.SetValue(HorizontalAdjustmentIncoming.TranslationEast, 3);
			values.SetValue(HorizontalAdjustmentIncoming.RotationAboutOrigin, 4);
			values.SetValue(HorizontalAdjustmentIncoming.ScaleFactor, 5);
			StoreMultipleSettings(keys, values, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			if (bOperationSuccessful)
				return bOperationSuccessful;
			else
			{
				if (DebuggingToggler.bDEBUG_SCE)
					Console.WriteLine("\nStoreCurrentGeoid(): StoreSingleSetting() failed.");
				return false;
			}
		}

		/// <summary>
		/// Rebuilds the parameters by index from the six keys. On success it also derives the
		/// rotation in radians, which is not stored. A failed read returns a default-constructed
		/// struct.
		/// </summary>
		public TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings.NewHorizontalAdjustment.HorizontalAdjustmentParameters ReadHorizontalAdjustment(string sHorizontalAdjustmentNameIncoming)
		{
			object[] values = new object[0];
			string[] keys = GetKeysHorizontalAdjustment(sHorizontalAdjustmentNameIncoming);
			ReadMultipleSettings(keys, "ZalriVia_Settings.dat", ref values, ref ExcavatorSettingsIO.bOperationSuccessful);
			if (bOperationSuccessful)
			{
				TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings.NewHorizontalAdjustment.HorizontalAdjustmentParameters horizontalAdjustment = new TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings.NewHorizontalAdjustment.HorizontalAdjustmentParameters();
				horizontalAdjustment.OriginNorth = (double)values.GetValue(0);
				horizontalAdjustment.OriginEast = (double)values.GetValue(1);
				horizontalAdjustment.TranslationNorth = (double)values.GetValue(2);
				horizontalAdjustment.TranslationEast = (double)values.GetValue(3);
				horizontalAdjustment.RotationAboutOrigin = (double)values.GetValue(4);
				horizontalAdjustment.ScaleFactor = (double)values.GetValue(5);

				// Degrees to radians by multiplying with 2π/360. For example, a stored rotation of
				// 90 gives 90 × 0.0174533 ≈ 1.5708, which is π/2.
				horizontalAdjustment.RotationAboutOriginRad = horizontalAdjustment.RotationAboutOrigin * ((2.0 * Math.PI) / 360.0);

				return horizontalAdjustment;
			}
			else
			{
				return new TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings.NewHorizontalAdjustment.HorizontalAdjustmentParameters();
			}
		}

		/// <summary>
		/// Unlike the other key builders, these keys put the fixed text
		/// "sHorizontalAdjustMentFileName" first, then the name, then the field. For example, "HA1"
		/// gives "sHorizontalAdjustMentFileNameHA1OriginNorth".
		/// </summary>
		static string[] GetKeysHorizontalAdjustment(string sNameIncoming)
		{
			string[] keys = new string[]
					{
						"sHorizontalAdjustMentFileName" + sNameIncoming + "OriginNorth",
						"sHorizontalAdjustMentFileName" + sNameIncoming + "OriginEast",
						"sHorizontalAdjustMentFileName" + sNameIncoming + "TranslationNorth",
						"sHorizontalAdjustMentFileName" + sNameIncoming + "TranslationEast",
						"sHorizontalAdjustMentFileName" + sNameIncoming + "RotationAboutOrigin",
						"sHorizontalAdjustMentFileName" + sNameIncoming + "ScaleFactor"
					};
			return keys;
		}
		#endregion

		#region VerticalAdjustment

		/// <summary>
		/// Makes the named vertical adjustment current. The name is copied into
		/// VerticalAdjustmentName on the caller's struct once the "sCurrentVerticalAdjustment"
		/// write succeeds.
		/// </summary>
		public bool StoreCurrentVerticalAdjustment(string sVerticalAdjustmentNameIncoming, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			StoreSingleSetting("sCurrentVerticalAdjustment", sVerticalAdjustmentNameIncoming, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			if (bOperationSuccessful)
			{
				posStructIncoming.VerticalAdjustmentName = sVerticalAdjustmentNameIncoming;
				mainMenuFormIncoming.ex.CreateNewPositionSystemOrStoreExisting(posStructIncoming, mainMenuFormIncoming, false);

				return bOperationSuccessful;
			}

			if (DebuggingToggler.bDEBUG_SCE)
				Console.WriteLine("\nStoreCurrentGeoid(): StoreSingleSetting() failed.");
			return false;

		}

		/// <summary>
		/// Returns the current vertical adjustment name, or "sNone" when the read fails or the
		/// value is not a string.
		/// </summary>
		public string ReadCurrentVerticalAdjustment()
		{
			object oGeoidName = new object();
			try
			{
				ReadSingleSetting("sCurrentVerticalAdjustment", "ZalriVia_Settings.dat", ref oGeoidName, ref ExcavatorSettingsIO.bOperationSuccessful);
				if (bOperationSuccessful)
					return (string)oGeoidName;
				else
					return "sNone";
			}
			catch
			{
				return "sNone";
			}
		}

		/// <summary>
		/// Returns the stored vertical adjustment names, or an empty array on a failed read or a
		/// wrong stored type.
		/// </summary>
		public string[] GetAllVerticalAdjustmentNames()
		{
			object oVerticalAdjustmentNames = new object();
			try
			{
				ReadSingleSetting("sVerticalAdjustmentnames", "ZalriVia_Settings.dat", ref oVerticalAdjustmentNames, ref ExcavatorSettingsIO.bOperationSuccessful);
				if (bOperationSuccessful)
					return (string[])oVerticalAdjustmentNames;
				else
					return (new string[0]);
			}
			catch
			{
				return (new string[0]);
			}
		}

		/// <summary>
		/// Deletes a previously defined vertical adjustment
		/// </summary>
		/// <param name="sVerticalAdjustmentName"></param>
		public void DeleteVerticalAdjustment(string sVerticalAdjustmentName, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			// The list is rewritten without the name first. If the deleted name was current, the
			// first remaining entry becomes current, or "sNone" when none remain.
			string[] sNewVerticalAdjustmentList = UsefulArrayMethods.DeleteItemsThatsEqual(sVerticalAdjustmentName, GetAllVerticalAdjustmentNames());
			StoreSingleSetting("sVerticalAdjustmentnames", sNewVerticalAdjustmentList, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			if (sVerticalAdjustmentName == ReadCurrentVerticalAdjustment())
			{
				if (sNewVerticalAdjustmentList.Length > 0)
				{
					StoreCurrentVerticalAdjustment(sNewVerticalAdjustmentList[0], ref posStructIncoming, mainMenuFormIncoming);
				}
				else
				{
					StoreCurrentVerticalAdjustment("sNone", ref posStructIncoming, mainMenuFormIncoming);
				}
			}
		}

		/// <summary>
		/// Appends the name, stores the five parameters, then makes the entry current. The returned
		/// flag reflects only the last settings call made along the way.
		/// </summary>
		public bool CreateNewVerticalAdjustment(string sVerticalAdjustmentNameIncoming, TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment.VerticalAdjustmentParameters verticalAdjustmentParameters, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			string[] sNewVerticalAdjustmentList = GetAllVerticalAdjustmentNames();
			sNewVerticalAdjustmentList = UsefulArrayMethods.ExpandArray(sNewVerticalAdjustmentList, sVerticalAdjustmentNameIncoming);
			StoreSingleSetting("sVerticalAdjustmentnames", sNewVerticalAdjustmentList, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			StoreVerticalAdjustment(sVerticalAdjustmentNameIncoming, verticalAdjustmentParameters);

			StoreCurrentVerticalAdjustment(sVerticalAdjustmentNameIncoming, ref posStructIncoming, mainMenuFormIncoming);

			return bOperationSuccessful;
		}

		/// <summary>
		/// Stores five values: origin north and east, the constant adjustment, and the north and
		/// east slopes in parts per million. GetKeysVerticalAdjustment must supply keys in this
		/// same order.
		/// </summary>
		public bool StoreVerticalAdjustment(string sVerticalAdjustmentNameIncoming, TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment.VerticalAdjustmentParameters VerticalAdjustmentIncoming)
		{
			string[] keys = GetKeysVerticalAdjustment(sVerticalAdjustmentNameIncoming);
			object[] values = new object[5];
			values.SetValue(VerticalAdjustmentIncoming.OriginNorth, 0);
			values.SetValue(VerticalAdjustmentIncoming.OriginEast, 1);
			values.SetValue(VerticalAdjustmentIncoming.ConstantAdjustment, 2);
			values.SetValue(VerticalAdjustmentIncoming.SlopeNorthInPartsPerMillion, 3);
			values.SetValue(VerticalAdjustmentIncoming.SlopeEastInPartsPerMillion, 4);
			StoreMultipleSettings(keys, values, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
			if (bOperationSuccessful)
				return bOperationSuccessful;
			else
			{
				if (DebuggingToggler.bDEBUG_SCE)
					Console.WriteLine("\nStoreCurrentGeoid(): StoreSingleSetting() failed.");
				return false;
			}
		}

		#endregion

	}
}
