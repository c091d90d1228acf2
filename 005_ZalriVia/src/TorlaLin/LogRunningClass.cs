/*
 * Replays a saved system-state log. The constructor reads roll/pitch sensor values, compass values
 * and stored NMEA lines through mainMenuForm.ex.ReadSystemState. Callers then pull NMEA lines in a
 * loop and read accelerometer values per sensor.
 */
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using ZalriVia;

namespace TorlaLin
{
    public class LogRunningClass
    {
        private floatArrayStruct[] sensorXValues;
        private floatArrayStruct[] sensorYValues;
        private floatArrayStruct[] compassValues;

        private string[] lastTwentyNMEAs;
        private int nmeaCounter;

        public LogRunningClass(MainMenuForm mainMenuForm, string logToRead)
        {
            floatArrayStruct[] rollPitchSensorValues;

            mainMenuForm.ex.ReadSystemState(logToRead, out rollPitchSensorValues, out compassValues, out lastTwentyNMEAs, mainMenuForm);

            sensorXValues = new floatArrayStruct[6];
            sensorYValues = new floatArrayStruct[6];

            // The roll/pitch array is interleaved for six sensors, with even indexes holding X and
            // odd indexes holding Y, so it must hold at least 12 entries.
            for (int i = 0; i < 6; i++)
            {
                sensorXValues[i] = rollPitchSensorValues[2 * i];
                sensorYValues[i] = rollPitchSensorValues[2 * i + 1];
            }
        }

        public string GetNMEA()
        {
            // The counter is advanced before reading, so the first call returns entry 1, not 0,
            // and reading wraps to entry 0 after the last one. With no stored lines, it returns an
            // empty string without a newline.
            nmeaCounter++;

            if (lastTwentyNMEAs != null && lastTwentyNMEAs.Length != 0)
            {
                if (nmeaCounter >= lastTwentyNMEAs.Length)
                {
                    nmeaCounter = 0;
                }

                return lastTwentyNMEAs[nmeaCounter] + "\n";
            }

            return string.Empty;
        }

        public float GetAccXSensor(int sensorNumber)
        {
            return sensorXValues[sensorNumber].GetRollingValue();
        }

        public float GetAccYSensor(int sensorNumber)
        {
            return sensorYValues[sensorNumber].GetRollingValue();
        }
    }
}
