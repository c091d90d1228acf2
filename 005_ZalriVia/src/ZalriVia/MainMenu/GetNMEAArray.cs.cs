/*
 * Supplies canned GPS receiver output as string arrays: each private method returns a fixed set of
 * NMEA-style sentences, either one sentence per element or several sentences joined by line breaks
 * inside one element. The samples differ in two ways. One is the sentence mix: GGA paired with
 * HRP, ATT, HDT or PJK lines, GGA alone, or NP/MP records. The other is how the sentences are
 * split across elements, which gives a parser each framing it may meet. The methods share no state
 * and can be called in any order; only the two PJK samples build their strings at run time, by
 * appending the output of ExtractGPSInformationClass.getChecksum.
 */
using ZalriVia;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using ErrorLogging;

namespace ZalriVia.MainMenu
{
    partial class GetNMEAArray
    {

        bool bOnlyFirstPartWhenExcavatorIsNotMoving = true;

        private string [] HRP_and_GGA_Sample1()
        {
            // Element 0 holds a GGA sentence and an HRP sentence in one string, separated by a
            // bare "\n", so a consumer has to split on line breaks itself to reach both.
            string[] arrayOfGPSinformation = new string[2];

            arrayOfGPSinformation[0] = "$GPGGA,082536.00,5109.03238455,N,00501.92274976,E,4,11,1.0,19.11140,M,47.37524,M,2.0,0384*7D\n$PSSN,HRP,082536.00,210514,38.904,,-2.780,0.221,,0.625,11,2,0.717,W*03";
            arrayOfGPSinformation[0] = "$GPGGA,082536.00,5109.03238455,N,00501.92274976,E,4,11,1.0,19.11140,M,47.37524,M,2.0,0384*7D\n$PSSN,HRP,082536.00,210514,38.904,,-2.780,0.221,,0.625,11,2,0.717,W*03";

            return arrayOfGPSinformation;
        }

        private string [] PTPSR_and_GGA()
        {
            // Four elements, one sentence each, alternating GGA and ATT; the same pair appears
            // twice, so consecutive pairs carry identical readings.
            return  new string []{
            "$GPGGA,164433.00,5106.60583154,N,00241.67485092,E,4,16,0.7,48.94894,M,0.00000,M,1.0,0081*42",
            "$PTPSR,ATT,V,093750.50,232.280,-2.972,N,0.001,0.001*05",
            "$GPGGA,164433.00,5106.60583154,N,00241.67485092,E,4,16,0.7,48.94894,M,0.00000,M,1.0,0081*42",
            "$PTPSR,ATT,V,093750.50,232.280,-2.972,N,0.001,0.001*05",};
        }


