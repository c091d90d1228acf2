/*
 * Asks, as a wizard step, how a coordinate should be obtained, offering project punch or reference
 * point in a one-column list headed by the prompt from zalriViaProjectsValues. Next maps the
 * selected row to a WayToChoosePoint, stores it temporarily in zalriViaProjectsValues and moves
 * forward, also passing the selected item's text. Back moves backward. Only wizard Back and Next
 * buttons are built, so this form has no editing mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia;

namespace TorlaLin.Forms.Digging.Projects
{
	public class ChooseHowToGetCoordinateForm : ProjectSetupForm
	{
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        /// <summary>
        /// Row order matters because NextButton_Pressed maps rows by index: row 0 (project punch)
        /// becomes Type and row 1 (reference point) becomes Bucket.
        /// </summary>
        OneColumnListBox listBox;
		
        public ChooseHowToGetCoordinateForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
        {
            InitializeComponent();
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {            
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(zalriViaProjectsValues.GetRightTracking(), this.Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            listBox = new OneColumnListBox(this, zalriViaProjectsValues.GetRightText() + ":", "", mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_ProjectPunch);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ReferencePoint);            
            // Preselects the first row, so Next always has a row to map.
            listBox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {

			// Bucket is the starting value and is kept for any index not matched by a case.
			WayToChoosePoint wayToChoosePoint=ZalriVia.WayToChoosePoint.Bucket;
            switch (listBox.SelectedIndex)
            {
                case 0:
					wayToChoosePoint=ZalriVia.WayToChoosePoint.Type;
                    break;
                case 1:
					wayToChoosePoint = ZalriVia.WayToChoosePoint.Bucket;
                    break;
                case 2:
					wayToChoosePoint = ZalriVia.WayToChoosePoint.File;
                    break;                
            }
            // The choice is stored before GoToRightForm so the next step can use it; the item's
            // display text goes along as the last argument.
            zalriViaProjectsValues.TemporarySetRightValue(wayToChoosePoint);
            zalriViaProjectsValues.GoToRightForm(this, true, false, listBox.ItemName(listBox.SelectedIndex));
        }

        /// <summary>
        /// Moves backward without storing a choice.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
			zalriViaProjectsValues.GoToRightForm(this, false, false, "");
        }



        /// <summary>
        /// Detaches the button handlers, disposes the picture box, buttons and list, then closes
        /// the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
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
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

		#region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChooseHowToGetCoordinateForm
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
