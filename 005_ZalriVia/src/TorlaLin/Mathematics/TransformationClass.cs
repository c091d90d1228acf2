/*
 * Turns a geographic latitude and longitude (in radians, since the code converts them with
 * Intro.radtodeg) and an ellipsoidal height into local grid coordinates, using a chain of optional
 * steps chosen once for one position system. The constructor reads the country, projection,
 * Helmert, XYZ shift, geoid grid and adjustment selections from mainMenuForm.ex. Each selection
 * becomes a flag plus a prepared object, or per-country parameters picked from string-constant
 * tables. Callers then run Project, LocalTransFormation or GermanLocalTrans, GetGeoidHeight and
 * the horizontal and vertical adjustments on single points. These calls share fields such as
 * dToReturn, the loaded grids and the last grid offsets, so one call can see values left by an
 * earlier one.
 */
using System;
using ZalriVia;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using  TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection;
using TorlaLin.Mathematics.LocalTransformations;
using TorlaLin.Mathematics.Projections;
using ZalriVia.Business.Kinematics;
using ZalriVia.Business.Entities;
using ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections;

namespace TorlaLin.Mathematics
{
	/// <summary>
	/// Setup happens only in the constructor. The only later changes are grid reloads made while
	/// points are processed, so a different country or selection needs a new instance.
	/// </summary>
	public class TransformationClass
	{


		/// <summary>
		/// Country-wide datum shift that the constructor picks from countryWeAreIn and the
		/// projection name. Only GermanLocalTrans uses it. It stays null for every country outside
		/// the constructor's eight-branch chain, so GermanLocalTrans works only when one of those
		/// branches ran.
		/// </summary>
		readonly HelmertTransformation helmert_PredefinedInSomeCountries;


		/// <summary>
		/// Supplies every stored selection through ex, the localized Project_None text, and the GPS
		/// position used for the first geoid load. It is also handed to each projector and grid
		/// loader the class creates.
		/// </summary>
		readonly MainMenuForm mainMenuForm;

		/// <summary>
		/// Set only in the Belgian branch of SetUpProjection, and only when an XY correction grid
		/// is selected and stored. Project then adds grid offsets and exchanges X and Y after the
		/// Lambert projection.
		/// </summary>
		bool bDoBelgianXY;
		/// <summary>
		/// True once SetUpGeoid has passed all its checks and loaded a grid. Outside the UK,
		/// GetGeoidHeight subtracts a geoid height only when this is set.
		/// </summary>
		public bool bDoGeoid;
		/// <summary>
		/// True only when SetUpHelmert found a usable Helmert selection and read its type and
		/// target ellipsoid. LocalTransFormation depends on the objects built at that point.
		/// </summary>
		public bool bDoLocalTrans;
		/// <summary>
		/// Starts true and is cleared only when ProjectionToBeDoneInGPS reports that the receiver
		/// projects by itself.
		/// </summary>
		public bool bDoProjection = true;
		/// <summary>
		/// Records whether xyzTrans was read from settings. DoXYZShift does not test it itself.
		/// </summary>
		public bool bDoXYZShift;
		/// <summary>
		/// Read once in the constructor. Projection setup, geoid setup, Helmert setup, the country
		/// datum chain and GetProjectionParams all branch on it.
		/// </summary>
		public AvailableCountrys countryWeAreIn;
		/// <summary>
		/// Created by GetHelmertDenmark from the projection name for the System 34 and Alrinor
		/// names; it stays null for every other projection.
		/// </summary>
		public TRlib danishSystem34;
		/// <summary>
		/// Filled as out arguments by GetProjectionParams. SetRighitProjection passes them on, and
		/// only the two-parallel Lambert projector receives them.
		/// </summary>
		double dFirstStandardParall;
		/// <summary>
		/// Last geoid separation looked up. It persists between calls, so a lookup that does not
		/// write it leaves the earlier value for the next subtraction.
		/// </summary>
		double dGeoidHeight;
		/// <summary>
		/// Geoid height grid loaded around a position by SetUpGeoid. It is replaced whenever a
		/// lookup in GetGeoidHeight misses it.
		/// </summary>
		dGeoideHeightGridStruct[][] dGeoidStruct;
		/// <summary>
		/// Set together with danishSystem34 and reverseDanishForAlrinor for the six Danish System
		/// 34 and Alrinor projection names.
		/// </summary>
		public bool doDanishPolynomial;
		/// <summary>
		/// Public flag set by the GetHelmert* methods when a country datum shift is configured. The
		/// Polish 2000 zones are the only branch that explicitly clears it.
		/// </summary>
		public bool doDatumTransformation;
		/// <summary>
		/// Copied from the seven-parameter Helmert's OnLocalCoordinates flag in SetUpHelmert. It
		/// stays false for the two-dimensional type and when no Helmert is chosen.
		/// </summary>
		public bool doLocalTransAfterProjection;
		/// <summary>
		/// Origin latitude, filled by reference through GetProjectionParams. Because the field
		/// itself is the out argument, GetUSAProjectionParams can set it by assigning the field
		/// directly and the value still reaches SetRighitProjection.
		/// </summary>
		double dOriginLatitude;
		double dOriginLongitude;
		/// <summary>
		/// Of the projector fields below, only the one matching typeOfProjection is created; the
		/// others stay null. Project dereferences the field for the current type, so the type and
		/// the built field must always be changed together.
		/// </summary>
		StereoGraphicDoubleProjection doubleStereographic;
		double dSecondStandardParallell;
		/// <summary>
		/// Output buffer shared by GetXYZFromLatLongEllips and Project. Most projectors write only
		/// X and Y, so a component that no branch writes keeps its value from the previous call.
		/// </summary>
		dVector3 dToReturn;
		/// <summary>
		/// Created only for Holland. Its conversion takes degrees and writes X, Y and Z.
		/// </summary>
		DutchProjections dutch;
		/// <summary>
		/// Becomes WestPositive only for the Faroe FK89 projection, which is also the one built
		/// with the west-oriented Lambert projector. Every other projection name gives
		/// EastPositive.
		/// </summary>
		public CoordinateSystemDirection CoordinateSystemDirection { get; set; } = CoordinateSystemDirection.EastPositive;
		/// <summary>
		/// Last offset read from the X grid, by the UK geoid path or by the Belgian XY correction.
		/// Like dGeoidHeight, it keeps its value between calls.
		/// </summary>
		double dXoffset;
		/// <summary>
		/// Filled by the UK branch of SetUpGeoid and GetGeoidHeight, and by the Belgian grid setup
		/// and Project. The country decides which path loads it.
		/// </summary>
		dGeoideHeightGridStruct[][] dXStructGeoidGrid;
		double dYOffset;
		dGeoideHeightGridStruct[][] dYStructGeoidGrid;

		/// <summary>
		/// Set as a side effect inside the GetHelmert* methods. The constructor reads it in the
		/// statement right after the call to build longLatH_XYZ_PredefinedInSomeCountries, so the
		/// call must come first. Branches that do not assign it leave the enum's default value or
		/// an earlier assignment.
		/// </summary>
		Ellipsoid ellipsoidPredefinedInSomeCountries;

		/// <summary>
		/// Each loader is kept with the grid array it filled. A reload replaces both the loader and
		/// the array.
		/// </summary>
		GetGridArrayClass getGridArray;
		GetGridArrayClass getGridArrayXBelgium;
		GetGridArrayClass getGridArrayYBelgium;
		/// <summary>
		/// Built by SetUpHelmert according to typeOfHelmert. At most one of helmert2D and
		/// helmertSevenpoint exists, and LocalTransFormation uses only that one.
		/// </summary>
		Helmert2DTransformation helmert2D;
		HelmertTransformation helmertSevenpoint;
		/// <summary>
		/// Read in SetUpHorizontalAdjustment only when a selection exists. GetHorizontalAdjustement
		/// reads it without testing DoHorizontalAdjustment.
		/// </summary>
		TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings.NewHorizontalAdjustment.HorizontalAdjustmentParameters horizontalAdjustmentParameters;
		HotineObliqueMercatorSwitzerland hotineObliqueMercatorSwitzerland;
		HotineObliqueMercatorVariantA hotineObliqueMercatorVariantA;
		HotineObliqueMercatorVariantB hotineObliqueMercatorVariantB;
		/// <summary>
		/// Used by the two-parallel Lambert type and also by the Belgian branch, where
		/// SetUpProjection builds it from the projection name.
		/// </summary>
		LambertConConf lambertConConf;
		LambertConConfOneCenterline lambertConConfOneCenterLine;
		LambertConConfOneCenterlineWestOrientated lambertConConfOneCenterLineWestOriented;


		/// <summary>
		/// GRS1980 converter used on the input side of both local transformations. The geographic
		/// input becomes cartesian on this ellipsoid before any Helmert is applied.
		/// </summary>
		public LongLatH_XYZ longLatH_XYZ;
		/// <summary>
		/// Converts back to geographic on the country ellipsoid after
		/// helmert_PredefinedInSomeCountries. It is null in the same cases as that field.
		/// </summary>
		public LongLatH_XYZ longLatH_XYZ_PredefinedInSomeCountries;
		/// <summary>
		/// Converts back to geographic on the ellipsoid stored with the chosen Helmert. It is built
		/// only when SetUpHelmert gets past its early returns.
		/// </summary>
		public LongLatH_XYZ longLatH_XYZ_ToTakeBackHelmert;
		/// <summary>
		/// Set to true by the Austrian, Swiss, Danish and Finnish datum branches. It is public and
		/// not read inside this class.
		/// </summary>
		public bool ContinueToUseWGS84EllipsoidHeightAfterHelmert { get; set; }
		/// <summary>
		/// Project passes it to GermanLocalTrans for Belgian Lambert72. The German Axionet UTM case
		/// is the only place here that assigns it, clearing it.
		/// </summary>
		public bool OnlyShiftHeight;
		PositionSystemStruct posStruct;
		Transverse_MercatorProjection transverseMercator;
		/// <summary>
		/// Chosen in SetUpHelmert. LocalTransFormation selects its transformation from it; any
		/// other type applies no Helmert but still converts between ellipsoids.
		/// </summary>
		TypeOfHelmert typeOfHelmert;
		/// <summary>
		/// Drives both SetRighitProjection and Project. It is set either from a user-defined
		/// projection, by the Holland and Belgium branches, or by a country table.
		/// </summary>
		TYpeOfProjection typeOfProjection;
		RedfearnSeries redfearn;
		/// <summary>
		/// Public flag computed from the Danish projection name in GetHelmertDenmark. It is not
		/// read inside this class.
		/// </summary>
		public bool reverseDanishForAlrinor;
		/// <summary>
		/// Set by SetUpHorizontalAdjustment, which is the only place that reads
		/// horizontalAdjustmentParameters.
		/// </summary>
		public bool DoHorizontalAdjustment { get; set; }
		/// <summary>
		/// Set by SetUpVerticalAdjustment. GetVerticalAdjustement does not test it.
		/// </summary>
		public bool DoVerticalAdjustment { get; set; }
		TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment.VerticalAdjustmentParameters verticalAdjustmentParameters;
		/// <summary>
		/// Read in SetXYZShift only when a selection exists. DoXYZShift adds its dCoordinates.
		/// </summary>
		XYZTransformation.XYZParameters xyzTrans;

