/*
 * Lets the user pick a country from a fixed list of localized names and stores the matching
 * AvailableCountrys value with mainMenuForm.ex.StoreCountry. The two constructors choose between
 * settings mode and GNSS wizard mode. That flag decides which buttons are made, which row starts
 * selected, and where Next and Back lead. Names and enum values are built as two parallel arrays
 * and sorted together, so a list index always maps back to the right enum. After a choice, a
 * TellThingsHaveBeenChosenForm is shown together with either a SummaryForm or a LocalisationForm;
 * Back opens AntennaTypeForm, SummaryForm or LocalisationForm before this form closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriViaIOMethodsCE;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class CountryForm : ZalriViaForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private PictureBoxButton BackButton;
        private PictureBoxButton DetailsButton;
        private OneColumnListBox listBox;
        private int iSelectedIndex;
        /// <summary>
        /// Only passed on to the wizard's next and previous forms; this form does not change it.
        /// </summary>
        private PositionSystemStruct posStruct;

        /// <summary>
        /// countryStrings and countryEnums stay index-aligned after sorting: position i in one
        /// names the country at position i in the other.
        /// </summary>
        private string[] countryStrings;
        private AvailableCountrys[] countryEnums;

        /// <summary>
        /// This keeps its default of false under the first constructor, so that constructor always
        /// gives settings mode.
        /// </summary>
        private bool bZalriViaGNSSWizard;
        /// <summary>
        /// Read only in wizard mode, where Back uses it to choose the previous form.
        /// </summary>
        private PositionSystemSetupForm.WindowComeFrom windowCOmeFrom;

        /// <summary>
        /// This is the settings-mode constructor; the wizard flag and the origin keep their
        /// defaults.
        /// </summary>
        internal CountryForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndex = iSelectedIndexIncoming;
            posStruct = posStructIncoming;
            AddControlsAndCreateObjects();
        }

        internal CountryForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, bool bZalriViaGNSSWizardIncoming, PositionSystemSetupForm.WindowComeFrom windowCOmeFromIncoming, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            posStruct = posStructIncoming;
            mainMenuForm = mainMenuFormIncoming;
            windowCOmeFrom = windowCOmeFromIncoming;
            iSelectedIndex = iSelectedIndexIncoming;
            bZalriViaGNSSWizard = bZalriViaGNSSWizardIncoming;

            // Called after every field is set, because it reads bZalriViaGNSSWizard to choose the
            // buttons.
            AddControlsAndCreateObjects();

        }

        #region ZalriViaForm stuff
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            if (bZalriViaGNSSWizard)
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
            else
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }
            BackButton.Pressed += BackButton_Pressed;


            if (bZalriViaGNSSWizard)
            {
                DetailsButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            }
            else
            {
                DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            }
            DetailsButton.Pressed += DetailsButton_Pressed;

            // The list box must exist before InitalizeOneGPSListBox fills it.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Country_Country, "", mainMenuForm);
            InitalizeOneGPSListBox();
        }

        /// <summary>
        /// Builds the name and enum lists, sorts them by name, and adds the names to the list box.
        /// It then selects the first row in the wizard, or the stored country in settings mode.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {
            ArrayList arrayListStrings = new ArrayList();
            ArrayList arrayListEnums = new ArrayList();

            // Each country takes one Add into each list, in the same order. Adding or removing a
            // country needs both lines, or the arrays fall out of step.
            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Norway);
            arrayListEnums.Add(AvailableCountrys.Norway);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Sweden);
            arrayListEnums.Add(AvailableCountrys.Sweden);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Holland);
            arrayListEnums.Add(AvailableCountrys.Holland);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Germany);
            arrayListEnums.Add(AvailableCountrys.Germany);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Spain);
            arrayListEnums.Add(AvailableCountrys.Spain);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Belgium);
            arrayListEnums.Add(AvailableCountrys.Belgium);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Poland);
            arrayListEnums.Add(AvailableCountrys.Poland);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_UnitedKingdom);
            arrayListEnums.Add(AvailableCountrys.UK);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_France);
            arrayListEnums.Add(AvailableCountrys.France);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Italy);
            arrayListEnums.Add(AvailableCountrys.Italia);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Switzerland);
            arrayListEnums.Add(AvailableCountrys.Switzerland);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Denmark);
            arrayListEnums.Add(AvailableCountrys.Denmark);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_FaroeIslands);
            arrayListEnums.Add(AvailableCountrys.FaroeIslands);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Australia);
            arrayListEnums.Add(AvailableCountrys.Australia);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_USA);
            arrayListEnums.Add(AvailableCountrys.USA);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Austria);
            arrayListEnums.Add(AvailableCountrys.Austria);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Lithuania);
            arrayListEnums.Add(AvailableCountrys.Lithuania);

            arrayListStrings.Add(mainMenuForm.allTextStrings.Country_Finland);
            arrayListEnums.Add(AvailableCountrys.Finland);

            // Other is added last but is sorted by its text like every other name.
            arrayListStrings.Add(mainMenuForm.allTextStrings.GPS_Other);
            arrayListEnums.Add(AvailableCountrys.Other);

            countryStrings = (string[])arrayListStrings.ToArray(typeof(string));
            countryEnums = (AvailableCountrys[])arrayListEnums.ToArray(typeof(AvailableCountrys));

            // Array.Sort(keys, items) sorts the names and moves each enum along with its name.
            // Example: Norway, Sweden and Holland added in that order come out as Holland, Norway,
            // Sweden, with the enums reordered the same way. The order depends on the translated
            // names.
            Array.Sort(countryStrings, countryEnums);

            for (int i = 0; i < countryStrings.Length; i++)
            {
                listBox.AddItem(countryStrings[i]);
            }

            if (bZalriViaGNSSWizard)
            {
                // The wizard always starts on the first row of the sorted list.
                listBox.SelectedIndex = 0;
            }
            else
            {
                // In settings mode the stored country is preselected; if it is not in the list, no
                // row is chosen here.
                AvailableCountrys selectedCountry = mainMenuForm.ex.ReadCountry();
                for (int i = 0; i < countryEnums.Length; i++)
                {
                    // Each enum value appears only once in the list, so at most one row matches.
                    if (countryEnums[i] == selectedCountry)
                    {
                        listBox.ChosenItem = i;
                        listBox.SelectedIndex = i;
                    }
                }
            }
        }

        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Saved before any navigation, using the enum at the selected index, which the sort
            // kept aligned with the visible names.
            mainMenuForm.ex.StoreCountry(countryEnums[listBox.SelectedIndex]);
            if (bZalriViaGNSSWizard)
            {
                SummaryForm summaryForm = new SummaryForm(mainMenuForm, windowCOmeFrom, 0, posStruct);
                // The chosen country's display name is passed along with this form and the summary
                // form that comes next.
                TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, summaryForm, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
                tellThingsHaveBeenChosenForm.Visible = true;
                tellThingsHaveBeenChosenForm.Activate();
            }
            else
            {
                LocalisationForm localizationForm = new LocalisationForm(mainMenuForm, 0);
                TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, localizationForm, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
                tellThingsHaveBeenChosenForm.Visible = true;
                tellThingsHaveBeenChosenForm.Activate();
            }
        }

        /// <summary>
        /// The wizard returns to the step it came from. Settings mode returns to LocalisationForm.
        /// In either case this form then closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bZalriViaGNSSWizard)
            {

                switch (windowCOmeFrom)
                {
                    // Both the regular and the digging-warning wizard return to the antenna type
                    // step; every other origin returns to the summary.
                    case PositionSystemSetupForm.WindowComeFrom.RegularWizard:
                    case PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard:
                        AntennaTypeForm antennaTypeForm = new AntennaTypeForm(mainMenuForm, windowCOmeFrom, 0, posStruct);
                        antennaTypeForm.Visible = true;
                        antennaTypeForm.Activate();
                        break;

                    default:
                        SummaryForm summaryForm = new SummaryForm(mainMenuForm, windowCOmeFrom, 0, posStruct);
                        summaryForm.Visible = true;
                        summaryForm.Activate();
                        break;
                } 
            }
            else
            {
                LocalisationForm localisationForm= new LocalisationForm(mainMenuForm, 0);
				// Any exception from showing the form is caught and ignored, so DisposeAndClose
				// below still runs.
				try
				{
					localisationForm.Visible = true;
					localisationForm.Activate();
				}
				catch
				{
				}
            }
            DisposeAndClose();

        }

        /// <summary>
        /// Unhooks the button events, disposes the controls and the list box, then closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }


        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " CountryForm";
            this.Text = " CountryForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
