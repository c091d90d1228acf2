/*
 * Lets the operator pick which string line of the project's current layer is flake-locked, or
 * None. The list starts with a None entry, followed by the names of the current layer's string
 * lines that are not center lines. It then passes through an array helper before display, and the
 * saved choice is preselected when it appears in the result. Use writes the selected name to the
 * project settings and shows a confirmation form that carries a new project form. Back goes
 * straight to the project screen without saving.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
    using ZalriVia.GraphicClasses;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class LockflakeStringLineProjectForm : ZalriViaForm
    {
        private IContainer components;
        /// <summary>
        /// Holds the saved flake-locked string line name read during setup. It is compared with
        /// each list entry to choose the initial selection.
        /// </summary>
        private string sCurrent;
        private PictureBoxButton BackButton;
        private PictureBoxButton UseButton;
        private ToGoToWhenBackPushed toGoWhenBackPushed;
        private OneColumnListBox listBox;
        private ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnTo;
        private string sProjectName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(0x27e, 0x1c7);
            this.Name = "LockflakeStringLineProjectForm";
            this.Text = "LockflakeStringLineProjectForm";
            base.ResumeLayout(false);
        }

        internal LockflakeStringLineProjectForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            this.InitializeComponent();
            this.toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.toReturnTo = toReturnToIncoming;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.UseButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
            this.UseButton.Pressed += new EventHandler(this.UseButton_Pressed);
            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_LockFlake, this.mainMenuForm.allTextStrings.BackGroundMap_NoBackGroundMap, this.mainMenuForm);
            // The current layer number indexes stringLineLayerArray, so it must lie within that
            // array's bounds.
            int layerNumber = this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(this.sProjectName, this.mainMenuForm);
            string[] stringLineNames = new string[0];
            // An empty array seeds the ArrayList, which grows as names are added. It is converted
            // back to a string[] afterwards.
            ArrayList lerStringLineNames = new ArrayList(stringLineNames);
            // None is added first, so row 0 is None whenever the helper keeps the first entry. Row
            // 0 is also the fallback selection when the saved name is not found.
            lerStringLineNames.Add(this.mainMenuForm.allTextStrings.Project_None);
            for (int i = 0; i < this.mainMenuForm.xmlMapInfo.stringLineLayerArray[layerNumber].stringLinesInLayer.Length; i++)
            {
                // Center lines are left out of the choices. Only lines with bCenterLine false
                // contribute their sOriginalName.
                if (!this.mainMenuForm.xmlMapInfo.stringLineLayerArray[layerNumber].stringLinesInLayer[i].bCenterLine)
                {
                    lerStringLineNames.Add(this.mainMenuForm.xmlMapInfo.stringLineLayerArray[layerNumber].stringLinesInLayer[i].sOriginalName);
                }
            }
            stringLineNames = (string[]) lerStringLineNames.ToArray(typeof(string));
            stringLineNames = UsefulArrayMethods.RemoveItemsThatEqualsPrevious(stringLineNames);
            int iPlaceInStringList = 0;
            bool bEqual = false;
            this.sCurrent = this.mainMenuForm.zalriViaProjectSettingsIO.ReadFlakeLockedStringLine(this.sProjectName, this.mainMenuForm);
            if (stringLineNames.Length > 0)
            {
                // When the saved name occurs more than once, the last matching index wins, because
                // the loop keeps overwriting iPlaceInStringList.
                for (int v = 0; v < stringLineNames.Length; v++)
                {
                    this.listBox.AddItem(stringLineNames[v]);
                    if (stringLineNames[v] == this.sCurrent)
                    {
                        bEqual = true;
                        iPlaceInStringList = v;
                    }
                }
                // SelectedIndex and ChosenItem are set together, so the highlighted row and the
                // chosen row start out the same.
                if (bEqual)
                {
                    this.listBox.SelectedIndex = iPlaceInStringList;
                    this.listBox.ChosenItem = iPlaceInStringList;
                }
                else
                {
                    this.listBox.SelectedIndex = 0;
                    this.listBox.ChosenItem = 0;
                }
            }
            else
            {
                this.listBox.DrawListBox();
            }
            // With no entries there is nothing to use, so the Use button is hidden and only Back
            // remains.
            if (stringLineNames.Length < 1)
            {
                this.UseButton.Visible = false;
            }
            // The handler is attached after the initial selection is set, so the setup assignments
            // above run before it is subscribed.
            this.listBox.SelectedIndexChanged += new EventHandler(this.listBox_SelectedIndexChanged);
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            base.Enabled = false;
            // The name written is the text of the selected row. Choosing the None row therefore
            // stores the None text itself as the locked line.
            this.listBox.ChosenItem = this.listBox.SelectedIndex;
            this.mainMenuForm.zalriViaProjectSettingsIO.WriteFlakeLockedStringLine(this.sProjectName, this.listBox.ItemName(this.listBox.SelectedIndex));
            // The project form is created but not activated here. It is handed to the confirmation
            // form, which is the one shown over this form.
            EnterProjectForm enterProjectForm = new EnterProjectForm(this.mainMenuForm, this.toGoWhenBackPushed, this.sProjectName, this.toReturnTo);
            new TellThingsHaveBeenChosenForm(this, enterProjectForm, this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Back writes nothing, so the saved flake-locked line stays as it was.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new EnterProjectForm(this.mainMenuForm, this.toGoWhenBackPushed, this.sProjectName, this.toReturnTo) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Handlers are detached first, then the drawing surface, buttons and list are disposed
        /// before the form closes. The null checks cover a setup that stopped partway.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.UseButton != null)
            {
                this.UseButton.Pressed -= new EventHandler(this.UseButton_Pressed);
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.UseButton != null)
            {
                this.UseButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
