/*
 * Shows a four-page picture guide. Each page pairs one of four images with the same first-length
 * instruction text, a "page/total" counter and a tracking string supplied by the caller. The
 * constructor stores the main menu and the calling form, then AddControlsAndCreateObjects loads
 * the font, creates the Back, Up and Down buttons, copies the form bitmap and draws page 0. Up and
 * Down move iNumberToDisplay around a wrapping range and call DrawText, which rebuilds the whole
 * page from the saved copy. Back re-enables the calling form and tears this window down through
 * DisposeAndClose.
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
    public class FirstLaserLengthDetailsForm : ZalriViaForm
    {

        /// <summary>
        /// Zero-based page index. It starts at 0 because an unassigned Int32 field defaults to 0,
        /// the Up and Down handlers keep it within 0 to iPicturesToDisplayTotal - 1, and it picks
        /// the case in DrawText.
        /// </summary>
        private Int32 iNumberToDisplay;

        /// <summary>
        /// Page count, set to 4 in AddControlsAndCreateObjects. It must equal the number of cases
        /// in DrawText, because an index with no case keeps the previous picture and message.
        /// </summary>
        private Int32 iPicturesToDisplayTotal;



        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;

        private PictureBoxButton BackButton;


        /// <summary>
        /// Picture for the current page. DrawText assigns a new bitmap on every draw, and
        /// DisposeAndClose disposes the one held last.
        /// </summary>
        private Bitmap MessageBitmap;



        private ZalriViaForm CallingZalriViaForm;

        private String sMessage;

        private Font TextFont;
        private Brush TextBrush;

        /// <summary>
        /// Copy of Bitmap_ZalriViaForm, taken before any page text is drawn. Each DrawText starts
        /// from this background instead of painting over the previous page.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;


        private String sTracking;



        #region Initialization


        private System.ComponentModel.IContainer components;


        /// <summary>
        /// mainMenuForm and CallingZalriViaForm are set before window settings and
        /// AddControlsAndCreateObjects, which depend on them.
        /// </summary>
        public FirstLaserLengthDetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, String sTrackingIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.sTracking = sTrackingIncoming;
            this.CallingZalriViaForm = zalriViaFormIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }


        private void SetFontsPensAndBrushes()
        {
            // The brush is kept in a field so DisposeAndClose can release it.
            this.TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            this.TextBrush = new System.Drawing.SolidBrush(ColorDP.ZalriViaWhite);
        }



        #endregion initialization




        #region Main Methods





        /// <summary>
        /// The order matters: the font must exist before DrawText runs, and the background copy is
        /// taken after the buttons and before the first page. Case 0 of DrawText at once replaces
        /// the bitmap and message set here. On OutOfMemoryException two message boxes appear, the
        /// second with the managed heap size read without forcing a collection; the collector then
        /// runs, finalizers are awaited, and the method starts again from the top.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.iPicturesToDisplayTotal = 4;

                this.MessageBitmap = ImageFileRetriever.FirstLaserLengt540x395();

                this.sMessage = this.mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength;

                this.SetFontsPensAndBrushes();

                this.ButtonSettings();
                this.LabelSettings();

                this.ConstantBackGroundToDrawOn = (Bitmap)this.Bitmap_ZalriViaForm.Clone();

                this.DrawText();
            }
            catch (OutOfMemoryException m)
            {


                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());






                // Collect followed by WaitForPendingFinalizers lets pending finalizers run before
                // the retry asks for memory again.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                m.ToString();

                this.AddControlsAndCreateObjects();

            }
        }




        /// <summary>
        /// Each button comes from the buttonMet factory. Its Pressed handler is hooked here and
        /// unhooked in DisposeAndClose, and BringToFront raises Up and Down above sibling controls.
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
        /// Releases the buttons, picture box, current picture, text brush and background copy,
        /// unhooks the Pressed handlers, and ends with UseFulDisposeMethods.CloseAndDispose. The
        /// null checks let it run even if setup stopped part way. Unhooking with a new EventHandler
        /// works because delegates compare equal by target and method.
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
        /// This form is disabled first so it takes no more input, and the caller is enabled before
        /// this window is disposed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.CallingZalriViaForm.Enabled = true;


            this.DisposeAndClose();

        }


        /// <summary>
        /// Steps back one page and wraps from the first page to the last: with four pages, index 2
        /// becomes 1 and index 0 becomes 3.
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
        /// Steps forward and wraps from the last page to the first: with four pages, index 3
        /// becomes 0, and the &gt;= test also sends any index past the end back to 0.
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
        /// Repaints the whole page in a fixed order: clear to green, draw the saved background,
        /// choose the picture and message, then draw the text at y 40, the counter, the picture
        /// through DrawDetailWindowPicture and the tracking string, and refresh.
        /// </summary>
        private void DrawText()
        {

            this.Graphics_ZalriViaForm.Clear(System.Drawing.Color.Green);

            this.Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);




            // Only the picture differs between the cases. Each case fetches a new bitmap from
            // ImageFileRetriever and replaces the field reference.
            switch (this.iNumberToDisplay)
            {
                case 0:

                    this.MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Length_BucketBolt_LaserSensor_Pluss_428x400();
                    this.sMessage = this.mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength;


                    break;

                case 1:

                    this.MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.FirstLaserLengt540x395_BracketCloseUp();
                    this.sMessage = this.mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength;


                    break;


                case 2:

                    this.MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.FirstLaserLengt540x395_BracketCloseUp_WithSensor();
                    this.sMessage = this.mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength;


                    break;
                case 3:

                    this.MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DetailBBCB_BB_540x395();
                    this.sMessage = this.mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength;






                    break;
            }




            this.Graphics_ZalriViaForm.DrawString(
                sMessage,
                this.TextFont,
                 this.TextBrush,
                this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);


            // The counter is one-based: index 0 with four pages shows "1/4". It is drawn at the
            // fixed point 580, 30, which is not scaled.
            this.Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(this.iNumberToDisplay + 1) + "/" + this.iPicturesToDisplayTotal.ToString(),
                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);



            this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, this.Graphics_ZalriViaForm);




            // The position adds this.Location to the configured offsets, so it depends on where
            // the form sits.
            this.Graphics_ZalriViaForm.DrawString(
                this.sTracking,
                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);



            // Everything above is drawn through Graphics_ZalriViaForm; refreshing the picture box
            // makes the new page appear.
            this.PictureBox_ZalriViaForm.Refresh();


        }





        #endregion main methods



        #region Dispose


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: DPI autoscaling from 96 dpi and a 638 by 455 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FirstLaserLengthDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstLaserLengthDetailsForm";
            this.Text = "FirstLaserLengthDetailsForm";
            this.ResumeLayout(false);

        }
        #endregion Dispose
    }
}
