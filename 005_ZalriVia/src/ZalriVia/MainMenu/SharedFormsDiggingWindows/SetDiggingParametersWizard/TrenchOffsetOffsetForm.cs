/*
 * Lets the user enter the trench's sideways offset on a plus/minus calculator, with a trench
 * picture whose red arrow points up after plus and down after minus. Both constructors store the
 * main menu form, the project kind and the previousForm value, then call
 * AddControlsAndCreateObjects to build the calculator, prompt, picture and buttons. previousForm
 * picks one of two flows. In the wizard flow, Next copies the offset into the shared temporary
 * holder and writes the holder's trench-offset values to storage. Otherwise Save writes only the
 * offset. Back returns to the height step in the wizard or to the digging settings form otherwise,
 * and the button handlers end by calling DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods;
using IxraVo;
using ZalriViaIOMethodsCE;
using ZalriViaIOMethodsCE.ClassesContainingStrings;
using GpsClassesCompactFrameworkCE;
using ClassDefinitionsCE;
using ClassDefinitionsCE.DrawingClasses.PointClasses;
using RentaDex;
using FileHandling;
using ClassDefinitionsCE.PipeCoatingClasses;
using HardwareMethodsPackage;
using ZalriVia.MainMenu.SetDiggingParametersWizard;
using NewNetDXFCE;
using ClassDefinitionsCE.Doubledefinitions;
using DatabaseOperationsCE;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
	//---------------------------------------------------------------------------------------------------------------
	/// <summary>
	/// Form for entering the sideways offset of the trench from the reference point. A picture of the trench shows the direction of the offset.
	/// </summary>
	//---------------------------------------------------------------------------------------------------------------
	internal class TrenchOffsetOffsetForm : ZalriViaForm
	{
		/// <summary>
		/// Designer container, released in Dispose only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;     
		//-----------------------------
		private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
		/// <summary>
		/// Created in AddControlsAndCreateObjects as a wizard Next button or a regular Save button,
		/// depending on previousForm.
		/// </summary>
		private ZalriVia.GraphicClasses.PictureBoxButton SaveButton;
		/// <summary>
		/// Plus/minus calculator whose Text is the offset that gets stored and whose plus and minus
		/// events redraw the picture.
		/// </summary>
		private ZalriVia.GraphicClasses.Calculator calculator;
		//-----------------------------
		private PreviousForm previousForm;
		/// <summary>
		/// Project kind passed on unchanged to whichever form opens next.
		/// </summary>
		private Possible_Projects_OneDTwoD possible_Projects_OneDTwoD;
		//110901
		private SetParametersTemporarilyClass setParametersTemporarilyClass;
//----------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
//----------------------------------------------------------
				#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TrenchOffsetOffsetForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "TrenchOffsetOffsetForm";
			this.Text = "TrenchOffsetOffsetForm";
			this.ResumeLayout(false);
		}
		#endregion
//----------------------------------------------------------
		//-------------------------------------------------------------------------------------------------------
		internal TrenchOffsetOffsetForm(MainMenuForm mainMenuFormIncoming,Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,SetParametersTemporarilyClass setParametersTemporarilyClassIncoming,PreviousForm previousFormEnumIncoming)
		{
			// Designer setup runs before the fields are assigned, because
			// AddControlsAndCreateObjects draws onto the form.
			InitializeComponent();
			//------------------
			mainMenuForm = mainMenuFormIncoming;
			//------------------
			previousForm = previousFormEnumIncoming;
			//------------------
			possible_Projects_OneDTwoD = topLevelDiggingModeEnumIncoming;
			//-------------
			setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
			//-------------
			AddControlsAndCreateObjects();
		}
		//--------------------------------------------------------------------------------
		//110915
		internal TrenchOffsetOffsetForm(MainMenuForm mainMenuFormIncoming,Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,PreviousForm previousFormEnumIncoming)
		{
			// Same as the first constructor but without the temporary parameter holder, so
			// setParametersTemporarilyClass keeps its default null.
			InitializeComponent();
			//------------------
			mainMenuForm = mainMenuFormIncoming;
			//------------------
			previousForm = previousFormEnumIncoming;
			//------------------
			possible_Projects_OneDTwoD = topLevelDiggingModeEnumIncoming;
			//-------------
			AddControlsAndCreateObjects();
		}
		//--------------------------------------------------------------------------------------
		internal override void AddControlsAndCreateObjects()
		{
			// Applies the shared window settings and draws the current machine mode before the
			// calculator and picture are added.
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),Graphics_ZalriViaForm,mainMenuForm);
			//-----------------------
			calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
			// Shows the prompt text for the sideways offset from the reference point.
			mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_SidewaysOffsetFromReferencePoint,Graphics_ZalriViaForm);
			// The first picture shows the positive direction, matching the plus state before any
			// calculator button is pressed.
			DrawPicture(true);//erect positively
			//-----------------------
			switch (previousForm)
			{
				// All three wizard entry points share one button layout, so the form acts as a
				// wizard step.
				case PreviousForm.MainMenuFormWizard:
				case PreviousForm.DiggingSettingsWizard:
				case PreviousForm.newDiggingsSettingsWizard:
					SaveButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,this);
					break;
				default:
					// Outside the wizard the form edits one setting, so it gets a calculator-type
					// Save button and a regular Back button.
					SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,this,ButtonSettingsMethods.SaveButtonTypes.Calculator);
					BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
					break;
			}
			//------------
			SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);
			//110915
			calculator.PlussButtonPressed += new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
			// Plus and minus only redraw the arrow; the sign of the value itself is left to the
			// calculator.
			calculator.MinusButtonPressed += new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
		}
//---------------
		//110915
		private void calculator_MinusButtonPressed(object sender, EventArgs e)
		{
			// The minus sign is shown as an arrow pointing down from the reference line.
			DrawPicture(false);
		}
		//110915
		private void calculator_PlussButtonPressed(object sender, EventArgs e)
		{
			// The plus sign is shown as an arrow pointing up to the reference line.
			DrawPicture(true);
		}
//----------------------------------------------------------------------------------------
		//110915
		private void DrawPicture(bool positive)
		{
			//-------------------
			Bitmap picture = new Bitmap(640,277);
			// Draws into an off-screen 640x277 bitmap that is handed to DrawCalculatorPicture and
			// then disposed.
			Graphics g = Graphics.FromImage(picture);
			//----------------------------------------
			g.DrawImage(CalriLio.PNGImageNamed.TrenchDirection_640x277(),0,0);
			//----------------------
			int height = 130;
			// The red line at y = 130 spans the full 640-pixel width and is the level the arrow
			// starts or ends at.
			Point startingminus = new Point(0,height);
			Point endminus = new Point(640,height);
			g.DrawLine(new Pen(Color.Red,2),startingminus.X,startingminus.Y,endminus.X,endminus.Y);
			if(positive)
			{
				// Positive: a second red line at y = 25, and an arrow at x = 100 running from y =
				// 25 down to 130.
				g.DrawLine(new Pen(Color.Red,2),0,25,640,25);	
				mainMenuForm.gmc.graphBitmapMet.DrawStandingRedArrow(new Point(100,25),new Point(100,startingminus.Y),g);
			}
			else
			{
				// Negative: a second red line at y = 250, and an arrow at x = 100 running from y =
				// 130 down to 250.
				g.DrawLine(new Pen(Color.Red,2),0,250,640,250);	
				mainMenuForm.gmc.graphBitmapMet.DrawStandingRedArrow(new Point(100,startingminus.Y),new Point(100,250),g);
			}
			// The finished bitmap is copied onto the form's graphics, and the picture box is
			// refreshed so it appears at once.
			mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(picture,Graphics_ZalriViaForm);
			//-----------------------------------
			PictureBox_ZalriViaForm.Refresh();
			// The bitmap and its Graphics can be released because the picture has already been
			// drawn onto the form.
			g.Dispose();
			picture.Dispose();
		}

//-----------------------------------
		private void SaveButton_Pressed(object sender, EventArgs e)
		{
			// The same previousForm split as in AddControlsAndCreateObjects decides whether Next
			// or Save behaviour runs.
			switch (previousForm)
			{
				case PreviousForm.MainMenuFormWizard:
				case PreviousForm.DiggingSettingsWizard:
				case PreviousForm.newDiggingsSettingsWizard:
					// When the calculator reports zero, its text is set to a plain "0", so the
					// stored string is that value.
					if(calculator.EnteredNumberIsZero)
					{
						calculator.Text = "0";
					}
					//----------------
					//110915
					setParametersTemporarilyClass.OffsetToMiddleOfTrenchTrenchWithOffset = calculator.Text;
					//----------------
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)DiggingSettings.Digging_DiggingMode,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement,setParametersTemporarilyClass.DiggingMode);
					//-------------------------------------------
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_Grade_Z_value,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement,setParametersTemporarilyClass.GradeZValue);
					// Each write gets a path from ReturnPath_TrenchOffsetDigging, which also fills
					// ex.bLengthMeasurement through out. C# evaluates arguments left to right, so
					// the freshly filled flag is the one read as the second argument. The
					// discarded string goes to sStringThatHasNoUse.
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_TrenchWidth,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement,setParametersTemporarilyClass.TrenchWidthValue);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_CrossSlope,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement,setParametersTemporarilyClass.TrenchSideGradeValue);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_TrenchCompassDirection,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement,setParametersTemporarilyClass.CompassDirectionValue);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_Height,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement,setParametersTemporarilyClass.DiggingHeightValue);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_HeightValueWhenJustHeights,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement,setParametersTemporarilyClass.DiggingHeightWhenJustHeights); 
					//110819
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_ReferenceHeightValueWhenJustHeights,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement,setParametersTemporarilyClass.ReferenceHeightWhenJustHeights); 
					//110113
					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_UseHeights,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),setParametersTemporarilyClass.UseHeights,setParametersTemporarilyClass.UseHeights); 
					//---
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_ReferenceMode,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement,setParametersTemporarilyClass.ReferenceMode);
					// These writes copy values gathered in earlier wizard steps from the holder,
					// so all trench-offset settings are saved together at this last step.
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_DistanceProfileStartToProfileFloor,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement,setParametersTemporarilyClass.DistanceProfileStartToProfileFloor);
					// The offset written here was copied from the calculator into the holder a few
					// lines above.
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_OffsetCenterTrench,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement,setParametersTemporarilyClass.OffsetToMiddleOfTrenchTrenchWithOffset);
					//---
					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_TrenchGradeAndWidth,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),true,true);
					// Fixed flags: grade-and-width is stored as true and trench direction as
					// false, whatever the user entered earlier.
					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_TrenchDirection,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),false,false);
					//---
					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)DiggingSettings.Digging_ActiveDigging,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),false/*start is false*/,false);
					//---
					new DiggingSettingsForm(mainMenuForm,0,previousForm,possible_Projects_OneDTwoD){Visible = true}.Activate();
					//-----------
					break;
				// Outside the wizard only the offset is saved; the other trench-offset settings
				// stay unchanged.
				default:
					//----------------------------
					if(calculator.EnteredNumberIsZero)
					{
						calculator.Text = "0";
					}
					// Writes the calculator text straight to storage, with no temporary holder
					// involved.
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDigging.TrenchOffset_OffsetCenterTrench,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement,calculator.Text);
					//--------------
					new DiggingSettingsForm(mainMenuForm,0,possible_Projects_OneDTwoD){Visible = true}.Activate();
					DisposeAndClose();
					break;
			}    
			// Closes this form once either branch has opened the digging settings form.
			DisposeAndClose();
		}
