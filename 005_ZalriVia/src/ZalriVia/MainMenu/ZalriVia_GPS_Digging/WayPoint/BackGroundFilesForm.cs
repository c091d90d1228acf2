/*
 * Lets the user pick one of a project's background map files as the source for a waypoint. Setup
 * draws the tracking line, creates the back and use buttons, and fills a one-column list with the
 * project's map names in sorted order. Use reads the chosen map's settings and opens
 * EnterBackGroundMapWayPointForm with them. Back reopens ChooseHowToSetWayPointForm. In both cases
 * the next form is shown before this one is disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using IxraVo;
using IxraVo.Vector;

using ZalriVia.MainMenu.ZalriVia_GPS_Digging.WayPoint;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.WayPoint
{
    internal partial class BackGroundFilesForm : ZalriViaForm
    {
        private IContainer components;
        #region Dispose
        // Summary:
        //     Clean up any resources being used.
        //
        // Parameters:
        //   disposing:
        //     true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            // BackGroundFilesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BackGroundFilesForm";
            this.Text = "BackGroundFilesForm";
            this.ResumeLayout(false);

        }

        #endregion

        PictureBoxButton BackButton;
     PictureBoxButton UseButton;

        /// <summary>
        /// Holds the sorted map names; its SelectedIndex is the map that Use acts on.
        /// </summary>
        OneColumnListBox listBox;

        /// <summary>
        /// Project whose background maps are listed and read.
        /// </summary>
        string sProjectName;

        internal BackGroundFilesForm(
            MainMenuForm mainMenuFormIncoming,
            string sProjectNameIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.sProjectName = sProjectNameIncoming;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UseButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1),
                CalriLio.PNGImageNamed.check_128x128(),
                mainMenuForm.allTextStrings.Navigation_Use);

            UseButton.Pressed += new EventHandler(UseButton_Pressed);

            listBox = new OneColumnListBox(
              this,
              mainMenuForm.allTextStrings.BackGroundMap_BackGroundMapFiles,
              mainMenuForm.allTextStrings.BackGroundMap_NoBackGroundMap,
              mainMenuForm);

            // An empty array (no maps) leads to an empty list and a hidden use button.
            string[] allBackGroundMapNames = mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(sProjectName);

            // The names are sorted with the default string comparer, so the order follows the
            // current culture. The first sorted name is preselected.
            if (allBackGroundMapNames.Length > 0)
            {
                // Sort fileNames alphapethically
                Array.Sort<string>(allBackGroundMapNames);

                for (int i = 0; i < allBackGroundMapNames.Length; i++)
                {
                    listBox.AddItem(allBackGroundMapNames[i]);
                }

                // Set to first in sorted array
                listBox.SelectedIndex = 0;
            }
            else
            {
                // With no names, nothing is added or selected, so the empty list is drawn
                // directly.
                listBox.DrawListBox();
            }

            if (allBackGroundMapNames.Length < 1)
            {
                // Hiding Use when there are no maps means UseButton_Pressed only runs when there
                // is a selected item to read.
                UseButton.Visible = false;
            }
        }

        /// <summary>
        /// The form is disabled first so a second press cannot open another form during the
        /// hand-over. The selected name is read from the list twice, both times before
        /// DisposeAndClose releases the list.
        /// </summary>
        void UseButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            ZalriViaBackGroundMapStruct backGroundMapStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadBackGroundMapStruct(
                sProjectName,
                listBox.ItemName(listBox.SelectedIndex),
                mainMenuForm,
                true);

            new EnterBackGroundMapWayPointForm(
                mainMenuForm,
                sProjectName,
                listBox.ItemName(listBox.SelectedIndex),
                backGroundMapStruct,
                0)
            { Visible = true }.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// The previous choice form is opened before this one closes.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            new ChooseHowToSetWayPointForm(mainMenuForm){ Visible = true}.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Handlers are detached before the buttons and list are disposed, and the form then closes
        /// through CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (UseButton != null) { UseButton.Pressed -= new EventHandler(UseButton_Pressed); }


            if (BackButton != null) { BackButton.Dispose(); }
            if (UseButton != null) { UseButton.Dispose(); }
            if (listBox != null) { listBox.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
