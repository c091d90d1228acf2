/*
 * Appends records to an existing .kof file in the same fixed-column layout that Kof_Reader parses:
 * comment lines, numbered point lines, and " 09 91"/" 09 99" markers that open and close a line.
 * Each public method opens, writes and closes the file by itself, does nothing when the file is
 * missing, and swallows write failures. A line is built by calling AddLineStart, then AddPoint for
 * each vertex, then WriteLineEnd.
 */
using System.IO;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using ZalriVia;
using static ZalriVia.Business.Entities.CodeList;

namespace TorlaLin.Documentation.Kof{
    public class Kof_Writer{
        const string sSpace = " ";

        /// <summary>
        /// Counts the points this instance has added. It starts at 0 and is not read from the file,
        /// so numbering restarts at 1 with each new writer.
        /// </summary>
        private int iNumberOfPointsInFile;
        private MainMenuForm mainMenuForm;

        private readonly string sKofFileAddress;


        public Kof_Writer(string sKofFileAddressIncomingWithoutFileEnding, MainMenuForm mainMenuFormIncoming){
            // ".kof" is appended here, so callers pass the path without an extension.
            sKofFileAddress = sKofFileAddressIncomingWithoutFileEnding + ".kof";
            mainMenuForm = mainMenuFormIncoming;
        }

        public void WriteComment(string sIncoming){
            if (File.Exists(sKofFileAddress)){
                try{
                    using (StreamWriter sw = File.AppendText(sKofFileAddress)){
                        // The " 00 " prefix matches none of the prefixes Kof_Reader checks, so the
                        // reader skips these lines.
                        sw.WriteLine(" 00 " + sIncoming);
                        sw.Flush();
                    }
                }
                catch{
                }
            }
        }

        public bool AddPoint(string sXincoming, string sYincoming, string sZincoming, string sCode, string sCalculationCode, string sRemark) {
            if (File.Exists(sKofFileAddress)){
                try{
                    using (StreamWriter sw = File.AppendText(sKofFileAddress)){
                        // The counter is incremented before the array is built, so the first point
                        // is written with number 1.
                        iNumberOfPointsInFile++;
                        sw.WriteLine(GetCoordinateText(GetCoordinateStringArray(sXincoming, sYincoming, sZincoming, sCode, sCalculationCode, sRemark)));
                        sw.Flush();
                    }
                }
                catch{
                }
            }
            return false;
        }

        private string[] GetCoordinateStringArray(string sXIncoming, string sYIncoming, string sZIncoming, string sCode, string sCalculationCode, string sRemark){
            string[] sArrayToReturn = new string[8] {" 05",    (iNumberOfPointsInFile).ToString(),    sCode, sXIncoming.ReturnStringWithRightAmountOfDesimals(3),    sYIncoming.ReturnStringWithRightAmountOfDesimals(3),    sZIncoming.ReturnStringWithRightAmountOfDesimals(3),    sCalculationCode,   sRemark};
            return sArrayToReturn;
        }
        /// <summary>
        /// Left-aligns the text: pads spaces on the right, then cuts it to its first
        /// iNumberOfCharacters characters. Example: "12" at width 10 becomes "12" followed by eight
        /// spaces.
        /// </summary>
        private string SetTextLeft(string sTextIncoming, int iNumberOfCharacters){
            while (sTextIncoming.Length < iNumberOfCharacters) {
                sTextIncoming += sSpace;
            }
            if (sTextIncoming.Length > iNumberOfCharacters) {
                sTextIncoming = sTextIncoming.Substring(0, iNumberOfCharacters);
            }
            return sTextIncoming;
        }
        /// <summary>
        /// Right-aligns the text: pads spaces on the left, while longer text keeps only its first
        /// iNumberOfCharacters characters. Example: "5.250" at width 8 becomes three spaces
        /// followed by "5.250".
        /// </summary>
        private string SetTextRight(string sTextIncoming, int iNumberOfCharacters){
            while (sTextIncoming.Length < iNumberOfCharacters){
                sTextIncoming = sSpace + sTextIncoming;
            }
            if (sTextIncoming.Length > iNumberOfCharacters){
                sTextIncoming = sTextIncoming.Substring(0, iNumberOfCharacters);
            }
            return sTextIncoming;
        }
        /// <summary>
        /// Builds one point line whose columns match Kof_Reader's offsets: " 05" plus a space, then
        /// number 10 wide, code 8, X 12, Y 11, Z 8, calculation code 2 and remark 7, each followed
        /// by one space except the last. An array whose length is not 8 yields an empty string.
        /// </summary>
        private string GetCoordinateText(string[] sIncoming) {
            string sTextToReturn = string.Empty;
            if(sIncoming.Length == 8){
                for (int iCoordinateNumber = 0; iCoordinateNumber < sIncoming.Length; iCoordinateNumber++){
                    switch (iCoordinateNumber){
                        case 0:
                            // This is an assignment, not an append, so the line always begins with
                            // the record code.
                            sTextToReturn = sIncoming[iCoordinateNumber] + " ";
                            break;
                        case 1: // Number
                            sTextToReturn += SetTextLeft(sIncoming[iCoordinateNumber], 10) + " ";
                            break;
                        case 2: // Code
                            sTextToReturn += SetTextLeft(sIncoming[iCoordinateNumber], 8) + " ";
                            break;
                        case 3:
                            // Coordinates pass through ReturnStringWithRightAmountOfDesimals(3)
                            // once more before being right-aligned.
                            sTextToReturn += SetTextRight(sIncoming[iCoordinateNumber].ReturnStringWithRightAmountOfDesimals(3), 12) + " ";
                            break;
                        case 4:
                            sTextToReturn += SetTextRight(sIncoming[iCoordinateNumber].ReturnStringWithRightAmountOfDesimals(3), 11) + " ";
                            break;
                        case 5:
                            sTextToReturn += SetTextRight(sIncoming[iCoordinateNumber].ReturnStringWithRightAmountOfDesimals(3), 8) + " ";
                            break;
                        case 6:
                            sTextToReturn += SetTextLeft(sIncoming[iCoordinateNumber], 2) + " ";
                            break;
                        case 7:
                            sTextToReturn += SetTextLeft(sIncoming[iCoordinateNumber], 7);
                            break;
                    }
                }
            }
            return sTextToReturn;
        }

        /// <summary>
        /// Joins all parts, putting a space after each one, including the last.
        /// </summary>
        private string GetHeaderText(string[] sIncoming) {
            string sTextToReturn = string.Empty;
            for (int i = 0; i < sIncoming.Length; i++) {
                sTextToReturn += sIncoming[i] + " ";
            }
            return sTextToReturn;
        }

        public void WriteLineEnd() {
            if (File.Exists(sKofFileAddress)) {
                try {
                    using (StreamWriter sw = File.AppendText(sKofFileAddress)) {
                        // Kof_Reader treats this marker as the end of the current line.
                        sw.WriteLine(" 09 99");
                        sw.Flush();
                    }
                }
                catch {
                }
            }
        }
        public void AddLineStart(){
            if (File.Exists(sKofFileAddress)){
                try{
                    using (StreamWriter sw = File.AppendText(sKofFileAddress)){
                        // Kof_Reader treats this marker as a line start and first closes any line
                        // that is still open.
                        sw.WriteLine(" 09 91");
                        sw.Flush();
                    }
                }
                catch{
                }
            }
        }
    }
}
