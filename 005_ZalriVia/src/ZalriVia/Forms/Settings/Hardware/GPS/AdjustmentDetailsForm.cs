using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using XYZParameters = TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    /// <summary>
    /// Shows one stored local adjustment: its name, easting, northing and height. View opens the
    /// chosen value for editing (its form stores it and comes back here); Back returns to the
    /// adjustment list.
    /// </summary>
    public class AdjustmentDetailsForm : ZalriViaForm
    {
        private readonly string adjustmentName;
        private XYZParameters xyzParameters;
        private PictureBoxButton BackButton;
        private PictureBoxButton DetailsButton;
        private TwoColumnListBox listBox;
        private IContainer components;

        public AdjustmentDetailsForm(MainMenuForm mainMenuFormIncoming, string adjustmentName)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.adjustmentName = adjustmentName;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            DetailsButton.Pressed += DetailsButton_Pressed;

            xyzParameters = mainMenuForm.ex.ReadXYZ(adjustmentName);
            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Adjustment, string.Empty, mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Name);
            listBox.AddItemSecondColum(adjustmentName);
            listBox.AddItem(mainMenuForm.allTextStrings.LocalizationEasting);
            listBox.AddItemSecondColum(xyzParameters.dCoordinates.Y.ToString());
            listBox.AddItem(mainMenuForm.allTextStrings.LocalizationNorthing);
            listBox.AddItemSecondColum(xyzParameters.dCoordinates.X.ToString());
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
            listBox.AddItemSecondColum(xyzParameters.dCoordinates.Z.ToString());
            listBox.SelectedIndex = 0;
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            ZalriViaForm form;
            switch (listBox.SelectedIndex)
            {
                case 1:
                    form = new EastingDetailsForm(mainMenuForm, adjustmentName, "adjustmentdetails", xyzParameters);
                    break;
                case 2:
                    form = new NorthingDetailsForm(mainMenuForm, adjustmentName, "adjustmentdetails", xyzParameters);
                    break;
                case 3:
                    form = new HeightDetailsForm(mainMenuForm, adjustmentName, "adjustmentdetails", xyzParameters);
                    break;
                default:
                    form = new NameDetailsForm(mainMenuForm, adjustmentName, "adjustmentdetails", xyzParameters);
                    break;
            }
            form.Visible = true;
            form.Activate();
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            new AdjustmentsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
                BackButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
                DetailsButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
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
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "AdjustmentDetailsForm";
            Text = "AdjustmentDetailsForm";
            ResumeLayout(false);
        }
    }
}
