namespace ZalriVia.Geodesy
{
    using System.Net;

    /// <summary>
    /// Bundles a name, an HttpWebRequest, a boolean flag and an arbitrary state object so they can
    /// be passed around as one value. All four are fixed when the object is built, and each
    /// accessor returns the stored value unchanged, with no null checks and no copies.
    /// </summary>
    internal sealed class WebRequestState
    {
        private readonly string name;
        private readonly HttpWebRequest request;
        private readonly bool flag;
        private readonly object state;

        internal WebRequestState(string name, HttpWebRequest request, bool flag, object state)
        {
            this.name = name;
            this.request = request;
            this.flag = flag;
            this.state = state;
        }

        public string Name()
        {
            return this.name;
        }

        public HttpWebRequest Request()
        {
            return this.request;
        }

        public bool Flag()
        {
            return this.flag;
        }

        public object State()
        {
            return this.state;
        }
    }
}
