/*
 * Shows an instruction line and a picture scaled to fit a constraint box, and when OK is pressed
 * stores the latest arm and bucket angles held by the serial port supervisor as the named bucket's
 * bottom calibration, then marks that bucket as calibrated. Both constructors store the main menu
 * and bucket context before calling AddControlsAndCreateObjects, which reads that context to build
 * the OK and Back buttons and draw. The fromDiggingWarning flag picks the next screen: the digging
 * route, or EnterBucketForm with the saved list indexes. Both buttons end by calling
 * DisposeAndClose, which unhooks the button handlers before disposing.
 */
using ASTechnologyGroup.CyreRex.ExchangeCoordinates;
using ZalriViaIOMethodsCE;
using ZalriVia;
using ZalriVia.GraphicClasses;
using System;
using ZalriVia.MainMenu.Settings.BucketSettings;
using System.Windows.Forms;
namespace ZalriVia.MainMenu.Settings.BucketSettings.CalibrateBucketBottom
{
    internal class CalibrateBucketBottomForm : ZalriViaForm
    {

        #region Declarations
        private System.ComponentModel.IContainer components;

        private int iSelectedIndexThisFormChosen;
        private int iAvailableBucketSelectedIndex;
        private PictureBoxButton OKButton;
        string sBucketName;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Set only by the two-argument constructor; both button handlers branch on it to choose
        /// which screen comes next.
        /// </summary>
        private bool fromDiggingWarning;
        #endregion

        #region System constructors
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CalibrateBucketBottomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CalibrateBucketBottomForm";
            this.Text = "CalibrateBucketBottomForm";
            this.ResumeLayout(false);

        }

        #region Constructor

        /// <summary>
        /// The two indexes are kept only so they can be handed back to EnterBucketForm when either
        /// button is pressed.
        /// </summary>
        internal CalibrateBucketBottomForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexThisFormChosenIncoming, int iAvailableBucketSelectedIndexIncoming, string sBucketNameIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            sBucketName = sBucketNameIncoming;
            iAvailableBucketSelectedIndex = iAvailableBucketSelectedIndexIncoming;
            iSelectedIndexThisFormChosen = iSelectedIndexThisFormChosenIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// On this route neither button opens EnterBucketForm, so the zeroed indexes are never
        /// read.
        /// </summary>
        internal CalibrateBucketBottomForm(MainMenuForm mainMenuFormIncoming, string sBucketNameIncoming)
        {
            InitializeComponent();
            fromDiggingWarning = true;
            this.mainMenuForm = mainMenuFormIncoming;
            sBucketName = sBucketNameIncoming;
            iAvailableBucketSelectedIndex = 0;
            iSelectedIndexThisFormChosen = 0;
            AddControlsAndCreateObjects();
        }

        #endregion

        #region HandleControlsAndObjects

