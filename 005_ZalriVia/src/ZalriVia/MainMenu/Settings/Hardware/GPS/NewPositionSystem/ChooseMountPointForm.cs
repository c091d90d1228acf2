/*
 * Lets the user pick an NTRIP caster, listed as a mount point, for the named cellular setup,
 * either as a wizard step or as a plain settings screen. The list holds the predefined casters for
 * the stored country followed by the user's stored casters. iNumberOfPredefined marks where the
 * stored entries start, and the view and delete buttons are shown only for those rows. Next copies
 * the chosen caster's address, port and name into cellSettings and opens a follow-up form that
 * depends on wizard mode and on whether the GNSS brand is ZalriVia_GNSS. Outside the wizard it
 * also stores the caster as current for sName.
 */
using System;
using ZalriVia.MainMenu.Survey;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    /// <summary>
    /// The user can choose the mountpoint for both base or for CPos.
    /// </summary>
    internal class ChooseMountPointForm : GraphicClasses.ZalriViaForm
    {
        private GraphicClasses.PictureBoxButton BackButton, NextButton, NewButton, DeleteButton, DetailsButton; 
        private GraphicClasses.OneColumnListBox listBox; 
        /// <summary>
        /// Name of the setup being edited; it is the key for ReadCurrentCaster and
        /// WriteCurrentCaster and is passed on to every form opened from here.
        /// </summary>
        private string sName;
        private bool bWizard;
        /// <summary>
        /// Passed on to the next form; the wizard Back path decrements it before opening the
        /// previous step.
        /// </summary>
        private int iSummaryEnterSelectedIndex;
        /// <summary>
        /// Cellular settings carried from form to form; Next fills in the caster address, port and
        /// name before handing them on.
        /// </summary>
        private CellularSettingsStruct cellSettings;
        private bool bFromDiggingWarningsForm;
        /// <summary>
        /// Number of predefined casters at the front of sAvailableMountPoints. For example, with 3
        /// predefined and 2 stored casters, rows 0 to 2 are predefined and rows 3 and 4 are stored
        /// ones.
        /// </summary>
        private int iNumberOfPredefined;
        /// <summary>
        /// Kept in the same order as the list rows, so listBox.SelectedIndex indexes it directly.
        /// </summary>
        private NTRIPCasterStruct[] sAvailableMountPoints;

        internal ChooseMountPointForm(MainMenuForm mainMenuFormIncoming, string sNameIncoming, int iSummaryEnterSelectedIndexIncoming, bool bWizardIncoming,
            CellularSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming)
        {
            InitializeComponent(); 
            mainMenuForm = mainMenuFormIncoming;
            sName = sNameIncoming;

            bWizard = bWizardIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            cellSettings = baszenlaLorSettingsIncoming;
            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming; 
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {     
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            listBox = new GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.Cellular_Caster,
                mainMenuForm.allTextStrings.Cellular_Caster, mainMenuForm);

            // The predefined count is taken before the stored casters are added, so it counts only
            // the country's predefined entries.
            sAvailableMountPoints = UsefulGPSMethods.GetMountPointsFromCountry(mainMenuForm.ex.ReadCountry()); 
            iNumberOfPredefined = sAvailableMountPoints.Length;

            // Combines the predefined casters with the stored ones from ReadCasters; the code then
            // treats rows at or above iNumberOfPredefined as stored casters.
            sAvailableMountPoints = UsefulArrayMethods.ExpandArray(sAvailableMountPoints, mainMenuForm.ex.ReadCasters());
            for (int i = 0; i < sAvailableMountPoints.Length; i++)
            {
                listBox.AddItem(sAvailableMountPoints[i].sName); 
            }

            bool bCellCasterFound = false;
            // With an empty list nothing is selected and the list is only drawn.
            if (sAvailableMountPoints.Length > 0)
            {
                if (bWizard)
                {
                    // In the wizard the first row is always preselected.
                    listBox.SelectedIndex = 0;
                }
                else
                {
                    // Outside the wizard, the row whose name equals the current caster for sName
                    // is selected and marked as chosen. The loop does not stop at a match, so with
                    // duplicate names the last one wins; with no match, row 0 is selected.
                    for (int j = 0; j < sAvailableMountPoints.Length; j++)
                    {
                        if (sAvailableMountPoints[j].sName == mainMenuForm.ex.ReadCurrentCaster(sName))
                        {
                            bCellCasterFound = true;
                            listBox.SelectedIndex = j;
                            listBox.ChosenItem = j;
                        }
                    }
                    if(!bCellCasterFound)
                    {
                        listBox.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                listBox.DrawListBox(); 
            }

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.
                GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // The wizard gets next/back buttons, the settings screen gets save/back; both pairs
            // are wired to the same handlers below.
            if (bWizard)
            { 
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }

            DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed); 
            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewButton.Pressed += new EventHandler(NewButton_Pressed);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this, 2); 
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed); 

            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);

            // Sets the initial visibility of the delete and view buttons after the selection
            // above.
            CheckDeleteButton(); 
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Opens the viewer for the selected caster; the last argument is true when the row is
            // a stored caster rather than a predefined one.
            ViewMountPointForm viewMountPointForm = new ViewMountPointForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, CPOS_OR_BASE.CPOS, bWizard,
                cellSettings, bFromDiggingWarningsForm, sAvailableMountPoints[listBox.SelectedIndex], listBox.SelectedIndex >= iNumberOfPredefined);

            viewMountPointForm.Visible = true;
            viewMountPointForm.Activate();
            DisposeAndClose();        
        }

        private void CheckDeleteButton()
        {
            // With 3 predefined casters, selecting row 4 shows the delete and view buttons and
            // selecting row 1 hides them.
            if(listBox.SelectedIndex >= iNumberOfPredefined)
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

        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false; 
            // Removes the selected caster from storage.
            mainMenuForm.ex.DeleteCaster(sAvailableMountPoints[listBox.SelectedIndex], mainMenuForm);
            // The entry is removed from sAvailableMountPoints as well, so row indices keep
            // matching the array.
            System.Collections.Generic.List<NTRIPCasterStruct> remainingMountPoints = new System.Collections.Generic.List<NTRIPCasterStruct>(sAvailableMountPoints);
            remainingMountPoints.RemoveAt(listBox.SelectedIndex);
            sAvailableMountPoints = remainingMountPoints.ToArray();
            // After the row is removed, CheckDeleteButton recomputes visibility for whichever row
            // the list now selects.
            listBox.RemoveItemSelected(); 
            CheckDeleteButton();
            Enabled = true; 
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckDeleteButton(); 
        }


        private void NewButton_Pressed(object sender, EventArgs e)
        {
            // Opens the form for a new mount point with an empty caster struct, index 0, false as
            // the last flag and CPOS_OR_BASE.Base, then closes this form.
            NewMountPointForm newMountPointForm = new NewMountPointForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, CPOS_OR_BASE.Base,
                bWizard, cellSettings, bFromDiggingWarningsForm, 0, new NTRIPCasterStruct(), false);
            newMountPointForm.Visible = true; 
            newMountPointForm.Activate();
            DisposeAndClose();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            // With no rows at all, an error asking for a new setup is shown and this form stays
            // open.
            if (listBox.NumberOfItems > 0) 
            { 
                if (bWizard)
                {
                    // Wizard path: the caster fields are copied into cellSettings, with the port
                    // stored as text. It then goes to the mount point list for ZalriVia_GNSS, or
                    // to SetCellSettingsForm for other brands.
                    cellSettings.IpAdress = sAvailableMountPoints[listBox.SelectedIndex].sIpOrWebAddress;
                    cellSettings.Port = sAvailableMountPoints[listBox.SelectedIndex].portNumber.ToString();
                    cellSettings.CasterName = sAvailableMountPoints[listBox.SelectedIndex].sName;
                    if (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand == GPSBrand.ZalriVia_GNSS)
                    {
                        MountpointListZalriViaGNSSForm mountpointListZalriViaGNSSForm = new MountpointListZalriViaGNSSForm(mainMenuForm, 
                            sName, iSummaryEnterSelectedIndex, bWizard, cellSettings, bFromDiggingWarningsForm);
                        mountpointListZalriViaGNSSForm.Visible = true;
                        mountpointListZalriViaGNSSForm.Activate();
                    }
                    else
                    {
                        SetCellSettingsForm setCellSettingsForm = new SetCellSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, CPOS_OR_BASE.CPOS,
                            cellSettings, bFromDiggingWarningsForm);
                        setCellSettingsForm.Visible = true;
                        setCellSettingsForm.Activate();
                    }
                }
                else
                {
                    // Settings path: the row text is saved as the current caster for sName, so the
                    // next time the form opens the name match preselects it. It then returns to
                    // the cellular settings form for the current brand.
                    mainMenuForm.ex.WriteCurrentCaster(sName, listBox.ItemName(listBox.SelectedIndex));
                    cellSettings.CasterName = sAvailableMountPoints[listBox.SelectedIndex].sName;
                    cellSettings.IpAdress = sAvailableMountPoints[listBox.SelectedIndex].sIpOrWebAddress;
                    cellSettings.Port = sAvailableMountPoints[listBox.SelectedIndex].portNumber.ToString();
                    if (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand == GPSBrand.ZalriVia_GNSS)
                    {
                        ZalriViaGNSSCellularSettingsForm zalriViaGNSSCellularSettingsForm = new ZalriViaGNSSCellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex,
                            CPOS_OR_BASE.CPOS, bWizard, cellSettings, bFromDiggingWarningsForm);
                        zalriViaGNSSCellularSettingsForm.Visible = true;
                        zalriViaGNSSCellularSettingsForm.Activate();
                    }
                    else
                    {
                        CellularSettingsForm cellularSettingsForm = new CellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex,
                            CPOS_OR_BASE.CPOS, bWizard, cellSettings, bFromDiggingWarningsForm);
                        cellularSettingsForm.Visible = true;
                        cellularSettingsForm.Activate();
                    }
                }

                // Runs for both the wizard path and the settings path, after the next form has
                // been shown.
                DisposeAndClose();
            }
            else
            {
                GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.SetupNew);
                generalErrorForm.Visible = true; 
                generalErrorForm.Activate(); 
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {     
            if (bWizard)
            {
                // The wizard steps back one summary position before opening the previous step's
                // form.
                iSummaryEnterSelectedIndex--;
                if (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand == GPSBrand.ZalriVia_GNSS)
                {
                    SetCellZalriViaGNSSSettingsForm setCellZalriViaGNSSSettingsForm = new SetCellZalriViaGNSSSettingsForm(mainMenuForm, sName,
                        iSummaryEnterSelectedIndex, bWizard, CPOS_OR_BASE.CPOS, cellSettings, bFromDiggingWarningsForm, this, false); 
                    // Showing the ZalriVia_GNSS settings form is wrapped so that any exception
                    // from Visible or Activate is ignored.
                    try
                    {
                        setCellZalriViaGNSSSettingsForm.Visible = true;
                        setCellZalriViaGNSSSettingsForm.Activate();
                    }
                    catch
                    { }
                }
                else
                {
                    SetCellSettingsForm setCellSettingsForm = new SetCellSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard,
                        CPOS_OR_BASE.CPOS, cellSettings, bFromDiggingWarningsForm);
                    setCellSettingsForm.Visible = true;
                    setCellSettingsForm.Activate();
                }
                DisposeAndClose();
            }
            else
            {
                // Outside the wizard, Back returns to the cellular settings form for the brand
                // without writing the selection.
                if (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand == GPSBrand.ZalriVia_GNSS)
                {
                    ZalriViaGNSSCellularSettingsForm zalriViaGNSSCellularSettingsForm = new ZalriViaGNSSCellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex,
                            CPOS_OR_BASE.CPOS, bWizard, cellSettings, bFromDiggingWarningsForm);
                    zalriViaGNSSCellularSettingsForm.Visible = true;
                    zalriViaGNSSCellularSettingsForm.Activate();
                }
                else
                {
                    CellularSettingsForm cellularSettingsForm = new CellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex,
                        CPOS_OR_BASE.CPOS, bWizard, cellSettings, bFromDiggingWarningsForm);
                    cellularSettingsForm.Visible = true;
                    cellularSettingsForm.Activate();
                }
            }
            DisposeAndClose();
        }      

        /// <summary>
        /// Removes every button handler before disposing the drawing surface, buttons and list,
        /// then closes the form; each step is skipped if its object was never created.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (NewButton != null)
            {
                NewButton.Pressed -= new EventHandler(NewButton_Pressed);
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); 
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
            if (NewButton != null)
            {
                NewButton.Dispose(); 
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose(); 
            }
            if (DeleteButton != null)
            {
                DeleteButton.Dispose(); 
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this); 
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            //
            // Form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
