using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.Download;
using DownloadProgressChangedEventArgs = ZalriVia.Geodesy.Download.DownloadProgressChangedEventArgs;

internal sealed partial class FileDownloader
{
    /// <summary>
    /// Uri, file name and user token are kept from the last BeginDownload so Start and Resume can
    /// repeat the same request.
    /// </summary>
    private System.Uri uri;

    private string fileName = string.Empty;

    private bool cancelled;

    private bool resume;

    private WebHeaderCollection headers = new();

    /// <summary>
    /// Running total for this instance; it is never reset, so progress after a resume counts bytes
    /// from earlier runs as well.
    /// </summary>
    private int bytesReceived;

    private long totalBytes;

    private object userToken;

    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private EventHandler<DownloadCompletedEventArgs> downloadCompleted;

    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private EventHandler<DownloadProgressChangedEventArgs> downloadProgressChanged;

    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private EventHandler<EventArgs> responseReceived;

    /// <summary>
    /// Limit for the whole wait on the response, enforced by aborting the request in OnTimeout.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private TimeSpan timeout
      = TimeSpan.FromSeconds( value: 30 );

    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private ICredentials credentials;

    /// <summary>
    /// Per-read and per-write limit applied to the HttpWebRequest, in whole milliseconds.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private TimeSpan readWriteTimeout
      = TimeSpan.FromSeconds( value: 10 );

    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private bool hasError;

    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private bool isActive;

    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private UpdateInterval updateInterval;

    /// <summary>
    /// Lock-free subscribe: retries the compare-exchange until no other thread changed the delegate
    /// between read and write, so concurrent adds are never lost.
    /// </summary>
    public void AddDownloadCompleted( EventHandler<DownloadCompletedEventArgs> handler )
    {
        var current = this.downloadCompleted;
        EventHandler<DownloadCompletedEventArgs> original;
        do
        {
            original = current;
            var combined =
                ( EventHandler<DownloadCompletedEventArgs> ) Delegate.Combine( original, handler );

            current = Interlocked.CompareExchange( ref downloadCompleted, combined, original );
        }
        while( current != original );
    }

    /// <summary>
    /// Same retry loop as the add, with Delegate.Remove; removing a handler that is not subscribed
    /// leaves the list unchanged.
    /// </summary>
    public void RemoveDownloadCompleted( EventHandler<DownloadCompletedEventArgs> handler )
    {
        var current = this.downloadCompleted;
        EventHandler<DownloadCompletedEventArgs> original;
        do
        {
            original = current;
            var combined =
                ( EventHandler<DownloadCompletedEventArgs> ) Delegate.Remove( original, handler );

            current = Interlocked.CompareExchange( ref downloadCompleted, combined, original );
        }
        while( current != original );
    }

    public void AddDownloadProgressChanged( EventHandler<DownloadProgressChangedEventArgs> handler )
    {
        var current = this.downloadProgressChanged;
        EventHandler<DownloadProgressChangedEventArgs> original;
        do
        {
            original = current;
            var combined =
                ( EventHandler<DownloadProgressChangedEventArgs> ) Delegate.Combine( original, handler );

            current = Interlocked.CompareExchange( ref downloadProgressChanged, combined, original );
        }
        while( current != original );
    }

    public void RemoveDownloadProgressChanged( EventHandler<DownloadProgressChangedEventArgs> handler )
    {
        var current = this.downloadProgressChanged;
        EventHandler<DownloadProgressChangedEventArgs> original;
        do
        {
            original = current;
            var combined =
                ( EventHandler<DownloadProgressChangedEventArgs> ) Delegate.Remove( original, handler );

            current = Interlocked.CompareExchange( ref downloadProgressChanged, combined, original );
        }
        while( current != original );
    }

    public void AddResponseReceived( EventHandler<EventArgs> handler )
    {
        var current = this.responseReceived;
        EventHandler<EventArgs> original;
        do
        {
            original = current;
            var combined =
                ( EventHandler<EventArgs> ) Delegate.Combine( original, handler );

            current = Interlocked.CompareExchange( ref responseReceived, combined, original );
        }
        while( current != original );
    }

