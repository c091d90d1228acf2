/*
 * Draws a wizard page with the tracking header, an instruction and a see-through illustration, and
 * wires Back, Next and Save buttons. It also builds an UpdateExcavator for bucket-tip plane
 * digging with its surface check turned off; Back returns to the main menu and closes the page.
 * ReturnLargestErrorInEquationWithLeastMaximumError steps the excavator's antenna and boom-bolt
 * start points through a four-level grid. For each candidate, CalculateErrorPosition runs the
 * excavator equations for every recorded position and compares the computed bucket tip with the
 * measured bucket position. The smallest worst-case error seen during the form's life is kept in
 * fTotalBIggest and printed whenever it improves.
 */
using ZalriVia;
using ZalriVia.Business.Kinematics;
using ZalriVia.DrawingClasses;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Structs;
using System;
using System.Xml.Serialization;

namespace TorlaLin.Forms.Verification
{
    public class Logg_GPS_And_SensorData : ZalriViaForm
    {
        private Controls.PictureBoxButton BackButton;
        private Controls.PictureBoxButton NextButton;
        private Controls.PictureBoxButton SaveButton;
        private UpdateExcavator updateExcavator;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Read only by DisposeAndClose.
        /// </summary>
        private bool bFinishedDrawing = true;

        /// <summary>
        /// Starts at 10000, so the first maximum below that replaces it; it is never reset between
        /// searches.
        /// </summary>
        private float fTotalBIggest = 10000f;

        public Logg_GPS_And_SensorData(MainMenu.MainMenuForm mainMenuFormIncoming) : base()
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;

            

            AddControlsAndCreateObjects();

            // One entry per reference point reported by mainMenuForm.ex, each filled with that
            // point's GNSS antenna coordinates.
            dVector3[] d = new dVector3[this.mainMenuForm.ex.ReadNrOfRefPoints()];

