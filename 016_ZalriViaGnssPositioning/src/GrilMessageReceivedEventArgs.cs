using System;
using ZalriVia.GnssPositioning.Gril;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Represents the arguments for an event raised when a GRIL message is received.
    /// This class cannot be inherited.
    /// </summary>
    public sealed class GrilMessageReceivedEventArgs : EventArgs
    {
        private IGrilMessage message = null;

        /// <summary>
        /// Only code in this assembly raises the event, and the message is stored as given,
        /// including null.
        /// </summary>
        internal GrilMessageReceivedEventArgs(IGrilMessage message)
		{
			this.message = message;
		}

		/// <summary>
		/// Gets a value indicating which GRIL message was received.
		/// </summary>
		public IGrilMessage Message
		{
			get { return this.message; }
		}
	}
}
