/*
 * Shows the brand step of setting up a position system: a one-column list of receiver brands, a
 * back button, and a next or save button picked by the window that opened this one. The
 * constructor stores the main menu, the origin, the previous selection index and the position
 * system data, then builds the controls, which read those fields. Brand display names and
 * GNSSBrand values are kept in two arrays in the same order as the list rows, so a selected row
 * index maps straight to a brand. Next writes the chosen brand into the position system data and
 * hands it to the naming window. Back opens a window chosen from the origin and then disposes this
 * one.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using TorlaLin.Text;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using ZalriVia.GraphicClasses.VariousForms;
    using ZalriVia.MainMenu.SharedFormsDiggingWindows;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// For choosing a GPS brand
    /// </summary>
    internal class PositionSystemBrandForm : ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listbox;

        /// <summary>
        /// Brand values kept in the same order as sGPSBrandArrayNames and the list rows, so row i
        /// of the list is brand GPSBrandArray[i].
        /// </summary>
        private GNSSBrand[] GPSBrandArray;
        /// <summary>
        /// Display names for the list rows, sorted together with GPSBrandArray so the two arrays
        /// stay index-aligned.
        /// </summary>
        private string[] sGPSBrandArrayNames;

        /// <summary>
        /// Position system settings being edited. Next sets its brand and passes it on to the
        /// naming window, and back hands it to the summary window.
        /// </summary>
        private PositionSystemStruct posStruct;

        private IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming"> main menu sturcture </param>
        /// <param name="windowComeFromIncoming"> window comes from information </param>
        /// <param name="iSummaryEnterSelectedIndexIncoming"> selected item of previous window information </param>
        /// <param name="posStructIncoming"> position system information </param>
        internal PositionSystemBrandForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
        {
            this.InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.windowComeFrom = windowComeFromIncoming;
            this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            this.posStruct = posStructIncoming;

            // Runs last because it reads mainMenuForm, windowComeFrom and the other fields set
            // above.
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Adding the controls to the form
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // set standard window settings
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // write ZalriVia, icon and menuname
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            // next and back button
            switch (this.windowComeFrom)
            {
                // Inside the wizard the right-hand button moves on to the next step. When this
                // form is opened from a summary or an enter list, that button is a save button
                // instead. Either way its Pressed event goes to NextButton_Pressed.
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
                    break;
                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                case WindowComeFrom.DiggingWarningSummary:
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                    break;
            }
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);

            // Both handlers are removed again in DisposeAndClose.
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

            // listbox
            this.listbox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_Brand, "", this.mainMenuForm);

            // see if there already is a brand called ZalriVia
            bool IfBrandIsZalriVia = false;

            // Reads every saved position system and stops at the first one whose brand is
            // ZalriVia_GNSS. With no saved systems the flag stays false.
            string[] sPosNames = this.mainMenuForm.ex.GetAllPositionSystemNames();

            if (sPosNames.Length > 0)
            {
                foreach (string sPosSysName in sPosNames)
                {
                    PositionSystemStruct currPos = this.mainMenuForm.ex.ReadPositionSystemStruct(sPosSysName, this.mainMenuForm);
                    if (currPos.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
                    {
                        IfBrandIsZalriVia = true;
                        break;
                    }
                }
            }

            // define brands
            this.sGPSBrandArrayNames = new string[8]
                {
                        this.mainMenuForm.allTextStrings.GPS_Alrinor,  // 0
                        this.mainMenuForm.allTextStrings.GPS_SelvaTro, // 1
                        this.mainMenuForm.allTextStrings.GPS_Trimble, // 2
                        this.mainMenuForm.allTextStrings.GPS_DataGrid, // 3
                        this.mainMenuForm.allTextStrings.GPS_Septentrio, // 4
                        this.mainMenuForm.allTextStrings.GPS_Other, // 5
                        AllTextStrings_NotNeedingTranslation.Veltebex, // 6
                        AllTextStrings_NotNeedingTranslation.Veltebex_v1, // 7
                };

            // Same order as the names above, so entry i of one array belongs to entry i of the
            // other before sorting.
            this.GPSBrandArray = new GNSSBrand[8]
                {
                       GNSSBrand.Alrinor, // 0
                       GNSSBrand.SelvaTro, // 1
                       GNSSBrand.Trimble, // 2
                       GNSSBrand.DataGrid, // 3
                       GNSSBrand.Septentrio, // 4
                       GNSSBrand.Other, // 5
                       GNSSBrand.Veltebex, // 6
                       GNSSBrand.Veltebex_v1, // 7
                };

            // sort arrays
            Array.Sort(this.sGPSBrandArrayNames, this.GPSBrandArray);
            // Array.Sort above ordered the names ascending by display text, using the current
            // culture's comparison, and moved the brand values in step. Reversing both arrays here
            // and again after the optional addition leaves the eight sorted entries ascending once
            // more. For example, B, A, C sorts to A, B, C, reverses to C, B, A, and reverses back
            // to A, B, C.
            Array.Reverse(this.sGPSBrandArrayNames);
            Array.Reverse(this.GPSBrandArray);

            // add zalrivia brand if need be
            if (!IfBrandIsZalriVia)
            {
                // Both arrays get the same extra entry, so their lengths and index alignment still
                // match. The entry is added only when no saved system already uses ZalriVia_GNSS.
                this.sGPSBrandArrayNames = UsefulArrayMethods.ExpandArray(this.sGPSBrandArrayNames, TorlaLin.Text.AllTextStrings_NotNeedingTranslation.ZalriVia_GNSS);
                this.GPSBrandArray = UsefulArrayMethods.ExpandArray(this.GPSBrandArray, GNSSBrand.ZalriVia_GNSS);
            }

            Array.Reverse(this.sGPSBrandArrayNames);
            Array.Reverse(this.GPSBrandArray);

            // write boxes
            for (int iCounter = 0; iCounter < this.sGPSBrandArrayNames.Length; iCounter++)
            {
                // Rows are added in array order, which lets NextButton_Pressed index GPSBrandArray
                // with the list's SelectedIndex.
                this.listbox.AddItem(this.sGPSBrandArrayNames[iCounter]);
            }

            // The list always holds at least eight rows, so preselecting row 0 gives Next a valid
            // index even if the user picks nothing.
            this.listbox.SelectedIndex = 0;

        }

        #region next and back button

        /// <summary>
        /// Next button has been pressed
        /// </summary>
        /// <param name="sender"> standard </param>
        /// <param name="e"> standard </param>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // deactivate window to keep user from touching anything
            this.Enabled = false;

            // we are now calling next window, so achange the posStruct structure
            this.posStruct.GNSSBrand = this.GPSBrandArray[this.listbox.SelectedIndex];

            // next window
            PositionSystemNameForm newWind = new PositionSystemNameForm(
                this.mainMenuForm,
                this.windowComeFrom,
                this.iSummaryEnterSelectedIndex,
                this.posStruct);

            // Shows the chosen brand name with PositionSystemNameForm as the follow-on window.
            // This handler neither closes nor disposes this form itself, and the form stays
            // disabled.
            new TellThingsHaveBeenChosenForm(
                this,
                newWind,
                this.mainMenuForm,
                this.listbox.ItemName(this.listbox.SelectedIndex),
                this.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        /// <summary>
        /// Back button
        /// </summary>
        /// <param name="sender"> standard </param>
        /// <param name="e"> standard </param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Each branch opens the window that led here and only then disposes this form.
            // RegularWizard, and any origin not listed, falls to the default and returns to
            // PositionSystemsForm.
            switch (this.windowComeFrom)
            {
                case WindowComeFrom.DiggingWarningWizard:
                    // The warnings window is built from a fresh settings check, so it shows the
                    // state of the excavator settings at this moment.
                    DiggingWarningsForm newWind = new DiggingWarningsForm(
                        this.mainMenuForm,
                        this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm),
                        "");

                    // Any exception while showing the warnings window is ignored, so this form
                    // still closes below.
                    try
                    {
                        newWind.Visible = true;
                        newWind.Activate();
                    }
                    catch
                    {
                    }
                    this.DisposeAndClose();
                    break;

                case WindowComeFrom.Enter:
                    new EnterPositionSystemForm(
                        this.mainMenuForm,
                        this.iSummaryEnterSelectedIndex) { Visible = true }.Activate();

                    this.DisposeAndClose();
                    break;

                default:
                    new PositionSystemsForm(this.mainMenuForm) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    break;

                // The summary is rebuilt from the origin, the selection index and the position
                // system data this form holds.
                case WindowComeFrom.Summary:
                case WindowComeFrom.DiggingWarningSummary:
                    new SummaryForm(
                        this.mainMenuForm,
                        this.windowComeFrom,
                        this.iSummaryEnterSelectedIndex,
                        this.posStruct) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Removes the Pressed handlers before disposing anything. It then disposes the header
        /// picture box, both buttons and the list, and closes the form last. A newly created
        /// EventHandler still removes the earlier subscription, because delegates compare equal by
        /// target and method. The null checks cover controls that were never created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }

            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (this.listbox != null)
            {
                this.listbox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose; the base class handles
            // the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: DPI-based scaling from a 96-DPI design, a 638 by 455 client area, and
        /// scrolling turned on.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // auto scale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }
    }
}
