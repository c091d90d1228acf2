/*
 * Shows a page that draws an instruction text and a picture for the chosen digging mode and, when
 * OK is pressed, records the compass angle held by mainMenuForm.serialPortSupervisor as the
 * direction of dig. Either constructor stores the MainMenuForm, the mode and the PreviousForm
 * value, derives bDownWardSlope, applies the standard window settings and then calls
 * AddControlsAndCreateObjects. That call builds the buttons and paints labels and picture onto
 * Graphics_ZalriViaForm. The PreviousForm value decides which labels appear, which Back button is
 * built, where Back leads and how many settings OK writes through mainMenuForm.ex. Both button
 * handlers disable the form, open the next form and end in DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.MachineSpecific.IOMethods;
using ZalriVia.GraphicClasses;
using CalriLio;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
	/// <summary>
	/// Summary description for CompassDirection.
	/// </summary>

	#region CompassDirection

	internal class CompassDirection:ZalriViaForm
	{
		#region Inherited from System.Windows.Forms.Form...
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is released only when disposing is true, that is on an
			// explicit Dispose call rather than from a finalizer, where other managed objects may
			// already have been collected. base.Dispose runs in both cases, so the Form base class
			// always gets the chance to release what it owns.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Designer setup that both constructors run first, before SetStandardWindowSettings, so
		/// any property that method assigns afterwards overrides the value given here. With
		/// AutoScaleMode.Dpi and AutoScaleDimensions of 96 by 96, the form scales its child
		/// controls by the current DPI divided by 96; at 144 DPI that factor is 1.5. AutoScroll
		/// adds scroll bars when child controls reach beyond the client area. SuspendLayout and
		/// ResumeLayout(false) bracket the assignments so layout is not recalculated after each
		/// one.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CompassDirection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "CompassDirection";
			this.Text = "CompassDirection";
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Both buttons are created in ButtonSettings. OKButton is made for every page, but
		/// BackButton is made only for the PreviousForm values listed there, so for any other value
		/// it stays null; DisposeAndClose therefore checks both buttons for null before touching
		/// them.
		/// </summary>
		private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
		private ZalriVia.GraphicClasses.PictureBoxButton OKButton;

		/// <summary>
		/// Set only by the constructors and read only by DrawPicture. The first constructor sets it
		/// when the GradeZValue text contains a minus sign anywhere. The second sets it when the
		/// stored slope of a single-grade, dual-grade or bucket-defined setup reads below zero. It
		/// starts false and nothing here sets it back to false, so once true it stays true for the
		/// life of the form.
		/// </summary>
		private bool bDownWardSlope;

		/// <summary>
		/// Instruction text chosen in LabelSettings from topLevelDiggingModeEnum and drawn at the
		/// end of that method. PlaneDigging assigns nothing, so for that mode the field keeps its
		/// default of null.
		/// </summary>
		private string sTellToDoLabel;

		/// <summary>
		/// Carries values entered on earlier pages of the flow. The first constructor receives it
		/// from the caller, and the second creates an empty one. The wizard branches of
		/// OKButton_Pressed copy its properties into stored settings, and the TrenchWithOffset
		/// branches put the compass angle into it. BackButton_Pressed and the
		/// TrenchOffsetHeightForm path hand this same object on to the next form.
		/// </summary>
		private SetParametersTemporarilyClass setParametersTemporarilyClass;
		/// <summary>
		/// The digging mode. Every switch in this class branches on it to pick the picture, the
		/// instruction text, the labels, the earlier wizard page for Back and which
		/// mainMenuForm.ex.ReturnPath_* family of settings slots OK writes into.
		/// </summary>
		private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;	
		/// <summary>
		/// Only the second constructor sets this; with the first one it stays at its default of 0.
		/// It is passed unchanged to every DiggingSettingsForm this page opens, both from Back and
		/// from OK.
		/// </summary>
		private int iFirstSelectedIndexDiggSett;

		/// <summary>
		/// The form or flow that opened this page. LabelSettings, ButtonSettings and both button
		/// handlers switch on it. The three wizard values get the wizard Back button, the fraction
		/// label and full settings writes on OK. The settings and summary values get the regular
		/// Back button and store only the direction of dig.
		/// </summary>
		private PreviousForm previousFormEnum;

		/// <summary>
		/// Read once from mainMenuForm.ex.ReadLaserIncluded at the start of
		/// AddControlsAndCreateObjects. LabelSettings uses it to choose the fraction string, which
		/// is one higher in both parts when it is true; for single-grade digging that means 5/6
		/// instead of 4/5.
		/// </summary>
		private bool bLaserSensorInSystem;
		
		/// <summary>
		/// Constructor used with a SetParametersTemporarilyClass that already holds the flow's
		/// values. Field assignment must come before the window settings and
		/// AddControlsAndCreateObjects, because the drawing and button code read mainMenuForm,
		/// previousFormEnum and topLevelDiggingModeEnum. iFirstSelectedIndexDiggSett is not set
		/// here, so any DiggingSettingsForm opened from this instance receives 0.
		/// </summary>
		internal CompassDirection(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming,PreviousForm previousFormEnumIncoming)
		{	
			// InitializeComponent runs before anything else, so the designer properties are in
			// place when the later steps adjust the window and draw onto it.
			InitializeComponent();

			// mainMenuForm is not declared in this class, so it is the member inherited from
			// ZalriViaForm. It must be set before the calls below reach mainMenuForm.gmc or
			// mainMenuForm.ex.
			mainMenuForm = mainMenuFormIncoming;

			setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
			topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
			previousFormEnum = previousFormEnumIncoming;

			// Scans GradeZValue one character at a time and marks a downward slope if any
			// character is a minus sign. For "-2.5" the first character matches and the flag
			// becomes true, and for "1-2" the middle one does. For "2.5" it stays false, and an
			// empty string skips the loop and also leaves it false. GradeZValue must not be null,
			// since reading its Length would then throw NullReferenceException.
			for(int i = 0; i < setParametersTemporarilyClass.GradeZValue.Length;i++)  
			{ 			
				string tempString;
				// Substring(i, 1) returns the single character at position i as a one-character
				// string, so the comparison below is string equality with "-" rather than a char
				// comparison.
				tempString = setParametersTemporarilyClass.GradeZValue.Substring(i,1);
				if (tempString == "-")
				{
					bDownWardSlope = true;
				}
			}

			// Runs before AddControlsAndCreateObjects, so any Location or size it sets is what
			// ButtonSettings and LabelSettings read later when they place buttons and text
			// relative to the form.
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			AddControlsAndCreateObjects();
		}


		/// <summary>
		/// Constructor used without a prepared SetParametersTemporarilyClass. It takes the slope
		/// sign from the stored settings instead, and it remembers iFirstSelectedIndexDiggSett for
		/// the DiggingSettingsForm opened on Back or OK.
		/// </summary>
		internal CompassDirection(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, int iFirstSelectedIndexDiggSettIncoming, PreviousForm previousFormIncoming)
		{	
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			// A fresh, empty instance, so properties set by earlier wizard pages are not available
			// on this path. The settings and summary branches of OKButton_Pressed read none of its
			// properties.
			setParametersTemporarilyClass = new SetParametersTemporarilyClass();

			iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
			topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
			previousFormEnum = previousFormIncoming;
			
			// Only the single-grade, dual-grade and bucket-defined modes have their stored slot 7
			// checked. Every other mode matches no case here and leaves bDownWardSlope false.
			switch (topLevelDiggingModeEnum)
			{	
				case (Possible_Projects_OneDTwoD.SingleGradeDigging):

					// C# evaluates arguments left to right, so ReturnPath_SingleGradeDigging has
					// already written bLengthMeasurement through its out parameter when that same
					// field is read as the second argument. The stored value is then compared with
					// 0f: -1.5 sets the flag, while 0 and 2.0 do not. Both out values land in
					// shared fields of mainMenuForm.ex, so each call overwrites what the previous
					// caller left there.
					if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),
						mainMenuForm.ex.bLengthMeasurement) < 0f) 
					{
						bDownWardSlope = true;
					}

					break;

				case (Possible_Projects_OneDTwoD.DualGradeDigging):

					// Same test as the single-grade case, made against slot 7 of the dual-grade
					// settings path.
					if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),
						mainMenuForm.ex.bLengthMeasurement) < 0f) 
					{
						bDownWardSlope = true;
					}

					break;

				case (Possible_Projects_OneDTwoD.Bucketdefined):

					// Same test again, made against slot 7 of the bucket-defined settings path.
					if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),
						mainMenuForm.ex.bLengthMeasurement) < 0f) 
					{
						bDownWardSlope = true;
					}

					break;
			}
		

			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			AddControlsAndCreateObjects();

		}



		/// <summary>
		/// Releases this page's buttons and the inherited PictureBox_ZalriViaForm, removes the
		/// Pressed handlers, and finally closes and disposes the form itself. Each step sits behind
		/// a null check because BackButton exists only for the PreviousForm values handled in
		/// ButtonSettings. This is the last call of both button handlers and runs after the next
		/// form has been made visible.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (OKButton != null)
			{
				OKButton.Dispose();
			}
     		// PictureBox_ZalriViaForm is inherited from ZalriViaForm rather than declared here,
     		// and it is released here together with this page's buttons.
     		if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (OKButton != null)
			{
				// Removing with a new EventHandler works because two delegates for the same method
				// on the same instance compare equal, so the handler attached in ButtonSettings is
				// the one that gets removed.
				OKButton.Pressed -= new EventHandler(OKButton_Pressed);
			}
			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}

			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (OKButton != null)
			{
				OKButton.Dispose();
			}
     		if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			// Closing and disposing the form itself comes last, after the controls and handlers it
			// owns have been dealt with.
			UseFulDisposeMethods.CloseAndDispose(this);
		}



		/// <summary>
		/// Builds the page's content. The laser flag is read before any drawing step because
		/// LabelSettings depends on it to pick the fraction string.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			try
			{	
				bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();

				// Buttons first, then labels, then the picture. Every one of these draws onto
				// Graphics_ZalriViaForm.
				ButtonSettings();
				LabelSettings();
				// Drawing onto the same Graphics object paints later calls over earlier ones, so
				// where the picture overlaps labels or button areas, the picture is what shows.
				DrawPicture();
			}
			catch (System.OutOfMemoryException e)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				String str = e.ToString();
				AddControlsAndCreateObjects();
				
			}
		}

		#region Labelsettings
		/// <summary>
		/// Paints the page's text directly onto Graphics_ZalriViaForm instead of creating Label
		/// controls. The first switch, on previousFormEnum and then the mode, draws the mode name
		/// at the top and, for the three wizard values, a fraction string at the right. The second
		/// switch picks the instruction text, which is drawn last inside a wrapping rectangle.
		/// </summary>
		private void LabelSettings()
		{
			switch (previousFormEnum)
			{
				// Wizard flow: each mode draws the mode name and a fraction whose two parts depend
				// on the mode and on bLaserSensorInSystem.
				case (PreviousForm.MainMenuFormWizard):
				{
					// Inside each PreviousForm branch a second switch on the mode decides what is
					// drawn. A mode value not listed in it matches no case and draws nothing.
					switch(topLevelDiggingModeEnum)
					{
						// PlaneDigging draws neither the mode name nor a fraction, here or in any
						// other branch of this switch.
						case(Possible_Projects_OneDTwoD.PlaneDigging):
						{
							break;
						}
						case(Possible_Projects_OneDTwoD.SingleGradeDigging):
						{
							// The mode name comes from GetModeCurrentMachine. It is placed at the
							// form's Location plus the FormTrackingLabel offsets, in
							// FontClass.Font_Regular_10f adjusted to screen size, using the
							// FormTrackingLabelForeColor brush.
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

							// With a laser sensor the fraction for single-grade digging reads 5/6,
							// and without one it reads 4/5.
							if (bLaserSensorInSystem == true)
							{
								// x is measured from the right edge: the screen width minus the
								// screen-adjusted sum of WizardWindowNumberLabelDistanceFromSide
								// and WizardWindowNumberLabelWidth. If that sum adjusts to 120 on
								// a 1024 pixel wide screen, the text starts at x = 904. The y
								// value is WizardWindowNumberLabelDistanceFromTop as it is, with
								// no screen adjustment applied.
								Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("4/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						// Dual-grade digging uses 6/7 with the laser sensor and 5/6 without it.
						case(Possible_Projects_OneDTwoD.DualGradeDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						// Trench digging and, in the next case, trench with offset both use 7/8
						// with the laser sensor and 6/7 without it.
						case(Possible_Projects_OneDTwoD.TrenchDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("7/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						case(Possible_Projects_OneDTwoD.TrenchWithOffset):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("7/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						// Profile digging uses 6/7 or 5/6, while canal digging and wall digging
						// below use 7/8 or 6/7.
						case(Possible_Projects_OneDTwoD.ProfileDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						case(Possible_Projects_OneDTwoD.CanalDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("7/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						case(Possible_Projects_OneDTwoD.WallDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("7/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						// Bucket-defined draws an empty string where the other modes draw the mode
						// name, so only its fraction, 5/6 or 4/5 like single-grade digging, is
						// visible.
						case(Possible_Projects_OneDTwoD.Bucketdefined):
						{
							Graphics_ZalriViaForm.DrawString("",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("4/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}

					}
					break;
				}
				// These two wizard values share one branch. Checked case by case, it draws exactly
				// the same strings per mode and laser state as the MainMenuFormWizard branch
				// above.
				case(PreviousForm.DiggingSettingsWizard):
				case(PreviousForm.newDiggingsSettingsWizard):
				{
					switch(topLevelDiggingModeEnum)
					{
						case(Possible_Projects_OneDTwoD.PlaneDigging):
						{
							break;
						}
						case(Possible_Projects_OneDTwoD.SingleGradeDigging):
						{					
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							
							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("4/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						case(Possible_Projects_OneDTwoD.DualGradeDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							
							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						case(Possible_Projects_OneDTwoD.TrenchDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							
							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("7/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						case(Possible_Projects_OneDTwoD.TrenchWithOffset):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							
							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("7/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						case(Possible_Projects_OneDTwoD.ProfileDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							
							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						case(Possible_Projects_OneDTwoD.CanalDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							
							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("7/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						case(Possible_Projects_OneDTwoD.WallDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							
							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("7/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}
						case(Possible_Projects_OneDTwoD.Bucketdefined):
						{
							Graphics_ZalriViaForm.DrawString("",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							
							if (bLaserSensorInSystem == true)
							{
								Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else
							{
								Graphics_ZalriViaForm.DrawString("4/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							break;
						}

					}
					break;
				}
				// Summary value: only the mode name is drawn, with no fraction, and bucket-defined
				// again draws an empty string instead of the name.
				case (PreviousForm.newDiggingsSettingsWizardSummary):
				{
					switch(topLevelDiggingModeEnum)
					{
						case(Possible_Projects_OneDTwoD.PlaneDigging):
						{
							break;
						}
						case(Possible_Projects_OneDTwoD.SingleGradeDigging):
						{					
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.DualGradeDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.TrenchDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.TrenchWithOffset):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.ProfileDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.CanalDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.WallDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.Bucketdefined):
						{
							Graphics_ZalriViaForm.DrawString("",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}

					}
					break;
				}
				
				// Settings value: like the summary branches, only the mode name is drawn, but
				// bucket-defined draws the real mode name here as well.
				case(PreviousForm.DiggingSettings):
				{
					switch(topLevelDiggingModeEnum)
					{
						case(Possible_Projects_OneDTwoD.PlaneDigging):
						{
							break;
						}
						case(Possible_Projects_OneDTwoD.SingleGradeDigging):
						{					
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.DualGradeDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.TrenchDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.TrenchWithOffset):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.ProfileDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.CanalDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.WallDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.Bucketdefined):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
					}
					break;
				}

				// Draws the same as the newDiggingsSettingsWizardSummary branch: the mode name
				// only, and an empty string for bucket-defined.
				case(PreviousForm.WizardDiggingSettingsSummary):
				{
					switch(topLevelDiggingModeEnum)
					{
						case(Possible_Projects_OneDTwoD.PlaneDigging):
						{
							break;
						}
						case(Possible_Projects_OneDTwoD.SingleGradeDigging):
						{					
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.DualGradeDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.TrenchDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.TrenchWithOffset):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.ProfileDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.CanalDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.WallDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.Bucketdefined):
						{
							Graphics_ZalriViaForm.DrawString("",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}

					}
					break;
				}
				// Also matches the other summary branches: the mode name only, an empty string for
				// bucket-defined and nothing for PlaneDigging.
				case(PreviousForm.MainMenuWizardSummary):
				{
					switch(topLevelDiggingModeEnum)
					{
						case(Possible_Projects_OneDTwoD.PlaneDigging):
						{
							break;
						}
						case(Possible_Projects_OneDTwoD.SingleGradeDigging):
						{					
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.DualGradeDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.TrenchDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.TrenchWithOffset):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.ProfileDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.CanalDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.WallDigging):
						{
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
								GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}
						case(Possible_Projects_OneDTwoD.Bucketdefined):
						{
							Graphics_ZalriViaForm.DrawString("",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
							break;
						}

					}
					break;
				}						
			}

			// Picks the instruction text from the mode alone; previousFormEnum has no effect on
			// which text appears.
			switch(topLevelDiggingModeEnum)
			{
				case(Possible_Projects_OneDTwoD.SingleGradeDigging):
				{
					sTellToDoLabel = mainMenuForm.allTextStrings.
						Digging_TellToSetExcavatorInRightSingleSlopeDirection;
					break;
				}
				// Dual-grade uses the general direction text rather than the single-slope one used
				// by single-grade digging.
				case(Possible_Projects_OneDTwoD.DualGradeDigging):
				{
					sTellToDoLabel = mainMenuForm.allTextStrings.
						Digging_TellToSetExcavatorInRightDirection;
					break;
				}
				// Profile, canal and wall digging all use the same profile-direction text.
				case(Possible_Projects_OneDTwoD.ProfileDigging):
				{
					sTellToDoLabel = mainMenuForm.allTextStrings.
						Digging_TellToSetExcavatorInRightProfileDirection;
					break;
				}
				case(Possible_Projects_OneDTwoD.CanalDigging):
				{
					sTellToDoLabel = mainMenuForm.allTextStrings.
						Digging_TellToSetExcavatorInRightProfileDirection;
					break;
				}
				case(Possible_Projects_OneDTwoD.WallDigging):
				{
					sTellToDoLabel = mainMenuForm.allTextStrings.
						Digging_TellToSetExcavatorInRightProfileDirection;
					break;
				}
				// Both trench modes share the trench-direction text.
				case(Possible_Projects_OneDTwoD.TrenchDigging):
				case(Possible_Projects_OneDTwoD.TrenchWithOffset):
				{
					sTellToDoLabel = mainMenuForm.allTextStrings.
						Digging_TellToSetExcavatorInRightTrenchDirection;
					break;
				}
				case(Possible_Projects_OneDTwoD.PlaneDigging):
				{
					break;
				}
				// Bucket-defined reuses the single-slope text, just as DrawPicture gives it the
				// single-grade picture and BackButton_Pressed sends it to SetGradeZForm like
				// single-grade digging.
				case(Possible_Projects_OneDTwoD.Bucketdefined):
				{
					sTellToDoLabel = mainMenuForm.allTextStrings.
						Digging_TellToSetExcavatorInRightSingleSlopeDirection;
					break;
				}
			}

			// DrawString with a RectangleF wraps the text inside that rectangle. Its top-left is
			// (10, 30), its size comes from CompassDirectionLabelWidth and
			// CompassDirectionLabelHeight, and the whole rectangle is adjusted to screen size in
			// one call.
			Graphics_ZalriViaForm.DrawString(sTellToDoLabel, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f,30f,mainMenuForm.graphicParameters.CompassDirectionLabelWidth,mainMenuForm.graphicParameters.CompassDirectionLabelHeight)));
		}
		#endregion

		#region ButtonSettings
		/// <summary>
		/// Creates the OK button for every page and one of two Back button variants. The Back
		/// variant follows the same PreviousForm grouping as BackButton_Pressed: settings and
		/// summary values get the regular button, and wizard values get the wizard button.
		/// </summary>
		private void ButtonSettings()
		{
			// GetOKButton receives this form and the Navigation_OK caption from allTextStrings.
			// Its Pressed event is hooked right afterwards, so OK can only act once that line has
			// run.
			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm,this,mainMenuForm.allTextStrings.
				Navigation_OK);

			OKButton.Pressed += new EventHandler(OKButton_Pressed);

			Point point1;
			point1 = Location;

			Rectangle BackButtonRectangle;
			BackButtonRectangle = new Rectangle(point1.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,mainMenuForm.graphicParameters.MenuBackButtonWidth,mainMenuForm.graphicParameters.MenuBackButtonHeight);


			// For a PreviousForm value not listed in either group no Back button is created,
			// BackButton stays null, and no Back handler is attached.
			switch(previousFormEnum)
			{
				case (PreviousForm.DiggingSettings):
				case (PreviousForm.WizardDiggingSettingsSummary):
				case (PreviousForm.MainMenuWizardSummary):
				case (PreviousForm.newDiggingsSettingsWizardSummary):
				{
					// Both Back variants get the same Pressed handler; BackButton_Pressed itself
					// picks the destination from previousFormEnum, so the variant chosen here only
					// affects which button GetRegularBackButton or GetWizardBackButton returns.
					BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
					BackButton.Pressed += new EventHandler(BackButton_Pressed);
					break;
				}
				case (PreviousForm.MainMenuFormWizard):
				case (PreviousForm.DiggingSettingsWizard):
				case (PreviousForm.newDiggingsSettingsWizard):
				{
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,this);
					BackButton.Pressed += new EventHandler(BackButton_Pressed);
					break;
				}
			}
		}
		#endregion

		
		
		/// <summary>
		/// Draws a bitmap scaled to fit inside the screen-adjusted picture constraints while
		/// keeping its aspect ratio. Each ratio gives how many bitmap pixels fall on one box pixel
		/// along that axis, and the larger ratio decides which side fills the box. For a 640 by 230
		/// bitmap in a 500 by 200 box, hRatio is 1.15 and wRatio is 1.28, so the width fills 500
		/// and the height becomes Round(230 / 1.28) = 180.
		/// </summary>
		private void DrawPictureWithCorrectSizeMethod(Bitmap bitmapIncoming)
		{
			Rectangle tempRectangle;
			// Passes AdjustMentType.Width to AdjustToScreenSize for the constraint rectangle. The
			// second overload below skips this step and uses
			// Reg_CompassDirection_Picture_Constraints exactly as stored.
			tempRectangle = SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.Reg_CompassDirection_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width);

			Rectangle DestRect;
			Rectangle OriginRect;
			OriginRect = tempRectangle;

			float hRatio;
			// These are float divisions, so a constraint height or width of zero yields infinity
			// instead of an exception. That axis then wins the comparison below and the other side
			// becomes Round(size / infinity) = 0, so the image is drawn at 0 by 0.
			hRatio = (float)bitmapIncoming.Height/(float)OriginRect.Height;

			float wRatio;
			wRatio = (float)bitmapIncoming.Width/(float)OriginRect.Width;

			DestRect = new Rectangle();
			// The image keeps the box's top-left corner. When it ends up narrower or shorter than
			// the box, the spare space is all on the right or at the bottom rather than split on
			// both sides.
			DestRect.Location = OriginRect.Location;

			// When hRatio exceeds wRatio, height is the tighter fit. A 640 by 277 bitmap in an 800
			// by 200 box gives hRatio 1.385 and wRatio 0.8, so the height is 200 and the width
			// Round(640 / 1.385) = 462. Equal ratios take the else branch, which fills the width
			// and gives the height the same scale.
			if ( hRatio > wRatio)
			{
				DestRect.Height =  OriginRect.Height;
				// Math.Round with zero digits rounds halves to even by default, so a scaled width
				// of 462.5 becomes 462 while 463.5 becomes 464.
				DestRect.Width = (int)System.Math.Round((double)bitmapIncoming.Width / (double)hRatio,0);
			}
			else
			{
				DestRect.Width =  OriginRect.Width;
				DestRect.Height = (int)System.Math.Round((double)bitmapIncoming.Height / (double)wRatio,0);
			}

			// The source rectangle covers the whole bitmap, so nothing is cropped; the only change
			// is scaling into DestRect, measured in pixels.
			Graphics_ZalriViaForm.DrawImage(bitmapIncoming, 
				DestRect, 
				new Rectangle(0,0,bitmapIncoming.Width,bitmapIncoming.Height), GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Same aspect-ratio fit as the overload above, but the constraint rectangle is used as
		/// stored, without AdjustToScreenSize. The bitmap is drawn through the given
		/// ImageAttributes, so any setting on them, such as a colour key that makes one colour
		/// range transparent, applies while drawing.
		/// </summary>
		private void DrawPictureWithCorrectSizeMethod(Bitmap bitmapIncoming, ImageAttributes imagIncoming)
		{
			Rectangle tempRectangle;
			tempRectangle = mainMenuForm.graphicParameters.Reg_CompassDirection_Picture_Constraints;

			Rectangle DestRect;
			Rectangle OriginRect;
			OriginRect = tempRectangle;

			float hRatio;
			hRatio = (float)bitmapIncoming.Height/(float)OriginRect.Height;

			float wRatio;
			wRatio = (float)bitmapIncoming.Width/(float)OriginRect.Width;

			DestRect = new Rectangle();
			DestRect.Location = OriginRect.Location;

			if ( hRatio > wRatio)
			{
				DestRect.Height =  OriginRect.Height;
				DestRect.Width = (int)System.Math.Round((double)bitmapIncoming.Width / (double)hRatio,0);
			}
			else
			{
				DestRect.Width =  OriginRect.Width;
				DestRect.Height = (int)System.Math.Round((double)bitmapIncoming.Height / (double)wRatio,0);
			}

			// This DrawImage overload takes the source area as x, y, width and height together
			// with the ImageAttributes; here too it covers the full bitmap.
			Graphics_ZalriViaForm.DrawImage(bitmapIncoming, 
				DestRect, 
				0,0,bitmapIncoming.Width,bitmapIncoming.Height, GraphicsUnit.Pixel, imagIncoming);
		}




		/// <summary>
		/// Draws the picture for the current mode at the constraint rectangle. The trench modes,
		/// the single-grade, dual-grade and bucket-defined group, and the profile, canal and wall
		/// group each get their own image from CalriLio.PNGImageNamed, while PlaneDigging draws no
		/// picture.
		/// </summary>
		private void DrawPicture()
		{
			#region codeagain
			ImageAttributes imgA = new ImageAttributes();
			imgA.SetColorKey(ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaGrey, ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaGrey);

			switch(topLevelDiggingModeEnum)
			{
				case(Possible_Projects_OneDTwoD.PlaneDigging): 
				{
					break;
				}
					
				case(Possible_Projects_OneDTwoD.TrenchDigging):
				case(Possible_Projects_OneDTwoD.TrenchWithOffset):
				{
					// Trench digging and trench with offset share one image.
					DrawPictureWithCorrectSizeMethod(CalriLio.PNGImageNamed.TrenchDirection_640x277());
					break;

				}
				case(Possible_Projects_OneDTwoD.SingleGradeDigging):
				case(Possible_Projects_OneDTwoD.DualGradeDigging):
				case(Possible_Projects_OneDTwoD.Bucketdefined):
				{
					// same bmp's
					if (bDownWardSlope)
					{
						DrawPictureWithCorrectSizeMethod(CalriLio.PNGImageNamed.RefHeading_SingleGrade_640x230());
					}
					else
					{
						DrawPictureWithCorrectSizeMethod(CalriLio.PNGImageNamed.RefHeading_SingleGrade_640x230());
					}
					break;
				}
								
				// Profile, canal and wall digging share one image.
				case(Possible_Projects_OneDTwoD.ProfileDigging):
				case(Possible_Projects_OneDTwoD.CanalDigging):
				case(Possible_Projects_OneDTwoD.WallDigging):
				{
					DrawPictureWithCorrectSizeMethod(CalriLio.PNGImageNamed.RefHeading_CanalAndProfile_640x233());
					break;
				}
			}
			#endregion
		}


		/// <summary>
		/// Returns one step. Wizard values reopen the page that came before this one for the mode,
		/// while settings and summary values go back to DiggingSettingsForm. The new form is shown
		/// before DisposeAndClose runs, so a window stays on screen throughout the switch.
		/// </summary>
		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			// Disabling first stops the form from taking further input, such as a second press,
			// while the previous form is being built.
			this.Enabled = false;
			
			switch (previousFormEnum)
			{
				case (PreviousForm.MainMenuFormWizard):
				case (PreviousForm.DiggingSettingsWizard):
				case (PreviousForm.newDiggingsSettingsWizard):
				{
					// The earlier page depends on the mode: SetGradeZForm for single-grade and
					// bucket-defined, SetGradeXForm for dual-grade, SetTrenchSideGrade for both
					// trench modes, and SetHeightProfileStartProfileFloorl for profile, canal and
					// wall digging. Each receives the same setParametersTemporarilyClass and
					// previousFormEnum, so the collected values and the flow go back with it.
					switch (topLevelDiggingModeEnum)
					{
						case (Possible_Projects_OneDTwoD.PlaneDigging):
						{
							break;
						}

						case (Possible_Projects_OneDTwoD.SingleGradeDigging):
						case (Possible_Projects_OneDTwoD.Bucketdefined):
						{
							Form newForm;
							newForm = new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);	
							newForm.Visible = true;
							newForm.Activate();	
							break;
						}
						case (Possible_Projects_OneDTwoD.DualGradeDigging):
						{
							Form newForm;		
							newForm = new SetGradeXForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);	
							newForm.Visible = true;	
							newForm.Activate();	
							break;
						}
						case (Possible_Projects_OneDTwoD.TrenchDigging):
						case (Possible_Projects_OneDTwoD.TrenchWithOffset):
						{
							Form newForm;		
							newForm = new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
							newForm.Visible = true;	
							newForm.Activate();
							break;
						}
						case (Possible_Projects_OneDTwoD.ProfileDigging):
						case (Possible_Projects_OneDTwoD.CanalDigging):
						case (Possible_Projects_OneDTwoD.WallDigging):
						{
							Form newForm;
							newForm = new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);	
							newForm.Visible = true;	
							newForm.Activate();	
							break;
						}
					}
					
					break;
				}
				// For these four values DiggingSettingsForm is opened with
				// iFirstSelectedIndexDiggSett, previousFormEnum and the mode, whatever the mode
				// is.
				case (PreviousForm.DiggingSettings):
				case (PreviousForm.WizardDiggingSettingsSummary):
				case (PreviousForm.MainMenuWizardSummary):
				case (PreviousForm.newDiggingsSettingsWizardSummary):
				{
					Form newForm;
					newForm = new DiggingSettingsForm(mainMenuForm,iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
				
					newForm.Visible = true;	
					newForm.Activate();	
					break;
				}
			}

			// Reached from every branch, after any new form has been shown.
			DisposeAndClose();
		}

		#region OKButtonpressed
		/// <summary>
		/// Stores the direction of dig and moves on. The two wizard groups persist the whole set of
		/// values collected in setParametersTemporarilyClass plus the direction, except for trench
		/// with offset, whose angle stays in the parameter object. The settings and summary group
		/// stores only the direction. Every branch opens a next form, and DisposeAndClose then
		/// closes this one.
		/// </summary>
		private void OKButton_Pressed(object sender, System.EventArgs e)
		{
			// Disabling first keeps a second press from running the writes again while they and
			// the next form are in progress.
			this.Enabled = false;

			// The angle is read once, so every slot written below gets the same value even if the
			// serial supervisor updates the field in the meantime. float.ToString uses the current
			// culture, so 123.5 is written as "123.5", or as "123,5" under a culture with a comma
			// decimal separator.
			float tempCompassAngle =  	mainMenuForm.serialPortSupervisor.fCompassAngle_UpdatedFromGetCompassAngle;

			switch (previousFormEnum)
			{
			
				// Wizard flows from the main menu or the new-settings wizard store the whole
				// parameter set. Each DigSet_StoreStringValue call gets its slot from a
				// ReturnPath_* method, which fills bLengthMeasurement through its out parameter
				// before that field is read as the next argument.
				case (PreviousForm.MainMenuFormWizard):
				case (PreviousForm.newDiggingsSettingsWizard):
				{
					switch (topLevelDiggingModeEnum)
					{
						// Single-grade writes the mode to shared slot 0 and then fills
						// single-grade slots 7, 2, 8 (the compass angle) and 0, the heights-only
						// pair, the UseHeights flag at 10 and the fixed flags at 6 and 5, before
						// clearing shared slot 13.
						case (Possible_Projects_OneDTwoD.SingleGradeDigging):
						{
							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							// Reference
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
							// Slot 12 gets DiggingHeightWhenJustHeights and slot 11 gets
							// ReferenceHeightWhenJustHeights; the dual-grade, trench and profile
							// paths keep this pair in other slots.
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(11,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
							
							
							// Bool slots are written with DigSet_StoreBoolValue, which receives
							// the value twice and no bLengthMeasurement, although the path call
							// still fills both out fields.
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(10,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);

							// Slot 6 is set true and slot 5 false whatever the earlier pages
							// collected; checked case by case, every full-write branch in this
							// method does the same on its own path.
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							// Shared slot 13 is set false in every branch that stores settings
							// here, and in the summary group it is set for every mode.
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							break;
						}
						// Bucket-defined stores a shorter set than single-grade: the mode,
						// bucket-defined slots 7, 2, 8 and 0 and the fixed flags, with no
						// heights-only values and no UseHeights flag.
						case (Possible_Projects_OneDTwoD.Bucketdefined):
						{
							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							// Reference
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							break;
						}
						// Dual-grade adds GradeXValue at slot 10, keeps the heights-only pair at
						// 13 and 12 and UseHeights at 11, and writes ReferenceMode at slot 2 as
						// its last step.
						case (Possible_Projects_OneDTwoD.DualGradeDigging):
						{
							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeXValue); 
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);

							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(12,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(11,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);							
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode); 
							
							
							break;
						}
						// Trench digging stores the compass angle at slot 9 rather than 8. Slots
						// 10 and 11 take TrenchWidthValue and TrenchSideGradeValue, the
						// heights-only pair moves to 14 and 13, and UseHeights moves to 12.
						case (Possible_Projects_OneDTwoD.TrenchDigging):
						{
							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.TrenchWidthValue); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.TrenchSideGradeValue); 
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
							

							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(12,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);

							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode); 
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							break;
						}
						// Trench with offset persists nothing here. The angle goes into
						// CompassDirectionValue of the shared parameter object, and
						// TrenchOffsetHeightForm, opened below, receives that same object.
						case (Possible_Projects_OneDTwoD.TrenchWithOffset):
						{
							setParametersTemporarilyClass.CompassDirectionValue = tempCompassAngle.ToString();
							break;
						}
						// Profile digging stores DistanceProfileStartToProfileFloor at slot 10,
						// the heights-only pair at 13 and 12, UseHeights at 11, ReferenceMode at 2
						// and ReferenceOnExcavatorSide at 14.
						case (Possible_Projects_OneDTwoD.ProfileDigging):
						{												

							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DistanceProfileStartToProfileFloor); 
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(11,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights); 
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode); 
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(14,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.ReferenceOnExcavatorSide, setParametersTemporarilyClass.ReferenceOnExcavatorSide); 
							

							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							//hard coded since not available 
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

							break;
						}
						// Canal digging uses the same slots 0, 7, 8 and 10 as profile digging. It
						// moves the heights-only pair to 14 and 13 and UseHeights to 12, adds
						// WidthCanalFloor at slot 11 and puts ReferenceOnExcavatorSide at 15.
						case (Possible_Projects_OneDTwoD.CanalDigging):
						{												

							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(10,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DistanceProfileStartToProfileFloor); 
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(14,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
							
							
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(12,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights); 
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(11,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.WidthCanalFloor); 
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode); 
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(15,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),setParametersTemporarilyClass.ReferenceOnExcavatorSide, setParametersTemporarilyClass.ReferenceOnExcavatorSide); 
							
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							//hard coded since not available 
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

							break;
						}

						// Wall digging writes the same slots as canal digging, WidthCanalFloor at
						// 11 included, except that it writes no ReferenceOnExcavatorSide slot.
						case (Possible_Projects_OneDTwoD.WallDigging):
						{												

							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(10,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DistanceProfileStartToProfileFloor); 
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(14,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(12,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights); 
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(11,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.WidthCanalFloor); 
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode); 
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							//hard coded since not available 
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

							break;
						}


						// PlaneDigging stores nothing and continues to the DiggingSettingsForm
						// opened below.
						case (Possible_Projects_OneDTwoD.PlaneDigging):
						{
							break;
						}
					}

					// Only trench with offset continues to TrenchOffsetHeightForm; every other
					// mode goes to DiggingSettingsForm with iFirstSelectedIndexDiggSett.
					if (topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.TrenchWithOffset)
					{
						Form newForm;	
						// TrenchOffsetHeightForm receives the same setParametersTemporarilyClass,
						// now holding CompassDirectionValue, along with the mode and
						// previousFormEnum.
						newForm = new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);	
						newForm.Visible = true;	
						newForm.Activate();	
					}
					else
					{
						Form newForm;	
						newForm = new DiggingSettingsForm(mainMenuForm,iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
						newForm.Visible = true;	
						newForm.Activate();	
					}
					break;
				}
				// Checked case by case, this branch writes the same slots with the same values as
				// the branch above for every mode; only the order of a few writes differs. For
				// example, ReferenceMode comes second for dual-grade here but last above. It ends
				// by choosing between the same two next forms.
				case (PreviousForm.DiggingSettingsWizard):
				{
					switch (topLevelDiggingModeEnum)
					{
						case (Possible_Projects_OneDTwoD.SingleGradeDigging):
						{
							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							// Reference
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode); 
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(11,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
							
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(10,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);

							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							break;
						}
						case (Possible_Projects_OneDTwoD.Bucketdefined):
						{
							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							// Reference
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode); 
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							break;
						}
						case (Possible_Projects_OneDTwoD.DualGradeDigging):
						{
							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Reference
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode); 
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeXValue); 
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);

							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(12,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(11,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);
							
							//Hardcoded since not available

							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							
							break;
						}
						case (Possible_Projects_OneDTwoD.TrenchDigging):
						{
							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.TrenchWidthValue); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.TrenchSideGradeValue); 
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
							
							
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(12,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);
							
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							break;
						}
						// As in the branch above, the angle is kept in the parameter object for
						// TrenchOffsetHeightForm instead of being stored.
						case (Possible_Projects_OneDTwoD.TrenchWithOffset):
						{
							setParametersTemporarilyClass.CompassDirectionValue = tempCompassAngle.ToString();
							break;
						}
						case (Possible_Projects_OneDTwoD.ProfileDigging):
						{												

							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DistanceProfileStartToProfileFloor); 
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(11,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights); 
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode); 
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(14,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.ReferenceOnExcavatorSide, setParametersTemporarilyClass.ReferenceOnExcavatorSide); 
							

							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							//hard coded since not available 
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

							break;
						}
						case (Possible_Projects_OneDTwoD.CanalDigging):
						{												

							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(10,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DistanceProfileStartToProfileFloor); 
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(14,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
														
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(12,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights); 
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(11,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.WidthCanalFloor); 
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode); 
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(15,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.ReferenceOnExcavatorSide, setParametersTemporarilyClass.ReferenceOnExcavatorSide); 
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							//hard coded since not available 
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

							break;
						}
						
						case (Possible_Projects_OneDTwoD.WallDigging):
						{												

							// DiggingMode
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
							// Slope
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(7,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue); 
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(10,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DistanceProfileStartToProfileFloor); 
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							// Digging height
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(0,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(14,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
														
							
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(12,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights); 
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(11,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.WidthCanalFloor); 
							
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode); 
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
							//hard coded since not available 
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(6,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
							mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(5,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

							break;
						}

						case (Possible_Projects_OneDTwoD.PlaneDigging):
						{
							break;
						}
					}

					if (topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.TrenchWithOffset)
					{
						Form newForm;	
						newForm = new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);	
						newForm.Visible = true;	
						
						newForm.Activate();	
					}
					else
					{
						Form newForm;	
						newForm = new DiggingSettingsForm(mainMenuForm,iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
						newForm.Visible = true;	
						newForm.Activate();	
					}
					break;
					
				}
				
				// Settings and summary flows write only the compass angle: to slot 8 of the mode's
				// path, or to slot 9 for both trench paths. PlaneDigging writes nothing in this
				// switch.
				case (PreviousForm.DiggingSettings):
				case (PreviousForm.WizardDiggingSettingsSummary):
				case (PreviousForm.MainMenuWizardSummary):
				case (PreviousForm.newDiggingsSettingsWizardSummary):
				{
					switch (topLevelDiggingModeEnum)
					{
						// Single-grade stores the angle at single-grade slot 8 and nothing else
						// from this page.
						case (Possible_Projects_OneDTwoD.SingleGradeDigging):
						{
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());						
							break;
						}
						case (Possible_Projects_OneDTwoD.Bucketdefined):
						{
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
								
							break;
						}

						case (Possible_Projects_OneDTwoD.DualGradeDigging):
						{
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							break; 
						}
						// Plain trench digging uses slot 9 of the trench path, matching where the
						// wizard branches stored it.
						case (Possible_Projects_OneDTwoD.TrenchDigging):
						{
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							break; 
						}
						case (Possible_Projects_OneDTwoD.TrenchWithOffset):
						{							// Direction of dig
							// Trench with offset is stored through ReturnPath_TrenchOffsetDigging
							// at slot 9, whereas the wizard branches only keep its angle in
							// CompassDirectionValue.
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							break;
						}
						case (Possible_Projects_OneDTwoD.ProfileDigging):
						{												
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							break;
						}
						case (Possible_Projects_OneDTwoD.CanalDigging):
						{												
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							break;
						}
						case (Possible_Projects_OneDTwoD.WallDigging):
						{												
							// Direction of dig
							mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(8,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,tempCompassAngle.ToString());
							break;
						}

						case (Possible_Projects_OneDTwoD.PlaneDigging):
						{
							break;
						}
					}

					// Set after the switch, so shared slot 13 is set false for every mode,
					// PlaneDigging included.
					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
							
					// These flows always return to DiggingSettingsForm, whatever the mode, passing
					// iFirstSelectedIndexDiggSett, which is 0 when the first constructor built
					// this page.
					Form newForm;	
					newForm = new DiggingSettingsForm(mainMenuForm,iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
					newForm.Visible = true;	
					newForm.Activate();	
					break;
				}
			}
			// Reached from every branch; the new form is already visible when this page closes.
			DisposeAndClose();
		
		}

		#endregion

	}
	#endregion
}
