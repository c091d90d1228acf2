/*
 * Groups three mutable structs used as plain records: a kit, a backup entry, and a debug log entry
 * that sorts by upload time. Because they are structs, assigning one or passing it copies its
 * fields, so a change made to a copy does not reach the original. The MachineNames list is a
 * reference, though, and copies share the same list.
 */
using System;
using System.Collections.Generic;
using RentaDex.TimeDP;

namespace ClassDefinitions
{
    public class CommonStructs
    {
        /// <summary>
        /// Every member of a new KitStruct is zero or null. Nothing ties CompanyName to CompanyID,
        /// so callers must keep the two consistent.
        /// </summary>
        public struct KitStruct
        {
            long companyID;
            long iD;
            string comments;

            long coordinatorSerialNumber;
            string companyName;


            public long CompanyID
            {
                get { return companyID; }
                set { companyID = value; }
            }

            public long ID
            {
                get { return iD; }
                set { iD = value; }
            }

            public string Comments
            {
                get { return comments; }
                set { comments = value; }
            }

            public long CoordinatorSerialNumber
            {
                get { return coordinatorSerialNumber; }
                set { coordinatorSerialNumber = value; }
            }

            public string CompanyName
            {
                get { return companyName; }
                set { companyName = value; }
            }
        }
      
        public struct BackupStruct
        {
            long kitID;
            long coordinatorSerialNumber;
            /// <summary>
            /// Stored as a short, so the count can hold at most 32767.
            /// </summary>
            short numberOfFiles;
            long companyID;
            long userIDUploader;
            string userNameUploader;
            bool officialBackup;
            string companyName;
            DateTimeDP backUpTaken;
            long iD;
            /// <summary>
            /// Null in a fresh BackupStruct, so a list must be assigned before any names are added.
            /// </summary>
            List<string> machineNames;

            public long KitID
            {
                get { return kitID; }
                set { kitID = value; }
            }

            public long CoordinatorSerialNumber
            {
                get { return coordinatorSerialNumber; }
                set { coordinatorSerialNumber = value; }
            }

            public short NumberOfFiles
            {
                get { return numberOfFiles; }
                set { numberOfFiles = value; }
            }

            public long CompanyID
            {
                get { return companyID; }
                set { companyID = value; }
            }

            public long UserIDUploader
            {
                get { return userIDUploader; }
                set { userIDUploader = value; }
            }

            public string UserNameUploader
            {
                get { return userNameUploader; }
                set { userNameUploader = value; }
            }

            public bool OfficialBackup
            {
                get { return officialBackup; }
                set { officialBackup = value; }
            }

            public string CompanyName
            {
                get { return companyName; }
                set { companyName = value; }
            }

            public DateTimeDP BackupTaken
            {
                get { return backUpTaken; }
                set { backUpTaken = value; }
            }

            public long ID
            {
                get { return iD; }
                set { iD = value; }
            }
            public List<string> MachineNames
            {
                get { return machineNames; }
                set { machineNames = value; }
            }
        }

        /// <summary>
        /// Implements the non-generic IComparable, so arrays and lists of entries can be sorted
        /// with the default comparer.
        /// </summary>
        public struct DebugLogStruct : System.IComparable
        {
            long iD;
            int machineID;
            DateTimeDP timeUpLoaded;
            string fileName;
            string message;
            /// <summary>
            /// Compares the other entry's local upload time against this entry's, the reverse of
            /// the usual order, so sorting puts the newest entry first. For example, if this entry
            /// is at 10:00 and obj is at 11:00, the result is positive and this entry sorts after
            /// obj.
            /// </summary>
            public int CompareTo(object obj)
            {
                // A null argument returns 1, so this entry counts as greater than null. A non-null
                // object of another type makes the cast below throw InvalidCastException.
                if (obj == null) return 1;

                return ((DebugLogStruct)obj).TimeUpLoaded.LocalDateTime.CompareTo(TimeUpLoaded.LocalDateTime);
            }

            public long ID
            {
                get { return iD; }
                set { iD = value; }
            }

            public int MachineID
            {
                get { return machineID; }
                set { machineID = value; }
            }

            public DateTimeDP TimeUpLoaded
            {
                get { return timeUpLoaded; }
                set { timeUpLoaded = value; }
            }

            public string FileName
            {
                get { return fileName; }
                set { fileName = value; }
            }

            public string Message
            {
                get { return message; }
                set { message = value; }
            }
        }
    }
}
