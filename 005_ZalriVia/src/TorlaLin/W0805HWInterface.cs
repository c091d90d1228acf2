/*
 * Wraps a native hardware-monitor library and a kernel I/O control call behind one object. The
 * constructor initializes the library and caches the current PWM output level. The brightness
 * methods clamp a new level to 0..255, store it in that cache and write it back as the PWM value.
 * The temperature getters pass the native readings straight through. GetDeviceID asks the kernel
 * for an identifier block and formats it as hex text.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace TorlaLin
{
    public class W0805HWInterface : IDisposable
    {
        private static int METHOD_BUFFERED = 0;
        private static int FILE_ANY_ACCESS = 0;
        private static int FILE_DEVICE_HAL = 0x101;

        /// <summary>
        /// Packs device type into bits 16 and up, access into bits 14-15, function 21 into bits 2
        /// and up, and method into the low bits; with these values the code is 0x01010054.
        /// </summary>
        private static int IOCTL_HAL_GET_DEVICEID = (FILE_DEVICE_HAL << 16) | (FILE_ANY_ACCESS << 14) | (21 << 2) | (METHOD_BUFFERED);

        private const int ERROR_NOT_SUPPORTED = 50;
        private const int ERROR_INSUFFICIENT_BUFFER = 122;

        [DllImport("AW83627HWM.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "Initial_W83627")]
        private static extern void Initial_W83627();

        [DllImport("AW83627HWM.dll", SetLastError = true, CharSet = CharSet.Auto, EntryPoint = "Get_CPUFAN1_PWM")]
        private static extern byte Get_CPUFAN1_PWM();

        [DllImport("AW83627HWM.dll", SetLastError = true, CharSet = CharSet.Auto, EntryPoint = "Set_CPUFAN1_PWM")]
        private static extern void Set_CPUFAN1_PWM(byte level1);

        [DllImport("AW83627HWM.dll", SetLastError = true, CharSet = CharSet.Auto, EntryPoint = "GetCurrentTemp1")]
        private static extern int GetCurrentTemp1();

        [DllImport("AW83627HWM.dll", SetLastError = true, CharSet = CharSet.Auto, EntryPoint = "GetCurrentTemp2")]
        private static extern int GetCurrentTemp2();

        [DllImport("coredll.dll")]
        static extern bool KernelIoControl(int IoControlCode, IntPtr InputBuffer, int InputBufferSize, byte[] OutputBuffer, int OutputBufferSize, ref int BytesReturned);
        /// <summary>
        /// Last PWM level written, or read at construction; the step methods work from this cache,
        /// not from a fresh device read.
        /// </summary>
        private byte lightLevel;

        public W0805HWInterface()
        {
            // Initialization runs before the first PWM read so the cache starts from the device's
            // actual level.
            Initial_W83627();
            lightLevel = Get_CPUFAN1_PWM();
        }

        public void Dispose()
        {
        }

        public int GetLightLevel()
        {
            // Reads the device directly, so the result can differ from the cached level if the
            // output was changed elsewhere.
            return  Get_CPUFAN1_PWM();
        }

        public void setBrightnesLevel(int level)
        {
            // Clamps to the byte range: 300 becomes 255, -4 becomes 0.
            if (level > 255)
            {
                lightLevel = 255;
            }
            else if (level < 0)
            {
                lightLevel = 0;
            }
            else
            {
                lightLevel = (byte)level;
            }
            Set_CPUFAN1_PWM(lightLevel);
        }

        public void increaseBrightnesLevel()
        {
            // Summed as an int so 253 + 5 = 258 clamps to 255 instead of wrapping to 2 in the byte
            // cast.
            int newLevel = lightLevel + 5;
            if (newLevel > 255)
            {
                newLevel = 255;
            }
            lightLevel = (byte)newLevel;
            Set_CPUFAN1_PWM(lightLevel);
        }

        public void decreaseBrightnesLevel()
        {
            // Subtracted as an int so 3 - 5 = -2 clamps to 0 instead of wrapping to 254.
            int newLevel = lightLevel - 5;
            if (newLevel < 0)
            {
                newLevel = 0;
            }
            lightLevel = (byte)newLevel;
            Set_CPUFAN1_PWM(lightLevel);
        }

        public int getTemp1()
        {
            return GetCurrentTemp1();
        }

        public int getTemp2()
        {
            return GetCurrentTemp2();
        }


        public string GetDeviceID()
        {
            // Fixed 256-byte buffer; on any call failure the method returns null without retrying.
            byte[] outputBuffer = new byte[256];
            int outputBufferSize = outputBuffer.Length;
            int bytesReturned = 0;

            if (KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0, outputBuffer, outputBufferSize, ref bytesReturned))
            {
                    // Header fields read in machine byte order; the first is used as the offset of
                    // the leading 10 bytes.
                    int deviceIdStructSize = BitConverter.ToInt32(outputBuffer, 0x04);
                    int guidSize = BitConverter.ToInt32(outputBuffer, 0x0C);
                    int idSize = BitConverter.ToInt32(outputBuffer, 0x10);

                var deviceId = new StringBuilder();
                // Those 10 bytes become 8-4-4-4 hex groups with a trailing dash.
                deviceId.Append(String.Format("{0:X8}-{1:X4}-{2:X4}-{3:X4}-", BitConverter.ToInt32(outputBuffer, deviceIdStructSize), BitConverter.ToInt16(outputBuffer, deviceIdStructSize + 4), BitConverter.ToInt16(outputBuffer, deviceIdStructSize + 6), BitConverter.ToInt16(outputBuffer, deviceIdStructSize + 8)));

                // Then idSize bytes starting at offset guidSize are appended, two hex digits each.
                for (int i = guidSize; i < (guidSize + idSize); i++)
                {
                    deviceId.Append(String.Format("{0:X2}", outputBuffer[i]));
                }
                return deviceId.ToString();

            }
            return null;
        }
    }
}
