/*
 * Wraps a parsed WKT AXIS element and reads its properties from the element's positional arguments
 * on every access, with nothing cached. Direction maps the second argument to an AxisDirection.
 * Order is null with two arguments or fewer; otherwise the third argument is parsed into a new
 * element and wrapped in a new OrderToken on each read. Name returns the base name unchanged and
 * only adds a debugger display attribute.
 */
namespace ZalriVia.Geodesy.Wkt
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Provides a Well-Known Text (WKT) axis token.
    /// </summary>
    public sealed class AxisToken : TokenBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AxisToken"/> class.
        /// </summary>
        /// <param name="nodeContext">
        /// The node context.
        /// </param>
        internal AxisToken(WktElement nodeContext)
            : base(nodeContext)
        {
            // Only the exact upper-case keyword AXIS is accepted, compared ordinally, so "axis"
            // throws here even though the direction text below is matched case-insensitively.
            if (!string.Equals(nodeContext.Keyword(), "AXIS", StringComparison.Ordinal))
            {
                throw new TokenNotFoundException("AXIS");
            }
        }

        /// <inheritdoc />
        [DebuggerBrowsable(DebuggerBrowsableState.Collapsed)]
        public new string Name => base.Name;

        /// <inheritdoc />
        public AxisDirection Direction
        {
            get
            {
                AxisDirection direction;
                AxisDirection os_statement_value;

                // Fewer than two arguments means no direction was written, which is reported as
                // Unspecified rather than thrown.
                if (this.GetNode().Arguments().Length < 2)
                {
                    os_statement_value = AxisDirection.Unspecified;
                }
                else
                {
                    // The text is upper-cased with the invariant culture first, so "north" and
                    // "North" both reach the NORTH case; underscores are kept, so "GEOCENTRICX" or
                    // "AWAYFROM" fall to the default.
                    switch (this.GetNode().Arguments()[1].ToUpperInvariant())
                    {
                        // The first sixteen cases are the compass points, going clockwise from
                        // north in steps of one sixteenth of a turn.
                        case "NORTH":
                            direction = AxisDirection.North;
                            break;

                        case "NORTHNORTHEAST":
                            direction = AxisDirection.NorthNortheast;
                            break;

                        case "NORTHEAST":
                            direction = AxisDirection.Northeast;
                            break;

                        case "EASTNORTHEAST":
                            direction = AxisDirection.EastNortheast;
                            break;

                        case "EAST":
                            direction = AxisDirection.East;
                            break;

                        case "EASTSOUTHEAST":
                            direction = AxisDirection.EastSoutheast;
                            break;

                        case "SOUTHEAST":
                            direction = AxisDirection.Southeast;
                            break;

                        case "SOUTHSOUTHEAST":
                            direction = AxisDirection.SouthSoutheast;
                            break;

                        case "SOUTH":
                            direction = AxisDirection.South;
                            break;

                        case "SOUTHSOUTHWEST":
                            direction = AxisDirection.SouthSouthwest;
                            break;

                        case "SOUTHWEST":
                            direction = AxisDirection.Southwest;
                            break;

                        case "WESTSOUTHWEST":
                            direction = AxisDirection.WestSouthwest;
                            break;

                        case "WEST":
                            direction = AxisDirection.West;
                            break;

                        case "WESTNORTHWEST":
                            direction = AxisDirection.WestNorthwest;
                            break;

                        case "NORTHWEST":
                            direction = AxisDirection.Northwest;
                            break;

                        case "NORTHNORTHWEST":
                            direction = AxisDirection.NorthNorthwest;
                            break;

                        // Geocentric axes are written with an underscore before the axis letter.
                        case "GEOCENTRIC_X":
                            direction = AxisDirection.GeocentricX;
                            break;

                        case "GEOCENTRIC_Y":
                            direction = AxisDirection.GeocentricY;
                            break;

                        case "GEOCENTRIC_Z":
                            direction = AxisDirection.GeocentricZ;
                            break;

                        // Case order has no effect; a C# switch cannot repeat a label, so each
                        // text maps to exactly one direction, and UP stays distinct from
                        // DISPLAY_UP.
                        case "UP":
                            direction = AxisDirection.Up;
                            break;

                        case "DOWN":
                            direction = AxisDirection.Down;
                            break;

                        case "FORWARD":
                            direction = AxisDirection.Forward;
                            break;

                        case "AFT":
                            direction = AxisDirection.Aft;
                            break;

                        case "PORT":
                            direction = AxisDirection.Port;
                            break;

                        case "STARBOARD":
                            direction = AxisDirection.Starboard;
                            break;

                        // CLOCKWISE and COUNTERCLOCKWISE are single words without an underscore,
                        // unlike the grid and display words below.
                        case "CLOCKWISE":
                            direction = AxisDirection.Clockwise;
                            break;

                        case "COUNTERCLOCKWISE":
                            direction = AxisDirection.Counterclockwise;
                            break;

                        // Column, row and display directions keep their underscores in the text
                        // but map to enum members without them, for example COLUMN_POSITIVE to
                        // ColumnPositive.
                        case "COLUMN_POSITIVE":
                            direction = AxisDirection.ColumnPositive;
                            break;

                        case "COLUMN_NEGATIVE":
                            direction = AxisDirection.ColumnNegative;
                            break;

                        case "ROW_POSITIVE":
                            direction = AxisDirection.RowPositive;
                            break;

                        case "ROW_NEGATIVE":
                            direction = AxisDirection.RowNegative;
                            break;

                        case "DISPLAY_RIGHT":
                            direction = AxisDirection.DisplayRight;
                            break;

                        case "DISPLAY_LEFT":
                            direction = AxisDirection.DisplayLeft;
                            break;

                        case "DISPLAY_UP":
                            direction = AxisDirection.DisplayUp;
                            break;

                        case "DISPLAY_DOWN":
                            direction = AxisDirection.DisplayDown;
                            break;

                        // FUTURE and PAST, then TOWARDS and AWAY_FROM, close the list of
                        // recognised words.
                        case "FUTURE":
                            direction = AxisDirection.Future;
                            break;

                        case "PAST":
                            direction = AxisDirection.Past;
                            break;

                        case "TOWARDS":
                            direction = AxisDirection.Towards;
                            break;

                        case "AWAY_FROM":
                            direction = AxisDirection.AwayFrom;
                            break;

                        // Any other text, including an empty argument, yields Unspecified, the
                        // same value as a missing argument, so the two cases cannot be told apart
                        // from the result.
                        default:
                            direction = AxisDirection.Unspecified;
                            break;
                    }

                    os_statement_value = direction;
                }

                return os_statement_value;
            }
        }

        /// <inheritdoc />
        public OrderToken Order => !(this.GetNode().Arguments().Length > 2) ? null : new OrderToken(WktParser.ParseElement(this.GetNode().Arguments()[2]));
    }
}
