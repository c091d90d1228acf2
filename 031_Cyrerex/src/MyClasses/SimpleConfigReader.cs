using System;
using System.Linq;
using System.IO;

namespace Cyrerex.MyClasses
{
    /// <summary>
    /// Reads and rewrites key=value lines in place on one open FileStream; one key per line, and a
    /// line is split at each '='.
    /// </summary>
    class SimpleConfigReader
    {
        FileStream file;
        string filePath;
        long delimeterEnd;
        string restOfFile;

        /// <summary>
        /// SimpleConfigReader class constructor which open a new file for reading and writing.
        /// </summary>
        /// <param name="filePath">filepath which is tried to be opened</param>
        public SimpleConfigReader(string filePath)
        {
            open(filePath);
        }
        
        /// <summary>
        /// Opens a config file for reading and writing.
        /// </summary>
        /// <param name="filePath">Path of the config file (language-specific formatting, such as C:\\....\\config.txt</param>
        public void open(string filePath)
        {
            try
            {
                // If the open fails, file stays null and read/write just log and return.
                file = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite);
            }
            catch (IOException ex)
            {
                Console2.WriteLine("Error opening file. Message: " + ex.Message);
            }
            // Kept even after a failed open, though findKey reads through the stream rather than
            // this path.
            this.filePath = filePath;
            delimeterEnd = 0;
        }

        /// <summary>
        /// Read value from a key pair in a config file
        /// </summary>
        /// <param name="key">= for when defining a key pair (key=value)</param>
        /// <returns>string of whatever value was associated with key</returns>
        public string read(string key)
        {
            if (file == null)
            {
                Console2.WriteLine("Can't read from file. File = null.");
                return "";
            }

            file.Position = 0;
            string answer = findKey(filePath, key);

            restOfFile = "";
            return answer;
        }

        /// <summary>
        /// Write into a config file either a new keypair or change the value of a key
        /// </summary>
        /// <param name="key">= for when defining a key pair (key=value)</param>
        /// <param name="value">value to add / override with the key</param>
        public void write(string key, string value)
        {
            if(file == null)
            {
                Console2.WriteLine("Can't write to file. File = null.");
                return;
            }

            file.Position = 0;
            restOfFile = null;
            findKey(filePath, key);
            StreamWriter sw = new StreamWriter(file);

            // findKey only sets restOfFile when the key is found.
            if (restOfFile == null)
            {
                Console2.WriteLine("Couldn't find requested key in the file. Making new key pair.");
                file.Position = file.Seek(0, SeekOrigin.End);
                sw.Write("\r\n");
                sw.Write(key + '=');
            }
            else
            {
                // Moves back to the value's start; the -2 allows for a two-character CRLF line
                // ending.
                file.Position = delimeterEnd - 2;
            }

            // The rest of the file saved by findKey is written back after the new value, so a
            // longer or shorter value moves every later line.
            sw.Write(value + "\r\n" + restOfFile);
            sw.Flush();
            file.SetLength(file.Position);
        }

        /// <summary>
        /// Searches from the location of the '=' sign in between the key and value for the requested value.
        /// </summary>
        /// <param name="filename">filename of the file which is searched</param>
        /// <param name="key">= for when defining a key pair (key=value)</param>
        /// <returns>string of the value mapped to the requested key</returns>
        private string findKey(string filename, string key)
        {
            string line;
            string[] answer = new string[] { null, "" };

            // A new reader over the shared stream each call; its buffered reads leave the stream
            // position past the line that was found.
            StreamReader sr = new StreamReader(file);
            while ((line = sr.ReadLine()) != null)
            {
                // A line without '=' keeps the previous split result, but answer[1] was cleared,
                // so it can never return a stale value.
                if (line.Contains('='))
                {
                    answer = line.Split('=');
                }
                if (string.Equals(answer[0], key))
                {
                    //found key and the value.
                    long fieldvaluedistance = (int)sr.GetType().GetField("charPos", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(sr);
                    // Position just past the key's line minus the value length; this only equals
                    // the value's start when the whole file fits in the first buffer.
                    delimeterEnd = fieldvaluedistance - answer[1].Length;
                    restOfFile = sr.ReadToEnd();
                    break;
                }
              
                // Cleared so that if the key is not found the method returns "".
                answer[1] = "";
            }

            // An empty value and a missing key both return "", so write tells them apart by
            // whether restOfFile was set.
            return answer[1];
        }

        /// <summary>
        /// Closes file stream, rendering the program unable to read and write to the config file.
        /// </summary>
        public void close()
        {
            file.Close();
        }
    }
}
