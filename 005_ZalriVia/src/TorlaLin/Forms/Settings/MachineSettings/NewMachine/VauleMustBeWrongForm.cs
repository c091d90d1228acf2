/*
 * Tells the user that the entered lengths cannot be right and repeats three of them on screen so
 * that they can be checked. The constructor that is called chooses the source. One takes the
 * machine wizard's store and shows arm values, and the other takes the bucket wizard's store, sets
 * bFromBucket and shows bucket values. The text is drawn once while the form is built, and OK
 * returns to the calling form and disposes this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    public class VauleMustBeWrongForm : ZalriViaForm
    {


        #region // Controls, Components, custom objects
        private PictureBoxButton OKButton;
        /// <summary>
        /// The calling form is brought back when OK is pressed and is never disposed by this form.
        /// </summary>
        private ZalriViaForm PreviousForm;
        /// <summary>
        /// Set only by the machine-wizard constructor, so it stays null when the bucket constructor
        /// is used. LabelSettings reads it only when bFromBucket is false.
        /// </summary>
        private NewMachineWizard_TemporaryStore newMachineTempStore;
        /// <summary>
        /// Set to true only by the bucket constructor. Changing it after construction has no
        /// visible effect, because the text is already drawn by then.
        /// </summary>
        public bool bFromBucket;

        /// <summary>
        /// Set only by the bucket constructor and read only in the bFromBucket branch of
        /// LabelSettings.
        /// </summary>
        private ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBucketWizardTempStore;

        private System.ComponentModel.IContainer components = null;

        #endregion



        /// <summary>
        /// The store is assigned before AddControlsAndCreateObjects, because LabelSettings reads
        /// ArmLength, LengthLowerArmBoltToCtrlArm and LengthControlX from it while building.
        /// </summary>
        public VauleMustBeWrongForm(ZalriViaForm PreviousFormIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineTempStoreIncoming)
        {
            #region standard code
            this.mainMenuForm = mainMenuFormIncoming;    // A link to the mainMenuForm is required to be in this code.

            PreviousForm = PreviousFormIncoming;
            newMachineTempStore = newMachineTempStoreIncoming;
            AddControlsAndCreateObjects();
            #endregion
        }// end of Method

        /// <summary>
        /// bFromBucket must be true before AddControlsAndCreateObjects runs. Otherwise
        /// LabelSettings would take the machine branch and read the null machine store.
        /// </summary>
        public VauleMustBeWrongForm(ZalriViaForm PreviousFormIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBuckWizTempStoreIncoming)
        {
            #region standard code
            this.mainMenuForm = mainMenuFormIncoming;    // A link to the mainMenuForm is required to be in this code.

            PreviousForm = PreviousFormIncoming;
            this.newBucketWizardTempStore = newBuckWizTempStoreIncoming;
            this.bFromBucket = true;
            AddControlsAndCreateObjects();
            #endregion
        }// end of Method

        /// <summary>
        /// Window settings first, then the OK button, then the drawn text. On OutOfMemoryException,
        /// it disposes the picture box, forces a collection and calls itself again without a limit.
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
        /// Disposes the picture box and the OK button, detaches the OK handler, repeats the
        /// disposal calls and closes through UseFulDisposeMethods.CloseAndDispose. Neither
        /// temporary store is touched.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }

            if (OKButton != null) { OKButton.Pressed -= new System.EventHandler(this.OKButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); } // for memory leak - Create black dialog 
            if (OKButton != null) { OKButton.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Builds one string: the warning heading, a blank line from the two line breaks, then
        /// three lines of the form label, " = ", the formatted value and the length unit. The
        /// bucket branch shows LengthFront, LengthBucketTiltToBucketBolt and
        /// LengthBucketTiltToBucketTip. The machine branch shows ArmLength,
        /// LengthLowerArmBoltToCtrlArm and LengthControlX. Both use the full-screen label size at
        /// the same scaled Y offset as the other notice forms.
        /// </summary>
        private void LabelSettings()
        {
            if (this.bFromBucket)
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellValueIsWrongBucketTilt +
                                                       "\n" +
                                                        "\n" +
                                                       mainMenuForm.allTextStrings.Bucket_LengthFront + " = " + ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizardTempStore.LengthFront) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit +
                                                       "\n" +
                                                       mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength + " = " + ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizardTempStore.LengthBucketTiltToBucketBolt) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit +
                                                       "\n" +
                                                       mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength + " = " + ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizardTempStore.LengthBucketTiltToBucketTip) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                     SizeAndLocationClass.AdjustToScreenSize(
                                                              new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                             (float)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                             mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                             mainMenuForm.graphicParameters.EntireScreenLabelHeight))
                                                          );
            }// Ende  if (bFromBucket)
            else
            {
                // LengthControlX is shown next to the Machine_LengthUpperArmBoltToCtrlArm label
                // text. The separate negative flag for the lower-arm length is not shown.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellValueIsWrong +
                                                        "\n" +
                                                        "\n" +
                                                       mainMenuForm.allTextStrings.Machine_LengthArm + " = " + ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineTempStore.ArmLength) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit +
                                                       "\n" +
                                                       mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm + " = " + ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineTempStore.LengthLowerArmBoltToCtrlArm) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit +
                                                       "\n" +
                                                       mainMenuForm.allTextStrings.Machine_LengthUpperArmBoltToCtrlArm + " = " + ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineTempStore.LengthControlX) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                     SizeAndLocationClass.AdjustToScreenSize(
                                                              new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                             (float)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                             mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                             mainMenuForm.graphicParameters.EntireScreenLabelHeight))
                                                          );
            }

        }

        /// <summary>
        /// The caption comes from the shared Navigation_OK string, and only the Pressed handler is
        /// attached.
        /// </summary>
        private void ButtonSettings()
        {
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);

            OKButton.Pressed += new System.EventHandler(this.OKButton_Pressed);
        }


        #region // Buttons Methods


        /// <summary>
        /// Disables this form first, so its controls take no further input while control passes
        /// back. The calling form is then made active, visible and enabled before this form is
        /// disposed. No stored wizard value is changed here.
        /// </summary>
        private void OKButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            PreviousForm.Activate();
            PreviousForm.Visible = true;
            PreviousForm.Enabled = true;

            DisposeAndClose();// Shared Method on ZalriViaForm

        }


        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the base disposal does all the work.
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
            // VauleMustBeWrongForm
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VauleMustBeWrongForm";
            this.Text = "VauleMustBeWrongForm";
            this.ResumeLayout(false);

        }

        #endregion






    }// end of Public Class VauleMustBeWrongForm : ZalriViaForm






}// end of namespace
