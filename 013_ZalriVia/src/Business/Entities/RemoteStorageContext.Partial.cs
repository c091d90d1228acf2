/*
 * Exposes database stored procedures as typed methods on an Entity Framework DbContext named
 * OfficeContext, so callers never build commands or SQL by hand. Each method wraps its arguments
 * in ObjectParameter objects and passes them, with a function-import name, to the ObjectContext
 * underneath the DbContext. Methods typed int return the count that ExecuteFunction reports.
 * Methods typed ObjectResult<T> return rows mapped onto a *_Result complex type, or onto one
 * scalar column. The methods share no state beyond the context and its connection, and no call
 * order is required between them.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    public partial class OfficeContext : DbContext
    {
    }
    
    public partial class OfficeContext
    {
        /// <summary>
        /// The whole comma-separated text goes to the database as one string parameter; nothing
        /// here splits, trims or checks it, so "4,9,12" reaches the procedure exactly as written.
        /// The int result is the affected-row count that ExecuteFunction reports, not a count of
        /// plans matched.
        /// </summary>
        public virtual int DeletePlans(string commaSeperatedMultiVal)
        {
            // A null argument becomes a parameter built from the type alone, which carries no
            // value, so the procedure receives a database null. It is still typed as string, so
            // the parameter list keeps the same shape whether or not a value was given.
            var commaSeperatedMultiValParameter = commaSeperatedMultiVal != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CommaSeperatedMultiVal", commaSeperatedMultiVal) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CommaSeperatedMultiVal", typeof(string));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is the only way
            // to reach the underlying ObjectContext. ObjectContext is the object that can run
            // function imports by name.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeletePlans", commaSeperatedMultiValParameter);
        }
    
        /// <summary>
        /// Each nullable argument is turned into its own parameter independently. For DeleteUser(5,
        /// null), VALUserID carries 5 and VALDeleted is a long-typed parameter with no value, so
        /// the procedure decides what a missing VALDeleted means.
        /// </summary>
        public virtual int DeleteUser(Nullable<long> vALUserID, Nullable<long> vALDeleted)
        {
            // HasValue is tested rather than comparing to null so that a Nullable<long> with no
            // value takes the type-only constructor. That constructor keeps the parameter typed as
            // Int64 for the database.
            var vALUserIDParameter = vALUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALUserID", vALUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALUserID", typeof(long));
    
            // The string "VALDeleted" is the key EF uses to bind this value to the function
            // import's parameter. If the spelling changes here but not in the model, the argument
            // no longer reaches the procedure.
            var vALDeletedParameter = vALDeleted.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDeleted", vALDeleted) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDeleted", typeof(long));
    
            // Parameters are passed in the order they were built, but EF binds them by name.
            // Reordering this argument list alone does not swap which value the procedure sees.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteUser", vALUserIDParameter, vALDeletedParameter);
        }
    
        /// <summary>
        /// Same shape as DeleteUser, but the parameter names use different capitalisation,
        /// "ValSiteID" and "VAlUserID". They are kept as spelled because each name string is what
        /// binds the value to the function import.
        /// </summary>
        public virtual int DeleteUsersFromSite(Nullable<long> valSiteID, Nullable<long> vAlUserID)
        {
            var valSiteIDParameter = valSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", valSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", typeof(long));
    
            var vAlUserIDParameter = vAlUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlUserID", vAlUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlUserID", typeof(long));
    
            // The call runs at once and returns only the affected-row count. There is no result
            // set, so the caller cannot tell from the return value which rows were involved beyond
            // that number.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteUsersFromSite", valSiteIDParameter, vAlUserIDParameter);
        }
    
        /// <summary>
        /// The query returns a stream of nullable ints rather than a bool. A caller usually reads
        /// at most the first value; if the procedure yields no row, FirstOrDefault gives null, and
        /// that null is a different outcome from a returned zero.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> DoesDocumentationNameExist(string vALDocumentationName, Nullable<long> vALCompanyID)
        {
            var vALDocumentationNameParameter = vALDocumentationName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumentationName", vALDocumentationName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumentationName", typeof(string));
    
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));
    
            // The generic overload of ExecuteFunction runs the command immediately and returns an
            // ObjectResult over the open reader. That result can be enumerated only once, so
            // materialise it, for example with ToList, before iterating it twice.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("DoesDocumentationNameExist", vALDocumentationNameParameter, vALCompanyIDParameter);
        }
    
        /// <summary>
        /// The parameters are the same as in DoesDocumentationNameExist but in the opposite order:
        /// company first, then name. Check the argument order at call sites, because both calls
        /// compile with a long and a string in either method.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> DoesSiteNameExist(Nullable<long> vALCompanyID, string vALSiteName)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));
    
            var vALSiteNameParameter = vALSiteName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALSiteName", vALSiteName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALSiteName", typeof(string));
    
            // As with other ObjectResult methods, the reader stays open until the result is fully
            // read or disposed. Another command on the same connection can fail until then, unless
            // the connection allows multiple active result sets.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("DoesSiteNameExist", vALCompanyIDParameter, vALSiteNameParameter);
        }
    
        /// <summary>
        /// The second argument is an ObjectParameter supplied by the caller, not a plain value. The
        /// caller must create it with the name the function import expects. Any output value the
        /// procedure writes back is placed into that parameter's Value after the call.
        /// </summary>
        public virtual int FirmwareUpgraded(string vALRoverSerialNumber, System.Data.Entity.Core.Objects.ObjectParameter vALFirmwareUpgradeID)
        {
            // Only the serial number is wrapped here. The firmware-upgrade parameter is passed
            // through untouched, so its name, type and initial value are entirely the caller's
            // responsibility.
            var vALRoverSerialNumberParameter = vALRoverSerialNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALRoverSerialNumber", vALRoverSerialNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALRoverSerialNumber", typeof(string));
    
            // The caller's ObjectParameter is handed to ExecuteFunction as-is. The caller should
            // read its Value only after this call returns, because that is when EF copies any
            // output value back into it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FirmwareUpgraded", vALRoverSerialNumberParameter, vALFirmwareUpgradeID);
        }
    
        /// <summary>
        /// Each row is materialised into a GetAccessRightsDatabase_Result instance. Those objects
        /// are not tracked by the context, so changing them and calling SaveChanges writes nothing
        /// back.
        /// </summary>
        public virtual ObjectResult<GetAccessRightsDatabase_Result> GetAccessRightsDatabase(Nullable<long> vALAccessRightsID)
        {
            var vALAccessRightsIDParameter = vALAccessRightsID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALAccessRightsID", vALAccessRightsID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALAccessRightsID", typeof(long));
    
            // The type argument must match the complex type the function import maps to. A
            // mismatch surfaces as an exception from ExecuteFunction at call time, not at compile
            // time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAccessRightsDatabase_Result>("GetAccessRightsDatabase", vALAccessRightsIDParameter);
        }
    
        /// <summary>
        /// Returns a column of nullable longs; one value per row the procedure selects. A user with
        /// no access-rights row gives an empty sequence, not a single null.
        /// </summary>
        public virtual ObjectResult<Nullable<long>> GetAccessRightsID(Nullable<long> vALUserID)
        {
            var vALUserIDParameter = vALUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALUserID", vALUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALUserID", typeof(long));
    
            // The row values come back as Nullable<long> so that a database null in the column can
            // be represented without throwing during materialisation.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("GetAccessRightsID", vALUserIDParameter);
        }
    
        /// <summary>
        /// Uses the "ValSiteID" spelling of the site parameter. Other site queries in this class
        /// use "VALSiteID" or "VAlSiteID", and each must stay as written to bind.
        /// </summary>
        public virtual ObjectResult<GetAccuracyReportRules_Result> GetAccuracyReportRules(Nullable<long> valSiteID)
        {
            var valSiteIDParameter = valSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", valSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAccuracyReportRules_Result>("GetAccuracyReportRules", valSiteIDParameter);
        }
    
        /// <summary>
        /// Filters by company rather than by machine. For per-machine backups,
        /// GetAllBackupsForMachine takes a name string instead of an ID.
        /// </summary>
        public virtual ObjectResult<GetAllBackupsForCompany_Result> GetAllBackupsForCompany(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllBackupsForCompany_Result>("GetAllBackupsForCompany", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// A null name is sent as a typed database null rather than an empty string, so "" and null
        /// may reach the procedure as different values.
        /// </summary>
        public virtual ObjectResult<GetAllBackupsForMachine_Result> GetAllBackupsForMachine(string valName)
        {
            var valNameParameter = valName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValName", valName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllBackupsForMachine_Result>("GetAllBackupsForMachine", valNameParameter);
        }
    
        /// <summary>
        /// Although the name reads like a query, this overload returns only the int from the
        /// non-generic ExecuteFunction. Any rows the procedure selects are not materialised or
        /// returned to the caller.
        /// </summary>
        public virtual int GetAllBackupsWhereCompanyHaveAccessRights(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetAllBackupsWhereCompanyHaveAccessRights", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// Takes the same input and follows the same int-returning path as the method above; only
        /// the function-import name differs.
        /// </summary>
        public virtual int GetAllBackupsWhereCompanyHaveAccessRights2(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetAllBackupsWhereCompanyHaveAccessRights2", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// GetAllBenchmarks, GetAllBenchmarks2 and GetAllBenchmarkTest all take a site ID. Each
        /// maps rows onto its own result type, so their results cannot be used interchangeably.
        /// </summary>
        public virtual ObjectResult<GetAllBenchmarks_Result> GetAllBenchmarks(Nullable<long> valSiteID)
        {
            var valSiteIDParameter = valSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", valSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllBenchmarks_Result>("GetAllBenchmarks", valSiteIDParameter);
        }
    
        /// <summary>
        /// Runs the function import named "GetAllBenchmarks2" with the same "ValSiteID" binding as
        /// GetAllBenchmarks. Only the function import and its result type differ.
        /// </summary>
        public virtual ObjectResult<GetAllBenchmarks2_Result> GetAllBenchmarks2(Nullable<long> valSiteID)
        {
            var valSiteIDParameter = valSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", valSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllBenchmarks2_Result>("GetAllBenchmarks2", valSiteIDParameter);
        }
    
        /// <summary>
        /// Here the site parameter is bound under "VAlSiteID", with that capitalisation.
        /// </summary>
        public virtual ObjectResult<GetAllBenchmarkTest_Result> GetAllBenchmarkTest(Nullable<long> vAlSiteID)
        {
            var vAlSiteIDParameter = vAlSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", vAlSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllBenchmarkTest_Result>("GetAllBenchmarkTest", vAlSiteIDParameter);
        }
    
        /// <summary>
        /// Only the root company ID is passed. Working out which companies count as sub-companies
        /// happens entirely inside the database, and this method just maps the rows it returns.
        /// </summary>
        public virtual ObjectResult<GetAllCompaniesAndSubCompanies_Result> GetAllCompaniesAndSubCompanies(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllCompaniesAndSubCompanies_Result>("GetAllCompaniesAndSubCompanies", vALCompanyIDParameter);
        }
    
        public virtual ObjectResult<GetAllCompaniesWhereCompanyHaveAccessrights_Result> GetAllCompaniesWhereCompanyHaveAccessrights(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllCompaniesWhereCompanyHaveAccessrights_Result>("GetAllCompaniesWhereCompanyHaveAccessrights", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// Takes no arguments and yields one byte array per row, taken from a single binary column.
        /// The bytes are returned unchanged, and any decoding is left to the caller.
        /// </summary>
        public virtual ObjectResult<byte[]> GetAllComputerInfos()
        {
            // A function import with no parameters is called with the name alone; the params array
            // of ObjectParameter is simply empty.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetAllComputerInfos");
        }
    
        /// <summary>
        /// Rows come back typed to GetAllCorrectionLogsWhereCompanyHaveAccessRights_Result, unlike
        /// the int-returning *WhereCompanyHaveAccessRights methods above, so callers get data here
        /// rather than a count.
        /// </summary>
        public virtual ObjectResult<GetAllCorrectionLogsWhereCompanyHaveAccessRights_Result> GetAllCorrectionLogsWhereCompanyHaveAccessRights(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllCorrectionLogsWhereCompanyHaveAccessRights_Result>("GetAllCorrectionLogsWhereCompanyHaveAccessRights", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// Each element is the single string column of one row. A database null in that column
        /// appears as a null string in the sequence.
        /// </summary>
        public virtual ObjectResult<string> GetAllCountriesListed()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetAllCountriesListed");
        }
    
        /// <summary>
        /// Like GetAllCountriesListed, this returns a sequence of plain strings; nothing in this
        /// method removes duplicate values.
        /// </summary>
        public virtual ObjectResult<string> GetAllCountryCodesListedInCompanies()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetAllCountryCodesListedInCompanies");
        }
    
        /// <summary>
        /// Takes a company ID like GetAllCompaniesWhereCompanyHaveAccessrights but maps rows onto
        /// its own dealer-specific result type.
        /// </summary>
        public virtual ObjectResult<GetAllDealerCompaniesWhereCompanyHaveAccessrights_Result> GetAllDealerCompaniesWhereCompanyHaveAccessrights(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllDealerCompaniesWhereCompanyHaveAccessrights_Result>("GetAllDealerCompaniesWhereCompanyHaveAccessrights", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// Filters by user ID under the "ValUserID" spelling, which the three dealer methods here
        /// share.
        /// </summary>
        public virtual ObjectResult<GetAllDealerFeatures_Result> GetAllDealerFeatures(Nullable<long> valUserID)
        {
            var valUserIDParameter = valUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", valUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllDealerFeatures_Result>("GetAllDealerFeatures", valUserIDParameter);
        }
    
        /// <summary>
        /// Same input as GetAllDealerFeatures but a separate function import and result type, so
        /// the two return sets are not interchangeable.
        /// </summary>
        public virtual ObjectResult<GetAllDealerFeaturesForUser_Result> GetAllDealerFeaturesForUser(Nullable<long> valUserID)
        {
            var valUserIDParameter = valUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", valUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllDealerFeaturesForUser_Result>("GetAllDealerFeaturesForUser", valUserIDParameter);
        }
    
        /// <summary>
        /// Returns dealer news rows for one user ID. A null ID is still sent, as a typed database
        /// null, rather than the call being skipped.
        /// </summary>
        public virtual ObjectResult<GetAllDealerNews_Result> GetAllDealerNews(Nullable<long> valUserID)
        {
            var valUserIDParameter = valUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", valUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllDealerNews_Result>("GetAllDealerNews", valUserIDParameter);
        }
    
        /// <summary>
        /// Site-scoped query using the all-capitals "VALSiteID" spelling. GetAllPlans uses the same
        /// spelling.
        /// </summary>
        public virtual ObjectResult<GetAllDocumentations_Result> GetAllDocumentations(Nullable<long> vALSiteID)
        {
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALSiteID", vALSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllDocumentations_Result>("GetAllDocumentations", vALSiteIDParameter);
        }
    
        /// <summary>
        /// Scoped by company rather than site, unlike GetAllDocumentations just above.
        /// </summary>
        public virtual ObjectResult<GetAllDocumentationSetups_Result> GetAllDocumentationSetups(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllDocumentationSetups_Result>("GetAllDocumentationSetups", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// Takes no filter, so the result holds whatever the procedure returns in one streamed set.
        /// It is read row by row as the ObjectResult is enumerated.
        /// </summary>
        public virtual ObjectResult<GetAllErrorLogs_Result> GetAllErrorLogs()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllErrorLogs_Result>("GetAllErrorLogs");
        }
    
        /// <summary>
        /// Parameterless, like GetAllErrorLogs. GetAllFirmwaresForModel narrows the same kind of
        /// query by hardware model.
        /// </summary>
        public virtual ObjectResult<GetAllFirmwares_Result> GetAllFirmwares()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllFirmwares_Result>("GetAllFirmwares");
        }
    
        /// <summary>
        /// The model is a Nullable&lt;short&gt;, so callers with an int must cast. For example,
        /// (short)7 becomes a VALHardwareModel parameter of Int16 holding 7.
        /// </summary>
        public virtual ObjectResult<GetAllFirmwaresForModel_Result> GetAllFirmwaresForModel(Nullable<short> vALHardwareModel)
        {
            // The typeof(short) fallback keeps the parameter typed as Int16 even when no model is
            // given.
            var vALHardwareModelParameter = vALHardwareModel.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHardwareModel", vALHardwareModel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHardwareModel", typeof(short));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllFirmwaresForModel_Result>("GetAllFirmwaresForModel", vALHardwareModelParameter);
        }
    
        /// <summary>
        /// "VAlFolderSetupID" is bound with that capitalisation, and the rows describe folders of a
        /// single folder setup.
        /// </summary>
        public virtual ObjectResult<GetAllFoldersInFolderSetup_Result> GetAllFoldersInFolderSetup(Nullable<long> vAlFolderSetupID)
        {
            var vAlFolderSetupIDParameter = vAlFolderSetupID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlFolderSetupID", vAlFolderSetupID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlFolderSetupID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllFoldersInFolderSetup_Result>("GetAllFoldersInFolderSetup", vAlFolderSetupIDParameter);
        }
    
        /// <summary>
        /// Returns folder structures for a company ID passed as "ValCompanyID".
        /// GetAllFoldersInFolderSetup takes a folder-setup ID instead.
        /// </summary>
        public virtual ObjectResult<GetAllFolderStructures_Result> GetAllFolderStructures(Nullable<long> valCompanyID)
        {
            var valCompanyIDParameter = valCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCompanyID", valCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllFolderStructures_Result>("GetAllFolderStructures", valCompanyIDParameter);
        }
    
        /// <summary>
        /// Sends the culture text unchanged, for example "en-US". Nothing here checks that it is a
        /// valid culture name.
        /// </summary>
        public virtual ObjectResult<GetAllHardware_Result> GetAllHardware(string valCulture)
        {
            // A null culture is sent as a typed database null, and what that selects is up to the
            // procedure.
            var valCultureParameter = valCulture != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCulture", valCulture) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllHardware_Result>("GetAllHardware", valCultureParameter);
        }
    
        /// <summary>
        /// The single ID is bound under the generic name "ValID"; the method itself does not say
        /// which entity the ID belongs to.
        /// </summary>
        public virtual ObjectResult<GetAllHardwareSetupNames_Result> GetAllHardwareSetupNames(Nullable<long> valID)
        {
            var valIDParameter = valID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValID", valID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllHardwareSetupNames_Result>("GetAllHardwareSetupNames", valIDParameter);
        }
    
        /// <summary>
        /// GetAllHardwareSetups and GetAllHardwareSetupNames return different result types, so one
        /// cannot stand in for the other.
        /// </summary>
        public virtual ObjectResult<GetAllHardwareSetups_Result> GetAllHardwareSetups()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllHardwareSetups_Result>("GetAllHardwareSetups");
        }
    
        /// <summary>
        /// Like the other *WhereCompanyHaveAccess* int methods, this returns only the count that
        /// ExecuteFunction reports, not rows.
        /// </summary>
        public virtual int GetAllHardwareSetupsWhereCompanyHaveAccessrights(Nullable<long> valCompanyID)
        {
            var valCompanyIDParameter = valCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCompanyID", valCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetAllHardwareSetupsWhereCompanyHaveAccessrights", valCompanyIDParameter);
        }
    
        /// <summary>
        /// Returns typed kit rows for a company, whereas GetAllKitsWhereCompanyHaveAccessRights
        /// below returns only an int.
        /// </summary>
        public virtual ObjectResult<GetAllKitsForCompany_Result> GetAllKitsForCompany(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllKitsForCompany_Result>("GetAllKitsForCompany", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// The non-generic ExecuteFunction path gives an int, so no kit rows are available to the
        /// caller from this method.
        /// </summary>
        public virtual int GetAllKitsWhereCompanyHaveAccessRights(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetAllKitsWhereCompanyHaveAccessRights", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// No parameters are passed, so the function import receives no filter from this method.
        /// </summary>
        public virtual ObjectResult<GetAllMachines_Result> GetAllMachines()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllMachines_Result>("GetAllMachines");
        }
    
        /// <summary>
        /// Parameterless query, streamed into GetAllManuals_Result rows.
        /// </summary>
        public virtual ObjectResult<GetAllManuals_Result> GetAllManuals()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllManuals_Result>("GetAllManuals");
        }
    
        /// <summary>
        /// Messages are filtered by machine ID. GetAllMessageForUser runs the same pattern keyed by
        /// user ID.
        /// </summary>
        public virtual ObjectResult<GetAllMessageForMachines_Result> GetAllMessageForMachines(Nullable<long> vALMachineID)
        {
            var vALMachineIDParameter = vALMachineID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALMachineID", vALMachineID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALMachineID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllMessageForMachines_Result>("GetAllMessageForMachines", vALMachineIDParameter);
        }
    
        /// <summary>
        /// Filters messages by user ID, passed under "VALUserID" like DeleteUser and
        /// GetAccessRightsID.
        /// </summary>
        public virtual ObjectResult<GetAllMessageForUser_Result> GetAllMessageForUser(Nullable<long> vALUserID)
        {
            var vALUserIDParameter = vALUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALUserID", vALUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllMessageForUser_Result>("GetAllMessageForUser", vALUserIDParameter);
        }
    
        /// <summary>
        /// Scoped to one site through the "ValSiteID" parameter.
        /// </summary>
        public virtual ObjectResult<GetAllNavigationSystemsOnSite_Result> GetAllNavigationSystemsOnSite(Nullable<long> valSiteID)
        {
            var valSiteIDParameter = valSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", valSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllNavigationSystemsOnSite_Result>("GetAllNavigationSystemsOnSite", valSiteIDParameter);
        }
    
        /// <summary>
        /// Lists plans for a site. DeletePlans is the matching delete and takes a comma-separated
        /// string rather than IDs.
        /// </summary>
        public virtual ObjectResult<GetAllPlans_Result> GetAllPlans(Nullable<long> vALSiteID)
        {
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALSiteID", vALSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALSiteID", typeof(long));
    
            // Like every generic call here, the result is read once and holds the reader open, so
            // enumerate or dispose it before issuing further commands on this context.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllPlans_Result>("GetAllPlans", vALSiteIDParameter);
        }
    }
}
