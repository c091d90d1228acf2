/*
 * Read-only event data reporting firmware update progress for one rover component. The three
 * internal constructors fill more fields in turn: the first sets only stage, the second adds
 * progress, and the third adds file numbering. Any field a constructor leaves unset keeps its
 * sentinel default.
 */
using System;

namespace ZalriVia.GnssPositioning
{
    public sealed class FirmwareUpdateProgressChangedEventArgs : EventArgs
    {
        public GnssRoverComponent Component { get; }

        public FirmwareUpdateStage Stage { get; } = FirmwareUpdateStage.Unknown;

        /// <summary>
        /// Stays -1, as does FileCount, unless the five-argument constructor is used.
        /// </summary>
        public int FileNumber { get; } = -1;

        public int FileCount { get; } = -1;

        /// <summary>
        /// Stays NaN under the stage-only constructor, so check float.IsNaN before reading it.
        /// </summary>
        public float Progress { get; } = float.NaN;

        internal FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent component, FirmwareUpdateStage stage)
        {
            Component = component;
            Stage = stage;
        }

        internal FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent component, FirmwareUpdateStage stage, float progress)
        {
            Component = component;
            Stage = stage;
            Progress = progress;
        }

        internal FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent component, FirmwareUpdateStage stage, int fileNumber, int fileCount, float progress)
        {
            Component = component;
            Stage = stage;
            FileNumber = fileNumber;
            FileCount = fileCount;
            Progress = progress;
        }
    }
}
