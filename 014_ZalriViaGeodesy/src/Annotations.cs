using System;

namespace ZalriVia.Geodesy
{
    /// <summary>Represents a geodetic datum transformation information.</summary>
    public readonly struct CoordinateOperationInformation : IComparable<ICoordinateOperationInformation>, IEquatable<CoordinateOperationInformation>, ICoordinateOperationInformation
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly string name;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly bool forward;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly bool reverse;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly bool interpolation;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationMethod method;

        /// <summary>Initializes new instance of the <see cref="CoordinateOperationInformation"/> type, using the specified transformation values.</summary>
        internal CoordinateOperationInformation(bool forward, bool reverse, bool interpolation, CoordinateOperationMethod method, string name)
        {
            this.forward = forward;
            this.reverse = reverse;
            this.interpolation = interpolation;
            this.method = method;
            // A null name is rejected here, but an empty name is allowed and makes Name fall back
            // to the localized method name.
            this.name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>Gets the forward direction, which corresponds to the direction of change during transformations.</summary>
        public bool Forward
        {
            get
            {
                CoordinateOperationInformation instance = this;
                return instance.forward;
            }
        }

        /// <summary>Gets the reverse direction, which corresponds to the change from target system to source system.</summary>
        public bool Reverse
        {
            get
            {
                CoordinateOperationInformation instance = this;
                return instance.reverse;
            }
        }

        /// <summary>Gets a value indicating whether grid interpolation is performed or geometric transformation should be used instead.</summary>
        public bool GridInterpolation
        {
            get
            {
                CoordinateOperationInformation instance = this;
                return instance.interpolation;
            }
        }

        /// <summary>Gets the associated <see cref="CoordinateOperationMethod"/>.</summary>
        public CoordinateOperationMethod Method
        {
            get
            {
                CoordinateOperationInformation instance = this;
                return instance.method;
            }
        }

        /// <summary>Gets the name of the associated <see cref="CoordinateOperationMethod"/>.</summary>
        public string Name
        {
            get
            {
                // An empty stored name means no explicit name was given, so the display name comes
                // from the localized table for Method. If the table has no entry, the result is an
                // empty string rather than an exception.
                if (name.Length == 0)
                {
                    return Localizer.GetCoordinateOperationMethodMapping().ContainsKey(Method) ? Localizer.GetCoordinateOperationMethodMapping()[Method] : string.Empty;
                }

                return name;
            }
        }

        /// <summary>Compares the two instances of the <see cref="CoordinateOperationInformation"/> type for equality.</summary>
        public static bool operator ==(CoordinateOperationInformation left, CoordinateOperationInformation right) => left.Equals(right);

        /// <summary>Compares the two instances of the <see cref="CoordinateOperationInformation"/> type for inequality.</summary>
        public static bool operator !=(CoordinateOperationInformation left, CoordinateOperationInformation right) => !left.Equals(right);

        /// <summary>Determines whether left instance of the <see cref="CoordinateOperationInformation"/> is less than the right one.</summary>
        public static bool operator <(CoordinateOperationInformation left, CoordinateOperationInformation right) => left.CompareTo(right) < 0;

        /// <summary>Determines whether left instance of the <see cref="CoordinateOperationInformation"/> is greater than the right one.</summary>
        public static bool operator >(CoordinateOperationInformation left, CoordinateOperationInformation right) => left.CompareTo(right) > 0;

        /// <summary>Determines whether left instance of the <see cref="CoordinateOperationInformation"/> is less than or equal to the right one.</summary>
        public static bool operator <=(CoordinateOperationInformation left, CoordinateOperationInformation right) => left.CompareTo(right) <= 0;

        /// <summary>Determines whether left instance of the <see cref="CoordinateOperationInformation"/> is greater than or equal to the right one.</summary>
        public static bool operator >=(CoordinateOperationInformation left, CoordinateOperationInformation right) => left.CompareTo(right) >= 0;

        /// <summary>Compares the current <see cref="CoordinateOperationInformation"/> instance and another instance of the same type.</summary>
        public override bool Equals(object obj) => obj is CoordinateOperationInformation o && Equals(o);

        /// <summary>Compares the current <see cref="CoordinateOperationInformation"/> instance and another instance of the same type.</summary>
        public bool Equals(CoordinateOperationInformation other) => this.Forward.Equals(other.Forward) && this.Reverse.Equals(other.Reverse) && this.GridInterpolation.Equals(other.GridInterpolation) && this.Method.Equals(other.Method) && this.name.Equals(other.name, StringComparison.Ordinal);

        /// <summary>Gets the hash code.</summary>
        public override int GetHashCode() => this.Forward.GetHashCode() ^ this.Reverse.GetHashCode() ^ this.GridInterpolation.GetHashCode() ^ this.Method.GetHashCode() ^ this.name.GetHashCode();

        /// <summary>Converts geodetic datum transformation information to the string representation.</summary>
        public override string ToString() => '{' + nameof(this.Forward) + "=" + this.Forward + ',' + nameof(this.Reverse) + "=" + this.Reverse + ',' + nameof(this.Method) + "=" + this.Method + '}';

        /// <summary>Compares the current <see cref="CoordinateOperationInformation"/> instance and another instance of the same type.</summary>
        /// <exception cref="ArgumentNullException"><paramref name="other"/> is a <see langword="null" />.</exception>
        public int CompareTo(ICoordinateOperationInformation other)
        {
            // A null argument is rejected before Name is read, so the comparison never has to
            // handle a missing operand.
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            // Ordering uses the resolved Name under the current culture. The result can change
            // with the thread culture, and CompareTo can return 0 while Equals is false.
            return string.Compare(this.Name, other.Name, StringComparison.CurrentCulture);
        }
    }

