using System;
using System.Collections.ObjectModel;

namespace ZalriVia.GnssPositioning.DifferentialCorrections {
  /// <summary>
  /// Represents the residuals in ellipsoidal gridded format (RTCM 1023).
  /// </summary>
  /// <remarks>
  /// Used for grid-based, real-time spatial correctors using ellipsoidal coordinates. The Datum is fixed to the WGS84 ellipsoid, an Earth-Centred/Earth-Fixed coordinate system based upon the IERS pole with its prime point on the Greenwich meridian.
  /// </remarks>
  public struct Rtcm3ResidualsEllipsoidalGridRepresentation : IRtcm3Message, IEquatable<Rtcm3ResidualsEllipsoidalGridRepresentation> {
    /// <summary>
    /// The Reference Station ID (12 bits wide – Ref. TR-94-6996 (07) Section III para. 2.1):
    /// </summary>
    private byte systemIdentificationNumber;

    /// <summary>
    /// If the horizontal residual correctors (North / East) are present, then this flag is set to a non-zero value. If no valid horizontal corrector can be computed for the grid, then this flag may be set to zero (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </summary>
    private bool horizontalShiftIndicator;

    /// <summary>
    /// If the vertical residual corrector is present, then this flag is set to a non-zero value. If no valid vertical corrector can be computed for the grid, then this flag may be set to zero (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </summary>
    private bool verticalShiftIndicator;

    /// <summary>
    /// The position of the origin of the residual grid coordinate system with respect to the WGS84 coordinate system (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </summary>
    private CoordinatesGeodetic originOfGrids;

    /// <summary>
    /// The length and width of all of the grids used (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </summary>
    private CoordinatesGeodetic gridAreaExtension;

    /// <summary>
    /// The mean offset of the correctors with respect to the origin of the grids (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </summary>
    private CoordinatesGeodetic meanOffset;

    /// <summary>
    /// The correction product residuals (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </summary>
    private CoordinatesGeodetic[] residuals;

    /// <summary>
    /// Interpolation method_indicator_for_h – indicates the interpolation method_identifier for the horizontal residual grid points (Ref. TR-94-6996 (07) Section III para. 2.1 and 3.2.3).
    /// </summary>
    private Rtcm3InterpolationMethodIndicator horizontalInterpolationMethodIndicator;

    /// <summary>
    /// Interpolation method_indicator_for_v – indicates the interpolation method_identifier for the vertical residual grid points (Ref. TR-94-6996 (07) Section III para. 2.1 and 3.2.3).
    /// </summary>
    private Rtcm3InterpolationMethodIndicator verticalInterpolationMethodIndicator;

    /// <summary>
    /// Residual grid data quality indicator for the horizontal residual errors (Ref. TR-94-6996 (07) Section III para. 2.1 and 3.2.5).
    /// </summary>
    private Rtcm3GridQualityIndicator horizontalGridQualityIndicator;

    /// <summary>
    /// Residual grid data quality indicator for the vertical residual errors (Ref. TR-94-6996 (07) Section III para. 2.1 and 3.2.5).
    /// </summary>
    private Rtcm3GridQualityIndicator verticalGridQualityIndicator;

    /// <summary>
    /// The timestamp when this message was received.
    /// </summary>
    private DateTime timestamp;

