using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.Common.ConfigurationManagement;

namespace TorlaLin.Controls
{
    public partial class PictureBoxButton : PictureBox
    {

        private bool bButtonPressed;
        private int iButtonType_Constructor7;
        private bool useTimeLimit = false;
        private bool skipTimeLimit = false;
        private bool ignoreNext = false;
        private int pressGeneration;
        private bool bKeepBottonDown;


        private double timeLimitDown;
        public double TimeLimitDown
        {
            get
            {
                return timeLimitDown;
            }
            set
            {
                timeLimitDown = value;
                useTimeLimit = true;
            }
        }

        void CheckIfTimeLimitExceeded(object obj)
        {
            if (useTimeLimit)
            {
                // Polls every 100 ms until the hold time has passed, so the press fires at most
                // about 100 ms late; the worker thread stays busy for the whole hold time even
                // after the button is released.
                while (timeLimitDown > timeWhenDown.TimeElapsed())
                {
                    Thread.Sleep(100);
                }

                // A newer press has taken over; only its own worker may raise Pressed.
                if ((int)obj != Thread.VolatileRead(ref pressGeneration))
                    return;

                // Set by any release that came before the hold time ran out, so a short tap or a
                // cancelled press does not raise Pressed from here.
                if (skipTimeLimit)
                {
                    skipTimeLimit = false;
                    return;
                }

                // The worker runs on a thread-pool thread, so the event must be marshalled to the
                // UI thread before handlers touch controls.
                try
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        if (Pressed != null)
                            Pressed(this, EventArgs.Empty);
                    
                    }));
                }
                catch (InvalidOperationException)
                {
                    // The control was closed while the button was held.
                    if (!this.IsDisposed && this.IsHandleCreated)
                        throw;
                    return;
                }
                // Set after the timed press so the release that follows does not raise Pressed
                // again.
                ignoreNext = true;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Restart the timer before queuing the worker, otherwise the worker would measure from
            // an older start and could fire at once.
            timeWhenDown.ResetStartTime();
            skipTimeLimit = false;
            ThreadPool.QueueUserWorkItem(new WaitCallback(CheckIfTimeLimitExceeded), Interlocked.Increment(ref pressGeneration));

            //Dette er software, hvor eneste oömål er at vise knappen nedtrykt
            if (iButtonType_Constructor7 != (int)enumClassCreatedBy.Constructor2_OnlyImage && iButtonType_Constructor7 != (int)enumClassCreatedBy.Constructor3_OnlyText)
            {
                bButtonPressed = true;
                // Shifts the control down and right by the press offset from its resting position
                // in rectImage, e.g. resting at (100, 50) with an offset of 2 it moves to (102,
                // 52).
                this.Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            //Check if the Mouse Up event is within the bounds of the menuitem - this seems to work 
            if (e.X >= 0 && e.Y >= 0 && e.X <= this.ClientRectangle.Width && e.Y <= this.ClientRectangle.Height)
            {
                //Dette er software, hvor eneste oömål er at vise knappen nedtrykt
                if (iButtonType_Constructor7 != (int)enumClassCreatedBy.Constructor2_OnlyImage && iButtonType_Constructor7 != (int)enumClassCreatedBy.Constructor3_OnlyText && !bKeepBottonDown)
                {
                    bButtonPressed = false;
                    // Return to the resting position unless the button is meant to stay held down.
                    this.Location = new Point(rectImage.X, rectImage.Y);
                    this.Invalidate();
                }

               

                // A release after a timed press raises nothing (its flag is cleared below); any
                // other release inside the bounds raises Pressed.
                if (!ignoreNext && Pressed != null)
                {
                    Pressed(this, EventArgs.Empty);
                }


            }

            // Any release, inside the bounds or not, ends a timed press, so its flag does not
            // swallow the next click.
            ignoreNext = false;
            // if we passed the time limit we want to skip the usual behaviour above.. ONLY for test version this is important
            skipTimeLimit = true;
        }

        /// <summary>
        /// Kan bruges til de genuse nedtrykningsknapper - Hvor kun &#224;n af dem kan persere aktivieringen af funktionen
        /// </summary>
        public void KeepButtonDownUntilReleaseButtonIsCalled()
        {
            // Once set, releases no longer lift the button and nothing here clears the flag again.
            bKeepBottonDown = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            //If the mouse moves outside the bounds of the menuitem - set the flag to false
            if (bButtonPressed)
            {
                // Dragging off the left or top edge lifts the button; a later release outside the
                // bounds then raises nothing.
                if (e.X < 0 || e.Y < 0)
                {
                    //Change to a 3D effect on mouse out
                    this.Location = new Point(rectImage.X, rectImage.Y);
                    bButtonPressed = false;
                    this.Refresh();
                }

                // The right and bottom edges are tested with >, so a position exactly on the width
                // or height still counts as inside, matching the release check.
                if (e.X > this.ClientRectangle.Width || e.Y > this.ClientRectangle.Height)
                {
                    //Change to a 3D effect on mouse out
                    this.Location = new Point(rectImage.X, rectImage.Y);
                    bButtonPressed = false;
                    this.Refresh();
                }
            }
        }

        public void SetNewLocation(int iX, int iY)
        {
            // Only the resting position changes; width and height are kept as they were.
            Rectangle rect = new Rectangle(rectImage.X, rectImage.Y, rectImage.Width, rectImage.Height);
            rect.X = iX;
            rect.Y = iY;
            rectImage = rect;
        }




        private enum enumClassCreatedBy
        {
            Constructor1_ImageAndText,
            Constructor2_OnlyImage,
            Constructor3_OnlyText,
            Constructor4_ImageAndText_SpecialButtons,
            Constructor5_OnlyImage_SpecialButtons,
            Constructor6_OnlyText_SpecialButtons,
            Constructor7_OnlyText_RadioButton,
            Constructor8_DualTextAndImage,
        }

        private enum enumPixelThicknessOfBorderLines
        {
            NoBorderlines,
            One_Pixel,
            Two_Pixels,
            Three_Pixels,
            Four_Pixels,
            Five_Pixels,
            Six_Pixels,
            Twelve_Pixels // This value gets a bit special! Only to be used for the image!
        }

        public event EventHandler Pressed;
        protected virtual void OnPressed(EventArgs e)
        {
            if (Pressed != null) Pressed(this, e);
        }

        /// <summary>
        /// The two handlers mirror each other: the image-only type is lifted here and pushed down
        /// by the other, while the text-only type does the opposite.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            if (iButtonType_Constructor7 == (int)enumClassCreatedBy.Constructor2_OnlyImage)
            {
                if (bButtonPressed)
                {
                    bButtonPressed = false;
                    this.Location = new Point(rectImage.X, rectImage.Y);
                    this.Invalidate();
                }
            }
            else if (iButtonType_Constructor7 == (int)enumClassCreatedBy.Constructor3_OnlyText)
            {
                if (!bButtonPressed)
                {
                    //Dette er software, hvor eneste oömål er at vise knappen nedtrykt
                    bButtonPressed = true;
                    this.Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
                    this.Invalidate();
                }
            }
        }

        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            if (iButtonType_Constructor7 == (int)enumClassCreatedBy.Constructor3_OnlyText)
            {
                if (bButtonPressed)
                {
                    bButtonPressed = false;
                    this.Location = new Point(rectImage.X, rectImage.Y);
                    this.Invalidate();
                }
            }
            else if (iButtonType_Constructor7 == (int)enumClassCreatedBy.Constructor2_OnlyImage)
            {
                if (!bButtonPressed)
                {
                    //Dette er software, hvor eneste oömål er at vise knappen nedtrykt
                    bButtonPressed = true;
                    this.Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Moves the control now and records the point as its resting position, so later press
        /// offsets are measured from it.
        /// </summary>
        public void SetNewLocation(Point point)
        {
            this.Location = point;
            SetNewLocation(point.X, point.Y);
        }

    }
}
