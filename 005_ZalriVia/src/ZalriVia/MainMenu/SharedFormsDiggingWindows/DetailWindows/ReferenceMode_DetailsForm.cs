/*
 * Shows a paged detail view of the reference modes. Each page is a picture plus a text drawn onto
 * the form's bitmap. Up and Down step through the pages in a loop, and Back returns to the form
 * that opened this one. The constructor picks the starting page, then AddControlsAndCreateObjects
 * loads the font, brush and buttons, copies the untouched background bitmap and draws the first
 * page. Each page change goes through DrawText, which paints that copied background back before
 * drawing the new picture, text, page counter and tracking string.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using CalriLio;
using ZalriVia.Business.Kinematics;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows
{
    /// <summary>
    /// explains the bucket and laser reference modes with pictures and text.
    /// </summary>
    internal class ReferenceMode_DetailsForm : ZalriViaForm
    {
        /// <summary>
        /// Zero-based page index shared by DrawText and the arrow handlers; DrawText maps it to a
        /// picture and text, and the counter shows it plus one.
        /// </summary>
        private int iNumberToDisplay = 0;//star with zero always...
        /// <summary>
        /// Page count taken from the enum; the arrow handlers wrap at this value minus one.
        /// </summary>
        private int iPicturesToDisplayTotal = 0;
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Picture of the current page, replaced by DrawText for each known page index.
        /// </summary>
        private Bitmap MessageBitmap = null;
        /// <summary>
        /// Form that opened this one; Back re-enables it before this form closes.
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;
        private string sMessage = "";
        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// Copy of the form bitmap taken before any page is drawn, used to wipe out the previous
        /// page on each redraw.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        /// <summary>
        /// Text drawn in small type at the tracking-label position on every redraw.
        /// </summary>
        private string sTracking;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// constructor
        /// </summary>
        internal ReferenceMode_DetailsForm(
            MainMenuForm mainMenuFormIncoming,
            ZalriViaForm zalriViaFormIncoming,
            string sTrackingIncoming,int iNumberToDisplayIncoming)
        {
            InitializeComponent();
            // Only the two known page values are accepted as a start page; any other incoming
            // value falls back to 0.
            if (iNumberToDisplayIncoming == (int)PictureToDisplayNumberReferencemodeDetail.FirstPictureToDisplayDetailMenu ||
                iNumberToDisplayIncoming == (int)PictureToDisplayNumberReferencemodeDetail.SecondPictureToDisplayDetailMenu)
            {
                iNumberToDisplay = iNumberToDisplayIncoming;
            }
            else { iNumberToDisplay = 0; }
            // mainMenuForm must be set before the standard window settings and
            // AddControlsAndCreateObjects run, because both read it.
            mainMenuForm = mainMenuFormIncoming;
            sTracking = sTrackingIncoming;
            CallingZalriViaForm = zalriViaFormIncoming;
            // set the standard window settings to define its look and behavior
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Creates the font and brush DrawText uses for the page text, so it has to run before the
        /// first DrawText.
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            TextFont = (FontClass.Font_Regular_22f).AdjustToScreenSize();

            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        #region INHERITANCE FUNCTIONS
        /// <summary>
        /// here you add all buttons, event handlers etc to the window...
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                iPicturesToDisplayTotal = (int)PictureToDisplayNumberReferencemodeDetail.AmountOfRefenceInfoPictures;
                // Initial picture; it stays on screen only if the page index matches neither case
                // in DrawText.
                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.VerifyProcedure_1a_540x395();
                sMessage = "";

                SetFontsPensAndBrushes();

                ButtonSettings();
                LabelSettings();

                // The background is cloned before the first DrawText, so the copy holds no page
                // text and can be painted back each time.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                DrawText();
            }
            catch (OutOfMemoryException e)
            {
                // On out of memory, shows the memory in use, forces a collection and waits for
                // finalizers, then runs the whole setup again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                string strTemp = e.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Buttons come from the shared button factory; Up and Down are brought to the front of the
        /// form's control order.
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
        /// closes and disposes this object.
        /// also must dispose all used bitmaps, brushes and so on.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Disposes the buttons, picture box, page bitmap, text brush and background copy,
            // unhooks the three Pressed handlers, then closes the form through the shared helper.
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

        #endregion

#region EVENTS

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled first so it takes no more input, the opening form gets input
            // back, and only then is this form disposed.
            Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }
        /// <summary>
        /// when the user presses UpButton
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Steps back one page and wraps to the last page from the first. For example, with 2
            // pages and the first numbered 0, Up on 0 gives 1 and Up on 1 gives 0.
            if (iNumberToDisplay > (int)PictureToDisplayNumberReferencemodeDetail.FirstPictureToDisplayDetailMenu)
            {
                iNumberToDisplay--;
            }
            else
            {
                iNumberToDisplay =
                    iPicturesToDisplayTotal - 1;
                //starts with 0 that is why...
            }
            DrawText();
        }

        /// <summary>
        /// when the user presses DownButton
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Steps forward one page and wraps to the first page after the last; the >= test also
            // sends any index past the end back to the first page.
            if (iNumberToDisplay >= iPicturesToDisplayTotal - 1)
            {
                iNumberToDisplay = (int)PictureToDisplayNumberReferencemodeDetail.FirstPictureToDisplayDetailMenu;
            }
            else
            {
                iNumberToDisplay++;
            }
            DrawText();
        }

        #endregion




        /// <summary>
        /// here you add the text strings, set their position, color etc...
        /// </summary>
        private void LabelSettings()
        {
        }
#region CHANGE TEXT
        /// <summary>
        /// draws new label and picture
        /// </summary>
        private void DrawText()
        {
            // Clearing and painting the saved background removes the previous page's text and
            // picture before the new page is drawn.
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);
            // Each known index sets both the picture and the text; any other index leaves the
            // previous values, so the last drawn page is repeated.
            switch (iNumberToDisplay)
            {
                case (int)(PictureToDisplayNumberReferencemodeDetail.FirstPictureToDisplayDetailMenu):
                    MessageBitmap = PNGImageNamed.Move_Illustration_Position1_640x360();
                    sMessage = mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                    break;

                case (int)(PictureToDisplayNumberReferencemodeDetail.SecondPictureToDisplayDetailMenu):
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Detail_RefLaser_540x395();
                    sMessage = mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                    break;

                default:
                    break;
            }
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush,
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

            // Page counter in n/total form, shown one-based: index 0 of 2 pages appears as 1/2.
            Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/"+iPicturesToDisplayTotal.ToString(),
                FontClass.Font_Regular_16f.AdjustToScreenSize(),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),580,30);

            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);


            // The tracking string is placed at the form's Location plus the configured tracking
            // offsets.
            Graphics_ZalriViaForm.DrawString(sTracking,
            FontClass.Font_Regular_10f.AdjustToScreenSize(),
            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
            (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
            (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            // Refreshes the picture box so the newly drawn page appears.
            PictureBox_ZalriViaForm.Refresh();
        }
#endregion
        #region DESIGNER PROVIDED CODE
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so here only the base cleanup does work.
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
            // ReferenceMode_DetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ReferenceMode_DetailsForm";
            this.Text = "ReferenceMode_DetailsForm";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
