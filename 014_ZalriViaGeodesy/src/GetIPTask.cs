/*
 * Asks a fixed list of public IP-echo services, in order, for this machine's public address and
 * returns the first reply that parses as an IP address. One HttpClient with a 15-second timeout
 * serves all attempts. Any error moves on to the next service, and if every service fails a
 * TaskCanceledException is thrown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

internal static class GetIPTask
{
    private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(15);

    internal static async Task<IPAddress> GetPublicAddressAsync()
    {
        IEnumerable<string> services = new List<string>
        {
            "https://api.ipify.org",
            "https://checkip.amazonaws.com",
            "https://ipinfo.io/ip",
            "https://api.my-ip.io/ip",
            "https://ipecho.net/plain",
            "https://icanhazip.com",
        };

        using (HttpClient client = new HttpClient() { Timeout = RequestTimeout })
        {
            foreach (string url in services)
            {
                try
                {
                    using (System.IO.Stream stream = await client.GetStreamAsync(url).ConfigureAwait(false))
                    {
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
                        {
                            // Trim removes surrounding whitespace such as a trailing newline. A
                            // body that fails to parse throws, and the catch below then tries the
                            // next URL.
                            IPAddress address = IPAddress.Parse((await reader.ReadToEndAsync().ConfigureAwait(false)).Trim());
                            if (address == null)
                            {
                                continue;
                            }
                            return address;
                        }
                    }
                }
                catch
                {
                    continue;
                }
            }
        }
        // Reached only after every URL has failed.
        throw new TaskCanceledException();
    }
}
