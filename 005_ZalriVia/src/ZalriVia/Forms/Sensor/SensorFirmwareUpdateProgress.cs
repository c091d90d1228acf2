using System.Runtime.CompilerServices;
using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.Forms.Sensor
{
    /// <summary>
    /// The last firmware update progress (percent) a wired sensor has reported through its
    /// NewFirmwareProgressReported event; null until it has reported any. The first call for a
    /// sensor starts listening to it.
    /// </summary>
    public static class SensorFirmwareUpdateProgress
    {
        private sealed class LastProgress
        {
            public int? Percentage;
        }

        private static readonly ConditionalWeakTable<ISensor, LastProgress> lastProgressOfSensor =
            new ConditionalWeakTable<ISensor, LastProgress>();

        public static int? GetCurrentFirmwareUpdateProgress(this ISensor sensor)
        {
            LastProgress lastProgress = lastProgressOfSensor.GetValue(sensor, s =>
            {
                var created = new LastProgress();
                s.NewFirmwareProgressReported += (sender, e) => created.Percentage = e.CurrentProgressPercentage;
                return created;
            });
            return lastProgress.Percentage;
        }
    }
}
