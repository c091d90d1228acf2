using ZalriVia.Common.Utilities;
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ZalriVia.DataMigration.Serialization
{
    // Serialization surrogate selector for migrating legacy files
    internal class TalraZoSurrogateSelector : ISurrogateSelector, ISerializationSurrogate
    {
        private string _fileName;

        // Constructs and initializes the SurrogateSelector with the specified file path
        public TalraZoSurrogateSelector(string path)
        {
            // Only the file name is kept. The migrated copy goes into MigrationFolder under the
            // same name, whatever folder the source was in.
            _fileName = Path.GetFileName(path);
        }

        // Chain a surrogate selector onto the current instance by
        // indicating which ISurrogateSelector interface is called when additional surrogate selection is required.
        public void ChainSelector(ISurrogateSelector selector)
        {

        }

        // Gets the next surrogate selector for a surrogate.
        public ISurrogateSelector GetNextSelector()
        {
            // The chain ends here; types without a surrogate fall back to default handling.
            return null;
        }

        // Finds the surrogate that represents the specified object's type, starting with the specified surrogate selector for the specified serialization context.
        // Returns the first surrogate that can perform surrogate duties for the specified type.
        public ISerializationSurrogate GetSurrogate(Type type, StreamingContext context, out ISurrogateSelector selector)
        {
            // Only Hashtable gets this surrogate; every other type is deserialized normally.
            if (type == typeof(Hashtable))
            {
                selector = this;
                return this;
            }

            selector = null;
            return null;
        }

        // Not used
        public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
        }

        // Fixup null object references to their versions valid for the new assembly version (ZalriVia.App.exe)
        public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            var list = new Hashtable();
            object keys = null;
            object values = null;

            SerializationInfoEnumerator sie = info.GetEnumerator();
            while (sie.MoveNext())
            {
                SerializationEntry entry = sie.Current;

                // A Hashtable stores its contents as parallel "Keys" and "Values" arrays. Other
                // entries, such as the load factor, are skipped.
                if (entry.Name == "Keys")
                {
                    keys = entry.Value;
                }
                else if (entry.Name == "Values")
                {
                    values = entry.Value;
                }
            }

            // The i-th key is paired with the i-th value.
            var k = (object[])keys;
            var v = (object[])values;

            // ignore nulls
            for (var i = 0; i < k.Length; i++)
            {
                try
                {
                    // Add throws on a null key or a duplicate key. Such pairs are dropped, so the
                    // first of any duplicates wins.
                    list.Add(k[i], v[i]);
                }
                catch (Exception) // ignore anyway
                {

                }
            }

            if (!Directory.Exists(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.MigrationFolder))
            {
                Directory.CreateDirectory(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.MigrationFolder);
            }


            // The target path is MigrationFolder, a backslash, and the file name. FileMode.Create
            // overwrites a file of that name.
            using (var fs = new FileStream(Path.Combine(new string[] { ZalriVia.Common.Utilities.FileUtilities.StartupPaths.MigrationFolder + "\\" + _fileName }), FileMode.Create))
            {
                var bf = new BinaryFormatter();

                try
                {
                    // Serialized with a plain formatter, without the binder or this selector, so
                    // the file holds the table with its types already resolved.
                    bf.Serialize(fs, list);
                    fs.Flush(true);
                }
                catch (SerializationException)
                {

                }
            }

            info = null;
            return null;
        }
    }
}
