using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ZalriVia.Geodesy;

/// <content>Asks the dependency server (set by <see cref="SetUriAndCredentials(Uri, NetworkCredential)"/>) about its files.</content>
public static partial class DependencyManager
{
    /// <summary>
    /// Gets the size of each named file on the dependency server from its Content-Length; a file the
    /// server does not have, or one that cannot be asked for, gets the size 0.
    /// </summary>
    public static async Task<IDictionary<String, Int64>> GetRemoteFileSizesAsync(params String[] fileNames)
    {
        if (fileNames is null)
            throw new ArgumentNullException(nameof(fileNames));

        var sizes = new Dictionary<String, Int64>();
        using var client = CreateHttpClient();
        foreach (var fileName in fileNames.Where(a => !String.IsNullOrWhiteSpace(a)).Distinct())
        {
            CheckRemoteFileName(fileName);
            try
            {
                using var request = new HttpRequestMessage(HttpMethod.Head, GetRemoteUri(Path.GetFileName(fileName)));
                using var response = await client.SendAsync(request).ConfigureAwait(false);
                sizes[fileName] = response.IsSuccessStatusCode ? response.Content.Headers.ContentLength ?? 0 : 0;
            }
            catch (Exception exception) when (exception is HttpRequestException or TaskCanceledException)
            {
                sizes[fileName] = 0;
            }
        }

        return sizes;
    }

    /// <summary>
    /// Lists the files of the dependency folder on the server: the links of its directory page, each
    /// with the length and date the server gives for it.
    /// </summary>
    /// <exception cref="HttpRequestException">The server cannot be reached or refuses the listing.</exception>
    public static async Task<ICollection<RemoteFileInfo>> GetRemoteDirectoryAsync()
    {
        using var client = CreateHttpClient();
        var page = await client.GetStringAsync(GetRemoteUri(String.Empty)).ConfigureAwait(false);
        var names = Regex.Matches(page, "href=\"([^\"?/]+)\"", RegexOptions.IgnoreCase).Cast<Match>()
                         .Select(a => Uri.UnescapeDataString(a.Groups[1].Value)).Distinct().ToList();
        var files = new List<RemoteFileInfo>();
        foreach (var name in names)
        {
            using var request = new HttpRequestMessage(HttpMethod.Head, GetRemoteUri(name));
            using var response = await client.SendAsync(request).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
                continue;

            files.Add(new RemoteFileInfo(name, response.Content.Headers.ContentLength ?? 0,
                                         response.Content.Headers.LastModified?.UtcDateTime ?? DateTime.MinValue));
        }

        return files;
    }

    /// <summary>
    /// A remote file is named by its file name alone: no folder, no invalid character.
    /// </summary>
    /// <exception cref="ArgumentException">The name is empty or holds a path.</exception>
    private static void CheckRemoteFileName(String fileName)
    {
        if (String.IsNullOrWhiteSpace(fileName) || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || fileName.Contains(".."))
            throw new ArgumentException(Strings.FileNameDoesNotExist, nameof(fileName));
    }

    private static Uri GetRemoteUri(String fileName)
        => new UriBuilder(Uri.UriSchemeHttps, _remoteHost, _remotePort, $"{_remoteParentPath}/{fileName}").Uri;

    private static HttpClient CreateHttpClient()
    {
        var client = new HttpClient(new HttpClientHandler { Credentials = _credential }) { Timeout = RequestTimeout };
        client.DefaultRequestHeaders.UserAgent.TryParseAdd(UserAgent);
        return client;
    }
}

/// <summary>
/// The publisher of the dependency lists: its public key checks their signatures.
/// </summary>
internal static class Publisher
{
    /// <summary>
    /// The publisher's public key, the one the license keys are checked against.
    /// </summary>
    internal static String GetPublicXmlKey() => Constants.LicensePublicKey;
}
