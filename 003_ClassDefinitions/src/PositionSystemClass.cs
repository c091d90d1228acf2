/*
 * Tracks the current state of one positioning unit. This covers its fix and receiver type, its
 * last GNSS position, and the site, user and unit it was last linked to. It also covers
 * documentation sync times and movement. Movement is kept as one boolean per minute since restart.
 * The GetMoved methods reduce that list to a byte through GetPercentageTrue. The stored
 * MovedToday, MovedThisDate and NumberOfMovedAddedToday values hold only what callers assign to
 * them.
 */
using System;
using System.Collections.Generic;
using RentaDex.TimeDP;

namespace ClassDefinitions
{
    public class PositionSystemClass
    {
        FixTypeEnum fixType;
        int movedToday;
        byte movedLastSyncPeriod;
        byte movedThisDate;
        byte movedSinceRestart;
        int numberOfMovedAddedToday;
        GNSSTypeEnum gnssType;
        Version softwareVersion;
        DateTimeDP lastDocumentationChanged;
        DateTimeDP lastSyncedDocumentation;

        // Holds each minute the GPS has moved
        List<bool> movedMinuteByMinuteSinceRestart = new List<bool>();

        /// <summary>
        /// Starts as a DateTimeDP wrapping default(DateTime) rather than null, so reading
        /// LastCommunicated on a fresh instance returns a value instead of null.
        /// </summary>
        DateTimeDP lastCommunicated = new DateTimeDP(default(DateTime));

        double longitudeGNSS;
        double latitudeGNSS;
        double heightGNSS;

        long currentSiteID;
        long lastUserID;
        long lastUnitID;
        string lastUserName;

        long iD;
        string name;
        TypeOfPositionSystemEnum typeOfNavigationSystem;
        BenchmarkAccuracyClass benchmarkAccuracy;

        #region Properties

        /// <summary>
        /// The setter keeps the caller's list itself, not a copy, so later changes to that list
        /// show up in the GetMoved results.
        /// </summary>
        public System.Collections.Generic.List<bool> MovedMinuteByMinuteSinceRestart
        {
            get { return movedMinuteByMinuteSinceRestart; }
            set { movedMinuteByMinuteSinceRestart = value; }
        }
        public int MovedToday
        {
            get { return movedToday; }
            set { movedToday = value; }
        }
        public byte MovedLastSyncPeriod
        {
            set { movedLastSyncPeriod = value; }
        }
        public byte MovedThisDate
        {
            get { return movedThisDate; }
            set { movedThisDate = value; }
        }
        public byte MovedSinceRestart
        {
            set { movedSinceRestart = value; }
        }
        public int NumberOfMovedAddedToday
        {
            get { return numberOfMovedAddedToday; }
            set { numberOfMovedAddedToday = value; }
        }


        public PositionSystemClass.FixTypeEnum FixType
        {
            get { return fixType; }
            set { fixType = value; }
        }

        public PositionSystemClass.GNSSTypeEnum GnssType
        {
            get { return gnssType; }
            set { gnssType = value; }
        }

        public Version SoftwareVersion
        {
            get { return softwareVersion; }
            set { softwareVersion = value; }
        }

        public RentaDex.TimeDP.DateTimeDP LastDocumentationChanged
        {
            get { return lastDocumentationChanged; }
            set { lastDocumentationChanged = value; }
        }

        public RentaDex.TimeDP.DateTimeDP LastSyncedDocumentation
        {
            get { return lastSyncedDocumentation; }
            set { lastSyncedDocumentation = value; }
        }

        public RentaDex.TimeDP.DateTimeDP LastCommunicated
        {
            get { return lastCommunicated; }
            set { lastCommunicated = value; }
        }

        public double LongitudeGNSS
        {
            get { return longitudeGNSS; }
            set { longitudeGNSS = value; }
        }

        public double LatitudeGNSS
        {
            get { return latitudeGNSS; }
            set { latitudeGNSS = value; }
        }

