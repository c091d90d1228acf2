using System;
using System.Linq;
using System.Windows.Forms;

using ZalriVia;

using System.Collections;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace TorlaLin.Forms.Digging
{
    public partial class UsePreviousDiggingSettingsYesNoForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton YesButton;
        private TorlaLin.Controls.PictureBoxButton NoButton;
        private TorlaLin.Controls.PictureBoxButton BackButton;

        /// <summary>
        /// The frame rectangle is reset for each digging mode in AddControlsAndCreateObjects.
        /// </summary>
        private System.Drawing.Rectangle pictureRectangle;   

        // locations of the two coloumns and the distance between the two columns
        private System.Drawing.Point pFirstColumnLocation;
        private System.Drawing.Point pSecondColumnLocation;
        private float fDistanceBeetweenColumns;
                      
        private System.Drawing.SolidBrush TextBrush;

        TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox listBox;


        /// <summary>
        /// Laser and Bucket are the reference modes refMode can hold.
        /// </summary>
        private enum ReferenceMode
        {
           Laser,
           Bucket
        }

        // local variable bLaserSensorInSystem is read from register and used in several methods
        private bool bLaserSensorInSystem;
        private bool bCompassInSystem;        

        ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnum;   

        /// <summary>
        /// True means no previous settings are shown for the mode. Its value comes from
        /// DigSet_ReturnBoolValue for the chosen mode.
        /// </summary>
        bool bFirstTimeEver;

        // True while AddControlsAndCreateObjects is being run again after an out-of-memory error.
        private bool bOutOfMemoryRetryRunning;

        /// <summary>
        /// The first column holds the labels and the second holds their values. Each is paired by
        /// index when the list is built.
        /// </summary>
        ArrayList ArrayListFirstColumn = new ArrayList();
        ArrayList ArrayListSecondColumn = new ArrayList();
        string headingListBox = string.Empty;
               

        PreviousForm previousFormEnum;

        SetParametersTemporarilyClass setParametersTemporarilyClass;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;

        /// <summary>
        /// Constructor for UsePreviousDiggingSettingsYesNoForm
        /// Is mainly called from MainMenuFormWizard. 
        /// </summary>
        /// <param name="mainMenuFormIncoming">MainMenuForm</param>
        public  UsePreviousDiggingSettingsYesNoForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {            
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            // previousFormEnum must be set before AddControlsAndCreateObjects runs, since that
            // method decides from it whether to read the digging mode from ex.
            previousFormEnum = PreviousForm.MainMenuFormWizard;

            // The standard window settings are applied before any controls are added, so the
            // controls are placed on the prepared form.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);                                   
            AddControlsAndCreateObjects();                                    
        }

        /// <summary>
        /// Constructor for UsePreviousDiggingSettingsYesNoForm
        /// Is called from ZalriViaGPSWizard 
        /// </summary>
        /// <param name="mainMenuFormIncoming">MainMenuForm</param>
        /// <param name="bDummyBool">Dummy Bool that is used to direct program to read modified values instead of last used parameters</param>
        public UsePreviousDiggingSettingsYesNoForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, bool bDummyBool)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            // Set before AddControlsAndCreateObjects; this value matches no case in its switch, so
            // the digging mode is not read from ex.
            previousFormEnum = PreviousForm.ZalriViaGPSWizard;
                        
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor for UsePreviousDiggingSettingsYesNoForm
        /// Is mainly called from ParametersTemporarilyChangedWizard
        /// </summary>
        /// <param name="mainMenuFormIncoming">MainMenuForm</param>
        /// <param name="topLevelDiggingModeEnumIncoming"> Digging mode incoming</param>
        /// <param name="setParametersTemporarilyClassIncoming">SetParametersTemporarilyClass object </param>
        /// <param name="previousFormEnumIncoming">Incoming form information</param>
        public UsePreviousDiggingSettingsYesNoForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming, PreviousForm previousFormEnumIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            // Set before AddControlsAndCreateObjects, whose switch reads it to decide where the
            // digging mode comes from.
            previousFormEnum = previousFormEnumIncoming;

            // Assigned before AddControlsAndCreateObjects, because that method switches on this
            // value to pick the settings path and frame size.
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);         
            AddControlsAndCreateObjects();                      
        }
                                
        /// <summary>
        /// Method to dispose of objects and remove event handlers
        /// </summary>
        public override void DisposeAndClose()        
        {
            // remove eventhandlers
            // first dispose, last remove the Eventhandlers
            if (YesButton != null)
            {
                YesButton.Dispose();
            }

            if (NoButton != null)
            {
                NoButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if(TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            // Each Pressed handler is removed only while its button field is still non-null.
            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }

            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }
            
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (YesButton != null)
            {
                YesButton.Dispose();
            }

            if (NoButton != null)
            {
                NoButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            // The form itself is closed and disposed last, after its own buttons, brush and
            // picture box.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
                       
        /// <summary>
        /// Adds controls to the UsePreviousDiggingSettingsYesNoForm and creates objects
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {                 
                // The digging settings are checked first so that the laser, compass and mode
                // values read next come from the checked settings.
                mainMenuForm.ex.DiggingSettingsCheck();

                // reading config settings
                // read now indicates that the config settings are lastly required from the register                
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                // Read on every call of this method, so a retry after an out-of-memory error reads
                // the values again.
                bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();         
                
                // Only the main menu wizard reads the digging mode from ex here. Every other
                // caller keeps whatever value topLevelDiggingModeEnum already holds. The mode must
                // therefore be assigned before this switch, because the frame size and settings
                // path depend on it.
                switch (previousFormEnum)
                {
                    case PreviousForm.MainMenuFormWizard:
                        topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;
                        break;
                    case PreviousForm.DiggingSettingsWizard:
                        // do nothing
                        break;
                    case PreviousForm.newDiggingsSettingsWizard:
                        // do nothing
                        break;
                    default:
                        break;
                }

                // depending on which digging mode it is and wether the excavator is GPS will the box adapt and change its size and name

                // size of max possible picture box when GPS mode is used - legacy code that was used before one exclusive 'picture' is created
                pictureRectangle.Width = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(560, true);
                pictureRectangle.Height = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(150, false);

                // the height will be set when the pressent mode is known - see clause further down

                // size of the 'picture-frame'
                pictureRectangle.X = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, false);
                pictureRectangle.Y = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(100, false);
                                    
                // adjust the locations of the columns 
                pFirstColumnLocation = new System.Drawing.Point(pictureRectangle.X  + 5, pictureRectangle.Y + 5);
                // The second column is 300 scaled horizontal units right of the frame edge, while
                // the first column has a fixed 5 pixel inset. Both share the same top.
                pSecondColumnLocation = new System.Drawing.Point(pictureRectangle.X + ZalriVia.SizeAndLocationClass.AdjustToScreenSize(300, true), pFirstColumnLocation.Y);
                // The column distance is scaled with the vertical flag, unlike the horizontal
                // column offset.
                fDistanceBeetweenColumns = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(40f, false);
                                    
                // This brush is released in DisposeAndClose.
                TextBrush = new System.Drawing.SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);

                // Each case overwrites the default frame height set above. Plane digging uses 170.
                // Single grade, bucket defined, dual grade, profile, canal and wall use 260. Both
                // trench modes use 300. A mode with no case keeps 150, and bFirstTimeEver keeps
                // its previous value.
                switch (topLevelDiggingModeEnum)
                {
                    //get settings for each digging mode if not first time ever

                    case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                        // C# evaluates arguments left to right. ReturnPath_LevelDigging therefore
                        // writes bLengthMeasurement through its out parameter before the second
                        // argument reads that same field. The same holds for every case below.
                        bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        // size of max possible picture box when GPS mode is used
                        pictureRectangle.Width = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(560, true);
                        pictureRectangle.Height = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(170, false);

                        // size of the 'picture-frame'
                        pictureRectangle.X = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, false);
                        pictureRectangle.Y = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(100, false);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                        bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        // size of max possible picture box when GPS mode is used
                        pictureRectangle.Width = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(560, true);
                        pictureRectangle.Height = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(260, false);

                        // size of the 'picture-frame'
                        pictureRectangle.X = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, false);
                        pictureRectangle.Y = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(100, false);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                        bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        // size of max possible picture box when GPS mode is used
                        pictureRectangle.Width = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(560, true);
                        pictureRectangle.Height = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(260, false);

                        // size of the 'picture-frame'
                        pictureRectangle.X = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, false);
                        pictureRectangle.Y = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(100, false);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                        bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        // size of max possible picture box when GPS mode is used
                        pictureRectangle.Width = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(560, true);
                        pictureRectangle.Height = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(260, false);

                        // size of the 'picture-frame'
                        pictureRectangle.X = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, false);
                        pictureRectangle.Y = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(100, false);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                        bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        // size of max possible picture box when GPS mode is used
                        pictureRectangle.Width = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(560, true);
                        pictureRectangle.Height = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(300, false);

                        // size of the 'picture-frame'
                        pictureRectangle.X = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, false);
                        pictureRectangle.Y = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(100, false);

                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                        bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        // size of max possible picture box when GPS mode is used
                        pictureRectangle.Width = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(560, true);
                        pictureRectangle.Height = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(300, false);

                        // size of the 'picture-frame'
                        pictureRectangle.X = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, false);
                        pictureRectangle.Y = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(100, false);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                        bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        // size of max possible picture box when GPS mode is used
                        pictureRectangle.Width = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(560, true);
                        pictureRectangle.Height = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(260, false);

                        // size of the 'picture-frame'
                        pictureRectangle.X = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, false);
                        pictureRectangle.Y = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(100, false);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                        bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        // size of max possible picture box when GPS mode is used
                        pictureRectangle.Width = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(560, true);
                        pictureRectangle.Height = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(260, false);

                        // size of the 'picture-frame'
                        pictureRectangle.X = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, false);
                        pictureRectangle.Y = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(100, false);

                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                        bFirstTimeEver = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        // size of max possible picture box when GPS mode is used
                        pictureRectangle.Width = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(560, true);
                        pictureRectangle.Height = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(260, false);

                        // size of the 'picture-frame'
                        pictureRectangle.X = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, false);
                        pictureRectangle.Y = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(100, false);
                        break;
                }

                // The buttons, labels and settings strings are prepared before the column lists
                // are read below. The lists are used as they stand after these calls.
                ButtonSettings();
                LabelSettings();
                SetSettingsString();

                // draw the list box in case that the excavator is not GPS-mode and in case that no preious data exists
                if ((bFirstTimeEver == false) && (!ZalriVia.UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode)))
                {
                    // ToArray with typeof(string) throws InvalidCastException if either list holds
                    // a non-string element.
                    string[] arrFirst = (string[])ArrayListFirstColumn.ToArray(typeof(string));
                    String[] arrSecond = (String[])ArrayListSecondColumn.ToArray(typeof(String));

                    int iLength = arrFirst.Length;

                    // Only as many rows as the shorter column holds are added, so both arrays stay
                    // in range. For example, 6 labels and 4 values give 4 rows and the last 2
                    // labels are not shown.
                    if (arrSecond.Length < iLength)
                    {
                        iLength = arrSecond.Length; 
                    }

                    // The list is created only here. In GPS mode, or when no previous settings
                    // exist, listBox keeps the value it already had.
                    listBox = new TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox(this, headingListBox, "", mainMenuForm);
                                                                    
                    for (int i = 0; i < iLength; i++)
                    {                                                         
                            listBox.AddItem(arrFirst[i]);
                            listBox.AddItemSecondColum(arrSecond[i]);                            
                    }

                    // Drawing happens once, after all pairs have been added.
                    listBox.DrawListBox();
                }
            } // end of try
            catch (OutOfMemoryException ex)
            {                    
                if (bOutOfMemoryRetryRunning)
                {
                    throw;
                }

                // The memory figure is taken before collection so it shows usage at the moment of
                // failure. Each message box blocks until the operator closes it.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // The full collection and finalizer wait run before the retry, so memory released
                // by finalizers is available to it.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // A further OutOfMemoryException in the new call is passed on by this handler.
                ex.ToString();

                // restart the AddControlsAndCreateObjects() method
                bOutOfMemoryRetryRunning = true;
                try
                {
                    AddControlsAndCreateObjects();
                }
                finally
                {
                    bOutOfMemoryRetryRunning = false;
                }
            }
        }        
    }
}
