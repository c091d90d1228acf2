/*
 * Stores and reads settings as Hashtables serialized with BinaryFormatter into .dat files under
 * HashTableHandler.ZalriViaFolderPath, and maps excavator and bucket names to their file names and
 * keys. Each store, read and delete routine sends its call one of three ways by file name.
 * "ZalriVia_Settings.dat" is served from the cached settingsHash, and the file named by
 * sVALUE_DPS_CurrentExcavatorFileName from the cached hashtableForCurrentExvacator. Any other file
 * is deserialized from disk on every call and, for writes, serialized back. Stores and deletes
 * change a table and then rewrite the whole file, while reads from the two cached tables never
 * touch disk. Every one of these routines runs under readWriteLock and reports its outcome through
 * a ref bool instead of throwing.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ZalriVia.DataMigration.Serialization;
using ZalriVia.Common.Utilities.FileUtilities;
using TorlaLin.ReadWriteClasses;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        #region Public properties

        /// <summary>
        /// Fixed file names for excavator indices 8 through 19, used by the switch in
        /// GetExcavatorFileNameAndIDnumber. Indices 0 to 7 use string literals there instead. Each
        /// name is the one-based index followed by ".dat", so index 8 gives "Excavator9.dat".
        /// </summary>
        public string Excavator9FileName
        {
            get { return "Excavator9.dat"; }
        }
        public string Excavator10FileName
        {
            get { return "Excavator10.dat"; }
        }
        public string Excavator11FileName
        {
            get { return "Excavator11.dat"; }
        }
        public string Excavator12FileName
        {
            get { return "Excavator12.dat"; }
        }
        public string Excavator13FileName
        {
            get { return "Excavator13.dat"; }
        }
        public string Excavator14FileName
        {
            get { return "Excavator14.dat"; }
        }
        public string Excavator15FileName
        {
            get { return "Excavator15.dat"; }
        }
        public string Excavator16FileName
        {
            get { return "Excavator16.dat"; }
        }
        public string Excavator17FileName
        {
            get { return "Excavator17.dat"; }
        }
        public string Excavator18FileName
        {
            get { return "Excavator18.dat"; }
        }
        public string Excavator19FileName
        {
            get { return "Excavator19.dat"; }
        }
        public string Excavator20FileName
        {
            get { return "Excavator20.dat"; }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sets one key to a value in the table for FileNameIncoming, adding the key if it is
        /// missing, and then writes that whole table back to its file. bOperationSuccessful ends
        /// true only if nothing threw, serialization succeeded and the file exists afterwards. A
        /// null key gives false and leaves both memory and disk as they were.
        /// </summary>
        private void StoreSingleSetting(object Key, object Value, string FileNameIncoming, ref bool bOperationSuccessful)
        {
            // readWriteLock serializes this routine with the other read, store and delete
            // routines, so a read-modify-write cycle on a file or a cached table cannot interleave
            // with another one.
            lock (readWriteLock)
            {
                try
                {
                    // Starts optimistic. Every later branch either overwrites this value or
                    // returns early after setting it to false.
                    bOperationSuccessful = true;
                    // Hashtable rejects null keys, so a null key is turned away here before any
                    // table or file is touched.
                    if (Key == null)
                    {
                        bOperationSuccessful = false;
                    }
                    else
                    {
                        // Plain ordinal string equality, so the file name must match this literal
                        // exactly, including case. Any other spelling falls through to the
                        // disk-backed branch.
                        if (FileNameIncoming == "ZalriVia_Settings.dat")
                        {
                            if (DebuggingToggler.bDEBUG_SSS)
                            {
                                Console.WriteLine("\nStoreSingleSetting(): fileName == sZalriViaSettingsFileName");
                            }
                            // The prior presence and value are captured before the change so a
                            // failed serialization can restore them below. The Hashtable indexer
                            // yields null for a missing key, so oldValue is null when bHadKey is
                            // false.
                            bool bHadKey = settingsHash.Contains(Key);
                            object oldValue = settingsHash[Key];
                            if (bHadKey)
                            {
                                settingsHash[Key] = Value;
                            }
                            else
                            {
                                settingsHash.Add(Key, Value);
                            }
                            
                            // The table is serialized into memory first so that the file on disk
                            // is not opened, and so not truncated, unless serialization has
                            // already succeeded.
                            byte[] serializedSettings = null;
                            using (MemoryStream ms = new MemoryStream())
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                try
                                {
                                    bf.Serialize(ms, settingsHash);
                                    serializedSettings = ms.ToArray();
                                }
                                catch (SerializationException ex)
                                {
                                    if (DebuggingToggler.bDEBUG_SSS)
                                    {
                                        Console.WriteLine("\nStoreSingleSetting(): SerializationException");
                                        Console.WriteLine(ex.ToString());
                                    }
                                    ex.ToString();
                                    // Undoes the change made above, so the cached table keeps
                                    // matching what was last written to disk. A new key is removed
                                    // and an existing key gets its old value back.
                                    if (bHadKey)
                                    {
                                        settingsHash[Key] = oldValue;
                                    }
                                    else
                                    {
                                        settingsHash.Remove(Key);
                                    }
                                    bOperationSuccessful = false;
                                    // Returning here skips the file write, so the existing
                                    // settings file stays as it was.
                                    return;
                                }
                            }
                            // FileMode.Create creates the file or truncates an existing one, so
                            // the file always holds exactly the serialized bytes of the full
                            // table.
                            using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                            {
                                fs.Write(serializedSettings, 0, serializedSettings.Length);
                                // Flush(true) also asks the operating system to flush its buffers
                                // to the disk, not only the stream's own buffer.
                                fs.Flush(true);
                            }
                        }
                        else if (FileNameIncoming == sVALUE_DPS_CurrentExcavatorFileName)
                        {
                            // The current excavator's settings are kept in
                            // hashtableForCurrentExvacator, so this branch updates that cached
                            // table and then persists it.
                            if (DebuggingToggler.bDEBUG_SSS)
                            {
                                Console.WriteLine("\nStoreSingleSetting(): fileName == sVALUE_DPS_CurrentExcavatorFileName");
                            }
                            if (hashtableForCurrentExvacator.Contains(Key))
                            {
                                if (DebuggingToggler.bDEBUG_SSS)
                                {
                                    Console.WriteLine("\nStoreSingleSetting(): hashtableForCurrentExvacator already contains key, so overwriting value.");
                                }
                                hashtableForCurrentExvacator[Key] = Value;
                            }
                            else
                            {
                                if (DebuggingToggler.bDEBUG_SSS)
                                {
                                    Console.WriteLine("\nStoreSingleSetting(): hashtableForCurrentExvacator does not contain key, so adding key/value.");
                                }
                                hashtableForCurrentExvacator.Add(Key, Value);
                            }

                            // Here the table is serialized straight into the file. The file has
                            // already been truncated by FileMode.Create when Serialize starts, and
                            // the cached table already holds the new value.
                            using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                try
                                {
                                    bf.Serialize(fs, hashtableForCurrentExvacator);
                                    fs.Flush(true);
                                }
                                catch (SerializationException ex)
                                {
                                    ex.ToString();
                                    bOperationSuccessful = false;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // No cached table exists for this file, so it is loaded from disk,
                            // changed, and written back in full.
                            if (DebuggingToggler.bDEBUG_SSS)
                            {
                                Console.WriteLine("\nStoreSingleSetting(): Hashtable is not stored in RAM");
                            }
                            Hashtable hashtableFromDisk = new Hashtable();

                            // A missing file is not an error for a store. The routine starts from
                            // an empty table, and the write below creates the file with just this
                            // one entry.
                            if (File.Exists(HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
                            {
                                using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Open))
                                {
                                    BinaryFormatter bf = new BinaryFormatter();
                                    // The binder is set only on deserializing formatters. The
                                    // writing formatters in this file never set one.
                                    bf.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
                                    try
                                    {
                                        // If the file holds something other than a Hashtable, the
                                        // cast throws InvalidCastException. That is not a
                                        // SerializationException, so it reaches the outer catch
                                        // and the result is false.
                                        hashtableFromDisk = (Hashtable)bf.Deserialize(fs);

                                        if (hashtableFromDisk.Contains(Key))
                                        {
                                            hashtableFromDisk[Key] = Value;
                                        }
                                        else
                                        {
                                            hashtableFromDisk.Add(Key, Value);
                                        }
                                    }
                                    catch (SerializationException ex)
                                    {
                                        // A failed deserialization returns before the write below,
                                        // so the unreadable file is not overwritten.
                                        ex.ToString();
                                        bOperationSuccessful = false;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Example: storing key "K" with value 5 when the file is absent
                                // produces a new file holding just {K: 5}.
                                hashtableFromDisk.Add(Key, Value);
                            }

                            // Rewrites the whole loaded table, with the one changed entry, over
                            // the original file.
                            using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                try
                                {
                                    bf.Serialize(fs, hashtableFromDisk);
                                    fs.Flush(true);
                                }
                                catch (SerializationException ex)
                                {
                                    ex.ToString();
                                    bOperationSuccessful = false;
                                    return;
                                }
                            }
                        }

                        // Whichever branch ran, the final result depends on the file existing once
                        // the write is done.
                        if (File.Exists(HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
                        {
                            bOperationSuccessful = true;
                        }
                        else
                        {
                            bOperationSuccessful = false;
                        }
                    }
                    return;
                }
                catch (Exception ex)
                {
                    // Any other exception, such as an I/O or access error while opening or writing
                    // the file, ends up here. Its details are printed only when the general debug
                    // flag is on.
                    if (DebuggingToggler.bDEBUG)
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
        /// Looks up one key in the table for FileNameIncoming and puts its value in ReadValue. A
        /// null key, a missing key, a missing file or a deserialization failure gives false and
        /// leaves ReadValue as the caller passed it. A key stored with a null value counts as
        /// found, so the result is true with a null ReadValue.
        /// </summary>
        private void ReadSingleSetting(object Key, string FileNameIncoming , ref object ReadValue, ref bool bOperationSuccessful)
        {
            lock (readWriteLock)
            {
                try
                {
                    bOperationSuccessful = true;
                    if (Key == null)
                    {
                        bOperationSuccessful = false;
                    }
                    else
                    {
                        bOperationSuccessful = true;
                        if (FileNameIncoming == "ZalriVia_Settings.dat")
                        {
                            // The main settings are read only from the cached settingsHash. The
                            // file on disk is not consulted, so it matters only when that cache is
                            // loaded.
                            if (settingsHash.Contains(Key))
                            {
                                ReadValue = settingsHash[Key];
                                bOperationSuccessful = true;
                            }
                            else
                            {
                                bOperationSuccessful = false;
                                return;
                            }
                        }
                        else if (FileNameIncoming == sVALUE_DPS_CurrentExcavatorFileName)
                        {
                            if (DebuggingToggler.bDEBUG_RSS)
                            {
                                Console.WriteLine("\nReadSingleSetting(): fileName == sVALUE_DPS_CurrentExcavatorFileName");
                            }
                            // Like the main settings, the current excavator's values come only
                            // from the cached table.
                            if (hashtableForCurrentExvacator.Contains(Key))
                            {
                                if (DebuggingToggler.bDEBUG_RSS)
                                {
                                    Console.WriteLine("\nReadSingleSetting(): hashtableForCurrentExvacator contains key, so reading value and returning 'true'.");
                                }
                                ReadValue = hashtableForCurrentExvacator[Key];
                                bOperationSuccessful = true;
                            }
                            else
                            {
                                bOperationSuccessful = false;
                                return;
                            }
                        }
                        else
                        {
                            // For any other file, the whole table is deserialized on every call
                            // and then thrown away. Only the one requested value is kept.
                            Hashtable hashtableFromDisk = new Hashtable();
                            if (File.Exists(HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
                            {
                                try
                                {
                                    using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Open))
                                    {
                                        BinaryFormatter bf = new BinaryFormatter();
                                        bf.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
                                        try
                                        {
                                            // A cast failure here, or an IOException while opening
                                            // the file, propagates to the outer catch and gives
                                            // false.
                                            hashtableFromDisk = (Hashtable)bf.Deserialize(fs);

                                            if (hashtableFromDisk.Contains(Key))
                                            {
                                                // The value is handed to the caller as it was
                                                // deserialized from the file.
                                                ReadValue = hashtableFromDisk[Key];
                                                bOperationSuccessful = true;
                                            }
                                            else
                                            {
                                                bOperationSuccessful = false;
                                                return;
                                            }
                                        }
                                        catch (SerializationException ex)
                                        {
                                            ex.ToString();
                                            bOperationSuccessful = false;
                                            return;
                                        }
                                    }
                                }
                                catch (OutOfMemoryException)
                                {
                                    // The result stays false even if the migration below runs. The
                                    // caller gets no value from this call and must read again to
                                    // see any migrated data.
                                    bOperationSuccessful = false;
                                    
                                    // The collection and the wait for finalizers release memory
                                    // left over from the failed deserialization before the dialog
                                    // and the migration need more.
                                    GC.Collect();
                                    GC.WaitForPendingFinalizers();

                                    string sMessage = "The application failed to load : " + FileNameIncoming + ". This is probably a legacy file, which we will attempt to convert. Please contact your dealer if you think this message is being shown erronously.";
                                    string sCaption = "Legacy file detected";

                                    // The migration runs only when the dialog returns OK, which is
                                    // also the only button it offers. The call blocks until the
                                    // user closes the dialog, all while readWriteLock is held.
                                    if(MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                                    {
                                        TalraZoDataMigration legacyMigrationHandler = new TalraZoDataMigration();
                                        string oldFile = HashTableHandler.ZalriViaFolderPath + FileNameIncoming;
                                        string dpsFolder = StartupPaths.ZalriViaFolder;
                                        // The legacy file is migrated first, and then its data is
                                        // imported into the folder from
                                        // StartupPaths.ZalriViaFolder. Import runs after Migrate
                                        // on the same handler instance.
                                        legacyMigrationHandler.Migrate(oldFile);
                                        legacyMigrationHandler.Import(dpsFolder);
                                    }
                                }

                            }
                            else
                            {
                                // A missing file gives false and has no side effects. Unlike the
                                // store routines, it does not create the file.
                                bOperationSuccessful = false;
                            }
                        }
                    }
                    return;
                }
                catch (Exception ex)
                {
                    // Exceptions other than the ones handled above, such as an invalid cast or an
                    // I/O error, end here with a false result.
                    ex.ToString();
                    bOperationSuccessful = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Writes Keys[i] with Values[i] for every index in one pass and then rewrites the target
        /// file once. If Keys or Values is null, the Length access throws and the outer catch gives
        /// false.
        /// </summary>
        private void StoreMultipleSettings(object[] Keys, object[] Values, string FileNameIncoming, ref bool bOperationSuccessful)
        {
            lock (readWriteLock)
            {
                try
                {
                    // Keys and values are paired by index, so their lengths must match. On a
                    // mismatch nothing is changed or written, and the result is false.
                    if (Keys.Length == Values.Length)
                    {
                        bOperationSuccessful = true;

                        if (FileNameIncoming == "ZalriVia_Settings.dat")
                        {
                            for (int i = 0; i < Keys.Length; i++)
                            {
                                // Null keys are skipped without comment, and the other pairs are
                                // still stored. For example, Keys [null, "b"] with Values [1, 2]
                                // stores only b: 2, and the result is still true.
                                if (Keys[i] != null)
                                {
                                    if (settingsHash.Contains(Keys[i]))
                                    {
                                        settingsHash[Keys[i]] = Values[i];
                                    }
                                    else
                                    {
                                        settingsHash.Add(Keys[i], Values[i]);
                                    }
                                }
                            }
                            // Serialization writes straight into the truncated file, and the
                            // cached settingsHash already holds the new values. This routine has
                            // no rollback like the one in StoreSingleSetting.
                            using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                try
                                {
                                    bf.Serialize(fs, settingsHash);
                                    fs.Flush(true);
                                }
                                catch (SerializationException ex)
                                {
                                    ex.ToString();
                                    bOperationSuccessful = false;
                                    return;
                                }
                            }
                        }
                        else if (FileNameIncoming == sVALUE_DPS_CurrentExcavatorFileName)
                        {
                            // Updates the cached current-excavator table in place, skipping null
                            // keys, before persisting it.
                            for (int i = 0; i < Keys.Length; i++)
                            {
                                if (Keys[i] != null)
                                {
                                    if (hashtableForCurrentExvacator.Contains(Keys[i]))
                                    {
                                        hashtableForCurrentExvacator[Keys[i]] = Values[i];
                                    }
                                    else
                                    {
                                        hashtableForCurrentExvacator.Add(Keys[i], Values[i]);
                                    }
                                }
                            }

                            using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                try
                                {
                                    bf.Serialize(fs, hashtableForCurrentExvacator);
                                    fs.Flush(true);
                                }
                                catch (SerializationException ex)
                                {
                                    ex.ToString();
                                    bOperationSuccessful = false;
                                    return;
                                }
                            }

                        }
                        else
                        {
                            // The read-modify-write path for files without a cached table: load
                            // the table, apply the pairs, and write it back in full.
                            Hashtable hashtableFromDisk = new Hashtable();

                            if (File.Exists(HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
                            {
                                using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Open))
                                {
                                    BinaryFormatter bf = new BinaryFormatter();
                                    bf.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
                                    try
                                    {
                                        hashtableFromDisk = (Hashtable)bf.Deserialize(fs);

                                        // Example: the disk holds {a: 0}, Keys are ["a", "b"] and
                                        // Values are [1, 2]. After this loop the table is {a: 1,
                                        // b: 2}. A null value is stored as well.
                                        for (int i = 0; i < Keys.Length; i++)
                                        {
                                            if (Keys[i] != null)
                                            {
                                                if (hashtableFromDisk.Contains(Keys[i]))
                                                {
                                                    hashtableFromDisk[Keys[i]] = Values[i];
                                                }
                                                else
                                                {
                                                    hashtableFromDisk.Add(Keys[i], Values[i]);
                                                }
                                            }
                                        }
                                    }
                                    catch (SerializationException ex)
                                    {
                                        ex.ToString();
                                        bOperationSuccessful = false;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // When the file does not exist yet, a pair is added only if both
                                // its key and its value are non-null. So Keys ["a", "b"] with
                                // Values [1, null] creates a file holding just {a: 1}.
                                for (int i = 0; i < Keys.Length; i++)
                                {
                                    if (Keys[i] != null && Values[i] != null)
                                    {
                                        hashtableFromDisk.Add(Keys[i], Values[i]);
                                    }
                                }
                            }

                            // Serializes the updated table over the original file, or creates the
                            // file if it was missing.
                            using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                try
                                {
                                    bf.Serialize(fs, hashtableFromDisk);
                                    fs.Flush(true);
                                }
                                catch (SerializationException ex)
                                {
                                    ex.ToString();
                                    bOperationSuccessful = false;
                                    return;
                                }
                            }
                        }
                        // The final result depends on the target file existing after the write.
                        if (File.Exists(HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
                        {
                            bOperationSuccessful = true;
                        }
                        else
                        {
                            bOperationSuccessful = false;
                            return;
                        }
                    }
                    else
                    {
                        // Mismatched array lengths end here with false, and nothing has been
                        // changed.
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
        /// Looks up every key in Keys, in order, in the table for FileNameIncoming and fills
        /// ArrayOfReadValues at the same indices. The result is true only if every key is found. An
        /// empty Keys array gives true and an empty result for both cached tables, while the disk
        /// branch also needs the file to exist.
        /// </summary>
        private void ReadMultipleSettings(object[] Keys, string FileNameIncoming, ref object[] ArrayOfReadValues, ref bool bOperationSuccessful)
        {
            lock (readWriteLock)
            {
                try
                {
                    // The caller's array is replaced at once, so on failure it is still a new
                    // array of Keys.Length entries. It is filled up to the first missing key, and
                    // the entries after that stay null.
                    ArrayOfReadValues = new object[Keys.Length];
                    bOperationSuccessful = true;

                    if (FileNameIncoming == "ZalriVia_Settings.dat")
                    {
                        for (int i = 0; i < Keys.Length; i++)
                        {
                            // Keys are not checked for null here. Hashtable.Contains throws
                            // ArgumentNullException on a null key, which the outer catch turns
                            // into false.
                            if (settingsHash.Contains(Keys[i]))
                            {
                                ArrayOfReadValues[i] = settingsHash[Keys[i]];
                            }
                            else
                            {
                                // Example: Keys are ["x", "y", "z"] and "y" is missing. The call
                                // returns false with the array [value of x, null, null], and "z"
                                // is never looked up.
                                bOperationSuccessful = false;
                                return;
                            }
                        }
                        bOperationSuccessful = true;
                    }
                    else if (FileNameIncoming == sVALUE_DPS_CurrentExcavatorFileName)
                    {
                        for (int i = 0; i < Keys.Length; i++)
                        {
                            if(hashtableForCurrentExvacator.Contains(Keys[i]))
                            {
                                ArrayOfReadValues[i] = hashtableForCurrentExvacator[Keys[i]];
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
                        Hashtable hashtableFromDisk = new Hashtable();

                        // For files without a cached table, the whole file is deserialized once
                        // per call, and then all the keys are looked up in that one table.
                        if (File.Exists(HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
                        {
                            using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Open))
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                bf.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
                                try
                                {
                                    hashtableFromDisk = (Hashtable)bf.Deserialize(fs);
                                    
                                    for (int i = 0; i < Keys.Length; i++)
                                    {
                                        if (hashtableFromDisk.Contains(Keys[i]))
                                        {
                                            ArrayOfReadValues[i] = hashtableFromDisk[Keys[i]];
                                        }
                                        else
                                        {
                                            bOperationSuccessful = false;
                                            return;
                                        }
                                    }
                                    bOperationSuccessful = true;
                                }
                                catch (SerializationException ex)
                                {
                                    ex.ToString();
                                    bOperationSuccessful = false;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A missing file gives false with an array of all nulls.
                            bOperationSuccessful = false;
                        }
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
        /// Removes one key from the table for FileNameIncoming and rewrites the file. Removing a
        /// key that is absent still counts as success in the two cached branches, because the file
        /// is still rewritten and exists afterwards.
        /// </summary>
        private void DeleteSingleSetting(object Key, string FileNameIncoming, ref bool bOperationSuccessful)
        {
            lock (readWriteLock)
            {
                try
                {   
                    bOperationSuccessful = true;
                    // A null key is rejected before any table or file is touched.
                    if (Key == null)
                    {
                        bOperationSuccessful = false;
                    }
                    else
                    {
                        if (FileNameIncoming == "ZalriVia_Settings.dat")
                        {
                            if (settingsHash.Contains(Key))
                            {
                                settingsHash.Remove(Key);
                            }

                            // The cached table is rewritten to disk even when the key was absent,
                            // so this call always recreates the settings file from memory.
                            using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                try
                                {
                                    bf.Serialize(fs, settingsHash);
                                    fs.Flush(true);
                                }
                                catch (SerializationException ex)
                                {
                                    ex.ToString();
                                    bOperationSuccessful = false;
                                    return;
                                }
                            }
                        }
                        else if (FileNameIncoming == sVALUE_DPS_CurrentExcavatorFileName)
                        {
                            // The current excavator's cached table loses the key, if it had it,
                            // and is then written out in full.
                            if (hashtableForCurrentExvacator.Contains(Key))
                            {
                                hashtableForCurrentExvacator.Remove(Key);
                            }

                            using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                try
                                {
                                    bf.Serialize(fs, hashtableForCurrentExvacator);
                                    fs.Flush(true);
                                }
                                catch (SerializationException ex)
                                {
                                    ex.ToString();
                                    bOperationSuccessful = false;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // For other files, the table is loaded from disk, the key is removed,
                            // and the result is written back.
                            Hashtable hashtableFromDisk = new Hashtable(); 
                            
                            if (File.Exists(HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
                            {
                                using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Open))
                                {
                                    BinaryFormatter bf = new BinaryFormatter();
                                    bf.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
                                    try
                                    {
                                        hashtableFromDisk = (Hashtable)bf.Deserialize(fs);

                                        if (hashtableFromDisk.Contains(Key))
                                        {
                                            hashtableFromDisk.Remove(Key);
                                        }
                                    }
                                    catch (SerializationException ex)
                                    {
                                        ex.ToString();
                                        bOperationSuccessful = false;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Deleting from a file that does not exist gives false and does
                                // not create the file, unlike the store routines.
                                bOperationSuccessful = false;
                                return;
                            }

                            // This write runs only after a successful load, so it never replaces
                            // an unreadable file.
                            using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                try
                                {
                                    bf.Serialize(fs, hashtableFromDisk);
                                    fs.Flush(true);
                                }
                                catch (SerializationException ex)
                                {
                                    ex.ToString();
                                    bOperationSuccessful = false;
                                    return;
                                }
                            }
                        }

                        // As in the store routines, success at this point means the target file
                        // exists after the write.
                        if (File.Exists(HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
                        {
                            bOperationSuccessful = true;
                        }
                        else
                        {
                            bOperationSuccessful = false;
                        }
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
        /// Removes each non-null key in Keys from the table for FileNameIncoming and then rewrites
        /// the file once. Keys that are absent are ignored. If Keys itself is null, Keys.Length
        /// throws and the outer catch gives false.
        /// </summary>
        private void DeleteMultipleSettings(object[] Keys, string FileNameIncoming, ref bool bOperationSuccessful)
        {
            lock (readWriteLock)
            {
                try
                {
                    bOperationSuccessful = true;
                    if (FileNameIncoming == "ZalriVia_Settings.dat")
                    {
                        for (int i = 0; i < Keys.Length; i++)
                        {
                            // The null check comes before Contains, because Hashtable.Contains
                            // throws on a null key.
                            if (Keys[i] != null && settingsHash.Contains(Keys[i]))
                            {
                                settingsHash.Remove(Keys[i]);
                            }
                        }
                        // The cached main settings are written out in full even when no key was
                        // removed.
                        using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                        {
                            BinaryFormatter bf = new BinaryFormatter();
                            try
                            {
                                bf.Serialize(fs, settingsHash);
                                fs.Flush(true);
                            }
                            catch (SerializationException ex)
                            {
                                ex.ToString();
                                bOperationSuccessful = false;
                                return;
                            }
                        }
                    }
                    else if (FileNameIncoming == sVALUE_DPS_CurrentExcavatorFileName)
                    {
                        // The same removal loop runs against the cached current-excavator table.
                        for (int i = 0; i < Keys.Length; i++)
                        {
                            if (Keys[i] != null && hashtableForCurrentExvacator.Contains(Keys[i]))
                            {
                                hashtableForCurrentExvacator.Remove(Keys[i]);
                            }
                        }

                        using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                        {
                            BinaryFormatter bf = new BinaryFormatter();
                            try
                            {
                                bf.Serialize(fs, hashtableForCurrentExvacator);
                                fs.Flush(true);
                            }
                            catch (SerializationException ex)
                            {
                                ex.ToString();
                                bOperationSuccessful = false;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // For other files, the table is loaded, the keys are removed, and the
                        // table is written back in full.
                        Hashtable hashtableFromDisk = new Hashtable();

                        if (File.Exists(HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
                        {
                            using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Open))
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                bf.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
                                try
                                {
                                    hashtableFromDisk = (Hashtable)bf.Deserialize(fs);

                                    // Example: the disk holds {a: 1, b: 2} and Keys are ["a",
                                    // null, "c"]. Only "a" is removed, so {b: 2} is written back.
                                    for (int i = 0; i < Keys.Length; i++)
                                    {
                                        if (Keys[i] != null && hashtableFromDisk.Contains(Keys[i]))
                                        {
                                            hashtableFromDisk.Remove(Keys[i]);
                                        }
                                    }
                                }
                                catch (SerializationException ex)
                                {
                                    ex.ToString();
                                    bOperationSuccessful = false;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // With no file there is nothing to delete from. The result is false
                            // and no file is created.
                            bOperationSuccessful = false;
                            return;
                        }

                        using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                        {
                            BinaryFormatter bf = new BinaryFormatter();
                            try
                            {
                                bf.Serialize(fs, hashtableFromDisk);
                                fs.Flush(true);
                            }
                            catch (SerializationException ex)
                            {
                                ex.ToString();
                                bOperationSuccessful = false;
                                return;
                            }
                        }
                    }

                    // The result is based on the target file existing after the write, as in the
                    // other modifying routines.
                    if (File.Exists(HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
                    {
                        bOperationSuccessful = true;
                    }
                    else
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
        /// Resolves an excavator display name to its settings file name and its index in
        /// saVALUE_DPS_NameAndNumberOfAllInstalledExcavators. Returns false, with an empty file
        /// name, when the name is not in that array.
        /// </summary>
        private bool GetExcavatorFileNameAndIDnumber(string sExcavatorNameIncoming, ref string sFileNameOfExcavator, ref int iIDnumberOfExcavatorNameIncoming)
        {
            // The temporary excavator name always maps to "Excavator1.dat" and returns at once.
            // The ID ref parameter and iExcavatorIDnumber are not touched on this path.
            if(sExcavatorNameIncoming == sTemporaryExcavatorNameString)
            {
                sFileNameOfExcavator = "Excavator1.dat";
                return true;
            }
            
            // The shared field iExcavatorIDnumber is reset before the search, so after a failed
            // lookup it holds 0.
            iExcavatorIDnumber = 0;

            bool bSucceeded = false;
            // A linear search using ordinal equality, where the first match wins. If two entries
            // have the same name, the later one can never be resolved by name.
            for (int i = 0; i < saVALUE_DPS_NameAndNumberOfAllInstalledExcavators.Length; i++)
			{
			    if(saVALUE_DPS_NameAndNumberOfAllInstalledExcavators[i] == sExcavatorNameIncoming)
                {
                    bSucceeded = true;
                    iExcavatorIDnumber = i;
                    break;
                }
			}

            if (bSucceeded)
            {
                // bSucceeded = true, and iExcavatorIDnumber is set to found excavator's ID number.
                iIDnumberOfExcavatorNameIncoming = iExcavatorIDnumber;
                string sLocalExcavatorFileName = "";
                // Index i maps to "Excavator{i+1}.dat". For example, index 2 gives
                // "Excavator3.dat", and index 12 gives Excavator13FileName, which is
                // "Excavator13.dat".
                switch (iExcavatorIDnumber)
                {
                    case 0: sLocalExcavatorFileName = "Excavator1.dat"; break;
                    case 1: sLocalExcavatorFileName = "Excavator2.dat"; break;
                    case 2: sLocalExcavatorFileName = "Excavator3.dat"; break;
                    case 3: sLocalExcavatorFileName = "Excavator4.dat"; break;
                    case 4: sLocalExcavatorFileName = "Excavator5.dat"; break;
                    case 5: sLocalExcavatorFileName = "Excavator6.dat"; break;
                    case 6: sLocalExcavatorFileName = "Excavator7.dat"; break;
                    case 7: sLocalExcavatorFileName = "Excavator8.dat"; break;
                    case 8: sLocalExcavatorFileName = Excavator9FileName; break;
                    case 9: sLocalExcavatorFileName = Excavator10FileName; break;
                    case 10: sLocalExcavatorFileName = Excavator11FileName; break;
                    case 11: sLocalExcavatorFileName = Excavator12FileName; break;
                    case 12: sLocalExcavatorFileName = Excavator13FileName; break;
                    case 13: sLocalExcavatorFileName = Excavator14FileName; break;
                    case 14: sLocalExcavatorFileName = Excavator15FileName; break;
                    case 15: sLocalExcavatorFileName = Excavator16FileName; break;
                    case 16: sLocalExcavatorFileName = Excavator17FileName; break;
                    case 17: sLocalExcavatorFileName = Excavator18FileName; break;
                    case 18: sLocalExcavatorFileName = Excavator19FileName; break;
                    case 19: sLocalExcavatorFileName = Excavator20FileName; break;
                    // Any index of 20 or more also maps to "Excavator20.dat", so such excavators
                    // would share the file of index 19.
                    default: sLocalExcavatorFileName = "Excavator20.dat"; break;
                }
                sFileNameOfExcavator = sLocalExcavatorFileName;
                return true;
            }
            else
            {
                // On failure the file name is cleared, but the ID ref parameter keeps the value
                // the caller passed in.
                sFileNameOfExcavator = "";
                return false;
            }
        }

        /// <summary>
        /// Resolves a bucket display name to its position in saVALUE_NameAndNumberOfAllBuckets,
        /// stored in iBucketIDnumberIncoming, and to its settings key, stored in sKEY_BucketName.
        /// Returns false with an empty key when the name is not found.
        /// </summary>
        private bool GetBucketKeyAndIDnumber(string sBucketNameIncoming, ref string sKEY_BucketName, ref int iBucketIDnumberIncoming)
        {
            bool bSucceeded = false;
            // Ordinal linear search where the first match wins. The ID ref parameter is written
            // only when a match is found.
            for (int i = 0; i < saVALUE_NameAndNumberOfAllBuckets.Length; i++)
            {
		        if(saVALUE_NameAndNumberOfAllBuckets[i] == sBucketNameIncoming)
                {
                    bSucceeded = true;
                    iBucketIDnumberIncoming = i;
                    break;
                }
            }

            if (bSucceeded)
            {
                string sLocalBucketName = "";
                // The key is produced by GetBucketKeyFromIDnumber, called with the field
                // iBucketIDnumber.
                sLocalBucketName = GetBucketKeyFromIDnumber(iBucketIDnumber);
                sKEY_BucketName = sLocalBucketName;
                return true;
            }
            else
            {
                // When nothing matches, the key is cleared and iBucketIDnumberIncoming keeps
                // whatever value the caller supplied.
                sKEY_BucketName = "";
                return false;
            }
        }
        
        #endregion
    }
}
