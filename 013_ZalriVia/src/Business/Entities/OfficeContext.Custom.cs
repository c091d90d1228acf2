/*
 * Exposes the entity model's stored-procedure function imports as typed methods on this Entity
 * Framework 6 context. Every method follows the same path. Each argument becomes an
 * ObjectParameter that carries the value when one is given, or only the CLR type when the argument
 * is null. The set is then handed to ObjectContext.ExecuteFunction under the import's name.
 * Methods returning ObjectResult<T> give back rows mapped to T, and the rest return the int that
 * ExecuteFunction reports for a non-query call. The methods share no state beyond the context
 * itself and need no call order, but each runs its procedure on this context's connection as soon
 * as it is called.
 */
namespace ZalriVia.Business.Entities
{

  using System;
  using System.Data.Entity;
  using System.Data.Entity.Infrastructure;
  using ZalriVia.Data.RemoteStorage;

  public partial class OfficeContext : DbContext
  {
    /// <summary>
    /// The result is a one-pass ObjectResult. Each row the procedure yields becomes one nullable
    /// int, so callers normally take the first element, and enumerating the same result a second
    /// time throws. The method is virtual, so a derived context or a mocking library can replace it
    /// without a database.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<int>> NumberOfBenchmarks(Nullable<long> vALSiteID)
    {
        // A nullable with a value boxes as its underlying long, so NumberOfBenchmarks(42) sends
        // VALSiteID = 42. A null argument instead builds a parameter that holds only the type long
        // and a null Value, and the procedure receives NULL rather than a missing parameter.
        var vALSiteIDParameter = vALSiteID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALSiteID", vALSiteID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALSiteID", typeof(long));

        // DbContext reaches its ObjectContext only through the explicitly implemented
        // IObjectContextAdapter, hence the cast. The procedure runs at this call, and the reader
        // behind the returned result stays open until it is read to the end or disposed.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("NumberOfBenchmarks", vALSiteIDParameter);
    }

