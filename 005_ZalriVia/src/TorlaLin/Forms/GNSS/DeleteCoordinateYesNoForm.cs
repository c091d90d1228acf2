/*
 * Shows a yes/no confirmation that asks whether the coordinate set named by the caller should be
 * deleted. The constructor stores the main menu form, the name and the fromDigWarn flag, then
 * builds both buttons and draws the question. Yes first passes the name to DeleteCoordinateCheck;
 * both buttons then open a new CoordinateSetsForm and dispose this form. The fromDigWarn flag is
 * never read here and is only handed on to the new list form.
 */
namespace TorlaLin.Forms.GNSS
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using TorlaLin.Controls;
    using TorlaLin.DataStructures.SerializerClasses;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.Forms.MainMenu;

    using ZalriVia;

    using OpenNETCF.Drawing;

    /// <summary>
    /// Deletes List Coordinate Sets
    /// </summary>
    public class DeleteCoordinateYesNoForm : ZalriViaForm
    {
        #region Members: Controls

        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;

        #endregion Members: Controls

        #region Members: Variables

        /// <summary>String that is going to be deleted</summary>
        private string sNameToDelete;

        private bool fromDigWarn;
        private System.ComponentModel.IContainer components;

        #endregion Members: Variables

        #region Construct/Dispose Forms and Add Controls

        /// <summary>
        /// Deletes List Coordinate Sets
        /// </summary>
        /// <param name="mainMenuFormIncoing"></param>
        /// <param name="sNameToDeleteIncoming"></param>
        public DeleteCoordinateYesNoForm(MainMenuForm mainMenuFormIncoing, string sNameToDeleteIncoming, bool fromDigWarn)
        {
            // The designer setup runs first, and the fields are assigned before
            // AddControlsAndCreateObjects, because that method reads mainMenuForm and
            // sNameToDelete.
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoing;
            this.sNameToDelete = sNameToDeleteIncoming;
            this.fromDigWarn = fromDigWarn;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Add controls and create Objects (used for the language switch)
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // Standard window settings are applied before the buttons are created and the text is
            // drawn onto the form graphics.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.YesButton = this.mainMenuForm.gmc.buttonMet.GetRegularYesButton(this.mainMenuForm, this);
            this.YesButton.Pressed += this.YesButton_Pressed;

            this.NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButton(this.mainMenuForm, this);
            this.NoButton.Pressed += this.NoButton_Pressed;

            // The question is the localized prompt, a space, the stored name and a question mark,
            // so the name "Pit 3" ends the text with "Pit 3?".
            this.mainMenuForm.gmc.drawStringMet.DrawYesNoText(
                this.Graphics_ZalriViaForm,
                this.mainMenuForm.allTextStrings.String_AreYouSureYouWantToDelete + " " + this.sNameToDelete + "?",
                this.mainMenuForm);
        }

        private void NoButton_Pressed(object sender, System.EventArgs e)
        {
            // No leaves the data untouched and returns to the coordinate set list with the same
            // fromDigWarn value.
            var coordinateSetsForm = new CoordinateSetsForm(this.mainMenuForm, this.fromDigWarn);
            coordinateSetsForm.Visible = true;
            coordinateSetsForm.Activate();
            this.DisposeAndClose();
        }

        private void YesButton_Pressed(object sender, System.EventArgs e)
        {
            // The delete call finishes before the list form is constructed, so the new list is
            // built only after the deletion request.
            this.mainMenuForm.ex.DeleteCoordinateCheck(this.sNameToDelete);
            var coordinateSetsForm = new CoordinateSetsForm(this.mainMenuForm, this.fromDigWarn);
            coordinateSetsForm.Visible = true;
            coordinateSetsForm.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// The two buttons are disposed first, and then the form is closed and disposed by the
        /// shared helper.
        /// </summary>
        public override void DisposeAndClose()
        {
            UseFulDisposeMethods.Dispose(this.YesButton);
            UseFulDisposeMethods.Dispose(this.NoButton);
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Standard dispose pattern: the designer container is released only on explicit disposal,
        /// never from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Text = "DeleteCoordinateYesNoForm";
        }

        #endregion Construct/Dispose Forms and Add Controls
    }
}
