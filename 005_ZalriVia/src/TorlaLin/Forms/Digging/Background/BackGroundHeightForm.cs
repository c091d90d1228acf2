/*
 * Sets one height for a whole background map. The calculator starts with the Z of the map's first
 * point, so the map must hold at least one point. Save converts the entered number, writes it as
 * the Z of every point, and stores the map through the project settings. It then returns to the
 * imported-file settings form. Back returns to that same form without writing anything. The
 * navigation values given to the constructor are kept only to hand them on to that form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Data.Components;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Background
{
	public class BackGroundHeightForm : ZalriViaForm
	{
		private Calculator calculator;

		private PictureBoxButton BackButton;

		private ToGoToWhenBackPushed toGoToWhenBackPushed;

		private string sProjectName;

		private string sBackGroundMapName;

		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private ZalriViaBackGroundMapStruct zalriViaBackGroundMap;

		private int iSelectedIndexToStart;

		public PictureBoxButton SaveButton;

		private IContainer components;

		public BackGroundHeightForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, string sBackGroundMapNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int iSelectedIndexToStartIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
			sProjectName = sProjectNameIncoming;
			sBackGroundMapName = sBackGroundMapNameIncoming;
			zalriViaBackGroundMap = zalriViaBackGroundMapIncoming;
			iSelectedIndexToStart = iSelectedIndexToStartIncoming;
			toReturnTo = toReturnToIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			calculator = new Calculator(this, true, false, 1, 3, mainMenuForm);
			calculator.Text = zalriViaBackGroundMap.dVectorArray[0].Z.ToString();
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
			SaveButton.Pressed += SaveButton_Pressed;
			mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Height + " " + sBackGroundMapName, Graphics_ZalriViaForm);
		}

		private void SaveButton_Pressed(object sender, EventArgs e)
		{
			// An entry the calculator reports as zero is replaced by the text "0" before
			// conversion, so the value parsed is exactly zero.
			if (calculator.EnteredNumberIsZero)
			{
				calculator.Text = "0";
			}
			double num = ZalriVia_ConvertClass.ToDouble(calculator.Text);
			// Every point gets the same height: entering 12.5 for a map of four points leaves all
			// four Z values at 12.5, whatever they were before.
			for (int i = 0; i < zalriViaBackGroundMap.dVectorArray.Length; i++)
			{
				zalriViaBackGroundMap.dVectorArray[i].Z = num;
			}
			// The map is written before the next form opens, so that form receives the struct that
			// already holds the new heights.
			mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, zalriViaBackGroundMap, false, true, mainMenuForm);
			new ImportedFileSettingsForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, sBackGroundMapName, toReturnTo, zalriViaBackGroundMap, iSelectedIndexToStart)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Only SaveButton_Pressed changes the heights, so going back hands on the map as it
			// came in.
			new ImportedFileSettingsForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, sBackGroundMapName, toReturnTo, zalriViaBackGroundMap, iSelectedIndexToStart)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		public override void DisposeAndClose()
		{
			// Disposes the back button, the form's graphics object and the save button before
			// closing the form itself.
			UseFulDisposeMethods.Dispose(BackButton);
			UseFulDisposeMethods.Dispose(Graphics_ZalriViaForm);
			UseFulDisposeMethods.Dispose(SaveButton);
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "BackGroundHeightForm";
			this.Text = "BackGroundHeightForm";
			this.ResumeLayout(false);
		}
	}
}
