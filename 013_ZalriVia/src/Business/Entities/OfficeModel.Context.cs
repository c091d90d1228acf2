/*
 * Wraps database stored functions as typed C# methods on an Entity Framework DbContext so callers
 * never build store commands themselves. Every method follows the same path: it turns each
 * argument into an ObjectParameter, then casts the context to IObjectContextAdapter to reach the
 * underlying ObjectContext and calls ExecuteFunction by the function's name. The readers return an
 * ObjectResult of rows, and the writers return the integer that ExecuteFunction reports. The
 * parameter and function names are string literals that must match the names declared for the
 * function imports in the model, so renaming the C# arguments is harmless but editing those
 * strings is not.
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
        /// Takes no arguments and reads rows shaped as
        /// GetVersionNumbersRegularWindowsForUpdateThroughDPOffice_Result. Being virtual, it can be
        /// overridden in a derived context, for example a test double that returns fixed rows
        /// instead of calling the database.
        /// </summary>
        public virtual ObjectResult<GetVersionNumbersRegularWindowsForUpdateThroughDPOffice_Result> GetVersionNumbersRegularWindowsForUpdateThroughDPOffice()
        {
            // DbContext itself has no ExecuteFunction, so the explicit cast to
            // IObjectContextAdapter is how it reaches the ObjectContext underneath. The function
            // runs when this method is called, and the returned ObjectResult reads from the open
            // result, so a caller must enumerate it only once (for example with ToList) and should
            // dispose it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetVersionNumbersRegularWindowsForUpdateThroughDPOffice_Result>("GetVersionNumbersRegularWindowsForUpdateThroughDPOffice");
        }
    
        /// <summary>
        /// Same pattern as the regular-Windows reader, but it calls a different store function and
        /// maps to its own result type, so the two cannot be swapped without changing the caller's
        /// row type.
        /// </summary>
        public virtual ObjectResult<GetVersionNumbersWindowsCEForUpdateThroughDPOffice_Result> GetVersionNumbersWindowsCEForUpdateThroughDPOffice()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetVersionNumbersWindowsCEForUpdateThroughDPOffice_Result>("GetVersionNumbersWindowsCEForUpdateThroughDPOffice");
        }
    
        /// <summary>
        /// A separate function import from the one above, with its own result class; the two
        /// readers share no code, so a change to one's columns does not carry over to the other.
        /// </summary>
        public virtual ObjectResult<GetVersionNumbersWindowsCEForUpdateThroughDPOfficeNew_Result> GetVersionNumbersWindowsCEForUpdateThroughDPOfficeNew()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetVersionNumbersWindowsCEForUpdateThroughDPOfficeNew_Result>("GetVersionNumbersWindowsCEForUpdateThroughDPOfficeNew");
        }
    
        /// <summary>
        /// Returns each row of GetXMLBackup as one byte array, so a caller wanting a single backup
        /// usually takes the first element. An empty sequence means the function produced no rows
        /// for that id.
        /// </summary>
        public virtual ObjectResult<byte[]> GetXMLBackup(Nullable<long> vALBackUpID)
        {
            // A null id is not skipped: the parameter is still created, carrying only its type
            // (long), so the function receives a typed null instead of a missing argument. Every
            // nullable argument in this class is handled this same way.
            var vALBackUpIDParameter = vALBackUpID.HasValue ?
                new ObjectParameter("VALBackUpID", vALBackUpID) :
                new ObjectParameter("VALBackUpID", typeof(long));
    
            // The generic ExecuteFunction<byte[]> maps each returned row's single value to a byte
            // array.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("GetXMLBackup", vALBackUpIDParameter);
        }
    
        /// <summary>
        /// The element type is Nullable&lt;int&gt;, so even a returned row may hold null, and
        /// callers must check HasValue before using the number.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> GetYearsToCheckLicenseHistory()
        {
            // No parameters are passed; the whole result depends on the database state at call
            // time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("GetYearsToCheckLicenseHistory");
        }
    
        /// <summary>
        /// Sends six values in one call; any argument left null is sent as a typed null, not
        /// omitted. The returned int is the affected-row count as ExecuteFunction reports it, not a
        /// key of an inserted row.
        /// </summary>
        public virtual int InsertAccuracyReportRules(Nullable<long> vALSiteID, Nullable<long> valUserID, Nullable<bool> vAlSendByEmail, Nullable<bool> vALSendByDPOffice, Nullable<byte> vALWhenToSend, Nullable<bool> vALWarnIfFailed)
        {
            // The name "VALSiteID" differs in case from the C# argument; the literal is what
            // matches the function import, so it must stay exactly as declared in the model.
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            var valUserIDParameter = valUserID.HasValue ?
                new ObjectParameter("ValUserID", valUserID) :
                new ObjectParameter("ValUserID", typeof(long));
    
            // Each bool? follows the same rule: true or false is sent as given, and null becomes a
            // typed null of bool.
            var vAlSendByEmailParameter = vAlSendByEmail.HasValue ?
                new ObjectParameter("VAlSendByEmail", vAlSendByEmail) :
                new ObjectParameter("VAlSendByEmail", typeof(bool));
    
            var vALSendByDPOfficeParameter = vALSendByDPOffice.HasValue ?
                new ObjectParameter("VALSendByDPOffice", vALSendByDPOffice) :
                new ObjectParameter("VALSendByDPOffice", typeof(bool));
    
            // Typed as byte, so only values 0 through 255 can be passed from here.
            var vALWhenToSendParameter = vALWhenToSend.HasValue ?
                new ObjectParameter("VALWhenToSend", vALWhenToSend) :
                new ObjectParameter("VALWhenToSend", typeof(byte));
    
            var vALWarnIfFailedParameter = vALWarnIfFailed.HasValue ?
                new ObjectParameter("VALWarnIfFailed", vALWarnIfFailed) :
                new ObjectParameter("VALWarnIfFailed", typeof(bool));
    
            // The non-generic ExecuteFunction returns no rows, only a count, and all six
            // parameters go in the same call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertAccuracyReportRules", vALSiteIDParameter, valUserIDParameter, vAlSendByEmailParameter, vALSendByDPOfficeParameter, vALWhenToSendParameter, vALWarnIfFailedParameter);
        }
    
        /// <summary>
        /// Takes a user id, a serial number, 24 doubles (an angle plus AccX and AccY for each of
        /// the eight positions 15, 60, 120, 165, 195, 240, 285 and 345) and a byte-array value, and
        /// passes all 27 to InsertAngleCheckValues in one call. No date is passed here, unlike
        /// InsertAngleCheckValuesFromLog.
        /// </summary>
        public virtual int InsertAngleCheckValues(Nullable<long> vALDoneByUser, Nullable<long> vALSerialNumber, Nullable<double> vALAngle15, Nullable<double> vALAccX15, Nullable<double> vALAccY15, Nullable<double> vALAngle60, Nullable<double> vALAccX60, Nullable<double> vALAccY60, Nullable<double> vALAngle120, Nullable<double> vALAccX120, Nullable<double> vALAccY120, Nullable<double> vALAngle165, Nullable<double> vALAccX165, Nullable<double> vALAccY165, Nullable<double> vALAngle195, Nullable<double> vALAccX195, Nullable<double> vALAccY195, Nullable<double> vALAngle240, Nullable<double> vALAccX240, Nullable<double> vALAccY240, Nullable<double> vALAngle285, Nullable<double> vALAccX285, Nullable<double> vALAccY285, Nullable<double> vALAngle345, Nullable<double> vALAccX345, Nullable<double> vALAccY345, byte[] vALCalibrationNumber)
        {
            // Both long arguments use the HasValue test; a null becomes a typed long null.
            var vALDoneByUserParameter = vALDoneByUser.HasValue ?
                new ObjectParameter("VALDoneByUser", vALDoneByUser) :
                new ObjectParameter("VALDoneByUser", typeof(long));
    
            var vALSerialNumberParameter = vALSerialNumber.HasValue ?
                new ObjectParameter("VALSerialNumber", vALSerialNumber) :
                new ObjectParameter("VALSerialNumber", typeof(long));
    
            // The triples repeat per position in the order angle, AccX, AccY; each parameter name
            // carries its position number, for example "VALAccY15", so a mistyped number would
            // bind the value to the wrong store parameter.
            var vALAngle15Parameter = vALAngle15.HasValue ?
                new ObjectParameter("VALAngle15", vALAngle15) :
                new ObjectParameter("VALAngle15", typeof(double));
    
            var vALAccX15Parameter = vALAccX15.HasValue ?
                new ObjectParameter("VALAccX15", vALAccX15) :
                new ObjectParameter("VALAccX15", typeof(double));
    
            var vALAccY15Parameter = vALAccY15.HasValue ?
                new ObjectParameter("VALAccY15", vALAccY15) :
                new ObjectParameter("VALAccY15", typeof(double));
    
            var vALAngle60Parameter = vALAngle60.HasValue ?
                new ObjectParameter("VALAngle60", vALAngle60) :
                new ObjectParameter("VALAngle60", typeof(double));
    
            var vALAccX60Parameter = vALAccX60.HasValue ?
                new ObjectParameter("VALAccX60", vALAccX60) :
                new ObjectParameter("VALAccX60", typeof(double));
    
            var vALAccY60Parameter = vALAccY60.HasValue ?
                new ObjectParameter("VALAccY60", vALAccY60) :
                new ObjectParameter("VALAccY60", typeof(double));
    
            var vALAngle120Parameter = vALAngle120.HasValue ?
                new ObjectParameter("VALAngle120", vALAngle120) :
                new ObjectParameter("VALAngle120", typeof(double));
    
            var vALAccX120Parameter = vALAccX120.HasValue ?
                new ObjectParameter("VALAccX120", vALAccX120) :
                new ObjectParameter("VALAccX120", typeof(double));
    
            var vALAccY120Parameter = vALAccY120.HasValue ?
                new ObjectParameter("VALAccY120", vALAccY120) :
                new ObjectParameter("VALAccY120", typeof(double));
    
            // The 165 triple follows the same rule; each of the 24 doubles is independent, so one
            // null sends null for that value alone while the rest keep their numbers.
            var vALAngle165Parameter = vALAngle165.HasValue ?
                new ObjectParameter("VALAngle165", vALAngle165) :
                new ObjectParameter("VALAngle165", typeof(double));
    
            var vALAccX165Parameter = vALAccX165.HasValue ?
                new ObjectParameter("VALAccX165", vALAccX165) :
                new ObjectParameter("VALAccX165", typeof(double));
    
            var vALAccY165Parameter = vALAccY165.HasValue ?
                new ObjectParameter("VALAccY165", vALAccY165) :
                new ObjectParameter("VALAccY165", typeof(double));
    
            var vALAngle195Parameter = vALAngle195.HasValue ?
                new ObjectParameter("VALAngle195", vALAngle195) :
                new ObjectParameter("VALAngle195", typeof(double));
    
            var vALAccX195Parameter = vALAccX195.HasValue ?
                new ObjectParameter("VALAccX195", vALAccX195) :
                new ObjectParameter("VALAccX195", typeof(double));
    
            var vALAccY195Parameter = vALAccY195.HasValue ?
                new ObjectParameter("VALAccY195", vALAccY195) :
                new ObjectParameter("VALAccY195", typeof(double));
    
            var vALAngle240Parameter = vALAngle240.HasValue ?
                new ObjectParameter("VALAngle240", vALAngle240) :
                new ObjectParameter("VALAngle240", typeof(double));
    
            var vALAccX240Parameter = vALAccX240.HasValue ?
                new ObjectParameter("VALAccX240", vALAccX240) :
                new ObjectParameter("VALAccX240", typeof(double));
    
            var vALAccY240Parameter = vALAccY240.HasValue ?
                new ObjectParameter("VALAccY240", vALAccY240) :
                new ObjectParameter("VALAccY240", typeof(double));
    
            var vALAngle285Parameter = vALAngle285.HasValue ?
                new ObjectParameter("VALAngle285", vALAngle285) :
                new ObjectParameter("VALAngle285", typeof(double));
    
            var vALAccX285Parameter = vALAccX285.HasValue ?
                new ObjectParameter("VALAccX285", vALAccX285) :
                new ObjectParameter("VALAccX285", typeof(double));
    
            var vALAccY285Parameter = vALAccY285.HasValue ?
                new ObjectParameter("VALAccY285", vALAccY285) :
                new ObjectParameter("VALAccY285", typeof(double));
    
            // The last position, 345, closes the eight triples: 8 positions times 3 values gives
            // the 24 doubles.
            var vALAngle345Parameter = vALAngle345.HasValue ?
                new ObjectParameter("VALAngle345", vALAngle345) :
                new ObjectParameter("VALAngle345", typeof(double));
    
            var vALAccX345Parameter = vALAccX345.HasValue ?
                new ObjectParameter("VALAccX345", vALAccX345) :
                new ObjectParameter("VALAccX345", typeof(double));
    
            var vALAccY345Parameter = vALAccY345.HasValue ?
                new ObjectParameter("VALAccY345", vALAccY345) :
                new ObjectParameter("VALAccY345", typeof(double));
    
            // An array has no HasValue, so null is tested with != null; an empty array is not null
            // and is sent as given, while null becomes a typed byte[] null.
            var vALCalibrationNumberParameter = vALCalibrationNumber != null ?
                new ObjectParameter("VALCalibrationNumber", vALCalibrationNumber) :
                new ObjectParameter("VALCalibrationNumber", typeof(byte[]));
    
            // All 27 parameters are sent together; the call returns ExecuteFunction's affected-row
            // count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertAngleCheckValues", vALDoneByUserParameter, vALSerialNumberParameter, vALAngle15Parameter, vALAccX15Parameter, vALAccY15Parameter, vALAngle60Parameter, vALAccX60Parameter, vALAccY60Parameter, vALAngle120Parameter, vALAccX120Parameter, vALAccY120Parameter, vALAngle165Parameter, vALAccX165Parameter, vALAccY165Parameter, vALAngle195Parameter, vALAccX195Parameter, vALAccY195Parameter, vALAngle240Parameter, vALAccX240Parameter, vALAccY240Parameter, vALAngle285Parameter, vALAccX285Parameter, vALAccY285Parameter, vALAngle345Parameter, vALAccX345Parameter, vALAccY345Parameter, vALCalibrationNumberParameter);
        }
    
        /// <summary>
        /// Same 27 values as InsertAngleCheckValues plus a DateTime? after the serial number, 28 in
        /// total, sent to the separate function InsertAngleCheckValuesFromLog. Here the caller
        /// supplies the date instead of leaving it out.
        /// </summary>
        public virtual int InsertAngleCheckValuesFromLog(Nullable<long> vALDoneByUser, Nullable<long> vALSerialNumber, Nullable<System.DateTime> vALDateDone, Nullable<double> vALAngle15, Nullable<double> vALAccX15, Nullable<double> vALAccY15, Nullable<double> vALAngle60, Nullable<double> vALAccX60, Nullable<double> vALAccY60, Nullable<double> vALAngle120, Nullable<double> vALAccX120, Nullable<double> vALAccY120, Nullable<double> vALAngle165, Nullable<double> vALAccX165, Nullable<double> vALAccY165, Nullable<double> vALAngle195, Nullable<double> vALAccX195, Nullable<double> vALAccY195, Nullable<double> vALAngle240, Nullable<double> vALAccX240, Nullable<double> vALAccY240, Nullable<double> vALAngle285, Nullable<double> vALAccX285, Nullable<double> vALAccY285, Nullable<double> vALAngle345, Nullable<double> vALAccX345, Nullable<double> vALAccY345, byte[] vALCalibrationNumber)
        {
            var vALDoneByUserParameter = vALDoneByUser.HasValue ?
                new ObjectParameter("VALDoneByUser", vALDoneByUser) :
                new ObjectParameter("VALDoneByUser", typeof(long));
    
            var vALSerialNumberParameter = vALSerialNumber.HasValue ?
                new ObjectParameter("VALSerialNumber", vALSerialNumber) :
                new ObjectParameter("VALSerialNumber", typeof(long));
    
            // A null date is sent as a typed DateTime null, not replaced with the current time by
            // this code.
            var vALDateDoneParameter = vALDateDone.HasValue ?
                new ObjectParameter("VALDateDone", vALDateDone) :
                new ObjectParameter("VALDateDone", typeof(System.DateTime));
    
            // From here the eight angle triples repeat exactly as in InsertAngleCheckValues, with
            // the same parameter names and null rule.
            var vALAngle15Parameter = vALAngle15.HasValue ?
                new ObjectParameter("VALAngle15", vALAngle15) :
                new ObjectParameter("VALAngle15", typeof(double));
    
            var vALAccX15Parameter = vALAccX15.HasValue ?
                new ObjectParameter("VALAccX15", vALAccX15) :
                new ObjectParameter("VALAccX15", typeof(double));
    
            var vALAccY15Parameter = vALAccY15.HasValue ?
                new ObjectParameter("VALAccY15", vALAccY15) :
                new ObjectParameter("VALAccY15", typeof(double));
    
            var vALAngle60Parameter = vALAngle60.HasValue ?
                new ObjectParameter("VALAngle60", vALAngle60) :
                new ObjectParameter("VALAngle60", typeof(double));
    
            var vALAccX60Parameter = vALAccX60.HasValue ?
                new ObjectParameter("VALAccX60", vALAccX60) :
                new ObjectParameter("VALAccX60", typeof(double));
    
            var vALAccY60Parameter = vALAccY60.HasValue ?
                new ObjectParameter("VALAccY60", vALAccY60) :
                new ObjectParameter("VALAccY60", typeof(double));
    
            var vALAngle120Parameter = vALAngle120.HasValue ?
                new ObjectParameter("VALAngle120", vALAngle120) :
                new ObjectParameter("VALAngle120", typeof(double));
    
            var vALAccX120Parameter = vALAccX120.HasValue ?
                new ObjectParameter("VALAccX120", vALAccX120) :
                new ObjectParameter("VALAccX120", typeof(double));
    
            var vALAccY120Parameter = vALAccY120.HasValue ?
                new ObjectParameter("VALAccY120", vALAccY120) :
                new ObjectParameter("VALAccY120", typeof(double));
    
            var vALAngle165Parameter = vALAngle165.HasValue ?
                new ObjectParameter("VALAngle165", vALAngle165) :
                new ObjectParameter("VALAngle165", typeof(double));
    
            var vALAccX165Parameter = vALAccX165.HasValue ?
                new ObjectParameter("VALAccX165", vALAccX165) :
                new ObjectParameter("VALAccX165", typeof(double));
    
            var vALAccY165Parameter = vALAccY165.HasValue ?
                new ObjectParameter("VALAccY165", vALAccY165) :
                new ObjectParameter("VALAccY165", typeof(double));
    
            var vALAngle195Parameter = vALAngle195.HasValue ?
                new ObjectParameter("VALAngle195", vALAngle195) :
                new ObjectParameter("VALAngle195", typeof(double));
    
            var vALAccX195Parameter = vALAccX195.HasValue ?
                new ObjectParameter("VALAccX195", vALAccX195) :
                new ObjectParameter("VALAccX195", typeof(double));
    
            var vALAccY195Parameter = vALAccY195.HasValue ?
                new ObjectParameter("VALAccY195", vALAccY195) :
                new ObjectParameter("VALAccY195", typeof(double));
    
            var vALAngle240Parameter = vALAngle240.HasValue ?
                new ObjectParameter("VALAngle240", vALAngle240) :
                new ObjectParameter("VALAngle240", typeof(double));
    
            var vALAccX240Parameter = vALAccX240.HasValue ?
                new ObjectParameter("VALAccX240", vALAccX240) :
                new ObjectParameter("VALAccX240", typeof(double));
    
            var vALAccY240Parameter = vALAccY240.HasValue ?
                new ObjectParameter("VALAccY240", vALAccY240) :
                new ObjectParameter("VALAccY240", typeof(double));
    
            var vALAngle285Parameter = vALAngle285.HasValue ?
                new ObjectParameter("VALAngle285", vALAngle285) :
                new ObjectParameter("VALAngle285", typeof(double));
    
            var vALAccX285Parameter = vALAccX285.HasValue ?
                new ObjectParameter("VALAccX285", vALAccX285) :
                new ObjectParameter("VALAccX285", typeof(double));
    
            var vALAccY285Parameter = vALAccY285.HasValue ?
                new ObjectParameter("VALAccY285", vALAccY285) :
                new ObjectParameter("VALAccY285", typeof(double));
    
            // The final 345 triple uses the same names as the other insert; only the function name
            // and the added date differ between the two methods.
            var vALAngle345Parameter = vALAngle345.HasValue ?
                new ObjectParameter("VALAngle345", vALAngle345) :
                new ObjectParameter("VALAngle345", typeof(double));
    
            var vALAccX345Parameter = vALAccX345.HasValue ?
                new ObjectParameter("VALAccX345", vALAccX345) :
                new ObjectParameter("VALAccX345", typeof(double));
    
            var vALAccY345Parameter = vALAccY345.HasValue ?
                new ObjectParameter("VALAccY345", vALAccY345) :
                new ObjectParameter("VALAccY345", typeof(double));
    
            // Same array rule as above: only a null reference becomes a typed byte[] null.
            var vALCalibrationNumberParameter = vALCalibrationNumber != null ?
                new ObjectParameter("VALCalibrationNumber", vALCalibrationNumber) :
                new ObjectParameter("VALCalibrationNumber", typeof(byte[]));
    
            // Passes 28 parameters, the date included, and returns the affected-row count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertAngleCheckValuesFromLog", vALDoneByUserParameter, vALSerialNumberParameter, vALDateDoneParameter, vALAngle15Parameter, vALAccX15Parameter, vALAccY15Parameter, vALAngle60Parameter, vALAccX60Parameter, vALAccY60Parameter, vALAngle120Parameter, vALAccX120Parameter, vALAccY120Parameter, vALAngle165Parameter, vALAccX165Parameter, vALAccY165Parameter, vALAngle195Parameter, vALAccX195Parameter, vALAccY195Parameter, vALAngle240Parameter, vALAccX240Parameter, vALAccY240Parameter, vALAngle285Parameter, vALAccX285Parameter, vALAccY285Parameter, vALAngle345Parameter, vALAccX345Parameter, vALAccY345Parameter, vALCalibrationNumberParameter);
        }
    
        /// <summary>
        /// Sends seven values to InsertBenchmark: site id, north, east and height as doubles,
        /// creator id, an official flag and a name. The result is the affected-row count, not the
        /// new benchmark's id.
        /// </summary>
        public virtual int InsertBenchmark(Nullable<long> vALSiteID, Nullable<double> vAlNorth, Nullable<double> vAlEast, Nullable<double> valHeight, Nullable<long> valCreatedByUserID, Nullable<bool> valOfficial, string valName)
        {
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            // The north, east and height doubles are passed through without checks or rounding;
            // any range rules live in the store function, if anywhere.
            var vAlNorthParameter = vAlNorth.HasValue ?
                new ObjectParameter("VAlNorth", vAlNorth) :
                new ObjectParameter("VAlNorth", typeof(double));
    
            var vAlEastParameter = vAlEast.HasValue ?
                new ObjectParameter("VAlEast", vAlEast) :
                new ObjectParameter("VAlEast", typeof(double));
    
            var valHeightParameter = valHeight.HasValue ?
                new ObjectParameter("ValHeight", valHeight) :
                new ObjectParameter("ValHeight", typeof(double));
    
            var valCreatedByUserIDParameter = valCreatedByUserID.HasValue ?
                new ObjectParameter("ValCreatedByUserID", valCreatedByUserID) :
                new ObjectParameter("ValCreatedByUserID", typeof(long));
    
            var valOfficialParameter = valOfficial.HasValue ?
                new ObjectParameter("ValOfficial", valOfficial) :
                new ObjectParameter("ValOfficial", typeof(bool));
    
            // String is a reference type, so null is tested with != null; an empty string is not
            // null and is sent as given.
            var valNameParameter = valName != null ?
                new ObjectParameter("ValName", valName) :
                new ObjectParameter("ValName", typeof(string));
    
            // All seven parameters go in one ExecuteFunction call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertBenchmark", vALSiteIDParameter, vAlNorthParameter, vAlEastParameter, valHeightParameter, valCreatedByUserIDParameter, valOfficialParameter, valNameParameter);
        }
    
        /// <summary>
        /// Takes the same seven arguments as InsertBenchmark plus ValActive, and calls the separate
        /// store function InsertBenchmark2, so the active flag can only be set through this method.
        /// </summary>
        public virtual int InsertBenchmark2(Nullable<long> vALSiteID, Nullable<double> vAlNorth, Nullable<double> vAlEast, Nullable<double> valHeight, Nullable<long> valCreatedByUserID, Nullable<bool> valOfficial, string valName, Nullable<bool> valActive)
        {
            // The first seven parameters are built exactly as in InsertBenchmark, with the same
            // names and the same typed-null rule.
            var vALSiteIDParameter = vALSiteID.HasValue ?
                new ObjectParameter("VALSiteID", vALSiteID) :
                new ObjectParameter("VALSiteID", typeof(long));
    
            var vAlNorthParameter = vAlNorth.HasValue ?
                new ObjectParameter("VAlNorth", vAlNorth) :
                new ObjectParameter("VAlNorth", typeof(double));
    
            var vAlEastParameter = vAlEast.HasValue ?
                new ObjectParameter("VAlEast", vAlEast) :
                new ObjectParameter("VAlEast", typeof(double));
    
            var valHeightParameter = valHeight.HasValue ?
                new ObjectParameter("ValHeight", valHeight) :
                new ObjectParameter("ValHeight", typeof(double));
    
            var valCreatedByUserIDParameter = valCreatedByUserID.HasValue ?
                new ObjectParameter("ValCreatedByUserID", valCreatedByUserID) :
                new ObjectParameter("ValCreatedByUserID", typeof(long));
    
            var valOfficialParameter = valOfficial.HasValue ?
                new ObjectParameter("ValOfficial", valOfficial) :
                new ObjectParameter("ValOfficial", typeof(bool));
    
            var valNameParameter = valName != null ?
                new ObjectParameter("ValName", valName) :
                new ObjectParameter("ValName", typeof(string));
    
            // A null active flag is sent as a typed bool null, not as false; any default for it
            // belongs to the store function.
            var valActiveParameter = valActive.HasValue ?
                new ObjectParameter("ValActive", valActive) :
                new ObjectParameter("ValActive", typeof(bool));
    
            // Passes eight parameters and returns ExecuteFunction's affected-row count, like the
            // other insert methods.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertBenchmark2", vALSiteIDParameter, vAlNorthParameter, vAlEastParameter, valHeightParameter, valCreatedByUserIDParameter, valOfficialParameter, valNameParameter, valActiveParameter);
        }
    }
}
