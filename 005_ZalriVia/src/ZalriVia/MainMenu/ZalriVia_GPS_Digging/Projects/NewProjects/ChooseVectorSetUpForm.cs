/*
 * Wizard step that lets the user pick how a vector is set up: by two coordinates, or by a point,
 * direction and grade. Next stores the matching TypeOfVectorSetup on the project values object and
 * moves forward through GoToRightForm with the chosen row's text. Back moves backward with an
 * empty label. The header, the list heading and the choice of the next form all come from
 * zalriViaProjectsValues.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.Bucket;
using ZalriViaImages;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    [System.Reflection.ObfuscationAttribute(Feature = "renaming", ApplyToMembers = true)]
    class ChooseVectorSetUpForm : ProjectSetupForm
    {
        System.ComponentModel.IContainer components = null;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        OneColumnListBox listBox;

        /// <summary>
        /// Both fields must be set before AddControlsAndCreateObjects, which reads the header
        /// tracking and the list heading from the project values.
        /// </summary>
        internal ChooseVectorSetUpForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
        {
            this.InitializeComponent();
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(zalriViaProjectsValues.GetRightTracking(), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;

            // Row order matters: row 0 is two coordinates and row 1 is point, direction and grade,
            // matching the cases in NextButton_Pressed.
            listBox = new OneColumnListBox(this, zalriViaProjectsValues.GetRightText() + ":", "", mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_TwoCoordinates);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_PointDirectionAndGrade );
            // Selecting row 0 up front means Next always has a row to read.
            listBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Casting to NewZalriViaProjectInterface throws if the project values object does not
        /// implement it.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            switch (listBox.SelectedIndex)
            {
                case 0:
                    ((NewZalriViaProjectInterface)zalriViaProjectsValues).TemporarySetRightValue(TypeOfVectorSetup.TwoPoints);
                    break;
                case 1:
                    ((NewZalriViaProjectInterface)zalriViaProjectsValues).TemporarySetRightValue(TypeOfVectorSetup.Point_Direction_AndGrade);
                    break;
            }
            // The chosen row's text goes forward as the label for the next step.
            zalriViaProjectsValues.GoToRightForm(this, true, true, listBox.ItemName(listBox.SelectedIndex));
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back passes false for both flags and an empty label.
            zalriViaProjectsValues.GoToRightForm(this, false, false, "");
        }

        /// <summary>
        /// Removes both handlers before disposing the controls, then closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
    }
}
