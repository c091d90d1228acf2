/*
 * Gives the picture-box button its press behaviour, its run-time text change and the release of
 * its drawing resources. A mouse down flips the pressed flag. When pressed, it shifts the control
 * diagonally from the rectImage origin by iPixelsToMoveButtonWhenPressed; when released, it moves
 * the control back onto that origin. It then asks for a repaint and calls the handlers attached
 * through Pressed. Setting ButtonPressed moves the control the same way and repaints at once, but
 * calls no handlers, so code can show a state without acting as a click. ChangeText stores new
 * text and recomputes the offsets that centre it on the control's current size.
 * PictureBoxButton_Disposed removes itself as a Disposed handler and then disposes the pens,
 * brushes, image and graphics objects held in the class's fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalriVia.GraphicClasses
{
	/// <summary>
    /// Creates the search button to be used in the startup screens.
    /// </summary>
    partial class MenuPictureBoxButton : PictureBox
    {
        /// <summary>
        /// True if the button is pressed and false in the opposite case
        /// </summary>
        internal bool ButtonPressed
        {
            // Reads the flag that both OnMouseDown and the setter below write; reading it has no
            // side effects.
            get { return bButtonPressed; }
            // The old value isn't compared, so assigning the same value again still moves and
            // repaints the control. No Pressed handlers run from this setter.
            set 
            {
                // The flag is written before the location so that state and position change
                // together; OnMouseDown writes the same field directly.
                bButtonPressed = value;
                if (bButtonPressed)
                {
                    // The pressed position is the rectImage origin plus the same offset on both
                    // axes. With rectImage at (20, 30) and an offset of 2, the control moves to
                    // (22, 32), one step down and to the right.
                    this.Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
                }
                else
                {
                    // The released position is the rectImage origin itself, so rectImage has to
                    // keep the resting location for the two states to line up.
                    this.Location = new Point(rectImage.X,rectImage.Y);
                }
                
                // Refresh repaints before returning, while OnMouseDown only calls Invalidate and
                // leaves the repaint to the next paint message.
                this.Refresh();
            }
        }
        
        /// <summary>
        /// This event is raised whenever a button is pressed
        /// </summary>
        internal event EventHandler Pressed
        {
            // Handlers attached here are the ones that OnPressed and OnMouseDown invoke. A toggle
            // calls them on the press and again on the release.
            add {cg += value;}
            remove {cg -= value;}
        }
               
        /// <summary>
        /// Raises the Pressed event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected virtual void OnPressed(EventArgs e)
        {
            // With no handler attached nothing happens. OnMouseDown invokes the handlers itself
            // instead of calling this method, so an override of OnPressed in a derived class
            // doesn't see mouse presses.
            if (cg != null)
                cg(this, e);
        }

        /// <summary>
        /// Used to create different types of pictureboxbuttons
        /// </summary>
        private enum enumClassCreatedBy
        {
            /// <summary>
            /// Members carry no explicit values, so they number 0 to 7 in the order listed.
            /// Inserting or reordering a member changes the number of every member after it.
            /// </summary>
            Constructor1_ImageAndText,
            Constructor2_OnlyImage,
            Constructor3_OnlyText,
            Constructor4_ImageAndText_SpecialButtons,
            Constructor5_OnlyImage_SpecialButtons,
            Constructor6_OnlyText_SpecialButtons,
            Constructor7_OnlyText_RadioButton,
            Constructor8_DualTextAndImage,

        }

        /// <summary>
        /// Used to decide the thickness of the border lines
        /// </summary>
        private enum enumPixelThicknessOfBorderLines
        {
            /// <summary>
            /// Members up to Six_Pixels hold values equal to their pixel counts. Twelve_Pixels
            /// takes the next value in sequence, so casting it to int yields 7, not 12.
            /// </summary>
            NoBorderlines = 0,
            One_Pixel = 1,
            Two_Pixels = 2,
            Three_Pixels = 3,
            Four_Pixels = 4,
            Five_Pixels = 5,
            Six_Pixels = 6,
            Twelve_Pixels = 7
        }

        /// <summary>
        /// Each mouse down toggles the state whatever button was used, since e isn't checked; two
        /// presses return the button to its resting place. base.OnMouseDown isn't called, so the
        /// MouseDown event isn't raised for this control.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // First press. This is the same move as the ButtonPressed setter, but the field is
            // written directly, so the setter's Refresh doesn't run and the repaint waits for
            // Invalidate.
            if (!bButtonPressed)
            {                
                bButtonPressed = true;
                // Uses the same offset as the setter, so pressing with the mouse and setting
                // ButtonPressed to true leave the control at the same spot.
                this.Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
                this.Invalidate();
                
            }
            else
            {
                // Second press releases the button, putting the control back on the rectImage
                // origin.
                bButtonPressed = false;
                this.Location = new Point(rectImage.X,rectImage.Y);
                this.Invalidate();
            }

            // Handlers run after the flag and location have changed, so a handler reading
            // ButtonPressed sees the new value. They run on a release as well as on a press.
            if (cg != null)
            {
                cg(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Left empty without calling the base method, so releasing the mouse changes nothing and
        /// the MouseUp event isn't raised from here. The whole toggle happens on mouse down.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            
        }
        
        /// <summary>
        /// Used to change the text on the button during startup.
        /// </summary>
        /// <param name="sNewTextIncoming">
        /// The incoming string to the button that will exchange the old string/text
        /// currently displayed on the button.
        /// </param>
        internal void ChangeText(string sNewTextIncoming)
        {
            // The stored field is replaced before measuring because the measurement below reads
            // sTextString, not the argument.
            sTextString = sNewTextIncoming;

            // A Graphics built on a small scratch bitmap gives a surface to measure against
            // without touching the control's own drawing. The bitmap's size doesn't bound the
            // measured size.
            Graphics MeasureStringGraphics = Graphics.FromImage(new Bitmap(10, 10));
            SizeF MeasuringStringSize;
            // Returns the width and height of the text in TextFont as floats, which the next two
            // lines halve and round.
            MeasuringStringSize = MeasureStringGraphics.MeasureString(sTextString, TextFont);
                        
            // The left offset is half the control width minus half the text width, each rounded
            // separately. Width 100 and a measured 37.6 give 50 − 19 = 31. Math.Round sends halves
            // to the even neighbour, so a width of 101 gives 50, not 51. Text wider than the
            // control gives a negative offset.
            fXTextPosition = (int)Math.Round((double)this.Width/2.0) - (int)Math.Round(MeasuringStringSize.Width/2.0);
            // The top offset works the same way on heights: height 40 and a measured 15.2 give 20
            // − 8 = 12. The offsets follow the size at the time of the call, so a later resize
            // needs another call to stay centred.
            fYTextPosition = (int)Math.Round((double)this.Height/2.0) - (int)Math.Round(MeasuringStringSize.Height/2.0);
            
            // Invalidate only marks the control for repainting, so the new text and position
            // appear with the next paint message rather than immediately.
            this.Invalidate();
        }

        /// <summary>
        /// Deflates the memory taken by the bitmaps.
        /// </summary>
        private void PictureBoxButton_Disposed(object sender, EventArgs e)
        {
            if (this != null)
            {
                // A new EventHandler built from this instance and method equals the one attached,
                // so the removal finds and detaches it. Removing a handler that is no longer
                // attached leaves the list unchanged, so the further removals below change
                // nothing.
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            }
            if (this != null)
            {
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            }
            if (this != null)
            {
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            }
            if (this != null)
            {
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            }
            if (this != null)
            {
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            }
            if (this != null)
            {
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            }
            if (this != null)
            {
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            }
            if (this != null)
            {
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            }
            
            // Target arrow pens come for four sides (top, bottom, left and right), each at levels
            // one to eight. The null check before each Dispose skips any pen this instance never
            // created.
            if (LevelOneTopTargetArrowPen != null)
            {
                LevelOneTopTargetArrowPen.Dispose();
            }
            if (LevelTwoTopTargetArrowPen != null)
            {
                LevelTwoTopTargetArrowPen.Dispose();
            }
            if (LevelThreeTopTargetArrowPen != null)
            {
                LevelThreeTopTargetArrowPen.Dispose();
            }
            if (LevelFourTopTargetArrowPen != null)
            {
                LevelFourTopTargetArrowPen.Dispose();
            }
            if (LevelFiveTopTargetArrowPen != null)
            {
                LevelFiveTopTargetArrowPen.Dispose();
            }
            if (LevelSixTopTargetArrowPen != null)
            {
                LevelSixTopTargetArrowPen.Dispose();
            }
            if (LevelSevenTopTargetArrowPen != null)
            {
                LevelSevenTopTargetArrowPen.Dispose();
            }
            if (LevelEightTopTargetArrowPen != null)
            {
                LevelEightTopTargetArrowPen.Dispose();
            }
            // Bottom side, levels one to eight, in the same order as the top side.
            if (LevelOneBottomTargetArrowPen != null)
            {
                LevelOneBottomTargetArrowPen.Dispose();
            }
            if (LevelTwoBottomTargetArrowPen != null)
            {
                LevelTwoBottomTargetArrowPen.Dispose();
            }
            if (LevelThreeBottomTargetArrowPen != null)
            {
                LevelThreeBottomTargetArrowPen.Dispose();
            }
            if (LevelFourBottomTargetArrowPen != null)
            {
                LevelFourBottomTargetArrowPen.Dispose();
            }
            if (LevelFiveBottomTargetArrowPen != null)
            {
                LevelFiveBottomTargetArrowPen.Dispose();
            }
            if (LevelSixBottomTargetArrowPen != null)
            {
                LevelSixBottomTargetArrowPen.Dispose();
            }
            if (LevelSevenBottomTargetArrowPen != null)
            {
                LevelSevenBottomTargetArrowPen.Dispose();
            }
            if (LevelEightBottomTargetArrowPen != null)
            {
                LevelEightBottomTargetArrowPen.Dispose();
            }
            // Left side, levels one to eight.
            if (LevelOneLeftTargetArrowPen != null)
            {
                LevelOneLeftTargetArrowPen.Dispose();
            }
            if (LevelTwoLeftTargetArrowPen != null)
            {
                LevelTwoLeftTargetArrowPen.Dispose();
            }
            if (LevelThreeLeftTargetArrowPen != null)
            {
                LevelThreeLeftTargetArrowPen.Dispose();
            }
            if (LevelFourLeftTargetArrowPen != null)
            {
                LevelFourLeftTargetArrowPen.Dispose();
            }
            if (LevelFiveLeftTargetArrowPen != null)
            {
                LevelFiveLeftTargetArrowPen.Dispose();
            }
            if (LevelSixLeftTargetArrowPen != null)
            {
                LevelSixLeftTargetArrowPen.Dispose();
            }
            if (LevelSevenLeftTargetArrowPen != null)
            {
                LevelSevenLeftTargetArrowPen.Dispose();
            }
            if (LevelEightLeftTargetArrowPen != null)
            {
                LevelEightLeftTargetArrowPen.Dispose();
            }
            // Right side, levels one to eight, which completes the target arrow pens.
            if (LevelOneRightTargetArrowPen != null)
            {
                LevelOneRightTargetArrowPen.Dispose();
            }
            if (LevelTwoRightTargetArrowPen != null)
            {
                LevelTwoRightTargetArrowPen.Dispose();
            }
            if (LevelThreeRightTargetArrowPen != null)
            {
                LevelThreeRightTargetArrowPen.Dispose();
            }
            if (LevelFourRightTargetArrowPen != null)
            {
                LevelFourRightTargetArrowPen.Dispose();
            }
            if (LevelFiveRightTargetArrowPen != null)
            {
                LevelFiveRightTargetArrowPen.Dispose();
            }
            if (LevelSixRightTargetArrowPen != null)
            {
                LevelSixRightTargetArrowPen.Dispose();
            }
            if (LevelSevenRightTargetArrowPen != null)
            {
                LevelSevenRightTargetArrowPen.Dispose();
            }
            if (LevelEightRightTargetArrowPen != null)
            {
                LevelEightRightTargetArrowPen.Dispose();
            }
            // Pushed pens follow the same side-and-level pattern as the target arrow pens,
            // starting with the top side.
            if (LevelOneTopPushedPen != null)
            {
                LevelOneTopPushedPen.Dispose();
            }
            if (LevelTwoTopPushedPen != null)
            {
                LevelTwoTopPushedPen.Dispose();
            }
            if (LevelThreeTopPushedPen != null)
            {
                LevelThreeTopPushedPen.Dispose();
            }
            if (LevelFourTopPushedPen != null)
            {
                LevelFourTopPushedPen.Dispose();
            }
            if (LevelFiveTopPushedPen != null)
            {
                LevelFiveTopPushedPen.Dispose();
            }
            if (LevelSixTopPushedPen != null)
            {
                LevelSixTopPushedPen.Dispose();
            }
            if (LevelSevenTopPushedPen != null)
            {
                LevelSevenTopPushedPen.Dispose();
            }
            if (LevelEightTopPushedPen != null)
            {
                LevelEightTopPushedPen.Dispose();
            }
            // Bottom pushed pens, levels one to eight.
            if (LevelOneBottomPushedPen != null)
            {
                LevelOneBottomPushedPen.Dispose();
            }
            if (LevelTwoBottomPushedPen != null)
            {
                LevelTwoBottomPushedPen.Dispose();
            }
            if (LevelThreeBottomPushedPen != null)
            {
                LevelThreeBottomPushedPen.Dispose();
            }
            if (LevelFourBottomPushedPen != null)
            {
                LevelFourBottomPushedPen.Dispose();
            }
            if (LevelFiveBottomPushedPen != null)
            {
                LevelFiveBottomPushedPen.Dispose();
            }
            if (LevelSixBottomPushedPen != null)
            {
                LevelSixBottomPushedPen.Dispose();
            }
            if (LevelSevenBottomPushedPen != null)
            {
                LevelSevenBottomPushedPen.Dispose();
            }
            if (LevelEightBottomPushedPen != null)
            {
                LevelEightBottomPushedPen.Dispose();
            }
            // Left pushed pens, levels one to eight.
            if (LevelOneLeftPushedPen != null)
            {
                LevelOneLeftPushedPen.Dispose();
            }
            if (LevelTwoLeftPushedPen != null)
            {
                LevelTwoLeftPushedPen.Dispose();
            }
            if (LevelThreeLeftPushedPen != null)
            {
                LevelThreeLeftPushedPen.Dispose();
            }
            if (LevelFourLeftPushedPen != null)
            {
                LevelFourLeftPushedPen.Dispose();
            }
            if (LevelFiveLeftPushedPen != null)
            {
                LevelFiveLeftPushedPen.Dispose();
            }
            if (LevelSixLeftPushedPen != null)
            {
                LevelSixLeftPushedPen.Dispose();
            }
            if (LevelSevenLeftPushedPen != null)
            {
                LevelSevenLeftPushedPen.Dispose();
            }
            if (LevelEightLeftPushedPen != null)
            {
                LevelEightLeftPushedPen.Dispose();
            }
            // Right pushed pens, levels one to eight, which completes the pushed pens.
            if (LevelOneRightPushedPen != null)
            {
                LevelOneRightPushedPen.Dispose();
            }
            if (LevelTwoRightPushedPen != null)
            {
                LevelTwoRightPushedPen.Dispose();
            }
            if (LevelThreeRightPushedPen != null)
            {
                LevelThreeRightPushedPen.Dispose();
            }
            if (LevelFourRightPushedPen != null)
            {
                LevelFourRightPushedPen.Dispose();
            }
            if (LevelFiveRightPushedPen != null)
            {
                LevelFiveRightPushedPen.Dispose();
            }
            if (LevelSixRightPushedPen != null)
            {
                LevelSixRightPushedPen.Dispose();
            }
            if (LevelSevenRightPushedPen != null)
            {
                LevelSevenRightPushedPen.Dispose();
            }
            if (LevelEightRightPushedPen != null)
            {
                LevelEightRightPushedPen.Dispose();
            }
            if (sb != null)
            {
                sb.Dispose();
            }
            // The image field is released here as well, so nothing may draw it once the control
            // has been disposed.
            if (image != null)
            {
                image.Dispose();
            }
            // Both text brushes are released. TextFont, which ChangeText measures with, isn't
            // disposed in this method.
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            if (SecondTextBrush != null)
            {
                SecondTextBrush.Dispose();
            }
            // Disposed alongside the drawing objects. A field added later that holds a disposable
            // object needs a matching block here to be released with the control.
            if (calculator != null)
            {
                calculator.Dispose();
            }
            // MeasureString and ColorBitmapGraphics are disposed after the brushes and the image.
            if (MeasureString != null)
            {
                MeasureString.Dispose();
            }
            if (ColorBitmapGraphics != null)
            {
                ColorBitmapGraphics.Dispose();
            }
            // Fields aren't set to null after Dispose, so each later check still finds the
            // reference and calls Dispose again on the same object.
            if (MeasureString != null)
            {
                MeasureString.Dispose();
            }
            if (MeasureString != null)
            {
                MeasureString.Dispose();
            }
            if (ColorBitmapGraphics != null)
            {
                ColorBitmapGraphics.Dispose();
            }
            if (MeasureString != null)
            {
                MeasureString.Dispose();
            }
            if (ColorBitmapGraphics != null)
            {
                ColorBitmapGraphics.Dispose();
            }
            if (MeasureString != null)
            {
                MeasureString.Dispose();
            }
            // A second pass over the target arrow pens begins here in the same side-and-level
            // order. Each non-null field is disposed again, since the first pass left its
            // reference in place.
            if (LevelOneTopTargetArrowPen != null)
            {
                LevelOneTopTargetArrowPen.Dispose();
            }
            if (LevelTwoTopTargetArrowPen != null)
            {
                LevelTwoTopTargetArrowPen.Dispose();
            }
            if (LevelThreeTopTargetArrowPen != null)
            {
                LevelThreeTopTargetArrowPen.Dispose();
            }
            if (LevelFourTopTargetArrowPen != null)
            {
                LevelFourTopTargetArrowPen.Dispose();
            }
            if (LevelFiveTopTargetArrowPen != null)
            {
                LevelFiveTopTargetArrowPen.Dispose();
            }
            if (LevelSixTopTargetArrowPen != null)
            {
                LevelSixTopTargetArrowPen.Dispose();
            }
            if (LevelSevenTopTargetArrowPen != null)
            {
                LevelSevenTopTargetArrowPen.Dispose();
            }
            if (LevelEightTopTargetArrowPen != null)
            {
                LevelEightTopTargetArrowPen.Dispose();
            }
            // Bottom target arrow pens again, levels one to eight.
            if (LevelOneBottomTargetArrowPen != null)
            {
                LevelOneBottomTargetArrowPen.Dispose();
            }
            if (LevelTwoBottomTargetArrowPen != null)
            {
                LevelTwoBottomTargetArrowPen.Dispose();
            }
            if (LevelThreeBottomTargetArrowPen != null)
            {
                LevelThreeBottomTargetArrowPen.Dispose();
            }
            if (LevelFourBottomTargetArrowPen != null)
            {
                LevelFourBottomTargetArrowPen.Dispose();
            }
            if (LevelFiveBottomTargetArrowPen != null)
            {
                LevelFiveBottomTargetArrowPen.Dispose();
            }
            if (LevelSixBottomTargetArrowPen != null)
            {
                LevelSixBottomTargetArrowPen.Dispose();
            }
            if (LevelSevenBottomTargetArrowPen != null)
            {
                LevelSevenBottomTargetArrowPen.Dispose();
            }
            if (LevelEightBottomTargetArrowPen != null)
            {
                LevelEightBottomTargetArrowPen.Dispose();
            }
            // Left target arrow pens again.
            if (LevelOneLeftTargetArrowPen != null)
            {
                LevelOneLeftTargetArrowPen.Dispose();
            }
            if (LevelTwoLeftTargetArrowPen != null)
            {
                LevelTwoLeftTargetArrowPen.Dispose();
            }
            if (LevelThreeLeftTargetArrowPen != null)
            {
                LevelThreeLeftTargetArrowPen.Dispose();
            }
            if (LevelFourLeftTargetArrowPen != null)
            {
                LevelFourLeftTargetArrowPen.Dispose();
            }
            if (LevelFiveLeftTargetArrowPen != null)
            {
                LevelFiveLeftTargetArrowPen.Dispose();
            }
            if (LevelSixLeftTargetArrowPen != null)
            {
                LevelSixLeftTargetArrowPen.Dispose();
            }
            if (LevelSevenLeftTargetArrowPen != null)
            {
                LevelSevenLeftTargetArrowPen.Dispose();
            }
            if (LevelEightLeftTargetArrowPen != null)
            {
                LevelEightLeftTargetArrowPen.Dispose();
            }
            // Right target arrow pens again, which ends the second pass over the arrow pens.
            if (LevelOneRightTargetArrowPen != null)
            {
                LevelOneRightTargetArrowPen.Dispose();
            }
            if (LevelTwoRightTargetArrowPen != null)
            {
                LevelTwoRightTargetArrowPen.Dispose();
            }
            if (LevelThreeRightTargetArrowPen != null)
            {
                LevelThreeRightTargetArrowPen.Dispose();
            }
            if (LevelFourRightTargetArrowPen != null)
            {
                LevelFourRightTargetArrowPen.Dispose();
            }
            if (LevelFiveRightTargetArrowPen != null)
            {
                LevelFiveRightTargetArrowPen.Dispose();
            }
            if (LevelSixRightTargetArrowPen != null)
            {
                LevelSixRightTargetArrowPen.Dispose();
            }
            if (LevelSevenRightTargetArrowPen != null)
            {
                LevelSevenRightTargetArrowPen.Dispose();
            }
            if (LevelEightRightTargetArrowPen != null)
            {
                LevelEightRightTargetArrowPen.Dispose();
            }
            // The second pass over the pushed pens, top side first, as in the first pass.
            if (LevelOneTopPushedPen != null)
            {
                LevelOneTopPushedPen.Dispose();
            }
            if (LevelTwoTopPushedPen != null)
            {
                LevelTwoTopPushedPen.Dispose();
            }
            if (LevelThreeTopPushedPen != null)
            {
                LevelThreeTopPushedPen.Dispose();
            }
            if (LevelFourTopPushedPen != null)
            {
                LevelFourTopPushedPen.Dispose();
            }
            if (LevelFiveTopPushedPen != null)
            {
                LevelFiveTopPushedPen.Dispose();
            }
            if (LevelSixTopPushedPen != null)
            {
                LevelSixTopPushedPen.Dispose();
            }
            if (LevelSevenTopPushedPen != null)
            {
                LevelSevenTopPushedPen.Dispose();
            }
            if (LevelEightTopPushedPen != null)
            {
                LevelEightTopPushedPen.Dispose();
            }
            // Bottom pushed pens again.
            if (LevelOneBottomPushedPen != null)
            {
                LevelOneBottomPushedPen.Dispose();
            }
            if (LevelTwoBottomPushedPen != null)
            {
                LevelTwoBottomPushedPen.Dispose();
            }
            if (LevelThreeBottomPushedPen != null)
            {
                LevelThreeBottomPushedPen.Dispose();
            }
            if (LevelFourBottomPushedPen != null)
            {
                LevelFourBottomPushedPen.Dispose();
            }
            if (LevelFiveBottomPushedPen != null)
            {
                LevelFiveBottomPushedPen.Dispose();
            }
            if (LevelSixBottomPushedPen != null)
            {
                LevelSixBottomPushedPen.Dispose();
            }
            if (LevelSevenBottomPushedPen != null)
            {
                LevelSevenBottomPushedPen.Dispose();
            }
            if (LevelEightBottomPushedPen != null)
            {
                LevelEightBottomPushedPen.Dispose();
            }
            // Left pushed pens again.
            if (LevelOneLeftPushedPen != null)
            {
                LevelOneLeftPushedPen.Dispose();
            }
            if (LevelTwoLeftPushedPen != null)
            {
                LevelTwoLeftPushedPen.Dispose();
            }
            if (LevelThreeLeftPushedPen != null)
            {
                LevelThreeLeftPushedPen.Dispose();
            }
            if (LevelFourLeftPushedPen != null)
            {
                LevelFourLeftPushedPen.Dispose();
            }
            if (LevelFiveLeftPushedPen != null)
            {
                LevelFiveLeftPushedPen.Dispose();
            }
            if (LevelSixLeftPushedPen != null)
            {
                LevelSixLeftPushedPen.Dispose();
            }
            if (LevelSevenLeftPushedPen != null)
            {
                LevelSevenLeftPushedPen.Dispose();
            }
            if (LevelEightLeftPushedPen != null)
            {
                LevelEightLeftPushedPen.Dispose();
            }
            // Right pushed pens again, which ends the second pass over the pens.
            if (LevelOneRightPushedPen != null)
            {
                LevelOneRightPushedPen.Dispose();
            }
            if (LevelTwoRightPushedPen != null)
            {
                LevelTwoRightPushedPen.Dispose();
            }
            if (LevelThreeRightPushedPen != null)
            {
                LevelThreeRightPushedPen.Dispose();
            }
            if (LevelFourRightPushedPen != null)
            {
                LevelFourRightPushedPen.Dispose();
            }
            if (LevelFiveRightPushedPen != null)
            {
                LevelFiveRightPushedPen.Dispose();
            }
            if (LevelSixRightPushedPen != null)
            {
                LevelSixRightPushedPen.Dispose();
            }
            if (LevelSevenRightPushedPen != null)
            {
                LevelSevenRightPushedPen.Dispose();
            }
            if (LevelEightRightPushedPen != null)
            {
                LevelEightRightPushedPen.Dispose();
            }
            // The second pass ends with the same four disposals that closed the first, in the same
            // order.
            if (sb != null)
            {
                sb.Dispose();
            }
            if (image != null)
            {
                image.Dispose();
            }
            // Text brushes again, in the same order as the first pass.
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            if (SecondTextBrush != null)
            {
                SecondTextBrush.Dispose();
            }
        }
    }
}
