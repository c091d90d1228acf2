/*
 * Turns a sensor's event stream into data other code can poll. The constructor subscribes to the
 * sensor's tilt, gyro and calculated-angle events. Tilt and gyro readings become DataSample
 * objects queued on public concurrent queues. Each calculated pitch and roll pair overwrites
 * CurrentAngle. Dispose removes the handlers once, and later calls do nothing.
 */
using System;
using System.Collections.Concurrent;
using ZalriVia.Business.Kinematics;
using ZalriVia.MachineSensors.Models;
using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.Sensor
{
    public class WiredSensorDataProducer : IDisposable
    {
        public ConcurrentQueue<DataSample> GyroDataQueue = new ConcurrentQueue<DataSample>();
        public ConcurrentQueue<DataSample> AccelerometerDataQueue = new ConcurrentQueue<DataSample>();

        public SynchronizedAttitude CurrentAngle = new SynchronizedAttitude();
        public ISensor Sensor { get; private set; }
        /// <summary>
        /// Holds only the most recent tilt sample and is overwritten by each tilt message.
        /// </summary>
        private DataSample _accelerometerDataSample;
        /// <summary>
        /// With 200, enqueuing the 201st item swaps in an empty queue and drops all 201 samples.
        /// </summary>
        public int MaximumQueueSize { get; set; } = 200;
        private bool isDisposed;

        public WiredSensorDataProducer(ISensor sensor)
        {
            Sensor = sensor;
            Sensor.TiltMessageReceived += WiredSensor_TiltMessageReceived;
            Sensor.GyroMessageReceived += WiredSensor_GyroMessageReceived;
            Sensor.CalculatedAnglesMessageReceived += WiredSensor_CalculatedAnglesMessageReceived;
        }

        public void Dispose()
        {
            try
            {
                if (!isDisposed)
                {
                    Sensor.TiltMessageReceived -= WiredSensor_TiltMessageReceived;
                    Sensor.GyroMessageReceived -= WiredSensor_GyroMessageReceived;
                    Sensor.CalculatedAnglesMessageReceived -= WiredSensor_CalculatedAnglesMessageReceived;
                    isDisposed = true;
                    GC.SuppressFinalize(this);
                }
            }
            catch (Exception) { }
        }

        private void WiredSensor_TiltMessageReceived(object sender, ITiltMessageReceivedEventArgs e)
        {
            _accelerometerDataSample =
                    new DataSample(e.Message.X, e.Message.Y, e.Message.Z);
            AccelerometerDataQueue.Enqueue(_accelerometerDataSample);
            // The queue is passed by ref so that the swap replaces the field itself. Consumers
            // still holding the old queue object keep reading from that old instance.
            ResetQueueIfCountAboveMaximum(ref AccelerometerDataQueue);
        }

        private void ResetQueueIfCountAboveMaximum<T>(ref ConcurrentQueue<T> queue)
        {
            if (queue.Count > MaximumQueueSize)
            {
                // A new queue replaces the old one, so the queue is cleared all at once and never
                // trimmed a little at a time.
                queue = new ConcurrentQueue<T>();
            }
        }

        private void WiredSensor_GyroMessageReceived(object sender, IGyroMessageReceivedEventArgs e)
        {
            DataSample gyroSample =
                new DataSample(e.Message.X, e.Message.Y, e.Message.Z);
            GyroDataQueue.Enqueue(gyroSample);
            ResetQueueIfCountAboveMaximum(ref GyroDataQueue);
        }

        // this gets called when sensor says it has calculated angles.
        private void WiredSensor_CalculatedAnglesMessageReceived(object sender, ICalculatedAnglesMessageReceivedEventArgs e)
        {
            // Only pitch and roll come from the message, and the third component is always passed
            // as 0.
            EulerAngles orientation = new EulerAngles(e.Message.Pitch, e.Message.Roll, 0);
            CurrentAngle.Write(orientation);
        }
    }
}
