/*
 * Lets the user choose one of eight kinds of digging project and passes that choice to the shared
 * ZalriViaProjectsValues to move the wizard on. AddControlsAndCreateObjects builds the window, the
 * wizard buttons and the list. NextButton_Pressed turns the selected list index into a
 * DiggingModes_ZalriViaGPS value, so the AddItem order and the switch cases must match. Most modes
 * continue through GoToRightForm, while Baugrube and the multiple-points mode open ProjectNameForm
 * directly. Back returns to MakeInZalriViaOrImportForm, and every navigation closes this form
 * through DisposeAndClose.
 */
using System;
using System.Data.SqlClient;
using ClassDefinitions;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.LevelProjects;
using InfoMessageForm = ZalriVia.GraphicClasses.VariousForms.InfoMessageForm;
using OpenNETCF.WindowsCE;
using Trimble_GPS_SiteVision;
using System.Windows.Forms;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Summary description for ChooseTypeOfZalriViaWorkForm.
    /// </summary>
    internal class ChooseTypeOfZalriViaWorkForm : ProjectSetupForm
    {
        //Needed to be able to dispose the designer:
        #region "Windows Form Designer generated code "
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// components is never assigned in InitializeComponent, so the null check is what stops
        /// this from throwing; base.Dispose runs whether or not disposing is true.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        //Required by the Windows Form Designer

        private void InitializeComponent() {
            this.SuspendLayout();
            // AutoScaleBaseSize
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            // AutoScroll
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);

            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion


        /// <summary>
        /// Created in AddControlsAndCreateObjects and null until then, which is why DisposeAndClose
        /// checks each one.
        /// </summary>
        private PictureBoxButton BackButton, NextButton;
        /// <summary>
        /// Holds the eight mode labels; the selected index, not the label text, decides the mode.
        /// </summary>
        private OneColumnListBox listBox;


        internal ChooseTypeOfZalriViaWorkForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
        {
            InitializeComponent();
            // mainMenuForm must be set before AddControlsAndCreateObjects runs, because every
            // control and label is built through mainMenuForm.gmc and mainMenuForm.allTextStrings.
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }


        internal override void AddControlsAndCreateObjects()
        {            
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
                         
            
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);            
                        
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator( mainMenuForm,this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);


            listBox=new OneColumnListBox(this,mainMenuForm.allTextStrings.Digging_Mode,"",mainMenuForm) ;
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeLevel);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeDualGrade);
            // Trench and canal share one entry, shown as the two labels joined by a slash, and
            // both lead to the Trench mode at index 3.
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeTrench + "/" + mainMenuForm.allTextStrings.Digging_ModeCanal);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeBaugrube);            
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeMultiplePoints);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeProfile);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeWall);
            
            // Preselects the level entry, so pressing Next straight away chooses the Plane mode.
            listBox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {            
            // Index to mode, following the AddItem order above: 0 Plane, 1 SingleGrade, 2
            // DualGrade, 3 Trench, 4 Baugrube, 5 TypedInLineAndPoints, 6 Profile, 7 Wall. The
            // cases are listed in a different order, but only their numbers matter.
            switch (listBox.SelectedIndex)
            {
                case 0:
                    zalriViaProjectsValues.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.Plane);
                    // The selected item's display text goes along with the form, so the next step
                    // gets the label the user saw, for example the combined trench/canal text for
                    // index 3.
                    zalriViaProjectsValues.GoToRightForm(this, true, true, listBox.ItemName(listBox.SelectedIndex));
                    break;
                case 3:
                    zalriViaProjectsValues.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.Trench);
                    zalriViaProjectsValues.GoToRightForm(this, true, true, listBox.ItemName(listBox.SelectedIndex));
                    break;
                case 1:
                    zalriViaProjectsValues.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.SingleGrade);
                    zalriViaProjectsValues.GoToRightForm(this, true, true, listBox.ItemName(listBox.SelectedIndex));
                    break;
                case 2:
                    zalriViaProjectsValues.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.DualGrade);
                    zalriViaProjectsValues.GoToRightForm(this, true, true, listBox.ItemName(listBox.SelectedIndex));
                    break;
                case 6:
                    zalriViaProjectsValues.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.Profile);
                    zalriViaProjectsValues.GoToRightForm(this, true, true, listBox.ItemName(listBox.SelectedIndex));
					break;
				case 7:
					zalriViaProjectsValues.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.Wall);
					zalriViaProjectsValues.GoToRightForm(this, true, true, listBox.ItemName(listBox.SelectedIndex));
					break;
                // Indexes 5 and 4 skip GoToRightForm and go straight to naming the project. The
                // mode is recorded first, so the values object already holds it when
                // ProjectNameForm receives it.
                case 5:
                    zalriViaProjectsValues.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.TypedInLineAndPoints);
                    ProjectNameForm frmProjectNameTypeInLAndPoints = new ProjectNameForm(zalriViaProjectsValues);
                    frmProjectNameTypeInLAndPoints.Visible = true;
                    frmProjectNameTypeInLAndPoints.Activate();
                    // The new form is shown and activated before this one closes, so a form is
                    // already visible when this one goes.
                    DisposeAndClose();
                    break;
                case 4:
                    zalriViaProjectsValues.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.Baugrube);
                    ProjectNameForm frmProjectName = new ProjectNameForm(zalriViaProjectsValues);
                    frmProjectName.Visible = true;
                    frmProjectName.Activate();
                    DisposeAndClose();
                    break;
                // Any index outside 0–7 keeps the form open and records no mode.
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens MakeInZalriViaOrImportForm on the same values object, so earlier wizard choices go
        /// back with it, then closes this form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            
			MakeInZalriViaOrImportForm frmMakeInZalriViaOrImport = new MakeInZalriViaOrImportForm(zalriViaProjectsValues);
			frmMakeInZalriViaOrImport.Visible = true;
			frmMakeInZalriViaOrImport.Activate();
			DisposeAndClose();

        }
        /// <summary>
        /// Remove events then dispose
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Handlers are detached before the buttons are disposed, and the list box is disposed
            // last, before CloseAndDispose ends the form.
            if (BackButton != null) { this.BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { this.NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (listBox != null) { this.listBox.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
