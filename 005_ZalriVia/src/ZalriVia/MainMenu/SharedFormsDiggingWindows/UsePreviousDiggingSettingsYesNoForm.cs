/*
 * A form that asks whether earlier digging settings should be reused, and lays out its screen for
 * the chosen digging mode. Each constructor records the main menu form and which wizard opened it,
 * applies the standard window settings, and then calls AddControlsAndCreateObjects. That method
 * reads the sensor flags and the digging mode and sizes a screen-scaled picture rectangle for that
 * mode. When a stored flag comes back false outside GPS mode, it fills a two-column list box from
 * two parallel lists. DisposeAndClose releases the owned buttons, brush and picture box, then
 * closes the form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ClassDefinitionsCE;
using ZalriVia;
using ZalriVia.Events;
using ZalriVia.IO;
using ZalriVia.Math;
using ZalriVia.RunningInterface;
using ZalriVia.DataBase;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;
using ZalriVia.Files;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Forms_For_NonGPS_Usage;



namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
	internal partial class UsePreviousDiggingSettingsYesNoForm :
	ZalriViaForm
	{

		private PictureBoxButton YesButton;
		private PictureBoxButton NoButton;
		private PictureBoxButton BackButton;

		/// <summary>
		/// Text anchors for the two columns, derived from pictureRectangle in
		/// AddControlsAndCreateObjects.
		/// </summary>
		private Point pFirstColumnLocation;
		private Point pSecondColumnLocation;
		private float fDistanceBeetweenColumns;
		private SolidBrush TextBrush;

		private TwoColumnListBox listBox;
		/// <summary>
		/// Parallel lists paired by index: entry i of the first column is shown beside entry i of
		/// the second.
		/// </summary>
		private ArrayList ArrayListFirstColumn = new ArrayList();
		private ArrayList ArrayListSecondColumn = new ArrayList();

		/// <summary>
		/// Starts empty and is given its size in AddControlsAndCreateObjects; the height then
		/// depends on the digging mode.
		/// </summary>
		private Rectangle pictureRectangle = new Rectangle();

		private ReferenceMode refMode;

		private bool bLaserSensorInSystem;
		private bool bCompassInSystem;
		/// <summary>
		/// Set by the third constructor, or read from mainMenuForm.ex when the form was opened from
		/// the main menu wizard.
		/// </summary>
		private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

		/// <summary>
		/// Decides whether the settings list box is built; false on the first run unless one of the
		/// mode cases assigns it.
		/// </summary>
		private bool bFirstTimeEver;

		/// <summary>
		/// Chooses, in AddControlsAndCreateObjects, whether the digging mode is read from ex or
		/// kept from the constructor.
		/// </summary>
		private PreviousForm previousFormEnum;
		private SetParametersTemporarilyClass setParametersTemporarilyClass;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;

		private string headingListBox = "";

		/// <summary>
		/// Opened from the main menu wizard, so the digging mode is taken from ex rather than from
		/// the caller.
		/// </summary>
		internal UsePreviousDiggingSettingsYesNoForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			previousFormEnum = PreviousForm.MainMenuFormWizard;

			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// The boolean is never read; it only selects this overload, which marks the caller as the
		/// GPS wizard. The switch in AddControlsAndCreateObjects then leaves
		/// topLevelDiggingModeEnum at its current value.
		/// </summary>
		internal UsePreviousDiggingSettingsYesNoForm(MainMenuForm mainMenuFormIncoming, bool bDummyBool)
		{
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			previousFormEnum = PreviousForm.ZalriViaGPSWizard;

			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);



			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Takes the digging mode and the temporary settings object from the caller. For the two
		/// settings-wizard values, the switch in AddControlsAndCreateObjects keeps the mode passed
		/// in here.
		/// </summary>
		internal UsePreviousDiggingSettingsYesNoForm(
			MainMenuForm mainMenuFormIncoming,
			Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
			SetParametersTemporarilyClass setParametersTemporarilyClassIncoming,
			PreviousForm previousFormEnumIncoming)
		{
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			previousFormEnum = previousFormEnumIncoming;

			topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
			setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;

			// Runs after InitializeComponent and after mainMenuForm is assigned, because it
			// reaches the window helper through mainMenuForm.gmc.
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			AddControlsAndCreateObjects();
		}



		/// <summary>
		/// Releases the buttons, the text brush and the picture box, and detaches the three Pressed
		/// handlers.
		/// </summary>
		internal override void DisposeAndClose()
		{


			if (YesButton != null)
				YesButton.Dispose();
			if (NoButton != null)
				NoButton.Dispose();
			if (BackButton != null)
				BackButton.Dispose();
			if (TextBrush != null)
				TextBrush.Dispose();
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (YesButton != null)
				YesButton.Pressed -= new EventHandler(YesButton_Pressed);
			if (NoButton != null)
				NoButton.Pressed -= new EventHandler(NoButton_Pressed);
			if (BackButton != null)
				BackButton.Pressed -=new EventHandler(BackButton_Pressed);

			if (BackButton != null)
				BackButton.Pressed -=new EventHandler(BackButton_Pressed);

			if (YesButton != null)
			{
				YesButton.Dispose();
			}

			if (NoButton != null)
			{
				NoButton.Dispose();
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

			if (TextBrush != null)
			{
				TextBrush.Dispose();
			}

			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}			
			
			
			// Runs last, after every owned object has been handled, and closes the form itself.
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				// Runs before any setting is read from ex in this method.
				mainMenuForm.ex.DiggingSettingsCheck();

				bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
				bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();


		
				// Only the main menu wizard path reads the mode from ex; every other value keeps
				// the mode already held in the field.
				switch(previousFormEnum)
				{
					case PreviousForm.MainMenuFormWizard:
						topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;
						break;
					case PreviousForm.DiggingSettingsWizard:
						break;
					case PreviousForm.newDiggingsSettingsWizard:
						break;
					default:
						break;

				}




				// Default layout in design units, scaled to the screen: 560 by 150 at (50, 100).
				// Most mode cases below overwrite the height.
				pictureRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(560, true);
				pictureRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(150, false);
				pictureRectangle.X = SizeAndLocationClass.AdjustToScreenSize(50, false);
				pictureRectangle.Y =  SizeAndLocationClass.AdjustToScreenSize(100, false);

				// The first column is inset by 5 unscaled pixels. The second column starts 300
				// scaled units to the right of the rectangle, on the same line.
				pFirstColumnLocation = new Point(pictureRectangle.X + 5, pictureRectangle.Y + 5);
				pSecondColumnLocation = new Point(pictureRectangle.X + SizeAndLocationClass.AdjustToScreenSize(300, true), pFirstColumnLocation.Y);
				fDistanceBeetweenColumns = SizeAndLocationClass.AdjustToScreenSize(40.0f, false);

				TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);

				// Each case passes 5 to the mode's ReturnPath_ method and hands its result to
				// DigSet_ReturnBoolValue. Heights per mode: PlaneDigging 170; SingleGrade,
				// Bucketdefined, DualGrade, Profile, Canal and Wall 260; Trench and
				// TrenchWithOffset 300. A mode not listed keeps the 150 height and leaves
				// bFirstTimeEver untouched.
				switch(topLevelDiggingModeEnum)
				{

					case Possible_Projects_OneDTwoD.PlaneDigging:

						// C# evaluates arguments left to right, so bLengthMeasurement is read only
						// after ReturnPath_LevelDigging has written it through its out parameter.
						// Both out targets are fields of ex.
						bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

																			   
						pictureRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(560, true);
						pictureRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(170, false);
						pictureRectangle.X = SizeAndLocationClass.AdjustToScreenSize(50, false);
						pictureRectangle.Y =  SizeAndLocationClass.AdjustToScreenSize(100, false);

						
						break;

					case Possible_Projects_OneDTwoD.SingleGradeDigging:

						bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

						pictureRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(560, true);
						pictureRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(260, false);
						pictureRectangle.X = SizeAndLocationClass.AdjustToScreenSize(50, false);
						pictureRectangle.Y =  SizeAndLocationClass.AdjustToScreenSize(100, false);

						break;
	
					case Possible_Projects_OneDTwoD.Bucketdefined:

						bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

						pictureRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(560, true);
						pictureRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(260, false);
						pictureRectangle.X = SizeAndLocationClass.AdjustToScreenSize(50, false);
						pictureRectangle.Y =  SizeAndLocationClass.AdjustToScreenSize(100, false);

						break;

					case Possible_Projects_OneDTwoD.DualGradeDigging:

						bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

						pictureRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(560, true);
						pictureRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(260, false);
						pictureRectangle.X = SizeAndLocationClass.AdjustToScreenSize(50, false);
						pictureRectangle.Y =  SizeAndLocationClass.AdjustToScreenSize(100, false);

						break;

					case Possible_Projects_OneDTwoD.TrenchDigging:

						bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

						pictureRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(560, true);
						pictureRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(300, false);
						pictureRectangle.X = SizeAndLocationClass.AdjustToScreenSize(50, false);
						pictureRectangle.Y =  SizeAndLocationClass.AdjustToScreenSize(100, false);

						break;

					case Possible_Projects_OneDTwoD.TrenchWithOffset:

						bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

						pictureRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(560, true);
						pictureRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(300, false);
						pictureRectangle.X = SizeAndLocationClass.AdjustToScreenSize(50, false);
						pictureRectangle.Y =  SizeAndLocationClass.AdjustToScreenSize(100, false);

						break;

					case Possible_Projects_OneDTwoD.ProfileDigging:

						bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

						pictureRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(560, true);
						pictureRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(260, false);
						pictureRectangle.X = SizeAndLocationClass.AdjustToScreenSize(50, false);
						pictureRectangle.Y =  SizeAndLocationClass.AdjustToScreenSize(100, false);

						break;

					case Possible_Projects_OneDTwoD.CanalDigging:

						bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

						pictureRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(560, true);
						pictureRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(260, false);
						pictureRectangle.X = SizeAndLocationClass.AdjustToScreenSize(50, false);
						pictureRectangle.Y =  SizeAndLocationClass.AdjustToScreenSize(100, false);

						break;

					case Possible_Projects_OneDTwoD.WallDigging:

						bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

						pictureRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(560, true);
						pictureRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(260, false);
						pictureRectangle.X = SizeAndLocationClass.AdjustToScreenSize(50, false);
						pictureRectangle.Y =  SizeAndLocationClass.AdjustToScreenSize(100, false);

						break;


				}

				// The column lists are turned into arrays only after these calls, so whatever they
				// add shows up in the list box.
				ButtonSettings();
				LabelSettings();

				SetSettingsString();

				// The list box is created only when bFirstTimeEver is false and the program is not
				// in GPS mode. Otherwise listBox stays null.
				if (!bFirstTimeEver && !UsefulBoolMethods.IsGPSMode(mainMenuForm.gpsOrRegularModeEnum))
				{
					// fill Lists with content and draw them

					string[] forColumn = (string[]) ArrayListFirstColumn.ToArray(typeof(string));
					string[] secondColumn = (string[]) ArrayListSecondColumn.ToArray(typeof(string));


					// Only complete pairs are shown. For example, 6 first-column entries and 4
					// second-column entries give 4 rows, and the last two first-column entries are
					// not shown.
					int intLenght = forColumn.Length;

					if (secondColumn.Length < intLenght)
						intLenght = secondColumn.Length;

					// The form itself is passed as the owner, along with headingListBox as the
					// heading.
					listBox = new TwoColumnListBox(this, headingListBox, "", mainMenuForm);

					for (int i = 0; i < intLenght; i++)
					{
						listBox.AddItem(forColumn[i]);
						listBox.AddItemSecondColum(secondColumn[i]);
					}

					// Drawn once, after all rows have been added.
					listBox.DrawListBox();
				}
			}
			catch(System.OutOfMemoryException e)
			{
				// On running out of memory, the method shows the current managed heap size, forces
				// a collection, and waits for finalizers.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() ="
					+ GC.GetTotalMemory(false).ToString());
				
				GC.Collect();
				GC.WaitForPendingFinalizers();			
				e.ToString();
				// Restarts the whole method from the beginning, so the settings check, the flag
				// reads and the layout all run again.
				AddControlsAndCreateObjects();
			}




		}
	




	}

}
