/*
 * Shows two lines of text on a framed green picture that grows on screen for a fixed number of
 * timer ticks, then hands control to another form and closes itself. Each constructor stores the
 * text and the forms it is given and subscribes to their Disposed events. Only then does it call
 * AddControlsAndCreateObjects, which draws the full-size picture once and starts the timer. The
 * tick handler enlarges a stretched picture box until it reaches the picture's size. At the end it
 * uses the flags set by the Disposed handlers, so it does not show or dispose a form that was
 * already disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Data.Components;
using ZalriVia.Common.Utilities;
using ZalriVia;

namespace TorlaLin.Forms
{
    public class TellThingsHaveBeenChosenForm : ZalriViaForm
    {
        /// <summary>
        /// Set only by the constructor that has no next form; when true the tick handler skips
        /// showing and activating NextForm, which stays null.
        /// </summary>
        bool bNoNextForm;
        /// <summary>
        /// The close path runs on the first tick where iTicked exceeds this value, so with 50 it is
        /// the 51st tick.
        /// </summary>
        int iNumberOfTimesToTick = 50;
        /// <summary>
        /// Pixels added to both width and height on each growing tick.
        /// </summary>
        int iNumberOfPixelsToBeBigger = 30;
        int iTicked;
        /// <summary>
        /// Whether NextForm is made visible or left hidden when it is activated; only the
        /// six-argument constructor changes it from true.
        /// </summary>
        bool bNextFormVisible = true;

        /// <summary>
        /// Five pens per edge of the frame, created in SetPensAndBrushes, used by DrawPicture and
        /// released in DisposeAndClose.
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
        /// True when this form must dispose the previous form at the end of the animation; it is
        /// false in the constructor without a previous form and in the one without a next form.
        /// </summary>
        bool bToDisposePreviousForm;
        ZalriViaForm NextForm;
        ZalriViaForm PreviousForm;
        /// <summary>
        /// Screen-adjusted target size: the bitmap is drawn at this size, and the window grows
        /// until its width reaches it.
        /// </summary>
        Size BiggerPictureSize;
        string sFirstLine;
        string sSecondLine;

        System.Windows.Forms.Timer windowsFormsTimer;
        /// <summary>
        /// Set by the Disposed handlers, so the tick handler can tell that a form was disposed
        /// elsewhere before it touches that form.
        /// </summary>
        bool bNextFormDisposed;
        bool bpreviousFormDisposed;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Previous and next form both given: the previous form is disposed when the animation
        /// ends, and the next form is shown visibly.
        /// </summary>
        public TellThingsHaveBeenChosenForm(ZalriViaForm PreviousFormIncoming, ZalriViaForm NextFormIncoming, MainMenuForm mainMenuFormIncoming, string sFirstLineIncoming, string sSecondLineIncoming)
        {
            sFirstLine = sFirstLineIncoming;
            sSecondLine = sSecondLineIncoming;
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            PreviousForm.Disposed += new System.EventHandler(PreviousForm_Disposed);
            NextForm = NextFormIncoming;
            bToDisposePreviousForm = true;
            NextForm.Disposed += new System.EventHandler(NextForm_Disposed);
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
        /// Same as the first constructor, but the caller decides whether the next form is made
        /// visible when it is activated.
        /// </summary>
        public TellThingsHaveBeenChosenForm(ZalriViaForm PreviousFormIncoming, ZalriViaForm NextFormIncoming, MainMenuForm mainMenuFormIncoming, string sFirstLineIncoming, string sSecondLineIncoming, bool bNextFormVisibleIncoming)
        {
            sFirstLine = sFirstLineIncoming;
            sSecondLine = sSecondLineIncoming;
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            PreviousForm.Disposed += new System.EventHandler(PreviousForm_Disposed);
            NextForm = NextFormIncoming;
            NextForm.Disposed += new System.EventHandler(NextForm_Disposed);
            bToDisposePreviousForm = true;
            bNextFormVisible = bNextFormVisibleIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Only a next form: with bToDisposePreviousForm false, the tick handler never calls
        /// DisposeAndClose on PreviousForm, which stays null here, and DisposeAndClose skips it
        /// through its null checks.
        /// </summary>
        public TellThingsHaveBeenChosenForm(ZalriViaForm NextFormIncoming, MainMenuForm mainMenuFormIncoming, string sFirstLineIncoming, string sSecondLineIncoming)
        {
            sFirstLine = sFirstLineIncoming;
            sSecondLine = sSecondLineIncoming;
            mainMenuForm = mainMenuFormIncoming;
            bToDisposePreviousForm = false;
            NextForm = NextFormIncoming;
            NextForm.Disposed += new System.EventHandler(NextForm_Disposed);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Only a previous form: bNoNextForm makes the tick handler skip the next-form step, and
        /// the previous form is left open rather than disposed at the end.
        /// </summary>
        public TellThingsHaveBeenChosenForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming, string sFirstLineIncoming, string sSecondLineIncoming, bool bJallaBool)
        {
            bNoNextForm = true;
            sFirstLine = sFirstLineIncoming;
            sSecondLine = sSecondLineIncoming;
            mainMenuForm = mainMenuFormIncoming;
            bToDisposePreviousForm = false;
            PreviousForm = PreviousFormIncoming;
            PreviousForm.Disposed += new System.EventHandler(PreviousForm_Disposed);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the picture once at full size and starts the animation; it reads sFirstLine,
        /// sSecondLine and mainMenuForm, so the constructors set those first.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Both lines are replaced by the result of GetOnlyMachineNames before anything is
                // drawn.
                sFirstLine= ZalriVia.UsefulStringMethods.GetOnlyMachineNames(sFirstLine);
                sSecondLine = ZalriVia.UsefulStringMethods.GetOnlyMachineNames(sSecondLine);

                // The pens and brushes must exist before DrawPicture uses them.
                SetPensAndBrushes();
                // The target size is computed before the window settings and the bitmap, because
                // both depend on it.
                BiggerPictureSize = SizeAndLocationClass.AdjustToScreenSize (new Size(470, 310),true);
                mainMenuForm.gmc.windowMet.SetWindowSettingsTellThing(this, new Rectangle(5 + mainMenuForm.iPixelsToAddToSetToSenter, 5 + SizeAndLocationClass.AdjustToScreenSize(180,false), BiggerPictureSize.Width, BiggerPictureSize.Height));
                Location = SizeAndLocationClass.AdjustToScreenSize(new Point(200, 180),true);
                // The window starts smaller than the picture, and the tick handler grows it from
                // here. With unscaled sizes, 260 by 100 grows by 30 per tick and reaches 470 by
                // 310 after seven ticks (260 + 7 × 30 = 470, 100 + 7 × 30 = 310); at that point
                // the width check stops the growth.
                Size = SizeAndLocationClass.AdjustToScreenSize(new Size(260, 100),true);
                Bitmap_ZalriViaForm = new Bitmap(BiggerPictureSize.Width, BiggerPictureSize.Height);
                Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, BiggerPictureSize.Width, BiggerPictureSize.Height), new Rectangle(Location.X, Location.Y, BiggerPictureSize.Width, BiggerPictureSize.Height), GraphicsUnit.Pixel);
                DrawPicture();
                PictureBox_ZalriViaForm.Size = Size;
                // StretchImage scales the full-size bitmap to the picture box, so enlarging the
                // box on each tick shows the same picture larger without redrawing it.
                PictureBox_ZalriViaForm.SizeMode = PictureBoxSizeMode.StretchImage;

                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                // Five-millisecond interval; Windows Forms timer ticks run on the UI thread, so
                // the handler may change the form directly.
                windowsFormsTimer.Interval = 5;
                windowsFormsTimer.Enabled = true;
            }
            catch (System.OutOfMemoryException f)
            {
                // On OutOfMemoryException the user is told, the picture box is disposed, and a
                // full collection and pending finalizers are run. The whole setup is then
                // attempted again by calling this method from the start.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                f.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Runs once per timer tick. It grows and recentres the window, and after
        /// iNumberOfTimesToTick ticks it hands over to the next form, disposes the previous one if
        /// required and closes this form.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            iTicked++;


            if (iTicked > iNumberOfTimesToTick)
            {
                // The timer is stopped first so that no further tick enters the closing path while
                // the forms are being changed.
                windowsFormsTimer.Enabled = false;

                try
                {
                    // The next form is shown only if one was given and it has not been disposed.
                    // Any exception while showing, activating or enabling it is caught and
                    // ignored, so closing continues.
                    if (!bNextFormDisposed && !bNoNextForm)
                    {
                        try
                        {

                            if (bNextFormVisible == true)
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
                { }

                // The previous form is disposed only when this form was asked to do it and that
                // form has not already been disposed elsewhere.
                if (!bpreviousFormDisposed && bToDisposePreviousForm)
                {
                    PreviousForm.DisposeAndClose();
                }
                DisposeAndClose();
                // Returns so the growth code below does not run on the form that was just closed.
                return;
            }

            // Keeps the window above the others on every tick of the animation.
            BringToFront();
            // Growth stops once the width reaches the target; later ticks up to the limit only
            // bring the form to the front.
            if (Width < BiggerPictureSize.Width)
            {
                // The new size is the picture box's size, which was set to the form's size on the
                // previous step, plus the per-tick increment.
                Size = new Size(PictureBox_ZalriViaForm.Width + iNumberOfPixelsToBeBigger, PictureBox_ZalriViaForm.Height + iNumberOfPixelsToBeBigger);
                // Centres the window on the screen: for a 1920 by 1080 screen and a 290 by 130
                // window, X = (1920 − 290) / 2 = 815 and Y = (1080 − 130) / 2 = 475.
                Location = new Point((int)Math.Round((mainMenuForm.ComputerScreenResolution.Width - (double)Size.Width) / 2, 0), (int)Math.Round((mainMenuForm.ComputerScreenResolution.Height - (double)Size.Height) / 2, 0));
                PictureBox_ZalriViaForm.Size = Size;
                // Refresh repaints the stretched image at its new size at once.
                PictureBox_ZalriViaForm.Refresh();
            }
        }

        /// <summary>
        /// Creates the twenty one-pixel frame pens, five per edge, with lighter greens for the top
        /// and left edges and darker greens for the bottom and right, plus the background and text
        /// brushes.
        /// </summary>
        private void SetPensAndBrushes()
        {
            LevelOneTopPicturePen = new Pen(Color.FromArgb(193, 213, 167), 1);
            LevelTwoTopPicturePen = new Pen(Color.FromArgb(193, 213, 167), 1);
            LevelThreeTopPicturePen = new Pen(Color.FromArgb(189, 211, 161), 1);
            LevelFourTopPicturePen = new Pen(Color.FromArgb(173, 200, 139), 1);
            LevelFiveTopPicturePen = new Pen(Color.FromArgb(132, 172, 81), 1);

            LevelOneBottomPicturePen = new Pen(Color.FromArgb(25, 38, 9), 1);
            LevelTwoBottomPicturePen = new Pen(Color.FromArgb(25, 38, 9), 1);
            LevelThreeBottomPicturePen = new Pen(Color.FromArgb(25, 38, 9), 1);
            LevelFourBottomPicturePen = new Pen(Color.FromArgb(32, 49, 12), 1);
            LevelFiveBottomPicturePen = new Pen(Color.FromArgb(77, 116, 28), 1);

            LevelOneLeftPicturePen = new Pen(Color.FromArgb(128, 170, 76), 1);
            LevelTwoLeftPicturePen = new Pen(Color.FromArgb(133, 173, 82), 1);
            LevelThreeLeftPicturePen = new Pen(Color.FromArgb(136, 175, 88), 1);
            LevelFourLeftPicturePen = new Pen(Color.FromArgb(135, 174, 85), 1);
            LevelFiveLeftPicturePen = new Pen(Color.FromArgb(117, 162, 60), 1);

            LevelOneRightPicturePen = new Pen(Color.FromArgb(25, 38, 9), 1);
            LevelTwoRightPicturePen = new Pen(Color.FromArgb(25, 38, 9), 1);
            LevelThreeRightPicturePen = new Pen(Color.FromArgb(33, 49, 12), 1);
            LevelFourRightPicturePen = new Pen(Color.FromArgb(56, 85, 20), 1);
            LevelFiveRightPicturePen = new Pen(Color.FromArgb(86, 130, 31), 1);

            PictureBackGround = new SolidBrush(ColorDP.ZalriViaGreen);
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);

        }

        /// <summary>
        /// Releases the drawing objects and the picture box, and detaches this form's handlers from
        /// the previous and next forms and from the timer. It then passes the form to the shared
        /// close helper.
        /// </summary>
        public override void DisposeAndClose()
        {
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
            // Removing the Disposed handlers stops the other forms from calling back into this
            // form after it is gone; removing a handler that is not attached does nothing.
            if (PreviousForm != null)
            {
                PreviousForm.Disposed -= PreviousForm_Disposed;
            }
            if (NextForm != null)
            {
                NextForm.Disposed -= NextForm_Disposed;
            }
            if (PreviousForm != null)
            {
                PreviousForm.Disposed -= PreviousForm_Disposed;
            }
            if (NextForm != null)
            {
                NextForm.Disposed -= NextForm_Disposed;
            }
            if (NextForm != null)
            {
                NextForm.Disposed -= NextForm_Disposed;
            }
            if (PreviousForm != null)
            {
                PreviousForm.Disposed -= PreviousForm_Disposed;
            }
            if (windowsFormsTimer != null)
            {
                // A new delegate over the same method and target compares equal to the attached
                // one, so this removes the handler added in AddControlsAndCreateObjects.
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

            // Closing and final disposal of the form itself are left to this helper, after the
            // form's own resources have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Paints the whole bitmap once: the background fill first, then the frame lines edge by
        /// edge, then the two centred lines of text. The edges are drawn top, bottom, right, left,
        /// so a later edge's pen covers an earlier one where they meet.
        /// </summary>
        private void DrawPicture()
        {
            Font TextFont=SizeAndLocationClass.AdjustToScreenSize( FontClass.Font_Regular_24f);
            Graphics_ZalriViaForm.FillRectangle(PictureBackGround, 0, 0, BiggerPictureSize.Width, BiggerPictureSize.Height);

            Graphics_ZalriViaForm.DrawLine(LevelOneTopPicturePen, 0, 0, BiggerPictureSize.Width, 0);
            Graphics_ZalriViaForm.DrawLine(LevelTwoTopPicturePen, 0 - 4, 0 - 4, BiggerPictureSize.Width - 1, 0 - 4);
            Graphics_ZalriViaForm.DrawLine(LevelThreeTopPicturePen, 0 - 3, 0 - 3, BiggerPictureSize.Width - 2, 0 - 3);
            Graphics_ZalriViaForm.DrawLine(LevelFourTopPicturePen, 0 - 2, 0 - 2, BiggerPictureSize.Width - 1, 0 - 2);
            Graphics_ZalriViaForm.DrawLine(LevelFiveTopPicturePen, 0 - 1, 0 - 1, BiggerPictureSize.Width, 0 - 1);

            Graphics_ZalriViaForm.DrawLine(LevelOneBottomPicturePen, 0, BiggerPictureSize.Height, BiggerPictureSize.Width, BiggerPictureSize.Height);
            Graphics_ZalriViaForm.DrawLine(LevelTwoBottomPicturePen, 0 - 4, BiggerPictureSize.Height - 1, BiggerPictureSize.Width - 1, BiggerPictureSize.Height - 1);
            Graphics_ZalriViaForm.DrawLine(LevelThreeBottomPicturePen, 0 - 3, BiggerPictureSize.Height - 2, BiggerPictureSize.Width - 2, BiggerPictureSize.Height - 2);
            Graphics_ZalriViaForm.DrawLine(LevelFourBottomPicturePen, 0 - 2, BiggerPictureSize.Height - 1, BiggerPictureSize.Width - 1, BiggerPictureSize.Height - 1);
            Graphics_ZalriViaForm.DrawLine(LevelFiveBottomPicturePen, 0 - 1, BiggerPictureSize.Height, BiggerPictureSize.Width, BiggerPictureSize.Height);

            Graphics_ZalriViaForm.DrawLine(LevelOneRightPicturePen, BiggerPictureSize.Width, 0, BiggerPictureSize.Width, BiggerPictureSize.Height);
            Graphics_ZalriViaForm.DrawLine(LevelTwoRightPicturePen, BiggerPictureSize.Width - 1, 0 - 4, BiggerPictureSize.Width - 1, BiggerPictureSize.Height - 1);
            Graphics_ZalriViaForm.DrawLine(LevelThreeRightPicturePen, BiggerPictureSize.Width - 2, 0 - 3, BiggerPictureSize.Width - 2, BiggerPictureSize.Height - 2);
            Graphics_ZalriViaForm.DrawLine(LevelFourRightPicturePen, BiggerPictureSize.Width - 1, 0 - 2, BiggerPictureSize.Width - 1, BiggerPictureSize.Height - 1);
            Graphics_ZalriViaForm.DrawLine(LevelFiveRightPicturePen, BiggerPictureSize.Width, 0 - 1, BiggerPictureSize.Width, BiggerPictureSize.Height);

            Graphics_ZalriViaForm.DrawLine(LevelOneLeftPicturePen, 0, 0, 0, BiggerPictureSize.Height);
            Graphics_ZalriViaForm.DrawLine(LevelTwoLeftPicturePen, 0 - 4, 0 - 4, 0 - 4, BiggerPictureSize.Height - 1);
            Graphics_ZalriViaForm.DrawLine(LevelThreeLeftPicturePen, 0 - 3, 0 - 3, 0 - 3, BiggerPictureSize.Height - 2);
            Graphics_ZalriViaForm.DrawLine(LevelFourLeftPicturePen, 0 - 2, 0 - 2, 0 - 2, BiggerPictureSize.Height - 1);
            Graphics_ZalriViaForm.DrawLine(LevelFiveLeftPicturePen, 0 - 1, 0 - 1, 0 - 1, BiggerPictureSize.Height);

            // The first line is centred horizontally at Y = 40: for a 470-pixel-wide picture and a
            // 200-pixel-wide measured string, X = 235 − 100 = 135.
            Graphics_ZalriViaForm.DrawString(sFirstLine, TextFont, TextBrush,
                (float)BiggerPictureSize.Width / 2 - (Graphics_ZalriViaForm.MeasureString(sFirstLine, TextFont)).Width / 2, 40);

            // The second line starts at its own measured height plus 50. It is drawn into a
            // rectangle, so long text wraps rather than running on one line.
            Graphics_ZalriViaForm.DrawString(sSecondLine, TextFont, TextBrush,
                new RectangleF((float)BiggerPictureSize.Width / 2 - (Graphics_ZalriViaForm.MeasureString(sSecondLine, TextFont)).Width / 2,
                                                       50 + (Graphics_ZalriViaForm.MeasureString(sSecondLine, TextFont)).Height,
                                                       BiggerPictureSize.Width, 500));
        }

        /// <summary>
        /// Releases designer components when disposing managed resources, then lets the base class
        /// finish.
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
        /// Designer layout settings: DPI-based scaling at 96 DPI, scrolling enabled and a default
        /// client size, with layout suspended while they are applied.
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