//----------------------------------
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Back follows the same previousForm split as Save.
			switch (previousForm)
			{
				case PreviousForm.MainMenuFormWizard:
				case PreviousForm.DiggingSettingsWizard:
				case PreviousForm.newDiggingsSettingsWizard:
					//110915
					new TrenchOffsetHeightForm(mainMenuForm,possible_Projects_OneDTwoD,setParametersTemporarilyClass,previousForm){Visible = true}.Activate();
					break;
				default:
					// Outside the wizard, Back discards the entry and reopens the digging settings
					// form without saving.
					new DiggingSettingsForm(mainMenuForm,0,previousForm,possible_Projects_OneDTwoD){Visible = true}.Activate();
					break;
			}    
			DisposeAndClose();
		}       
//----------------------------------
		internal override void DisposeAndClose()
		{
			// Handlers are removed before the buttons are disposed. The null checks let this run
			// even when a button was never created.
			if(BackButton!=null){BackButton.Pressed -= new EventHandler(BackButton_Pressed);}
			if(SaveButton!=null){SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);}
			//-----------------
			if(PictureBox_ZalriViaForm!=null){PictureBox_ZalriViaForm.Dispose();}
			// Disposes the picture box and the created controls, then closes and disposes the form
			// itself through the shared helper.
			if(BackButton!=null){BackButton.Dispose();}
			if(SaveButton!=null){SaveButton.Dispose();}
			if(calculator!=null){calculator.Dispose();}
			//-----------------
			UseFulDisposeMethods.CloseAndDispose(this);
		}
	}
}
