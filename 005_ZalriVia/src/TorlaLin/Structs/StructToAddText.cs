/*
 * Collects strings one at a time in an ArrayList and returns them as a string array, keeping a
 * separate counter of how many were added.
 */
using System.Collections;

namespace TorlaLin.Structs
{
    public struct StructToAddText
    {
        string[] sCoordTextArray;
        ArrayList arrayList;

        int iNumberOfItems;

        public int Length
        {
            get { return iNumberOfItems; }
        }

        /// <summary>
        /// Constructor - Limit of integer within coloring object*1+startnumber
        /// </summary>
        /// <param name="bDummy">dummy</param>
        public StructToAddText(bool bDummy)
        {
            sCoordTextArray = new string[0];
            iNumberOfItems = 0;

            // The list starts empty here. A default instance never gets a list, so Add and
            // TextArray throw on it, as they also do after Dispose.
            arrayList = new ArrayList(sCoordTextArray);
        }

        public void Dispose()
        {
            arrayList = null;
            sCoordTextArray = null;
        }

        public string[] TextArray
        {
            get
            {
                return (string[])arrayList.ToArray(typeof(string));
            }
        }

        public void Add(string sIncoming)
        {
            iNumberOfItems++;
            arrayList.Add(sIncoming);
        }
    }
}
