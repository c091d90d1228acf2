using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// A known NTRIP caster, as <see cref="NtripClient.GetNtripCasters()"/> reads it from the
    /// casters file: its name, its country and its correction sources.
    /// </summary>
    public sealed class NtripCasterInformation
    {
        internal NtripCasterInformation(string name, string country, IList<NtripCasterSource> sources)
        {
            Name = name;
            Country = country;
            Sources = new ReadOnlyCollection<NtripCasterSource>(sources);
        }

        public string Name { get; }

        /// <summary>Gets the country code, in upper case.</summary>
        public string Country { get; }

        public ICollection<NtripCasterSource> Sources { get; }
    }

    /// <summary>
    /// A correction source of an NTRIP caster: its address and the kind of corrections it sends.
    /// </summary>
    public sealed class NtripCasterSource
    {
        internal NtripCasterSource(Uri uri, DifferentialCorrectionKind kind)
        {
            Uri = uri;
            Kind = kind;
        }

        public Uri Uri { get; }

        public DifferentialCorrectionKind Kind { get; }
    }

    /// <summary>
    /// The known NTRIP casters.
    /// </summary>
    public sealed class NtripCasterInformationCollection : ReadOnlyCollection<NtripCasterInformation>
    {
        internal NtripCasterInformationCollection(IList<NtripCasterInformation> casters)
            : base(casters)
        {
        }
    }
}
