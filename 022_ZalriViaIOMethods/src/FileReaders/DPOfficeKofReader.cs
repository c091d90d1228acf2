using System;
using System.Collections.Generic;

namespace ZalriViaIOMethods.FileReaders
{
    public static class ConversionsWhileReadingFromFile
    {
        public static double ToDouble(string s)
        {
            return Convert.ToDouble(s.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
        }
    }

    public class DPOfficeKof_Reader
    {
        /// <summary>
        /// One point: north and east coordinates, height, and the point name. Both readers produce
        /// it.
        /// </summary>
        public struct KofCoordinates
        {
            private double north;
            private double easting;
            private double height;
            private string name;

            public double North
            {
                get { return north; }
                set { north = value; }
            }
            public double Easting
            {
                get { return easting; }
                set { easting = value; }
            }
            public double Height
            {
                get { return height; }
                set { height = value; }
            }
            public string Name
            {
                get { return name; }
                set { name = value; }
            }


        }

        private string kofFileAddress;
        private string[] lines;

        /// <summary>
        /// Filled by the constructor. It is public and mutable, so callers can read or change the
        /// points directly.
        /// </summary>
        public List<KofCoordinates> coordinates = new List<KofCoordinates>();

        public DPOfficeKof_Reader(string sKofFileAddressIncoming)
        {
            kofFileAddress = sKofFileAddressIncoming;

            GetAllInformationInKofFile();
        }

        public void GetAllInformationInKofFile()
        {
            lines = new string[0];

            lines = FileMethods.ReadAllLines(kofFileAddress);

            RetrieveAllCoordinates(lines);
        }

        private void RetrieveAllCoordinates(string[] lines)
        {
            for (int i = 0; i < lines.Length; i++)
            {
                // Only lines that begin with HS and a space become points; every other line is
                // skipped.
                if (lines[i].StartsWith("HS "))
                {
                    coordinates.Add(RetrieveCoordinates(lines[i]));
                }
            }
        }

        private KofCoordinates RetrieveCoordinates(string line)
        {
            string[] readLine = new string[0];

            // Slots 3, 4 and 5 hold north, east and height. Slot 1, the name, loses its double
            // quotes but keeps any padding spaces.
            RetrieveKofData(out readLine, line);

            KofCoordinates newCoordinates = new KofCoordinates();
            newCoordinates.North = ConversionsWhileReadingFromFile.ToDouble(readLine[3]);
            newCoordinates.Easting = ConversionsWhileReadingFromFile.ToDouble(readLine[4]);
            newCoordinates.Height = ConversionsWhileReadingFromFile.ToDouble(readLine[5]);
            newCoordinates.Name = readLine[1].Replace("\"",string.Empty);
            return newCoordinates;
        }

        /// <summary>
        /// Cuts the line at fixed columns: name from 4 for 10 characters, north from 24 for 12,
        /// east from 37 for 11, and height from 49 for 8. A line shorter than 48 characters throws
        /// ArgumentOutOfRangeException out to the constructor. Only the height is optional and
        /// falls back to "0" on lines shorter than 57. Slots 0, 2, 6 and 7 are not read by
        /// RetrieveCoordinates.
        /// </summary>
        private void RetrieveKofData(out string[] _targetData, string line)
        {
            _targetData = new string[8];
            // keycode
            _targetData[0] = line.Substring(0, 3);
            // name
            _targetData[1] = line.Substring(4, 10);
            // OrdArt
            _targetData[2] = line.Substring(15, 8);
            // North
            _targetData[3] = line.Substring(24, 12);
            // East
            _targetData[4] = line.Substring(37, 11);
            // Height
            try { _targetData[5] = line.Substring(49, 8); }
            catch { _targetData[5] = "0"; }
            // subrecords
            _targetData[6] = string.Empty;
            // message
            _targetData[7] = string.Empty;

        }




    }
    

    public class TxtCoordinates_Reader
    {
        private string kofFileAddress;
        private string[] lines;

        public List<DPOfficeKof_Reader.KofCoordinates> coordinates = new List<DPOfficeKof_Reader.KofCoordinates>();

        public TxtCoordinates_Reader(string sKofFileAddressIncoming)
        {
            kofFileAddress = sKofFileAddressIncoming;

            GetAllInformationInKofFile();
        }

        public void GetAllInformationInKofFile()
        {
            lines = new string[0];

            lines = FileMethods.ReadAllLines(kofFileAddress);

            RetrieveAllCoordinates(lines);
        }

        /// <summary>
        /// Each line must be name,north,east,height with an optional fifth field, and fields after
        /// the fifth are ignored. "P1,100.5,200.25,10" gives P1, and "P1,100.5,200.25,10,A" gives
        /// P1-A. A line with fewer than four fields, including a blank one, throws
        /// IndexOutOfRangeException. Since the comma splits fields, numbers here can only use a
        /// point.
        /// </summary>
        private void RetrieveAllCoordinates(string[] lines)
        {
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];

                string[] lineArray = line.Split(',');

                DPOfficeKof_Reader.KofCoordinates newCoordinates = new DPOfficeKof_Reader.KofCoordinates();
                newCoordinates.North = ConversionsWhileReadingFromFile.ToDouble(lineArray[1]);
                newCoordinates.Easting = ConversionsWhileReadingFromFile.ToDouble(lineArray[2]);
                newCoordinates.Height = ConversionsWhileReadingFromFile.ToDouble(lineArray[3]);
                if (lineArray.Length < 5)
                {
                    newCoordinates.Name = lineArray[0];
                }
                else
                {
                    newCoordinates.Name = lineArray[0] + "-" + lineArray[4];
                }

                coordinates.Add(newCoordinates);
            }

        }
    }
}
