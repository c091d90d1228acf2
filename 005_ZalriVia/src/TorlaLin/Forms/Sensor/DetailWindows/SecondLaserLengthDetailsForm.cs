/*
 * Shows a two-page picture guide for the second laser length. The pictures follow a sign choice
 * made by the caller, and each page shows the same instruction text, a "page/total" counter and
 * the caller's tracking string. The constructor stores the sign flag, main menu, tracking text and
 * calling form before AddControlsAndCreateObjects builds the font, the buttons and a background
 * copy, then draws page 0. Up and Down toggle between the two pages through DrawText, which
 * repaints everything from that copy. Back re-enables the caller and disposes this window.
 */
using System;
using System.Windows.Forms;
using TorlaLin.Controls;
using System.Drawing;
using ZalriVia;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

using ZalriVia.Presentation.Components;


namespace TorlaLin.Forms.Sensor.DetailWindows
{
    public class SecondLaserLengthDetailsForm : ZalriViaForm
    {

        /// <summary>
        /// Zero-based page index, 0 or 1 here, moved by the Up and Down handlers and read by
        /// DrawText's switch.
        /// </summary>
        private Int32 iNumberToDisplay;

        /// <summary>
        /// Set to 2, matching the two cases in DrawText; with two pages each Up or Down press
        /// switches to the other page.
        /// </summary>
        private Int32 iPicturesToDisplayTotal;


        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// Current page picture, reassigned on each DrawText and disposed in DisposeAndClose.
        /// </summary>
        private Bitmap MessageBitmap;


        private ZalriViaForm CallingZalriViaForm;

        private String sMessage;

        private Font TextFont;
        private Brush TextBrush;

        /// <summary>
        /// Background copied before any page text is drawn; every redraw starts from it so the old
        /// text and picture vanish.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;


        private String sTracking;

        /// <summary>
        /// Chooses between the plus and minus picture sets on both pages; it is fixed at
        /// construction and never changes while the window is open.
        /// </summary>
        private Boolean bMustBePositive;


        #region Initialization


        private System.ComponentModel.IContainer components;



        public SecondLaserLengthDetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, String sTrackingIncoming, Boolean bMustBePositiveIncoming)
        {
            InitializeComponent();

            // The flag is stored before AddControlsAndCreateObjects, because the first DrawText
            // already reads it.
            this.bMustBePositive = bMustBePositiveIncoming;
            this.mainMenuForm = mainMenuFormIncoming;

            this.sTracking = sTrackingIncoming;
            this.CallingZalriViaForm = zalriViaFormIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }


        private void SetFontsPensAndBrushes()
        {
            this.TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            this.TextBrush = new System.Drawing.SolidBrush(ColorDP.ZalriViaWhite);
        }



        #endregion initialization




        #region Main Methods





        /// <summary>
        /// Sets up in order: page count, initial picture and message (case 0 of DrawText replaces
        /// both at once), font and brush, buttons, background copy, then the first draw. After an
        /// OutOfMemoryException it shows the heap size, forces a collection, waits for finalizers
        /// and runs again from the start.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.iPicturesToDisplayTotal = 2;

                this.MessageBitmap = ImageFileRetriever.SecondLaserLengt540x395();

                this.sMessage = this.mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__SecondLength;

                this.SetFontsPensAndBrushes();

                this.ButtonSettings();
                this.LabelSettings();

                // Clone returns object, hence the cast to Bitmap.
                this.ConstantBackGroundToDrawOn = (Bitmap)this.Bitmap_ZalriViaForm.Clone();

