/*
 * Hands out fixed lists of candidate serial-port settings as new arrays through out parameters.
 * The lists are seven baud rates from 115200 down to 2400, one data-bit size of 8, the five Parity
 * modes, and three stop-bit choices (StopBits.None is not among them).
 */
using System.IO.Ports;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    internal static class Possible_SerialPortSettingsClass
	{
		/// <summary>
		/// Index 0 holds the fastest rate and the last index holds the slowest.
		/// </summary>
		internal static void iPossibleBaudRates(out int[] iPossibleBaudRatesToSet)
		{
			iPossibleBaudRatesToSet= new int[7];
			iPossibleBaudRatesToSet[0] = 115200;
			iPossibleBaudRatesToSet[1] = 57600;
			iPossibleBaudRatesToSet[2] = 38400;
			iPossibleBaudRatesToSet[3] = 19200;
			iPossibleBaudRatesToSet[4] = 9600;
			iPossibleBaudRatesToSet[5] = 4800;
			iPossibleBaudRatesToSet[6] = 2400;
		}

		internal static void iPossibleDataBits(out int[] iPossibleDataBitsToSet)
		{
			iPossibleDataBitsToSet = new int[1];
			iPossibleDataBitsToSet[0] = 8;
		}

		internal static void PossibleParity(out Parity[] PossibleParityToSet)
		{
			PossibleParityToSet = new Parity[5];
			PossibleParityToSet[0] = Parity.None;
			PossibleParityToSet[1] = Parity.Even;
			PossibleParityToSet[2] = Parity.Odd;
			PossibleParityToSet[3] = Parity.Space;
			PossibleParityToSet[4] = Parity.Mark;
		}

		internal static void PossibleStopBits(out StopBits[] PossibleStopBitsToSet)
		{
			PossibleStopBitsToSet = new StopBits[3];
			PossibleStopBitsToSet[0] = StopBits.One;
			PossibleStopBitsToSet[1] = StopBits.OnePointFive;
			PossibleStopBitsToSet[2] = StopBits.Two;
		}
	}
}
