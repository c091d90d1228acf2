/*
 * Shows the last page of the new-bucket wizard. It lists the values collected in a
 * NewBucketWizard_TemporaryStore in a two-column list, lets the operator jump back to the step
 * behind any row, and on save writes the whole bucket into the machine settings through
 * mainMenuForm.ex. The constructor used sets a creator mode, and that mode decides which step-form
 * constructors are called, what arguments they get, and which form opens after saving.
 * AddControlsAndCreateObjects builds the buttons, scans the sensor list into three flags and fills
 * the list. SelectButton_Pressed then maps the selected row back to a step, so its case numbers
 * must match the row layouts that ListBoxSettings builds. Most jumps open the next form and then
 * call DisposeAndClose, so this instance does not survive leaving the page.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucket
{
        #region D_NewBucketWizard_Summary
        /// <summary>
        /// Summary form built on ZalriViaForm. It uses the base-class members mainMenuForm,
        /// Graphics_ZalriViaForm and PictureBox_ZalriViaForm. Apart from its own controls, its
        /// state is the shared store reference, the creator mode, the return window name, the
        /// preselected row and three sensor flags. All of these are set during construction and
        /// only read afterwards by the button handlers. The one exception is the store, whose
        /// BucketWidth NextButton_Pressed may overwrite for drill buckets.
        /// </summary>
        internal class NewBucketWizard_Summary : ZalriVia.GraphicClasses.ZalriViaForm
        {
                #region Event
                /// <summary>
                /// Edit button created in ButtonSettings. Pressing it runs SelectButton_Pressed,
                /// which opens the wizard step for the selected list row. Its visibility comes from
                /// mainMenuForm.graphicParameters.SelectButtonVisible, so on layouts where that is
                /// false, no row can be edited from this page.
                /// </summary>
                private ZalriVia.GraphicClasses.PictureBoxButton SelectButton;
                /// <summary>
                /// Save button created in ButtonSettings. Its handler, NextButton_Pressed, writes
                /// the complete bucket to the machine settings, opens the next form for the creator
                /// mode and closes this one. It is the only control here that stores anything
                /// permanently.
                /// </summary>
                private ZalriVia.GraphicClasses.PictureBoxButton NextButton;
                #endregion
                #region Variables
                /// <summary>
                /// Variabel for containers used by Visual Studios.
                /// </summary>
                private System.ComponentModel.IContainer components;
                /// <summary>
                /// Declares if sensor is included
                /// </summary>
                private bool bBucketSensorIncluded;
                /// <summary>
                /// Declares if sensor is included
                /// </summary>
                private bool bArmSensorIncluded;
                /// <summary>
                /// Declares if sensor is included
                /// </summary>
                private bool bBoomSensorIncluded;
                /// <summary>
                /// A bucket object used for storing and displaying while the new bucket is designed. Will be overwritten if another new bucket is added.
                /// </summary>
                private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;
                /// <summary>
                /// Enumerates who created the class
                /// </summary>
                private enumClassCreatedBy ClassCreatedBy;
                /// <summary>
                /// Name of a window ("WindowName") that this window should get back to, since it is 
                /// used by a window where a pressing a Next button either leads to this window, or to
                /// another window if this one is not used.
                /// </summary>
                string sDiggingWindowToEnter;
                /// <summary>
                /// Details what has been chosen about the bucket being calibrated
                /// </summary>
                private ZalriVia.GraphicClasses.TwoColumnListBox BucketDetailsListBox;
                /// <summary>
                /// Int that selects the right box in the listbox
                /// </summary>
                private int iBucketDetailsListBoxSelectedIndex;
                #endregion
                #region PictureBox
                /// <summary>
                /// Details button. ButtonSettings creates it hidden, and nothing in this class
                /// makes it visible again. Its handler opens a lengths-details form over this one
                /// and disables this form instead of closing it.
                /// </summary>
                ZalriVia.GraphicClasses.PictureBoxButton DetailsButton;
                #endregion

                #region Overrides
                /// <summary>
                /// Designer-style dispose. It releases the components container only on an explicit
                /// dispose and always lets the base form release its own resources. The controls
                /// created in code here are disposed separately by DisposeAndClose.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                        // InitializeComponent in this class never creates a container, so the null
                        // check is what keeps this call from failing.
                        if (disposing && (components != null))
                        {
                                // Disposing the container also disposes every component registered
                                // in it.
                                components.Dispose();
                        }
                        // Runs whether disposing is true or false, so the base form can release
                        // its handle in both cases.
                        base.Dispose(disposing);
                }
                #endregion
                #region D_InitializeComponent
                /// <summary>The graphical design of the class</summary>

                private void InitializeComponent()
                {
                        this.SuspendLayout();

                        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                        this.AutoScroll = true;
                        this.ClientSize = new System.Drawing.Size(638, 455);

                        this.Name = "NewBucketWizard_SummaryLengths";
                        this.Text = "NewBucketWizard_SummaryLengths";
                        this.ResumeLayout(false);

                }

                #endregion

                #region Constructors
                /// <summary>
                /// Constructor to be called when calling this class by clicking on a series of menu steps in the Wizard. Sets sequence right of enumeration
                /// </summary>
                internal NewBucketWizard_Summary(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, int iBucketDetailsListBoxSelectedIndexIncoming)
                {
                        // The creator mode is set first, because LabelSettings,
                        // SelectButton_Pressed, GoToLengthFront, GoToBucketWidht and
                        // NextButton_Pressed all switch on it. This constructor selects the
                        // default path, which opens BucketSettingsForm after saving.
                        ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
                        // Fixes the client size, DPI scaling and scrolling before any control is
                        // created, so the layout done in AddControlsAndCreateObjects works against
                        // the final form size.
                        InitializeComponent();

                        // mainMenuForm is the base-class field used for settings, text strings,
                        // graphics and buttons. It must be set before AddControlsAndCreateObjects,
                        // or every access there would fail on a null reference.
                        this.mainMenuForm = mainMenuFormIncoming;
                        // The row to preselect is read from the counter on mainMenuForm.
                        // SelectButton_Pressed writes the chosen row into that counter before
                        // leaving, and NextButton_Pressed resets it to 0. So a summary built after
                        // the operator chose row 3 selects row 3 again, and one built after a save
                        // starts at row 0.
                        iBucketDetailsListBoxSelectedIndex = this.mainMenuForm.iSelectedIndexThatCountsBucket;
                        // The store supplies every value the list shows and every value the save
                        // writes. It is handed on to each step form opened from this page.
                        newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

                        // Called last, because it needs mainMenuForm and the store that were just
                        // assigned.
                        AddControlsAndCreateObjects();
                }

                /// <summary>
                /// Constructor to be called when calling this class from the Diggingwarningsform class. Sets enumeration ClassCreatedBy the way it is done below.
                /// </summary>
                /// <param name="mainMenuFormIncoming">Refers to mainMenuForm from Mainmenu class</param>
                internal NewBucketWizard_Summary(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, int iBucketDetailsListBoxSelectedIndexIncoming, MainMenuForm mainMenuFormIncoming)
                {
                        // Second creator mode, for a wizard entered from the digging warnings
                        // form. In this mode several step forms receive a return window name,
                        // bucket calibration needs only the bucket and arm sensors, and saving
                        // reopens DiggingWarningsForm.
                        ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm;
                        // Same order as the first constructor: mode first, then the designer
                        // layout, then the references.
                        InitializeComponent();

                        // Needed before AddControlsAndCreateObjects for the same reason as in the
                        // first constructor.
                        this.mainMenuForm = mainMenuFormIncoming;
                        // Reads the same shared counter as the first constructor, so row
                        // preselection works the same way in both modes.
                        iBucketDetailsListBoxSelectedIndex = this.mainMenuForm.iSelectedIndexThatCountsBucket;
                        // Same store handling as in the first constructor.
                        newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
                        // Only this constructor sets the window name. In the default mode it stays
                        // null, and none of the default-mode branches read it.
                        sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

                        // Called after the window name is stored. The handlers wired up inside the
                        // setup read the window name when a button is pressed in this mode.
                        AddControlsAndCreateObjects();
                }

                #endregion

                #region D_AddControlsAndCreateObjectsform
                /// <summary>Add controls AND Create objects that were declared above</summary>

                internal override void AddControlsAndCreateObjects()
                {
                        // Wraps the whole setup so that an OutOfMemoryException while creating
                        // controls or drawing leads to a garbage collection and a fresh run of
                        // this method. The catch handles only that exception type; any other
                        // exception leaves the method.
                        try
                        {
                                //Sets the standard values unless if lines are placed here that overwrites them below
                                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                                // Creates and wires the save, edit and details buttons. It runs
                                // after the standard window settings, so values the button setup
                                // assigns take precedence over them.
                                ButtonSettings();

                                // Variable to check if included
                                string[] sAllSensorsInExcavatorList = mainMenuForm.ex.GetAllSensorNamesSystem();
                                // Checks every sensor name the machine reports against the bucket,
                                // boom and arm sensor names. The flags start false and are only
                                // ever set to true, so a name listed twice changes nothing. An
                                // empty list leaves all three false, and then every bucket-sensor
                                // calibration row opens BucketSensorMustBeAddedForm. Only
                                // SelectButton_Pressed reads these flags.
                                for (int iLoop = 0; iLoop < sAllSensorsInExcavatorList.Length; iLoop++)
                                {
                                        // Test if sensor is included
                                        if (sAllSensorsInExcavatorList[iLoop] == mainMenuForm.ex.BucketSensorString)
                                        {
                                                // Uses exact string equality with the name the
                                                // machine settings hold for the bucket sensor role.
                                                bBucketSensorIncluded = true;
                                        }
                                        // Test if sensor is included
                                        if (sAllSensorsInExcavatorList[iLoop] == mainMenuForm.ex.BoomSensorString)
                                        {
                                                // Only the default creator mode requires the boom
                                                // flag. The digging-warnings mode checks only the
                                                // bucket and arm flags.
                                                bBoomSensorIncluded = true;
                                        }
                                        // Test if sensor is included
                                        if (sAllSensorsInExcavatorList[iLoop] == mainMenuForm.ex.ArmSensorString)
                                        {
                                                // The arm requirement is met by either the arm
                                                // sensor or the arm laser sensor. Both set this same
                                                // flag, so an arm laser alone is enough.
                                                bArmSensorIncluded = true;
                                        }
                                        // Test if sensor is included
                                        if (sAllSensorsInExcavatorList[iLoop] == mainMenuForm.ex.ArmLaserSensorString)
                                        {
                                                // Second way to set the arm flag, for machines with
                                                // the arm laser sensor.
                                                bArmSensorIncluded = true;
                                        }
                                }

                                // Draws the current machine mode text onto the form graphics; see
                                // LabelSettings.
                                LabelSettings();

                                // Creates BucketDetailsListBox and fills all its rows. It must run
                                // before the next line, which would otherwise use a null list.
                                ListBoxSettings();
                                // Preselects the remembered row taken from
                                // mainMenuForm.iSelectedIndexThatCountsBucket in the constructor.
                                // That value is 0 after a save and the last chosen row otherwise.
                                BucketDetailsListBox.SelectedIndex = iBucketDetailsListBoxSelectedIndex;

                        }
                        catch (OutOfMemoryException e)
                        {
                                // Reports the failure first. Each message box blocks until it is
                                // dismissed, and the if statements take no action on the OK
                                // result.
                                if (System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().") == DialogResult.OK)
                                {
                                }
                                // GetTotalMemory(false) reads the current estimate without forcing
                                // a collection, so the number shown is the heap size before the
                                // cleanup below.
                                if (System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString()) == DialogResult.OK)
                                {
                                }
                                // Disposes the base form's picture box before collecting, so the
                                // resources it holds can be reclaimed.
                                PictureBox_ZalriViaForm.Dispose();
                                // Collects first, then waits for finalizers, so objects released
                                // only through finalization are cleaned up before the retry
                                // allocates again.
                                System.GC.Collect();
                                // Blocks until the finalizer queue has run, so the retry below
                                // starts only after finalization has finished.
                                System.GC.WaitForPendingFinalizers();
                                e.ToString();
                                // Runs the whole setup again from the start. Buttons and the list
                                // are created anew and their handlers are attached again. Sensor
                                // flags that are already true stay true.
                                AddControlsAndCreateObjects();
                        }
                }
                #endregion

                 #region D_DisposeAndClose
                /// <summary>Closes and disposes the class</summary>
                internal override void DisposeAndClose()
                {

                        // Dispose all controls made in this class, and only in this class. 


                        if (DetailsButton != null)
                        {
                                // Each control is null-checked, so this method works however far
                                // the setup got.
                                DetailsButton.Dispose();
                        }
                        // PictureBox_ZalriViaForm belongs to the base form but is disposed here as
                        // well.
                        if (this.PictureBox_ZalriViaForm != null)
                        {
                                // Disposes the base picture box before the buttons and the list.
                                PictureBox_ZalriViaForm.Dispose();
                        }
                        // Edit button from ButtonSettings.
                        if (SelectButton != null)
                        {
                                SelectButton.Dispose();
                        }
                        // Save button from ButtonSettings.
                        if (NextButton != null)
                        {
                                NextButton.Dispose();
                        }
                        // The list is disposed with the buttons. Anything that needs
                        // BucketDetailsListBox.SelectedIndex must read it before this method runs,
                        // as SelectButton_Pressed does.
                        if (this.BucketDetailsListBox != null)
                        {
                                this.BucketDetailsListBox.Dispose();
                        }
                        //Remove event handler
                        if (NextButton != null)
                        {
                                // Removal with a new delegate matches by target and method, so
                                // this detaches the handler that ButtonSettings attached. The
                                // dispose calls above do not clear the fields, so the null checks
                                // still pass here.
                                NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
                        }
                        //Remove event handler
                        if (SelectButton != null)
                        {
                                // Detaches SelectButton_Pressed in the same way.
                                SelectButton.Pressed -= new System.EventHandler(this.SelectButton_Pressed);
                        }
                        //Remove event handler
                        if (DetailsButton != null)
                        {
                                // Detaches DetailsButton_Pressed in the same way.
                                DetailsButton.Pressed -= new System.EventHandler(DetailsButton_Pressed);
                        }

                        // The same controls are disposed again, in a different order, after the
                        // handlers are removed. The fields still hold their references, so these
                        // checks pass again.
                        if (this.PictureBox_ZalriViaForm != null)
                        {
                                PictureBox_ZalriViaForm.Dispose();
                        }
                        if (SelectButton != null)
                        {
                                SelectButton.Dispose();
                        }
                        if (NextButton != null)
                        {
                                NextButton.Dispose();
                        }
                        if (this.BucketDetailsListBox != null)
                        {
                                this.BucketDetailsListBox.Dispose();
                        }
                        if (DetailsButton != null)
                        {
                                DetailsButton.Dispose();
                        }
                        // Final close and dispose of the form itself, done through
                        // UseFulDisposeMethods. Most navigation paths in this class end here.
                        // Paths that only open a message form, such as
                        // BucketSensorMustBeAddedForm, do not call this method and leave the
                        // summary open.
                        UseFulDisposeMethods.CloseAndDispose(this);
                }
                #endregion

                #region D_LabelSettings
                /// <summary>Label Settings</summary>
                private void LabelSettings()
                {
                        // Both creator modes draw the same text at the same place: the current
                        // machine mode in the regular 10f font scaled to the screen, using the
                        // tracking-label colour. A mode not listed draws nothing.
                        switch (ClassCreatedBy)
                        {
                                // Default mode.
                                case enumClassCreatedBy.Constructor1_Default:
                                        // The position is the form Location plus the side and top
                                        // distances from graphicParameters, cast to float for
                                        // DrawString. A new SolidBrush is created for this call.
                                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                 new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                                        break;
                                // Digging-warnings mode.
                                case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                                // Same call as the default case.
                                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                 new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                                        break;
                                // No text is drawn for any other mode.
                                default:
                                        break;
                        }
                }
                #endregion

                #region D_ListBoxSettings
                /// <summary>ListBox Settings</summary>
                private void ListBoxSettings()
                {
                        #region Creation (Left side
                        // The list title depends only on whether the machine is a dredger.
                        // Dredgers get the navigation "new" text plus the cutter head text; every
                        // other machine gets the new-bucket text. The second title argument is an
                        // empty string in both cases.
                        if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                        {
                                // The dredger title joins two text strings with a single space.
                                BucketDetailsListBox = new ZalriVia.GraphicClasses.TwoColumnListBox(this, mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Bucket_CutterHead, "", mainMenuForm);
                        }
                        else
                        {
                                // Title used for every non-dredger machine, harvesters included.
                                BucketDetailsListBox = new ZalriVia.GraphicClasses.TwoColumnListBox(this, mainMenuForm.allTextStrings.Bucket_NewBucket, "", mainMenuForm);
                        }
                        #endregion


                        #region Display options
                        #region If wheel loader or Doser
                        // Wheel loaders, dozers, dredgers and drain plows share this layout, which
                        // has no web-length row. With a tilt sensor and a tilt bucket the rows
                        // are: 0 name, 1 type, 2 front length, 3 width, 4 calibrated, 5
                        // tilt-to-bolt, 6 tilt-to-tip, 7 axis calibrated. SelectButton_Pressed
                        // relies on these positions, so adding, removing or reordering a row here
                        // also means changing its switch cases.
                        if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                        {
                                // Each row is built as a label added with AddItem followed by its
                                // value added with AddItemSecondColum.
                                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                                // Shows the name as stored, without formatting.
                                BucketDetailsListBox.AddItemSecondColum(newBucketWizard_TemporaryStore.BucketName);
                                // The type row appears only when the machine has a tilt sensor.
                                // Without it, every later row moves up by one: 0 name, 1 front, 2
                                // width, 3 calibrated. That is why SelectButton_Pressed has
                                // separate switches for the two cases.
                                if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                {
                                        // Type row at index 1.
                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_TypeOfBucket);

                                        // Maps the stored type to its display text: regular, tilt
                                        // or drill.
                                        switch (newBucketWizard_TemporaryStore.BucketType)
                                        {
                                                case TypeOfBucketEnum.Regular:
                                                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeRegular);
                                                        break;
                                                case TypeOfBucketEnum.tilt:
                                                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeTilt);
                                                        break;
                                                case TypeOfBucketEnum.drill:
                                                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeDrill);
                                                        break;
                                                default:
                                                        break;
                                        }
                                }

                                //Dredger label lines from these allTextStrings
                                if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                                {
                                        // Dredgers label this row with the digging length text and
                                        // other machines with the front length text. Both show the
                                        // same LengthFront value, so the row index is the same in
                                        // both cases.
                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Digging_Length); 
                                }
                                else
                                {
                                        // Row index 2 with a tilt sensor, 1 without.
                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
                                }

                                // LengthFront is formatted to three decimals and the length unit
                                // text is appended afterwards. The web row in the other branch
                                // passes the unit to ReturnStringWithThreeDecimals as a second
                                // argument instead.
                                BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthFront) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                // Drill buckets get no width row. For a drill with a tilt sensor
                                // the rows become 0 name, 1 type, 2 front, 3 calibrated, 4
                                // straight-down calibrated. SelectButton_Pressed raises selections
                                // from 3 upward by one, so they reuse the case numbers of the
                                // regular layout.
                                if (newBucketWizard_TemporaryStore.BucketType != TypeOfBucketEnum.drill)
                                {
                                        // Dredgers label the width row with the digging width
                                        // text.
                                        if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                                        {
                                                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Digging_Width);
                                        }
                                        else
                                        {
                                                // Width label for wheel loaders, dozers and drain
                                                // plows.
                                                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWidth);
                                        }
                                        // Same three-decimal formatting plus unit text as the
                                        // front length.
                                        BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.BucketWidth) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                }

                                // The calibrated row is the one from which SelectButton_Pressed
                                // starts bucket sensor calibration. Its index is 4 with a tilt
                                // sensor and a non-drill bucket, 3 without a tilt sensor.
                                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
                                // Shows yes or no from BucketCalibration_Successful.
                                if (newBucketWizard_TemporaryStore.BucketCalibration_Successful)
                                {
                                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                                }
                                else
                                {
                                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                                }


                                // Tilt buckets add three rows after the calibrated row, at indexes
                                // 5, 6 and 7 when a tilt sensor is present: the two tilt lengths
                                // and whether the tilt rotation axis was calibrated.
                                if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                                {
                                        // Distance from the tilt to the bucket bolt, formatted
                                        // like the other lengths.
                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength);
                                        BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                        // Distance from the tilt to the bucket tip.
                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength);
                                        BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                        // The yes/no value for the axis row comes from
                                        // TiltAxisCalibration_Successful.
                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_TiltRotationAxisDirectionCalibrated);


                                        // NextButton_Pressed writes this same flag through
                                        // WriteTiltAxisCalibrated.
                                        if (newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful)
                                        {
                                                BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                                        }
                                        else
                                        {
                                                BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                                        }
                                }
                                else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                                {
                                        // Drill buckets add one straight-down row instead. Its
                                        // yes/no value is read from
                                        // TiltAxisCalibration_Successful, the same flag the
                                        // tilt-axis row uses. With a tilt sensor this row sits at
                                        // index 4.
                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_DrillStraightDownCalibrated);
                                        // NextButton_Pressed saves this flag for drills through
                                        // WriteTiltAxisCalibrated as well.
                                        if (newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful)
                                        {
                                                BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                                        }
                                        else
                                        {
                                                BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                                        }
                                }
                        }
                        #endregion
                        #region else if Harvester
                        else if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
                        {
                                // Harvesters get exactly two rows, 0 name and 1 front length,
                                // whatever the tilt sensor or bucket type. SelectButton_Pressed
                                // handles only those two indexes for harvesters.
                                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                                BucketDetailsListBox.AddItemSecondColum(newBucketWizard_TemporaryStore.BucketName);
                                
                                // Harvesters always use the front length label, including the
                                // dredger-free title.
                                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
                                // Same three-decimal formatting with the unit appended.
                                BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthFront) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                        }
                        #endregion
                        #region Else
                        else
                        {
                                // All remaining machine types get a web-length row after name and
                                // type. With a tilt sensor and a tilt bucket the rows are: 0 name,
                                // 1 type, 2 web, 3 front, 4 width, 5 calibrated, 6 tilt-to-bolt, 7
                                // tilt-to-tip, 8 axis calibrated. From the web row on, each row is
                                // one index higher than in the wheel loader branch.
                                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                                BucketDetailsListBox.AddItemSecondColum(newBucketWizard_TemporaryStore.BucketName);
                                // Same tilt-sensor rule as in the first branch: without a tilt
                                // sensor there is no type row, and every later row moves up by
                                // one.
                                if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                {
                                        // Type row at index 1.
                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_TypeOfBucket);

                                        // Same type-to-text mapping as in the wheel loader branch.
                                        switch (newBucketWizard_TemporaryStore.BucketType)
                                        {
                                                case TypeOfBucketEnum.Regular:
                                                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeRegular);
                                                        break;
                                                case TypeOfBucketEnum.tilt:
                                                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeTilt);
                                                        break;
                                                case TypeOfBucketEnum.drill:
                                                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeDrill);
                                                        break;
                                                default:
                                                        break;
                                        }

                                }

                                // Web row at index 2 with a tilt sensor, 1 without. Only this
                                // branch shows it.
                                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWeb);
                                // The web length uses the overload that takes the unit text as an
                                // argument, unlike the other length rows, which append the unit
                                // afterwards.
                                BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthWeb, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                                // Front row at index 3 with a tilt sensor, 2 without.
                                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
                                BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthFront) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                // Drill buckets again get no width row. Here that gives the drill
                                // layout 0 name, 1 type, 2 web, 3 front, 4 calibrated, 5
                                // straight-down calibrated. SelectButton_Pressed has a separate
                                // switch for this layout instead of an index shift.
                                if (newBucketWizard_TemporaryStore.BucketType != TypeOfBucketEnum.drill)
                                {
                                        // Width row at index 4 with a tilt sensor, 3 without.
                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWidth);
                                        BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.BucketWidth) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                }
                                // Calibrated row at index 5 with a tilt sensor and a non-drill
                                // bucket, at 4 for a drill, and at 4 without a tilt sensor.
                                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
                                if (newBucketWizard_TemporaryStore.BucketCalibration_Successful)
                                {
                                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                                }
                                else
                                {
                                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                                }

                                // Tilt rows at indexes 6, 7 and 8 when a tilt sensor is present.
                                if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                                {
                                        // Tilt-to-bolt length, formatted like the other lengths.
                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength);
                                        BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength);
                                        BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                        // Axis row. As in the other branch, its value comes from
                                        // TiltAxisCalibration_Successful.
                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_TiltRotationAxisDirectionCalibrated);


                                        if (newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful)
                                        {
                                                BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                                        }
                                        else
                                        {
                                                BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                                        }
                                }
                                else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                                {
                                        // Drill straight-down row at index 5. It reads the same
                                        // TiltAxisCalibration_Successful flag as the tilt-axis
                                        // row.
                                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_DrillStraightDownCalibrated);
                                        if (newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful)
                                        {
                                                BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                                        }
                                        else
                                        {
                                                BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                                        }
                                }

                        }
                        #endregion
                        #endregion
                }
                #endregion

                #region D_ButtonSettings
                /// <summary>Button Settings</summary>
                private void ButtonSettings()
                {
                        #region Save Button	
                        // Regular save type. GetSaveButton receives mainMenuForm and this form.
                        NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this,  ButtonSettingsMethods.SaveButtonTypes.Regular);
                        // Attaches the save handler. DisposeAndClose detaches it again.
                        NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
                        #endregion

                        #region Select Button
                        // Edit button from the shared button methods.
                        SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
                        // The edit button can be hidden by a graphic parameter. Its handler stays
                        // attached either way.
                        SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
                        // Attaches the row-navigation handler.
                        SelectButton.Pressed += new EventHandler(this.SelectButton_Pressed);
                        #endregion
                        #region Details Button
                        // Regular details button.
                        DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                        #region Assign event handlers
                        // The handler is attached even though the button is hidden just below.
                        DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
                        #endregion
                        #region Visible false
                        // Starts hidden, and nothing in this class shows it, so
                        // DetailsButton_Pressed runs only if the button is made visible from
                        // elsewhere.
                        DetailsButton.Visible = false;
                        #endregion
                        #endregion
                }
                #endregion

                #region NextButton_Pressed
                /// <summary>Code to be carried out when nextbutton has been pressed</summary>
                private void NextButton_Pressed(object sender, EventArgs e)
                {
                        // Flags the system as changed for backup before any bucket data is
                        // written.
                        mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);

                        // Resets the shared row counter, so the next summary built for another
                        // bucket starts at the first row and not at the row last edited here.
                        mainMenuForm.iSelectedIndexThatCountsBucket = 0;

                        // Drill buckets never show a width row.
                        if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                        {
                                // Forces the stored width to the string "2" before CreateNewBucket
                                // receives it. This changes the shared store itself, not a local
                                // copy.
                                this.newBucketWizard_TemporaryStore.BucketWidth = "2";
                        }

                        // Save values to file, when they are all gathered in this class

                        mainMenuForm.ex.CreateNewBucket(this.newBucketWizard_TemporaryStore.BucketName, this.newBucketWizard_TemporaryStore.LengthWeb, this.newBucketWizard_TemporaryStore.LengthFront, newBucketWizard_TemporaryStore.BucketWidth,
                         newBucketWizard_TemporaryStore.BucketCalibration_Successful, newBucketWizard_TemporaryStore.BucketCalibration_BucketAngle, newBucketWizard_TemporaryStore.BucketCalibration_ArmAngle);

                        //Set tilt sensor direction always as rolling to the right side when calibrating in this manner (because it is confusing to choose this after calibration is completed without showing any lines in 2D and 3D)
                        mainMenuForm.ex.WriteTiltSensorDirectionSet(this.newBucketWizard_TemporaryStore.BucketName, false);

                        // Written after CreateNewBucket, with the bucket name as the key, like
                        // every per-bucket write below. The name must therefore be final when save
                        // is pressed.
                        mainMenuForm.ex.WriteTypeOfBucket(this.newBucketWizard_TemporaryStore.BucketName, this.newBucketWizard_TemporaryStore.BucketType);

                        // Each of the three types starts with ResetAllBucketValuesWhenAddingNew.
                        // The tilt and drill branches then overwrite the two tilt lengths and the
                        // axis flag, so the reset must stay first or it would erase the values
                        // written after it.
                        if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                        {
                               // Writes the cleared tilt state that the next four lines partly
                               // replace.
                               ResetAllBucketValuesWhenAddingNew();

                                // The tilt lengths in the store go through
                                // ZalriVia_ConvertClass.ToSingle before they are written.
                                mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(this.newBucketWizard_TemporaryStore.BucketName, ZalriVia_ConvertClass.ToSingle(this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt));
                                mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(this.newBucketWizard_TemporaryStore.BucketName, ZalriVia_ConvertClass.ToSingle(this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip));
                                // The sensor angles are copied from the store as they are. They
                                // are written for tilt and drill buckets but not for regular ones.
                                mainMenuForm.ex.WriteBucketSensorAngleBucketTilt(this.newBucketWizard_TemporaryStore.BucketName, this.newBucketWizard_TemporaryStore.BucketSensorAngleBucketTilt);
                                // Arm sensor angle for the tilt bucket, written per bucket like
                                // the other values.
                                mainMenuForm.ex.WriteArmSensorAngleBucketTilt(this.newBucketWizard_TemporaryStore.BucketName, this.newBucketWizard_TemporaryStore.ArmSensorAngleBucketTilt);


                                // Stores whether the axis calibration succeeded, replacing the
                                // false written by the reset.
                                mainMenuForm.ex.WriteTiltAxisCalibrated(this.newBucketWizard_TemporaryStore.BucketName, this.newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful);
                        }
                        else if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                        {
                                // Same reset as for tilt buckets, followed by drill-specific
                                // values.
                                ResetAllBucketValuesWhenAddingNew();

                                // A drill has no tilt-length rows, so both lengths are written
                                // from the fixed string "2" through the same conversion as the
                                // tilt values.
                                mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(this.newBucketWizard_TemporaryStore.BucketName, ZalriVia_ConvertClass.ToSingle("2"));
                                mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(this.newBucketWizard_TemporaryStore.BucketName, ZalriVia_ConvertClass.ToSingle("2"));
                                // Drills also store the bucket and arm sensor angles from the
                                // store.
                                mainMenuForm.ex.WriteBucketSensorAngleBucketTilt(this.newBucketWizard_TemporaryStore.BucketName, this.newBucketWizard_TemporaryStore.BucketSensorAngleBucketTilt);
                                mainMenuForm.ex.WriteArmSensorAngleBucketTilt(this.newBucketWizard_TemporaryStore.BucketName, this.newBucketWizard_TemporaryStore.ArmSensorAngleBucketTilt);
                                // For drills this flag carries the straight-down calibration
                                // result shown in the list.
                                mainMenuForm.ex.WriteTiltAxisCalibrated(this.newBucketWizard_TemporaryStore.BucketName, this.newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful);
                        }
                        else if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.Regular)
                        {
                                // Regular buckets keep the values from the reset: tilt-sensor
                                // placement NotSet, tilt sensor not calibrated, both tilt lengths
                                // -10000 and axis not calibrated.
                                ResetAllBucketValuesWhenAddingNew();
                        }


                        // The new bucket becomes the current one only after all its values have
                        // been written.
                        mainMenuForm.ex.StoreCurrentBucket(this.newBucketWizard_TemporaryStore.BucketName);
                        // For dozers with the antenna on the roof, the bucket is also marked
                        // calibrated, whatever the calibrated row showed.
                        if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                        {
                                // Keyed by the same bucket name as the other writes.
                                mainMenuForm.ex.WriteBoolBucketCalibrated(this.newBucketWizard_TemporaryStore.BucketName, true);
                        }
                        // Stop calibration of another sensor
                        this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();

                        //Go to another window
                        switch (ClassCreatedBy)
                        {
                                // After saving, the default mode opens a new BucketSettingsForm.
                                case enumClassCreatedBy.Constructor1_Default:
                                        // The settings form receives only mainMenuForm.
                                        BucketSettingsForm bucketSettingsForm = new BucketSettingsForm(mainMenuForm);
                                        bucketSettingsForm.Visible = true;
                                        bucketSettingsForm.Activate();
                                        break;
                                // Digging-warnings mode returns to the warnings form.
                                case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                                        // The warnings form is built with a settings check that
                                        // runs only now, after all the writes above, and with the
                                        // window name kept since construction.
                                        ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                                        // Any exception while showing or activating the warnings
                                        // form is caught and ignored, so DisposeAndClose below
                                        // still runs.
                                        try
                                        {
                                                diggingWarningsForm.Visible = true;
                                                diggingWarningsForm.Activate();
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                // An unknown mode opens nothing, but this form is still closed
                                // below.
                                default:
                                        break;
                        }
                        // Close this view (always do this)
                        DisposeAndClose();
                }

                /// <summary>
                /// Writes a cleared tilt state for the bucket named in the store: tilt-sensor
                /// placement NotSet, tilt sensor not calibrated, both tilt lengths -10000 and tilt
                /// axis not calibrated. NextButton_Pressed calls it for regular, tilt and drill
                /// buckets before any type-specific write.
                /// </summary>
                private void ResetAllBucketValuesWhenAddingNew()
                {
                        // Uses the store's bucket name as the key, like every save call.
                        mainMenuForm.ex.WritePlacementTiltSensor(this.newBucketWizard_TemporaryStore.BucketName, PlacementTiltSensor.NotSet);
                        // Tilt sensor marked as not calibrated for this bucket.
                        mainMenuForm.ex.WriteTiltSensorCalibrated(this.newBucketWizard_TemporaryStore.BucketName, false);

                        // The tilt and drill save branches replace these two lengths right after
                        // this method returns; regular buckets keep them.
                        mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(this.newBucketWizard_TemporaryStore.BucketName, -10000);
                        mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(this.newBucketWizard_TemporaryStore.BucketName, -10000);
                        // Replaced by the stored calibration result for tilt and drill buckets.
                        mainMenuForm.ex.WriteTiltAxisCalibrated(this.newBucketWizard_TemporaryStore.BucketName, false);
                }
                
                #endregion

                #region SelectButton_Pressed
                /// <summary>Code to be carried out when selectbutton has been pressed</summary>
                private void SelectButton_Pressed(object sender, EventArgs e)
                {

                        // Stores the row before any navigation, so the next summary built through
                        // either constructor preselects it. The handler then chooses a row layout
                        // by machine group, creator mode, tilt sensor and bucket type, in that
                        // order of nesting. Each switch's case numbers must match the rows that
                        // ListBoxSettings builds for that combination.
                        this.mainMenuForm.iSelectedIndexThatCountsBucket = this.BucketDetailsListBox.SelectedIndex;

                        // Same machine grouping as in ListBoxSettings: wheel loaders, dozers,
                        // dredgers and drain plows share the layout without a web row.
                        if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                        {
                                // Splits by creator mode first, because the two modes call
                                // different step-form constructors.
                                switch (ClassCreatedBy)
                                {
                                        // Default mode: step forms get their plain constructors
                                        // and a false flag, and bucket calibration needs the
                                        // bucket, arm and boom flags.
                                        case enumClassCreatedBy.Constructor1_Default:

                                                // With a tilt sensor the type row exists at index 1,
                                                // so front length is at 2 and width at 3.
                                                if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                                {
                                                        // Tilt buckets have three extra rows after the
                                                        // calibrated row.
                                                        if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                                                        {
                                                                // Tilt layout of this group: 0 name, 1 type, 2
                                                                // front, 3 width, 4 calibrated, 5 tilt-to-bolt, 6
                                                                // tilt-to-tip, 7 axis calibrated. Any other index
                                                                // does nothing and leaves this form open.
                                                                switch (this.BucketDetailsListBox.SelectedIndex)
                                                                {
                                                                        // Name row.
                                                                        case 0:
                                                                                // The name step receives the store, so the values
                                                                                // already entered go with it.
                                                                                NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                                                                newBucketWizard_Step1_Form_0.Visible = true;
                                                                                newBucketWizard_Step1_Form_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Type row.
                                                                        case 1:
                                                                                // The type step gets the store and false, like the
                                                                                // other default-mode steps here.
                                                                                TypeOfBucketForm typeOfBucketForm = new TypeOfBucketForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                                                                typeOfBucketForm.Visible = true;
                                                                                typeOfBucketForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Front row at index 2 in this layout.
                                                                        case 2://length front
                                                                                // GoToLengthFront chooses the constructor for the
                                                                                // creator mode. This form is closed right after,
                                                                                // whatever was opened.
                                                                                GoToLengthFront();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Width row at index 3.
                                                                        case 3:
                                                                                // Set the correct size
                                                                                GoToBucketWidht();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Calibrated row at index 4.
                                                                        case 4://Bucket sensor calibration
                                                                                // Default-mode calibration needs all three sensor
                                                                                // flags from setup. If any is missing,
                                                                                // BucketSensorMustBeAddedForm opens; it receives
                                                                                // this form, and DisposeAndClose is not called, so
                                                                                // the summary stays open.
                                                                                if (bBucketSensorIncluded && bArmSensorIncluded && bBoomSensorIncluded)
                                                                                {
                                                                                        // Direct-on-bucket calibration is used only when the
                                                                                        // static MainMenuForm option allows it and the
                                                                                        // bucket sensor placement read for the current
                                                                                        // machine equals the direct-on-bucket value.
                                                                                        // Otherwise the normal bucket calibration runs.
                                                                                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                                                                        {
                                                                                                // The sensor form gets the direct-on-bucket mode,
                                                                                                // the store, two false flags and the row index.
                                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                               newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                               newSensorWizard_Step4_Form_case_1.Activate();
                                                                                               // Close this view (always do this)
                                                                                               DisposeAndClose();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                                // Normal bucket calibration, with the same arguments
                                                                                                // apart from the sensor mode.
                                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                               newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                               newSensorWizard_Step4_Form_case_1.Activate();
                                                                                               // Close this view (always do this)
                                                                                               DisposeAndClose();
                                                                                        }
                                                                                }
                                                                                else
                                                                                {
                                                                                        // Shown when a required sensor flag is false. The
                                                                                        // summary stays open underneath.
                                                                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                        bucketSensorMustBeAddedForm.Visible = true;
                                                                                        bucketSensorMustBeAddedForm.Activate();
                                                                                }
                                                                                break;
                                                                        // First tilt-length row.
                                                                        case 5://length BucketTiltToBucketBolt
                                                                                // Tilt-to-bolt step with the store and false.
                                                                                LengthBucketTiltToBucketBoltForm lengthBucketTiltToBucketBoltForm = new LengthBucketTiltToBucketBoltForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                                                                lengthBucketTiltToBucketBoltForm.Visible = true;
                                                                                lengthBucketTiltToBucketBoltForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 6://length BucketTiltToBucketTip
                                                                                LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTipForm = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                                                                lengthBucketTiltToBucketTipForm.Visible = true;
                                                                                lengthBucketTiltToBucketTipForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Axis row at index 7.
                                                                        case 7://tilt bucket calibration axis
                                                                                // Opens the shared sensor calibration form in its
                                                                                // tilt-rotation-axis mode, with the store and the
                                                                                // row index.
                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_2 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                newSensorWizard_Step4_Form_case_2.Visible = true;
                                                                                newSensorWizard_Step4_Form_case_2.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        default:
                                                                                break;
                                                                }
                                                        }
                                                        else
                                                        {
                                                                // Regular buckets with a tilt sensor use this layout,
                                                                // where index 3 opens the width step and index 4
                                                                // opens calibration. A drill has no width row, so
                                                                // its rows from 3 on are shifted by one.
                                                                switch (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill && this.BucketDetailsListBox.SelectedIndex >= 3 ? this.BucketDetailsListBox.SelectedIndex + 1 : this.BucketDetailsListBox.SelectedIndex)
                                                                {
                                                                        // Index 0 is the name row for every bucket type.
                                                                        case 0:
                                                                                NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                                                                newBucketWizard_Step1_Form_0.Visible = true;
                                                                                newBucketWizard_Step1_Form_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                              // The type row at index 1 is not shifted, so both
                                                                              // regular and drill buckets reach the type step
                                                                              // here.
                                                                              case 1:
                                                                                TypeOfBucketForm typeOfBucketForm = new TypeOfBucketForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                                                                typeOfBucketForm.Visible = true;
                                                                                typeOfBucketForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Index 2 is not shifted either.
                                                                        case 2://length front
                                                                                GoToLengthFront();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Only a regular bucket reaches this case, since a
                                                                        // drill's 3 becomes 4.
                                                                        case 3:
                                                                                // Set the correct size
                                                                                GoToBucketWidht();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Regular index 4, or drill index 3 after the shift.
                                                                        case 4://Bucket sensor calibration
                                                                                // Same three-flag requirement and placement choice
                                                                                // as in the tilt layout.
                                                                                if (bBucketSensorIncluded && bArmSensorIncluded && bBoomSensorIncluded)
                                                                                {
                                                                                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                                                                        {
                                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                               newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                               newSensorWizard_Step4_Form_case_1.Activate();
                                                                                               // Close this view (always do this)
                                                                                               DisposeAndClose();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                               newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                               newSensorWizard_Step4_Form_case_1.Activate();
                                                                                               // Close this view (always do this)
                                                                                               DisposeAndClose();
                                                                                        }
                                                                                }
                                                                                else
                                                                                {
                                                                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                        bucketSensorMustBeAddedForm.Visible = true;
                                                                                        bucketSensorMustBeAddedForm.Activate();
                                                                                }
                                                                                break;
                                                                        // Reached only by a drill selecting row 4.
                                                                        case 5://drill straight-down calibration
                                                                                // Drill straight-down calibration uses the
                                                                                // tilt-rotation-axis mode of the sensor form. The
                                                                                // index passed on is the list's own index, not the
                                                                                // shifted one.
                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_drill = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                newSensorWizard_Step4_Form_drill.Visible = true;
                                                                                newSensorWizard_Step4_Form_drill.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        default:
                                                                                break;
                                                                }
                                                        }
                                                }
                                                else
                                                {
                                                        // Without a tilt sensor the type row is missing, so
                                                        // the indexes move up by one: 0 name, 1 front, 2
                                                        // width, 3 calibrated.
                                                        switch (this.BucketDetailsListBox.SelectedIndex)
                                                        {
                                                                // Name row.
                                                                case 0:
                                                                        NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                                                        newBucketWizard_Step1_Form_0.Visible = true;
                                                                        newBucketWizard_Step1_Form_0.Activate();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                // Front row at index 1 here.
                                                                case 1://length front
                                                                        GoToLengthFront();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                // Width row at index 2 here.
                                                                case 2:
                                                                        // Set the correct size
                                                                        GoToBucketWidht();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                // Calibrated row at index 3 here.
                                                                case 3:
                                                                        //Bucket sensor calibration
                                                                        if (bBucketSensorIncluded && bArmSensorIncluded && bBoomSensorIncluded)
                                                                        {
                                                                                // Same placement check as in the tilt-sensor
                                                                                // layouts.
                                                                                if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                                                                {
                                                                                        ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                        newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                        newSensorWizard_Step4_Form_case_1.Activate();
                                                                                        // Close this view (always do this)
                                                                                        DisposeAndClose();
                                                                                }
                                                                                else
                                                                                {
                                                                                        ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                        newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                        newSensorWizard_Step4_Form_case_1.Activate();
                                                                                        // Close this view (always do this)
                                                                                        DisposeAndClose();
                                                                                }
                                                                        }
                                                                        else
                                                                        {
                                                                                // Shown when a required sensor flag is false; this
                                                                                // form stays open.
                                                                                BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                bucketSensorMustBeAddedForm.Visible = true;
                                                                                bucketSensorMustBeAddedForm.Activate();
                                                                        }
                                                                        break;
                                                                default:
                                                                        break;
                                                        }
                                                }
                                                break;
                                        // Digging-warnings mode: bucket calibration needs only the
                                        // bucket and arm flags and always uses the normal bucket
                                        // calibration. The stored window name is passed to the
                                        // name, width, tilt-length and calibration steps.
                                        case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                                                // Same tilt-sensor split as in the default mode,
                                                // with the same row positions.
                                                if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                                {
                                                        // Tilt layout 0 to 7, as in the default mode.
                                                        if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                                                        {
                                                                // Indexes match the tilt layout listed for the
                                                                // default mode in this group.
                                                                switch (this.BucketDetailsListBox.SelectedIndex)
                                                                {
                                                                        case 0:
                                                                                // The name step gets the store and the stored window
                                                                                // name.
                                                                                NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                                                                newBucketWizard_Step1_Form_0.Visible = true;
                                                                                newBucketWizard_Step1_Form_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 1:
                                                                                // In this mode the type step is built from the
                                                                                // store, an empty string and mainMenuForm.
                                                                                TypeOfBucketForm typeOfBucketForm = new TypeOfBucketForm(newBucketWizard_TemporaryStore, "", mainMenuForm);
                                                                                typeOfBucketForm.Visible = true;
                                                                                typeOfBucketForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 2://length front
                                                                                // GoToLengthFront uses its digging-warnings
                                                                                // constructor in this mode.
                                                                                GoToLengthFront();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 3:
                                                                                // Set the correct size
                                                                                GoToBucketWidht();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 4://Bucket sensor calibration
                                                                                // Only bucket and arm are required here, so a
                                                                                // missing boom sensor does not block calibration in
                                                                                // this mode.
                                                                                if (bBucketSensorIncluded && bArmSensorIncluded)
                                                                                {
                                                                                        // The sensor form gets the window name where the
                                                                                        // default mode passes false.
                                                                                        ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case5 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                                                                        newSensorWizard_Step4_Form_case5.Visible = true;
                                                                                        newSensorWizard_Step4_Form_case5.Activate();
                                                                                        // Close this view (always do this)
                                                                                        DisposeAndClose();
                                                                                }
                                                                                else
                                                                                {
                                                                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                        bucketSensorMustBeAddedForm.Visible = true;
                                                                                        bucketSensorMustBeAddedForm.Activate();
                                                                                }
                                                                                break;
                                                                        case 5://length BucketTiltToBucketBolt
                                                                                // The tilt-to-bolt step gets the store, the window
                                                                                // name and mainMenuForm.
                                                                                LengthBucketTiltToBucketBoltForm lengthBucketTiltToBucketBoltForm = new LengthBucketTiltToBucketBoltForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm);
                                                                                lengthBucketTiltToBucketBoltForm.Visible = true;
                                                                                lengthBucketTiltToBucketBoltForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 6://length BucketTiltToBucketTip
                                                                                // The tilt-to-tip step uses the same argument order.
                                                                                LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTipForm = new LengthBucketTiltToBucketTipForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm);
                                                                                lengthBucketTiltToBucketTipForm.Visible = true;
                                                                                lengthBucketTiltToBucketTipForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 7://tilt bucket calibration axis
                                                                                // Tilt-axis calibration with the window name.
                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_8 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                                                                newSensorWizard_Step4_Form_case_8.Visible = true;
                                                                                newSensorWizard_Step4_Form_case_8.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        default:
                                                                                break;
                                                                }
                                                        }
                                                        else
                                                        {
                                                                // Same drill shift as in the default mode: indexes
                                                                // from 3 upward are raised by one because the drill
                                                                // list has no width row.
                                                                switch (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill && this.BucketDetailsListBox.SelectedIndex >= 3 ? this.BucketDetailsListBox.SelectedIndex + 1 : this.BucketDetailsListBox.SelectedIndex)
                                                                {
                                                                        case 0:
                                                                                NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                                                                newBucketWizard_Step1_Form_0.Visible = true;
                                                                                newBucketWizard_Step1_Form_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                               break;
                                                                        case 1:
                                                                                // Type step with an empty string, as in the tilt
                                                                                // layout of this mode.
                                                                                TypeOfBucketForm typeOfBucketForm = new TypeOfBucketForm(newBucketWizard_TemporaryStore, "", mainMenuForm);
                                                                                typeOfBucketForm.Visible = true;
                                                                                typeOfBucketForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 2://length front
                                                                                GoToLengthFront();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 3:
                                                                                // Set the correct size
                                                                                GoToBucketWidht();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 4://Bucket sensor calibration
                                                                                // Bucket and arm only, as in the tilt layout of this
                                                                                // mode.
                                                                                if (bBucketSensorIncluded && bArmSensorIncluded)
                                                                                {
                                                                                        ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case5 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                                                                        newSensorWizard_Step4_Form_case5.Visible = true;
                                                                                        newSensorWizard_Step4_Form_case5.Activate();
                                                                                        // Close this view (always do this)
                                                                                        DisposeAndClose();
                                                                                }
                                                                                else
                                                                                {
                                                                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                        bucketSensorMustBeAddedForm.Visible = true;
                                                                                        bucketSensorMustBeAddedForm.Activate();
                                                                                }
                                                                                break;
                                                                        case 5://drill straight-down calibration
                                                                                // Drill straight-down calibration in this mode,
                                                                                // reached only after the shift; the window name is
                                                                                // passed on.
                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_drill = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                                                                newSensorWizard_Step4_Form_drill.Visible = true;
                                                                                newSensorWizard_Step4_Form_drill.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        default:
                                                                                break;
                                                                }
                                                        }
                                                }
                                                else
                                                {
                                                        // Without a tilt sensor: 0 name, 1 front, 2 width, 3
                                                        // calibrated.
                                                        switch (this.BucketDetailsListBox.SelectedIndex)
                                                        {


                                                                case 0:
                                                                        // Name step with the window name.
                                                                        NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                                                        newBucketWizard_Step1_Form_0.Visible = true;
                                                                        newBucketWizard_Step1_Form_0.Activate();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                case 1://length front
                                                                        // Front row at index 1.
                                                                        GoToLengthFront();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                case 2:
                                                                        // Set the correct size
                                                                        GoToBucketWidht();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                case 3:
                                                                        //Bucket sensor calibration
                                                                        if (bBucketSensorIncluded && bArmSensorIncluded)
                                                                        {
                                                                                // Normal bucket calibration with the window name.
                                                                                // The placement option is not checked in this mode.
                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_7 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                                                                newSensorWizard_Step4_Form_case_7.Visible = true;
                                                                                newSensorWizard_Step4_Form_case_7.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                        }
                                                                        else
                                                                        {
                                                                                BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                bucketSensorMustBeAddedForm.Visible = true;
                                                                                bucketSensorMustBeAddedForm.Activate();
                                                                        }
                                                                        break;
                                                                default:
                                                                        break;
                                                        }
                                                }
                                                break;
                                        default:
                                                break;
                                }
                        }
                        #region else if Harvester
                        else if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
                        {
                                // Harvester rows are only 0 name and 1 front length; any other
                                // index is ignored. The tilt sensor and bucket type play no part
                                // here.
                                switch (this.ClassCreatedBy)
                                {
                                        // Default mode uses the plain name-step constructor.
                                        case enumClassCreatedBy.Constructor1_Default:
                                                // Two cases, matching the two harvester rows.
                                                switch (this.BucketDetailsListBox.SelectedIndex)
                                                {
                                                        case 0:
                                                                // Name step with the store only.
                                                                NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                                                newBucketWizard_Step1_Form_0.Visible = true;
                                                                newBucketWizard_Step1_Form_0.Activate();
                                                                // Close this view (always do this)
                                                                DisposeAndClose();
                                                                break;
                                                        case 1://length front
                                                                GoToLengthFront();
                                                                // Close this view (always do this)
                                                                DisposeAndClose();
                                                                break;
                                                               
                                                        default: break;
                                                }
                                                break;
                                        // Digging-warnings mode passes the window name to the name
                                        // step.
                                        case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                                                // Same two harvester rows.
                                                switch (this.BucketDetailsListBox.SelectedIndex)
                                                {
                                                        case 0:
                                                                // Name step with the store and the window name.
                                                                NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                                                newBucketWizard_Step1_Form_0.Visible = true;
                                                                newBucketWizard_Step1_Form_0.Activate();
                                                                // Close this view (always do this)
                                                                DisposeAndClose();
                                                                break;
                                                        case 1://length front
                                                                GoToLengthFront();
                                                                // Close this view (always do this)
                                                                DisposeAndClose();
                                                                break;
                                                                
                                                        default: break;
                                                }
                                                break;
                                        default: break;
                                }
                        }
                        #endregion
                        #region Else 
                        else
                        {
                               // Remaining machine types: their lists have the web row, so each
                               // index from the web row on is one higher than in the first group.
                               switch (ClassCreatedBy)
                                {
                                        // Default mode for this group.
                                        case enumClassCreatedBy.Constructor1_Default:

                                                // Tilt-sensor split, matching the optional type row
                                                // in ListBoxSettings.
                                                if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                                {
                                                        // Tilt, drill and other types each get their own
                                                        // switch here.
                                                        if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                                                        {
                                                                // Tilt layout: 0 name, 1 type, 2 web, 3 front, 4
                                                                // width, 5 calibrated, 6 tilt-to-bolt, 7
                                                                // tilt-to-tip, 8 axis calibrated.
                                                                switch (this.BucketDetailsListBox.SelectedIndex)
                                                                {
                                                                        case 0:
                                                                                NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                                                                newBucketWizard_Step1_Form_0.Visible = true;
                                                                                newBucketWizard_Step1_Form_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 1:
                                                                                // Type step with the store and false.
                                                                                TypeOfBucketForm typeOfBucketForm = new TypeOfBucketForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                                                                typeOfBucketForm.Visible = true;
                                                                                typeOfBucketForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                               break;
                                                                        // Web row at index 2.
                                                                        case 2://length web
                                                                                // Web-length step with the store and false.
                                                                                NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWeb_0 = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                                                                newBucketWizard_Step2_LengthWeb_0.Visible = true;
                                                                                newBucketWizard_Step2_LengthWeb_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 3://length front
                                                                                GoToLengthFront();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 4:
                                                                                // Set the correct size
                                                                                GoToBucketWidht();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Calibrated row at index 5 in this layout.
                                                                        case 5://Bucket sensor calibration
                                                                                // Same three-flag requirement and placement choice
                                                                                // as in the first group.
                                                                                if (bBucketSensorIncluded && bArmSensorIncluded && bBoomSensorIncluded)
                                                                                {
                                                                                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                                                                        {
                                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                               newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                               newSensorWizard_Step4_Form_case_1.Activate();
                                                                                               // Close this view (always do this)
                                                                                               DisposeAndClose();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                               newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                               newSensorWizard_Step4_Form_case_1.Activate();
                                                                                               // Close this view (always do this)
                                                                                               DisposeAndClose();
                                                                                        }
                                                                                }
                                                                                else
                                                                                {
                                                                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                        bucketSensorMustBeAddedForm.Visible = true;
                                                                                        bucketSensorMustBeAddedForm.Activate();
                                                                                }
                                                                                break;
                                                                        // First tilt-length row at index 6.
                                                                        case 6://length BucketTiltToBucketBolt
                                                                                LengthBucketTiltToBucketBoltForm lengthBucketTiltToBucketBoltForm = new LengthBucketTiltToBucketBoltForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                                                                lengthBucketTiltToBucketBoltForm.Visible = true;
                                                                                lengthBucketTiltToBucketBoltForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 7://length BucketTiltToBucketTip
                                                                                LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTipForm = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                                                                lengthBucketTiltToBucketTipForm.Visible = true;
                                                                                lengthBucketTiltToBucketTipForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Axis row at index 8, the last row of this layout.
                                                                        case 8://TiltBucketSensor_CalibrateTiltRotationAxisDirection
                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_9 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                newSensorWizard_Step4_Form_case_9.Visible = true;
                                                                                newSensorWizard_Step4_Form_case_9.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        default:
                                                                                break;
                                                                }
                                                        }
                                                        else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                                                        {
                                                                // Drill layout, handled by its own switch instead of
                                                                // an index shift: 0 name, 1 type, 2 web, 3 front, 4
                                                                // calibrated, 5 straight-down calibrated.
                                                                switch (this.BucketDetailsListBox.SelectedIndex)
                                                                {
                                                                        case 0:
                                                                                NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                                                                newBucketWizard_Step1_Form_0.Visible = true;
                                                                                newBucketWizard_Step1_Form_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Type row of a drill bucket.
                                                                        case 1:
                                                                                // For a drill the type cannot be changed from this
                                                                                // group. A message form opens with the two
                                                                                // cannot-be-changed texts, and this form stays open
                                                                                // because DisposeAndClose is not called.
                                                                                TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_CannotBeChangedFirstPart, mainMenuForm.allTextStrings.Navigation_CannotBeChangedSecondPart);
                                                                                tellThingsHaveBeenChosenForm.Visible = true;
                                                                                tellThingsHaveBeenChosenForm.Activate();
                                                                                break;
                                                                        // Web row at index 2, as in the tilt layout.
                                                                        case 2://length web
                                                                                NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWeb_0 = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                                                                newBucketWizard_Step2_LengthWeb_0.Visible = true;
                                                                                newBucketWizard_Step2_LengthWeb_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 3://length front
                                                                                GoToLengthFront();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Calibrated row at index 4, because the drill has
                                                                        // no width row.
                                                                        case 4://Bucket sensor calibration
                                                                                if (bBucketSensorIncluded && bArmSensorIncluded && bBoomSensorIncluded)
                                                                                {
                                                                                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                                                                        {
                                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                               newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                               newSensorWizard_Step4_Form_case_1.Activate();
                                                                                               // Close this view (always do this)
                                                                                               DisposeAndClose();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                               newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                               newSensorWizard_Step4_Form_case_1.Activate();
                                                                                               // Close this view (always do this)
                                                                                               DisposeAndClose();
                                                                                        }
                                                                                }
                                                                                else
                                                                                {
                                                                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                        bucketSensorMustBeAddedForm.Visible = true;
                                                                                        bucketSensorMustBeAddedForm.Activate();
                                                                                }
                                                                                break;
                                                                        // Straight-down row at index 5.
                                                                        case 5://Drill straight down calibration
                                                                                // Uses the tilt-rotation-axis mode, as in the first
                                                                                // group's drill case.
                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_10 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                newSensorWizard_Step4_Form_case_10.Visible = true;
                                                                                newSensorWizard_Step4_Form_case_10.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        default:
                                                                                break;
                                                                }
                                                        }
                                                        else
                                                        {
                                                                // Layout for other bucket types: 0 name, 1 type, 2
                                                                // web, 3 front, 4 width, 5 calibrated.
                                                                switch (this.BucketDetailsListBox.SelectedIndex)
                                                                {
                                                                        case 0:
                                                                                NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                                                                newBucketWizard_Step1_Form_0.Visible = true;
                                                                                newBucketWizard_Step1_Form_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 1:
                                                                                TypeOfBucketForm typeOfBucketForm = new TypeOfBucketForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                                                                typeOfBucketForm.Visible = true;
                                                                                typeOfBucketForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Web row.
                                                                        case 2://length web
                                                                                NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWeb_0 = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                                                                newBucketWizard_Step2_LengthWeb_0.Visible = true;
                                                                                newBucketWizard_Step2_LengthWeb_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 3://length front
                                                                                GoToLengthFront();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 4:
                                                                                // Set the correct size
                                                                                GoToBucketWidht();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        // Calibrated row at index 5.
                                                                        case 5://Bucket sensor calibration
                                                                                if (bBucketSensorIncluded && bArmSensorIncluded && bBoomSensorIncluded)
                                                                                {
                                                                                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                                                                        {
                                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                               newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                               newSensorWizard_Step4_Form_case_1.Activate();
                                                                                               // Close this view (always do this)
                                                                                               DisposeAndClose();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                               newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                               newSensorWizard_Step4_Form_case_1.Activate();
                                                                                               // Close this view (always do this)
                                                                                               DisposeAndClose();
                                                                                        }
                                                                                }
                                                                                else
                                                                                {
                                                                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                        bucketSensorMustBeAddedForm.Visible = true;
                                                                                        bucketSensorMustBeAddedForm.Activate();
                                                                                }
                                                                                break;
                                                                        default:
                                                                                break;
                                                                }
                                                        }
                                                }
                                                else
                                                {
                                                        // Without a tilt sensor: 0 name, 1 web, 2 front, 3
                                                        // width, 4 calibrated.
                                                        switch (this.BucketDetailsListBox.SelectedIndex)
                                                        {


                                                                case 0:
                                                                        NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                                                        newBucketWizard_Step1_Form_0.Visible = true;
                                                                        newBucketWizard_Step1_Form_0.Activate();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                // Web row at index 1 here.
                                                                case 1:
                                                                        NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWeb_0 = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                                                        newBucketWizard_Step2_LengthWeb_0.Visible = true;
                                                                        newBucketWizard_Step2_LengthWeb_0.Activate();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                case 2://length front
                                                                        GoToLengthFront();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                case 3:
                                                                        // Set the correct size
                                                                        GoToBucketWidht();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                // Calibrated row at index 4 here.
                                                                case 4:
                                                                        //Bucket sensor calibration
                                                                        if (bBucketSensorIncluded && bArmSensorIncluded && bBoomSensorIncluded)
                                                                        {
                                                                                if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                                                                {
                                                                                        ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                        newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                        newSensorWizard_Step4_Form_case_1.Activate();
                                                                                        // Close this view (always do this)
                                                                                        DisposeAndClose();
                                                                                }
                                                                                else
                                                                                {
                                                                                        ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_1 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                                                        newSensorWizard_Step4_Form_case_1.Visible = true;
                                                                                        newSensorWizard_Step4_Form_case_1.Activate();
                                                                                        // Close this view (always do this)
                                                                                        DisposeAndClose();
                                                                                }
                                                                        }
                                                                        else
                                                                        {
                                                                                BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                bucketSensorMustBeAddedForm.Visible = true;
                                                                                bucketSensorMustBeAddedForm.Activate();
                                                                        }
                                                                        break;
                                                                default:
                                                                        break;
                                                        }
                                                }
                                                break;
                                        // Digging-warnings mode for this group: the rows match the
                                        // default mode, and bucket calibration needs only the
                                        // bucket and arm flags.
                                        case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                                                // Same tilt-sensor split.
                                                if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                                {
                                                        if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                                                        {
                                                                // Tilt layout 0 to 8, as listed for the default
                                                                // mode.
                                                                switch (this.BucketDetailsListBox.SelectedIndex)
                                                                {
                                                                        case 0:
                                                                                NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                                                                newBucketWizard_Step1_Form_0.Visible = true;
                                                                                newBucketWizard_Step1_Form_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 1:
                                                                                // Type step built from the store, an empty string
                                                                                // and mainMenuForm.
                                                                                TypeOfBucketForm typeOfBucketForm = new TypeOfBucketForm(newBucketWizard_TemporaryStore, "", mainMenuForm);
                                                                                typeOfBucketForm.Visible = true;
                                                                                typeOfBucketForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 2://length web
                                                                                // In this layout the web step is built from the
                                                                                // store, the window name and mainMenuForm.
                                                                                NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWeb_0 = new NewBucketWizard_Step2_LengthWebForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm);
                                                                                newBucketWizard_Step2_LengthWeb_0.Visible = true;
                                                                                newBucketWizard_Step2_LengthWeb_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 3://length front
                                                                                GoToLengthFront();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 4:
                                                                                // Set the correct size
                                                                                GoToBucketWidht();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 5://Bucket sensor calibration
                                                                                // Bucket and arm only; the placement option is not
                                                                                // checked in this mode.
                                                                                if (bBucketSensorIncluded && bArmSensorIncluded)
                                                                                {
                                                                                        ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case5 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                                                                        newSensorWizard_Step4_Form_case5.Visible = true;
                                                                                        newSensorWizard_Step4_Form_case5.Activate();
                                                                                        // Close this view (always do this)
                                                                                        DisposeAndClose();
                                                                                }
                                                                                else
                                                                                {
                                                                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                        bucketSensorMustBeAddedForm.Visible = true;
                                                                                        bucketSensorMustBeAddedForm.Activate();
                                                                                }
                                                                                break;
                                                                        case 6://length BucketTiltToBucketBolt
                                                                                // Tilt-to-bolt step with the window name.
                                                                                LengthBucketTiltToBucketBoltForm lengthBucketTiltToBucketBoltForm = new LengthBucketTiltToBucketBoltForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm);
                                                                                lengthBucketTiltToBucketBoltForm.Visible = true;
                                                                                lengthBucketTiltToBucketBoltForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 7://length BucketTiltToBucketTip
                                                                                LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTipForm = new LengthBucketTiltToBucketTipForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm);
                                                                                lengthBucketTiltToBucketTipForm.Visible = true;
                                                                                lengthBucketTiltToBucketTipForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 8://TiltBucketSensor_CalibrateTiltRotationAxisDirection
                                                                                // Axis calibration at index 8 with the window name.
                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_8 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                                                                newSensorWizard_Step4_Form_case_8.Visible = true;
                                                                                newSensorWizard_Step4_Form_case_8.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        default:
                                                                                break;
                                                                }
                                                        }
                                                        else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                                                        {
                                                                // Drill layout 0 to 5, as in the default mode.
                                                                switch (this.BucketDetailsListBox.SelectedIndex)
                                                                {
                                                                        case 0:
                                                                                NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                                                                newBucketWizard_Step1_Form_0.Visible = true;
                                                                                newBucketWizard_Step1_Form_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 1:
                                                                                // Same message form as for a drill in the default
                                                                                // mode; this form stays open.
                                                                                TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_CannotBeChangedFirstPart, mainMenuForm.allTextStrings.Navigation_CannotBeChangedSecondPart);
                                                                                tellThingsHaveBeenChosenForm.Visible = true;
                                                                                tellThingsHaveBeenChosenForm.Activate();
                                                                                break;
                                                                        case 2://length web
                                                                                // Web step with the store, the window name and
                                                                                // mainMenuForm.
                                                                                NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWeb_0 = new NewBucketWizard_Step2_LengthWebForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm);
                                                                                newBucketWizard_Step2_LengthWeb_0.Visible = true;
                                                                                newBucketWizard_Step2_LengthWeb_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 3://length front
                                                                                GoToLengthFront();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 4://Bucket sensor calibration
                                                                                // Calibrated row at index 4 for a drill.
                                                                                if (bBucketSensorIncluded && bArmSensorIncluded)
                                                                                {
                                                                                        ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case5 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                                                                        newSensorWizard_Step4_Form_case5.Visible = true;
                                                                                        newSensorWizard_Step4_Form_case5.Activate();
                                                                                        // Close this view (always do this)
                                                                                        DisposeAndClose();
                                                                                }
                                                                                else
                                                                                {
                                                                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                        bucketSensorMustBeAddedForm.Visible = true;
                                                                                        bucketSensorMustBeAddedForm.Activate();
                                                                                }
                                                                                break;
                                                                        case 5://Drill straight down calibration
                                                                                // Straight-down calibration with the window name.
                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_10 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                                                                newSensorWizard_Step4_Form_case_10.Visible = true;
                                                                                newSensorWizard_Step4_Form_case_10.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        default:
                                                                                break;
                                                                }
                                                        }
                                                        else
                                                        {
                                                                // Layout for other bucket types: 0 name, 1 type, 2
                                                                // web, 3 front, 4 width, 5 calibrated.
                                                                switch (this.BucketDetailsListBox.SelectedIndex)
                                                                {
                                                                        case 0:
                                                                                NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                                                                newBucketWizard_Step1_Form_0.Visible = true;
                                                                                newBucketWizard_Step1_Form_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                                case 1:
                                                                                TypeOfBucketForm typeOfBucketForm = new TypeOfBucketForm(newBucketWizard_TemporaryStore, "", mainMenuForm);
                                                                                typeOfBucketForm.Visible = true;
                                                                                typeOfBucketForm.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 2://length web
                                                                                // This web step uses the four-argument constructor:
                                                                                // mainMenuForm, the store, false and the window
                                                                                // name.
                                                                                NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWeb_0 = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                                                                newBucketWizard_Step2_LengthWeb_0.Visible = true;
                                                                                newBucketWizard_Step2_LengthWeb_0.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                               break;
                                                                        case 3://length front
                                                                                GoToLengthFront();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 4:
                                                                                // Set the correct size
                                                                                GoToBucketWidht();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                                break;
                                                                        case 5://Bucket sensor calibration
                                                                                // Calibrated row at index 5; bucket and arm only.
                                                                                if (bBucketSensorIncluded && bArmSensorIncluded)
                                                                                {
                                                                                        ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case5 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                                                                        newSensorWizard_Step4_Form_case5.Visible = true;
                                                                                        newSensorWizard_Step4_Form_case5.Activate();
                                                                                        // Close this view (always do this)
                                                                                        DisposeAndClose();
                                                                                }
                                                                                else
                                                                                {
                                                                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                        bucketSensorMustBeAddedForm.Visible = true;
                                                                                        bucketSensorMustBeAddedForm.Activate();
                                                                                }
                                                                                break;
                                                                        default:
                                                                                break;
                                                                }
                                                        }
                                                }
                                                else
                                                {
                                                        // Without a tilt sensor: 0 name, 1 web, 2 front, 3
                                                        // width, 4 calibrated.
                                                        switch (this.BucketDetailsListBox.SelectedIndex)
                                                        {


                                                                case 0:
                                                                        NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_Form_0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                                                        newBucketWizard_Step1_Form_0.Visible = true;
                                                                        newBucketWizard_Step1_Form_0.Activate();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                case 1:
                                                                        // Web step with the four-argument constructor and
                                                                        // the window name.
                                                                        NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWeb_0 = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                                                        newBucketWizard_Step2_LengthWeb_0.Visible = true;
                                                                        newBucketWizard_Step2_LengthWeb_0.Activate();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                case 2://length front
                                                                        GoToLengthFront();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                case 3:
                                                                        // Set the correct size
                                                                        GoToBucketWidht();
                                                                        // Close this view (always do this)
                                                                        DisposeAndClose();
                                                                        break;
                                                                case 4:
                                                                        //Bucket sensor calibration
                                                                        if (bBucketSensorIncluded && bArmSensorIncluded)
                                                                        {
                                                                                // Normal bucket calibration with the window name.
                                                                                ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_Form_case_7 = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                                                                newSensorWizard_Step4_Form_case_7.Visible = true;
                                                                                newSensorWizard_Step4_Form_case_7.Activate();
                                                                                // Close this view (always do this)
                                                                                DisposeAndClose();
                                                                        }
                                                                        else
                                                                        {
                                                                                BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                                                                bucketSensorMustBeAddedForm.Visible = true;
                                                                                bucketSensorMustBeAddedForm.Activate();
                                                                        }
                                                                        break;
                                                                default:
                                                                        break;
                                                        }
                                                }
                                                break;
                                        default:
                                                break;
                                        
                                }
                        }
                        #endregion
                }

                /// <summary>Opens form with bucket width</summary>
                private void GoToBucketWidht()
                {

                        // Opens the width step for the current creator mode and leaves closing to
                        // the caller; every caller runs DisposeAndClose right after. An unknown
                        // mode opens nothing, but the caller still closes this form.
                        switch (ClassCreatedBy)
                        {
                                // Default mode.
                                case enumClassCreatedBy.Constructor1_Default:
                                        // Width step with the store and false.
                                        NewBucketWizard_Step4_WidthForm newBucketWizard_Step4_Width_0 = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        newBucketWizard_Step4_Width_0.Visible = true;
                                        newBucketWizard_Step4_Width_0.Activate();
                                        break;
                                // Digging-warnings mode.
                                case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                                        // This constructor takes the store, the window name and
                                        // mainMenuForm, in that order.
                                        NewBucketWizard_Step4_WidthForm newBucketWizard_Step4_Width_1 = new NewBucketWizard_Step4_WidthForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm);
                                        newBucketWizard_Step4_Width_1.Visible = true;
                                        newBucketWizard_Step4_Width_1.Activate();
                                        break;
                                // No form opens for any other mode.
                                default:
                                        break;
                        }
                }


                /// <summary>Opens form with length front to bucket bolt</summary>
                private void GoToLengthFront()
                {

                        // Chooses the front-length step constructor for the current creator mode,
                        // following the same pattern as GoToBucketWidht; the caller closes this
                        // form.
                        switch (ClassCreatedBy)
                        {
                                case enumClassCreatedBy.Constructor1_Default:
                                        // Default mode: the store and false.
                                        NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_LengthFrontForm_0 = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        newBucketWizard_Step3_LengthFrontForm_0.Visible = true;
                                        newBucketWizard_Step3_LengthFrontForm_0.Activate();
                                        break;
                                case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                                        // In this mode the front-length step receives an empty
                                        // string for its window-name argument.
                                        NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_LengthFrontForm_1 = new NewBucketWizard_Step3_LengthFrontForm(newBucketWizard_TemporaryStore, "", mainMenuForm);
                                        newBucketWizard_Step3_LengthFrontForm_1.Visible = true;
                                        newBucketWizard_Step3_LengthFrontForm_1.Activate();
                                        break;
                                default:
                                        break;
                        }
                }
                #endregion

                #region D_DetailsButton
                /// <summary>Code to be carried out when DetailsButton has been pressed</summary>				
                private void DetailsButton_Pressed(object sender, System.EventArgs e)
                {
                        // A Window can not be enabled and disabled again in same method! Therefore new class.
                        this.Enabled = false;

                        // The details form gets mainMenuForm, this summary and the calibration
                        // result. Unlike the step jumps, nothing here closes this form; it stays
                        // open but disabled.
                        ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails.BucketLengthsSummaryDetailsFrom bucketSummaryDetailsFrom = new ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails.BucketLengthsSummaryDetailsFrom(mainMenuForm, this, newBucketWizard_TemporaryStore.BucketCalibration_Successful);
                        // Shown and activated after this form was disabled, so input goes to the
                        // details form.
                        bucketSummaryDetailsFrom.Visible = true;
                        bucketSummaryDetailsFrom.Activate();
                }
                #endregion

                #region Enumerations and private types
                /// <summary>
                /// Enumerates who created the class
                /// </summary>
                private enum enumClassCreatedBy
                {
                        /// <summary>
                        /// Set by the first constructor. Selects the path that opens
                        /// BucketSettingsForm after saving.
                        /// </summary>
                        Constructor1_Default,
                        /// <summary>
                        /// Set by the second constructor. Selects the path that keeps
                        /// sDiggingWindowToEnter and reopens DiggingWarningsForm after saving.
                        /// </summary>
                        Constructor2_AccessedFromDiggingWarningsForm,
                };
                #endregion



        }
        #endregion
}
