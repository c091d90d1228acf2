/*
 * Keeps a named, company-owned collection of codes, each a SingleCodeList entry with category,
 * description, code, user comments and documentation type. Entries come in through Add,
 * ImportFromCSV or direct use of the CodeLists list. They leave through RemoveSingleCode or
 * ClearCodeList. ExportToCSV and ImportFromCSV share one semicolon-separated layout,
 * Category;Description;Code;UserComments;L or S, so an exported file can be read back into another
 * instance. DocumentationClass also parses the nested TypeOfDocumentation enum by name or number.
 */
using System;
using System.Collections.Generic;
using System.Text; 
using RentaDex.TimeDP;
using System.IO;

namespace ClassDefinitions
{
    public class CodeListClass
    {
        public static long IdWhenNotSet = -3;

        public void ExportToCSV(String filePath)
        {
            // File.CreateText creates the file or overwrites an existing one, so each export
            // replaces the whole file.
            using (StreamWriter file = System.IO.File.CreateText(filePath))
            {
                for (int i = 0; i < CodeLists.Count; i++)
                {
                    // For example, an entry with category Road, description Edge, code E1, empty
                    // comments and type Line becomes the row Road;Edge;E1;;L.
                    StringBuilder sb = new StringBuilder();
                    sb.Append(CodeLists[i].Category); sb.Append(";");
                    sb.Append(CodeLists[i].Description); sb.Append(";");
                    sb.Append(CodeLists[i].Code); sb.Append(";");
                    sb.Append(CodeLists[i].UserComments); sb.Append(";");
                    // Only Line is written as L; SingleCoordinate and AutoPoint are both written
                    // as S, so AutoPoint entries come back as SingleCoordinate after import.
                    if (CodeLists[i].TypeOfDocumentation == TypeOfDocumentation.Line)
                    {
                        sb.Append(csvLine);
                    }
                    else
                    {
                        sb.Append(csvSingleCoordinate);
                    }

                    file.WriteLine(sb.ToString());
                }
                file.Flush();

            }
        }

        bool onlyForList;
        public bool OnlyForList
        {
            get { return onlyForList; }
            set { onlyForList = value; }
        }

        /// <summary>
        /// Markers for the fifth CSV column; import compares with csvLine exactly, so only an
        /// uppercase L gives Line.
        /// </summary>
        private const string csvLine = "L";
        private const string csvSingleCoordinate = "S";
        long iD;
        string name;
        long companyIDOwner;
        public long CompanyIDOwner
        {
            get { return companyIDOwner; }
            set { companyIDOwner = value; }
        }
        DateTimeDP lastChanged;
        public DateTimeDP LastChanged
        {
            get { return lastChanged; }
            set { lastChanged = value; }
        }
        public String Name
        {
            get { return name; }
            set { name = value; }
        }
        public long ID
        {
            get { return iD; }
            set { iD = value; }
        }
        public CodeListClass(long iD)
        {
            this.iD = iD;
            // The list is created only here and CodeLists has no setter, so it is never null on a
            // constructed instance; Name is not set here.
            codeLists = new List<SingleCodeList>();

        }

        List<SingleCodeList> codeLists;
        /// <summary>
        /// Returns the live list, so callers' additions and removals change this instance directly.
        /// </summary>
        public List<SingleCodeList> CodeLists
        {
            get { return codeLists; }
        }

        /// <summary>
        /// Name is not set by the constructor, so calling this before Name is assigned throws
        /// NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return name.ToString();
        }

        public void Add(SingleCodeList singleCode)
        {
            codeLists.Add(singleCode);
        }
        /// <summary>
        /// Collects distinct categories in first-seen order with case-sensitive comparison;
        /// categories A, B, A give [A, B], and an empty list gives an empty array.
        /// </summary>
        public string[] GetAllCategories()
        {
            List<string> returnList = new List<string>();
            foreach (SingleCodeList singleCode in codeLists)
            {
                if (!returnList.Contains(singleCode.Category))
                {
                    returnList.Add(singleCode.Category);
                }
            }
            return returnList.ToArray();
        }
        public void ClearCodeList()
        {
            codeLists.Clear();
        }

