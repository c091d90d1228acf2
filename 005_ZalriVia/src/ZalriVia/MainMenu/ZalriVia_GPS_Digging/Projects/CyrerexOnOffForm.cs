/*
 * Shows one on/off row for the Cyrerex setting, seeded from the stored value, and writes the
 * chosen value back when the back button is pressed. The constructor sets the shared main-menu
 * form before building controls. The back handler then saves the value both to the in-memory field
 * and to the store, opens the settings form and tears this form down through DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects
{
	/// <summary>
	/// Form for switching the Cyrerex client on or off.
	/// </summary>
	internal class CyrerexOnOffForm : ZalriViaForm
	{
		PictureBoxButton BackButton;
		YesNoTabelClass listBox;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		internal CyrerexOnOffForm(MainMenuForm mainMenuFormIncoming)
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();

			// Must be assigned before AddControlsAndCreateObjects, which reaches every helper
			// through mainMenuForm.
			mainMenuForm = mainMenuFormIncoming;

			AddControlsAndCreateObjects();
		}
		

		internal override void AddControlsAndCreateObjects()
		{

			//**********************************Window*****************************************
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
 
			//****************************************************Listbox************************************************
			listBox=new YesNoTabelClass(this,"",mainMenuForm.allTextStrings.Digging_On,mainMenuForm.allTextStrings.Digging_Off,mainMenuForm);
			// This single row becomes index 0, which the back handler reads; its starting state
			// comes from the stored setting.
			listBox.AddItem("Cyrerex",mainMenuForm.ex.ReadCyrerexClient());
			listBox.DrawListBox();
			//****************************************************topIinformation************************************************
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				Graphics_ZalriViaForm,mainMenuForm);

			//****************************************************Buttons************************************************
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Back is the only exit and it always saves, so leaving the form commits whatever the
			// row shows.
			mainMenuForm.CyrerexClient=listBox.ReturnItemBool(0);
			mainMenuForm.ex.StoreCyrerexClient(listBox.ReturnItemBool(0));

			CyrerexSettingsForm cyrerexSettingsForm=new CyrerexSettingsForm(mainMenuForm);
			cyrerexSettingsForm.Activate();
			cyrerexSettingsForm.Visible =true;

			DisposeAndClose();

		}


	
		internal override void DisposeAndClose()
		{
			// The handler is detached before the button is disposed, and the null checks let
			// teardown run even if control creation stopped partway.
			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);


			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			if(BackButton != null)
				BackButton.Dispose();
			if (listBox != null)
				listBox.Dispose();

			UsefulFormClasses.UseFulDisposeMethods.CloseAndDispose(this);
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CyrerexOnOffForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "CyrerexOnOffForm";
			this.Text = "CyrerexOnOffForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
