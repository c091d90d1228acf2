/*
 * Exposes the region of the current culture and a struct that pairs a country's display name with
 * its two-letter ISO region code. The nested comparer orders these structs by display name, for
 * sorting through the non-generic IComparer interface.
 */
using System;
using System.Globalization;
using System.Collections;

namespace RentaDex.Countries
{
	public static class CountryMethods
	{
		public static	RegionInfo			 CurrentRegionInfo
		{
			get
			{
				// Built anew on each read from the current culture's LCID, so it follows changes
				// to CultureInfo.CurrentCulture.
				return new RegionInfo(CultureInfo.CurrentCulture.LCID);
			}
		}
		public struct CountryInformation
		{
			private class SortCountryInformation : IComparer
			{
				int IComparer.Compare(Object a, Object b)
				{
					// Both arguments are unboxed; any other type throws InvalidCastException.
					CountryInformation ca = (CountryInformation)a;
					CountryInformation cb = (CountryInformation)b;

					// Culture-sensitive comparison; a null DisplayName sorts before any non-null
					// one.
					return String.Compare(ca.DisplayName, cb.DisplayName);
				}
			}
			public static IComparer sortCountries()
			{
				return new SortCountryInformation();
			}
			private		string	displayName;
			private		string  twoLetterISORegionName;
			public	string	TwoLetterISORegionName
			{
				get
				{
					return twoLetterISORegionName;
				}
				set
				{
					twoLetterISORegionName	= value;
				}
			}

			public	string	DisplayName
			{
				get
				{
					return displayName;
				}
				set
				{
					displayName	= value;
				}
			}
		}
	}
}
