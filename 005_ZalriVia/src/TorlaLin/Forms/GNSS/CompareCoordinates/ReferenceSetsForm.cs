/*
 * Lists the stored coordinate checks that were not measured with the excavator, so one can be
 * picked as the reference set for the excavator set chosen on the previous screen. The check names
 * come from mainMenuForm.ex, and each check is read back to learn its source. Only checks whose
 * source is not Excavator reach the list. Use passes both set names to ShowErrorInfoForm, and Back
 * reopens ExcavatorSetsForm; in both cases this form disposes itself after the next form is shown.
 */
using System;
using System.Windows.Forms;
using TorlaLin.Forms.Digging;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms.Verification;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;
using TorlaLin.Text;
using ZalriVia.Presentation.Components;
using ZalriVia.GNSS;
using ZalriVia;

namespace TorlaLin.Forms.GNSS.CompareCoordinates
{
	public class ReferenceSetsForm : ZalriViaForm
	{
		PictureBoxButton BackButton;
		OneColumnListBox listBox;
		PictureBoxButton UseButton;
		/// <summary>
		/// Name of the excavator-side set picked before this form opened; it is passed on unchanged
		/// to ShowErrorInfoForm.
		/// </summary>
		string sNameOfExcavatorSet;
		/// <summary>
		/// Carried through each screen of this flow so that Back and Use can rebuild the next forms
		/// with the same entry flag.
		/// </summary>
		bool fromDigWarn;
		private System.ComponentModel.IContainer components = null;

		#region StandardStuffForForms
		public ReferenceSetsForm(MainMenuForm mainMenuFormIncoming, string sNameOfExcavatorSetIncoming, bool fromDigWarn)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			this.fromDigWarn = fromDigWarn;
			sNameOfExcavatorSet = sNameOfExcavatorSetIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_Reference + " " + mainMenuForm.allTextStrings.Project_Coordinates, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);
			string[] sCheckStrings = mainMenuForm.ex.GetAllCoordinateCheckNames();
			// Every check is read up front, in the same order as the names, so checks[i] matches
			// sCheckStrings[i] in the filter loop below.
			TorlaLin.Forms.Verification.GPSCoordinateCheck.InfoToStoreCoordinate[] checks = new TorlaLin.Forms.Verification.GPSCoordinateCheck.InfoToStoreCoordinate[sCheckStrings.Length];
			for (int i = 0; i < checks.Length; i++)
			{
				checks[i] = mainMenuForm.ex.ReadCoordinateCheck(sCheckStrings[i]);
			}

			for (int i = 0; i < sCheckStrings.Length; i++)
			{
				// Any source other than Excavator passes, so three stored checks of which one is
				// an excavator check give two rows.
				if (checks[i].rodOrExcavtor != ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.RodOrExcavator.Excavator)
				{
					listBox.AddItem(sCheckStrings[i]);
				}
			}
			

			// With no rows there is nothing to select, so the list box is drawn directly instead.
			if (listBox.NumberOfItems > 0)
			{
				listBox.SelectedIndex = 0;
			}
			else
			{
				listBox.DrawListBox();
			}

			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
			UseButton.Pressed += new EventHandler(UseButton_Pressed);
		}

		public override void DisposeAndClose()
		{
			UseFulDisposeMethods.Dispose(UseButton);
			UseFulDisposeMethods.Dispose(BackButton);
			UseFulDisposeMethods.Dispose(listBox);
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		#endregion 

		#region ButtonPressed
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			ExcavatorSetsForm sForm = new ExcavatorSetsForm(mainMenuForm, fromDigWarn);
			sForm.Visible = true;
			sForm.Activate();

			DisposeAndClose();
		}

		private void UseButton_Pressed(object sender, EventArgs e)
		{
			// An empty list or a missing selection ends the press without leaving this form.
			if (listBox.NumberOfItems == 0 || listBox.SelectedIndex < 0)
			{
				return;
			}

			// An empty error array is passed, so ShowErrorInfoForm keeps its log button hidden.
			ShowErrorInfoForm sForm = new ShowErrorInfoForm(mainMenuForm, sNameOfExcavatorSet, listBox.ItemName(listBox.SelectedIndex), fromDigWarn, new ZalriVia.Business.Kinematics.dVector3[0]);
			sForm.Visible = true;
			sForm.Activate();
			DisposeAndClose();
		}

		#endregion 

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Text = "ReferenceSetsForm";
		}
		#endregion
	}
}
