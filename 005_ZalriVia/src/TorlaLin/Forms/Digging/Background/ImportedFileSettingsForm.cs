/*
 * Shows a small settings list for an imported background map, from which the user can go on to the
 * height editor or back to the map list. The constructor stores the project name, map name, return
 * targets and map struct before AddControlsAndCreateObjects builds the screen, because that step
 * reads them. The list gets a single height row only when the map has no height information, and
 * Edit acts only on that row. Back and Edit each open the next form first and then close this one
 * through DisposeAndClose.
 */
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using System;
using System.ComponentModel;
using System.Drawing;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Background
{
	public class ImportedFileSettingsForm : ZalriViaForm
	{
		private IContainer components = null;

		/// <summary>
		/// The return targets are passed unchanged to whichever form opens next, so navigating
		/// further back keeps working from there.
		/// </summary>
		private ToGoToWhenBackPushed toGoToWhenBackPushed;

		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private Controls.PictureBoxButton BackButton;

		private Controls.PictureBoxButton EditButton;

		private TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox listBox;

		private int iSelectedIndexToStart;

		/// <summary>
		/// The map data: its bHeightInformationPresent flag decides whether a height row is
		/// offered, and the whole struct is handed to the height form on Edit.
		/// </summary>
		private ZalriViaBackGroundMapStruct zalriViaBackGroundMap;

		private string sProjectName;

		private string sBackGroundMapName;

		public ImportedFileSettingsForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, string sBackGroundMapNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int iSelectedIndexToStartIncoming)
		{
			// InitializeComponent runs first so the base form's size and scaling are set before
			// fields are assigned and controls are drawn.
			this.InitializeComponent();
			this.iSelectedIndexToStart = iSelectedIndexToStartIncoming;
			this.zalriViaBackGroundMap = zalriViaBackGroundMapIncoming;
			this.toReturnTo = toReturnToIncoming;
			this.mainMenuForm = mainMenuFormIncoming;
			this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
			this.sProjectName = sProjectNameIncoming;
			this.sBackGroundMapName = sBackGroundMapNameIncoming;
			// This call must come after every field is assigned, because building the list reads
			// the map struct and the map name.
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
			this.EditButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
			this.EditButton.Pressed += new EventHandler(this.EditButton_Pressed);
			// The list heading is the project info text, a space and the map name.
			this.listBox = new TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox(this, string.Concat(this.mainMenuForm.allTextStrings.Project_Info, " ", this.sBackGroundMapName), this.mainMenuForm.allTextStrings.Project_NoProject, this.mainMenuForm);
			// The height row exists only when bHeightInformationPresent is false. Otherwise the
			// list stays empty and Edit does nothing.
			if (!this.zalriViaBackGroundMap.bHeightInformationPresent)
			{
				this.listBox.AddItem(this.mainMenuForm.allTextStrings.Digging_Height);
				// The value shown is the Z of the first vector in dVectorArray, passed with 3 to
				// ReturnStringWithRightAmountOfDesimals, so the array must hold at least one
				// vector.
				this.listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.zalriViaBackGroundMap.dVectorArray[0].Z.ToString(), 3));
				this.listBox.SelectedIndex = 0;
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			(new BackGroundMapForm(this.mainMenuForm, this.sProjectName, this.toGoToWhenBackPushed, this.toReturnTo)
			{
				Visible = true
			}).Activate();
			// The new form is made visible and activated before this one closes, so there is a
			// form to hand focus to.
			this.DisposeAndClose();
		}

		public override void DisposeAndClose()
		{
			// Handlers are removed before the controls are disposed. Each step is null-checked so
			// closing still works if AddControlsAndCreateObjects did not finish.
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
			}
			if (this.EditButton != null)
			{
				this.EditButton.Pressed -= new EventHandler(this.EditButton_Pressed);
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.EditButton != null)
			{
				this.EditButton.Dispose();
			}
			if (this.listBox != null)
			{
				this.listBox.Dispose();
			}
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		private void EditButton_Pressed(object sender, EventArgs e)
		{
			// This repeats the height-flag test used to create the row, so index 0 counts as the
			// height row only when that row was actually added.
			if (this.listBox.SelectedIndex == 0 && !this.zalriViaBackGroundMap.bHeightInformationPresent)
			{
				(new BackGroundHeightForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.sBackGroundMapName, this.toReturnTo, this.zalriViaBackGroundMap, this.listBox.SelectedIndex)
				{
					Visible = true
				}).Activate();
				this.DisposeAndClose();
			}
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
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			this.Name = "ImportedFileSettingsForm";
			this.Text = "ImportedFileSettingsForm";
			this.ResumeLayout(false);
		}
	}
}