    /// <summary>Represents an information about how geodetic datum transformation method is defined in the geodetic registry.</summary>
    public readonly struct CoordinateOperationEllipsoidInformation : IEquatable<CoordinateOperationEllipsoidInformation>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationEllipsoid ellipsoid;

        /// <summary>Initializes new instance of the <see cref="CoordinateOperationEllipsoidInformation"/> type with the specified ellipsoid.</summary>
        public CoordinateOperationEllipsoidInformation(CoordinateOperationEllipsoid ellipsoid)
        {
            this.ellipsoid = ellipsoid;
        }

        /// <summary>Gets the local ellipsoid.</summary>
        public CoordinateOperationEllipsoid Ellipsoid
        {
            get
            {
                CoordinateOperationEllipsoidInformation instance = this;
                return instance.ellipsoid;
            }
        }

        /// <summary>Gets the name of an enumeration value.</summary>
        public string Name
        {
            get
            {
                CoordinateOperationEllipsoidInformation instance = this;
                // Unlike the method-name lookup, there is no ContainsKey check here. An ellipsoid
                // without a localized entry fails in the indexer instead of yielding an empty
                // string.
                return Localizer.CoordinateOperationEllipsoids()[instance.Ellipsoid];
            }
        }

        /// <summary>Compares the two instances of the <see cref="CoordinateOperationEllipsoidInformation"/> type for equality.</summary>
        public static bool operator ==(CoordinateOperationEllipsoidInformation left, CoordinateOperationEllipsoidInformation right) => left.Equals(right);

        /// <summary>Compares the two instances of the <see cref="CoordinateOperationEllipsoidInformation"/> type for inequality.</summary>
        public static bool operator !=(CoordinateOperationEllipsoidInformation left, CoordinateOperationEllipsoidInformation right) => !left.Equals(right);

        /// <summary>Compares the current <see cref="CoordinateOperationEllipsoidInformation"/> instance and another instance of the same type.</summary>
        public override bool Equals(object obj) => obj is CoordinateOperationEllipsoidInformation o && Equals(o);


        /// <summary>Compares the current <see cref="CoordinateOperationEllipsoidInformation"/> instance and another instance of the same type.</summary>
        public bool Equals(CoordinateOperationEllipsoidInformation other) => this.Ellipsoid.Equals(other.Ellipsoid);

