/*
 * Shows the stored vertical adjustment named by the caller as a table of label and value rows, and
 * lets the user pick one row to edit. AddControlsAndCreateObjects reads the parameters through
 * mainMenuForm.ex, builds the buttons and fills the list. EditButton_Pressed maps the list rows
 * back to a VerticalAdjustmentValuesForm.ValueToSet in the same order they were added. Use and
 * Back both return to VerticalAdjustmentForm, and Edit hands off to the values form. Each handler
 * opens the next form first and then calls DisposeAndClose, which unhooks the button handlers
 * before it disposes the controls.
 */
namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    using ZalriVia.GraphicClasses;

    internal class EnterVerticalAdjustmentForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        /// <summary>
        /// Storage key for the adjustment. It is read again when Edit is pressed and passed on to
        /// the values form, so it has to name a saved entry.
        /// </summary>
        private string sVerticalAdjustmentName;
        private PictureBoxButton UseButton;
        private PictureBoxButton EditButton;
        private TwoColumnListBox listBox;
        /// <summary>
        /// When set, the Back button is hidden, so the user can leave only through Use or Edit.
        /// </summary>
        private bool bWizard;
        /// <summary>
        /// Snapshot of the stored parameters, taken when the form is built. It is used only to fill
        /// the list; Edit reads storage again instead of using it.
        /// </summary>
        private VerticalAdjustmentParameters horisontalAdjustmentParameters;
        private System.ComponentModel.IContainer components;


        internal EnterVerticalAdjustmentForm(MainMenuForm mainMenuFormIncoming, string sVerticalAdjustmentNameIncoming)
        {
            this.InitializeComponent();
            this.sVerticalAdjustmentName = sVerticalAdjustmentNameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the form in wizard mode, which makes AddControlsAndCreateObjects hide the Back
        /// button.
        /// </summary>
        internal EnterVerticalAdjustmentForm(MainMenuForm mainMenuFormIncoming, string sVerticalAdjustmentNameIncoming, bool bWizardIncoming)
        {
            this.InitializeComponent();
            this.sVerticalAdjustmentName = sVerticalAdjustmentNameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.bWizard = true;

            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            // The read has to come before the list is filled, because every value row is taken
            // from this snapshot.
            this.horisontalAdjustmentParameters = this.mainMenuForm.ex.ReadVerticalAdjustment(sVerticalAdjustmentName);
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
          
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            this.UseButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            this.UseButton.Pressed += new System.EventHandler(this.UseButton_Pressed);

            this.EditButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
            this.EditButton.Pressed += new System.EventHandler(this.EditButton_Pressed);

            this.listBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_VerticalAdjustmentFiles, this.mainMenuForm.allTextStrings.Project_NoProjectFound, this.mainMenuForm);

            // Rows are added in pairs: AddItem adds the label and AddItemSecondColum puts the
            // value beside it. Keep the order origin north, origin east, height constant, slope
            // north, slope east, because EditButton_Pressed maps indices 0 to 4 in exactly that
            // order.
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_OriginNorth);
            // The first four values are shown with three decimals through
            // ReturnStringWithRightAmountOfDesimals.
            this.listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.horisontalAdjustmentParameters.OriginNorth.ToString(),3));

            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_OriginEast);
            this.listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.horisontalAdjustmentParameters.OriginEast.ToString(), 3));

            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_HeightConstant);
            this.listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.horisontalAdjustmentParameters.ConstantAdjustment.ToString(), 3));

            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_SlopeNorth);
            this.listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.horisontalAdjustmentParameters.SlopeNorthInPartsPerMillion.ToString(), 3));

            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_SlopeEast);
            this.listBox.AddItemSecondColum(this.horisontalAdjustmentParameters.SlopeEastInPartsPerMillion.ToString());

            // Selecting the first row means Edit always has a row to map, so on an untouched form
            // Edit opens origin north.
            this.listBox.SelectedIndex = 0;

            if (this.bWizard)
            {
                this.BackButton.Visible = false;
            }
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            VerticalAdjustmentForm form = new VerticalAdjustmentForm(this.mainMenuForm);
            form.Visible = true;
            form.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Returns to VerticalAdjustmentForm the same way Back does. Nothing is written to storage
        /// here.
        /// </summary>
        private void UseButton_Pressed(object sender, System.EventArgs e)
        {
            VerticalAdjustmentForm form = new VerticalAdjustmentForm(this.mainMenuForm);
            form.Visible = true;
            form.Activate();
            this.DisposeAndClose();
        }

        private void EditButton_Pressed(object sender, System.EventArgs e)
        {
            // OriginEast is the value used when the selected index falls outside 0 to 4. For
            // example, selecting the fourth row gives index 3, so SlopeNorth is the value edited.
            VerticalAdjustmentValuesForm.ValueToSet incVal = VerticalAdjustmentValuesForm.ValueToSet.OriginEast;
            switch (listBox.SelectedIndex)
            {
                case 0:
                    incVal = VerticalAdjustmentValuesForm.ValueToSet.OriginNorth;
                    break;
                case 1:
                    incVal = VerticalAdjustmentValuesForm.ValueToSet.OriginEast;
                    break;
                case 2:
                    incVal = VerticalAdjustmentValuesForm.ValueToSet.ConstantAdjustment;
                    break;
                case 3:
                    incVal = VerticalAdjustmentValuesForm.ValueToSet.SlopeNorth;
                    break;
                case 4:
                    incVal = VerticalAdjustmentValuesForm.ValueToSet.SlopeEast;
                    break;
            }

            // The parameters are read again from storage rather than taken from the snapshot
            // field, so the values form starts from what is currently saved under the name.
            VerticalAdjustmentValuesForm form = new VerticalAdjustmentValuesForm(this.mainMenuForm, this.mainMenuForm.ex.ReadVerticalAdjustment(sVerticalAdjustmentName), false, incVal, sVerticalAdjustmentName);
            form.Visible = true;
            form.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// The order matters: the Pressed handlers are removed before the buttons are disposed,
        /// then the picture box and the list are disposed, and CloseAndDispose closes the form
        /// last. Removing a new delegate still detaches the earlier subscription, because delegates
        /// compare equal by target and method. The null checks cover controls that were never
        /// created.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (this.UseButton != null)
            {
                this.UseButton.Pressed -= new System.EventHandler(this.UseButton_Pressed);
            }

            if (this.EditButton != null)
            {
                this.EditButton.Pressed -= new System.EventHandler(this.EditButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.UseButton != null)
            {
                this.UseButton.Dispose();
            }

            if (this.EditButton != null)
            {
                this.EditButton.Dispose();
            }

            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }

            UsefulStatic.UseFulDisposeMethods.CloseAndDispose(this);
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the designer container is released only on explicit
            // disposal, not when called from a finalizer.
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
            // VerticalAdjustmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VerticalAdjustmentForm";
            this.Text = "VerticalAdjustmentForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
