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
    }
}
