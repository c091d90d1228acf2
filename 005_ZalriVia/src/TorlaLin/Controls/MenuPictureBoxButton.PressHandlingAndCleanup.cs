/*
 * A PictureBox-based button that sinks by a fixed pixel offset while pressed, raises a Pressed
 * event, re-centres its caption text and releases its drawing objects when it is disposed. The
 * pressed state lives in bButtonPressed, and both the ButtonPressed setter and OnMouseDown place
 * the control relative to rectImage, so rectImage must already hold the resting position before
 * either runs. Each mouse-down toggles that state, moves the control and then raises Pressed.
 * ChangeText stores a new caption and recomputes fXTextPosition and fYTextPosition. The Disposed
 * handler detaches itself and then disposes every pen, brush, image and graphics field that is not
 * null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Controls
{
    public partial class MenuPictureBoxButton : PictureBox
    {
        #region Public Variables + Properties

        /// <summary>
        /// Gets or sets the pressed state; unlike a mouse-down, setting it does not raise Pressed.
        /// Pressed puts the control at rectImage plus iPixelsToMoveButtonWhenPressed on both axes,
        /// and released puts it back at rectImage. For example, with rectImage at (10, 20) and an
        /// offset of 2, pressed gives (12, 22) and released gives (10, 20).
        /// </summary>
        public bool ButtonPressed
        {
            get
            {
                return bButtonPressed;
            }
            set
            {
                bButtonPressed = value;
                if (bButtonPressed)
                {
                    this.Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
                }
                else
                {
                    this.Location = new Point(rectImage.X, rectImage.Y);
                }
                // Refresh repaints at once, while the mouse path only calls Invalidate and waits
                // for the next paint cycle. Code that sets the property directly therefore sees
                // the new look before it goes on.
                this.Refresh();
            }
        }

        #endregion

        #region Enums

        /// <summary>
        /// Names eight construction variants: image with text, image only, text only, the
        /// special-button form of each of these three, a radio-style text-only button, and dual
        /// text with an image.
        /// </summary>
        enum enumClassCreatedBy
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

        /// <summary>
        /// Ordinals run from 0 for NoBorderlines to 6 for Six_Pixels, so casting to int gives the
        /// pixel count only up to that member. Twelve_Pixels is 7, not 12.
        /// </summary>
        enum enumPixelThicknessOfBorderLines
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


        #endregion

        /// <summary>
        /// Flips the pressed state on every mouse-down, so one click presses and the next click
        /// releases. base.OnMouseDown is not called, so handlers on the control's own MouseDown
        /// event are not raised and Pressed is the notification.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!bButtonPressed)
            {
                // Writes the field rather than the ButtonPressed property, so this path queues its
                // repaint with Invalidate instead of forcing Refresh.
                bButtonPressed = true;
                this.Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
                this.Invalidate();
            }
            else
            {
                bButtonPressed = false;
                this.Location = new Point(rectImage.X, rectImage.Y);
                this.Invalidate();
            }

            // Raised after the state and location have changed, so a handler that reads
            // ButtonPressed sees the new value. It fires on both press and release.
            if (Pressed != null)
            {
                Pressed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Releasing the mouse leaves the state and position as they are; only the next mouse-down
        /// changes them. Because base is not called, handlers on the control's MouseUp event are
        /// not raised.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            return; 
        }


        /// <summary>
        /// Raised from OnMouseDown with EventArgs.Empty each time the pressed state toggles.
        /// </summary>
        public event EventHandler Pressed;
        /// <summary>
        /// Raises Pressed with the caller's arguments. OnMouseDown invokes the event directly, so
        /// overriding this method in a subclass does not intercept mouse presses.
        /// </summary>
        protected virtual void OnPressed(EventArgs e)
        {
            if (Pressed != null)
                Pressed(this, e);
        }

        /// <summary>
        /// Stores the new caption and computes the top-left offset that centres a box of the
        /// measured text size within the control, then queues a repaint. Each half is rounded
        /// separately. For example, Width 100 and text width 41.3 give 50 - 21 = 29, and Height 30
        /// and text height 15 give 15 - 8 = 7, because Math.Round(7.5) rounds to the even 8. Text
        /// larger than the control yields a negative offset.
        /// </summary>
        public void ChangeText(string sNewTextIncoming)
        {
            sTextString = sNewTextIncoming;
            // The small bitmap only supplies a Graphics to measure with; its 10 by 10 size does
            // not limit what MeasureString returns.
            Graphics g = Graphics.FromImage(new Bitmap(10, 10));
            // The measurement uses TextFont, so it matches the caption only if the text is drawn
            // with that same font.
            SizeF f = g.MeasureString(sTextString, TextFont);

            fXTextPosition = (int)Math.Round(this.Width / 2d) - (int)Math.Round(f.Width / 2d);
            fYTextPosition = (int)Math.Round(this.Height / 2d) - (int)Math.Round(f.Height / 2d);
            this.Invalidate();

        }

        /// <summary>
        /// Handler for the control's Disposed event, which frees the drawing objects this class
        /// holds.
        /// </summary>
        private void PictureBoxButton_Disposed(object sender, EventArgs e)
        {
            // Removing a handler matches on target and method, so the new EventHandler here finds
            // the attached one. Removing a handler that is no longer attached does nothing and
            // does not throw.
            if (this != null)
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            if (this != null)
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            if (this != null)
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            if (this != null)
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            if (this != null)
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            if (this != null)
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            if (this != null)
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            if (this != null)
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);

            // Target-arrow pens come in four blocks of eight levels each, in the order top,
            // bottom, left and right, 32 pens in all. The null checks skip any pen that was never
            // created.
            if (LevelOneTopTargetArrowPen                != null) LevelOneTopTargetArrowPen.Dispose();
            if (LevelTwoTopTargetArrowPen                != null) LevelTwoTopTargetArrowPen.Dispose();
            if (LevelThreeTopTargetArrowPen              != null) LevelThreeTopTargetArrowPen.Dispose();
            if (LevelFourTopTargetArrowPen               != null) LevelFourTopTargetArrowPen.Dispose();
            if (LevelFiveTopTargetArrowPen               != null) LevelFiveTopTargetArrowPen.Dispose();
            if (LevelSixTopTargetArrowPen                != null) LevelSixTopTargetArrowPen.Dispose();
            if (LevelSevenTopTargetArrowPen              != null) LevelSevenTopTargetArrowPen.Dispose();
            if (LevelEightTopTargetArrowPen              != null) LevelEightTopTargetArrowPen.Dispose();
                                                            
            // Bottom target-arrow pens, levels one to eight.
            if (LevelOneBottomTargetArrowPen             != null) LevelOneBottomTargetArrowPen.Dispose();
            if (LevelTwoBottomTargetArrowPen             != null) LevelTwoBottomTargetArrowPen.Dispose();
            if (LevelThreeBottomTargetArrowPen           != null) LevelThreeBottomTargetArrowPen.Dispose();
            if (LevelFourBottomTargetArrowPen            != null) LevelFourBottomTargetArrowPen.Dispose();
            if (LevelFiveBottomTargetArrowPen            != null) LevelFiveBottomTargetArrowPen.Dispose();
            if (LevelSixBottomTargetArrowPen             != null) LevelSixBottomTargetArrowPen.Dispose();
            if (LevelSevenBottomTargetArrowPen           != null) LevelSevenBottomTargetArrowPen.Dispose();
            if (LevelEightBottomTargetArrowPen           != null) LevelEightBottomTargetArrowPen.Dispose();
                                                            
            // Left target-arrow pens, levels one to eight.
            if (LevelOneLeftTargetArrowPen               != null) LevelOneLeftTargetArrowPen.Dispose();
            if (LevelTwoLeftTargetArrowPen               != null) LevelTwoLeftTargetArrowPen.Dispose();
            if (LevelThreeLeftTargetArrowPen             != null) LevelThreeLeftTargetArrowPen.Dispose();
            if (LevelFourLeftTargetArrowPen              != null) LevelFourLeftTargetArrowPen.Dispose();
            if (LevelFiveLeftTargetArrowPen              != null) LevelFiveLeftTargetArrowPen.Dispose();
            if (LevelSixLeftTargetArrowPen               != null) LevelSixLeftTargetArrowPen.Dispose();
            if (LevelSevenLeftTargetArrowPen             != null) LevelSevenLeftTargetArrowPen.Dispose();
            if (LevelEightLeftTargetArrowPen             != null) LevelEightLeftTargetArrowPen.Dispose();
                                                            
            // Right target-arrow pens, levels one to eight.
            if (LevelOneRightTargetArrowPen              != null) LevelOneRightTargetArrowPen.Dispose();
            if (LevelTwoRightTargetArrowPen              != null) LevelTwoRightTargetArrowPen.Dispose();
            if (LevelThreeRightTargetArrowPen            != null) LevelThreeRightTargetArrowPen.Dispose();
            if (LevelFourRightTargetArrowPen             != null) LevelFourRightTargetArrowPen.Dispose();
            if (LevelFiveRightTargetArrowPen             != null) LevelFiveRightTargetArrowPen.Dispose();
            if (LevelSixRightTargetArrowPen              != null) LevelSixRightTargetArrowPen.Dispose();
            if (LevelSevenRightTargetArrowPen            != null) LevelSevenRightTargetArrowPen.Dispose();
            if (LevelEightRightTargetArrowPen            != null) LevelEightRightTargetArrowPen.Dispose();
                                                            
            // Pushed-state pens follow the same layout of four sides with eight levels each,
            // starting with the top side.
            if (LevelOneTopPushedPen                     != null) LevelOneTopPushedPen.Dispose();
            if (LevelTwoTopPushedPen                     != null) LevelTwoTopPushedPen.Dispose();
            if (LevelThreeTopPushedPen                   != null) LevelThreeTopPushedPen.Dispose();
            if (LevelFourTopPushedPen                    != null) LevelFourTopPushedPen.Dispose();
            if (LevelFiveTopPushedPen                    != null) LevelFiveTopPushedPen.Dispose();
            if (LevelSixTopPushedPen                     != null) LevelSixTopPushedPen.Dispose();
            if (LevelSevenTopPushedPen                   != null) LevelSevenTopPushedPen.Dispose();
            if (LevelEightTopPushedPen                   != null) LevelEightTopPushedPen.Dispose();
                                                            
            // Bottom pushed-state pens, levels one to eight.
            if (LevelOneBottomPushedPen                  != null) LevelOneBottomPushedPen.Dispose();
            if (LevelTwoBottomPushedPen                  != null) LevelTwoBottomPushedPen.Dispose();
            if (LevelThreeBottomPushedPen                != null) LevelThreeBottomPushedPen.Dispose();
            if (LevelFourBottomPushedPen                 != null) LevelFourBottomPushedPen.Dispose();
            if (LevelFiveBottomPushedPen                 != null) LevelFiveBottomPushedPen.Dispose();
            if (LevelSixBottomPushedPen                  != null) LevelSixBottomPushedPen.Dispose();
            if (LevelSevenBottomPushedPen                != null) LevelSevenBottomPushedPen.Dispose();
            if (LevelEightBottomPushedPen                != null) LevelEightBottomPushedPen.Dispose();
                                                            
            // Left pushed-state pens, levels one to eight.
            if (LevelOneLeftPushedPen                    != null) LevelOneLeftPushedPen.Dispose();
            if (LevelTwoLeftPushedPen                    != null) LevelTwoLeftPushedPen.Dispose();
            if (LevelThreeLeftPushedPen                  != null) LevelThreeLeftPushedPen.Dispose();
            if (LevelFourLeftPushedPen                   != null) LevelFourLeftPushedPen.Dispose();
            if (LevelFiveLeftPushedPen                   != null) LevelFiveLeftPushedPen.Dispose();
            if (LevelSixLeftPushedPen                    != null) LevelSixLeftPushedPen.Dispose();
            if (LevelSevenLeftPushedPen                  != null) LevelSevenLeftPushedPen.Dispose();
            if (LevelEightLeftPushedPen                  != null) LevelEightLeftPushedPen.Dispose();
                                                            
            // Right pushed-state pens, levels one to eight.
            if (LevelOneRightPushedPen                   != null) LevelOneRightPushedPen.Dispose();
            if (LevelTwoRightPushedPen                   != null) LevelTwoRightPushedPen.Dispose();
            if (LevelThreeRightPushedPen                 != null) LevelThreeRightPushedPen.Dispose();
            if (LevelFourRightPushedPen                  != null) LevelFourRightPushedPen.Dispose();
            if (LevelFiveRightPushedPen                  != null) LevelFiveRightPushedPen.Dispose();
            if (LevelSixRightPushedPen                   != null) LevelSixRightPushedPen.Dispose();
            if (LevelSevenRightPushedPen                 != null) LevelSevenRightPushedPen.Dispose();
            if (LevelEightRightPushedPen                 != null) LevelEightRightPushedPen.Dispose();

            // Frees the remaining drawing resources held in fields: sb, the image, both text
            // brushes, calculator, and the MeasureString and ColorBitmapGraphics fields. Each is
            // guarded by its own null check.
            if (sb                              != null) sb.Dispose();
            if (image                           != null) image.Dispose();
            if (TextBrush                       != null) TextBrush.Dispose();
            if (SecondTextBrush                 != null) SecondTextBrush.Dispose();
            if (calculator                      != null) calculator.Dispose();
            if (MeasureString                   != null) MeasureString.Dispose();
            if (ColorBitmapGraphics             != null) ColorBitmapGraphics.Dispose();

            if (MeasureString                   != null) MeasureString.Dispose();
            if (MeasureString                   != null) MeasureString.Dispose();
            if (ColorBitmapGraphics             != null) ColorBitmapGraphics.Dispose();
            if (MeasureString                   != null) MeasureString.Dispose();
            if (ColorBitmapGraphics             != null) ColorBitmapGraphics.Dispose();
            if (MeasureString                   != null) MeasureString.Dispose();

            if (LevelOneTopTargetArrowPen                != null) LevelOneTopTargetArrowPen.Dispose();
            if (LevelTwoTopTargetArrowPen                != null) LevelTwoTopTargetArrowPen.Dispose();
            if (LevelThreeTopTargetArrowPen              != null) LevelThreeTopTargetArrowPen.Dispose();
            if (LevelFourTopTargetArrowPen               != null) LevelFourTopTargetArrowPen.Dispose();
            if (LevelFiveTopTargetArrowPen               != null) LevelFiveTopTargetArrowPen.Dispose();
            if (LevelSixTopTargetArrowPen                != null) LevelSixTopTargetArrowPen.Dispose();
            if (LevelSevenTopTargetArrowPen              != null) LevelSevenTopTargetArrowPen.Dispose();
            if (LevelEightTopTargetArrowPen              != null) LevelEightTopTargetArrowPen.Dispose();
                                                            
            if (LevelOneBottomTargetArrowPen             != null) LevelOneBottomTargetArrowPen.Dispose();
            if (LevelTwoBottomTargetArrowPen             != null) LevelTwoBottomTargetArrowPen.Dispose();
            if (LevelThreeBottomTargetArrowPen           != null) LevelThreeBottomTargetArrowPen.Dispose();
            if (LevelFourBottomTargetArrowPen            != null) LevelFourBottomTargetArrowPen.Dispose();
            if (LevelFiveBottomTargetArrowPen            != null) LevelFiveBottomTargetArrowPen.Dispose();
            if (LevelSixBottomTargetArrowPen             != null) LevelSixBottomTargetArrowPen.Dispose();
            if (LevelSevenBottomTargetArrowPen           != null) LevelSevenBottomTargetArrowPen.Dispose();
            if (LevelEightBottomTargetArrowPen           != null) LevelEightBottomTargetArrowPen.Dispose();
                                                            
            if (LevelOneLeftTargetArrowPen               != null) LevelOneLeftTargetArrowPen.Dispose();
            if (LevelTwoLeftTargetArrowPen               != null) LevelTwoLeftTargetArrowPen.Dispose();
            if (LevelThreeLeftTargetArrowPen             != null) LevelThreeLeftTargetArrowPen.Dispose();
            if (LevelFourLeftTargetArrowPen              != null) LevelFourLeftTargetArrowPen.Dispose();
            if (LevelFiveLeftTargetArrowPen              != null) LevelFiveLeftTargetArrowPen.Dispose();
            if (LevelSixLeftTargetArrowPen               != null) LevelSixLeftTargetArrowPen.Dispose();
            if (LevelSevenLeftTargetArrowPen             != null) LevelSevenLeftTargetArrowPen.Dispose();
            if (LevelEightLeftTargetArrowPen             != null) LevelEightLeftTargetArrowPen.Dispose();
                                                            
            if (LevelOneRightTargetArrowPen              != null) LevelOneRightTargetArrowPen.Dispose();
            if (LevelTwoRightTargetArrowPen              != null) LevelTwoRightTargetArrowPen.Dispose();
            if (LevelThreeRightTargetArrowPen            != null) LevelThreeRightTargetArrowPen.Dispose();
            if (LevelFourRightTargetArrowPen             != null) LevelFourRightTargetArrowPen.Dispose();
            if (LevelFiveRightTargetArrowPen             != null) LevelFiveRightTargetArrowPen.Dispose();
            if (LevelSixRightTargetArrowPen              != null) LevelSixRightTargetArrowPen.Dispose();
            if (LevelSevenRightTargetArrowPen            != null) LevelSevenRightTargetArrowPen.Dispose();
            if (LevelEightRightTargetArrowPen            != null) LevelEightRightTargetArrowPen.Dispose();
                                                            
            if (LevelOneTopPushedPen                     != null) LevelOneTopPushedPen.Dispose();
            if (LevelTwoTopPushedPen                     != null) LevelTwoTopPushedPen.Dispose();
            if (LevelThreeTopPushedPen                   != null) LevelThreeTopPushedPen.Dispose();
            if (LevelFourTopPushedPen                    != null) LevelFourTopPushedPen.Dispose();
            if (LevelFiveTopPushedPen                    != null) LevelFiveTopPushedPen.Dispose();
            if (LevelSixTopPushedPen                     != null) LevelSixTopPushedPen.Dispose();
            if (LevelSevenTopPushedPen                   != null) LevelSevenTopPushedPen.Dispose();
            if (LevelEightTopPushedPen                   != null) LevelEightTopPushedPen.Dispose();
                                                            
            if (LevelOneBottomPushedPen                  != null) LevelOneBottomPushedPen.Dispose();
            if (LevelTwoBottomPushedPen                  != null) LevelTwoBottomPushedPen.Dispose();
            if (LevelThreeBottomPushedPen                != null) LevelThreeBottomPushedPen.Dispose();
            if (LevelFourBottomPushedPen                 != null) LevelFourBottomPushedPen.Dispose();
            if (LevelFiveBottomPushedPen                 != null) LevelFiveBottomPushedPen.Dispose();
            if (LevelSixBottomPushedPen                  != null) LevelSixBottomPushedPen.Dispose();
            if (LevelSevenBottomPushedPen                != null) LevelSevenBottomPushedPen.Dispose();
            if (LevelEightBottomPushedPen                != null) LevelEightBottomPushedPen.Dispose();
                                                            
            if (LevelOneLeftPushedPen                    != null) LevelOneLeftPushedPen.Dispose();
            if (LevelTwoLeftPushedPen                    != null) LevelTwoLeftPushedPen.Dispose();
            if (LevelThreeLeftPushedPen                  != null) LevelThreeLeftPushedPen.Dispose();
            if (LevelFourLeftPushedPen                   != null) LevelFourLeftPushedPen.Dispose();
            if (LevelFiveLeftPushedPen                   != null) LevelFiveLeftPushedPen.Dispose();
            if (LevelSixLeftPushedPen                    != null) LevelSixLeftPushedPen.Dispose();
            if (LevelSevenLeftPushedPen                  != null) LevelSevenLeftPushedPen.Dispose();
            if (LevelEightLeftPushedPen                  != null) LevelEightLeftPushedPen.Dispose();
                                                            
            if (LevelOneRightPushedPen                   != null) LevelOneRightPushedPen.Dispose();
            if (LevelTwoRightPushedPen                   != null) LevelTwoRightPushedPen.Dispose();
            if (LevelThreeRightPushedPen                 != null) LevelThreeRightPushedPen.Dispose();
            if (LevelFourRightPushedPen                  != null) LevelFourRightPushedPen.Dispose();
            if (LevelFiveRightPushedPen                  != null) LevelFiveRightPushedPen.Dispose();
            if (LevelSixRightPushedPen                   != null) LevelSixRightPushedPen.Dispose();
            if (LevelSevenRightPushedPen                 != null) LevelSevenRightPushedPen.Dispose();
            if (LevelEightRightPushedPen                 != null) LevelEightRightPushedPen.Dispose();

            if (sb                              != null) sb.Dispose();
            if (image                           != null) image.Dispose();
            if (TextBrush                       != null) TextBrush.Dispose();
            if (SecondTextBrush                 != null) SecondTextBrush.Dispose();

        }
    }
}
