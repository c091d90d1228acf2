/*
 * Shows the stored values of one named horizontal adjustment as a read-only two-column list and
 * sends the user on from there. Each constructor stores the adjustment name and the main menu form
 * and then calls AddControlsAndCreateObjects. That method reads the parameters through
 * mainMenuForm.ex, creates the back, use and edit buttons and fills six rows in a fixed order.
 * EditButton_Pressed maps the selected row to a HorizontalAdjustmentValuesForm.ValueToSet through
 * that same order. Every button handler opens the next form first and then calls DisposeAndClose,
 * which detaches the handlers and disposes the controls before the form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    #region Class EnterHorizontalAdjustmentForm
    /// <summary>
    /// Lists the origin, translation, rotation and scale of a horizontal adjustment, and passes the
    /// chosen value to a separate form for editing.
    /// </summary>
    internal class EnterHorizontalAdjustmentForm : ZalriViaForm
    {
        #region Variabler
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private PictureBoxButton BackButton;

        /// <summary>
        /// Key passed to ReadHorizontalAdjustment twice: once when the list is filled and again
        /// when Edit is pressed.
        /// </summary>
        private string sHorizontalAdjustmentName;

        private PictureBoxButton UseButton;
        private PictureBoxButton EditButton;

        private TwoColumnListBox listBox;

        /// <summary>
        /// When true, AddControlsAndCreateObjects hides the back button after creating it.
        /// </summary>
        private bool bWizard=false;

        /// <summary>
        /// Read once in AddControlsAndCreateObjects and used only to fill the list, because Edit
        /// reads the values again from storage.
        /// </summary>
        HorizontalAdjustmentParameters horisontalAdjustmentParameters;
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from a finalizer,
            // and only if it was ever created.
            if (disposing && (components != null)) components.Dispose();
            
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
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HorizontalAdjustmentForm";
            this.Text = "HorizontalAdjustmentForm";
            this.ResumeLayout(false);
        }
        #endregion

        #region Konstruktør/Destruktør
        /// <summary>
        /// The fields must be set before AddControlsAndCreateObjects runs, because that method
        /// reads both mainMenuForm and the adjustment name.
        /// </summary>
        internal EnterHorizontalAdjustmentForm(MainMenuForm mainMenuFormIncoming,
            string sHorizontalAdjustmentNameIncoming)
        {
            InitializeComponent();

            sHorizontalAdjustmentName = sHorizontalAdjustmentNameIncoming;

            this.mainMenuForm = mainMenuFormIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Wizard variant; the form built here ends up with its back button hidden.
        /// </summary>
        internal EnterHorizontalAdjustmentForm(MainMenuForm mainMenuFormIncoming,
         string sHorizontalAdjustmentNameIncoming, bool bWizardIncoming)
        {
            InitializeComponent();

            sHorizontalAdjustmentName = sHorizontalAdjustmentNameIncoming;

            this.mainMenuForm = mainMenuFormIncoming;

            bWizard = true;

            this.AddControlsAndCreateObjects();
        }
        #endregion

        #region AddControlsAndCreateObjects
        internal override void AddControlsAndCreateObjects()
        {
            // Read first, because every value row below is built from these parameters.
            horisontalAdjustmentParameters =
                this.mainMenuForm.ex.ReadHorizontalAdjustment(sHorizontalAdjustmentName);

            //Set Window Settings 
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            //Draw Folder and arrow tracking
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    Graphics_ZalriViaForm,
                    this.mainMenuForm);

            //Back button
            BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // Each handler attached here is removed again in DisposeAndClose before its button is
            // disposed.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //Use button
            UseButton = this.mainMenuForm.gmc.buttonMet
                .GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);

            //Edit button
            EditButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
            EditButton.Pressed += new EventHandler(EditButton_Pressed);


            // The rows added below are origin north, origin east, translation north, translation
            // east, rotation and scale, at indices 0 to 5, and EditButton_Pressed depends on that
            // order.
            listBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_HorizontalAdjustmentFiles,
                 this.mainMenuForm.allTextStrings.Project_NoProjectFound, this.mainMenuForm);

            listBox.AddItem(mainMenuForm.allTextStrings.GPS_OriginNorth);
            // Coordinates and translations are cut to three decimals for display, while rotation
            // and scale further down use plain ToString.
            listBox.AddItemSecondColum(
                UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(horisontalAdjustmentParameters.OriginNorth.ToString(), 3));

            listBox.AddItem(mainMenuForm.allTextStrings.GPS_OriginEast);
            listBox.AddItemSecondColum(
                UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(horisontalAdjustmentParameters.OriginEast.ToString(), 3));

            listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransNorth);
            listBox.AddItemSecondColum(
            UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(horisontalAdjustmentParameters.TranslationNorth.ToString(), 3));

            listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransEast);
            listBox.AddItemSecondColum(
                UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(horisontalAdjustmentParameters.TranslationEast.ToString(), 3));

            listBox.AddItem(mainMenuForm.allTextStrings.GPS_RotationAboutOrigin);
            listBox.AddItemSecondColum(
                horisontalAdjustmentParameters.RotationAboutOrigin.ToString());

            listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Scale);
            listBox.AddItemSecondColum(
                horisontalAdjustmentParameters.ScaleFactor.ToString());

            // Preselects row 0 so Edit maps to origin north if the user picks nothing else.
            listBox.SelectedIndex = 0;//Marker første

            //Hide the back button if incoming form was last form in wizard
            if (bWizard)
                BackButton.Visible = false;
        }
        #endregion

        #region Button events
        /// <summary>
        /// Back button has been pressed
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Ingen</param>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            //Open correction window
            new HorizontalAdjustmentForm(mainMenuForm)
            {
                Visible = true
            }.Activate();
            // The next form is created and activated before this one is disposed.
            DisposeAndClose();
        }

        /// <summary>
        /// Use button has been pressed
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Ingen</param>
        private void UseButton_Pressed(object sender, System.EventArgs e)
        {
            //Open correction window
            new HorizontalAdjustmentForm(mainMenuForm)
            {
                // Use leads to the same HorizontalAdjustmentForm as Back and writes nothing
                // itself.
                Visible = true
            }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Edit button has been pressed
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Ingen</param>
        private void EditButton_Pressed(object sender, EventArgs e)
        {
            // Starting value, kept only if the selected index is outside 0 to 5. The edit form
            // gets a fresh read of the stored adjustment, not the cached parameters field.
            HorizontalAdjustmentValuesForm.ValueToSet valueToSet = 
                HorizontalAdjustmentValuesForm.ValueToSet.OriginEast;

            // The indices mirror the row order built in AddControlsAndCreateObjects; for example,
            // selected row 4 gives RotationAboutOrigin.
            switch (listBox.SelectedIndex)
            {
                case (0):
                    valueToSet = HorizontalAdjustmentValuesForm.ValueToSet.OriginNorth;
                    break;
                case (1):
                    valueToSet = HorizontalAdjustmentValuesForm.ValueToSet.OriginEast;
                    break;
                case (2):
                    valueToSet = HorizontalAdjustmentValuesForm.ValueToSet.TranslationNorth;
                    break;
                case (3):
                    valueToSet = HorizontalAdjustmentValuesForm.ValueToSet.TranslationEast;
                    break;
                case (4):
                    valueToSet = HorizontalAdjustmentValuesForm.ValueToSet.RotationAboutOrigin;
                    break;
                case (5):
                    valueToSet = HorizontalAdjustmentValuesForm.ValueToSet.ScaleFactor;
                    break;
            }
            
            
            //Open Edit window
            new HorizontalAdjustmentValuesForm(mainMenuForm,
                this.mainMenuForm.ex.ReadHorizontalAdjustment(sHorizontalAdjustmentName),
                    false,
                    valueToSet,
                    sHorizontalAdjustmentName)
            {
                Visible = true
            }.Activate();

            //Dispose and close
            DisposeAndClose();
        }
        #endregion

        #region DisposeAndClose
        /// <summary>
        /// Handlers are detached before their buttons are disposed. The picture box, buttons and
        /// list box are then disposed, and UseFulDisposeMethods.CloseAndDispose closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //Button events
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (UseButton != null) UseButton.Pressed -= new EventHandler(UseButton_Pressed);
            if (EditButton != null) EditButton.Pressed -= new EventHandler(EditButton_Pressed);

            //Picture box
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            //Knapper
            if (BackButton != null) BackButton.Dispose();
            if (UseButton != null) UseButton.Dispose();
            if (EditButton != null) EditButton.Dispose();
            if (listBox != null) listBox.Dispose();
            //Dispose and close
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
    }
    #endregion
}
