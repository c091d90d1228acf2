/*
 * Holds a length unit, an ordered collection of topocentric axes and one abbreviation per axis,
 * and carries them through XML. Both constructors and ReadXml fill a missing abbreviation from the
 * same axis-to-letter mapping (Northing N, Southing S, Easting E, Westing W, Height Z, Depth d,
 * anything else empty), which WriteXml also uses. WriteXml emits one Unit element and then one
 * Axis element per axis, tagged with its position and carrying text only when the abbreviation
 * differs from that default. ReadXml puts the axes back in position order and supplies the omitted
 * letters again. Equality, hashing and the operators all combine the three properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Defines parameters of a topocentric (gravity-related) coordinate system.
    /// </summary>
[XmlRoot("TopocentricSystemParameters")]
    public struct TopocentricSystemParameters : IXmlSerializable, IEquatable<TopocentricSystemParameters>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TopocentricSystemParameters"/> struct.
        /// </summary>
        /// <param name="unit">The length unit.</param>
        /// <param name="axes">Ordered collection of axes defining the system's axis orientation.</param>
        /// <param name="abbreviations">Ordered collection of axis first letter abbreviations.</param>
        /// <exception cref="ArgumentOutOfRangeException">axes or abbreviations is <value>null</value>.</exception>
        /// <seealso cref="Axes"/>
        /// <seealso cref="Abbreviations"/>
        public TopocentricSystemParameters(LengthUnit unit, ICollection<TopocentricAxis> axes, ICollection<string> abbreviations)
        {
            // Axes and abbreviations keep the caller's collection instances, so a later change to
            // them through the caller's reference shows up here.
            Unit = unit;
            Axes = axes ?? throw new ArgumentOutOfRangeException();
            Abbreviations = abbreviations ?? throw new ArgumentOutOfRangeException();

            // Pads a short abbreviation list with default letters for the remaining axes, leaving
            // the supplied entries in place; a list as long as or longer than Axes is kept
            // untouched. Example: axes [Easting, Northing, Height] with abbreviations ["X"] become
            // ["X", "N", "Z"].
            if (Abbreviations.Count < Axes.Count)
            {
                // ToList makes a new list, so the padding below never modifies the caller's
                // collection and still works when the caller passed a fixed-size array.
                Abbreviations = Abbreviations.ToList();
                string str;
                // Starting at the current count fills only the axes that have no supplied
                // abbreviation, matching abbreviations to axes by position.
                for (int n = Abbreviations.Count; n < Axes.Count; n++)
                {
                    var axis = Axes.ToList()[n];
                    switch (axis)
                    {
                        case TopocentricAxis.Northing:
                            str = "N";
                            break;
                        case TopocentricAxis.Southing:
                            str = "S";
                            break;
                        case TopocentricAxis.Easting:
                            str = "E";
                            break;
                        case TopocentricAxis.Westing:
                            str = "W";
                            break;
                        case TopocentricAxis.Height:
                            str = "Z";
                            break;
                        case TopocentricAxis.Depth:
                            str = "d";
                            break;
                        // Unknown and any value without a letter get an empty abbreviation, so the
                        // list still has one entry per axis.
                        default:
                            str = string.Empty;
                            break;
                    }

                    Abbreviations.Add(str);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TopocentricSystemParameters"/> struct.
        /// </summary>
        /// <param name="unit">The length unit.</param>
        /// <param name="axes">Ordered collection of axes defining the system's axis orientation.</param>
        /// <exception cref="ArgumentNullException">axes is <value>null</value>.</exception>
        /// <seealso cref="Axes"/>
        public TopocentricSystemParameters(LengthUnit unit, ICollection<TopocentricAxis> axes)
        {
            Unit = unit;
            Axes = axes ?? throw new ArgumentNullException(nameof(axes));
            Abbreviations = new List<string>();
            // Builds exactly one abbreviation per axis, in the order the axes collection
            // enumerates them.
            foreach (var axis in axes)
            {
                string str;
                switch (axis)
                {
                    case TopocentricAxis.Northing:
                        str = "N";
                        break;
                    case TopocentricAxis.Southing:
                        str = "S";
                        break;
                    case TopocentricAxis.Easting:
                        str = "E";
                        break;
                    case TopocentricAxis.Westing:
                        str = "W";
                        break;
                    case TopocentricAxis.Height:
                        str = "Z";
                        break;
                    case TopocentricAxis.Depth:
                        str = "d";
                        break;
                    default:
                        str = string.Empty;
                        break;
                }

                Abbreviations.Add(str);
            }
        }

        /// <summary>
        /// Gets the length unit.
        /// </summary>
        public LengthUnit Unit { readonly get; private set; }

        /// <summary>
        /// Gets the ordered collection of axes defining the system's axis orientation.
        /// </summary>
        public ICollection<TopocentricAxis> Axes { readonly get; private set; }

        /// <summary>
        /// Gets the ordered collection of axis first letter abbreviations.
        /// </summary>
        public ICollection<string> Abbreviations { readonly get; private set; }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator ==(TopocentricSystemParameters left, TopocentricSystemParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(TopocentricSystemParameters left, TopocentricSystemParameters right)
        {
            return !left.Equals(right);
        }

        /// <inheritdoc />
        /// <remarks>Override of <see cref="object.Equals(object)" />.</remarks>
        public override bool Equals(object obj)
        {
            // Returns false for null or for any object that is not this struct; otherwise it
            // unboxes and uses the typed Equals.
            return obj is TopocentricSystemParameters param && Equals(param);
        }

        /// <inheritdoc />
        /// <remarks>Implementation of <see cref="IEquatable{TopocentricSystemParameters}.Equals(TopocentricSystemParameters)" />.</remarks>
        public bool Equals(TopocentricSystemParameters other)
        {
            return Unit.Equals(other.Unit) && Axes.Equals(other.Axes) && Abbreviations.Equals(other.Abbreviations);
        }

        /// <inheritdoc />
        /// <remarks>Override of <see cref="object.GetHashCode()" />.</remarks>
        public override int GetHashCode()
        {
            var hashCode = Unit.GetHashCode() ^ Axes.GetHashCode() ^ Abbreviations.GetHashCode();
            return hashCode;
        }

        /// <inheritdoc />
        /// <remarks>Override of <see cref="object.ToString" />.</remarks>
        public override string ToString()
        {
            return Abbreviations.Aggregate(Unit.ToString() + ", ", (a, x) => a + ", " + x);
        }

        /// <inheritdoc />
        /// <remarks>Implementation of <see cref="IXmlSerializable.GetSchema" />.</remarks>
        XmlSchema IXmlSerializable.GetSchema()
        {
            // Returning null is the usual choice for IXmlSerializable.GetSchema when no schema is
            // supplied.
            return null;
        }

        /// <inheritdoc />
        /// <remarks>Implementation of <see cref="IXmlSerializable.ReadXml" />.</remarks>
        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            // Properties are assigned only from the point after the duplicate-id check onward, so
            // every earlier return leaves Unit, Axes and Abbreviations as they were.
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            // Meter is used when no Unit element appears or when its Value attribute is blank.
            var unit = LengthUnit.Meter;
            var axesIds = new List<byte>();
            var axes = new List<TopocentricAxis>();
            var abbreviations = new List<string>();
            // Reads to the end of the reader and treats every element named Unit or Axis the same,
            // wherever it sits; other elements are passed over.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    var element = reader.Name;
                    switch (element)
                    {
                        case "Unit":
                            var str = reader.GetAttribute("Value");
                            if (!string.IsNullOrWhiteSpace(str))
                            {
                                try
                                {
                                    // The numeric Value is cast straight to the enum; text that is
                                    // not an unsigned 16-bit integer ends the read without
                                    // changing anything.
                                    unit = (LengthUnit) ushort.Parse(str, NumberStyles.Integer, CultureInfo.InvariantCulture);
                                }
                                catch (FormatException)
                                {
                                    return;
                                }
                                catch (OverflowException)
                                {
                                    return;
                                }
                            }

                            // A unit that parses to Unknown also ends the read without changing
                            // anything.
                            if (unit == LengthUnit.Unknown)
                            {
                                return;
                            }

                            break;
                        case "Axis":
                            str = reader.GetAttribute("AxisId");
                            if (!string.IsNullOrWhiteSpace(str))
                            {
                                // An unparsable or out-of-range id is recorded as 0, so it
                                // collides with a real 0 and is caught by the duplicate check
                                // further down.
                                byte axisId = 0;
                                try
                                {
                                    axisId = byte.Parse(str, NumberStyles.Integer, CultureInfo.InvariantCulture);
                                }
                                catch (FormatException)
                                {
                                }
                                catch (OverflowException)
                                {
                                }

                                // Only Axis elements with a non-blank AxisId add an id, while
                                // every Axis element adds an axis and an abbreviation below.
                                axesIds.Add(axisId);
                            }

                            str = reader.GetAttribute("Value");
                            var axis = TopocentricAxis.Unknown;
                            if (!string.IsNullOrWhiteSpace(str))
                            {
                                try
                                {
                                    // A Value that fails to parse leaves the axis as Unknown,
                                    // which later takes an empty default abbreviation.
                                    axis = (TopocentricAxis) ushort.Parse(str, NumberStyles.Integer, CultureInfo.InvariantCulture);
                                }
                                catch (FormatException)
                                {
                                }
                                catch (OverflowException)
                                {
                                }
                            }

                            var abbreviation = string.Empty;
                            // For a non-empty element, the next node is read and taken as the
                            // abbreviation only if it is text; Skip then moves past it so the
                            // outer loop carries on after it.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                if (reader.NodeType == XmlNodeType.Text)
                                {
                                    abbreviation = reader.Value.Trim();
                                }

                                reader.Skip();
                            }

                            axes.Add(axis);
                            abbreviations.Add(abbreviation);
                            break;
                    }
                }
            }

            // Duplicate ids make the order ambiguous, so the read stops here and the existing
            // properties stay as they were.
            if (axesIds.Distinct().Count() != axesIds.Count)
            {
                return;
            }

            Unit = unit;
            // Fresh lists replace the previous collections instead of being appended to.
            Axes = new List<TopocentricAxis>();
            Abbreviations = new List<string>();
            // Rebuilds the order by id: position n takes the element whose AxisId is n. Example:
            // ids [1, 0] with axes [Easting, Northing] give Axes [Northing, Easting]. The ids
            // therefore have to run from 0 to count minus 1.
            for (byte n = 0; n < axesIds.Count; n++)
            {
                var index = axesIds.IndexOf(n);
                if (index < 0)
                {
                    return;
                }

                // An empty abbreviation means WriteXml left out the default letter, so the same
                // mapping restores it here.
                if (abbreviations[index].Length == 0)
                {
                    abbreviations[index] = axes[index] switch
                    {
                        TopocentricAxis.Northing => "N",
                        TopocentricAxis.Southing => "S",
                        TopocentricAxis.Easting => "E",
                        TopocentricAxis.Westing => "W",
                        TopocentricAxis.Height => "Z",
                        TopocentricAxis.Depth => "d",
                        _ => string.Empty
                    };
                }

                Axes.Add(axes[index]);
                Abbreviations.Add(abbreviations[index]);
            }
        }

        /// <inheritdoc />
        /// <remarks>Implementation of <see cref="IXmlSerializable.WriteXml" />.</remarks>
        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException(nameof(writer));
            }

            writer.WriteStartElement("Unit");
            // This attribute is a lookup in Length.SupportedLengthUnits keyed by Unit; ReadXml
            // reads only the numeric Value attribute back.
            writer.WriteAttributeString("Unit", Length.SupportedLengthUnits[Unit]);
            writer.WriteAttributeString("Value", ((ushort) Unit).ToString(CultureInfo.InvariantCulture));
            writer.WriteEndElement();
            // Each iteration rebuilds an array or list from Axes and Abbreviations to reach
            // element m by position, so the order these collections enumerate in is the order
            // written.
            for (int m = 0; m < Axes.Count; m++)
            {
                writer.WriteStartElement("Axis");
                // The position is written as AxisId, and this is what ReadXml uses to restore the
                // axis order.
                writer.WriteAttributeString("AxisId", m.ToString(CultureInfo.InvariantCulture));
                // This attribute holds the axis enum name for readability; ReadXml uses only Value
                // and AxisId.
                writer.WriteAttributeString("Unit", Axes.ToArray()[m].ToString());
                writer.WriteAttributeString("Value", ((ushort) Axes.ToArray()[m]).ToString(CultureInfo.InvariantCulture));
                string abbreviation;
                switch (Axes.ToList()[m])
                {
                    case TopocentricAxis.Northing:
                        abbreviation = "N";
                        break;
                    case TopocentricAxis.Southing:
                        abbreviation = "S";
                        break;
                    case TopocentricAxis.Easting:
                        abbreviation = "E";
                        break;
                    case TopocentricAxis.Westing:
                        abbreviation = "W";
                        break;
                    case TopocentricAxis.Height:
                        abbreviation = "Z";
                        break;
                    case TopocentricAxis.Depth:
                        abbreviation = "d";
                        break;
                    default:
                        abbreviation = string.Empty;
                        break;
                }

                // Text is written only when the stored abbreviation differs from the default for
                // its axis, so default letters produce an empty Axis element and ReadXml fills
                // them in again.
                if (abbreviation != Abbreviations.ToArray()[m])
                {
                    // WriteString escapes markup characters, and ReadXml reads them back as text.
                    writer.WriteString(Abbreviations.ToArray()[m]);
                }

                writer.WriteEndElement();
            }
        }
    }
}
