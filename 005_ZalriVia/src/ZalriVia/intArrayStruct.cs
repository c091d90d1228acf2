/*
 * Keeps a ring buffer of ints. Add writes at iLastNumberChanged, wraps to 0, and sets
 * bAllValuesSet on the first wrap. The array can be grown or shrunk through UsefulArrayMethods.
 */
namespace ZalriVia
{
    struct intArrayStruct
    {
        internal int[] iAllValues;
        internal int iLastNumberChanged;
        internal int iNumberOfElements;
        /// <summary>
        /// True once every slot has been written at least once. DecreaseArray does not clear it.
        /// </summary>
        internal bool bAllValuesSet;

        internal intArrayStruct(int iNumberOfElementsIncoming)
        {
            if (iNumberOfElementsIncoming < 1) { iNumberOfElementsIncoming = 1;}
            
            iNumberOfElements = iNumberOfElementsIncoming;
            iAllValues = new int[iNumberOfElements];
            iLastNumberChanged = 0;
            bAllValuesSet = false; 
        }

        /// <summary>
        /// The write index is kept, so later Adds continue from the same slot.
        /// </summary>
        internal void ExpandArray(int iIncoming)
        {
            iAllValues = UsefulArrayMethods.ExpandArray(this.iAllValues, iIncoming);
            iNumberOfElements += 1;
        }

        internal void DecreaseArray()
        {
            iLastNumberChanged = 0;
            iAllValues = UsefulArrayMethods.DecreaseArray(this.iAllValues);
            iNumberOfElements = iAllValues.Length;
        }

        /// <summary>
        /// With 2 slots, the second Add wraps the index to 0 and sets bAllValuesSet.
        /// </summary>
        internal void Add(int iIncoming)
        {
            iAllValues[iLastNumberChanged] = iIncoming;
            iLastNumberChanged += 1;
            if (iLastNumberChanged >= iAllValues.Length) { iLastNumberChanged = 0; bAllValuesSet = true; }
        }

        internal int GetSum()
        {
            return UsefulMathMethods.GetSum(iAllValues);
        }
    }
}
