/*
 * Records one angle check of a wheel identified by serial number. For each of eight fixed
 * positions (15, 60, 120, 165, 195, 240, 285 and 345) it stores an Angle, an AccX and an AccY
 * value. It also keeps the user ID, the date, a calibration number and a reference to the User.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    
    public  class AngleCheckZalriViaWheelResult
    {
    
        public long DoneByUser { get; set; }
        public long SerialNumber { get; set; }
        public System.DateTime DateDone { get; set; }
        public double Angle15 { get; set; }
        public double AccX15 { get; set; }
        public double AccY15 { get; set; }
        public double Angle60 { get; set; }
        public double AccX60 { get; set; }
        public double AccY60 { get; set; }
        public double Angle120 { get; set; }
        public double AccX120 { get; set; }
        public double AccY120 { get; set; }
        public double Angle165 { get; set; }
        public double AccX165 { get; set; }
        public double AccY165 { get; set; }
        public double Angle195 { get; set; }
        public double AccX195 { get; set; }
        public double AccY195 { get; set; }
        public double Angle240 { get; set; }
        public double AccX240 { get; set; }
        public double AccY240 { get; set; }
        public double Angle285 { get; set; }
        public double AccX285 { get; set; }
        public double AccY285 { get; set; }
        public double Angle345 { get; set; }
        public double AccX345 { get; set; }
        public double AccY345 { get; set; }
        /// <summary>
        /// Kept as a raw byte array rather than a number, and nothing in this class reads its
        /// contents.
        /// </summary>
        public byte[] CalibrationNumber { get; set; }
    
        public virtual User User { get; set; }
    }
}
