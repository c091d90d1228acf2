/*
 * Asks whether an existing geoid should be replaced by the file picked in ImportGeoideFilesForm.
 * It keeps that list form, which the list disabled before opening this dialog, along with the
 * drive path, file name, file list and geoid name needed to start the import. Yes deletes the
 * existing geoid, opens ShowWhenImportingGeoideForm with the same arguments, and closes both the
 * list and this dialog. No brings the list back, enabled again, and closes only this dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Geoide;

namespace TorlaLin.Forms.Settings.Hardware.GeoideSettings.NewGeoideGrid
{
    public class OverwriteGeiodeYesNoForm : ZalriViaForm
    {
        private string sFileName;
        private string sUsbPath;
        private Controls.PictureBoxButton YesButton;
        private Controls.PictureBoxButton NoButton;
        /// <summary>
        /// List form that opened this dialog. This dialog decides whether that form closes or
        /// becomes usable again.
        /// </summary>
        private ImportGeoideFilesForm zalriViaForm;
        private string sGeoideName;
        private string[] saGeoideFilesOnUSB;
        private System.ComponentModel.IContainer components;


        public OverwriteGeiodeYesNoForm(MainMenuForm mainMenuFormIncoming, ImportGeoideFilesForm zalriViaFormIncoming, string sGeoideNameIncoming, string sUSBPathIncoming, string sFileNameIncoming, string[] saGeoideFilesOnUSBIncoming)
        {
            this.InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            zalriViaForm = zalriViaFormIncoming;
            sGeoideName = sGeoideNameIncoming;
            sFileName = sFileNameIncoming;
            sUsbPath = sUSBPathIncoming;
            this.saGeoideFilesOnUSB = saGeoideFilesOnUSBIncoming;

            AddControlsAndCreateObjects();
        }


        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The list added each file by its name without extension, so for "north.dat" the
            // prompt begins with "north", the same text as sGeoideName.
            mainMenuForm.gmc.drawStringMet.DrawYesNoText(Graphics_ZalriViaForm,
                System.IO.Path.GetFileNameWithoutExtension(sFileName) + " " + mainMenuForm.allTextStrings.Project_AlreadyExistOverWrite,
                mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithOutCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }


        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The existing geoid is deleted first, so its entry is gone before the import under
            // the same name is started.
            mainMenuForm.ex.DeleteGeoid(sGeoideName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

            new ShowWhenImportingGeoideForm(mainMenuForm, sUsbPath, sFileName, saGeoideFilesOnUSB, sGeoideName) { Visible = true }.Activate();
            // The import form is opened before the list form and this dialog are disposed.
            zalriViaForm.DisposeAndClose();
            DisposeAndClose();
        }


        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // Reverses the disable that the list applied when Use was pressed, so the list accepts
            // input again.
            zalriViaForm.Visible = true;
            zalriViaForm.Enabled = true;
            zalriViaForm.Activate();
            DisposeAndClose();
        }


        /// <summary>
        /// Both handlers are detached before the buttons are disposed. The list form is left to the
        /// Yes and No handlers.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }

            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OverwriteGeiodeYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "OverwriteGeiodeYesNoForm";
            this.Text = "OverwriteGeiodeYesNoForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
