/*
 * Lists the 3D graphics settings and opens an editor for the selected one, or goes back to the
 * preferences form. The constructor runs the designer setup, stores the main menu form and then
 * builds the screen. Building draws the form tracking text, fills the list with six entries and
 * adds Back and Edit buttons. SelectButton_Pressed switches on the position of the selected entry,
 * so the order of the AddItem calls and the case numbers must change together. Each navigation
 * that opens a form follows the same steps: create the next form, show and activate it, then
 * dispose and close this one.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;

using ClassDefinitions;
using ZalriVia.GraphicClasses;
using ZalriVia.Business.Kinematics;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.DiggingSettings;

#endregion

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow
{
    /// <summary>
    /// Description of ThreeDSettingsForm.
    /// </summary>
    internal class ThreeDSettingsForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;
        /// <summary>
        /// Holds the setting names. Its SelectedIndex decides which editor SelectButton_Pressed
        /// opens.
        /// </summary>
        private OneColumnListBox listBox;
        
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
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
            // ThreeDSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ThreeDSettingsForm";
            this.Text = "ThreeDSettingsForm";
            this.ResumeLayout(false);
        }
        internal ThreeDSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            // mainMenuForm must be assigned before AddControlsAndCreateObjects, which reads every
            // helper and string through it.
            this.mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        public override void AddControlsAndCreateObjects()
        {

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Draws the form tracking text for the current machine mode onto the form's graphics,
            // above the list.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // Creates the list with the 3D graphics title and an empty second text. Entries 0 to 5
            // are added below in the order the switch in SelectButton_Pressed expects.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_Graphics3D, "", mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_Zoom);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_CameraAngle);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ZoomTopView);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_VisibleValues);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_LineThickness);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_MapVisibility);

            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            // The select action uses the standard Edit button from the shared helper.
            this.SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            this.SelectButton.Pressed += new EventHandler(this.SelectButton_Pressed);

            // The first entry is selected up front, so pressing Edit without choosing anything
            // opens the zoom editor.
            listBox.SelectedIndex = 0;
        }
        void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Maps list positions to editors: 0 zoom, 1 camera angle, 2 top view zoom, 3 visible
            // values, 4 line thickness, 5 the form opened for the map visibility entry.
            switch(listBox.SelectedIndex)
            {
                case 0: /*ZoomLevel*/
                    {
                        Form NewForm = new ThreeDZoomForm(mainMenuForm); NewForm.Visible = true; NewForm.Activate(); DisposeAndClose();
                        break;
                    }
                case 1: /*CameraAngle*/
                    {
                        Form NewForm = new CameraPositionForm(mainMenuForm); NewForm.Visible = true; NewForm.Activate(); DisposeAndClose();
                        break;
                    }
                case 2: /*TopViewZoom*/
                    {
                        Form NewForm = new TopViewZoomForm(mainMenuForm); NewForm.Visible = true; NewForm.Activate(); DisposeAndClose();
                        break;
                    }
                case 3: /*Show true/false for selected*/
                    {
                        // SelectedIndex is passed on to the editor, and in this case it is always
                        // 3.
                        Form NewForm = new ShowYesNo3DForm(mainMenuForm, listBox.SelectedIndex); NewForm.Visible = true; NewForm.Activate(); DisposeAndClose();
                        break;
                    }
                case 4: /* Set thickness of lines selected*/
                    {
                        // The index passed on is always 4 here.
                        Form NewForm = new LineThicknessForm(mainMenuForm, listBox.SelectedIndex); NewForm.Visible = true; NewForm.Activate(); DisposeAndClose();
                        break;
                    }
                case 5: /* background map */
                    {
                        // The index passed on is always 5 here.
                        Form NewForm = new ColorDifferenceScaleFactorForm(mainMenuForm, listBox.SelectedIndex); NewForm.Visible = true; NewForm.Activate(); DisposeAndClose();
                        break;
                    }
                // Any other index, such as -1 when nothing is selected, does nothing and leaves
                // this form open.
                default:
                    {
                        break;
                    }
            }
        }
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back always returns to the preferences form, whatever is selected in the list.
            Form NewForm = new PreferenceForm(mainMenuForm); NewForm.Visible = true; NewForm.Activate(); DisposeAndClose();
        }
        public override void DisposeAndClose()
        {
            // The Pressed handlers are detached first, then the picture box, buttons and list are
            // disposed, and the shared helper closes and disposes the form itself last.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.SelectButton != null)
            {
                this.SelectButton.Pressed -= new EventHandler(this.SelectButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
