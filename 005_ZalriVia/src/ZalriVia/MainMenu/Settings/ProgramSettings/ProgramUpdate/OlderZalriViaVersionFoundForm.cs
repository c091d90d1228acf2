/*
 * Offers to replace the running program with an older version and drives that replacement through
 * a BackupImportSupervisor. AddControlsAndCreateObjects creates the supervisor, subscribes to its
 * three events and builds the Yes/No screen. Yes marks an update as ongoing, so ButtonSettings
 * hides the buttons and LabelSettings draws a wait message, and then starts the supervisor's
 * search. No closes the update assistant on the supervisor's TCP port and returns to a new
 * PrepareProgramUpdateForm. The supervisor's events either take the named mutex and close the main
 * form, or close the assistant and switch to another form.
 */
using System;
using System.Drawing;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Import;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethods;
using System.Reflection;
using System.Windows.Forms;
using OpenNETCF;
using OpenNETCF.Threading;
using ZalriVia.GraphicClasses;
using ZalriVia.Properties;
using ZalriVia.MainMenu.Settings.ProgramSettings;
namespace ZalriVia.MainMenu.Settings.ProgramSettings.ProgramUpdate
{
    internal class OlderZalriViaVersionFoundForm : ZalriViaForm
    {
        /// <summary>
        /// When true, the missing-USB handler writes a trace line to the console.
        /// </summary>
        private bool bDEBUG = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region ButtonDeclarations
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        #endregion
        /// <summary>
        /// Created anew on every run of AddControlsAndCreateObjects, and its TCP port number is
        /// what each exit path passes to CloseZalriViaProgramUpdateAssistant.
        /// </summary>
        private BackupImportSupervisor backupImportSupervisor;
        /// <summary>
        /// The single switch read by ButtonSettings and LabelSettings: false shows the question
        /// with Yes and No, and true hides both buttons and shows the wait text. Only
        /// YesButton_Pressed sets it, and nothing in this form sets it back to false.
        /// </summary>
        private bool bProgramUpdateOnGoing=false;
        /// <summary>
        /// Assigned only when the supervisor acknowledges the replace command, and then also stored
        /// on the main menu form through GetSetMutex.
        /// </summary>
        private NamedMutex ZalriViaMutex;
        /// <summary>
        /// Supplied by the creator of this form and used unchanged as the name of the NamedMutex.
        /// </summary>
        private string sNameOfZalriViaMutex;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call passes disposing as true, so components is released
            // only then, and base.Dispose runs in both cases.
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "OlderZalriViaVersionFoundForm";
            this.Text = "OlderZalriViaVersionFoundForm";
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Both arguments are stored before AddControlsAndCreateObjects runs: mainMenuForm is read
        /// there at once, and the mutex name is needed later by the acknowledge handler.
        /// </summary>
        internal OlderZalriViaVersionFoundForm(MainMenuForm mainMenuFormIncoming, string sNameOfZalriViaMutexIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sNameOfZalriViaMutex = sNameOfZalriViaMutexIncoming;
            AddControlsAndCreateObjects();
        }
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The supervisor and its three subscriptions are set up before the buttons, so
                // they exist before any press can reach YesButton_Pressed or NoButton_Pressed.
                backupImportSupervisor = new BackupImportSupervisor(mainMenuForm);
                backupImportSupervisor.NoAttachedUSBException += new BackupImportSupervisor.NoAttachedUSBExceptionEventHandler(backupImportSupervisor_NoAttachedUSBException);
                backupImportSupervisor.ImportFilesNotValidException += new BackupImportSupervisor.ImportFilesNotValidExceptionEventHandler(backupImportSupervisor_ImportFilesNotValidException);
                backupImportSupervisor.ReplaceZalriViaFilesCommandAcknowledged += new BackupImportSupervisor.ReplaceZalriViaFilesCommandAcknowledgedEventHandler(backupImportSupervisor_ReplaceZalriViaFilesCommandAcknowledged);
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // With bProgramUpdateOnGoing still false, ButtonSettings creates Yes and No and
                // LabelSettings draws the question.
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                // Besides showing the two messages and releasing the picture box, this path
                // disposes any Yes or No button already built, collects garbage and calls the
                // method again. The retry constructs a new BackupImportSupervisor and subscribes
                // to it, and a repeated failure loops through the same path.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (YesButton != null)
                {
                    YesButton.Dispose();
                }
                if (NoButton != null)
                {
                    NoButton.Dispose();
                }
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }
            // Detaching the supervisor's three events stops it from calling back into this form
            // once the form is closed.
            if (backupImportSupervisor != null)
            {
                backupImportSupervisor.NoAttachedUSBException -= new BackupImportSupervisor.NoAttachedUSBExceptionEventHandler(backupImportSupervisor_NoAttachedUSBException);
            }
            if (backupImportSupervisor != null)
            {
                backupImportSupervisor.ImportFilesNotValidException -= new BackupImportSupervisor.ImportFilesNotValidExceptionEventHandler(backupImportSupervisor_ImportFilesNotValidException);
            }
            if (backupImportSupervisor != null)
            {
                backupImportSupervisor.ReplaceZalriViaFilesCommandAcknowledged -= new BackupImportSupervisor.ReplaceZalriViaFilesCommandAcknowledgedEventHandler(backupImportSupervisor_ReplaceZalriViaFilesCommandAcknowledged);
            }
            // Removal with a new delegate matches the one added earlier because delegate equality
            // compares target and method.
            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }
            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // The flag is checked twice: when an update is ongoing the graphics are first cleared
            // to black, and then the if/else below chooses which text to draw.
            if (bProgramUpdateOnGoing == true)
            {
                Graphics_ZalriViaForm.Clear(Color.Black);
            }
            if (bProgramUpdateOnGoing == false)
            {
                // Question layout in design units before scaling: the mode text at the form
                // location plus the tracking offsets, the heading at y 40 and the explanation at y
                // 80.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_OlderVersionFound,
                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                   new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                                                                                (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                40F,
                                                                                mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_ReplaceWithOlderVersionText,
                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                   new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                                                                                (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                80F,
                                                                                mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            }
            else
            {
                // Wait layout: the same mode text, the wait message at y 100 and the text about a
                // successful update at y 300, both in Font_Regular_20f.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_WaitWhileUpdatingProgramText,
                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                   new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                                                                                (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                100F,
                                                                                mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_WhenProgramUpdateSuccessfulText,
                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                   new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                                                                                (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                300F,
                                                                                mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                // Only this branch invalidates the picture box, so it is marked for repaint after
                // being cleared and redrawn while the form is already disabled.
                PictureBox_ZalriViaForm.Invalidate();
            }
        }
        private void ButtonSettings()
        {
            // While an update runs, only buttons already in Controls are hidden and sent back, so
            // this branch never creates a button.
            if (bProgramUpdateOnGoing == true)
            {
                if (this.Controls.Contains(YesButton) == true)
                {
                    this.YesButton.Visible = false;
                    this.YesButton.SendToBack();
                }
                if (this.Controls.Contains(NoButton) == true)
                {
                    this.NoButton.Visible = false;
                    this.NoButton.SendToBack();
                }
            }
            else
            {
                // An existing button is made visible and brought to the front. A button not found
                // in Controls is requested from buttonMet and gets its Pressed handler, so each
                // newly created button is wired once.
                if (this.Controls.Contains(YesButton) == true)
                {
                    this.YesButton.Visible = true;
                    this.YesButton.BringToFront();
                }
                else
                {
                    YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
                    YesButton.Pressed += new EventHandler(YesButton_Pressed);
                }
                if (this.Controls.Contains(NoButton) == true)
                {
                    this.NoButton.Visible = true;
                    this.NoButton.BringToFront();
                }
                else
                {
                    NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
                    NoButton.Pressed += new EventHandler(NoButton_Pressed);
                }
            }
        }
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first so it takes no further input.
            // KillProcessesAndStoreRightValuesOnUpdate receives the version of the running
            // assembly. Only after that is the flag set, so ButtonSettings and LabelSettings
            // switch to the wait screen before the supervisor's search starts.
            this.Enabled = false;
            UseFulIOMethods.KillProcessesAndStoreRightValuesOnUpdate(mainMenuForm, Assembly.GetExecutingAssembly().GetName().Version);
            bProgramUpdateOnGoing = true;
            ButtonSettings();
            LabelSettings();
            backupImportSupervisor.StartSearchForProgramUpdates(true);
        }
        private void NoButton_Pressed(object sender, EventArgs e)
        {            
            // The assistant is closed on the supervisor's TCP port before the next form opens, and
            // the same step begins both error handlers below.
            BackupImportMethods.CloseZalriViaProgramUpdateAssistant(backupImportSupervisor.GetTCPPortNumber);            
            PrepareProgramUpdateForm prepareProgramUpdateForm = new PrepareProgramUpdateForm(mainMenuForm);
            prepareProgramUpdateForm.Visible = true;
            prepareProgramUpdateForm.Activate();
            DisposeAndClose();
        }
        private void backupImportSupervisor_ReplaceZalriViaFilesCommandAcknowledged(object sender, EventArgs e)
        {                     
           // Asks for initial ownership of the named mutex under the name given to the
           // constructor. The mutex is handed to the main menu form before that form disposes its
           // serial port supervisor and closes.
           ZalriViaMutex = new NamedMutex(true, this.sNameOfZalriViaMutex);
           mainMenuForm.GetSetMutex = ZalriViaMutex;
           mainMenuForm.DisposeSerialPortSupervisor_AndCloseForm();
        }
        private void backupImportSupervisor_NoAttachedUSBException(object sender, EventArgs e)
        {
            if (bDEBUG == true)
            {
                Console.WriteLine("\nbackupImportSupervisor_NoAttachedUSBException()");
            }
            BackupImportMethods.CloseZalriViaProgramUpdateAssistant(backupImportSupervisor.GetTCPPortNumber);
            // Passes OlderZalriViaVersionFoundForm as the enumInsertUSBStickFormCreatedBy value,
            // then this form is disposed and closed.
            InsertUSBStickForm insertUSBStickForm = new InsertUSBStickForm(mainMenuForm, enumInsertUSBStickFormCreatedBy.OlderZalriViaVersionFoundForm);
            insertUSBStickForm.Visible = true;
            insertUSBStickForm.Activate();
            DisposeAndClose();
        }
        private void backupImportSupervisor_ImportFilesNotValidException(object sender, EventArgs e)
        {
            BackupImportMethods.CloseZalriViaProgramUpdateAssistant(backupImportSupervisor.GetTCPPortNumber);
            // Invalid import files lead to NotValidImportFileForm, and unlike the No path, no
            // PrepareProgramUpdateForm is opened.
            NotValidImportFileForm notValidImportFileForm = new NotValidImportFileForm(mainMenuForm);
            notValidImportFileForm.Visible = true;
            notValidImportFileForm.Activate();
            DisposeAndClose();
        }        
    }
}
