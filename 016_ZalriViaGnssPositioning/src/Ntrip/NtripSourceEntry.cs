/*
 * Turns one STR line of an NTRIP sourcetable into an immutable record. The line is trimmed and
 * split on ';', and positions 1 to 18 fill the properties; position 0, the record tag, is not
 * read. Free-text fields are kept as they are, and coded fields are mapped to enums, with
 * unparsable values falling back to Unknown, None, false, NaN or 0. The format-details field goes
 * through the private regex parser, and the systems field goes through the static abbreviation
 * table. A second constructor copies an entry and attaches a distance, which is how sorted tables
 * carry each source's geodesic; equality compares every property, while ordering uses Identifier
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Ntrip
{
    /// <summary>
    /// Structure of the basic data within a STR record in a NTRIP Sourcetable which can be used to select the most suitable NTRIP mountpoint for GNSS positioning.
    /// </summary>
    public readonly struct NtripSourceEntry : IEquatable<NtripSourceEntry>, IComparable<NtripSourceEntry>
    {
        /// <summary>
        /// Builds the entry from a raw STR line such as "STR;mount;ident;RTCM 3.2;...". Both
        /// branches assign every property because the struct is readonly and its properties are
        /// get-only.
        /// </summary>
        internal NtripSourceEntry(string line)
        {
            // Distance stays null here; only the copy constructor sets it.
            this.Distance = null;
            // NavigationSystems is created before the branch because the short-line branch never
            // assigns it, leaving it empty there.
            this.NavigationSystems = new Collection<GnssConstellation>();

            string[] fields = line.Trim().Split(';');

            // A line with fewer than 19 fields can't supply position 18, so every property gets a
            // placeholder. Format stays Unknown, which makes the sourcetable parser leave the
            // entry out. Bitrate here is Int32.MinValue, not the 0 used for parse failures further
            // down.
            if (fields.Length < 19)
            {
                this.Mountpoint = String.Empty;
                this.Identifier = String.Empty;
                this.Format = DifferentialCorrectionsFormat.Unknown;
                this.FormatDetails = new Collection<NtripFormatDetail>();
                this.Carriers = new Collection<GnssCarrier>();
                this.Network = String.Empty;
                this.CountryCode = String.Empty;
                // Zero latitude and longitude is what SortByDistance treats as having no position,
                // so such an entry gets a null distance there.
                this.Coordinates = new GeographicPoint(0.0, 0.0, AngleUnit.Radian);
                this.Nmea = false;
                this.Solution = NtripSolution.Unknown;
                this.Generator = String.Empty;
                this.Compression = String.Empty;
                this.Authentication = NtripAuthentication.None;
                this.Fee = false;
                this.Bitrate = Int32.MinValue;
                this.Miscellaneous = String.Empty;
            }
            else
            {
                this.Mountpoint = fields[1];
                this.Identifier = fields[2];

                // Valid format strings should start with RTCM or CMR, INDICATING RTCM message format or CMR+ message format.
                // Format may also be specified as identifier or brand of receiver.
                string test = fields[3].Replace(" ", String.Empty);

                // The checks run in order, and a later match overrides an earlier one; spaces are
                // already removed. "RTCM 2.3" becomes "RTCM2.3", is first set to Rtcm3 and then to
                // Rtcm2. "RTCM 3.2" stays Rtcm3, as does any other RTCM string not starting with
                // RTCM2. "CMR+" gives Cmr, while "CMRx" matches no rule and stays Unknown.
                this.Format = DifferentialCorrectionsFormat.Unknown;
                if (test.StartsWith("CMR", StringComparison.OrdinalIgnoreCase) && !test.StartsWith("CMRX", StringComparison.OrdinalIgnoreCase))
                {
                    this.Format = DifferentialCorrectionsFormat.Cmr;
                }
                // "ALRINOR" anywhere in the string, not only at the start, maps to CMR.
                if (test.ToUpper(CultureInfo.InvariantCulture).IndexOf("ALRINOR", StringComparison.OrdinalIgnoreCase) > -1)
                {
                    this.Format = DifferentialCorrectionsFormat.Cmr;
                }
                if (test.StartsWith("RTCM", StringComparison.OrdinalIgnoreCase))
                {
                    this.Format = DifferentialCorrectionsFormat.Rtcm3;
                }
                // RTCM 2 is typically identified as "RTCM 2.3"
                if (test.StartsWith("RTCM2", StringComparison.OrdinalIgnoreCase))
                {
                    this.Format = DifferentialCorrectionsFormat.Rtcm2;
                }

                // An empty or unmatched field yields an empty collection.
                this.FormatDetails = NtripFormatDetailParser(fields[4]);

                // Allowed values for Carriers:  0 = no encoded phase observations     1, = L1 encoded     2, = L1 & L2 encoded
                this.Carriers = new Collection<GnssCarrier>();
                // Only "1" and "2" add carriers. "0", an empty field and values 3 to 255 leave the
                // collection empty, and non-numeric text is caught as FormatException. A value
                // outside 0 to 255 makes Convert.ToByte throw OverflowException, which this block
                // does not catch.
                if (fields[5].Length > 0)
                {
                    try
                    {
                        switch (Convert.ToByte(fields[5], CultureInfo.InvariantCulture))
                        {
                            case 1:
                                this.Carriers.Add(GnssCarrier.L1);
                                break;

                            case 2:
                                this.Carriers.Add(GnssCarrier.L1);
                                this.Carriers.Add(GnssCarrier.L2);
                                break;
                        }
                    }
                    catch (FormatException)
                    {
                    }
                }

                // Systems may be joined by '+' or '&'. Each token is trimmed and upper-cased
                // before lookup, so "GPS+GLO" gives Gps, Glonass and "GPS & Galileo" gives Gps,
                // Galileo. A token not in the table adds Unknown, and so does the single empty
                // token from an empty field, so the collection has one item per token.
                string[] systems = fields[6].Split('+', '&');
                foreach (string system in systems)
                {
                    if (!constellations.ContainsKey(system.Trim().ToUpper(CultureInfo.InvariantCulture)))
                    {
                        this.NavigationSystems.Add(GnssConstellation.Unknown);
                    }
                    else
                    {
                        this.NavigationSystems.Add(constellations[system.Trim().ToUpper(CultureInfo.InvariantCulture)]);
                    }
                }

                this.Network = fields[7];

                // A two-character code is kept unchanged. A three-character code such as "AUT" is
                // converted by LocalizationManager.GetTwoLetterCountryCode; an empty result from
                // that call, like any other length, leaves CountryCode empty.
                switch (fields[8].Length)
                {
                    case 2:
                        this.CountryCode = fields[8];
                        break;
                    case 3:
                        string twoCode = LocalizationManager.GetTwoLetterCountryCode(fields[8]);
                        if (twoCode.Length > 0)
                        {
                            this.CountryCode = twoCode;
                        }
                        else
                        {
                            this.CountryCode = String.Empty;
                        }

                        break;
                    default:
                        this.CountryCode = String.Empty;
                        break;
                }

                double latitude = Double.NaN, longitude = Double.NaN;

                try
                {
                    latitude = Convert.ToDouble(fields[9], CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                try
                {
                    longitude = Convert.ToDouble(fields[10], CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                // Values are read as degrees here, unlike the radian placeholder on the short-line
                // branch.
                this.Coordinates = new GeographicPoint(latitude, longitude, AngleUnit.Degree);

                // Only the value 1 sets Nmea. "0", empty text and non-numeric text all give false,
                // and a value outside the byte range throws OverflowException, as with Carriers.
                if (fields[11].Length > 0)
                {
                    try
                    {
                        this.Nmea = Convert.ToByte(fields[11], CultureInfo.InvariantCulture) == 1;
                    }
                    catch (FormatException)
                    {
                        this.Nmea = false;
                    }
                }
                else
                {
                    this.Nmea = false;
                }

                // Exact string match: "0" is a single base, "1" is a network solution, and
                // anything else, including padded text such as " 1", is Unknown.
                switch (fields[12])
                {
                    case "0":
                        this.Solution = NtripSolution.SingleBase;
                        break;
                    case "1":
                        this.Solution = NtripSolution.Network;
                        break;
                    default:
                        this.Solution = NtripSolution.Unknown;
                        break;
                }

                this.Generator = fields[13];

                this.Compression = fields[14];

                // Only the first character counts, without regard to case: "B" or "basic" gives
                // Basic, "D" gives Digest, and "N", other letters or an empty field give None.
                if (fields[15].Length > 0)
                {
                    switch (fields[15].ToUpper(CultureInfo.InvariantCulture)[0])
                    {
                        case 'B':
                            this.Authentication = NtripAuthentication.Basic;
                            break;
                        case 'D':
                            this.Authentication = NtripAuthentication.Digest;
                            break;
                        default:
                            this.Authentication = NtripAuthentication.None;
                            break;
                    }
                }
                else
                {
                    this.Authentication = NtripAuthentication.None;
                }

                // Fee is true only for "Y" or "y"; "N", empty text or any longer text gives false.
                this.Fee = fields[16].ToUpper(CultureInfo.InvariantCulture) == "Y";

                // Empty or non-numeric text gives 0 here; an out-of-range number throws
                // OverflowException from Convert.ToInt32.
                if (fields[17].Length > 0)
                {
                    try
                    {
                        this.Bitrate = Convert.ToInt32(fields[17], CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        this.Bitrate = 0;
                    }
                }
                else
                {
                    this.Bitrate = 0;
                }

                // This is normally the last field, which for exactly 19 fields is position 18.
                this.Miscellaneous = fields[fields.Length - 1];

                // Some casters add an extra ; AFTER the Misc. field inside the STR line, e.g.:
                //
                //STR;SWME;Semmering;RTCM 3.2;1074(1),1084(1),1094(1),1114(1),1124(1);2;GPS+GLO+GAL+BDS; SWME/NTRIPCaster;AUT; 47.62;  15.80;1;0;2101 Version;none;B;N;4713;
                //, where the empty last field is on index 19
                if (this.Miscellaneous.Length == 0 && fields.Length > 19)
                {
                    // With the trailing ';' in the example, the split yields 20 fields, so the
                    // text is read from the second-last one, position 18. Only an empty last field
                    // on a line of more than 19 fields triggers this.
                    this.Miscellaneous = fields[fields.Length - 2];
                }
            }
        }


        /// <summary>
        /// Copies every property from source and sets Distance. The collections are the same
        /// instances as in source, not copies, so a change to them shows in both entries.
        /// </summary>
        internal NtripSourceEntry(NtripSourceEntry source, Geodesic sourceDistance)
        {
            this.Mountpoint = source.Mountpoint;
            this.Identifier = source.Identifier;
            this.Format = source.Format;
            this.FormatDetails = source.FormatDetails;
            this.Carriers = source.Carriers;
            this.NavigationSystems = source.NavigationSystems;
            this.Network = source.Network;
            this.CountryCode = source.CountryCode;
            this.Coordinates = source.Coordinates;
            this.Nmea = source.Nmea;
            this.Solution = source.Solution;
            this.Generator = source.Generator;
            this.Compression = source.Compression;
            this.Authentication = source.Authentication;
            this.Fee = source.Fee;
            this.Bitrate = source.Bitrate;
            this.Miscellaneous = source.Miscellaneous;
            this.Distance = sourceDistance;
        }

        public NtripAuthentication Authentication { get; }

        /// <summary>
        /// Nominal data transmission rate (bits/s as unsigned integer).
        /// </summary>
        /// <remarks>
        /// Undefined if = int.MinValue
        /// </remarks>
        public int Bitrate { get; }

        /// <summary>
        /// Gets the <see cref="GnssCarrier"/>s contained in the corrections.
        /// </summary>
        public ICollection<GnssCarrier> Carriers { get; }

        public string Compression { get; }

        public string CountryCode { get; }

        /// <summary>
        /// Null for entries straight from parsing, and for sorted entries whose latitude or
        /// longitude is zero.
        /// </summary>
        public Geodesic Distance { get; }

        public bool Fee { get; }

        public DifferentialCorrectionsFormat Format { get; }

        public ICollection<NtripFormatDetail> FormatDetails { get; }

        public string Generator { get; }

        public string Identifier { get; }

        public GeographicPoint Coordinates { get; }

        public string Miscellaneous { get; }

        public string Mountpoint { get; }

        public ICollection<GnssConstellation> NavigationSystems { get; }

        public string Network { get; }

        public bool Nmea { get; }

        public NtripSolution Solution { get; }

        public static bool operator ==(NtripSourceEntry left, NtripSourceEntry right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(NtripSourceEntry left, NtripSourceEntry right)
        {
            return !left.Equals(right);
        }

        public static bool operator <(NtripSourceEntry left, NtripSourceEntry right)
        {
            return left.CompareTo(right) < 0;
        }

        public static bool operator >(NtripSourceEntry left, NtripSourceEntry right)
        {
            return left.CompareTo(right) > 0;
        }

        public override bool Equals(object obj)
        {
            return (obj is NtripSourceEntry) && this.Equals((NtripSourceEntry) obj);
        }

        /// <summary>
        /// Collections are compared element by element in order, so the same carriers listed in a
        /// different order make two entries unequal. Distance uses Object.Equals, so two null
        /// distances match.
        /// </summary>
        public bool Equals(NtripSourceEntry other)
        {
            return this.Mountpoint.Equals(other.Mountpoint) && this.Identifier.Equals(other.Identifier) && this.Format.Equals(other.Format) && this.FormatDetails.SequenceEqual(other.FormatDetails) &&
                   this.Carriers.SequenceEqual(other.Carriers) && this.NavigationSystems.SequenceEqual(other.NavigationSystems) && this.Network.Equals(other.Network) && this.CountryCode.Equals(other.CountryCode) && this.Coordinates.Equals(other.Coordinates) && this.Nmea.Equals(other.Nmea) &&
                   this.Solution.Equals(other.Solution) && this.Generator.Equals(other.Generator) && this.Compression.Equals(other.Compression) && this.Authentication.Equals(other.Authentication) && this.Fee.Equals(other.Fee) && this.Bitrate.Equals(other.Bitrate) && this.Miscellaneous.Equals(other.Miscellaneous) &&
                   Object.Equals(this.Distance, other.Distance);
        }

        /// <summary>
        /// Orders by Identifier alone, using the current culture, so entries with equal identifiers
        /// compare as 0 even when Equals is false. The sourcetable's default sort and the &lt; and
        /// &gt; operators rely on this.
        /// </summary>
        public int CompareTo(NtripSourceEntry other)
        {
            return String.Compare(this.Identifier, other.Identifier, StringComparison.CurrentCulture);
        }

        /// <summary>
        /// Each collection adds only its count, so equal entries, which hold equal sequences, hash
        /// alike without a walk over the elements.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Mountpoint.GetHashCode() ^ this.Identifier.GetHashCode() ^ this.Format.GetHashCode() ^ this.FormatDetails.Count.GetHashCode() ^ this.Carriers.Count.GetHashCode() ^ this.NavigationSystems.Count.GetHashCode() ^ this.Network.GetHashCode() ^ this.CountryCode.GetHashCode() ^ this.Coordinates.GetHashCode() ^
                   this.Nmea.GetHashCode() ^ this.Solution.GetHashCode() ^ this.Generator.GetHashCode() ^ this.Compression.GetHashCode() ^ this.Authentication.GetHashCode() ^ this.Fee.GetHashCode() ^ this.Bitrate.GetHashCode() ^ this.Miscellaneous.GetHashCode() ^ (this.Distance is null ? 0 : this.Distance.GetHashCode());
        }

        public override string ToString()
        {
            return this.Identifier;
        }

        /// <summary>
        /// Scans the format-details field for tokens of word characters and slashes followed by a
        /// parenthesised list of word characters, dots, spaces and commas. Each hit is split at '('
        /// into message numbers, split in turn on '/', and a comma list. The first item of that
        /// list is parsed as a float, and the second, trimmed, is kept as text. For "1074/1075(1,
        /// x),1230(10)" the result is ([1074, 1075], 1, "x") then ([1230], 10, "").
        /// </summary>
        private static Collection<NtripFormatDetail> NtripFormatDetailParser(string data)
        {
            Collection<NtripFormatDetail> msgList = new Collection<NtripFormatDetail>();

            const string exp = @"[\w]+[\/[\w]+]*\([\w\. ,]+\)";

            Regex r = new Regex(exp, RegexOptions.IgnoreCase);

            Match m = r.Match(data);

            while (m.Success)
            {
                // Get the matched string and store it in the variable matches.
                string matches = m.Value;

                int cnt = 0;

                foreach (char c in matches)
                {
                    if (c == '(' || c == ')')
                    {
                        cnt++;
                    }
                }

                if (cnt == 2)
                {
                    //remove last paren
                    int lastPos = matches.IndexOf(')');

                    if (lastPos > -1)
                    {
                        matches = matches.Remove(lastPos, 1);
                    }

                    //spilt into pieces first '(' as spilter
                    string[] parts1 = matches.Split('(');

                    //convert the message types into integers
                    Collection<int> part1 = new Collection<int>();

                    foreach (string s in parts1[0].Split('/'))
                    {
                        int entry = 0;

                        try
                        {
                            // A piece that is not all digits, such as "MSM4", is stored as 0; a
                            // piece too large for Int32 is caught and also stored as 0.
                            if (Regex.IsMatch(s, @"^\d+$"))
                            {
                                entry = Int32.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
                            }
                        }
                        catch (FormatException)
                        {
                        }
                        catch (OverflowException)
                        {
                        }

                        part1.Add(entry);
                    }

                    if (parts1.Length < 2)
                    {
                        m = m.NextMatch();
                        continue;
                    }

                    //split into pieces comma as spilter
                    string[] parts2 = parts1[1].Split(',');

                    // A rate that fails to parse stays NaN, and the scan goes on.
                    float part2 = float.NaN;

                    try
                    {
                        part2 = Single.Parse(parts2[0], NumberStyles.Float, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                    }
                    catch (OverflowException)
                    {
                    }

                    string part3 = String.Empty;

                    if ((parts2.Length > 1))
                    {
                        part3 = parts2[1].Trim();
                    }

                    //store these as part of the message list
                    msgList.Add(new NtripFormatDetail(part1, part2, part3));

                    m = m.NextMatch();
                }
                else
                {
                    m = m.NextMatch();
                }
            }

            return msgList;
        }

        /// <summary>
        /// Keys are upper-case because lookups upper-case the token first. EGNOS and SBAS both map
        /// to Sbas, and GAL/GALILEO and GLO/GLONASS are short and long forms mapping to the same
        /// constellation.
        /// </summary>
        private static Dictionary<string, GnssConstellation> constellations = new Dictionary<string, GnssConstellation>
        {
            {"BDS", GnssConstellation.BeiDou},
            {"EGNOS", GnssConstellation.Sbas},
            {"GAL", GnssConstellation.Galileo},
            {"GALILEO", GnssConstellation.Galileo},
            {"GLO", GnssConstellation.Glonass},
            {"GLONASS", GnssConstellation.Glonass},
            {"GPS", GnssConstellation.Gps},
            {"SBAS", GnssConstellation.Sbas},
            {"QZS", GnssConstellation.Qzss}
        };
    }
}
