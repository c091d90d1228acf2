/*
 * Warns that an entered set of measurements is probably wrong and lists those values, for either
 * the new-machine wizard or the new-bucket wizard. Each constructor stores the main menu form, the
 * form to return to and one wizard store; the bucket constructor also sets bFromBucket. Both then
 * run AddControlsAndCreateObjects, which applies the window settings, creates the OK button and
 * draws the text. Pressing OK brings the previous form back, enabled and visible, and then
 * disposes this one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using System.Xml.Serialization;
using System.IO.Ports;
using OpenNETCF.IO.Serial;

using AGAIIG;
using AGAIIG.Serialization;

using System.Data.SqlClient;

using CalriLio;

using ZalriVia.GraphicClasses;

using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.Assembly_Display_Classes;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
    class VauleMustBeWrongForm : ZalriViaForm
	{
        private PictureBoxButton OKButton;
        private ZalriViaForm PreviousForm;
        private NewMachineWizard_TemporaryStore newMachineTempStore;
        /// <summary>
        /// True only when the form is built through the bucket constructor. LabelSettings uses it
        /// to pick which store and which strings to show.
        /// </summary>
        internal bool bFromBucket;
        /// <summary>
        /// Set only by the bucket constructor, so it stays null on the machine path, just as
        /// newMachineTempStore stays null on the bucket path.
        /// </summary>
        private ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBucketWizardTempStore;
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Machine path: bFromBucket keeps its default of false, so LabelSettings reads
		/// newMachineTempStore.
		/// </summary>
		internal VauleMustBeWrongForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineTempStoreIncoming)
		{	mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            newMachineTempStore = newMachineTempStoreIncoming;
            AddControlsAndCreateObjects();
		}
        internal VauleMustBeWrongForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming, ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBuckWizTempStoreIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            newBucketWizardTempStore = newBuckWizTempStoreIncoming;
            bFromBucket = true;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// The warning text is drawn once onto Graphics_ZalriViaForm here; nothing else on this
        /// form draws it again.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // On OutOfMemoryException the user sees two message boxes, the second with the memory
            // in use. The form's picture box is disposed, a full garbage collection runs, and the
            // whole method is called again from the start, which redoes the window settings, the
            // button and the text.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                this.PictureBox_ZalriViaForm.Dispose(); GC.Collect(); GC.WaitForPendingFinalizers();
                AddControlsAndCreateObjects();
            }
        }
        /// <summary>
        /// Releases the picture box and OK button and detaches the handler, then hands the form to
        /// UseFulDisposeMethods.CloseAndDispose; the form must not be used afterwards.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                this.OKButton.Dispose();
            }
            if (OKButton != null)
            {
                this.OKButton.Pressed -= new EventHandler(OKButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                this.OKButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        /// <summary>
        /// Draws one block of text: a heading string, a blank line, then three name = value lines.
        /// Each value is formatted to three decimals and followed by the length unit string. The
        /// branch decides the heading and the three values; on the machine path these are
        /// ArmLength, LengthLowerArmBoltToCtrlArm and LengthControlX.
        /// </summary>
        private void LabelSettings()
        {
            if (bFromBucket)
            {
                // Before AdjustToScreenSize, the top edge of the text box is the tracking label
                // height plus its top distance plus 60 plus the gap below the tracking label. For
                // example, values of 20, 10 and 15 give 20 + 10 + 60 + 15 = 105. The box is
                // EntireScreenLabelWidth by EntireScreenLabelHeight and starts
                // TellWhatToDoLabelDistanceFromSide from the left.
                this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellValueIsWrongBucketTilt + "\n\n" +
                            mainMenuForm.allTextStrings.Bucket_LengthFront + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizardTempStore.LengthFront) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + "\n" +
                            mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizardTempStore.LengthBucketTiltToBucketBolt) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + "\n" +
                            mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizardTempStore.LengthBucketTiltToBucketTip) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, FontClass.Font_Regular_20f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                            (new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60) + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)).AdjustToScreenSize());
            }
            else
            {
                // Uses the same rectangle, font and brush as the bucket branch, so both warnings
                // appear in the same place.
                this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellValueIsWrong + "\n\n" + 
                            mainMenuForm.allTextStrings.Machine_LengthArm + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineTempStore.ArmLength) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + "\n" +
                            mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineTempStore.LengthLowerArmBoltToCtrlArm) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + "\n" + 
                            mainMenuForm.allTextStrings.Machine_LengthUpperArmBoltToCtrlArm + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineTempStore.LengthControlX) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                            FontClass.Font_Regular_20f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                            (new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60) + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)).AdjustToScreenSize());
            }
        }


        private void ButtonSettings()
        {
            // The OK button's caption comes from Navigation_OK; only its Pressed handler is wired
            // here.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled first so it takes no further presses. The previous form is
            // then activated, shown and enabled before this one is torn down.
            this.Enabled = false; PreviousForm.Activate(); PreviousForm.Visible = true; PreviousForm.Enabled = true;
            DisposeAndClose();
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
            ((Control)this).ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VauleMustBeWrongForm";
            this.Text = "VauleMustBeWrongForm";
            this.ResumeLayout(false);
        }
	}
}
