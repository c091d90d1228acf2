/*
 * Reads a legacy binary-serialized file and lets TalraZoSurrogateSelector rewrite its Hashtable
 * into the migration folder during deserialization. It then moves every entry of that folder into
 * a destination folder. Migrate has to run before Import, because Import only sees what the
 * surrogate wrote.
 */
using ZalriVia.Common.Utilities;
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using File = System.IO.File;

namespace ZalriVia.DataMigration.Serialization
{
    // Migrates a single file from the TorlaLin Documents folder
    public class TalraZoDataMigration : ZalriVia.Data.Interfaces.ILocalStorage.DataMigration
    {

        public void Migrate(string source)
        {
            var list = new Hashtable();

            try
            {
                if (File.Exists(source))
                {
                    using (FileStream fs = new FileStream(source, FileMode.Open))
                    {
                        // The selector keeps only the file name of source, so the rewritten copy
                        // in the migration folder gets the same name.
                        var surrogateSelector = new TalraZoSurrogateSelector(source);
                        var formatter = new BinaryFormatter
                        {
                            SurrogateSelector = surrogateSelector,
                            Binder = new TalraZoBinder()
                        };

                        list = (Hashtable)formatter.Deserialize(fs);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        // Imports the newly created configurations back to the ZalriVia Documents folder
        public void Import(string destination)
        {
            foreach (var file in Directory.GetFileSystemEntries(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.MigrationFolder))
            {
                try
                {
                    // (the destination is a folder; ZalriViaFolder has no separator at its end)
                    File.Copy(file, Path.Combine(destination, Path.GetFileName(file)), true);
                    // Delete runs only after Copy succeeds; if Copy throws, for example on a
                    // subdirectory entry, that entry stays in the migration folder.
                    File.Delete(file);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
        }
    }
}
