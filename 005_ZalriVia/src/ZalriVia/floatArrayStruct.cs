/*
 * Keeps a fixed-size ring buffer of floats. Add writes at iLastNumberChanged and moves it on,
 * wrapping to 0. LastValue and the newest-item averages count back from that index.
 * GetRollingValue reads through the slots with its own cursor, apart from Add. Expand and decrease
 * calls change the length and keep iNumberOfElements equal to it, and most methods catch
 * IndexOutOfRangeException and leave state as it was or return 0.
 */
using System;

namespace ZalriVia
{
    public struct floatArrayStruct
    {
        /// <summary>
        /// Slots not yet written hold 0.
        /// </summary>
        float[] fAllValues;
        internal int iLastNumberChanged;
        internal int iNumberOfElements;
        /// <summary>
        /// Read cursor used only by GetRollingValue.
        /// </summary>
        private int rollingCounter;

        internal float LastValue
        {
            // Returns the slot just before iLastNumberChanged, which after an Add holds the value
            // just written.
            get { return fAllValues[(iLastNumberChanged + fAllValues.Length - 1) % fAllValues.Length]; }
        }

        /// <summary>
        /// Only values are cleared to 0. The write index and rolling cursor keep their positions.
        /// </summary>
        internal void Reset()
        {
            try
            {
                for (int i = 0; i < fAllValues.Length; i++)
                {
                    fAllValues[i] = 0;
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                ex.ToString();
            }
        }

        internal float[] AllValues
        {
            get { return this.fAllValues; }
            set { fAllValues = value; }
        }

        /// <summary>
        /// A size below 1 becomes 1, so the modulo in LastValue and the indexing in Add always have
        /// a slot.
        /// </summary>
        internal floatArrayStruct(int iNumberOfElementsIncoming)
        {
            rollingCounter = 0;
            if (iNumberOfElementsIncoming < 1) { iNumberOfElementsIncoming = 1;}
            
            iNumberOfElements = iNumberOfElementsIncoming;
            fAllValues = new float[iNumberOfElements];
            iLastNumberChanged = 0;
        }

        /// <summary>
        /// iLastNumberChanged and rollingCounter stay where they were, so the ring keeps writing
        /// from the same slot into the longer array.
        /// </summary>
        internal void ExpandArray(float fIncoming)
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

        internal void DecreaseArray()
        {
            try
            {
                // The write and rolling indexes go back to 0 because the shorter array may no
                // longer contain the old position.
                iLastNumberChanged = 0;
                rollingCounter = 0;
                fAllValues = UsefulArrayMethods.DecreaseArray(this.fAllValues);
                iNumberOfElements = fAllValues.Length;
            }
            catch (IndexOutOfRangeException ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// With 3 slots and the index at 2, the value goes into slot 2 and the index wraps to 0, so
        /// that slot is overwritten next after slots 0 and 1.
        /// </summary>
        internal void Add(float fIncoming)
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

        /// <summary>
        /// Passes the whole array, written or not, to UsefulMathMethods.GetAverage.
        /// </summary>
        internal float GetAverage()
        {
            try
            {
                return UsefulMathMethods.GetAverage(fAllValues);
            }
            catch (IndexOutOfRangeException ex)
            {
                ex.ToString();
                return 0;
            }
        }

        internal float GetSum()
        {
            try
            {
                return UsefulMathMethods.GetSum(fAllValues);
            }
            catch (IndexOutOfRangeException ex)
            {
                ex.ToString();
                return 0;
            }
        }

        /// <summary>
        /// A count at or above the size falls back to the whole-array average. With 5 slots, the
        /// index at 1 and 3 items, slots 0, 4 and 3 are summed. A count of 0 gives 0/0, which for
        /// float is NaN.
        /// </summary>
        internal float GetAverageNewestItems(int iNumberOfItemsToGetAverageFrom)
        {
            try
            {

                if (iNumberOfItemsToGetAverageFrom >= iNumberOfElements) { return GetAverage(); }
                
                float f_Sum = 0;
                int iVh = 0;
                for (int i = 0; i < iNumberOfItemsToGetAverageFrom; i++)
                {
                    iVh = iLastNumberChanged - i - 1;
                    // One added length is enough because i stays below the size and the index is
                    // below the size too.
                    if (iVh < 0) { iVh += iNumberOfElements; }
                    f_Sum += fAllValues[iVh];
                }
                return f_Sum / iNumberOfItemsToGetAverageFrom;
            }
            catch (IndexOutOfRangeException ex)
            {
                ex.ToString();
                return 0;
            }
        }
        /// <summary>
        /// Item numbers are 1-based from the newest. A span as wide as the buffer or wider falls
        /// back to the whole-array average.
        /// </summary>
        internal float GetAverageItems(int iFirstItem, int iLastItem)
        {
            try
            {
                int iCorretedNumberOfItemsToGetAverageFrom = iLastItem - iFirstItem + 1;

                if (iCorretedNumberOfItemsToGetAverageFrom >= iNumberOfElements)
                {
                    return GetAverage();
                }

                float f_Sum = 0;
                int iVh = 0;
                for (int i = 0; i < iCorretedNumberOfItemsToGetAverageFrom; i++)
                {
                    // Items are counted back from the newest, which is item 1. With the index at 4,
                    // items 2 to 4 and 5 slots, the slots read are 2, 1 and 0.
                    iVh = iLastNumberChanged - i - iFirstItem;
                    if (iVh < 0)
                    {
                        // The double modulo maps any negative index into 0..size-1. For example -7
                        // with 5 slots gives (-2 + 5) % 5 = 3.
                        iVh = ((iVh % iNumberOfElements) + iNumberOfElements) % iNumberOfElements;
                    }
                    f_Sum += fAllValues[iVh];
                }

                return f_Sum / iCorretedNumberOfItemsToGetAverageFrom;
            }
            catch (IndexOutOfRangeException ex)
            {
                ex.ToString();
                return 0;
            }
        }

        /// <summary>
        /// Returns slots in order 0, 1, 2… and wraps, whatever Add has written. No exception is
        /// caught here.
        /// </summary>
        internal float GetRollingValue()
        {
            float fTheValue = fAllValues[rollingCounter];
            rollingCounter += 1;
            if (rollingCounter >= fAllValues.Length) { rollingCounter = 0; }
            return fTheValue;
        }
    }
}
