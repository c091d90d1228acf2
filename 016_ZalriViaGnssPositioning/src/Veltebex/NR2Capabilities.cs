/*
 * Holds what an instrument reports it can do. The internal constructor takes the SBF block list,
 * output intervals, constellations, WiFi channels and cellular standards, and the struct exposes
 * them read-only. Only the cellular standards are reshaped: each read turns them into a fresh
 * dictionary of display labels. Equality and hashing combine the five stored collections member by
 * member.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.GnssPositioning.Veltebex
{
	/// <summary>
	/// Identifies an instrument's capabilities.
	/// </summary>
	public readonly struct NR2Capabilities : IEquatable<NR2Capabilities>
	{
		/// <summary>
		/// Kept as a raw array so CellularStandards can rebuild its label dictionary from it on
		/// every read.
		/// </summary>
		private readonly NR2CellularStandard[] cellularStandards;


		/// <summary>
		/// The arrays and dictionary are stored as given, not copied, so later changes the caller
		/// makes to them show through the properties.
		/// </summary>
		internal NR2Capabilities(SbfBlock[] sbfBlocks, IDictionary<OutputInterval, string> sbfOutputIntervals, GnssConstellation[] constellations, byte[] wifiChannels, NR2CellularStandard[] cellularStandards)
		{
			SbfBlocks = sbfBlocks;
			SbfOutputIntervals = sbfOutputIntervals;
			Constellations = constellations;
			WifiChannels = wifiChannels;
			this.cellularStandards = cellularStandards;
		}


		/// <summary>
		/// Gets supported constellations.
		/// </summary>
		public ICollection<GnssConstellation> Constellations { get; }

		/// <summary>
		/// Gets supported SBF output messages.
		/// </summary>
		public ICollection<SbfBlock> SbfBlocks { get; }

		/// <summary>
		/// Gets the supported output intervals for SBF messages.
		/// </summary>
		public IDictionary<OutputInterval, string> SbfOutputIntervals { get; }

		/// <summary>
		/// Gets the supported WiFi Access Point bands.
		/// </summary>
		public ICollection<byte> WifiChannels { get; }

		/// <summary>
		/// Gets the supported cellular standards.
		/// </summary>
		public IDictionary<NR2CellularStandard, string> CellularStandards
		{
			get
			{
				Dictionary<NR2CellularStandard, string> standards = new Dictionary<NR2CellularStandard, string>();

				// For {Standard3G, Standard4G} this yields Standard3G→"3G" and Standard4G→"4G".
				// Values other than the three cases are skipped, and a repeated standard makes
				// Dictionary.Add throw ArgumentException.
				foreach (NR2CellularStandard cellularStandard in this.cellularStandards)
				{
					switch (cellularStandard)
					{
						case NR2CellularStandard.Standard2G:
							standards.Add(cellularStandard, "2G");
							continue;
						case NR2CellularStandard.Standard3G:
							standards.Add(cellularStandard, "3G");
							continue;
						case NR2CellularStandard.Standard4G:
							standards.Add(cellularStandard, "4G");
							continue;
					}
				}

				return standards;
			}
		}

		/// <inheritdoc/>
		public static bool operator ==(NR2Capabilities left, NR2Capabilities right)
		{
			return left.Equals(right);
		}

		/// <inheritdoc/>
		public static bool operator !=(NR2Capabilities left, NR2Capabilities right)
		{
			return !left.Equals(right);
		}

		/// <inheritdoc/>
		public override bool Equals(object obj)
		{
			return obj is NR2Capabilities capabilities && this.Equals(capabilities);
		}

		/// <inheritdoc/>
		public bool Equals(NR2Capabilities other)
		{
			// The arrays are compared with object Equals, which for arrays is reference equality,
			// so instances built from separate arrays with equal contents compare unequal.
			return this.SbfBlocks.Equals(other.SbfBlocks) &&
				this.SbfOutputIntervals.Equals(other.SbfOutputIntervals) &&
				this.Constellations.Equals(other.Constellations) &&
				this.WifiChannels.Equals(other.WifiChannels) &&
				this.cellularStandards.Equals(other.cellularStandards);
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			// XORs the hash codes of the same five members that Equals compares.
			return this.SbfBlocks.GetHashCode()
				^ this.SbfOutputIntervals.GetHashCode()
				^ this.Constellations.GetHashCode()
				^ this.WifiChannels.GetHashCode()
				^ this.cellularStandards.GetHashCode();
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			return
				$"SbfBlocks={this.SbfBlocks}, Constellations={this.Constellations}";
		}
	}
}
