using System;
using System.Threading.Tasks;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Sends a firmware image to one sensor unit and reports its progress.
    /// </summary>
    public interface IFirmwareTransmission : IDisposable
    {
        event EventHandler<FirmwareUpdateProgressEventArgs> NewProgressReported;

        SensorUnit SensorUnit { get; }

        string FilePath { get; }

        Task<UpdateStatus> UpdateFirmwareAsync(IProgress<int> progress);
    }
}
