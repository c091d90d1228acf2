namespace ZalriVia.MachineSensors.Models
{
    /// <summary>
    /// Which reults showed up when Opening the serial port
    /// </summary>
    public enum SerialPortOpenStatus
    {
        /// <summary>
        /// Success is last (6), so default(SerialPortOpenStatus) is NullReference, not Success.
        /// </summary>
        NullReference,
        WrongArgumentProvided,
        InvalidOperation,
        IOError,
        NotAuthorized,
        PortAlreadyOpen,
        Success
    }
}
