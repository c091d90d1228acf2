/*
 * Shows a notice that a system import has failed, with a single OK button that takes the user back
 * to the program settings form. The constructor runs the designer setup, stores the main menu
 * form, and then builds the screen: standard window settings first, then the OK button from the
 * shared button factory, then two text lines drawn straight onto the form's graphics surface.
 * Pressing OK opens a new ProgramSettingsForm and then tears this form down through
 * DisposeAndClose.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.ProgramSettings;
#endregion

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Import
{
	internal class SystemImportFailedForm : ZalriViaForm
	{
        private System.ComponentModel.IContainer components;
        private PictureBoxButton OKButton;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SystemImportFailedForm";
            this.Text = "SystemImportFailedForm";
            this.ResumeLayout(false);

        }
        #endregion
        private PictureBox IllustrationPB;

		
		/// <summary>
		/// mainMenuForm must be assigned before AddControlsAndCreateObjects runs, because every
		/// build step reads gmc, allTextStrings or graphicParameters from it.
		/// </summary>
		internal SystemImportFailedForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			
			AddControlsAndCreateObjects();
		}
		
		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				// Set the standard window attributes
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				//add buttons
				// OK Button
				ButtonSettings();
				LabelSettings();
			}
			catch(OutOfMemoryException oome)
			{
				// On OutOfMemoryException the method shows two message boxes, the second with the
				// current managed heap size in bytes from GC.GetTotalMemory(false). It then
				// disposes whatever controls exist, forces a collection and waits for finalizers,
				// and calls itself to rebuild from the start. Each further failure repeats this
				// cycle.
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                this.PictureBox_ZalriViaForm.Dispose();
                if (OKButton != null)
                {
                    OKButton.Dispose();
                }

                if (IllustrationPB != null)
                {
                    IllustrationPB.Dispose();
                }
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				oome.ToString();
				AddControlsAndCreateObjects();
			}
			
		}
        /// <summary>
        /// Disposes the form picture box, the OK button and the illustration, detaches the Pressed
        /// handler that ButtonSettings attached, and then closes the form through the shared
        /// helper.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }
            if (IllustrationPB != null) { IllustrationPB.Dispose(); }
            if (OKButton != null) { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }
            if (IllustrationPB != null) { IllustrationPB.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

		#region Label
		
		private void LabelSettings()
		{
			// The mode text is placed at the form's location plus side and top offsets from
			// graphicParameters. The failure message is placed in a rectangle starting at
			// (150,150), sized by the full-screen label width and height, and scaled with
			// AdjustToScreenSize.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_SystemImportFailedText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(150f,150f,mainMenuForm.graphicParameters.EntireScreenLabelWidth,mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }
        #endregion

        /// <summary>
        /// Creates the 128x128 illustration at (5,120) only once. If it is already among the form's
        /// controls, it is made visible and raised again, so no duplicate control is added.
        /// </summary>
        private void PictureBoxSettings()
		{	
			if (this.Controls.Contains(IllustrationPB))
			{
				this.IllustrationPB.Visible = true;
				this.IllustrationPB.BringToFront();
			}
			else
			{
                this.IllustrationPB = new PictureBox();
				IllustrationPB.Image = CalriLio.PNGImageNamed.memorystick_error_128x128();
				IllustrationPB.Size = new Size(128,128);
                IllustrationPB.Location = new Point(5,120);
                IllustrationPB.Visible = true;
				this.Controls.Add(IllustrationPB);
                IllustrationPB.BringToFront();
			}
		}

        private void OKButton_Pressed(object sender, EventArgs e)
		{
			// The settings form is created, shown and activated before this form is disposed.
			ProgramSettingsForm newForm = new ProgramSettingsForm(mainMenuForm);
			newForm.Visible = true;
			newForm.Activate();
			DisposeAndClose();
		}
		
		#region Button
		private void ButtonSettings()
		{
			// OK Button
			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			// This subscription is removed again in DisposeAndClose.
			OKButton.Pressed += new EventHandler(OKButton_Pressed);
		}
		#endregion
	}
}
