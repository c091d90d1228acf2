/*
 * Lets the user pick the GNSS antenna for the position system being created or edited, listing
 * every entry of the rover's antenna calibration database and preselecting the one stored in the
 * position system. The list and the Next handler walk the same dictionary in the same order, so a
 * list index maps straight back to a dictionary entry. Next writes the choice into the position
 * system and hands the database name to the rover when a GNSS controller exists. The entry path
 * (wizard, or summary/enter screens) decides the buttons, whether GNSS is initialised on a worker
 * thread before moving on, and which form is opened next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using ZalriVia.GnssPositioning;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.GraphicClasses.NewGraphicClasses;


namespace ZalriVia
{
    namespace MainMenu.Settings.Hardware.GPS.NewPositionSystem
    {
        internal partial class AntennaTypeForm : PositionSystemSetupForm
        {
            #region Create Controls
            private PictureBoxButton BackButton;
            private PictureBoxButton NextButton;
            private PictureBoxButton InfoButton;
            private PositionSystemStruct positionSystemStruct;
            private OneColumnListBox listBox;
            /// <summary>
            /// Copied from the rover's calibration database; its enumeration order fixes the row
            /// order of the list box.
            /// </summary>
            Dictionary<GnssPositioning.GnssAntenna, GnssAntennaInformation> gnssAntennaInformation;
            /// <summary>
            /// Set from the constructor argument but not read by any code shown here.
            /// </summary>
            private int summarySelectedIndex;
            /// <summary>
            /// Set only when an entry matches the stored antenna; stays at its default otherwise.
            /// </summary>
            private GnssAntenna currentGNSSAntenna;
            private System.ComponentModel.IContainer components;
            internal AntennaTypeForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming,
                int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
            {
                InitializeComponent();
                mainMenuForm = mainMenuFormIncoming;
                windowComeFrom = windowComeFromIncoming;
                iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
                positionSystemStruct = posStructIncoming;                
                // Wiring and list filling need mainMenuForm and the struct, so
                // AddControlsAndCreateObjects must run after these assignments.
                summarySelectedIndex = iSummaryEnterSelectedIndex;

                AddControlsAndCreateObjects();
            }

            internal override void AddControlsAndCreateObjects()
            {
                //DrawStandardZalriViaWindow
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //Draw Tracking
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
                    Graphics_ZalriViaForm, mainMenuForm);
                // Wizard entries get wizard Back/Next buttons; summary and enter entries get a
                // Save button in the Next slot and a plain Back button, which also decides what
                // Next and Back do later.
                switch (windowComeFrom)
                {
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                        NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                        break;
                    case  WindowComeFrom.Summary:
                    case WindowComeFrom.Enter:
                    case WindowComeFrom.DiggingWarningSummary:
                        NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                        break;
                }
                
                //Events
                BackButton.Pressed += new EventHandler(BackButton_Pressed);
                NextButton.Pressed += new EventHandler(NextButton_Pressed);             

                //Buttons                
                InfoButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);                

                //Events
                InfoButton.Pressed += new EventHandler(InfoButton_Pressed);
                                
                listBox = new OneColumnListBox(this,mainMenuForm.allTextStrings.GPS_Antenna,  "", mainMenuForm);
                gnssAntennaInformation = GnssRover.GnssAntennaCalibrationDatabase;                
                // Stays negative when no entry matches the stored antenna, and the first entry is
                // selected then.
                int iIndextoSelect = -3;
                int iAntennaCounter = 0;
                // Example: with three antennas where the stored one is enumerated second, the
                // counter is 1 at the match, so row 1 is selected; with no match the first row is
                // selected.
                foreach (KeyValuePair<GnssAntenna, GnssAntennaInformation> ant in gnssAntennaInformation)
                {
                    listBox.AddItem(ant.Value.Name);
                    // The stored antenna is read from the position system being edited.
                    if (ant.Key == positionSystemStruct.GnssAntenna)
                    {
                        iIndextoSelect = iAntennaCounter;
                        currentGNSSAntenna = ant.Key;
                    }
                    iAntennaCounter++;
                }
                // Only a found match sets ChosenItem; the fallback sets just SelectedIndex to the
                // first row.
                if (iIndextoSelect >= 0)
                {
                    listBox.ChosenItem = iIndextoSelect;
                    listBox.SelectedIndex = iIndextoSelect;
                }else
                {
                    listBox.SelectedIndex = 0;
                }

            }

            #endregion

            #region Events
            private void InfoButton_Pressed(object sender, System.EventArgs e)
            {
                // This form is only hidden, not closed, and InfoForm gets the dictionary and the
                // list box so it can work from the current selection.
                new InfoForm(mainMenuForm, this, gnssAntennaInformation, listBox) { Visible = true }.Activate();
                this.Visible = false;
            }

            private void NextButton_Pressed(object sender, System.EventArgs e)
            {
                KeyValuePair<GnssAntenna, GnssAntennaInformation> chosenPair = new KeyValuePair<GnssAntenna,GnssAntennaInformation>();
                int iAntennaCounter = 0;
                // Counts through the dictionary in the same order the list was filled, so the
                // entry at position SelectedIndex is the one whose name is shown in that row.
                foreach (KeyValuePair<GnssAntenna, GnssAntennaInformation> ant in gnssAntennaInformation)
                {
                    if(iAntennaCounter == listBox.SelectedIndex){
                        chosenPair = ant;
                        break;
                    }
                    iAntennaCounter++;
                }
                // The rover is told about the database only when a controller exists; the struct
                // is updated either way.
                if (mainMenuForm.zalriViaGNSSController != null)
                {
                    mainMenuForm.zalriViaGNSSController.rover.SelectGnssAntennaCalibrationDatabaseName(chosenPair.Value.DatabaseName);
                }
                positionSystemStruct.AntennaDatabaseName = chosenPair.Value.DatabaseName;
                positionSystemStruct.GnssAntenna = chosenPair.Key;

                switch (windowComeFrom)
                {
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        {
                            // InitializeGNSS stores the position system and polls for the
                            // initialisation result on a pool thread; the result flags are read
                            // only after StartWait returns.
                            ThreadPool.QueueUserWorkItem(new WaitCallback(InitializeGNSS));
                            StartWait(mainMenuForm.allTextStrings.Cellular_Connecting);

                                if (mainMenuForm.zalriViaGNSSController.bInitialOK == true)
                                {
                                    NextForm = new SelectSimcardToUseForm(mainMenuForm, windowComeFrom, 0, positionSystemStruct);
                                }
                                else
                                {
                                    // When initialisation did not succeed and the SIM needs a PIN,
                                    // the PIN form gets the SIM-card form as its follow-up instead
                                    // of it being shown here.
                                    if (mainMenuForm.zalriViaGNSSController.rover.UmtsPinAuthentication != UmtsPinAuthentication.NotRequired)
                                    {
                                        NextForm = new SelectSimcardToUseForm(mainMenuForm, windowComeFrom, 0, positionSystemStruct);
                                        new SimPinCodeForm(mainMenuForm, SimPinCodeForm.WindowComeFrom.PosSysWizard, 
                                            SimPinCodeForm.WhereInSequence.FirstPart,string.Empty, NextForm) { Visible = true }.Activate();

                                        // Returns early so the shared show-and-close code below is
                                        // skipped; the SIM-card form was already handed to the PIN
                                        // form.
                                        DisposeAndClose();
                                        return;
                                    }
                                    else
                                    {
                                        // Returns without DisposeAndClose, so this form stays open
                                        // behind the error form and Next can be pressed again.
                                        new GeneralErrorForm(this, ErrorState.ZalriViaGNSSNotCorrectlyInitaliased) { Visible = true }.Activate();
                                        return;
                                    }                                    
                                }
                            break;
                        }
                    case WindowComeFrom.Summary:
                    case WindowComeFrom.Enter:
                    case WindowComeFrom.DiggingWarningSummary:
                        {
                            // The summary paths store the edited position system directly, with
                            // false where the wizard path passes true, and go back to the
                            // position-system screen.
                            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(positionSystemStruct, mainMenuForm, false);                            
                            NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                            
                            break;
                        }
                }


                try
                {
                    NextForm.Visible = true;
                    NextForm.Activate();
                }
                catch
                {
                    // just to jmp over the error that occurs when the wint type is summary
                }
                DisposeAndClose();

            }
            private void InitializeGNSS(object obj)
            {
                // Runs on a pool thread; it stores the position system with true, then polls every
                // 100 ms until the controller reports that initialisation returned a result.
                mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(positionSystemStruct, mainMenuForm, true);

                while (mainMenuForm.zalriViaGNSSController.bResultReturnedInitialisation == false)
                {
                    System.Threading.Thread.Sleep(100);
                }

                // Ends the wait screen started by NextButton_Pressed.
                StopWait(true, string.Empty);

            }
            private void BackButton_Pressed(object sender, System.EventArgs e)
            {
                switch (windowComeFrom)
                {
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        {
                            // Going back inside the wizard removes the position system stored
                            // under this name, then reopens the type step with the same struct.
                            mainMenuForm.ex.DeletePositionSystem(positionSystemStruct.Name, mainMenuForm);
                            NextForm = new TypeOfPositionSystemForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, positionSystemStruct);
                            break; 
                        }
                    case WindowComeFrom.Summary:
                    case WindowComeFrom.Enter:
                    case WindowComeFrom.DiggingWarningSummary:
                        {
                            NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                            break;
                        }
                }
            
                try
                {
                    NextForm.Visible = true;
                    NextForm.Activate();
                }
                catch
                {
                    // just to jmp over the error that occurs when the wint type is summary
                }
                DisposeAndClose();

            }



            #endregion

            #region Dispose Method
            //Dispose starts here

            internal override void DisposeAndClose()
            {

                // remove events
                if (BackButton != null)
                {
                    // A new delegate built from the same method and instance compares equal to the
                    // one added, so this removes the original handler.
                    BackButton.Pressed -= new EventHandler(BackButton_Pressed);
                }
                if (NextButton != null)
                {
                    NextButton.Pressed -= new EventHandler(NextButton_Pressed);
                }
                if (InfoButton != null)
                {
                    InfoButton.Pressed -= new EventHandler(InfoButton_Pressed);
                }

                // Each control is disposed only if it was created, then the shared helper closes
                // and disposes the form itself.
                if(PictureBox_ZalriViaForm != null)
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
                if (InfoButton != null)
                {
                    InfoButton.Dispose();
                }
                if (listBox != null)
                {
                    listBox.Dispose();
                }
                UseFulDisposeMethods.CloseAndDispose(this);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }


            #endregion
            #region Windows Form Designer generated code

            private void InitializeComponent()
            {
                this.SuspendLayout();
                // 
                // ChooseTypeOfZalriViaWorkForm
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
}
