/*
 * Shows a full-window message after a new sensor could not be added, listing four possible
 * reasons, one of which repeats the serial number passed in. The constructor stores the main menu
 * form, serial number and radio connection form, then builds the screen: window settings, an OK
 * button, a 1.5-second timer that keeps raising the form, and text drawn onto the form's bitmap.
 * Pressing OK runs DisposeAndClose, which stops the timer, waits on bDrawing, shows the radio
 * connection form again if it still exists, and closes this form.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

using ZalriVia;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.Business.Kinematics;

using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace TorlaLin.Forms.Sensor
{
	/// <summary>
	/// Summary description for TellAddSensorNotSuccesfulForm.
	/// </summary>
	public class TellAddSensorNotSuccesfulForm : ZalriViaForm
	{
		System.Windows.Forms.Timer       windowsFormsTimer;
		private string                   sSerialNumber;
		/// <summary>
		/// Starts true and is cleared only at the end of DrawScreen or a timer tick, so the wait in
		/// DisposeAndClose cannot finish before the first full draw has completed.
		/// </summary>
		private bool                     bDrawing = true;

		/// <summary>
		/// DisposeAndClose sets this form visible again unless it is null or already disposed.
		/// </summary>
		private VerifyingRadioConnectionForm    verConForm;

		private PictureBoxButton         OKButton;
		private System.ComponentModel.IContainer components;
	

		public TellAddSensorNotSuccesfulForm(MainMenuForm mainMenuFormIncoming, string sSerialNumberIncoming, VerifyingRadioConnectionForm verConFormIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// These fields must be set before AddControlsAndCreateObjects, because that setup
			// reads mainMenuForm for window settings, the button, colours and text.
			mainMenuForm       = mainMenuFormIncoming;
			sSerialNumber      = sSerialNumberIncoming;
			verConForm         = verConFormIncoming;

			AddControlsAndCreateObjects();
		}



		#region Creating screen stuff

		/// <summary>
		/// Window settings and the OK button come first; the timer is started next, and the screen
		/// is drawn last.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{

				// Colour and pretty fonts
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				// Add the OK button
				ButtonSettings();

				// Create the Timer
				windowsFormsTimer         = new System.Windows.Forms.Timer();
				windowsFormsTimer.Tick   += new EventHandler(this.windowsFormsTimer_Tick);
				windowsFormsTimer.Interval = 1500;      // 1.5 Sec
				windowsFormsTimer.Enabled  = true;

				DrawScreen();
			}
			catch (OutOfMemoryException)
			{
				// On OutOfMemoryException the user sees two message boxes, the second giving the
				// managed heap size. The picture box is disposed, a full collection runs and waits
				// for finalizers, and then the whole setup runs again by recursion, creating
				// another timer and button.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				PictureBox_ZalriViaForm.Dispose();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				AddControlsAndCreateObjects();
			}
			
		}


		private void ButtonSettings()
		{
			OKButton     = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			OKButton.Pressed += new System.EventHandler(this.OKButton_Pressed);
		}


		#endregion Creating screen stuff


		#region Methods

		/// <summary>
		/// Order of steps: stop the timer so no new tick starts, spin until bDrawing is false,
		/// dispose the button and picture box, show the radio connection form, detach the tick and
		/// OK handlers, then close and dispose through UseFulDisposeMethods.
		/// </summary>
		public override void DisposeAndClose()
		{
			windowsFormsTimer.Enabled = false;
			do {  } while (bDrawing);		// kill annoying race condition


			if (OKButton          != null) { OKButton.Dispose();          }
			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

			// An ObjectDisposedException from setting Visible is logged to file, and the close
			// carries on.
			try
			{
				if ((verConForm != null) && (!verConForm.IsDisposed))
				{
					verConForm.Visible = true;
				}
			}
			catch (ObjectDisposedException e)
			{
				ExceptionLogger.LogToFile(e);
			}

			if (windowsFormsTimer != null) { windowsFormsTimer.Tick   -= new EventHandler(this.windowsFormsTimer_Tick);      }
			if (OKButton          != null) { OKButton.Pressed         -= new System.EventHandler(this.OKButton_Pressed);     }
			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

			if (OKButton          != null) { OKButton.Dispose();          }
			
			UseFulDisposeMethods.CloseAndDispose(this); 
		  
		}


		private void OKButton_Pressed(object sender, System.EventArgs e)
		{
			DisposeAndClose();
		}


		/// <summary>
		/// Sets bDrawing around BringToFront so that the wait in DisposeAndClose treats a running
		/// tick as busy.
		/// </summary>
		private void windowsFormsTimer_Tick(object sender, System.EventArgs e)
		{
			bDrawing = true;
			BringToFront();
			bDrawing = false;
		}

		
		/// <summary>
		/// Paints the main menu's unchanged background, scaled to the full size of the form's
		/// bitmap, then a 20pt heading and 16pt lines. Each text rectangle is given in 600x400
		/// design units and scaled by AdjustToScreenSize. The heading sits at y=20, the reasons
		/// label at y=80, and the four reasons every 40 units from y=120 to y=240.
		/// </summary>
		private void DrawScreen()
		{

			bDrawing = true;

			Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
											new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
											new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
											GraphicsUnit.Pixel);


			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_CouldNotConnectNewSensor,
											 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
											 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
											 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 20, 600, 400)));

			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_PossibleReasons,
											 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
											 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
											 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 80, 600, 400)));

			Graphics_ZalriViaForm.DrawString("1. " + sSerialNumber + " " + mainMenuForm.allTextStrings.Sensor_IsTheWrongSerialNumber,
											 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
											 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
											 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 120, 600, 400)));

			Graphics_ZalriViaForm.DrawString("2. " + mainMenuForm.allTextStrings.Sensor_NewSensorNoBattr,
											 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
											 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
											 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 160, 600, 400)));
			
			Graphics_ZalriViaForm.DrawString("3. " + mainMenuForm.allTextStrings.Sensor_IsOutOfReach,
											 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
											 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
											 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 200, 600, 400)));

			Graphics_ZalriViaForm.DrawString("4. " + mainMenuForm.allTextStrings.Sensor_IsBroken,
											 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
											 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
											 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 240, 600, 400)));

			// Refresh puts the newly drawn bitmap on screen; bDrawing is cleared only after it.
			PictureBox_ZalriViaForm.Refresh();
			bDrawing = false;
		}
		
		#endregion Methods




		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose




		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TellAddSensorNotSuccesfulForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "TellAddSensorNotSuccesfulForm";
			this.Text = "TellAddSensorNotSuccesfulForm";
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	
	
	}
}
