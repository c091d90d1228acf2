// Stand-in for the Device class of DirectInput (Managed DirectX), a joystick the program reads.
// No game controller can be reached here: Manager lists none, and opening one by its id fails as
// it does for a controller that is not attached.
using System;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectInput
{
    public class Device
    {
        public Device(Guid instanceGuid)
        {
            throw new InvalidOperationException("No input device " + instanceGuid + " is attached.");
        }

        public JoystickState CurrentJoystickState
        {
            get { return new JoystickState(); }
        }

        public void SetDataFormat(DeviceDataFormat format)
        {
        }

        public void SetCooperativeLevel(Control parent, CooperativeLevelFlags flags)
        {
        }

        public void Acquire()
        {
        }

        public void Poll()
        {
        }
    }

    public enum DeviceDataFormat
    {
        Joystick
    }

    [Flags]
    public enum CooperativeLevelFlags
    {
        Exclusive = 1,
        NonExclusive = 2,
        Background = 8
    }

    public struct JoystickState
    {
        public int X;
        public int Y;
        private byte[] buttons;

        public byte[] GetButtons()
        {
            return buttons ?? new byte[0];
        }
    }
}
