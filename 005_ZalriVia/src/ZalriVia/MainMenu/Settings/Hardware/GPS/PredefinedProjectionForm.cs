/*
 * Lists the projections that can be chosen for the current position system and stores the choice.
 * The list holds a none row, then the user-defined projections read from storage, then the
 * predefined ones for the configured country, and the current projection is preselected. Delete
 * and Details appear only on user-defined rows and hand off to other projection forms, as New
 * does. Use saves the choice into the shared position system before showing a confirmation. The
 * digging warning flag decides whether Use and Back lead to the digging warnings or to the
 * localisation screen.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm;
using TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection;
using TorlaLin.Mathematics.Projections;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS {
	#region Using directives

	using ZalriVia.GraphicClasses;
	using ZalriVia.GraphicClasses.NewGraphicClasses;
	using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections;
	using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
	using ZalriVia.MainMenu.SharedFormsDiggingWindows;

	#endregion

	/// <summary>
	/// Summary description for PredefinedProjectionForm.
	/// </summary>
	internal class PredefinedProjectionForm : ZalriViaForm {
		#region PictureBox
		#endregion

		#region ButtonsToScreen

		private PictureBoxButton BackButton;
		private PictureBoxButton UseButton;
		private PictureBoxButton NewButton;
		private PictureBoxButton DeleteButton;
		private PictureBoxButton DetailsButton;
		/// <summary>
		/// Row 0 is the none entry, rows 1 to iNumberOfDefined are user-defined projections, and
		/// the remaining rows are predefined.
		/// </summary>
		private OneColumnListBox listBox;

		internal PredefinedProjectionForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, bool bFromDiggingWarningIncoming) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			this.bFromDiggingWarning = bFromDiggingWarningIncoming;
			this.iSelectedIndex = iSelectedIndexIncoming;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects() {
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
			this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(this.mainMenuForm, this);
			this.DetailsButton.Pressed += new System.EventHandler(this.DetailsButton_Pressed);
			this.UseButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
			this.UseButton.Pressed += new System.EventHandler(this.UseButton_Pressed);
			this.DeleteButton = this.mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(this.mainMenuForm, this);
			this.DeleteButton.Pressed += new System.EventHandler(this.DeleteButton_Pressed);
			this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_Projection, "", this.mainMenuForm);
			this.NewButton = this.mainMenuForm.gmc.buttonMet.GetRegularNewButton(this.mainMenuForm, this);
			this.NewButton.Pressed += new System.EventHandler(this.NewButton_Pressed);
			if ((this.mainMenuForm.ex.ReadCountry() == AvailableCountrys.Belgium)) {
				this.NewButton.Visible = false;
				this.DeleteButton.Visible = false;
				DetailsButton.Visible = false;
			}
			// Must run after listBox and the Delete and Details buttons exist, because the
			// selection handler it attaches sets their visibility.
			this.InitalizeOneGPSListBox();
		}

		private void DetailsButton_Pressed(object sender, System.EventArgs e) {
			// Opens the selected user-defined projection by its list text, outside wizard mode,
			// and closes this list.
			new EnterProjectionForm(this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), false) { Visible = true }.Activate();
			this.DisposeAndClose();
		}

		private void DeleteButton_Pressed(object sender, System.EventArgs e) {
			// Deletion goes through a yes/no form that gets the selected name; this list closes
			// meanwhile.
			new DeleteProjectionYesNoForm(this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex)) { Visible = true }.Activate();
			this.DisposeAndClose();
		}

		private void NewButton_Pressed(object sender, System.EventArgs e) {
			new ProjectionNameForm(this.mainMenuForm) { Visible = true }.Activate();
			this.DisposeAndClose();
		}

		private void InitalizeOneGPSListBox() {
			// Stays empty for a country with no case below, so only the none row and the
			// user-defined projections are listed.
			string[] sPredefinedPositionSystem = new string[0];
			switch (this.mainMenuForm.ex.ReadCountry()) {
				case AvailableCountrys.Norway:
					sPredefinedPositionSystem = ProjectionStrings.GetNorwegianValues();
					break;
				case AvailableCountrys.Denmark:
					sPredefinedPositionSystem = ProjectionStrings.GetDanishValues();
					break;
				case AvailableCountrys.FaroeIslands:
					sPredefinedPositionSystem = ProjectionStrings.GetFaroeIslandsValues();
					break;
				case AvailableCountrys.Australia:
					sPredefinedPositionSystem = ProjectionStrings.GetAustralianValues();
					break;
				case AvailableCountrys.USA:
					sPredefinedPositionSystem = ProjectionStrings.GetUSAValues();
					break;
				case AvailableCountrys.Sweden:
					sPredefinedPositionSystem = ProjectionStrings.GetSwedishValues();
					break;
				case AvailableCountrys.Italia:
					sPredefinedPositionSystem = ProjectionStrings.GetItalianValues();
					break;
				case AvailableCountrys.Germany:
					sPredefinedPositionSystem = ProjectionStrings.GetGermanValues();
					break;
				case AvailableCountrys.Austria:
					sPredefinedPositionSystem = ProjectionStrings.GetAustrianValues();
					break;
				case AvailableCountrys.Lithuania:
					sPredefinedPositionSystem = ProjectionStrings.GetLithuanianValues();
					break;
				case AvailableCountrys.Finland:
					sPredefinedPositionSystem = ProjectionStrings.GetFinlandValues();
					break;
				case AvailableCountrys.Poland:
					sPredefinedPositionSystem = ProjectionStrings.GetPolishValues();
					break;
				case AvailableCountrys.Belgium:
					sPredefinedPositionSystem = ProjectionStrings.GetBelgianValues();
					break;
				case AvailableCountrys.UK:
					sPredefinedPositionSystem = ProjectionStrings.GetUKValues();
					break;
				case AvailableCountrys.France:
					sPredefinedPositionSystem = ProjectionStrings.GetFranceValues();
					break;
				case AvailableCountrys.Switzerland:
					sPredefinedPositionSystem = ProjectionStrings.GetSwissValues();
					break;
			}
			// Added first, so the none entry is row 0 and every other row is offset by one.
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_None);
			string[] sDefinedPositionSystems = this.mainMenuForm.ex.GetAllProjectionNames();
			// Counted before merging. The selection handler uses this count to tell user-defined
			// rows from predefined ones, which only holds if the defined names come first in the
			// merged array.
			this.iNumberOfDefined = sDefinedPositionSystems.Length;
			sPredefinedPositionSystem = UsefulArrayMethods.AddArray(sDefinedPositionSystems, sPredefinedPositionSystem);
			int iFound = 0;
			// Each name goes to row x + 1 because of the none row. For example, if the current
			// projection is third in the merged array (x = 2), row 3 is marked as chosen and later
			// selected. If nothing matches, iFound stays 0 and the none row is selected. If a name
			// appears twice, the later row wins.
			for (int x = 0; x < sPredefinedPositionSystem.Length; x++) {
				listBox.AddItem(sPredefinedPositionSystem[x]);
				if (mainMenuForm.gpsInformation.positionSystemStruct.sProjection == sPredefinedPositionSystem[x]) {
					listBox.ChosenItem = x + 1;
					iFound = x + 1;
				}
			}
			this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
			if (this.listBox.NumberOfItems > 0) {
				this.listBox.SelectedIndex = iFound;
			}
		}

		private void listBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Example: with 2 user-defined projections, rows 1 and 2 show Delete and Details,
			// while row 0 (none) and rows 3 onward hide them.
			if (this.listBox.SelectedIndex <= this.iNumberOfDefined && this.listBox.SelectedIndex != 0) {
				this.DeleteButton.Visible = true;
				this.DetailsButton.Visible = true;
			}
			else {
				this.DeleteButton.Visible = false;
				this.DetailsButton.Visible = false;
			}
		}

		private void UseButton_Pressed(object sender, System.EventArgs e) {
			// The none row is recognised by its display text and is stored as the fixed name
			// sNone, not as the translated text.
			if (mainMenuForm.allTextStrings.Project_None == this.listBox.ItemName(this.listBox.SelectedIndex)) {
				this.mainMenuForm.gpsInformation.positionSystemStruct.sProjection = "sNone";
				this.mainMenuForm.gpsInformation.positionSystemStruct.sProjection = "sNone";
			}
			else {
				this.mainMenuForm.gpsInformation.positionSystemStruct.sProjection = this.listBox.ItemName(this.listBox.SelectedIndex);
				this.mainMenuForm.gpsInformation.positionSystemStruct.sProjection = this.listBox.ItemName(this.listBox.SelectedIndex);
			}
			// The choice is stored and the update call runs before the confirmation appears. This
			// form is not closed here; instead it is passed to the confirmation form with the
			// selected name and the form to show next. That next form is either the digging
			// warnings or the localisation screen opened with 2, where Back uses 1.
			this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, false);
			this.mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
			if (this.bFromDiggingWarning) {
				new TellThingsHaveBeenChosenForm(this, new DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), ""), this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
			}
			else {
				new TellThingsHaveBeenChosenForm(this, new LocalisationForm(this.mainMenuForm, 2), this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
			}
		}

		private void BackButton_Pressed(object sender, System.EventArgs e) {
			if (this.bFromDiggingWarning) {
				new DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), "") { Visible = true }.Activate();
			}
			else {
				// Any exception while showing the localisation screen is ignored, and this form
				// still closes below.
				LocalisationForm localisationForm = new LocalisationForm(this.mainMenuForm, 1);
				try {
					localisationForm.Visible = true;
					localisationForm.Activate();
				}
				catch {
				}
			}
			this.DisposeAndClose();
		}

		#endregion

		#region In program variables

		int iSelectedIndex;
		/// <summary>
		/// Number of user-defined projections, set when the list is filled and read by the
		/// selection handler.
		/// </summary>
		int iNumberOfDefined;
		/// <summary>
		/// True when opened from the digging warnings; Use and Back then return there.
		/// </summary>
		bool bFromDiggingWarning;

		#endregion

		#region Disposing

		/// <summary>
		/// Handlers are detached before the controls are disposed, then the form is closed and
		/// disposed.
		/// </summary>
		public override void DisposeAndClose() {
			if (this.BackButton != null) {
				this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
			}
			if (this.UseButton != null) {
				this.UseButton.Pressed -= new System.EventHandler(this.UseButton_Pressed);
			}
			if (this.NewButton != null) {
				this.NewButton.Pressed -= new System.EventHandler(this.NewButton_Pressed);
			}
			if (this.DeleteButton != null) {
				this.DeleteButton.Pressed -= new System.EventHandler(this.DeleteButton_Pressed);
			}
			if (this.PictureBox_ZalriViaForm != null) {
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null) {
				this.BackButton.Dispose();
			}
			if (this.UseButton != null) {
				this.UseButton.Dispose();
			}
			if (listBox != null) {
				listBox.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			// PredefinedProjectionForm
			// 
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = " PredefinedProjectionForm";
			this.Text = " PredefinedProjectionForm";
			this.ResumeLayout(false);
		}
		#endregion

	}
}
