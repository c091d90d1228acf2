/*
 * Shows a three-page picture viewer for the boom length detail, paged with Up and Down buttons and
 * left with Back. AddControlsAndCreateObjects creates the buttons, snapshots the form bitmap into
 * ConstantBackGroundToDrawOn and draws the first page. Every later page change redraws from that
 * snapshot through DrawText, so nothing from the previous page remains. iNumberToDisplay is the
 * only state that changes, and it wraps around at both ends. Back re-enables the form that opened
 * this one and then disposes this one.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using CalriLio;

#endregion

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails
{
	internal class ArticBoom_BoomLength_DetailsForm : ZalriViaForm
	{
		#region DECLARATIONS

		private IContainer components;
		/// <summary>
		/// Zero-based page index, 0 when the form is created. DrawText has cases for 0, 1 and 2
		/// only.
		/// </summary>
		private int iNumberToDisplay;
		/// <summary>
		/// Page count, set to 3 in AddControlsAndCreateObjects. It decides where Up and Down wrap
		/// and the total shown in the counter, so it has to match DrawText's cases.
		/// </summary>
		private int iPicturesToDisplayTotal;

		private PictureBoxButton UpButton, DownButton, BackButton;

		private Bitmap MessageBitmap;
		/// <summary>
		/// The form that opened this viewer. BackButton_Pressed re-enables it.
		/// </summary>
		private ZalriViaForm CallingZalriViaForm;

		private string sMessage;
		private Font TextFont;

		private Brush TextBrush;

		/// <summary>
		/// Copy of the form bitmap taken before any page is drawn. DrawText paints it back to wipe
		/// the previous page.
		/// </summary>
		private Bitmap ConstantBackGroundToDrawOn;
		/// <summary>
		/// Tracking text supplied by the caller, drawn unchanged on every page.
		/// </summary>
		private string sTracking;

		#endregion

		#region CONSTRUCTORS

		/// <summary>
		/// Designer dispose pattern: releases the designer container only when disposing, then
		/// defers to the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			//
			// ArticBoom_BoomLength_DetailsForm
			//
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new Size(638, 455);
			Name = "ArticBoom_BoomLength_DetailsForm";
			Text = "ArticBoom_BoomLength_DetailsForm";
			ResumeLayout(false);
		}

		/// <summary>
		/// The standard window settings are applied here rather than inside
		/// AddControlsAndCreateObjects, so the OutOfMemoryException retry does not repeat them.
		/// </summary>
		internal ArticBoom_BoomLength_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
		{
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming; //mainMenuForm intialization!
			sTracking = sTrackingIncoming;

			CallingZalriViaForm = zalriViaFormIncoming;

			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			AddControlsAndCreateObjects();
		}

		#endregion

		#region METHODS

		private void SetFontsPensAndBrushes()
		{
			TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
			TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
		}

		#region AddControlsAndCreateObjects/"GRAPHICS-DISCARD/DISPOSE"

		/// <summary>
		/// The first MessageBitmap loaded here is disposed and replaced by DrawText right away. The
		/// clone has to come after ButtonSettings and LabelSettings and before DrawText, so the
		/// snapshot holds the background without any page content.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				iPicturesToDisplayTotal = 3;
				MessageBitmap = PNGImageNamed.VerifyProcedure_1a_540x395();
				sMessage = "";
				SetFontsPensAndBrushes();
				ButtonSettings();
				LabelSettings();
				ConstantBackGroundToDrawOn = (Bitmap) Bitmap_ZalriViaForm.Clone();

				DrawText();
			}

			catch (OutOfMemoryException outOfMemoryException)
			{
				// On OutOfMemoryException it shows two message boxes, forces a collection and
				// waits for it, then reruns the whole build recursively.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

				GC.Collect();
				GC.WaitForPendingFinalizers();
				outOfMemoryException.ToString();
				AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Up and Down are brought to the front of the form's z-order after creation.
		/// </summary>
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
		/// Disposes the buttons, picture box, bitmaps and brush, unhooks the three Pressed
		/// handlers, runs the same disposals again, and then closes the form.
		/// </summary>
		internal override void DisposeAndClose()
		{
			// Recommended when using pens and brushes. You should dispose of them when you're done with them.
			if (UpButton != null)
				UpButton.Dispose();
			if (DownButton != null)
				DownButton.Dispose();
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			if (BackButton != null)
				BackButton.Dispose();

			if (MessageBitmap != null)
				MessageBitmap.Dispose();
			if (TextBrush != null)
				TextBrush.Dispose();
			if (ConstantBackGroundToDrawOn != null)
				ConstantBackGroundToDrawOn.Dispose();

			//Remove event handlers
			if (BackButton != null)
				BackButton.Pressed -= BackButton_Pressed;
			if (UpButton != null)
				UpButton.Pressed -= UpButton_Pressed;
			if (DownButton != null)
				DownButton.Pressed -= DownButton_Pressed;

			//Final Dispose
			if (UpButton != null)
				UpButton.Dispose();
			if (DownButton != null)
				DownButton.Dispose();
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			if (BackButton != null)
				BackButton.Dispose();

			if (MessageBitmap != null)
				MessageBitmap.Dispose();
			if (TextBrush != null)
				TextBrush.Dispose();
			if (ConstantBackGroundToDrawOn != null)
				ConstantBackGroundToDrawOn.Dispose();

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#endregion

		#region EVENTS

		/// <summary>
		/// Disables this form, re-enables the caller, then disposes and closes this form.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			CallingZalriViaForm.Enabled = true;
			DisposeAndClose();
		}

		/// <summary>
		/// Steps back one page, wrapping from the first page to the last: with 3 pages, index 0
		/// becomes 2.
		/// </summary>
		private void UpButton_Pressed(object sender, EventArgs e)
		{
			if (iNumberToDisplay > 0)
				iNumberToDisplay--;
			else
				iNumberToDisplay = iPicturesToDisplayTotal - 1;

			DrawText();
		}

		/// <summary>
		/// Steps forward, wrapping from the last page to the first: with 3 pages, index 2 becomes
		/// 0.
		/// </summary>
		private void DownButton_Pressed(object sender, EventArgs e)
		{
			if (iNumberToDisplay >= (iPicturesToDisplayTotal - 1))
				iNumberToDisplay = 0;
			else
				iNumberToDisplay++;

			DrawText();
		}

		#endregion

		#region LabelSettings/ButtonSettings

		private void LabelSettings() { }

		#endregion

		#region GRAPHICS

		/// <summary>
		/// Rebuilds the page from scratch. It clears to green, draws the saved background over it,
		/// and swaps in the page bitmap and message. Then it draws the message, the counter, the
		/// picture and the tracking text before refreshing the picture box.
		/// </summary>
		private void DrawText()
		{
			Graphics_ZalriViaForm.Clear(Color.Green);
			Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);
			// The previous page bitmap is disposed before the switch loads the next one.
			if (MessageBitmap != null)
				MessageBitmap.Dispose();
			// All three pages show the same boom length text; only the picture differs.
			switch (iNumberToDisplay)
			{
				case 0:
					MessageBitmap = PNGImageNamed.ArticBoom_BoomLength_540x395();
					sMessage = mainMenuForm.allTextStrings.Machine_LengthBoom;
					break;
				case 1:
					MessageBitmap = PNGImageNamed.BoomLengthDetails_BoomPinCenter_540x399();
					sMessage = mainMenuForm.allTextStrings.Machine_LengthBoom;
					break;
				case 2:
					MessageBitmap = PNGImageNamed.BoomLengthDetails_ArmPinCenter_540x399();
					sMessage = mainMenuForm.allTextStrings.Machine_LengthBoom;
					break;
			}

			Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
			// The counter shows the one-based page over the total at a fixed, unscaled position of
			// 580, 30. For example, index 2 gives '3/3'.
			Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(),
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);

			mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

			Graphics_ZalriViaForm.DrawString(sTracking, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
				new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
				Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

			// The drawing above goes to the form's graphics, and Refresh makes the picture box
			// repaint so it shows the result.
			PictureBox_ZalriViaForm.Refresh();
		}

		#endregion

		#endregion
	}
}
