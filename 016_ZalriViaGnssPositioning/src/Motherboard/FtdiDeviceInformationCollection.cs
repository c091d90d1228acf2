using System;
using System.Collections;
using System.Collections.Generic;

namespace ZalriVia.GnssPositioning.Motherboard
{
  /// <summary>
  /// Represents a collection of presumably ZalriVia FTDI devices.
  /// </summary>
  internal struct FtdiDeviceInformationCollection : IEnumerable<FtdiDeviceInformation>
  {
    /// <summary>
    /// The device information.
    /// </summary>
    private readonly IList<FtdiDeviceInformation> devices;

    /// <summary>
    /// Initializes a new instance of the <see cref="FtdiDeviceInformationCollection"/> struct.
    /// </summary>
    /// <param name="devices">The devices.</param>
    internal FtdiDeviceInformationCollection(IList<FtdiDeviceInformation> devices)
    {
      // Note, the devices argument can be null.
      this.devices = devices;
    }

    /// <summary>
    /// Gets the count of the collection.
    /// </summary>
    internal int Count
    {
      // A null device list counts as empty, so callers can test Count before indexing.
      get
      {
        if (this.devices == null)
        {
          return 0;
        }

        return this.devices.Count;
      }
    }

    /// <summary>
    /// True when two or more devices share the same Key; false for a null or empty list.
    /// </summary>
    internal bool MultipleDevices
    {
      get 
      {
        bool multiple = false;

        if (devices == null)
        {
          return multiple;
        }

        System.Collections.ObjectModel.Collection<char> keys =
          new System.Collections.ObjectModel.Collection<char>();
        
        // Stops at the first repeated key, so only the presence of a duplicate is reported, not
        // how many.
        foreach (var device in devices)
        {
          if (keys.Contains(device.Key))
          {
              multiple = true;
              break;
          }
          keys.Add(device.Key);
        }

        return multiple;
      }
    }


    /// <summary>
    /// Gets the FtdiDeviceInformation by index.
    /// </summary>
    /// <param name="index">The zero-based index of the element to get.</param>
    /// <returns>The FtdiDeviceInformation.</returns>
    internal FtdiDeviceInformation this[int index]
    {
      get
      {
        // A null list behaves as empty, so any index is out of range.
        if (this.devices == null)
        {
          throw new ArgumentOutOfRangeException("index");
        }

        return this.devices[index];
      }
    }

    /// <summary>
    /// Gets the FtdiDeviceInformation by key.
    /// </summary>
    /// <param name="key">The key of the element to get.</param>
    /// <returns>The FtdiDeviceInformation.</returns>
    internal FtdiDeviceInformation this[char key]
    {
      get
      {
        if (this.devices == null)
        {
          throw new KeyNotFoundException();
        }

        // Returns the first device whose Key matches; later devices with the same key are never
        // reached.
        foreach (FtdiDeviceInformation device in this.devices)
        {
          if (device.Key == key)
          {
            return device;
          }
        }

        throw new KeyNotFoundException();
      }
    }

    /// <summary>
    /// Gets the device information collection based on device type and ID.
    /// </summary>
    /// <param name="deviceType">Type of the device.</param>
    /// <param name="deviceId">The device id.</param>
    /// <returns>The device.</returns>
    internal FtdiDeviceInformationCollection this[FtdiDeviceType deviceType, ZalriViaUsbId deviceId]
    {
      // Never returns a null-backed collection, so the result can always be enumerated.
      get
      {
        if (this.devices == null)
        {
          return new FtdiDeviceInformationCollection(new List<FtdiDeviceInformation>());
        }

        List<FtdiDeviceInformation> selectedDevices = new List<FtdiDeviceInformation>();
        // Both branches require a matching DeviceId; Unknown as the requested type acts as a
        // wildcard over device types.
        foreach (FtdiDeviceInformation device in this.devices)
        {
          // If we have a match type and id, return it
          if (device.DeviceType == deviceType && device.DeviceId == (uint)deviceId)
          {
            selectedDevices.Add(device);
          }
            
          // else if we have an unknown type and a matching id, return it
          else if (deviceType == FtdiDeviceType.Unknown && device.DeviceId == (uint)deviceId)
          {
            selectedDevices.Add(device);
          }
        }

        return new FtdiDeviceInformationCollection(selectedDevices);
      }
    }

    /// <summary>
    /// Gets an enumerator.
    /// </summary>
    /// <returns>The enumerator.</returns>
    public IEnumerator GetEnumerator()
    {
      // Like Count and the indexers, enumeration treats a null list as empty.
      return this.devices == null ? new List<FtdiDeviceInformation>().GetEnumerator() : this.devices.GetEnumerator();
    }

    /// <summary>
    /// Gets an enumerator.
    /// </summary>
    /// <returns>The enumerator.</returns>
    IEnumerator<FtdiDeviceInformation> IEnumerable<FtdiDeviceInformation>.GetEnumerator()
    {
      return this.devices == null ? new List<FtdiDeviceInformation>().GetEnumerator() : this.devices.GetEnumerator();
    }

    /// <summary>
    /// Gets an enumerator.
    /// </summary>
    /// <returns>The enumerator.</returns>
    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.devices == null ? new List<FtdiDeviceInformation>().GetEnumerator() : this.devices.GetEnumerator();
    }
  }
}
