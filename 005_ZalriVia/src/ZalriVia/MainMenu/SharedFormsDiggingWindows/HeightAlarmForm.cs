/*
 * Lists the height-alarm settings in a two-column list box. The first row is always the on/off
 * state, followed by the stored heights for boom, articulated boom (only on machines that have
 * one), arm, and distance from the bucket. A height that cannot be read shows "-". Select opens
 * the on/off form for row 0 or a length form for any other row, and then closes this form. Back
 * checks, when the alarm is on, that each height needed by the current machine can be read. The
 * first missing height opens a tell-what-to-do form; otherwise the preference form opens.
 * UpdateValues rebuilds the list from the stored values.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GPS;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
	class HeightAlarmForm : ZalriViaForm
	{
		#region fields

		private PictureBoxButton SelectButton;

		private PictureBoxButton BackButton;

		/// <summary>
		/// Rows are added in pairs: AddItem sets the name column and the following
		/// AddItemSecondColum sets that row's value.
		/// </summary>
		private TwoColumnListBox SettingsListBox;
		private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
		/// <summary>
		/// Row selected after every fill of the list box.
		/// </summary>
		private int iFirstSelected;

		private System.ComponentModel.IContainer components;

		#endregion fields
		internal HeightAlarmForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett) : base()
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			iFirstSelected = iFirstSelectedIndexDiggSett;
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


			AddControlsAndCreateObjects();
		}

		#region dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		internal override void DisposeAndClose()
		{
			if (SelectButton != null)
			{
				SelectButton.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (SettingsListBox != null)
			{
				SettingsListBox.Dispose();
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			// unlink event handler


			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}

			if (SelectButton != null)
			{
				SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
			}

			if (SelectButton != null)
			{
				SelectButton.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (SettingsListBox != null)
			{
				SettingsListBox.Dispose();
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#endregion dispose

		#region form

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "HeightAlarmForm";
			this.Text = "HeightAlarmForm";
			this.ResumeLayout(false);
		}

		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				

				mainMenuForm.ex.DiggingSettingsCheck();
				topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;

				// ListBoxSettings runs last, after the buttons and tracking label are in place.
				ButtonSettings();
				LabelSettings();
				ListBoxSettings();
			}
			catch (OutOfMemoryException OutOfMemException)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				OutOfMemException.ToString();
				AddControlsAndCreateObjects();
			}
		}


		private void ButtonSettings()
		{
			// load buttons
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
			// Whether the Select button is shown comes from graphicParameters.
			this.SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
			SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
		}

		/// <summary>
		/// Clears and refills the list so it matches the stored settings. The row count can be 4 or
		/// 5, depending on whether the current machine has an articulated boom.
		/// </summary>
		internal override void UpdateValues()
		{
			SettingsListBox.RemoveAllItems();
			SetContentsOfListBox();
		}

		private void SelectButton_Pressed(Object sender, System.EventArgs e)
		{
			int indexOfSelectedValue = SettingsListBox.SelectedIndex;
			// Row 0 is always the on/off row, because SetContentsOfListBox adds it first. Other
			// row numbers depend on the machine: with an articulated boom, row 2 is its height;
			// without one, row 2 is the arm height.
			if (indexOfSelectedValue == 0)
			{


				ZalriViaForm openHeightAlarmOnOffForm = new DiggingSettings. HeightAlarmOnOffForm(mainMenuForm, SettingsListBox.SelectedIndex) {Visible = true};

				openHeightAlarmOnOffForm.Activate();
			}
			else
			{
				// The length form receives both the row index and the row's name text, so it can
				// tell which height is being edited.
				ZalriViaForm levelForm = new DiggingSettings.
					HeightAlarmLengthForm(
						mainMenuForm, 
						SettingsListBox.SelectedIndex,
						SettingsListBox.ItemName(SettingsListBox.SelectedIndex),
						"") {Visible=true};
				levelForm.Activate();
			}
			// This form closes after the next form has been shown.
			DisposeAndClose();
		}

		private void BackButton_Pressed(Object sender, System.EventArgs e)
		{
			this.Enabled = false;

			float fHeightAlarm = 0;

			// Reads the same on/off flag (shared digging settings, index 20) that fills the first
			// row of the list.
			if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(20, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
			{
				//height alarm is added
				// there is a height to the boom reading and 
				// if the machine has an Artic boom - then there is a reading from the artic boom

				if (mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
				{
					// height of boom from the ground
					// height alarm has been read already before this made it into this loop
					// read once more not to get into more trouble
					float fHeight_Boom_HeightAlarm = 0;
					// The checks run in order and stop at the first height that cannot be read,
					// and only that failure opens the tell-what-to-do form. For example, if boom
					// and articulated-boom heights are set but the arm height is not, the third
					// check fails and the preference form is not opened. Each read overwrites
					// fHeight_Boom_HeightAlarm, and only the returned bools matter.
					if (!mainMenuForm.ex.HeightAlarmReadHeightAlarmHeightLength(mainMenuForm.ex.GetCurrentExcavatorName, out fHeight_Boom_HeightAlarm))
					{
						new TellWharToDoWhenValuesNotSetHeightAlarmForm(mainMenuForm) {Visible = true}.Activate();
					}
						// height of artic boom from the ground
					else if (!mainMenuForm.ex.HeightAlarmReadHeightFromArticBoomHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, out fHeight_Boom_HeightAlarm))
					{
						new TellWharToDoWhenValuesNotSetHeightAlarmForm(mainMenuForm) {Visible = true}.Activate();
					}
						// height of arm from the ground
					else if (!mainMenuForm.ex.HeightAlarmReadHeightFromArmHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, out fHeight_Boom_HeightAlarm))
					{
						new TellWharToDoWhenValuesNotSetHeightAlarmForm(mainMenuForm) {Visible = true}.Activate();
					}
						// Height from the bucket to the boom position
					else if (!mainMenuForm.ex.ReadDistanceFromBucketHeightAlarmLength(mainMenuForm.ex.ReadCurrentBucket(), out fHeight_Boom_HeightAlarm))
					{
						new TellWharToDoWhenValuesNotSetHeightAlarmForm(mainMenuForm) {Visible = true}.Activate();
					}
					else
					{
						new ZalriVia_GPS_Digging.PreferencesWindow.PreferenceForm(mainMenuForm) {Visible = true}.Activate();
						
					}

				}
				else // regular machine
				{
					// height of boom from the ground
					// height alarm has been read already before this made it into this loop
					// read once more not to get into more trouble
					if (!mainMenuForm.ex.HeightAlarmReadHeightAlarmHeightLength(mainMenuForm.ex.GetCurrentExcavatorName, out fHeightAlarm))
					{
						// A machine without an articulated boom needs only the boom height and the
						// bucket distance; the arm height is not checked on this path.
						new TellWharToDoWhenValuesNotSetHeightAlarmForm(mainMenuForm) {Visible = true}.Activate();
					}
						// Height from the bucket to the boom position
					else if (!mainMenuForm.ex.ReadDistanceFromBucketHeightAlarmLength(mainMenuForm.ex.ReadCurrentBucket(), out fHeightAlarm))
					{
						new TellWharToDoWhenValuesNotSetHeightAlarmForm(mainMenuForm) {Visible = true}.Activate();
					}
					else
					{
						new ZalriVia_GPS_Digging.PreferencesWindow.PreferenceForm(mainMenuForm) {Visible = true}.Activate();
					}
				}
			}
			else
			{
				// height alarm is off
				new ZalriVia_GPS_Digging.PreferencesWindow.PreferenceForm(mainMenuForm) {Visible = true}.Activate();
			}
			// Reached on every path, so this form closes whether the preference form or the
			// tell-what-to-do form was opened.
			DisposeAndClose();
		}

		private void LabelSettings()
		{
			// current settings
			string sTracking = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
			Font font_Tracking = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f);
			Brush trackingBrush = new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor);
			// Draws the current machine mode as tracking text at the standard tracking-label
			// offsets from the form's Location.
			Graphics_ZalriViaForm.DrawString(sTracking, font_Tracking, trackingBrush, this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

		}
		#endregion form

		#region listbox

		private void ListBoxSettings()
		{
			// outer item
			SettingsListBox = new TwoColumnListBox(this, mainMenuForm);

			// items
			SetContentsOfListBox();
		}

		private void SetContentsOfListBox()
		{

			SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_HeightAlarm);
			//height alarm
			if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(20, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
			{
				SettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_On);
			}
			else
			{
				SettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Off);
			}


			SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_HeightHeightAlarm);
			//height over ground at boom displayed
			float fHeight_Boom_HeightAlarm = 0;
			// A height that is read is shown with two decimals followed by the short length unit;
			// a failed read shows "-" so the row still has a value column.
			if (mainMenuForm.ex.HeightAlarmReadHeightAlarmHeightLength(mainMenuForm.ex.GetCurrentExcavatorName, out fHeight_Boom_HeightAlarm))
			{
				SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fHeight_Boom_HeightAlarm.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			}
			else
			{
				SettingsListBox.AddItemSecondColum("-");
			}

			// only an exc with an artic boom has this row
			if (mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
			{
				// This row is added only for articulated-boom machines, which shifts the arm and
				// bucket rows down by one index.
				SettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm);
				float fHeight_ArticBoom_HeightAlarm = 0;
				if (mainMenuForm.ex.HeightAlarmReadHeightFromArticBoomHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, out fHeight_ArticBoom_HeightAlarm))
				{
					SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fHeight_ArticBoom_HeightAlarm.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
				}
				else
				{
					SettingsListBox.AddItemSecondColum("-");
				}
			}

			SettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm);
			float fHeight_Arm_HeightAlarm = 0;
			if (mainMenuForm.ex.HeightAlarmReadHeightFromArmHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, out fHeight_Arm_HeightAlarm))
			{
				SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fHeight_Arm_HeightAlarm.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			}
			else
			{
				SettingsListBox.AddItemSecondColum("-");
			}

			SettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm);
			float fHeight_Bucket_HeightAlarm = 0;
			// The bucket distance is looked up for the current bucket rather than for the
			// excavator name.
			if (mainMenuForm.ex.ReadDistanceFromBucketHeightAlarmLength(mainMenuForm.ex.ReadCurrentBucket(), out fHeight_Bucket_HeightAlarm))
			{
				SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fHeight_Bucket_HeightAlarm.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			}
			else
			{
				SettingsListBox.AddItemSecondColum("-");
			}
			// The starting selection is restored after each fill, including the refill done by
			// UpdateValues.
			SettingsListBox.SelectedIndex = iFirstSelected;
		}

		#endregion listbox
	}
}
