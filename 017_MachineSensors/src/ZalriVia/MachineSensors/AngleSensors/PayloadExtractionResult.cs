/*
 * Mutable holder for an extracted payload, as raw bytes and as a 32-bit word. Data is null and
 * DataAsWord is 0 until they are set, and the two are never kept in sync with each other.
 */
using System.Diagnostics;

namespace ZalriVia.MachineSensors.AngleSensors
{
    public class PayloadExtractionResult
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _data;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint _dataAsWord;

        public PayloadExtractionResult()
        {
        }

        public byte[] Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        public uint DataAsWord
        {
            get
            {
                return _dataAsWord;
            }
            set
            {
                _dataAsWord = value;
            }
        }
    }
}
