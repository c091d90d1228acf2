using System;
using Microsoft.DirectX;
using ZalriVia.Business.Kinematics;
using Xunit;

namespace ZalriVia.Tests
{
    public class KinematicsTests
    {
        [Fact]
        public void ProfileNumberGivesThePointBetweenTwoSurveyedPoints()
        {
            // Profiles 100 and 200 at (0, 0, 0) and (10, 20, 2): profile 150 lies halfway.
            var first = new dVector3_W_Profilenumber { dCoordinate = new dVector3(0, 0, 0), dProfileNumber = 100 };
            var second = new dVector3_W_Profilenumber { dCoordinate = new dVector3(10, 20, 2), dProfileNumber = 200 };

            var result = dVector3_W_Profilenumber.GetCoordinateFromProfileNumber(first, second, 150);

            Assert.Equal(5, result.dCoordinate.X, 9);
            Assert.Equal(10, result.dCoordinate.Y, 9);
            Assert.Equal(1, result.dCoordinate.Z, 9);
            Assert.Equal(150, result.dProfileNumber, 9);
        }

        [Fact]
        public void SingleProfileNumberPointIsInterpolatedOnTheDirectXVector()
        {
            // A quarter of the way from (4, 0, 8) at profile 0 to (8, 4, 0) at profile 40.
            var first = new Vector3_W_Profilenumber(4, 0, 8, 0);
            var second = new Vector3_W_Profilenumber(8, 4, 0, 40);

            var result = Vector3_W_Profilenumber.GetCoordinateFromProfileNumber(first, second, 10);

            Assert.Equal(5f, result.dCoordinate.X, 5);
            Assert.Equal(1f, result.dCoordinate.Y, 5);
            Assert.Equal(6f, result.dCoordinate.Z, 5);
            Assert.Equal(10, result.dProfileNumber, 5);
        }

        [Fact]
        public void SurveyAxesMapToDirectXAxesWithHeightAsY()
        {
            // North 1, east 2, height 3 becomes DirectX (east, height, north) and back.
            var survey = new dVector3(1, 2, 3);

            Vector3 drawn = survey.GetVector3();
            dVector3 back = survey.GetdVector3(drawn);

            Assert.Equal(new[] { 2f, 3f, 1f }, new[] { drawn.X, drawn.Y, drawn.Z });
            Assert.Equal(new[] { 1d, 2d, 3d }, new[] { back.X, back.Y, back.Z });
        }

        [Fact]
        public void DirectionsAndAnglesAreMeasuredFromNorthAndTheHorizon()
        {
            // Z is north and X is east on the DirectX axes: due east is a quarter turn.
            Assert.Equal(Math.PI / 2, dVector3.GetHorizontalDirectionNorthIsZEastX(new dVector3(0, 0, 0), new dVector3(1, 0, 0)), 9);
            Assert.Equal(Math.PI / 2, dVector3.GetGroundAngle(new Vector3(1, 0, 0)), 5);
            // One up for one north is 45 degrees above the horizon.
            Assert.Equal(Math.PI / 4, dVector3.GetHeightAngle(new Vector3(0, 1, 1)), 5);
        }

        [Fact]
        public void HorizontalDistanceIgnoresHeight()
        {
            // 3 north and 4 east make 5, whatever the heights.
            var a = new dVector3(0, 0, 100);
            var b = new dVector3(3, 4, -7);

            Assert.Equal(5, dVector3.DistanceFromXY(a, b), 9);
            Assert.Equal(5, dVector3.DistanceFromXY(a, 3, 4, 50), 9);
            Assert.Equal(5f, dVector3.DistanceFromXZ(new Vector3(0, 9, 0), new Vector3(3, -2, 4)), 5);
        }

        [Fact]
        public void ComplementaryFilterIntegratesTheGyroInDegreesPerSecond()
        {
            // With alpha 1 only the gyro counts: 90 degrees/s for half a second is a quarter of pi.
            var filter = new ComplementaryFilter(1, 0.5);

            Assert.Equal(Math.PI / 4, filter.CalculateAngleStep(0, 90), 9);
        }

        [Fact]
        public void ComplementaryFilterFollowsAnAngleAcrossTheFullTurn()
        {
            // From 0, an absolute angle of 6.2 rad is taken as -0.083 rad, so the previous angle is
            // moved a full turn up first: 0.5 * 6.2 + 0.5 * 2 pi.
            var filter = new ComplementaryFilter(0.5, 0.1);

            double angle = filter.CalculateAngleStep(6.2, 0);

            Assert.Equal(0.5 * 6.2 + 0.5 * 2 * Math.PI, angle, 9);
        }
    }
}
