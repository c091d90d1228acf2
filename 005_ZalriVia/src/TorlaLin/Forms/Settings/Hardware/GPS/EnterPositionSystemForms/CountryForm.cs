/*
 * Shows a sorted list of country names and stores the chosen country through mainMenuForm.ex. It
 * runs either as a plain settings page or as a step of the GNSS setup wizard, and the wizard flag
 * decides which Back and confirm buttons are built, whether the stored country is preselected, and
 * which form opens next. AddControlsAndCreateObjects builds the buttons and list, and
 * InitalizeOneGPSListBox fills the list. That method also keeps a parallel enum array, so the
 * handlers can turn the selected row index back into a country value.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Enums;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.GraphicClasses.VariousForms;
namespace TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms
{
	public class CountryForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;
		private PictureBoxButton DetailsButton;
		private OneColumnListBox listBox;
		private int iSelectedIndex;
		/// <summary>
		/// Not changed here; it is only handed on to the wizard's AntennaTypeForm or SummaryForm.
		/// </summary>
		private PositionSystemStruct posStruct;
		/// <summary>
		/// Parallel to countryEnums: after sorting, the label and the enum at the same index belong
		/// to the same country.
		/// </summary>
		private string[] countryStrings;
		private AvailableCountrys[] countryEnums;
		/// <summary>
		/// Stays false unless the wizard constructor is used; every branch in this form tests it.
		/// </summary>
		private bool bZalriViaGNSSWizard;
		/// <summary>
		/// Read only in wizard mode, where it chooses the Back target and is passed on to the next
		/// wizard form.
		/// </summary>
		private PositionSystemSetupForm.WindowComeFrom windowCOmeFrom;
		private IContainer components;
		/// <summary>
		/// Non-wizard entry. bZalriViaGNSSWizard stays false and windowCOmeFrom keeps its default,
		/// so both Back and confirm lead to LocalisationForm.
		/// </summary>
		public CountryForm(MainMenu.MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
		{
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.iSelectedIndex = iSelectedIndexIncoming;
			this.posStruct = posStructIncoming;
			this.AddControlsAndCreateObjects();
		}
		/// <summary>
		/// Wizard entry: sets the flag and origin that the button and list setup below depend on,
		/// so they must be assigned before AddControlsAndCreateObjects runs.
		/// </summary>
		public CountryForm(MainMenu.MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, bool bZalriViaGNSSWizardIncoming, PositionSystemSetupForm.WindowComeFrom windowCOmeFromIncoming, PositionSystemStruct posStructIncoming)
		{
			this.InitializeComponent();
			this.posStruct = posStructIncoming;
			this.mainMenuForm = mainMenuFormIncoming;
			this.windowCOmeFrom = windowCOmeFromIncoming;
			this.iSelectedIndex = iSelectedIndexIncoming;
			this.bZalriViaGNSSWizard = bZalriViaGNSSWizardIncoming;
			this.AddControlsAndCreateObjects();
		}
		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			if (this.bZalriViaGNSSWizard)
			{
				this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
			}
			else
			{
				this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			}
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
			if (this.bZalriViaGNSSWizard)
			{
				this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
			}
			else
			{
				this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
			}
			this.DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
			// The list is created after both buttons and is then filled by InitalizeOneGPSListBox.
			this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Country_Country, "", this.mainMenuForm);
			this.InitalizeOneGPSListBox();
		}
		private void InitalizeOneGPSListBox()
		{
			// Labels go into arrayList and enum values into arrayList2, always added in pairs so
			// their indexes line up.
			ArrayList arrayList = new ArrayList();
			ArrayList arrayList2 = new ArrayList();
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Norway);
			arrayList2.Add(AvailableCountrys.Norway);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Sweden);
			arrayList2.Add(AvailableCountrys.Sweden);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Holland);
			arrayList2.Add(AvailableCountrys.Holland);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Germany);
			arrayList2.Add(AvailableCountrys.Germany);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Spain);
			arrayList2.Add(AvailableCountrys.Spain);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Belgium);
			arrayList2.Add(AvailableCountrys.Belgium);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Poland);
			arrayList2.Add(AvailableCountrys.Poland);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_UnitedKingdom);
			arrayList2.Add(AvailableCountrys.UK);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_France);
			arrayList2.Add(AvailableCountrys.France);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Italy);
			arrayList2.Add(AvailableCountrys.Italia);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Switzerland);
			arrayList2.Add(AvailableCountrys.Switzerland);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Denmark);
			arrayList2.Add(AvailableCountrys.Denmark);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_FaroeIslands);
			arrayList2.Add(AvailableCountrys.FaroeIslands);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Australia);
			arrayList2.Add(AvailableCountrys.Australia);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_USA);
			arrayList2.Add(AvailableCountrys.USA);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Austria);
			arrayList2.Add(AvailableCountrys.Austria);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Lithuania);
			arrayList2.Add(AvailableCountrys.Lithuania);
			arrayList.Add(this.mainMenuForm.allTextStrings.Country_Finland);
			arrayList2.Add(AvailableCountrys.Finland);
			// The "other" entry is sorted with the rest by its label, so it need not end up last.
			arrayList.Add(this.mainMenuForm.allTextStrings.GPS_Other);
			arrayList2.Add(AvailableCountrys.Other);
			this.countryStrings = (string[])arrayList.ToArray(typeof(string));
			this.countryEnums = (AvailableCountrys[])arrayList2.ToArray(typeof(AvailableCountrys));
			// The keys/items overload of Array.Sort orders the labels with the default string
			// comparer and moves each enum along with its label. For example, if Sweden's label
			// sorts before Norway's, both arrays swap those entries, so index i still names the
			// same country in both.
			Array.Sort<string, AvailableCountrys>(this.countryStrings, this.countryEnums);
			for (int i = 0; i < this.countryStrings.Length; i++)
			{
				this.listBox.AddItem(this.countryStrings[i]);
			}
			// The wizard starts on the first sorted row and does not mark any row as already
			// chosen.
			if (this.bZalriViaGNSSWizard)
			{
				this.listBox.SelectedIndex = 0;
				return;
			}
			// Edit mode marks and selects the row whose enum equals the stored country. Each enum
			// appears once, so at most one row matches; if none matches, nothing is preselected.
			AvailableCountrys availableCountrys = this.mainMenuForm.ex.ReadCountry();
			for (int j = 0; j < this.countryEnums.Length; j++)
			{
				if (this.countryEnums[j] == availableCountrys)
				{
					this.listBox.ChosenItem = j;
					this.listBox.SelectedIndex = j;
				}
			}
		}
		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			// The country is stored before any navigation in both modes, and the selected row
			// indexes countryEnums directly.
			this.mainMenuForm.ex.StoreCountry(this.countryEnums[this.listBox.SelectedIndex]);
			if (this.bZalriViaGNSSWizard)
			{
				// The wizard continues to the summary step, showing the chosen label in a
				// confirmation form that receives this form and the next one.
				new TellThingsHaveBeenChosenForm(this, new NewPositionSystem.SummaryForm(this.mainMenuForm, this.windowCOmeFrom, 0, this.posStruct), this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
				{
					Visible = true
				}.Activate();
				return;
			}
			// This handler does not close this form; it hands it to TellThingsHaveBeenChosenForm
			// together with LocalisationForm.
			new TellThingsHaveBeenChosenForm(this, new LocalisationForm(this.mainMenuForm, 0), this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
			{
				Visible = true
			}.Activate();
		}
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			if (this.bZalriViaGNSSWizard)
			{
				PositionSystemSetupForm.WindowComeFrom windowComeFrom = this.windowCOmeFrom;
				// Wizards started as RegularWizard or DiggingWarningWizard step back to the
				// antenna type page; any other origin goes back to the summary.
				if (windowComeFrom == PositionSystemSetupForm.WindowComeFrom.RegularWizard || windowComeFrom == PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard)
				{
					new NewPositionSystem.AntennaTypeForm(this.mainMenuForm, this.windowCOmeFrom, 0, this.posStruct)
					{
						Visible = true
					}.Activate();
				}
				else
				{
					new NewPositionSystem.SummaryForm(this.mainMenuForm, this.windowCOmeFrom, 0, this.posStruct)
					{
						Visible = true
					}.Activate();
				}
			}
			else
			{
				LocalisationForm localisationForm = new LocalisationForm(this.mainMenuForm, 0);
				// Any exception from showing LocalisationForm is caught and ignored, so this form
				// still closes below.
				try
				{
					localisationForm.Visible = true;
					localisationForm.Activate();
				}
				catch
				{
				}
			}
			this.DisposeAndClose();
		}
		/// <summary>
		/// Detaches both handlers before disposing the buttons, then disposes the picture box and
		/// list, and finally closes the form through CloseAndDispose.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
			}
			if (this.DetailsButton != null)
			{
				this.DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.DetailsButton != null)
			{
				this.DetailsButton.Dispose();
			}
			if (this.listBox != null)
			{
				this.listBox.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			base.Name = " CountryForm";
			this.Text = " CountryForm";
			base.ResumeLayout(false);
		}
	}
}
