/*
 * Collects a waypoint through the calculator-style text boxes of CoordinateCalculatorForm. Setup
 * draws the tracking line, adds back and save buttons, sets the heading, prepares the calculator
 * buttons and text boxes, and draws them in focus. Save stores the X and Y values as the current
 * project's waypoint, starts the sensor chain and opens the GPS digging form. Back returns to
 * ChooseHowToSetWayPointForm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using IxraVo;
using IxraVo.Vector;

using ZalriVia.MainMenu.ZalriVia_GPS_Digging.WayPoint;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.WayPoint
{
    internal partial class WayPointForm : CoordinateCalculatorForm
    {
        private IContainer components;
        #region Dispose
        // Summary:
        //     Clean up any resources being used.
        //
        // Parameters:
        //   disposing:
        //     true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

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

        PictureBoxButton BackButton;
     PictureBoxButton SaveButton;

        /// <summary>
        /// The calculator mode is stored before AddControlsAndCreateObjects runs.
        /// </summary>
        internal WayPointForm(
            MainMenuForm mainMenuFormIncoming,
            CoordinateCalculatorForm.CoordinateCalcFormMode coordinateCalcModeIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.coordinateCalcMode = coordinateCalcModeIncoming;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // The heading and the panel mode are set before DrawTextBoxes is called.
            sHeading = mainMenuForm.allTextStrings.GPS_WayPoint;

            SetSettingsCalculatorButtons();
            SetSettingsTextBoxes();

            textPanelModeEnum = TextPanelMode.InFocus;

            DrawTextBoxes();
        }

        /// <summary>
        /// Null or blank entries become "0" so each value converts to a number; for example, an
        /// untouched X field saves as 0. The waypoint is built from X and Y, with its third
        /// component fixed at 0.
        /// </summary>
        void SaveButton_Pressed(object sender, EventArgs e)
        {
            if ((CalculatorText_X == null) || (CalculatorText_X == ""))
            {
                CalculatorText_X = "0";
            }

            if ((CalculatorText_Y == null) || (CalculatorText_Y == ""))
            {
                CalculatorText_Y = "0";
            }

            if ((CalculatorText_Z == null) || (CalculatorText_Z == ""))
            {
                CalculatorText_Z = "0";
            }

            dVector3 wayPointVector = new dVector3(ZalriVia_ConvertClass.ToDouble(CalculatorText_X), ZalriVia_ConvertClass.ToDouble(CalculatorText_Y), 0);

            // The waypoint is written to whichever project is currently open.
            mainMenuForm.zalriViaProjectSettingsIO.WriteWayPoint(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, wayPointVector);

            // The sensor chain is started before the digging form opens, and this form closes only
            // afterwards.
            mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();
            mainMenuForm.StartGPSDiggingForm(true);

            DisposeAndClose();
        }

        /// <summary>
        /// Returns to the choice form, which is opened before this one closes.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            new ChooseHowToSetWayPointForm(mainMenuForm){ Visible = true}.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Handlers are detached before the buttons are disposed, and the form then closes through
        /// CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
      if (SaveButton != null) { SaveButton.Pressed -= new EventHandler(SaveButton_Pressed); }

            if (BackButton != null) { BackButton.Dispose(); }
      if (SaveButton != null) { SaveButton.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
