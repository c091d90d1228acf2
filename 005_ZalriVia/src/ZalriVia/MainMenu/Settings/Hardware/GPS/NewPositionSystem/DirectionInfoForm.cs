/*
 * Lets the user step through a list of facing directions for a GNSS board and confirm one of them.
 * The constructor stores the list and the message, finds the index of the current direction, and
 * then builds the standard window with Back, Save, Up and Down buttons before drawing the first
 * picture. Up and Down move numberSelected around the list with wraparound and redraw the picture.
 * Save and Back only set DialogResult to OK or Cancel, so the chosen index stays in
 * numberSelected.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using System.Drawing;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem {
    /// <summary>
    /// Form voor het veranderen van de standaard opstelling van een GNSS-bord
    /// </summary>
    internal class DirectionInfoForm : ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm {
        private System.ComponentModel.IContainer components;

        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        private ZalriVia.GraphicClasses.PictureBoxButton SaveButton;
        private ZalriVia.GraphicClasses.PictureBoxButton UpButton;
        private ZalriVia.GraphicClasses.PictureBoxButton DownButton;

        /// <summary>
        /// The choices in display order. The array must hold at least one entry, because
        /// DrawPicture indexes it with numberSelected without a check.
        /// </summary>
        private ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing[] directionsFacing;

        /// <summary>
        /// Index into directionsFacing of the direction on screen. It is internal, so the chosen
        /// index can be read outside the form after Save.
        /// </summary>
        internal int numberSelected;

        /// <summary>
        /// Text drawn above the direction name on every redraw.
        /// </summary>
        private string messageBeforeDirection;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }


        internal DirectionInfoForm(MainMenuForm mainMenuFormIncoming, DirectionsFacing[] directionsFacing, DirectionsFacing currentDirection, string messageBeforeDirection) {
            this.InitializeComponent();
            this.directionsFacing = directionsFacing;
            this.messageBeforeDirection = messageBeforeDirection;
            // The index must be set before AddControlsAndCreateObjects runs, because that method
            // ends in DrawPicture, which reads directionsFacing[numberSelected].
            this.numberSelected = UsefulArrayMethods.GetSelectedIndex(this.directionsFacing, currentDirection);
            // mainMenuForm must be set before AddControlsAndCreateObjects, which reaches every
            // drawing and button helper through it.
            this.mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        internal override void AddControlsAndCreateObjects() {

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            this.SaveButton.Pressed += new System.EventHandler(this.SaveButton_Pressed);

            this.UpButton = this.mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
            this.UpButton.Pressed += new System.EventHandler(this.UpButton_Pressed);

            this.DownButton = this.mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
            this.DownButton.Pressed += new System.EventHandler(this.DownButton_Pressed);

            DrawPicture();



        }
        private void UpButton_Pressed(object sender, EventArgs e) {
            // Moves back one entry and wraps from the first to the last: with six directions,
            // index 0 becomes -1 and then 5.
            this.numberSelected--;
            if (numberSelected < 0) {
                numberSelected = directionsFacing.Length - 1;
            }
            DrawPicture();
        }
        /// <summary>
        /// Repaints in layers. The background goes first so the previous direction image is
        /// covered, then the image for the selected direction, then the message with a line break,
        /// " - " and the direction's display name. Finally it refreshes the picture box so the
        /// drawing appears.
        /// </summary>
        private void DrawPicture() {

            this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);

            this.mainMenuForm.gmc.graphBitmapMet.DrawDirectionFacing(this.directionsFacing[numberSelected], this.Graphics_ZalriViaForm);

            this.mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(this.messageBeforeDirection + "\r\n - " + this.mainMenuForm.gmc.getStringsMethods.GetString(this.directionsFacing[numberSelected]), this.Graphics_ZalriViaForm);

            this.PictureBox_ZalriViaForm.Refresh();

        }
        private void DownButton_Pressed(object sender, EventArgs e) {
            // Moves forward one entry and wraps from the last to the first: with six directions,
            // index 5 becomes 6 and then 0.
            this.numberSelected++;
            if (numberSelected >= directionsFacing.Length) {
                numberSelected = 0;
            }
            DrawPicture();
        }
        private void SaveButton_Pressed(object sender, EventArgs e) {
            // Only reports the result. Nothing is stored here; the choice is whatever
            // numberSelected holds.
            this.DialogResult = DialogResult.OK;
        }
        private void BackButton_Pressed(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Unhooks and disposes the Back button and disposes the picture box before closing and
        /// disposing the form itself.
        /// </summary>
        internal override void DisposeAndClose() {
            if (this.BackButton != null) {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null) {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null) {
                this.BackButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
