using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;

namespace TalraZo.System.Runtime.Serialization.Surrogates.Binary
{
    /// <summary>
    /// Puts the binary surrogates of this library into a selector.
    /// </summary>
    public static class BinarySurrogates
    {
        public static void Register(SurrogateSelector selector, StreamingContext context)
        {
            selector.AddSurrogate(typeof(DataSet), context, new DataSetSerializationSurrogate());
            selector.AddSurrogate(typeof(DataTable), context, new DataTableSerializationSurrogate());
            selector.AddSurrogate(typeof(Hashtable), context, new HashtableSerializationSurrogate());
            selector.AddSurrogate(typeof(DBNull), context, new DBNullSerializationSurrogate());
            selector.AddSurrogate(typeof(Exception), context, new ExceptionSerializationSurrogate());
        }
    }
}
