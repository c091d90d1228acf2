/*
 * Lists the stored XYZ shift names and lets the user make one current, edit it, delete it or
 * create a new one. The constructor builds the screen through AddControlsAndCreateObjects, which
 * fills a list with a leading None row followed by the sorted names and preselects the row
 * matching the stored current name. The Details, Delete and New handlers open their target screen
 * and then close this one through DisposeAndClose. Use writes the choice into the shared
 * position-system struct, persists it and shows a confirmation form, leaving this form open but
 * disabled. Back re-reads the stored current name, saves it and returns to a screen chosen by a
 * flag and the stored country.
 */
namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    using System;

    internal class XYZForm : GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Name read from storage as the current XYZ when the screen is built; it is only used to
        /// pick the row to preselect.
        /// </summary>
        private string sCurrent;
        private GraphicClasses.PictureBoxButton BackButton;
        private GraphicClasses.PictureBoxButton DeleteButton;
        private GraphicClasses.PictureBoxButton NewButton;
        private GraphicClasses.PictureBoxButton UseButton;
        private GraphicClasses.PictureBoxButton DetailsButton;
        private GraphicClasses.OneColumnListBox listBox;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent runs first so the form exists. mainMenuForm must be assigned before
        /// AddControlsAndCreateObjects, because every call in that method goes through it.
        /// </summary>
        internal XYZForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            base.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            base.mainMenuForm.gmc.drawStringMet.DrawFormTracking(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), base.Graphics_ZalriViaForm, base.mainMenuForm);
            this.BackButton = base.mainMenuForm.gmc.buttonMet.GetRegularBackButton(base.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.DeleteButton = base.mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(base.mainMenuForm, this);
            this.DeleteButton.Pressed += new EventHandler(this.DeleteButton_Pressed);
            this.NewButton = base.mainMenuForm.gmc.buttonMet.GetRegularNewButton(base.mainMenuForm, this);
            this.NewButton.Pressed += new EventHandler(this.NewButton_Pressed);
            this.UseButton = base.mainMenuForm.gmc.buttonMet.GetRegularUseButton(base.mainMenuForm, this);
            this.UseButton.Pressed += new EventHandler(this.UseButton_Pressed);
            this.DetailsButton = base.mainMenuForm.gmc.buttonMet.GetEditButton(base.mainMenuForm, this);
            this.DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
            this.listBox = new GraphicClasses.OneColumnListBox(this, base.mainMenuForm.allTextStrings.GPS_XYZShift, base.mainMenuForm.allTextStrings.Project_NoProjectFound, base.mainMenuForm);
            // With no stored names, no rows are added and the list is only drawn, so the None row
            // appears only when at least one name exists.
            string[] names = base.mainMenuForm.ex.GetAllXYZNames();
            int selectedCounter = 0;
            bool bSelectedFound = false;
            this.sCurrent = base.mainMenuForm.ex.ReadCurrentXYZ();
            if (names.Length > 0)
            {
                // The None row is added before the sorted names, so it always sits at index 0 and
                // sorting cannot move it. For example, names {"B","A"} give the rows None, A, B.
                // The selection handler relies on index 0 meaning None.
                this.listBox.AddItem(base.mainMenuForm.allTextStrings.Project_None);
                Array.Sort<string>(names);
                for (int i = 0; i < names.Length; i++)
                {
                    this.listBox.AddItem(names[i]);
                }
                // The loop does not stop at the first match, so if several rows equal the stored
                // name, the last one is selected.
                for (int j = 0; j < this.listBox.NumberOfItems; j++)
                {
                    if (this.listBox.ItemName(j) == this.sCurrent)
                    {
                        bSelectedFound = true;
                        selectedCounter = j;
                    }
                }
                // If no row text equals the stored name, the None row at index 0 is chosen
                // instead.
                if (bSelectedFound)
                {
                    this.listBox.SelectedIndex = selectedCounter;
                    this.listBox.ChosenItem = selectedCounter;
                }
                else
                {
                    this.listBox.ChosenItem = 0;
                    this.listBox.SelectedIndex = 0;
                }
                // Hooked only after the initial selection is set, so preselecting does not fire
                // the handler; it is run once here so the buttons match the initial selection.
                this.listBox.SelectedIndexChanged += new EventHandler(this.listBox_SelectedIndexChanged);
                this.listBox_SelectedIndexChanged(this.listBox, EventArgs.Empty);
            }
            else
            {
                this.listBox.DrawListBox();
            }
            // With an empty store only New and Back stay visible, because the other buttons all
            // need a selected name.
            if (names.Length < 1)
            {
                this.UseButton.Visible = false;
                this.DetailsButton.Visible = false;
                this.DeleteButton.Visible = false;
            }
        }

        /// <summary>
        /// Index 0 is the None row, which has no stored XYZ behind it, so Details and Delete are
        /// hidden there. Use stays visible so that None can still be made current.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listBox.SelectedIndex == 0)
            {
                this.DetailsButton.Visible = false;
                this.DeleteButton.Visible = false;
            }
            else
            {
                this.DetailsButton.Visible = true;
                this.DeleteButton.Visible = true;
            }
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Passes the selected row's text as the name to open, then closes this screen.
            new EnterXYZForm(base.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex)) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // Disabled so this screen takes no further input while the confirmation form is shown;
            // that form receives this instance.
            base.Enabled = false;
            this.listBox.ChosenItem = this.listBox.SelectedIndex;
            // The row text is compared with the None label rather than checking index 0. On a
            // match the literal "sNone" is stored instead of the displayed label.
            if (base.mainMenuForm.allTextStrings.Project_None == this.listBox.ItemName(this.listBox.SelectedIndex))
            {
                base.mainMenuForm.gpsInformation.positionSystemStruct.sXYZ = "sNone";
            }
            else
            {
                base.mainMenuForm.gpsInformation.positionSystemStruct.sXYZ = this.listBox.ItemName(this.listBox.SelectedIndex);
            }
            // StoreCurrentXYZ receives the struct by ref, and the struct is saved only afterwards,
            // so any change it makes is included in what CreateNewPositionSystemOrStoreExisting
            // persists.
            base.mainMenuForm.ex.StoreCurrentXYZ(base.mainMenuForm.gpsInformation.positionSystemStruct.sXYZ, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm);
            base.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, false);
            new TellThingsHaveBeenChosenForm(this, base.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), base.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            // Delete is hidden while the None row is selected, so the name passed here is a stored
            // XYZ name.
            new ZalriVia_GPS_Digging.Projects.XYZ.DeleteXYZYesNoForm(base.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex)) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            new XYZNameForm(base.mainMenuForm) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Resets the struct's XYZ to the stored current value, so a row that was selected but
            // never confirmed with Use does not carry over, then saves the struct.
            base.mainMenuForm.gpsInformation.positionSystemStruct.sXYZ = base.mainMenuForm.ex.ReadCurrentXYZ();
            base.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, false);
            // The return target is the measure settings screen when that flag is set; otherwise a
            // localisation screen is chosen by the stored country.
            if (base.mainMenuForm.bFromMeasureSettings)
            {
                // Transformation values are recalculated before the measure settings screen opens,
                // because the current XYZ may have changed.
                base.mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
                new ZalriVia_GPS_Digging.PreferencesWindow.MeasureSettingsForm(base.mainMenuForm) { Visible = true }.Activate();
            }
            else if (base.mainMenuForm.ex.ReadCountry() == AvailableCountrys.Belgium)
            {
                BelgiumLocalisationForm form = new BelgiumLocalisationForm(base.mainMenuForm, 0);
                try
                {
                    form.Visible = true;
                    form.Activate();
                }
                catch
                {
                }
            }
            else if (base.mainMenuForm.ex.ReadCountry() == AvailableCountrys.UK)
            {
                UKLocalisationForm form2 = new UKLocalisationForm(base.mainMenuForm, 0);
                try
                {
                    form2.Visible = true;
                    form2.Activate();
                }
                catch
                {
                }
            }
            else
            {
                LocalisationForm form3 = new LocalisationForm(base.mainMenuForm, 4);
                try
                {
                    form3.Visible = true;
                    form3.Activate();
                }
                catch
                {
                }
            }
            this.DisposeAndClose();
        }

        /// <summary>
        /// Button handlers are detached before the controls are disposed, then the form itself is
        /// closed and disposed.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.DeleteButton != null)
            {
                this.DeleteButton.Pressed -= new EventHandler(this.DeleteButton_Pressed);
            }
            if (this.NewButton != null)
            {
                this.NewButton.Pressed -= new EventHandler(this.NewButton_Pressed);
            }
            if (this.UseButton != null)
            {
                this.UseButton.Pressed -= new EventHandler(this.UseButton_Pressed);
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.DeleteButton != null)
            {
                this.DeleteButton.Dispose();
            }
            if (this.NewButton != null)
            {
                this.NewButton.Dispose();
            }
            if (this.UseButton != null)
            {
                this.UseButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Designer-pattern disposal: the components container is released only on an explicit
        /// dispose, then the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "XYZForm";
            this.Text = "XYZForm";
            base.ResumeLayout(false);
        }
    }
}
