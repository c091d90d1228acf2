/*
 * Shows the stored details of one bucket as a two-column list and, when the edit button is
 * pressed, opens the edit, calibration or message form for the highlighted row. The constructor
 * reads the bucket type first, then AddControlsAndCreateObjects creates the buttons, notes which
 * sensors exist, draws the mode label and fills the list. SetContentsOfListBox picks rows by
 * machine mode, tilt sensor and bucket type. SelectButton_Pressed maps the selected index back to
 * a form through fixed case numbers, so the two must change together.
 * mainMenuForm.iSelectedIndexThatCountsBucket carries the highlighted row between instances, and
 * most navigation ends in DisposeAndClose after the next form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Enums;
using ZalriVia;
using ZalriVia.Data.LocalStorage;
using TorlaLin.Forms.Sensor;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.CalibrationForms;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using TorlaLin.Forms.Settings.BucketSettings.CalibrateBucketBottom;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket.TiltForms;
using TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;

namespace TorlaLin.Forms.Settings.BucketSettings.EnterBucket
{
	/// <summary>
	/// Form that opens when BucketName in BucketSetting form has been selected and "MAIN_BUTTON_LEFT" button has been clicked.
	///  
	/// If it is a harvester => 
	/// Calls a form where 
	/// the user is able to edit BucketName or Length Front.
	/// 
	/// else =>
	/// Calls a window that display the LengthFront, LengthWeb and LengtWidth of the currently selected bucket.
	/// These lengths can be edited. 
	/// </summary>
	public class EnterBucketForm : ZalriViaForm
	{
		/// <summary>
		/// Set to true in AddControlsAndCreateObjects when the system's sensor list contains the
		/// bucket sensor name. Together with the arm and boom flags it decides whether a
		/// calibration row opens the calibration wizard. The flags start false and are only ever
		/// set, never cleared.
		/// </summary>
		bool bBucketSensorIncluded;
		/// <summary>
		/// True when either the arm laser sensor name or the arm sensor name is found, so either
		/// kind meets the arm requirement for bucket calibration.
		/// </summary>
		bool bArmSensorIncluded;
		/// <summary>
		/// True when the boom sensor name is found. Without it, calibration rows open the
		/// sensor-must-be-added form instead of the wizard.
		/// </summary>
		bool bBoomSensorIncluded;

		/// <summary>
		/// Not read here except to be passed unchanged to each edit and calibration form that is
		/// opened.
		/// </summary>
		string sExcavatorOwningBucket;

		/// <summary>
		/// Key for every storage read in this form (type, lengths, calibration flags). It is also
		/// shown in the list title and the first row.
		/// </summary>
		string sNameOfSelectedBucket;

		/// <summary>
		/// Created by GetEditButton; pressing it opens the form for the highlighted row.
		/// </summary>
		Controls.PictureBoxButton SelectButton;
		Controls.PictureBoxButton BackButton;

		/// <summary>
		/// Created hidden in ButtonSettings; its handler opens a length summary on top of this
		/// form.
		/// </summary>
		Controls.PictureBoxButton DetailsButton;

		/// <summary>
		/// Row to highlight after the list is filled. It is taken from
		/// mainMenuForm.iSelectedIndexThatCountsBucket in the constructor and applied again on
		/// every rebuild.
		/// </summary>
		int iBucketDetailsListBoxSelectedIndex;
		/// <summary>
		/// Selected row of the bucket list in BucketSettingsForm. It is handed to child forms and
		/// back to BucketSettingsForm so that list can restore its selection.
		/// </summary>
		int iAvailableBucketsListBoxSelectedIndex;

		/// <summary>
		/// The order in which rows are added here is the contract with SelectButton_Pressed, whose
		/// switch cases are fixed row numbers.
		/// </summary>
		TwoColumnListBox BucketDetailsListBox;

		/// <summary>
		/// Read once in the constructor. UpdateValues rebuilds the rows with this cached value, so
		/// only a new EnterBucketForm sees a changed type.
		/// </summary>
		TypeOfBucketEnum typeOfBucket;

		/// <summary>
		/// Designer container disposed in Dispose(bool). It stays null because InitializeComponent
		/// adds no components to it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The order matters: AddControlsAndCreateObjects fills the list at once, so mainMenuForm,
		/// the bucket name and typeOfBucket must already be set.
		/// </summary>
		public EnterBucketForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sNameOfSelectedBucketIncoming, int iBucketDetailsListBoxSelectedIndexIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming)
		{
			// Sets DPI scaling and client size before AddControlsAndCreateObjects applies the
			// standard window settings.
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			// The highlighted row lives on mainMenuForm so it outlasts this form.
			// SelectButton_Pressed stores the current row there before opening a child form, and
			// BackButton_Pressed resets it to 0.
			iBucketDetailsListBoxSelectedIndex = mainMenuForm.iSelectedIndexThatCountsBucket;

			sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;

			sNameOfSelectedBucket = sNameOfSelectedBucketIncoming;

			iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;

			// Must run before AddControlsAndCreateObjects, since both SetContentsOfListBox and
			// SelectButton_Pressed branch on the type.
			typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(sNameOfSelectedBucket);


			// Builds all controls at once; the form is usable when the constructor returns.
			AddControlsAndCreateObjects();
		}

		#region Add controls / create objects 

		/// <summary>
		/// Order: window settings, buttons, sensor flags, mode label, then the list. The list is
		/// filled last because it needs the form already prepared.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();

				// Each configured sensor name is compared with four known names. A match only sets
				// a flag, so the order and any repeats in the array have no effect.
				string[] sArraySensorNames = mainMenuForm.ex.GetAllSensorNamesSystem();

				for (int iCounterSensorNames = 0; iCounterSensorNames < sArraySensorNames.Length; iCounterSensorNames++)
				{
					if (sArraySensorNames[iCounterSensorNames] == mainMenuForm.ex.BucketSensorString)
					{ bBucketSensorIncluded = true; }
					if (sArraySensorNames[iCounterSensorNames] == mainMenuForm.ex.ArmLaserSensorString)
					{ bArmSensorIncluded = true; }
					if (sArraySensorNames[iCounterSensorNames] == mainMenuForm.ex.BoomSensorString)
					{ bBoomSensorIncluded = true; }
					if (sArraySensorNames[iCounterSensorNames] == mainMenuForm.ex.ArmSensorString)
					{ bArmSensorIncluded = true; }

				}


				LabelSettings();

				ListBoxSettings();

			}
			catch (OutOfMemoryException exception)
			{
				// On running out of memory, the user gets two message boxes, the second with the
				// managed heap size before collection. The picture box and two buttons are then
				// disposed, the garbage collector runs and finalizers are awaited, and the whole
				// method runs again from the top.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));


				// These are disposed before the retry because ButtonSettings creates fresh buttons
				// on the next pass.
				PictureBox_ZalriViaForm.Dispose();
				BackButton.Dispose();
				SelectButton.Dispose();



				// Collecting and then waiting for pending finalizers lets memory held by
				// finalizable objects be released before the retry.
				GC.Collect();

				GC.WaitForPendingFinalizers();

				exception.ToString();

				// Retries by recursion. Sensor flags already set on the first pass remain true.
				AddControlsAndCreateObjects();

			}
		}

		/// <summary>
		/// Tears the form down: disposes the child controls, removes the three Pressed handlers,
		/// then hands the form to UseFulDisposeMethods.CloseAndDispose. Each step checks for null
		/// because a failure in AddControlsAndCreateObjects can leave fields unset. Every call in
		/// this form comes after the next form has been shown.
		/// </summary>
		public override void DisposeAndClose()
		{

			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			if (SelectButton != null)
				SelectButton.Dispose();
			if (BackButton != null)
				BackButton.Dispose();
			if (BucketDetailsListBox != null)
				BucketDetailsListBox.Dispose();
			if (DetailsButton != null)
				DetailsButton.Dispose();

			// Removing with a new EventHandler works because delegates are equal when target and
			// method match. That removes the handler added in ButtonSettings.
			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			if (SelectButton != null)
				SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
			if (DetailsButton != null)
				DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);


			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			if (SelectButton != null)
				SelectButton.Dispose();
			if (BackButton != null)
				BackButton.Dispose();
			if (DetailsButton != null)
				DetailsButton.Dispose();
			if (BucketDetailsListBox != null)
				BucketDetailsListBox.Dispose();

			// Runs last, after all child cleanup, and closes the form itself.
			UseFulDisposeMethods.CloseAndDispose(this);


		}

		/// <summary>
		/// Draws the current machine mode straight onto the form's graphics at the form location
		/// plus the tracking-label offsets from graphicParameters. It uses a 10 pt regular font
		/// scaled by AdjustToScreenSize rather than adding a Label control.
		/// </summary>
		void LabelSettings()
		{
			this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
		}

		/// <summary>
		/// Creates the two-column list titled with the bucket name, prefixed by the cutter-head
		/// caption in dredger mode or the bucket-details caption otherwise, then fills it.
		/// </summary>
		void ListBoxSettings()
		{
			if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
				BucketDetailsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Bucket_CutterHead + " " + sNameOfSelectedBucket, "", mainMenuForm);
			else
				BucketDetailsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Bucket_BucketDetails + " " + sNameOfSelectedBucket, "", mainMenuForm);

			SetContentsOfListBox();

		}

		/// <summary>
		/// Each AddItem writes a label and the AddItemSecondColum after it writes that row's value.
		/// With a tilt sensor, a tilt bucket and IsWheeloaderOrDoserOrDredgerOrDrainPlow false, the
		/// 11 rows are: 0 Name, 1 Type, 2 Web, 3 Front, 4 Width, 5 Calibrated, 6 Tilt-to-bolt, 7
		/// Tilt-to-tip, 8 Tilt axis, 9 Bottom, 10 Turned 180. Without a tilt sensor, a regular
		/// bucket gives 7 rows: Name, Web, Front, Width, Calibrated, Bottom, Turned 180. These
		/// match the cases in SelectButton_Pressed.
		/// </summary>
		void SetContentsOfListBox()
		{

			BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
			BucketDetailsListBox.AddItemSecondColum(sNameOfSelectedBucket);



			// Harvester mode shows only the name and front length, matching the two harvester
			// cases in SelectButton_Pressed.
			if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode) == true)
			{
				BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
				// Front length is read as a number, turned into a string and formatted to three
				// decimals, then the length unit text is appended.
				BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket) + "")
					+ mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

			}
			else
			{
				// The type row exists only with a tilt sensor. Without one, every later row moves
				// up by one, which is why SelectButton_Pressed has a separate switch for that
				// case.
				if (mainMenuForm.ex.ReadTiltSensorIncluded() == true)
				{
					BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_TypeOfBucket);
					switch (typeOfBucket)
					{
						case TypeOfBucketEnum.Regular:
							BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeRegular);
							break;
						case TypeOfBucketEnum.tilt:
							BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeTilt);
							break;
						case TypeOfBucketEnum.drill:
							BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeDrill);
							break;
					}
				}

				// Web length is left out when IsWheeloaderOrDoserOrDredgerOrDrainPlow is true.
				// SelectButton_Pressed adds 1 to selected indexes from 2 upward in those modes to
				// make up for it.
				if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode) == false)
				{
					BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWeb);
					BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadWebLength(sNameOfSelectedBucket) + "", mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				}

				// Exactly one height or front row is added in any non-harvester mode: blade height
				// for either doser antenna layout, digging height for dredgers, front length
				// otherwise. All of them show the same front-length value.
				if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
				{
					BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_BladeHeight);
					BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket) + "") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
				}
				else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
				{
					BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_BladeHeight);
					BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket) + "") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
				}

				else if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
				{
					BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
					BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket) + "") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
				}
				else
				{
					BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
					BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket) + "") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
				}

				// Drill buckets get no width row, so their later rows sit one index lower,
				// matching the shorter drill switch.
				if (typeOfBucket != TypeOfBucketEnum.drill)
				{
					// The same width value is labelled by mode: blade width for dosers, digging
					// width for dredgers, width otherwise.
					if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
					{
						BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_BladeWidth);
						BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuWidthLength(sNameOfSelectedBucket) + "") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
					}

					else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
					{
						BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_BladeWidth);
						BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuWidthLength(sNameOfSelectedBucket) + "") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
					}
					else if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
					{
						BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Digging_Width);
						BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuWidthLength(sNameOfSelectedBucket) + "") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
					}
					else
					{
						BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWidth);
						BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuWidthLength(sNameOfSelectedBucket) + "") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
					}
				}


				// Always present for non-harvesters; shows Yes or No from the stored calibrated
				// flag.
				BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
				if (mainMenuForm.ex.ReadBoolBucketCalibrated(sNameOfSelectedBucket) == true)
					BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
				else
					BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);

				{
					// With a tilt sensor, tilt buckets get three more rows and drill buckets one;
					// a regular bucket adds none here.
					if (mainMenuForm.ex.ReadTiltSensorIncluded() == true)
					{
						if (typeOfBucket == TypeOfBucketEnum.tilt)
						{
							BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength);

							// This local is reused for the tip length further down.
							float fLengthBucketTiltToBucketBoltTemp = mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(sNameOfSelectedBucket);

							// A stored value equal to -10000f gives an empty value column instead
							// of a formatted length. The row itself is still added, so later
							// indexes do not move.
							if (fLengthBucketTiltToBucketBoltTemp == -10000f)
							{
								BucketDetailsListBox.AddItemSecondColum("");
							}
							else
							{
								BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(fLengthBucketTiltToBucketBoltTemp + "") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							}

							BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength);
							// The tip length reuses the bolt variable and the same -10000f check.
							fLengthBucketTiltToBucketBoltTemp = mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sNameOfSelectedBucket);

							if (fLengthBucketTiltToBucketBoltTemp == -10000f)
							{
								BucketDetailsListBox.AddItemSecondColum("");
							}
							else
							{
								BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(fLengthBucketTiltToBucketBoltTemp + "") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							}

							BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_TiltRotationAxisDirectionCalibrated);
							// The state comes from ReadTiltAxisCalibrated, which the drill row
							// below also reads under a different label.
							if (mainMenuForm.ex.ReadTiltAxisCalibrated(sNameOfSelectedBucket) == true)
							{
								BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
							}
							else
							{
								BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
							}
						}
						else if (typeOfBucket == TypeOfBucketEnum.drill)
						{
							BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_DrillStraightDownCalibrated);
							if (mainMenuForm.ex.ReadTiltAxisCalibrated(sNameOfSelectedBucket) == true)
							{
								BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
							}
							else
							{
								BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
							}
						}
					}

					// Bottom-calibration and turn-180 rows appear only for non-drill buckets
					// outside the blade doser, back-tool doser and dredger modes. They are the
					// last rows of their layout unless the roof-antenna doser row follows, so they
					// take the highest case numbers in each switch.
					if (typeOfBucket != TypeOfBucketEnum.drill &&
							UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode) == false &&
							UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode) == false &&
							UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode) == false)
					{
						BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_BucketBottomCalibrated);
						if (mainMenuForm.ex.ReadBoolBucketBottomCalibrated(sNameOfSelectedBucket) == true)
						{
							BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
						}
						else
						{
							BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
						}

						BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_Turned180);
						if (mainMenuForm.ex.ReadBoolTurned180(sNameOfSelectedBucket) == true)
						{
							BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
						}
						else
						{
							BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
						}
					}

				}
			}

			// Added after all other rows, so its index changes with the layout.
			// SelectButton_Pressed therefore finds it by comparing the row's label text, not by
			// number.
			if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
			{
				BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Machine_DistanceBetweenBooms);
				// Formatted with "F3", fixed-point with three decimals, so 2.5 becomes "2.500".
				// Unlike the other lengths, no unit text is appended.
				BucketDetailsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBladeDistanceBetweenBooms(sNameOfSelectedBucket, mainMenuForm).ToString("F3"));

			}

			

			// Applies the row saved at construction on every fill, including fills from
			// UpdateValues.
			BucketDetailsListBox.SelectedIndex = iBucketDetailsListBoxSelectedIndex;
		}

		/// <summary>
		/// Three buttons come from the shared button factory. Each Pressed handler is attached here
		/// and removed in DisposeAndClose.
		/// </summary>
		void ButtonSettings()
		{
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
			SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

			DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
			DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
			// Starts hidden.
			DetailsButton.Visible = false;
		}

		#endregion

		#region Eventhandler BucketName Pressed
		/// <summary>
		/// Returns to the bucket list.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Disabled first so further presses are ignored while the next form is built.
			this.Enabled = false;

			// Reset so the next EnterBucketForm opens with the first row highlighted.
			mainMenuForm.iSelectedIndexThatCountsBucket = 0;

			// Passing iAvailableBucketsListBoxSelectedIndex lets the bucket list reselect the
			// bucket that led here.
			BucketSettingsForm bucketSettingForm = new BucketSettingsForm(mainMenuForm, iAvailableBucketsListBoxSelectedIndex);
			bucketSettingForm.Visible = true;
			bucketSettingForm.Activate();

			// Closed only after the bucket list is visible.
			DisposeAndClose();

		}

		/// <summary>
		/// Routes the highlighted row to its form. Harvester mode and the roof-antenna doser boom
		/// row are handled first. Other modes go by tilt sensor and bucket type, following
		/// SetContentsOfListBox. An index with no matching case opens nothing.
		/// </summary>
		private void SelectButton_Pressed(object sender, EventArgs e)
		{
			// Runs on every press of the edit button, whatever row is highlighted and even when
			// that row then opens only a message.
			BackupManager.CreateBackup("Auto");
			mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);

			// Blocks further input. On paths that open only a message form, this form stays open
			// and is passed to that form.
			this.Enabled = false;

			// Starts as the row on screen and may be shifted below, so one set of case numbers
			// serves layouts that lack some rows.
			int iBucketDetailsListBoxSelectedIndexCorrected = BucketDetailsListBox.SelectedIndex;
			// The harvester layout has only rows 0 and 1.
			if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode) == true)
			{
				switch (iBucketDetailsListBoxSelectedIndexCorrected)
				{
					case 0:
						NewBucketWizard_Step1_BucketNameForm nBucketWizardNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
						nBucketWizardNameForm.Visible = true;
						nBucketWizardNameForm.Activate();
						DisposeAndClose();
						break;
					// Row 1 is the front length in the harvester layout.
					case 1:
						NewBucketWizard_Step3_LengthFrontForm nBucketWizardNameLengthFrontForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
						nBucketWizardNameLengthFrontForm.Visible = true;
						nBucketWizardNameLengthFrontForm.Activate();
						DisposeAndClose();
						break;

				}
			}
			else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode) && BucketDetailsListBox.ItemName(BucketDetailsListBox.SelectedIndex) == mainMenuForm.allTextStrings.Machine_DistanceBetweenBooms)
			{
				// The boom-distance row is matched by its label text. The length form gets a
				// temporary store holding only the bucket name, plus the
				// Constructor53_EnterBucketForm enum value.
				NewBucketWizard_TemporaryStore temporaryStore = new NewBucketWizard_TemporaryStore();
				temporaryStore.BucketName = this.sNameOfSelectedBucket;
				LengthBoomBladeSideDoserWithRoof lengthBoomBladeSideDoserWithRoofForm = new LengthBoomBladeSideDoserWithRoof(this.mainMenuForm, NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm, temporaryStore, false, 0f);
				lengthBoomBladeSideDoserWithRoofForm.Visible = true;
				lengthBoomBladeSideDoserWithRoofForm.Activate();

				DisposeAndClose();
			}
			else
			{
				/* For wheelloaders etc. The dosingarm sensor is not indicluded. On this ones the index is not included in the listbox either.
				 * The indexes after 2 have therefore to be added with 1, because of the dosingarm sensor lacking to be including/displayed.
				 */
				if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode) && iBucketDetailsListBoxSelectedIndexCorrected >= 2)
				{
					// Example: with a tilt sensor, a regular bucket and
					// IsWheeloaderOrDoserOrDredgerOrDrainPlow true, the rows are 0 Name, 1 Type, 2
					// Front, 3 Width, 4 Calibrated. Choosing Front (2) becomes 3, the front-length
					// case of the regular switch.
					iBucketDetailsListBoxSelectedIndexCorrected++;
				}
				// The row on screen is stored; the next instance of this form reads it back in its
				// constructor as the row to select.
				mainMenuForm.iSelectedIndexThatCountsBucket = BucketDetailsListBox.SelectedIndex;

				// With a tilt sensor the type row sits at index 1, and each bucket type has its
				// own switch.
				if (mainMenuForm.ex.ReadTiltSensorIncluded() == true)
				{
					if (typeOfBucket == TypeOfBucketEnum.tilt)
					{

						// Cases 0 to 10 follow the 11-row tilt layout built in
						// SetContentsOfListBox.
						switch (iBucketDetailsListBoxSelectedIndexCorrected)
						{
							case 0:
								NewBucketWizard_Step1_BucketNameForm nBucketWizardNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								nBucketWizardNameForm.Visible = true;
								nBucketWizardNameForm.Activate();
								DisposeAndClose();
								break;
							case 1:
								TypeOfBucketForm typeOfBucketForm = new TypeOfBucketForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								typeOfBucketForm.Visible = true;
								typeOfBucketForm.Activate();
								DisposeAndClose();
								break;
							case 2:
								NewBucketWizard_Step2_LengthWebForm nBucketWizardEditWebWindow = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								nBucketWizardEditWebWindow.Visible = true;
								nBucketWizardEditWebWindow.Activate();
								DisposeAndClose();
								break;
							case 3:
								NewBucketWizard_Step3_LengthFrontForm nBucketWizardNameLengthFrontForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								nBucketWizardNameLengthFrontForm.Visible = true;
								nBucketWizardNameLengthFrontForm.Activate();
								DisposeAndClose();
								break;
							case 4:
								NewBucketWizard_Step4_WidthForm nBucketWizardNameLengthWidthForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								nBucketWizardNameLengthWidthForm.Visible = true;
								nBucketWizardNameLengthWidthForm.Activate();
								DisposeAndClose();
								break;
							case 5:
								// Calibration opens only for the bucket currently in use, and only
								// when bucket, arm and boom sensors were all found. Otherwise a
								// message form opens and this form is not closed.
								if (mainMenuForm.ex.ReadCurrentBucket() == sNameOfSelectedBucket)
								{
									if (bBucketSensorIncluded == true && bArmSensorIncluded == true && bBoomSensorIncluded == true)
									{
										// The static option, together with the current machine's
										// bucket sensor placement, picks the direct-on-bucket
										// calibration type instead of the standard bucket
										// calibration.
										if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
										{
											NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormBucket = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, sExcavatorOwningBucket, sNameOfSelectedBucket, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, false);
											newSensorWizard_Step4_CalibrateFormBucket.Visible = true;
											newSensorWizard_Step4_CalibrateFormBucket.Activate();
										}
										else
										{
											NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormBucket = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, sExcavatorOwningBucket, sNameOfSelectedBucket, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, false);
											newSensorWizard_Step4_CalibrateFormBucket.Visible = true;
											newSensorWizard_Step4_CalibrateFormBucket.Activate();
										}

										// Closed only after one of the two calibration forms has
										// been shown.
										DisposeAndClose();
									}
									else
									{
										BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
										bucketSensorMustBeAddedForm.Visible = true;
										bucketSensorMustBeAddedForm.Activate();
									}
								}
								else
								{
									// The overload with an extra empty string is used when the
									// bucket is not the current one, unlike the missing-sensor
									// message above.
									BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm, "");
									bucketSensorMustBeAddedForm.Visible = true;
									bucketSensorMustBeAddedForm.Activate();
								}
								break;
							case 6:
								LengthBucketTiltToBucketBoltForm lengthBucketTiltToBucketBoltFormWindow = new LengthBucketTiltToBucketBoltForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								lengthBucketTiltToBucketBoltFormWindow.Visible = true;
								lengthBucketTiltToBucketBoltFormWindow.Activate();
								DisposeAndClose();
								break;
							case 7:
								LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTipFormWindow = new LengthBucketTiltToBucketTipForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								lengthBucketTiltToBucketTipFormWindow.Visible = true;
								lengthBucketTiltToBucketTipFormWindow.Activate();
								DisposeAndClose();
								break;
							case 8:
								// Row 8 opens calibration of the tilt rotation axis direction for
								// this bucket.
								NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormBucket2 = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, sExcavatorOwningBucket, sNameOfSelectedBucket, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, false);
								newSensorWizard_Step4_CalibrateFormBucket2.Visible = true;
								newSensorWizard_Step4_CalibrateFormBucket2.Activate();
								DisposeAndClose();
								break;
							case 9:
								// The bottom-calibration and turn-180 forms take the row index
								// before the bucket-list index, the reverse of the wizard forms'
								// argument order.
								CalibrateBucketBottomForm calibrateBucketBottomFormWindow = new CalibrateBucketBottomForm(mainMenuForm, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, sNameOfSelectedBucket);
								calibrateBucketBottomFormWindow.Visible = true;
								calibrateBucketBottomFormWindow.Activate();
								DisposeAndClose();
								break;
							case 10:
								TurnBucket180Form turnBucket180FormWindow = new TurnBucket180Form(mainMenuForm, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, sNameOfSelectedBucket);
								turnBucket180FormWindow.Visible = true;
								turnBucket180FormWindow.Activate();
								DisposeAndClose();
								break;
						}
					}
					else if (typeOfBucket == TypeOfBucketEnum.drill)
					{
						// The drill layout has no width row and one calibrated-state row after
						// Calibrated, so only cases 0 to 5 exist.
						switch (iBucketDetailsListBoxSelectedIndexCorrected)
						{
							case 0:
								NewBucketWizard_Step1_BucketNameForm nBucketWizardNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								nBucketWizardNameForm.Visible = true;
								nBucketWizardNameForm.Activate();
								DisposeAndClose();
								break;
							case 1:
								// A drill bucket's type cannot be changed here. An information
								// form opens, and this form stays open.
								TellThingsHaveBeenChosenForm informationForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_CannotBeChangedFirstPart, mainMenuForm.allTextStrings.Navigation_CannotBeChangedSecondPart);
								informationForm.Visible = true;
								informationForm.Activate();
								break;
							case 2:
								NewBucketWizard_Step2_LengthWebForm nBucketWizardEditWebWindow = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								nBucketWizardEditWebWindow.Visible = true;
								nBucketWizardEditWebWindow.Activate();
								DisposeAndClose();
								break;
							case 3:
								NewBucketWizard_Step3_LengthFrontForm nBucketWizardNameLengthFrontForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								nBucketWizardNameLengthFrontForm.Visible = true;
								nBucketWizardNameLengthFrontForm.Activate();
								DisposeAndClose();
								break;
							case 4:
								if (mainMenuForm.ex.ReadCurrentBucket() == sNameOfSelectedBucket)
								{
									if (bBucketSensorIncluded == true && bArmSensorIncluded == true && bBoomSensorIncluded == true)
									{
										if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
										{
											NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormBucket = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, sExcavatorOwningBucket, sNameOfSelectedBucket, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, false);
											newSensorWizard_Step4_CalibrateFormBucket.Visible = true;
											newSensorWizard_Step4_CalibrateFormBucket.Activate();
										}
										else
										{
											NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormBucket = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, sExcavatorOwningBucket, sNameOfSelectedBucket, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, false);
											newSensorWizard_Step4_CalibrateFormBucket.Visible = true;
											newSensorWizard_Step4_CalibrateFormBucket.Activate();
										}

										DisposeAndClose();
									}
									else
									{
										BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
										bucketSensorMustBeAddedForm.Visible = true;
										bucketSensorMustBeAddedForm.Activate();
									}
								}
								else
								{
									BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm, "");
									bucketSensorMustBeAddedForm.Visible = true;
									bucketSensorMustBeAddedForm.Activate();
								}
								break;
							case 5:
								// The drill's straight-down row uses the same tilt-axis
								// calibration type as row 8 of the tilt bucket.
								NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormBucket2 = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, sExcavatorOwningBucket, sNameOfSelectedBucket, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, false);
								newSensorWizard_Step4_CalibrateFormBucket2.Visible = true;
								newSensorWizard_Step4_CalibrateFormBucket2.Activate();
								DisposeAndClose();
								break;
						}
					}
					else
					{
						// A regular bucket with a tilt sensor has 8 rows, cases 0 to 7.
						switch (iBucketDetailsListBoxSelectedIndexCorrected)
						{
							case 0:
								NewBucketWizard_Step1_BucketNameForm nBucketWizardNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								nBucketWizardNameForm.Visible = true;
								nBucketWizardNameForm.Activate();
								DisposeAndClose();
								break;
							case 1:
								TypeOfBucketForm typeOfBucketForm = new TypeOfBucketForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								typeOfBucketForm.Visible = true;
								typeOfBucketForm.Activate();
								DisposeAndClose();
								break;
							case 2:
								NewBucketWizard_Step2_LengthWebForm nBucketWizardEditWebWindow = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								nBucketWizardEditWebWindow.Visible = true;
								nBucketWizardEditWebWindow.Activate();
								DisposeAndClose();
								break;
							case 3:
								NewBucketWizard_Step3_LengthFrontForm nBucketWizardNameLengthFrontForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								nBucketWizardNameLengthFrontForm.Visible = true;
								nBucketWizardNameLengthFrontForm.Activate();
								DisposeAndClose();
								break;
							case 4:
								NewBucketWizard_Step4_WidthForm nBucketWizardNameLengthWidthForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
								nBucketWizardNameLengthWidthForm.Visible = true;
								nBucketWizardNameLengthWidthForm.Activate();
								DisposeAndClose();
								break;
							case 5:
								if (mainMenuForm.ex.ReadCurrentBucket() == sNameOfSelectedBucket)
								{
									if (bBucketSensorIncluded == true && bArmSensorIncluded == true && bBoomSensorIncluded == true)
									{

										if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
										{
											NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormBucket = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, sExcavatorOwningBucket, sNameOfSelectedBucket, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, false);
											// Any exception while showing this calibration form is
											// swallowed, and DisposeAndClose still runs
											// afterwards.
											try
											{
												newSensorWizard_Step4_CalibrateFormBucket.Visible = true;
												newSensorWizard_Step4_CalibrateFormBucket.Activate();
											}
											catch
											{
											}
										}
										else
										{
											NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormBucket = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, sExcavatorOwningBucket, sNameOfSelectedBucket, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, false);
											newSensorWizard_Step4_CalibrateFormBucket.Visible = true;
											newSensorWizard_Step4_CalibrateFormBucket.Activate();
										}

										DisposeAndClose();
									}
									else
									{
										BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
										bucketSensorMustBeAddedForm.Visible = true;
										bucketSensorMustBeAddedForm.Activate();
									}
								}
								else
								{
									BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm, "");
									bucketSensorMustBeAddedForm.Visible = true;
									bucketSensorMustBeAddedForm.Activate();
								}
								break;
							case 6:
								CalibrateBucketBottomForm calibrateBucketBottomFormWindow = new CalibrateBucketBottomForm(mainMenuForm, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, sNameOfSelectedBucket);
								calibrateBucketBottomFormWindow.Visible = true;
								calibrateBucketBottomFormWindow.Activate();
								DisposeAndClose();
								break;
							case 7:
								TurnBucket180Form turnBucket180FormWindow = new TurnBucket180Form(mainMenuForm, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, sNameOfSelectedBucket);
								turnBucket180FormWindow.Visible = true;
								turnBucket180FormWindow.Activate();
								DisposeAndClose();
								break;
						}
					}
				}
				else
				{

					// Remove dosing arm form the window if beacons is used
					if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket
						&& iBucketDetailsListBoxSelectedIndexCorrected == 1)
					{
						// Row 1 is then handled by case 2, the front-length form.
						iBucketDetailsListBoxSelectedIndexCorrected = 2;
					}


					// Without a tilt sensor there is no type row. Cases 0 to 6 follow the 7-row
					// layout: name, web, front, width, calibrated, bottom, turn 180.
					switch (iBucketDetailsListBoxSelectedIndexCorrected)
					{
						case 0:
							NewBucketWizard_Step1_BucketNameForm nBucketWizardNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
							nBucketWizardNameForm.Visible = true;
							nBucketWizardNameForm.Activate();
							DisposeAndClose();
							break;
						case 1:
							NewBucketWizard_Step2_LengthWebForm nBucketWizardEditWebWindow = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
							nBucketWizardEditWebWindow.Visible = true;
							nBucketWizardEditWebWindow.Activate();
							DisposeAndClose();
							break;
						case 2:
							NewBucketWizard_Step3_LengthFrontForm nBucketWizardNameLengthFrontForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
							nBucketWizardNameLengthFrontForm.Visible = true;
							nBucketWizardNameLengthFrontForm.Activate();
							DisposeAndClose();
							break;
						case 3:
							NewBucketWizard_Step4_WidthForm nBucketWizardNameLengthWidthForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iBucketDetailsListBoxSelectedIndexCorrected);
							nBucketWizardNameLengthWidthForm.Visible = true;
							nBucketWizardNameLengthWidthForm.Activate();
							DisposeAndClose();
							break;
						case 4:
							if (mainMenuForm.ex.ReadCurrentBucket() == sNameOfSelectedBucket)
							{
								if (bBucketSensorIncluded == true && bArmSensorIncluded == true && bBoomSensorIncluded == true)
								{

									if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
									{
										NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormBucket = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, sExcavatorOwningBucket, sNameOfSelectedBucket, iBucketDetailsListBoxSelectedIndex, iAvailableBucketsListBoxSelectedIndex, false);
										newSensorWizard_Step4_CalibrateFormBucket.Visible = true;
										newSensorWizard_Step4_CalibrateFormBucket.Activate();
									}
									else
									{
										NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormBucket = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, sExcavatorOwningBucket, sNameOfSelectedBucket, iBucketDetailsListBoxSelectedIndex, iAvailableBucketsListBoxSelectedIndex, false);
										newSensorWizard_Step4_CalibrateFormBucket.Visible = true;
										newSensorWizard_Step4_CalibrateFormBucket.Activate();
									}

									DisposeAndClose();
								}
								else
								{
									BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
									bucketSensorMustBeAddedForm.Visible = true;
									bucketSensorMustBeAddedForm.Activate();
								}
							}
							else
							{
								BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm, "");
								bucketSensorMustBeAddedForm.Visible = true;
								bucketSensorMustBeAddedForm.Activate();
							}
							break;
						case 5:
							CalibrateBucketBottomForm calibrateBucketBottomFormWindow = new CalibrateBucketBottomForm(mainMenuForm, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, sNameOfSelectedBucket);
							calibrateBucketBottomFormWindow.Visible = true;
							calibrateBucketBottomFormWindow.Activate();
							DisposeAndClose();
							break;
						case 6:
							TurnBucket180Form turnBucket180FormWindow = new TurnBucket180Form(mainMenuForm, iBucketDetailsListBoxSelectedIndexCorrected, iAvailableBucketsListBoxSelectedIndex, sNameOfSelectedBucket);
							turnBucket180FormWindow.Visible = true;
							turnBucket180FormWindow.Activate();
							DisposeAndClose();
							break;
					}


				}
			}
		}

		/// <summary>
		/// Opens the length summary, passing this form and the stored calibrated flag. This form is
		/// disabled but not closed.
		/// </summary>
		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			BucketLengthsSummaryDetailsFrom bucketLengthsSummaryDetailsFromWindow = new BucketLengthsSummaryDetailsFrom(mainMenuForm, this, mainMenuForm.ex.ReadBoolBucketCalibrated(sNameOfSelectedBucket));
			bucketLengthsSummaryDetailsFromWindow.Visible = true;
			bucketLengthsSummaryDetailsFromWindow.Activate();
		}

		#endregion

		/// <summary>
		/// Clears every row and fills the list again from storage, keeping the row order and
		/// reselecting the row saved at construction. typeOfBucket and the sensor flags are not
		/// read again.
		/// </summary>
		public override void UpdateValues()
		{
			BucketDetailsListBox.RemoveAllItems();
			SetContentsOfListBox();
		}

		/// <summary>
		/// Standard designer dispose: releases the component container when disposing, then lets
		/// the base form clean up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets 96 DPI auto-scaling and a 638×455 client area. All visible controls are added in
		/// code afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "EnterBucketForm";
			this.Text = "EnterBucketForm";
			this.ResumeLayout(false);
		}

	}
}
