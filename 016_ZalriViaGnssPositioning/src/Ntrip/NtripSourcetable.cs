/*
 * Downloads and parses an NTRIP caster's sourcetable. GetSourcetable opens a socket through
 * NtripClient.Connect and sends one HTTP-style GET, with optional Basic credentials. It gathers
 * the ASCII reply until the body looks complete or a 30-second timer fires, then hands the whole
 * text, headers included, to the string constructor. That constructor reads the Server and
 * Ntrip-Version headers, routes each CAS, NET and STR line to its entry type and keeps the sources
 * sorted by Identifier. SortByDistance builds a new table from an existing one, reordering its
 * sources by geodesic distance from a position and attaching each distance to its entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Ntrip
{
    /// <summary>
    /// Structure of the option to provide data within a NTRIP Client.
    /// </summary>
    public readonly struct NtripSourcetable : IEquatable<NtripSourcetable>
    {
        /// <summary>
        /// Pairs sources[i] with sourceDistances[i] by position, so sourceDistances needs at least
        /// as many items as sources. The other properties, including the caster and network
        /// collections, are shared with sourcetable. Both inputs are copied to lists first because
        /// ICollection has no indexer.
        /// </summary>
        internal NtripSourcetable(NtripSourcetable sourcetable, ICollection<NtripSourceEntry> sources, ICollection<Geodesic> sourceDistances)
        {
            List<NtripSourceEntry> sourcesTmp = new List<NtripSourceEntry>(sources);
            List<Geodesic> distancesTmp = new List<Geodesic>(sourceDistances);

            this.Casters = sourcetable.Casters;
            this.CasterIdentification = sourcetable.CasterIdentification;
            this.Networks = sourcetable.Networks;
            this.Sources = new List<NtripSourceEntry>();
            for (int i = 0; i < sources.Count; i++)
            {
                this.Sources.Add(new NtripSourceEntry(sourcesTmp[i], distancesTmp[i]));
            }
            this.Protocol = sourcetable.Protocol;
        }

        /// <summary>
        /// An empty string gives an empty table with Protocol Unknown; any other text without an
        /// ENDSOURCETABLE line throws FormatException.
        /// </summary>
        internal NtripSourcetable(string sourceTable)
        {
            this.Casters = new List<NtripCasterEntry>();
            this.CasterIdentification = String.Empty;
            this.Networks = new List<NtripNetworkEntry>();
            this.Sources = new List<NtripSourceEntry>();
            this.Protocol = NtripClientProtocol.Unknown;

            if (sourceTable.Length == 0)
            {
                return;
            }

            // Dropping every LF and then splitting on CR turns both CRLF and bare-CR text into
            // lines. Text using LF alone stays one line and so fails the ENDSOURCETABLE check. A
            // trailing CR leaves one empty last item, removed next.
            List<string> lines = new List<string>(sourceTable.Replace("\n", String.Empty).Split('\r')); // Cater for both CR & CRLF
            if (lines[lines.Count - 1].Length == 0)
            {
                lines.RemoveAt(lines.Count - 1);
            }

            // The marker must be a whole line; it and every line after it are discarded, so
            // nothing past the end marker is parsed.
            int index = lines.IndexOf("ENDSOURCETABLE");
            if (index == -1)
            {
                throw new FormatException("Incomplete NTRIP SourceTable.");
            }

            lines.RemoveRange(index, lines.Count - index);

            // Protocol starts as Ntrip1 and becomes Ntrip2 only through an Ntrip-Version header
            // whose text after the first '/' starts with "2".
            this.Protocol = NtripClientProtocol.Ntrip1;

            foreach (string line in lines)
            {
                if (line.Length == 0)
                {
                    continue;
                }

                if (line.StartsWith("Server:", StringComparison.Ordinal))
                {
                    // Keeps everything after the first space, so "Server: Caster/1.0" gives
                    // "Caster/1.0". With no space, IndexOf returns -1 and the whole line is kept.
                    this.CasterIdentification = line.Substring(line.IndexOf(" ", StringComparison.Ordinal) + 1);
                    continue;
                }

                if (line.StartsWith("Ntrip-Version:", StringComparison.Ordinal))
                {
                    if (line.Substring(line.IndexOf("/", StringComparison.Ordinal) + 1).StartsWith("2", StringComparison.Ordinal))
                    {
                        this.Protocol = NtripClientProtocol.Ntrip2;
                    }
                    continue;
                }

                // Other header lines and status lines fall through to default. A non-empty line
                // shorter than three characters makes Substring throw ArgumentOutOfRangeException,
                // which ends the parse.
                switch (line.Substring(0, 3))
                {
                    case "CAS":
                        this.Casters.Add(new NtripCasterEntry(line));
                        continue;
                    case "NET":
                        this.Networks.Add(new NtripNetworkEntry(line));
                        continue;
                    case "STR":
                        NtripSourceEntry source = new NtripSourceEntry(line);
                        // STR lines with fewer than 19 fields or an unrecognised format have
                        // Format Unknown and are left out.
                        if (source.Format != DifferentialCorrectionsFormat.Unknown)
                        {
                            this.Sources.Add(source);
                        }
                        continue;
                    default:
                        continue;
                }
            }

            // For NTRIP 1 tables a "/1.0" suffix is stripped, so "Caster/1.0" becomes "Caster".
            if (this.Protocol == NtripClientProtocol.Ntrip1 && this.CasterIdentification.EndsWith("/1.0", StringComparison.Ordinal))
            {
                this.CasterIdentification = this.CasterIdentification.Remove(this.CasterIdentification.Length - 4, 4);
            }

            // Sorting uses NtripSourceEntry.CompareTo, which gives Identifier order in the current
            // culture.
            List<NtripSourceEntry> sorted = new List<NtripSourceEntry>(this.Sources);
            sorted.Sort();
            this.Sources = sorted;
        }

        public string CasterIdentification { get; }

        public ICollection<NtripCasterEntry> Casters { get; }

        public ICollection<NtripNetworkEntry> Networks { get; }

        public ICollection<NtripSourceEntry> Sources { get; }

        public NtripClientProtocol Protocol { get; }

        public static bool operator ==(NtripSourcetable left, NtripSourcetable right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(NtripSourcetable left, NtripSourcetable right)
        {
            return !left.Equals(right);
        }

        public static NtripSourcetable SortByDistance(NtripSourcetable sourcetable, GeographicPoint position)
        {
            return SortByDistance(sourcetable, position, ReferenceEllipsoid.Grs1980);
        }

        public static NtripSourcetable SortByDistance(NtripSourcetable sourcetable, GeographicPoint position, ReferenceEllipsoid referenceEllipsoid)
        {
            return SortByDistance(sourcetable, position, new Ellipsoid(referenceEllipsoid));
        }

        /// <summary>
        /// Insertion sort by distance: each source goes before the first listed source whose
        /// distance is larger or null, and otherwise goes at the end. Ties keep the incoming order
        /// because the comparison is strict, and sources without a distance stay at the end in
        /// their original order. For A at 5 km, B without coordinates and C at 2 km, the lists grow
        /// as [A], then [A, B], then [C, A, B].
        /// </summary>
        public static NtripSourcetable SortByDistance(NtripSourcetable sourcetable, GeographicPoint position, Ellipsoid ellipsoid)
        {
            if (ellipsoid is null) throw new ArgumentNullException(nameof(ellipsoid));

            List<NtripSourceEntry> sourcesTmp = new List<NtripSourceEntry>(sourcetable.Sources.Count);
            List<Geodesic> distancesTmp = new List<Geodesic>(sourcetable.Sources.Count);

            foreach (NtripSourceEntry source in sourcetable.Sources)
            {
                Geodesic distance = null;
                // A distance is computed only when latitude and longitude are both non-zero. A
                // source on the equator or prime meridian, or one with the zero placeholder, gets
                // null and sorts last.
                if (source.Coordinates.Latitude != 0.0 && source.Coordinates.Longitude != 0.0)
                {
                    distance = ellipsoid.GetGeodesicInverse(position, source.Coordinates);
                }

                if (sourcesTmp.Count == 0)
                {
                    sourcesTmp.Add(source);
                    distancesTmp.Add(distance);
                }
                else
                {
                    bool added = false;
                    for (int i = 0; i < sourcesTmp.Count; i++)
                    {
                        // Evaluate proximity.
                        if (distance != null && (distancesTmp[i] is null || distance.Length < distancesTmp[i].Length))
                        {
                            sourcesTmp.Insert(i, source);
                            distancesTmp.Insert(i, distance);
                            added = true;
                            break;
                        }
                    }

                    if (!added)
                    {
                        sourcesTmp.Add(source);
                        distancesTmp.Add(distance);
                    }
                }
            }

            return new NtripSourcetable(sourcetable, sourcesTmp, distancesTmp);
        }

        public override bool Equals(object obj)
        {
            return (obj is NtripSourcetable) && this.Equals((NtripSourcetable) obj);
        }

        public bool Equals(NtripSourcetable other)
        {
            return this.Casters.Equals(other.Casters) && this.CasterIdentification.Equals(other.CasterIdentification) && this.Networks.Equals(other.Networks) && this.Sources.Equals(other.Sources) && this.Protocol.Equals(other.Protocol);
        }

        public override int GetHashCode()
        {
            return this.Casters.GetHashCode() ^ this.CasterIdentification.GetHashCode() ^ this.Networks.GetHashCode() ^ this.Sources.GetHashCode() ^ this.Protocol.GetHashCode();
        }

        /// <summary>
        /// Port 2101 is used when none is given.
        /// </summary>
        internal static NtripSourcetable GetSourcetable(string hostName)
        {
            return GetSourcetable(hostName, 2101);
        }

        internal static NtripSourcetable GetSourcetable(string hostName, string userName, string password)
        {
            return GetSourcetable(hostName, 2101, userName, password);
        }

        internal static NtripSourcetable GetSourcetable(string hostName, int port)
        {
            return GetSourcetable(hostName, port, String.Empty, String.Empty);
        }

        /// <summary>
        /// Returns an empty table, without throwing, when hostName is empty, when
        /// NtripClient.Connect returns null, or when the caster answers "501 Not Implemented".
        /// </summary>
        internal static NtripSourcetable GetSourcetable(string hostName, int port, string userName, string password)
        {
            if (hostName.Length == 0)
            {
                return new NtripSourcetable(String.Empty);
            }

            string httpResponse = String.Empty;

            using (Socket socket = NtripClient.Connect(hostName, port, NtripClient.InternetTimeout))
            {
                if (socket is null)
                {
                    return new NtripSourcetable(String.Empty);
                }

                // Encode username and password
                string authorizationString = String.Empty;
                // Credentials go as HTTP Basic: ASCII user:password in Base64, with "?auth=1"
                // added to the request path. An empty userName sends neither.
                if (userName.Length > 0)
                {
                    authorizationString = Convert.ToBase64String(Encoding.ASCII.GetBytes(userName + ":" + password));
                }

                // Compose query so all request and response header lines are separated by CRLF
                string request = "GET /" // and end of request
                       + (authorizationString.Length > 0 ? "?auth=1" : String.Empty)
                       + " HTTP/1.1\r\n"
                       + "Host: " + hostName + "\r\n"
                       + "Ntrip-Version: Ntrip/2.0\r\n"
                       + "User-Agent: NTRIP " + NtripClient.UserAgent + "\r\n"
                       + (authorizationString.Length > 0 ? "Authorization: Basic " + authorizationString + "\r\n" : String.Empty)
                       + "Connection: close\r\n\r\n";

                socket.Send(Encoding.ASCII.GetBytes(request));

                // Stop listening for response when it has been 30 seconds since last getting any
                HighResolutionTimer timeoutTimer = new HighResolutionTimer(TimeSpan.FromSeconds(30.0));

                using (ManualResetEvent waitForClose = new ManualResetEvent(false))
                {
                    // The 50 ms event wait paces the polling; each pass reads whatever bytes are
                    // available and appends them. When the loop ends by timeout, the text received
                    // so far is still parsed.
                    while (!timeoutTimer.Alarm)
                    {
                        if (waitForClose.WaitOne(50, false))
                        {
                            return new NtripSourcetable(String.Empty);
                        }
                        if (socket.Available == 0)
                        {
                            continue;
                        }

                        byte[] receiveBuffer = new byte[socket.Available];
                        socket.Receive(receiveBuffer);

                        httpResponse += Encoding.ASCII.GetString(receiveBuffer, 0, receiveBuffer.Length);

                        if (httpResponse.IndexOf("501 Not Implemented", StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            return new NtripSourcetable(String.Empty);
                        }

                        // "Content-Length: " is 16 characters, hence the +16 and -16 that cut out
                        // the number before the line's CRLF.
                        int start = httpResponse.IndexOf("Content-Length: ", StringComparison.Ordinal);
                        if (start == -1)
                        {
                            continue;
                        }

                        int end = httpResponse.IndexOf("\r\n", start, StringComparison.Ordinal);
                        if (end == -1)
                        {
                            continue;
                        }

                        ushort contentLength;
                        // A length that doesn't parse as UInt16, being non-numeric or above 65535,
                        // falls back to waiting for the ENDSOURCETABLE line.
                        if (!UInt16.TryParse(httpResponse.Substring(start + 16, end - start - 16), NumberStyles.Number, CultureInfo.InvariantCulture, out contentLength))
                        {
                            if (httpResponse.IndexOf("\r\nENDSOURCETABLE\r\n", StringComparison.Ordinal) > 0)
                            {
                                break;
                            }
                            continue;
                        }

                        int index = httpResponse.IndexOf("\r\n\r\n", end, StringComparison.Ordinal);
                        if (index == -1)
                        {
                            continue;
                        }

                        // The reply counts as complete once the text after the blank line that
                        // ends the headers reaches the content length plus an offset: 20 for
                        // replies starting "SOURCETABLE 200 OK", 4 otherwise. If it falls short,
                        // an ENDSOURCETABLE line also ends the wait.
                        if (index + contentLength + (httpResponse.StartsWith("SOURCETABLE 200 OK", StringComparison.Ordinal) ? 20 : 4) <= httpResponse.Length)
                        {
                            break;
                        }

                        index = httpResponse.IndexOf("\r\nENDSOURCETABLE\r\n", StringComparison.Ordinal);
                        if (index > 0)
                        {
                            break;
                        }
                    }
                }
            }

            // Any parse failure is rethrown as NtripSourcetableException, whose message carries
            // the host, port and raw reply and whose inner exception is the original one.
            try
            {
                return new NtripSourcetable(httpResponse);
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Caster address: ");
                sb.Append(hostName);
                sb.Append(':');
                sb.Append(port);
                sb.Append("\r\n\r\n");
                sb.Append(httpResponse);

                throw new NtripSourcetableException(sb.ToString(), ex);
            }
        }
    }
}
