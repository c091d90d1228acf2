/*
 * Shows the cellular networks found by a scan and lets the user choose automatic selection or a
 * single network for the GNSS rover. Row 0 is always auto select and row i+1 stands for
 * netWorks[i], an offset that both the listing and SetSettingsGPS rely on. Next refuses a
 * forbidden network. Otherwise it queues SetSettingsGPS on the thread pool, shows a wait message
 * and opens EnterPositionSystemForm, while the worker applies the choice to the rover, pushes the
 * GNSS settings and ends the wait. Back returns to EnterPositionSystemForm without changing
 * anything.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.GnssPositioning;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	public class ChooseCellNetForm : ZalriViaForm
	{
		PictureBoxButton BackButton;
		PictureBoxButton NextButton;
		OneColumnListBox listBox;
		int iSummaryEnterSelectedIndex;

		/// <summary>
		/// Scan result given by the caller; its indices are one below the list rows.
		/// </summary>
		CellularNetworkCollection netWorks;

		#region Contructers and Add Controls and Create Objects functions

		public ChooseCellNetForm(MainMenuForm mainMenuFormIncoming, int iSummaryEnterSelectedIndexIncoming, CellularNetworkCollection netWorks)
		{
			InitializeComponent();
			this.netWorks = netWorks;
			// Set local variables
			this.mainMenuForm = mainMenuFormIncoming;
			this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

			// Add Controls and Create Objects
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			// Set standard window settings
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// Save correct values
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			// Create Back Button
			NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);

			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
			NextButton.Pressed += new System.EventHandler(NextButton_Pressed);

            ZalriVia.GnssPositioning.CellularCurrentNetwork currentNet = this.mainMenuForm.GnssController.rover.GetCellularCurrentNetwork();

			listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Cellular_NetworkSelection, mainMenuForm.allTextStrings.Cellular_NotFound, mainMenuForm);

			// Reading Count is the test for a usable collection. If it throws, the list is drawn
			// with no items and Next is hidden further down, so no choice can be sent.
			bool hasNetworks = true;
			try
			{
				int iNetCount = netWorks.Count;
			}
			catch
			{
				hasNetworks = false;
			}

			if (!hasNetworks)
			{
				listBox.DrawListBox();
			}
			else
			{

				//Add first item: auto select
				listBox.AddItem(mainMenuForm.allTextStrings.Cellular_AutoSelect);

				//Add scan networks
				for (int i = 0; i < netWorks.Count; i++)
				{
					listBox.AddItem(netWorks[i].Name + " (" + mainMenuForm.gmc.getStringsMethods.GetNetworkTechnology(netWorks[i].RadioAccessTechnology) + ")");
					
					if (netWorks[i].Status == CellularNetworkStatus.Forbidden)
					{
						// Network i sits at row i + 1 because of the auto-select row; a forbidden
						// network stays listed but faded, and Next refuses it.
						listBox.TagItemAsFaded(i + 1);
					}
				}

				//Decide which item is currently selected
				if (currentNet.Mode == CellularNetworkSelectionMode.Automatic)
				{
					listBox.SelectedIndex = 0;
					listBox.ChosenItem = 0;
				}
				else
				{
					for (int i = 0; i < netWorks.Count; i++)
					{
						if (netWorks[i].Status == CellularNetworkStatus.Current)
						{
							listBox.ChosenItem = i + 1;
							listBox.SelectedIndex = i + 1;
							break;
						}
					}
				}

				// Falls back to auto select when the index is negative, which the loop leaves
				// unchanged if no network is Current.
				if (listBox.SelectedIndex < 0)
					listBox.SelectedIndex = 0;
			}

            if (!hasNetworks)
            {
                NextButton.Visible = false;
            }
		}
        #endregion

        #region SetZalriViaSend settings
        void SetSettingsGPS(Object obj)
        {
			// Maps the row back to a network: row 0 turns on automatic selection, and row 3, for
			// instance, selects netWorks[2].
			if (listBox.SelectedIndex == 0)
			{
                //Auto select
				mainMenuForm.GnssController.rover.EnableAutomaticCellularNetworkSelection();
			}
			else
			{
                //Manual select
                mainMenuForm.GnssController.rover.SelectCellularNetwork(netWorks[listBox.SelectedIndex - 1]);
			}

			//Apply settings
			mainMenuForm.GnssController.SetSettingsGPS(false, true);

			// Stop wait first time
			StopWait(true, "");
		}
		#endregion

		#region BottomNavigation Events
		void NextButton_Pressed(object sender, System.EventArgs e)
		{
			bool notPossibleToSelect = false;

			// Row 0 is auto select and is always accepted; only network rows are checked for
			// Forbidden status. When a forbidden network is chosen, the handler does nothing and
			// the form stays open.
			if (listBox.SelectedIndex > 0)
			{
				//Check selected network
				if (netWorks[listBox.SelectedIndex - 1].Status == CellularNetworkStatus.Forbidden)
				{
					notPossibleToSelect = true;
				}
			}
			
			if (!notPossibleToSelect)
			{
				// Set above settings
				ThreadPool.QueueUserWorkItem(new WaitCallback(SetSettingsGPS));
				StartWait(mainMenuForm.allTextStrings.Cellular_Connecting);

				// Forward Connection Settings Form
                EnterPositionSystemForm systemForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                systemForm.Visible = true;
                systemForm.Activate();

				// Close this form
				DisposeAndClose();
			}
		}

		void BackButton_Pressed(object sender, System.EventArgs e)
		{
            EnterPositionSystemForm systemForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
            systemForm.Visible = true;
            systemForm.Activate();

			// Close this form
			DisposeAndClose();
		}
		#endregion

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }
			if (NextButton != null) { NextButton.Pressed -= new System.EventHandler(NextButton_Pressed); }
			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
			if (BackButton != null) { BackButton.Dispose(); }
			if (NextButton != null) { NextButton.Dispose(); }
			if (listBox != null) { listBox.Dispose(); }

			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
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
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
