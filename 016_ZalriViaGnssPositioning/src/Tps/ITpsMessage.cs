namespace ZalriVia.GnssPositioning.Tps
{
    /// <summary>
    /// A TPS message received from a GNSS receiver. Each message class implements it.
    /// </summary>
    public interface ITpsMessage
    {
        /// <summary>Gets the message identifier.</summary>
        TpsMessage Id { get; }
    }

    /// <summary>Solution type of a TPS message; the values are the codes of the message.</summary>
    public enum SolutionType
    {
    }
}
