/*
 * Supplies the fixed choices offered for serial port settings; each method fills a new array
 * through its out parameter, in display order.
 */
using System.IO.Ports;

namespace TorlaLin.GPS_Classes
{
    public static class Possible_SerialPortSettingsClass
    {
        /// <summary>
        /// Seven baud rates, from 115200 down to 2400.
        /// </summary>
        public static void iPossibleBaudRates(out int [] iPossibleBaudRatesToSet)
        {
            iPossibleBaudRatesToSet = new int[7];
            iPossibleBaudRatesToSet[0] = 115200;
            iPossibleBaudRatesToSet[1] = 57600;
            iPossibleBaudRatesToSet[2] = 38400;
            iPossibleBaudRatesToSet[3] = 19200;
            iPossibleBaudRatesToSet[4] = 9600;
            iPossibleBaudRatesToSet[5] = 4800;
            iPossibleBaudRatesToSet[6] = 2400;
        }




        /// <summary>
        /// Eight data bits is the only choice.
        /// </summary>
        public static void iPossibleDataBits(out int []iPossibleDataBitsToSet)
        {
            iPossibleDataBitsToSet = new int[1];
            iPossibleDataBitsToSet[0] = 8;
        }

        /// <summary>
        /// All five Parity values, with None first.
        /// </summary>
        public static void PossibleParity(out Parity[]PossibleParityToSet)
        {
            PossibleParityToSet = new Parity[5];
            PossibleParityToSet[0] = Parity.None;
            PossibleParityToSet[1] = Parity.Even;
            PossibleParityToSet[2] = Parity.Odd;
            PossibleParityToSet[3] = Parity.Space;
            PossibleParityToSet[4] = Parity.Mark;
           
        }

        /// <summary>
        /// Every StopBits value except None.
        /// </summary>
        public static void PossibleStopBits(out StopBits[]PossibleStopBitsToSet)
        {
            PossibleStopBitsToSet = new StopBits[3];
            PossibleStopBitsToSet[0] = StopBits.One;
            PossibleStopBitsToSet[1] = StopBits.OnePointFive;
            PossibleStopBitsToSet[2] = StopBits.Two;
        }
        
    }
}
