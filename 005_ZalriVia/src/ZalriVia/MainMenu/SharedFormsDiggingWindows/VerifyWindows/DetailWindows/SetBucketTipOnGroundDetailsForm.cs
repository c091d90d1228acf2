/*
 * Shows a help window for one step of a verify wizard, with a picture and text for that step. The
 * constructor stores the main menu, the opening form and the step, then
 * AddControlsAndCreateObjects picks the step's texts, builds the buttons, keeps a copy of the
 * form's background and draws the first page. Up and Down move a four-page index with wrap-around,
 * and every move calls DrawText, which restores the background copy, writes the page text and
 * counter and loads the picture for that step and page. Back re-enables the opening form and tears
 * this window down through DisposeAndClose.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.DetailWindows
{
    #region USING DIRECTIVES

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using CalriLio;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Verify;

    #endregion


    internal class SetBucketTipOnGroundDetailsForm : ZalriViaForm
    {
        /// <summary>
        /// The four pages of the window; UpButton_Pressed and DownButton_Pressed step through them
        /// in a closed cycle, so there is no first or last page that stops paging.
        /// </summary>
        private enum MessageToDisplay { FirstMessage, SecondMessage, ThirdMessage, FourthMessage }

        /// <summary>
        /// Page texts, set once in AddControlsAndCreateObjects from the step and read by DrawText
        /// for the current page.
        /// </summary>
        private string sFirstMessage;
        private string sSecondMessage;
        private string sThirdMessage;
        private string sFourthMessage;

        /// <summary>
        /// The form that opened this window; Back sets it enabled again before this window closes.
        /// </summary>
        private ZalriViaForm setBucketTipOnGroundDetailsForm;
        /// <summary>
        /// Current page; starts at FirstMessage and decides which text, counter and picture
        /// DrawText uses.
        /// </summary>
        private MessageToDisplay messageToDisplayEnum;
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Picture for the current step and page; DrawText disposes it and loads a fresh one on
        /// every redraw, and DisposeAndClose releases whichever one is loaded last.
        /// </summary>
        private Bitmap FirstBitmap;
        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// Copy of the form bitmap taken before any page text is drawn, so each redraw starts from
        /// the bare background instead of writing over the previous page's text.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        /// <summary>
        /// Wizard step this window explains; it selects the texts, the pictures and whether paging
        /// is offered.
        /// </summary>
        private PointInSequenceVerifyWizard pointInSequenceEnum;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetBucketTipOnGroundDetailsForm"/> class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form incoming.</param>
        /// <param name="setBucketTipOnGroundIncoming">The set excavator on ground incoming.</param>
        /// <param name="pointInSequenceIncoming">The point in sequence incoming.</param>
        internal SetBucketTipOnGroundDetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm setBucketTipOnGroundIncoming, PointInSequenceVerifyWizard pointInSequenceIncoming)
        {
            this.InitializeComponent();

            // The main menu and the step are stored before the window settings and
            // AddControlsAndCreateObjects run, because both read them through these fields.
            this.mainMenuForm = mainMenuFormIncoming;
            this.setBucketTipOnGroundDetailsForm = setBucketTipOnGroundIncoming;
            this.pointInSequenceEnum = pointInSequenceIncoming;

            // Window settings are applied before AddControlsAndCreateObjects, which later clones
            // Bitmap_ZalriViaForm as the background copy.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>Sets the fonts pens and brushes.</summary>
        private void SetFontsPensAndBrushes()
        {
            // The font is the shared FontClass instance and is not disposed here; the brush is
            // created per window and released in DisposeAndClose.
            this.TextFont = FontClass.Font_Regular_30f;
            this.TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        /// <summary>
        /// Chooses the step's first picture and page texts, resets to page one, creates the
        /// buttons, stores the background copy and draws the first page.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Within each step the same text goes into all four page fields, so paging changes
                // the picture and the page counter but not the text; a step not listed here leaves
                // the bitmap and texts unset.
                switch (this.pointInSequenceEnum)
                {
                    case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
                        {
                            // The first DrawText call below disposes this bitmap and loads the
                            // same picture again for page one, because DrawText maps page one of
                            // each step to the picture chosen here.
                            this.FirstBitmap = PNGImageNamed.VerifyProcedure_1a_540x395();
                            this.sFirstMessage = this.mainMenuForm.allTextStrings.Verify_SetBucketOnGroundAndMarkDetailWindow;
                            this.sSecondMessage = this.mainMenuForm.allTextStrings.Verify_SetBucketOnGroundAndMarkDetailWindow;
                            this.sThirdMessage = this.mainMenuForm.allTextStrings.Verify_SetBucketOnGroundAndMarkDetailWindow;
                            this.sFourthMessage = this.mainMenuForm.allTextStrings.Verify_SetBucketOnGroundAndMarkDetailWindow;

                            break;
                        }

                    case PointInSequenceVerifyWizard.ExtendBucketFully:
                        {
                            this.FirstBitmap = PNGImageNamed.VerifyProcedure_1d_540x395();
                            this.sFirstMessage = this.mainMenuForm.allTextStrings.Verify_ExtendBucketFullyDetailWindow;
                            this.sSecondMessage = this.mainMenuForm.allTextStrings.Verify_ExtendBucketFullyDetailWindow;
                            this.sThirdMessage = this.mainMenuForm.allTextStrings.Verify_ExtendBucketFullyDetailWindow;
                            this.sFourthMessage = this.mainMenuForm.allTextStrings.Verify_ExtendBucketFullyDetailWindow;

                            break;
                        }

                    case PointInSequenceVerifyWizard.TakeBucketFullyIn:
                        {
                            this.FirstBitmap = PNGImageNamed.VerifyProcedure_3c_540x395();
                            this.sFirstMessage = this.mainMenuForm.allTextStrings.Verify_TakeFullyInDetailWindow;
                            this.sSecondMessage = this.mainMenuForm.allTextStrings.Verify_TakeFullyInDetailWindow;
                            this.sThirdMessage = this.mainMenuForm.allTextStrings.Verify_TakeFullyInDetailWindow;
                            this.sFourthMessage = this.mainMenuForm.allTextStrings.Verify_TakeFullyInDetailWindow;

                            break;
                        }
                }

                // DrawText reads this to pick the text, the counter and the picture, so it must be
                // set before the first draw.
                this.messageToDisplayEnum = MessageToDisplay.FirstMessage;

                this.SetFontsPensAndBrushes();
                this.ButtonSettings();
                this.LabelSettings();

                // The copy is taken after the buttons are added but before DrawText writes any
                // text, so it holds the background without page text.
                this.ConstantBackGroundToDrawOn = (Bitmap)this.Bitmap_ZalriViaForm.Clone();
                this.DrawText();
            }
            catch (OutOfMemoryException oexc)
            {
                // When memory runs out the user is shown the memory in use, a full collection and
                // a finalizer run are forced, and the whole setup runs again from the step switch
                // onwards.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();

                oexc.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Back, Up and Down come from the shared button factory and are wired to this window's
        /// handlers; Up and Down are brought to the front of the z-order.
        /// </summary>
        private void ButtonSettings()
        {
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;

            this.UpButton = this.mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
            this.UpButton.Pressed += this.UpButton_Pressed;
            this.UpButton.BringToFront();

            this.DownButton = this.mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
            this.DownButton.Pressed += this.DownButton_Pressed;
            this.DownButton.BringToFront();

            // This step has one page: with the paging buttons hidden the index stays at
            // FirstMessage, and DrawText also leaves out the page counter for it.
            if (this.pointInSequenceEnum == PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark)
            {
                this.UpButton.Visible = false;
                this.DownButton.Visible = false;
            }
        }

        /// <summary>
        /// Releases the buttons, the picture box, the current picture, the brush and the background
        /// copy, removes the button handlers and finally closes the window through
        /// UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.UpButton != null)
            {
                this.UpButton.Dispose();
            }

            if (this.DownButton != null)
            {
                this.DownButton.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.FirstBitmap != null)
            {
                this.FirstBitmap.Dispose();
            }

            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
            }
            if (this.ConstantBackGroundToDrawOn != null)
            {
                this.ConstantBackGroundToDrawOn.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.UpButton != null)
            {
                this.UpButton.Pressed -= this.UpButton_Pressed;
            }
            if (this.DownButton != null)
            {
                this.DownButton.Pressed -= this.DownButton_Pressed;
            }
            if (this.UpButton != null)
            {
                this.UpButton.Dispose();
            }
            if (this.DownButton != null)
            {
                this.DownButton.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.FirstBitmap != null)
            {
                this.FirstBitmap.Dispose();
            }

            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
            }
            if (this.ConstantBackGroundToDrawOn != null)
            {
                this.ConstantBackGroundToDrawOn.Dispose();
            }

            // Runs last, after the window's own drawing resources and buttons have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// This window is disabled first so it takes no more input while closing, then the opening
        /// form is enabled again and this one is torn down.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.setBucketTipOnGroundDetailsForm.Enabled = true;
            this.DisposeAndClose();
        }

        /// <summary>
        /// Moves one page back with wrap-around: from SecondMessage one press gives FirstMessage
        /// and a second press gives FourthMessage; the page is then redrawn.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FourthMessage;
                    break;
                case MessageToDisplay.SecondMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
                case MessageToDisplay.ThirdMessage:
                    this.messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;
                case MessageToDisplay.FourthMessage:
                    this.messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;
            }

            this.DrawText();
        }

        /// <summary>
        /// Moves one page forward, FourthMessage wrapping to FirstMessage; four presses from any
        /// page bring it back to the same page.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    this.messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;
                case MessageToDisplay.SecondMessage:
                    this.messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;
                case MessageToDisplay.ThirdMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FourthMessage;
                    break;
                case MessageToDisplay.FourthMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
            }

            this.DrawText();
        }

        private void LabelSettings()
        {
        }

        /// <summary>
        /// Rebuilds the whole image for the current page: background copy, page text at the side
        /// distance from graphicParameters, an "n/4" counter for pageable steps, then the picture
        /// for step and page, and finally a refresh of the picture box.
        /// </summary>
        private void DrawText()
        {
            // The clear and the background copy remove the previous page's text before the new
            // page is written.
            this.Graphics_ZalriViaForm.Clear(Color.Green);
            this.Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);

            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.sFirstMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                        // Only pageable steps get a counter; after one Down press from page one it
                        // reads 2/4.
                        if (this.pointInSequenceEnum != PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark)
                        {
                            this.Graphics_ZalriViaForm.DrawString("1/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);
                        }
                        break;
                    }

                case MessageToDisplay.SecondMessage:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.sSecondMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                        if (this.pointInSequenceEnum != PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark)
                        {
                            this.Graphics_ZalriViaForm.DrawString("2/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);
                        }
                        break;
                    }

                case MessageToDisplay.ThirdMessage:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.sThirdMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                        if (this.pointInSequenceEnum != PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark)
                        {
                            this.Graphics_ZalriViaForm.DrawString("3/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);
                        }
                        break;
                    }

                case MessageToDisplay.FourthMessage:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.sFourthMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                        if (this.pointInSequenceEnum != PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark)
                        {
                            this.Graphics_ZalriViaForm.DrawString("4/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);
                        }
                        break;
                    }
            }

            // A new bitmap is loaded on every page change; the previous one is released first.
            if (this.FirstBitmap != null)
            {
                this.FirstBitmap.Dispose();
            }
            // PlaceBucketOnGroundAndMark always uses one picture, while the other two steps load
            // one picture per page; for example ExtendBucketFully on ThirdMessage loads
            // VerifyProcedure_2b_540x395 and TakeBucketFullyIn on SecondMessage loads
            // VerifyProcedure_4a_540x395.
            switch (this.pointInSequenceEnum)
            {
                case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
                    {
                        this.FirstBitmap = PNGImageNamed.VerifyProcedure_1a_540x395();
                        break;
                    }

                case PointInSequenceVerifyWizard.ExtendBucketFully:
                    {
                        switch (this.messageToDisplayEnum)
                        {
                            case MessageToDisplay.FirstMessage:
                                {
                                    this.FirstBitmap = PNGImageNamed.VerifyProcedure_1d_540x395();
                                    break;
                                }

                            case MessageToDisplay.SecondMessage:
                                {
                                    this.FirstBitmap = PNGImageNamed.VerifyProcedure_2a_540x395();
                                    break;
                                }

                            case MessageToDisplay.ThirdMessage:
                                {
                                    this.FirstBitmap = PNGImageNamed.VerifyProcedure_2b_540x395();
                                    break;
                                }

                            case MessageToDisplay.FourthMessage:
                                {
                                    this.FirstBitmap = PNGImageNamed.VerifyProcedure_2c_540x395();
                                    break;
                                }
                        }

                        break;
                    }

                case PointInSequenceVerifyWizard.TakeBucketFullyIn:
                    {
                        switch (this.messageToDisplayEnum)
                        {
                            case MessageToDisplay.FirstMessage:
                                {
                                    this.FirstBitmap = PNGImageNamed.VerifyProcedure_3c_540x395();
                                    break;
                                }

                            case MessageToDisplay.SecondMessage:
                                {
                                    this.FirstBitmap = PNGImageNamed.VerifyProcedure_4a_540x395();
                                    break;
                                }

                            case MessageToDisplay.ThirdMessage:
                                {
                                    this.FirstBitmap = PNGImageNamed.VerifyProcedure_4b_540x395();
                                    break;
                                }

                            case MessageToDisplay.FourthMessage:
                                {
                                    this.FirstBitmap = PNGImageNamed.VerifyProcedure_4c_540x395();
                                    break;
                                }
                        }

                        break;
                    }
            }

            // The picture is drawn after the text on the same Graphics, so where the two overlap
            // the picture covers the text; Refresh then repaints the picture box so the new image
            // appears.
            this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(this.FirstBitmap, this.Graphics_ZalriViaForm);
            this.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the buttons, bitmaps and brush are
            // released by DisposeAndClose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SetBucketTipOnGroundDetailsForm";
            this.Text = "SetBucketTipOnGroundDetailsForm";
            this.ResumeLayout(false);
        }
    }
}
