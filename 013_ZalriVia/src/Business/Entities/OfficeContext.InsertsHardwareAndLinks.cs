/*
 * Exposes database functions, mapped as function imports in the Entity Framework model, as typed
 * methods on the office context. Each method wraps every argument in an ObjectParameter and passes
 * them, with the function name, to ObjectContext.ExecuteFunction, returning that call's int. A
 * nullable argument without a value, or a null string or byte array, becomes a parameter that
 * carries only its CLR type, so the database receives NULL. Some methods also take a caller-built
 * ObjectParameter, pass it through untouched and leave its Value set when the call returns.
 */
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace ZalriVia.Business.Entities
{
    public partial class OfficeContext : DbContext
    {
        /// <summary>
        /// Records a final control for a case through the InsertZalriViaFinalControl2 procedure,
        /// passing the case number, five long serials and the computer serial as a string. The int
        /// returned is what ExecuteFunction reports for rows affected, not an ID.
        /// </summary>
        public virtual int InsertZalriViaFinalControl2(Nullable<long> vALCaseNumber, Nullable<long> vALCoordinatorSerial, Nullable<long> vALBoomSerial, Nullable<long> vALArmSerial, Nullable<long> vALPitchRollSerial, Nullable<long> vALBucketSerial, string vALComputerSerial)
        {
            // A case number of 1234 gives ObjectParameter("VALCaseNumber", 1234L). A null one
            // needs the type-only constructor, because the value constructor of ObjectParameter
            // rejects a null value; the typed parameter reaches the procedure as NULL.
            var vALCaseNumberParameter = vALCaseNumber.HasValue ?
                new ObjectParameter("VALCaseNumber", vALCaseNumber) :
                new ObjectParameter("VALCaseNumber", typeof(long));
    
            // Each serial is checked on its own, so any mix of known and unknown serials can be
            // sent. For example, coordinator 500 with boom null gives one long parameter valued
            // 500 and one long-typed NULL.
            var vALCoordinatorSerialParameter = vALCoordinatorSerial.HasValue ?
                new ObjectParameter("VALCoordinatorSerial", vALCoordinatorSerial) :
                new ObjectParameter("VALCoordinatorSerial", typeof(long));
    
            var vALBoomSerialParameter = vALBoomSerial.HasValue ?
                new ObjectParameter("VALBoomSerial", vALBoomSerial) :
                new ObjectParameter("VALBoomSerial", typeof(long));
    
            var vALArmSerialParameter = vALArmSerial.HasValue ?
                new ObjectParameter("VALArmSerial", vALArmSerial) :
                new ObjectParameter("VALArmSerial", typeof(long));
    
            // The name strings given to each ObjectParameter must match the function import's
            // parameter names exactly as written, including their mixed casing, or the call cannot
            // bind them.
            var vALPitchRollSerialParameter = vALPitchRollSerial.HasValue ?
                new ObjectParameter("VALPitchRollSerial", vALPitchRollSerial) :
                new ObjectParameter("VALPitchRollSerial", typeof(long));
    
            var vALBucketSerialParameter = vALBucketSerial.HasValue ?
                new ObjectParameter("VALBucketSerial", vALBucketSerial) :
                new ObjectParameter("VALBucketSerial", typeof(long));
    
            // Only null counts as missing for the computer serial. An empty string is not null, so
            // "" is sent as an empty string and not as NULL.
            var vALComputerSerialParameter = vALComputerSerial != null ?
                new ObjectParameter("VALComputerSerial", vALComputerSerial) :
                new ObjectParameter("VALComputerSerial", typeof(string));
    
            // ExecuteFunction runs the function at once on the context's connection and does not
            // wait for SaveChanges. Tracked entities are not refreshed by it. No exception is
            // caught here, so a database error reaches the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertZalriViaFinalControl2", vALCaseNumberParameter, vALCoordinatorSerialParameter, vALBoomSerialParameter, vALArmSerialParameter, vALPitchRollSerialParameter, vALBucketSerialParameter, vALComputerSerialParameter);
        }
    
        /// <summary>
        /// Same as InsertZalriViaFinalControl2, but the last parameter is a completion time instead
        /// of a computer serial. The DateTime is passed as given, with no time zone conversion in
        /// this method.
        /// </summary>
        public virtual int InsertZalriViaFinalControlFromFile(Nullable<long> vALCaseNumber, Nullable<long> vALCoordinatorSerial, Nullable<long> vALBoomSerial, Nullable<long> vALArmSerial, Nullable<long> vALPitchRollSerial, Nullable<long> vALBucketSerial, Nullable<System.DateTime> vALTimeDone)
        {
            // The six long parameters are built exactly as in InsertZalriViaFinalControl2, so a
            // change to how serials are passed belongs in both methods.
            var vALCaseNumberParameter = vALCaseNumber.HasValue ?
                new ObjectParameter("VALCaseNumber", vALCaseNumber) :
                new ObjectParameter("VALCaseNumber", typeof(long));
    
            var vALCoordinatorSerialParameter = vALCoordinatorSerial.HasValue ?
                new ObjectParameter("VALCoordinatorSerial", vALCoordinatorSerial) :
                new ObjectParameter("VALCoordinatorSerial", typeof(long));
    
            var vALBoomSerialParameter = vALBoomSerial.HasValue ?
                new ObjectParameter("VALBoomSerial", vALBoomSerial) :
                new ObjectParameter("VALBoomSerial", typeof(long));
    
            var vALArmSerialParameter = vALArmSerial.HasValue ?
                new ObjectParameter("VALArmSerial", vALArmSerial) :
                new ObjectParameter("VALArmSerial", typeof(long));
    
            var vALPitchRollSerialParameter = vALPitchRollSerial.HasValue ?
                new ObjectParameter("VALPitchRollSerial", vALPitchRollSerial) :
                new ObjectParameter("VALPitchRollSerial", typeof(long));
    
            var vALBucketSerialParameter = vALBucketSerial.HasValue ?
                new ObjectParameter("VALBucketSerial", vALBucketSerial) :
                new ObjectParameter("VALBucketSerial", typeof(long));
    
            // A null completion time becomes a DateTime-typed NULL. Any value, whatever its Kind,
            // is wrapped as it stands.
            var vALTimeDoneParameter = vALTimeDone.HasValue ?
                new ObjectParameter("VALTimeDone", vALTimeDone) :
                new ObjectParameter("VALTimeDone", typeof(System.DateTime));
    
            // The function name here is the only other difference from the computer-serial
            // variant. The two calls otherwise send the same six parameters under the same names.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertZalriViaFinalControlFromFile", vALCaseNumberParameter, vALCoordinatorSerialParameter, vALBoomSerialParameter, vALArmSerialParameter, vALPitchRollSerialParameter, vALBucketSerialParameter, vALTimeDoneParameter);
        }
    
        /// <summary>
        /// Runs InsertZalriviaKitIfNeeded with a coordinator serial, a company ID and a comment.
        /// vALKitID is not built here. The caller creates it under the function's parameter name,
        /// and after this returns reads its Value, which ExecuteFunction fills from the function's
        /// output.
        /// </summary>
        public virtual int InsertZalriviaKitIfNeeded(Nullable<long> vALCoordinatorSerialNumber, Nullable<long> vAlCompanyID, ObjectParameter vALKitID, string vALComment)
        {
            var vALCoordinatorSerialNumberParameter = vALCoordinatorSerialNumber.HasValue ?
                new ObjectParameter("VALCoordinatorSerialNumber", vALCoordinatorSerialNumber) :
                new ObjectParameter("VALCoordinatorSerialNumber", typeof(long));
    
            // A missing company ID is sent as a long-typed NULL, the same way as the coordinator
            // serial above.
            var vAlCompanyIDParameter = vAlCompanyID.HasValue ?
                new ObjectParameter("VAlCompanyID", vAlCompanyID) :
                new ObjectParameter("VAlCompanyID", typeof(long));
    
            // A null comment becomes a string-typed NULL, while an empty comment is sent as "".
            var vALCommentParameter = vALComment != null ?
                new ObjectParameter("VALComment", vALComment) :
                new ObjectParameter("VALComment", typeof(string));
    
            // vALKitID goes third, between the company and comment parameters, as the same object
            // the caller passed. The caller must keep its own reference to it, because the result
            // is written into that object and the int return does not carry it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertZalriviaKitIfNeeded", vALCoordinatorSerialNumberParameter, vAlCompanyIDParameter, vALKitID, vALCommentParameter);
        }
    
        /// <summary>
        /// Works like InsertZalriviaKitIfNeeded, with an extra unique computer ID string. vALKitID
        /// is again an ObjectParameter owned by the caller and filled in by the call.
        /// </summary>
        public virtual int InsertZalriviaKitIfNeeded2(Nullable<long> vALCoordinatorSerialNumber, Nullable<long> vAlCompanyID, ObjectParameter vALKitID, string vALComment, string valUniqueComputerID)
        {
            // Up to the comment, the parameters are built exactly as in InsertZalriviaKitIfNeeded.
            // The only new input is the unique computer ID.
            var vALCoordinatorSerialNumberParameter = vALCoordinatorSerialNumber.HasValue ?
                new ObjectParameter("VALCoordinatorSerialNumber", vALCoordinatorSerialNumber) :
                new ObjectParameter("VALCoordinatorSerialNumber", typeof(long));
    
            var vAlCompanyIDParameter = vAlCompanyID.HasValue ?
                new ObjectParameter("VAlCompanyID", vAlCompanyID) :
                new ObjectParameter("VAlCompanyID", typeof(long));
    
            var vALCommentParameter = vALComment != null ?
                new ObjectParameter("VALComment", vALComment) :
                new ObjectParameter("VALComment", typeof(string));
    
            // A null computer ID goes out as a string-typed NULL. Any non-null value, including
            // "", is sent unchanged.
            var valUniqueComputerIDParameter = valUniqueComputerID != null ?
                new ObjectParameter("ValUniqueComputerID", valUniqueComputerID) :
                new ObjectParameter("ValUniqueComputerID", typeof(string));
    
            // The caller-owned vALKitID again sits third in the list, and its Value is read back
            // by the caller after this call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertZalriviaKitIfNeeded2", vALCoordinatorSerialNumberParameter, vAlCompanyIDParameter, vALKitID, vALCommentParameter, valUniqueComputerIDParameter);
        }
    
        /// <summary>
        /// Sends a site ID and a one-byte documentation format to InsertDocumentationFormatToSync.
        /// Both may be null.
        /// </summary>
        public virtual int InsertDocumentationFormatToSync(Nullable<long> vALSiteID, Nullable<byte> vAlDocumentationFormat)
        {
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            // The format is a nullable byte, so it can only hold 0 to 255. A caller converting
            // from an int must keep the value in that range before calling.
            var vAlDocumentationFormatParameter = vAlDocumentationFormat.HasValue ?
                new ObjectParameter("VAlDocumentationFormat", vAlDocumentationFormat) :
                new ObjectParameter("VAlDocumentationFormat", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertDocumentationFormatToSync", vALSiteIDParameter, vAlDocumentationFormatParameter);
        }
    
        /// <summary>
        /// Sends a documentation setup ID, three text fields, a short type and a user comment to
        /// InsertDocumentationSetupColumns. Every argument may be null and is sent as a typed NULL
        /// when it is.
        /// </summary>
        public virtual int InsertDocumentationSetupColumns(Nullable<long> vALDocumentationSetupID, string vALCategory, string valDescription, string valCode, Nullable<short> vALDocumentationType, string vALUserComment)
        {
            var vALDocumentationSetupIDParameter = vALDocumentationSetupID.HasValue ?
                new ObjectParameter("VALDocumentationSetupID", vALDocumentationSetupID) :
                new ObjectParameter("VALDocumentationSetupID", typeof(long));
    
            // Category, description and code are checked one by one. For example, a null
            // description with category "A" sends "A" and a string-typed NULL.
            var vALCategoryParameter = vALCategory != null ?
                new ObjectParameter("VALCategory", vALCategory) :
                new ObjectParameter("VALCategory", typeof(string));
    
            var valDescriptionParameter = valDescription != null ?
                new ObjectParameter("ValDescription", valDescription) :
                new ObjectParameter("ValDescription", typeof(string));
    
            var valCodeParameter = valCode != null ?
                new ObjectParameter("ValCode", valCode) :
                new ObjectParameter("ValCode", typeof(string));
    
            // The documentation type is a short, so the values passed in must lie between -32768
            // and 32767.
            var vALDocumentationTypeParameter = vALDocumentationType.HasValue ?
                new ObjectParameter("VALDocumentationType", vALDocumentationType) :
                new ObjectParameter("VALDocumentationType", typeof(short));
    
            var vALUserCommentParameter = vALUserComment != null ?
                new ObjectParameter("VALUserComment", vALUserComment) :
                new ObjectParameter("VALUserComment", typeof(string));
    
            // The six parameters are passed in the order they were built, under the names given
            // above.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertDocumentationSetupColumns", vALDocumentationSetupIDParameter, vALCategoryParameter, valDescriptionParameter, valCodeParameter, vALDocumentationTypeParameter, vALUserCommentParameter);
        }
    
        /// <summary>
        /// Sends a name, company ID and user ID to InsertFolderSetup. vAlFolderSetupID is created
        /// by the caller and comes back with its Value set by ExecuteFunction.
        /// </summary>
        public virtual int InsertFolderSetup(string vAlName, Nullable<long> valCompanyID, Nullable<long> valUserID, ObjectParameter vAlFolderSetupID)
        {
            var vAlNameParameter = vAlName != null ?
                new ObjectParameter("VAlName", vAlName) :
                new ObjectParameter("VAlName", typeof(string));
    
            var valCompanyIDParameter = valCompanyID.HasValue ?
                new ObjectParameter("ValCompanyID", valCompanyID) :
                new ObjectParameter("ValCompanyID", typeof(long));
    
            var valUserIDParameter = valUserID.HasValue ?
                new ObjectParameter("ValUserID", valUserID) :
                new ObjectParameter("ValUserID", typeof(long));
    
            // vAlFolderSetupID is the last parameter and the only one not built in this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertFolderSetup", vAlNameParameter, valCompanyIDParameter, valUserIDParameter, vAlFolderSetupID);
        }
    
        /// <summary>
        /// Sends the hardware's unique ID, setup ID, serial number, status, company and user to
        /// InsertHardware. valHardwareID is caller-owned and receives the function's output.
        /// </summary>
        public virtual int InsertHardware(string valUniqueID, Nullable<long> valHardwareSetupID, string valSerialNumber, Nullable<short> valStatusEnum, Nullable<long> valCompanyId, Nullable<long> valUserId, ObjectParameter valHardwareID)
        {
            var valUniqueIDParameter = valUniqueID != null ?
                new ObjectParameter("ValUniqueID", valUniqueID) :
                new ObjectParameter("ValUniqueID", typeof(string));
    
            var valHardwareSetupIDParameter = valHardwareSetupID.HasValue ?
                new ObjectParameter("ValHardwareSetupID", valHardwareSetupID) :
                new ObjectParameter("ValHardwareSetupID", typeof(long));
    
            // The serial number here is a string, unlike the long serials of the final-control
            // methods. A value such as "00123" therefore keeps its leading zeros.
            var valSerialNumberParameter = valSerialNumber != null ?
                new ObjectParameter("ValSerialNumber", valSerialNumber) :
                new ObjectParameter("ValSerialNumber", typeof(string));
    
            // The status is a nullable short, so any value passed in must fit in 16 bits.
            var valStatusEnumParameter = valStatusEnum.HasValue ?
                new ObjectParameter("ValStatusEnum", valStatusEnum) :
                new ObjectParameter("ValStatusEnum", typeof(short));
    
            var valCompanyIdParameter = valCompanyId.HasValue ?
                new ObjectParameter("ValCompanyId", valCompanyId) :
                new ObjectParameter("ValCompanyId", typeof(long));
    
            var valUserIdParameter = valUserId.HasValue ?
                new ObjectParameter("ValUserId", valUserId) :
                new ObjectParameter("ValUserId", typeof(long));
    
            // valHardwareID goes last, unchanged. Its Value, not the int returned, is where the
            // caller finds the function's output.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertHardware", valUniqueIDParameter, valHardwareSetupIDParameter, valSerialNumberParameter, valStatusEnumParameter, valCompanyIdParameter, valUserIdParameter, valHardwareID);
        }
    
        /// <summary>
        /// Sends a short type code and the creating company and user to InsertHardwareSetup. valID
        /// is the caller-owned parameter that receives the function's output.
        /// </summary>
        public virtual int InsertHardwareSetup(Nullable<short> valType, Nullable<long> valCreatedByCompany, Nullable<long> valCreatedByUser, ObjectParameter valID)
        {
            var valTypeParameter = valType.HasValue ?
                new ObjectParameter("ValType", valType) :
                new ObjectParameter("ValType", typeof(short));
    
            var valCreatedByCompanyParameter = valCreatedByCompany.HasValue ?
                new ObjectParameter("ValCreatedByCompany", valCreatedByCompany) :
                new ObjectParameter("ValCreatedByCompany", typeof(long));
    
            var valCreatedByUserParameter = valCreatedByUser.HasValue ?
                new ObjectParameter("ValCreatedByUser", valCreatedByUser) :
                new ObjectParameter("ValCreatedByUser", typeof(long));
    
            // The int returned and the value written into valID are separate results. The caller
            // must read valID to get the output value.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertHardwareSetup", valTypeParameter, valCreatedByCompanyParameter, valCreatedByUserParameter, valID);
        }
    
        /// <summary>
        /// Sends a hardware setup ID with a language and a name in that language to
        /// InsertHardwareSetupNames. A setup with names in several languages takes one call per
        /// language.
        /// </summary>
        public virtual int InsertHardwareSetupNames(Nullable<long> valHardwareSetupId, string valLanguage, string valNameLanguage)
        {
            var valHardwareSetupIdParameter = valHardwareSetupId.HasValue ?
                new ObjectParameter("ValHardwareSetupId", valHardwareSetupId) :
                new ObjectParameter("ValHardwareSetupId", typeof(long));
    
            // A null language or name becomes a string-typed NULL, and each of the two is checked
            // on its own.
            var valLanguageParameter = valLanguage != null ?
                new ObjectParameter("ValLanguage", valLanguage) :
                new ObjectParameter("ValLanguage", typeof(string));
    
            var valNameLanguageParameter = valNameLanguage != null ?
                new ObjectParameter("ValNameLanguage", valNameLanguage) :
                new ObjectParameter("ValNameLanguage", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertHardwareSetupNames", valHardwareSetupIdParameter, valLanguageParameter, valNameLanguageParameter);
        }
    
        /// <summary>
        /// Sends a coordinator ID, a hardware ID and file contents to InsertCyrerexLog.
        /// </summary>
        public virtual int InsertCyrerexLog(Nullable<long> valCoordinatorID, Nullable<long> valHardwareID, byte[] physicalfile)
        {
            var valCoordinatorIDParameter = valCoordinatorID.HasValue ?
                new ObjectParameter("ValCoordinatorID", valCoordinatorID) :
                new ObjectParameter("ValCoordinatorID", typeof(long));
    
            var valHardwareIDParameter = valHardwareID.HasValue ?
                new ObjectParameter("ValHardwareID", valHardwareID) :
                new ObjectParameter("ValHardwareID", typeof(long));
    
            // Any non-null array is sent as binary, including a zero-length one. Only a null array
            // becomes a byte[]-typed NULL.
            var physicalfileParameter = physicalfile != null ?
                new ObjectParameter("Physicalfile", physicalfile) :
                new ObjectParameter("Physicalfile", typeof(byte[]));
    
            // The whole array goes out in this single call, so the command carries the full file
            // size.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertCyrerexLog", valCoordinatorIDParameter, valHardwareIDParameter, physicalfileParameter);
        }
    
        /// <summary>
        /// Unlike InsertFolderSetup, this method has no output parameter. valID is an input here
        /// and is sent like the other values.
        /// </summary>
        public virtual int InsertIntoFolderSetup(Nullable<long> valID, Nullable<long> valFolderSetupID, string valName, Nullable<long> vAlParentID)
        {
            var valIDParameter = valID.HasValue ?
                new ObjectParameter("ValID", valID) :
                new ObjectParameter("ValID", typeof(long));
    
            var valFolderSetupIDParameter = valFolderSetupID.HasValue ?
                new ObjectParameter("ValFolderSetupID", valFolderSetupID) :
                new ObjectParameter("ValFolderSetupID", typeof(long));
    
            var valNameParameter = valName != null ?
                new ObjectParameter("ValName", valName) :
                new ObjectParameter("ValName", typeof(string));
    
            // A null parent ID is sent as a long-typed NULL.
            var vAlParentIDParameter = vAlParentID.HasValue ?
                new ObjectParameter("VAlParentID", vAlParentID) :
                new ObjectParameter("VAlParentID", typeof(long));
    
            // The four parameters go out in the order ID, folder setup, name, parent.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertIntoFolderSetup", valIDParameter, valFolderSetupIDParameter, valNameParameter, vAlParentIDParameter);
        }
    
        /// <summary>
        /// Sends one file, with its path and extension and its bytes, for an existing machine
        /// backup ID to InsertIntoMachineBackupFiles.
        /// </summary>
        public virtual int InsertIntoMachineBackupFiles(Nullable<long> vALMachineBackupID, string vALFilePathWithExtension, byte[] vALPhysicalFile)
        {
            var vALMachineBackupIDParameter = vALMachineBackupID.HasValue ?
                new ObjectParameter("VALMachineBackupID", vALMachineBackupID) :
                new ObjectParameter("VALMachineBackupID", typeof(long));
    
            var vALFilePathWithExtensionParameter = vALFilePathWithExtension != null ?
                new ObjectParameter("VALFilePathWithExtension", vALFilePathWithExtension) :
                new ObjectParameter("VALFilePathWithExtension", typeof(string));
    
            // As with InsertCyrerexLog, an empty array is sent as zero bytes, while null becomes
            // NULL.
            var vALPhysicalFileParameter = vALPhysicalFile != null ?
                new ObjectParameter("VALPhysicalFile", vALPhysicalFile) :
                new ObjectParameter("VALPhysicalFile", typeof(byte[]));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertIntoMachineBackupFiles", vALMachineBackupIDParameter, vALFilePathWithExtensionParameter, vALPhysicalFileParameter);
        }
    
        /// <summary>
        /// Sends a machine name, a backup ID and a machine type string to InsertIntoMachines. No
        /// output parameter is taken, so only the int from ExecuteFunction comes back.
        /// </summary>
        public virtual int InsertIntoMachines(string valName, Nullable<long> valMachineBackupID, string valMachineType)
        {
            var valNameParameter = valName != null ?
                new ObjectParameter("ValName", valName) :
                new ObjectParameter("ValName", typeof(string));
    
            var valMachineBackupIDParameter = valMachineBackupID.HasValue ?
                new ObjectParameter("ValMachineBackupID", valMachineBackupID) :
                new ObjectParameter("ValMachineBackupID", typeof(long));
    
            // The machine type is passed as free text; a null type becomes a string-typed NULL.
            var valMachineTypeParameter = valMachineType != null ?
                new ObjectParameter("ValMachineType", valMachineType) :
                new ObjectParameter("ValMachineType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertIntoMachines", valNameParameter, valMachineBackupIDParameter, valMachineTypeParameter);
        }
    
        /// <summary>
        /// Links one message ID to one machine ID. Several machines need one call each.
        /// </summary>
        public virtual int InsertIntoMessagesToMachines(Nullable<long> valMessageID, Nullable<long> valMachineID)
        {
            var valMessageIDParameter = valMessageID.HasValue ?
                new ObjectParameter("ValMessageID", valMessageID) :
                new ObjectParameter("ValMessageID", typeof(long));
    
            var valMachineIDParameter = valMachineID.HasValue ?
                new ObjectParameter("ValMachineID", valMachineID) :
                new ObjectParameter("ValMachineID", typeof(long));
    
            // Both IDs are sent as long parameters, with a missing ID sent as NULL.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertIntoMessagesToMachines", valMessageIDParameter, valMachineIDParameter);
        }
    
        /// <summary>
        /// Links one message ID to one user ID. Like the machine variant, it takes one pair per
        /// call.
        /// </summary>
        public virtual int InsertIntoMessagesToUser(Nullable<long> valMessageID, Nullable<long> valUserID)
        {
            var valMessageIDParameter = valMessageID.HasValue ?
                new ObjectParameter("ValMessageID", valMessageID) :
                new ObjectParameter("ValMessageID", typeof(long));
    
            var valUserIDParameter = valUserID.HasValue ?
                new ObjectParameter("ValUserID", valUserID) :
                new ObjectParameter("ValUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertIntoMessagesToUser", valMessageIDParameter, valUserIDParameter);
        }
    
        /// <summary>
        /// Takes a single measuring device ID and passes it to InsertIntoWorkedDayPositionSystem.
        /// </summary>
        public virtual int InsertIntoWorkedDayPositionSystem(Nullable<long> vAlMeasuringDeviceID)
        {
            var vAlMeasuringDeviceIDParameter = vAlMeasuringDeviceID.HasValue ?
                new ObjectParameter("VAlMeasuringDeviceID", vAlMeasuringDeviceID) :
                new ObjectParameter("VAlMeasuringDeviceID", typeof(long));
    
            // A null device ID still makes the call, sending a long-typed NULL.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertIntoWorkedDayPositionSystem", vAlMeasuringDeviceIDParameter);
        }
    
        /// <summary>
        /// Sends a machine ID, a benchmark accuracy ID, a machine name and a site ID to
        /// InsertLinkMeasuringDeviceBenchmarkAccuracy.
        /// </summary>
        public virtual int InsertLinkMeasuringDeviceBenchmarkAccuracy(Nullable<long> vALMachineID, Nullable<long> vALBenchmarkAccuracyID, string vALMachineName, Nullable<long> vALSiteID)
        {
            var vALMachineIDParameter = vALMachineID.HasValue ?
                new ObjectParameter("VALMachineID", vALMachineID) :
                new ObjectParameter("VALMachineID", typeof(long));
    
            var vALBenchmarkAccuracyIDParameter = vALBenchmarkAccuracyID.HasValue ?
                new ObjectParameter("VALBenchmarkAccuracyID", vALBenchmarkAccuracyID) :
                new ObjectParameter("VALBenchmarkAccuracyID", typeof(long));
    
            // The machine name is the only string here; null becomes a string-typed NULL.
            var vALMachineNameParameter = vALMachineName != null ?
                new ObjectParameter("VALMachineName", vALMachineName) :
                new ObjectParameter("VALMachineName", typeof(string));
    
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            // The four parameters are sent as machine, benchmark, name, site.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertLinkMeasuringDeviceBenchmarkAccuracy", vALMachineIDParameter, vALBenchmarkAccuracyIDParameter, vALMachineNameParameter, vALSiteIDParameter);
        }
    
        /// <summary>
        /// Links a site ID to a documentation setup ID through InsertLinkSiteDocumentationSetup.
        /// </summary>
        public virtual int InsertLinkSiteDocumentationSetup(Nullable<long> vALSiteID, Nullable<long> vALDocumentationSetupID)
        {
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            var vALDocumentationSetupIDParameter = vALDocumentationSetupID.HasValue ?
                new ObjectParameter("VALDocumentationSetupID", vALDocumentationSetupID) :
                new ObjectParameter("VALDocumentationSetupID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertLinkSiteDocumentationSetup", vALSiteIDParameter, vALDocumentationSetupIDParameter);
        }
    
        /// <summary>
        /// Links a site ID to a folder structure ID. The second parameter is sent as
        /// ValFolderStructureID, matching the function import's name for it.
        /// </summary>
        public virtual int InsertLinkSiteFolderSetup(Nullable<long> vALSiteID, Nullable<long> valFolderStructureID)
        {
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            var valFolderStructureIDParameter = valFolderStructureID.HasValue ?
                new ObjectParameter("ValFolderStructureID", valFolderStructureID) :
                new ObjectParameter("ValFolderStructureID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertLinkSiteFolderSetup", vALSiteIDParameter, valFolderStructureIDParameter);
        }
    
        /// <summary>
        /// Links a site to a measuring device and sends the device's name with the two IDs.
        /// </summary>
        public virtual int InsertLinkSiteMeasuringDevice(Nullable<long> vALSiteID, Nullable<long> vALMeasuringDeviceID, string vALMeasuringDeviceName)
        {
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            var vALMeasuringDeviceIDParameter = vALMeasuringDeviceID.HasValue ?
                new ObjectParameter("VALMeasuringDeviceID", vALMeasuringDeviceID) :
                new ObjectParameter("VALMeasuringDeviceID", typeof(long));
    
            var vALMeasuringDeviceNameParameter = vALMeasuringDeviceName != null ?
                new ObjectParameter("VALMeasuringDeviceName", vALMeasuringDeviceName) :
                new ObjectParameter("VALMeasuringDeviceName", typeof(string));
    
            // As in every method here, the int from ExecuteFunction is returned unchanged to the
            // caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertLinkSiteMeasuringDevice", vALSiteIDParameter, vALMeasuringDeviceIDParameter, vALMeasuringDeviceNameParameter);
        }
    }
}
