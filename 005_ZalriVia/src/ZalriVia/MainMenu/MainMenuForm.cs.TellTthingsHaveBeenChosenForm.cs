/*
 * Shows a short-lived message panel with two lines of text, then hands control from one form to
 * another. AddControlsAndCreateObjects draws the panel once into the form's bitmap and starts a
 * timer; windowsFormsTimer_Tick then grows and centres the form on each tick until it reaches
 * BiggerPictureSize. After iNumberOfTimesToTick ticks it shows and activates NextForm, closes
 * PreviousForm if this constructor asked for that, and disposes itself. The Disposed handlers on
 * both forms set flags the final tick reads, so a form closed elsewhere in the meantime is not
 * touched again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu
{
    class TellThingsHaveBeenChosenForm: ZalriViaForm
    {
        /// <summary>
        /// Set only by the constructor that takes no next form; the final tick then skips the whole
        /// show-and-activate step.
        /// </summary>
        private bool bNoNextForm;
        
        /// <summary>
        /// Counts timer ticks from zero. The form closes on the first tick where this exceeds
        /// iNumberOfTimesToTick, which is the 51st tick with the default of 50.
        /// </summary>
        int iTicked;
        int iNumberOfTimesToTick = 50;
        /// <summary>
        /// Growth step in pixels, added to both width and height on each tick while the form is
        /// still narrower than BiggerPictureSize.
        /// </summary>
        int iNumberOfPixelsToBeBigger = 30;

        /// <summary>
        /// Five 1-pixel pens for each edge of the panel, created in SetPensAndBrushes, used by
        /// DrawPicture and released in DisposeAndClose.
        /// </summary>
        Pen LevelOneTopPicturePen;
        Pen LevelTwoTopPicturePen;
        Pen LevelThreeTopPicturePen;
        Pen LevelFourTopPicturePen;
        Pen LevelFiveTopPicturePen;
        Pen LevelOneBottomPicturePen;
        Pen LevelTwoBottomPicturePen;
        Pen LevelThreeBottomPicturePen;
        Pen LevelFourBottomPicturePen;
        Pen LevelFiveBottomPicturePen;
        Pen LevelOneLeftPicturePen;
        Pen LevelTwoLeftPicturePen;
        Pen LevelThreeLeftPicturePen;
        Pen LevelFourLeftPicturePen;
        Pen LevelFiveLeftPicturePen;
        Pen LevelOneRightPicturePen;
        Pen LevelTwoRightPicturePen;
        Pen LevelThreeRightPicturePen;
        Pen LevelFourRightPicturePen;
        Pen LevelFiveRightPicturePen;
        SolidBrush PictureBackGround;
        SolidBrush TextBrush;

        /// <summary>
        /// True only when constructed with both a previous and a next form; it decides whether the
        /// final tick calls PreviousForm.DisposeAndClose.
        /// </summary>
        bool bToDisposePreviousForm = true;
        /// <summary>
        /// Chooses whether NextForm is made visible at the end. When false it is still activated
        /// and enabled, only left hidden.
        /// </summary>
        bool bNextFormVisible = true;

        ZalriViaForm NextForm;
        ZalriViaForm PreviousForm;
        /// <summary>
        /// Full size of the panel after AdjustToScreenSize; it sizes the drawing bitmap and is the
        /// width the growth loop stops at.
        /// </summary>
        Size BiggerPictureSize;

        string sFirstLine;
        string sSecondLine;

        System.Windows.Forms.Timer windowsFormsTimer;

        /// <summary>
        /// Set by the Disposed handlers so the final tick never shows, activates or closes a form
        /// that is already gone.
        /// </summary>
        bool bNextFormDisposed = false;
        bool bpreviousFormDisposed = false;

        private System.ComponentModel.IContainer components;



        /// <summary>
        /// Standard case: show NextForm visible and close PreviousForm once the panel finishes.
        /// </summary>
        internal TellThingsHaveBeenChosenForm(ZalriViaForm PreviousFormIncoming, ZalriViaForm NextFormIncoming, MainMenuForm mainMenuFormIncoming, string sFirstLineIncoming, string sSecondLineIncoming)
        {
            sFirstLine = sFirstLineIncoming;
            sSecondLine = sSecondLineIncoming;
            
            mainMenuForm = mainMenuFormIncoming;

            PreviousForm = PreviousFormIncoming;
            // Subscribing here, before the timer starts, means a disposal of either form at any
            // point during the panel's life is recorded.
            PreviousForm.Disposed += new EventHandler(PreviousForm_Disposed);

            NextForm = NextFormIncoming;
            NextForm.Disposed += new EventHandler(NextForm_Disposed);

            bToDisposePreviousForm = true;

            AddControlsAndCreateObjects();
            
        }
        
        void PreviousForm_Disposed(object sender, EventArgs e)
        {
            bpreviousFormDisposed = true;
        }

        void NextForm_Disposed(object sender, EventArgs e)
        {
            bNextFormDisposed = true;
        }

        /// <summary>
        /// Same as the first constructor, but the caller decides whether NextForm ends up visible.
        /// </summary>
        internal TellThingsHaveBeenChosenForm(ZalriViaForm PreviousFormIncoming, ZalriViaForm NextFormIncoming,MainMenuForm mainMenuFormIncoming, string sFirstLineIncoming, string sSecondLineIncoming, bool bNextFormVisibleIncoming)
        {
            sFirstLine = sFirstLineIncoming;
            sSecondLine = sSecondLineIncoming;
            
            mainMenuForm = mainMenuFormIncoming;

            PreviousForm = PreviousFormIncoming;
            PreviousForm.Disposed += new EventHandler(PreviousForm_Disposed);

            NextForm = NextFormIncoming;
            NextForm.Disposed += new EventHandler(NextForm_Disposed);

            bToDisposePreviousForm = true;

            bNextFormVisible = bNextFormVisibleIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// No previous form: PreviousForm stays null, which is safe because bToDisposePreviousForm
        /// is false and the final tick never dereferences it.
        /// </summary>
        internal TellThingsHaveBeenChosenForm(ZalriViaForm NextFormIncoming, MainMenuForm mainMenuFormIncoming, string sFirstLineIncoming, string sSecondLineIncoming)
        {
            sFirstLine = sFirstLineIncoming;
            sSecondLine = sSecondLineIncoming;
            
            mainMenuForm = mainMenuFormIncoming;

            bToDisposePreviousForm = false;

            NextForm = NextFormIncoming;
            NextForm.Disposed += new EventHandler(NextForm_Disposed);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// No next form: bNoNextForm makes the final tick skip NextForm, and PreviousForm is only
        /// watched for disposal, never closed by this panel.
        /// </summary>
        internal TellThingsHaveBeenChosenForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming, string sFirstLineIncoming, string sSecondLineIncoming, bool bJallaBool)
        {
            bNoNextForm = true;

            sFirstLine = sFirstLineIncoming;
            sSecondLine = sSecondLineIncoming;
            mainMenuForm = mainMenuFormIncoming;

            bToDisposePreviousForm = false;

            PreviousForm = PreviousFormIncoming;
            PreviousForm.Disposed += new EventHandler(PreviousForm_Disposed);


            AddControlsAndCreateObjects();


        }
        
        /// <summary>
        /// Sets up the panel in a fixed order: clean the strings, make pens, size the window,
        /// create the bitmap, draw once, then start the timer that animates it.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Both lines go through GetOnlyMachineNames before DrawPicture measures them, so
                // centring is computed on the text actually drawn.
                sFirstLine = UsefulStringMethods.GetOnlyMachineNames(sFirstLine);
                sSecondLine = UsefulStringMethods.GetOnlyMachineNames(sSecondLine);

                SetPensAndBrushes();

                BiggerPictureSize = SizeAndLocationClass.AdjustToScreenSize(new Size(470, 310), true);
                // The panel's full rectangle is offset by iPixelsToAddToSetToSenter horizontally
                // and by a screen-scaled 180 vertically, each plus 5.
                mainMenuForm.gmc.windowMet.SetWindowSettingsTellThing(this, new Rectangle(5 + mainMenuForm.iPixelsToAddToSetToSenter, 5 + SizeAndLocationClass.AdjustToScreenSize(180, false), BiggerPictureSize.Width, BiggerPictureSize.Height));
                // The starting location and the small 260 by 100 size are the point the growth
                // animation begins from; the tick handler replaces the location with a centred
                // one.
                this.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(200, 180), true);
                this.Size = SizeAndLocationClass.AdjustToScreenSize(new Size(260,100), true);

                // The bitmap must be created before the background copy and DrawPicture, which
                // both draw through Graphics_ZalriViaForm.
                Bitmap_ZalriViaForm = new Bitmap(BiggerPictureSize.Width, BiggerPictureSize.Height);

                // Copies the region of the main menu's background bitmap that lies under this
                // form's location into the top-left of the panel bitmap, at the panel's full size.
                Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                    new Rectangle(0, 0, BiggerPictureSize.Width, BiggerPictureSize.Height), new Rectangle(this.Location.X, this.Location.Y, BiggerPictureSize.Width, BiggerPictureSize.Height)
                    , GraphicsUnit.Pixel);

                DrawPicture();


                // The picture box starts at the small form size; StretchImage scales its image to
                // whatever size the tick handler gives it.
                PictureBox_ZalriViaForm.Size = this.Size;

                PictureBox_ZalriViaForm.SizeMode = PictureBoxSizeMode.StretchImage;


                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                windowsFormsTimer.Interval = 5;
                // A 5 ms interval asks for ticks as fast as the WinForms timer can deliver; the
                // real rate is set by the system timer, so the whole sequence lasts 51 ticks
                // rather than a fixed time.
                windowsFormsTimer.Enabled = true;
            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException the user is told, the picture box is disposed, a full
                // collection and finalizer wait run, and the whole setup is started again by
                // calling this method recursively.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() ="
                    + GC.GetTotalMemory(false));

                //As part of our application recovery, wew might need to dispose of 
                //some objects.
                this.PictureBox_ZalriViaForm.Dispose();

                GC.Collect();

                GC.WaitForPendingFinalizers();
                e.ToString();

                // The retry reruns every step from the top, including creating a new bitmap and a
                // new timer.
                AddControlsAndCreateObjects();
            }

        }

        /// <summary>
        /// Each tick either grows and centres the form or, after the last tick, runs the handover
        /// and closes the panel.
        /// </summary>
        void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            iTicked++;

            if (iTicked > iNumberOfTimesToTick)
            {
                // The timer is stopped first so no further tick can start the handover a second
                // time while these steps run.
                windowsFormsTimer.Enabled = false;
                try
                {
                    // The next form is shown and activated before the previous one is closed; any
                    // exception while doing so is swallowed so the panel still closes.
                    if (!bNextFormDisposed && !bNoNextForm)
                    {
                        try
                        {
                            if (bNextFormVisible==true)
                            {
                                NextForm.Visible = true;
                            }
                            else
                            {
                                NextForm.Visible = false;
                            }
                            
                            NextForm.Activate();

                            NextForm.Enabled = true;
                            
                        }
                        catch
                        {
                        }
                    }
                    
                }
                catch
                {
                }

                // The previous form is closed only if it still exists and the chosen constructor
                // requested it.
                if (!bpreviousFormDisposed)
                {
                    if (bToDisposePreviousForm == true)
                    {
                        PreviousForm.DisposeAndClose();
                    }
                }

                // The panel disposes itself last, after the handover, on every path through the
                // final tick.
                DisposeAndClose();
            }
            else
            {
                // Keeps the panel above other windows on every tick while it is shown.
                this.BringToFront();

                // Growth stops once the width reaches BiggerPictureSize. With sizes unchanged by
                // AdjustToScreenSize, width goes 260, 290, … 470 and height 100 … 310 over seven
                // ticks, after which only BringToFront runs.
                if (this.Width < BiggerPictureSize.Width)
                {

                    // New size is the picture box's current size plus 30 in each direction, so the
                    // picture box must be resized below for the next step to grow again.
                    this.Size = new Size(PictureBox_ZalriViaForm.Width + iNumberOfPixelsToBeBigger, PictureBox_ZalriViaForm.Height + iNumberOfPixelsToBeBigger);
                    // Centres the form on ComputerScreenResolution: for a 1024 by 768 screen and a
                    // 290 by 130 form, x = (1024 − 290) / 2 = 367 and y = (768 − 130) / 2 = 319.
                    // Math.Round rounds a .5 result to the even integer.
                    this.Location = new Point((int)Math.Round((((double)(mainMenuForm.ComputerScreenResolution.Width) - (double)(this.Size.Width)) / 2.0), 0), (int)Math.Round((((double)(mainMenuForm.ComputerScreenResolution.Height) - (double)(this.Size.Height)) / 2.0), 0));

                    PictureBox_ZalriViaForm.Size = this.Size;
                    // Refresh repaints right away at the new size instead of waiting for the next
                    // paint message.
                    PictureBox_ZalriViaForm.Refresh();
                    
                }
            }
        }

        /// <summary>
        /// Creates five pens per edge, with lighter greens for top and left and darker greens for
        /// bottom and right, plus the background and text brushes.
        /// </summary>
        private void SetPensAndBrushes()
        {
            LevelOneTopPicturePen = new Pen(Color.FromArgb(193, 213, 167), 1f);
            LevelTwoTopPicturePen = new Pen(Color.FromArgb(193, 213, 167), 1f);
            LevelThreeTopPicturePen = new Pen(Color.FromArgb(189, 211, 161), 1f);
            LevelFourTopPicturePen = new Pen(Color.FromArgb(173, 200, 139), 1f);
            LevelFiveTopPicturePen = new Pen(Color.FromArgb(132, 172, 81), 1f);

            LevelOneBottomPicturePen = new Pen(Color.FromArgb(25, 38, 9), 1f);
            LevelTwoBottomPicturePen = new Pen(Color.FromArgb(25, 38, 9), 1f);
            LevelThreeBottomPicturePen = new Pen(Color.FromArgb(25, 38, 9), 1f);
            LevelFourBottomPicturePen = new Pen(Color.FromArgb(32, 49, 12), 1f);
            LevelFiveBottomPicturePen = new Pen(Color.FromArgb(77, 116, 28), 1f);

            LevelOneLeftPicturePen = new Pen(Color.FromArgb(128, 170, 76), 1f);
            LevelTwoLeftPicturePen = new Pen(Color.FromArgb(133, 173, 82), 1f);
            LevelThreeLeftPicturePen = new Pen(Color.FromArgb(136, 175, 88), 1f);
            LevelFourLeftPicturePen = new Pen(Color.FromArgb(135, 174, 85), 1f);
            LevelFiveLeftPicturePen = new Pen(Color.FromArgb(117, 162, 60), 1f);

            LevelOneRightPicturePen = new Pen(Color.FromArgb(25, 38, 9), 1f);
            LevelTwoRightPicturePen = new Pen(Color.FromArgb(25, 38, 9), 1f);
            LevelThreeRightPicturePen = new Pen(Color.FromArgb(33, 49, 12), 1f);
            LevelFourRightPicturePen = new Pen(Color.FromArgb(56, 85, 20), 1f);
            LevelFiveRightPicturePen = new Pen(Color.FromArgb(86, 130, 31), 1f);


            PictureBackGround = new SolidBrush(ColorDP.ZalriViaGreen);
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        /// <summary>
        /// Releases every pen and brush, the picture box and the form event subscriptions, then
        /// closes and disposes the form itself.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Every disposal is null-guarded, because this may run on a form whose setup did not
            // finish.
            if (LevelOneTopPicturePen != null)
            {
                LevelOneTopPicturePen.Dispose();
            }
            if (LevelTwoTopPicturePen != null)
            {
                LevelTwoTopPicturePen.Dispose();
            }
            if (LevelThreeTopPicturePen != null)
            {
                LevelThreeTopPicturePen.Dispose();
            }
            if (LevelFourTopPicturePen != null)
            {
                LevelFourTopPicturePen.Dispose();
            }
            if (LevelFiveTopPicturePen != null)
            {
                LevelFiveTopPicturePen.Dispose();
            }

            if (LevelOneBottomPicturePen != null)
            {
                LevelOneBottomPicturePen.Dispose();
            }
            if (LevelTwoBottomPicturePen != null)
            {
                LevelTwoBottomPicturePen.Dispose();
            }
            if (LevelThreeBottomPicturePen != null)
            {
                LevelThreeBottomPicturePen.Dispose();
            }
            if (LevelFourBottomPicturePen != null)
            {
                LevelFourBottomPicturePen.Dispose();
            }
            if (LevelFiveBottomPicturePen != null)
            {
                LevelFiveBottomPicturePen.Dispose();
            }

            if (LevelOneLeftPicturePen != null)
            {
                LevelOneLeftPicturePen.Dispose();
            }
            if (LevelTwoLeftPicturePen != null)
            {
                LevelTwoLeftPicturePen.Dispose();
            }
            if (LevelThreeLeftPicturePen != null)
            {
                LevelThreeLeftPicturePen.Dispose();
            }
            if (LevelFourLeftPicturePen != null)
            {
                LevelFourLeftPicturePen.Dispose();
            }
            if (LevelFiveLeftPicturePen != null)
            {
                LevelFiveLeftPicturePen.Dispose();
            }

            if (LevelOneRightPicturePen != null)
            {
                LevelOneRightPicturePen.Dispose();
            }
            if (LevelTwoRightPicturePen != null)
            {
                LevelTwoRightPicturePen.Dispose();
            }
            if (LevelThreeRightPicturePen != null)
            {
                LevelThreeRightPicturePen.Dispose();
            }
            if (LevelFourRightPicturePen != null)
            {
                LevelFourRightPicturePen.Dispose();

            }
            if (LevelFiveRightPicturePen != null)
            {
                LevelFiveRightPicturePen.Dispose();
            }

            if (PictureBackGround != null)
            {
                PictureBackGround.Dispose();
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }


            // Removing a handler built from the same method matches the original subscription,
            // since delegate equality compares target and method; this stops the other forms from
            // calling back into a closed panel.
            if (PreviousForm != null)
            {
                PreviousForm.Disposed -= new EventHandler(PreviousForm_Disposed);
            }
            
            if (NextForm != null)
            {
                NextForm.Disposed -= new EventHandler(NextForm_Disposed);
            }
            



            if (PreviousForm != null)
            {
                PreviousForm.Disposed -= new EventHandler(PreviousForm_Disposed);
            }
            if (NextForm != null)
            {
                NextForm.Disposed -= new EventHandler(NextForm_Disposed);
            }

            if (NextForm != null)
            {
                NextForm.Disposed -= new EventHandler(NextForm_Disposed);
            }

            if (PreviousForm != null)
            {
                PreviousForm.Disposed -= new EventHandler(PreviousForm_Disposed);
            }

            // Detaches the tick handler so the timer no longer calls into this form.
            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }


            if (LevelOneTopPicturePen != null)
            {
                LevelOneTopPicturePen.Dispose();
            }
            if (LevelTwoTopPicturePen != null)
            {
                LevelTwoTopPicturePen.Dispose();
            }
            if (LevelThreeTopPicturePen != null)
            {
                LevelThreeTopPicturePen.Dispose();
            }
            if (LevelFourTopPicturePen != null)
            {
                LevelFourTopPicturePen.Dispose();
            }
            if (LevelFiveTopPicturePen != null)
            {
                LevelFiveTopPicturePen.Dispose();
            }

            if (LevelOneBottomPicturePen != null)
            {
                LevelOneBottomPicturePen.Dispose();
            }
            if (LevelTwoBottomPicturePen != null)
            {
                LevelTwoBottomPicturePen.Dispose();
            }
            if (LevelThreeBottomPicturePen != null)
            {
                LevelThreeBottomPicturePen.Dispose();
            }
            if (LevelFourBottomPicturePen != null)
            {
                LevelFourBottomPicturePen.Dispose();
            }
            if (LevelFiveBottomPicturePen != null)
            {
                LevelFiveBottomPicturePen.Dispose();
            }

            if (LevelOneLeftPicturePen != null)
            {
                LevelOneLeftPicturePen.Dispose();
            }
            if (LevelTwoLeftPicturePen != null)
            {
                LevelTwoLeftPicturePen.Dispose();
            }
            if (LevelThreeLeftPicturePen != null)
            {
                LevelThreeLeftPicturePen.Dispose();
            }
            if (LevelFourLeftPicturePen != null)
            {
                LevelFourLeftPicturePen.Dispose();
            }
            if (LevelFiveLeftPicturePen != null)
            {
                LevelFiveLeftPicturePen.Dispose();
            }

            if (LevelOneRightPicturePen != null)
            {
                LevelOneRightPicturePen.Dispose();
            }
            if (LevelTwoRightPicturePen != null)
            {
                LevelTwoRightPicturePen.Dispose();
            }
            if (LevelThreeRightPicturePen != null)
            {
                LevelThreeRightPicturePen.Dispose();
            }
            if (LevelFourRightPicturePen != null)
            {
                LevelFourRightPicturePen.Dispose();

            }
            if (LevelFiveRightPicturePen != null)
            {
                LevelFiveRightPicturePen.Dispose();
            }

            if (PictureBackGround != null)
            {
                PictureBackGround.Dispose();
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            // CloseAndDispose runs last, after this form's own drawing resources have been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws the whole panel once into Graphics_ZalriViaForm at full BiggerPictureSize; the
        /// picture box only stretches this result, so nothing is redrawn while the form grows.
        /// </summary>
        private void DrawPicture()
        {
            Font FontToUse;
            // The font is scaled by the same AdjustToScreenSize used for the panel sizes, so text
            // and panel scale together.
            FontToUse = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);

            // The fill covers the full panel rectangle before the edge lines and text are drawn
            // over it.
            Graphics_ZalriViaForm.FillRectangle(PictureBackGround, 0, 0, BiggerPictureSize.Width, BiggerPictureSize.Height);

            // Each edge gets five lines, one per pen level, at offsets from 0 to −4 or from the
            // far edge inward by 1 or 2 pixels.
            Graphics_ZalriViaForm.DrawLine(LevelOneTopPicturePen, 0, 0, BiggerPictureSize.Width, 0);
            Graphics_ZalriViaForm.DrawLine(LevelTwoTopPicturePen, -4 , -4, BiggerPictureSize.Width - 1 , -4);
            Graphics_ZalriViaForm.DrawLine(LevelThreeTopPicturePen, -3 , -3, BiggerPictureSize.Width - 2 , -3);
            Graphics_ZalriViaForm.DrawLine(LevelFourTopPicturePen, -2 , -2, BiggerPictureSize.Width - 1 , -2);
            Graphics_ZalriViaForm.DrawLine(LevelFiveTopPicturePen, -1 , -1, BiggerPictureSize.Width, -1);

            Graphics_ZalriViaForm.DrawLine(LevelOneBottomPicturePen, 0, BiggerPictureSize.Height, BiggerPictureSize.Width, BiggerPictureSize.Height);
            Graphics_ZalriViaForm.DrawLine(LevelTwoBottomPicturePen, -4, BiggerPictureSize.Height - 1, BiggerPictureSize.Width - 1, BiggerPictureSize.Height - 1);
            Graphics_ZalriViaForm.DrawLine(LevelThreeBottomPicturePen, -3, BiggerPictureSize.Height - 2, BiggerPictureSize.Width - 2, BiggerPictureSize.Height - 2);
            Graphics_ZalriViaForm.DrawLine(LevelFourBottomPicturePen, -2, BiggerPictureSize.Height - 1, BiggerPictureSize.Width - 1, BiggerPictureSize.Height - 1);
            Graphics_ZalriViaForm.DrawLine(LevelFiveBottomPicturePen, -1, BiggerPictureSize.Height, BiggerPictureSize.Width, BiggerPictureSize.Height);

            Graphics_ZalriViaForm.DrawLine(LevelOneRightPicturePen, BiggerPictureSize.Width, 0, BiggerPictureSize.Width, BiggerPictureSize.Height);
            Graphics_ZalriViaForm.DrawLine(LevelTwoRightPicturePen, BiggerPictureSize.Width - 1, -4, BiggerPictureSize.Width - 1, BiggerPictureSize.Height - 1);
            Graphics_ZalriViaForm.DrawLine(LevelThreeRightPicturePen, BiggerPictureSize.Width - 2, -3, BiggerPictureSize.Width - 2, BiggerPictureSize.Height - 2);
            Graphics_ZalriViaForm.DrawLine(LevelFourRightPicturePen, BiggerPictureSize.Width - 1, -2, BiggerPictureSize.Width - 1, BiggerPictureSize.Height - 1);
            Graphics_ZalriViaForm.DrawLine(LevelFiveRightPicturePen, BiggerPictureSize.Width, -1, BiggerPictureSize.Width, BiggerPictureSize.Height);

            Graphics_ZalriViaForm.DrawLine(LevelOneLeftPicturePen, 0, 0, 0, BiggerPictureSize.Height);
            Graphics_ZalriViaForm.DrawLine(LevelTwoLeftPicturePen, -4, -4, -4, BiggerPictureSize.Height - 1);
            Graphics_ZalriViaForm.DrawLine(LevelThreeLeftPicturePen, -3, -3, -3, BiggerPictureSize.Height - 2);
            Graphics_ZalriViaForm.DrawLine(LevelFourLeftPicturePen, -2, -2, -2, BiggerPictureSize.Height - 1);
            Graphics_ZalriViaForm.DrawLine(LevelFiveLeftPicturePen, -1, -1, -1, BiggerPictureSize.Height);

            // First line is centred horizontally at y = 40: for a 470-pixel panel and text
            // measuring 200 pixels wide, x = 235 − 100 = 135.
            Graphics_ZalriViaForm.DrawString(sFirstLine, FontToUse, TextBrush,
                (((float)BiggerPictureSize.Width) / 2f) - ((Graphics_ZalriViaForm.MeasureString(sFirstLine, FontToUse)).Width / 2f)
                , 40f );

            // Second line is drawn into a rectangle starting 50 pixels plus its own measured
            // height from the top, 500 pixels tall, so long text wraps inside it.
            Graphics_ZalriViaForm.DrawString(sSecondLine, FontToUse, TextBrush,
                new RectangleF(((((float)BiggerPictureSize.Width) / 2f) - ((Graphics_ZalriViaForm.MeasureString(sSecondLine, FontToUse)).Width / 2f)),
                    50f + Graphics_ZalriViaForm.MeasureString(sSecondLine, FontToUse).Height,
                    ((float)BiggerPictureSize.Width), 500f));

        }

        /// <summary>
        /// Disposes the designer container if present, then lets the base form finish disposal.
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
        /// Designer layout: DPI scaling at 96 DPI, a 638 by 455 client size and auto-scrolling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "TellThingsHaveBeenChosenForm";
            this.Text = "TellThingsHaveBeenChosenForm";
            this.ResumeLayout(false);
        }

    }
}
