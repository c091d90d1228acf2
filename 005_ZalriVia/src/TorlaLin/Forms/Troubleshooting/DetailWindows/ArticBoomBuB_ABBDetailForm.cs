/*
 * Shows a detail window for one of three positions of a troubleshooting wizard, with four pages
 * the user steps through using Up and Down buttons. The wizard position passed to the constructor
 * picks the text and the picture set, and a private enum tracks the current page. After the
 * buttons are created, the form bitmap is cloned once as a fixed background. Every redraw first
 * paints that clone, then the page text, an "n/4" page label and the picture for the current
 * position and page. Back re-enables the calling test form and closes this one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard;
using TorlaLin.Controls;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;

namespace TorlaLin.Forms.Troubleshooting.DetailWindows
{
    public class ArticBoomBuB_ABBDetailForm : ZalriViaForm
    {
        #region Variabel claims and initialization

        /// <summary>
        /// Set once in the constructor. It is read when choosing the messages in
        /// AddControlsAndCreateObjects and again on every redraw to pick the picture.
        /// </summary>
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;

        /// <summary>
        /// Four pages. Down cycles them First → Second → Third → Fourth and Up in reverse, each
        /// wrapping around at the ends.
        /// </summary>
        private enum MessageToDisplay { FirstMessage, SecondMessage, ThirdMessage, FourthMessage };
        MessageToDisplay messageToDisplayEnum;

        /// <summary>
        /// The test form that opened this window; Back only sets its Enabled to true and otherwise
        /// does not touch it.
        /// </summary>
        MoveExcavatorArticBoom_BB_ABB_TestForm moveExcavatorArticBoom_BB_ABB_TestForm;

        PictureBoxButton UpButton;
        PictureBoxButton DownButton;
        PictureBoxButton BackButton;

        /// <summary>
        /// Holds the picture currently drawn. DrawText disposes it and loads a new one on every
        /// redraw, and DisposeAndClose disposes the last one.
        /// </summary>
        Bitmap FirstBitmap;

        /// <summary>
        /// Filled per wizard position in AddControlsAndCreateObjects. As written, all four get the
        /// same text for a given position, so only the page label and the picture change between
        /// pages.
        /// </summary>
        string sFirstMessage;
        string sSecondMessage;
        string sThirdMessage;
        string sFourthMessage;

        /// <summary>
        /// Set in SetFontsPensAndBrushes and reused for every page's message; only the brush is
        /// disposed in DisposeAndClose.
        /// </summary>
        Font TextFont;
        Brush TextBrush;

        /// <summary>
        /// Snapshot of the form bitmap, taken once. Each redraw paints it first so the previous
        /// page's text and picture are covered.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn;

        private IContainer components;

        #endregion Variabel claims and initialization


        /// <summary>
        /// mainMenuForm must be set before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, since both read through it.
        /// </summary>
        public ArticBoomBuB_ABBDetailForm(MainMenuForm mainMenuFormIncoming, MoveExcavatorArticBoom_BB_ABB_TestForm moveExcavatorArticBoom_BB_ABB_TestFormIncoming, PointInSequenceTroubleShootWizard pointInSequenceIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            moveExcavatorArticBoom_BB_ABB_TestForm = moveExcavatorArticBoom_BB_ABB_TestFormIncoming;
            pointInSequenceEnum = pointInSequenceIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
            
        }

        #region Create all the elements for the form
    
        /// <summary>
        /// Uses FontClass.Font_Regular_30f as is, without AdjustToScreenSize unlike the page
        /// labels, and creates a new white brush that this form disposes later.
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            TextFont = FontClass.Font_Regular_30f;
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);

        }

        /// <summary>
        /// Order matters. First the messages and bitmap, then the page reset to FirstMessage, then
        /// fonts, buttons and labels, then the background clone, and last DrawText, which needs the
        /// clone, the font and the brush. If the position matches none of the three cases, the
        /// messages and bitmap stay null. On OutOfMemoryException it reports the heap size,
        /// collects, waits for finalizers and calls itself again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                switch (pointInSequenceEnum)
                {
                    case PointInSequenceTroubleShootWizard.FirstPart:
                        FirstBitmap = ImageFileRetriever.ArticBoom_ArmOutPos540x395_ABB_BuB();
                        sFirstMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmOut;
                        sSecondMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmOut;
                        sThirdMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmOut;
                        sFourthMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmOut;
                        break;
                    case PointInSequenceTroubleShootWizard.SecondPart:
                        FirstBitmap = ImageFileRetriever.ArticBoom_ArmMiddlePos540x395_ABB_BuB();
                        sFirstMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmMiddle;
                        sSecondMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmMiddle;
                        sThirdMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmMiddle;
                        sFourthMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmMiddle;
                        break;
                    case PointInSequenceTroubleShootWizard.ThirdPart:
                        FirstBitmap = ImageFileRetriever.ArticBoom_ArmInPos540x395_ABB_BuB();
                        sFirstMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmIn;
                        sSecondMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmIn;
                        sThirdMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmIn;
                        sFourthMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmIn;
                        break;
                }
                
                messageToDisplayEnum = MessageToDisplay.FirstMessage;
                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();
                // The clone is taken before the first DrawText call, and every DrawText call
                // starts by painting this clone.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                DrawText();
            }
            catch (OutOfMemoryException exc)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exc.ToString();
                AddControlsAndCreateObjects();
            }

        }

        /// <summary>
        /// Creates Back, Up and Down from the shared button methods and hooks their Pressed events.
        /// Up and Down are brought to the front so they stay above other controls on the form.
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
        
        #endregion Create all the elements for the form
    
        #region Clean up everything

        /// <summary>
        /// Disposes the buttons, picture box, current picture, text brush and background snapshot.
        /// It then unsubscribes the three handlers, repeats the null-guarded disposals and closes
        /// through UseFulDisposeMethods.CloseAndDispose. TextFont is left alone, since it comes
        /// from FontClass rather than being created here.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            if (FirstBitmap != null) { FirstBitmap.Dispose(); }


            if (TextBrush != null) { TextBrush.Dispose(); }
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (UpButton != null) { UpButton.Pressed -= new EventHandler(UpButton_Pressed); }
            if (DownButton != null) { DownButton.Pressed -= new EventHandler(DownButton_Pressed); }

            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            if (FirstBitmap != null) { FirstBitmap.Dispose(); }

            if (TextBrush != null) { TextBrush.Dispose(); }
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Releases the designer component container only when disposing is true, then defers to
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Clean up everything
    
        #region Events handling

        /// <summary>
        /// Disables this form and re-enables the calling test form before closing, so input goes
        /// back to that form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            moveExcavatorArticBoom_BB_ABB_TestForm.Enabled = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Moves one page back, wrapping: from Second it goes to First, from First to Fourth. It
        /// then redraws.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    messageToDisplayEnum = MessageToDisplay.FourthMessage;
                    break;

                case MessageToDisplay.SecondMessage:
                    messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;

                case MessageToDisplay.ThirdMessage:
                    messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;

                case MessageToDisplay.FourthMessage:
                    messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;
            }

            DrawText();
        }

        /// <summary>
        /// Moves one page forward, wrapping: from Third it goes to Fourth, from Fourth back to
        /// First. It then redraws.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;

                case MessageToDisplay.SecondMessage:
                    messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;

                case MessageToDisplay.ThirdMessage:
                    messageToDisplayEnum = MessageToDisplay.FourthMessage;
                    break;

                case MessageToDisplay.FourthMessage:
                    messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
            }

            DrawText();
        }

        #endregion Events handling
    
        #region Draw text functions

        /// <summary>
        /// Has an empty body; anything drawn here would end up in the background snapshot taken
        /// right after it is called.
        /// </summary>
        private void LabelSettings()
        {
            
        }

        /// <summary>
        /// Redraws the whole page from the snapshot, so earlier text and pictures never pile up.
        /// </summary>
        private void DrawText()
        {
            // Clears to green and then paints the snapshot at 0,0, so any area the snapshot does
            // not cover shows green.
            Graphics_ZalriViaForm.Clear(Color.Green);

            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:

                    // The message uses the tell-what-to-do side distance and a fixed, unscaled y
                    // of 40. The page label sits at a fixed 580,30 with a screen-adjusted 16 pt
                    // font.
                    Graphics_ZalriViaForm.DrawString(sFirstMessage,
                                                         TextFont,
                                                     TextBrush,
                                                     mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                     40);

                    Graphics_ZalriViaForm.DrawString("1/4", SizeAndLocationClass.AdjustToScreenSize
                                                              (FontClass.Font_Regular_16f),
                                                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                              580,
                                                              30);
                    break;

                case MessageToDisplay.SecondMessage:

                    Graphics_ZalriViaForm.DrawString(sSecondMessage, TextFont, TextBrush,
                                                      mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                      40);

                    Graphics_ZalriViaForm.DrawString("2/4", SizeAndLocationClass.AdjustToScreenSize
                                                              (FontClass.Font_Regular_16f),
                                                               new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                               580,
                                                               30);
                    break;

                case MessageToDisplay.ThirdMessage:

                    Graphics_ZalriViaForm.DrawString(sThirdMessage, TextFont, TextBrush,
                                                     mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                     40);
                    Graphics_ZalriViaForm.DrawString("3/4", SizeAndLocationClass.AdjustToScreenSize
                                                              (FontClass.Font_Regular_16f),
                                                               new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                               580,
                                                               30);
                    break;

                case MessageToDisplay.FourthMessage:

                    Graphics_ZalriViaForm.DrawString(sFourthMessage, TextFont, TextBrush,
                                                     mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                     40);
                    Graphics_ZalriViaForm.DrawString("4/4", SizeAndLocationClass.AdjustToScreenSize
                                                              (FontClass.Font_Regular_16f),
                                                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                              580,
                                                              30);
                    break;
            }

            // Disposes the previous picture before loading the next, so each redraw holds only
            // one. Setting it to null means DisposeAndClose skips it if no case below assigns a
            // new one.
            if (FirstBitmap != null) { FirstBitmap.Dispose(); FirstBitmap = null; }

            // The picture is chosen by position, then by page. Pages one to three show that
            // position's base, middle and close pictures; page four shows the boom pin center
            // picture for every position.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:

                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:

                            FirstBitmap = ImageFileRetriever.ArticBoom_ArmOutPos540x395_ABB_BuB();
                            break;

                        case MessageToDisplay.SecondMessage:

                            FirstBitmap = ImageFileRetriever.ArticBoom_ArmOutPos540x395_ABB_BuB_Middle();
                            break;

                        case MessageToDisplay.ThirdMessage:

                            FirstBitmap = ImageFileRetriever.ArticBoom_ArmOutPos540x395_ABB_BuB_Close();
                            break;

                        case MessageToDisplay.FourthMessage:

                            FirstBitmap = ImageFileRetriever.BoomLengthDetails_BoomPinCenter_540x399();
                            break;
                    }
                    break;

                case PointInSequenceTroubleShootWizard.SecondPart:

                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:

                            FirstBitmap = ImageFileRetriever.ArticBoom_ArmMiddlePos540x395_ABB_BuB();
                            break;

                        case MessageToDisplay.SecondMessage:

                            FirstBitmap = ImageFileRetriever.ArticBoom_ArmMiddlePos540x395_ABB_BuB_Middle();
                            break;

                        case MessageToDisplay.ThirdMessage:

                            FirstBitmap = ImageFileRetriever.ArticBoom_ArmMiddlePos540x395_ABB_BuB_Close();
                            break;

                        case MessageToDisplay.FourthMessage:

                            FirstBitmap = ImageFileRetriever.BoomLengthDetails_BoomPinCenter_540x399();
                            break;
                    }
                    break;

                case PointInSequenceTroubleShootWizard.ThirdPart:

                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:

                            FirstBitmap = ImageFileRetriever.ArticBoom_ArmInPos540x395_ABB_BuB();
                            break;

                        case MessageToDisplay.SecondMessage:

                            FirstBitmap = ImageFileRetriever.ArticBoom_ArmInPos540x395_ABB_BuB_Middle();
                            break;

                        case MessageToDisplay.ThirdMessage:

                            FirstBitmap = ImageFileRetriever.ArticBoom_ArmInPos540x395_ABB_BuB_Close();
                            break;

                        case MessageToDisplay.FourthMessage:

                            FirstBitmap = ImageFileRetriever.BoomLengthDetails_BoomPinCenter_540x399();
                            break;
                    }
                    break;
            }

            // Draws the chosen picture onto the form graphics through the shared bitmap method,
            // then Refresh repaints the picture box so the new page appears.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(FirstBitmap, Graphics_ZalriViaForm);

            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion Draw text functions

        /// <summary>
        /// Sets DPI auto-scaling at 96 dpi and a 638 by 455 client size before the shared window
        /// settings are applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "LiftUntilTwoMeterDetailsForm";
            this.Text = "LiftUntilTwoMeterDetailsForm";
            this.ResumeLayout(false);
        }
    }
}
