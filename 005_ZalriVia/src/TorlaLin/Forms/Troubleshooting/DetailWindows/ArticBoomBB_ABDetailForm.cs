/*
 * A detail window for one step of the troubleshooting wizard. It shows four pages, each with a
 * text, a picture and a counter from "1/4" to "4/4". The text and pictures depend on the
 * PointInSequenceTroubleShootWizard value passed to the constructor. AddControlsAndCreateObjects
 * loads the messages, creates the Up, Down and Back buttons and saves a copy of the form bitmap,
 * then calls DrawText. Up and Down change messageToDisplayEnum in a loop and redraw. Each redraw
 * paints the saved copy, writes the page text and loads the page's picture. Back enables the form
 * that opened this window again and disposes this one.
 */
using System;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using System.Drawing;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;

namespace TorlaLin.Forms.Troubleshooting.DetailWindows
{
    /// <summary>
    /// The detail form form numbers for the detailform ref PointInSequenceTroubleShootWizard indicate in what order each part should proceed
    /// Since there will be several different fow each scenario
    /// </summary>
    public class ArticBoomBB_ABDetailForm : ZalriViaForm
    {
        #region Private and Public members

        #region Instantiable objs:

        /// <summary>
        /// The form that opened this window. BackButton_Pressed enables it again before this window
        /// closes.
        /// </summary>
        private ZalriViaForm zalriViaForm;
        /// <summary>
        /// The page being shown. It is set to FirstMessage during setup and changed only by the Up
        /// and Down handlers, and DrawText reads it to choose the text, counter and picture.
        /// </summary>
        private MessageToDisplay messageToDisplayEnum;
        #endregion


        #region Private members

        #region Button members
        /// <summary>
        /// Created in ButtonSettings. Released either by ReleaseCreatedObjects before a retry or by
        /// DisposeAndClose.
        /// </summary>
        private PictureBoxButton UpButton, DownButton, BackButton;
        #endregion

        #region Picturebox Members

        /// <summary>
        /// Graphical with images
        /// </summary>
        private Bitmap FirstBitmap;
        #endregion

        #region Text members

        /// <summary>
        /// The four page texts, filled once per setup from allTextStrings according to
        /// pointInSequenceEnum.
        /// </summary>
        private string sFirstMessage, sSecondMessage, sThirdMessage, sFourthMessage;                        
        #endregion

        #region MessageToDisplay enum
        /// <summary>
        /// The order of these members is the page order. UpButton_Pressed and DownButton_Pressed
        /// step through them and wrap around at both ends.
        /// </summary>
        private enum MessageToDisplay
        {
            FirstMessage,
            SecondMessage,
            ThirdMessage,
            FourthMessage
        }
        #endregion

        #region Fonts, brushes and bitmaps
        /// <summary>
        /// Taken from FontClass and never disposed by this form. TextBrush is created here, so this
        /// form owns it and releases it.
        /// </summary>
        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// A copy of Bitmap_ZalriViaForm taken during setup. DrawText paints it first on every call
        /// so the previous page's text and picture are covered.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Set on the first OutOfMemoryException and never cleared, so setup is retried at most
        /// once in the form's lifetime.
        /// </summary>
        private bool bRetriedAfterOutOfMemory;
        /// <summary>
        /// Set only in the constructor. It selects the messages during setup and the picture set in
        /// DrawText.
        /// </summary>
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;
        #endregion

