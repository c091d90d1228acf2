/*
 * Lets the operator type a waypoint's coordinates on the calculator screen it inherits from
 * CoordinateCalculatorForm, stores the point for the current project and moves on to the GPS
 * digging screen. The constructor stores the main menu form and the calculator mode before
 * AddControlsAndCreateObjects runs, because every step there goes through mainMenuForm. Save
 * writes the point, starts the sensor chain and opens GPS digging. Back reopens
 * ChooseHowToSetWayPointForm. Both handlers end in DisposeAndClose, which unhooks and disposes the
 * two buttons before the form itself is closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using Microsoft.DirectX;
using TorlaLin.Enums;
using TorlaLin.DrawingClasses.GraphicClasses;

using ZalriVia;
using ZalriVia.Data.Components;
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using ZalriVia.Common.Utilities;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.Rtcm3;
using ZalriVia.GnssPositioning;
using ZalriVia.MachineSensors;
using ZalriVia.SensorModule;
using System.Windows;
using ZalriVia.MainMenu;
using TorlaLin.Forms.Digging;

namespace TorlaLin.Forms.Calculators
{
	/// <summary>
	/// Summary description for WayPointForm.
	/// </summary>
	public class WayPointForm : CoordinateCalculatorForm
	{
		/// <summary>
		/// Both buttons come from the shared button factory in AddControlsAndCreateObjects and stay
		/// null until then, which is why DisposeAndClose checks each one before touching it.
		/// </summary>
		PictureBoxButton BackButton,
						 SaveButton;
    
		private System.ComponentModel.IContainer components;

        public WayPointForm(MainMenuForm mainMenuFormIncoming, CoordinateCalcFormMode coordinateCalcModeIncoming)
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Add any constructor code after InitializeComponent call
			//
			this.mainMenuForm = mainMenuFormIncoming;
			this.coordinateCalcMode = coordinateCalcModeIncoming;
            // This has to run after mainMenuForm is assigned, since window settings, the tracking
            // label, the buttons and the heading text are all reached through it.
            AddControlsAndCreateObjects();            
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The tracking label shows the current machine mode string and is drawn straight onto
            // the form's graphics surface.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += new System.EventHandler(SaveButton_Pressed);
            

            // The heading and the InFocus panel mode are set before DrawTextBoxes renders the
            // calculator text panel.
            this.sHeading = mainMenuForm.allTextStrings.GPS_WayPoint;
            this.SetSettingsCalculatorButtons();
            this.SetSettingsTextBoxes();
            this.textPanelModeEnum = ZalriVia.MainMenu.CoordinateCalculatorForm.TextPanelMode.InFocus;
            this.DrawTextBoxes();
        }

		#region DisposeAndClose
        

		private void SaveButton_Pressed(object sender, System.EventArgs e)
		{

            // A null or empty field becomes "0" so that the conversion below always gets a number.
            // For example, X "123.4" with Y left empty saves the point (123.4, 0, 0.00).
            if (CalculatorText_X == null || CalculatorText_X == "")
            {
                CalculatorText_X = "0";
            }

            if (CalculatorText_Y == null || CalculatorText_Y == "")
            {
                CalculatorText_Y = "0";
            }

            if (CalculatorText_Z == null || CalculatorText_Z == "")
            {
                CalculatorText_Z = "0";
            }

            dVector3 saveVector = new dVector3();
            // Only X and Y come from the entered text. The height component is a fixed 0.00, and
            // CalculatorText_Z is not read here.
            saveVector = new dVector3(ZalriVia.ZalriVia_ConvertClass.ToDouble(CalculatorText_X),
                                                   ZalriVia.ZalriVia_ConvertClass.ToDouble(CalculatorText_Y),
                                                   0.00);            
            // The point is stored under whichever project is current at the moment of saving.
            mainMenuForm.zalriViaProjectSettingsIO.WriteWayPoint
                (mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, saveVector);            

            // The sensor chain is started before the GPS digging form opens, and this form closes
            // only after that form is shown.
            mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();
            mainMenuForm.StartGPSDiggingForm(true);
			DisposeAndClose();
		}

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // The previous choice screen is created and activated first, so a window is already in
            // front when this one is disposed.
            new ChooseHowToSetWayPointForm(mainMenuForm) { Visible = true }.Activate();
             DisposeAndClose();
        }


        /// <summary>
        /// Removes both Pressed handlers, then disposes the buttons, then hands the form to
        /// CloseAndDispose. Each step is skipped for a button that was never created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }
            if (SaveButton != null)
            {
                SaveButton.Pressed -= new System.EventHandler(SaveButton_Pressed);
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
 
  
        }
        #endregion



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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // WayPointForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "WayPointForm";
            this.Text = "WayPointForm";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