        /// <summary>
        /// Called at the end of each constructor, after mainMenuForm is assigned, because every
        /// step here reads from mainMenuForm.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += OKButton_Pressed;
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            DrawPicture();
            DrawString();
        }

        #endregion

        #region DrawOnForm
        /// <summary>
        /// The text box's top is stacked below the tracking label: its height plus its distance
        /// from the top plus the gap between the two labels, with the whole rectangle then scaled
        /// by AdjustToScreenSize.
        /// </summary>
        private void DrawString()
        {
            Graphics_ZalriViaForm.DrawString(
            mainMenuForm.allTextStrings.Bucket_SetBucketBottomLevel,
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
            SizeAndLocationClass.AdjustToScreenSize(
            new System.Drawing.RectangleF(
            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
            mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
            + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
            mainMenuForm.graphicParameters.EntireScreenLabelWidth,
            mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        /// <summary>
        /// Fits the bitmap inside the constraint rectangle while keeping its aspect ratio. For
        /// example, a 300x600 bitmap in a 200x200 box gives heightDifference 3 and widthDifference
        /// 1.5, so the height fills 200 and the width becomes round(300 / 3) = 100.
        /// </summary>
        private void DrawPicture()
        {
            System.Drawing.Rectangle rectangleConstraint = mainMenuForm.graphicParameters.Calibrate_PictureConstraints;
            System.Drawing.Bitmap bitmapImageConvertion = CalriLio.PNGImageNamed.CalibrateBucketShape_374x400();
            float heightDifference = (float)bitmapImageConvertion.Height / (float)rectangleConstraint.Height;
            float widthDifference = (float)bitmapImageConvertion.Width / (float)rectangleConstraint.Width;
            System.Drawing.Rectangle rectangleForDrawing = new System.Drawing.Rectangle();
            rectangleForDrawing.Location = rectangleConstraint.Location;
            // The larger ratio marks the dimension that overflows most, so that side is pinned to
            // the constraint; equal ratios take the else branch, which gives the same size either
            // way.
            if (heightDifference > widthDifference)
            {
                rectangleForDrawing.Height = rectangleConstraint.Height;
                rectangleForDrawing.Width = (int)Math.Round(bitmapImageConvertion.Width / heightDifference, 0);
            }
            else
            {
                rectangleForDrawing.Width = rectangleConstraint.Width;
                rectangleForDrawing.Height = (int)Math.Round(bitmapImageConvertion.Height / widthDifference, 0);
            }
            // The source rectangle is the whole bitmap, so the full image is scaled into the
            // screen-adjusted destination.
            Graphics_ZalriViaForm.DrawImage(bitmapImageConvertion,
            SizeAndLocationClass.AdjustToScreenSize(rectangleForDrawing, SizeAndLocationClass.AdjustMentType.Regular),
            new System.Drawing.Rectangle(0, 0, bitmapImageConvertion.Width, bitmapImageConvertion.Height),
            System.Drawing.GraphicsUnit.Pixel);
        }

        #endregion

        #region Events
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (fromDiggingWarning)
            {
                // On the digging route the main menu restarts digging instead of returning to the
                // bucket entry screen.
                mainMenuForm.StartRightDiggingFrom(false);
            }
            else
            {
                EnterBucket.EnterBucketForm enterBucketForm = new EnterBucket.EnterBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, sBucketName, iSelectedIndexThisFormChosen, iAvailableBucketSelectedIndex);
                enterBucketForm.Visible = true;
                enterBucketForm.Activate();
            }
            // The next screen is opened before this one closes.
            DisposeAndClose();
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {

            // These are the values the supervisor last stored; nothing here asks the sensors for a
            // fresh reading.
            mainMenuForm.ex.WriteBucketBottomCalibration_ArmAngle(sBucketName, mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle);
            mainMenuForm.ex.WriteBucketBottomCalibration_BucketAngle(sBucketName, mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle);
            // The calibrated flag is written only after both angles have been written.
            mainMenuForm.ex.WriteBoolBucketBottomCalibrated(sBucketName, true);
            if (fromDiggingWarning)
            {
                // The settings check runs once, here, and its result is passed to the warnings
                // form when it is built.
                ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);
                // Any exception while showing or activating the warnings form is swallowed, so
                // this form still closes.
                try
                {
                    diggingWarningsForm.Visible = true;
                    diggingWarningsForm.Activate();
                }
                catch
                {
                }
            }
            else
            {
                EnterBucket.EnterBucketForm enterBucketForm = new EnterBucket.EnterBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, sBucketName, iSelectedIndexThisFormChosen, iAvailableBucketSelectedIndex);
                enterBucketForm.Visible = true;
                enterBucketForm.Activate();
            }
            DisposeAndClose();
        }
        #endregion
        #region Close
        /// <summary>
        /// Handlers are removed before each button is disposed, and the null checks let this run
        /// even if a button was never created.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (OKButton != null)
            {
                OKButton.Pressed -= OKButton_Pressed;
                OKButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
                BackButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
    }

}
