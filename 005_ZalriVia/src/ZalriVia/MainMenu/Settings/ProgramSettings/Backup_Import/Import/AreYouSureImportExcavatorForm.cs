/*
 * Asks the user to confirm importing a machine backup, then acts on the answer. The constructor
 * stores the main menu form, the file description and the machine name. It then sets up the
 * window, wires the Yes and No buttons and draws the prompt texts onto the form's graphics. Yes
 * opens a SQL connection to the office database, fetches the backup bytes for the stored file
 * description, writes them into the program folder, shows a success and restart message and then
 * calls a warm reset. No reopens the machine entry form for the stored machine name and closes
 * this form, while any failure in the import path opens a general error form instead.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Data.SqlClient;

using ZalriVia.Business.Kinematics;
using BribeNia;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Import;
using ZalriViaIOMethods;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using ClassDefinitions;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using FileMethods = ZalriViaIOMethods.FileMethods;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Import
{
    /// <summary>
    /// mainMenuForm belongs to the ZalriViaForm base and must be set before
    /// AddControlsAndCreateObjects runs, since every setup step reads it.
    /// </summary>
    internal class AreYouSureImportExcavatorForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton YesButton;
        private TorlaLin.Controls.PictureBoxButton NoButton;
        /// <summary>
        /// Machine name handed back to EnterMachineForm when the user declines the import.
        /// </summary>
        string machineName;
        /// <summary>
        /// Backup file description; it is passed by ref to the download call, so that call can
        /// update it before its FileName is used for the output path.
        /// </summary>
        FileInfoClass fileInfo;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Order matters: InitializeComponent runs first, the fields are assigned next, and only
        /// then are the controls built, because ButtonSettings and LabelSettings read mainMenuForm.
        /// </summary>
        internal AreYouSureImportExcavatorForm(MainMenuForm mainMenuFormIncoming, FileInfoClass fileInfo, string machineName)
        {
            this.InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            this.machineName = machineName;
            this.fileInfo = fileInfo;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException the user is told, the form picture box and any created
                // buttons are released, a full collection runs, and the whole setup is called
                // again; this repeats for as long as the exception recurs.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                if (YesButton != null)
                {
                    YesButton.Dispose();
                }
                if (NoButton != null)
                {
                    NoButton.Dispose();
                }
                GC.Collect();
                // Waiting for finalizers after Collect lets the just-released objects finish
                // cleanup before setup is retried.
                GC.WaitForPendingFinalizers();
                string ex2 = ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Null checks let this run even when setup stopped before the buttons were created.
        /// </summary>
        public override void DisposeAndClose()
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
            // The shared helper does the final close and dispose of the form itself.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// The three texts are drawn straight onto the form's Graphics rather than added as label
        /// controls. The machine mode is placed at the tracking label offsets from the form
        /// location. The import question and the overwrite warning share a side offset and size but
        /// use different vertical positions, all scaled to the screen.
        /// </summary>
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_ImportYesNoText,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 0x50, mainMenuForm.graphicParameters.AreYouSureLabelWidth,
                    mainMenuForm.graphicParameters.AreYouSureLabelHeight))
                );
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_WarningCurrentSettingsWillBeOverwrittenText,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 350, mainMenuForm.graphicParameters.AreYouSureLabelWidth,
                    mainMenuForm.graphicParameters.AreYouSureLabelHeight))
                );
        }

        /// <summary>
        /// The buttons come prebuilt from the shared button helper; only the Pressed handlers are
        /// attached here, and DisposeAndClose removes them again.
        /// </summary>
        private void ButtonSettings()
        {
            // Yes Button:
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            // No Button:
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                // The using block closes the connection once the bytes are written, before the
                // dialog is shown.
                using (SqlConnection conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                {
                    conn.Open();
                    byte[] bytes = PositionSystemOperations.GetByteArrayBackUpFile(ref fileInfo, conn);
                    // The target path is the folder string and the file name joined by plain
                    // concatenation.
                    FileMethods.WriteAllBytes(PathsNeededForStartup.ZalriViaFolder + fileInfo.FileName, bytes);
                }

                MessageBoxDP messageBox = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_UpdateSuccesful + "\r\n" +
                    mainMenuForm.allTextStrings.ProgramSettings_RestartSystem, MessageBoxDP.Buttons.OK);
                // ShowDialog blocks until the user dismisses the message, so the reset starts only
                // afterwards.
                messageBox.ShowDialog();
                Reboot.WarmReset();
            }
            catch (Exception ex)
            {
                string ex2 = ex.ToString();
                // Any exception from connecting, downloading, writing or the message box ends up
                // here; this form stays open and the error form is shown over it.
                GeneralErrorForm generalError = new GeneralErrorForm(this, ErrorState.UnknownError);
                generalError.Visible = true;
                generalError.Activate();
            }
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            EnterMachineForm form = new EnterMachineForm(mainMenuForm, machineName, 0, false);
            form.Visible = true;
            form.Activate();
            // The new form is made visible before this one is closed, so a window stays on screen
            // throughout.
            DisposeAndClose();
        }

        /// <summary>
        /// Standard designer dispose: it releases the components container, then lets the base form
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout is 638 by 455 at 96 DPI; with AutoScaleMode set to Dpi it is scaled
        /// on screens with other densities.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AreYouSureImportExcavatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AreYouSureImportExcavatorForm";
            this.Text = "AreYouSureImportExcavatorForm";
            this.ResumeLayout(false);
        }
    }
}
