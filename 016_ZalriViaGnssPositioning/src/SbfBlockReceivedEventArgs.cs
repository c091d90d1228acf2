using System;
using ZalriVia.GnssPositioning.Sbf;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// SBF block received event argument.
    /// </summary>
    public sealed class SbfBlockReceivedEventArgs : EventArgs
    {
        internal SbfBlockReceivedEventArgs(ISbfBlock block) => Block = block;

        /// <summary>
        /// SBF block
        /// </summary>
        public ISbfBlock Block { get; }
    }
}
