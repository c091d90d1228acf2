/*
 * Shows the last step of a troubleshooting wizard after excavator test two. It draws a mode label,
 * a fixed "7/7" step label and an instruction sentence, and it offers Back and OK buttons. The
 * constructor stores the main menu form, the measured distance and the sequence value it was
 * handed, then builds buttons and labels through AddControlsAndCreateObjects. The instruction text
 * and the OK action branch on the same stored bool for the ExcavatorTest2SecondLoop path, read
 * through mainMenuForm.ex. When that value is false, OK leads to the troubleshoot menu; when it is
 * true, OK leads to the verification window. Back hands the distance and sequence value to
 * IsMeasurementTest1, and both handlers close this form through DisposeAndClose.
 */
using TorlaLin.Forms.Verification;
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using System.Drawing;
using System.IO;
using ZalriViaIOMethods;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Troubleshooting;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard
{
    /// <summary>
    /// mainMenuForm, Graphics_ZalriViaForm and PictureBox_ZalriViaForm are not declared in this
    /// class and come from the TorlaLin.Forms.ZalriViaForm base.
    /// </summary>
    internal class Test1SuccesfulForm : TorlaLin.Forms.ZalriViaForm
    {
        #region Fields
        /// <summary>
        /// Designer container that Dispose(bool) releases only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Buttons
        PictureBoxButton BackButton;
        PictureBoxButton OKButton;
        #endregion
        #region Other
        /// <summary>
        /// Kept only so Back can pass it unchanged to IsMeasurementTest1; nothing else in this form
        /// reads it.
        /// </summary>
        float fMeasuredDistance;
        /// <summary>
        /// Passed back to IsMeasurementTest1 together with the distance; this form does not branch
        /// on it.
        /// </summary>
        PointInSequenceTroubleShootWizard pointInSequenceEnum;
        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects, because every window,
        /// button and drawing call there reads through it.
        /// </summary>
        internal Test1SuccesfulForm(MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            fMeasuredDistance = fMeasuredDistanceIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;

            AddControlsAndCreateObjects();
        }
        #endregion

        #region CreateUnitsPieces
        //##########################  Create UnitsPieces  ###################################################################################################
        public override void AddControlsAndCreateObjects()
        {
            // Buttons are created before the labels are drawn. On OutOfMemoryException the handler
            // shows two message boxes, disposes the form picture box, forces a full collection,
            // waits for finalizers and then runs this method again from the start.
            try
            {

                #region Form

                // Set all settings for the form that this class inherits from. This user control has a special OutOfMemoryException handler!
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                #endregion

                ButtonSettings();
                LabelSettings();

            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // GetTotalMemory(false) reads the heap size without forcing a collection, so the
                // figure shown is the size before the GC.Collect below.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                #region Dispose Classes That I'm In Control Of Here

                PictureBox_ZalriViaForm.Dispose();
                #endregion

                // Collecting and then waiting for pending finalizers lets finalizable objects
                // release their resources before the retry.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                // The retry repeats SetStandardWindowSettings and ButtonSettings, so the buttons
                // are created and their Pressed handlers attached afresh.
                AddControlsAndCreateObjects();
            }
        }
        #endregion

        #region Method Settings That Just Repeats Itself !

        /// <summary>
        /// Draws directly onto Graphics_ZalriViaForm instead of adding Label controls. The mode
        /// text is placed at this form's location plus the tracking-label offsets, which are not
        /// scaled.
        /// </summary>
        private void LabelSettings()
        {
            #region Height Text

            #region Current Mode
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            #endregion

            #region Number Of The Form
            // The x position is the screen width minus the scaled sum of the side distance and the
            // label width. With an 800 pixel width and a scaled sum of 120, the text starts at x
            // 680. The top offset is used unscaled.
            Graphics_ZalriViaForm.DrawString("7/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
            #endregion

            #region Tell what to do text

            // Reads the stored bool for ExcavatorTest2SecondLoop with true as the second argument.
            // Both out arguments write into fields of mainMenuForm.ex, not locals.
            // OKButton_Pressed repeats this check, so the sentence shown matches where OK leads.
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(
                TroubleShootPath.Path.ExcavatorTest2SecondLoop, out mainMenuForm.ex.sStringThatHasNoUse,
                out mainMenuForm.ex.bLengthMeasurement), true) == false)
            {
                // In the false case, the follow-up sentence depends on
                // GetCurrentExcavatorArticBoomBool: true names test three and false names bucket
                // test one. Either one is appended to the success text after a single space.
                if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm) == true)
                {
                    // The rectangle starts 65 below the tracking label (its top distance plus its
                    // height) and measures 500 by 400 before AdjustToScreenSize scales the whole
                    // rectangle.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestTwoSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_ContinueWithExcavatorTestThree,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65, 500, 400)));
                }
                else
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestTwoSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_ContinueWithBucketTestOne,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65, 500, 400)));
                }
                
            }
            else
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestTwoSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_GoToTheVerifyMenu,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65, 500, 400)));
            }
            
            #endregion

            #endregion
        }

        /// <summary>
        /// Handles all settings for this special form, both for SVGL and SVGA/VGA screens
        /// </summary>
        private void ButtonSettings()
        {
            #region Buttons
            #region Back
            // Each button is built by a shared factory that receives this form. Its handler is
            // attached here and detached again in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            #endregion

            #region OK
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
            #endregion
            #endregion
        }
        #endregion

        /// <summary>
        /// Releases the picture box and both buttons, detaches the Pressed handlers and finally
        /// calls UseFulDisposeMethods.CloseAndDispose on this form. The null checks keep it from
        /// throwing if construction stopped before the buttons existed. Both handlers call it last,
        /// after the next form is already open.
        /// </summary>
        public override void DisposeAndClose()
        {
            //##########################  Dispose and Close  ###################################################################################################
            #region Dispose classes that I'm in control of here

            if (PictureBox_ZalriViaForm != null)            { PictureBox_ZalriViaForm.Dispose(); }
            
            if (BackButton != null) { BackButton.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }

            #endregion

            #region Events that need to be detached

            // A new EventHandler for the same method compares equal to the one added in
            // ButtonSettings, so -= removes that subscription.
            if (BackButton != null)                     { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (OKButton != null)                       { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }

            #endregion

            #region Dispose main class components
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
           
            if (BackButton != null) { BackButton.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }
            #endregion

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Button Handlers
        /// <summary>
        /// Disabling the form first stops further input while the previous step opens. The stored
        /// distance and sequence value go back unchanged, and this form is disposed only after the
        /// new one is active.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            new IsMeasurementTest1(mainMenuForm, fMeasuredDistance, pointInSequenceEnum) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Both branches store true for ExcavatorTest1 and then false for ExcavatorTest2SecondLoop,
        /// each with true as the last argument. They differ only in the next form:
        /// MainTroubleshoot_form when the second-loop value read was false, MainVerificationWindow
        /// when it was true.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(
                TroubleShootPath.Path.ExcavatorTest2SecondLoop, out mainMenuForm.ex.sStringThatHasNoUse,
                out mainMenuForm.ex.bLengthMeasurement), true) == false)
            {
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(
                TroubleShootPath.Path.ExcavatorTest1, out mainMenuForm.ex.sStringThatHasNoUse,
                out mainMenuForm.ex.bLengthMeasurement), true, true);

                // Writing false here means the check above reads false on the next visit, unless
                // the value is set again in between.
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(
                TroubleShootPath.Path.ExcavatorTest2SecondLoop, out mainMenuForm.ex.sStringThatHasNoUse,
                out mainMenuForm.ex.bLengthMeasurement), false, true);

                new MainTroubleshoot_form(mainMenuForm) { Visible = true }.Activate();
            }
            else
            {

                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(
                TroubleShootPath.Path.ExcavatorTest1, out mainMenuForm.ex.sStringThatHasNoUse,
                out mainMenuForm.ex.bLengthMeasurement), true, true);

                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(
                TroubleShootPath.Path.ExcavatorTest2SecondLoop, out mainMenuForm.ex.sStringThatHasNoUse,
                out mainMenuForm.ex.bLengthMeasurement), false, true);


                new MainVerificationWindow(mainMenuForm) { Visible = true }.Activate();
            }
            DisposeAndClose();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases components only when disposing is true, that is on an explicit Dispose and not
        /// during finalization, and then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //##########################  Dispose  ###################################################################################################
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Sets DPI autoscaling against a 96 dpi design baseline and a 638 by 455 client size. The
        /// settings are applied between SuspendLayout and ResumeLayout(false), so no layout pass
        /// runs for each property or immediately after.
        /// </summary>
        private void InitializeComponent()
        {
            #region Suspend Layout
            this.SuspendLayout();
            #endregion

            #region Scale and Color
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            #endregion

            #region Texts

            this.Name = "Test1SuccesfulForm";
            this.Text = "Test1SuccesfulForm";
            #endregion

            #region Resume Layout
            this.ResumeLayout(false);
            #endregion
        }
        #endregion
        #endregion
    }
}
