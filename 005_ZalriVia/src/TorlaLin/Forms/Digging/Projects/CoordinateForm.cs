/*
 * Lets the user type an X/Y/Z coordinate for one project value. It reuses the coordinate
 * calculator base form for the text boxes and calculator buttons. Each constructor sets the mode,
 * the three texts, mainMenuForm and zalriViaProjectsValues, then builds the controls. Whether the
 * form was opened as a wizard (bWizard) decides which back button and which next/save button are
 * created. Pressing Next checks all three texts through zalriViaProjectsValues, and either stores
 * a vector and moves on or opens the error form. Back moves on without storing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Text;

namespace TorlaLin.Forms.Digging.Projects
{
    public class CoordinateForm : ZalriVia.MainMenu.CoordinateCalculatorForm
    {
        /// <summary>
        /// Both buttons are created in AddControlsAndCreateObjects. NextButton is either the wizard
        /// Next button or the calculator Save button, depending on bWizard.
        /// </summary>
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        
        /// <summary>
        /// True from the wizard constructor and false from the manual-input constructor. It is read
        /// only when the buttons are chosen.
        /// </summary>
        bool bWizard;
        
        IContainer components;

        /// <summary>
        /// Construktør for Newpoint CoordinateForm.
        /// </summary>
        public CoordinateForm(MainMenu.MainMenuForm mainMenuFormIncoming, 
                              HelpClasses.ZalriViaProjectsValues zalriViaProjectValuesIncoming, 
                              string sXTextIncoming,
                              string sYTextIncoming,
                              string sZTextIncoming,
                              CoordinateCalcFormMode coordinateCalcformmodeincoming)
        {
            InitializeComponent();
            coordinateCalcMode = coordinateCalcformmodeincoming;
            bWizard=true;

            //Hvis disse er 0 er det ikke nødvendigvis sant. Kan være rundet ned. Vet vi ikke hvordan nøyaktige å sette.
            //Får heller la boksene være tomme
            if(sXTextIncoming=="0"&&sYTextIncoming=="0"&&sZTextIncoming=="0")
            {
                sText_X="";
                sText_Y="";
                sText_Z="";
            }
            else
            {
                // The wizard path copies the texts exactly as given. The manual path trims them to
                // three decimals instead.
                sText_X=sXTextIncoming;
                sText_Y=sYTextIncoming;
                sText_Z=sZTextIncoming;
            }
            
            mainMenuForm = mainMenuFormIncoming;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming; //Denne inneholder både Right og Target verdier og telling hvilken som blir oppdatert
            // This must run last: it reads mainMenuForm, zalriViaProjectsValues, bWizard and the
            // three text fields set above.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Konstruktør for manual input. Her gjelder også Target
        /// </summary>
        public CoordinateForm(MainMenu.MainMenuForm mainMenuFormIncoming,
                              HelpClasses.ZalriViaProjectsValues zalriViaProjectValuesIncoming,
                              string sXTextIncoming,
                              string sYTextIncoming,
                              string sZTextIncoming,
                              TextBoxFocus textBoxFocusesIncoming,
                              CoordinateCalcFormMode coordinateCalcformmodeincoming)
        {
            InitializeComponent();
            coordinateCalcMode = coordinateCalcformmodeincoming;
            bWizard=false;
            // Only the manual constructor sets textBoxFocues. The wizard constructor leaves it at
            // its default.
            textBoxFocues = textBoxFocusesIncoming;

            if(sXTextIncoming=="0"&&sYTextIncoming=="0"&&sZTextIncoming=="0")
            {
                sText_X="";
                sText_Y="";
                sText_Z="";
            }
            else
            {
                // The zero test above compares the raw strings with "0" exactly. So an input such
                // as "0.000" is not blanked; it is formatted to three decimals and kept.
                sText_X=UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sXTextIncoming,3);
                sText_Y=UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sYTextIncoming,3);
                sText_Z=UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sZTextIncoming,3);
            }
            mainMenuForm = mainMenuFormIncoming;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // Window settings and the tracking text are applied before any button is made.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),Graphics_ZalriViaForm,mainMenuForm);

            if(bWizard)
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,this);
            }
            else
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
            }
            // The same handler is attached whichever back button was chosen, and DisposeAndClose
            // detaches it again.
            BackButton.Pressed+=BackButton_Pressed;

            if(bWizard)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm,this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,this,DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            }
            NextButton.Pressed+=NextButton_Pressed;

            // The heading comes from zalriViaProjectsValues, so that field must be set before this
            // method runs, as both constructors do.
            sHeading = zalriViaProjectsValues.GetRightText();

            SetSettingsCalculatorButtons();
            SetSettingsTextBoxes();
            // The panel is put in focus mode before DrawTextBoxes draws the boxes, using the texts
            // set by the constructor.
            textPanelModeEnum=TextPanelMode.InFocus;

            DrawTextBoxes();
        }

        /// <summary>
        /// All three texts are validated together. A value is handed to zalriViaProjectsValues only
        /// when the result is OK; any other state opens the error form and stores nothing.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            ErrorState tempErrorState = zalriViaProjectsValues.IsValueOk(sText_X,sText_Y,sText_Z);
            
            if(tempErrorState==ErrorState.OK)
            {
                // TodVector3 turns the three texts into one vector. It only runs after IsValueOk
                // has returned OK for the same three strings.
                zalriViaProjectsValues.TemporarySetRightValue(HelpClasses.ZalriViaProjectsValues.TodVector3(sText_X,sText_Y,sText_Z));

                //Sjekker også om den skal oppdatere targetverdiene
                zalriViaProjectsValues.GoToRightForm(this,true,false,"");
            }
            else
            {
                zalriViaProjectsValues.GoToValueNotOKForm(tempErrorState,this);
            }
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back calls the same navigation as Next but passes false as the first flag, and it
            // sets no value first.
            zalriViaProjectsValues.GoToRightForm(this,false,false,"");
        }

        public override void DisposeAndClose()
        {
            // Handlers are detached before the buttons are disposed. The null checks cover a close
            // before AddControlsAndCreateObjects has created the buttons.
            if(BackButton!=null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if(NextButton!=null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }
            if(BackButton!=null){this.BackButton.Dispose();}
            if(NextButton!=null){this.NextButton.Dispose();}
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        
        /// <summary>
        /// Disposes the designer container only when disposing is true and the container exists,
        /// then hands over to the base class.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null ) components.Dispose();
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        void InitializeComponent()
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
        #endregion
    }
}
