/*
 * Shows the stored parameters of one named projection as a read-only two-column list and lets the
 * user pick a row to edit. The constructor loads the parameters by name once, and the rows follow
 * a fixed order that the edit handler maps back from the selected index. Edit hands the loaded
 * parameters and the name to a type, ellipsoid or value form and closes this one, while Back
 * returns to the projection list. In wizard mode Back is drawn as a save button but still leads to
 * the same list.
 */
namespace ZalriVia.MainMenu.Settings.Hardware.GPS {
	#region Using directives

	using ZalriVia.GraphicClasses;
	using ZalriVia.GraphicClasses.NewGraphicClasses;
	using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
	using System.Drawing;
	#endregion

	/// <summary>
	/// Summary description for ProjectionForm.
	/// </summary>
	internal class EnterProjectionForm : ZalriViaForm {
		#region PictureBox


		#endregion

		#region ButtonsToScreen

		private System.ComponentModel.IContainer components;
		private PictureBoxButton BackButton;
		/// <summary>
		/// Name the parameters are read by; it is also passed to every edit form.
		/// </summary>
		private string sProjectionName;
		private PictureBoxButton EditButton;
		private TwoColumnListBox listBox;
        /// <summary>
        /// Filled in AddControlsAndCreateObjects and handed to whichever edit form is opened.
        /// </summary>
        private ProjectionValuesForm.ProjectionParameters proParams;
        /// <summary>
        /// True when shown from the projection wizard; it only changes which button stands in for
        /// Back.
        /// </summary>
        private bool bWizard;

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// AutoScaleDimensions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			// 
			// AutoScaleMode
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			// 
			// AutoScroll
			// 
			this.AutoScroll = true;
			// 
			// ProjectionForm
			// 
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ProjectionForm";
			this.Text = "ProjectionForm";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The fields must be set before AddControlsAndCreateObjects, which reads the name and the
		/// wizard flag to build the list and buttons.
		/// </summary>
		internal EnterProjectionForm(MainMenuForm mainMenuFormIncoming, string sProjectionNameIncoming, bool bWizardIncoming) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.sProjectionName = sProjectionNameIncoming;
			this.mainMenuForm = mainMenuFormIncoming;
            this.bWizard = bWizardIncoming;
			this.AddControlsAndCreateObjects();
		}

