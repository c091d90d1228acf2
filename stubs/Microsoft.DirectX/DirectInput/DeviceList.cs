// Stand-in for the DeviceList class of DirectInput (Managed DirectX): the devices Manager found,
// walked with MoveNext and Current.
namespace Microsoft.DirectX.DirectInput
{
    public class DeviceList
    {
        private readonly DeviceInstance[] instances;
        private int position = -1;

        internal DeviceList(DeviceInstance[] instances)
        {
            this.instances = instances;
        }

        public int Count
        {
            get { return instances.Length; }
        }

        public object Current
        {
            get { return instances[position]; }
        }

        public bool MoveNext()
        {
            if (position < instances.Length)
            {
                position++;
            }
            return position < instances.Length;
        }
    }

    public struct DeviceInstance
    {
        public System.Guid InstanceGuid;
    }
}
