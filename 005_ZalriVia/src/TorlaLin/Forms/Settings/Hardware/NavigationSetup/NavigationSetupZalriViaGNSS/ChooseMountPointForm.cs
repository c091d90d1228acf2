/*
 * Lets the user pick an NTRIP caster for a cellular correction setup. The list joins the country's
 * predefined mount points with casters the user has stored. The constructor stores its arguments
 * and builds the screen. The count of predefined entries is kept, so every row at or above it is
 * known to be a user entry, and only those rows show the Delete and Details buttons. Next copies
 * the chosen caster's address, port and name into the cellular settings and hands them to a form
 * picked by wizard mode and GNSS brand. Each navigation opens the next form first and then
 * disposes and closes this one.
 */
using ZalriVia;
using ZalriVia.Enums;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using TorlaLin.Structs;
using TorlaLin.Text;
using System;
using System.ComponentModel;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS
{
    public class ChooseMountPointForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        private PictureBoxButton NextButton;

        private PictureBoxButton NewButton;

        private PictureBoxButton DeleteButton;

        private PictureBoxButton DetailsButton;

        private OneColumnListBox listBox;

        /// <summary>
        /// Navigation setup name. It is used to read and write this setup's current caster and is
        /// passed to every form opened from here.
        /// </summary>
        private string sName;

        /// <summary>
        /// True when the screen is part of the setup wizard. It switches the Next/Back buttons, the
        /// initial selection and where each button leads.
        /// </summary>
        private bool bWizard;

        /// <summary>
        /// Passed on to the next forms unchanged, except that Back in wizard mode lowers it by one
        /// first.
        /// </summary>
        private int iSummaryEnterSelectedIndex;

        /// <summary>
        /// Cellular settings carried between forms. Next fills in address, port and caster name
        /// from the chosen row.
        /// </summary>
        private CellularSettingsStruct cellSettings;

        private bool bFromDiggingWarningsForm;

        /// <summary>
        /// Number of entries that came from the country list. Rows with an index below it are
        /// predefined; rows at or above it are user casters that can be deleted or viewed.
        /// </summary>
        private int iNumberOfPredefined;

        /// <summary>
        /// Predefined entries followed by user casters, in the same order as the list rows, so a
        /// row index selects its caster directly. Delete removes the entry from both to keep them
        /// aligned.
        /// </summary>
        private NTRIPCasterStruct[] sAvailableMountPoints;

        private IContainer components;

        public ChooseMountPointForm(MainMenuForm mainMenuFormIncoming, string sNameIncoming, int iSummaryEnterSelectedIndexIncoming, bool bWizardIncoming, CellularSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sName = sNameIncoming;
            this.bWizard = bWizardIncoming;
            this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            this.cellSettings = baszenlaLorSettingsIncoming;
            this.bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
            // Runs last because it reads mainMenuForm, sName and bWizard, which must already be
            // set.
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Cellular_Caster, this.mainMenuForm.allTextStrings.Cellular_Caster, this.mainMenuForm);
            this.sAvailableMountPoints = UsefulGPSMethods.GetMountPointsFromCountry(this.mainMenuForm.ex.ReadCountry());
            // The length is taken before the user casters are appended. For example, 3 country
            // entries plus 2 stored casters give 5 rows, and rows 3 and 4 count as user entries.
            this.iNumberOfPredefined = this.sAvailableMountPoints.Length;
            this.sAvailableMountPoints = UsefulArrayMethods.ExpandArray(this.sAvailableMountPoints, this.mainMenuForm.ex.ReadCasters());
            bool flag;
            for (int i = 0; i < this.sAvailableMountPoints.Length; i++)
            {
                this.listBox.AddItem(this.sAvailableMountPoints[i].sName);
            }
            flag = false;
            if (this.sAvailableMountPoints.Length != 0)
            {
                if (this.bWizard)
                {
                    this.listBox.SelectedIndex = 0;
                }
                else
                {
                    // Outside the wizard, the row whose name equals this setup's current caster is
                    // preselected and marked as chosen. The loop does not stop at a match, so if
                    // two rows share the name the later one wins.
                    for (int j = 0; j < this.sAvailableMountPoints.Length; j++)
                    {
                        if (this.sAvailableMountPoints[j].sName == this.mainMenuForm.ex.ReadCurrentCaster(this.sName))
                        {
                            flag = true;
                            this.listBox.SelectedIndex = j;
                            this.listBox.ChosenItem = j;
                        }
                    }
                    // No row matched the stored caster name, so the first row is selected instead.
                    if (!flag)
                    {
                        this.listBox.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                // With no entries no index is selected, and the list is drawn directly.
                this.listBox.DrawListBox();
            }
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            // Wizard mode gets wizard Next/Back buttons; otherwise Next is a Save button. Either
            // way Next runs NextButton_Pressed.
            if (this.bWizard)
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            }
            else
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            }
            this.DeleteButton = this.mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(this.mainMenuForm, this);
            this.DeleteButton.Pressed += new EventHandler(this.DeleteButton_Pressed);
            this.NewButton = this.mainMenuForm.gmc.buttonMet.GetRegularNewButton(this.mainMenuForm, this);
            this.NewButton.Pressed += new EventHandler(this.NewButton_Pressed);
            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(this.mainMenuForm, this, 2);
            this.DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
            // The selection handler is attached after the initial selection above, so the button
            // state for that selection comes from the explicit call that follows.
            this.listBox.SelectedIndexChanged += new EventHandler(this.listBox_SelectedIndexChanged);
            this.CheckDeleteButton();
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Opens ViewMountPointForm with the selected caster. The last argument is true when
            // the row is a user entry. Details is only visible for such rows, so it is true
            // whenever the button can be pressed.
            new ViewMountPointForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, CorrectionSignalSource.CPOS, this.bWizard, this.cellSettings, this.bFromDiggingWarningsForm, sAvailableMountPoints[listBox.SelectedIndex], listBox.SelectedIndex >= iNumberOfPredefined){Visible = true}.Activate();
            this.DisposeAndClose();
        }

        private void CheckDeleteButton()
        {
            // Delete and Details are shown together only for user entries. With 3 predefined
            // entries, index 3 shows them and index 2 hides them.
            if (this.listBox.SelectedIndex >= this.iNumberOfPredefined)
            {
                this.DeleteButton.Visible = true;
                this.DetailsButton.Visible = true;
                return;
            }
            this.DeleteButton.Visible = false;
            this.DetailsButton.Visible = false;
        }

        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled while the caster is deleted and the list rebuilt, and enabled
            // again at the end.
            this.Enabled = false;
            // Deletes the stored caster first; the in-memory array entry and the list row are then
            // removed to match.
            this.mainMenuForm.ex.DeleteCaster(this.sAvailableMountPoints[this.listBox.SelectedIndex], this.mainMenuForm);
            System.Collections.Generic.List<NTRIPCasterStruct> remainingMountPoints = new System.Collections.Generic.List<NTRIPCasterStruct>(this.sAvailableMountPoints);
            // Uses the selected index before RemoveItemSelected removes that row, so the array
            // entry and the list row removed are the same.
            remainingMountPoints.RemoveAt(this.listBox.SelectedIndex);
            this.sAvailableMountPoints = remainingMountPoints.ToArray();
            this.listBox.RemoveItemSelected();
            // Refreshes button visibility for whichever row is selected after the removal.
            this.CheckDeleteButton();
            this.Enabled = true;
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckDeleteButton();
        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            // Starts an empty caster entry with CorrectionSignalSource.Base, index 0 and false as
            // its last argument, then closes this form.
            new NewMountPointForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, CorrectionSignalSource.Base, this.bWizard, this.cellSettings, this.bFromDiggingWarningsForm, 0, default(NTRIPCasterStruct), false){Visible = true}.Activate();
            this.DisposeAndClose();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // With no rows there is nothing to pick, so an error form is shown and this form stays
            // open.
            if (this.listBox.NumberOfItems > 0)
            {
                if (this.bWizard)
                {
                    // The port number is stored as its string form; for example, 2101 becomes
                    // "2101".
                    this.cellSettings.IpAdress = this.sAvailableMountPoints[this.listBox.SelectedIndex].sIpOrWebAddress;
                    this.cellSettings.Port = this.sAvailableMountPoints[this.listBox.SelectedIndex].portNumber.ToString();
                    this.cellSettings.CasterName = this.sAvailableMountPoints[this.listBox.SelectedIndex].sName;
                    // ZalriVia GNSS receivers continue to the mount point list; other brands go to
                    // the generic cell settings form.
                    if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
                    {
                        new MountpointListZalriViaGNSSForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, this.bWizard, this.cellSettings, this.bFromDiggingWarningsForm){Visible = true}.Activate();
                    }
                    else
                    {
                        new SetCellSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, this.bWizard, CorrectionSignalSource.CPOS, this.cellSettings, this.bFromDiggingWarningsForm){Visible = true}.Activate();
                    }
                }
                else
                {
                    // Outside the wizard the chosen caster is saved at once as this setup's
                    // current caster. The saved value is the text of the selected row, which is
                    // the caster's name.
                    this.mainMenuForm.ex.WriteCurrentCaster(this.sName, this.listBox.ItemName(this.listBox.SelectedIndex));
                    this.cellSettings.CasterName = this.sAvailableMountPoints[this.listBox.SelectedIndex].sName;
                    this.cellSettings.IpAdress = this.sAvailableMountPoints[this.listBox.SelectedIndex].sIpOrWebAddress;
                    this.cellSettings.Port = this.sAvailableMountPoints[this.listBox.SelectedIndex].portNumber.ToString();
                    if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
                    {
                        // Returns to the cellular settings form that matches the GNSS brand, now
                        // carrying the chosen caster.
                        new ZalriViaGNSSCellularSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, CorrectionSignalSource.CPOS, this.bWizard, this.cellSettings, this.bFromDiggingWarningsForm){Visible = true}.Activate();
                    }
                    else
                    {
                        new CellularSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, CorrectionSignalSource.CPOS, this.bWizard, this.cellSettings, this.bFromDiggingWarningsForm){Visible = true}.Activate();
                    }
                }
                this.DisposeAndClose();
                return;
            }
            new GeneralErrorForm(this, ErrorState.SetupNew){Visible = true}.Activate();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (this.bWizard)
            {
                // The index is lowered before being passed back, so the previous wizard form gets
                // one less than this form got; for example, 4 becomes 3.
                this.iSummaryEnterSelectedIndex--;
                if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
                {
                    SetCellZalriViaGNSSSettingsForm setCellSettingsForm = new SetCellZalriViaGNSSSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, this.bWizard, CorrectionSignalSource.CPOS, this.cellSettings, this.bFromDiggingWarningsForm, this, false);
                    // Errors while showing the ZalriVia GNSS settings form are written to the
                    // console and do not stop this form from closing.
                    try
                    {
                        setCellSettingsForm.Visible = true;
                        setCellSettingsForm.Activate();
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine(exception);
                    }
                }
                else
                {
                    new SetCellSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, this.bWizard, CorrectionSignalSource.CPOS, this.cellSettings, this.bFromDiggingWarningsForm){Visible = true}.Activate();
                }
                this.DisposeAndClose();
            }
            else if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                // Outside the wizard, Back returns to the cellular settings form for the brand
                // without changing the current caster.
                new ZalriViaGNSSCellularSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, CorrectionSignalSource.CPOS, this.bWizard, this.cellSettings, this.bFromDiggingWarningsForm){Visible = true}.Activate();
            }
            else
            {
                new CellularSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, CorrectionSignalSource.CPOS, this.bWizard, this.cellSettings, this.bFromDiggingWarningsForm){Visible = true}.Activate();
            }
            this.DisposeAndClose();
        }

        /// <summary>
        /// Unsubscribes each button handler and then disposes the picture box, buttons and list
        /// box, each only if it is not null. Finally it closes and disposes the form itself.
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
            if (this.NewButton != null)
            {
                this.NewButton.Pressed -= new EventHandler(this.NewButton_Pressed);
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);
            }
            if (this.DeleteButton != null)
            {
                this.DeleteButton.Pressed -= new EventHandler(this.DeleteButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NewButton != null)
            {
                this.NewButton.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.DeleteButton != null)
            {
                this.DeleteButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Disposes designer components when disposing is true, then hands off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 638 by 455 client area with DPI scaling and scrolling enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
    }
}
