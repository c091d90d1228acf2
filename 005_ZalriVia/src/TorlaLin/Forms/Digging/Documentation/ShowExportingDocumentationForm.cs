/*
 * Shows the progress of a documentation export that runs on a thread-pool thread. A 100 ms
 * WinForms timer polls ExportClass.statusForExport on the UI thread and redraws the background,
 * the header and a status line. When the status reaches Finished, the timer handler is removed and
 * an OK button appears. OK opens the documentation overview and closes this form.
 */
using ToReturnTo = TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo;
using ZalriVia;
using TorlaLin.Documentation;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export;
using static TorlaLin.HelpClasses.ZalriViaProjectsValues;

namespace TorlaLin.Forms.Digging.Documentation
{
    public class ShowExportingDocumentationForm : ZalriViaForm
    {
        /// <summary>
        /// It is created in the constructor before AddControlsAndCreateObjects runs, because that
        /// method queues its StartExport at once.
        /// </summary>
        private readonly ExportClass exportClass;
        private ExportDocSettings exportDocSettings;
        /// <summary>
        /// Starts true so the first tick draws. Each tick sets it to false for the duration of the
        /// redraw, so a redraw never starts inside another, and the OK handler can wait for it.
        /// </summary>
        private bool bFinishedDrawing = true;
        private PictureBoxButton OKButton;
        private string sProjectName;
        private System.Windows.Forms.Timer timer;
        private ToReturnTo toReturnTo;
        /// <summary>
        /// The trailing dots added to the file name; one more dot is added on every Exporting tick.
        /// </summary>
        private string sToAddWhenExporting = ".";
        private string sToWriteWhenExporting = string.Empty;

        private IContainer components = null;

        public ShowExportingDocumentationForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming,
            ExportDocSettings exportDocSettingsIncoming, ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            this.toReturnTo = toReturnToIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.exportClass = new ExportClass(exportDocSettingsIncoming, mainMenuForm);
            this.exportDocSettings = exportDocSettingsIncoming;
            this.sProjectName = sProjectNameIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += OKButton_Pressed;
            OKButton.Visible = false;

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // The export starts before the timer exists. The first tick can therefore already show
            // Searching, Exporting or Finished.
            ThreadPool.QueueUserWorkItem(exportClass.StartExport);

            timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Enabled = true;
            timer.Tick += timer_Tick;
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.AllDocumenationsForm AllDocumenationsForm =
                new ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.AllDocumenationsForm(mainMenuForm);
            AllDocumenationsForm.Visible = true;
            AllDocumenationsForm.Activate();

            // Waits until no redraw is in progress before the picture box and button are disposed.
            do { } while (!bFinishedDrawing);
            DisposeAndClose();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            //draw form, second time = false and only after that redraw form
            if (bFinishedDrawing)
            {
                bFinishedDrawing = false;
                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                    mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                switch (exportClass.statusForExport)
                {
                    case ExportClass.StatusForExport.Searching:
                        {
                            mainMenuForm.gmc.drawStringMet.ErrorWindowText(mainMenuForm.allTextStrings.Project_Searching, Graphics_ZalriViaForm, mainMenuForm);
                            break;
                        }
                    // Animates dots after the file name and starts over once the text passes 50
                    // characters. Example: for a 48-character name, the ticks show 49, then 50
                    // characters; the third tick reaches 51, shows the bare name and resets to one
                    // dot.
                    case ExportClass.StatusForExport.Exporting:
                        {
                            sToWriteWhenExporting = exportClass.sFileNameExporting + sToAddWhenExporting;
                            if (sToWriteWhenExporting.Length > 50)
                            {
                                sToWriteWhenExporting = exportClass.sFileNameExporting;
                                sToAddWhenExporting = ".";
                            }
                            else
                            {
                                sToAddWhenExporting = sToAddWhenExporting + ".";
                            }
                            mainMenuForm.gmc.drawStringMet.ErrorWindowText(mainMenuForm.allTextStrings.Documentation_Exporting + ": " + sToWriteWhenExporting, Graphics_ZalriViaForm, mainMenuForm);
                            break;
                        }
                    // Removing the Tick handler stops all further redraws, so the Done text and
                    // the OK button stay on screen. The timer itself remains enabled.
                    case ExportClass.StatusForExport.Finished:
                        {
                            if (timer != null)
                                timer.Tick -= timer_Tick;
                            mainMenuForm.gmc.drawStringMet.ErrorWindowText(mainMenuForm.allTextStrings.Documentation_Export + " " + mainMenuForm.allTextStrings.String_Done, Graphics_ZalriViaForm, mainMenuForm);
                            OKButton.Visible = true;
                            break;
                        }
                }
                PictureBox_ZalriViaForm.Refresh();
                bFinishedDrawing = true;
            }
        }

        /// <summary>
        /// Calls OKButton members without a null check, so it relies on AddControlsAndCreateObjects
        /// having created the button.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (timer != null)
                timer.Tick -= timer_Tick;
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            OKButton.Pressed -= OKButton_Pressed;
            UseFulDisposeMethods.Dispose(OKButton);

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
