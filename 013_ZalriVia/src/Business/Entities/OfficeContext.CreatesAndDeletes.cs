/*
 * Wraps stored procedures that create sites, users, user access rights and plans, and delete
 * benchmarks, access grants, documentation, update files, folders and report rules, exposing each
 * one as a method on the Entity Framework 6 context. Every method takes the same path: each
 * argument becomes a named ObjectParameter, which holds the value when one is given or only a CLR
 * type when it is null, and all of them go to ObjectContext.ExecuteFunction under the procedure's
 * import name. The methods share no state beyond the context's connection, and this code sets no
 * order between calls. Each returns the integer ExecuteFunction reports as the number of rows the
 * procedure affected.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    public partial class OfficeContext : DbContext
    {
        /// <summary>
        /// Runs the CreateNewSiteWithCode4 import with seven arguments, each of which may be null.
        /// It is virtual so a derived context can override the call. The result is the affected-row
        /// count from ExecuteFunction, not the ID of a new site; this method hands back nothing
        /// else.
        /// </summary>
        public virtual int CreateNewSiteWithCode4(Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<long> vALDocumentationSetupID, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<long> valFolderStructureID, Nullable<byte> vALHowOftenToAutoSyncDocumentation)
        {
            // HasValue picks the branch. With a value, the Nullable<long> is boxed to a plain long
            // and stored as the parameter's value. Without one, the parameter carries only
            // typeof(long) and no value, so the provider can still type it and sends a database
            // NULL. For example, vALCompanyID = 42 gives VALCompanyID = 42, and null gives a
            // long-typed NULL.
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            // Reference types are tested with != null rather than HasValue. An empty string "" is
            // not null, so it is sent as an empty string value, and only a null reference becomes
            // a string-typed NULL.
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            // The fallback type must match the argument's underlying type (short here), so that a
            // NULL is typed the same way a supplied value would be.
            var vALStatusParameter = vALStatus.HasValue ?
                new ObjectParameter("VALStatus", vALStatus) :
                new ObjectParameter("VALStatus", typeof(short));
    
            var vALDocumentationSetupIDParameter = vALDocumentationSetupID.HasValue ?
                new ObjectParameter("VALDocumentationSetupID", vALDocumentationSetupID) :
                new ObjectParameter("VALDocumentationSetupID", typeof(long));
    
            // A byte argument is sent as byte, so a caller's value of 0 to 255 reaches the
            // procedure unchanged. Null becomes a byte-typed NULL, not 0.
            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));
    
            // This parameter name starts "Val" where its neighbours start "VAL". Each string is
            // written as it stands for its procedure, so keep it unchanged when editing.
            var valFolderStructureIDParameter = valFolderStructureID.HasValue ?
                new ObjectParameter("ValFolderStructureID", valFolderStructureID) :
                new ObjectParameter("ValFolderStructureID", typeof(long));
    
            var vALHowOftenToAutoSyncDocumentationParameter = vALHowOftenToAutoSyncDocumentation.HasValue ?
                new ObjectParameter("VALHowOftenToAutoSyncDocumentation", vALHowOftenToAutoSyncDocumentation) :
                new ObjectParameter("VALHowOftenToAutoSyncDocumentation", typeof(byte));
    
            // DbContext exposes its ObjectContext only through the IObjectContextAdapter
            // interface, which is why the cast is needed to reach ExecuteFunction. The string
            // names the function import to run, and the seven parameters built above are passed in
            // the same order as the method's arguments.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewSiteWithCode4", vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALDocumentationSetupIDParameter, vALHowOftenToCheckBenchmarksParameter, valFolderStructureIDParameter, vALHowOftenToAutoSyncDocumentationParameter);
        }
    
        /// <summary>
        /// Takes the same seven arguments as CreateNewSiteWithCode4 plus VALDocumenationFormat, but
        /// it runs a separate import, CreateNewSiteWithCode5. Choosing between the two methods
        /// therefore chooses which procedure runs.
        /// </summary>
        public virtual int CreateNewSiteWithCode5(Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<long> vALDocumentationSetupID, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<long> valFolderStructureID, Nullable<byte> vALHowOftenToAutoSyncDocumentation, Nullable<byte> vALDocumenationFormat)
        {
            // These seven parameters are built exactly as in CreateNewSiteWithCode4. A change to
            // one method's shared arguments is not picked up by the other, so both must be edited.
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            var vALStatusParameter = vALStatus.HasValue ?
                new ObjectParameter("VALStatus", vALStatus) :
                new ObjectParameter("VALStatus", typeof(short));
    
            var vALDocumentationSetupIDParameter = vALDocumentationSetupID.HasValue ?
                new ObjectParameter("VALDocumentationSetupID", vALDocumentationSetupID) :
                new ObjectParameter("VALDocumentationSetupID", typeof(long));
    
            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));
    
            var valFolderStructureIDParameter = valFolderStructureID.HasValue ?
                new ObjectParameter("ValFolderStructureID", valFolderStructureID) :
                new ObjectParameter("ValFolderStructureID", typeof(long));
    
            var vALHowOftenToAutoSyncDocumentationParameter = vALHowOftenToAutoSyncDocumentation.HasValue ?
                new ObjectParameter("VALHowOftenToAutoSyncDocumentation", vALHowOftenToAutoSyncDocumentation) :
                new ObjectParameter("VALHowOftenToAutoSyncDocumentation", typeof(byte));
    
            // This is the only argument beyond the CreateNewSiteWithCode4 set. Like the other byte
            // arguments, null becomes a byte-typed NULL, not 0.
            var vALDocumenationFormatParameter = vALDocumenationFormat.HasValue ?
                new ObjectParameter("VALDocumenationFormat", vALDocumenationFormat) :
                new ObjectParameter("VALDocumenationFormat", typeof(byte));
    
            // Eight parameters go to CreateNewSiteWithCode5. The new one is appended last, after
            // the seven that match CreateNewSiteWithCode4.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewSiteWithCode5", vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALDocumentationSetupIDParameter, vALHowOftenToCheckBenchmarksParameter, valFolderStructureIDParameter, vALHowOftenToAutoSyncDocumentationParameter, vALDocumenationFormatParameter);
        }
    
        /// <summary>
        /// Runs CreateNewUser with 23 arguments: eleven strings, then a company ID, a short user
        /// type, and ten bool flags. The last seven flags, from vALSitesAdministration through
        /// vALReadFiles, have the same names and order as the flags in CreateNewUserAccess. The
        /// method passes every value through unchanged and does no validation of its own.
        /// </summary>
        public virtual int CreateNewUser(string vALFirstName, string vALFamilyName, string vALAddressLineOne, string vALAddressLineTwo, string vALAddressLineThree, string vALCountry, string vALEMail, string vALOfficePhoneNumber, string vALCellPhoneNumber, string vALUsername, string vALPassword, Nullable<long> vALCompanyID, Nullable<short> vALUserType, Nullable<bool> vALAdministrativeContactPerson, Nullable<bool> vALTechnicalContactPerson, Nullable<bool> vALDeleted, Nullable<bool> vALSitesAdministration, Nullable<bool> vALUploadPlanFiles, Nullable<bool> vALUserAdministration, Nullable<bool> vALCompanyAdministration, Nullable<bool> vALUpdatesAdministration, Nullable<bool> vALUploadDocumentation, Nullable<bool> vALReadFiles)
        {
            // Each of the eleven string arguments follows this pattern. Null gives a string-typed
            // NULL, and any other string, including "", is sent as it is.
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
    
            // The password string is passed on exactly as received. This method does nothing to it
            // before it reaches the procedure.
            var vALPasswordParameter = vALPassword != null ?
                new ObjectParameter("VALPassword", vALPassword) :
                new ObjectParameter("VALPassword", typeof(string));
    
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            // The user type is a short, so its NULL fallback is typed as short and not as int.
            var vALUserTypeParameter = vALUserType.HasValue ?
                new ObjectParameter("VALUserType", vALUserType) :
                new ObjectParameter("VALUserType", typeof(short));
    
            // A Nullable<bool> has three states here. true and false are sent as bool values,
            // while null is sent as a bool-typed NULL. A caller who passes null therefore does not
            // get false unless the procedure treats NULL that way.
            var vALAdministrativeContactPersonParameter = vALAdministrativeContactPerson.HasValue ?
                new ObjectParameter("VALAdministrativeContactPerson", vALAdministrativeContactPerson) :
                new ObjectParameter("VALAdministrativeContactPerson", typeof(bool));
    
            var vALTechnicalContactPersonParameter = vALTechnicalContactPerson.HasValue ?
                new ObjectParameter("VALTechnicalContactPerson", vALTechnicalContactPerson) :
                new ObjectParameter("VALTechnicalContactPerson", typeof(bool));
    
            // vALDeleted is built like every other flag. Passing null sends NULL for it, not
            // false.
            var vALDeletedParameter = vALDeleted.HasValue ?
                new ObjectParameter("VALDeleted", vALDeleted) :
                new ObjectParameter("VALDeleted", typeof(bool));
    
            // This flag and the six after it are the same permission set that CreateNewUserAccess
            // sends. They are built the same way in both methods.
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
    
            // All 23 parameters go to CreateNewUser in the order of the method's arguments. The
            // return value is the affected-row count, so the new user's ID does not come back
            // through this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewUser", vALFirstNameParameter, vALFamilyNameParameter, vALAddressLineOneParameter, vALAddressLineTwoParameter, vALAddressLineThreeParameter, vALCountryParameter, vALEMailParameter, vALOfficePhoneNumberParameter, vALCellPhoneNumberParameter, vALUsernameParameter, vALPasswordParameter, vALCompanyIDParameter, vALUserTypeParameter, vALAdministrativeContactPersonParameter, vALTechnicalContactPersonParameter, vALDeletedParameter, vALSitesAdministrationParameter, vALUploadPlanFilesParameter, vALUserAdministrationParameter, vALCompanyAdministrationParameter, vALUpdatesAdministrationParameter, vALUploadDocumentationParameter, vALReadFilesParameter);
        }
    
        /// <summary>
        /// Runs CreateNewUserAccess with two IDs, the company granting the right and the user
        /// receiving it, followed by seven permission flags. Each argument may be null and is then
        /// sent as a typed NULL.
        /// </summary>
        public virtual int CreateNewUserAccess(Nullable<long> vALCompanyIDThatGivesAccessRight, Nullable<long> vALUserIDGettingAccessRight, Nullable<bool> vALSitesAdministration, Nullable<bool> vALUploadPlanFiles, Nullable<bool> vALUserAdministration, Nullable<bool> vALCompanyAdministration, Nullable<bool> vALUpdatesAdministration, Nullable<bool> vALUploadDocumentation, Nullable<bool> vALReadFiles)
        {
            // The granting company's ID comes first and the receiving user's ID second. Callers
            // passing arguments by position must keep this order, or the two IDs reach the
            // procedure swapped.
            var vALCompanyIDThatGivesAccessRightParameter = vALCompanyIDThatGivesAccessRight.HasValue ?
                new ObjectParameter("VALCompanyIDThatGivesAccessRight", vALCompanyIDThatGivesAccessRight) :
                new ObjectParameter("VALCompanyIDThatGivesAccessRight", typeof(long));
    
            var vALUserIDGettingAccessRightParameter = vALUserIDGettingAccessRight.HasValue ?
                new ObjectParameter("VALUserIDGettingAccessRight", vALUserIDGettingAccessRight) :
                new ObjectParameter("VALUserIDGettingAccessRight", typeof(long));
    
            // The seven flags from here on match, by name and order, the last seven flags of
            // CreateNewUser.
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
    
            // Nine parameters go to CreateNewUserAccess: the two IDs first, then the seven flags.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewUserAccess", vALCompanyIDThatGivesAccessRightParameter, vALUserIDGettingAccessRightParameter, vALSitesAdministrationParameter, vALUploadPlanFilesParameter, vALUserAdministrationParameter, vALCompanyAdministrationParameter, vALUpdatesAdministrationParameter, vALUploadDocumentationParameter, vALReadFilesParameter);
        }
    
        /// <summary>
        /// Runs CreatePlan with a name, a site ID, an uploader's user ID, a file extension and the
        /// file content as a byte array.
        /// </summary>
        public virtual int CreatePlan(string valName, Nullable<long> vALSiteID, Nullable<long> vALUserIdUploader, string vALFileExtension, byte[] vALPhysicalFile)
        {
            // This parameter is named "ValName", while the site methods use "VALName". Each name
            // is kept as written for its own procedure.
            var valNameParameter = valName != null ?
                new ObjectParameter("ValName", valName) :
                new ObjectParameter("ValName", typeof(string));
    
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            var vALUserIdUploaderParameter = vALUserIdUploader.HasValue ?
                new ObjectParameter("VALUserIdUploader", vALUserIdUploader) :
                new ObjectParameter("VALUserIdUploader", typeof(long));
    
            var vALFileExtensionParameter = vALFileExtension != null ?
                new ObjectParameter("VALFileExtension", vALFileExtension) :
                new ObjectParameter("VALFileExtension", typeof(string));
    
            // The byte array is checked only for null. A zero-length array is non-null and is sent
            // as an empty binary value, while null becomes a byte[]-typed NULL. The array is
            // handed to the parameter as it is, so the method makes no size check.
            var vALPhysicalFileParameter = vALPhysicalFile != null ?
                new ObjectParameter("VALPhysicalFile", vALPhysicalFile) :
                new ObjectParameter("VALPhysicalFile", typeof(byte[]));
    
            // The five parameters go to CreatePlan in the order of the method's arguments.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreatePlan", valNameParameter, vALSiteIDParameter, vALUserIdUploaderParameter, vALFileExtensionParameter, vALPhysicalFileParameter);
        }
    
        /// <summary>
        /// Takes the same five arguments as CreatePlan plus a folder structure ID and a folder ID,
        /// and runs the separate CreatePlan2 import.
        /// </summary>
        public virtual int CreatePlan2(string valName, Nullable<long> vALSiteID, Nullable<long> vALUserIdUploader, string vALFileExtension, byte[] vALPhysicalFile, Nullable<long> valFolderStructureID, Nullable<long> valFolderID)
        {
            var valNameParameter = valName != null ?
                new ObjectParameter("ValName", valName) :
                new ObjectParameter("ValName", typeof(string));
    
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            var vALUserIdUploaderParameter = vALUserIdUploader.HasValue ?
                new ObjectParameter("VALUserIdUploader", vALUserIdUploader) :
                new ObjectParameter("VALUserIdUploader", typeof(long));
    
            var vALFileExtensionParameter = vALFileExtension != null ?
                new ObjectParameter("VALFileExtension", vALFileExtension) :
                new ObjectParameter("VALFileExtension", typeof(string));
    
            var vALPhysicalFileParameter = vALPhysicalFile != null ?
                new ObjectParameter("VALPhysicalFile", vALPhysicalFile) :
                new ObjectParameter("VALPhysicalFile", typeof(byte[]));
    
            // Here the name is "ValFolderStructureID", while DeleteFolder uses
            // "VALFolderStructureID". Each procedure keeps its own spelling.
            var valFolderStructureIDParameter = valFolderStructureID.HasValue ?
                new ObjectParameter("ValFolderStructureID", valFolderStructureID) :
                new ObjectParameter("ValFolderStructureID", typeof(long));
    
            var valFolderIDParameter = valFolderID.HasValue ?
                new ObjectParameter("ValFolderID", valFolderID) :
                new ObjectParameter("ValFolderID", typeof(long));
    
            // The seven parameters go to CreatePlan2, with the two folder IDs last.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreatePlan2", valNameParameter, vALSiteIDParameter, vALUserIdUploaderParameter, vALFileExtensionParameter, vALPhysicalFileParameter, valFolderStructureIDParameter, valFolderIDParameter);
        }
    
        /// <summary>
        /// Runs DeleteAllUsersForSite for one site ID. If the ID is null, the procedure receives a
        /// long-typed NULL and no value.
        /// </summary>
        public virtual int DeleteAllUsersForSite(Nullable<long> valSiteID)
        {
            var valSiteIDParameter = valSiteID.HasValue ?
                new ObjectParameter("ValSiteID", valSiteID) :
                new ObjectParameter("ValSiteID", typeof(long));
    
            // The count returned is whatever the procedure reports as affected. A site with no
            // matching rows would give 0, not an exception from this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteAllUsersForSite", valSiteIDParameter);
        }
    
        /// <summary>
        /// Runs DeleteBenchmark for a single ID sent as "VALID".
        /// </summary>
        public virtual int DeleteBenchmark(Nullable<long> vALID)
        {
            var vALIDParameter = vALID.HasValue ?
                new ObjectParameter("VALID", vALID) :
                new ObjectParameter("VALID", typeof(long));
    
            // Like the other single-argument deletes, this builds one parameter and returns the
            // row count that ExecuteFunction reports.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteBenchmark", vALIDParameter);
        }
    
        /// <summary>
        /// Takes the ID of the company getting rights first and the ID of the company giving them
        /// second. DeleteCompanyAccessUser puts the giving company first, so positional calls to
        /// the two methods are not interchangeable.
        /// </summary>
        public virtual int DeleteCompanyAccessCompany(Nullable<long> vALComanyIDGettingRights, Nullable<long> vALCompanyIDGivingAccessRights)
        {
            // The parameter name is spelled "VALComanyIDGettingRights" and is kept exactly as it
            // stands.
            var vALComanyIDGettingRightsParameter = vALComanyIDGettingRights.HasValue ?
                new ObjectParameter("VALComanyIDGettingRights", vALComanyIDGettingRights) :
                new ObjectParameter("VALComanyIDGettingRights", typeof(long));
    
            var vALCompanyIDGivingAccessRightsParameter = vALCompanyIDGivingAccessRights.HasValue ?
                new ObjectParameter("VALCompanyIDGivingAccessRights", vALCompanyIDGivingAccessRights) :
                new ObjectParameter("VALCompanyIDGivingAccessRights", typeof(long));
    
            // The two parameters go to DeleteCompanyAccessCompany in the order of the method's
            // arguments.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteCompanyAccessCompany", vALComanyIDGettingRightsParameter, vALCompanyIDGivingAccessRightsParameter);
        }
    
        /// <summary>
        /// Takes the giving company's ID first and the receiving user's ID second, matching the
        /// order used by CreateNewUserAccess.
        /// </summary>
        public virtual int DeleteCompanyAccessUser(Nullable<long> vALCompanyIDGivingAccessRights, Nullable<long> vALUserIDGettingRights)
        {
            var vALCompanyIDGivingAccessRightsParameter = vALCompanyIDGivingAccessRights.HasValue ?
                new ObjectParameter("VALCompanyIDGivingAccessRights", vALCompanyIDGivingAccessRights) :
                new ObjectParameter("VALCompanyIDGivingAccessRights", typeof(long));
    
            var vALUserIDGettingRightsParameter = vALUserIDGettingRights.HasValue ?
                new ObjectParameter("VALUserIDGettingRights", vALUserIDGettingRights) :
                new ObjectParameter("VALUserIDGettingRights", typeof(long));
    
            // Runs DeleteCompanyAccessUser with both IDs. Either one may be a typed NULL if the
            // caller passes null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteCompanyAccessUser", vALCompanyIDGivingAccessRightsParameter, vALUserIDGettingRightsParameter);
        }
    
        /// <summary>
        /// Takes the whole selection as one string. The method does no splitting or checking, so a
        /// value such as "3,7,12" reaches the procedure as a single string parameter.
        /// </summary>
        public virtual int DeleteDocumentation(string commaSeperatedMultiVal)
        {
            // An empty string is non-null and is sent as "", while only a null reference becomes a
            // string-typed NULL.
            var commaSeperatedMultiValParameter = commaSeperatedMultiVal != null ?
                new ObjectParameter("CommaSeperatedMultiVal", commaSeperatedMultiVal) :
                new ObjectParameter("CommaSeperatedMultiVal", typeof(string));
    
            // The return value is the total affected-row count reported for the single call, not a
            // per-item result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteDocumentation", commaSeperatedMultiValParameter);
        }
    
        /// <summary>
        /// Runs DeleteDocumentationColumns for one ID, sent under the same "VALID" name that
        /// DeleteBenchmark uses.
        /// </summary>
        public virtual int DeleteDocumentationColumns(Nullable<long> vALID)
        {
            var vALIDParameter = vALID.HasValue ?
                new ObjectParameter("VALID", vALID) :
                new ObjectParameter("VALID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteDocumentationColumns", vALIDParameter);
        }
    
        /// <summary>
        /// Takes a file name and a full local path, both as strings, and runs the
        /// DeleteFileFromSoftwareUpdateZalriViaOffice import.
        /// </summary>
        public virtual int DeleteFileFromSoftwareUpdateZalriViaOffice(string vALFileName, string vALLocalPathWithFileName)
        {
            // Either string may be null and is then sent as a string-typed NULL. An empty string
            // is sent as "".
            var vALFileNameParameter = vALFileName != null ?
                new ObjectParameter("VALFileName", vALFileName) :
                new ObjectParameter("VALFileName", typeof(string));
    
            var vALLocalPathWithFileNameParameter = vALLocalPathWithFileName != null ?
                new ObjectParameter("VALLocalPathWithFileName", vALLocalPathWithFileName) :
                new ObjectParameter("VALLocalPathWithFileName", typeof(string));
    
            // The two parameters go in the order name, then path.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteFileFromSoftwareUpdateZalriViaOffice", vALFileNameParameter, vALLocalPathWithFileNameParameter);
        }
    
        /// <summary>
        /// Same shape as the ZalriViaOffice variant but a different procedure, so the two cannot be
        /// swapped for each other.
        /// </summary>
        public virtual int DeleteFileFromSoftwareUpdateMachineControl(string vALFileName, string vALLocalPathWithFileName)
        {
            // The parameter names and the null handling are identical to the ZalriViaOffice
            // variant. Only the import name passed below differs.
            var vALFileNameParameter = vALFileName != null ?
                new ObjectParameter("VALFileName", vALFileName) :
                new ObjectParameter("VALFileName", typeof(string));
    
            var vALLocalPathWithFileNameParameter = vALLocalPathWithFileName != null ?
                new ObjectParameter("VALLocalPathWithFileName", vALLocalPathWithFileName) :
                new ObjectParameter("VALLocalPathWithFileName", typeof(string));
    
            // The import name string is the only thing that separates this call from
            // DeleteFileFromSoftwareUpdateZalriViaOffice.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteFileFromSoftwareUpdateMachineControl", vALFileNameParameter, vALLocalPathWithFileNameParameter);
        }
    
        /// <summary>
        /// Runs DeleteFolder with a folder ID and a folder structure ID. Either one may be null and
        /// is then sent as a long-typed NULL.
        /// </summary>
        public virtual int DeleteFolder(Nullable<long> vALFolderID, Nullable<long> vALFolderStructureID)
        {
            var vALFolderIDParameter = vALFolderID.HasValue ?
                new ObjectParameter("VALFolderID", vALFolderID) :
                new ObjectParameter("VALFolderID", typeof(long));
    
            var vALFolderStructureIDParameter = vALFolderStructureID.HasValue ?
                new ObjectParameter("VALFolderStructureID", vALFolderStructureID) :
                new ObjectParameter("VALFolderStructureID", typeof(long));
    
            // The folder ID is passed first and the structure ID second.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteFolder", vALFolderIDParameter, vALFolderStructureIDParameter);
        }
    
        /// <summary>
        /// Runs DeleteFolders for one folder setup ID. It is a separate import from DeleteFolder,
        /// which takes a folder and a structure ID instead.
        /// </summary>
        public virtual int DeleteFolders(Nullable<long> valFolderSetupID)
        {
            var valFolderSetupIDParameter = valFolderSetupID.HasValue ?
                new ObjectParameter("ValFolderSetupID", valFolderSetupID) :
                new ObjectParameter("ValFolderSetupID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteFolders", valFolderSetupIDParameter);
        }
    
        /// <summary>
        /// Runs DeleteFromAccuracyReportRules for one site ID, which goes out as "VALSiteID".
        /// </summary>
        public virtual int DeleteFromAccuracyReportRules(Nullable<long> vALSiteID)
        {
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            // The only parameter goes to the import, and the affected-row count comes back
            // unchanged.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteFromAccuracyReportRules", vALSiteIDParameter);
        }
    }
}