        /// <summary>
        /// The designer container. Dispose(bool) releases it; the buttons, bitmaps and brush are
        /// released by DisposeAndClose instead.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming">Reference to the main menu form instance</param>
        /// <param name="zalriViaFormIncoming"></param>
        public ArticBoomBB_ABDetailForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, PointInSequenceTroubleShootWizard pointInSequenceIncoming)
        {
            // InitializeComponent runs first so the form's size and scaling exist before the
            // window settings are applied.
            InitializeComponent();
            // mainMenuForm must be assigned before SetStandardWindowSettings and
            // AddControlsAndCreateObjects, since both read it through gmc and allTextStrings.
            mainMenuForm = mainMenuFormIncoming;
            zalriViaForm = zalriViaFormIncoming;
            pointInSequenceEnum = pointInSequenceIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Set the fonts for this form
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            TextFont = FontClass.Font_Regular_30f;
            // A new brush on each call. ReleaseCreatedObjects and DisposeAndClose dispose it.
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }
        #region AddControlsAndCreateObjects
        /// <summary>
        /// Add controls and create objects
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // A value other than the three parts listed leaves FirstBitmap and the four
                // messages without new values.
                switch (pointInSequenceEnum)
                {
                    case PointInSequenceTroubleShootWizard.FirstPart:
                        // The first DrawText call disposes this bitmap and loads the same image
                        // again for page 1. That holds for all three parts.
                        FirstBitmap = ImageFileRetriever.ArticBoom_HighPos540x395_BB_AB();
                        // In every part, all four messages get the same string, so the pages
                        // differ only in their picture and their counter.
                        sFirstMessage = mainMenuForm.allTextStrings.TroubleShoot_BoomUp;
                        sSecondMessage = mainMenuForm.allTextStrings.TroubleShoot_BoomUp;
                        sThirdMessage = mainMenuForm.allTextStrings.TroubleShoot_BoomUp;
                        sFourthMessage = mainMenuForm.allTextStrings.TroubleShoot_BoomUp;
                        break;
                    case PointInSequenceTroubleShootWizard.SecondPart:
                        FirstBitmap = ImageFileRetriever.ArticBoom_MiddlePos540x395_BB_AB();
                        sFirstMessage = mainMenuForm.allTextStrings.TroubleShoot_BoomMiddle;
                        sSecondMessage = mainMenuForm.allTextStrings.TroubleShoot_BoomMiddle;
                        sThirdMessage = mainMenuForm.allTextStrings.TroubleShoot_BoomMiddle;
                        sFourthMessage = mainMenuForm.allTextStrings.TroubleShoot_BoomMiddle;
                        break;
                    case PointInSequenceTroubleShootWizard.ThirdPart:
                        FirstBitmap = ImageFileRetriever.ArticBoom_LowPos540x395_AB_BB();
                        sFirstMessage = mainMenuForm.allTextStrings.TroubleShoot_BoomDown;
                        sSecondMessage = mainMenuForm.allTextStrings.TroubleShoot_BoomDown;
                        sThirdMessage = mainMenuForm.allTextStrings.TroubleShoot_BoomDown;
                        sFourthMessage = mainMenuForm.allTextStrings.TroubleShoot_BoomDown;
                        break;
                }               