        private string [] HDT_and_GGA()
        {
            // Same layout as PTPSR_and_GGA: four single-sentence elements alternating GGA and a
            // heading sentence, with the pair repeated unchanged.
            return new string[] {
            "$GPGGA,164433.00,5106.60583154,N,00241.67485092,E,4,16,0.7,48.94894,M,0.00000,M,1.0,0081*42",
            "$GNHDT,142.444,T*28",
            "$GPGGA,164433.00,5106.60583154,N,00241.67485092,E,4,16,0.7,48.94894,M,0.00000,M,1.0,0081*42",
            "$GNHDT,142.444,T*28"};
        }
        /// <summary>
        /// Four GGA/HRP pairs, one sentence per element; each HRP carries the same time field as
        /// the GGA before it, and that field steps by 0.1 from pair to pair (082516.20, .30, .40,
        /// .50), giving a short changing sequence rather than repeated identical fixes.
        /// </summary>
        private string [] HRP_and_GGA_Sample2()
        {
            return new string[] {
            "$GPGGA,082516.20,5955.23875,N,01055.79012,E,1,10,1.1,245.75,M,40.51,M,,*6D",
            "$PSSN,HRP,082516.20,100910,0.170,,-42.180,0.385,,0.000,00,0,0.000,W*06",
            "$GPGGA,082516.30,5955.23873,N,01055.79016,E,1,10,1.1,245.74,M,40.51,M,,*6F",
            "$PSSN,HRP,082516.30,100910,0.183,,-42.200,0.385,,0.000,00,0,0.000,W*00",
            "$GPGGA,082516.40,5955.23872,N,01055.79020,E,1,10,1.1,245.73,M,40.51,M,,*6B",
            "$PSSN,HRP,082516.40,100910,0.197,,-42.229,0.385,,0.000,00,0,0.000,W*09",
            "$GPGGA,082516.50,5955.23871,N,01055.79023,E,1,10,1.1,245.72,M,40.51,M,,*6B",
            "$PSSN,HRP,082516.50,100910,0.216,,-42.209,0.385,,0.000,00,0,0.000,W*00"};
        }
        private string [] GGA_Sample1()
        {
            // Four identical GGA sentences and no second sentence type, for input that carries
            // position only.
            return new string[] {
            "$GPGGA,160405.25,5956.1203932,N,01053.1282728,E,4,14,0.83,114.5175,M,40.6491,M,1.2,0206*74",
            "$GPGGA,160405.25,5956.1203932,N,01053.1282728,E,4,14,0.83,114.5175,M,40.6491,M,1.2,0206*74",
            "$GPGGA,160405.25,5956.1203932,N,01053.1282728,E,4,14,0.83,114.5175,M,40.6491,M,1.2,0206*74",
            "$GPGGA,160405.25,5956.1203932,N,01053.1282728,E,4,14,0.83,114.5175,M,40.6491,M,1.2,0206*74"};
        }
        /// <summary>
        /// Same shape as HRP_and_GGA_Sample2, but every HRP sentence has its value fields left
        /// empty (runs of consecutive commas), exercising blank fields between populated ones.
        /// </summary>
        private string [] HRP_and_GGA_Sample3()
        {
            return new string[] {
            "$GPGGA,084610.90,5955.76780,N,01052.00407,E,1,14,0.8,163.16,M,40.58,M,,*6E",
            "$PSSN,HRP,084610.90,230910,,,,,,,00,0,0.000,W*14",
            "$GPGGA,084611.00,5955.76782,N,01052.00407,E,1,14,0.8,163.16,M,40.58,M,,*64",
            "$PSSN,HRP,084611.00,230910,,,,,,,00,0,0.000,W*1C",
            "$GPGGA,084611.10,5955.76783,N,01052.00407,E,1,14,0.8,163.16,M,40.58,M,,*64",
            "$PSSN,HRP,084611.10,230910,,,,,,,00,0,0.000,W*1D",
            "$GPGGA,084611.20,5955.76783,N,01052.00406,E,1,14,0.8,163.17,M,40.58,M,,*67",
            "$PSSN,HRP,084611.20,230910,,,,,,,00,0,0.000,W*1E"};
        }
        private string [] HRP_and_GGA_Sample4()
        {
            // A single element holding GGA and HRP separated by "\r\n" with a space on each side,
            // so splitting on line breaks leaves a trailing space on the first sentence and a
            // leading space on the second.
            return new string[] {"$GPGGA,125559.00,5157.48219178,N,00514.34028568,E,4,08,1.0,3.72396,M,47.16,M,0.0,0000*77 \r\n $PSSN,HRP,125559.00,230511,338.613,,0.441,0.000,,0.002,08,2,0.0,W*11"};
        }