                this.DrawText();
            }
            catch (OutOfMemoryException m)
            {


                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());






                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                m.ToString();

                this.AddControlsAndCreateObjects();

            }
        }




        /// <summary>
        /// Back, Up and Down are created by the buttonMet factory and wired to their handlers; the
        /// handlers are removed again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()

        {
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);



            this.UpButton = this.mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
            this.UpButton.Pressed += new EventHandler(this.UpButton_Pressed);
            this.UpButton.BringToFront();

            this.DownButton = this.mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
            this.DownButton.Pressed += new EventHandler(this.DownButton_Pressed);
            this.DownButton.BringToFront();
        }



        /// <summary>
        /// Disposes each button, the picture box, the picture, the brush and the background copy,
        /// removes the Pressed handlers, and finishes with UseFulDisposeMethods.CloseAndDispose.
        /// The null checks cover members that setup may not have created.
        /// </summary>
        public override void DisposeAndClose()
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
            if (this.MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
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
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }

            if (this.UpButton != null)
            {
                this.UpButton.Pressed -= new EventHandler(this.UpButton_Pressed);
            }
            if (this.DownButton != null)
            {
                this.DownButton.Pressed -= new EventHandler(this.DownButton_Pressed);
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
            if (this.MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
            }
            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
            }

            if (this.ConstantBackGroundToDrawOn != null)
            {
                this.ConstantBackGroundToDrawOn.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }




        /// <summary>
        /// Disabling this form before enabling the caller keeps further presses away from it while
        /// it closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.CallingZalriViaForm.Enabled = true;


            this.DisposeAndClose();

        }


        /// <summary>
        /// Moves back one page, wrapping: with two pages, index 0 becomes 1 and index 1 becomes 0.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            if (this.iNumberToDisplay > 0)
            {
                this.iNumberToDisplay--;
            }
            else
            {
                this.iNumberToDisplay = this.iPicturesToDisplayTotal - 1;
            }
            this.DrawText();
        }


        /// <summary>
        /// Moves forward, wrapping at the last page: index 1 becomes 0, and any index at or past
        /// the end also becomes 0.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            if (this.iNumberToDisplay >= (this.iPicturesToDisplayTotal - 1))
            {
                this.iNumberToDisplay = 0;
            }
            else
            {
                this.iNumberToDisplay++;
            }
            this.DrawText();
        }



        private void LabelSettings()
        {
        }



        /// <summary>
        /// Clears to green, lays the saved background over it, picks the picture for the current
        /// page and sign, then draws the message at y 40, the counter, the picture and the tracking
        /// string before refreshing the picture box.
        /// </summary>
        private void DrawText()
        {

            this.Graphics_ZalriViaForm.Clear(System.Drawing.Color.Green);

            this.Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);




            // Case 0 shows the zoomed-in view at 512x400 and case 1 the 330x400 view. In both,
            // bMustBePositive picks the plus or minus image, so a caller passing false sees only
            // minus images.
            switch (this.iNumberToDisplay)
            {
                case 0:

                    if (this.bMustBePositive)
                    {
                        this.MessageBitmap = ImageFileRetriever.ArmLaser_Ctrl_X_Pluss_ZoomIn_512x400();
                    }
                    else
                    {
                        this.MessageBitmap = ImageFileRetriever.ArmLaser_Ctrl_X_Minus_ZoomIn_512x400();
                    }
                    this.sMessage = this.mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__SecondLength;


                    break;

                case 1:

                    if (this.bMustBePositive)
                    {
                        this.MessageBitmap = ImageFileRetriever.ArmLaser_Ctrl_X_Pluss_330x400();
                    }
                    else
                    {
                        this.MessageBitmap = ImageFileRetriever.ArmLaser_Ctrl_X_Minus_330x400();
                    }

                    this.sMessage = this.mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__SecondLength;


                    break;
            }




            this.Graphics_ZalriViaForm.DrawString(
                sMessage,
                this.TextFont,
                 this.TextBrush,
                this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);


            // One-based counter: index 0 shows "1/2" and index 1 shows "2/2", at the fixed point
            // 580, 30.
            this.Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(this.iNumberToDisplay + 1) + "/" + this.iPicturesToDisplayTotal.ToString(),
                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);



            this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, this.Graphics_ZalriViaForm);




            // Drawn at this.Location plus the tracking label offsets, in the 10-point scaled font.
            this.Graphics_ZalriViaForm.DrawString(
                this.sTracking,
                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);



            // The page is drawn through Graphics_ZalriViaForm; refreshing the picture box makes it
            // appear.
            this.PictureBox_ZalriViaForm.Refresh();


        }





        #endregion main methods



        #region Dispose


        /// <summary>
        /// Disposes the designer components container, then the base form; the page resources are
        /// freed in DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: DPI autoscaling at 96 dpi and a 638 by 455 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SecondLaserLengthDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SecondLaserLengthDetailsForm";
            this.Text = "SecondLaserLengthDetailsForm";
            this.ResumeLayout(false);

        }
        #endregion Dispose
    }
}
