/*
 * Asks the user to confirm a value that looks too big or too small, or, in the calibration
 * variant, whether to overwrite with factory settings. The form sits between two wizard steps and
 * holds both of them. Yes stores the previous step's values, closes that step and shows the next
 * one. No and Cancel both return to the previous step and dispose the next one. The question is
 * drawn onto Graphics_ZalriViaForm, and the two flags set by the constructors choose which text it
 * shows.
 */
using System;
using System.ComponentModel;
using System.Drawing; // Needed for creating graphic-images
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Timers;
using System.Windows.Forms;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    public class ValueCorrectYesNoForm : ZalriViaForm
    {
        /// <summary>
        /// Set to true only by the five-argument constructor and false otherwise. When true, it
        /// overrides bNumberToBig in LabelSettings.
        /// </summary>
        bool bFromVariationCalibration;

        #region // Controls, Components, custom objects
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// The next step is built by the caller before this form exists. This form either shows it
        /// (Yes) or disposes it (No or Cancel), so both references must be non-null for any button
        /// to work.
        /// </summary>
        private ZalriViaForm NextForm;
        private ZalriViaForm PreviousForm;
        /// <summary>
        /// Selects between the too-big question when true and the too-small question when false,
        /// unless the calibration flag is set.
        /// </summary>
        private bool bNumberToBig;
        private System.ComponentModel.IContainer components = null;
        #endregion



        /// <summary>
        /// All three fields are set before AddControlsAndCreateObjects, because LabelSettings reads
        /// the flags while the form is being built.
        /// </summary>
        public ValueCorrectYesNoForm(ZalriViaForm PreviousFormIncoming, ZalriViaForm NextFormIncoming, bool bNumberToBigIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            #region standard code
            this.mainMenuForm = mainMenuFormIncoming;    // A link to the mainMenuForm is required to be in this code.

            PreviousForm = PreviousFormIncoming;
            NextForm = NextFormIncoming;
            bNumberToBig = bNumberToBigIncoming;

            AddControlsAndCreateObjects();
            #endregion
        }// end of Method

        /// <summary>
        /// sDummyString is never read, and passing any string only selects this overload. The
        /// overload also sets bFromVariationCalibration so that the factory-settings question is
        /// shown.
        /// </summary>
        public ValueCorrectYesNoForm(ZalriViaForm PreviousFormIncoming, ZalriViaForm NextFormIncoming,
                                bool bNumberToBigIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                             string sDummyString)
        {
            #region standard code
            this.mainMenuForm = mainMenuFormIncoming;    // A link to the mainMenuForm is required to be in this code.

            PreviousForm = PreviousFormIncoming;
            NextForm = NextFormIncoming;
            bNumberToBig = bNumberToBigIncoming;
            bFromVariationCalibration = true;
            AddControlsAndCreateObjects();
            #endregion
        }// end of Method

        /// <summary>
        /// Sets up the window, then creates the three buttons and draws the question. On
        /// OutOfMemoryException, it disposes PictureBox_ZalriViaForm, forces a collection and calls
        /// itself again with no retry limit.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }// end of AddControlsAndCreateObjects()

        /// <summary>
        /// Disposes the picture box and the three buttons, detaches all three Pressed handlers,
        /// repeats the disposal calls and then closes through UseFulDisposeMethods.CloseAndDispose.
        /// PreviousForm and NextForm are not touched here, because the button handlers deal with
        /// them first.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            if (YesButton != null) { YesButton.Pressed -= new System.EventHandler(this.YesButton_Pressed); }
            if (NoButton != null) { NoButton.Pressed -= new System.EventHandler(this.NoButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); } // for memory leak - Create black dialog 
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        /// <summary>
        /// Picks exactly one message. The calibration flag shows the factory-settings text.
        /// Otherwise bNumberToBig true shows the too-big question and false shows the too-small
        /// question. All three cases use the same rectangle: Y = tracking height + top distance +
        /// 60 + gap, sized by ValueNotCorrectLabelWidth and ValueNotCorrectLabelHeight, and scaled
        /// to the screen.
        /// </summary>
        private void LabelSettings()
        {

            if (bFromVariationCalibration)
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_OverwriteWithFactorySettings,
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(
                                                         new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                        (float)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                        mainMenuForm.graphicParameters.ValueNotCorrectLabelWidth,
                                                                        mainMenuForm.graphicParameters.ValueNotCorrectLabelHeight))
                                                     );
                // Leaving here stops a second message from being drawn over the calibration text.
                return;
            } // end of if (bFromVariationCalibration)

            if (bNumberToBig)
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_AskIfValueToBig,
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(
                                                         new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                        (float)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                        mainMenuForm.graphicParameters.ValueNotCorrectLabelWidth,
                                                                        mainMenuForm.graphicParameters.ValueNotCorrectLabelHeight))
                                                     );
            }
            else
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_AskIfValueToSmall,
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(
                                                         new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                        (float)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                        mainMenuForm.graphicParameters.ValueNotCorrectLabelWidth,
                                                                        mainMenuForm.graphicParameters.ValueNotCorrectLabelHeight))
                                                     );
            }
        }

        /// <summary>
        /// The field named BackButton holds the button from GetCancelButton, and its handler does
        /// the same as No.
        /// </summary>
        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);

            YesButton.Pressed += new System.EventHandler(this.YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new System.EventHandler(this.NoButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

        }


        #region // Buttons Methods


        /// <summary>
        /// StoreValuesToBeStored must run before PreviousForm.DisposeAndClose, so the values are
        /// read while that form still exists. Showing the next step and calling UpdateValues sit in
        /// a try with an empty catch, so any exception there is discarded and this form still
        /// closes.
        /// </summary>
        private void YesButton_Pressed(object sender, System.EventArgs e)
        {
            PreviousForm.StoreValuesToBeStored();
            PreviousForm.DisposeAndClose();

            NextForm.Activate();
            try
            {
                NextForm.Visible = true;

                NextForm.UpdateValues();
            }
            catch { }

            DisposeAndClose();// Shared Method on ZalriViaForm

        }// end of YesButton_Pressed

        /// <summary>
        /// Restores the previous step and disposes the prepared next step, so going forward again
        /// needs a new next form and a new confirmation form.
        /// </summary>
        private void NoButton_Pressed(object sender, System.EventArgs e)
        {

            PreviousForm.Activate();
            PreviousForm.Visible = true;
            PreviousForm.Enabled = true;
            NextForm.DisposeAndClose();



            DisposeAndClose();// Shared Method on ZalriViaForm

        }

        /// <summary>
        /// Same steps as No. The previous step comes back unchanged, and the prepared next step is
        /// discarded.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            PreviousForm.Activate();
            PreviousForm.Visible = true;
            PreviousForm.Enabled = true;
            NextForm.DisposeAndClose();


            DisposeAndClose();// Shared Method on ZalriViaForm

        }
        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null in this class, so only the base disposal does any work.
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

    }// end of Public Class 






}// end of namespace
