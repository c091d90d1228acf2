/*
 * One verify-wizard step screen (place bucket on ground and mark, extend bucket fully, or take
 * bucket fully in), chosen by the pointInSequenceEnum passed in. The constructor stores the wizard
 * state, and AddControlsAndCreateObjects then builds an UpdateExcavator and loads the step's first
 * picture. It also creates the buttons, draws once and starts a 1500 ms timer. Each tick calls
 * DrawScreen, which repaints the background, the instruction text and step counter, and the next
 * frame of the step's picture cycle. The Details, Next and Back handlers stop the timer and wait
 * on bDrawing before opening the next form. Next and Back then tear this one down through
 * DisposeAndClose.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using ZalriVia.DrawingClasses;
	using ZalriVia.GraphicClasses;
	using ZalriVia.GraphicClasses.NewGraphicClasses;

	using CalriLio;
	using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.DetailWindows;

	using Microsoft.WindowsMobile.DirectX;

    using IxraVo.Vector;

	/// <summary>
	/// Summary description for SetBuckettipOnGroundForm.
	/// </summary>
    internal class SetBuckettipOnGroundForm : ZalriViaForm
	{
		/// <summary>
		/// Destination area on the form for the step picture, scaled for the screen by
		/// AdjustToScreenSize with the Location adjustment.
		/// </summary>
		private Rectangle AnimationRectangle;

		/// <summary>
		/// Source crop taken from each picture: a 340 x 395 region starting 200 px from the left
		/// edge, the same size as the unscaled destination.
		/// </summary>
		private Rectangle PartOfImageToDrawRectangle;

		/// <summary>
		/// Frame states for the picture cycle; DrawScreen moves through one to seventh and then
		/// wraps back to one.
		/// </summary>
		private enum ShowPictureLiftSequence
		{
			one,
			two,
			three,
			four,
			fifth,
			sixth,
			seventh,
			eight,
			ninth,
			tenth
		};

		/// <summary>
		/// Which frame DrawScreen loads next; set to one after the first bitmap is loaded and
		/// advanced on every draw.
		/// </summary>
		private ShowPictureLiftSequence showPictureLiftSequenceEnum;

		/// <summary>
		/// Ticks every 1500 ms once AddControlsAndCreateObjects enables it; the button handlers
		/// turn it off before leaving the screen.
		/// </summary>
		internal Timer windowsFormsTimer;

		private Font WritingFont = null;

		private SolidBrush TextBrush = null;

		/// <summary>
		/// The picture currently drawn; in the two animated steps DrawScreen disposes it and loads
		/// a new one on every draw.
		/// </summary>
		private Bitmap FirstBitmap = null;

		private CurrentExcavatorType currentExcavatorTypeEnum;

		private ZalriVia.GraphicClasses.PictureBoxButton BackButton = null;
		private ZalriVia.GraphicClasses.PictureBoxButton NextButton = null;
		private ZalriVia.GraphicClasses.PictureBoxButton DetailsButton = null;

		private Vector3 vFirstMeasurePoint;
        private System.ComponentModel.IContainer components;

		private enum enumTypeOfButtonPressed
		{
			BackButton,
			NextButton
		}

        private Color colTextColor;
        /// <summary>
        /// DisposeAndClose spins until this is true before releasing anything.
        /// </summary>
        private bool bFinished = true;
        /// <summary>
        /// True while DrawScreen runs; the button handlers loop until it is false before opening
        /// another form.
        /// </summary>
        private bool bDrawing = true;

		/// <summary>
		/// Selects the text, counter, back-button type and picture set; NextButton_Pressed
		/// overwrites it with LiftBucketTwoMeters before passing it on.
		/// </summary>
		private PointInSequenceVerifyWizard pointInSequenceEnum;

		private UpdateExcavator updateExcavator;

		private float fMeasuredDistance;

		/// <summary>
		/// Passed on to VerificationForm and used by BackButton_Pressed to decide whether
		/// MainVerificationWindow is reopened.
		/// </summary>
		private FromYesNoForm_Or_Menu fromYesNoFormOrMenuEnum;


        private ZalriVia.Sensor.MathLibrary.GetAverageClass getAverageX = new ZalriVia.Sensor.MathLibrary.GetAverageClass();

        private ZalriVia.Sensor.MathLibrary.GetAverageClass getAverageY = new ZalriVia.Sensor.MathLibrary.GetAverageClass();
        private ZalriVia.Sensor.MathLibrary.GetAverageClass getAverageZ = new ZalriVia.Sensor.MathLibrary.GetAverageClass();



		internal SetBuckettipOnGroundForm(MainMenuForm mainMenuFormIncoming, PointInSequenceVerifyWizard pointInSequenceEnumIncoming, Vector3 vFirstMeasurePointIncoming, float fMeasuredDistanceIncoming,
			FromYesNoForm_Or_Menu fromYesNoOrMenuIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// mainMenuForm must be set before AddControlsAndCreateObjects, which reads its
			// settings, graphics parameters and button factory.
			this.mainMenuForm = mainMenuFormIncoming;

			this.vFirstMeasurePoint = vFirstMeasurePointIncoming; 

			this.fromYesNoFormOrMenuEnum = fromYesNoOrMenuIncoming;

			this.pointInSequenceEnum = pointInSequenceEnumIncoming;

			this.fMeasuredDistance = fMeasuredDistanceIncoming;

			//--------Common procedure due to length (should be used in all classes derived from ZalriViaForm)-----------------
			AddControlsAndCreateObjects();
		}


		/// <summary>
		/// Releases the form's brush, bitmap, buttons and UpdateExcavator and unhooks the timer and
		/// button handlers, then closes through UseFulDisposeMethods.CloseAndDispose. The timer is
		/// only unhooked here, so callers disable it first, as NextButton_Pressed and
		/// BackButton_Pressed do.
		/// </summary>
		internal override void DisposeAndClose()
		{
            // Spins until bFinished is true; it starts as true, so the loop exits at once unless
            // something clears it.
            do
            {
            } while (!this.bFinished);

			if(this.TextBrush != null){
				this.TextBrush.Dispose();
			}

			if(this.FirstBitmap != null){
				this.FirstBitmap.Dispose();
			}

			if(this.BackButton != null){
				this.BackButton.Dispose();
			}

			if(this.NextButton != null){
				this.NextButton.Dispose();
			}

			if(this.DetailsButton != null){
				this.DetailsButton.Dispose();
			}

			if(this.updateExcavator != null){
				this.updateExcavator.Dispose();
			}

			// Unhooking Tick means a tick already queued can no longer call DrawScreen on the
			// disposed bitmap and graphics.
			if(this.windowsFormsTimer != null){
				this.windowsFormsTimer.Tick -= new System.EventHandler (this.windowsFormsTimer_Tick);
			}

			if(this.DetailsButton != null){
				this.DetailsButton.Pressed -= new System.EventHandler (this.DetailsButton_Pressed);
			}

			if(this.BackButton != null){
				BackButton.Pressed -= new System.EventHandler (this.BackButton_Pressed);
			}

			if(this.BackButton != null){
				this.BackButton.Pressed -= new System.EventHandler (this.BackButton_Pressed);
			}

			if(this.NextButton != null){
				this.NextButton.Pressed -= new System.EventHandler (this.NextButton_Pressed);
			}

			if(this.TextBrush != null){
				this.TextBrush.Dispose();
			}

			if(this.FirstBitmap != null){
				this.FirstBitmap.Dispose();
			}

			if(this.BackButton != null){
				this.BackButton.Dispose();
			}

			if(this.NextButton != null){
				this.NextButton.Dispose();
			}

			if(this.DetailsButton != null){
				this.DetailsButton.Dispose();
			}

			if(this.updateExcavator != null){
				this.updateExcavator.Dispose();
			}

			// Last step, after every owned object is released and every handler removed.
			UseFulDisposeMethods.CloseAndDispose(this);
		}


		internal override void AddControlsAndCreateObjects()
		{
			// Applies the shared window layout first, since the button and label positions below
			// read this.Location.
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			this.AnimationRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(300, 45,340,395), SizeAndLocationClass.AdjustMentType.Location);//The rectangle in the forms where the picture will be put
			this.PartOfImageToDrawRectangle = new Rectangle(200, 0, 340, 395);

			string currentExcavatorName = this.mainMenuForm.ex.GetCurrentExcavatorName;

			this.currentExcavatorTypeEnum = this.mainMenuForm.ex.GetCurrentExcavatorType(this.mainMenuForm);

			FocusSetting focusSetting = FocusSetting.FocusExcavatorRotationPoint;

			Possible_Projects_OneDTwoD projectSettingEnum = Possible_Projects_OneDTwoD.PlaneDigging;

			// The excavator model follows the current excavator type with the rotation-point
			// focus, plane digging and the bucket reference mode.
			this.updateExcavator = new UpdateExcavator(this.currentExcavatorTypeEnum, focusSetting, projectSettingEnum, this.mainMenuForm, enumReferenceMode.RefBucket);

			// Compass, pitch and roll input are switched off for this object.
			this.updateExcavator.bIgnoreCompass = true;

			this.updateExcavator.bIgnorePitchAndRoll = true;

			this.ButtonSettings();

			// Loads the first picture for the step. Values other than these three leave
			// FirstBitmap null.
			switch(this.pointInSequenceEnum)
			{
				case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:

					this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();

					break;

				case PointInSequenceVerifyWizard.ExtendBucketFully:

					this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1d_540x395();

					break;

				case PointInSequenceVerifyWizard.TakeBucketFullyIn:

					this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_3c_540x395();

					break;

			}

			// Starting at one makes the first DrawScreen reload this same picture and move the
			// cycle on to two.
			this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.one;

			this.colTextColor = ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite;



            this.TextBrush = new SolidBrush(this.colTextColor);


			this.WritingFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);


			this.ButtonSettings();
	
			// The first frame is drawn here, before the timer starts, so the screen is filled
			// without waiting 1500 ms.
			this.DrawScreen();

			this.windowsFormsTimer = new Timer();

			this.windowsFormsTimer.Tick += new System.EventHandler (this.windowsFormsTimer_Tick);

			// Interval is in milliseconds, so each animation frame stays for 1.5 s.
			this.windowsFormsTimer.Interval = 1500;

			this.windowsFormsTimer.Enabled = true;

		}

		private void DrawScreen()
		{
            // Raised for the whole redraw so the button handlers can wait for it to finish before
            // leaving.
            bDrawing = true;

			// The red clear is drawn over at once by the background image, stretched to the full
			// form bitmap.
			Graphics_ZalriViaForm.Clear(Color.Red);

			Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, 
                                             new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
											 new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
											 GraphicsUnit.Pixel												 
				);

			// Text goes on after the background and before the picture, so it is redrawn on every
			// tick.
			this.LabelSettings();

			switch(pointInSequenceEnum)
			{
				// The mark step does not animate: the bitmap from AddControlsAndCreateObjects is
				// redrawn on each tick and the state just stays at two.
				case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark: //There is only one pictures in this position

					this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.two;

					break;

				case PointInSequenceVerifyWizard.ExtendBucketFully:

					// The old frame is released before the next is loaded, so only one picture
					// bitmap is held at a time.
					if(this.FirstBitmap != null){
						this.FirstBitmap.Dispose();
					}
					// Per-tick frames are 1d, 2a, 2b, then 2c for four ticks before wrapping. At
					// 1500 ms a tick, one cycle is 7 frames, or 10.5 s, with 2c held for 6 s.
					switch(this.showPictureLiftSequenceEnum)
					{

						case ShowPictureLiftSequence.one:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1d_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.two;
							break;
						}

						case ShowPictureLiftSequence.two:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_2a_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.three;
							break;
						}

						case ShowPictureLiftSequence.three:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_2b_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.four;
							break;
						}

						case ShowPictureLiftSequence.four:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_2c_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.fifth;
							break;
						}

						case ShowPictureLiftSequence.fifth:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_2c_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.sixth;
							break;
						}

						case ShowPictureLiftSequence.sixth:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_2c_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.seventh;
							break;
						}

						case ShowPictureLiftSequence.seventh:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_2c_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.one;
							break;
						}

					}



					break;

				case PointInSequenceVerifyWizard.TakeBucketFullyIn:

					if(this.FirstBitmap != null){
						this.FirstBitmap.Dispose();
					}
					// Same cycle as the extend step with the 3c, 4a, 4b and 4c pictures, 4c held
					// for four ticks.
					switch(this.showPictureLiftSequenceEnum)
					{

						case ShowPictureLiftSequence.one:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_3c_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.two;
							break;
						}

						case ShowPictureLiftSequence.two:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_4a_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.three;
							break;
						}

						case ShowPictureLiftSequence.three:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_4b_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.four;
							break;
						}

						case ShowPictureLiftSequence.four:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_4c_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.fifth;
							break;
						}

						case ShowPictureLiftSequence.fifth:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_4c_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.sixth;
							break;
						}

						case ShowPictureLiftSequence.sixth:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_4c_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.seventh;
							break;
						}

						case ShowPictureLiftSequence.seventh:
						{
							this.FirstBitmap = CalriLio.PNGImageNamed.VerifyProcedure_4c_540x395();
							this.showPictureLiftSequenceEnum = ShowPictureLiftSequence.one;
							break;
						}

					}

					break;

			}

			// Crops PartOfImageToDrawRectangle out of the current frame and draws it into
			// AnimationRectangle.
			Graphics_ZalriViaForm.DrawImage(FirstBitmap, AnimationRectangle, PartOfImageToDrawRectangle, GraphicsUnit.Pixel);

            bDrawing = false;
		}


		/// <summary>
		/// Runs on each timer tick, so the picture advances one state every 1500 ms.
		/// </summary>
		private void windowsFormsTimer_Tick(object sender, System.EventArgs e)
		{
			this.DrawScreen();
		}
	


		/// <summary>
		/// Draws three things for the step: the instruction string, the current machine mode
		/// string, and a fixed step counter in the top-right corner.
		/// </summary>
		private void LabelSettings()
		{
			//Draw the text which tells what to do
			switch(this.pointInSequenceEnum)
			{
				case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:

					Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Verify_SetBucketOnGroundAndMark, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
						new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
						SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));

					break;

				case PointInSequenceVerifyWizard.ExtendBucketFully:

					Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Verify_ExtendBucketFully, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
						new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
						SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));

					break;

				case PointInSequenceVerifyWizard.TakeBucketFullyIn:

					Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Verify_TakeFullyIn, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
						new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
						SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40,  mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
					break;

			}

			switch(this.pointInSequenceEnum)
			{
				case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:

					Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

					// The counter is right-aligned: screen width minus the scaled side distance
					// plus label width gives its left edge, while its top is not scaled.
					Graphics_ZalriViaForm.DrawString(@"1/10", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + 		 		mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), 
						 mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

					break;

				case PointInSequenceVerifyWizard.ExtendBucketFully:

					Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

					Graphics_ZalriViaForm.DrawString(@"4/10", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + 		 		mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), 
						mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					break;



				case PointInSequenceVerifyWizard.TakeBucketFullyIn:

					Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

					Graphics_ZalriViaForm.DrawString(@"7/10", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + 		 		mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), 
						mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					break;

			}
		}

		/// <summary>
		/// Chooses and wires the buttons for the step: a Details button and a Next button every
		/// time, and a Back button whose kind depends on the step. Each call adds new Pressed
		/// handlers to newly created buttons.
		/// </summary>
		private void ButtonSettings()
		{

			Rectangle BackButtonRect = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, 
				mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

			Rectangle OKButtonRect = new Rectangle(200, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight -mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
				mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

			Rectangle OKButtonRect2 = new Rectangle(BackButtonRect.X + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons + BackButtonRect.Width, OKButtonRect.Y,
				mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

			   this.DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);

			   this.DetailsButton.Pressed += new System.EventHandler (this.DetailsButton_Pressed);

			   switch(this.pointInSequenceEnum)
			   {
				   // The extend and take-in steps get the wizard back button; the first step,
				   // which has no earlier wizard screen, gets the regular one.
				   case PointInSequenceVerifyWizard.ExtendBucketFully:
				   case PointInSequenceVerifyWizard.TakeBucketFullyIn:
					   this.BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
					   this.BackButton.Pressed += new System.EventHandler (this.BackButton_Pressed);
						   break;

				   case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
									 
						   this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
						   this.BackButton.Pressed += new System.EventHandler (this.BackButton_Pressed);
					   
						   break;                             
			   }

				this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);

				this.NextButton.Pressed += new System.EventHandler (this.NextButton_Pressed);
		}

		/// <summary>
		/// Freezes this screen and opens the details form with this form as its owner; this form is
		/// not disposed here.
		/// </summary>
		private void DetailsButton_Pressed(object sender, System.EventArgs e)
		{
						
			this.Enabled = false;

			// The timer is stopped before the wait so no new DrawScreen begins after bDrawing is
			// checked.
			this.windowsFormsTimer.Enabled = false;

            do
            {
            } while (this.bDrawing);

			Form setBucketTipOnGroundDetailsForm = new SetBucketTipOnGroundDetailsForm(this.mainMenuForm, this, this.pointInSequenceEnum);
			setBucketTipOnGroundDetailsForm.Visible = true;
			setBucketTipOnGroundDetailsForm.Activate(); 
		}

		private void NextButton_Pressed(object sender, System.EventArgs e)
		{
						
			this.Enabled = false;

			this.windowsFormsTimer.Enabled = false;

            // Waits until any DrawScreen in progress has cleared bDrawing, so the form is not torn
            // down mid-draw.
            do
            {
            } while (this.bDrawing);

			// Moves the wizard on; the new value is passed to VerificationForm.
			this.pointInSequenceEnum = PointInSequenceVerifyWizard.LiftBucketTwoMeters;

			Form verificationForm = new VerificationForm(this.mainMenuForm, this.fromYesNoFormOrMenuEnum, this.pointInSequenceEnum);	
			verificationForm.Visible = true; 
			verificationForm.Activate(); 

			// The next form is shown before this one is disposed, so the wizard never has no
			// visible window.
			this.DisposeAndClose();


		}

		/// <summary>
		/// Leaves the wizard. The main menu is shown and enabled first. The main verification
		/// window is reopened only if the wizard was entered from the menu; a yes/no-form entry
		/// just returns to the main menu.
		/// </summary>
		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
		
			this.Enabled = false;

			this.windowsFormsTimer.Enabled = false;

			this.mainMenuForm.Visible = true;
			this.mainMenuForm.Activate();
			this.mainMenuForm.Enabled = true;

            do
            {
            } while (this.bDrawing);

			switch(this.fromYesNoFormOrMenuEnum)
			{
				case FromYesNoForm_Or_Menu.Menu:
					Form mainVerificationWindow = new MainVerificationWindow(this.mainMenuForm);
					mainVerificationWindow.Visible = true;
					mainVerificationWindow.Activate();  // Put form to focus
					break;

				case FromYesNoForm_Or_Menu.YesNoForm:
					break;

			}

			this.DisposeAndClose();
		}



        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only on an explicit dispose; the
            // base class then runs in every case.
            if (disposing && (components != null))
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
            // SetBuckettipOnGroundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SetBuckettipOnGroundForm";
            this.Text = "SetBuckettipOnGroundForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
