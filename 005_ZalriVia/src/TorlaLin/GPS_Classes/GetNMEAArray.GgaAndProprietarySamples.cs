/*
 * Builds fixed arrays of GPS receiver sentences. These are standard NMEA GGA position lines paired
 * with HDT heading lines, proprietary PSSN HRP and PTPSR ATT attitude lines, PTNL PJK lines, and
 * NAVPOS/MAPRJ records. Every method builds a new string[] on each call, so a caller that changes
 * one result does not affect later calls. Some entries hold one sentence, while others pack two
 * sentences into one string split by a line break, which covers input where several sentences
 * arrive together. Checksums are written into the literals, except in the two PJK methods, which
 * compute them at runtime through ExtractGPSInformationClass.getChecksum.
 */
namespace TorlaLin.GPS_Classes
{
    public partial class GetNMEAArray
    {
        #region Methods
        /// <summary>
        /// Returns two entries: a single string with a GGA and an HRP sentence joined by '\n',
        /// followed by a null element, so code reading the array meets a null entry after the
        /// combined string.
        /// </summary>
        private string[] HRP_and_GGA_Sample1()
        {
            return new[]
                {
                    "$GPGGA,082536.00,5109.03238455,N,00501.92274976,E,4,11,1.0,19.11140,M,47.37524,M,2.0,0384*7D" +
                    "\n$PSSN,HRP,082536.00,210514,38.904,,-2.780,0.221,,0.625,11,2,0.717,W*03",
                    null
                };
        }

        /// <summary>
        /// Alternates GGA and PTPSR ATT sentences, with the same pair repeated verbatim twice; the
        /// ATT time stamp differs from the GGA one, so the two lines do not share an epoch.
        /// </summary>
        private string[] PTPSR_and_GGA()
        {
            return new[] { "$GPGGA,164433.00,5106.60583154,N,00241.67485092,E,4,16,0.7,48.94894,M,0.00000,M,1.0,0081*42",
                "$PTPSR,ATT,V,093750.50,232.280,-2.972,N,0.001,0.001*05",
                "$GPGGA,164433.00,5106.60583154,N,00241.67485092,E,4,16,0.7,48.94894,M,0.00000,M,1.0,0081*42",
                "$PTPSR,ATT,V,093750.50,232.280,-2.972,N,0.001,0.001*05" };
        }
        /// <summary>
        /// Same alternating layout as PTPSR_and_GGA, with a GNHDT heading line in place of the
        /// attitude sentence; its GN talker prefix differs from the GP prefix of the GGA line.
        /// </summary>
        private string[] HDT_and_GGA() //ONLY HDT! and GGA
        {
            return new[] { "$GPGGA,164433.00,5106.60583154,N,00241.67485092,E,4,16,0.7,48.94894,M,0.00000,M,1.0,0081*42",
                "$GNHDT,142.444,T*28",
                "$GPGGA,164433.00,5106.60583154,N,00241.67485092,E,4,16,0.7,48.94894,M,0.00000,M,1.0,0081*42",
                "$GNHDT,142.444,T*28"};                
        }

        /// <summary>
        /// Four epochs 0.1 s apart, each a GGA line followed by the HRP line with the same time
        /// stamp, so position and attitude can be matched by time; these GGA lines leave their last
        /// two fields empty.
        /// </summary>
        private string[] HRP_and_GGA_Sample2()
        {
            return new[]
                {
                    "$GPGGA,082516.20,5955.23875,N,01055.79012,E,1,10,1.1,245.75,M,40.51,M,,*6D",
                    "$PSSN,HRP,082516.20,100910,0.170,,-42.180,0.385,,0.000,00,0,0.000,W*06",
                    "$GPGGA,082516.30,5955.23873,N,01055.79016,E,1,10,1.1,245.74,M,40.51,M,,*6F",
                    "$PSSN,HRP,082516.30,100910,0.183,,-42.200,0.385,,0.000,00,0,0.000,W*00",
                    "$GPGGA,082516.40,5955.23872,N,01055.79020,E,1,10,1.1,245.73,M,40.51,M,,*6B",
                    "$PSSN,HRP,082516.40,100910,0.197,,-42.229,0.385,,0.000,00,0,0.000,W*09",
                    "$GPGGA,082516.50,5955.23871,N,01055.79023,E,1,10,1.1,245.72,M,40.51,M,,*6B",
                    "$PSSN,HRP,082516.50,100910,0.216,,-42.209,0.385,,0.000,00,0,0.000,W*00",
                };
        }

