/*
 * Wraps database function imports of an Entity Framework context in typed C# methods, one method
 * per function name. Each method turns every argument into an ObjectParameter, using a typed null
 * parameter when the argument is null or has no value. It then passes the parameters in declared
 * order to ObjectContext.ExecuteFunction under a fixed function name. Methods returning int give
 * the count EF reports for the call, while those returning ObjectResult stream scalar rows that
 * the caller must enumerate. The methods share no state beyond the context itself, so they may be
 * called in any order; two of them take a caller-built ObjectParameter that receives an output
 * value.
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
        /// Sends a name, a backup ID and a type to the InsertMachine function and returns the count
        /// EF reports. For example, valMachineBackupID = 42 becomes a boxed long parameter of value
        /// 42, while null becomes a parameter of type long with a null value, so the database
        /// receives NULL rather than 0.
        /// </summary>
        public virtual int InsertMachine(string valName, Nullable<long> valMachineBackupID, string valMachineType)
        {
            // Strings take the same null branch as nullable numbers. Only a null reference gets
            // the typed-null parameter; an empty string is not null and is sent as an empty
            // string.
            var valNameParameter = valName != null ?
                new ObjectParameter("ValName", valName) :
                new ObjectParameter("ValName", typeof(string));
    
            // The value constructor infers the parameter type from the value it is given, which a
            // missing value cannot supply. The type-only constructor declares long explicitly and
            // leaves the value null.
            var valMachineBackupIDParameter = valMachineBackupID.HasValue ?
                new ObjectParameter("ValMachineBackupID", valMachineBackupID) :
                new ObjectParameter("ValMachineBackupID", typeof(long));
    
            var valMachineTypeParameter = valMachineType != null ?
                new ObjectParameter("ValMachineType", valMachineType) :
                new ObjectParameter("ValMachineType", typeof(string));
    
            // Each parameter name above must match the name in the function import, and the
            // function name must match the import name; if either side is renamed, EF cannot bind
            // the call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertMachine", valNameParameter, valMachineBackupIDParameter, valMachineTypeParameter);
        }

        /// <summary>
        /// All seven arguments are optional at the C# level. A null coordinate, user or flag
        /// reaches the function as a database NULL, and the function, not this method, decides
        /// whether that is accepted.
        /// </summary>
        public virtual int InsertNewBenchmark(Nullable<long> vAlSiteID, Nullable<double> vAlNorth, Nullable<double> vAlEast, Nullable<double> vAlHeight, Nullable<long> vAlUserID, Nullable<bool> valOfficial, string valName)
        {
            var vAlSiteIDParameter = vAlSiteID.HasValue ?
                new ObjectParameter("VAlSiteID", vAlSiteID) :
                new ObjectParameter("VAlSiteID", typeof(long));
    
            // North, east and height are passed as double; a value such as 5012.345 is boxed as a
            // double with no rounding in this method.
            var vAlNorthParameter = vAlNorth.HasValue ?
                new ObjectParameter("VAlNorth", vAlNorth) :
                new ObjectParameter("VAlNorth", typeof(double));
    
            var vAlEastParameter = vAlEast.HasValue ?
                new ObjectParameter("VAlEast", vAlEast) :
                new ObjectParameter("VAlEast", typeof(double));
    
            var vAlHeightParameter = vAlHeight.HasValue ?
                new ObjectParameter("VAlHeight", vAlHeight) :
                new ObjectParameter("VAlHeight", typeof(double));
    
            var vAlUserIDParameter = vAlUserID.HasValue ?
                new ObjectParameter("VAlUserID", vAlUserID) :
                new ObjectParameter("VAlUserID", typeof(long));
    
            // A null valOfficial is sent as a typed bool NULL, not as false.
            var valOfficialParameter = valOfficial.HasValue ?
                new ObjectParameter("ValOfficial", valOfficial) :
                new ObjectParameter("ValOfficial", typeof(bool));
    
            var valNameParameter = valName != null ?
                new ObjectParameter("ValName", valName) :
                new ObjectParameter("ValName", typeof(string));
    
            // The returned int is whatever ExecuteFunction reports for the call, not a key of any
            // inserted row; nothing here reads a generated ID back.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertNewBenchmark", vAlSiteIDParameter, vAlNorthParameter, vAlEastParameter, vAlHeightParameter, vAlUserIDParameter, valOfficialParameter, valNameParameter);
        }

        /// <summary>
        /// Takes the same parameters as InsertNewBenchmark plus valActive and sends them to the
        /// separately named InsertNewBenchmark2 function. Choosing between the two methods picks
        /// which function runs.
        /// </summary>
        public virtual int InsertNewBenchmark2(Nullable<long> vAlSiteID, Nullable<double> vAlNorth, Nullable<double> vAlEast, Nullable<double> vAlHeight, Nullable<long> vAlUserID, Nullable<bool> valOfficial, string valName, Nullable<bool> valActive)
        {
            var vAlSiteIDParameter = vAlSiteID.HasValue ?
                new ObjectParameter("VAlSiteID", vAlSiteID) :
                new ObjectParameter("VAlSiteID", typeof(long));
    
            var vAlNorthParameter = vAlNorth.HasValue ?
                new ObjectParameter("VAlNorth", vAlNorth) :
                new ObjectParameter("VAlNorth", typeof(double));
    
            var vAlEastParameter = vAlEast.HasValue ?
                new ObjectParameter("VAlEast", vAlEast) :
                new ObjectParameter("VAlEast", typeof(double));
    
            var vAlHeightParameter = vAlHeight.HasValue ?
                new ObjectParameter("VAlHeight", vAlHeight) :
                new ObjectParameter("VAlHeight", typeof(double));
    
            var vAlUserIDParameter = vAlUserID.HasValue ?
                new ObjectParameter("VAlUserID", vAlUserID) :
                new ObjectParameter("VAlUserID", typeof(long));
    
            var valOfficialParameter = valOfficial.HasValue ?
                new ObjectParameter("ValOfficial", valOfficial) :
                new ObjectParameter("ValOfficial", typeof(bool));
    
            var valNameParameter = valName != null ?
                new ObjectParameter("ValName", valName) :
                new ObjectParameter("ValName", typeof(string));
    
            // valActive is the only argument this method adds; a null here is sent as a typed bool
            // NULL, not as false.
            var valActiveParameter = valActive.HasValue ?
                new ObjectParameter("ValActive", valActive) :
                new ObjectParameter("ValActive", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertNewBenchmark2", vAlSiteIDParameter, vAlNorthParameter, vAlEastParameter, vAlHeightParameter, vAlUserIDParameter, valOfficialParameter, valNameParameter, valActiveParameter);
        }

        /// <summary>
        /// vALID is not wrapped. The caller builds that ObjectParameter itself, with the name the
        /// import expects, and reads its Value after the call, which is how an output parameter
        /// comes back from the function. The other six arguments follow the usual
        /// null-to-typed-parameter rule.
        /// </summary>
        public virtual int InsertOrUpdateMeasuringDevice(ObjectParameter vALID, string vALName, Nullable<long> vALLastMachineControlId, Nullable<long> vALLastUser, Nullable<short> vAlType, string valSoftwareVersion, Nullable<byte> valGNSSType)
        {
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            var vALLastMachineControlIdParameter = vALLastMachineControlId.HasValue ?
                new ObjectParameter("VALLastMachineControlId", vALLastMachineControlId) :
                new ObjectParameter("VALLastMachineControlId", typeof(long));
    
            var vALLastUserParameter = vALLastUser.HasValue ?
                new ObjectParameter("VALLastUser", vALLastUser) :
                new ObjectParameter("VALLastUser", typeof(long));
    
            // vAlType is a short and valGNSSType below is a byte. The typed-null branches keep
            // those exact types, so a missing value is not widened to another integer type.
            var vAlTypeParameter = vAlType.HasValue ?
                new ObjectParameter("VAlType", vAlType) :
                new ObjectParameter("VAlType", typeof(short));
    
            var valSoftwareVersionParameter = valSoftwareVersion != null ?
                new ObjectParameter("ValSoftwareVersion", valSoftwareVersion) :
                new ObjectParameter("ValSoftwareVersion", typeof(string));
    
            var valGNSSTypeParameter = valGNSSType.HasValue ?
                new ObjectParameter("ValGNSSType", valGNSSType) :
                new ObjectParameter("ValGNSSType", typeof(byte));
    
            // vALID is passed first, ahead of the wrapped arguments, exactly as the caller
            // supplied it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertOrUpdateMeasuringDevice", vALID, vALNameParameter, vALLastMachineControlIdParameter, vALLastUserParameter, vAlTypeParameter, valSoftwareVersionParameter, valGNSSTypeParameter);
        }

        /// <summary>
        /// Sends a sensor serial, a completion time and a sensor type. The DateTime is passed as it
        /// is, with no time-zone conversion in this method.
        /// </summary>
        public virtual int InsertOrUpdateSensor(Nullable<long> valSensorSerial, Nullable<System.DateTime> vALTimeDone, Nullable<short> valSensorType)
        {
            var valSensorSerialParameter = valSensorSerial.HasValue ?
                new ObjectParameter("ValSensorSerial", valSensorSerial) :
                new ObjectParameter("ValSensorSerial", typeof(long));
    
            // A missing time becomes a typed DateTime NULL rather than DateTime.MinValue.
            var vALTimeDoneParameter = vALTimeDone.HasValue ?
                new ObjectParameter("VALTimeDone", vALTimeDone) :
                new ObjectParameter("VALTimeDone", typeof(System.DateTime));
    
            var valSensorTypeParameter = valSensorType.HasValue ?
                new ObjectParameter("ValSensorType", valSensorType) :
                new ObjectParameter("ValSensorType", typeof(short));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertOrUpdateSensor", valSensorSerialParameter, vALTimeDoneParameter, valSensorTypeParameter);
        }

        /// <summary>
        /// Takes seven input values plus vAlOwnerChangeID, which the caller creates and passes
        /// last. After the call, its Value holds whatever the function set in it.
        /// </summary>
        public virtual int InsertOwnerChange(Nullable<long> valCompanyIDOwner, Nullable<long> valUserIdChanging, string valOrderNumber, string valFreightInfo, string valShipmentNumber, string vAlAdditionalInfo, Nullable<short> valReason, ObjectParameter vAlOwnerChangeID)
        {
            var valCompanyIDOwnerParameter = valCompanyIDOwner.HasValue ?
                new ObjectParameter("ValCompanyIDOwner", valCompanyIDOwner) :
                new ObjectParameter("ValCompanyIDOwner", typeof(long));
    
            var valUserIdChangingParameter = valUserIdChanging.HasValue ?
                new ObjectParameter("ValUserIdChanging", valUserIdChanging) :
                new ObjectParameter("ValUserIdChanging", typeof(long));
    
            // Each of the four text fields is checked on its own, so any mix of null and non-null
            // strings is allowed here; an empty string is still sent as a value.
            var valOrderNumberParameter = valOrderNumber != null ?
                new ObjectParameter("ValOrderNumber", valOrderNumber) :
                new ObjectParameter("ValOrderNumber", typeof(string));
    
            var valFreightInfoParameter = valFreightInfo != null ?
                new ObjectParameter("ValFreightInfo", valFreightInfo) :
                new ObjectParameter("ValFreightInfo", typeof(string));
    
            var valShipmentNumberParameter = valShipmentNumber != null ?
                new ObjectParameter("ValShipmentNumber", valShipmentNumber) :
                new ObjectParameter("ValShipmentNumber", typeof(string));
    
            var vAlAdditionalInfoParameter = vAlAdditionalInfo != null ?
                new ObjectParameter("VAlAdditionalInfo", vAlAdditionalInfo) :
                new ObjectParameter("VAlAdditionalInfo", typeof(string));
    
            var valReasonParameter = valReason.HasValue ?
                new ObjectParameter("ValReason", valReason) :
                new ObjectParameter("ValReason", typeof(short));
    
            // Read vAlOwnerChangeID only after ExecuteFunction returns; reading its Value before
            // the call gives whatever the caller put in it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertOwnerChange", valCompanyIDOwnerParameter, valUserIdChangingParameter, valOrderNumberParameter, valFreightInfoParameter, valShipmentNumberParameter, vAlAdditionalInfoParameter, valReasonParameter, vAlOwnerChangeID);
        }

        /// <summary>
        /// Takes the same seven leading arguments as InsertOwnerChange, but with an input
        /// valHardwareID in place of the output parameter, and calls the
        /// InsertOwnerChangeWhenChaningLicense function. Apart from the returned count, nothing
        /// comes back to the caller.
        /// </summary>
        public virtual int InsertOwnerChangeWhenChaningLicense(Nullable<long> valCompanyIDOwner, Nullable<long> valUserIdChanging, string valOrderNumber, string valFreightInfo, string valShipmentNumber, string vAlAdditionalInfo, Nullable<short> valReason, Nullable<long> valHardwareID)
        {
            var valCompanyIDOwnerParameter = valCompanyIDOwner.HasValue ?
                new ObjectParameter("ValCompanyIDOwner", valCompanyIDOwner) :
                new ObjectParameter("ValCompanyIDOwner", typeof(long));
    
            var valUserIdChangingParameter = valUserIdChanging.HasValue ?
                new ObjectParameter("ValUserIdChanging", valUserIdChanging) :
                new ObjectParameter("ValUserIdChanging", typeof(long));
    
            var valOrderNumberParameter = valOrderNumber != null ?
                new ObjectParameter("ValOrderNumber", valOrderNumber) :
                new ObjectParameter("ValOrderNumber", typeof(string));
    
            var valFreightInfoParameter = valFreightInfo != null ?
                new ObjectParameter("ValFreightInfo", valFreightInfo) :
                new ObjectParameter("ValFreightInfo", typeof(string));
    
            var valShipmentNumberParameter = valShipmentNumber != null ?
                new ObjectParameter("ValShipmentNumber", valShipmentNumber) :
                new ObjectParameter("ValShipmentNumber", typeof(string));
    
            var vAlAdditionalInfoParameter = vAlAdditionalInfo != null ?
                new ObjectParameter("VAlAdditionalInfo", vAlAdditionalInfo) :
                new ObjectParameter("VAlAdditionalInfo", typeof(string));
    
            var valReasonParameter = valReason.HasValue ?
                new ObjectParameter("ValReason", valReason) :
                new ObjectParameter("ValReason", typeof(short));
    
            // valHardwareID is the only input this method adds.
            var valHardwareIDParameter = valHardwareID.HasValue ?
                new ObjectParameter("ValHardwareID", valHardwareID) :
                new ObjectParameter("ValHardwareID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertOwnerChangeWhenChaningLicense", valCompanyIDOwnerParameter, valUserIdChangingParameter, valOrderNumberParameter, valFreightInfoParameter, valShipmentNumberParameter, vAlAdditionalInfoParameter, valReasonParameter, valHardwareIDParameter);
        }

        /// <summary>
        /// Passes a hardware setup ID, a company ID and a part number, in that order, to the
        /// InsertPartNumbersHardwareSetup function.
        /// </summary>
        public virtual int InsertPartNumbersHardwareSetup(Nullable<long> valHardwareSetupID, Nullable<long> valCompanyID, string valPartNumber)
        {
            var valHardwareSetupIDParameter = valHardwareSetupID.HasValue ?
                new ObjectParameter("ValHardwareSetupID", valHardwareSetupID) :
                new ObjectParameter("ValHardwareSetupID", typeof(long));
    
            var valCompanyIDParameter = valCompanyID.HasValue ?
                new ObjectParameter("ValCompanyID", valCompanyID) :
                new ObjectParameter("ValCompanyID", typeof(long));
    
            var valPartNumberParameter = valPartNumber != null ?
                new ObjectParameter("ValPartNumber", valPartNumber) :
                new ObjectParameter("ValPartNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertPartNumbersHardwareSetup", valHardwareSetupIDParameter, valCompanyIDParameter, valPartNumberParameter);
        }

        /// <summary>
        /// Passes a message ID and a user ID to InsertReadMessage. Calling it twice with the same
        /// pair sends the same call twice, since this method does no duplicate check.
        /// </summary>
        public virtual int InsertReadMessage(Nullable<long> valMessageID, Nullable<long> valUserID)
        {
            var valMessageIDParameter = valMessageID.HasValue ?
                new ObjectParameter("ValMessageID", valMessageID) :
                new ObjectParameter("ValMessageID", typeof(long));
    
            var valUserIDParameter = valUserID.HasValue ?
                new ObjectParameter("ValUserID", valUserID) :
                new ObjectParameter("ValUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertReadMessage", valMessageIDParameter, valUserIDParameter);
        }

        /// <summary>
        /// Sends a version string and the file bytes in one call. The whole array is passed in
        /// memory as a single binary parameter, so file size is bounded by what the caller can hold
        /// and what the database accepts.
        /// </summary>
        public virtual int InsertRegularWindowsSoftwareUpdateThroughZalriViaOffice(string vALVersionNumber, byte[] valPhysicalFile)
        {
            var vALVersionNumberParameter = vALVersionNumber != null ?
                new ObjectParameter("VALVersionNumber", vALVersionNumber) :
                new ObjectParameter("VALVersionNumber", typeof(string));
    
            // Only a null array takes the typed-null byte[] branch; a zero-length array is not
            // null and is sent as empty binary data.
            var valPhysicalFileParameter = valPhysicalFile != null ?
                new ObjectParameter("ValPhysicalFile", valPhysicalFile) :
                new ObjectParameter("ValPhysicalFile", typeof(byte[]));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertRegularWindowsSoftwareUpdateThroughZalriViaOffice", vALVersionNumberParameter, valPhysicalFileParameter);
        }

        /// <summary>
        /// Sends six values describing one file (name, local path, version, main-file flag,
        /// contents and the version of the main file) to InsertSoftwareUpdateZalriViaOfficeFiles.
        /// </summary>
        public virtual int InsertSoftwareUpdateZalriViaOfficeFiles(string vALName, string vALLocalPathWithFileName, string vALVersionNumber, Nullable<bool> vALMainFile, byte[] vALPhysicalFile, string vALVersionNumberMainFile)
        {
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            var vALLocalPathWithFileNameParameter = vALLocalPathWithFileName != null ?
                new ObjectParameter("VALLocalPathWithFileName", vALLocalPathWithFileName) :
                new ObjectParameter("VALLocalPathWithFileName", typeof(string));
    
            var vALVersionNumberParameter = vALVersionNumber != null ?
                new ObjectParameter("VALVersionNumber", vALVersionNumber) :
                new ObjectParameter("VALVersionNumber", typeof(string));
    
            // A null vALMainFile is sent as a typed bool NULL, which is distinct from false.
            var vALMainFileParameter = vALMainFile.HasValue ?
                new ObjectParameter("VALMainFile", vALMainFile) :
                new ObjectParameter("VALMainFile", typeof(bool));
    
            var vALPhysicalFileParameter = vALPhysicalFile != null ?
                new ObjectParameter("VALPhysicalFile", vALPhysicalFile) :
                new ObjectParameter("VALPhysicalFile", typeof(byte[]));
    
            var vALVersionNumberMainFileParameter = vALVersionNumberMainFile != null ?
                new ObjectParameter("VALVersionNumberMainFile", vALVersionNumberMainFile) :
                new ObjectParameter("VALVersionNumberMainFile", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertSoftwareUpdateZalriViaOfficeFiles", vALNameParameter, vALLocalPathWithFileNameParameter, vALVersionNumberParameter, vALMainFileParameter, vALPhysicalFileParameter, vALVersionNumberMainFileParameter);
        }

        /// <summary>
        /// Parameters and wrapping are identical to InsertSoftwareUpdateZalriViaOfficeFiles; only
        /// the function name, InsertSoftwareUpdateMachineControlFiles, differs. When either import
        /// changes, both methods must be changed to match.
        /// </summary>
        public virtual int InsertSoftwareUpdateMachineControlFiles(string vALName, string vALLocalPathWithFileName, string vALVersionNumber, Nullable<bool> vALMainFile, byte[] vALPhysicalFile, string vALVersionNumberMainFile)
        {
            var vALNameParameter = vALName != null ?
                new ObjectParameter("VALName", vALName) :
                new ObjectParameter("VALName", typeof(string));
    
            var vALLocalPathWithFileNameParameter = vALLocalPathWithFileName != null ?
                new ObjectParameter("VALLocalPathWithFileName", vALLocalPathWithFileName) :
                new ObjectParameter("VALLocalPathWithFileName", typeof(string));
    
            var vALVersionNumberParameter = vALVersionNumber != null ?
                new ObjectParameter("VALVersionNumber", vALVersionNumber) :
                new ObjectParameter("VALVersionNumber", typeof(string));
    
            var vALMainFileParameter = vALMainFile.HasValue ?
                new ObjectParameter("VALMainFile", vALMainFile) :
                new ObjectParameter("VALMainFile", typeof(bool));
    
            var vALPhysicalFileParameter = vALPhysicalFile != null ?
                new ObjectParameter("VALPhysicalFile", vALPhysicalFile) :
                new ObjectParameter("VALPhysicalFile", typeof(byte[]));
    
            var vALVersionNumberMainFileParameter = vALVersionNumberMainFile != null ?
                new ObjectParameter("VALVersionNumberMainFile", vALVersionNumberMainFile) :
                new ObjectParameter("VALVersionNumberMainFile", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertSoftwareUpdateMachineControlFiles", vALNameParameter, vALLocalPathWithFileNameParameter, vALVersionNumberParameter, vALMainFileParameter, vALPhysicalFileParameter, vALVersionNumberMainFileParameter);
        }

        /// <summary>
        /// Sends a parent ID and a sub-unit ID as two long parameters to InsertSubUnits; each call
        /// passes one pair.
        /// </summary>
        public virtual int InsertSubUnits(Nullable<long> valParentId, Nullable<long> valSubUnitsID)
        {
            var valParentIdParameter = valParentId.HasValue ?
                new ObjectParameter("ValParentId", valParentId) :
                new ObjectParameter("ValParentId", typeof(long));
    
            var valSubUnitsIDParameter = valSubUnitsID.HasValue ?
                new ObjectParameter("ValSubUnitsID", valSubUnitsID) :
                new ObjectParameter("ValSubUnitsID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertSubUnits", valParentIdParameter, valSubUnitsIDParameter);
        }

        /// <summary>
        /// Sends one document, a file name and its bytes, for a hardware setup. As elsewhere, only
        /// a null byte array becomes a database NULL.
        /// </summary>
        public virtual int InsertSupportingDocumentsHardwareSetup(Nullable<long> valHardwareSetupID, string valFileName, byte[] valPhysicalFile)
        {
            var valHardwareSetupIDParameter = valHardwareSetupID.HasValue ?
                new ObjectParameter("ValHardwareSetupID", valHardwareSetupID) :
                new ObjectParameter("ValHardwareSetupID", typeof(long));
    
            var valFileNameParameter = valFileName != null ?
                new ObjectParameter("ValFileName", valFileName) :
                new ObjectParameter("ValFileName", typeof(string));
    
            var valPhysicalFileParameter = valPhysicalFile != null ?
                new ObjectParameter("ValPhysicalFile", valPhysicalFile) :
                new ObjectParameter("ValPhysicalFile", typeof(byte[]));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertSupportingDocumentsHardwareSetup", valHardwareSetupIDParameter, valFileNameParameter, valPhysicalFileParameter);
        }

        /// <summary>
        /// Passes a user ID and a hardware setup ID, in that order, to
        /// InsertUserContactHardwareSetup.
        /// </summary>
        public virtual int InsertUserContactHardwareSetup(Nullable<long> valUserID, Nullable<long> valHardwareSetupID)
        {
            var valUserIDParameter = valUserID.HasValue ?
                new ObjectParameter("ValUserID", valUserID) :
                new ObjectParameter("ValUserID", typeof(long));
    
            var valHardwareSetupIDParameter = valHardwareSetupID.HasValue ?
                new ObjectParameter("ValHardwareSetupID", valHardwareSetupID) :
                new ObjectParameter("ValHardwareSetupID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertUserContactHardwareSetup", valUserIDParameter, valHardwareSetupIDParameter);
        }

        /// <summary>
        /// Same shape as InsertRegularWindowsSoftwareUpdateThroughZalriViaOffice, but calls the
        /// InsertWindowsCESoftwareUpdateThroughZalriViaOffice function.
        /// </summary>
        public virtual int InsertWindowsCESoftwareUpdateThroughZalriViaOffice(string vALVersionNumber, byte[] valPhysicalFile)
        {
            var vALVersionNumberParameter = vALVersionNumber != null ?
                new ObjectParameter("VALVersionNumber", vALVersionNumber) :
                new ObjectParameter("VALVersionNumber", typeof(string));
    
            var valPhysicalFileParameter = valPhysicalFile != null ?
                new ObjectParameter("ValPhysicalFile", valPhysicalFile) :
                new ObjectParameter("ValPhysicalFile", typeof(byte[]));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertWindowsCESoftwareUpdateThroughZalriViaOffice", vALVersionNumberParameter, valPhysicalFileParameter);
        }

        /// <summary>
        /// This method takes the same arguments as
        /// InsertWindowsCESoftwareUpdateThroughZalriViaOffice and only calls a differently named
        /// function.
        /// </summary>
        public virtual int InsertWindowsCESoftwareUpdateThroughZalriViaOfficeNew(string vALVersionNumber, byte[] valPhysicalFile)
        {
            // Parameter names and null handling match the method above exactly, so a caller can
            // switch between the two without changing its arguments.
            var vALVersionNumberParameter = vALVersionNumber != null ?
                new ObjectParameter("VALVersionNumber", vALVersionNumber) :
                new ObjectParameter("VALVersionNumber", typeof(string));
    
            var valPhysicalFileParameter = valPhysicalFile != null ?
                new ObjectParameter("ValPhysicalFile", valPhysicalFile) :
                new ObjectParameter("ValPhysicalFile", typeof(byte[]));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertWindowsCESoftwareUpdateThroughZalriViaOfficeNew", vALVersionNumberParameter, valPhysicalFileParameter);
        }

        /// <summary>
        /// Uses the generic ExecuteFunction, which returns an ObjectResult of nullable ints read
        /// from the function's result rows rather than a count. The caller must enumerate it, and
        /// an ObjectResult can be enumerated only once, so a caller that needs the value twice
        /// should copy it first, for example with ToList.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> IsCompanyNamePresentInCountry(string vALCompanyName, string vALCompanyCountryID)
        {
            var vALCompanyNameParameter = vALCompanyName != null ?
                new ObjectParameter("VALCompanyName", vALCompanyName) :
                new ObjectParameter("VALCompanyName", typeof(string));
    
            // The country ID is a string here, not a long, so it goes through the string null
            // check.
            var vALCompanyCountryIDParameter = vALCompanyCountryID != null ?
                new ObjectParameter("VALCompanyCountryID", vALCompanyCountryID) :
                new ObjectParameter("VALCompanyCountryID", typeof(string));
    
            // Each element is nullable, so a row holding a database NULL comes back as a null int
            // instead of causing an exception.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("IsCompanyNamePresentInCountry", vALCompanyNameParameter, vALCompanyCountryIDParameter);
        }

        /// <summary>
        /// Returns an ObjectResult of nullable bools. An empty result, a null element and false are
        /// three different outcomes that the caller has to tell apart.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> IsUserDeleted(Nullable<long> vALUserID)
        {
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("IsUserDeleted", vALUserIDParameter);
        }

        /// <summary>
        /// Returns an ObjectResult of nullable longs for the given user name. Like the other query
        /// methods, it must be enumerated, and only once, to read the value.
        /// </summary>
        public virtual ObjectResult<Nullable<long>> IsUserNamePresent(string vALUsername)
        {
            var vALUsernameParameter = vALUsername != null ?
                new ObjectParameter("VALUsername", vALUsername) :
                new ObjectParameter("VALUsername", typeof(string));
    
            // The result is streamed from the executed command, so the context must not be
            // disposed until the caller has enumerated it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("IsUserNamePresent", vALUsernameParameter);
        }
    }
}
