namespace ZalriVia.GnssPositioning.Gril
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>Grid system types.</summary>
    /// <exclude />
    public enum GridSystem
    {
        /// <summary>Unknown grid system.</summary>
        Unknown,
        
        /// <summary>A universal transverse mercator map projection.</summary>
         UniversalTransverseMercator,
        
        /// <summary>A transverse mercator map projection.</summary>
        TransverseMercator,

        /// <summary>A stereographic format grid.</summary>
        Stereographic,

        /// <summary>Local frame reference position.</summary>
        Local,
    }
    
    /// <summary>Position computation method results.</summary>
    public enum PositionComputationIndicator
    {
        /// <summary>Computation was valid.</summary>
        Valid,

        /// <summary>Normal fixed or averaged position, as the TPS messages name a valid computation.</summary>
        NormalFixedOrAveragedPosition = Valid,

        /// <summary>Computation did not converge in 10 iterations.</summary>
        TooManyIterations,

        /// <summary>Could not invert navigation matrix.</summary>
        SingularMatrix,

        /// <summary>Not enough data to complete computation.</summary>
        NotEnoughData,

        /// <summary>Unreasonably high altitude or speed.</summary>
        AltitudeOrSpeedThreshold,

        /// <summary>Computed position has high Position Dilution of Position (PDOP).</summary>
        PdopThreshold,

        /// <summary>Position is invalid.</summary>
        Unknown = int.MaxValue
    }
    
    /// <summary>Valid position computation methods.</summary>
    public enum ComputationMode
    {
        /// <summary>Autonomous receiver position computation method.</summary>
        Autonomous,

        /// <summary>Code-differential position computation method.</summary>
        CodeDifferential,

        /// <summary>Real-time-kinematic code position computation method.</summary>
        RealTimeKinematicCode,

        /// <summary>Real-time-kinematic float position computation method.</summary>
        RealTimeKinematicFloat,

        /// <summary>Real-time-kinematic fix position computation method.</summary>
        RealTimeKinematicFix,

        /// <summary>Variable-real-time-kinematic float position computation method.</summary>
        VariableRealTimeKinematicFloat,

        /// <summary>Variable-real-time-kinematic fix position computation method.</summary>
        VariableRealTimeKinematicFix,

        /// <summary>OmniSTAR HP position computation method.</summary>
        OmniStarHP,

        /// <summary>Manually entered position.</summary>
        EnteredPosition,

        /// <summary>Position not valid or unknown.</summary>
        Unknown = int.MaxValue
    }

    /// <summary>
    /// Information about a message type, payload, timestamp and for validation of data.
    /// </summary>
    /// <exclude />
    public interface IGrilMessage
    {
        /// <summary>
        /// Gets receiver time.
        /// </summary>
        /// <value>
        /// The message time stamp.
        /// </value>
        DateTime Timestamp { get; }

        /// <summary>
        /// Gets an actual message.
        /// </summary>
        /// <value>
        /// The underlying serial data.
        /// </value>
        string Message { get; }

        /// <summary>
        /// Gets a message identifier.
        /// </summary>
        /// <value>
        /// A receiver interface control document message identifier.
        /// </value>
        GrilMessage Id { get; }

        /// <summary>Provides a human-readable string representation of a messages.</summary>
        /// <returns>An string that contains the message identifier.</returns>
        string ToString();
    }
}
