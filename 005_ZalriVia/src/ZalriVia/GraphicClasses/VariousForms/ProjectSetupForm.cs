using System.Drawing;

using System.Windows.Forms;

using ZalriVia.DrawingClasses;
using ZalriVia.Business.Kinematics;
using ZalriVia.Sensor.SerialPortIO;


using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;

using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.GraphicClasses;
using TorlaLin.HelpClasses;

namespace ZalriVia.GraphicClasses.VariousForms
{
	/// <summary>
	/// Base for the project wizard screens. It holds the shared ZalriViaProjectsValues, which each
	/// derived step sets from its constructor argument before it builds its controls.
	/// </summary>
	public class ProjectSetupForm : TorlaLin.Forms.ZalriViaForm
	{



		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set by the derived screens; left null here, so the base does nothing with it.
		/// </summary>
		internal ZalriViaProjectsValues zalriViaProjectsValues;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}



		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ChooseVectorSetUpForm
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ChooseVectorSetUpForm";
			this.Text = "ChooseVectorSetUpForm";
			this.ResumeLayout(false);

		}

		public ProjectSetupForm()
		{
		}

	}
}
