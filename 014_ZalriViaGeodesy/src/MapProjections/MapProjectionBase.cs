using System.Collections.Generic;
using System.Diagnostics;

namespace ZalriVia.Geodesy.MapProjections
{
	/// <summary>
	/// Defines a base class for all map projections.
	/// </summary>
	public abstract class MapProjectionBase : CoordinateOperationBase
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly EllipsoidParameters ellipsoidParameters;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TopocentricSystemParameters systemParameters;


		/// <summary>
		/// Initializes a new instance of the <see cref="MapProjectionBase"/> class.
		/// </summary>
		/// <param name="parameters">
		/// The object that defines the parameters of the map projection.
		/// </param>
		/// <param name="ellipsoidParameters">
		/// The object that defines the parameters of the source ellipsoid.
		/// </param>
		/// <param name="method">
		/// The coordinate operation method of the map projection.
		/// </param>
		protected MapProjectionBase(ICoordinateOperationParameters parameters, EllipsoidParameters ellipsoidParameters,
			CoordinateOperationMethod method) : base(parameters, method)
		{
			// The default output system is metres, with axes in the order Easting, Northing,
			// Height. SystemParameters can replace it after construction, and converted points
			// take whichever object is current at the time of the call.
			var z = new TopocentricSystemParameters(LengthUnit.Meter, new List<TopocentricAxis>()
			{
				TopocentricAxis.Easting,
				TopocentricAxis.Northing,
				TopocentricAxis.Height
			});
			this.systemParameters = z;
			this.ellipsoidParameters = ellipsoidParameters;
		}


		/// <summary>
		/// Gets the collections of ellipsoids used by the map projection.
		/// </summary>
		public override CoordinateOperationEllipsoidCollection Ellipsoids
		{
			get
			{
				// These two methods report no ellipsoid, so callers get an empty collection. Every
				// other method reports the constructor's ellipsoid as its single Source entry. A
				// new collection is built on every read.
				switch(this.Method)
				{
					case CoordinateOperationMethod.TunisiaMiningGrid:
					case CoordinateOperationMethod.PseudoPlateCarree:
						{
							return new CoordinateOperationEllipsoidCollection();
						}

					default:
						{
							return new CoordinateOperationEllipsoidCollection()
						{
							new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source, ellipsoidParameters)
						};
						}
				}
			}
		}

		/// <summary>
		/// Gets or sets the object that defines the topocentric system of the current map projection.
		/// </summary>
		public TopocentricSystemParameters SystemParameters
		{
			get
			{
				return this.systemParameters;
			}
			set
			{
				this.systemParameters = value;
			}
		}


		/// <summary>
		/// Returns the string that represents the object.
		/// </summary>
		/// <returns>
		/// The string that represents the object.
		/// </returns>
		public override string ToString()
		{
			var z = base.ToString();
			var that = this.ellipsoidParameters;
			// The ellipsoid text is appended only when parameters were supplied, that is, when the
			// field is not the default value.
			if(that != default(EllipsoidParameters))
			{
				z += ", Source Ellipsoid: " + that.ToString() + "}";
			}
			return z;
		}

		/// <summary>
		/// Returns the map projection scale factor at the specified point.
		/// </summary>
		/// <param name="point">
		/// The coordinate values of the desired point.
		/// </param>
		/// <returns>
		/// The map projection scale factor at the specified point.
		/// </returns>
		public virtual double GetScaleFactor(GeographicPoint point)
		{
			// Projections that support point scale factors override this. The base version throws,
			// with the projection name as the message.
			throw new System.NotSupportedException(this.Name);
		}

		/// <summary>
		/// Returns the angle between grid north and true north at the specified point.
		/// </summary>
		/// <param name="point">
		/// The coordinate values of the desired point.
		/// </param>
		/// <returns>
		/// The angle, in degrees, between grid north and true north at the specified point.
		/// </returns>
		public virtual double GetGridConvergence(GeographicPoint point)
		{
			// The same rule applies as for GetScaleFactor: only an overriding projection returns a
			// value.
			throw new System.NotSupportedException(this.Name);
		}
	}
}
