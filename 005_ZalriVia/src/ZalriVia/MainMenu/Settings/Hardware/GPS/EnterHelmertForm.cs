/*
 * Shows the stored parameters of one named Helmert transformation as a two-column list of labels
 * and values, and lets the user open an editor for the selected value. AddControlsAndCreateObjects
 * reads the transformation type for sHelmertName and adds rows in a fixed order.
 * EditButton_Pressed depends on that order: the selected row index picks which value form opens,
 * and the last row opens the ellipsoid form. Back and Use both return to HelmertForm. Every way
 * out opens the next form first and then calls DisposeAndClose, which unhooks the button handlers
 * before disposing the controls and the form.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System;

using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    /// <summary>
    /// Summary description for EnterHelmertForm.
    /// </summary>
    internal class EnterHelmertForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Name of the Helmert transformation whose values are read and edited here; it is passed
        /// unchanged to every form opened from this one.
        /// </summary>
        private string sHelmertName;
        private PictureBoxButton UseButton;
        private PictureBoxButton EditButton;
        private TwoColumnListBox listBox;
        /// <summary>
        /// Read once during setup; EditButton_Pressed switches on the same value, so its
        /// index-to-value mapping matches the rows added for that type.
        /// </summary>
        private ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert typeOfHelmert;
        /// <summary>
        /// When true the Back button is hidden; only the three-argument constructor sets it,
        /// otherwise it keeps the default false.
        /// </summary>
        bool bWizard;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Standard dispose pattern: the designer components are released only on an explicit
            // Dispose, not on the finalizer path.
            if( disposing )
            {
                if ( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Sets DPI-based scaling, scrolling and a 638 by 455 client size; the buttons and list are
        /// created later in AddControlsAndCreateObjects, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HelmertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HelmertForm";
            this.Text = "HelmertForm";
            this.ResumeLayout(false);

        }
        #endregion


        //Constructor
        internal EnterHelmertForm(MainMenuForm mainMenuFormIncoming, string sHelmertNameIncoming)
        {
            InitializeComponent();
            // sHelmertName and mainMenuForm must be assigned before AddControlsAndCreateObjects
            // runs, because it uses both to read the stored parameters.
            sHelmertName = sHelmertNameIncoming;

            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        //Constructor
        internal EnterHelmertForm(MainMenuForm mainMenuFormIncoming, string sHelmertNameIncoming, bool bWizardIncoming)
        {
            InitializeComponent();
            sHelmertName = sHelmertNameIncoming;

            mainMenuForm = mainMenuFormIncoming;
            bWizard = true;
            AddControlsAndCreateObjects();
        }
        
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            // Each button comes from the shared button factory and gets its handler here;
            // DisposeAndClose removes the same three handlers before disposing the buttons.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            UseButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            UseButton.Pressed += new System.EventHandler(this.UseButton_Pressed);

            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            EditButton.Pressed += new System.EventHandler(this.EditButton_Pressed);

            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.GPS_HelmertFiles, mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);

            typeOfHelmert = mainMenuForm.ex.ReadTypeOfHelmert(sHelmertName);


            // Rows are added in a fixed order that EditButton_Pressed maps by index. The
            // seven-parameter type gives eight rows (indices 0 to 7) and the 2D type gives five (0
            // to 4). In both, the ellipsoid row comes last.
            switch (typeOfHelmert)
            {
                case ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert.SevenParameters:
                    ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters helmertParameters3D = mainMenuForm.ex.ReadHelmertSevenPointHelmert(sHelmertName);


                    listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransNorth);
                    // Translations are shown with three decimals through
                    // ReturnStringWithRightAmountOfDesimals; the rotations and scale below use
                    // plain ToString with no rounding.
                    listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(helmertParameters3D.dX.ToString(), 3));

                    listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransEast);
                    listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(helmertParameters3D.dY.ToString(), 3));

                    listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Transheight);
                    listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(helmertParameters3D.dZ.ToString(), 3));



                    listBox.AddItem(mainMenuForm.allTextStrings.Helmert_RotNorth);
                    listBox.AddItemSecondColum(helmertParameters3D.rX.ToString());

                    listBox.AddItem(mainMenuForm.allTextStrings.Helmert_RotEast);
                    listBox.AddItemSecondColum(helmertParameters3D.rY.ToString());

                    listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Rotheight);
                    listBox.AddItemSecondColum(helmertParameters3D.rZ.ToString());
                    	


                    listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Scale);
                    listBox.AddItemSecondColum(helmertParameters3D.scaleFactor.ToString());

                    listBox.AddItem(mainMenuForm.allTextStrings.Projection_Ellipsoide);
                    // The ellipsoide value stored for this Helmert name is turned into display
                    // text by GetEllipsoideString.
                    listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetEllipsoideString(mainMenuForm.ex.ReadHelmertEllipsoide(sHelmertName), mainMenuForm));

                    break;
                case ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert.TwoD:
                    ZalriVia_GPS_Digging.TranslationsAndTransformations.Helmert2DTransformation.Helmert2DParameters helmert2DParam = mainMenuForm.ex.ReadHelmert2D(sHelmertName);


                    listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransNorth);
                    listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(helmert2DParam.dNorthing.ToString(), 3));

                    listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransEast);
                    listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(helmert2DParam.dEasting.ToString(), 3));

                    listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Rot);
                    listBox.AddItemSecondColum(helmert2DParam.dRotation.ToString());
                    
                    listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Scale);
                    listBox.AddItemSecondColum(helmert2DParam.scaleFactor.ToString());

                    listBox.AddItem(mainMenuForm.allTextStrings.Projection_Ellipsoide);
                    listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetEllipsoideString(mainMenuForm.ex.ReadHelmertEllipsoide(sHelmertName), mainMenuForm));


                    
                    break;
            }

            // Selects the first row, the north translation, so Edit has a row to act on even if
            // the user never taps the list.
            listBox.SelectedIndex = 0;

            if (bWizard)
            {
                this.BackButton.Visible = false;
            }
            
        }


        /// <summary>
        /// The new HelmertForm is shown before this form is disposed, so a form stays on screen
        /// during the switch.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new HelmertForm(this.mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Like Back, this only returns to HelmertForm; it writes no values itself.
        /// </summary>
        private void UseButton_Pressed(object sender, EventArgs e)
        {
            new HelmertForm(this.mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void EditButton_Pressed(object sender, EventArgs e)
        {

            switch (typeOfHelmert)
            {
                case ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert.SevenParameters:

                    // Starts at Northing, so a selected index outside 0 to 7, including -1, opens
                    // the northing value.
                    Helmert7PointParametersValuesForm.ValueToSet typeOfValueSevenParam = Helmert7PointParametersValuesForm.ValueToSet.Northing;

                    // Indices follow the row order from AddControlsAndCreateObjects; for example,
                    // index 4 is the east rotation row and maps to RotEast.
                    switch (listBox.SelectedIndex)
                    {
                        case 0:
                            typeOfValueSevenParam = Helmert7PointParametersValuesForm.ValueToSet.Northing;
                            break;
                        case 1:
                            typeOfValueSevenParam = Helmert7PointParametersValuesForm.ValueToSet.Easting;
                            break;
                        case 2:
                            typeOfValueSevenParam = Helmert7PointParametersValuesForm.ValueToSet.Height;
                            break;
                        case 3:
                            typeOfValueSevenParam = Helmert7PointParametersValuesForm.ValueToSet.RotNorth;
                            break;
                        case 4:
                            typeOfValueSevenParam = Helmert7PointParametersValuesForm.ValueToSet.RotEast;
                            break;
                        case 5:
                            typeOfValueSevenParam = Helmert7PointParametersValuesForm.ValueToSet.RotHeight;
                            break;
                        case 6:
                            typeOfValueSevenParam = Helmert7PointParametersValuesForm.ValueToSet.ScaleFactor;
                            break;
                        case 7:
                            // The ellipsoid row opens the ellipsoid chooser with this Helmert's
                            // name. The return skips the value form below, and DisposeAndClose has
                            // already run.
                            new TYpeOfEllipsoideForm(mainMenuForm, false, sHelmertName) { Visible = true }.Activate();
                            DisposeAndClose();
                            return;

                    }

                    // Parameters are read again from storage by name and handed to the value form
                    // together with the field to edit.
                    new Helmert7PointParametersValuesForm(mainMenuForm, mainMenuForm.ex.ReadHelmertSevenPointHelmert(sHelmertName), false, typeOfValueSevenParam, sHelmertName) { Visible = true }.Activate();
                    DisposeAndClose();

                    break;

                case ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert.TwoD:

                    // Starts at Northing for the same reason as in the seven-parameter branch.
                    Helmert2DValuesForm.ValueToSet typeOfValue2DParam = Helmert2DValuesForm.ValueToSet.Northing;

                    switch (listBox.SelectedIndex)
                    {
                        case 0:
                            typeOfValue2DParam = Helmert2DValuesForm.ValueToSet.Northing;
                            break;
                        case 1:
                            typeOfValue2DParam = Helmert2DValuesForm.ValueToSet.Easting;
                            break;
                        case 2:
                            // Row 2 is the single 2D rotation, which the 2D value form edits as
                            // RotHeight.
                            typeOfValue2DParam = Helmert2DValuesForm.ValueToSet.RotHeight;
                            break;
                        case 3:
                            typeOfValue2DParam = Helmert2DValuesForm.ValueToSet.ScaleFactor;
                            break;
                        case 4:
                            new TYpeOfEllipsoideForm(mainMenuForm, false,sHelmertName) { Visible = true }.Activate();
                            DisposeAndClose();
                            return;

                    }
                    new Helmert2DValuesForm(mainMenuForm, mainMenuForm.ex.ReadHelmert2D(sHelmertName), false, typeOfValue2DParam, sHelmertName) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
            }
        }



        /// <summary>
        /// Handlers are removed before the buttons are disposed. Removing a newly built delegate
        /// works because delegates to the same method on the same instance compare equal.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (UseButton != null)
            {
                UseButton.Pressed -= new System.EventHandler(this.UseButton_Pressed);
            }
            if (EditButton != null)
            {
                EditButton.Pressed -= new System.EventHandler(this.EditButton_Pressed);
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
            if (EditButton != null)
            {
                EditButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }

            // The form itself is closed and disposed last, after its child controls.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
