/*
 * Lists every DXF layer from the digging form's drawing data as a row with an on/off flag, and
 * lets the user switch all layers on or off at once. The constructor keeps the main menu form and
 * the digging form, then builds the window settings, buttons, label and table. Rows are filled
 * from dxfLayers and dxfLayersVisible by index. When Back is pressed, each row's flag is copied
 * back into dxfLayersVisible and saved per layer for the current project, the ground is marked for
 * redrawing, and the digging form is brought forward.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Controls;

using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;
using ZalriVia.Presentation.Components;
using ZalriVia.Forms.Digging;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
	public class DxfLayerForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;
		private PictureBoxButton selectAllButton;
		private PictureBoxButton deselectAllButton;

		private YesNoTabelClass yesNoLabelClass;

		/// <summary>
		/// The digging form whose drawImageClass.gpsGetInfo holds the layer names and visibility
		/// flags that this form reads and writes.
		/// </summary>
		ZalriVia.Forms.DiggingFormBase _diggingForm3D;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Both references are stored before AddControlsAndCreateObjects, which needs mainMenuForm
		/// for the window settings and the digging form to fill the table.
		/// </summary>
		public DxfLayerForm(MainMenuForm mainMenuFormIncoming, ZalriVia.Forms.DiggingFormBase diggingForm3D)
		{

			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			_diggingForm3D = diggingForm3D;
			AddControlsAndCreateObjects();

		}

		/// <summary>
		/// Releases the buttons and the table, unhooks all three Pressed handlers, and ends with
		/// CloseAndDispose. Every step checks for null first.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (BackButton != null)
				BackButton.Dispose();

			if (yesNoLabelClass != null)
				yesNoLabelClass.Dispose();



			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);

			if (BackButton != null)
				BackButton.Dispose();

			if (selectAllButton != null)
				selectAllButton.Pressed -= new EventHandler(selectAllButton_Pressed);

			if (selectAllButton != null)
				selectAllButton.Dispose();

			if (deselectAllButton != null)
				deselectAllButton.Pressed -= new EventHandler(deselectAllButton_Pressed);

			if (deselectAllButton != null)
				deselectAllButton.Dispose();

			if (yesNoLabelClass != null)
				yesNoLabelClass.Dispose();


			global::ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Applies the window settings and then builds buttons, label and table. On
		/// OutOfMemoryException it shows the memory total, collects garbage and calls itself again.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();
            }
			catch (System.OutOfMemoryException err)
			{
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				err.ToString();
				AddControlsAndCreateObjects();

			}
		}

		private void ButtonSettings()
		{
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


			// The off button uses the check image with a cross drawn over it and is positioned by
			// Rectangle_RegularButton_RightBottom with the values 4 and 1. Its text is then set to
			// the Digging_Off string.
			deselectAllButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), mainMenuForm.gmc.graphBitmapMet.GetPictureWithCross(ImageFileRetriever.check_128x128()), "");
			deselectAllButton.ChangeText(mainMenuForm.allTextStrings.Digging_Off);
			deselectAllButton.Pressed += new EventHandler(deselectAllButton_Pressed);

			selectAllButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
			selectAllButton.ChangeText(mainMenuForm.allTextStrings.Digging_On);
			selectAllButton.Pressed += new EventHandler(selectAllButton_Pressed);

		}
        void selectAllButton_Pressed(object sender, EventArgs e)
        {
            // Sets every row's flag to true. Nothing reaches the layer data or the stored settings
            // until Back is pressed.
            yesNoLabelClass.SetAllItems(true);
        }

        void deselectAllButton_Pressed(object sender, EventArgs e)
        {
            yesNoLabelClass.SetAllItems(false);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {

            // Row i is written to layer i. This relies on the table holding one row per layer in
            // array order, as ShowYesNoListBoxSettings builds it.
            for (int i = 0; i < yesNoLabelClass.NumberOfItems; i++)
            {
                _diggingForm3D.drawImageClass.gpsGetInfo.dxfLayersVisible[i] = yesNoLabelClass.ReturnItemBool(i);

                // Each flag is also saved under the layer's name for the current project, not only
                // in the in-memory array.
                mainMenuForm.zalriViaProjectSettingsIO.StoreDXFLayerVisible(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject
                                    , _diggingForm3D.drawImageClass.gpsGetInfo.dxfLayers[i]
                                    , yesNoLabelClass.ReturnItemBool(i));
            }

            // Reload the ground layer with the new layer visibility settings
            _diggingForm3D.drawImageClass.redrawGroundNextTime = true;

            // The digging form is brought forward before this form closes itself.
            _diggingForm3D.BringToFront();
			DisposeAndClose();
		}

		/// <summary>
		/// Rows are added in dxfLayers array order with each layer's current visibility flag, and
		/// DrawListBox runs only after all rows are added.
		/// </summary>
		private void ShowYesNoListBoxSettings()
		{
			yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Project_Layer, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);

            for (int i = 0; i < _diggingForm3D.drawImageClass.gpsGetInfo.dxfLayers.Length; i++)
            {
                yesNoLabelClass.AddItem(_diggingForm3D.drawImageClass.gpsGetInfo.dxfLayers[i], _diggingForm3D.drawImageClass.gpsGetInfo.dxfLayersVisible[i]);
            }

			yesNoLabelClass.DrawListBox();
		}

		/// <summary>
		/// Draws the machine mode at the tracking-label offset. Here the font is used without
		/// screen-size adjustment.
		/// </summary>
		private void LabelSettings()
		{
		   Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code written by InitializeComponent() method.
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DxfLayerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "DxfLayerForm";
			this.Text = "DxfLayerForm";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
