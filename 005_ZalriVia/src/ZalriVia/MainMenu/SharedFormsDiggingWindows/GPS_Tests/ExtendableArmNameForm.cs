/*
 * Wizard step that asks for an arm extension name using an on-screen keyboard. Next copies the
 * keyboard text into a new ArmExtensionStruct and opens ExtendableArmLengthForm with it. Back
 * opens ExtendableArmForm, and either button closes this form right after opening the next one.
 */
using System;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
	/// <summary>
	/// Summary description for ExtendableArmNameForm.
	/// </summary>
	internal class ExtendableArmNameForm : ZalriViaForm
	{
		/// <summary>
		/// Sets a 638 by 455 client area with autoscaling from a 96 DPI design.
		/// </summary>
		private void InitializeComponent() 
		{
			this.SuspendLayout();
			//
			// ExtendableArmNameForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned in this class, so only the base disposal runs.
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

				
		//===Constructor=================================================================		
		internal ExtendableArmNameForm(MainMenuForm mainMenuFormIncoming)
		{
			// Runs first; mainMenuForm is then set, because AddControlsAndCreateObjects reads it
			// straight away.
			InitializeComponent();

			mainMenuForm	= mainMenuFormIncoming;
			
			AddControlsAndCreateObjects();
		}//===========================================================================================

		
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		/// <summary>
		/// Holds the typed name; its Text becomes ExtensionName when Next is pressed.
		/// </summary>
		private KeyBoard keyBoard;

		private System.ComponentModel.IContainer components;




		//===================================================================================================
		internal override void AddControlsAndCreateObjects()
		{
			// Window settings are applied here rather than in the constructor, before the tracking
			// text is drawn on the form's graphics.
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			//===Draw those standard strings==========================																		
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(
				mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
						
			//===Button settings.======================================================
			BackButton						= mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
			BackButton.Pressed			+= new EventHandler(BackButton_Pressed);
			//----------------------------------------------------------------
			NextButton						= mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm,this);
			NextButton.Pressed			+= new EventHandler(NextButton_Pressed);			
			
			//---Keyboard-----------------------------------------
			keyBoard						= new KeyBoard(this, mainMenuForm.allTextStrings.String_Name, mainMenuForm,KeyBoard.TypeOfKeyBoard.Regular);
			//===============================================
		}//===================================================================================================


		private void NextButton_Pressed(object sender, EventArgs e)
		{			
			// Apart from ExtensionName, the struct keeps its default field values.
			ArmExtensionStruct armExtensionSpecs	= new ArmExtensionStruct();
			armExtensionSpecs.ExtensionName			= keyBoard.Text;	

			// The next form is made visible and activated before this one is disposed; false is
			// passed as the third argument.
			new ExtendableArmLengthForm(mainMenuForm, armExtensionSpecs, false){Visible = true}.Activate();			
			DisposeAndClose();
		}//============================================================						


		private void BackButton_Pressed(object sender, EventArgs e)
		{		
			// Returns to a new ExtendableArmForm built from mainMenuForm.
			new ExtendableArmForm(mainMenuForm){Visible = true}.Activate();			
			DisposeAndClose();
		}//============================================================						



		/// <summary>
		/// Handlers are detached before the buttons and keyboard are disposed, and the shared
		/// helper then closes and disposes the form.
		/// </summary>
		internal override void DisposeAndClose()
		{
			//===Dispose of all events so that they don't continue to run.====================
			if (BackButton != null)										{BackButton.Pressed						-= new EventHandler(BackButton_Pressed);}
			if (NextButton != null)										{NextButton.Pressed						-= new EventHandler(NextButton_Pressed);}
			
			//===Picture box disposal==========================================			
			if (PictureBox_ZalriViaForm!= null)							{PictureBox_ZalriViaForm.Dispose();}

			if (BackButton!= null)										{BackButton.Dispose();}			
			if (NextButton!= null)										{NextButton.Dispose();}
			if (keyBoard!= null)										{keyBoard.Dispose();}
			//==================================================

			UseFulDisposeMethods.CloseAndDispose(this);
			
		}//===========================================	
	}//END of Class.
}//END of Namespace
