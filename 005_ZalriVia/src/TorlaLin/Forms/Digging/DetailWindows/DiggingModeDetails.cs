/*
 * Shows a detail page for one digging mode at a time. Each page has a title string, a
 * "position/total" counter and an illustration, all drawn onto the form's shared graphics surface.
 * The constructor stores the selected index and reads whether a compass is included.
 * AddControlsAndCreateObjects then turns that index into a MessageToDisplay value, creates the
 * buttons, caches a copy of the form bitmap before any text is drawn, and draws the first page. Up
 * and Down step the current value through a fixed cycle and redraw from the cached copy. Back
 * reopens the mode-selection form with the original index and then disposes this form.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
#endregion

namespace TorlaLin.Forms.Digging.DetailWindows
{
    /// <summary>
    /// Single-page viewer whose only changing state is messageToDisplayEnum; every redraw is
    /// rebuilt from ConstantBackGroundToDrawOn, so earlier text never stays on screen.
    /// </summary>
    public class DiggingModeDetails : ZalriViaForm
    {
        /// <summary>
        /// Index chosen on the previous screen. It is read once to pick the starting page and is
        /// handed back unchanged on Back, even after the user has paged with Up or Down.
        /// </summary>
        private int iFirstSelectIndexSet;

        //DrawingVars
        private Bitmap MessageBitmap;

        //Message shown
        private MessageToDisplay messageToDisplayEnum;

        //MessageToDisplay:
        private enum MessageToDisplay
        {
            /// <summary>
            /// The declaration order here matches the compass-included index mapping (0 to 7) and
            /// the order the Down button walks through.
            /// </summary>
            LevelMessage,
            SingleGradeMessage,
            DualGradeMessage,
            TrenchMessage,
            ProfileMessage,
            CanalMessage,
            WallMessage,
            BucketDefinedMessage
        }

        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// Total shown after the slash in the counter, for example "3/8". It is printed exactly as
        /// received and is never compared with the page number.
        /// </summary>
        private int iNumberOfElements;

        //*********************************************************
        // Colors, fonts and pens:
        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// Read once in the constructor. It decides the index mapping, the Up/Down cycles and the
        /// counter offset in ReturnRightNumber; without a compass, dual grade is left out of both
        /// the mapping and the cycles.
        /// </summary>
        private bool bCompassIncluded;
        /// <summary>
        /// Copy of the form bitmap taken before the first DrawText, so each redraw starts from a
        /// surface with no page text on it.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Only passed on to ChangeDiggingModeForm when Back is pressed.
        /// </summary>
        private PreviousForm previousForm;

        /// <summary>
        /// Only passed on to ChangeDiggingModeForm when Back is pressed.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        /// <summary>
        /// Designer container that is released in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Constructors:Digging mode details
        /// <summary>
        /// iFirstSelIndexIncoming uses a different numbering depending on whether a compass is
        /// included; see the two switches in AddControlsAndCreateObjects.
        /// </summary>
        public DiggingModeDetails(MainMenuForm mainMenuFormIncoming, int iFirstSelIndexIncoming, PreviousForm previosFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, int iNumberOfElementsIncoming)
        {
               InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.iNumberOfElements = iNumberOfElementsIncoming;
            this.iFirstSelectIndexSet = iFirstSelIndexIncoming;

            this.previousForm = previosFormIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeIncoming;

            // Must be read before AddControlsAndCreateObjects runs, because both the index mapping
            // and the page cycles branch on this flag.
            bCompassIncluded = this.mainMenuForm.ex.ReadCompassIncluded();

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Runs last, since it depends on the index, the compass flag and the window settings
            // assigned above.
            AddControlsAndCreateObjects();
        }
        #endregion//DiggingModeDetails(MainMenuForm mainMenuFormIncoming, int iFirstSelIndexIncoming, PreviousForm previosFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, int iNumberOfElementsIncoming)


        #region Graphical Methods
        private void SetFontsPensAndBrushes()
        {
            // Title font scaled to the screen. It is used by every DrawText call, so it has to be
            // set before the first draw.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f);
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }
        //**************************************************************
        // AddControls and Create objects
        //**************************************************************
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                #region determine MessageToDisplyEnum
                // With a compass, indices 0 to 7 follow the enum order. For example, index 2 gives
                // DualGradeMessage and index 3 gives TrenchMessage.
                if (bCompassIncluded)
                {
                    // Any index outside 0 to 7, including a negative one, falls back to
                    // LevelMessage.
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
                        default:
                            messageToDisplayEnum = MessageToDisplay.LevelMessage;
                            break;
                    }
                }//(bCompassIncluded)
                else
                {
                    // Without a compass, the index list has no dual grade entry, so from index 2
                    // onward everything shifts down by one. For example, index 2 gives
                    // TrenchMessage here, while with a compass it gives DualGradeMessage. Indices
                    // outside 0 to 6 fall back to LevelMessage.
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
                        default:
                            messageToDisplayEnum = MessageToDisplay.LevelMessage;
                            break;
                    }
                }//(!bCompassIncluded)
                #endregion

                //**************************************************
                //Colors, pens, fonts and brushes:
                SetFontsPensAndBrushes();

                //*************************************************************
                //Buttons
                ButtonSettings();
                // Has an empty body, so it adds nothing to the form.
                LabelSettings();

                // Clone is taken after the buttons are set up but before any text is drawn.
                // DrawText paints this copy first on every call, which wipes the previous page's
                // title and counter.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                // First draw of the page selected by the mapping above.
                DrawText();
                
            }//try
            catch (OutOfMemoryException ex)
            {
                //handle an OutOfMemory exception here
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // Shows how many bytes the managed heap held before the collection below.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // After forcing a collection and waiting for finalizers, the whole setup runs
                // again from the start. That includes the index mapping, button creation and the
                // background clone.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }

        }//AddControlsAndCreateObjects()


        /// <summary>
        /// Creates the Back, Up and Down buttons through the shared button helper and hooks each
        /// button's Pressed event to its handler in this form.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            // Brings Up and Down to the front so they sit above the picture box that DrawText
            // repaints.
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
                   }

/// <summary>
/// Releases the buttons, the picture box, the message bitmap, the text brush and the cached
/// background, and removes the button handlers. The form itself is closed and disposed at the end
/// through UseFulDisposeMethods.
/// </summary>
public override void DisposeAndClose()
{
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
        
    if(ConstantBackGroundToDrawOn!=null)
    {
        ConstantBackGroundToDrawOn.Dispose();
    }


    // Removes the three Pressed handlers that were added in ButtonSettings.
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
        
    if(ConstantBackGroundToDrawOn != null)
    {
        ConstantBackGroundToDrawOn.Dispose();
    }
    // Closes and disposes the form itself as the last step, after its resources have been
    // released.
    UseFulDisposeMethods.CloseAndDispose(this);
}//DisposeAndClose()

#region Button Events
/// <summary>
/// Event handler for when the back button is pressed.
/// </summary>
private void BackButton_Pressed(object sender, System.EventArgs e)
    {
        // Disables this form before the next one is built, so further button presses are not
        // handled while it closes.
        this.Enabled = false;

        // Passes the starting index rather than the page currently shown, so the selection form
        // opens on the mode the user originally picked.
        Form form = new TorlaLin.Forms.Digging.SetDiggingParametersWizard.ChangeDiggingModeForm(mainMenuForm, topLevelDiggingModeEnum, iFirstSelectIndexSet, previousForm);
        form.Visible = true;
        form.Activate();
        // Called last, after the new form is visible and active.
        DisposeAndClose();
    }//BackButton_Pressed(object sender, System.EventArgs e)

    /// <summary>
    /// Event handler for when the up button is pressed.
    /// </summary>
    private void UpButton_Pressed(object sender, System.EventArgs e)
    {
        // With a compass, Up moves one page back in enum order and wraps from Level to
        // BucketDefined, giving a ring of eight pages.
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
                default: break;
            }
        } //(bCompassIncluded)
        else
        {
            // Without a compass, Up from Trench goes straight to SingleGrade, which gives a
            // seven-page ring without dual grade: Level, SingleGrade, Trench, Profile, Canal,
            // Wall, BucketDefined. Any value not matched keeps the current page.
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
                default: break;
            }
        } //(!bCompassIncluded)
        // Redraws from the cached background, so only the newly selected page appears.
        DrawText();
    }//UpButton_Pressed(object sender, EventArgs e)

    /// <summary>
    /// Event handler for when the down button is pressed.
    /// </summary>
    private void DownButton_Pressed(object sender, System.EventArgs e)
    {
        // With a compass, Down moves one page forward in enum order and wraps from BucketDefined
        // back to Level.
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
                default: break;
            }
        } //(bCompassIncluded)
        else //!bCompassIncluded
        {
            // Without a compass, Down from SingleGrade skips to Trench; DualGrade also steps on to
            // Trench. This keeps the same seven-page order as the no-compass Up cycle.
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
                default: break;
            }
        } //(!bCompassIncluded)
        // Redraws the page that has just been selected.
        DrawText();
    }//DownButton_Pressed(object sender, EventArgs e)
    #endregion Button Events


    private void LabelSettings()
    {
    }//LabelSettings()


    #region Draw Text
    /// <summary>
    /// Draws the text for the specific setting shown.
    /// </summary>
    private void DrawText()
    {
        // Clears the surface and then paints the unwritten background copy, so text from the
        // previous page is fully covered.
        Graphics_ZalriViaForm.Clear(Color.Green);
        Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

        // The previous illustration is disposed before the switch replaces it, so only one
        // MessageBitmap is held at a time.
        if (MessageBitmap != null) { MessageBitmap.Dispose(); }
        switch (messageToDisplayEnum)
        {
            case MessageToDisplay.BucketDefinedMessage:
                MessageBitmap = ImageFileRetriever.SingleGrade_BucketDefined_Point2_547x400();
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeBucketDefined, this.TextFont, this.TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                // Page number 8 goes through ReturnRightNumber. For example, with a compass and 8
                // elements this prints "8/8"; without a compass it prints "7/…".
                Graphics_ZalriViaForm.DrawString((ReturnRightNumber(8)).ToString() + "/" + (iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30f);
                break;

            case MessageToDisplay.CanalMessage:
                MessageBitmap = ImageFileRetriever.CanalDigging_3DIllustration_353x300();
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeCanal, this.TextFont, this.TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                Graphics_ZalriViaForm.DrawString((ReturnRightNumber(6)).ToString() + "/" + (iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30f);
                break;

            case MessageToDisplay.DualGradeMessage:
                MessageBitmap = ImageFileRetriever.DualGradeDigging_3DIllustration_353x300();
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeDualGrade, this.TextFont, this.TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                // Printed as a fixed 3. Dual grade is only reached when a compass is included, so
                // no offset is needed here.
                Graphics_ZalriViaForm.DrawString("3/" + (iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30f);
                            break;

            case MessageToDisplay.LevelMessage:
                MessageBitmap = ImageFileRetriever.HorizontalPlaneDigging_Illustration_376x300();
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeLevel, this.TextFont, this.TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                // Level and SingleGrade come before the position where dual grade is left out, so
                // their numbers 1 and 2 are the same with or without a compass.
                Graphics_ZalriViaForm.DrawString("1/" + (iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30f);
                break;

            case MessageToDisplay.ProfileMessage:
                MessageBitmap = ImageFileRetriever.DiggingProfileLow_3DIllustration_399x300();
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeProfile, this.TextFont, this.TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                Graphics_ZalriViaForm.DrawString((ReturnRightNumber(5)).ToString() + "/" + (iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30f);

                break;

            case MessageToDisplay.SingleGradeMessage:
                MessageBitmap = ImageFileRetriever.SingleGradeDigging_3DIllustration_353x300();
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeSingleGrade, this.TextFont, this.TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                Graphics_ZalriViaForm.DrawString("2/" + (iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30f);
                            break;

            case MessageToDisplay.TrenchMessage:
                MessageBitmap = ImageFileRetriever.TrenchDigging_3DIllustration_LightBrown_349x300();
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeTrench, this.TextFont, this.TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                // Trench is page 4 with a compass. Without one, ReturnRightNumber(4) gives 3,
                // because dual grade is not counted.
                Graphics_ZalriViaForm.DrawString((ReturnRightNumber(4)).ToString() + "/" + (iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30f);
                break;

            case MessageToDisplay.WallMessage:
                MessageBitmap = ImageFileRetriever.WallDigging_3DIllustration_353x300();
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ModeWall, this.TextFont, this.TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                Graphics_ZalriViaForm.DrawString((ReturnRightNumber(7)).ToString() + "/" + (iNumberOfElements).ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30f);
                break;

        }//switch(MessageToDisplayEnum)
        // Draws the illustration just loaded into MessageBitmap onto the shared graphics, after
        // the title and counter.
        mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);
        // Refresh pushes the redrawn bitmap to the screen; without it, the new page would not
        // appear until the next repaint.
        this.PictureBox_ZalriViaForm.Refresh();
    }//DrawText()
    #endregion Draw Text

    /// <summary>
    /// Turns a page's position in the compass-included order into the number shown. Without a
    /// compass it subtracts one, because dual grade at position 3 is not in that list. For example,
    /// Wall (7) becomes 6.
    /// </summary>
    private int ReturnRightNumber(int iNumberIncoming)
    {
        if (!bCompassIncluded)
        {
            return iNumberIncoming - 1;
        }
        else
        {
            return iNumberIncoming;
        }
    }//ReturnRightNumber(iNumberIncoming)
    #endregion Graphical Methods


        #region  Component Designer generated code 
                /// <summary> 
                /// Clean up any resources being used. 
                /// </summary> 
                protected override void Dispose(bool disposing)
                {
                    // Standard Dispose pattern: the designer container is released only on an
                    // explicit dispose, and the base form then cleans up its own resources.
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                    base.Dispose(disposing);
                }


                #region Windows Form Designer generated code 
                /// <summary> 
                /// Required method for Designer support - do not modify 
                /// the contents of this method with the code editor. 
                /// </summary> 
                private void InitializeComponent()
                {
                    this.SuspendLayout();
                    // 
                    // DiggingModeDetails 
                    // 
                    this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                    this.AutoScroll = true;
                    this.ClientSize = new System.Drawing.Size(638, 455);
                    this.Name = "DiggingModeDetails";
                    this.Text = "DiggingModeDetails";
                    this.ResumeLayout(false);

                }
                #endregion 
        #endregion Component Designer generated code

    }//DiggingModeDetails : ZalriViaForm
}//namespace
