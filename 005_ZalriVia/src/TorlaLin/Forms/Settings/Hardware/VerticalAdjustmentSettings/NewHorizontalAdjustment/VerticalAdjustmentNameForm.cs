/*
 * Collects the name for a new vertical adjustment on an on-screen keyboard and starts the
 * value-entry wizard with it. The same file also defines the struct that carries an adjustment's
 * parameters. Next does nothing except re-enable the form when the name is empty. It shows an
 * error form when the name exactly matches a stored one. Otherwise it opens
 * VerticalAdjustmentValuesForm with zeroed parameters, starting at origin north. Back returns to
 * the adjustment list, and each move to another form opens that form before DisposeAndClose
 * detaches handlers and disposes the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;

using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment;

namespace TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment
{
    public class VerticalAdjustmentNameForm : ZalriViaForm
    {
        //Buttons
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

        private KeyBoard keyBoard;

        private System.ComponentModel.IContainer components;

        public VerticalAdjustmentNameForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();

        }


        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // The keyboard's Text is the name that NextButton_Pressed checks and passes on.
            keyBoard = new KeyBoard(this,
                                    mainMenuForm.allTextStrings.String_Name,
                                    mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

            //BackButton

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);


            //Next button

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);


        }

        //Event handlers

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form blocks repeated presses while the name is checked. It is
            // re-enabled here only for an empty name, since success closes the form.
            this.Enabled = false;

            if (keyBoard.Text != "")
            {
                string[] sVerticalAdjustments = mainMenuForm.ex.GetAllVerticalAdjustmentNames();

                bool bVerticalAdjustmentNameAlreadyExists = false;

                // Comparison is exact and case-sensitive, so "Road" and "road" count as different
                // names. The loop stops at the first match.
                for (int i = 0; i < sVerticalAdjustments.Length; i++)
                {
                    if (keyBoard.Text == sVerticalAdjustments[i])
                    {
                        bVerticalAdjustmentNameAlreadyExists = true;

                        break;
                    }
                }

                if (bVerticalAdjustmentNameAlreadyExists)
                {
                    // This form is passed as the parent and stays open beneath the error form.
                    GeneralErrorForm generalErrorForm = new GeneralErrorForm(
                        this, ErrorState.ProjectNameAlreadyExists);

                    generalErrorForm.Visible = true;
                    generalErrorForm.Activate();
                }
                else
                {
                    // A default struct starts all seven parameters at zero. Editing begins at
                    // OriginNorth, the first row in the list, and the typed name goes along as the
                    // adjustment's name.
                    VerticalAdjustmentValuesForm enterVerticalAdjustmentValuesForm = new VerticalAdjustmentValuesForm(mainMenuForm,
                        new VerticalAdjustmentParameters(), true,
                        VerticalAdjustmentValuesForm.ValueToSet.OriginNorth, keyBoard.Text);

                    enterVerticalAdjustmentValuesForm.Visible = true;
                    enterVerticalAdjustmentValuesForm.Activate();

                    this.DisposeAndClose();
                }
            }
            else
            {
                this.Enabled = true;
            }

        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            VerticalAdjustmentForm frm = new VerticalAdjustmentForm(mainMenuForm);
            frm.Visible = true;
            frm.Activate();
            this.DisposeAndClose();
        }

        //Disposeandclose method

        public override void DisposeAndClose()
        {
            // Handlers are detached first, then the buttons and keyboard are disposed, and
            // CloseAndDispose runs last.
            if (BackButton != null)
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);

            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);

            if (BackButton != null)
                BackButton.Dispose();

            if (NextButton != null)
                NextButton.Dispose();

            if (keyBoard != null)
                keyBoard.Dispose();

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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }

    }
    /// <summary>
    /// Holds one vertical adjustment: an origin, a height constant and slopes, each a plain double
    /// with no range checks. As a struct it is copied on assignment and when passed by value, so a
    /// receiver's changes do not reach the caller's copy.
    /// </summary>
    public struct VerticalAdjustmentParameters
    {
        private double originNorth;
        private double originEast;
        private double constantAdjustment;
        /// <summary>
        /// The parts-per-million slopes and SlopeNorth/SlopeEast are separate fields, and setting
        /// one pair does not change the other.
        /// </summary>
        private double slopeNorthInPartsPerMillion;
        private double slopeEastInPartsPerMillion;
        private double  slopeNorth;
        private double  slopeEast;

        public double OriginNorth
        {
            get
            {
                return originNorth;
            }

            set
            {
                originNorth = value;
            }
        }

        public double OriginEast
        {
            get
            {
                return originEast;
            }

            set
            {
                originEast = value;
            }
        }

        public double ConstantAdjustment
        {
            get
            {
                return constantAdjustment;
            }

            set
            {
                constantAdjustment = value;
            }
        }

        public double SlopeNorthInPartsPerMillion
        {
            get
            {
                return slopeNorthInPartsPerMillion;
            }

            set
            {
                slopeNorthInPartsPerMillion = value;
            }
        }

        public double SlopeEastInPartsPerMillion
        {
            get
            {
                return slopeEastInPartsPerMillion;
            }

            set
            {
                slopeEastInPartsPerMillion = value;
            }
        }

        public double SlopeNorth
        {
            get
            {
                return slopeNorth;
            }

            set
            {
                slopeNorth = value;
            }
        }

        public double SlopeEast
        {
            get
            {
                return slopeEast;
            }

            set
            {
                slopeEast = value;
            }
        }
    }
}
