/*
 * Shows a three-page help window for setting digging height: each page draws a line of
 * instructions, a page counter and an illustration onto the form's bitmap. The constructor stores
 * the main menu and the parent height form, then AddControlsAndCreateObjects builds the buttons,
 * snapshots the empty background and draws the first page. Up and Down change messageToDisplayEnum
 * and call DrawText, which repaints the whole page from the snapshot. Back re-enables the parent
 * form and tears this window down through DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorlaLin.Forms.Digging.SetDiggingParametersWizard;
using System.IO.Ports;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Geodesy.Rtcm3;
using TorlaLin.Enums;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using ZalriVia.Presentation.Components;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;

namespace TorlaLin.Forms.Digging.DetailWindows
{
    public partial class DiggingHeightDetails : ZalriViaForm
    {
        /// <summary>
        /// Parent form that Back re-enables; this window does not dispose it.
        /// </summary>
        private SetDiggingHeightForm setDiggingHeightForm;

        /// <summary>
        /// Illustration for the page now shown; DrawText disposes and reloads it on every redraw,
        /// so only one is held at a time.
        /// </summary>
        private Bitmap FirstBitmap;
        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// Copy of the form bitmap taken before any page text is drawn; every redraw starts from
        /// it, so text from an earlier page never stays behind.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;

        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        /// <summary>
        /// Pages run First, Second, Third; Down steps forward and Up steps back, both wrapping
        /// around.
        /// </summary>
        private enum MessageToDisplay { FirstMessage, SecondMessage, ThirdMessage}
        private MessageToDisplay messageToDisplayEnum;

        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Limits out-of-memory recovery to a single retry; it is never reset.
        /// </summary>
        private bool bRetriedAfterOutOfMemory;

        /// <summary>
        /// mainMenuForm must be assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, because both read it.
        /// </summary>
        public DiggingHeightDetails(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, SetDiggingHeightForm setDigHeightIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            setDiggingHeightForm = setDigHeightIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        } // end constructor

        private void SetFontsPensAndBrushes()
        {
            // The font comes from the shared FontClass and is not disposed here, while the brush
            // below is created here and is disposed in DisposeAndClose.
            TextFont = FontClass.Font_Regular_30f;
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);

        } // end method

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Loads the first page's illustration; DrawText replaces it whenever the page
                // changes.
                FirstBitmap = ImageFileRetriever.Digging_Detail_Hor_Plane_Illustration_540x400();
                messageToDisplayEnum = MessageToDisplay.FirstMessage;
                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();
                // Taken before DrawText runs, so the snapshot holds no page text.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                DrawText();
            } // end try
            catch (OutOfMemoryException e1)
            {
                // What was built is released, garbage is collected, then the whole setup runs
                // again from the top, once; a second OutOfMemoryException is passed on.
                if (bRetriedAfterOutOfMemory) { throw; }
                // Set before the cleanup and the retry, so an out-of-memory error in the recursive
                // call takes the rethrow path instead of retrying again.
                bRetriedAfterOutOfMemory = true;
                // Handlers are unhooked and buttons disposed so that the retry's ButtonSettings
                // does not leave a second set of buttons or handlers behind.
                if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); BackButton.Dispose(); BackButton = null; }
                if (UpButton != null) { UpButton.Pressed -= new EventHandler(UpButton_Pressed); UpButton.Dispose(); UpButton = null; }
                if (DownButton != null) { DownButton.Pressed -= new EventHandler(DownButton_Pressed); DownButton.Dispose(); DownButton = null; }
                if (FirstBitmap != null) { FirstBitmap.Dispose(); FirstBitmap = null; }
                if (TextBrush != null) { TextBrush.Dispose(); TextBrush = null; }
                if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); ConstantBackGroundToDrawOn = null; }
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // WaitForPendingFinalizers lets finalizers run after the collection so their
                // memory can be freed before the retry.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                e1.ToString();
                // The retry starts over from the first page, because setup resets
                // messageToDisplayEnum.
                AddControlsAndCreateObjects();

            } // end catch
        } // end method

        /// <summary>
        /// The buttons come from the shared button factory with this form as owner; Up and Down are
        /// brought to the front so they stay above overlapping controls.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new System.EventHandler(UpButton_Pressed);
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new System.EventHandler(DownButton_Pressed);
            DownButton.BringToFront();

        } // end method


        /// <summary>
        /// Releases the buttons, picture box, bitmaps and brush, unhooks the button handlers, then
        /// closes and disposes the form itself. The fields are not nulled, so nothing on the form
        /// should be used after this call.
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

        } // end method 

        /// <summary>
        /// Disabling this form first blocks further presses while the parent is re-enabled and this
        /// window is torn down.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            setDiggingHeightForm.Enabled = true;

            DisposeAndClose();
        } // end method

        /// <summary>
        /// Steps one page back and wraps around; for example, Second goes to First and First goes
        /// to Third, then the page is redrawn.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            switch(messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;
                case MessageToDisplay.SecondMessage:
                    messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
                case MessageToDisplay.ThirdMessage:
                    messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;
            } // end switch
            DrawText();
        } // end method

        /// <summary>
        /// Steps one page forward and wraps around: First goes to Second, Second to Third, and
        /// Third back to First.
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
                    messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
            } // end switch
            DrawText();
        } // end method

        private void LabelSettings()
        {

        } // end method

        /// <summary>
        /// Redraws the whole page in order: clear, restore the snapshot, draw the instruction text
        /// at the side offset and y 40, draw the "n/3" counter at (580, 30), swap in the page's
        /// illustration, then refresh the picture box.
        /// </summary>
        private void DrawText()
        {
            Graphics_ZalriViaForm.Clear(Color.Green);

            // Covering the surface with the clean snapshot erases the previous page's text; the
            // green clear fills any area the snapshot does not cover.
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);


            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    //  1st message: Design reference point to target line
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ReferencePointToTargetLine,
                                              TextFont,
                                              TextBrush,
                                              mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                              40);
                    // The counter font is scaled to the screen, but its position is fixed in
                    // pixels.
                    Graphics_ZalriViaForm.DrawString("1/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            580,
                                            30);


                    break;
                case MessageToDisplay.SecondMessage:
                    // The second page shows the same instruction string as the first; only the
                    // counter and the illustration differ.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_ReferencePointToTargetLine,
                                              TextFont,
                                              TextBrush,
                                              mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                              40);
                    Graphics_ZalriViaForm.DrawString("2/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                          new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                         580,
                                         30);
                    break;
                case MessageToDisplay.ThirdMessage:
                    // 3rd message: Measurement from the bucket tip
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_MeasureFromBucketTip,
                                              TextFont,
                                              TextBrush,
                                              mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                              40);
                    Graphics_ZalriViaForm.DrawString("3/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                      580,
                                      30);

                    break;
            } // end switch


            // The old illustration is disposed before the page's own one is loaded, so each redraw
            // keeps exactly one bitmap.
            if (FirstBitmap != null) { FirstBitmap.Dispose(); }
            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    FirstBitmap = ImageFileRetriever.Digging_Detail_Hor_Plane_Illustration_540x400();
                    break;
                case MessageToDisplay.SecondMessage:
                    FirstBitmap = ImageFileRetriever.Digging_Detail_Close_Hor_Plane_Illustration_540x400();
                    break;
                case MessageToDisplay.ThirdMessage:
                    FirstBitmap = ImageFileRetriever.Digging_Detail_BucketTip_Illustration_540x400();
                    break;
            } // end switch

            // The illustration is drawn after the text, on the same Graphics target.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(FirstBitmap, Graphics_ZalriViaForm);

            // Without this refresh, the drawing on the bitmap would not appear on screen until the
            // next repaint.
            PictureBox_ZalriViaForm.Refresh();

        } // end method
    } // end class
} // end namespace
