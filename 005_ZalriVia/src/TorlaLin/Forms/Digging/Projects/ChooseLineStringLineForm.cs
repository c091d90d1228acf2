/*
 * Lets the user pick one string line name from the project's current layer, listing the
 * sOriginalName of each string line in that layer, and stores it as the project's current line.
 * One constructor serves project setup and keeps the back targets. The other is used from digging:
 * it sets bFromDiggingForm and leaves those targets at their defaults. The stored line is
 * preselected. Use writes the selection through zalriViaProjectSettingsIO and opens a confirmation
 * form. Back returns either to digging through StartRightDiggingFrom or to EnterProjectForm,
 * depending on bFromDiggingForm.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.HelpClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Projects
{
	public class ChooseLineStringLineForm : ZalriViaForm
	{
		/// <summary>
		/// Stored line name read when the form opens; it is used only to pick the initial
		/// selection.
		/// </summary>
		private string sCurrent;

		private PictureBoxButton BackButton;

		private PictureBoxButton UseButton;

		private ToGoToWhenBackPushed toGoWhenBackPushed;

		private OneColumnListBox listBox;

		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private string sProjectName;

		/// <summary>
		/// True only when the form is built by the two-argument constructor; it decides where Use
		/// and Back lead.
		/// </summary>
		private bool bFromDiggingForm;

		private IContainer components;

		public ChooseLineStringLineForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
		{
			this.InitializeComponent();
			this.toGoWhenBackPushed = toGoWhenBackPushedIncoming;
			this.mainMenuForm = mainMenuFormIncoming;
			this.sProjectName = sProjectNameIncoming;
			this.toReturnTo = toReturnToIncoming;
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Used from digging. toGoWhenBackPushed and toReturnTo stay at their default values, which
		/// are only read when bFromDiggingForm is false.
		/// </summary>
		public ChooseLineStringLineForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming)
		{
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.sProjectName = sProjectNameIncoming;
			this.bFromDiggingForm = true;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
			this.UseButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
			this.UseButton.Pressed += new EventHandler(this.UseButton_Pressed);
			this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_ChooseLine, this.mainMenuForm.allTextStrings.BackGroundMap_NoBackGroundMap, this.mainMenuForm);
			// Index of the current layer into stringLineLayerArray. It is used without a range
			// check, so the array must hold that index.
			int num = this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(this.sProjectName, this.mainMenuForm);
			string[] array = new string[this.mainMenuForm.xmlMapInfo.stringLineLayerArray[num].stringLinesInLayer.Length];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = this.mainMenuForm.xmlMapInfo.stringLineLayerArray[num].stringLinesInLayer[i].sOriginalName;
			}
			// The list shows the array as returned by RemoveItemsThatEqualsPrevious, not the raw
			// names.
			array = UsefulArrayMethods.RemoveItemsThatEqualsPrevious(array);
			int chosenItem = 0;
			bool flag = false;
			// The stored line is read for the same layer object that supplied the names.
			this.sCurrent = this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLineToReadAgainstStringLine(this.sProjectName, this.mainMenuForm.xmlMapInfo.stringLineLayerArray[num]);
			if (array.Length != 0)
			{
				for (int j = 0; j < array.Length; j++)
				{
					this.listBox.AddItem(array[j]);
					// With repeated names the last match wins. Example: names L1, L2 with sCurrent
					// L2 give chosenItem 1; with no match, index 0 is selected and ChosenItem is
					// left unset.
					if (array[j] == this.sCurrent)
					{
						flag = true;
						chosenItem = j;
					}
				}
				if (flag)
				{
					this.listBox.SelectedIndex = chosenItem;
					this.listBox.ChosenItem = chosenItem;
				}
				else
				{
					this.listBox.SelectedIndex = 0;
				}
			}
			else
			{
				this.listBox.DrawListBox();
			}
			// An empty list hides Use, since UseButton_Pressed reads SelectedIndex without
			// checking the item count.
			if (array.Length < 1)
			{
				this.UseButton.Visible = false;
			}
		}

		private void UseButton_Pressed(object sender, EventArgs e)
		{
			// The form is disabled while the confirmation form is open; nothing here enables it
			// again.
			this.Enabled = false;
			// Keeps ChosenItem equal to the selection that is about to be stored.
			this.listBox.ChosenItem = this.listBox.SelectedIndex;
			this.mainMenuForm.zalriViaProjectSettingsIO.WriteCurrentLineToReadAgainstStringLine(this.sProjectName, this.listBox.ItemName(this.listBox.SelectedIndex));
			if (this.bFromDiggingForm)
			{
				// From digging, the overload without a parent form is used.
				new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
				{
					Visible = true
				}.Activate();
				return;
			}
			// In setup, an EnterProjectForm is built to serve as the confirmation form's parent.
			EnterProjectForm parentForm = new EnterProjectForm(this.mainMenuForm, this.toGoWhenBackPushed, this.sProjectName, this.toReturnTo);
			new TellThingsHaveBeenChosenForm(this, parentForm, this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
			{
				Visible = true
			}.Activate();
		}

		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// From digging, StartRightDiggingFrom(false) replaces the EnterProjectForm step; both
			// paths dispose this form afterwards.
			if (this.bFromDiggingForm)
			{
				this.mainMenuForm.StartRightDiggingFrom(false);
			}
			else
			{
				new EnterProjectForm(this.mainMenuForm, this.toGoWhenBackPushed, this.sProjectName, this.toReturnTo)
				{
					Visible = true
				}.Activate();
			}
			this.DisposeAndClose();
		}

		/// <summary>
		/// Detaches both handlers before disposing the buttons, then closes through
		/// CloseAndDispose.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
			}
			if (this.UseButton != null)
			{
				this.UseButton.Pressed -= new EventHandler(this.UseButton_Pressed);
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.UseButton != null)
			{
				this.UseButton.Dispose();
			}
			if (this.listBox != null)
			{
				this.listBox.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			base.Name = "ChooseLineStringLineForm";
			this.Text = "ChooseLineStringLineForm";
			base.ResumeLayout(false);
		}
	}
}
