using ZalriVia.MachineSensors;

namespace ZalriVia.SensorModule
{
    public class WiredSensorTree : SensorTree
    {
        private bool disposed = false;
        private object instanceLock = new object();

        public WiredSensorTree()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // A second call returns here, so this class's cleanup and the base Dispose run only
            // once.
            if (this.disposed)
            {
                return;
            }

            // Managed fields are touched only from Dispose(), never from the finalizer path.
            if (disposing)
            {
                // Free any other managed objects here.
                instanceLock = null;
            }

            disposed = true;

            // Base cleanup runs after this class's own.
            base.Dispose(disposing);
        }

        ~WiredSensorTree()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }
    }
}
