/*
 * Describes an uploaded documentation file without its content, and offers static helpers over
 * arrays of these and over semicolon-separated text rows. Row parsing reads the documentation type
 * from field 26 and a line number from field 27. When a row is of the Line type, the list overload
 * counts matching Line rows by scanning the list from its end.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.Business.Entities
{
    public class DocumentationClass
    {
        public DocumentationClass(long iD,long siteID,long userID)
        {
            ID = iD;
            SiteID = siteID;
            UserID = userID;
        }

        public DocumentationClass()
        {
        }
        public string UserNameOfUploader { get; set; }
        public string Name
        {
            get;
            set;
        }


        public System.DateTime TimeUploaded
        {
            get;
            set;
        }

        public long ID
        {
            get;
            set;
        }
        public long SiteID
        {
            get;
            set;
        }
        public long UserID
        {
            get;
            set;
        }

        public string FileExtension
        {
            get;
            set;
        }

        /// <summary>
        /// Sorts the given array in place by Name, using Array.Sort's key/item overload, and
        /// returns that same array, so the caller's array is reordered too. Entries with equal
        /// names may end up in any order. Example: names "b", "a", "c" come back as "a", "b", "c".
        /// </summary>
        public static DocumentationClass[] SortByName(DocumentationClass[] documentations)
        {
            
            string[] NamesToChange = new string[documentations.Length];
            for (int i = 0; i < documentations.Length; i++)
            {
                NamesToChange[i] = documentations[i].Name;
            }
            Array.Sort(NamesToChange,documentations);
            return documentations;
        }


        /// <summary>
        /// Classifies allText[index] through the string overload. Only when that row is a Line row
        /// does it set numberOfPointsInLine, from a count of Line rows with the same line number;
        /// otherwise the ref value is left as passed.
        /// </summary>
        public static CodeList.TypeOfDocumentation GetTypeOfDocumentation(List<string> allText,int index,ref int numberOfPointsInLine)
        {
            int lineNumber = 0;  
            CodeList.TypeOfDocumentation ret = GetTypeOfDocumentation(allText[index],ref lineNumber);
            if (ret == CodeList.TypeOfDocumentation.Line)
            {
                numberOfPointsInLine = GetNumberWithLineNumber(allText, lineNumber);
            }
            return ret;
        }
     
        private static int GetNumberWithLineNumber(List<string> allText,int lineNumber)
        {
            int retVal = 0;
            for (int i = 1; i < allText.Count; i++)
            {
        
                string[] parts = allText[allText.Count-i].Split(';');
                if (parts.Length > 27)
                {
                    int lineNum = Convert.ToInt32(parts[27]);
                    if (((CodeList.TypeOfDocumentation)Enum.Parse(typeof(CodeList.TypeOfDocumentation), parts[26], true) == CodeList.TypeOfDocumentation.Line) && (lineNum == lineNumber))
                    {
                        retVal = retVal + 1;
                    }
                    else
                    {
                        return retVal;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Needs at least 28 fields. Shorter rows, or a field 27 that is not an int, yield
        /// SingleCoordinate with lineNumber unchanged. Otherwise field 26 is parsed
        /// case-insensitively, so "line" with field 27 "3" gives Line and lineNumber 3; an unknown
        /// name in field 26 throws.
        /// </summary>
        public static CodeList.TypeOfDocumentation GetTypeOfDocumentation(string documentationString,ref int lineNumber)
        {
            string[] parts = documentationString.Split(';');
            if (parts.Length > 27)
            {
                try
                {
                    lineNumber = Convert.ToInt32(parts[27]);
                }
                catch
                {
                    return CodeList.TypeOfDocumentation.SingleCoordinate;
                }
                return (CodeList.TypeOfDocumentation)Enum.Parse(typeof(CodeList.TypeOfDocumentation), parts[26], true);
            }
            return CodeList.TypeOfDocumentation.SingleCoordinate;
        }

        public static string[] GetStringArray(DocumentationClass[] documentationClass)
        {
            string[] retval = new string[documentationClass.Length];
            for (int i = 0; i < retval.Length; i++)
            {
                retval[i] = documentationClass[i].Name;
            }
            return retval;
        }
    }
}
