/*
 * Supplies Microsoft.Extensions.Logging with loggers from LogFactory, caching one per category
 * name in a thread-safe dictionary until disposal clears it.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace ZalriVia.Common.Logging
{
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.Logging;

    public class ZalriViaLogProvider : ILoggerProvider
    {
        private readonly ConcurrentDictionary<string, ILog> _loggers;
        private bool _disposed;

        public ZalriViaLogProvider()
        {
            _loggers = new ConcurrentDictionary<string, ILog>();
        }

        public ILogger CreateLogger(string categoryName)
        {
            // Repeated calls with the same category return the cached logger; under a race the
            // factory may run twice but only one result is stored.
            return _loggers.GetOrAdd(categoryName, name => LogFactory.CreateLogger(name, null));
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _loggers.Clear();
                }

                _disposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }
    }
}
