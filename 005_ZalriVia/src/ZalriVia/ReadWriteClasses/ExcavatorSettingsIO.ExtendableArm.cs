namespace ZalriVia.ReadWriteClasses
{
    /// <summary>
    /// Whether the machine's extendable arm is in use (the arm extension forms switch it; the arm
    /// length then follows the selected extension), and the bucket key of a bucket slot.
    /// </summary>
    public partial class ExcavatorSettingsIO
    {
        /// <summary>
        /// False for an unknown machine or when the setting was never stored.
        /// </summary>
        public bool ReadExtendableArmActive(string machineName)
        {
            object o = new object();
            string VALUE_DPS_CurrentExcavatorFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
            if (!bOperationSuccessful)
                return false;

            ReadSingleSetting(FileInputOutputConstants.sExtendableArmActiveFileName, VALUE_DPS_CurrentExcavatorFileName, ref o, ref bOperationSuccessful);
            if (bOperationSuccessful)
                return GetBooleanFromObject(o);

            return false;
        }

        public void WriteExtendableArmActive(string machineName, bool active)
        {
            string VALUE_DPS_CurrentExcavatorFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref VALUE_DPS_CurrentExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting(FileInputOutputConstants.sExtendableArmActiveFileName, active, VALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);
        }

        /// <summary>
        /// The key of a bucket slot, as CreateNewBucket gives it: slot 0 is "BucketNr1", slot 19
        /// "BucketNr20"; a slot beyond that also gets "BucketNr20".
        /// </summary>
        private string GetBucketKeyFromIDnumber(int iBucketIDnumberIncoming)
        {
            return "BucketNr" + (iBucketIDnumberIncoming >= 0 && iBucketIDnumberIncoming < 20 ? iBucketIDnumberIncoming + 1 : 20);
        }
    }
}
