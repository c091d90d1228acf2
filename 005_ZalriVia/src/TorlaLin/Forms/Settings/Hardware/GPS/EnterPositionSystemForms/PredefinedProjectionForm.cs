/*
 * Lets the user choose the coordinate projection for the current position system, or none. Row 0
 * of the list is the "None" text, followed by the user-defined projection names merged with the
 * predefined projections for the configured country. The row matching the stored projection is
 * preselected. Delete and View are shown only for user-defined rows. Use stores the choice,
 * persists the position system, recomputes the transformation and opens a confirmation form. That
 * form then leads on to DiggingWarningsForm or LocalisationForm, depending on where this form was
 * opened from. Back goes straight to one of those two forms.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm;
using TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection;
using System;
using System.ComponentModel;

namespace TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms
{
	public class PredefinedProjectionForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton UseButton;

		private PictureBoxButton NewButton;

		private PictureBoxButton DeleteButton;

		private PictureBoxButton DetailsButton;

		private OneColumnListBox listBox;

		/// <summary>
		/// Set by the constructor; no code in this class reads it.
		/// </summary>
		private int iSelectedIndex;

		/// <summary>
		/// Number of user-defined projections. listBox_SelectedIndexChanged treats rows 1 to this
		/// value as user-defined.
		/// </summary>
		private int iNumberOfDefined;

		/// <summary>
		/// When true, Use and Back lead to DiggingWarningsForm instead of LocalisationForm.
		/// </summary>
		private bool bFromDiggingWarning;

		private IContainer components;
        
        public PredefinedProjectionForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, bool bFromDiggingWarningIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			bFromDiggingWarning = bFromDiggingWarningIncoming;
			iSelectedIndex = iSelectedIndexIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
			DetailsButton.Pressed += DetailsButton_Pressed;
			UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
			UseButton.Pressed += UseButton_Pressed;
			DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
			DeleteButton.Pressed += DeleteButton_Pressed;
			listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_Projection, "", mainMenuForm);
			NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
			NewButton.Pressed += NewButton_Pressed;
			// For Belgium the New, Delete and View buttons are hidden, so only the Use and Back
			// buttons stay visible.
			if (mainMenuForm.ex.ReadCountry() == AvailableCountrys.Belgium)
			{
				NewButton.Visible = false;
				DeleteButton.Visible = false;
				DetailsButton.Visible = false;
			}
			InitalizeOneGPSListBox();
		}

		/// <summary>
		/// Opens the selected projection by its row text; the false argument is passed on
		/// unchanged.
		/// </summary>
		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			new EnterProjectionForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex), false) { Visible = true }.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Opens a yes/no confirmation for deleting the selected projection, identified by its row
		/// text.
		/// </summary>
		private void DeleteButton_Pressed(object sender, EventArgs e)
		{
			new DeleteProjectionYesNoForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex)) { Visible = true }.Activate();
			DisposeAndClose();
		}

		private void NewButton_Pressed(object sender, EventArgs e)
		{
			new ProjectionNameForm(mainMenuForm) { Visible = true }.Activate();
			DisposeAndClose();
		}

		private void InitalizeOneGPSListBox()
		{
			string[] loadforecasted = new string[0];
			AvailableCountrys country = mainMenuForm.ex.ReadCountry();
			// A country without a case leaves the predefined list empty, so only "None" and the
			// user-defined projections appear.
			switch (country)
			{
			case AvailableCountrys.Norway:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetNorwegianValues();
				break;
			case AvailableCountrys.Denmark:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetDanishValues();
				break;
			case AvailableCountrys.FaroeIslands:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetFaroeIslandsValues();
				break;
			case AvailableCountrys.Australia:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetAustralianValues();
				break;
			case AvailableCountrys.USA:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetUSAValues();
				break;
			case AvailableCountrys.Sweden:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetSwedishValues();
				break;
			case AvailableCountrys.Italia:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetItalianValues();
				break;
			case AvailableCountrys.Germany:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetGermanValues();
				break;
			case AvailableCountrys.Austria:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetAustrianValues();
				break;
			case AvailableCountrys.Lithuania:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetLithuanianValues();
				break;
			case AvailableCountrys.Finland:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetFinlandValues();
				break;
			case AvailableCountrys.Poland:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetPolishValues();
				break;
			case AvailableCountrys.Belgium:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetBelgianValues();
				break;
			case AvailableCountrys.UK:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetUKValues();
				break;
			case AvailableCountrys.France:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetFranceValues();
				break;
			case AvailableCountrys.Switzerland:
				loadforecasted = Mathematics.Projections.ProjectionStrings.GetSwissValues();
				break;
			}
			// Row 0 is always the localized "None" text. This offsets every other entry by one
			// row.
			listBox.AddItem(mainMenuForm.allTextStrings.Project_None);
			string[] projectionsName = mainMenuForm.ex.GetAllProjectionNames();
			iNumberOfDefined = projectionsName.Length;
			// The merged array supplies rows 1 onward. The Delete/View rule expects the
			// user-defined names to occupy the first iNumberOfDefined of these rows.
			loadforecasted = UsefulArrayMethods.AddArray(projectionsName, loadforecasted);
			// Stays 0, which selects "None", when the stored projection matches no entry. A stored
			// "sNone" matches nothing and therefore also selects "None".
			int projectionSelectedIndex = 0;
			for (int i = 0; i < loadforecasted.Length; i++)
			{
				listBox.AddItem(loadforecasted[i]);
				if (mainMenuForm.gpsInformation.positionSystemStruct.sProjection == loadforecasted[i])
				{
					// i + 1 accounts for the "None" row. Example: a stored name found at array
					// index 2 selects row 3. With duplicate names, the last match wins.
					listBox.ChosenItem = (projectionSelectedIndex = i + 1);
				}
			}
			// The handler is attached before SelectedIndex is set, so the initial selection can
			// also set the Delete/View visibility.
			listBox.SelectedIndexChanged += listBox_SelectedIndexChanged;
			if (listBox.NumberOfItems > 0)
			{
				listBox.SelectedIndex = projectionSelectedIndex;
			}
		}

		private void listBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Example with iNumberOfDefined 2: rows 1 and 2 show Delete and View, while row 0 and
			// rows 3 onward hide them.
			if (listBox.SelectedIndex <= iNumberOfDefined && listBox.SelectedIndex != 0)
			{
				DeleteButton.Visible = true;
				DetailsButton.Visible = true;
			}
			else
			{
				DeleteButton.Visible = false;
				DetailsButton.Visible = false;
			}
		}

		private void UseButton_Pressed(object sender, EventArgs e)
		{
			// The "None" row is recognized by its localized text and stored as the fixed value
			// "sNone", not as the displayed text.
			if (mainMenuForm.allTextStrings.Project_None == listBox.ItemName(listBox.SelectedIndex))
			{
				mainMenuForm.gpsInformation.positionSystemStruct.sProjection = "sNone";
				mainMenuForm.gpsInformation.positionSystemStruct.sProjection = "sNone";
			}
			else
			{
				mainMenuForm.gpsInformation.positionSystemStruct.sProjection = listBox.ItemName(listBox.SelectedIndex);
				mainMenuForm.gpsInformation.positionSystemStruct.sProjection = listBox.ItemName(listBox.SelectedIndex);
			}
			// Persists before recomputing, so the update works from the projection just stored.
			mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
			mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
			// The confirmation form receives this form, the form to open next, the chosen name and
			// a caption.
			if (bFromDiggingWarning)
			{
				// Builds DiggingWarningsForm from the result of the excavator settings check. Any
				// exception there is caught, so no confirmation form appears.
				try
				{
					new TellThingsHaveBeenChosenForm(this, new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), ""), mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
                }
				catch
				{
				}
			}
			else
			{
				// Passes 2 to LocalisationForm, while Back passes 1.
				new TellThingsHaveBeenChosenForm(this, new LocalisationForm(mainMenuForm, (byte)2), mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
            }				
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			if (bFromDiggingWarning)
			{
				// Exceptions while building or showing the target form are caught, and
				// DisposeAndClose still runs afterwards.
				try
				{
					new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "") { Visible = true }.Activate();
                }
				catch
				{
				}
			}
			else
			{
				LocalisationForm loc = new LocalisationForm(mainMenuForm, (byte)1);
				try
				{
					loc.Visible = true;
					loc.Activate();
                }
				catch
				{
				}
			}
			DisposeAndClose();			
		}

		/// <summary>
		/// Unsubscribes the Back, Use, New and Delete handlers, then disposes the picture box, the
		/// Back and Use buttons and the list box before closing.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if (UseButton != null)
			{
				UseButton.Pressed -= new EventHandler(UseButton_Pressed);
			}
			if (NewButton != null)
			{
				NewButton.Pressed -= new EventHandler(NewButton_Pressed);
			}
			if (DeleteButton != null)
			{
				DeleteButton.Pressed -= new EventHandler(DeleteButton_Pressed);
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (UseButton != null)
			{
				UseButton.Dispose();
			}
			if (listBox != null)
			{
				listBox.Dispose();
			}
            UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Disposes designer components only when called with disposing true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new System.Drawing.Size(638, 455);
			Name = " PredefinedProjectionForm";
			Text = " PredefinedProjectionForm";
			ResumeLayout(false);
		}
    }
}
