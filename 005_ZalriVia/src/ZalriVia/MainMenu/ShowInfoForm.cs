using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu
{

	/// <summary>
	/// Summary description for ShowInfoForm.
	/// </summary>
	/// 
	internal class ShowInfoForm : ZalriVia.GraphicClasses.ZalriViaForm
	{
		// Graphics
		private Graphics TextGraphics = null;
		private Bitmap TextBitmap = null;
		// Integers
		private int iCalculatorTextBoxDistanceFromPanelSide;
		// Brushes
		private Brush TextBrush;
		// Colors
		private Color TextBackGroundColor;
		private PictureBox TextPictureBox;
		private Font TextFont;
		private Brush ChosenTextBrush;
		private Brush TextDisplayedNotWrittenBrush;
		private Brush ChosenBackGroundBrush;
		// Buttons
		private GraphicClasses.PictureBoxButton BackButton;
		// Previous form
		private GraphicClasses.ZalriViaForm callingForm;
		private string sHeading;
		private string sValue;
		//
		// Designer
		private System.ComponentModel.IContainer components = null;
		//
		internal ShowInfoForm(MainMenuForm mainMenuFormIncoming, GraphicClasses.ZalriViaForm callingFormIncoming, string sHeadingIncoming, string sValueIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			sValue = sValueIncoming;
			sHeading = sHeadingIncoming;
			callingForm = callingFormIncoming;
			////
			// Set some integers
			iCalculatorTextBoxDistanceFromPanelSide = mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;
			//
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			//// Create buttons
			ButtonSettings();
			//// 
			//// Create the calculators textbox
			Size textBitmapSizeLocal = new Size(
				640 - mainMenuForm.graphicParameters.CalculatorPanelDistanceFromSide,
				mainMenuForm.graphicParameters.CalculatorTextBoxHeight);

			// The bitmap and its Graphics are kept for the form's lifetime and released in
			// DisposeAndClose.
			TextBitmap = new Bitmap(textBitmapSizeLocal.Width, textBitmapSizeLocal.Height);
			TextGraphics = Graphics.FromImage(TextBitmap);
			//	
			//// Create a Windows PictureBox to display the offscreen Bitmap.
			TextPictureBox = new PictureBox();
			// The picture box is added before it is sized and placed, and it is brought to the
			// front at the end of the constructor so it shows above the form's own picture box.
			this.Controls.Add(TextPictureBox);

			TextPictureBox.Size = TextBitmap.Size;

			//// Add coordinates
			TextPictureBox.Location = new Point(
				10,
				mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
					+ mainMenuForm.graphicParameters.FormTrackingLabelHeight
					+ mainMenuForm.graphicParameters.CalculatorPanelDistanceFromFormTrackingLabel);
			// Create the fonts used on the buttons
			TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_40f);
			//// Create the brush used when the text is written
			TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
			TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
			//// Create the brush used to color the text when a button is pressed
			ChosenTextBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
			//// Create the brush used when the text and window is displayed but the user haven't entered any value 
			TextDisplayedNotWrittenBrush = new SolidBrush(System.Drawing.Color.FromArgb(162, 162, 162));
			//// Create the brush used to draw the button background when it is pushed
			ChosenBackGroundBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaGreen);

			////
			//// Draw the heading
			Graphics_ZalriViaForm.DrawString(sHeadingIncoming
			, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f)
			, new SolidBrush(TextBackGroundColor)
			, SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 100, 300, 500)));

			//// Draw the textwindow
			DrawTextLabel();
			//
			BringToFront();
			TextPictureBox.BringToFront();
		}
		//// Methods
		private void DrawTextLabel()
		{
			//
			// Run through loop drawing the number value field
			TextGraphics.Clear(TextBackGroundColor);

			// A null or empty sValue leaves only the cleared background.
			TextGraphics.DrawString(sValue, TextFont, TextBrush, 1f, 1f);

			// Update the Textlabel picturebox
			TextPictureBox.Image = TextBitmap;
		} // End of Draw textwindow 
		#region Button methods
		//
		#region Buttons
		// Set the buttons		
		private void ButtonSettings()
		{
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			// savebuttonLocation is computed here but never used.
			Point panelCornerLocal = this.Location;
			Point savebuttonLocation = new Point(
				panelCornerLocal.X
					+ mainMenuForm.graphicParameters.MenuWindowSizeGet.Width
					- mainMenuForm.graphicParameters.CalculatorPanelDistanceFromSide
					- mainMenuForm.graphicParameters.CalculatorButtonWidth * 4
					- mainMenuForm.graphicParameters.CalculatorButtonHorizontalDistanceBeetweenButtons * 3,
					this.Location.Y
					+ mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
					+ mainMenuForm.graphicParameters.FormTrackingLabelHeight
					+ mainMenuForm.graphicParameters.CalculatorPanelDistanceFromFormTrackingLabel);
		}

		//// Button methods
		#region Button Pressed methods
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// The form is disabled first so no second Back press is handled while the calling form
			// is restored.
			Enabled = false;
			callingForm.Visible = true;
			callingForm.Activate();
			callingForm.Enabled = true;
			DisposeAndClose();
		}//
		#endregion		// Button pressed methods
		#endregion	// Button methods
		#endregion
		//
		internal override void DisposeAndClose()
		{
			// Every resource is released twice below, so each Dispose here must tolerate a second
			// call.
			if (TextGraphics != null) TextGraphics.Dispose();
			if (TextBitmap != null) TextBitmap.Dispose();
			if (TextBrush != null) TextBrush.Dispose();
			if (TextPictureBox != null) TextPictureBox.Dispose();
			if (ChosenTextBrush != null) ChosenTextBrush.Dispose();
			if (TextDisplayedNotWrittenBrush != null) TextDisplayedNotWrittenBrush.Dispose();
			if (ChosenBackGroundBrush != null) ChosenBackGroundBrush.Dispose();
			if (BackButton != null) BackButton.Dispose();
			if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

			// The handler is detached only after BackButton has already been disposed above.
			if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			if (TextGraphics != null) TextGraphics.Dispose();
			if (TextBitmap != null) TextBitmap.Dispose();
			if (TextBrush != null) TextBrush.Dispose();
			if (TextPictureBox != null) TextPictureBox.Dispose();
			if (ChosenTextBrush != null) ChosenTextBrush.Dispose();
			if (TextDisplayedNotWrittenBrush != null) TextDisplayedNotWrittenBrush.Dispose();
			if (ChosenBackGroundBrush != null) ChosenBackGroundBrush.Dispose();
			if (BackButton != null) BackButton.Dispose();
			if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		//// Code generated to adjust sizes automatically
		#region Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CalculatorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "CalculatorForm";
			this.Text = "CalculatorForm";
			this.ResumeLayout(false);

		}
		#endregion //// Code generated to adjust sizes automatically closed
	}
}
