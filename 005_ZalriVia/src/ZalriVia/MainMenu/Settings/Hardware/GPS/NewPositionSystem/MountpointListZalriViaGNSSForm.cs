/*
 * Shows a one-column list of mount point descriptions and stores the chosen mount point, its
 * description and, when available, its correction signal in the cellular settings that are passed
 * to the next form. When the configured brand is ZalriVia_GNSS, the list comes from the GNSS
 * controller; otherwise it is parsed from the stored mountpoint list string. The constructor
 * stores its arguments and then calls AddControlsAndCreateObjects, which fills the list,
 * preselects an entry and creates the buttons. The mount point and description arrays share
 * indexes with the list items, and the New button extends both of them. In wizard mode Next and
 * Back lead to wizard forms; otherwise both lead to the cellular settings form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
	internal class MountpointListZalriViaGNSSForm : ZalriViaForm
	{
		ZalriVia.GraphicClasses.PictureBoxButton BackButton;
		/// <summary>
		/// Built as a wizard Next button or as a Save button, depending on bWizard; both versions
		/// call NextButton_Pressed.
		/// </summary>
		ZalriVia.GraphicClasses.PictureBoxButton NextButton;
		ZalriVia.GraphicClasses.PictureBoxButton NewButton;

		string sName;
		/// <summary>
		/// Selects wizard behaviour: a per-country default preselection, wizard buttons, and wizard
		/// forms for Next and Back.
		/// </summary>
		bool bWizard;
		int iSummaryEnterSelectedIndex;
        bool bFromDiggingWarning;
        /// <summary>
        /// Settings being edited; Next writes the chosen mount point into it before handing it on,
        /// and Back hands it on without changes.
        /// </summary>
        CellularSettingsStruct cellSettings;

        private ZalriVia.GraphicClasses.OneColumnListBox listBox;

		/// <summary>
		/// Parallel arrays: entry i of each array belongs to the same mount point, and list item i
		/// shows sMountPointDescriptions[i].
		/// </summary>
		private string[] sMountPoints;
		private string[] sMountPointDescriptions;
        private CorrectionSignal[] corrArray;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Cleared when fetching mount points from the GNSS controller fails; Next then does
        /// nothing, and the form keeps itself hidden.
        /// </summary>
        private bool bContinue = true;
		//constructor
		internal MountpointListZalriViaGNSSForm(MainMenuForm mainMenuFormIncoming, string sNameIncoming, int iSummaryEnterSelectedIndexIncoming, bool bWizardIncoming, CellularSettingsStruct cellSettingsIncoming, bool bFromDiggingWarningIncoming)
		{
			InitializeComponent();

			//Transfering incoming objects to class variable

			this.mainMenuForm = mainMenuFormIncoming;

			


			sName = sNameIncoming;
            bWizard = bWizardIncoming;
			iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            cellSettings = cellSettingsIncoming;
            bFromDiggingWarning = bFromDiggingWarningIncoming;
            // Called last because it reads every field assigned above.
            AddControlsAndCreateObjects();	
		}
		/// <summary>
		/// Method that decides which controls that should be put onto screen
		/// </summary>
		/// 
		internal override void AddControlsAndCreateObjects()
		{
			//Showing the matrix in the background
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            listBox = new GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.Cellular_MountPoint, "", mainMenuForm);
            // Index of the entry to preselect; any value below zero means no match was found.
            int flagForFoundRecord = -2;
            if (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand == GPSBrand.ZalriVia_GNSS)
            {
                // Fills all three arrays from the receiver, using the incoming cellular settings.
                ErrorState es = mainMenuForm.GnssController.GetMountPoints(out sMountPoints, out sMountPointDescriptions, out corrArray, cellSettings);

                // On failure an error form is shown over this form and this form is hidden;
                // bContinue stops Next from using the arrays.
                if (es != ErrorState.OK)
                {
					this.bContinue = false;
                    GeneralErrorForm geForm = new GeneralErrorForm(this, es);
                    geForm.Visible = true;
                    geForm.Activate();
                    Visible = false;
                }
            }
            else
            {
                // In this branch corrArray is not filled by this call, so Next keeps the stored
                // correction signal.
                UsefulStringMethods.GetMountpoints(mainMenuForm.gpsInformation.sMountpointList, out sMountPoints, out sMountPointDescriptions);
            }

			{ 
            // Each description becomes one list item. If several entries match, the last match
            // wins because each match overwrites flagForFoundRecord.
            for (int i = 0; i < sMountPointDescriptions.Length; i++)
            {
                listBox.AddItem(sMountPointDescriptions[i]);
                if (bWizard)
                {
                    // In wizard mode the preselection is a fixed mount point name per country,
                    // compared case-insensitively; countries not listed here leave the flag below
                    // zero.
                    switch (mainMenuForm.ex.ReadCountry())
                    {
                        case AvailableCountrys.Norway:
                            if (sMountPoints[i].ToLower() == "cposglonass")
                            {
                                flagForFoundRecord = i;
                            }
                            break;
                        case AvailableCountrys.Denmark:
                            if (sMountPoints[i].ToLower() == "CMC-RTCM31".ToLower())
                            {
                                flagForFoundRecord = i;
                            }
                            break;
                        case AvailableCountrys.Sweden:
                            if (sMountPoints[i].ToLower() == "RTCM3_GNSS".ToLower())
                            {
                                flagForFoundRecord = i;
                            }
                            break;

                    }
                }
                else
                {
                    // Outside the wizard the preselection is the mount point already stored in the
                    // position system settings, and the comparison is case-sensitive.
                    if (sMountPoints[i] == mainMenuForm.gpsInformation.positionSystemStruct.cellSettings.MountPoint)
                    {
						flagForFoundRecord = i;
                    }
                }
            }
			}

			// Selection falls back in order: the matched entry, then the Holland default from
			// SetSelectedIndexBasedOnCountry, then the first item.
			if (listBox.NumberOfItems > 0) 
			{
				if (!bWizard)
				{
					if (flagForFoundRecord < 0)
					{
						if (!SetSelectedIndexBasedOnCountry())
						{
							listBox.SelectedIndex = 0;
						}
					}
					else
					{
						// Outside the wizard the matched entry is also marked as the chosen item,
						// not only selected.
						listBox.ChosenItem = flagForFoundRecord;
						listBox.SelectedIndex = flagForFoundRecord;
					}
				}
				else 
				{
					if (flagForFoundRecord < 0)
					{
						if (!SetSelectedIndexBasedOnCountry())
						{
							listBox.SelectedIndex = 0;
						}
					}
					else
					{
						listBox.SelectedIndex = flagForFoundRecord;
					}
				}
			}
			else
			{
				// With no items no selection is set, so the empty list is drawn directly.
				listBox.DrawListBox();
			}
			
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			
			//Setting the buttons
			if (bWizard)
			{
				NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
				
				BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);

				
			}
			else
			{
				NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
				
				BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

				
			}
			
			NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton (mainMenuForm, this);

			// The same three handlers are removed again in DisposeAndClose.
			NewButton.Pressed += new System.EventHandler(NewButton_Pressed);
			BackButton.Pressed +=new System.EventHandler(BackButton_Pressed);
			NextButton.Pressed +=new System.EventHandler(NextButton_Pressed);

            // After a failed load the form stays hidden and is moved to the back of the z-order,
            // behind the error form.
            if(!bContinue)
            {
                this.Visible = false;
                this.SendToBack();
            }
		}

		/// <summary>
		/// Applies only to Holland. It matches the description, not the mount point name, selects
		/// the first equal entry and returns true; it returns false otherwise, so the caller
		/// selects index 0.
		/// </summary>
		private bool SetSelectedIndexBasedOnCountry()
		{
			if (mainMenuForm.ex.ReadCountry() == AvailableCountrys.Holland)
			{
				for (int i = 0; i<sMountPointDescriptions.Length; i++)
				{
					if (sMountPointDescriptions[i] == "VRS_GG_RTCM3.1")
					{
						listBox.SelectedIndex = i;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The form is disabled while the keyboard dialog is open. On OK the typed text is used as
		/// both mount point and description, RTCM_V3 is used as the correction signal, and the last
		/// list item is selected. For example, with 3 existing items the new one gets index 3.
		/// </summary>
		private void NewButton_Pressed(object sender, System.EventArgs e)
		{
			this.Enabled = false;
			KeyBoardForm keyBoardForm = new KeyBoardForm(mainMenuForm);
			keyBoardForm.Enabled = true;

			if (keyBoardForm.ShowDialog() == DialogResult.OK)
			{
				this.sMountPoints = UsefulArrayMethods.ExpandArray (sMountPoints, keyBoardForm.KeyBoardText);
				this.sMountPointDescriptions = UsefulArrayMethods.ExpandArray (sMountPointDescriptions, keyBoardForm.KeyBoardText);
                this.corrArray = UsefulArrayMethods.ExpandArray(corrArray, CorrectionSignal.RTCM_V3);

				listBox.AddItem(keyBoardForm.KeyBoardText);
				listBox.SelectedIndex  = listBox.NumberOfItems-1;

				keyBoardForm.DisposeAndClose();
			}
			// Re-enabled whether the dialog was accepted or cancelled.
			this.Enabled = true;
		}

		private void NextButton_Pressed(object sender, System.EventArgs e)
		{
            // Requires a successful load and a selected item; otherwise the press is ignored.
            if (bContinue && listBox.SelectedIndex >= 0)
            {
                this.Enabled = false;

                // The list index is used directly as the index into the parallel arrays.
                cellSettings.MountPoint = sMountPoints[listBox.SelectedIndex];
                cellSettings.MountPointDesription = sMountPointDescriptions[listBox.SelectedIndex];
                // A correction signal is copied only when there is one per mount point, for
                // example 5 signals for 5 mount points; otherwise the signal already in
                // cellSettings is kept.
                if (corrArray != null && corrArray.Length == sMountPoints.Length)
                {
                    cellSettings.correctionSignal = corrArray[listBox.SelectedIndex];
                }

                if (bWizard)
                {
                    // The wizard form also receives this form and true as extra arguments.
                    SetCellZalriViaGNSSSettingsForm setCellZalriViaGNSSSettingsForm = new SetCellZalriViaGNSSSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, CPOS_OR_BASE.CPOS, cellSettings, bFromDiggingWarning, this, true);
                    setCellZalriViaGNSSSettingsForm.Visible = true;
                    setCellZalriViaGNSSSettingsForm.Activate();
                }
                else
                {
                    ZalriViaGNSSCellularSettingsForm zalriViaGNSSCellularSettingsForm = new ZalriViaGNSSCellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, CPOS_OR_BASE.CPOS, bWizard, cellSettings, bFromDiggingWarning);
                    zalriViaGNSSCellularSettingsForm.Visible = true;
                    zalriViaGNSSCellularSettingsForm.Activate();
                }

                // The next form is shown before this one is closed.
                DisposeAndClose();
            }

		}




		/// <summary>
		/// Discards the selection; cellSettings goes back exactly as this form received it.
		/// </summary>
		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
            if (bWizard)
            {
                ChooseMountPointForm choosePosForm = new ChooseMountPointForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cellSettings, bFromDiggingWarning);
                choosePosForm.Visible = true;
                choosePosForm.Activate();
                
            }
            else
            {
                ZalriViaGNSSCellularSettingsForm zalriViaGNSSCellularSettingsForm = new ZalriViaGNSSCellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, CPOS_OR_BASE.CPOS, bWizard, cellSettings, bFromDiggingWarning);
                zalriViaGNSSCellularSettingsForm.Visible = true;
                zalriViaGNSSCellularSettingsForm.Activate();
            }
			
			this.DisposeAndClose();
		}

		

		

		

		/// <summary>
		/// Method that disposes the object and close it.
		/// </summary>
		internal override void DisposeAndClose()
		{
			//First all the events are removed so the obejct does not risk keeping objects alive

			if (BackButton != null)
			{
				// A newly created delegate still removes the handler, because delegate removal
				// matches on target and method.
				BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
			}

			if (NextButton != null)
			{
				NextButton.Pressed -= new System.EventHandler(NextButton_Pressed);
			}

			if (NewButton != null)
			{
				NewButton.Pressed -= new System.EventHandler(NewButton_Pressed);
			}
			//Disposing all components for all On Screen buttons and the Matrix behind
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

			if (NextButton != null)
			{
				NextButton.Dispose();
			}

			if (NewButton != null)
			{
				NewButton.Dispose();
			}

            if (listBox != null)
            {
                listBox.Dispose();
            }

			//Last do the closing
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
			// MountpointListZalriViaGNSSForm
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
	}
}
