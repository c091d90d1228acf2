/*
 * Shows a picture of the current bucket and lets the user zoom it with plus and minus buttons, or
 * switch to a larger view by clicking inside the bucket picture. The zoom is kept as a pixel
 * offset for each bucket: it is read through mainMenuForm.ex when the form opens and written back
 * on every accepted change. Each zoom change stores the offset, disposes the DrawImageClass,
 * builds a new one and reapplies the big-view choice. DrawScreen renders the bitmap from
 * DrawImageClass into the form's picture box. The back button opens a new TwoDGraphicSettingsForm
 * before this form disposes itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.Mathematics;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
	internal class ZoomBucketForm:ZalriViaForm
	{
		/// <summary>
		/// Designer container; it is disposed in Dispose(bool) only when it was created.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		private PictureBoxButton ZoomPlussButton;
		private PictureBoxButton ZoomMinusButton;

		private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
		private PictureBoxButton BackButton;
		/// <summary>
		/// Index handed in by the caller and passed unchanged to the TwoDGraphicSettingsForm
		/// created by the back button.
		/// </summary>
		private int iFirstSelectedIndexDiggSett;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets only size, DPI scaling and scrolling; the buttons and the picture are added later
		/// by AddControlsAndCreateObjects.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ZoomBucketForm";
			this.Text = "ZoomBucketForm";

			this.ResumeLayout(false);

		}
		ZalriVia.DrawingClasses.DrawImageClass drawImageClass;
		/// <summary>
		/// Zoom offset in pixels for the current bucket; each button press changes it by the
		/// screen-adjusted value of 5.
		/// </summary>
		private int iScreenAdjustPixel;
		/// <summary>
		/// Copy of the big-view flag that is kept on the form, because each zoom press replaces
		/// drawImageClass and the new instance must get the flag again.
		/// </summary>
		private bool bBigBucketView;
		/// <summary>
		/// False while DrawScreen is rendering; the zoom handlers ignore presses until it is true
		/// again.
		/// </summary>
		private bool bDraw=true;

		internal ZoomBucketForm(MainMenuForm mainMenuFormIncoming,Possible_Projects_OneDTwoD topLevelDiggingModeIncoming,int iFirstSelectedIndexDiggSettIncoming)
		{
			InitializeComponent();
			// mainMenuForm must be set before the next line, because reading the zoom offset goes
			// through mainMenuForm.ex.
			this.mainMenuForm=mainMenuFormIncoming;
			this.iScreenAdjustPixel=mainMenuForm.ex.ReadZoomAdjustMent(mainMenuForm.ex.ReadCurrentBucket());
			this.topLevelDiggingModeEnum=topLevelDiggingModeIncoming;
			this.iFirstSelectedIndexDiggSett=iFirstSelectedIndexDiggSettIncoming;
			AddControlsAndCreateObjects();
		}
		internal override void AddControlsAndCreateObjects()
		{
	//you need to nill any events you hook up, otherwise you get an out of memory exception after some iterations.
			try{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				// The drawing object is sized to the full screen resolution and works in bucket
				// reference mode; it must exist before DrawScreen and before any mouse or zoom
				// handler runs.
				drawImageClass=new ZalriVia.DrawingClasses.DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width*1,mainMenuForm.ComputerScreenResolution.Height*1),mainMenuForm,enumReferenceMode.RefBucket);
				DrawScreen();
				// The MouseUp handler is hooked last, so a click cannot reach drawImageClass
				// before it has been created.
				this.PictureBox_ZalriViaForm.MouseUp+=new System.Windows.Forms.MouseEventHandler(this.PictureBox_ZalriViaForm_MouseUp);
			}
			catch (OutOfMemoryException err )
			{
				System.Windows.Forms.MessageBox.Show( "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects()." );
				System.Windows.Forms.MessageBox.Show(  "TotalMemory usage [bytes] prior to GC.Collect() ="+GC.GetTotalMemory(false)  );
				GC.Collect();				
				GC.WaitForPendingFinalizers();
				err.ToString();
				// After a garbage collection the method calls itself again; there is no retry
				// count, so it repeats for as long as the exception keeps being thrown.
				AddControlsAndCreateObjects();
			}
		}
		private void PictureBox_ZalriViaForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only clicks inside the original bucket rectangle toggle the view, but every click,
			// inside or outside it, redraws the screen.
			if(UsefulBoolMethods.InsideRectangle(e.X,e.Y,drawImageClass.OriginalBucketViewSize))
			{
				if(drawImageClass.bBigBucketView)
				{
					drawImageClass.bBigBucketView=false;
					bBigBucketView=false;
				}
				else
				{
					drawImageClass.bBigBucketView=true;
					bBigBucketView=true;
				}
				// Asks the drawing object to recompute the bucket view for the new size before
				// DrawScreen fetches it.
				drawImageClass.bRecalcBucketView=true;
			}
			DrawScreen();
		}
		private void DrawScreen()
		{
			this.bDraw=false;
			PictureBox_ZalriViaForm.Image=this.drawImageClass.ReturnBucketView();
			this.PictureBox_ZalriViaForm.Refresh();
			this.bDraw=true;
		}
		/// <summary>
		/// Draws the machine mode text at the form's location, moved by the tracking-label offsets
		/// from the graphic parameters.
		/// </summary>
		private void LabelSettings()
		{
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
				new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				this.Location.X+this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,this.Location.Y+this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
				);
		}
		private void ButtonSettings()
		{
		// The small green with white border back button
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm,this);
			// Each Pressed handler hooked here is unhooked in DisposeAndClose.
			this.BackButton.Pressed+=new EventHandler(BackButton_Pressed);

			this.ZoomPlussButton=mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
				this,
				mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this,1,3),
				CalriLio.PNGImageNamed.ZoomPluss(),"");
			this.ZoomPlussButton.Pressed+=new System.EventHandler(this.ZoomPlussButton_Pressed);

			this.ZoomMinusButton=mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
				this,
				mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this,1,2),
				CalriLio.PNGImageNamed.ZoomMinus(),"");
			this.ZoomMinusButton.Pressed+=new System.EventHandler(this.ZoomMinusButton_Pressed);
		}
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// The form is disabled first so that no further presses arrive while the next form is
			// being built.
			this.Enabled=false;
			//necessary to do a new form incase the user has changed units or language
			TwoDGraphicSettingsForm twoDGraphicSettingsForm=new TwoDGraphicSettingsForm(mainMenuForm,this.iFirstSelectedIndexDiggSett);
			twoDGraphicSettingsForm.Visible=true;
			twoDGraphicSettingsForm.Activate();
			DisposeAndClose();
		}
		private void ZoomPlussButton_Pressed(object sender, EventArgs e)
		{
			if(bDraw)
			{
				iScreenAdjustPixel+=SizeAndLocationClass.AdjustToScreenSize(5,false);
				// The new offset is stored for the current bucket before the drawing object is
				// rebuilt below.
				mainMenuForm.ex.StoreZoomAdjustMent(mainMenuForm.ex.ReadCurrentBucket(),iScreenAdjustPixel);
				if(this.drawImageClass!=null)
					drawImageClass.Dispose();
				drawImageClass=new ZalriVia.DrawingClasses.DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width*1,mainMenuForm.ComputerScreenResolution.Height*1),mainMenuForm,enumReferenceMode.RefBucket);
				if(bBigBucketView)
				{
					drawImageClass.bBigBucketView=true;
					drawImageClass.bRecalcBucketView=true;
				}
				DrawScreen();
			}
		}
		private void ZoomMinusButton_Pressed(object sender, EventArgs e)
		{
			if(bDraw)
			{
				iScreenAdjustPixel-=SizeAndLocationClass.AdjustToScreenSize(5,false);
				// Rejects a step that would bring the bucket scale plus the offset below the
				// screen-adjusted value of 2, and restores the offset. Example, if
				// AdjustToScreenSize returns its input unchanged: with a scale of 8 and an offset
				// of 0, one press gives 8-5=3 and is kept; the next gives 8-10=-2, is undone, and
				// nothing is stored.
				if(drawImageClass.updateExcavator.MeterEqualsPixelsBucketView+iScreenAdjustPixel<SizeAndLocationClass.AdjustToScreenSize(2,false))
				{
					iScreenAdjustPixel+=SizeAndLocationClass.AdjustToScreenSize(5,false);
					return;
				}
				mainMenuForm.ex.StoreZoomAdjustMent(mainMenuForm.ex.ReadCurrentBucket(),iScreenAdjustPixel);
				if(this.drawImageClass!=null)
					drawImageClass.Dispose();
				drawImageClass=new ZalriVia.DrawingClasses.DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width*1,mainMenuForm.ComputerScreenResolution.Height*1),mainMenuForm,enumReferenceMode.RefBucket);
				if(bBigBucketView)
				{
					drawImageClass.bBigBucketView=true;
					drawImageClass.bRecalcBucketView=true;
				}
				DrawScreen();
			}
		}

		internal override void DisposeAndClose()
		{
			if(this.ZoomPlussButton!=null)
				this.ZoomPlussButton.Dispose();
			if(this.ZoomMinusButton!=null)
				this.ZoomMinusButton.Dispose();
			// Unhooking MouseUp keeps the picture box from calling into this form after
			// drawImageClass has been disposed.
			this.PictureBox_ZalriViaForm.MouseUp-=new System.Windows.Forms.MouseEventHandler(this.PictureBox_ZalriViaForm_MouseUp);
			if(this.drawImageClass!=null)
				drawImageClass.Dispose();
			if(this.BackButton!=null)
				this.BackButton.Dispose();
			if(this.BackButton!=null)
				this.BackButton.Pressed-=new EventHandler(BackButton_Pressed);
			if(this.ZoomPlussButton!=null)
				this.ZoomPlussButton.Pressed-=new System.EventHandler(this.ZoomPlussButton_Pressed);
			if(this.ZoomMinusButton!=null)
				this.ZoomMinusButton.Pressed-=new System.EventHandler(this.ZoomMinusButton_Pressed);
			if(this.ZoomPlussButton!=null)
				this.ZoomPlussButton.Dispose();
			if(this.ZoomMinusButton!=null)
				this.ZoomMinusButton.Dispose();
			if(this.BackButton!=null)
				this.BackButton.Dispose();
			// Closing and final disposal happen only after every handler and resource above has
			// been released.
			UseFulDisposeMethods.CloseAndDispose(this);
		}
	}
}
