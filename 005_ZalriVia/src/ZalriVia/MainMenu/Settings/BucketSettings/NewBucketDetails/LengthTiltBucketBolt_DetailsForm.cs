/*
 * Shows a two-page detail window in the bucket settings, where each page draws a picture, a
 * message text and an "n/total" page counter over a copy of the background left by the form
 * underneath. The constructor stores the main menu and calling forms and applies the standard
 * window settings. AddControlsAndCreateObjects then builds fonts, buttons and the background
 * snapshot and draws page 0. Up and Down cycle iNumberToDisplay through the pages with wraparound,
 * and each press redraws through DrawText. Back re-enables the calling form and disposes this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails
{
    internal class LengthTiltBucketBolt_DetailsForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        #region Variables

        /// <summary>
        /// Zero-based index of the page shown; it starts at 0 as a field default, and the Up and
        /// Down handlers keep it between 0 and iPicturesToDisplayTotal - 1.
        /// </summary>
        int iNumberToDisplay;
        int iPicturesToDisplayTotal;

        PictureBoxButton UpButton;
        PictureBoxButton DownButton;
        PictureBoxButton BackButton;
        /// <summary>
        /// Picture for the current page; DrawText disposes it and loads a new one on every redraw.
        /// </summary>
        Bitmap MessageBitmap;

        /// <summary>
        /// Form that opened this one; the Back handler re-enables it before this form closes.
        /// </summary>
        ZalriViaForm CallingZalriViaForm;
        
        string sMessage;

        Font TextFont;

        Brush TextBrush;

        /// <summary>
        /// Snapshot of the form bitmap taken before any text is drawn, so every redraw starts from
        /// the same background instead of drawing text over earlier text.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors
            /// <summary>
            /// mainMenuForm must be assigned before SetStandardWindowSettings and
            /// AddControlsAndCreateObjects run, because both reach through mainMenuForm.gmc.
            /// </summary>
            internal LengthTiltBucketBolt_DetailsForm(MainMenuForm mainMenuFormIncoming,ZalriViaForm zalriViaFormIncoming)
            {
                InitializeComponent();

                mainMenuForm = mainMenuFormIncoming;
                CallingZalriViaForm = zalriViaFormIncoming;

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //Add buttons and labelsboxes
                AddControlsAndCreateObjects();
            }
        #endregion

            /// <summary>
            /// The text font is scaled to the screen size; DisposeAndClose releases the brush.
            /// </summary>
            void SetFontsPensAndBrushes()
            {
                TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
                TextBrush = new SolidBrush(ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
            }

            ///<summary>
            ///Adds all the controls to the form.
            ///</summary>
            internal override void AddControlsAndCreateObjects()
            {
                // On OutOfMemoryException the handler shows two message boxes, forces a
                // collection, waits for finalizers and then runs this whole method again from the
                // start.
                try
                {
                    // Two pages, matching the two cases in DrawText's switch; with this value Down
                    // wraps from index 1 back to 0.
                    iPicturesToDisplayTotal = 2;

                    //Image to draw
                    MessageBitmap = CalriLio.PNGImageNamed.LengthBu_TiltAxis_BucketBoltCenterAxis_496x400();

                    sMessage = "";

                    SetFontsPensAndBrushes();

                    ButtonSettings();

                    LabelSettings();

                    //To begin with, we want to draw on the background form left over by the main menu
                    ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                    // DrawText needs the font, the brush and the background snapshot, so it runs
                    // last. The snapshot is cloned just before this call, while the bitmap still
                    // holds no text from this form.
                    DrawText();
                }
                catch (OutOfMemoryException e)
                {
                    MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                    MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + (GC.GetTotalMemory(false)).ToString());
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    e.ToString();
                    AddControlsAndCreateObjects();
                }
            }

            
            /// <summary>
            /// Buttons come from the shared button helper; BringToFront keeps Up and Down above the
            /// picture box that holds the drawing.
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
            #region DisposeAndClose

            /// <summary>
            /// Releases the buttons, picture box, bitmaps and brush, removes the Pressed handlers
            /// and finally closes the form through CloseAndDispose.
            /// </summary>
            internal override void DisposeAndClose()
            {
                //Release the memory of the controls 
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

                //Remove Handlers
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

            #endregion
    
            #region ButtonSettings

            #region Handlers
            /// <summary>
            /// Disables this form and enables the calling form before disposal, so input returns to
            /// the form underneath.
            /// </summary>
            void BackButton_Pressed(object sender, EventArgs e)
            {
                //Restore background values
                this.Enabled = false;
                CallingZalriViaForm.Enabled = true;

                DisposeAndClose();
            }

            void UpButton_Pressed(object sender, EventArgs e)
            {
                // Steps back with wraparound: with 2 pages, index 1 becomes 0 and index 0 becomes
                // 1.
                if (iNumberToDisplay > 0)
                {
                    --iNumberToDisplay;
                }
                else
                {
                    iNumberToDisplay = iPicturesToDisplayTotal - 1;
                }
                DrawText();
            }
            void DownButton_Pressed(object sender, EventArgs e)
            {
                // Steps forward and returns to 0 from the last index; because the test is >=, any
                // index at or past the last one also resets to 0.
                if (iNumberToDisplay >= iPicturesToDisplayTotal - 1)
                {
                    iNumberToDisplay = 0;
                }
                else
                {
                    ++iNumberToDisplay;
                }
                DrawText();
            }
            #endregion

            #endregion

            #region Labels
            void LabelSettings()
            {

            }
            #endregion

            #region DrawText
            /// <summary>
            /// Rebuilds the whole image on each call: clear, copy the background snapshot, choose
            /// the picture and text by page index, draw the text, counter and picture, then refresh
            /// the picture box.
            /// </summary>
            void DrawText()
            {
                //Start with completly empty picturebox background
                Graphics_ZalriViaForm.Clear(Color.Green);

                //Draw background form on which we draw
                Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);



                // Each case disposes the bitmap it replaces and loads a new one into
                // MessageBitmap. Both pages show the same message text.
                switch (iNumberToDisplay)
                {
                    case 0:
                        if (MessageBitmap != null) { MessageBitmap.Dispose(); }
                        MessageBitmap = CalriLio.PNGImageNamed.LengthBu_TiltAxis_BucketBoltCenterAxis_496x400();
                        sMessage = mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength;
                        break;
                    case 1:
                        if (MessageBitmap != null) { MessageBitmap.Dispose(); }
                        MessageBitmap = CalriLio.PNGImageNamed.Length_TiltAxis_BucketBolt_Perspective_Minus_516x400();
                        sMessage = mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength;
                        break;
                }

                // The message is drawn at the standard label distance from the side and 40 pixels
                // from the top.
                Graphics_ZalriViaForm.DrawString(sMessage,
                            TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

                // The counter is 1-based: index 0 of 2 pages shows "1/2", and index 1 shows "2/2".
                Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + (iPicturesToDisplayTotal).ToString()
                                                  , SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);


                // The shared bitmap helper places the page picture onto the same graphics after
                // the text is drawn.
                mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

                // Refresh makes the picture box repaint from the updated bitmap; drawing alone
                // does not show the changes.
                PictureBox_ZalriViaForm.Refresh();
            }
            #endregion

            #region Disposing
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            #endregion

            #region InitializeComponent
            /// <summary>
            /// Designer layout with a 638x455 client size; SetStandardWindowSettings runs
            /// afterwards in the constructor.
            /// </summary>
            private void InitializeComponent()
            {
                this.SuspendLayout();
                // 
                // LengthTiltBucketBolt_DetailsForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.AutoScroll = true;
                this.ClientSize = new System.Drawing.Size(638, 455);
                this.Name = "LengthTiltBucketBolt_DetailsForm";
                this.Text = "LengthTiltBucketBolt_DetailsForm";
                this.ResumeLayout(false);

            }
            #endregion
    }
}