        /// <summary>
        /// Four identical GGA lines with no companion sentence, so the same epoch is delivered
        /// repeatedly.
        /// </summary>
        private string[] GGA_Sample1()
        {
            return new[]
                {
                    "$GPGGA,160405.25,5956.1203932,N,01053.1282728,E,4,14,0.83,114.5175,M,40.6491,M,1.2,0206*77",
                    "$GPGGA,160405.25,5956.1203932,N,01053.1282728,E,4,14,0.83,114.5175,M,40.6491,M,1.2,0206*77",
                    "$GPGGA,160405.25,5956.1203932,N,01053.1282728,E,4,14,0.83,114.5175,M,40.6491,M,1.2,0206*77",
                    "$GPGGA,160405.25,5956.1203932,N,01053.1282728,E,4,14,0.83,114.5175,M,40.6491,M,1.2,0206*77"
                };
        }

        /// <summary>
        /// The HRP lines leave their attitude fields empty (runs of commas), so only the GGA half
        /// of each epoch carries values; the blank lines inside the array are layout only.
        /// </summary>
        private string[] HRP_and_GGA_Sample3()
        {
            return new[]
                {
                    "$GPGGA,084610.90,5955.76780,N,01052.00407,E,1,14,0.8,163.16,M,40.58,M,,*6E",
                    "$PSSN,HRP,084610.90,230910,,,,,,,00,0,0.000,W*14",

                    "$GPGGA,084611.00,5955.76782,N,01052.00407,E,1,14,0.8,163.16,M,40.58,M,,*64",
                    "$PSSN,HRP,084611.00,230910,,,,,,,00,0,0.000,W*1C",

                    "$GPGGA,084611.10,5955.76783,N,01052.00407,E,1,14,0.8,163.16,M,40.58,M,,*64",
                    "$PSSN,HRP,084611.10,230910,,,,,,,00,0,0.000,W*1D",

                    "$GPGGA,084611.20,5955.76783,N,01052.00406,E,1,14,0.8,163.17,M,40.58,M,,*67",
                    "$PSSN,HRP,084611.20,230910,,,,,,,00,0,0.000,W*1E"
                };
        }

        /// <summary>
        /// One element holding GGA then HRP, separated by "\r\n", with a space before the line
        /// break and another before "$PSSN", so splitting has to handle CR characters and
        /// surrounding spaces.
        /// </summary>
        private string[] HRP_and_GGA_Sample4()
        {
            return new[] { "$GPGGA,125559.00,5157.48219178,N,00514.34028568,E,4,08,1.0,3.72396,M,47.16,M,0.0,0000*77 \r\n" +
                                           " $PSSN,HRP,125559.00,230511,338.613,,0.441,0.000,,0.002,08,2,0.0,W*11" };
        }

        /// <summary>
        /// Same first epoch as Sample4, but as four separate entries covering two epochs one second
        /// apart, 125559.00 and 125600.00.
        /// </summary>
        private string[] HRP_and_GGA_Sample5()
        {
            return new[] { "$GPGGA,125559.00,5157.48219178,N,00514.34028568,E,4,08,1.0,3.72396,M,47.16,M,0.0,0000*77",
            "$PSSN,HRP,125559.00,230511,338.613,,0.441,0.000,,0.002,08,2,0.0,W*11",

                               "$GPGGA,125600.00,5157.48219098,N,00514.34028513,E,4,08,1.0,3.72345,M,47.16,M,0.0,0000*75",
            "$PSSN,HRP,125600.00,230511,338.636,,0.619,0.000,,0.002,08,2,0.0,W*16"
            };
        }

