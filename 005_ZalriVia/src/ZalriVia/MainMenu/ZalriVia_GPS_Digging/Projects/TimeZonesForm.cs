/*
 * Lets the user pick the system time zone from a list of display names. The list is filled from
 * TimeZoneClass.GetDisplayNameAllTimeZones, which also returns the index of the current zone so it
 * can be preselected. The Use button applies the selected index through TimeZoneClass.SetTimeZone
 * and marks that row as chosen. Back opens the settings form and closes this one.
 */
using System;
using ZalriVia.GraphicClasses;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.ProgramSettings.Regional.SystemTime;
using ZalriVia.GraphicClasses.VariousForms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects
{
    /// <summary>
    /// Summary description for TimeZonesForm.
    /// </summary>
    internal class TimeZonesForm : ZalriViaForm
    {
        #region Private variables
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton UseButton;
        private OneColumnListBox listBox;
        #endregion Private variables
        #region Initializing screen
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
        #endregion Initializing screen
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TimeZonesForm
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
        #region Constructor
        internal TimeZonesForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion Constructor
        #region Add controls
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            //Picturebox
            listBox = new OneColumnListBox(this, mainMenuForm);
            int indexCurrentTimezone;
            // Names are added in the order they are returned, so the out index can be used
            // directly as a list position, and the same order is what SetTimeZone later receives
            // as an index.
            foreach (string timeZoneName in TimeZoneClass.GetDisplayNameAllTimeZones(out indexCurrentTimezone))
            {
                listBox.AddItem(timeZoneName);
            }
            // ChosenItem marks the zone in effect and SelectedIndex the highlighted row; both
            // start on the current zone.
            listBox.ChosenItem = indexCurrentTimezone;
            listBox.SelectedIndex = indexCurrentTimezone;
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            //BackButton
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            //UseButton
            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(EditButton_Pressed);
        }
        #endregion Add controls
        #region Event handlers
        /// <summary>
        /// Handler for UseButton. The form is disabled, and a confirmation form showing the
        /// selected name is opened before the zone is applied. The list then marks the selection as
        /// chosen and SetTimeZone applies it by index. This form is not closed here.
        /// </summary>
        void EditButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            new TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
            listBox.ChosenItem = listBox.SelectedIndex;
            TimeZoneClass.SetTimeZone(listBox.SelectedIndex);
        }
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back always leads to CyrerexSettingsForm, whichever screen opened this one.
            new CyrerexSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }
        #endregion Event handlers
        #region Dispose and close
        /// <summary>
        /// Handlers are detached first; then the picture box, buttons and list are disposed and the
        /// form is closed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (UseButton != null) { UseButton.Pressed -= new EventHandler(EditButton_Pressed); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (UseButton != null) { UseButton.Dispose(); }
            if (listBox != null) { listBox.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion Dispose and close
    }
}