        /// <summary>
        /// The first pair matches HRP_and_GGA_Sample4, but here each sentence is its own element
        /// with no surrounding whitespace, followed by a second pair whose time field is 125600.00.
        /// </summary>
        private string [] HRP_and_GGA_Sample5()
        {
            return new string[] {
            "$GPGGA,125559.00,5157.48219178,N,00514.34028568,E,4,08,1.0,3.72396,M,47.16,M,0.0,0000*77",
            "$PSSN,HRP,125559.00,230511,338.613,,0.441,0.000,,0.002,08,2,0.0,W*11",
            "$GPGGA,125600.00,5157.48219098,N,00514.34028513,E,4,08,1.0,3.72345,M,47.16,M,0.0,0000*75",
            "$PSSN,HRP,125600.00,230511,338.636,,0.619,0.000,,0.002,08,2,0.0,W*16"
            };
        }
        private string [] NP_and_MP_Sample1()
        {
            // All twenty slots are filled by the indexed assignments below; because several
            // indices are written out of sequence, the returned order runs NP, MP, MP, NP, NP, MP,
            // MP, NP and so on, so neighbouring elements do not strictly alternate NP then MP.
            string[] arrayOfGPSinformation = new string[20];
            arrayOfGPSinformation[0] = "NP0B4,NAVPOS,V,154026.70,0,RR,{10,05},USER,N59o12'36.035530\",E010o53'26.589386\",+00046.0817,V,+040.6820,0.75,1.21,0.008,0.013,0.1021,-0.1617,145.723,V,145.706,0.109,0.176,100.00,001,@B9";
            arrayOfGPSinformation[1] = "MP047,MAPRJ,V,154026.80,0,V,TM,00,+6564967.4810,+607954.6735,+00046.0820,@E1";
            // Written to index 3 before index 2 is set; the array position, not the statement
            // order, decides where each record ends up.
            arrayOfGPSinformation[3] = "NP0B4,NAVPOS,V,154026.80,0,RR,{10,05},USER,N59o12'36.035590\",E010o53'26.589372\",+00046.0820,V,+040.6820,0.75,1.21,0.008,0.013,0.1037,+0.0526,346.125,V,346.108,0.110,0.178,100.00,001,@E9";
            arrayOfGPSinformation[2] = "MP047,MAPRJ,V,154026.90,0,V,TM,00,+6564967.4772,+607954.6728,+00046.0811,@0E";
            arrayOfGPSinformation[4] = "NP0B4,NAVPOS,V,154026.90,0,RR,{10,05},USER,N59o12'36.035468\",E010o53'26.589327\",+00046.0811,V,+040.6820,0.75,1.21,0.009,0.013,0.2483,-0.0558,187.958,V,187.941,0.111,0.179,100.00,001,@9F";
            arrayOfGPSinformation[5] = "MP047,MAPRJ,V,154027.00,0,V,TM,00,+6564967.4776,+607954.6733,+00046.0783,@18";
            arrayOfGPSinformation[7] = "NP0B4,NAVPOS,V,154027.00,0,RR,{10,05},USER,N59o12'36.035483\",E010o53'26.589356\",+00046.0783,V,+040.6820,0.75,1.21,0.009,0.013,0.0920,-0.1366,025.150,V,025.133,0.112,0.180,100.00,000,@0C";
            arrayOfGPSinformation[6] = "MP047,MAPRJ,V,154027.10,0,V,TM,00,+6564967.4816,+607954.6756,+00046.0857,@83";
            arrayOfGPSinformation[8] = "NP0B4,NAVPOS,V,154027.10,0,RR,{10,05},USER,N59o12'36.035610\",E010o53'26.589506\",+00046.0857,V,+040.6820,0.75,1.21,0.008,0.012,0.1609,+0.0592,016.246,V,016.229,0.104,0.168,100.00,000,@F2";
            arrayOfGPSinformation[9] = "MP047,MAPRJ,V,154027.20,0,V,TM,00,+6564967.4802,+607954.6738,+00046.0845,@8B";
            arrayOfGPSinformation[11] = "NP0B4,NAVPOS,V,154027.20,0,RR,{10,05},USER,N59o12'36.035565\",E010o53'26.589390\",+00046.0845,V,+040.6820,0.75,1.21,0.008,0.012,0.1815,-0.0686,219.731,V,219.713,0.105,0.170,100.00,000,@EC";
            arrayOfGPSinformation[10] = "MP047,MAPRJ,V,154027.30,0,V,TM,00,+6564967.4791,+607954.6755,+00046.0852,@DD";
            arrayOfGPSinformation[12] = "NP0B4,NAVPOS,V,154027.30,0,RR,{10,05},USER,N59o12'36.035528\",E010o53'26.589497\",+00046.0852,V,+040.6820,0.75,1.21,0.008,0.012,0.1339,+0.0573,110.362,V,110.345,0.106,0.171,100.00,000,@F1";
            arrayOfGPSinformation[13] = "MP047,MAPRJ,V,154027.40,0,V,TM,00,+6564967.4800,+607954.6748,+00046.0807,@12";
            arrayOfGPSinformation[15] = "NP0B4,NAVPOS,V,154027.40,0,RR,{10,05},USER,N59o12'36.035558\",E010o53'26.589454\",+00046.0807,V,+040.6820,0.75,1.21,0.008,0.013,0.0914,-0.2565,313.849,V,313.831,0.107,0.172,100.00,001,@F4";
            arrayOfGPSinformation[14] = "MP047,MAPRJ,V,154027.50,0,V,TM,00,+6564967.4811,+607954.6746,+00046.0797,@A5";
            arrayOfGPSinformation[16] = "NP0B4,NAVPOS,V,154027.50,0,RR,{10,05},USER,N59o12'36.035592\",E010o53'26.589447\",+00046.0797,V,+040.6820,0.75,1.21,0.008,0.013,0.0313,+0.0246,012.363,V,012.345,0.108,0.174,100.00,001,@72";
            arrayOfGPSinformation[17] = "MP047,MAPRJ,V,154027.60,0,V,TM,00,+6564967.4815,+607954.6758,+00046.0854,@DF";
            arrayOfGPSinformation[19] = "NP0B4,NAVPOS,V,154027.60,0,RR,{10,05},USER,N59o12'36.035606\",E010o53'26.589523\",+00046.0854,V,+040.6820,0.75,1.21,0.008,0.013,0.0684,+0.3249,094.051,V,094.033,0.108,0.175,100.00,001,@85";
            arrayOfGPSinformation[18] = "MP047,MAPRJ,V,154027.70,0,V,TM,00,+6564967.4831,+607954.6760,+00046.0842,@56";
            return arrayOfGPSinformation;
        }

