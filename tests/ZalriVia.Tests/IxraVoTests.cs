using System;
using System.Collections.Generic;
using System.Linq;
using ZalriVia.Business.Kinematics;
using Xunit;

namespace ZalriVia.Tests
{
    /// <summary>
    /// IxraVo's algebra, array and geometry classes: 025 repeats them from 007, whose copy the
    /// build holds (see "Left out of the build" in the README).
    /// </summary>
    public class IxraVoTests
    {
        [Theory]
        [InlineData(5, 2.0, 2)]
        [InlineData(7, 2.0, 4)]
        [InlineData(10, 3.0, 3)]
        public void DivideRoundsHalvesToEven(int dividend, double divisor, int expected)
        {
            Assert.Equal(expected, Division.Divide(dividend, divisor));
        }

        [Fact]
        public void MultiplyAndPercentageRoundToWholeNumbers()
        {
            Assert.Equal(2, Multiplication.Multiply(5, 0.5));
            Assert.Equal(33, Percentage.GetPercentage(1, 3));
        }

        [Fact]
        public void LargestItemStartsFromZero()
        {
            Assert.Equal(9, GetValues.GetLargestItem(new long[] { 3, 9, 4 }));
            Assert.Equal(0, GetValues.GetLargestItem(new long[] { -3, -1 }));
        }

        [Fact]
        public void PercentageTrueWeightsTodaysEarlierSyncs()
        {
            var now = new List<bool> { true, true, true, false };

            Assert.Equal(75, GetValues.GetPercentageTrue(now));
            // 4 syncs now at 75 % and 6 before the restart at 50 %: 75 * 0.4 + 50 * 0.6 = 60.
            Assert.Equal(60, GetValues.GetPercentageTrue(now, 6, 50));
        }

        [Theory]
        [InlineData(10, true)]
        [InlineData(30, true)]
        [InlineData(9, false)]
        [InlineData(31, false)]
        public void BothEdgesOfAFigureCountAsInside(int position, bool inside)
        {
            Assert.Equal(inside, Figures.InsideFigureHorisontal(10, 20, position));
        }

        [Fact]
        public void FullCircleIsClosedAndStepsByTheAllowedSag()
        {
            var centre = new dVector3(100, 200, 5);

            dVector3[] points = CircleDP.GetFullCircleAsContinousLine(centre, 0.5);

            // Radius 0.5 and 3 mm sag give a chord of 0.1094 and a step of 2 asin(0.1094 / 1),
            // 0.2192 rad: 29 points, and the first once more to close the line.
            Assert.Equal(30, points.Length);
            Assert.Equal(points[0].X, points[points.Length - 1].X);
            Assert.Equal(points[0].Y, points[points.Length - 1].Y);
            Assert.All(points, p => Assert.Equal(0.5, dVector3.DistanceFromXY(p, centre), 9));
            Assert.All(points, p => Assert.Equal(5, p.Z));
        }

        [Fact]
        public void SmallCircleStillGetsItsPoints()
        {
            var centre = new dVector3(100, 200, 5);

            dVector3[] points = CircleDP.GetFullCircleAsContinousLine(centre, 0.01);

            // Radius 0.01 and 3 mm sag give a chord of 0.0143, longer than the radius, and a step
            // of 2 asin(0.0143 / 0.02), 1.5908 rad: 4 points, and the first once more.
            Assert.Equal(5, points.Length);
            Assert.All(points, p => Assert.Equal(0.01, dVector3.DistanceFromXY(p, centre), 9));
        }

        [Fact]
        public void ArcRunsClockwiseWhenTheStartAngleIsLarger()
        {
            var centre = new dVector3(0, 0, 0);

            dVector3[] points = CircleDP.GetPartOfCircleAsContinousLine(centre, 1, Math.PI / 2, 0);

            Assert.Equal(0, points[0].X, 9);
            Assert.Equal(1, points[0].Y, 9);
            Assert.True(points[1].X > 0 && points[1].Y < 1);
            Assert.Equal(1, points.Last().X, 12);
            Assert.Equal(0, points.Last().Y, 12);
        }
    }
}
