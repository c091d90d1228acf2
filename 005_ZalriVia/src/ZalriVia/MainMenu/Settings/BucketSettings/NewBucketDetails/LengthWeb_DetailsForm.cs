/*
 * Shows a small gallery of explanatory pictures, each with a caption and a one-based counter, that
 * the user pages through with Up and Down. Setup creates fonts, the three buttons and a copy of
 * the form's bitmap taken before any text is drawn. Every repaint starts from that copy, loads the
 * picture for the current index, disposes the picture it replaces, and draws the caption, the
 * counter and the picture. If setup runs out of memory it collects garbage and retries once. Back
 * re-enables the calling form and tears this one down.
 */
using System;
using ZalriVia.GraphicClasses;
using System.Drawing;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails
	{
	/// <summary>
	/// Pages cyclically through iPicturesToDisplayTotal pictures, each with a caption and an
	/// "n/total" counter. Back returns to CallingZalriViaForm, which is expected to have been
	/// disabled while this form is open.
	/// </summary>
	internal class LengthWeb_DetailsForm : ZalriViaForm
		{
		#region Variables
		/// <summary>
		/// Zero-based page index, kept in 0..iPicturesToDisplayTotal-1 by the Up and Down handlers;
		/// it starts at 0, so the first DrawText shows case 0.
		/// </summary>
		int iNumberToDisplay;
		/// <summary>
		/// Page count; it matches the four cases 0..3 in DrawText, because an index with no case
		/// would keep the previous picture and caption.
		/// </summary>
		int iPicturesToDisplayTotal;
		PictureBoxButton UpButton;
		PictureBoxButton DownButton;
		PictureBoxButton BackButton;
		Bitmap MessageBitmap;
		ZalriViaForm CallingZalriViaForm;
		string sMessage;
		bool bSetupRetried;  //true once setup has been run again after an OutOfMemoryException
		Font TextFont;
		Brush TextBrush;
		/// <summary>
		/// Clean background, captured before any text is drawn, so each repaint draws over it
		/// instead of over the previous caption and counter.
		/// </summary>
		Bitmap ConstantBackGroundToDrawOn;
		private IContainer components;
		#endregion

		internal LengthWeb_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming)
			{
			InitializeComponent();
			// mainMenuForm must be set before AddControlsAndCreateObjects, because the button
			// factories and DrawText read through it.
			mainMenuForm = mainMenuFormIncoming;
			CallingZalriViaForm = zalriViaFormIncoming;
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			AddControlsAndCreateObjects();
			}

		private void SetFontsPensAndBrushes()
			{
			TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
			TextBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
			}

		#region AddControlsAndCreateObjects
		/// <summary>
		/// The order matters: fonts and buttons come before the clone, and the clone comes before
		/// DrawText, which paints from it.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
			{
			try
				{
				iPicturesToDisplayTotal = 4;
				// This is only the starting picture; the first DrawText replaces it with the case
				// 0 picture and disposes it if that is a different object.
				MessageBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();
				sMessage = "";
				SetFontsPensAndBrushes();
				ButtonSettings();
				LabelSettings();
				ConstantBackGroundToDrawOn = (Bitmap)this.Bitmap_ZalriViaForm.Clone();
				DrawText();
				}
			catch (System.OutOfMemoryException memExcept)
				{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
				GC.Collect();
				GC.WaitForPendingFinalizers();
				memExcept.ToString();
				// The setup is retried once; a second OutOfMemoryException is passed on.
				if (bSetupRetried) { throw; }
				bSetupRetried = true;
				// The buttons from the failed attempt are disposed and nulled before the recursive
				// retry creates new ones.
				if (BackButton != null) { BackButton.Dispose(); BackButton = null; }
				if (UpButton != null) { UpButton.Dispose(); UpButton = null; }
				if (DownButton != null) { DownButton.Dispose(); DownButton = null; }
				AddControlsAndCreateObjects();
				}
			}
		
		private void ButtonSettings()
			{
            // Each button gets its Pressed handler as soon as it is created; Up and Down are
            // brought to the front of the other controls.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

			UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
			UpButton.Pressed += new EventHandler(this.UpButton_Pressed);
			UpButton.BringToFront();

			DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
			DownButton.Pressed += new EventHandler(this.DownButton_Pressed);
			DownButton.BringToFront();
			}
		#endregion

		#region Dispose
		/// <summary>
		/// Releases the buttons, picture box, bitmaps and brush, detaches the three Pressed
		/// handlers and then hands the form to UseFulDisposeMethods.CloseAndDispose; the null
		/// checks allow a partly built form.
		/// </summary>
		internal override void DisposeAndClose()
			{
			if (UpButton != null) UpButton.Dispose();
			if (DownButton != null) DownButton.Dispose();
			if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
			if (BackButton != null) BackButton.Dispose();
			if (MessageBitmap != null) MessageBitmap.Dispose();
			if (TextBrush != null) TextBrush.Dispose();
			if (ConstantBackGroundToDrawOn != null) ConstantBackGroundToDrawOn.Dispose();
			if (BackButton != null) { BackButton.Pressed -= new EventHandler(this.BackButton_Pressed); }
			if (UpButton != null) { UpButton.Pressed -= new EventHandler(this.UpButton_Pressed); }
			if (DownButton != null) { DownButton.Pressed -= new EventHandler(this.DownButton_Pressed); }

			if (UpButton != null) UpButton.Dispose();
			if (DownButton != null) DownButton.Dispose();
			if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
			if (BackButton != null) BackButton.Dispose();
			if (MessageBitmap != null) MessageBitmap.Dispose();
			if (TextBrush != null) TextBrush.Dispose();
			if (ConstantBackGroundToDrawOn != null) ConstantBackGroundToDrawOn.Dispose();
			UseFulDisposeMethods.CloseAndDispose(this);
			}
		#endregion

		#region Events
		void BackButton_Pressed(object sender, EventArgs e)
			{
			// This form is disabled first so that no further presses act on it while it closes.
			this.Enabled = false;
			this.CallingZalriViaForm.Enabled = true;
			DisposeAndClose();

			}
		/// <summary>
		/// Steps backwards with wraparound: with 4 pictures, 2 goes to 1 and 0 goes to 3.
		/// </summary>
		void UpButton_Pressed(object sender, EventArgs e)
			{
			if (iNumberToDisplay >0 ) iNumberToDisplay--;
			else iNumberToDisplay =iPicturesToDisplayTotal-1;
			DrawText();
			}
		/// <summary>
		/// Steps forwards with wraparound: 1 goes to 2 and 3 goes back to 0.
		/// </summary>
		void DownButton_Pressed(object sender, EventArgs e)
			{
			if (iNumberToDisplay >= (iPicturesToDisplayTotal-1)) iNumberToDisplay=0;
			else iNumberToDisplay ++;
			DrawText();
			}

		private void LabelSettings()
			{
			}
		/// <summary>
		/// Repaints the whole page: green fill, background copy, the caption at the side margin and
		/// y 40, the counter at (580, 30), then the picture through DrawDetailWindowPicture.
		/// </summary>
		private void DrawText()
			{
			Graphics_ZalriViaForm.Clear(Color.Green);
			Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

			// The old picture is kept so it can be disposed after the switch; the identity check
			// never disposes a bitmap that is still the one shown.
			Bitmap PreviousMessageBitmap = MessageBitmap;
			switch (iNumberToDisplay)
				{
				case 0:
				MessageBitmap = CalriLio.PNGImageNamed.WebLength_Illustration_263x270();
				sMessage = mainMenuForm.allTextStrings.Bucket_LengthWebWLength;
					break;

				case 1:
				MessageBitmap = CalriLio.PNGImageNamed.DetailsWebLength_BothBolts_540x395();
				sMessage = mainMenuForm.allTextStrings.Bucket_LengthWebWLength;
				break;

				case 2:
				MessageBitmap = CalriLio.PNGImageNamed.DetailsWebLength_BucketBolt_540x395();
				sMessage = mainMenuForm.allTextStrings.Bucket_LengthWebWLength;
				break;

				case 3:
				MessageBitmap = CalriLio.PNGImageNamed.DetailsWebLength_WebBolt_540x395();
				sMessage = mainMenuForm.allTextStrings.Bucket_LengthWebWLength;
				break;

				}

			if (PreviousMessageBitmap != null && PreviousMessageBitmap != MessageBitmap) { PreviousMessageBitmap.Dispose(); }

			Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
			// The counter is one-based, so index 2 of 4 is drawn as "3/4".
			Graphics_ZalriViaForm.DrawString((ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString()),
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
			mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);
			// Refresh makes the picture box repaint with the new drawing.
			PictureBox_ZalriViaForm.Refresh();

			}
		#endregion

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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
			this.SuspendLayout();
			// 
			// LengthWeb_DetailsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "LengthWeb_DetailsForm";
			this.Text = "LengthWeb_DetailsForm";
			this.ResumeLayout(false);

			}
		#endregion
		}
	}
