/*
 * Decodes a 31-byte Bluetooth record made up of a fixed-width name field and a connection flag
 * byte. As with its neighbours, equality compares the array reference.
 */
using System;
using System.Text;

namespace ZalriVia.GnssPositioning.Sbf
{
    public readonly struct BluetoothDevice : IEquatable<BluetoothDevice>
    {
        private readonly byte[] data;

        internal BluetoothDevice(byte[] data)
        {
            this.data = data;
        }

        /// <summary>
        /// The 30-byte name is read as ASCII and NUL padding is trimmed from both ends, so a short
        /// name comes back without its fill.
        /// </summary>
        public string DeviceName => Encoding.ASCII.GetString(data, 0, 30).Trim('\0');

        /// <summary>
        /// Only bit 0 of byte 30 is checked.
        /// </summary>
        public bool Connected => (data[30] & 0x01) == 0x01;

        public static bool operator ==(BluetoothDevice left, BluetoothDevice right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(BluetoothDevice left, BluetoothDevice right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is BluetoothDevice && Equals((BluetoothDevice)obj);
        }

        public bool Equals(BluetoothDevice other)
        {
            return data.Equals(other.data);
        }

        public override int GetHashCode()
        {
            return data.GetHashCode();
        }
    }
}