		internal override void AddControlsAndCreateObjects() {
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			if (bWizard) {
				this.BackButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
			}
			else {
				this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			}
			this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
			this.EditButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
			this.EditButton.Pressed += new System.EventHandler(this.EditButton_Pressed);
			this.listBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_Projection, this.mainMenuForm.allTextStrings.Project_NoProjectFound, this.mainMenuForm);
			// The rows added below keep a fixed order: 0 projection type, 1 ellipsoid, 2 scale k0,
			// 3 false east, 4 false north, 5 central meridian or east origin, 6 latitude origin.
			// EditButton_Pressed relies on these indices.
			this.proParams = this.mainMenuForm.ex.ReadProjectionParameters(this.sProjectionName);
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_Projection);
			this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetProjectionString(this.proParams.typeOfProjection, this.mainMenuForm));
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Projection_Ellipsoide);
			this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetEllipsoideString(this.proParams.ellipsoid, this.mainMenuForm));
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Helmert_Scale);
			this.listBox.AddItemSecondColum(this.proParams.dK0.ToString());
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.ProjectionFalseEast);
			this.listBox.AddItemSecondColum(this.proParams.dFalseEast.ToString());
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.ProjectionFalseNorth);
			this.listBox.AddItemSecondColum(this.proParams.dFalseNorth.ToString());
			// Only the label of row 5 depends on the projection type: transverse and universal
			// transverse Mercator call it central meridian, and double stereographic calls it east
			// origin. In both cases the value shown is dCentralMeridian.
			switch (this.proParams.typeOfProjection) {
				case TYpeOfProjection.TransverseMercator:
				case TYpeOfProjection.UniversalTransverseMercator:
					this.listBox.AddItem(this.mainMenuForm.allTextStrings.Projection_CentralMeridian);
					break;
				case TYpeOfProjection.doubleStereographic:
					this.listBox.AddItem(this.mainMenuForm.allTextStrings.Projection_EastOrigin);
					break;
			}
			this.listBox.AddItemSecondColum(this.proParams.dCentralMeridian.ToString());
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Projection_NorthOrigin);
			this.listBox.AddItemSecondColum(this.proParams.dLatitudeOrigin.ToString());
			// Starts on the projection type row so Edit has a row to act on from the start.
			this.listBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Returns to the projection list with the first row selected, outside the digging warning
		/// path.
		/// </summary>
		private void BackButton_Pressed(object sender, System.EventArgs e) {
			new PredefinedProjectionForm(this.mainMenuForm, 0, false) { Visible = true }.Activate();
			this.DisposeAndClose();
		}

		private void EditButton_Pressed(object sender, System.EventArgs e) {
			// This default applies if the selection is outside rows 0 to 6. For example, with row
			// 3 selected the value becomes FalseEast, and the default branch below opens
			// ProjectionValuesForm to edit the false easting.
			ProjectionValuesForm.ValueToSet settingsToSet = ProjectionValuesForm.ValueToSet.CentralMeridian;
			switch (this.listBox.SelectedIndex) {
                case 0:
                    settingsToSet = ProjectionValuesForm.ValueToSet.ProjectionType;
					break;
				case 1:
					settingsToSet = ProjectionValuesForm.ValueToSet.Ellipsoide;
					break;
                case 2:
                    settingsToSet = ProjectionValuesForm.ValueToSet.k0;
					break;
				case 3:
					settingsToSet = ProjectionValuesForm.ValueToSet.FalseEast;
					break;
				case 4:
					settingsToSet = ProjectionValuesForm.ValueToSet.FalseNorth;
					break;
                case 5:
                    settingsToSet = ProjectionValuesForm.ValueToSet.CentralMeridian;
					break;
                case 6:
                    settingsToSet = ProjectionValuesForm.ValueToSet.NorthOrigin;
					break;
			}
			// Projection type and ellipsoid each have their own choice form. All numeric values
			// share ProjectionValuesForm, which is told which value to set. Every branch passes
			// the loaded parameters and the projection name, and this form closes afterwards.
			switch (settingsToSet) {
                case ProjectionValuesForm.ValueToSet.Ellipsoide:
					new TYpeOfEllipsoideForm(this.mainMenuForm, this.proParams, false, this.sProjectionName) { Visible = true }.Activate();
					break;
				case ProjectionValuesForm.ValueToSet.ProjectionType:
					new TYpeOfProjectionForm(this.mainMenuForm, this.sProjectionName, false, this.proParams) { Visible = true }.Activate();
					break;
				default:
					new ProjectionValuesForm(this.mainMenuForm, this.proParams, false, settingsToSet, this.sProjectionName) { Visible = true }.Activate();
					break;
			}
			this.DisposeAndClose();
		}

		#endregion

		#region In program variables

		#endregion

		#region Disposing

		/// <summary>
		/// Detaches the button handlers before disposing the controls, then closes the form. The
		/// null checks let this run even if AddControlsAndCreateObjects did not finish.
		/// </summary>
		internal override void DisposeAndClose() {
			if (this.BackButton != null) {
				this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
			}
			if (this.EditButton != null) {
				this.EditButton.Pressed -= new System.EventHandler(this.EditButton_Pressed);
			}
			if (this.PictureBox_ZalriViaForm != null) {
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null) {
				this.BackButton.Dispose();
			}
			if (this.EditButton != null) {
				this.EditButton.Dispose();
			}
			if (this.listBox != null) {
				this.listBox.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#endregion
	}
}
