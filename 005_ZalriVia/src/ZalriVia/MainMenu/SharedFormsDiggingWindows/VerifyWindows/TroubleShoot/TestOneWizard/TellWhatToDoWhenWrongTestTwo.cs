/*
 * A troubleshooting wizard screen that draws the current machine mode and an instruction text onto
 * the form, then offers Back and OK buttons. The constructor stores the main menu form and a list
 * index before it builds the window, because every setup step reads settings through mainMenuForm.
 * Back reopens WrongMeasurementTestOneForm with the same index, and OK records a stored value and
 * opens MainTroubleshoot_form. Each handler disables this form, shows the next one and then calls
 * DisposeAndClose, so the screens replace one another.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ZalriVia.GraphicClasses;
using ZalriVia.DrawingClasses.HelpFullClasses;
using System.Drawing.Imaging;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.TestOneWizard
{
    class TellWhatToDoWhenWrongTestTwo : ZalriViaForm
    {

        #region sub classes

        PictureBoxButton BackButton;
        PictureBoxButton OKButton;
        /// <summary>
        /// List index received from the previous screen; this form only reads it to hand it back to
        /// WrongMeasurementTestOneForm when Back is pressed.
        /// </summary>
        private int iSelectedInListBox;

        #endregion
        internal TellWhatToDoWhenWrongTestTwo(MainMenuForm mainMenuFormIncoming, int iListBoxToSelectIncoming)
		{
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.iSelectedInListBox = iListBoxToSelectIncoming;

			// Must run after mainMenuForm is assigned, since window settings, buttons and labels
			// all dereference it.
			this.AddControlsAndCreateObjects();
		}

		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings((ZalriViaForm)this);

				this.ButtonSettings();
				this.LabelSettings();

			}
			catch (OutOfMemoryException obvious)
			{
				// On OutOfMemoryException it reports total managed memory, disposes the form
				// picture box, forces a collection, waits for finalizers and then calls this same
				// method again from the start.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				obvious.ToString();
				this.AddControlsAndCreateObjects();
			}
		}
		private void LabelSettings()
		{
            // The mode text is placed at the form's screen location plus the tracking-label
            // offsets, unscaled, while its font is passed through AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);



            // The instruction rectangle sits below the tracking label: its top is the
            // tracking-label height plus its top distance plus the gap between the two labels, and
            // the whole rectangle is scaled by AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellWhatToDoWhenWrongExcavatorTestOne, SizeAndLocationClass.AdjustToScreenSize( FontClass.Font_Regular_20f),
                  new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                  SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
                      mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, 
                  mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));


		}

        private void ButtonSettings()
        {
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, (ZalriViaForm)this);
                BackButton.Pressed += new EventHandler(BackButton_Pressed);

                OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
                OKButton.Pressed += new EventHandler(OKButton_Pressed);
            

        }
        /// <summary>
        /// Unhooks both Pressed handlers and disposes the buttons and picture box, each guarded by
        /// a null check so a form whose setup stopped part way can still be closed; CloseAndDispose
        /// runs last.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (OKButton != null)
            {
                OKButton.Pressed -= this.OKButton_Pressed;
            }
            
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.OKButton != null)
            {
                this.OKButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            WrongMeasurementTestOneForm TroubleShoot_WrongMeasurement = new WrongMeasurementTestOneForm(this.mainMenuForm, this.iSelectedInListBox);

            TroubleShoot_WrongMeasurement.Visible = true; TroubleShoot_WrongMeasurement.Activate();
            this.DisposeAndClose();
        }

        void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Passes the path returned by ReturnPath_Verification_And_TroubleShoot for 8 to
            // DigSet_StoreBoolValue with two true arguments; the out arguments write into fields
            // on that same object.
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse,
                    out mainMenuForm.ex.bLengthMeasurement), true, true);

            MainTroubleshoot_form TroubleShootForm = new MainTroubleshoot_form(this.mainMenuForm);
            TroubleShootForm.Visible = true; TroubleShootForm.Activate();
            this.DisposeAndClose();

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // TellWhatToDoWhenWrongTestTwo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TellWhatToDoWhenWrongTestTwo";
            this.Text = "TellWhatToDoWhenWrongTestTwo";
            this.ResumeLayout(false);

        }
    }

}
