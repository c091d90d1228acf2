using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CalriLio;

namespace ZalriVia.GraphicClasses
{
    /// <summary>
    /// Base class for all forms which also add overrideable virtual methods for passing data.
    /// </summary>
    internal class ZalriViaForm : System.Windows.Forms.Form
    {
        #region variables

        #region graphic elements
        internal MainMenuForm mainMenuForm;
        internal bool bArticBoomOnExcavator;
        internal PictureBox PictureBox_ZalriViaForm;
        internal Bitmap Bitmap_ZalriViaForm;
        // The graphics object that allows us to access the bitmap objects and paint onto them.
        internal Graphics Graphics_ZalriViaForm;
        string sToWrite = "";
        // When waiting for a result this is false.  It becomes true once the wait has stopped.
        internal bool bWaitStopped;
        bool bStopWait;
        bool bSuccesStop;
        #endregion
        #endregion
        #region constructors
        /// <summary>
        /// Constructs a base form for all forms that follow on and keeps the main menu form.
        /// </summary>
        internal ZalriViaForm(MainMenuForm mainMenuFormIncoming)
        {
            this.mainMenuForm = mainMenuFormIncoming;
        }
        internal void PollJoySticks()
        {
        }

        /// <summary>
        /// The ZalriVia joy stick is funny in that we cannot have control over the max and min values because it is not recognized, so this
        /// takes care of the issue that there might be a dead band just due to internal friction or spring effects.
        /// </summary>
        /// <param name="iAxisIncoming">The incoming axis here is assumed to be in range 0-65535 with a center of 32767.</param>
        float ReturnWithDeadBand(int iAxisIncoming)
        {
            // Shifts the axis so the center reads zero, e.g. 0 gives -32767, 32767 gives 0 and
            // 65535 gives 32768.
            float fToReturn = (float)iAxisIncoming - 32767f;
            // Anything within 4000 of center counts as resting, so a raw value of 35000 (offset
            // 2233) returns 0.
            if (Math.Abs(fToReturn) < 4000)
            {
                fToReturn = 0;
            }
            // The result runs from -1 to about 1.00003 at 65535, and readings that pass the dead
            // band start near ±0.122 rather than growing from zero.
            return fToReturn / 32767f;
        }

        /// <summary>
        /// Constructs a base form and hides the cursor.
        /// </summary>
        internal ZalriViaForm()
        {
            // The cursor is hidden only by this constructor; the one taking a MainMenuForm leaves
            // it visible.
            Cursor.Hide();
        }

        #region virtual methods
        internal virtual void DisposeAndClose()
        {
        }
        #endregion
        #endregion
        #region internal methods
        #region start and end wait
        internal void StopWait(bool bSuccesFul, string sSuccesfulText)
        {
            if (bSuccesFul)
            {
                bSuccesStop = true;
                sToWrite = sSuccesfulText;
            }
            bStopWait = true;
            // This spins until StartWait has disposed its picture box and set bWaitStopped, so
            // StopWait returns only after the wait display is gone.
            while (!bWaitStopped)
            {
                Thread.Sleep(100);
            }
        }
        internal void StartWait(string sToDisplay)
        {
            // StartWait blocks this thread until StopWait sets bStopWait, so StopWait has to be
            // called from another thread; this loop only ends when that flag is set.
            bStopWait = false;
            bSuccesStop = false;
            sToWrite = sToDisplay;
            // The form is disabled while the wait is shown, so input is blocked during the wait.
            bool bTemp = this.Enabled;
            this.Enabled = false;
            PictureBox pb = new PictureBox();
            pb.Size = SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.SizeWaitPictureBox, true);
            pb.Location = SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.LocationWaitPictureBox, false);
            this.Controls.Add(pb);
            Bitmap b = new Bitmap(pb.Width, pb.Height);
            System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(b);
            mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(graph, PNGImageNamed.hourglass_Green_128x128(), pb, sToWrite);
            pb.Image = b;
            pb.Refresh();
            pb.BringToFront();
            bool bTemp1 = true;
            // Each pass lasts one second, so the hourglass alternates between upright and rotated
            // once a second.
            while (!bStopWait)
            {
                // After a successful StopWait the success text is drawn on Graphics_ZalriViaForm
                // instead of the hourglass.
                if (bSuccesStop)
                {
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(sToWrite, Graphics_ZalriViaForm);
                }
                else
                {
                    if (bTemp1)
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(graph, PNGImageNamed.hourglass_Green_Rotated90degCW_128x128(), pb, sToWrite);
                        bTemp1 = false;
                    }
                    else
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(graph, PNGImageNamed.hourglass_Green_128x128(), pb, sToWrite);
                        bTemp1 = true;
                    }
                }
                pb.Refresh();
                pb.BringToFront();
                Thread.Sleep(1000);
            }
            // The bitmap, picture box and graphics are disposed before bWaitStopped is set,
            // because StopWait waits on that flag.
            UseFulDisposeMethods.Dispose(b);
            UseFulDisposeMethods.Dispose(pb);
            UseFulDisposeMethods.Dispose(graph);
            this.Enabled = bTemp;
            bWaitStopped = true;
        }
        #endregion
        #region virtual methods
        internal virtual void StoreValuesToBeStored()
        {
        }
        internal virtual void AddControlsAndCreateObjects()
        {
        }
        internal virtual void UpdateValues()
        {
        }
        internal virtual void UpdateListBox()
        {
        }
        internal virtual void StoreMode(GPS_Or_RegularMode gpsOrRegModeIncoming)
        {
        }
        internal virtual void SendAMessage(int i)
        {
        }
        #endregion
        #endregion

    }
}
