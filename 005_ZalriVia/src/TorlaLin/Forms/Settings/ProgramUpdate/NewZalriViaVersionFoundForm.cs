/*
 * Asks the operator whether to replace the running program with a newer version found on the USB
 * source, showing the current and new version and configuration side by side. The constructor
 * stores the caller's values and then builds a BackupImportSupervisor, subscribes to its three
 * events, and draws the buttons and labels. Pressing Yes sets bProgramUpdateOnGoing and starts the
 * update search. That flag switches ButtonSettings and LabelSettings from the question layout to
 * the wait layout. The supervisor's events then decide what follows: its handshake hands a named
 * mutex to the main menu and closes it, while a missing USB stick or invalid files opens a
 * matching error form. Pressing No returns to PrepareProgramUpdateForm.
 */
using ZalriVia;
using TorlaLin.Backup;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using System;
using System.Windows.Forms;

namespace TorlaLin.Forms.Settings.ProgramUpdate
{
	/// <summary>
	/// <para>
	/// Description:
	/// </para>
	/// <para>
	/// This is the first form that appears after ZalriVia is ready to be updated form a valid USB source that in the first stage
	/// contained software for a possible program update. This form informs the ZalriVia operator that a new ZalriVia program version
	/// is present on the USB source and asks, whether this new program should be replaced with the current one.
	/// </para>
	/// 
	/// @class NewZalriViaVersionFoundForm
	/// @ingroup TorlaLin_InterfaceLayer
	/// </summary>
	public class NewZalriViaVersionFoundForm : ZalriViaForm
	{
        #region Private members

        /// <summary>
        /// When true, the no-USB handler writes a trace line to the console; nothing in this class
        /// assigns it.
        /// </summary>
        private bool bDEBUG;
        
        /// <summary>
        /// Filled by GetAssemblyVersion during the first LabelSettings call. YesButton_Pressed
        /// later reads its version, so that call must have run before Yes can be pressed.
        /// </summary>
        private System.Reflection.Assembly assem;

        /// <summary>
        /// Created on demand by ButtonSettings through the main menu's button factory, and hidden
        /// once the update is under way.
        /// </summary>
        private PictureBoxButton YesButton;
		
        /// <summary>
        /// Obtained and handled the same way as YesButton, but from the factory's cross-marked
        /// variant.
        /// </summary>
        private PictureBoxButton NoButton;

        /// <summary>
        /// Created in AddControlsAndCreateObjects. Its three subscribed events are the only way the
        /// update search reports back to this form.
        /// </summary>
        private Backup_Import.BackupImportSupervisor backupImportSupervisor;
        
        /// <summary>
        /// Version text supplied by the caller and drawn in the value column of the "new version"
        /// row.
        /// </summary>
        private string sNewProgramVersion = "";

		/// <summary>
		/// Configuration string supplied by the caller, converted for display the same way as the
		/// current configuration.
		/// </summary>
		private string sNewProgramConfiguration = "";

		/// <summary>
		/// Stays false until Yes is pressed. Both ButtonSettings and LabelSettings branch on it, so
		/// it must be set before either is called again.
		/// </summary>
		private bool bProgramUpdateOnGoing;
		
		/// <summary>
		/// Created in the handshake handler, with initial ownership requested, and then handed to
		/// the main menu.
		/// </summary>
		private OpenNETCF.Threading.NamedMutex ZalriViaMutex;
		
		/// <summary>
		/// Name supplied by the caller and used only when the mutex is created after the handshake.
		/// </summary>
		private string sNameOfZalriViaMutex;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Public constructors and destructors

		/// <summary>
		/// InitializeComponent runs first so the form has its size and scaling. The fields are
		/// assigned before AddControlsAndCreateObjects because that method uses mainMenuForm and
		/// draws the new version and configuration strings.
		/// </summary>
		public NewZalriViaVersionFoundForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sNewProgramVersionIncoming,
                                            string sNewProgramConfigurationIncoming, string sNameOfZalriViaMutexIncoming)
		{
			InitializeComponent();
            this.mainMenuForm                                           = mainMenuFormIncoming;			
            this.sNewProgramVersion                                     = sNewProgramVersionIncoming;
			this.sNewProgramConfiguration                               = sNewProgramConfigurationIncoming;
			this.sNameOfZalriViaMutex                                   = sNameOfZalriViaMutexIncoming;

            AddControlsAndCreateObjects();
		}
	
