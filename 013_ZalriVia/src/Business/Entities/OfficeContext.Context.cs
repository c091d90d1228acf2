/*
 * Gives Entity Framework 6 database-first access to the office database: the OfficeContext class
 * exposes its tables as DbSet properties and wraps one table-valued function and a set of stored
 * procedures. Each wrapper turns its arguments into ObjectParameter instances. A present value is
 * carried as is, and a null argument becomes a parameter that only knows its CLR type, so the
 * store receives a typed null. The parameters then go through IObjectContextAdapter to the
 * underlying ObjectContext. Output values come back in ObjectParameter objects that the caller
 * creates, passes in and reads once the call has finished.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    using ZalriVia.Data.RemoteStorage;

    public partial class OfficeContext : DbContext
    {
        /// <summary>
        /// The "name=" form makes DbContext look the connection string up by the key OfficeContext
        /// in the application configuration and throw if it is missing, instead of treating the
        /// text as a database name and creating a database by convention.
        /// </summary>
        public OfficeContext()
            : base("name=OfficeContext")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it has to build the model from code. A
        /// database-first context gets its model from the metadata in an EntityClient connection
        /// string, so this override is reached only when the configured connection string is a
        /// plain one.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Entity Framework from inferring a schema from the entity
            // classes. That inferred schema would not have to match the mapped database, and a
            // mismatch would only show up later as broken queries.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext finds these public settable DbSet properties and fills them when the context
        /// is constructed. They are virtual so that a test double can replace them. Each entity
        /// type must exist in the mapped model, or using its set fails at run time.
        /// </summary>
        public virtual DbSet<AccessRightsDataBase> AccessRightsDataBases { get; set; }
        public virtual DbSet<BenchmarkAccuracy> BenchmarkAccuracies { get; set; }
        public virtual DbSet<Benchmark> Benchmarks { get; set; }
        public virtual DbSet<Company> Companies { get; set; }
        public virtual DbSet<DealerFeature> DealerFeatures { get; set; }
        public virtual DbSet<DealerNew> DealerNews { get; set; }
        public virtual DbSet<ZalriViaFinalControl> ZalriViaFinalControls { get; set; }
        public virtual DbSet<ZalriViaKit> ZalriViaKits { get; set; }
        public virtual DbSet<Documentation> Documentations { get; set; }
        public virtual DbSet<DocumentationSetup> DocumentationSetups { get; set; }
        public virtual DbSet<Firmware> Firmwares { get; set; }
        public virtual DbSet<FirmwareUpdated> FirmwareUpdateds { get; set; }
        public virtual DbSet<Folder> Folders { get; set; }
        public virtual DbSet<FolderSetup> FolderSetups { get; set; }
        public virtual DbSet<Hardware> Hardwares { get; set; }
        public virtual DbSet<HardwareReplacement> HardwareReplacements { get; set; }
        public virtual DbSet<HardwareSetup> HardwareSetups { get; set; }
        public virtual DbSet<MachineBackup> MachineBackups { get; set; }
        public virtual DbSet<Manual> Manuals { get; set; }
        public virtual DbSet<MeasuringDevice> MeasuringDevices { get; set; }
        public virtual DbSet<Message> Messages { get; set; }
        public virtual DbSet<OwnerChange> OwnerChanges { get; set; }
        public virtual DbSet<Plan> Plans { get; set; }
        public virtual DbSet<RegularWindowsSoftwareUpdateThroughZalriViaOffice> RegularWindowsSoftwareUpdateThroughZalriViaOffices { get; set; }
        public virtual DbSet<Site> Sites { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<WindowsCESoftwareUpdateThroughZalriViaOffice> WindowsCESoftwareUpdateThroughZalriViaOffices { get; set; }
        public virtual DbSet<WindowsCESoftwareUpdateThroughZalriViaOfficeNew> WindowsCESoftwareUpdateThroughZalriViaOfficeNews { get; set; }
        public virtual DbSet<AccuracyReportRule> AccuracyReportRules { get; set; }
        public virtual DbSet<AngleCheckZalriViaWheelResult> AngleCheckZalriViaWheelResults { get; set; }
        public virtual DbSet<BenchmarkTest> BenchmarkTests { get; set; }
        public virtual DbSet<CalibrationValuesZalriViaWheel> CalibrationValuesZalriViaWheels { get; set; }
        public virtual DbSet<CompanyAccessCompany> CompanyAccessCompanies { get; set; }
        public virtual DbSet<CompanyAccessUser> CompanyAccessUsers { get; set; }
        public virtual DbSet<ComponentVersionAfterUpdate> ComponentVersionAfterUpdates { get; set; }
        public virtual DbSet<ComputerInfo> ComputerInfoes { get; set; }
        public virtual DbSet<CoordinatorChanx> CoordinatorChanges { get; set; }
        public virtual DbSet<CorrectionLog> CorrectionLogs { get; set; }
        public virtual DbSet<DealerFeaturesAttachment> DealerFeaturesAttachments { get; set; }
        public virtual DbSet<DealerNewsAttachment> DealerNewsAttachments { get; set; }
        public virtual DbSet<DebugLog> DebugLogs { get; set; }
        public virtual DbSet<DebugLogsHarvester> DebugLogsHarvesters { get; set; }
        public virtual DbSet<DebugLogsHarvester2> DebugLogsHarvester2 { get; set; }
        public virtual DbSet<ZalriViaOfficeLicense> ZalriViaOfficeLicenses { get; set; }
        public virtual DbSet<ZalriViaOfficeMSIUpdate> ZalriViaOfficeMSIUpdates { get; set; }
        public virtual DbSet<DocumentationColumn> DocumentationColumns { get; set; }
        public virtual DbSet<DocumentationFormatToSync> DocumentationFormatToSyncs { get; set; }
        public virtual DbSet<FirmwareFile> FirmwareFiles { get; set; }
        public virtual DbSet<FirmwareVersion> FirmwareVersions { get; set; }
        public virtual DbSet<ForecDocumentationSync> ForecDocumentationSyncs { get; set; }
        public virtual DbSet<FreeTrialAvailable> FreeTrialAvailables { get; set; }
        public virtual DbSet<HardwareSetupName> HardwareSetupNames { get; set; }
        public virtual DbSet<HowOftenToCheckBenchmark> HowOftenToCheckBenchmarks { get; set; }
        public virtual DbSet<CyrerexLog> CyrerexLogs { get; set; }
        public virtual DbSet<LicensePaymentHistory> LicensePaymentHistories { get; set; }
        public virtual DbSet<LinkMeasuringDeviceBenchmarkAccuracy> LinkMeasuringDeviceBenchmarkAccuracies { get; set; }
        public virtual DbSet<LinkSiteMeasuringDevice> LinkSiteMeasuringDevices { get; set; }
        public virtual DbSet<MachineBackupFile> MachineBackupFiles { get; set; }
        public virtual DbSet<MachineControlsUpdatedThroughDPOfficeRegularWindow> MachineControlsUpdatedThroughDPOfficeRegularWindows { get; set; }
        public virtual DbSet<MachineControlsUpdatedThroughDPOfficeWindowsCE> MachineControlsUpdatedThroughDPOfficeWindowsCEs { get; set; }
        public virtual DbSet<Machine> Machines { get; set; }
        public virtual DbSet<MachinesScanned> MachinesScanneds { get; set; }
        public virtual DbSet<MessagesToAllUser> MessagesToAllUsers { get; set; }
        public virtual DbSet<MessagesToMachine> MessagesToMachines { get; set; }
        public virtual DbSet<NoNMEALog> NoNMEALogs { get; set; }
        public virtual DbSet<OwnerChangeSupportingDocument> OwnerChangeSupportingDocuments { get; set; }
        public virtual DbSet<PartNumbersHardware> PartNumbersHardwares { get; set; }
        public virtual DbSet<PlanComment> PlanComments { get; set; }
        public virtual DbSet<SBFData> SBFDatas { get; set; }
        public virtual DbSet<Sensor> Sensors { get; set; }
        public virtual DbSet<SingleSitePermissionCompany> SingleSitePermissionCompanies { get; set; }
        public virtual DbSet<SingleSitePermissionUser> SingleSitePermissionUsers { get; set; }
        public virtual DbSet<SoftwareUpdateZalriViaOffice> SoftwareUpdateZalriViaOffices { get; set; }
        public virtual DbSet<SoftwareUpdateMachineControl> SoftwareUpdateMachineControls { get; set; }
        public virtual DbSet<SupportingDocumentsHardwareReplacment> SupportingDocumentsHardwareReplacments { get; set; }
        public virtual DbSet<SupportingDocumentsHardwareSetup> SupportingDocumentsHardwareSetups { get; set; }
        public virtual DbSet<UserLoggin> UserLoggins { get; set; }
        public virtual DbSet<UsersWhoCanAddManual> UsersWhoCanAddManuals { get; set; }
        /// <summary>
        /// A new table is exposed by adding its entity type to the mapping metadata and a DbSet
        /// property here. A property alone is not enough, because the model comes from the metadata
        /// and not from these declarations.
        /// </summary>
        public virtual DbSet<WorkedDayPositionSystem> WorkedDayPositionSystems { get; set; }
    
        /// <summary>
        /// The DbFunction attribute maps this method to the composable function
        /// FunctionStringToTable in the OfficeContext namespace. Inside a LINQ to Entities query
        /// the call is translated to SQL and the body never runs. Called directly, the body builds
        /// an Entity SQL query instead.
        /// </summary>
        [DbFunction("OfficeContext", "FunctionStringToTable")]
        public virtual IQueryable<FunctionStringToTable_Result> FunctionStringToTable(string @string, string delimeter, Nullable<bool> trimSpace)
        {
            // An ObjectParameter made from a null value has no type to infer, so a null argument
            // takes the constructor that names the type. FunctionStringToTable(null, ",", true),
            // for example, sends String as a typed null string and lets the database function
            // decide what that means.
            var stringParameter = @string != null ?
                new ObjectParameter("String", @string) :
                new ObjectParameter("String", typeof(string));
    
            var delimeterParameter = delimeter != null ?
                new ObjectParameter("Delimeter", delimeter) :
                new ObjectParameter("Delimeter", typeof(string));
    
            // A null trimSpace becomes a typed null bool, which is not the same as false, so the
            // function receives NULL for TrimSpace rather than a negative flag.
            var trimSpaceParameter = trimSpace.HasValue ?
                new ObjectParameter("TrimSpace", trimSpace) :
                new ObjectParameter("TrimSpace", typeof(bool));
    
            // The names @String, @Delimeter and @TrimSpace in this Entity SQL text must match the
            // ObjectParameter names above exactly, misspelling included, or binding fails.
            // CreateQuery is deferred: nothing is sent until the IQueryable is enumerated, and
            // Where or Select calls added before then become part of the query that runs on the
            // server.
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<FunctionStringToTable_Result>("[OfficeContext].[FunctionStringToTable](@String, @Delimeter, @TrimSpace)", stringParameter, delimeterParameter, trimSpaceParameter);
        }
    
        /// <summary>
        /// Runs the stored procedure mapped as the function import
        /// AddComponentsVersionNumberOnUpdate and returns the affected-row count that the provider
        /// reports, not a generated key. A null argument is sent as a typed NULL and is not
        /// skipped.
        /// </summary>
        public virtual int AddComponentsVersionNumberOnUpdate(Nullable<long> vALFirmwareUpdatedID, Nullable<short> vAlComponent, string vALVersionNumber)
        {
            var vALFirmwareUpdatedIDParameter = vALFirmwareUpdatedID.HasValue ?
                new ObjectParameter("VALFirmwareUpdatedID", vALFirmwareUpdatedID) :
                new ObjectParameter("VALFirmwareUpdatedID", typeof(long));
    
            // The parameter name keeps its mixed casing, VAlComponent, because it has to match the
            // parameter name of the function import in the model.
            var vAlComponentParameter = vAlComponent.HasValue ?
                new ObjectParameter("VAlComponent", vAlComponent) :
                new ObjectParameter("VAlComponent", typeof(short));
    
            var vALVersionNumberParameter = vALVersionNumber != null ?
                new ObjectParameter("VALVersionNumber", vALVersionNumber) :
                new ObjectParameter("VALVersionNumber", typeof(string));
    
            // ExecuteFunction resolves the name against the default entity container and runs the
            // procedure at once, outside SaveChanges, so pending tracked changes in this context
            // are neither saved nor seen by it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("AddComponentsVersionNumberOnUpdate", vALFirmwareUpdatedIDParameter, vAlComponentParameter, vALVersionNumberParameter);
        }
    
        /// <summary>
        /// Sends the file content as one byte array in a single call, so the whole file is held in
        /// memory at once. A null array becomes a typed null binary parameter rather than an empty
        /// file.
        /// </summary>
        public virtual int AddDebugLog(Nullable<int> vALMachineID, string vALFileName, byte[] vALPhysicalFile)
        {
            var vALMachineIDParameter = vALMachineID.HasValue ?
                new ObjectParameter("VALMachineID", vALMachineID) :
                new ObjectParameter("VALMachineID", typeof(int));
    
            var vALFileNameParameter = vALFileName != null ?
                new ObjectParameter("VALFileName", vALFileName) :
                new ObjectParameter("VALFileName", typeof(string));
    
            var vALPhysicalFileParameter = vALPhysicalFile != null ?
                new ObjectParameter("VALPhysicalFile", vALPhysicalFile) :
                new ObjectParameter("VALPhysicalFile", typeof(byte[]));
    
            // The integer returned is the provider's row count. A caller that needs the new row
            // has to query for it separately, because this procedure returns no key.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("AddDebugLog", vALMachineIDParameter, vALFileNameParameter, vALPhysicalFileParameter);
        }
    
        /// <summary>
        /// Takes the error message and stack trace as separate strings. Any of them may be null,
        /// and each null is sent as a typed NULL string.
        /// </summary>
        public virtual int AddErrorLogMachineControl(Nullable<int> vALCoordinatorSerial, string vALProgramVersion, string vALErrorMessage, string vALStackTrace)
        {
            var vALCoordinatorSerialParameter = vALCoordinatorSerial.HasValue ?
                new ObjectParameter("VALCoordinatorSerial", vALCoordinatorSerial) :
                new ObjectParameter("VALCoordinatorSerial", typeof(int));
    
            var vALProgramVersionParameter = vALProgramVersion != null ?
                new ObjectParameter("VALProgramVersion", vALProgramVersion) :
                new ObjectParameter("VALProgramVersion", typeof(string));
    
            var vALErrorMessageParameter = vALErrorMessage != null ?
                new ObjectParameter("VALErrorMessage", vALErrorMessage) :
                new ObjectParameter("VALErrorMessage", typeof(string));
    
            var vALStackTraceParameter = vALStackTrace != null ?
                new ObjectParameter("VALStackTrace", vALStackTrace) :
                new ObjectParameter("VALStackTrace", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("AddErrorLogMachineControl", vALCoordinatorSerialParameter, vALProgramVersionParameter, vALErrorMessageParameter, vALStackTraceParameter);
        }
    
        /// <summary>
        /// Extends the error record with the exception type and the inner exception's message,
        /// stack trace and type. All eight values are bound by name, so their order in the
        /// signature does not decide which procedure parameter gets which value.
        /// </summary>
        public virtual int AddErrorLogMachineControlNewVersion(Nullable<int> valCoordinatorSerialNumber, string valProgramVersion, string valErrorMessage, string valStackTrace, string valExceptionType, string valInnerExceptionMessage, string valInnerExceptionStackTrace, string valInnerExceptionType)
        {
            var valCoordinatorSerialNumberParameter = valCoordinatorSerialNumber.HasValue ?
                new ObjectParameter("ValCoordinatorSerialNumber", valCoordinatorSerialNumber) :
                new ObjectParameter("ValCoordinatorSerialNumber", typeof(int));
    
            var valProgramVersionParameter = valProgramVersion != null ?
                new ObjectParameter("ValProgramVersion", valProgramVersion) :
                new ObjectParameter("ValProgramVersion", typeof(string));
    
            var valErrorMessageParameter = valErrorMessage != null ?
                new ObjectParameter("ValErrorMessage", valErrorMessage) :
                new ObjectParameter("ValErrorMessage", typeof(string));
    
            var valStackTraceParameter = valStackTrace != null ?
                new ObjectParameter("ValStackTrace", valStackTrace) :
                new ObjectParameter("ValStackTrace", typeof(string));
    
            var valExceptionTypeParameter = valExceptionType != null ?
                new ObjectParameter("ValExceptionType", valExceptionType) :
                new ObjectParameter("ValExceptionType", typeof(string));
    
            var valInnerExceptionMessageParameter = valInnerExceptionMessage != null ?
                new ObjectParameter("ValInnerExceptionMessage", valInnerExceptionMessage) :
                new ObjectParameter("ValInnerExceptionMessage", typeof(string));
    
            var valInnerExceptionStackTraceParameter = valInnerExceptionStackTrace != null ?
                new ObjectParameter("ValInnerExceptionStackTrace", valInnerExceptionStackTrace) :
                new ObjectParameter("ValInnerExceptionStackTrace", typeof(string));
    
            var valInnerExceptionTypeParameter = valInnerExceptionType != null ?
                new ObjectParameter("ValInnerExceptionType", valInnerExceptionType) :
                new ObjectParameter("ValInnerExceptionType", typeof(string));
    
            // The eight ObjectParameter names here must match the procedure parameters of the
            // function import as they are written, Val prefix included.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("AddErrorLogMachineControlNewVersion", valCoordinatorSerialNumberParameter, valProgramVersionParameter, valErrorMessageParameter, valStackTraceParameter, valExceptionTypeParameter, valInnerExceptionMessageParameter, valInnerExceptionStackTraceParameter, valInnerExceptionTypeParameter);
        }
    
        /// <summary>
        /// vALNumberInInstallationSequence is a short. A value above 32767 cannot be passed, and a
        /// null is sent as a typed NULL, so the procedure decides where that file falls in the
        /// sequence.
        /// </summary>
        public virtual int AddNewFirmwareFile(Nullable<long> vALFirmwareID, string vALFileName, byte[] vALPhysicalFile, Nullable<short> vALNumberInInstallationSequence)
        {
            var vALFirmwareIDParameter = vALFirmwareID.HasValue ?
                new ObjectParameter("VALFirmwareID", vALFirmwareID) :
                new ObjectParameter("VALFirmwareID", typeof(long));
    
            var vALFileNameParameter = vALFileName != null ?
                new ObjectParameter("VALFileName", vALFileName) :
                new ObjectParameter("VALFileName", typeof(string));
    
            var vALPhysicalFileParameter = vALPhysicalFile != null ?
                new ObjectParameter("VALPhysicalFile", vALPhysicalFile) :
                new ObjectParameter("VALPhysicalFile", typeof(byte[]));
    
            var vALNumberInInstallationSequenceParameter = vALNumberInInstallationSequence.HasValue ?
                new ObjectParameter("VALNumberInInstallationSequence", vALNumberInInstallationSequence) :
                new ObjectParameter("VALNumberInInstallationSequence", typeof(short));
    
            // The byte array travels as one binary parameter, so the size of a firmware file is
            // limited by what the provider and the column accept.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("AddNewFirmwareFile", vALFirmwareIDParameter, vALFileNameParameter, vALPhysicalFileParameter, vALNumberInInstallationSequenceParameter);
        }
    
        /// <summary>
        /// vALFirmwareNumber is passed through unchanged rather than built here, so it acts as an
        /// output. The caller creates an ObjectParameter named "VALFirmwareNumber" with the type
        /// the procedure returns, and reads its Value after this call.
        /// </summary>
        public virtual int AddNewFirmwareUpgrade(Nullable<short> vALHardwareModel, string vALVersionNumber, ObjectParameter vALFirmwareNumber, Nullable<short> vALImportance)
        {
            var vALHardwareModelParameter = vALHardwareModel.HasValue ?
                new ObjectParameter("VALHardwareModel", vALHardwareModel) :
                new ObjectParameter("VALHardwareModel", typeof(short));
    
            var vALVersionNumberParameter = vALVersionNumber != null ?
                new ObjectParameter("VALVersionNumber", vALVersionNumber) :
                new ObjectParameter("VALVersionNumber", typeof(string));
    
            var vALImportanceParameter = vALImportance.HasValue ?
                new ObjectParameter("VALImportance", vALImportance) :
                new ObjectParameter("VALImportance", typeof(short));
    
            // The caller's parameter sits third, as in the signature. Its name, not its position,
            // decides which procedure parameter it binds to, so a misnamed output parameter makes
            // the call fail.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("AddNewFirmwareUpgrade", vALHardwareModelParameter, vALVersionNumberParameter, vALFirmwareNumber, vALImportanceParameter);
        }
    
        /// <summary>
        /// Sends the coordinator serial number, company ID and user ID as longs. Any null becomes a
        /// typed NULL, and the procedure is left to handle it.
        /// </summary>
        public virtual int ChangeCompanyIDAndUserIDIfMadeWithoutLoggingIn(Nullable<long> vALCoordinatorSerialNumber, Nullable<long> vAlCompanyID, Nullable<long> vALUserID)
        {
            var vALCoordinatorSerialNumberParameter = vALCoordinatorSerialNumber.HasValue ?
                new ObjectParameter("VALCoordinatorSerialNumber", vALCoordinatorSerialNumber) :
                new ObjectParameter("VALCoordinatorSerialNumber", typeof(long));
    
            var vAlCompanyIDParameter = vAlCompanyID.HasValue ?
                new ObjectParameter("VAlCompanyID", vAlCompanyID) :
                new ObjectParameter("VAlCompanyID", typeof(long));
    
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            // Returns only the affected-row count. A count of zero is returned normally and not
            // raised as an error, so a caller that needs to know whether a row was changed has to
            // check it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ChangeCompanyIDAndUserIDIfMadeWithoutLoggingIn", vALCoordinatorSerialNumberParameter, vAlCompanyIDParameter, vALUserIDParameter);
        }
    
        /// <summary>
        /// Returns an ObjectResult of nullable longs instead of a row count. The procedure runs
        /// when this method is called, and its rows are read as the result is enumerated.
        /// </summary>
        public virtual ObjectResult<Nullable<long>> CheckUsernameAndPassword(string vALUsername, string vALPassword)
        {
            var vALUsernameParameter = vALUsername != null ?
                new ObjectParameter("VALUsername", vALUsername) :
                new ObjectParameter("VALUsername", typeof(string));
    
            var vALPasswordParameter = vALPassword != null ?
                new ObjectParameter("VALPassword", vALPassword) :
                new ObjectParameter("VALPassword", typeof(string));
    
            // An ObjectResult can be enumerated only once, and a second pass throws
            // InvalidOperationException. A caller that needs the value twice should copy it first,
            // for example with FirstOrDefault, which yields null when no row comes back.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("CheckUsernameAndPassword", vALUsernameParameter, vALPasswordParameter);
        }
    
        /// <summary>
        /// Like CheckUsernameAndPassword, this returns a one-pass ObjectResult, here of nullable
        /// ints. A null vALCompanyID is sent as a typed NULL long and is not refused on the client
        /// side.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> CompanyIDExists(Nullable<long> vALCompanyID)
        {
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("CompanyIDExists", vALCompanyIDParameter);
        }
    
        /// <summary>
        /// Note the mixed prefixes: the name travels as "ValName" while the others use "VAL". Each
        /// name has to stay as it is written to match the function import.
        /// </summary>
        public virtual int CreateDocumentation(string valName, Nullable<long> vALSiteID, Nullable<long> vALUserID, byte[] vALPhysicalFile, string vALFileExtension)
        {
            var valNameParameter = valName != null ?
                new ObjectParameter("ValName", valName) :
                new ObjectParameter("ValName", typeof(string));
    
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            // A null file array becomes a typed null binary parameter, so the procedure receives
            // NULL and not an empty byte sequence.
            var vALPhysicalFileParameter = vALPhysicalFile != null ?
                new ObjectParameter("VALPhysicalFile", vALPhysicalFile) :
                new ObjectParameter("VALPhysicalFile", typeof(byte[]));
    
            var vALFileExtensionParameter = vALFileExtension != null ?
                new ObjectParameter("VALFileExtension", vALFileExtension) :
                new ObjectParameter("VALFileExtension", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateDocumentation", valNameParameter, vALSiteIDParameter, vALUserIDParameter, vALPhysicalFileParameter, vALFileExtensionParameter);
        }
    
        /// <summary>
        /// Seven nullable flags go in, and vALAccessRightsID comes out. A null flag is sent as a
        /// typed NULL bool rather than false, so leaving out a right is not the same as denying it
        /// unless the procedure makes it so.
        /// </summary>
        public virtual int CreateNewAccessRightsDataBaseRow(Nullable<bool> vALSitesAdministration, Nullable<bool> vALUploadPlanFiles, Nullable<bool> vALUserAdministration, Nullable<bool> vALCompanyAdministration, Nullable<bool> vALUpdatesAdministration, Nullable<bool> vALUploadDocumentation, Nullable<bool> vALReadFiles, ObjectParameter vALAccessRightsID)
        {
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
    
            // The caller's vALAccessRightsID goes last, as in the signature. Its Value holds the
            // procedure's output only after this call returns, so it must be read afterwards.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewAccessRightsDataBaseRow", vALSitesAdministrationParameter, vALUploadPlanFilesParameter, vALUserAdministrationParameter, vALCompanyAdministrationParameter, vALUpdatesAdministrationParameter, vALUploadDocumentationParameter, vALReadFilesParameter, vALAccessRightsID);
        }
    
        /// <summary>
        /// backupID is an output parameter that the caller creates and passes in. It comes between
        /// the two inputs in the signature, but it is bound by its name, so whatever name the
        /// caller gives it must match the procedure's parameter.
        /// </summary>
        public virtual int CreateNewBackup(Nullable<long> vALKitID, ObjectParameter backupID, Nullable<long> vALUserID)
        {
            var vALKitIDParameter = vALKitID.HasValue ?
                new ObjectParameter("VALKitID", vALKitID) :
                new ObjectParameter("VALKitID", typeof(long));
    
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            // Returns the affected-row count. The new backup's identifier comes back only through
            // backupID.Value, which is filled in once the call has finished.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CreateNewBackup", vALKitIDParameter, backupID, vALUserIDParameter);
        }
    }
}
