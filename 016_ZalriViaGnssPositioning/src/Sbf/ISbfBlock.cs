using System;

namespace ZalriVia.GnssPositioning.Sbf
{
    /// <summary>
    /// A Septentrio Binary Format block received from a GNSS receiver. Each block class implements
    /// it through <see cref="SbfBlockBase"/>.
    /// </summary>
    public interface ISbfBlock
    {
        /// <summary>Gets the block identifier.</summary>
        SbfBlock Id { get; }

        /// <summary>Gets the block revision.</summary>
        byte Revision { get; }

        /// <summary>Gets the time of week, in seconds.</summary>
        float TimeOfWeek { get; }

        /// <summary>Gets the UTC timestamp.</summary>
        DateTime Timestamp { get; }

        /// <summary>Gets the GPS week number.</summary>
        int WeekNumber { get; }

        /// <summary>Gets a value indicating whether the information in this block is valid.</summary>
        bool Valid { get; }
    }
}
