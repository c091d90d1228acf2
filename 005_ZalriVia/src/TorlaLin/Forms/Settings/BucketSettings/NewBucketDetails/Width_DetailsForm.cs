/*
 * Shows a detail window that steps through three bucket-width pictures, each with a caption and a
 * counter such as "2/3". Up and Down change the picture index with wrap-around, and each press
 * redraws the window through DrawText. A snapshot of the bare background is cloned once before the
 * first draw, so each redraw starts from it and earlier text does not build up. Back enables the
 * calling form again and closes this one.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Management;
using System.Deployment;

using TorlaLin.Enums;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;

using TorlaLin.Forms.Digging;

using ZalriVia.Presentation.Components;
using ZalriVia;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;


#endregion

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails
{
    public class Width_DetailsForm : ZalriViaForm

    {

        #region Declarations

        /// <summary>
        /// Zero-based index of the picture shown. It starts at 0, so the first view is the regular
        /// bucket width picture.
        /// </summary>
        int iNumberToDisplay;
        /// <summary>
        /// Must equal the number of cases in DrawText. A larger value without a new case would show
        /// a counter with the previous picture and caption.
        /// </summary>
        int iPicturesToDisplayTotal;

        #region Objects

        TorlaLin.Controls.PictureBoxButton
        UpButton,
        DownButton,
        BackButton;

        /// <summary>
        /// The picture currently on screen; DrawText disposes the one it replaces, and
        /// DisposeAndClose disposes the last one.
        /// </summary>
        Bitmap MessageBitmap;

        /// <summary>
        /// The form that opened this window; Back enables it again before this one closes.
        /// </summary>
        ZalriViaForm CallingZalriViaForm;

        string
        sMessage;

        System.Drawing.Font
        TextFont;

        Brush
        TextBrush;

        //first create an empty bitmap that is going to hold the normal content
        Bitmap ConstantBackGroundToDrawOn;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #endregion

        #region class specific methods

        #region Constructor, Dispose e.g.

        /// <summary>
        /// Unlike the other settings forms, this one applies the standard window settings in the
        /// constructor, before AddControlsAndCreateObjects.
        /// </summary>
        public Width_DetailsForm(MainMenu.MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming)
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            CallingZalriViaForm = zalriViaFormIncoming;

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The font and brush are created once and reused for every caption; the brush is disposed
        /// in DisposeAndClose.
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                iPicturesToDisplayTotal = 3;
                // A starting picture that the first DrawText replaces, and disposes when a
                // different bitmap is returned.
                MessageBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                sMessage = "";

                SetFontsPensAndBrushes();

                ButtonSettings();

                LabelSettings();

                //then draw on the image that will hold the
                //basic information (the backColor)
                ConstantBackGroundToDrawOn =
                    (Bitmap)Bitmap_ZalriViaForm.Clone();

                // Runs only after the background snapshot exists, because every draw starts by
                // painting that snapshot.
                DrawText();

            }

            //sometimes due to lack of memory bitmaps can't be drawn
            //apparently the .net fx 2.0 does have garbage collector that works in this case
            catch (System.OutOfMemoryException error)
            {
                // On low memory it shows two messages, forces a collection, waits for finalizers,
                // and then runs this whole method again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                GC.Collect();
                // Wait for all finalizers to run
                GC.WaitForPendingFinalizers();

                error.ToString();

                //restart method
                AddControlsAndCreateObjects();
            }

        }

        private void ButtonSettings()
        {

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            // Up and Down are brought to the front so they stay above the other controls on the
            // form.
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
        }

        /// <summary>
        /// Releases the buttons, picture box, current picture, text brush and background snapshot,
        /// detaches the three Pressed handlers, and ends with UseFulDisposeMethods.CloseAndDispose;
        /// each step checks for null first.
        /// </summary>
        public override void DisposeAndClose()
        {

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

            //disposing and setting to null
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Constructor, Dispose e.g.

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "Width_DetailsForm";
            this.Text = "Width_DetailsForm";
            this.ResumeLayout(false);
        }

        #endregion

        #region Events

        /// <summary>
        /// Disables this form so further presses are ignored, and enables the calling form again
        /// before closing.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;

            DisposeAndClose();
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Steps back one picture and wraps from the first to the last; for example, index 0
        /// becomes 2 with three pictures.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {

            if (iNumberToDisplay > 0)
            {
                iNumberToDisplay--;
            }

            else
            {
                iNumberToDisplay = iPicturesToDisplayTotal - 1;
            }

            DrawText();

        }

        /// <summary>
        /// Steps forward one picture and wraps from the last to the first; for example, index 2
        /// becomes 0 with three pictures.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            if (iNumberToDisplay >= iPicturesToDisplayTotal - 1)
            {
                iNumberToDisplay = 0;
            }

            else
            {
                iNumberToDisplay++;
            }

            DrawText();
        }

        /// <summary>
        /// Draws nothing, so the background snapshot taken right after it contains no text.
        /// </summary>
        private void LabelSettings()
        {
        }

        /// <summary>
        /// The previous picture is kept until the new one is chosen, so it can be disposed without
        /// disposing the bitmap that is about to be drawn.
        /// </summary>
        private void DrawText()
        {
            Bitmap PreviousMessageBitmap = MessageBitmap;
            // The green clear is followed by the stored snapshot, so the old caption and counter
            // are wiped before the new ones are drawn.
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            // All three cases use the same width caption; only the picture changes.
            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = UsefulBitmapMethods.GetRegularBucketWidth(mainMenuForm);
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthWidth;
                    break;

                case 1:
                    MessageBitmap = ImageFileRetriever.DetailBucketWidth_LeftSide_540x395();
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthWidth;
                    break;

                case 2:
                    MessageBitmap = ImageFileRetriever.DetailBucketWidth_RightSide_540x395();
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthWidth;
                    break;
            }

            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

            // Shows the one-based position over the total, so index 1 with three pictures reads
            // "2/3".
            Graphics_ZalriViaForm.DrawString(ZalriVia.ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(580f), SizeAndLocationClass.AdjustToScreenSize(30));

            // Disposing only when the reference changed keeps the bitmap alive if a case returns
            // the same object again.
            if (PreviousMessageBitmap != null && PreviousMessageBitmap != MessageBitmap) { PreviousMessageBitmap.Dispose(); }
            this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            // The picture box is refreshed last so the finished drawing appears in one step.
            PictureBox_ZalriViaForm.Refresh();
        }

        #endregion Methods
        #endregion class specific methods

    }
}// namespace TorlaLin
