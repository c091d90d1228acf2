/*
 * Static holder whose only member is a fixed 15-second request timeout.
 */
using System;

namespace ZalriVia.Geodesy.RealTimeKinematics
{
	internal static class RtcmCorrectionService
	{
		private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(15);
	}
}
