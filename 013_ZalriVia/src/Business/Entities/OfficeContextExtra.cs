using System;
using System.Data.Entity;

namespace ZalriVia.Business.Entities
{
    public partial class OfficeContext : DbContext
    {
        /// <summary>
        /// Updates a (project) site.
        /// </summary>
        /// <param name="vAlSiteID">The (project) site id.</param>
        /// <param name="vALCompanyID">The company id (to which the (project) site belongs to).</param>
        /// <param name="vALName">The name of the site.</param>
        /// <param name="vALStatus">The status of the (project) site.</param>
        /// <param name="vALHowOftenToCheckBenchmarks">How often (the number of minute), to check benchmarks to avoid error reporting on sites with unstable benchmarks.</param>      
        /// <param name="valNorthIsX">Is true if the north is X, OR Is true if the east is X.</param>
        /// <param name="vALHowOftenToAutoSyncDocumentation">The interval (in minutes) in which to try automated and incremental transfer documentation.</param>
        public virtual int UpdateSite4(Nullable<long> vAlSiteID, Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<bool> valNorthIsX, Nullable<byte> vALHowOftenToAutoSyncDocumentation)
        {
            // A missing value is not left out. The typed constructor sends an explicit database
            // NULL. typeof(long) is needed because a null carries no type from which the parameter
            // type could be inferred.
            var vAlSiteIDParameter = vAlSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", vAlSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", typeof(long));

