/*
 * Exposes several database function imports as typed methods on an Entity Framework 6 context,
 * covering user updates, file uploads and a few single-ID lookups. Each method turns its arguments
 * into ObjectParameter instances, then passes them by function name to ExecuteFunction on the
 * ObjectContext that sits behind this DbContext. A null argument still yields a parameter that
 * carries only its CLR type, so the database receives a null rather than losing the parameter. The
 * methods keep no state of their own and need no call order. The int-returning methods report what
 * ExecuteFunction returns for the command, and the ObjectResult methods yield a sequence of
 * nullable ints.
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
        /// Runs the UpdateUser function import with twenty-six values, eleven strings followed by
        /// nullable numbers and flags, and returns the int that ExecuteFunction reports. The
        /// argument order here does not have to match the order the database expects, because each
        /// ObjectParameter carries its own name. The parameter named VAlUSerID keeps that exact
        /// spelling, because EF matches these strings against the parameter names declared in the
        /// model.
        /// </summary>
        public virtual int UpdateUser(string vALFirstName, string vALFamilyName, string vALAddressLineOne, string vALAddressLineTwo, string vALAddressLineThree, string vALCountry, string vALEMail, string vALOfficePhoneNumber, string vALCellPhoneNumber, string vALUsername, string vALPassword, Nullable<long> vALCompanyID, Nullable<short> vALUserType, Nullable<bool> vALAdministrativeContactPerson, Nullable<bool> vALTechnicalContactPerson, Nullable<long> vALNumberOfTimesLoggedIn, Nullable<bool> vALDeleted, Nullable<bool> vALSitesAdministration, Nullable<bool> vALUploadPlanFiles, Nullable<bool> vALUserAdministration, Nullable<bool> vALCompanyAdministration, Nullable<bool> vALUpdatesAdministration, Nullable<bool> vALUploadDocumentation, Nullable<bool> vALReadFiles, Nullable<long> vAlUSerID, Nullable<long> vALAccessRightsID)
        {
            // Every string argument follows this pattern. For example, a null first name becomes
            // ObjectParameter("VALFirstName", typeof(string)) with no value, and EF sends that to
            // the database as null. An empty string is not null, so it is sent as an empty value.
            var vALFirstNameParameter = vALFirstName != null ?
                new ObjectParameter("VALFirstName", vALFirstName) :
                new ObjectParameter("VALFirstName", typeof(string));
    
            var vALFamilyNameParameter = vALFamilyName != null ?
                new ObjectParameter("VALFamilyName", vALFamilyName) :
                new ObjectParameter("VALFamilyName", typeof(string));
    
            var vALAddressLineOneParameter = vALAddressLineOne != null ?
                new ObjectParameter("VALAddressLineOne", vALAddressLineOne) :
                new ObjectParameter("VALAddressLineOne", typeof(string));
    
            var vALAddressLineTwoParameter = vALAddressLineTwo != null ?
                new ObjectParameter("VALAddressLineTwo", vALAddressLineTwo) :
                new ObjectParameter("VALAddressLineTwo", typeof(string));
    
            var vALAddressLineThreeParameter = vALAddressLineThree != null ?
                new ObjectParameter("VALAddressLineThree", vALAddressLineThree) :
                new ObjectParameter("VALAddressLineThree", typeof(string));
    
            var vALCountryParameter = vALCountry != null ?
                new ObjectParameter("VALCountry", vALCountry) :
                new ObjectParameter("VALCountry", typeof(string));
    
            var vALEMailParameter = vALEMail != null ?
                new ObjectParameter("VALEMail", vALEMail) :
                new ObjectParameter("VALEMail", typeof(string));
    
            var vALOfficePhoneNumberParameter = vALOfficePhoneNumber != null ?
                new ObjectParameter("VALOfficePhoneNumber", vALOfficePhoneNumber) :
                new ObjectParameter("VALOfficePhoneNumber", typeof(string));
    
            var vALCellPhoneNumberParameter = vALCellPhoneNumber != null ?
                new ObjectParameter("VALCellPhoneNumber", vALCellPhoneNumber) :
                new ObjectParameter("VALCellPhoneNumber", typeof(string));
    
            var vALUsernameParameter = vALUsername != null ?
                new ObjectParameter("VALUsername", vALUsername) :
                new ObjectParameter("VALUsername", typeof(string));
    
            var vALPasswordParameter = vALPassword != null ?
                new ObjectParameter("VALPassword", vALPassword) :
                new ObjectParameter("VALPassword", typeof(string));
    
            // Every nullable value type follows this pattern, with HasValue in place of the null
            // check. For example, vALCompanyID = 42 yields a parameter holding 42, while
            // vALCompanyID = null yields a parameter typed as long with no value. The non-nullable
            // type is given because ObjectParameter needs a concrete parameter type.
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALUserTypeParameter = vALUserType.HasValue ?
                new ObjectParameter("VALUserType", vALUserType) :
                new ObjectParameter("VALUserType", typeof(short));
    
            var vALAdministrativeContactPersonParameter = vALAdministrativeContactPerson.HasValue ?
                new ObjectParameter("VALAdministrativeContactPerson", vALAdministrativeContactPerson) :
                new ObjectParameter("VALAdministrativeContactPerson", typeof(bool));
    
            var vALTechnicalContactPersonParameter = vALTechnicalContactPerson.HasValue ?
                new ObjectParameter("VALTechnicalContactPerson", vALTechnicalContactPerson) :
                new ObjectParameter("VALTechnicalContactPerson", typeof(bool));
    
            var vALNumberOfTimesLoggedInParameter = vALNumberOfTimesLoggedIn.HasValue ?
                new ObjectParameter("VALNumberOfTimesLoggedIn", vALNumberOfTimesLoggedIn) :
                new ObjectParameter("VALNumberOfTimesLoggedIn", typeof(long));
    
            var vALDeletedParameter = vALDeleted.HasValue ?
                new ObjectParameter("VALDeleted", vALDeleted) :
                new ObjectParameter("VALDeleted", typeof(bool));
    
            var vALSitesAdministrationParameter = vALSitesAdministration.HasValue ?
                new ObjectParameter("VALSitesAdministration", vALSitesAdministration) :
                new ObjectParameter("VALSitesAdministration", typeof(bool));
    
            var vALUploadPlanFilesParameter = vALUploadPlanFiles.HasValue ?
                new ObjectParameter("VALUploadPlanFiles", vALUploadPlanFiles) :
                new ObjectParameter("VALUploadPlanFiles", typeof(bool));
    
            var vALUserAdministrationParameter = vALUserAdministration.HasValue ?
                new ObjectParameter("VALUserAdministration", vALUserAdministration) :
                new ObjectParameter("VALUserAdministration", typeof(bool));
    
            var vALCompanyAdministrationParameter = vALCompanyAdministration.HasValue ?
                new ObjectParameter("VALCompanyAdministration", vALCompanyAdministration) :
                new ObjectParameter("VALCompanyAdministration", typeof(bool));
    
            var vALUpdatesAdministrationParameter = vALUpdatesAdministration.HasValue ?
                new ObjectParameter("VALUpdatesAdministration", vALUpdatesAdministration) :
                new ObjectParameter("VALUpdatesAdministration", typeof(bool));
    
            var vALUploadDocumentationParameter = vALUploadDocumentation.HasValue ?
                new ObjectParameter("VALUploadDocumentation", vALUploadDocumentation) :
                new ObjectParameter("VALUploadDocumentation", typeof(bool));
    
            var vALReadFilesParameter = vALReadFiles.HasValue ?
                new ObjectParameter("VALReadFiles", vALReadFiles) :
                new ObjectParameter("VALReadFiles", typeof(bool));
    
            // This name string uses the same casing as the method argument. A change to either the
            // casing or the spelling would stop EF from matching it to the model's parameter.
            var vAlUSerIDParameter = vAlUSerID.HasValue ?
                new ObjectParameter("VAlUSerID", vAlUSerID) :
                new ObjectParameter("VAlUSerID", typeof(long));
    
            var vALAccessRightsIDParameter = vALAccessRightsID.HasValue ?
                new ObjectParameter("VALAccessRightsID", vALAccessRightsID) :
                new ObjectParameter("VALAccessRightsID", typeof(long));
    
            // The cast to IObjectContextAdapter is how a DbContext exposes its underlying
            // ObjectContext, which owns ExecuteFunction. The function name must match a function
            // import in the model, or the call fails at run time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateUser", vALFirstNameParameter, vALFamilyNameParameter, vALAddressLineOneParameter, vALAddressLineTwoParameter, vALAddressLineThreeParameter, vALCountryParameter, vALEMailParameter, vALOfficePhoneNumberParameter, vALCellPhoneNumberParameter, vALUsernameParameter, vALPasswordParameter, vALCompanyIDParameter, vALUserTypeParameter, vALAdministrativeContactPersonParameter, vALTechnicalContactPersonParameter, vALNumberOfTimesLoggedInParameter, vALDeletedParameter, vALSitesAdministrationParameter, vALUploadPlanFilesParameter, vALUserAdministrationParameter, vALCompanyAdministrationParameter, vALUpdatesAdministrationParameter, vALUploadDocumentationParameter, vALReadFilesParameter, vAlUSerIDParameter, vALAccessRightsIDParameter);
        }
    
        /// <summary>
        /// Sends a coordinator ID and a binary file to the UpLoadCorrectionLog function import and
        /// returns ExecuteFunction's int result. A null coordinator ID becomes a long-typed null,
        /// and a null array becomes a byte[]-typed null.
        /// </summary>
        public virtual int UpLoadCorrectionLog(Nullable<long> valCoordinatorID, byte[] valPhysicalFile)
        {
            var valCoordinatorIDParameter = valCoordinatorID.HasValue ?
                new ObjectParameter("ValCoordinatorID", valCoordinatorID) :
                new ObjectParameter("ValCoordinatorID", typeof(long));
    
            // Byte arrays are treated like strings, with a reference null check. An empty array is
            // non-null, so it is passed as a zero-length value rather than as null.
            var valPhysicalFileParameter = valPhysicalFile != null ?
                new ObjectParameter("ValPhysicalFile", valPhysicalFile) :
                new ObjectParameter("ValPhysicalFile", typeof(byte[]));
    
            // The two parameters are looked up by the names ValCoordinatorID and ValPhysicalFile.
            // Renaming the method arguments has no effect on the call, but changing these strings
            // does.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpLoadCorrectionLog", valCoordinatorIDParameter, valPhysicalFileParameter);
        }
    
        /// <summary>
        /// Sends a version string, a file name and the file bytes to the
        /// UploadNewZalriViaOfficeMSIUpdate function import. Each of the three values is
        /// independently null-safe, so any combination of nulls reaches the database as typed
        /// nulls.
        /// </summary>
        public virtual int UploadNewZalriViaOfficeMSIUpdate(string vALVersionNumberRemoteDatabaseExe, string vALFileName, byte[] vALPhysicalFile)
        {
            var vALVersionNumberRemoteDatabaseExeParameter = vALVersionNumberRemoteDatabaseExe != null ?
                new ObjectParameter("VALVersionNumberRemoteDatabaseExe", vALVersionNumberRemoteDatabaseExe) :
                new ObjectParameter("VALVersionNumberRemoteDatabaseExe", typeof(string));
    
            var vALFileNameParameter = vALFileName != null ?
                new ObjectParameter("VALFileName", vALFileName) :
                new ObjectParameter("VALFileName", typeof(string));
    
            var vALPhysicalFileParameter = vALPhysicalFile != null ?
                new ObjectParameter("VALPhysicalFile", vALPhysicalFile) :
                new ObjectParameter("VALPhysicalFile", typeof(byte[]));
    
            // The call returns the int reported by ExecuteFunction, and this method adds no check
            // of its own on that value.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UploadNewZalriViaOfficeMSIUpdate", vALVersionNumberRemoteDatabaseExeParameter, vALFileNameParameter, vALPhysicalFileParameter);
        }
    
        /// <summary>
        /// Sends a file name, a version string, a serial number, two nullable IDs and file bytes to
        /// the UpLoadSBF function import. The argument names mix the val and vAL prefixes, and each
        /// parameter string mirrors its own argument's casing. For example, the second parameter is
        /// named VALVersionNumber while the others start with Val.
        /// </summary>
        public virtual int UpLoadSBF(string valFileName, string vALVersionNumber, string valSerialNumberRover, Nullable<long> valMachineID, Nullable<long> valUserID, byte[] valPhysicalFile)
        {
            var valFileNameParameter = valFileName != null ?
                new ObjectParameter("ValFileName", valFileName) :
                new ObjectParameter("ValFileName", typeof(string));
    
            var vALVersionNumberParameter = vALVersionNumber != null ?
                new ObjectParameter("VALVersionNumber", vALVersionNumber) :
                new ObjectParameter("VALVersionNumber", typeof(string));
    
            var valSerialNumberRoverParameter = valSerialNumberRover != null ?
                new ObjectParameter("ValSerialNumberRover", valSerialNumberRover) :
                new ObjectParameter("ValSerialNumberRover", typeof(string));
    
            var valMachineIDParameter = valMachineID.HasValue ?
                new ObjectParameter("ValMachineID", valMachineID) :
                new ObjectParameter("ValMachineID", typeof(long));
    
            var valUserIDParameter = valUserID.HasValue ?
                new ObjectParameter("ValUserID", valUserID) :
                new ObjectParameter("ValUserID", typeof(long));
    
            var valPhysicalFileParameter = valPhysicalFile != null ?
                new ObjectParameter("ValPhysicalFile", valPhysicalFile) :
                new ObjectParameter("ValPhysicalFile", typeof(byte[]));
    
            // The six parameters are passed in the order they were built, but EF binds them by
            // name. Reordering this list would not change which value reaches which database
            // parameter.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpLoadSBF", valFileNameParameter, vALVersionNumberParameter, valSerialNumberRoverParameter, valMachineIDParameter, valUserIDParameter, valPhysicalFileParameter);
        }
    
        /// <summary>
        /// Calls the UseCodeList function import for one site and returns its rows as nullable
        /// ints. A null site ID is still sent, as a long-typed null.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> UseCodeList(Nullable<long> valSiteId)
        {
            var valSiteIdParameter = valSiteId.HasValue ?
                new ObjectParameter("ValSiteId", valSiteId) :
                new ObjectParameter("ValSiteId", typeof(long));
    
            // The generic form of ExecuteFunction yields an ObjectResult, which can be enumerated
            // only once. A caller that needs the values more than once must copy them, for example
            // with ToList or FirstOrDefault.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("UseCodeList", valSiteIdParameter);
        }
    
        /// <summary>
        /// Sends a user ID to the UserHasReadMessages function import and returns ExecuteFunction's
        /// int result. No rows come back through this method, even if the database function
        /// produces some.
        /// </summary>
        public virtual int UserHasReadMessages(Nullable<long> valUserID)
        {
            var valUserIDParameter = valUserID.HasValue ?
                new ObjectParameter("ValUserID", valUserID) :
                new ObjectParameter("ValUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UserHasReadMessages", valUserIDParameter);
        }
    
        /// <summary>
        /// Calls the UserIDExists function import with one nullable user ID and returns the rows it
        /// produces as nullable ints. Which values mean that the user exists is decided by the
        /// database function, not by this code.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> UserIDExists(Nullable<long> vALUserID)
        {
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            // As with UseCodeList, the result can be enumerated only once, and each element may be
            // null. Callers reading the first element should handle both an empty sequence and a
            // null value.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("UserIDExists", vALUserIDParameter);
        }
    }
}
