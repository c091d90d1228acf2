namespace ZalriVia.GnssPositioning
{
    using System;

    /// <summary>
    /// Strings for use on a Sky Plot user interface element.
    /// </summary>
    public struct SkyPlotStrings : IEquatable<SkyPlotStrings>
    {
        private string acquiring;
        private string elevationMask;

        /// <summary>
        /// Both texts are stored exactly as passed, with no localisation or null substitution here.
        /// </summary>
        public SkyPlotStrings(string acquiring, string elevationMask)
        {
            this.acquiring = acquiring;
            this.elevationMask = elevationMask;
        }

        /// <summary>
        /// Gets the text to communicate "Acquiring..." or its local language
        /// equivalent.
        /// </summary>
        public string Acquiring
        {
            get { return this.acquiring; }
        }

        /// <summary>
        /// Gets the text to label the elevation mask, or its local language
        /// equivalent.
        /// </summary>
        public string ElevationMask
        {
            get { return this.elevationMask; }
        }

        public static bool operator ==(SkyPlotStrings left, SkyPlotStrings right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SkyPlotStrings left, SkyPlotStrings right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is SkyPlotStrings ?
                this.Equals((SkyPlotStrings)(obj)) :
                false;
        }

        public bool Equals(SkyPlotStrings other)
        {
            // Texts are compared ordinally and case-sensitively.
            return
                this.acquiring == other.acquiring &&
                this.elevationMask == other.elevationMask;
        }

        public override int GetHashCode()
        {
            // A null string contributes zero to the hash.
            return
                (this.acquiring == null ? 0 : this.acquiring.GetHashCode()) ^
                (this.elevationMask == null ? 0 : this.elevationMask.GetHashCode());
        }
    }
}
