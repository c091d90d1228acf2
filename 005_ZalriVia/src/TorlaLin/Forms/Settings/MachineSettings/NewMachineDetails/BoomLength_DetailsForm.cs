namespace TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails
{
	using System;
	using System.Windows.Forms;

	using ZalriVia;
	using ZalriVia.Presentation.Components;
	using TorlaLin.Controls;
	using TorlaLin.Forms.MainMenu;

	/// <summary>
	/// Form to display a detail of the MachineWizard
	/// </summary>
	public partial class BoomLength_DetailsForm : ZalriViaForm
	{
		/// <summary>
		/// Number to display
		/// </summary>
		private int iNumberToDisplay;

		/// <summary>
		/// Total number of displayable pictures
		/// </summary>
		private int iPicturesToDisplayTotal;

		/// <summary>
		/// Up button picture box
		/// </summary>
		private PictureBoxButton UpButton;

		/// <summary>
		/// Down button picture box
		/// </summary>
		private PictureBoxButton DownButton;

		/// <summary>
		/// Back button picture box
		/// </summary>
		private PictureBoxButton BackButton;

		/// <summary>
		/// Bitmap to display in the center
		/// </summary>
		private System.Drawing.Bitmap MessageBitmap;

		/// <summary>
		/// The form that called this form
		/// </summary>
		private ZalriViaForm CallingZalriViaForm;

		/// <summary>
		/// String to display at first label, on the top.
		/// Used to tell the user what to do
		/// </summary>
		private string sMessage;

		/// <summary>
		/// Font of the text
		/// </summary>
		private System.Drawing.Font TextFont;

		/// <summary>
		/// Brush of the font.
		/// </summary>
		private System.Drawing.Brush TextBrush;

		/// <summary>
		/// Constant mainmenu background
		/// </summary>
		private System.Drawing.Bitmap ConstantBackGroundToDrawOn;

		/// <summary>
		/// Holds the tracking string
		/// </summary>
		private string sTracking;

		/// <summary>
		/// Initializes a new instance of the BoomLength_DetailsForm class.
		/// </summary>
		/// <param name="mainMenuFormIncoming">mainmenuform object</param>
		/// <param name="zalriViaFormIncoming">Form that called this form</param>
		/// <param name="sTrackingIncoming">Tracking string</param>
		public BoomLength_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
		{
			// mainMenuForm must be assigned before SetStandardWindowSettings and
			// AddControlsAndCreateObjects run, because both reach through it.
			this.InitializeComponent();

			// Give reference to mainmenuform to daugther forms
			this.mainMenuForm = mainMenuFormIncoming;

			// Tracking string
			this.sTracking = sTrackingIncoming;

			// Form that called this form
			this.CallingZalriViaForm = zalriViaFormIncoming;

			// Set standard settings
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// Add controls
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Method to set fonts, pens and brushes used in this form
		/// </summary>
		private void SetFontsPensAndBrushes()
		{
			// Set font
			this.TextFont = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f);

			// Set brush
			this.TextBrush = new System.Drawing.SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
		}

		/// <summary>
		/// Method to add controls to the form and create necessary objects
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				// There are five pages for modes that get up and down buttons. BackHoe2D and the
				// two doser modes excluded in ButtonSettings get no such buttons, so they stay on
				// page 0.
				this.iPicturesToDisplayTotal = 5;

				// Set initial picture
				this.MessageBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
				// Neither value is shown as set here. iNumberToDisplay starts at 0, so the first
				// DrawText call replaces both with the page 0 picture and message.
				this.sMessage = string.Empty;

				// Set fonts, pens, brushes
				this.SetFontsPensAndBrushes();

				// Create buttons
				this.ButtonSettings();

				// Create labels
				this.LabelSettings();

				// Here is form where we will draw text, pictures etc
				this.ConstantBackGroundToDrawOn = (System.Drawing.Bitmap)this.Bitmap_ZalriViaForm.Clone();
				// This must come after SetFontsPensAndBrushes and after the background clone,
				// since DrawText draws the background first and then writes with TextFont and
				// TextBrush.
				this.DrawText();
			}
			catch (OutOfMemoryException error)
			{
				// The retry reruns this whole method from the top, so fonts, buttons and the
				// background copy are all created again. Both message boxes block until dismissed,
				// and only then does the collection start.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				GC.Collect();
				GC.WaitForPendingFinalizers();

				error.ToString();

				// Try again
				this.AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Method to set the buttons of the form
		/// </summary>
		private void ButtonSettings()
		{
			// Create back button
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

			// This condition must match the one around the counter in DrawText. Without up and
			// down buttons the page never leaves 0 and no counter is drawn. For these modes
			// UpButton and DownButton stay null.
			if (this.mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.BackHoe2D && !UsefulBoolMethods.IsDoserWithAntennasOnBlade(this.mainMenuForm.SelectedMode) && !UsefulBoolMethods.IsDoserWithAntennaOnBackTool(this.mainMenuForm.SelectedMode))
			{
				// Create up button
				this.UpButton = this.mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
				this.UpButton.Pressed += new System.EventHandler(this.UpButton_Pressed);
				// The button is raised to the top of the z-order so other controls of the form do
				// not cover it.
				this.UpButton.BringToFront();

				// Create down button
				this.DownButton = this.mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
				this.DownButton.Pressed += new System.EventHandler(this.DownButton_Pressed);
				this.DownButton.BringToFront();
			}
		}

		/// <summary>
		/// Method to dispose object and close form
		/// </summary>
		public override void DisposeAndClose()
		{
			// Each step is null-checked. UpButton and DownButton are never created for the modes
			// excluded in ButtonSettings, and other fields stay null when
			// AddControlsAndCreateObjects stopped early.
			if (this.UpButton != null)
			{
				this.UpButton.Dispose();
			}

			if (this.DownButton != null)
			{
				this.DownButton.Dispose();
			}

			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}

			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}

			if (this.MessageBitmap != null)
			{
				this.MessageBitmap.Dispose();
			}

			if (this.TextBrush != null)
			{
				this.TextBrush.Dispose();
			}

			if (this.ConstantBackGroundToDrawOn != null)
			{
				this.ConstantBackGroundToDrawOn.Dispose();
			}

			if (this.BackButton != null)
			{
				// A new delegate can detach the handler because delegates compare equal when their
				// target and method match.
				this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
			}

			if (this.UpButton != null)
			{
				this.UpButton.Pressed -= new System.EventHandler(this.UpButton_Pressed);
			}

			if (this.DownButton != null)
			{
				this.DownButton.Pressed -= new System.EventHandler(this.DownButton_Pressed);
			}

			if (this.UpButton != null)
			{
				this.UpButton.Dispose();
			}

			if (this.DownButton != null)
			{
				this.DownButton.Dispose();
			}

			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}

			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}

			if (this.MessageBitmap != null)
			{
				this.MessageBitmap.Dispose();
			}

			if (this.TextBrush != null)
			{
				this.TextBrush.Dispose();
			}

			if (this.ConstantBackGroundToDrawOn != null)
			{
				this.ConstantBackGroundToDrawOn.Dispose();
			}

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Method to perform when back button was pressed
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">Eventargs object</param>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Input goes back to the calling form before this one is torn down.
			// CallingZalriViaForm must not be null, as it is dereferenced unchecked.
			this.Enabled = false;
			this.CallingZalriViaForm.Enabled = true;
			this.DisposeAndClose();
		}

		/// <summary>
		/// Method to perform when Up button was pressed
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">Eventargs object</param>
		private void UpButton_Pressed(object sender, EventArgs e)
		{
			// Change number to display
			if (this.iNumberToDisplay > 0)
			{
				// Stepping up from the first page wraps to the last. With five pages, 0 goes to 4,
				// and the counter then reads 5/5.
				this.iNumberToDisplay--;
			}
			else
			{
				this.iNumberToDisplay = this.iPicturesToDisplayTotal - 1;
			}

			this.DrawText();
		}

		/// <summary>
		/// Method to perform when down button was pressed
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">Eventargs object</param>
		private void DownButton_Pressed(object sender, EventArgs e)
		{
			// Change number to display
			if (this.iNumberToDisplay >= this.iPicturesToDisplayTotal - 1)
			{
				// Using >= also sends an index already past the last page back to 0 instead of
				// counting further.
				this.iNumberToDisplay = 0;
			}
			else
			{
				this.iNumberToDisplay++;
			}

			this.DrawText();
		}

		/// <summary>
		/// Method to set the labels of this form
		/// </summary>
		private void LabelSettings()
		{
			// This form has no labels
		}

		/// <summary>
		/// Method to draw the text on the form
		/// </summary>
		private void DrawText()
		{
			// The whole surface is cleared and the background redrawn on every page change, so the
			// previous page's text and picture do not remain underneath.
			this.Graphics_ZalriViaForm.Clear(System.Drawing.Color.Green);
			this.Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);

			// Keep the picture currently shown so it can be released once it has been replaced
			System.Drawing.Bitmap previousBitmap = this.MessageBitmap;

			// Switching mechanism to display the pictures and text for the proceeding procedure
			switch (this.iNumberToDisplay)
			{
				case 0:
					// The checks run in order, and the first matching mode decides the page 0
					// picture and message. For BackHoe2D and the blade and back-tool doser modes,
					// this is the only page they ever show.
					if (this.mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.BackHoe2D)
					{
						this.MessageBitmap = ImageFileRetriever.Backhoe_BoomLength_483x400();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(this.mainMenuForm.SelectedMode))
					{
						// Both doser cases share this picture, and only the message tells them
						// apart.
						this.MessageBitmap = ImageFileRetriever.DZ_Length();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthDoser;
					}
					else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(this.mainMenuForm.SelectedMode))
					{
						this.MessageBitmap = ImageFileRetriever.DZ_Length();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthDrainPlow;
					}
					else if (UsefulBoolMethods.IsWheelLoader(this.mainMenuForm.SelectedMode))
					{
						// Wheel loaders and both roof-antenna doser modes share the wheel loader
						// pictures on pages 0 to 2.
						this.MessageBitmap = ImageFileRetriever.BoomLength_WheelLoader();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(this.mainMenuForm.SelectedMode))
					{
						this.MessageBitmap = ImageFileRetriever.BoomLength_WheelLoader();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(this.mainMenuForm.SelectedMode))
					{
						this.MessageBitmap = ImageFileRetriever.BoomLength_WheelLoader();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else
					{
						// Every mode not matched above falls here.
						this.MessageBitmap = ImageFileRetriever.BoomLengthDetails_BoomPinZoomIn_540x400();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}

					break;
				// Only modes with up and down buttons reach this case, so BackHoe2D and the blade
				// and back-tool doser modes need no branch here.
				case 1:
					if (UsefulBoolMethods.IsWheelLoader(this.mainMenuForm.SelectedMode))
					{
						this.MessageBitmap = ImageFileRetriever.WL_BoomLengthBoomBolt();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(this.mainMenuForm.SelectedMode))
					{
						this.MessageBitmap = ImageFileRetriever.WL_BoomLengthBoomBolt();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(this.mainMenuForm.SelectedMode))
					{
						this.MessageBitmap = ImageFileRetriever.WL_BoomLengthBoomBolt();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else
					{
						this.MessageBitmap = ImageFileRetriever.BoomLengthDetails_BoomArmInterconnection_540x360();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}

					break;
				case 2:
					if (UsefulBoolMethods.IsWheelLoader(this.mainMenuForm.SelectedMode))
					{
						this.MessageBitmap = ImageFileRetriever.WL_BoomLengthBucketBolt();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(this.mainMenuForm.SelectedMode))
					{
						this.MessageBitmap = ImageFileRetriever.WL_BoomLengthBucketBolt();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(this.mainMenuForm.SelectedMode))
					{
						this.MessageBitmap = ImageFileRetriever.WL_BoomLengthBucketBolt();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else
					{
						this.MessageBitmap = ImageFileRetriever.BoomLength_SideView_540x399();
						this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					}

					break;
				// Pages 3 and 4 have no mode check, so wheel loaders and roof-antenna dosers also
				// get these general pictures.
				case 3:
					this.MessageBitmap = ImageFileRetriever.BoomLengthDetails_BoomPinCenter_540x399();
					this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					break;
				case 4:
					this.MessageBitmap = ImageFileRetriever.BoomLengthDetails_ArmPinCenter_540x399();
					this.sMessage = this.mainMenuForm.allTextStrings.Machine_LengthBoom;
					break;
			}

			if (previousBitmap != null && previousBitmap != this.MessageBitmap)
			{
				previousBitmap.Dispose();
			}

			// Draw text at first label.
			this.Graphics_ZalriViaForm.DrawString(this.sMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

			// This is the same condition as in ButtonSettings. Modes without up and down buttons
			// show a single page and no counter.
			if (this.mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.BackHoe2D && !UsefulBoolMethods.IsDoserWithAntennasOnBlade(this.mainMenuForm.SelectedMode) && !UsefulBoolMethods.IsDoserWithAntennaOnBackTool(this.mainMenuForm.SelectedMode))
			{
				// Draw counter text on second label
				this.Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(this.iNumberToDisplay + 1) + "/" + this.iPicturesToDisplayTotal.ToString(), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(580f, true), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(30f, false));
			}

			// The picture is drawn after the message and counter, so it lies above them wherever
			// they overlap.
			this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(this.MessageBitmap, this.Graphics_ZalriViaForm);

			// Draw tracking string
			this.Graphics_ZalriViaForm.DrawString(this.sTracking, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

			// This forces an immediate repaint of the picture box so the new page appears at once.
			this.PictureBox_ZalriViaForm.Refresh();
		}
	}
}
