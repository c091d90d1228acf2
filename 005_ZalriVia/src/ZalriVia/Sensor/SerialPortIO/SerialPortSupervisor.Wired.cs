using System;
using System.Threading.Tasks;
using TorlaLin.Sensor;

namespace ZalriVia.Sensor.SerialPortIO
{
    /// <summary>
    /// The wired sensor chain (ported from the TorlaLin copy of this class): with a wired
    /// configuration the sensor tree wrapper reads the chain through the sensor service (019, 020)
    /// and fills the same per-sensor readings the serial worker thread fills, so SetAngles reads
    /// both alike; otherwise the serial worker thread is started as before.
    /// </summary>
    public partial class SerialPortSupervisor
    {
        public async Task OpenSerialPortAndStartReadingAsync()
        {
            // A wired configuration reads its data through SensorTreeWrapper and never starts the
            // worker-thread stream.
            if (IsWiredSensorConfiguration)
            {
                ReadWiredSensorData(false, false);
                WiredSensorLogic = new ZalriVia.Sensor.SensorTreeWrapper(this, mainMenuForm, demandAllSensorData_Input);

                await WiredSensorLogic.InitializeAsync();
            }
            else
            {
                OpenSerialPortAndStartReading();
            }
        }

        /// <summary>
        /// Builds a fresh input object and then, based on the sensor number it reports to add,
        /// forces that single slot to its fixed sensor type. No thread is started here.
        /// </summary>
        private void ReadWiredSensorData(bool bResetCoordinatorParserIncoming, bool bResetSensorsAndCoordinatorIncoming)
        {
            demandAllSensorData_Input = new DemandAllSensorData_Input(
                mainMenuForm,
                false,
                this,
                typeOfSensorMode,
                bResetCoordinatorParserIncoming,
                bResetSensorsAndCoordinatorIncoming,
                0,
                6,
                AddressOfLastSensorInChain,
                SensorOneIs,
                SensorTwoIs,
                SensorThreeIs,
                SensorFourIs,
                SensorFiveIs,
                SensorSixIs,
                bSensorChainAlteredStreamMustBeReStarted);

            switch (demandAllSensorData_Input.SensorNumber_To_ADD)
            {
                case SerialPortMethods.enumSensorNumber.One:
                    demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.BoomSensor;
                    break;
                case SerialPortMethods.enumSensorNumber.Two:
                    demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.PitchRollCompassSensor;
                    break;
                case SerialPortMethods.enumSensorNumber.Three:
                    demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.ArticBoomSensor;
                    break;
                case SerialPortMethods.enumSensorNumber.Four:
                    demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.ArmLaserSensor;
                    break;
                case SerialPortMethods.enumSensorNumber.Five:
                    demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.BucketSensor;
                    break;
                case SerialPortMethods.enumSensorNumber.Six:
                    demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor.TiltBucketSensor;
                    break;
            }
        }
    }
}
