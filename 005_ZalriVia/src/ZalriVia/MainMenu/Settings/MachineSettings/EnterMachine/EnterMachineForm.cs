/*
 * Shows the stored measurements of one machine as a two-column list of label and value rows, and
 * lets the user open an editor for the selected row. The constructor reads whether the machine has
 * an artic boom, maps the incoming row index and calls AddControlsAndCreateObjects. That method
 * creates the buttons, draws the mode label and fills the list through SetContentsOfListBox, whose
 * rows depend on mainMenuForm.gpsOrRegularModeEnum and end with six antenna rows and an optional
 * antenna distance row. SelectButton_Pressed matches the selected row's label text against the
 * same label strings to choose an editor form. The Back, History and Select handlers call
 * DisposeAndClose once they have opened the next form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassDefinitions;
using ZalriVia.GraphicClasses;


namespace ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine
{
	/// <summary> 
	/// device form class
	/// </summary>
	internal class EnterMachineForm : ZalriViaForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Labels of the six antenna rows. AddAntennaItemsToListBox builds them, and
		/// SelectButton_Pressed compares the selected row's text against them, so they stay null
		/// until the list has been filled once.
		/// </summary>
		private string sAntenna1_X;
		private string sAntenna1_Y;
		private string sAntenna1_Z;
		private string sAntenna2_X;
		private string sAntenna2_Y;
		private string sAntenna2_Z;
		/// <summary>
		/// Name of the machine whose values are read from mainMenuForm.ex and passed on to every
		/// editor form opened from here.
		/// </summary>
		private string sNameOfSelectedMachine;
		private PictureBoxButton BackButton;
		private PictureBoxButton SelectButton;
		private PictureBoxButton historyButton;
		private int iMachineDetailsListBoxSelectedIndexIncomingToStore;
		/// <summary>
		/// Row to select once the list is built. It is applied only in the default mode branch of
		/// SetContentsOfListBox; the GPS modes listed there always select row 0.
		/// </summary>
		private int iMachineDetailsListBoxSelectedIndex;
		/// <summary>
		/// Holds MachineWizard_Artic or MachineWizard_Standard text once the harvester or default
		/// branch has run, and stays empty in the other modes. SelectButton_Pressed compares it
		/// with MachineWizard_Artic to decide the flag passed to the boom length editor, so in
		/// those other modes that flag is false.
		/// </summary>
		private string sTypeOfBoom = "";
		private TwoColumnListBox MachineSettingsListBox;
		/// <summary>
		/// Read from storage in the constructor but forced to false for harvester modes. It decides
		/// whether the artic boom row is shown and which index table the constructor uses.
		/// </summary>
		private bool machineHasArticBoom;
		/// <summary>
		/// Fixed label for the antenna distance row. It is matched in SelectButton_Pressed by text,
		/// like the other labels, so changing it here changes both the row and its match.
		/// </summary>
		private string distanceAntennasString = "Avstand antenner";
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The managed container is released only on an explicit dispose; base.Dispose runs in
			// both cases so the underlying form is torn down.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		

		/// <summary>
		/// Sets DPI-based scaling at 96 dpi, scrolling and a 638 x 455 client area. The constructor
		/// calls it first, before any control is created or placed.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// EnterMachineForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "EnterMachineForm";
			this.Text = "EnterMachineForm";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// bCalcSelectedIndex chooses whether the incoming row index is translated through a lookup
		/// table or used as it is. The table depends on machineHasArticBoom, so that flag must be
		/// settled before the switch runs.
		/// </summary>
		internal EnterMachineForm(global::MainMenuForm mainMenuFormIncoming, string sNameOfSelectedMachineIncoming,
			int iMachineDetailsListBoxSelectedIndexIncoming, bool bCalcSelectedIndex)
		{
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			sNameOfSelectedMachine = sNameOfSelectedMachineIncoming;

			// The artic boom flag comes from storage for this machine name. It is read before the
			// harvester check so that check can override it.
			machineHasArticBoom = mainMenuForm.ex.ReadArticBoomBool(sNameOfSelectedMachine, mainMenuFormIncoming);
			
			// In harvester modes the flag is cleared whatever was stored, so no artic boom row is
			// shown and the non-artic index table is used.
			if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
			{
				machineHasArticBoom = false;
			}
			iMachineDetailsListBoxSelectedIndexIncomingToStore = iMachineDetailsListBoxSelectedIndexIncoming;

			if (bCalcSelectedIndex)
			{
				if (machineHasArticBoom)
				{
					// With an artic boom, 0 to 2 keep their value, 3 and 4 move up by one, and 7
					// to 13 move down by one. For example, 3 becomes 4 and 9 becomes 8. Indices 5
					// and 6, and any value outside the table, fall to row 0. The results 0 to 12
					// match the thirteen default-mode rows before the antenna rows when the artic
					// boom row is present.
					switch (iMachineDetailsListBoxSelectedIndexIncoming)
					{
						case 0:
							iMachineDetailsListBoxSelectedIndex = 0;
							break;
						case 1:
							iMachineDetailsListBoxSelectedIndex = 1;
							break;
						case 2:
							iMachineDetailsListBoxSelectedIndex = 2;
							break;
						case 3:
							iMachineDetailsListBoxSelectedIndex = 4;
							break;
						case 4:
							iMachineDetailsListBoxSelectedIndex = 5;
							break;
						case 7:
							iMachineDetailsListBoxSelectedIndex = 6;
							break;
						case 8:
							iMachineDetailsListBoxSelectedIndex = 7;
							break;
						case 9:
							iMachineDetailsListBoxSelectedIndex = 8;
							break;
						case 10:
							iMachineDetailsListBoxSelectedIndex = 9;
							break;
						case 11:
							iMachineDetailsListBoxSelectedIndex = 10;
							break;
						case 12:
							iMachineDetailsListBoxSelectedIndex = 11;
							break;
						case 13:
							iMachineDetailsListBoxSelectedIndex = 12;
							break;
						default:
							iMachineDetailsListBoxSelectedIndex = 0;
							break;
					}
				}
				else
				{
					// Without an artic boom, 0 to 4 keep their value and 7 to 13 move down by two.
					// For example, 7 becomes 5 and 13 becomes 11. Indices 5 and 6 and unknown
					// values fall to row 0. The results 0 to 11 match the twelve default-mode rows
					// before the antenna rows when the artic boom row is absent.
					switch (iMachineDetailsListBoxSelectedIndexIncoming)
					{
						case 0:
							iMachineDetailsListBoxSelectedIndex = 0;
							break;
						case 1:
							iMachineDetailsListBoxSelectedIndex = 1;
							break;
						case 2:
							iMachineDetailsListBoxSelectedIndex = 2;
							break;
						case 3:
							iMachineDetailsListBoxSelectedIndex = 3;
							break;
						case 4:
							iMachineDetailsListBoxSelectedIndex = 4;
							break;
						case 7:
							iMachineDetailsListBoxSelectedIndex = 5;
							break;
						case 8:
							iMachineDetailsListBoxSelectedIndex = 6;
							break;
						case 9:
							iMachineDetailsListBoxSelectedIndex = 7;
							break;
						case 10:
							iMachineDetailsListBoxSelectedIndex = 8;
							break;
						case 11:
							iMachineDetailsListBoxSelectedIndex = 9;
							break;
						case 12:
							iMachineDetailsListBoxSelectedIndex = 10;
							break;
						case 13:
							iMachineDetailsListBoxSelectedIndex = 11;
							break;
						default:
							iMachineDetailsListBoxSelectedIndex = 0;
							break;
					}

				}
				
			}
			else
			{
				// Without translation the caller's index is stored directly. A value past the last
				// row is later caught by the try in SetContentsOfListBox and replaced by 0.
				iMachineDetailsListBoxSelectedIndex = iMachineDetailsListBoxSelectedIndexIncoming;
			}
			
			// Control creation needs mainMenuForm, sNameOfSelectedMachine, machineHasArticBoom and
			// the selected index, so it runs last.
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Rebuilds the list from scratch: all rows are removed and then re-read from
		/// mainMenuForm.ex. The selection rule in SetContentsOfListBox is applied again, so a
		/// changed value shows up with the stored index (or row 0 in GPS modes).
		/// </summary>
		internal override void UpdateValues()
		{
			MachineSettingsListBox.RemoveAllItems();
			SetContentsOfListBox();
		}

		/// <summary>
		/// Builds the form in a fixed order: window settings, then buttons, then the drawn mode
		/// label, then the list. On OutOfMemoryException it reports memory use, disposes the
		/// picture box and the three buttons, forces a garbage collection, waits for finalizers and
		/// then calls itself again to rebuild everything.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				// Window settings are applied before any button or list is created, so those
				// controls are sized against the finished form.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				ButtonSettings();

				LabelSettings();

				ListBoxSettings();
			}

			catch (OutOfMemoryException outOfMemoryException)
			{
				MessageBox.Show(
					"OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

				// GC.GetTotalMemory(false) reports current usage without forcing a collection
				// first, so the number shown is the figure before the cleanup below.
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
				//collect garbage, to avoid iMemoryException error, in case that memory is close to limit
				PictureBox_ZalriViaForm.Dispose();
				BackButton.Dispose();
				SelectButton.Dispose();
				historyButton.Dispose();

				// Collect, then wait for finalizers, so objects released by finalizers are gone
				// before the retry allocates again.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				outOfMemoryException.ToString();
				AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Unhooks the three button handlers before the buttons are disposed, so a press can no
		/// longer reach this form. It then disposes the picture box, buttons and list and closes
		/// the form through UseFulDisposeMethods.CloseAndDispose. Each control is checked for null
		/// first, so the method can be called when only some controls were created.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (historyButton != null)
			{
				// Handlers are removed before the Dispose calls further down, so they are detached
				// while the buttons still exist.
				historyButton.Pressed -= historyButton_Pressed;
			}
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (SelectButton != null)
			{
				SelectButton.Pressed -= SelectButton_Pressed;
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (SelectButton != null)
			{
				SelectButton.Dispose();
			}

			if (historyButton != null)
			{
				historyButton.Dispose();
			}

			if (MachineSettingsListBox != null)
			{
				MachineSettingsListBox.Dispose();
			}

			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

			if (SelectButton != null)
			{
				SelectButton.Dispose();
			}

			if (MachineSettingsListBox != null)
			{
				MachineSettingsListBox.Dispose();
			}
			
			// Closing and disposing the form itself comes last, after its child controls have been
			// released.
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Draws the current machine mode text on the form's graphics surface, using the configured
		/// tracking-label colour and an offset from the form's location taken from
		/// mainMenuForm.graphicParameters.
		/// </summary>
		private void LabelSettings()
		{
			// The font is scaled through SizeAndLocationClass.AdjustToScreenSize so the text size
			// follows the screen in the same way as the other scaled elements.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
				                                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				                                   Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
				                                   Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

		}

		/// <summary>
		/// Creates the two-column list with the machine-details title and an empty second heading,
		/// then fills it. It must run before any UpdateValues call, which expects the list to
		/// exist.
		/// </summary>
		private void ListBoxSettings()
		{
			MachineSettingsListBox = new TwoColumnListBox(this,
				mainMenuForm.allTextStrings.Machine_MachineDetails, "",
				mainMenuForm);

			SetContentsOfListBox();
		}

		/// <summary>
		/// Fills the list in three parts: mode-dependent machine rows, six antenna rows, and an
		/// optional antenna distance row. It then selects a row. Each label is added with AddItem
		/// and followed at once by its value with AddItemSecondColum. Lengths are formatted with
		/// three decimals and the length unit.
		/// </summary>
		private void SetContentsOfListBox()
		{
            // The mode decides which measurement rows appear and in what order. Rows added here
            // shift the positions of every later row, including the antenna rows.
            switch (mainMenuForm.gpsOrRegularModeEnum)
			{
				case GPS_Or_RegularMode.Wheelloader_GPS:
				case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
				{
				// Wheel loader rows: name, boom length and boom Y offset, three rows in all before
				// the antenna rows.
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
				MachineSettingsListBox.AddItemSecondColum(sNameOfSelectedMachine);
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
				MachineSettingsListBox.AddItemSecondColum
				(UsefulStringMethods.ReturnStringWithThreeDecimals(
				mainMenuForm.ex.ReadBoomLength(sNameOfSelectedMachine, true,mainMenuForm).ToString(),
			mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBoomOff_YLength(sNameOfSelectedMachine).ToString(),
		mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				}
					break;
				case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
				case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
					case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
				case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo://so the names can be edited and the driver gets no error messages
				{

				// These doser modes show the same three rows as the wheel loader: name, boom
				// length and boom Y offset.
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
				MachineSettingsListBox.AddItemSecondColum(sNameOfSelectedMachine);
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
				MachineSettingsListBox.AddItemSecondColum
				(UsefulStringMethods.ReturnStringWithThreeDecimals(
				mainMenuForm.ex.ReadBoomLength(sNameOfSelectedMachine, true,mainMenuForm).ToString(),
			mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBoomOff_YLength(sNameOfSelectedMachine).ToString(),
		mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				}
					break;
				case GPS_Or_RegularMode.Dredger_GPS:
				case GPS_Or_RegularMode.Demo_GPS_Dredger:
				{
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
					MachineSettingsListBox.AddItemSecondColum(sNameOfSelectedMachine);
					// The stored artic boom length is shown under the dredger length label and
					// only when it is not 0. With 0 the dredger list has six rows before the
					// antenna rows instead of seven.
					float fArticLength = mainMenuForm.ex.ReadArticBoomLength(sNameOfSelectedMachine, mainMenuForm);
					if (fArticLength != 0)
					{
						MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthDredger);
						MachineSettingsListBox.AddItemSecondColum
							(UsefulStringMethods.ReturnStringWithThreeDecimals(
								fArticLength.ToString(),
								mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
					}
					MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
				MachineSettingsListBox.AddItemSecondColum
				(UsefulStringMethods.ReturnStringWithThreeDecimals(
				mainMenuForm.ex.ReadBoomLength(sNameOfSelectedMachine, true,mainMenuForm).ToString(),
			mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
					// The dredger height row shows the stored link length. SelectButton_Pressed
					// opens the link length editor for this label, so the row edits the value it
					// shows.
					MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightDredger);
						MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadLinkLength(sNameOfSelectedMachine).ToString(),
		mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X);
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBoomOff_XLength(sNameOfSelectedMachine).ToString(),
		mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBoomOff_YLength(sNameOfSelectedMachine).ToString(),
		mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z);
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBoomOff_ZLength(sNameOfSelectedMachine).ToString(),
		mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				}
					break;

				// Harvester rows show the control lengths under their own labels, as the default
				// list does, so selecting a row opens the editor for the value shown.
				case GPS_Or_RegularMode.HarvesterGPS:
				case GPS_Or_RegularMode.HarvesterGPSDemo:
				{
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
				MachineSettingsListBox.AddItemSecondColum(sNameOfSelectedMachine);
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
				MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(
                    mainMenuForm.ex.ReadBoomLength(sNameOfSelectedMachine, true,mainMenuForm).ToString(),
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
					// sTypeOfBoom is set here as well as shown, because SelectButton_Pressed later
					// reads it to open the boom length editor in artic or standard form.
					if (machineHasArticBoom)
					{
						sTypeOfBoom = mainMenuForm.allTextStrings.MachineWizard_Artic;
					}
					else
					{
						sTypeOfBoom = mainMenuForm.allTextStrings.MachineWizard_Standard;
					}
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom);
				MachineSettingsListBox.AddItemSecondColum(sTypeOfBoom);
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
					// The bucket sensor row shows the bucket text when the stored placement equals
					// BucketSensorPlacementDirectlyOnBucket, and the control arm text for any
					// other stored value.
					if (mainMenuForm.ex.ReadBucketSensorPlacement(sNameOfSelectedMachine, true) ==
					    mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
					{
						MachineSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_Bucket);
					}
					else
					{
						MachineSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Machine_ControlArm);
					}
					if (machineHasArticBoom)
					{
						MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_ArticBoom);
						MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(
							mainMenuForm.ex.ReadArticBoomLength(sNameOfSelectedMachine, mainMenuForm).ToString(),
							mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
					}
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Arm);
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadArmLength(sNameOfSelectedMachine,true).ToString(),
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_ControlArm);
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadCtrlLength(sNameOfSelectedMachine).ToString(),
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm);
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sNameOfSelectedMachine).ToString(),
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm);
					// The upper arm bolt row shows the value from ReadControl_X. Selecting it
					// opens the Step7 upper arm bolt editor.
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadControl_X(sNameOfSelectedMachine).ToString(),
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Link);
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadLinkLength(sNameOfSelectedMachine).ToString(),
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X);
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBoomOff_XLength(sNameOfSelectedMachine).ToString(),
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBoomOff_YLength(sNameOfSelectedMachine).ToString(),
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z);
					MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBoomOff_ZLength(sNameOfSelectedMachine).ToString(),
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

				}
					break;
				case GPS_Or_RegularMode.Demo_Doser_GPS:
				case GPS_Or_RegularMode.Doser_GPS:
					case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
				case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo://so the names can be edited and the driver gets no error messages
				{
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
				MachineSettingsListBox.AddItemSecondColum(sNameOfSelectedMachine);
				// Doser GPS rows use doser labels for stored values: the doser length row shows
				// the boom length, and the doser height row shows the boom Y offset.
				// SelectButton_Pressed maps those labels to the boom length and Y offset editors.
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthDoser);
						MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(
                    mainMenuForm.ex.ReadBoomLength(sNameOfSelectedMachine, true,mainMenuForm).ToString(),
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightDoser);
						MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(
                        mainMenuForm.ex.ReadBoomOff_YLength(sNameOfSelectedMachine).ToString(),
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				}
					break;
				default:
				{
				// Default mode lists the full geometry. The artic boom row appears only when
				// machineHasArticBoom is true, which is why the constructor uses two index tables
				// for this layout.
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
				MachineSettingsListBox.AddItemSecondColum(sNameOfSelectedMachine);
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
				MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(
                    mainMenuForm.ex.ReadBoomLength(sNameOfSelectedMachine, true,mainMenuForm).ToString(),
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
					if (machineHasArticBoom)
					{
						sTypeOfBoom = mainMenuForm.allTextStrings.MachineWizard_Artic;
					}
					else
					{
						sTypeOfBoom = mainMenuForm.allTextStrings.MachineWizard_Standard;
					}
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom);
				MachineSettingsListBox.AddItemSecondColum(sTypeOfBoom);
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
					if (mainMenuForm.ex.ReadBucketSensorPlacement(sNameOfSelectedMachine, true) ==
					    mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
					{
						MachineSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_Bucket);
					}
					else
					{
						MachineSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Machine_ControlArm);
					}
					if (machineHasArticBoom)
					{
						MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_ArticBoom);
						MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(
							mainMenuForm.ex.ReadArticBoomLength(sNameOfSelectedMachine, mainMenuForm).ToString(),
							mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
					}
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Arm);
					MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadArmLength(sNameOfSelectedMachine,true).ToString(), 
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_ControlArm);
					MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadCtrlLength(sNameOfSelectedMachine).ToString(), 
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm);
					MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sNameOfSelectedMachine).ToString(), 
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm);
					MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadControl_X(sNameOfSelectedMachine).ToString(), 
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Link);
					MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadLinkLength(sNameOfSelectedMachine).ToString(), 
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X);
					MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBoomOff_XLength(sNameOfSelectedMachine).ToString(), 
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
					MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBoomOff_YLength(sNameOfSelectedMachine).ToString(), 
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
				MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z);
					MachineSettingsListBox.AddItemSecondColum
						(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBoomOff_ZLength(sNameOfSelectedMachine).ToString(), 
                    mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

				}
					break;
			}

			// Antenna rows are added after the mode rows in every mode, so their positions depend
			// on how many mode rows came before.
			AddAntennaItemsToListBox();

			// The antenna distance row is only added when IsSelvatroWithRightFirmware is true. Its
			// value is formatted with "F3", for example 1.5 becomes "1.500" followed by the unit.
			if (UsefulBoolMethods.IsSelvatroWithRightFirmware(mainMenuForm))
			{
				MachineSettingsListBox.AddItem(distanceAntennasString);
				MachineSettingsListBox.AddItemSecondColum(
					mainMenuForm.ex.ReadDistanceAntennas(mainMenuForm.ex.GetCurrentExcavatorName).ToString("F3")
					+ mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			}

			// The GPS modes listed here always start on row 0 and ignore
			// iMachineDetailsListBoxSelectedIndex. Only the default mode restores the stored row.
			switch (mainMenuForm.gpsOrRegularModeEnum)
			{
				case GPS_Or_RegularMode.Wheelloader_GPS:
				case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
					case GPS_Or_RegularMode.Demo_Doser_GPS:
					case GPS_Or_RegularMode.Doser_GPS:
					case GPS_Or_RegularMode.Dredger_GPS:
					case GPS_Or_RegularMode.Demo_GPS_Dredger:
					case GPS_Or_RegularMode.HarvesterGPS:
					case GPS_Or_RegularMode.HarvesterGPSDemo:
					case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                    case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
					case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
					case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
					case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
					case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
					//same settings for both machines
				MachineSettingsListBox.SelectedIndex = 0;
				break;
			default:
				try
				{
					// If this assignment throws, for example because the stored index lies past
					// the last row, the catch selects row 0 so the form still opens with a
					// selection.
					MachineSettingsListBox.SelectedIndex = iMachineDetailsListBoxSelectedIndex;
				}
				catch
				{
					MachineSettingsListBox.SelectedIndex = 0;
				}

				break;
			}
		}

		/// <summary>
		/// Builds the six antenna labels from GPS_Antenna, a Main or Aux marker and the X, Y or Z
		/// axis label, then adds the main antenna rows before the aux rows. The labels are kept in
		/// fields because SelectButton_Pressed identifies these rows by this exact text.
		/// </summary>
		private void AddAntennaItemsToListBox()
		{
					sAntenna1_X = mainMenuForm.allTextStrings.GPS_Antenna 
						+ " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS;
					sAntenna1_Y = mainMenuForm.allTextStrings.GPS_Antenna + " Main "
						+ mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS;
					sAntenna1_Z = mainMenuForm.allTextStrings.GPS_Antenna 
						+ " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS;
					sAntenna2_X = mainMenuForm.allTextStrings.GPS_Antenna 
						+ " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS;
					sAntenna2_Y = mainMenuForm.allTextStrings.GPS_Antenna + " Aux "
						+ mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS;
					sAntenna2_Z = mainMenuForm.allTextStrings.GPS_Antenna + 
						" Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS;

			AddAntenna1();
			AddAntenna2();
		}


		/// <summary>
		/// Adds the main antenna X, Y and Z rows, reading roll into X, height into Y and pitch into
		/// Z. Any read that returns -10000f shows "-" instead of a number.
		/// </summary>
		private void AddAntenna1()
		{
			MachineSettingsListBox.
				AddItem(sAntenna1_X);
			float fAntennaDistance=	mainMenuForm.ex.ReadRollLengthMainAntenna(sNameOfSelectedMachine);
			
			if (fAntennaDistance != -10000f)
			{
				// Here the three-decimal helper gets only the number, and the unit is appended
				// afterwards by concatenation, unlike the mode rows, which pass the unit to the
				// helper.
				MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(
					fAntennaDistance.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			}
			else
			{
				MachineSettingsListBox.AddItemSecondColum(
					"-");
			}
			MachineSettingsListBox.
				AddItem(sAntenna1_Y);

			fAntennaDistance= mainMenuForm.ex.ReadHeightMainAntenna(sNameOfSelectedMachine);
			if 
				(fAntennaDistance != -10000f)
			{
				MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(
					fAntennaDistance.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			}
			else
			{
				MachineSettingsListBox.AddItemSecondColum(
					"-");
			}
			MachineSettingsListBox.
				AddItem(sAntenna1_Z);

			fAntennaDistance=mainMenuForm.ex.ReadPitchMainAntenna(sNameOfSelectedMachine);
			if (fAntennaDistance != -10000f)
			{
				MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(
					fAntennaDistance.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			}
			else
			{
				MachineSettingsListBox.AddItemSecondColum(
					"-");
			}
		}

		/// <summary>
		/// Adds the aux antenna X, Y and Z rows in the same way as AddAntenna1, reading roll,
		/// height and pitch for the aux antenna. A read of -10000f shows "-".
		/// </summary>
		private void AddAntenna2()
		{
			MachineSettingsListBox.
				AddItem(sAntenna2_X);
			float fAntennaDistance = mainMenuForm.ex.ReadRollAuxAntenna(sNameOfSelectedMachine);
			if (fAntennaDistance != -10000f)
			{
				MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(
					fAntennaDistance.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			}
			else
			{
				MachineSettingsListBox.AddItemSecondColum(
					"-");
			}
			MachineSettingsListBox.
				AddItem(sAntenna2_Y);

			fAntennaDistance = mainMenuForm.ex.ReadHeightAuxAntenna(sNameOfSelectedMachine);
			if (fAntennaDistance != -10000f)
			{
				MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(
					fAntennaDistance.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			}
			else
			{
				MachineSettingsListBox.AddItemSecondColum(
					"-");
			}
			MachineSettingsListBox.
				AddItem(sAntenna2_Z);

			fAntennaDistance=mainMenuForm.ex.ReadPitchAuxAntenna(sNameOfSelectedMachine);
			if (fAntennaDistance != -10000f)
			{
				MachineSettingsListBox.AddItemSecondColum
					(UsefulStringMethods.ReturnStringWithThreeDecimals(
					fAntennaDistance.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			}
			else
			{
				MachineSettingsListBox.AddItemSecondColum(
					"-");
			}
		}

		/// <summary>
		/// Creates the back, view and history buttons through the shared button helpers and
		/// attaches their handlers. DisposeAndClose detaches the same three handlers later.
		/// </summary>
		private void ButtonSettings()
		{
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;

			SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm,this);
			SelectButton.Pressed += SelectButton_Pressed;

			// The history button is placed through Rectangle_RegularButton_LeftBottom with
			// arguments 3 and 1, and carries an image and the machine history text.
			historyButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
				mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1),
				CalriLio.PNGImageNamed.scroll(),
				mainMenuForm.allTextStrings.Machine_History);
			historyButton.Pressed += historyButton_Pressed;
		}

		/// <summary>
		/// Shows the stored file history of this machine from a remote database. Without an
		/// internet connection it shows a no-connection error and opens no database connection.
		/// With a connection, an empty result shows a no-files error and keeps this form open. A
		/// non-empty result opens the import form and closes this one.
		/// </summary>
		private void historyButton_Pressed(object sender, EventArgs e)
		{
			if (ZalriVia.GNSS.GNSSController.IsInternetConnected())
			{
				// The using block disposes the SQL connection on every exit path, including the
				// catch below.
				using (
					System.Data.SqlClient.SqlConnection myConnectionToZalriViaOfficeDatabase =
						new System.Data.SqlClient.SqlConnection(
							DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
				{
					try
					{
						myConnectionToZalriViaOfficeDatabase.Open();
						// The query is keyed by the coordinator id and the file name that
						// mainMenuForm.ex gives for this machine name.
						ClassDefinitions.FileInfoClass[] fileInfoClassArrayFromServer = DatabaseOperationsZalriViaCloud.PositionSystemOperations.GetFileHistoryMachine(mainMenuForm.GetCoordinatorIDlong(), mainMenuForm.ex.GetFileName(sNameOfSelectedMachine), myConnectionToZalriViaOfficeDatabase);

						if (fileInfoClassArrayFromServer.Length == 0)
						{
							GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NoFilesFound);
							generalErrorForm.Visible = true;
							generalErrorForm.Activate();
						}

						else
						{
							ImportExcavatorFilesForm importExcavatorFilesForm = new ImportExcavatorFilesForm(mainMenuForm, fileInfoClassArrayFromServer, sNameOfSelectedMachine);
							importExcavatorFilesForm.Visible = true;
							importExcavatorFilesForm.Activate();
							DisposeAndClose();
						}
					}
					catch
					{
						GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NoConnectionToDPOffice);
						generalErrorForm.Visible = true;
						generalErrorForm.Activate();
					}

				}
			}
			else
			{
				GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NoInternetConnection);
				generalErrorForm.Visible = true;
				generalErrorForm.Activate();
			}
		}
		/// <summary>
		/// Disables this form, opens MachineSettingsForm and then disposes this form, so the
		/// settings list is shown before this one is closed.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
            MachineSettingsForm machineSettingsForm = new MachineSettingsForm(mainMenuForm);
            machineSettingsForm.Visible = true;
            machineSettingsForm.Activate();

			DisposeAndClose();

		}

		/// <summary>
		/// SelectButton pressed, opens form for editing of settings 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectButton_Pressed(object sender, EventArgs e)
		{
			// The form is disabled first so it takes no further input while the next form is
			// built. Every branch that does not close the form sets Enabled back to true.
			Enabled = false;
			{
				// The backup flag is stored before any row is examined, so it is also set when a
				// harvester row returns early without opening an editor.
				mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);
				// Used only if no label matches. It is a plain ZalriViaForm, which is then shown
				// as it is.
				ZalriViaForm formToOpen = new ZalriViaForm();
				{
					// Rows are identified by their label text, not by position. Optional rows,
					// such as the artic boom or dredger length rows, can shift indices without
					// changing which editor a label opens.
					string sItem = MachineSettingsListBox.ItemName(MachineSettingsListBox.SelectedIndex);
					if (sItem == mainMenuForm.allTextStrings.String_Name)
					{
						formToOpen =
							new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step1_MachineNameForm(
							mainMenuForm, sNameOfSelectedMachine);
					}
					// The bucket sensor editor receives the current row index twice. In harvester
					// modes this row opens nothing: the form is enabled again and the handler
					// returns.
					if (sItem == mainMenuForm.allTextStrings.Digging_BucketSensorPlacement)
					{
						if (!UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
						{
							formToOpen = new MainMenu.Settings.MachineSettings.NewMachine.BucketSensorDireclyOnBucketForm(
								mainMenuForm, sNameOfSelectedMachine,
								MachineSettingsListBox.SelectedIndex,
								MachineSettingsListBox.SelectedIndex);
						}
						else
						{
							Enabled = true;
							return;
						}
					}
					// Both the boom row and the doser length row open the boom length editor. The
					// true or false argument follows sTypeOfBoom, so modes that never set it open
					// the standard form.
					if (sItem == mainMenuForm.allTextStrings.Machine_Boom || sItem == mainMenuForm.allTextStrings.Machine_LengthDoser ||
						(UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum) && (sItem == mainMenuForm.allTextStrings.Machine_Boom)))
					{
						if (sTypeOfBoom == mainMenuForm.allTextStrings.MachineWizard_Artic)
						{
							formToOpen =
								new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step3a_TypeBoomLengthForm(
								mainMenuForm, sNameOfSelectedMachine, true);
						}
						else
						{
							formToOpen =
								new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step3a_TypeBoomLengthForm(
								mainMenuForm, sNameOfSelectedMachine, false);
						}
					}
					// The boom type row opens the artic boom question form, except in harvester
					// modes, where the form is enabled again and nothing opens.
					if (sItem == mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom)
					{
						if (!UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
						{
							formToOpen = new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step2A_AskIfArticBoomForm(mainMenuForm, sNameOfSelectedMachine);
						}
						else
						{
							Enabled = true;
							return;
						}

					}
					// The artic boom row and the dredger length row both show the stored artic
					// boom length, so both open the artic boom length editor.
					if (sItem == mainMenuForm.allTextStrings.Machine_ArticBoom||
						sItem==mainMenuForm.allTextStrings.Machine_LengthDredger)
					{
						formToOpen = new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step3b_TypeArticBoomLengthForm(
												mainMenuForm, sNameOfSelectedMachine);
					}
					if (sItem == mainMenuForm.allTextStrings.Machine_Arm)
					{
						formToOpen = new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step4a_TypeArmLengthForm(
							mainMenuForm, sNameOfSelectedMachine);
					}
					if (sItem == mainMenuForm.allTextStrings.Machine_ControlArm)
					{
						formToOpen = new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step5_TypeCtrlLengthForm(
							mainMenuForm, sNameOfSelectedMachine);
					}
					if (sItem == mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm)
					{
						formToOpen = new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(
							mainMenuForm, sNameOfSelectedMachine);
					}
					if (sItem == mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm)
					{
						formToOpen = new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(
							mainMenuForm, sNameOfSelectedMachine);

					}
					if (sItem == mainMenuForm.allTextStrings.Machine_Link)
					{
						formToOpen = new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step8_TypeLinkLengthForm(
							mainMenuForm, sNameOfSelectedMachine);
					}
					if (sItem == mainMenuForm.allTextStrings.Machine_LengthBoomOff_X)
					{
						formToOpen = new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(
							mainMenuForm, sNameOfSelectedMachine);
					}
					// The doser height row shows the boom Y offset, so it opens the same Y offset
					// editor as the Y offset row.
					if (sItem == mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y||
						sItem==mainMenuForm.allTextStrings.Machine_HeightDoser)
					{
						formToOpen = new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(
							mainMenuForm, sNameOfSelectedMachine);
					}
					// The dredger height row shows the link length, so it opens the link length
					// editor.
					if (sItem == mainMenuForm.allTextStrings.Machine_HeightDredger)
					{
						formToOpen = new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step8_TypeLinkLengthForm(
							mainMenuForm, sNameOfSelectedMachine);
					}
					// These checks are separate ifs, so if two labels held identical text, the
					// later match would replace formToOpen. The antenna and distance checks below
					// are joined to this one by else, so they run only when the row is not the Z
					// offset row.
					if (sItem == mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z)
					{
						formToOpen = new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(
							mainMenuForm, sNameOfSelectedMachine);

					}
					else if (sItem == sAntenna1_X)
					{
						// Main antenna editors get true as their last argument and aux antenna
						// editors get false. Each also receives the row index.
						formToOpen=new FirstAntennaLengthForm(
							mainMenuForm, sNameOfSelectedMachine,MachineSettingsListBox.SelectedIndex,true);
					}
					else if (sItem == sAntenna1_Y)
					{
						formToOpen= new SecondAntennaLengthForm(
							mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex,true);
					}
					else if (sItem == sAntenna1_Z)
					{
						formToOpen = new ThirdAntennaLengthForm(
							mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex,true);
					}
					else if (sItem == sAntenna2_X)
					{
						formToOpen = new FirstAntennaLengthForm(
							mainMenuForm, sNameOfSelectedMachine,MachineSettingsListBox.SelectedIndex,false);
					}
					else if (sItem == sAntenna2_Y)
					{
						formToOpen= new SecondAntennaLengthForm(
							mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex,false);
					}
					else if (sItem == sAntenna2_Z)
					{
						formToOpen = new ThirdAntennaLengthForm(
							mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex,false);
					}
					else if (sItem == distanceAntennasString)
					{
						// The antenna distance row, present only when IsSelvatroWithRightFirmware
						// was true while the list was built, opens the distance editor with the
						// current row index.
						formToOpen = new MainMenu.Settings.Hardware.GPS.SetDistanceAntennasForm(mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex);
					}

					// When bBelrobexTestingOnly is set, only the three main antenna rows open an
					// editor. Any other row leaves this form open and enables it again.
					if (!mainMenuForm.bBelrobexTestingOnly || (sItem == sAntenna1_X || sItem == sAntenna1_Y || sItem == sAntenna1_Z))
					{
						// The chosen form is activated and shown before this form is disposed, so
						// the new window is up before this one closes.
						formToOpen.Activate();
						formToOpen.Visible = true;
						DisposeAndClose();
					}
					else
					{
						Enabled = true;
						
					}
				}
			}
		}
	}
}