        private string [] NP_and_MP_Sample2()
        {
            // Two elements, each joining an NP and an MP record with "\n"; the first has NP before
            // MP and the second MP before NP, so the record type that opens an element varies.
            return new string[] {"NP0B4,NAVPOS,V,154026.70,0,RR,{10,05},USER,N59o12'36.035530\",E010o53'26.589386\",+00046.0817,V,+040.6820,0.75,1.21,0.008,0.013,0.1021,-0.1617,145.723,V,145.706,0.109,0.176,100.00,001,@B9\nMP047,MAPRJ,V,154026.80,0,V,TM,00,+6564967.4810,+607954.6735,+00046.0820,@E1",
                                "MP047,MAPRJ,V,154026.90,0,V,TM,00,+6564967.4772,+607954.6728,+00046.0811,@0E\nNP0B4,NAVPOS,V,154026.80,0,RR,{10,05},USER,N59o12'36.035590\",E010o53'26.589372\",+00046.0820,V,+040.6820,0.75,1.21,0.008,0.013,0.1037,+0.0526,346.125,V,346.108,0.110,0.178,100.00,001,@E9"};
        }


        /// <summary>
        /// Builds its single element at run time instead of holding a fixed literal like most
        /// samples above.
        /// </summary>
        private string [] PJK_and_HDT_Sample1()
        {
            string[] arrayOfGPSinformation = new string[1];

            string stringHDT = "$GPHDT,123.456,T*";
            // Each string is written ending in '*', and the getChecksum result for that whole
            // string, '*' included, is appended after it.
            stringHDT = stringHDT + ExtractGPSInformationClass.getChecksum(stringHDT);

            string PJK_String = "$PTNL,PJK,010717.00,081702,+732646.511,N,+1731051.091,E,1,05,2.7,EHT-28.345,M*";
            PJK_String = PJK_String + ExtractGPSInformationClass.getChecksum(PJK_String);

            // PJK comes first and HDT second, joined by a bare "\n" into the one slot.
            arrayOfGPSinformation[0] = PJK_String + "\n" + stringHDT;

            return arrayOfGPSinformation;
        }

        private string [] PJK_Sample1()
        {
            // Same PJK string and checksum step as PJK_and_HDT_Sample1, returned alone in a
            // one-element array.
            string[] arrayOfGPSinformation = new string[1];

            string PJK_String = "$PTNL,PJK,010717.00,081702,+732646.511,N,+1731051.091,E,1,05,2.7,EHT-28.345,M*";
            PJK_String = PJK_String + ExtractGPSInformationClass.getChecksum(PJK_String);

            arrayOfGPSinformation[0] = PJK_String;

            return arrayOfGPSinformation;
        }
    }
}
