/*
 * Describes one piece of hardware: its ID, setup, associated case number, serial number, status
 * and child units added through AddSubItems.
 */
using System;
using System.Collections.Generic;

namespace ClassDefinitions
{
    public class HardwareClass
    {
        long iD;
        public long ID
        {
            get { return iD; }
            set { iD = value; }
        }

        private HardwareSetupClass hardwareSetup;
        public HardwareSetupClass HardwareSetup
        {
            get { return hardwareSetup; }
            set { hardwareSetup = value; }
        }
        long caseNumberAssociation;
        public long CaseNumberAssociation
        {
            get { return caseNumberAssociation; }
            set { caseNumberAssociation = value; }
        }
        string serialNumber;
        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        Dictionary<string, string> firmwareVersion;


        List<OwnerHistory> ownerHistory = new List<OwnerHistory>();
        /// <summary>
        /// UniqueID starts as an empty string rather than null.
        /// </summary>
        string uniqueID = String.Empty;

        /// <summary>
        /// Unlike HardwareSetupClass.PartNumbers, this dictionary is not created with the object
        /// and stays null until assigned.
        /// </summary>
        private Dictionary<long, string> partNumber;
        private string uniqueIdentification;

        //Must know if working, under repairs or replaced.
        public enum StatusEnum : short
        {
            Working = 1,
            UnderRepair = 2,
            Replaced = 3
        }

        /// <summary>
        /// Until assigned this is 0, which matches no StatusEnum member.
        /// </summary>
        StatusEnum status;
        public StatusEnum Status
        {
            get { return status; }
            set { status = value; }
        }


        /// <summary>
        /// Declared without an access modifier, so this property and UniqueIdentification are
        /// private to the class.
        /// </summary>
        Dictionary<long, string> PartNumber
        {
            get
            {
                return partNumber;
            }
            set
            {
                partNumber = value;
            }
        }

        public string UniqueID
        {
            get { return uniqueID; }
            set { uniqueID = value; }
        }
        string UniqueIdentification
        {
            get { return uniqueIdentification; }
            set { uniqueIdentification = value; }
        }

        List<HardwareClass> subUnits = new List<HardwareClass>();

        public HardwareClass()
        {
        }

        /// <summary>
        /// Appends the child to subUnits with no null or duplicate check.
        /// </summary>
        public void AddSubItems(HardwareClass hardwareClass)
        {
            subUnits.Add(hardwareClass);
        }
    }
}
