using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ClassDefinitions;
using ZalriVia.Business.Kinematics;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.SetDiggingParametersWizard;


namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
    /// <summary>
    /// This class is used as the form to check down on ther digging heights on where the user makes his choise.
    /// </summary>
    /// <remarks>
    /// Documented by Dev05, 2008-09-16
    /// </remarks>
    internal class DiggingHeightOrJustHeightsForm : ZalriViaForm
    {
        //Variables ---------------------------------------------------------------------------
        #region Variables


        /// <summary>
        /// This is the components variables, that was added when the visually graphical designer was used.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This is the button used for going backwards.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        PictureBoxButton BackButton;

        /// <summary>
        /// This is the button used for proceeding to next step.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        PictureBoxButton NextButton;

        /// <summary>
        /// This is true or false, and is used to handle the back button.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        bool bLaserSensorInSystem;

        /// <summary>
        /// This is the list box where the user chooses digging height or heights.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        private OneColumnListBox listBox;

        /// <summary>
        /// This helps when digging parameters are saved to be written to text file.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        SetParametersTemporarilyClass setParametersTempClass;

        /// <summary>
        /// The top level enum for the dig mode.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        /// <summary>
        /// Enum for what form opened this one.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        private PreviousForm previousFormEnum;












        #endregion



        //Standard Methods ---------------------------------------------------------------------------
        #region Standard Methods

        /// <summary>
        /// This function is used to dispose of them form graphical designer.
        /// </summary>
        /// <param name="disposing">TRUE if managed resources should be disposed; otherwise, FALSE.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for designer support.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiggingHeightOrJustHeightsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingHeightOrJustHeightsForm";
            this.Text = "DiggingHeightOrJustHeightsForm";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The constructor for the form.
        /// </summary>
        /// <param name="mainMenuFormIncoming">Instance of main menu form.</param>
        /// <param name="topLevelDiggingModeEnumIncoming">The top level enum for the dig mode.</param>
        /// <param name="setParametersTempClassIncoming">The digging height class, checks for data integrity, and on what to show and so on.</param>
        /// <param name="previousFormIncoming">Enum for what form opened this one.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        internal DiggingHeightOrJustHeightsForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTempClassIncoming, PreviousForm previousFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            setParametersTempClass = setParametersTempClassIncoming;
            previousFormEnum = previousFormIncoming;
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// This method is used to add controls, and check for previous error messages.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        public override void AddControlsAndCreateObjects()
        {
            // The laser check is stored here because BackButton_Pressed uses it to pick the
            // previous form.
            bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);


            // Item 0 is a single digging height and item 1 is reference heights.
            // NextButton_Pressed relies on this order.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_DiggingDepthOrRefereneHeight, "", mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_DiggingHeight);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_UseHeights);

            // Item 0 is preselected, so Next always has a valid choice.
            listBox.SelectedIndex = 0;
        }


        /// <summary>
        /// This function is used to remove event handlers, dispose of the controls and close the form.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }


        
        #endregion

        //Event Handlers ---------------------------------------------------------------------------
        #region Button Methods


        /// <summary>
        /// This method gets called when the user presses next.
        /// It is used to determine, which form will be opened following this form.
        /// </summary>
        /// <param name="sender">Who called the event.</param>
        /// <param name="e">Arguements.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;

            // Only indices 0 and 1 change UseHeights. With any other value, the setting keeps its
            // earlier value.
            int selection = listBox.SelectedIndex;
            switch (selection)
            {
                case 0:
                    {
                        setParametersTempClass.UseHeights = false;
                        break;
                    }

                case 1:
                    {
                        setParametersTempClass.UseHeights = true;
                        break;
                    }



            }

            // Profile and canal digging always go on to WhereToReferencForm, whichever item was
            // chosen. Only the other modes branch on the list choice.
            switch (topLevelDiggingModeEnum)
            {
                case Possible_Projects_OneDTwoD.ProfileDigging:
                case Possible_Projects_OneDTwoD.CanalDigging:
                    {
                        new WhereToReferencForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTempClass, previousFormEnum) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                    }
                default:
                    {
                        // If neither case matches, no form opens and this form stays disabled,
                        // because Enabled was cleared above.
                        switch (listBox.SelectedIndex)
                        {
                            case 0:
                                {

                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTempClass, previousFormEnum) { Visible = true }.Activate();
                                    DisposeAndClose();
                                    break;
                                }
                            case 1:
                                {
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTempClass, previousFormEnum) { Visible = true }.Activate();
                                    DisposeAndClose();
                                    break;
                                }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// This method gets called when the user presses back.
        /// It is used to determine, which form will be opened following this form.
        /// </summary>
        /// <param name="sender">Who called the event.</param>
        /// <param name="e">Arguements.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-09-16
        /// </remarks>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Back reacts only to these three previous forms. For any other previousFormEnum the
            // press does nothing and the form stays open.
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    {

                        this.Enabled = false;

                        // With a laser sensor the previous step is choosing the reference mode.
                        // Without one it is choosing the digging mode.
                        if (bLaserSensorInSystem)
                        {
                            new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTempClass, previousFormEnum) { Visible = true }.Activate();
                        }
                        else
                        {
                            new ChangeDiggingModeForm(mainMenuForm, topLevelDiggingModeEnum, 0, previousFormEnum, "") { Visible = true }.Activate();
                        }

                        DisposeAndClose();
                        break;
                    }
            }
        }




        #endregion


    }
}
