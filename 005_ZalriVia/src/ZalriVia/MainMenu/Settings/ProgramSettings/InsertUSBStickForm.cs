/*
 * Tells the user that no USB drive was detected, and shows one OK button. The OK button returns to
 * a preparation form picked by the enum value passed to the constructor. Construction follows the
 * usual order: the designer setup, storing the main menu form and that enum, and then building the
 * window. The build sets standard window settings, creates the button, and draws two text lines
 * onto the form's graphics. If the enum value has no matching case, pressing OK does nothing and
 * the form stays open.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
#endregion

namespace ZalriVia.MainMenu.Settings.ProgramSettings
{
	internal class InsertUSBStickForm : ZalriViaForm
	{
		private ZalriVia.GraphicClasses.PictureBoxButton OKButton; 
        /// <summary>
        /// Records which screen opened this form. OKButton_Pressed reads it to decide where to go
        /// back to.
        /// </summary>
        private enumInsertUSBStickFormCreatedBy InsertUSBStickFormCreatedBy;
        private PictureBox IllustrationPB;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Both fields are stored before AddControlsAndCreateObjects, because the build and the
        /// later OK handler depend on them.
        /// </summary>
        internal InsertUSBStickForm(MainMenuForm mainMenuFormIncoming, enumInsertUSBStickFormCreatedBy InsertUSBStickFormCreatedByIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            InsertUSBStickFormCreatedBy = InsertUSBStickFormCreatedByIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
		{
			try
			{
				// Set the standard window attributes
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException oome)
            {
                // On OutOfMemoryException the method reports the heap size, disposes the controls
                // built so far, forces a garbage collection with finalizers, and calls itself
                // again. Each repeated failure goes through the same cycle.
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
		/// Disposes the picture box, the OK button and the illustration, unhooks the OK handler,
		/// and then closes the form through UseFulDisposeMethods.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if(this.PictureBox_ZalriViaForm != null){this.PictureBox_ZalriViaForm.Dispose();}
            if(OKButton != null){OKButton.Dispose();}
		    if(IllustrationPB != null){IllustrationPB.Dispose();}
			if(OKButton != null) {OKButton.Pressed -= new EventHandler(OKButton_Pressed);}
			if(this.PictureBox_ZalriViaForm != null){this.PictureBox_ZalriViaForm.Dispose();}
            if(OKButton != null){OKButton.Dispose();}
		    if(IllustrationPB != null){IllustrationPB.Dispose();}

            UseFulDisposeMethods.CloseAndDispose(this);
		}

		#region PictureBox
        private void PictureBoxSettings()
		{
			// Adds the memory-stick illustration once. Later calls only show it and bring it to
			// the front instead of adding another PictureBox.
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
		#endregion

		#region Label
		private void LabelSettings()
		{
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            // The message rectangle has a fixed width of 500 and a height taken from
            // InsertUSBLabelHeight. It is scaled with the NotLocation adjustment type.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_USBHardDiskNotDetectedText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(150f, 150f, 500f, mainMenuForm.graphicParameters.InsertUSBLabelHeight), SizeAndLocationClass.AdjustMentType.NotLocation));
        }
        #endregion

        private void OKButton_Pressed(object sender, EventArgs e)
		{
			// NewZalriVia, OlderZalriVia and PrepareProgramUpdate all go to
			// PrepareProgramUpdateForm. Backup goes to PrepareSystemBackupForm, and
			// AreYouSureImport goes to PrepareSystemImportForm. In each case the new form is shown
			// before this one is disposed.
			switch(InsertUSBStickFormCreatedBy)
			{
				case enumInsertUSBStickFormCreatedBy.NewZalriViaVersionFoundForm:
				case enumInsertUSBStickFormCreatedBy.OlderZalriViaVersionFoundForm:
				case enumInsertUSBStickFormCreatedBy.PrepareProgramUpdateForm:
					new ZalriVia.MainMenu.Settings.ProgramSettings.ProgramUpdate.PrepareProgramUpdateForm(mainMenuForm){Visible = true}.Activate();
					DisposeAndClose();
					break;
				case enumInsertUSBStickFormCreatedBy.PrepareSystemBackupForm:
					new ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Backup.PrepareSystemBackupForm(mainMenuForm){Visible = true}.Activate();
					DisposeAndClose();
					break;
				case enumInsertUSBStickFormCreatedBy.AreYouSureImportForm:
					new ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Import.PrepareSystemImportForm(mainMenuForm){Visible = true}.Activate();
					DisposeAndClose();
					break;
				// For any other value, DisposeAndClose is not called and the form remains on
				// screen.
				default:
					break;
			}
        }
		
		#region Button
		private void ButtonSettings()
		{
			// OK Button
			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			// The handler added here is removed in DisposeAndClose.
			OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }
        #endregion

        #region Windows Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit dispose. The base class is
            // always called, even during finalization.
            if ( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //	
            // InsertUSBStickForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "InsertUSBStickForm";
            this.Text = "InsertUSBStickForm";
            this.ResumeLayout(false);

        }
        #endregion
	}
}
