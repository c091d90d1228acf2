/*
 * Shows a three-page help viewer for the bucket width setting. Each page pairs a picture with the
 * same localized caption and a page counter, and the Up and Down buttons step through the pages,
 * wrapping at both ends. The constructor applies the standard window settings and creates the
 * buttons, then clones the form's bitmap so DrawText can restore that background before each
 * redraw. DrawText picks the picture and caption from iNumberToDisplay, disposes the picture it
 * replaces and refreshes the picture box. Back re-enables the calling form and tears this one down
 * through DisposeAndClose.
 */
using System;
using System.Drawing;
using ClassDefinitions;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails
{
    /// <summary>
    /// Part of Setup Form describing the Length/width of bucket
    /// </summary>
    internal class Width_DetailsForm : ZalriViaForm
    {

        #region VARIOUS OBJECTS AND VARIABLES FOR FINAL TABEL

        /// <summary>
        /// Zero-based index of the page on show. It starts at 0 through default field
        /// initialization and stays within 0 to iPicturesToDisplayTotal - 1 because of the
        /// wraparound in the Up and Down handlers.
        /// </summary>
        private int iNumberToDisplay;
        /// <summary>
        /// Page count, set to 3 in AddControlsAndCreateObjects. It must match the cases in
        /// DrawText's switch; an index with no case keeps the previous picture and caption.
        /// </summary>
        private int iPicturesToDisplayTotal;

        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// Picture for the current page. It starts as the VerifyProcedure image, which the first
        /// DrawText call replaces with the page-0 picture and disposes.
        /// </summary>
        private Bitmap MessageBitmap;
        /// <summary>
        /// Form that opened this one. BackButton_Pressed sets its Enabled back to true before
        /// closing.
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;

        private string sMessage;
        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// Copy of the form bitmap taken after window setup and button creation. It is drawn first
        /// on each redraw so that text and pictures from the previous page are covered.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;

        private System.ComponentModel.IContainer components;

        #endregion
        #region Constructor and AddControlsAndCreateObjects

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming">main menu form</param>
        /// <param name="zalriViaFormIncoming">calling zalriviaform</param>
        internal Width_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming)
        {
            // Designer setup has to run first so that the size and scaling are in place before the
            // standard window settings and the drawing.
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            // Kept only so the Back handler can re-enable it.
            this.CallingZalriViaForm = zalriViaFormIncoming;    
            //non board specific settings

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


            //specific things to each form
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// sets various fonts and brushes
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            //setting font
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            //setting text Brush
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }
        /// <summary>
        /// AddControlsAndCreateObjects and text drawing
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // On OutOfMemoryException the handler shows the current managed heap size, forces a
            // full collection, waits for pending finalizers, and then runs this whole method again
            // from the start.
            try
            {
                //const int
                this.iPicturesToDisplayTotal = 3;
                //to be drawn bitmap
                MessageBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();

                //this string should serve as a foundation for the programmer to write on to, and reset previous drawn lines with every 
                //update of the drawed classet
                sMessage = "";

                //set font brush and pen
                SetFontsPensAndBrushes();
                //back to menu button

                ButtonSettings();

                LabelSettings();

                //draw contant background

                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                //draw text
                DrawText();

            }
            catch (System.OutOfMemoryException ex)
            {
                // Both message boxes block until the user dismisses them, so the collection only
                // starts after two confirmations.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                // Collect followed by WaitForPendingFinalizers lets finalizers release unmanaged
                // bitmap memory before the setup is tried again.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                ex.ToString();

                //restart AddControlsAndCreateObjects();
                AddControlsAndCreateObjects();

            }


        }

        #endregion

        #region creating buttons and labels and adding them events

        /// <summary>
        /// setting up buttons
        /// </summary>
        private void ButtonSettings()
        {
            ////BackButton
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //UpButton
            this.UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            // BringToFront keeps the Up and Down buttons above the picture box that they overlap
            // on the form.
            this.UpButton.Pressed += new EventHandler(UpButton_Pressed);
            this.UpButton.BringToFront();

            //Down Button
            this.DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            this.DownButton.Pressed += new EventHandler(DownButton_Pressed);
            this.DownButton.BringToFront();

        }

        /// <summary>
        /// Disposes of this form and all its objects
        /// </summary>
        internal override void DisposeAndClose()
        {

            // Each disposal is guarded because a setup that failed partway can leave any of these
            // fields null.
            if (UpButton != null)
            {
                this.UpButton.Dispose();
            }

            if (DownButton != null)
            {
                this.DownButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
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
            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }

            // The Pressed handlers are removed by building a new delegate with the same target and
            // method, which the event removal matches by equality.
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

            //disposal


            if (UpButton != null)
            {
                this.UpButton.Dispose();
            }

            if (DownButton != null)
            {
                this.DownButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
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
            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }



            // Shared helper that finishes closing and disposing the form itself once its own
            // objects are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// Event handler for the user clicking the Back button.  Closes this form and re-enables
        /// the calling form
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {

            // Disabling this form first stops further button presses while the caller is
            // re-enabled and this form is torn down.
            this.Enabled = false;

            this.CallingZalriViaForm.Enabled = true;

            this.DisposeAndClose();


        }
        /// <summary>
        /// event handler for up button pushed
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            //every time the up button is pressed the iNumberToDisplay becomes smaller
            if (iNumberToDisplay > 0)
            {

                // Up moves toward page 0. From page 0 it wraps to the last page, so with 3 pages
                // the index goes from 0 to 2 and the counter shows "3/3".
                this.iNumberToDisplay--;

            }
            else
            {
                iNumberToDisplay = iPicturesToDisplayTotal - 1;
            }
            DrawText();

        }
        /// <summary>
        /// event handler for down button pushed
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Down moves toward the last page. From index 2 with 3 pages it wraps back to 0, and
            // the counter shows "1/3".
            if (iNumberToDisplay >= iPicturesToDisplayTotal - 1)
            {
                iNumberToDisplay = 0;
            }
            else
            {
                this.iNumberToDisplay++;
            }
            DrawText();
        }

        #endregion

        private void LabelSettings()
        {

        }
        /// <summary>
        /// drawing contant background and text. 
        /// </summary>
        private void DrawText()
        {
            // The old reference is kept so that the picture can be disposed after the switch swaps
            // in the new one.
            Bitmap PreviousMessageBitmap = MessageBitmap;

            //clear 
            this.Graphics_ZalriViaForm.Clear(Color.Green);

            //draw contant background
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            // Page 0 gets its picture from a helper that takes mainMenuForm, while pages 1 and 2
            // load fixed left-side and right-side detail images. All three pages use the same
            // caption.
            switch (this.iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = UsefulBitmapMethods.GetRegularBucketWidth(mainMenuForm);
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthWidth; //type onto general canvas and refer to all text strings here in the SETTINGs
                    break;
                case 1:
                    MessageBitmap = CalriLio.PNGImageNamed.DetailBucketWidth_LeftSide_540x395();
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthWidth;
                    break;
                case 2:
                    MessageBitmap = CalriLio.PNGImageNamed.DetailBucketWidth_RightSide_540x395();
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthWidth;
                    break;
            }

            //message draw
            this.Graphics_ZalriViaForm.DrawString(sMessage,TextFont, TextBrush,mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
            // The counter is one-based, so index 1 out of 3 pages draws "2/3". It is placed at a
            // screen-scaled position of 580 by 30.
            this.Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(this.iNumberToDisplay + 1) + "/" + this.iPicturesToDisplayTotal.ToString(), 
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(580f), SizeAndLocationClass.AdjustToScreenSize(30f));

            // The old picture is disposed only when the reference changed, so the bitmap about to
            // be drawn is never the one released.
            if (PreviousMessageBitmap != null && PreviousMessageBitmap != MessageBitmap) { PreviousMessageBitmap.Dispose(); }
            // The picture is drawn after the text and onto the same Graphics, then the Refresh
            // below pushes the finished frame to the screen.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, this.Graphics_ZalriViaForm);

            //display
            this.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// dispose of all objects
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is released only on explicit
            // disposal, and the base then releases the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// init component
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Width_DetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "Width_DetailsForm";
            this.Text = "Width_DetailsForm";
            this.ResumeLayout(false);
        }

    }

}
