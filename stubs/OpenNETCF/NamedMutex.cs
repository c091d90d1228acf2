// Stand-in for OpenNETCF.Threading.NamedMutex (OpenNETCF Smart Device Framework, Windows CE; not served by
// the package registry). The main program's update forms hold a named mutex while an update runs; on the
// desktop the framework's named Mutex does that work.
using System.Threading;

namespace OpenNETCF.Threading
{
    public class NamedMutex
    {
        private readonly Mutex mutex;

        public NamedMutex(bool initiallyOwned, string name)
        {
            mutex = new Mutex(initiallyOwned, name);
        }
    }
}
