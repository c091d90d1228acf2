using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ZalriVia.Geodesy.Wkt
{
    /// <summary>
    /// A projected CRS token, containing a base geodetic CRS, map projection method, name, and 
    /// optionally axes, coordinate system, conversion, identifiers, and parameters.
    /// </summary>
    public sealed class ProjectedCrsToken : TokenBase, IToken, ICrsToken
    {
        internal ProjectedCrsToken(VectorToken y) : base(y)
        {
            // Two element names are accepted. Only the PROJCS form checks that the coordinate
            // system dimension equals the number of AXIS elements, and a mismatch throws
            // NotSupportedException.
            switch (y.Name)
            {
                case WktConsts.ProjCrs: break;
                case WktConsts.Projection:
                    if (this.CoordinateSystem.Dimension != this.Axes.Count)
                    {
                        throw new NotSupportedException(Properties.Resources.AxisCountMismatch);
                    }

                    break;
                default:
                    throw new TokenNotFoundException(WktConsts.ProjCrs);
            }
        }

        /// <summary>
        /// Gets the name of the projected coordinate reference system
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Collapsed)]
        public string Name => base.Name;

        /// <summary>
        /// Gets the base geodetic CRS for this <see cref="ProjectedCrsToken"/>
        /// </summary>
        public GeodeticCrsToken BaseGeodeticCrs
        {
            get
            {
                var baseGeodeticCrsToken = this.Token.CreateChildToken(this.Token.Args[1]);
                return baseGeodeticCrsToken.Name == WktConsts.BaseGeodCrs
                    ? null
                    : this.Token.Args.Length > 1
                        ? new GeodeticCrsToken(baseGeodeticCrsToken) : null;
            }
        }

        /// <summary>
        /// Gets the conversion
        /// </summary>
        public ConversionToken Conversion =>
            this.Token.Args.Length <= 2
                ? null
                : this.Token.CreateChildToken(this.Token.Args[2]) is var vectorToken
                  && vectorToken.Name == WktConsts.Conversion
                    ? new ConversionToken(vectorToken)
                    : null;

        /// <summary>
        /// Gets the coordinate system for this <see cref="ProjectedCrsToken"/> 
        /// </summary>
        public CoordinateSystemToken CoordinateSystem =>
            this.Token.Args.Length <= 3
                ? null
                : this.Token.CreateChildToken(this.Token.Args[3]) is var vectorToken
                  && vectorToken.Name == WktConsts.Cs
                    ? new CoordinateSystemToken(vectorToken)
                    : null;

        /// <summary>
        /// Gets the method used for conversion
        /// </summary>
        public MethodToken MapProjectionMethod
        {
            get
            {
                // The search starts at the third argument and the first METHOD element found is
                // returned. Elements after it are not examined.
                for (var i = 2; i < this.Token.Args.Length; i++)
                {
                    var argVectorToken = this.Token.CreateChildToken(this.Token.Args[i]);
                    var methodToken = argVectorToken.Name == WktConsts.Method
                        ? new MethodToken(argVectorToken) : null;
                    if (methodToken != null)
                    {
                        return methodToken;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the parameters supplied in the conversion
        /// </summary>
        public ICollection<ParameterToken> Parameters
        {
            get
            {
                var ret = new List<ParameterToken>();
                if (this.Token.Args.Length <= 2)
                {
                    return ret;
                }

                // Parameters are collected as one contiguous run. Non-parameter elements before
                // the first PARAMETER are skipped. The first non-parameter after the run ends the
                // search, so any PARAMETER elements further on are not returned.
                for (var i = 2; i < this.Token.Args.Length; i++)
                {
                    var vectorToken = this.Token.CreateChildToken(this.Token.Args[i]);
                    if (vectorToken.Name == WktConsts.Parameter)
                    {
                        ret.Add(new ParameterToken(vectorToken));
                    }
                    else if (ret.Count > 0)
                    {
                        break;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Gets the length unit supplied in the coordinate system
        /// </summary>
        public LengthUnitToken LengthUnit
        {
            get
            {
                if (this.Token.Args.Length <= 2)
                {
                    return null;
                }

                // The first LENGTHUNIT or UNIT element from the third argument onward is taken. A
                // generic UNIT is read as a length unit here.
                for (var i = 2; i < this.Token.Args.Length; i++)
                {
                    var vectorToken = this.Token.CreateChildToken(this.Token.Args[i]);
                    switch (vectorToken.Name)
                    {
                        case WktConsts.LengthUnit:
                        case WktConsts.Unit:
                            return new LengthUnitToken(vectorToken);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the axes supplied in the coordinate system
        /// </summary>
        public ICollection<AxisToken> Axes
        {
            get
            {
                var ret = new List<AxisToken>();
                if (this.Token.Args.Length <= 2)
                {
                    return ret;
                }

                // Axes follow the same contiguous-run rule as parameters. The first non-AXIS
                // element after the run stops the collection.
                for (var i = 2; i < this.Token.Args.Length; i++)
                {
                    var vectorToken = this.Token.CreateChildToken(this.Token.Args[i]);
                    if (vectorToken.Name == WktConsts.Axis)
                    {
                        ret.Add(new AxisToken(vectorToken));
                    }
                    else if (ret.Count > 0)
                    {
                        break;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Gets the identifiers that identify this <see cref="ProjectedCrsToken"/>
        /// </summary>
        public override ICollection<IdentifierToken> Identifiers =>
            this.Token.GetIdentifiers(5);
    }
}