        public void Add(SingleCodeList[] singleCodeList)
        {
            codeLists.AddRange(singleCodeList);
        }

        /// <summary>
        /// The numeric values matter because DocumentationClass uses Enum.Parse, which accepts
        /// either a member name or its number.
        /// </summary>
        public enum TypeOfDocumentation
        {
            SingleCoordinate = 1,
            Line = 2,
            // Points the digging window stores by itself as the bucket moves.
            AutoPoint = 3
        }


        public class SingleCodeList
        {
            /// <summary>
            /// These defaults keep the string fields non-null and make SingleCoordinate the type
            /// when an import row has no type column.
            /// </summary>
            public SingleCodeList()
            {
                this.UserComments = String.Empty;
                this.TypeOfDocumentation = CodeListClass.TypeOfDocumentation.SingleCoordinate;
                this.Description = String.Empty;
                this.Code = String.Empty;
                this.Category = String.Empty;
            }

            TypeOfDocumentation tDocumentation;
            public TypeOfDocumentation TypeOfDocumentation
            {
                get { return tDocumentation; }
                set { tDocumentation = value; }
            }


            string userComments;
            public string UserComments
            {
                get { return userComments; }
                set { userComments = value; }
            }

            /// <summary>
            /// Description about this code.
            /// </summary>
            string description;
            public string Description
            {
                get
                {
                    return description;
                }
                set
                {
                    description = value;
                }
            }
            string category;
            public string Category
            {
                get
                {

                    return category;
                }
                set { category = value; }
            }
            string code;
            public string Code
            {
                get { return code; }
                set { code = value; }
            }

            /// <summary>
            /// Formats as Description(Code), e.g. Edge(E1).
            /// </summary>
            public override string ToString()
            {
                return Description + "(" + Code + ")";
            }
        }

        /// <summary>
        /// Appends one entry for each line with at least three fields and returns true if any line
        /// was taken; existing entries are kept.
        /// </summary>
        public bool ImportFromCSV(string[] allLinesInCSV)
        {
            int numberImported = 0;
            char[] delimiterChars = { ';' };

            for (int i = 0; i < allLinesInCSV.Length; i++)
            {
                string[] allSplit = allLinesInCSV[i].Split(delimiterChars);
                // A line with more than seven fields stops the import with false, but entries
                // added from earlier lines stay in the list.
                if (allSplit.Length > 7)
                {
                    return false;
                }
                // Lines with fewer than three fields, including empty lines, are skipped without
                // failing the import.
                if (allSplit.Length > 2)
                {

                    SingleCodeList singleCodelist = new SingleCodeList();
                    singleCodelist.Category = allSplit[0];
                    singleCodelist.Description = allSplit[1];
                    singleCodelist.Code = allSplit[2];
                    singleCodelist.TypeOfDocumentation = CodeListClass.TypeOfDocumentation.SingleCoordinate;
                    if (allSplit.Length > 3)
                    {
                        singleCodelist.UserComments = allSplit[3];
                    }
                    // Any fifth-column value other than L leaves SingleCoordinate, and the sixth
                    // and seventh columns are ignored.
                    if (allSplit.Length > 4)
                    {
                        if (allSplit[4] == csvLine)
                        {
                            singleCodelist.TypeOfDocumentation = CodeListClass.TypeOfDocumentation.Line;
                        }
                    }
                    numberImported++;
                    codeLists.Add(singleCodelist);
                }
            }
            return numberImported > 0;
        }
        /// <summary>
        /// Matches on Category, Code and Description only, ignoring comments and type, and removes
        /// just the first match; with no match the list stays unchanged.
        /// </summary>
        public void RemoveSingleCode(SingleCodeList changeSingleItem)
        {
            for (int i = 0; i < codeLists.Count; i++)
            {
                if ((codeLists[i].Category == changeSingleItem.Category) && (codeLists[i].Code == changeSingleItem.Code) && (codeLists[i].Description == changeSingleItem.Description))
                {
                    codeLists.RemoveAt(i);
                    break;
                }
            }
        }


    }
}
