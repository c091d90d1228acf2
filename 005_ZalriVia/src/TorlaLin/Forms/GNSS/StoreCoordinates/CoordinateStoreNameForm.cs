/*
 * First step of storing a coordinate set: the operator types a name on the on-screen keyboard.
 * Next checks the name against the names already stored and, if it is new, opens
 * ExcavatorOrRodForm carrying it. Back returns to CoordinateSetsForm. Each path opens the next
 * form before closing this one through DisposeAndClose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TorlaLin.Controls;

using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Enums;
using System.Drawing.Imaging;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using TorlaLin.Forms.Verification;
using TorlaLin.Forms.GNSS;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests;
using ZalriVia;


namespace TorlaLin.Forms.GNSS.StoreCoordinates
{
    public class CoordinateStoreNameForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private KeyBoard keyBoard;

        private bool fromDigWarn;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs before mainMenuForm is set. AddControlsAndCreateObjects runs
        /// after it, since it reads settings and strings from the main menu.
        /// </summary>
        public CoordinateStoreNameForm(MainMenu.MainMenuForm mainMenuFormIncoming, bool fromDigWarn)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            this.fromDigWarn = fromDigWarn;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Applies the standard window settings and draws the machine's mode heading onto the form
        /// graphics. It then creates the two buttons and the keyboard, whose text holds the name.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.String_Name, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
        }

        /// <summary>
        /// An empty name re-enables the form and does nothing. Matching uses string.Equals, which
        /// is ordinal and case-sensitive, so with stored names Test and Pit the entry test is
        /// accepted. A duplicate shows the name-exists error form.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (keyBoard.Text != "")
            {
                string[] namesAllowed = mainMenuForm.ex.GetAllCoordinateCheckNames();

                bool nameExists = false;
                for (int i = 0; i < namesAllowed.Length; i++)
                {
                    if (keyBoard.Text.Equals(namesAllowed[i]) == true)
                    {
                        nameExists = true;
                        break;
                    }
                }

                if (nameExists == true)
                {
                    GeneralErrorForm generalErrorForm1 = new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists);
                    generalErrorForm1.Visible = true;
                    generalErrorForm1.Activate();
                }
                else
                {
                    // Only the typed name goes forward, wrapped in a new InfoToStoreCoordinate;
                    // the warning flag is passed along too.
                    ExcavatorOrRodForm excavatorOrRodForm = new ExcavatorOrRodForm(mainMenuForm, new InfoToStoreCoordinate(keyBoard.Text), fromDigWarn);
                    excavatorOrRodForm.Visible = true;
                    excavatorOrRodForm.Activate();
                    DisposeAndClose();
                }
            }
            else
            {
                this.Enabled = true;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            CoordinateSetsForm coordinateSetsForm = new CoordinateSetsForm(mainMenuForm, fromDigWarn);
            coordinateSetsForm.Visible = true;
            coordinateSetsForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Handlers are removed before the controls are disposed, then the form is closed and
        /// disposed.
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
            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout only; the window settings applied afterwards come from
        /// AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
    }
}