    /// <summary>
    /// Initialises a new instance of the <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/> structure.
    /// </summary>
    /// <param name="systemIdentificationNumber">
    /// An <see cref="byte"/> representing the Reference Station ID (12 bits wide – Ref. TR-94-6996 (07) Section III para. 2.1):
    /// </param>
    /// <param name="horizontalShiftIndicator">
    /// If the horizontal residual correctors (North / East) are present, then this flag is set to a non-zero value. If no valid horizontal corrector can be computed for the grid, then this flag may be set to zero (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </param>
    /// <param name="verticalShiftIndicator">
    /// If the vertical residual correctors (Down) is present, then this flag is set to a non-zero value. If no valid vertical corrector can be computed for the grid, then this flag may be set to zero (Ref. TR-94-6996 (07) Section III para. 1.6.2). 
    /// </param>
    /// <param name="originOfGrids">
    /// A <see cref="CoordinatesGeodetic"/> representing the position of the origin of the residual grid coordinate system with respect to the WGS84 coordinate system (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </param>
    /// <param name="gridAreaExtension">
    /// A <see cref="CoordinatesGeodetic"/> representing the length and width of all of the grids used (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </param>
    /// <param name="meanOffset">
    /// A <see cref="CoordinatesGeodetic"/> representing the mean offset of the correctors with respect to the origin of the grids (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </param>
    /// <param name="residuals">
    /// An array of <see cref="CoordinatesGeodetic"/> representing the correction product residuals (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </param>
    /// <param name="horizontalInterpolationMethodIndicator">
    /// A <see cref="Rtcm3InterpolationMethodIndicator"/> value indicating the interpolation method_identifier for the horizontal residual grid points (Ref. TR-94-6996 (07) Section III para. 2.1 and 3.2.3).
    /// </param>
    /// <param name="verticalInterpolationMethodIndicator">
    /// A <see cref="Rtcm3InterpolationMethodIndicator"/> value indicating the interpolation method_identifier for the vertical residual grid points (Ref. TR-94-6996 (07) Section III para. 2.1 and 3.2.3).
    /// </param>
    /// <param name="horizontalGridQualityIndicator">
    /// A <see cref="Rtcm3GridQualityIndicator"/> value indicating the residual grid data quality for the horizontal residual errors (Ref. TR-94-6996 (07) Section III para. 2.1 and 3.2.5).
    /// </param>
    /// <param name="verticalGridQualityIndicator">
    /// A <see cref="Rtcm3GridQualityIndicator"/> value indicating the residual grid data quality for the vertical residual errors (Ref. TR-94-6996 (07) Section III para. 2.1 and 3.2.5).
    /// </param>
    /// <param name="timeStamp">
    /// A <see cref="DateTime"/> value representing the time stamp when this message was received.
    /// </param>
    internal Rtcm3ResidualsEllipsoidalGridRepresentation(byte systemIdentificationNumber, bool horizontalShiftIndicator, bool verticalShiftIndicator, CoordinatesGeodetic originOfGrids, CoordinatesGeodetic gridAreaExtension, CoordinatesGeodetic meanOffset, CoordinatesGeodetic[] residuals, Rtcm3InterpolationMethodIndicator horizontalInterpolationMethodIndicator, Rtcm3InterpolationMethodIndicator verticalInterpolationMethodIndicator, Rtcm3GridQualityIndicator horizontalGridQualityIndicator, Rtcm3GridQualityIndicator verticalGridQualityIndicator, DateTime timeStamp) {
      this.systemIdentificationNumber = systemIdentificationNumber;
      this.horizontalShiftIndicator = horizontalShiftIndicator;
      this.verticalShiftIndicator = verticalShiftIndicator;
      this.originOfGrids = originOfGrids;
      this.gridAreaExtension = gridAreaExtension;
      this.meanOffset = meanOffset;
      // The array reference is stored, not a copy. Later changes the caller makes to the array
      // show through Residuals and remain part of this value.
      this.residuals = residuals;
      this.horizontalInterpolationMethodIndicator = horizontalInterpolationMethodIndicator;
      this.verticalInterpolationMethodIndicator = verticalInterpolationMethodIndicator;
      this.horizontalGridQualityIndicator = horizontalGridQualityIndicator;
      this.verticalGridQualityIndicator = verticalGridQualityIndicator;
      this.timestamp = timeStamp;
    }

    /// <summary>
    /// Gets the Reference Station ID (12 bits wide – Ref. TR-94-6996 (07) Section III para. 2.1).
    /// </summary>
    /// <value>
    /// An <see cref="byte"/> representing the Reference Station ID (12 bits wide – Ref. TR-94-6996 (07) Section III para. 2.1):
    /// </value>
    public byte SystemIdentificationNumber {
      get {
        return systemIdentificationNumber;
      }
    }

    /// <summary>
    /// Gets a value that, if set, indicated that the horizontal residual correctors (North / East) are present.
    /// </summary>
    /// <value>
    /// If the horizontal residual correctors (North / East) are present, then this flag is set to a non-zero value. If no valid horizontal corrector can be computed for the grid, then this flag may be set to zero (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </value>
    public bool HorizontalShiftIndicator {
      get {
        return horizontalShiftIndicator;
      }
    }

    /// <summary>
    /// Gets a value that, if set, indicated that the vertical residual correctors (Down) is present.
    /// </summary>
    /// <value>
    /// If the vertical residual correctors (Down) is present, then this flag is set to a non-zero value. If no valid vertical corrector can be computed for the grid, then this flag may be set to zero (Ref. TR-94-6996 (07) Section III para. 1.6.2). 
    /// </value>
    public bool VerticalShiftIndicator {
      get {
        return verticalShiftIndicator;
      }
    }

    /// <summary>
    /// Gets a <see cref="CoordinatesGeodetic"/> representing the position of the origin of the residual grid coordinate system with respect to the WGS84 coordinate system.
    /// </summary>
    /// <value>
    /// A <see cref="CoordinatesGeodetic"/> representing the position of the origin of the residual grid coordinate system with respect to the WGS84 coordinate system (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </value>
    /// <remarks>
    /// The (WGS84) Latitude and Longitude of the South-western (S-W) corner of the correction area.
    /// </remarks>
    public CoordinatesGeodetic OriginOfGrids {
      get {
        return originOfGrids;
      }
    }

