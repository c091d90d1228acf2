/*
 * Maps raw GNSS readings (NTRIP client state, heading status, HDOP, heading RMS, correction data
 * age, position quality, fix quality and satellite count) to a three-level StatusLineCondition of
 * OK, Questionable or NotOK. It also returns fixed per-country tables of NTRIP casters and radio
 * channel values, and tests whether an NMEA sentence is a heading (HDT) sentence. Every method is
 * static, stateless and independent of the others, so they can be called in any order.
 */
using System;

using TorlaLin.Enums;
using TorlaLin.Structs;
using TorlaLin.GPS_Classes;
using ZalriVia.GnssPositioning;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;

namespace ZalriVia
{
    /// <summary>
    /// Stateless helpers; each call reads only its arguments and builds any array it returns fresh,
    /// so callers may change a returned array without affecting later calls.
    /// </summary>
    public static class UsefulGPSMethods
    {
        #region Get_StatusLineCondition

        /// <summary>
        /// Returns the StatusLineCondition for a NtripClientStatus
        /// </summary>
        /// <param name="ntripClientStatus">Incoming NtripClientStatus</param>
        /// <returns></returns>
        public static StatusLineCondition GetStatusLineConditionNtripStatus(NtripClientStatus ntripClientStatus)
        {
            // Only a fully connected client counts as OK; states that are still on the way to a
            // connection are reported as Questionable rather than failed.
            switch (ntripClientStatus)
            {
                case NtripClientStatus.Connected:
                    return StatusLineCondition.OK;

                case NtripClientStatus.Connecting:
                case NtripClientStatus.LoggingOn:
                case NtripClientStatus.LoggedOn:
                    return StatusLineCondition.Questionable;

                // Any status not listed above, including any added to the enum later, falls
                // through to NotOK.
                default:
                    return StatusLineCondition.NotOK;
            }
        }



        /// <summary>
        /// Only Invalid is reported as NotOK; every other heading status, listed or not, maps to
        /// OK.
        /// </summary>
        public static StatusLineCondition GetStatusLineConditionHeading(HeadingStatusEnum headingStatus)
        {
            switch (headingStatus)
            {
                // None is treated the same as OK, so a missing heading does not raise a warning on
                // the status line.
                case HeadingStatusEnum.OK:
                case HeadingStatusEnum.None:
                    return StatusLineCondition.OK;
                    
                case HeadingStatusEnum.Invalid:
                    return StatusLineCondition.NotOK;
                    

                default:
                    return StatusLineCondition.OK;
            }

        }



        /// <summary>
        /// Returns NotOK once the HDOP reaches or passes the limit. For example, with a limit of
        /// 2.0, an HDOP of 2.0 gives NotOK and 1.9 gives OK.
        /// </summary>
        public static StatusLineCondition GetStatusLineConditionHDOP(float hDop, float hDopLimit)
        {
            // Because the comparison is written as limit <= value, a NaN in either argument makes
            // it false, and the result is OK.
            if (hDopLimit <= hDop)
            {
                return StatusLineCondition.NotOK;
            }
            else
            {
                return StatusLineCondition.OK;
            }
        }

        /// <summary>
        /// Uses the same rule as the HDOP check: with a threshold of 0.5, an RMS of 0.5 or more
        /// gives NotOK and 0.49 gives OK.
        /// </summary>
        public static StatusLineCondition GetStatusLineConditionHeadingRMS(float headingRMS, float headingRMSThreshold)
        {
            if (headingRMSThreshold <= headingRMS)
            {
                return StatusLineCondition.NotOK;
            }
            else
            {
                return StatusLineCondition.OK;
            }

        }

        /// <summary>
        /// Takes the correction data age as text, in seconds, and grades it: more than 20 gives
        /// NotOK, more than 12 up to 20 gives Questionable, and 12 or less gives OK.
        /// </summary>
        public static StatusLineCondition GetStatusLineConditionGPS_CorrectionData(string timeInSeconds)
        {
            // Starts as NaN so that a failed conversion can be spotted below without a separate
            // flag.
            Single fCorrectionDataAge = float.NaN;
            try
            {
                // Any exception from the conversion is swallowed by the empty catch, which leaves
                // the value at NaN.
                fCorrectionDataAge = timeInSeconds.ToSingle();
            }
            catch { }


            // A text value that could not be converted is reported as NotOK rather than passed on
            // to the range checks.
            if (float.IsNaN(fCorrectionDataAge))
            {
                return StatusLineCondition.NotOK;
            }


            // The bounds are strict. 20 gives Questionable, 20.1 gives NotOK, 12 gives OK and 15
            // gives Questionable. Zero and negative ages fall through to OK.
            if (20f < fCorrectionDataAge)
            {
                return StatusLineCondition.NotOK;
            }
            else if (12f < fCorrectionDataAge)
            {
                return StatusLineCondition.Questionable;
            }
            else
            {
                return StatusLineCondition.OK;
            }
        }


