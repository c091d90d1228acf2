/*
 * Shows a "reading file" message while the main menu's SetXMLMapInfo runs on a thread-pool thread,
 * then closes itself once that work has returned. AddControlsAndCreateObjects draws the first
 * frame, starts a one-second WinForms timer and queues ReadXMLFileNow. The worker sets bFinished
 * when its call returns. timer_Tick runs on the UI thread, adds a dot on each tick and calls
 * DisposeAndClose once it sees that flag. When the form is built with a next form, DisposeAndClose
 * makes that form visible, active and enabled before this one closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using ZalriVia.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;


namespace ZalriVia.MainMenu
{
    internal class SetXMLMapInfoForm : ZalriViaForm
    {
        /****************************************PRIVATE VARIABLES******************************************************/
        private string sTextToWrite;
        /// <summary>
        /// A WinForms timer raises Tick on the UI thread, so timer_Tick can draw on the form and
        /// close it without marshalling to another thread.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Starts true so the first tick draws. timer_Tick clears it while it draws, and the wait
        /// loop in DisposeAndClose spins until it is true again.
        /// </summary>
        private bool bFinishedDrawing = true;
        /// <summary>
        /// Written by the pool thread in ReadXMLFileNow and read only inside timer_Tick, after a
        /// frame has been drawn.
        /// </summary>
        private bool bFinished;
        private ZalriViaForm NextForm;
        /// <summary>
        /// Only the second constructor sets this flag and NextForm, so DisposeAndClose touches
        /// NextForm only when one was passed in.
        /// </summary>
        private bool bGoToNextFOrm;
        private System.ComponentModel.IContainer components;
        /****************************************CONSTRUCTOR******************************************************/
        //Open the form
        internal SetXMLMapInfoForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            // Must be assigned before AddControlsAndCreateObjects, because everything that method
            // draws is reached through mainMenuForm.
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }//internal SetXMLMapInfoForm(MainMenuForm mainMenuFormIncoming)
        /******************************NEW Constructor ONLY called after double measurements************/
        internal SetXMLMapInfoForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm digFormIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            // Stored before AddControlsAndCreateObjects starts the worker, so the form to reveal
            // is already in place when the close path runs.
            this.NextForm = digFormIncoming;
            this.bGoToNextFOrm = true;

            this.AddControlsAndCreateObjects();
        }
        /****************************************PUBLIC FUNCTIONS******************************************************/
        /******************************did not work with inheritence************************************************/
        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // The base message. Each tick appends one dot to it, and it is reset to this text when
            // the length limit is passed.
            this.sTextToWrite = this.mainMenuForm.allTextStrings.Project_ReadingFile;
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            this.mainMenuForm.gmc.drawStringMet.ErrorWindowText(sTextToWrite, this.Graphics_ZalriViaForm, this.mainMenuForm);
            // Pushes the first frame to the screen now, a full second before the first tick.
            this.PictureBox_ZalriViaForm.Refresh();
            //
            this.timer = new System.Windows.Forms.Timer();
            // 1000 ms per tick, so the dot trail grows by one character per second, and completion
            // is noticed up to one second after the worker finishes.
            this.timer.Interval = 1000;
            this.timer.Enabled = true;
            this.timer.Tick += new EventHandler(timer_Tick);

            this.BringToFront();

            // Queued last, after the Tick handler is attached, so the finish flag is always set
            // while a tick is there to observe it.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.ReadXMLFileNow));






        }
        /*******************************************EVENTS******************************************************/
        //###################################################################
        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.bFinishedDrawing)
            {
                this.bFinishedDrawing = false;
                this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

                this.sTextToWrite += ".";
                // For example, if the adjusted limit were 40 and the base text 35 characters long,
                // the sixth tick gives 41 characters. That tick repaints the background and starts
                // again from the base text.
                if (this.sTextToWrite.Length > SizeAndLocationClass.AdjustToScreenSize(50, true))
                {
                    this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
                    this.sTextToWrite = this.mainMenuForm.allTextStrings.Project_ReadingFile;
                }
                this.mainMenuForm.gmc.drawStringMet.ErrorWindowText(sTextToWrite, this.Graphics_ZalriViaForm, this.mainMenuForm);
                this.PictureBox_ZalriViaForm.Refresh();
                this.bFinishedDrawing = true;
                // Checked only after the frame is drawn and bFinishedDrawing is back to true, so
                // the wait loop in DisposeAndClose falls straight through when it is called from
                // here.
                if (this.bFinished == true)
                {
                    //ADDED IN 1.6.2 TRIED TO SAVE MEMORY
                    this.DisposeAndClose();
                }
            }//if (this.bFinishedDrawing == true)
        }


        internal void ReadXMLFileNow(Object stateInfo)
        {
            // Blocks this pool thread until SetXMLMapInfo returns, while the UI thread keeps
            // ticking and drawing.
            this.mainMenuForm.SetXMLMapInfo();
            this.bFinished = true;
        }

        //from mainMenu that just closed
        public override void DisposeAndClose()
        {
            if (this.timer != null)
            {
                // Detaching the handler stops any later tick from reaching timer_Tick again.
                this.timer.Tick -= new EventHandler(timer_Tick);
            }
            if (this.bGoToNextFOrm == true)
            {
                // The next form is made visible, activated and enabled before this form is closed
                // and disposed.
                this.NextForm.Visible = true;
                this.NextForm.Activate();
                this.NextForm.Enabled = true;
            }
            //ADDED the complete do while loop in 1.6.2
            do { } while (this.bFinishedDrawing == false);
            ///////////////////////////////////////////////
            //in order to make sure that timer loop has been finished]
            //ADDED IN 1.6.2 TRIED TO SAVE MEMORY
            if (this.timer != null)
            {
                this.timer.Tick -= new EventHandler(timer_Tick);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            // A caller that opened this form with ShowDialog receives OK.
            this.DialogResult = DialogResult.OK;
            UseFulDisposeMethods.CloseAndDispose(this);
        }//internal override void DisposeAndClose()
        /* Clean up any resources being used. */
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Sets layout only: a 638 by 455 client area, scaled by DPI. All visible content is drawn
        /// afterwards by AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
