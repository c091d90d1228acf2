/*
 * Finds, checks and downloads the grid and geoid files that coordinate operations need. Dependency
 * lists come from preset XML, looked up by spatial reference id and country code, or from any
 * operation XML. CheckDependencies(XmlNode) walks that XML, and CheckDependencies(IEnumerable)
 * matches the names against the installed directories, optionally hashing found files against a
 * signed digest list. Every download goes through GetRemoteFile, which runs one DownloadManager
 * per file and blocks on _manualResetEvent until its completion handler fires. Errors come back
 * through the static _exception field. ManualResetEvent acts as a busy flag for the asynchronous
 * batch path, and SetUriAndCredentials replaces the static endpoint and credential used by every
 * download.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using ZalriVia.Geodesy.GridInterpolations;

namespace ZalriVia.Geodesy;

public static partial class DependencyManager
{
    #region Fields

    /// <summary>
    /// Busy flag for batch downloads. GetRemoteFilesAsync sets it before starting work and throws
    /// InvalidOperationException if it is already set. The private GetRemoteFiles clears it when
    /// the batch ends, and GetRemoteFilesAsync clears it itself if the work throws.
    /// </summary>
    private static readonly ManualResetEvent ManualResetEvent = new (false);

    /// <summary>
    /// Root directories searched for installed files. The first entry is also where downloads are
    /// written, through GetInstalledDependenciesPath.
    /// </summary>
    private static readonly List<String> InstalledDependenciesPaths = new ();

    /// <summary>
    /// Signals that one file has finished. DownloadCompleted sets it, and GetRemoteFile blocks on
    /// it. It is separate from ManualResetEvent, so a single-file wait never touches the batch
    /// busy flag.
    /// </summary>
    private static readonly ManualResetEvent _manualResetEvent = new (false);

    private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(15);

    /// <summary>
    /// Built once during type initialization from assembly attributes. GetUserAgent returns this
    /// cached value.
    /// </summary>
    private static readonly String UserAgent = CreateUserAgent();

    /// <summary>
    /// Default remote endpoint. GetRemoteFile combines host, port and parent path into an https URI
    /// for each file, and SetUriAndCredentials overwrites all three values.
    /// </summary>
    private static String _remoteHost = "dependencies.example";

    /// <summary>
    /// Passed to DownloadManager.Run for every file download until SetUriAndCredentials replaces
    /// it.
    /// </summary>
    private static NetworkCredential _credential = new ("USER_NAME_PLACEHOLDER", "PASSWORD_PLACEHOLDER");

    private static Int32 _remotePort = 443;

    private static String _remoteParentPath = "dependencies";

    #endregion

    #region Constructors

    /// <summary>
    /// Adds the single default root, LocalApplicationData/&lt;trademark&gt;/Geodesy/Dependencies,
    /// joined with the platform separator. The null-forgiving access requires the executing
    /// assembly to carry an AssemblyTrademarkAttribute; without it, type initialization throws.
    /// </summary>
    static DependencyManager()
    {
        var relativeDependenciesPath = Path.DirectorySeparatorChar + "Geodesy" + Path.DirectorySeparatorChar + "Dependencies";

        var copyright = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyTrademarkAttribute>()!.Trademark;
        InstalledDependenciesPaths.Add(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar + copyright + relativeDependenciesPath);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Returns the live list itself, so entries a caller adds or removes change every later lookup
    /// and the download target.
    /// </summary>
    public static IList<String> DependenciesPaths => InstalledDependenciesPaths;

    #endregion

    #region GetDependencies

    /// <summary>
    /// Collects bare file names from the top level of each existing root only, without
    /// subdirectories. A name present in two roots appears twice, and the result is sorted with the
    /// default string comparer.
    /// </summary>
    public static ICollection<String> GetDependencies()
    {
        var dependencies = new List<String>();
        foreach (var dependenciesPath in InstalledDependenciesPaths.Where(Directory.Exists))
            dependencies.AddRange(Directory.GetFiles(dependenciesPath).Select(Path.GetFileName));
        dependencies.Sort();

        return dependencies;
    }

    /// <summary>
    /// Forwards the preset's id and country code. The country code is checked for null only by the
    /// overload it calls.
    /// </summary>
    public static ICollection<LocalizationDependency> GetPresetDependencies(LocalizationPreset preset, Boolean integrityCheck)
    {
        if (String.IsNullOrWhiteSpace(preset.SpatialReferenceId))
            throw new ArgumentException(Strings.ExceptionCollectionCannotBeNull, nameof(preset.SpatialReferenceId));

        return GetPresetDependencies(preset.SpatialReferenceId, preset.CountryCode, integrityCheck);
    }

    /// <summary>
    /// Two routes lead to a result: a fixed answer for certain compound EPSG ids, and otherwise a
    /// search of the preset XML files. An unknown id throws ArgumentException at the end rather
    /// than returning an empty collection.
    /// </summary>
    public static ICollection<LocalizationDependency> GetPresetDependencies(String spatialReferenceId, String countryCode, Boolean integrityCheck)
    {
        if (String.IsNullOrWhiteSpace(spatialReferenceId))
            throw new ArgumentException(Strings.ExceptionCollectionCannotBeNull, nameof(spatialReferenceId));
        if (countryCode is null)
            throw new ArgumentNullException(nameof(countryCode));

        if (spatialReferenceId.StartsWith("EPSG:", StringComparison.Ordinal))
        {
            // Example: "EPSG:32632+5773" splits into "EPSG:32632" and "5773", and the first part
            // becomes "32632".
            var epsg = spatialReferenceId.Split('+');
            epsg[0] = epsg[0].Replace("EPSG:", String.Empty);

            var referenceSystemCode = 0;
            // The pattern matches digits anywhere, so "12a" passes the test. Parse then throws
            // FormatException, which is swallowed, and the code stays 0, so no range below
            // matches.
            if (Regex.IsMatch(epsg[0], @"\d+"))
            {
                try
                {
                    referenceSystemCode = Int32.Parse(epsg[0], NumberStyles.Integer, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                } catch (OverflowException) // Not convertible to 32-bit signed integer.
                {
                }
            }

            // The same variable is reused for the second part. If that part fails to parse, it
            // keeps the first value, for example 32632, which is not 5773, so the code falls
            // through to the XML search.
            if (referenceSystemCode is >= 32_600 and <= 32_661 or >= 32_700 and <= 32_761)
            {
                if (epsg.Length > 1 && Regex.IsMatch(epsg[1], @"\d+"))
                {
                    try
                    {
                        referenceSystemCode = Int32.Parse(epsg[1], NumberStyles.Integer, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                    } catch (OverflowException) // Not convertible to 32-bit signed integer.
                    {
                    }

                    if (referenceSystemCode is 5773)
                    {
                        ICollection<LocalizationDependency> dependencies = new List<LocalizationDependency>
                                                                           {
                                                                               new (CoordinateOperationMethod.EarthGravitationalModelFileInterpolation,
                                                                                   CoordinateOperationParameter.GeoidModelFile, "egm96_15.gtx", false,
                                                                                   LocalizationDependencyIntegrity.Unknown, String.Empty)
                                                                           };
                        // Even this fixed single-file list goes through the directory lookup and
                        // optional hash check.
                        return CheckDependencies(dependencies, integrityCheck);
                    }
                }
            }
        }

        // Each preset file for the country is opened with shared read. A file that is not
        // well-formed XML is skipped, and the next one is tried.
        var presetPath = LocalizationManager.GetPresetsFileNames(countryCode);
        foreach (var filePath in presetPath)
        {
            var document = new XmlDocument { XmlResolver = null };
            using (var stream = new StreamReader(File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read)))
            using (var reader = XmlReader.Create(stream, new () { XmlResolver = null }))
            {
                try
                {
                    document.Load(reader);
                }
                catch (XmlException)
                {
                    continue;
                }
            }

            // The query is tried at depth 0 and depth 1. Depth adds two spaces per level after the
            // slash before "collection". The first matching node in the first file that has one
            // wins.
            var depth = 0;
            while (depth < 2)
            {
                var spaces = String.Empty;
                for (var i = 0; i < depth; ++i)
                    spaces += "  ";
                var northSouth = String.Empty;
                if (countryCode.Length > 0)
                    northSouth = "[@NorthSouth='" + countryCode + "']";
                var xpath = $"/*/*{northSouth}/{spaces}collection[@Id='{spatialReferenceId}']";

                var node = document.SelectSingleNode(xpath);
                if (node is not null)
                    return CheckDependencies(node, integrityCheck);

                ++depth;
            }
        }

        // Reached only when no preset file contains a matching collection.
        throw new ArgumentException(Strings.ExceptionConstantNotSupported, nameof(spatialReferenceId));
    }

    /// <summary>
    /// Any ArgumentException raised while opening the file or creating the reader is replaced by
    /// one that carries the resource message. Other I/O exceptions, such as a missing file, pass
    /// through unchanged.
    /// </summary>
    public static ICollection<LocalizationDependency> GetXmlDependencies(String fileName)
    {
        if (String.IsNullOrWhiteSpace(fileName))
            throw new ArgumentException(Strings.ExceptionCollectionCannotBeEmpty, nameof(fileName));

        try
        {
            using var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            using var reader = XmlReader.Create(stream, new () { XmlResolver = null });
            return GetXmlDependencies(reader);
        }
        catch (ArgumentException)
        {
            throw new ArgumentException(Strings.ExceptionInvalidResource, nameof(fileName));
        }
    }

    /// <summary>
    /// Malformed XML yields an empty list, not an exception. Each matched element is walked with
    /// its descendants, so a file parameter under an operation nested inside a collection can
    /// appear twice, once per matched ancestor. No integrity check is run here.
    /// </summary>
    public static ICollection<LocalizationDependency> GetXmlDependencies(XmlReader reader)
    {
        if (reader is null)
            throw new ArgumentNullException(nameof(reader));

        var document = new XmlDocument { XmlResolver = null };
        try
        {
            document.Load(reader);
        }
        catch (XmlException)
        {
            return new List<LocalizationDependency>();
        }

        var methods = document.SelectNodes("//collection | //conversion | //transformation | //concatenatedOperation");
        if (methods is null)
            return new List<LocalizationDependency>();

        var dependencies = new List<LocalizationDependency>();
        foreach (XmlNode node in methods)
            dependencies.AddRange(CheckDependencies(node, false));
        return dependencies;
    }
    #endregion

    #region GetRemoteDependencySizes

    /// <summary>
    /// Blocks the caller on the asynchronous version.
    /// </summary>
    [Obsolete("This method has been replaced with an asynchronous implementation.")]
    public static IDictionary<String, Int64> GetRemoteDependencySizes(LocalizationPreset preset)
        => GetRemoteDependencySizesAsync(preset).GetAwaiter().GetResult();

    public static async Task<IDictionary<String, Int64>> GetRemoteDependencySizesAsync(LocalizationPreset preset)
    {
        if (String.IsNullOrWhiteSpace(preset.SpatialReferenceId))
            throw new ArgumentException(Strings.ExceptionCollectionCannotBeNull, nameof(preset.SpatialReferenceId));

        return await GetRemoteDependencySizesAsync(preset.SpatialReferenceId, preset.CountryCode).ConfigureAwait(false);
    }

    [Obsolete("This method has been replaced with an asynchronous implementation.")]
    public static IDictionary<String, Int64> GetRemoteDependencySizes(String spatialReferenceId, String countryCode)
        => GetRemoteDependencySizesAsync(spatialReferenceId, countryCode).GetAwaiter().GetResult();

    /// <summary>
    /// Asks for sizes only of dependencies not found locally. GetPresetDependencies can still throw
    /// for an unknown id before any request is made.
    /// </summary>
    public static async Task<IDictionary<String, Int64>> GetRemoteDependencySizesAsync(String spatialReferenceId, String countryCode)
    {
        if (String.IsNullOrWhiteSpace(spatialReferenceId))
            throw new ArgumentException(Strings.ExceptionCollectionCannotBeNull, nameof(spatialReferenceId));

        return await GetRemoteFileSizesAsync(GetPresetDependencies(spatialReferenceId, countryCode, false)
                                            .Where(a => !a.Exists).Select(a => a.FileName).ToArray()).ConfigureAwait(false);
    }
    #endregion

    #region GetRemoteFileSizes

    [Obsolete("This method has been replaced with an asynchronous implementation.")]
    public static IDictionary<String, Int64> GetRemoteFileSizes(params String[] fileNames)
        => GetRemoteFileSizesAsync(fileNames).GetAwaiter().GetResult();

    #endregion

    #region GetRemoteFilesAsync

    /// <summary>
    /// These overloads fill in a null progress and a default token and forward to the full
    /// overload.
    /// </summary>
    public static Task GetRemoteFilesAsync(ICollection<LocalizationDependency> dependencies)
        => GetRemoteFilesAsync(dependencies, null, default);

    public static Task GetRemoteFilesAsync(ICollection<LocalizationDependency> dependencies, IProgress<DownloadFileProgress>? progress)
        => GetRemoteFilesAsync(dependencies, progress, default);

    public static Task GetRemoteFilesAsync(ICollection<LocalizationDependency> dependencies, CancellationToken cancellationToken)
        => GetRemoteFilesAsync(dependencies, null, cancellationToken);

    public static async Task GetRemoteFilesAsync(ICollection<LocalizationDependency> dependencies, IProgress<DownloadFileProgress>? progress, CancellationToken cancellationToken)
    {
        if (dependencies is null)
            throw new ArgumentNullException(nameof(dependencies));

        // Only dependencies not already found locally are requested.
        var fileNames = dependencies.Where(a => !a.Exists).Select(a => a.FileName).ToArray();
        await GetRemoteFilesAsync(fileNames, progress, cancellationToken).ConfigureAwait(false);
    }

    public static Task GetRemoteFilesAsync(params String[] fileNames)
        => GetRemoteFilesAsync(fileNames, null, default);

    public static Task GetRemoteFilesAsync(String[] fileNames, IProgress<DownloadFileProgress>? downloadProgress)
        => GetRemoteFilesAsync(fileNames, downloadProgress, default);

    public static Task GetRemoteFilesAsync(String[] fileNames, CancellationToken cancellationToken)
        => GetRemoteFilesAsync(fileNames, null, cancellationToken);

    /// <summary>
    /// Blank names are dropped. WaitOne(0) tests the busy flag without blocking. The actual work
    /// runs on a thread-pool task that clears the flag itself when it finishes.
    /// </summary>
    public static async Task GetRemoteFilesAsync(String[] fileNames, IProgress<DownloadFileProgress>? progress, CancellationToken cancellationToken)
    {
        if (fileNames is null)
            throw new ArgumentNullException(nameof(fileNames));

        fileNames = fileNames.Where(a => !String.IsNullOrWhiteSpace(a)).ToArray();
        if (ManualResetEvent.WaitOne(0, false))
            throw new InvalidOperationException();
        ManualResetEvent.Set();

        try
        {
            // If the token is already cancelled, Task.Run does not start the work and throws. The
            // catch below then clears the flag, because the worker never ran to clear it.
            await Task.Run(() => GetRemoteFiles(fileNames, progress, cancellationToken), cancellationToken).ConfigureAwait(false);
        }
        catch
        {
            ManualResetEvent.Reset();
            throw;
        }
    }

    #endregion

    #region GetRemoteFiles

    /// <summary>
    /// Synchronous path without progress reporting. It does not use or check the batch busy flag.
    /// </summary>
    public static void GetRemoteFiles(ICollection<LocalizationDependency> dependencies)
    {
        if (dependencies is null)
            throw new ArgumentNullException(nameof(dependencies));

        var fileNames = dependencies.Where(a => !a.Exists).Select(a => a.FileName).ToArray();
        GetRemoteFiles(fileNames);
    }

    /// <summary>
    /// Downloads files one at a time. The marker "*" and files already present in the first root
    /// are skipped. The first stored download error is thrown, and the remaining files are not
    /// attempted.
    /// </summary>
    public static void GetRemoteFiles(params String[] fileNames)
    {
        if (fileNames is null)
            throw new ArgumentNullException(nameof(fileNames));

        fileNames = fileNames.Where(a => !String.IsNullOrWhiteSpace(a)).ToArray();
        foreach (var fileName in fileNames)
        {
            if (fileName == "*")
                continue;

            var path = GetInstalledDependenciesPath();
            if (File.Exists(path + Path.DirectorySeparatorChar + fileName))
                continue;

            _exception = default; // NOTE: Must reset the exception to null before initializing the background thread.
            var task = Task.Run(() => GetRemoteFile(fileName, null, default));
            // This blocks until the download task ends, after the download side sets the event.
            // The exception read next is whatever that side stored through
            // SetCurrentDownloadingFileException.
            task.GetAwaiter().GetResult();

            if (_exception is not null)
                throw _exception;
        }
    }
    #endregion

    #region GetRemoteDirectory

    [Obsolete("This method has been replaced with an asynchronous implementation.")]
    public static ICollection<RemoteFileInfo> GetRemoteDirectory()
        => GetRemoteDirectoryAsync().GetAwaiter().GetResult();

    #endregion

    #region SetUriAndCredentials

    /// <summary>
    /// Uses an empty user name and password.
    /// </summary>
    public static void SetUriAndCredentials(Uri uri) => SetUriAndCredentials(uri, new (String.Empty, String.Empty));

    public static void SetUriAndCredentials(Uri uri, NetworkCredential credential)
    {
        if (uri == null!)
            throw new ArgumentNullException(nameof(uri));

        _credential = credential ?? throw new ArgumentNullException(nameof(credential));
        if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
            throw new ArgumentException(Strings.ExceptionNoScheme, nameof(uri));

        _remoteHost = uri.Host;
        // A port of -1 means the URI has no default port. In that case, or when the scheme's
        // default port applies, 443 is used.
        _remotePort = uri.Port != -1 && !uri.IsDefaultPort ? uri.Port : 443;
        // Substring(1) drops the leading slash of LocalPath. A URI with path "/" gives an empty
        // parent path.
        _remoteParentPath = uri.LocalPath.Substring(1);
    }
    #endregion

    /// <summary>
    /// Returns each existing root followed by all its subdirectories at any depth, the same order
    /// CheckDependencies searches.
    /// </summary>
    internal static IList<String> GetDependenciesDirectories()
    {
        var paths = new List<String>();

        foreach (var dependenciesPath in InstalledDependenciesPaths)
        {
            if (!Directory.Exists(dependenciesPath))
                continue;

            paths.Add(dependenciesPath);
            paths.AddRange(Directory.GetDirectories(dependenciesPath, "*", SearchOption.AllDirectories));
        }

        return paths;
    }

    /// <summary>
    /// Example: version 3.1 gives "&lt;trademark&gt;&lt;product without .NET&gt;/3.1/6.2". Both
    /// attributes must be present, or the null-forgiving access throws during type initialization.
    /// </summary>
    private static String CreateUserAgent()
    {
        var copyright = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyTrademarkAttribute>()!.Trademark;
        var product = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyProductAttribute>()!.Product.Replace(".NET", String.Empty);

        var version = Assembly.GetExecutingAssembly().GetName().Version!;

        var userAgent = copyright + product + "/" + version.Major + "." + version.Minor + "/6.2";
        return userAgent;
    }

    /// <summary>
    /// Walks the node and its descendants with a forward reader. The current method is taken from
    /// the last operation element seen, and a Description attribute becomes the comment. File-type
    /// parameters then add one dependency per comma-separated name in their text.
    /// </summary>
    private static ICollection<LocalizationDependency> CheckDependencies(XmlNode node, Boolean integrityCheck)
    {
        var dependencies = new List<LocalizationDependency>();
        var reader = new XmlNodeReader(node);
        try
        {
            var method = CoordinateOperationMethod.Unknown;
            var comment = String.Empty;
            reader.MoveToContent();
            do
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "conversion": case "transformation": case "concatenatedOperation":
                        {
                            var attribute = reader.GetAttribute("Id");
                            if (!String.IsNullOrWhiteSpace(attribute))
                            {
                                try
                                {
                                    // If Id is missing or fails to parse, method keeps the value
                                    // from the previous operation element, or Unknown if none came
                                    // before.
                                    method = (CoordinateOperationMethod) Int32.Parse(attribute!, NumberStyles.Integer, CultureInfo.InvariantCulture);
                                }
                                catch (FormatException)
                                {
                                } catch (OverflowException) // Not convertible to 32-bit signed integer.
                                {
                                }
                            }

                            // An operation with an unknown method has its subtree skipped, so its
                            // parameters add nothing.
                            if (method is CoordinateOperationMethod.Unknown)
                                reader.Skip();

                            comment = reader.GetAttribute("Description") ?? String.Empty;
                            break;
                        }
                        case "operationParameterUsage":
                        {
                            var attribute = reader.GetAttribute("Id");
                            var parameter = CoordinateOperationParameter.Unknown;
                            if (!String.IsNullOrWhiteSpace(attribute))
                            {
                                try
                                {
                                    // A parameter Id that does not fit an unsigned 16-bit number,
                                    // or is not numeric, skips that element entirely.
                                    parameter = (CoordinateOperationParameter) UInt16.Parse(attribute!, NumberStyles.Integer, CultureInfo.InvariantCulture);
                                }
                                catch (FormatException)
                                {
                                    reader.Skip();
                                    break;
                                } catch (OverflowException)
                                {
                                    reader.Skip();
                                    break;
                                }
                            }

                            switch (parameter)
                            {
                                case CoordinateOperationParameter.EllipsoidalHeightDifferenceFile: case CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile:
                                case CoordinateOperationParameter.LatitudeDifferenceFile: case CoordinateOperationParameter.LongitudeDifferenceFile:
                                case CoordinateOperationParameter.EastingAndNorthingDifferenceFile: case CoordinateOperationParameter.GeoidModelFile:
                                case CoordinateOperationParameter.GeocentricTranslationFile: case CoordinateOperationParameter.VerticalOffsetFile:
                                    // Moves to the element's first child. Only a plain text node
                                    // counts, so child elements or CDATA content add no
                                    // dependency.
                                    reader.Read();
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Text:
                                        {
                                            // Example: text "a.gsb,,b.gsb" yields a.gsb and b.gsb,
                                            // because empty entries are removed. Names are not
                                            // trimmed. SKTrans operations never add file
                                            // dependencies here.
                                            if (!String.IsNullOrWhiteSpace(reader.Value) && method is not CoordinateOperationMethod.SKTransTransformation)
                                                dependencies.AddRange(reader.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(a => new LocalizationDependency(method,
                                                                     parameter, a, false, LocalizationDependencyIntegrity.Unknown, comment)));
                                            // The comment is cleared after its first use, so only
                                            // the first file parameter of an operation carries its
                                            // description.
                                            comment = String.Empty;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            break;
                        }
                    }
                }
                reader.Read();
            } while (!reader.EOF);
        }
        finally
        {
            reader.Dispose();
        }

        return CheckDependencies(dependencies, integrityCheck);
    }

    /// <summary>
    /// Resolves each name to found or missing, with an integrity state. The "*" marker always
    /// counts as present. German quasigeoid names are checked at the path ResolveGridFileName
    /// returns, not in the roots. Otherwise the first directory in root-then-subdirectory order
    /// that contains the file wins.
    /// </summary>
    private static ICollection<LocalizationDependency> CheckDependencies(IEnumerable<LocalizationDependency> dependenciesNames, Boolean integrityCheck)
    {
        var directories = new List<String>();
        foreach (var dependenciesPath in DependenciesPaths)
        {
            if (!Directory.Exists(dependenciesPath))
                continue;

            directories.Add(dependenciesPath);
            directories.AddRange(Directory.GetDirectories(dependenciesPath, "*", SearchOption.AllDirectories));
        }

        var dependencies = new List<LocalizationDependency>();
        foreach (var dependency in dependenciesNames)
        {
            if (dependency.FileName == "*")
            {
                dependencies.Add(new (dependency.Method, dependency.Parameter.Parameter, dependency.FileName, true, LocalizationDependencyIntegrity.Unknown, dependency.Comment));
                continue;
            }
            if (dependency.Method is CoordinateOperationMethod.GermanCombinedQuasigeoidFileInterpolation)
            {
                var fileName = GermanCombinedQuasigeoidFileInterpolation.ResolveGridFileName(dependency.FileName);
                dependencies.Add(new (dependency.Method, dependency.Parameter.Parameter, dependency.FileName, File.Exists(fileName), LocalizationDependencyIntegrity.Unknown, dependency.Comment));
                continue;
            }

            // With no existing root directory, every remaining file is reported missing without
            // touching the disk.
            if (directories.Count is 0)
            {
                dependencies.Add(new (dependency.Method, dependency.Parameter.Parameter, dependency.FileName, false, LocalizationDependencyIntegrity.Unknown, dependency.Comment));
                continue;
            }

            for (var i = 0; i < directories.Count; ++i)
            {
                if (File.Exists(directories[i] + Path.DirectorySeparatorChar + dependency.FileName))
                {
                    var integrity = LocalizationDependencyIntegrity.Unknown;
                    if (integrityCheck)
                    {
                        // The digest list sits next to the preset file with "_md5.xml" appended. A
                        // missing list or an invalid signature marks the found file Failed, not
                        // Unknown.
                        var md5Path = LocalizationManager.LocalizationPresetFilePath() + "_md5.xml";
                        if (!File.Exists(md5Path))
                        {
                            dependencies.Add(new (dependency.Method, dependency.Parameter.Parameter, dependency.FileName, true, LocalizationDependencyIntegrity.Failed, dependency.Comment));
                            break;
                        }

                        // The list is reloaded and its signature verified again for every found
                        // file when integrityCheck is set.
                        var xml = XDocument.Load(md5Path);
                        if (!VerifySignature(xml, Publisher.GetPublicXmlKey()))
                        {
                            dependencies.Add(new (dependency.Method, dependency.Parameter.Parameter, dependency.FileName, true, LocalizationDependencyIntegrity.Failed, dependency.Comment));
                            break;
                        }

                        // Looks for "collection" elements two levels below the root whose Id
                        // equals the bare file name. If no entry exists, the integrity stays
                        // Unknown.
                        var messageDigest = xml.Root!.Elements().Elements("collection")
                                               .Where(a => a.Attribute("Id")?.Value == dependency.FileName)
                                               .Select(a => a.Value)
                                               .FirstOrDefault() ?? String.Empty;

                        if (messageDigest.Length > 0)
                        {
                            using var stream = File.OpenRead(directories[i] + Path.DirectorySeparatorChar + dependency.FileName);
                            using var sha256 = new SHA256Managed();
                            var hash = sha256.ComputeHash(stream);
                            // BitConverter writes uppercase hex pairs such as "AB-01", which
                            // become "AB01". The comparison is ordinal, so a digest stored in
                            // lowercase never passes.
                            var digest = BitConverter.ToString(hash).Replace("-", String.Empty);
                            integrity = digest == messageDigest ? LocalizationDependencyIntegrity.Passed : LocalizationDependencyIntegrity.Failed;
                        }
                    }
                    dependencies.Add(new (dependency.Method, dependency.Parameter.Parameter, dependency.FileName, true, integrity, dependency.Comment));
                    break;
                }
                // The file was not in the last directory, and every earlier one missed too, so it
                // is recorded as missing once.
                if (i == directories.Count - 1)
                    dependencies.Add(new (dependency.Method, dependency.Parameter.Parameter, dependency.FileName, false, LocalizationDependencyIntegrity.Unknown, dependency.Comment));
            }
        }
        return dependencies;
    }

    /// <summary>
    /// Downloads one file and blocks until the downloader's completion event fires. Any error is
    /// left in _exception for the caller rather than thrown.
    /// </summary>
    private static void GetRemoteFile(String fileName, IProgress<DownloadFileProgress>? progress, CancellationToken cancellationToken)
    {
        if (!License.Information.Features.Contains(LicenseFeature.CoordinateOperations))
            throw new LicenseException(LicenseFeature.CoordinateOperations);

        CheckRemoteFileName(fileName);

        // Sets a process-wide setting that affects every ServicePointManager-based connection in
        // the process, not just this download.
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        // The scheme is always https, even when SetUriAndCredentials was given an http URI.
        // Path.GetFileName strips any directory part, so "sub/x.gsb" is fetched and stored as
        // "x.gsb".
        var remoteFile = new UriBuilder(Uri.UriSchemeHttps, _remoteHost, _remotePort,
                                        $"{_remoteParentPath}/{Path.GetFileName(fileName)}").Uri;

        var dependenciesPath = GetInstalledDependenciesPath();
        var localPath = dependenciesPath + Path.DirectorySeparatorChar + Path.GetFileName(fileName);
        var downloader = new ZalriVia.Geodesy.Download.DownloadManager();
        downloader.DownloadProgressChanged += (_, args) => { progress?.Report(new (args)); };
        downloader.DownloadCompleted += (_, args) =>
                                        {
                                            // A cancelled download leaves _exception untouched, so
                                            // callers treat cancellation as success and check the
                                            // token themselves.
                                            if (args.Error is not null && !args.Cancelled)
                                                SetCurrentDownloadingFileException(new (fileName, args.Error));
                                            downloader.Dispose();
                                            _manualResetEvent.Set();
                                        };

        cancellationToken.Register(() =>
                                   {
                                       downloader.Stop();
                                       downloader.Dispose();
                                   });

        // The reset must come before Run, so that a signal left by the previous file cannot
        // release the wait below early.
        _manualResetEvent.Reset();
        downloader.Run(remoteFile, localPath, _credential, null);
        _manualResetEvent.WaitOne();
    }

    /// <summary>
    /// Shared with the download code, so a failure on the download side reaches the thread waiting
    /// in GetRemoteFile.
    /// </summary>
    internal static DownloadFileException? GetCurrentDownloadingFileException()
    {
        return _exception;
    }

    internal static void SetCurrentDownloadingFileException(DownloadFileException? value)
    {
        _exception = value;
    }

    internal static String GetUserAgent()
    {
        return UserAgent;
    }

    /// <summary>
    /// The first root is the download target. An empty list yields an empty string, and paths then
    /// begin with the separator.
    /// </summary>
    private static String GetInstalledDependenciesPath()
    {
        return InstalledDependenciesPaths.Count > 0 ? InstalledDependenciesPaths[0] : String.Empty;
    }
    /// <summary>
    /// Holds the error of the most recent download. Callers set it to null before each file and
    /// read it after GetRemoteFile returns.
    /// </summary>
    private static DownloadFileException? _exception;

    /// <summary>
    /// Batch worker for GetRemoteFilesAsync. It fetches all sizes first, blocking, and keeps only
    /// names whose size is greater than zero, so other names are silently dropped. It then
    /// downloads the files in order and reports progress cumulatively across the whole batch.
    /// </summary>
    private static void GetRemoteFiles(String[] fileNames, IProgress<DownloadFileProgress>? progress, CancellationToken cancellationToken)
    {
        var remoteFiles = GetRemoteFileSizesAsync(fileNames).Result;
        var totalBytesToReceive = remoteFiles.Where(a => a.Value > 0).Sum(a => a.Value);
        fileNames = remoteFiles.Where(a => a.Value > 0).Select(a => a.Key).ToArray();
        Int64 downloadedSoFar = 0;
        var downloadTimeSoFar = TimeSpan.Zero;
        Int64 averageDownloadSpeed = 0;
        for (var i = 0; i < fileNames.Length; ++i)
        {
            var fileName = fileNames[i];
            if (fileName == "*")
                continue;

            var path = GetInstalledDependenciesPath();
            if (File.Exists(path + Path.DirectorySeparatorChar + fileName))
            {
                // A file already on disk still counts toward bytes done, so later progress starts
                // at the right offset.
                if (remoteFiles.TryGetValue(fileName, out var fileSize))
                    downloadedSoFar += fileSize;
            }
            else
            {
                var downloadTime = TimeSpan.Zero;
                var bytesReceivedSoFar = downloadedSoFar;
                // Offsets are copied into locals before the progress callback captures them, so
                // each report adds this file's figures to the totals from earlier files.
                var timeSoFar = downloadTimeSoFar;
                _exception = default;
                GetRemoteFile(fileName, new Progress<DownloadFileProgress>(a =>
                {
                    // A zero speed sample keeps the last nonzero speed, so the reported speed does
                    // not drop to zero between samples.
                    averageDownloadSpeed = a.DownloadSpeed == 0 ? averageDownloadSpeed : a.DownloadSpeed;
                    var progressBytesReceived = bytesReceivedSoFar + a.BytesReceived;
                    // Example: files of 100 and 300 bytes give a total of 400. Fifty bytes into
                    // the second file, 150 of 400 is reported, capped at 400.
                    if (progressBytesReceived > totalBytesToReceive)
                        progressBytesReceived = totalBytesToReceive;
                    progress?.Report(new DownloadFileProgress(new Download.DownloadProgressChangedEventArgs(fileName,
                                                                progressBytesReceived,
                                                                totalBytesToReceive,
                                                                timeSoFar + a.DownloadTime,
                                                                averageDownloadSpeed,
                                                                null)));
                    downloadTime = a.DownloadTime;
                }), cancellationToken);
                if (_exception is not null)
                    throw _exception;
                if (remoteFiles.TryGetValue(fileName, out var fileSize))
                    downloadedSoFar += fileSize;
                downloadTimeSoFar += downloadTime;

                // Cancellation is checked only after a file finishes, so the loop stops before
                // starting the next file.
                var isCancellationRequested = cancellationToken.IsCancellationRequested;
                if (isCancellationRequested)
                    break;
            }
        }

        // The flag must still be set from GetRemoteFilesAsync. Clearing it here lets the next
        // batch start.
        if (!ManualResetEvent.WaitOne(0, false))
            throw new InvalidOperationException();

        ManualResetEvent.Reset();
    }

    /// <summary>
    /// Loads the RSA public key from its XML form and converts the document for SignedXml. Exactly
    /// one element with the qualified name "Signature" must exist, so a prefixed name such as
    /// "ds:Signature" would not be found. CheckSignature then validates it against that key.
    /// </summary>
    private static Boolean VerifySignature(XNode document, String publicKey)
    {
        using var rsa = RSA.Create();
        rsa.FromXmlString(publicKey);
        var xmlDocument = new XmlDocument { XmlResolver = null };
        xmlDocument.Load(document.CreateReader());
        var signedXml = new SignedXml(xmlDocument);
        var nodeList = xmlDocument.GetElementsByTagName("Signature");
        if (nodeList.Count != 1)
            return false;
        signedXml.LoadXml((XmlElement) nodeList[0]!);
        return signedXml.CheckSignature(rsa);
    }
}
