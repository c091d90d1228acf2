/*
 * Shows a confirmation screen that asks whether to delete one named projection and returns to the
 * predefined projection list either way. The constructor stores the main menu form and the
 * projection name, then builds the screen. Pressing Yes deletes the projection through the main
 * menu form and updates its shared GPS position state; pressing No deletes nothing. Both paths
 * open a new list form first and then close this one.
 */
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Controls;
using System;

namespace TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm
{
    public class DeleteProjectionYesNoForm : ZalriViaForm
    {
        #region PICTUREBOX BUTTONS

        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;

        #endregion //PICTUREBOX BUTTONS

        #region STRING VARIABLES

        /// <summary>
        /// Name of the projection the screen asks about. It is drawn in the question text and
        /// passed unchanged to DeleteProjection.
        /// </summary>
        private string sProjection;

        #endregion //STRING VARIABLES

        #region CONSTRUCTOR

        /// <summary>
        /// DeleteProjectionYesNoForm Konstruktor
        /// </summary>
        /// <param name="mainMenuFormIncoming">Hauptklasse</param>
        public DeleteProjectionYesNoForm(MainMenuForm mainMenuFormIncoming, string sProjectionIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            sProjection = sProjectionIncoming;

            // This must run after both fields are set, because it reads mainMenuForm and
            // sProjection.
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // The standard window settings are applied before the question and tracking text are
            // drawn onto this form's graphics.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(this.Graphics_ZalriViaForm, sProjection, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            //YES BUTTON
            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            //NO BUTTON
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }

        #endregion //CONSTRUCTOR

        #region YES AND NO BUTTONS

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The shared position system struct is passed by ref, so DeleteProjection can change
            // the main menu form's GPS state in place.
            mainMenuForm.ex.DeleteProjection(sProjection, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

            // The list form is opened with the same arguments (0, false) as on the No path.
            new ZalriVia.MainMenu.Settings.Hardware.GPS.PredefinedProjectionForm(mainMenuForm, 0, false) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            new ZalriVia.MainMenu.Settings.Hardware.GPS.PredefinedProjectionForm(mainMenuForm, 0, false) { Visible = true }.Activate();
            DisposeAndClose();
        }

        #endregion //YES AND NO BUTTONS

        #region CLOSING & DISPOSING METHODS

        /// <summary>
        /// Handlers are detached before the controls are disposed. Only controls that were created
        /// are touched, so this also works if setup stopped partway.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (YesButton != null)
            {
                // Removal works with a new delegate because delegates compare equal when their
                // target and method match.
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }

            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (YesButton != null)
            {
                YesButton.Dispose();
            }

            if (NoButton != null)
            {
                NoButton.Dispose();
            }

            // The form itself is closed and disposed last, after its own controls.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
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
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DeleteProjectionYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteProjectionYesNoForm";
            this.Text = "DeleteProjectionYesNoForm";
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;

        #endregion

    }
}
