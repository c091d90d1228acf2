/*
 * Shows a four-page viewer that pairs a picture with a caption and a page counter, covering
 * bucket, blade or cutter-head dimensions and the sensor calibration state. The constructor stores
 * the calling form and the calibration flag, then AddControlsAndCreateObjects builds the font, the
 * brush and the Back, Up and Down buttons, and keeps a snapshot of the form's bitmap. DrawText
 * starts each repaint from that snapshot. It picks the picture and caption for iNumberToDisplay
 * and disposes the picture it replaces. Up and Down wrap the page index around, and Back
 * re-enables the calling form before this one is torn down.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails;
using CalriLio;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails
{
	internal class BucketLengthsSummaryDetailsFrom : ZalriVia.GraphicClasses.ZalriViaForm
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Zero-based index of the page on show, starting at 0. The Up and Down handlers keep it
		/// within 0..iPicturesToDisplayTotal-1.
		/// </summary>
		private int iNumberToDisplay;
		/// <summary>
		/// Page count, used for wrapping and for the "n/total" counter. DrawText's switch handles
		/// only 0 to 3, so a larger value would give pages that keep the previous picture and
		/// caption.
		/// </summary>
		private int iPicturesToDisplayTotal;

		private PictureBoxButton UpButton;
		private PictureBoxButton DownButton;
		private PictureBoxButton BackButton;
		/// <summary>
		/// Picture currently drawn in the detail window. DrawText replaces it and disposes the
		/// bitmap it replaced.
		/// </summary>
		private Bitmap MessageBitmap;

		/// <summary>
		/// Form that opened this one. It is re-enabled when Back is pressed.
		/// </summary>
		private ZalriVia.GraphicClasses.ZalriViaForm CallingZalriViaForm;

		private string sMessage;
		private Font TextFont;
		private System.Drawing.Brush TextBrush;

		/// <summary>
		/// Copy of the form's bitmap, taken once setup is done and before any page text is drawn.
		/// Each redraw starts from it, so old captions and counters are not painted over.
		/// </summary>
		private Bitmap ConstantBackGroundToDrawOn;
		/// <summary>
		/// Selects the caption on the last page: the calibrated text when true, the calibrate
		/// prompt when false.
		/// </summary>
		private bool bCalibrated;
		private bool bSetupRetried;  //true once setup has been run again after an OutOfMemoryException

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "BucketLengthsSummaryDetailsFrom";
			this.Text = "BucketLengthsSummaryDetailsFrom";
			this.ResumeLayout(false);

		}
		#endregion
		internal BucketLengthsSummaryDetailsFrom(MainMenuForm mainMenuFormIncoming, ZalriVia.GraphicClasses.ZalriViaForm zalriViaFormIncoming, bool bCalibratedImc)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			bCalibrated = bCalibratedImc;
			mainMenuForm = mainMenuFormIncoming;
			CallingZalriViaForm = zalriViaFormIncoming;
			// Must run after mainMenuForm is assigned, because the window helpers are reached
			// through that field.
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			AddControlsAndCreateObjects();
		}
		private void SetFontsPensAndBrushes()
		{
			TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
			TextBrush = new System.Drawing.SolidBrush(ColorDP.ZalriViaWhite);
		}
		internal override void AddControlsAndCreateObjects()
		{
            try
            {
                // Four pages, matching cases 0 to 3 in DrawText.
                iPicturesToDisplayTotal = 4;     
                // Initial picture. The first DrawText call, on page 0, assigns a new bitmap and so
                // disposes this one.
                MessageBitmap = PNGImageNamed.VerifyProcedure_1a_540x395();

                sMessage = "";
                // The font and brush must exist before DrawText uses them further down.
                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();

                // The snapshot must be cloned before DrawText, which clears Graphics_ZalriViaForm
                // and redraws from this copy.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();	
                DrawText();
            }
            catch (System.OutOfMemoryException)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                // Collects garbage and waits for finalizers so that memory held by the failed
                // attempt can be reclaimed before the retry.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // The setup is retried once; a second OutOfMemoryException is passed on.
                if (bSetupRetried) { throw; }
                bSetupRetried = true;
                // Buttons from the failed attempt are disposed and set to null, so that
                // ButtonSettings in the retry does not add a second set.
                if (BackButton != null) { BackButton.Dispose(); BackButton = null; }
                if (UpButton != null) { UpButton.Dispose(); UpButton = null; }
                if (DownButton != null) { DownButton.Dispose(); DownButton = null; }
                // Second attempt. Because bSetupRetried is now true, another OutOfMemoryException
                // is rethrown out of this nested call.
                AddControlsAndCreateObjects();
            }
	
		}
		private void ButtonSettings()
		{			
			// Each button comes from the shared button factory and is hooked to its handler here.
			// DisposeAndClose unhooks them.
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed +=new EventHandler(BackButton_Pressed);

			UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
			UpButton.Pressed +=new EventHandler(UpButton_Pressed);
			// Brings the arrow buttons in front of the other controls on the form.
			UpButton.BringToFront();

			DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
			DownButton.Pressed +=new EventHandler(DownButton_Pressed);
			DownButton.BringToFront();
		}
		// NEW DISPOSE AND CLOSE
		//
		internal override void DisposeAndClose()
		{
			// Disposes the buttons, the picture box, the bitmaps and the text brush, and unhooks
			// the Pressed handlers. It then closes the form through CloseAndDispose.
			if (UpButton != null) { UpButton.Dispose();}
			if (DownButton != null) { DownButton.Dispose();}

			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose();}
			if (BackButton != null) { BackButton.Dispose();}

			if (MessageBitmap != null) { MessageBitmap.Dispose(); }
			if (TextBrush != null) { TextBrush.Dispose(); }
			if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

			if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed);}
			if (UpButton != null) { UpButton.Pressed -= new EventHandler(UpButton_Pressed);}
			if (DownButton != null) { DownButton.Pressed -= new EventHandler(DownButton_Pressed);}

			if (UpButton != null) { UpButton.Dispose();}
			if (DownButton != null) { DownButton.Dispose();}

			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose();}
			if (BackButton != null) { BackButton.Dispose();}

			if (MessageBitmap != null) { MessageBitmap.Dispose(); }
			if (TextBrush != null) { TextBrush.Dispose(); }
			if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }
			UseFulDisposeMethods.CloseAndDispose(this);

		}
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Disables this form first so that no further presses are handled while control goes
			// back to the calling form.
			this.Enabled = false;
			CallingZalriViaForm.Enabled = true;
			DisposeAndClose();
		}

		private void UpButton_Pressed(object sender, EventArgs e)
		{
			// Moving up from page 0 wraps to the last page. With 4 pages, index 0 becomes 3;
			// otherwise the index drops by one.
			if (iNumberToDisplay > 0)
			{
				iNumberToDisplay = iNumberToDisplay - 1;
			}
			else
			{
				iNumberToDisplay = iPicturesToDisplayTotal -1;
			}
			DrawText();
		}
		private void DownButton_Pressed(object sender, EventArgs e)
		{
			// Moving down from the last page wraps to the first. Index 3 becomes 0; otherwise the
			// index rises by one.
			if (iNumberToDisplay >= iPicturesToDisplayTotal - 1)
			{
				iNumberToDisplay = 0;
			}
			else
			{
				iNumberToDisplay = iNumberToDisplay + 1;
			}
			DrawText();
		}
		private void LabelSettings()
		{
		}
		private void DrawText()
		{
			// Keeps the old picture so it can be disposed once the new page's bitmap is assigned.
			Bitmap PreviousMessageBitmap = MessageBitmap;
			// Clears to green and then draws the saved background, which erases the previous
			// caption and counter.
			Graphics_ZalriViaForm.Clear(System.Drawing.Color.Green);
			Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

			switch(iNumberToDisplay)
			{
				case 0:
					MessageBitmap = PNGImageNamed.WebLength_Illustration_263x270();
					sMessage = mainMenuForm.allTextStrings.Bucket_LengthWebWLength;
					break;
				case 1:
					MessageBitmap = UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);
					// The caption depends on the machine mode. Doser GPS modes get the blade
					// height text, dredger and back-tool doser modes get the cutter-head digging
					// length, and all other modes get the front length text.
					if (mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Doser_GPS || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Demo_Doser_GPS)
					{
						sMessage = mainMenuForm.allTextStrings.Bucket_BladeHeight;
					}
                    else if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        sMessage = mainMenuForm.allTextStrings.Bucket_CutterHeads + " " + mainMenuForm.allTextStrings.Digging_Length;
                    }
                    else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        sMessage = mainMenuForm.allTextStrings.Bucket_CutterHeads + " " + mainMenuForm.allTextStrings.Digging_Length;
                    }
					else
					{
						sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;
					}
					break;
				case 2:
					MessageBitmap = UsefulBitmapMethods.GetRegularBucketWidth(mainMenuForm);
					// Same mode split as page 1, using the width texts.
					if (mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Demo_Doser_GPS || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Doser_GPS)
					{
						sMessage = mainMenuForm.allTextStrings.Bucket_BladeWidth;
					}
                    else if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        sMessage = mainMenuForm.allTextStrings.Bucket_CutterHeads + " " + mainMenuForm.allTextStrings.Digging_Width;
                    }
                    else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        sMessage = mainMenuForm.allTextStrings.Bucket_CutterHeads + " " + mainMenuForm.allTextStrings.Digging_Width;
                    }
					else
					{
						sMessage = mainMenuForm.allTextStrings.Bucket_LengthWidthWLength;
					}
					break;
				case 3:
					MessageBitmap = UsefulBitmapMethods.GetRegularBucketCalibration(mainMenuForm);
					// Page 4's caption reflects the calibration flag passed to the constructor.
					if (bCalibrated)
					{
						sMessage = mainMenuForm.allTextStrings.Sensor_Calibrated;
					}
					else
					{
						sMessage = mainMenuForm.allTextStrings.Sensor_Calibrate;
					}
					break;
			}
			// Draws the caption at the configured side margin, 40 pixels from the top.
			Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
			// The counter is 1-based, so index 2 with 4 pages shows "3/4".
			Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);

			// Disposes the old picture only when a different bitmap object replaced it, so the
			// bitmap on show is never disposed.
			if (PreviousMessageBitmap != null && PreviousMessageBitmap != MessageBitmap) { PreviousMessageBitmap.Dispose(); }
			mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);
			// Refreshes the picture box so the redrawn bitmap appears on screen.
			PictureBox_ZalriViaForm.Refresh();

		}
	} // end of class
} // end of namespace
