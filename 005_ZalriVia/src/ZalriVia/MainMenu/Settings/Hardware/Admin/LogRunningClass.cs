/*
 * Loads a saved system-state log once in the constructor and then replays it: NMEA sentences come
 * back in a cycle, and each accelerometer's X and Y readings come from its own rolling value
 * holder.
 */
namespace ZalriVia.MainMenu.Settings.Hardware.Admin
{
    class LogRunningClass
    {
        floatArrayStruct[] sensorXValues;
        floatArrayStruct[] sensorYValues;
        floatArrayStruct[] compassValues;
        string[] lastTwentyNMEAs;
        int nmeaCounter;

        internal LogRunningClass(MainMenuForm mainMenuForm, string logToRead)
        {
            // ReadSystemState returns X and Y interleaved per sensor, so index 2i is sensor i's X
            // and 2i+1 its Y; the loop needs at least twelve entries.
            floatArrayStruct[] allSensorValues_MutipleForEachSensor;
            mainMenuForm.ex.ReadSystemState(logToRead, out allSensorValues_MutipleForEachSensor, out compassValues, out lastTwentyNMEAs, mainMenuForm);

            sensorXValues = new floatArrayStruct[6];
            sensorYValues = new floatArrayStruct[6];
            for (int i = 0; i < 6; i++)
            {
                sensorXValues[i] = allSensorValues_MutipleForEachSensor[2 * i];
                sensorYValues[i] = allSensorValues_MutipleForEachSensor[2 * i + 1];
            }
        }

        internal string GetNMEA()
        {
            // The counter moves before it is read, so the first call returns entry 1 and entry 0
            // comes back only after the wrap; with twenty entries the order is 1..19, 0, 1.
            nmeaCounter++;
            if (lastTwentyNMEAs != null && lastTwentyNMEAs.Length > 0)
            {
                
                if (nmeaCounter >= lastTwentyNMEAs.Length)
                {
                    nmeaCounter = 0;
                }
                return lastTwentyNMEAs[nmeaCounter] + "\n";
            }
            return string.Empty;
        }

        /// <summary>
        /// sensorNumber must be 0 to 5, matching the six sensors split in the constructor.
        /// </summary>
        internal float GetAccXSensor(int sensorNumber)
        {
            return sensorXValues[sensorNumber].GetRollingValue();
        }

        internal float GetAccYSensor(int sensorNumber)
        {
            return sensorYValues[sensorNumber].GetRollingValue();
        }

    }
}
