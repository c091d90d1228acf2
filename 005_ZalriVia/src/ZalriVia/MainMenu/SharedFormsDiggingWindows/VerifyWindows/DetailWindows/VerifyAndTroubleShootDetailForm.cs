/*
 * Shows a help window with up to three pages (verification, troubleshooting and the verification
 * sequence), drawing all text and pictures directly onto the form's bitmap instead of using label
 * controls. The Up and Down buttons move a MessageToDisplay state between the pages. When the
 * static flag MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket is set, the
 * troubleshooting page is skipped and the pages are numbered 1/2 and 2/2. On the sequence page a
 * one-second timer calls DrawText on each tick, and each call steps a counter through a fixed list
 * of pictures so the procedure plays as an animation. The bDrawing flag marks a redraw in
 * progress; the timer tick and the Back handler check it before drawing or closing. Back
 * re-enables and activates the MainVerificationWindow that opened this form and then disposes this
 * one.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.MainMenu;

#endregion

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.DetailWindows
{
    internal class VerifyAndTroubleShootDetailForm : GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Class variables
        
        /// <summary>
        /// Index of the next animation frame, kept between ticks; DrawText wraps it to 0 once it
        /// reaches iNumberOfPictures, loads the frame for that index and then increments it.
        /// </summary>
        private Int32 iNumberOfDifferentPicturesToDraw;
        private Int32 iNumberOfPictures = 25;    // Here you write hom many pictures you are going to use for the sequence.
        
        /// <summary>
        /// True while DrawText is painting; the timer tick skips its redraw while it is set, and
        /// the Back handler waits for it to clear before closing.
        /// </summary>
        private bool bDrawing;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread; it is enabled only while the third
        /// page is shown.
        /// </summary>
        private System.Windows.Forms.Timer windowsFormsTimer;
        /// <summary>
        /// The window that opened this one; Back re-enables and activates it.
        /// </summary>
        private MainVerificationWindow mainVerificationWindow;

        private enum MessageToDisplay { FirstMessage, SecondMessage, ThirdMessage };
        /// <summary>
        /// Current page; it starts at FirstMessage and is changed only by the Up and Down handlers.
        /// </summary>
        private MessageToDisplay messageToDisplayEnum;

        private GraphicClasses.PictureBoxButton UpButton;
        private GraphicClasses.PictureBoxButton DownButton;
        private GraphicClasses.PictureBoxButton BackButton;

        /// <summary>
        /// Picture shown in the detail area; DrawText replaces it with each animation frame and
        /// disposes the frame it replaced.
        /// </summary>
        private Bitmap VerificationBitmap;

        private String sFirstMessage;
        private String sSecondMessage;
        private String sThirdMessage;

        private Font TextFont;
        private Brush TextBrush;

        /// <summary>
        /// Copy of the form's bitmap, drawn first on every redraw so each page starts from the same
        /// background.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        /// <summary>
        /// Area for the explanation text; its X also places each page's heading, which is drawn at
        /// y 40.
        /// </summary>
        private RectangleF TextBodyRectangle;

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VerifyAndTroubleShootDetailForm";
            this.Text = "VerifyAndTroubleShootDetailForm";
            this.ResumeLayout(false);

        }

        #endregion

        #region Constructors

        internal VerifyAndTroubleShootDetailForm(MainMenuForm mainMenuFormIncoming, MainVerificationWindow  mainVerificationWindowIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            mainVerificationWindow = mainVerificationWindowIncoming;
            // Standard window settings are applied here, before AddControlsAndCreateObjects draws
            // on the form's graphics and clones its bitmap.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }
        #endregion

        #region Methods

        private void SetFontsPensAndBrushes()
        {
            // TextBrush is the one brush kept in a field and disposed in DisposeAndClose; the
            // page-number and mode-line brushes in DrawText are created on each call.
            TextFont = FontClass.Font_Regular_30f;
            TextBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);            
        }

        #region AddControlsAndCreateObjects
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                SetFontsPensAndBrushes();
                // Loaded up front because DrawText draws VerificationBitmap on every page, not
                // only on the sequence page; the first page therefore shows this frame.
                VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();
                
                // Starts 15 across and 90 down in base coordinates, 500 wide, with the screen
                // height as its height, and is then scaled to the screen.
                TextBodyRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(15, 90, 500, mainMenuForm.ComputerScreenResolution.Height));
                sFirstMessage = mainMenuForm.allTextStrings.Verify_Verify;
                sSecondMessage = mainMenuForm.allTextStrings.Troubleshoot_Troubleshoot;
                sThirdMessage = mainMenuForm.allTextStrings.Verify_VerifySequence;

                messageToDisplayEnum = MessageToDisplay.FirstMessage;
                ButtonSettings();
                // Cloned after the buttons are set up and before any page text is drawn, so the
                // copy holds the background without text and DrawText can restore it on each
                // redraw.
                ConstantBackGroundToDrawOn = (Bitmap) Bitmap_ZalriViaForm.Clone();

                // Ticks once per second but stays off until the sequence page is selected.
                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                windowsFormsTimer.Interval = 1000;
                windowsFormsTimer.Enabled = false;

                // Paints the first page at once; no timer is needed for it.
                DrawText();
            }

            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException the handler shows memory use, forces a collection and
                // then calls this method again, which repeats the whole setup from the start as a
                // nested call.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }
        #endregion
        
            #region ButtonSettings
        
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            // Up and Down are brought to the front so they sit above the form's other controls.
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
        }
            #endregion

        #region DisposeAndClose
        
        /// <summary>
        /// Disposes the buttons, picture box, bitmaps and brush after null checks, and detaches the
        /// timer and button handlers, before CloseAndDispose closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }    
            if (PictureBox_ZalriViaForm != null) {PictureBox_ZalriViaForm.Dispose(); }
            
            if (BackButton != null) { BackButton.Dispose(); }       
            
            if (VerificationBitmap != null) { VerificationBitmap.Dispose(); }
        
            if (TextBrush != null) { TextBrush.Dispose(); }
            
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

            if (windowsFormsTimer != null) { windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick); }        

            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (UpButton != null) { UpButton.Pressed -= new EventHandler(UpButton_Pressed); }
            if (DownButton != null) { DownButton.Pressed -= new EventHandler(DownButton_Pressed); }

            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (BackButton != null) { BackButton.Dispose(); }

            if (VerificationBitmap != null) { VerificationBitmap.Dispose(); }

            if (TextBrush != null) { TextBrush.Dispose(); }

            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Eventhandlers

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form and the timer are disabled first, so no new press or tick starts another
            // redraw while the window closes.
            this.Enabled = false;
            windowsFormsTimer.Enabled = false;
            // Waits for bDrawing to be false before the calling window is activated and this one's
            // bitmaps are disposed.
            while (bDrawing)
            { }// Waiting

            // The calling window is re-enabled and activated before this one is disposed.
            mainVerificationWindow.Enabled = true;
            mainVerificationWindow.Activate();
            DisposeAndClose();
        }

        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // With the flag set, Up toggles between the first and third pages; without it, Up
            // steps backwards through first, third, second, first. Moving to the third page only
            // enables the timer, so its first frame appears on the next tick about a second later;
            // moving to any other page stops the timer and redraws at once.
            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
            {
                switch (messageToDisplayEnum)
                {
                    case MessageToDisplay.FirstMessage:
                        messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                        windowsFormsTimer.Enabled = true;
                        break;

                    // No transition here leads to the second page while the flag is set; if the
                    // state is still SecondMessage, the press changes nothing.
                    case MessageToDisplay.SecondMessage:
                        break;

                    case MessageToDisplay.ThirdMessage:
                        messageToDisplayEnum = MessageToDisplay.FirstMessage;
                        windowsFormsTimer.Enabled = false;
                        DrawText();
                        break;
                }
            }
            else
            {
                switch (messageToDisplayEnum)
                {
                    case MessageToDisplay.FirstMessage:
                        messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                        windowsFormsTimer.Enabled = true;
                        break;

                    case MessageToDisplay.SecondMessage:
                        messageToDisplayEnum = MessageToDisplay.FirstMessage;
                        windowsFormsTimer.Enabled = false;
                        DrawText();
                        break;

                    case MessageToDisplay.ThirdMessage:
                        messageToDisplayEnum = MessageToDisplay.SecondMessage;
                        windowsFormsTimer.Enabled = false;
                        DrawText();
                        break;
                }
            }
        }

        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // With the flag set, Down behaves like Up and toggles between the first and third
            // pages; without it, Down steps forward through first, second, third, first.
            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
            {
                switch (messageToDisplayEnum)
                {
                    case MessageToDisplay.FirstMessage:
                        messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                        windowsFormsTimer.Enabled = true;
                        break;

                    case MessageToDisplay.SecondMessage:

                        break;

                    case MessageToDisplay.ThirdMessage:
                        messageToDisplayEnum = MessageToDisplay.FirstMessage;
                        windowsFormsTimer.Enabled = false;
                        DrawText();
                        break;
                }
            }
            else
            {
                switch (messageToDisplayEnum)
                {
                    case MessageToDisplay.FirstMessage:
                        messageToDisplayEnum = MessageToDisplay.SecondMessage;
                        windowsFormsTimer.Enabled = false;
                        DrawText();
                        break;

                    case MessageToDisplay.SecondMessage:
                        messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                        // As with Up, the sequence page is not drawn here; the first tick of the
                        // timer draws it.
                        windowsFormsTimer.Enabled = true;
                        break;

                    case MessageToDisplay.ThirdMessage:
                        messageToDisplayEnum = MessageToDisplay.FirstMessage;
                        windowsFormsTimer.Enabled = false;
                        DrawText();
                        break;
                }
            }
        }
        #endregion

        private void LabelSettings()
        {
        }

        /// <summary>
        /// Repaints the whole page in order: the saved background, the machine mode line, the
        /// heading, page number and body for the current page, and finally the detail picture.
        /// PictureBox_ZalriViaForm.Refresh then makes the change visible. On the third page each
        /// call also moves the animation on by one frame, so every timer tick shows the next
        /// picture.
        /// </summary>
        private void DrawText()
        {
            bDrawing = true;
            // The green fill is covered by the full background image drawn next.
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);
            // The mode line is placed relative to the form's Location, offset by the tracking
            // label distances from side and top.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    Graphics_ZalriViaForm.DrawString(sFirstMessage, TextFont, TextBrush, TextBodyRectangle.X, 40);
                    // The page number is drawn at 580, 30: 1/2 when the second page is skipped,
                    // 1/3 otherwise.
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        Graphics_ZalriViaForm.DrawString("1/2", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    }
                    else
                    {
                        Graphics_ZalriViaForm.DrawString("1/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    }
                    
                    // Drawing into TextBodyRectangle lets the explanation wrap within its 500-wide
                    // area.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Verify_ExplainVerify, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), TextBrush, TextBodyRectangle);
                    break;
                case MessageToDisplay.SecondMessage:
                    Graphics_ZalriViaForm.DrawString(sSecondMessage, TextFont, TextBrush, TextBodyRectangle.X, 40);
                    // The second page is only reached when the flag is clear, so its number is
                    // always out of three.
                    Graphics_ZalriViaForm.DrawString("2/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Verify_ExplainTroubleShoot, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), TextBrush, TextBodyRectangle);
                    break;
                case MessageToDisplay.ThirdMessage:
                    Graphics_ZalriViaForm.DrawString(sThirdMessage, TextFont, TextBrush, TextBodyRectangle.X, 40);
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        Graphics_ZalriViaForm.DrawString("2/2", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    }
                    else
                    {
                        Graphics_ZalriViaForm.DrawString("3/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    }
                    // Between  "if (iNumberOfDifferentPicturesToDraw >= iNumberOfPictures)" and the end of this case there must exist as many 
                    // cases as there are "iNumberOfPictures"    

                    if (iNumberOfDifferentPicturesToDraw >= iNumberOfPictures)
                    {
                        // Example: after case 24 loads its frame the counter is 25, equal to
                        // iNumberOfPictures, so the next call resets it to 0 and loads the first
                        // frame again; at one tick per second the animation loops about every 25
                        // seconds.
                        iNumberOfDifferentPicturesToDraw = 0;
                    }
                    
                    // The old frame is kept so it can be released once the new one is loaded.
                    Bitmap previousVerificationBitmap = VerificationBitmap;
                    switch (iNumberOfDifferentPicturesToDraw)
                    {
                        // Each case loads one frame and advances the counter, so successive calls
                        // walk through the frames in order.
                        case 0:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 1:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1b_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 2:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1c_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 3:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1d_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 4:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1d_MeasuringHeight_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 5:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_2a_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 6:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_2b_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 7:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_2c_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 8:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_3a_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 9:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_3b_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 10:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_3c_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 11:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_3c_MeasuringHeight_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 12:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_4a_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 13:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_4b_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 14:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_4c_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 15:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_5a_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 16:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_5b_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 17:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_5c_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 18:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_5d_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 19:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_5e_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 20:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_5f_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        // Cases 21 to 24 load the same picture, so that frame stays on screen for
                        // four ticks.
                        case 21:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_5f_MeasuringHeight_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 22:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_5f_MeasuringHeight_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 23:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_5f_MeasuringHeight_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 24:
                            VerificationBitmap = CalriLio.PNGImageNamed.VerifyProcedure_5f_MeasuringHeight_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                    }
                    // Disposed only when it is a different object from the new frame, so the
                    // picture about to be drawn is never released.
                    if (previousVerificationBitmap != null && previousVerificationBitmap != VerificationBitmap)
                    {
                        previousVerificationBitmap.Dispose();
                    }

                    break;
            }
        // Drawn on every page, so the first and second pages show whatever frame
        // VerificationBitmap last held, such as the last sequence frame after the user leaves the
        // third page.
        mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(VerificationBitmap, Graphics_ZalriViaForm);
  
        PictureBox_ZalriViaForm.Refresh();
        // Cleared only after the refresh, so the tick and Back handlers see a draw as finished
        // only once it is on screen.
        bDrawing = false;
        }

        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // The tick sets bDrawing itself before calling DrawText and skips its redraw while
            // another one is running.
            if (!bDrawing)
            {
                bDrawing = true;
                DrawText();
            }
        }

        #endregion
    }
}
