/*
 * Shows a read-only summary of the current digging setup in a two-column list with a single OK
 * button. The constructor runs designer setup, stores the main menu form and then builds the
 * controls, because every value shown is fetched through that form's helpers and its excavator
 * data object. The list always holds mode, machine and bucket rows, and GPS mode adds XYZ shift,
 * adjusted height and office user rows. Pressing OK sets the dialog result to OK and runs
 * DisposeAndClose, which unhooks the handler and disposes the list and every child control.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.GraphicClasses.VariousForms
{
    internal class ShowDiggingInfoForm : ZalriViaForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        PictureBoxButton OkButton = null;

        TwoColumnListBox listBox = null;

        /// <summary> 
        /// Clean up any resources being used.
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
            this.components = new System.ComponentModel.Container();
            this.Text = "ShowDiggingInfoForm";
        }

        internal ShowDiggingInfoForm(MainMenuForm mainMenuForm)
        {
            InitializeComponent();

            // The main menu form must be stored before AddControlsAndCreateObjects runs, since
            // every button and row is read through it.
            this.mainMenuForm = mainMenuForm;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.OkButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Navigation_OK);
            this.OkButton.Pressed += new EventHandler(OkButton_Pressed);

            // Each row is added as a label with AddItem, followed at once by its value with
            // AddItemSecondColum, which keeps each label and value paired in the list.
            this.listBox = new TwoColumnListBox(this, this.mainMenuForm);

            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Navigation_Mode);
            this.listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetModeText(mainMenuForm));

            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Machine_Machine);
            this.listBox.AddItemSecondColum(UsefulStringMethods.GetOnlyMachineNames(this.mainMenuForm.ex.GetCurrentExcavatorName));

            this.listBox.AddItem(UsefulStringMethods.GetSingleBucketText(this.mainMenuForm));
            this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadCurrentBucket(this.mainMenuForm.ex.GetCurrentExcavatorName));

            if (UsefulBoolMethods.IsGPSMode(this.mainMenuForm) == true)
            {
                this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_XYZShift);

                // A current XYZ name of "sNone" and an empty list of XYZ names both show the
                // translated none text instead of a name.
                if (mainMenuForm.ex.ReadCurrentXYZ() == "sNone" || mainMenuForm.ex.GetAllXYZNames().Length < 1)
                {
                    this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Project_None);
                }
                else
                {
                    this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadCurrentXYZ());
                }

                this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_HeightAdjusted);
                this.listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(-Convert.ToDouble(this.mainMenuForm.zalriViaProjectSettingsIO.ReadProjectHeightAdjusted(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject)), 3).ToString(), 3) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                this.listBox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.ZalriViaOffice);
                this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadDPOfficeUsername());
            }

            // The list is drawn once, after all rows are in place.
            this.listBox.DrawListBox();
        }

        void OkButton_Pressed(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            this.OkButton.Pressed -= new EventHandler(OkButton_Pressed);
            this.listBox.Dispose();
            // Disposing a control removes it from Controls, so the loop walks from the last index
            // down and no entry is skipped as the collection shrinks.
            for (int a = this.Controls.Count - 1; a >= 0; a--)
            {
                this.Controls[a].Dispose();
            }
        }
    }
}
