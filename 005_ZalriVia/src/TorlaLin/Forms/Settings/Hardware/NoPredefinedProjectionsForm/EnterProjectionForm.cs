/*
 * Shows the stored parameters of one named projection in a two-column list and lets the user edit
 * the selected one. The constructor saves the name and the wizard flag, reads the parameters once
 * by name, and fills seven rows in a fixed order. The Edit handler turns the selected row index
 * into a ValueToSet and opens the matching editor. It passes the editor the name and the
 * parameters it read, then closes this form. Back, or Save when shown after the wizard, returns to
 * the predefined projection list.
 */
using System;
using System.ComponentModel;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Controls;
using static TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection.ProjectionValuesForm;

namespace TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm
{
    public class EnterProjectionForm : ZalriViaForm
    {
        #region PICTUREBOX BUTTONS

        private PictureBoxButton BackButton;
        private PictureBoxButton EditButton;

        #endregion //PICTUREBOX BUTTONS

        #region STRING VARIABLES

        private string sProjectionName;

        #endregion //STRING VARIABLES

        #region OTHER GUI ELEMENTS

        /// <summary>
        /// Two-column list: labels on the left, current values on the right. The row order is what
        /// EditButton_Pressed relies on.
        /// </summary>
        private TwoColumnListBox listBox;

        #endregion //OTHER GUI ELEMENTS

        #region PROJECTION PARAMETERS

        /// <summary>
        /// Parameters read once when the form is built. The same instance is handed to whichever
        /// editor Edit opens.
        /// </summary>
        private ProjectionParameters proParams;

        #endregion //PROJECTION PARAMETERS

        #region NEEDED BOOLEANS

        /// <summary>
        /// True when this form is reached at the end of the new-projection wizard. It only changes
        /// which button is drawn in the back position.
        /// </summary>
        private bool bWizard;

        #endregion //NEEDED BOOLEANS

        #region CONSTRUCTOR

        /// <summary>
        /// EnterProjectionForm Konstruktor
        /// </summary>
        /// <param name="mainMenuFormIncoming">Hauptklasse</param>
        public EnterProjectionForm(MainMenuForm mainMenuFormIncoming, 
                                   string sProjectionNameIncoming,
                                   bool bWizardIncoming)
        {
            InitializeComponent();
            sProjectionName = sProjectionNameIncoming;
            mainMenuForm = mainMenuFormIncoming;
            bWizard = bWizardIncoming;
            
            // Runs after the name, main menu form and wizard flag are set, because it reads all
            // three.
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // After the wizard a Save button is shown, otherwise a regular Back button. Both are
            // stored in BackButton, so they share one handler and one cleanup path.
            if (bWizard == true)
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, 
                                                                           this,
                                                                           DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
                
            }
            else
            {   
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }

            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //EDIT BUTTON
            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            EditButton.Pressed += new EventHandler(EditButton_Pressed);

            listBox = new TwoColumnListBox(this,
                                                     ( mainMenuForm.allTextStrings.GPS_Projection),
                                                     (mainMenuForm.allTextStrings.Project_NoProjectFound),
                                                     mainMenuForm);

            // All values shown below come from this single read by sProjectionName.
            proParams = mainMenuForm.ex.ReadProjectionParameters(sProjectionName);

            // Rows 0 to 6 are projection type, ellipsoid, scale, false east, false north, central
            // meridian or east origin, and north origin. EditButton_Pressed maps indices in this
            // same order, so adding or moving a row must be mirrored there.
            listBox.AddItem(           mainMenuForm.allTextStrings.GPS_Projection);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetProjectionString(proParams.typeOfProjection, mainMenuForm));

            listBox.AddItem(           mainMenuForm.allTextStrings.Projection_Ellipsoide);
            listBox.AddItemSecondColum( mainMenuForm.gmc.getStringsMethods.GetEllipsoideString(proParams.ellipsoid, mainMenuForm));

            listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Scale);
            listBox.AddItemSecondColum(proParams.dK0.ToString());

            listBox.AddItem(mainMenuForm.allTextStrings.ProjectionFalseEast);
            listBox.AddItemSecondColum((proParams.dFalseEast).ToString());

            listBox.AddItem(mainMenuForm.allTextStrings.ProjectionFalseNorth);
            listBox.AddItemSecondColum((proParams.dFalseNorth).ToString());

            // Row 5's label depends on the projection type: TM and UTM show central meridian,
            // double stereographic shows east origin. Only these types add a label here.
            switch (proParams.typeOfProjection) 
            {
                case ZalriVia.TYpeOfProjection.TransverseMercator:
                case ZalriVia.TYpeOfProjection.UniversalTransverseMercator:
                    listBox.AddItem(mainMenuForm.allTextStrings.Projection_CentralMeridian);
                    break;
                case ZalriVia.TYpeOfProjection.doubleStereographic:
                    listBox.AddItem(mainMenuForm.allTextStrings.Projection_EastOrigin);
                    break;
            }
            // The row 5 value is always dCentralMeridian, whichever label was added above.
            listBox.AddItemSecondColum(proParams.dCentralMeridian.ToString());

            listBox.AddItem(mainMenuForm.allTextStrings.Projection_NorthOrigin);
            listBox.AddItemSecondColum(proParams.dLatitudeOrigin.ToString());


            // Preselecting row 0 means Edit always has a selection; it opens the projection type
            // editor if the user changes nothing.
            listBox.SelectedIndex = 0;   
        }

        #endregion //CONSTRUCTOR

        #region BUTTON EVENTS

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new ZalriVia.MainMenu.Settings.Hardware.GPS.PredefinedProjectionForm(mainMenuForm, 0, false) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void EditButton_Pressed(object sender, EventArgs e)
        {
            // Starts as CentralMeridian, so an index outside 0 to 6 falls through to the central
            // meridian editor.
            ValueToSet v = ValueToSet.CentralMeridian;

            // Example: with row 3 selected, v becomes FalseEast. The second switch then sends it
            // to ProjectionValuesForm with FalseEast.
            switch (listBox.SelectedIndex)
            {
                case 0:
                    v = ValueToSet.ProjectionType;

                    break;

                case 1:
                    v = ValueToSet.Ellipsoide;

                    break;

                case 2:
                    v = ValueToSet.k0;
                    break;

                case 3:
                    v = ValueToSet.FalseEast;
                    break;

                case 4:
                    v = ValueToSet.FalseNorth;
                    break;

                case 5:
                    v = ValueToSet.CentralMeridian;
                    break;

                case 6:
                    v = ValueToSet.NorthOrigin;
                    break;
            }

            // Projection type and ellipsoid have their own selection forms. Every numeric value
            // goes to ProjectionValuesForm, which is told which one to edit.
            switch (v)
            {
                case ValueToSet.ProjectionType:
                    // Wizard is false here, so the editor works on the stored projection and not
                    // on a new one.
                    new NewProjection.TYpeOfProjectionForm(mainMenuForm, sProjectionName, false, proParams) { Visible = true }.Activate();
                    break;

                case ValueToSet.Ellipsoide:
                    new NewProjection.TYpeOfEllipsoideForm(mainMenuForm, proParams, false, sProjectionName) { Visible = true }.Activate();
                    break;

                default:
                    new NewProjection.ProjectionValuesForm(mainMenuForm, proParams, false, v, sProjectionName) { Visible = true }.Activate();
                    break;
            }
    
            // The editor is opened before this form closes, for every branch.
            DisposeAndClose();
        }

        #endregion //BUTTON EVENTS

        #region CLOSING & DISPOSING METHODS

        /// <summary>
        /// Detaches both handlers, then disposes the picture box, buttons and list, and finally
        /// closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            //GUI ELEMENTS
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (EditButton != null)
            {
                EditButton.Pressed -= new EventHandler(EditButton_Pressed);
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

            // The form itself is closed and disposed after all the controls it created.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            // ProjectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ProjectionForm";
            this.Text = "ProjectionForm";
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;

        #endregion

    }
}
