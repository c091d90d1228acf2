/*
 * Builds a fixed reference table of sixteen ideal calibration points, and two lookup dictionaries
 * that describe the same sixteen indices. Indices 0 to 7 belong to the Y axis and sweep 0 to 315
 * degrees in 45-degree steps in the X/Y plane, with Z held at 0. Indices 8 to 15 belong to the X
 * axis and sweep the same angles in the Y/Z plane, with X held at 0. The table is built once in
 * the constructor, while each dictionary is rebuilt on every call, and all three must stay aligned
 * index for index.
 */
using System;
using System.Collections.Generic;
using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.SensorService.Calibration {
    public class CalibrationReference {
        #region Class Level Fields

        /// <summary>
        /// Holds the sixteen ideal points in index order; only the constructor assigns it, through
        /// the private setter of IdealCalibrationPoints.
        /// </summary>
        private List<CalibrationPoint> idealCalibrationPoints;

        #endregion

        #region Class Constructors

        public CalibrationReference() {
            this.IdealCalibrationPoints = this.BuildIdealCalibrationTable();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loops over indices 0 to 15, chooses the axis and the zeroed component from which half
        /// the index is in, then fills the other two unit-vector components in the switch. For 0 to
        /// 7, X is the sine and Y the cosine of the angle (index 2, 90 degrees: X=1, Y=0). For 8 to
        /// 15, Y is minus the sine and Z minus the cosine (index 10, 90 degrees: Y=-1, Z=0).
        /// </summary>
        private List<CalibrationPoint> BuildIdealCalibrationTable() {
            List<CalibrationPoint> ret = new List<CalibrationPoint>();

            for (int i = 0; i < 16; i++) {
                CalibrationAxis axis = CalibrationAxis.X;

                // These stay null until set; any component still null when the point is built
                // makes its .Value call throw InvalidOperationException.
                double? inYAsDone = null;
                double? inXAsDone = null;
                double? inZAsDone = null;

                double? angleIndex = null;

                //Set up the primary as well as reference axis accordingly
                if (i <= 7) {
                    // The first half pins Z to 0 and the second half pins X to 0; the switch
                    // supplies the remaining two components and the angle.
                    axis = CalibrationAxis.Y;
                    inZAsDone = 0;
                }
                else {
                    axis = CalibrationAxis.X;
                    inXAsDone = 0;
                }

                switch (i) {
                    case 0:     //This is the true 0 axis

                        angleIndex = 0.0;

                        inXAsDone = 0.0;
                        inYAsDone = 1.0;
                        break;

                    case 1:

                        angleIndex = 45.0;

                        inXAsDone = Math.Sqrt(2) / 2;
                        inYAsDone = Math.Sqrt(2) / 2;
                        break;

                    case 2:

                        angleIndex = 90.0;

                        inXAsDone = 1;
                        inYAsDone = 0;
                        break;

                    case 3:

                        angleIndex = 135.0;

                        inXAsDone = Math.Sqrt(2) / 2;
                        inYAsDone = -Math.Sqrt(2) / 2;
                        break;

                    case 4: //Semantics - X axis drawn from center with 180 is Y Negative -1

                        angleIndex = 180.0;

                        inXAsDone = 0;
                        inYAsDone = -1;
                        break;

                    case 5:

                        angleIndex = 225.0;

                        inXAsDone = -Math.Sqrt(2) / 2;
                        inYAsDone = -Math.Sqrt(2) / 2;
                        break;

                    case 6:

                        angleIndex = 270.0;

                        inXAsDone = -1;
                        inYAsDone = 0;
                        break;

                    case 7:

                        angleIndex = 315.0;

                        inXAsDone = -Math.Sqrt(2) / 2;
                        inYAsDone = Math.Sqrt(2) / 2;
                        break;

                    case 8:

                        angleIndex = 0;

                        inYAsDone = 0;
                        inZAsDone = -1;

                        break;

                    case 9:

                        angleIndex = 45;

                        inYAsDone = -Math.Sqrt(2) / 2;
                        inZAsDone = -Math.Sqrt(2) / 2;

                        break;

                    case 10:

                        angleIndex = 90;

                        inYAsDone = -1;
                        inZAsDone = 0;

                        break;

                    case 11:

                        angleIndex = 135;

                        inYAsDone = -Math.Sqrt(2) / 2;
                        inZAsDone = Math.Sqrt(2) / 2;

                        break;

                    case 12:

                        angleIndex = 180;

                        inYAsDone = 0;
                        inZAsDone = 1;
                        break;

                    case 13:

                        angleIndex = 225;
                        inYAsDone = Math.Sqrt(2) / 2;
                        inZAsDone = Math.Sqrt(2) / 2;

                        break;

                    case 14:

                        angleIndex = 270;
                        inYAsDone = 1;
                        inZAsDone = 0;

                        break;

                    case 15:

                        angleIndex = 315;
                        inYAsDone = Math.Sqrt(2) / 2;
                        inZAsDone = -Math.Sqrt(2) / 2;

                        break;
                }

                // Every index from 0 to 15 sets all three components and the angle, so these
                // .Value reads succeed; a loop bound past 15 without a matching case would throw
                // here.
                CalibrationPoint cp = new CalibrationPoint(inXAsDone.Value, inYAsDone.Value, inZAsDone.Value, axis, angleIndex.Value, i);

                ret.Add(cp);
            }
            return ret;
        }

        #endregion

        #region Public Class Properties

        public List<CalibrationPoint> IdealCalibrationPoints {
            get { return this.idealCalibrationPoints; }
            private set { this.idealCalibrationPoints = value; }
        }
        #endregion

        #region Public Class Methods

        /// <summary>
        /// Repeats the table's axis split, mapping indices 0 to 7 to Y and 8 to 15 to X, in a new
        /// dictionary on each call.
        /// </summary>
        public Dictionary<int, CalibrationAxis> GetCalibrationIndexAxisContainer() {
            Dictionary<int, CalibrationAxis> ret = new Dictionary<int, CalibrationAxis>();

            for (int index = 0; index < 16; index++) {
                if (index <= 7) {
                    ret.Add(index, CalibrationAxis.Y);
                }
                else {
                    ret.Add(index, CalibrationAxis.X);
                }
            }
            return ret;
        }

        /// <summary>
        /// Maps each index to its setting angle by adding 45 per step and restarting at index 8, so
        /// index 3 gives 135 and index 9 gives 45, matching the table's angleIndex values.
        /// </summary>
        public Dictionary<int, float> GetCalibrationSettingAngleContainer() {
            Dictionary<int, float> ret = new Dictionary<int, float>();
            float addition = 0;
            for (int index = 0; index < 16; index++) {
                // The reset makes the second half repeat 0 to 315 instead of going on to 360 and
                // beyond.
                if (index == 8) {
                    addition = 0;
                }
                ret.Add(index, addition);
                addition += 45;
            }
            return ret;
        }

        #endregion
    }
}