        /// <summary>
        /// Returns NotOK once the position quality value reaches or passes the limit. For example,
        /// a limit of 0.1 with a value of 0.1 gives NotOK, and 0.05 gives OK.
        /// </summary>
        public static StatusLineCondition GetStatusLineConditionPositionQualityAnt(float positionQuality, float fPositionLimit)
        {

            if (fPositionLimit <= positionQuality)
            {
                return StatusLineCondition.NotOK;
            }
            else
            {
                return StatusLineCondition.OK;
            }

        }

        /// <summary>
        /// Only a fixed RTK solution counts as OK, while DGPS and float RTK are graded
        /// Questionable.
        /// </summary>
        public static StatusLineCondition GetStatusLineConditionFixQuality(FixQuality fixQuality)
        {

            switch (fixQuality)
            {
                case FixQuality.RealTimeKineMatic:
                    return StatusLineCondition.OK;
                    

                case FixQuality.DGPS:
                case FixQuality.Float_RTK:
                    return StatusLineCondition.Questionable;
                    

                // Invalid shares the default branch, so it and any fix quality not listed above
                // give NotOK.
                case FixQuality.Invalid:
                default:
                    return StatusLineCondition.NotOK;
                    
            }
        }

        /// <summary>
        /// Grades the satellite count with strict bounds. Nine or more gives OK, five to eight
        /// gives Questionable, and four or fewer, including zero and negative counts, gives NotOK.
        /// </summary>
        public static StatusLineCondition GetStatusLineConditionNumberOfSatellites(int numberOfSatellites)
        {

            if (8 < numberOfSatellites)
            {
                return StatusLineCondition.OK;
            }
            else if (4 < numberOfSatellites)
            {
                return StatusLineCondition.Questionable;
            }
            else
            {
                return StatusLineCondition.NotOK;
            }

        }
        #endregion //Get_StatusLineCondition

        /// <summary>
        /// Returns the NTRIP casters known for a country, each given as a display name, a host name
        /// or IP address, and a port held as a long. A new array is built on every call.
        /// </summary>
        public static NTRIPCasterStruct[] GetMountPointsFromCountry( AvailableCountrys availIncoming)
        {
     
            switch (availIncoming)
            {
                case AvailableCountrys.Norway:
                    // One host can appear in more than one entry with different ports, so a caster
                    // must be identified by host and port together, not by host alone.
                    return new NTRIPCasterStruct[] { 
                        new NTRIPCasterStruct("SATREF",             "cpos.kartverket.no",                       2101L), 
                        new NTRIPCasterStruct("DigPos",             "ntrip.caster.example",                     2101L), 
                        new NTRIPCasterStruct("SmartNet",           "smartnet.alrinor-geosystems.no",             7801L),
                        new NTRIPCasterStruct("Blinken",            "203.0.113.30",                             2101L),
                        new NTRIPCasterStruct("TopNET live Norway", "topnetlive.no",                            2101L) };
                    

                case AvailableCountrys.Germany:
                    return new NTRIPCasterStruct[] {
                        new NTRIPCasterStruct("AXIO-NET (GG)",      "caster.axio-net.eu",                    2101L),
                        new NTRIPCasterStruct("AXIO-NET (MSM)",     "caster.axio-net.eu",                    2102L),
                        new NTRIPCasterStruct("Hessen Agrar",       "www.sapos-he-ntrip.de",                 2102L),
                        new NTRIPCasterStruct("HxGN SmartNet (GG)", "de.nrtk.eu",                            7804L),
                        new NTRIPCasterStruct("HxGN SmartNet (MSM)","de.nrtk.eu",                            7805L),
                        new NTRIPCasterStruct("SAPOS BB",           "www.sapos-bb-ntrip.de",                 2101L),
                        new NTRIPCasterStruct("SAPOS BE",           "sapos-be-ntrip.de",                     2101L),
                        new NTRIPCasterStruct("SAPOS BW",           "www.sapos-bw-ntrip.de",                 2101L),
                        new NTRIPCasterStruct("SAPOS BY",           "sapos-by-ntrip.de",                     2101L),
                        new NTRIPCasterStruct("SAPOS HB+NI",        "www.sapos-ni-ntrip.de",                 2101L),
                        new NTRIPCasterStruct("SAPOS HE",           "www.sapos-he-ntrip.de",                 2101L),
                        new NTRIPCasterStruct("SAPOS HH+SH",        "www.sapos.geonord.de",                  2101L),
                        new NTRIPCasterStruct("SAPOS MV",           "www.sapos-mv-ntrip.de",                 2101L),
                        new NTRIPCasterStruct("SAPOS NW",           "www.sapos-nw-ntrip.de",                 2101L),
                        new NTRIPCasterStruct("SAPOS RP",           "sapos-ntrip.rlp.de",                    2101L),
                        new NTRIPCasterStruct("SAPOS SL",           "sapos-sl-ntrip.de",                     2101L),
                        new NTRIPCasterStruct("SAPOS SN",           "www.ntrip.sachsen.de",                  2101L),
                        new NTRIPCasterStruct("SAPOS ST",           "www.sapos-lsa-ntrip.de",                2101L),
                        new NTRIPCasterStruct("SAPOS TH",           "www.sapos-th-ntrip.de",                 2101L),
                        new NTRIPCasterStruct("TopNET live",        "topnetlive.no",                         2101L),
                        new NTRIPCasterStruct("Trimble VRS Now",    "www.vrsnow.de",                         2102L)};
                        

                case AvailableCountrys.Austria:
                    return new NTRIPCasterStruct[] {
                        new NTRIPCasterStruct("APOS",               "217.13.180.215",                          2101L),
                        new NTRIPCasterStruct("EPOSA",              "ntrip.eposa.at",                          2101L),
                        new NTRIPCasterStruct("HxGN SmartNet (GG)", "at.nrtk.eu",                              7802L),
                        new NTRIPCasterStruct("HxGN SmartNet (MSM)","at.nrtk.eu",                              7812L) };


                case AvailableCountrys.Finland:
                    return new NTRIPCasterStruct[] {
                        new NTRIPCasterStruct("Geotrans",           "www.trimnet.fi",                         9999L),
                        new NTRIPCasterStruct("SmartNet",           "fi.nrtk.eu",                              7801L) };


                case AvailableCountrys.Lithuania:
                    return new NTRIPCasterStruct[] {
                        new NTRIPCasterStruct("LITPOS",              "193.219.10.2",                           2101L),
                        new NTRIPCasterStruct("Spidernet",           "69.64.185.60",                           7801L) };


                case AvailableCountrys.Switzerland:
                    return new NTRIPCasterStruct[] {
                        new NTRIPCasterStruct("Swipos",              "www.swipos.ch",                          2101L) };



                case AvailableCountrys.Belgium:
                    return new NTRIPCasterStruct[] {
                        new NTRIPCasterStruct("RTK Premium",         "rtkpremium.com",                         2101L),
                        new NTRIPCasterStruct("Flepos",              "ntrip.flepos.be",                        2103L) };


                case AvailableCountrys.Holland:
                    return new NTRIPCasterStruct[] {
                        new NTRIPCasterStruct("RTK Premium",         "rtkpremium.com",                         2101L),
                        new NTRIPCasterStruct("MoveRTK",             "ntrip.movertk.nl",                       2101L) };


                case AvailableCountrys.Denmark:
                    return new NTRIPCasterStruct[] {
                        new NTRIPCasterStruct("Smartnet",            "dk.nrtk.eu",                             10300L),
                        new NTRIPCasterStruct("GPS net",             "vrs.gpsnet.dk",                          9002L) };


                case AvailableCountrys.Sweden:
                    return new NTRIPCasterStruct[] {
                        new NTRIPCasterStruct("SWEPOS",              "nrtk-swepos.lm.se",                      80L) };


                case AvailableCountrys.Iceland:
                    return new NTRIPCasterStruct[] {
                        new NTRIPCasterStruct("IceCORS",             "moe.lmi.is",                             2101L),
                        new NTRIPCasterStruct("IsmarNet",            "157.157.224.54",                         2103L),
                        new NTRIPCasterStruct("IsmarNet VRS",        "157.157.224.54",                         2104L),
                        new NTRIPCasterStruct("VerkNET",             "gps.vvv.is",                             2101L) };
   

                // Countries without a table, such as FaroeIslands here, get an empty array rather
                // than null, so callers can loop over the result without a null check.
                default:
                    return new NTRIPCasterStruct[] { };
            }
        }   

