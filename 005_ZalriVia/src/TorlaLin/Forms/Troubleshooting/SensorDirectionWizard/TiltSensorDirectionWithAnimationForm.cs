/*
 * Shows a bucket outline that tilts live with the bucket tilt sensor, so the user can confirm
 * whether the sensor turns the expected way. Setup scales a 29-point outline to the form bitmap
 * and stores each point as a distance and an angle from a fixed upward vector, then subscribes to
 * new sensor data. Each data event, handled on the UI thread, repaints the background, rotates the
 * stored angles by the current tilt, fills the polygon and redraws the instructions. Yes keeps the
 * stored direction and No swaps Normal and Reverse; both mark the tilt direction as set. All three
 * buttons stop sensor calibration, open the digging warnings form and close this page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Troubleshooting.SensorDirectionWizard
{
    /// <summary>
    /// Page state is the outline in polar form (fixed lengths and original angles), plus work
    /// arrays of rotated angles and points rebuilt on every redraw. A flag keeps redraws from
    /// overlapping.
    /// </summary>
    public class TiltSensorDirectionWithAnimationForm : ZalriViaForm
    {

        private TorlaLin.Controls.PictureBoxButton YesButton;
        private TorlaLin.Controls.PictureBoxButton NoButton;
        private TorlaLin.Controls.PictureBoxButton BackButton;

        private TorlaLin.Sensor.enumTypeOfSensor typeOfSensor;


        /// <summary>
        /// Reference vector (0, -100). It points up on screen because Y grows downward, and every
        /// outline angle is measured from it.
        /// </summary>
        Point pPosY;
        /// <summary>
        /// Length of the reference vector, 100, used as a divisor in the cosine formula.
        /// </summary>
        float fLengthPosY = 0;

        // Bucket
        public Point pBucketViewBucketRotationPoint;

        /// <summary>
        /// Screen points rebuilt on each redraw from the current angles and fixed lengths around
        /// the rotation point.
        /// </summary>
        private Point[] pRotatedBucketViewBucketPoints;
        /// <summary>
        /// Angle in radians, from 0 to 2π, of each outline point measured from the reference
        /// vector. These values are fixed after setup.
        /// </summary>
        private float[] fBucketViewOriginalAngles;
        /// <summary>
        /// Original angles shifted by the latest tilt; refilled on each redraw.
        /// </summary>
        private float[] fBucketViewCurrentAngles;

        /// <summary>
        /// Distance of each outline point from the outline origin. It stays fixed, so rotation
        /// keeps the shape.
        /// </summary>
        public float[] fLengthOriginalBucketViewPointsToRotationPoint;


        /// <summary>
        /// Outline in bucket coordinates, with its origin at the centre of the edge where Y = 0.
        /// </summary>
        Point[] pBucketViewOriginalBucketDrawingPoints;



        /// <summary>
        /// True while no redraw is running. The data handler drops an event when it is false, and
        /// DisposeAndClose waits for it to be true.
        /// </summary>
        private bool bFinishedDrawing = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects, which reads the bucket
        /// settings and subscribes to the sensor supervisor.
        /// </summary>
        public TiltSensorDirectionWithAnimationForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, TorlaLin.Sensor.enumTypeOfSensor typeOfSensor)
        {
            // Required designer support
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.typeOfSensor = typeOfSensor;

            AddControlsAndCreateObjects();
        }



        public override void DisposeAndClose()
        {
            // Unsubscribing first stops new redraws from starting. The loop below then waits until
            // any redraw already running has set bFinishedDrawing back to true.
            if (this.mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }

            // do nothing until all drawing is complete
            while (!this.bFinishedDrawing)
            {
            }

            // Buttons are disposed, their handlers detached, and then disposed again. Each step
            // checks for null first.
            if (this.YesButton != null)
            {
                this.YesButton.Dispose();
            }
            if (this.NoButton != null)
            {
                this.NoButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }




            if (this.YesButton != null)
            {
                this.YesButton.Pressed -= this.YesButton_Pressed;
            }
            if (this.NoButton != null)
            {
                this.NoButton.Pressed -= this.NoButton_Pressed;
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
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



            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }



        public override void AddControlsAndCreateObjects()
        {
            // Excavator
            this.pPosY = new Point(0, -100);
            // Works out to sqrt(0² + 100²) = 100.
            this.fLengthPosY = (float)Math.Sqrt((this.pPosY.X * this.pPosY.X) + (this.pPosY.Y * this.pPosY.Y));


            // Front length and width are read for the current bucket. Only these two values and
            // the multiplier decide the drawn size.
            float fBuFrontLength = mainMenuForm.ex.ReadBuFrontLength(mainMenuForm.ex.ReadCurrentBucket());
            float fBuWidth = mainMenuForm.ex.ReadBuWidthLength(mainMenuForm.ex.ReadCurrentBucket());
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Scales the bucket width to a third of the bitmap width. If the scaled front length
            // exceeds half the bitmap height, the multiplier drops by 2 until it fits. For a 600
            // by 400 bitmap with width 1 and front length 1.5, it starts at 200 (300 > 200) and
            // stops at 132 (198 ≤ 200).
            float fLengthMultiplier = Bitmap_ZalriViaForm.Width / 3f / fBuWidth;
            if ((fLengthMultiplier * fBuFrontLength) > (Bitmap_ZalriViaForm.Height * 1.5f / 3f))
            {
                while (fLengthMultiplier * fBuFrontLength > (Bitmap_ZalriViaForm.Height * 1.5f / 3f))
                {
                    fLengthMultiplier -= 2;
                }
            }

            // All the work arrays share the outline's length, so index i refers to the same point
            // in every array.
            pBucketViewOriginalBucketDrawingPoints = new Point[29];
            this.pRotatedBucketViewBucketPoints = new Point[this.pBucketViewOriginalBucketDrawingPoints.Length];
            this.fBucketViewOriginalAngles = new float[this.pBucketViewOriginalBucketDrawingPoints.Length];
            this.fBucketViewCurrentAngles = new float[this.fBucketViewOriginalAngles.Length];
            this.fLengthOriginalBucketViewPointsToRotationPoint = new float[this.pBucketViewOriginalBucketDrawingPoints.Length];
            // vänstersida
            pBucketViewOriginalBucketDrawingPoints[0] = new Point((int)Math.Round((float)(-0.5f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0f * (fBuFrontLength) * fLengthMultiplier), 0));
            // The outline runs along the left side to Y = front length, then across a toothed edge
            // that alternates between 0.85 and 1 of the front length at fixed fractions of the
            // width. It then runs down the right side to Y = 0 and back to the start, and the last
            // point repeats the first to close the shape. Coordinates are rounded to whole pixels
            // before any angle is computed.
            pBucketViewOriginalBucketDrawingPoints[1] = new Point((int)Math.Round((float)(-0.5f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[2] = new Point((int)Math.Round((float)(-0.43f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[3] = new Point((int)Math.Round((float)(-0.43f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0.85f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[4] = new Point((int)Math.Round((float)(-0.345f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0.85f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[5] = new Point((int)Math.Round((float)(-0.345f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[6] = new Point((int)Math.Round((float)(-0.275f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[7] = new Point((int)Math.Round((float)(-0.275f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0.85f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[8] = new Point((int)Math.Round((float)(-0.19f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0.85f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[9] = new Point((int)Math.Round((float)(-0.19f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[10] = new Point((int)Math.Round((float)(-0.12f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[11] = new Point((int)Math.Round((float)(-0.12f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0.85f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[12] = new Point((int)Math.Round((float)(-0.035f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0.85f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[13] = new Point((int)Math.Round((float)(-0.035f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[14] = new Point((int)Math.Round((float)(0.035f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[15] = new Point((int)Math.Round((float)(0.035f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0.85f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[16] = new Point((int)Math.Round((float)(0.12f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0.85f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[17] = new Point((int)Math.Round((float)(0.12f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[18] = new Point((int)Math.Round((float)(0.19f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[19] = new Point((int)Math.Round((float)(0.19f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0.85f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[20] = new Point((int)Math.Round((float)(0.275f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0.85f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[21] = new Point((int)Math.Round((float)(0.275f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[22] = new Point((int)Math.Round((float)(0.345f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[23] = new Point((int)Math.Round((float)(0.345f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0.85f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[24] = new Point((int)Math.Round((float)(0.43f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0.85f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[25] = new Point((int)Math.Round((float)(0.43f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            pBucketViewOriginalBucketDrawingPoints[26] = new Point((int)Math.Round((float)(0.5f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(1f * (fBuFrontLength) * fLengthMultiplier), 0));
            // högersida
            pBucketViewOriginalBucketDrawingPoints[27] = new Point((int)Math.Round((float)(0.5f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0f * (fBuFrontLength) * fLengthMultiplier), 0));
            // vänsterbotten
            pBucketViewOriginalBucketDrawingPoints[28] = new Point((int)Math.Round((float)(-0.5f * (fBuWidth) * fLengthMultiplier), 0), (int)Math.Round((float)(0f * (fBuFrontLength) * fLengthMultiplier), 0));


            // For each point, length = sqrt(x² + y²) and the cosine to the reference is (x·0 +
            // y·(−100)) / (100·length) = −y/length, rounded to 5 decimals, which also pulls values
            // just past ±1 back into Acos's domain. Acos gives 0 to π, and points with negative X
            // are mirrored to 2π minus that. Example: (−50, 0) has cosine 0 and Acos π/2, stored
            // as 3π/2, while (50, 0) stays π/2.
            for (int i = 0; i < this.pBucketViewOriginalBucketDrawingPoints.Length; i++)
            {
                // beräkna längd från origo till punkten
                this.fLengthOriginalBucketViewPointsToRotationPoint[i] = (float)Math.Sqrt((this.pBucketViewOriginalBucketDrawingPoints[i].X * this.pBucketViewOriginalBucketDrawingPoints[i].X) + (this.pBucketViewOriginalBucketDrawingPoints[i].Y * this.pBucketViewOriginalBucketDrawingPoints[i].Y));
                // Beräkna vinkel från y-axeln till punkten

                if (this.pBucketViewOriginalBucketDrawingPoints[i].X < 0)
                {
                    this.fBucketViewOriginalAngles[i] = (float)(2 * Math.PI) - (float)Math.Acos(Math.Round((double)((this.pBucketViewOriginalBucketDrawingPoints[i].X * this.pPosY.X) + (this.pBucketViewOriginalBucketDrawingPoints[i].Y * this.pPosY.Y)) / (this.fLengthPosY * this.fLengthOriginalBucketViewPointsToRotationPoint[i]), 5));
                }
                else
                {
                    this.fBucketViewOriginalAngles[i] = (float)Math.Acos(Math.Round((double)((this.pBucketViewOriginalBucketDrawingPoints[i].X * this.pPosY.X) + (this.pBucketViewOriginalBucketDrawingPoints[i].Y * this.pPosY.Y)) / (this.fLengthPosY * this.fLengthOriginalBucketViewPointsToRotationPoint[i]), 5));
                }
            }




            // Buttons are set up first, then the instructions, then the subscription. The first
            // bucket repaint happens only when sensor data arrives.
            ButtonSettings();
            LabelSettings();

            this.mainMenuForm.serialPortSupervisor.NewSensorData += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);

        }

        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // When called off the UI thread, the handler replays itself on the UI thread through
            // Invoke, and the original call returns without drawing.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.serialPortSupervisor_NewSensorData(sender, e);

                });
                return;
            }
            // The main menu's finished flag stays false for the whole handler, so code reading it
            // can tell when this page's work for the event is done.
            mainMenuForm.bNewSensorData_ActionsFinished = false;
            // An event that arrives while a redraw is still marked as running is dropped, not
            // queued.
            if (this.bFinishedDrawing == true)
            {
                this.bFinishedDrawing = false;
                // DrawScreen returns the form's own bitmap, which then becomes the picture box
                // image.
                PictureBox_ZalriViaForm.Image = DrawScreen();
                this.bFinishedDrawing = true;
            }
            mainMenuForm.bNewSensorData_ActionsFinished = true;
        }


        private Bitmap DrawScreen()
        {

            // Every redraw is a full repaint: clear, then draw the stored background stretched to
            // the bitmap.
            Graphics_ZalriViaForm.Clear(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaGreen);


            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                   new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                   new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

            // The rotation point sits at the horizontal centre and a quarter of the height. It is
            // recomputed from the bitmap size on every redraw.
            this.pBucketViewBucketRotationPoint = new Point((int)Math.Round((Bitmap_ZalriViaForm.Width / 2f), 0), (int)Math.Round(Bitmap_ZalriViaForm.Height / 4f, 0));


            // Uses the tilt angle from the supervisor, or the keyboard-driven angle when the debug
            // flag is set.
            float angle = mainMenuForm.serialPortSupervisor.fTiltBucketAngle_UpdatedFromGetTiltBucketAngle;

            if (mainMenuForm.bDEBUG_UseKeyBoardForAngles == true)
            {
                angle = mainMenuForm.serialPortSupervisor.TiltAngle;
            }



            // UpdateAngles fills the current-angle array from the original angles and the tilt.
            // UpdateFigures then fills the rotated points from those angles, the fixed lengths and
            // the rotation point.
            ZalriVia.DrawingClasses.UpdateExcavatorArrays.UpdateAngles(this.fBucketViewOriginalAngles, angle, ref this.fBucketViewCurrentAngles);
            ZalriVia.DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBucketViewCurrentAngles, this.fLengthOriginalBucketViewPointsToRotationPoint, this.pBucketViewBucketRotationPoint, ref this.pRotatedBucketViewBucketPoints);

            // Draw bucket
            Graphics_ZalriViaForm.FillPolygon(new SolidBrush(ColorDP.ExcavatorColor), this.pRotatedBucketViewBucketPoints);
            // The polygon is filled first, then outlined with a 1-pixel black pen.
            Graphics_ZalriViaForm.DrawPolygon(new Pen(Color.Black, 1f), this.pRotatedBucketViewBucketPoints);



            // Instructions are drawn last because Clear wiped them.
            LabelSettings();
            return Bitmap_ZalriViaForm;
        }


        private void LabelSettings()
        {
            // The instruction text goes in a rectangle at (10, 40), scaled to the screen.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_CheckBucketSensorDirection, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
                 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.SensorDirectionLabelWidth, mainMenuForm.graphicParameters.SensorDirectionLabelHeight)));
        }





        private void ButtonSettings()
        {
            // The low Yes and No buttons are brought to the front of the z-order; the Back button
            // stays where the helper placed it.
            YesButton = mainMenuForm.gmc.buttonMet.GetLowYesButton(mainMenuForm, this);
            YesButton.Pressed += new System.EventHandler(this.YesButton_Pressed);
            YesButton.BringToFront();

            NoButton = mainMenuForm.gmc.buttonMet.GetLowNoButton(mainMenuForm, this);
            NoButton.Pressed += new System.EventHandler(this.NoButton_Pressed);
            NoButton.BringToFront();

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The Invoke branch replays the press on the UI thread, and the return inside the
            // delegate only ends the delegate. Disabling the form stops further input during the
            // switch.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.BackButton_Pressed(sender, e);
                    return;
                });
            }
            else
            {
                this.Enabled = false;
                this.GoToRightForm();
            }
        }

        /// <summary>
        /// Shared exit for all three buttons. Calibration is stopped, the digging warnings form
        /// receives the result of the excavator settings check, and any exception while showing it
        /// is ignored so this page still closes.
        /// </summary>
        private void GoToRightForm()
        {
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();
            TorlaLin.Forms.Digging.DiggingWarningsForm digWarn = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), "");
            try
            {
                digWarn.Visible = true;
                digWarn.Activate();
            }
            catch
            {
            }
            this.DisposeAndClose();
        }




        private void NoButton_Pressed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.NoButton_Pressed(sender, e);
                    return;
                });
            }
            else
            {
                this.Enabled = false;
                // The direction is keyed by the current excavator name. Normal becomes Reverse,
                // and any other stored value becomes Normal.
                if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString) == mainMenuForm.ex.SensorDirectionNormal)
                {
                    mainMenuForm.ex.WriteSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString, mainMenuForm.ex.SensorDirectionReverse);

                }
                else
                {
                    mainMenuForm.ex.WriteSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString, mainMenuForm.ex.SensorDirectionNormal);

                }
                // Marks the tilt direction as set for the current bucket, whichever value was
                // written.
                mainMenuForm.ex.WriteTiltSensorDirectionSet(mainMenuForm.ex.ReadCurrentBucket(), true);

                this.GoToRightForm();
            }
        }


        private void YesButton_Pressed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.YesButton_Pressed(sender, e);
                    return;
                });
            }
            else
            {
                // Yes writes back the direction it just read, so the value is unchanged, and then
                // marks it as set for the current bucket.
                string sDirection = mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString);
                mainMenuForm.ex.WriteSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString, sDirection);
                mainMenuForm.ex.WriteTiltSensorDirectionSet(mainMenuForm.ex.ReadCurrentBucket(), true);

                this.GoToRightForm();

            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Designer settings only: DPI-based scaling at 96, scrolling enabled, and a 638 by 455
        /// client size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SensorDirectionWithAnimationForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "SensorDirectionWithAnimationForm";
            this.Text = "SensorDirectionWithAnimationForm";
            this.ResumeLayout(false);

        }
        #endregion


    }
}
