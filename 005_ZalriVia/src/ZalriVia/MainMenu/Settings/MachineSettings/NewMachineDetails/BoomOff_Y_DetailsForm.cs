/*
 * Pages through captioned pictures of the height to the boom pin, drawing everything onto the base
 * form's bitmap. The constructor stores the main menu form, the calling form and a tracking
 * string, applies the standard window settings and calls AddControlsAndCreateObjects. That method
 * picks the page count from the machine mode, creates the font, brush and buttons, saves a copy of
 * the untouched bitmap and draws the first page. Up and Down move a page index that wraps at both
 * ends and then redraw, while Back re-enables the calling form and tears this one down. DrawText
 * needs the saved background, TextFont and TextBrush to exist before it runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriViaIOMethodsCE;
using VALLELOR.ZalriVia.Settings;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails
{
    class BoomOff_Y_DetailsForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Zero-based index of the page shown, kept within 0 to iPicturesToDisplayTotal - 1 by the
        /// Up and Down handlers and shown to the user as index + 1.
        /// </summary>
        private int iNumberToDisplay = 0;
        /// <summary>
        /// Set once in AddControlsAndCreateObjects to 1 or 4; the wrap logic and the "n/total"
        /// counter both read it.
        /// </summary>
        private int iPicturesToDisplayTotal;

        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// Picture for the current page; each redraw replaces it and disposes the outgoing instance
        /// when a different one took its place.
        /// </summary>
        private Bitmap MessageBitmap;
        /// <summary>
        /// Form that opened this one; Back re-enables it before this form closes.
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;
        private String sMessage;
        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// Copy of the form bitmap taken before any page text is drawn; DrawText paints it first on
        /// every redraw so earlier text and pictures do not show through.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        private string sTracking;

        #region #reg InitializeComponents()
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BoomOff_Y_DetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BoomOff_Y_DetailsForm";
            this.Text = "BoomOff_Y_DetailsForm";
            this.ResumeLayout(false);

        }
        #endregion #reg InitializeComponents()

        #region #reg general methods
        #region #reg BoomOff_Y_DetailsForm()
        /// <summary>
        /// mainMenuForm must be assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects run, because both read it.
        /// </summary>
        internal BoomOff_Y_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, String sTrackingIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sTracking = sTrackingIncoming;
            CallingZalriViaForm = zalriViaFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }
        #endregion #reg BoomOff_Y_DetailsForm()

        #region #reg SetFontsPensAndBrushes()
        /// <summary>
        /// TextBrush belongs to this form and is released in DisposeAndClose.
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }
        #endregion #reg SetFontsPensAndBrushes()

        #region #reg AddControlsAndCreateObjects()
        /// <summary>
        /// Builds state in a fixed order: page count, starting bitmap, font and brush, buttons,
        /// background copy, then the first draw, so DrawText finds everything it uses already set.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                //Check which machine we have and set the iPicturesToDisplayTotal
                if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum)
                    || UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum)
                    || UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum))
                {
                    // Wheel loaders and both roof-antenna dozer modes get one page; every other
                    // mode gets four, which matches cases 0 to 3 in DrawText.
                    iPicturesToDisplayTotal = 1;
                }
                else
                {
                    iPicturesToDisplayTotal = 4;
                }

                // Gives MessageBitmap a value before the first DrawText, which replaces it with
                // the page 0 picture and disposes this one.
                MessageBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();

                sMessage = "";
                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();
                // Cloned so that later drawing on Bitmap_ZalriViaForm leaves the saved background
                // as it was before any text.
                ConstantBackGroundToDrawOn = (Bitmap)(Bitmap_ZalriViaForm.Clone());
                DrawText();


            }
            catch (System.OutOfMemoryException exc)
            {
                // On OutOfMemoryException the handler shows the managed memory in use, forces a
                // collection, waits for finalizers and then runs the whole method again from the
                // start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exc.ToString();
                AddControlsAndCreateObjects();
            }
        }
        #endregion #reg AddControlsAndCreateObjects()

        #region #reg ButtonSettings()
        private void ButtonSettings()
        {
            // All three buttons come from the shared button helper with this form as their owner,
            // and each Pressed event is wired to its handler here.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();

            //Machines with only one picture need no paging buttons
            if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum)
                || UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum)
                || UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum))
            {
                // With one page, paging would change nothing: Down sees 0 >= 0 and sets 0, and Up
                // sees 0 > 0 as false and sets 1 - 1 = 0. The buttons are therefore hidden.
                DownButton.Visible = false;
                UpButton.Visible = false;
            }
        }
        #endregion #reg ButtonSettings()

        #region #reg DisposeAndClose()
        /// <summary>
        /// Releases the buttons, bitmaps and brush, detaches the Pressed handlers and finally
        /// closes the form through UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (TextBrush != null) { TextBrush.Dispose(); }
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }
           
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (UpButton != null) { UpButton.Pressed -= new EventHandler(UpButton_Pressed); }
            if (DownButton != null) { DownButton.Pressed -= new EventHandler(DownButton_Pressed); }
            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (TextBrush != null) { TextBrush.Dispose(); }
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion #reg DisposeAndClose()

        #endregion #reg general methods

        #region #reg events

        #region #reg BackButton_Pressed()
        /// <summary>
        /// Disables this form first so it takes no more input while closing, then hands input back
        /// to the caller before teardown.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }
        #endregion #reg BackButton_Pressed()

        #region #reg UpButton_Pressed()
        /// <summary>
        /// Steps back one page and wraps from the first page to the last. With four pages, 2
        /// becomes 1 and 0 becomes 3.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            if (iNumberToDisplay > 0)
            {
                iNumberToDisplay = iNumberToDisplay - 1;
            }
            else
            {
                iNumberToDisplay = iPicturesToDisplayTotal - 1;
            }

            DrawText();
           
        }
        #endregion #reg UpButton_Pressed()

        #region #reg DownButton_Pressed()
        /// <summary>
        /// Steps forward one page and wraps from the last page to the first. With four pages, 3
        /// becomes 0. The &gt;= test also sends any index past the end back to 0.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            if (iNumberToDisplay >= (iPicturesToDisplayTotal - 1))
            {
                iNumberToDisplay = 0;
            }
            else
            {
                iNumberToDisplay = iNumberToDisplay + 1;
            }
            
            DrawText();
        }
        #endregion #reg DownButton_Pressed()

        #endregion #reg events

        #region #reg LabelSettings()
        private void LabelSettings()
        {

        }
        #endregion #reg LabelSettings()

        #region #reg DrawText()
        /// <summary>
        /// Rebuilds the whole surface on every call: clear, saved background, caption, page
        /// counter, page picture, tracking text and then a refresh so the picture box shows the
        /// result.
        /// </summary>
        private void DrawText()
        {

            //********************START Clear the area left of the Text so that old text isn't visible **********
            Graphics_ZalriViaForm.Clear(Color.Green);
            // Drawing the saved background over the cleared surface removes the previous page's
            // caption and picture.
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);
            //********************END Clear the area left of the Text so that old text isn't visible **********

      
                    Bitmap previousBitmap = MessageBitmap;
                    // previousBitmap holds the outgoing picture so it can be released after the
                    // switch has chosen a new one.
                    switch (iNumberToDisplay)
                    {
                        case 0:
                            // Page 0 is the only one single-picture machines see, so they get the
                            // wheel-loader picture; four-page machines get their height to the boom pin.
                            if (iPicturesToDisplayTotal == 1)
                            {
                                MessageBitmap = CalriLio.PNGImageNamed.HeightToBoomPinWheelLoader();
                            }
                            else
                            {
                                MessageBitmap = CalriLio.PNGImageNamed.HeightToBoomPin_Illustration_355x270();
                            }
                            sMessage = mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
                            break;
                        // Every page uses the same caption; only the picture changes from case to
                        // case.
                        case 1:
                            MessageBitmap = CalriLio.PNGImageNamed.DetailsHeightToBoomPin_Close540x395();
                            sMessage = mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
                            break;
                        case 2:
                            MessageBitmap = CalriLio.PNGImageNamed.DetailsHeightToBoomPin_BoomBolt540x395();
                            sMessage = mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
                            break;
                        case 3:
                            MessageBitmap = CalriLio.PNGImageNamed.DetailsHeightToBoomPin_Belt540x395();
                            sMessage = mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
                            break;
           
                    }
                    // Disposes only when a different instance replaced the old one, because
                    // disposing the same object would break the picture about to be drawn.
                    if (previousBitmap != null && previousBitmap != MessageBitmap)
                    {
                        previousBitmap.Dispose();
                    }
 

            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush,
            (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
            (float)40);
            // The counter is one-based over the total, so index 2 of 4 prints "3/4". Its position
            // is 580 by 30, scaled to the screen.
            Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(580f, true), SizeAndLocationClass.AdjustToScreenSize(30f, false));

      
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            // The tracking text position adds the form's location to the configured side and top
            // offsets.
            Graphics_ZalriViaForm.DrawString(sTracking, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
            (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));


            // Refresh makes the picture box repaint from the updated bitmap.
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion #reg DrawText()
    }
}
