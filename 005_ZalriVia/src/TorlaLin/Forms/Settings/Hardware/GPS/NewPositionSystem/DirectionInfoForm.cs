/*
 * Shows one entry of a DirectionsFacing array at a time, as a picture plus a message, and lets the
 * user step through the entries with Up and Down, wrapping at both ends. Each step changes
 * numberSelected and redraws the picture. Save ends the dialog with DialogResult.OK and Back with
 * Cancel. The caller shows the form with ShowDialog, reads the public numberSelected after OK, and
 * then calls DisposeAndClose, as LogoFacingZalriViaGNSSForm does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Enums;
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	public class DirectionInfoForm : PositionSystemSetupForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton SaveButton;

		private PictureBoxButton UpButton;

		private PictureBoxButton DownButton;

		/// <summary>
		/// Every choice the user can step through. DrawPicture indexes it with numberSelected, so
		/// the array must be non-empty.
		/// </summary>
		private DirectionsFacing[] directionsFacing;

		/// <summary>
		/// Index into directionsFacing of the choice on screen. It is public so the caller can read
		/// it after ShowDialog returns OK.
		/// </summary>
		public int numberSelected;

		private string messageBeforeDirection;

		private IContainer components;

		public DirectionInfoForm(MainMenuForm mainMenuFormIncoming, DirectionsFacing[] directionsFacing, DirectionsFacing currentDirection, string messageBeforeDirection)
		{
			InitializeComponent();
			this.directionsFacing = directionsFacing;
			this.messageBeforeDirection = messageBeforeDirection;
			// These fields are set before AddControlsAndCreateObjects because that method ends in
			// DrawPicture, which reads directionsFacing, numberSelected and mainMenuForm.
			numberSelected = UsefulArrayMethods.GetSelectedIndex(this.directionsFacing, currentDirection);
			mainMenuForm = mainMenuFormIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
			SaveButton.Pressed += SaveButton_Pressed;
			UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
			UpButton.Pressed += UpButton_Pressed;
			DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
			DownButton.Pressed += DownButton_Pressed;
			DrawPicture();
		}

		private void UpButton_Pressed(object sender, EventArgs e)
		{
			// Steps back and wraps around. With six entries, index 0 becomes -1 and is reset to 5.
			numberSelected--;
			if (numberSelected < 0)
			{
				numberSelected = directionsFacing.Length - 1;
			}
			DrawPicture();
		}

		/// <summary>
		/// Paints the background first, then the direction picture over it, then the text
		/// messageBeforeDirection, a line break, " - " and the direction's name. Refresh then makes
		/// the picture box show the new drawing.
		/// </summary>
		private void DrawPicture()
		{
			mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
			mainMenuForm.gmc.graphBitmapMet.DrawDirectionFacing(directionsFacing[numberSelected], Graphics_ZalriViaForm);
			mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(messageBeforeDirection + "\r\n - " + mainMenuForm.gmc.getStringsMethods.GetString(directionsFacing[numberSelected]), Graphics_ZalriViaForm);
			PictureBox_ZalriViaForm.Refresh();
		}

		private void DownButton_Pressed(object sender, EventArgs e)
		{
			// Steps forward and wraps around. With six entries, index 5 becomes 6 and is reset to
			// 0.
			numberSelected++;
			if (numberSelected >= directionsFacing.Length)
			{
				numberSelected = 0;
			}
			DrawPicture();
		}

		private void SaveButton_Pressed(object sender, EventArgs e)
		{
			// Setting DialogResult ends the modal ShowDialog with OK. numberSelected keeps the
			// index that was on screen.
			base.DialogResult = DialogResult.OK;
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		public override void DisposeAndClose()
		{
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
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
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(638, 455);
			base.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			this.ResumeLayout(false);
		}
	}
}
