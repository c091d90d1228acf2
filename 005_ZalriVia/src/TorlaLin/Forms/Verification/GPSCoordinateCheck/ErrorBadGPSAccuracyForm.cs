/*
 * Shows an error screen saying the GPS accuracy is too poor, with advice to check that corrections
 * are being received. The constructor stores mainMenuForm first and then calls
 * AddControlsAndCreateObjects, which applies the standard window style, creates the single OK
 * button and draws the two message lines. Pressing OK returns to the digging view through
 * EnterDiggingForm(false) and then disposes this form. There is no other way forward from this
 * screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Verification.GPSCoordinateCheck
{
	/// <summary>
	/// Summary description for ErrorBadGPSAccuracyForm.
	/// </summary>
	public class   ErrorBadGPSAccuracyForm : ZalriViaForm
	{
		#region GraphicsFormsMethods
		PictureBoxButton OKButton;
		#endregion GraphicsFormsMethods

		#region Design
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion Design

		#region StartinTheForm
		/// <summary>
		/// mainMenuForm must be assigned before AddControlsAndCreateObjects, because the style,
		/// button and text steps all read it.
		/// </summary>
		public ErrorBadGPSAccuracyForm( MainMenuForm mainMenuFormIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			AddControlsAndCreateObjects();
		}
		/// <summary>
		/// Releases the picture box and the OK button, then closes and disposes the form through
		/// the shared helper.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (OKButton != null)
			{
				OKButton.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				//Man behöver sätta stilen innan man skapar buttons.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				// Creates the button before drawing the text, following the same setup order as
				// the other wizard forms.
				ButtonSettings();
				LabelSettings();
			}
			catch (OutOfMemoryException e)
			{
				// On OutOfMemoryException this reports memory use, disposes the picture box and
				// the OK button if it exists, and collects garbage. It then runs the whole setup
				// again.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				PictureBox_ZalriViaForm.Dispose();
				if (OKButton != null)
				{
					OKButton.Dispose();
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				e.ToString();
				AddControlsAndCreateObjects();
			}
		}
		#endregion StartinTheForm

		#region GraphicsRoutines

		void LabelSettings()
		{
			// The headline is drawn at y = 60 in the 20-point font, and the advice line is drawn
			// below it at y = 135 in the 16-point font. Both positions are scaled to the screen.
			Graphics_ZalriViaForm.DrawString(
				"GPS fix lost. The accuracy is too poor to continue.",
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
				new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
				SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
						60,
						mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
						mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
			Graphics_ZalriViaForm.DrawString(
			    "Make sure your GPS is receiving corrections and try again.",
			    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
			    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
			    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
					        mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
					        135,
					        mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
					        mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
		}
		void ButtonSettings()
		{
			// The OK button gets its caption from the shared text strings, not from a literal.
			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			OKButton.Pressed += new System.EventHandler(OKButton_Pressed);
		}
		#endregion GraphicsRoutines

		#region ButtonMetods
		private void OKButton_Pressed(object sender, EventArgs e)
		{
			// Opens the digging view first, so that window exists before this form is disposed.
			mainMenuForm.EnterDiggingForm(false);
			DisposeAndClose();
		}
		#endregion ButtonMetods

		#region Design


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer disposal: the components container is released only when disposing
			// is true.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ErrorBadGPSAccuracyForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ErrorBadGPSAccuracyForm";
			this.Text = "ErrorBadGPSAccuracyForm";
			this.ResumeLayout(false);

		}
		#endregion Design
		#endregion Design
	}
}
