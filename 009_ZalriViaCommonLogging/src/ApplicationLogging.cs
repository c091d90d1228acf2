/*
 * Holds one settable, process-wide logging builder shared through a static property.
 */
using Microsoft.Extensions.Configuration;

namespace ZalriVia.Common.Logging
{
    using Microsoft.Extensions.Logging;

    public static class ApplicationLogging
    {
        public static ILoggingBuilder LoggingBuilder { get; set; }
    }
}