        /// <summary>Gets the hash code.</summary>
        public override int GetHashCode() => this.Ellipsoid.GetHashCode();
    }

    /// <summary>Represents an information about local ellipsoid parameters, which is defined in the geodetic registry.</summary>
    public readonly struct CoordinateOperationEllipsoidEntry : IEquatable<CoordinateOperationEllipsoidEntry>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationEllipsoid ellipsoid;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly EllipsoidParameters parameters;

        /// <summary>Initializes new instance of the <see cref="CoordinateOperationEllipsoidEntry"/> type with the specified ellipsoid parameters.</summary>
        public CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid ellipsoid, EllipsoidParameters parameters)
        {
            this.ellipsoid = ellipsoid;
            this.parameters = parameters;
        }

        /// <summary>Gets the local ellipsoid.</summary>
        public CoordinateOperationEllipsoid Ellipsoid
        {
            get
            {
                CoordinateOperationEllipsoidEntry instance = this;
                return instance.ellipsoid;
            }
        }

        /// <summary>Gets the ellipsoid parameters.</summary>
        public EllipsoidParameters Parameters
        {
            get
            {
                CoordinateOperationEllipsoidEntry instance = this;
                return instance.parameters;
            }
        }

        /// <summary>Compares the two instances of the <see cref="CoordinateOperationEllipsoidEntry"/> type for equality.</summary>
        public static bool operator ==(CoordinateOperationEllipsoidEntry left, CoordinateOperationEllipsoidEntry right) => left.Equals(right);

        /// <summary>Compares the two instances of the <see cref="CoordinateOperationEllipsoidEntry"/> type for inequality.</summary>
        public static bool operator !=(CoordinateOperationEllipsoidEntry left, CoordinateOperationEllipsoidEntry right) => !left.Equals(right);

        /// <summary>Compares the current <see cref="CoordinateOperationEllipsoidEntry"/> instance and another instance of the same type.</summary>
        public override bool Equals(object obj) => obj is CoordinateOperationEllipsoidEntry o && Equals(o);

        /// <summary>Compares the current <see cref="CoordinateOperationEllipsoidEntry"/> instance and another instance of the same type.</summary>
        public bool Equals(CoordinateOperationEllipsoidEntry other) => this.Ellipsoid.Equals(other.Ellipsoid) && this.Parameters.Equals(other.Parameters);

        /// <summary>Gets the hash code.</summary>
        public override int GetHashCode() => this.Ellipsoid.GetHashCode() ^ this.Parameters.GetHashCode();
    }

    /// <summary>Associates an additional information with geodetic datum transformation method.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor, AllowMultiple = true)]
    public sealed class CoordinateOperationMethodAttribute : Attribute
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly string name = string.Empty;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationMethod method;

        /// <summary>Initializes new instance with the given <paramref name="method"/> and <paramref name="name"/>.</summary>
        public CoordinateOperationMethodAttribute(CoordinateOperationMethod method, string name)
        {
            this.method = method;
            // The public constructor requires an explicit name. Null is rejected, but an empty
            // string still falls back to the localized name.
            this.name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>Initializes new instance with the given <paramref name="method"/>.</summary>
        internal CoordinateOperationMethodAttribute(CoordinateOperationMethod method)
        {
            // The name stays empty, so the localized name is used when Name is read.
            this.method = method;
        }

        /// <summary>Gets the geodetic datum transformation method.</summary>
        public CoordinateOperationMethod Method
        {
            get
            {
                CoordinateOperationMethodAttribute instance = this;
                return instance.method;
            }
        }

        /// <summary>Gets the name of method.</summary>
        public string Name
        {
            get
            {
                // This uses the same fallback rule as CoordinateOperationInformation.Name: an
                // empty name gives the localized text, and an unknown method gives an empty
                // string.
                if (name.Length == 0)
                {
                    return Localizer.GetCoordinateOperationMethodMapping().ContainsKey(Method) ? Localizer.GetCoordinateOperationMethodMapping()[Method] : string.Empty;
                }

                return name;
            }
        }
    }

    /// <summary>Associates an additional information with the member of geodetic datum transformation method.</summary>
    [AttributeUsage(AttributeTargets.Constructor, AllowMultiple = true)]
    public sealed class CoordinateOperationParameterAttribute : Attribute
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly byte order;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationParameter parameter;

        /// <summary>
        /// Undefined stays in effect unless Kind is set as a named attribute argument.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ParameterKind kind = ParameterKind.Undefined;

        /// <summary>
        /// Symbol defaults to empty rather than null, so readers can check its Length without a
        /// null test.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string symbol = string.Empty;

        /// <summary>Initializes new instance with the given <paramref name="parameter"/> and <paramref name="order"/>.</summary>
        public CoordinateOperationParameterAttribute(byte order, CoordinateOperationParameter parameter)
        {
            // Order is a byte, so positions range from 0 to 255.
            this.order = order;
            this.parameter = parameter;
        }

        /// <summary>Gets the order of the parameter.</summary>
        public byte Order
        {
            get
            {
                CoordinateOperationParameterAttribute instance = this;
                return instance.order;
            }
        }

        /// <summary>Gets the parameter of geodetic datum transformation method.</summary>
        public CoordinateOperationParameter Parameter
        {
            get
            {
                CoordinateOperationParameterAttribute instance = this;
                return instance.parameter;
            }
        }

        /// <summary>Gets the kind of the parameter.</summary>
        public ParameterKind Kind
        {
            get
            {
                CoordinateOperationParameterAttribute instance = this;
                return instance.kind;
            }

            set => this.kind = value;
        }

        /// <summary>Gets the mathematical symbol of the parameter.</summary>
        public string Symbol
        {
            get
            {
                CoordinateOperationParameterAttribute instance = this;
                return instance.symbol;
            }

            set => this.symbol = value;
        }
    }
}
