/*
 * Holds one sensor record: its ID, integer serial number, numeric Type, firmware text and when it
 * was first registered.
 */
using System;
using ZalriVia.Business.Entities;

namespace ZalriVia.Data.RemoteStorage
{
    public class Sensor
    {
        public long Id { get; set; }

        public int SerialNumber { get; set; }

        public short Type { get; set; }

        public string Firmware { get; set; }

        public DateTime FirstRegistered { get; set; }
    }
}