        /// <summary>
        /// NAVPOS and MAPRJ records carry no leading '$' and end in '@' plus two characters instead
        /// of the '*' form. MAPRJ lines arrive 0.1 s apart, two at a time, between pairs of NAVPOS
        /// lines, so the two record types do not strictly alternate.
        /// </summary>
        private string[] NP_and_MP_Sample1()
        {
            return new[]
                {               
                              "NP0B4,NAVPOS,V,154026.70,0,RR,{10,05},USER,N59o12'36.035530\",E010o53'26.589386\",+00046.0817,V,+040.6820,0.75,1.21,0.008,0.013,0.1021,-0.1617,145.723,V,145.706,0.109,0.176,100.00,001,@B9",
                              "MP047,MAPRJ,V,154026.80,0,V,TM,00,+6564967.4810,+607954.6735,+00046.0820,@E1",
                              "MP047,MAPRJ,V,154026.90,0,V,TM,00,+6564967.4772,+607954.6728,+00046.0811,@0E",
                              "NP0B4,NAVPOS,V,154026.80,0,RR,{10,05},USER,N59o12'36.035590\",E010o53'26.589372\",+00046.0820,V,+040.6820,0.75,1.21,0.008,0.013,0.1037,+0.0526,346.125,V,346.108,0.110,0.178,100.00,001,@E9",
                              "NP0B4,NAVPOS,V,154026.90,0,RR,{10,05},USER,N59o12'36.035468\",E010o53'26.589327\",+00046.0811,V,+040.6820,0.75,1.21,0.009,0.013,0.2483,-0.0558,187.958,V,187.941,0.111,0.179,100.00,001,@9F",
                              "MP047,MAPRJ,V,154027.00,0,V,TM,00,+6564967.4776,+607954.6733,+00046.0783,@18",
                              "MP047,MAPRJ,V,154027.10,0,V,TM,00,+6564967.4816,+607954.6756,+00046.0857,@83",
                              "NP0B4,NAVPOS,V,154027.00,0,RR,{10,05},USER,N59o12'36.035483\",E010o53'26.589356\",+00046.0783,V,+040.6820,0.75,1.21,0.009,0.013,0.0920,-0.1366,025.150,V,025.133,0.112,0.180,100.00,000,@0C",
                              "NP0B4,NAVPOS,V,154027.10,0,RR,{10,05},USER,N59o12'36.035610\",E010o53'26.589506\",+00046.0857,V,+040.6820,0.75,1.21,0.008,0.012,0.1609,+0.0592,016.246,V,016.229,0.104,0.168,100.00,000,@F2",
                              "MP047,MAPRJ,V,154027.20,0,V,TM,00,+6564967.4802,+607954.6738,+00046.0845,@8B",
                              "MP047,MAPRJ,V,154027.30,0,V,TM,00,+6564967.4791,+607954.6755,+00046.0852,@DD",
                              "NP0B4,NAVPOS,V,154027.20,0,RR,{10,05},USER,N59o12'36.035565\",E010o53'26.589390\",+00046.0845,V,+040.6820,0.75,1.21,0.008,0.012,0.1815,-0.0686,219.731,V,219.713,0.105,0.170,100.00,000,@EC",
                              "NP0B4,NAVPOS,V,154027.30,0,RR,{10,05},USER,N59o12'36.035528\",E010o53'26.589497\",+00046.0852,V,+040.6820,0.75,1.21,0.008,0.012,0.1339,+0.0573,110.362,V,110.345,0.106,0.171,100.00,000,@F1",
                              "MP047,MAPRJ,V,154027.40,0,V,TM,00,+6564967.4800,+607954.6748,+00046.0807,@12",
                              "MP047,MAPRJ,V,154027.50,0,V,TM,00,+6564967.4811,+607954.6746,+00046.0797,@A5",
                              "NP0B4,NAVPOS,V,154027.40,0,RR,{10,05},USER,N59o12'36.035558\",E010o53'26.589454\",+00046.0807,V,+040.6820,0.75,1.21,0.008,0.013,0.0914,-0.2565,313.849,V,313.831,0.107,0.172,100.00,001,@F4",
                              "NP0B4,NAVPOS,V,154027.50,0,RR,{10,05},USER,N59o12'36.035592\",E010o53'26.589447\",+00046.0797,V,+040.6820,0.75,1.21,0.008,0.013,0.0313,+0.0246,012.363,V,012.345,0.108,0.174,100.00,001,@72",
                              "MP047,MAPRJ,V,154027.60,0,V,TM,00,+6564967.4815,+607954.6758,+00046.0854,@DF",
                              "MP047,MAPRJ,V,154027.70,0,V,TM,00,+6564967.4831,+607954.6760,+00046.0842,@56",
                              "NP0B4,NAVPOS,V,154027.60,0,RR,{10,05},USER,N59o12'36.035606\",E010o53'26.589523\",+00046.0854,V,+040.6820,0.75,1.21,0.008,0.013,0.0684,+0.3249,094.051,V,094.033,0.108,0.175,100.00,001,@85"
                };
        }

