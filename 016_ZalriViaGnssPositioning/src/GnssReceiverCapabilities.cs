/*
 * Immutable snapshot of what a receiver supports: correction formats, NMEA sentences, SBF blocks
 * and TPS messages with their output intervals, plus constellations and RTCM3 options. The
 * constructor stores the passed collections directly, so later changes made by their owner show
 * through here. Arrays passed for the ICollection properties reject Add and Remove.
 */
namespace ZalriVia.GnssPositioning;

using System;
using System.Collections.Generic;

#pragma warning disable CA1815 // Override equals and operator equals on value types
public readonly struct GnssReceiverCapabilities : IEquatable<GnssReceiverCapabilities>
{
	internal GnssReceiverCapabilities(IDictionary<DifferentialCorrectionsFormat, string> formats, ICollection<NmeaSentence> nmeaSentences, IDictionary<OutputInterval, string> nmeaOutputIntervals, SbfBlock[] sbfBlocks, IDictionary<OutputInterval, string> sbfOutputIntervals, TpsMessage[] tpsMessages, IDictionary<OutputInterval, string> tpsOutputIntervals, GnssConstellation[] constellations, bool lockableAuxiliaryReceiver, bool rtcm3Msm, GnssConstellation[]? rtcm3Ephemeris)
	{
		DifferentialCorrectionsFormats = formats;
		NmeaSentences = nmeaSentences;
		NmeaOutputIntervals = nmeaOutputIntervals;
		SbfBlocks = sbfBlocks;
		SbfOutputIntervals = sbfOutputIntervals;
		TpsMessages = tpsMessages;
		TpsOutputIntervals = tpsOutputIntervals;
		Constellations = constellations;
		LockableAuxiliaryReceiver = lockableAuxiliaryReceiver;
		Rtcm3Msm = rtcm3Msm;
		Rtcm3Ephemeris = rtcm3Ephemeris;
	}

	public bool LockableAuxiliaryReceiver { get; }

	public bool Rtcm3Msm { get; }

	/// <summary>
	/// May be null, since the constructor accepts a null array for it.
	/// </summary>
	public ICollection<GnssConstellation>? Rtcm3Ephemeris { get; }
	public ICollection<TpsMessage> TpsMessages { get; }
	public IDictionary<OutputInterval, string> TpsOutputIntervals { get; }
	public ICollection<GnssConstellation> Constellations { get; }
	public IDictionary<DifferentialCorrectionsFormat, string> DifferentialCorrectionsFormats { get; }
	public ICollection<NmeaSentence> NmeaSentences { get; }
	public IDictionary<OutputInterval, string> NmeaOutputIntervals { get; }
	public ICollection<SbfBlock> SbfBlocks { get; }
	public IDictionary<OutputInterval, string> SbfOutputIntervals { get; }

	public static bool operator ==(GnssReceiverCapabilities left, GnssReceiverCapabilities right) => left.Equals(right);

	public static bool operator !=(GnssReceiverCapabilities left, GnssReceiverCapabilities right) => !left.Equals(right);

	public override bool Equals(object? obj) => obj is GnssReceiverCapabilities other && Equals(other);

	/// <summary>
	/// Each collection is compared with its own Equals, which for Dictionary and array instances is
	/// reference equality. Two snapshots built from separate but identical dictionaries or arrays
	/// therefore compare unequal.
	/// </summary>
	public bool Equals(GnssReceiverCapabilities other) => DifferentialCorrectionsFormats.Equals(other.DifferentialCorrectionsFormats) && NmeaSentences.Equals(other.NmeaSentences) && NmeaOutputIntervals.Equals(other.NmeaOutputIntervals) && SbfBlocks.Equals(other.SbfBlocks) && SbfOutputIntervals.Equals(other.SbfOutputIntervals) && TpsMessages.Equals(other.TpsMessages) && TpsOutputIntervals.Equals(other.TpsOutputIntervals) && Constellations.Equals(other.Constellations) && LockableAuxiliaryReceiver.Equals(other.LockableAuxiliaryReceiver) && Rtcm3Msm.Equals(other.Rtcm3Msm);

	/// <summary>
	/// Hashes the same collection references and flags that Equals compares, so equal values hash
	/// alike.
	/// </summary>
	public override int GetHashCode() => DifferentialCorrectionsFormats.GetHashCode() ^ NmeaSentences.GetHashCode() ^ NmeaOutputIntervals.GetHashCode() ^ SbfBlocks.GetHashCode() ^ SbfOutputIntervals.GetHashCode() ^ TpsMessages.GetHashCode() ^ TpsOutputIntervals.GetHashCode() ^ Constellations.GetHashCode() ^ LockableAuxiliaryReceiver.GetHashCode() ^ Rtcm3Msm.GetHashCode();

	/// <summary>
	/// Prints only the formats, sentences and constellations. Unless the passed collection types
	/// override ToString, each part shows a type name, such as the array type, rather than the
	/// items.
	/// </summary>
	public override string ToString() =>
		"DifferentialCorrectionsFormats=" + DifferentialCorrectionsFormats.ToString() +
		", NmeaSentences=" + NmeaSentences.ToString() +
		", Constellations=" + Constellations.ToString();
}