            for (int i = 0; i < d.Length; i++)
            {
                this.mainMenuForm.ex.ReadGNSSAntennaCoordinates(i, out d[i]);
            }
        }
        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), 
                Graphics_ZalriViaForm, this.mainMenuForm);

            this.Graphics_ZalriViaForm.DrawString(
                this.mainMenuForm.allTextStrings.BackGroundMap_SetBucketPushNext,
                FontClass.Font_Regular_30f,
                new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(400, 10, 230, this.mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));


            this.mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(
                ZalriVia.Presentation.Components.ImageFileRetriever.Move_Illustration_Position1_640x360(),
                this.Graphics_ZalriViaForm);

            this.BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            this.BackButton.Pressed += BackButton_Pressed;

            this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            this.NextButton.Pressed += NextButton_Pressed;

            this.SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            this.SaveButton.Pressed += SaveButton_Pressed;

            // The excavator model whose start points the error search overwrites with each
            // candidate.
            this.updateExcavator = new UpdateExcavator(
                this.mainMenuForm.ex.GetCurrentExcavatorType(this.mainMenuForm),
                FocusSetting.FocusBucketTip,
                Enums.Possible_Projects_OneDTwoD.PlaneDigging,
                this.mainMenuForm,
                Enums.enumReferenceMode.RefBucket);

            this.updateExcavator.bSkipSurfaceCheck = true;


        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {

        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {

        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The main menu is made visible, activated and enabled before this page closes, so
            // control returns to it.
            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true;
            DisposeAndClose();
        }
        public override void DisposeAndClose()
        {
            // Busy-waits, without sleeping, until bFinishedDrawing is true.
            do
            {
            } while (!bFinishedDrawing);

            // Handlers are detached before the buttons are disposed; each step skips a button that
            // was never created.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= BackButton_Pressed;
            }

            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= NextButton_Pressed;
            }

            if (this.SaveButton != null)
            {
                this.SaveButton.Pressed -= SaveButton_Pressed;
            }
            
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.SaveButton != null)
            {
                this.SaveButton.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (updateExcavator != null)
            {
                updateExcavator.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Evaluates 20 × 20 × 20 × 20 = 160000 candidates, and each candidate is a full
        /// CalculateErrorPosition pass over every row.
        /// </summary>
        private Microsoft.DirectX.Vector3 ReturnLargestErrorInEquationWithLeastMaximumError(
            ExcavatorPositionStruct[] AnglesToCheck, dVector3[] dPointsToCheckAgainst)
        {
            // Sized to AnglesToCheck because CalculateErrorPosition writes one error per row.
            dVector3[] vErrorArray = new dVector3[AnglesToCheck.Length];

            // The starting start points; each loop resets its coordinate from these before
            // stepping it.
            Microsoft.DirectX.Vector3 vAnt1PosBefore = this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
            
            Microsoft.DirectX.Vector3 vBoomBoltBefore = this.updateExcavator.vPosBoomBolt_ConstantStartPoint;

            Microsoft.DirectX.Vector3 Ant1Pos = vAnt1PosBefore;
            Microsoft.DirectX.Vector3 BoomBoltPos = vBoomBoltBefore;

            Ant1Pos.X = vAnt1PosBefore.X;

            // Antenna Y, boom-bolt X and boom-bolt Z add (10 − n)/1000 after each pass, so
            // evaluated offsets run 0, 0.010, 0.019, …, peak at 0.055 on passes 10 and 11, and end
            // at 0.019. Antenna X is set outright instead: 0 on the first pass, then 0.010, 0.009,
            // … down to −0.008. Dividing by 1000f keeps the step fractional; an integer 1000 would
            // make it zero.
            for (int i = 0; i < 20; i++)
            {
                Ant1Pos.Y = vAnt1PosBefore.Y;
                for (int j = 0; j < 20; j++)
                {
                    

                    BoomBoltPos.X = vBoomBoltBefore.X;
                    for (int k = 0; k < 20; k++)
                    {
                        BoomBoltPos.Z = vBoomBoltBefore.Z;

                        for (int l = 0; l < 20; l++)
                        {
                            // Written into the shared excavator, which CalculateErrorPosition
                            // reads.
                            this.updateExcavator.vPosBoomBolt_ConstantStartPoint = BoomBoltPos;
                            this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS = Ant1Pos;

                            CalculateErrorPosition(AnglesToCheck, ref vErrorArray);

                            BoomBoltPos.Z += ((10 - l) / 1000f);
                        }
                        BoomBoltPos.X += ((10 - k) / 1000f);
                    }

                    Ant1Pos.Y += ((10 - j) / 1000f);
                }

                Ant1Pos.X = vAnt1PosBefore.X + ((10 - i) / 1000f);
            }
            return new Microsoft.DirectX.Vector3(0f, 0f, 0f);
        }


        /// <summary>
        /// For each row, derives the compass angle and runs EquateExcavator with the row's angles.
        /// It then adds the bucket-tip offset to the recorded antenna position and stores the
        /// difference from the recorded bucket position in vErrorArray. Each row's fCompassAngle is
        /// overwritten in place.
        /// </summary>
        private void CalculateErrorPosition(
            ExcavatorPositionStruct[] AnglesToCheck, ref dVector3[] vErrorArray)
        {
            float f = 0;
            dVector3 dVectorTemp1 = new dVector3();
            Enums.HeightOfBucket e1 = Enums.HeightOfBucket.BelowTarget;

            float fMaxError = 0f;
            for (var i = 0; i < AnglesToCheck.Length; i++)
            {

                Microsoft.DirectX.Vector3 vBeforeHelp = this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
                // Only the horizontal offset from the swing centre is used; Y is cleared before
                // tilting by negative pitch and roll with zero yaw.
                vBeforeHelp.Y = 0;
                vBeforeHelp.TransformCoordinate(Microsoft.DirectX.Matrix.RotationYawPitchRoll(0, -AnglesToCheck[i].angleStruct.fPitchAngle, -AnglesToCheck[i].angleStruct.fRollAngle));

                // Heading minus atan(X/Z) of the tilted offset. A Z of 0 gives atan of an
                // infinity, ±π/2, or NaN when X is also 0.
                AnglesToCheck[i].angleStruct.fCompassAngle =
                    AnglesToCheck[i].fHeadingOneAntennaWhenKnownRadius -
                    (float)Math.Atan(vBeforeHelp.X / vBeforeHelp.Z);

               
                // EquateExcavator reads its angles from AS, so this must be set first.
                this.updateExcavator.AS = AnglesToCheck[i].angleStruct;


                this.updateExcavator.EquateExcavator(
                    ref f, 
                    ref e1,
                    false
                    );

                // Axes are swapped: the tip's Z adds to X, its X to Y and its Y to Z.
                dVectorTemp1.X = AnglesToCheck[i].vAntennaPos.X + this.updateExcavator.vPartOfBucketTipInUse.Z;

                dVectorTemp1.Y = AnglesToCheck[i].vAntennaPos.Y + this.updateExcavator.vPartOfBucketTipInUse.X;

                dVectorTemp1.Z = (AnglesToCheck[i].vAntennaPos.Z + this.updateExcavator.vPartOfBucketTipInUse.Y);




                vErrorArray[i] = dVector3.Subtract(dVectorTemp1, AnglesToCheck[i].vBucketPos);
                //Logg the max error in all the rows.
                if (vErrorArray[i].Length() > fMaxError)
                {
                    fMaxError = (float)vErrorArray[i].Length();
                }
            }
            // Only a worst-case error smaller than the best so far is kept and printed.
            if (fTotalBIggest > fMaxError)
            {
                fTotalBIggest = fMaxError;
                System.Console.WriteLine("Største feil " + fTotalBIggest.ToString());
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FirstPointTrenchBottomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