    /// <summary>
    /// Gets a <see cref="CoordinatesGeodetic"/> representing the length and width of all of the grids used.
    /// </summary>
    /// <value>
    /// A <see cref="CoordinatesGeodetic"/> representing the length and width of all of the grids used (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </value>
    /// <remarks>
    /// Note: the grid is rotated from North, by the direction of the rows of grid points, which is West to East.
    /// </remarks>
    public CoordinatesGeodetic GridAreaExtension {
      get {
        return gridAreaExtension;
      }
    }

    /// <summary>
    /// Gets a <see cref="CoordinatesGeodetic"/> value indicating the mean offset of the correctors with respect to the origin of the grids.
    /// </summary>
    /// <value>
    /// A <see cref="CoordinatesGeodetic"/> representing the mean offset of the correctors with respect to the origin of the grids (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </value>
    public CoordinatesGeodetic MeanOffset {
      get {
        return meanOffset;
      }
    }

    /// <summary>
    /// Gets a <see cref="ReadOnlyCollection{CoordinatesGeodetic}"/> value of the correction product residuals.
    /// </summary>
    /// <value>
    /// A <see cref="ReadOnlyCollection{CoordinatesGeodetic}"/> representing the correction product residuals (Ref. TR-94-6996 (07) Section III para. 1.6.2).
    /// </value>
    /// <remarks>
    /// The length of this collection depends on the parameters of the grid.
    /// </remarks>
    public ReadOnlyCollection<CoordinatesGeodetic> Residuals {
      get {
        // A new read-only wrapper is made on every call, but it wraps the stored array itself.
        // Callers cannot change elements through it, yet they see any change made to the array
        // elsewhere. A null array makes this constructor throw ArgumentNullException.
        return new ReadOnlyCollection<CoordinatesGeodetic>(residuals);
      }
    }

    /// <summary>
    /// Gets the horizontal residual grid interpolation method indicator.
    /// </summary>
    /// <value>
    /// A <see cref="Rtcm3InterpolationMethodIndicator"/> value indicating the interpolation method_identifier for the horizontal residual grid points (Ref. TR-94-6996 (07) Section III para. 2.1 and 3.2.3).
    /// </value>
    public Rtcm3InterpolationMethodIndicator HorizontalInterpolationMethodIndicator {
      get {
        return horizontalInterpolationMethodIndicator;
      }
    }

    /// <summary>
    /// Gets the vertical residual grid interpolation method indicator.
    /// </summary>
    /// <value>
    /// A <see cref="Rtcm3InterpolationMethodIndicator"/> value indicating the interpolation method_identifier for the vertical residual grid points (Ref. TR-94-6996 (07) Section III para. 2.1 and 3.2.3).
    /// </value>
    public Rtcm3InterpolationMethodIndicator VerticalInterpolationMethodIndicator {
      get {
        return verticalInterpolationMethodIndicator;
      }
    }

    /// <summary>
    /// Gets the horizontal residual grid data quality indicator.
    /// </summary>
    /// <value>
    /// A <see cref="Rtcm3GridQualityIndicator"/> value indicating the residual grid data quality for the horizontal residual errors (Ref. TR-94-6996 (07) Section III para. 2.1 and 3.2.5).
    /// </value>
    public Rtcm3GridQualityIndicator HorizontalGridQualityIndicator {
      get {
        return horizontalGridQualityIndicator;
      }
    }

    /// <summary>
    /// Gets the vertical residual grid data quality indicator.
    /// </summary>
    /// <value>
    /// A <see cref="Rtcm3GridQualityIndicator"/> value indicating the residual grid data quality for the vertical residual errors (Ref. TR-94-6996 (07) Section III para. 2.1 and 3.2.5).
    /// </value>
    public Rtcm3GridQualityIndicator VerticalGridQualityIndicator {
      get {
        return verticalGridQualityIndicator;
      }
    }

    /// <summary>
    /// Gets the timestamp when this message was received.
    /// </summary>
    /// <value>
    /// A <see cref="DateTime"/> value representing the time stamp when this message was received.
    /// </value>
    public DateTime Timestamp {
      get {
        return timestamp;
      }
    }

    /// <summary>
    /// Gets the type of the RTCM message (1023).
    /// </summary>
    /// <value>
    /// A <see cref="int"/> representing the type of the RTCM message (1023).
    /// </value>
    public int MessageNumber {
      get {
        // The number is fixed by the type, not read from the message. Every instance reports 1023.
        return 1023;
      }
    }

