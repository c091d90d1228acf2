/*
 * Shows the bucket-bottom calibration step: a picture scaled to fit, an instruction string, and OK
 * and Back buttons. OK stores the arm and bucket angles currently held by serialPortSupervisor as
 * the bucket's bottom calibration and marks the bucket as calibrated. Back stores nothing. Both
 * buttons then return either to the digging flow or to EnterBucketForm, chosen by the constructor
 * used, and close this form. The two index fields are only carried through so that EnterBucketForm
 * can be rebuilt with them.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using ZalriVia.Common.Logging;
using System.Runtime.InteropServices.ComTypes;
using Newtonsoft.Json.Linq;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.Common.Utilities;

namespace TorlaLin.Forms.Settings.BucketSettings.CalibrateBucketBottom
{
    public class CalibrateBucketBottomForm: ZalriViaForm
    {
        /// <summary>
        /// Both indexes are passed back unchanged to EnterBucketForm.
        /// </summary>
        private int iSelectedIndexThisFormChosen = 0;
        private int iAvailableBucketSelectedIndex = 0;

        private Controls.PictureBoxButton OKButton;
        private string sBucketName;
        private Controls.PictureBoxButton BackButton;
        /// <summary>
        /// True only when the two-argument constructor is used. It switches both buttons to the
        /// digging path.
        /// </summary>
        private bool fromDiggingWarning = false;

        private System.ComponentModel.IContainer components;

        // Constructor
        public CalibrateBucketBottomForm(MainMenu.MainMenuForm mainMenuFormIncoming, int iSelectedIndexThisFormChosenIncoming, int iAvailableBucketSelectedIndexIncoming, string sBucketNameIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sBucketName = sBucketNameIncoming;
            iAvailableBucketSelectedIndex = iAvailableBucketSelectedIndexIncoming;
            iSelectedIndexThisFormChosen = iSelectedIndexThisFormChosenIncoming;

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Digging-warning entry. The indexes are set to 0 because on this path neither button
        /// opens EnterBucketForm.
        /// </summary>
        public CalibrateBucketBottomForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sBucketNameIncoming)
        {
            InitializeComponent();
            fromDiggingWarning = true;
            mainMenuForm = mainMenuFormIncoming;
            sBucketName = sBucketNameIncoming;
            iAvailableBucketSelectedIndex = 0;
            iSelectedIndexThisFormChosen = 0;

            AddControlsAndCreateObjects();
        }


        // Methods
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new System.EventHandler(OKButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

            // The picture is painted before the text, so where they overlap the text ends up on
            // top.
            DrawPicture();
            DrawString();
        }

        /// <summary>
        /// The text is drawn into a rectangle whose top is FormTrackingLabelHeight plus
        /// FormTrackingLabelDistanceFromTop plus TellWhatToDoLabelDistanceFromFormTrackingLabel,
        /// which places it below the tracking label. The RectangleF overload wraps the text to
        /// EntireScreenLabelWidth.
        /// </summary>
        private void DrawString()
        {
            Graphics_ZalriViaForm.DrawString
            (
                mainMenuForm.allTextStrings.Bucket_SetBucketBottomLevel,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
                mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                mainMenuForm.graphicParameters.EntireScreenLabelHeight))
            );
        }

        /// <summary>
        /// Fits the bitmap inside Calibrate_PictureConstraints while keeping its aspect ratio. The
        /// result is anchored at the constraint's top-left corner.
        /// </summary>
        private void DrawPicture()
        {
            Rectangle r = mainMenuForm.graphicParameters.Calibrate_PictureConstraints;
            Bitmap B = ImageFileRetriever.CalibrateBucketShape_374x400();

            // Adjust Size to Constraint
            float Ratio1 = B.Height / ((float)r.Height);
            // The larger ratio marks the side that limits the fit. For example, a 374x400 bitmap
            // in a 200x200 box gives Ratio1 = 2.0 and Ratio2 = 1.87, so the height becomes 200 and
            // the width becomes round(374 / 2.0) = 187.
            float Ratio2 = B.Width / ((float)r.Width);
            Rectangle RectangleToUse = new Rectangle();
            RectangleToUse.Location = r.Location;

            if (Ratio1 > Ratio2)
            {
                RectangleToUse.Height = r.Height;                                       // if Ratio 1 is greater, then width is cutting short.
                RectangleToUse.Width = (int)Math.Round((B.Width / ((double)Ratio1)), 0);            // Adjust the width accordingly.
            }
            else
            {
                // This branch also handles equal ratios, where scaling by either ratio fills the
                // box exactly.
                RectangleToUse.Width = r.Width;
                RectangleToUse.Height = (int)Math.Round((B.Height / ((double)Ratio2)), 0);
            }

            // Draws the whole bitmap as the source into the fitted rectangle, which
            // AdjustToScreenSize scales with the Regular adjustment.
            Graphics_ZalriViaForm.DrawImage
            (
                B,
                SizeAndLocationClass.AdjustToScreenSize(RectangleToUse, SizeAndLocationClass.AdjustMentType.Regular),
                new Rectangle(0, 0, B.Width, B.Height),
                GraphicsUnit.Pixel
            );
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (fromDiggingWarning)
            {
                // On the digging path it hands control back to the digging start with false and
                // opens no settings screen.
                mainMenuForm.StartRightDiggingFrom(false);
            }
            else
            {
                new EnterBucket.EnterBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, sBucketName, iSelectedIndexThisFormChosen, iAvailableBucketSelectedIndex) { Visible = true }.Activate();
            }

            DisposeAndClose();
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            // The angles are read at the moment OK is pressed. The arm angle and bucket angle are
            // written first, then the calibrated flag is set to true.
            mainMenuForm.ex.WriteBucketBottomCalibration_ArmAngle(sBucketName, mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle);
            mainMenuForm.ex.WriteBucketBottomCalibration_BucketAngle(sBucketName, mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle);
            mainMenuForm.ex.WriteBoolBucketBottomCalibrated(sBucketName, true);

            if (fromDiggingWarning)
            {
                // The settings check runs after the calibration writes, so the warnings it
                // produces take the new calibration into account.
                TorlaLin.Forms.Digging.DiggingWarningsForm diggingWarningsForm = new TorlaLin.Forms.Digging.DiggingWarningsForm
                (
                    mainMenuForm,
                    mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                    string.Empty
                );

                // If the warnings form is already disposed when it is shown, the exception is
                // ignored and this form still closes.
                try
                {
                    if (diggingWarningsForm != null)
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                }
                catch(ObjectDisposedException)
                {

                }
            }
            else
            {
                new EnterBucket.EnterBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, sBucketName, iSelectedIndexThisFormChosen, iAvailableBucketSelectedIndex) { Visible = true }.Activate();
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Detaches and disposes each button, then disposes the picture box, and finally hands the
        /// form to CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (OKButton != null)
            {
                OKButton.Pressed -= new System.EventHandler(OKButton_Pressed);
                OKButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
                BackButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.Name = "CalibrateBucketBottomForm";
            this.Text = "CalibrateBucketBottomForm";
            this.ResumeLayout(false);
        }
    }
}
