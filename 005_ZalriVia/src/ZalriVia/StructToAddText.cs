/*
 * Collects strings one by one in an ArrayList and returns them as a string array, with Length
 * counting the Add calls.
 */
using System.Collections;

namespace ZalriVia
{
    internal struct StructToAddText
    {
        private string[] sCoordTextArray;   // the ammount of elements to regulate printout
        private ArrayList arrayList;        // to open the coordText array up for expanding
        private int iNumberOfItems;

        internal int Length
        {
            get { return iNumberOfItems; }
        }
        
        /// <summary>
        /// The bool is not read. The list starts empty from a zero-length array.
        /// </summary>
        internal StructToAddText(bool bDummy)
        {
            sCoordTextArray = new string[0];
            iNumberOfItems = 0;
            arrayList = new ArrayList(sCoordTextArray);
        }

        /// <summary>
        /// After this, TextArray and Add fail because arrayList is null.
        /// </summary>
        internal void Dispose()
        {
            arrayList = null;
            sCoordTextArray = null;
        }

        /// <summary>
        /// Builds a new string array from the list on every read.
        /// </summary>
        internal string[] TextArray
        {
            get { return (string[])arrayList.ToArray(typeof(string)); }
                      
        }

        
        /// <summary>
        /// The count rises before the item is stored.
        /// </summary>
        internal void Add(string sIncoming)
        {
            iNumberOfItems++;
            arrayList.Add(sIncoming);
        }

    }
}