    /// <summary>
    /// Indicates whether parameters of two <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/> object are equal.
    /// </summary>
    /// <param name="left">
    /// The left <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/> value.
    /// </param>
    /// <param name="right">
    /// The right <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/> value.
    /// </param>
    /// <returns>
    /// True if all field values are equal, and false otherwise.
    /// </returns>
    public static bool operator ==(Rtcm3ResidualsEllipsoidalGridRepresentation left, Rtcm3ResidualsEllipsoidalGridRepresentation right) {
      return left.Equals(right);
    }

    /// <summary>
    /// Indicates whether parameters of two <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/> object are not equal.
    /// </summary>
    /// <param name="left">
    /// The left <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/> value.
    /// </param>
    /// <param name="right">
    /// The right <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/> value.
    /// </param>
    /// <returns>
    /// True if any field value differs, and false otherwise.
    /// </returns>
    public static bool operator !=(Rtcm3ResidualsEllipsoidalGridRepresentation left, Rtcm3ResidualsEllipsoidalGridRepresentation right) {
      return !left.Equals(right);
    }

    /// <summary>
    /// Determines whether a specified object is equal to another specified object.
    /// </summary>
    /// <param name="obj">
    /// An <see cref="Object"/> to compare with this instance.
    /// </param>
    /// <returns>
    /// true if <paramref name="obj"/> is another <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/> instance and equals the value of this instance; otherwise, false. 
    /// </returns>
    public override bool Equals(object obj) {
      return (obj is Rtcm3ResidualsEllipsoidalGridRepresentation) && Equals((Rtcm3ResidualsEllipsoidalGridRepresentation)obj);
    }

    /// <summary>
    /// Determines whether a specified instance is equal to another specified instance.
    /// </summary>
    /// <param name="other">
    /// An <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/> instance to compare with this instance.
    /// </param>
    /// <returns>
    /// true if <paramref name="other"/> is equal to this instance; otherwise, false.
    /// </returns>
    /// <remarks>
    /// This method compares the values of all fields, including <see cref="Timestamp"/>. The residuals are compared by reference.
    /// </remarks>
    public bool Equals(Rtcm3ResidualsEllipsoidalGridRepresentation other) {
      // The residuals are compared by reference. Two messages decoded separately with identical
      // residual values are unequal unless they share one array. The timestamp is also compared,
      // so the same content received at different times is unequal.
      return systemIdentificationNumber == other.systemIdentificationNumber && horizontalShiftIndicator == other.horizontalShiftIndicator && verticalShiftIndicator == other.verticalShiftIndicator && originOfGrids == other.originOfGrids && gridAreaExtension == other.gridAreaExtension && meanOffset == other.meanOffset && residuals == other.residuals && horizontalInterpolationMethodIndicator == other.horizontalInterpolationMethodIndicator && verticalInterpolationMethodIndicator == other.verticalInterpolationMethodIndicator && horizontalGridQualityIndicator == other.horizontalGridQualityIndicator && verticalGridQualityIndicator == other.verticalGridQualityIndicator && timestamp == other.timestamp;
    }

    /// <summary>
    /// Returns the hash-code of this <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/> instance.
    /// </summary>
    /// <returns>
    /// This <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/> instance's hash-code.
    /// </returns>
    /// <remarks>
    /// The hash-code is a bitwise-exclusive-or of the hash-code of all its fields, including <see cref="Timestamp"/>.
    /// </remarks>
    public override int GetHashCode() {
      // The residuals hash comes from the array reference, which matches the reference comparison
      // in Equals. Equal instances therefore hash alike, while identical content held in separate
      // arrays will usually hash differently.
      return systemIdentificationNumber.GetHashCode() ^ horizontalShiftIndicator.GetHashCode() ^ verticalShiftIndicator.GetHashCode() ^ originOfGrids.GetHashCode() ^ gridAreaExtension.GetHashCode() ^ meanOffset.GetHashCode() ^ residuals.GetHashCode() ^ horizontalInterpolationMethodIndicator.GetHashCode() ^ verticalInterpolationMethodIndicator.GetHashCode() ^ horizontalGridQualityIndicator.GetHashCode() ^ verticalGridQualityIndicator.GetHashCode() ^ timestamp.GetHashCode();
    }

    /// <summary>
    /// Returns a <see cref="String"/> that represents the current <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/>.
    /// </summary>
    /// <returns>
    /// A <see cref="String"/> that represents the current <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/>.
    /// </returns>
    /// <remarks>
    /// The value returned is the value of the <see cref="OriginOfGrids"/> field, prefixed with "ID=".
    /// </remarks>
    public override string ToString() {
      // Only the grid origin appears in the text, after the "ID=" prefix.
      // SystemIdentificationNumber is not part of the output.
      return "ID=" + originOfGrids.ToString();
    }
  }
}
