/*
 * Opening screen of the program update flow: a heading, a search prompt, a back button and a large
 * search button. The form subscribes to five events of its own BackupImportSupervisor, and these
 * events decide which form replaces it. An older executable leads to OlderZalriViaVersionFoundForm
 * and a newer ready version to NewZalriViaVersionFoundForm; both receive the same mutex name
 * constant. A missing USB stick, invalid import files or an illegal update first close the update
 * assistant on the supervisor's TCP port, then open the matching error form. bProgramSearchOnGoing
 * selects between the prompt and waiting layouts in ButtonSettings and LabelSettings. Each handler
 * that opens another form then calls DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ZalriVia;
using ZalriVia.Business.Kinematics;
using ZalriVia.Business.Entities;
using ZalriVia.Data.Components;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Data.LocalStorage;

using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;

using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.Backup_Import;
using TorlaLin.Forms.Settings.Backup_Import.Import;

using TorlaLin.Backup;
using ZalriVia.MainMenu.Settings.ProgramSettings;

namespace TorlaLin.Forms.Settings.ProgramUpdate
{
	/// <summary>
	/// OlderZalriViaVersionFoundForm's No button opens a new instance of this form, so the flow can
	/// loop back here.
	/// </summary>
	public class PrepareProgramUpdateForm : ZalriViaForm
	{
		/// <summary>
		/// Gates the console trace in the no-USB handler; while false nothing is written.
		/// </summary>
		private bool bDEBUG = false;

		#region private variable-declarations...
		
		private PictureBoxButton BackButton;
		private PictureBoxButton SearchButton;

		/// <summary>
		/// Created in AddControlsAndCreateObjects. Its events are the only route from this form to
		/// the version-found and error forms.
		/// </summary>
		private BackupImportSupervisor backupImportSupervisor;
		/// <summary>
		/// Starts false. When true, ButtonSettings hides both buttons and LabelSettings draws the
		/// background and the waiting text instead of the prompt.
		/// </summary>
		private bool bProgramSearchOnGoing = false;

		/// <summary>
		/// Passed unchanged to both version-found forms; OlderZalriViaVersionFoundForm creates its
		/// NamedMutex under this name.
		/// </summary>
		private const string sNameOfZalriViaMutex = "DP";

		private System.ComponentModel.IContainer components = null;

		#endregion


		/// <summary>
		/// InitializeComponent has to run first, and mainMenuForm must be stored before
		/// AddControlsAndCreateObjects, which reads from it in every step.
		/// </summary>
		public PrepareProgramUpdateForm(MainMenuForm mainMenuFormIncoming) : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			#region store incoming parameters 

			mainMenuForm = mainMenuFormIncoming;

			#endregion


			AddControlsAndCreateObjects();

		}


		/// <summary>
		/// Creates the supervisor and attaches five handlers, then applies the standard window
		/// settings, then builds buttons and labels for the current flag value.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				#region add objects, picturebuttons and labels...

				backupImportSupervisor = new BackupImportSupervisor(mainMenuForm);

				backupImportSupervisor.NoAttachedUSBException += new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.NoAttachedUSBExceptionEventHandler(backupImportSupervisor_NoAttachedUSBException);

				backupImportSupervisor.OlderZalriViaExeFileFound += new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.OlderZalriViaExeFileFoundEventHandler(backupImportSupervisor_OlderZalriViaExeFileFound);

				backupImportSupervisor.NewSoftwareVersionFoundReadyToUpgrade += new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.NewSoftwareVersionFoundReadyToUpgradeEventHandler(backupImportSupervisor_NewSoftwareVersionFoundReadyToUpgrade);

				backupImportSupervisor.ImportFilesNotValidException += new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.ImportFilesNotValidExceptionEventHandler(backupImportSupervisor_ImportFilesNotValidException);

				backupImportSupervisor.IllegalProgramUpdateException += new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.IllegalProgramUpdateExceptionEventHandler(backupImportSupervisor_IllegalProgramUpdateException);

				#endregion


				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				ButtonSettings();

				LabelSettings();

			}
			catch (OutOfMemoryException E)
			{
				// The same recovery as in the older-version form: show memory use, dispose the
				// picture box and any buttons already built, collect, wait for finalizers, and run
				// this method again from the start.
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

				#region dispose controls

				PictureBox_ZalriViaForm.Dispose();
				
				if (SearchButton != null)
					SearchButton.Dispose();

				if (BackButton != null)
					BackButton.Dispose();

				#endregion


				#region give system a chance to call the "Finalize()" method, and wait a bit for any background finalization support to catch up...

				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				
				#endregion

				E.ToString();

				// Repeating the whole method creates a new supervisor and subscribes its handlers
				// again.
				AddControlsAndCreateObjects();
			}
		}


		/// <summary>
		/// Detaches this form's handlers from the supervisor and the buttons, disposes the drawing
		/// surface and both buttons, and finally closes the form. The null checks let it run even
		/// if setup did not finish.
		/// </summary>
		public override void DisposeAndClose()
		{
			#region dispose and close...

			if (this.PictureBox_ZalriViaForm != null)
				this.PictureBox_ZalriViaForm.Dispose();

			if(BackButton != null)
				BackButton.Dispose();

			if(SearchButton != null)
				SearchButton.Dispose();

			if(backupImportSupervisor != null)
				backupImportSupervisor.NoAttachedUSBException -= new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.NoAttachedUSBExceptionEventHandler(backupImportSupervisor_NoAttachedUSBException);
			
			if(backupImportSupervisor != null)
				backupImportSupervisor.OlderZalriViaExeFileFound -= new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.OlderZalriViaExeFileFoundEventHandler(backupImportSupervisor_OlderZalriViaExeFileFound);

			if(backupImportSupervisor != null)
				backupImportSupervisor.NewSoftwareVersionFoundReadyToUpgrade -= new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.NewSoftwareVersionFoundReadyToUpgradeEventHandler(backupImportSupervisor_NewSoftwareVersionFoundReadyToUpgrade);

			if(backupImportSupervisor != null)
				backupImportSupervisor.ImportFilesNotValidException -= new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.ImportFilesNotValidExceptionEventHandler(backupImportSupervisor_ImportFilesNotValidException);

			if(BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			
			if(SearchButton != null)
				SearchButton.Pressed -= new EventHandler(SearchButton_Pressed);


			if (this.PictureBox_ZalriViaForm != null)
				this.PictureBox_ZalriViaForm.Dispose();

			if(BackButton != null)
				BackButton.Dispose();

			if(SearchButton != null)
				SearchButton.Dispose();

			UseFulDisposeMethods.CloseAndDispose(this);

			#endregion

		}


		/// <summary>
		/// In the searching state the surface is cleared to black and the main menu's undisturbed
		/// background is redrawn. Then the mode label and the waiting text at y 100 are drawn, and
		/// the picture box is invalidated. Otherwise the mode, the heading at y 40 and the search
		/// text at y 80 are drawn. Both layouts use the PrepareUpdate label sizes.
		/// </summary>
		private void LabelSettings()
		{
			#region load/refresh controls...

			if (bProgramSearchOnGoing)
			{
				#region draw background...

				this.Graphics_ZalriViaForm.Clear(Color.Black);

				// The source rectangle covers the whole background bitmap and the destination
				// covers the whole form bitmap, so the image is stretched to fit. For example, a
				// 320x240 background on a 640x480 form bitmap is scaled by 2 in each direction.
				this.Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
				new Rectangle(
				0,
				0,
				this.Bitmap_ZalriViaForm.Width,
				this.Bitmap_ZalriViaForm.Height),
				new Rectangle(
				0,
				0,
				mainMenuForm.UnDisturbed_BackGroundBitmap.Width,
				mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
				GraphicsUnit.Pixel);

				#endregion
			}

			if (!bProgramSearchOnGoing)
			{
				#region Label: DescriptionsLabel...

				// The mode label uses the form's Location plus fixed offsets without screen
				// scaling; the other labels pass through AdjustToScreenSize.
				Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
					new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
					(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
					(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
	
				#endregion


				#region Label: TellWhatToDoLabel...

				Graphics_ZalriViaForm.DrawString(
					mainMenuForm.allTextStrings.ProgramSettings_ProgramUpdatesHeading,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
					mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
					40,
					mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
					mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
				
				#endregion


				#region Labels: Line1_Label, Line2_Label, Line3_Label...

				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_SearchForProgramUpdatesText,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
					mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
					80,
					mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
					mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
				
				#endregion
	
			}
			else
			{
				#region Label: DescriptionsLabel...

				Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
					new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
					(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
					(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

				#endregion


				#region Label: WaitWhileSearchingLabel...

				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_WaitWhileSearchingForProgramUpdatesText,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
					mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
					100,
					mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
					mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

				#endregion

				// Only the searching branch invalidates the picture box, so the freshly drawn
				// waiting layout reaches the screen.
				PictureBox_ZalriViaForm.Invalidate();
			}

			#endregion

		}


		/// <summary>
		/// In the searching state, existing buttons are hidden and sent back. Otherwise they are
		/// shown and raised; if not yet in Controls, they are built once and their Pressed handlers
		/// attached.
		/// </summary>
		private void ButtonSettings()
		{
			#region load/refresh controls...

			if (bProgramSearchOnGoing)
			{
				#region show/hide buttons...

				if (this.Controls.Contains(BackButton))
				{
					BackButton.Visible = false;
					BackButton.SendToBack();					
				}

				if (this.Controls.Contains(SearchButton))
				{
					SearchButton.Visible = false;
					SearchButton.SendToBack();
				}

				#endregion
			}
			else
			{
				#region show/hide buttons...

				if (this.Controls.Contains(BackButton))
				{
					BackButton.Visible = true;
					BackButton.BringToFront();
				}
				else
				{
					BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
					BackButton.Pressed += new EventHandler(BackButton_Pressed);

					// Unlike the search button, the newly built back button is raised above the
					// other controls straight away.
					BackButton.BringToFront();
				}

				if (this.Controls.Contains(SearchButton))
				{
					SearchButton.Visible = true;
					SearchButton.BringToFront();
				}
				else
				{
					// Built as a large button of type Search with the 128x128 find image. This
					// factory call takes the form but not the main menu form.
					SearchButton = mainMenuForm.gmc.buttonMet.GetLargeButtonWithImage(this,
																		ButtonSettingsMethods.LargeButtonType.Search,
										ZalriVia.Presentation.Components.ImageFileRetriever.find_128x128());
				    
					SearchButton.Pressed += new EventHandler(SearchButton_Pressed);
				}

				#endregion
			}

			#endregion

		}


		private void SearchButton_Pressed(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// The form is disabled first so no further presses arrive while ProgramSettingsForm is
		/// built and activated. After that, this form is disposed.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			#region disable form, back to ProgramSettingsForm...

			this.Enabled = false;

			ProgramSettingsForm programSettingsForm = new Hardware.ProgramSettingsForm(mainMenuForm);

			programSettingsForm.Visible = true;

			programSettingsForm.Activate();

			this.DisposeAndClose();

			#endregion

		}


		/// <summary>
		/// Forwards the new program's version and configuration strings from the supervisor, plus
		/// the mutex name. Unlike the error handlers, it does not close the update assistant before
		/// switching forms.
		/// </summary>
		private void backupImportSupervisor_NewSoftwareVersionFoundReadyToUpgrade(object sender, string sNewProgramVersion, string sNewProgramConfiguration, EventArgs e)
		{
			#region NewZalriViaVersionFoundForm...

			NewZalriViaVersionFoundForm newZalriViaVersionFoundForm = new NewZalriViaVersionFoundForm(mainMenuForm, sNewProgramVersion, sNewProgramConfiguration, sNameOfZalriViaMutex);

			newZalriViaVersionFoundForm.Visible = true;

			newZalriViaVersionFoundForm.Activate();

			this.DisposeAndClose();

			#endregion

		}




		/// <summary>
		/// Opens the yes/no prompt for replacing with the older version. The assistant stays open
		/// here, so that form's handlers can still use its own supervisor and close the assistant
		/// themselves.
		/// </summary>
		private void backupImportSupervisor_OlderZalriViaExeFileFound(object sender, EventArgs e)
		{
			#region OlderZalriViaVersionFoundForm...
			
			OlderZalriViaVersionFoundForm olderZalriViaVersionFoundForm = new OlderZalriViaVersionFoundForm(mainMenuForm, sNameOfZalriViaMutex);

			olderZalriViaVersionFoundForm.Visible = true;

			olderZalriViaVersionFoundForm.Activate();

			this.DisposeAndClose();

			#endregion

		}


		/// <summary>
		/// Closes the update assistant on the supervisor's TCP port, then opens InsertUSBStickForm.
		/// The enum value marks this form as the one that opened it.
		/// </summary>
		private void backupImportSupervisor_NoAttachedUSBException(object sender, EventArgs e)
		{
			if (bDEBUG) 
				Console.WriteLine("\nbackupImportSupervisor_NoAttachedUSBException()");

			#region close ZalriVia Program Update Assistant, close this form, go to the InsertUSBStickForm...

			BackupImportMethods.CloseZalriViaProgramUpdateAssistant(backupImportSupervisor.GetTCPPortNumber);

			InsertUSBStickForm insertUSBStickForm = new Hardware.InsertUSBStickForm(mainMenuForm, enumInsertUSBStickFormCreatedBy.PrepareProgramUpdateForm);

			insertUSBStickForm.Visible = true;
			
			insertUSBStickForm.Activate();

			this.DisposeAndClose();

			#endregion

		}


		/// <summary>
		/// Same sequence as the no-USB handler, but invalid import files lead to
		/// NotValidImportFileForm.
		/// </summary>
		private void backupImportSupervisor_ImportFilesNotValidException(object sender, EventArgs e)
		{
			#region close ZalriVia Program Update Assistant, close this form, go to the NotValidImportFileForm...

			BackupImportMethods.CloseZalriViaProgramUpdateAssistant(backupImportSupervisor.GetTCPPortNumber);

			NotValidImportFileForm notValidImportFileFormForm = new NotValidImportFileForm(mainMenuForm);

			notValidImportFileFormForm.Visible = true;
			
			notValidImportFileFormForm.Activate();

			this.DisposeAndClose();

			#endregion

		}


		/// <summary>
		/// Same sequence for an update the supervisor rejects as illegal; the next form is
		/// IllegalProgramUpdateForm.
		/// </summary>
		private void backupImportSupervisor_IllegalProgramUpdateException(object sender, EventArgs e)
		{
			#region close ZalriVia Program Update Assistant, close this form, show IllegalProgramUpdateForm...

			BackupImportMethods.CloseZalriViaProgramUpdateAssistant(backupImportSupervisor.GetTCPPortNumber);

			IllegalProgramUpdateForm illegalProgramUpdateForm = new IllegalProgramUpdateForm(mainMenuForm);

			illegalProgramUpdateForm.Visible = true;

			illegalProgramUpdateForm.Activate();

			this.DisposeAndClose();

			#endregion
		}



	    #region Standard Form Designer Code...

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose call, not from a finalizer.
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
			// PrepareProgramUpdateForm
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "PrepareProgramUpdateForm";
			this.Text = "PrepareProgramUpdateForm";
			this.ResumeLayout(false);
		}
		#endregion

		#endregion



	}

}
