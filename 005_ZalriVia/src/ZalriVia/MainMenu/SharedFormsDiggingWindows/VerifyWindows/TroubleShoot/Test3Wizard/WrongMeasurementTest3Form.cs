/*
 * Shows a list of three values that may explain a wrong result in the third troubleshooting test,
 * with one entry preselected from the index the caller passes in. The constructor stores the main
 * menu form and that index, then AddControlsAndCreateObjects applies the standard window settings,
 * creates the Next and edit buttons, draws the machine mode label and fills the list. Next hands
 * the selected index to TellWhatToDoWhenWrongTestThree, and the edit button opens the settings
 * form for the selected entry. Both paths then close this form through DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard
{
    //This class sorts out which form is wrong when comparing the measured values with the excavator
    internal class WrongMeasurementTest3Form : ZalriViaForm
    {
        #region Variables

        #region Button, label and listbox variables

        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PictureBoxButton NextButton;
        private PictureBoxButton SelectButton;
        private OneColumnListBox ValuesToCheckListBox;
        /// <summary>
        /// Index chosen by the caller. ListBoxSettings applies it once the three items exist, so 0
        /// preselects link length, 1 bucket web length and 2 bucket sensor placement.
        /// </summary>
        private int iListBoxNumberToSelect;

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Standard form disposal: the container is released only on an explicit dispose, and then
        /// the base form releases its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #endregion

        //What is required during WrongMeasurementTest construction
        #region Constructors

        private void InitializeComponent( )
        {
            this.SuspendLayout( );
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "WrongMeasurementTest3Form";
            this.Text = "WrongMeasurementTest3Form";
            this.ResumeLayout( false );
        }

        /// <summary>
        /// mainMenuForm and the index must be set before AddControlsAndCreateObjects runs, because
        /// the window settings, buttons, label and list it builds all read them.
        /// </summary>
        internal WrongMeasurementTest3Form( MainMenuForm mainMenuFormIncoming, int iListBoxNumberToSelctIncoming )
        {
            InitializeComponent( );
            mainMenuForm = mainMenuFormIncoming;
            iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;
            AddControlsAndCreateObjects( );
        }

        internal override void AddControlsAndCreateObjects()
        {
            // On OutOfMemoryException the catch shows two message boxes, the second with the byte
            // count from GC.GetTotalMemory. It then forces a collection, waits for finalizers and
            // calls this method again, which rebuilds every control from the start.
            try
            {
                #region Make window variables and methods
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
                // The list is created here and nowhere else, and both button handlers read
                // ValuesToCheckListBox.
                ListBoxSettings();
                #endregion
            }
            catch (OutOfMemoryException OOME)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                OOME.ToString();
                AddControlsAndCreateObjects();
            }

        }

        #endregion

        //Adds labels to the form
        #region Labels

        private void LabelSettings( )
        {
            // Draws the current machine mode string in the 10 pt regular font, offset from the
            // form's Location by the tracking-label distances. With Location at (0,0) and
            // distances of 10 and 5, the text starts at (10,5).
            Graphics_ZalriViaForm.DrawString
                (
                    mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine( mainMenuForm ),
                    SizeAndLocationClass.AdjustToScreenSize( FontClass.Font_Regular_10f ),
                    new SolidBrush( mainMenuForm.graphicParameters.FormTrackingLabelForeColor ),
                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                );
        }

        #endregion

        //dispose and close
        #region DisposeAndClose

        internal override void DisposeAndClose()
        {
            if( NextButton != null )
            {
                NextButton.Dispose();
            }
            if( SelectButton != null )
            {
                SelectButton.Dispose();
            }
            if( this.PictureBox_ZalriViaForm != null )
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if( ValuesToCheckListBox != null )
            {
                ValuesToCheckListBox.Dispose();
            }

            // Handlers are detached so the buttons keep no delegate that refers back to this form.
            if( NextButton != null )
            {
                NextButton.Pressed -= new EventHandler( NextButton_Pressed );
            }
            if( SelectButton != null )
            {
                SelectButton.Pressed -= new EventHandler( SelectButton_Pressed );
            }

            if( NextButton != null )
            {
                NextButton.Dispose( );
            }
            if( SelectButton != null )
            {
                SelectButton.Dispose( );
            }
            if( this.PictureBox_ZalriViaForm != null )
            {
                this.PictureBox_ZalriViaForm.Dispose( );
            }
            if( ValuesToCheckListBox != null )
            {
                ValuesToCheckListBox.Dispose( );
            }

            //sets the local instances references to null, so the garbage collecter can do its work
            UseFulDisposeMethods.CloseAndDispose( this );
        }

        #endregion

        #region Button settings

        void ButtonSettings()
        {
            // Both buttons come from the buttonMet helper with this form as owner. Each Pressed
            // event is wired to its handler here and detached again in DisposeAndClose.
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
            // Moves the edit button to the front of the z-order, so it is drawn and hit-tested
            // above any control it overlaps.
            SelectButton.BringToFront();

        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form blocks further presses while the next form is created and this
            // one is closed.
            this.Enabled = false;
            // SelectedIndex is passed on as is; its values follow the item order set in
            // ListBoxSettings.
            SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.TellWhatToDoWhenWrongTestThree TellWhatToDoWhenWrongTestThreeInContext = new SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.TellWhatToDoWhenWrongTestThree(mainMenuForm, (int)ValuesToCheckListBox.SelectedIndex);
            TellWhatToDoWhenWrongTestThreeInContext.Visible = true;
            TellWhatToDoWhenWrongTestThreeInContext.Activate();
            this.DisposeAndClose();
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The case numbers must match the order of the AddItem calls in ListBoxSettings.
            // Reordering the items without changing the cases opens the wrong settings form. An
            // index with no matching case opens nothing, and the form is still closed below.
            switch (ValuesToCheckListBox.SelectedIndex)
            {
                case 0: // Link length
                    {
                        MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step8_TypeLinkLengthForm NewMachineWizardStep8InContext = new MainMenu.Settings.MachineSettings.NewMachine.NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, (int)ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
                        NewMachineWizardStep8InContext.Visible = true;
                        NewMachineWizardStep8InContext.Activate();
                        break;
                    }
                case 1: // Bucket web length
                    {
                        // Besides the index and the excavator name, the bucket web length form
                        // also receives the current bucket from ReadCurrentBucket.
                        MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_Step2_LengthWebForm NewBucketWizardStep2aInContext = new MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_Step2_LengthWebForm(mainMenuForm, (int)ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCurrentBucket());
                        NewBucketWizardStep2aInContext.Visible = true;
                        NewBucketWizardStep2aInContext.Activate();
                        break;
                    }
                case 2: // Bucket sensor orientation
                    {
                        MainMenu.Settings.MachineSettings.NewMachine.BucketSensorDireclyOnBucketForm BucketSensorDireclyOnBucketInContext = new MainMenu.Settings.MachineSettings.NewMachine.BucketSensorDireclyOnBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, ValuesToCheckListBox.SelectedIndex, MainMenu.Settings.MachineSettings.NewMachine.BucketSensorDireclyOnBucketForm.enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest1);
                        BucketSensorDireclyOnBucketInContext.Visible = true;
                        BucketSensorDireclyOnBucketInContext.Activate();
                        break;
                    }
            }
            // Closes this form whether or not a settings form was opened above.
            this.DisposeAndClose();
        }

        #endregion

        #region Listbox settings
        private void ListBoxSettings()
        {
            //Create a listbox
            ValuesToCheckListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "", mainMenuForm);

            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthLink);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWebWLength);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
            // Set after all three AddItem calls, so the index refers to an existing item.
            ValuesToCheckListBox.SelectedIndex = iListBoxNumberToSelect;
        }
        #endregion
    }
}
