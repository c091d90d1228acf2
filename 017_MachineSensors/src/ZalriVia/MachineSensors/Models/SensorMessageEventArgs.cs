using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.MachineSensors.Models
{
    /// <summary>
    /// The message of a tilt event, as the main program's handlers take it.
    /// </summary>
    public interface ITiltMessageReceivedEventArgs
    {
        TiltMeasurementsMessage Message { get; }
    }

    /// <summary>
    /// The message of a gyro event, as the main program's handlers take it.
    /// </summary>
    public interface IGyroMessageReceivedEventArgs
    {
        GyroMeasurementsMessage Message { get; }
    }

    /// <summary>
    /// The message of a calculated-angles event, as the main program's handlers take it.
    /// </summary>
    public interface ICalculatedAnglesMessageReceivedEventArgs
    {
        CalculatedAnglesMessage Message { get; }
    }
}
