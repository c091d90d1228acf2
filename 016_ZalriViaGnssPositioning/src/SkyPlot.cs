/*
 * Renders a sky plot onto a caller-supplied GDI+ Graphics: each satellite is placed by treating
 * its elevation as latitude and its azimuth minus the heading as longitude, then running that
 * point through a polar azimuthal map projection whose pole is the centre of the plot. The public
 * properties only hold settings and data, and all the work happens in Draw. Draw reads those
 * properties in one pass, builds its pens and brushes, and lays out a square plot centred in the
 * given size. It hands each satellite disc to Satellite and each legend row to
 * ConstellationLegend. The instance owns its font: the font is cloned on the way in and on the way
 * out, and Dispose or the finalizer releases it.
 */
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.MapProjections;
using ZalriVia.GnssPositioning.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Text;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Specifies a sky plot.
    /// </summary>
    public sealed class SkyPlot : IDisposable
    {
        /// <summary>
        /// Display names for the legend. A constellation without an entry here is left out of the
        /// legend width measurement and gets no text in its legend row, though Draw still reserves
        /// that row's height.
        /// </summary>
        private static readonly Dictionary<GnssConstellation, string> ConstellationNames = new Dictionary<GnssConstellation, string>
        {
            { GnssConstellation.BeiDou, "BeiDou" },
            { GnssConstellation.Galileo, "Galileo" },
            { GnssConstellation.Glonass, "Glonass" },
            { GnssConstellation.Gps, "GPS" }
        };

        /// <summary>
        /// Gets a collection of constellations.
        /// </summary>
        /// <value>
        /// A collection of GNSS constellations.
        /// </value>
        public ICollection<GnssConstellation> Constellations { get; } = new Collection<GnssConstellation>
        {
            GnssConstellation.Gps,
            GnssConstellation.Glonass,
            GnssConstellation.BeiDou,
            GnssConstellation.Galileo
        };

        /// <summary>
        /// Gets or sets a value indicating whether blank sky screen is displayed while satellites are being acquired.
        /// </summary>
        /// <value>
        /// True if blank sky is displayed while satellites are being acquired; otherwise, false to display empty sky while satellites are being acquired. The default value is true.
        /// </value>
        public bool AcquiringEnabled { get; set; } = true;
        /// <summary>
        /// Set by the first Dispose call, so later calls do nothing and the font is not disposed
        /// twice.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Backing field in whole degrees. The setter keeps it within 0 to 90, and Draw draws the
        /// mask ring and its key only when the value is above 0.
        /// </summary>
        private short elevationMask;
        /// <summary>
        /// Read by Draw to choose the projection class. The setter only accepts members of
        /// SupportedMapProjections, and Draw throws NotSupportedException for any other value.
        /// </summary>
        private CoordinateOperationMethod mapProjection = CoordinateOperationMethod.PolarStereographicA;
        /// <summary>
        /// Owned by this instance: the Font setter replaces it with a clone and disposes the old
        /// one, and Dispose releases it.
        /// </summary>
        private Font font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);

        /// <summary>
        /// Gets or sets the elevation mask.
        /// </summary>
        /// <value>
        /// The elevation mask. Valid values are from 0 to 90 degrees. The default value is 0.
        /// </value>
        /// <exception cref="ArgumentOutOfRangeException">
        /// The specified value was less than 00 or greater than 90.
        /// </exception>
        public short ElevationMask
        {
            get
            {
                return elevationMask;
            }

            set
            {
                // Values outside 0 to 90 degrees are rejected. A value of 0 means no mask ring and
                // no mask key are drawn.
                if (value < 0 || value > 90)
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }

                elevationMask = value;
            }
        }

        /// <summary>
        /// Gets or sets the map projection.
        /// </summary>
        /// <value>
        /// The map projection. The default value is <see cref="CoordinateOperationMethod.PolarStereographicA"/>.
        /// </value>
        /// <exception cref="NotSupportedException">
        /// The specified value is not in the <see cref="SupportedMapProjections"/> collection.
        /// </exception>
        public CoordinateOperationMethod MapProjection
        {
            get
            {
                return mapProjection;
            }

            set
            {
                // SupportedMapProjections builds a new two-element array on each access, so this
                // check admits only Lambert azimuthal equal-area and polar stereographic A.
                if (SupportedMapProjections.Contains(value))
                {
                    mapProjection = value;
                    return;
                }

                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Gets or sets the font.
        /// </summary>
        /// <value>
        /// The font. The default value is Microsoft Sans Serif, 8.25pt.
        /// </value>
        /// <exception cref="ArgumentNullException">
        /// The specified value is null.
        /// </exception>
        public Font Font
        {
            get
            {
                // Returns a clone, so the caller owns the copy and must dispose it. Changing or
                // disposing that copy never affects the font that Draw uses.
                return (Font)font?.Clone();
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(value));
                }

                // The old font is disposed before the clone of the new value takes its place. The
                // caller keeps ownership of the object it passed in.
                font?.Dispose();
                font = (Font)value.Clone();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether it is Northern Hemisphere.
        /// </summary>
        /// <value>
        /// True if it is the Northern Hemisphere; otherwise, false. The default value is true.
        /// </value>
        public bool IsNorthernHemisphere { get; set; } = true;

        /// <summary>
        /// Gets the collection of satellites in view.
        /// </summary>
        /// <value>
        /// A collection of sky plot informations.
        /// </value>
        /// <remarks>
        /// This property provides access to the internal data structure of the control. Hence, the calling code can directly modify this collection as any other public collection.
        /// </remarks>
        public SkyPlotInformationCollection SatellitesInView { get; } = new SkyPlotInformationCollection();

        /// <summary>
        /// Gets or sets the center heading.
        /// </summary>
        /// <value>
        /// The center heading in radians. The default value is 0.
        /// </value>
        public double Heading { get; set; }

        /// <summary>
        /// Gets the collection of supported map projections.
        /// </summary>
        /// <value>
        /// A collection of supported map projections.
        /// </value>
        public static ICollection<CoordinateOperationMethod> SupportedMapProjections => new CoordinateOperationMethod[]
        {
            CoordinateOperationMethod.LambertAzimuthalEqualArea, CoordinateOperationMethod.PolarStereographicA
        };

        /// <summary>
        /// Gets or sets the color of the elevation mask.
        /// </summary>
        /// <value>
        /// The color of the elevation mask. The default value is <see cref="Color.Red"/>.
        /// </value>
        public Color ElevationMaskColor { get; set; } = Color.Red;

        /// <summary>
        /// Gets or sets the back color.
        /// </summary>
        /// <value>
        /// The back color. The default value is <see cref="Color.White"/>.
        /// </value>
        public Color BackColor { get; set; } = Color.White;

        /// <summary>
        /// Gets the constellation colors.
        /// </summary>
        /// <value>
        /// A dictionary of colors per GNSS constellation. The default colors are as follows:
        ///   GPS = RGB(150, 0, 150),
        ///   GLONASS = RGB(255, 127, 36),
        ///   BeiDou = RGB(255, 255, 0),
        ///   Galileo = RGB(0, 255, 128).
        /// </value>
        public IDictionary<GnssConstellation, Color> ConstellationColors { get; } = new Dictionary<GnssConstellation, Color>
        {
            { GnssConstellation.Gps, Color.FromArgb(150, 0, 150) },
            { GnssConstellation.Glonass, Color.FromArgb(255, 127, 36) },
            { GnssConstellation.BeiDou, Color.FromArgb(255, 255, 0) },
            { GnssConstellation.Galileo, Color.FromArgb(0, 255, 128) }
        };

        /// <summary>
        /// Gets or sets the color of lines.
        /// </summary>
        /// <value>
        /// The color of lines. The default value is <see cref="Color.Black"/>.
        /// </value>
        public Color LineColor { get; set; } = Color.Black;

        /// <summary>
        /// Gets or sets the diameter of satellite symbols.
        /// </summary>
        /// <value>
        /// The diameter of satellite symbols. The default value is 8 pixels.
        /// </value>
        public byte SatelliteDiameter { get; set; } = 8;

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~SkyPlot()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases all resources used by this <see cref="SkyPlot"/>.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is no longer needed once the font has been released.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Draws the image.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <param name="size">The area.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="graphics"/> is null.
        /// </exception>
        public void Draw(Graphics graphics, Size size)
        {
            if (graphics == null)
            {
                throw new ArgumentNullException(nameof(graphics));
            }

            // An area narrower or shorter than 100 pixels is left untouched: it is not even
            // cleared, and no exception is raised.
            if (size.Width < 100 || size.Height < 100)
            {
                return;
            }

            // Clearing to BackColor happens only after the size check passes, so every later
            // drawing step starts on a blank area.
            graphics.Clear(BackColor);

            // These pens and brushes live for this one call and are disposed in reverse order on
            // every exit, including exceptions. The four constellation brushes are fetched with
            // the dictionary indexer, so removing GPS, GLONASS, BeiDou or Galileo from
            // ConstellationColors makes Draw throw KeyNotFoundException.
            using (Pen linePen = new Pen(LineColor))
            {
                using (Pen elevationMaskPen = new Pen(ElevationMaskColor))
                {
                    using (Brush icon = new SolidBrush(LineColor))
                    {
                        using (SolidBrush gpsBrush = new SolidBrush(ConstellationColors[GnssConstellation.Gps]))
                        {
                            using (SolidBrush glonassBrush = new SolidBrush(ConstellationColors[GnssConstellation.Glonass]))
                            {
                                using (SolidBrush beidouBrush = new SolidBrush(ConstellationColors[GnssConstellation.BeiDou]))
                                {
                                    using (SolidBrush galileoBrush = new SolidBrush(ConstellationColors[GnssConstellation.Galileo]))
                                    {
                                        // Single-bit, grid-fitted text without antialiasing is set
                                        // on the caller's Graphics and stays set after Draw
                                        // returns.
                                        graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;

                                        string text = string.Empty;
                                        SizeF textSize = new SizeF(0, 0);

                                        // Margin in pixels between the plot square and the top
                                        // edge. It also shrinks the square on the area's shorter
                                        // side.
                                        int margin = 20;

                                        // xc is half the width less the margin, and size2 is the
                                        // side of the plot square: the shorter dimension minus
                                        // both margins. Every later x uses margin + xc - size2/2,
                                        // which equals width/2 - size2/2, the square's left edge.
                                        // For a 300 x 200 area: xc = 130, size2 = 160 and the left
                                        // edge is 20 + 130 - 80 = 70, so the square spans x
                                        // 70..230 and y 20..180.
                                        int xc = (size.Width >> 1) - margin;
                                        int size2 = (size.Height < size.Width) ? (size.Height - (2 * margin)) : (size.Width - (2 * margin));

                                        // The acquiring columns appear only when AcquiringEnabled
                                        // is true and at least one satellite is not yet located.
                                        if (SatellitesInView != null && AcquiringEnabled)
                                        {
                                            // Holds each distinct constellation that has unlocated
                                            // satellites, in the order first met in
                                            // SatellitesInView. Each entry becomes one column.
                                            Collection<GnssConstellation> constellations = new Collection<GnssConstellation>();

                                            foreach (SkyPlotInformation satelliteInformation in SatellitesInView)
                                            {
                                                if (!satelliteInformation.Located && !constellations.Contains(satelliteInformation.Constellation))
                                                {
                                                    constellations.Add(satelliteInformation.Constellation);
                                                }
                                            }

                                            if (constellations.Count > 0)
                                            {
                                                // The label sits at the area's top-left corner, and
                                                // its measured width decides where the columns go.
                                                text = Strings.Acquiring;
                                                textSize = graphics.MeasureString(text, font);
                                                graphics.DrawString(text, font, icon, 0.0F, 0.0F);

                                                // The columns are centred under the label. A row of
                                                // n discs of SatelliteDiameter with 5-pixel gaps is
                                                // width pixels wide and starts half of that to the
                                                // left of the label's centre. Example: a 60-pixel
                                                // label, diameter 8 and two constellations give x0 =
                                                // 30, width = 2*8 + 5 = 21 and xStart = 19.5, so the
                                                // columns sit at x 19.5 and 32.5.
                                                float x0 = textSize.Width / 2;
                                                float width = (constellations.Count * SatelliteDiameter) + ((constellations.Count - 1) * 5);
                                                float xStart = x0 - (width / 2);

                                                // index counts from 1, so the first column starts
                                                // exactly at xStart.
                                                int index = 0;
                                                foreach (GnssConstellation constellation in constellations)
                                                {
                                                    index++;

                                                    float x = xStart + ((index - 1) * (SatelliteDiameter + 5));
                                                    // j counts the satellites drawn so far in this
                                                    // column, so each one sits a disc plus 5 pixels
                                                    // below the one before. With diameter 8 they land at
                                                    // y 15, 28, 41 and so on.
                                                    int j = 0;
                                                    foreach (SkyPlotInformation satelliteInformation in SatellitesInView)
                                                    {
                                                        if (satelliteInformation.Constellation == constellation && !satelliteInformation.Located)
                                                        {
                                                            SolidBrush brush = null;
                                                            switch (satelliteInformation.Constellation)
                                                            {
                                                                case GnssConstellation.Gps:
                                                                    brush = gpsBrush;
                                                                    break;
                                                                case GnssConstellation.Glonass:
                                                                    brush = glonassBrush;
                                                                    break;
                                                                case GnssConstellation.BeiDou:
                                                                    brush = beidouBrush;
                                                                    break;
                                                                case GnssConstellation.Galileo:
                                                                    brush = galileoBrush;
                                                                    break;
                                                                default:
                                                                    // A constellation without a brush skips the
                                                                    // satellite. This continue applies to the enclosing
                                                                    // foreach and j is not advanced, so no gap is left
                                                                    // in the column.
                                                                    continue;
                                                            }

                                                            float y = ((++j) * (SatelliteDiameter + 5)) + 2;
                                                            Satellite(graphics, brush, linePen, new PointF(x, y));
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Direction of the middle of the display
                                        double cosHeading = Math.Sin(-Heading * (IsNorthernHemisphere ? 1 : -1));
                                        // With Heading 0 the first value is 0 and the second is 1.
                                        // In the southern hemisphere the heading's sign is
                                        // flipped, to match the mirrored latitude used below. The
                                        // two lines drawn next are diameters of the square
                                        // crossing at its centre, one along the rotated
                                        // north-south axis and one across it. At Heading 0 they
                                        // are vertical and horizontal.
                                        double sinHeading = Math.Cos(-Heading * (IsNorthernHemisphere ? 1 : -1));

                                        graphics.DrawLine(
                                            linePen,
                                            Convert.ToInt32(margin + xc - (size2 >> 1) + (0.5 * ((size2 * (1.0 + cosHeading)) - 1.0))),
                                            Convert.ToInt32(margin + (0.5 * ((size2 * (1.0 - sinHeading)) - 1.0))),
                                            Convert.ToInt32(margin + xc - (size2 >> 1) + (0.5 * ((size2 * (1.0 - cosHeading)) - 1.0))),
                                            Convert.ToInt32(margin + (0.5 * ((size2 * (1.0 + sinHeading)) - 1.0))));
                                        graphics.DrawLine(
                                            linePen,
                                            Convert.ToInt32(margin + xc - (size2 >> 1) + (0.5 * ((size2 * (1.0 - sinHeading)) - 1.0))),
                                            Convert.ToInt32(margin + (0.5 * ((size2 * (1.0 - cosHeading)) - 1.0))),
                                            Convert.ToInt32(margin + xc - (size2 >> 1) + (0.5 * ((size2 * (1.0 + sinHeading)) - 1.0))),
                                            Convert.ToInt32(margin + (0.5 * ((size2 * (1.0 + cosHeading)) - 1.0))));

                                        // The local variable shadows the field of the same name,
                                        // so the switch reads this.mapProjection. Both projections
                                        // centre on the pole of the current hemisphere, with a
                                        // false origin at (size2/2, size2/2), so the pole, which
                                        // stands for elevation 90, lands at the square's centre.
                                        // The sphere radius, 0.35 of size2 for equal-area and a
                                        // quarter of size2 for stereographic, sets how far the
                                        // horizon ring reaches.
                                        IPolarAzimuthalMapProjection mapProjection = null;
                                        switch (this.mapProjection)
                                        {
                                            case CoordinateOperationMethod.LambertAzimuthalEqualArea:
                                                mapProjection = new LambertAzimuthalEqualAreaProjection(
                                                    new LambertAzimuthalEqualAreaProjectionParameters(
                                                        IsNorthernHemisphere ? GeographicPoint.NorthPole : GeographicPoint.SouthPole,
                                                        new TopocentricPoint(size2 >> 1, size2 >> 1, LengthUnit.Meter),
                                                        string.Empty),
                                                    new EllipsoidParameters(size2 * 0.35, 0.0, string.Empty),
                                                    CoordinateOperationMethod.LambertAzimuthalEqualArea);
                                                break;
                                            case CoordinateOperationMethod.PolarStereographicA:
                                                mapProjection = new PolarStereographicAProjection(
                                                    new PolarStereographicAProjectionParameters(
                                                        IsNorthernHemisphere ? GeographicPoint.NorthPole : GeographicPoint.SouthPole,
                                                        1.0,
                                                        new TopocentricPoint(size2 >> 1, size2 >> 1, LengthUnit.Meter),
                                                        string.Empty),
                                                    new EllipsoidParameters(size2 >> 2, 0.0, string.Empty));
                                                break;
                                            default:
                                                throw new NotSupportedException();
                                        }

                                        // Rings are drawn every 10 degrees of elevation, starting
                                        // at the horizon and continuing while below 90 degrees.
                                        // Each elevation is passed to the projection as a
                                        // latitude.
                                        for (double elevation = 0.0;
                                            elevation < 0.5 * Math.PI;
                                            elevation += 10.0 / 180.0 * Math.PI)
                                        {
                                            double d = mapProjection.GetRadiusOfLatitudeCircle(elevation * (IsNorthernHemisphere ? 1 : -1));
                                            // yc is the ring's top edge: the centre's y less the
                                            // radius d. The left edge xc - size2/2 + yc simplifies
                                            // to width/2 - d, so the margin is counted once,
                                            // through yc. Example with the 300 x 200 area and d =
                                            // 40: yc = 20 + 80 - 40 = 60, and the left edge is 130
                                            // - 80 + 60 = 110 = 150 - 40, in an 80-pixel box.
                                            int yc = margin + Convert.ToInt32((size2 >> 1) - d);
                                            int r = Convert.ToInt32(2 * d);
                                            graphics.DrawEllipse(linePen, new Rectangle(xc - (size2 >> 1) + yc, yc, r, r));
                                        }

                                        if (elevationMask > 0)
                                        {
                                            // The mask ring uses the same geometry as the
                                            // elevation rings. The mask is converted from degrees
                                            // to radians and negated in the southern hemisphere.
                                            double d = mapProjection.GetRadiusOfLatitudeCircle(elevationMask * Math.PI / 180.0 * (IsNorthernHemisphere ? 1 : -1));
                                            int yc = margin + Convert.ToInt32((size2 >> 1) - d);
                                            int r = Convert.ToInt32(2 * d);
                                            graphics.DrawEllipse(elevationMaskPen, new Rectangle(xc - (size2 >> 1) + yc, yc, r, r));
                                        }

                                        // Cardinal directions
                                        text = Strings.WestSuffix;
                                        textSize = graphics.MeasureString(text, font);
                                        // Each cardinal label is centred half of radius away from
                                        // the plot centre along the rotated axes. radius adds 1.2
                                        // times the label's larger dimension to size2, so the
                                        // label clears the edge of the square. Example: size2 =
                                        // 160 and a 10 x 13 label give radius = 160 + 16 = 176 and
                                        // an offset of 88, which is 8 pixels beyond the half-side
                                        // of 80.
                                        int radius = size2 + Convert.ToInt32(1.2 * (textSize.Width > textSize.Height ? textSize.Width : textSize.Height));
                                        graphics.DrawString(
                                            text,
                                            font,
                                            icon,
                                            (float)(margin + xc - (size2 >> 1) + (0.5 * (size2 - textSize.Width - (radius * sinHeading) + 1.0))),
                                            (float)(margin + (0.5 * (size2 - textSize.Height - (radius * cosHeading) + 1.0))));

                                        text = Strings.EastSuffix;
                                        textSize = graphics.MeasureString(text, font);
                                        radius = size2 + Convert.ToInt32((textSize.Width > textSize.Height ? textSize.Width : textSize.Height) * 1.2);
                                        graphics.DrawString(
                                            text,
                                            font,
                                            icon,
                                            (float)(margin + xc - (size2 >> 1) + (0.5 * (size2 - textSize.Width + (radius * sinHeading) + 1.0))),
                                            (float)(margin + (0.5 * (size2 - textSize.Height + (radius * cosHeading) + 1.0))));

                                        // North and south swap the roles of the two heading values
                                        // compared with west and east, which places them on the
                                        // perpendicular axis. At Heading 0, north sits above the
                                        // centre and south below it.
                                        text = Strings.NorthSuffix;
                                        textSize = graphics.MeasureString(text, font);
                                        radius = size2 + Convert.ToInt32((textSize.Width > textSize.Height ? textSize.Width : textSize.Height) * 1.2);
                                        graphics.DrawString(
                                            text,
                                            font,
                                            icon,
                                            (float)(margin + xc - (size2 >> 1) + (0.5 * (size2 - textSize.Width + (radius * cosHeading) + 1.0))),
                                            (float)(margin + (0.5 * (size2 - textSize.Height - (radius * sinHeading) + 1.0))));

                                        text = Strings.SouthSuffix;
                                        textSize = graphics.MeasureString(text, font);
                                        radius = size2 + Convert.ToInt32((textSize.Width > textSize.Height ? textSize.Width : textSize.Height) * 1.2);
                                        graphics.DrawString(
                                            text,
                                            font,
                                            icon,
                                            (float)(margin + xc - (size2 >> 1) + (0.5 * (size2 - textSize.Width - (radius * cosHeading) + 1.0))),
                                            (float)(margin + (0.5 * (size2 - textSize.Height + (radius * sinHeading) + 1.0))));

                                        if (SatellitesInView != null)
                                        {
                                            foreach (SkyPlotInformation satelliteInformation in SatellitesInView)
                                            {
                                                // An unlocated satellite has no position to plot
                                                // here; at most it was shown in the acquiring
                                                // columns.
                                                if (!satelliteInformation.Located)
                                                {
                                                    continue;
                                                }

                                                SolidBrush brush = null;
                                                switch (satelliteInformation.Constellation)
                                                {
                                                    case GnssConstellation.Gps:
                                                        brush = gpsBrush;
                                                        break;
                                                    case GnssConstellation.Glonass:
                                                        brush = glonassBrush;
                                                        break;
                                                    case GnssConstellation.BeiDou:
                                                        brush = beidouBrush;
                                                        break;
                                                    case GnssConstellation.Galileo:
                                                        brush = galileoBrush;
                                                        break;
                                                    default:
                                                        // Located satellites of any other constellation are
                                                        // not plotted.
                                                        continue;
                                                }

                                                // Elevation becomes latitude, negated in the
                                                // southern hemisphere, and azimuth less the heading
                                                // becomes longitude, so the plot turns with Heading.
                                                // Draw then offsets the projected point by the
                                                // square's left edge and the top margin.
                                                TopocentricPoint position = mapProjection.ConvertForward(
                                                    new GeographicPoint(
                                                        satelliteInformation.Elevation * (IsNorthernHemisphere ? 1 : -1),
                                                        satelliteInformation.Azimuth - Angle.FromRadian(Heading, AngleUnit.Degree),
                                                        AngleUnit.Degree));

                                                // Satellite draws from a top-left point, so half the
                                                // diameter is subtracted to centre the disc on the
                                                // projected position. The northing is added to the
                                                // top margin as a screen y.
                                                float cx = (float)(margin + xc - (size2 >> 1) + position.Easting - (SatelliteDiameter >> 1));
                                                float cy = (float)(margin + position.Northing - (SatelliteDiameter >> 1));

                                                Satellite(
                                                    graphics,
                                                    brush,
                                                    linePen,
                                                    new PointF(cx, cy));
                                            }
                                        }

                                        // Legend rows are right-aligned to the width of the widest
                                        // named constellation, and each row is as tall as that
                                        // name's measured height.
                                        int y2 = 0;
                                        textSize = new SizeF(0, 0);
                                        foreach (GnssConstellation constellation in Constellations)
                                        {
                                            if (!ConstellationNames.ContainsKey(constellation))
                                            {
                                                continue;
                                            }

                                            // Only constellations with a display name are
                                            // measured. The full SizeF of the widest name is kept,
                                            // height included.
                                            SizeF sizeText = graphics.MeasureString(ConstellationNames[constellation], font);
                                            if (sizeText.Width > textSize.Width)
                                            {
                                                textSize = sizeText;
                                            }
                                        }

                                        foreach (GnssConstellation constellation in Constellations)
                                        {
                                            // Every entry of Constellations advances y2, including
                                            // one without a name or color, which
                                            // ConstellationLegend leaves blank.
                                            ConstellationLegend(graphics, constellation, new PointF(size.Width - textSize.Width, y2));
                                            y2 += (int)textSize.Height;
                                        }

                                        if (elevationMask > 0)
                                        {
                                            text = Strings.ElevationMask;
                                            textSize = graphics.MeasureString(text, font);
                                            // The mask key sits in the bottom-right corner, with
                                            // the label's right and bottom edges touching the
                                            // area's edges. A 40-pixel line in the mask color ends
                                            // at the label's left edge, at half the label's
                                            // height.
                                            graphics.DrawString(text, font, icon, size.Width - textSize.Width, size.Height - textSize.Height);
                                            graphics.DrawLine(
                                                elevationMaskPen,
                                                (int)(size.Width - textSize.Width - 40.0F),
                                                (int)(size.Height - (textSize.Height / 2.0F)),
                                                (int)(size.Width - textSize.Width),
                                                (int)(size.Height - (textSize.Height / 2.0F)));
                                        }

                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws one filled disc with an outline. point is the top-left corner of the disc's
        /// SatelliteDiameter square, and both coordinates are truncated to whole pixels.
        /// </summary>
        private void Satellite(Graphics graphics, Brush brush, Pen pen, PointF point)
        {
            graphics.FillEllipse(brush, (int)point.X, (int)point.Y, SatelliteDiameter, SatelliteDiameter);
            graphics.DrawEllipse(pen, (int)point.X, (int)point.Y, SatelliteDiameter, SatelliteDiameter);
        }

        private void ConstellationLegend(Graphics graphics, GnssConstellation constellation, PointF point)
        {
            // Draws one legend row: the name at point and a disc 3 pixels to its left, shifted
            // down by about half a diameter. Nothing is drawn when the constellation lacks a color
            // or a name. The row uses its own pen and brushes, built from the current colors,
            // separate from those in Draw.
            if (!ConstellationColors.ContainsKey(constellation) || !ConstellationNames.ContainsKey(constellation))
            {
                return;
            }

            using (SolidBrush brush = new SolidBrush(ConstellationColors[constellation]))
            {
                using (Pen pen = new Pen(LineColor))
                {
                    using (Brush icon = new SolidBrush(LineColor))
                    {
                        graphics.DrawString(ConstellationNames[constellation], font, icon, point.X, point.Y);
                    }

                    Satellite(
                        graphics,
                        brush,
                        pen,
                        new PointF(
                            point.X - SatelliteDiameter - 3.0F,
                            (float)(point.Y + (SatelliteDiameter * 0.5) - 1.0)));
                }
            }
        }

        /// <summary>
        /// disposing is true when called from Dispose and false when called from the finalizer. The
        /// font is released in both cases, but the field is cleared only on the finalizer path.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            font?.Dispose();
            if (!disposing)
            {
                font = null;
            }

            disposed = true;
        }
    }
}
