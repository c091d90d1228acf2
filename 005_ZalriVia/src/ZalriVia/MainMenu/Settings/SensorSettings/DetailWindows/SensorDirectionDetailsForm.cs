/*
 * Shows a two-page detail window for the sensor mount direction. Each page has a picture and a
 * caption, and the up and down buttons page between them, wrapping around at the ends. The
 * constructor stores the starting page and the calling form and applies the window settings.
 * AddControlsAndCreateObjects then creates the font and brush and the buttons, copies the prepared
 * form bitmap into ConstantBackGroundToDrawOn and draws the current page. DrawText repaints every
 * page over that saved copy, so earlier captions and pictures are not left behind. Back re-enables
 * the calling form and closes this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.SensorSettings.DetailWindows
{
    internal class SensorDirectionDetailsForm : ZalriViaForm
    {
        /// <summary>
        /// Zero-based page index, normally 0 to iPicturesToDisplayTotal minus 1. The starting value
        /// comes from the caller unchanged.
        /// </summary>
        private int iNumberToDisplay;
        /// <summary>
        /// Page count, set to 2 in AddControlsAndCreateObjects. Both paging handlers and the page
        /// counter read it.
        /// </summary>
        private int iPicturesToDisplayTotal;
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;
        private Bitmap MessageBitmap;
        /// <summary>
        /// The form that opened this window. BackButton_Pressed enables it again before this form
        /// closes.
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;
        private string sMessage;
        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// Copy of the form bitmap taken after the buttons are set up and before any page is drawn.
        /// DrawText paints it first each time.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Unlike the other settings forms, this one applies the window settings in the
        /// constructor, before AddControlsAndCreateObjects.
        /// </summary>
        internal SensorDirectionDetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, int iNumberToDisplayIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iNumberToDisplay = iNumberToDisplayIncoming;
            CallingZalriViaForm = zalriViaFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        private void SetFontsPensAndBrushes()
        {
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }


        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Set first, because DrawText and the paging handlers rely on the total.
                iPicturesToDisplayTotal = 2;
                // Initial picture and an empty message. DrawText replaces both when the index is 0
                // or 1.
                MessageBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();
                sMessage = "";

                SetFontsPensAndBrushes();

                ButtonSettings();

                // The background copy has to exist before the first DrawText call, because
                // DrawText draws it over the cleared surface.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                DrawText();
            }
            catch (OutOfMemoryException exception)
            {
                // On OutOfMemoryException, the memory total is reported, a full collection runs
                // while waiting for finalizers, and setup is retried by a recursive call.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += UpButton_Pressed;
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += DownButton_Pressed;
            DownButton.BringToFront();
        }

        /// <summary>
        /// Releases the buttons, picture box, current message bitmap, text brush and background
        /// copy, then removes the three handlers and hands the form to CloseAndDispose. Each step
        /// is skipped for a null field.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //Dispose created objects 
            if ((UpButton != null))
            {
                UpButton.Dispose();
            }
            if ((DownButton != null))
            {
                DownButton.Dispose();
            }
            if ((PictureBox_ZalriViaForm != null))
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if ((BackButton != null))
            {
                BackButton.Dispose();
            }
            if ((MessageBitmap != null))
            {
                MessageBitmap.Dispose();
            }
            if ((TextBrush != null))
            {
                TextBrush.Dispose();
            }
            if ((ConstantBackGroundToDrawOn != null))
            {
                ConstantBackGroundToDrawOn.Dispose();
            }

            //Unsubscribe events
            if ((BackButton != null))
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if ((UpButton != null))
            {
                UpButton.Pressed -= UpButton_Pressed;
            }
            if ((DownButton != null))
            {
                DownButton.Pressed -= DownButton_Pressed;
            }




            //Dispose
            if ((UpButton != null))
            {
                UpButton.Dispose();
            }
            if ((DownButton != null))
            {
                DownButton.Dispose();
            }
            if ((PictureBox_ZalriViaForm != null))
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if ((BackButton != null))
            {
                BackButton.Dispose();
            }
            if ((MessageBitmap != null))
            {
                MessageBitmap.Dispose();
            }
            if ((TextBrush != null))
            {
                TextBrush.Dispose();
            }
            if ((ConstantBackGroundToDrawOn != null))
            {
                ConstantBackGroundToDrawOn.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled and the calling form enabled before closing, so input goes
            // back to the window underneath.
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Steps one page back and wraps from the first page to the last. With 2 pages, index 1
        /// becomes 0 and index 0 becomes 1.
        /// </summary>
        private void UpButton_Pressed(object sender, System.EventArgs e)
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
        /// Steps one page forward and wraps from the last page to 0. Because the test is &gt;=, any
        /// index above the last page also goes back to 0.
        /// </summary>
        private void DownButton_Pressed(object sender, System.EventArgs e)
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


        private void DrawText()
        {

            // Clearing the surface and redrawing the saved background removes the previous page
            // before the new one is drawn.
            Graphics_ZalriViaForm.Clear(System.Drawing.Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);


            // Only indexes 0 and 1 assign a picture and a caption. Any other index keeps the
            // picture and caption from before.
            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = CalriLio.PNGImageNamed.BucketSensor_on_CtrlArm_540x401();
                    sMessage = mainMenuForm.allTextStrings.Sensor_Normal;
                    break;
                case 1:
                    MessageBitmap = CalriLio.PNGImageNamed.BucketSensorMount_InsideCtrlArm_540x401();
                    sMessage = mainMenuForm.allTextStrings.Sensor_Reverse;
                    break;
            }
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, Convert.ToSingle(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide), Convert.ToSingle(40.0));
            // The counter shows the page number counting from one at fixed coordinates 580 and 30.
            // For example, index 0 of 2 pages prints 1/2.
            Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Convert.ToSingle(580), Convert.ToSingle(30));
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);
            // The picture box is refreshed so that it shows the bitmap just drawn.
            PictureBox_ZalriViaForm.Refresh();

        }


        // DISPOSE

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true, and base.Dispose
            // always follows.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SensorDirectionDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SensorDirectionDetailsForm";
            this.Text = "SensorDirectionDetailsForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
