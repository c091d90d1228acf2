/*
 * Lists every time-zone display name from TimeZoneClass, highlights the current one and applies a
 * chosen zone. The list is filled in the array's order, so a row index doubles as the index
 * TimeZoneClass.SetTimeZone takes. The Use button starts hidden. When pressed, it disables this
 * form, opens a confirmation form and applies the selected zone. Back opens the settings form and
 * closes this one.
 */
using TorlaLin.Controls;
using TorlaLin.DataClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using System;
using System.Windows.Forms;

namespace TorlaLin.Forms.Digging.Projects
{
    public class TimeZonesForm : ZalriViaForm
    {
        PictureBoxButton BackButton, UseButton;        
        OneColumnListBox listBox;
        private System.ComponentModel.IContainer components;

        public TimeZonesForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;                        

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            listBox = new OneColumnListBox(this, mainMenuForm);


            int currentChosenIndex;
            // The out value is the position of the current zone in the returned array and is used
            // to preselect its row.
            string[] sTimeZoneNames = TimeZoneClass.GetDisplayNameAllTimeZones(out currentChosenIndex);


            foreach (string sTimeZoneName in sTimeZoneNames)
            {
                listBox.AddItem(sTimeZoneName);
            }

            // ChosenItem marks the zone in use and SelectedIndex is the cursor; both start on the
            // current zone, and only the Use handler moves ChosenItem.
            listBox.ChosenItem = currentChosenIndex;
            listBox.SelectedIndex = currentChosenIndex;

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);            

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);            
            UseButton.Pressed += new EventHandler(EditButton_Pressed);
            // Created and wired, but hidden, so its handler runs only if the button is made
            // visible.
            UseButton.Visible = false;
        }

        void EditButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled while the confirmation form, which receives this form, the
            // selected name and the choose text, is shown.
            Enabled = false;
            TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
            tellThingsHaveBeenChosenForm.Visible = true;
            tellThingsHaveBeenChosenForm.Activate();
            
            // The choice is recorded in the list and applied only after the confirmation form is
            // open. The index maps straight into the time-zone array filled above, so picking the
            // fourth row passes 3 to SetTimeZone.
            listBox.ChosenItem = listBox.SelectedIndex;
            TimeZoneClass.SetTimeZone(listBox.SelectedIndex);

        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back always opens CyrerexSettingsForm, whichever screen opened this one.
            CyrerexSettingsForm cyrerexSettingsForm = new CyrerexSettingsForm(mainMenuForm);
            cyrerexSettingsForm.Visible = true;
            cyrerexSettingsForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Handlers come off first; then the picture box, both buttons and the list are disposed
        /// before the shared close helper runs.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (UseButton != null)
            {
                UseButton.Pressed -= new EventHandler(EditButton_Pressed);
            }


            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (UseButton != null)
            {
                UseButton.Dispose();
            }
            

            if (listBox != null)
            {
                listBox.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);

            this.Name = "TimeZonesForm";
            this.Text = "TimeZonesForm";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
