/*
 * Lists the stored coordinate-check sets of the excavator kind and lets the user pick one as the
 * first step of a comparison. Each name from GetAllCoordinateCheckNames is read with
 * ReadCoordinateCheck, and only those marked RodOrExcavator.Excavator go into the list box. Use
 * passes the selected name on to ReferenceSetsForm and Back returns to CoordinateSetsForm; both
 * carry the fromDigWarn flag forward before this form disposes itself.
 */
using System;
using System.Management;
using System.Windows.Forms;
using Microsoft.DirectX;

using ZalriVia.Common.Logging;


using ZalriVia.Common.Utilities;

using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using TorlaLin.Mathematics;


using ZalriVia.Geodesy;


using TorlaLin.Structs;

using TorlaLin.Forms.MainMenu;

using TorlaLin.Forms.Settings;

using TorlaLin.Forms.Digging.Projects;

using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.Hardware.GPS;



using TorlaLin.Controls;

using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.DrawingClasses;

using TorlaLin.Enums;




using TorlaLin.Forms.Verification.GPSCoordinateCheck;


using ZalriVia.GnssPositioning;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests;


namespace TorlaLin.Forms.GNSS.CompareCoordinates
{
    public class ExcavatorSetsForm : ZalriViaForm
    {
        #region - Initialize.
        #region - Objects.
        #region - Internal.

		TorlaLin.Controls.PictureBoxButton
			BackButton;

		private System.ComponentModel.IContainer
			components;
        #endregion

        #region - External.
        /// <summary>
        /// Holds only excavator set names, in the order the stored names are returned.
        /// </summary>
        TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox
			listBox;

		TorlaLin.Controls.PictureBoxButton
			UseButton;
		#endregion
		#endregion 

		#region - Variables.
        #region - Internal.

		/// <summary>
		/// Not read here; it is only handed to the next or previous form.
		/// </summary>
		bool fromDigWarn;
        #endregion

        #region - External.
        #endregion
        #endregion
        #endregion

        #region - Form.
        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects, which builds the list from
        /// it.
        /// </summary>
        public ExcavatorSetsForm (TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, bool fromDigWarn)
        {
            InitializeComponent ();
			this.mainMenuForm	=	mainMenuFormIncoming;
			this.fromDigWarn = fromDigWarn;

			this.AddControlsAndCreateObjects ();
        }
        #endregion

 		#region - ScreenMethods.

		#region - AddControls.
		public override void AddControlsAndCreateObjects ()
		{
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// The title joins the excavator and coordinates texts with a space.
			this.listBox	=	new TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox (
				this, 
				this.mainMenuForm.allTextStrings.Machine_Excavator + @" " +
				this.mainMenuForm.allTextStrings.Project_Coordinates, 
				this.mainMenuForm.allTextStrings.Project_NoProject, 
				mainMenuForm);

			// Every check is read before filtering, so one ReadCoordinateCheck call is made per
			// stored name.
			string[] 
				sAllNames	=	mainMenuForm.ex.GetAllCoordinateCheckNames();

            InfoToStoreCoordinate[] info = new InfoToStoreCoordinate[sAllNames.Length];
			for (int i = 0; i < info.Length; i++)
			{
				info[i]	=	mainMenuForm.ex.ReadCoordinateCheck (sAllNames[i]);
			}

			// Only excavator sets are added, so list positions need not match sAllNames positions;
			// the Use handler therefore takes the name from the list itself.
			for (int i = 0; i < sAllNames.Length; i++)
			{
				if (info[i].rodOrExcavtor == RodOrExcavator.Excavator)
				{
					this.listBox.AddItem (sAllNames[i]);
				}
			}
				
			// When there are items, the first is preselected; when there are none, DrawListBox is
			// called so the empty list is still drawn.
			if (this.listBox.NumberOfItems > 0)
			{ 
				this.listBox.SelectedIndex	=	0;
				
			}
			else
			{
				this.listBox.DrawListBox ();
			}
		
			#region - Buttons.
			#region - BackButton
			this.BackButton	=	
                this.mainMenuForm.gmc.buttonMet.GetRegularBackButton (
				this.mainMenuForm, 
				this);

			this.BackButton.Pressed	+= new System.EventHandler (BackButton_Pressed);
			#endregion

			UseButton	=	
				this.mainMenuForm.gmc.buttonMet.GetRegularUseButton (
				this.mainMenuForm, 
				this);

			this.UseButton.Pressed	+= new System.EventHandler (UseButton_Pressed);
			#endregion
		}
		#endregion

		#region - DisposeAndClose.
		/// <summary>
		/// Disposes both buttons and the list box, then closes the form.
		/// </summary>
		public override void DisposeAndClose ()
		{
			ZalriVia.UseFulDisposeMethods.Dispose (UseButton);
			ZalriVia.UseFulDisposeMethods.Dispose (BackButton);
			ZalriVia.UseFulDisposeMethods.Dispose (listBox);

			ZalriVia.UseFulDisposeMethods.CloseAndDispose (this);
		}
		#endregion

		#region - #1 BackButton_Pressed [ NEXT ScreenFlow WindowSettings ].
		/// <summary>
		/// Eventhandler to handle the pressing of the Back button
		/// </summary>
		/// <param name="sender">The object that sent the event</param>
		/// <param name="e">Any additional event data</param>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// The previous step opens first, then this form closes.
			CoordinateSetsForm form = new CoordinateSetsForm (this.mainMenuForm, this.fromDigWarn);
			form.Visible = true;
			form.Activate ();
			this.DisposeAndClose ();
		}
		#endregion

		#region - #2 UseButton_Pressed [ NEXT ScreenFlow WindowSettings ].
		/// <summary>
		/// Eventhandler to handle the pressing of the Use button
		/// </summary>
		/// <param name="sender">The object that sent the event</param>
		/// <param name="e">Any additional event data</param>
		private void UseButton_Pressed(object sender, EventArgs e)
		{
			// With an empty list or no selection, Use does nothing and the form stays open.
			if (this.listBox.NumberOfItems == 0 || this.listBox.SelectedIndex < 0)
			{
				return;
			}

			// Only the selected set's name is passed on, together with fromDigWarn.
			ReferenceSetsForm form	=	new ReferenceSetsForm (this.mainMenuForm, this.listBox.ItemName (this.listBox.SelectedIndex), this.fromDigWarn);
			
			form.Visible	=	true;
			form.Activate ();
			
			this.DisposeAndClose ();
		}
		#endregion
		#endregion

		#region - Dispose.
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only when called with disposing true, then lets the
			// base class release its own resources.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region - Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components	=	new System.ComponentModel.Container ();
			this.AutoScaleMode	=	System.Windows.Forms.AutoScaleMode.None;
			this.Text	=	@"ExcavatorSetsForm";
		}
		#endregion

    }
}
