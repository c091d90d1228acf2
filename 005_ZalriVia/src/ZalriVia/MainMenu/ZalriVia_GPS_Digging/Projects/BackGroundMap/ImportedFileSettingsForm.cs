/*
 * Shows and edits the height of an imported background map in a project. ImportedFileSettingsForm
 * lists one Height row, holding the first point's Z with three decimals, only when the map has no
 * height information of its own, and Edit on that row opens BackGroundHeightForm. That form takes
 * a number from an on-screen calculator, writes it into the Z of every point, saves the map
 * through the project settings writer and returns to a newly built ImportedFileSettingsForm. Both
 * forms pass the project name, map name, back-navigation targets and start index on each hop, so
 * either can rebuild the other or return to BackGroundMapForm.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
    using ZalriVia.GraphicClasses;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class ImportedFileSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Navigation context from the caller, passed unchanged to BackGroundHeightForm and
        /// BackGroundMapForm.
        /// </summary>
        private ToGoToWhenBackPushed toGoToWhenBackPushed;
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;

        private PictureBoxButton BackButton;
        private PictureBoxButton EditButton;
        private TwoColumnListBox listBox;

        private int iSelectedIndexToStart;
        private ZalriViaBackGroundMapStruct zalriViaBackGroundMap;
        private string sProjectName;
        private string sBackGroundMapName;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fields are stored before AddControlsAndCreateObjects, which reads the map and the map
        /// name to build the list.
        /// </summary>
        internal ImportedFileSettingsForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, string sBackGroundMapNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int iSelectedIndexToStartIncoming)
        {
            InitializeComponent();
            
            iSelectedIndexToStart = iSelectedIndexToStartIncoming;
            zalriViaBackGroundMap = zalriViaBackGroundMapIncoming;
            toReturnTo = toReturnToIncoming;

            mainMenuForm = mainMenuFormIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            sProjectName = sProjectNameIncoming;
            sBackGroundMapName = sBackGroundMapNameIncoming;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
                this.Graphics_ZalriViaForm,
                mainMenuForm);

            BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            EditButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);

            EditButton.Pressed += new EventHandler(EditButton_Pressed);

            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Project_Info + " " + sBackGroundMapName, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);

            // The Height row appears only for maps without their own height data; otherwise the
            // list stays empty and no row is selected.
            if (!zalriViaBackGroundMap.bHeightInformationPresent)
            {
                listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
                // Reads the first point's Z, so dVectorArray must hold at least one point; the
                // shared string helper formats it with three decimals.
                listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(zalriViaBackGroundMap.dVectorArray[0].Z.ToString(), 3));

                listBox.SelectedIndex = 0;
            }
        }

        private void EditButton_Pressed(object sender, EventArgs e)
        {
            int iSelected = listBox.SelectedIndex;

            // Only row 0 is editable, and only when the map has no height data; in every other
            // case the method returns and this form stays open.
            switch (iSelected)
            {
                case 0:
                    if (!zalriViaBackGroundMap.bHeightInformationPresent)
                    {
                        // Passes the full context so the height form can rebuild this form after
                        // Save or Back.
                        BackGroundHeightForm form2 = new BackGroundHeightForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, sBackGroundMapName, toReturnTo, zalriViaBackGroundMap, listBox.SelectedIndex);

                        form2.Visible = true;
                        form2.Activate();

                        DisposeAndClose();
                    }
                    return;
            }
        }
        

        #region BackButtons (pressed on everything where "Cancel" GPSButton is located
        /// <summary>
        /// Back leaves the imported-file screen for the background map form of the same project,
        /// without saving.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            BackGroundMapForm form2 = new BackGroundMapForm(mainMenuForm, sProjectName, toGoToWhenBackPushed, toReturnTo);

            form2.Visible = true;
            form2.Activate();

            DisposeAndClose();
        }
        #endregion

        /// <summary>
        /// Detaches both handlers before disposing the picture box, buttons and list, then closes
        /// the form; each field is null-checked first.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (EditButton != null)
            {
                EditButton.Pressed -= new EventHandler(this.EditButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (EditButton != null)
            {
                EditButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ImportedFileSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ImportedFileSettingsForm";
            this.Text = "ImportedFileSettingsForm";
            this.ResumeLayout(false);
        }

        #endregion
    }

    internal class BackGroundHeightForm : GraphicClasses.ZalriViaForm
    {
        #region New and Dispose methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BackGroundHeightForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BackGroundHeightForm";
            this.Text = "BackGroundHeightForm";
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;

        #region Buttons

        /// <summary>
        /// Number entry control; its Text holds the height that SaveButton_Pressed converts and
        /// saves.
        /// </summary>
        private ZalriVia.GraphicClasses.Calculator calculator;
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;

        private ToGoToWhenBackPushed toGoToWhenBackPushed;

        private string sProjectName;
        private string sBackGroundMapName;
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;
        private ZalriViaBackGroundMapStruct zalriViaBackGroundMap;
        private int iSelectedIndexToStart;
        internal ZalriVia.GraphicClasses.PictureBoxButton SaveButton;

        #endregion

        /// <summary>
        /// The map must be set before AddControlsAndCreateObjects, which reads its first point to
        /// fill the calculator.
        /// </summary>
        internal BackGroundHeightForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, string sBackGroundMapNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int iSelectedIndexToStartIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            sProjectName = sProjectNameIncoming;
            sBackGroundMapName = sBackGroundMapNameIncoming;
            zalriViaBackGroundMap = zalriViaBackGroundMapIncoming;
            iSelectedIndexToStart = iSelectedIndexToStartIncoming;
            toReturnTo = toReturnToIncoming;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                this.Graphics_ZalriViaForm,
                mainMenuForm);

            calculator = new Calculator(this, true, false, 1, 3, mainMenuForm);

            // Starts from the first point's Z, unrounded, so saving without edits copies that
            // value to every point; points with Z 5, 7 and 9 would all become 5.
            calculator.Text = zalriViaBackGroundMap.dVectorArray[0].Z.ToString();

            BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

            this.SaveButton.Pressed += new EventHandler(this.SaveButton_Pressed);

            // The prompt drawn above the calculator names the map whose height is being set.
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Height + " " + sBackGroundMapName, this.Graphics_ZalriViaForm);
        }

        /// <summary>
        /// Writes one height to the whole map before saving it. Example: entering 12.5 for a map of
        /// three points gives Z 12.5 on all three.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // A zero entry is set to the text "0" before conversion.
            if (this.calculator.EnteredNumberIsZero)
            {
                this.calculator.Text = "0";
            }

            double dZToWriteToFile = ZalriVia_ConvertClass.ToDouble(this.calculator.Text);
            
            for (int i = 0; i < this.zalriViaBackGroundMap.dVectorArray.Length; i++)
            {
                this.zalriViaBackGroundMap.dVectorArray[i].Z = dZToWriteToFile;
            }

            // Saving happens before the next form is built, so the rebuilt
            // ImportedFileSettingsForm receives the updated map.
            mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(this.sProjectName, zalriViaBackGroundMap, false, true, mainMenuForm);

            ImportedFileSettingsForm form2 = new ImportedFileSettingsForm(mainMenuForm, this.toGoToWhenBackPushed, sProjectName, sBackGroundMapName, this.toReturnTo, zalriViaBackGroundMap, this.iSelectedIndexToStart);

            form2.Visible = true;
            form2.Activate();

            DisposeAndClose();
        }

        #region BackButtons (pressed on everything where "Cancel" GPSButton is located
        /// <summary>
        /// Returns to the info form with the map as received, without writing anything to the
        /// project.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ImportedFileSettingsForm form2 = new ImportedFileSettingsForm(mainMenuForm, this.toGoToWhenBackPushed, sProjectName, sBackGroundMapName, this.toReturnTo, zalriViaBackGroundMap, this.iSelectedIndexToStart);
            form2.Visible = true;
            form2.Activate();

            DisposeAndClose();
        }
        #endregion

        /// <summary>
        /// Releases the back and save buttons and the form's graphics through the shared helpers,
        /// then closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            UseFulDisposeMethods.Dispose(this.BackButton);
            UseFulDisposeMethods.Dispose(this.Graphics_ZalriViaForm);
            UseFulDisposeMethods.Dispose(this.SaveButton);

            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
