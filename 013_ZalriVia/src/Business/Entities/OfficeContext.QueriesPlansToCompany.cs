/*
 * Exposes stored procedures on the Entity Framework context as typed methods. Each method turns
 * its arguments into ObjectParameter objects and passes them, with a function-import name, to the
 * underlying ObjectContext. A nullable argument with no value, or a null string, becomes a typed
 * parameter with no value, so the procedure still receives a correctly typed NULL. Methods with a
 * result type return an ObjectResult whose rows are read from the database as it is enumerated.
 * The int-returning methods return only the count that ExecuteFunction reports. No state is kept
 * between calls beyond the context itself.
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
        /// Runs the GetAllPlans2 import for one site and maps each row to GetAllPlans2_Result. The
        /// returned ObjectResult can be enumerated only once and keeps its data reader open until
        /// it is fully read or disposed. Callers that need the rows more than once, or after the
        /// context is gone, should copy them first, for example with ToList.
        /// </summary>
        public virtual ObjectResult<GetAllPlans2_Result> GetAllPlans2(Nullable<long> vALSiteID)
        {
            // With vALSiteID = 42 this builds a VALSiteID parameter holding 42. With null it
            // builds a parameter typed as long but holding no value, because there is no value for
            // EF to infer the type from.
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            // DbContext does not offer ExecuteFunction itself, so the context is cast to
            // IObjectContextAdapter to reach its ObjectContext. The name string must match a
            // function import in the model, otherwise the call fails at run time rather than at
            // compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllPlans2_Result>("GetAllPlans2", vALSiteIDParameter);
        }
    
        /// <summary>
        /// Takes the same single site id as GetAllPlans2, but calls a different import and maps
        /// rows to GetAllPlansWithFolderStructure_Result.
        /// </summary>
        public virtual ObjectResult<GetAllPlansWithFolderStructure_Result> GetAllPlansWithFolderStructure(Nullable<long> vALSiteID)
        {
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllPlansWithFolderStructure_Result>("GetAllPlansWithFolderStructure", vALSiteIDParameter);
        }
    
        /// <summary>
        /// Argument handling is identical to GetAllPlansWithFolderStructure; only the import name
        /// and the result type differ. These two must stay paired, because a result type that does
        /// not fit the import's columns fails when rows are materialized.
        /// </summary>
        public virtual ObjectResult<GetAllPlansWithFolderStructure2_Result> GetAllPlansWithFolderStructure2(Nullable<long> vALSiteID)
        {
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllPlansWithFolderStructure2_Result>("GetAllPlansWithFolderStructure2", vALSiteIDParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so no parameters are passed and every row the import yields is
        /// returned.
        /// </summary>
        public virtual ObjectResult<GetAllSensors_Result> GetAllSensors()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllSensors_Result>("GetAllSensors");
        }
    
        /// <summary>
        /// Returns an int, not rows. The non-generic ExecuteFunction reports the number of rows
        /// affected, so any rows the procedure selects never reach the caller through this method.
        /// </summary>
        public virtual int GetAllSitesWhereUserHaveAccessrights(Nullable<long> vALCompanyID, Nullable<long> vALUserID)
        {
            // Each id is converted independently, so either, both or neither may be sent as NULL.
            // For example, company 7 with a null user sends VALCompanyID = 7 and a long-typed
            // empty VALUserID.
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetAllSitesWhereUserHaveAccessrights", vALCompanyIDParameter, vALUserIDParameter);
        }
    
        /// <summary>
        /// Takes the same two ids as GetAllSitesWhereUserHaveAccessrights. It uses the generic
        /// ExecuteFunction, so selected rows are materialized as
        /// GetAllSitesWhereUserHaveAccessrightsInMachineControl_Result objects instead of being
        /// reduced to a count.
        /// </summary>
        public virtual ObjectResult<GetAllSitesWhereUserHaveAccessrightsInMachineControl_Result> GetAllSitesWhereUserHaveAccessrightsInMachineControl(Nullable<long> vALCompanyID, Nullable<long> vALUserID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllSitesWhereUserHaveAccessrightsInMachineControl_Result>("GetAllSitesWhereUserHaveAccessrightsInMachineControl", vALCompanyIDParameter, vALUserIDParameter);
        }
    
        /// <summary>
        /// Maps to an import without a result type. Like GetAllSitesWhereUserHaveAccessrights, it
        /// hands back only the affected-row count that ExecuteFunction reports.
        /// </summary>
        public virtual int GetAllSitesWhereUserHaveAccessrightsInMachineControl2(Nullable<long> vALCompanyID, Nullable<long> vALUserID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            // The two parameters go in the same order as for the other access-rights imports:
            // company first, then user.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetAllSitesWhereUserHaveAccessrightsInMachineControl2", vALCompanyIDParameter, vALUserIDParameter);
        }
    
        /// <summary>
        /// Row-returning counterpart of the variant above, with the same company and user
        /// parameters. Rows map to GetAllSitesWhereUserHaveAccessrightsInMachineControl3_Result.
        /// </summary>
        public virtual ObjectResult<GetAllSitesWhereUserHaveAccessrightsInMachineControl3_Result> GetAllSitesWhereUserHaveAccessrightsInMachineControl3(Nullable<long> vALCompanyID, Nullable<long> vALUserID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllSitesWhereUserHaveAccessrightsInMachineControl3_Result>("GetAllSitesWhereUserHaveAccessrightsInMachineControl3", vALCompanyIDParameter, vALUserIDParameter);
        }
    
        /// <summary>
        /// Parameterless call whose rows map to GetAllSoftwareUpdateZalriViaOfficeFiles_Result.
        /// Enumerating the result runs the query against the open connection.
        /// </summary>
        public virtual ObjectResult<GetAllSoftwareUpdateZalriViaOfficeFiles_Result> GetAllSoftwareUpdateZalriViaOfficeFiles()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllSoftwareUpdateZalriViaOfficeFiles_Result>("GetAllSoftwareUpdateZalriViaOfficeFiles");
        }
    
        /// <summary>
        /// Parameterless like the method above, but calls a separate import with its own result
        /// type.
        /// </summary>
        public virtual ObjectResult<GetAllSoftwareUpdateMachineControlFiles_Result> GetAllSoftwareUpdateMachineControlFiles()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllSoftwareUpdateMachineControlFiles_Result>("GetAllSoftwareUpdateMachineControlFiles");
        }
    
        /// <summary>
        /// Sends one company id. A null id becomes a long-typed parameter with no value rather than
        /// being left out, so the import always receives its VALCompanyID parameter.
        /// </summary>
        public virtual ObjectResult<GetAllUsersInCompany_Result> GetAllUsersInCompany(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllUsersInCompany_Result>("GetAllUsersInCompany", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// The parameter string here is ValSiteID, not VALSiteID as in the plan methods. The string
        /// is what EF matches against the import's declared parameter, so keep each spelling as
        /// written when editing.
        /// </summary>
        public virtual ObjectResult<GetAllUsersOnSite_Result> GetAllUsersOnSite(Nullable<long> valSiteID)
        {
            var valSiteIDParameter = valSiteID.HasValue ?
                new ObjectParameter("ValSiteID", valSiteID) :
                new ObjectParameter("ValSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllUsersOnSite_Result>("GetAllUsersOnSite", valSiteIDParameter);
        }
    
        /// <summary>
        /// Takes a company id and a user id, both nullable, converted one by one before the call.
        /// Rows map to GetAllUsersWhereUserHaveAccessrights_Result.
        /// </summary>
        public virtual ObjectResult<GetAllUsersWhereUserHaveAccessrights_Result> GetAllUsersWhereUserHaveAccessrights(Nullable<long> vALCompanyID, Nullable<long> vALUserID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllUsersWhereUserHaveAccessrights_Result>("GetAllUsersWhereUserHaveAccessrights", vALCompanyIDParameter, vALUserIDParameter);
        }
    
        /// <summary>
        /// Same two parameters as GetAllUsersWhereUserHaveAccessrights, but the import and the
        /// result type are separate. A change to one does not carry over to the other.
        /// </summary>
        public virtual ObjectResult<GetAllUsersWhereUserHaveAccessrights2_Result> GetAllUsersWhereUserHaveAccessrights2(Nullable<long> vALCompanyID, Nullable<long> vALUserID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllUsersWhereUserHaveAccessrights2_Result>("GetAllUsersWhereUserHaveAccessrights2", vALCompanyIDParameter, vALUserIDParameter);
        }
    
        /// <summary>
        /// Each result row is read as a single binary value, so the caller gets a sequence of byte
        /// arrays rather than one array. If no row matches, the sequence is simply empty.
        /// </summary>
        public virtual ObjectResult<byte[]> GetAttachmentData(Nullable<long> valDealerNewsID, string valAttachmentName)
        {
            var valDealerNewsIDParameter = valDealerNewsID.HasValue ?
                new ObjectParameter("ValDealerNewsID", valDealerNewsID) :
                new ObjectParameter("ValDealerNewsID", typeof(long));
    
            // Strings are reference types, so the test is against null instead of HasValue. A null
            // name becomes a string-typed parameter with no value, and any other string is sent as
            // given.
            var valAttachmentNameParameter = valAttachmentName != null ?
                new ObjectParameter("ValAttachmentName", valAttachmentName) :
                new ObjectParameter("ValAttachmentName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetAttachmentData", valDealerNewsIDParameter, valAttachmentNameParameter);
        }
    
        /// <summary>
        /// Each result row yields one string. The caller enumerates the names for one dealer-news
        /// id, and an id with no rows gives an empty sequence.
        /// </summary>
        public virtual ObjectResult<string> GetAttachmentNames(Nullable<long> valDealerNewsID)
        {
            var valDealerNewsIDParameter = valDealerNewsID.HasValue ?
                new ObjectParameter("ValDealerNewsID", valDealerNewsID) :
                new ObjectParameter("ValDealerNewsID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetAttachmentNames", valDealerNewsIDParameter);
        }
    
        /// <summary>
        /// Looks up by a single backup id sent as VALBackUpID. The spelling differs from the
        /// ValBackupID used by GetBackupFilesSelected, and each string must stay as the import
        /// declares it.
        /// </summary>
        public virtual ObjectResult<GetBackUp_Result> GetBackUp(Nullable<long> vALBackUpID)
        {
            var vALBackUpIDParameter = vALBackUpID.HasValue ?
                new ObjectParameter("VALBackUpID", vALBackUpID) :
                new ObjectParameter("VALBackUpID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBackUp_Result>("GetBackUp", vALBackUpIDParameter);
        }
    
        /// <summary>
        /// Combines a long serial number with a file name. Each argument is null-checked on its
        /// own, so a missing file name still sends the serial number.
        /// </summary>
        public virtual ObjectResult<GetBackupFileSingleMachine_Result> GetBackupFileSingleMachine(Nullable<long> vALCoordinatorSerialNumber, string vALFileName)
        {
            var vALCoordinatorSerialNumberParameter = vALCoordinatorSerialNumber.HasValue ?
                new ObjectParameter("VALCoordinatorSerialNumber", vALCoordinatorSerialNumber) :
                new ObjectParameter("VALCoordinatorSerialNumber", typeof(long));
    
            // A null file name is sent as a string-typed parameter with no value, not as an empty
            // text.
            var vALFileNameParameter = vALFileName != null ?
                new ObjectParameter("VALFileName", vALFileName) :
                new ObjectParameter("VALFileName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBackupFileSingleMachine_Result>("GetBackupFileSingleMachine", vALCoordinatorSerialNumberParameter, vALFileNameParameter);
        }
    
        /// <summary>
        /// Returns raw bytes, one array per result row, for a backup id and file name. The
        /// arguments are prepared like those of GetByteArrayBackUpFile but go to a different
        /// import.
        /// </summary>
        public virtual ObjectResult<byte[]> GetBackupFilesSelected(Nullable<long> valBackupID, string valFileName)
        {
            var valBackupIDParameter = valBackupID.HasValue ?
                new ObjectParameter("ValBackupID", valBackupID) :
                new ObjectParameter("ValBackupID", typeof(long));
    
            var valFileNameParameter = valFileName != null ?
                new ObjectParameter("ValFileName", valFileName) :
                new ObjectParameter("ValFileName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetBackupFilesSelected", valBackupIDParameter, valFileNameParameter);
        }
    
        /// <summary>
        /// Takes a single id sent as ValID, and rows map to GetBenchmarkAccuracy_Result.
        /// </summary>
        public virtual ObjectResult<GetBenchmarkAccuracy_Result> GetBenchmarkAccuracy(Nullable<long> valID)
        {
            var valIDParameter = valID.HasValue ?
                new ObjectParameter("ValID", valID) :
                new ObjectParameter("ValID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBenchmarkAccuracy_Result>("GetBenchmarkAccuracy", valIDParameter);
        }
    
        /// <summary>
        /// Sends the same ValID parameter as GetBenchmarkAccuracy but calls a separate import with
        /// its own result type.
        /// </summary>
        public virtual ObjectResult<GetBenchmarkAccuracyFromID_Result> GetBenchmarkAccuracyFromID(Nullable<long> valID)
        {
            var valIDParameter = valID.HasValue ?
                new ObjectParameter("ValID", valID) :
                new ObjectParameter("ValID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBenchmarkAccuracyFromID_Result>("GetBenchmarkAccuracyFromID", valIDParameter);
        }
    
        /// <summary>
        /// The machine name comes before the machine id in both the C# signature and the parameter
        /// array. Callers pass arguments by position, so swapping them would not compile because
        /// their types differ.
        /// </summary>
        public virtual ObjectResult<GetBenchmarkAccuracyFromMachineIDAndName_Result> GetBenchmarkAccuracyFromMachineIDAndName(string vAlMachineName, Nullable<long> vAlMachineID)
        {
            var vAlMachineNameParameter = vAlMachineName != null ?
                new ObjectParameter("VAlMachineName", vAlMachineName) :
                new ObjectParameter("VAlMachineName", typeof(string));
    
            var vAlMachineIDParameter = vAlMachineID.HasValue ?
                new ObjectParameter("VAlMachineID", vAlMachineID) :
                new ObjectParameter("VAlMachineID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBenchmarkAccuracyFromMachineIDAndName_Result>("GetBenchmarkAccuracyFromMachineIDAndName", vAlMachineNameParameter, vAlMachineIDParameter);
        }
    
        /// <summary>
        /// Extends the name-and-id lookup with a site id. All three arguments are converted
        /// separately, so any of them can be NULL independently of the others.
        /// </summary>
        public virtual ObjectResult<GetBenchmarkAccuracyFromMachineIDAndNameAndSiteID_Result> GetBenchmarkAccuracyFromMachineIDAndNameAndSiteID(string vAlMachineName, Nullable<long> vAlMachineID, Nullable<long> vALSiteID)
        {
            var vAlMachineNameParameter = vAlMachineName != null ?
                new ObjectParameter("VAlMachineName", vAlMachineName) :
                new ObjectParameter("VAlMachineName", typeof(string));
    
            var vAlMachineIDParameter = vAlMachineID.HasValue ?
                new ObjectParameter("VAlMachineID", vAlMachineID) :
                new ObjectParameter("VAlMachineID", typeof(long));
    
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            // The three parameters are passed to the import in name, machine id, site id order.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBenchmarkAccuracyFromMachineIDAndNameAndSiteID_Result>("GetBenchmarkAccuracyFromMachineIDAndNameAndSiteID", vAlMachineNameParameter, vAlMachineIDParameter, vALSiteIDParameter);
        }
    
        /// <summary>
        /// Takes a company id whose parameter string is spelled VAlCompanyID. That spelling differs
        /// from VALCompanyID elsewhere and must stay as the import declares it.
        /// </summary>
        public virtual ObjectResult<GetBenchmarkAccuracys_Result> GetBenchmarkAccuracys(Nullable<long> vAlCompanyID)
        {
            var vAlCompanyIDParameter = vAlCompanyID.HasValue ?
                new ObjectParameter("VAlCompanyID", vAlCompanyID) :
                new ObjectParameter("VAlCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBenchmarkAccuracys_Result>("GetBenchmarkAccuracys", vAlCompanyIDParameter);
        }
    
        /// <summary>
        /// Like GetBackupFilesSelected, this returns one byte array per row for a backup id and
        /// file name, but it uses the VAL-prefixed parameter names and its own import.
        /// </summary>
        public virtual ObjectResult<byte[]> GetByteArrayBackUpFile(Nullable<long> vALBackUpID, string vALFileName)
        {
            var vALBackUpIDParameter = vALBackUpID.HasValue ?
                new ObjectParameter("VALBackUpID", vALBackUpID) :
                new ObjectParameter("VALBackUpID", typeof(long));
    
            var vALFileNameParameter = vALFileName != null ?
                new ObjectParameter("VALFileName", vALFileName) :
                new ObjectParameter("VALFileName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetByteArrayBackUpFile", vALBackUpIDParameter, vALFileNameParameter);
        }
    
        /// <summary>
        /// Sends a nullable serial number as a long parameter. Rows map to GetCase_Result.
        /// </summary>
        public virtual ObjectResult<GetCase_Result> GetCase(Nullable<long> valSerialNumber)
        {
            var valSerialNumberParameter = valSerialNumber.HasValue ?
                new ObjectParameter("ValSerialNumber", valSerialNumber) :
                new ObjectParameter("ValSerialNumber", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCase_Result>("GetCase", valSerialNumberParameter);
        }
    
        /// <summary>
        /// Takes a case number and returns rows of GetCaseNumberCoorSerial_Result. A null case
        /// number is sent as a typed NULL.
        /// </summary>
        public virtual ObjectResult<GetCaseNumberCoorSerial_Result> GetCaseNumberCoorSerial(Nullable<long> valCaseNumber)
        {
            var valCaseNumberParameter = valCaseNumber.HasValue ?
                new ObjectParameter("ValCaseNumber", valCaseNumber) :
                new ObjectParameter("ValCaseNumber", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCaseNumberCoorSerial_Result>("GetCaseNumberCoorSerial", valCaseNumberParameter);
        }
    
        /// <summary>
        /// Returns only the affected-row count from the non-generic ExecuteFunction, so no
        /// code-list rows reach the caller through this method.
        /// </summary>
        public virtual int GetCodeList(Nullable<long> valSiteID)
        {
            var valSiteIDParameter = valSiteID.HasValue ?
                new ObjectParameter("ValSiteID", valSiteID) :
                new ObjectParameter("ValSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetCodeList", valSiteIDParameter);
        }
    
        /// <summary>
        /// The parameter string is ValSiteId, with a lowercase d, unlike ValSiteID in GetCodeList.
        /// Each must match its own import.
        /// </summary>
        public virtual int GetCodeListChanged(Nullable<long> valSiteId)
        {
            var valSiteIdParameter = valSiteId.HasValue ?
                new ObjectParameter("ValSiteId", valSiteId) :
                new ObjectParameter("ValSiteId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetCodeListChanged", valSiteIdParameter);
        }
    
        /// <summary>
        /// A row-returning lookup by code-list id. Rows map to GetCodeListFromID_Result.
        /// </summary>
        public virtual ObjectResult<GetCodeListFromID_Result> GetCodeListFromID(Nullable<long> vALCodeListID)
        {
            var vALCodeListIDParameter = vALCodeListID.HasValue ?
                new ObjectParameter("VALCodeListID", vALCodeListID) :
                new ObjectParameter("VALCodeListID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCodeListFromID_Result>("GetCodeListFromID", vALCodeListIDParameter);
        }
    
        /// <summary>
        /// The int returned is the affected-row count from ExecuteFunction, not a value read from a
        /// result row.
        /// </summary>
        public virtual int GetCodeListID(Nullable<long> valSiteID)
        {
            var valSiteIDParameter = valSiteID.HasValue ?
                new ObjectParameter("ValSiteID", valSiteID) :
                new ObjectParameter("ValSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetCodeListID", valSiteIDParameter);
        }
    
        /// <summary>
        /// Sends one plan id and maps each returned row to GetCommentsToPlanFile_Result. A plan
        /// with no rows gives an empty result.
        /// </summary>
        public virtual ObjectResult<GetCommentsToPlanFile_Result> GetCommentsToPlanFile(Nullable<long> vALPlanID)
        {
            var vALPlanIDParameter = vALPlanID.HasValue ?
                new ObjectParameter("VALPlanID", vALPlanID) :
                new ObjectParameter("VALPlanID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCommentsToPlanFile_Result>("GetCommentsToPlanFile", vALPlanIDParameter);
        }
    
        /// <summary>
        /// Passes the name text as given. Any matching is done by the import; this method only
        /// null-checks the argument.
        /// </summary>
        public virtual ObjectResult<GetCompaniesFromName_Result> GetCompaniesFromName(string vALName)
        {
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCompaniesFromName_Result>("GetCompaniesFromName", vALNameParameter);
        }
    
        /// <summary>
        /// Takes only a user id, with no company id, and maps rows to
        /// GetCompaniesWhereUserHaveCompanyAccessRights_Result.
        /// </summary>
        public virtual ObjectResult<GetCompaniesWhereUserHaveCompanyAccessRights_Result> GetCompaniesWhereUserHaveCompanyAccessRights(Nullable<long> vALUserID)
        {
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCompaniesWhereUserHaveCompanyAccessRights_Result>("GetCompaniesWhereUserHaveCompanyAccessRights", vALUserIDParameter);
        }
    
        /// <summary>
        /// Uses the non-generic ExecuteFunction, so the caller receives the affected-row count
        /// rather than any ids the import selects.
        /// </summary>
        public virtual int GetCompanyAndParentCompaniesIds(Nullable<long> valCompanyID)
        {
            var valCompanyIDParameter = valCompanyID.HasValue ?
                new ObjectParameter("ValCompanyID", valCompanyID) :
                new ObjectParameter("ValCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetCompanyAndParentCompaniesIds", valCompanyIDParameter);
        }
    
        /// <summary>
        /// Takes one company id and maps each row to a full GetCompanyAndSubCompanies_Result.
        /// </summary>
        public virtual ObjectResult<GetCompanyAndSubCompanies_Result> GetCompanyAndSubCompanies(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCompanyAndSubCompanies_Result>("GetCompanyAndSubCompanies", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// Each row holds a single nullable long, so the caller enumerates ids, any of which may be
        /// null. For example, three rows give three elements.
        /// </summary>
        public virtual ObjectResult<Nullable<long>> GetCompanyAndSubCompaniesID(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("GetCompanyAndSubCompaniesID", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// Takes one company id and returns an ObjectResult. A caller wanting one company
        /// enumerates it, for example with FirstOrDefault, which yields null when no row comes
        /// back.
        /// </summary>
        public virtual ObjectResult<GetCompanyFromID_Result> GetCompanyFromID(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCompanyFromID_Result>("GetCompanyFromID", vALCompanyIDParameter);
        }
    }
}
