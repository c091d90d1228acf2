/*
 * Confirms a finished system backup with a message and a single OK button that returns to the
 * program settings form. The constructor builds the window. AddControlsAndCreateObjects then sets
 * window defaults, creates the OK button and draws the text onto the form's graphics. On
 * OutOfMemoryException it reports memory use, releases what it built, forces a garbage collection
 * and runs itself again.
 */
using ZalriVia.MainMenu.Settings.ProgramSettings;




using ZalriVia.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Backup
{
	internal class SystemBackupSuccessfulForm : TorlaLin.Forms.ZalriViaForm
	{
		private System.ComponentModel.IContainer components;

		#region ZalriViaWindowSpecialVariablesNecessaryToUse

		private TorlaLin.Controls.PictureBoxButton OKButton;
		#endregion

		internal SystemBackupSuccessfulForm (MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();

			this.mainMenuForm = mainMenuFormIncoming;
			
			AddControlsAndCreateObjects();
		}

		#region ZalriViaWindowSpecialMethodsNecessaryToUse

		public override void AddControlsAndCreateObjects()
		{
			try
			{
				this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings (this);
				ButtonSettings();
				LabelSettings();
			}
			catch (System.OutOfMemoryException OurOfMemory)
			{
				// Shows two message boxes; the second gives the managed heap size from
				// GC.GetTotalMemory(false), taken before collection.
				System.Windows.Forms.MessageBox.Show(
					"OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show(
					"TotalMemory usage [bytes] prior to GC.Collect() =" +
					System.GC.GetTotalMemory(false).ToString());

				// The OK button is released before the retry because ButtonSettings creates a new
				// one and attaches the handler again.
				this.PictureBox_ZalriViaForm.Dispose ();
				if (this.OKButton != null) this.OKButton.Dispose ();
				System.GC.Collect();

				
				System.GC.WaitForPendingFinalizers();
				OurOfMemory.ToString();
				// The retry calls this method from the top. A repeated OutOfMemoryException starts
				// another round, and no count limits the rounds.
				AddControlsAndCreateObjects();
			}
		}

		public override void DisposeAndClose ()
		{
			if(this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose ();
			if(this.OKButton != null) this.OKButton.Dispose ();

			if(this.OKButton != null) this.OKButton.Pressed -= new System.EventHandler (this.OKButton_Pressed);
			
			if(this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose ();
			if(this.OKButton != null) this.OKButton.Dispose ();

			UseFulDisposeMethods.CloseAndDispose (this);
		}
		#endregion

		#region ZalriViaWindowSpecialMethods

		private void LabelSettings()
		{
			// Draws the machine-mode line in a 10-point font at the form's location plus the
			// tracking offsets from graphicParameters.
			this.Graphics_ZalriViaForm.DrawString (this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine (this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize (FontClass.Font_Regular_10f), new System.Drawing.SolidBrush (this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

			// The success text is wrapped into a rectangle that starts 120 units down and is
			// scaled to the screen, as is the font.
			this.Graphics_ZalriViaForm.DrawString (this.mainMenuForm.allTextStrings.ProgramSettings_SystemBackupSuccessfulText, SizeAndLocationClass.AdjustToScreenSize (FontClass.Font_Regular_20f), new System.Drawing.SolidBrush (this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize (new System.Drawing.RectangleF (this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 120F, this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
		}

		private void OKButton_Pressed (object sender, System.EventArgs e)
		{
			// The settings form is shown before this form is closed, so a window stays on screen.
			TorlaLin.Forms.Settings.Hardware.ProgramSettingsForm programSettingsForm = new TorlaLin.Forms.Settings.Hardware.ProgramSettingsForm(this.mainMenuForm);
			programSettingsForm.Visible = true;
			programSettingsForm.Activate();

			DisposeAndClose();
		}

		private void ButtonSettings()
		{
			this.OKButton = this.mainMenuForm.gmc.buttonMet.GetOKButton (this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Navigation_OK);
			this.OKButton.Pressed += new System.EventHandler (this.OKButton_Pressed);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SystemBackupSuccessfulForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "SystemBackupSuccessfulForm";
			this.Text = "SystemBackupSuccessfulForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
