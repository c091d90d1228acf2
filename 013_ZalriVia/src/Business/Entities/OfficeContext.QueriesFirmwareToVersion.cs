/*
 * Exposes database function imports as typed methods on the Entity Framework context, one method
 * per import. Each method that takes arguments wraps every argument in an ObjectParameter. When an
 * argument is null, it builds a typed parameter with no value, so the import still receives a
 * parameter of its declared type. Each method then calls ExecuteFunction on the ObjectContext
 * reached through IObjectContextAdapter. Methods returning ObjectResult give back the import's
 * rows, materialized as a result type or a single scalar per row. Methods returning int give back
 * only the count reported by the non-generic ExecuteFunction.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class OfficeContext : DbContext
    {

        /// <summary>
        /// Returns the rows of the GetFirmwareFiles import for one firmware id, materialized as
        /// GetFirmwareFiles_Result. An ObjectResult can be enumerated only once. Copy it with
        /// ToList or similar if the rows are needed more than once, and dispose it so the
        /// underlying reader is released.
        /// </summary>
        public virtual ObjectResult<GetFirmwareFiles_Result> GetFirmwareFiles(Nullable<long> vALFirmwareID)
        {
            // A null id still produces a parameter, built from typeof(long) with no value, so the
            // import receives a database null instead of a missing parameter. Example:
            // GetFirmwareFiles(null) sends VALFirmwareID as null, while GetFirmwareFiles(42) sends
            // 42.
            var vALFirmwareIDParameter = vALFirmwareID.HasValue ?
                new ObjectParameter("VALFirmwareID", vALFirmwareID) :
                new ObjectParameter("VALFirmwareID", typeof(long));
    
            // The string must match a function import name in the model, and the ObjectParameter
            // name must match that import's declared parameter. A mismatch surfaces only at run
            // time, when ExecuteFunction throws, not at compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetFirmwareFiles_Result>("GetFirmwareFiles", vALFirmwareIDParameter);
        }

        /// <summary>
        /// Same shape and same VALFirmwareID parameter as GetFirmwareFiles, but it runs the
        /// separate GetFirmwareFilesTwo import and materializes GetFirmwareFilesTwo_Result. The two
        /// methods can therefore differ in the rows and columns they return.
        /// </summary>
        public virtual ObjectResult<GetFirmwareFilesTwo_Result> GetFirmwareFilesTwo(Nullable<long> vALFirmwareID)
        {
            var vALFirmwareIDParameter = vALFirmwareID.HasValue ?
                new ObjectParameter("VALFirmwareID", vALFirmwareID) :
                new ObjectParameter("VALFirmwareID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetFirmwareFilesTwo_Result>("GetFirmwareFilesTwo", vALFirmwareIDParameter);
        }

        /// <summary>
        /// Each row's single value is materialized as long?, so a database null arrives as a null
        /// element rather than causing an exception. A caller that needs one id must handle both an
        /// empty result and a null first element.
        /// </summary>
        public virtual ObjectResult<Nullable<long>> GetFolderID(Nullable<long> vAlPlanID)
        {
            var vAlPlanIDParameter = vAlPlanID.HasValue ?
                new ObjectParameter("VAlPlanID", vAlPlanID) :
                new ObjectParameter("VAlPlanID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("GetFolderID", vAlPlanIDParameter);
        }

        /// <summary>
        /// Keyed by a site id, whereas GetFolderID takes a plan id. Both return long? rows in the
        /// same way and build their parameter with the same null handling.
        /// </summary>
        public virtual ObjectResult<Nullable<long>> GetFolderSetupID(Nullable<long> valSiteID)
        {
            var valSiteIDParameter = valSiteID.HasValue ?
                new ObjectParameter("ValSiteID", valSiteID) :
                new ObjectParameter("ValSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("GetFolderSetupID", valSiteIDParameter);
        }

        /// <summary>
        /// Returns GetFolderStructureFromID_Result rows for the given id. A null id is sent as a
        /// typed database null, not rejected here.
        /// </summary>
        public virtual ObjectResult<GetFolderStructureFromID_Result> GetFolderStructureFromID(Nullable<long> valId)
        {
            var valIdParameter = valId.HasValue ?
                new ObjectParameter("ValId", valId) :
                new ObjectParameter("ValId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetFolderStructureFromID_Result>("GetFolderStructureFromID", valIdParameter);
        }

        /// <summary>
        /// Takes a single ValID. GetHardwareSetupPartNumbers uses the same parameter name but runs
        /// a different import with a different result type.
        /// </summary>
        public virtual ObjectResult<GetHardwareSetup_Result> GetHardwareSetup(Nullable<long> valID)
        {
            var valIDParameter = valID.HasValue ?
                new ObjectParameter("ValID", valID) :
                new ObjectParameter("ValID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetHardwareSetup_Result>("GetHardwareSetup", valIDParameter);
        }

        /// <summary>
        /// Shares the ValID parameter shape with GetHardwareSetup. Each call builds its own
        /// ObjectParameter, so the two methods never share parameter objects.
        /// </summary>
        public virtual ObjectResult<GetHardwareSetupPartNumbers_Result> GetHardwareSetupPartNumbers(Nullable<long> valID)
        {
            var valIDParameter = valID.HasValue ?
                new ObjectParameter("ValID", valID) :
                new ObjectParameter("ValID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetHardwareSetupPartNumbers_Result>("GetHardwareSetupPartNumbers", valIDParameter);
        }

        /// <summary>
        /// Parameterless, so no ObjectParameter is built and ExecuteFunction receives only the
        /// import name.
        /// </summary>
        public virtual ObjectResult<GetCyrerexlogs_Result> GetCyrerexlogs()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCyrerexlogs_Result>("GetCyrerexlogs");
        }

        /// <summary>
        /// The installation type is a short. The null case uses typeof(short), so the typed null
        /// still matches the import's declared parameter type. GetTimeInstallationFileUpdated uses
        /// the same argument shape.
        /// </summary>
        public virtual ObjectResult<GetInstallationFile_Result> GetInstallationFile(Nullable<short> vAlInstallationType)
        {
            var vAlInstallationTypeParameter = vAlInstallationType.HasValue ?
                new ObjectParameter("VAlInstallationType", vAlInstallationType) :
                new ObjectParameter("VAlInstallationType", typeof(short));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetInstallationFile_Result>("GetInstallationFile", vAlInstallationTypeParameter);
        }

        /// <summary>
        /// Returns GetLicenseHistoryForUnits_Result rows for one hardware id, with the usual typed
        /// null when no id is given.
        /// </summary>
        public virtual ObjectResult<GetLicenseHistoryForUnits_Result> GetLicenseHistoryForUnits(Nullable<long> valHardwareID)
        {
            var valHardwareIDParameter = valHardwareID.HasValue ?
                new ObjectParameter("ValHardwareID", valHardwareID) :
                new ObjectParameter("ValHardwareID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetLicenseHistoryForUnits_Result>("GetLicenseHistoryForUnits", valHardwareIDParameter);
        }

        /// <summary>
        /// Unlike the ObjectResult methods, this calls the non-generic ExecuteFunction. That
        /// overload runs the import and returns an int count of affected rows. Any rows the import
        /// produces are neither materialized nor handed to the caller.
        /// </summary>
        public virtual int GetLicensesForCompany(Nullable<long> valCompanyID)
        {
            var valCompanyIDParameter = valCompanyID.HasValue ?
                new ObjectParameter("ValCompanyID", valCompanyID) :
                new ObjectParameter("ValCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetLicensesForCompany", valCompanyIDParameter);
        }

        /// <summary>
        /// Identical to GetLicensesForCompany apart from the import name. It likewise returns only
        /// the count from ExecuteFunction.
        /// </summary>
        public virtual int GetLicensesForCompany2(Nullable<long> valCompanyID)
        {
            var valCompanyIDParameter = valCompanyID.HasValue ?
                new ObjectParameter("ValCompanyID", valCompanyID) :
                new ObjectParameter("ValCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetLicensesForCompany2", valCompanyIDParameter);
        }

        /// <summary>
        /// Third variant with the same ValCompanyID parameter and the same int return. Only the
        /// import name passed to ExecuteFunction differs.
        /// </summary>
        public virtual int GetLicensesForCompany3(Nullable<long> valCompanyID)
        {
            var valCompanyIDParameter = valCompanyID.HasValue ?
                new ObjectParameter("ValCompanyID", valCompanyID) :
                new ObjectParameter("ValCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetLicensesForCompany3", valCompanyIDParameter);
        }

        /// <summary>
        /// Parameterless. The result type carries whatever columns the import yields, materialized
        /// per row.
        /// </summary>
        public virtual ObjectResult<GetLocalPathAndBytesSoftwareUpdateMachineControlFiles_Result> GetLocalPathAndBytesSoftwareUpdateMachineControlFiles()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetLocalPathAndBytesSoftwareUpdateMachineControlFiles_Result>("GetLocalPathAndBytesSoftwareUpdateMachineControlFiles");
        }

        /// <summary>
        /// Each row is materialized as a string, so a database null arrives as a null string
        /// element. An empty result means the import produced no rows.
        /// </summary>
        public virtual ObjectResult<string> GetLocalPathWithFileNameZalriViaOffice()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetLocalPathWithFileNameZalriViaOffice");
        }

        /// <summary>
        /// Same pattern as GetLocalPathWithFileNameZalriViaOffice, but against a different import.
        /// Its string rows need the same empty and null checks.
        /// </summary>
        public virtual ObjectResult<string> GetLocalPathWithFileNameMachineControl()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetLocalPathWithFileNameMachineControl");
        }

        /// <summary>
        /// Returns GetManualFileFromID_Result rows for one manual id, with null sent as a typed
        /// long null.
        /// </summary>
        public virtual ObjectResult<GetManualFileFromID_Result> GetManualFileFromID(Nullable<long> vALManualID)
        {
            var vALManualIDParameter = vALManualID.HasValue ?
                new ObjectParameter("VALManualID", vALManualID) :
                new ObjectParameter("VALManualID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetManualFileFromID_Result>("GetManualFileFromID", vALManualIDParameter);
        }

        /// <summary>
        /// Each row's value is materialized as a byte array, so every body is held fully in memory
        /// once enumerated. A null column yields a null array element.
        /// </summary>
        public virtual ObjectResult<byte[]> GetMessageBodyFromID(Nullable<long> valMessageID)
        {
            var valMessageIDParameter = valMessageID.HasValue ?
                new ObjectParameter("ValMessageID", valMessageID) :
                new ObjectParameter("ValMessageID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetMessageBodyFromID", valMessageIDParameter);
        }

        /// <summary>
        /// Looks up GetMessageFromID_Result rows by VALID. GetPlanFileByteArray,
        /// GetPlanUploadedTime and GetPositionSystemFromID use the same parameter name.
        /// </summary>
        public virtual ObjectResult<GetMessageFromID_Result> GetMessageFromID(Nullable<long> vALID)
        {
            var vALIDParameter = vALID.HasValue ?
                new ObjectParameter("VALID", vALID) :
                new ObjectParameter("VALID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMessageFromID_Result>("GetMessageFromID", vALIDParameter);
        }

        /// <summary>
        /// Returns only the count from the non-generic ExecuteFunction, not any subject rows the
        /// import may produce.
        /// </summary>
        public virtual int GetMessageSubjectsForUser(Nullable<long> vALUserID)
        {
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetMessageSubjectsForUser", vALUserIDParameter);
        }

        /// <summary>
        /// The two ids are wrapped independently, so either one may be null while the other carries
        /// a value. They are passed in user-then-machine order.
        /// </summary>
        public virtual int GetMessageSubjectsForUserAndMachines(Nullable<long> vALUserID, Nullable<long> vALMachineID)
        {
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            var vALMachineIDParameter = vALMachineID.HasValue ?
                new ObjectParameter("VALMachineID", vALMachineID) :
                new ObjectParameter("VALMachineID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetMessageSubjectsForUserAndMachines", vALUserIDParameter, vALMachineIDParameter);
        }

        /// <summary>
        /// Int-returning like the other non-generic calls. The value is the ExecuteFunction count,
        /// not a list of messages.
        /// </summary>
        public virtual int GetNewMessagesForUser(Nullable<long> valUserID)
        {
            var valUserIDParameter = valUserID.HasValue ?
                new ObjectParameter("ValUserID", valUserID) :
                new ObjectParameter("ValUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetNewMessagesForUser", valUserIDParameter);
        }

        /// <summary>
        /// Two independent parameters. Passing null for the machine id sends a database null for
        /// that parameter alone, while the user id is still sent.
        /// </summary>
        public virtual int GetNewMessagesForUserAndMachines(Nullable<long> valUserID, Nullable<long> vAlMachineID)
        {
            var valUserIDParameter = valUserID.HasValue ?
                new ObjectParameter("ValUserID", valUserID) :
                new ObjectParameter("ValUserID", typeof(long));
    
            var vAlMachineIDParameter = vAlMachineID.HasValue ?
                new ObjectParameter("VAlMachineID", vAlMachineID) :
                new ObjectParameter("VAlMachineID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetNewMessagesForUserAndMachines", valUserIDParameter, vAlMachineIDParameter);
        }

        /// <summary>
        /// Both ids are optional, each becoming a typed long null when absent. Each row comes back
        /// as a string.
        /// </summary>
        public virtual ObjectResult<string> GetNewsBody(Nullable<long> valDealerNewsID, Nullable<long> valDealerUserID)
        {
            var valDealerNewsIDParameter = valDealerNewsID.HasValue ?
                new ObjectParameter("ValDealerNewsID", valDealerNewsID) :
                new ObjectParameter("ValDealerNewsID", typeof(long));
    
            var valDealerUserIDParameter = valDealerUserID.HasValue ?
                new ObjectParameter("ValDealerUserID", valDealerUserID) :
                new ObjectParameter("ValDealerUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetNewsBody", valDealerNewsIDParameter, valDealerUserIDParameter);
        }

        /// <summary>
        /// Returns the count reported by ExecuteFunction for the GetNumberOfMessagesForUser import.
        /// Rows it might select are not read.
        /// </summary>
        public virtual int GetNumberOfMessagesForUser(Nullable<long> valUserID)
        {
            var valUserIDParameter = valUserID.HasValue ?
                new ObjectParameter("ValUserID", valUserID) :
                new ObjectParameter("ValUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetNumberOfMessagesForUser", valUserIDParameter);
        }

        /// <summary>
        /// Takes a user id and a machine id, each with its own null handling. The result is the
        /// ExecuteFunction count.
        /// </summary>
        public virtual int GetNumberOfNewMessagesForUsersAndMachines(Nullable<long> valUserID, Nullable<long> valMachineID)
        {
            var valUserIDParameter = valUserID.HasValue ?
                new ObjectParameter("ValUserID", valUserID) :
                new ObjectParameter("ValUserID", typeof(long));
    
            var valMachineIDParameter = valMachineID.HasValue ?
                new ObjectParameter("ValMachineID", valMachineID) :
                new ObjectParameter("ValMachineID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetNumberOfNewMessagesForUsersAndMachines", valUserIDParameter, valMachineIDParameter);
        }

        /// <summary>
        /// Single user id parameter. Like the other int methods, it yields only ExecuteFunction's
        /// count.
        /// </summary>
        public virtual int GetNumberOfNewNewsForUsers(Nullable<long> valUserID)
        {
            var valUserIDParameter = valUserID.HasValue ?
                new ObjectParameter("ValUserID", valUserID) :
                new ObjectParameter("ValUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetNumberOfNewNewsForUsers", valUserIDParameter);
        }

        /// <summary>
        /// Each row is materialized as int?, so a database null surfaces as a null element. The
        /// caller must also handle an empty result.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> GetNumberOfSites(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("GetNumberOfSites", vALCompanyIDParameter);
        }

        /// <summary>
        /// Returns GetOneBenchmark_Result rows for one site id. The name does not limit the row
        /// count here; any limit comes from the import.
        /// </summary>
        public virtual ObjectResult<GetOneBenchmark_Result> GetOneBenchmark(Nullable<long> valSiteID)
        {
            var valSiteIDParameter = valSiteID.HasValue ?
                new ObjectParameter("ValSiteID", valSiteID) :
                new ObjectParameter("ValSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetOneBenchmark_Result>("GetOneBenchmark", valSiteIDParameter);
        }

        /// <summary>
        /// Each row is a byte array, with a null column giving a null element. All bytes for a row
        /// are loaded when that row is enumerated.
        /// </summary>
        public virtual ObjectResult<byte[]> GetPlanFileByteArray(Nullable<long> vALID)
        {
            var vALIDParameter = vALID.HasValue ?
                new ObjectParameter("VALID", vALID) :
                new ObjectParameter("VALID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetPlanFileByteArray", vALIDParameter);
        }

        /// <summary>
        /// The string is passed through as one parameter, with no splitting or validation in this
        /// method. Only a null reference becomes a typed string null; an empty string is sent as an
        /// empty string.
        /// </summary>
        public virtual ObjectResult<GetPlansByteArray_Result> GetPlansByteArray(string commaSeperatedMultiVal)
        {
            var commaSeperatedMultiValParameter = commaSeperatedMultiVal != null ?
                new ObjectParameter("CommaSeperatedMultiVal", commaSeperatedMultiVal) :
                new ObjectParameter("CommaSeperatedMultiVal", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetPlansByteArray_Result>("GetPlansByteArray", commaSeperatedMultiValParameter);
        }

        /// <summary>
        /// Returns GetPlanUploadedTime_Result rows for the id given as VALID.
        /// </summary>
        public virtual ObjectResult<GetPlanUploadedTime_Result> GetPlanUploadedTime(Nullable<long> vALID)
        {
            var vALIDParameter = vALID.HasValue ?
                new ObjectParameter("VALID", vALID) :
                new ObjectParameter("VALID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetPlanUploadedTime_Result>("GetPlanUploadedTime", vALIDParameter);
        }

        /// <summary>
        /// Returns GetPositionSystemFromID_Result rows. A missing id is sent as a typed long null.
        /// </summary>
        public virtual ObjectResult<GetPositionSystemFromID_Result> GetPositionSystemFromID(Nullable<long> vALID)
        {
            var vALIDParameter = vALID.HasValue ?
                new ObjectParameter("VALID", vALID) :
                new ObjectParameter("VALID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetPositionSystemFromID_Result>("GetPositionSystemFromID", vALIDParameter);
        }

        /// <summary>
        /// Each row is a long?, so callers must allow for null elements as well as an empty result.
        /// </summary>
        public virtual ObjectResult<Nullable<long>> GetReadMessagesForUser(Nullable<long> vAlUserID)
        {
            var vAlUserIDParameter = vAlUserID.HasValue ?
                new ObjectParameter("VAlUserID", vAlUserID) :
                new ObjectParameter("VAlUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("GetReadMessagesForUser", vAlUserIDParameter);
        }

        /// <summary>
        /// Returns GetSite_Result rows for one site id.
        /// </summary>
        public virtual ObjectResult<GetSite_Result> GetSite(Nullable<long> vALSiteID)
        {
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetSite_Result>("GetSite", vALSiteIDParameter);
        }

        /// <summary>
        /// Two optional ids, each wrapped separately. Each row is materialized as a string,
        /// possibly null.
        /// </summary>
        public virtual ObjectResult<string> GetSiteNamesWhereFolderIsUsed(Nullable<long> vALFolderID, Nullable<long> vALFolderStructureID)
        {
            var vALFolderIDParameter = vALFolderID.HasValue ?
                new ObjectParameter("VALFolderID", vALFolderID) :
                new ObjectParameter("VALFolderID", typeof(long));
    
            var vALFolderStructureIDParameter = vALFolderStructureID.HasValue ?
                new ObjectParameter("VALFolderStructureID", vALFolderStructureID) :
                new ObjectParameter("VALFolderStructureID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetSiteNamesWhereFolderIsUsed", vALFolderIDParameter, vALFolderStructureIDParameter);
        }

        /// <summary>
        /// Parameterless. It returns GetSomeOverallInfo_Result rows.
        /// </summary>
        public virtual ObjectResult<GetSomeOverallInfo_Result> GetSomeOverallInfo()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetSomeOverallInfo_Result>("GetSomeOverallInfo");
        }

        /// <summary>
        /// The reference-type argument is checked against null rather than HasValue. A null country
        /// code becomes a typed string null, and any other string, including an empty one, is sent
        /// as given.
        /// </summary>
        public virtual ObjectResult<GetSomeOverallInfoEachCountry_Result> GetSomeOverallInfoEachCountry(string valCountryCode)
        {
            var valCountryCodeParameter = valCountryCode != null ?
                new ObjectParameter("ValCountryCode", valCountryCode) :
                new ObjectParameter("ValCountryCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetSomeOverallInfoEachCountry_Result>("GetSomeOverallInfoEachCountry", valCountryCodeParameter);
        }

        /// <summary>
        /// Takes a caller-built ObjectParameter instead of a value. This is how Entity Framework
        /// handles output parameters: the caller constructs the parameter with the import's name
        /// and type, calls this method, then reads the parameter's Value afterwards. The int
        /// returned is the ExecuteFunction count, not the time.
        /// </summary>
        public virtual int GetSystemUTCTime(ObjectParameter vALSysUTCDateTime)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetSystemUTCTime", vALSysUTCDateTime);
        }

        /// <summary>
        /// Returns the time as rows of DateTime? rather than through an output parameter, so no
        /// ObjectParameter is needed. A database null comes back as a null element.
        /// </summary>
        public virtual ObjectResult<Nullable<System.DateTime>> GetSystemUTCTime2()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.DateTime>>("GetSystemUTCTime2");
        }

        /// <summary>
        /// Same signature and materialization as GetSystemUTCTime2, against a different import
        /// name.
        /// </summary>
        public virtual ObjectResult<Nullable<System.DateTime>> GetSystemUTCTime3()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.DateTime>>("GetSystemUTCTime3");
        }

        /// <summary>
        /// Uses the same short parameter and typeof(short) null case as GetInstallationFile. Each
        /// row is a DateTime?.
        /// </summary>
        public virtual ObjectResult<Nullable<System.DateTime>> GetTimeInstallationFileUpdated(Nullable<short> vAlInstallationType)
        {
            var vAlInstallationTypeParameter = vAlInstallationType.HasValue ?
                new ObjectParameter("VAlInstallationType", vAlInstallationType) :
                new ObjectParameter("VAlInstallationType", typeof(short));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.DateTime>>("GetTimeInstallationFileUpdated", vAlInstallationTypeParameter);
        }

        /// <summary>
        /// Returns GetUserFromID_Result rows for one user id.
        /// </summary>
        public virtual ObjectResult<GetUserFromID_Result> GetUserFromID(Nullable<long> vALUserID)
        {
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetUserFromID_Result>("GetUserFromID", vALUserIDParameter);
        }

        /// <summary>
        /// Shares the VALUserID parameter with GetUserFromID but returns only string rows.
        /// </summary>
        public virtual ObjectResult<string> GetUserNameFromID(Nullable<long> vALUserID)
        {
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetUserNameFromID", vALUserIDParameter);
        }

        /// <summary>
        /// Returns GetUsersAndCompaniesThatHaveAccessToCompany_Result rows for the given company
        /// id, which may be null.
        /// </summary>
        public virtual ObjectResult<GetUsersAndCompaniesThatHaveAccessToCompany_Result> GetUsersAndCompaniesThatHaveAccessToCompany(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetUsersAndCompaniesThatHaveAccessToCompany_Result>("GetUsersAndCompaniesThatHaveAccessToCompany", vALCompanyIDParameter);
        }

        /// <summary>
        /// Parameterless import whose rows are materialized as strings. Callers must handle an
        /// empty sequence and null elements.
        /// </summary>
        public virtual ObjectResult<string> GetVersionNumberFromMainFileZalriViaOffice()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetVersionNumberFromMainFileZalriViaOffice");
        }

        /// <summary>
        /// Same string-row pattern as GetVersionNumberFromMainFileZalriViaOffice, with a different
        /// import name.
        /// </summary>
        public virtual ObjectResult<string> GetVersionNumbersZalriViaOfficeUpdateMSI()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetVersionNumbersZalriViaOfficeUpdateMSI");
        }

        /// <summary>
        /// Parameterless string-row import. Like the other ObjectResult methods, its result can be
        /// enumerated only once.
        /// </summary>
        public virtual ObjectResult<string> GetVersionNumberSoftwareUpdateZalriViaMachineControl()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetVersionNumberSoftwareUpdateZalriViaMachineControl");
        }
    }
}
