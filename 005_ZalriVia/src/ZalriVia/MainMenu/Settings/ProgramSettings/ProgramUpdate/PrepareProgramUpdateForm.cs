/*
 * Lets the user search for a program update. The constructor creates a BackupImportSupervisor,
 * subscribes to its outcome events and shows a Back button, a Search button and heading text.
 * Pressing Search sets bProgramSearchOnGoing, hides both buttons, repaints the background with a
 * waiting message and starts the supervisor's search. Each supervisor event opens a matching
 * follow-up form for a new version, an older version, no USB stick, invalid files or an illegal
 * update, and then disposes this form. The last three of these first close the update assistant on
 * the supervisor's TCP port. ButtonSettings and LabelSettings both branch on
 * bProgramSearchOnGoing, so the flag must be set before they are called.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using CalriLio;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Backup;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Backup.BackupExcavator;
using Microsoft.WindowsCE.Forms; 

#endregion

namespace ZalriVia.MainMenu.Settings.ProgramSettings.ProgramUpdate
{
	/// <summary>
	/// Summary description for PrepareProgramUpdateForm.
	/// </summary>
	internal class PrepareProgramUpdateForm 
		: ZalriViaForm		
	{
		/// <summary>
		/// Mutex name handed to the new-version and older-version forms.
		/// </summary>
		private const string sNameOfZalriViaMutex = "DP";

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;		
		#endregion
		/// <summary>
		/// When true, the no-USB handler writes a trace line to the console.
		/// </summary>
		bool bDEBUG = false;

		private PictureBoxButton BackButton;
		private PictureBoxButton SearchButton;
		private BackupImportSupervisor backupImportSupervisor;
		/// <summary>
		/// Stays false until Search is pressed. It decides which buttons and which texts are shown.
		/// </summary>
		bool bProgramSearchOnGoing = false;

		#region Constructor and destructor
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Generated Methods By compact framework - Warning: DO NOT MODIFY THIS METHOD'S CONTENT.		
		private void InitializeComponent()
		{
			// 
			// Form
			// 
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size( 638, 455 );
			this.Name = "PrepareProgramUpdateForm";
			this.Text = "PrepareProgramUpdateForm";
			this.ResumeLayout( false );

		}
		#endregion

		internal PrepareProgramUpdateForm( MainMenuForm mainMenuFormIncoming )
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent ();

			mainMenuForm = mainMenuFormIncoming;
			AddControlsAndCreateObjects();
		}
		/// <summary>
		/// The supervisor is created and its events are hooked before the window and controls are
		/// set up. On OutOfMemoryException the controls are disposed, memory is collected and the
		/// method runs again, which creates a fresh supervisor and subscribes to it anew.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				backupImportSupervisor = new BackupImportSupervisor(mainMenuForm);
				backupImportSupervisor.NoAttachedUSBException += new BackupImportSupervisor.NoAttachedUSBExceptionEventHandler(backupImportSupervisor_NoAttachedUSBException);
				backupImportSupervisor.OlderZalriViaExeFileFound += new BackupImportSupervisor.OlderZalriViaExeFileFoundEventHandler(backupImportSupervisor_OlderZalriViaExeFileFound);
				backupImportSupervisor.NewSoftwareVersionFoundReadyToUpgrade += new BackupImportSupervisor.NewSoftwareVersionFoundReadyToUpgradeEventHandler(backupImportSupervisor_NewSoftwareVersionFoundReadyToUpgrade);
				backupImportSupervisor.ImportFilesNotValidException += new BackupImportSupervisor.ImportFilesNotValidExceptionEventHandler(backupImportSupervisor_ImportFilesNotValidException);
				backupImportSupervisor.IllegalProgramUpdateException += new BackupImportSupervisor.IllegalProgramUpdateExceptionEventHandler(backupImportSupervisor_IllegalProgramUpdateException);

				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();
			}
			catch(OutOfMemoryException exception)
			{	
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
				PictureBox_ZalriViaForm.Dispose();
				if (SearchButton != null)
					SearchButton.Dispose();
				if (BackButton != null)
					BackButton.Dispose();

				GC.Collect();
				GC.WaitForPendingFinalizers();
				exception.ToString();

				AddControlsAndCreateObjects();
			}
		}
		/// <summary>
		/// Disposes the form's picture box and buttons, removes the supervisor and button handlers
		/// and then closes the form through UseFulDisposeMethods.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			#region Controls
			if (BackButton != null)
				BackButton.Dispose();
			if (SearchButton != null)
				SearchButton.Dispose();
			#endregion

			if (backupImportSupervisor != null)
				backupImportSupervisor.NoAttachedUSBException -= new BackupImportSupervisor.NoAttachedUSBExceptionEventHandler(backupImportSupervisor_NoAttachedUSBException);
			if (backupImportSupervisor != null)
				backupImportSupervisor.OlderZalriViaExeFileFound -= new BackupImportSupervisor.OlderZalriViaExeFileFoundEventHandler(backupImportSupervisor_OlderZalriViaExeFileFound);
			if (backupImportSupervisor != null)
				backupImportSupervisor.NewSoftwareVersionFoundReadyToUpgrade -= new BackupImportSupervisor.NewSoftwareVersionFoundReadyToUpgradeEventHandler(backupImportSupervisor_NewSoftwareVersionFoundReadyToUpgrade);
			if (backupImportSupervisor != null)
				backupImportSupervisor.ImportFilesNotValidException -= new BackupImportSupervisor.ImportFilesNotValidExceptionEventHandler(backupImportSupervisor_ImportFilesNotValidException);

			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			if (SearchButton != null)
				SearchButton.Pressed -= new EventHandler(SearchButton_Pressed);

			#region Disposing and closing
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			#region Controls
			if (BackButton != null)
				BackButton.Dispose();
			if (SearchButton != null)
				SearchButton.Dispose();
			#endregion
			UseFulDisposeMethods.CloseAndDispose(this);
			#endregion
		}
		/// <summary>
		/// While a search runs, the surface is first cleared to black and the main menu's
		/// undisturbed background is redrawn, stretched to the form bitmap's size; this erases the
		/// earlier text. Both states draw the machine mode line at the form's location plus the
		/// tracking-label offsets. The idle state adds a heading at y=40 and a prompt at y=80. The
		/// searching state shows a wait message at y=100.
		/// </summary>
		private void LabelSettings()
		{
			if (bProgramSearchOnGoing)
			{
				// Without this repaint, the wait message would be drawn on top of the heading and
				// prompt left from the idle state.
				Graphics_ZalriViaForm.Clear(Color.Black);				
				Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, 
					new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
					new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
					GraphicsUnit.Pixel);
			}

			if(bProgramSearchOnGoing == false)
			{
		
				Graphics_ZalriViaForm.DrawString(
					mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
					new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
					this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
					this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);	
			
				Graphics_ZalriViaForm.DrawString(
					mainMenuForm.allTextStrings.ProgramSettings_ProgramUpdatesHeading,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,40,mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
				Graphics_ZalriViaForm.DrawString(
					mainMenuForm.allTextStrings.ProgramSettings_SearchForProgramUpdatesText,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,80,mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
			}
			else
			{
				Graphics_ZalriViaForm.DrawString(
					mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
					new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
					this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
					this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);	

				Graphics_ZalriViaForm.DrawString(
					mainMenuForm.allTextStrings.ProgramSettings_WaitWhileSearchingForProgramUpdatesText,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,100,mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
				// Only the searching branch invalidates the picture box, so the wait message is
				// repainted before the search is started.
				PictureBox_ZalriViaForm.Invalidate();
			}
		}
		/// <summary>
		/// During a search, any buttons that exist are hidden and sent back. When idle, existing
		/// buttons are shown and raised; missing ones are created through the main menu's button
		/// helpers and get their Pressed handler once, when they are created.
		/// </summary>
		private void ButtonSettings()
		{
			if (bProgramSearchOnGoing)
			{
				if ( this.Controls.Contains(BackButton) )
				{
					BackButton.Visible = false;
					BackButton.SendToBack();
				}
				if ( this.Controls.Contains(SearchButton) )
				{
					SearchButton.Visible = false;
					SearchButton.SendToBack();
				}
			}
			else
			{
				if ( this.Controls.Contains(BackButton) )
				{
					BackButton.Visible = true;
					BackButton.BringToFront();
				}
				else
				{
					BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
					BackButton.Pressed +=new EventHandler(BackButton_Pressed);
					BackButton.BringToFront();
				}

				if ( this.Controls.Contains(SearchButton) )
				{
					SearchButton.Visible = true;
					SearchButton.BringToFront();
				}
				else
				{
					// The Search button is a large button carrying the find image. It is not
					// raised explicitly after creation, unlike the Back button.
					SearchButton = mainMenuForm.gmc.buttonMet.GetLargeButtonWithImage(
						this,
						ButtonSettingsMethods.LargeButtonType.Search,
						PNGImageNamed.find_128x128());
					SearchButton.Pressed +=new EventHandler(SearchButton_Pressed);
				}
			}
		}


		#region EventHandlers related to the buttons
		/// <summary>
		/// The flag is set first so that both settings methods take the searching branch. The
		/// screen is updated before StartSearchForProgramUpdates is called with false.
		/// </summary>
		private void SearchButton_Pressed(object sender, EventArgs e)
		{
			bProgramSearchOnGoing = true;
			ButtonSettings();
			LabelSettings();

			backupImportSupervisor.StartSearchForProgramUpdates(false);
		}
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Disabling the form blocks further input while the program settings form is created
			// and this one is closed.
			Enabled = false;
			new ProgramSettingsForm(mainMenuForm) { Visible=true }.Activate();
			DisposeAndClose();
		}
		#endregion

		#region ExceptionsCheckedInWhileCheckingForProgramUpdatesBackupImportBackgroundWorkerThread
		/// <summary>
		/// Passes the version and configuration strings received from the supervisor, together with
		/// the mutex name, on to the new-version form.
		/// </summary>
		private void backupImportSupervisor_NewSoftwareVersionFoundReadyToUpgrade(object sender, string sNewProgramVersion, string sNewProgramConfiguration, EventArgs e)
		{
			new NewZalriViaVersionFoundForm(mainMenuForm, sNewProgramVersion, sNewProgramConfiguration, sNameOfZalriViaMutex) { Visible = true }.Activate();			
			DisposeAndClose();
		}
		private void backupImportSupervisor_OlderZalriViaExeFileFound(object sender, EventArgs e)
		{
			new OlderZalriViaVersionFoundForm(mainMenuForm, sNameOfZalriViaMutex) { Visible = true }.Activate();			
			DisposeAndClose();
		}

		private void backupImportSupervisor_NoAttachedUSBException(object sender, EventArgs e)
		{
			if (bDEBUG)
				Console.WriteLine ("\nbackupImportSupervisor_NoAttachedUSBException()");
			// Closes the update assistant reached on the supervisor's TCP port before switching to
			// the insert-stick form. The enum value tells that form which screen created it.
			ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethods.BackupImportMethods.CloseZalriViaProgramUpdateAssistant(backupImportSupervisor.GetTCPPortNumber);
			new InsertUSBStickForm(mainMenuForm, enumInsertUSBStickFormCreatedBy.PrepareProgramUpdateForm) { Visible = true }.Activate();						
			DisposeAndClose();
		}
		private void backupImportSupervisor_ImportFilesNotValidException(object sender, EventArgs e)
		{
			// The assistant is closed here too before the invalid-file form replaces this one.
			ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethods.BackupImportMethods.CloseZalriViaProgramUpdateAssistant(backupImportSupervisor.GetTCPPortNumber);
			new Backup_Import.Import.NotValidImportFileForm(mainMenuForm) { Visible = true }.Activate();
			DisposeAndClose();
		}
		private void backupImportSupervisor_IllegalProgramUpdateException(object sender, EventArgs e)
		{
			// Same closing step as the other failure handlers, followed by the illegal-update
			// form.
			ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethods.BackupImportMethods.CloseZalriViaProgramUpdateAssistant(backupImportSupervisor.GetTCPPortNumber);
			new IllegalProgramUpdateForm(mainMenuForm) { Visible = true }.Activate();						
			DisposeAndClose();
		}
		#endregion
	}
}
