/*
 * Converts geographic latitude, longitude and height into planar X, Y and Z using the projection
 * chosen by typeOfProjection, then offers in-place horizontal and vertical corrections and a
 * pass-through to helmertSevenpoint. Project fills the class member dToReturn rather than a local,
 * so any component a case does not write keeps its value from the previous call. The adjustment
 * methods take the vector by ref, read X as north and Y as east relative to configured origins,
 * and overwrite it.
 */
#region using statements

using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections;
using ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid;
using IxraVo.Vector;

#endregion

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    internal partial class TransformationClass
    {
        #region Projections

        /// <summary>
        /// Latitude and longitude arrive in radians, as the Dutch case's conversion shows, and the
        /// projection objects take longitude first. Z is set only by the Dutch and Belgian cases; a
        /// projection value matching no case returns dToReturn as it was.
        /// </summary>
        private dVector3 Project(double dLatitudeIncoming, double dLongitudeIncoming, double dHeightIncoming)
        {
            switch (typeOfProjection)
            {
                case TYpeOfProjection.UniversalTransverseMercator:
                    // Here the first output goes to Y and the second to X, the reverse of the
                    // TransverseMercator case.
                    redfearn.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, out dToReturn.Y, out dToReturn.X);
                    break;

                case TYpeOfProjection.TransverseMercator:
                    transverseMercator.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, out dToReturn.X, out dToReturn.Y);
                    break;

                case TYpeOfProjection.LambertConical:
                    lambertConConf.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, out dToReturn.X, out dToReturn.Y);
                    break;

                case TYpeOfProjection.LambertConicalOneCenterLine:
                    lambertConConfOneCenterLine.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, out dToReturn.X, out dToReturn.Y);
                    break;

                case TYpeOfProjection.LambertConicalOneCenterLineWestOrientated:
                    lambertConConfOneCenterLineWestOriented.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, out dToReturn.X, out dToReturn.Y);
                    break;

                case TYpeOfProjection.HotineObliqueMercatorSwitzerland:
                    hotineObliqueMercatorSwitzerland.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, out dToReturn.X, out dToReturn.Y);
                    break;

                case TYpeOfProjection.HotineObliqueMercatorVariantA:
                    hotineObliqueMercatorVariantA.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, out dToReturn.X, out dToReturn.Y);
                    break;

                case TYpeOfProjection.HotineObliqueMercatorVariantB:
                    hotineObliqueMercatorVariantB.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, out dToReturn.X, out dToReturn.Y);
                    break;

                case TYpeOfProjection.doubleStereographic:
                    doubleStereographic.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, out dToReturn.X, out dToReturn.Y);
                    break;

                case TYpeOfProjection.Dutch:
                    //Radians to degrees for the RD/NAP conversion
                    dutch.etrs2rdnap(dLatitudeIncoming * 57.29577951308232, dLongitudeIncoming * 57.29577951308232, dHeightIncoming, out dToReturn.Y, out dToReturn.X, out dToReturn.Z);
                    break;

                case TYpeOfProjection.Belgium:
                    // GermanLocalTrans receives latitude and longitude by ref and may shift them
                    // before projecting; its returned vector replaces dToReturn, but its X and Y
                    // are overwritten below, so only its Z can survive.
                    if (posStruct.sProjection == "Lambert72")
                        dToReturn = GermanLocalTrans(ref dLatitudeIncoming, ref dLongitudeIncoming, dHeightIncoming, OnlyShiftHeight);

                    // This is the same lambertConConf object as the LambertConical case, but its
                    // outputs go to Y, then X.
                    lambertConConf.GetXY_CoordinatesFromLongLat(dLongitudeIncoming, dLatitudeIncoming, out dToReturn.Y, out dToReturn.X);

                    if (bDoBelgianXY)
                    {
                        // If the lookup fails, the X correction grid is rebuilt around this point
                        // and read once more; the second lookup's return value is ignored. The
                        // setup call takes Y before X.
                        if (!CalculateGeoidClass.GetGeoideHeightFromGrid(dToReturn.X, dToReturn.Y, dXStructGeoidGrid, out dXoffset))
                        {
                            SetUpGridXBelgian(dToReturn.Y, dToReturn.X, false);
                            CalculateGeoidClass.GetGeoideHeightFromGrid(dToReturn.X, dToReturn.Y, dXStructGeoidGrid, out dXoffset);
                        }
                        // The Y correction grid follows the same rebuild-and-retry pattern.
                        if (!CalculateGeoidClass.GetGeoideHeightFromGrid(dToReturn.X, dToReturn.Y, dYStructGeoidGrid, out dYOffset))
                        {
                            SetupGridYBelgian(dToReturn.Y, dToReturn.X, false);
                            CalculateGeoidClass.GetGeoideHeightFromGrid(dToReturn.X, dToReturn.Y, dYStructGeoidGrid, out dYOffset);
                        }

                        dToReturn.X += dXoffset;
                        dToReturn.Y += dYOffset;

                        // After the offsets, the axes are swapped. For example, X 150000 and Y
                        // 170000 with offsets 0.5 and -0.3 become 150000.5 and 169999.7, ending as
                        // X 169999.7 and Y 150000.5.
                        double dTemp = dToReturn.X;
                        dToReturn.X = dToReturn.Y;
                        dToReturn.Y = dTemp;

                        // This replaces any Z left by GermanLocalTrans.
                        dToReturn.Z = dHeightIncoming;
                    }

                    break;
            }
            return dToReturn;
        }

        #endregion

        #region Adjustments

        /// <summary>
        /// Applies a 2D similarity transform about (OriginNorth, OriginEast): the offset from the
        /// origin is rotated by RotationAboutOriginRad, scaled by ScaleFactor, added back to the
        /// origin and shifted by the translations. With scale 1, rotation π/2 and zero origin and
        /// translations, X 10, Y 0 becomes X 0, Y 10. Z is untouched.
        /// </summary>
        internal void GetHorizontalAdjustement(ref dVector3 gpsPositionToUse)
        {
            // Both differences are taken before X is overwritten, so the Y formula still uses the
            // original X.
            double
                dScale4C = horizontalAdjustmentParameters.ScaleFactor*Math.Cos(horizontalAdjustmentParameters.RotationAboutOriginRad),
                dScale4S = horizontalAdjustmentParameters.ScaleFactor*Math.Sin(horizontalAdjustmentParameters.RotationAboutOriginRad),
                dNorthOROriginDiff = gpsPositionToUse.X - horizontalAdjustmentParameters.OriginNorth,
                dEastOROriginDiff = gpsPositionToUse.Y - horizontalAdjustmentParameters.OriginEast;

            gpsPositionToUse.X = horizontalAdjustmentParameters.TranslationNorth + dNorthOROriginDiff*dScale4C + dEastOROriginDiff*-dScale4S + horizontalAdjustmentParameters.OriginNorth;
            gpsPositionToUse.Y = horizontalAdjustmentParameters.TranslationEast +
                                 dNorthOROriginDiff*dScale4S + dEastOROriginDiff*dScale4C +
                                 horizontalAdjustmentParameters.OriginEast;
        }

        /// <summary>
        /// The slopes in parts per million are used, hence the factor of 10^-6. For example, with
        /// SlopeNorthInPartsPerMillion 10 and a point 1000 m north of the origin, the height rises by 0.01 m on top
        /// of ConstantAdjustment.
        /// </summary>
        internal void GetVerticalAdjustement(ref dVector3 gpsPositionToUse)
        {
            double
                dNorthDiff = verticalAdjustmentParameters.SlopeNorthInPartsPerMillion*Math.Pow(10, -6)*(gpsPositionToUse.X - verticalAdjustmentParameters.OriginNorth),
                dEastDiff = verticalAdjustmentParameters.SlopeEastInPartsPerMillion*Math.Pow(10, -6)*(gpsPositionToUse.Y - verticalAdjustmentParameters.OriginEast);

            // Only Z changes. The slopes use whatever X and Y the vector holds when this is
            // called, so running GetHorizontalAdjustement first changes the height result.
            gpsPositionToUse.Z = gpsPositionToUse.Z + verticalAdjustmentParameters.ConstantAdjustment + dEastDiff + dNorthDiff;
        }

        #endregion

        #region Transformation

        /// <summary>
        /// Delegates entirely to helmertSevenpoint and returns its result, reading no other state
        /// of this class.
        /// </summary>
        internal dVector3 LocalTransFormation(dVector3 vIncoming)
        {
            vIncoming = helmertSevenpoint.GetTransformedCoordinates(vIncoming);
            return vIncoming;
        }

        #endregion
    }
}
