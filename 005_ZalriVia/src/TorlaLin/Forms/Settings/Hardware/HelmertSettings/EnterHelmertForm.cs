/*
 * Shows the stored parameters of one named Helmert transformation as label and value rows, and
 * sends the user to an edit form for the selected row. AddControlsAndCreateObjects reads the
 * transformation type through mainMenuForm.ex and fills the rows in a fixed order that depends on
 * that type. EditButton_Pressed maps the selected index back to a field using the same order, so
 * the two methods must be changed together. The last row of each layout is the ellipsoid, which
 * opens an ellipsoid form instead of a value form. Back and Use both return to HelmertForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics.LocalTransformations;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using ZalriVia.MainMenu.Settings.Hardware.GPS;



namespace TorlaLin.Forms.Settings.Hardware.HelmertSettings
{
    public class EnterHelmertForm : ZalriViaForm
    {

        private Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Key for every mainMenuForm.ex read in this form. It is also forwarded to the edit forms,
        /// so they work on the same entry.
        /// </summary>
        private string sHelmertName;


        private Controls.PictureBoxButton UseButton;
        private Controls.PictureBoxButton EditButton;




        private TwoColumnListBox listBox;

        /// <summary>
        /// Read once while the rows are built and reused by EditButton_Pressed, so the edit mapping
        /// always follows the layout that is on screen.
        /// </summary>
        TypeOfHelmert typeOfHelmert;

        /// <summary>
        /// Used only to hide BackButton. It stays false with the two-argument constructor.
        /// </summary>
        private bool bWizard;
 

        private System.ComponentModel.IContainer components;

        public EnterHelmertForm(MainMenuForm mainMenuFormIncoming, string sHelmertNameIncoming)
        {
            InitializeComponent();
            this.sHelmertName = sHelmertNameIncoming;
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// This overload sets bWizard to true, so the form opens without a Back button.
        /// </summary>
        public EnterHelmertForm(MainMenuForm mainMenuFormIncoming, string sHelmertNameIncoming, bool bWizardIncoming)
        {
            InitializeComponent();
            this.sHelmertName = sHelmertNameIncoming;
            mainMenuForm = mainMenuFormIncoming;
            bWizard = true;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
            
            UseButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            UseButton.Pressed += new System.EventHandler(this.UseButton_Pressed);
            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            EditButton.Pressed += new System.EventHandler(this.EditButton_Pressed);

            // Each AddItem call below is followed by AddItemSecondColum, which fills in the value
            // for the same row.
            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.GPS_HelmertFiles, mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);



            // If the stored type matches neither case, no rows are added.
            typeOfHelmert = mainMenuForm.ex.ReadTypeOfHelmert(sHelmertName);

            switch (typeOfHelmert)
            {
                case TypeOfHelmert.SevenParameters:
                    {
                        // Seven-parameter layout, index 0 to 7: north, east and height
                        // translation, the three rotations, scale, then ellipsoid. Translations
                        // are formatted to 3 decimals, while rotations and scale use plain
                        // ToString.
                        HelmertTransformation.Helmert3DParameters helmert3DParameters = mainMenuForm.ex.ReadHelmertSevenPointHelmert(sHelmertName);
                        
                        listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransNorth);
                        listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(helmert3DParameters.dX.ToString(), 3));
                        listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransEast);
                        listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(helmert3DParameters.dY.ToString(), 3));

                        listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Transheight);
                        listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(helmert3DParameters.dZ.ToString(), 3));
                        listBox.AddItem(mainMenuForm.allTextStrings.Helmert_RotNorth);
                        listBox.AddItemSecondColum((helmert3DParameters.rX).ToString());
                        listBox.AddItem(mainMenuForm.allTextStrings.Helmert_RotEast);
                        listBox.AddItemSecondColum((helmert3DParameters.rY).ToString());
                        listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Rotheight);
                        listBox.AddItemSecondColum((helmert3DParameters.rZ).ToString());
                        listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Scale);
                        listBox.AddItemSecondColum(helmert3DParameters.scaleFactor.ToString());

                        listBox.AddItem(mainMenuForm.allTextStrings.Projection_Ellipsoide);
                        // ReadHelmertEllipsoide returns the stored ellipsoid for this name, and
                        // GetEllipsoideString turns it into the text shown.
                        listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetEllipsoideString(mainMenuForm.ex.ReadHelmertEllipsoide((sHelmertName)), mainMenuForm));
                        break;
                    }
                case TypeOfHelmert.TwoD:
                    {
                        // 2D layout, index 0 to 4: north translation, east translation, one
                        // rotation, scale, then ellipsoid.
                        Helmert2DTransformation.Helmert2DParameters helmert2DParameters = mainMenuForm.ex.ReadHelmert2D(sHelmertName);
                        listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransNorth);
                        listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(helmert2DParameters.dNorthing.ToString(), 3));
                        listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransEast);
                        listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(helmert2DParameters.dEasting.ToString(), 3));

                        listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Rot);
                        listBox.AddItemSecondColum((helmert2DParameters.dRotation).ToString());
                        listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Scale);
                        listBox.AddItemSecondColum(helmert2DParameters.scaleFactor.ToString());

                        listBox.AddItem(mainMenuForm.allTextStrings.Projection_Ellipsoide);
                        listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetEllipsoideString(mainMenuForm.ex.ReadHelmertEllipsoide((sHelmertName)), mainMenuForm));
                        break;
                    }
            }
            // Preselects the first row, so pressing Edit straight away acts on the first
            // translation.
            listBox.SelectedIndex = 0;

            if (bWizard)
                BackButton.Visible = false;
                
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new HelmertForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Use writes nothing itself. It returns to HelmertForm exactly as Back does.
        /// </summary>
        private void UseButton_Pressed(object sender, EventArgs e)
        {
            new HelmertForm( mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }
        
        private void EditButton_Pressed(object sender, EventArgs e)
        {
            // The selected index is turned into the field to edit, following the row order above.
            // For example, row 3 of a seven-parameter entry edits RotNorth.
            switch (typeOfHelmert)
            {
                case TypeOfHelmert.SevenParameters:
                    {
                        // Northing is the starting value. An index outside 0 to 7 matches no case
                        // and keeps it.
                        ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert7PointParametersValuesForm.ValueToSet valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert7PointParametersValuesForm.ValueToSet.Northing;

                        switch (listBox.SelectedIndex)
                        {

                            case 0:
                                valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert7PointParametersValuesForm.ValueToSet.Northing;
                                break;
                            case 1:
                                valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert7PointParametersValuesForm.ValueToSet.Easting;
                                break;
                            case 2:
                                valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert7PointParametersValuesForm.ValueToSet.Height;
                                break;
                            case 3:
                                valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert7PointParametersValuesForm.ValueToSet.RotNorth;
                                break;
                            case 4:
                                valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert7PointParametersValuesForm.ValueToSet.RotEast;
                                break;
                            case 5:
                                valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert7PointParametersValuesForm.ValueToSet.RotHeight;
                                break;
                            case 6:
                                valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert7PointParametersValuesForm.ValueToSet.ScaleFactor;
                                break;
                            case 7:
                                // Row 7 is the ellipsoid. The method returns right after opening
                                // TYpeOfEllipsoideForm, so the value form below is not opened as
                                // well.
                                new NoPredefinedProjectionsForm.NewProjection.TYpeOfEllipsoideForm(mainMenuForm, false, sHelmertName) { Visible = true }.Activate();
                                DisposeAndClose();
                                return;
                        }
                        // The parameters are read again by name, so the value form starts from
                        // what is stored. It also receives false, the chosen field and the name.
                        new ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert7PointParametersValuesForm(mainMenuForm, mainMenuForm.ex.ReadHelmertSevenPointHelmert(sHelmertName), false, valueToSet, sHelmertName) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                    }
                case TypeOfHelmert.TwoD:
                    {
                        ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert2DValuesForm.ValueToSet  valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert2DValuesForm.ValueToSet.Northing;

                        switch (listBox.SelectedIndex)
                        {

                            case 0:
                                valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert2DValuesForm.ValueToSet.Northing;
                                break;
                            case 1:
                                valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert2DValuesForm.ValueToSet.Easting;
                                break;
                            case 2:
                                // Row 2 is the single 2D rotation, which maps to RotHeight.
                                valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert2DValuesForm.ValueToSet.RotHeight;
                                break;
                            case 3:
                                valueToSet = ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert2DValuesForm.ValueToSet.ScaleFactor;
                                break;
                            case 4:
                                // Row 4 is the ellipsoid for 2D entries and returns early for the
                                // same reason as row 7 above.
                                new NoPredefinedProjectionsForm.NewProjection.TYpeOfEllipsoideForm(mainMenuForm, false, sHelmertName) { Visible = true }.Activate();
                                DisposeAndClose();
                                return;
                        }
                        new ZalriVia.MainMenu.Settings.Hardware.GPS.Helmert2DValuesForm(mainMenuForm, mainMenuForm.ex.ReadHelmert2D(sHelmertName), false, valueToSet, sHelmertName) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                    }

            }

            

        }






        

        /// <summary>
        /// Each button handler calls this last, after the next form is open. It unhooks all three
        /// handlers, disposes the picture box, the buttons and listBox, and then hands the form to
        /// CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null) BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            if (UseButton != null) UseButton.Pressed -= new System.EventHandler(this.UseButton_Pressed);
            if (EditButton != null) EditButton.Pressed -= new System.EventHandler(this.EditButton_Pressed);
            

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null)
                BackButton.Dispose();
            if (UseButton != null)
                UseButton.Dispose();
            if (EditButton != null)
                EditButton.Dispose();

            if (listBox != null)
                listBox.Dispose();
            


            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
			#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HelmertForm";
            this.Text = "HelmertForm";
            this.ResumeLayout(false);
		}
		#endregion
    }
}
