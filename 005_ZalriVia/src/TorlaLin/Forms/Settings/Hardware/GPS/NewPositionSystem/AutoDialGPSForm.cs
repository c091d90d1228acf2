using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.ParametricClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.GPS_Classes;
using TorlaLin.SoftwareDesignClasses;
using System.Drawing.Printing;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	/// <summary>
	/// Screen with a single on/off item for automatic dial-in. Where the value is read from and
	/// stored to depends on the receiver brand.
	/// </summary>
	public class AutoDialGPSForm : ZalriViaForm
	{
		// Reference to stuff on Main_Menu
		PictureBoxButton BackButton;

		// Regular Objects
		YesNoTabelClass yesNoLabelClass;

		/// <summary>
		/// Captured once in the constructor, before the user can change the item.
		/// BackButton_Pressed uses it to detect a switch from off to on.
		/// </summary>
		bool autoDialBeforeEntering;

		/// <summary>
		/// Decides which screen BackButton_Pressed opens before this form closes.
		/// </summary>
		WindowComeFromLocal local;

		public enum WindowComeFromLocal
		{
			enter,
			diggingWarning
		}

		#region Contructers and Add Controls and Create Objects functions
		public AutoDialGPSForm(MainMenuForm mainMenuFormIncoming, WindowComeFromLocal local)
		{
			InitializeComponent();
			this.local = local;
			// Set local variables
			this.mainMenuForm = mainMenuFormIncoming;
			this.autoDialBeforeEntering = mainMenuForm.gpsInformation.positionSystemStruct.AutoDial;

			// Add Controls and Create Objects
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			// Set standard window settings
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// Save correct values
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			// Setup Object
			ShowYesNoListBoxSettings();
		   
			// Create Back button
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

			// Assign Events
			BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
		}
		#endregion

		#region Show Settings
		void ShowYesNoListBoxSettings()
		{
			// init
			yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);
			// add Items
			if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS) {
				// ZalriVia_GNSS keeps the flag in the position system struct; other brands use the
				// separately stored flag read below.
				yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.GPS_AutoDial, mainMenuForm.gpsInformation.positionSystemStruct.AutoDial);
			}
			else {
				yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.GPS_AutoDial, mainMenuForm.ex.Read_bAutoDialGPS());
			}
			// draw items
			yesNoLabelClass.DrawListBox();
		}
        #endregion

        /// <summary>
        /// Runs on a thread pool thread. It re-reads the stored AutoDial, so settings are sent only
        /// if it is still on at run time. StopWait is called whether or not anything was sent.
        /// </summary>
        void SetSettingsGPS(Object obj)
        {
            // Set settings in GPS
            if (mainMenuForm.gpsInformation.positionSystemStruct.AutoDial) {
                mainMenuForm.GnssController.SetSettingsGPS(false, true);
            }

            // StartWait disables the form once its wait has begun; stopping earlier would be undone.
            while (Enabled)
            { Thread.Sleep(100); }
            // Stop wait first time
            StopWait(true, "");
        }

        #region Button Events
        void BackButton_Pressed(object sender, System.EventArgs e)
        {
			// Store autodial
			mainMenuForm.ex.StoreGNSSAutoDialNtripSet(true);

			// Store settings
			if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS) {
				mainMenuForm.gpsInformation.positionSystemStruct.AutoDial = yesNoLabelClass.ReturnItemBool(0);
				mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
				// The receiver is reconfigured only on an off-to-on change. Turning auto dial off,
				// or leaving it on, sends nothing.
				if (mainMenuForm.gpsInformation.positionSystemStruct.AutoDial && !autoDialBeforeEntering) {
					// Settings go out on a pool thread so the UI thread can show the wait message
					// while they are applied.
					ThreadPool.QueueUserWorkItem(new WaitCallback(SetSettingsGPS));
					StartWait(mainMenuForm.allTextStrings.Navigation_Setup + " " + mainMenuForm.allTextStrings.GPS_GPS);
				}
			}
			else {
				mainMenuForm.gpsInformation.bAutoDialGPS = yesNoLabelClass.ReturnItemBool(0);
				mainMenuForm.ex.Write_bAutoDialGPS(yesNoLabelClass.ReturnItemBool(0));
			}

            // A value outside the enum opens no screen, but the form still closes.
            switch (local)
            {
                case WindowComeFromLocal.enter:
                    EnterPositionSystemForm enterForm = new EnterPositionSystemForm(mainMenuForm, 0);
                    enterForm.Visible = true;
                    enterForm.Activate();
                    break;
                case WindowComeFromLocal.diggingWarning:
                    // Go back to Warning list
                    bool[] warningListBoxBoolsIncoming = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm);
                    DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, warningListBoxBoolsIncoming, string.Empty);
                    // Exceptions from showing the warnings form are swallowed so that this form
                    // still closes.
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch { }
                    break;
                default:
                    break;
            }

			// Get out of here
			DisposeAndClose();
		}
		#endregion

		#region Dispose
		public override void DisposeAndClose()
		{
			// Unassign events
			if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }

			// Dispose Bitmaps
			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

			// Dispose Buttons
			if (BackButton != null) { BackButton.Dispose(); }

			// Dispose Regular objects
			if (yesNoLabelClass != null) { yesNoLabelClass.Dispose(); }

			// Dispose
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}
		///// <summary> 
		///// Clean up any resources being used.
		///// </summary>
		///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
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
            // AutoDialGPSForm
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
