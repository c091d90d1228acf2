/*
 * Handles taps on a picture-box button: it shifts the image down and right while held, restores it
 * on release or when the pointer leaves, and raises Pressed. Each mouse-down queues a thread-pool
 * worker tagged with a new pressGeneration value. If a time limit is set and the press outlasts
 * it, the worker raises Pressed on the UI thread and sets ignoreNext so the release does not raise
 * it again. The UI thread and that worker share skipTimeLimit and ignoreNext. Button types 1 and 2
 * are moved only by the calculator minus and plus handlers.
 */
namespace ZalriVia.GraphicClasses
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    internal partial class PictureBoxButton : PictureBox
    {
        /// <summary>
        /// Counts mouse-downs. Each worker gets the value current at its press and compares it
        /// later, so only the newest press can fire.
        /// </summary>
        private int pressGeneration;

        internal event EventHandler Pressed
        {
            // Synchronized locks the instance around add and remove, so handlers subscribed from
            // different threads are not lost while cd is rebuilt.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                cd = (EventHandler)Delegate.Combine(cd, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                cd = (EventHandler)Delegate.Remove(cd, value);
            }
        }

        /// <summary>
        /// Minus releases a type 1 button and presses a type 2 one, and the plus handler does the
        /// reverse. A second press returns early, so the image never shifts twice.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            if (iButtonType_Constructor7 == 1)
            {
                if (bButtonPressed)
                {
                    bButtonPressed = false;
                    Location = new Point(rectImage.X, rectImage.Y);
                    Invalidate();
                }
            }
            else
            {
                if (iButtonType_Constructor7 == 2)
                {
                    if (bButtonPressed)
                    {
                        return;
                    }
                    bButtonPressed = true;
                    Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
                    Invalidate();
                }
            }
        }

        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            if (iButtonType_Constructor7 == 2)
            {
                if (bButtonPressed)
                {
                    bButtonPressed = false;
                    Location = new Point(rectImage.X, rectImage.Y);
                    Invalidate();
                }
            }
            else
            {
                if (iButtonType_Constructor7 == 1)
                {
                    if (bButtonPressed)
                    {
                        return;
                    }
                    bButtonPressed = true;
                    Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Polls every 100 ms until the held time reaches timeLimitDown. The wait goes on even
        /// after release, which is why the generation check and skipTimeLimit follow.
        /// </summary>
        private void CheckIfTimeLimitExceeded(object obj)
        {
            if (useTimeLimit)
            {
                while (timeLimitDown > timeWhenDown.TimeElapsed())
                {
                    Thread.Sleep(100);
                }
                // A newer press has taken over; only its own worker may raise Pressed.
                if ((int)obj != Thread.VolatileRead(ref pressGeneration))
                {
                    return;
                }
                // OnMouseUp sets this when the button was released before the limit ran out.
                // Clearing it confines its effect to this press.
                if (skipTimeLimit)
                {
                    skipTimeLimit = false;
                }
                else
                {
                    try
                    {
                        // Invoke runs the handlers on the control's UI thread, because this worker
                        // thread must not touch the control directly.
                        Invoke(new ThreadStart(delegate
                        {
                            if (cd != null)
                            {
                                cd(this, EventArgs.Empty);
                            }
                        }));
                    }
                    catch (InvalidOperationException)
                    {
                        // The control was closed while the button was held.
                        if (!IsDisposed && IsHandleCreated)
                        {
                            throw;
                        }
                        return;
                    }
                    // The held press has already raised Pressed, so the coming mouse-up must not
                    // raise it a second time.
                    ignoreNext = true;
                }
            }
        }

        /// <summary>
        /// skipTimeLimit is cleared before the worker is queued, so the release of the previous
        /// press cannot cancel this one. Types 1 and 2 get no pressed look here. Every other type
        /// shifts by iPixelsToMoveButtonWhenPressed.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            timeWhenDown.ResetStartTime();
            skipTimeLimit = false;
            ThreadPool.QueueUserWorkItem(CheckIfTimeLimitExceeded, Interlocked.Increment(ref pressGeneration));
            if (iButtonType_Constructor7 != 1)
            {
                if (iButtonType_Constructor7 == 2)
                {
                    return;
                }
                bButtonPressed = true;
                Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (bButtonPressed)
            {
                // Mouse coordinates are client-relative, so a negative value, or one past the
                // width or height, means the pointer has left the button. The button then pops
                // back, and Refresh repaints it at once.
                if ((e.X < 0) || (e.Y < 0))
                {
                    Location = new Point(rectImage.X, rectImage.Y);
                    bButtonPressed = false;
                    Refresh();
                }
                if ((e.X > ClientRectangle.Width) || (e.Y > ClientRectangle.Height))
                {
                    Location = new Point(rectImage.X, rectImage.Y);
                    bButtonPressed = false;
                    Refresh();
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A release outside the client area raises nothing.
            if (((e.X >= 0) && (e.Y >= 0)) && ((e.X <= ClientRectangle.Width) && (e.Y <= ClientRectangle.Height)))
            {
                // Toggle types keep their look here. A button marked by
                // KeepButtonDownUntilReleaseButtonIsCalled also stays shifted after release.
                if (((iButtonType_Constructor7 != 1) && (iButtonType_Constructor7 != 2)) && !bKeepBottonDown)
                {
                    bButtonPressed = false;
                    Location = new Point(rectImage.X, rectImage.Y);
                    Invalidate();
                }
                if (ignoreNext)
                {
                    ignoreNext = false;
                }
                else if (cd != null)
                {
                    cd(this, EventArgs.Empty);
                }
            }
            // A release outside the client area also ends a timed press, so its flag does not
            // swallow the next click.
            ignoreNext = false;
            // This tells a worker still waiting on this press not to raise Pressed when its limit
            // runs out.
            skipTimeLimit = true;
        }

        protected virtual void OnPressed(EventArgs e)
        {
            if (cd != null)
            {
                cd(this, e);
            }
        }

        internal void KeepButtonDownUntilReleaseButtonIsCalled()
        {
            bKeepBottonDown = true;
        }

        /// <summary>
        /// Only the stored rest position rectImage changes, and its size is kept. The control is
        /// not moved here.
        /// </summary>
        internal void SetNewLocation(int iX, int iY)
        {
            Rectangle rectangle = new Rectangle(rectImage.X, rectImage.Y, rectImage.Width, rectImage.Height);
            rectangle.X = iX;
            rectangle.Y = iY;
            rectImage = rectangle;
        }

        /// <summary>
        /// Moves the control and makes the point its new rest position, so later presses shift
        /// relative to it.
        /// </summary>
        internal void SetNewLocation(Point point)
        {
            Location = point;
            SetNewLocation(point.X, point.Y);
        }

        internal double TimeLimitDown
        {
            get
            {
                return timeLimitDown;
            }
            set
            {
                // Setting a limit also switches on the timed press. Nothing in this class switches
                // it off again.
                timeLimitDown = value;
                useTimeLimit = true;
            }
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
            Constructor8_DualTextAndImage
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
            Twelve_Pixels
        }
    }
}
