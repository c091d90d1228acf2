/*
 * Reads and writes code lists (documentation setups with their column rows), benchmark accuracies
 * and benchmarks in the remote office database, running one named stored procedure per command.
 * Methods without a SqlConnection argument open and dispose their own connection from
 * RemoteDatabaseStrings. Methods that take a SqlConnection expect it to be open already, never
 * open or close it, and dispose each reader before the next command runs on it. Saving a code list
 * either deletes and rewrites its column rows or first creates the setup to get an ID. Resolving a
 * device's benchmark accuracy tries a site link, then a machine link, then the company's first
 * accuracy, and finally records the link.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using ZalriVia.Business.Entities;

namespace ZalriVia.Data.RemoteStorage
{
	/// <summary>
	/// Holds no fields and keeps no state between calls; every member is static.
	/// </summary>
	public class DocumentationOperations
	{
		/// <summary>
		/// Runs a count-style procedure for the name within one company and returns true when any
		/// returned row has a first column above zero; no rows gives false.
		/// </summary>
		public static bool DoesNameExist(long companyID, string name)
		{
			var returnValue = false;

			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("DoesDocumentationNameExist", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;
					conn.Open();

					comm.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;
					comm.Parameters.Add("@VALDocumentationName", SqlDbType.NVarChar).Value = name;

					using (var sqlreader = comm.ExecuteReader())
					{
						while (sqlreader.Read())
						{
							// GetInt32 does no conversion, so the procedure's first column must be
							// an int; a bigint there throws InvalidCastException.
							if (sqlreader.GetInt32(0) > 0)
								returnValue = true;
						}
					}
				}
			}

			return returnValue;
		}

		/// <summary>
		/// For an existing list, every stored column row of its ID is deleted and the whole
		/// in-memory list is written again, so the stored rows end up matching CodeLists exactly.
		/// For a new list, the setup row is created first and its new ID is written back into the
		/// caller's object. Each step uses its own connection and no transaction is opened here, so
		/// a failure in the insert loop keeps whatever earlier steps already did.
		/// </summary>
		public static void InsertOrUpdateCodeList(long companyID, CodeList codeListClassToSave, bool newCodeList)
		{
			if (!newCodeList)
				DeleteDocumentationColumns(codeListClassToSave.ID);
			else
				codeListClassToSave.ID = CreateNewDocumentationSetup(codeListClassToSave.Name, companyID);

			// Must run after the branch above, because every inserted row is keyed by
			// codeListClassToSave.ID, which is only valid for a new list once the setup has been
			// created.
			InsertDocumentationSetupColumns(codeListClassToSave);
		}

		/// <summary>
		/// Builds the parameter set once and only swaps the values per entry, sending one procedure
		/// call per entry over a single connection; an empty CodeLists opens the connection and
		/// sends nothing.
		/// </summary>
		private static void InsertDocumentationSetupColumns(CodeList codeListClassToSave)
		{
			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("InsertDocumentationSetupColumns", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;
					comm.Parameters.Add("@VALDocumentationSetupID", SqlDbType.BigInt).Value = codeListClassToSave.ID;
					comm.Parameters.Add("@VALCategory", SqlDbType.NVarChar);
					comm.Parameters.Add("@ValDescription", SqlDbType.NVarChar);
					comm.Parameters.Add("@ValCode", SqlDbType.NVarChar);
					comm.Parameters.Add("@VALDocumentationType", SqlDbType.SmallInt);
					comm.Parameters.Add("@VALUserComment", SqlDbType.NVarChar);

					conn.Open();

					for (int i = 0; i < codeListClassToSave.CodeLists.Count; i++)
					{
						comm.Parameters["@VALCategory"].Value = codeListClassToSave.CodeLists[i].Category;
						comm.Parameters["@ValDescription"].Value = codeListClassToSave.CodeLists[i].Description;
						comm.Parameters["@ValCode"].Value = codeListClassToSave.CodeLists[i].Code;
						// The enum is stored as a smallint through its underlying number;
						// GetCodeListFromID reads it back with GetInt16, so both sides must keep
						// that width, and a value outside Int16 range throws OverflowException
						// here.
						comm.Parameters["@VALDocumentationType"].Value = System.Convert.ToInt16(codeListClassToSave.CodeLists[i].TypeOfDocumentation);
						comm.Parameters["@VALUserComment"].Value = codeListClassToSave.CodeLists[i].UserComments;

						comm.ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// Inserts the setup header for a company and returns the ID the procedure reports through
		/// its output parameter.
		/// </summary>
		private static long CreateNewDocumentationSetup(string name, long companyID)
		{
			var id = 0L;

			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("CreateNewDocumentationSetup", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;

					conn.Open();

					comm.Parameters.Add("@VAlName", SqlDbType.NVarChar).Value = name;
					comm.Parameters.Add("@ValCompanyIDOwner", SqlDbType.BigInt).Value = companyID;
					comm.Parameters.Add("@VALIdOfInsertion", SqlDbType.BigInt);
					comm.Parameters["@VALIdOfInsertion"].Direction = ParameterDirection.Output;

					comm.ExecuteNonQuery();

					// Output values are only filled in after ExecuteNonQuery finishes; if the
					// procedure leaves the parameter NULL, Convert.ToInt64 on DBNull throws
					// InvalidCastException.
					id = System.Convert.ToInt64(comm.Parameters["@VALIdOfInsertion"].Value);
				}
			}

			return id;
		}

		/// <summary>
		/// Takes the setup ID, not a column ID, and removes the column rows stored under it.
		/// </summary>
		private static void DeleteDocumentationColumns(long documentationID)
		{
			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("DeleteDocumentationColumns", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;

					conn.Open();
					comm.Parameters.Add("@VALID", SqlDbType.BigInt).Value = documentationID;

					comm.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Uses one connection for the whole load: the overload reads the headers, then each header
		/// is replaced by a fully loaded list, so N lists cost N+1 procedure calls. Each reader is
		/// disposed before the next command runs, as the connection serves one open reader at a
		/// time.
		/// </summary>
		public static CodeList[] GetAllCodeLists(long companyID)
		{
			using (var dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				dPOfficeConnection.Open();
				var entireCodeLists = GetAllCodeLists(companyID, dPOfficeConnection);

				// If a header vanished between the two calls, GetCodeListFromID leaves an
				// IdWhenNotSet placeholder in that slot.
				for (int i = 0; i < entireCodeLists.Length; i++)
					entireCodeLists[i] = GetCodeListFromID(entireCodeLists[i].ID, dPOfficeConnection);

				return entireCodeLists;
			}
		}

		/// <summary>
		/// Returns header-only CodeList objects with no column rows, reading column 0 as ID, 1 as
		/// name, 2 as owning company and 3 as last change; no rows gives an empty array.
		/// </summary>
		public static CodeList[] GetAllCodeLists(long companyID, SqlConnection dPOfficeConnection)
		{
			var list = new List<CodeList>();

			using (var comm = new SqlCommand("GetAllDocumentationSetups", dPOfficeConnection))
			{
				comm.CommandType = CommandType.StoredProcedure;
				comm.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;

				using (var sqlreader = comm.ExecuteReader())
				{
					while (sqlreader.Read())
					{
						var codeListClass = new CodeList(sqlreader.GetInt64(0));
						codeListClass.CompanyIDOwner = sqlreader.GetInt64(2);
						codeListClass.Name = sqlreader.GetString(1);
						codeListClass.LastChanged = sqlreader.GetDateTime(3);

						list.Add(codeListClass);
					}
				}
			}

			return list.ToArray();
		}

		/// <summary>
		/// Returns true when any row from the site query has a first int column above zero; no rows
		/// gives false.
		/// </summary>
		public static bool UseCodeList(long siteID, SqlConnection dPOfficeConnection)
		{
			var returnValue = false;

			using (var comm = new SqlCommand("UseCodeList", dPOfficeConnection))
			{
				comm.CommandType = CommandType.StoredProcedure;
				comm.Parameters.Add("@ValSiteId", SqlDbType.BigInt).Value = siteID;

				using (var sqlreader = comm.ExecuteReader())
				{
					while (sqlreader.Read())
					{
						if (sqlreader.GetInt32(0) > 0)
							returnValue = true;
					}
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Every row overwrites the result, so only the last row's timestamp counts; no rows gives
		/// false. For example, utcTimeUpdated 10:00 and a stored 10:05 gives true, while an equal
		/// time gives false. DateTime comparison looks only at ticks and ignores Kind, so both
		/// values must be in the same time zone.
		/// </summary>
		public static bool IsThereANewerCodeList(long siteID, System.DateTime utcTimeUpdated, SqlConnection dPOfficeConnection)
		{
			var returnValue = false;

			using (var comm = new SqlCommand("GetCodeListChanged", dPOfficeConnection))
			{
				comm.CommandType = CommandType.StoredProcedure;
				comm.Parameters.Add("@ValSiteId", SqlDbType.BigInt).Value = siteID;

				using (var sqlreader = comm.ExecuteReader())
				{
					while (sqlreader.Read())
					{
						var codeListLastUpdated = sqlreader.GetDateTime(0);
						returnValue = utcTimeUpdated < codeListLastUpdated;
					}
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Finds the code list ID assigned to the site (the last row wins) and loads that list; a
		/// site with no row gets an empty list whose ID is CodeList.IdWhenNotSet.
		/// </summary>
		public static CodeList GetCodeListFromSite(long siteID, SqlConnection dPOfficeConnection)
		{
			var codeList = new CodeList(CodeList.IdWhenNotSet);
			var useCodeList = false;
			var codeListID = 0L;

			using (var comm = new SqlCommand("GetCodeList", dPOfficeConnection))
			{
				comm.CommandType = CommandType.StoredProcedure;
				comm.Parameters.Add("@VALSiteID", SqlDbType.BigInt).Value = siteID;

				using (var sqlreader = comm.ExecuteReader())
				{
					while (sqlreader.Read())
					{
						codeListID = sqlreader.GetInt64(0);
						useCodeList = true;
					}
				}
			}
			// Runs after the first reader's using block ends, because GetCodeListFromID opens
			// another reader on the same connection.
			if (useCodeList)
				codeList = GetCodeListFromID(codeListID, dPOfficeConnection);

			return codeList;
		}

		/// <summary>
		/// Expects two result sets: the header row first, then one row per column entry. If the
		/// header set is empty, the entries are still added to the IdWhenNotSet placeholder.
		/// </summary>
		public static CodeList GetCodeListFromID(long codeListID, SqlConnection dPOfficeConnection)
		{
			var codeList = new CodeList(CodeList.IdWhenNotSet);

			using (var comm = new SqlCommand("GetCodeListFromID", dPOfficeConnection))
			{
				comm.CommandType = CommandType.StoredProcedure;
				comm.Parameters.Add("@VALCodeListID", SqlDbType.BigInt).Value = codeListID;

				using (var sqlreader = comm.ExecuteReader())
				{
					while (sqlreader.Read())
					{
						codeList = new CodeList(sqlreader.GetInt64(0));
						codeList.CompanyIDOwner = sqlreader.GetInt64(2);
						codeList.Name = sqlreader.GetString(1);
						codeList.LastChanged = sqlreader.GetDateTime(3);
					}

					// Moves past the header set to the column rows; without it the second loop
					// would read nothing more.
					sqlreader.NextResult();

					while (sqlreader.Read())
					{
						var singleCodeList = new CodeList.SingleCodeList();

						singleCodeList.Category = sqlreader.GetString(0);
						singleCodeList.Description = sqlreader.GetString(1);
						singleCodeList.Code = sqlreader.GetString(2);
                        // The smallint is cast to the enum without checking, so an unnamed number
                        // is kept as-is. Every text column read here must be non-NULL, since
                        // GetString throws on a database NULL.
                        singleCodeList.TypeOfDocumentation = (CodeList.TypeOfDocumentation)System.Convert.ToInt32(sqlreader.GetInt16(3));
						singleCodeList.UserComments = sqlreader.GetString(4);

						codeList.Add(singleCodeList);
					}
				}
			}

			return codeList;
		}

		/// <summary>
		/// Returns the last row's code list ID for the site, or 0 when the site has none.
		/// </summary>
		public static long GetCodeListID(long siteID, SqlConnection dPOfficeConnection)
		{
			var codeListID = 0L;

			using (var comm = new SqlCommand("GetCodeListID", dPOfficeConnection))
			{
				comm.CommandType = CommandType.StoredProcedure;
				comm.Parameters.Add("@VALSiteID", SqlDbType.BigInt).Value = siteID;

				using (var sqlreader = comm.ExecuteReader())
				{
					while (sqlreader.Read())
						codeListID = sqlreader.GetInt64(0);
				}
			}

			return codeListID;
		}

		/// <summary>
		/// CompanyID comes from the argument rather than a column. This procedure's columns run 2
		/// approved horizontal, 3 approved vertical, 4 questionable horizontal, 5 questionable
		/// vertical, an order different from the single-accuracy procedures below.
		/// </summary>
		public static BenchmarkAccuracy[] GetBenchmarkAccuracys(long companyID)
		{
			var list = new List<BenchmarkAccuracy>();

			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("GetBenchmarkAccuracys", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;
					conn.Open();

					comm.Parameters.Add("@VAlCompanyID", SqlDbType.BigInt).Value = companyID;

					using (var sqlreader = comm.ExecuteReader())
					{
						while (sqlreader.Read())
						{
							var BenchmarkClassToAdd = new BenchmarkAccuracy(string.Empty);
							BenchmarkClassToAdd.CompanyID = companyID;

							BenchmarkClassToAdd.ID = sqlreader.GetInt64(0);
							BenchmarkClassToAdd.Name = sqlreader.GetString(1);
							BenchmarkClassToAdd.ApprovedHorisontal = sqlreader.GetDouble(2);
							BenchmarkClassToAdd.ApprovedVertical = sqlreader.GetDouble(3);
							BenchmarkClassToAdd.QuestionableHorisontal = sqlreader.GetDouble(4);
							BenchmarkClassToAdd.QuestionableVertical = sqlreader.GetDouble(5);

							list.Add(BenchmarkClassToAdd);
						}
					}
				}
			}

			return list.ToArray();
		}

		/// <summary>
		/// When the company has no accuracies, one named standardName is inserted and used.
		/// Otherwise the site link is tried first, then the machine link. A result is accepted only
		/// if its ID is among the company's accuracies, else the first company accuracy is used.
		/// Example: the company has IDs 4 and 7; the site query gives 7, which is kept. If the site
		/// query gives nothing and the machine query gives 9, accuracy 4 is loaded instead.
		/// </summary>
		public static BenchmarkAccuracy GetBenchmarkAccuracyFromMachineIDNameAndSiteID(string machineName, SiteClass site, long measuringDeviceID, string standardName, SqlConnection dPOfficeConnection)
		{
			var list = new List<BenchmarkAccuracy>();
			// GetBenchmarkAccuracys opens its own connection, so this list does not share
			// dPOfficeConnection.
			list.AddRange(GetBenchmarkAccuracys(site.CompanyID));

			var BenchmarkAccuracy = new BenchmarkAccuracy(standardName);
			BenchmarkAccuracy.CompanyID = site.CompanyID;
			var standardSetUp = false;

			if (list.Count > 0)
			{
				using (var comm = new SqlCommand("GetBenchmarkAccuracyFromMachineIDAndNameAndSiteID", dPOfficeConnection))
				{
					comm.CommandType = CommandType.StoredProcedure;
					comm.Parameters.Add("@VAlMachineName", SqlDbType.NVarChar).Value = machineName;
					comm.Parameters.Add("@VAlMachineID", SqlDbType.BigInt).Value = measuringDeviceID;
					comm.Parameters.Add("@VAlSiteID", SqlDbType.BigInt).Value = site.ID;

					using (var sqlreader = comm.ExecuteReader())
					{
						while (sqlreader.Read())
						{
							standardSetUp = true;
							BenchmarkAccuracy.ID = sqlreader.GetInt64(6);
							BenchmarkAccuracy.ApprovedHorisontal = sqlreader.GetDouble(0);
							BenchmarkAccuracy.ApprovedVertical = sqlreader.GetDouble(1);
							BenchmarkAccuracy.QuestionableVertical = sqlreader.GetDouble(2);
							BenchmarkAccuracy.QuestionableHorisontal = sqlreader.GetDouble(3);
							BenchmarkAccuracy.Name = sqlreader.GetString(4);
							BenchmarkAccuracy.CompanyID = sqlreader.GetInt64(5);
						}
					}

					// Discards the row-found flag from the loop above: only membership in the
					// company list counts, so a linked accuracy whose ID is not in it is rejected.
					standardSetUp = false;
					for (int i = 0; i < list.Count; i++)
					{
						if (list[i].ID == BenchmarkAccuracy.ID)
						{
							standardSetUp = true;
							break;
						}
					}

					if (!standardSetUp)
					{
						// Reuses the command on the same connection after the first reader is
						// disposed; the parameters are cleared because this procedure takes no
						// site ID.
						comm.CommandText = "GetBenchmarkAccuracyFromMachineIDAndName";
						comm.Parameters.Clear();

						comm.CommandType = CommandType.StoredProcedure;
						comm.Parameters.Add("@VAlMachineName", SqlDbType.NVarChar).Value = machineName;
						comm.Parameters.Add("@VAlMachineID", SqlDbType.BigInt).Value = measuringDeviceID;

						using (var sqlreader = comm.ExecuteReader())
						{
							// With no row, the values from the site query or the constructor stay
							// in place, and the membership check below decides what happens to
							// them.
							while (sqlreader.Read())
							{
								BenchmarkAccuracy.ID = sqlreader.GetInt64(6);
								BenchmarkAccuracy.ApprovedHorisontal = sqlreader.GetDouble(0);
								BenchmarkAccuracy.ApprovedVertical = sqlreader.GetDouble(1);
								BenchmarkAccuracy.QuestionableVertical = sqlreader.GetDouble(2);
								BenchmarkAccuracy.QuestionableHorisontal = sqlreader.GetDouble(3);
								BenchmarkAccuracy.Name = sqlreader.GetString(4);
								BenchmarkAccuracy.CompanyID = sqlreader.GetInt64(5);
							}
						}

						for (int i = 0; i < list.Count; i++)
						{
							if (list[i].ID == BenchmarkAccuracy.ID)
							{
								standardSetUp = true;
								break;
							}
						}
					}
				}

				// list[0] depends on the order the procedure returns; the accuracy is reloaded by
				// ID on a separate connection.
				if (!standardSetUp)
					BenchmarkAccuracy = GetBenchmarkAccuracyFromID(list[0].ID);
			}
			else
			{
				// The new accuracy carries the site's company ID and the returned ID becomes the
				// one linked below.
				BenchmarkAccuracy.ID = InsertBenchmarkAccuracy(BenchmarkAccuracy);
			}

			// Runs on every path, including when the accuracy came from an existing link, and uses
			// its own connection.
			InsertLinkMeasuringDeviceBenchmarkAccuracy(machineName, site.ID, BenchmarkAccuracy.ID, measuringDeviceID);

			return BenchmarkAccuracy;
		}

		/// <summary>
		/// When no row matches, the returned object keeps the constructor's ID and empty name; the
		/// ID is only set from the argument once a row is read.
		/// </summary>
		public static BenchmarkAccuracy GetBenchmarkAccuracyFromID(long BenchmarkAccuracyID)
		{
			var BenchmarkAccuracyClass = new BenchmarkAccuracy(string.Empty);

			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("GetBenchmarkAccuracyFromID", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;
					conn.Open();

					comm.Parameters.Add("@VAlID", SqlDbType.BigInt).Value = BenchmarkAccuracyID;

					using (var sqlreader = comm.ExecuteReader())
					{
						while (sqlreader.Read())
						{
							BenchmarkAccuracyClass.ID = BenchmarkAccuracyID;
							BenchmarkAccuracyClass.ApprovedHorisontal = sqlreader.GetDouble(0);
							BenchmarkAccuracyClass.ApprovedVertical = sqlreader.GetDouble(1);
							BenchmarkAccuracyClass.QuestionableVertical = sqlreader.GetDouble(2);
							BenchmarkAccuracyClass.QuestionableHorisontal = sqlreader.GetDouble(3);
							BenchmarkAccuracyClass.Name = sqlreader.GetString(4);
							BenchmarkAccuracyClass.CompanyID = sqlreader.GetInt64(5);
						}
					}
				}
			}

			return BenchmarkAccuracyClass;
		}

		/// <summary>
		/// Routes to an insert that stamps siteID on the new row, or to an update keyed by
		/// Benchmark.ID, which does not use siteID.
		/// </summary>
		public static void InsertOrUpdateBenchmarkAccuracy(ZalriVia.Business.Entities.Benchmark Benchmark, bool newBenchmark, long siteID)
		{
			if (newBenchmark)
				InsertNewBenchmark(Benchmark, siteID);
			else
				UpdateBenchmark(Benchmark);
		}

		/// <summary>
		/// Sends every editable field, the row ID and the benchmark's own CreatedByUserID to the
		/// update procedure.
		/// </summary>
		private static void UpdateBenchmark(Benchmark Benchmark)
		{
			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("UpdateBenchmark2", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;
					conn.Open();

					comm.Parameters.Add("@VAlBenchmarkID", SqlDbType.BigInt).Value = Benchmark.ID;
					comm.Parameters.Add("@VAlNorth", SqlDbType.Float).Value = Benchmark.Northing;
					comm.Parameters.Add("@VAlEast", SqlDbType.Float).Value = Benchmark.Easting;
					comm.Parameters.Add("@VAlHeight", SqlDbType.Float).Value = Benchmark.Height;
					comm.Parameters.Add("@VAlUserID", SqlDbType.BigInt).Value = Benchmark.CreatedByUserID;
					comm.Parameters.Add("@ValOfficial", SqlDbType.Bit).Value = Benchmark.Official;
					comm.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = Benchmark.Name;
					comm.Parameters.Add("@ValActive", SqlDbType.Bit).Value = Benchmark.Active;

					comm.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// The site comes from the siteID argument, not from Benchmark.SiteID.
		/// </summary>
		private static void InsertNewBenchmark(Benchmark Benchmark, long siteID)
		{
			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("InsertNewBenchmark2", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;
					conn.Open();

					comm.Parameters.Add("@VAlSiteID", SqlDbType.BigInt).Value = siteID;
					comm.Parameters.Add("@VAlNorth", SqlDbType.Float).Value = Benchmark.Northing;
					comm.Parameters.Add("@VAlEast", SqlDbType.Float).Value = Benchmark.Easting;
					comm.Parameters.Add("@VAlHeight", SqlDbType.Float).Value = Benchmark.Height;
					comm.Parameters.Add("@VAlUserID", SqlDbType.BigInt).Value = Benchmark.CreatedByUserID;
					comm.Parameters.Add("@ValOfficial", SqlDbType.Bit).Value = Benchmark.Official;
					comm.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = Benchmark.Name;
					comm.Parameters.Add("@ValActive", SqlDbType.Bit).Value = Benchmark.Active;

					comm.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Uses one connection and one parameter set for the whole array, with one call per
		/// element, all under the same siteID; an empty array sends nothing, and a failure keeps
		/// the rows already inserted.
		/// </summary>
		public static void InsertBenchmarks(Benchmark[] Benchmark, long siteID)
		{
			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("InsertNewBenchmark2", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;
					conn.Open();

					comm.Parameters.Add("@VAlSiteID", SqlDbType.BigInt);
					comm.Parameters.Add("@VAlNorth", SqlDbType.Float);
					comm.Parameters.Add("@VAlEast", SqlDbType.Float);
					comm.Parameters.Add("@VAlHeight", SqlDbType.Float);
					comm.Parameters.Add("@VAlUserID", SqlDbType.BigInt);
					comm.Parameters.Add("@ValOfficial", SqlDbType.Bit);
					comm.Parameters.Add("@ValName", SqlDbType.NVarChar);
					comm.Parameters.Add("@ValActive", SqlDbType.Bit);

					for (int i = 0; i < Benchmark.Length; i++)
					{
						comm.Parameters["@VAlSiteID"].Value = siteID;
						comm.Parameters["@VAlNorth"].Value = Benchmark[i].Northing;
						comm.Parameters["@VAlEast"].Value = Benchmark[i].Easting;
						comm.Parameters["@VAlHeight"].Value = Benchmark[i].Height;
						comm.Parameters["@VAlUserID"].Value = Benchmark[i].CreatedByUserID;
						comm.Parameters["@ValOfficial"].Value = Benchmark[i].Official;
						comm.Parameters["@ValName"].Value = Benchmark[i].Name;
						comm.Parameters["@ValActive"].Value = Benchmark[i].Active;

						comm.ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// The approved values go into the procedure's "Excellent" parameters; the new row ID is
		/// read from the output parameter after execution.
		/// </summary>
		public static long InsertBenchmarkAccuracy(BenchmarkAccuracy BenchmarkAccuracy)
		{
			var id = 0L;

			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("InsertBenchmarkAccuracy", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;
					conn.Open();

					comm.Parameters.Add("@VALExcellentHorizontalInMeters", SqlDbType.Float).Value = BenchmarkAccuracy.ApprovedHorisontal;
					comm.Parameters.Add("@ValExcellentVerticalInMeters", SqlDbType.Float).Value = BenchmarkAccuracy.ApprovedVertical;
					comm.Parameters.Add("@ValQuestionableVerticalInmeters", SqlDbType.Float).Value = BenchmarkAccuracy.QuestionableVertical;
					comm.Parameters.Add("@ValQuestionableHorizontalInMeters", SqlDbType.Float).Value = BenchmarkAccuracy.QuestionableHorisontal;
					comm.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = BenchmarkAccuracy.Name;
					comm.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = BenchmarkAccuracy.CompanyID;
					// Add returns the new parameter, so its Direction is set inline; it carries no
					// input value.
					comm.Parameters.Add("@VALId", SqlDbType.BigInt).Direction = ParameterDirection.Output;

					comm.ExecuteNonQuery();

					id = System.Convert.ToInt64(comm.Parameters["@VALId"].Value);
				}
			}

			return id;
		}

		/// <summary>
		/// Overwrites every stored field of the accuracy row named by BenchmarkAccuracy.ID.
		/// </summary>
		public static void UpdateBenchmarkAccuracy(BenchmarkAccuracy BenchmarkAccuracy)
		{
			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("UpdateBenchmarkAccuracy", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;
					conn.Open();

					comm.Parameters.Add("@ValID", SqlDbType.Float).Value = BenchmarkAccuracy.ID;
					comm.Parameters.Add("@VALExcellentHorizontalInMeters", SqlDbType.Float).Value = BenchmarkAccuracy.ApprovedHorisontal;
					comm.Parameters.Add("@ValExcellentVerticalInMeters", SqlDbType.Float).Value = BenchmarkAccuracy.ApprovedVertical;
					comm.Parameters.Add("@ValQuestionableVerticalInmeters", SqlDbType.Float).Value = BenchmarkAccuracy.QuestionableVertical;
					comm.Parameters.Add("@ValQuestionableHorizontalInMeters", SqlDbType.Float).Value = BenchmarkAccuracy.QuestionableHorisontal;
					comm.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = BenchmarkAccuracy.Name;
					comm.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = BenchmarkAccuracy.CompanyID;

					comm.ExecuteNonQuery();
				}
			}
		}

		public static void InsertBenchmark(Benchmark Benchmark)
		{
			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("InsertBenchmark2", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;
					conn.Open();

					comm.Parameters.Add("@VALSiteID", SqlDbType.BigInt).Value = Benchmark.SiteID;
					comm.Parameters.Add("@VAlNorth", SqlDbType.Float).Value = Benchmark.Northing;
					comm.Parameters.Add("@VAlEast", SqlDbType.Float).Value = Benchmark.Easting;
					comm.Parameters.Add("@VAlHeight", SqlDbType.Float).Value = Benchmark.Height;
					comm.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = Benchmark.Name;
					comm.Parameters.Add("@ValCreatedByUserID", SqlDbType.BigInt).Value = Benchmark.CreatedByUserID;
					comm.Parameters.Add("@ValOfficial", SqlDbType.Bit).Value = Benchmark.Official;
					comm.Parameters.Add("@ValActive", SqlDbType.Bit).Value = Benchmark.Active;

					comm.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// The userID argument, not Benchmark.CreatedByUserID, is sent as the creator, and the site
		/// and row ID come from the benchmark.
		/// </summary>
		public static void UpdateBenchmark(Benchmark Benchmark, long userID)
		{
			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("UpdateBenchmark2", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;
					conn.Open();

					comm.Parameters.Add("@VAlNorth", SqlDbType.Float).Value = Benchmark.Northing;
					comm.Parameters.Add("@VAlEast", SqlDbType.Float).Value = Benchmark.Easting;
					comm.Parameters.Add("@VAlHeight", SqlDbType.Float).Value = Benchmark.Height;

					comm.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = Benchmark.Name;
					comm.Parameters.Add("@ValOfficial", SqlDbType.Bit).Value = Benchmark.Official;

					comm.Parameters.Add("@ValID", SqlDbType.BigInt).Value = Benchmark.ID;
					comm.Parameters.Add("@ValSiteID", SqlDbType.BigInt).Value = Benchmark.SiteID;
					comm.Parameters.Add("@ValCreatedByUserID", SqlDbType.BigInt).Value = userID;
					comm.Parameters.Add("@ValActive", SqlDbType.Bit).Value = Benchmark.Active;

					comm.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Records which accuracy a machine uses at a site, keyed by machine ID, machine name and
		/// site.
		/// </summary>
		public static void InsertLinkMeasuringDeviceBenchmarkAccuracy(string machineName, long siteID, long BenchmarkAccuracyID, long machineID)
		{
			using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{
				using (var comm = new SqlCommand("InsertLinkMeasuringDeviceBenchmarkAccuracy", conn))
				{
					comm.CommandType = CommandType.StoredProcedure;
					conn.Open();

					comm.Parameters.Add("@VALMachineID", SqlDbType.BigInt).Value = machineID;
					comm.Parameters.Add("@VALBenchmarkAccuracyID", SqlDbType.BigInt).Value = BenchmarkAccuracyID;
					comm.Parameters.Add("@VALMachineName", SqlDbType.NVarChar).Value = machineName;
					comm.Parameters.Add("@VALSiteID", SqlDbType.BigInt).Value = siteID;

					comm.ExecuteNonQuery();
				}
			}
		}
	}
}
