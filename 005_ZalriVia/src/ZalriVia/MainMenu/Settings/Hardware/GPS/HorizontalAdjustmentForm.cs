/*
 * Lists the stored horizontal adjustments and lets the user choose one to use, or open, create or
 * delete one. The constructor builds the form, and AddControlsAndCreateObjects then fills the list
 * with a None entry followed by the sorted names. It preselects the entry that matches the stored
 * current adjustment. Use writes the chosen name into the shared position system on mainMenuForm
 * and persists it. Details, Delete, New and Back each open another form and then close this one
 * through DisposeAndClose, which detaches handlers and disposes controls.
 */
using System;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.HorizontalAdjustment;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class HorizontalAdjustmentForm : ZalriViaForm
    {
        #region declare
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the name read as the current horizontal adjustment when the list is filled. Each
        /// list entry is compared with it to find the preselection.
        /// </summary>
        private string sCurrent;
        private PictureBoxButton BackButton;
        private PictureBoxButton DeleteButton;
        private PictureBoxButton NewButton;
        private PictureBoxButton UseButton;
        private PictureBoxButton DetailsButton;
        private OneColumnListBox listBox;
        #endregion declare

        /// <summary>
        /// Disposes the designer container only when disposing explicitly, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sets DPI-based auto scaling at 96 DPI and the base client size, with layout suspended
        /// while these properties change.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HorizontalAdjustmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size( 638, 455 );
            this.Name = "HorizontalAdjustmentForm";
            this.Text = "HorizontalAdjustmentForm";
            this.ResumeLayout( false );
        }

        #region constructor
        internal HorizontalAdjustmentForm( MainMenuForm mainMenuFormIncoming )
        {
            InitializeComponent();

            // mainMenuForm must be set before AddControlsAndCreateObjects, which reaches every
            // helper, text and store through it.
            mainMenuForm = mainMenuFormIncoming; 
            AddControlsAndCreateObjects();
        }
        #endregion constructor

        #region methods
        internal override void AddControlsAndCreateObjects()
        {
            // Window settings and the tracking header are applied before any controls are created.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings( this );
            mainMenuForm.gmc.drawStringMet.DrawFormTracking( mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine( mainMenuForm ), Graphics_ZalriViaForm, mainMenuForm );

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton( mainMenuForm, this );
            BackButton.Pressed += new System.EventHandler( BackButton_Pressed );
            
            DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton( mainMenuForm, this );
            DeleteButton.Pressed += new System.EventHandler( DeleteButton_Pressed );
            
            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton( mainMenuForm, this );
            NewButton.Pressed += new System.EventHandler( NewButton_Pressed );
            
            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton( mainMenuForm, this );
            UseButton.Pressed += new System.EventHandler( UseButton_Pressed );
            
            DetailsButton = mainMenuForm.gmc.buttonMet.GetEditButton( mainMenuForm, this );
            DetailsButton.Pressed += new System.EventHandler( DetailsButton_Pressed );

            listBox = new OneColumnListBox( this, mainMenuForm.allTextStrings.GPS_HorizontalAdjustment, mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm );

            string[] horizontalAdjustments = mainMenuForm.ex.GetAllHorizontalAdjustmentNames();
            // Stays at 0, the None entry, when the stored name is not found.
            int indexToBeChosen = 0;
            bool foundString = false; // checks if found
            sCurrent = mainMenuForm.ex.ReadCurrentHorizontalAdjustment();

            // Only a non-empty set gets the None entry and the change handler. An empty set just
            // draws the empty list box.
            if( horizontalAdjustments.Length > 0 )
            {
                // None is added before the sorted names, so it always sits at index 0. The
                // selection handler and Use rely on that position.
                listBox.AddItem( mainMenuForm.allTextStrings.Project_None );
                Array.Sort( horizontalAdjustments );
                for( int i = 0; i < horizontalAdjustments.Length; i++ )
                {
                    listBox.AddItem( horizontalAdjustments[ i ] );
                }

                // Scans every entry and keeps the last match. Example: names {"B","A"} become
                // None, A, B, so a stored current of "B" selects index 2, and an unknown name
                // falls back to 0.
                for( int i = 0; i < listBox.NumberOfItems; i++ )
                {
                    if( listBox.ItemName( i ) == sCurrent )
                    {
                        foundString = true;
                        indexToBeChosen = i;
                    }
                }
                if( foundString ) // found string
                {
                    listBox.SelectedIndex = indexToBeChosen;
                    listBox.ChosenItem = indexToBeChosen;
                }
                else
                {
                    listBox.ChosenItem = 0;
                    listBox.SelectedIndex = 0;
                }
                // The handler is called directly once so that Details and Delete visibility
                // matches the initial selection before the user changes anything.
                listBox.SelectedIndexChanged += new EventHandler( listBox_SelectedIndexChanged );
                listBox_SelectedIndexChanged( listBox, EventArgs.Empty );
            }
            else
            {
                listBox.DrawListBox();
            }

            // With no stored adjustments, only New and Back remain visible.
            if( horizontalAdjustments.Length < 1 )
            {
                UseButton.Visible = false;
                DetailsButton.Visible = false;
                DeleteButton.Visible = false;
            }
        }
        #endregion methods

        #region events        
        /// <summary>
        /// Index 0 is the None entry, which has nothing to edit or delete, so those buttons are
        /// hidden. Any other index shows them.
        /// </summary>
        private void listBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            if( listBox.SelectedIndex == 0 )
            {
                DetailsButton.Visible = false;
                DeleteButton.Visible = false;
            }
            else
            {
                DetailsButton.Visible = true;
                DeleteButton.Visible = true;
            }
        }
        private void DetailsButton_Pressed( object sender, EventArgs e )
        {
            // The selected name is handed to the edit form before this form closes.
            EnterHorizontalAdjustmentForm enterHorizontalAdjustmentForm = new EnterHorizontalAdjustmentForm( mainMenuForm, listBox.ItemName( listBox.SelectedIndex ) );
            enterHorizontalAdjustmentForm.Visible = true;
            enterHorizontalAdjustmentForm.Activate();
            DisposeAndClose();
        }
        private void UseButton_Pressed( object sender, EventArgs e )
        {
            // Disables this form while the confirmation form is shown; this handler does not close
            // it.
            Enabled = false;
            listBox.ChosenItem = listBox.SelectedIndex;

            // Choosing None stores the fixed marker "sNone" rather than the localised display
            // text.
            if( mainMenuForm.allTextStrings.Project_None == listBox.ItemName( listBox.SelectedIndex ) )
            {
                mainMenuForm.gpsInformation.positionSystemStruct.HorizontalAdjustmentName = "sNone";
            }
            else
            {
                mainMenuForm.gpsInformation.positionSystemStruct.HorizontalAdjustmentName = listBox.ItemName(listBox.SelectedIndex);
            }
            
            // The name is stored as current first, with the position system struct passed by ref.
            // The struct is then saved as the position system.
            mainMenuForm.ex.StoreCurrentHorizontalAdjustment( mainMenuForm.gpsInformation.positionSystemStruct.HorizontalAdjustmentName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm );
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting( mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false );

            TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm( this, mainMenuForm, listBox.ItemName( listBox.SelectedIndex ), mainMenuForm.allTextStrings.Navigation_Choose );

            tellThingsHaveBeenChosenForm.Visible = true; tellThingsHaveBeenChosenForm.Activate();
        }
        private void DeleteButton_Pressed( object sender, EventArgs e )
        {
            // Deletion is confirmed in a separate yes/no form that receives the selected name.
            DeleteHorizontalAdjustmentYesNoForm deleteHorizontalAdjustmentYesNoForm = new DeleteHorizontalAdjustmentYesNoForm( mainMenuForm, listBox.ItemName( listBox.SelectedIndex ) );
            deleteHorizontalAdjustmentYesNoForm.Visible = true;
            deleteHorizontalAdjustmentYesNoForm.Activate();
            DisposeAndClose();
        }
        private void NewButton_Pressed( object sender, EventArgs e )
        {
            HorizontalAdjustmentNameForm horizontalAdjustmentNameForm = new HorizontalAdjustmentNameForm( mainMenuForm );
            horizontalAdjustmentNameForm.Visible = true;
            horizontalAdjustmentNameForm.Activate();
            DisposeAndClose();
        }
        private void BackButton_Pressed( object sender, EventArgs e )
        {
            // Back resets the struct's name to the stored current adjustment, so a selection that
            // was never used is not kept. It then saves the position system.
            mainMenuForm.gpsInformation.positionSystemStruct.HorizontalAdjustmentName = mainMenuForm.ex.ReadCurrentHorizontalAdjustment();
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting( mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false );
            
            LocalisationForm localisationForm = new LocalisationForm( mainMenuForm, 4 );
            // Any exception while showing the localisation form is ignored, so this form still
            // closes.
            try{ localisationForm.Visible = true; localisationForm.Activate(); }
            catch{}
            DisposeAndClose();
        }
        #endregion events

        #region dispose
        /// <summary>
        /// Detaches button handlers, then disposes the drawing picture box, the Back, Delete, New
        /// and Use buttons and the list box before closing the form. Each step is skipped when its
        /// field is null.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if( BackButton != null )
            {
                BackButton.Pressed -= new System.EventHandler( BackButton_Pressed );
            }
            if( DeleteButton != null )
            {
                DeleteButton.Pressed -= new System.EventHandler( DetailsButton_Pressed );
            }
            if( NewButton != null )
            {
                NewButton.Pressed -= new System.EventHandler( NewButton_Pressed );
            }
            if( UseButton != null )
            {
                UseButton.Pressed -= new System.EventHandler( UseButton_Pressed );
            }
            if( PictureBox_ZalriViaForm != null )
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if( BackButton != null )
            {
                BackButton.Dispose();
            }
            if( DeleteButton != null )
            {
                DeleteButton.Dispose();
            }
            if( NewButton != null )
            {
                NewButton.Dispose();
            }
            if( UseButton != null )
            {
                UseButton.Dispose();
            }
            if( listBox != null )
            {
                listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose( this );
        }
        #endregion dispose
    }
}
