/*
 * Lets the user switch the shared height alarm on or off and stores the choice through
 * mainMenuForm.ex. The list has two rows, On at index 0 and Off at index 1, and CheckRightBox
 * preselects the row that matches the stored flag. Select writes true or false for the chosen row
 * and then moves on, while Back leaves without writing anything. The constructor that was used
 * decides where the user goes next: the indexed one leads to HeightAlarmForm with the remembered
 * index, and the other leads to a new DiggingWarningsForm.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
		using System;
		using System.Drawing;
		using System.Windows.Forms;
		using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
		using ZalriVia.GraphicClasses;
		using ZalriVia.ExcIO;

		/// <summary>
		///     Asks the user if he or she wants to activate the height alarm or not. Depending on the choice the
		///     stored value is set to true or false. 
		/// </summary>
		internal class HeightAlarmOnOffForm : ZalriViaForm
		{
				#region Variables
				/// <summary>
				/// Nothing assigns this field, so Dispose skips it.
				/// </summary>
				private System.ComponentModel.IContainer components = null;

				private PictureBoxButton BackButton;
				private PictureBoxButton SelectButton;

				/// <summary>
				/// Holds the form opened after Select. On the HeightAlarmForm path it is handed to
				/// TellThingsHaveBeenChosenForm.
				/// </summary>
				private ZalriViaForm NextForm;

				private OneColumnListBox FocusChoicesListBox;

				/// <summary>
				/// Set only by the indexed constructor and passed unchanged to HeightAlarmForm on
				/// both Select and Back.
				/// </summary>
				private int iFirstSelectedIndexDiggSett;
				/// <summary>
				/// True only after the one-argument constructor runs. It makes both Select and Back
				/// return to DiggingWarningsForm.
				/// </summary>
				private bool bFromDiggingWarningsForm = false;
				#endregion Variables

				#region Constructors
				/// <summary>
				/// Used when the user comes from the digging-settings list; the incoming index is
				/// kept so it can be passed back to HeightAlarmForm.
				/// </summary>
				internal HeightAlarmOnOffForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
				{
						InitializeComponent();
						mainMenuForm = mainMenuFormIncoming;
						iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						AddControlsAndCreateObjects();
				}

				/// <summary>
				/// Used when the user comes from the digging warnings. Setting the flag before
				/// AddControlsAndCreateObjects changes only the navigation, not what is shown.
				/// </summary>
				internal HeightAlarmOnOffForm(MainMenuForm mainMenuFormIncoming)
				{
						InitializeComponent();
						mainMenuForm = mainMenuFormIncoming;
						bFromDiggingWarningsForm = true;
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						AddControlsAndCreateObjects();
				}
				#endregion Constructors

				#region Methods
				private void LabelSettings()
				{
						Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
				}

				/// <summary>
				/// Releases the buttons, the list and the picture box, unhooks both Pressed
				/// handlers, then closes through UseFulDisposeMethods.CloseAndDispose. Each step
				/// checks for null first.
				/// </summary>
				internal override void DisposeAndClose()
				{
						#region Picture Box Controls
						if (BackButton != null)
						{
								BackButton.Dispose();
						}
						if (SelectButton != null)
						{
								SelectButton.Dispose();
						}
						if (FocusChoicesListBox != null)
						{
								FocusChoicesListBox.Dispose();
						}
						#endregion Picture Box Controls

						#region Picture Box Dispose
						if (PictureBox_ZalriViaForm != null)
						{
								PictureBox_ZalriViaForm.Dispose();
						}
						#endregion Picture Box Dispose

						#region Events
						if (SelectButton != null)
						{
								SelectButton.Pressed -= SelectButton_Pressed;
						}
						if (BackButton != null)
						{
								BackButton.Pressed -= BackButton_Pressed;
						}
						#endregion Events

						#region Dispose Button Controls
						if (BackButton != null)
						{
								BackButton.Dispose();
						}
						if (SelectButton != null)
						{
								SelectButton.Dispose();
						}
						if (FocusChoicesListBox != null)
						{
								FocusChoicesListBox.Dispose();
						}
						#endregion Button Controls

						if (PictureBox_ZalriViaForm != null)
						{
								PictureBox_ZalriViaForm.Dispose();
						}

						UseFulDisposeMethods.CloseAndDispose(this);
				}

				/// <summary>
				/// Builds the buttons, the label and the list in that order. On
				/// OutOfMemoryException it reports memory use, forces a collection, waits for
				/// finalizers and runs itself again.
				/// </summary>
				internal override void AddControlsAndCreateObjects()
				{
						try
						{
								ButtonSettings();
								LabelSettings();
								FocusChoicesListBoxSettings();
						}
						catch (OutOfMemoryException OOMexc)
						{
								MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
								MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
								GC.Collect();
								GC.WaitForPendingFinalizers();

								OOMexc.ToString();

								AddControlsAndCreateObjects();
						}
				}

				private void ButtonSettings()
				{
						SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
						SelectButton.Pressed += SelectButton_Pressed;

						BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
						BackButton.Pressed += BackButton_Pressed;
				}
				/// <summary>
				/// ChosenItem is copied from SelectedIndex before the switch. For example, index 1
				/// stores false under the HeightAlarm path. An index other than 0 or 1 stores
				/// nothing, but the next form still opens.
				/// </summary>
				private void SelectButton_Pressed(object sender, EventArgs e)
				{
						FocusChoicesListBox.ChosenItem = FocusChoicesListBox.SelectedIndex;
						switch (FocusChoicesListBox.ChosenItem)
						{
								case 0:
										// ReturnPath_SharedDiggingSettings fills two fields on
										// mainMenuForm.ex through out parameters. Their values are
										// not read here; only the returned path is used.
										mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(zalriViaSharedValuesIO_TALTATRO.Params.HeightAlarm,
										out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true , true);
										break;
								case 1:
										mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(zalriViaSharedValuesIO_TALTATRO.Params.HeightAlarm,
										out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false , false);
										break;
								default:
										break;
						}

						#region Open Form
						// On this path the form is not disposed here. Instead it is passed, with
						// NextForm, the height alarm heading and the selected row text, to
						// TellThingsHaveBeenChosenForm.
						if (!bFromDiggingWarningsForm)
						{
								NextForm = new HeightAlarmForm(mainMenuForm, iFirstSelectedIndexDiggSett);
								new TellThingsHaveBeenChosenForm(this, NextForm, mainMenuForm, mainMenuForm.allTextStrings.Digging_HeightAlarm, FocusChoicesListBox.ItemName(FocusChoicesListBox.SelectedIndex)) { Visible = true }.Activate();
						}
						else
						{
								// The warnings form is built from the current
								// CheckExcavatorSettingsOKBeforeDigging result and an empty
								// string. Any exception from showing it is swallowed, so
								// DisposeAndClose still runs.
								NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
								try
								{
										NextForm.Visible = true;
										NextForm.Activate();
								}
								catch { };

								DisposeAndClose();
						}
						#endregion
				}

				private void BackButton_Pressed(object sender, EventArgs e)
				{
						// Disables this form first, then opens the return target without storing
						// the list selection, and disposes this form on both paths.
						Enabled = false;
						if (!bFromDiggingWarningsForm)
						{
								new HeightAlarmForm(mainMenuForm, iFirstSelectedIndexDiggSett) { Visible = true }.Activate();
						}
						else
						{
								DiggingWarningsForm NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
								try
								{
										NextForm.Visible = true;
										NextForm.Activate();
								}
								catch { };
						}
						DisposeAndClose();
				}
				/// <summary>
				/// CheckRightBox has to run after both rows exist and before SelectedIndex is set,
				/// because the highlighted row is copied from ChosenItem.
				/// </summary>
				private void FocusChoicesListBoxSettings()
				{
						FocusChoicesListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_HeightAlarm, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);
						FocusChoicesListBox.AddItem(mainMenuForm.allTextStrings.Digging_On);
						FocusChoicesListBox.AddItem(mainMenuForm.allTextStrings.Digging_Off);
						CheckRightBox();
						FocusChoicesListBox.SelectedIndex = FocusChoicesListBox.ChosenItem;
				}

				/// <summary>
				/// Reads the stored flag, with false passed as the fallback value. For example, a
				/// stored true gives ChosenItem 0 (On), and anything else gives ChosenItem 1 (Off).
				/// </summary>
				private void CheckRightBox()
				{
						bool bDefault = false;

						if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(zalriViaSharedValuesIO_TALTATRO.Params.HeightAlarm,
						out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), bDefault))
						{
								FocusChoicesListBox.ChosenItem = 0;
						}
						else
						{
								FocusChoicesListBox.ChosenItem = 1;
						}
				}
				#endregion Methods

				#region Destructors - Dispose
				protected override void Dispose(bool disposing)
				{
						if (disposing && (components != null))
						{
								components.Dispose();
						}
						base.Dispose(disposing);
				}
				#endregion Destructors - Dispose

				#region Initialization
				/// <summary>
				/// Sets DPI scaling from a 96 DPI design, a 638 by 455 client area and scrolling.
				/// Layout resumes without forcing an immediate pass.
				/// </summary>
				private void InitializeComponent()
				{
						SuspendLayout();

						AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
						AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
						AutoScroll = true;
						ClientSize = new System.Drawing.Size(638, 455);

						Name = "DiggingToleranceForm";
						Text = "DiggingToleranceForm";
						ResumeLayout(false);
				}
				#endregion Initialization
		}
}
