/*
 * Exposes a set of database insert routines as typed methods on the Entity Framework context, each
 * forwarding its arguments to ObjectContext.ExecuteFunction under the routine's name. Every method
 * follows the same path: each argument becomes a named ObjectParameter that holds the value when
 * one is present, or only its CLR type when it is null, and then the whole set is executed in one
 * call whose int result is returned unchanged. Methods that take an ObjectParameter argument pass
 * it through untouched, so the caller can read a value the routine writes back. The methods share
 * no state beyond the context itself, and none requires another to be called first.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;


namespace ZalriVia.Business.Entities
{
    public partial class OfficeContext: DbContext
        
    {
        /// <summary>
        /// Calls the InsertBenchmarkAccuracy import with four double thresholds, a name and a
        /// company id, and forwards valId unchanged as the last parameter. valId is not wrapped or
        /// checked. The caller must construct it with the name and type the import declares, and
        /// after this method returns, its Value holds what the routine wrote back.
        /// </summary>
        public virtual int InsertBenchmarkAccuracy(Nullable<double> vALExcellentHorizontalInMeters, Nullable<double> valExcellentVerticalInMeters, Nullable<double> valQuestionableVerticalInmeters, Nullable<double> valQuestionableHorizontalInMeters, string valName, Nullable<long> vALCompanyID, ObjectParameter valId)
        {
            // This pattern repeats for every argument. A present value goes into the parameter. A
            // null value yields a parameter that carries only typeof(double), so EF still knows
            // its type and sends a database NULL. For example, 2.5 becomes
            // VALExcellentHorizontalInMeters = 2.5, while null becomes a typed parameter with no
            // value.
            var vALExcellentHorizontalInMetersParameter = vALExcellentHorizontalInMeters.HasValue ?
                new ObjectParameter("VALExcellentHorizontalInMeters", vALExcellentHorizontalInMeters) :
                new ObjectParameter("VALExcellentHorizontalInMeters", typeof(double));
    
            // The string literal, not the C# argument name, is what the import matches. Renaming
            // the C# argument changes nothing, but editing the literal changes which routine
            // parameter receives the value.
            var valExcellentVerticalInMetersParameter = valExcellentVerticalInMeters.HasValue ?
                new ObjectParameter("ValExcellentVerticalInMeters", valExcellentVerticalInMeters) :
                new ObjectParameter("ValExcellentVerticalInMeters", typeof(double));
    
            var valQuestionableVerticalInmetersParameter = valQuestionableVerticalInmeters.HasValue ?
                new ObjectParameter("ValQuestionableVerticalInmeters", valQuestionableVerticalInmeters) :
                new ObjectParameter("ValQuestionableVerticalInmeters", typeof(double));
    
            var valQuestionableHorizontalInMetersParameter = valQuestionableHorizontalInMeters.HasValue ?
                new ObjectParameter("ValQuestionableHorizontalInMeters", valQuestionableHorizontalInMeters) :
                new ObjectParameter("ValQuestionableHorizontalInMeters", typeof(double));
    
            // For strings, only null becomes a typed NULL. An empty string is not null, so it is
            // sent as a value.
            var valNameParameter = valName != null ?
                new ObjectParameter("ValName", valName) :
                new ObjectParameter("ValName", typeof(string));
    
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new ObjectParameter("VALCompanyID", vALCompanyID) :
                new ObjectParameter("VALCompanyID", typeof(long));

            // DbContext exposes its ObjectContext only through an explicit IObjectContextAdapter
            // implementation, which is why the cast is needed. Any error the routine raises
            // propagates out of ExecuteFunction, because nothing here catches it.
            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertBenchmarkAccuracy", vALExcellentHorizontalInMetersParameter, valExcellentVerticalInMetersParameter, valQuestionableVerticalInmetersParameter, valQuestionableHorizontalInMetersParameter, valNameParameter, vALCompanyIDParameter, valId);
            // The int is the rows-affected count that ExecuteFunction reports for the call. It is
            // not the value written back, which arrives in valId.
            return result;
        }
   
        /// <summary>
        /// Records one test against a benchmark, machine and user, with two offsets and two names.
        /// Unlike InsertBenchmarkAccuracy, it takes no output parameter, so the caller gets back
        /// only the int from ExecuteFunction.
        /// </summary>
        public virtual int InsertBenchmarkAccuracyTest(Nullable<long> vAlBenchmarkID, Nullable<long> vALMachineID, Nullable<long> vALUserID, Nullable<double> vALOffsetVerticalInMeters, Nullable<double> vALOffsetHorizontalInMeters, string vALMachineControlMachineName, string vALMachineControlBucketName)
        {
            // Each id maps to a long-typed parameter. For example, vAlBenchmarkID = 17 is sent as
            // VAlBenchmarkID = 17, and a null id is still sent, as a typed NULL, rather than being
            // left out.
            var vAlBenchmarkIDParameter = vAlBenchmarkID.HasValue ?
                new ObjectParameter("VAlBenchmarkID", vAlBenchmarkID) :
                new ObjectParameter("VAlBenchmarkID", typeof(long));
    
            var vALMachineIDParameter = vALMachineID.HasValue ?
                new ObjectParameter("VALMachineID", vALMachineID) :
                new ObjectParameter("VALMachineID", typeof(long));
    
            var vALUserIDParameter = vALUserID.HasValue ?
                new ObjectParameter("VALUserID", vALUserID) :
                new ObjectParameter("VALUserID", typeof(long));
    
            // The offsets are passed exactly as given, with no rounding, unit change or range
            // check before the database receives them.
            var vALOffsetVerticalInMetersParameter = vALOffsetVerticalInMeters.HasValue ?
                new ObjectParameter("VALOffsetVerticalInMeters", vALOffsetVerticalInMeters) :
                new ObjectParameter("VALOffsetVerticalInMeters", typeof(double));
    
            var vALOffsetHorizontalInMetersParameter = vALOffsetHorizontalInMeters.HasValue ?
                new ObjectParameter("VALOffsetHorizontalInMeters", vALOffsetHorizontalInMeters) :
                new ObjectParameter("VALOffsetHorizontalInMeters", typeof(double));
    
            var vALMachineControlMachineNameParameter = vALMachineControlMachineName != null ?
                new ObjectParameter("VALMachineControlMachineName", vALMachineControlMachineName) :
                new ObjectParameter("VALMachineControlMachineName", typeof(string));
    
            var vALMachineControlBucketNameParameter = vALMachineControlBucketName != null ?
                new ObjectParameter("VALMachineControlBucketName", vALMachineControlBucketName) :
                new ObjectParameter("VALMachineControlBucketName", typeof(string));

            // All seven built parameters are passed here. Adding an argument means both building
            // its ObjectParameter and adding it to this call, because a parameter left out of the
            // list never reaches the routine.
            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertBenchmarkAccuracyTest", vAlBenchmarkIDParameter, vALMachineIDParameter, vALUserIDParameter, vALOffsetVerticalInMetersParameter, vALOffsetHorizontalInMetersParameter, vALMachineControlMachineNameParameter, vALMachineControlBucketNameParameter);
            return result;
        }
        

        /// <summary>
        /// Stores the user and serial number, then X and Y values suffixed 0, 45, 90 and so on up
        /// to 315 (sixteen doubles in pairs), plus a byte array. None of the nineteen arguments is
        /// validated before the call.
        /// </summary>
        public virtual int InsertCalibrationValues(Nullable<long> vALDoneByUser, Nullable<long> vALSerialNumber, Nullable<double> vALAccX0, Nullable<double> vALAccY0, Nullable<double> vALAccX45, Nullable<double> vALAccY45, Nullable<double> vALAccX90, Nullable<double> vALAccY90, Nullable<double> vALAccX135, Nullable<double> vALAccY135, Nullable<double> vALAccX180, Nullable<double> vALAccY180, Nullable<double> vALAccX225, Nullable<double> vALAccY225, Nullable<double> vALAccX270, Nullable<double> vALAccY270, Nullable<double> vALAccX315, Nullable<double> vALAccY315, byte[] vALCalibrationNumber)
        {
            var vALDoneByUserParameter = vALDoneByUser.HasValue ?
                new ObjectParameter("VALDoneByUser", vALDoneByUser) :
                new ObjectParameter("VALDoneByUser", typeof(long));
    
            var vALSerialNumberParameter = vALSerialNumber.HasValue ?
                new ObjectParameter("VALSerialNumber", vALSerialNumber) :
                new ObjectParameter("VALSerialNumber", typeof(long));
    
            // Each X and Y value is handled on its own. If X is present and Y is null, X is sent
            // as a value and Y as a typed NULL, so a partial pair reaches the routine as it is
            // rather than being rejected.
            var vALAccX0Parameter = vALAccX0.HasValue ?
                new ObjectParameter("VALAccX0", vALAccX0) :
                new ObjectParameter("VALAccX0", typeof(double));
    
            var vALAccY0Parameter = vALAccY0.HasValue ?
                new ObjectParameter("VALAccY0", vALAccY0) :
                new ObjectParameter("VALAccY0", typeof(double));
    
            var vALAccX45Parameter = vALAccX45.HasValue ?
                new ObjectParameter("VALAccX45", vALAccX45) :
                new ObjectParameter("VALAccX45", typeof(double));
    
            var vALAccY45Parameter = vALAccY45.HasValue ?
                new ObjectParameter("VALAccY45", vALAccY45) :
                new ObjectParameter("VALAccY45", typeof(double));
    
            var vALAccX90Parameter = vALAccX90.HasValue ?
                new ObjectParameter("VALAccX90", vALAccX90) :
                new ObjectParameter("VALAccX90", typeof(double));
    
            var vALAccY90Parameter = vALAccY90.HasValue ?
                new ObjectParameter("VALAccY90", vALAccY90) :
                new ObjectParameter("VALAccY90", typeof(double));
    
            var vALAccX135Parameter = vALAccX135.HasValue ?
                new ObjectParameter("VALAccX135", vALAccX135) :
                new ObjectParameter("VALAccX135", typeof(double));
    
            var vALAccY135Parameter = vALAccY135.HasValue ?
                new ObjectParameter("VALAccY135", vALAccY135) :
                new ObjectParameter("VALAccY135", typeof(double));
    
            var vALAccX180Parameter = vALAccX180.HasValue ?
                new ObjectParameter("VALAccX180", vALAccX180) :
                new ObjectParameter("VALAccX180", typeof(double));
    
            var vALAccY180Parameter = vALAccY180.HasValue ?
                new ObjectParameter("VALAccY180", vALAccY180) :
                new ObjectParameter("VALAccY180", typeof(double));
    
            var vALAccX225Parameter = vALAccX225.HasValue ?
                new ObjectParameter("VALAccX225", vALAccX225) :
                new ObjectParameter("VALAccX225", typeof(double));
    
            var vALAccY225Parameter = vALAccY225.HasValue ?
                new ObjectParameter("VALAccY225", vALAccY225) :
                new ObjectParameter("VALAccY225", typeof(double));
    
            var vALAccX270Parameter = vALAccX270.HasValue ?
                new ObjectParameter("VALAccX270", vALAccX270) :
                new ObjectParameter("VALAccX270", typeof(double));
    
            var vALAccY270Parameter = vALAccY270.HasValue ?
                new ObjectParameter("VALAccY270", vALAccY270) :
                new ObjectParameter("VALAccY270", typeof(double));
    
            var vALAccX315Parameter = vALAccX315.HasValue ?
                new ObjectParameter("VALAccX315", vALAccX315) :
                new ObjectParameter("VALAccX315", typeof(double));
    
            var vALAccY315Parameter = vALAccY315.HasValue ?
                new ObjectParameter("VALAccY315", vALAccY315) :
                new ObjectParameter("VALAccY315", typeof(double));
    
            // A non-null array is set as the parameter's value, and an empty array counts as
            // non-null. A null array becomes a parameter typed byte[] with no value.
            var vALCalibrationNumberParameter = vALCalibrationNumber != null ?
                new ObjectParameter("VALCalibrationNumber", vALCalibrationNumber) :
                new ObjectParameter("VALCalibrationNumber", typeof(byte[]));

            // All nineteen parameters go to the InsertCalibrationValues import in a single call,
            // and any database failure surfaces as an exception from this line.
            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertCalibrationValues", vALDoneByUserParameter, vALSerialNumberParameter, vALAccX0Parameter, vALAccY0Parameter, vALAccX45Parameter, vALAccY45Parameter, vALAccX90Parameter, vALAccY90Parameter, vALAccX135Parameter, vALAccY135Parameter, vALAccX180Parameter, vALAccY180Parameter, vALAccX225Parameter, vALAccY225Parameter, vALAccX270Parameter, vALAccY270Parameter, vALAccX315Parameter, vALAccY315Parameter, vALCalibrationNumberParameter);
            return result;
        }
        
        /// <summary>
        /// Takes the same readings as InsertCalibrationValues plus VALDateDone, but calls the
        /// separate InsertCalibrationValuesFromLog import. Both methods build their shared
        /// parameters with identical names and types, so a change to one reading must be made in
        /// both to keep each method matching its import.
        /// </summary>
        public virtual int InsertCalibrationValuesFromLog(Nullable<long> vALDoneByUser, Nullable<long> vALSerialNumber, Nullable<System.DateTime> vALDateDone, Nullable<double> vALAccX0, Nullable<double> vALAccY0, Nullable<double> vALAccX45, Nullable<double> vALAccY45, Nullable<double> vALAccX90, Nullable<double> vALAccY90, Nullable<double> vALAccX135, Nullable<double> vALAccY135, Nullable<double> vALAccX180, Nullable<double> vALAccY180, Nullable<double> vALAccX225, Nullable<double> vALAccY225, Nullable<double> vALAccX270, Nullable<double> vALAccY270, Nullable<double> vALAccX315, Nullable<double> vALAccY315, byte[] vALCalibrationNumber)
        {
            var vALDoneByUserParameter = vALDoneByUser.HasValue ?
                new ObjectParameter("VALDoneByUser", vALDoneByUser) :
                new ObjectParameter("VALDoneByUser", typeof(long));
    
            var vALSerialNumberParameter = vALSerialNumber.HasValue ?
                new ObjectParameter("VALSerialNumber", vALSerialNumber) :
                new ObjectParameter("VALSerialNumber", typeof(long));
    
            // A present date is passed as given, with no conversion here. A null date becomes a
            // DateTime-typed NULL. This is the only parameter that InsertCalibrationValues does
            // not send.
            var vALDateDoneParameter = vALDateDone.HasValue ?
                new ObjectParameter("VALDateDone", vALDateDone) :
                new ObjectParameter("VALDateDone", typeof(System.DateTime));
    
            var vALAccX0Parameter = vALAccX0.HasValue ?
                new ObjectParameter("VALAccX0", vALAccX0) :
                new ObjectParameter("VALAccX0", typeof(double));
    
            var vALAccY0Parameter = vALAccY0.HasValue ?
                new ObjectParameter("VALAccY0", vALAccY0) :
                new ObjectParameter("VALAccY0", typeof(double));
    
            var vALAccX45Parameter = vALAccX45.HasValue ?
                new ObjectParameter("VALAccX45", vALAccX45) :
                new ObjectParameter("VALAccX45", typeof(double));
    
            var vALAccY45Parameter = vALAccY45.HasValue ?
                new ObjectParameter("VALAccY45", vALAccY45) :
                new ObjectParameter("VALAccY45", typeof(double));
    
            var vALAccX90Parameter = vALAccX90.HasValue ?
                new ObjectParameter("VALAccX90", vALAccX90) :
                new ObjectParameter("VALAccX90", typeof(double));
    
            var vALAccY90Parameter = vALAccY90.HasValue ?
                new ObjectParameter("VALAccY90", vALAccY90) :
                new ObjectParameter("VALAccY90", typeof(double));
    
            var vALAccX135Parameter = vALAccX135.HasValue ?
                new ObjectParameter("VALAccX135", vALAccX135) :
                new ObjectParameter("VALAccX135", typeof(double));
    
            var vALAccY135Parameter = vALAccY135.HasValue ?
                new ObjectParameter("VALAccY135", vALAccY135) :
                new ObjectParameter("VALAccY135", typeof(double));
    
            var vALAccX180Parameter = vALAccX180.HasValue ?
                new ObjectParameter("VALAccX180", vALAccX180) :
                new ObjectParameter("VALAccX180", typeof(double));
    
            var vALAccY180Parameter = vALAccY180.HasValue ?
                new ObjectParameter("VALAccY180", vALAccY180) :
                new ObjectParameter("VALAccY180", typeof(double));
    
            var vALAccX225Parameter = vALAccX225.HasValue ?
                new ObjectParameter("VALAccX225", vALAccX225) :
                new ObjectParameter("VALAccX225", typeof(double));
    
            var vALAccY225Parameter = vALAccY225.HasValue ?
                new ObjectParameter("VALAccY225", vALAccY225) :
                new ObjectParameter("VALAccY225", typeof(double));
    
            var vALAccX270Parameter = vALAccX270.HasValue ?
                new ObjectParameter("VALAccX270", vALAccX270) :
                new ObjectParameter("VALAccX270", typeof(double));
    
            var vALAccY270Parameter = vALAccY270.HasValue ?
                new ObjectParameter("VALAccY270", vALAccY270) :
                new ObjectParameter("VALAccY270", typeof(double));
    
            var vALAccX315Parameter = vALAccX315.HasValue ?
                new ObjectParameter("VALAccX315", vALAccX315) :
                new ObjectParameter("VALAccX315", typeof(double));
    
            var vALAccY315Parameter = vALAccY315.HasValue ?
                new ObjectParameter("VALAccY315", vALAccY315) :
                new ObjectParameter("VALAccY315", typeof(double));
    
            var vALCalibrationNumberParameter = vALCalibrationNumber != null ?
                new ObjectParameter("VALCalibrationNumber", vALCalibrationNumber) :
                new ObjectParameter("VALCalibrationNumber", typeof(byte[]));

            // Twenty parameters are sent, one more than in InsertCalibrationValues, with
            // VALDateDone placed right after VALSerialNumber.
            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertCalibrationValuesFromLog", vALDoneByUserParameter, vALSerialNumberParameter, vALDateDoneParameter, vALAccX0Parameter, vALAccY0Parameter, vALAccX45Parameter, vALAccY45Parameter, vALAccX90Parameter, vALAccY90Parameter, vALAccX135Parameter, vALAccY135Parameter, vALAccX180Parameter, vALAccY180Parameter, vALAccX225Parameter, vALAccY225Parameter, vALAccX270Parameter, vALAccY270Parameter, vALAccX315Parameter, vALAccY315Parameter, vALCalibrationNumberParameter);
            return result;
        }
        

        /// <summary>
        /// Sends one byte array to the InsertComputerInfo import. The method does not inspect the
        /// bytes and returns only the count.
        /// </summary>
        public virtual int InsertComputerInfo(byte[] valByteInfo)
        {
            var valByteInfoParameter = valByteInfo != null ?
                new ObjectParameter("ValByteInfo", valByteInfo) :
                new ObjectParameter("ValByteInfo", typeof(byte[]));

            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertComputerInfo", valByteInfoParameter);
            return result;
        }
        

        /// <summary>
        /// Takes int? where the other serial arguments here are long?, so both of these parameters
        /// are sent as 32-bit integers. Changing to long means changing both the signature and each
        /// typeof in the null branch. For example, InsertCoordinatorChange(1234, null) sends
        /// ValOldCoordinatorSerial = 1234 and ValNewCoordinatorSerial as an int-typed NULL.
        /// </summary>
        public virtual int InsertCoordinatorChange( int? valOldCoordinatorSerial, int? valNewCoordinatorSerial)
        {
            var valOldCoordinatorSerialParameter = valOldCoordinatorSerial.HasValue ?
                new ObjectParameter("ValOldCoordinatorSerial", valOldCoordinatorSerial) :
                new ObjectParameter("ValOldCoordinatorSerial", typeof(int));
    
            var valNewCoordinatorSerialParameter = valNewCoordinatorSerial.HasValue ?
                new ObjectParameter("ValNewCoordinatorSerial", valNewCoordinatorSerial) :
                new ObjectParameter("ValNewCoordinatorSerial", typeof(int));

            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertCoordinatorChange", valOldCoordinatorSerialParameter, valNewCoordinatorSerialParameter);
            return result;
        }
        

        /// <summary>
        /// Passes a subject, body and user id to InsertDealerFeatures and forwards
        /// valDealerFeaturesID untouched as the fourth parameter. The same name,
        /// ValDealerFeaturesID, is an input of InsertDealerFeaturesAttachments, so a caller can
        /// read the Value written back here and pass it on there.
        /// </summary>
        public virtual int InsertDealerFeatures(string valSubject, string valBody, Nullable<long> valUserId, ObjectParameter valDealerFeaturesID)
        {
            var valSubjectParameter = valSubject != null ?
                new ObjectParameter("ValSubject", valSubject) :
                new ObjectParameter("ValSubject", typeof(string));
    
            var valBodyParameter = valBody != null ?
                new ObjectParameter("ValBody", valBody) :
                new ObjectParameter("ValBody", typeof(string));
    
            var valUserIdParameter = valUserId.HasValue ?
                new ObjectParameter("ValUserId", valUserId) :
                new ObjectParameter("ValUserId", typeof(long));

            // valDealerFeaturesID goes in as the caller's own object rather than a copy built
            // here, which is what lets its Value be read after the call.
            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertDealerFeatures", valSubjectParameter, valBodyParameter, valUserIdParameter, valDealerFeaturesID);
            return result;
        }
        

        /// <summary>
        /// Adds a file name and byte content under a ValDealerFeaturesID. Nothing here checks that
        /// the id exists or that the content is non-empty.
        /// </summary>
        public virtual int InsertDealerFeaturesAttachments(Nullable<long> valDealerFeaturesID, string valFileName, byte[] valPhysicalFile)
        {
            var valDealerFeaturesIDParameter = valDealerFeaturesID.HasValue ?
                new ObjectParameter("ValDealerFeaturesID", valDealerFeaturesID) :
                new ObjectParameter("ValDealerFeaturesID", typeof(long));
    
            var valFileNameParameter = valFileName != null ?
                new ObjectParameter("ValFileName", valFileName) :
                new ObjectParameter("ValFileName", typeof(string));
    
            var valPhysicalFileParameter = valPhysicalFile != null ?
                new ObjectParameter("ValPhysicalFile", valPhysicalFile) :
                new ObjectParameter("ValPhysicalFile", typeof(byte[]));

            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertDealerFeaturesAttachments", valDealerFeaturesIDParameter, valFileNameParameter, valPhysicalFileParameter);
            return result;
        }
        

        /// <summary>
        /// Mirrors InsertDealerFeatures but calls its own import, InsertDealerNews, and returns the
        /// written-back value through valDealerNewsID rather than through the int.
        /// </summary>
        public virtual int InsertDealerNews(string valSubject, string valBody, Nullable<long> valUserId, ObjectParameter valDealerNewsID)
        {
            var valSubjectParameter = valSubject != null ?
                new ObjectParameter("ValSubject", valSubject) :
                new ObjectParameter("ValSubject", typeof(string));
    
            var valBodyParameter = valBody != null ?
                new ObjectParameter("ValBody", valBody) :
                new ObjectParameter("ValBody", typeof(string));
    
            var valUserIdParameter = valUserId.HasValue ?
                new ObjectParameter("ValUserId", valUserId) :
                new ObjectParameter("ValUserId", typeof(long));

            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertDealerNews", valSubjectParameter, valBodyParameter, valUserIdParameter, valDealerNewsID);
            return result;
        }
        

        /// <summary>
        /// Counterpart of InsertDealerFeaturesAttachments keyed by ValDealerNewsID. It calls the
        /// InsertDealerNewsAttachments import with the same file-name and byte-array handling.
        /// </summary>
        public virtual int InsertDealerNewsAttachments(Nullable<long> valDealerNewsID, string valFileName, byte[] valPhysicalFile)
        {
            var valDealerNewsIDParameter = valDealerNewsID.HasValue ?
                new ObjectParameter("ValDealerNewsID", valDealerNewsID) :
                new ObjectParameter("ValDealerNewsID", typeof(long));
    
            var valFileNameParameter = valFileName != null ?
                new ObjectParameter("ValFileName", valFileName) :
                new ObjectParameter("ValFileName", typeof(string));
    
            var valPhysicalFileParameter = valPhysicalFile != null ?
                new ObjectParameter("ValPhysicalFile", valPhysicalFile) :
                new ObjectParameter("ValPhysicalFile", typeof(byte[]));

            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertDealerNewsAttachments", valDealerNewsIDParameter, valFileNameParameter, valPhysicalFileParameter);
            return result;
        }
        

        /// <summary>
        /// Writes a text entry for a coordinator serial and returns only the count. Here the serial
        /// is typed long, unlike in InsertCoordinatorChange.
        /// </summary>
        public virtual int InsertDebugLogsHarvester(Nullable<long> valCoordinatorSerial, string valText)
        {
            var valCoordinatorSerialParameter = valCoordinatorSerial.HasValue ?
                new ObjectParameter("ValCoordinatorSerial", valCoordinatorSerial) :
                new ObjectParameter("ValCoordinatorSerial", typeof(long));
    
            var valTextParameter = valText != null ?
                new ObjectParameter("ValText", valText) :
                new ObjectParameter("ValText", typeof(string));

            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertDebugLogsHarvester", valCoordinatorSerialParameter, valTextParameter);
            return result;
        }
        

        /// <summary>
        /// Takes the same two inputs as InsertDebugLogsHarvester, but calls the
        /// InsertDebugLogsHarvester2 import and adds valId, which the caller reads after this
        /// method returns.
        /// </summary>
        public virtual int InsertDebugLogsHarvester2(Nullable<long> valCoordinatorSerial, string valText, ObjectParameter valId)
        {
            var valCoordinatorSerialParameter = valCoordinatorSerial.HasValue ?
                new ObjectParameter("ValCoordinatorSerial", valCoordinatorSerial) :
                new ObjectParameter("ValCoordinatorSerial", typeof(long));
    
            var valTextParameter = valText != null ?
                new ObjectParameter("ValText", valText) :
                new ObjectParameter("ValText", typeof(string));

            // valId is placed last, after the two built parameters. The caller keeps ownership of
            // it, so its Value reflects the routine's output once this call completes.
            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertDebugLogsHarvester2", valCoordinatorSerialParameter, valTextParameter, valId);
            return result;
        }
        /// <summary>
        /// Records a case number with five serials, all typed long. Any of the six may be null, in
        /// which case it is sent as a typed NULL. No check for a complete set of serials is made
        /// here.
        /// </summary>
        public virtual int InsertZalriViaFinalControl(Nullable<long> vALCaseNumber, Nullable<long> vALCoordinatorSerial, Nullable<long> vALBoomSerial, Nullable<long> vALArmSerial, Nullable<long> vALPitchRollSerial, Nullable<long> vALBucketSerial)
        {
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

            // The six parameters go to the InsertZalriViaFinalControl import in one call. There is
            // no output parameter, so the count is the caller's only result.
            var result = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertZalriViaFinalControl", vALCaseNumberParameter, vALCoordinatorSerialParameter, vALBoomSerialParameter, vALArmSerialParameter, vALPitchRollSerialParameter, vALBucketSerialParameter);
            return result;
        }
    }
}
