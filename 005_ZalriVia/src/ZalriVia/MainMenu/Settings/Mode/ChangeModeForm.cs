/*
 * Shows a two-column list of machine modes with each mode's license status, lets the user pick
 * one, and stores it as the current machine's mode. The constructor builds the form through
 * AddControlsAndCreateObjects, which adds the buttons, draws the current-mode text and fills the
 * list; modeArray is filled in step with the list rows, so a row index is also an index into
 * modeArray. Pressing Use checks the coordinator, the license and ModeIsEnabled, then calls
 * StoreMode. It then releases or creates the GPS objects on the main menu, re-reads the stored
 * mode and opens a confirmation form. Back returns to the main menu without storing anything.
 */
using ZalriVia.GraphicClasses;
using ZalriVia.License;
using ZalriVia.Sensor.SerialPortIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.Mode
{
    /// <summary>
    /// Mode picker built on ZalriViaForm; it overrides DisposeAndClose,
    /// AddControlsAndCreateObjects, StoreMode and UpdateListBox and reaches all shared machine,
    /// license and port state through the inherited mainMenuForm.
    /// </summary>
    internal class ChangeModeForm : ZalriViaForm
    {
        private IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton UseButton;
        /// <summary>
        /// Rebuilt from scratch by every ListBoxSettings call; row i always shows the mode held in
        /// modeArray[i], and its second column holds that mode's license status.
        /// </summary>
        private TwoColumnListBox ModeListBox;
        /// <summary>
        /// Row to select after the list is filled when the form was not opened from the settings
        /// form; it is used as a row index into the list built in ListBoxSettings.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Parallel to the rows of ModeListBox, so ModeListBox.SelectedIndex can be used directly
        /// as an index here; cleared at the start of ListBoxSettings so the two never drift apart.
        /// </summary>
        private List<GPS_Or_RegularMode> modeArray = new List<GPS_Or_RegularMode>();
        /// <summary>
        /// Picks the starting selection in ListBoxSettings: true selects the row of the machine's
        /// stored mode, false selects iFirstSelectedIndexDiggSett.
        /// </summary>
        private bool bFromSettingsForm;
        /// <summary>
        /// Filled through the out parameter of CoordinatorConnected each time this form asks the
        /// serial port supervisor for the coordinator.
        /// </summary>
        private bool bWaitFor_CoordinatorNowConnectedEvent;

        /// <summary>
        /// Standard WinForms dispose pattern: the container is released only on the managed path,
        /// when disposing is true, and the base form always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only sets form-level properties: DPI scaling from a 96 dpi base and a 638 x 455 client
        /// area; the controls are created at run time in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "ChangeModeForm";
            this.Text = "ChangeModeForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Order matters: mainMenuForm must be set before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, which both use it, and the two selection fields must be set
        /// before AddControlsAndCreateObjects because ListBoxSettings reads them.
        /// </summary>
        internal ChangeModeForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming, bool bFromSettingsFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.bFromSettingsForm = bFromSettingsFormIncoming;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the two buttons, the list box and the inherited picture box, detaches the
        /// Pressed handlers added in ButtonSettings, and finally hands the form itself to
        /// UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
                this.BackButton.Dispose();
            if (this.UseButton != null)
                this.UseButton.Dispose();
            if (this.ModeListBox != null)
                this.ModeListBox.Dispose();
            if (this.PictureBox_ZalriViaForm != null)
                this.PictureBox_ZalriViaForm.Dispose();            
            if (this.UseButton != null)
                this.UseButton.Pressed -= new EventHandler(this.UseButton_Pressed);
            if (this.BackButton != null)
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            if (BackButton != null)
                BackButton.Dispose();
            if (UseButton != null)
                UseButton.Dispose();
            if (ModeListBox != null)
                ModeListBox.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            // Runs last, after the child controls, so the form is closed only once its own
            // controls have been released.
            UseFulDisposeMethods.CloseAndDispose(this);

        }

        /// <summary>
        /// Creates everything the form shows, in order: coordinator event hook, buttons,
        /// current-mode text, mode list. On OutOfMemoryException it reports the memory in use in
        /// two message boxes, forces a collection and then runs itself again.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                this.mainMenuForm.serialPortSupervisor.CoordinatorNowConnected += new SerialPortSupervisor.CoordinatorNowConnectedEventHandler(this.serialPortSupervisor_CoordinatorNowConnected);
                this.ButtonSettings();
                this.LabelSettings();
                this.ListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // Collect followed by WaitForPendingFinalizers lets objects with finalizers give
                // back their memory before the retry below.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                // The retry runs the whole try block again from its first line.
                this.AddControlsAndCreateObjects();
            }
        }

        private void serialPortSupervisor_CoordinatorNowConnected(object sender, string sSN_CoordinatorDecimalStyle)
        {
            
        }

        /// <summary>
        /// Draws the machine's current mode as text straight onto the form's graphics at the form's
        /// location plus the configured side and top offsets, with a font scaled to the screen;
        /// within this form it is only called while the form is being built.
        /// </summary>
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), (Brush)new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        /// <summary>
        /// Both buttons come from the shared button helper with this form as owner; the Pressed
        /// handlers attached here are the ones DisposeAndClose detaches.
        /// </summary>
        private void ButtonSettings()
        {
            this.UseButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, (ZalriViaForm)this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);            
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, (ZalriViaForm)this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// Chooses the machine family from the mode, reads the last current machine of that family
        /// and makes it current with the new mode; then writes the mode for the now-current machine
        /// name and mirrors it into mainMenuForm. Example: Demo_GPS_WheelLoader uses
        /// ReadLastWheelLoaderCurrent. A mode with no case leaves the current machine as it was,
        /// and only the write below runs.
        /// </summary>
        internal override void StoreMode(GPS_Or_RegularMode gpsOrRegModeIncoming)
        {
            switch (gpsOrRegModeIncoming)
            {
                case GPS_Or_RegularMode.OneDTwoD_BackHoe:
                    this.mainMenuForm.ex.StoreCurrentExcavator(this.mainMenuForm.ex.ReadLastBackHoeCurrent(), gpsOrRegModeIncoming);
                    break;
                case GPS_Or_RegularMode.OneDTwo_Excavator:
                // Zaltetro, Belrobex and the demo GPS excavator share the excavator family with
                // the plain excavator modes.
                case GPS_Or_RegularMode.Zaltetro_GPS_Excavator:
                case GPS_Or_RegularMode.ZalriVia_GPS_Excavator:
                case GPS_Or_RegularMode.Belrobex_Excavator:
                case GPS_Or_RegularMode.Demo_GPS_Excavator:
                    this.mainMenuForm.ex.StoreCurrentExcavator(this.mainMenuForm.ex.ReadLastExcavatorCurrent(), gpsOrRegModeIncoming);
                    break;
                case GPS_Or_RegularMode.Wheelloader_GPS:
                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                    this.mainMenuForm.ex.StoreCurrentExcavator(this.mainMenuForm.ex.ReadLastWheelLoaderCurrent(), gpsOrRegModeIncoming);
                    break;
                case GPS_Or_RegularMode.Dredger_GPS:
                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                    this.mainMenuForm.ex.StoreCurrentExcavator(this.mainMenuForm.ex.ReadLastDredgerCurrent(), gpsOrRegModeIncoming);
                    break;
                case GPS_Or_RegularMode.HarvesterGPS:
                case GPS_Or_RegularMode.HarvesterGPSDemo:
                    this.mainMenuForm.ex.StoreCurrentExcavator(this.mainMenuForm.ex.ReadLastHarvesterCurrent(), gpsOrRegModeIncoming);
                    break;
                case GPS_Or_RegularMode.Demo_Doser_GPS:
                case GPS_Or_RegularMode.Doser_GPS:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                    this.mainMenuForm.ex.StoreCurrentExcavator(this.mainMenuForm.ex.ReadLastDoserCurrent(), gpsOrRegModeIncoming);
                    break;
                // The four back-tool doser variants, demo included, are stored against the last
                // drain plow rather than the last doser.
                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    this.mainMenuForm.ex.StoreCurrentExcavator(this.mainMenuForm.ex.ReadLastDrainPlowCurrent(), gpsOrRegModeIncoming);
                    break;
            }
            // The mode is passed by ref, so the value copied into gpsOrRegularModeEnum on the next
            // line is whatever WriteMode leaves in the variable.
            this.mainMenuForm.ex.WriteMode(this.mainMenuForm.ex.GetCurrentExcavatorName, ref gpsOrRegModeIncoming);
            this.mainMenuForm.gpsOrRegularModeEnum = gpsOrRegModeIncoming;
        }

        /// <summary>
        /// Only the Zaltetro mode has a settings form of its own. The new form gets the selected
        /// index so it can come back to the same row, and this form is closed.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The selected row index is used directly on modeArray, which holds because both are
            // filled together in ListBoxSettings.
            if (this.modeArray[this.ModeListBox.SelectedIndex] == GPS_Or_RegularMode.Zaltetro_GPS_Excavator)
            {
                ZaltetroSettingsForm zaltetroSettingsForm = new ZaltetroSettingsForm(this.mainMenuForm, 0, this.ModeListBox.SelectedIndex);
                zaltetroSettingsForm.Visible = true;
                zaltetroSettingsForm.Activate();
                this.DisposeAndClose();
            }
        }

        /// <summary>
        /// Runs the whole mode change. The gates are checked in order: coordinator or GNSS or
        /// demo/2D, then the license, then ModeIsEnabled. On success it stores the mode, sets up or
        /// tears down the GPS objects, re-reads the stored mode, opens a confirmation form and
        /// refreshes the main menu. Every failing gate opens a different form instead.
        /// </summary>
        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form blocks further input while the choice is handled; no path in this
            // method enables it again, and each follow-up form is given this form as an argument.
            this.Enabled = false;
            bool bFindLicenseCodeInTextFile = false;
            string coordinatorSerialNumber = "";
            // Besides the flag tested below, this fills coordinatorSerialNumber, which the license
            // check then uses.
            bFindLicenseCodeInTextFile = this.mainMenuForm.serialPortSupervisor.CoordinatorConnected(out coordinatorSerialNumber, out bWaitFor_CoordinatorNowConnectedEvent);

            // Continues when the coordinator call returned true, a ZalriVia GNSS unit is attached,
            // or the selected row is a demo or 2D mode; otherwise this form is hidden and an
            // InsertCoordinator error form is shown.
            if (bFindLicenseCodeInTextFile || UsefulBoolMethods.IsZalriViaGNSSAttached(this.mainMenuForm)
         || UsefulBoolMethods.IsDemoOr2D(this.modeArray[this.ModeListBox.SelectedIndex]))
            {
                GPS_Or_RegularMode regularModeChosenFromListBox = GPS_Or_RegularMode.OneDTwo_Excavator;
                regularModeChosenFromListBox = this.modeArray[this.ModeListBox.SelectedIndex];
                // Checks the stored license codes against the coordinator serial and the chosen
                // mode; a mismatch leads to the serial entry form further below, with this form
                // hidden.
                if (LicenseCodeCalculations.bAccessCodeMatches(this.mainMenuForm.ex.ReadLicenseCode(), coordinatorSerialNumber, regularModeChosenFromListBox, this.mainMenuForm))
                {
                    this.Enabled = false;
                    // Gate on the row index, not the mode. Example: with the GPS and Zaltetro
                    // setting off, row 0 (OneDTwo_Excavator) passes and row 1
                    // (ZalriVia_GPS_Excavator) fails, which shows the Sensor_Disabled message.
                    bool bModeEnabled = this.ModeIsEnabled(this.ModeListBox.SelectedIndex);
                    if (bModeEnabled)
                    {
                        // Marks the selected row as the active one, the same property
                        // CheckRightBox sets from the stored mode.
                        this.ModeListBox.ChosenItem = this.ModeListBox.SelectedIndex;                        
                        ZalriViaForm mainForm = (ZalriViaForm)this.mainMenuForm;
                        // The four modes in the first group drop the GPS objects: the GPS serial
                        // ports are released and gpsInformation is set to null before storing.
                        // Every other mode is stored first and then gets its project settings and
                        // GPS information created when they are missing.
                        switch (regularModeChosenFromListBox)
                        {
                            case GPS_Or_RegularMode.OneDTwo_Excavator:
                            case GPS_Or_RegularMode.Zaltetro_GPS_Excavator:
                            case GPS_Or_RegularMode.Belrobex_Excavator:
                            case GPS_Or_RegularMode.OneDTwoD_BackHoe:
                                if (this.mainMenuForm.gpsInformation != null)
                                {
                                    this.mainMenuForm.gpsInformation.ReleaseSerialPorts();
                                    this.mainMenuForm.gpsInformation = (GpsInformation)null;                                    
                                }
                                if (this.mainMenuForm.zalriViaProjectSettingsIO != null)
                                    this.mainMenuForm.SetGPSClassesToNull();
                                this.StoreMode(regularModeChosenFromListBox);
                                break;
                            default:
                                this.StoreMode(regularModeChosenFromListBox);
                                if (this.mainMenuForm.zalriViaProjectSettingsIO == null)
                                {
                                    // The next line reads zalriViaProjectSettingsIO right after
                                    // this call without a null test, so it relies on this call
                                    // creating it.
                                    this.mainMenuForm.InitialiseGPSSettingsIO();
                                    // Because && binds tighter than ||, this reads as
                                    // (NumberOfProjects > 0 and the digging mode is LandXML
                                    // triangles) or the digging mode is LandXML string lines, so
                                    // the string-line test runs whatever the project count.
                                    if (this.mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects > 0 && this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) == DiggingModes_ZalriViaGPS.LandXML_Triangles || this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
                                    {
                                        // The map info form opens on top while this method keeps
                                        // running, so the confirmation form below still opens too.
                                        SetXMLMapInfoForm setXmlMapInfoForm = new SetXMLMapInfoForm(this.mainMenuForm, mainForm);
                                        setXmlMapInfoForm.Visible = true;
                                        setXmlMapInfoForm.Activate();
                                    }
                                }
                                // GPS information is created only when none exists and at least
                                // one position system name is stored for the machines.
                                if (this.mainMenuForm.gpsInformation == null && this.mainMenuForm.ex.GetAllPositionSystemNames().Length > 0)
                                {
                                    this.mainMenuForm.InitialiseGPSInformation();                                    
                                }
                                break;
                        }
                        // For each family, when at least one machine of that family exists, the
                        // mode is read back from storage for the current machine name and replaces
                        // the value StoreMode set. Example: Wheelloader_GPS with
                        // NumberOfWheelLoaders() returning 0 keeps Wheelloader_GPS.
                        switch (this.mainMenuForm.gpsOrRegularModeEnum)
                        {
                            case GPS_Or_RegularMode.Wheelloader_GPS:
                            case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                if (this.mainMenuForm.ex.NumberOfWheelLoaders() > 0)
                                {
                                    this.mainMenuForm.gpsOrRegularModeEnum = this.mainMenuForm.ex.Read_Mode(this.mainMenuForm.ex.GetCurrentExcavatorName);
                                    break;
                                }
                                break;
                            case GPS_Or_RegularMode.Dredger_GPS:
                            case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                if (this.mainMenuForm.ex.NumberOfDredgers() > 0)
                                {
                                    this.mainMenuForm.gpsOrRegularModeEnum = this.mainMenuForm.ex.Read_Mode(this.mainMenuForm.ex.GetCurrentExcavatorName);
                                    break;
                                }
                                break;
                            case GPS_Or_RegularMode.HarvesterGPS:
                            case GPS_Or_RegularMode.HarvesterGPSDemo:
                                if (this.mainMenuForm.ex.NumberOfHarvesters() > 0)
                                {
                                    this.mainMenuForm.gpsOrRegularModeEnum = this.mainMenuForm.ex.Read_Mode(this.mainMenuForm.ex.GetCurrentExcavatorName);
                                    break;
                                }
                                break;
                            case GPS_Or_RegularMode.Demo_Doser_GPS:
                            case GPS_Or_RegularMode.Doser_GPS:
                            case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                            case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                if (this.mainMenuForm.ex.NumberOfDosers() > 0)
                                {
                                    this.mainMenuForm.gpsOrRegularModeEnum = this.mainMenuForm.ex.Read_Mode(this.mainMenuForm.ex.GetCurrentExcavatorName);
                                    break;
                                }
                                break;
                            case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                            case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                            case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                            case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                if (this.mainMenuForm.ex.NumberOfDrainPlows() > 0)
                                {
                                    this.mainMenuForm.gpsOrRegularModeEnum = this.mainMenuForm.ex.Read_Mode(this.mainMenuForm.ex.GetCurrentExcavatorName);
                                    break;
                                }
                                break;
                            case GPS_Or_RegularMode.OneDTwoD_BackHoe:
                                if (this.mainMenuForm.ex.NumberOfBackhoes() > 0)
                                {
                                    this.mainMenuForm.gpsOrRegularModeEnum = this.mainMenuForm.ex.Read_Mode(this.mainMenuForm.ex.GetCurrentExcavatorName);
                                    break;
                                }
                                break;
                            default:
                                if (this.mainMenuForm.ex.NumberOfExcavators() > 0)
                                {
                                    this.mainMenuForm.gpsOrRegularModeEnum = this.mainMenuForm.ex.Read_Mode(this.mainMenuForm.ex.GetCurrentExcavatorName);
                                    break;
                                }
                                break;
                        }
                        // Switches on the re-read mode, which can differ from the row the user
                        // chose; a value outside these cases opens no confirmation but still
                        // reaches the main menu refresh below.
                        switch (this.mainMenuForm.gpsOrRegularModeEnum)
                        {
                            case GPS_Or_RegularMode.Zaltetro_GPS_Excavator:
                                // The confirmation shows the chosen row's text with the
                                // Navigation_Choose caption and gets this form and the main menu
                                // as its owners.
                                new TellThingsHaveBeenChosenForm((ZalriViaForm)this, mainForm, this.mainMenuForm, this.ModeListBox.ItemName(this.ModeListBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
                                { Visible = true }.Activate();
                                break;
                            case GPS_Or_RegularMode.OneDTwo_Excavator:
                            case GPS_Or_RegularMode.Belrobex_Excavator:
                            case GPS_Or_RegularMode.OneDTwoD_BackHoe:
                                new TellThingsHaveBeenChosenForm((ZalriViaForm)this, mainForm, this.mainMenuForm, this.ModeListBox.ItemName(this.ModeListBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
                                { Visible = true }.Activate();
                                break;
                            case GPS_Or_RegularMode.ZalriVia_GPS_Excavator:
                            case GPS_Or_RegularMode.Demo_GPS_Excavator:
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
                                // Reads zalriViaProjectSettingsIO directly. For GPS modes it was
                                // created in the default branch above when it was missing.
                                if (this.mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects > 0 && this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) == DiggingModes_ZalriViaGPS.LandXML_Triangles || this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
                                {                                    
                                    new TellThingsHaveBeenChosenForm((ZalriViaForm)this, mainForm, this.mainMenuForm, this.ModeListBox.ItemName(this.ModeListBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
                                    { Visible = true }.Activate();
                                    break;
                                }                                
                                TellThingsHaveBeenChosenForm thingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm((ZalriViaForm)this, mainForm, this.mainMenuForm, this.ModeListBox.ItemName(this.ModeListBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose);
                                thingsHaveBeenChosenForm.Visible = true;
                                thingsHaveBeenChosenForm.Activate();
                                break;                            
                        }
                        // The main menu buttons and layout are refreshed only on the enabled path,
                        // after the mode has been stored.
                        this.mainMenuForm.SetButtons();
                        this.mainMenuForm.Refresh_MainMenuForm_Layout();
                    }
                    else
                    {
                        // This overload takes only this form and the main menu as owners and shows
                        // the Sensor_Disabled text for the chosen row.
                        TellThingsHaveBeenChosenForm thingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm((ZalriViaForm)this, (ZalriViaForm)this.mainMenuForm, this.ModeListBox.ItemName(this.ModeListBox.SelectedIndex), this.mainMenuForm.allTextStrings.Sensor_Disabled);
                        thingsHaveBeenChosenForm.Visible = true;
                        thingsHaveBeenChosenForm.Activate();
                    }
                }
                else
                {
                    // The serial entry form gets the chosen mode and this form; this form is
                    // hidden, not closed, so it still exists when that form finishes.
                    EnterSerialForm enterSerialForm = new EnterSerialForm(this.mainMenuForm, regularModeChosenFromListBox, (ZalriViaForm)this);
                    enterSerialForm.Visible = true;
                    enterSerialForm.Activate();
                    this.Visible = false;
                }
            }
            else
            {
                this.Visible = false;
                GeneralErrorForm generalErrorForm = new GeneralErrorForm((ZalriViaForm)this, ErrorState.InsertCoordinator);
                generalErrorForm.Visible = true;
                generalErrorForm.Activate();
            }
        }

        /// <summary>
        /// Rebuilding re-reads the license codes and coordinator serial, so the status column
        /// reflects codes stored since the form opened; modeArray is cleared and a new list box is
        /// made each time.
        /// </summary>
        internal override void UpdateListBox()
        {
            this.ListBoxSettings();            
        }

        /// <summary>
        /// Leaves without storing anything: the main menu is shown, activated and enabled before
        /// this form releases its controls and closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.mainMenuForm.Visible = true;
            this.mainMenuForm.Activate();
            this.mainMenuForm.Enabled = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Fills the list and modeArray together, one row per call pair, so the call order fixes
        /// the row indexes: 0 OneDTwo_Excavator, 1 ZalriVia_GPS_Excavator, 8 OneDTwoD_BackHoe, 13
        /// Belrobex_Excavator, 14 HarvesterGPSDemo, 15 rows in all. Zaltetro_GPS_Excavator and the
        /// roof doser variants get no row.
        /// </summary>
        private void ListBoxSettings()
        {
            this.modeArray.Clear();
            // The header is the Navigation_Mode text and the second column header is left empty.
            this.ModeListBox = new TwoColumnListBox((ZalriViaForm)this, this.mainMenuForm.allTextStrings.Navigation_Mode, "", this.mainMenuForm);
            string[] sLicenseCodesIncomingList = this.mainMenuForm.ex.ReadLicenseCode();
            string coordinatorSerialNumber = "";
            // The coordinator serial is read once here and reused for the license status of every
            // row.
            this.mainMenuForm.serialPortSupervisor.CoordinatorConnected(out coordinatorSerialNumber, out bWaitFor_CoordinatorNowConnectedEvent);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.OneDTwo_Excavator);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.OneDTwo_Excavator);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.ZalriVia_GPS_Excavator);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.ZalriVia_GPS_Excavator);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.Wheelloader_GPS);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.Wheelloader_GPS);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.Doser_GPS);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.Doser_GPS);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.DoserWithAntennasOnBackTool);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.DoserWithAntennasOnBackTool);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.Demo_GPS_Excavator);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.Demo_GPS_Excavator);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.Demo_GPS_WheelLoader);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.Demo_GPS_WheelLoader);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.Demo_Doser_GPS);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.Demo_Doser_GPS);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.OneDTwoD_BackHoe);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.OneDTwoD_BackHoe);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.Dredger_GPS);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.Dredger_GPS);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.Demo_GPS_Dredger);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.Demo_GPS_Dredger);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.HarvesterGPS);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.HarvesterGPS);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.Belrobex_Excavator);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.Belrobex_Excavator);

            ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode.HarvesterGPSDemo);
            AddRightSecondColumn(sLicenseCodesIncomingList, coordinatorSerialNumber, GPS_Or_RegularMode.HarvesterGPSDemo);

            // CheckRightBox runs after all 15 rows exist, so every index it can set is a valid
            // row.
            this.ModeListBox.SelectedIndex = 0;
            this.CheckRightBox();
            if (this.bFromSettingsForm)
            {
                // Selects the row that CheckRightBox marked for the stored mode; if the stored
                // mode matched no row, ChosenItem keeps the value the new list box started with.
                this.ModeListBox.SelectedIndex = this.ModeListBox.ChosenItem;
            }
            else
            {
                this.ModeListBox.SelectedIndex = this.iFirstSelectedIndexDiggSett;
            }           
        }

        /// <summary>
        /// Adding to modeArray and to the list in the same call keeps row i and modeArray[i]
        /// aligned.
        /// </summary>
        private void ModeListBoxAddItemToListBoxAndModeArray(GPS_Or_RegularMode gPS_Or_RegularMode)
        {
            this.modeArray.Add(gPS_Or_RegularMode);
            this.ModeListBox.AddItem(this.mainMenuForm.gmc.getStringsMethods.GetModeText(gPS_Or_RegularMode, this.mainMenuForm));
        }

        /// <summary>
        /// Must follow the matching row's ModeListBoxAddItemToListBoxAndModeArray call so the
        /// second-column entry lands on that row: License_Valid when the codes match the serial and
        /// mode, "-" otherwise.
        /// </summary>
        private void AddRightSecondColumn(string[] sLicenseCodesIncoming, string sCoordinatorSerial, GPS_Or_RegularMode gpsOrRegModeIncoming)
        {
            if (LicenseCodeCalculations.bAccessCodeMatches(sLicenseCodesIncoming, sCoordinatorSerial, gpsOrRegModeIncoming, this.mainMenuForm))
            {
                this.ModeListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.License_Valid);                
            }
            else
            {
                this.ModeListBox.AddItemSecondColum("-");                                
            }
        }

        /// <summary>
        /// Marks the row of the mode stored for the current machine. The roof doser variants have
        /// no row of their own, so each is mapped to its listed counterpart. Example: a stored
        /// DoserWithAntennasOnRoofWithBackTool marks the DoserWithAntennasOnBackTool row, index 4.
        /// Each mode appears in at most one row, so at most one row matches.
        /// </summary>
        private void CheckRightBox()
        {
            for (int index = 0; index < this.modeArray.Count; ++index)
            {
                GPS_Or_RegularMode currentModeStoredInMachine = this.mainMenuForm.ex.Read_Mode(this.mainMenuForm.ex.GetCurrentExcavatorName);                                           
                if (currentModeStoredInMachine == this.modeArray[index])
                    this.ModeListBox.ChosenItem = index;
                else if (currentModeStoredInMachine == GPS_Or_RegularMode.DoserWithAntennasOnRoof 
                    && this.modeArray[index] == GPS_Or_RegularMode.Doser_GPS)  
                    this.ModeListBox.ChosenItem = index;
                else if (currentModeStoredInMachine == GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo 
                    && this.modeArray[index] == GPS_Or_RegularMode.Demo_Doser_GPS) 
                    this.ModeListBox.ChosenItem = index;
                else if (currentModeStoredInMachine == GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo 
                    && this.modeArray[index] == GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo) 
                    this.ModeListBox.ChosenItem = index;
                else if (currentModeStoredInMachine == GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool 
                    && this.modeArray[index] == GPS_Or_RegularMode.DoserWithAntennasOnBackTool) 
                    this.ModeListBox.ChosenItem = index;
            }                           
        }

        /// <summary>
        /// Row 0 is always allowed. Any other row is only allowed when the GPS and Zaltetro setting
        /// is active.
        /// </summary>
        private bool ModeIsEnabled(int iSelectedIndex)
        {
            // Example: with the setting off, index 0 returns true and index 8 (OneDTwoD_BackHoe)
            // returns false; with it on, every index returns true.
            if (mainMenuForm.SETTINGS_bGPSAndZaltetroActivated)
                return true;
            else
                if (iSelectedIndex == 0)
                    return true;
            return false;
        }
    }
}
