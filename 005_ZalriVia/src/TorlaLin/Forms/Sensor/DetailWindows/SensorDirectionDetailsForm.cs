/*
 * Shows a two-page guide to sensor mounting direction. Each page is a picture with a localized
 * label and an "n/2" counter, and the guide starts at the page index passed to the constructor.
 * The constructor stores the main menu, the calling form and the index.
 * AddControlsAndCreateObjects then creates the font, brush and buttons, snapshots the background
 * and draws. Up and Down change iNumberToDisplay with wrap-around and call DrawText, which
 * repaints from the snapshot, picks the picture and text for the index and refreshes. Back
 * re-enables the calling form and tears this one down through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Presentation.Components;
using ZalriVia;

namespace TorlaLin.Forms.Sensor.DetailWindows
{
    public class SensorDirectionDetailsForm : ZalriViaForm
    {
        /// <summary>
        /// Zero-based page index taken from the constructor: 0 shows the normal-mount page and 1
        /// the reverse one, and the counter shows the index plus one.
        /// </summary>
        int iNumberToDisplay; //which to display
        /// <summary>
        /// Set to 2 in setup and used both for wrap-around and as the counter's denominator.
        /// </summary>
        int iPicturesToDisplayTotal; //total amount to cycle through


        PictureBoxButton UpButton;
        PictureBoxButton DownButton;
        PictureBoxButton BackButton;

        /// <summary>
        /// Starts as the VerifyProcedure picture. DrawText replaces it for index 0 or 1; for any
        /// other index it keeps whatever it held.
        /// </summary>
        Bitmap MessageBitmap;

        ZalriViaForm CallingZalriViaForm;

        /// <summary>
        /// Label drawn above the picture; DrawText sets it for index 0 or 1.
        /// </summary>
        string sMessage;

        Font TextFont;
        Brush TextBrush;

        /// <summary>
        /// Background snapshot painted first on each redraw, so the previous label is covered.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn;

        private System.ComponentModel.IContainer components = null;

        ////////////////////////////////////////////////////////////
        //CONSTRUCTOR
        public SensorDirectionDetailsForm(MainMenuForm mainMenuFormIncoming,
                                            ZalriViaForm zalriViaFormIncoming,
                                            int iNumberToDisplayIncoming)
        {
            // Runs first so the designer size and scaling are set before the standard window
            // settings.
            InitializeComponent();

            //object creation===================
            mainMenuForm = mainMenuFormIncoming;
            // The index is not range-checked. An index outside 0..1 matches no case in DrawText,
            // which then draws the previous picture and text with a counter such as "6/2" for an
            // index of 5.
            iNumberToDisplay = iNumberToDisplayIncoming;
            CallingZalriViaForm = zalriViaFormIncoming;
            //==================================

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Builds everything and draws the starting page before the constructor returns.
            AddControlsAndCreateObjects(); //this is where all controls are actually initially created

        }//END OF CONSTRUCTOR

        private void SetFontsPensAndBrushes()
        {
            // The label font is scaled to the screen. The brush is created here and disposed in
            // DisposeAndClose.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);

            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);

        }//END of SetFontsPensAndBrushes

        /// <summary>
        /// Sets the page total before DrawText, which uses it for the counter. The snapshot is also
        /// taken before DrawText, so it holds no label.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                //setup configurations
                iPicturesToDisplayTotal = 2;

                MessageBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                sMessage = "";

                SetFontsPensAndBrushes();

                ButtonSettings(); //Most detail windows only _need_ the back button but I have yet to make a BackButton ONLY method --__--

                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                DrawText(); //BECAREFUL TO KEEP THIS AT THE END

            }
            catch (OutOfMemoryException)
            {
                // On OutOfMemoryException the user sees two message boxes, then a full collection
                // runs and the setup restarts.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // If the rerun fails again, its own catch block retries again, until one pass
                // completes.
                AddControlsAndCreateObjects();
            }
        }//END of AddControlsAndCreateObjects

        private void ButtonSettings()
        {
            //----------
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // The Back, Up and Down handlers are hooked here and unhooked in DisposeAndClose.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //----------
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            UpButton.BringToFront();

            //----------
            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();

        }//END of ButtonSettings

        //This function is basically ZalriViaForm.Dispose() but it's used to ward off OutOfMemoryExceptions in the case of very frequent form loading and unloading
        public override void DisposeAndClose()
        {
            //inside
            if (UpButton != null)
            {
                // DisposeAndClose releases the buttons and picture box, then the picture, brush
                // and snapshot, then detaches the handlers; every step has its own null check.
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
            //outside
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



            //inside
            if (BackButton != null)
            {
                // Removal with a new delegate works because delegates compare equal by target and
                // method.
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

            //------------
            //RESTUNT THINGS INSIDE 
            //------------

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
            //outside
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

            // The form itself is closed and disposed last.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }//END of DisposeAndClose


        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Stops input here, hands it back to the calling form, then tears down.
            this.Enabled = false;

            CallingZalriViaForm.Enabled = true;

            DisposeAndClose();
        }



        //--------------------------------
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Up decrements the index: 1 goes to 0, and 0 wraps to total minus one, which is 1. A
            // negative index also wraps to 1, while a too-large index such as 5 only steps down to
            // 4.
            if (iNumberToDisplay > 0)
            {
                iNumberToDisplay--;
            }
            else
            {
                iNumberToDisplay = iPicturesToDisplayTotal - 1;
            }
            DrawText();
        }//END of UpButton_Pressed
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Down wraps the last index (1), or anything larger, to 0; otherwise it increments, so
            // 0 goes to 1 and -1 goes to 0.
            if (iNumberToDisplay >= iPicturesToDisplayTotal - 1)
            {
                iNumberToDisplay = 0;
            }
            else
            {
                iNumberToDisplay++;
            }
            DrawText();
        }//END of DownButton_Pressed
        //--------------------------------

        private void DrawText()
        {
            // Clearing and repainting the snapshot removes the previous page's label and picture.
            Graphics_ZalriViaForm.Clear(Color.Green);

            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = ImageFileRetriever.BucketSensor_on_CtrlArm_540x401();
                    sMessage = mainMenuForm.allTextStrings.Sensor_Normal;
                    break;
                case 1:
                    MessageBitmap = ImageFileRetriever.BucketSensorMount_InsideCtrlArm_540x401();
                    sMessage = mainMenuForm.allTextStrings.Sensor_Reverse;
                    break;
            }//end of switch for Sensor Direction details

            Graphics_ZalriViaForm.DrawString(sMessage,
                                                            TextFont, 
                                                            TextBrush, 
                                                            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                            40
                                                            );
            // Counter built from the index plus one over the total, for example "1/2" for index 0,
            // at an unscaled position of 580, 30.
            Graphics_ZalriViaForm.DrawString(ZalriVia.ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(),
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                            580,
                                                            30
                                                            );

            // The picture is drawn last, after the label and counter.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            //refresh
            PictureBox_ZalriViaForm.Refresh();
        }//END of DrawText

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always passes disposal on to the base form.
            base.Dispose(disposing);
        }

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
    }//END OF CLASS
}//END OF NAMESPACE
