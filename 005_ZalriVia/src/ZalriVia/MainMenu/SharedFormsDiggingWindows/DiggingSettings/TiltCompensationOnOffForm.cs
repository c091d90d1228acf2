/*
 * Shows a single yes/no row for tilt compensation, preset from ReadTiltCompensation. When Back is
 * pressed, the row's current value is saved with StoreTiltCompensation and MeasureSettingsForm
 * opens. There is no separate confirm button, so leaving through Back is the only step that stores
 * the choice. The constructor stores the mainMenuForm and applies the window settings before it
 * builds the button, the label and the table.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
		using System;
		using System.Windows.Forms;
		using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
		using ZalriVia.GraphicClasses;
		using ZalriVia.ExcIO;

		/// <summary>
		///     Class that asks the user if he or she wants the tilt of the excavator to be compensated. 
		/// </summary>
		internal partial class TiltCompensationOnOffForm : ZalriViaForm
		{
				#region Variables
				private PictureBoxButton BackButton;
				/// <summary>
				/// Holds only the tilt compensation row at index 0, which BackButton_Pressed reads
				/// back with ReturnItemBool(0).
				/// </summary>
				private YesNoTabelClass ExcavatorColorListBox;

				private int iFirstSelectedIndexDiggSett;
				#endregion Variables

				#region Constructors
				/// <summary>
				/// mainMenuForm has to be assigned before the window settings and controls are
				/// created, because both read from it.
				/// </summary>
				internal TiltCompensationOnOffForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
				{
						InitializeComponent();
						mainMenuForm = mainMenuFormIncoming;
						iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						AddControlsAndCreateObjects();
				}
				#endregion Constructors


				#region Methods

				/// <summary>
				/// Releases the back button, the table and the picture box, unhooks the Pressed
				/// handler, then closes through UseFulDisposeMethods.CloseAndDispose, with a null
				/// check before each step.
				/// </summary>
				internal override void DisposeAndClose()
				{
						#region Picturebox Controls
						if (BackButton != null)
						{
								BackButton.Dispose();
						}
						if (ExcavatorColorListBox != null)
						{
								ExcavatorColorListBox.Dispose();
						}
						#endregion Picturebox Controls

						if (PictureBox_ZalriViaForm != null)
						{
								PictureBox_ZalriViaForm.Dispose();
						}

						#region Events
						if (BackButton != null)
						{
								BackButton.Pressed -= BackButton_Pressed;
						}
						#endregion Events

						#region 2. Dispose all controls
						if (BackButton != null)
						{
								BackButton.Dispose();
						}
						if (ExcavatorColorListBox != null)
						{
								ExcavatorColorListBox.Dispose();
						}
						if (PictureBox_ZalriViaForm != null)
						{
								PictureBox_ZalriViaForm.Dispose();
						}
						#endregion

						UseFulDisposeMethods.CloseAndDispose(this);
				}

				/// <summary>
				/// On OutOfMemoryException it reports memory use, forces a collection, waits for
				/// finalizers and rebuilds by calling itself again.
				/// </summary>
				internal override void AddControlsAndCreateObjects()
				{
						try
						{
								ButtonSettings();
								LabelSettings();
								ExcavatorColorListBoxSettings();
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

				private void LabelSettings()
				{
						Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
				}

				private void ButtonSettings()
				{
						BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
						BackButton.Pressed += BackButton_Pressed;
				}

				/// <summary>
				/// Row 0 is read and stored before DisposeAndClose disposes the table. The form is
				/// disabled first so it takes no more input meanwhile.
				/// </summary>
				private void BackButton_Pressed(object sender, EventArgs e)
				{
						Enabled = false;
						mainMenuForm.ex.StoreTiltCompensation(ExcavatorColorListBox.ReturnItemBool(0));

						new MeasureSettingsForm(mainMenuForm) { Visible = true }.Activate();

						DisposeAndClose();
				}
				
				private void ExcavatorColorListBoxSettings()
				{
						// Built with an empty heading and with Yes and No as the two state
						// captions.
						ExcavatorColorListBox = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Navigation_Yes, mainMenuForm.allTextStrings.Navigation_No, mainMenuForm);
						ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_CompensateTilt, mainMenuForm.ex.ReadTiltCompensation());
						// Drawn once, after the row has been added, so the table shows the stored
						// value straight away.
						ExcavatorColorListBox.DrawListBox();
				}
				#endregion Methods
		}
}
