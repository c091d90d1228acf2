namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
		using System.Drawing;
		using System.Windows.Forms;
		using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
		using ZalriVia.GraphicClasses;

		partial class TiltCompensationOnOffForm : ZalriViaForm
		{
				#region Variables

				private System.ComponentModel.IContainer components = null;
				#endregion Variables

				#region Destructors - Dispose

				/// <summary>
				/// Clean up any resources being used.
				/// </summary>
				/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
				protected override void Dispose(bool disposing)
				{
						if (disposing && (components != null))
						{
								components.Dispose();
						}
						base.Dispose(disposing);
				}
				#endregion Destructors - Dispose

				#region Initialization

				/// <summary>
				/// Required method for Designer support - do not modify
				/// the contents of this method with the code editor.
				/// </summary>
				private void InitializeComponent()
				{
						SuspendLayout();

						AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
						AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
						AutoScroll = true;
						ClientSize = new System.Drawing.Size(638, 455);

						Name = "DiggingToleranceForm";
						Text = "DiggingToleranceForm";
						ResumeLayout(false);
				}
				#endregion Initialization
		}
}
