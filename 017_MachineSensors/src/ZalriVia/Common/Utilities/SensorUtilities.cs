// Helpers the sensor parts (017, 019, 020) call in the ZalriVia.Common.Utilities namespaces. Part
// 010 holds no such members; they stand here beside their only callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZalriVia.Common.Utilities
{
    public static class ArrayUtils
    {
        /// <summary>
        /// True when the array holds data: not null and not empty.
        /// </summary>
        public static bool ds<T>(T[] array)
        {
            return array != null && array.Length > 0;
        }
    }
}

namespace ZalriVia.Common.Utilities.Extensions
{
    public static class EventHandlerExtensions
    {
        /// <summary>
        /// Calls every handler of the event, one after another on the caller's thread, so the
        /// events of one source reach their handlers in order and never at once; the task is
        /// complete when the last handler has returned. A handler's exception ends the raise and
        /// reaches the awaiting caller. The result tells whether there was any handler.
        /// </summary>
        public static Task<bool> RaiseEventAsync<T>(this EventHandler<T> handler, object sender, T e)
        {
            if (handler == null)
            {
                return Task.FromResult(false);
            }

            try
            {
                foreach (EventHandler<T> single in handler.GetInvocationList())
                {
                    single(sender, e);
                }
            }
            catch (Exception ex)
            {
                return Task.FromException<bool>(ex);
            }

            return Task.FromResult(true);
        }
    }

    public static class EnumerableExtensions
    {
        /// <summary>
        /// True when the sequence is not null and holds at least one element.
        /// </summary>
        public static bool HasElements<T>(IEnumerable<T> source)
        {
            return source != null && source.Any();
        }

        /// <summary>
        /// The next distinct value of the enum in numeric order, wrapping from the last back to the
        /// first.
        /// </summary>
        public static T GetNextEnum<T>(this T value) where T : struct
        {
            var values = Enum.GetValues(typeof(T)).Cast<T>().Distinct().OrderBy(v => Convert.ToInt64(v)).ToList();
            var index = values.IndexOf(value);
            return values[(index + 1) % values.Count];
        }
    }
}
