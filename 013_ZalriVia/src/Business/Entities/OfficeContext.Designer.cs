namespace ZalriVia.Business.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class OfficeContext : DbContext
    {
        public virtual ObjectResult<GetCompanyInfoFromCoordinatorSerial_Result> GetCompanyInfoFromCoordinatorSerial(Nullable<long> valCoordinatorSerial)
        {
            var valCoordinatorSerialParameter = valCoordinatorSerial.HasValue ?
                new ObjectParameter("ValCoordinatorSerial", valCoordinatorSerial) :
                new ObjectParameter("ValCoordinatorSerial", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCompanyInfoFromCoordinatorSerial_Result>("GetCompanyInfoFromCoordinatorSerial", valCoordinatorSerialParameter);
        }
    
        public virtual ObjectResult<string> GetCompanyNameFromID(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetCompanyNameFromID", vALCompanyIDParameter);
        }
    
        public virtual ObjectResult<GetCompanyStats_Result> GetCompanyStats(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCompanyStats_Result>("GetCompanyStats", vALCompanyIDParameter);
        }
    
        public virtual ObjectResult<Nullable<short>> GetCompanyTypeFromID(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<short>>("GetCompanyTypeFromID", vALCompanyIDParameter);
        }
    
        public virtual ObjectResult<Nullable<byte>> GetComputerLicense(string valUniqueID, Nullable<long> valHardwareSetupID, string valSerialNumber, Nullable<short> valStatusEnum, Nullable<long> valCompanyId, Nullable<long> valUserId)
        {
            var valUniqueIDParameter = valUniqueID != null ?
                new ObjectParameter("ValUniqueID", valUniqueID) :
                new ObjectParameter("ValUniqueID", typeof(string));
    
            var valHardwareSetupIDParameter = valHardwareSetupID.HasValue ?
                new ObjectParameter("ValHardwareSetupID", valHardwareSetupID) :
                new ObjectParameter("ValHardwareSetupID", typeof(long));
    
            var valSerialNumberParameter = valSerialNumber != null ?
                new ObjectParameter("ValSerialNumber", valSerialNumber) :
                new ObjectParameter("ValSerialNumber", typeof(string));
    
            var valStatusEnumParameter = valStatusEnum.HasValue ?
                new ObjectParameter("ValStatusEnum", valStatusEnum) :
                new ObjectParameter("ValStatusEnum", typeof(short));
    
            var valCompanyIdParameter = valCompanyId.HasValue ?
                new ObjectParameter("ValCompanyId", valCompanyId) :
                new ObjectParameter("ValCompanyId", typeof(long));
    
            var valUserIdParameter = valUserId.HasValue ?
                new ObjectParameter("ValUserId", valUserId) :
                new ObjectParameter("ValUserId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<byte>>("GetComputerLicense", valUniqueIDParameter, valHardwareSetupIDParameter, valSerialNumberParameter, valStatusEnumParameter, valCompanyIdParameter, valUserIdParameter);
        }
    
        public virtual ObjectResult<Nullable<byte>> GetComputerLicense2(string valUniqueID, Nullable<long> valHardwareSetupID, string valSerialNumber, Nullable<short> valStatusEnum, Nullable<long> valCompanyId, Nullable<long> valUserId, Nullable<long> valCoordinatorSerial)
        {
            var valUniqueIDParameter = valUniqueID != null ?
                new ObjectParameter("ValUniqueID", valUniqueID) :
                new ObjectParameter("ValUniqueID", typeof(string));
    
            var valHardwareSetupIDParameter = valHardwareSetupID.HasValue ?
                new ObjectParameter("ValHardwareSetupID", valHardwareSetupID) :
                new ObjectParameter("ValHardwareSetupID", typeof(long));
    
            var valSerialNumberParameter = valSerialNumber != null ?
                new ObjectParameter("ValSerialNumber", valSerialNumber) :
                new ObjectParameter("ValSerialNumber", typeof(string));
    
            var valStatusEnumParameter = valStatusEnum.HasValue ?
                new ObjectParameter("ValStatusEnum", valStatusEnum) :
                new ObjectParameter("ValStatusEnum", typeof(short));
    
            var valCompanyIdParameter = valCompanyId.HasValue ?
                new ObjectParameter("ValCompanyId", valCompanyId) :
                new ObjectParameter("ValCompanyId", typeof(long));
    
            var valUserIdParameter = valUserId.HasValue ?
                new ObjectParameter("ValUserId", valUserId) :
                new ObjectParameter("ValUserId", typeof(long));
    
            var valCoordinatorSerialParameter = valCoordinatorSerial.HasValue ?
                new ObjectParameter("ValCoordinatorSerial", valCoordinatorSerial) :
                new ObjectParameter("ValCoordinatorSerial", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<byte>>("GetComputerLicense2", valUniqueIDParameter, valHardwareSetupIDParameter, valSerialNumberParameter, valStatusEnumParameter, valCompanyIdParameter, valUserIdParameter, valCoordinatorSerialParameter);
        }
    
        public virtual ObjectResult<Nullable<byte>> GetComputerLicense3(string valUniqueID, Nullable<long> valHardwareSetupID, string valSerialNumber, Nullable<short> valStatusEnum, Nullable<long> valCompanyId, Nullable<long> valUserId, Nullable<long> valCoordinatorSerial)
        {
            var valUniqueIDParameter = valUniqueID != null ?
                new ObjectParameter("ValUniqueID", valUniqueID) :
                new ObjectParameter("ValUniqueID", typeof(string));
    
            var valHardwareSetupIDParameter = valHardwareSetupID.HasValue ?
                new ObjectParameter("ValHardwareSetupID", valHardwareSetupID) :
                new ObjectParameter("ValHardwareSetupID", typeof(long));
    
            var valSerialNumberParameter = valSerialNumber != null ?
                new ObjectParameter("ValSerialNumber", valSerialNumber) :
                new ObjectParameter("ValSerialNumber", typeof(string));
    
            var valStatusEnumParameter = valStatusEnum.HasValue ?
                new ObjectParameter("ValStatusEnum", valStatusEnum) :
                new ObjectParameter("ValStatusEnum", typeof(short));
    
            var valCompanyIdParameter = valCompanyId.HasValue ?
                new ObjectParameter("ValCompanyId", valCompanyId) :
                new ObjectParameter("ValCompanyId", typeof(long));
    
            var valUserIdParameter = valUserId.HasValue ?
                new ObjectParameter("ValUserId", valUserId) :
                new ObjectParameter("ValUserId", typeof(long));
    
            var valCoordinatorSerialParameter = valCoordinatorSerial.HasValue ?
                new ObjectParameter("ValCoordinatorSerial", valCoordinatorSerial) :
                new ObjectParameter("ValCoordinatorSerial", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<byte>>("GetComputerLicense3", valUniqueIDParameter, valHardwareSetupIDParameter, valSerialNumberParameter, valStatusEnumParameter, valCompanyIdParameter, valUserIdParameter, valCoordinatorSerialParameter);
        }
    
        public virtual ObjectResult<Nullable<byte>> GetComputerLicense4(string valUniqueID, Nullable<long> valHardwareSetupID, string valSerialNumber, Nullable<short> valStatusEnum, Nullable<long> valCompanyId, Nullable<long> valUserId, Nullable<long> valCoordinatorSerial)
        {
            var valUniqueIDParameter = valUniqueID != null ?
                new ObjectParameter("ValUniqueID", valUniqueID) :
                new ObjectParameter("ValUniqueID", typeof(string));
    
            var valHardwareSetupIDParameter = valHardwareSetupID.HasValue ?
                new ObjectParameter("ValHardwareSetupID", valHardwareSetupID) :
                new ObjectParameter("ValHardwareSetupID", typeof(long));
    
            var valSerialNumberParameter = valSerialNumber != null ?
                new ObjectParameter("ValSerialNumber", valSerialNumber) :
                new ObjectParameter("ValSerialNumber", typeof(string));
    
            var valStatusEnumParameter = valStatusEnum.HasValue ?
                new ObjectParameter("ValStatusEnum", valStatusEnum) :
                new ObjectParameter("ValStatusEnum", typeof(short));
    
            var valCompanyIdParameter = valCompanyId.HasValue ?
                new ObjectParameter("ValCompanyId", valCompanyId) :
                new ObjectParameter("ValCompanyId", typeof(long));
    
            var valUserIdParameter = valUserId.HasValue ?
                new ObjectParameter("ValUserId", valUserId) :
                new ObjectParameter("ValUserId", typeof(long));
    
            var valCoordinatorSerialParameter = valCoordinatorSerial.HasValue ?
                new ObjectParameter("ValCoordinatorSerial", valCoordinatorSerial) :
                new ObjectParameter("ValCoordinatorSerial", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<byte>>("GetComputerLicense4", valUniqueIDParameter, valHardwareSetupIDParameter, valSerialNumberParameter, valStatusEnumParameter, valCompanyIdParameter, valUserIdParameter, valCoordinatorSerialParameter);
        }
    
        public virtual ObjectResult<GetComputerLicense5_Result> GetComputerLicense5(string valUniqueID, Nullable<long> valHardwareSetupID, string valSerialNumber, Nullable<short> valStatusEnum, Nullable<long> valCompanyId, Nullable<long> valUserId, Nullable<long> valCoordinatorSerial)
        {
            var valUniqueIDParameter = valUniqueID != null ?
                new ObjectParameter("ValUniqueID", valUniqueID) :
                new ObjectParameter("ValUniqueID", typeof(string));
    
            var valHardwareSetupIDParameter = valHardwareSetupID.HasValue ?
                new ObjectParameter("ValHardwareSetupID", valHardwareSetupID) :
                new ObjectParameter("ValHardwareSetupID", typeof(long));
    
            var valSerialNumberParameter = valSerialNumber != null ?
                new ObjectParameter("ValSerialNumber", valSerialNumber) :
                new ObjectParameter("ValSerialNumber", typeof(string));
    
            var valStatusEnumParameter = valStatusEnum.HasValue ?
                new ObjectParameter("ValStatusEnum", valStatusEnum) :
                new ObjectParameter("ValStatusEnum", typeof(short));
    
            var valCompanyIdParameter = valCompanyId.HasValue ?
                new ObjectParameter("ValCompanyId", valCompanyId) :
                new ObjectParameter("ValCompanyId", typeof(long));
    
            var valUserIdParameter = valUserId.HasValue ?
                new ObjectParameter("ValUserId", valUserId) :
                new ObjectParameter("ValUserId", typeof(long));
    
            var valCoordinatorSerialParameter = valCoordinatorSerial.HasValue ?
                new ObjectParameter("ValCoordinatorSerial", valCoordinatorSerial) :
                new ObjectParameter("ValCoordinatorSerial", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetComputerLicense5_Result>("GetComputerLicense5", valUniqueIDParameter, valHardwareSetupIDParameter, valSerialNumberParameter, valStatusEnumParameter, valCompanyIdParameter, valUserIdParameter, valCoordinatorSerialParameter);
        }
    
        public virtual ObjectResult<GetComputers_Result> GetComputers()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetComputers_Result>("GetComputers");
        }
    
        public virtual ObjectResult<byte[]> GetCorrectionLog(Nullable<long> vALCoordinatorSerial, Nullable<System.DateTime> vALTimeTaken)
        {
            var vALCoordinatorSerialParameter = vALCoordinatorSerial.HasValue ?
                new ObjectParameter("VALCoordinatorSerial", vALCoordinatorSerial) :
                new ObjectParameter("VALCoordinatorSerial", typeof(long));
    
            var vALTimeTakenParameter = vALTimeTaken.HasValue ?
                new ObjectParameter("VALTimeTaken", vALTimeTaken) :
                new ObjectParameter("VALTimeTaken", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetCorrectionLog", vALCoordinatorSerialParameter, vALTimeTakenParameter);
        }
    
        public virtual ObjectResult<Nullable<System.DateTime>> GetCorrectionLogs(Nullable<long> vALCoordinatorSerial)
        {
            var vALCoordinatorSerialParameter = vALCoordinatorSerial.HasValue ?
                new ObjectParameter("VALCoordinatorSerial", vALCoordinatorSerial) :
                new ObjectParameter("VALCoordinatorSerial", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.DateTime>>("GetCorrectionLogs", vALCoordinatorSerialParameter);
        }
    
        public virtual ObjectResult<GetDatabaseSize_Result> GetDatabaseSize()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDatabaseSize_Result>("GetDatabaseSize");
        }
    
        public virtual ObjectResult<byte[]> GetDebugLogContent(Nullable<int> valRowNumber)
        {
            var valRowNumberParameter = valRowNumber.HasValue ?
                new ObjectParameter("ValRowNumber", valRowNumber) :
                new ObjectParameter("ValRowNumber", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetDebugLogContent", valRowNumberParameter);
        }
    
        public virtual ObjectResult<GetDebugLogs_Result> GetDebugLogs()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDebugLogs_Result>("GetDebugLogs");
        }
    
        public virtual ObjectResult<GetDebugLogsHarvester_Result> GetDebugLogsHarvester()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDebugLogsHarvester_Result>("GetDebugLogsHarvester");
        }
    
        public virtual ObjectResult<GetDebugLogsWithoutBytes_Result> GetDebugLogsWithoutBytes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDebugLogsWithoutBytes_Result>("GetDebugLogsWithoutBytes");
        }
    
        public virtual ObjectResult<byte[]> GetZalriViaOfficeMachineUpdateRegularWindows(Nullable<long> valID, Nullable<int> vALMachineID)
        {
            var valIDParameter = valID.HasValue ?
                new ObjectParameter("ValID", valID) :
                new ObjectParameter("ValID", typeof(long));
    
            var vALMachineIDParameter = vALMachineID.HasValue ?
                new ObjectParameter("VALMachineID", vALMachineID) :
                new ObjectParameter("VALMachineID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetZalriViaOfficeMachineUpdateRegularWindows", valIDParameter, vALMachineIDParameter);
        }
    
        public virtual ObjectResult<byte[]> GetZalriViaOfficeMachineUpdateWindowsCE(Nullable<long> valID, Nullable<int> vALMachineID)
        {
            var valIDParameter = valID.HasValue ?
                new ObjectParameter("ValID", valID) :
                new ObjectParameter("ValID", typeof(long));
    
            var vALMachineIDParameter = vALMachineID.HasValue ?
                new ObjectParameter("VALMachineID", vALMachineID) :
                new ObjectParameter("VALMachineID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetZalriViaOfficeMachineUpdateWindowsCE", valIDParameter, vALMachineIDParameter);
        }
    
        public virtual ObjectResult<byte[]> GetZalriViaOfficeMachineUpdateWindowsCENew(Nullable<long> valID, Nullable<int> vALMachineID)
        {
            var valIDParameter = valID.HasValue ?
                new ObjectParameter("ValID", valID) :
                new ObjectParameter("ValID", typeof(long));
    
            var vALMachineIDParameter = vALMachineID.HasValue ?
                new ObjectParameter("VALMachineID", vALMachineID) :
                new ObjectParameter("VALMachineID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetZalriViaOfficeMachineUpdateWindowsCENew", valIDParameter, vALMachineIDParameter);
        }
    
        public virtual ObjectResult<GetZalriViaOfficeUpdateMSI_Result> GetZalriViaOfficeUpdateMSI()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetZalriViaOfficeUpdateMSI_Result>("GetZalriViaOfficeUpdateMSI");
        }
    
        public virtual ObjectResult<GetDiskcapacity_Result> GetDiskcapacity()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDiskcapacity_Result>("GetDiskcapacity");
        }
    
        public virtual ObjectResult<GetDiskSpace_Result> GetDiskSpace()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDiskSpace_Result>("GetDiskSpace");
        }
    
        public virtual ObjectResult<Nullable<long>> GetDocumentationIDForSite(Nullable<long> vALSiteID)
        {
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("GetDocumentationIDForSite", vALSiteIDParameter);
        }
    
        public virtual ObjectResult<GetDocumentationsByteArray_Result> GetDocumentationsByteArray(string commaSeperatedMultiVal)
        {
            var commaSeperatedMultiValParameter = commaSeperatedMultiVal != null ?
                new ObjectParameter("CommaSeperatedMultiVal", commaSeperatedMultiVal) :
                new ObjectParameter("CommaSeperatedMultiVal", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDocumentationsByteArray_Result>("GetDocumentationsByteArray", commaSeperatedMultiValParameter);
        }
    
        public virtual int GetEmailAddressesForCompany(Nullable<long> valCompanyID)
        {
            var valCompanyIDParameter = valCompanyID.HasValue ?
                new ObjectParameter("ValCompanyID", valCompanyID) :
                new ObjectParameter("ValCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetEmailAddressesForCompany", valCompanyIDParameter);
        }
    
        public virtual ObjectResult<string> GetEmailAddressesFromCountry(string valCountryCode)
        {
            var valCountryCodeParameter = valCountryCode != null ?
                new ObjectParameter("ValCountryCode", valCountryCode) :
                new ObjectParameter("ValCountryCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetEmailAddressesFromCountry", valCountryCodeParameter);
        }
    
        public virtual ObjectResult<string> GetEmailAddressesFromNorway()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetEmailAddressesFromNorway");
        }
    
        public virtual ObjectResult<byte[]> GetFeatureAttachmentData(Nullable<long> valDealerFeaturesID, string valAttachmentName)
        {
            var valDealerFeaturesIDParameter = valDealerFeaturesID.HasValue ?
                new ObjectParameter("ValDealerFeaturesID", valDealerFeaturesID) :
                new ObjectParameter("ValDealerFeaturesID", typeof(long));
    
            var valAttachmentNameParameter = valAttachmentName != null ?
                new ObjectParameter("ValAttachmentName", valAttachmentName) :
                new ObjectParameter("ValAttachmentName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetFeatureAttachmentData", valDealerFeaturesIDParameter, valAttachmentNameParameter);
        }
    
        public virtual ObjectResult<string> GetFeatureAttachmentNames(Nullable<long> valDealerFeaturesID)
        {
            var valDealerFeaturesIDParameter = valDealerFeaturesID.HasValue ?
                new ObjectParameter("ValDealerFeaturesID", valDealerFeaturesID) :
                new ObjectParameter("ValDealerFeaturesID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetFeatureAttachmentNames", valDealerFeaturesIDParameter);
        }
    
        public virtual ObjectResult<string> GetFeaturesBody(Nullable<long> valDealerFeaturesID, Nullable<long> valDealerUserID)
        {
            var valDealerFeaturesIDParameter = valDealerFeaturesID.HasValue ?
                new ObjectParameter("ValDealerFeaturesID", valDealerFeaturesID) :
                new ObjectParameter("ValDealerFeaturesID", typeof(long));
    
            var valDealerUserIDParameter = valDealerUserID.HasValue ?
                new ObjectParameter("ValDealerUserID", valDealerUserID) :
                new ObjectParameter("ValDealerUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetFeaturesBody", valDealerFeaturesIDParameter, valDealerUserIDParameter);
        }
    }
}
