/*
 * This wizard step asks how a new project's coordinate should be obtained, offering a project
 * punch entry and a reference point entry. The shared ZalriViaProjectsValues supplies the main
 * menu form, the tracking line and the list title. Next turns the selected row into a
 * WayToChoosePoint, stores it on the project values and asks them for the following form. Back
 * asks them for the previous form. Both buttons leave the actual navigation to GoToRightForm.
 */
using System;
using System.Drawing;


using System.Windows.Forms;
using ZalriVia.DrawingClasses;
using ZalriVia.Sensor.SerialPortIO;
using IxraVoCE;
using ZalriVia.GraphicClasses.VariousForms;

using CalriLio;

using ZalriVia.GraphicClasses;

using IxraVoCE.Vector;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    internal class ChooseHowToGetCoordinateForm : ZalriVia.GraphicClasses.VariousForms.ProjectSetupForm
	{
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listBox;



        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        #endregion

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

        #region Constructor
        /// <summary>
        /// mainMenuForm is taken from the project values before the controls are built, because
        /// AddControlsAndCreateObjects uses it throughout.
        /// </summary>
        internal ChooseHowToGetCoordinateForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
		{
            InitializeComponent();
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues= zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            // 
            // Window
            // 

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


            // The tracking line comes from the project values rather than from the current machine
            // mode.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(zalriViaProjectsValues.GetRightTracking(), Graphics_ZalriViaForm, mainMenuForm);

            #region m_BackButton

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);

            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            #endregion

            #region m_NextButton_
            // 
            // _NextButton
            // 
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            #endregion

            // The title is the project values' text followed by a colon.
            listBox = new OneColumnListBox(this, zalriViaProjectsValues.GetRightText() + ":", "", mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_ProjectPunch);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ReferencePoint);
            // Preselects the first row, so Next has a row to map even if the user never touches
            // the list.
            listBox.SelectedIndex = 0;

        }


        private void NextButton_Pressed(object sender, EventArgs e)
        {
           


            // Bucket is kept for any index that the switch does not handle.
            WayToChoosePoint localCodeFrom = WayToChoosePoint.Bucket ;

            // Row order matches the AddItem calls: index 0 (project punch) selects Type, index 1
            // (reference point) selects Bucket, and index 2 selects File.
            switch (listBox.SelectedIndex)
            {
                case 0:
                    localCodeFrom = WayToChoosePoint.Type;
                    break;
              
               case 1:

                    localCodeFrom= WayToChoosePoint.Bucket;
                 break;
                case 2:
                
                    localCodeFrom= WayToChoosePoint.File;
                 break;
            }

            ((NewZalriViaProjectInterface)zalriViaProjectsValues).TemporarySetRightValue(localCodeFrom);
            // The cast above throws InvalidCastException unless the project values implement
            // NewZalriViaProjectInterface. Navigation then goes forward with true as the second
            // argument, unlike Back's false, and with the chosen row's name.
            zalriViaProjectsValues.GoToRightForm(this, true, false, listBox.ItemName(listBox.SelectedIndex));

        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Makes the same call as Next, but with false and an empty name, and it stores no
            // choice first.
            zalriViaProjectsValues.GoToRightForm(this, false, false, "");
        }

        /// <summary>
        /// Button handlers are removed before their buttons are disposed. The picture box and list
        /// box are released before CloseAndDispose closes the form.
        /// </summary>
        internal override void DisposeAndClose()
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

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
    }
}
