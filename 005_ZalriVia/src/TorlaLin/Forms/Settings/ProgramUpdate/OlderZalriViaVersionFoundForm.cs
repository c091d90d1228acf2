/*
 * Shows a yes/no prompt after a program update search has found an older executable. On Yes, the
 * form switches to an update-running state: it hides the buttons, draws a wait message and asks
 * its BackupImportSupervisor to start the update. The bProgramUpdateOnGoing flag is the shared
 * state that ButtonSettings and LabelSettings read, so it must be set before either is called
 * again. Supervisor events decide what happens next. An acknowledged replace command takes the
 * named mutex and closes the main menu form. A missing USB stick or invalid import files close the
 * update assistant and open an error form. No, like those error paths, opens another form and then
 * disposes this one through DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using OpenNETCF.Threading;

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
	/// PrepareProgramUpdateForm creates this form when its supervisor raises
	/// OlderZalriViaExeFileFound, and passes it the main menu form and its mutex name constant.
	/// </summary>
	public class OlderZalriViaVersionFoundForm : ZalriViaForm
	{
		/// <summary>
		/// Gates the console trace in the no-USB handler; while false nothing is written.
		/// </summary>
		private bool bDEBUG = false;

		#region private variable-declarations...
		
		private PictureBoxButton YesButton;
		private PictureBoxButton NoButton;

		/// <summary>
		/// This form owns its own supervisor instance, created in AddControlsAndCreateObjects. Its
		/// three events are subscribed there and removed again in DisposeAndClose.
		/// </summary>
		private BackupImportSupervisor backupImportSupervisor;
		/// <summary>
		/// Starts false, which means the yes/no prompt is shown. Only YesButton_Pressed sets it to
		/// true; after that ButtonSettings hides both buttons and LabelSettings draws the waiting
		/// texts.
		/// </summary>
		private bool bProgramUpdateOnGoing = false;
		
		/// <summary>
		/// Created only in the replace-acknowledged handler, with initial ownership requested, and
		/// then handed to the main menu form.
		/// </summary>
		private NamedMutex ZalriViaMutex;
		/// <summary>
		/// The caller supplies this name, and it is used only to create ZalriViaMutex.
		/// </summary>
		private string sNameOfZalriViaMutex;

		private System.ComponentModel.IContainer components = null;

		#endregion


		/// <summary>
		/// InitializeComponent has to run before AddControlsAndCreateObjects. mainMenuForm must be
		/// stored first because every setup step reads graphic parameters, text strings and button
		/// factories from it.
		/// </summary>
		public OlderZalriViaVersionFoundForm(MainMenuForm mainMenuFormIncoming, string sNameOfZalriViaMutexIncoming) : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			#region store incoming parameters 

			mainMenuForm = mainMenuFormIncoming;

			sNameOfZalriViaMutex = sNameOfZalriViaMutexIncoming;

			#endregion


			AddControlsAndCreateObjects();

		}


		/// <summary>
		/// Wires the supervisor first, then applies the standard window settings, then builds
		/// buttons and labels for the current state. With the flag still false, that is the yes/no
		/// prompt.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				#region add objects, picturebuttons and labels...

				backupImportSupervisor = new BackupImportSupervisor(mainMenuForm);

				backupImportSupervisor.NoAttachedUSBException += new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.NoAttachedUSBExceptionEventHandler(backupImportSupervisor_NoAttachedUSBException);

				backupImportSupervisor.ImportFilesNotValidException += new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.ImportFilesNotValidExceptionEventHandler(backupImportSupervisor_ImportFilesNotValidException);

				backupImportSupervisor.ReplaceZalriViaFilesCommandAcknowledged += new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.ReplaceZalriViaFilesCommandAcknowledgedEventHandler(backupImportSupervisor_ReplaceZalriViaFilesCommandAcknowledged);

				#endregion


				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				ButtonSettings();

				LabelSettings();

			}
			catch (OutOfMemoryException E)
			{
				// On OutOfMemoryException the form shows the current memory use, disposes the
				// picture box and any buttons already built, forces a collection and waits for
				// finalizers, then runs this method again from the start. Each further
				// OutOfMemoryException repeats the same cycle.
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

				#region dispose controls

				PictureBox_ZalriViaForm.Dispose();
				
				if (YesButton != null)
					YesButton.Dispose();

				if (NoButton != null)
					NoButton.Dispose();

				#endregion


				#region give system a chance to call the "Finalize()" method, and wait a bit for any background finalization support to catch up...

				// WaitForPendingFinalizers after Collect lets finalizers that release memory
				// finish before the retry allocates again.
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				
				#endregion

				E.ToString();

				// The retry builds a new supervisor and subscribes its events again, because the
				// whole try block is repeated.
				AddControlsAndCreateObjects();
			}
		}


		/// <summary>
		/// Detaches this form's handlers from the supervisor and both buttons, disposes the drawing
		/// picture box and the buttons, and closes the form through UseFulDisposeMethods. Every
		/// member step checks for null, so the method can run even if setup stopped part way.
		/// </summary>
		public override void DisposeAndClose()
		{
			#region dispose and close...

			if (this.PictureBox_ZalriViaForm != null)
				this.PictureBox_ZalriViaForm.Dispose();

			if(YesButton != null)
				YesButton.Dispose();

			if(NoButton != null)
				NoButton.Dispose();

			// Removing a newly built delegate works because delegates for the same method and
			// target compare equal.
			if(backupImportSupervisor != null)
				backupImportSupervisor.NoAttachedUSBException -= new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.NoAttachedUSBExceptionEventHandler(backupImportSupervisor_NoAttachedUSBException);
			
			if(backupImportSupervisor != null)
				backupImportSupervisor.ImportFilesNotValidException -= new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.ImportFilesNotValidExceptionEventHandler(backupImportSupervisor_ImportFilesNotValidException);
			
			if(backupImportSupervisor != null)
				backupImportSupervisor.ReplaceZalriViaFilesCommandAcknowledged -= new TorlaLin.Forms.Settings.Backup_Import.BackupImportSupervisor.ReplaceZalriViaFilesCommandAcknowledgedEventHandler(backupImportSupervisor_ReplaceZalriViaFilesCommandAcknowledged);
			
			if(YesButton != null)
				YesButton.Pressed -= new EventHandler(YesButton_Pressed);
			
			if(NoButton != null)
				NoButton.Pressed -= new EventHandler(NoButton_Pressed);

			if (this.PictureBox_ZalriViaForm != null)
				this.PictureBox_ZalriViaForm.Dispose();

			if(YesButton != null)
				YesButton.Dispose();

			if(NoButton != null)
				NoButton.Dispose();

			// Called last, after all event links have been cut, so no supervisor or button event
			// can reach a closed form.
			UseFulDisposeMethods.CloseAndDispose(this);

			#endregion

		}


		/// <summary>
		/// Draws onto the form's shared Graphics surface according to bProgramUpdateOnGoing. The
		/// prompt state draws the machine mode, the older-version heading at y 40 and the replace
		/// question at y 80. The update state draws the mode, the wait text at y 100 and the
		/// success text at y 300. All y values are scaled by AdjustToScreenSize.
		/// </summary>
		private void LabelSettings()
		{
			#region load/refresh controls...

			if (bProgramUpdateOnGoing)
			{
				// Clearing to black first keeps the wait texts from being drawn on top of the
				// prompt texts already on the surface.
				this.Graphics_ZalriViaForm.Clear(Color.Black);
			}

			if (!bProgramUpdateOnGoing)
			{
				#region Label: DescriptionsLabel...

				// This label is placed at the form's Location plus fixed offsets with no screen
				// scaling, while the text rectangles below go through AdjustToScreenSize.
				Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
					new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
					(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
					(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
	
				#endregion


				#region Label: TellWhatToDoLabel...

				Graphics_ZalriViaForm.DrawString(
					mainMenuForm.allTextStrings.ProgramSettings_OlderVersionFound,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
					mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
					40,
					mainMenuForm.graphicParameters.EntireScreenLabelWidth,
					mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
				
				#endregion


				#region Labels: Line1_Label, Line2_Label, Line3_Label...

				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_ReplaceWithOlderVersionText,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
					mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
					80,
					mainMenuForm.graphicParameters.EntireScreenLabelWidth,
					mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
				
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


				#region Label: WaitWhileUpdatingLabel...

				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_WaitWhileUpdatingProgramText,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
					mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
					100,
					mainMenuForm.graphicParameters.EntireScreenLabelWidth,
					mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

				#endregion


				#region Label: WhenUpdateSuccessfulLabel...

				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_WhenProgramUpdateSuccessfulText,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
					mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
					300,
					mainMenuForm.graphicParameters.EntireScreenLabelWidth,
					mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

				#endregion

				// Only the update branch invalidates the picture box, so the wait texts appear on
				// screen straight after the Yes press.
				PictureBox_ZalriViaForm.Invalidate();
			}

			#endregion

		}


		/// <summary>
		/// While the update runs, existing buttons are hidden and sent back. Otherwise they are
		/// shown and raised; if not yet in Controls, they are built by the main menu's button
		/// factory and their Pressed handler is attached.
		/// </summary>
		private void ButtonSettings()
		{
			#region load/refresh controls...

			if (bProgramUpdateOnGoing)
			{
				#region show/hide buttons...

				if (this.Controls.Contains(YesButton))
				{
					YesButton.Visible = false;
					YesButton.SendToBack();					
				}

				if (this.Controls.Contains(NoButton))
				{
					NoButton.Visible = false;
					NoButton.SendToBack();
				}

				#endregion
			}
			else
			{
				#region show/hide buttons...

				if (this.Controls.Contains(YesButton))
				{
					YesButton.Visible = true;
					YesButton.BringToFront();
				}
				else
				{
					// On the first call the field is null, so Contains returns false and this
					// branch builds the button and subscribes its handler.
					YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
					YesButton.Pressed += new EventHandler(YesButton_Pressed);
				}

				if (this.Controls.Contains(NoButton))
				{
					NoButton.Visible = true;
					NoButton.BringToFront();
				}
				else
				{
					NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
					NoButton.Pressed += new EventHandler(NoButton_Pressed);
				}

				#endregion
			}

			#endregion

		}


		/// <summary>
		/// The order matters. The form is disabled so it cannot be pressed again. UseFulIOMethods
		/// gets the executing assembly's version. The flag is set before the two settings methods
		/// redraw the waiting layout. Only then does the supervisor start the update search with
		/// true.
		/// </summary>
		private void YesButton_Pressed(object sender, EventArgs e)
		{
			#region disable this form, start replacing ZalriVia files...

			this.Enabled = false;
			
			UseFulIOMethods.KillProcessesAndStoreRightValuesOnUpdate(mainMenuForm, Assembly.GetExecutingAssembly().GetName().Version);

			bProgramUpdateOnGoing = true;
			
			ButtonSettings();
			
			LabelSettings();

			backupImportSupervisor.StartSearchForProgramUpdates(true);

			#endregion

		}


		/// <summary>
		/// Closes the update assistant on the supervisor's TCP port, opens a new
		/// PrepareProgramUpdateForm, then disposes this form.
		/// </summary>
		private void NoButton_Pressed(object sender, EventArgs e)
		{
			#region close ZalriVia Program Update Assistant, close this form, go to PrepareProgramUpdateForm...

			BackupImportMethods.CloseZalriViaProgramUpdateAssistant(backupImportSupervisor.GetTCPPortNumber);

			PrepareProgramUpdateForm prepareProgramUpdateForm = new PrepareProgramUpdateForm(mainMenuForm);

			prepareProgramUpdateForm.Visible = true;

			prepareProgramUpdateForm.Activate();

			this.DisposeAndClose();

			#endregion
		}


		/// <summary>
		/// Runs when the supervisor acknowledges the replace command. The mutex is created and
		/// given to the main menu form before that form disposes its serial port supervisor and
		/// closes.
		/// </summary>
		private void backupImportSupervisor_ReplaceZalriViaFilesCommandAcknowledged(object sender, EventArgs e)
		{
			#region set new mutux, close all serialPorts, send FormClosing event...

			ZalriViaMutex = new NamedMutex(true, sNameOfZalriViaMutex);
			mainMenuForm.SetMutex = ZalriViaMutex;
		    mainMenuForm.DisposeSerialPortSupervisor_AndCloseForm();

			#endregion

		}




		/// <summary>
		/// Same sequence as NoButton_Pressed, but the next form is InsertUSBStickForm. The enum
		/// value tells it which form opened it.
		/// </summary>
		private void backupImportSupervisor_NoAttachedUSBException(object sender, EventArgs e)
		{
			if (bDEBUG) 
				Console.WriteLine("\nbackupImportSupervisor_NoAttachedUSBException()");

			#region close ZalriVia Program Update Assistant, close this form, go to the InsertUSBStickForm...

			BackupImportMethods.CloseZalriViaProgramUpdateAssistant(backupImportSupervisor.GetTCPPortNumber);

			InsertUSBStickForm insertUSBStickForm = new Hardware.InsertUSBStickForm(mainMenuForm, enumInsertUSBStickFormCreatedBy.OlderZalriViaVersionFoundForm);

			insertUSBStickForm.Visible = true;
			
			insertUSBStickForm.Activate();

			this.DisposeAndClose();

			#endregion

		}


		/// <summary>
		/// Same sequence again; here invalid import files lead to NotValidImportFileForm.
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
			// OlderZalriViaVersionFoundForm
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "OlderZalriViaVersionFoundForm";
			this.Text = "OlderZalriViaVersionFoundForm";
			this.ResumeLayout(false);}
		#endregion

		#endregion



	}


}