    /// <summary>
    /// Works like NumberOfBenchmarks but takes a plan key. A NULL in the result column shows up as
    /// a null element, not as zero, so callers must handle both an empty result and a null first
    /// element.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<int>> NumberOfPlanFilesWithID(Nullable<long> valPlanID)
    {
        // Parameter names differ in casing across methods (ValPlanID here, VALSiteID above). EF
        // binds them to the import's parameters by name, so when adding or editing one, copy the
        // spelling used by the import.
        var valPlanIDParameter = valPlanID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValPlanID", valPlanID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValPlanID", typeof(long));

        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("NumberOfPlanFilesWithID", valPlanIDParameter);
    }

    /// <summary>
    /// The non-generic ExecuteFunction returns the int produced by the provider's non-query
    /// execution instead of a row set. There is nothing to enumerate, and the number is passed
    /// straight back to the caller.
    /// </summary>
    public virtual int RemoveLinkSiteFolderSetup(Nullable<long> valSiteID)
    {
        // A null valSiteID is sent as a NULL of type long. What the procedure does with NULL is
        // left to it, because nothing here rejects the call.
        var valSiteIDParameter = valSiteID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", valSiteID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", typeof(long));

        // The procedure runs immediately. Any database error surfaces as an exception from this
        // call, not later from SaveChanges, and tracked entities are not refreshed by it.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("RemoveLinkSiteFolderSetup", valSiteIDParameter);
    }

    /// <summary>
    /// All four arguments are optional at the C# level. Any of them may be null, and each is then
    /// sent as a typed NULL, so the call always passes exactly four parameters.
    /// </summary>
    public virtual int SaveNewFolder(Nullable<long> valFolderID, Nullable<long> valFolderSetupID, string valName, Nullable<long> vAlParentID)
    {
        var valFolderIDParameter = valFolderID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValFolderID", valFolderID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValFolderID", typeof(long));

        // Same null-or-value pattern as ValFolderID, typed long. For example, SaveNewFolder(3,
        // null, "Plans", null) sends ValFolderSetupID and VAlParentID as NULL.
        var valFolderSetupIDParameter = valFolderSetupID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValFolderSetupID", valFolderSetupID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValFolderSetupID", typeof(long));

        // Strings are tested with != null rather than HasValue. An empty string is not null, so ""
        // is sent as an empty value, while null becomes a NULL parameter of type string.
        var valNameParameter = valName != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValName", valName) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValName", typeof(string));

        var vAlParentIDParameter = vAlParentID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlParentID", vAlParentID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlParentID", typeof(long));

        // The parameters go to ExecuteFunction in the same order as the method signature. The int
        // result is returned unchanged and not checked against any expected count.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveNewFolder", valFolderIDParameter, valFolderSetupIDParameter, valNameParameter, vAlParentIDParameter);
    }

    /// <summary>
    /// Takes no arguments, so only the import name is passed. Each call runs the procedure again.
    /// Because ObjectResult can be enumerated only once, buffer it with ToList when the rows are
    /// needed more than once.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<ScanForNewBackups_Result> ScanForNewBackups()
    {

        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ScanForNewBackups_Result>("ScanForNewBackups");
    }

    /// <summary>
    /// Rows are mapped onto SelectLocalPathWithFileNameZalriViaOffice_Result by column name. A
    /// column renamed in the procedure leaves the property unset or fails the mapping.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<SelectLocalPathWithFileNameZalriViaOffice_Result> SelectLocalPathWithFileNameZalriViaOffice()
    {

        // Because there are no parameters, the call carries only the import name, and the same
        // single-enumeration rule applies to the returned result.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SelectLocalPathWithFileNameZalriViaOffice_Result>("SelectLocalPathWithFileNameZalriViaOffice");
    }

    /// <summary>
    /// The whole commaSeperetadMultiVal string travels as one parameter, and nothing here splits,
    /// trims or validates it. Each result row becomes one byte array, so enumerating without
    /// buffering avoids holding every array at the same time.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<byte[]> SelectPhysicalFilesZalriViaOffice(string commaSeperetadMultiVal)
    {
        // A null string is sent as a NULL of type string, and an empty string is sent as it is.
        var commaSeperetadMultiValParameter = commaSeperetadMultiVal != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("CommaSeperetadMultiVal", commaSeperetadMultiVal) :
            new System.Data.Entity.Core.Objects.ObjectParameter("CommaSeperetadMultiVal", typeof(string));

        // ExecuteFunction<byte[]> maps the single result column of each row onto a byte array. The
        // reader stays open until the result is fully read or disposed.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<byte[]>("SelectPhysicalFilesZalriViaOffice", commaSeperetadMultiValParameter);
    }

    /// <summary>
    /// Both strings are independent. Either may be null and is then sent as NULL, and the method
    /// returns the non-query int without inspecting it.
    /// </summary>
    public virtual int SetComputerSerial(string valMacAddress, string valSerial)
    {
        var valMacAddressParameter = valMacAddress != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValMacAddress", valMacAddress) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValMacAddress", typeof(string));

        // Same null check as valMacAddress, so SetComputerSerial("x", null) still calls the
        // procedure, with ValSerial sent as NULL.
        var valSerialParameter = valSerial != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSerial", valSerial) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSerial", typeof(string));

        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SetComputerSerial", valMacAddressParameter, valSerialParameter);
    }

    /// <summary>
    /// Mixes three argument kinds (long, string and double), each using the null-or-value pattern
    /// for its own type. All five are always passed, in signature order.
    /// </summary>
    public virtual int SetNoNMEAStatistics(Nullable<long> valCoordinatorSerial, string valUniqueID, string valProgramVersion, string valRoverSerialNumber, Nullable<double> valTimeSinceComputerStarted)
    {
        // A long value boxes as long. A null argument gets typeof(long), so the NULL carries the
        // same declared type a value would.
        var valCoordinatorSerialParameter = valCoordinatorSerial.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValCoordinatorSerial", valCoordinatorSerial) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValCoordinatorSerial", typeof(long));

        var valUniqueIDParameter = valUniqueID != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValUniqueID", valUniqueID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValUniqueID", typeof(string));

        var valProgramVersionParameter = valProgramVersion != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValProgramVersion", valProgramVersion) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValProgramVersion", typeof(string));

        var valRoverSerialNumberParameter = valRoverSerialNumber != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValRoverSerialNumber", valRoverSerialNumber) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValRoverSerialNumber", typeof(string));

        // Nullable<double> boxes as double when it has a value. When it is null, typeof(double)
        // keeps the NULL parameter's type equal to the one a value would carry.
        var valTimeSinceComputerStartedParameter = valTimeSinceComputerStarted.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValTimeSinceComputerStarted", valTimeSinceComputerStarted) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValTimeSinceComputerStarted", typeof(double));

        // The procedure runs immediately. The int it returns is the only feedback, and no entity
        // in the context changes as a result.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SetNoNMEAStatistics", valCoordinatorSerialParameter, valUniqueIDParameter, valProgramVersionParameter, valRoverSerialNumberParameter, valTimeSinceComputerStartedParameter);
    }

    /// <summary>
    /// Takes a single key, VAlID. SetPositionSystemlastTimePointStored builds an identical
    /// parameter and differs only in the import it names.
    /// </summary>
    public virtual int SetPositionSystemDocumentationSynced(Nullable<long> vAlID)
    {
        // VAlID keeps this exact casing. A null argument is sent as NULL of type long.
        var vAlIDParameter = vAlID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlID", vAlID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlID", typeof(long));

        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SetPositionSystemDocumentationSynced", vAlIDParameter);
    }

    /// <summary>
    /// Same parameter shape as SetPositionSystemDocumentationSynced, sent to a different import.
    /// </summary>
    public virtual int SetPositionSystemlastTimePointStored(Nullable<long> vAlID)
    {
        var vAlIDParameter = vAlID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlID", vAlID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlID", typeof(long));

        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SetPositionSystemlastTimePointStored", vAlIDParameter);
    }

    /// <summary>
    /// Sends two long keys, each of which may independently be NULL. Nothing here checks that they
    /// refer to existing rows.
    /// </summary>
    public virtual int SetUsersForSite(Nullable<long> vAlUserID, Nullable<long> valSiteID)
    {
        var vAlUserIDParameter = vAlUserID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlUserID", vAlUserID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlUserID", typeof(long));

        // The site key is named ValSiteID here but VALSiteID in NumberOfBenchmarks and
        // UpdateBenchmark. Each name must match its own import.
        var valSiteIDParameter = valSiteID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", valSiteID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", typeof(long));

        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SetUsersForSite", vAlUserIDParameter, valSiteIDParameter);
    }

    /// <summary>
    /// Sends one plan key and two strings. An empty subject or body is sent as an empty string,
    /// while null is sent as NULL.
    /// </summary>
    public virtual int StoreCommentsToPlanClass(Nullable<long> vALPlanID, string vALSubject, string vALBody)
    {
        var vALPlanIDParameter = vALPlanID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALPlanID", vALPlanID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALPlanID", typeof(long));

        var vALSubjectParameter = vALSubject != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALSubject", vALSubject) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALSubject", typeof(string));

        var vALBodyParameter = vALBody != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALBody", vALBody) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALBody", typeof(string));

        // The parameter order follows the signature, and the non-query int is returned unchanged.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("StoreCommentsToPlanClass", vALPlanIDParameter, vALSubjectParameter, vALBodyParameter);
    }

    /// <summary>
    /// Sends seven arguments: three strings, two short codes, a long uploader key and the file as a
    /// byte array. The whole file travels in memory as one parameter.
    /// </summary>
    public virtual int StoreManual(string vALFileName, string vALFileExtension, string vALCultureName, Nullable<short> vALManualType, Nullable<short> vALZalriViaProductType, Nullable<long> vALUserIDOfUploader, byte[] vALPhyscialFile)
    {
        var vALFileNameParameter = vALFileName != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALFileName", vALFileName) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALFileName", typeof(string));

        var vALFileExtensionParameter = vALFileExtension != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALFileExtension", vALFileExtension) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALFileExtension", typeof(string));

        var vALCultureNameParameter = vALCultureName != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALCultureName", vALCultureName) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALCultureName", typeof(string));

        // The short codes box as short when present. A null argument gets typeof(short), matching
        // the declared type of the argument.
        var vALManualTypeParameter = vALManualType.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALManualType", vALManualType) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALManualType", typeof(short));

        var vALZalriViaProductTypeParameter = vALZalriViaProductType.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALZalriViaProductType", vALZalriViaProductType) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALZalriViaProductType", typeof(short));

        var vALUserIDOfUploaderParameter = vALUserIDOfUploader.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALUserIDOfUploader", vALUserIDOfUploader) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALUserIDOfUploader", typeof(long));

        // A null array is sent as a NULL of type byte[]. A zero-length array is not null and is
        // sent as an empty binary value.
        var vALPhyscialFileParameter = vALPhyscialFile != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALPhyscialFile", vALPhyscialFile) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALPhyscialFile", typeof(byte[]));

        // All seven parameters are passed in signature order, so the procedure receives the file
        // together with its metadata in a single call.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("StoreManual", vALFileNameParameter, vALFileExtensionParameter, vALCultureNameParameter, vALManualTypeParameter, vALZalriViaProductTypeParameter, vALUserIDOfUploaderParameter, vALPhyscialFileParameter);
    }

    /// <summary>
    /// valMessageID is passed through untouched. The caller creates it with the name and type the
    /// import expects, then reads its Value after this method returns, where the procedure can have
    /// set it as an output.
    /// </summary>
    public virtual int StoreNewMessage(string valSubject, byte[] valBodyUtf8, Nullable<short> valTypeOfMessage, Nullable<short> valUserIDOfUploader, System.Data.Entity.Core.Objects.ObjectParameter valMessageID)
    {
        var valSubjectParameter = valSubject != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSubject", valSubject) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSubject", typeof(string));

        // The body arrives already encoded as bytes, so no string conversion happens here. A null
        // body is sent as NULL of type byte[].
        var valBodyUtf8Parameter = valBodyUtf8 != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValBodyUtf8", valBodyUtf8) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValBodyUtf8", typeof(byte[]));

        var valTypeOfMessageParameter = valTypeOfMessage.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValTypeOfMessage", valTypeOfMessage) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValTypeOfMessage", typeof(short));

        // The uploader key is a short in this method, so the typed NULL uses short.
        // StoreNewMessageToSite and StoreNewMessageToUser take long for the same name.
        var valUserIDOfUploaderParameter = valUserIDOfUploader.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValUserIDOfUploader", valUserIDOfUploader) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValUserIDOfUploader", typeof(short));

        // valMessageID goes in last exactly as given, with no null check or renaming, and is bound
        // by the name it already has.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("StoreNewMessage", valSubjectParameter, valBodyUtf8Parameter, valTypeOfMessageParameter, valUserIDOfUploaderParameter, valMessageID);
    }

    /// <summary>
    /// Has no output parameter. The target site comes in as valSiteID, and the uploader key here is
    /// long.
    /// </summary>
    public virtual int StoreNewMessageToSite(string valSubject, byte[] valBodyUtf8, Nullable<short> valTypeOfMessage, Nullable<long> valUserIDOfUploader, Nullable<long> valSiteID)
    {
        var valSubjectParameter = valSubject != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSubject", valSubject) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSubject", typeof(string));

        var valBodyUtf8Parameter = valBodyUtf8 != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValBodyUtf8", valBodyUtf8) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValBodyUtf8", typeof(byte[]));

        var valTypeOfMessageParameter = valTypeOfMessage.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValTypeOfMessage", valTypeOfMessage) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValTypeOfMessage", typeof(short));

        // A long uploader key gets typeof(long) when null, unlike the short used in
        // StoreNewMessage.
        var valUserIDOfUploaderParameter = valUserIDOfUploader.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValUserIDOfUploader", valUserIDOfUploader) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValUserIDOfUploader", typeof(long));

        var valSiteIDParameter = valSiteID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", valSiteID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSiteID", typeof(long));

        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("StoreNewMessageToSite", valSubjectParameter, valBodyUtf8Parameter, valTypeOfMessageParameter, valUserIDOfUploaderParameter, valSiteIDParameter);
    }

    /// <summary>
    /// Follows the same output-parameter contract as StoreNewMessage: the caller supplies
    /// valMessageID and reads its Value afterwards. The uploader key here is long.
    /// </summary>
    public virtual int StoreNewMessageToUser(string valSubject, byte[] valBodyUtf8, Nullable<short> valTypeOfMessage, Nullable<long> valUserIDOfUploader, System.Data.Entity.Core.Objects.ObjectParameter valMessageID)
    {
        var valSubjectParameter = valSubject != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSubject", valSubject) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSubject", typeof(string));

        var valBodyUtf8Parameter = valBodyUtf8 != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValBodyUtf8", valBodyUtf8) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValBodyUtf8", typeof(byte[]));

        var valTypeOfMessageParameter = valTypeOfMessage.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValTypeOfMessage", valTypeOfMessage) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValTypeOfMessage", typeof(short));

        var valUserIDOfUploaderParameter = valUserIDOfUploader.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValUserIDOfUploader", valUserIDOfUploader) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValUserIDOfUploader", typeof(long));

        // The caller's ObjectParameter is appended last, as in StoreNewMessage. The non-query int
        // is returned separately from the output value.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("StoreNewMessageToUser", valSubjectParameter, valBodyUtf8Parameter, valTypeOfMessageParameter, valUserIDOfUploaderParameter, valMessageID);
    }

    /// <summary>
    /// Takes no target key, so only subject, body, type and uploader are sent. The uploader is
    /// typed short, as in StoreNewMessage.
    /// </summary>
    public virtual int StoreSystemGeneratedMessageToAllUsers(string valSubject, byte[] valBodyUtf8, Nullable<short> valTypeOfMessage, Nullable<short> valUserIDOfUploader)
    {
        var valSubjectParameter = valSubject != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSubject", valSubject) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValSubject", typeof(string));

        var valBodyUtf8Parameter = valBodyUtf8 != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValBodyUtf8", valBodyUtf8) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValBodyUtf8", typeof(byte[]));

        var valTypeOfMessageParameter = valTypeOfMessage.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValTypeOfMessage", valTypeOfMessage) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValTypeOfMessage", typeof(short));

        var valUserIDOfUploaderParameter = valUserIDOfUploader.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValUserIDOfUploader", valUserIDOfUploader) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValUserIDOfUploader", typeof(short));

        // Four parameters are passed, all created here, and nothing is returned except the
        // non-query int.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("StoreSystemGeneratedMessageToAllUsers", valSubjectParameter, valBodyUtf8Parameter, valTypeOfMessageParameter, valUserIDOfUploaderParameter);
    }

    /// <summary>
    /// Sends seven independent bool flags and the key of the access-rights row. For example,
    /// UpdateAccessRightsDatabase(true, null, false, ...) sends VALSitesAdministration = true,
    /// VALUploadPlanFiles = NULL and VALUserAdministration = false. What a NULL flag means is left
    /// to the procedure.
    /// </summary>
    public virtual int UpdateAccessRightsDatabase(Nullable<bool> vALSitesAdministration, Nullable<bool> vALUploadPlanFiles, Nullable<bool> vALUserAdministration, Nullable<bool> vALCompanyAdministration, Nullable<bool> vALUpdatesAdministration, Nullable<bool> vALUploadDocumentation, Nullable<bool> vALReadFiles, Nullable<long> vALAccessRightsID)
    {
        var vALSitesAdministrationParameter = vALSitesAdministration.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALSitesAdministration", vALSitesAdministration) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALSitesAdministration", typeof(bool));

        var vALUploadPlanFilesParameter = vALUploadPlanFiles.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALUploadPlanFiles", vALUploadPlanFiles) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALUploadPlanFiles", typeof(bool));

        var vALUserAdministrationParameter = vALUserAdministration.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALUserAdministration", vALUserAdministration) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALUserAdministration", typeof(bool));

        var vALCompanyAdministrationParameter = vALCompanyAdministration.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyAdministration", vALCompanyAdministration) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyAdministration", typeof(bool));

        var vALUpdatesAdministrationParameter = vALUpdatesAdministration.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALUpdatesAdministration", vALUpdatesAdministration) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALUpdatesAdministration", typeof(bool));

        var vALUploadDocumentationParameter = vALUploadDocumentation.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALUploadDocumentation", vALUploadDocumentation) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALUploadDocumentation", typeof(bool));

        var vALReadFilesParameter = vALReadFiles.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALReadFiles", vALReadFiles) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALReadFiles", typeof(bool));

        // The key comes last in both the signature and the call. A null key is sent as NULL of
        // type long, and nothing here stops the call.
        var vALAccessRightsIDParameter = vALAccessRightsID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALAccessRightsID", vALAccessRightsID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALAccessRightsID", typeof(long));

        // The order of the eight parameters mirrors the signature. When swapping two bool
        // arguments at a call site, check the names, because the compiler cannot tell the flags
        // apart by type.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateAccessRightsDatabase", vALSitesAdministrationParameter, vALUploadPlanFilesParameter, vALUserAdministrationParameter, vALCompanyAdministrationParameter, vALUpdatesAdministrationParameter, vALUploadDocumentationParameter, vALReadFilesParameter, vALAccessRightsIDParameter);
    }

    /// <summary>
    /// Sends the site key, three double coordinates, creator, an official flag, a name and the row
    /// key. For example, UpdateBenchmark(7, 6500000.25, 550000.5, null, ...) sends ValHeight as
    /// NULL of type double.
    /// </summary>
    public virtual int UpdateBenchmark(Nullable<long> vALSiteID, Nullable<double> vAlNorth, Nullable<double> vAlEast, Nullable<double> valHeight, Nullable<long> valCreatedByUserID, Nullable<bool> valOfficial, string valName, Nullable<long> valID)
    {
        var vALSiteIDParameter = vALSiteID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALSiteID", vALSiteID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALSiteID", typeof(long));

        // VAlNorth and VAlEast keep their mixed casing. Each coordinate is nullable on its own, so
        // a partial set of coordinates can be sent.
        var vAlNorthParameter = vAlNorth.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlNorth", vAlNorth) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlNorth", typeof(double));

        var vAlEastParameter = vAlEast.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlEast", vAlEast) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlEast", typeof(double));

        var valHeightParameter = valHeight.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValHeight", valHeight) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValHeight", typeof(double));

        var valCreatedByUserIDParameter = valCreatedByUserID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValCreatedByUserID", valCreatedByUserID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValCreatedByUserID", typeof(long));

        var valOfficialParameter = valOfficial.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValOfficial", valOfficial) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValOfficial", typeof(bool));

        var valNameParameter = valName != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValName", valName) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValName", typeof(string));

        var valIDParameter = valID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValID", valID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValID", typeof(long));

        // All eight parameters are always passed, with nulls as typed NULLs, and the non-query int
        // is returned unchanged.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateBenchmark", vALSiteIDParameter, vAlNorthParameter, vAlEastParameter, valHeightParameter, valCreatedByUserIDParameter, valOfficialParameter, valNameParameter, valIDParameter);
    }

    /// <summary>
    /// Builds the same eight parameters as UpdateBenchmark plus ValActive, and sends them to its
    /// own import. Changes to the shared parameters usually need to be made in both methods.
    /// </summary>
    public virtual int UpdateBenchmark2(Nullable<long> vALSiteID, Nullable<double> vAlNorth, Nullable<double> vAlEast, Nullable<double> valHeight, Nullable<long> valCreatedByUserID, Nullable<bool> valOfficial, string valName, Nullable<long> valID, Nullable<bool> valActive)
    {
        var vALSiteIDParameter = vALSiteID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VALSiteID", vALSiteID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VALSiteID", typeof(long));

        var vAlNorthParameter = vAlNorth.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlNorth", vAlNorth) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlNorth", typeof(double));

        var vAlEastParameter = vAlEast.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlEast", vAlEast) :
            new System.Data.Entity.Core.Objects.ObjectParameter("VAlEast", typeof(double));

        var valHeightParameter = valHeight.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValHeight", valHeight) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValHeight", typeof(double));

        var valCreatedByUserIDParameter = valCreatedByUserID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValCreatedByUserID", valCreatedByUserID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValCreatedByUserID", typeof(long));

        var valOfficialParameter = valOfficial.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValOfficial", valOfficial) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValOfficial", typeof(bool));

        var valNameParameter = valName != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValName", valName) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValName", typeof(string));

        var valIDParameter = valID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValID", valID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValID", typeof(long));

        // ValActive is the only parameter absent from UpdateBenchmark. A null is sent as NULL of
        // type bool.
        var valActiveParameter = valActive.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ValActive", valActive) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ValActive", typeof(bool));

        // ValActive is appended after ValID. Apart from that and the import name, the call matches
        // UpdateBenchmark.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateBenchmark2", vALSiteIDParameter, vAlNorthParameter, vAlEastParameter, valHeightParameter, valCreatedByUserIDParameter, valOfficialParameter, valNameParameter, valIDParameter, valActiveParameter);
    }
  }
}