		/// <summary>
		/// Setup order matters. The country is read first because projection, geoid and Helmert
		/// setup branch on it. SetUpProjection runs before SetUpGeoid and the adjustments. The
		/// country datum block at the end relies on each GetHelmert* call assigning
		/// ellipsoidPredefinedInSomeCountries before the same branch reads it.
		/// </summary>
		public TransformationClass(MainMenuForm mainMenuFormIncoming, PositionSystemStruct posStructIncoing)
		{
			posStruct = posStructIncoing;
			mainMenuForm = mainMenuFormIncoming;

			countryWeAreIn = mainMenuForm.ex.ReadCountry();
			// SetXYZShift reads only settings and not posStruct, so it does not depend on the
			// projection work that follows.
			SetXYZShift();
			SetUpProjection(posStructIncoing);
			// Must follow no other setup step; it looks only at the projection name.
			SetCoordinateSystemDirection(posStructIncoing);

			// The geoid grid is loaded around the current GPS fix converted to degrees. Without a
			// fix it is loaded around 0, 0, and GetGeoidHeight reloads it when a point falls
			// outside.
			if (mainMenuForm.gpsInformation != null)
				SetUpGeoid(posStruct, Intro.radtodeg * mainMenuForm.gpsInformation.dLatitude, Intro.radtodeg * mainMenuForm.gpsInformation.dLongitude);
			else
				SetUpGeoid(posStruct, 0, 0);

			// Every local transformation starts from GRS1980 cartesian coordinates built by this
			// converter, whichever Helmert or country is chosen.
			longLatH_XYZ = new LongLatH_XYZ(EllipsoidClass.GetEllipsoidParameters(Ellipsoid.GRS1980));
			SetUpHelmert(); // Must be after longLat_XYZ !!!
			SetUpHorizontalAdjustment(); // Must be done after helmert and projection !!!
			SetUpVerticalAdjustment();

			// Only these eight countries get a country-wide Helmert and back-converter. For any
			// other country both fields remain null.
			if (countryWeAreIn == AvailableCountrys.Germany)
			{
				// The right-hand call runs before the next statement, so the Bessel or Krassowsky
				// ellipsoid it selects is already in ellipsoidPredefinedInSomeCountries when the
				// converter is built.
				helmert_PredefinedInSomeCountries = GetHelmertGermany(posStruct.sProjection);
				longLatH_XYZ_PredefinedInSomeCountries =
					new LongLatH_XYZ(EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
			}
			else if (countryWeAreIn == AvailableCountrys.Norway)
			{
				helmert_PredefinedInSomeCountries = GetHelmertNorway(posStruct.sProjection);
				longLatH_XYZ_PredefinedInSomeCountries =
					new LongLatH_XYZ(EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
			}
			else if (countryWeAreIn == AvailableCountrys.Austria)
			{
				helmert_PredefinedInSomeCountries = GetHelmertAustria(posStruct.sProjection);
				longLatH_XYZ_PredefinedInSomeCountries =
					new LongLatH_XYZ(EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
			}
			else if (countryWeAreIn == AvailableCountrys.Poland)
			{
				helmert_PredefinedInSomeCountries = GetHelmertPoland(posStruct.sProjection);
				longLatH_XYZ_PredefinedInSomeCountries =
					new LongLatH_XYZ(EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
			}
			else if (countryWeAreIn == AvailableCountrys.Switzerland)
			{
				helmert_PredefinedInSomeCountries = GetHelmertSwitzerland(posStruct.sProjection);
				longLatH_XYZ_PredefinedInSomeCountries =
					new LongLatH_XYZ(EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
			}
			else if (countryWeAreIn == AvailableCountrys.Denmark)
			{
				helmert_PredefinedInSomeCountries = GetHelmertDenmark(posStruct.sProjection);
				longLatH_XYZ_PredefinedInSomeCountries =
					new LongLatH_XYZ(EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
			}
			else if (countryWeAreIn == AvailableCountrys.Finland)
			{
				helmert_PredefinedInSomeCountries = GetHelmertFinland(posStruct.sProjection);
				longLatH_XYZ_PredefinedInSomeCountries =
					new LongLatH_XYZ(EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
			}
			else if (countryWeAreIn == AvailableCountrys.Belgium)
			{
				// Belgium picks the back-conversion ellipsoid by name here rather than from
				// ellipsoidPredefinedInSomeCountries. Lambert2008 gets GRS1980 and every other
				// name gets International_1924.
				helmert_PredefinedInSomeCountries = GetHelmertBelgium(posStruct.sProjection);
				if (posStruct.sProjection == "Lambert2008")
				{
					longLatH_XYZ_PredefinedInSomeCountries =
						new LongLatH_XYZ(EllipsoidClass.GetEllipsoidParameters(Ellipsoid.GRS1980));
				}
				else
				{
					longLatH_XYZ_PredefinedInSomeCountries =
						new LongLatH_XYZ(EllipsoidClass.GetEllipsoidParameters(Ellipsoid.International_1924));
				}
			}
		}

		/// <summary>
		/// FK89 is the only projection name that flips the east axis.
		/// </summary>
		void SetCoordinateSystemDirection(PositionSystemStruct posStructIncoing)
		{
			if (posStructIncoing.sProjection == UsefulStringMethods.FaroeIslands_ProjectionFK89)
			{
				CoordinateSystemDirection = CoordinateSystemDirection.WestPositive;
			}
			else
			{
				CoordinateSystemDirection = CoordinateSystemDirection.EastPositive;
			}
		}

		/// <summary>
		/// Lambert72 gets a fixed seven-value parameter set and International_1924. Any other name
		/// gets a set built from plain numbers, without touching doDatumTransformation or the
		/// ellipsoid field.
		/// </summary>
		HelmertTransformation GetHelmertBelgium(string sProjection)
		{
			if (sProjection == "Lambert72")
			{
				 
				ellipsoidPredefinedInSomeCountries = Ellipsoid.International_1924;
				return new HelmertTransformation(
					new HelmertTransformation.Helmert3DParameters(106.868628, -52.297783, 103.723893, 1 + 1.2747e-6, -0.33657, 0.456955, -1.842183, false));

			}
			return new HelmertTransformation(new HelmertTransformation.Helmert3DParameters(0, 0, 0, 1, 0, 0, 0, false));
		}

		/// <summary>
		/// The three MGI zones share one parameter set on Bessel and keep the WGS84 ellipsoidal
		/// height after the shift. Any other name gets the object built from the false, false
		/// constructor and leaves the flags as they were.
		/// </summary>
		HelmertTransformation GetHelmertAustria(string sProjection)
		{
			if (sProjection ==
				UsefulStringMethods.Austria_ProjectionMGI_West_Zone ||
				sProjection ==
				UsefulStringMethods.Austria_ProjectionMGI_Central_Zone ||
				sProjection ==
				UsefulStringMethods.Austria_ProjectionMGI_East_Zone)
			{
				doDatumTransformation = true;
				ContinueToUseWGS84EllipsoidHeightAfterHelmert = true;
				 
				ellipsoidPredefinedInSomeCountries = Ellipsoid.Bessel;
				
				return new HelmertTransformation(
					new HelmertTransformation.Helmert3DParameters(
					-586, -89, -468,
					-1.1, -5.1, -1.4, -5.4, false));
			}
			return new HelmertTransformation(new HelmertTransformation.Helmert3DParameters(false, false));
		}

		/// <summary>
		/// Only the Gardermoen local name gets a datum shift, on the modified Bessel ellipsoid. Its
		/// HelmertTransformation is built with an extra true argument that no other branch here
		/// passes.
		/// </summary>
		HelmertTransformation GetHelmertNorway(string sProjection)
		{
			if (sProjection ==
				
				UsefulStringMethods.Norway_ProjectionGardermoenLocal)
			{
				doDatumTransformation = true;
				ellipsoidPredefinedInSomeCountries = Ellipsoid.Mod_Bessel;
				return
					new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(
							4044.16, -9505.979, -1715.866,
							-49.8562, -60455.93851, 2714.95014, -98089.16006, false), true);
			}
			return new HelmertTransformation(new HelmertTransformation.Helmert3DParameters(false, false));
		}

		/// <summary>
		/// Names fall into groups that share identical numbers. SAPOS GK2–GK5 and Ascos GK2–GK5 use
		/// two different sets, both on Bessel. The Ascos and SAPOS Krassowsky zones use two sets on
		/// Krassowsky, and the six Axionet UTM names use one set on WGS84. Within a group the zone
		/// does not matter. Euref89 names and unknown names reach default and change neither
		/// doDatumTransformation nor the ellipsoid.
		/// </summary>
		HelmertTransformation GetHelmertGermany(string sProjection)
		{
			switch (sProjection)
			{

				// The four SAPOS GK cases repeat the same body; changing one zone's parameters
				// without the others would make zones in one survey disagree.
				case UsefulStringMethods.Germany_ProjectionSAPOSGK2:
					doDatumTransformation = true;
				 
					ellipsoidPredefinedInSomeCountries = Ellipsoid.Bessel;
				
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-582.0, -105.0, -414.0,
																					-8.3, -1.04, -0.35, 3.08, false));
				case UsefulStringMethods.Germany_ProjectionSAPOSGK3:
					doDatumTransformation = true;
				 
					ellipsoidPredefinedInSomeCountries = Ellipsoid.Bessel;
					
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-582.0, -105.0, -414.0,
																					-8.3, -1.04, -0.35, 3.08, false));
				case UsefulStringMethods.Germany_ProjectionSAPOSGK4:
					doDatumTransformation = true;
				 
					ellipsoidPredefinedInSomeCountries = Ellipsoid.Bessel;
					
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-582.0, -105.0, -414.0,
																					-8.3, -1.04, -0.35, 3.08, false));
				case UsefulStringMethods.Germany_ProjectionSAPOSGK5:
					doDatumTransformation = true;
				 
					ellipsoidPredefinedInSomeCountries = Ellipsoid.Bessel;
					
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-582.0, -105.0, -414.0,
																					-8.3, -1.04, -0.35, 3.08, false));
				// Ascos parameters are given to more decimals than the SAPOS ones but are used the
				// same way, on Bessel.
				case UsefulStringMethods.Germany_ProjectionAscosGK2:
					doDatumTransformation = true;
				 