    public void RemoveResponseReceived( EventHandler<EventArgs> handler )
    {
        var current = this.responseReceived;
        EventHandler<EventArgs> original;
        do
        {
            original = current;
            var combined =
                ( EventHandler<EventArgs> ) Delegate.Remove( original, handler );

            current = Interlocked.CompareExchange( ref responseReceived, combined, original );
        }
        while( current != original );
    }

    public TimeSpan GetTimeout()
      => timeout;

    public void SetTimeout( TimeSpan value )
      => timeout = value;

    public ICredentials GetCredentials()
      => credentials;

    public void SetCredentials( ICredentials value )
      => credentials = value;

    public TimeSpan GetReadWriteTimeout()
      => readWriteTimeout;

    public void SetReadWriteTimeout( TimeSpan value )
      => readWriteTimeout = value;

    public bool HasError()
      => hasError;

    private void SetHasError( bool value )
      => hasError = value;

    public bool IsActive()
      => isActive;

    private void SetIsActive( bool value )
      => isActive = value;

    public UpdateInterval GetUpdateInterval()
      => updateInterval;

    public void SetUpdateInterval( UpdateInterval value )
      => updateInterval = value;

    /// <summary>
    /// Starts an asynchronous HTTP or HTTPS download into fileName; the result arrives through
    /// OnResponse on a thread-pool thread.
    /// </summary>
    public void BeginDownload( Uri uri
                             , string fileName
                             , object userToken
                             )
    {
        if( uri == null )
            throw new ArgumentNullException( d.gk( -88289899 ) );

        if( string.IsNullOrWhiteSpace( fileName ) )
            throw new ArgumentNullException( d.gk( -88289878 ) );

        // Both scheme checks are always evaluated; only http and https are accepted.
        if( uri.Scheme != Uri.UriSchemeHttp & uri.Scheme != Uri.UriSchemeHttps )
            throw new ArgumentException( bb.acd(), d.gk( -88289857 ) );

        this.uri = uri;
        this.fileName = fileName;
        this.userToken = userToken;
        var webRequest = ( HttpWebRequest ) WebRequest.Create( uri );
        webRequest.Credentials          = GetCredentials();
        webRequest.AllowAutoRedirect    = true;
        // TotalMilliseconds is truncated to int, so spans above about 24.8 days overflow the cast.
        webRequest.ReadWriteTimeout     = ( int ) GetReadWriteTimeout().TotalMilliseconds;
        webRequest.KeepAlive            = false;
        webRequest.UserAgent            = DependencyManager.GetUserAgent();

        // On resume, an existing file asks the server only for bytes past its current length; a
        // missing file downloads from the start.
        var resumeRequested = resume;
        if( resumeRequested )
        {
            System.IO.FileInfo fileInfo;
            var                 exists = ( fileInfo = new System.IO.FileInfo( fileName ) ).Exists;
            if( exists ) webRequest.AddRange( fileInfo.Length );
        }

        // Marked active before the request starts so Restart refuses a second concurrent run.
        SetIsActive( true );
        cancelled = false;
        var state = new WebRequestState( fileName, webRequest, resume, userToken );
        var asyncResult = webRequest.BeginGetResponse( OnResponse, state );

        // Executes once only; OnTimeout aborts the request if no response arrives within the
        // timeout.
        ThreadPool.RegisterWaitForSingleObject
            (  asyncResult.AsyncWaitHandle
            ,  OnTimeout
            ,  state
            ,  GetTimeout()
            ,  true
            );
    }

    /// <summary>
    /// Only sets a flag; the read loop checks it after each chunk, so stopping takes effect at the
    /// next chunk boundary.
    /// </summary>
    public void Cancel()
      => cancelled = true;

    public void Resume()
      => Restart( resumeDownload: true );

    public void Start()
      => Restart( resumeDownload: false );

    /// <summary>
    /// Called either when the response handle is signalled or when the wait expires; only the
    /// expired case aborts.
    /// </summary>
    private static void OnTimeout( object state
                                 , bool   timedOut
                                 )
    {
        var notTimedOut = !timedOut;
        if( notTimedOut )
            return;

        var downloadState = ( WebRequestState ) state;
        downloadState?.Request()
           .Abort();
    }

