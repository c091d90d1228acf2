using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using TorlaLin.HelpClasses;


using Point = System.Drawing.Point;
using ZalriVia.Business.Kinematics;
using ZalriVia.Presentation.Components;
using ZalriVia;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests;


namespace TorlaLin.Forms.GNSS.StoreCoordinates
{
    /// <summary>
    /// Class SetCoordinateStoreCoordinateForm.
    /// </summary>
    /// <seealso cref="TorlaLin.Forms.Calculators.CoordinateCalculatorForm" />
    public class SetCoordinateStoreCoordinateForm : CoordinateCalculatorForm
    {
        /// <summary>
        /// The back button
        /// </summary>
        PictureBoxButton BackButton;
        /// <summary>
        /// The next button
        /// </summary>
        PictureBoxButton NextButton;
        /// <summary>
        /// The save button
        /// </summary>
        PictureBoxButton SaveButton;
        /// <summary>
        /// The from dig warn
        /// </summary>
        bool fromDigWarn = false;
        bool bWizard = false;
        /// <summary>
        /// The information to store coordinates
        /// </summary>
        InfoToStoreCoordinate infoToStoreCoordinates;
        /// <summary>
        /// The i coordinate to replace
        /// </summary>
        int iCoordinateToReplace;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Initializes a new instance of the <see cref="SetCoordinateStoreCoordinateForm"/> class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form incoming.</param>
        /// <param name="sXTextIncoming">The s x text incoming.</param>
        /// <param name="sYTextIncoming">The s y text incoming.</param>
        /// <param name="sZTextIncoming">The s z text incoming.</param>
        /// <param name="coordinateCalcformmodeincoming">The coordinate calcformmodeincoming.</param>
        /// <param name="infoToStoreCoordinatesIncoming">The information to store coordinates incoming.</param>
        /// <param name="fromDigWarn">The from dig warn.</param>
        public SetCoordinateStoreCoordinateForm(MainMenuForm mainMenuFormIncoming, String sXTextIncoming, String sYTextIncoming, String sZTextIncoming, CoordinateCalcFormMode coordinateCalcformmodeincoming, InfoToStoreCoordinate infoToStoreCoordinatesIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            this.fromDigWarn = fromDigWarn;

            infoToStoreCoordinates = infoToStoreCoordinatesIncoming;
            mainMenuForm = mainMenuFormIncoming;

            coordinateCalcMode = coordinateCalcformmodeincoming;
            bWizard = true;

            if (sXTextIncoming == "0" && sYTextIncoming == "0" && sZTextIncoming == "0")
            {
                sText_X = "";
                sText_Y = "";
                sText_Z = "";
            }
            else
            {
                sText_X = sXTextIncoming;
                sText_Y = sYTextIncoming;
                sText_Z = sZTextIncoming;
            }

            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="SetCoordinateStoreCoordinateForm"/> class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form incoming.</param>
        /// <param name="sXTextIncoming">The s x text incoming.</param>
        /// <param name="sYTextIncoming">The s y text incoming.</param>
        /// <param name="sZTextIncoming">The s z text incoming.</param>
        /// <param name="textBoxFocusesIncoming">The text box focues incoming.</param>
        /// <param name="coordinateCalcformmodeincoming">The coordinate calcformmodeincoming.</param>
        /// <param name="infoToStoreCoordinatesIncoming">The information to store coordinates incoming.</param>
        /// <param name="iCoordinateToReplaceIncoming">The i coordinate to replace incoming.</param>
        public SetCoordinateStoreCoordinateForm(MainMenuForm mainMenuFormIncoming, String sXTextIncoming, String sYTextIncoming, String sZTextIncoming, TextBoxFocus textBoxFocusesIncoming, CoordinateCalcFormMode coordinateCalcformmodeincoming, InfoToStoreCoordinate infoToStoreCoordinatesIncoming, int iCoordinateToReplaceIncoming)
        {
            InitializeComponent();

            infoToStoreCoordinates = infoToStoreCoordinatesIncoming;
            mainMenuForm = mainMenuFormIncoming;
            coordinateCalcMode = coordinateCalcformmodeincoming;
            bWizard = false;

            textBoxFocues = textBoxFocusesIncoming;

            if (sXTextIncoming == "0" && sYTextIncoming == "0" && sZTextIncoming == "0")
            {
                sText_X = "";
                sText_Y = "";
                sText_Z = "";
            }
            else
            {
                sText_X = sXTextIncoming;
                sText_Y = sYTextIncoming;
                sText_Z = sZTextIncoming;
            }

            mainMenuForm = mainMenuFormIncoming;

            iCoordinateToReplace = iCoordinateToReplaceIncoming;


            AddControlsAndCreateObjects();
        }

        #region Methods
        /// <summary>
        /// Adds the controls and create objects.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            if (bWizard)
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            else
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

            BackButton.Pressed += BackButton_Pressed;

            SaveButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1),
                ImageFileRetriever.disk_blue_128x128(),
                mainMenuForm.allTextStrings.Navigation_Save);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);

            NextButton.Pressed += NextButton_Pressed;
            SaveButton.Pressed += SaveButton_Pressed;


            switch (infoToStoreCoordinates.typeOfCall)
            {
                case InfoToStoreCoordinate.TypeOfCall.AddCoordinateExisting:
                    sHeading = mainMenuForm.allTextStrings.Project_Coordinate + " " + Convert.ToString(infoToStoreCoordinates.dCoordinates.Length + 1) + ":";
                    break;
                case InfoToStoreCoordinate.TypeOfCall.AddNew:
                    sHeading = mainMenuForm.allTextStrings.Project_Coordinate + " " + Convert.ToString(infoToStoreCoordinates.dCoordinates.Length + 1) + ":";
                    break;

                case InfoToStoreCoordinate.TypeOfCall.ChangeCoordinateExisting:
                    sHeading = mainMenuForm.allTextStrings.Project_Coordinate + " " + Convert.ToString(iCoordinateToReplace + 1);
                    break;
            }

            SetSettingsCalculatorButtons();
            SetSettingsTextBoxes();
            textPanelModeEnum = TextPanelMode.InFocus;
            DrawTextBoxes();
        }


        void NextButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard)
            {
                double x_double = 0.0;
                double y_double = 0.0;
                double z_double = 0.0;

                try
                {
                    x_double = Convert.ToDouble(sText_X, CultureInfo.InvariantCulture);
                }
                catch
                {
                    x_double = 0.0;
                }

                try
                {
                    y_double = Convert.ToDouble(sText_Y, CultureInfo.InvariantCulture);
                }
                catch
                {
                    y_double = 0.0;
                }

                try
                {
                    z_double = Convert.ToDouble(sText_Z, CultureInfo.InvariantCulture);
                }
                catch
                {
                    z_double = 0.0;
                }


                dVector3 dVector3_result = new dVector3();

                if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
                {
                    dVector3_result = new dVector3(y_double, x_double, z_double);
                }
                else
                {
                    dVector3_result = new dVector3(x_double, y_double, z_double);
                }

                infoToStoreCoordinates.dCoordinates = UsefulArrayMethods.ExpandArray(infoToStoreCoordinates.dCoordinates, dVector3_result);


                switch (infoToStoreCoordinates.typeOfCall)
                {
                    case InfoToStoreCoordinate.TypeOfCall.AddCoordinateExisting:
                        new CoordinateSetsForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;

                    case InfoToStoreCoordinate.TypeOfCall.AddNew:
                        new SetCoordinateStoreCoordinateForm(mainMenuForm, "", "", "", coordinateCalcMode, infoToStoreCoordinates, fromDigWarn) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                }
            }
            else
            {
                double x_double = 0.0;
                double y_double = 0.0;
                double z_double = 0.0;

                try
                {
                    x_double = Convert.ToDouble(sText_X, CultureInfo.InvariantCulture);
                }
                catch
                {
                    x_double = 0.0;
                }

                try
                {
                    y_double = Convert.ToDouble(sText_Y, CultureInfo.InvariantCulture);
                }
                catch
                {
                    y_double = 0.0;
                }

                try
                {
                    z_double = Convert.ToDouble(sText_Z, CultureInfo.InvariantCulture);
                }
                catch
                {
                    z_double = 0.0;
                }

                if (iCoordinateToReplace < 0)
                {
                    dVector3 dVector3_result = new dVector3(x_double, y_double, z_double);

                    if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
                    {
                        dVector3_result = new dVector3(y_double, x_double, z_double);
                    }

                    infoToStoreCoordinates.dCoordinates = UsefulArrayMethods.ExpandArray(infoToStoreCoordinates.dCoordinates, dVector3_result);
                }
                else
                {
                    infoToStoreCoordinates.dCoordinates[iCoordinateToReplace].X = x_double;
                    infoToStoreCoordinates.dCoordinates[iCoordinateToReplace].Y = y_double;
                    infoToStoreCoordinates.dCoordinates[iCoordinateToReplace].Z = z_double;

                    if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
                    {
                        infoToStoreCoordinates.dCoordinates[iCoordinateToReplace].X = y_double;
                        infoToStoreCoordinates.dCoordinates[iCoordinateToReplace].Y = x_double;
                    }
                }



                new CoordinateSetsForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
                DisposeAndClose();
            }
        }

        void SaveButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard)
            {
                if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
                {
                    infoToStoreCoordinates.dCoordinates = UsefulArrayMethods.ExpandArray(infoToStoreCoordinates.dCoordinates, ZalriViaProjectsValues.TodVector3(sText_Y, sText_X, sText_Z));
                }
                else
                {
                    infoToStoreCoordinates.dCoordinates = UsefulArrayMethods.ExpandArray(infoToStoreCoordinates.dCoordinates, ZalriViaProjectsValues.TodVector3(sText_X, sText_Y, sText_Z));
                }

                //save store coordinates
                mainMenuForm.ex.CreateNewCoordinateCheck(infoToStoreCoordinates);

                new CoordinateSetsForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
                DisposeAndClose();
            }
            else
            {
                double x_double = 0.0;
                double y_double = 0.0;
                double z_double = 0.0;

                try
                {
                    x_double = Convert.ToDouble(sText_X, CultureInfo.InvariantCulture);
                }
                catch
                {
                    x_double = 0.0;
                }

                try
                {
                    y_double = Convert.ToDouble(sText_Y, CultureInfo.InvariantCulture);
                }
                catch
                {
                    y_double = 0.0;
                }

                try
                {
                    z_double = Convert.ToDouble(sText_Z, CultureInfo.InvariantCulture);
                }
                catch
                {
                    z_double = 0.0;
                }

                if (iCoordinateToReplace < 0)
                {
                    dVector3 dVector3_result = new dVector3(x_double, y_double, z_double);

                    if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
                    {
                        dVector3_result = new dVector3(y_double, x_double, z_double);
                    }


                    infoToStoreCoordinates.dCoordinates = UsefulArrayMethods.ExpandArray(infoToStoreCoordinates.dCoordinates, dVector3_result);
                }
                else
                {
                    infoToStoreCoordinates.dCoordinates[iCoordinateToReplace].X = x_double;
                    infoToStoreCoordinates.dCoordinates[iCoordinateToReplace].Y = y_double;
                    infoToStoreCoordinates.dCoordinates[iCoordinateToReplace].Z = z_double;

                    if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
                    {
                        infoToStoreCoordinates.dCoordinates[iCoordinateToReplace].X = y_double;
                        infoToStoreCoordinates.dCoordinates[iCoordinateToReplace].Y = x_double;
                    }
                }


                //save store coordinates
                mainMenuForm.ex.CreateNewCoordinateCheck(infoToStoreCoordinates);

                new CoordinateSetsForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
                DisposeAndClose();
            }
        }


        void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard)
            {
                int iCoordinates = infoToStoreCoordinates.dCoordinates.Length;

                infoToStoreCoordinates.dCoordinates = UsefulArrayMethods.RemoveLastElement(infoToStoreCoordinates.dCoordinates);

                if (iCoordinates > 0)
                {
                    new SetCoordinateStoreCoordinateForm(mainMenuForm, "", "", "", coordinateCalcMode, infoToStoreCoordinates, fromDigWarn) { Visible = true }.Activate();
                }
                else
                {
                    switch (infoToStoreCoordinates.rodOrExcavtor)
                    {
                        case RodOrExcavator.Type:
                            new ExcavatorOrRodForm(mainMenuForm, infoToStoreCoordinates, fromDigWarn) { Visible = true }.Activate();
                            break;

                        default:
                            new EnterLengthGPSrod(mainMenuForm, infoToStoreCoordinates, fromDigWarn) { Visible = true }.Activate();
                            break;
                    }
                }
                DisposeAndClose();
            }
            else
            {
                new CoordinateSetsForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
                DisposeAndClose();
            }
        }

        #endregion

        /// <summary>
        /// Disposes and close.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;
            if (NextButton != null)
                NextButton.Pressed -= NextButton_Pressed;
            if (SaveButton != null)
                SaveButton.Pressed -= SaveButton_Pressed;

            if (BackButton != null)
                BackButton.Dispose();
            if (NextButton != null)
                NextButton.Dispose();
            if (SaveButton != null)
                SaveButton.Dispose();

            ToDispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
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
            // FirstPointTrenchBottomForm
            //   
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }
    }
}
