/*
 * Reads and rewrites key=value lines in a text file kept open for both reading and writing. read
 * and write each rewind the stream and call findKey. findKey scans line by line and, on a match,
 * stores where the value ends in delimeterEnd and the text after that line in restOfFile. write
 * then either appends a new key line at the end, or overwrites from the old value onward with the
 * new value plus the saved rest, and truncates the file. close releases the stream.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;

namespace Cyrerex.MyClasses
{
    internal class SimpleConfigReader
    {
        FileStream file = null;
        String filePath;
        long delimeterEnd;
        String restOfFile;

        public SimpleConfigReader(string filePath)
        {
            open(filePath);
        }
        public void open(string filePath)
        {
            // Only IOException is caught here, and a missing file is one. On that error file stays
            // null, so read and write only log and return.
            try
            {
                file = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
            }
            catch (System.IO.IOException e)
            {
                Console2.WriteLine("Error opening file. Message: " + e.Message);
            }
            this.filePath = filePath;
            this.delimeterEnd = 0;

        }
        public String read(String key)
        {
            if (file == null)
            {
                Console2.WriteLine("Can't read from file. File = null.");
                return "";
            }
            // Rewinding is needed because findKey reads from the shared stream's current position.
            file.Position = 0;
            String retStr = findKey(filePath, key);
            this.restOfFile = "";
            return retStr;
        }
        public void write(String key, String value)
        {
            if (file == null)
            {
                Console2.WriteLine("Can't write to file. File = null.");
                return;
            }
            file.Position = 0;
            this.restOfFile = null;
            findKey(filePath, key);
            System.IO.StreamWriter sw = new StreamWriter(file);

            // findKey only sets restOfFile when the key is found.
            if (restOfFile == null)
            {
                // Couldn't find requested key, create a new one
                Console2.WriteLine("Couldn't find requested key in the file. Making new key pair.");
                file.Position = file.Seek(0, System.IO.SeekOrigin.End);
                sw.Write("\r\n");
                sw.Write(key + '=');
            }
            else
            {
                // delimeterEnd minus 2 is where the old value starts. For a first line
                // "key=val\r\n", charPos is 9, delimeterEnd is 9 - 3 = 6, and writing starts at 4.
                // This holds only with \r\n endings and one byte per character.
                file.Position = delimeterEnd - 2;
            }
            sw.Write(value + "\r\n" + restOfFile);
            sw.Flush();
            // Truncating removes old bytes left past the new end when the new value is shorter
            // than the old one.
            file.SetLength(file.Position);
            this.restOfFile = "";
        }

        private String findKey(String filename, String key)
        {
            string line;
            string[] line_split = new string[] { null, "" };
            StreamReader file = new StreamReader(this.file);

            while ((line = file.ReadLine()) != null)
            {
                if (line.Contains('='))
                {
                    line_split = line.Split(new char[] { '=' });
                }
                if (string.Equals(line_split[0], key))
                {
                    // This reads StreamReader's private buffer index through reflection (named
                    // _charPos in Mono's StreamReader). The offset is taken within the current
                    // buffer, so it only matches the file position while the whole file fits in
                    // the first buffer read.
                    FieldInfo fi = file.GetType().GetField("charPos", BindingFlags.NonPublic | BindingFlags.Instance)
                        ?? file.GetType().GetField("_charPos", BindingFlags.NonPublic | BindingFlags.Instance);
                    int charPos = (int)(fi.GetValue(file));
                    long value = line_split[1].Length;
                    delimeterEnd = charPos - value;
                    restOfFile = file.ReadToEnd();
                    break;
                }
                // The value is cleared after every line that does not match, so a key that is
                // never found returns an empty string.
                line_split[1] = "";
            }
            return line_split[1];
        }
        public void close()
        {
            file.Close();
        }
    }
}
