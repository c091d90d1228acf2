using System;
using System.Collections.Generic;

namespace ZalriVia.GnssPositioning {
    /// <summary>
    /// Reads bit fields that may start anywhere within a byte and cross byte boundaries. Bit offset
    /// 0 is the most significant bit of buffer[index]. Each method always reads a fixed number of
    /// bytes from index, so the buffer must hold them even when the field is shorter.
    /// </summary>
    internal static class BigEndianBitConverter {
        private const byte Int64Bits = sizeof(Int64) * 8;

        /// <summary>
        /// Convert the next byte in the stream to an 8-bit unsigned integer.
        /// </summary>
        /// <returns>8-bit unsigned integer equivalent to 1-byte in the stream</returns>
        internal static Byte ToByte(IList<byte> buffer, int index, byte offset, byte size = 8) {
            if (offset > 7) {
                throw new ArgumentOutOfRangeException("offset");
            }

            if (size > 8) {
                throw new ArgumentOutOfRangeException("size");
            }

            // Two bytes are always read, so index+1 must be valid even for a field inside one
            // byte. Addition binds tighter than shift: the value is shifted left by 16+offset,
            // putting the field's first bit at bit 31. It is then shifted right by 32-size with
            // zero fill, because the value is cast to UInt32. Example: offset 3, size 5 returns
            // the low five bits of buffer[index].
            return (Byte)((UInt32)((buffer[index++] << 8 | buffer[index]) << 16 + offset) >> 32 - size);
        }

        /// <summary>
        /// Convert the next 2 bytes in the stream to a 16-bit signed integer.
        /// </summary>
        /// <returns>16-bit signed integer equivalent to 2-byte in the stream</returns>
        internal static Int16 ToInt16(IList<byte> buffer, int index, byte offset, byte size = 16) {
            if (offset > 7) {
                throw new ArgumentOutOfRangeException("offset");
            }

            if (size > 16) {
                throw new ArgumentOutOfRangeException("size");
            }

            // Three bytes are read so that offset 7 plus size 16 still fits. The field is shifted
            // to bit 31 of an int, and the arithmetic right shift copies its top bit down, which
            // sign-extends it. Example: a 12-bit field 0xFFF gives -1.
            return (Int16)(((buffer[index++] << 16 | buffer[index++] << 8 | buffer[index]) << 8 + offset) >> 32 - size);
        }

        /// <summary>
        /// Convert the next 4 bytes in the stream to a 32-bit signed integer.
        /// </summary>
        /// <returns>32-bit signed integer equivalent to 4-byte in the stream</returns>
        internal static Int32 ToInt32(IList<byte> buffer, int index, byte offset, byte size = 32) {
            if (offset > 7) {
                throw new ArgumentOutOfRangeException("offset");
            }

            if (size > 32) {
                throw new ArgumentOutOfRangeException("size");
            }

            // Five bytes go into a UInt64, which is shifted by 24+offset to put the field at bit
            // 63. The Int64 cast before the right shift makes that shift arithmetic, so the field
            // is sign-extended before narrowing to Int32.
            return (Int32)((Int64)(((UInt64)buffer[index++] << 32 | (UInt64)buffer[index++] << 24 | (UInt64)buffer[index++] << 16 | (UInt64)buffer[index++] << 8 | buffer[index]) << 24 + offset) >> 64 - size);
        }

        /// <summary>
        /// Convert the next 8 bytes in the stream to a 56-bit signed integer.
        /// </summary>
        /// <returns>56-bit signed integer equivalent to 8-byte in the stream</returns>
        internal static Int64 ToInt64(IList<byte> buffer, int index, byte offset, byte size = 56) {
            // Eight bytes are read with no spare byte. Offset (at most 7) plus size (at most 56)
            // must stay within the 64 bits read, which is why size is capped at 56 rather than 64.
            if (offset > 7) {
                throw new ArgumentOutOfRangeException("offset");
            }

            if (size > 56) {
                throw new ArgumentOutOfRangeException("size");
            }

            // The value is cast to Int64 before the right shift, so the shift is arithmetic and
            // the field's top bit is sign-extended.
            return ((Int64)((UInt64)buffer[index++] << 56 | (UInt64)buffer[index++] << 48 | (UInt64)buffer[index++] << 40 | (UInt64)buffer[index++] << 32 | (UInt64)buffer[index++] << 24 | (UInt64)buffer[index++] << 16 | (UInt64)buffer[index++] << 8 | buffer[index]) << offset) >> 64 - size;
        }

        /// <summary>
        /// Convert the next 2 bytes in the stream to a 16-bit unsigned integer.
        /// </summary>
        /// <returns>16-bit unsigned integer equivalent to 2-byte in the stream</returns>
        internal static UInt16 ToUInt16(IList<byte> buffer, int index, byte offset, byte size = 16) {
            if (offset > 7) {
                throw new ArgumentOutOfRangeException("offset");
            }

            if (size > 16) {
                throw new ArgumentOutOfRangeException("size");
            }

            // Same layout as ToInt16. The UInt32 cast makes the right shift fill with zeros, so
            // the result is never negative.
            return (UInt16)((UInt32)((buffer[index++] << 16 | buffer[index++] << 8 | buffer[index]) << 8 + offset) >> 32 - size);
        }

        /// <summary>
        /// Convert the next 4 bytes in the stream to a 32-bit unsigned integer.
        /// </summary>
        /// <returns>32-bit unsigned integer equivalent to 4-byte in the stream</returns>
        internal static UInt32 ToUInt32(IList<byte> buffer, int index, byte offset, byte size = 32) {
            if (offset > 7) {
                throw new ArgumentOutOfRangeException("offset");
            }

            if (size > 32) {
                throw new ArgumentOutOfRangeException("size");
            }

            // Without extra parentheses, the shifts are still << (24+offset) then >> (64-size) on
            // a UInt64, so the field is zero-filled, not sign-extended.
            return (UInt32)(((UInt64)buffer[index++] << 32 | (UInt64)buffer[index++] << 24 | (UInt64)buffer[index++] << 16 | (UInt64)buffer[index++] << 8 | buffer[index]) << 24 + offset >> 64 - size);
        }

        /// <summary>
        /// Convert the next 8 bytes in the stream to a 64-bit unsigned integer.
        /// </summary>
        /// <returns>64-bit unsigned integer equivalent to 8-byte in the stream</returns>
        internal static UInt64 ToUInt64(IList<byte> buffer, int index, byte offset, byte size) {
            if (offset > 7) {
                throw new ArgumentOutOfRangeException("offset");
            }

            if (size > 56) {
                throw new ArgumentOutOfRangeException("size");
            }

            return ((UInt64)buffer[index++] << 56 | (UInt64)buffer[index++] << 48 | (UInt64)buffer[index++] << 40 | (UInt64)buffer[index++] << 32 | (UInt64)buffer[index++] << 24 | (UInt64)buffer[index++] << 16 | (UInt64)buffer[index++] << 8 | buffer[index]) << offset >> 64 - size;
        }
    }
}
