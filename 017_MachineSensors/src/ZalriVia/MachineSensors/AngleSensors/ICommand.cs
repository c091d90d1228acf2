namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// A message the host sends to a sensor: its type and the parameter bytes Encode builds.
    /// </summary>
    public interface ICommand
    {
        SensorMessageType Id { get; }

        int DataLength { get; }

        byte[] Encode();
    }
}
