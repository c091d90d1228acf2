/*
 * Shows a five-page help window for one step of the verify wizard. The step passed in chooses the
 * message strings and the series of pictures. The Up and Down buttons move between the pages in a
 * loop. When the controls are built, a clean copy of the form bitmap is saved. DrawText then
 * clears the form, paints that copy, writes the page text and an "n/5" counter, and loads the
 * picture for the current step and page. Back re-enables the form that opened this window and then
 * disposes this window.
 */
using System;
using ZalriVia.GraphicClasses;
using System.Drawing;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.DetailWindows
{
	internal class LiftUntilTwoMeterDetailsForm:ZalriViaForm
	{
		/// <summary>
		/// The form that opened this window; the back button enables it again.
		/// </summary>
		private ZalriViaForm liftUntilTwoMetersForm;
		/// <summary>
		/// Current page; it always holds one of the five MessageToDisplay values, and DrawText
		/// reads it to pick both the text and the picture.
		/// </summary>
		private MessageToDisplay messageToDisplayEnum;
		private enum MessageToDisplay{FirstMessage,SecondMessage,ThirdMessage,FourthMessage,FifthMessage};
		private PictureBoxButton UpButton=null;
		private PictureBoxButton DownButton=null;
		private PictureBoxButton BackButton;
		/// <summary>
		/// Picture for the current page; DrawText disposes it and loads the next one on every
		/// redraw.
		/// </summary>
		private Bitmap FirstBitmap;
		private string sFirstMessage;
		private string sSecondMessage;
		private string sThirdMessage;
		private string sFourthMessage;
		private string sFifthMessage;
		private Font TextFont;
		private Brush TextBrush;
		/// <summary>
		/// Clone of the form bitmap taken before any text is drawn; each redraw starts from it, so
		/// text from an earlier page does not remain.
		/// </summary>
		private Bitmap ConstantBackGroundToDrawOn;
		/// <summary>
		/// Step of the verify wizard; it chooses the strings here and the picture series in
		/// DrawText.
		/// </summary>
		private PointInSequenceVerifyWizard pointInSequenceEnum;
		private System.ComponentModel.IContainer components;
		internal LiftUntilTwoMeterDetailsForm(
			MainMenuForm mainMenuFormIncoming,ZalriViaForm liftUntilTwoMetersFormIncoming,PointInSequenceVerifyWizard pointInSequenceIncoming)
		{
			InitializeComponent();
			this.mainMenuForm=mainMenuFormIncoming;
			this.liftUntilTwoMetersForm=liftUntilTwoMetersFormIncoming;
			this.pointInSequenceEnum=pointInSequenceIncoming;
			// Window settings are applied here in the constructor, before
			// AddControlsAndCreateObjects builds the buttons.
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			AddControlsAndCreateObjects();
		}
		private void SetFontsPensAndBrushes()
		{
			TextFont=FontClass.Font_Regular_30f;
			// The brush is created by this form and is disposed in DisposeAndClose.
			TextBrush=new SolidBrush(ColorDP.ZalriViaWhite);
		}

		internal override void AddControlsAndCreateObjects()
		{
	//you need to nill any events you hook up, otherwise you get an out of memory exception after some iterations.
			try{
				// Only three steps are handled; for any other value the five strings and
				// FirstBitmap are left unset.
				switch(this.pointInSequenceEnum)
				{
					case PointInSequenceVerifyWizard.LiftBucketTwoMeters:
						FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();
						// The height is 2 converted to the user's measuring unit and rounded to a
						// whole number, followed by the unit name in lower case; for example, a
						// converted value of 6.56 is shown as 7.
						sFirstMessage=(mainMenuForm.allTextStrings.Verify_RaiseBucketApp2mDetailWindowFirstPart+Math.Round(this.mainMenuForm.ex.Return_Right_MeasUnit(2),0).ToString()+" "+this.mainMenuForm.allTextStrings.Navigation_MeasuringUnit.ToLower());

						// For this step pages one to four share the same text and only the picture
						// changes; page five shows the measure text.
						sSecondMessage=sFirstMessage;
						sThirdMessage=sFirstMessage;
						sFourthMessage=sFirstMessage;
						sFifthMessage=mainMenuForm.allTextStrings.Digging_Measure;
						break;
					case PointInSequenceVerifyWizard.MoveExtendedBucketTilTwoMeters:
						FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_2c_540x395();
						sFirstMessage=mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
						sSecondMessage=mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
						sThirdMessage=mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
						sFourthMessage=mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;;
						sFifthMessage=mainMenuForm.allTextStrings.Digging_Measure;
						break;
					case PointInSequenceVerifyWizard.MoveInTakenBucketTilTwoMeters:
						FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_4c_540x395();
						sFirstMessage=mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
						sSecondMessage=mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
						sThirdMessage=mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
						sFourthMessage=mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;;
						sFifthMessage=mainMenuForm.allTextStrings.Digging_Measure;
						break;
				}
				// Every time the controls are built, the window opens on page one.
				messageToDisplayEnum=MessageToDisplay.FirstMessage;
				this.SetFontsPensAndBrushes();
				ButtonSettings();
				LabelSettings();
				// The clone must be taken after the buttons and labels are set up and before
				// DrawText, so that it holds the background without any page text.
				ConstantBackGroundToDrawOn=(Bitmap)this.Bitmap_ZalriViaForm.Clone();
				DrawText();
			}
			catch (OutOfMemoryException err )
			{
				System.Windows.Forms.MessageBox.Show( "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects()." );
				System.Windows.Forms.MessageBox.Show(  "TotalMemory usage [bytes] prior to GC.Collect() ="+GC.GetTotalMemory(false)  );
				GC.Collect();				
				GC.WaitForPendingFinalizers();
				err.ToString();
				// After a garbage collection the method calls itself again; there is no retry
				// count, so it repeats for as long as the exception keeps being thrown.
				AddControlsAndCreateObjects();
			}
		}
		private void ButtonSettings()
		{
			//Back Button
			this.BackButton=mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm,this);
			this.BackButton.Pressed+=new EventHandler(this.BackButton_Pressed);

			//Up Button
			this.UpButton=mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm,this);
			this.UpButton.Pressed+=new EventHandler(this.UpButton_Pressed);
			// BringToFront keeps the Up and Down buttons above the form's picture box, so that
			// they stay visible and clickable.
			this.UpButton.BringToFront();

			//Down Button
			this.DownButton=mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm,this);
			this.DownButton.Pressed+=new EventHandler(this.DownButton_Pressed);
			this.DownButton.BringToFront();
		}

		internal override void DisposeAndClose()
		{
			if(this.UpButton!=null)
				this.UpButton.Dispose();
			if(this.DownButton!=null)
				this.DownButton.Dispose();
			if(this.PictureBox_ZalriViaForm!=null)
				this.PictureBox_ZalriViaForm.Dispose();
			if(this.BackButton!=null)
				this.BackButton.Dispose();
			if(this.FirstBitmap!=null)
				this.FirstBitmap.Dispose();
			if(this.TextBrush!=null)
				this.TextBrush.Dispose();
			if(this.ConstantBackGroundToDrawOn!=null)
				this.ConstantBackGroundToDrawOn.Dispose();

			// The Pressed handlers are unhooked here. The comment in AddControlsAndCreateObjects
			// explains that handlers left hooked lead to an out of memory exception after some
			// iterations.
			if(this.BackButton!=null)
				this.BackButton.Pressed-=new EventHandler(this.BackButton_Pressed);
			if(this.UpButton!=null)
				this.UpButton.Pressed-=new EventHandler(this.UpButton_Pressed);
			if(this.DownButton!=null)
				this.DownButton.Pressed-=new EventHandler(this.DownButton_Pressed);

			if(this.UpButton!=null)
				this.UpButton.Dispose();
			if(this.DownButton!=null)
				this.DownButton.Dispose();
			if(this.PictureBox_ZalriViaForm!=null)
				this.PictureBox_ZalriViaForm.Dispose();
			if(this.BackButton!=null)
				this.BackButton.Dispose();
			if(this.FirstBitmap!=null)
				this.FirstBitmap.Dispose();
			if(this.TextBrush!=null)
				this.TextBrush.Dispose();
			if(this.ConstantBackGroundToDrawOn!=null)
				this.ConstantBackGroundToDrawOn.Dispose();

			// The form is closed and disposed only after its buttons, picture box, bitmaps and
			// brush have been released.
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// This window is disabled before the parent is enabled, so input passes to the parent
			// while this window is being disposed.
			this.Enabled=false;
			this.liftUntilTwoMetersForm.Enabled=true;
			DisposeAndClose();
		}
		private void UpButton_Pressed(object sender, EventArgs e)
		{
			// Up moves back one page and wraps around: page 1 goes to 5, and each other page goes
			// to the one before it.
			switch(messageToDisplayEnum)
			{
				case MessageToDisplay.FirstMessage:
					messageToDisplayEnum=MessageToDisplay.FifthMessage;
					break;
				case MessageToDisplay.SecondMessage:
					messageToDisplayEnum=MessageToDisplay.FirstMessage;
					break;
				case MessageToDisplay.ThirdMessage:
					messageToDisplayEnum=MessageToDisplay.SecondMessage;
					break;
				case MessageToDisplay.FourthMessage:
					messageToDisplayEnum=MessageToDisplay.ThirdMessage;
					break;
				case MessageToDisplay.FifthMessage:
					messageToDisplayEnum=MessageToDisplay.FourthMessage;
					break;
			}
			DrawText();
		}
		private void DownButton_Pressed(object sender, EventArgs e)
		{
			// Down moves forward one page and wraps around: page 5 goes to 1, and each other page
			// goes to the next one.
			switch(messageToDisplayEnum)
			{
				case MessageToDisplay.FirstMessage:
					messageToDisplayEnum=MessageToDisplay.SecondMessage;
					break;
				case MessageToDisplay.SecondMessage:
					messageToDisplayEnum=MessageToDisplay.ThirdMessage;
					break;
				case MessageToDisplay.ThirdMessage:
					messageToDisplayEnum=MessageToDisplay.FourthMessage;
					break;
				case MessageToDisplay.FourthMessage:
					messageToDisplayEnum=MessageToDisplay.FifthMessage;
					break;
				case MessageToDisplay.FifthMessage:
					messageToDisplayEnum=MessageToDisplay.FirstMessage;
					break;
			}
			DrawText();
		}
		private void LabelSettings()
		{
		}
		private void DrawText()
		{
			// The form is cleared to green and the saved background is painted over it, so each
			// page starts from the same image.
			Graphics_ZalriViaForm.Clear(System.Drawing.Color.Green);
			Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn,0,0);
			switch(this.messageToDisplayEnum)
			{
				case MessageToDisplay.FirstMessage:
					Graphics_ZalriViaForm.DrawString(sFirstMessage,this.TextFont,this.TextBrush,this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,40);
					// Page counter at a fixed position of 580,30, in a 16-point font scaled to the
					// screen; a new brush is created for each draw.
					Graphics_ZalriViaForm.DrawString("1/5",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),580,30);
					break;
				case MessageToDisplay.SecondMessage:
					Graphics_ZalriViaForm.DrawString(sSecondMessage,this.TextFont,this.TextBrush,this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,40);
					Graphics_ZalriViaForm.DrawString("2/5",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),580,30);
					break;
				case MessageToDisplay.ThirdMessage:
					Graphics_ZalriViaForm.DrawString(sThirdMessage,this.TextFont,this.TextBrush,this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,40);
					Graphics_ZalriViaForm.DrawString("3/5",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),580,30);
					break;
				case MessageToDisplay.FourthMessage:
					Graphics_ZalriViaForm.DrawString(sFourthMessage,this.TextFont,this.TextBrush,this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,40);
					Graphics_ZalriViaForm.DrawString("4/5",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),580,30);
					break;
				case MessageToDisplay.FifthMessage:
					Graphics_ZalriViaForm.DrawString(sFifthMessage,this.TextFont,this.TextBrush,this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,40);
					Graphics_ZalriViaForm.DrawString("5/5",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),580,30);
					break;
			}
			//Now draw the picture
			if(this.FirstBitmap!=null)
				this.FirstBitmap.Dispose();
			// The picture depends on both the step and the page. In each series, page five shows
			// the measuring-height variant of the page-four picture.
			switch(pointInSequenceEnum)
			{
				case PointInSequenceVerifyWizard.LiftBucketTwoMeters:
					switch(messageToDisplayEnum)
					{
						case MessageToDisplay.FirstMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();
							break;
						case MessageToDisplay.SecondMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_1b_540x395();
							break;
						case MessageToDisplay.ThirdMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_1c_540x395();
							break;
						case MessageToDisplay.FourthMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_1d_540x395();
							break;
						case MessageToDisplay.FifthMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_1d_MeasuringHeight_540x395();
							break;
					}
					break;
				case PointInSequenceVerifyWizard.MoveExtendedBucketTilTwoMeters:
					switch(messageToDisplayEnum)
					{
						case MessageToDisplay.FirstMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_2c_540x395();
							break;
						case MessageToDisplay.SecondMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_3a_540x395();
							break;
						case MessageToDisplay.ThirdMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_3b_540x395();
							break;
						case MessageToDisplay.FourthMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_3c_540x395();
							break;
						case MessageToDisplay.FifthMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_3c_MeasuringHeight_540x395();
							break;
					}
					break;
				case PointInSequenceVerifyWizard.MoveInTakenBucketTilTwoMeters:
					switch(messageToDisplayEnum)
					{
						case MessageToDisplay.FirstMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_4c_540x395();
							break;
						case MessageToDisplay.SecondMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_5a_540x395();
							break;
						case MessageToDisplay.ThirdMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_5d_540x395();
							break;
						case MessageToDisplay.FourthMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_5f_540x395();
							break;
						case MessageToDisplay.FifthMessage:
							FirstBitmap=CalriLio.PNGImageNamed.VerifyProcedure_5f_MeasuringHeight_540x395();
							break;
					}
					break;
			}
			// The picture is painted onto the form graphics after the text, and Refresh then shows
			// the finished frame.
			mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(FirstBitmap,this.Graphics_ZalriViaForm);
			this.PictureBox_ZalriViaForm.Refresh();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets only size, DPI scaling and scrolling; the buttons and the text are added later by
		/// AddControlsAndCreateObjects.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "LiftUntilTwoMeterDetailsForm";
			this.Text = "LiftUntilTwoMeterDetailsForm";
			this.ResumeLayout(false);
		}
	}
}
