/*
 * Animates a bucket outline that turns with the live tilt-bucket angle and lets the user record
 * the tilt sensor's direction for the current excavator. AddControlsAndCreateObjects scales a
 * 29-point outline to the form's bitmap and stores each point's distance and angle from the
 * rotation point. It then adds the buttons and text and subscribes to the serial port supervisor's
 * NewSensorData event. Each event redraws the scene through DrawScreen unless a draw is already
 * running, which the shared bFinishedDrawing flag tracks. Yes keeps the stored direction, No swaps
 * it between normal and reverse, and both mark the direction as set for the current bucket. Yes,
 * No and Back all then stop sensor calibration, open the digging warnings form and close this one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.DrawingClasses;
using TalraZo.DirectXFunctions;
using Microsoft.WindowsCE.Forms;
using ZalriVia.Sensor.GPSSensor;
using BucketCoordinatesNamespace;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.SensorDirectionWizard
{
    class TiltSensorDirectionWithAnimationForm : ZalriViaForm
    {
       private PictureBoxButton YesButton;
       private PictureBoxButton NoButton;
        private PictureBoxButton BackButton;
        private enumTypeOfSensor typeOfSensor;

        /// <summary>
        /// This reference vector points straight up on screen, since screen y grows downward; all
        /// outline angles are measured from it.
        /// </summary>
        private Point pPosY;
        private float fLengthPosY;

        /// <summary>
        /// The pivot is in bitmap pixels and is recomputed on each draw as the point half-way
        /// across and a quarter of the way down the bitmap.
        /// </summary>
        internal Point pBucketViewBucketRotationPoint;

        /// <summary>
        /// Each draw fills this array with the outline after rotation and translation to the pivot;
        /// it is then filled and outlined as one polygon.
        /// </summary>
        private Point[] pRotatedBucketViewBucketPoints;

        /// <summary>
        /// Holds the angle of each outline point from the upward reference, in radians from 0 to
        /// 2π, fixed at setup; fBucketViewCurrentAngles holds those angles after the live tilt is
        /// applied.
        /// </summary>
        private float[] fBucketViewOriginalAngles;
        private float[] fBucketViewCurrentAngles;

        /// <summary>
        /// Holds the distance of each outline point from the pivot, which stays constant as the
        /// outline turns.
        /// </summary>
        internal float[] fLengthOriginalBucketViewPointsToRotationPoint;

        /// <summary>
        /// Holds the outline in coordinates relative to a pivot at (0,0), already multiplied by the
        /// scale factor.
        /// </summary>
        private Point[] pBucketViewOriginalBucketDrawingPoints;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True while no draw is running. The sensor handler clears it for the duration of
        /// DrawScreen, and DisposeAndClose waits for it before releasing the buttons.
        /// </summary>
        private bool bFinishedDrawing = true;

        internal TiltSensorDirectionWithAnimationForm(MainMenuForm mainMenuFormIncoming, enumTypeOfSensor typeOfSensor)
        {
            InitializeComponent();            
            mainMenuForm = mainMenuFormIncoming;
            this.typeOfSensor = typeOfSensor;
            // Called last, after mainMenuForm is assigned, because setup reads excavator data and
            // subscribes to events through it.
            AddControlsAndCreateObjects();
        }

        internal override void DisposeAndClose()
        {
            // Unsubscribing first means no new draw can start once closing has begun.
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            //Vänta tills allt är färdigt med motorn innan man stänger
            do
            {

            } while (!bFinishedDrawing);

            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }
            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            // After the buttons are released, closing and disposing the form itself are left to
            // UseFulDisposeMethods.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        internal override void AddControlsAndCreateObjects()
        {
            // The reference vector's length is 100; it is used below to normalise the dot
            // products.
            pPosY = new Point(0, -100);
            fLengthPosY = (float)Math.Sqrt(pPosY.X * pPosY.X + pPosY.Y * pPosY.Y);
            float fBucketHeight;
            float fBucketWidth;

            // The current bucket's stored front length is used as the outline's height, and its
            // width length as the outline's width.
            fBucketHeight = mainMenuForm.ex.ReadBuFrontLength(mainMenuForm.ex.ReadCurrentBucket());
            fBucketWidth = mainMenuForm.ex.ReadBuWidthLength(mainMenuForm.ex.ReadCurrentBucket());

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The scale makes the bucket's width cover a third of the bitmap's width. If that
            // would make its height more than half the bitmap's height, the scale drops in steps
            // of 2 until it fits. Example: a 640 by 480 bitmap with width 0.5 and height 1.0
            // starts at 426.67, above 240, and 94 steps bring it to 238.67.
            float c = ((float)Bitmap_ZalriViaForm.Width / 3) / fBucketWidth;

            if ((c * fBucketHeight) > (((float)Bitmap_ZalriViaForm.Height) * 1.5F / 3))
            {
                for (; c * fBucketHeight > (((float)Bitmap_ZalriViaForm.Height) * 1.5F / 3); c -= 2F)
                {
                }
            }

            pBucketViewOriginalBucketDrawingPoints = new Point[29];
            pRotatedBucketViewBucketPoints = new Point[pBucketViewOriginalBucketDrawingPoints.Length];

            fBucketViewOriginalAngles = new float[pBucketViewOriginalBucketDrawingPoints.Length];
            fBucketViewCurrentAngles = new float[fBucketViewOriginalAngles.Length];
            fLengthOriginalBucketViewPointsToRotationPoint = new float[pBucketViewOriginalBucketDrawingPoints.Length];

            // The points start at the top-left corner (−0.5 of the width, 0 of the height), run
            // down the left side, along the lower edge and up the right side to the top-right, and
            // the last point repeats the first to close the shape. Along the lower edge the
            // outline alternates between full height and 0.85 of it, giving seven full-depth tabs
            // separated by six recesses.
            pBucketViewOriginalBucketDrawingPoints[0] = new Point((int)Math.Round(-0.5F * fBucketWidth * c),
                                              (int)Math.Round(0.0F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(-0.5F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(-0.43F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));
            pBucketViewOriginalBucketDrawingPoints[3] = new Point((int)Math.Round(-0.43F * fBucketWidth * c),
                                                   (int)Math.Round(0.85F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[4] = new Point((int)Math.Round(-0.345F * fBucketWidth * c),
                                                   (int)Math.Round(0.85F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[5] = new Point((int)Math.Round(-0.345F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[6] = new Point((int)Math.Round(-0.275F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[7] = new Point((int)Math.Round(-0.275F * fBucketWidth * c),
                                                   (int)Math.Round(0.85F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[8] = new Point((int)Math.Round(-0.19F * fBucketWidth * c),
                                                   (int)Math.Round(0.85F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[9] = new Point((int)Math.Round(-0.19F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[10] = new Point((int)Math.Round(-0.12F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[11] = new Point((int)Math.Round(-0.12F * fBucketWidth * c),
                                                   (int)Math.Round(0.85F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[12] = new Point((int)Math.Round(-0.035F * fBucketWidth * c),
                                                   (int)Math.Round(0.85F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[13] = new Point((int)Math.Round(-0.035F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[14] = new Point((int)Math.Round(0.035F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[15] = new Point((int)Math.Round(0.035F * fBucketWidth * c),
                                                   (int)Math.Round(0.85F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[16] = new Point((int)Math.Round(0.12F * fBucketWidth * c),
                                                   (int)Math.Round(0.85F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[17] = new Point((int)Math.Round(0.12F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[18] = new Point((int)Math.Round(0.19F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[19] = new Point((int)Math.Round(0.19F * fBucketWidth * c),
                                                   (int)Math.Round(0.85F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[20] = new Point((int)Math.Round(0.275F * fBucketWidth * c),
                                                   (int)Math.Round(0.85F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[21] = new Point((int)Math.Round(0.275F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[22] = new Point((int)Math.Round(0.345F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[23] = new Point((int)Math.Round(0.345F * fBucketWidth * c),
                                                   (int)Math.Round(0.85F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[24] = new Point((int)Math.Round(0.43F * fBucketWidth * c),
                                                   (int)Math.Round(0.85F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[25] = new Point((int)Math.Round(0.43F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[26] = new Point((int)Math.Round(0.5F * fBucketWidth * c),
                                                   (int)Math.Round(1F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[27] = new Point((int)Math.Round(0.5F * fBucketWidth * c),
                                                   (int)Math.Round(0.0F * fBucketHeight * c));

            pBucketViewOriginalBucketDrawingPoints[28] = new Point((int)Math.Round(-0.5F * fBucketWidth * c),
                                                   (int)Math.Round(0.0F * fBucketHeight * c));


            // For each point, the loop stores its distance from the pivot and its clockwise angle
            // from the upward reference. Because acos of the normalised dot product only spans 0
            // to π, points left of the pivot take 2π minus that value. Example: (50,0) gives π/2,
            // (−50,0) gives 3π/2, and (0,100), straight below the pivot, gives π. The ratio is
            // rounded to five decimals so floating error cannot push it outside the −1 to 1 range
            // that acos accepts.
            for (int i = 0; i < pBucketViewOriginalBucketDrawingPoints.Length; i++)
            {
                fLengthOriginalBucketViewPointsToRotationPoint[i] = (float)Math.Sqrt(pBucketViewOriginalBucketDrawingPoints[i].X *
                                                            pBucketViewOriginalBucketDrawingPoints[i].X +
                                                            pBucketViewOriginalBucketDrawingPoints[i].Y *
                                                            pBucketViewOriginalBucketDrawingPoints[i].Y);

                if (pBucketViewOriginalBucketDrawingPoints[i].X < 0)
                {
                    fBucketViewOriginalAngles[i] = 2 * (float)Math.PI - (float)Math.Acos(
                                  Math.Round((double)(pBucketViewOriginalBucketDrawingPoints[i].X * pPosY.X +
                                                pBucketViewOriginalBucketDrawingPoints[i].Y * pPosY.Y) /
                                             (fLengthPosY * fLengthOriginalBucketViewPointsToRotationPoint[i]), 5));
                }
                else
                {
                    fBucketViewOriginalAngles[i] = (float)Math.Acos(Math.Round((double)(pBucketViewOriginalBucketDrawingPoints[i].X * pPosY.X +
                                                  pBucketViewOriginalBucketDrawingPoints[i].Y * pPosY.Y) /
                                             (fLengthPosY * fLengthOriginalBucketViewPointsToRotationPoint[i]), 5));
                }
            }

            ButtonSettings();
            LabelSettings();
            // Subscribing comes after all arrays and buttons exist, because the first event
            // already calls DrawScreen.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

        }

        /// <summary>
        /// The main form's bNewSensorData_ActionsFinished stays false while this handler runs. An
        /// event that arrives while bFinishedDrawing is false skips the draw instead of starting a
        /// second one.
        /// </summary>
        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            mainMenuForm.bNewSensorData_ActionsFinished = false;

                if (bFinishedDrawing)
                {
                    bFinishedDrawing = false;
                    // DrawScreen returns the form's own bitmap, so the picture box is given the
                    // same image object each time.
                    PictureBox_ZalriViaForm.Image = DrawScreen();
                    bFinishedDrawing = true;
                }
           
            mainMenuForm.bNewSensorData_ActionsFinished = true;
        }

        /// <summary>
        /// Each frame draws the background scaled to fill the bitmap, places the pivot, reads the
        /// live angle and rotates the outline through UpdateExcavatorArrays. It then fills and
        /// outlines the polygon and redraws the instruction text, since Clear erased it.
        /// </summary>
        private Bitmap DrawScreen()
        {
            float fAngle;
            Graphics_ZalriViaForm.Clear(ColorDP.ZalriViaGreen);

            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                    new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

            pBucketViewBucketRotationPoint = new Point((int)Math.Round(Bitmap_ZalriViaForm.Width / 2d, 0),
                                                    (int)Math.Round(Bitmap_ZalriViaForm.Height / 4d, 0));

            fAngle = mainMenuForm.serialPortSupervisor.fTiltBucketAngle_UpdatedFromGetTiltBucketAngle;


            // With the debug keyboard flag set, the supervisor's TiltAngle is used instead of the
            // angle refreshed from the sensor reading.
            if (mainMenuForm.bDEBUG_UseKeyBoardForAngles == true)
            {
                fAngle = mainMenuForm.serialPortSupervisor.TiltAngle;
            }

            // The original angles and the live angle produce the current angles. Those, the fixed
            // lengths and the pivot then produce the rotated points, so these two calls must run
            // in this order.
            UpdateExcavatorArrays.UpdateAngles(fBucketViewOriginalAngles, 
                                fAngle, ref fBucketViewCurrentAngles);

            UpdateExcavatorArrays.UpdateFigures(fBucketViewCurrentAngles, fLengthOriginalBucketViewPointsToRotationPoint,
                                                pBucketViewBucketRotationPoint, ref pRotatedBucketViewBucketPoints);

            Graphics_ZalriViaForm.FillPolygon(new SolidBrush(ColorDP.ExcavatorColor), pRotatedBucketViewBucketPoints);
            Graphics_ZalriViaForm.DrawPolygon(new Pen(Color.Black, 1), pRotatedBucketViewBucketPoints);
            
            LabelSettings();
            return Bitmap_ZalriViaForm;
        }
        /// <summary>
        /// The instruction text is drawn into a rectangle at (10,40) with the configured width and
        /// height, scaled to the screen, so it wraps within that box.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_CheckBucketSensorDirection, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10,
                           40,
                           mainMenuForm.graphicParameters.SensorDirectionLabelWidth,
                           mainMenuForm.graphicParameters.SensorDirectionLabelHeight)));
        }

        /// <summary>
        /// Yes and No use the low button variants and are placed on top of the form's other
        /// controls. Back uses the regular back button and is not brought forward.
        /// </summary>
        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetLowYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);
            YesButton.BringToFront();

            NoButton = mainMenuForm.gmc.buttonMet.GetLowNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
            NoButton.BringToFront();

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }
        /// <summary>
        /// Back leaves the stored sensor direction unchanged.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            GoToRightForm();
        }

        /// <summary>
        /// This is the shared exit for all three buttons. Sensor calibration is stopped and the
        /// warnings form is built from the excavator settings check. Any exception while showing
        /// that form is swallowed, so this form still closes.
        /// </summary>
        private void GoToRightForm()
        {
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();
            DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm,
                                            mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
            try
            {
                diggingWarningsForm.Visible = true;
                diggingWarningsForm.Activate();
            }
            catch { }
            DisposeAndClose();
        }


        /// <summary>
        /// Toggles the stored direction: Normal becomes Reverse, and any other stored value,
        /// including Reverse, becomes Normal. The direction is then marked as set for the current
        /// bucket.
        /// </summary>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            string strSensorDirection = mainMenuForm.ex.ReadSensorDirection(
                                 mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString);

            if (strSensorDirection == mainMenuForm.ex.SensorDirectionNormal)
            {
                mainMenuForm.ex.WriteSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString
                                          , mainMenuForm.ex.SensorDirectionReverse);
            }
            else
            {
                mainMenuForm.ex.WriteSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString
                                               , mainMenuForm.ex.SensorDirectionNormal);
            }

            mainMenuForm.ex.WriteTiltSensorDirectionSet(mainMenuForm.ex.ReadCurrentBucket(), true);
            GoToRightForm();
        }

        /// <summary>
        /// Writes back the direction just read, so the value stays the same, and then sets the
        /// direction-set flag for the current bucket.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            string strSensorDirection = mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName,
                mainMenuForm.ex.TiltBucketSensorString);
            mainMenuForm.ex.WriteSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString
                                         , strSensorDirection);
            mainMenuForm.ex.WriteTiltSensorDirectionSet(mainMenuForm.ex.ReadCurrentBucket(), true);
            GoToRightForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SensorDirectionWithAnimationForm";
            this.Text = "SensorDirectionWithAnimationForm";
            this.ResumeLayout(false);
        }

    }
}
