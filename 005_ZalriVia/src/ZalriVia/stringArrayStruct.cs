/*
 * Keeps a ring buffer of strings. Add writes at iLastNumberChanged and wraps to 0, and the array
 * can be grown or shrunk through UsefulArrayMethods. Reads happen only through AllValues.
 */
using System;

namespace ZalriVia
{
    struct stringArrayStruct
    {
        string[] fAllValues;
        internal int iLastNumberChanged;
        internal int iNumberOfElements;

        /// <summary>
        /// Every slot becomes String.Empty, and the write index stays where it is.
        /// </summary>
        internal void Reset()
        {
            try
            {
                for (int i = 0; i < fAllValues.Length; i++)
                {
                    fAllValues[i] = String.Empty;
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                ex.ToString();
            }
        }
        internal string[] AllValues
        {
            get { return this.fAllValues; }
            set { fAllValues = value; }
        }
        /// <summary>
        /// A size below 1 becomes 1. Slots start as null until written or reset.
        /// </summary>
        internal stringArrayStruct(int iNumberOfElementsIncoming)
        {
            if (iNumberOfElementsIncoming < 1) { iNumberOfElementsIncoming = 1; }
            
            iNumberOfElements = iNumberOfElementsIncoming;
            fAllValues = new string[iNumberOfElements];
            iLastNumberChanged = 0;
        }

        /// <summary>
        /// The write index is not moved, so Adds continue from the current slot into the longer
        /// array.
        /// </summary>
        internal void ExpandArray(string fIncoming)
        {
            try
            {
                fAllValues = UsefulArrayMethods.ExpandArray(this.fAllValues, fIncoming);
                iNumberOfElements += 1;
            }
            catch (IndexOutOfRangeException ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// The write index goes back to 0 before the shorter array comes in, so the next Add writes
        /// slot 0.
        /// </summary>
        internal void DecreaseArray()
        {
            try
            {
                iLastNumberChanged = 0;
                fAllValues = UsefulArrayMethods.DecreaseArray(this.fAllValues);
                iNumberOfElements = fAllValues.Length;
            }
            catch (IndexOutOfRangeException ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// With 4 slots and the index at 3, the string goes into slot 3 and the index wraps to 0.
        /// </summary>
        internal void Add(string fIncoming)
        {
            try
            {
                fAllValues[iLastNumberChanged] = fIncoming;
                iLastNumberChanged += 1;
                if (iLastNumberChanged >= fAllValues.Length) { iLastNumberChanged = 0; }
            }
            catch (IndexOutOfRangeException ex)
            {
                ex.ToString();
            }
        }
    }
}