                // Resets to page 1, including when setup runs again after an out-of-memory retry.
                messageToDisplayEnum = MessageToDisplay.FirstMessage;
                // The font and brush must exist before DrawText uses them at the end of this
                // block.
                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();
                // The copy is taken before the first DrawText call draws any text or picture on
                // the form.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                DrawText();
            }
            #region Out of memory exception
            catch (OutOfMemoryException exceptionOutOfMemory)
            {
                // The setup is retried once; a second failure is passed on.
                if (bRetriedAfterOutOfMemory) { throw; }
                // The flag is set before anything else in the handler runs, so an exception thrown
                // during the retry reaches the throw above instead of looping.
                bRetriedAfterOutOfMemory = true;
                // These message boxes show the user the failure and the managed heap size as read
                // before collection.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // What the first run created is released, so the retry does not add a second set.
                ReleaseCreatedObjects();
                // The collection runs after ReleaseCreatedObjects so the disposed buttons, bitmaps
                // and brush can be reclaimed. Waiting for finalizers lets their memory be freed
                // before setup runs again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exceptionOutOfMemory.ToString();
                // Runs the whole setup again from the start, including the switch on
                // pointInSequenceEnum and resetting the page to the first one.
                AddControlsAndCreateObjects();
            }
            #endregion
        }
        #endregion
        #endregion

        #region Private methods

        #region ButtonSettings
        /// <summary>
        /// Button  settings
        /// </summary>
        private void ButtonSettings()
        {
            // Each button comes from buttonMet with this form passed as its owner, and its Pressed
            // event is wired to this form's handler.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            // BringToFront puts Up and Down on top of the z-order, so they are drawn above sibling
            // controls.
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
        }

        /// <summary>
        /// Unsubscribes each button before disposing it and sets every field to null, so the next
        /// setup starts from empty fields. TextFont is not touched because it is shared from
        /// FontClass.
        /// </summary>
        private void ReleaseCreatedObjects()
        {
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); BackButton.Dispose(); BackButton = null; }
            if (UpButton != null) { UpButton.Pressed -= new EventHandler(UpButton_Pressed); UpButton.Dispose(); UpButton = null; }
            if (DownButton != null) { DownButton.Pressed -= new EventHandler(DownButton_Pressed); DownButton.Dispose(); DownButton = null; }
            if (FirstBitmap != null) { FirstBitmap.Dispose(); FirstBitmap = null; }
            if (TextBrush != null) { TextBrush.Dispose(); TextBrush = null; }
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); ConstantBackGroundToDrawOn = null; }
        }
        #endregion

        #region DisposeAndClose
        /// <summary>
        /// Dispose and close
        /// </summary>
        public override void DisposeAndClose()
        {
            // Each resource is released, the button events are unsubscribed, and the form itself
            // is closed last. The fields are not set to null, so the later null checks still see
            // the same objects.
            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (FirstBitmap != null) { FirstBitmap.Dispose(); }
            if (TextBrush != null) { TextBrush.Dispose(); }
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (UpButton != null) UpButton.Pressed -= new EventHandler(UpButton_Pressed);
            if (DownButton != null) DownButton.Pressed -= new EventHandler(DownButton_Pressed);

            if (UpButton != null) UpButton.Dispose();
            if (DownButton != null) DownButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (FirstBitmap != null) FirstBitmap.Dispose();
            if (TextBrush != null) TextBrush.Dispose();
            if (ConstantBackGroundToDrawOn != null) ConstantBackGroundToDrawOn.Dispose();
            // Closes and disposes this form after its own objects have been handled.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region EventHandlers for the buttons

        /// <summary>
        /// Dispose form when hitting the back button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled and the parent enabled before closing, so input returns to the
            // parent once this window is gone.
            this.Enabled = false;
            zalriViaForm.Enabled = true;
            DisposeAndClose();
        }

        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Steps back one page and wraps from the first page to the fourth. For example, from
            // FirstMessage the state becomes FourthMessage and the redraw shows "4/4".
            switch (messageToDisplayEnum)
            {
                case (MessageToDisplay.FirstMessage):
                    messageToDisplayEnum = MessageToDisplay.FourthMessage;
                    break;
                case (MessageToDisplay.SecondMessage):
                    messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
                case (MessageToDisplay.ThirdMessage):
                    messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;
                case (MessageToDisplay.FourthMessage):
                    messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;
            }
            DrawText();
        }

        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Steps forward one page and wraps from the fourth page to the first. For example,
            // from ThirdMessage the state becomes FourthMessage, and one more press returns to
            // FirstMessage.
            switch (messageToDisplayEnum)
            {
                case (MessageToDisplay.FirstMessage):
                    messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;
                case (MessageToDisplay.SecondMessage):
                    messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;
                case (MessageToDisplay.ThirdMessage):
                    messageToDisplayEnum = MessageToDisplay.FourthMessage;
                    break;
                case (MessageToDisplay.FourthMessage):
                    messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
            }
            DrawText();
        }
        #endregion


        #region LabelSettings
        /// <summary>
        /// Label settings
        /// </summary>
        private void LabelSettings()
        {

        }
        #endregion

        #region DrawText
        /// <summary>
        /// Draw the text
        /// </summary>
        private void DrawText()
        {
            // The green fill is painted first, then the saved background copy is drawn over it
            // from the top-left corner.
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            // The page text is drawn at the side distance from graphicParameters, 40 pixels down.
            // The counter is drawn at x 580, y 30 in the 16-point font scaled by
            // SizeAndLocationClass.
            switch (messageToDisplayEnum)
            {
                case (MessageToDisplay.FirstMessage):
                    Graphics_ZalriViaForm.DrawString(sFirstMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                    Graphics_ZalriViaForm.DrawString("1/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30);
                    break;
                case (MessageToDisplay.SecondMessage):
                    Graphics_ZalriViaForm.DrawString(sSecondMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                    Graphics_ZalriViaForm.DrawString("2/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30);
                    break;
                case (MessageToDisplay.ThirdMessage):
                    Graphics_ZalriViaForm.DrawString(sThirdMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                    Graphics_ZalriViaForm.DrawString("3/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30);
                    break;
                case (MessageToDisplay.FourthMessage):
                    Graphics_ZalriViaForm.DrawString(sFourthMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                    Graphics_ZalriViaForm.DrawString("4/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30);
                    break;
            }

            // The previous page's picture is disposed before the next one loads, so at most one
            // page picture is held at a time.
            if (FirstBitmap != null) { FirstBitmap.Dispose(); FirstBitmap = null; }
            // The picture depends on both the part and the page. For example, SecondPart with
            // ThirdMessage loads ArticBoom_MiddlePos540x395_BB_AB_Close. The fourth page loads
            // BoomLengthDetails_BoomPinCenter_540x399 in all three parts.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    switch (messageToDisplayEnum)
                    {
                        case (MessageToDisplay.FirstMessage):
                            FirstBitmap = ImageFileRetriever.ArticBoom_HighPos540x395_BB_AB();
                            break;
                        case (MessageToDisplay.SecondMessage):
                            FirstBitmap = ImageFileRetriever.ArticBoom_HighPos540x395_BB_AB_Close();
                            break;
                        case (MessageToDisplay.ThirdMessage):
                            FirstBitmap = ImageFileRetriever.BoomLengthDetails_BoomPinZoomIn_540x400();
                            break;
                        case (MessageToDisplay.FourthMessage):
                            FirstBitmap = ImageFileRetriever.BoomLengthDetails_BoomPinCenter_540x399();
                            break;
                    }
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    switch (messageToDisplayEnum)
                    {
                        case (MessageToDisplay.FirstMessage):
                            FirstBitmap = ImageFileRetriever.ArticBoom_MiddlePos540x395_BB_AB();
                            break;
                        case (MessageToDisplay.SecondMessage):
                            FirstBitmap = ImageFileRetriever.ArticBoom_MiddlePos540x395_BB_AB_Middle();
                            break;
                        case (MessageToDisplay.ThirdMessage):
                            FirstBitmap = ImageFileRetriever.ArticBoom_MiddlePos540x395_BB_AB_Close();
                            break;
                        case (MessageToDisplay.FourthMessage):
                            FirstBitmap = ImageFileRetriever.BoomLengthDetails_BoomPinCenter_540x399();
                            break;
                    }
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    switch (messageToDisplayEnum)
                    {
                        case (MessageToDisplay.FirstMessage):
                            FirstBitmap = ImageFileRetriever.ArticBoom_LowPos540x395_AB_BB();
                            break;
                        case (MessageToDisplay.SecondMessage):
                            FirstBitmap = ImageFileRetriever.ArticBoom_LowPos540x395_AB_BB_Middle();
                            break;
                        case (MessageToDisplay.ThirdMessage):
                            FirstBitmap = ImageFileRetriever.BoomLengthDetails_BoomPinZoomIn_540x400();
                            break;
                        case (MessageToDisplay.FourthMessage):
                            FirstBitmap = ImageFileRetriever.BoomLengthDetails_BoomPinCenter_540x399();
                            break;
                    }
                    break;
            }

            // Draws the chosen picture into the form's graphics after the text, using the layout
            // in graphBitmapMet.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(FirstBitmap, Graphics_ZalriViaForm);

            // Refresh makes the picture box repaint at once, so a button press shows the new page
            // straight away.
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion


        #region InitializeComponent
        /// <summary>
        /// Releases only the designer components, then passes the call to the base form.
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
        /// Designer layout: a 638 by 455 client area with DPI-based auto scaling and auto scroll
        /// turned on.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LiftUntilTwoMeterDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LiftUntilTwoMeterDetailsForm";
            this.Text = "LiftUntilTwoMeterDetailsForm";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
