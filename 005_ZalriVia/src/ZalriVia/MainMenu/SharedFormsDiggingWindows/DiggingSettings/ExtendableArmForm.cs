/*
 * Shows a two-row summary of the current excavator's extendable-arm settings and opens the editor
 * for whichever row is selected. The constructor builds the layout, stores the shared main menu
 * form, applies the standard window settings and then creates the buttons, the drawn mode label
 * and the list. Each row pairs a caption with a value read from mainMenuForm.ex for the current
 * excavator name. Edit and Back both open the next form first and then call DisposeAndClose, so
 * this form closes after its successor is shown.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
		using System;
		using System.Windows.Forms;
		using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
		using ZalriVia.GraphicClasses;

		internal partial class ExtendableArmForm : ZalriViaForm
		{
				#region Variables
				private PictureBoxButton BackButton;
				private PictureBoxButton EditButton;

				/// <summary>
				/// Row 0 holds the arm's active state and row 1 the current arm extension;
				/// EditButton_Pressed switches on these same indexes.
				/// </summary>
				private TwoColumnListBox listBox;
				#endregion Variables

				#region Constructors
				/// <summary>
				/// mainMenuForm must be assigned before SetStandardWindowSettings and
				/// AddControlsAndCreateObjects, because both read from it.
				/// </summary>
				internal ExtendableArmForm(MainMenuForm mainMenuFormIncoming)
				{
						InitializeComponent();
						mainMenuForm = mainMenuFormIncoming;
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						AddControlsAndCreateObjects();
				}
				#endregion Constructors

				#region Destructors - Dispose
				/// <summary>
				/// Releases the buttons, the list and the form's picture box, unhooks the Pressed
				/// handlers, then closes through UseFulDisposeMethods.CloseAndDispose. Each step
				/// checks for null first, so a field that was never created is skipped.
				/// </summary>
				internal override void DisposeAndClose()
				{
						#region Picturebox Controls
						if (BackButton != null)
						{
								BackButton.Dispose();
						}
						if (EditButton != null)
						{
								EditButton.Dispose();
						}
						if (listBox != null)
						{
								listBox.Dispose();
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
						if (EditButton != null)
						{
								EditButton.Pressed -= EditButton_Pressed;
						}
						#endregion Events

						#region 2. Dispose all controls
						if (BackButton != null)
						{
								BackButton.Dispose();
						}
						if (EditButton != null)
						{
								EditButton.Dispose();
						}
						if (listBox != null)
						{
								listBox.Dispose();
						}
						if (PictureBox_ZalriViaForm != null)
						{
								PictureBox_ZalriViaForm.Dispose();
						}
						#endregion

						UseFulDisposeMethods.CloseAndDispose(this);
				}
				#endregion Destructors - Dispose

				#region Methods
				/// <summary>
				/// Creates the buttons and the label first, then fills the list in row order. On
				/// OutOfMemoryException it reports the memory in use, forces a collection, waits
				/// for finalizers and calls itself again to rebuild everything.
				/// </summary>
				internal override void AddControlsAndCreateObjects()
				{
						try
						{
								ButtonSettings();
								LabelSettings();

								listBox = new TwoColumnListBox(this, mainMenuForm);

								listBox.AddItem(mainMenuForm.allTextStrings.Machine_ExtendableArm);
								// The second column of row 0 is the stored active flag for the
								// current excavator, turned into yes/no text by GetYesNo.
								listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetYesNo(mainMenuForm.ex.ReadExtendableArmActive(mainMenuForm.ex.GetCurrentExcavatorName)));

								listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Active);
								// If the stored extension name equals the AsMeasuredArmExtension
								// marker, the generic arm-length caption is shown instead. Any
								// other stored name is shown as it is.
								if (mainMenuForm.ex.ReadCurrentArmExtensionName(mainMenuForm.ex.GetCurrentExcavatorName) == ZalriVia.ReadWriteClasses.ExcavatorSettingsIO.AsMeasuredArmExtension)
								{
										listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Machine_LengthArm);
								}
								else
								{
										listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentArmExtensionName(mainMenuForm.ex.GetCurrentExcavatorName));
								}

								// Highlights row 0 so that Edit acts on a row without the user
								// first selecting one.
								listBox.SelectedIndex = 0;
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
						// Draws the current-machine mode text straight onto the form's graphics.
						// The text sits at the tracking-label offsets from the form's Location, in
						// the configured fore color, with Font_Regular_10f scaled by
						// AdjustToScreenSize.
						Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
				}
				private void ButtonSettings()
				{
						BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
						BackButton.Pressed += BackButton_Pressed;

						EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
						EditButton.Pressed += EditButton_Pressed;
				}

				/// <summary>
				/// Index 0 opens ExtendableArmOnOffForm with index 0, and index 1 opens
				/// CurrentExtendableArmForm. Any other index leaves this form open and does
				/// nothing.
				/// </summary>
				private void EditButton_Pressed(object sender, EventArgs e)
				{
						switch (listBox.SelectedIndex)
						{
								case 0:
										new ExtendableArmOnOffForm(mainMenuForm, 0) { Visible = true }.Activate();
										DisposeAndClose();
										break;
								case 1:
										new CurrentExtendableArmForm(mainMenuForm, false) { Visible = true }.Activate();
										DisposeAndClose();
										break;
								default:
										break;
						}
				}

				private void BackButton_Pressed(object sender, EventArgs e)
				{
						// The form is disabled before MeasureSettingsForm opens, so it takes no
						// more input while it is being replaced.
						Enabled = false;
						new MeasureSettingsForm(mainMenuForm) { Visible = true }.Activate();
						DisposeAndClose();
				}
				#endregion Methods
		}
}
