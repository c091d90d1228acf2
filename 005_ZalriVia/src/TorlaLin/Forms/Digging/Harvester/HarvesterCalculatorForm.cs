/*
 * Lets the user key in one harvester measurement or angle, chosen by the TypeOfValue given to the
 * constructor, and store it for the current excavator. AddControlsAndCreateObjects builds the back
 * and save buttons, picks a meter or plus/minus angle calculator and draws a heading. The save
 * handler parses the calculator text, stores it through mainMenuForm.ex and opens a fresh
 * HarvesterSettingsForm; back opens that form without storing. Both paths end in DisposeAndClose,
 * which unhooks and disposes the buttons before closing the form.
 */
using OpenNETCF.WindowsCE;
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Digging.Harvester
{
    public class HarvesterCalculatorForm : ZalriViaForm
    {
        /// <summary>
        /// Selects which value the form edits; the same value decides the calculator kind, the
        /// heading drawn and which store call runs on save.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TypeOfValue
        {
            ArmLengthOut,
            AngleADC,
            SylinderLengthStraightForward,
            SylinderLengthToTheSide,
            CenterBoltToSylinderBoltForwardWagon,
            CenterBoltToSylinderBoltBackWagon
        }

        private PictureBoxButton backButton;
        private PictureBoxButton saveButton;
        /// <summary>
        /// Stays null if typeOfValue matches no case in AddControlsAndCreateObjects; the save
        /// handler reads its Text.
        /// </summary>
        private TorlaLin.DrawingClasses.GraphicClasses.Calculator calculator;
        private TypeOfValue typeOfValue;
        private System.ComponentModel.IContainer components;

        #region constructor
        public HarvesterCalculatorForm(MainMenuForm mainMenuFormIncoming, TypeOfValue typeOfValue)
        {
            // Both fields are set before InitializeComponent and AddControlsAndCreateObjects run,
            // because the latter reads mainMenuForm and typeOfValue.
            this.mainMenuForm = mainMenuFormIncoming;
            this.typeOfValue = typeOfValue;
            InitializeComponent();

            AddControlsAndCreateObjects();
        }
        #endregion

        #region function - addControlsAndCreateObjects
        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.backButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.backButton.Pressed += new EventHandler(this.backButton_Pressed);
            this.saveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            this.saveButton.Pressed += new EventHandler(this.saveButton_Pressed);
            // The five length values share the meter calculator and only AngleADC gets the
            // plus/minus angle calculator; an undefined enum value leaves calculator null.
            switch (this.typeOfValue)
            {
                case TypeOfValue.ArmLengthOut:
                case TypeOfValue.SylinderLengthStraightForward:
                case TypeOfValue.SylinderLengthToTheSide:
                case TypeOfValue.CenterBoltToSylinderBoltForwardWagon:
                case TypeOfValue.CenterBoltToSylinderBoltBackWagon:
                    this.calculator = this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
                    break;
                case TypeOfValue.AngleADC:
                    this.calculator = this.mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(this);
                    break;
                default:
                    break;
            }
            // Draws the heading for the chosen value; ArmLengthOut falls to default and AngleADC
            // breaks at once, so neither gets a heading.
            switch (this.typeOfValue)
            {
                case TypeOfValue.AngleADC:
                    break;

                case TypeOfValue.SylinderLengthStraightForward:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText("Length sylinder straight", this.Graphics_ZalriViaForm);
                    break;

                case TypeOfValue.SylinderLengthToTheSide:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText("Length sylinder to the side", this.Graphics_ZalriViaForm);
                    break;

                case TypeOfValue.CenterBoltToSylinderBoltBackWagon:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText("Center bolt sylinder bolt back wagon", this.Graphics_ZalriViaForm);
                    break;

                case TypeOfValue.CenterBoltToSylinderBoltForwardWagon:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText("Center bolt sylinder bolt forward wagon", this.Graphics_ZalriViaForm);
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region save button pressed
        private void saveButton_Pressed(object sender, EventArgs e)
        {
            // Every case parses calculator.Text with Convert.ToSingle, which throws
            // FormatException for text that is not a number, and stores the result under the name
            // returned by GetCurrentExcavatorName.
            switch (this.typeOfValue)
            {
                case TypeOfValue.SylinderLengthToTheSide:
                    this.mainMenuForm.ex.StoreHarvesterSylinderLengthToTheSide(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToSingle(this.calculator.Text));
                    break;
                case TypeOfValue.SylinderLengthStraightForward:
                    this.mainMenuForm.ex.StoreHarvesterLengthCenterToBoltForwardWagon(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToSingle(this.calculator.Text));
                    break;
                case TypeOfValue.CenterBoltToSylinderBoltForwardWagon:
                    this.mainMenuForm.ex.StoreHarvesterLengthCenterToBoltBackWagon(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToSingle(this.calculator.Text));
                    break;
                case TypeOfValue.CenterBoltToSylinderBoltBackWagon:
                    this.mainMenuForm.ex.StoreHarvesterDistanceToSylinderLengthStraightForward(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToSingle(this.calculator.Text));
                    break;
                case TypeOfValue.ArmLengthOut:
                    this.mainMenuForm.ex.StoreHarvesterLengthArmOut(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToSingle(this.calculator.Text));
                    break;
                case TypeOfValue.AngleADC:
                    // The typed angle is in degrees and is stored multiplied by pi/180, so 90
                    // becomes about 1.5708 radians and -45 about -0.7854.
                    this.mainMenuForm.ex.StoreHarvesterAngleWrittenAdc(mainMenuForm.ex.GetCurrentExcavatorName, System.Convert.ToSingle(calculator.Text) * 0.017453292f);
                    break;
                default:
                    break;
            }
            // The settings form is shown and activated before DisposeAndClose tears this form
            // down; this runs after every case, including the default one that stores nothing.
            HarvesterSettingsForm harvesterSettingsForm = new HarvesterSettingsForm(this.mainMenuForm);
            harvesterSettingsForm.Visible = true; harvesterSettingsForm.Activate();
            this.DisposeAndClose();
        }
        #endregion

        #region event function back button
        private void backButton_Pressed(object sender, EventArgs e)
        {
            // Returns to a new settings form without storing the calculator value.
            HarvesterSettingsForm harvesterSettingsForm = new HarvesterSettingsForm(this.mainMenuForm);
            harvesterSettingsForm.Visible = true; harvesterSettingsForm.Activate();
            this.DisposeAndClose();
        }
        #endregion

        #region function - DisposeAndClose
        /// <summary>
        /// Each button's Pressed handler is removed before that button is disposed, and both
        /// buttons are handled before CloseAndDispose closes the form itself.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.backButton != null)
            {
                this.backButton.Pressed -= new EventHandler(this.backButton_Pressed);
            }
            if (this.backButton != null)
            {
                this.backButton.Dispose();
            }
            if (this.saveButton != null)
            {
                this.saveButton.Pressed -= new EventHandler(this.saveButton_Pressed);
            }
            if (this.saveButton != null) { this.saveButton.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        /// <summary>
        /// components is not assigned in InitializeComponent, so the null check keeps this from
        /// failing; base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "HarvesterCalculatorForm";
            this.Text = "HarvesterCalculatorForm";
            this.ResumeLayout(false);
        }
    }
}
