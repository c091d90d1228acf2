/*
 * Keeps a fixed-size int buffer that Add fills in a circle, with a flag raised once every slot has
 * been written, plus resizing helpers and a sum over the whole array.
 */
using TorlaLin.Mathematics;
using ZalriVia;

namespace TorlaLin.Structs
{
    public struct intArrayStruct
    {
        public int[] iAllValues;

        public int iLastNumberChanged;
        public int iNumberOfElements;

        public bool bAllValuesSet;

        public intArrayStruct(int iNumberOfElementsIncoming)
        {
            if (iNumberOfElementsIncoming < 1)
            {
                iNumberOfElementsIncoming = 1;
            }

            iNumberOfElements = iNumberOfElementsIncoming;

            iAllValues = new int[iNumberOfElements];

            iLastNumberChanged = 0;

            bAllValuesSet = false;
        }

        public void ExpandArray(int iIncoming)
        {
            iAllValues = UsefulArrayMethods.ExpandArray(iAllValues, iIncoming);
            iNumberOfElements++;
        }

        /// <summary>
        /// Resets the write index but leaves bAllValuesSet as it was.
        /// </summary>
        public void DecreaseArray()
        {
            iLastNumberChanged = 0;
            iAllValues = UsefulArrayMethods.DecreaseArray(iAllValues);
            iNumberOfElements = iAllValues.Length;
        }

        /// <summary>
        /// With three slots, the third Add writes index 2, wraps the write index to 0 and sets
        /// bAllValuesSet; later calls overwrite the oldest values.
        /// </summary>
        public void Add(int iIncoming)
        {
            iAllValues[iLastNumberChanged] = iIncoming;
            iLastNumberChanged++;

            if (iLastNumberChanged >= iAllValues.Length)
            {
                iLastNumberChanged = 0;
                bAllValuesSet = true;
            }
        }

        public int GetSum()
        {
            return MathLibrary.GetSum(this.iAllValues);
        }
    }
}
