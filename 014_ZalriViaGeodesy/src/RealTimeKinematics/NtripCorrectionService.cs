/*
 * Defines a correction service on CorrectionServiceCore with a fixed 15-second timeout and two
 * independent string translation tables. Each table method compares its input in order with a
 * fixed list of d.gk values and returns the paired d.gk value for the first match, or the input
 * unchanged when nothing matches.
 */
using System;

namespace ZalriVia.Geodesy.RealTimeKinematics
{
	internal sealed class NtripCorrectionService : CorrectionServiceCore
	{
		private static readonly TimeSpan VersionTimeout = TimeSpan.FromSeconds(15);

		/// <summary>
		/// Sixteen pairs are checked from top to bottom and the first equal entry wins, so
		/// reordering the checks changes a result only if a key appears twice.
		/// </summary>
		private static string MapName(string name)
		{
			if (name == d.gk(-88284701))
			{
				return d.gk(-88284517);
			}
			if (name == d.gk(-88284687))
			{
				return d.gk(-88284526);
			}
			if (name == d.gk(-88284796))
			{
				return d.gk(-88284503);
			}
			if (name == d.gk(-88284756))
			{
				return d.gk(-88284512);
			}
			if (name == d.gk(-88284737))
			{
				return d.gk(-88284489);
			}
			if (name == d.gk(-88284750))
			{
				return d.gk(-88284338);
			}
			if (name == d.gk(-88284603))
			{
				return d.gk(-88284347);
			}
			if (name == d.gk(-88284585))
			{
				return d.gk(-88284324);
			}
			if (name == d.gk(-88284550))
			{
				return d.gk(-88284333);
			}
			if (name == d.gk(-88284666))
			{
				return d.gk(-88284310);
			}
			if (name == d.gk(-88284628))
			{
				return d.gk(-88284319);
			}
			if (name == d.gk(-88284618))
			{
				return d.gk(-88284296);
			}
			if (name == d.gk(-88284451))
			{
				return d.gk(-88284401);
			}
			if (name == d.gk(-88284434))
			{
				return d.gk(-88284410);
			}
			if (name == d.gk(-88284448))
			{
				return d.gk(-88284387);
			}
			if (name == d.gk(-88284533))
			{
				return d.gk(-88284396);
			}
			// Unknown names pass through as given, so callers can run any name through this
			// without checking it first.
			return name;
		}

		/// <summary>
		/// Uses the same pattern over its own eleven pairs, and a name that MapName translates need
		/// not appear here.
		/// </summary>
		private static string MapAlias(string name)
		{
			if (name == d.gk(-88284373))
			{
				return d.gk(-88302510);
			}
			if (name == d.gk(-88284353))
			{
				return d.gk(-88302487);
			}
			if (name == d.gk(-88284209))
			{
				return d.gk(-88302496);
			}
			if (name == d.gk(-88284199))
			{
				return d.gk(-88302473);
			}
			if (name == d.gk(-88284182))
			{
				return d.gk(-88302578);
			}
			if (name == d.gk(-88284161))
			{
				return d.gk(-88302587);
			}
			if (name == d.gk(-88284176))
			{
				return d.gk(-88302564);
			}
			if (name == d.gk(-88284264))
			{
				return d.gk(-88289236);
			}
			if (name == d.gk(-88284248))
			{
				return d.gk(-88302573);
			}
			if (name == d.gk(-88302515))
			{
				return d.gk(-88302550);
			}
			if (name == d.gk(-88302498))
			{
				return d.gk(-88302559);
			}
			return name;
		}
	}
}
