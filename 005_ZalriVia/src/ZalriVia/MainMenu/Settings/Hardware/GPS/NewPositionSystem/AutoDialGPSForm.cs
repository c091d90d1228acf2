
/*
 * Shows a single on/off choice for automatic dial-up of the positioning receiver and saves it when
 * Back is pressed. The constructor records the flag's value on entry, and Back compares it with
 * the new choice. Only when the ZalriVia_GNSS flag goes from off to on does Back start a
 * background job that applies the receiver settings while a wait message is shown. Back then opens
 * the form given by the origin value and disposes this form.
 */
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

using ZalriVia.GraphicClasses;
using System.Windows.Forms;
using System.Timers;
using System;


using System.Threading;
using System.Drawing;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Digging;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
	/// <summary>
	/// Turns automatic dial-up of the positioning receiver on or off. Receivers of the
	/// ZalriVia_GNSS brand keep the flag in the position system struct; other brands use the
	/// separately stored bAutoDialGPS value.
	/// </summary>
	internal class AutoDialGPSForm : TorlaLin.Forms.ZalriViaForm
	{
		private System.ComponentModel.IContainer components;

		#region ZalriViaWindowSpecialVariablesNecessaryToUse
		private TorlaLin.Controls.PictureBoxButton BackButton;
		private TorlaLin.DrawingClasses.GraphicClasses.YesNoTabelClass yesNoLabelClass;
		private PositionSystemStruct posStruct;
		/// <summary>
		/// AutoDial as it stood when the form opened; read only by Back to detect an off-to-on
		/// change.
		/// </summary>
		private bool autoDialBeforeEntering;
		private WindowComeFromLocal local;
		/// <summary>
		/// Picks the form Back opens: the position system entry form or the digging warnings.
		/// </summary>
		internal enum WindowComeFromLocal { enter, diggingWarning}
		#endregion

		internal AutoDialGPSForm (MainMenuForm mainMenuFormIncoming, WindowComeFromLocal local)
		{
			InitializeComponent();
			this.local = local;
			this.mainMenuForm = mainMenuFormIncoming;
			// Read after mainMenuForm is assigned, since it goes through it.
			autoDialBeforeEntering = mainMenuForm.gpsInformation.positionSystemStruct.AutoDial;
			AddControlsAndCreateObjects();
        }

		#region ZalriViaWindowSpecialMethods

		public override void AddControlsAndCreateObjects ()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings (this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking (this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine (this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			ShowYesNoListBoxSettings();
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton (this.mainMenuForm, this);
			this.BackButton.Pressed += new System.EventHandler (this.BackButton_Pressed);
		}

		private void ShowYesNoListBoxSettings ()
		{
			this.yesNoLabelClass = new TorlaLin.DrawingClasses.GraphicClasses.YesNoTabelClass(this, "", this.mainMenuForm.allTextStrings.Digging_On, this.mainMenuForm.allTextStrings.Digging_Off, this.mainMenuForm);
		
			// The list holds a single row, index 0, which Back reads. Its starting value comes
			// from the same store that Back writes for the active brand.
			if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
				this.yesNoLabelClass.AddItem(this.mainMenuForm.allTextStrings.GPS_AutoDial, mainMenuForm.gpsInformation.positionSystemStruct.AutoDial);
			else 
				this.yesNoLabelClass.AddItem(this.mainMenuForm.allTextStrings.GPS_AutoDial, this.mainMenuForm.ex.Read_bAutoDialGPS());

			this.yesNoLabelClass.DrawListBox();
		}

		private void SetSettingsGPS (object obj)
		{
			// Runs on a thread-pool thread; AutoDial is checked again here before the receiver
			// settings are applied.
			if (mainMenuForm.gpsInformation.positionSystemStruct.AutoDial)
				mainMenuForm.GnssController.SetSettingsGPS (false, true);

			// StartWait disables the form once its wait has begun; stopping earlier would be undone.
			while (this.Enabled)
				Thread.Sleep (100);
			this.StopWait (true, "");
		}

		private void BackButton_Pressed (object sender, System.EventArgs e)
		{
			// Called before the brand check, so it runs for every brand on every Back press.
			this.mainMenuForm.ex.StoreGNSSAutoDialNtripSet (true);
			if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
			{
				mainMenuForm.gpsInformation.positionSystemStruct.AutoDial = this.yesNoLabelClass.ReturnItemBool (0);
				// The struct is updated in memory first and then stored as a whole.
				mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting (mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
				// Example: off on entry and on now starts the job; on both times, or switched off,
				// starts nothing.
				if (mainMenuForm.gpsInformation.positionSystemStruct.AutoDial && !autoDialBeforeEntering)
				{
					// The job is queued before StartWait, so both run. The job then waits until
					// the form is disabled before stopping the wait.
					ThreadPool.QueueUserWorkItem (new WaitCallback (SetSettingsGPS));
					StartWait (mainMenuForm.allTextStrings.Navigation_Setup + " " + mainMenuForm.allTextStrings.GPS_GPS);

				}
			}
			else 
			{
				// Other brands keep the flag both in the in-memory value and in the stored
				// setting.
				mainMenuForm.gpsInformation.bAutoDialGPS = this.yesNoLabelClass.ReturnItemBool (0);
				mainMenuForm.ex.Write_bAutoDialGPS (this.yesNoLabelClass.ReturnItemBool (0));
			}

			switch (local)
			{
				case WindowComeFromLocal.enter:
					new EnterPositionSystemForm (mainMenuForm, 0) {Visible = true}.Activate ();
					break;
				case WindowComeFromLocal.diggingWarning:
					var diggingWarning = new DiggingWarningsForm (mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging (mainMenuForm), string.Empty) {Visible = true};
					diggingWarning.Activate ();
					break;
			}

			DisposeAndClose();
		}
		#endregion

		public override void DisposeAndClose ()
		{
			// The handler is detached before the controls are disposed.
			if(this.BackButton != null) this.BackButton.Pressed -= new System.EventHandler (this.BackButton_Pressed);
			if(this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose ();
			if(this.BackButton != null) this.BackButton.Dispose ();
			if(this.yesNoLabelClass != null) this.yesNoLabelClass.Dispose ();

			UseFulDisposeMethods.CloseAndDispose (this);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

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
