/*
 * Holds a named code list owned by a company, made of SingleCodeList entries, each with a
 * category, description, code, comments and a point-or-line type. Entries live in CodeLists: Add,
 * ImportFromCSV or direct list access fill it, and RemoveSingleCode or ClearCodeList trim it.
 * ExportToCSV and ImportFromCSV share one semicolon-separated layout whose fifth field is L for a
 * line and S otherwise, so a file written by one can be read back by the other.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace ZalriVia.Business.Entities
{
    public class CodeList
    {

        /// <summary>
        /// Sentinel ID of -3 for a code list that has no real ID yet. It is a static field that can
        /// be changed, not a constant.
        /// </summary>
        public static long IdWhenNotSet = -3;

        public CodeList(long iD)
        {
            ID = iD;
            CodeLists = new List<SingleCodeList>();
        }

        public bool OnlyForList { get; set; }
        public long CompanyIDOwner { get; set; }
        public System.DateTime LastChanged { get; set; }
        public string Name { get; set; }
        public long ID { get; set; }

        /// <summary>
        /// These are the fifth-field markers. On import, any value other than L is read as a single
        /// coordinate.
        /// </summary>
        private const string csvLine = "L";
        private const string csvSingleCoordinate = "S";

        /// <summary>
        /// Get-only, so the list object itself is fixed after construction, while its contents
        /// change through the methods below or through callers.
        /// </summary>
        public List<SingleCodeList> CodeLists { get; }

        /// <summary>
        /// Writes one line per entry as Category;Description;Code;UserComments;L-or-S, for example
        /// "Pipes;Water main;W1;;L". Values are written as-is, with no quoting or escaping.
        /// File.CreateText replaces any existing file at the path.
        /// </summary>
        public void ExportToCSV(string filePath)
        {
            using (StreamWriter output = File.CreateText(filePath))
            {
                for (int i = 0; i < CodeLists.Count; i++)
                {
                    StringBuilder singleLineInCSV = new StringBuilder();
                    singleLineInCSV.Append(CodeLists[i].Category);
                    singleLineInCSV.Append(";");
                    singleLineInCSV.Append(CodeLists[i].Description);
                    singleLineInCSV.Append(";");
                    singleLineInCSV.Append(CodeLists[i].Code);
                    singleLineInCSV.Append(";");
                    singleLineInCSV.Append(CodeLists[i].UserComments);
                    singleLineInCSV.Append(";");
                    if (CodeLists[i].TypeOfDocumentation == TypeOfDocumentation.Line)
                    {
                        singleLineInCSV.Append(csvLine);
                    }
                    else
                    {
                        singleLineInCSV.Append(csvSingleCoordinate);
                    }
                    output.WriteLine(singleLineInCSV.ToString());
                }
                output.Flush();
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public void Add(SingleCodeList singleCode)
        {
            CodeLists.Add(singleCode);
        }

        /// <summary>
        /// Returns each distinct category once, in order of first appearance. The linear Contains
        /// check makes the cost grow with the square of the entry count.
        /// </summary>
        public string[] GetAllCategories()
        {
            List<string> catergoryList = new List<string>();
            foreach (SingleCodeList singleCode in CodeLists)
            {
                if (!catergoryList.Contains(singleCode.Category))
                {
                    catergoryList.Add(singleCode.Category);
                }
            }
            return catergoryList.ToArray();
        }

        public void ClearCodeList()
        {
            CodeLists.Clear();
        }

        /// <summary>
        /// Appends the entries in array order, and List.AddRange throws on a null array.
        /// </summary>
        public void Add(SingleCodeList[] singleCodeList)
        {
            CodeLists.AddRange(singleCodeList);
        }

        /// <summary>
        /// Appends to the existing entries rather than replacing them. A line with fewer than three
        /// fields is skipped, and fields after the fifth are ignored. A line with more than seven
        /// fields stops the import and returns false, keeping entries already added from earlier
        /// lines. Returns true only if at least one line was added. For example, "A;B;C" adds a
        /// single-coordinate entry with empty comments, and "A;B;C;note;L" adds a line entry.
        /// </summary>
        public bool ImportFromCSV(string[] allLinesInCSV)
        {
            int Succesfull = 0;
            for (int i = 0; i < allLinesInCSV.Length; i++)
            {
                char[] seperator = { ';' };
                string[] SeperateLineFromCommas = allLinesInCSV[i].Split(seperator);

                if(SeperateLineFromCommas.Length > 7)
                {
                    return false;
                }

                if (SeperateLineFromCommas.Length > 2)
                {
                    SingleCodeList dataBaseCodeList = new SingleCodeList();
                    dataBaseCodeList.Category = SeperateLineFromCommas[0];
                    dataBaseCodeList.Description = SeperateLineFromCommas[1];
                    dataBaseCodeList.Code = SeperateLineFromCommas[2];
                    dataBaseCodeList.TypeOfDocumentation = TypeOfDocumentation.SingleCoordinate;

                    if (SeperateLineFromCommas.Length > 3)
                    {
                        dataBaseCodeList.UserComments = SeperateLineFromCommas[3];
                    }
                    if (SeperateLineFromCommas.Length > 4)
                    {
                        if (SeperateLineFromCommas[4] == csvLine)
                        {
                            dataBaseCodeList.TypeOfDocumentation = TypeOfDocumentation.Line;
                        }

                    }
                    Succesfull++;
                    CodeLists.Add(dataBaseCodeList);
                }
            }


            if (Succesfull > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes only the first entry whose Category, Code and Description all match, ignoring
        /// comments and type. Does nothing when no entry matches.
        /// </summary>
        public void RemoveSingleCode(SingleCodeList changeSingleItem)
        {
            for (int i = 0; i < CodeLists.Count; i++)
            {
                if (CodeLists[i].Category == changeSingleItem.Category &&
                    CodeLists[i].Code == changeSingleItem.Code &&
                    CodeLists[i].Description == changeSingleItem.Description)
                {
                    CodeLists.RemoveAt(i);
                    break;
                }

            }
        }

        public enum TypeOfDocumentation
        {
            SingleCoordinate = 1,
            Line = 2
        }

        /// <summary>
        /// One code entry. The constructor sets every string to empty and the type to
        /// SingleCoordinate, so a fresh entry exports without null fields.
        /// </summary>
        public class SingleCodeList
        {

            public SingleCodeList()
            {
                UserComments = System.String.Empty;
                TypeOfDocumentation = TypeOfDocumentation.SingleCoordinate;
                Description = System.String.Empty;
                Code = System.String.Empty;
                Category = System.String.Empty;
            }

            public TypeOfDocumentation TypeOfDocumentation { get; set; }
            public string UserComments { get; set; }
            public string Description { get; set; }
            public string Category { get; set; }
            public string Code { get; set; }

            /// <summary>
            /// Gives text such as "Water main(W1)", with no space before the parenthesis.
            /// </summary>
            public override string ToString()
            {
                return Description + "(" + Code + ")"; 
            }

        }
    }
}
