/*
 * Two help windows for machine measurement settings, each showing a numbered sequence of
 * illustrations with a caption. Up and Down step through the pages and Back closes the window. The
 * constructor stores the main menu, the calling form and a tracking string, applies the standard
 * window settings and runs AddControlsAndCreateObjects. That method sets the fonts, creates the
 * buttons, snapshots the form's bitmap as a fixed background and draws the first page. Every page
 * change goes through DrawText, which restores that background, picks the picture and caption for
 * the current index, draws caption, counter, picture and tracking text, and refreshes the picture
 * box. BoomLength_DetailsForm also chooses pictures by the main menu's machine mode, and for the
 * backhoe and the two dozer modes it creates no Up or Down buttons and draws no counter, so only
 * its first page can be seen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.Settings.MachineSettings.PerferencesAndStyle;
using CalriLio;

using ZalriVia;



namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails
{
	#region class BoomOff_X_DetailsForm

	/// <summary>
	/// Help window for the boom offset measurement with two pages that differ only in their
	/// picture; both pages use the same caption.
	/// </summary>
	internal class BoomOff_X_DetailsForm : ZalriViaForm
	{
		/// <summary>
		/// Takes the main menu form, the form to re-enable on Back, and the text drawn as the
		/// tracking label; ButtonSettings and DrawText read these, so they are stored before
		/// AddControlsAndCreateObjects runs.
		/// </summary>
		internal BoomOff_X_DetailsForm(	MainMenuForm mainMenuFormIncoming, 
										ZalriViaForm		zalriViaFormIncoming,
										string		sTrackingIncoming)		
		{							
			// Runs first, so the client size and DPI scaling set in InitializeComponent are in
			// place before the window settings and drawing code touch the form.
			InitializeComponent();			//THIS IS MANDATORY TO INCLUDE HERE.

			//===Fill in local variables===
			mainMenuForm					= mainMenuFormIncoming;
			sTracking						= sTrackingIncoming;
			CallingZalriViaForm				= zalriViaFormIncoming;
								
			// Applied before AddControlsAndCreateObjects, so the buttons and the background
			// snapshot are made on a form that already has its standard window settings.
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);			
				
			AddControlsAndCreateObjects();
		}//===================================================================================================	


		/// <summary>
		/// Form that opened this one; BackButton_Pressed sets its Enabled back to true before this
		/// form closes.
		/// </summary>
		private ZalriViaForm CallingZalriViaForm;		
		/// <summary>
		/// Caption for the current page, chosen in the switch in DrawText and drawn near the top of
		/// the form.
		/// </summary>
		private string sMessage;


		/// <summary>
		/// Zero-based index of the page shown; it starts at 0 as the int default, and the Up and
		/// Down handlers keep it between 0 and iPicturesToDisplayTotal minus 1.
		/// </summary>
		private int iNumberToDisplay;
		/// <summary>
		/// Page count used for wrap-around and for the counter text; it must match the cases in
		/// DrawText, because an index with no case leaves the previous picture and caption in
		/// place.
		/// </summary>
		private int iPicturesToDisplayTotal;
		
		private PictureBoxButton UpButton;
		private PictureBoxButton DownButton;		
		private PictureBoxButton BackButton;		
		/// <summary>
		/// Picture for the current page; DrawText replaces it on every page change and passes it to
		/// DrawDetailWindowPicture.
		/// </summary>
		private Bitmap MessageBitmap;

		private Font	TextFont;		
		private Brush TextBrush;
		
		/// <summary>
		/// Copy of the form's bitmap taken before any page is drawn; each DrawText paints it first,
		/// so a new page is not drawn over the last one.
		/// </summary>
		private Bitmap ConstantBackGroundToDrawOn;				
		/// <summary>
		/// Text drawn in a small font at the tracking label position on every page.
		/// </summary>
		private string sTracking;



		//===================================================================================================
		private void SetFontsPensAndBrushes()
		{			
			// The caption font is scaled to the screen by AdjustToScreenSize; DrawText scales the
			// smaller counter and tracking fonts separately.
			TextFont				= SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);			
			TextBrush				= new SolidBrush(ColorDP.ZalriViaWhite);
		}//===================================================================================================

		//===================================================================================================
		internal override void AddControlsAndCreateObjects()
		{
			// The try covers the whole setup; on OutOfMemoryException the catch shows the managed
			// memory in use, forces a collection, waits for finalizers and runs this method again
			// from the top.
			try
			{				
			//===Fill in local values. Mandatory==========================
			iPicturesToDisplayTotal = 2;  //Change this if there is one more!						
			//========================================

			//===Picture.===
			MessageBitmap = PNGImageNamed.VerifyProcedure_1a_540x395();			

			//===Initialize Variables.					
			sMessage				= "";				
			//============================
									
			SetFontsPensAndBrushes();					
			ButtonSettings();
			LabelSettings();
				
			// Cloned before DrawText, so the snapshot holds no caption, counter or picture.
			ConstantBackGroundToDrawOn	= (Bitmap) Bitmap_ZalriViaForm.Clone();
			// Shows page 0, since iNumberToDisplay is still 0; this also replaces the
			// MessageBitmap set above.
			DrawText();
			}//===End of try...===
			catch(OutOfMemoryException outOfMemoryException)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				GC.Collect();
				GC.WaitForPendingFinalizers();
				outOfMemoryException.ToString();
				// The retry repeats every step above, so a second OutOfMemoryException comes back
				// into this same catch.
				AddControlsAndCreateObjects();
			}			
		}//===================================================================================================	

		
		//**********************************************************************************
		private void ButtonSettings()
		{
			// Back, Up and Down come ready-made from the main menu's button helper; only the
			// Pressed handlers are wired here.
			BackButton				= mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);				
			BackButton.Pressed		+= new EventHandler(BackButton_Pressed);

			//----------------------------------------------------------------
			UpButton				= mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);							
			UpButton.Pressed		+= new EventHandler(UpButton_Pressed);
			// BringToFront puts Up and Down at the top of the form's control z-order, so other
			// controls do not cover them.
			UpButton.BringToFront();
			//----------------------------------------------------------------
			DownButton				= mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
			DownButton.Pressed		+= new EventHandler(DownButton_Pressed);
			DownButton.BringToFront();			
		}//==========================================================


		//.............................................................
		internal override void DisposeAndClose()
		{
			//===Picture box disposal==========================================
			if (UpButton!= null)										{UpButton.Dispose();}
			if (DownButton!= null)										{DownButton.Dispose();}			

			if (PictureBox_ZalriViaForm!= null)							{PictureBox_ZalriViaForm.Dispose();}
			if (BackButton!= null)										{BackButton.Dispose();}
			
			if (MessageBitmap!= null)									{MessageBitmap.Dispose();}							
			if (TextBrush!= null)										{TextBrush.Dispose();}
			if (ConstantBackGroundToDrawOn!= null)						{ConstantBackGroundToDrawOn.Dispose();}			
			//==================================================

			//===Dispose of all events so that they don't continue to run.======================			
			if (BackButton!= null)									{BackButton.Pressed						-= new EventHandler(BackButton_Pressed);}
			if (UpButton!= null)									{UpButton.Pressed						-= new EventHandler(UpButton_Pressed);}
			if (DownButton!= null)									{DownButton.Pressed					-= new EventHandler(DownButton_Pressed);}
		
			if (UpButton!= null)										{UpButton.Dispose();}
			if (DownButton!= null)										{DownButton.Dispose();}			

			if (PictureBox_ZalriViaForm!= null)							{PictureBox_ZalriViaForm.Dispose();}
			if (BackButton!= null)										{BackButton.Dispose();}
			
			if (MessageBitmap!= null)									{MessageBitmap.Dispose();}							
			if (TextBrush!= null)										{TextBrush.Dispose();}
			if (ConstantBackGroundToDrawOn!= null)						{ConstantBackGroundToDrawOn.Dispose();}

			// Once its own resources are released, the form itself is closed and disposed by the
			// shared helper.
			UseFulDisposeMethods.CloseAndDispose(this);
		}//===========================================

		//.............................................................
		private void BackButton_Pressed(object sender, EventArgs e)
		{		
			// Disabled first, so no further presses reach this form while it closes.
			Enabled	= false;			
			
			// Hands input back to the form passed in as zalriViaFormIncoming.
			CallingZalriViaForm.Enabled = true;
			DisposeAndClose();		
		}//============================================================
	


		//.............................................................
		private void UpButton_Pressed(object sender, EventArgs e)
		{
			// Up from the first page wraps to the last: with 2 pages, index 0 becomes 1; from any
			// other page the index drops by one.
			if (iNumberToDisplay > 0)									{	iNumberToDisplay-=1;} 
			else														{	iNumberToDisplay = iPicturesToDisplayTotal-1;}			
			DrawText();
		}//============================================================

		//.............................................................
		private void DownButton_Pressed(object sender, EventArgs e)
		{			
			// Down from the last page wraps to the first: with 2 pages, index 1 becomes 0 and
			// index 0 becomes 1.
			if (iNumberToDisplay >= (iPicturesToDisplayTotal - 1))		{iNumberToDisplay	= 0;}			
			else														{	iNumberToDisplay+=1;}
			DrawText();
		}//============================================================
		

		//............................................................
		private void LabelSettings()
		{			
		}//============================================================

		//*********************************************************************************************
		private void DrawText()
		{
			//===Redraw black stuff.========================			
			Graphics_ZalriViaForm.Clear(Color.Green);
			// The buffer is filled with green, then the saved background is drawn over it from the
			// top-left corner, resetting the buffer before the new page is drawn.
			Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);			
						
			// Both cases use the same caption and differ only in picture. After the switch, the
			// caption is drawn at y 40. The counter then shows the index plus one over the total
			// (for example "2/2" on the second page) at the unscaled point 580, 30, and the
			// picture is drawn after that.
			switch (iNumberToDisplay)
			{								
				case 0:					
					MessageBitmap = PNGImageNamed.BoomOffsetDetails_Sidewise_ZoomIn_540x399();
					sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoomOff_X;
				break;
				
				case 1:											
					MessageBitmap = PNGImageNamed.BoomOffsetDetails_SideWise_NoTracks_ZoomOut_540x399();
					sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoomOff_X;
				break;				
			}//END of Switch
			//=========================================================================
						
			Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, 
				mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
						
			//===Write the number on there.=================================			
			Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + 
				iPicturesToDisplayTotal.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
				new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);

			//----------------------------------
			mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);			
							
			// The tracking text position adds the form's Location to the offsets from
			// graphicParameters, so it follows where the form sits; Refresh then shows the
			// finished buffer.
			Graphics_ZalriViaForm.DrawString(sTracking, 
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
				new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
				Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
				Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
			//=========================================			
			
			//===Draw everything that has been written to the buffer to the display.===========
			PictureBox_ZalriViaForm.Refresh();

		}//==================================================================
				

		/// <summary>
		/// Designer container; nothing in this class assigns it, so it stays null and Dispose only
		/// calls the base.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}
		

		/// <summary>
		/// Sets a 638 by 455 client area with DPI autoscaling from a 96 DPI design; SuspendLayout
		/// and ResumeLayout(false) batch the changes without forcing a layout pass.
		/// </summary>
		private void InitializeComponent() 
		{
			this.SuspendLayout();
			//
			// BoomOff_X_DetailsForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "BoomOff_X_DetailsForm";
			this.Text = "BoomOff_X_DetailsForm";
			this.ResumeLayout(false);
		}
	}

	#endregion
	

	#region class BoomLength_DetailsForm

	/// <summary>
	/// Help window for the boom length measurement with five pages, whose pictures and captions
	/// depend on mainMenuForm.gpsOrRegularModeEnum.
	/// </summary>
	internal class BoomLength_DetailsForm : ZalriViaForm
	{
		/// <summary>
		/// Same setup order as BoomOff_X_DetailsForm: designer code, stored references, window
		/// settings, then AddControlsAndCreateObjects.
		/// </summary>
		internal BoomLength_DetailsForm(MainMenuForm mainMenuFormIncoming, 
										ZalriViaForm		zalriViaFormIncoming,
										string		sTrackingIncoming)		
		{							
			InitializeComponent();			//THIS IS MANDATORY TO INCLUDE HERE.

			//===Fill in local variables===
			mainMenuForm					= mainMenuFormIncoming;
			sTracking						= sTrackingIncoming;
			CallingZalriViaForm				= zalriViaFormIncoming;
								
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);					
			AddControlsAndCreateObjects();
		}//===================================================================================================	


		private ZalriViaForm CallingZalriViaForm;
		private string sMessage;
		/// <summary>
		/// Zero-based page index; it only leaves 0 when Up and Down exist, which ButtonSettings
		/// decides by machine mode.
		/// </summary>
		private int iNumberToDisplay;
		/// <summary>
		/// The five pages match cases 0 to 4 in DrawText; in the modes without Up and Down only
		/// page 0 can be reached.
		/// </summary>
		private int iPicturesToDisplayTotal;
		
		/// <summary>
		/// Stays null for the backhoe and the blade or back-tool dozer modes, which the null checks
		/// in DisposeAndClose allow for.
		/// </summary>
		private PictureBoxButton UpButton;
		private PictureBoxButton DownButton;


		
		private PictureBoxButton BackButton;
		
		private Bitmap MessageBitmap;
		private Font	TextFont;		
		private Brush TextBrush;
		
		/// <summary>
		/// Background snapshot restored at the start of each DrawText.
		/// </summary>
		private Bitmap ConstantBackGroundToDrawOn;		
	
		private string sTracking;



		//===================================================================================================
		private void SetFontsPensAndBrushes()
		{			
			TextFont				= SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);			
			TextBrush				= new SolidBrush(ColorDP.ZalriViaWhite);
		}//===================================================================================================

		//===================================================================================================
		internal override void AddControlsAndCreateObjects()
		{
			try
			{				
			//===Fill in local values. Mandatory==========================			
			iPicturesToDisplayTotal = 5;						//Change this if there is one more!
			//========================================

			//===Picture.===
			MessageBitmap = PNGImageNamed.VerifyProcedure_1a_540x395();			

			//===Initialize Variables.					
			sMessage				= "";				
			//============================
							
			SetFontsPensAndBrushes();					
			ButtonSettings();
			LabelSettings();
				
			// Cloned before the first DrawText, so each later page starts from a copy without any
			// page content.
			ConstantBackGroundToDrawOn	= (Bitmap) Bitmap_ZalriViaForm.Clone();
			DrawText();
			}//===End of try...===
			catch(OutOfMemoryException outOfMemoryException)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				GC.Collect();
				GC.WaitForPendingFinalizers();
				outOfMemoryException.ToString();
				AddControlsAndCreateObjects();
			}			
		}//===================================================================================================	

		
		//**********************************************************************************
		private void ButtonSettings()
		{
			// Back is always created; whether Up and Down exist depends on the machine mode below.
			BackButton				= mainMenuForm.gmc.buttonMet.
												GetRegularBackButton(mainMenuForm,this);				
			BackButton.Pressed		+= new EventHandler(BackButton_Pressed);

			//===Certain buttons do not exist.===========================				
			if(mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.OneDTwoD_BackHoe){}																			
			else if(UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum)){}
			else if(UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum)){}
			else
			{			
				//----------------------------------------------------------------
				UpButton				= mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);							
				// Reached for every mode except the backhoe and the two dozer modes checked above.
				// The same three checks in DrawText hide the counter, so both lists must change
				// together.
				UpButton.Pressed		+= new EventHandler(UpButton_Pressed);
				UpButton.BringToFront();
				//----------------------------------------------------------------
				DownButton				= mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
				DownButton.Pressed		+= new EventHandler(DownButton_Pressed);
				DownButton.BringToFront();			
			}
			//===Certain buttons do not exist.===========================
		}//==========================================================


		//.............................................................
		internal override void DisposeAndClose()
		{
			//===Picture box disposal==========================================
			if (UpButton!= null)										{UpButton.Dispose();}
			if (DownButton!= null)										{DownButton.Dispose();}			

			if (PictureBox_ZalriViaForm!= null)							{PictureBox_ZalriViaForm.Dispose();}
			if (BackButton!= null)										{BackButton.Dispose();}
			
			if (MessageBitmap!= null)									{MessageBitmap.Dispose();}							
			if (TextBrush!= null)										{TextBrush.Dispose();}
			if (ConstantBackGroundToDrawOn!= null)						{ConstantBackGroundToDrawOn.Dispose();}			
			//==================================================

			//===Dispose of all events so that they don't continue to run.======================			
			if (BackButton!= null)									{BackButton.Pressed						-= new EventHandler(BackButton_Pressed);}
			// Up and Down may be null in some modes, so each detach has its own guard.
			if (UpButton!= null)									{UpButton.Pressed						-= new EventHandler(UpButton_Pressed);}
			if (DownButton!= null)									{DownButton.Pressed					-= new EventHandler(DownButton_Pressed);}
		
			if (UpButton!= null)										{UpButton.Dispose();}
			if (DownButton!= null)										{DownButton.Dispose();}			

			if (PictureBox_ZalriViaForm!= null)							{PictureBox_ZalriViaForm.Dispose();}
			if (BackButton!= null)										{BackButton.Dispose();}
			
			if (MessageBitmap!= null)									{MessageBitmap.Dispose();}							
			if (TextBrush!= null)										{TextBrush.Dispose();}
			if (ConstantBackGroundToDrawOn!= null)						{ConstantBackGroundToDrawOn.Dispose();}

			
			UseFulDisposeMethods.CloseAndDispose(this);
		}//===========================================
	
		//.............................................................
		private void BackButton_Pressed(object sender, EventArgs e)
		{		
			// Disabled first, so no further presses reach this form while it closes.
			Enabled	= false;			
			
			// Hands input back to the form that opened this one.
			CallingZalriViaForm.Enabled = true;
			DisposeAndClose();		
		}//============================================================
	


		//.............................................................
		private void UpButton_Pressed(object sender, EventArgs e)
		{
			// With five pages, Up from index 0 wraps to 4; from 3 it goes to 2.
			if (iNumberToDisplay > 0)									{	iNumberToDisplay-=1;} 
			else														{	iNumberToDisplay = iPicturesToDisplayTotal-1;}			
			DrawText();
		}//============================================================

		//.............................................................
		private void DownButton_Pressed(object sender, EventArgs e)
		{			
			// Down from index 4 wraps to 0; from 2 it goes to 3.
			if (iNumberToDisplay >= (iPicturesToDisplayTotal - 1))		{iNumberToDisplay	= 0;}			
			else														{	iNumberToDisplay+=1;}
			DrawText();
		}//============================================================
		

		//............................................................
		private void LabelSettings()
		{				
		}//============================================================

		//*********************************************************************************************
		private void DrawText()
		{
			//===Redraw black stuff.========================			
			Graphics_ZalriViaForm.Clear(Color.Green);
			// Green fill, then the saved background, so the new page starts on a clean copy.
			Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);			
						
			// Pages 0 to 2 choose pictures by machine mode; pages 3 and 4 are the same for every
			// mode.
			switch (iNumberToDisplay)
			{				
				//-------------------------------------------------------				
				case 0:					
					// Only page 0 has branches for the backhoe and the two dozer modes, which fits
					// these modes having no paging.
					if(mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.OneDTwoD_BackHoe)	
					{
						MessageBitmap = PNGImageNamed.Backhoe_BoomLength_483x400();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if(UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum))
					{
						// Both dozer variants use the DZ_Length picture; the blade mode gets the
						// Machine_LengthDoser caption and the back-tool mode gets
						// Machine_LengthDrainPlow.
						MessageBitmap = PNGImageNamed.DZ_Length();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthDoser;
					}
					else if(UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
					{
						MessageBitmap = PNGImageNamed.DZ_Length();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthDrainPlow;
					}		
					else if(UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum))
					{
						// Wheel loaders and both roof-antenna modes share the wheel loader
						// pictures on pages 0 to 2.
						MessageBitmap = PNGImageNamed.BoomLength_WheelLoader();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
					}		
					else if(UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
					{
						MessageBitmap = PNGImageNamed.BoomLength_WheelLoader();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if(UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum))
					{
						MessageBitmap = PNGImageNamed.BoomLength_WheelLoader();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
					}					
					else					
					{															
						// Page 0 for every mode not matched above.
						MessageBitmap = PNGImageNamed.BoomLengthDetails_BoomPinZoomIn_540x400();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
				break;
				
				//-------------------------------------------------------				
				case 1:					
					// The backhoe and dozer blade or back-tool modes would fall to the else branch
					// here, but they cannot reach this page because they have no Up or Down
					// buttons.
					if(UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum))
					{
						MessageBitmap = PNGImageNamed.WL_BoomLengthBoomBolt();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if(UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
					{
						MessageBitmap = PNGImageNamed.WL_BoomLengthBoomBolt();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if(UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum))
					{
						MessageBitmap = PNGImageNamed.WL_BoomLengthBoomBolt();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
					}					
					else
					{									
						MessageBitmap = PNGImageNamed.BoomLengthDetails_BoomArmInterconnection_540x360();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;						
					}
				break;
				
				//-------------------------------------------------------				
				case 2:					
					if(UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum))
					{
						MessageBitmap = PNGImageNamed.WL_BoomLengthBucketBolt();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if(UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
					{
						MessageBitmap = PNGImageNamed.WL_BoomLengthBucketBolt();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
					}
					else if(UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum))
					{
						MessageBitmap = PNGImageNamed.WL_BoomLengthBucketBolt();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
					}					
					else
					{																	
						// Side view for modes without their own picture on page 2.
						MessageBitmap = PNGImageNamed.BoomLength_SideView_540x399();
						sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;						
					}
				break;
				
				//-------------------------------------------------------				
				case 3:										
					// Pages 3 and 4 have no mode check, so a wheel loader that pages on past 2
					// sees these pictures too.
					MessageBitmap = PNGImageNamed.BoomLengthDetails_BoomPinCenter_540x399();
					sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
				break;
				
				//-------------------------------------------------------				
				case 4:					
					MessageBitmap = PNGImageNamed.BoomLengthDetails_ArmPinCenter_540x399();
					sMessage	= mainMenuForm.allTextStrings.Machine_LengthBoom;
				break;
				
			}//END of Switch
			//========================================
						
			Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, 
				mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
						
			//===Certain messages don't exist.===========================			
			if(mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.OneDTwoD_BackHoe) {}															
			else if(UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum)) {}
			else if(UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum)) {}					
			else
			{
				//===Write the number on there.============				
				Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + 
					iPicturesToDisplayTotal.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
					new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
					SizeAndLocationClass.AdjustToScreenSize(580f, true), SizeAndLocationClass.AdjustToScreenSize(30f, false));			
			}
			//===Certain messages don't exist.=======================
			mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);			
							
			// The counter above is drawn only for modes with paging, and its 580, 30 position is
			// scaled with AdjustToScreenSize. The tracking text here is offset from the form's
			// Location, and Refresh then shows the buffer.
			Graphics_ZalriViaForm.DrawString(sTracking, 
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
				new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 

				Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
				Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
			//=========================================			
			
			//===Draw everything that has been written to the buffer to the display.===========
			PictureBox_ZalriViaForm.Refresh();

		}//==================================================================
				

		/// <summary>
		/// Designer container; nothing in this class assigns it, so Dispose only calls the base.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}
		

		
		/// <summary>
		/// Same 638 by 455 client area and 96 DPI autoscaling as the other detail form.
		/// </summary>
		private void InitializeComponent() 
		{
			this.SuspendLayout();
			//
			// BoomLength_DetailsForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "BoomLength_DetailsForm";
			this.Text = "BoomLength_DetailsForm";
			this.ResumeLayout(false);
		}
	}

	#endregion
}//END of namespace
