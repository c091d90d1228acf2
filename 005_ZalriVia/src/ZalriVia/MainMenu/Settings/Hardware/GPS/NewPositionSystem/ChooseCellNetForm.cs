/*
 * Lets the user choose the cellular network the GNSS rover connects through: the first row means
 * automatic selection and each later row is one network from the collection passed in. Row r maps
 * to network r−1, a mapping both the list filling and the save handlers rely on. When the
 * collection cannot be counted, the list is drawn empty and Save is hidden. Save ignores a
 * forbidden network; otherwise a pool thread applies the choice to the rover while the form shows
 * a wait screen and moves back to the position-system screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GnssPositioning;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    internal partial class ChooseCellNetForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

        private OneColumnListBox listBox;
        private int iSummaryEnterSelectedIndex;

        /// <summary>
        /// Holds the networks in the order they appear in the list, shifted by one because of the
        /// automatic row.
        /// </summary>
        private UmtsNetworkCollection netWorks;
        private System.ComponentModel.IContainer components;

        #region Create Controls
        internal ChooseCellNetForm(MainMenuForm mainMenuFormIncoming, int iSummaryEnterSelectedIndexIncoming,
            UmtsNetworkCollection netWorks)
        {
            InitializeComponent();
            this.netWorks = netWorks;
            mainMenuForm = mainMenuFormIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            //DrawStandardZalriViaWindow
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            //Draw Tracking
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
                Graphics_ZalriViaForm, mainMenuForm);

            //Buttons
            NextButton =mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

            //Events
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
                                    
            // The current selection mode decides which row is preselected.
            GnssPositioning.UmtsCurrentNetwork currentNetwork = (GnssPositioning.UmtsCurrentNetwork)mainMenuForm.GnssController.rover.GetUmtsCurrentNetwork();
                                                
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Cellular_NetworkSelection,
                    mainMenuForm.allTextStrings.Cellular_NotFound, mainMenuForm);
            bool bOK = true;
            // Reading Count is used purely as a probe; any exception, for example a null
            // collection, marks the list unusable.
            try
            {
                int iNumberOfItems = netWorks.Count;
            }catch {
                bOK = false;
            }
            if(bOK == false)
            {
                listBox.DrawListBox();
            } else {
                // Example: networks A and forbidden B give rows Automatic, A, B, with B at row 2
                // faded; network i always sits at row i+1.
                listBox.AddItem(mainMenuForm.allTextStrings.Cellular_AutoSelect);
                for (int i = 0; i < netWorks.Count; i++)
                {
                    listBox.AddItem(netWorks[i].Name + " (" +
                        mainMenuForm.gmc.getStringsMethods.GetNetworkTechnology(netWorks[i].RadioAccessTechnology) + ")");
                    if (netWorks[i].Status == UmtsNetworkStatus.Forbidden)
                    {
                        listBox.TagItemAsFaded(i + 1);
                    }
                }
                if (currentNetwork.Mode == UmtsNetworkSelectionMode.Automatic)
                {
                    listBox.SelectedIndex = 0;
                    listBox.ChosenItem = 0;
                }
                else
                {
                    // In manual mode the row of the network reporting CurrentlySelected is
                    // preselected; the search stops at the first one.
                    for (int i = 0; i < netWorks.Count; i++)
                    {
                        if (netWorks[i].Status == UmtsNetworkStatus.CurrentlySelected)
                        {
                            listBox.ChosenItem = i + 1;
                            listBox.SelectedIndex = i + 1;
                            break;
                        }
                    }
                }
                // Falls back to the automatic row when no network reported CurrentlySelected and
                // the selection is still negative.
                if (listBox.SelectedIndex < 0)
                {
                    listBox.SelectedIndex = 0;
                }
            }
            if(bOK == false)
            {
                // Without a usable list there is nothing to save, so only Back remains.
                NextButton.Visible = false;
            }
        }
        #endregion
         #region Events

        /// <summary>
        /// Runs on a pool thread: row 0 turns on automatic selection, any other row selects network
        /// row−1, then the controller settings are applied and the wait screen is ended.
        /// </summary>
        private void SetSettingsGPS(object obj)
        {
            if (listBox.SelectedIndex == 0)
            {
                mainMenuForm.GnssController.rover.EnableAutomaticUmtsNetworkSelection();
            }
            else
            {
                mainMenuForm.GnssController.rover.SelectUmtsNetwork((GnssPositioning.UmtsNetwork)netWorks[listBox.SelectedIndex - 1]);
            }
            
            mainMenuForm.GnssController.SetSettingsGPS(false, true);
                            
            StopWait(true, "");

        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            bool bTryToConnecttoUnAllowedApp = false;
            // Row 0 is the automatic entry and never forbidden; only network rows are checked.
            if (listBox.SelectedIndex > 0)
            {
                if (netWorks[listBox.SelectedIndex - 1].Status == UmtsNetworkStatus.Forbidden)
                {
                    bTryToConnecttoUnAllowedApp = true;
                }
            }
            // Pressing Save on a faded, forbidden network does nothing at all, and the form stays
            // open.
            if (bTryToConnecttoUnAllowedApp == false)
            {
                
                // The pool thread is queued before the wait screen starts, so its StopWait call
                // ends that wait screen.
                ThreadPool.QueueUserWorkItem(new WaitCallback(SetSettingsGPS));

                StartWait(mainMenuForm.allTextStrings.Cellular_Connecting);

                new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex)
                    { Visible = true }.Activate();
                DisposeAndClose();
            }

        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex)
                { Visible = true }.Activate();
            DisposeAndClose();
        }
        #endregion

        #region Dispose Method
        internal override void DisposeAndClose()
        {

            // remove events
            if (BackButton != null)
            {
                // Handlers are removed before the buttons are disposed; a fresh delegate for the
                // same method and instance matches the one added.
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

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
