/*
 * Asks the user to confirm deleting one named coordinate set, then returns to the coordinate-sets
 * list. The constructor stores the main menu, the name and the fromDigWarn flag before building
 * the buttons and the question text, because that build reads them. Yes calls
 * DeleteCoordinateCheck with the name before reopening CoordinateSetsForm. No reopens it without
 * deleting. Either way the fromDigWarn flag is passed on unchanged and this form disposes itself.
 */
using System;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.GNSS;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    internal class DeleteCoordinateYesNoForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        /// <summary>
        /// Set once in the constructor. It is shown in the question and, on Yes, passed to
        /// DeleteCoordinateCheck.
        /// </summary>
        private string  sNameToDelete;
        /// <summary>
        /// Only passed on to the CoordinateSetsForm that either button opens.
        /// </summary>
        private bool fromDigWarn = false;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Text = "DeleteCoordinateYesNoForm";
        }

        internal DeleteCoordinateYesNoForm( MainMenuForm mainMenuFormIncoing, string sNameToDeleteIncoming, bool fromDigWarn )
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoing;
            this.sNameToDelete = sNameToDeleteIncoming;
            this.fromDigWarn = fromDigWarn;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this); 
            
            this.YesButton = this.mainMenuForm.gmc.buttonMet.GetRegularYesButton( this.mainMenuForm, this );
            this.YesButton.Pressed += new EventHandler(YesButton_Pressed);

            this.NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButton( this.mainMenuForm, this);
            this.NoButton.Pressed += new EventHandler(NoButton_Pressed);

            // The question is the localized prefix, a space, the name and a question mark. For
            // example, the name "Site A" gives "<prefix> Site A?".
            this.mainMenuForm.gmc.drawStringMet.DrawYesNoText( this.Graphics_ZalriViaForm, this.mainMenuForm.allTextStrings.String_AreYouSureYouWantToDelete + " " + this.sNameToDelete + "?", this.mainMenuForm);
            
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            new CoordinateSetsForm( this.mainMenuForm, fromDigWarn ) { Visible = true }.Activate();  
            this.DisposeAndClose();
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The list form is built only after the delete call returns.
            this.mainMenuForm.ex.DeleteCoordinateCheck( this.sNameToDelete );
            new CoordinateSetsForm( this.mainMenuForm, fromDigWarn ) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Both buttons are disposed before the form itself is closed and disposed.
            UseFulDisposeMethods.Dispose( this.YesButton );
            UseFulDisposeMethods.Dispose(this.NoButton);
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
