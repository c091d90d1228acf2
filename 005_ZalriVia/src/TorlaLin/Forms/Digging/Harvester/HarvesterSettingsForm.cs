using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using ZalriVia.MainMenu.Digging;

namespace TorlaLin.Forms.Digging.Harvester
{
    /// <summary>
    /// Settings menu of the harvester screen: the three serial ports (machine, ADC, arm length
    /// sensor), the arm sensor calibration, logging on or off and the harvester geometry values.
    /// Each of those forms returns here; Back returns to the harvester screen.
    /// </summary>
    public class HarvesterSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Geometry values in list order, after the five rows above them.
        /// </summary>
        private static readonly HarvesterCalculatorForm.TypeOfValue[] valueRows =
        {
            HarvesterCalculatorForm.TypeOfValue.ArmLengthOut,
            HarvesterCalculatorForm.TypeOfValue.AngleADC,
            HarvesterCalculatorForm.TypeOfValue.SylinderLengthStraightForward,
            HarvesterCalculatorForm.TypeOfValue.SylinderLengthToTheSide,
            HarvesterCalculatorForm.TypeOfValue.CenterBoltToSylinderBoltForwardWagon,
            HarvesterCalculatorForm.TypeOfValue.CenterBoltToSylinderBoltBackWagon
        };

        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;
        private OneColumnListBox listBox;
        private IContainer components;

        public HarvesterSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            SelectButton.Pressed += SelectButton_Pressed;

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Machine_Harvester, "", mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_ComPortSettings + " machine");
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_ComPortSettings + " ADC");
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_ComPortSettings + " arm sensor");
            listBox.AddItem("Calibrate arm sensor");
            listBox.AddItem("Log all data");
            listBox.AddItem("Length arm out");
            listBox.AddItem("Angle ADC");
            listBox.AddItem("Length sylinder straight");
            listBox.AddItem("Length sylinder to the side");
            listBox.AddItem("Center bolt sylinder bolt forward wagon");
            listBox.AddItem("Center bolt sylinder bolt back wagon");
            listBox.SelectedIndex = 0;
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            Form next;
            switch (listBox.SelectedIndex)
            {
                case 0:
                    next = new HarvesterComPortForm(mainMenuForm);
                    break;
                case 1:
                    next = new HarvesterComPortFormADC(mainMenuForm);
                    break;
                case 2:
                    next = new HarvesterComPortFormNewArmSensor(mainMenuForm);
                    break;
                case 3:
                    next = new HarvesterCalibrateNewArmSensorForm(mainMenuForm);
                    break;
                case 4:
                    next = new HarvesterLogOnOffForm(mainMenuForm);
                    break;
                default:
                    next = new HarvesterCalculatorForm(mainMenuForm, valueRows[listBox.SelectedIndex - 5]);
                    break;
            }
            next.Visible = true;
            next.Activate();
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            new HarvesterForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
                BackButton.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Pressed -= SelectButton_Pressed;
                SelectButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "HarvesterSettingsForm";
            Text = "HarvesterSettingsForm";
            ResumeLayout(false);
        }
    }
}
