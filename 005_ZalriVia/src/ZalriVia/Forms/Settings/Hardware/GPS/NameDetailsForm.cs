/*
 * Takes a name for an adjustment on an on-screen keyboard and stores the adjustment parameters
 * under it. The prevForm string decides the action: "heightdetails" creates a new adjustment, and
 * "adjustmentdetails" renames an existing one by deleting it and creating it again under the new
 * name. In every case the parameters become the post-conversion adjustment of the current
 * localization, and AdjustmentDetailsForm opens. The back button returns to whichever form
 * prevForm names.
 */
using ZalriVia.Geodesy;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using System;
using XYZParameters = TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters;
using static TorlaLin.Mathematics.LocalTransformations.XYZTransformation;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    /// <summary>
    /// This form lets you enter a name for a prelocalized adjustment.
    /// </summary>
    public class NameDetailsForm : ZalriViaForm
    {
        private string keyBoardInitialText = "";

        private PictureBoxButton BackButton;
        private KeyBoard keyBoard;
        private PictureBoxButton UseButton;
        /// <summary>
        /// Name given by the caller; after a store it is replaced by the entered name, which the
        /// next form receives.
        /// </summary>
        private string adjustmentName;
        private string prevForm;
        /// <summary>
        /// Parameters gathered by the earlier forms; they are passed back unchanged when going
        /// back, so their values are kept.
        /// </summary>
        private XYZParameters xyzParameters;

        private System.ComponentModel.IContainer components;

        public NameDetailsForm(MainMenuForm mainMenuFormIncoming,
                               string adjustmentName,
                               string prevForm,
                               XYZParameters xyzParameters)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            this.adjustmentName = adjustmentName;
            this.prevForm = prevForm;
            this.xyzParameters = xyzParameters;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Creates the controls.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += BackButton_Pressed;

                keyBoardInitialText = mainMenuForm.allTextStrings.Name;
                this.keyBoard = new KeyBoard(this, keyBoardInitialText, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

                this.UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButtonAtRight(mainMenuForm, this);
                UseButton.Pressed += UseButton_Pressed;
                // Prefills the keyboard with the existing name when one is given; otherwise it
                // shows the Name prompt.
                if (!string.IsNullOrEmpty(adjustmentName))
                {
                    keyBoard.Text = adjustmentName;
                }
            }
            catch (OutOfMemoryException)
            {
            }
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            var adjustmentNameList = mainMenuForm.ex.GetAllXYZNames();

            bool alreadyExists = false;

            // Exact, case-sensitive comparison against each stored adjustment name; e.g. "Site A"
            // blocks "Site A" but not "site a". When renaming, keeping the old name also counts as
            // a duplicate if the list holds it.
            for (int i = 0; i < adjustmentNameList.Length; i++)
            {
                if (keyBoard.Text == adjustmentNameList[i])
                {
                    alreadyExists = true;
                    break;
                }
            }

            // On a duplicate the error form opens on top, and nothing is stored or changed.
            if (alreadyExists)
            {
                var errorForm = new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists) { Visible = true };
                errorForm.Activate();

                return;
            }

            // prevForm is compared in lower case, so "HeightDetails" also matches.
            if (prevForm.ToLower() == "heightdetails")
            {
                mainMenuForm.ex.CreateNewXYZ(keyBoard.Text,  xyzParameters, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                adjustmentName = keyBoard.Text;
            }

            if (prevForm.ToLower() == "adjustmentdetails")
            {
                // A rename is a delete of the old name followed by a create under the new one,
                // with the same parameters.
                mainMenuForm.ex.DeleteXYZ(adjustmentName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.CreateNewXYZ(keyBoard.Text, xyzParameters, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                adjustmentName = keyBoard.Text;
            }

            // Runs for either caller, and also when prevForm matches neither; in that case nothing
            // is stored but the adjustment is still applied.
            mainMenuForm.localization.PostConversionAdjustment = new TopocentricPoint((Length)xyzParameters.dCoordinates.Y, (Length)xyzParameters.dCoordinates.X, (Length)xyzParameters.dCoordinates.Z);

            var adjustmentDetailsForm = new AdjustmentDetailsForm(mainMenuForm, adjustmentName) { Visible = true };
            adjustmentDetailsForm.Activate();
            DisposeAndClose();

        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // When prevForm matches neither name, the back press does nothing.
            if (prevForm.ToLower() == "adjustmentdetails")
            {
                var adjustmentDetailsForm = new AdjustmentDetailsForm(mainMenuForm, adjustmentName) { Visible = true };
                adjustmentDetailsForm.Activate();
                DisposeAndClose();
            }
            if (prevForm.ToLower() == "heightdetails")
            {
                // Reopens the height step with "northingdetails" as its caller and the same
                // parameters, so the values already entered are passed back.
                var heightDetailsForm = new HeightDetailsForm(mainMenuForm, "", "northingdetails", xyzParameters) { Visible = true };
                heightDetailsForm.Activate();
                DisposeAndClose();
            }
        }

        /// <summary>
        /// If you open a new form that shouldn't call this form when pressing the back button, remember
        /// to call this method.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Dispose();

            if (UseButton != null)
                UseButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            //
            // NameDetailsForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NameDetailsForm";
            this.Text = "NameDetailsForm";
            this.ResumeLayout(false);
        }
    }
}
