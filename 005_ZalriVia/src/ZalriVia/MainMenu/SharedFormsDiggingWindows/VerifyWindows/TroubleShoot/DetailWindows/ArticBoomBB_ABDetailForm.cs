/*
 * Shows one step of a troubleshooting wizard as a detail window that pages through four screens of
 * text and picture for one of three boom positions. The constructor stores the main menu, the
 * parent form and the wizard part. AddControlsAndCreateObjects then picks that part's text,
 * creates the buttons, copies the form's bitmap as a clean background and draws the first screen.
 * Up and Down move a wrapping index over the four screens and call DrawText. DrawText repaints the
 * whole surface from that copy, adds the message and an "n/4" counter, then swaps in the picture
 * for the current part and screen. Back re-enables the parent form and tears this window down
 * through DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.DetailWindows
{
    /// <summary>
    /// All drawing goes onto the inherited Bitmap_ZalriViaForm through Graphics_ZalriViaForm and is
    /// shown by PictureBox_ZalriViaForm. No child labels carry the text.
    /// </summary>
    internal class ArticBoomBB_ABDetailForm : ZalriVia.GraphicClasses.ZalriViaForm
    {

        #region Members

        private System.ComponentModel.IContainer components;
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// Picture for the screen now shown. DrawText disposes and reloads it on every repaint, so
        /// after each DrawText it matches the current part and message.
        /// </summary>
        private Bitmap FirstBitmap;

        /// <summary>
        /// Texts for the four screens. Within each part all four are set from one and the same
        /// string, so the screens differ only in their counter and picture.
        /// </summary>
        private String sFirstMessage;
        private String sSecondMessage;
        private String sThirdMessage;
        private String sFourthMessage;

        private Font TextFont;
        private Brush TextBrush;

        /// <summary>
        /// Copy of the form's bitmap taken before any text is drawn. Every DrawText paints it back
        /// first, which erases the previous message and counter instead of drawing over them.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Set in the out-of-memory handler before the rerun. A second out-of-memory exception
        /// while it is true is rethrown rather than starting another rerun.
        /// </summary>
        private bool bRetriedAfterOutOfMemory;

        #endregion  //Members

        #region Inner Enums

        /// <summary>
        /// Index of the screen shown. Values 0 to 3 appear on screen as the counters 1/4 to 4/4.
        /// </summary>
        private enum MessageToDisplay
        {
            FirstMessage = 0,
            SecondMessage = 1,
            ThirdMessage = 2,
            FourthMessage = 3
        }

        #endregion

        /// <summary>
        /// Wizard part this window was opened for. It is set once in the constructor and picks both
        /// the texts and the pictures.
        /// </summary>
        PointInSequenceTroubleShootWizard pointInSequenceEnum;

        /// <summary>
        /// Parent window whose Enabled is set back to true when Back is pressed.
        /// </summary>
        ZalriViaForm zalriViaForm;
        MessageToDisplay messageToDisplayEnum;

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not from a finalizer, and before
            // the base form releases itself.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI-based scaling at 96 dpi and a 638 by 455 client area. The constructor runs it
        /// before anything else is set up.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LiftUntilTwoMeterDetailsForm";
            this.Text = "LiftUntilTwoMeterDetailsForm";
            this.ResumeLayout(false);

        }

        #region Constructors

        internal ArticBoomBB_ABDetailForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, PointInSequenceTroubleShootWizard pointInSequenceIncoming)
            : base()
        {

            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.zalriViaForm = zalriViaFormIncoming;
            this.pointInSequenceEnum = pointInSequenceIncoming;
  
            // Applies the shared window settings before AddControlsAndCreateObjects creates
            // buttons and draws onto the form.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        #endregion

        private void SetFontsPensAndBrushes()
        {
            // Only the brush is created here with new, and only the brush is disposed in
            // ReleaseCreatedObjects. The font is used as FontClass returns it.
            this.TextFont = FontClass.Font_Regular_30f;
            this.TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        #region ButtonsAndBasicForm

        internal override void AddControlsAndCreateObjects()
        {

            try
            {

                #region SetTextStrings

                // Selects the starting picture and the text for the part. If the enum holds none
                // of these three values, the four strings and FirstBitmap are left as they were.
                switch (this.pointInSequenceEnum)
                {
                    case PointInSequenceTroubleShootWizard.FirstPart:
                        this.FirstBitmap = CalriLio.PNGImageNamed.ArticBoom_HighPos540x395_BB_AB();

                        sFirstMessage = this.mainMenuForm.allTextStrings.TroubleShoot_BoomUp;
                        sSecondMessage = this.mainMenuForm.allTextStrings.TroubleShoot_BoomUp;
                        sThirdMessage = this.mainMenuForm.allTextStrings.TroubleShoot_BoomUp;
                        sFourthMessage = this.mainMenuForm.allTextStrings.TroubleShoot_BoomUp;
                        break;
                    case PointInSequenceTroubleShootWizard.SecondPart:
                        this.FirstBitmap = CalriLio.PNGImageNamed.ArticBoom_MiddlePos540x395_BB_AB();

                        sFirstMessage = this.mainMenuForm.allTextStrings.TroubleShoot_BoomMiddle;
                        sSecondMessage = this.mainMenuForm.allTextStrings.TroubleShoot_BoomMiddle;
                        sThirdMessage = this.mainMenuForm.allTextStrings.TroubleShoot_BoomMiddle;
                        sFourthMessage = this.mainMenuForm.allTextStrings.TroubleShoot_BoomMiddle;
                        break;
                    case PointInSequenceTroubleShootWizard.ThirdPart:
                        this.FirstBitmap = CalriLio.PNGImageNamed.ArticBoom_LowPos540x395_AB_BB();

                        sFirstMessage = this.mainMenuForm.allTextStrings.TroubleShoot_BoomDown;
                        sSecondMessage = this.mainMenuForm.allTextStrings.TroubleShoot_BoomDown;
                        sThirdMessage = this.mainMenuForm.allTextStrings.TroubleShoot_BoomDown;
                        sFourthMessage = this.mainMenuForm.allTextStrings.TroubleShoot_BoomDown;
                        break;
                }

                #endregion

                // Every setup starts at the first screen, including a rerun after an out-of-memory
                // exception.
                this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                
                // The font and brush must exist before DrawText, which uses them for the message.
                SetFontsPensAndBrushes();

                ButtonSettings();

                LabelSettings();

                // Taken after the buttons are created but before DrawText, so the copy holds no
                // message or counter. Every later repaint starts from it.
                this.ConstantBackGroundToDrawOn = ((Bitmap)this.Bitmap_ZalriViaForm.Clone());

                // DrawText disposes the bitmap loaded in the switch above and loads it again. For
                // FirstMessage each part reloads it with the same loader used in the switch.
                DrawText();

            }
            catch (OutOfMemoryException ex)
            {
                // On out-of-memory, releases what was created, forces a collection and waits for
                // finalizers, then reruns the whole setup from the start. The setup is retried once.
                if (this.bRetriedAfterOutOfMemory) { throw; }
                this.bRetriedAfterOutOfMemory = true;
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                // Reports the managed heap size before collecting. With false, GetTotalMemory does
                // not wait for a collection first.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                // Unhooks and disposes what the failed attempt created and sets those fields to
                // null, so the rerun attaches only one set of handlers.
                ReleaseCreatedObjects();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                string s = ex.ToString();               
                AddControlsAndCreateObjects();

            }

        } //AddControlsAndCreateObjects

        private void ButtonSettings()
        {
            // Each button comes from the shared button factory, which is passed the main menu and
            // this form. Its Pressed event is wired here and unwired again when the window is
            // released or closed.
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);


            this.UpButton = this.mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
            this.UpButton.Pressed += new EventHandler(this.UpButton_Pressed);
            // Raised above the other controls on the form, so these buttons are not hidden behind
            // the picture box.
            this.UpButton.BringToFront();

            this.DownButton = this.mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
            this.DownButton.Pressed += new EventHandler(this.DownButton_Pressed);
            this.DownButton.BringToFront();
        }

        /// <summary>
        /// Unhooks each button handler before disposing the button and nulls every field it
        /// releases. A second call, or the null checks in DisposeAndClose, then skips them.
        /// </summary>
        private void ReleaseCreatedObjects()
        {
            if (this.BackButton != null) { this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed); this.BackButton.Dispose(); this.BackButton = null; }
            if (this.UpButton != null) { this.UpButton.Pressed -= new EventHandler(this.UpButton_Pressed); this.UpButton.Dispose(); this.UpButton = null; }
            if (this.DownButton != null) { this.DownButton.Pressed -= new EventHandler(this.DownButton_Pressed); this.DownButton.Dispose(); this.DownButton = null; }
            if (this.FirstBitmap != null) { this.FirstBitmap.Dispose(); this.FirstBitmap = null; }
            if (this.TextBrush != null) { this.TextBrush.Dispose(); this.TextBrush = null; }
            if (this.ConstantBackGroundToDrawOn != null) { this.ConstantBackGroundToDrawOn.Dispose(); this.ConstantBackGroundToDrawOn = null; }
        }

        /// <summary>
        /// Disposes the buttons, the picture box, the picture, the brush and the background copy,
        /// and unhooks the button handlers. It then hands the form to
        /// UseFulDisposeMethods.CloseAndDispose to close it.
        /// </summary>
        internal override void DisposeAndClose()
        {
            #region PictureBoxReleaseMemoryAndDispose

            if (this.UpButton != null) { this.UpButton.Dispose(); }
            if (this.DownButton != null) { this.DownButton.Dispose(); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.FirstBitmap != null) { this.FirstBitmap.Dispose(); }
            if (this.TextBrush != null) { this.TextBrush.Dispose(); }
            if (this.ConstantBackGroundToDrawOn != null) { this.ConstantBackGroundToDrawOn.Dispose(); }

            if (this.BackButton != null) { this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed); }
            if (this.UpButton != null) { this.UpButton.Pressed -= new EventHandler(this.UpButton_Pressed); }
            if (this.DownButton != null) { this.DownButton.Pressed -= new EventHandler(this.DownButton_Pressed); }

            if (this.UpButton != null) { this.UpButton.Dispose(); }
            if (this.DownButton != null) { this.DownButton.Dispose(); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.FirstBitmap != null) { this.FirstBitmap.Dispose(); }
            if (this.TextBrush != null) { this.TextBrush.Dispose(); }
            if (this.ConstantBackGroundToDrawOn != null) { this.ConstantBackGroundToDrawOn.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);


            #endregion

        }

        #endregion

        #region Events

        #region ButtonEvents

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling this form first stops further presses while input is handed back to the
            // parent and this window is torn down.
            this.Enabled = false;

            this.zalriViaForm.Enabled = true;

            DisposeAndClose();
        }

        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Steps back one screen with wraparound. For example, from FirstMessage (1/4) it moves
            // to FourthMessage (4/4), and from ThirdMessage (3/4) to SecondMessage (2/4).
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


            // Repaints at once, so the counter, text and picture follow the new index.
            DrawText();


        }

        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Steps forward one screen with wraparound. For example, from FourthMessage (4/4) it
            // moves to FirstMessage (1/4), and from FirstMessage to SecondMessage (2/4).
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


            DrawText();

        }


        #endregion  //ButtonEvents
        #endregion //Events

        #region

        private void LabelSettings()
        {

        }

        /// <summary>
        /// Rebuilds the whole visible screen from the current part and index. The order is the
        /// background copy, then the message at (TellWhatToDoLabelDistanceFromSide, 40), then the
        /// counter at (580, 30), then the picture. Finally it refreshes the picture box. It needs
        /// the background copy, TextFont and TextBrush to be set first.
        /// </summary>
        private void DrawText()
        {

            // The surface is cleared to green. Wherever the background copy drawn next covers it,
            // the green is painted over.
            this.Graphics_ZalriViaForm.Clear(Color.Green);

            this.Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:

                    // The message font is used unscaled, while the counter below passes its font
                    // through AdjustToScreenSize.
                    this.Graphics_ZalriViaForm.DrawString(sFirstMessage,
                        this.TextFont,
                        this.TextBrush,
                        (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                        40F);

                    // The counter position is fixed at x 580 and y 30, and its brush colour comes
                    // from graphicParameters.
                    this.Graphics_ZalriViaForm.DrawString("1/4",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (float)580,
                        (float)30);

                    break;
                case MessageToDisplay.SecondMessage:

                    this.Graphics_ZalriViaForm.DrawString(sSecondMessage,
                        this.TextFont,
                        this.TextBrush,
                        (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                        40F);

                    this.Graphics_ZalriViaForm.DrawString("2/4",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (float)580,
                        (float)30);

                    break;
                case MessageToDisplay.ThirdMessage:

                    this.Graphics_ZalriViaForm.DrawString(sThirdMessage,
                        this.TextFont,
                        this.TextBrush,
                        (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                        40F);

                    this.Graphics_ZalriViaForm.DrawString("3/4",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (float)580,
                        (float)30);

                    break;
                case MessageToDisplay.FourthMessage:

                    this.Graphics_ZalriViaForm.DrawString(sFourthMessage,
                        this.TextFont,
                        this.TextBrush,
                        (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                        40F);

                    this.Graphics_ZalriViaForm.DrawString("4/4",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (float)580,
                        (float)30);

                    break;
            }


            // The previous picture is released before the next one is loaded, so only one picture
            // bitmap is held at a time.
            if (this.FirstBitmap != null) { this.FirstBitmap.Dispose(); this.FirstBitmap = null; }
            // Picks the picture by both part and screen. FourthMessage uses the same loader in all
            // three parts. ThirdMessage shares one loader between FirstPart and ThirdPart, while
            // SecondPart uses its own. For example, SecondPart at ThirdMessage loads
            // ArticBoom_MiddlePos540x395_BB_AB_Close.
            switch (this.pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:

                            this.FirstBitmap = CalriLio.PNGImageNamed.ArticBoom_HighPos540x395_BB_AB();
                            break;
                        case MessageToDisplay.SecondMessage:

                            this.FirstBitmap = CalriLio.PNGImageNamed.ArticBoom_HighPos540x395_BB_AB_Close();
                            break;
                        case MessageToDisplay.ThirdMessage:

                            this.FirstBitmap = CalriLio.PNGImageNamed.BoomLengthDetails_BoomPinZoomIn_540x400();
                            break;
                        case MessageToDisplay.FourthMessage:

                            this.FirstBitmap = CalriLio.PNGImageNamed.BoomLengthDetails_BoomPinCenter_540x399();
                            break;
                    }
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:

                            this.FirstBitmap = CalriLio.PNGImageNamed.ArticBoom_MiddlePos540x395_BB_AB();
                            break;
                        case MessageToDisplay.SecondMessage:

                            this.FirstBitmap = CalriLio.PNGImageNamed.ArticBoom_MiddlePos540x395_BB_AB_Middle();
                            break;
                        case MessageToDisplay.ThirdMessage:

                            this.FirstBitmap = CalriLio.PNGImageNamed.ArticBoom_MiddlePos540x395_BB_AB_Close();
                            break;
                        case MessageToDisplay.FourthMessage:

                            this.FirstBitmap = CalriLio.PNGImageNamed.BoomLengthDetails_BoomPinCenter_540x399();
                            break;
                    }

                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    
                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:

                            this.FirstBitmap = CalriLio.PNGImageNamed.ArticBoom_LowPos540x395_AB_BB();
                            break;
                        case MessageToDisplay.SecondMessage:

                            this.FirstBitmap = CalriLio.PNGImageNamed.ArticBoom_LowPos540x395_AB_BB_Middle();
                            break;
                        case MessageToDisplay.ThirdMessage:

                            this.FirstBitmap = CalriLio.PNGImageNamed.BoomLengthDetails_BoomPinZoomIn_540x400();
                            break;
                        case MessageToDisplay.FourthMessage:

                            this.FirstBitmap = CalriLio.PNGImageNamed.BoomLengthDetails_BoomPinCenter_540x399();
                            break;
                    }
                    break;
            }


            // The picture is drawn after the text, so wherever the two overlap the picture is on
            // top.
            this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(this.FirstBitmap, this.Graphics_ZalriViaForm);

            // Refresh shows the newly drawn bitmap on screen. Without it the change would not
            // appear until the control next repaints.
            this.PictureBox_ZalriViaForm.Refresh();
        }

        #endregion
    }
}
