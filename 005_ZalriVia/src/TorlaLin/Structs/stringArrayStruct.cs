using System;
using ZalriVia;

namespace TorlaLin.Structs
{
    /// <summary>
    /// Ring buffer of strings with the same wrap rules as floatArrayStruct. A default-constructed
    /// instance has a null array.
    /// </summary>
    public struct stringArrayStruct
    {
        string[] fAllValues;

        public int iLastNumberChanged;
        public int iNumberOfElements;

        /// <summary>
        /// Resets Structure
        /// </summary>
        public void Reset()
        {
            // Sets every slot to an empty string rather than null; the write index is left as it
            // is.
            try
            {
                for (int i = 0; i < this.fAllValues.Length; i++)
                {
                    this.fAllValues[i] = string.Empty;
                }
            }
            catch (System.IndexOutOfRangeException excep)
            {
                excep.ToString();
            }
        }

        /// <summary>
        /// String array for internal storage
        /// </summary>
        public string[] AllValues
        {
            get
            {
                return fAllValues;
            }
            set
            {
                fAllValues = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// Stores string internally given the length pf the Structure
        /// </summary>
        /// <param name="iNumberOfElementsIncoming">Length of storage</param>
        public stringArrayStruct(int iNumberOfElementsIncoming)
        {
            // Clamped to at least one slot so Add always has somewhere to write.
            if (iNumberOfElementsIncoming < 1)
            {
                iNumberOfElementsIncoming = 1;
            }

            iNumberOfElements = iNumberOfElementsIncoming;

            // Slots start as null until written or Reset is called.
            fAllValues = new string[iNumberOfElements];

            iLastNumberChanged = 0;
        }

        /// <summary>
        /// Used for expanding array used internally with one item
        /// </summary>
        /// <param name="fIncoming">String used as to expand array wiht</param>
        public void ExpandArray(string fIncoming)
        {
            // The count is counted up, not read from the array, so it drifts if AllValues is
            // replaced directly.
            try
            {
                this.fAllValues = UsefulArrayMethods.ExpandArray(fAllValues, fIncoming);
                iNumberOfElements++;
            }
            catch (System.IndexOutOfRangeException excep)
            {
                excep.ToString();
            }
        }

        /// <summary>
        /// Used for decreasing the ienternal storage with one
        /// </summary>
        public void DecreaseArray()
        {
            try
            {
                // resets the current storage index
                iLastNumberChanged = 0;

                // Self decresing
                this.fAllValues = UsefulArrayMethods.DecreaseArray(fAllValues);

                // Updates the internal length variable
                iNumberOfElements = fAllValues.Length;
            }
            catch (System.IndexOutOfRangeException excep)
            {
                excep.ToString();
            }
        }

        /// <summary>
        /// Used for storing a string at the next storage index
        /// </summary>
        /// <param name="fIncoming">String to be stored in StrucT</param>
        public void Add(string fIncoming)
        {
            try
            {
                // Overwrites the oldest entry once the ring is full.
                this.fAllValues[iLastNumberChanged] = fIncoming;

                // Prepares for storage at next index
                iLastNumberChanged++;

                // Ensures a reset to 0 index when storage has reacherd end of internal array
                if (iLastNumberChanged >= this.fAllValues.Length)
                {
                    iLastNumberChanged = 0;
                }
            }
            catch (System.IndexOutOfRangeException excep)
            {
                excep.ToString();
            }
        }
    }
}