        /// <summary>
        /// The first four records of NP_and_MP_Sample1, packed two per element with '\n'; the first
        /// string has NAVPOS before MAPRJ and the second the reverse.
        /// </summary>
        private string[] NP_and_MP_Sample2()
        {
            return new[]
                {
                    "NP0B4,NAVPOS,V,154026.70,0,RR,{10,05},USER,N59o12'36.035530\",E010o53'26.589386\",+00046.0817,V,+040.6820,0.75,1.21,0.008,0.013,0.1021,-0.1617,145.723,V,145.706,0.109,0.176,100.00,001,@B9\nMP047,MAPRJ,V,154026.80,0,V,TM,00,+6564967.4810,+607954.6735,+00046.0820,@E1",
                    "MP047,MAPRJ,V,154026.90,0,V,TM,00,+6564967.4772,+607954.6728,+00046.0811,@0E\nNP0B4,NAVPOS,V,154026.80,0,RR,{10,05},USER,N59o12'36.035590\",E010o53'26.589372\",+00046.0820,V,+040.6820,0.75,1.21,0.008,0.013,0.1037,+0.0526,346.125,V,346.108,0.110,0.178,100.00,001,@E9"
                };
        }

        private string[] PJK_and_HDT_Sample1()
        {
            // A starts with one empty entry that is overwritten below, so the result has exactly
            // one element.
            string[] A = new[] { "" };
            // Both literals end in '*' with no checksum digits; getChecksum is passed the text
            // including the '*', and its result is appended right after it.
            string PJK = "$PTNL,PJK,010717.00,081702,+732646.511,N,+1731051.091,E,1,05,2.7,EHT-28.345,M*",
              HDT = "$GPHDT,123.456,T*";
            HDT = HDT + ExtractGPSInformationClass.getChecksum(HDT);
            PJK = PJK + ExtractGPSInformationClass.getChecksum(PJK);
            // Joins PJK and HDT with '\n' into one element, giving a two-sentence string like the
            // combined GGA samples.
            A[0] = PJK + "\n" + HDT;
            return A;
        }

        private string[] PJK_Sample1()
        {
            // Same PJK construction as PJK_and_HDT_Sample1, without the heading line, so the
            // single element holds one sentence.
            string[] A = new[] { "" };
            string PJK = "$PTNL,PJK,010717.00,081702,+732646.511,N,+1731051.091,E,1,05,2.7,EHT-28.345,M*";
            PJK = PJK + ExtractGPSInformationClass.getChecksum(PJK);
            A[0] = PJK;
            return A;
        }

        /// <summary>
        /// Instance flag that starts true; being declared in this part of the partial class, it is
        /// shared with every other part of GetNMEAArray.
        /// </summary>
        private bool bOnlyFirstPartWhenExcavatorIsNotMoving = true;
        #endregion Methods
    }
}
