/*
 * Runs a documentation export on a thread-pool thread and shows its progress until the export
 * finishes. The constructor creates an ExportClass from the export settings, and
 * AddControlsAndCreateObjects queues its StartExport and starts a 100 ms timer. Each tick redraws
 * the background, the tracking line and a status text read from exportClass.statusForExport. When
 * the status is Finished, the tick handler is unhooked and the hidden OK button appears; OK opens
 * the list of all documentations and closes this form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.ExportAndImportForUSB;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.ZalriVia_DiggingModes.BasicClasses.DataLogging;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.DataBaseHandling;
using ZalriVia.MainMenu;
using ZalriVia.ZalriViaXmlMapInfo;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export
{
    class ShowExportingDocumentationForm : ZalriViaForm
    {
        ZalriViaProjectsValues.ToReturnTo toReturnTo;
        PictureBoxButton OKButton;
        String sProjectName;
        ExportDocSettings exportDocSettings;
        System.Windows.Forms.Timer timer;
        ExportClass exportClass;
        /// <summary>
        /// Text drawn on the current tick: the file name followed by a row of dots.
        /// </summary>
        String sToWriteWhenExporting = "";
        /// <summary>
        /// Dots appended on the next tick. The row starts at one dot and grows by one per tick
        /// until the line would pass 50 characters.
        /// </summary>
        String sToAddWhenExporting = ".";
        /// <summary>
        /// False while timer_Tick is drawing. A tick that finds it false skips drawing, and
        /// OKButton_Pressed waits for it to be true before closing.
        /// </summary>
        Boolean bFinishedDrawing = true;
        private System.ComponentModel.IContainer components;
        internal ShowExportingDocumentationForm(MainMenuForm mainMenuFormIncoming, String sProjectNameIncoming, ExportDocSettings exportDocSettingsIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            this.toReturnTo = toReturnToIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            // The exporter gets the same settings object that is kept in exportDocSettings.
            this.exportClass = new ExportClass(exportDocSettingsIncoming, this.mainMenuForm);
            this.exportDocSettings = exportDocSettingsIncoming;            
            this.sProjectName = sProjectNameIncoming;         
            this.AddControlsAndCreateObjects();
        }
        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.OKButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Navigation_OK); 
            this.OKButton.Pressed += new EventHandler(this.OKButton_Pressed);
            // Stays hidden until the export reports Finished, so the form cannot be left through
            // OK while the export is running.
            this.OKButton.Visible = false;
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            // StartExport runs off the UI thread, and the timer below polls its status instead of
            // being called back.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.exportClass.StartExport));   
            this.timer = new System.Windows.Forms.Timer();
            this.timer.Interval = 100;
            this.timer.Enabled = true;
            this.timer.Tick += new EventHandler(this.timer_Tick);          
        }
        private void OKButton_Pressed(object sender, EventArgs e)
        {  
            new ZalriVia.MainMenu.Settings.AllDocumenationsForm(this.mainMenuForm) { Visible = true }.Activate();
            // Spins until bFinishedDrawing is true again, so closing does not begin while a tick
            // is drawing.
            while (!this.bFinishedDrawing)
            {}
            this.DisposeAndClose();                                   
        }
        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.bFinishedDrawing)
            {
                this.bFinishedDrawing = false;
                this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
                this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
                switch (exportClass.statusForExport)
                {
                    case ExportClass.StatusForExport.Searching: this.mainMenuForm.gmc.drawStringMet.ErrorWindowText(mainMenuForm.allTextStrings.Project_Searching, this.Graphics_ZalriViaForm, this.mainMenuForm); break;
                    case ExportClass.StatusForExport.Exporting:
                        // Worked example: with a 5-character file name, the ticks show the name
                        // with 1, 2, up to 45 dots. At 46 dots the length would be 51, so the bare
                        // name is shown and the suffix resets to one dot, which makes a cycle of
                        // about 4.6 s at 100 ms. A name of 50 or more characters is shown bare on
                        // every tick.
                        this.sToWriteWhenExporting = this.exportClass.sFileNameExporting + this.sToAddWhenExporting;
                        if (this.sToWriteWhenExporting.Length > 50)
                        {
                            this.sToWriteWhenExporting = this.exportClass.sFileNameExporting;
                            this.sToAddWhenExporting = ".";
                        }
                        else
                        {
                            this.sToAddWhenExporting = this.sToAddWhenExporting + ".";
                        }
                        this.mainMenuForm.gmc.drawStringMet.ErrorWindowText(this.mainMenuForm.allTextStrings.Documentation_Exporting + ": " + this.sToWriteWhenExporting, this.Graphics_ZalriViaForm, this.mainMenuForm);                        
                        break;
                    case ExportClass.StatusForExport.Finished:
                        if (this.timer != null)
                        {
                            // Removing the handler stops later ticks from redrawing, so the done
                            // text and the OK button stay as drawn.
                            this.timer.Tick -= new EventHandler(this.timer_Tick);
                        }
                        this.mainMenuForm.gmc.drawStringMet.ErrorWindowText(this.mainMenuForm.allTextStrings.Documentation_Export + " " + this.mainMenuForm.allTextStrings.String_Done, this.Graphics_ZalriViaForm, this.mainMenuForm);
                        this.OKButton.Visible = true;
                        break;
                }
                // Refresh repaints the picture box so this tick's drawing becomes visible.
                this.PictureBox_ZalriViaForm.Refresh();
                this.bFinishedDrawing = true;
            }
        }
        internal override void DisposeAndClose()
        {
            if (this.timer != null)
            {
                this.timer.Tick -= new EventHandler(this.timer_Tick);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            // There is no null check here because OKButton is created in
            // AddControlsAndCreateObjects, which the constructor runs.
            this.OKButton.Pressed -= new EventHandler(this.OKButton_Pressed);
            UseFulDisposeMethods.Dispose(this.OKButton);             
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FirstPointTrenchBottomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);

        }
    }
}
