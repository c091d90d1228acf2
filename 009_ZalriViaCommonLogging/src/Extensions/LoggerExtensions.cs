namespace ZalriVia.Common.Logging.Extensions;


using Microsoft.Extensions.Logging;

public static class LoggerExtensions
{
    /// <summary>
    /// Stores the builder in ApplicationLogging before adding the ZalriVia provider, then returns
    /// it so calls can be chained.
    /// </summary>
    public static ILoggingBuilder AddZalriViaDefaultLogger(this ILoggingBuilder builder)
    {
        ApplicationLogging.LoggingBuilder = builder;
        builder.AddProvider(new ZalriViaLogProvider());
        return builder;
    }
}
