/*
 * Wraps the FTDI D2XX native library for one device. GetDevices enumerates attached chips and
 * their COM ports, and an instance opened on one of them can switch it to MPSSE mode and drive its
 * low and high GPIO bytes. Callers use Open, then EnableGpio, set OutputMask, and call SetOutput
 * for each pin pattern. Disposing resets the bit mode unless ResetOnDispose was cleared, then
 * releases the handle.
 */
namespace ZalriVia.GnssPositioning.Motherboard
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Runtime.InteropServices;
  using System.Text;

  internal sealed class Ftdi : IDisposable
  {
    /// <summary>
    /// Assigned by Open after a successful native open; otherwise it stays null.
    /// </summary>
    private SafeHandle deviceHandle;

    private bool disposed;

    /// <summary>
    /// Pins configured as outputs; SetOutput drops any requested pin outside this mask and uses it
    /// as the direction bytes.
    /// </summary>
    private FtdiGpioPins outputMask;

    private FtdiDeviceInformation device;

    /// <summary>
    /// When true, Dispose returns the chip to reset bit mode before closing the handle.
    /// </summary>
    private bool resetOnDispose = true;

    internal Ftdi(FtdiDeviceInformation device)
    {
      this.device = device;
    }

    ~Ftdi()
    {
      this.Dispose(false);
    }

    internal FtdiGpioPins OutputMask
    {
      set { this.outputMask = value; }
    }

    internal bool ResetOnDispose
    {
      set { this.resetOnDispose = value; }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Returns an empty collection when ftd2xx.dll is in neither the system directory nor the
    /// application base directory, when it cannot be loaded, when no devices are reported, or when
    /// a COM port lookup fails. Each index is opened briefly to read its COM port. An index that
    /// cannot be opened keeps a null entry, and a failed detail query stops the loop.
    /// </summary>
    internal static FtdiDeviceInformationCollection GetDevices()
    {
      uint deviceCount = 0;
      var status = FtdiStatus.OK;
      const string FtdiLibraryFileName = "ftd2xx.dll";

      if (!File.Exists(Environment.SystemDirectory + "\\" + FtdiLibraryFileName) &&
         !File.Exists(AppDomain.CurrentDomain.BaseDirectory + FtdiLibraryFileName))
      {
        return new FtdiDeviceInformationCollection(new List<FtdiDeviceInformation>());
      }

      try
      {
        status = NativeMethods.FtdiCreateDeviceInfoList(out deviceCount);
      }
      catch (DllNotFoundException)
      {
        return new FtdiDeviceInformationCollection(new List<FtdiDeviceInformation>());
      }

      if (deviceCount < 1 || status != FtdiStatus.OK)
      {
        return new FtdiDeviceInformationCollection(new List<FtdiDeviceInformation>());
      }

      var devices = new FtdiDeviceInformation[deviceCount];
      var flags = new FtdiFlags();
      var type = FtdiDeviceType.Unknown;
      uint deviceId, locationId;
      var serialNumber = new byte[16];
      var description = new byte[64];
      var comPort = 0;
      var channel = '\0';

      for (uint i = 0; i < deviceCount; i++)
      {
        IntPtr handle;
        status = NativeMethods.FtdiGetDeviceInfoDetail(i, out flags, out type, out deviceId, out locationId, serialNumber, description, out handle);
        if (status != FtdiStatus.OK)
        {
          break;
        }

        var serialNumberString = Encoding.ASCII.GetString(serialNumber);
        var descriptionString = Encoding.ASCII.GetString(description);
        // Native buffers are NUL-padded, so each text is cut at its first NUL.
        serialNumberString = serialNumberString.Substring(0, serialNumberString.IndexOf("\0", StringComparison.Ordinal));
        descriptionString = descriptionString.Substring(0, descriptionString.IndexOf("\0", StringComparison.Ordinal));

        switch (type)
        {
          case FtdiDeviceType.FT2232H:
          case FtdiDeviceType.FT4232H:
            // These multi-channel types take their channel from the last character of the
            // description; other types get '\0'.
            channel = descriptionString[descriptionString.Length - 1];
            break;

          default:
            channel = '\0';
            break;
        }

        if (NativeMethods.FtdiOpen(i, out handle) == FtdiStatus.OK)
        {
          using (SafeHandle ftdiHandle = new FtdiSafeHandle(handle))
          {
            if (NativeMethods.FtdiGetComPortNumber(ftdiHandle, out comPort) != FtdiStatus.OK)
            {
              return new FtdiDeviceInformationCollection(new List<FtdiDeviceInformation>());
            }
          }

          devices[i] = new FtdiDeviceInformation(i, type, deviceId, serialNumberString, descriptionString, channel, comPort);
        }
      }

      return new FtdiDeviceInformationCollection(new List<FtdiDeviceInformation>(devices));
    }

    /// <summary>
    /// Resets the device, clears the bit mode, then enters MPSSE mode with a zero mask. Returns
    /// false at the first native call that fails.
    /// </summary>
    internal bool EnableGpio()
    {
      var status = NativeMethods.FtdiResetDevice(this.deviceHandle);
      if (status != FtdiStatus.OK)
      {
        return false;
      }

      var mask = (byte)0x00;
      status = NativeMethods.FtdiSetBitMode(this.deviceHandle, mask, FtdiBitMode.Reset);
      if (status != FtdiStatus.OK)
      {
        return false;
      }

      status = NativeMethods.FtdiSetBitMode(this.deviceHandle, mask, FtdiBitMode.Mpsse);
      if (status != FtdiStatus.OK)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Keeps only requested pins inside outputMask and sends two MPSSE commands, each an opcode
    /// followed by a value byte and a direction byte: 0x80 for the low byte and 0x82 for the high
    /// byte. For example, an outputMask of 0x010F with pins 0x0123 gives values 0x03 and 0x01 and
    /// directions 0x0F and 0x01.
    /// </summary>
    internal bool SetOutput(FtdiGpioPins pins)
    {
      var mask = unchecked((ushort)(ushort)outputMask & (ushort)pins);
      var low0 = unchecked((byte)(ushort)mask);
      var high0 = unchecked((byte)(mask >> 8));
      var low0OutputEnable = unchecked((byte)(ushort)this.outputMask);
      var high0OutputEnable = unchecked((byte)((ushort)this.outputMask >> 8));
      return this.MpsseCommand(new byte[]
        {
          0x80,
          low0,
          low0OutputEnable,
          0x82,
          high0,
          high0OutputEnable
        });
    }

    /// <summary>
    /// Opens the device by its enumeration index, then compares type, id, serial number and
    /// description with the stored information, returning false if any differs. The handle stays
    /// assigned even when false is returned, so Dispose still closes it.
    /// </summary>
    internal bool Open()
    {
      var handle = new IntPtr();
      FtdiStatus status;
      status = NativeMethods.FtdiOpen(this.device.Index, out handle);
      if (status != FtdiStatus.OK)
      {
        return false;
      }

      this.deviceHandle = new FtdiSafeHandle(handle);

      var serialNumber = new byte[16];
      var description = new byte[64];
      var deviceType = FtdiDeviceType.Unknown;
      uint deviceId;
      var descriptionString = string.Empty;
      var serialNumberString = string.Empty;

      status = NativeMethods.FtdiGetDeviceInfo(this.deviceHandle, out deviceType, out deviceId, serialNumber, description, IntPtr.Zero);
      if (this.deviceHandle == null || status != FtdiStatus.OK)
      {
        return false;
      }

      descriptionString = Encoding.ASCII.GetString(description, 0, description.Length);
      descriptionString = descriptionString.Substring(0, descriptionString.IndexOf('\0'));
      serialNumberString = Encoding.ASCII.GetString(serialNumber, 0, serialNumber.Length);
      serialNumberString = serialNumberString.Substring(0, serialNumberString.IndexOf('\0'));
      if (deviceType != this.device.DeviceType ||
          deviceId != this.device.DeviceId ||
          serialNumberString != this.device.SerialNumber ||
          descriptionString != this.device.Description)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Runs once; the bit mode reset is attempted only when a handle exists and resetOnDispose is
    /// set.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (this.disposed)
      {
        return;
      }

      if (this.deviceHandle != null)
      {
        if (this.resetOnDispose)
        {
          var mask = (byte)0x00;
          NativeMethods.FtdiSetBitMode(this.deviceHandle, mask, FtdiBitMode.Reset);
        }

        this.deviceHandle.Dispose();
      }

      if (!disposing)
      {
        this.deviceHandle = null;
      }

      this.disposed = true;
    }

    /// <summary>
    /// Returns false for a null or empty command or a failed native write. A write that reports
    /// fewer bytes than were sent throws IOException.
    /// </summary>
    private bool MpsseCommand(params byte[] command)
    {
      if (command == null || command.Length == 0)
      {
        return false;
      }

      uint bytesWritten;
      var status = NativeMethods.FtdiWrite(this.deviceHandle, command, (uint)command.Length, out bytesWritten);
      if (status != FtdiStatus.OK)
      {
        return false;
      }

      if (command.Length != bytesWritten)
      {
        throw new IOException("FTDI D2XX write failed.");
      }

      return true;
    }
  }
}
