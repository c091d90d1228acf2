/*
 * Shows a two-page help window for the arm laser's second-length step. Each page has a picture,
 * instruction text and a page counter; Up and Down page through it and Back closes it. Setup
 * creates the buttons and then copies the form bitmap into ConstantBackGroundToDrawOn, so every
 * later redraw starts from that base. DrawText does all page drawing: it restores the copy, picks
 * the plus or minus picture for the current page from bMustBePositive, draws the text, counter,
 * picture and tracking string, and refreshes. Back re-enables the calling form, then releases this
 * window's buttons, bitmaps and brush.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.MainMenu;
using ZalriVia;
using OpenNETCF.Windows.Forms;
using ZalriVia.MainMenu.Settings.ProgramSettings.Graphics;
using ZalriVia.MainMenu.Settings.ProgramSettings.ScreenOrientation;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.SensorSettings.DetailWindows
{
    internal class SecondLaserLengthDetailsForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;

        // Current page and number of pages
        private int iNumberToDisplay;
        /// <summary>
        /// Set to 2 during setup. iNumberToDisplay starts at the int default of 0, and the Up and
        /// Down handlers keep it between 0 and this value minus 1.
        /// </summary>
        private int iPicturesToDisplayTotal;

        // The buttons

        private PictureBoxButton UpButton, DownButton, BackButton;

        /// <summary>
        /// Picture for the current page. DrawText assigns a new one on every redraw, and
        /// DisposeAndClose disposes whichever bitmap is held last.
        /// </summary>
        private Bitmap MessageBitmap;

        /// <summary>
        /// The form that opened this window; Back enables it again before this window closes.
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;

        // Fonts, Pens and Brushes for Graphics

        private string sMessage;
        /// <summary>
        /// Set in SetFontsPensAndBrushes and used only for the instruction text.
        /// </summary>
        private Font TextFont;
        private Brush TextBrush;

        // Just a backGround to draw on
        private Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Caller-supplied text drawn at the tracking position on every page.
        /// </summary>
        private string sTracking;

        /// <summary>
        /// Chooses the Pluss or Minus picture set on both pages.
        /// </summary>
        private bool bMustBePositive;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Mobile Designer support.
        /// Do not change the method contents inside the source code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // SecondLaserLengthDetailsForm

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SecondLaserLengthDetailsForm";
            this.Text = "SecondLaserLengthDetailsForm";

            this.ResumeLayout(false);
        }

        #endregion

        // Constructor
        internal SecondLaserLengthDetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming, bool bMustBePositiveIncoming)
        {
            InitializeComponent();

            // mainMenuForm has to be set before SetStandardWindowSettings and
            // AddControlsAndCreateObjects, because both read through it.
            bMustBePositive = bMustBePositiveIncoming;
            mainMenuForm            = mainMenuFormIncoming;

            sTracking = sTrackingIncoming;
            
            CallingZalriViaForm         = zalriViaFormIncoming;

            // Settings for window and this object
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The standard window settings are applied in the constructor, before
            // AddControlsAndCreateObjects, so a retry after OutOfMemoryException does not apply
            // them a second time.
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
                // Two pages, numbered 0 and 1 internally and shown as 1/2 and 2/2.
                iPicturesToDisplayTotal = 2;

                // DrawText runs at the end of this method and assigns a new picture and message
                // for page 0, so these first values are replaced before anything is drawn with
                // them.
                MessageBitmap = CalriLio.PNGImageNamed.SecondLaserLengt540x395();

                sMessage = mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__SecondLength;
                        

                // TextFont and TextBrush must exist before DrawText runs, because it draws with
                // them.
                SetFontsPensAndBrushes();

                ButtonSettings();
                LabelSettings();

                // All graphics until Window displays

                ConstantBackGroundToDrawOn = (Bitmap)this.Bitmap_ZalriViaForm.Clone();

                // The background copy is taken after the buttons and labels are set up but before
                // any page content, so each DrawText call can restore it and remove the previous
                // page.
                DrawText();
            }
            catch (OutOfMemoryException myError)
            {
                // On OutOfMemoryException the user sees the memory in use, a full collection runs
                // and waits for pending finalizers, and setup is retried by calling this method
                // again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();

                string sFoo;
                sFoo = myError.ToString();

                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            // Up and Down are brought to the front of the form's other controls.
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
        }

        /// <summary>
        /// Releases the buttons, picture box, page bitmap, brush and background copy, and removes
        /// the three Pressed handlers. The shared close helper runs last.
        /// </summary>
        internal override void DisposeAndClose()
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

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Back button pressed
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // This window stops taking input before the calling form is made usable again and this
            // window is torn down.
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;

            DisposeAndClose();
        }
        #endregion

        #region Up button pressed

        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Moves back one page and wraps from the first page to the last. With two pages, 1
            // goes to 0 and 0 goes to 1.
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
        #endregion

        #region Down button pressed

        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Moves forward one page and wraps from the last page to the first. With two pages, 0
            // goes to 1 and 1 goes back to 0.
            if (iNumberToDisplay >= (iPicturesToDisplayTotal - 1))
            {
                iNumberToDisplay = 0;
            }
            else
            {
                iNumberToDisplay++;
            }

            DrawText();
        }
        #endregion

        /// <summary>
        /// Label settings, positions, fonts, etc.
        /// </summary>
        private void LabelSettings()
        {
          
        }

        // The main draw method
        private void DrawText()
        {
            // Clearing the form and drawing the setup-time background copy removes the previous
            // page's picture and text before the new page is drawn.
            this.Graphics_ZalriViaForm.Clear(Color.Green);

            this.Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            // Page 0 uses the ZoomIn pictures and page 1 the 330x400 pictures; on each page
            // bMustBePositive picks the Pluss or Minus variant. Both pages use the same message.
            // Any other index keeps the previous picture and message.
            switch (iNumberToDisplay)
            {
                case 0:
                    {
                        if (bMustBePositive)
                        {
                            MessageBitmap = CalriLio.PNGImageNamed.ArmLaser_Ctrl_X_Pluss_ZoomIn_512x400();
                        }
                        else
                        {
                            MessageBitmap = CalriLio.PNGImageNamed.ArmLaser_Ctrl_X_Minus_ZoomIn_512x400();
                        }

                        sMessage = mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__SecondLength;

                        break;
                    }
                case 1:
                    {
                        if (bMustBePositive)
                        {
                            MessageBitmap = CalriLio.PNGImageNamed.ArmLaser_Ctrl_X_Pluss_330x400();
                        }
                        else
                        {
                            MessageBitmap = CalriLio.PNGImageNamed.ArmLaser_Ctrl_X_Minus_330x400();
                        }

                        sMessage = mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__SecondLength;

                        break;
                    }
            }

            this.Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

            // The counter is the zero-based page plus one over the total, so page 0 of 2 reads
            // 1/2. It is drawn at the fixed point 580, 30.
            this.Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString() , SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580 , 30);

            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, this.Graphics_ZalriViaForm);

            // The tracking text sits at the form's screen location plus the tracking offsets.
            this.Graphics_ZalriViaForm.DrawString(sTracking, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The picture box is refreshed so it repaints with the page just drawn.
            PictureBox_ZalriViaForm.Refresh();
        }
    }
}