        /// <summary>
        /// Exposed as an ellipsoidal height but backed by the heightGNSS field; both names refer to
        /// the same value.
        /// </summary>
        public double EllipsoidalHeightGNSS
        {
            get { return heightGNSS; }
            set { heightGNSS = value; }
        }

        public long CurrentSiteID
        {
            get { return currentSiteID; }
            set { currentSiteID = value; }
        }

        public long LastUserID
        {
            get { return lastUserID; }
            set { lastUserID = value; }
        }

        public string LastUserName
        {
            get { return lastUserName; }
            set { lastUserName = value; }
        }

        public long LastUnitID
        {
            get { return lastUnitID; }
            set { lastUnitID = value; }
        }

        public long ID
        {
            get { return iD; }
            set { iD = value; }
        }

        /// <summary>
        /// Reads and writes the name field.
        /// </summary>
        public string CurrentDeviceOnUnitName
        {
            get { return name; }
            set { name = value; }
        }

        public TypeOfPositionSystemEnum TypeOfPositionSystem
        {
            get { return typeOfNavigationSystem; }
            set { typeOfNavigationSystem = value; }
        }

        public BenchmarkAccuracyClass BenchmarkAccuracy
        {
            get { return benchmarkAccuracy; }
            set { benchmarkAccuracy = value; }
        }
        #endregion

        /// <summary>
        /// Passes the whole per-minute list to the one-argument GetPercentageTrue.
        /// </summary>
        public byte GetMovedSinceRestart()
        {
            return ZalriVia.Business.Kinematics.GetValues.GetPercentageTrue(movedMinuteByMinuteSinceRestart);
        }

        /// <summary>
        /// Passes the per-minute list to the three-argument GetPercentageTrue overload, together
        /// with the caller's count of syncs before the restart and its previous value. The result
        /// depends on how that overload uses them.
        /// </summary>
        public byte GetMovedToday(int numberOfSyncsTodayBeforeRestart, byte previousPercentage)
        {
            return ZalriVia.Business.Kinematics.GetValues.GetPercentageTrue(movedMinuteByMinuteSinceRestart, numberOfSyncsTodayBeforeRestart, previousPercentage);
        }

        /// <summary>
        /// Takes the newest five minutes by reading the list from its end; for example, a list of 8
        /// entries gives indices 7, 6, 5, 4, 3. A shorter list contributes all of its entries, and
        /// an empty list passes an empty list on.
        /// </summary>
        public byte GetMovedlastSyncPeriod()
        {
            List<bool> lastFive = new List<bool>();
            for (int i = 0; i < movedMinuteByMinuteSinceRestart.Count; i++)
            {
                // Stops once five entries are collected; the condition 5-1 means the count is
                // greater than 4.
                if (lastFive.Count > (5-1))
                {
                    break;
                }
                lastFive.Add(movedMinuteByMinuteSinceRestart[ movedMinuteByMinuteSinceRestart.Count-1 - i]);
            }
            return ZalriVia.Business.Kinematics.GetValues.GetPercentageTrue(lastFive);
        }

        public enum FixTypeEnum : int
        {
            RealTimeKinematic = 1,
            DGPS = 2,
            Float_RTK = 3,
            Invalid = 4,
            Standalone = 5,
        }

        /// <summary>
        /// Backed by Byte, unlike the other enums here. Members start at 1, so an unset gnssType is
        /// 0 and names none of them.
        /// </summary>
        public enum GNSSTypeEnum : Byte
        {
            ZalriViaGNSS = 1,
            Veltebex = 2,
            DataGrid = 3,
            Alrinor = 4,
            UnKnown = 5,
            Septentrio = 6,
            SelvaTro = 7,
            Trimble = 8,
        }

        /// <summary>
        /// Excavator is an alias with the same value, 1, so the two names compare equal. Calling
        /// ToString on that value may return either name.
        /// </summary>
        public enum TypeOfPositionSystemEnum : int
        {
            ZalriViaMachineControl = 1,
            // The main program's name for it.
            Excavator = ZalriViaMachineControl,
        }
    }
}
