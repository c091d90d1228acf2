/*
 * Converts topocentric points with a separate affine transformation for each triangle, read from
 * two text files. One file lists triangles as three point ids plus six affine parameters. The
 * other gives each point two coordinate pairs: the first is searched in the forward direction and
 * the second in reverse. Initialize loads both files once. Convert then reuses the cached triangle
 * while the point stays inside it, or has UpdateAffineParameters scan every triangle and rebuild
 * the transformation. The cached corners, hasTriangle and affineTransformation are shared between
 * these calls, and syncRoot lets only one scan run at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using ZalriVia.Geodesy.TopocentricTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    [TopocentricTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.SlovenianTriangleWiseAffineTransformation)]
    public sealed class SlovenianTriangleWiseAffineTransformation : TriangulationFileTransformationBase<TopocentricPoint>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<Triangle> triangles;

        /// <summary>
        /// Maps each point id to its coordinate pair. First holds the coordinates used in the
        /// forward direction, and Second holds those used in reverse.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Dictionary<string, PointPair<TopocentricPoint>> points;

        /// <summary>
        /// These are the corners of the last matched triangle, in First and Second coordinates.
        /// Convert reads them only while hasTriangle is true.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Triple<TopocentricPoint> forwardTriangle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool hasTriangle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Triple<TopocentricPoint> reverseTriangle;

        /// <summary>
        /// Starts as a transformation built from default parameters, and goes back to that after a
        /// scan that finds no triangle.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AffineParametricTransformation affineTransformation;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object syncRoot;

        public SlovenianTriangleWiseAffineTransformation(SlovenianTriangleWiseAffineTransformationParameters parameters)
            : base(parameters, CoordinateOperationMethod.SlovenianTriangleWiseAffineTransformation)
        {
            syncRoot = new object();
            triangles = new List<Triangle>();
            points = new Dictionary<string, PointPair<TopocentricPoint>>();
            affineTransformation = new AffineParametricTransformation(default(AffineParametricTransformationParameters));
        }

        public override GridInitializationResult Initialize()
        {
            GridInitializationResult result = InitializationResult;
            // Only Unknown reads the files; a stored result, success or failure, stops a second load.
            if (result != GridInitializationResult.Unknown)
            {
                return InitializationResult;
            }

            // FileName is split at commas, and exactly two paths must be found: the triangle file
            // first, the point file second. This FileNotFound return is not stored, so
            // InitializationResult stays Unknown and a later call searches for the files again.
            string[] array = GridInterpolationBase<GeographicPoint>.FindFilePaths(FileName.Split(new char[1] { ',' }), true);
            if (array.Length != 2)
            {
                return GridInitializationResult.FileNotFound;
            }

            // Holds the combined length of both files in bytes, which is passed on to
            // GridFileProperties.
            long num = 0L;
            using (FileStream fileStream = File.Open(array[0], FileMode.Open, FileAccess.Read, FileShare.Read))
            using (StreamReader val = new StreamReader(fileStream))
            {
                num += val.BaseStream.Length;
                do
                {
                    // Each line is split at single spaces and must give exactly nine tokens. An
                    // empty file gives null here, and a blank line gives one empty token; both
                    // lead to UnknownFileFormat. Two spaces in a row add an empty token and also
                    // change the count.
                    List<string> list = new List<string>(val.ReadLine()?.Split(new char[1] { ' ' }) ?? Array.Empty<string>());
                    if (list.Count != 9)
                    {
                        InitializationResult = GridInitializationResult.UnknownFileFormat;
                        return InitializationResult;
                    }
                    try
                    {
                        // The first three tokens go in as point ids and the other six as
                        // parameters; GetRange(3, 6) takes indexes 3 to 8. A FormatException or
                        // OverflowException from this call ends loading with UnknownFileFormat,
                        // and triangles already added stay in the list.
                        triangles.Add(new Triangle(list.GetRange(0, 3), list.GetRange(3, 6)));
                    }
                    catch (FormatException)
                    {
                        InitializationResult = GridInitializationResult.UnknownFileFormat;
                        return InitializationResult;
                    }
                    catch (OverflowException)
                    {
                        InitializationResult = GridInitializationResult.UnknownFileFormat;
                        return InitializationResult;
                    }
                }
                while (!val.EndOfStream);
            }

            string text = string.Empty;
            string text2 = string.Empty;
            using (FileStream fileStream = File.Open(array[1], FileMode.Open, FileAccess.Read, FileShare.Read))
            using (StreamReader val = new StreamReader(fileStream))
            {
                num += val.BaseStream.Length;
                do
                {
                    string value = val.ReadLine();
                    // Point lines are fixed width, 49 characters. The id is in columns 0 to 4,
                    // followed by fields of 13, 13, 9 and 9 characters starting at 5, 18, 31 and
                    // 40: 5 + 13 + 13 + 9 + 9 = 49.
                    if (value == null || value.Length != 49)
                    {
                        InitializationResult = GridInitializationResult.UnknownFileFormat;
                        return InitializationResult;
                    }
                    try
                    {
                        string text5 = value.Substring(0, 5).Trim();
                        // text keeps the first id read and text2 the latest one, so after the loop
                        // they name the first and last point lines.
                        if (text.Length == 0)
                        {
                            text = text5;
                        }
                        text2 = text5;
                        TopocentricPoint val7 = new TopocentricPoint((Length)double.Parse(value.Substring(5, 13), NumberStyles.Float, CultureInfo.InvariantCulture), (Length)double.Parse(value.Substring(18, 13), NumberStyles.Float, CultureInfo.InvariantCulture));
                        TopocentricPoint val8 = new TopocentricPoint((Length)double.Parse(value.Substring(31, 9), NumberStyles.Float, CultureInfo.InvariantCulture), (Length)double.Parse(value.Substring(40, 9), NumberStyles.Float, CultureInfo.InvariantCulture));
                        // A repeated id makes Dictionary.Add throw ArgumentException, which is not
                        // caught here and leaves Initialize. Triangle ids are not checked against
                        // this dictionary; an id missing from it shows up later as
                        // KeyNotFoundException in UpdateAffineParameters.
                        points.Add(text5, new PointPair<TopocentricPoint>(val7, val8));
                    }
                    catch (FormatException)
                    {
                        InitializationResult = GridInitializationResult.UnknownFileFormat;
                        return InitializationResult;
                    }
                    catch (OverflowException)
                    {
                        InitializationResult = GridInitializationResult.UnknownFileFormat;
                        return InitializationResult;
                    }
                }
                while (!val.EndOfStream);

                // Records the file string, the total size, and the First coordinates of the first
                // and last point lines. The remaining arguments get a zero point and two zeros.
                GridFileProperties = new GridFileProperties<TopocentricPoint>(FileName, num, points[text].First(), points[text2].First(), new TopocentricPoint((Length)0d, (Length)0d), 0, 0);
                InitializationResult = GridInitializationResult.Success;
                return InitializationResult;
            }
        }

        protected override TopocentricPoint Convert(TopocentricPoint point, CoordinateOperationDirection direction)
        {
            // The first conversion loads the files. After a failure, the point comes back
            // unchanged when AllowInitializationError is set. Otherwise its first two coordinates
            // become NaN, and its height, epoch and classifying parameters are kept.
            if (!IsInitialized)
            {
                Initialize();
            }
            if (InitializationResult != GridInitializationResult.Success)
            {
                return AllowInitializationError ? point : new TopocentricPoint(double.NaN, double.NaN, point.Height, point.Epoch, point.ClassifyingParameters());
            }

            bool needsUpdate;
            // A Forward point reuses the cache when a triangle is cached and the point lies within
            // its First corners. A Reverse point reuses it when it lies within the Second corners.
            // With no cached triangle, needsUpdate is true.
            if (hasTriangle && (direction != CoordinateOperationDirection.Forward || TriangulationFileTransformationBase<TopocentricPoint>.BarycentricTest(point, forwardTriangle.First(), forwardTriangle.Second(), forwardTriangle.Third())))
            {
                needsUpdate = direction == CoordinateOperationDirection.Reverse && !TriangulationFileTransformationBase<TopocentricPoint>.BarycentricTest(point, reverseTriangle.First(), reverseTriangle.Second(), reverseTriangle.Third());
            }
            else
            {
                needsUpdate = true;
            }

            if (needsUpdate)
            {
                if (AsynchronousGridUpdate)
                {
                    // The scan runs in the background, and this point gets NaN coordinates. Later
                    // points use whatever the scan has cached by the time they arrive.
                    Task.Run(() => UpdateAffineParameters(point, direction));
                    return new TopocentricPoint(double.NaN, double.NaN, point.Height, point.Epoch, point.ClassifyingParameters());
                }
                // If another scan already holds syncRoot, this call returns at once. The point is
                // then converted with the transformation cached at that moment, or gets NaN if
                // none is cached.
                UpdateAffineParameters(point, direction);
            }

            if (hasTriangle)
            {
                return direction == CoordinateOperationDirection.Forward ? affineTransformation.ConvertForward(point) : affineTransformation.ConvertReverse(point);
            }
            return new TopocentricPoint(double.NaN, double.NaN, point.Height, point.Epoch, point.ClassifyingParameters());
        }

        private void UpdateAffineParameters(TopocentricPoint point, CoordinateOperationDirection direction)
        {
            // TryEnter does not wait: a second caller skips the scan instead of queueing. Because
            // it sits before the try block, Exit in finally runs only when the lock was taken.
            if (!Monitor.TryEnter(syncRoot))
            {
                return;
            }
            try
            {
                IsGettingGridData = true;
                bool flag = false;
                DoGridUpdateStarted(point);
                foreach (Triangle item in triangles)
                {
                    string text = item.GetPointIds()[0];
                    string text2 = item.GetPointIds()[1];
                    string value = item.GetPointIds()[2];
                    // Corners come from First for Forward and from Second for any other direction,
                    // the same sides that Convert tests the cached triangle against.
                    TopocentricPoint val = direction != CoordinateOperationDirection.Forward ? points[text].Second() : points[text].First();
                    TopocentricPoint val3 = direction != CoordinateOperationDirection.Forward ? points[text2].Second() : points[text2].First();
                    TopocentricPoint val5 = direction != CoordinateOperationDirection.Forward ? points[value].Second() : points[value].First();
                    // The loop does not stop at a match. If several triangles pass
                    // BarycentricTest, the last one in file order sets the transformation and the
                    // cached corners.
                    if (!TriangulationFileTransformationBase<TopocentricPoint>.BarycentricTest(point, val, val3, val5))
                    {
                        continue;
                    }
                    try
                    {
                        IList<string> list = item.GetParameters();
                        double num = double.Parse(list[0], NumberStyles.Float, CultureInfo.InvariantCulture);
                        double num2 = double.Parse(list[1], NumberStyles.Float, CultureInfo.InvariantCulture);
                        double num3 = double.Parse(list[2], NumberStyles.Float, CultureInfo.InvariantCulture);
                        double num4 = double.Parse(list[3], NumberStyles.Float, CultureInfo.InvariantCulture);
                        double num5 = double.Parse(list[4], NumberStyles.Float, CultureInfo.InvariantCulture);
                        double num6 = double.Parse(list[5], NumberStyles.Float, CultureInfo.InvariantCulture);
                        // Parameters 0 to 2 and 3 to 5 become the two lists of the affine
                        // transformation. Both corner sets are cached so that Convert can test
                        // either direction later.
                        affineTransformation = new AffineParametricTransformation(new AffineParametricTransformationParameters(new List<double> { num, num2, num3 }, new List<double> { num4, num5, num6 }, string.Empty));
                        forwardTriangle = new Triple<TopocentricPoint>(points[text].First(), points[text2].First(), points[value].First());
                        reverseTriangle = new Triple<TopocentricPoint>(points[text].Second(), points[text2].Second(), points[value].Second());
                        flag = true;
                    }
                    catch (FormatException)
                    {
                        affineTransformation = new AffineParametricTransformation(default(AffineParametricTransformationParameters));
                    }
                }
                if (!flag)
                {
                    affineTransformation = new AffineParametricTransformation(default(AffineParametricTransformationParameters));
                }
                // This is set only after the loop, so readers see the old value until the search ends.
                hasTriangle = flag;
                DoGridUpdateCompleted(point);
                DoInterpolatorUpdated(point);
            }
            finally
            {
                IsGettingGridData = false;
                Monitor.Exit(syncRoot);
            }
        }
    }
}
