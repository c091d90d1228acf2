/*
 * Lets the user choose which kind of Helmert transformation to define for the name carried through
 * the wizard, then opens the matching parameter entry form. The list offers a seven-parameter
 * transformation at index 0 and a 2D transformation at index 1. The Next button maps the selected
 * index to a form through a switch, so the order of the AddItem calls and the case numbers must
 * stay aligned. Each entry form starts with fresh parameters, the Northing value and the carried
 * name. Back reopens TYpeOfEllipsoideForm with the same name. DisposeAndClose releases the
 * handlers, then the controls, then the form.
 */
using ZalriVia;
using ZalriVia.Business.Entities;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;

using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using Helmert2DParameters = TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation.Helmert2DParameters;
using Helmert3DParameters = TorlaLin.Mathematics.LocalTransformations.HelmertTransformation.Helmert3DParameters;
using static TorlaLin.Mathematics.LocalTransformations.HelmertTransformation;
using static TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation;

namespace TorlaLin.Forms.Settings.Hardware.HelmertSettings.NewHelmert
{
    public class TYpeOfhelmertForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        /// <summary>
        /// Name chosen earlier in the wizard. It is only passed on, either forward to the parameter
        /// form or back to the ellipsoid form, so it survives moving in either direction.
        /// </summary>
        private String sHelmertName;
        private PictureBoxButton NextButton;
        private OneColumnListBox  listBox;
        private System.ComponentModel.IContainer components;

        public TYpeOfhelmertForm(MainMenuForm mainMenuFormIncoming, string sHelmertNameIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            sHelmertName = sHelmertNameIncoming;
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            // The Next button's Pressed event is handled by UseButton_Pressed.
            NextButton =mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(UseButton_Pressed);

            // The position of each item in this list is the index that the switch in
            // UseButton_Pressed tests.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Helmert_TypeOfLocalTransformation, mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Helmert_SevenPointParameters);
            listBox.AddItem(mainMenuForm.allTextStrings.Helmert_2D);
            // Selecting the first item up front means that pressing Next without touching the list
            // opens the seven-parameter form.
            listBox.SelectedIndex = 0;
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {

            // An index other than 0 or 1 matches no case, so nothing opens and this form stays as
            // it is.
            switch (listBox.SelectedIndex)
            {
                // Starts the seven-parameter entry with a new Helmert3DParameters(false, false),
                // ValueToSet.Northing and the carried name. This form is disposed only after the
                // new one is visible.
                case 0: new Helmert7PointParametersValuesForm(mainMenuForm, new Helmert3DParameters(false, false), true, Helmert7PointParametersValuesForm.ValueToSet.Northing, sHelmertName) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;

                // The 2D path mirrors case 0, using a default Helmert2DParameters and
                // Helmert2DValuesForm's own ValueToSet.Northing.
                case 1: new Helmert2DValuesForm(mainMenuForm, new Helmert2DParameters(), true, Helmert2DValuesForm.ValueToSet.Northing, sHelmertName) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
            }
        }


        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Going back passes true and sHelmertName, the same arguments HelmertNameForm uses
            // when it opens this ellipsoid step.
            new TYpeOfEllipsoideForm(mainMenuForm, true, sHelmertName) { Visible = true }.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Handlers are detached before the buttons are disposed. The list box is disposed
            // last, just before the form itself is closed.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(UseButton_Pressed);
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
        #region Codeplace for Visual Studio: no editing allowed.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            // HelmertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HelmertForm";
            this.Text = "HelmertForm";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion



    }
}
