using System;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// One pass of the sensor data stream (the loop body of DemandAllSensorData): the 3-byte
        /// frames waiting on the coordinator port (at least one, waited for up to the read
        /// timeout) are decoded by ExtractSensorDataFromStream, the readings of the six sensor
        /// slots are copied to their progress objects and handed to the supervisor, which then
        /// raises its new-data event. A read timeout or port failure ends the pass unsuccessful,
        /// with the cause set for the caller's recovery.
        /// </summary>
        private static void OneWhileLoopIterationOfDASD(
            ref DemandAllSensorData_Input demandAllSensorData_Input,
            ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
            ref WorkerThreadReadProgress workerThreadReadProgress_SensorTwo,
            ref WorkerThreadReadProgress workerThreadReadProgress_SensorThree,
            ref WorkerThreadReadProgress workerThreadReadProgress_SensorFour,
            ref WorkerThreadReadProgress workerThreadReadProgress_SensorFive,
            ref WorkerThreadReadProgress workerThreadReadProgress_SensorSix,
            ref enumTypeOfExceptionCausingDisconnect typeOfExceptionCausingDisconnect,
            ref bool bOneWhileLoopIterationOfDASDSuccessful,
            ref object sender)
        {
            bOneWhileLoopIterationOfDASDSuccessful = false;
            try
            {
                const int iFrameLength = 3;
                const int iMaxFramesPerPass = 64;
                byte[] frame = new byte[iFrameLength];
                int iFrames = 0;
                do
                {
                    int iRead = 0;
                    while (iRead < iFrameLength)
                    {
                        iRead += _serialPort.Read(frame, iRead, iFrameLength - iRead);
                    }
                    ExtractSensorDataFromStream(frame, ref demandAllSensorData_Input);
                    iFrames++;
                }
                while (_serialPort.BytesToRead >= iFrameLength && iFrames < iMaxFramesPerPass);

                CopyReadings(workerThreadReadProgress_SensorOne, fAcc_X_SensorOne, fAcc_Y_SensorOne, fAcc_Z_SensorOne, fComp_X_SensorOne, fComp_Y_SensorOne, fComp_Z_SensorOne, fTemperature_SensorOne, fBattery_SensorOne, fLaser_SensorOne, LQI_SensorOne);
                CopyReadings(workerThreadReadProgress_SensorTwo, fAcc_X_SensorTwo, fAcc_Y_SensorTwo, fAcc_Z_SensorTwo, fComp_X_SensorTwo, fComp_Y_SensorTwo, fComp_Z_SensorTwo, fTemperature_SensorTwo, fBattery_SensorTwo, fLaser_SensorTwo, LQI_SensorTwo);
                CopyReadings(workerThreadReadProgress_SensorThree, fAcc_X_SensorThree, fAcc_Y_SensorThree, fAcc_Z_SensorThree, fComp_X_SensorThree, fComp_Y_SensorThree, fComp_Z_SensorThree, fTemperature_SensorThree, fBattery_SensorThree, fLaser_SensorThree, LQI_SensorThree);
                CopyReadings(workerThreadReadProgress_SensorFour, fAcc_X_SensorFour, fAcc_Y_SensorFour, fAcc_Z_SensorFour, fComp_X_SensorFour, fComp_Y_SensorFour, fComp_Z_SensorFour, fTemperature_SensorFour, fBattery_SensorFour, fLaser_SensorFour, LQI_SensorFour);
                CopyReadings(workerThreadReadProgress_SensorFive, fAcc_X_SensorFive, fAcc_Y_SensorFive, fAcc_Z_SensorFive, fComp_X_SensorFive, fComp_Y_SensorFive, fComp_Z_SensorFive, fTemperature_SensorFive, fBattery_SensorFive, fLaser_SensorFive, LQI_SensorFive);
                CopyReadings(workerThreadReadProgress_SensorSix, fAcc_X_SensorSix, fAcc_Y_SensorSix, fAcc_Z_SensorSix, fComp_X_SensorSix, fComp_Y_SensorSix, fComp_Z_SensorSix, fTemperature_SensorSix, fBattery_SensorSix, fLaser_SensorSix, LQI_SensorSix);

                ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor supervisor = demandAllSensorData_Input.serialPortSupervisor;
                foreach (WorkerThreadReadProgress progress in new[] { workerThreadReadProgress_SensorOne, workerThreadReadProgress_SensorTwo, workerThreadReadProgress_SensorThree,
                                                                      workerThreadReadProgress_SensorFour, workerThreadReadProgress_SensorFive, workerThreadReadProgress_SensorSix })
                {
                    if (progress != null)
                    {
                        supervisor.GetReadProgressArgs(sender, progress);
                    }
                }
                supervisor.DataReceived(sender);

                bOneWhileLoopIterationOfDASDSuccessful = true;
            }
            catch (TimeoutException)
            {
                typeOfExceptionCausingDisconnect = enumTypeOfExceptionCausingDisconnect.ReadTimeOutException;
            }
            catch (Exception)
            {
                typeOfExceptionCausingDisconnect = enumTypeOfExceptionCausingDisconnect.ReadException;
            }
        }

        private static void CopyReadings(WorkerThreadReadProgress progress, float fAccX, float fAccY, float fAccZ, float fCompX, float fCompY, float fCompZ,
                                         float fTemperature, float fBattery, float fLaser, byte lqi)
        {
            if (progress == null)
            {
                return;
            }
            progress.GetSetAcc_X = fAccX;
            progress.GetSetAcc_Y = fAccY;
            progress.GetSetAcc_Z = fAccZ;
            progress.GetSetComp_X = fCompX;
            progress.GetSetComp_Y = fCompY;
            progress.GetSetComp_Z = fCompZ;
            progress.GetSetTemperature = fTemperature;
            progress.GetSetBattery = fBattery;
            progress.GetSetLaser = fLaser;
            progress.GetSetLQI = lqi;
        }
    }
}
