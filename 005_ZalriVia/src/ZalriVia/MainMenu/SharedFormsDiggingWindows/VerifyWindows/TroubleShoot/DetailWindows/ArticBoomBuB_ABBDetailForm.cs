/*
 * Shows a troubleshooting detail window for one of three arm positions, chosen by the sequence
 * point passed in. Each position has four pages of text and pictures, and the up and down buttons
 * step through them in a loop. The constructor stores the calling test form and the sequence
 * point, applies the standard window settings, and then runs AddControlsAndCreateObjects. That
 * method loads the strings, creates the buttons, snapshots the form bitmap as a clean background
 * and draws page one. DrawText repaints from that snapshot on every page change and loads the
 * picture that matches the current page and sequence point. The back button re-enables the calling
 * test form and tears this window down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalriLio;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.DetailWindows
{
    //############################################

    internal class ArticBoomBuB_ABBDetailForm : ZalriViaForm
    {
        /// <summary>
        /// Page indices 0 to 3, drawn as the "1/4" to "4/4" indicator; Up and Down cycle through
        /// them.
        /// </summary>
        enum MessageToDisplay
        {
            FirstMessage = 0,
            SecondMessage = 1,
            ThirdMessage = 2,
            FourthMessage = 3
        }

        /// <summary>
        /// The calling test wizard form; BackButton_Pressed sets it back to Enabled before this
        /// window closes.
        /// </summary>
        ArticBoom_BB_ABB_TestWizard.MoveExcavatorArticBoom_BB_ABB_TestForm moveExcavatorArticBoom_BB_ABB_TestForm;

        /// <summary>
        /// The current page; it selects both the text and the picture that DrawText draws.
        /// </summary>
        MessageToDisplay messageToDisplayEnum;

        PictureBoxButton UpButton;
        PictureBoxButton DownButton;
        PictureBoxButton BackButton;

        /// <summary>
        /// Holds only the picture for the current page; DrawText disposes and reloads it on every
        /// repaint.
        /// </summary>
        Bitmap FirstBitmap;

        string sFirstMessage;
        string sSecondMessage;
        string sThirdMessage;
        string sFourthMessage;

        Font TextFont;
        Brush TextBrush;

        /// <summary>
        /// A copy of the form bitmap taken before any text is drawn, so each repaint starts from an
        /// unmarked surface instead of drawing over the previous page.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Selects which arm-position picture set and text are used: FirstPart, SecondPart or
        /// ThirdPart.
        /// </summary>
        PointInSequenceTroubleShootWizard pointInSequenceEnum;

        private IContainer components;

        //------------------------------------------------

        internal ArticBoomBuB_ABBDetailForm(MainMenuForm mainMenuFormIncoming,
            ArticBoom_BB_ABB_TestWizard.MoveExcavatorArticBoom_BB_ABB_TestForm
            moveExcavatorArticBoom_BB_ABB_TestFormIncoming,
            PointInSequenceTroubleShootWizard pointInSequenceIncoming)
        {
            // Runs first, so the base size (638x455 client area) and DPI scaling are in place
            // before the window settings and controls are applied.
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            moveExcavatorArticBoom_BB_ABB_TestForm = moveExcavatorArticBoom_BB_ABB_TestFormIncoming;
            pointInSequenceEnum = pointInSequenceIncoming;

            // Called after mainMenuForm is assigned, because the call is made through it.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }
        //-----------------------------------------------------
        
        private void SetFontsPensAndBrushes()
        {
            // Reuses a shared font, while the brush is created here and released in
            // DisposeAndClose.
            TextFont = FontClass.Font_Regular_30f; ;
            TextBrush = new SolidBrush(NewGraphicClasses.ColorDP.ZalriViaWhite);
        }
        //-----------------------------------------------------

        internal override void AddControlsAndCreateObjects()
        {
            try 
            {

                // Picks the initial picture and the page strings for the arm position; a sequence
                // point outside these three cases leaves them unset.
                switch (pointInSequenceEnum)
                {
                    case PointInSequenceTroubleShootWizard.FirstPart:
                        FirstBitmap = PNGImageNamed.ArticBoom_ArmOutPos540x395_ABB_BuB();

                        sFirstMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmOut;
                        sSecondMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmOut;
                        sThirdMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmOut;
                        sFourthMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmOut;


                        break;
                    case PointInSequenceTroubleShootWizard.SecondPart:
                        FirstBitmap = PNGImageNamed.ArticBoom_ArmMiddlePos540x395_ABB_BuB();

                        sFirstMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmMiddle;
                        sSecondMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmMiddle;
                        sThirdMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmMiddle;
                        sFourthMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmMiddle;

                        break;
                    case PointInSequenceTroubleShootWizard.ThirdPart:
                        FirstBitmap = PNGImageNamed.ArticBoom_ArmInPos540x395_ABB_BuB();

                        sFirstMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmIn;
                        sSecondMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmIn;
                        sThirdMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmIn;
                        sFourthMessage = mainMenuForm.allTextStrings.TroubleShoot_ArmIn;

                        break;
                }

                // Always opens on page one, whichever arm position was chosen.
                messageToDisplayEnum = MessageToDisplay.FirstMessage;

                SetFontsPensAndBrushes();

                // Buttons are created before the background snapshot below is cloned.
                ButtonSettings();
                LabelSettings();

                // Must come before DrawText, which draws this clone first; cloning after DrawText
                // would bake page-one text into every later page.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                DrawText();
            }

            catch (OutOfMemoryException oOOException)
            {

                // On OutOfMemoryException, shows two message boxes, forces a full collection,
                // waits for finalizers and then reruns the whole setup method from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart " +
                    "AddControlsAndCreateObjects().");
                // Reports the managed heap size before collection; passing false means
                // GetTotalMemory does not force a collection itself.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                oOOException.ToString();
                // The retry repeats every step, including the button creation and event
                // subscription that ran before the exception was thrown.
                AddControlsAndCreateObjects();
            }

        }
        //--------------------
        
        private void ButtonSettings()
        {
            // Each button comes from a shared helper that takes the main menu and this form; its
            // Pressed event is wired here and unwired in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            // Brought to the front so the up and down buttons are not hidden by other controls on
            // the form.
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();

        }
        //----------------

        internal override void DisposeAndClose()
        {
            // Releases the buttons, the picture box, the current picture, the text brush and the
            // background snapshot; each is null-checked, since setup may not have reached it.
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

            if (FirstBitmap != null)
            {
                FirstBitmap.Dispose();
            }

            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }

            // The Pressed handlers are detached only after the disposal calls above.
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (UpButton != null)
            {
                UpButton.Pressed -= UpButton_Pressed;
            }

            if (DownButton != null)
            {
                DownButton.Pressed -= DownButton_Pressed;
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

            if (FirstBitmap != null)
            {
                FirstBitmap.Dispose();
            }

            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }

            // The shared helper closes and disposes the form itself once its own resources are
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        } 
        //-----------------------------------------------------

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disables this window and re-enables the calling test form before teardown, handing
            // input back to that form.
            Enabled = false;
            moveExcavatorArticBoom_BB_ABB_TestForm.Enabled = true;

            DisposeAndClose();
        }
        //-----------------------------------------------------

        void UpButton_Pressed(object sender, EventArgs e)
        {
            // Up steps backward and wraps: page 3 goes to page 2, and page 1 goes to page 4.
            switch (messageToDisplayEnum) {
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
        //-----------------------------------------------------

        void DownButton_Pressed(object sender, EventArgs e)
        {
            // Down steps forward and wraps: page 2 goes to page 3, and page 4 goes back to page 1.
            switch (messageToDisplayEnum) {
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
        //-----------------------------------------------------                

        private void LabelSettings()
        {
           
        }
        //-----------------------------------------------------            

        private void DrawText()
        {
            // The surface is cleared and then covered with the clean snapshot at 0,0, which wipes
            // the previous page's text and picture before anything new is drawn.
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            switch (messageToDisplayEnum) {
                case MessageToDisplay.FirstMessage:
                    // Each page's message starts at the shared side margin from graphicParameters
                    // and 40 pixels down; the page indicator sits at a fixed 580,30.
                    Graphics_ZalriViaForm.DrawString(sFirstMessage,
                       TextFont,
                       TextBrush,
                       mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

                    // The indicator uses a 16-point font scaled to the screen and a new brush in
                    // the tracking label colour, created on each repaint.
                    Graphics_ZalriViaForm.DrawString("1/4",
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    break;

                case MessageToDisplay.SecondMessage:
                    Graphics_ZalriViaForm.DrawString(sSecondMessage,
                       TextFont,
                       TextBrush,
                       mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

                    Graphics_ZalriViaForm.DrawString("2/4",
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
                    
                    break;

                case MessageToDisplay.ThirdMessage:
                    Graphics_ZalriViaForm.DrawString(sThirdMessage,
                       TextFont,
                       TextBrush,
                       mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

                    Graphics_ZalriViaForm.DrawString("3/4",
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);

                    break;

                case MessageToDisplay.FourthMessage:
                    Graphics_ZalriViaForm.DrawString(sFourthMessage,
                       TextFont,
                       TextBrush,
                       mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

                    Graphics_ZalriViaForm.DrawString("4/4",
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);

                    break;
            }

            // The previous picture is released before the next one loads, so only one picture is
            // held at a time; the picture loaded during setup is released here on the first
            // repaint without being drawn.
            if (FirstBitmap != null) { FirstBitmap.Dispose(); FirstBitmap = null; }

            // The outer switch picks the arm position and the inner switch picks the page; pages 1
            // to 3 show that position's overview, middle and close views.
            switch (pointInSequenceEnum) {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    switch (messageToDisplayEnum) {
	                    case MessageToDisplay.FirstMessage:
                            FirstBitmap = PNGImageNamed.ArticBoom_ArmOutPos540x395_ABB_BuB();
                		    break;

	                    case MessageToDisplay.SecondMessage:
                            FirstBitmap = PNGImageNamed.ArticBoom_ArmOutPos540x395_ABB_BuB_Middle();
                		    break;

	                    case MessageToDisplay.ThirdMessage:
                            FirstBitmap = PNGImageNamed.ArticBoom_ArmOutPos540x395_ABB_BuB_Close();
                		    break;

	                    case MessageToDisplay.FourthMessage:
		                    // Page four shows the same pin-centre picture for all three arm
		                    // positions.
		                    FirstBitmap = PNGImageNamed.BoomLengthDetails_BoomPinCenter_540x399();
                		    break;
	                }
                    break;

                case PointInSequenceTroubleShootWizard.SecondPart:
                    switch (messageToDisplayEnum) {
	                    case MessageToDisplay.FirstMessage:
                            FirstBitmap = PNGImageNamed.ArticBoom_ArmMiddlePos540x395_ABB_BuB();
                		    break;

	                    case MessageToDisplay.SecondMessage:
                            FirstBitmap = PNGImageNamed.ArticBoom_ArmMiddlePos540x395_ABB_BuB_Middle();
                		    break;

	                    case MessageToDisplay.ThirdMessage:
                            FirstBitmap = PNGImageNamed.ArticBoom_ArmMiddlePos540x395_ABB_BuB_Close();
                		    break;

	                    case MessageToDisplay.FourthMessage:
		                    FirstBitmap = PNGImageNamed.BoomLengthDetails_BoomPinCenter_540x399();
                		    break;
	                }
                    break;

                case PointInSequenceTroubleShootWizard.ThirdPart:
                    switch (messageToDisplayEnum) {
	                    case MessageToDisplay.FirstMessage:
                            FirstBitmap = PNGImageNamed.ArticBoom_ArmInPos540x395_ABB_BuB();
                		    break;

	                    case MessageToDisplay.SecondMessage:
		                    FirstBitmap = PNGImageNamed.ArticBoom_ArmInPos540x395_ABB_BuB_Middle();
                		    break;

	                    case MessageToDisplay.ThirdMessage:
		                    FirstBitmap = PNGImageNamed.ArticBoom_ArmInPos540x395_ABB_BuB_Close();
                		    break;

	                    case MessageToDisplay.FourthMessage:
		                    FirstBitmap = PNGImageNamed.BoomLengthDetails_BoomPinCenter_540x399();
                		    break;
                    }

                    break;
            }

            // The picture is drawn after the text onto the same Graphics, leaving the placement to
            // the shared helper.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(FirstBitmap,
                Graphics_ZalriViaForm);

            // Refresh makes the picture box show the newly drawn frame at once.
            PictureBox_ZalriViaForm.Refresh();
        }
        //-----------------------------------------------------        

        protected override void Dispose(bool disposing)
        {
            // The standard designer dispose pattern; components is released only during explicit
            // disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //-----------------------------------------------------        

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
        //-----------------------------------------------------        
    }

    //############################################
}