					ellipsoidPredefinedInSomeCountries = Ellipsoid.Bessel;
					
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-584.9567, -107.7277, -413.8036,
																					-7.992171, -1.115526, -0.282417, 3.138451, false));
				case UsefulStringMethods.Germany_ProjectionAscosGK3:
					doDatumTransformation = true;
				 
					ellipsoidPredefinedInSomeCountries = Ellipsoid.Bessel;
					
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-584.9567, -107.7277, -413.8036,
																					-7.992171, -1.115526, -0.282417, 3.138451, false));
				case UsefulStringMethods.Germany_ProjectionAscosGK4:
					doDatumTransformation = true;
				 
					ellipsoidPredefinedInSomeCountries = Ellipsoid.Bessel;
					
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-584.9567, -107.7277, -413.8036,
																					-7.992171, -1.115526, -0.282417, 3.138451, false));
				case UsefulStringMethods.Germany_ProjectionAscosGK5:
					doDatumTransformation = true;
				 
					ellipsoidPredefinedInSomeCountries = Ellipsoid.Bessel;
					
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-584.9567, -107.7277, -413.8036,
																					-7.992171, -1.115526, -0.282417, 3.138451, false));

				// Krassowsky-based Ascos zones use a separate set, and the back-conversion then
				// uses Krassowsky rather than Bessel.
				case UsefulStringMethods.Germany_ProjectionAscosGK3Krassowsky:
					doDatumTransformation = true;
				 

					ellipsoidPredefinedInSomeCountries = Ellipsoid.Krassowsky;
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-23.3189, 121.7131, 94.9398,
																					-0.799309, -0.041789, 0.163727, 0.147479, false));
				case UsefulStringMethods.Germany_ProjectionAscosGK4Krassowsky:
					doDatumTransformation = true;
				 

					ellipsoidPredefinedInSomeCountries = Ellipsoid.Krassowsky;
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-23.3189, 121.7131, 94.9398,
																					-0.799309, -0.041789, 0.163727, 0.147479, false));
				case UsefulStringMethods.Germany_ProjectionAscosGK5Krassowsky:
					doDatumTransformation = true;
				 

					ellipsoidPredefinedInSomeCountries = Ellipsoid.Krassowsky;
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-23.3189, 121.7131, 94.9398,
																					-0.799309, -0.041789, 0.163727, 0.147479, false));
				// All six long and short Axionet names share one case. Both easting styles get the
				// same datum shift, because only the projection tables distinguish them.
				case UsefulStringMethods.Germany_ProjectionUtm31Axionet:
				case UsefulStringMethods.Germany_ProjectionUtm32Axionet:
				case UsefulStringMethods.Germany_ProjectionUtm33Axionet:
				case UsefulStringMethods.Germany_ProjectionShortUtm31Axionet:
				case UsefulStringMethods.Germany_ProjectionShortUtm32Axionet:
				case UsefulStringMethods.Germany_ProjectionShortUtm33Axionet:
					doDatumTransformation = true;
				 
					ellipsoidPredefinedInSomeCountries = Ellipsoid.WGS84;
				 
				// Resets the public OnlyShiftHeight flag, so a later GermanLocalTrans driven by
				// that flag also returns the shifted latitude and longitude.
				OnlyShiftHeight = false;
				return new HelmertTransformation(
				new HelmertTransformation.Helmert3DParameters(-76.3, 40.1, 54.7,
																			-6.9, 0.81, 3.02, -1.08, false));
				// The braces only scope the case body. The parameters differ from the Ascos
				// Krassowsky set.
				case UsefulStringMethods.Germany_ProjectionSAPOSGK3Krassowsky:
				{
					ellipsoidPredefinedInSomeCountries = Ellipsoid.Krassowsky;
					
					doDatumTransformation = true;
					return
						new HelmertTransformation(
							new HelmertTransformation.Helmert3DParameters(-24, 123, 94,
																						-1.100, -0.02, 0.25, 0.13, false));
				}
				case UsefulStringMethods.Germany_ProjectionSAPOSGK4Krassowsky:
					doDatumTransformation = true;
				 

					ellipsoidPredefinedInSomeCountries = Ellipsoid.Krassowsky;
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-24, 123, 94,
																					-1.100, -0.02, 0.25, 0.13, false));
				case UsefulStringMethods.Germany_ProjectionSAPOSGK5Krassowsky:
					doDatumTransformation = true;
				 

					ellipsoidPredefinedInSomeCountries = Ellipsoid.Krassowsky;
					return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(-24, 123, 94,
																					-1.100, -0.02, 0.25, 0.13, false));

				// Unknown names return a HelmertTransformation built with false, false and leave
				// doDatumTransformation as it was.
				default:
					return new HelmertTransformation(new HelmertTransformation.Helmert3DParameters(false, false));
			}
		}

		/// <summary>
		/// LV03 and LV95 share one shift on Bessel. Of its seven values only the first three are
		/// non-zero.
		/// </summary>
		HelmertTransformation GetHelmertSwitzerland(string sProjection)
		{
			if (sProjection == UsefulStringMethods.Switzerland_ProjectionCH1903LV03 ||
				sProjection == UsefulStringMethods.Switzerland_ProjectionCH1903PlusLV95)
			{
				doDatumTransformation = true;
				ContinueToUseWGS84EllipsoidHeightAfterHelmert = true;
				 
				ellipsoidPredefinedInSomeCountries = Ellipsoid.Bessel;
				
				return new HelmertTransformation(
						new HelmertTransformation.Helmert3DParameters(
						  -674.374,
						  -15.056,
						  -405.346,
						  0.0,
						  0.0,
						  0.0,
						  0.0, false));
			}
			return new HelmertTransformation(new HelmertTransformation.Helmert3DParameters(false, false));
		}

		/// <summary>
		/// The three System 34 and three Alrinor names share one parameter set on
		/// International_1924 and keep the WGS84 ellipsoidal height.
		/// </summary>
		HelmertTransformation GetHelmertDenmark(string sProjection)
		{
			if (sProjection ==

			UsefulStringMethods.Denmark_ProjectionSystem34Sjælland ||
				sProjection ==
				UsefulStringMethods.Denmark_ProjectionSystem34Jylland ||
				sProjection ==

				UsefulStringMethods.Denmark_ProjectionSystem34Bornholm ||
				sProjection ==

				UsefulStringMethods.Denmark_ProjectionAlrinorSjælland34 ||
				sProjection ==
				UsefulStringMethods.Denmark_ProjectionAlrinorJylland34 ||
				sProjection ==
				UsefulStringMethods.Denmark_ProjectionAlrinorBornholm34)
			{
				doDatumTransformation = true;
				ContinueToUseWGS84EllipsoidHeightAfterHelmert = true;
				ellipsoidPredefinedInSomeCountries = Ellipsoid.International_1924;
				// System 34 names also enable the polynomial step, built from the same projection
				// name. Alrinor-labelled variants are flagged for reversal.
				danishSystem34 = new TRlib(sProjection);
				doDanishPolynomial = true;
				reverseDanishForAlrinor = UsefulBoolMethods.ReverseDanishSystem34ForAlrinor(sProjection);


				return new HelmertTransformation(
					new HelmertTransformation.Helmert3DParameters(81.07, 89.36, 115.753,
					0.540645, -0.48488, -0.02436, -0.41321, false));
			}


			return new HelmertTransformation(new HelmertTransformation.Helmert3DParameters(false, false));
		}

		/// <summary>
		/// The four KKJ-to-TM35FIN names share one shift on International_1924. ETRS and TM35FIN
		/// names get no shift.
		/// </summary>
		HelmertTransformation GetHelmertFinland(string sProjection)
		{
			if (UsefulStringMethods.Finland_ProjectionKKJ1ToTM35FIN == sProjection || UsefulStringMethods.Finland_ProjectionKKJ2ToTM35FIN ==
				sProjection ||
				UsefulStringMethods.Finland_ProjectionKKJ3ToTM35FIN == sProjection ||
				UsefulStringMethods.Finland_ProjectionKKJ4ToTM35FIN == sProjection)
			{
				doDatumTransformation = true;
				ContinueToUseWGS84EllipsoidHeightAfterHelmert = true;
				ellipsoidPredefinedInSomeCountries = Ellipsoid.International_1924;
				return new HelmertTransformation(
					new HelmertTransformation.Helmert3DParameters(90.7, 106.1, 119.2,
																-1.37, -4.09, -0.218, 1.05, false));
			}

			return new HelmertTransformation(new HelmertTransformation.Helmert3DParameters(false, false));
		}

		/// <summary>
		/// The test is inverted compared with the other countries. The five 2000 zones get the
		/// false, false Helmert and explicitly clear doDatumTransformation. Every other name,
		/// listed in the Polish table or not, gets the Krassowsky shift.
		/// </summary>
		HelmertTransformation GetHelmertPoland(string sProjection)
		{
			if (sProjection == UsefulStringMethods.Poland_Projection2000_5dot15 || sProjection == UsefulStringMethods.Poland_Projection2000_6dot18
				|| sProjection == UsefulStringMethods.Poland_Projection2000_7dot21
				|| sProjection == UsefulStringMethods.Poland_Projection2000_8dot24
				|| sProjection == UsefulStringMethods.Poland_Projection2000_8dot27)
			{
				doDatumTransformation = false;
				return new HelmertTransformation(new HelmertTransformation.Helmert3DParameters(false, false));
			}
		    // Reached by the 42, 65, GUGIK80 and 92 names and any unknown name.
		    doDatumTransformation = true;
			ellipsoidPredefinedInSomeCountries = Ellipsoid.Krassowsky;
			return
				 new HelmertTransformation(
							new HelmertTransformation.Helmert3DParameters(33.4297, -146.5746, -76.2865,
																			-0.8407728, 0.35867, 0.05283, -0.84354, false));
		
		}

		/// <summary>
		/// Adds the stored shift to the incoming vector component by component. It does not test
		/// bDoXYZShift, so with no selection it adds whatever xyzTrans holds.
		/// </summary>
		public dVector3 DoXYZShift(dVector3 dInoming)
		{return dVector3.Add(dInoming, xyzTrans.dCoordinates);}

		#region setup

		/// <summary>
		/// Gates the user-selected Helmert, then reads its type, its target ellipsoid and,
		/// depending on the type, its parameters. Each ex.ReadCurrentHelmert call is expected to
		/// return the same name as the first one.
		/// </summary>
		void SetUpHelmert()
		{
			var sChosenHelmert = mainMenuForm.ex.ReadCurrentHelmert();
			// The local transformation is disabled if no Helmert is selected (either the internal
			// none marker or the localized none text), if the receiver projects by itself, or if
			// no Helmerts are stored.
			if (sChosenHelmert == Intro.SNone || sChosenHelmert == mainMenuForm.allTextStrings.Project_None
				|| UsefulBoolMethods.ProjectionToBeDoneInGPS(posStruct)
				|| mainMenuForm.ex.GetAllHelmertNames().Length < 1)
			{
				bDoLocalTrans = false;
				return;
			}
			// Holland never uses the chosen Helmert. SetUpGeoid skips Holland in the same way.
			if (countryWeAreIn == AvailableCountrys.Holland)
			{
				bDoLocalTrans = false;
				return;
			}

			bDoLocalTrans = true;
			typeOfHelmert = mainMenuForm.ex.ReadTypeOfHelmert(mainMenuForm.ex.ReadCurrentHelmert());
			// The back-conversion uses the ellipsoid stored with the Helmert, so the transformed
			// cartesian point is read back on that ellipsoid rather than GRS1980.
			longLatH_XYZ_ToTakeBackHelmert =
				new LongLatH_XYZ(
					EllipsoidClass.GetEllipsoidParameters(
						mainMenuForm.ex.ReadHelmertEllipsoide(mainMenuForm.ex.ReadCurrentHelmert())));
			// Types other than TwoD and SevenParameters build neither object. bDoLocalTrans is
			// still true for them, and LocalTransFormation then only converts between ellipsoids.
			switch (typeOfHelmert)
			{
				case TypeOfHelmert.TwoD:
					helmert2D = new Helmert2DTransformation(mainMenuForm.ex.ReadHelmert2D(mainMenuForm.ex.ReadCurrentHelmert()));
					break;
				case TypeOfHelmert.SevenParameters:
					helmertSevenpoint = new HelmertTransformation(mainMenuForm.ex.ReadHelmertSevenPointHelmert(mainMenuForm.ex.ReadCurrentHelmert()));
					// Only seven-parameter sets can request the local-coordinate mode used by the
					// vector overload of LocalTransFormation.
					doLocalTransAfterProjection = helmertSevenpoint.hP.OnLocalCoordinates;
					break;
			}
		}

		/// <summary>
		/// Uses the same gate as the Helmert: no selection, the localized none text, projection in
		/// the receiver, or an empty list leaves DoHorizontalAdjustment false and the parameters
		/// unread.
		/// </summary>
		void SetUpHorizontalAdjustment()
		{
			var sChosenHorizontalAdjustment = mainMenuForm.ex.ReadCurrentHorizontalAdjustment();
			if (sChosenHorizontalAdjustment == Intro.SNone || sChosenHorizontalAdjustment ==
																   mainMenuForm.allTextStrings.Project_None ||
				UsefulBoolMethods.ProjectionToBeDoneInGPS(posStruct) ||
				mainMenuForm.ex.GetAllHorizontalAdjustmentNames().Length < 1)
				{
					DoHorizontalAdjustment = false;
					return;
				}
			
			horizontalAdjustmentParameters = mainMenuForm.ex.ReadHorizontalAdjustment(mainMenuForm.ex.ReadCurrentHorizontalAdjustment());
			DoHorizontalAdjustment = true;
		}

		/// <summary>
		/// Mirrors SetUpHorizontalAdjustment for the height correction applied by
		/// GetVerticalAdjustement.
		/// </summary>
		void SetUpVerticalAdjustment()
		{
			var sChosenVerticalAdjustment = mainMenuForm.ex.ReadCurrentVerticalAdjustment();
			if (sChosenVerticalAdjustment == Intro.SNone || sChosenVerticalAdjustment ==
																   mainMenuForm.allTextStrings.Project_None ||
				UsefulBoolMethods.ProjectionToBeDoneInGPS(posStruct) ||
				mainMenuForm.ex.GetAllVerticalAdjustmentNames().Length < 1)
			{
				DoVerticalAdjustment = false;
				return;
			}

			verticalAdjustmentParameters = mainMenuForm.ex.ReadVerticalAdjustment(mainMenuForm.ex.ReadCurrentVerticalAdjustment());
			DoVerticalAdjustment = true;
		}

		/// <summary>
		/// Unlike the other setups, it does not test ProjectionToBeDoneInGPS, so an XYZ shift can
		/// be active even when the receiver projects.
		/// </summary>
		void SetXYZShift()
		{
			var sChosenXYZ = mainMenuForm.ex.ReadCurrentXYZ();
			if (sChosenXYZ == Intro.SNone || sChosenXYZ == mainMenuForm.allTextStrings.Project_None
				|| mainMenuForm.ex.GetAllXYZNames().Length < 1)
			{
				bDoXYZShift = false;
				return;
			}

			bDoXYZShift = true;
			// ReadCurrentXYZ is called a second time here and must return the name already checked
			// above.
			xyzTrans = mainMenuForm.ex.ReadXYZ(mainMenuForm.ex.ReadCurrentXYZ());
		}

		/// <summary>
		/// Loads the geoid grid around the given position. The constructor passes degrees from the
		/// GPS fix; GetGeoidHeight calls it again whenever a lookup misses, and each call replaces
		/// getGridArray and the grid arrays. posStructIncoing is not read; posStruct is.
		/// </summary>
		void SetUpGeoid(PositionSystemStruct posStructIncoing, double dLatitudeIncoming, double dLongitudeIncoming)
		{
			// When the receiver projects, or for Holland, no geoid is used and bDoGeoid stays
			// false.
			if (UsefulBoolMethods.ProjectionToBeDoneInGPS(posStruct))
			{
				bDoGeoid = false;
				return;
			}
			if (countryWeAreIn == AvailableCountrys.Holland)
			{
				bDoGeoid = false;
				return;
			}
			if (mainMenuForm.ex.CurrentGeoid == Intro.SNone || mainMenuForm.ex.CurrentGeoid == mainMenuForm.allTextStrings.Project_None
				|| UsefulBoolMethods.ProjectionToBeDoneInGPS(posStruct) || mainMenuForm.ex.GetAllGeoidNames().Length < 1)
			{
				bDoGeoid = false;
				return;
			}

			// bDoGeoid is set before the grids load, so it means a geoid was selected, not that a
			// load succeeded.
			bDoGeoid = true;
			getGridArray = new GetGridArrayClass(mainMenuForm);

			// The UK loads three grids from one base path: the height grid, and files with X and Y
			// appended to the path that hold plane offsets. GetGeoidHeight adds those offsets to X
			// and Y. The UK loads pass true as the last argument, the other countries false.
			if (countryWeAreIn == AvailableCountrys.UK)
			{
				getGridArray.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.CurrentGeoid),
												out dGeoidStruct, dLatitudeIncoming, dLongitudeIncoming, true);

				getGridArrayXBelgium = new GetGridArrayClass(mainMenuForm);
				getGridArrayYBelgium = new GetGridArrayClass(mainMenuForm);
				getGridArrayXBelgium.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.CurrentGeoid) + "X",
													   out dXStructGeoidGrid, dLatitudeIncoming, dLongitudeIncoming, true);
				getGridArrayYBelgium.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.CurrentGeoid) + "Y",
													   out dYStructGeoidGrid, dLatitudeIncoming, dLongitudeIncoming, true);
			}
			else
				getGridArray.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.CurrentGeoid),
												out dGeoidStruct, dLatitudeIncoming, dLongitudeIncoming, false);
		}

		/// <summary>
		/// Chooses the projector in priority order: the receiver projects (nothing built), a
		/// user-defined projection of the same name, Holland, Belgium, then the per-country tables.
		/// Each branch sets typeOfProjection and its matching projector field together.
		/// </summary>
		void SetUpProjection(PositionSystemStruct posStructIncoing)
		{
			if (UsefulBoolMethods.ProjectionToBeDoneInGPS(posStructIncoing))
			{
				bDoProjection = false;
				return;
			}

			// Names of user-defined projections; the match is made against posStruct.sProjection.
			var arrayOfNoPredefined = mainMenuForm.ex.GetAllProjectionNames();
			// A user-defined projection with the same name takes precedence over the country
			// defaults. The saved angles are in degrees and are converted here; the angle from the
			// rectified skew grid is passed as stored.
			if (UsefulBoolMethods.CheckIfNameIsEqualToOneInArray(posStruct.sProjection, arrayOfNoPredefined))
			{
				// incomingParams.typeOfProjection can name any projector type that
				// SetRighitProjection handles. Dutch and Belgium are not among them, so those
				// types from a user entry build nothing.
				ProjectionValuesForm.ProjectionParameters incomingParams =
					mainMenuForm.ex.ReadProjectionParameters(posStruct.sProjection);
				typeOfProjection = incomingParams.typeOfProjection;
				// The origin latitude is also kept in the field. The origin longitude and the
				// parallels are converted inline and not stored.
				dOriginLatitude = incomingParams.dLatitudeOrigin * Intro.degtorad;
				incomingParams.dCentralMeridian = incomingParams.dCentralMeridian * Intro.degtorad;
				SetRighitProjection(incomingParams.dK0, incomingParams.dCentralMeridian, incomingParams.dFalseNorth,
									incomingParams.dFalseEast, incomingParams.ellipsoid, dOriginLatitude, incomingParams.dLongitudeOrigin * Intro.degtorad,
									incomingParams.dFirstStandardParallell * Intro.degtorad, incomingParams.dSecondStandardParallell * Intro.degtorad,
									incomingParams.dAzimuthAtCentre * Intro.degtorad, incomingParams.dAngleFromRectifiedSkewGrid);

			}
			else if (countryWeAreIn == AvailableCountrys.Holland)
			{
				// Holland uses its own converter and no parameter table. Project sends it degrees.
				typeOfProjection = TYpeOfProjection.Dutch;
				this.dutch = new TorlaLin.Mathematics.Projections.DutchProjections(mainMenuForm);
			}
			else if (countryWeAreIn == AvailableCountrys.Belgium)
			{
				typeOfProjection = TYpeOfProjection.Belgium;
				// The Belgian Lambert projector is built from the projection name, not from table
				// values.
				lambertConConf = new LambertConConf(posStruct.sProjection, mainMenuForm);
				// The XY grid needs a selected grid name and stored grid data. Otherwise
				// bDoBelgianXY stays false and Project uses the plain Lambert result.
				if (mainMenuForm.ex.ReadCurrentGridXY() == Intro.SNone ||
					mainMenuForm.ex.ReadCurrentGridXY() == mainMenuForm.allTextStrings.Project_None ||
					UsefulBoolMethods.ProjectionToBeDoneInGPS(posStruct) ||
					mainMenuForm.ex.ReadGridArrayXY().Length < 1)
				{
					bDoBelgianXY = false;
					return;
				} // if

				bDoBelgianXY = true;
				// Both grids are loaded around 0, 0 with false. Project reloads each around a
				// point the first time a lookup misses.
				SetUpGridXBelgian(0, 0, false);
				SetupGridYBelgian(0, 0, false);
			}
			else
			{
				// These defaults are overwritten, because GetProjectionParams must assign every
				// out parameter. The origin, parallels, azimuth and skew angle go into fields or
				// locals that SetRighitProjection then receives.
				double dK0 = 1, dCentralMeridian = 0, dFalseNorth = 0, dFalseEast = 0, dAngleFromRectifiedSkewGrid = 0;
				Ellipsoid ellipsoidIncoming;
				double dAzimuthAtCentre = 0;
				GetProjectionParams(posStructIncoing.sProjection, out dCentralMeridian, out dK0, out dFalseNorth, out dFalseEast,
									out ellipsoidIncoming, out typeOfProjection,
									out dOriginLatitude,
									out dOriginLongitude,
									out dFirstStandardParall, out dSecondStandardParallell,
									out dAzimuthAtCentre, out dAngleFromRectifiedSkewGrid);
				SetRighitProjection(dK0, dCentralMeridian, dFalseNorth, dFalseEast, ellipsoidIncoming, dOriginLatitude, dOriginLongitude,
									dFirstStandardParall, dSecondStandardParallell, dAzimuthAtCentre, dAngleFromRectifiedSkewGrid);


			}
		}

		/// <summary>
		/// Loads the Y correction grid. Here Y is appended to the selected grid name before the
		/// path lookup, whereas the UK appends it to the path. The loader is built with false for Y
		/// and true for X.
		/// </summary>
		void SetupGridYBelgian(double X, double Y, bool bSotuhWestTONorthEast)
		{
			getGridArrayYBelgium = new GetGridArrayClass(mainMenuForm, false);
			getGridArrayYBelgium.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.ReadCurrentGridXY() + "Y"),
													out dYStructGeoidGrid, X, Y, bSotuhWestTONorthEast);
		}

		/// <summary>
		/// Counterpart of SetupGridYBelgian for the X offsets, with the loader built with true.
		/// </summary>
		void SetUpGridXBelgian(double X, double Y, bool bSotuhWestTONorthEast)
		{
			getGridArrayXBelgium = new GetGridArrayClass(mainMenuForm, true);
			getGridArrayXBelgium.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.ReadCurrentGridXY() + "X"),
													out dXStructGeoidGrid, X, Y, bSotuhWestTONorthEast);
		}

		/// <summary>
		/// Builds only the projector for the current typeOfProjection from values already
		/// converted. Dutch and Belgium are built by SetUpProjection, and any other type builds
		/// nothing. The Mercator and stereographic projectors take origin latitude and longitude,
		/// Lambert takes the parallels, and only the Hotine variants take the azimuth and skew
		/// angle.
		/// </summary>
		void SetRighitProjection(double dK0, double dCentralMeridianIncoming,
								 double dFalseNorth, double dFalseEast,
								 Ellipsoid ellipsoid, double dOriginLatitudeIncoming, double dOriginLongitudeIncoming,
								 double dFirstStandardParallellIncoming, double dSecondStandardParallellIncoming, double dAzimuthAtCentre,
								 double dAngleFromRectifiedSkewGrid)
		{
			switch (typeOfProjection)
			{
				case TYpeOfProjection.TransverseMercator:

					transverseMercator = new Transverse_MercatorProjection(dK0, EllipsoidClass.GetEllipsoidParameters(ellipsoid),
						dCentralMeridianIncoming, dFalseEast, dFalseNorth, dOriginLatitudeIncoming, dOriginLongitudeIncoming, mainMenuForm);
					break;
				case TYpeOfProjection.UniversalTransverseMercator:
					redfearn = new RedfearnSeries(dK0, EllipsoidClass.GetEllipsoidParameters(ellipsoid), dCentralMeridianIncoming,
						dFalseEast, dFalseNorth, dOriginLatitudeIncoming, dOriginLongitudeIncoming, mainMenuForm);
					break;
				case TYpeOfProjection.doubleStereographic:
					doubleStereographic = new StereoGraphicDoubleProjection(dK0, EllipsoidClass.GetEllipsoidParameters(ellipsoid),
						dCentralMeridianIncoming, dFalseEast, dFalseNorth, dOriginLatitudeIncoming, dOriginLongitudeIncoming, mainMenuForm);
					break;
				// The two-parallel Lambert gets no scale factor, which is why the Lambert tables
				// set k0 to 0.
				case TYpeOfProjection.LambertConical:
					lambertConConf = new LambertConConf(ellipsoid,
									dFirstStandardParallellIncoming, dSecondStandardParallellIncoming, dOriginLatitudeIncoming,
									dCentralMeridianIncoming, dFalseNorth, dFalseEast, mainMenuForm);
					break;
				case TYpeOfProjection.LambertConicalOneCenterLine:
					lambertConConfOneCenterLine = new LambertConConfOneCenterline(ellipsoid, dK0, dCentralMeridianIncoming,
									dOriginLatitudeIncoming, dFalseNorth, dFalseEast, mainMenuForm);
					break;
				case TYpeOfProjection.LambertConicalOneCenterLineWestOrientated:
					lambertConConfOneCenterLineWestOriented = new LambertConConfOneCenterlineWestOrientated(ellipsoid, dK0, dCentralMeridianIncoming,
									dOriginLatitudeIncoming, dFalseNorth, dFalseEast, mainMenuForm);
					break;
				// The three Hotine variants read the country from settings again instead of using
				// countryWeAreIn.
				case TYpeOfProjection.HotineObliqueMercatorSwitzerland:
					hotineObliqueMercatorSwitzerland = new HotineObliqueMercatorSwitzerland(ellipsoid, dOriginLatitudeIncoming, dK0, dCentralMeridianIncoming, dAzimuthAtCentre, dFalseNorth, dFalseEast, dAngleFromRectifiedSkewGrid, mainMenuForm.ex.ReadCountry(), mainMenuForm);
					break;
				case TYpeOfProjection.HotineObliqueMercatorVariantA:
					hotineObliqueMercatorVariantA = new HotineObliqueMercatorVariantA(ellipsoid, dOriginLatitudeIncoming, dK0, dCentralMeridianIncoming, dAzimuthAtCentre, dFalseNorth, dFalseEast, dAngleFromRectifiedSkewGrid, mainMenuForm.ex.ReadCountry(), mainMenuForm);
					break;
				case TYpeOfProjection.HotineObliqueMercatorVariantB:
					hotineObliqueMercatorVariantB = new HotineObliqueMercatorVariantB(ellipsoid, dOriginLatitudeIncoming, dK0, dCentralMeridianIncoming, dAzimuthAtCentre, dFalseNorth, dFalseEast, dAngleFromRectifiedSkewGrid, mainMenuForm.ex.ReadCountry(), mainMenuForm);
					break;
			} // SWITCH 
		}

		#endregion

		/// <summary>
		/// Routes to the country table. Every out parameter is zeroed first because most helpers
		/// fill only seven outputs. For USA and France the helper's origin output goes into
		/// dOriginLongitudeIncoming, so dOriginNorthIncoming stays 0 for them unless the field it
		/// aliases is written directly.
		/// </summary>
		void GetProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming,
			out double dK0Incoming, out double dFalseNorthIncoming, out double dFalseEastIncoming,
			out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming,
			out double dOriginLongitudeIncoming, out double dFirstStandardParallellIncoming,
			out double dSecondStandardParallellIncoming, out double dAzimuthAtCentre, out double dAngleFromRectifiedSkewGrid)
		{
			dOriginLongitudeIncoming = 0;
			dSecondStandardParallellIncoming = 0;
			dFirstStandardParallellIncoming = 0;
			dOriginNorthIncoming = 0;
			dAzimuthAtCentre =0;
			dAngleFromRectifiedSkewGrid = 0;

			switch (countryWeAreIn)
			{
				// Sweden and any country without its own case use the Swedish table. Holland and
				// Belgium are handled earlier in SetUpProjection and do not get here through it.
				case AvailableCountrys.Sweden:
				default:
					GetSwedishProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
					break;
				case AvailableCountrys.Italia:
					GetItalianProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
					break;
				case AvailableCountrys.Germany:
					GetGermanProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
					break;
				case AvailableCountrys.Austria:
					GetAustrianProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
					break;
				case AvailableCountrys.Lithuania:
					GetLithuanianProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
					break;
				case AvailableCountrys.Finland:
					GetFinlandProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
					break;
				// Poland is the only table that returns a separate origin longitude, which its
				// stereographic zones need.
				case AvailableCountrys.Poland:
					GetPolishProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming,
						out dOriginLongitudeIncoming);
					break;
				// Norway and Switzerland also return the azimuth and skew angle needed by the
				// Hotine projectors.
				case AvailableCountrys.Norway:
					GetNorwegianProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming,
						out dAzimuthAtCentre, out dAngleFromRectifiedSkewGrid);
					break;
				case AvailableCountrys.Denmark:
                GetDanishProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
                    out dFalseNorthIncoming, out dFalseEastIncoming,
                    out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
                break;
            case AvailableCountrys.FaroeIslands:
					GetFaroeIslandsProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
					break;
				case AvailableCountrys.Australia:
					GetAustralianProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
					break;
				// The USA and France helpers fill both standard parallels. Their parameter order
				// is second then first, and the arguments match that order.
				case AvailableCountrys.USA:
					GetUSAProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginLongitudeIncoming,
						out dSecondStandardParallellIncoming, out dFirstStandardParallellIncoming);
					break;
				case AvailableCountrys.Switzerland:
					GetSwissProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming,
						out dAzimuthAtCentre, out dAngleFromRectifiedSkewGrid);
					break;
				case AvailableCountrys.UK:
					GetUKProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
					break;
				case AvailableCountrys.France:
					GetFranceProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginLongitudeIncoming,
						out dSecondStandardParallellIncoming, out dFirstStandardParallellIncoming);
					break;
			} // Switch On dRiechtCountry
		}

		/// <summary>
		/// Every name uses Transverse Mercator on GRS1980, except RT 90, which switches to Bessel
		/// with false easting 1500000. The twelve local zones share k0 1 and false easting 150000
		/// and differ only in central meridian. An unknown name gets the SWEREF 99 TM values.
		/// </summary>
		void GetSwedishProjectionParams(string sProjectionIncoming,
			out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
		{
			typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
			dEllipsoidIncoming = Ellipsoid.GRS1980;

			dOriginNorthIncoming = 0;

			switch (sProjectionIncoming)
			{
				case UsefulStringMethods.Sweden_ProjectionSweref99TM:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					break;
				case UsefulStringMethods.Sweden_ProjectionSweref9912Deg:

					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 150000;
					break;
				// Zone names do not give the meridian directly: the 13 zone uses 13°30' and the 16
				// zone 15°45'.
				case UsefulStringMethods.Sweden_ProjectionSweref9913Deg:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(13, 30, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 150000;
					break;
				case UsefulStringMethods.Sweden_ProjectionSweref9914Deg:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(14, 15, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 150000;
					break;
				case UsefulStringMethods.Sweden_ProjectionSweref9915Deg:

					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 150000;
					break;
				case UsefulStringMethods.Sweden_ProjectionSweref9916Deg:

					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 45, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 150000;
					break;
				case UsefulStringMethods.Sweden_ProjectionSweref9917Deg:

					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(16, 30, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 150000;
					break;
				case UsefulStringMethods.Sweden_ProjectionSweref9918Deg:

					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(17, 15, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 150000;
					break;
				case UsefulStringMethods.Sweden_ProjectionSweref9919Deg:

					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(18, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 150000;
					break;
				case UsefulStringMethods.Sweden_ProjectionSweref9920Deg:

					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(18, 45, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 150000;
					break;
				case UsefulStringMethods.Sweden_ProjectionSweref9921Deg:

					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(20, 15, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 150000;
					break;
				case UsefulStringMethods.Sweden_ProjectionSweref9922Deg:

					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 45, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 150000;
					break;
				case UsefulStringMethods.Sweden_ProjectionSweref9923Deg:

					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(23, 15, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 150000;
					break;
				case UsefulStringMethods.Sweden_ProjectionRT_90TMNoExtraStuff:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(13, 33, 29.8);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 1500000;
					dEllipsoidIncoming = Ellipsoid.Bessel;
					dOriginNorthIncoming = 0;
					break;
				default:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					break;
			}
		}

		/// <summary>
		/// Two zones on International_1924. The east zone differs only by central meridian 15 and
		/// false easting 2520000, and any other name gets the west zone values.
		/// </summary>
		void GetItalianProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
		{
			typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
			dEllipsoidIncoming = Ellipsoid.International_1924;
			dOriginNorthIncoming = 0;
			if (sProjectionIncoming == UsefulStringMethods.Italia_ProjectionFusoOvest)
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
				dK0Incoming = 0.9996;
				dFalseNorthIncoming = 0;
				dFalseEastIncoming = 1500000;
			}
			else if (sProjectionIncoming == UsefulStringMethods.Italia_ProjectionFusoEst)
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
				dK0Incoming = 0.9996;
				dFalseNorthIncoming = 0;
				dFalseEastIncoming = 2520000;
			}
			else
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
				dK0Incoming = 0.9996;
				dFalseNorthIncoming = 0;
				dFalseEastIncoming = 1500000;
			}
		}

		/// <summary>
		/// The 2000 zones use k0 0.999923 on WGS84, with false easting equal to the zone number
		/// times 1000000 plus 500000; zone 5 at 15° gives 5500000. The 42 zones are on Krassowsky
		/// with k0 1, GUGIK80 and 65 zones 1–4 are double stereographic, and 65 zone 5 and 92 use
		/// negative false northings. Unknown names get 2000 zone 5.
		/// </summary>
		void GetPolishProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
	out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginLatitudeIncoming,
	out double dOriginLongitudeIncoming)
		{
			switch (sProjectionIncoming)
			{
				case UsefulStringMethods.Poland_Projection2000_5dot15:
				default:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 0.999923;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 5500000;
					dEllipsoidIncoming = Ellipsoid.WGS84;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					break;
				case UsefulStringMethods.Poland_Projection2000_6dot18:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(18, 0, 0);
					dK0Incoming = 0.999923;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 6500000;
					dEllipsoidIncoming = Ellipsoid.WGS84;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					break;
				case UsefulStringMethods.Poland_Projection2000_7dot21:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
					dK0Incoming = 0.999923;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 7500000;
					dEllipsoidIncoming = Ellipsoid.WGS84;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					break;
				case UsefulStringMethods.Poland_Projection2000_8dot24:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24, 0, 0);
					dK0Incoming = 0.999923;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 8500000;
					dEllipsoidIncoming = Ellipsoid.WGS84;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					break;
				case UsefulStringMethods.Poland_Projection2000_8dot27:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 0, 0);
					dK0Incoming = 0.999923;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 9500000;
					dEllipsoidIncoming = Ellipsoid.WGS84;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					break;
				case UsefulStringMethods.Poland_Projection42_3_15:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 5500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					break;
				case UsefulStringMethods.Poland_Projection42_6_15:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 3500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					break;
				case UsefulStringMethods.Poland_Projection42_3_18:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(18, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 6500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					break;
				case UsefulStringMethods.Poland_Projection42_3_21:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 7500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					break;
				case UsefulStringMethods.Poland_Projection42_6_21:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 4500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					break;
				case UsefulStringMethods.Poland_Projection42_3_24:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 8500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					break;
				case UsefulStringMethods.Poland_Projection42_3_27:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 9500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Poland_Projection42_6_27:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 5500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginLatitudeIncoming = 0;
					dOriginLongitudeIncoming = 0;
					break;
				// The stereographic cases supply both an origin latitude and longitude in addition
				// to the central meridian, and SetRighitProjection passes all three to
				// StereoGraphicDoubleProjection.
				case UsefulStringMethods.Poland_ProjectionGUGIK80:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(19, 0, 0);
					dK0Incoming = 0.9997142857;
					dFalseNorthIncoming = 500000;
					dFalseEastIncoming = 500000;
					dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(52, 10, 0);
					dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(19, 10, 0);
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.doubleStereographic;
					break;
				case UsefulStringMethods.Poland_Projection65_1:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
					dK0Incoming = 0.9998;
					dFalseNorthIncoming = 5467000;
					dFalseEastIncoming = 4637000;
					dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(50, 37, 30);
					dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 5, 0);
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.doubleStereographic;
					break;
				case UsefulStringMethods.Poland_Projection65_2:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
					dK0Incoming = 0.9998;
					dFalseNorthIncoming = 5806000;
					dFalseEastIncoming = 4603000;
					dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(53, 0, 7);
					dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 30, 10);
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.doubleStereographic;
					break;
				case UsefulStringMethods.Poland_Projection65_3:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
					dK0Incoming = 0.9998;
					dFalseNorthIncoming = 5999000;
					dFalseEastIncoming = 3501000;
					dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(53, 35, 0);
					dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(17, 0, 30);
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.doubleStereographic;
					break;
				case UsefulStringMethods.Poland_Projection65_4:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
					dK0Incoming = 0.9998;
					dFalseNorthIncoming = 5627000;
					dFalseEastIncoming = 3703000;
					dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(51, 40, 15);
					dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(16, 40, 20);
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.doubleStereographic;
					break;
				case UsefulStringMethods.Poland_Projection65_5:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(18, 57, 30);
					dK0Incoming = 0.999983;
					dFalseNorthIncoming = -4700000;
					dFalseEastIncoming = 237000;
					dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, 0);
					dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, 0);
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Poland_Projection92:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(19, 0, 0);
					dK0Incoming = 0.9993;
					dFalseNorthIncoming = -5300000;
					dFalseEastIncoming = 500000;
					dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, 0);
					dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, 0);
					dEllipsoidIncoming = Ellipsoid.WGS84;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
			}
		}

        /// <summary>
        /// The West zone and every unknown name take the first branch; the else branch is reached
        /// only by the East zone. Meridians are decimal degrees in the degree argument, for example
        /// 10.3333333333333, and false easting is 0 in all three zones.
        /// </summary>
        void GetAustrianProjectionParams(string sProjectionIncoming,
			out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
		{
			dOriginNorthIncoming = 0;
			
			if (sProjectionIncoming == UsefulStringMethods.Austria_ProjectionMGI_West_Zone ||
				(sProjectionIncoming != UsefulStringMethods.Austria_ProjectionMGI_Central_Zone &&
				 sProjectionIncoming != UsefulStringMethods.Austria_ProjectionMGI_East_Zone))
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(10.3333333333333, 0, 0);
				dK0Incoming = 1;
				dFalseNorthIncoming = 0;
				dFalseEastIncoming = 0;
				dEllipsoidIncoming = Ellipsoid.Bessel;
				typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
			}
			else if (sProjectionIncoming == UsefulStringMethods.Austria_ProjectionMGI_Central_Zone)
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(13.3333333333333, 0, 0);
				dK0Incoming = 1;
				dFalseNorthIncoming = 0;
				dFalseEastIncoming = 0;
				dEllipsoidIncoming = Ellipsoid.Bessel;
				typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
			}
			else
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(16.3333333333333, 0, 0);
				dK0Incoming = 1;
				dFalseNorthIncoming = 0;
				dFalseEastIncoming = 0;
				dEllipsoidIncoming = Ellipsoid.Bessel;
				typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
			}
		}

        /// <summary>
        /// Ignores the name and always gives Transverse Mercator at 24° on GRS1980 with k0 0.9998.
        /// </summary>
        void GetLithuanianProjectionParams(string sProjectionIncoming,
			out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
		{
			dOriginNorthIncoming = 0;
			
			dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24, 0, 0);
			dK0Incoming = 0.9998;
			dFalseNorthIncoming = 0;
			dFalseEastIncoming = 500000;
			dEllipsoidIncoming = Ellipsoid.GRS1980;
			typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
			
		}

        /// <summary>
        /// KKJ zone n uses meridian 18 + 3n degrees and false easting n×1000000 + 500000 on
        /// International_1924; KKJ1 and unknown names reach default with 21° and 1500000. ETRS GK n
        /// uses meridian n° with k0 1 and false easting 500000 on GRS1980.
        /// </summary>
        void GetFinlandProjectionParams(string sProjectionIncoming,
			out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
		{
			dOriginNorthIncoming = 0;
			switch (sProjectionIncoming)
			{
				default:
					{
						dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
						dK0Incoming = 1;
						dFalseNorthIncoming = 0;
						dFalseEastIncoming = 1500000;
						dEllipsoidIncoming = Ellipsoid.International_1924;
						typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					}
					break;
				case UsefulStringMethods.Finland_ProjectionKKJ2ToTM35FIN:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 2500000;
					dEllipsoidIncoming = Ellipsoid.International_1924;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionKKJ3ToTM35FIN:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 3500000;
					dEllipsoidIncoming = Ellipsoid.International_1924;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionKKJ4ToTM35FIN:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(30, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 4500000;
					dEllipsoidIncoming = Ellipsoid.International_1924;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionTM35FIN_ETRS_89:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionETRS_GK19_ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(19, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionETRS_GK20_ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(20, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionETRS_GK21_ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionETRS_GK22_ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(22, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionETRS_GK23_ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(23, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionETRS_GK24_ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionETRS_GK25_ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(25, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionETRS_GK26_ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(26, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionETRS_GK27_ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionETRS_GK28_ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(28, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionETRS_GK29_ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(29, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Finland_ProjectionETRS_GK30_ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(30, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				// The TM35FIN-to-KKJ entry uses 31° with k0 1, unlike the plain TM35FIN entry at
				// 27° with k0 0.9996.
				case UsefulStringMethods.Finland_ProjectionTM35FIN_ETRS_89ToKKJ:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(31, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;

			}
		}

		/// <summary>
		/// The GK zones n use meridian 3n degrees and false easting n×1000000 + 500000; zone 4
		/// gives 12° and 4500000. Euref89 and long Axionet UTM names put the zone in front of the
		/// easting (zone 32 gives 32500000), and short Axionet names use 500000. Euref89 is on
		/// GRS1980 and Axionet on WGS84. Names without a case, such as SAPOS GK2, get the zone 2
		/// default.
		/// </summary>
		void GetGermanProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming,
			out double dK0Incoming, out double dFalseNorthIncoming, out double dFalseEastIncoming,
			out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
		{
			dOriginNorthIncoming = 0;
			switch (sProjectionIncoming)
			{
				default:
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(6, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 2500000;
					dEllipsoidIncoming = Ellipsoid.Bessel;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionSAPOSGK3:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 3500000;
					dEllipsoidIncoming = Ellipsoid.Bessel;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionSAPOSGK4:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 4500000;
					dEllipsoidIncoming = Ellipsoid.Bessel;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionSAPOSGK5:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 5500000;
					dEllipsoidIncoming = Ellipsoid.Bessel;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionAscosGK2:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(6, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 2500000;
					dEllipsoidIncoming = Ellipsoid.Bessel;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionAscosGK3:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 3500000;
					dEllipsoidIncoming = Ellipsoid.Bessel;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionAscosGK4:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 4500000;
					dEllipsoidIncoming = Ellipsoid.Bessel;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionAscosGK5:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 5500000;
					dEllipsoidIncoming = Ellipsoid.Bessel;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionEuref89s31:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(03, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 31500000;
					typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
					dOriginNorthIncoming = 0;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
				case UsefulStringMethods.Germany_ProjectionUtm31Axionet:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(03, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 31500000;
					typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
					dOriginNorthIncoming = 0;
					dEllipsoidIncoming = Ellipsoid.WGS84;
					break;
				case UsefulStringMethods.Germany_ProjectionShortUtm31Axionet:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(03, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
					dOriginNorthIncoming = 0;
					dEllipsoidIncoming = Ellipsoid.WGS84;
					break;
				case UsefulStringMethods.Germany_ProjectionEuref89s32:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(09, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 32500000;
					typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
					dOriginNorthIncoming = 0;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
				case UsefulStringMethods.Germany_ProjectionUtm32Axionet:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(09, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 32500000;
					typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
					dOriginNorthIncoming = 0;
					dEllipsoidIncoming = Ellipsoid.WGS84;
					break;
				case UsefulStringMethods.Germany_ProjectionShortUtm32Axionet:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(09, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
					dOriginNorthIncoming = 0;
					dEllipsoidIncoming = Ellipsoid.WGS84;
					break;
				case UsefulStringMethods.Germany_ProjectionEuref89s33:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 33500000;
					typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
					dOriginNorthIncoming = 0;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
				case UsefulStringMethods.Germany_ProjectionUtm33Axionet:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 33500000;
					typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
					dOriginNorthIncoming = 0;
					dEllipsoidIncoming = Ellipsoid.WGS84;
					break;
				case UsefulStringMethods.Germany_ProjectionShortUtm33Axionet:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
					dOriginNorthIncoming = 0;
					dEllipsoidIncoming = Ellipsoid.WGS84;
					break;


				case UsefulStringMethods.Germany_ProjectionAscosGK3Krassowsky:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 3500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionAscosGK4Krassowsky:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 4500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionAscosGK5Krassowsky:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 5500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionSAPOSGK3Krassowsky:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 3500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionSAPOSGK4Krassowsky:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 4500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
				case UsefulStringMethods.Germany_ProjectionSAPOSGK5Krassowsky:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
					dK0Incoming = 1;
					dFalseNorthIncoming = 0;
					dFalseEastIncoming = 5500000;
					dEllipsoidIncoming = Ellipsoid.Krassowsky;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					break;
			}
		}

        /// <summary>
        /// Any name other than the exact text ITM takes the first branch. Both branches use
        /// GRS1980, with origin latitude 49° in the first and 53°30' in the ITM branch.
        /// </summary>
        void GetUKProjectionParams(string sProjectionIncoming,
			out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
		{
			
			dEllipsoidIncoming = Ellipsoid.GRS1980;
			typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
			if (sProjectionIncoming =="National Grid" || sProjectionIncoming != "ITM")
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(-2, 0, 0);
				dK0Incoming = 0.9996012717;
				dFalseNorthIncoming = -100000;
				dFalseEastIncoming = 400000;
				dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(49, 0, 0);
			}
			else
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(-8, 0, 0);
				dK0Incoming = 0.99982;
				dFalseNorthIncoming = 750000;
				dFalseEastIncoming = 600000;
				dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(53, 30, 0);
			}
		}

        /// <summary>
        /// Same values as the France default branch; the USA table uses it for its test Lambert
        /// entry.
        /// </summary>
        void GetTestLambertConicalConformal(string sProjectionIncoming,
			out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming, out double dSecondStandardParallellIncoming,
			out double dFirstStandardParallellIncoming)
		{
			dK0Incoming = 0;
			typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
			dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(41.25, 0, 0);
			dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(42.75, 0, 0);
			dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3, 0, 0);
			dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(42, 0, 0);
			dFalseNorthIncoming = 1200000;
			dFalseEastIncoming = 1700000;
			dEllipsoidIncoming = Ellipsoid.GRS1980;
		}

        /// <summary>
        /// CC n uses parallels n − 0.75 and n + 0.75, n in the central-meridian output, and false
        /// northing (n − 42)×1000000 + 1200000; CC46 gives 45.25, 46.75 and 5200000. False easting
        /// is 1700000 for every CC zone. k0 is 0 because the two-parallel projector takes none.
        /// </summary>
        void GetFranceProjectionParams(string sProjectionIncoming,
			out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming, out double dSecondStandardParallellIncoming,
			out double dFirstStandardParallellIncoming)
		{
			dK0Incoming = 0;
			switch (sProjectionIncoming)
			{
				default:
					typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
					dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(41.25, 0, 0);
					dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(42.75, 0, 0);
					dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3, 0, 0);
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(42, 0, 0);
					dFalseNorthIncoming = 1200000;
					dFalseEastIncoming = 1700000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
				case UsefulStringMethods.France_ProjectionCC43:
					typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
					dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(42.25, 0, 0);
					dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(43.75, 0, 0);
					dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3, 0, 0);
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(43, 0, 0);
					dFalseNorthIncoming = 2200000;
					dFalseEastIncoming = 1700000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
				case UsefulStringMethods.France_ProjectionCC44:
					typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
					dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(43.25, 0, 0);
					dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(44.75, 0, 0);
					dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3, 0, 0);
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(44, 0, 0);
					dFalseNorthIncoming = 3200000;
					dFalseEastIncoming = 1700000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
				case UsefulStringMethods.France_ProjectionCC45:
					typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
					dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(44.25, 0, 0);
					dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(45.75, 0, 0);
					dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3, 0, 0);
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(45, 0, 0);
					dFalseNorthIncoming = 4200000;
					dFalseEastIncoming = 1700000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
				case UsefulStringMethods.France_ProjectionCC46:
					typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
					dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(45.25, 0, 0);
					dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(46.75, 0, 0);
					dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3, 0, 0);
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(46, 0, 0);
					dFalseNorthIncoming = 5200000;
					dFalseEastIncoming = 1700000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
				case UsefulStringMethods.France_ProjectionCC47:
					typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
					dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(46.25, 0, 0);
					dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(47.75, 0, 0);
					dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3, 0, 0);
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(47, 0, 0);
					dFalseNorthIncoming = 6200000;
					dFalseEastIncoming = 1700000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
				case UsefulStringMethods.France_ProjectionCC48:
					typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
					dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(47.25, 0, 0);
					dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(48.75, 0, 0);
					dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3, 0, 0);
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(48, 0, 0);
					dFalseNorthIncoming = 7200000;
					dFalseEastIncoming = 1700000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
				case UsefulStringMethods.France_ProjectionCC49:
					typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
					dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(48.25, 0, 0);
					dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(49.75, 0, 0);
					dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3, 0, 0);
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(49, 0, 0);
					dFalseNorthIncoming = 8200000;
					dFalseEastIncoming = 1700000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
				case UsefulStringMethods.France_ProjectionCC50:
					typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
					dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(49.25, 0, 0);
					dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(50.75, 0, 0);
					dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3, 0, 0);
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(50, 0, 0);
					dFalseNorthIncoming = 9200000;
					dFalseEastIncoming = 1700000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
				// Lambert93 breaks the CC pattern: parallels 44 and 49, 46°30' in the meridian
				// output, and false offsets 700000 and 6600000.
				case UsefulStringMethods.France_ProjectionLambert93:
					typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
					dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(44, 0, 0);
					dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(49, 0, 0);
					dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3, 0, 0);
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(46, 30, 0);
					dFalseNorthIncoming = 6600000;
					dFalseEastIncoming = 700000;
					dEllipsoidIncoming = Ellipsoid.GRS1980;
					break;
			}
		}

        /// <summary>
        /// Starts from GRS1980, Transverse Mercator and origin 58°, but every case sets the origin
        /// back to 0. Unknown names get EU89 zone 32. System 34 and Alrinor names share identical
        /// Transverse Mercator values on International_1924; only the flags set in
        /// GetHelmertDenmark tell them apart.
        /// </summary>
        void GetDanishProjectionParams(string sProjectionIncoming,
           out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
           out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
        {
            dEllipsoidIncoming = Ellipsoid.GRS1980;
            typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
            dOriginNorthIncoming = Intro.degtorad * 58;
            switch (sProjectionIncoming)
            {
                case UsefulStringMethods.Denmark_ProjectionEU89SONE32:
                default:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(09, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
                case UsefulStringMethods.Denmark_ProjectionEU89SONE33:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
                case UsefulStringMethods.Denmark_ProjectionEU89SONE34:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                // The KP2000 cases use the UTM projector even though k0 and false easting differ
                // from standard UTM values.
                case UsefulStringMethods.Denmark_ProjectionNetByTransKP2000Jylland:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(09, 30, 0);
                    dK0Incoming = 0.99995;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 200000;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case UsefulStringMethods.Denmark_ProjectionNetByTransKP2000Sjaelland:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12, 0, 0);
                    dK0Incoming = 0.99995;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case UsefulStringMethods.Denmark_ProjectionNetByTransKP2000Bornholm:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 900000;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case UsefulStringMethods.Denmark_ProjectionSystem34Sjælland:
                case UsefulStringMethods.Denmark_ProjectionSystem34Jylland:
                case UsefulStringMethods.Denmark_ProjectionSystem34Bornholm:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    dEllipsoidIncoming = Ellipsoid.International_1924;
                    break;

                case UsefulStringMethods.Denmark_ProjectionAlrinorSjælland34:
                case UsefulStringMethods.Denmark_ProjectionAlrinorJylland34:
                case UsefulStringMethods.Denmark_ProjectionAlrinorBornholm34:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    dEllipsoidIncoming = Ellipsoid.International_1924;
                    break;

                // The four DKTM zones share false northing −5000000 and step false easting by
                // 200000 per zone.
                case UsefulStringMethods.Denmark_ProjectionDKTM1:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(09, 0, 0);
                    dK0Incoming = 0.99998;
                    dFalseNorthIncoming = -5000000;
                    dFalseEastIncoming = 200000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    break;
                case UsefulStringMethods.Denmark_ProjectionDKTM2:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(10, 0, 0);
                    dK0Incoming = 0.99998;
                    dFalseNorthIncoming = -5000000;
                    dFalseEastIncoming = 400000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    break;
                case UsefulStringMethods.Denmark_ProjectionDKTM3:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(11.75, 0, 0);
                    dK0Incoming = 0.99998;
                    dFalseNorthIncoming = -5000000;
                    dFalseEastIncoming = 600000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    break;
                case UsefulStringMethods.Denmark_ProjectionDKTM4:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = -5000000;
                    dFalseEastIncoming = 800000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    break;
            }
        }


        /// <summary>
        /// UTM29 and any unknown name take the first branch. FK89 uses the west-oriented
        /// single-centre-line Lambert at origin 62° on International_1924, matching the
        /// WestPositive direction chosen for it. STestFK89 is a separate test set, and the else
        /// branch is reached only by FOTM.
        /// </summary>
        void GetFaroeIslandsProjectionParams(string sProjectionIncoming,
			out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
		{
			dEllipsoidIncoming = Ellipsoid.GRS1980;
			typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
			dOriginNorthIncoming = Intro.degtorad * 58;
			if (sProjectionIncoming == UsefulStringMethods.FaroeIslands_ProjectionUTM29 ||
				(sProjectionIncoming != UsefulStringMethods.FaroeIslands_ProjectionFK89 &&
				 sProjectionIncoming != UsefulStringMethods.FaroeIslands_ProjectionSTestFK89 &&
				 sProjectionIncoming != UsefulStringMethods.FaroeIslands_ProjectionFOTM))
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(-09, 0, 0);
				dK0Incoming = 0.9996;
				dFalseNorthIncoming = 0;
				dFalseEastIncoming = 500000;
				typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
				dOriginNorthIncoming = 0;
			}
			else if (sProjectionIncoming == UsefulStringMethods.FaroeIslands_ProjectionFK89)
			{

				typeOfProjectionIncoming = TYpeOfProjection.LambertConicalOneCenterLineWestOrientated;
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(-09, 00, 00.000);
				dK0Incoming = 1;
				dFalseNorthIncoming = 699920.349;
				dFalseEastIncoming = 699705.574;
				dOriginNorthIncoming = Intro.degtorad * 62;

				dEllipsoidIncoming = Ellipsoid.International_1924;
			}
			else if (sProjectionIncoming == UsefulStringMethods.FaroeIslands_ProjectionSTestFK89)
			{
				typeOfProjectionIncoming = TYpeOfProjection.LambertConicalOneCenterLineWestOrientated;
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(-77, 0, 0);
				dK0Incoming = 1;
				dFalseNorthIncoming = 150000;
				dFalseEastIncoming = 250000;
				dOriginNorthIncoming = 0.3141592653589793;
				dEllipsoidIncoming = Ellipsoid.Clarke1866;
			} // TEST Lambertprojection
			else
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec((-7), 0, 0);
				dK0Incoming = 0.999997;
				dFalseNorthIncoming = -6000000;
				dFalseEastIncoming = 200000;
				typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
				dOriginNorthIncoming = 0;
			}
		}

        /// <summary>
        /// MGA zone n uses central meridian 6n − 183 degrees, so zone 48 is 105° and zone 56 is
        /// 153°, with false northing 10000000 and false easting 500000. Unknown names get zone 48.
        /// </summary>
        void GetAustralianProjectionParams(string sProjectionIncoming,
			out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
		{
			dEllipsoidIncoming = Ellipsoid.GRS1980;
			typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
			dOriginNorthIncoming = 0;
			switch (sProjectionIncoming)
			{
				default:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(105, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 10000000;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginNorthIncoming = 0;
					break;
				case UsefulStringMethods.Australian_ProjectionGDA94MGAzone48: //48
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(105, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 10000000;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginNorthIncoming = 0;
					break;
				case UsefulStringMethods.Australian_ProjectionGDA94MGAzone49: //49
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(111, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 10000000;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginNorthIncoming = 0;
					break;
				case UsefulStringMethods.Australian_ProjectionGDA94MGAzone50: //50
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(117, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 10000000;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginNorthIncoming = 0;
					break;
				case UsefulStringMethods.Australian_ProjectionGDA94MGAzone51:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(123, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 10000000;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginNorthIncoming = 0;
					break;
				case UsefulStringMethods.Australian_ProjectionGDA94MGAzone52:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(129, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 10000000;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginNorthIncoming = 0;
					break;
				case UsefulStringMethods.Australian_ProjectionGDA94MGAzone53:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(135, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 10000000;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginNorthIncoming = 0;
					break;
				case UsefulStringMethods.Australian_ProjectionGDA94MGAzone54:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(141, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 10000000;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginNorthIncoming = 0;
					break;
				case UsefulStringMethods.Australian_ProjectionGDA94MGAzone55:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(147, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 10000000;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginNorthIncoming = 0;
					break;
				case UsefulStringMethods.Australian_ProjectionGDA94MGAzone56:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(153, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 10000000;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginNorthIncoming = 0;
					break;
				case UsefulStringMethods.Australian_ProjectionGDA94MGAzone57:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(159, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 10000000;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginNorthIncoming = 0;
					break;
				case UsefulStringMethods.Australian_ProjectionGDA94MGAzone58:
					dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(165, 0, 0);
					dK0Incoming = 0.9996;
					dFalseNorthIncoming = 10000000;
					dFalseEastIncoming = 500000;
					typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
					dOriginNorthIncoming = 0;
					break;
				case UsefulStringMethods.Australian_ProjectionTestTransverseMercator:
					TestTransverseMercator(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
						out dFalseNorthIncoming, out dFalseEastIncoming,
						out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
					break;
			}
		}

		/// <summary>
		/// Same values as SWEREF 99 TM. Both the Australian and USA test entries use it.
		/// </summary>
		void TestTransverseMercator(string sProjectionIncoming,
			out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
		{
			typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
			dEllipsoidIncoming = Ellipsoid.GRS1980;
			dOriginNorthIncoming = 0;
			dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
			dK0Incoming = 0.9996;
			dFalseNorthIncoming = 0;
			dFalseEastIncoming = 500000;
		}

		/// <summary>
		/// Florida North and any unknown name take the Lambert branch. That branch and Florida West
		/// and East assign the field dOriginLatitude directly. SetUpProjection passes that field as
		/// the origin out argument, which GetProjectionParams zeroes before calling here and leaves
		/// alone afterwards, so this assignment is what SetRighitProjection receives. The two test
		/// branches leave it at 0.
		/// </summary>
		void GetUSAProjectionParams(string sProjectionIncoming,
			out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming, out double dSecondStandardParallellIncoming,
			out double dFirstStandardParallellIncoming)
		{
			dEllipsoidIncoming = Ellipsoid.GRS1980;
			typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
			dOriginNorthIncoming = Intro.degtorad * 58;
			if (sProjectionIncoming == UsefulStringMethods.USA_ProjectionFlorida_North ||
				(sProjectionIncoming != UsefulStringMethods.USA_ProjectionFlorida_West &&
				 sProjectionIncoming != UsefulStringMethods.USA_ProjectionFlorida_East &&
				 sProjectionIncoming != UsefulStringMethods.USA_ProjectionTestTransverseMercator &&
				 sProjectionIncoming != UsefulStringMethods.USA_ProjectionTestLambertConicalConformal))
			{
				dK0Incoming = 0;
				typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
				dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(30.75, 0, 0);
				dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(29.58333333333333, 0, 0);
				dOriginLatitude = ConvertDeegres_Minutstec.rad_deg_min_sec(29, 0, 0);
				dOriginNorthIncoming = 0;
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(-84.5, 0, 0);
				dFalseNorthIncoming = 0;
				dFalseEastIncoming = 600000;
				dEllipsoidIncoming = Ellipsoid.GRS1980;
			}
			else if (sProjectionIncoming == UsefulStringMethods.USA_ProjectionFlorida_West)
			{
				typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
				dEllipsoidIncoming = Ellipsoid.GRS1980;
				// 24 + 20.0 / 60 is 24.333… degrees, that is 24°20'. Writing 20.0 keeps the
				// division in floating point, because 20 / 60 in integers would be 0.
				dOriginLatitude = Intro.degtorad * (24 + 20.0 / 60);
				dOriginNorthIncoming = 0;
				dCentralMeridianIncoming = Intro.degtorad * -82.0;
				dK0Incoming = 0.999941176470588;
				dFalseNorthIncoming = 0;
				dFalseEastIncoming = 200000;
				dFirstStandardParallellIncoming = 0;
				dSecondStandardParallellIncoming = 0;
			}
			else if (sProjectionIncoming == UsefulStringMethods.USA_ProjectionFlorida_East)
			{
				typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
				dEllipsoidIncoming = Ellipsoid.GRS1980;
				dOriginLatitude = Intro.degtorad * (24 + 20.0 / 60);
				dOriginNorthIncoming = 0;
				dCentralMeridianIncoming = Intro.degtorad * -81.0;
				dK0Incoming = 0.999941176470588;
				dFalseNorthIncoming = 0;
				dFalseEastIncoming = 200000;
				dFirstStandardParallellIncoming = 0;
				dSecondStandardParallellIncoming = 0;
			}
			else if (sProjectionIncoming == UsefulStringMethods.USA_ProjectionTestTransverseMercator) //Used som units og centimeters
			{
				dFirstStandardParallellIncoming = 0;
				dSecondStandardParallellIncoming = 0;
				TestTransverseMercator(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming,
					out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
			}
			else //Used som units og centimeters
			{
				GetTestLambertConicalConformal(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming,
					out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming, out dSecondStandardParallellIncoming,
					out dFirstStandardParallellIncoming);
			}
		}

        /// <summary>
        /// Presets are GRS1980, Transverse Mercator and origin 58°. The NTM zones overwrite only
        /// meridian, k0 and false offsets, so they keep those presets, including the 58° origin.
        /// The UTM cases and the default (zone 32 values at 9°) reset the origin to 0.
        /// </summary>
        void GetNorwegianProjectionParams(string sProjectionIncoming,
            out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
            out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming, out double dAzimuthAtProjectionCentre, out double dAngleFromRectifiedSkewGrid)
        {
           
            dAngleFromRectifiedSkewGrid = 0;
            dAzimuthAtProjectionCentre = 0;
            dEllipsoidIncoming = Ellipsoid.GRS1980;
            typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
            dOriginNorthIncoming = Intro.degtorad * 58;
            switch (sProjectionIncoming)
            {
                case UsefulStringMethods.Norway_ProjectionOsloLocal:
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dEllipsoidIncoming = Ellipsoid.Mod_Bessel;
                    dOriginNorthIncoming = Intro.degtorad * 58;
                    dCentralMeridianIncoming = 0.18715020124914508;
                    dK0Incoming = 1;
                    dFalseNorthIncoming = -213066.67000;
                    dFalseEastIncoming = 270.02000;
                    break;
                case UsefulStringMethods.Norway_ProjectionNGOaxe3:
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dEllipsoidIncoming = Ellipsoid.Mod_Bessel;
                    dOriginNorthIncoming = 0;
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(10, 043, 22.5);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = -6430707.919;
                    dFalseEastIncoming = 0;
                    break;
                // The only Norwegian Hotine case: the azimuth is negated and the skew angle is a
                // quarter turn. GetHelmertNorway applies its datum shift for the same name.
                case UsefulStringMethods.Norway_ProjectionGardermoenLocal:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(11, 04, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = -222468.874;
                    dFalseEastIncoming = 67451.619;
                    typeOfProjectionIncoming = TYpeOfProjection.HotineObliqueMercatorVariantA;
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(58, 0, 0);
                    dAzimuthAtProjectionCentre = -ConvertDeegres_Minutstec.rad_deg_min_sec(16, 0, 26.244);
                    dEllipsoidIncoming = Ellipsoid.Mod_Bessel;
                    dAngleFromRectifiedSkewGrid = Math.PI / 2;
                    break;
                default:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(09, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89UTMsone33:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89UTMsone34:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89UTMsone35:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89UTMsone36:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(33, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
                // NTM n uses meridian n°30', so NTM10 is 10°30', with false northing 1000000 and
                // false easting 100000.
                case UsefulStringMethods.Norway_ProjectionE89NTM5:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(5, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM6:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(6, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM7:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(7, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM8:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(8, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM9:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM10:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(10, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM11:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(11, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM12:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM13:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(13, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM14:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(14, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM15:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM16:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(16, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM17:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(17, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM18:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(18, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM19:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(19, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM20:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(20, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM21:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM22:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(22, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM23:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(23, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM24:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM25:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(25, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM26:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(26, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM27:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM28:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(28, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM29:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(29, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case UsefulStringMethods.Norway_ProjectionEuref89NTM30:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(30, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
            }
        }

		/// <summary>
		/// Euref89 s32 and any unknown name take the UTM 9° branch. LV03 and LV95 use the Swiss
		/// Hotine projector on Bessel with the same centre. LV95 only adds 2000000 east and 1000000
		/// north, moving 600000 to 2600000 and 200000 to 1200000.
		/// </summary>
		void GetSwissProjectionParams(string sProjectionIncoming,
			out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming,
			out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming, out double dAzimuthAtProjectionCentre,
			out double dAngleFromRectifiedSkewGrid)
		{
			dEllipsoidIncoming = Ellipsoid.GRS1980;
			typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
			dOriginNorthIncoming = Intro.degtorad * 58;
			dAzimuthAtProjectionCentre = 0;
			dAngleFromRectifiedSkewGrid = 0;
			if (sProjectionIncoming == UsefulStringMethods.Switzerland_ProjectionChosenEuref89s32 ||
				(sProjectionIncoming != UsefulStringMethods.Switzerland_ProjectionChosenEuref89s33 &&
				 sProjectionIncoming != UsefulStringMethods.Switzerland_ProjectionCH1903LV03 &&
				 sProjectionIncoming != UsefulStringMethods.Switzerland_ProjectionCH1903PlusLV95))
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(09, 0, 0);
				dK0Incoming = 0.9996;
				dFalseNorthIncoming = 0;
				dFalseEastIncoming = 500000;
				typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
				dOriginNorthIncoming = 0;
			}
			else if (sProjectionIncoming == UsefulStringMethods.Switzerland_ProjectionChosenEuref89s33)
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
				dK0Incoming = 0.9996;
				dFalseNorthIncoming = 0;
				dFalseEastIncoming = 500000;
				typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
				dOriginNorthIncoming = 0;
			}
			else if (sProjectionIncoming == UsefulStringMethods.Switzerland_ProjectionCH1903LV03)
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(07, 26, 22.5);
				dK0Incoming = 1;
				dFalseNorthIncoming = 200000;
				dFalseEastIncoming = 600000;
				typeOfProjectionIncoming = TYpeOfProjection.HotineObliqueMercatorSwitzerland;
				dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(46, 57, 08.66);
				dAzimuthAtProjectionCentre = Math.PI / 2;
				dEllipsoidIncoming = Ellipsoid.Bessel;
				dAngleFromRectifiedSkewGrid = Math.PI / 2;
			}
			else
			{
				dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(07, 26, 22.5);
				dK0Incoming = 1;
				dFalseNorthIncoming = 1200000;
				dFalseEastIncoming = 2600000;
				typeOfProjectionIncoming = TYpeOfProjection.HotineObliqueMercatorSwitzerland;
				dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(46, 57, 8.66);
				dAzimuthAtProjectionCentre = Math.PI / 2;
				dEllipsoidIncoming = Ellipsoid.Bessel;
				dAngleFromRectifiedSkewGrid = Math.PI / 2;
			}
		}

		/// <summary>
		/// Z is set before projecting because most projectors write only X and Y into dToReturn.
		/// The Dutch path and the Belgian grid or Lambert72 paths replace Z themselves.
		/// </summary>
		public dVector3 GetXYZFromLatLongEllips(double dLatitudeIncoming, double dLongitudeIncoming, double dHeightIncoming)
		{
			dToReturn.Z = dHeightIncoming;
			dToReturn = Project(dLatitudeIncoming, dLongitudeIncoming, dHeightIncoming);
			return dToReturn;
		} // GetXYZFromLatLongEllips

		/// <summary>
		/// Inverse projection exists only for the two Mercator types; any other projection gives 0,
		/// 0 and no error. Both inverse calls take longitude before latitude in their out
		/// arguments.
		/// </summary>
		public void GetLatLongFromNorthEast(double north, double east, out double latitude, out double longitude)
		{
			switch (typeOfProjection)
			{
				case TYpeOfProjection.TransverseMercator:
					transverseMercator.GetLatLongFromXY(north, east, out longitude, out latitude);
					break;
				case TYpeOfProjection.UniversalTransverseMercator:
					redfearn.GetLatLongFromXY(north, east, out longitude, out latitude);
					break;
				default:
					latitude = 0;
					longitude = 0;
					break;
			}
		}

        /// <summary>
        /// Converts the input to degrees and lowers Z by the geoid height. The UK path instead
        /// looks up three grids by local Y and X, adds the X and Y offsets and subtracts the
        /// height, and it does not test bDoGeoid. Each missed lookup reloads its grid around the
        /// point and retries once without checking the result.
        /// </summary>
        public void GetGeoidHeight(double dLatitudeIncoming, double dLongitudeIncoming, ref dVector3 dLocalCoordinatesIncoming)
        {

            dLatitudeIncoming = Intro.radtodeg * dLatitudeIncoming;
            dLongitudeIncoming = Intro.radtodeg * dLongitudeIncoming;

            if (countryWeAreIn == AvailableCountrys.UK)
            {
                // UK lookups use the plane coordinates with Y first. The reload passes X as the
                // latitude argument and Y as the longitude argument of SetUpGeoid.
                if (!CalculateGeoidClass.GetGeoideHeightFromGrid(dLocalCoordinatesIncoming.Y, dLocalCoordinatesIncoming.X, dGeoidStruct, ref dGeoidHeight))
                {
                    SetUpGeoid(posStruct, dLocalCoordinatesIncoming.X, dLocalCoordinatesIncoming.Y);
                    CalculateGeoidClass.GetGeoideHeightFromGrid(dLocalCoordinatesIncoming.Y, dLocalCoordinatesIncoming.X, dGeoidStruct, ref dGeoidHeight);
                }
                if (!CalculateGeoidClass.GetGeoideHeightFromGrid(dLocalCoordinatesIncoming.Y, dLocalCoordinatesIncoming.X, dXStructGeoidGrid, ref dXoffset))
                {
                    getGridArrayXBelgium = new GetGridArrayClass(mainMenuForm);
                    getGridArrayXBelgium.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.CurrentGeoid) + "X",
                                                           out dXStructGeoidGrid, dLocalCoordinatesIncoming.X, dLocalCoordinatesIncoming.Y, true);
                    CalculateGeoidClass.GetGeoideHeightFromGrid(dLocalCoordinatesIncoming.Y, dLocalCoordinatesIncoming.X, dXStructGeoidGrid,
                                                                ref dXoffset);
                }
                if (!CalculateGeoidClass.GetGeoideHeightFromGrid(dLocalCoordinatesIncoming.Y, dLocalCoordinatesIncoming.X, dYStructGeoidGrid, ref dYOffset))
                {
                    getGridArrayYBelgium = new GetGridArrayClass(mainMenuForm);
                    getGridArrayYBelgium.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.CurrentGeoid) + "Y",
                                                           out dYStructGeoidGrid, dLocalCoordinatesIncoming.X, dLocalCoordinatesIncoming.Y, true);
                    CalculateGeoidClass.GetGeoideHeightFromGrid(dLocalCoordinatesIncoming.Y, dLocalCoordinatesIncoming.X, dYStructGeoidGrid,
                                                                ref dYOffset);
                }

                // Offsets are added in place through the ref parameter, so the caller's vector
                // holds corrected plane coordinates and height afterwards.
                dLocalCoordinatesIncoming.X += dXoffset;
                dLocalCoordinatesIncoming.Y += dYOffset;
                dLocalCoordinatesIncoming.Z += -dGeoidHeight;
            } // UK
            else
            {
                if (bDoGeoid)
                {
                    // This lookup takes longitude before latitude, both in degrees; a point at
                    // 59.9° N, 10.5° E is looked up as 10.5, 59.9.
                    if (!CalculateGeoidClass.GetGeoideHeightFromGrid(dLongitudeIncoming, dLatitudeIncoming, dGeoidStruct, ref dGeoidHeight))
                    {
                        SetUpGeoid(posStruct, dLatitudeIncoming, dLongitudeIncoming);
                        CalculateGeoidClass.GetGeoideHeightFromGrid(dLongitudeIncoming, dLatitudeIncoming, dGeoidStruct, ref dGeoidHeight);
                    }
                    // Subtracting the geoid height turns an ellipsoidal height into a height above
                    // the geoid: Z 45.0 with geoid height 38.2 gives 6.8.
                    dLocalCoordinatesIncoming.Z += -dGeoidHeight;
                }
            }
        }

		/// <summary>
		/// Round trip through cartesian coordinates: geographic on GRS1980, the Helmert chosen by
		/// typeOfHelmert, then back to geographic on the Helmert's ellipsoid. The new latitude and
		/// longitude come back through the ref parameters. This needs SetUpHelmert to have built
		/// longLatH_XYZ_ToTakeBackHelmert.
		/// </summary>
		public dVector3 LocalTransFormation(ref double dLatitudeIncoming, ref double dLongitudeIncoming,
			double dHeightIncoming)
		{
			dVector3 dWGS84EllipsoidCartesian =
				longLatH_XYZ.ReturnCartesianFromGeographic(
					dLatitudeIncoming,
					dLongitudeIncoming,
					dHeightIncoming);
			switch (typeOfHelmert)
			{
				case TypeOfHelmert.TwoD:
					dWGS84EllipsoidCartesian = helmert2D.GetTransformedCoordinates(dWGS84EllipsoidCartesian);
					break;
				case TypeOfHelmert.SevenParameters:
					dWGS84EllipsoidCartesian = helmertSevenpoint.GetTransformedCoordinates(dWGS84EllipsoidCartesian);
					break;
			}
			longLatH_XYZ_ToTakeBackHelmert.ReturnGeoGraphicFromCartesian(dWGS84EllipsoidCartesian, out dLatitudeIncoming, out dLongitudeIncoming, out dHeightIncoming);
			// Callers get the height on the target ellipsoid in Z, while X and Y are still
			// cartesian values, not grid coordinates.
			dWGS84EllipsoidCartesian.Z = dHeightIncoming;
			return dWGS84EllipsoidCartesian;
		} // LocalTransFormation

		/// <summary>
		/// The Danes does not use the same ellipsoid as WGS 84 The helmert parameters given are therefore converted to WGS84
		/// This means that the cartesian coordinates are in WGS-84 ellipstoid, but the height must be the one on the ellipsodes
		/// given by the StandardParameters of the Helmert parameters GRS80. This is because that is the surface the projection is based on
		/// </summary>
		/// <returns>Cartesian point transformed into the projected point</returns>
        public dVector3 GermanLocalTrans(ref double dLatitudeIncoming, ref double dLongitudeIncoming,
            double dHeightIncoming, bool onlyShiftHeight)
		{
		    // The incoming angles are saved before the ref parameters are overwritten by the
		    // back-conversion, so the height-only mode can restore them.
		    var latitudeIncoming = dLatitudeIncoming;
		    var longitudeIncoming = dLongitudeIncoming;
            dVector3 dWGS84EllipsoidCartesian =
				longLatH_XYZ.ReturnCartesianFromGeographic(
					dLatitudeIncoming,
					dLongitudeIncoming,
					dHeightIncoming);
			// Uses the country-wide Helmert, not the user-selected one, and converts back on the
			// country ellipsoid chosen in the constructor.
			dWGS84EllipsoidCartesian = helmert_PredefinedInSomeCountries.GetTransformedCoordinates(dWGS84EllipsoidCartesian);

			longLatH_XYZ_PredefinedInSomeCountries.ReturnGeoGraphicFromCartesian(dWGS84EllipsoidCartesian, out dLatitudeIncoming,
																				 out dLongitudeIncoming, out dHeightIncoming);
			dWGS84EllipsoidCartesian.Z = dHeightIncoming; // Surface is taken care of in the routine

		    // In height-only mode the caller keeps its original latitude and longitude, and only
		    // the returned Z reflects the datum change.
		    if (onlyShiftHeight)
		    {
		        dLongitudeIncoming = longitudeIncoming;
		        dLatitudeIncoming = latitudeIncoming;
		    } // If we only should shift height.


			return dWGS84EllipsoidCartesian;
		}

		/// <summary>
		/// Dispatches on typeOfProjection to the one prepared projector and writes into dToReturn.
		/// The UTM projector receives Y before X and the Dutch converter Y, X, Z, while the others
		/// receive X then Y, so each call's order must be kept as it is. A type without a case
		/// leaves dToReturn unchanged.
		/// </summary>
		dVector3 Project(double dLatitudeIncoming, double dLongitudeIncoming, double dHeightIncoming)
		{
			switch (typeOfProjection)
			{
				case TYpeOfProjection.UniversalTransverseMercator:
					redfearn.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, ref dToReturn.Y,
														  ref dToReturn.X);
					break;
				case TYpeOfProjection.TransverseMercator:
					transverseMercator.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, ref dToReturn.X,
																		ref dToReturn.Y);
					break;
				case TYpeOfProjection.LambertConical:
					lambertConConf.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, ref dToReturn.X, ref dToReturn.Y);
					break;
				case TYpeOfProjection.LambertConicalOneCenterLine:
					lambertConConfOneCenterLine.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, ref dToReturn.X, ref dToReturn.Y);
					break;
				case TYpeOfProjection.LambertConicalOneCenterLineWestOrientated:
					lambertConConfOneCenterLineWestOriented.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, ref dToReturn.X, ref dToReturn.Y);
					break;
				case TYpeOfProjection.HotineObliqueMercatorSwitzerland:
					hotineObliqueMercatorSwitzerland.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, ref dToReturn.X, ref dToReturn.Y);
					break;
				case TYpeOfProjection.HotineObliqueMercatorVariantA:
					hotineObliqueMercatorVariantA.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, ref dToReturn.X, ref dToReturn.Y);
					break;
				case TYpeOfProjection.HotineObliqueMercatorVariantB:
					hotineObliqueMercatorVariantB.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, ref dToReturn.X, ref dToReturn.Y);
					break;
				
				case TYpeOfProjection.doubleStereographic:
					doubleStereographic.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, ref dToReturn.X,
																	 ref dToReturn.Y);
					break;
				case TYpeOfProjection.Dutch:
					// Receives degrees rather than radians and also writes Z.
					dutch.etrs2rdnap(dLatitudeIncoming * Intro.radtodeg, Intro.radtodeg * dLongitudeIncoming, dHeightIncoming, ref dToReturn.Y, ref dToReturn.X, ref dToReturn.Z);
					break;
				case TYpeOfProjection.Belgium:
                        // For Lambert72 the country Helmert runs first. Unless OnlyShiftHeight is
                        // set, it rewrites latitude and longitude through ref, so the Lambert
                        // projection below uses the shifted position. dToReturn takes the returned
                        // vector, whose Z is the new ellipsoidal height.
                        if (posStruct.sProjection == "Lambert72")
                        {
                            dToReturn = GermanLocalTrans(ref dLatitudeIncoming, ref dLongitudeIncoming, dHeightIncoming, OnlyShiftHeight);
                        }
					// Belgian Lambert writes Y then X, the reverse of the LambertConical case
					// above.
					lambertConConf.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, ref dToReturn.Y, ref dToReturn.X);
					if (bDoBelgianXY)
					{
						// Grid lookups take X then Y, but a reload is centred by passing Y then X.
						// Each missed lookup reloads once and retries without checking the result.
						if (!CalculateGeoidClass.GetGeoideHeightFromGrid(dToReturn.X, dToReturn.Y, dXStructGeoidGrid, ref dXoffset))
						{
							SetUpGridXBelgian(dToReturn.Y, dToReturn.X, false);
							CalculateGeoidClass.GetGeoideHeightFromGrid(dToReturn.X, dToReturn.Y, dXStructGeoidGrid, ref dXoffset);
						}
						if (!CalculateGeoidClass.GetGeoideHeightFromGrid(dToReturn.X, dToReturn.Y, dYStructGeoidGrid, ref dYOffset))
						{
							SetupGridYBelgian(dToReturn.Y, dToReturn.X, false);
							CalculateGeoidClass.GetGeoideHeightFromGrid(dToReturn.X, dToReturn.Y, dYStructGeoidGrid, ref dYOffset);
						}
						dToReturn.X += dXoffset;
						dToReturn.Y += dYOffset;
						// After the offsets X and Y are exchanged, so X 150000.2 and Y 170000.5
						// become X 170000.5 and Y 150000.2. Z gets the input height only on this
						// grid path; without a grid it keeps what dToReturn held.
						double dTempo = dToReturn.X;
						dToReturn.X = dToReturn.Y;
						dToReturn.Y = dTempo;
						dToReturn.Z = dHeightIncoming;
					}
					break;
			}



            return dToReturn;
		}

		/// <summary>
		/// Rotates and scales the point about the stored origin, then translates it. With scale 1,
		/// rotation 90° (cos 0, sin 1), origin 1000 N 2000 E and zero translations, point 1010,
		/// 2000 gives dx 10 and dy 0, so X becomes 1000 and Y 2010. DoHorizontalAdjustment is not
		/// tested here.
		/// </summary>
		public void GetHorizontalAdjustement(ref dVector3 gpsPositionToUse)
		{
			double dCosRot = horizontalAdjustmentParameters.ScaleFactor * System.Math.Cos(horizontalAdjustmentParameters.RotationAboutOriginRad);
			double dSinRot = horizontalAdjustmentParameters.ScaleFactor * System.Math.Sin(horizontalAdjustmentParameters.RotationAboutOriginRad);
			
			double dx = gpsPositionToUse.X - horizontalAdjustmentParameters.OriginNorth;
			double dy = gpsPositionToUse.Y - horizontalAdjustmentParameters.OriginEast;

			gpsPositionToUse.X = horizontalAdjustmentParameters.TranslationNorth + dx * dCosRot - dy * dSinRot + horizontalAdjustmentParameters.OriginNorth;
			gpsPositionToUse.Y = horizontalAdjustmentParameters.TranslationEast + dSinRot * dx + dCosRot * dy + horizontalAdjustmentParameters.OriginEast;
		}

		/// <summary>
		/// The slopes in parts per million of distance from the origin are used. For example, SlopeNorthInPartsPerMillion 10
		/// at 500 m north of the origin adds 10e-6 × 500 = 0.005 m, plus the constant term. X and Y
		/// are untouched.
		/// </summary>
		public void GetVerticalAdjustement(ref dVector3 gpsPositionToUse)
		{
			double heightAdjustmentNorth = verticalAdjustmentParameters.SlopeNorthInPartsPerMillion * System.Math.Pow(10, -6) * (gpsPositionToUse.X - verticalAdjustmentParameters.OriginNorth);
			double heightAdjustmentEast = verticalAdjustmentParameters.SlopeEastInPartsPerMillion * System.Math.Pow(10, -6) * (gpsPositionToUse.Y - verticalAdjustmentParameters.OriginEast);
			// The east slope works the same way. Points south or west of the origin give negative
			// distances, so a positive slope lowers them.
			gpsPositionToUse.Z = gpsPositionToUse.Z + verticalAdjustmentParameters.ConstantAdjustment + heightAdjustmentEast + heightAdjustmentNorth;
		}

		/// <summary>
		/// Applies only the seven-parameter Helmert to a vector that is already cartesian or local,
		/// with no ellipsoid conversion. helmertSevenpoint exists only when typeOfHelmert is
		/// SevenParameters, and doLocalTransAfterProjection records whether its parameters are
		/// meant for local coordinates.
		/// </summary>
		public dVector3 LocalTransFormation(dVector3 vIncoming)
		{
			vIncoming = helmertSevenpoint.GetTransformedCoordinates(vIncoming);
			return vIncoming;
		}
	}
}
