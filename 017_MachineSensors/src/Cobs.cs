/*
 * Frames byte arrays with consistent overhead byte stuffing (COBS). Encode replaces each zero with
 * a distance code and appends a zero delimiter, and Decode reverses that. For example, Encode of
 * 11 22 00 33 gives 03 11 22 02 33 00, and Decode turns that back into 11 22 00 33.
 */
using System;

static class Cobs
{
    internal static byte[] Decode(byte[] data)
    {
        if (data.Length < 2) return new byte[0];

        int readIndex = 0;
        int writeIndex = 0;
        // The output drops the leading code byte and the trailing delimiter, so it is two bytes
        // shorter than the input.
        byte[] decodedData = new byte[data.Length - 2];
        byte overhead = data[readIndex++];
        while ((readIndex < data.Length - 1) && (decodedData.Length > writeIndex))
        {
            // Each code counts down the bytes to copy; when it reaches zero, the next code is read
            // and a zero byte is written in its place.
            if (--overhead == 0)
            {
                overhead = data[readIndex++];
                decodedData[writeIndex++] = 0;
            }
            else
            {
                decodedData[writeIndex++] = data[readIndex++];
            }
        }

        return decodedData;
    }

    internal static byte[] Encode(byte[] data)
    {
        // Allowing at most 254 input bytes keeps every code at or below 255, so no run ever needs
        // a second code byte.
        if ((data.Length == 0) || (data.Length > 254)) throw new ArgumentOutOfRangeException(StringResolver.GetString(1606793697));
        byte[] encodedData = new byte[data.Length + 2];
        byte overhead = 0;
        int position;
        int writeIndex = 0;
        int readIndex = 1;
        for (position = 0; position < data.Length; ++position)
        {
            ++overhead;

            if (data[position] == 0)
            {
                encodedData[writeIndex] = overhead;
                writeIndex = readIndex++;
                overhead = 0;
            }
            else
            {
                encodedData[readIndex++] = data[position];
            }
        }

        encodedData[writeIndex] = overhead = ++overhead;
        encodedData[encodedData.Length - 1] = 0;

        return encodedData;
    }
}
