/*
 * Shows a detail page for one digging mode at a time: an illustration, the mode's title and a
 * position counter such as "3/8". The constructor stores the selection index and the context of
 * the calling form, and reads whether a compass is included. It then calls
 * AddControlsAndCreateObjects, which maps the index to a MessageToDisplay value, sets up the text
 * resources and buttons, keeps a copy of the form bitmap as a fixed background and draws the first
 * page. Up and Down step messageToDisplayEnum through a cycle and redraw; when no compass is
 * included, the index mapping, the Down order and the counter numbering leave out the dual-grade
 * mode. Back opens ChangeDiggingModeForm with the stored index and context, then DisposeAndClose
 * releases the buttons, bitmaps and brush and closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MyCloner;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows
{
    partial class DiggingModeDetails : ZalriViaForm
    {
        #region constructorStuff

        /// <summary>
        /// Index of the mode chosen before this window opened. It is mapped to a message once,
        /// during setup, and is not updated when the user scrolls with Up or Down. Back passes this
        /// original index on, not the mode currently shown.
        /// </summary>
        int iFirstSelectIndexSet;
        Bitmap MessageBitmap; //Just the message bitmap
        /// <summary>
        /// The mode currently shown. Up and Down change it, and DrawText reads it to pick the
        /// picture, title and counter.
        /// </summary>
        MessageToDisplay messageToDisplayEnum;
        private PictureBoxButton UpButton;
        PictureBoxButton DownButton;
        PictureBoxButton BackButton;
        /// <summary>
        /// Total count shown after the slash in the counter. It is used only for display and is
        /// never compared with the number of modes the buttons can reach.
        /// </summary>
        int iNumberOfElements = 0;
        System.Drawing.Font TextFont;
        Brush TextBrush;
        /// <summary>
        /// Read once in the constructor. It selects one of the two index mappings and one of the
        /// two step orders, and makes ReturnRightNumber subtract one from the counter position when
        /// it is false.
        /// </summary>
        bool bCompassIncluded;
        /// <summary>
        /// Filled only after buttons and labels are set up. DrawText paints it first each time, so
        /// the previous mode's title, counter and picture are covered.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn; // Background without the above illustration bitmap.
        /// <summary>
        /// Neither this field nor topLevelDiggingModeEnum is read here except to be passed to
        /// ChangeDiggingModeForm when Back is pressed.
        /// </summary>
        PreviousForm previousForm;
        Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        /// <summary>
        /// The order matters. mainMenuForm must be assigned before it is used to read the compass
        /// flag and apply the window settings, and bCompassIncluded must be set before
        /// AddControlsAndCreateObjects, because the index mapping depends on it.
        /// </summary>
        internal DiggingModeDetails(MainMenuForm mainMenuFormIncoming, int iFirstSelIndexIncoming, PreviousForm previosFormIncoming, 
            Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, int iNumberOfElementsIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            iNumberOfElements = iNumberOfElementsIncoming;
            this.iFirstSelectIndexSet = iFirstSelIndexIncoming;
            this.previousForm = previosFormIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeIncoming;

            bCompassIncluded = mainMenuForm.ex.ReadCompassIncluded();          

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// The font is scaled to the screen through SizeAndLocationClass. This form creates and
        /// owns TextBrush, and DisposeAndClose disposes it. Both must exist before DrawText first
        /// runs.
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f);
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }
        #endregion

        /// <summary>
        /// Sets up everything in a fixed order: choose the starting mode, create fonts and brush,
        /// create buttons, apply label settings, keep a copy of the background, then draw. DrawText
        /// depends on every earlier step.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // With a compass, indices 0 to 7 follow the enum order. Without one, the
                // dual-grade entry is skipped, so later indices move up one place. For example,
                // index 2 gives DualGradeMessage with a compass and TrenchMessage without one.
                if (bCompassIncluded)
                {
                    switch (iFirstSelectIndexSet)
                    {
                        case 0:
                            messageToDisplayEnum = MessageToDisplay.LevelMessage;
                            break;
                        case 1:
                            messageToDisplayEnum = MessageToDisplay.SingleGradeMessage;
                            break;
                        case 2:
                            messageToDisplayEnum = MessageToDisplay.DualGradeMessage;
                            break;
                        case 3:
                            messageToDisplayEnum = MessageToDisplay.TrenchMessage;
                            break;
                        case 4:
                            messageToDisplayEnum = MessageToDisplay.ProfileMessage;
                            break;
                        case 5:
                            messageToDisplayEnum = MessageToDisplay.CanalMessage;
                            break;
                        case 6:
                            messageToDisplayEnum = MessageToDisplay.WallMessage;
                            break;
                        case 7:
                            messageToDisplayEnum = MessageToDisplay.BucketDefinedMessage;
                            break;
                        // Any index outside 0 to 7, including a negative one, starts on the level
                        // mode.
                        default:
                            messageToDisplayEnum = MessageToDisplay.LevelMessage;
                            break;

                    }
                }
                else
                {
                    switch (iFirstSelectIndexSet)
                    {
                        case 0:
                            messageToDisplayEnum = MessageToDisplay.LevelMessage;
                            break;
                        case 1:
                            messageToDisplayEnum = MessageToDisplay.SingleGradeMessage;
                            break;
                        case 2:
                            messageToDisplayEnum = MessageToDisplay.TrenchMessage;
                            break;
                        case 3:
                            messageToDisplayEnum = MessageToDisplay.ProfileMessage;
                            break;
                        case 4:
                            messageToDisplayEnum = MessageToDisplay.CanalMessage;
                            break;
                        case 5:
                            messageToDisplayEnum = MessageToDisplay.WallMessage;
                            break;
                        case 6:
                            messageToDisplayEnum = MessageToDisplay.BucketDefinedMessage;
                            break;
                        // Without a compass, any index outside 0 to 6 starts on the level mode.
                        default:
                            messageToDisplayEnum = MessageToDisplay.LevelMessage;
                            break;

                    }
                }
                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();

                // A separate copy is kept, so anything drawn later onto Bitmap_ZalriViaForm does
                // not reach this background. The copy is taken after the buttons are set up and
                // before the first DrawText, which paints it.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                DrawText();
            }
            catch (OutOfMemoryException caughtEx)
            {
                //OutOfMemoryException. Hopefully these next three lines will prevent the exception from being thrown.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // Reports the memory in use before collecting, then forces a garbage collection
                // and waits for finalizers to free memory before the setup runs again.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                //If this doesn't work, then please kill the process.
                caughtEx.ToString();
                // Runs the whole setup again from the mode mapping onward, including button
                // creation and handler subscription. A further OutOfMemoryException lands in this
                // same handler again.
                AddControlsAndCreateObjects();
            }
        }
        /// <summary>
        /// The three buttons come from the shared button factory on mainMenuForm. Their Pressed
        /// handlers are subscribed here and removed in DisposeAndClose. Up and Down are brought to
        /// the front so they stay above other controls on the form.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
        }
        /// <summary>
        /// Each release is guarded by a null check, so this can run even if setup stopped before a
        /// button, bitmap or brush was created. CloseAndDispose at the end closes the form itself.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //Dispose all bitmaps, removeHandler() from all buttons

            if (UpButton != null)
            {
                UpButton.Dispose();
            }
            if (DownButton != null)
            {
                DownButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (UpButton != null)
            {
                UpButton.Pressed -= new EventHandler(UpButton_Pressed);
            }
            if (DownButton != null)
            {
                DownButton.Pressed -= new EventHandler(DownButton_Pressed);
            }
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }
            if (UpButton != null)
            {
                UpButton.Dispose();
            }
            if (DownButton != null)
            {
                DownButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }

            // Closes and disposes this form after its own resources have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Disabling the form ignores further input while the switch happens. The new
        /// ChangeDiggingModeForm is made visible and activated before this form is torn down, so a
        /// window is always showing.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            ChangeDiggingModeForm changeDiggingModeForm = new ChangeDiggingModeForm(mainMenuForm, topLevelDiggingModeEnum, iFirstSelectIndexSet, previousForm);
            changeDiggingModeForm.Visible = true;
            changeDiggingModeForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Steps one mode backwards and redraws, wrapping from level round to the bucket-defined
        /// mode. With a compass, for example, TrenchMessage goes to DualGradeMessage and
        /// LevelMessage goes to BucketDefinedMessage.
        /// </summary>
        void UpButton_Pressed(object sender, EventArgs e)
        {
            if (bCompassIncluded)
            {
                switch (messageToDisplayEnum)
                {
                    case MessageToDisplay.LevelMessage:
                        messageToDisplayEnum = MessageToDisplay.BucketDefinedMessage;
                        break;
                    case MessageToDisplay.SingleGradeMessage:
                        messageToDisplayEnum = MessageToDisplay.LevelMessage;
                        break;
                    case MessageToDisplay.DualGradeMessage:
                        messageToDisplayEnum = MessageToDisplay.SingleGradeMessage;
                        break;
                    case MessageToDisplay.TrenchMessage:
                        messageToDisplayEnum = MessageToDisplay.DualGradeMessage;
                        break;
                    case MessageToDisplay.ProfileMessage:
                        messageToDisplayEnum = MessageToDisplay.TrenchMessage;
                        break;
                    case MessageToDisplay.CanalMessage:
                        messageToDisplayEnum = MessageToDisplay.ProfileMessage;
                        break;
                    case MessageToDisplay.WallMessage:
                        messageToDisplayEnum = MessageToDisplay.CanalMessage;
                        break;
                    case MessageToDisplay.BucketDefinedMessage:
                        messageToDisplayEnum = MessageToDisplay.WallMessage;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Without a compass, the same backward cycle runs, but TrenchMessage steps back to
                // SingleGradeMessage.
                switch (messageToDisplayEnum)
                {
                    case MessageToDisplay.LevelMessage:
                        messageToDisplayEnum = MessageToDisplay.BucketDefinedMessage;
                        break;
                    case MessageToDisplay.SingleGradeMessage:
                        messageToDisplayEnum = MessageToDisplay.LevelMessage;
                        break;
                    case MessageToDisplay.DualGradeMessage:
                        messageToDisplayEnum = MessageToDisplay.SingleGradeMessage;
                        break;
                    case MessageToDisplay.TrenchMessage:
                        messageToDisplayEnum = MessageToDisplay.SingleGradeMessage;
                        break;
                    case MessageToDisplay.ProfileMessage:
                        messageToDisplayEnum = MessageToDisplay.TrenchMessage;
                        break;
                    case MessageToDisplay.CanalMessage:
                        messageToDisplayEnum = MessageToDisplay.ProfileMessage;
                        break;
                    case MessageToDisplay.WallMessage:
                        messageToDisplayEnum = MessageToDisplay.CanalMessage;
                        break;
                    case MessageToDisplay.BucketDefinedMessage:
                        messageToDisplayEnum = MessageToDisplay.WallMessage;
                        break;
                    default:
                        break;
                }
            }
            DrawText();
        }

        /// <summary>
        /// Steps one mode forwards and redraws, wrapping from bucket-defined back to level. With a
        /// compass, the full enum order is followed.
        /// </summary>
        void DownButton_Pressed(object sender, EventArgs e)
        {
            if (bCompassIncluded)
            {
                switch (messageToDisplayEnum)
                {
                    case MessageToDisplay.LevelMessage:
                        messageToDisplayEnum = MessageToDisplay.SingleGradeMessage;
                        break;
                    case MessageToDisplay.SingleGradeMessage:
                        messageToDisplayEnum = MessageToDisplay.DualGradeMessage;
                        break;
                    case MessageToDisplay.DualGradeMessage:
                        messageToDisplayEnum = MessageToDisplay.TrenchMessage;
                        break;
                    case MessageToDisplay.TrenchMessage:
                        messageToDisplayEnum = MessageToDisplay.ProfileMessage;
                        break;
                    case MessageToDisplay.ProfileMessage:
                        messageToDisplayEnum = MessageToDisplay.CanalMessage;
                        break;
                    case MessageToDisplay.CanalMessage:
                        messageToDisplayEnum = MessageToDisplay.WallMessage;
                        break;
                    case MessageToDisplay.WallMessage:
                        messageToDisplayEnum = MessageToDisplay.BucketDefinedMessage;
                        break;
                    case MessageToDisplay.BucketDefinedMessage:
                        messageToDisplayEnum = MessageToDisplay.LevelMessage;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Without a compass, SingleGradeMessage jumps straight to TrenchMessage, so the
                // dual-grade mode is not reached going forwards.
                switch (messageToDisplayEnum)
                {
                    case MessageToDisplay.LevelMessage:
                        messageToDisplayEnum = MessageToDisplay.SingleGradeMessage;
                        break;
                    case MessageToDisplay.SingleGradeMessage:
                        messageToDisplayEnum = MessageToDisplay.TrenchMessage;
                        break;
                    case MessageToDisplay.DualGradeMessage:
                        messageToDisplayEnum = MessageToDisplay.TrenchMessage;
                        break;
                    case MessageToDisplay.TrenchMessage:
                        messageToDisplayEnum = MessageToDisplay.ProfileMessage;
                        break;
                    case MessageToDisplay.ProfileMessage:
                        messageToDisplayEnum = MessageToDisplay.CanalMessage;
                        break;
                    case MessageToDisplay.CanalMessage:
                        messageToDisplayEnum = MessageToDisplay.WallMessage;
                        break;
                    case MessageToDisplay.WallMessage:
                        messageToDisplayEnum = MessageToDisplay.BucketDefinedMessage;
                        break;
                    case MessageToDisplay.BucketDefinedMessage:
                        messageToDisplayEnum = MessageToDisplay.LevelMessage;
                        break;
                    // Any value outside the listed modes stays unchanged and is simply redrawn.
                    default:
                        break;
                }
            }
            DrawText();
        }
        /// <summary>
        /// Has no body. It is still called during setup, after the buttons are created and before
        /// the background copy is taken.
        /// </summary>
        private void LabelSettings()
        {
        }
        /// <summary>
        /// Rebuilds the whole page on every call. It clears the surface, paints the saved
        /// background, then draws the title at the fixed height 40 and the counter at the fixed
        /// point (580, 30), adds the illustration and refreshes the picture box so the change
        /// appears.
        /// </summary>
        private void DrawText()
        {           
            //Clear graphics surface
            Graphics_ZalriViaForm.Clear(Color.Green);
            // Painting the saved background over the cleared surface removes the previous mode's
            // text and picture.
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);
            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.LevelMessage:
                    // MessageBitmap holds the picture for the current mode. It is drawn after the
                    // switch by DrawDetailWindowPicture.
                    MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlaneDigging_Illustration_376x300();

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeLevel, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                    // Level and single-grade are the first two modes in both orders, so their
                    // positions are written as fixed numbers. Dual-grade, fixed at 3, is only
                    // reached when a compass is included.
                    Graphics_ZalriViaForm.DrawString(("1/" + iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)
                        , new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    break;

                case MessageToDisplay.SingleGradeMessage:
                    MessageBitmap = CalriLio.PNGImageNamed.SingleGradeDigging_3DIllustration_353x300();

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeSingleGrade, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                    Graphics_ZalriViaForm.DrawString(("2/" + iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)
                        , new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    break;

                case MessageToDisplay.DualGradeMessage:
                    MessageBitmap = CalriLio.PNGImageNamed.DualGradeDigging_3DIllustration_353x300();

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeDualGrade, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                    Graphics_ZalriViaForm.DrawString(("3/" + iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)
                        , new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    break;

                case MessageToDisplay.ProfileMessage:
                    MessageBitmap = CalriLio.PNGImageNamed.DiggingProfileLow_3DIllustration_399x300();

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeProfile, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                    // Profile is fifth in the compass order. ReturnRightNumber turns this into 4
                    // when there is no compass, so the counter reads, for example, "4/7".
                    Graphics_ZalriViaForm.DrawString((ReturnRightNumber(5) + "/" + iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)
                        , new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    break;

                case MessageToDisplay.TrenchMessage:
                    MessageBitmap = CalriLio.PNGImageNamed.TrenchDigging_3DIllustration_LightBrown_349x300();

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeTrench, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                    // Trench is fourth with a compass and third without, because the dual-grade
                    // mode comes before it only in the compass order.
                    Graphics_ZalriViaForm.DrawString((ReturnRightNumber(4) + "/" + iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)
                        , new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    break;

                case MessageToDisplay.CanalMessage:
                    MessageBitmap = CalriLio.PNGImageNamed.CanalDigging_3DIllustration_353x300();

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeCanal, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                    Graphics_ZalriViaForm.DrawString((ReturnRightNumber(6) + "/" + iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)
                        , new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    break;

                case MessageToDisplay.WallMessage:
                    MessageBitmap = CalriLio.PNGImageNamed.WallDigging_3DIllustration_353x300();

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeWall, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                    Graphics_ZalriViaForm.DrawString((ReturnRightNumber(7) + "/" + iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)
                        , new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    break;

                case MessageToDisplay.BucketDefinedMessage:
                    MessageBitmap = CalriLio.PNGImageNamed.SingleGrade_BucketDefined_Point2_547x400();

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeBucketDefined, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                    Graphics_ZalriViaForm.DrawString((ReturnRightNumber(8) + "/" + iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)
                        , new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    break;
                // For any unlisted value nothing is drawn here, and the picture from the previous
                // call is drawn again below.
                default:
                    break;
            }
            // The illustration is placed by the shared bitmap helper into the same graphics
            // surface. The surface is only shown on screen after the Refresh that follows.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap,Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }
        /// <summary>
        /// Converts a position in the compass order into the number to display. Without a compass,
        /// every mode after single-grade moves up one place because dual-grade is left out: for
        /// example, Wall at 7 becomes 6. With a compass the position is returned unchanged.
        /// </summary>
        private int ReturnRightNumber(int iNumberIncoming)
        {
            if (bCompassIncluded == false)
            {
                return iNumberIncoming - 1;
            }
            else
            {
                return iNumberIncoming;
            }
        }
        /// <summary>
        /// The order of these values matches the compass-included index mapping 0 to 7 and the
        /// counter positions 1 to 8 used in DrawText.
        /// </summary>
        private enum MessageToDisplay { LevelMessage, SingleGradeMessage, DualGradeMessage, TrenchMessage, ProfileMessage, CanalMessage, WallMessage, BucketDefinedMessage };
    }
}