    private void OnResponse( IAsyncResult  result )
    {
        int elapsedSeconds;
        FileStream fileStream;
        int bytesPerSecond, bytesRead, bytesThisSession;
        HttpWebResponse response;
        int            lastUpdate;
        Stream stream;
        var buffer = new byte[ 8192 ];
        bytesThisSession = 0;
        fileStream = null;
        lastUpdate = 0;
        var stopwatch = new System.Diagnostics.Stopwatch();
        Exception error = null;

        var request = ( WebRequestState ) result.AsyncState;
        bytesPerSecond = 0;

        // With no open connection the request is treated as failed and completion is raised on
        // another task with a bare WebException.
        var noConnection = request.Request()
                     .ServicePoint.CurrentConnections
               == 0;

        if( noConnection )
        {
            stopwatch.Reset();
            SetIsActive( false );
            Task.Run( () => OnDownloadCompleted( new DownloadCompletedEventArgs( Path.GetFileName( fileName ), new WebException(), false, request.State() ) ) );
            return;
        }

        try
        {
            response = ( HttpWebResponse ) request.Request()
                                                 .EndGetResponse( result );

            responseReceived?.Invoke( null, new EventArgs() );
            headers                    = response.Headers;

            // Only 200 and 206 continue; any other status ends the download with an HttpException
            // carrying that code.
            switch( response.StatusCode )
            {
                case HttpStatusCode.OK:
                case HttpStatusCode.PartialContent:
                    break;

                default:
                    OnDownloadCompleted( new DownloadCompletedEventArgs( Path.GetFileName( fileName ), new HttpException( response.StatusCode ), false, request.State() ) );
                    return;
            }

            var resuming = request.Flag();
            if( resuming )
            {
                // Resumed runs append to the existing file and keep totalBytes from the earlier
                // full run, because a 206 ContentLength covers only the remaining range.
                fileStream = new FileStream
                    (  request.Name()
                      , FileMode.OpenOrCreate
                      , FileAccess.Write
                    );
            }
            else
            {
                fileStream = new FileStream
                    (  request.Name()
                      , FileMode.Create
                      , FileAccess.Write
                    );

                totalBytes = response.ContentLength;
            }

            // Always seeks to the end, so a resumed range is appended after the bytes already on
            // disk.
            fileStream.Seek( 0, SeekOrigin.End );
            stopwatch.Start();
            stream = response.GetResponseStream();
            try
            {
                SetHasError( false );
                bytesRead = 0;
                do
                {
                    var hasStream = stream != null;
                    if( hasStream ) bytesRead = stream.Read( buffer, 0, buffer.Length );

                    // A read of zero or less means the response stream has ended.
                    var finished = bytesRead <= 0;
                    if( finished )
                        break;

                    fileStream.Write( buffer, 0, bytesRead );
                    bytesReceived    += bytesRead;
                    bytesThisSession += bytesRead;
                    var elapsed = stopwatch.Elapsed;
                    // Rounded to whole seconds; the rate stays at its last value while this is
                    // zero, e.g. 600000 bytes over 3 s gives 200000 bytes per second.
                    elapsedSeconds = Convert.ToInt32( elapsed.TotalSeconds );
                    var currentInterval = GetUpdateInterval();
                    UpdateInterval interval;
                    interval = currentInterval;
                    switch( interval )
                    {
                        case UpdateInterval.HalfSecond:
                            // Raises progress at most once per 500 ms; lastUpdate holds the
                            // stopwatch time of the previous report in ms.
                            var halfSecondPassed = stopwatch.ElapsedMilliseconds - lastUpdate >= 500;
                            if( halfSecondPassed )
                            {
                                lastUpdate = ( int ) stopwatch.ElapsedMilliseconds;
                                var hasSeconds = elapsedSeconds > 0;
                                if( hasSeconds ) bytesPerSecond = bytesThisSession / elapsedSeconds;

                                OnDownloadProgressChanged( new DownloadProgressChangedEventArgs( Path.GetFileName( fileName )
                                                                        , bytesReceived
                                                                        , ( int ) totalBytes
                                                                        , TimeSpan.FromSeconds( elapsedSeconds )
                                                                        , bytesPerSecond
                                                                        , request.State()
                                                                        ) );
                            }

                            break;

                        case UpdateInterval.OneSecond:
                            var secondPassed = stopwatch.ElapsedMilliseconds - lastUpdate >= 1000;
                            if( secondPassed )
                            {
                                lastUpdate = ( int ) stopwatch.ElapsedMilliseconds;
                                var hasSeconds = elapsedSeconds > 0;
                                if( hasSeconds ) bytesPerSecond = bytesThisSession / elapsedSeconds;

                                OnDownloadProgressChanged( new DownloadProgressChangedEventArgs( Path.GetFileName( fileName )
                                                                        , bytesReceived
                                                                        , ( int ) totalBytes
                                                                        , TimeSpan.FromSeconds( elapsedSeconds )
                                                                        , bytesPerSecond
                                                                        , request.State()
                                                                        ) );
                            }

                            break;

                        // Any other interval raises progress after every chunk of up to 8192
                        // bytes.
                        default:
                            var anySeconds = elapsedSeconds > 0;
                            if( anySeconds ) bytesPerSecond = bytesThisSession / elapsedSeconds;

                            OnDownloadProgressChanged( new DownloadProgressChangedEventArgs( Path.GetFileName( fileName )
                                                                    , bytesReceived
                                                                    , ( int ) totalBytes
                                                                    , TimeSpan.FromSeconds( elapsedSeconds )
                                                                    , bytesPerSecond
                                                                    , request.State()
                                                                    ) );

                            break;
                    }

                    var stopRequested = cancelled;
                    if( stopRequested )
                        break;
                }
                while( bytesRead != 0 );
            }
            finally
            {
                if( stream != null )
                    ( ( IDisposable ) stream ).Dispose();
            }

            // A final report is sent once the stream ends, unless cancelled, so listeners see the
            // last byte count.
            var notCancelled = !cancelled;
            if( notCancelled )
            {
                var name  = Path.GetFileName( fileName );
                long received = bytesReceived;
                // Truncated to int, as in the loop reports, so totals over 2 GB appear wrong.
                long total = ( int ) totalBytes;
                var elapsed = stopwatch.Elapsed;

                OnDownloadProgressChanged( new DownloadProgressChangedEventArgs( name
                                                        , received
                                                        , total
                                                        , TimeSpan.FromSeconds( Convert.ToInt32( elapsed.TotalSeconds ) )
                                                        , bytesPerSecond
                                                        , request.State()
                                                        ) );
            }
        }
        catch( Exception e )
        {
            error = e;
            SetHasError( true );
        }
        finally
        {
            // Runs on success, error and cancel: the file is closed and the instance marked
            // inactive before completion is raised, so a handler may call Start or Resume again.
            fileStream?.Flush();
            fileStream?.Close();
            stopwatch.Reset();
            SetIsActive( false );
            var completed = !cancelled;
            if( completed ) resume = false;

            OnDownloadCompleted( new DownloadCompletedEventArgs( Path.GetFileName( fileName ), error, cancelled, request.State() ) );
        }
    }

    private void OnDownloadCompleted( DownloadCompletedEventArgs args )
    {
        var handler = downloadCompleted;
        if( handler != null )
            handler( this, args );
    }

    private void OnDownloadProgressChanged( DownloadProgressChangedEventArgs args )
    {
        var handler = downloadProgressChanged;
        if( handler != null )
            handler( this, args );
    }

    /// <summary>
    /// Repeats the last BeginDownload; throws while a download is active or before any uri and file
    /// name were set.
    /// </summary>
    private void Restart( bool resumeDownload )
    {
        var active = IsActive();
        if( active )
            throw new InvalidOperationException( bb.vi() );

        var notConfigured = uri == null || string.IsNullOrEmpty( fileName );
        if( notConfigured )
            throw new InvalidOperationException( bb.ain() );

        resume = resumeDownload;

        BeginDownload( uri, fileName
          , userToken
          );
    }
}
