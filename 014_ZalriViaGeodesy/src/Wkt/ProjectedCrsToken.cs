/*
 * Wraps a projected CRS element, accepting either the ProjCrs or the Projection keyword, and reads
 * its parts from the node's argument list each time a property is accessed. The base CRS,
 * conversion and coordinate system are read from the fixed positions 1, 2 and 3. The method,
 * parameters, length unit and axes are found by scanning by keyword from argument 2 onward. The
 * constructor reads CoordinateSystem and Axes for a Projection element, so those getters already
 * run during construction. No parsed result is cached.
 */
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
        /// <summary>
        /// A Projection element must have as many axis elements as its coordinate system has
        /// dimensions, or construction fails with NotSupportedException. A ProjCrs element is
        /// accepted without that check, and any other keyword throws TokenNotFoundException.
        /// </summary>
        internal ProjectedCrsToken(WktElement y) : base(y)
        {
            switch (y.Keyword())
            {
                case WktConsts.ProjCrs: break;
                case WktConsts.Projection:
                    if (this.CoordinateSystem.GetDimension() != this.Axes.Count)
                    {
                        throw new NotSupportedException(Resources.AxisCountMismatch);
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
                // Argument 1 is parsed as the base CRS element. A GeodeticCrsToken is built only
                // when that element's keyword differs from the base geodetic keyword and the node
                // has more than one argument; otherwise the result is null.
                var baseGeodeticCrsToken = WktParser.ParseElement(this.GetNode().Arguments()[1]);
                return baseGeodeticCrsToken.Keyword() == WktConsts.BaseGeodCrs
                    ? null
                    : this.GetNode().Arguments().Length > 1
                        ? new GeodeticCrsToken(baseGeodeticCrsToken) : null;
            }
        }

        /// <summary>
        /// Gets the conversion
        /// </summary>
        public ConversionToken Conversion =>
            this.GetNode().Arguments().Length <= 2
                ? null
                : WktParser.ParseElement(this.GetNode().Arguments()[2]) is var vectorToken
                  && vectorToken.Keyword() == WktConsts.Conversion
                    ? new ConversionToken(vectorToken)
                    : null;

        /// <summary>
        /// Gets the coordinate system for this <see cref="ProjectedCrsToken"/> 
        /// </summary>
        public CoordinateSystemToken CoordinateSystem =>
            this.GetNode().Arguments().Length <= 3
                ? null
                : WktParser.ParseElement(this.GetNode().Arguments()[3]) is var vectorToken
                  && vectorToken.Keyword() == WktConsts.Cs
                    ? new CoordinateSystemToken(vectorToken)
                    : null;

        /// <summary>
        /// Gets the method used for conversion
        /// </summary>
        public MethodToken MapProjectionMethod
        {
            get
            {
                // Scanning starts at argument 2, past the name and base CRS. It returns the first
                // element whose keyword is Method, whatever comes before it, or null if there is
                // none.
                for (var i = 2; i < this.GetNode().Arguments().Length; i++)
                {
                    var argVectorToken = WktParser.ParseElement(this.GetNode().Arguments()[i]);
                    var methodToken = argVectorToken.Keyword() == WktConsts.Method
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
                // A new list is built on every read, and it is empty when there are two arguments
                // or fewer. Changes a caller makes to it therefore never reach the token.
                var ret = new List<ParameterToken>();
                if (this.GetNode().Arguments().Length <= 2)
                {
                    return ret;
                }

                // Parameters are collected as one contiguous run: elements before the first
                // PARAMETER are skipped, and the first non-parameter after the run ends the scan.
                // With arguments name, base CRS, method, PARAMETER, PARAMETER, UNIT, PARAMETER,
                // only the first two parameters are returned.
                for (var i = 2; i < this.GetNode().Arguments().Length; i++)
                {
                    var vectorToken = WktParser.ParseElement(this.GetNode().Arguments()[i]);
                    if (vectorToken.Keyword() == WktConsts.Parameter)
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
                if (this.GetNode().Arguments().Length <= 2)
                {
                    return null;
                }

                // The first element from argument 2 onward with either the length-unit or the
                // generic unit keyword is taken as the length unit, even if a later unit also
                // appears. The result is null when there is none.
                for (var i = 2; i < this.GetNode().Arguments().Length; i++)
                {
                    var vectorToken = WktParser.ParseElement(this.GetNode().Arguments()[i]);
                    switch (vectorToken.Keyword())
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
                if (this.GetNode().Arguments().Length <= 2)
                {
                    return ret;
                }

                // Axes follow the same contiguous-run rule as Parameters. The count of this list
                // is what the constructor compares with the coordinate system's dimension for a
                // Projection element.
                for (var i = 2; i < this.GetNode().Arguments().Length; i++)
                {
                    var vectorToken = WktParser.ParseElement(this.GetNode().Arguments()[i]);
                    if (vectorToken.Keyword() == WktConsts.Axis)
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
            WktParser.ParseIdentifiers(this.GetNode(), 5);
    }
}
