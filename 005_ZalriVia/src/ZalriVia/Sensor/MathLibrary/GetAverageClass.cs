/*
 * Keeps a sliding window of the last ten floats and returns their plain average each time a value
 * is added. The first value fills all ten slots, so the first average equals it; after that the
 * oldest value is dropped and the newest appended. Example: first 5 gives 5, then 15 gives
 * (9×5+15)/10 = 6.
 */
namespace ZalriVia.Sensor.MathLibrary
{
    class GetAverageClass
    {
        #region global variable


        internal GetAverageClass()
        {
            fToAverageFloat = new float[10];
            for (int n = 0; n < fToAverageFloat.Length; n++)
            {
                fToAverageFloat[n] = 0.0f;
            }
        }


        internal float fGetAverageValue(float fNewestValueIncoming)
        {
            if (!bFirstValueSet)
            {
                bFirstValueSet = true;
                for (int n = 0; n < fToAverageFloat.Length; n++)
                {
                    fToAverageFloat[n] = fNewestValueIncoming;
                }
            }
            else
            {
                for (int n = 0; n < fToAverageFloat.Length - 1; n++)
                {
                    fToAverageFloat[n] = fToAverageFloat[n + 1];
                }
                fToAverageFloat[fToAverageFloat.Length - 1] = fNewestValueIncoming;
            }
            
            float fReturnValue = 0.0f;
            for (int n = 0; n < fToAverageFloat.Length; n++)
            {
                fReturnValue += fToAverageFloat[n];
            }

            this.fLatestAverage = fReturnValue / fToAverageFloat.Length;
            return this.fLatestAverage;

        }

        /// <summary>
        /// Index 0 is the oldest value and 9 the newest; other indexes throw
        /// IndexOutOfRangeException.
        /// </summary>
        internal float GetValue(int iValueToGet)
        {
            return fToAverageFloat[iValueToGet];

        }

        internal float LatestAverage
        {
            get { return fLatestAverage; }
        }

        /// <summary>
        /// Overwrites all ten slots but leaves LatestAverage and the first-value flag unchanged; if
        /// called before the first fGetAverageValue call, that call overwrites the slots again.
        /// </summary>
        internal void SetEveryThingToNewAverage(float fNewAverageIncoming)
        {
            for (int n = 0; n < fToAverageFloat.Length; n++)
            {
                fToAverageFloat[n] = fNewAverageIncoming;
            }

        }

        #endregion
        #region private const and global var

        float[] fToAverageFloat = null;
        float fLatestAverage;
        bool bFirstValueSet;

        #endregion

    }

}
