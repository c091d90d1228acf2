/*
 * Lists the Baugrube height and corner coordinates of a project read from the settings store, and
 * lets the user pick one row to edit. Row 0 is the height, taken from the Z of the first
 * coordinate. Each coordinate then adds two rows, north from X and east from Y, each with three
 * decimals and the length unit. Edit turns the selected row back into a sequence position and
 * coordinate index and opens SetCoordinatesBaugrubeForm; Back reopens EnterBaugrubeForm. Both pass
 * on the project name and return targets and then dispose this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Projects
{
	public class BaugrubeCoordinatesForm : ZalriViaForm
	{
		/// <summary>
		/// Return targets kept only to pass to the next form, whether Edit or Back is pressed.
		/// </summary>
		ToGoToWhenBackPushed toGoToWhenBackPushed;
		ZalriViaProjectsValues.ToReturnTo toReturnTo;
		PictureBoxButton BackButton;
		PictureBoxButton EditButton;
		TwoColumnListBox listBox;
        string sProjectName;
        BaugrubeClass baugrube;

		public BaugrubeCoordinatesForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
		{
			InitializeComponent();
            toReturnTo = toReturnToIncoming;
			mainMenuForm = mainMenuFormIncoming;
			toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            sProjectName = sProjectNameIncoming;
            // The Baugrube data is read before AddControlsAndCreateObjects, which fills the list
            // from it.
            baugrube = mainMenuForm.zalriViaProjectSettingsIO.ReadBaugrubeStruct(sProjectName, mainMenuForm);
			AddControlsAndCreateObjects();
		}

        public override void AddControlsAndCreateObjects()
		{			
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            this.EditButton.Pressed += new EventHandler(EditButton_Pressed);
            
            // The heading combines the coordinates label with the project currently open in
            // zalriViaProjectSettingsIO.
            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Project_Coordinates + " " + mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
            // Coordinates[0] is read before the loop, so the list needs at least one coordinate.
            listBox.AddItemSecondColum(baugrube.Coordinates[0].Z.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            // Coordinate i adds rows 2i+1 (north) and 2i+2 (east); for example the second
            // coordinate, i = 1, fills rows 3 and 4.
            for (int i = 0; i < baugrube.Coordinates.Count; i++)
            {
                listBox.AddItem((i + 1).ToString() + " " + mainMenuForm.allTextStrings.Project_North);
                listBox.AddItemSecondColum(baugrube.Coordinates[i].X.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                listBox.AddItem((i + 1).ToString() + " " + mainMenuForm.allTextStrings.Project_East);
                listBox.AddItemSecondColum(baugrube.Coordinates[i].Y.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            }
            // Starts with the height row selected.
            listBox.SelectedIndex = 0;
        }





        private void EditButton_Pressed(object sender, EventArgs e)
		{			
			// A fresh ZalriViaProjectsValues carries the return targets and project name into the
			// edit form.
			ZalriViaProjectsValues newZalriViaProjectsValues = new ZalriViaProjectsValues(toReturnTo, toGoToWhenBackPushed, mainMenuForm);
			newZalriViaProjectsValues.sProjectName = sProjectName;
            // Row 0 means editing the height. Any other row maps back to its coordinate with
            // floor((row-1)/2): rows 3 and 4 give floor(1.0) and floor(1.5), both 1, which is the
            // second coordinate.
            if (listBox.SelectedIndex == 0)
            {
                baugrube.WhereInSequence = BaugrubeClass.WhereInSequenceEnum.HeightCoordinates;
            }
            else
            {                
                baugrube.WhereInSequence = BaugrubeClass.WhereInSequenceEnum.Coordinates;
                baugrube.CoordinateChosen=(int)Math.Floor((listBox.SelectedIndex-1)/2.0);            
            }
            // The edit form receives the same BaugrubeClass object, with WhereInSequence and
            // CoordinateChosen set just above, plus two false flags; this form is then disposed.
            new SetCoordinatesBaugrubeForm(mainMenuForm, newZalriViaProjectsValues, baugrube, false, false) { Visible = true }.Activate();
            this.DisposeAndClose();                                    
        }
        
        private void BackButton_Pressed(object sender, EventArgs e)
		{
            // Opens EnterBaugrubeForm for the same project with the same return targets, then
            // disposes this form.
            new EnterBaugrubeForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, toReturnTo, false) { Visible = true }.Activate();
            this.DisposeAndClose();            
        }



        /// <summary>
        /// Detaches both button handlers, disposes the picture box, buttons and list, then closes
        /// the form.
        /// </summary>
        public override void DisposeAndClose()
        {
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
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

		#region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaugrubeCoordinatesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BaugrubeCoordinatesForm";
            this.Text = "BaugrubeCoordinatesForm";
            this.ResumeLayout(false);
        }

		#endregion
	}
}