		#endregion
		
		/// <summary>
		/// Builds the supervisor, hooks its events and lays out the form. On OutOfMemoryException
		/// it disposes what was built, forces a collection and calls itself again, so each further
		/// OutOfMemoryException repeats the cleanup and retry.
		/// </summary>
		public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.backupImportSupervisor 			                = new Backup_Import.BackupImportSupervisor(mainMenuForm); 
                // All three handlers are attached before any button exists, because the search
                // started by Yes reports only through these events.
                this.backupImportSupervisor.NoAttachedUSBException      += new Backup_Import.BackupImportSupervisor.NoAttachedUSBExceptionEventHandler(this.backupImportSupervisor_NoAttachedUSBException);
		 		this.backupImportSupervisor.ImportFilesNotValidException+= new Backup_Import.BackupImportSupervisor.ImportFilesNotValidExceptionEventHandler(this.backupImportSupervisor_ImportFilesNotValidException);
		 		this.backupImportSupervisor.ReplaceZalriViaFilesCommandAcknowledged	+= new Backup_Import.BackupImportSupervisor.ReplaceZalriViaFilesCommandAcknowledgedEventHandler(this.backupImportSupervisor_ReplaceZalriViaFilesCommandAcknowledged);
				                                                        
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                this.ButtonSettings();
                this.LabelSettings();
            }
            catch (System.OutOfMemoryException outOfMemEx)
            {
                // Both messages are shown before anything is disposed, so the second reports
                // memory use prior to the cleanup.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                
                // The picture box and any existing buttons are released so the retry can allocate
                // them again.
                this.PictureBox_ZalriViaForm.Dispose();
                
				if(YesButton != null)
				{
					YesButton.Dispose();					
				}
				
                if(NoButton != null)
				{
					NoButton.Dispose();
				}				
                
                // WaitForPendingFinalizers follows Collect so finalizers of the released objects
                // have run before the retry allocates again.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                
                outOfMemEx.ToString();
                // Re-entering rebuilds the supervisor and subscribes its events again on a new
                // instance.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Release the resources on exit and dispose screen previously allocated.
        /// </summary>
        public override void DisposeAndClose()
        {
            if(PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if(YesButton != null)
            {
                YesButton.Dispose();
            }

            if(NoButton != null)
            {
                NoButton.Dispose();
            }

            if(this.backupImportSupervisor != null)
            {
                // Removal works with a fresh delegate because delegates compare equal when they
                // have the same target and method.
                this.backupImportSupervisor.NoAttachedUSBException 									-= new Backup_Import.BackupImportSupervisor.NoAttachedUSBExceptionEventHandler(this.backupImportSupervisor_NoAttachedUSBException);
            }
            
            if(this.backupImportSupervisor != null)
            {
                this.backupImportSupervisor.ImportFilesNotValidException							-= new Backup_Import.BackupImportSupervisor.ImportFilesNotValidExceptionEventHandler(this.backupImportSupervisor_ImportFilesNotValidException);
            }

			if(this.backupImportSupervisor != null)
			{
				this.backupImportSupervisor.ReplaceZalriViaFilesCommandAcknowledged               	-= new Backup_Import.BackupImportSupervisor.ReplaceZalriViaFilesCommandAcknowledgedEventHandler(this.backupImportSupervisor_ReplaceZalriViaFilesCommandAcknowledged);     
			}
			
			// The buttons' Pressed handlers are removed only after the supervisor handlers, and
			// each removal is guarded by its own null check, since a button may never have been
			// created.
			if(YesButton != null)
			{
				YesButton.Pressed -= new System.EventHandler(this.YesButton_Pressed);
			}
			
			if(NoButton != null)
			{
				NoButton.Pressed -= new System.EventHandler(this.NoButton_Pressed);
			}
			
			if(PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if(YesButton != null)
			{
				YesButton.Dispose();
			}

			if(NoButton != null)
			{
				NoButton.Dispose();
			}
					     
            // Runs last because the steps above still need this form's fields and controls.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

        #region Private methods

        private string GetAssemblyVersion()
        {
            try
            {
                this.assem = System.Reflection.Assembly.GetExecutingAssembly();
                return this.assem.GetName().Version.ToString();
            }
            catch
            {
                return "";
            }
        }
		
        /// <summary>
        /// Draws directly on the form's Graphics with one of two layouts chosen by
        /// bProgramUpdateOnGoing. The question layout has labels at the side distance and values at
        /// x = 200, on rows at y = 40, 80, 145 and 175. The wait layout has text at y = 100 and
        /// 300. All rectangles are scaled by AdjustToScreenSize.
        /// </summary>
        private void LabelSettings()
        {
			// In the wait layout the background picture is painted first, onto the same Graphics,
			// before the wait messages are drawn.
			if(bProgramUpdateOnGoing == true)
			{
                this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
			}
			
			if(bProgramUpdateOnGoing == false)
			{
                // The mode line is placed relative to the form's Location plus the tracking-label
                // offsets, unscaled, whereas the other lines use scaled rectangles.
                this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
                                                                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
                                                                            new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
                                                                            (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), 
                                                                            (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

                // The headline and the question use fonts scaled by AdjustToScreenSize. The four
                // version lines below use the unscaled 12-point font.
                this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.ProgramSettings_NewVersionFound, 
                                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), 
                                                                                       new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
                                                                                                                                                                              40,
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight))); 

                this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.ProgramSettings_ReplaceWithNewVersionText, 
                                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
                                                                                       new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
                                                                                                                                                                              80, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

                // The label column starts at TellWhatToDoLabelDistanceFromSide, and its value sits
                // in the second column at x = 200 on the same y = 145 row.
                this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.ProgramSettings_CurrentVersion + ":", 
                                                                                       FontClass.Font_Regular_12f, 
                                                                                       new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
                                                                                                                                                                              145, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
                
                this.Graphics_ZalriViaForm.DrawString(GetAssemblyVersion() + ", " + MainMenu.MainMenuForm.ProgramConfigurationToDisplay(Convert.ToString(enumPROGRAM_CONFIGURATION.RELEASE)), 
                                                                                       FontClass.Font_Regular_12f, 
                                                                                       new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(200, 
                                                                                                                                                                              145, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

                this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.ProgramSettings_NewVersion + ":", 
                                                                                       FontClass.Font_Regular_12f, 
                                                                                       new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
                                                                                                                                                                              175, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
                
                // Both rows go through ProgramConfigurationToDisplay, so the current and new
                // values appear in the same format for comparison.
                this.Graphics_ZalriViaForm.DrawString(this.sNewProgramVersion + ", " + MainMenu.MainMenuForm.ProgramConfigurationToDisplay(this.sNewProgramConfiguration),
                                                                                       FontClass.Font_Regular_12f, 
                                                                                       new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(200, 
                                                                                                                                                                              175, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
			}
            else
			{
                this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
                                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
                                                                            new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
                                                                            (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), 
                                                                            (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

                // Shown after Yes, with both wait lines in the scaled 20-point font.
                this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.ProgramSettings_WaitWhileUpdatingProgramText, 
                                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), 
                                                                                       new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
                                                                                                                                                                              100, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

                this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.ProgramSettings_WhenProgramUpdateSuccessfulText, 
                                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), 
                                                                                       new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
                                                                                                                                                                              300, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, 
                                                                                                                                                                              this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

                // Only the wait layout invalidates the picture box, requesting a repaint after the
                // background and new text have been drawn.
                this.PictureBox_ZalriViaForm.Invalidate();   
			}
        }

        /// <summary>
        /// Shows or hides the two buttons according to bProgramUpdateOnGoing. When a button is not
        /// among the form's controls, the question layout obtains a new one from the factory and
        /// subscribes its Pressed handler. Subscribing only at creation keeps a button from firing
        /// its handler twice when this method runs again. The wait layout only hides buttons that
        /// are already present and never creates one.
        /// </summary>
        private void ButtonSettings()
        {
			if(bProgramUpdateOnGoing == true)
			{
				if(this.Controls.Contains(YesButton) == true)
				{
					YesButton.Visible = false;
					YesButton.SendToBack();
				}
					
				if(this.Controls.Contains(NoButton) == true)
				{
					NoButton.Visible = false;
					NoButton.SendToBack();
				}
			}
			else
			{
				if(this.Controls.Contains(YesButton) == true)
				{
					YesButton.Visible = true;
					YesButton.BringToFront();
				}
				else
				{
                    YesButton = this.mainMenuForm.gmc.buttonMet.GetYesButton(this.mainMenuForm, this);
                    YesButton.Pressed += new EventHandler(this.YesButton_Pressed);
				}
					
				if(this.Controls.Contains(NoButton) == true)
				{
					NoButton.Visible = true;
					NoButton.BringToFront();
				}
				else
				{
                    NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(this.mainMenuForm, this);
                    NoButton.Pressed += new EventHandler(this.NoButton_Pressed);
				}					
			}
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first so further presses cannot start the update a second time
            // while it is being prepared.
            this.Enabled = false;
            
            // The current version comes from assem, which GetAssemblyVersion filled when the
            // question layout was drawn.
            UseFulIOMethods.KillProcessesAndStoreRightValuesOnUpdate(this.mainMenuForm, this.assem.GetName().Version);
            
            // The flag is set before ButtonSettings and LabelSettings so they hide the buttons and
            // draw the wait layout.
            bProgramUpdateOnGoing = true;
            ButtonSettings();
            LabelSettings();
            // Called last. The result arrives through the three supervisor events, which open the
            // next form or close the program.
            this.backupImportSupervisor.StartSearchForProgramUpdates(true);
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // The assistant is closed on the supervisor's TCP port before this form and its
            // supervisor are released. The preparation form is then shown before DisposeAndClose,
            // so a form stays on screen throughout.
            Backup.BackupImportMethods.CloseZalriViaProgramUpdateAssistant(this.backupImportSupervisor.GetTCPPortNumber);
            PrepareProgramUpdateForm prepareProgramUpdateForm = new PrepareProgramUpdateForm(this.mainMenuForm);
            prepareProgramUpdateForm.Visible = true;
            prepareProgramUpdateForm.Activate();
            DisposeAndClose(); //examine before changing!
        }
        
		/// <summary>
        /// This is the handshake event handler.
        /// </summary>
        private void backupImportSupervisor_ReplaceZalriViaFilesCommandAcknowledged(object sender, System.EventArgs e)
		{
			// The first argument requests initial ownership of the mutex under the caller-supplied
			// name. The mutex is passed to the main menu before the main menu shuts down its
			// serial port supervisor and closes.
			this.ZalriViaMutex = new OpenNETCF.Threading.NamedMutex(true, sNameOfZalriViaMutex);
            this.mainMenuForm.SetMutex = this.ZalriViaMutex;
            this.mainMenuForm.DisposeSerialPortSupervisor_AndCloseForm();
		}
		
		private void backupImportSupervisor_NoAttachedUSBException(object sender, System.EventArgs e)
        {
			if(bDEBUG)
			{
				// The leading newline separates this trace from earlier console output.
				System.Console.WriteLine("\nbackupImportSupervisor_NoAttachedUSBException()");
			}
			
            Backup.BackupImportMethods.CloseZalriViaProgramUpdateAssistant(this.backupImportSupervisor.GetTCPPortNumber);
            // The enum argument tells InsertUSBStickForm that it was opened from this form.
            Hardware.InsertUSBStickForm insertUSBStick = new Hardware.InsertUSBStickForm(this.mainMenuForm, ZalriVia.MainMenu.Settings.ProgramSettings.enumInsertUSBStickFormCreatedBy.NewZalriViaVersionFoundForm);
            insertUSBStick.Visible = true;
            insertUSBStick.Activate();
            DisposeAndClose(); //examine before changing!
        }

		private void backupImportSupervisor_ImportFilesNotValidException(object sender, System.EventArgs e)
        {
            // Follows the same order as the no-USB path: close the assistant, show the error form,
            // then dispose this form.
            Backup.BackupImportMethods.CloseZalriViaProgramUpdateAssistant(this.backupImportSupervisor.GetTCPPortNumber);
    		TorlaLin.Forms.Settings.Backup_Import.Import.NotValidImportFileForm notValidImportFileForm = new TorlaLin.Forms.Settings.Backup_Import.Import.NotValidImportFileForm(this.mainMenuForm);
            notValidImportFileForm.Visible = true;
            notValidImportFileForm.Activate();
            DisposeAndClose(); //examine before changing!
        }
        #endregion

        #region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is null in this class because InitializeComponent adds no designer
			// components, so in practice only the base disposal runs.
			if(disposing && (components != null))
			{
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
			// NewZalriViaVersionFoundForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "NewZalriViaVersionFoundForm";
			this.Text = "NewZalriViaVersionFoundForm";
			this.ResumeLayout(false);
		}

        #endregion
    }
}