        /// <summary>
        /// Checks only the start of the sentence, case-sensitively, for the HDT sentence under the
        /// GN, GP or GL talker. Any text that begins with one of these prefixes matches, whatever
        /// follows it.
        /// </summary>
        public static bool IsHDT(string sIncoming)
        {

            // The three branches could be one condition joined by OR; the order does not matter
            // because at most one prefix can match.
            if (sIncoming.StartsWith("$GNHDT")) { return true; }
            else if (sIncoming.StartsWith("$GPHDT")) { return true; }
            else if (sIncoming.StartsWith("$GLHDT")) { return true; }
            else
            {
                return false;
            }

        }


        /// <summary>
        /// Returns the radio channel values held for a country as a new array of longs. The values
        /// are fixed constants and are not checked or computed here.
        /// </summary>
        public static long[] GetChannelsFromCountry(AvailableCountrys avail)
        {
            // Norway -> http://www.geotilsyn.no/kart-og-data/gnss/kanalplan_rtk-radio/

            switch (avail)
            {
                case AvailableCountrys.Norway:

                    return new long[]{419437500L,
                                      419462500L,
                                      419537500L,
                                      419562500L,
                                      440550000L,
                                      441000000L};
                    


                // FaroeIslands has a channel entry here but no caster entry in
                // GetMountPointsFromCountry, so the two tables do not cover the same countries.
                case AvailableCountrys.FaroeIslands:
                    return new long[] { 441250000L };
                    


                case AvailableCountrys.Iceland:
                    return new long[]{441150000L,
                                      441175000L,
                                      441200000L};
                    

                // Any country not listed, including ones that do have casters, such as Germany,
                // gets an empty array rather than null.
                default:
                    return new long[] { };
            }
        }

    }
}
