/*
 * Drives a GNSS receiver, and the cellular modem and radio behind it, through fixed text command
 * sequences sent with GNSSInitializationParameters.Write. The sequences open or close an NTRIP
 * correction stream over cellular, fetch a caster's mount point list, and read or store radio link
 * settings. Each public method first sets typeOfOperation and cellStatus, most route the serial
 * ports toward the modem or radio with the private DaisyChain helpers, send commands, route back,
 * and end by flushing the log and returning to TypeOfOperation.Regular. Waiting is done by polling
 * cellStatus every 500 ms for up to 20 rounds until it reads ReturnValueInPlace, a value no method
 * here sets. All state passes through the shared gpsInformation object, and results are reported
 * in bScriptSuccesful, bConnectedToInternet and cellStatus rather than by return values.
 */
using ZalriVia;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using System;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using TorlaLin.Forms.Settings.Hardware.GPS;

namespace TorlaLin.GPS_Classes
{
    /// <summary>
    /// A static class with no fields of its own: all state lives in the
    /// GNSSInitializationParameters passed to each method, so scripts run on the same object share
    /// its cellStatus and typeOfOperation.
    /// </summary>
    public static class GPSScripts
    {
        /// <summary>
        /// Opens an NTRIP correction stream over the receiver's cellular modem, then configures the
        /// receiver as a rover. The modem part runs only for the CPOS correction source and only
        /// when cellStatus is no longer FailedNoContact at the check, and it branches on GNSSBrand
        /// into two AT dialects. The outcome is left in bScriptSuccesful, which is true only when
        /// the mount point request got its reply, and in bConnectedToInternet and cellStatus.
        /// Logging is switched on at the start and written out at the end whichever branch ran.
        /// </summary>
        public static void ConnectNtripVeltebex(GNSSInitializationParameters gpsInformation, ZalriVia.CellularSettingsStruct cellSettingsStruct, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            
            gpsInformation.VeltebexTypeAnswerReceived = false;
            gpsInformation.bScriptSuccesful = false;
            int iCounter = 0;// This is the counter for loop to end if things go wrong.
            // The logging switched on here is closed by StopLoggingAndStoreGPSDataToTextFile at
            // the end of the method on every path that does not throw.
            gpsInformation.LogGPSData = true;
            gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.ConnectingCellular;
            // FailedNoContact is the starting status; if nothing outside this class moves it while
            // the next writes run, the check below skips the whole modem sequence and the method
            // only flushes the log.
            gpsInformation.cellStatus = CellularConnectionStatus.FailedNoContact;
            // Stream1 through Stream9 of both NMEA and SBF output are set to none and off before
            // the modem work; output is set up again later by SetRoverSettingCpos and the
            // frequency switch. Each command goes out as one write followed by a separate CRLF
            // write.
            gpsInformation.Write("SetNMEAOutput, Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9, none, none, off ", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetSBFOutput,Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9,none,none,off", 5);
            gpsInformation.Write("\r\n", 500);
            // Both conditions must hold: the status has left FailedNoContact and the correction
            // source is CPOS. Any other source skips straight to the log flush and mode reset at
            // the end.
            if ((gpsInformation.cellStatus != ZalriVia.CellularConnectionStatus.FailedNoContact)&& (gpsInformation.positionSystemStruct.CorrectionSignalSource == ZalriVia.Enums.CorrectionSignalSource.CPOS))
            {
                gpsInformation.cellStatus = CellularConnectionStatus.ConnectingToCellChip;
                // DaisyChainToModem leaves the modem addressed in AT command mode; every AT line
                // below depends on that routing having been done first.
                DaisyChainToModem(gpsInformation);
                gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
               // Only Veltebex and Veltebex_v1 are handled; another brand sends no modem commands
               // and leaves bScriptSuccesful false, yet still runs the route-back and rover setup
               // after the switch.
               switch (gpsInformation.positionSystemStruct.GNSSBrand)
                {
                    case GNSSBrand.Veltebex:
                        // AT+CGMM? asks the modem for its model; the wait below gives the reply up
                        // to 20 rounds of 500 ms, about 10 s, and the sequence carries on even if
                        // none comes.
                        gpsInformation.Write("AT+CGMM?\r\n", 1);
                        iCounter = 0;
                        // cellStatus is only read in this loop, so it ends early only if code
                        // outside this class sets ReturnValueInPlace; otherwise it ends when
                        // iCounter reaches 20.
                        while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                        {
                            Thread.Sleep(500);
                            iCounter++;
                        }

                        // The status is moved off ReturnValueInPlace so the next wait does not end
                        // at once on the reply that ended the previous one.
                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
                        iCounter = 0;
                        // newModem picks between two AT sequences for bringing up the data call
                        // and opening the connection; nothing in this class assigns it.
                        if (gpsInformation.newModem != true)
                        {
                            // The APN-only form is sent when either credential is null; both must
                            // be non-null for the three-field form. Empty strings count as
                            // present, so an empty user name and password still give AT+MIPCALL=1
                            // with two empty wrapped fields after the APN.
                            if ((mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword == null) || (mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName == null))
                            {
                                gpsInformation.Write("AT+MIPCALL=1," + UsefulStringMethods.stringChar + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn + UsefulStringMethods.stringChar + "\r\n", 1);
                            }
                            else
                            {
                                gpsInformation.Write("AT+MIPCALL=1," + UsefulStringMethods.stringChar + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn + UsefulStringMethods.stringChar + "," + UsefulStringMethods.stringChar + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName + UsefulStringMethods.stringChar + "," + UsefulStringMethods.stringChar + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword + UsefulStringMethods.stringChar + "\r\n", 1);
                            }
                            while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                            {
                                Thread.Sleep(500);
                                iCounter++;
                            }
                            iCounter = 0;
                            // ConnectingIP is set before the open command so the wait after the
                            // if/else observes the reply to that command rather than the earlier
                            // one.
                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingIP;
                            // IpAdress and Port come from cellSettingsStruct as passed in, while
                            // the APN above is read from mainMenuForm.gpsInformation, not from the
                            // gpsInformation parameter.
                            gpsInformation.Write("AT+MIPODM=1,8000," + UsefulStringMethods.stringChar + cellSettingsStruct.IpAdress + UsefulStringMethods.stringChar + "," + cellSettingsStruct.Port + ",0\r\n", 1);
                        }
                        else
                        {
                            // In this sequence the PDP context is defined with the APN first, then
                            // the call is raised with fixed arguments and no user name or
                            // password, then the connection is opened; each of the first two steps
                            // waits for its reply before the next.
                            gpsInformation.Write("AT+CGDCONT=1,\"IP\"," + UsefulStringMethods.stringChar + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn + UsefulStringMethods.stringChar + "\r\n", 1);
                            while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                            {
                                Thread.Sleep(500);
                                iCounter++;
                            }
                            iCounter = 0;
                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
                            gpsInformation.Write("AT+MIPCALL=1,1,1\r\n", 1);
                            while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                            {
                                Thread.Sleep(500);
                                iCounter++;
                            }
                            iCounter = 0;
                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingIP;
                            // No wait follows inside this branch; the loop after the if/else, with
                            // iCounter already reset to 0, waits for the reply to this open
                            // command.
                            gpsInformation.Write("AT+MIPOPEN=1,1,8000," + UsefulStringMethods.stringChar + cellSettingsStruct.IpAdress + UsefulStringMethods.stringChar + "," + cellSettingsStruct.Port + ",0,1,0\r\n", 10000);
                        }
                        // bConnectedToInternet is set true before the wait and cleared only if the
                        // wait runs out: when iCounter reaches 20 inside the loop it is above 19,
                        // so a reply that never comes leaves it false, while a reply in any
                        // earlier round leaves it true.
                        gpsInformation.bConnectedToInternet = true;
                        while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                        {
                            Thread.Sleep(500);
                            iCounter++;
                            if (iCounter > 19)
                            {
                                gpsInformation.bConnectedToInternet = false;
                            }
                        }
                        iCounter = 0;
                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingMountPoint;
                        // Builds an NTRIP request: a GET line for the mount point, User-Agent, a
                        // Basic Authorization header, Accept and Connection. The Authorization
                        // line carries its own CRLF and the others get a separate CRLF write; the
                        // final extra CRLF gives the blank line that ends the headers. For
                        // MountPoint RTCM3 the first line reads GET /RTCM3 HTTP/1.0.
                        gpsInformation.Write("GET /" + cellSettingsStruct.MountPoint + " HTTP/1.0", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("User-Agent: NTRIP ZalriVia", 1);
                        gpsInformation.Write("\r\n", 1);
                        // With Mountpoint_UserName a and Mountpoint_Password b the value is the
                        // Base64 of a:b, which is YTpi. A null name or password is concatenated as
                        // empty, so only the colon and the other part are encoded.
                        gpsInformation.Write("Authorization: Basic " + base64Encode(cellSettingsStruct.Mountpoint_UserName + ":" + cellSettingsStruct.Mountpoint_Password) + "\r\n", 1);
                        gpsInformation.Write("Accept: */*", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("Connection: close", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("\r\n", 1);

                        // After the blank line the caster gets up to about 10 s to answer; the
                        // status after this wait alone decides success.
                        while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                        {
                            Thread.Sleep(500);
                            iCounter++;
                        }
                        // A reply means success and the status becomes ConnectingToGPSBoard for
                        // the route-back that follows; otherwise the status is FailedMountPoint.
                        if (gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace)
                        {
                            gpsInformation.cellStatus = CellularConnectionStatus.FailedMountPoint;
                            gpsInformation.bScriptSuccesful = false;
                        }
                        else
                        {
                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingToGPSBoard;
                            gpsInformation.bScriptSuccesful = true;
                        }
                        break;

                    // This dialect sends a fixed run of commands with no reply checks until the
                    // open command; ConnectingIP is set before the connection commands so the only
                    // wait, after the open, looks for that reply. The APN here is read from the
                    // gpsInformation parameter rather than from mainMenuForm.
                    case GNSSBrand.Veltebex_v1:
                        gpsInformation.Write("+++AT\r\n", 3000);
                        gpsInformation.Write("AT\r\n", 3000);
                        gpsInformation.Write("ATE1\r\n", 3000);
                        gpsInformation.Write("at*e2est=2\r\n", 3000);
                        gpsInformation.Write("at*e2ips=2,8,2,1020,1,64\r\n", 3000);
                        gpsInformation.Write("at+cgdcont=1," + UsefulStringMethods.stringChar + "ipv4" + UsefulStringMethods.stringChar + ", " + UsefulStringMethods.stringChar + gpsInformation.positionSystemStruct.cellConnection.Apn + UsefulStringMethods.stringChar + "\r\n", 3000);
                        Thread.Sleep(1000);
                        gpsInformation.Write("AT+CGACT=0\r\n", 3000);
                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingIP;
                        gpsInformation.Write("at*e2ipa=1,1\r\n", 3000);
                        gpsInformation.Write("at*e2ipo=1," + UsefulStringMethods.stringChar + cellSettingsStruct.IpAdress + UsefulStringMethods.stringChar + "," + cellSettingsStruct.Port + "\r\n", 1);
                        // Same rule as in the other branch: true until the wait runs out after 20
                        // rounds. iCounter is still 0 here because this branch has not used it
                        // before.
                        gpsInformation.bConnectedToInternet = true;
                        while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                        {
                            Thread.Sleep(500);
                            iCounter++;
                            if (iCounter > 19)
                            {
                                gpsInformation.bConnectedToInternet = false;
                            }
                        }
                        iCounter = 0;
                        // From here the request and the success test match the Veltebex branch.
                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingMountPoint;
                        gpsInformation.Write("GET /" + cellSettingsStruct.MountPoint + " HTTP/1.0", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("User-Agent: NTRIP ZalriVia", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("Authorization: Basic " + base64Encode(cellSettingsStruct.Mountpoint_UserName + ":" + cellSettingsStruct.Mountpoint_Password) + "\r\n", 1);
                        gpsInformation.Write("Accept: */*", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("Connection: close", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("\r\n", 1);

                        while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                        {
                            Thread.Sleep(500);
                            iCounter++;
                        }
                        if (gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace)
                        {
                            gpsInformation.cellStatus = CellularConnectionStatus.FailedMountPoint;
                            gpsInformation.bScriptSuccesful = false;
                        }
                        else
                        {
                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingToGPSBoard;
                            gpsInformation.bScriptSuccesful = true;
                        }
                        break;
                }
                // Runs after either brand's sequence, successful or not: the ports are routed back
                // to the receiver's command mode, then SetRoverSettingCpos reapplies rover output
                // and correction input.
                DaisyChainBackFromModem(gpsInformation);
                SetRoverSettingCpos(gpsInformation);
                // NMEA precision is set before the GGA stream; the interval commands in the switch
                // carry no line end, so the CRLF write after it completes them, and a frequency
                // outside the five cases sends only that CRLF.
                gpsInformation.Write("setNMEAPrecision,3,Nominal\r\n", 500);
                switch (gpsInformation.positionSystemStruct.frequency)
                {
                    case Frequency.Twenty_Hertz:
                        gpsInformation.Write("SNO,STREAM9,COM3,GGA,MSEC50", 5);
                        break;

                    case Frequency.Ten_Hertz:
                        gpsInformation.Write("SNO,STREAM9,COM3,GGA,MSEC100", 5);
                        break;

                    case Frequency.Five_Hertz:
                        gpsInformation.Write("SNO,STREAM9,COM3,GGA,MSEC200", 5);
                        break;

                    case Frequency.Two_Hertz:
                        gpsInformation.Write("SNO,STREAM9,COM3,GGA,MSEC500", 5);
                        break;

                    case Frequency.One_Hertz:
                        gpsInformation.Write("SNO,STREAM9,COM3,GGA,SEC1", 5);
                        break;
                }
                gpsInformation.Write("\r\n", 500);
            }
            // Runs on every path, including when the modem block was skipped: the log opened at
            // the start is written out and the mode returns to Regular.
            gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
            gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.Regular;
        }
        /// <summary>
        /// Fetches the caster's mount point list over the cellular modem. Unlike
        /// ConnectNtripVeltebex it runs without checking correction source or status, sends a
        /// request with no mount point and no Authorization header, and applies no rover settings
        /// afterwards. bScriptSuccesful becomes true only if the reply arrives within the final
        /// wait.
        /// </summary>
        public static void GetMountPointListNtripVeltebex(GNSSInitializationParameters gpsInformation, ZalriVia.CellularSettingsStruct cellSettingsStruct, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            gpsInformation.bScriptSuccesful = false;
            int iCounter = 0;// This is the counter for loop to end if things go wrong.
            gpsInformation.VeltebexTypeAnswerReceived = false;
            gpsInformation.LogGPSData = true;
            gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.GettingMountPoints;
            gpsInformation.cellStatus = CellularConnectionStatus.FailedNoContact;
            gpsInformation.Write("SetNMEAOutput, Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9, none, none, off ", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetSBFOutput,Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9,none,none,off", 5);
            gpsInformation.Write("\r\n", 500);
            {
                DaisyChainToModem(gpsInformation);
                gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
                iCounter = 0;
                switch (gpsInformation.positionSystemStruct.GNSSBrand)
                {
                    case GNSSBrand.Veltebex:
                        // The Veltebex branch repeats the model query and the same APN and open
                        // sequences as ConnectNtripVeltebex, with iCounter reset to 0 before the
                        // shared wait below picks up the last reply.
                        gpsInformation.Write("AT+CGMM?\r\n", 1);
                        iCounter = 0;
                        while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                        {
                            Thread.Sleep(500);
                            iCounter++;
                        }
                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
                        iCounter = 0;
                        if (gpsInformation.newModem != true)
                        {
                            if ((mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword == null) || (mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName == null))
                            {
                                gpsInformation.Write("AT+MIPCALL=1," + UsefulStringMethods.stringChar + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn + UsefulStringMethods.stringChar + "\r\n", 1);
                            }
                            else
                            {
                                gpsInformation.Write("AT+MIPCALL=1," + UsefulStringMethods.stringChar + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn + UsefulStringMethods.stringChar + "," + UsefulStringMethods.stringChar + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName + UsefulStringMethods.stringChar + "," + UsefulStringMethods.stringChar + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword + UsefulStringMethods.stringChar + "\r\n", 1);
                            }
                            while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                            {
                                Thread.Sleep(500);
                                iCounter++;
                            }
                            iCounter = 0;
                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingIP;
                            gpsInformation.Write("AT+MIPODM=1,8000," + UsefulStringMethods.stringChar + cellSettingsStruct.IpAdress + UsefulStringMethods.stringChar + "," + cellSettingsStruct.Port + ",0\r\n", 1);
                        }
                        else
                        {
                            gpsInformation.Write("AT+CGDCONT=1,\"IP\"," + UsefulStringMethods.stringChar + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn + UsefulStringMethods.stringChar + "\r\n", 1);
                            while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                            {
                                Thread.Sleep(500);
                                iCounter++;
                            }
                            iCounter = 0;
                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
                            gpsInformation.Write("AT+MIPCALL=1,1,1\r\n", 1);
                            while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                            {
                                Thread.Sleep(500);
                                iCounter++;
                            }
                            iCounter = 0;
                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingIP;
                            gpsInformation.Write("AT+MIPOPEN=1,1,8000," + UsefulStringMethods.stringChar + cellSettingsStruct.IpAdress + UsefulStringMethods.stringChar + "," + cellSettingsStruct.Port + ",0,1,0\r\n", 10000);
                        }
                        break;

                    case GNSSBrand.Veltebex_v1:
                        gpsInformation.Write("+++AT\r\n", 3000);
                        gpsInformation.Write("AT\r\n", 3000);
                        gpsInformation.Write("ATE1\r\n", 3000);
                        gpsInformation.Write("at*e2est=2\r\n", 3000);
                        gpsInformation.Write("at*e2ips=2,8,2,1020,1,64\r\n", 3000);
                        gpsInformation.Write("at+cgdcont=1," + UsefulStringMethods.stringChar + "ipv4" + UsefulStringMethods.stringChar + ", " + UsefulStringMethods.stringChar + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn + UsefulStringMethods.stringChar + "\r\n", 3000);
                        Thread.Sleep(1000);
                        gpsInformation.Write("AT+CGACT=0\r\n", 3000);
                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingIP;
                        gpsInformation.Write("at*e2ipa=1,1\r\n", 3000);
                        gpsInformation.Write("at*e2ipo=1," + UsefulStringMethods.stringChar + cellSettingsStruct.IpAdress + UsefulStringMethods.stringChar + "," + cellSettingsStruct.Port + "\r\n", 1);
                        // bConnectedToInternet is set true here and no later check in this method
                        // clears it; iCounter is reset so the shared wait starts from zero.
                        gpsInformation.bConnectedToInternet = true;
                        iCounter = 0;
                        break;
                }
                // A shared wait for both modem types. For the Veltebex branch it waits for the reply
                // to the connection opened above.
                while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                {
                    Thread.Sleep(500);
                    iCounter++;
                }
                iCounter = 0;
                // No mount point follows the slash, so the request asks for the caster root; under
                // NTRIP a caster answers that with its source table, which lists the mount points.
                gpsInformation.cellStatus = CellularConnectionStatus.ConnectingMountPoint;
                gpsInformation.Write("GET / HTTP/1.0", 1);
                gpsInformation.Write("\r\n", 1);
                gpsInformation.Write("User-Agent: NTRIP ZalriVia", 1);
                gpsInformation.Write("\r\n", 1);
                gpsInformation.Write("Accept: */*", 1);
                gpsInformation.Write("\r\n", 1);
                // The mode changes before Connection: close and the final blank line are written;
                // a caster answers only after the blank line ends the headers, so the reply
                // arrives while WaitingForMpuntPointsList is set.
                gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.WaitingForMpuntPointsList;
                gpsInformation.Write("Connection: close", 1);
                gpsInformation.Write("\r\n", 1);
                gpsInformation.Write("\r\n", 1);
                while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                {
                    Thread.Sleep(500);
                    iCounter++;
                }
                if (gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace)
                {
                    gpsInformation.cellStatus = CellularConnectionStatus.FailedMountPoint;
                    gpsInformation.bScriptSuccesful = false;
                }
                else
                {
                    gpsInformation.cellStatus = CellularConnectionStatus.ConnectingToGPSBoard;
                    gpsInformation.bScriptSuccesful = true;
                }
                // Routing back runs whether or not the list came; no rover settings are sent after
                // it.
                DaisyChainBackFromModem(gpsInformation);
            }
            gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
            gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.Regular;
        }
        /// <summary>
        /// Reads the radio channel map. It routes to the modem only to query its model with
        /// AskForNewTypeOfVeltebex, then routes back; when newModem is true it reports
        /// ListOfRadioChannelsOK at once without asking the radio, otherwise it routes to the
        /// radio, sends LINK commands and waits for the map reply. NMEA and SBF output is switched
        /// off only when bConnectedToRadioVeltebex is not yet set.
        /// </summary>
        public static void GetBaszenlaLorList(GNSSInitializationParameters gpsInformation)
        {
            gpsInformation.VeltebexTypeAnswerReceived = false;
            gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.GettingBaszenlaLorList;
            gpsInformation.cellStatus = CellularConnectionStatus.FailedNoContact;
            if (gpsInformation.bConnectedToRadioVeltebex != true)
            {
                gpsInformation.Write("SetNMEAOutput, Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9, none, none, off ", 5);
                gpsInformation.Write("\r\n", 500);
                gpsInformation.Write("SetSBFOutput,Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9,none,none,off", 5);
                gpsInformation.Write("\r\n", 500);
            }
            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingToCellChip;
            DaisyChainToModem(gpsInformation);
            AskForNewTypeOfVeltebex(gpsInformation);
            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingToGPSBoard;
            DaisyChainBackFromModem(gpsInformation);
            // newModem is read after the model query. In this branch LogGPSData is not switched
            // on, bScriptSuccesful is not touched and no log flush runs.
            if (gpsInformation.newModem)
            {
                gpsInformation.cellStatus = CellularConnectionStatus.ListOfRadioChannelsOK;
                gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.Regular;
            }
            else
            {
                gpsInformation.bScriptSuccesful = false;
                int iCounter = 0;// This is the counter for loop to end if things go wrong.
                gpsInformation.LogGPSData = true;
                gpsInformation.cellStatus = CellularConnectionStatus.FailedNoContact;
                // The radio routing runs only once per connection. bConnectedToRadioVeltebex records
                // that the escape into radio command mode has been done.
                if (gpsInformation.bConnectedToRadioVeltebex != true)
                {
                    DaisyChainToRadio(gpsInformation);
                    // The first log flush and reset to Regular happen right after routing to the
                    // radio; the mode is set again to WaitingBaszenlaLorList before the map
                    // request, and the log is flushed again at the end.
                    gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
                    gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.Regular;
                }
                // The mode switches to WaitingBaszenlaLorList only after these three lines, so
                // their replies come in under the Regular mode set above, or under
                // GettingBaszenlaLorList when the radio link was already open and the routing was
                // skipped.
                gpsInformation.Write("LINK CHAN\r\n", 500);
                gpsInformation.Write("LINK RFSW 0\r\n", 500);
                gpsInformation.Write("LINK CHAN\r\n", 500);
                gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.WaitingBaszenlaLorList;
                gpsInformation.Write("LINK MAP\r\n", 500);
                // The mode is set again after the map request, so it is WaitingBaszenlaLorList
                // while the reply is awaited.
                gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.WaitingBaszenlaLorList;
                // The loop ends on ReturnValueInPlace or after about 10 s; in either case the
                // method finishes the same way and sets no success flag, so callers learn the
                // result from cellStatus.
                while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
                {
                    Thread.Sleep(500);
                    iCounter++;
                }
                iCounter = 0;
                gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
                gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.Regular;
            }
        }
        private static void DaisyChainToRadio(GNSSInitializationParameters gpsInformation)
        {     
            gpsInformation.Write("sgpf, GP1, Output,none, LevelHigh\r\n", 400);
            gpsInformation.Write("sgpf, GP2,Output,none, LevelLow\r\n", 400);
            gpsInformation.Write("sgpf, GP3, Output,none, LevelLow\r\n", 500);
            gpsInformation.Write("sdio,COM2,DC1,DC2\r\n", 500);
            gpsInformation.Write("sdio,COM3,DC2,DC1\r\n", 500);
            if (gpsInformation.cellStatus == CellularConnectionStatus.ConnectingToRadio)
            {
                gpsInformation.cellStatus = CellularConnectionStatus.CommunicatingRadio;
                gpsInformation.bConnectedToRadioVeltebex = true;
                gpsInformation.Write("+++", 500);
                gpsInformation.Write("\r\n", 5000);
                gpsInformation.Write("@ECHO OFF", 500);
                gpsInformation.Write("\r\n", 500);
                gpsInformation.Write("+++", 500);
                gpsInformation.Write("\r\n", 500);
                gpsInformation.Write("@ECHO OFF", 500);
                gpsInformation.Write("\r\n", 500);
            }
        }
        /// <summary>
        /// Routes the receiver back from the modem or radio into command mode: the SSSSSSSSSS line,
        /// COM3 and COM2 set to CMD input with SBF+NMEA output, a gdio query, NMEA Stream1–2 and
        /// SBF Stream1–5 off, and finally COM2 input set to the correction format from
        /// cellSettings, which is used here even on the radio paths.
        /// </summary>
        private static void DaisyChainBackFromModem(GNSSInitializationParameters gpsInformation)
        {
            gpsInformation.Write("SSSSSSSSSS", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setDataInOut, COM3, CMD, SBF+NMEA", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("gdio", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setDataInOut, COM2, CMD, SBF+NMEA", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetNMEAOutput, Stream1+Stream2, none, none, off", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetSBFOutput,Stream1+Stream2+Stream3+Stream4+Stream5,none,none,off", 5);
            gpsInformation.Write("\r\n", 500);
            // CMR and CMRpluss both map to CMRv2; any other correction signal sends no input
            // command, so the last COM2 setting written is the CMD one above, and the CRLF after
            // the switch is still written.
            switch (gpsInformation.positionSystemStruct.cellSettings.correctionSignal)
            {
                case CorrectionSignal.RTCM_V2_3:
                    gpsInformation.Write("setDataInOut, COM2, RTCMv2, SBF+NMEA", 5);
                    break;
                case CorrectionSignal.RTCM_V3:
                    gpsInformation.Write("setDataInOut, COM2, RTCMv3, SBF+NMEA", 5);
                    break;
                case CorrectionSignal.CMR:
                case CorrectionSignal.CMRpluss:
                    gpsInformation.Write("setDataInOut, COM2, CMRv2, SBF+NMEA", 5);
                    break;
                default:
                    break;
            }
            gpsInformation.Write("\r\n", 500);

        }
        /// <summary>
        /// Configures the receiver as a rover after an NTRIP connection: antenna offset, output
        /// off, rover PVT mode, elevation mask, COM port rates and flow control, geoid, RAIM and
        /// fix reliability, then COM2 correction input chosen by the correction source, and finally
        /// an NMEA GGA stream on COM2. Its only caller is ConnectNtripVeltebex.
        /// </summary>
        private static void SetRoverSettingCpos(GNSSInitializationParameters gpsInformation)
        {
            // The antenna offset and type text are fixed and identical to the line in
            // SetRoverSettingsBaszenlaLor.
            gpsInformation.Write("setAntennaOffset, Main, 0.000, 0.000, 0.114, " + UsefulStringMethods.stringChar + "APS_APS-3       NONE, " + UsefulStringMethods.stringChar + UsefulStringMethods.stringChar + ",0\r\n", 500);
            gpsInformation.Write("SetSBFOutput,Stream1,com3,none,off", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SSSSSSSSSS", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetNMEAOutput, Stream1+Stream2, none, none, off", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetSBFOutput,Stream1+Stream2+Stream3+Stream4+Stream5,none,none,off", 5);
            gpsInformation.Write("\r\n", 500);
            // setPVTMode is sent twice, first with all and later with StandAlone+DGPS+RTK; the
            // later one is the last mode written.
            gpsInformation.Write("setPVTMode, Rover, all", 5);
            gpsInformation.Write("\r\n", 500);
            // The elevation mask is sent as its integer text: iElevationMask 10 gives sem,+PVT,10.
            gpsInformation.Write("sem,+PVT," + gpsInformation.positionSystemStruct.iElevationMask.ToString(), 5);
            gpsInformation.Write("\r\n", 500);
            // COM2's rate is copied from the host serial port, so a serialPort1.BaudRate of 115200
            // sends SetComSettings,+COM2,baud115200; SetRoverSettingsBaszenlaLor writes 115200 as
            // a fixed value instead.
            gpsInformation.Write("SetComSettings,+COM2,baud" + gpsInformation.serialPort1.BaudRate.ToString(), 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetComSettings,+COM1,baud2400", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setDataInOut, COM1, CMD, SBF", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setCOMSettings, COM3, , , , , RTS|CTS", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setGeoidUndulation, manual", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("exeRegisteredApplications, COM3, " + UsefulStringMethods.stringChar + "RxControl" + UsefulStringMethods.stringChar + "", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setRAIMLevels,on,-4,-4,-3", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetNMEAOutput, Stream1+Stream2, none, none, off", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetSBFOutput,Stream1+Stream2+Stream3+Stream4+Stream5,none,none,off", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setPVTMode, Rover, StandAlone+DGPS+RTK", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setFixReliability, RTK, 0.2, 4.40", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setDiffCorrUsage,,20.0,auto,0", 5);
            gpsInformation.Write("\r\n", 500);
            // case default(CorrectionSignalSource) matches only the enum's zero value, not every
            // other value: CPOS reads cellSettings, the zero value reads baseSettings, and any
            // other source sends no COM2 input command before the CRLF.
            switch (gpsInformation.positionSystemStruct.CorrectionSignalSource)
            {
                case ZalriVia.Enums.CorrectionSignalSource.CPOS:
                    switch (gpsInformation.positionSystemStruct.cellSettings.correctionSignal)
                    {
                        case CorrectionSignal.RTCM_V2_3:
                            gpsInformation.Write("setDataInOut, COM2, RTCMv2, SBF+NMEA", 5);
                            break;
                        case CorrectionSignal.RTCM_V3:
                            gpsInformation.Write("setDataInOut, COM2, RTCMv3, SBF+NMEA", 5);
                            break;
                        case CorrectionSignal.CMR:
                        case CorrectionSignal.CMRpluss:
                            gpsInformation.Write("setDataInOut, COM2, CMRv2, SBF+NMEA", 5);
                            break;
                        default:
                            break;
                    }
                    break;
                case default(ZalriVia.Enums.CorrectionSignalSource):
                    switch (gpsInformation.positionSystemStruct.baseSettings.correctionSignal)
                    {
                        case CorrectionSignal.RTCM_V2_3:
                            gpsInformation.Write("setDataInOut, COM2, RTCMv2, SBF+NMEA", 5);
                            break;
                        case CorrectionSignal.RTCM_V3:
                            gpsInformation.Write("setDataInOut, COM2, RTCMv3, SBF+NMEA", 5);
                            break;
                        case CorrectionSignal.CMR:
                        case CorrectionSignal.CMRpluss:
                            gpsInformation.Write("setDataInOut, COM2, CMRv2, SBF+NMEA", 5);
                            break;
                        default:
                            break;
                    }
                    break;
            }
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetNMEAOutput, Stream1, COM2, GGA, sec5", 5);
            gpsInformation.Write("\r\n", 500);
        }
        /// <summary>
        /// Closes the cellular data connection and routes ports back to command mode. It
        /// cross-routes COM2 and COM3, escapes with +++, sends the brand's close commands, then
        /// restores COM3 and COM1 command mode. No reply is awaited; bConnectedToInternet is
        /// cleared and bScriptSuccesful left false on every path.
        /// </summary>
        public static void DisConnectInternet(GNSSInitializationParameters gpsInformation)
        {
            gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.DisConnectingCellular;
            gpsInformation.cellStatus = CellularConnectionStatus.Disconnection;
            gpsInformation.bScriptSuccesful = false;
            gpsInformation.VeltebexTypeAnswerReceived = false;
            gpsInformation.LogGPSData = true;
            gpsInformation.Write("sdio,COM2,DC1,DC2\r\n", 500);
            gpsInformation.Write("sdio,COM3,DC2,DC1\r\n", 500);
            // A brand other than the two listed sends no escape or close commands, but the port
            // restore, flag reset and log flush still run.
            switch (gpsInformation.positionSystemStruct.GNSSBrand)
            {
                case GNSSBrand.Veltebex:
                    if (gpsInformation.newModem)
                    {
                        gpsInformation.Write("+++", 2500);
                        gpsInformation.Write("AT+MIPCLOSE=1\r\n", 500);
                        gpsInformation.Write("AT+MIPCALL=0\r\n", 500);
                    }
                    else
                    {
                        gpsInformation.Write("+++", 2500);
                        gpsInformation.Write("AT+MIPCLOSE=1\r\n", 500);
                        gpsInformation.Write("AT+MIPCALL=0\r\n", 500);
                    }
                    break;

                case GNSSBrand.Veltebex_v1:
                    // Veltebex_v1 closes with its own command, then sends AT+CGACT=0, the same
                    // command its connect sequence sends before opening.
                    gpsInformation.Write("+++", 2500);
                    gpsInformation.Write("AT*E2IPC=1\r\n", 500);
                    gpsInformation.Write("AT+CGACT=0\r\n", 500);
                    break;
            }
            // COM3 returns to CMD with SBF+NMEA and COM1 to CMD with SBF, the same settings
            // DaisyChainToModem writes after the #PSPO step.
            gpsInformation.Write("SSSSSSSSSS", 500);
            gpsInformation.Write("sdio,COM3,CMD,SBF+NMEA\r\n", 500);
            gpsInformation.Write("sdio,COM1,CMD,SBF\r\n", 500);
            gpsInformation.bConnectedToInternet = false;
            gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
            gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.Regular;
        }
        /// <summary>
        /// Routes the receiver's ports to the cellular modem and puts the modem into AT command
        /// mode. It sets GP1 low and GP2, GP3 high, cross-routes COM1 and COM3, sends #PSPO,1, then
        /// the SSSSSSSSSS line, restores COM3 and COM1 to command mode, cross-routes COM2 and COM3,
        /// and ends with +++ followed by AT, ATE1 and AT. Every caller sends its AT commands right
        /// after it returns and later routes back with DaisyChainBackFromModem.
        /// </summary>
        private static void DaisyChainToModem(GNSSInitializationParameters gpsInformation)
        {
            gpsInformation.Write("sgpf,GP1,Output,none,LevelLow", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sgpf,GP2,Output,none,LevelHigh", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sgpf,GP3,Output,none,LevelHigh", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sdio,COM1,DC1,DC2", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sdio,COM3,DC2,DC1", 5);
            gpsInformation.Write("\r\n", 500);
            // #PSPO,1 is ended with a bare line feed, unlike the CRLF used elsewhere;
            // SetRoverSettingsBaszenlaLor sends #PSPO,0 ended with a carriage return only.
            gpsInformation.Write("#PSPO,1", 5);
            gpsInformation.Write("\n", 2000);
            gpsInformation.Write("SSSSSSSSSS", 500);
            gpsInformation.Write("sdio,COM3,CMD,SBF+NMEA", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sdio,COM1,CMD,SBF", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sdio,COM2,DC1,DC2", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sdio,COM3,DC2,DC1", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("+++", 5);
            gpsInformation.Write("\r\n", 2500);
            gpsInformation.Write("AT", 500);
            gpsInformation.Write("\r\n", 500);
            // ATE1 switches command echo on, so the modem repeats each AT line it receives.
            gpsInformation.Write("ATE1", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("AT", 5);
            gpsInformation.Write("\r\n", 500);
        }
        /// <summary>
        /// Writes the base radio settings and then reapplies rover settings. It routes to the modem
        /// to learn the model, routes back, routes to the radio unless bConnectedToRadioVeltebex is
        /// set, then sends LINK commands through SaveSettingArwest when newModem is false or SL
        /// commands through SaveSettingsSatel when it is true. bScriptSuccesful is set false and
        /// never set true here. Any exception ends the sequence and is discarded, leaving the state
        /// as it was when it was thrown.
        /// </summary>
        public static void StoreBaszenlaLorSettingsVeltebex(GNSSInitializationParameters gpsInformation)
        {
            try
            {
                gpsInformation.VeltebexTypeAnswerReceived = false;
                gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.SavingBaszenlaLorSettings;
                gpsInformation.cellStatus = CellularConnectionStatus.FailedNoContact;
                gpsInformation.Write("SetNMEAOutput, Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9, none, none, off ", 5);
                gpsInformation.Write("\r\n", 500);
                gpsInformation.Write("SetSBFOutput,Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9,none,none,off", 5);
                gpsInformation.Write("\r\n", 500);
                {
                    DaisyChainToModem(gpsInformation);
                    // The model query writes AT+CGMM? to the modem, so it must run while the modem
                    // route is active, before DaisyChainBackFromModem.
                    AskForNewTypeOfVeltebex(gpsInformation);
                    gpsInformation.bScriptSuccesful = false;
                    int iCounter = 0; // This is the counter for loop to end if things go wrong.
                    gpsInformation.LogGPSData = true;
                    DaisyChainBackFromModem(gpsInformation); 
                    // Whether DaisyChainToRadio enters radio command mode depends on cellStatus
                    // being ConnectingToRadio here; the status at this point is whatever the model
                    // query left.
                    if (gpsInformation.bConnectedToRadioVeltebex != true)
                    {
                        DaisyChainToRadio(gpsInformation);
                    }
                    if (gpsInformation.newModem != true)
                    {
                        iCounter = SaveSettingArwest(gpsInformation, iCounter);
                    }
                    else
                    {
                        SaveSettingsSatel(gpsInformation);
                    }
                    // Passing false keeps the status and mode set by this method;
                    // SetRoverSettingsBaszenlaLor still flushes the log and sets Regular at its
                    // end.
                    SetRoverSettingsBaszenlaLor(gpsInformation, false);
                    // Clearing the flag makes a later GetBaszenlaLorList or store call run the
                    // radio routing again.
                    gpsInformation.bConnectedToRadioVeltebex = false;
                }
            }
            catch (Exception ex)
            {
                
                ex.ToString();
            }
        }
        /// <summary>
        /// Asks the modem for its model with AT+CGMM? and waits up to 20 rounds of 500 ms for
        /// ReturnValueInPlace. It returns nothing and does not inspect the reply; callers read
        /// newModem afterwards. FindingVersionForRadio is set first so an earlier
        /// ReturnValueInPlace cannot end the wait at once.
        /// </summary>
        private static void AskForNewTypeOfVeltebex(GNSSInitializationParameters gpsInformation)
        {
            gpsInformation.cellStatus = CellularConnectionStatus.FindingVersionForRadio; //Finding which modem version the Veltebex Radio has
            gpsInformation.Write("AT+CGMM?\r\n", 1);
            for (int iCounter = 0; (gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20); iCounter++)
            {
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Writes radio settings as SL commands, used when newModem is true: channel spacing,
        /// frequency, protocol and message forwarding, then SL**&gt; and the SSSSSSSSSS line with a
        /// CRLF.
        /// </summary>
        private static void SaveSettingsSatel(GNSSInitializationParameters gpsInformation)
        {
            string sValue = string.Empty;
            // The default label shares the TwentyFivekHz case, so an unlisted spacing also sends
            // SL&W=2500; TwelwePointFivekHz sends 1250 and TwentykHz 2000.
            switch (gpsInformation.positionSystemStruct.baseSettings.enumChannelSpacing)
            {
                case ZalriVia.ChannelSpacing.TwentyFivekHz:
                default:
                    sValue = "2500";
                    break;

                case ZalriVia.ChannelSpacing.TwelwePointFivekHz:
                    sValue = "1250";
                    break;

                case ZalriVia.ChannelSpacing.TwentykHz:
                    sValue = "2000";
                    break;
            }
            gpsInformation.Write("SL&W=" + sValue, 500);
            string text = (ZalriVia_ConvertClass.ToDouble(gpsInformation.positionSystemStruct.baseSettings.sChannelFrequency) / 1000000.0).ToString("F5", CultureInfo.InvariantCulture);
            gpsInformation.Write("SL&F=" + text, 500);
            var num = '0';
            // num starts at '0', so protocols not listed, such as Simplex, are sent as SL@S=0 like
            // Satel3AS and SatelEasy; PDLGmsk gives SL@S=2.
            switch (gpsInformation.positionSystemStruct.baseSettings.radioProtocol)
            {
                case ZalriVia.RadioProtocol.Satel3AS:
                case ZalriVia.RadioProtocol.SatelEasy:
                    num = '0';
                    break;

                case ZalriVia.RadioProtocol.PDL4FSK:
                    num = '1';
                    break;

                case ZalriVia.RadioProtocol.PDLGmsk:
                    num = '2';
                    break;

                case ZalriVia.RadioProtocol.Trimtalk:
                case ZalriVia.RadioProtocol.TrimtalkP:
                    num = '4';
                    break;

                case ZalriVia.RadioProtocol.PdlFst:
                    num = '5';
                    break;
            }
            gpsInformation.Write("SL@S=" + num, 500);
            // bForwardMessage true sends SL%F=1 and false sends SL%F=0; the same flag drives LINK
            // FEC in SaveSettingArwest.
            var num2 = gpsInformation.positionSystemStruct.baseSettings.bForwardMessage ? '1' : '0';
            gpsInformation.Write("SL%F=" + num2, 500);
            gpsInformation.Write("SL**>", 500);
            gpsInformation.Write("SSSSSSSSSS", 500);
            gpsInformation.Write("\r\n", 500);
        }
        /// <summary>
        /// Writes radio settings as LINK commands, used when newModem is false: protocol and
        /// modulation, power, scrambling, channel, two more fixed settings, FEC and spacing, then
        /// SAVE and a wait for its reply. The counter passed in drives that wait and is reset to 0
        /// before it is returned.
        /// </summary>
        private static int SaveSettingArwest(GNSSInitializationParameters gpsInformation, int iCounter)
        {
            // Only Simplex, Trimtalk, PDLGmsk and Satel3AS send LINK PROT and LINK MOD; any other
            // protocol, such as TrimtalkP or PdlFst, sends neither line.
            switch (gpsInformation.positionSystemStruct.baseSettings.radioProtocol)
            {
                case ZalriVia.RadioProtocol.Simplex:
                    gpsInformation.Write("LINK PROT 1\r\n", 500);
                    gpsInformation.Write("LINK MOD 2\r\n", 500);
                    break;
                case ZalriVia.RadioProtocol.Trimtalk:
                    gpsInformation.Write("LINK PROT 7\r\n", 500);
                    gpsInformation.Write("LINK MOD 2\r\n", 500);
                    break;
                case ZalriVia.RadioProtocol.PDLGmsk:
                    gpsInformation.Write("LINK PROT 12\r\n", 500);
                    gpsInformation.Write("LINK MOD 2\r\n", 500);
                    break;
                case ZalriVia.RadioProtocol.Satel3AS:
                    gpsInformation.Write("LINK PROT 14\r\n", 500);
                    gpsInformation.Write("LINK MOD 6\r\n", 500);
                    break;
            }
            gpsInformation.Write("LINK PWR 1000\r\n", 500);
            gpsInformation.Write("LINK SCRAM 0\r\n", 500);
            // The channel is sent one higher than iChannelNumber: a stored 0 sends LINK CHAN 1 and
            // a stored 4 sends LINK CHAN 5.
            gpsInformation.Write("LINK CHAN " + Convert.ToString(gpsInformation.positionSystemStruct.baseSettings.iChannelNumber + 1) + "\r\n", 500);
            gpsInformation.Write("LINK RTR 0\r\n", 500);
            gpsInformation.Write("LINK FHOP 0\r\n", 500);
            if (gpsInformation.positionSystemStruct.baseSettings.bForwardMessage)
            {
                gpsInformation.Write("LINK FEC 1\r\n", 500);
            }
            else
            {
                gpsInformation.Write("LINK FEC 0\r\n", 500);
            }
            // Only TwentyFivekHz and TwelwePointFivekHz send LINK SPACE; TwentykHz and any other
            // value send nothing here.
            switch (gpsInformation.positionSystemStruct.baseSettings.enumChannelSpacing)
            {
                case ZalriVia.ChannelSpacing.TwentyFivekHz:
                    gpsInformation.Write("LINK SPACE 0\r\n", 500);
                    break;
                case ZalriVia.ChannelSpacing.TwelwePointFivekHz:
                    gpsInformation.Write("LINK SPACE 1\r\n", 500);
                    break;
            }
            // SavingBaszenlaLor is set before SAVE so the reply to that command can move the
            // status to ReturnValueInPlace.
            gpsInformation.cellStatus = CellularConnectionStatus.SavingBaszenlaLor;
            gpsInformation.Write("SAVE\r\n", 500);
            // Up to about 10 s for the SAVE reply; on timeout the method carries on to the
            // SSSSSSSSSS line all the same.
            while ((gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace) && (iCounter < 20))
            {
                Thread.Sleep(500);
                iCounter++;
            }
            iCounter = 0;
            gpsInformation.Write("SSSSSSSSSS", 500);
            gpsInformation.Write("\r\n", 500);
            return iCounter;
        }

        /// <summary>
        /// With bFromMainMenu false, as when called from StoreBaszenlaLorSettingsVeltebex, the
        /// caller's status and mode are kept and only the commands are sent.
        /// </summary>
        private static void SetRoverSettingsBaszenlaLor(GNSSInitializationParameters gpsInformation, bool bFromMainMenu)
        {
            // With bFromMainMenu true the method sets its own starting state: success flag false,
            // logging on, ConnectingBase mode and ConnectingToGPSBoard status.
            if (bFromMainMenu)
            {
                gpsInformation.bScriptSuccesful = false;
                gpsInformation.LogGPSData = true;
                gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.ConnectingBase;
                gpsInformation.cellStatus = CellularConnectionStatus.ConnectingToGPSBoard;
            }
            gpsInformation.Write("SetNMEAOutput, Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9, none, none, off ", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetSBFOutput,Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9,none,none,off", 5);
            gpsInformation.Write("\r\n", 500);
            // COM2 correction input comes from baseSettings here; an unlisted correction signal
            // sends no input line.
            switch (gpsInformation.positionSystemStruct.baseSettings.correctionSignal)
            {
                case CorrectionSignal.RTCM_V3:
                    gpsInformation.Write("sdio,COM2,RTCMv3,SBF+NMEA\r\n", 500);
                    break;

                case CorrectionSignal.RTCM_V2_3:
                    gpsInformation.Write("sdio,COM2,RTCMv2,SBF+NMEA\r\n", 500);
                    break;

                case CorrectionSignal.CMR:
                case CorrectionSignal.CMRpluss:
                    gpsInformation.Write("sdio,COM2,CMRv2,SBF+NMEA\r\n", 500);
                    break;
            }
            gpsInformation.Write("gdio\r\n", 500);
            gpsInformation.Write("setAntennaOffset, Main, 0.000, 0.000, 0.114, " + UsefulStringMethods.stringChar + "APS_APS-3       NONE, " + UsefulStringMethods.stringChar + UsefulStringMethods.stringChar + ",0\r\n", 500);
            // COM1 and COM3 are cross-routed, #PSPO,0 is sent, and the SSSSSSSSSS line comes
            // before COM3 and COM1 are put back in command mode, the reverse of the #PSPO,1 step
            // in DaisyChainToModem.
            gpsInformation.Write("setDataInOut, COM1,DC1,DC2\r\n", 500);
            gpsInformation.Write("setDataInOut, COM3,DC2,DC1\r\n", 500);
            gpsInformation.Write("#PSPO,0\r", 500);
            gpsInformation.Write("SSSSSSSSSS\r\n", 500);
            gpsInformation.Write("setDataInOut, COM3, CMD, SBF+NMEA\r\n", 500);
            gpsInformation.Write("setDataInOut, COM1, CMD, SBF+NMEA\r\n", 500);
            // These GPIO levels, GP1 high and GP2, GP3 low, match those DaisyChainToRadio writes.
            gpsInformation.Write("SetGPIOFunctionality, GP1, Output, none, LevelHigh\r\n", 500);
            gpsInformation.Write("SetGPIOFunctionality, GP2, Output, none, LevelLow\r\n", 500);
            gpsInformation.Write("SetGPIOFunctionality, GP3, Output, none, LevelLow\r\n", 500);
            gpsInformation.Write("setCOMSettings, COM2, , , , , RTS|CTS\r\n", 500);
            gpsInformation.Write("sem,+PVT," + gpsInformation.positionSystemStruct.iElevationMask.ToString() + "\r\n", 500);
            gpsInformation.Write("SetComSettings,+COM2,baud115200\r\n", 500);                       // Here is the baszenlalors baud rate 
            gpsInformation.Write("SetComSettings,+COM1,baud2400\r\n", 500);
            gpsInformation.Write("setDataInOut, COM1, CMD, SBF\r\n", 500);
            gpsInformation.Write("setCOMSettings, COM3, , , , , RTS|CTS\r\n", 500);
            gpsInformation.Write("setGeoidUndulation, manual\r\n", 500);
            gpsInformation.Write("setRAIMLevels,on,-4,-4,-3\r\n", 500);
            gpsInformation.Write("setPVTMode, Rover, StandAlone+DGPS+RTK\r\n", 500);
            gpsInformation.Write("setFixReliability, RTK, 0.2, 4.40\r\n", 500);
            // A base ID of 0 selects auto; any other ID is written with manual, so ID 17 sends
            // setDiffCorrUsage,,20.0,manual,17.
            if (gpsInformation.positionSystemStruct.baseSettings.ID == 0)
            {
                gpsInformation.Write("setDiffCorrUsage,,20.0,auto,0\r\n", 500);
            }
            else
            {
                gpsInformation.Write("setDiffCorrUsage,,20.0,manual," + gpsInformation.positionSystemStruct.baseSettings.ID.ToString() + "\r\n", 500);
            }
            gpsInformation.Write("setNMEAPrecision,3,Nominal\r\n", 500);
            // Same GGA stream switch as in ConnectNtripVeltebex; the CRLF write after it completes
            // the command, and an unlisted frequency sends only that CRLF.
            switch (gpsInformation.positionSystemStruct.frequency)
            {
                case Frequency.Twenty_Hertz:
                    gpsInformation.Write("SNO,STREAM9,COM3,GGA,MSEC50", 5);
                    break;

                case Frequency.Ten_Hertz:
                    gpsInformation.Write("SNO,STREAM9,COM3,GGA,MSEC100", 5);
                    break;

                case Frequency.Five_Hertz:
                    gpsInformation.Write("SNO,STREAM9,COM3,GGA,MSEC200", 5);
                    break;

                case Frequency.Two_Hertz:
                    gpsInformation.Write("SNO,STREAM9,COM3,GGA,MSEC500", 5);
                    break;

                case Frequency.One_Hertz:
                    gpsInformation.Write("SNO,STREAM9,COM3,GGA,SEC1", 5);
                    break;
            }
            gpsInformation.Write("\r\n", 500);
            // The method ends the session itself with a log flush, Regular mode and
            // bConnectedToRadioVeltebex cleared, so StoreBaszenlaLorSettingsVeltebex calls no
            // flush of its own.
            gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
            gpsInformation.typeOfOperation = GNSSInitializationParameters.TypeOfOperation.Regular;
            gpsInformation.bConnectedToRadioVeltebex = false;
        }

        /// <summary>
        /// Encodes text as UTF-8 bytes and then as Base64 for the Basic Authorization value. On an
        /// exception it returns an empty string, so nothing would follow Basic in the header; the
        /// callers build the text by concatenation, which never yields null.
        /// </summary>
        private static string base64Encode(string data)
        {
            try
            {
                string returnValue = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(data));
                return returnValue;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return "";
        }
    }
}
