/*
 * Base form for the screens. It holds the shared drawing surfaces and joystick devices and offers
 * empty virtual hooks for subclasses. PollJoySticks reads up to two joysticks and changes the
 * serialPortSupervisor angles by a dead-banded fraction of each axis; held buttons switch which
 * angle an axis drives. StartWait runs a redraw loop on its calling thread until StopWait, called
 * from another thread, sets the stop flag and waits for bWaitStopped.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using TorlaLin.Forms.MainMenu;
using Microsoft.DirectX.DirectInput;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using ZalriVia.Presentation.Components;
using ZalriVia;

namespace TorlaLin.Forms
{
    public class ZalriViaForm : Form
    {
        public MainMenuForm mainMenuForm;
        public JoystickState state1, state2;
        public Microsoft.DirectX.DirectInput.Device joystickDevice1;
        public Microsoft.DirectX.DirectInput.Device joystickDevice2;
        public Bitmap Bitmap_ZalriViaForm;
        public Graphics Graphics_ZalriViaForm;
        public PictureBox PictureBox_ZalriViaForm;
        /// <summary>
        /// Set by StartWait once its loop has ended and its picture box is disposed; StopWait waits
        /// on it.
        /// </summary>
        public bool bWaitStopped = false;
        /// <summary>
        /// While a button is held on joystick 1, its Y axis moves ArticBoomAngle only when this is
        /// true.
        /// </summary>
        public bool bArticBoomOnExcavator = false;

        private bool bStopWait = false;
        private bool bSuccesStop = false;
        private string sToWrite = "";

        public ZalriViaForm(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
        }

        public ZalriViaForm()
        {
        }
        
        /// <summary>
        /// Angles change by an increment on each call, so how often this runs sets the rate. On
        /// joystick 1, Y drives ArticBoomAngle while a button is held (only with
        /// bArticBoomOnExcavator) and ArmAngle otherwise, and X always drives CompassAngle. On
        /// joystick 2, Y drives TiltAngle while a button is held and BoomAngle otherwise, and X
        /// drives BucketAngle.
        /// </summary>
        public void PollJoySticks()
        {
            try
            {
                float fTiltAngleIncoming1 = 0, fTiltAngleIncoming2 = 0, fArticBoomAngleIncoming = 0;

                Boolean AnyonePressedButtons = false;
                if (joystickDevice1 != null)
                {
                    joystickDevice1.Poll();
                    state1 = joystickDevice1.CurrentJoystickState;

                    AnyonePressedButtons = UsefulBoolMethods.AnyOneNotZero(state1.GetButtons());
                    if (AnyonePressedButtons == true && this.bArticBoomOnExcavator == true)
                    { fArticBoomAngleIncoming = .1f * ReturnWithDeadBand(state1.Y); }

                    if (AnyonePressedButtons == true)
                        mainMenuForm.serialPortSupervisor.ArticBoomAngle = mainMenuForm.serialPortSupervisor.ArticBoomAngle + fArticBoomAngleIncoming;
                    else
                    {
                        fTiltAngleIncoming1 = -.1f * ReturnWithDeadBand(state1.Y);
                        // fTiltAngleIncoming2 is still 0 here because joystick 2 is read later in
                        // the call.
                        mainMenuForm.serialPortSupervisor.ArmAngle = mainMenuForm.serialPortSupervisor.ArmAngle + fTiltAngleIncoming1 + fTiltAngleIncoming2 + fArticBoomAngleIncoming;
                    }


                    mainMenuForm.serialPortSupervisor.CompassAngle = mainMenuForm.serialPortSupervisor.CompassAngle + .1f * ReturnWithDeadBand(state1.X);


                }

                if (joystickDevice2 != null)
                {
                    joystickDevice2.Poll();
                    state2 = joystickDevice2.CurrentJoystickState;
                    AnyonePressedButtons = UsefulBoolMethods.AnyOneNotZero(state2.GetButtons());


                    if (AnyonePressedButtons == true)
                    {
                        mainMenuForm.serialPortSupervisor.TiltAngle = mainMenuForm.serialPortSupervisor.TiltAngle + .1f * ReturnWithDeadBand(state2.Y);
                    }
                    else
                    {
                        fTiltAngleIncoming2 = .1f * ReturnWithDeadBand(state2.Y);
                        mainMenuForm.serialPortSupervisor.BoomAngle = mainMenuForm.serialPortSupervisor.BoomAngle + fTiltAngleIncoming2;
                    }

                    // BucketAngle also takes this call's arm, boom and ArticBoomAngle increments,
                    // so it moves together with them.
                    mainMenuForm.serialPortSupervisor.BucketAngle = mainMenuForm.serialPortSupervisor.BucketAngle + .1f * ReturnWithDeadBand(state2.X) + fTiltAngleIncoming2 + fTiltAngleIncoming1 + fArticBoomAngleIncoming;

                }
            }
            catch (Exception ex)
            {
                // Any exception ends the poll, and increments already added stay in place.
                ex.ToString();
            }
        }

        /// <summary>
        /// Axis values centre on 32767. Anything within 4000 of the centre counts as 0, and the
        /// rest is divided by 32767, giving about −1 to 1. Example: 49151 gives 16384/32767 ≈ 0.5,
        /// which becomes 0.05 per poll after the caller's .1 factor; 35000 lies inside the dead
        /// band and gives 0.
        /// </summary>
        private float ReturnWithDeadBand(int iAxisIncoming)
        {
            Single fIncoming = iAxisIncoming - 32767;
            if (Math.Abs(fIncoming) < 4000)
            { fIncoming = 0; }
            return fIncoming / (32767);
        }

        public virtual void DisposeAndClose()
        {
        }

        /// <summary>
        /// A screen that hands on and closes itself in its constructor (a wizard step that does not
        /// apply, GoForwardFromStart; the pitch/roll calibration handing its sensor to the compass
        /// calibration) before the screen that made it shows it: that closed screen is not shown.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!IsDisposed)
                base.SetVisibleCore(value);
        }

        /// <summary>
        /// Blocks in 100 ms sleeps until StartWait's loop has finished, so it must not run on the
        /// thread that is running StartWait. With bSuccesFul true, the success flag and text are
        /// set before the stop flag.
        /// </summary>
        public void StopWait(bool bSuccesFul, string sSuccesfulText)
        {
            if (bSuccesFul == true)
            { bSuccesStop = true; sToWrite = sSuccesfulText; }
            bStopWait = true;
            while (this.bWaitStopped == false)
            { System.Threading.Thread.Sleep(100); }
        }

        /// <summary>
        /// Disables the form and overlays a picture box at the configured wait size and location.
        /// It then swaps between two hourglass images every second until stopped. Once the success
        /// flag is set, the loop draws sToWrite onto Graphics_ZalriViaForm instead.
        /// </summary>
        public void StartWait(string sToDisplay)
        {
            bStopWait = false;
            bSuccesStop = false;
            sToWrite = sToDisplay;
            
            this.Enabled = false;
            PictureBox picturebox_TimeChecker = new PictureBox();
            picturebox_TimeChecker.Size = SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.SizeWaitPictureBox, true);
            
             picturebox_TimeChecker.Location = SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.LocationWaitPictureBox, false);
            this.Controls.Add(picturebox_TimeChecker);
            Bitmap bitmap_TimeChecker = new Bitmap(picturebox_TimeChecker.Width, picturebox_TimeChecker.Height);
            Graphics graphicsBitmap_TimeChecker = Graphics.FromImage(bitmap_TimeChecker);
            mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(graphicsBitmap_TimeChecker, ImageFileRetriever.hourglass_Green_128x128(), picturebox_TimeChecker, sToWrite);
            picturebox_TimeChecker.Image = bitmap_TimeChecker;
            picturebox_TimeChecker.Refresh();
            picturebox_TimeChecker.BringToFront();
            bool b_flip = true;
            while (bStopWait == false)
            {
                if (bSuccesStop == true)
                { mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(sToWrite, Graphics_ZalriViaForm); }
                else
                {
                    if (b_flip == true)
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(graphicsBitmap_TimeChecker, ImageFileRetriever.hourglass_Green_Rotated90degCW_128x128(), picturebox_TimeChecker, sToWrite);
                        b_flip = false;
                    }
                    else
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(graphicsBitmap_TimeChecker, ImageFileRetriever.hourglass_Green_128x128(), picturebox_TimeChecker, sToWrite);
                        b_flip = true;
                    }
                }
                picturebox_TimeChecker.Refresh();
                picturebox_TimeChecker.BringToFront();
                System.Threading.Thread.Sleep(1000);
            }
            // The temporary bitmap, picture box and graphics are disposed before bWaitStopped is
            // raised, so StopWait returns only after this cleanup.
            UseFulDisposeMethods.Dispose(bitmap_TimeChecker);
            UseFulDisposeMethods.Dispose(picturebox_TimeChecker);
            UseFulDisposeMethods.Dispose(graphicsBitmap_TimeChecker);
            bWaitStopped = true;
        }

        /// <summary>
        /// These virtual members do nothing here; a screen gets behaviour from them only by
        /// overriding them.
        /// </summary>
        public virtual void StoreValuesToBeStored()
        {

        }

        public virtual void AddControlsAndCreateObjects()
        {

        }

        public virtual void UpdateValues()
        { }

        public virtual void UpdateListBox()
        {}

        public virtual void StoreMode(GNSSMode gpsOrRegModeIncoming)
        {
        }

    }
}
