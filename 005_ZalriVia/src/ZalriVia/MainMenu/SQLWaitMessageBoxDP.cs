/*
 * Shows a wait dialog with a progress bar while other code reports through a ProgressWatcher that
 * this dialog creates and exposes. The constructor draws an empty bar, adds a cancel button,
 * subscribes to OperationFinished and starts a one-second timer. The first tick subscribes to
 * ProgressChanged, and every tick redraws. Progress events store their arguments and marshal
 * DrawToScreen onto the UI thread; DrawToScreen drops its subscription while it paints and takes
 * it back afterwards unless processing is over. Finishing, cancelling and closing all work through
 * processFinished, the timer and DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.MainMenu
{
    class SQLWaitMessageBoxDP : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Created in the constructor and reachable only through the ProgressWatcher property, so
        /// progress and the finish signal must be raised on this instance.
        /// </summary>
        ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher = null;

        PictureBoxButton cancelButton;

        /// <summary>
        /// Set by OperationFinished and FormClosed. Once it is true, DrawToScreen no longer
        /// re-attaches to ProgressChanged, and the PStepLogStep case stops the timer.
        /// </summary>
        bool processFinished = false;

        System.Windows.Forms.Timer timer;

        /// <summary>
        /// Holds the latest arguments received. DrawToScreen always paints from this field, not
        /// from the event that triggered it.
        /// </summary>
        ZalriViaIOMethods.ProgressbarHelper.ProgressWathcerEventArgs progressWathcherEventArgs;

        /// <summary>
        /// True while no redraw is running. DrawToScreen clears it for the length of a paint, which
        /// blocks re-entry and makes OperationFinished wait.
        /// </summary>
        bool drawingFinished = true;

        /// <summary>
        /// Ensures only the first timer tick attaches the ProgressChanged handler from outside
        /// DrawToScreen.
        /// </summary>
        bool hookedToProgress = false;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The timer is created in code rather than through components, so it needs its own
            // disposal here.
            if (disposing && (timer != null))
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FirstPointTrenchBottomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0F, 96.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);

        }

        internal ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher ProgressWatcher
        {
            get { return this.progressWatcher; }
        }

        internal SQLWaitMessageBoxDP(MainMenuForm mainMenuForm, Boolean progressInitial)
        {
            this.mainMenuForm = mainMenuForm;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this); 
            // Starting state is zero percent, empty text and the PStepLogStep type, so until a
            // ProgressBar event arrives DrawToScreen paints only the background.
            progressWathcherEventArgs = new ZalriViaIOMethods.ProgressbarHelper.ProgressWathcerEventArgs(0, 0, string.Empty, ZalriViaIOMethods.ProgressbarHelper.ProgressWathcerEventArgs.TypeOfSequenceEnum.PStepLogStep);
            progressWatcher = new ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher();
          

            // The percentage is divided by 100f to give a 0-to-1 fraction and is also printed as
            // text; for example, 45 becomes 0.45f and the label 45%.
            this.mainMenuForm.gmc.graphBitmapMet.DrawProgressBar(
               this.Graphics_ZalriViaForm,
               (progressWathcherEventArgs.PercentageDoneCurrentSequence) / 100f,
               this.mainMenuForm.allTextStrings.Project_Downloading,
                                            progressWathcherEventArgs.PercentageDoneCurrentSequence + "%",
                                            0,
                                            0,
                                            true,
                                            false);

            cancelButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            this.cancelButton.Click += new EventHandler(buttonDPCancel_Click);

            // Ticks every 1000 ms on the UI thread and drives redraws until a ProgressBar event
            // switches it off.
            this.timer = new System.Windows.Forms.Timer();
            this.timer.Interval = 1000;
            this.timer.Enabled = true;
            this.timer.Tick += new EventHandler(timer_Tick);
            this.FormClosed += new FormClosedEventHandler(SQLWaitMessageBoxDP_FormClosed);


            // Attached at once, unlike ProgressChanged, so a finish is seen even if it comes
            // before the first tick.
            progressWatcher.OperationFinished += new ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher.OperationFinishedDelegate(progressWatcher_OperationFinished);


        }

        private void progressWatcher_ProgressChanged(object sender, ZalriViaIOMethods.ProgressbarHelper.ProgressWathcerEventArgs e)
        {
            // Stored before the Invoke so the UI-thread redraw picks up these arguments.
            this.progressWathcherEventArgs = e;

            // Invoke is synchronous, so the reporting thread waits until the redraw is done.
            this.Invoke(new ThreadStart(delegate
            {
                DrawToScreen();
            }));
        }

        private void DrawToScreen()
        {
            if (drawingFinished)
            {

                // Removing an equal delegate detaches this handler, and does nothing if it is not
                // attached. Events raised during the paint are not delivered.
                this.progressWatcher.ProgressChanged -= new ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher.ProgressChangedDelegate(this.progressWatcher_ProgressChanged);
                drawingFinished = false;

                this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);



                switch (progressWathcherEventArgs.TypeOfSequence)
                {
                    case ZalriViaIOMethods.ProgressbarHelper.ProgressWathcerEventArgs.TypeOfSequenceEnum.PStepLogStep:



                        // In this mode the timer keeps driving redraws only while the process has
                        // not finished.
                        timer.Enabled = !processFinished;


                        break;

                    case ZalriViaIOMethods.ProgressbarHelper.ProgressWathcerEventArgs.TypeOfSequenceEnum.ProgressBar:

                        this.mainMenuForm.gmc.graphBitmapMet.DrawProgressBar(
                            this.Graphics_ZalriViaForm,
                            (progressWathcherEventArgs.PercentageDoneCurrentSequence) / 100f,
                            this.mainMenuForm.allTextStrings.Project_Downloading,
                                                         progressWathcherEventArgs.PercentageDoneCurrentSequence + "%",
                                                         0,
                                                         0,
                                                         true,
                                                         false);


                        // Progress events now drive the redraws, so the timer stops.
                        timer.Enabled = false;


                        break;
                }

                // Re-attaches only while work is still running; after finish or close the handler
                // stays detached.
                if (processFinished == false)
                    this.progressWatcher.ProgressChanged += new ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher.ProgressChangedDelegate(this.progressWatcher_ProgressChanged);
                // Forces an immediate repaint so the newly drawn bitmap shows at once.
                this.PictureBox_ZalriViaForm.Refresh();

                drawingFinished = true;
            }
        }
        private void progressWatcher_OperationFinished(object sender, ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs e)
        {
            processFinished = true;

            // wait for the drawingfinished

            while (drawingFinished == false)
            {
                // Polling every 100 ms means DialogResult is never set in the middle of a redraw.
                System.Threading.Thread.Sleep(100);
            }

            this.Invoke(new ThreadStart(delegate
            {
                // Setting DialogResult closes a form shown with ShowDialog. It is marshalled
                // through Invoke because control properties belong to the UI thread.
                this.DialogResult = DialogResult.OK;
            }));
        }

        void timer_Tick(object sender, EventArgs e)
        {
            if (this.hookedToProgress == false)
            {
                this.hookedToProgress = true;
                //Delayed start of drawing, to avoid messing up progress of data
                this.progressWatcher.ProgressChanged += new ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher.ProgressChangedDelegate(this.progressWatcher_ProgressChanged);
            }

            // Every tick redraws; if a paint is already running, DrawToScreen skips this one.
            this.DrawToScreen();

        }

        private void DrawInMiddle(Bitmap pictureToDraw, Size sizePictureToDrawOn, Graphics graphicsPictureToDrawOn)
        {
            // Centres the picture by halving the spare space. A 638-wide surface with a 200-wide
            // picture gives x = 219. An odd gap of 437 gives 218.5, which Math.Round rounds to the
            // even 218. A larger picture gives a negative offset and overhangs both edges equally.
            int x = (int)Math.Round(((sizePictureToDrawOn.Width - pictureToDraw.Width)) / 2.0d);
            int y = (int)Math.Round(((sizePictureToDrawOn.Height - pictureToDraw.Height)) / 2.0d);
            graphicsPictureToDrawOn.DrawImage(pictureToDraw, x, y);

        }

        private void buttonDPCancel_Click(object sender, EventArgs e)
        {
            // Closes a dialog shown with ShowDialog and reports Cancel to the caller; nothing here
            // stops the running work.
            this.DialogResult = DialogResult.Cancel;
        }

        private void SQLWaitMessageBoxDP_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Marks the work as over so a paint still in progress does not re-attach the handler,
            // then stops the timer and detaches.
            processFinished = true;
            timer.Enabled = false;
            this.progressWatcher.ProgressChanged -= new ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher.ProgressChangedDelegate(this.progressWatcher_ProgressChanged);
        }
    }
}
