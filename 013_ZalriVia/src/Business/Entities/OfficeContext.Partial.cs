/*
 * Exposes a set of database function imports as typed methods on the Entity Framework context, so
 * callers run stored update routines with ordinary CLR arguments instead of building commands by
 * hand. Each method turns every argument into a named ObjectParameter. It uses a value-bearing
 * parameter when the argument holds a value and a type-only parameter when it is null, then hands
 * them all to ObjectContext.ExecuteFunction under a fixed function name and returns its integer
 * result. The methods keep no state of their own beyond the context and its connection, and the
 * shown code imposes no order in which they must be called. Numbered variants call separate
 * function imports: most take the earlier argument list plus one more value, while
 * UpdateComputerID2 keeps the same two arguments.
 */
#pragma warning disable 1591

namespace ZalriVia.Business.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class OfficeContext : DbContext
    {
        /// <summary>
        /// Runs the UpdateBenchmarkAccuracy function import with seven values: an ID, four double
        /// thresholds, a name and a company ID. Each nullable argument is still sent when it is
        /// null, as a null of its declared type, so the function always receives all seven
        /// parameters.
        /// </summary>
        public virtual int UpdateBenchmarkAccuracy(Nullable<long> valID, Nullable<double> vALExcellentHorizontalInMeters, Nullable<double> valExcellentVerticalInMeters, Nullable<double> valQuestionableVerticalInmeters, Nullable<double> valQuestionableHorizontalInMeters, string valName, Nullable<long> vALCompanyID)
        {
            // With valID = 42 the first branch boxes the long 42 into the parameter. With valID =
            // null the second branch builds a parameter that carries only the type long, because
            // the value constructor of ObjectParameter does not accept a null value.
            var valIDParameter = valID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValID", valID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValID", typeof(long));

            // The string "VALExcellentHorizontalInMeters" is what ties this argument to the
            // function import's parameter, so it has to match that parameter's name exactly,
            // whatever the C# argument is called.
            var vALExcellentHorizontalInMetersParameter = vALExcellentHorizontalInMeters.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALExcellentHorizontalInMeters", vALExcellentHorizontalInMeters) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALExcellentHorizontalInMeters", typeof(double));

            // Same pattern as above for a double: a value such as 0.02 is boxed as a double, and
            // null becomes a parameter typed double with no value.
            var valExcellentVerticalInMetersParameter = valExcellentVerticalInMeters.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValExcellentVerticalInMeters", valExcellentVerticalInMeters) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValExcellentVerticalInMeters", typeof(double));

            // The parameter name is written with a lower-case "meters" ending here. Keep it
            // exactly as it stands, since the function import is matched against this string and
            // not against the C# argument name.
            var valQuestionableVerticalInmetersParameter = valQuestionableVerticalInmeters.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValQuestionableVerticalInmeters", valQuestionableVerticalInmeters) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValQuestionableVerticalInmeters", typeof(double));

            var valQuestionableHorizontalInMetersParameter = valQuestionableHorizontalInMeters.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValQuestionableHorizontalInMeters", valQuestionableHorizontalInMeters) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValQuestionableHorizontalInMeters", typeof(double));

            // Strings are reference types, so the test is against null rather than HasValue. Only
            // a null reference takes the type-only branch; any non-null string is sent as its
            // text.
            var valNameParameter = valName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValName", valName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValName", typeof(string));

            // The company ID goes last in this method's argument list, while the record ID comes
            // first. Callers passing positional arguments must keep that order.
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));

            // DbContext does not expose ExecuteFunction itself, so the context is cast to
            // IObjectContextAdapter to reach its ObjectContext. The integer that ExecuteFunction
            // returns is passed straight back to the caller unchanged.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateBenchmarkAccuracy", valIDParameter, vALExcellentHorizontalInMetersParameter, valExcellentVerticalInMetersParameter, valQuestionableVerticalInmetersParameter, valQuestionableHorizontalInMetersParameter, valNameParameter, vALCompanyIDParameter);
        }
    
        /// <summary>
        /// Runs the UpdateCompany function import with eleven parameters: eight strings, a bool, a
        /// short and a long. Here the company ID is the final argument, so the call order differs
        /// from UpdateBenchmarkAccuracy, where the record ID leads.
        /// </summary>
        public virtual int UpdateCompany(string vALName, string vALAddressLineOne, string vALAddressLineTwo, string vALAddressLineThree, string vALCountry, string vALEMail, string vALPhoneNumber, string vALHomepage, Nullable<bool> vALDeleted, Nullable<short> vALCompanyType, Nullable<long> vALCompanyID)
        {
            // This method uses the all-capitals "VALName" parameter name, while
            // UpdateBenchmarkAccuracy uses "ValName". Each string must match its own function
            // import's parameter.
            var vALNameParameter = vALName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", vALName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALName", typeof(string));

            // Each of the three address lines is handled on its own, so a caller can send line one
            // with text and lines two and three as nulls. All three parameters still reach the
            // function.
            var vALAddressLineOneParameter = vALAddressLineOne != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALAddressLineOne", vALAddressLineOne) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALAddressLineOne", typeof(string));

            var vALAddressLineTwoParameter = vALAddressLineTwo != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALAddressLineTwo", vALAddressLineTwo) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALAddressLineTwo", typeof(string));

            var vALAddressLineThreeParameter = vALAddressLineThree != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALAddressLineThree", vALAddressLineThree) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALAddressLineThree", typeof(string));

            // Country, e-mail, phone number and homepage follow the same null test. No trimming,
            // length check or format check is done here, so whatever text is passed in is sent as
            // is.
            var vALCountryParameter = vALCountry != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCountry", vALCountry) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCountry", typeof(string));

            var vALEMailParameter = vALEMail != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALEMail", vALEMail) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALEMail", typeof(string));

            var vALPhoneNumberParameter = vALPhoneNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALPhoneNumber", vALPhoneNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALPhoneNumber", typeof(string));

            var vALHomepageParameter = vALHomepage != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHomepage", vALHomepage) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHomepage", typeof(string));

            // A null vALDeleted is sent as a bool-typed null, not as false. For vALDeleted = true
            // the first branch boxes true, so the function can tell "not given" apart from
            // "false".
            var vALDeletedParameter = vALDeleted.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDeleted", vALDeleted) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALDeleted", typeof(bool));

            // The company type travels as a short. A null here becomes a short-typed null
            // parameter, and any numeric value must fit the short range to be passed at all.
            var vALCompanyTypeParameter = vALCompanyType.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyType", vALCompanyType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyType", typeof(short));

            // The company ID parameter is built last, matching its place at the end of the
            // method's argument list.
            var vALCompanyIDParameter = vALCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", vALCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALCompanyID", typeof(long));

            // Eleven parameters are handed over in the same sequence as the method's arguments.
            // ExecuteFunction's integer result is returned to the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateCompany", vALNameParameter, vALAddressLineOneParameter, vALAddressLineTwoParameter, vALAddressLineThreeParameter, vALCountryParameter, vALEMailParameter, vALPhoneNumberParameter, vALHomepageParameter, vALDeletedParameter, vALCompanyTypeParameter, vALCompanyIDParameter);
        }
    
        /// <summary>
        /// Runs the UpdateComputerID function import with a long serial and a string identifier.
        /// Either one may be null and is then sent as a typed null.
        /// </summary>
        public virtual int UpdateComputerID(Nullable<long> valCoordinatorSerial, string valUniqueComputerID)
        {
            // With valCoordinatorSerial = 1001 the long is boxed into the parameter. With null a
            // long-typed parameter with no value is created instead.
            var valCoordinatorSerialParameter = valCoordinatorSerial.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCoordinatorSerial", valCoordinatorSerial) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCoordinatorSerial", typeof(long));

            // Only a null identifier takes the type-only branch. Any other string is sent as its
            // text.
            var valUniqueComputerIDParameter = valUniqueComputerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUniqueComputerID", valUniqueComputerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUniqueComputerID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateComputerID", valCoordinatorSerialParameter, valUniqueComputerIDParameter);
        }
    
        /// <summary>
        /// Takes the same two arguments and builds the same two parameter names as
        /// UpdateComputerID. Only the function import name given to ExecuteFunction differs, so the
        /// two methods can reach different routines with identical input.
        /// </summary>
        public virtual int UpdateComputerID2(Nullable<long> valCoordinatorSerial, string valUniqueComputerID)
        {
            var valCoordinatorSerialParameter = valCoordinatorSerial.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCoordinatorSerial", valCoordinatorSerial) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCoordinatorSerial", typeof(long));

            var valUniqueComputerIDParameter = valUniqueComputerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUniqueComputerID", valUniqueComputerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUniqueComputerID", typeof(string));

            // The name "UpdateComputerID2" is resolved when the call runs, not when it compiles. A
            // name that the context's model does not define fails only when this method is
            // invoked.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateComputerID2", valCoordinatorSerialParameter, valUniqueComputerIDParameter);
        }
    
        /// <summary>
        /// Runs the UpdateFolderSetup function import with an ID, a name, a company ID and a user
        /// ID. The record ID comes first and the owning company and user follow.
        /// </summary>
        public virtual int UpdateFolderSetup(Nullable<long> valID, string vAlName, Nullable<long> valCompanyID, Nullable<long> valUserID)
        {
            var valIDParameter = valID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValID", valID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValID", typeof(long));

            // The parameter name is spelled "VAlName", with that exact mix of capitals. The
            // function import parameter is matched against this string, so it has to stay as
            // written.
            var vAlNameParameter = vAlName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlName", vAlName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlName", typeof(string));

            var valCompanyIDParameter = valCompanyID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCompanyID", valCompanyID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCompanyID", typeof(long));

            // The user ID is the last parameter. A null is sent as a long-typed null rather than
            // being left out of the call.
            var valUserIDParameter = valUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", valUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateFolderSetup", valIDParameter, vAlNameParameter, valCompanyIDParameter, valUserIDParameter);
        }
    
        /// <summary>
        /// Runs the UpdateHardwareSetup function import with a short type, the creating company and
        /// user IDs, and the record ID. Here the record ID is the last argument, unlike
        /// UpdateFolderSetup, where it comes first.
        /// </summary>
        public virtual int UpdateHardwareSetup(Nullable<short> valType, Nullable<long> valCreatedByCompany, Nullable<long> valCreatedByUser, Nullable<long> valID)
        {
            // valType is a short, so a value such as 2 is boxed as a short. A null becomes a
            // short-typed parameter with no value.
            var valTypeParameter = valType.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValType", valType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValType", typeof(short));

            var valCreatedByCompanyParameter = valCreatedByCompany.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCreatedByCompany", valCreatedByCompany) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCreatedByCompany", typeof(long));

            var valCreatedByUserParameter = valCreatedByUser.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCreatedByUser", valCreatedByUser) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCreatedByUser", typeof(long));

            // The record ID parameter is built last, matching its position in the method's
            // argument list.
            var valIDParameter = valID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValID", valID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValID", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateHardwareSetup", valTypeParameter, valCreatedByCompanyParameter, valCreatedByUserParameter, valIDParameter);
        }
    
        /// <summary>
        /// Runs the UpdateInstallationFile function import with a short installation type, a file
        /// name and the file's bytes.
        /// </summary>
        public virtual int UpdateInstallationFile(Nullable<short> vAlInstallationType, string valFileNameWithEnding, byte[] valPhysicalFile)
        {
            var vAlInstallationTypeParameter = vAlInstallationType.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlInstallationType", vAlInstallationType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlInstallationType", typeof(short));

            var valFileNameWithEndingParameter = valFileNameWithEnding != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValFileNameWithEnding", valFileNameWithEnding) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValFileNameWithEnding", typeof(string));

            // A byte array is a reference type, so the test is against null. An array of length
            // zero is not null and goes through the first branch as an empty value, while null
            // becomes a parameter typed byte[] with no value.
            var valPhysicalFileParameter = valPhysicalFile != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValPhysicalFile", valPhysicalFile) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValPhysicalFile", typeof(byte[]));

            // All three parameters are handed over in argument order, and the integer result of
            // ExecuteFunction is returned.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateInstallationFile", vAlInstallationTypeParameter, valFileNameWithEndingParameter, valPhysicalFileParameter);
        }
    
        /// <summary>
        /// Runs the UpdateLicense function import with a byte license type, a hardware ID and a
        /// user ID. The license type must fit in a byte, from 0 to 255, to be passed at all.
        /// </summary>
        public virtual int UpdateLicense(Nullable<byte> valLicenseType, Nullable<long> valHardwareID, Nullable<long> valUserID)
        {
            // With valLicenseType = 3 the first branch boxes the byte 3. With null the parameter
            // is typed byte and has no value.
            var valLicenseTypeParameter = valLicenseType.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValLicenseType", valLicenseType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValLicenseType", typeof(byte));

            var valHardwareIDParameter = valHardwareID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValHardwareID", valHardwareID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValHardwareID", typeof(long));

            var valUserIDParameter = valUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", valUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateLicense", valLicenseTypeParameter, valHardwareIDParameter, valUserIDParameter);
        }
    
        /// <summary>
        /// Takes the same three arguments as UpdateLicense plus a nullable bool, and calls the
        /// separate UpdateLicense2 function import.
        /// </summary>
        public virtual int UpdateLicense2(Nullable<byte> valLicenseType, Nullable<long> valHardwareID, Nullable<long> valUserID, Nullable<bool> valRentalKit)
        {
            var valLicenseTypeParameter = valLicenseType.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValLicenseType", valLicenseType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValLicenseType", typeof(byte));

            var valHardwareIDParameter = valHardwareID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValHardwareID", valHardwareID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValHardwareID", typeof(long));

            var valUserIDParameter = valUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", valUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", typeof(long));

            // A null valRentalKit is sent as a bool-typed null, not as false. Passing true or
            // false boxes that value.
            var valRentalKitParameter = valRentalKit.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValRentalKit", valRentalKit) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValRentalKit", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateLicense2", valLicenseTypeParameter, valHardwareIDParameter, valUserIDParameter, valRentalKitParameter);
        }
    
        /// <summary>
        /// Takes the UpdateLicense2 arguments plus a company ID for the renter, and calls the
        /// separate UpdateLicense3 function import with five parameters.
        /// </summary>
        public virtual int UpdateLicense3(Nullable<byte> valLicenseType, Nullable<long> valHardwareID, Nullable<long> valUserID, Nullable<bool> valRentalKit, Nullable<long> valCompanyRenter)
        {
            var valLicenseTypeParameter = valLicenseType.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValLicenseType", valLicenseType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValLicenseType", typeof(byte));

            var valHardwareIDParameter = valHardwareID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValHardwareID", valHardwareID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValHardwareID", typeof(long));

            var valUserIDParameter = valUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", valUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValUserID", typeof(long));

            var valRentalKitParameter = valRentalKit.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValRentalKit", valRentalKit) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValRentalKit", typeof(bool));

            // The renter company ID is a long. A null is still sent as a typed null, so the
            // function always receives all five parameters.
            var valCompanyRenterParameter = valCompanyRenter.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCompanyRenter", valCompanyRenter) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCompanyRenter", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateLicense3", valLicenseTypeParameter, valHardwareIDParameter, valUserIDParameter, valRentalKitParameter, valCompanyRenterParameter);
        }
    
        /// <summary>
        /// Runs the UpdateMeasuringDeviceGNSSPosition function import with ten values: three
        /// doubles for the position, a long ID, several byte counters or flags, a bool and an int.
        /// Each argument is handled on its own, so any mix of given and null values is sent as is.
        /// </summary>
        public virtual int UpdateMeasuringDeviceGNSSPosition(Nullable<double> vALLongitude, Nullable<double> vALLatitude, Nullable<double> vALEllipsoidalHeight, Nullable<long> vAlID, Nullable<byte> vAlFixType, Nullable<byte> vAlMovedSinceRestart, Nullable<byte> valMovedToday, Nullable<bool> valNewDay, Nullable<byte> valMovedlastUpdatePeriod, Nullable<int> vAlNumberMovedSinceRestart)
        {
            // With vALLongitude = 8.5 and vALLatitude = null, the longitude gets a parameter
            // carrying 8.5, and the latitude gets a double-typed parameter with no value. Both are
            // still passed to the function.
            var vALLongitudeParameter = vALLongitude.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALLongitude", vALLongitude) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALLongitude", typeof(double));

            var vALLatitudeParameter = vALLatitude.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALLatitude", vALLatitude) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALLatitude", typeof(double));

            // The ellipsoidal height is one more double. No range check is applied here, so any
            // double value the caller supplies is sent unchanged.
            var vALEllipsoidalHeightParameter = vALEllipsoidalHeight.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALEllipsoidalHeight", vALEllipsoidalHeight) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALEllipsoidalHeight", typeof(double));

            // The device ID sits fourth in this list, after the three coordinates. Positional
            // callers must keep it there.
            var vAlIDParameter = vAlID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlID", vAlID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlID", typeof(long));

            // The fix type and the moved-since-restart flag are bytes, so their values must fit
            // from 0 to 255.
            var vAlFixTypeParameter = vAlFixType.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlFixType", vAlFixType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlFixType", typeof(byte));

            var vAlMovedSinceRestartParameter = vAlMovedSinceRestart.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlMovedSinceRestart", vAlMovedSinceRestart) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlMovedSinceRestart", typeof(byte));

            var valMovedTodayParameter = valMovedToday.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValMovedToday", valMovedToday) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValMovedToday", typeof(byte));

            // valNewDay is the only bool in this call. A null reaches the function as a bool-typed
            // null rather than as false.
            var valNewDayParameter = valNewDay.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNewDay", valNewDay) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNewDay", typeof(bool));

            var valMovedlastUpdatePeriodParameter = valMovedlastUpdatePeriod.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValMovedlastUpdatePeriod", valMovedlastUpdatePeriod) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValMovedlastUpdatePeriod", typeof(byte));

            // The restart move count is an int, unlike the byte fields before it. A null becomes
            // an int-typed parameter with no value.
            var vAlNumberMovedSinceRestartParameter = vAlNumberMovedSinceRestart.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlNumberMovedSinceRestart", vAlNumberMovedSinceRestart) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VAlNumberMovedSinceRestart", typeof(int));

            // Ten parameters are passed in the same order as the method's arguments, and
            // ExecuteFunction's integer result is returned.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateMeasuringDeviceGNSSPosition", vALLongitudeParameter, vALLatitudeParameter, vALEllipsoidalHeightParameter, vAlIDParameter, vAlFixTypeParameter, vAlMovedSinceRestartParameter, valMovedTodayParameter, valNewDayParameter, valMovedlastUpdatePeriodParameter, vAlNumberMovedSinceRestartParameter);
        }
    
        /// <summary>
        /// Runs the UpdateOrInsertPaymentHistory function import with a hardware ID, the company
        /// paid to, the license type paid, the year paid and the changing user.
        /// </summary>
        public virtual int UpdateOrInsertPaymentHistory(Nullable<long> valHardwareID, Nullable<long> valCompanyPaidTo, Nullable<int> valLicenseTypePaid, Nullable<int> valYearPaid, Nullable<long> valChangedByUser)
        {
            var valHardwareIDParameter = valHardwareID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValHardwareID", valHardwareID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValHardwareID", typeof(long));

            var valCompanyPaidToParameter = valCompanyPaidTo.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCompanyPaidTo", valCompanyPaidTo) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValCompanyPaidTo", typeof(long));

            // The license type here is an int, while the UpdateLicense methods take a byte. A byte
            // value converts to int implicitly when passed here, but an int must be cast
            // explicitly to call the license methods.
            var valLicenseTypePaidParameter = valLicenseTypePaid.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValLicenseTypePaid", valLicenseTypePaid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValLicenseTypePaid", typeof(int));

            // The year is an int, such as 2023. A null is sent as an int-typed null.
            var valYearPaidParameter = valYearPaid.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValYearPaid", valYearPaid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValYearPaid", typeof(int));

            // The ID of the user making the change is built last, matching its position in the
            // argument list.
            var valChangedByUserParameter = valChangedByUser.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValChangedByUser", valChangedByUser) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValChangedByUser", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateOrInsertPaymentHistory", valHardwareIDParameter, valCompanyPaidToParameter, valLicenseTypePaidParameter, valYearPaidParameter, valChangedByUserParameter);
        }
    
        /// <summary>
        /// Runs the UpdatePlan function import with an uploader user ID, a name, a file extension,
        /// the file bytes and the plan ID, which comes last.
        /// </summary>
        public virtual int UpdatePlan(Nullable<long> vALUserIdUploader, string valName, string vALFileExtension, byte[] vALPhysicalFile, Nullable<long> vALID)
        {
            var vALUserIdUploaderParameter = vALUserIdUploader.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALUserIdUploader", vALUserIdUploader) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALUserIdUploader", typeof(long));

            var valNameParameter = valName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValName", valName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValName", typeof(string));

            // The file extension is sent exactly as given. This code neither adds nor strips a
            // leading dot.
            var vALFileExtensionParameter = vALFileExtension != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALFileExtension", vALFileExtension) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALFileExtension", typeof(string));

            // A null byte array becomes a parameter typed byte[] with no value. A non-null array
            // of any length takes the value branch.
            var vALPhysicalFileParameter = vALPhysicalFile != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALPhysicalFile", vALPhysicalFile) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALPhysicalFile", typeof(byte[]));

            var vALIDParameter = vALID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALID", vALID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALID", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdatePlan", vALUserIdUploaderParameter, valNameParameter, vALFileExtensionParameter, vALPhysicalFileParameter, vALIDParameter);
        }
    
        /// <summary>
        /// Runs the UpdateSite function import with a site ID, a company ID, a name and a short
        /// status.
        /// </summary>
        public virtual int UpdateSite(Nullable<long> vAlSiteID, Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus)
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

            // The status is a short. A null goes out as a short-typed null rather than as zero.
            var vALStatusParameter = vALStatus.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", vALStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALStatus", typeof(short));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateSite", vAlSiteIDParameter, vALCompanyIDParameter, vALNameParameter, vALStatusParameter);
        }
    
        /// <summary>
        /// Takes the UpdateSite arguments plus a byte value for how often benchmarks are checked,
        /// and calls the separate UpdateSite2 function import.
        /// </summary>
        public virtual int UpdateSite2(Nullable<long> vAlSiteID, Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<byte> vALHowOftenToCheckBenchmarks)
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

            // Because this value is a byte, only 0 to 255 can be passed. A null becomes a
            // byte-typed parameter with no value.
            var vALHowOftenToCheckBenchmarksParameter = vALHowOftenToCheckBenchmarks.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", vALHowOftenToCheckBenchmarks) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VALHowOftenToCheckBenchmarks", typeof(byte));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateSite2", vAlSiteIDParameter, vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALHowOftenToCheckBenchmarksParameter);
        }
    
        /// <summary>
        /// Takes the UpdateSite2 arguments plus a nullable bool, valNorthIsX, and calls the
        /// separate UpdateSite3 function import with six parameters.
        /// </summary>
        public virtual int UpdateSite3(Nullable<long> vAlSiteID, Nullable<long> vALCompanyID, string vALName, Nullable<short> vALStatus, Nullable<byte> vALHowOftenToCheckBenchmarks, Nullable<bool> valNorthIsX)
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

            // A null valNorthIsX is sent as a bool-typed null, so the function can tell "not
            // given" apart from false.
            var valNorthIsXParameter = valNorthIsX.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNorthIsX", valNorthIsX) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ValNorthIsX", typeof(bool));

            // Six parameters are handed over in argument order, and the integer result of
            // ExecuteFunction is returned unchanged.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateSite3", vAlSiteIDParameter, vALCompanyIDParameter, vALNameParameter, vALStatusParameter, vALHowOftenToCheckBenchmarksParameter, valNorthIsXParameter);
        }
    }
}
