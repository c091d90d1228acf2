/*
 * Keeps key/value settings in Hashtables and saves them with BinaryFormatter, picking the table by
 * file name. The project settings name maps to hashtableForZalriViaSettings and the current
 * project name to hashtableForCurrentProject. Any other name maps to hashtableInRam, one shared
 * cached table whose full source path is held in sLastHashFileToMemory. Loads read from
 * topLevelFolderPath, while each successful disk write goes to HashTableHandler.ZalriViaFolderPath
 * and is then copied over the same name in topLevelFolderPath. The store, read and delete methods
 * hold readWriteLock, GetHashtable and StoreHashtable do not, and every method catches its own
 * exceptions and reports results through ref Boolean flags.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using ZalriVia.Common.Logging;
using ZalriVia.DataMigration.Serialization;


namespace ZalriVia.ReadWriteClasses
{
	public partial class ZalriViaProjectSettingsIO
	{
		/// <summary>
		/// Sets Key to Value in the table chosen by FileNameIncoming and, when bStoreToDisk is
		/// true, writes that whole table out and copies it to topLevelFolderPath. With bStoreToDisk
		/// false the change lives only in memory until a later call writes the same table.
		/// bOperationSuccessful starts true and is cleared on each failure path.
		/// </summary>
		private void StoreSingleSetting(Object Key, Object Value, String FileNameIncoming, ref Boolean bOperationSuccessful, Boolean bStoreToDisk)
		{
			// Held for the whole call so the three tables and sLastHashFileToMemory are never seen
			// half-changed by another store, read or delete in this class.
			lock (readWriteLock)
			{
				try
				{
					bOperationSuccessful = true;

					// Hashtable rejects null keys, so this is checked before any table is touched;
					// a null Key leaves every table and file as it was.
					if (Key == null)  // key is null
					{
						bOperationSuccessful = false;
						return;
					}

					else
					{
						if (FileNameIncoming == projectSettingsFileName)  // project settings
						{
							if (bDEBUG_SSS)
							{
								Console.WriteLine("\nStoreSingleSetting(): fileName == sZalriViaSettingsFileName");
							}

							// Both the flag and the old value are captured before the update so a
							// failed save below can undo it. The Hashtable indexer returns null
							// for a missing key, so previousValue is null whenever bKeyExisted is
							// false.
							Boolean bKeyExisted = hashtableForZalriViaSettings.Contains(Key);
							Object previousValue = hashtableForZalriViaSettings[Key];

							// Add throws if the key is already present, which is why existing keys
							// go through the indexer and only new keys through Add.
							if (bKeyExisted)
							{
								hashtableForZalriViaSettings[Key] = Value;
							}
							else
							{
								hashtableForZalriViaSettings.Add(Key, Value);
							}

							if (bStoreToDisk)
							{
								// FileMode.Create creates the file or truncates an existing one,
								// so the old contents are gone before Serialize starts.
								using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
								{
									BinaryFormatter formatter = new BinaryFormatter();

									// Serialize the hashtable to the file.
									try
									{
										formatter.Serialize(fs, hashtableForZalriViaSettings);
										// Flush(true) asks for the bytes to reach the disk, not
										// only to leave the stream buffer, before the file is
										// copied below.
										fs.Flush(true);
									}
									catch (SerializationException serializationException)
									{
										if (bDEBUG_SSS)
										{
											Console.WriteLine("\nStoreSingleSetting(): SerializationException");
											Console.WriteLine(serializationException.ToString());
										}
										serializationException.ToString();

										// Rolls the table back to how it was before this call: a
										// key that existed gets its old value back, a key that was
										// new is removed.
										if (bKeyExisted)
										{
											hashtableForZalriViaSettings[Key] = previousValue;
										}
										else
										{
											hashtableForZalriViaSettings.Remove(Key);
										}
										// SetLength(0) throws away whatever the failed Serialize
										// had already written, so the file ends up holding only
										// the rolled-back table rather than partial output
										// followed by it.
										fs.SetLength(0);
										formatter.Serialize(fs, hashtableForZalriViaSettings);
										fs.Flush(true);

										// Returning here skips the copy step, so the file in
										// topLevelFolderPath keeps its previous contents.
										bOperationSuccessful = false;
										return;
									}
								}
							}
						}
						else if (FileNameIncoming == currentProjectFileName)  // settings in current job
						{
							if (bDEBUG_SSS)
							{
								Console.WriteLine("\nStoreSingleSetting(): fileName == currentProjectFileName");
							}

							if (hashtableForCurrentProject.Contains(Key))
							{
								if (bDEBUG_SSS)
								{
									Console.WriteLine("\nStoreSingleSetting(): hashtableForCurrentProject already contains key, so overwriting value.");
								}
								hashtableForCurrentProject[Key] = Value;
							}
							else
							{
								if (bDEBUG_SSS)
								{
									Console.WriteLine("\nStoreSingleSetting(): hashtableForCurrentProject does not contain key, so adding key/value.");
								}
								hashtableForCurrentProject.Add(Key, Value);
							}

							if (bStoreToDisk)
							{
								// Same truncate-then-serialize write as the project settings
								// branch, but for hashtableForCurrentProject.
								using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
								{
									BinaryFormatter formatter = new BinaryFormatter();

									// Serialize the hashtable to the file.
									try
									{
										formatter.Serialize(fs, hashtableForCurrentProject);
										fs.Flush(true);
									}
									catch (SerializationException serializationException)
									{
										serializationException.ToString();

										// In this branch the new value stays in
										// hashtableForCurrentProject while false is reported;
										// there is no rollback as in the project settings branch.
										bOperationSuccessful = false;
										return;
									}
								}
							}
						}
						else  // general purpose settings or data
						{
							if (bDEBUG_SSS)
							{
								Console.WriteLine("\nStoreSingleSetting(): Hashtable is not stored in RAM");
							}
							// The cache is reused only when it was last filled for exactly this
							// full path, topLevelFolderPath plus the file name.
							if (sLastHashFileToMemory == topLevelFolderPath + FileNameIncoming)
							{
								if (hashtableInRam.Contains(Key))
								{
									hashtableInRam[Key] = Value;
								}
								else
								{
									hashtableInRam.Add(Key, Value);
								}
							}
							else
							{
								// Switching files: the path is recorded and the cache replaced by
								// an empty table first, so when no file exists the key starts a
								// new table for that path.
								sLastHashFileToMemory = topLevelFolderPath + FileNameIncoming;
								hashtableInRam = new Hashtable();   // just in case we don't find the file

								if (System.IO.File.Exists(topLevelFolderPath + FileNameIncoming))
								{
									using (FileStream fs = new FileStream(topLevelFolderPath + FileNameIncoming, FileMode.Open))
									{
										// Every load in this class sets
										// AllowAllAssemblyVersionsDeserializationBinder on the
										// formatter, while every write uses a plain
										// BinaryFormatter.
										BinaryFormatter formatter = new BinaryFormatter { Binder = new AllowAllAssemblyVersionsDeserializationBinder() };

										// Deserialize the hashtable from the file and 
										// assign the reference to the local variable.
										try
										{
											hashtableInRam = (Hashtable)formatter.Deserialize(fs);


											// here is where the key/value are stored to RAM
											if (hashtableInRam.Contains(Key))
											{
												hashtableInRam[Key] = Value;
											}
											else
											{
												hashtableInRam.Add(Key, Value);
											}
										}
										catch (SerializationException serializationException)
										{
											serializationException.ToString();
											// Clearing the recorded path makes the next call for
											// this name load the file again instead of using the
											// empty table left in the cache.
											sLastHashFileToMemory = String.Empty;
											bOperationSuccessful = false;
											return;
										}
									}
								}
								else
								{
									// No file yet, so the empty table created above gets this one
									// entry.
									hashtableInRam.Add(Key, Value);
								}
							}

							if (bStoreToDisk)
							{
								// The general table is written to ZalriViaFolderPath even though
								// it was loaded from topLevelFolderPath; the copy below brings the
								// two folders back in line.
								using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
								{

									BinaryFormatter formatter = new BinaryFormatter();

									// Serialize the hashtable to the file.
									try
									{
										formatter.Serialize(fs, hashtableInRam);
										fs.Flush(true);
									}
									catch (SerializationException serializationException)
									{
										serializationException.ToString();
										bOperationSuccessful = false;
										return;
									}
								}
							}  // if bStoreToDisk
						}  // not project settings or current project

						// Shared by all three branches once their own write has succeeded. The new
						// file is copied over the one in topLevelFolderPath, and success now rests
						// on that file existing; if File.Copy throws, the outer catch reports
						// false.
						if (bStoreToDisk)
						{
							// copy Hashtable back up to data folder
							// FROM
							if (System.IO.File.Exists(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
							{
								// TO
								System.IO.File.Copy(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming,
													topLevelFolderPath + FileNameIncoming, true);

								bOperationSuccessful = true;
							}
							else
							{
								bOperationSuccessful = false;
							}
						}  // if bStoreToDisk
					}  // Key not null
				}
				catch (Exception ex)
				{
					// This catch covers I/O and other non-serialization errors from any branch;
					// they only reach the console when bDEBUG is set.
					if (bDEBUG)
					{
						Console.WriteLine("\nStoreSingleSetting(): Exception");
						Console.WriteLine(ex.ToString());
					}
					ex.ToString();

					bOperationSuccessful = false;
					return;
				}
			
			}
		}

		/// <summary>
		/// Looks Key up in the table chosen by fileName and copies a found value into ReadValue. A
		/// missing key, missing file or failed load sets operationSuccessful false and leaves
		/// ReadValue as the caller passed it. Only the general branch touches the disk, filling the
		/// shared cache so later reads and writes of the same name skip the load.
		/// </summary>
		private void ReadSingleSetting(Object Key, String fileName, ref object ReadValue, ref Boolean operationSuccessful)
		{
			lock (readWriteLock)
			{
				try
				{
					operationSuccessful = true;

					// the C# data type Object is an alias for .NETs System.Object class 
					if (Key == null)
					{
						operationSuccessful = false;
						return;
					}

					// Project settings are served from memory only; this method never loads that
					// file from disk.
					if (fileName == projectSettingsFileName)
					{
						if (hashtableForZalriViaSettings.Contains(Key))
						{
							ReadValue = hashtableForZalriViaSettings[Key];
							operationSuccessful = true;
						}
						else
						{
							operationSuccessful = false;
						}
					}

					else if (fileName == currentProjectFileName)
					{
						if (bDEBUG_RSS)
						{
							Console.WriteLine("\nReadSingleSetting(): fileName == currentProjectFileName");
						}

						// The null-conditional makes a null hashtableForCurrentProject count as a
						// missing key instead of throwing.
						if (hashtableForCurrentProject?.Contains(Key) == true)
						{
							if (bDEBUG_RSS)
							{
								Console.WriteLine("\nReadSingleSetting(): hashtableForCurrentProject contains key, so reading value and returning 'true'.");
							}

							ReadValue = hashtableForCurrentProject[Key];
							operationSuccessful = true;
						}
						else
						{
							operationSuccessful = false;
						}
					}

					else
					{
						// Cache hit: the same full path was the last one loaded, so no file is
						// opened.
						if (sLastHashFileToMemory == topLevelFolderPath + fileName)
						{
							if (hashtableInRam.Contains(Key))
							{
								ReadValue = hashtableInRam[Key];
								operationSuccessful = true;
							}
							else
							{
								operationSuccessful = false;
							}
						}

						else
						{
							sLastHashFileToMemory = topLevelFolderPath + fileName;
							// A missing file still leaves its path recorded with this empty table.
							// Within these methods the disk is checked again only after another
							// name is used, a load fails, or StoreHashtable clears the path.
							hashtableInRam = new Hashtable();   // just in case we don't find the file

							if (System.IO.File.Exists(topLevelFolderPath + fileName) == true)
							{
								using (FileStream fs = new FileStream(topLevelFolderPath + fileName, FileMode.Open))
								{
									BinaryFormatter formatter = new BinaryFormatter { Binder = new AllowAllAssemblyVersionsDeserializationBinder() };

									// Deserialize the hashtable from the file and 
									// assign the reference to the local variable.
									try
									{
										// The loaded table replaces the cache even when Key is not
										// in it, so the next call for this name is a cache hit.
										hashtableInRam = (Hashtable)formatter.Deserialize(fs);

										if (hashtableInRam.Contains(Key))
										{
											ReadValue = hashtableInRam[Key];
											operationSuccessful = true;
										}
										else
										{
											operationSuccessful = false;
										}
									}
									catch (SerializationException serializationException)
									{
										serializationException.ToString();
										// Reset so the next read retries the load rather than
										// using the empty table.
										sLastHashFileToMemory = String.Empty;
										operationSuccessful = false;
									}
								}  // fs
							}
							else
							{
								operationSuccessful = false;
								return;
							}
						}  // fileName
					}  // not project settings
				}
				catch (Exception ex)
				{
					// The only method here that sends unexpected exceptions to ExceptionLogger;
					// the others drop them after optional console output.
					ExceptionLogger.LogToFile(ex);
					operationSuccessful = false;
					return;
				}
			}
		}

		/// <summary>
		/// Sets Keys[i] to Values[i] for each index in the chosen table, then always writes the
		/// table to disk and copies it to topLevelFolderPath; there is no memory-only mode. A null
		/// Keys or Values array throws inside the try and reports false. Example: Keys {"a", null,
		/// "b"} with Values {1, 2, 3} stores a=1 and b=3 and skips index 1, since a Hashtable
		/// cannot hold a null key.
		/// </summary>
		private void StoreMultipleSettings(Object[] Keys, Object[] Values, String FileNameIncoming, ref Boolean bOperationSuccessful)
		{
			lock (readWriteLock)
			{
				try
				{
					// Arrays of different lengths fail at once with no table or file changed.
					if (Keys.Length == Values.Length)
					{
						bOperationSuccessful = true;

						// Hashtable stored in RAM last because it gets over-written when using GetHashtable()
						// ----------------------- project settings ----------------------- //

						if (FileNameIncoming == projectSettingsFileName)
						{
							// Values are paired with keys by index; null keys are skipped, null
							// values are stored.
							for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
							{
								if (Keys[iKeyCount] != null)
								{
									if (hashtableForZalriViaSettings.Contains(Keys[iKeyCount]))
									{
										hashtableForZalriViaSettings[Keys[iKeyCount]] = Values[iKeyCount];
									}

									else
									{
										hashtableForZalriViaSettings.Add(Keys[iKeyCount], Values[iKeyCount]);
									}
								}
							}

							using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
							{
								BinaryFormatter formatter = new BinaryFormatter();

								// Serialize the hashtable to the file.
								try
								{
									formatter.Serialize(fs, hashtableForZalriViaSettings);
									fs.Flush(true);
								}
								catch (SerializationException serializationException)
								{
									serializationException.ToString();

									bOperationSuccessful = false;
									return;
								}
							}
						}

						// ----------------------- project settings ----------------------- //


						// ----------------------- data in settings for current project ----------------------- //

						else if (FileNameIncoming == currentProjectFileName)
						{
							for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
							{
								if (Keys[iKeyCount] != null)
								{
									if (hashtableForCurrentProject.Contains(Keys[iKeyCount]))
									{
										hashtableForCurrentProject[Keys[iKeyCount]] = Values[iKeyCount];
									}

									else
									{
										hashtableForCurrentProject.Add(Keys[iKeyCount], Values[iKeyCount]);
									}
								}
							}

							using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
							{
								BinaryFormatter formatter = new BinaryFormatter();

								// Serialize the hashtable to the file.
								try
								{
									formatter.Serialize(fs, hashtableForCurrentProject);
									fs.Flush(true);
								}
								catch (SerializationException serializationException)
								{
									serializationException.ToString();

									bOperationSuccessful = false;
									return;
								}
							}
						}
						else  // not project settings not current project settings
						{
							// Cache hit: the pairs go straight into hashtableInRam without reading
							// the file.
							if (sLastHashFileToMemory == topLevelFolderPath + FileNameIncoming)
							{
								for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
								{
									if (Keys[iKeyCount] != null)
									{
										if (hashtableInRam.Contains(Keys[iKeyCount]))
										{
											hashtableInRam[Keys[iKeyCount]] = Values[iKeyCount];
										}

										else
										{
											hashtableInRam.Add(Keys[iKeyCount], Values[iKeyCount]);
										}
									}
								}
							}

							else
							{
								// Same cache switch as in StoreSingleSetting: path recorded, cache
								// emptied, then filled from the file if one exists.
								sLastHashFileToMemory = topLevelFolderPath + FileNameIncoming;
								hashtableInRam = new Hashtable();   // just in case we don't find the file

								if (System.IO.File.Exists(topLevelFolderPath + FileNameIncoming))
								{
									using (FileStream fs = new FileStream(topLevelFolderPath + FileNameIncoming, FileMode.Open))
									{
										BinaryFormatter formatter = new BinaryFormatter { Binder = new AllowAllAssemblyVersionsDeserializationBinder() };

										// Deserialize the hashtable from the file and 
										// assign the reference to the local variable.
										try
										{
											hashtableInRam = (Hashtable)formatter.Deserialize(fs);

											for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
											{
												if (Keys[iKeyCount] != null)
												{
													if (hashtableInRam.Contains(Keys[iKeyCount]))
													{
														hashtableInRam[Keys[iKeyCount]] = Values[iKeyCount];
													}

													else
													{
														hashtableInRam.Add(Keys[iKeyCount], Values[iKeyCount]);
													}
												}
											}
										}
										catch (SerializationException serializationException)
										{
											serializationException.ToString();

											bOperationSuccessful = false;
											return;
										}
									}
								}
								else
								{
									for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
									{
										// When no file exists, pairs with a null value are skipped
										// as well, while the other branches store null values.
										if (Keys[iKeyCount] != null && Values[iKeyCount] != null)
										{
											if (hashtableInRam.Contains(Keys[iKeyCount]))
											{
												hashtableInRam[Keys[iKeyCount]] = Values[iKeyCount];
											}
											else
											{
												hashtableInRam.Add(Keys[iKeyCount], Values[iKeyCount]);
											}
										}
									}
								}
							}

							// Reached for both the cache-hit and freshly loaded cases, so the
							// general table is saved on every successful call.
							using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
							{
								BinaryFormatter formatter = new BinaryFormatter();

								// Serialize the hashtable to the file.
								try
								{
									formatter.Serialize(fs, hashtableInRam);
									fs.Flush(true);
								}
								catch (SerializationException serializationException)
								{
									serializationException.ToString();

									bOperationSuccessful = false;
									return;
								}
							}

							// Save finished
						}

						// ----------------------- data in settings for current project ----------------------- //


						// ----------------------- copy Hashtable back up to data folder ----------------------- //
						// FROM
						if (System.IO.File.Exists(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
						{
							// TO
							System.IO.File.Copy(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming,
												topLevelFolderPath + FileNameIncoming, true);

							bOperationSuccessful = true;
						}
						else
						{
							// The write above did not produce a file in ZalriViaFolderPath, so
							// there is nothing to copy and false is reported.
							bOperationSuccessful = false;
							return;
						}
						// ----------------------- copy Hashtable back up to data folder ----------------------- //
					}

					else  // Keys.Length != Values.Length
					{
						bOperationSuccessful = false;
					}

					return;
				}
				catch (Exception ex)
				{
					ex.ToString();
					bOperationSuccessful = false;
					return;
				}
			
			}
		}

		/// <summary>
		/// Fills a new array with the values for Keys, in the same order, from the chosen table.
		/// The array is replaced before any lookup, so the caller's old array is dropped even on
		/// failure. The first missing key stops with false: for Keys {"x", "y"} where only x
		/// exists, the result is {value of x, null}. A null key makes Contains throw, which the
		/// outer catch turns into false.
		/// </summary>
		private void ReadMultipleSettings(Object[] Keys, String FileNameIncoming, ref Object[] ArrayOfReadValues, ref Boolean bOperationSuccessful)
		{
			lock (readWriteLock)
			{
				try
				{
					ArrayOfReadValues = new object[Keys.Length];
					bOperationSuccessful = true;

					// ----------------------- project settings ----------------------- //
					if (FileNameIncoming == projectSettingsFileName)
					{
						for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
						{
							// All keys must be present for success; there is no partial-success
							// flag for the keys that were found.
							if (hashtableForZalriViaSettings.Contains(Keys[iKeyCount]))
							{
								ArrayOfReadValues[iKeyCount] = hashtableForZalriViaSettings[Keys[iKeyCount]];
							}
							else
							{
								bOperationSuccessful = false;
								return;
							}
						}
						bOperationSuccessful = true;
					}
					// ----------------------- project settings ----------------------- //


					// ----------------------- current job ----------------------- //
					else if (FileNameIncoming == currentProjectFileName)
					{
						for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
						{
							if (hashtableForCurrentProject.Contains(Keys[iKeyCount]))
							{
								ArrayOfReadValues[iKeyCount] = hashtableForCurrentProject[Keys[iKeyCount]];
							}
							else
							{
								bOperationSuccessful = false;
								return;
							}
						}
						bOperationSuccessful = true;
					}
					// ----------------------- current job ----------------------- //


					// ----------------------- not project settings nor job settings ----------------------- //
					else  // non-project-settings file, eg file read or written by FileReadWriteSensor etc
					{
						// Cache hit for this full path, so values come straight from
						// hashtableInRam.
						if (sLastHashFileToMemory == topLevelFolderPath + FileNameIncoming)
						{
							for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
							{
								if (hashtableInRam.Contains(Keys[iKeyCount]))
								{
									ArrayOfReadValues[iKeyCount] = hashtableInRam[Keys[iKeyCount]];
								}
								else
								{
									bOperationSuccessful = false;
									return;
								}
							}
							bOperationSuccessful = true;
						}

						else
						{
							// Same cache switch as the single read: the path is recorded before
							// the file check, so a missing file leaves an empty table cached for
							// this name.
							sLastHashFileToMemory = topLevelFolderPath + FileNameIncoming;
							hashtableInRam = new Hashtable();   // just in case we don't find the file

							if (System.IO.File.Exists(topLevelFolderPath + FileNameIncoming))
							{
								using (FileStream fs = new FileStream(topLevelFolderPath + FileNameIncoming, FileMode.Open))
								{
									BinaryFormatter formatter = new BinaryFormatter { Binder = new AllowAllAssemblyVersionsDeserializationBinder() };

									// Deserialize the hashtable from the file and 
									// assign the reference to the local variable.
									try
									{
										hashtableInRam = (Hashtable)formatter.Deserialize(fs);

										for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
										{
											if (hashtableInRam.Contains(Keys[iKeyCount]))
											{
												ArrayOfReadValues[iKeyCount] = hashtableInRam[Keys[iKeyCount]];
											}
											else
											{
												bOperationSuccessful = false;
												return;
											}
										}
										// Reached only when every key was found in the freshly
										// loaded table.
										bOperationSuccessful = true;

									}
									catch (SerializationException serializationException)
									{
										serializationException.ToString();

										bOperationSuccessful = false;
										return;
									}
								}
							}
							else
							{
								// Missing file: the array stays filled with nulls and false is
								// reported.
								bOperationSuccessful = false;
							}
						}
					}
					// ----------------------- not project settings nor job settings ----------------------- //
					return;
				}
				catch (Exception ex)
				{
					ex.ToString();
					bOperationSuccessful = false;
					return;
				}
			
			}
		}

		/// <summary>
		/// Removes Key from the chosen table and rewrites that table even when the key was absent,
		/// then copies the file to topLevelFolderPath. A null Key reports false without touching
		/// any table or file.
		/// </summary>
		private void DeleteSingleSetting(Object Key, String FileNameIncoming, ref Boolean bOperationSuccessful)
		{
			lock (readWriteLock)
			{
				try
				{
					bOperationSuccessful = true;

					// the C# data type Object is an alias for .NETs System.Object class 
					if (Key == null)  // key is null
					{
						bOperationSuccessful = false;
					}

					else
					{
						// ----------------------- project settings ----------------------- //
						if (FileNameIncoming == projectSettingsFileName)
						{
							// Hashtable.Remove does nothing for an absent key, so a delete of an
							// unknown key still saves the unchanged table and can succeed.
							if (hashtableForZalriViaSettings.Contains(Key))
							{
								hashtableForZalriViaSettings.Remove(Key);
							}

							using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
							{
								BinaryFormatter formatter = new BinaryFormatter();

								// Serialize the hashtable to the file.
								try
								{
									formatter.Serialize(fs, hashtableForZalriViaSettings);
									fs.Flush(true);

								}
								catch (SerializationException serializationException)
								{
									serializationException.ToString();

									bOperationSuccessful = false;
									return;
								}
							}
						}
						// ----------------------- project settings ----------------------- //


						// ----------------------- current project ----------------------- //
						else if (FileNameIncoming == currentProjectFileName)
						{
							if (hashtableForCurrentProject.Contains(Key))
							{
								hashtableForCurrentProject.Remove(Key);
							}

							using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
							{
								BinaryFormatter formatter = new BinaryFormatter();

								// Serialize the hashtable to the file.
								try
								{
									formatter.Serialize(fs, hashtableForCurrentProject);
									fs.Flush(true);
								}
								catch (SerializationException serializationException)
								{
									serializationException.ToString();

									bOperationSuccessful = false;
									return;
								}
							}
						}
						// ----------------------- current project ----------------------- //


						// ----------------------- non project or current project ----------------------- //
						else
						{
							// Cache hit: the key is removed from hashtableInRam without reading
							// the file.
							if (sLastHashFileToMemory == topLevelFolderPath + FileNameIncoming)
							{
								if (hashtableInRam.Contains(Key))
								{
									hashtableInRam.Remove(Key);
								}
							}

							else
							{
								// The path is recorded and the cache emptied before the file
								// check, as in the store and read methods.
								sLastHashFileToMemory = topLevelFolderPath + FileNameIncoming;
								hashtableInRam = new Hashtable();   // just in case we don't find the file

								if (System.IO.File.Exists(topLevelFolderPath + FileNameIncoming))
								{
									using (FileStream fs = new FileStream(topLevelFolderPath + FileNameIncoming, FileMode.Open))
									{
										BinaryFormatter formatter = new BinaryFormatter { Binder = new AllowAllAssemblyVersionsDeserializationBinder() };

										// Deserialize the hashtable from the file and 
										// assign the reference to the local variable.
										try
										{
											hashtableInRam = (Hashtable)formatter.Deserialize(fs);

											if (hashtableInRam.Contains(Key))
											{
												hashtableInRam.Remove(Key);
											}
										}
										catch (SerializationException serializationException)
										{
											serializationException.ToString();

											bOperationSuccessful = false;
											return;
										}
									}
								}
								else
								{
									// Nothing is written for a name with no file, but its path has
									// already been recorded with an empty cache.
									bOperationSuccessful = false;
									return;
								}
							}

							// Written for both the cache-hit and freshly loaded cases.
							using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
							{
								BinaryFormatter formatter = new BinaryFormatter();
								// Serialize the hashtable to the file.
								try
								{
									formatter.Serialize(fs, hashtableInRam);
									fs.Flush(true);
								}
								catch (SerializationException serializationException)
								{
									serializationException.ToString();

									bOperationSuccessful = false;
									return;
								}
							}
						}
						// ----------------------- non project or current project ----------------------- //

						// copy Hashtable back up to data folder
						// FROM
						if (System.IO.File.Exists(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
						{
							// TO
							System.IO.File.Copy(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming,
												topLevelFolderPath + FileNameIncoming, true);
							// As in the store methods, success here means the written file was
							// found and copied.
							bOperationSuccessful = true;
						}
						else
						{
							bOperationSuccessful = false;
						}
					}  // Key not null
					return;
				}
				catch (Exception ex)
				{
					ex.ToString();

					bOperationSuccessful = false;
					return;
				}
			
			}
		}

		/// <summary>
		/// Removes each non-null key in Keys from the chosen table, then saves and copies as
		/// DeleteSingleSetting does. Absent keys are ignored, so success depends on the load, write
		/// and copy, not on whether anything was removed. A null Keys array throws inside the try
		/// and reports false.
		/// </summary>
		private void DeleteMultipleSettings(Object[] Keys, String FileNameIncoming, ref Boolean bOperationSuccessful)
		{
			lock (readWriteLock)
			{
				try
				{
					bOperationSuccessful = true;

					// Hashtable stored in RAM last because it gets over-written when using GetHashtable()
					// ----------------------- project settings ----------------------- //
					if (FileNameIncoming == projectSettingsFileName)
					{
						// Null entries are skipped because Hashtable.Contains throws on a null
						// key.
						for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
						{
							if (Keys[iKeyCount] != null)
							{
								if (hashtableForZalriViaSettings.Contains(Keys[iKeyCount]))
								{
									hashtableForZalriViaSettings.Remove(Keys[iKeyCount]);
								}
							}
						}

						using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
						{
							BinaryFormatter formatter = new BinaryFormatter();

							// Serialize the hashtable to the file.
							try
							{
								formatter.Serialize(fs, hashtableForZalriViaSettings);
								fs.Flush(true);
							}
							catch (SerializationException serializationException)
							{
								serializationException.ToString();

								bOperationSuccessful = false;
								return;
							}
						}
					}
					// ----------------------- project settings ----------------------- //


					// ----------------------- current project ----------------------- //
					else if (FileNameIncoming == currentProjectFileName)
					{
						for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
						{
							if (Keys[iKeyCount] != null)
							{
								if (hashtableForCurrentProject.Contains(Keys[iKeyCount]))
								{
									hashtableForCurrentProject.Remove(Keys[iKeyCount]);
								}
							}
						}


						using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
						{
							BinaryFormatter formatter = new BinaryFormatter();

							// Serialize the hashtable to the file.
							try
							{
								formatter.Serialize(fs, hashtableForCurrentProject);
								fs.Flush(true);

							}
							catch (SerializationException serializationException)
							{
								serializationException.ToString();

								bOperationSuccessful = false;
								return;
							}
						}
					}
					// ----------------------- current project ----------------------- //

					else
					{
						// Cache hit: keys are removed from hashtableInRam without reading the
						// file.
						if (sLastHashFileToMemory == topLevelFolderPath + FileNameIncoming)
						{
							for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
							{
								if (Keys[iKeyCount] != null)
								{
									if (hashtableInRam.Contains(Keys[iKeyCount]))
									{
										hashtableInRam.Remove(Keys[iKeyCount]);
									}
								}
							}
						}

						else
						{
							sLastHashFileToMemory = topLevelFolderPath + FileNameIncoming;
							hashtableInRam = new Hashtable();   // just in case we don't find the file

							if (System.IO.File.Exists(topLevelFolderPath + FileNameIncoming))
							{
								using (FileStream fs = new FileStream(topLevelFolderPath + FileNameIncoming, FileMode.Open))
								{
									BinaryFormatter formatter = new BinaryFormatter { Binder = new AllowAllAssemblyVersionsDeserializationBinder() };

									// Deserialize the hashtable from the file and 
									// assign the reference to the local variable.
									try
									{
										hashtableInRam = (Hashtable)formatter.Deserialize(fs);

										for (int iKeyCount = 0; iKeyCount < Keys.Length; iKeyCount++)
										{
											if (Keys[iKeyCount] != null)
											{
												if (hashtableInRam.Contains(Keys[iKeyCount]))
												{
													hashtableInRam.Remove(Keys[iKeyCount]);
												}
											}
										}
									}
									catch (SerializationException serializationException)
									{
										serializationException.ToString();

										bOperationSuccessful = false;
										return;
									}
								}
							}
							else
							{
								// No source file means no write and no copy, with the path already
								// recorded with an empty cache.
								bOperationSuccessful = false;
								return;
							}
						}

						// ----------------------- non project settings ----------------------- //
						using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
						{
							BinaryFormatter formatter = new BinaryFormatter();
							// Serialize the hashtable to the file.
							try
							{
								formatter.Serialize(fs, hashtableInRam);
								fs.Flush(true);

							}
							catch (SerializationException serializationException)
							{
								serializationException.ToString();

								bOperationSuccessful = false;
								return;
							}
						}

						// Save finished
					}


					// ----------------------- copy Hashtable back up to data folder ----------------------- //
					// FROM
					if (System.IO.File.Exists(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
					{
						// TO
						System.IO.File.Copy(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming,
											topLevelFolderPath + FileNameIncoming, true);
						// Success is finally decided by the copy, after any earlier true was set
						// at the start.
						bOperationSuccessful = true;
					}
					else
					{
						bOperationSuccessful = false;
					}
					// ----------------------- copy Hashtable back up to data folder ----------------------- //

					return;
				}
				catch (Exception ex)
				{
					ex.ToString();

					bOperationSuccessful = false;
					return;
				}
			
			}
		}


		/// <summary>
		/// Loads the file of this name straight from topLevelFolderPath into returnedHashtable,
		/// bypassing the three tables and the cache, and without taking readWriteLock. A missing
		/// file leaves returnedHashtable untouched and reports false.
		/// </summary>
		private void GetHashtable(String FileNameIncoming, ref Hashtable returnedHashtable, ref Boolean bOperationSuccessful)
		{
			try
			{
				bOperationSuccessful = true;

				if (System.IO.File.Exists(topLevelFolderPath + FileNameIncoming) == true)
				{
					using (FileStream fs = new FileStream(topLevelFolderPath + FileNameIncoming, FileMode.Open))
					{
						// Clear the returned Hashtable or create a new one
						if (returnedHashtable != null)
						{
							// Clearing empties the object the caller passed in; the deserialized
							// table then replaces the reference, so anyone still holding the old
							// object sees it empty.
							returnedHashtable.Clear();
						}
						else
						{
							returnedHashtable = new Hashtable();
						}

						BinaryFormatter formatter = new BinaryFormatter { Binder = new AllowAllAssemblyVersionsDeserializationBinder() };

						// Deserialize the hashtable from the file and 
						// assign the reference to the local variable.
						try
						{
							// If this throws, returnedHashtable stays as the cleared or newly
							// created empty table while false is reported.
							returnedHashtable = (Hashtable)formatter.Deserialize(fs);

							bOperationSuccessful = true;
						}
						catch (SerializationException serializationException)
						{
							if (bDEBUG)
							{
								Console.WriteLine("\nGetHashtable(): SerializationException");
								Console.WriteLine(serializationException.ToString());
							}
							serializationException.ToString();

							bOperationSuccessful = false;
							return;
						}
					}
				}
				else
				{
					if (bDEBUG)
					{
						Console.WriteLine("\nGetHashtable(): FileMetaData does not exist: " + topLevelFolderPath + FileNameIncoming);
					}
					bOperationSuccessful = false;
				}
				return;
			}
			catch (Exception ex)
			{
				if (bDEBUG)
				{
					Console.WriteLine("\nGetHashtable(): Exception");
					Console.WriteLine(ex.ToString());
				}
				ex.ToString();

				bOperationSuccessful = false;
			}
		}

		/// <summary>
		/// Writes a whole caller-supplied table to ZalriViaFolderPath and copies it to
		/// topLevelFolderPath, without readWriteLock. It does not update
		/// hashtableForZalriViaSettings or hashtableForCurrentProject, even when FileNameIncoming
		/// is one of their names.
		/// </summary>
		private void StoreHashtable(Hashtable hashtableIncoming, String FileNameIncoming, ref Boolean bOperationSuccessful)
		{
			try
			{
				bOperationSuccessful = true;

				// FileMode.Create replaces any earlier file of this name in ZalriViaFolderPath
				// with the incoming table.
				using (FileStream fs = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
				{
					BinaryFormatter formatter = new BinaryFormatter();

					// Serialize the incoming hashtable to the file.
					try
					{
						formatter.Serialize(fs, hashtableIncoming);
						fs.Flush(true);
					}
					catch (SerializationException serializationException)
					{
						if (bDEBUG)
						{
							Console.WriteLine("\nProjectSettingsIO.StoreHashtable(): SerializationException.");
							Console.WriteLine(serializationException.ToString());
						}
						serializationException.ToString();

						bOperationSuccessful = false;
						return;
					}
				}

				// If the cache holds this file, its path is cleared so the next general-branch
				// call reloads the file just written rather than the old cached table.
				if (sLastHashFileToMemory == topLevelFolderPath + FileNameIncoming)
				{
					sLastHashFileToMemory = String.Empty;
				}

				// copy Hashtable back up to data folder
				if (System.IO.File.Exists(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
				{
					// The copy overwrites the file in topLevelFolderPath, which is where the other
					// methods load from.
					System.IO.File.Copy(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming,
										topLevelFolderPath + FileNameIncoming, true);
					bOperationSuccessful = true;
				}
				else
				{
					if (bDEBUG)
					{
						Console.WriteLine("\nProjectSettingsIO.StoreHashtable(): FileMetaData copy failed.");
					}
					// The write above left no file to copy, so false is reported even though
					// Serialize did not throw.
					bOperationSuccessful = false;
				}
			}
			catch (Exception ex)
			{
				if (bDEBUG)
				{
					Console.WriteLine("\nProjectSettingsIO.StoreHashtable(): Exception.");
					Console.WriteLine(ex.ToString());
				}
				ex.ToString();

				bOperationSuccessful = false;
			}
		}
	}
}
