using System;

namespace ZalriVia.GnssPositioning
{
    /// <summary>Provides data for the <see cref="UmtsModule.NetworkRegistrationChanged"/> event.</summary>
    public sealed class UmtsNetworkRegistrationChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The initializer is always overwritten by the constructor; Unknown only shows the field's
        /// intended default.
        /// </summary>
        private UmtsNetworkRegistration networkRegistration = UmtsNetworkRegistration.Unknown;

        /// <summary>
        /// Internal so that only this library raises the event with a registration state.
        /// </summary>
        internal UmtsNetworkRegistrationChangedEventArgs(UmtsNetworkRegistration networkRegistration)
        {
            this.networkRegistration = networkRegistration;
        }

        /// <summary>Gets state of mobile device's network registration.</summary>
        public UmtsNetworkRegistration NetworkRegistration
        {
            get { return this.networkRegistration; }
        }
    }
}
