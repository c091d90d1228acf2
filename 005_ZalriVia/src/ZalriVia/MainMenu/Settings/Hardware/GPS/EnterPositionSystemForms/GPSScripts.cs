/*
 * Runs blocking command scripts against a GNSS receiver over the serial link held by
 * GPS_InformationClass. The scripts cover three jobs: connecting its cellular modem to an NTRIP
 * caster (for a mount point or for the source table), reading and saving settings of its
 * correction radio, and disconnecting. Most scripts switch off receiver output and route the port
 * to the modem with DaisyChainToModem. They then send AT or radio commands and route back with
 * DaisyChainBackFromModem, sometimes followed by a rover setup. Progress is tracked only through
 * fields of the shared GPS_InformationClass object (cellStatus, typeOfOperation, newModem,
 * bConnectedToInternet, bConnectedToRadioVeltebex, bScriptSuccesful). Each wait polls cellStatus
 * for ReturnValueInPlace every 500 ms, at most 20 times, so some other code must set that value
 * when a reply arrives.
 */
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using System;
using System.Text;
using System.Threading;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using ZalriVia.Enums;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.EnterPositionSystemForms
{
    /// <summary>
    /// Stateless holder of the scripts; every piece of state lives in the GPS_InformationClass
    /// passed in. Two scripts must not run on the same object at once, because they overwrite each
    /// other's cellStatus and typeOfOperation. Every wait uses Thread.Sleep, so a call blocks its
    /// thread for the whole script, up to 10 s per wait plus the time spent in each Write.
    /// </summary>
    internal static class GPSScripts
    {
        /// <summary>
        /// Connects the modem to the caster and requests the mount point, but only when
        /// CorrectionSignalSource is CPOS and the receiver has moved cellStatus off
        /// FailedNoContact. On success cellStatus ends as ConnectingToGPSBoard and bScriptSuccesful
        /// is true; on a missed mount point reply it is FailedMountPoint and false. Logging is
        /// stopped and typeOfOperation is reset to Regular on every path that returns normally.
        /// </summary>
        internal static void ConnectNtripVeltebex(GPS_InformationClass gpsInformation, CellularSettingsStruct cellSettingsStruct, MainMenuForm mainMenuForm)
        {
            // Clears the result flags first, so a true value left by an earlier run cannot be read
            // as the outcome of this one.
            gpsInformation.VeltebexTypeAnswerReceived = false;
            gpsInformation.bScriptSuccesful = false;
            int iCounter = 0;

            gpsInformation.LogGPSData = true;
            // typeOfOperation tells the rest of the program what this script is doing while it
            // runs; the last line sets it back to Regular.
            gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.ConnectingCellular;
            // FailedNoContact works as a marker: the CPOS block below runs only if cellStatus has
            // moved off this value by the time the output-off commands below have been written.
            gpsInformation.cellStatus = CellularConnectionStatus.FailedNoContact;
            // Switches off NMEA and SBF output on Stream1 through Stream9 before any modem
            // traffic; each command is followed by a separate CRLF write.
            gpsInformation.Write("SetNMEAOutput, " + "Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9" + ", none, none, off ", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetSBFOutput," + "Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9" + ",none,none,off", 5);
            gpsInformation.Write("\r\n", 500);
            // Both conditions are needed. If nothing changed cellStatus, or the source is not
            // CPOS, no modem command is sent and only the logging and operation reset at the end
            // run.
            if (gpsInformation.cellStatus != CellularConnectionStatus.FailedNoContact && gpsInformation.positionSystemStruct.CorrectionSignalSource == CorrectionSignalSource.CPOS)
            {
                gpsInformation.cellStatus = CellularConnectionStatus.ConnectingToCellChip;
                // From here until DaisyChainBackFromModem the script speaks AT commands to the
                // modem.
                GPSScripts.DaisyChainToModem(gpsInformation);
                gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
                switch (gpsInformation.positionSystemStruct.GNSSBrand)
                {
                    case GNSSBrand.Veltebex:
                        bool bNewModem = false;
                        // AT+CGMM? asks the modem for its model; newModem is read from the shared
                        // object only after the following wait.
                        gpsInformation.Write("AT+CGMM?\r\n", 1);

                        // Waits at most 20 × 500 ms = 10 s and stops early only when cellStatus
                        // turns into ReturnValueInPlace. Nothing in this class sets that value, so
                        // the wait relies on whatever handles the replies. A timeout is not
                        // treated as an error here; the script simply carries on.
                        for (iCounter = 0; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
                        {
                            Thread.Sleep(500);
                        }
                        // Moves cellStatus off ReturnValueInPlace so the next wait needs a fresh
                        // reply. Without this reset every later loop would end at once on the old
                        // value.
                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
                        iCounter = 0;
                        // Read after the wait so the model reply has had up to 10 s to update
                        // newModem. If no reply came, the previous value decides which branch
                        // runs.
                        bNewModem = gpsInformation.newModem;
                        if (bNewModem == true)
                        {
                            // New modem path: defines context 1 with the APN taken from
                            // mainMenuForm.gpsInformation, not from the gpsInformation argument.
                            // The caller must therefore pass a form whose object holds the APN.
                            gpsInformation.Write("AT+CGDCONT=1,\"IP\"," + UsefulStringMethods.stringChar.ToString() + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn +
                                                                               UsefulStringMethods.stringChar.ToString() + "\r\n", 1);
                            for (; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
                            {
                                Thread.Sleep(500);
                            }
                            iCounter = 0;
                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
                            // Starts the data call and waits up to 10 s for the reply, then resets
                            // the counter and status as before.
                            gpsInformation.Write("AT+MIPCALL=1,1,1\r\n", 1);
                            for (; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
                            {
                                Thread.Sleep(500);
                            }
                            iCounter = 0;
                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;

                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingIP;
                            // Opens the socket to the caster's IpAdress and Port from
                            // cellSettingsStruct. The Write value of 10000 is much larger than the
                            // 1 used for the other AT commands in this branch.
                            gpsInformation.Write("AT+MIPOPEN=1,1,8000," + UsefulStringMethods.stringChar.ToString() + cellSettingsStruct.IpAdress + UsefulStringMethods.stringChar.ToString() + "," +
                                                   cellSettingsStruct.Port + ",0,1,0\r\n", 10000);
                        }
                        else
                        {
                            // Old modem path: the plain form carries only the APN and is used when
                            // either the user name or the password is null. An empty string is not
                            // null, so empty credentials still produce the three-field form.
                            if (mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword == null || mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName == null)
                            {
                                gpsInformation.Write("AT+MIPCALL=1," + UsefulStringMethods.stringChar.ToString() + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn +
                                            UsefulStringMethods.stringChar.ToString() + "\r\n", 1);
                            }
                            else
                            {
                                gpsInformation.Write("AT+MIPCALL=1," + UsefulStringMethods.stringChar.ToString() + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn +
                                            UsefulStringMethods.stringChar.ToString() + "," + UsefulStringMethods.stringChar.ToString() + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName +
                                UsefulStringMethods.stringChar.ToString() + "," + UsefulStringMethods.stringChar.ToString() + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword +
                                            UsefulStringMethods.stringChar.ToString() + "\r\n", 1);
                            }

                            // One wait covers the data call reply for both credential forms; the
                            // counter is then reset for the socket wait below.
                            for (; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
                            {
                                Thread.Sleep(500);
                            }
                            iCounter = 0;
                            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingIP;
                            // On the old modem the socket is opened with MIPODM rather than
                            // MIPOPEN; both branches then share the wait that follows.
                            gpsInformation.Write("AT+MIPODM=1,8000," + UsefulStringMethods.stringChar.ToString() + cellSettingsStruct.IpAdress + UsefulStringMethods.stringChar.ToString() + "," +
                                    cellSettingsStruct.Port + ",0\r\n", 1);
                        }
                        // The flag is set before the reply is known. In the loop, the 20th sleep
                        // brings iCounter to 20, the test 20 > 19 clears the flag, and the loop
                        // ends. A reply arriving within 10 s leaves the flag true.
                        gpsInformation.bConnectedToInternet = true;
                        // This wait is for the reply to the socket open command, whichever modem
                        // branch sent it.
                        while (gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20)
                        {
                            Thread.Sleep(500);
                            iCounter++;
                            if (iCounter > 19)
                                gpsInformation.bConnectedToInternet = false;
                        }
                        iCounter = 0;
                        // Status changes before the request so that the final wait ends only on a
                        // reply to the mount point request.
                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingMountPoint;
                        // An NTRIP request written as an HTTP/1.0 GET for the mount point. The
                        // request line and each header are written without their CRLF, which
                        // follows as its own Write.
                        gpsInformation.Write("GET /" + cellSettingsStruct.MountPoint + " HTTP/1.0", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("User-Agent: NTRIP ZalriVia", 1);
                        gpsInformation.Write("\r\n", 1);
                        // Basic authentication of "user:password" in Base64; for user "a" and
                        // password "b", "a:b" becomes "YTpi". This header carries its own CRLF, so
                        // no separate CRLF write follows it. A null name or password joins as an
                        // empty string.
                        gpsInformation.Write("Authorization: Basic " + base64Encode(cellSettingsStruct.Mountpoint_UserName +
                                                      ":" + cellSettingsStruct.Mountpoint_Password) + "\r\n", 1);
                        gpsInformation.Write("Accept: */*", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("Connection: close", 1);
                        gpsInformation.Write("\r\n", 1);
                        // The second CRLF forms the empty line that ends the HTTP headers; the
                        // caster does not answer until it arrives.
                        gpsInformation.Write("\r\n", 1);
                        for (; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
                        {
                            Thread.Sleep(500);
                        }
                        // Only the mount point wait decides success. Earlier timeouts, including a
                        // cleared bConnectedToInternet, do not make bScriptSuccesful false on
                        // their own.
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
                    case GNSSBrand.Veltebex_v1:
                        // The Veltebex_v1 modem uses fixed 3 s pauses in place of reply polling until
                        // the socket is open.
                        gpsInformation.Write("+++AT\r\n", 3000);
                        // The Write values in this branch are 3000 until the socket command.
                        // iCounter is still 0 from its declaration, because this branch does not
                        // touch it before the wait below.
                        gpsInformation.Write("AT\r\n", 3000);
                        gpsInformation.Write("ATE1\r\n", 3000);
                        gpsInformation.Write("at*e2est=2\r\n", 3000);
                        gpsInformation.Write("at*e2ips=2,8,2,1020,1,64\r\n", 3000);
                        // Unlike the Veltebex branch, the APN here comes from the gpsInformation
                        // argument, wrapped in UsefulStringMethods.stringChar.
                        gpsInformation.Write("at+cgdcont=1," + UsefulStringMethods.stringChar + "ipv4" + UsefulStringMethods.stringChar + ", " + UsefulStringMethods.stringChar +
                            gpsInformation.positionSystemStruct.cellConnection.Apn + UsefulStringMethods.stringChar + "\r\n", 3000);
                        System.Threading.Thread.Sleep(1000);
                        // In the standard 3GPP AT command set, AT+CGACT=0 deactivates PDP
                        // contexts.
                        gpsInformation.Write("AT+CGACT=0\r\n", 3000);
                        // ConnectingIP is set before the socket command so that the wait below
                        // needs a reply to that command.
                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingIP;
                        gpsInformation.Write("at*e2ipa=1,1\r\n", 3000);
                        gpsInformation.Write("at*e2ipo=1," + UsefulStringMethods.stringChar.ToString() + cellSettingsStruct.IpAdress + UsefulStringMethods.stringChar.ToString() + "," + cellSettingsStruct.Port +
                            "\r\n", 1);
                        // This is the same optimistic flag and timeout pattern as in the Veltebex
                        // branch.
                        gpsInformation.bConnectedToInternet = true;
                        // Waits at most 10 s for the socket reply and clears bConnectedToInternet
                        // on timeout, exactly as in the Veltebex branch.
                        while (gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20)
                        {
                            Thread.Sleep(500);
                            iCounter++;
                            if (iCounter > 19)
                                gpsInformation.bConnectedToInternet = false;
                        }
                        iCounter = 0;
                        // From here the v1 branch sends the same authenticated mount point request
                        // and makes the same success decision as the Veltebex branch.
                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingMountPoint;
                        gpsInformation.Write("GET /" + cellSettingsStruct.MountPoint + " HTTP/1.0", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("User-Agent: NTRIP ZalriVia", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("Authorization: Basic " + base64Encode(cellSettingsStruct.Mountpoint_UserName +
                                                      ":" + cellSettingsStruct.Mountpoint_Password) + "\r\n", 1);
                        gpsInformation.Write("Accept: */*", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("Connection: close", 1);
                        gpsInformation.Write("\r\n", 1);
                        gpsInformation.Write("\r\n", 1);
                        for (; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
                        {
                            Thread.Sleep(500);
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
                // Runs for any GNSSBrand, including one that matches neither case and for which no
                // modem command was sent.
                GPSScripts.DaisyChainBackFromModem(gpsInformation);
                // The rover setup follows the return to the receiver, so its commands go to the
                // receiver and not to the modem.
                GPSScripts.SetRoverSettingCpos(gpsInformation);
                gpsInformation.Write("setNMEAPrecision,3,Nominal" + "\r\n", 500);
                // Sets the GGA period on Stream9 to COM3 from the chosen rate: 20 Hz → 1000/20 =
                // 50 ms (MSEC50), 10 Hz → 100 ms, 5 Hz → 200 ms, 2 Hz → 500 ms, and 1 Hz → SEC1.
                // Any other value sends no rate command.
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

                // The CRLF ends whichever SNO command was written, or goes out alone when no case
                // matched.
                gpsInformation.Write("\r\n", 500);
            }
            // Reached whether or not the CPOS block ran, so the log gathered since LogGPSData was
            // set is always stored.
            gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
            gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.Regular;
        }

        /// <summary>
        /// Opens the caster connection in the same way as ConnectNtripVeltebex but requests the root
        /// path to get the source table instead of a mount point. It connects without first
        /// checking that the receiver replied.
        /// </summary>
        internal static void GetMountPointListNtripVeltebex(GPS_InformationClass gpsInformation, CellularSettingsStruct cellSettingsStruct, MainMenuForm mainMenuForm)
        {
            // Unlike ConnectNtripVeltebex, this leaves bConnectedToInternet alone in the Veltebex
            // branch and sends no Authorization header.
            gpsInformation.bScriptSuccesful = false;
            int iCounter = 0;
            gpsInformation.VeltebexTypeAnswerReceived = false;
            gpsInformation.LogGPSData = true;
            gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.GettingMountPoints;
            // Set here but not checked: the modem steps run even if the receiver never replies.
            gpsInformation.cellStatus = CellularConnectionStatus.FailedNoContact;

            gpsInformation.Write("SetNMEAOutput, " + "Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9" + ", none, none, off ", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetSBFOutput," + "Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9" + ",none,none,off", 5);
            gpsInformation.Write("\r\n", 500);

            // cellStatus is left as FailedNoContact during the switch to the modem and is only
            // then set to ConnectingAPN.
            GPSScripts.DaisyChainToModem(gpsInformation);
            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
            iCounter = 0;
            // The Veltebex case mirrors ConnectNtripVeltebex up to the socket open command. The
            // shared wait after the switch then covers the socket reply.
            switch (gpsInformation.positionSystemStruct.GNSSBrand)
            {
                case GNSSBrand.Veltebex:
                    bool bNewModem = false;
                    // newModem is read after the 10 s model wait, as in ConnectNtripVeltebex.
                    gpsInformation.Write("AT+CGMM?\r\n", 1);

                    for (iCounter = 0; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
                    {
                        Thread.Sleep(500);
                    }
                    gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
                    iCounter = 0;
                    bNewModem = gpsInformation.newModem;
                    if (bNewModem == true)
                    {
                        // Both Veltebex paths read the APN and credentials from
                        // mainMenuForm.gpsInformation.
                        gpsInformation.Write("AT+CGDCONT=1,\"IP\"," + UsefulStringMethods.stringChar.ToString() + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn +
                                                                           UsefulStringMethods.stringChar.ToString() + "\r\n", 1);
                        for (; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
                        {
                            Thread.Sleep(500);
                        }
                        iCounter = 0;
                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingAPN;
                        gpsInformation.Write("AT+MIPCALL=1,1,1\r\n", 1);
                        for (; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
                        {
                            Thread.Sleep(500);
                        }
                        iCounter = 0;

                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingIP;
                        // Opens the socket to the caster address and port held in
                        // cellSettingsStruct.
                        gpsInformation.Write("AT+MIPOPEN=1,1,8000," + UsefulStringMethods.stringChar.ToString() + cellSettingsStruct.IpAdress + UsefulStringMethods.stringChar.ToString() + "," +
                                               cellSettingsStruct.Port + ",0,1,0\r\n", 10000);
                    }
                    else
                    {
                        // The three-field form is used only when both user name and password are
                        // non-null.
                        if (mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword == null || mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName == null)
                        {
                            gpsInformation.Write("AT+MIPCALL=1," + UsefulStringMethods.stringChar.ToString() + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn +
                                        UsefulStringMethods.stringChar.ToString() + "\r\n", 1);
                        }
                        else
                        {
                            gpsInformation.Write("AT+MIPCALL=1," + UsefulStringMethods.stringChar.ToString() + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn +
                                                    UsefulStringMethods.stringChar.ToString() + "," + UsefulStringMethods.stringChar.ToString() + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName +
                                            UsefulStringMethods.stringChar.ToString() + "," + UsefulStringMethods.stringChar.ToString() + mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword +
                                                    UsefulStringMethods.stringChar.ToString() + "\r\n", 1);
                        }

                        for (; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
                        {
                            Thread.Sleep(500);
                        }
                        iCounter = 0;
                        gpsInformation.cellStatus = CellularConnectionStatus.ConnectingIP;
                        // Old modem socket command; its reply is awaited by the shared loop after
                        // the switch.
                        gpsInformation.Write("AT+MIPODM=1,8000," + UsefulStringMethods.stringChar.ToString() + cellSettingsStruct.IpAdress + UsefulStringMethods.stringChar.ToString() + "," +
                                cellSettingsStruct.Port + ",0\r\n", 1);
                    }

                    break;

                case GNSSBrand.Veltebex_v1:
                    // The same fixed-pause v1 modem sequence as in ConnectNtripVeltebex, except
                    // that here the APN comes from mainMenuForm.gpsInformation.
                    gpsInformation.Write("+++AT\r\n", 3000);
                    gpsInformation.Write("AT\r\n", 3000);
                    gpsInformation.Write("ATE1\r\n", 3000);
                    gpsInformation.Write("at*e2est=2\r\n", 3000);
                    gpsInformation.Write("at*e2ips=2,8,2,1020,1,64\r\n", 3000);
                    gpsInformation.Write("at+cgdcont=1," + UsefulStringMethods.stringChar + "ipv4" + UsefulStringMethods.stringChar + ", " + UsefulStringMethods.stringChar +
                        mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn + UsefulStringMethods.stringChar + "\r\n", 3000);
                    System.Threading.Thread.Sleep(1000);
                    gpsInformation.Write("AT+CGACT=0\r\n", 3000);
                    gpsInformation.cellStatus = CellularConnectionStatus.ConnectingIP;
                    gpsInformation.Write("at*e2ipa=1,1\r\n", 3000);
                    gpsInformation.Write("at*e2ipo=1," + UsefulStringMethods.stringChar.ToString() + cellSettingsStruct.IpAdress + UsefulStringMethods.stringChar.ToString() + "," + cellSettingsStruct.Port +
                        "\r\n", 1);
                    // Set true with no timeout check in this method. Because iCounter is 0, the
                    // shared loop below still waits up to 10 s for the socket reply.
                    gpsInformation.bConnectedToInternet = true;
                    iCounter = 0;
                    break;

                // For any other brand no modem command is sent. cellStatus stays ConnectingAPN, so
                // the shared loop waits the full 10 s unless something else changes it.
                default:

                    break;
            }

            // This shared loop has no effect on bConnectedToInternet; a timeout only delays the
            // request.
            while (gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20)
            {
                Thread.Sleep(500);
                iCounter++;
            }
            iCounter = 0;
            // Reset before the request so that only a reply to the source table request ends the
            // final wait.
            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingMountPoint;
            // A GET for the root path "/" asks the NTRIP caster for its source table instead of a
            // stream.
            gpsInformation.Write("GET / HTTP/1.0", 1);
            gpsInformation.Write("\r\n", 1);
            gpsInformation.Write("User-Agent: NTRIP ZalriVia", 1);
            gpsInformation.Write("\r\n", 1);
            gpsInformation.Write("Accept: */*", 1);
            gpsInformation.Write("\r\n", 1);
            // Switched to the list-waiting mode before the final header and the empty line are
            // written. The mode is therefore already set when the caster, which answers only after
            // the empty line, sends the table.
            gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.WaitingForMpuntPointsList;
            gpsInformation.Write("Connection: close", 1);
            gpsInformation.Write("\r\n", 1);
            gpsInformation.Write("\r\n", 1);
            // Success means only that a reply came within 10 s; the table contents are not checked
            // here.
            for (; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
            {
                Thread.Sleep(500);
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
            // Returns the port to the receiver on both outcomes; no rover setup follows, unlike in
            // ConnectNtripVeltebex.
            GPSScripts.DaisyChainBackFromModem(gpsInformation);
            // Logging stops and typeOfOperation goes back to Regular after the list wait, whatever
            // its result.
            gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
            gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.Regular;
        }

        /// <summary>
        /// Asks the modem for its model, then branches on newModem. A new modem ends the script
        /// with ListOfRadioChannelsOK without querying the radio. Otherwise the radio is asked for
        /// its channel map while typeOfOperation is WaitingBaszenlaLorList.
        /// </summary>
        internal static void GetBaszenlaLorList(GPS_InformationClass gpsInformation)
        {
            gpsInformation.VeltebexTypeAnswerReceived = false;
            gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.GettingBaszenlaLorList;
            gpsInformation.cellStatus = CellularConnectionStatus.FailedNoContact;
            // Receiver output is switched off only when the radio is not already connected. When
            // bConnectedToRadioVeltebex is true these commands are skipped.
            if (!gpsInformation.bConnectedToRadioVeltebex)
            {
                gpsInformation.Write("SetNMEAOutput, " + "Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9" + ", none, none, off ", 5);
                gpsInformation.Write("\r\n", 500);
                gpsInformation.Write("SetSBFOutput," + "Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9" + ",none,none,off", 5);
                gpsInformation.Write("\r\n", 500);
            }
            // Marks the modem step so the cellStatus value during the switch differs from the
            // earlier FailedNoContact.
            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingToCellChip;
            GPSScripts.DaisyChainToModem(gpsInformation);

            // Sets cellStatus to FindingVersionForRadio and waits up to 10 s, so newModem below
            // reflects the model reply if one arrived in time.
            AskForNewTypeOfVeltebex(gpsInformation);

            // The port is routed back to the receiver before either branch, so the radio commands
            // below are sent after the return from the modem.
            gpsInformation.cellStatus = CellularConnectionStatus.ConnectingToGPSBoard;
            GPSScripts.DaisyChainBackFromModem(gpsInformation);

            if (gpsInformation.newModem)
            {
                // In this branch the radio is not queried; no channel list is requested here.
                gpsInformation.cellStatus = CellularConnectionStatus.ListOfRadioChannelsOK;
                gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.Regular;
            }
            else
            {
                gpsInformation.bScriptSuccesful = false;
                int iCounter = 0;

                gpsInformation.LogGPSData = true;
                // DaisyChainToRadio enters radio command mode only when cellStatus equals
                // ConnectingToRadio at its check. Starting from FailedNoContact, that needs the
                // value to change while its port commands are written.
                gpsInformation.cellStatus = CellularConnectionStatus.FailedNoContact;
                if (!gpsInformation.bConnectedToRadioVeltebex)
                {
                    // Logging is stored and the operation reset inside this block, so the LINK
                    // commands below start with typeOfOperation Regular until it is switched
                    // again.
                    GPSScripts.DaisyChainToRadio(gpsInformation);
                    gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
                    gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.Regular;
                }
                // The channel is queried, RFSW is set to 0, and the channel is queried again
                // before the map request.
                gpsInformation.Write("LINK CHAN" + "\r\n", 500);
                gpsInformation.Write("LINK RFSW 0" + "\r\n", 500);
                gpsInformation.Write("LINK CHAN" + "\r\n", 500);
                // WaitingBaszenlaLorList is set before LINK MAP so that the channel map reply is
                // parsed as the station list.
                gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.WaitingBaszenlaLorList;
                gpsInformation.Write("LINK MAP" + "\r\n", 500);
                gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.WaitingBaszenlaLorList;
                // Waits at most 10 s for ReturnValueInPlace. The result is not stored in
                // bScriptSuccesful, which stays false from the start of this branch.
                for (; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
                {
                    Thread.Sleep(500);
                }

                iCounter = 0;
                // Ends logging and returns to Regular whether or not the map reply arrived.
                gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
                gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.Regular;
            }
        }

        /// <summary>
        /// Routes the port to the radio with GPIO levels the reverse of DaisyChainToModem: GP1 high
        /// and GP2 and GP3 low. Its first sdio pair uses COM2 where DaisyChainToModem uses COM1.
        /// Radio command mode is entered only when cellStatus is ConnectingToRadio on arrival.
        /// </summary>
        private static void DaisyChainToRadio(GPS_InformationClass gpsInformation)
        {
            // These port and GPIO commands are sent on every call, whether or not the radio block
            // below runs.
            gpsInformation.Write("sgpf, GP1, Output,none, LevelHigh" + "\r\n", 400);
            gpsInformation.Write("sgpf, GP2,Output,none, LevelLow" + "\r\n", 400);
            gpsInformation.Write("sgpf, GP3, Output,none, LevelLow" + "\r\n", 500);
            gpsInformation.Write("sdio,COM2,DC1,DC2" + "\r\n", 500);
            gpsInformation.Write("sdio,COM3,DC2,DC1" + "\r\n", 500);
            // Only here does bConnectedToRadioVeltebex become true. Callers use that flag to skip
            // the output-off commands and this routine the next time.
            if (gpsInformation.cellStatus == CellularConnectionStatus.ConnectingToRadio)
            {
                gpsInformation.cellStatus = CellularConnectionStatus.CommunicatingRadio;
                gpsInformation.bConnectedToRadioVeltebex = true;
                // "+++" is the Hayes escape to command mode; the CRLF after it has a Write value
                // of 5000, far above the others. The escape and echo-off pair is sent twice.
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
        /// Undoes DaisyChainToModem. It returns COM3 and COM2 to command mode and switches off NMEA
        /// on Stream1 and Stream2 and SBF on Stream1 to Stream5. It then sets COM2 to accept the
        /// correction format chosen in cellSettings.
        /// </summary>
        private static void DaisyChainBackFromModem(GPS_InformationClass gpsInformation)
        {
            // The same ten-S string is sent by DaisyChainToModem before it puts COM3 and COM1 back
            // in CMD mode; here it comes before the port restore.
            gpsInformation.Write("SSSSSSSSSS", 5);
            gpsInformation.Write("\r\n", 500);
            // COM3 is restored before gdio and COM2 after it; the following output-off commands
            // are sent once both ports are in CMD mode.
            gpsInformation.Write("setDataInOut, COM3, CMD, SBF+NMEA", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("gdio", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setDataInOut, COM2, CMD, SBF+NMEA", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetNMEAOutput, " + "Stream1+Stream2" + ", none, none, off", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetSBFOutput," + "Stream1+Stream2+Stream3+Stream4+Stream5" + ",none,none,off", 5);
            gpsInformation.Write("\r\n", 500);
            // Uses cellSettings, not baseSettings. RTCM_V2_3 maps to RTCMv2 and RTCM_V3 to RTCMv3,
            // while CMR and CMRpluss both map to CMRv2. Any other value leaves COM2 in CMD mode.
            switch (gpsInformation.positionSystemStruct.cellSettings.correctionSignal)
            {
                case CorrectionSignal.RTCM_V2_3:
                    gpsInformation.Write("setDataInOut, COM2, RTCMv2, SBF+NMEA", 5);
                    break;

                case CorrectionSignal.RTCM_V3:
                    gpsInformation.Write("setDataInOut, COM2, RTCMv3, SBF+NMEA", 5);
                    break;

                case CorrectionSignal.CMR:
                    gpsInformation.Write("setDataInOut, COM2, CMRv2, SBF+NMEA", 5);
                    break;

                case CorrectionSignal.CMRpluss:
                    gpsInformation.Write("setDataInOut, COM2, CMRv2, SBF+NMEA", 5);
                    break;
            }
            gpsInformation.Write("\r\n", 500);
        }

        /// <summary>
        /// Rover configuration after a cellular correction link. It sets the antenna offset, PVT
        /// mode, elevation mask and port speeds, then the COM2 correction input for the chosen
        /// source. It finishes with a GGA message on COM2 every 5 seconds.
        /// </summary>
        private static void SetRoverSettingCpos(GPS_InformationClass gpsInformation)
        {
            // The antenna height 0.114 and the antenna name are fixed here and in
            // SetRoverSettingsBaszenlaLor, so both must be changed together.
            gpsInformation.Write("setAntennaOffset, Main, 0.000, 0.000, 0.114, " + UsefulStringMethods.stringChar.ToString() + "APS_APS-3       NONE, " + UsefulStringMethods.stringChar.ToString() + UsefulStringMethods.stringChar.ToString() +
                                 ",0\r\n", 500);
            gpsInformation.Write("SetSBFOutput,Stream1,com3,none,off", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SSSSSSSSSS", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetNMEAOutput, " + "Stream1+Stream2" + ", none, none, off", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetSBFOutput," + "Stream1+Stream2+Stream3+Stream4+Stream5" + ",none,none,off", 5);
            gpsInformation.Write("\r\n", 500);
            // PVT mode is sent twice in this routine, first as "all" and later as
            // StandAlone+DGPS+RTK, with other commands between them.
            gpsInformation.Write("setPVTMode, Rover, all", 5);
            gpsInformation.Write("\r\n", 500);
            // The elevation mask is taken from positionSystemStruct.iElevationMask as its integer
            // string, e.g. 10 gives "sem,+PVT,10".
            gpsInformation.Write("sem,+PVT," + gpsInformation.positionSystemStruct.iElevationMask.ToString(), 5);
            gpsInformation.Write("\r\n", 500);
            // COM2 on the receiver gets the same baud rate as the host's serialPort1, e.g. 115200
            // gives "baud115200". The Base path in SetRoverSettingsBaszenlaLor fixes it at 115200
            // instead.
            gpsInformation.Write("SetComSettings,+COM2,baud" + gpsInformation.serialPort1.BaudRate.ToString(), 5);
            gpsInformation.Write("\r\n", 500);
            // COM1 is set to 2400 baud and then to command input with SBF output.
            gpsInformation.Write("SetComSettings,+COM1,baud2400", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setDataInOut, COM1, CMD, SBF", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setCOMSettings, COM3, , , , , RTS|CTS", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setGeoidUndulation, manual", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("exeRegisteredApplications, COM3, " + UsefulStringMethods.stringChar.ToString() + "RxControl" + UsefulStringMethods.stringChar.ToString(), 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setRAIMLevels,on,-4,-4,-3", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetNMEAOutput, " + "Stream1+Stream2" + ", none, none, off", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetSBFOutput," + "Stream1+Stream2+Stream3+Stream4+Stream5" + ",none,none,off", 5);
            gpsInformation.Write("\r\n", 500);
            // The second PVT mode command limits the modes to StandAlone, DGPS and RTK.
            gpsInformation.Write("setPVTMode, Rover, StandAlone+DGPS+RTK", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("setFixReliability, RTK, 0.2, 4.40", 5);
            gpsInformation.Write("\r\n", 500);
            // Correction usage stays "auto" with 0 for the CPOS flow. SetRoverSettingsBaszenlaLor
            // switches to "manual" when a base ID is set.
            gpsInformation.Write("setDiffCorrUsage,,20.0,auto,0", 5);
            gpsInformation.Write("\r\n", 500);
            // CPOS reads the format from cellSettings and Base reads it from baseSettings. Any
            // other source sends no COM2 input command, and the CRLF that follows then goes out on
            // its own.
            switch (gpsInformation.positionSystemStruct.CorrectionSignalSource)
            {
                case CorrectionSignalSource.CPOS:
                    switch (gpsInformation.positionSystemStruct.cellSettings.correctionSignal)
                    {
                        case CorrectionSignal.RTCM_V2_3:
                            gpsInformation.Write("setDataInOut, COM2, RTCMv2, SBF+NMEA", 5);
                            break;

                        case CorrectionSignal.RTCM_V3:
                            gpsInformation.Write("setDataInOut, COM2, RTCMv3, SBF+NMEA", 5);
                            break;

                        case CorrectionSignal.CMR:
                            gpsInformation.Write("setDataInOut, COM2, CMRv2, SBF+NMEA", 5);
                            break;

                        case CorrectionSignal.CMRpluss:
                            gpsInformation.Write("setDataInOut, COM2, CMRv2, SBF+NMEA", 5);
                            break;
                    }
                    break;

                case CorrectionSignalSource.Base:
                    switch (gpsInformation.positionSystemStruct.baseSettings.correctionSignal)
                    {
                        case CorrectionSignal.RTCM_V2_3:
                            gpsInformation.Write("setDataInOut, COM2, RTCMv2, SBF+NMEA", 5);
                            break;

                        case CorrectionSignal.RTCM_V3:
                            gpsInformation.Write("setDataInOut, COM2, RTCMv3, SBF+NMEA", 5);
                            break;

                        case CorrectionSignal.CMR:
                            gpsInformation.Write("setDataInOut, COM2, CMRv2, SBF+NMEA", 5);
                            break;

                        case CorrectionSignal.CMRpluss:
                            gpsInformation.Write("setDataInOut, COM2, CMRv2, SBF+NMEA", 5);
                            break;
                    }
                    break;
            }
            gpsInformation.Write("\r\n", 500);
            // Last step: GGA on Stream1 to COM2 every 5 seconds.
            gpsInformation.Write("SetNMEAOutput, Stream1, COM2, GGA, sec5", 5);
            gpsInformation.Write("\r\n", 500);
        }

        /// <summary>
        /// Ends the cellular session. It routes the port to the modem, closes the socket and data
        /// call with the command set of the GNSSBrand, and returns COM3 and COM1 to command mode.
        /// It then clears bConnectedToInternet and stores the log.
        /// </summary>
        internal static void DisConnectInternet(GPS_InformationClass gpsInformation)
        {
            // Sets the status and operation before any command, and clears bScriptSuccesful;
            // nothing in this method sets it to true.
            gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.DisConnectingCellular;
            gpsInformation.cellStatus = CellularConnectionStatus.Disconnection;
            gpsInformation.bScriptSuccesful = false;
            gpsInformation.VeltebexTypeAnswerReceived = false;

            gpsInformation.LogGPSData = true;

            // Only the sdio routing is sent here, not the GPIO levels or "#PSPO,1" that
            // DaisyChainToModem sends.
            gpsInformation.Write("sdio,COM2,DC1,DC2\r\n", 500);
            gpsInformation.Write("sdio,COM3,DC2,DC1\r\n", 500);

            // A brand matching neither case gets no modem commands, but the routing back and the
            // flag clear still run.
            switch (gpsInformation.positionSystemStruct.GNSSBrand)
            {
                case GNSSBrand.Veltebex:
                    if (gpsInformation.newModem == true)
                    {
                        // The 2500 value after "+++" leaves room for the escape to take effect
                        // before MIPCLOSE closes socket 1 and MIPCALL=0 ends the call.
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
                    // The v1 modem closes with its own AT*E2IPC command and then deactivates the
                    // PDP context with AT+CGACT=0.
                    gpsInformation.Write("+++", 2500);
                    gpsInformation.Write("AT*E2IPC=1\r\n", 500);
                    gpsInformation.Write("AT+CGACT=0\r\n", 500);

                    break;
            }
            // These commands restore COM3 and COM1 to command mode, as at the end of the modem
            // part of DaisyChainToModem.
            gpsInformation.Write("SSSSSSSSSS", 500);
            gpsInformation.Write("sdio,COM3,CMD,SBF+NMEA\r\n", 500);

            gpsInformation.Write("sdio,COM1,CMD,SBF\r\n", 500);
            // Cleared without waiting for any reply, so it reflects the request to disconnect and
            // not a confirmed result.
            gpsInformation.bConnectedToInternet = false;

            // Stores the log started when LogGPSData was set true at the start of this method.
            gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
            gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.Regular;
        }

        /// <summary>
        /// Routes the receiver's serial link to the cellular modem and leaves it in AT command mode
        /// with echo on. Callers send AT commands afterwards and end with DaisyChainBackFromModem.
        /// </summary>
        private static void DaisyChainToModem(GPS_InformationClass gpsInformation)
        {
            // GPIO levels for the modem: GP1 low and GP2 and GP3 high, the reverse of
            // DaisyChainToRadio and SetRoverSettingsBaszenlaLor.
            gpsInformation.Write("sgpf,GP1,Output,none,LevelLow", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sgpf,GP2,Output,none,LevelHigh", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sgpf,GP3,Output,none,LevelHigh", 5);
            gpsInformation.Write("\r\n", 500);
            // COM1 is paired first, then COM2 further down; SetRoverSettingsBaszenlaLor sends
            // "#PSPO,0" with the COM1 pairing where this routine sends "#PSPO,1".
            gpsInformation.Write("sdio,COM1,DC1,DC2", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sdio,COM3,DC2,DC1", 5);
            gpsInformation.Write("\r\n", 500);
            // Followed by a bare LF with a Write value of 2000, not the usual CRLF with 500.
            gpsInformation.Write("#PSPO,1", 5);
            gpsInformation.Write("\n", 2000);
            // After the ten-S string COM3 and COM1 go back to command mode, and then COM2 and COM3
            // are paired before the escape sequence.
            gpsInformation.Write("SSSSSSSSSS", 500);
            gpsInformation.Write("sdio,COM3,CMD,SBF+NMEA", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sdio,COM1,CMD,SBF", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sdio,COM2,DC1,DC2", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("sdio,COM3,DC2,DC1", 5);
            gpsInformation.Write("\r\n", 500);
            // "+++" is the Hayes escape to command mode; the CRLF after it has a Write value of
            // 2500.
            gpsInformation.Write("+++", 5);
            gpsInformation.Write("\r\n", 2500);
            gpsInformation.Write("AT", 500);
            gpsInformation.Write("\r\n", 500);
            // ATE1 turns on command echo, and a final AT follows it.
            gpsInformation.Write("ATE1", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("AT", 5);
            gpsInformation.Write("\r\n", 500);
        }

        /// <summary>
        /// Writes radio settings into the radio selected by newModem, then runs the rover setup for
        /// a base station link. Any exception stops the sequence where it occurred, is caught below
        /// and is not reported, so bConnectedToRadioVeltebex and the rest of the state keep
        /// whatever values they had then.
        /// </summary>
        internal static void StoreBaszenlaLorSettingsVeltebex(GPS_InformationClass gpsInformation)
        {
            try
            {
                gpsInformation.VeltebexTypeAnswerReceived = false;
                gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.SavingBaszenlaLorSettings;
                gpsInformation.cellStatus = CellularConnectionStatus.FailedNoContact;
                gpsInformation.Write("SetNMEAOutput, " + "Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9" + ", none, none, off ", 5);
                gpsInformation.Write("\r\n", 500);
                gpsInformation.Write("SetSBFOutput," + "Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9" + ",none,none,off", 5);
                gpsInformation.Write("\r\n", 500);
                // The modem is reached only to ask its model; the radio settings are sent after
                // DaisyChainBackFromModem.
                GPSScripts.DaisyChainToModem(gpsInformation);

                // Sets cellStatus to FindingVersionForRadio, so DaisyChainToRadio's check for
                // ConnectingToRadio below needs cellStatus to change while DaisyChainToRadio
                // writes its port commands.
                AskForNewTypeOfVeltebex(gpsInformation);

                gpsInformation.bScriptSuccesful = false;
                int iCounter = 0;
                gpsInformation.LogGPSData = true;
                // DaisyChainBackFromModem sets COM2's input from cellSettings.correctionSignal;
                // SetRoverSettingsBaszenlaLor later sets it again from baseSettings.
                GPSScripts.DaisyChainBackFromModem(gpsInformation);
                // Skips the radio routing when an earlier script already left the radio connected.
                if (!gpsInformation.bConnectedToRadioVeltebex)
                {
                    GPSScripts.DaisyChainToRadio(gpsInformation);
                }
                // false selects the LINK command set in SaveSettingArwest and true the SL command
                // set in SaveSettingsSatel.
                if (!gpsInformation.newModem)
                {
                    iCounter = SaveSettingArwest(gpsInformation, iCounter);
                }
                else
                {
                    SaveSettingsSatel(gpsInformation);
                }
                // Passing false skips the flag and status setup inside
                // SetRoverSettingsBaszenlaLor. The state set above, including LogGPSData, stays in
                // force until that routine stores the log.
                GPSScripts.SetRoverSettingsBaszenlaLor(gpsInformation, false);

                gpsInformation.bConnectedToRadioVeltebex = false;
            }
            catch (Exception exp)
            {
                exp.ToString();
            }
        }

        /// <summary>
        /// Sends the standard AT+CGMM? model query and waits up to 10 s for ReturnValueInPlace. It
        /// leaves cellStatus at whatever value the wait ended with; callers overwrite it next.
        /// </summary>
        private static void AskForNewTypeOfVeltebex(GPS_InformationClass gpsInformation)
        {
            // Set before the query, so any ReturnValueInPlace that ends the wait below must have
            // been set after the query was sent.
            gpsInformation.cellStatus = CellularConnectionStatus.FindingVersionForRadio;
            gpsInformation.Write("AT+CGMM?\r\n", 1);
            int iCounter = 0;
            // A timeout is not reported; callers then read whatever newModem holds.
            for (; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
            {
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Writes the SL command set. It sets channel spacing, frequency, protocol and FEC from
        /// baseSettings, sends "SL**&gt;", then sends the ten-S string with a CRLF. No reply is
        /// awaited.
        /// </summary>
        private static void SaveSettingsSatel(GPS_InformationClass gpsInformation)
        {
            string strChannel = string.Empty;
            // 12.5 kHz gives 1250, 20 kHz gives 2000, and 25 kHz or any other value gives 2500.
            switch (gpsInformation.positionSystemStruct.baseSettings.enumChannelSpacing)
            {
                case ChannelSpacing.TwelwePointFivekHz:
                    strChannel = "1250";
                    break;

                case ChannelSpacing.TwentykHz:
                    strChannel = "2000";
                    break;

                case ChannelSpacing.TwentyFivekHz:
                default:
                    strChannel = "2500";
                    break;
            }
            gpsInformation.Write("SL&W=" + strChannel, 500);
            double dChannelFr = ZalriVia_ConvertClass.ToDouble(gpsInformation.positionSystemStruct.baseSettings.sChannelFrequency);
            // Divides by 1,000,000 and keeps five decimals with the invariant culture, so the
            // separator is always a point. For example 438125000 becomes 438.125 and is sent as
            // "438.12500".
            string channelFree = (dChannelFr / 1000000.0).ToString("F5", System.Globalization.CultureInfo.InvariantCulture);
            gpsInformation.Write("SL&F=" + channelFree, 500);
            // Satel3AS and SatelEasy map to 0, PDL4FSK to 1, PDLGmsk to 2, Trimtalk and TrimtalkP
            // to 4, and PdlFst to 5. Any other protocol, such as Simplex, keeps the default 0.
            char chProtocol = '0';
            switch (gpsInformation.positionSystemStruct.baseSettings.radioProtocol)
            {
                case RadioProtocol.Satel3AS:
                    chProtocol = '0';
                    break;

                case RadioProtocol.SatelEasy:
                    chProtocol = '0';
                    break;

                case RadioProtocol.PDL4FSK:
                    chProtocol = '1';
                    break;

                case RadioProtocol.PDLGmsk:
                    chProtocol = '2';
                    break;

                case RadioProtocol.Trimtalk:
                    chProtocol = '4';
                    break;

                case RadioProtocol.TrimtalkP:
                    chProtocol = '4';
                    break;

                case RadioProtocol.PdlFst:
                    chProtocol = '5';
                    break;
            }
            gpsInformation.Write("SL@S=" + chProtocol, 500);
            // bForwardMessage selects the FEC value: 1 when set, 0 otherwise.
            char chErrCorr = gpsInformation.positionSystemStruct.baseSettings.bForwardMessage ? '1' : '0';
            gpsInformation.Write("SL%F=" + chErrCorr, 500);
            // Sent after all the settings, before the ten-S string.
            gpsInformation.Write("SL**>", 500);

            gpsInformation.Write("SSSSSSSSSS", 500);
            gpsInformation.Write("\r\n", 500);
        }

        /// <summary>
        /// Writes the LINK command set from baseSettings, sends SAVE and waits up to 10 s for a
        /// reply. The return value is always 0, because the counter is reset after the wait,
        /// whatever value the caller passed in.
        /// </summary>
        private static int SaveSettingArwest(GPS_InformationClass gpsInformation, int iCounter)
        {
            // Each known protocol sends a PROT and MOD pair: Simplex 1/2, Trimtalk 7/2, PDLGmsk
            // 12/2 and Satel3AS 14/6. Any other protocol sends neither, and the radio keeps its
            // current setting.
            switch (gpsInformation.positionSystemStruct.baseSettings.radioProtocol)
            {
                case RadioProtocol.Simplex:
                    gpsInformation.Write("LINK PROT 1" + "\r\n", 500);
                    gpsInformation.Write("LINK MOD 2" + "\r\n", 500);
                    break;

                case RadioProtocol.Trimtalk:
                    gpsInformation.Write("LINK PROT 7" + "\r\n", 500);
                    gpsInformation.Write("LINK MOD 2" + "\r\n", 500);
                    break;

                case RadioProtocol.PDLGmsk:
                    gpsInformation.Write("LINK PROT 12" + "\r\n", 500);
                    gpsInformation.Write("LINK MOD 2" + "\r\n", 500);
                    break;

                case RadioProtocol.Satel3AS:
                    gpsInformation.Write("LINK PROT 14" + "\r\n", 500);
                    gpsInformation.Write("LINK MOD 6" + "\r\n", 500);
                    break;
            }

            // Power, scrambling, RTR and frequency hopping are sent as fixed values, not taken
            // from settings.
            gpsInformation.Write("LINK PWR 1000" + "\r\n", 500);
            gpsInformation.Write("LINK SCRAM 0" + "\r\n", 500);
            // The stored channel number is zero-based and the radio's is one-based: iChannelNumber
            // 0 is sent as "LINK CHAN 1" and 4 as "LINK CHAN 5".
            gpsInformation.Write("LINK CHAN " + Convert.ToString(gpsInformation.positionSystemStruct.baseSettings.iChannelNumber + 1) + "\r\n", 500);
            gpsInformation.Write("LINK RTR 0" + "\r\n", 500);
            gpsInformation.Write("LINK FHOP 0" + "\r\n", 500);
            // FEC follows bForwardMessage, as in SaveSettingsSatel.
            if (gpsInformation.positionSystemStruct.baseSettings.bForwardMessage)
            {
                gpsInformation.Write("LINK FEC 1" + "\r\n", 500);
            }
            else
            {
                gpsInformation.Write("LINK FEC 0" + "\r\n", 500);
            }
            // Only 25 kHz (SPACE 0) and 12.5 kHz (SPACE 1) have a command; for 20 kHz no spacing
            // is sent.
            switch (gpsInformation.positionSystemStruct.baseSettings.enumChannelSpacing)
            {
                case ChannelSpacing.TwentyFivekHz:
                    gpsInformation.Write("LINK SPACE 0" + "\r\n", 500);
                    break;

                case ChannelSpacing.TwelwePointFivekHz:
                    gpsInformation.Write("LINK SPACE 1" + "\r\n", 500);
                    break;
            }
            // Set just before SAVE, so the wait below ends only when a reply after the save sets
            // ReturnValueInPlace.
            gpsInformation.cellStatus = CellularConnectionStatus.SavingBaszenlaLor;
            gpsInformation.Write("SAVE" + "\r\n", 500);
            for (; gpsInformation.cellStatus != CellularConnectionStatus.ReturnValueInPlace && iCounter < 20; iCounter++)
            {
                Thread.Sleep(500);
            }
            // A timeout is neither reported nor returned; the ten-S string and CRLF are sent
            // either way.
            iCounter = 0;

            gpsInformation.Write("SSSSSSSSSS", 500);
            gpsInformation.Write("\r\n", 500);
            return iCounter;
        }

        /// <summary>
        /// Configures the receiver as a rover fed by a base over radio. It sets COM2's correction
        /// format from baseSettings, the port routing, GPIO levels, PVT and correction usage, and
        /// the GGA rate. It ends by storing the log, resetting the operation and clearing
        /// bConnectedToRadioVeltebex.
        /// </summary>
        private static void SetRoverSettingsBaszenlaLor(GPS_InformationClass gpsInformation, bool bFromMainMenu)
        {
            // Only a true bFromMainMenu sets up the flags and status;
            // StoreBaszenlaLorSettingsVeltebex passes false and relies on its own setup.
            if (bFromMainMenu)
            {
                gpsInformation.bScriptSuccesful = false;
                gpsInformation.LogGPSData = true;
                gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.ConnectingBase;
                gpsInformation.cellStatus = CellularConnectionStatus.ConnectingToGPSBoard;
            }
            gpsInformation.Write("SetNMEAOutput, " + "Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9" + ", none, none, off ", 5);
            gpsInformation.Write("\r\n", 500);
            gpsInformation.Write("SetSBFOutput," + "Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7+Stream8+Stream9" + ",none,none,off", 5);
            gpsInformation.Write("\r\n", 500);

            // Uses baseSettings: RTCM_V3 maps to RTCMv3, RTCM_V2_3 to RTCMv2, and CMR and CMRpluss
            // both to CMRv2. Any other value leaves COM2 unchanged.
            switch (gpsInformation.positionSystemStruct.baseSettings.correctionSignal)
            {
                case CorrectionSignal.RTCM_V3:
                    gpsInformation.Write("sdio,COM2,RTCMv3,SBF+NMEA\r\n", 500);
                    break;

                case CorrectionSignal.RTCM_V2_3:
                    gpsInformation.Write("sdio,COM2,RTCMv2,SBF+NMEA\r\n", 500);
                    break;

                case CorrectionSignal.CMR:
                    gpsInformation.Write("sdio,COM2,CMRv2,SBF+NMEA\r\n", 500);
                    break;

                case CorrectionSignal.CMRpluss:
                    gpsInformation.Write("sdio,COM2,CMRv2,SBF+NMEA\r\n", 500);
                    break;
            }
            gpsInformation.Write("gdio\r\n", 500);
            gpsInformation.Write("setAntennaOffset, Main, 0.000, 0.000, 0.114, " + UsefulStringMethods.stringChar.ToString() + "APS_APS-3       NONE, " + UsefulStringMethods.stringChar.ToString() + UsefulStringMethods.stringChar.ToString() +
                                 ",0\r\n", 500);
            gpsInformation.Write("setDataInOut, COM1,DC1,DC2\r\n", 500);
            gpsInformation.Write("setDataInOut, COM3,DC2,DC1\r\n", 500);
            // Here "#PSPO,0" ends with a bare CR, while DaisyChainToModem sends "#PSPO,1" followed
            // by LF.
            gpsInformation.Write("#PSPO,0\r", 500);
            gpsInformation.Write("SSSSSSSSSS\r\n", 500);
            gpsInformation.Write("setDataInOut, COM3, CMD, SBF+NMEA\r\n", 500);
            gpsInformation.Write("setDataInOut, COM1, CMD, SBF+NMEA\r\n", 500);
            // GPIO levels GP1 high and GP2 and GP3 low match DaisyChainToRadio and are the reverse
            // of DaisyChainToModem.
            gpsInformation.Write("SetGPIOFunctionality, GP1, Output, none, LevelHigh\r\n", 500);
            gpsInformation.Write("SetGPIOFunctionality, GP2, Output, none, LevelLow\r\n", 500);
            gpsInformation.Write("SetGPIOFunctionality, GP3, Output, none, LevelLow\r\n", 500);
            gpsInformation.Write("setCOMSettings, COM2, , , , , RTS|CTS\r\n", 500);
            // The elevation mask command carries its own CRLF, so it is sent as a line separate
            // from the following baud command.
            gpsInformation.Write("sem,+PVT," + gpsInformation.positionSystemStruct.iElevationMask.ToString() + "\r\n", 500);
            // COM2 is fixed at 115200 baud here, unlike SetRoverSettingCpos, which copies
            // serialPort1's rate.
            gpsInformation.Write("SetComSettings,+COM2,baud115200" + "\r\n", 500);
            gpsInformation.Write("SetComSettings,+COM1,baud2400" + "\r\n", 500);
            gpsInformation.Write("setDataInOut, COM1, CMD, SBF\r\n", 500);
            gpsInformation.Write("setCOMSettings, COM3, , , , , RTS|CTS" + "\r\n", 500);
            gpsInformation.Write("setGeoidUndulation, manual\r\n", 500);
            gpsInformation.Write("setRAIMLevels,on,-4,-4,-3\r\n", 500);
            gpsInformation.Write("setPVTMode, Rover, StandAlone+DGPS+RTK\r\n", 500);
            gpsInformation.Write("setFixReliability, RTK, 0.2, 4.40\r\n", 500);
            // ID 0 means automatic base selection. Any other ID fixes the base, e.g. ID 12 sends
            // "setDiffCorrUsage,,20.0,manual,12".
            if (gpsInformation.positionSystemStruct.baseSettings.ID == 0)
            {
                gpsInformation.Write("setDiffCorrUsage,,20.0,auto,0\r\n", 500);
            }
            else
            {
                gpsInformation.Write("setDiffCorrUsage,,20.0,manual," + gpsInformation.positionSystemStruct.baseSettings.ID + "\r\n", 500);
            }
            gpsInformation.Write("setNMEAPrecision,3,Nominal" + "\r\n", 500);
            // The same rate mapping as in ConnectNtripVeltebex: 20 Hz → MSEC50, 10 Hz → MSEC100, 5
            // Hz → MSEC200, 2 Hz → MSEC500 and 1 Hz → SEC1.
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

            // Stores the log and resets the operation on both values of bFromMainMenu, ending the
            // logging that the calling script started.
            gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
            gpsInformation.typeOfOperation = GPS_InformationClass.TypeOfOperation.Regular;
            gpsInformation.bConnectedToRadioVeltebex = false;
        }

        /// <summary>
        /// Returns the Base64 form of the UTF-8 bytes of data, used for the NTRIP Basic
        /// Authorization header. For example "a:b" gives "YTpi". If data is null, data.Length
        /// throws, the exception is caught and "" is returned.
        /// </summary>
        private static string base64Encode(string data)
        {
            try
            {
                byte[] encDataByte = new byte[data.Length];
                // GetBytes returns a new array of the exact UTF-8 length, which replaces the one
                // allocated on the line above.
                encDataByte = System.Text.Encoding.UTF8.GetBytes(data);
                string encodedData = Convert.ToBase64String(encDataByte);
                return encodedData;
            }
            catch (Exception e)
            {
                e.ToString();
                return "";
            }
        }
    }
}
