/*
 * Defines an empty scrollable form of 638 by 455 client pixels with DPI scaling, whose designer
 * components are released on dispose.
 */
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Sensor.EnterSensor;

public class PrepareCompassVerificationForm : ZalriViaForm
{
	private System.ComponentModel.IContainer components;

	public PrepareCompassVerificationForm()
	{
		InitializeComponent();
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
		SuspendLayout();
		base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		AutoScroll = true;
		base.ClientSize = new System.Drawing.Size(638, 455);
		base.Name = "PrepareCompassVerificationForm";
		Text = "PrepareCompassVerificationForm";
		ResumeLayout(false);
	}
}
