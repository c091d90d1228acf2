/*
 * Stores one calibration of a wheel identified by serial number: X and Y acceleration readings at
 * eight positions, 45 apart from 0 to 315. It also keeps the user ID, the date, a calibration
 * number as raw bytes, and a reference to the User.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    
    public class CalibrationValuesZalriViaWheel
    {

        public long DoneByUser { get; set; }
        public long SerialNumber { get; set; }
        public System.DateTime DateDone { get; set; }
        public double AccX0 { get; set; }
        public double AccY0 { get; set; }
        public double AccX45 { get; set; }
        public double AccY45 { get; set; }
        public double AccX90 { get; set; }
        public double AccY90 { get; set; }
        public double AccX135 { get; set; }
        public double AccY135 { get; set; }
        public double AccX180 { get; set; }
        public double AccY180 { get; set; }
        public double AccX225 { get; set; }
        public double AccY225 { get; set; }
        public double AccX270 { get; set; }
        public double AccY270 { get; set; }
        public double AccX315 { get; set; }
        public double AccY315 { get; set; }
        public byte[] CalibrationNumber { get; set; }
    
        public virtual User User { get; set; }
    }
}
