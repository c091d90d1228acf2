/*
 * Wraps a set of database functions behind typed C# methods on an Entity Framework DbContext, so
 * callers pass nullable values instead of building parameters by hand. Every method follows the
 * same path: each argument becomes a named ObjectParameter, a missing value becomes a typed
 * parameter holding nothing, and the whole set goes to the underlying ObjectContext under the
 * function's name. Methods returning int hand back the row count the database reports. The generic
 * ones return an ObjectResult that the caller enumerates. The methods keep no state of their own
 * beyond the context, and the numbered variants differ from each other only in the extra arguments
 * they forward and in their result type.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using ZalriVia.Business.Entities;
using ZalriVia.Geodesy;

namespace ZalriVia.Business.Entities {
    public partial class OfficeContext : DbContext {
        /// <summary>
        /// Runs CreateNewBackup2 with three parameters built here plus backupID, which the caller
        /// constructs and this method forwards untouched. Because that same object goes to the
        /// function, any value the database writes back to it can be read from backupID after this
        /// returns. No name is assigned to it here, so the caller must create it under the name the
        /// function expects.
        /// </summary>
        public virtual int CreateNewBackup2(Nullable<long> vALKitID, ObjectParameter backupID, Nullable<long> vALUserID, Nullable<bool> vAlOfficialbackup) {
            // A null kit ID still produces a parameter, typed as long with no value, so the
            // function receives a database null instead of losing the argument; vALKitID = 42
            // gives VALKitID = 42, while vALKitID = null gives a long-typed VALKitID holding
            // nothing.
            var vALKitIDParameter = vALKitID.HasValue ?
                new ObjectParameter("VALKitID", vALKitID) :
                new ObjectParameter("VALKitID", typeof(long));
    
            // Same pattern as the kit ID: only a null user ID turns into an empty long parameter,
            // and zero is sent as zero.
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            // A false flag is sent as false; only an absent value becomes an empty bool parameter,
            // so false and null stay distinguishable to the database.
            var vAlOfficialbackupParameter = vAlOfficialbackup.HasValue ?
                new ObjectParameter("VAlOfficialbackup", vAlOfficialbackup) :
                new ObjectParameter("VAlOfficialbackup", typeof(bool));
    
            // The cast exposes the ObjectContext behind this DbContext, which is where function
            // imports run; the non-generic overload returns the row count the database reports,
            // not a result set.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewBackup2", vALKitIDParameter, backupID, vALUserIDParameter, vAlOfficialbackupParameter);
        }
    
        /// <summary>
        /// Passes eleven company fields to CreateNewCompany and returns the reported row count. No
        /// output parameter or result type is requested, so this method gives the caller no
        /// identifier for what was created.
        /// </summary>
        public virtual int CreateNewCompany(string vALName, string vALAddressLineOne, string vALAddressLineTwo, string vALAddressLineThree, string vALCountry, string vALEMail, string vALPhoneNumber, string vALHomepage, Nullable<bool> vALDeleted, Nullable<long> vALCreatedByCompanyID, Nullable<short> vALCompanyType) {
            // Strings are checked against null only: an empty string is sent as an empty value,
            // while null becomes a string-typed parameter with no value, so the two reach the
            // database differently.
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            var vALAddressLineOneParameter = vALAddressLineOne != null ?
                new ObjectParameter("VALAddressLineOne", vALAddressLineOne) :
                new ObjectParameter("VALAddressLineOne", typeof(string));
    
            var vALAddressLineTwoParameter = vALAddressLineTwo != null ?
                new ObjectParameter("VALAddressLineTwo", vALAddressLineTwo) :
                new ObjectParameter("VALAddressLineTwo", typeof(string));
    
            var vALAddressLineThreeParameter = vALAddressLineThree != null ?
                new ObjectParameter("VALAddressLineThree", vALAddressLineThree) :
                new ObjectParameter("VALAddressLineThree", typeof(string));
    
            // Country is forwarded as text with no checking or trimming here; whatever form the
            // caller passes is what the function receives.
            var vALCountryParameter = vALCountry != null ?
                new ObjectParameter("VALCountry", vALCountry) :
                new ObjectParameter("VALCountry", typeof(string));
    
            // E-mail, phone number and homepage are likewise passed through unvalidated, with null
            // mapped to an empty string-typed parameter.
            var vALEMailParameter = vALEMail != null ?
                new ObjectParameter("VALEMail", vALEMail) :
                new ObjectParameter("VALEMail", typeof(string));
    
            var vALPhoneNumberParameter = vALPhoneNumber != null ?
                new ObjectParameter("VALPhoneNumber", vALPhoneNumber) :
                new ObjectParameter("VALPhoneNumber", typeof(string));
    
            var vALHomepageParameter = vALHomepage != null ?
                new ObjectParameter("VALHomepage", vALHomepage) :
                new ObjectParameter("VALHomepage", typeof(string));
    
            // The deleted flag follows the same rule through HasValue: false is sent as false, and
            // only null becomes a database null.
            var vALDeletedParameter = vALDeleted.HasValue ?
                new ObjectParameter("VALDeleted", vALDeleted) :
                new ObjectParameter("VALDeleted", typeof(bool));
    
            // The creating company's ID is a long; null is sent as an empty long parameter rather
            // than as 0.
            var vALCreatedByCompanyIDParameter = vALCreatedByCompanyID.HasValue ?
                new ObjectParameter("VALCreatedByCompanyID", vALCreatedByCompanyID) :
                new ObjectParameter("VALCreatedByCompanyID", typeof(long));
    
            // Company type travels as a short, so only values from -32768 to 32767 can be
            // expressed, and an int must be converted by the caller before it fits this argument.
            var vALCompanyTypeParameter = vALCompanyType.HasValue ?
                new ObjectParameter("VALCompanyType", vALCompanyType) :
                new ObjectParameter("VALCompanyType", typeof(short));
    
            // All eleven parameters are supplied on every call, even when every argument is null,
            // so the set of names sent never varies with the input.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewCompany", vALNameParameter, vALAddressLineOneParameter, vALAddressLineTwoParameter, vALAddressLineThreeParameter, vALCountryParameter, vALEMailParameter, vALPhoneNumberParameter, vALHomepageParameter, vALDeletedParameter, vALCreatedByCompanyIDParameter, vALCompanyTypeParameter);
        }
    
        /// <summary>
        /// Sends two company IDs and seven permission flags to CreateNewCompanyAccess and returns
        /// the reported row count. Each flag is three-state here, true, false or null, and only
        /// null becomes a typed empty parameter, so what an absent flag means is decided by the
        /// database function.
        /// </summary>
        public virtual int CreateNewCompanyAccess(Nullable<long> vALCompanyIDThatGivesAccessRight, Nullable<long> vALCompanyIDGettingAccessRight, Nullable<bool> vALSitesAdministration, Nullable<bool> vALUploadPlanFiles, Nullable<bool> vALUserAdministration, Nullable<bool> vALCompanyAdministration, Nullable<bool> vALUpdatesAdministration, Nullable<bool> vALUploadDocumentation, Nullable<bool> vALReadFiles) {
            // Swapping the first two arguments swaps which ID goes to
            // VALCompanyIDThatGivesAccessRight and which to VALCompanyIDGettingAccessRight;
            // nothing here checks their order or that they differ.
            var vALCompanyIDThatGivesAccessRightParameter = vALCompanyIDThatGivesAccessRight.HasValue ?
                new ObjectParameter("VALCompanyIDThatGivesAccessRight", vALCompanyIDThatGivesAccessRight) :
                new ObjectParameter("VALCompanyIDThatGivesAccessRight", typeof(long));
    
            var vALCompanyIDGettingAccessRightParameter = vALCompanyIDGettingAccessRight.HasValue ?
                new ObjectParameter("VALCompanyIDGettingAccessRight", vALCompanyIDGettingAccessRight) :
                new ObjectParameter("VALCompanyIDGettingAccessRight", typeof(long));
    
            // For example, passing true, null and false as the first three flags yields
            // VALSitesAdministration = true, VALUploadPlanFiles as an empty bool, and
            // VALUserAdministration = false.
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
    
            // The remaining flags repeat the same mapping; each is converted independently, so one
            // null flag does not affect the others.
            var vALUpdatesAdministrationParameter = vALUpdatesAdministration.HasValue ?
                new ObjectParameter("VALUpdatesAdministration", vALUpdatesAdministration) :
                new ObjectParameter("VALUpdatesAdministration", typeof(bool));
    
            var vALUploadDocumentationParameter = vALUploadDocumentation.HasValue ?
                new ObjectParameter("VALUploadDocumentation", vALUploadDocumentation) :
                new ObjectParameter("VALUploadDocumentation", typeof(bool));
    
            var vALReadFilesParameter = vALReadFiles.HasValue ?
                new ObjectParameter("VALReadFiles", vALReadFiles) :
                new ObjectParameter("VALReadFiles", typeof(bool));
    
            // The nine parameters are always all sent; a caller cannot omit a flag, only pass it
            // as null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewCompanyAccess", vALCompanyIDThatGivesAccessRightParameter, vALCompanyIDGettingAccessRightParameter, vALSitesAdministrationParameter, vALUploadPlanFilesParameter, vALUserAdministrationParameter, vALCompanyAdministrationParameter, vALUpdatesAdministrationParameter, vALUploadDocumentationParameter, vALReadFilesParameter);
        }
    
        /// <summary>
        /// Builds parameters for the name and owning company and forwards vALIdOfInsertion, created
        /// by the caller, as the third argument unchanged, so any value the function writes back to
        /// it is visible on that object after the call. The int returned is the reported row count.
        /// </summary>
        public virtual int CreateNewDocumentationSetup(string vAlName, Nullable<long> valCompanyIDOwner, ObjectParameter vALIdOfInsertion) {
            var vAlNameParameter = vAlName != null ?
                new ObjectParameter("VAlName", vAlName) :
                new ObjectParameter("VAlName", typeof(string));
    
            // A null owner becomes an empty long parameter rather than 0, so the database sees no
            // owner value instead of owner 0.
            var valCompanyIDOwnerParameter = valCompanyIDOwner.HasValue ?
                new ObjectParameter("ValCompanyIDOwner", valCompanyIDOwner) :
                new ObjectParameter("ValCompanyIDOwner", typeof(long));
    
            // The caller's object is passed as is, so it must already carry the name the function
            // expects.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewDocumentationSetup", vAlNameParameter, valCompanyIDOwnerParameter, vALIdOfInsertion);
        }
    
        /// <summary>
        /// Sends an installation type, a file name and the file's bytes to
        /// CreateNewInstallationFile and returns the reported row count. The whole byte array goes
        /// in one parameter, so the entire file must already be in memory before calling.
        /// </summary>
        public virtual int CreateNewInstallationFile(Nullable<short> vAlInstallationType, string valFileNameWithEnding, byte[] valPhysicalFile) {
            var vAlInstallationTypeParameter = vAlInstallationType.HasValue ?
                new ObjectParameter("VAlInstallationType", vAlInstallationType) :
                new ObjectParameter("VAlInstallationType", typeof(short));
    
            // The file name is forwarded as given; any extension must already be part of the
            // string.
            var valFileNameWithEndingParameter = valFileNameWithEnding != null ?
                new ObjectParameter("ValFileNameWithEnding", valFileNameWithEnding) :
                new ObjectParameter("ValFileNameWithEnding", typeof(string));
    
            // Only null becomes a byte[]-typed parameter with no value; a zero-length array is
            // sent as an empty array, which the database may store differently from null.
            var valPhysicalFileParameter = valPhysicalFile != null ?
                new ObjectParameter("ValPhysicalFile", valPhysicalFile) :
                new ObjectParameter("ValPhysicalFile", typeof(byte[]));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewInstallationFile", vAlInstallationTypeParameter, valFileNameWithEndingParameter, valPhysicalFileParameter);
        }
    
        /// <summary>
        /// Unlike the methods returning int, this one requests a result set and yields its values
        /// as nullable decimals. The ObjectResult is read as the caller enumerates it and can be
        /// enumerated only once, so copy it, for example with ToList, before reading it twice.
        /// </summary>
        public virtual ObjectResult<Nullable<decimal>> CreateNewSite(Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus) {
            // For example, CreateNewSite(5, "Depot", null) sends VALCompanyID = 5, VALName =
            // "Depot" and VALStatus as an empty short.
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            var vALStatusParameter = vALStatus.HasValue ?
                new ObjectParameter("VALStatus", vALStatus) :
                new ObjectParameter("VALStatus", typeof(short));
    
            // The generic overload maps the returned column to Nullable<decimal>; a database null
            // arrives as a decimal without a value, which the caller must check before using it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("CreateNewSite", vALCompanyIDParameter, vALNameParameter, vALStatusParameter);
        }
    
        /// <summary>
        /// Same arguments as CreateNewSite plus VALHowOftenToCheckBenchmarks, and still a
        /// nullable-decimal result, so callers can switch between the two without changing how they
        /// read it.
        /// </summary>
        public virtual ObjectResult<Nullable<decimal>> CreateNewSite2(Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<byte> vALHowOftenToCheckBenchmarks) {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            var vALStatusParameter = vALStatus.HasValue ?
                new ObjectParameter("VALStatus", vALStatus) :
                new ObjectParameter("VALStatus", typeof(short));
    
            // Sent as a byte, so only 0 to 255 can be expressed; null becomes an empty byte
            // parameter rather than 0.
            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("CreateNewSite2", vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALHowOftenToCheckBenchmarksParameter);
        }
    
        /// <summary>
        /// Adds ValFolderStructureID to the CreateNewSite2 arguments and changes the result type to
        /// nullable long, so code moving from the earlier variants must read the returned value as
        /// long instead of decimal.
        /// </summary>
        public virtual ObjectResult<Nullable<long>> CreateNewSite3(Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<long> valFolderStructureID) {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            var vALStatusParameter = vALStatus.HasValue ?
                new ObjectParameter("VALStatus", vALStatus) :
                new ObjectParameter("VALStatus", typeof(short));
    
            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));
    
            // Null becomes an empty long parameter, so no folder structure is distinguishable from
            // structure 0.
            var valFolderStructureIDParameter = valFolderStructureID.HasValue ?
                new ObjectParameter("ValFolderStructureID", valFolderStructureID) :
                new ObjectParameter("ValFolderStructureID", typeof(long));
    
            // Enumerate the result once, as with the other generic calls; values come back as
            // long, and a database null arrives without a value.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("CreateNewSite3", vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALHowOftenToCheckBenchmarksParameter, valFolderStructureIDParameter);
        }
    
        /// <summary>
        /// Extends the CreateNewSite3 arguments with ValNorthIsX and keeps the nullable-long
        /// result.
        /// </summary>
        public virtual ObjectResult<Nullable<long>> CreateNewSite4(Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<long> valFolderStructureID, Nullable<bool> valNorthIsX) {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            var vALStatusParameter = vALStatus.HasValue ?
                new ObjectParameter("VALStatus", vALStatus) :
                new ObjectParameter("VALStatus", typeof(short));
    
            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));
    
            var valFolderStructureIDParameter = valFolderStructureID.HasValue ?
                new ObjectParameter("ValFolderStructureID", valFolderStructureID) :
                new ObjectParameter("ValFolderStructureID", typeof(long));
    
            // Three-state like the other flags: true, false, or an empty bool parameter when null.
            var valNorthIsXParameter = valNorthIsX.HasValue ?
                new ObjectParameter("ValNorthIsX", valNorthIsX) :
                new ObjectParameter("ValNorthIsX", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("CreateNewSite4", vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALHowOftenToCheckBenchmarksParameter, valFolderStructureIDParameter, valNorthIsXParameter);
        }
    
        /// <summary>
        /// Extends the CreateNewSite4 arguments with VALHowOftenToAutoSyncDocumentation; all
        /// earlier parameters are built exactly as before.
        /// </summary>
        public virtual ObjectResult<Nullable<long>> CreateNewSite5(Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<long> valFolderStructureID, Nullable<bool> valNorthIsX, Nullable<byte> vALHowOftenToAutoSyncDocumentation) {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            var vALStatusParameter = vALStatus.HasValue ?
                new ObjectParameter("VALStatus", vALStatus) :
                new ObjectParameter("VALStatus", typeof(short));
    
            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));
    
            var valFolderStructureIDParameter = valFolderStructureID.HasValue ?
                new ObjectParameter("ValFolderStructureID", valFolderStructureID) :
                new ObjectParameter("ValFolderStructureID", typeof(long));
    
            var valNorthIsXParameter = valNorthIsX.HasValue ?
                new ObjectParameter("ValNorthIsX", valNorthIsX) :
                new ObjectParameter("ValNorthIsX", typeof(bool));
    
            // Another byte, so 0 to 255 only, with null sent as an empty byte parameter.
            var vALHowOftenToAutoSyncDocumentationParameter = vALHowOftenToAutoSyncDocumentation.HasValue ?
                new ObjectParameter("VALHowOftenToAutoSyncDocumentation", vALHowOftenToAutoSyncDocumentation) :
                new ObjectParameter("VALHowOftenToAutoSyncDocumentation", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("CreateNewSite5", vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALHowOftenToCheckBenchmarksParameter, valFolderStructureIDParameter, valNorthIsXParameter, vALHowOftenToAutoSyncDocumentationParameter);
        }
    
        /// <summary>
        /// The widest site variant: the CreateNewSite5 arguments plus a documentation format byte,
        /// still returning nullable longs.
        /// </summary>
        public virtual ObjectResult<Nullable<long>> CreateNewSite6(Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<long> valFolderStructureID, Nullable<bool> valNorthIsX, Nullable<byte> vALHowOftenToAutoSyncDocumentation, Nullable<byte> vALDocumenationFormat) {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            var vALStatusParameter = vALStatus.HasValue ?
                new ObjectParameter("VALStatus", vALStatus) :
                new ObjectParameter("VALStatus", typeof(short));
    
            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));
    
            var valFolderStructureIDParameter = valFolderStructureID.HasValue ?
                new ObjectParameter("ValFolderStructureID", valFolderStructureID) :
                new ObjectParameter("ValFolderStructureID", typeof(long));
    
            var valNorthIsXParameter = valNorthIsX.HasValue ?
                new ObjectParameter("ValNorthIsX", valNorthIsX) :
                new ObjectParameter("ValNorthIsX", typeof(bool));
    
            var vALHowOftenToAutoSyncDocumentationParameter = vALHowOftenToAutoSyncDocumentation.HasValue ?
                new ObjectParameter("VALHowOftenToAutoSyncDocumentation", vALHowOftenToAutoSyncDocumentation) :
                new ObjectParameter("VALHowOftenToAutoSyncDocumentation", typeof(byte));
    
            // The parameter name string matches the method argument's spelling; the function is
            // called with this exact name, so it must not be changed on its own.
            var vALDocumenationFormatParameter = vALDocumenationFormat.HasValue ?
                new ObjectParameter("VALDocumenationFormat", vALDocumenationFormat) :
                new ObjectParameter("VALDocumenationFormat", typeof(byte));
    
            // Eight parameters are always sent, so every argument of this variant reaches the
            // function even when null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("CreateNewSite6", vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALHowOftenToCheckBenchmarksParameter, valFolderStructureIDParameter, valNorthIsXParameter, vALHowOftenToAutoSyncDocumentationParameter, vALDocumenationFormatParameter);
        }
    
        /// <summary>
        /// Takes the first three CreateNewSite arguments plus a documentation setup ID but calls
        /// the non-generic overload, so it returns the reported row count rather than any result
        /// set.
        /// </summary>
        public virtual int CreateNewSiteWithCode(Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<long> vALDocumentationSetupID) {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            var vALStatusParameter = vALStatus.HasValue ?
                new ObjectParameter("VALStatus", vALStatus) :
                new ObjectParameter("VALStatus", typeof(short));
    
            // Null becomes an empty long parameter, so a site with no documentation setup is sent
            // as a database null rather than 0.
            var vALDocumentationSetupIDParameter = vALDocumentationSetupID.HasValue ?
                new ObjectParameter("VALDocumentationSetupID", vALDocumentationSetupID) :
                new ObjectParameter("VALDocumentationSetupID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewSiteWithCode", vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALDocumentationSetupIDParameter);
        }
    
        /// <summary>
        /// Same as CreateNewSiteWithCode with VALHowOftenToCheckBenchmarks added as a byte; the
        /// result is still a row count.
        /// </summary>
        public virtual int CreateNewSiteWithCode2(Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<long> vALDocumentationSetupID, Nullable<byte> vALHowOftenToCheckBenchmarks) {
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
    
            // As in CreateNewSite2, only 0 to 255 can be expressed, and null is sent as an empty
            // byte parameter.
            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewSiteWithCode2", vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALDocumentationSetupIDParameter, vALHowOftenToCheckBenchmarksParameter);
        }
    
        /// <summary>
        /// Adds ValFolderStructureID to the CreateNewSiteWithCode2 arguments; like the other
        /// WithCode variants it returns a row count and hands back no site identifier.
        /// </summary>
        public virtual int CreateNewSiteWithCode3(Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<long> vALDocumentationSetupID, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<long> valFolderStructureID) {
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
    
            // Null becomes an empty long parameter, matching how CreateNewSite3 and later send
            // this argument.
            var valFolderStructureIDParameter = valFolderStructureID.HasValue ?
                new ObjectParameter("ValFolderStructureID", valFolderStructureID) :
                new ObjectParameter("ValFolderStructureID", typeof(long));
    
            // All six parameters go to CreateNewSiteWithCode3 on every call, whatever mix of null
            // and set arguments the caller passes.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewSiteWithCode3", vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALDocumentationSetupIDParameter, vALHowOftenToCheckBenchmarksParameter, valFolderStructureIDParameter);
        }
    }
}
