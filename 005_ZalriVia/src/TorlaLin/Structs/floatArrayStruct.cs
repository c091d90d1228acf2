using System;
using ZalriVia;
using TorlaLin.Mathematics;

namespace TorlaLin.Structs
{
    /// <summary>
    /// Ring buffer of floats, with methods to grow or shrink it. A struct: copies share the array
    /// but not the indices, so Add on a copy moves a different write position over the same data.
    /// </summary>
    public struct floatArrayStruct
    {
        float[] fAllValues;

        public int iLastNumberChanged;
        public int iNumberOfElements;

        int rollingCounter;

        /// <summary>
        /// Reads the slot just before the write index, which holds the value just added.
        /// </summary>
        public float LastValue
        {
            get
            {
                return this.fAllValues[(iLastNumberChanged + this.fAllValues.Length - 1) % this.fAllValues.Length];
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iNumberOfElementsIncoming">number of elements in array</param>
        public floatArrayStruct(int iNumberOfElementsIncoming)
        {
            rollingCounter = 0;

            // Size is clamped to at least 1, so averaging and wrapping never divide by or index an
            // empty array.
            if (iNumberOfElementsIncoming < 1)
            {
                iNumberOfElementsIncoming = 1;
            }

            iNumberOfElements = iNumberOfElementsIncoming;

            fAllValues = new float[iNumberOfElements];

            iLastNumberChanged = 0;
        }

        /// <summary>
        /// Resets every element to 0 in Structure
        /// </summary>
        public void Reset()
        {
            // Sets the values to zero only; the write and rolling indices stay where they were.
            try
            {
                for (int i = 0; i < this.fAllValues.Length; i++)
                {
                    this.fAllValues[i] = 0;
                }
            }
            catch (System.IndexOutOfRangeException excep)
            {
                excep.ToString();
            }
        }

        /// <summary>
        /// This format is to enable access into the Struct instanace and 
        /// in that way enable access to the array within.
        /// </summary>
        public float[] AllValues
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
        /// Expands array with one element and sets last element to 
        /// the incoming float value.
        /// </summary>
        /// <param name="fIncoming">Float to be stored in last element of array Structure</param>
        public void ExpandArray(float fIncoming)
        {
            // iNumberOfElements is counted up rather than read from the array, so it only matches
            // if the array was not replaced through AllValues.
            try
            {
                // Expands the array with one element and stores incoming number at new last number
                this.fAllValues = UsefulArrayMethods.ExpandArray(fAllValues, fIncoming);

                // Uypdates the number of elemetns within the Structure
                iNumberOfElements++;
            }
            catch (System.IndexOutOfRangeException excep)
            {
                excep.ToString();
            }
        }

        /// <summary>
        /// Calls the DecreaseArray method and thus decrease 
        /// the number of elements within Structure with one.
        /// </summary>
        public void DecreaseArray()
        {
            // The write index goes back to 0 because the old position may now be past the end of
            // the shorter array.
            try
            {
                // resets the storage index to 0 as new array is set up
                iLastNumberChanged = 0;
                rollingCounter = 0;

                this.fAllValues = UsefulArrayMethods.DecreaseArray(fAllValues);

                // Updates the number of elements within Structure
                iNumberOfElements = fAllValues.Length;
            }
            catch (System.IndexOutOfRangeException excep)
            {
                excep.ToString();
            }
        }

        /// <summary>
        /// Writes at the write index and wraps to 0 at the end, overwriting the oldest value.
        /// </summary>
        public void Add(float fIncoming)
        {
            try
            {
                this.fAllValues[iLastNumberChanged] = fIncoming;
                iLastNumberChanged++;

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

        /// <summary>
        /// Provides the average of all elements within the array
        /// </summary>
        /// <returns>Average in float</returns>
        public float GetAverage()
        {
            try
            {
                // Averages every slot, including slots never written, which still hold 0, so early
                // averages are low.
                return MathLibrary.GetAverage(fAllValues);
            }
            catch (System.IndexOutOfRangeException excep)
            {
                excep.ToString();
                return 0;
            }
        }

        /// <summary>
        /// Summation of all elements within array and stores results in float
        /// </summary>
        /// <returns>Sum </returns>
        public float GetSum()
        {
            try
            {
                return MathLibrary.GetSum(this.fAllValues);
            }
            catch (System.IndexOutOfRangeException excep)
            {
                excep.ToString();
                return 0;
            }
        }

        /// <summary>
        /// Walks back from the newest value, wrapping past 0. Example: size 5, index 1, count 3
        /// reads slots 0, 4, 3. A count of 0 divides by zero and gives NaN instead of throwing.
        /// </summary>
        public float GetAverageNewestItems(int iNumberOfItemsToGetAverageFrom)
        {
            try
            {
                // Asking for all values or more falls back to the full average.
                if (iNumberOfItemsToGetAverageFrom >= iNumberOfElements)
                {
                    return GetAverage();
                }

                float fSum = 0;
                int i = 0;

                for (int j = 0; j < iNumberOfItemsToGetAverageFrom; j++)
                {
                    // To point to last stored item
                    i = iLastNumberChanged - j - 1;

                    // Goto end of array is at start of array
                    if (i < 0)
                    {
                        i += iNumberOfElements;
                    }

                    fSum += this.fAllValues[i];
                }

                return fSum / iNumberOfItemsToGetAverageFrom;
            }
            catch (System.IndexOutOfRangeException excep)
            {
                excep.ToString();
                return 0;
            }
        }

        /// <summary>
        /// Averages items iFirstItem to iLastItem counted back from the newest, which is item 1,
        /// wrapping past 0.
        /// </summary>
        public float GetAverageItems(int iFirstItem, int iLastItem)
        {
            try
            {
                int iCounter = iLastItem - iFirstItem + 1;
                if (iCounter >= iNumberOfElements)
                {
                    return GetAverage();
                }

                float fSum = 0;

                int i = 0;

                for (int j = 0; j < iCounter; j++)
                {
                    // To point to last stored item
                    i = iLastNumberChanged - j - iFirstItem;

                    // Goto end of array is at start of array
                    if (i < 0)
                    {
                        i = ((i % iNumberOfElements) + iNumberOfElements) % iNumberOfElements;
                    }

                    fSum += this.fAllValues[i];
                }

                return fSum / iCounter;
            }
            catch (System.IndexOutOfRangeException excep)
            {
                excep.ToString();
                return 0;
            }
        }

        /// <summary>
        /// Reads the float at the rolling index of the array and advances the index.
        /// When the end of the array is reached the internal index is set to 0
        /// </summary>
        /// <returns>Float to be read from Structure.</returns>
        public float GetRollingValue()
        {
            // Uses its own counter, separate from the write index, so reading does not disturb
            // Add. DecreaseArray resets it to 0.
            float fReturn = this.fAllValues[rollingCounter];

            rollingCounter++;

            if (rollingCounter >= this.fAllValues.Length)
            {
                rollingCounter = 0;
            }

            return fReturn;
        }
    }
}
