/*
 * Shows the coordinate check sets stored for the current excavator in a two-column list, labelled
 * as excavator or reference, and lets the user go back, create, delete or compare sets. Each
 * button handler opens the next window and then closes this one through DisposeAndClose. The
 * fromDigWarn flag is handed on to every next window and decides where Back leads. Compare is
 * offered only when at least one excavator set and at least one reference set exist.
 */
#region Using directives
using System;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.Library;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using CalriLio;

#endregion

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
	internal class CoordinateSetsForm : ZalriViaForm
	{
		#region Variables

		PictureBoxButton BackButton;
		TwoColumnListBox listBox;
		PictureBoxButton NewButton, DeleteButton, CompareButton;

		/// <summary>
		/// Counts of listed sets per kind, filled while the list is built and used only to decide
		/// whether Compare is shown.
		/// </summary>
		int iNumEx, iNumRef;
		/// <summary>
		/// True when this form was reached from the digging warnings; it is passed to each window
		/// opened from here.
		/// </summary>
		bool fromDigWarn;

		#endregion

		#region Constructors

		internal CoordinateSetsForm(MainMenuForm mainMenuFormIncoming, bool fromDigWarn)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			this.fromDigWarn = fromDigWarn;
			AddControlsAndCreateObjects();
		}

		#endregion

		#region Method comprising previous constructor

		internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.ex.WriteCoordinateControlledSet(mainMenuForm.ex.GetCurrentExcavatorName, true);
			listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Project_Coordinates, mainMenuForm.allTextStrings.Project_NoCoordinateControls, mainMenuForm);

			string[] names = mainMenuForm.ex.GetAllCoordinateCheckNames();
			// The kind of each set is read up front into a parallel array, so rodOrEx[i] always
			// describes names[i].
			RodOrExcavator[] rodOrEx = new RodOrExcavator[names.Length];
			for (int i = 0; i < rodOrEx.Length; i++)
				rodOrEx[i] = mainMenuForm.ex.ReadRoadOrExcavator(names[i]);

			for (int i = 0; i < names.Length; i++)
			{
				listBox.AddItem(names[i]);

				// Any kind other than Excavator is counted and labelled as a reference.
				if (rodOrEx[i] == RodOrExcavator.Excavator)
				{
					listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Machine_Excavator);
					iNumEx++;
				}
				else
				{
					listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Reference);
					iNumRef++;
				}
			}

			// With no items nothing can be selected, so the empty list is drawn explicitly
			// instead.
			if (listBox.NumberOfItems > 0)
				listBox.SelectedIndex = 0;
			else
				listBox.DrawListBox();

			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
			NewButton.Pressed += new EventHandler(NewButton_Pressed);

			DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
			DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);

			// Hiding Delete on an empty list means DeleteButton_Pressed only runs when there is a
			// selected item to name.
			if (listBox.NumberOfItems < 1)
				DeleteButton.Visible = false;

			CompareButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1),
																						   PNGImageNamed.gear_view_128x128(), mainMenuForm.allTextStrings.GPS_Compare_coordinates);
			CompareButton.Pressed += new EventHandler(CompareButton_Pressed);

			// For example, three excavator sets and no reference set give iNumEx 3 and iNumRef 0,
			// so Compare is hidden.
			if (iNumEx < 1 || iNumRef < 1)
				CompareButton.Visible = false;
		}

		private void CompareButton_Pressed(object sender, EventArgs e)
		{
			ExcavatorSetsForm compareForm = new ExcavatorSetsForm(mainMenuForm, fromDigWarn);
			compareForm.Visible = true;
			compareForm.Activate();
			DisposeAndClose();
		}

		private void DeleteButton_Pressed(object sender, EventArgs e)
		{
			// The name of the selected row is handed to the confirmation form.
			DeleteCoordinateYesNoForm deleteForm = new DeleteCoordinateYesNoForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex), fromDigWarn);
			deleteForm.Visible = true;
			deleteForm.Activate();
			DisposeAndClose();
		}

		internal override void DisposeAndClose()
		{
			UseFulDisposeMethods.Dispose(NewButton);
			UseFulDisposeMethods.Dispose(BackButton);
			UseFulDisposeMethods.Dispose(DeleteButton);
			UseFulDisposeMethods.Dispose(listBox);
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// From the digging warnings, Back reopens them with a fresh check of the excavator
			// settings; otherwise it returns to the GPS verify window.
			if (fromDigWarn)
			{
				DiggingWarningsForm diggingForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);
				// Any exception while showing the warnings window is swallowed, so DisposeAndClose
				// below still runs.
				try
				{
					diggingForm.Visible = true;
					diggingForm.Activate();
				}
				catch { }
			}
			else
			{
				VerifyGPSForm backForm = new VerifyGPSForm(mainMenuForm, fromDigWarn);
				backForm.Visible = true;
				backForm.Activate();
			}
			DisposeAndClose();
		}

		private void NewButton_Pressed(object sender, EventArgs e)
		{
			CoordinateStoreNameForm coordForm = new CoordinateStoreNameForm(mainMenuForm, fromDigWarn);
			coordForm.Visible = true;
			coordForm.Activate();
			DisposeAndClose();
		}

		#endregion

		#region Dispose member variables

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>

		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose and only when it was
			// created.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Text = "CoordinateSetsForm";
		}

		#endregion
	}
}
