/*
 * Shows the X, Y and Z translation values of one named XYZ parameter set in a two-column list and
 * lets the user choose one of them to edit. The constructors store the set name and the main menu
 * form, then build the screen, which reads the parameters once through mainMenuForm.ex.ReadXYZ.
 * The list rows have a fixed order, and the edit handler relies on that order to turn the selected
 * index into the value kind it passes on. Every button opens the next form first and then calls
 * DisposeAndClose. DisposeAndClose detaches the button handlers before it disposes the controls
 * and closes this form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;
using OpenNETCF.Drawing;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.ProjectClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PositionTransformation;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.XYZTransformation;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class EnterXYZForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Name of the XYZ parameter set. It is used to read the values shown here and is passed on
        /// to the edit form.
        /// </summary>
        private string sXYZName;
        /// <summary>
        /// When true, the back button is hidden after setup. It keeps its default false when the
        /// two-argument constructor is used.
        /// </summary>
        private bool bWizard;


        #region Fields
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton UseButton;
        private PictureBoxButton EditButton;
        private TwoColumnListBox listBox;

        #endregion

        #region Constructors and Destructor
       
        /// <summary>
        /// Constructor for use outside the wizard; bWizard stays false, so the back button remains
        /// visible.
        /// </summary>
        internal EnterXYZForm(MainMenuForm mainMenuFormIncoming, string sXYZNameIncoming)
        {
            InitializeComponent();
            sXYZName = sXYZNameIncoming;
            mainMenuForm = mainMenuFormIncoming;
            // Must run after mainMenuForm and sXYZName are assigned, because setup draws, builds
            // buttons and reads parameters through both.
            AddControlsAndCreateObjects();
        }

        internal EnterXYZForm(MainMenuForm mainMenuFormIncoming, string sXYZNameIncoming, bool bWizardIncoming)
        {
            InitializeComponent();
            sXYZName = sXYZNameIncoming;
            mainMenuForm = mainMenuFormIncoming;
            bWizard = bWizardIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        #region AddControlsAndCreateObjects
        internal override void AddControlsAndCreateObjects()
        {
            #region windowMet
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            #region ZalriVia Tracking
            mainMenuForm.gmc.drawStringMet.DrawFormTracking
            (
            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
            Graphics_ZalriViaForm,
            mainMenuForm
            );
            #endregion
            #endregion
            #region ButtonSettings
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            UseButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this,
                ButtonSettingsMethods.SaveButtonTypes.Regular);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);
            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            EditButton.Pressed += new EventHandler(EditButton_Pressed);
            #endregion

            listBox = new ZalriVia.GraphicClasses.TwoColumnListBox(this, mainMenuForm.allTextStrings.Project_File,
            mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);



            // The values are read once here, so the list shows this snapshot for as long as the
            // form is open.
            XYZParameters xyzParam = mainMenuForm.ex.ReadXYZ(sXYZName);


            // Rows are added in the order X, Y, Z, giving indices 0, 1 and 2. EditButton_Pressed
            // maps these to Northing, Easting and Height, so reordering rows here needs the same
            // change in that switch.
            listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransNorth);
            // Each value is turned into text and passed to the helper with 3 as the number of
            // decimals to show.
            listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(xyzParam.dCoordinates.X.ToString(),3));
            
            listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransEast);
            listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(xyzParam.dCoordinates.Y.ToString(),3));

            listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Transheight);
            listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(xyzParam.dCoordinates.Z.ToString(),3));

            // Preselects the first row so that the edit button has a row to act on even if the
            // user never touches the list.
            listBox.SelectedIndex = 0;
            if (bWizard)
            {
                // In wizard mode the user can only leave through Use or Edit.
                BackButton.Visible = false;
            }
        }

        #endregion
        #region BackButtonPressed
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            
            // The XYZ list form is shown and activated before this form is disposed, so a form is
            // always on screen.
            new XYZForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }
        #endregion

        #region UseButtonPressed
        private void UseButton_Pressed(object sender, System.EventArgs e)
        {
            
            // Writes nothing itself and returns to the XYZ list form in the same way as the back
            // button.
            new XYZForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }
        #endregion


        
        #region EditButtonPressed
        private void EditButton_Pressed(object sender, System.EventArgs e)
        {
            // Northing is the starting value, so any index outside 0 to 2, such as -1 when no row
            // is selected, opens the editor on Northing.
            XYZValuesForm.ValueToSet valueToSet = XYZValuesForm.ValueToSet.Northing;
            switch (listBox.SelectedIndex)
            {
                case 0:
                    valueToSet = XYZValuesForm.ValueToSet.Northing;
                    break;
                case 1:
                    valueToSet = XYZValuesForm.ValueToSet.Easting;
                    break;
                case 2:
                    valueToSet = XYZValuesForm.ValueToSet.Height;
                    break;
            }
            // The parameters are read again by name rather than reusing the snapshot taken during
            // setup; the chosen value kind and the set name go to the editor.
            new XYZValuesForm(mainMenuForm,
                mainMenuForm.ex.ReadXYZ(sXYZName),false, valueToSet,sXYZName) { 
                    Visible = true 
                }.Activate();
            DisposeAndClose();
        
        }
        #endregion

		/// <summary>
		/// Each handler is removed before its button is disposed. The null checks let this run even
		/// if setup stopped before every control was created.
		/// </summary>
		internal override void DisposeAndClose()
		{
            #region EventHandlers
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (UseButton != null)
            {
                UseButton.Pressed -= new EventHandler(UseButton_Pressed);
            }
            if (EditButton != null)
            {
                EditButton.Pressed -= new EventHandler(EditButton_Pressed);
            }
            #endregion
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
            if (EditButton != null)
            {
                EditButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            // The final close and dispose of the form itself is left to the shared helper.
            UseFulDisposeMethods.CloseAndDispose(this);
		}

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal, not when called from a
            // finalizer.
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
            // XYZForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "XYZForm";
            this.Text = "XYZForm";
            this.ResumeLayout(false);

        }
		#endregion
    }
}
