/*
 * Shows a yes/no confirmation between two forms, asking whether a value is too big, too small, or
 * should be overwritten with factory settings. The constructors store the previous form, the next
 * form and the flags, then build the buttons and draw the question text. Yes saves the previous
 * form's values, closes that form and shows the next form. No and Back bring the previous form
 * back and close the next form. Every button closes this dialog last.
 */
namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia.GraphicClasses;

    internal class ValueCorrectYesNoForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set only by the five-argument constructor. When true, LabelSettings ignores bNumberToBig
        /// and draws the factory-settings question.
        /// </summary>
        private bool bFromVariationCalibration;

        // Yes No Buttons
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        /// <summary>
        /// Created by GetCancelButton. Its handler does the same as NoButton's.
        /// </summary>
        private PictureBoxButton BackButton;

        /// <summary>
        /// Form shown after a Yes answer, or disposed after a No or Back answer.
        /// </summary>
        private ZalriViaForm NextForm;
        /// <summary>
        /// Form the value came from. Yes saves its values and closes it; No and Back show and
        /// enable it again.
        /// </summary>
        private ZalriViaForm PreviousForm;
        /// <summary>
        /// Picks the too-big text when true and the too-small text when false, unless
        /// bFromVariationCalibration is set.
        /// </summary>
        private bool bNumberToBig;

        #region Dispose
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
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ValueCorrectYesNoForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ValueCorrectYesNoForm";
            this.Text = "ValueCorrectYesNoForm";
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructors and init

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="PreviousFormIncoming"></param>
        /// <param name="NextFormIncoming"></param>
        /// <param name="bNumberToBigIncoming"></param>
        /// <param name="mainMenuFormIncoming"></param>
        internal ValueCorrectYesNoForm(ZalriViaForm PreviousFormIncoming, ZalriViaForm NextFormIncoming, bool bNumberToBigIncoming,
             MainMenuForm mainMenuFormIncoming)
        {
            // All fields must be set before AddControlsAndCreateObjects runs, because
            // LabelSettings reads the flags and every step goes through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            NextForm = NextFormIncoming;
            bNumberToBig = bNumberToBigIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor when called from the variation calibration
        /// </summary>
        /// <param name="PreviousFormIncoming"></param>
        /// <param name="NextFormIncoming"></param>
        /// <param name="bNumberToBigIncoming"></param>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="sDummyString"></param>
        internal ValueCorrectYesNoForm(ZalriViaForm PreviousFormIncoming, ZalriViaForm NextFormIncoming, bool bNumberToBigIncoming,
             MainMenuForm mainMenuFormIncoming, string sDummyString)
        {
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            NextForm = NextFormIncoming;
            bNumberToBig = bNumberToBigIncoming;
            // Set before AddControlsAndCreateObjects so LabelSettings sees it. sDummyString is
            // never read; it only tells this overload apart from the other one.
            bFromVariationCalibration = true;
            AddControlsAndCreateObjects();


        }

        /// <summary>
        /// Applies the standard window settings first, then creates and wires the three buttons,
        /// then draws the question text onto the form's graphics.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // add controls
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException OOMExCeption)
            {
                // On OutOfMemoryException, shows two message boxes (the second gives the current
                // managed memory), disposes the form's picture box, forces a collection and waits
                // for finalizers. It then calls this method again, so a further
                // OutOfMemoryException repeats the same path.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                OOMExCeption.ToString();
                AddControlsAndCreateObjects();
            }
        }
        #endregion


        /// <summary>
        /// Every step is null-checked, so this can run even if ButtonSettings did not finish. The
        /// picture box and buttons are disposed, their Pressed handlers removed, the dispose calls
        /// repeated, and finally the form is closed through UseFulDisposeMethods.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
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
            // Removing with a new delegate instance still detaches the handler added in
            // ButtonSettings, because delegate removal matches on target and method.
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
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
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

            // Closing the form itself comes last, after its child controls are released.
            UseFulDisposeMethods.CloseAndDispose(this);

        }

        /// <summary>
        /// Creates and adds all the labels on the form
        /// </summary>
		private void LabelSettings()
        {

            // Only one string is drawn. The calibration flag wins over bNumberToBig, so
            // bFromVariationCalibration true with bNumberToBig true still shows the
            // factory-settings text.
            if (bFromVariationCalibration)
            {
                // All three branches use the same font, brush and rectangle; only the text
                // changes. The top edge is FormTrackingLabelHeight +
                // FormTrackingLabelDistanceFromTop + 60 +
                // TellWhatToDoLabelDistanceFromFormTrackingLabel. For example, 40 + 10 + 60 + 20
                // gives 130 before AdjustToScreenSize scales it.
                Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Sensor_OverwriteWithFactorySettings,
                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                         SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                         mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                         mainMenuForm.graphicParameters.ValueNotCorrectLabelWidth, mainMenuForm.graphicParameters.ValueNotCorrectLabelHeight)));
            }
            else
            {
                if (bNumberToBig)
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_AskIfValueToBig,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                    mainMenuForm.graphicParameters.ValueNotCorrectLabelWidth, mainMenuForm.graphicParameters.ValueNotCorrectLabelHeight)));
                }
                else
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_AskIfValueToSmall,
                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                             SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                             mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                             mainMenuForm.graphicParameters.ValueNotCorrectLabelWidth, mainMenuForm.graphicParameters.ValueNotCorrectLabelHeight)));
                }

            }
        }

        /// <summary>
        /// Creates and adds all the buttons
        /// </summary>
        private void ButtonSettings()
        {


            // Each button comes from mainMenuForm's button helper with this form as the second
            // argument. Each Pressed subscription is matched by a removal in DisposeAndClose.
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }



        // ---------------
        // Event Handlers
        // ------------------------------------------------------

        /// <summary>
        /// Yes button is pressed
        /// </summary>
        void YesButton_Pressed(Object sender, EventArgs e)
        {
            // Values are stored before PreviousForm is disposed, so they are read while that form
            // still exists.
            PreviousForm.StoreValuesToBeStored();
            PreviousForm.DisposeAndClose();
            NextForm.Activate();
            // Any exception from showing or updating NextForm is discarded, so this dialog still
            // closes below.
            try
            {
                NextForm.Visible = true;
                NextForm.UpdateValues();
            }
            catch { }
            this.DisposeAndClose();
        }

        /// <summary>
        /// No button is pressed, Show the previous form
        /// </summary>
        void NoButton_Pressed(object sender, EventArgs e)
        {
            // The previous form is shown and re-enabled before NextForm is disposed. After this,
            // NextForm cannot be shown again from this dialog.
            PreviousForm.Activate();
            PreviousForm.Visible = true;
            PreviousForm.Enabled = true;
            NextForm.DisposeAndClose();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Back button is pressed, Show the previous form
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Same sequence as NoButton_Pressed: cancelling returns to the previous form and
            // discards the next form.
            PreviousForm.Activate();
            PreviousForm.Visible = true;
            PreviousForm.Enabled = true;
            NextForm.DisposeAndClose();
            this.DisposeAndClose();
        }
    }


}
