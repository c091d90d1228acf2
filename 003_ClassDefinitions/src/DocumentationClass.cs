/*
 * Holds metadata for an uploaded documentation file: ID, site, uploader, name, upload time and
 * extension. Static helpers work on arrays of these objects and on semicolon-separated
 * documentation records. The record helpers read column 26 as a TypeOfDocumentation and column 27
 * as a line number, and consider only rows with at least 28 fields. For a row in a list,
 * GetTypeOfDocumentation classifies that row. If it is a Line, the method also counts how many
 * Line rows with the same line number end the list.
 */
using System;
using System.Collections.Generic;
using RentaDex.TimeDP;

namespace ClassDefinitions
{
    public class DocumentationClass
    {
        long iD;
        long siteID;
        string name;
        DateTimeDP timeUploaded;
        long userID;
        string fileExtension;
        string userNameOfUploader;
        /// <summary>
        /// No need for save, but nice to have sometimes.
        /// </summary>
        public String UserNameOfUploader
        {
            get { return userNameOfUploader; }
            set { userNameOfUploader = value; }
        }

        public DocumentationClass(long iD, long siteID, long userID)
        {
            this.iD = iD;
            this.siteID = siteID;
            this.userID = userID;
        }
        /// <summary>
        /// Leaves every field at its default; the caller sets the properties.
        /// </summary>
        public DocumentationClass() { }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public DateTimeDP TimeUploaded
        {
            get { return timeUploaded; }
            set { timeUploaded = value; }
        }

        public long ID
        {
            get { return iD; }
            set { iD = value; }
        }
        public long SiteID
        {
            get { return siteID; }
            set { siteID = value; }
        }
        public long UserID
        {
            get { return userID; }
            set { userID = value; }

        }

        public string FileExtension
        {
            get { return fileExtension; }
            set { fileExtension = value; }
        }

        /// <summary>
        /// Array.Sort with keys reorders the given array in place by Name and returns the same
        /// instance; null names sort first.
        /// </summary>
        public static DocumentationClass[] SortByName(DocumentationClass[] documentations)
        {
            string[] names = new string[documentations.Length];
            for (int i = 0; i < documentations.Length; i++)
            {
                names[i] = documentations[i].Name;
            }
            Array.Sort(names, documentations);

            return documentations;
        }

        public static CodeListClass.TypeOfDocumentation GetTypeOfDocumentation(List<string> allText, int index, ref int numberOfPointsInLine)
        {
            int li = 0;

            // li receives column 27 of the chosen row and is then matched against the rows at the
            // end of the list.
            CodeListClass.TypeOfDocumentation typeOfDoc = DocumentationClass.GetTypeOfDocumentation(allText[index], ref li);
            if (typeOfDoc == CodeListClass.TypeOfDocumentation.Line)
            {
                // numberOfPointsInLine is written only for Line rows; otherwise the caller's value
                // stays unchanged.
                numberOfPointsInLine = DocumentationClass.GetNumberWithLineNumber(allText, li);
            }
            return typeOfDoc;
        }

        /// <summary>
        /// Walks backward from the last element and counts consecutive Line rows whose column 27
        /// equals lineNumber, stopping at the first row that differs. Rows with fewer than 28
        /// fields are skipped without ending the count, and element 0 is never read. Rows ending
        /// Line/4, Line/5, Line/5 with lineNumber 5 give 2. Bad numbers or type names throw here,
        /// since nothing is caught.
        /// </summary>
        private static int GetNumberWithLineNumber(List<string> allText, int lineNumber)
        {
            int returnValue = 0;
            for (int i = 1; i < allText.Count; i++)
            {
                string docstring = allText[allText.Count - i];

                string[] values = docstring.Split(';');
                if (values.Length > 27)
                {


                    int l = Convert.ToInt32(values[27]);
                    CodeListClass.TypeOfDocumentation typeOfDoc = (CodeListClass.TypeOfDocumentation)Enum.Parse(typeof(CodeListClass.TypeOfDocumentation), values[26], true);

                    if (typeOfDoc == CodeListClass.TypeOfDocumentation.Line && l == lineNumber)
                    {
                        returnValue++;
                    }
                    else
                    {
                        return returnValue;
                    }
                }
            }
            return returnValue;
        }



        public static CodeListClass.TypeOfDocumentation GetTypeOfDocumentation(string documentationString, ref int lineNumber)
        {
            string docstring = documentationString;

            string[] values = docstring.Split(';');
            if (values.Length > 27)
            {
                try
                {
                    // If column 27 is not an integer, the row counts as SingleCoordinate and
                    // lineNumber keeps its value.
                    lineNumber = Convert.ToInt32(values[27]);
                }
                catch
                {
                    return CodeListClass.TypeOfDocumentation.SingleCoordinate;
                }
                // Parsing ignores case and accepts names or numbers, so line and 2 both give Line;
                // an unknown name throws ArgumentException.
                return (CodeListClass.TypeOfDocumentation)Enum.Parse(typeof(CodeListClass.TypeOfDocumentation), values[26], true);

            }
            return CodeListClass.TypeOfDocumentation.SingleCoordinate;
        }
        /// <summary>
        /// Returns the names in the same order as the input array.
        /// </summary>
        public static string[] GetStringArray(DocumentationClass[] documentationClass)
        {
            string[] returnValue = new string[documentationClass.Length];
            for (int i = 0; i < returnValue.Length; i++)
            {
                returnValue[i] = documentationClass[i].Name;
            }
            return returnValue;
        }
    }
}