            // The name strings must match the function import's parameter names as written. This
            // includes their mixed casing, such as "VAlSiteID" next to "VALCompanyID". Renaming
            // the C# argument is harmless; changing the string breaks the mapping.
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));

            var vALNameParameter = vALName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", vALName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", typeof(string));

            // Status is a short, so any value from -32768 to 32767 passes through unchecked.
            var vALStatusParameter = vALStatus.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", vALStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", typeof(short));

            // Held as a byte, so the benchmark check interval only spans 0 to 255 minutes. For
            // example, 255 is 4 hours 15 minutes. A longer interval needs a wider type here and in
            // the import.
            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));

            // A null orientation goes through as NULL rather than false, so "not given" stays
            // distinct from false.
            var valNorthIsXParameter = valNorthIsX.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNorthIsX", valNorthIsX) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNorthIsX", typeof(bool));

            // The auto-sync interval is also a byte of minutes, capped at 255. For example, 90
            // means a try every 1 hour 30 minutes.
            var vALHowOftenToAutoSyncDocumentationParameter = vALHowOftenToAutoSyncDocumentation.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToAutoSyncDocumentation", vALHowOftenToAutoSyncDocumentation) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToAutoSyncDocumentation", typeof(byte));

            // DbContext exposes its ObjectContext only through the explicit IObjectContextAdapter
            // interface, so the cast is required. ExecuteFunction runs the function import named
            // "UpdateSite4" in the model. That string must match the import's name exactly. The
            // returned int is the affected-row count the store reports, not a site id.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateSite4", vAlSiteIDParameter, vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALHowOftenToCheckBenchmarksParameter, valNorthIsXParameter, vALHowOftenToAutoSyncDocumentationParameter);
        }

        /// <summary>
        /// Updates a (project) site.
        /// </summary>
        /// <param name="vAlSiteID">The (project) site id.</param>
        /// <param name="vALCompanyID">The company id (to which the (project) site belongs to).</param>
        /// <param name="vALName">The name of the site.</param>
        /// <param name="vALStatus">The status of the (project) site.</param>
        /// <param name="vALHowOftenToCheckBenchmarks">How often (the number of minute), to check benchmarks to avoid error reporting on sites with unstable benchmarks.</param>      
        /// <param name="valNorthIsX">Is true if the north is X, OR Is true if the east is X.</param>
        /// <param name="vALHowOftenToAutoSyncDocumentation">The interval (in minutes) in which to try automated and incremental transfer documentation.</param>
        /// <param name="vALDocumenationFormat">The format how is documented.</param>
        public virtual int UpdateSite5(Nullable<long> vAlSiteID, Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<bool> valNorthIsX, Nullable<byte> vALHowOftenToAutoSyncDocumentation, Nullable<byte> vALDocumenationFormat)
        {
            var vAlSiteIDParameter = vAlSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", vAlSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", typeof(long));

            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));

            var vALNameParameter = vALName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", vALName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", typeof(string));

            var vALStatusParameter = vALStatus.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", vALStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", typeof(short));

            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));

            var valNorthIsXParameter = valNorthIsX.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNorthIsX", valNorthIsX) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNorthIsX", typeof(bool));

            var vALHowOftenToAutoSyncDocumentationParameter = vALHowOftenToAutoSyncDocumentation.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToAutoSyncDocumentation", vALHowOftenToAutoSyncDocumentation) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToAutoSyncDocumentation", typeof(byte));

            // The documentation format travels as a byte (0 to 255), and null is sent as a typed
            // NULL.
            var vALDocumenationFormatParameter = vALDocumenationFormat.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumenationFormat", vALDocumenationFormat) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumenationFormat", typeof(byte));

            // This is UpdateSite4 plus the documentation format. The arguments are handed over in
            // the same order as the method's parameters.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateSite5", vAlSiteIDParameter, vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALHowOftenToCheckBenchmarksParameter, valNorthIsXParameter, vALHowOftenToAutoSyncDocumentationParameter, vALDocumenationFormatParameter);
        }

        /// <summary>
        /// Updates a (project) site.
        /// </summary>
        /// <param name="vAlSiteID">The (project) site id.</param>
        /// <param name="vALCompanyID">The company id (to which the (project) site belongs to).</param>
        /// <param name="vALName">The name of the site.</param>
        /// <param name="vALStatus">The status of the (project) site.</param>
        /// <param name="vALDocumentationSetupID">The documentation setup id.</param>
        public virtual int UpdateSiteWithCode(Nullable<long> vAlSiteID, Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<long> vALDocumentationSetupID)
        {
            var vAlSiteIDParameter = vAlSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", vAlSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", typeof(long));

            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));

            var vALNameParameter = vALName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", vALName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", typeof(string));

            var vALStatusParameter = vALStatus.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", vALStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", typeof(short));

            // The documentation setup id is a long like the site and company ids. Null is sent as
            // a typed NULL, not as zero.
            var vALDocumentationSetupIDParameter = vALDocumentationSetupID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumentationSetupID", vALDocumentationSetupID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumentationSetupID", typeof(long));

            // This procedure takes a documentation setup id but no benchmark, orientation or sync
            // values. Its affected-row count is returned unchanged.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateSiteWithCode", vAlSiteIDParameter, vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALDocumentationSetupIDParameter);
        }

        /// <summary>
        /// Updates a (project) site.
        /// </summary>
        /// <param name="vAlSiteID">The (project) site id.</param>
        /// <param name="vALCompanyID">The company id (to which the (project) site belongs to).</param>
        /// <param name="vALName">The name of the site.</param>
        /// <param name="vALStatus">The status of the (project) site.</param>
        /// <param name="vALDocumentationSetupID">The documentation setup id.</param>
        /// <param name="vALHowOftenToCheckBenchmarks">How often (the number of minute), to check benchmarks to avoid error reporting on sites with unstable benchmarks.</param>        
        public virtual int UpdateSiteWithCode2(Nullable<long> vAlSiteID, Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<long> vALDocumentationSetupID, Nullable<byte> vALHowOftenToCheckBenchmarks)
        {
            var vAlSiteIDParameter = vAlSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", vAlSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", typeof(long));

            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));

            var vALNameParameter = vALName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", vALName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", typeof(string));

            var vALStatusParameter = vALStatus.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", vALStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", typeof(short));

            var vALDocumentationSetupIDParameter = vALDocumentationSetupID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumentationSetupID", vALDocumentationSetupID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumentationSetupID", typeof(long));

            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));

            // This is UpdateSiteWithCode plus the benchmark check interval. The count from the
            // store is returned as is.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateSiteWithCode2", vAlSiteIDParameter, vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALDocumentationSetupIDParameter, vALHowOftenToCheckBenchmarksParameter);
        }

        /// <summary>
        /// Updates a (project) site.
        /// </summary>
        /// <param name="vAlSiteID">The (project) site id.</param>
        /// <param name="vALCompanyID">The company id (to which the (project) site belongs to).</param>
        /// <param name="vALName">The name of the site.</param>
        /// <param name="vALStatus">The status of the (project) site.</param>
        /// <param name="vALDocumentationSetupID">The documentation setup id.</param>
        /// <param name="vALHowOftenToCheckBenchmarks">How often (the number of minute), to check benchmarks to avoid error reporting on sites with unstable benchmarks.</param>     
        /// <param name="valFolderStructureID">The folder structure id.</param>
        /// <param name="valNorthIsX">Is true if the north is X, OR Is true if the east is X.</param>
        public virtual int UpdateSiteWithCode3(Nullable<long> vAlSiteID, Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<long> vALDocumentationSetupID, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<long> valFolderStructureID, Nullable<bool> valNorthIsX)
        {
            var vAlSiteIDParameter = vAlSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", vAlSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", typeof(long));

            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));

            var vALNameParameter = vALName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", vALName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", typeof(string));

            var vALStatusParameter = vALStatus.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", vALStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", typeof(short));

            var vALDocumentationSetupIDParameter = vALDocumentationSetupID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumentationSetupID", vALDocumentationSetupID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumentationSetupID", typeof(long));

            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));

            // The folder structure id is sent as NULL when absent, so a caller cannot use zero to
            // mean "no folder structure".
            var valFolderStructureIDParameter = valFolderStructureID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValFolderStructureID", valFolderStructureID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValFolderStructureID", typeof(long));

            var valNorthIsXParameter = valNorthIsX.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNorthIsX", valNorthIsX) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNorthIsX", typeof(bool));

            // This adds folder structure and axis orientation to UpdateSiteWithCode2. Every
            // argument is always passed, so each change to the import's parameter list must be
            // mirrored here.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateSiteWithCode3", vAlSiteIDParameter, vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALDocumentationSetupIDParameter, vALHowOftenToCheckBenchmarksParameter, valFolderStructureIDParameter, valNorthIsXParameter);
        }

        /// <summary>
        /// Updates a (project) site.
        /// </summary>
        /// <param name="vAlSiteID">The (project) site id.</param>
        /// <param name="vALCompanyID">The company id (to which the (project) site belongs to).</param>
        /// <param name="vALName">The name of the site.</param>
        /// <param name="vALStatus">The status of the (project) site.</param>
        /// <param name="vALDocumentationSetupID">The documentation setup id.</param>
        /// <param name="vALHowOftenToCheckBenchmarks">How often (the number of minute), to check benchmarks to avoid error reporting on sites with unstable benchmarks.</param>     
        /// <param name="valFolderStructureID">The folder structure id.</param>
        /// <param name="valNorthIsX">Is true if the north is X, OR Is true if the east is X.</param>
        /// <param name="vALHowOftenToAutoSyncDocumentation">The interval (in minutes) in which to try automated and incremental transfer documentation.</param>
        public virtual int UpdateSiteWithCode4(Nullable<long> vAlSiteID, Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<long> vALDocumentationSetupID, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<long> valFolderStructureID, Nullable<bool> valNorthIsX, Nullable<byte> vALHowOftenToAutoSyncDocumentation)
        {
            var vAlSiteIDParameter = vAlSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", vAlSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", typeof(long));

            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));

            var vALNameParameter = vALName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", vALName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", typeof(string));

            var vALStatusParameter = vALStatus.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", vALStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", typeof(short));

            var vALDocumentationSetupIDParameter = vALDocumentationSetupID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumentationSetupID", vALDocumentationSetupID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumentationSetupID", typeof(long));

            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));

            var valFolderStructureIDParameter = valFolderStructureID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValFolderStructureID", valFolderStructureID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValFolderStructureID", typeof(long));

            var valNorthIsXParameter = valNorthIsX.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNorthIsX", valNorthIsX) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNorthIsX", typeof(bool));

            var vALHowOftenToAutoSyncDocumentationParameter = vALHowOftenToAutoSyncDocumentation.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToAutoSyncDocumentation", vALHowOftenToAutoSyncDocumentation) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToAutoSyncDocumentation", typeof(byte));

            // This adds the auto-sync interval to UpdateSiteWithCode3 and passes all nine values
            // in declaration order.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateSiteWithCode4", vAlSiteIDParameter, vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALDocumentationSetupIDParameter, vALHowOftenToCheckBenchmarksParameter, valFolderStructureIDParameter, valNorthIsXParameter, vALHowOftenToAutoSyncDocumentationParameter);
        }

        /// <summary>
        /// Updates a (project) site.
        /// </summary>
        /// <param name="vAlSiteID">The (project) site id.</param>
        /// <param name="vALCompanyID">The company id (to which the (project) site belongs to).</param>
        /// <param name="vALName">The name of the site.</param>
        /// <param name="vALStatus">The status of the (project) site.</param>
        /// <param name="vALDocumentationSetupID">The documentation setup id.</param>
        /// <param name="vALHowOftenToCheckBenchmarks">How often (the number of minute), to check benchmarks to avoid error reporting on sites with unstable benchmarks.</param>     
        /// <param name="valFolderStructureID">The folder structure id.</param>
        /// <param name="valNorthIsX">Is true if the north is X, OR Is true if the east is X.</param>
        /// <param name="vALHowOftenToAutoSyncDocumentation">The interval (in minutes) in which to try automated and incremental transfer documentation.</param>
        /// <param name="vALDocumenationFormat">The format how is documented.</param>
        public virtual int UpdateSiteWithCode6(Nullable<long> vAlSiteID, Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<long> vALDocumentationSetupID, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<long> valFolderStructureID, Nullable<bool> valNorthIsX, Nullable<byte> vALHowOftenToAutoSyncDocumentation, Nullable<byte> vALDocumenationFormat)
        {
            var vAlSiteIDParameter = vAlSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", vAlSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlSiteID", typeof(long));

            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));

            var vALNameParameter = vALName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", vALName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", typeof(string));

            var vALStatusParameter = vALStatus.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", vALStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", typeof(short));

            var vALDocumentationSetupIDParameter = vALDocumentationSetupID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumentationSetupID", vALDocumentationSetupID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumentationSetupID", typeof(long));

            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));

            var valFolderStructureIDParameter = valFolderStructureID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValFolderStructureID", valFolderStructureID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValFolderStructureID", typeof(long));

            var valNorthIsXParameter = valNorthIsX.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNorthIsX", valNorthIsX) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNorthIsX", typeof(bool));

            var vALHowOftenToAutoSyncDocumentationParameter = vALHowOftenToAutoSyncDocumentation.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToAutoSyncDocumentation", vALHowOftenToAutoSyncDocumentation) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToAutoSyncDocumentation", typeof(byte));

            var vALDocumenationFormatParameter = vALDocumenationFormat.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumenationFormat", vALDocumenationFormat) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDocumenationFormat", typeof(byte));

            // This carries every site value shown in this file, ten in all. A caller that wants to
            // leave a value out can only send NULL for it.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateSiteWithCode6", vAlSiteIDParameter, vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALDocumentationSetupIDParameter, vALHowOftenToCheckBenchmarksParameter, valFolderStructureIDParameter, valNorthIsXParameter, vALHowOftenToAutoSyncDocumentationParameter, vALDocumenationFormatParameter);
        }

        /// <summary>
        /// Stored procedure for updating the database with a new ZalriVia Office.
        /// </summary>
        /// <param name="vALName">The name.</param>
        /// <param name="vALLocalPathWithFileName">The local path including the file name.</param>
        /// <param name="vALVersionNumber">The version number.</param>
        /// <param name="vALMainFile">The main file.</param>
        /// <param name="vALPhysicalFile">The physical file.</param>
        /// <param name="vALUpdateVersionNumber">Should version number update?</param>
        /// <param name="vALVersionNumberMainFile">The version number of the main file.</param>
        public virtual int UpdateSoftwareUpdateZalriViaOfficeFiles(string vALName, string vALLocalPathWithFileName, string vALVersionNumber, Nullable<bool> vALMainFile, byte[] vALPhysicalFile, Nullable<bool> vALUpdateVersionNumber, string vALVersionNumberMainFile)
        {
            var vALNameParameter = vALName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", vALName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", typeof(string));

            var vALLocalPathWithFileNameParameter = vALLocalPathWithFileName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALLocalPathWithFileName", vALLocalPathWithFileName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALLocalPathWithFileName", typeof(string));

            // Version numbers are plain strings, so no format is checked before the call.
            var vALVersionNumberParameter = vALVersionNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALVersionNumber", vALVersionNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALVersionNumber", typeof(string));

            // Null is kept apart from false, so "not stated" and "not the main file" reach the
            // procedure as different values.
            var vALMainFileParameter = vALMainFile.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALMainFile", vALMainFile) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALMainFile", typeof(bool));

            // The whole file travels as one in-memory byte array in a single parameter, so its
            // full size is held by the caller while the call runs. A null array becomes a typed
            // NULL; typeof(byte[]) makes that possible.
            var vALPhysicalFileParameter = vALPhysicalFile != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALPhysicalFile", vALPhysicalFile) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALPhysicalFile", typeof(byte[]));

            // The version-update flag likewise sends NULL for a missing value rather than
            // defaulting to false.
            var vALUpdateVersionNumberParameter = vALUpdateVersionNumber.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALUpdateVersionNumber", vALUpdateVersionNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALUpdateVersionNumber", typeof(bool));

            // The main file's version is passed as free text and is not parsed or compared here.
            var vALVersionNumberMainFileParameter = vALVersionNumberMainFile != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALVersionNumberMainFile", vALVersionNumberMainFile) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALVersionNumberMainFile", typeof(string));

            // The office files call mirrors the machine control one below parameter for parameter;
            // only the function import name differs. The affected-row count is returned.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateSoftwareUpdateZalriViaOfficeFiles", vALNameParameter, vALLocalPathWithFileNameParameter, vALVersionNumberParameter, vALMainFileParameter, vALPhysicalFileParameter, vALUpdateVersionNumberParameter, vALVersionNumberMainFileParameter);
        }

        /// <summary>
        /// Stored procedure for updating the database with machine controller files.
        /// </summary>
        /// <param name="vALName">The name.</param>
        /// <param name="vALLocalPathWithFileName">The local path including the file name.</param>
        /// <param name="vALVersionNumber">The version number.</param>
        /// <param name="vALMainFile">The main file.</param>
        /// <param name="vALPhysicalFile">The physical file.</param>
        /// <param name="vALUpdateVersionNumber">Should version number update?</param>
        /// <param name="vALVersionNumberMainFile">The version number of the main file.</param>
        public virtual int UpdateSoftwareUpdateMachineControlFiles(string vALName, string vALLocalPathWithFileName, string vALVersionNumber, Nullable<bool> vALMainFile, byte[] vALPhysicalFile, Nullable<bool> vALUpdateVersionNumber, string vALVersionNumberMainFile)
        {
            var vALNameParameter = vALName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", vALName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", typeof(string));

            var vALLocalPathWithFileNameParameter = vALLocalPathWithFileName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALLocalPathWithFileName", vALLocalPathWithFileName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALLocalPathWithFileName", typeof(string));

            var vALVersionNumberParameter = vALVersionNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALVersionNumber", vALVersionNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALVersionNumber", typeof(string));

            var vALMainFileParameter = vALMainFile.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALMainFile", vALMainFile) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALMainFile", typeof(bool));

            // As for the office files, the physical file is sent whole, and a null array becomes a
            // typed binary NULL.
            var vALPhysicalFileParameter = vALPhysicalFile != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALPhysicalFile", vALPhysicalFile) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALPhysicalFile", typeof(byte[]));

            var vALUpdateVersionNumberParameter = vALUpdateVersionNumber.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALUpdateVersionNumber", vALUpdateVersionNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALUpdateVersionNumber", typeof(bool));

            var vALVersionNumberMainFileParameter = vALVersionNumberMainFile != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALVersionNumberMainFile", vALVersionNumberMainFile) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALVersionNumberMainFile", typeof(string));

            // This uses the same seven parameters in the same order as the office upload, but
            // under its own import name. The count from the store is returned unchanged.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateSoftwareUpdateMachineControlFiles", vALNameParameter, vALLocalPathWithFileNameParameter, vALVersionNumberParameter, vALMainFileParameter, vALPhysicalFileParameter, vALUpdateVersionNumberParameter, vALVersionNumberMainFileParameter);
        }
    }
}
