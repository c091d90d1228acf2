/*
 * Holds the drawing resources and painting logic for a PictureBox-derived button. The resources
 * are a brush, a Graphics field used for text measuring, and two sets of pens. Each set has
 * thirty-two pens: eight levels for each of the top, bottom, left and right sides. ClassCreatedBy
 * records which construction mode built the control. OnPaint switches on it to draw a color-keyed,
 * scaled image, one or two strings, or both, at positions stored in fields. ChangeText replaces
 * the main string and, for its text modes, recomputes the string's position before invalidating,
 * so the next OnPaint uses the new layout. PictureBoxButton_Disposed handles the control's own
 * Disposed event: it releases the GDI+ objects, detaches event handlers and disposes the
 * calculator.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace ZalriVia.GraphicClasses
{
    partial class PictureBoxButton : PictureBox
    {

        #region General Painting

        #region Painting Consts
        /// <summary>
        /// Brush released by PictureBoxButton_Disposed; the shown painting code draws text with
        /// TextBrush and SecondTextBrush instead.
        /// </summary>
        SolidBrush sb;
        /// <summary>
        /// Shares its name with the Graphics.MeasureString method, hence the
        /// MeasureString.MeasureString call in ChangeText. That case stores a short-lived Graphics
        /// here and disposes it right after measuring, but the field keeps the reference.
        /// </summary>
        Graphics MeasureString;
        #endregion


        #region TriangleArrowPens
        #region Top Level 

        /// <summary>
        /// Top-side arrow pens for levels one to eight; PictureBoxButton_Disposed disposes each one
        /// that is non-null.
        /// </summary>
        Pen LevelOneTopTargetArrowPen;

        Pen LevelTwoTopTargetArrowPen;

        Pen LevelThreeTopTargetArrowPen;

        Pen LevelFourTopTargetArrowPen;

        Pen LevelFiveTopTargetArrowPen;

        Pen LevelSixTopTargetArrowPen;

        Pen LevelSevenTopTargetArrowPen;

        Pen LevelEightTopTargetArrowPen;
        #endregion

        #region Bottom Level

        /// <summary>
        /// Bottom-side arrow pens for levels one to eight, released the same way as the top set.
        /// </summary>
        Pen LevelOneBottomTargetArrowPen;

        Pen LevelTwoBottomTargetArrowPen;

        Pen LevelThreeBottomTargetArrowPen;

        Pen LevelFourBottomTargetArrowPen;

        Pen LevelFiveBottomTargetArrowPen;

        Pen LevelSixBottomTargetArrowPen;

        Pen LevelSevenBottomTargetArrowPen;

        Pen LevelEightBottomTargetArrowPen;
        #endregion

        #region Left Level

        /// <summary>
        /// Left-side arrow pens for levels one to eight, released the same way as the top set.
        /// </summary>
        Pen LevelOneLeftTargetArrowPen;

        Pen LevelTwoLeftTargetArrowPen;

        Pen LevelThreeLeftTargetArrowPen;

        Pen LevelFourLeftTargetArrowPen;

        Pen LevelFiveLeftTargetArrowPen;

        Pen LevelSixLeftTargetArrowPen;

        Pen LevelSevenLeftTargetArrowPen;

        Pen LevelEightLeftTargetArrowPen;

        #endregion

        #region Right Level


        /// <summary>
        /// Right-side arrow pens for levels one to eight, released the same way as the top set.
        /// </summary>
        Pen LevelOneRightTargetArrowPen;

        Pen LevelTwoRightTargetArrowPen;

        Pen LevelThreeRightTargetArrowPen;

        Pen LevelFourRightTargetArrowPen;

        Pen LevelFiveRightTargetArrowPen;

        Pen LevelSixRightTargetArrowPen;

        Pen LevelSevenRightTargetArrowPen;

        Pen LevelEightRightTargetArrowPen;
        #endregion
        #endregion


        #region LineAntialiasing

        #region Top Level 



        /// <summary>
        /// Top-side pushed pens for levels one to eight; like the arrow pens, they are only
        /// disposed in this file.
        /// </summary>
        Pen LevelOneTopPushedPen;

        Pen LevelTwoTopPushedPen;

        Pen LevelThreeTopPushedPen;

        Pen LevelFourTopPushedPen;

        Pen LevelFiveTopPushedPen;

        Pen LevelSixTopPushedPen;

        Pen LevelSevenTopPushedPen;

        Pen LevelEightTopPushedPen;
        #endregion

        #region Bottom Level 


        /// <summary>
        /// Bottom-side pushed pens for levels one to eight.
        /// </summary>
        Pen LevelOneBottomPushedPen;

        Pen LevelTwoBottomPushedPen;

        Pen LevelThreeBottomPushedPen;

        Pen LevelFourBottomPushedPen;

        Pen LevelFiveBottomPushedPen;

        Pen LevelSixBottomPushedPen;

        Pen LevelSevenBottomPushedPen;

        Pen LevelEightBottomPushedPen;
        #endregion

        #region Left Level 


        /// <summary>
        /// Left-side pushed pens for levels one to eight.
        /// </summary>
        Pen LevelOneLeftPushedPen;

        Pen LevelTwoLeftPushedPen;

        Pen LevelThreeLeftPushedPen;

        Pen LevelFourLeftPushedPen;

        Pen LevelFiveLeftPushedPen;

        Pen LevelSixLeftPushedPen;

        Pen LevelSevenLeftPushedPen;

        Pen LevelEightLeftPushedPen;
        #endregion

        #region RightLevel 



        /// <summary>
        /// Right-side pushed pens for levels one to eight.
        /// </summary>
        Pen LevelOneRightPushedPen;

        Pen LevelTwoRightPushedPen;

        Pen LevelThreeRightPushedPen;

        Pen LevelFourRightPushedPen;

        Pen LevelFiveRightPushedPen;

        Pen LevelSixRightPushedPen;

        Pen LevelSevenRightPushedPen;

        Pen LevelEightRightPushedPen;
        #endregion
        #endregion


        #region Dispose Function

        /// <summary>
        /// The order is: the brush, all 64 pens, the image and the two text brushes. Then the
        /// handler detaches itself from Disposed and its handlers from the calculator's events.
        /// Then it runs the same pen, brush and image pass again. Last it disposes the calculator,
        /// MeasureString and ColorBitmapGraphics. No field is set to null after disposal, so every
        /// object still referenced goes through Dispose again in the second pass.
        /// </summary>
        void PictureBoxButton_Disposed(object sender, EventArgs e)
        {
            // A resource never created stays null, and the null check skips it; every release
            // below follows this pattern.
            if (sb != null)
            {
                sb.Dispose();
            }

            #region TriangleArrowPens
            #region Top Level

            // Arrow pens are released in the same side and level order as their declarations: top,
            // bottom, left, right, each from level one to eight.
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
            #endregion

            #region Bottom Level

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
            #endregion

            #region Left Level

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

            #endregion

            #region Right Level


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
            #endregion
            #endregion

            #region LineAntialiasing

            #region Top Level 



            // Pushed pens follow the same side and level order as the arrow pens above.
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
            #endregion

            #region Bottom Level 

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
            #endregion

            #region Left Level 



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
            #endregion

            #region RightLevel 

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
            #endregion
            #endregion

            // image is the recolored bitmap stored by the Image setter. Once it is disposed, an
            // OnPaint in an image mode would fail when BackgroundImageColor reads a pixel from it.
            if (image != null)
            {
                image.Dispose();
            }

            // TextBrush and SecondTextBrush are the brushes OnPaint passes to every DrawString
            // call.
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (SecondTextBrush != null)
            {
                SecondTextBrush.Dispose();
            }


            // Inside an instance method this is never null, so each of these guards always passes.
            // Removing the handler a second time leaves the event unchanged, because delegate
            // removal with no matching entry does nothing.
            if (this != null)
            {
                // A new delegate for the same method and target compares equal to the one
                // subscribed, so this removes the existing subscription.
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

            // Detaches this control's handlers from the calculator's minus and plus events, so a
            // later event raised by the calculator does not call into this disposed control.
            if (calculator != null)
            {
                calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
            }

            if (calculator != null)
            {
                calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            }

            // One more removal of the same Disposed handler, placed after the calculator detaches
            // and before the second release pass.
            if (this != null)
            {
                this.Disposed -= new EventHandler(PictureBoxButton_Disposed);
            }

            // Second pass, repeating the brush, pen, image and text-brush releases done above.
            if (sb != null)
            {
                sb.Dispose();
            }

            #region TriangleArrowPens
            #region Top Level

            // Same top-side arrow pens as the first pass, again disposed when non-null.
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
            #endregion

            #region Bottom Level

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
            #endregion

            #region Left Level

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
            #endregion

            #region Right Level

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
            #endregion
            #endregion

            #region LineAntialiasing

            #region Top Level

            // Same pushed pens as the first pass, again in side and level order.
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
            #endregion

            #region Bottom Level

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
            #endregion

            #region Left Level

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
            #endregion

            #region RightLevel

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
            #endregion
            #endregion

            // Second release of image, TextBrush and SecondTextBrush, using the same null checks
            // as the first pass.
            if (image != null)
            {
                image.Dispose();
            }

            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (SecondTextBrush != null)
            {
                SecondTextBrush.Dispose();
            }

            // The calculator is disposed only after its events were detached above, so no handler
            // of this control stays attached to it.
            if (calculator != null)
            {
                calculator.Dispose();
            }

            // MeasureString may still point at the Graphics that ChangeText already disposed,
            // since that method keeps the reference after disposing it.
            if (MeasureString != null)
            {
                MeasureString.Dispose();
            }

            // ColorBitmapGraphics is released here and in the checks below; no other shown code
            // touches it.
            if (ColorBitmapGraphics != null)
            {
                ColorBitmapGraphics.Dispose();
            }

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

            if (MeasureString != null)
            {
                MeasureString.Dispose();
            }

            if (MeasureString != null)
            {
                MeasureString.Dispose();
            }
        }
        #endregion

        #endregion

        #region Variables

        #region ForTextPosition

        /// <summary>
        /// Main string, drawn by every text-bearing mode in OnPaint at fXTextPosition and
        /// fYTextPosition.
        /// </summary>
        String sTextString;

        /// <summary>
        /// Secondary string, drawn only in Constructor8_DualTextAndImage and wrapped inside a
        /// RectangleF rather than drawn at a point.
        /// </summary>
        String sSecondTextString;

        /// <summary>
        /// TextFont is used both to measure the main string in ChangeText and to draw it, so
        /// measured and drawn sizes match. SecondTextFont serves the secondary string.
        /// </summary>
        Font TextFont;
        Font SecondTextFont;

        /// <summary>
        /// Top-left x of the main string in pixels, passed straight to DrawString; ChangeText
        /// stores whole-number values here.
        /// </summary>
        float fXTextPosition;

        /// <summary>
        /// Top-left y of the main string; ChangeText sets it so the measured text is centered
        /// vertically.
        /// </summary>
        float fYTextPosition;

        /// <summary>
        /// Top-left corner of the secondary string's layout rectangle in
        /// Constructor8_DualTextAndImage mode.
        /// </summary>
        float fXSecondTextPosition;

        float fYSecondTextPosition;


        #endregion

        /// <summary>
        /// Selects the layout branch in ChangeText and the drawing branch in OnPaint. While it is
        /// NotYetCreated, OnPaint has no matching case and draws nothing.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy = enumClassCreatedBy.NotYetCreated;

        /// <summary>
        /// Backing field of the Image property, always stored after the color conversion in its
        /// setter.
        /// </summary>
        Bitmap image;

        /// <summary>
        /// Brush for the main string; SecondTextBrush below is for the secondary string.
        /// </summary>
        SolidBrush TextBrush;

        SolidBrush SecondTextBrush;

        /// <summary>
        /// Used by ChangeText in Constructor6_OnlyText_SpecialButtons mode. The value 1 or 2
        /// centers the text horizontally; any other value, including the default 0, puts it at x
        /// 40.
        /// </summary>
        int iButtonType_Constructor6 = 0;

        /// <summary>
        /// Its MinusButtonPressed and PlussButtonPressed events are detached and the object
        /// disposed when this control is disposed.
        /// </summary>
        Calculator calculator;

        #endregion


        /// <summary>
        /// Graphics released in PictureBoxButton_Disposed; nothing else in this file reads or
        /// writes it.
        /// </summary>
        Graphics ColorBitmapGraphics;


        #region MainMenuForm

        /// <summary>
        /// Supplies colorToSHow to the Image setter, so it must be assigned before Image is set or
        /// the setter throws NullReferenceException.
        /// </summary>
        MainMenuForm mainMenuForm;
        #endregion

        #region BoolForDoubleTextNoImage

        /// <summary>
        /// Only read in Constructor8_DualTextAndImage mode: true draws both strings with no image,
        /// false draws the image and both strings.
        /// </summary>
        bool bSubTextAndNoImage = false;
        #endregion

        #region XConstructor Variables

        #region Constructor1

        /// <summary>
        /// Image top-left in pixels, defaulting to (2, 21). In dual-text mode, iXImagePosition also
        /// narrows the secondary text rectangle.
        /// </summary>
        int iXImagePosition = 2;

        int iYImagePosition = 21;

        /// <summary>
        /// Subtracted from the scaled image size. For example, a 32x32 image with
        /// ScreenAdjustMentFactor 1.0 is drawn into a 28x28 rectangle at (2, 21).
        /// </summary>
        int iImageWidthReduction = 4;
        int iImageHeightReduction = 4;

        #region Constructor0 Text
        /// <summary>
        /// Change the text of the PictureBoxButton .
        /// </summary>
        /// <param name="sNewTextIncoming">The new string with The text</param>
        internal void ChangeText(String sNewTextIncoming)
        {

            // Modes with no case here, such as Constructor1_ImageAndText or
            // Constructor8_DualTextAndImage, leave sTextString unchanged and do not repaint.
            switch (ClassCreatedBy)
            {
                // Before construction has set a mode, only the string is stored; positions keep
                // their previous values, which start at 0.
                case enumClassCreatedBy.NotYetCreated:
                    {
                        sTextString = sNewTextIncoming;
                        this.Invalidate();
                        break;
                    }
                case enumClassCreatedBy.Constructor3_OnlyText:
                    {
                        // Layout needs the measured size, so the string is stored first and
                        // measured next.
                        sTextString = sNewTextIncoming;


                        // A throwaway 10x10 bitmap gives a Graphics that can measure text without
                        // the control's own Graphics, which exists only during painting.
                        MeasureString = Graphics.FromImage(new Bitmap(10, 10));

                        SizeF TextSize = MeasureString.MeasureString(sTextString, TextFont);

                        MeasureString.Dispose();

                        // Centers by halving both widths. For example, Width 200 and text width
                        // 61.4 give 100 - Math.Round(30.7) = 100 - 31 = 69.
                        fXTextPosition = (int)Math.Round((double)this.Width / 2.0) - (int)Math.Round((double)TextSize.Width / 2.0);
                        // For example, Height 40 and text height 15 give 20 - Math.Round(7.5) =
                        // 12, because Math.Round rounds halves to the even neighbor (8).
                        fYTextPosition = (int)Math.Round((double)this.Height / 2.0) - (int)Math.Round((double)TextSize.Height / 2.0);

                        this.Invalidate();
                        break;
                    }
                case enumClassCreatedBy.Constructor4_ImageAndText_SpecialButtons:
                    {

                        // Image-and-text special buttons keep the text at a fixed left offset; the
                        // measured width is not used, only the height.
                        sTextString = sNewTextIncoming;

                        Graphics TextGraphics = Graphics.FromImage(new Bitmap(10, 10));

                        SizeF TextSize = TextGraphics.MeasureString(sTextString, TextFont);

                        TextGraphics.Dispose();

                        // Fixed 40 pixels from the left edge whatever the string's length; only
                        // the vertical position is computed.
                        fXTextPosition = 40;
                        fYTextPosition = (int)Math.Round((double)this.Height / 2.0) - (int)Math.Round((double)TextSize.Height / 2.0);


                        this.Invalidate();

                        break;
                    }
                case enumClassCreatedBy.Constructor6_OnlyText_SpecialButtons:
                    {
                        sTextString = sNewTextIncoming;

                        Graphics TextGraphics = Graphics.FromImage(new Bitmap(10, 10));

                        SizeF TextSize = TextGraphics.MeasureString(sTextString, TextFont);

                        TextGraphics.Dispose();



                        // Both type 1 and type 2 center the text horizontally with the same
                        // formula as the text-only mode; other types fall back to x 40.
                        if (iButtonType_Constructor6 == 1)
                        {

                            fXTextPosition = (int)Math.Round((double)this.Width / 2.0) - (int)Math.Round((double)TextSize.Width / 2.0);
                        }
                        else if (iButtonType_Constructor6 == 2)
                        {
                            fXTextPosition = (int)Math.Round((double)this.Width / 2.0) - (int)Math.Round((double)TextSize.Width / 2.0);
                        }
                        else
                        {
                            fXTextPosition = 40;
                        }

                        // Vertical centering applies to every type in this mode, as in the other
                        // cases.
                        fYTextPosition = (int)Math.Round((double)this.Height / 2.0) - (int)Math.Round((double)TextSize.Height / 2.0);
                        // Invalidate schedules a repaint, and OnPaint then draws at the updated
                        // position.
                        this.Invalidate();

                        break;
                    }



            }
        }
        #endregion



        #region Image
        /// <summary>
        /// The getter returns the stored recolored bitmap, not the value last assigned, so reading
        /// Image after a set yields a different object.
        /// </summary>
        internal Image Image
        {
            get
            {
                return image;
            }
            set
            {
                // The cast to Bitmap throws InvalidCastException for any other Image subtype. The
                // conversion depends on mainMenuForm.colorToSHow at the time of assignment.
                image = SetRightColourSettingsForDayAndNightClass.SetRightColorsBitmap(mainMenuForm.colorToSHow, (Bitmap)value);
            }
        }
        #endregion

        /// <summary>
        /// The top-left pixel of the current image is treated as its background color; this throws
        /// if no image has been set.
        /// </summary>
        private Color BackgroundImageColor()
        {

            // GetPixel(0, 0) is read once for each bound in OnPaint, and the result becomes the
            // transparent color key.
            return image.GetPixel(0, 0);

        }
        #endregion
        #endregion


        #region Paint
        /// <summary>
        /// base.OnPaint is not called in this override, so handlers attached to the Paint event are
        /// not raised by it. Everything drawn comes from the switch on ClassCreatedBy.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_ImageAndText:
                    {
                        // A color key whose low and high bounds are the same color makes exactly
                        // that color transparent when the image is drawn.
                        ImageAttributes ia = new ImageAttributes();

                        ia.SetColorKey(BackgroundImageColor(), BackgroundImageColor());

                        // The destination rectangle is the source size scaled by
                        // ScreenAdjustMentFactor, minus the reductions. For example, a 48x48 image
                        // with factor 1.25 becomes 60 - 4 = 56 pixels square. The source rectangle
                        // is the whole unscaled image.
                        e.Graphics.DrawImage(Image, new System.Drawing.Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round(((float)Image.Width) * MainMenuForm.ScreenAdjustMentFactor, 0) - iImageWidthReduction, (int)Math.Round(((float)Image.Height) * MainMenuForm.ScreenAdjustMentFactor, 0) - iImageHeightReduction), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, ia);

                        // The text is drawn after the image, so it lies on top where the two
                        // overlap.
                        e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                        break;
                    }
                // Same image and text drawing as Constructor1_ImageAndText; only ChangeText's
                // layout of the text differs between the two modes.
                case enumClassCreatedBy.Constructor4_ImageAndText_SpecialButtons:
                    {
                        ImageAttributes ia = new ImageAttributes();

                        ia.SetColorKey(BackgroundImageColor(), BackgroundImageColor());

                        e.Graphics.DrawImage(Image, new System.Drawing.Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round(((float)Image.Width) * MainMenuForm.ScreenAdjustMentFactor, 0) - iImageWidthReduction, (int)Math.Round(((float)Image.Height) * MainMenuForm.ScreenAdjustMentFactor, 0) - iImageHeightReduction), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, ia);


                        e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                        break;

                    }
                // Draws the color-keyed image alone with the same scaled rectangle; no text is
                // drawn.
                case enumClassCreatedBy.Constructor2_OnlyImage:
                    {
                        ImageAttributes ia = new ImageAttributes();

                        ia.SetColorKey(BackgroundImageColor(), BackgroundImageColor());

                        e.Graphics.DrawImage(Image, new System.Drawing.Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round(((float)Image.Width) * MainMenuForm.ScreenAdjustMentFactor, 0) - iImageWidthReduction, (int)Math.Round(((float)Image.Height) * MainMenuForm.ScreenAdjustMentFactor, 0) - iImageHeightReduction), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, ia);


                        break;


                    }
                // Same image-only drawing as Constructor2_OnlyImage.
                case enumClassCreatedBy.Constructor5_OnlyImage_SpecialButtons:
                    {
                        ImageAttributes ia = new ImageAttributes();

                        ia.SetColorKey(BackgroundImageColor(), BackgroundImageColor());

                        e.Graphics.DrawImage(Image, new System.Drawing.Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round(((float)Image.Width) * MainMenuForm.ScreenAdjustMentFactor, 0) - iImageWidthReduction, (int)Math.Round(((float)Image.Height) * MainMenuForm.ScreenAdjustMentFactor, 0) - iImageHeightReduction), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, ia);


                        break;
                    }
                // Text-only modes draw just the main string at the position computed in ChangeText
                // or set elsewhere.
                case enumClassCreatedBy.Constructor3_OnlyText:
                    {

                        e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                        break;
                    }
                case enumClassCreatedBy.Constructor6_OnlyText_SpecialButtons:
                    {
                        e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);

                        break;

                    }
                // The radio-button mode has no case in ChangeText, so its text and position come
                // only from elsewhere.
                case enumClassCreatedBy.Constructor7_OnlyText_RadioButton:
                    {
                        e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);

                        break;
                    }
                case enumClassCreatedBy.Constructor8_DualTextAndImage:
                    {

                        // Without an image, the secondary string wraps in a rectangle 20 pixels
                        // narrower than the control, spanning its full height.
                        if (bSubTextAndNoImage == true)
                        {



                            e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);

                            e.Graphics.DrawString(sSecondTextString, SecondTextFont, SecondTextBrush, new RectangleF(fXSecondTextPosition, fYSecondTextPosition, this.Width - 20, this.Height));




                        }
                        else
                        {
                            // With an image, the same color-keyed, scaled drawing is used as in
                            // the image modes, followed by both strings.
                            ImageAttributes ia = new ImageAttributes();

                            ia.SetColorKey(BackgroundImageColor(), BackgroundImageColor());

                            e.Graphics.DrawImage(Image, new System.Drawing.Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round(((float)Image.Width) * MainMenuForm.ScreenAdjustMentFactor, 0) - iImageWidthReduction, (int)Math.Round(((float)Image.Height) * MainMenuForm.ScreenAdjustMentFactor, 0) - iImageHeightReduction), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, ia);


                            e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);

                            // The wrap width subtracts the unscaled image width. For example,
                            // Width 300, a 48-pixel image and x 2 give 300 - 48 - 20 - 2 = 230.
                            e.Graphics.DrawString(sSecondTextString, SecondTextFont, SecondTextBrush, new RectangleF(fXSecondTextPosition, fYSecondTextPosition, this.Width - Image.Width - 20 - iXImagePosition, this.Height));

                        }
                        break;
                    }
            }
        }

        #endregion
    }
}
