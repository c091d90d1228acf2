using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.MapProjections
{
	/// <summary>
	/// Contains information about a particular map projection.
	/// </summary>
	/// <preliminary/>
	public readonly struct MapProjectionInformation : IComparable<ICoordinateOperationInformation>,
		ICoordinateOperationInformation, IEquatable<MapProjectionInformation>
	{
		/// <summary>
		/// Equality uses every field plus the resolved Name, but ordering uses Name alone. Two
		/// entries can therefore sort as tied while == reports them as different.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string name;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly MapProjectionSurface mapProjectionSurface;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly MapProjectionProperty mapProjectionProperty;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly bool forward;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly bool reverse;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly bool gridConvergence;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly bool scaleFactor;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly CoordinateOperationMethod method;

		/// <summary>
		/// This overload leaves the name empty, so Name falls back to the localized text for
		/// Method.
		/// </summary>
		internal MapProjectionInformation(MapProjectionSurface surface, MapProjectionProperty property, bool forward,
			bool reverse, bool gridConvergence, bool scaleFactor,
			CoordinateOperationMethod method)
		{
			this.mapProjectionSurface = surface;
			this.mapProjectionProperty = property;
			this.forward = forward;
			this.reverse = reverse;
			this.gridConvergence = gridConvergence;
			this.scaleFactor = scaleFactor;
			this.method = method;
			// The name is set to an empty string rather than null so that Name can test Length. An
			// empty name means the method's localized name is used.
			this.name = string.Empty;
		}

		internal MapProjectionInformation(MapProjectionSurface surface, MapProjectionProperty property, bool forward,
			bool reverse, bool gridConvergence, bool scaleFactor, CoordinateOperationMethod method, string name)
		{
			this.mapProjectionSurface = surface;
			this.mapProjectionProperty = property;
			this.forward = forward;
			this.reverse = reverse;
			this.gridConvergence = gridConvergence;
			this.scaleFactor = scaleFactor;
			this.method = method;
			this.name = name;
		}

		/// <summary>
		/// Gets a value that indicates the surface of a map projection.
		/// </summary>
		public MapProjectionSurface Surface
		{
			get
			{
				return this.mapProjectionSurface;
			}
		}

		/// <summary>
		/// Gets a value that indicates the property of a map projection.
		/// </summary>
		public MapProjectionProperty Property
		{
			get
			{
				return this.mapProjectionProperty;
			}
		}

		/// <summary>
		/// Gets a value that indicates whether the forward transformation is supported.
		/// </summary>
		public bool Forward
		{
			get
			{
				return this.forward;
			}
		}

		/// <summary>
		/// Gets a value that indicates whether the reverse transformation is supported.
		/// </summary>
		public bool Reverse
		{
			get
			{
				return this.reverse;
			}
		}

		/// <summary>
		/// Gets a value that indicates whether the grid convergence retrieval is supported.
		/// </summary>
		public bool GridConvergence
		{
			get
			{
				return this.gridConvergence;
			}
		}

		/// <summary>
		/// Gets a value that indicates whether the scale factor retrieval is supported.
		/// </summary>
		public bool ScaleFactor
		{
			get
			{
				return this.scaleFactor;
			}
		}

		/// <summary>
		/// Gets a value that indicates the coordinate operation method of a coordinate operation.
		/// </summary>
		public CoordinateOperationMethod Method
		{
			get
			{
				return this.method;
			}
		}

		/// <summary>
		/// Gets the name of a map projection.
		/// </summary>
		public string Name
		{
			get
			{
				if(this.name.Length == 0)
				{
					// A method missing from the localizer mapping gets the generic unknown text.
					// Two unnamed entries for different unmapped methods then share one Name, but
					// Equals still tells them apart through Method.
					return Localizer.GetCoordinateOperationMethodMapping().ContainsKey(this.Method) ? Localizer.GetCoordinateOperationMethodMapping()[this.Method] : ErrorMessages.GetUnknown();
				}
				return this.name;
			}
		}


		/// <summary>
		/// Determines whether the specified <see cref="MapProjectionInformation"/> objects are equal.
		/// </summary>
		/// <param name="left">
		/// The first <see cref="MapProjectionInformation"/> object.
		/// </param>
		/// <param name="right">
		/// The second <see cref="MapProjectionInformation"/> object.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the specified <see cref="MapProjectionInformation"/> objects are equal;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		public static bool operator ==(MapProjectionInformation left, MapProjectionInformation right)
		{
			// == and != follow Equals, which looks at every field. <, >, <= and >= follow
			// CompareTo, which looks only at Name. So two entries with the same name but different
			// flags give a <= b and a >= b true while a == b is false.
			return left.Equals(right);
		}

		/// <summary>
		/// Determines whether the specified <see cref="MapProjectionInformation"/> objects are not equal.
		/// </summary>
		/// <param name="left">
		/// The first <see cref="MapProjectionInformation"/> object.
		/// </param>
		/// <param name="right">
		/// The second <see cref="MapProjectionInformation"/> object.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the specified <see cref="MapProjectionInformation"/> objects are not equal;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		public static bool operator !=(MapProjectionInformation left, MapProjectionInformation right)
		{
			return !left.Equals(right);
		}


		/// <summary>
		/// Determines whether the speciﬁed <see cref="MapProjectionInformation"/> object is less than
		/// another speciﬁed <see cref="MapProjectionInformation"/> object.
		/// </summary>
		/// <param name="left">
		/// The first <see cref="MapProjectionInformation"/> object.
		/// </param>
		/// <param name="right">
		/// The second <see cref="MapProjectionInformation"/> object.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the first <see cref="MapProjectionInformation"/> object is less than
		/// the second <see cref="MapProjectionInformation"/> object; otherwise, <see langword="false"/>.
		/// </returns>
		public static bool operator <(MapProjectionInformation left, MapProjectionInformation right)
		{
			return left.CompareTo(right) < 0;
		}

		/// <summary>
		/// Determines whether the speciﬁed <see cref="MapProjectionInformation"/> object is greater than
		/// another speciﬁed <see cref="MapProjectionInformation"/> object.
		/// </summary>
		/// <param name="left">
		/// The first <see cref="MapProjectionInformation"/> object.
		/// </param>
		/// <param name="right">
		/// The second <see cref="MapProjectionInformation"/> object.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the first <see cref="MapProjectionInformation"/> object is greater than
		/// the second <see cref="MapProjectionInformation"/> object; otherwise, <see langword="false"/>.
		/// </returns>
		public static bool operator >(MapProjectionInformation left, MapProjectionInformation right)
		{
			return left.CompareTo(right) > 0;
		}

		/// <summary>
		/// Determines whether the speciﬁed <see cref="MapProjectionInformation"/> object is less than or equal to
		/// another speciﬁed <see cref="MapProjectionInformation"/> object.
		/// </summary>
		/// <param name="left">
		/// The first <see cref="MapProjectionInformation"/> object.
		/// </param>
		/// <param name="right">
		/// The second <see cref="MapProjectionInformation"/> object.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the first <see cref="MapProjectionInformation"/> object is less than or equal to
		/// the second <see cref="MapProjectionInformation"/> object; otherwise, <see langword="false"/>.
		/// </returns>
		public static bool operator <=(MapProjectionInformation left, MapProjectionInformation right)
		{
			return left.CompareTo(right) <= 0;
		}

		/// <summary>
		/// Determines whether the speciﬁed <see cref="MapProjectionInformation"/> object is greater than or
		/// equal to another speciﬁed <see cref="MapProjectionInformation"/> object.
		/// </summary>
		/// <param name="left">
		/// The first <see cref="MapProjectionInformation"/> object.
		/// </param>
		/// <param name="right">
		/// The second <see cref="MapProjectionInformation"/> object.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the first <see cref="MapProjectionInformation"/> object is greater than or
		/// equal to the second <see cref="MapProjectionInformation"/> object; otherwise, <see langword="false"/>.
		/// </returns>
		public static bool operator >=(MapProjectionInformation left, MapProjectionInformation right)
		{
			return left.CompareTo(right) >= 0;
		}


		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current instance.
		/// </summary>
		/// <param name="obj">
		/// The object to compare to the current instance.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the specified <see cref="System.Object"/> is equal to the current instance;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		public override bool Equals(object obj)
		{
			return obj is MapProjectionInformation that && this.Equals(that);
		}

		/// <summary>
		/// Determines whether the specified <see cref="MapProjectionInformation"/> is equal to the current instance.
		/// </summary>
		/// <param name="other">
		/// The object to compare to the current instance.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the specified <see cref="MapProjectionInformation"/> is equal to the current instance;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		public bool Equals(MapProjectionInformation other)
		{
			// The value fields are compared first and the name last. The name is compared
			// ordinally after its fallback is resolved. An entry built with an explicit name equal
			// to the localized text therefore equals one built without a name, if the other fields
			// match.
			if(this.Surface.Equals(other.Surface))
			{
				if(this.Property.Equals(other.Property))
				{
					if(this.Forward.Equals(other.Forward))
					{
						if(this.Reverse.Equals(other.Reverse))
						{
							if(this.GridConvergence.Equals(other.GridConvergence))
							{
								if(this.ScaleFactor.Equals(other.ScaleFactor))
								{
									if(this.Method.Equals(other.Method))
									{
										return this.Name.Equals(other.Name, System.StringComparison.Ordinal);
									}
								}
							}
						}
					}
				}
			}
			return false;
		}


		/// <summary>
		/// Returns the hashcode of the current object.
		/// </summary>
		/// <returns>
		/// The hash code of the current object.
		/// </returns>
		public override int GetHashCode()
		{
			// This combines the same members Equals uses, including the resolved Name, so equal
			// entries hash alike. Because of the XOR, entries that differ only by which bool flag
			// is set can produce the same hash; that costs lookup speed, not correctness.
			return this.Surface.GetHashCode() ^ this.Property.GetHashCode() ^ this.Forward.GetHashCode() ^
				this.Reverse.GetHashCode() ^ this.GridConvergence.GetHashCode() ^ this.ScaleFactor.GetHashCode() ^
				this.Method.GetHashCode() ^ this.Name.GetHashCode();
		}

		/// <summary>
		/// Returns the string that represents the current object.
		/// </summary>
		/// <returns>
		/// The string that represents the object.
		/// </returns>
		public override string ToString()
		{
			// The name is not part of this text, so two entries with identical flags and method
			// print the same.
			return "Surface: " + this.Surface.ToString() + ", " + this.Property.ToString() +
				", " + this.Forward.ToString() + ", " + this.Reverse.ToString() +
				", " + this.GridConvergence.ToString() + ", " + this.ScaleFactor.ToString() +
				", " + this.Method.ToString();
		}

		/// <summary>
		/// Returns a value indicating whether the current object precedes, follows, or appears in
		/// the same position as another speciﬁed <see cref="MapProjectionInformation"/> object
		/// in the sort order.
		/// </summary>
		/// <param name="other">
		/// The object to compare to the current instance.
		/// </param>
		/// <returns>
		/// A value indicating whether the current object precedes, follows, or appears in
		/// the same position as another speciﬁed <see cref="MapProjectionInformation"/> object
		/// in the sort order.
		/// </returns>
		public int CompareTo(ICoordinateOperationInformation other)
		{
			// The parameter is an interface, so a boxed struct passed here is never null. Null
			// arrives only when a caller passes it explicitly.
			if(other == null)
			{
				throw new System.ArgumentNullException("other");
			}
			// The order depends on the current culture at the time of the call, so a list sorted
			// under one culture can come out differently under another. Equal names return 0
			// whatever the other fields hold.
			return string.Compare(this.Name, other.Name, System.StringComparison.CurrentCulture);
		}
	}
}
