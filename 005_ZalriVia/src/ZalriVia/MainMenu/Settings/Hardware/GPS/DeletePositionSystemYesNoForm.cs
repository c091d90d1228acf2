/*
 * Asks the user to confirm deleting one named position system. The prompt text and two picture-box
 * buttons are drawn onto the form's shared graphics surface. The constructor stores the owning
 * main menu form and the name, then builds the screen. Both buttons open a new position systems
 * list, but only Yes runs the delete first. Either choice then ends in DisposeAndClose, which
 * unhooks the handlers before disposing the controls and closing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    // yes/no form to delete a position system
    internal class DeletePositionSystemYesNoForm : ZalriViaForm
    {
        
        // PictureBoxButtons
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;

        // strings
        private string sPositionSystemName;

        #region IContainer components

/// <summary> 
/// Required designer variable.
/// </summary>
private IContainer components;

#endregion


        // ** constructor
        internal DeletePositionSystemYesNoForm(MainMenuForm mainMenuFormIncoming, string sPositionSystemNameIncoming)
        {

            InitializeComponent();

            // Must be set before AddControlsAndCreateObjects, since every step there reaches its
            // helpers through mainMenuForm.gmc.
            mainMenuForm = mainMenuFormIncoming;

            sPositionSystemName = sPositionSystemNameIncoming;

            // Called last so the stored name is available when the delete text is drawn.
            AddControlsAndCreateObjects();
        }


        // ** AddControlsAndCreateObjects() method
        internal override void AddControlsAndCreateObjects()
        {

            // ** Window
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // ** draw Texts
            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(this.Graphics_ZalriViaForm, sPositionSystemName, mainMenuForm);
            // Adds tracking text for the current machine mode to the same graphics surface as the
            // prompt.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // ** Buttons
            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            // This subscription is removed again in DisposeAndClose.
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            // ** No Button
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);

        }
        



        // ** Event Handlers methods

        // YesButton_Pressed
        void YesButton_Pressed(object sender, EventArgs e)
        {

            // Deletes by the name passed to the constructor, through mainMenuForm.ex.
            mainMenuForm.ex.DeletePositionSystem(sPositionSystemName, mainMenuForm);

            // Runs after the delete call, so the new list form is created only once the deletion
            // has been made.
            GoToProjectsForm();

            DisposeAndClose();

        }



        /// <summary>
        /// Creates a new PositionSystemsForm, shows it and gives it focus; both button handlers use
        /// it.
        /// </summary>
        private void GoToProjectsForm()
        {

            PositionSystemsForm positionSystemForm = new PositionSystemsForm(mainMenuForm);

            positionSystemForm.Visible = true;

            positionSystemForm.Activate();
        }

        // NoButton_Pressed
        void NoButton_Pressed(object sender, EventArgs e)
        {

            // Deletes nothing; it only returns to the list and closes this form.
            GoToProjectsForm();

            DisposeAndClose();

        }

      

        // ** DisposeAndClose
        internal override void DisposeAndClose()
        {

            // The null checks cover a close before the buttons were created; handlers are removed
            // before the buttons are disposed.
            if (YesButton != null)
            {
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

            // Closing comes last, after the picture box and both buttons have been released.
            UseFulDisposeMethods.CloseAndDispose(this);

        }



        




        #region Dispose

/// <summary> 
/// Clean up any resources being used.
/// </summary>
protected override void Dispose(bool disposing)
{

// Designer components are released only on an explicit dispose; base.Dispose runs either way.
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


        #region Windows Form Designer generated code

/// <summary> 
/// Required method for Designer support - do not modify 
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
    this.SuspendLayout();
    // DeletePositionSystemYesNoForm
    this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
    this.AutoScroll = true;
    this.ClientSize = new System.Drawing.Size(638, 455);
    this.Name = "DeletePositionSystemYesNoForm";
    this.Text = "DeletePositionSystemYesNoForm";
    this.ResumeLayout(false);

}

        #endregion
    }
}
