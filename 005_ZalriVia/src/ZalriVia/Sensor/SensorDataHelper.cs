/*
 * Builds six per-sensor progress objects, one for each sensor number from 1 to 6, seeding each
 * with the current values of that sensor's static fields. Each object is stored both here and on
 * the supplied serial port supervisor, so both hold the same reference. Each object then gets a
 * battery value of 4.0 and is handed, in sensor order, to GetReadProgressArgs on the supervisor
 * reached through the input object. The static fields are shared by every instance of the class,
 * while the progress objects belong to one instance.
 */
using System.Threading;
using TorlaLin.Sensor;
using TorlaLin.Forms.Sensor;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.Sensor
{
    /// <summary>
    /// Only the two-argument constructor creates anything; an instance made with the parameterless
    /// one keeps all its instance fields null.
    /// </summary>
    public class SensorDataHelper
    {
        /// <summary>
        /// Used only to reach its serialPortSupervisor for the GetReadProgressArgs calls, which
        /// need not be the same object as the serialportsupervisor field.
        /// </summary>
        DemandAllSensorData_Input demandAllSensorData_Input;
        /// <summary>
        /// Each of these six fields is filled by the constructor and points to the same object as
        /// the like-named field on serialportsupervisor, so changes made through either side are
        /// seen by both.
        /// </summary>
        public WorkerThreadReadProgress workerThreadReadProgress_SensorOne;
        public WorkerThreadReadProgress workerThreadReadProgress_SensorTwo;
        public WorkerThreadReadProgress workerThreadReadProgress_SensorThree;
        public WorkerThreadReadProgress workerThreadReadProgress_SensorFour;
        public WorkerThreadReadProgress workerThreadReadProgress_SensorFive;
        public WorkerThreadReadProgress workerThreadReadProgress_SensorSix;

        public SerialPortSupervisor serialportsupervisor;

        public SensorDataHelper()
        {

        }
        /// <summary>
        /// Both fields must be set before CreateALLWorkerThreadReadProgressobjects runs, since it
        /// dereferences serialportsupervisor and then demandAllSensorData_Input; a null argument
        /// for either throws NullReferenceException during construction.
        /// </summary>
        public SensorDataHelper(DemandAllSensorData_Input demandAllSensorData_Input,SerialPortSupervisor serialportsupervisor)
        {
            this.serialportsupervisor = serialportsupervisor;
            this.demandAllSensorData_Input = demandAllSensorData_Input;
            CreateALLWorkerThreadReadProgressobjects();
        }
        private void CreateALLWorkerThreadReadProgressobjects()
        {
            // The chained assignment stores one new object in both fields. The floats and byte are
            // passed by value, so each object receives a snapshot taken at this moment; for sensor
            // one on a fresh start that is all zeros except 4.0 for battery.
            workerThreadReadProgress_SensorOne = serialportsupervisor.workerThreadReadProgress_SensorOne = new WorkerThreadReadProgress(1,
                fAcc_X_SensorOne, fAcc_Y_SensorOne, fAcc_Z_SensorOne,
                fComp_X_SensorOne, fComp_Y_SensorOne, fComp_Z_SensorOne, fTemperature_SensorOne,fBattery_SensorOne,fLaser_SensorOne,LQI_SensorOne);
            workerThreadReadProgress_SensorTwo = serialportsupervisor.workerThreadReadProgress_SensorTwo = new WorkerThreadReadProgress(2,
                fAcc_X_SensorTwo, fAcc_Y_SensorTwo, fAcc_Z_SensorTwo,
                fComp_X_SensorTwo, fComp_Y_SensorTwo, fComp_Z_SensorTwo, fTemperature_SensorTwo,fBattery_SensorTwo,fLaser_SensorTwo,LQI_SensorTwo);
            workerThreadReadProgress_SensorThree = serialportsupervisor.workerThreadReadProgress_SensorThree = new WorkerThreadReadProgress(3,
                fAcc_X_SensorThree, fAcc_Y_SensorThree, fAcc_Z_SensorThree,
                fComp_X_SensorThree, fComp_Y_SensorThree, fComp_Z_SensorThree, fTemperature_SensorThree,fBattery_SensorThree,fLaser_SensorThree,LQI_SensorThree);
            workerThreadReadProgress_SensorFour = serialportsupervisor.workerThreadReadProgress_SensorFour = new WorkerThreadReadProgress(4,
                fAcc_X_SensorFour, fAcc_Y_SensorFour, fAcc_Z_SensorFour,
                fComp_X_SensorFour, fComp_Y_SensorFour, fComp_Z_SensorFour, fTemperature_SensorFour,fBattery_SensorFour,fLaser_SensorFour,LQI_SensorFour);
            workerThreadReadProgress_SensorFive = serialportsupervisor.workerThreadReadProgress_SensorFive = new WorkerThreadReadProgress(5,
                fAcc_X_SensorFive, fAcc_Y_SensorFive, fAcc_Z_SensorFive,
                fComp_X_SensorFive, fComp_Y_SensorFive, fComp_Z_SensorFive, fTemperature_SensorFive,fBattery_SensorFive,fLaser_SensorFive,LQI_SensorFive);
            workerThreadReadProgress_SensorSix = serialportsupervisor.workerThreadReadProgress_SensorSix = new WorkerThreadReadProgress(6,
                fAcc_X_SensorSix, fAcc_Y_SensorSix, fAcc_Z_SensorSix,
                fComp_X_SensorSix, fComp_Y_SensorSix, fComp_Z_SensorSix, fTemperature_SensorSix,fBattery_SensorSix,fLaser_SensorSix,LQI_SensorSix);

            // Applied after all six are built and before UpdateWorkerThreadReadProgress, so
            // GetReadProgressArgs receives objects that already carry this battery value.
            workerThreadReadProgress_SensorOne.GetSetBattery = 4.0f;
            workerThreadReadProgress_SensorTwo.GetSetBattery = 4.0f;
            workerThreadReadProgress_SensorThree.GetSetBattery = 4.0f;
            workerThreadReadProgress_SensorFour.GetSetBattery = 4.0f;
            workerThreadReadProgress_SensorFive.GetSetBattery = 4.0f;
            workerThreadReadProgress_SensorSix.GetSetBattery = 4.0f;
            
           
            // Runs last so that every object passed along is fully created and has its battery
            // set.
            UpdateWorkerThreadReadProgress();
        }

        /// <summary>
        /// Passes the six objects one by one in sensor order 1 to 6, all with the same sender.
        /// </summary>
        private void UpdateWorkerThreadReadProgress()
        {
            // The sender is the Thread object of whichever thread runs the constructor, not this
            // helper.
            object sender = Thread.CurrentThread;
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorOne);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorTwo);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorThree);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorFour);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorFive);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorSix);

        }


        #region Sensor data
        /// <summary>
        /// Static, so one set of values per process is shared by every SensorDataHelper instance;
        /// field initializers run before the first instance is built, so the constructor reads
        /// these defaults unless other code has written them first.
        /// </summary>
        public static float fAcc_X_SensorOne = 0;
        public static float fAcc_Y_SensorOne = 0;
        public static float fAcc_Z_SensorOne = 0;
        public static float fComp_X_SensorOne = 0;
        public static float fComp_Y_SensorOne = 0;
        public static float fComp_Z_SensorOne = 0;
        public static float fTemperature_SensorOne = 0;
        /// <summary>
        /// Every sensor's battery starts at 4.0 while its other floats start at 0.
        /// </summary>
        public static float fBattery_SensorOne = 4.0f;
        public static float fLaser_SensorOne = 0.0f;
        /// <summary>
        /// A byte, so this value ranges from 0 to 255; it starts at 0 for every sensor.
        /// </summary>
        public static byte LQI_SensorOne = 0;

        public static float fAcc_X_SensorTwo = 0;
        public static float fAcc_Y_SensorTwo = 0;
        public static float fAcc_Z_SensorTwo = 0;
        public static float fComp_X_SensorTwo = 0;
        public static float fComp_Y_SensorTwo = 0;
        public static float fComp_Z_SensorTwo = 0;
        public static float fTemperature_SensorTwo = 0;
        public static float fBattery_SensorTwo = 4.0f;
        public static float fLaser_SensorTwo = 0.0f;
        public static byte LQI_SensorTwo = 0;

        public static float fAcc_X_SensorThree = 0;
        public static float fAcc_Y_SensorThree = 0;
        public static float fAcc_Z_SensorThree = 0;
        public static float fComp_X_SensorThree = 0;
        public static float fComp_Y_SensorThree = 0;
        public static float fComp_Z_SensorThree = 0;
        public static float fTemperature_SensorThree = 0;
        public static float fBattery_SensorThree = 4.0f;
        public static float fLaser_SensorThree = 0.0f;
        public static byte LQI_SensorThree = 0;

        public static float fAcc_X_SensorFour = 0;
        public static float fAcc_Y_SensorFour = 0;
        public static float fAcc_Z_SensorFour = 0;
        public static float fComp_X_SensorFour = 0;
        public static float fComp_Y_SensorFour = 0;
        public static float fComp_Z_SensorFour = 0;
        public static float fTemperature_SensorFour = 0;
        public static float fBattery_SensorFour = 4.0f;
        public static float fLaser_SensorFour = 0.0f;
        public static byte LQI_SensorFour = 0;

        public static float fAcc_X_SensorFive = 0;
        public static float fAcc_Y_SensorFive = 0;
        public static float fAcc_Z_SensorFive = 0;
        public static float fComp_X_SensorFive = 0;
        public static float fComp_Y_SensorFive = 0;
        public static float fComp_Z_SensorFive = 0;
        public static float fTemperature_SensorFive = 0;
        public static float fBattery_SensorFive = 4.0f;
        public static float fLaser_SensorFive = 0.0f;
        public static byte LQI_SensorFive = 0;

        public static float fAcc_X_SensorSix = 0;
        public static float fAcc_Y_SensorSix = 0;
        public static float fAcc_Z_SensorSix = 0;
        public static float fComp_X_SensorSix = 0;
        public static float fComp_Y_SensorSix = 0;
        public static float fComp_Z_SensorSix = 0;
        public static float fTemperature_SensorSix = 0;
        public static float fBattery_SensorSix = 4.0f;
        public static float fLaser_SensorSix = 0.0f;
        public static byte LQI_SensorSix = 0;
        #endregion


    }
}
